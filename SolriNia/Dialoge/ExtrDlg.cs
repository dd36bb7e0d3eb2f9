/*
 * Edits an extrusion, which is a 2D region lifted by a height and tilted by a taper angle, and
 * shows a projected preview of the resulting solid. Its working data lives in the configuration
 * under "*EXTR*", mainly the "DATA" node. Control events become string keys that go to three
 * dispatchers: ath_extr_action0 for view direction, tab change and module buttons,
 * ath_extr_main_action for the properties tab, and ath_extr_admin_action for the admin tab. A
 * dispatcher writes the configuration or the object's data and then calls a *_defaults method,
 * which reloads the controls and redraws the preview through the static cpl_gdx_image_extr and
 * cpl_extr_solid. While a reload runs, m_defaults_is_running makes every dispatcher return at
 * once, so control changes made by code do not start new actions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalreLor;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;
using Color = DalreLor.Color;

namespace SolriNia.Dialoge
{
    //----------------------------------------------------------------------------------------
    public class ExtrDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Container for designer components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tab index 0 is the properties page, read as "MAIN"; any other index is read as "ADMIN"
        /// when a tab change is handled.
        /// </summary>
        private TabControl TabCtrl;
        private TabPage tab_main;
        private TabPage tab_admin;
        private GroupBox gb_geo;
        private Label lbl_order;
        private Label lbl_volume;
        private Label lbl_region;
        private Label lbl3;
        private Label lbl2;
        private Label lbl1;
        private Label lbl_taper;
        private cplTextBox tb_taper;
        private Label lbl_height;
        private cplTextBox tb_height;
        private GroupBox gb_prop;
        private Label lbl_mat;
        private Button btn_mat_select;
        private CplLabelTextBox tb_label;
        private Button btn_label_edit;
        private CplCountryComboBox cb_country;
        private Label lbl_label;
        private Button btn_order;
        /// <summary>
        /// The view-direction radio buttons are found by name as "btn_" plus the stored VDIR value,
        /// so their names must keep that suffix (E, S, N, SW, W, 0, NW, NE, SE).
        /// </summary>
        private RadioButton btn_E;
        private RadioButton btn_S;
        private RadioButton btn_N;
        private RadioButton btn_SW;
        private RadioButton btn_W;
        private RadioButton btn_0;
        private GroupBox gb_prop2;
        private CplNameLabel lbl_name;
        private Label lbl_folder;
        private Label lbl_order2;
        private Label lbl_label2;
        private Label lbl5;
        private Label lbl4;
        private Label lbl100;
        private CplProdSysLabel lbl_prodsys;
        private Button btn_object;
        private Button btn_save;
        private Button btn_restore;
        private CplHatchButton btn_hatch;
        private CplTxtgenButton btn_txtgen;
        private CplLayerButton btn_layer;
        private RadioButton btn_NW;
        private RadioButton btn_NE;
        private RadioButton btn_SE;
        /// <summary>
        /// Preview surface; both *_defaults methods redraw into its gdx and invalidate it.
        /// </summary>
        private CplDisplayImage displayImage1;
        private Label lbl_area;

        //----------------------------------------------------------------------------------------
        /// <summary>
        ///*D Konstruktor
        /// </summary>
        public ExtrDlg()
        {
            // The designer controls have to exist before the initialized flag is set, because
            // later code reads them.
            this.InitializeComponent();
            this.m_isInitialized = true;

        }

        //----------------------------------------------------------------------------------------
        /// <summary>
        ///*D Initialisierung des Dialogs
        /// </summary>
        public override void DlgInit()
        {
            this.setFormText("ATH_EXTR_007", "ATHENA Extrusion");
            this.m_helpTopic = "~_EXTR";

            this.m_bez = "EXTR";

            this.setRscMAP();
            this.setTooltipMAP();
            this.setHelpMAP();

            
            // Height box: a floating-point value with two decimals, based in millimetres.
            cplEditProp prop = new cplEditProp();
            prop.type = cplTextBox.type.kFloat;
            prop.flag = 67;
            prop.prec = 2;
            prop.baseUnits = lUnit.kMillimeter;
            this.tb_height.setEditFlags(prop);

            // The same prop instance is reused for the taper, so prec and baseUnits keep the
            // values set above; only type and flag change.
            prop.type = cplTextBox.type.kAngle;
            prop.flag = 1;
            this.tb_taper.setEditFlags(prop);

            string mode = "";
            // Reads the remembered tab. A value other than "MAIN" or "ADMIN" is replaced by "MAIN"
            // and written back, so the branches below always find a valid mode.
            Main.cfgGet(new object[] { "*EXTR*", "MODE" }, ref mode);
            if (mode != "MAIN" && mode != "ADMIN")
            {
                mode = "MAIN";
                Main.cfgSet(new object[] { "*EXTR*", "MODE" }, mode);
            }

            // Restores the view-direction button before any tab is filled. Because defaults0 sets
            // the running flag, checking the radio button does not trigger a redraw.
            this.ath_extr_defaults0();

            if (mode == "MAIN")
            {
                this.TabCtrl.SelectedTab = this.tab_main;
                this.ath_extr_main_defaults();
            }
            else if (mode == "ADMIN")
            {
                this.TabCtrl.SelectedTab = this.tab_admin;
                this.ath_extr_admin_defaults();
            }

            // Zooms only after the selected tab's defaults have drawn the preview, so the extents
            // cover the new geometry.
            this.displayImage1.zoomExtents();
        }

        //---------------------------------------------------------------------------------
        #region INIT
        private void setRscMAP()
        {
            // Each entry links a control name to a resource key and a fallback text; upd at the
            // end applies the whole map to the form's controls.
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_OK.Name, "DLG_001", "OK"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));

            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.tab_main.Name, "ATH_DCL_0000_024", "Eigenschaften"));
            // Properties
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_prop.Name, "ATH_EXTR_008", "Eigenschaften"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl_label.Name, "ATH_DCL_DRAW_074", "Bezeichnung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_order.Name, "ATH_DCL_0000_110\\...", "Artikel..."));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_mat_select.Name, "ATH_CS_EXTR_001\\...", "Material..."));
            // Geometrie
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_geo.Name, "ATH_CS_EXTR_002", "Geometrie"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl_height.Name, "ATH_EXTR_009", "Höhe"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl_taper.Name, "ATH_EXTR_010", "Verjüngungswinkel"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl1.Name, "ATH_EXTR_011", "Grundfläche"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl2.Name, "ATH_EXTR_012", "Volumen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl3.Name, "ATH_EXTR_013", "Oberfläche"));

            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.tab_admin.Name, "ATH_NORM_131", "Verwaltung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb_prop2.Name, "ATH_DCL_HLBZ_036", "Eigenschaften"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl100.Name, "ATH_DCL_BLCH_158", "Name"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl_folder.Name, "ATH_DCL_0000_111", "Ordner"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl4.Name, "ATH_DCL_DRAW_074", "Bezeichnung"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl5.Name, "ATH_DCL_0000_110", "Artikel"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_restore.Name, "ATH_DCL_BGR_003\\...", "Holen"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_save.Name, "ATH_DCL_BGR_004\\...", "Speichern"));
            RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_object.Name, "ATH_DCL_ST3D_075", "Objekt <"));

            this.upd("RSC", this.Controls);
        }

        private void setTooltipMAP()
        {
            // Tooltips for the nine view buttons, keyed by the same control names that defaults0
            // looks up.
            TT_MAP.Add(new CplForm.CtrlResourceItem(this.btn_0.Name, "ATH_ES_H_0002", "Ansicht von oben")); 
            TT_MAP.Add(new CplForm.CtrlResourceItem(this.btn_W.Name, "ATH_ES_H_0003", "Ansicht von links"));
            TT_MAP.Add(new CplForm.CtrlResourceItem(this.btn_E.Name, "ATH_ES_H_0004", "Ansicht von rechts")); 
            TT_MAP.Add(new CplForm.CtrlResourceItem(this.btn_S.Name, "ATH_ES_H_0005", "Ansicht von vorne"));
            TT_MAP.Add(new CplForm.CtrlResourceItem(this.btn_N.Name, "ATH_ES_H_0006", "Ansicht von hinten"));
            TT_MAP.Add(new CplForm.CtrlResourceItem(this.btn_SW.Name, "ATH_ES_H_0007", "ISO-Ansicht SW")); 
            TT_MAP.Add(new CplForm.CtrlResourceItem(this.btn_SE.Name, "ATH_ES_H_0008", "ISO-Ansicht SO"));
            TT_MAP.Add(new CplForm.CtrlResourceItem(this.btn_NE.Name, "ATH_ES_H_0009", "ISO-Ansicht NO")); 
            TT_MAP.Add(new CplForm.CtrlResourceItem(this.btn_NW.Name, "ATH_ES_H_0010", "ISO-Ansicht NW"));

            this.upd("TT", this.Controls);
        }

        private void setHelpMAP()
        {
            // Help texts for OK, Cancel and Help. This map is only filled here and is not passed
            // to upd.
            HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funktion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funktion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }
        #endregion
        //----------------------------------------------------------------------------------------

        //----------------------------------------------------------------------------------------
        #region CONTROL_EH
        private void btn_0_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button that loses the check and for the one that
            // gains it. The Checked test keeps only the newly selected button, so one click runs
            // one action.
            if (((RadioButton)sender).Checked) this.ath_extr_action0("0");
        }
        private void btn_N_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked) this.ath_extr_action0("N");
        }
        private void btn_S_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked) this.ath_extr_action0("S");
        }
        private void btn_E_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked) this.ath_extr_action0("E");
        }
        private void btn_W_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked) this.ath_extr_action0("W");
        }
        private void btn_SW_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked) this.ath_extr_action0("SW");
        }
        private void btn_SE_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked) this.ath_extr_action0("SE");
        }
        private void btn_NE_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked) this.ath_extr_action0("NE");
        }
        private void btn_NW_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked) this.ath_extr_action0("NW");
        }

        private void btn_layer_Click(object sender, EventArgs e)
        {
            // The three module buttons share ath_extr_action0; the text-generator button sends the
            // key "labelbutton".
            this.ath_extr_action0("layerbutton");
        }

        private void btn_hatch_Click(object sender, EventArgs e)
        {
            this.ath_extr_action0("hatchbutton");
        }

        private void btn_txtgen_Click(object sender, EventArgs e)
        {
            this.ath_extr_action0("labelbutton");
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A tab switch saves the new mode and reloads that page.
            this.ath_extr_action0("tab_change");
        }

        private void cb_country_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The country choice affects how labels are shown, so main_action reloads the page
            // after storing it.
            this.ath_extr_main_action("country");
        }

        private void btn_label_edit_Click(object sender, EventArgs e)
        {
            this.ath_extr_main_action("label_edit");
        }

        private void tb_label_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validating runs when focus leaves the box. The Modified test skips the write when
            // the text was not edited.
            if (((cplTextBox)sender).Modified) this.ath_extr_main_action("label");
        }

        private void btn_order_Click(object sender, EventArgs e)
        {
            this.ath_extr_main_action("order");
        }

        private void btn_mat_select_Click(object sender, EventArgs e)
        {
            this.ath_extr_main_action("mat_select");
        }

        private void tb_height_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Height and taper are stored only when leaving an edited box, and not on each
            // keystroke.
            if (((cplTextBox)sender).Modified) this.ath_extr_main_action("height");
        }
        private void tb_taper_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified) this.ath_extr_main_action("taper");
        }

        private void btn_restore_Click(object sender, EventArgs e)
        {
            // Admin-page buttons go through ath_extr_admin_action.
            this.ath_extr_admin_action("restore");
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            this.ath_extr_admin_action("save");
        }

        private void btn_object_Click(object sender, EventArgs e)
        {
            this.ath_extr_admin_action("object");
        }

        //----------------------------------------------------------------------------------------
        // Event-Handler
        // System: Schaltflächen-Handling
        #endregion


        //----------------------------------------------------------------------------------------
        void ath_extr_action0(String key)
        {
            // Returns at once while a *_defaults method is filling controls; without this, setting
            // a radio button or tab from code would recurse into a reload.
            if (this.m_defaults_is_running)
                return;

            if (key == "tab_change")
            {
                // The mode is stored in the configuration, so DlgInit reopens the same tab and the
                // view-direction branch below can tell which page to reload.
                String mode = (this.TabCtrl.SelectedIndex == 0 ? "MAIN" : "ADMIN");
                Main.cfgSet(new object[] { "*EXTR*", "MODE" }, mode);

                if (mode == "MAIN")
                {
                    this.ath_extr_main_defaults();
                }
                else if (mode == "ADMIN")
                {
                    this.ath_extr_admin_defaults();
                }

                this.displayImage1.zoomExtents();
            }
            else if (key == "0" || key == "N" || key == "S" || key == "E" || key == "W" || key == "NW" || key == "NE" || key == "SW" || key == "SE")
            {
                String mode = "";
                Main.cfgGet(new object[] { "*EXTR*", "MODE" }, ref mode);

                // The preview reads VDIR from the "*EXTR*" node passed as parm to
                // cpl_gdx_image_extr, so storing it here is what changes the drawn view.
                Main.cfgSet(new object[] { "*EXTR*", "VDIR" }, key);

                if (mode == "MAIN")
                {
                    this.ath_extr_main_defaults();
                }
                else if (mode == "ADMIN")
                {
                    this.ath_extr_admin_defaults();
                }

                this.displayImage1.zoomExtents();
            }

            // Modul-Buttons
            else if (key == "layerbutton")
            {
                // Opens the "*EXTR*"/"DATA" node read-write for the module dialog; the using block
                // closes it even if the dialog throws.
                using (DtaFilePointer data = DtaFilePointer.open(DtaType.DCL_DATA, DtaFilePointer.kReadWrite, new object[] { "*EXTR*", "DATA" }))
                {
                    btn_layer.openDlg("EXTR", data);//modul

                    String mode = "";
                    Main.cfgGet(new object[] { "*EXTR*", "MODE" }, ref mode);

                    // Reloads the current page after the layer dialog, so changed layer settings
                    // show in the preview.
                    if (mode == "MAIN")
                    {
                        this.ath_extr_main_defaults();
                    }
                    else if (mode == "ADMIN")
                    {
                        this.ath_extr_admin_defaults();
                    }
                }
            }

            else if (key == "hatchbutton")
            {
                using (DtaFilePointer data = DtaFilePointer.open(DtaType.DCL_DATA, DtaFilePointer.kReadWrite, new object[] { "*EXTR*", "DATA" }))
                {
                    btn_hatch.openDlg("EXTR", data);//modul

                    String mode = "";
                    Main.cfgGet(new object[] { "*EXTR*", "MODE" }, ref mode);
                    if (mode == "MAIN")
                    {
                        this.ath_extr_main_defaults();
                    }
                    else if (mode == "ADMIN")
                    {
                        this.ath_extr_admin_defaults();
                    }
                }
            }

            else if (key == "labelbutton")
            {
                // After the text-generator dialog no page is reloaded, unlike after the layer and
                // hatch dialogs.
                using (DtaFilePointer data = DtaFilePointer.open(DtaType.DCL_DATA, DtaFilePointer.kReadWrite, new object[] { "*EXTR*", "DATA" }))
                {
                    btn_txtgen.openDlg("EXTR", data);//modul
                }
            }
        }

        //----------------------------------------------------------------------------------------
        void ath_extr_defaults0()
        {
            // The flag stays set while the radio button is checked, so its CheckedChanged handler
            // reaches the guard in ath_extr_action0 and returns.
            this.m_defaults_is_running = true;

            // ACHTUNG: es muss hier nicht zwingend so viel in der CFG abegelegt werden,
            // an sich reicht ein normaler Member. Ich habe es bewusst mit der CFG gemacht, um
            // alle Möglichkeiten aufzeigen.

            String vdir = "";
            Main.cfgGet(new object[] { "*EXTR*", "VDIR" }, ref vdir);


            // IndexOfKey searches only the form's direct children, where the view buttons are
            // added. For example, VDIR "SW" gives "btn_SW"; a name with no matching control
            // returns -1, and then no button is checked.
            int ind = this.Controls.IndexOfKey("btn_"+vdir);
            // Compares the exact runtime type name, so a subclass of RadioButton would not be
            // matched.
            if (ind != -1 && this.Controls[ind].GetType().Name == "RadioButton")
            {
                (this.Controls[ind] as RadioButton).Checked = true;
            }

            //----
            this.m_defaults_is_running = false;
        }

        //----------------------------------------------------------------------------------------
        void ath_extr_main_action(String key)
        {
            // Ignored while controls are being filled from code.
            if (this.m_defaults_is_running) return;

            // Takes the module key before any change, so it can be compared with the key after the
            // change further down.
            DataItem obj_old = Main.cfgGet(new object[] { "*EXTR*", "DATA" });
            string module_old = Main.objKey(obj_old, (int)DataItem.item.MODULE);

            // BACKGROUND OPERATIONS (Neogenerieren)
            bool isDataChanged = false;

            // Tabseite: Main
            if (key == "height")
            {
                double val0 = 0.0;
                this.tb_height.getVal(ref val0);

                double val1 = 0.0;
                // Writes when no height is stored yet or when the value differs by exact double
                // comparison; an unchanged value leaves the configuration and the page untouched.
                if (!Main.cfgGet(new object[] { "*EXTR*", "DATA", "HEIGHT" }, ref val1) || val1 != val0)
                {
                    Main.cfgSet(new object[] { "*EXTR*", "DATA", "HEIGHT" }, val0);
                    isDataChanged = true;
                }
            }

            else if (key == "taper")
            {
                double val0 = 0.0;
                this.tb_taper.getVal(ref val0);

                double val1 = 0.0;
                // The taper comes from an angle box and is compared in radians against ±π/2.
                if (!Main.cfgGet(new object[] { "*EXTR*", "DATA", "TAPER" }, ref val1) || val1 != val0)
                {
                    // Values at or beyond ±90° show an error and are not stored, but isDataChanged
                    // is still set. The reload then puts the stored taper back into the box; for
                    // example, entering 100° (about 1.745 rad ≥ 1.571) leaves the old value in
                    // place.
                    if (val0 >= Math.PI / 2d)
                    {
                        System.Windows.Forms.MessageBox.Show(Main.msgGet("ATH_CS_EXTR_003", "Wert muss kleiner sein als") + " 90°.",
                            Main.msgGet("CPL001", "Fehler"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else if (val0 <= -Math.PI / 2d)
                    {
                        System.Windows.Forms.MessageBox.Show(Main.msgGet("ATH_CS_EXTR_004", "Wert muss größer sein als") + " -90°.",
                            Main.msgGet("CPL001", "Fehler"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    else
                    {
                        Main.cfgSet(new object[] { "*EXTR*", "DATA", "TAPER" }, val0);
                    }
                    isDataChanged = true;
                }
            }

            else if (key == "order")
            {
                // If editObj finds no object, data stays a new, unopened pointer, and the ORDER
                // write and close below act on that pointer.
                Ename objId = new Ename();
                DtaFilePointer data = new DtaFilePointer();
                if (Main.editObj(ref objId, "EXTR"))
                    data = DtaFilePointer.open(DtaType.OBJ_DATA, DtaFilePointer.kReadWrite, objId, null);

                DataItem obj = Main.cfgGet(new object[] { "*EXTR*", "DATA" });
                // The order is chosen from a menu built from the current DATA node, then written
                // to the object, to the configuration and to the label.
                String order = Ath.objOrderMenu(obj);
                data.set(new object[] { "", "ORDER" }, order);


                // The order path does not set isDataChanged, so only lbl_order is updated and the
                // page is not reloaded.
                Main.cfgSet(new object[] { "*EXTR*", "DATA", "ORDER" }, order);
                this.lbl_order.Text = order;

                DtaFilePointer.close(ref data);
            }

            else if (key == "country")
            {
                string countryCode = this.cb_country.getCountryCode(this.cb_country.SelectedIndex);

                // The per-dialog country overrides the global "_COUNTRY" fallback that the other
                // paths use when none is stored.
                Main.cfgSet(new object[] { "*EXTR*", "COUNTRY" }, countryCode);
                isDataChanged = true;
            }

            else if (key == "label")
            {
                Ename objId = new Ename();
                if (Main.editObj(ref objId, "EXTR"))
                {
                    DtaFilePointer data = DtaFilePointer.open(DtaType.OBJ_DATA, DtaFilePointer.kReadWrite, objId, null);
                    if (data != null)
                    {
                        String label = "";
                        // Starts from the label stored on the object; tb_label.Validate updates it
                        // by ref using the country, and the result goes to both the object and the
                        // configuration.
                        data.lobjGet(new object[] { "", "LABEL" }, ref label);

                        String country = "";
                        // If the dialog has no stored country, the global "_COUNTRY" value is
                        // used.
                        if (!Main.cfgGet(new object[] { "*EXTR*", "COUNTRY" }, ref country))
                            Main.cfgGet("_COUNTRY", ref country);

                        this.tb_label.Validate(ref label, country);

                        data.lobjSet(new object[] { "", "LABEL" }, label);
                        Main.cfgSet(new object[] { "*EXTR*", "DATA", "LABEL" }, label);//necessary

                        DtaFilePointer.close(ref data);
                    }
                }

                // Set even when no object was found, so the page reloads and the text box shows
                // the stored label again.
                isDataChanged = true;
            }

            else if (key == "label_edit")
            {
                Ename objId = new Ename();
                if (Main.editObj(ref objId, "EXTR"))
                {
                    DtaFilePointer data = DtaFilePointer.open(DtaType.OBJ_DATA, DtaFilePointer.kReadWrite, objId, null);
                    if (data != null)
                    {
                        String label = "";
                        data.lobjGet(new object[] { "", "LABEL" }, ref label);

                        String country = "";
                        if (!Main.cfgGet(new object[] { "*EXTR*", "COUNTRY" }, ref country))
                            Main.cfgGet("_COUNTRY", ref country);

                        DlgEnv env = new DlgEnv();
                        String valOut = "";
                        // The new label is written to the object and the configuration only when
                        // the edit dialog returns kOk; cancelling changes nothing.
                        if (Dlg.LabelEdit(env, ref valOut, 0, label, country) == (int)(Dlg.returnFlag.kOk))
                        {
                            data.lobjSet(new object[] { "", "LABEL" }, valOut);
                            Main.cfgSet(new object[] { "*EXTR*", "DATA", "LABEL" }, valOut);
                        }

                        DtaFilePointer.close(ref data);
                    }
                }

                isDataChanged = true;
            }

            else if (key == "mat_select")
            {
                // "SYSTEM" is the default if the configuration has no material.
                String mat = "SYSTEM";
                object[] xnam = { "*EXTR*", "DATA", "MAT" };
                Main.cfgGet(xnam, ref mat);

                DlgEnvMatTree env = new DlgEnvMatTree();
                env.filter = new String[] { "SYSTEM" };
                env.bFull = false;
                env.bAll = true;

                String helpFile = "";
                Dlg.helpFind("~", ref helpFile);
                env.helpFile = helpFile;
                env.helpTopic = "~_MAT_SELECT";

                String valOut = mat;
                // Acts only when the tree dialog returns 1 and the chosen material differs from
                // the current one.
                if (Dlg.MatTree(env, ref valOut) == 1 && valOut != mat)
                {
                    Main.cfgSet(xnam, valOut);

                    DataItem obj = Main.cfgGet(new object[] { "*EXTR*", "DATA" });
                    // After the material changes, DATA is regenerated; the result is stored only
                    // if generation succeeds and returns an object.
                    if (Main.objGen(ref obj) && obj != null)
                        Main.cfgSet(new object[] { "*EXTR*", "DATA" }, obj);

                    isDataChanged = true;
                }
            }

            string module = Main.objKey(Main.cfgGet(new object[] { "*EXTR*", "DATA" }), (int)DataItem.item.MODULE);

            // When both module keys are non-empty and differ, for example after objGen switched
            // module because of a new material, the object properties are synchronised for "EXTR".
            if (module_old != null && module != null && module_old.Length > 0 && module.Length > 0 && !module_old.Equals(module))
            {
                Methods.objGenObjPropSync("EXTR");
            }

            // AKTUALISIERN
            if (isDataChanged)
            {
                // Reloads the page only for changes that affect displayed values or the preview.
                this.ath_extr_main_defaults();
            }
        }

        //----------------------------------------------------------------------------------------
        void ath_extr_main_defaults()
        {
            // Marks the reload, so events raised by selectCountry and the other setters are
            // ignored by the dispatchers.
            m_defaults_is_running = true;

            String country = "";

            // A dialog country is copied once from the global "_COUNTRY", so later calls find it
            // directly.
            if (!Main.cfgGet(new object[] { "*EXTR*", "COUNTRY" }, ref country))
            {
                if (Main.cfgGet("_COUNTRY", ref country))
                    Main.cfgSet(new object[] { "*EXTR*", "COUNTRY" }, country);
            }

            this.cb_country.selectCountry(country);

            String label = "", order = "";
            Ename objId = new Ename();
            // Label and order are read only when an "EXTR" object is being edited; otherwise both
            // stay empty.
            if (Main.editObj(ref objId, "EXTR"))
            {
                DtaFilePointer data1 = DtaFilePointer.open(DtaType.OBJ_DATA, DtaFilePointer.kRead, objId, null);
                if (data1 != null)
                {
                    data1.lobjGet(new object[] { "", "LABEL" }, ref label);

                    DataItem obj = Main.cfgGet(new object[] { "*EXTR*", "DATA" });
                    string module_obj = Main.objKey(obj, (int)DataItem.item.MODULE);
                    string module_self = Main.objKey(obj, (int)DataItem.item.SELFROOT);

                    // If the DATA module equals its SELFROOT, the order is read from the object
                    // itself; otherwise it is looked up through the SELFROOT module.
                    if (module_obj == module_self)
                        data1.get(new object[] { "", "ORDER" }, ref order);
                    else
                        Ath.objOrderGet(module_self, ref order);

                    DtaFilePointer.close(ref data1);
                }
            }

            // Shows the label in the form that bezGet returns for the chosen country.
            this.tb_label.Text = Main.bezGet(label, country);
            this.lbl_order.Text = order;

            String mat = "SYSTEM";
            // A missing material is stored as "SYSTEM", so later reads find a value.
            if (!Main.cfgGet(new object[] { "*EXTR*", "DATA", "MAT" }, ref mat))
            {
                Main.cfgSet(new object[] { "*EXTR*", "DATA", "MAT" }, mat);
            }

            // "SYSTEM" is shown as is; any other key is shown through matBez.
            this.lbl_mat.Text = (mat == "SYSTEM") ? "SYSTEM" : Main.matBez(mat);

            double val = 0.0, taper = 0.0;

            Main.cfgGet(new object[] { "*EXTR*", "DATA", "HEIGHT" }, ref val);
            Main.cfgGet(new object[] { "*EXTR*", "DATA", "TAPER" }, ref taper);

            this.tb_height.setVal(val);
            this.tb_taper.setVal(taper);

            // BERECHNEN GRUNDFLÄCHE UND KANTENLÄNGE
            Vertex2Array region = new Vertex2Array();
            Main.cfgGet(new object[] { "*EXTR*", "DATA", "REGION" }, ref region);

            double? area = null;// Grundfläche
            double? volume = null;// Volumen
            double? areaSurface = null;// Oberfläche

            // With an empty region, area, volume and surface stay null and all three labels show
            // "-".
            if (region.len() > 0)
            {
                DataItem statik = Main.gRegStatik(region);
                // Area, volume and the base terms of the surface need the "A" entry of the region
                // statistics. Without it, volume stays null and the surface holds only the side
                // part.
                if (statik != null && statik.isDir() && statik.get("A", ref area))
                {
                    // GRUNDFLÄCHE
                    area = area * 0.01;

                    // VOLUMEN
                    double? v0 = 0.1 * area;
                    // Volume is 0.1 × area × |height|. Example: a 100 × 50 region gives A = 5000,
                    // area = 50; with height 20 the volume is 0.1 × 50 × 20 = 100.
                    double dh = Math.Abs(val);

                    volume = v0 * dh;
                }

                // OBERFLÄCHE
                areaSurface = 0;

                // The loop adds bulgLen of every vertex in every loop of the region, giving the
                // boundary length of all loops.
                for (int bi = 0; bi < region.len(); ++bi)
                {
                    for (int vi = 0; vi < region.getVertexArray(bi).len(); ++vi)
                    {
                        areaSurface += region.getVertexArray(bi).getVertex(vi).bulgLen();
                    }
                }

                // Side surface is boundary length × |height| × 0.01. In the example the boundary
                // is 300, so 300 × 20 × 0.01 = 60, and adding twice the area gives 60 + 100 = 160.
                // These figures use only the region and |height|.
                areaSurface = areaSurface * Math.Abs(val) * 0.01;

                // Grundfläche des Solids
                if (area != null)
                    areaSurface += 2 * area.Value;
            }

            // Zahlenformat einstellen
            this.lbl_region.Text = (area != null) ? ((double)area).ToString("0.00") : "-";
            // Values are shown with two decimals; a null value is shown as "-".
            this.lbl_volume.Text = (volume != null) ? ((double)volume).ToString("0.00") : "-";
            this.lbl_area.Text = (areaSurface != null) ? ((double)areaSurface).ToString("0.00") : "-";

            DataItem data = Main.cfgGet(new object[] { "*EXTR*", "DATA" });
            // Redraws the preview from DATA; the whole "*EXTR*" node is passed as parm, so VDIR
            // and VIS stored there control the view.
            SolriNia.Dialoge.ExtrDlg.cpl_gdx_image_extr(this.displayImage1.gdx(), data, Main.cfgGet("*EXTR*"));
            this.displayImage1.Invalidate();

            // Cleared last, so every control set above stays ignored by the dispatchers.
            this.m_defaults_is_running = false;
        }


        //----------------------------------------------------------------------------------------
        void ath_extr_admin_action(String key)
        {
            // Ignored while a page reload is running.
            if (this.m_defaults_is_running) return;

            if (key == "restore")
            {
                int ret = 0;
                // The dialog's window handle is passed as a 64-bit value; the page reloads only
                // when the restore returns 1.
                ret = LspDlg.ObjRestore("EXTR", 1, (this.Handle).ToInt64());

                if (ret == 1)//undefined
                    this.ath_extr_admin_defaults();
            }

            if (key == "save")
            {
                // ACHTUNG: ACHTUNG: ObjGen darf nicht in diesem Kontext aufgerufen werden,
                // ansonsten können ungewollte 'secondary' xdat am Entlity hängen bleiben!
                // Grund ist AutoCAD Blockgeneration!!!

                bool ret = false;
                // Reloads only when saving reports success.
                ret = LspDlg.ObjSave("EXTR", (this.Handle).ToInt64());

                if (ret)
                {
                    this.ath_extr_admin_defaults();
                }
            }

            else if (key == "object")
            {
                // Sets the form's return value before Close, so the caller can tell this exit from
                // OK and Cancel.
                this.m_ret = (int)CplForm.returnFlag.RETURN_START_INSERT;
                this.Close();
            }
        }

        //----------------------------------------------------------------------------------------
        void ath_extr_admin_defaults()
        {
            // Marks the reload for the admin page.
            this.m_defaults_is_running = true;

            // PREVIEW
            DataItem data = Main.cfgGet(new object[] { "*EXTR*", "DATA" });
            // The preview is drawn before the object is written, from the same DATA node.
            SolriNia.Dialoge.ExtrDlg.cpl_gdx_image_extr(this.displayImage1.gdx(), data, Main.cfgGet("*EXTR*"));
            this.displayImage1.Invalidate();

            Ename objId = new Ename();

            // EXTRUSION-MATRIX
            if (Main.editObj(ref objId, "EXTR"))
            {
                // Copies DATA to the object as "GEN" and then sets "GEN"/"MTX" to the identity.
                // That order makes the identity replace any matrix copied from DATA.
                DtaFilePointer extr = DtaFilePointer.open(DtaType.OBJ_DATA, DtaFilePointer.kReadWrite, objId, null);
                if (extr != null)
                {
                    extr.lobjSet("GEN", data);
                    extr.lobjSet(new object[] { "GEN", "MTX" }, Matrix3d.kIdentity);

                    DtaFilePointer.close(ref extr);
                }
            }

            // BEZEICHNUNG, ARTIKEL
            String order = "", label = "";
            // Calls editObj a second time to fill objId for the read-only pass.
            if (Main.editObj(ref objId, "EXTR"))
            {
                DtaFilePointer data1 = DtaFilePointer.open(DtaType.OBJ_DATA, DtaFilePointer.kRead, objId, null);
                if (data1 != null)
                {
                    data1.lobjGet(new object[] { "", "ORDER" }, ref order);

                    DataItem obj = Main.cfgGet(new object[] { "*EXTR*", "DATA" });
                    string module_obj = Main.objKey(obj, (int)DataItem.item.MODULE);
                    string module_self = Main.objKey(obj, (int)DataItem.item.SELFROOT);

                    // The order is chosen by the same SELFROOT rule as on the properties page.
                    if (module_obj == module_self)
                        data1.get(new object[] { "", "ORDER" }, ref order);
                    else
                        Ath.objOrderGet(module_self, ref order);

                    data1.lobjGet(new object[] { "", "LABEL" }, ref label);

                    // The name and production-system labels take their text from the open object
                    // data.
                    this.lbl_name.setTxt(data1);
                    this.lbl_prodsys.setTxt(data1);

                    DtaFilePointer.close(ref data1);
                }
            }

            this.lbl_order2.Text = order;

            String country = "";
            if (!Main.cfgGet(new object[] { "*EXTR*", "COUNTRY" }, ref country))
            {
                if (Main.cfgGet("_COUNTRY", ref country))
                    Main.cfgSet(new object[] { "*EXTR*", "COUNTRY" }, country);
            }

            // Uses the same country fallback as main_defaults to format the label for the admin
            // page.
            this.lbl_label2.Text = Main.bezGet(label, country);

            this.m_defaults_is_running = false;
        }

        //----------------------------------------------------------------------------------------
        public static GdxInterface cpl_gdx_image_extr(DataItem obj, DataItem parm)
        {
            // Convenience overload: draws into a new Gdx and wraps its display list. It returns
            // null when the drawing call reports failure.
            GdxInterface i = null;
            Gdx gdx = new Gdx();
            if (ExtrDlg.cpl_gdx_image_extr(gdx, obj, parm))
            {
                i = new GdxInterface();
                i.setDisplayList(gdx.getDisplayList());
            }
            return i;
        }

        public static bool cpl_gdx_image_extr(Gdx gdx, DataItem data, DataItem parm)
        {
            // Needs a directory-type DataItem; anything else draws nothing and clears nothing.
            if (data == null || !data.isDir()) return false;

            // INIT
            gdx.clear();

            int[] id = null;
            // Draws a point at the world origin in the base colour before any geometry.
            uint flag0 = GdxBasics.flag_make(0, Gdx.color.COLOR_BASE);
            gdx.imagePt(id, flag0, Point3d.kOrigin, null);

            // If parm gives no VDIR, "0" is used; the direction's matrix is inverted before it
            // projects the region and the solid.
            String vdir = "0";
            if (parm != null && parm.isDir())
                parm.get("VDIR", ref vdir);

            Matrix3d mtx = GdxBasics.cpl_g_mtx_view_dir(vdir);
            mtx.invert();

            // VISIBILITIES
            int vis = 3;
            if (parm != null && parm.isDir())
                parm.get("VIS", ref vis);

            bool isOver = ((vis & 1) > 0);
            bool isHidden = ((vis & 2) > 0);

            bool isRegion = ((vis & 4) > 0);

            // REGION
            if (isRegion)
            {
                // Each loop of the region is projected with the view matrix onto the plane through
                // its third axis and drawn in the base colour.
                Vertex2Array region = new Vertex2Array();
                data.get("REGION", ref region);

                // Images...
                for (int bi = 0; bi < region.len(); bi++)
                {
                    // Image einfügen
                    gdx.imageVl(id, flag0, Main.gVlProjeMtx1(region.getVertexArray(bi), mtx, mtx.axis(2), 0.1), new Color());//<--Plane-Z
                }
            }

            // SOLID
            Solid solid = new Solid();

            // EXTRUSION-SOLID
            if (!SolriNia.Dialoge.ExtrDlg.cpl_extr_solid(ref solid, data))
                return false;

            solid.solid();

            // VL auf den Bildschirm projeziern
            Vertex2ArrayEx bo = new Vertex2ArrayEx();
            Vertex2ArrayEx unsi_bo = new Vertex2ArrayEx();
            // Projection gives two sets of edge lists: bo for the visible pass and unsi_bo for the
            // hidden pass.
            if (!solid.project(mtx, true, ref bo, ref unsi_bo))
                return false;

            // Images...
            if (isOver)
            {
                // The layer comes from "PART_SOLID" or else from PROP 8. A colour index of 256, or
                // no index at all, uses the layer's colour; any other index is used as given.
                String layer = "0";
                Color color = new Color();
                if (data.get("PART_SOLID", ref layer) == false)
                    data.get(new Object[] { "PROP", 8 }, ref layer);

                // Color
                int colorIndex = 0;
                if (data.get(new Object[] { "PROP", 62 }, ref colorIndex))
                {
                    if (colorIndex == 256)
                        Main.layerColor(ref color, layer);
                    else
                        color.setColorIndex(colorIndex);
                }
                else
                {
                    Main.layerColor(ref color, layer);
                }

                // Lt
                double[] lt = null;
                // The line type comes from the layer's properties; if the layer is not found, lt
                // stays null.
                LayerProp prop = new LayerProp();
                if (Main.layerPropGet(layer, ref prop))
                    Main.lineTypeGet(prop.lineType(), ref lt);


                for (int vi = 0; vi < bo.len(); vi++)
                {
                    gdx.imageVl(id, 0, bo.getVertexArrayEx(vi).getVl(),
                        color, null, lt);
                }
            }
            if (isHidden)
            {
                String layer = "0";
                Color color = null;
                // Hidden edges get a layer colour only when "PART_HID" names a non-empty layer.
                if (data.get("PART_HID", ref layer) && layer.Length > 0)
                {
                    color = new Color();
                    Main.layerColor(ref color, layer);
                }

                // Lt
                double[] lt = null;
                LayerProp prop = new LayerProp();
                if (Main.layerPropGet(layer, ref prop))
                    Main.lineTypeGet(prop.lineType(), ref lt);


                if (color != null)
                {
                    for (int vi = 0; vi < unsi_bo.len(); vi++)
                    {
                        gdx.imageVl(id, 0, unsi_bo.getVertexArrayEx(vi).getVl(),
                            color, null, lt);
                    }
                }
                else
                {
                    // With no hidden-edge layer, the edges are drawn with the auxiliary colour
                    // flag instead of an explicit colour.
                    flag0 = GdxBasics.flag_make(0, Gdx.color.COLOR_AUX);
                    for (int vi = 0; vi < unsi_bo.len(); vi++)
                    {
                        gdx.imageVl(id, flag0, unsi_bo.getVertexArrayEx(vi).getVl(),
                            color, null, lt);
                    }
                }
            }

            // Reports success only if the display list holds at least one item.
            return gdx.lenGet() > 0;
        }

        //----------------------------------------------------------
        public static bool cpl_extr_solid(ref Solid slx, DataItem data)
        {
            // Builds the extruded solid from the REGION, HEIGHT and TAPER entries of a directory
            // DataItem.
            if (data == null || !data.isDir()) return false;

            // DATA
            Vertex2Array region = new Vertex2Array();
            double hg = 0.0;
            double te = 0.0;//taper

            String layer = "";

            data.get("REGION", ref region);
            data.get("HEIGHT", ref hg);
            data.get("TAPER", ref te);

            // The layer is read from PROP 8; isLayer records whether that entry exists.
            bool isLayer = data.get(new Object[] { "PROP", 8 }, ref layer);

            bool ret = false;

            // Extrudes only for a non-empty region, a non-zero height (negative values allowed)
            // and a taper strictly between -π/2 and π/2; otherwise ret stays false.
            if (region.len() > 0 && hg != 0.0 && -Math.PI / 2d < te && te < Math.PI / 2d)
                ret = slx.extrude(region, hg, te);

            // LAYER
            if (isLayer) slx.layer(layer);

            return ret;
        }

        //----------------------------------------------------------------------------------------
        // Event-Handler
        // OK
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Resets the mode, so the next DlgInit opens on the properties tab. An ADMIN mode is
            // kept only when the form closes another way, such as the object button.
            Main.cfgSet(new object[] { "*EXTR*", "MODE" }, "MAIN");
        }

        //----------------------------------------------------------------------------------------
        // Event-Handler
        // Cancel
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Same reset as OK, so Cancel also reopens on the properties tab next time.
            Main.cfgSet(new object[] { "*EXTR*", "MODE" }, "MAIN");
        }

        //----------------------------------------------------------------------------------------
        // Clean Up any Resources being used
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only for an explicit dispose, and before the base
            // form's cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //----------------------------------------------------------------------------------------
        #region COMPONENT_DESIGNER_GENERATED_CODE
        private void InitializeComponent()
        {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtrDlg));
                this.TabCtrl = new System.Windows.Forms.TabControl();
                this.tab_main = new System.Windows.Forms.TabPage();
                this.gb_geo = new System.Windows.Forms.GroupBox();
                this.lbl_area = new System.Windows.Forms.Label();
                this.lbl_volume = new System.Windows.Forms.Label();
                this.lbl_region = new System.Windows.Forms.Label();
                this.lbl3 = new System.Windows.Forms.Label();
                this.lbl2 = new System.Windows.Forms.Label();
                this.lbl1 = new System.Windows.Forms.Label();
                this.lbl_taper = new System.Windows.Forms.Label();
                this.tb_taper = new SolriNia.Controls.cplTextBox();
                this.lbl_height = new System.Windows.Forms.Label();
                this.tb_height = new SolriNia.Controls.cplTextBox();
                this.gb_prop = new System.Windows.Forms.GroupBox();
                this.lbl_order = new System.Windows.Forms.Label();
                this.btn_order = new System.Windows.Forms.Button();
                this.lbl_mat = new System.Windows.Forms.Label();
                this.btn_mat_select = new System.Windows.Forms.Button();
                this.tb_label = new SolriNia.Controls.CplLabelTextBox();
                this.btn_label_edit = new System.Windows.Forms.Button();
                this.cb_country = new SolriNia.Controls.CplCountryComboBox();
                this.lbl_label = new System.Windows.Forms.Label();
                this.tab_admin = new System.Windows.Forms.TabPage();
                this.gb_prop2 = new System.Windows.Forms.GroupBox();
                this.lbl_name = new SolriNia.Controls.CplNameLabel();
                this.lbl_folder = new System.Windows.Forms.Label();
                this.lbl_order2 = new System.Windows.Forms.Label();
                this.lbl_label2 = new System.Windows.Forms.Label();
                this.lbl5 = new System.Windows.Forms.Label();
                this.lbl4 = new System.Windows.Forms.Label();
                this.lbl100 = new System.Windows.Forms.Label();
                this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
                this.btn_object = new System.Windows.Forms.Button();
                this.btn_save = new System.Windows.Forms.Button();
                this.btn_restore = new System.Windows.Forms.Button();
                this.btn_E = new System.Windows.Forms.RadioButton();
                this.btn_S = new System.Windows.Forms.RadioButton();
                this.btn_N = new System.Windows.Forms.RadioButton();
                this.btn_SW = new System.Windows.Forms.RadioButton();
                this.btn_W = new System.Windows.Forms.RadioButton();
                this.btn_0 = new System.Windows.Forms.RadioButton();
                this.btn_hatch = new SolriNia.Controls.CplHatchButton();
                this.btn_txtgen = new SolriNia.Controls.CplTxtgenButton();
                this.btn_layer = new SolriNia.Controls.CplLayerButton();
                this.btn_NW = new System.Windows.Forms.RadioButton();
                this.btn_NE = new System.Windows.Forms.RadioButton();
                this.btn_SE = new System.Windows.Forms.RadioButton();
                this.displayImage1 = new SolriNia.Controls.CplDisplayImage();
                this.panel4.SuspendLayout();
                this.TabCtrl.SuspendLayout();
                this.tab_main.SuspendLayout();
                this.gb_geo.SuspendLayout();
                this.gb_prop.SuspendLayout();
                this.tab_admin.SuspendLayout();
                this.gb_prop2.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).BeginInit();
                this.SuspendLayout();
                // 
                // panel4
                // 
                this.panel4.Location = new System.Drawing.Point(655, 534);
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
                // TabCtrl
                // 
                this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Right)));
                this.TabCtrl.Controls.Add(this.tab_main);
                this.TabCtrl.Controls.Add(this.tab_admin);
                this.TabCtrl.Location = new System.Drawing.Point(519, 8);
                this.TabCtrl.Name = "TabCtrl";
                this.TabCtrl.SelectedIndex = 0;
                this.TabCtrl.Size = new System.Drawing.Size(366, 518);
                this.TabCtrl.TabIndex = 1;
                this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
                // 
                // tab_main
                // 
                this.tab_main.Controls.Add(this.gb_geo);
                this.tab_main.Controls.Add(this.gb_prop);
                this.tab_main.Location = new System.Drawing.Point(4, 22);
                this.tab_main.Name = "tab_main";
                this.tab_main.Padding = new System.Windows.Forms.Padding(3);
                this.tab_main.Size = new System.Drawing.Size(358, 492);
                this.tab_main.TabIndex = 0;
                this.tab_main.Text = "Eigenschaften";
                this.tab_main.UseVisualStyleBackColor = true;
                // 
                // gb_geo
                // 
                this.gb_geo.Controls.Add(this.lbl_area);
                this.gb_geo.Controls.Add(this.lbl_volume);
                this.gb_geo.Controls.Add(this.lbl_region);
                this.gb_geo.Controls.Add(this.lbl3);
                this.gb_geo.Controls.Add(this.lbl2);
                this.gb_geo.Controls.Add(this.lbl1);
                this.gb_geo.Controls.Add(this.lbl_taper);
                this.gb_geo.Controls.Add(this.tb_taper);
                this.gb_geo.Controls.Add(this.lbl_height);
                this.gb_geo.Controls.Add(this.tb_height);
                this.gb_geo.Location = new System.Drawing.Point(17, 170);
                this.gb_geo.Name = "gb_geo";
                this.gb_geo.Size = new System.Drawing.Size(322, 153);
                this.gb_geo.TabIndex = 1;
                this.gb_geo.TabStop = false;
                this.gb_geo.Text = "Geometrie";
                // 
                // lbl_area
                // 
                this.lbl_area.Location = new System.Drawing.Point(127, 124);
                this.lbl_area.Name = "lbl_area";
                this.lbl_area.Size = new System.Drawing.Size(81, 13);
                this.lbl_area.TabIndex = 9;
                this.lbl_area.Tag = "";
                this.lbl_area.Text = "c";
                this.lbl_area.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                // 
                // lbl_volume
                // 
                this.lbl_volume.Location = new System.Drawing.Point(127, 98);
                this.lbl_volume.Name = "lbl_volume";
                this.lbl_volume.Size = new System.Drawing.Size(81, 13);
                this.lbl_volume.TabIndex = 7;
                this.lbl_volume.Tag = "";
                this.lbl_volume.Text = "b";
                this.lbl_volume.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                // 
                // lbl_region
                // 
                this.lbl_region.Location = new System.Drawing.Point(127, 72);
                this.lbl_region.Name = "lbl_region";
                this.lbl_region.Size = new System.Drawing.Size(81, 13);
                this.lbl_region.TabIndex = 5;
                this.lbl_region.Tag = "";
                this.lbl_region.Text = "a";
                this.lbl_region.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                // 
                // lbl3
                // 
                this.lbl3.AutoSize = true;
                this.lbl3.Location = new System.Drawing.Point(13, 124);
                this.lbl3.Name = "lbl3";
                this.lbl3.Size = new System.Drawing.Size(59, 13);
                this.lbl3.TabIndex = 8;
                this.lbl3.Tag = "";
                this.lbl3.Text = "Oberfläche";
                // 
                // lbl2
                // 
                this.lbl2.AutoSize = true;
                this.lbl2.Location = new System.Drawing.Point(13, 98);
                this.lbl2.Name = "lbl2";
                this.lbl2.Size = new System.Drawing.Size(48, 13);
                this.lbl2.TabIndex = 6;
                this.lbl2.Tag = "";
                this.lbl2.Text = "Volumen";
                // 
                // lbl1
                // 
                this.lbl1.AutoSize = true;
                this.lbl1.Location = new System.Drawing.Point(13, 72);
                this.lbl1.Name = "lbl1";
                this.lbl1.Size = new System.Drawing.Size(65, 13);
                this.lbl1.TabIndex = 4;
                this.lbl1.Tag = "";
                this.lbl1.Text = "Grundfläche";
                // 
                // lbl_taper
                // 
                this.lbl_taper.AutoSize = true;
                this.lbl_taper.Location = new System.Drawing.Point(13, 47);
                this.lbl_taper.Name = "lbl_taper";
                this.lbl_taper.Size = new System.Drawing.Size(96, 13);
                this.lbl_taper.TabIndex = 2;
                this.lbl_taper.Tag = "";
                this.lbl_taper.Text = "Verjüngungswinkel";
                // 
                // tb_taper
                // 
                this.tb_taper.Location = new System.Drawing.Point(127, 44);
                this.tb_taper.Name = "tb_taper";
                this.tb_taper.Size = new System.Drawing.Size(81, 20);
                this.tb_taper.TabIndex = 3;
                this.tb_taper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.tb_taper.Validating += new System.ComponentModel.CancelEventHandler(this.tb_taper_Validating);
                // 
                // lbl_height
                // 
                this.lbl_height.AutoSize = true;
                this.lbl_height.Location = new System.Drawing.Point(13, 21);
                this.lbl_height.Name = "lbl_height";
                this.lbl_height.Size = new System.Drawing.Size(33, 13);
                this.lbl_height.TabIndex = 0;
                this.lbl_height.Tag = "";
                this.lbl_height.Text = "Höhe";
                // 
                // tb_height
                // 
                this.tb_height.Location = new System.Drawing.Point(127, 19);
                this.tb_height.Name = "tb_height";
                this.tb_height.Size = new System.Drawing.Size(81, 20);
                this.tb_height.TabIndex = 1;
                this.tb_height.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.tb_height.Validating += new System.ComponentModel.CancelEventHandler(this.tb_height_Validating);
                // 
                // gb_prop
                // 
                this.gb_prop.Controls.Add(this.lbl_order);
                this.gb_prop.Controls.Add(this.btn_order);
                this.gb_prop.Controls.Add(this.lbl_mat);
                this.gb_prop.Controls.Add(this.btn_mat_select);
                this.gb_prop.Controls.Add(this.tb_label);
                this.gb_prop.Controls.Add(this.btn_label_edit);
                this.gb_prop.Controls.Add(this.cb_country);
                this.gb_prop.Controls.Add(this.lbl_label);
                this.gb_prop.Location = new System.Drawing.Point(17, 15);
                this.gb_prop.Name = "gb_prop";
                this.gb_prop.Size = new System.Drawing.Size(322, 149);
                this.gb_prop.TabIndex = 0;
                this.gb_prop.TabStop = false;
                this.gb_prop.Tag = "";
                this.gb_prop.Text = "Eigenschaften";
                // 
                // lbl_order
                // 
                this.lbl_order.Location = new System.Drawing.Point(126, 87);
                this.lbl_order.Name = "lbl_order";
                this.lbl_order.Size = new System.Drawing.Size(190, 13);
                this.lbl_order.TabIndex = 9;
                this.lbl_order.Text = "123";
                // 
                // btn_order
                // 
                this.btn_order.Location = new System.Drawing.Point(16, 81);
                this.btn_order.Name = "btn_order";
                this.btn_order.Size = new System.Drawing.Size(100, 23);
                this.btn_order.TabIndex = 8;
                this.btn_order.Tag = "";
                this.btn_order.Text = "Artikel...";
                this.btn_order.UseVisualStyleBackColor = true;
                this.btn_order.Click += new System.EventHandler(this.btn_order_Click);
                // 
                // lbl_mat
                // 
                this.lbl_mat.AutoSize = true;
                this.lbl_mat.Location = new System.Drawing.Point(126, 115);
                this.lbl_mat.Name = "lbl_mat";
                this.lbl_mat.Size = new System.Drawing.Size(24, 13);
                this.lbl_mat.TabIndex = 7;
                this.lbl_mat.Text = "mat";
                // 
                // btn_mat_select
                // 
                this.btn_mat_select.Location = new System.Drawing.Point(16, 110);
                this.btn_mat_select.Name = "btn_mat_select";
                this.btn_mat_select.Size = new System.Drawing.Size(100, 23);
                this.btn_mat_select.TabIndex = 6;
                this.btn_mat_select.Tag = "";
                this.btn_mat_select.Text = "Material...";
                this.btn_mat_select.UseVisualStyleBackColor = true;
                this.btn_mat_select.Click += new System.EventHandler(this.btn_mat_select_Click);
                // 
                // tb_label
                // 
                this.tb_label.Location = new System.Drawing.Point(127, 52);
                this.tb_label.Name = "tb_label";
                this.tb_label.Size = new System.Drawing.Size(185, 20);
                this.tb_label.TabIndex = 3;
                this.tb_label.Validating += new System.ComponentModel.CancelEventHandler(this.tb_label_Validating);
                // 
                // btn_label_edit
                // 
                this.btn_label_edit.Location = new System.Drawing.Point(276, 21);
                this.btn_label_edit.Name = "btn_label_edit";
                this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
                this.btn_label_edit.TabIndex = 2;
                this.btn_label_edit.Text = "...";
                this.btn_label_edit.UseVisualStyleBackColor = true;
                this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
                // 
                // cb_country
                // 
                this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cb_country.FormattingEnabled = true;
                this.cb_country.Location = new System.Drawing.Point(127, 23);
                this.cb_country.Name = "cb_country";
                this.cb_country.Size = new System.Drawing.Size(143, 21);
                this.cb_country.TabIndex = 1;
                this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
                // 
                // lbl_label
                // 
                this.lbl_label.AutoSize = true;
                this.lbl_label.Location = new System.Drawing.Point(13, 26);
                this.lbl_label.Name = "lbl_label";
                this.lbl_label.Size = new System.Drawing.Size(69, 13);
                this.lbl_label.TabIndex = 0;
                this.lbl_label.Tag = "";
                this.lbl_label.Text = "Bezeichnung";
                // 
                // tab_admin
                // 
                this.tab_admin.Controls.Add(this.gb_prop2);
                this.tab_admin.Controls.Add(this.btn_object);
                this.tab_admin.Controls.Add(this.btn_save);
                this.tab_admin.Controls.Add(this.btn_restore);
                this.tab_admin.Location = new System.Drawing.Point(4, 22);
                this.tab_admin.Name = "tab_admin";
                this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
                this.tab_admin.Size = new System.Drawing.Size(358, 492);
                this.tab_admin.TabIndex = 1;
                this.tab_admin.Text = "Verwaltung";
                this.tab_admin.UseVisualStyleBackColor = true;
                // 
                // gb_prop2
                // 
                this.gb_prop2.Controls.Add(this.lbl_name);
                this.gb_prop2.Controls.Add(this.lbl_folder);
                this.gb_prop2.Controls.Add(this.lbl_order2);
                this.gb_prop2.Controls.Add(this.lbl_label2);
                this.gb_prop2.Controls.Add(this.lbl5);
                this.gb_prop2.Controls.Add(this.lbl4);
                this.gb_prop2.Controls.Add(this.lbl100);
                this.gb_prop2.Controls.Add(this.lbl_prodsys);
                this.gb_prop2.Location = new System.Drawing.Point(14, 14);
                this.gb_prop2.Name = "gb_prop2";
                this.gb_prop2.Size = new System.Drawing.Size(326, 139);
                this.gb_prop2.TabIndex = 8;
                this.gb_prop2.TabStop = false;
                this.gb_prop2.Tag = "";
                this.gb_prop2.Text = "Eigenschaften";
                // 
                // lbl_name
                // 
                this.lbl_name.AutoSize = true;
                this.lbl_name.Location = new System.Drawing.Point(125, 32);
                this.lbl_name.Name = "lbl_name";
                this.lbl_name.Size = new System.Drawing.Size(43, 13);
                this.lbl_name.TabIndex = 7;
                this.lbl_name.Text = "prodsys";
                // 
                // lbl_folder
                // 
                this.lbl_folder.AutoSize = true;
                this.lbl_folder.Location = new System.Drawing.Point(12, 58);
                this.lbl_folder.Name = "lbl_folder";
                this.lbl_folder.Size = new System.Drawing.Size(39, 13);
                this.lbl_folder.TabIndex = 6;
                this.lbl_folder.Text = "Ordner";
                // 
                // lbl_order2
                // 
                this.lbl_order2.AutoSize = true;
                this.lbl_order2.Location = new System.Drawing.Point(125, 112);
                this.lbl_order2.Name = "lbl_order2";
                this.lbl_order2.Size = new System.Drawing.Size(13, 13);
                this.lbl_order2.TabIndex = 3;
                this.lbl_order2.Tag = "";
                this.lbl_order2.Text = "b";
                // 
                // lbl_label2
                // 
                this.lbl_label2.AutoSize = true;
                this.lbl_label2.Location = new System.Drawing.Point(125, 86);
                this.lbl_label2.Name = "lbl_label2";
                this.lbl_label2.Size = new System.Drawing.Size(13, 13);
                this.lbl_label2.TabIndex = 1;
                this.lbl_label2.Tag = "";
                this.lbl_label2.Text = "a";
                // 
                // lbl5
                // 
                this.lbl5.AutoSize = true;
                this.lbl5.Location = new System.Drawing.Point(12, 112);
                this.lbl5.Name = "lbl5";
                this.lbl5.Size = new System.Drawing.Size(36, 13);
                this.lbl5.TabIndex = 2;
                this.lbl5.Tag = "";
                this.lbl5.Text = "Artikel";
                // 
                // lbl4
                // 
                this.lbl4.AutoSize = true;
                this.lbl4.Location = new System.Drawing.Point(12, 86);
                this.lbl4.Name = "lbl4";
                this.lbl4.Size = new System.Drawing.Size(69, 13);
                this.lbl4.TabIndex = 0;
                this.lbl4.Tag = "";
                this.lbl4.Text = "Bezeichnung";
                // 
                // lbl100
                // 
                this.lbl100.AutoSize = true;
                this.lbl100.Location = new System.Drawing.Point(12, 32);
                this.lbl100.Name = "lbl100";
                this.lbl100.Size = new System.Drawing.Size(35, 13);
                this.lbl100.TabIndex = 0;
                this.lbl100.Tag = "";
                this.lbl100.Text = "Name";
                // 
                // lbl_prodsys
                // 
                this.lbl_prodsys.AutoSize = true;
                this.lbl_prodsys.Location = new System.Drawing.Point(125, 58);
                this.lbl_prodsys.Name = "lbl_prodsys";
                this.lbl_prodsys.Size = new System.Drawing.Size(43, 13);
                this.lbl_prodsys.TabIndex = 5;
                this.lbl_prodsys.Text = "prodsys";
                // 
                // btn_object
                // 
                this.btn_object.Location = new System.Drawing.Point(235, 307);
                this.btn_object.Name = "btn_object";
                this.btn_object.Size = new System.Drawing.Size(105, 23);
                this.btn_object.TabIndex = 7;
                this.btn_object.Tag = "";
                this.btn_object.Text = "Objekt";
                this.btn_object.UseVisualStyleBackColor = true;
                this.btn_object.Click += new System.EventHandler(this.btn_object_Click);
                // 
                // btn_save
                // 
                this.btn_save.Location = new System.Drawing.Point(235, 278);
                this.btn_save.Name = "btn_save";
                this.btn_save.Size = new System.Drawing.Size(105, 23);
                this.btn_save.TabIndex = 3;
                this.btn_save.Tag = "";
                this.btn_save.Text = "Speichern";
                this.btn_save.UseVisualStyleBackColor = true;
                this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
                // 
                // btn_restore
                // 
                this.btn_restore.Location = new System.Drawing.Point(235, 249);
                this.btn_restore.Name = "btn_restore";
                this.btn_restore.Size = new System.Drawing.Size(105, 23);
                this.btn_restore.TabIndex = 2;
                this.btn_restore.Tag = "";
                this.btn_restore.Text = "Holen";
                this.btn_restore.UseVisualStyleBackColor = true;
                this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
                // 
                // btn_E
                // 
                this.btn_E.Appearance = System.Windows.Forms.Appearance.Button;
                this.btn_E.BackgroundImage = global::SolriNia.Properties.Resources.right_b_2d;
                this.btn_E.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.btn_E.Location = new System.Drawing.Point(10, 94);
                this.btn_E.Margin = new System.Windows.Forms.Padding(1);
                this.btn_E.Name = "btn_E";
                this.btn_E.Size = new System.Drawing.Size(40, 40);
                this.btn_E.TabIndex = 4;
                this.btn_E.Tag = "";
                this.btn_E.UseVisualStyleBackColor = true;
                this.btn_E.CheckedChanged += new System.EventHandler(this.btn_E_CheckedChanged);
                // 
                // btn_S
                // 
                this.btn_S.Appearance = System.Windows.Forms.Appearance.Button;
                this.btn_S.BackgroundImage = global::SolriNia.Properties.Resources.front_b_2d;
                this.btn_S.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.btn_S.Location = new System.Drawing.Point(10, 136);
                this.btn_S.Margin = new System.Windows.Forms.Padding(1);
                this.btn_S.Name = "btn_S";
                this.btn_S.Size = new System.Drawing.Size(40, 40);
                this.btn_S.TabIndex = 5;
                this.btn_S.Tag = "";
                this.btn_S.UseVisualStyleBackColor = true;
                this.btn_S.CheckedChanged += new System.EventHandler(this.btn_S_CheckedChanged);
                // 
                // btn_N
                // 
                this.btn_N.Appearance = System.Windows.Forms.Appearance.Button;
                this.btn_N.BackgroundImage = global::SolriNia.Properties.Resources.back_b_2d;
                this.btn_N.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.btn_N.Location = new System.Drawing.Point(10, 178);
                this.btn_N.Margin = new System.Windows.Forms.Padding(1);
                this.btn_N.Name = "btn_N";
                this.btn_N.Size = new System.Drawing.Size(40, 40);
                this.btn_N.TabIndex = 6;
                this.btn_N.Tag = "";
                this.btn_N.UseVisualStyleBackColor = true;
                this.btn_N.CheckedChanged += new System.EventHandler(this.btn_N_CheckedChanged);
                // 
                // btn_SW
                // 
                this.btn_SW.Appearance = System.Windows.Forms.Appearance.Button;
                this.btn_SW.BackgroundImage = global::SolriNia.Properties.Resources.iso_sw_b_3d;
                this.btn_SW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.btn_SW.Location = new System.Drawing.Point(10, 220);
                this.btn_SW.Margin = new System.Windows.Forms.Padding(1);
                this.btn_SW.Name = "btn_SW";
                this.btn_SW.Size = new System.Drawing.Size(40, 40);
                this.btn_SW.TabIndex = 7;
                this.btn_SW.Tag = "";
                this.btn_SW.UseVisualStyleBackColor = true;
                this.btn_SW.CheckedChanged += new System.EventHandler(this.btn_SW_CheckedChanged);
                // 
                // btn_W
                // 
                this.btn_W.Appearance = System.Windows.Forms.Appearance.Button;
                this.btn_W.BackgroundImage = global::SolriNia.Properties.Resources.left_b_2d;
                this.btn_W.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.btn_W.Location = new System.Drawing.Point(10, 52);
                this.btn_W.Margin = new System.Windows.Forms.Padding(1);
                this.btn_W.Name = "btn_W";
                this.btn_W.Size = new System.Drawing.Size(40, 40);
                this.btn_W.TabIndex = 3;
                this.btn_W.Tag = "";
                this.btn_W.UseVisualStyleBackColor = true;
                this.btn_W.CheckedChanged += new System.EventHandler(this.btn_W_CheckedChanged);
                // 
                // btn_0
                // 
                this.btn_0.Appearance = System.Windows.Forms.Appearance.Button;
                this.btn_0.BackgroundImage = global::SolriNia.Properties.Resources.top_b_2d;
                this.btn_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.btn_0.Location = new System.Drawing.Point(10, 10);
                this.btn_0.Margin = new System.Windows.Forms.Padding(1);
                this.btn_0.Name = "btn_0";
                this.btn_0.Size = new System.Drawing.Size(40, 40);
                this.btn_0.TabIndex = 2;
                this.btn_0.Tag = "";
                this.btn_0.UseVisualStyleBackColor = true;
                this.btn_0.CheckedChanged += new System.EventHandler(this.btn_0_CheckedChanged);
                // 
                // btn_hatch
                // 
                this.btn_hatch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.btn_hatch.Image = global::SolriNia.Properties.Resources.hatch_settings;
                this.btn_hatch.Location = new System.Drawing.Point(10, 444);
                this.btn_hatch.Margin = new System.Windows.Forms.Padding(1);
                this.btn_hatch.Name = "btn_hatch";
                this.btn_hatch.Size = new System.Drawing.Size(40, 40);
                this.btn_hatch.TabIndex = 12;
                this.btn_hatch.Tag = "";
                this.btn_hatch.UseVisualStyleBackColor = true;
                this.btn_hatch.Click += new System.EventHandler(this.btn_hatch_Click);
                // 
                // btn_txtgen
                // 
                this.btn_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.btn_txtgen.Image = global::SolriNia.Properties.Resources.label_settings;
                this.btn_txtgen.Location = new System.Drawing.Point(10, 486);
                this.btn_txtgen.Margin = new System.Windows.Forms.Padding(1);
                this.btn_txtgen.Name = "btn_txtgen";
                this.btn_txtgen.Size = new System.Drawing.Size(40, 40);
                this.btn_txtgen.TabIndex = 13;
                this.btn_txtgen.Tag = "";
                this.btn_txtgen.UseVisualStyleBackColor = true;
                this.btn_txtgen.Click += new System.EventHandler(this.btn_txtgen_Click);
                // 
                // btn_layer
                // 
                this.btn_layer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                this.btn_layer.Image = global::SolriNia.Properties.Resources.layer_settings;
                this.btn_layer.Location = new System.Drawing.Point(10, 402);
                this.btn_layer.Margin = new System.Windows.Forms.Padding(1);
                this.btn_layer.Name = "btn_layer";
                this.btn_layer.Size = new System.Drawing.Size(40, 40);
                this.btn_layer.TabIndex = 11;
                this.btn_layer.Tag = "";
                this.btn_layer.UseVisualStyleBackColor = true;
                this.btn_layer.Click += new System.EventHandler(this.btn_layer_Click);
                // 
                // btn_NW
                // 
                this.btn_NW.Appearance = System.Windows.Forms.Appearance.Button;
                this.btn_NW.BackgroundImage = global::SolriNia.Properties.Resources.iso_nw_b_3d;
                this.btn_NW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.btn_NW.Location = new System.Drawing.Point(10, 346);
                this.btn_NW.Margin = new System.Windows.Forms.Padding(1);
                this.btn_NW.Name = "btn_NW";
                this.btn_NW.Size = new System.Drawing.Size(40, 40);
                this.btn_NW.TabIndex = 10;
                this.btn_NW.Tag = "";
                this.btn_NW.UseVisualStyleBackColor = true;
                this.btn_NW.CheckedChanged += new System.EventHandler(this.btn_NW_CheckedChanged);
                // 
                // btn_NE
                // 
                this.btn_NE.Appearance = System.Windows.Forms.Appearance.Button;
                this.btn_NE.BackgroundImage = global::SolriNia.Properties.Resources.iso_ne_b_3d;
                this.btn_NE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.btn_NE.Location = new System.Drawing.Point(10, 304);
                this.btn_NE.Margin = new System.Windows.Forms.Padding(1);
                this.btn_NE.Name = "btn_NE";
                this.btn_NE.Size = new System.Drawing.Size(40, 40);
                this.btn_NE.TabIndex = 9;
                this.btn_NE.Tag = "";
                this.btn_NE.UseVisualStyleBackColor = true;
                this.btn_NE.CheckedChanged += new System.EventHandler(this.btn_NE_CheckedChanged);
                // 
                // btn_SE
                // 
                this.btn_SE.Appearance = System.Windows.Forms.Appearance.Button;
                this.btn_SE.BackgroundImage = global::SolriNia.Properties.Resources.iso_es_b_3d;
                this.btn_SE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
                this.btn_SE.Location = new System.Drawing.Point(10, 262);
                this.btn_SE.Margin = new System.Windows.Forms.Padding(1);
                this.btn_SE.Name = "btn_SE";
                this.btn_SE.Size = new System.Drawing.Size(40, 40);
                this.btn_SE.TabIndex = 8;
                this.btn_SE.Tag = "";
                this.btn_SE.UseVisualStyleBackColor = true;
                this.btn_SE.CheckedChanged += new System.EventHandler(this.btn_SE_CheckedChanged);
                // 
                // displayImage1
                // 
                this.displayImage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
                this.displayImage1.BackColor = System.Drawing.SystemColors.Control;
                this.displayImage1.Cursor = System.Windows.Forms.Cursors.Default;
                this.displayImage1.Location = new System.Drawing.Point(54, 12);
                this.displayImage1.Name = "displayImage1";
                this.displayImage1.Size = new System.Drawing.Size(459, 514);
                this.displayImage1.TabIndex = 27;
                this.displayImage1.TabStop = false;
                // 
                // ExtrDlg
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(892, 566);
                this.Controls.Add(this.displayImage1);
                this.Controls.Add(this.btn_SE);
                this.Controls.Add(this.btn_NE);
                this.Controls.Add(this.btn_NW);
                this.Controls.Add(this.btn_hatch);
                this.Controls.Add(this.btn_txtgen);
                this.Controls.Add(this.btn_layer);
                this.Controls.Add(this.btn_SW);
                this.Controls.Add(this.btn_E);
                this.Controls.Add(this.TabCtrl);
                this.Controls.Add(this.btn_S);
                this.Controls.Add(this.btn_N);
                this.Controls.Add(this.btn_W);
                this.Controls.Add(this.btn_0);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MinimumSize = new System.Drawing.Size(892, 566);
                this.Name = "ExtrDlg";
                this.Text = "ATHENA Extrusion";
                this.Controls.SetChildIndex(this.btn_0, 0);
                this.Controls.SetChildIndex(this.btn_W, 0);
                this.Controls.SetChildIndex(this.btn_N, 0);
                this.Controls.SetChildIndex(this.btn_S, 0);
                this.Controls.SetChildIndex(this.TabCtrl, 0);
                this.Controls.SetChildIndex(this.btn_E, 0);
                this.Controls.SetChildIndex(this.btn_SW, 0);
                this.Controls.SetChildIndex(this.btn_layer, 0);
                this.Controls.SetChildIndex(this.btn_txtgen, 0);
                this.Controls.SetChildIndex(this.btn_hatch, 0);
                this.Controls.SetChildIndex(this.btn_NW, 0);
                this.Controls.SetChildIndex(this.btn_NE, 0);
                this.Controls.SetChildIndex(this.btn_SE, 0);
                this.Controls.SetChildIndex(this.displayImage1, 0);
                this.Controls.SetChildIndex(this.panel4, 0);
                this.panel4.ResumeLayout(false);
                this.TabCtrl.ResumeLayout(false);
                this.tab_main.ResumeLayout(false);
                this.gb_geo.ResumeLayout(false);
                this.gb_geo.PerformLayout();
                this.gb_prop.ResumeLayout(false);
                this.gb_prop.PerformLayout();
                this.tab_admin.ResumeLayout(false);
                this.gb_prop2.ResumeLayout(false);
                this.gb_prop2.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

        }
        #endregion
    }
}
