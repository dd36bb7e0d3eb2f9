namespace SolriNia.Dialoge
{
	public partial class FrontDlg : SolriNia.Basics.CplForm
	{
        #region DlgInit
		public override void DlgInit()
        {
            frontPlusBtn.Enabled = DalreLor.Main.dlAuthorized(DalreLor.AthenaProducts.ATHENA_STANDARD);

            // TabPage Main
            Controls.cplEditProp edit;

            // Edit Dialog Fields
	        edit = new Controls.cplEditProp();
            edit.baseUnits   = DalreLor.lUnit.kCentimeter;
		    edit.type        = SolriNia.Controls.cplTextBox.type.kFloat;
            edit.flag        = 71;
            edit.prec        = 1;
            edit.format      = (DalreLor.lFormat) getFormat();
            tb_rough_width.setEditFlags   (edit);
            tb_rough_height.setEditFlags  (edit);
            tb_rough_left.setEditFlags    (edit);
            tb_rough_right.setEditFlags   (edit);

            edit.flag        = 69;
            tb_rough_arch.setEditFlags    (edit);

		    edit.type        = SolriNia.Controls.cplTextBox.type.kInt;
            edit.flag        = 7;
            edit.prec        = 0;
            tb_hor_nbr.setEditFlags       (edit);
            tb_ver_nbr.setEditFlags       (edit);

		    edit.type        = SolriNia.Controls.cplTextBox.type.kFloat;
            edit.flag        = 69;
            edit.prec        = 1;
            tb_head_inset.setEditFlags    (edit);
            tb_sill_inset.setEditFlags    (edit);

		    edit.type        = SolriNia.Controls.cplTextBox.type.kFloat;
            edit.flag        = 69;
            edit.prec        = 1;
            tb_gap_head.setEditFlags      (edit);
            tb_gap_sill.setEditFlags      (edit);
            tb_gap_left.setEditFlags      (edit);
            tb_gap_right.setEditFlags     (edit);

		    edit.type        = SolriNia.Controls.cplTextBox.type.kFloat; 
            edit.flag        = 71;
            edit.prec        = 1;
            tb_width.setEditFlags         (edit);
            tb_depth.setEditFlags         (edit);
            edit.flag        = 69;
            tb_deduction.setEditFlags     (edit);
            edit.flag        = 65;
            tb_over.setEditFlags          (edit);

		    edit.type        = SolriNia.Controls.cplTextBox.type.kFloat;
            edit.flag        = 71;
            edit.prec        = 1;
            tb_mullion_width.setEditFlags ( edit );
            tb_mullion_depth.setEditFlags ( edit );
            tb_mullion_gap.setEditFlags   ( edit );
            tb_mullion_stock.setEditFlags ( edit );

		    edit.type        = SolriNia.Controls.cplTextBox.type.kFloat;
            edit.flag        = 71;
            edit.prec        = 1;
            tb_width4.setEditFlags ( edit );
            tb_depth4.setEditFlags ( edit );
            tb_gap4.setEditFlags   ( edit );
            tb_stock4.setEditFlags ( edit );

		    edit.type        = SolriNia.Controls.cplTextBox.type.kFloat;
            edit.flag        = 71;
            edit.prec        = 1;
            tb_transom_width.setEditFlags ( edit );
            tb_transom_depth.setEditFlags ( edit );
            tb_transom_gap.setEditFlags   ( edit );
            tb_transom_stock.setEditFlags ( edit );

		    edit.type        = SolriNia.Controls.cplTextBox.type.kFloat;
            edit.flag        = 71;
            edit.prec        = 1;
            tb_width5.setEditFlags ( edit );
            tb_depth5.setEditFlags ( edit );
            tb_gap5.setEditFlags   ( edit );
            tb_stock5.setEditFlags ( edit );

		    edit.type        = SolriNia.Controls.cplTextBox.type.kInt;
            edit.flag        = 7;
            edit.prec        = 0;
            tb_hor_field.setEditFlags     (edit);
            tb_ver_field.setEditFlags     (edit);

		    edit.type        = SolriNia.Controls.cplTextBox.type.kInt;
            edit.flag        = 7;
            edit.prec        = 0;
            tb_hor_knewall.setEditFlags   (edit);
            tb_ver_knewall.setEditFlags   (edit);

		    edit.type        = SolriNia.Controls.cplTextBox.type.kInt;
            edit.flag        = 7;
            edit.prec        = 0;
            tb_hor_headwall.setEditFlags  (edit);
            tb_ver_headwall.setEditFlags  (edit);

            // TabPage Setting
		    edit.type        = SolriNia.Controls.cplTextBox.type.kFloat;
            edit.flag        = 64;
            edit.prec        = 2;
            tb_dx.setEditFlags            (edit);
            tb_cover.setEditFlags         (edit);


		    edit.type        = SolriNia.Controls.cplTextBox.type.kFloat; 
            edit.flag        = 65;
            edit.prec        = 1;
            tb_transom_splice2.setEditFlags   (edit);
            tb_mullion_splice2.setEditFlags   (edit);

		    edit.type        = SolriNia.Controls.cplTextBox.type.kString;
            edit.flag        = 0;
            edit.prec        = 20;
            tb_suff_axis.setEditFlags   (edit);
            tb_suff_width.setEditFlags  (edit);
            tb_suff_dlo.setEditFlags    (edit);
            tb_suff_ro.setEditFlags     (edit);
            tb_suff_frame.setEditFlags  (edit);
            tb_suff_axro.setEditFlags   (edit);

		    edit.type        = SolriNia.Controls.cplTextBox.type.kString;
            edit.flag        = 0;
            edit.prec        = 20;
            tb_tag.setEditFlags   (edit);

		    edit.type        = SolriNia.Controls.cplTextBox.type.kString;
            edit.flag        = 0;
            edit.prec        = 20;
            tb_label.setEditFlags   (edit);

            // Fill Columns: TabMain
            Controls.CplColumnProp prop;

            prop = new Controls.CplColumnProp();
            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kFloat;
            prop.format      = (DalreLor.lFormat) getFormat();
            prop.flag        = 79;
            prop.prec        = 2;
            prop.baseUnits   = DalreLor.lUnit.kCentimeter;

            dgv_splice_lst.Clear();
            dgv_splice_lst.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_017", "Höhe"), 
                new object[] { 
                    System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
                    70,
                    50,
                },
                SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            dgv_head_lst.Clear();
            dgv_head_lst.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_034", "Abstand"), 
                new object[] { 
                    System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
                    70,
                    50,
                },
                SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            dgv_sill_lst.Clear();
            dgv_sill_lst.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_034", "Abstand"), 
                new object[] { 
                    System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
                    70,
                    50,
                },
                SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kString;
            prop.flag        = 0;
            dgv_types.InsertColumn("", 
                new object[] { 
                    System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
                    70,
                    30,
                },
                SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);
            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kBool;
            prop.flag        = 8;
            dgv_types.InsertColumn("", 
                new object[] { 
                    System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
                    70,
                    30,
                },
                SolriNia.Controls.CplDataGridView.ColumnType.kCheckbox, null, prop);
            dgv_types.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgv_types.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kInt;
            prop.flag        = 7;
            prop.prec        = 1;
            dgv_dist_lst_dist.Clear();
            dgv_dist_lst_dist.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_117", "Feld"), 
                50, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kFloat;
            prop.flag        = 79;
            prop.prec        = 2;
            dgv_dist_lst_dist.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_090", "Achsmaß"),
                80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kImage;
            prop.flag        = 8;

            dgv_dist_lst_dist.InsertColumn("", 
                new object[] { 
                    System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
                    70,
                    50,
                },
                SolriNia.Controls.CplDataGridView.ColumnType.kImage, null, prop);

            dgv_dist_lst_dist.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgv_dist_lst_dist.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgv_dist_lst_dist.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kInt;
            prop.flag        = 7;
            prop.prec        = 1;
            dgv_dist_lst_dlo.Clear();
            dgv_dist_lst_dlo.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_117", "Feld"), 
                50, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kFloat;
            prop.flag        = 79;
            prop.prec        = 2;
            dgv_dist_lst_dlo.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_091", "Lichtmaß"),
                80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kImage;
            prop.flag        = 72;

            dgv_dist_lst_dlo.InsertColumn("", 
                new object[] { 
                    System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
                    70,
                    50,
                },
                SolriNia.Controls.CplDataGridView.ColumnType.kImage, null, prop);

            dgv_dist_lst_dlo.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgv_dist_lst_dlo.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgv_dist_lst_dlo.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kInt;
            prop.flag        = 7;
            prop.prec        = 1;
            dgv_dist_lst_axis.Clear();
            dgv_dist_lst_axis.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_118", "Pfosten"), 
                50, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kFloat;
            prop.flag        = 79;
            prop.prec        = 2;
            dgv_dist_lst_axis.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_092", "Achsmaß"),
                80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kImage;
            prop.flag        = 8;
            dgv_dist_lst_axis.InsertColumn("",
                30, SolriNia.Controls.CplDataGridView.ColumnType.kImage, null, prop);

            dgv_dist_lst_axis.InsertColumn("", 
                new object[] { 
                    System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
                    70,
                    50,
                },
                SolriNia.Controls.CplDataGridView.ColumnType.kImage, null, prop);

            dgv_dist_lst_axis.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgv_dist_lst_axis.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgv_dist_lst_axis.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgv_dist_lst_axis.Columns[3].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            // TabPage Mullion
            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kInt;
            prop.flag        = 7;
            prop.prec        = 1;
            dgv_dist_lst_dist2.Clear();
            dgv_dist_lst_dist2.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_116", "Feld"), 
                50, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kFloat;
            prop.flag        = 79;
            prop.prec        = 2;
            dgv_dist_lst_dist2.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_090", "Achsmaß"),
                80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kImage;
            prop.flag        = 8;

            dgv_dist_lst_dist2.InsertColumn("", 
                new object[] { 
                    System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
                    70,
                    50,
                },
                SolriNia.Controls.CplDataGridView.ColumnType.kImage, null, prop);
            dgv_dist_lst_dist2.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgv_dist_lst_dist2.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgv_dist_lst_dist2.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kInt;
            prop.flag        = 7;
            prop.prec        = 1;
            dgv_dist_lst_dlo2.Clear();
            dgv_dist_lst_dlo2.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_116", "Feld"), 
                50, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kFloat;
            prop.flag        = 79;
            prop.prec        = 2;
            dgv_dist_lst_dlo2.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_091", "Lichtmaß"),
                80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kImage;
            prop.flag        = 8;
            dgv_dist_lst_dlo2.InsertColumn("", 
                new object[] { 
                    System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
                    70,
                    50,
                },
                SolriNia.Controls.CplDataGridView.ColumnType.kImage, null, prop);

            dgv_dist_lst_dlo2.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgv_dist_lst_dlo2.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgv_dist_lst_dlo2.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kInt;
            prop.flag        = 7;
            prop.prec        = 1;
            dgv_dist_lst_axis2.Clear();
            dgv_dist_lst_axis2.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_115", "Riegel"), 
                50, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kFloat;
            prop.flag        = 79;
            prop.prec        = 2;
            dgv_dist_lst_axis2.InsertColumn(DalreLor.Main.msgGet("ATH_FRONT_092", "Achsmaß"),
                80, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, prop);

            prop.type        = SolriNia.Controls.CplDataGridView.DataType.kImage;
            prop.flag        = 8;
            dgv_dist_lst_axis2.InsertColumn("",
                30, SolriNia.Controls.CplDataGridView.ColumnType.kImage, null, prop);

            dgv_dist_lst_axis2.InsertColumn("", 
                new object[] { 
                    System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
                    70,
                    50,
                },
                SolriNia.Controls.CplDataGridView.ColumnType.kImage, null, prop);

            dgv_dist_lst_axis2.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgv_dist_lst_axis2.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgv_dist_lst_axis2.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgv_dist_lst_axis2.Columns[3].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            // Standard Dialog Values
            setFormText("ATH_FRONT_CS_034", "Fassadenelement");

            m_helpTopic = "~_FRONT";

            m_bez       = "FRONT";
            setRscMAP   ();
            setHelpMAP  ();
            DalreLor.DataItem save = DalreLor.Main.cfgGet("*ELEM*");
            DalreLor.Main.cfgSet("*ELEM*",null);
            DalreLor.Main.elemInit(); 
            ElemDlg.cpl_elem_field_set   (new string[] {"0"},                                        
                 new string[] {  "IS_FRAME" },
                0 );
            m_infill_gen = ElemDlg.cpl_elem_init_field(new string[]{ "0", "0" }, "FV", "", ""); 
            DalreLor.Main.cfgSet("*ELEM*",save);

            // Prewrite Values  
            ath_front_defaults0      ();            
            ath_front_main_defaults0                                        ();

            string            mode      = "";
            DalreLor.Main.cfgGet(new object[] {"*FRONT*" ,"MODE"},           ref mode);
            string            mode_main = "";
            DalreLor.Main.cfgGet(new object[] {"*FRONT*" ,"MAIN_MODE"},      ref mode_main);

            DalreLor.Ename       enam = new DalreLor.Ename();
            DalreLor.DtaFilePointer df     = new DalreLor.DtaFilePointer();
            if ( DalreLor.Main.editObj (ref enam, "FRONT"))
                df=DalreLor.DtaFilePointer.open (DalreLor.DtaType.MAPFILE, DalreLor.DtaFilePointer.kReadWrite, enam, null);
 
            if (mode == "MAIN")                                 
            {
                if (mode_main == "")      cpl_dcl_image_front1(df, DalreLor.Main.cfgGet("*FRONT*"));
                else if (mode_main == "ROUGH")  
                {            
                    ath_front_main_rough_defaults   ();
                    athModalPopup2.Expand           (); 
                }
                else if (mode_main == "DIV")    
                {            
                    ath_front_main_div_defaults     ();
                    athModalPopup1.Expand           (); 
                }
                else if (mode_main == "GAP")    
                {            
                    ath_front_main_gap_defaults     ();
                    athModalPopup_Check1.Expand     ();
                }
                else if (mode_main == "RECEPTOR")    
                {            
                    ath_front_main_receptor_defaults ();
                    athModalPopup_Check8.Expand      ();
                }
                else if (mode_main == "SPLICE") 
                { 
                    ath_front_main_splice_defaults  ();
                    athModalPopup_Check2.Expand     (); 
                };                                
            }
            else if (mode == "MULLION")                         
            {
                TabCtrl.SelectedTab             = this.tab_mullion;
                ath_front_defaults0             ();            
                ath_front_mullion_defaults      ();
            }
            else if (mode == "TRANSOM")                         
            {
                TabCtrl.SelectedTab             = this.tab_transom;
                ath_front_defaults0             ();            
                ath_front_transom_defaults      ();
            }
            else if (mode == "FIELD")                           
            {
                TabCtrl.SelectedTab             = this.tab_field;
                ath_front_defaults0             ();            
                ath_front_field_defaults        ();
                string            field_class      = "";
                DalreLor.Main.cfgGet(new object[] {"*FRONT*" ,"FIELD_CLASS"},   ref field_class);
                if      (field_class == "")     { cpl_dcl_image_front1(df, DalreLor.Main.cfgGet("*FRONT*"));}
                else if (field_class == "FIELD"     ) 
                { 
                    ath_front_field_defaults    ();
                    athModalPopup_Check5.Expand ();                
                }
                else if (field_class == "KNEWALL"   ) 
                {             
                    ath_front_field_defaults    ();
                    athModalPopup_Check7.Expand ();                
                }
                else if (field_class == "HEADWALL"  ) 
                {             
                    ath_front_field_defaults    ();
                    athModalPopup_Check6.Expand ();
                };
            }
            else if (mode == "SETTING")                         
            {
                TabCtrl.SelectedTab                 = this.tab_setting;
                ath_front_defaults0                 ();            
                ath_front_setting_defaults0         ();
                string            setting_mode      = "";
                DalreLor.Main.cfgGet(new object[] {"*FRONT*","SETTING_MODE" }, ref setting_mode);
                if      (setting_mode == "")    cpl_dcl_image_front1(df, DalreLor.Main.cfgGet("*FRONT*"));
                else if (setting_mode == "CALC" )     
                {             
                    ath_front_setting_calc_defaults();
                    athModalPopup6.Expand           (); 
                }
                else if (setting_mode == "DRAW" )     
                {             
                    ath_front_setting_draw_defaults();
                    athModalPopup3.Expand           (); 
                }
                else if (setting_mode == "DIM"  )     
                {             
                    ath_front_setting_dim_defaults();
                    athModalPopup_Check4.Expand    ();                 
                }
                else if (setting_mode == "LDR"  )     
                {             
                    ath_front_setting_ldr_defaults ();
                    athModalPopup_Check3.Expand    ();  
                };
            }          
            else if (mode == "ADMIN")                           
            {
                TabCtrl.SelectedTab             = this.tab_admin;
                ath_front_defaults0             ();            
                ath_front_admin_defaults        ();
            }
            
            DalreLor.DtaFilePointer.close (ref df);
            
            displayImage1.zoomExtents ();
        }
        #endregion
    }
}
