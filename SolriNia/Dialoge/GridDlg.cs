using SolriNia;
using DalreLor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class GridDlg : CplForm
    {
        #region Member

        private IContainer components;

        public AttributeMgr _gridData = new AttributeMgr("GRID");

        private SolriNia.Controls.CplDisplayImage dp_img;
        private GroupBox gb1;
        private CheckBox chk_is_outl;
        private CheckBox chk_is_list;
        private TabControl TabCtrl;
        private TabPage tab_main;
        private TabPage tab_output;
        private TabPage tab_list;
        private TabPage tab_outline;
        private TabPage tab_admin;
        private GroupBox gb2;
        private Label lbl_movy;
        private SolriNia.Controls.cplTextBox tb_movy;
        private Label lbl_movx;
        private SolriNia.Controls.cplTextBox tb_movx;
        private Label lbl_w;
        private SolriNia.Controls.cplTextBox tb_w;
        private Label lbl_x;
        private SolriNia.Controls.cplTextBox tb_x;
        private Label lbl_offset;
        private Label lbl_dy;
        private Label lbl_dx;
        private Label lbl_y;
        private SolriNia.Controls.cplTextBox tb_offset;
        private SolriNia.Controls.cplTextBox tb_dy;
        private SolriNia.Controls.cplTextBox tb_dx;
        private SolriNia.Controls.cplTextBox tb_y;
        private GroupBox gb3;
        private Label lbl_msg1;
        private Label lbl_msg3;
        private Label lbl_msg2;
        private Button btn_mat_tree;
        private GroupBox gb4;
        private GroupBox gb6;
        private GroupBox gb5;
        private CheckBox chk_hatch_c;
        private CheckBox chk_hatch_v;
        private GroupBox gb8;
        private GroupBox gb7;
        private CheckBox chk_orient;
        private CheckBox chk_incr;
        private Label lbl_prefix;
        private SolriNia.Controls.cplTextBox tb_prefix;
        private Label lbl_start;
        private SolriNia.Controls.cplTextBox tb_start;
        private PictureBox pb_annoscale;
        private Button btn_ldr;
        private Label lbl_layertxt;
        private Label lbl3;
        private Label lbl_heff;
        private Label lbl2;
        private Label lbl_dimstyle;
        private Label lbl1;
        private SolriNia.Controls.CplTxtgenButton btn_txtgen;
        private CheckBox chk_is_txt;
        private GroupBox gb9;
        private GroupBox gb10;
        private CheckBox chk_full;
        private GroupBox gb12;
        private SolriNia.Controls.cplTextBox tb_id_slant;
        private Label lbl_id_slant;
        private SolriNia.Controls.cplTextBox tb_id_rect;
        private Label lbl_id_rect;
        private SolriNia.Controls.cplTextBox tb_id_notch;
        private Label lbl_id_notch;
        private SolriNia.Controls.cplTextBox tb_id_arc;
        private Label lbl_id_arc;
        private GroupBox gb14;
        private GroupBox gb18;
        private SolriNia.Controls.CplTxtgenButton btn_outl_txtgen;
        private CheckBox chk_is_txt2;
        private PictureBox pb_annoscale2;
        private Button btn_outl_ldr;
        private Label lbl_layertxt2;
        private Label lbl9;
        private Label lbl_heff2;
        private Label lbl8;
        private Label lbl_dimstyle3;
        private Label lbl7;
        private GroupBox gb17;
        private Button btn_dim_mode;
        private CheckBox chk_is_dim;
        private PictureBox pb_dim_annoscale;
        private Label lbl_dim_layertxt;
        private Label lbl6;
        private Label lbl_dim_heff;
        private Label lbl5;
        private Label lbl_dimstyle2;
        private Label lbl4;
        private GroupBox gb16;
        private RadioButton radio_rect;
        private RadioButton radio_ver;
        private RadioButton radio_hor;
        private RadioButton radio_single;
        private GroupBox gb15;
        private CheckBox chk_full2;
        private CheckBox chk_is_hatch;
        private GroupBox gb19;
        private SolriNia.Controls.CplProdSysLabel lbl_prodsys;
        private SolriNia.Controls.CplLabelTextBox tb_label;
        private Label lbl_order;
        private SolriNia.Controls.CplLabelEditButton btn_label_edit;
        private SolriNia.Controls.CplCountryComboBox cb_country;
        private Label lbl_label;
        private Button btn_reset2;
        private Label lbl100;
        private Button btn_object;
        private Button btn_save;
        private Button btn_restore;
        private GroupBox gb21;
        private Button btn_grid_del;
        private Button btn_start;
        private Button btn_isle_add;
        private GroupBox gb20;
        private SolriNia.Controls.CplLayerButton btn_layer;
        private SolriNia.Controls.CplHatchButton btn_hatch;
        private PictureBox pb_color;
        private PictureBox pb_color2;
        private PictureBox pb_dim_color;
        private Label lbl_obj_label;
        private Label lbl_mat;
        private Label lbl_displace;
        private SolriNia.Controls.cplTextBox tb_displace;
        private Label lbl_folder;
        private SolriNia.Controls.CplNameLabel lbl_name;
        private SolriNia.Controls.CplLabelEditButton btn_tabgen;
        private GroupBox groupBox1;
        private CheckBox chk_clb;
        private CheckBox chk_table;
        private Button btn_order;
        #endregion

        public GridDlg()
        {
            InitializeComponent();

            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            setFormText("ATH_DCL_DRAW_146", "Rasteraufteilung");

            m_helpTopic = "~_GRID";
            m_bez = "GRID";

            setRscMAP();
            setHelpMAP();

            // One cplEditProp is reused for all fields, so each group sets type, flag and prec
            // again before applying them.
            SolriNia.Controls.cplEditProp editProp = new SolriNia.Controls.cplEditProp();
            editProp.format = (lFormat)getFormat();

            editProp.type = SolriNia.Controls.cplTextBox.type.kFloat;
            editProp.flag = 64 | 4 | 2 | 1;
            editProp.prec = 1;
            tb_x.setEditFlags(editProp);
            tb_y.setEditFlags(editProp);

            editProp.flag = 64 | 1;
            tb_displace.setEditFlags(editProp);
            tb_dx.setEditFlags(editProp);
            tb_dy.setEditFlags(editProp);
            tb_offset.setEditFlags(editProp);

            editProp.type = SolriNia.Controls.cplTextBox.type.kAngle;
            editProp.flag = 0;
            tb_w.setEditFlags(editProp);

            editProp.type = SolriNia.Controls.cplTextBox.type.kFloat;
            editProp.flag = 64 | 1;
            tb_movx.setEditFlags(editProp);
            tb_movy.setEditFlags(editProp);

            editProp.type = SolriNia.Controls.cplTextBox.type.kString;
            editProp.flag = 0;
            tb_prefix.setEditFlags(editProp);

            // prec is set again to 1 before tb_start, while the type and flag from tb_prefix stay
            // in place.
            editProp.prec = 1;
            tb_start.setEditFlags(editProp);

            editProp.type = SolriNia.Controls.cplTextBox.type.kString;
            editProp.flag = 0;
            editProp.prec = 5;
            tb_id_rect.setEditFlags(editProp);
            tb_id_slant.setEditFlags(editProp);
            tb_id_arc.setEditFlags(editProp);
            tb_id_notch.setEditFlags(editProp);

            editProp.type = SolriNia.Controls.cplTextBox.type.kString;
            editProp.flag = 0;
            tb_label.setEditFlags(editProp);

            string mode = "";
            Main.cfgGet(new object[] { "*GRID*", "MODE" }, ref mode);

            // MODE selects the starting tab. ath_grid_defaults0 always runs first to fill the
            // shared header controls, and then the tab-specific defaults run.
            if (mode == "MAIN")
            {
                // Setting SelectedTab can raise SelectedIndexChanged, which runs the "tab_change"
                // path. The defaults are called here as well, so the tab is filled even when no
                // change event fires.
                TabCtrl.SelectedTab = tab_main;
                ath_grid_defaults0();
                ath_grid_defaults();
            }
            else if (mode == "OUTPUT")
            {
                TabCtrl.SelectedTab = tab_output;
                ath_grid_defaults0();
                ath_grid_output_defaults();
            }
            else if (mode == "LIST")
            {
                TabCtrl.SelectedTab = tab_list;
                ath_grid_defaults0();
                ath_grid_list_parm_defaults();
            }
            else if (mode == "OUTLINE")
            {
                TabCtrl.SelectedTab = tab_outline;
                ath_grid_defaults0();
                ath_grid_outl_parm_defaults();
            }
            else if (mode == "ADMIN")
            {
                TabCtrl.SelectedTab = tab_admin;
                ath_grid_defaults0();
                ath_grid_admin_defaults();
            }
            else
            {
                // An unknown or empty MODE is repaired to "MAIN" so the next open starts on the
                // main tab.
                Main.cfgSet(new object[] { "*GRID*", "MODE" }, "MAIN");
                ath_grid_defaults0();
                ath_grid_defaults();
            }


            // The preview is built here only when the display list is still empty. This avoids
            // drawing a second time if a defaults call above already filled it.
            if (dp_img.gdx().lenGet() == 0)
            {
                Ename _enameArea = new Ename();
                DtaFilePointer obj = new DtaFilePointer();
                // When no grid object is being edited, obj stays a default-constructed pointer.
                // Every later get, lobjGet and close call on obj has to work on that unopened
                // pointer.
                if (Main.editObj(ref _enameArea, "GRID"))
                {
                    obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
                }

                int? showOrient = null;
                Main.cfgGet(new object[] { "*GRID*", "PREVIEW" }, ref showOrient);

                // showOrient is nullable. A missing PREVIEW setting (null) compares unequal to 0,
                // so the preview is on unless it is explicitly 0.
                if (showOrient != 0)
                {
                    dp_img.Enabled = true;

                    DtaFilePointer parm = DtaFilePointer.open(DtaType.PARM, DtaFilePointer.kReadWrite);
                    DataKey key = new DataKey();
                    key.set("COORD");
                    // COORD=1 in the PARM record is passed on to Main.gdx_image_grid for the
                    // preview.
                    parm.set(key, 1);

                    cpl_dcl_image_grid(obj, parm);

                    DtaFilePointer.close(ref parm);
                }
                else
                {
                    dp_img.Enabled = false;
                }

                DtaFilePointer.close(ref obj);
            }
        }

        void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_DRAW_101", "Ausgabe"));
            RSC_MAP.Add(new CtrlResourceItem(chk_is_list.Name, "ATH_DCL_DRAW_067", "Liste"));
            RSC_MAP.Add(new CtrlResourceItem(chk_is_outl.Name, "ATH_DCL_DRAW_144", "Konturen"));

            RSC_MAP.Add(new CtrlResourceItem(tab_main.Name, "ATH_GRID_001", "Raster"));
            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_DCL_BGR_300", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_x.Name, "ATH_DCL_DRAW_126", "Breite"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_y.Name, "ATH_DCL_DRAW_135", "Höhe"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_dx.Name, "ATH_GRID_006", "Abstand horizontal"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_dy.Name, "ATH_GRID_007", "Abstand vertikal"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_offset.Name, "ATH_DCL_DRAW_138", "Außenabstand"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_w.Name, "ATH_DCL_DRAW_123", "Winkel"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_displace.Name, "ATH_GRID_016", "Versatz"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_movx.Name, "ATH_GRID_008", "Basis X"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_movy.Name, "ATH_GRID_009", "Basis Y"));
            RSC_MAP.Add(new CtrlResourceItem(btn_mat_tree.Name, "ATH_DCL_BGR_014\\...", "Material"));
            RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "ATH_DCL_DRAW_142", "Eigenschaften"));


            RSC_MAP.Add(new CtrlResourceItem(tab_output.Name, "ATH_GRID_002", "Ausgabe"));
            RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "ATH_DCL_DRAW_154", "Ausgabe Raster"));
            RSC_MAP.Add(new CtrlResourceItem(gb5.Name, "ATH_DCL_DRAW_139", "Schraffiert"));
            RSC_MAP.Add(new CtrlResourceItem(chk_hatch_v.Name, "ATH_DCL_DRAW_140", "Voll"));
            RSC_MAP.Add(new CtrlResourceItem(chk_hatch_c.Name, "ATH_DCL_DRAW_141", "Geschnitten"));
            RSC_MAP.Add(new CtrlResourceItem(gb6.Name, "ATH_DCL_DRAW_155", "Zusammenfassen"));
            RSC_MAP.Add(new CtrlResourceItem(chk_orient.Name, "ATH_DCL_DRAW_156", "Orientierung berücksichtigen"));
            RSC_MAP.Add(new CtrlResourceItem(gb7.Name, "ATH_DCL_DRAW_157", "Position"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_prefix.Name, "ATH_DCL_MAT_123", "Präfix"));
            RSC_MAP.Add(new CtrlResourceItem(chk_incr.Name, "ATH_DCL_BGLA_027", "Hochzählen"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_start.Name, "ATH_DCL_BGLA_006", "Start"));
            RSC_MAP.Add(new CtrlResourceItem(gb8.Name, "ATH_DCL_MAT_114", "Beschriftung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "ATH_DCL_INIT_111", "Bemaßungsstil"));
            RSC_MAP.Add(new CtrlResourceItem(lbl2.Name, "ATH_DIM_256", "Texthöhe eff."));
            RSC_MAP.Add(new CtrlResourceItem(lbl3.Name, "ATH_DCL_DRAW_009", "Layer"));
            RSC_MAP.Add(new CtrlResourceItem(btn_ldr.Name, "ATH_DCL_MAT_015\\...", "Format..."));

            RSC_MAP.Add(new CtrlResourceItem(tab_list.Name, "ATH_GRID_003", "Liste"));
            RSC_MAP.Add(new CtrlResourceItem(gb9.Name, "ATH_DCL_DRAW_158", "Ausgabe Liste"));
            RSC_MAP.Add(new CtrlResourceItem(gb10.Name, "ATH_DCL_DRAW_101", "Ausgabe"));
            RSC_MAP.Add(new CtrlResourceItem(chk_full.Name, "ATH_DCL_DRAW_148", "Volle Platten einbeziehen"));
            RSC_MAP.Add(new CtrlResourceItem(gb12.Name, "ATH_DCL_DRAW_172", "Spalte"));
            RSC_MAP.Add(new CtrlResourceItem(groupBox1.Name, "ATH_BUILD_067", "Ausgabe nach"));
            RSC_MAP.Add(new CtrlResourceItem(chk_table.Name, "ATH_TABLE_054", "Zeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(chk_clb.Name, "ATH_TABLE_053", "Zwischenspeicher"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_id_rect.Name, "ATH_DCL_DRAW_153", "Rechteck"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_id_slant.Name, "ATH_DCL_DRAW_166", "Schräge"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_id_arc.Name, "ATH_DCL_DRAW_167", "Bogen"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_id_notch.Name, "ATH_DCL_DRAW_168", "Klinkung"));

            RSC_MAP.Add(new CtrlResourceItem(tab_outline.Name, "ATH_GRID_004", "Konturen"));
            RSC_MAP.Add(new CtrlResourceItem(gb14.Name, "ATH_DCL_DRAW_147", "Ausgabe Konturen"));
            RSC_MAP.Add(new CtrlResourceItem(gb15.Name, "ATH_DCL_DRAW_101", "Ausgabe"));
            RSC_MAP.Add(new CtrlResourceItem(chk_full2.Name, "ATH_DCL_DRAW_148", "Volle Platten einbeziehen"));
            RSC_MAP.Add(new CtrlResourceItem(gb16.Name, "ATH_DCL_DRAW_149", "Anordnung"));
            RSC_MAP.Add(new CtrlResourceItem(radio_single.Name, "ATH_DCL_DRAW_150", "Einzeln"));
            RSC_MAP.Add(new CtrlResourceItem(radio_hor.Name, "ATH_DCL_DRAW_151", "Horizontal"));
            RSC_MAP.Add(new CtrlResourceItem(radio_ver.Name, "ATH_DCL_DRAW_152", "Vertikal"));
            RSC_MAP.Add(new CtrlResourceItem(radio_rect.Name, "ATH_DCL_DRAW_153", "Rechteck"));

            RSC_MAP.Add(new CtrlResourceItem(gb17.Name, "ATH_DCL_BGLA_034", "Erzeugen"));
            RSC_MAP.Add(new CtrlResourceItem(chk_is_hatch.Name, "ATH_DCL_DRAW_044", "Schraffur"));
            RSC_MAP.Add(new CtrlResourceItem(btn_dim_mode.Name, "ATH_DCL_DRAW_079\\...", "Bemaßung..."));
            RSC_MAP.Add(new CtrlResourceItem(lbl4.Name, "ATH_DCL_INIT_111", "Bemaßungsstil"));
            RSC_MAP.Add(new CtrlResourceItem(lbl5.Name, "ATH_DIM_256", "Texthöhe eff."));
            RSC_MAP.Add(new CtrlResourceItem(lbl6.Name, "ATH_DCL_DRAW_009", "Layer"));
            RSC_MAP.Add(new CtrlResourceItem(gb18.Name, "ATH_DCL_MAT_114", "Beschriftung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl7.Name, "ATH_DCL_INIT_111", "Bemaßungsstil"));
            RSC_MAP.Add(new CtrlResourceItem(lbl8.Name, "ATH_DIM_256", "Texthöhe eff."));
            RSC_MAP.Add(new CtrlResourceItem(lbl9.Name, "ATH_DCL_DRAW_009", "Layer"));
            RSC_MAP.Add(new CtrlResourceItem(btn_outl_ldr.Name, "ATH_DCL_MAT_015\\...", "Format..."));

            RSC_MAP.Add(new CtrlResourceItem(tab_admin.Name, "ATH_GRID_005", "Verwaltung"));
            RSC_MAP.Add(new CtrlResourceItem(gb19.Name, "ATH_DCL_BGR_073", "Verwaltung"));
            RSC_MAP.Add(new CtrlResourceItem(gb20.Name, "ATH_DCL_ST3D_312", "Eigenschaften"));

            RSC_MAP.Add(new CtrlResourceItem(lbl100.Name, "ATH_DCL_ST3D_072", "Name"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_folder.Name, "ATH_DCL_ST3D_461", "Ordner"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_label.Name, "ATH_DCL_ST3D_288", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(btn_order.Name, "ATH_DCL_ST3D_289\\...", "Artikel"));
            RSC_MAP.Add(new CtrlResourceItem(btn_restore.Name, "ATH_DCL_BGR_003\\...", "Holen"));
            RSC_MAP.Add(new CtrlResourceItem(btn_save.Name, "ATH_DCL_BGR_004\\...", "Speichern"));
            RSC_MAP.Add(new CtrlResourceItem(btn_object.Name, "ATH_DCL_0000_115\\ <", "Objekt <"));
            RSC_MAP.Add(new CtrlResourceItem(btn_reset2.Name, "ATH_DCL_ST3D_460", "Reset"));
            RSC_MAP.Add(new CtrlResourceItem(gb21.Name, "ATH_GRID_010", "Extras"));
            RSC_MAP.Add(new CtrlResourceItem(btn_start.Name, "ATH_DCL_DRAW_145\\ <", "Startpunkt <"));
            RSC_MAP.Add(new CtrlResourceItem(btn_isle_add.Name, "ATH_GRID_011\\ <", "Kontur hinzufügen <"));
            RSC_MAP.Add(new CtrlResourceItem(btn_grid_del.Name, "ATH_GRID_012", "Raster entfernen"));

            upd("RSC", Controls);
        }

        void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. "
                + "Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. "
                + "Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        private void btn_layer_Click(object sender, EventArgs e)
        {
            ath_grid_action0("layer");
        }

        private void btn_hatch_Click(object sender, EventArgs e)
        {
            ath_grid_action0("hatch");
        }

        private void chk_is_list_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_action0("is_list");
        }

        private void chk_is_outl_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_action0("is_outl");
        }

        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_grid_action0("tab_change");
        }

        private void tb_x_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_action("x");
        }

        private void tb_y_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_action("y");
        }

        private void tb_dx_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_action("dx");
        }

        private void tb_dy_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_action("dy");
        }

        private void tb_offset_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_action("offset");
        }

        private void tb_w_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_action("w");
        }

        private void tb_displace_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_action("displace");
        }

        private void tb_movx_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_action("movx");
        }

        private void tb_movy_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_action("movy");
        }

        private void btn_mat_tree_Click(object sender, EventArgs e)
        {
            ath_grid_action("mat_tree");
        }

        private void chk_hatch_v_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_output_action("hatch_v");
        }

        private void chk_hatch_c_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_output_action("hatch_c");
        }

        private void chk_orient_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_output_action("orient");
        }

        private void tb_prefix_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_output_action("prefix");
        }

        private void chk_incr_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_output_action("incr");
        }

        private void tb_start_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_output_action("start");
        }

        private void chk_is_txt_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_output_action("is_txt");
        }

        private void btn_txtgen_Click(object sender, EventArgs e)
        {
            ath_grid_output_action("txtgen");
        }

        private void btn_ldr_Click(object sender, EventArgs e)
        {
            ath_grid_output_action("ldr");
        }

        private void chk_full_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_list_parm_action("full");
        }

        private void chk_table_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_list_parm_action("table");
        }

        private void chk_clb_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_list_parm_action("clb");
        }

        private void btn_tabgen_Click(object sender, EventArgs e)
        {
            ath_grid_list_parm_action("tabgen");
        }

        private void tb_id_rect_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_list_parm_action("id_rect");
        }

        private void tb_id_slant_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_list_parm_action("id_slant");
        }

        private void tb_id_arc_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_list_parm_action("id_arc");
        }

        private void tb_id_notch_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_list_parm_action("id_notch");
        }

        private void chk_full2_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_outl_parm_action("full");
        }

        private void radio_single_Click(object sender, EventArgs e)
        {
            ath_grid_outl_parm_action("single");
        }

        private void radio_hor_Click(object sender, EventArgs e)
        {
            ath_grid_outl_parm_action("hor");
        }

        private void radio_ver_Click(object sender, EventArgs e)
        {
            ath_grid_outl_parm_action("ver");
        }

        private void radio_rect_Click(object sender, EventArgs e)
        {
            ath_grid_outl_parm_action("rect");
        }

        private void chk_is_hatch_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_outl_parm_action("is_hatch");
        }

        private void chk_is_dim_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_outl_parm_action("is_dim");
        }

        private void btn_dim_mode_Click(object sender, EventArgs e)
        {
            ath_grid_outl_parm_action("dim_mode");
        }

        private void chk_is_txt2_CheckedChanged(object sender, EventArgs e)
        {
            ath_grid_outl_parm_action("is_txt");
        }

        private void btn_outl_txtgen_Click(object sender, EventArgs e)
        {
            ath_grid_outl_parm_action("outl_txtgen");
        }

        private void btn_outl_ldr_Click(object sender, EventArgs e)
        {
            ath_grid_outl_parm_action("outl_ldr");
        }

        private void btn_restore_Click(object sender, EventArgs e)
        {
            ath_grid_admin_action("restore");
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            ath_grid_admin_action("save");
        }

        private void btn_object_Click(object sender, EventArgs e)
        {
            ath_grid_admin_action("object");
        }

        private void btn_reset2_Click(object sender, EventArgs e)
        {
            ath_grid_admin_action("reset");
        }

        private void cb_country_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_grid_admin_action("country");
        }

        private void btn_label_edit_Click(object sender, EventArgs e)
        {
            ath_grid_admin_action("label_edit");
        }

        private void tb_label_Validating(object sender, CancelEventArgs e)
        {
            ath_grid_admin_action("label");
        }

        private void btn_order_Click(object sender, EventArgs e)
        {
            ath_grid_admin_action("order");
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            ath_grid_admin_action("start");
        }

        private void btn_isle_add_Click(object sender, EventArgs e)
        {
            ath_grid_admin_action("isle_add");
        }

        private void btn_grid_del_Click(object sender, EventArgs e)
        {
            ath_grid_admin_action("grid_del");
        }

        void ath_grid_action0(string key)
        {
            // Every *_defaults method sets m_defaults_is_running while it writes to the controls.
            // Leaving early here stops the CheckedChanged and Validating events raised by those
            // writes from being handled as user edits and stored back.
            if (m_defaults_is_running)
                return;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            DataKey key3 = new DataKey();
            key3.set(new object[] { "GRID", "GEN" });
            DataItem gen = obj.get(key3);

            if (gen == null)
                gen = new DataItem();

            string mode = "";
            Main.cfgGet(new object[] { "*GRID*", "MODE" }, ref mode);

            int hatch = 0;
            gen.get("HATCH", ref hatch);

            if (key == "layer")
            {
                if (Main.editObj(ref _enameArea, "GRID"))
                {
                    using (DtaFilePointer parm = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite,
                        _enameArea, new object[] { "GRID", "GEN" }))
                    {
                        // The layer and hatch dialogs edit GRID GEN through their own pointer. The
                        // preview is redrawn only when the dialog reports a change.
                        if (btn_layer.openDlg("GRID", parm))
                        {
                            int? showOrient = null;
                            Main.cfgGet(new object[] { "*GRID*", "PREVIEW" }, ref showOrient);

                            if (showOrient != 0)
                            {
                                dp_img.Enabled = true;

                                DtaFilePointer __parmText = DtaFilePointer.open(DtaType.PARM, DtaFilePointer.kReadWrite);
                                DataKey _key = new DataKey();
                                _key.set("COORD");
                                __parmText.set(_key, 1);

                                cpl_dcl_image_grid(obj, __parmText);

                                DtaFilePointer.close(ref __parmText);
                            }
                            else
                            {
                                dp_img.Enabled = false;
                            }
                        }
                    }
                }
            }
            else if (key == "hatch")
            {
                if (Main.editObj(ref _enameArea, "GRID"))
                {
                    using (DtaFilePointer parm = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, new object[] { "GRID", "GEN" }))
                    {
                        if (btn_hatch.openDlg("GRID", parm))
                        {
                            int? showOrient = null;
                            Main.cfgGet(new object[] { "*GRID*", "PREVIEW" }, ref showOrient);

                            if (showOrient != 0)
                            {
                                dp_img.Enabled = true;

                                DtaFilePointer __parmText = DtaFilePointer.open(DtaType.PARM, DtaFilePointer.kReadWrite);
                                DataKey _key = new DataKey();
                                _key.set("COORD");
                                __parmText.set(_key, 1);

                                cpl_dcl_image_grid(obj, __parmText);

                                DtaFilePointer.close(ref __parmText);
                            }
                            else
                            {
                                dp_img.Enabled = false;
                            }
                        }
                    }
                }
            }
            else if ("is_list" == key)
            {
                // Global output toggles are stored as 1, or removed with null when unchecked.
                Main.cfgSet(new object[] { "*GRID*", "LIST" }, chk_is_list.Checked ? 1 : (object)null);
            }
            else if ("is_outl" == key)
            {
                Main.cfgSet(new object[] { "*GRID*", "OUTL" }, chk_is_outl.Checked ? 1 : (object)null);
            }
            else if ("tab_change" == key)
            {
                // Switching tabs stores MODE so the dialog reopens on the same tab, then refreshes
                // the header and the new tab.
                if (TabCtrl.SelectedTab == tab_main)
                {
                    Main.cfgSet(new object[] { "*GRID*", "MODE" }, "MAIN");
                    ath_grid_defaults0();
                    ath_grid_defaults();
                }
                else if (TabCtrl.SelectedTab == tab_output)
                {
                    Main.cfgSet(new object[] { "*GRID*", "MODE" }, "OUTPUT");
                    ath_grid_defaults0();
                    ath_grid_output_defaults();
                }
                else if (TabCtrl.SelectedTab == tab_list)
                {
                    Main.cfgSet(new object[] { "*GRID*", "MODE" }, "LIST");
                    ath_grid_defaults0();
                    ath_grid_list_parm_defaults();
                }
                else if (TabCtrl.SelectedTab == tab_outline)
                {
                    Main.cfgSet(new object[] { "*GRID*", "MODE" }, "OUTLINE");
                    ath_grid_defaults0();
                    ath_grid_outl_parm_defaults();
                }
                else if (TabCtrl.SelectedTab == tab_admin)
                {
                    Main.cfgSet(new object[] { "*GRID*", "MODE" }, "ADMIN");
                    ath_grid_defaults0();
                    ath_grid_admin_defaults();
                }
            }

            DtaFilePointer.close(ref obj);
        }

        void ath_grid_defaults0()
        {
            // The flag must be reset at the end of this method. An exception before that point
            // would leave every action handler ignoring input.
            m_defaults_is_running = true;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            DataKey key = new DataKey();
            DataItem gen = obj.get(new object[] { "GRID", "GEN" });

            if (gen == null)
                gen = new DataItem();

            string mode = "";
            Main.cfgGet(new object[] { "*GRID*", "MODE" }, ref mode);

            int hatch = 0;
            gen.get("HATCH", ref hatch);

            string country = "";
            Main.cfgGet(new object[] { "*GRID*", "COUNTRY" }, ref country);
            cb_country.selectCountry(country);

            Ename _enameOrgn = null;
            Main.cfgGet(new object[] { "*GRID*", "ORIG" }, ref _enameOrgn);

            DataItem list = null;
            if (_enameOrgn != null)
            {
                DtaFilePointer obj_orig = new DtaFilePointer();
                obj_orig = DtaFilePointer.open(DtaType.ENTITY, DtaFilePointer.kReadWrite, _enameOrgn, null);
                list = obj_orig.get("LIST");
                DtaFilePointer.close(ref obj_orig);
            }

            // When the source entity already has a LIST, the list output is forced on and locked.
            // Otherwise the global LIST setting is used, and only the value 1 means on.
            if ((_enameOrgn != null) && (list != null))
            {
                chk_is_list.Checked = true;
                chk_is_list.Enabled = false;
            }
            else
            {
                int is_list = 0;
                Main.cfgGet(new object[] { "*GRID*", "LIST" }, ref is_list);
                chk_is_list.Checked = is_list == 1;
                chk_is_list.Enabled = true;
            }

            bool is_outl = false;
            Main.cfgGet(new object[] { "*GRID*", "OUTL" }, ref is_outl);
            chk_is_outl.Checked = is_outl;

            lbl_obj_label.Text = Main.objLabelHeader(obj.get(""));

            DtaFilePointer.close(ref obj);

            m_defaults_is_running = false;
        }

        void ath_grid_action(string key)
        {
            if (m_defaults_is_running)
                return;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            string mat = "";
            obj.lobjGet(new object[] { "GRID", "MAT" }, ref mat);

            string label = "";
            obj.lobjGet(new object[] { "", "LABEL" }, ref label);

            DataKey key3 = new DataKey();
            key3.set(new object[] { "GRID", "GEN" });
            DataItem gen = obj.get(key3);

            if (gen == null)
                gen = new DataItem();

            int hatch = 0;
            gen.get("HATCH", ref hatch);

            string country = "";
            Main.cfgGet(new object[] { "*GRID*", "COUNTRY" }, ref country);

            // Each numeric field follows the same rule. The stored value is the fallback, the text
            // box may replace it, and the text is rewritten with the parsed value. Only a real
            // change is saved and triggers a full refresh, which also redraws the preview.
            if (key == "x")
            {
                double val = 0.0;
                obj.lobjGet(new object[] { "GRID", "X" }, ref val);

                // valn starts as the stored value, so input that does not parse leaves it
                // unchanged and the text box shows the old value again.
                double valn = val;
                tb_x.getVal(ref valn);

                tb_x.setVal(valn);

                if (valn != val)
                {
                    obj.lobjSet(new object[] { "GRID", "X" }, valn);
                    ath_grid_defaults();
                }
            }
            else if (key == "y")
            {
                double val = 0.0;
                obj.lobjGet(new object[] { "GRID", "Y" }, ref val);

                double valn = val;
                tb_y.getVal(ref valn);

                tb_y.setVal(valn);

                if (valn != val)
                {
                    obj.lobjSet(new object[] { "GRID", "Y" }, valn);
                    ath_grid_defaults();
                }
            }
            else if (key == "dx")
            {
                double val = 0.0;
                obj.lobjGet(new object[] { "GRID", "DX" }, ref val);

                double valn = val;
                tb_dx.getVal(ref valn);

                tb_dx.setVal(valn);

                if (valn != val)
                {
                    obj.lobjSet(new object[] { "GRID", "DX" }, valn);
                    ath_grid_defaults();
                }
            }
            else if (key == "dy")
            {
                double val = 0.0;
                obj.lobjGet(new object[] { "GRID", "DY" }, ref val);

                double valn = val;
                tb_dy.getVal(ref valn);

                tb_dy.setVal(valn);

                if (valn != val)
                {
                    obj.lobjSet(new object[] { "GRID", "DY" }, valn);
                    ath_grid_defaults();
                }
            }
            else if (key == "offset")
            {
                double val = 0.0;
                obj.lobjGet(new object[] { "GRID", "OFFSET" }, ref val);

                double valn = val;
                tb_offset.getVal(ref valn);

                tb_offset.setVal(valn);

                if (valn != val)
                {
                    obj.lobjSet(new object[] { "GRID", "OFFSET" }, valn);
                    ath_grid_defaults();
                }
            }
            else if (key == "w")
            {
                double val = 0.0;
                obj.lobjGet(new object[] { "GRID", "W" }, ref val);

                double valn = val;
                tb_w.getVal(ref valn);

                tb_w.setVal(valn);

                if (valn != val)
                {
                    obj.lobjSet(new object[] { "GRID", "W" }, valn);
                    ath_grid_defaults();
                }
            }
            else if (key == "displace")
            {
                double val = 0.0;
                obj.lobjGet(new object[] { "GRID", "DISPLACE" }, ref val);

                double valn = val;
                tb_displace.getVal(ref valn);

                tb_displace.setVal(valn);

                if (valn != val)
                {
                    obj.lobjSet(new object[] { "GRID", "DISPLACE" }, valn);
                    ath_grid_defaults();
                }
            }
            else if (key == "movx")
            {
                double val = 0.0;
                obj.lobjGet(new object[] { "GRID", "MOVX" }, ref val);

                double valn = val;
                tb_movx.getVal(ref valn);

                tb_movx.setVal(valn);

                if (valn != val)
                {
                    obj.lobjSet(new object[] { "GRID", "MOVX" }, valn);
                    ath_grid_defaults();
                }
            }
            else if (key == "movy")
            {
                double val = 0.0;
                obj.lobjGet(new object[] { "GRID", "MOVY" }, ref val);

                double valn = val;
                tb_movy.getVal(ref valn);

                tb_movy.setVal(valn);

                if (valn != val)
                {
                    obj.lobjSet(new object[] { "GRID", "MOVY" }, valn);
                    ath_grid_defaults();
                }
            }
            else if (key == "mat_tree")
            {
                DlgEnvMatTree v = new DlgEnvMatTree();
                v.filter = new string[] { "SYSTEM" };
                v.bFull = false;
                v.bAll = true;

                string file = "";
                Dlg.helpFind("ATH", ref file);
                v.helpFile = file;
                v.helpTopic = "~_mat_select";

                // The material tree returns 1 when confirmed. Only a different material is stored.
                string matn = mat;

                if (Dlg.MatTree(v, ref matn) == 1)
                {
                    if (matn != mat)
                    {
                        obj.lobjSet(new object[] { "GRID", "MAT" }, matn);

                        // After a material change, _gridData is reinitialised and GEN is
                        // regenerated with Main.objGen using 0x0002. Both happen before the
                        // refresh, so the counts and preview use the new material.
                        _gridData.init();

                        gen = obj.get(new object[] { "GRID", "GEN" });
                        Main.objGen(ref gen, 0x0002);
                        obj.set(new object[] { "GRID", "GEN" }, gen);

                        ath_grid_defaults();
                    }
                }
            }

            DtaFilePointer.close(ref obj);
        }

        void ath_grid_defaults()
        {
            // The flag stays set across the whole refresh because this method calls setVal on many
            // text boxes and changes dp_img. Those calls must not re-enter ath_grid_action.
            m_defaults_is_running = true;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            DataKey key = new DataKey();
            key.set(new object[] { "GRID", "GEN" });
            DataItem gen = obj.get(key);

            if (gen == null)
                gen = new DataItem();

            string order = "";
            obj.lobjGet(new object[] { "", "ORDER" }, ref order);

            string label = "";
            obj.lobjGet(new object[] { "", "LABEL" }, ref label);

            string country = "";
            Main.cfgGet(new object[] { "*GRID*", "COUNTRY" }, ref country);

            string mat = "";
            obj.lobjGet(new object[] { "GRID", "MAT" }, ref mat);

            int hatch = 0;
            gen.get("HATCH", ref hatch);

            lUnit iunit = lUnit.kMillimeters;

            iunit = Main.acadUnitGet();

            double movx = 0.0, movy = 0.0;
            obj.lobjGet(new object[] { "GRID", "MOVX" }, ref movx);
            obj.lobjGet(new object[] { "GRID", "MOVY" }, ref movy);

            // The base offsets are written back right after reading, so MOVX and MOVY exist on the
            // object even when they were absent and read as 0.0.
            obj.lobjSet(new object[] { "GRID", "MOVX" }, movx);
            obj.lobjSet(new object[] { "GRID", "MOVY" }, movy);

            lbl_order.Text = order;
            tb_label.Text = Main.bezGet(label, country);

            double val = 0.0;
            obj.lobjGet(new object[] { "GRID", "X" }, ref val);
            tb_x.setVal(val);

            double da = 0.0;
            obj.lobjGet(new object[] { "GRID", "Y" }, ref da);
            tb_y.setVal(da);

            double hh = 0.0;
            obj.lobjGet(new object[] { "GRID", "DX" }, ref hh);
            tb_dx.setVal(hh);

            double dl = 0.0;
            obj.lobjGet(new object[] { "GRID", "DY" }, ref dl);
            tb_dy.setVal(dl);

            tb_movx.setVal(movx);
            tb_movy.setVal(movy);

            double w = 0.0;
            obj.lobjGet(new object[] { "GRID", "W" }, ref w);
            tb_w.setVal(w);

            double dx2 = 0.0;
            obj.lobjGet(new object[] { "GRID", "DISPLACE" }, ref dx2);
            tb_displace.setVal(dx2);

            double offset = 0.0;
            obj.lobjGet(new object[] { "GRID", "OFFSET" }, ref offset);
            tb_offset.setVal(offset);

            // The material "SYSTEM" is shown as an empty label instead of its name.
            lbl_mat.Text = mat == "SYSTEM" ? "" : Main.matBez(mat);

            // calc[0] is the full-panel area and calc[1] is the cut-panel area, both in drawing
            // units squared. Each is read only when the array is long enough, otherwise it stays
            // 0.
            double[] calc = Main.gridCalc(obj);
            double sqmFull = 0.0;
            double sqmCut = 0.0;

            // Imperial drawing units are reported in square feet and all others in square metres.
            // f converts one drawing unit to the target unit, so the area is scaled by f squared.
            // For example, millimetres give f=0.001, so 2,000,000 becomes 2.0.
            if (Array.Exists(new lUnit[] { lUnit.kInches, lUnit.kFeet, lUnit.kMiles }, p => p == iunit))
            {
                double f = 1.0;
                Main.acad_unit_cv(ref f, iunit, lUnit.kFeet);

                if ((calc != null) && calc.Length > 0)
                    sqmFull = f * f * calc[0];
            }
            else
            {
                double f = 1.0;
                Main.acad_unit_cv(ref f, iunit, lUnit.kMeters);

                if ((calc != null) && calc.Length > 0)
                    sqmFull = f * f * calc[0];
            }

            if (Array.Exists(new lUnit[] { lUnit.kInches, lUnit.kFeet, lUnit.kMiles }, p => p == iunit))
            {
                double f = 1.0;
                Main.acad_unit_cv(ref f, iunit, lUnit.kFeet);

                if ((calc != null) && calc.Length > 1)
                    sqmCut = f * f * calc[1];
            }
            else
            {
                double f = 1.0;
                Main.acad_unit_cv(ref f, iunit, lUnit.kMeters);

                if ((calc != null) && calc.Length > 1)
                    sqmCut = f * f * calc[1];
            }

            // The panel counts are the number of keys under *GRID_CALC* FULL and CUT, not values
            // from calc. A missing entry gives a count of 0.
            DataItem cfgGridFull = Main.cfgGet(new object[] { "*GRID_CALC*", "FULL" });
            object[] keys = new object[0];
            if (cfgGridFull != null)
                cfgGridFull.getKeyList(ref keys);
            int full = keys.Length;

            DataItem cfgGridCut = Main.cfgGet(new object[] { "*GRID_CALC*", "CUT" });
            keys = new object[0];
            if (cfgGridCut != null)
                cfgGridCut.getKeyList(ref keys);
            int cut = keys.Length;

            lbl_msg1.Text = full.ToString() + " " + Main.msgGet("ATH_DRAW_001", "Platte voll");
            lbl_msg2.Text = cut.ToString() + " " + Main.msgGet("ATH_DRAW_002", "Platte(n) geschnitten");

            string str = "";
            string val0 = "";

            // Areas are shown with 3 decimals in the same unit system chosen above, for example
            // "2.000 m² / 0.450 m²".
            Main.cplRtoS(ref val0, sqmFull, lFormat.kDecimal, 3);
            if (Array.Exists(new lUnit[] { lUnit.kInches, lUnit.kFeet, lUnit.kMiles }, p => p == iunit))
                str = val0 + " ft2";
            else
                str = val0 + " " + Main.msgGet("", "m²");

            str = str + " / ";

            val0 = "";
            Main.cplRtoS(ref val0, sqmCut, lFormat.kDecimal, 3);
            if (Array.Exists(new lUnit[] { lUnit.kInches, lUnit.kFeet, lUnit.kMiles }, p => p == iunit))
                str = str + val0 + " ft2";
            else
                str = str + val0 + " " + Main.msgGet("", "m²");

            lbl_msg3.Text = str;

            int? showOrient = null;
            Main.cfgGet(new object[] { "*GRID*", "PREVIEW" }, ref showOrient);

            if (showOrient != 0)
            {
                dp_img.Enabled = true;

                DtaFilePointer __parmText = DtaFilePointer.open(DtaType.PARM, DtaFilePointer.kReadWrite);
                DataKey _key = new DataKey();
                _key.set("COORD");
                __parmText.set(_key, 1);

                cpl_dcl_image_grid(obj, __parmText);

                DtaFilePointer.close(ref __parmText);
            }
            else
            {
                dp_img.Enabled = false;
            }

            DtaFilePointer.close(ref obj);

            m_defaults_is_running = false;
        }

        void ath_grid_output_action(string key)
        {
            if (m_defaults_is_running)
                return;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            DataKey key3 = new DataKey();
            key3.set(new object[] { "GRID", "GEN" });
            DataItem gen = obj.get(key3);

            if (gen == null)
                gen = new DataItem();

            int hatch = 0;
            gen.get("HATCH", ref hatch);

            if ("hatch_v" == key)
            {
                // HATCH is a bit set. Bit 1 is driven by chk_hatch_v and bit 2 by chk_hatch_c, so
                // each box changes only its own bit. For example, HATCH 3 with "hatch_v" unchecked
                // gives 2.
                if (chk_hatch_v.Checked)
                    hatch = hatch | 1;
                else
                    hatch = ((1 & hatch) == 1) ? hatch - 1 : hatch;

                gen.set("HATCH", hatch);
                obj.lobjSet(new object[] { "GRID", "GEN" }, gen);

                int? showOrient = null;
                Main.cfgGet(new object[] { "*GRID*", "PREVIEW" }, ref showOrient);

                if (showOrient != 0)
                {
                    dp_img.Enabled = true;

                    DtaFilePointer __parmText = DtaFilePointer.open(DtaType.PARM, DtaFilePointer.kReadWrite);
                    DataKey _key = new DataKey();
                    _key.set("COORD");
                    __parmText.set(_key, 1);

                    cpl_dcl_image_grid(obj, __parmText);

                    DtaFilePointer.close(ref __parmText);
                }
                else
                {
                    dp_img.Enabled = false;
                }
            }
            else if ("hatch_c" == key)
            {
                // This mirrors the hatch_v branch for bit 2. For example, HATCH 1 with "hatch_c"
                // checked gives 3, and 3 with it unchecked gives 1.
                if (chk_hatch_c.Checked)
                    hatch = hatch | 2;
                else
                    hatch = ((2 & hatch) == 2) ? hatch - 2 : hatch;

                gen.set("HATCH", hatch);
                obj.lobjSet(new object[] { "GRID", "GEN" }, gen);

                int? showOrient = null;
                Main.cfgGet(new object[] { "*GRID*", "PREVIEW" }, ref showOrient);

                if (showOrient != 0)
                {
                    dp_img.Enabled = true;

                    DtaFilePointer __parmText = DtaFilePointer.open(DtaType.PARM, DtaFilePointer.kReadWrite);
                    DataKey _key = new DataKey();
                    _key.set("COORD");
                    __parmText.set(_key, 1);

                    cpl_dcl_image_grid(obj, __parmText);

                    DtaFilePointer.close(ref __parmText);
                }
                else
                {
                    dp_img.Enabled = false;
                }
            }
            else if ("orient" == key)
            {
                obj.lobjSet(new object[] { "POS", "ORIENT" }, chk_orient.Checked ? 1 : 0);
            }
            else if ("prefix" == key)
            {
                string preffix = tb_prefix.Text;
                // Surrounding whitespace is trimmed, but one trailing space is kept when the user
                // typed one and the prefix is not blank. For example, " A " becomes "A " and "  "
                // becomes "".
                preffix = preffix.EndsWith(" ") && (preffix.Trim() != "") ? preffix.Trim() + " " : preffix.Trim();

                tb_prefix.Text = preffix;
                obj.lobjSet(new object[] { "POS", "PREFIX" }, preffix);
            }
            else if ("incr" == key)
            {
                // Changing INCR refreshes the tab because tb_start is enabled only while INCR is
                // 1.
                obj.lobjSet(new object[] { "POS", "INCR" }, chk_incr.Checked ? 1 : 0);
                ath_grid_output_defaults();
            }
            else if ("start" == key)
            {
                string start = "";
                obj.lobjGet(new object[] { "POS", "START" }, ref start);

                // The trimmed text is written back first, so the box shows the cleaned input even
                // when it is rejected below.
                string startn = tb_start.Text.Trim();
                tb_start.Text = startn;

                // The start value is kept only if Main.strIncrement accepts it. Otherwise the
                // previously stored START is restored in the box and saved again.
                startn = !Main.strIncrement(ref startn, 0) ? start : startn;
                tb_start.Text = startn;

                obj.lobjSet(new object[] { "POS", "START" }, startn);
            }
            else if ("is_txt" == key)
            {
                // Changing IS_TXT refreshes the tab because the label controls and buttons depend
                // on it.
                obj.lobjSet(new object[] { "GRID", "IS_TXT" }, chk_is_txt.Checked ? 1 : 0);
                ath_grid_output_defaults();
            }
            else if ("txtgen" == key)
            {
                if (Main.editObj(ref _enameArea, "GRID"))
                {
                    using (DtaFilePointer parm = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite,
                        _enameArea, new object[] { "GRID", "GEN" }))
                    {
                        // After text generation the header is refreshed, because the object label
                        // shown there may have changed.
                        if (btn_txtgen.openDlg("GRID", parm))
                        {
                            ath_grid_defaults0();
                        }
                    }
                }
            }
            else if ("ldr" == key)
            {
                // The leader settings travel through the global config key *DIM_GRID*. They are
                // seeded from the object here and read back only when the leader dialog returns
                // true.
                DataItem ldr_grid = null;

                if (obj != null)
                {
                    ldr_grid = obj.get(new object[] { "GRID", "LDR" });
                }

                if (ldr_grid == null)
                    ldr_grid = new DataItem();

                DataItem curGen = obj.get(new object[] { "GRID", "GEN" });
                string[] curTxt = new string[] { };

                // The current generated label text is placed in TXT so the leader dialog shows the
                // real text.
                if (Main.objTxtGen(ref curTxt, curGen))
                {
                    ldr_grid.set("TXT", curTxt);
                }

                Main.cfgSet("*DIM_GRID*", ldr_grid);

                // Dimension leader
                Main.cfgSet(new object[] { "*LDR*", "APPL" }, "ATH");
                Main.cfgSet(new object[] { "*LDR*", "SUBTYPE" }, "GRID");
                Main.cfgSet(new object[] { "*LDR*", "TXTGEN" }, 0);
                Main.cfgSet(new object[] { "*LDR*", "ROWS" }, 2);
                Main.cfgSet(new object[] { "*LDR*", "IS_DIM" }, 1);
                Main.cfgSet(new object[] { "*LDR*", "RELEASE" }, new int[] { 2, 3 });


                bool ret = false;

                ret = LspDlg.Ldr(true, this.Handle.ToInt64());

                if (ret == true)
                {
                    DataItem _ldr_grid = null;

                    _ldr_grid = Main.cfgGet("*DIM_GRID*");

                    DataKey _key = null;
                    _key = new DataKey();
                    _key.set(new object[] { "GRID", "LDR" });

                    // A null result from the config is not written, so the object keeps its old
                    // LDR entry.
                    if (_ldr_grid != null)
                    {
                        obj.set(_key, _ldr_grid);
                    }

                    ath_grid_output_defaults();
                }
            }

            DtaFilePointer.close(ref obj);
        }

        private void ath_grid_output_defaults()
        {
            // Setting the checkboxes below raises CheckedChanged. The guard flag keeps those
            // events from writing the displayed values back to the object.
            m_defaults_is_running = true;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            bool is_txt = false;
            obj.lobjGet(new object[] { "GRID", "IS_TXT" }, ref is_txt);

            bool orient = false;
            obj.lobjGet(new object[] { "POS", "ORIENT" }, ref orient);

            DataKey key = new DataKey();
            key.set(new object[] { "GRID", "LDR" });
            DataItem ldr = obj.get(key);

            if (ldr == null)
                ldr = new DataItem();

            bool annoscale = false;
            ldr.get("ANNOSCALE", ref annoscale);

            string dimstyle = "";
            ldr.get("DIMSTYLE", ref dimstyle);

            string layer = "";
            ldr.get("LAYER", ref layer);

            // An empty LAYER falls back to the default leader layer, which depends on annoscale.
            // The displayed layer and its colour follow that fallback.
            if (layer.Length == 0)
            {
                layer = Main.ldrLayer(false, annoscale);
            }

            double heff = cpl.ldrTxtHeff(ldr);

            int mode = 0;
            obj.lobjGet(new object[] { "GRID", "GEN", "HATCH" }, ref mode);

            // The two checkboxes decode the same HATCH bits that ath_grid_output_action writes.
            // Bit 1 drives "hatch_v" and bit 2 drives "hatch_c", so HATCH 2 shows only "hatch_c"
            // checked.
            chk_hatch_v.Checked = ((1 & mode) == 1);
            chk_hatch_c.Checked = ((2 & mode) == 2);

            chk_orient.Checked = orient;

            string preffix = "";
            obj.lobjGet(new object[] { "POS", "PREFIX" }, ref preffix);
            tb_prefix.Text = preffix;

            string start = "";
            obj.lobjGet(new object[] { "POS", "START" }, ref start);
            tb_start.Text = start;

            int incr = 0;
            obj.lobjGet(new object[] { "POS", "INCR" }, ref incr);
            chk_incr.Checked = incr == 1;
            // The start field is editable only while counting up is enabled.
            tb_start.Enabled = incr == 1;

            chk_is_txt.Checked = is_txt;

            // ui freigabe
            if (is_txt)
            {
                lbl_layertxt.Text = layer;
                lbl_dimstyle.Text = dimstyle;
                pb_annoscale.Visible = annoscale;
                lbl_heff.Text = heff.ToString("0.0");

                DalreLor.Color color = new DalreLor.Color();
                Main.layerColor(ref color, layer);

                pb_color.Visible = true;
                pb_color.BackColor = color.asColor();

                btn_ldr.Enabled = true;
                btn_txtgen.Enabled = true;
            }
            else
            {
                lbl_layertxt.Text = "";
                lbl_dimstyle.Text = "";
                lbl_heff.Text = "";

                pb_color.Visible = false;
                pb_annoscale.Visible = false;

                btn_ldr.Enabled = false;
                btn_txtgen.Enabled = false;
            }

            DtaFilePointer.close(ref obj);

            m_defaults_is_running = false;
        }

        void ath_grid_list_parm_action(string key)
        {
            if (m_defaults_is_running)
                return;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            int tab = 0;
            obj.lobjGet(new object[] { "LIST", "TAB" }, ref tab);

            double htxt = Main.dim_htxt();
            obj.lobjGet(new object[] { "LIST", "HTXT" }, ref htxt);

            string[] target = new string[] { };
            obj.lobjGet(new object[] { "LIST", "TARGET" }, ref target);

            if ("full" == key)
            {
                obj.lobjSet(new object[] { "LIST", "FULL" }, chk_full.Checked ? 1 : 0);
            }
            else if ("table" == key)
            {
                // TARGET is a set of output names. cpl.lst_cons_uniq adds "TABLE" or "CLB" without
                // duplicating it, and CplArray.Remove drops it. Both checkboxes edit the same
                // array.
                if (chk_table.Checked)
                    target = cpl.lst_cons_uniq("TABLE", target);
                else
                    target = CplArray.Remove(target, "TABLE");

                obj.lobjSet(new object[] { "LIST", "TARGET" }, target);
            }
            else if ("clb" == key)
            {
                if (chk_clb.Checked)
                    target = cpl.lst_cons_uniq("CLB", target);
                else
                    target = CplArray.Remove(target, "CLB");

                obj.lobjSet(new object[] { "LIST", "TARGET" }, target);
            }
            else if ("tabgen" == key)
            {
                TableTabgenDlg.menu("GRID");
            }
            else if ("id_rect" == key)
            {
                string idn = tb_id_rect.Text.Trim();
                tb_id_rect.Text = idn;
                obj.lobjSet(new object[] { "LIST", "ID_RECT" }, idn);
            }
            else if ("id_slant" == key)
            {
                string id = tb_id_slant.Text.Trim();
                tb_id_slant.Text = id;
                obj.lobjSet(new object[] { "LIST", "ID_SLANT" }, id);
            }
            else if ("id_arc" == key)
            {
                string id = tb_id_arc.Text.Trim();
                tb_id_arc.Text = id;
                obj.lobjSet(new object[] { "LIST", "ID_ARC" }, id);
            }
            else if ("id_notch" == key)
            {
                string id = tb_id_notch.Text.Trim();
                tb_id_notch.Text = id;
                obj.lobjSet(new object[] { "LIST", "ID_NOTCH" }, id);
            }

            DtaFilePointer.close(ref obj);
        }

        void ath_grid_list_parm_defaults()
        {
            // The checkbox and text writes below would otherwise re-enter
            // ath_grid_list_parm_action.
            m_defaults_is_running = true;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            bool full = false;

            // FULL counts as on only when it is stored and equals 1.
            int fulli = 0;
            if (obj.lobjGet(new object[] { "LIST", "FULL" }, ref fulli))
                if (fulli == 1)
                    full = true;

            int tab = 0;
            obj.lobjGet(new object[] { "LIST", "TAB" }, ref tab);

            string rect = "";
            obj.lobjGet(new object[] { "LIST", "ID_RECT" }, ref rect);

            // These initial strings are the column IDs shown when the object has no stored value.
            // The rectangle ID has no such value and shows empty.
            string slant = "/";
            obj.lobjGet(new object[] { "LIST", "ID_SLANT" }, ref slant);

            string notch = "<";
            obj.lobjGet(new object[] { "LIST", "ID_NOTCH" }, ref notch);

            string arc = "(";
            obj.lobjGet(new object[] { "LIST", "ID_ARC" }, ref arc);

            string[] target = new string[] { };
            obj.lobjGet(new object[] { "LIST", "TARGET" }, ref target);

            // UI freigabe
            chk_full.Checked = full;

            // The checkboxes reflect whether TARGET holds "TABLE" or "CLB". An empty TARGET clears
            // both.
            chk_table.Checked = CplArray.Contains(target, "TABLE");
            chk_clb.Checked = CplArray.Contains(target, "CLB");

            tb_id_rect.Text = rect;
            tb_id_slant.Text = slant;
            tb_id_notch.Text = notch;
            tb_id_arc.Text = arc;

            DtaFilePointer.close(ref obj);

            m_defaults_is_running = false;
        }

        void ath_grid_outl_parm_action(string key)
        {
            if (m_defaults_is_running)
                return;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            double htxt = Main.dim_htxt();
            obj.lobjGet(new object[] { "OUTL", "HTXT" }, ref htxt);

            if ("full" == key)
            {
                // Unchecked outline options are stored as null rather than 0. The defaults read
                // them back as bool false.
                obj.lobjSet(new object[] { "OUTL", "FULL" }, chk_full2.Checked ? 1 : (object)null);
            }
            else if ("single" == key)
            {
                obj.lobjSet(new object[] { "OUTL", "INS" }, "SINGLE");
            }
            else if ("hor" == key)
            {
                obj.lobjSet(new object[] { "OUTL", "INS" }, "HOR");
            }
            else if ("ver" == key)
            {
                obj.lobjSet(new object[] { "OUTL", "INS" }, "VER");
            }
            else if ("rect" == key)
            {
                obj.lobjSet(new object[] { "OUTL", "INS" }, "RECT");
            }
            else if ("is_hatch" == key)
            {
                obj.lobjSet(new object[] { "OUTL", "HATCH" }, chk_is_hatch.Checked ? 1 : (object)null);
            }
            else if ("is_dim" == key)
            {
                obj.lobjSet(new object[] { "OUTL", "IS_DIM" }, chk_is_dim.Checked ? 1 : (object)null);
                // Toggling IS_DIM or IS_TXT refreshes the tab because the dimension and label
                // panels are enabled and filled from these flags.
                ath_grid_outl_parm_defaults();
            }
            else if ("dim_mode" == key)
            {
                DlDimsetOutlADlg.cpl_dl_dimset_outl_a(true, "ATH", m_helpTopic);
            }
            else if ("is_txt" == key)
            {
                obj.lobjSet(new object[] { "OUTL", "IS_TXT" }, chk_is_txt2.Checked ? 1 : (object)null);
                ath_grid_outl_parm_defaults();
            }
            else if ("outl_txtgen" == key)
            {
                // The outline label settings are kept under OUTL, but the label dialog edits a GEN
                // record. They are copied into a fresh GEN before the dialog and copied back from
                // *ATH_OBJ_TXT* afterwards.
                _gridData.init();

                DataItem gen = obj.get(new object[] { "GRID", "GEN" });

                int txtgen = 0;
                if (obj.lobjGet(new object[] { "OUTL", "TXTGEN" }, ref txtgen))
                    gen.set("TXTGEN", txtgen);

                int[] txtsequ = new int[] { };
                if (obj.lobjGet(new object[] { "OUTL", "TXTSEQU" }, ref txtsequ))
                    gen.set("TXTSEQU", txtsequ);

                int[] txtline = new int[] { };
                if (obj.lobjGet(new object[] { "OUTL", "TXTLINE" }, ref txtline))
                    gen.set("TXTLINE", txtline);

                // MfcDlg.Label returns 1 on confirm. Only then are the results read from
                // *ATH_OBJ_TXT*, and that key is cleared so later callers see no stale data.
                int ret = MfcDlg.Label(new AthDlgEnv() { typ = "GRID" }, gen);

                if (ret == 1)
                {
                    if (Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", "TXTGEN" }, ref txtgen))
                        obj.lobjSet(new object[] { "OUTL", "TXTGEN" }, txtgen);

                    if (Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", "TXTSEQU" }, ref txtsequ))
                        obj.lobjSet(new object[] { "OUTL", "TXTSEQU" }, txtsequ);

                    if (Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", "TXTLINE" }, ref txtline))
                        obj.lobjSet(new object[] { "OUTL", "TXTLINE" }, txtline);

                    Main.cfgSet("*ATH_OBJ_TXT*", null);
                }
            }
            else if ("outl_ldr" == key)
            {
                DataItem ldr_grid_outl = null;

                if (obj != null)
                {
                    ldr_grid_outl = obj.get(new object[] { "OUTL", "LDR" });
                }

                if (ldr_grid_outl == null)
                    ldr_grid_outl = new DataItem();

                // The outline leader dialog works like the grid leader, except it uses
                // *DIM_GRID_OUTL* and SUBTYPE "GRID_OUTL". Its label text is generated from GEN
                // merged with the OUTL text settings.
                _gridData.init();

                DataItem gen = obj.get(new object[] { "GRID", "GEN" });

                int txtgen = 0;
                if (obj.get(new object[] { "OUTL", "TXTGEN" }, ref txtgen))
                    gen.set("TXTGEN", txtgen);

                int[] txtsequ = new int[] { };
                if (obj.get(new object[] { "OUTL", "TXTSEQU" }, ref txtsequ))
                    gen.set("TXTSEQU", txtsequ);

                int[] txtline = new int[] { };
                if (obj.get(new object[] { "OUTL", "TXTLINE" }, ref txtline))
                    gen.set("TXTLINE", txtline);

                string[] curTxt = new string[] { };

                if (Main.objTxtGen(ref curTxt, gen))
                {
                    ldr_grid_outl.set("TXT", curTxt);
                }

                Main.cfgSet("*DIM_GRID_OUTL*", ldr_grid_outl);

                // Dimension leader
                Main.cfgSet(new object[] { "*LDR*", "APPL" }, "ATH");
                Main.cfgSet(new object[] { "*LDR*", "SUBTYPE" }, "GRID_OUTL");
                Main.cfgSet(new object[] { "*LDR*", "TXTGEN" }, 0);
                Main.cfgSet(new object[] { "*LDR*", "ROWS" }, 2);
                Main.cfgSet(new object[] { "*LDR*", "IS_DIM" }, 1);
                Main.cfgSet(new object[] { "*LDR*", "RELEASE" }, new int[] { 2, 3 });

                bool ret = false;
                ret = LspDlg.Ldr(true, this.Handle.ToInt64());

                DataItem _ldr_grid_outl = null;

                if (ret == true)
                {
                    _ldr_grid_outl = null;
                    _ldr_grid_outl = Main.cfgGet("*DIM_GRID_OUTL*");
                    // Here the result is stored even if the config returned null, unlike the grid
                    // leader branch.
                    obj.lobjSet(new object[] { "OUTL", "LDR" }, _ldr_grid_outl);

                    ath_grid_outl_parm_defaults();
                }
            }

            DtaFilePointer.close(ref obj);
        }

        void ath_grid_outl_parm_defaults()
        {
            // The radio and checkbox writes below would otherwise re-enter
            // ath_grid_outl_parm_action.
            m_defaults_is_running = true;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            string insMode = "";
            obj.lobjGet(new object[] { "OUTL", "INS" }, ref insMode);

            bool is_dim = false;
            obj.lobjGet(new object[] { "OUTL", "IS_DIM" }, ref is_dim);

            bool is_txt = false;
            obj.lobjGet(new object[] { "OUTL", "IS_TXT" }, ref is_txt);

            bool full = false;
            obj.lobjGet(new object[] { "OUTL", "FULL" }, ref full);

            bool ishatch = false;
            obj.lobjGet(new object[] { "OUTL", "HATCH" }, ref ishatch);

            DataKey key = new DataKey();
            key.set(new object[] { "OUTL", "LDR" });
            DataItem ldr = obj.get(key);

            if (ldr == null)
                ldr = new DataItem();

            bool annoscale = false;
            ldr.get("ANNOSCALE", ref annoscale);

            string dimstyle = "";
            ldr.get("DIMSTYLE", ref dimstyle);

            string layer = "";
            ldr.get("LAYER", ref layer);

            if (layer.Length == 0)
            {
                layer = Main.ldrLayer(false, annoscale);
            }

            double heff = cpl.ldrTxtHeff(ldr);

            // The dimension layer depends on the CAD variable dimanno being 1, which is the same
            // test that shows pb_dim_annoscale.
            string layerDim = Main.dimLayer(false, ((int)Main.acadGetVar("dimanno")) == 1);

            // ui freigabe
            radio_single.Checked = false;
            radio_hor.Checked = false;
            radio_ver.Checked = false;
            radio_rect.Checked = false;

            if (insMode == "SINGLE")
            {
                radio_single.Checked = true;
            }
            else if (insMode == "HOR")
            {
                radio_hor.Checked = true;
            }
            else if (insMode == "VER")
            {
                radio_ver.Checked = true;
            }
            else if (insMode == "RECT")
            {
                radio_rect.Checked = true;
            }

            chk_full2.Checked = full;

            if (is_dim)
            {
                chk_is_dim.Checked = true;
                btn_dim_mode.Enabled = true;

                // The dimension panel shows the current CAD dimension style and text height, not
                // values stored on the grid.
                lbl_dimstyle2.Text = (string)Main.acadGetVar("dimstyle");
                pb_dim_annoscale.Visible = (((int)Main.acadGetVar("dimanno")) == 1);
                lbl_dim_heff.Text = Main.dim_htxt().ToString("0.0");

                lbl_dim_layertxt.Text = layerDim;

                DalreLor.Color color = new DalreLor.Color();
                Main.layerColor(ref color, layerDim);

                pb_dim_color.Visible = true;
                pb_dim_color.BackColor = color.asColor();
            }
            else
            {
                chk_is_dim.Checked = false;
                btn_dim_mode.Enabled = false;

                lbl_dimstyle2.Text = "";
                lbl_dim_heff.Text = "";
                lbl_dim_layertxt.Text = "";

                pb_dim_color.Visible = false;
                pb_dim_annoscale.Visible = false;
            }

            if (is_txt)
            {
                chk_is_txt2.Checked = true;

                lbl_dimstyle3.Text = dimstyle;
                pb_annoscale2.Visible = annoscale;
                lbl_layertxt2.Text = layer;
                lbl_heff2.Text = heff.ToString("0.0");

                DalreLor.Color color = new DalreLor.Color();
                Main.layerColor(ref color, layer);

                pb_color2.Visible = true;
                pb_color2.BackColor = color.asColor();

                btn_outl_ldr.Enabled = true;
                btn_outl_txtgen.Enabled = true;
            }
            else
            {
                chk_is_txt2.Checked = false;
                lbl_dimstyle3.Text = "";
                lbl_layertxt2.Text = "";
                lbl_heff2.Text = "";

                pb_color2.Visible = false;
                pb_annoscale2.Visible = false;

                btn_outl_ldr.Enabled = false;
                btn_outl_txtgen.Enabled = false;
            }

            chk_is_hatch.Checked = ishatch;

            DtaFilePointer.close(ref obj);

            m_defaults_is_running = false;
        }

        private void ath_grid_admin_action(string key)
        {
            if (m_defaults_is_running)
                return;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            DataItem gen = null;

            if (obj != null)
            {
                gen = obj.get(new object[] { "GRID", "GEN" });
            }

            if (gen == null)
                gen = new DataItem();

            string name = "";
            obj.lobjGet(new object[] { "", "NAME" }, ref name);

            string order = "";
            obj.lobjGet(new object[] { "", "ORDER" }, ref order);

            string label = "";
            obj.lobjGet(new object[] { "", "LABEL" }, ref label);

            string country = "";
            Main.cfgGet(new object[] { "*GRID*", "COUNTRY" }, ref country);

            if ("restore" == key)
            {
                int ok = 0;
                ok = LspDlg.ObjRestore("GRID", 1, this.Handle.ToInt64());
                if (ok == 1)
                    ath_grid_admin_defaults();
            }
            else if ("save" == key)
            {
                bool ok = false;
                ok = LspDlg.ObjSave("GRID", this.Handle.ToInt64());
                if (ok == true)
                {
                    ath_grid_defaults0();
                    ath_grid_admin_defaults();
                }
            }
            else if ("object" == key)
            {
                // These buttons close the dialog with an m_ret code for the caller to act on. 3 is
                // object, 2 is start point, 4 is add outline and 5 is delete grid.
                m_ret = 3;
                Close();
            }
            else if ("reset" == key)
            {
                // Reset replaces the whole object with a bare record of TYPE "GRID". The REG entry
                // taken before the replace is then restored, so registration survives a reset.
                DataItem reg = obj.get(null);

                DataItem item = new DataItem();
                item.set(new object[] { "", "TYPE" }, "GRID");
                obj.set(null, item);

                _gridData.init();

                DataItem _reg = reg.get("REG");

                if (_reg != null)
                    obj.set("REG", _reg);

                lbl_obj_label.Text = Main.objLabelHeader(obj.get(null));
                ath_grid_admin_defaults();
            }
            else if ("country" == key)
            {
                // Changing country only redisplays the label in the new language and stores the
                // selection globally. The stored LABEL is not changed.
                string countryNew = cb_country.getCountryCode(cb_country.SelectedIndex);

                tb_label.Text = Main.bezGet(label, countryNew);

                Main.cfgSet(new object[] { "*GRID*", "COUNTRY" }, countryNew);

                lbl_obj_label.Text = Main.objLabelHeader(obj.get(null));
            }
            else if ("label_edit" == key)
            {
                // The object is updated only when label is non-empty after the edit dialog.
                label = btn_label_edit.Clicked(label, country);

                if (label.Length > 0)
                {
                    tb_label.Text = Main.bezGet(label, country);
                    obj.lobjSet(new object[] { "", "LABEL" }, label);

                    lbl_obj_label.Text = Main.objLabelHeader(obj.get(null));
                }
            }
            else if ("label" == key)
            {
                tb_label.Validate(ref label, country);
                obj.lobjSet(new object[] { "", "LABEL" }, label);

                lbl_obj_label.Text = Main.objLabelHeader(obj.get(""));
            }
            else if ("order" == key)
            {
                string ordern = "";
                // ORDER is replaced with whatever Ath.objOrderMenu returns, including an empty
                // result.
                ordern = Ath.objOrderMenu(gen);
                obj.set(new object[] { "", "ORDER" }, ordern);
                lbl_order.Text = ordern;

                lbl_obj_label.Text = Main.objLabelHeader(obj.get(""));
            }
            else if ("start" == key)
            {
                m_ret = 2;
                Close();
            }
            else if ("isle_add" == key)
            {
                m_ret = 4;
                Close();
            }
            else if ("grid_del" == key)
            {
                // Deleting the grid needs a Yes confirmation. Otherwise the dialog stays open.
                DialogResult ret = MessageBox.Show(Main.msgGet("ATH_GRID_015", "Rasterplan wirklich loeschen"), Main.MsgBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (ret == DialogResult.Yes)
                {
                    m_ret = 5;
                    Close();
                }
            }

            DtaFilePointer.close(ref obj);
        }

        private void ath_grid_admin_defaults()
        {
            // Clearing and refilling cb_country raises SelectedIndexChanged. This flag keeps the
            // "country" action from running against a half-built list.
            m_defaults_is_running = true;

            Ename _enameArea = new Ename();
            DtaFilePointer obj = new DtaFilePointer();
            if (Main.editObj(ref _enameArea, "GRID"))
            {
                obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, _enameArea, null);
            }

            DataItem gen = null;
            DataKey key = new DataKey();
            key.set(new object[] { "GRID", "GEN" });

            if (obj != null)
            {
                gen = obj.get(key);
            }

            string order = "";
            // When objKey 4 equals objKey 3, the order is read from the object. Otherwise it is
            // looked up through Ath.objOrderGet.
            string from = Main.objKey(gen, 4);
            string thr = Main.objKey(gen, 3);

            if (from == thr)
            {
                obj.lobjGet(new object[] { "", "ORDER" }, ref order);
            }
            else
            {
                Ath.objOrderGet(from, ref order);
            }

            lbl_order.Text = order;

            string label = "";
            obj.lobjGet(new object[] { "", "LABEL" }, ref label);

            string country = "";
            Main.cfgGet(new object[] { "*GRID*", "COUNTRY" }, ref country);

            lbl_name.setTxt(obj);
            lbl_prodsys.setTxt(obj);
            tb_label.Text = Main.bezGet(label, country);


            int index_home = int.MaxValue;
            int index_germany = int.MaxValue;

            DataItem countryCodes = Dlg.countrys();
            object[] keys = null;

            if (countryCodes != null)
            {
                countryCodes.getKeyList(ref keys);
            }

            cb_country.Items.Clear();

            if (keys != null)
            {
                // kdx indexes both keys and Items. Insert at kdx assumes every earlier key added
                // an item, which holds only while no country name is empty.
                for (int kdx = 0; kdx < keys.Length; kdx++)
                {
                    string val = "";
                    countryCodes.get(keys[kdx], ref val);

                    if (val.Length > 0)
                    {
                        cb_country.Items.Insert(kdx, val);
                    }

                    if ((string)keys[kdx] == country)
                    {
                        index_home = kdx;
                    }

                    if ((string)keys[kdx] == "49")
                    {
                        index_germany = kdx;
                    }
                }
            }

            // The selection is the stored country if present, otherwise the entry with key "49".
            // If neither is present, nothing is selected.
            if (index_home != int.MaxValue)
            {
                cb_country.SelectedIndex = index_home;
            }
            else if (index_germany != int.MaxValue)
            {
                cb_country.SelectedIndex = index_germany;
            }

            Ename _enameOrgn = null;
            Main.cfgGet(new object[] { "*GRID*", "ORIG" }, ref _enameOrgn);
            // Deleting is offered only when a source entity ORIG is recorded in the config.
            btn_grid_del.Enabled = _enameOrgn != null;

            int? showOrient = null;
            Main.cfgGet(new object[] { "*GRID*", "PREVIEW" }, ref showOrient);

            if (showOrient != 0)
            {
                dp_img.Enabled = true;

                DtaFilePointer __parmText = DtaFilePointer.open(DtaType.PARM, DtaFilePointer.kReadWrite);
                DataKey _key = new DataKey();
                _key.set("COORD");
                __parmText.set(_key, 1);

                cpl_dcl_image_grid(obj, __parmText);

                DtaFilePointer.close(ref __parmText);
            }
            else
            {
                dp_img.Enabled = false;
            }

            DtaFilePointer.close(ref obj);

            m_defaults_is_running = false;
        }

        /// <summary>
        /// This recomputes the grid before drawing. The display list is cleared first so the
        /// preview never shows panels from an earlier state, and then it zooms to fit.
        /// </summary>
        private void cpl_dcl_image_grid(DtaFilePointer obj, DtaFilePointer parm)
        {
            // The return value is discarded. The call is made for its effect on obj and on the
            // *GRID_CALC* data that ath_grid_defaults counts.
            Main.gridCalc(obj);

            dp_img.gdx().clear();
            dp_img.gdx().AddDisplayList(Main.gdx_image_grid(obj, parm));
            dp_img.zoomExtents();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // OK and Cancel both reset MODE so the next call starts on the main tab.
            Main.cfgSet(new object[] { "*GRID*", "MODE" }, "MAIN");
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Main.cfgSet(new object[] { "*GRID*", "MODE" }, "MAIN");
        }

        #region Windows Form

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridDlg));
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.chk_is_outl = new System.Windows.Forms.CheckBox();
            this.chk_is_list = new System.Windows.Forms.CheckBox();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_main = new System.Windows.Forms.TabPage();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.lbl_msg1 = new System.Windows.Forms.Label();
            this.lbl_msg3 = new System.Windows.Forms.Label();
            this.lbl_msg2 = new System.Windows.Forms.Label();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.lbl_displace = new System.Windows.Forms.Label();
            this.tb_displace = new SolriNia.Controls.cplTextBox();
            this.lbl_mat = new System.Windows.Forms.Label();
            this.btn_mat_tree = new System.Windows.Forms.Button();
            this.lbl_movy = new System.Windows.Forms.Label();
            this.tb_movy = new SolriNia.Controls.cplTextBox();
            this.lbl_movx = new System.Windows.Forms.Label();
            this.tb_movx = new SolriNia.Controls.cplTextBox();
            this.lbl_w = new System.Windows.Forms.Label();
            this.tb_w = new SolriNia.Controls.cplTextBox();
            this.lbl_x = new System.Windows.Forms.Label();
            this.tb_x = new SolriNia.Controls.cplTextBox();
            this.lbl_offset = new System.Windows.Forms.Label();
            this.lbl_dy = new System.Windows.Forms.Label();
            this.lbl_dx = new System.Windows.Forms.Label();
            this.lbl_y = new System.Windows.Forms.Label();
            this.tb_offset = new SolriNia.Controls.cplTextBox();
            this.tb_dy = new SolriNia.Controls.cplTextBox();
            this.tb_dx = new SolriNia.Controls.cplTextBox();
            this.tb_y = new SolriNia.Controls.cplTextBox();
            this.tab_output = new System.Windows.Forms.TabPage();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.gb8 = new System.Windows.Forms.GroupBox();
            this.pb_color = new System.Windows.Forms.PictureBox();
            this.btn_txtgen = new SolriNia.Controls.CplTxtgenButton();
            this.chk_is_txt = new System.Windows.Forms.CheckBox();
            this.pb_annoscale = new System.Windows.Forms.PictureBox();
            this.btn_ldr = new System.Windows.Forms.Button();
            this.lbl_layertxt = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl_heff = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl_dimstyle = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.gb7 = new System.Windows.Forms.GroupBox();
            this.chk_incr = new System.Windows.Forms.CheckBox();
            this.lbl_prefix = new System.Windows.Forms.Label();
            this.tb_prefix = new SolriNia.Controls.cplTextBox();
            this.lbl_start = new System.Windows.Forms.Label();
            this.tb_start = new SolriNia.Controls.cplTextBox();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.chk_orient = new System.Windows.Forms.CheckBox();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.chk_hatch_c = new System.Windows.Forms.CheckBox();
            this.chk_hatch_v = new System.Windows.Forms.CheckBox();
            this.tab_list = new System.Windows.Forms.TabPage();
            this.gb9 = new System.Windows.Forms.GroupBox();
            this.gb12 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_tabgen = new SolriNia.Controls.CplLabelEditButton();
            this.chk_clb = new System.Windows.Forms.CheckBox();
            this.chk_table = new System.Windows.Forms.CheckBox();
            this.tb_id_slant = new SolriNia.Controls.cplTextBox();
            this.lbl_id_slant = new System.Windows.Forms.Label();
            this.tb_id_rect = new SolriNia.Controls.cplTextBox();
            this.lbl_id_rect = new System.Windows.Forms.Label();
            this.tb_id_notch = new SolriNia.Controls.cplTextBox();
            this.lbl_id_notch = new System.Windows.Forms.Label();
            this.tb_id_arc = new SolriNia.Controls.cplTextBox();
            this.lbl_id_arc = new System.Windows.Forms.Label();
            this.gb10 = new System.Windows.Forms.GroupBox();
            this.chk_full = new System.Windows.Forms.CheckBox();
            this.tab_outline = new System.Windows.Forms.TabPage();
            this.gb14 = new System.Windows.Forms.GroupBox();
            this.gb18 = new System.Windows.Forms.GroupBox();
            this.pb_color2 = new System.Windows.Forms.PictureBox();
            this.btn_outl_txtgen = new SolriNia.Controls.CplTxtgenButton();
            this.chk_is_txt2 = new System.Windows.Forms.CheckBox();
            this.pb_annoscale2 = new System.Windows.Forms.PictureBox();
            this.btn_outl_ldr = new System.Windows.Forms.Button();
            this.lbl_layertxt2 = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.lbl_heff2 = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lbl_dimstyle3 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.gb17 = new System.Windows.Forms.GroupBox();
            this.pb_dim_color = new System.Windows.Forms.PictureBox();
            this.chk_is_hatch = new System.Windows.Forms.CheckBox();
            this.btn_dim_mode = new System.Windows.Forms.Button();
            this.chk_is_dim = new System.Windows.Forms.CheckBox();
            this.pb_dim_annoscale = new System.Windows.Forms.PictureBox();
            this.lbl_dim_layertxt = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl_dim_heff = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl_dimstyle2 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.gb16 = new System.Windows.Forms.GroupBox();
            this.radio_rect = new System.Windows.Forms.RadioButton();
            this.radio_ver = new System.Windows.Forms.RadioButton();
            this.radio_hor = new System.Windows.Forms.RadioButton();
            this.radio_single = new System.Windows.Forms.RadioButton();
            this.gb15 = new System.Windows.Forms.GroupBox();
            this.chk_full2 = new System.Windows.Forms.CheckBox();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.gb21 = new System.Windows.Forms.GroupBox();
            this.btn_grid_del = new System.Windows.Forms.Button();
            this.btn_start = new System.Windows.Forms.Button();
            this.btn_isle_add = new System.Windows.Forms.Button();
            this.gb19 = new System.Windows.Forms.GroupBox();
            this.gb20 = new System.Windows.Forms.GroupBox();
            this.lbl_folder = new System.Windows.Forms.Label();
            this.btn_order = new System.Windows.Forms.Button();
            this.lbl_name = new SolriNia.Controls.CplNameLabel();
            this.lbl_label = new System.Windows.Forms.Label();
            this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
            this.cb_country = new SolriNia.Controls.CplCountryComboBox();
            this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
            this.lbl100 = new System.Windows.Forms.Label();
            this.tb_label = new SolriNia.Controls.CplLabelTextBox();
            this.lbl_order = new System.Windows.Forms.Label();
            this.btn_reset2 = new System.Windows.Forms.Button();
            this.btn_object = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_restore = new System.Windows.Forms.Button();
            this.btn_hatch = new SolriNia.Controls.CplHatchButton();
            this.btn_layer = new SolriNia.Controls.CplLayerButton();
            this.dp_img = new SolriNia.Controls.CplDisplayImage();
            this.lbl_obj_label = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tab_main.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb2.SuspendLayout();
            this.tab_output.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_annoscale)).BeginInit();
            this.gb7.SuspendLayout();
            this.gb6.SuspendLayout();
            this.gb5.SuspendLayout();
            this.tab_list.SuspendLayout();
            this.gb9.SuspendLayout();
            this.gb12.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb10.SuspendLayout();
            this.tab_outline.SuspendLayout();
            this.gb14.SuspendLayout();
            this.gb18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_annoscale2)).BeginInit();
            this.gb17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_dim_color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_dim_annoscale)).BeginInit();
            this.gb16.SuspendLayout();
            this.gb15.SuspendLayout();
            this.tab_admin.SuspendLayout();
            this.gb21.SuspendLayout();
            this.gb19.SuspendLayout();
            this.gb20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(604, 586);
            this.panel4.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // gb1
            // 
            this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb1.Controls.Add(this.chk_is_outl);
            this.gb1.Controls.Add(this.chk_is_list);
            this.gb1.Location = new System.Drawing.Point(142, 514);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(307, 63);
            this.gb1.TabIndex = 4;
            this.gb1.TabStop = false;
            this.gb1.Text = "Ausgabe";
            // 
            // chk_is_outl
            // 
            this.chk_is_outl.AutoSize = true;
            this.chk_is_outl.Location = new System.Drawing.Point(158, 26);
            this.chk_is_outl.Name = "chk_is_outl";
            this.chk_is_outl.Size = new System.Drawing.Size(69, 17);
            this.chk_is_outl.TabIndex = 1;
            this.chk_is_outl.Text = "Konturen";
            this.chk_is_outl.UseVisualStyleBackColor = true;
            this.chk_is_outl.CheckedChanged += new System.EventHandler(this.chk_is_outl_CheckedChanged);
            // 
            // chk_is_list
            // 
            this.chk_is_list.AutoSize = true;
            this.chk_is_list.Location = new System.Drawing.Point(42, 26);
            this.chk_is_list.Name = "chk_is_list";
            this.chk_is_list.Size = new System.Drawing.Size(48, 17);
            this.chk_is_list.TabIndex = 0;
            this.chk_is_list.Text = "Liste";
            this.chk_is_list.UseVisualStyleBackColor = true;
            this.chk_is_list.CheckedChanged += new System.EventHandler(this.chk_is_list_CheckedChanged);
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.tab_main);
            this.TabCtrl.Controls.Add(this.tab_output);
            this.TabCtrl.Controls.Add(this.tab_list);
            this.TabCtrl.Controls.Add(this.tab_outline);
            this.TabCtrl.Controls.Add(this.tab_admin);
            this.TabCtrl.Location = new System.Drawing.Point(455, 9);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(382, 571);
            this.TabCtrl.TabIndex = 5;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_main
            // 
            this.tab_main.Controls.Add(this.gb3);
            this.tab_main.Controls.Add(this.gb2);
            this.tab_main.Location = new System.Drawing.Point(4, 22);
            this.tab_main.Name = "tab_main";
            this.tab_main.Padding = new System.Windows.Forms.Padding(3);
            this.tab_main.Size = new System.Drawing.Size(374, 545);
            this.tab_main.TabIndex = 0;
            this.tab_main.Text = "Raster";
            this.tab_main.UseVisualStyleBackColor = true;
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.lbl_msg1);
            this.gb3.Controls.Add(this.lbl_msg3);
            this.gb3.Controls.Add(this.lbl_msg2);
            this.gb3.Location = new System.Drawing.Point(6, 331);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(358, 99);
            this.gb3.TabIndex = 1;
            this.gb3.TabStop = false;
            this.gb3.Tag = "";
            this.gb3.Text = "Ergebnis";
            // 
            // lbl_msg1
            // 
            this.lbl_msg1.AutoSize = true;
            this.lbl_msg1.Location = new System.Drawing.Point(13, 22);
            this.lbl_msg1.Name = "lbl_msg1";
            this.lbl_msg1.Size = new System.Drawing.Size(32, 13);
            this.lbl_msg1.TabIndex = 0;
            this.lbl_msg1.Tag = "";
            this.lbl_msg1.Text = "msg1";
            // 
            // lbl_msg3
            // 
            this.lbl_msg3.AutoSize = true;
            this.lbl_msg3.Location = new System.Drawing.Point(13, 73);
            this.lbl_msg3.Name = "lbl_msg3";
            this.lbl_msg3.Size = new System.Drawing.Size(32, 13);
            this.lbl_msg3.TabIndex = 2;
            this.lbl_msg3.Tag = "";
            this.lbl_msg3.Text = "msg3";
            // 
            // lbl_msg2
            // 
            this.lbl_msg2.AutoSize = true;
            this.lbl_msg2.Location = new System.Drawing.Point(13, 48);
            this.lbl_msg2.Name = "lbl_msg2";
            this.lbl_msg2.Size = new System.Drawing.Size(32, 13);
            this.lbl_msg2.TabIndex = 1;
            this.lbl_msg2.Tag = "";
            this.lbl_msg2.Text = "msg2";
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.lbl_displace);
            this.gb2.Controls.Add(this.tb_displace);
            this.gb2.Controls.Add(this.lbl_mat);
            this.gb2.Controls.Add(this.btn_mat_tree);
            this.gb2.Controls.Add(this.lbl_movy);
            this.gb2.Controls.Add(this.tb_movy);
            this.gb2.Controls.Add(this.lbl_movx);
            this.gb2.Controls.Add(this.tb_movx);
            this.gb2.Controls.Add(this.lbl_w);
            this.gb2.Controls.Add(this.tb_w);
            this.gb2.Controls.Add(this.lbl_x);
            this.gb2.Controls.Add(this.tb_x);
            this.gb2.Controls.Add(this.lbl_offset);
            this.gb2.Controls.Add(this.lbl_dy);
            this.gb2.Controls.Add(this.lbl_dx);
            this.gb2.Controls.Add(this.lbl_y);
            this.gb2.Controls.Add(this.tb_offset);
            this.gb2.Controls.Add(this.tb_dy);
            this.gb2.Controls.Add(this.tb_dx);
            this.gb2.Controls.Add(this.tb_y);
            this.gb2.Location = new System.Drawing.Point(6, 6);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(358, 319);
            this.gb2.TabIndex = 0;
            this.gb2.TabStop = false;
            this.gb2.Tag = "";
            this.gb2.Text = "Eigenschaften";
            // 
            // lbl_displace
            // 
            this.lbl_displace.AutoSize = true;
            this.lbl_displace.Location = new System.Drawing.Point(13, 177);
            this.lbl_displace.Name = "lbl_displace";
            this.lbl_displace.Size = new System.Drawing.Size(42, 13);
            this.lbl_displace.TabIndex = 12;
            this.lbl_displace.Tag = "";
            this.lbl_displace.Text = "Versatz";
            // 
            // tb_displace
            // 
            this.tb_displace.Location = new System.Drawing.Point(168, 174);
            this.tb_displace.Name = "tb_displace";
            this.tb_displace.Size = new System.Drawing.Size(81, 20);
            this.tb_displace.TabIndex = 13;
            this.tb_displace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_displace.Validating += new System.ComponentModel.CancelEventHandler(this.tb_displace_Validating);
            // 
            // lbl_mat
            // 
            this.lbl_mat.AutoSize = true;
            this.lbl_mat.Location = new System.Drawing.Point(165, 287);
            this.lbl_mat.Name = "lbl_mat";
            this.lbl_mat.Size = new System.Drawing.Size(24, 13);
            this.lbl_mat.TabIndex = 19;
            this.lbl_mat.Text = "mat";
            // 
            // btn_mat_tree
            // 
            this.btn_mat_tree.Location = new System.Drawing.Point(16, 282);
            this.btn_mat_tree.Name = "btn_mat_tree";
            this.btn_mat_tree.Size = new System.Drawing.Size(105, 23);
            this.btn_mat_tree.TabIndex = 18;
            this.btn_mat_tree.Tag = "";
            this.btn_mat_tree.Text = "Material...";
            this.btn_mat_tree.UseVisualStyleBackColor = true;
            this.btn_mat_tree.Click += new System.EventHandler(this.btn_mat_tree_Click);
            // 
            // lbl_movy
            // 
            this.lbl_movy.AutoSize = true;
            this.lbl_movy.Location = new System.Drawing.Point(13, 229);
            this.lbl_movy.Name = "lbl_movy";
            this.lbl_movy.Size = new System.Drawing.Size(42, 13);
            this.lbl_movy.TabIndex = 16;
            this.lbl_movy.Tag = "";
            this.lbl_movy.Text = "Basis Y";
            // 
            // tb_movy
            // 
            this.tb_movy.Location = new System.Drawing.Point(168, 226);
            this.tb_movy.Name = "tb_movy";
            this.tb_movy.Size = new System.Drawing.Size(81, 20);
            this.tb_movy.TabIndex = 17;
            this.tb_movy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_movy.Validating += new System.ComponentModel.CancelEventHandler(this.tb_movy_Validating);
            // 
            // lbl_movx
            // 
            this.lbl_movx.AutoSize = true;
            this.lbl_movx.Location = new System.Drawing.Point(13, 203);
            this.lbl_movx.Name = "lbl_movx";
            this.lbl_movx.Size = new System.Drawing.Size(42, 13);
            this.lbl_movx.TabIndex = 14;
            this.lbl_movx.Tag = "";
            this.lbl_movx.Text = "Basis X";
            // 
            // tb_movx
            // 
            this.tb_movx.Location = new System.Drawing.Point(168, 200);
            this.tb_movx.Name = "tb_movx";
            this.tb_movx.Size = new System.Drawing.Size(81, 20);
            this.tb_movx.TabIndex = 15;
            this.tb_movx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_movx.Validating += new System.ComponentModel.CancelEventHandler(this.tb_movx_Validating);
            // 
            // lbl_w
            // 
            this.lbl_w.AutoSize = true;
            this.lbl_w.Location = new System.Drawing.Point(13, 151);
            this.lbl_w.Name = "lbl_w";
            this.lbl_w.Size = new System.Drawing.Size(40, 13);
            this.lbl_w.TabIndex = 10;
            this.lbl_w.Tag = "";
            this.lbl_w.Text = "Winkel";
            // 
            // tb_w
            // 
            this.tb_w.Location = new System.Drawing.Point(168, 148);
            this.tb_w.Name = "tb_w";
            this.tb_w.Size = new System.Drawing.Size(81, 20);
            this.tb_w.TabIndex = 11;
            this.tb_w.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_w.Validating += new System.ComponentModel.CancelEventHandler(this.tb_w_Validating);
            // 
            // lbl_x
            // 
            this.lbl_x.AutoSize = true;
            this.lbl_x.Location = new System.Drawing.Point(13, 22);
            this.lbl_x.Name = "lbl_x";
            this.lbl_x.Size = new System.Drawing.Size(34, 13);
            this.lbl_x.TabIndex = 0;
            this.lbl_x.Tag = "";
            this.lbl_x.Text = "Breite";
            // 
            // tb_x
            // 
            this.tb_x.Location = new System.Drawing.Point(168, 19);
            this.tb_x.Name = "tb_x";
            this.tb_x.Size = new System.Drawing.Size(81, 20);
            this.tb_x.TabIndex = 1;
            this.tb_x.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_x.Validating += new System.ComponentModel.CancelEventHandler(this.tb_x_Validating);
            // 
            // lbl_offset
            // 
            this.lbl_offset.AutoSize = true;
            this.lbl_offset.Location = new System.Drawing.Point(13, 125);
            this.lbl_offset.Name = "lbl_offset";
            this.lbl_offset.Size = new System.Drawing.Size(76, 13);
            this.lbl_offset.TabIndex = 8;
            this.lbl_offset.Tag = "";
            this.lbl_offset.Text = "Außenabstand";
            // 
            // lbl_dy
            // 
            this.lbl_dy.AutoSize = true;
            this.lbl_dy.Location = new System.Drawing.Point(13, 99);
            this.lbl_dy.Name = "lbl_dy";
            this.lbl_dy.Size = new System.Drawing.Size(83, 13);
            this.lbl_dy.TabIndex = 6;
            this.lbl_dy.Tag = "";
            this.lbl_dy.Text = "Abstand vertikal";
            // 
            // lbl_dx
            // 
            this.lbl_dx.AutoSize = true;
            this.lbl_dx.Location = new System.Drawing.Point(13, 73);
            this.lbl_dx.Name = "lbl_dx";
            this.lbl_dx.Size = new System.Drawing.Size(94, 13);
            this.lbl_dx.TabIndex = 4;
            this.lbl_dx.Tag = "";
            this.lbl_dx.Text = "Abstand horizontal";
            // 
            // lbl_y
            // 
            this.lbl_y.AutoSize = true;
            this.lbl_y.Location = new System.Drawing.Point(13, 48);
            this.lbl_y.Name = "lbl_y";
            this.lbl_y.Size = new System.Drawing.Size(33, 13);
            this.lbl_y.TabIndex = 2;
            this.lbl_y.Tag = "";
            this.lbl_y.Text = "Höhe";
            // 
            // tb_offset
            // 
            this.tb_offset.Location = new System.Drawing.Point(168, 122);
            this.tb_offset.Name = "tb_offset";
            this.tb_offset.Size = new System.Drawing.Size(81, 20);
            this.tb_offset.TabIndex = 9;
            this.tb_offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_offset.Validating += new System.ComponentModel.CancelEventHandler(this.tb_offset_Validating);
            // 
            // tb_dy
            // 
            this.tb_dy.Location = new System.Drawing.Point(168, 96);
            this.tb_dy.Name = "tb_dy";
            this.tb_dy.Size = new System.Drawing.Size(81, 20);
            this.tb_dy.TabIndex = 7;
            this.tb_dy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_dy.Validating += new System.ComponentModel.CancelEventHandler(this.tb_dy_Validating);
            // 
            // tb_dx
            // 
            this.tb_dx.Location = new System.Drawing.Point(168, 70);
            this.tb_dx.Name = "tb_dx";
            this.tb_dx.Size = new System.Drawing.Size(81, 20);
            this.tb_dx.TabIndex = 5;
            this.tb_dx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_dx.Validating += new System.ComponentModel.CancelEventHandler(this.tb_dx_Validating);
            // 
            // tb_y
            // 
            this.tb_y.Location = new System.Drawing.Point(168, 45);
            this.tb_y.Name = "tb_y";
            this.tb_y.Size = new System.Drawing.Size(81, 20);
            this.tb_y.TabIndex = 3;
            this.tb_y.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_y.Validating += new System.ComponentModel.CancelEventHandler(this.tb_y_Validating);
            // 
            // tab_output
            // 
            this.tab_output.Controls.Add(this.gb4);
            this.tab_output.Location = new System.Drawing.Point(4, 22);
            this.tab_output.Name = "tab_output";
            this.tab_output.Padding = new System.Windows.Forms.Padding(3);
            this.tab_output.Size = new System.Drawing.Size(374, 545);
            this.tab_output.TabIndex = 1;
            this.tab_output.Text = "Ausgabe";
            this.tab_output.UseVisualStyleBackColor = true;
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.gb8);
            this.gb4.Controls.Add(this.gb7);
            this.gb4.Controls.Add(this.gb6);
            this.gb4.Controls.Add(this.gb5);
            this.gb4.Location = new System.Drawing.Point(6, 6);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(358, 448);
            this.gb4.TabIndex = 0;
            this.gb4.TabStop = false;
            this.gb4.Text = "Ausgabe Raster";
            // 
            // gb8
            // 
            this.gb8.Controls.Add(this.pb_color);
            this.gb8.Controls.Add(this.btn_txtgen);
            this.gb8.Controls.Add(this.chk_is_txt);
            this.gb8.Controls.Add(this.pb_annoscale);
            this.gb8.Controls.Add(this.btn_ldr);
            this.gb8.Controls.Add(this.lbl_layertxt);
            this.gb8.Controls.Add(this.lbl3);
            this.gb8.Controls.Add(this.lbl_heff);
            this.gb8.Controls.Add(this.lbl2);
            this.gb8.Controls.Add(this.lbl_dimstyle);
            this.gb8.Controls.Add(this.lbl1);
            this.gb8.Location = new System.Drawing.Point(11, 259);
            this.gb8.Name = "gb8";
            this.gb8.Size = new System.Drawing.Size(336, 177);
            this.gb8.TabIndex = 3;
            this.gb8.TabStop = false;
            this.gb8.Text = "Beschriftung";
            // 
            // pb_color
            // 
            this.pb_color.BackColor = System.Drawing.Color.Transparent;
            this.pb_color.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_color.Location = new System.Drawing.Point(134, 110);
            this.pb_color.Name = "pb_color";
            this.pb_color.Size = new System.Drawing.Size(17, 17);
            this.pb_color.TabIndex = 56;
            this.pb_color.TabStop = false;
            this.pb_color.Visible = false;
            // 
            // btn_txtgen
            // 
            this.btn_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_txtgen.Image = ((System.Drawing.Image)(resources.GetObject("btn_txtgen.Image")));
            this.btn_txtgen.Location = new System.Drawing.Point(35, 20);
            this.btn_txtgen.Margin = new System.Windows.Forms.Padding(1);
            this.btn_txtgen.Name = "btn_txtgen";
            this.btn_txtgen.Size = new System.Drawing.Size(40, 40);
            this.btn_txtgen.TabIndex = 1;
            this.btn_txtgen.UseVisualStyleBackColor = true;
            this.btn_txtgen.Click += new System.EventHandler(this.btn_txtgen_Click);
            // 
            // chk_is_txt
            // 
            this.chk_is_txt.AutoSize = true;
            this.chk_is_txt.Location = new System.Drawing.Point(14, 34);
            this.chk_is_txt.Name = "chk_is_txt";
            this.chk_is_txt.Size = new System.Drawing.Size(15, 14);
            this.chk_is_txt.TabIndex = 0;
            this.chk_is_txt.UseVisualStyleBackColor = true;
            this.chk_is_txt.CheckedChanged += new System.EventHandler(this.chk_is_txt_CheckedChanged);
            // 
            // pb_annoscale
            // 
            this.pb_annoscale.BackColor = System.Drawing.Color.Transparent;
            this.pb_annoscale.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_annoscale.BackgroundImage")));
            this.pb_annoscale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_annoscale.Location = new System.Drawing.Point(134, 68);
            this.pb_annoscale.Name = "pb_annoscale";
            this.pb_annoscale.Size = new System.Drawing.Size(17, 17);
            this.pb_annoscale.TabIndex = 53;
            this.pb_annoscale.TabStop = false;
            this.pb_annoscale.Visible = false;
            // 
            // btn_ldr
            // 
            this.btn_ldr.Location = new System.Drawing.Point(33, 140);
            this.btn_ldr.Name = "btn_ldr";
            this.btn_ldr.Size = new System.Drawing.Size(186, 23);
            this.btn_ldr.TabIndex = 2;
            this.btn_ldr.Text = "Format...";
            this.btn_ldr.UseVisualStyleBackColor = true;
            this.btn_ldr.Click += new System.EventHandler(this.btn_ldr_Click);
            // 
            // lbl_layertxt
            // 
            this.lbl_layertxt.AutoSize = true;
            this.lbl_layertxt.Location = new System.Drawing.Point(157, 114);
            this.lbl_layertxt.Name = "lbl_layertxt";
            this.lbl_layertxt.Size = new System.Drawing.Size(27, 13);
            this.lbl_layertxt.TabIndex = 7;
            this.lbl_layertxt.Tag = "";
            this.lbl_layertxt.Text = "DIM";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(32, 114);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(33, 13);
            this.lbl3.TabIndex = 6;
            this.lbl3.Text = "Layer";
            // 
            // lbl_heff
            // 
            this.lbl_heff.AutoSize = true;
            this.lbl_heff.Location = new System.Drawing.Point(157, 93);
            this.lbl_heff.Name = "lbl_heff";
            this.lbl_heff.Size = new System.Drawing.Size(22, 13);
            this.lbl_heff.TabIndex = 5;
            this.lbl_heff.Text = "3.5";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(32, 92);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(70, 13);
            this.lbl2.TabIndex = 4;
            this.lbl2.Text = "Texthöhe eff.";
            // 
            // lbl_dimstyle
            // 
            this.lbl_dimstyle.AutoSize = true;
            this.lbl_dimstyle.Location = new System.Drawing.Point(157, 69);
            this.lbl_dimstyle.Name = "lbl_dimstyle";
            this.lbl_dimstyle.Size = new System.Drawing.Size(51, 13);
            this.lbl_dimstyle.TabIndex = 3;
            this.lbl_dimstyle.Text = "ATHENA";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(32, 70);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(75, 13);
            this.lbl1.TabIndex = 2;
            this.lbl1.Text = "Bemaßungsstil";
            // 
            // gb7
            // 
            this.gb7.Controls.Add(this.chk_incr);
            this.gb7.Controls.Add(this.lbl_prefix);
            this.gb7.Controls.Add(this.tb_prefix);
            this.gb7.Controls.Add(this.lbl_start);
            this.gb7.Controls.Add(this.tb_start);
            this.gb7.Location = new System.Drawing.Point(11, 158);
            this.gb7.Name = "gb7";
            this.gb7.Size = new System.Drawing.Size(336, 95);
            this.gb7.TabIndex = 2;
            this.gb7.TabStop = false;
            this.gb7.Text = "Position";
            // 
            // chk_incr
            // 
            this.chk_incr.AutoSize = true;
            this.chk_incr.Location = new System.Drawing.Point(17, 45);
            this.chk_incr.Name = "chk_incr";
            this.chk_incr.Size = new System.Drawing.Size(83, 17);
            this.chk_incr.TabIndex = 2;
            this.chk_incr.Text = "Hochzählen";
            this.chk_incr.UseVisualStyleBackColor = true;
            this.chk_incr.CheckedChanged += new System.EventHandler(this.chk_incr_CheckedChanged);
            // 
            // lbl_prefix
            // 
            this.lbl_prefix.AutoSize = true;
            this.lbl_prefix.Location = new System.Drawing.Point(13, 22);
            this.lbl_prefix.Name = "lbl_prefix";
            this.lbl_prefix.Size = new System.Drawing.Size(33, 13);
            this.lbl_prefix.TabIndex = 0;
            this.lbl_prefix.Tag = "";
            this.lbl_prefix.Text = "Präfix";
            // 
            // tb_prefix
            // 
            this.tb_prefix.Location = new System.Drawing.Point(142, 19);
            this.tb_prefix.Name = "tb_prefix";
            this.tb_prefix.Size = new System.Drawing.Size(81, 20);
            this.tb_prefix.TabIndex = 1;
            this.tb_prefix.Validating += new System.ComponentModel.CancelEventHandler(this.tb_prefix_Validating);
            // 
            // lbl_start
            // 
            this.lbl_start.AutoSize = true;
            this.lbl_start.Location = new System.Drawing.Point(12, 68);
            this.lbl_start.Name = "lbl_start";
            this.lbl_start.Size = new System.Drawing.Size(29, 13);
            this.lbl_start.TabIndex = 3;
            this.lbl_start.Tag = "";
            this.lbl_start.Text = "Start";
            // 
            // tb_start
            // 
            this.tb_start.Location = new System.Drawing.Point(142, 65);
            this.tb_start.Name = "tb_start";
            this.tb_start.Size = new System.Drawing.Size(81, 20);
            this.tb_start.TabIndex = 4;
            this.tb_start.Validating += new System.ComponentModel.CancelEventHandler(this.tb_start_Validating);
            // 
            // gb6
            // 
            this.gb6.Controls.Add(this.chk_orient);
            this.gb6.Location = new System.Drawing.Point(11, 101);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(336, 51);
            this.gb6.TabIndex = 1;
            this.gb6.TabStop = false;
            this.gb6.Text = "Zusammenfassen";
            // 
            // chk_orient
            // 
            this.chk_orient.AutoSize = true;
            this.chk_orient.Location = new System.Drawing.Point(15, 19);
            this.chk_orient.Name = "chk_orient";
            this.chk_orient.Size = new System.Drawing.Size(161, 17);
            this.chk_orient.TabIndex = 0;
            this.chk_orient.Text = "Orientierung berücksichtigen";
            this.chk_orient.UseVisualStyleBackColor = true;
            this.chk_orient.CheckedChanged += new System.EventHandler(this.chk_orient_CheckedChanged);
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.chk_hatch_c);
            this.gb5.Controls.Add(this.chk_hatch_v);
            this.gb5.Location = new System.Drawing.Point(11, 22);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(336, 73);
            this.gb5.TabIndex = 0;
            this.gb5.TabStop = false;
            this.gb5.Text = "Schraffiert";
            // 
            // chk_hatch_c
            // 
            this.chk_hatch_c.AutoSize = true;
            this.chk_hatch_c.Location = new System.Drawing.Point(15, 42);
            this.chk_hatch_c.Name = "chk_hatch_c";
            this.chk_hatch_c.Size = new System.Drawing.Size(83, 17);
            this.chk_hatch_c.TabIndex = 1;
            this.chk_hatch_c.Text = "Geschnitten";
            this.chk_hatch_c.UseVisualStyleBackColor = true;
            this.chk_hatch_c.CheckedChanged += new System.EventHandler(this.chk_hatch_c_CheckedChanged);
            // 
            // chk_hatch_v
            // 
            this.chk_hatch_v.AutoSize = true;
            this.chk_hatch_v.Location = new System.Drawing.Point(15, 19);
            this.chk_hatch_v.Name = "chk_hatch_v";
            this.chk_hatch_v.Size = new System.Drawing.Size(43, 17);
            this.chk_hatch_v.TabIndex = 0;
            this.chk_hatch_v.Text = "Voll";
            this.chk_hatch_v.UseVisualStyleBackColor = true;
            this.chk_hatch_v.CheckedChanged += new System.EventHandler(this.chk_hatch_v_CheckedChanged);
            // 
            // tab_list
            // 
            this.tab_list.Controls.Add(this.gb9);
            this.tab_list.Location = new System.Drawing.Point(4, 22);
            this.tab_list.Name = "tab_list";
            this.tab_list.Padding = new System.Windows.Forms.Padding(3);
            this.tab_list.Size = new System.Drawing.Size(374, 545);
            this.tab_list.TabIndex = 2;
            this.tab_list.Text = "Liste";
            this.tab_list.UseVisualStyleBackColor = true;
            // 
            // gb9
            // 
            this.gb9.Controls.Add(this.gb12);
            this.gb9.Controls.Add(this.gb10);
            this.gb9.Location = new System.Drawing.Point(6, 6);
            this.gb9.Name = "gb9";
            this.gb9.Size = new System.Drawing.Size(359, 290);
            this.gb9.TabIndex = 0;
            this.gb9.TabStop = false;
            this.gb9.Text = "Ausgabe Liste";
            // 
            // gb12
            // 
            this.gb12.Controls.Add(this.groupBox1);
            this.gb12.Controls.Add(this.tb_id_slant);
            this.gb12.Controls.Add(this.lbl_id_slant);
            this.gb12.Controls.Add(this.tb_id_rect);
            this.gb12.Controls.Add(this.lbl_id_rect);
            this.gb12.Controls.Add(this.tb_id_notch);
            this.gb12.Controls.Add(this.lbl_id_notch);
            this.gb12.Controls.Add(this.tb_id_arc);
            this.gb12.Controls.Add(this.lbl_id_arc);
            this.gb12.Location = new System.Drawing.Point(12, 76);
            this.gb12.Name = "gb12";
            this.gb12.Size = new System.Drawing.Size(336, 199);
            this.gb12.TabIndex = 2;
            this.gb12.TabStop = false;
            this.gb12.Tag = "";
            this.gb12.Text = "Spalte";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_tabgen);
            this.groupBox1.Controls.Add(this.chk_clb);
            this.groupBox1.Controls.Add(this.chk_table);
            this.groupBox1.Location = new System.Drawing.Point(12, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 57);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ausgabe nach";
            // 
            // btn_tabgen
            // 
            this.btn_tabgen.Location = new System.Drawing.Point(254, 22);
            this.btn_tabgen.Name = "btn_tabgen";
            this.btn_tabgen.Size = new System.Drawing.Size(36, 23);
            this.btn_tabgen.TabIndex = 10;
            this.btn_tabgen.Tag = "";
            this.btn_tabgen.Text = "...";
            this.btn_tabgen.UseVisualStyleBackColor = true;
            this.btn_tabgen.Click += new System.EventHandler(this.btn_tabgen_Click);
            // 
            // chk_clb
            // 
            this.chk_clb.AutoSize = true;
            this.chk_clb.Location = new System.Drawing.Point(116, 26);
            this.chk_clb.Name = "chk_clb";
            this.chk_clb.Size = new System.Drawing.Size(104, 17);
            this.chk_clb.TabIndex = 1;
            this.chk_clb.Text = "Zwischenablage";
            this.chk_clb.UseVisualStyleBackColor = true;
            this.chk_clb.CheckedChanged += new System.EventHandler(this.chk_clb_CheckedChanged);
            // 
            // chk_table
            // 
            this.chk_table.AutoSize = true;
            this.chk_table.Location = new System.Drawing.Point(12, 26);
            this.chk_table.Name = "chk_table";
            this.chk_table.Size = new System.Drawing.Size(77, 17);
            this.chk_table.TabIndex = 0;
            this.chk_table.Text = "Zeichnung";
            this.chk_table.UseVisualStyleBackColor = true;
            this.chk_table.CheckedChanged += new System.EventHandler(this.chk_table_CheckedChanged);
            // 
            // tb_id_slant
            // 
            this.tb_id_slant.Location = new System.Drawing.Point(91, 115);
            this.tb_id_slant.Name = "tb_id_slant";
            this.tb_id_slant.Size = new System.Drawing.Size(86, 20);
            this.tb_id_slant.TabIndex = 5;
            this.tb_id_slant.Tag = "";
            this.tb_id_slant.Validating += new System.ComponentModel.CancelEventHandler(this.tb_id_slant_Validating);
            // 
            // lbl_id_slant
            // 
            this.lbl_id_slant.AutoSize = true;
            this.lbl_id_slant.Location = new System.Drawing.Point(9, 118);
            this.lbl_id_slant.Name = "lbl_id_slant";
            this.lbl_id_slant.Size = new System.Drawing.Size(47, 13);
            this.lbl_id_slant.TabIndex = 4;
            this.lbl_id_slant.Tag = "";
            this.lbl_id_slant.Text = "Schräge";
            // 
            // tb_id_rect
            // 
            this.tb_id_rect.Location = new System.Drawing.Point(91, 90);
            this.tb_id_rect.Name = "tb_id_rect";
            this.tb_id_rect.Size = new System.Drawing.Size(86, 20);
            this.tb_id_rect.TabIndex = 3;
            this.tb_id_rect.Tag = "";
            this.tb_id_rect.Validating += new System.ComponentModel.CancelEventHandler(this.tb_id_rect_Validating);
            // 
            // lbl_id_rect
            // 
            this.lbl_id_rect.AutoSize = true;
            this.lbl_id_rect.Location = new System.Drawing.Point(9, 93);
            this.lbl_id_rect.Name = "lbl_id_rect";
            this.lbl_id_rect.Size = new System.Drawing.Size(54, 13);
            this.lbl_id_rect.TabIndex = 2;
            this.lbl_id_rect.Tag = "";
            this.lbl_id_rect.Text = "Rechteck";
            // 
            // tb_id_notch
            // 
            this.tb_id_notch.Location = new System.Drawing.Point(91, 166);
            this.tb_id_notch.Name = "tb_id_notch";
            this.tb_id_notch.Size = new System.Drawing.Size(86, 20);
            this.tb_id_notch.TabIndex = 9;
            this.tb_id_notch.Tag = "";
            this.tb_id_notch.Validating += new System.ComponentModel.CancelEventHandler(this.tb_id_notch_Validating);
            // 
            // lbl_id_notch
            // 
            this.lbl_id_notch.AutoSize = true;
            this.lbl_id_notch.Location = new System.Drawing.Point(9, 169);
            this.lbl_id_notch.Name = "lbl_id_notch";
            this.lbl_id_notch.Size = new System.Drawing.Size(48, 13);
            this.lbl_id_notch.TabIndex = 8;
            this.lbl_id_notch.Tag = "";
            this.lbl_id_notch.Text = "Klinkung";
            // 
            // tb_id_arc
            // 
            this.tb_id_arc.Location = new System.Drawing.Point(91, 141);
            this.tb_id_arc.Name = "tb_id_arc";
            this.tb_id_arc.Size = new System.Drawing.Size(86, 20);
            this.tb_id_arc.TabIndex = 7;
            this.tb_id_arc.Tag = "";
            this.tb_id_arc.Validating += new System.ComponentModel.CancelEventHandler(this.tb_id_arc_Validating);
            // 
            // lbl_id_arc
            // 
            this.lbl_id_arc.AutoSize = true;
            this.lbl_id_arc.Location = new System.Drawing.Point(9, 144);
            this.lbl_id_arc.Name = "lbl_id_arc";
            this.lbl_id_arc.Size = new System.Drawing.Size(38, 13);
            this.lbl_id_arc.TabIndex = 6;
            this.lbl_id_arc.Tag = "";
            this.lbl_id_arc.Text = "Bogen";
            // 
            // gb10
            // 
            this.gb10.Controls.Add(this.chk_full);
            this.gb10.Location = new System.Drawing.Point(12, 19);
            this.gb10.Name = "gb10";
            this.gb10.Size = new System.Drawing.Size(336, 51);
            this.gb10.TabIndex = 0;
            this.gb10.TabStop = false;
            this.gb10.Text = "Ausgabe";
            // 
            // chk_full
            // 
            this.chk_full.AutoSize = true;
            this.chk_full.Location = new System.Drawing.Point(9, 19);
            this.chk_full.Name = "chk_full";
            this.chk_full.Size = new System.Drawing.Size(145, 17);
            this.chk_full.TabIndex = 0;
            this.chk_full.Text = "Volle Platten einbeziehen";
            this.chk_full.UseVisualStyleBackColor = true;
            this.chk_full.CheckedChanged += new System.EventHandler(this.chk_full_CheckedChanged);
            // 
            // tab_outline
            // 
            this.tab_outline.Controls.Add(this.gb14);
            this.tab_outline.Location = new System.Drawing.Point(4, 22);
            this.tab_outline.Name = "tab_outline";
            this.tab_outline.Padding = new System.Windows.Forms.Padding(3);
            this.tab_outline.Size = new System.Drawing.Size(374, 545);
            this.tab_outline.TabIndex = 3;
            this.tab_outline.Text = "Konturen";
            this.tab_outline.UseVisualStyleBackColor = true;
            // 
            // gb14
            // 
            this.gb14.Controls.Add(this.gb18);
            this.gb14.Controls.Add(this.gb17);
            this.gb14.Controls.Add(this.gb16);
            this.gb14.Controls.Add(this.gb15);
            this.gb14.Location = new System.Drawing.Point(6, 6);
            this.gb14.Name = "gb14";
            this.gb14.Size = new System.Drawing.Size(359, 531);
            this.gb14.TabIndex = 0;
            this.gb14.TabStop = false;
            this.gb14.Text = "Ausgabe Konturen";
            // 
            // gb18
            // 
            this.gb18.Controls.Add(this.pb_color2);
            this.gb18.Controls.Add(this.btn_outl_txtgen);
            this.gb18.Controls.Add(this.chk_is_txt2);
            this.gb18.Controls.Add(this.pb_annoscale2);
            this.gb18.Controls.Add(this.btn_outl_ldr);
            this.gb18.Controls.Add(this.lbl_layertxt2);
            this.gb18.Controls.Add(this.lbl9);
            this.gb18.Controls.Add(this.lbl_heff2);
            this.gb18.Controls.Add(this.lbl8);
            this.gb18.Controls.Add(this.lbl_dimstyle3);
            this.gb18.Controls.Add(this.lbl7);
            this.gb18.Location = new System.Drawing.Point(10, 358);
            this.gb18.Name = "gb18";
            this.gb18.Size = new System.Drawing.Size(336, 165);
            this.gb18.TabIndex = 3;
            this.gb18.TabStop = false;
            this.gb18.Text = "Beschriftung";
            // 
            // pb_color2
            // 
            this.pb_color2.BackColor = System.Drawing.Color.Transparent;
            this.pb_color2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_color2.Location = new System.Drawing.Point(146, 100);
            this.pb_color2.Name = "pb_color2";
            this.pb_color2.Size = new System.Drawing.Size(17, 17);
            this.pb_color2.TabIndex = 57;
            this.pb_color2.TabStop = false;
            this.pb_color2.Visible = false;
            // 
            // btn_outl_txtgen
            // 
            this.btn_outl_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_outl_txtgen.Image = ((System.Drawing.Image)(resources.GetObject("btn_outl_txtgen.Image")));
            this.btn_outl_txtgen.Location = new System.Drawing.Point(47, 19);
            this.btn_outl_txtgen.Margin = new System.Windows.Forms.Padding(1);
            this.btn_outl_txtgen.Name = "btn_outl_txtgen";
            this.btn_outl_txtgen.Size = new System.Drawing.Size(40, 40);
            this.btn_outl_txtgen.TabIndex = 1;
            this.btn_outl_txtgen.UseVisualStyleBackColor = true;
            this.btn_outl_txtgen.Click += new System.EventHandler(this.btn_outl_txtgen_Click);
            // 
            // chk_is_txt2
            // 
            this.chk_is_txt2.AutoSize = true;
            this.chk_is_txt2.Location = new System.Drawing.Point(15, 24);
            this.chk_is_txt2.Name = "chk_is_txt2";
            this.chk_is_txt2.Size = new System.Drawing.Size(15, 14);
            this.chk_is_txt2.TabIndex = 0;
            this.chk_is_txt2.UseVisualStyleBackColor = true;
            this.chk_is_txt2.CheckedChanged += new System.EventHandler(this.chk_is_txt2_CheckedChanged);
            // 
            // pb_annoscale2
            // 
            this.pb_annoscale2.BackColor = System.Drawing.Color.Transparent;
            this.pb_annoscale2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_annoscale2.BackgroundImage")));
            this.pb_annoscale2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_annoscale2.Location = new System.Drawing.Point(146, 58);
            this.pb_annoscale2.Name = "pb_annoscale2";
            this.pb_annoscale2.Size = new System.Drawing.Size(17, 17);
            this.pb_annoscale2.TabIndex = 53;
            this.pb_annoscale2.TabStop = false;
            this.pb_annoscale2.Visible = false;
            // 
            // btn_outl_ldr
            // 
            this.btn_outl_ldr.Location = new System.Drawing.Point(45, 130);
            this.btn_outl_ldr.Name = "btn_outl_ldr";
            this.btn_outl_ldr.Size = new System.Drawing.Size(186, 23);
            this.btn_outl_ldr.TabIndex = 2;
            this.btn_outl_ldr.Text = "Format...";
            this.btn_outl_ldr.UseVisualStyleBackColor = true;
            this.btn_outl_ldr.Click += new System.EventHandler(this.btn_outl_ldr_Click);
            // 
            // lbl_layertxt2
            // 
            this.lbl_layertxt2.AutoSize = true;
            this.lbl_layertxt2.Location = new System.Drawing.Point(169, 104);
            this.lbl_layertxt2.Name = "lbl_layertxt2";
            this.lbl_layertxt2.Size = new System.Drawing.Size(27, 13);
            this.lbl_layertxt2.TabIndex = 51;
            this.lbl_layertxt2.Tag = "";
            this.lbl_layertxt2.Text = "DIM";
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(44, 104);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(33, 13);
            this.lbl9.TabIndex = 50;
            this.lbl9.Text = "Layer";
            // 
            // lbl_heff2
            // 
            this.lbl_heff2.AutoSize = true;
            this.lbl_heff2.Location = new System.Drawing.Point(169, 83);
            this.lbl_heff2.Name = "lbl_heff2";
            this.lbl_heff2.Size = new System.Drawing.Size(22, 13);
            this.lbl_heff2.TabIndex = 49;
            this.lbl_heff2.Text = "3.5";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(44, 82);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(70, 13);
            this.lbl8.TabIndex = 48;
            this.lbl8.Text = "Texthöhe eff.";
            // 
            // lbl_dimstyle3
            // 
            this.lbl_dimstyle3.AutoSize = true;
            this.lbl_dimstyle3.Location = new System.Drawing.Point(169, 59);
            this.lbl_dimstyle3.Name = "lbl_dimstyle3";
            this.lbl_dimstyle3.Size = new System.Drawing.Size(51, 13);
            this.lbl_dimstyle3.TabIndex = 45;
            this.lbl_dimstyle3.Text = "ATHENA";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(44, 60);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(75, 13);
            this.lbl7.TabIndex = 44;
            this.lbl7.Text = "Bemaßungsstil";
            // 
            // gb17
            // 
            this.gb17.Controls.Add(this.pb_dim_color);
            this.gb17.Controls.Add(this.chk_is_hatch);
            this.gb17.Controls.Add(this.btn_dim_mode);
            this.gb17.Controls.Add(this.chk_is_dim);
            this.gb17.Controls.Add(this.pb_dim_annoscale);
            this.gb17.Controls.Add(this.lbl_dim_layertxt);
            this.gb17.Controls.Add(this.lbl6);
            this.gb17.Controls.Add(this.lbl_dim_heff);
            this.gb17.Controls.Add(this.lbl5);
            this.gb17.Controls.Add(this.lbl_dimstyle2);
            this.gb17.Controls.Add(this.lbl4);
            this.gb17.Location = new System.Drawing.Point(10, 202);
            this.gb17.Name = "gb17";
            this.gb17.Size = new System.Drawing.Size(336, 150);
            this.gb17.TabIndex = 2;
            this.gb17.TabStop = false;
            this.gb17.Text = "Erzeugen";
            // 
            // pb_dim_color
            // 
            this.pb_dim_color.BackColor = System.Drawing.Color.Transparent;
            this.pb_dim_color.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_dim_color.Location = new System.Drawing.Point(146, 119);
            this.pb_dim_color.Name = "pb_dim_color";
            this.pb_dim_color.Size = new System.Drawing.Size(17, 17);
            this.pb_dim_color.TabIndex = 57;
            this.pb_dim_color.TabStop = false;
            this.pb_dim_color.Visible = false;
            // 
            // chk_is_hatch
            // 
            this.chk_is_hatch.AutoSize = true;
            this.chk_is_hatch.Location = new System.Drawing.Point(15, 19);
            this.chk_is_hatch.Name = "chk_is_hatch";
            this.chk_is_hatch.Size = new System.Drawing.Size(69, 17);
            this.chk_is_hatch.TabIndex = 0;
            this.chk_is_hatch.Text = "Schraffur";
            this.chk_is_hatch.UseVisualStyleBackColor = true;
            this.chk_is_hatch.CheckedChanged += new System.EventHandler(this.chk_is_hatch_CheckedChanged);
            // 
            // btn_dim_mode
            // 
            this.btn_dim_mode.Location = new System.Drawing.Point(47, 37);
            this.btn_dim_mode.Name = "btn_dim_mode";
            this.btn_dim_mode.Size = new System.Drawing.Size(186, 23);
            this.btn_dim_mode.TabIndex = 2;
            this.btn_dim_mode.Text = "Bemaßung...";
            this.btn_dim_mode.UseVisualStyleBackColor = true;
            this.btn_dim_mode.Click += new System.EventHandler(this.btn_dim_mode_Click);
            // 
            // chk_is_dim
            // 
            this.chk_is_dim.AutoSize = true;
            this.chk_is_dim.Location = new System.Drawing.Point(15, 42);
            this.chk_is_dim.Name = "chk_is_dim";
            this.chk_is_dim.Size = new System.Drawing.Size(15, 14);
            this.chk_is_dim.TabIndex = 1;
            this.chk_is_dim.UseVisualStyleBackColor = true;
            this.chk_is_dim.CheckedChanged += new System.EventHandler(this.chk_is_dim_CheckedChanged);
            // 
            // pb_dim_annoscale
            // 
            this.pb_dim_annoscale.BackColor = System.Drawing.Color.Transparent;
            this.pb_dim_annoscale.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_dim_annoscale.BackgroundImage")));
            this.pb_dim_annoscale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_dim_annoscale.Location = new System.Drawing.Point(146, 76);
            this.pb_dim_annoscale.Name = "pb_dim_annoscale";
            this.pb_dim_annoscale.Size = new System.Drawing.Size(17, 17);
            this.pb_dim_annoscale.TabIndex = 53;
            this.pb_dim_annoscale.TabStop = false;
            this.pb_dim_annoscale.Visible = false;
            // 
            // lbl_dim_layertxt
            // 
            this.lbl_dim_layertxt.AutoSize = true;
            this.lbl_dim_layertxt.Location = new System.Drawing.Point(167, 123);
            this.lbl_dim_layertxt.Name = "lbl_dim_layertxt";
            this.lbl_dim_layertxt.Size = new System.Drawing.Size(27, 13);
            this.lbl_dim_layertxt.TabIndex = 51;
            this.lbl_dim_layertxt.Tag = "";
            this.lbl_dim_layertxt.Text = "DIM";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(42, 123);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(33, 13);
            this.lbl6.TabIndex = 50;
            this.lbl6.Text = "Layer";
            // 
            // lbl_dim_heff
            // 
            this.lbl_dim_heff.AutoSize = true;
            this.lbl_dim_heff.Location = new System.Drawing.Point(167, 102);
            this.lbl_dim_heff.Name = "lbl_dim_heff";
            this.lbl_dim_heff.Size = new System.Drawing.Size(22, 13);
            this.lbl_dim_heff.TabIndex = 49;
            this.lbl_dim_heff.Text = "3.5";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(42, 101);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(70, 13);
            this.lbl5.TabIndex = 48;
            this.lbl5.Text = "Texthöhe eff.";
            // 
            // lbl_dimstyle2
            // 
            this.lbl_dimstyle2.AutoSize = true;
            this.lbl_dimstyle2.Location = new System.Drawing.Point(169, 77);
            this.lbl_dimstyle2.Name = "lbl_dimstyle2";
            this.lbl_dimstyle2.Size = new System.Drawing.Size(51, 13);
            this.lbl_dimstyle2.TabIndex = 45;
            this.lbl_dimstyle2.Text = "ATHENA";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(44, 78);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(75, 13);
            this.lbl4.TabIndex = 44;
            this.lbl4.Text = "Bemaßungsstil";
            // 
            // gb16
            // 
            this.gb16.Controls.Add(this.radio_rect);
            this.gb16.Controls.Add(this.radio_ver);
            this.gb16.Controls.Add(this.radio_hor);
            this.gb16.Controls.Add(this.radio_single);
            this.gb16.Location = new System.Drawing.Point(10, 76);
            this.gb16.Name = "gb16";
            this.gb16.Size = new System.Drawing.Size(336, 120);
            this.gb16.TabIndex = 1;
            this.gb16.TabStop = false;
            this.gb16.Text = "Anordnung";
            // 
            // radio_rect
            // 
            this.radio_rect.AutoSize = true;
            this.radio_rect.Location = new System.Drawing.Point(15, 88);
            this.radio_rect.Name = "radio_rect";
            this.radio_rect.Size = new System.Drawing.Size(72, 17);
            this.radio_rect.TabIndex = 3;
            this.radio_rect.TabStop = true;
            this.radio_rect.Text = "Rechteck";
            this.radio_rect.UseVisualStyleBackColor = true;
            this.radio_rect.Click += new System.EventHandler(this.radio_rect_Click);
            // 
            // radio_ver
            // 
            this.radio_ver.AutoSize = true;
            this.radio_ver.Location = new System.Drawing.Point(15, 65);
            this.radio_ver.Name = "radio_ver";
            this.radio_ver.Size = new System.Drawing.Size(60, 17);
            this.radio_ver.TabIndex = 2;
            this.radio_ver.TabStop = true;
            this.radio_ver.Text = "Vertikal";
            this.radio_ver.UseVisualStyleBackColor = true;
            this.radio_ver.Click += new System.EventHandler(this.radio_ver_Click);
            // 
            // radio_hor
            // 
            this.radio_hor.AutoSize = true;
            this.radio_hor.Location = new System.Drawing.Point(15, 42);
            this.radio_hor.Name = "radio_hor";
            this.radio_hor.Size = new System.Drawing.Size(72, 17);
            this.radio_hor.TabIndex = 1;
            this.radio_hor.TabStop = true;
            this.radio_hor.Text = "Horizontal";
            this.radio_hor.UseVisualStyleBackColor = true;
            this.radio_hor.Click += new System.EventHandler(this.radio_hor_Click);
            // 
            // radio_single
            // 
            this.radio_single.AutoSize = true;
            this.radio_single.Location = new System.Drawing.Point(15, 19);
            this.radio_single.Name = "radio_single";
            this.radio_single.Size = new System.Drawing.Size(59, 17);
            this.radio_single.TabIndex = 0;
            this.radio_single.TabStop = true;
            this.radio_single.Text = "Einzeln";
            this.radio_single.UseVisualStyleBackColor = true;
            this.radio_single.Click += new System.EventHandler(this.radio_single_Click);
            // 
            // gb15
            // 
            this.gb15.Controls.Add(this.chk_full2);
            this.gb15.Location = new System.Drawing.Point(10, 19);
            this.gb15.Name = "gb15";
            this.gb15.Size = new System.Drawing.Size(336, 51);
            this.gb15.TabIndex = 0;
            this.gb15.TabStop = false;
            this.gb15.Text = "Ausgabe";
            // 
            // chk_full2
            // 
            this.chk_full2.AutoSize = true;
            this.chk_full2.Location = new System.Drawing.Point(15, 19);
            this.chk_full2.Name = "chk_full2";
            this.chk_full2.Size = new System.Drawing.Size(145, 17);
            this.chk_full2.TabIndex = 0;
            this.chk_full2.Text = "Volle Platten einbeziehen";
            this.chk_full2.UseVisualStyleBackColor = true;
            this.chk_full2.CheckedChanged += new System.EventHandler(this.chk_full2_CheckedChanged);
            // 
            // tab_admin
            // 
            this.tab_admin.Controls.Add(this.gb21);
            this.tab_admin.Controls.Add(this.gb19);
            this.tab_admin.Location = new System.Drawing.Point(4, 22);
            this.tab_admin.Name = "tab_admin";
            this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
            this.tab_admin.Size = new System.Drawing.Size(374, 545);
            this.tab_admin.TabIndex = 4;
            this.tab_admin.Text = "Verwaltung";
            this.tab_admin.UseVisualStyleBackColor = true;
            // 
            // gb21
            // 
            this.gb21.Controls.Add(this.btn_grid_del);
            this.gb21.Controls.Add(this.btn_start);
            this.gb21.Controls.Add(this.btn_isle_add);
            this.gb21.Location = new System.Drawing.Point(14, 329);
            this.gb21.Name = "gb21";
            this.gb21.Size = new System.Drawing.Size(349, 113);
            this.gb21.TabIndex = 1;
            this.gb21.TabStop = false;
            this.gb21.Text = "Extras";
            // 
            // btn_grid_del
            // 
            this.btn_grid_del.Location = new System.Drawing.Point(188, 77);
            this.btn_grid_del.Name = "btn_grid_del";
            this.btn_grid_del.Size = new System.Drawing.Size(150, 23);
            this.btn_grid_del.TabIndex = 2;
            this.btn_grid_del.Tag = "";
            this.btn_grid_del.Text = "Raster entfernen";
            this.btn_grid_del.UseVisualStyleBackColor = true;
            this.btn_grid_del.Click += new System.EventHandler(this.btn_grid_del_Click);
            // 
            // btn_start
            // 
            this.btn_start.Location = new System.Drawing.Point(188, 19);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(150, 23);
            this.btn_start.TabIndex = 0;
            this.btn_start.Tag = "";
            this.btn_start.Text = "Startpunkt <";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // btn_isle_add
            // 
            this.btn_isle_add.Location = new System.Drawing.Point(188, 48);
            this.btn_isle_add.Name = "btn_isle_add";
            this.btn_isle_add.Size = new System.Drawing.Size(150, 23);
            this.btn_isle_add.TabIndex = 1;
            this.btn_isle_add.Tag = "";
            this.btn_isle_add.Text = "Kontur hinzufügen <";
            this.btn_isle_add.UseVisualStyleBackColor = true;
            this.btn_isle_add.Click += new System.EventHandler(this.btn_isle_add_Click);
            // 
            // gb19
            // 
            this.gb19.Controls.Add(this.gb20);
            this.gb19.Controls.Add(this.btn_reset2);
            this.gb19.Controls.Add(this.btn_object);
            this.gb19.Controls.Add(this.btn_save);
            this.gb19.Controls.Add(this.btn_restore);
            this.gb19.Location = new System.Drawing.Point(14, 13);
            this.gb19.Name = "gb19";
            this.gb19.Size = new System.Drawing.Size(349, 310);
            this.gb19.TabIndex = 0;
            this.gb19.TabStop = false;
            this.gb19.Text = "Verwaltung";
            // 
            // gb20
            // 
            this.gb20.Controls.Add(this.lbl_folder);
            this.gb20.Controls.Add(this.btn_order);
            this.gb20.Controls.Add(this.lbl_name);
            this.gb20.Controls.Add(this.lbl_label);
            this.gb20.Controls.Add(this.lbl_prodsys);
            this.gb20.Controls.Add(this.cb_country);
            this.gb20.Controls.Add(this.btn_label_edit);
            this.gb20.Controls.Add(this.lbl100);
            this.gb20.Controls.Add(this.tb_label);
            this.gb20.Controls.Add(this.lbl_order);
            this.gb20.Location = new System.Drawing.Point(10, 19);
            this.gb20.Name = "gb20";
            this.gb20.Size = new System.Drawing.Size(328, 162);
            this.gb20.TabIndex = 9;
            this.gb20.TabStop = false;
            this.gb20.Text = "Eigenschaften";
            // 
            // lbl_folder
            // 
            this.lbl_folder.AutoSize = true;
            this.lbl_folder.Location = new System.Drawing.Point(17, 50);
            this.lbl_folder.Name = "lbl_folder";
            this.lbl_folder.Size = new System.Drawing.Size(39, 13);
            this.lbl_folder.TabIndex = 9;
            this.lbl_folder.Tag = "";
            this.lbl_folder.Text = "Ordner";
            // 
            // btn_order
            // 
            this.btn_order.Location = new System.Drawing.Point(20, 128);
            this.btn_order.Name = "btn_order";
            this.btn_order.Size = new System.Drawing.Size(100, 23);
            this.btn_order.TabIndex = 10;
            this.btn_order.Tag = "";
            this.btn_order.Text = "Artikel...";
            this.btn_order.UseVisualStyleBackColor = true;
            this.btn_order.Click += new System.EventHandler(this.btn_order_Click);
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(129, 24);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(35, 13);
            this.lbl_name.TabIndex = 8;
            this.lbl_name.Tag = "";
            this.lbl_name.Text = "Name";
            // 
            // lbl_label
            // 
            this.lbl_label.AutoSize = true;
            this.lbl_label.Location = new System.Drawing.Point(17, 77);
            this.lbl_label.Name = "lbl_label";
            this.lbl_label.Size = new System.Drawing.Size(69, 13);
            this.lbl_label.TabIndex = 0;
            this.lbl_label.Tag = "";
            this.lbl_label.Text = "Bezeichnung";
            // 
            // lbl_prodsys
            // 
            this.lbl_prodsys.AutoSize = true;
            this.lbl_prodsys.Location = new System.Drawing.Point(129, 50);
            this.lbl_prodsys.Name = "lbl_prodsys";
            this.lbl_prodsys.Size = new System.Drawing.Size(43, 13);
            this.lbl_prodsys.TabIndex = 7;
            this.lbl_prodsys.Text = "prodsys";
            // 
            // cb_country
            // 
            this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_country.FormattingEnabled = true;
            this.cb_country.Location = new System.Drawing.Point(132, 73);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(142, 21);
            this.cb_country.TabIndex = 1;
            this.cb_country.Tag = "";
            this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
            // 
            // btn_label_edit
            // 
            this.btn_label_edit.Location = new System.Drawing.Point(280, 72);
            this.btn_label_edit.Name = "btn_label_edit";
            this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_label_edit.TabIndex = 2;
            this.btn_label_edit.Tag = "";
            this.btn_label_edit.Text = "...";
            this.btn_label_edit.UseVisualStyleBackColor = true;
            this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
            // 
            // lbl100
            // 
            this.lbl100.AutoSize = true;
            this.lbl100.Location = new System.Drawing.Point(17, 24);
            this.lbl100.Name = "lbl100";
            this.lbl100.Size = new System.Drawing.Size(35, 13);
            this.lbl100.TabIndex = 0;
            this.lbl100.Tag = "";
            this.lbl100.Text = "Name";
            // 
            // tb_label
            // 
            this.tb_label.Location = new System.Drawing.Point(132, 102);
            this.tb_label.Name = "tb_label";
            this.tb_label.Size = new System.Drawing.Size(184, 20);
            this.tb_label.TabIndex = 3;
            this.tb_label.Validating += new System.ComponentModel.CancelEventHandler(this.tb_label_Validating);
            // 
            // lbl_order
            // 
            this.lbl_order.AutoSize = true;
            this.lbl_order.Location = new System.Drawing.Point(132, 133);
            this.lbl_order.Name = "lbl_order";
            this.lbl_order.Size = new System.Drawing.Size(36, 13);
            this.lbl_order.TabIndex = 4;
            this.lbl_order.Tag = "";
            this.lbl_order.Text = "Artikel";
            // 
            // btn_reset2
            // 
            this.btn_reset2.Location = new System.Drawing.Point(218, 276);
            this.btn_reset2.Name = "btn_reset2";
            this.btn_reset2.Size = new System.Drawing.Size(121, 23);
            this.btn_reset2.TabIndex = 8;
            this.btn_reset2.Tag = "";
            this.btn_reset2.Text = "Reset";
            this.btn_reset2.UseVisualStyleBackColor = true;
            this.btn_reset2.Click += new System.EventHandler(this.btn_reset2_Click);
            // 
            // btn_object
            // 
            this.btn_object.Location = new System.Drawing.Point(218, 247);
            this.btn_object.Name = "btn_object";
            this.btn_object.Size = new System.Drawing.Size(121, 23);
            this.btn_object.TabIndex = 7;
            this.btn_object.Tag = "";
            this.btn_object.Text = "Objekt";
            this.btn_object.UseVisualStyleBackColor = true;
            this.btn_object.Click += new System.EventHandler(this.btn_object_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(218, 218);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(121, 23);
            this.btn_save.TabIndex = 3;
            this.btn_save.Tag = "";
            this.btn_save.Text = "Speichern";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_restore
            // 
            this.btn_restore.Location = new System.Drawing.Point(218, 189);
            this.btn_restore.Name = "btn_restore";
            this.btn_restore.Size = new System.Drawing.Size(120, 23);
            this.btn_restore.TabIndex = 2;
            this.btn_restore.Tag = "";
            this.btn_restore.Text = "Holen";
            this.btn_restore.UseVisualStyleBackColor = true;
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            // 
            // btn_hatch
            // 
            this.btn_hatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_hatch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_hatch.Image = ((System.Drawing.Image)(resources.GetObject("btn_hatch.Image")));
            this.btn_hatch.Location = new System.Drawing.Point(78, 522);
            this.btn_hatch.Margin = new System.Windows.Forms.Padding(1);
            this.btn_hatch.Name = "btn_hatch";
            this.btn_hatch.Size = new System.Drawing.Size(50, 50);
            this.btn_hatch.TabIndex = 3;
            this.btn_hatch.UseVisualStyleBackColor = true;
            this.btn_hatch.Click += new System.EventHandler(this.btn_hatch_Click);
            // 
            // btn_layer
            // 
            this.btn_layer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_layer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_layer.Image = ((System.Drawing.Image)(resources.GetObject("btn_layer.Image")));
            this.btn_layer.Location = new System.Drawing.Point(16, 522);
            this.btn_layer.Margin = new System.Windows.Forms.Padding(1);
            this.btn_layer.Name = "btn_layer";
            this.btn_layer.Size = new System.Drawing.Size(50, 50);
            this.btn_layer.TabIndex = 2;
            this.btn_layer.UseVisualStyleBackColor = true;
            this.btn_layer.Click += new System.EventHandler(this.btn_layer_Click);
            // 
            // dp_img
            // 
            this.dp_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dp_img.BackColor = System.Drawing.SystemColors.Control;
            this.dp_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.dp_img.Location = new System.Drawing.Point(10, 32);
            this.dp_img.Name = "dp_img";
            this.dp_img.Size = new System.Drawing.Size(439, 476);
            this.dp_img.TabIndex = 1;
            this.dp_img.TabStop = false;
            // 
            // lbl_obj_label
            // 
            this.lbl_obj_label.AutoSize = true;
            this.lbl_obj_label.Location = new System.Drawing.Point(13, 9);
            this.lbl_obj_label.Name = "lbl_obj_label";
            this.lbl_obj_label.Size = new System.Drawing.Size(35, 13);
            this.lbl_obj_label.TabIndex = 1;
            this.lbl_obj_label.Text = "label1";
            // 
            // GridDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 618);
            this.Controls.Add(this.lbl_obj_label);
            this.Controls.Add(this.btn_hatch);
            this.Controls.Add(this.btn_layer);
            this.Controls.Add(this.TabCtrl);
            this.Controls.Add(this.dp_img);
            this.Controls.Add(this.gb1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(857, 654);
            this.Name = "GridDlg";
            this.Text = "Rasteraufteilung";
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.dp_img, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.btn_layer, 0);
            this.Controls.SetChildIndex(this.btn_hatch, 0);
            this.Controls.SetChildIndex(this.lbl_obj_label, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.TabCtrl.ResumeLayout(false);
            this.tab_main.ResumeLayout(false);
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.tab_output.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            this.gb8.ResumeLayout(false);
            this.gb8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_annoscale)).EndInit();
            this.gb7.ResumeLayout(false);
            this.gb7.PerformLayout();
            this.gb6.ResumeLayout(false);
            this.gb6.PerformLayout();
            this.gb5.ResumeLayout(false);
            this.gb5.PerformLayout();
            this.tab_list.ResumeLayout(false);
            this.gb9.ResumeLayout(false);
            this.gb12.ResumeLayout(false);
            this.gb12.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb10.ResumeLayout(false);
            this.gb10.PerformLayout();
            this.tab_outline.ResumeLayout(false);
            this.gb14.ResumeLayout(false);
            this.gb18.ResumeLayout(false);
            this.gb18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_annoscale2)).EndInit();
            this.gb17.ResumeLayout(false);
            this.gb17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_dim_color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_dim_annoscale)).EndInit();
            this.gb16.ResumeLayout(false);
            this.gb16.PerformLayout();
            this.gb15.ResumeLayout(false);
            this.gb15.PerformLayout();
            this.tab_admin.ResumeLayout(false);
            this.gb21.ResumeLayout(false);
            this.gb19.ResumeLayout(false);
            this.gb20.ResumeLayout(false);
            this.gb20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
