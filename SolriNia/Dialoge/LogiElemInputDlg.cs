/*
 * Edits one element's settings, which live in the shared configuration store under the
 * "*LOGI_ELEM*" and "*LOGI_INPUT*" keys rather than in the controls. DlgInit picks the starting
 * tab from the stored MODE and fills that tab. Every control event passes a string key to
 * ath_logi_elem_input_action. That method reads the current values back from the store, writes the
 * one that changed and, where derived values depend on it, reruns ath_logi_elem_input_defaults to
 * refill the controls and redraw the preview. m_defaults_is_running makes action ignore the events
 * that defaults raises itself while assigning Checked, Text or selections. The keys "de_inp" and
 * "prototype" close the dialog with m_ret 3 or 4.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DalreLor;

using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    public partial class LogiElemInputDlg : CplForm
    {
        public LogiElemInputDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
            athLogiElemSettingCtrl1.do_image = true;
        }
        /// <summary>
        /// Resources and edit flags are set up before any defaults run, so tb_de already has its
        /// float type, precision and format when ath_logi_elem_input_defaults calls setVal on it.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("ATH_LOGI_146", "LogiKal-Position");
            m_helpTopic = "~_LOGI_ELEM";
            m_bez = "LOGI_ELEM";
            setRscMAP();
            setHelpMAP();
            //
            cplEditProp editFlag = new cplEditProp();
            // One cplEditProp instance is reused: its string settings are applied to tb_position
            // and tb_label first, and only then are its fields switched to float in kDC base units
            // for tb_de.
            editFlag.type = cplTextBox.type.kString;
            tb_position.setEditFlags(editFlag);
            tb_label.setEditFlags(editFlag);
            editFlag.baseUnits = lUnit.kDC;
            editFlag.type = cplTextBox.type.kFloat;
            editFlag.flag = 65;
            editFlag.prec = 1;
            editFlag.format = (lFormat)getFormat();
            tb_de.setEditFlags(editFlag);
             // get default
             string mode = "";
             // A stored MODE of "MAIN" fills the main tab, and "SETTING" lets the settings control
             // load its own defaults. Any other value, including an empty string on first use,
             // writes "MAIN" back and fills the main tab.
             Main.cfgGet(new object[] { "*LOGI_ELEM*", "MODE" }, ref mode);
             if (mode == "MAIN")
             {
                 TabCtrl.SelectedTab = tab_main;
                 ath_logi_elem_input_defaults();
             }
             else if (mode == "SETTING")
             {
                 TabCtrl.SelectedTab = tab_setting;
                 athLogiElemSettingCtrl1.ath_logi_elem_setting_defaults();
             }
             else
             {
                 Main.cfgSet(new object[] { "*LOGI_ELEM*", "MODE" }, "MAIN");
                 ath_logi_elem_input_defaults();
             }
        }
        /// <summary>
        /// Each entry pairs a control name with a resource key and a fallback text, and upd then
        /// applies the whole map, so every entry must be added before that call. The entries that
        /// start with "AthLogiElemSettingCtrl_" are given as literal names because those controls
        /// are not fields of this form.
        /// </summary>
        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));
            //
            RSC_MAP.Add(new CtrlResourceItem(this.tab_main.Name, "ATH_LOGI_023", "Eigenschaften"));
            //
            RSC_MAP.Add(new CtrlResourceItem(this.gb1.Name, "ATH_DCL_BGLA_016", "Kontur"));
            RSC_MAP.Add(new CtrlResourceItem(this.radio_view0.Name, "ATH_MAT009", "Innenansicht"));
            RSC_MAP.Add(new CtrlResourceItem(this.radio_view1.Name, "ATH_LOGI_024", "Außenansicht"));
            // The key carries a suffix after the backslash that matches the " <" in the fallback
            // text; the same pattern appears for the project and prototype buttons.
            RSC_MAP.Add(new CtrlResourceItem(this.btn_de_inp.Name, "ATH_DCL_ST3D_102\\ <", "Einstand <"));
            RSC_MAP.Add(new CtrlResourceItem(this.chk_is_var.Name, "ATH_DCL_BGLA_018", "Einstand variabel"));
            RSC_MAP.Add(new CtrlResourceItem(this.gb2.Name, "ATH_LOGI_025", "Erzeugen"));
            RSC_MAP.Add(new CtrlResourceItem(this.radio_2D.Name, "ATH_DCL_DRAW_002", "Ansicht"));
            RSC_MAP.Add(new CtrlResourceItem(this.radio_3D.Name, "ATH_DCL_ST3D_176", "Volumenkörper"));
            RSC_MAP.Add(new CtrlResourceItem(this.gb3.Name, "ATH_LOGI_088", "Position"));
            RSC_MAP.Add(new CtrlResourceItem(this.lbl_position.Name, "ATH_LOGI_145", "Positionsnummer"));
            RSC_MAP.Add(new CtrlResourceItem(this.lbl_label.Name, "ATH_LOGI_060", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(this.gb4.Name, "ATH_LOGI_141", "Projekt"));
            RSC_MAP.Add(new CtrlResourceItem(this.project_txt.Name, "ATH_OBJ_113", "Auftrag"));
            RSC_MAP.Add(new CtrlResourceItem(this.offer_txt.Name, "ATH_LOGI_109", "Angebot"));
            RSC_MAP.Add(new CtrlResourceItem(this.lot_txt.Name, "ATH_LOGI_110", "Teilauftrag/Los"));
            RSC_MAP.Add(new CtrlResourceItem(this.personincharge_txt.Name, "ATH_LOGI_144", "Sachbearbeiter"));
            RSC_MAP.Add(new CtrlResourceItem(this.project_edit_btn.Name, "ATH_LOGI_141\\...", "Projekt..."));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_prototype.Name, "ATH_LOGI_051\\ <", "Prototyp <"));
            //
            RSC_MAP.Add(new CtrlResourceItem(this.tab_setting.Name, "ATH_LOGI_126", "Einstellungen"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb3", "ATH_LOGI_025", "Erzeugen"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_radio_2D", "ATH_DCL_DRAW_002", "Ansicht"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_radio_3D", "ATH_DCL_ST3D_176", "Volumenkörper"));
            //
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb4", "ATH_LOGI_041", "Darstellen"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_symbol", "ATH_LOGI_026", "Symbol"));
            //
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb5", "ATH_LOGI_114", "Bemaßung"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_dim", "ATH_LOGI_085", "Element"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl1", "ATH_LOGI_127", "Bemaßungsstil"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl2", "ATH_LOGI_128", "Texthöhe eff."));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl3", "ATH_LOGI_129", "Layer"));
            //
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb6", "ATH_LOGI_115", "Beschriftung"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_elem_label", "ATH_LOGI_085", "Element"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_panel_label", "ATH_LOGI_116", "Einsätze"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_bar_label", "ATH_CS_LOGI_001", "Stäbe"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl4", "ATH_LOGI_127", "Bemaßungsstil"));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl5", "ATH_LOGI_128", "Texthöhe eff."));
            RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl6", "ATH_LOGI_129", "Layer"));

            upd("RSC", Controls);
        }

        /// <summary>
        /// Help texts are registered only for the three standard buttons of the base form.
        /// </summary>
        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }
        /// <summary>
        /// Steps back to the previous contour entry; action wraps the index and reloads the tab.
        /// </summary>
        private void btn_prev_Click(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("prev");
        }
        private void btn_next_Click(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("next");
        }
        /// <summary>
        /// Storing the mode here makes the next DlgInit reopen on the same tab, and the chosen tab
        /// is then refilled from the store. This goes through action0, which has no
        /// m_defaults_is_running check.
        /// </summary>
        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TabCtrl.SelectedTab == tab_main) ath_logi_elem_input_action0("main");
            else if (TabCtrl.SelectedTab == tab_setting) ath_logi_elem_input_action0("setting");
        }
        private void radio_view0_Click(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("view0");
        }
        private void radio_view1_Click(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("view1");
        }
        private void btn_de_inp_Click(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("de_inp");
        }
        /// <summary>
        /// Runs the update only when the text was edited, so tabbing through an unchanged box
        /// neither rewrites DE nor rebuilds the preview.
        /// </summary>
        private void tb_de_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified) ath_logi_elem_input_action("de");
        }
        /// <summary>
        /// This event also fires when defaults assigns chk_is_var.Checked; the guard at the top of
        /// action makes those calls return without doing anything.
        /// </summary>
        private void chk_is_var_CheckedChanged(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("is_var");
        }
        private void radio_2D_Click(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("2D");
        }
        private void radio_3D_Click(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("3D");
        }
        private void tb_position_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified) ath_logi_elem_input_action("position");
        }
        /// <summary>
        /// A change of selection that happens while defaults is running is ignored by the guard in
        /// action.
        /// </summary>
        private void cb_country_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("country");
        }
        private void btn_label_edit_Click(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("label_edit");
        }
        private void tb_label_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified) ath_logi_elem_input_action("label");
        }
        private void project_edit_btn_Click(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("project_edit");
        }
        private void btn_prototype_Click(object sender, EventArgs e)
        {
            ath_logi_elem_input_action("prototype");
        }
        /// <summary>
        /// Handles only the two tab keys: it stores the mode and reloads the matching page.
        /// </summary>
        private void ath_logi_elem_input_action0(string key)
        {
            if (key == "main")
            {
                Main.cfgSet(new object[] { "*LOGI_ELEM*", "MODE" }, "MAIN");
                ath_logi_elem_input_defaults();
            }
            else if (key == "setting")
            {
                Main.cfgSet(new object[] { "*LOGI_ELEM*", "MODE" }, "SETTING");
                athLogiElemSettingCtrl1.ath_logi_elem_setting_defaults();
            }
        }
        /// <summary>
        /// Rebuilds the whole main tab from the store, and it is the single place where the derived
        /// contour data is computed. Other handlers write a value and call it again. It writes DL,
        /// DE, IDX, COUNTRY, LABEL, OUTL and MTX back, so later calls to action read consistent
        /// values.
        /// </summary>
        private void ath_logi_elem_input_defaults()
        {
            // While this flag is set, the control events raised by the assignments below are
            // dropped by action; it is cleared on the last line.
            m_defaults_is_running = true;
            // get country
            string country = "";
            // When the element has no country of its own, the global "_COUNTRY" value is used,
            // because cfgGet returns false for a missing key.
            if (!Main.cfgGet(new object[] { "*LOGI_ELEM*", "COUNTRY" }, ref country))
                Main.cfgGet("_COUNTRY", ref country);
            // get label
            string label = "";
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "LABEL" }, ref label);
            // A non-empty label without a backslash is passed through Main.bezSet for the current
            // country before it is stored back at 800. A label that already contains a backslash
            // is kept as read.
            if (label.Length > 0 && label.IndexOf("\\") == -1)
                Main.bezSet(ref label, label, country);
            // get de
            double de = 0.0;
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "DE" }, ref de);
            // get view
            int view = 0;
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "VIEW" }, ref view);
            // get current parm
            de = 0.0;
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "DE" }, ref de);
            bool is_var = false;
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "IS_VAR" }, ref is_var);
            bool is_solid = false;
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "SOLID" }, ref is_solid);
            lUnit insUnit = lUnit.kDC;
            insUnit = Main.acadUnitGet();
            // This matrix is a uniform scale from the current drawing units to kDC. It is applied
            // to the outline before the outline is stored at 839.
            Matrix3d mtx_offset_units = cpl_g_mtx_units(insUnit, lUnit.kDC);
            string position = "";
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "POSITION" }, ref position);
            Ename ename0 = new Ename();
            // The BUILD entity is opened only when it is found in the store; the close at 920 is
            // guarded by the same flag.
            bool is_build0 = Main.cfgGet(new object[] { "*LOGI_ELEM*", "BUILD" }, ref ename0);
            DtaFilePointer dfp0 = new DtaFilePointer();
            if (is_build0)
                dfp0 = DtaFilePointer.open(DtaType.kENTITY, DtaFilePointer.kReadWrite, ename0);
            Ename EN_A4proj = Main.buildObjProject(ename0);
            DtaFilePointer dfp1 = new DtaFilePointer();
            bool is_buildObjProject = false;
            // The project entity counts as present only when both parts of its Ename are non-zero,
            // and only then is it opened and later closed at 919.
            if (EN_A4proj != null && EN_A4proj.e0 != 0 && EN_A4proj.e1 != 0)
            {
                is_buildObjProject = true;
                dfp1 = DtaFilePointer.open(DtaType.kENTITY, DtaFilePointer.kReadWrite, EN_A4proj);
            }
            // input
            VertexArray vla0 = new VertexArray();
            Main.cfgGet(new object[] { "*LOGI_INPUT*", "VL" }, ref vla0);

            Main.cfgSet(new object[] { "*LOGI_ELEM*", "COUNTRY" }, country);
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "LABEL" }, label);
            cb_country.selectCountry(country);
            tb_label.Text = Main.bezGet(label, country);
            VertexArray outl = new VertexArray();
            double[] de_a = new double[] { };
            int idx = 0;
            // #133302 Bei Einstand variabel 
            if (vla0 != null && vla0.len() > 1)
            {
                Main.cfgGet(new object[] { "*LOGI_INPUT*", "DL" }, ref de_a);
                if (de_a.Length == 0)
                {
                    de_a = new double[] { de };
                    while (de_a.Length < vla0.len())
                        de_a = CplArray.Append(de_a, de_a[de_a.Length - 1]);
                }
                idx = 0;
                Main.cfgGet(new object[] { "*LOGI_INPUT*", "IDX" }, ref idx);
                // A stored index past the end is reset to 0; for example, index 5 with 3 entries
                // becomes 0.
                idx = (vla0.len() > 0 && idx < vla0.len()) ? idx : 0;
                outl = new VertexArray(vla0);
                // Each entry of the copy is offset by its own distance from de_a, and the field
                // then shows the distance at the current index.
                outl.offset(de_a);
                de = de_a[idx];
            }
            // These values are written back even when no offset was computed; DL is then stored
            // empty with index 0.
            Main.cfgSet(new object[] { "*LOGI_INPUT*", "DL" }, de_a);
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "DE" }, de);
            Main.cfgSet(new object[] { "*LOGI_INPUT*", "IDX" }, idx);
            if (outl.len() > 0)
            {
                Point3d extmin = new Point3d();
                // The first point returned by Main.gVlExtmax serves as the reference corner. If
                // the list is empty, the corner stays at the origin.
                System.Collections.ArrayList extminAryLst = Main.gVlExtmax(outl);
                if (extminAryLst.Count > 0)
                {
                    extmin = (Point3d)extminAryLst[0];
                }
                VertexArray vla2 = new VertexArray(outl);
                // The outline is moved so that the reference corner sits at the origin. MTX is the
                // UCS matrix with its origin placed on that corner, so OUTL and MTX together put
                // the outline back in place.
                vla2.move(extmin.asVector().scale(-1));
                Matrix3d mtx = Main.gMtxUcs();
                extmin.transformBy(mtx);
                mtx.setCoordSystem(extmin, mtx.axis(0), mtx.axis(1), mtx.axis(2));
                Main.cfgSet(new object[] { "*LOGI_ELEM*", "OUTL" }, vla2.transformBy(mtx_offset_units));
                Main.cfgSet(new object[] { "*LOGI_ELEM*", "MTX" }, mtx);
                //
                tb_de.setVal(de);
                chk_is_var.Checked = is_var;
                // Stepping is only offered when the distance is variable, since only then does
                // each entry have its own value to edit.
                btn_prev.Enabled = is_var;
                btn_next.Enabled = is_var;
            }
            else
            {
                tb_de.Text = "";
                foreach (Control control in new Control[] { tb_de, chk_is_var, btn_prev, btn_next, btn_de_inp, btn_prototype })
                    control.Enabled = false;
            }
            // Both radios are cleared first, so a stored VIEW other than 0 or 1 leaves neither
            // checked.
            radio_view0.Checked = false; radio_view1.Checked = false;
            if (view == 0) radio_view0.Checked = true;
            else if (view == 1) radio_view1.Checked = true;
            radio_2D.Checked = false; radio_3D.Checked = false;

            // "2D" stores null for SOLID, which reads back as false here and selects the view
            // option.
            if (is_solid)
                radio_3D.Checked = true;
            else
                radio_2D.Checked = true;
            // project
            string name = "";
            dfp1.lobjGet("NAME", ref name);
            project_lbl.Text = name;
            label = "";
            dfp1.lobjGet("LABEL", ref label);
            project_label_lbl.Text = Main.bezGet(label, "-1");
            string offer = "";
            dfp1.lobjGet("OFFER", ref offer);
            // The offer row is shown only when the project has a non-empty OFFER value.
            if (offer.Length > 0)
            {
                offer_txt.Visible = true;
                offer_lbl.Visible = true;
                offer_txt.Text = Main.msgGet("ATH_LOGI_109", "Angebot");
                offer_lbl.Text = offer;
            }
            else
            {
                offer_txt.Visible = false;
                offer_lbl.Visible = false;
            }
            tb_position.Text = position;
            // When the build entity is the project itself, the lot row is hidden; otherwise it
            // shows the NAME and LABEL of the build entity.
            if (EN_A4proj != null && EN_A4proj.Equals(ename0))
            {
                lot_txt.Visible = false;
                lot_lbl.Visible = false;
                lot_label_lbl.Visible = false;
            }
            else
            {
                lot_txt.Visible = true;
                lot_lbl.Visible = true;
                lot_label_lbl.Visible = true;
                lot_txt.Text = Main.msgGet("ATH_LOGI_110", "Teilauftrag/Los");
                // 
                name = "";
                dfp0.lobjGet("NAME", ref name);
                lot_lbl.Text = name;
                label = "";
                dfp0.lobjGet("LABEL", ref label);
                lot_label_lbl.Text = Main.bezGet(label);
            }
            string personincharge = "";
            Main.buildDataGet(ename0, "PERSONINCHARGE", ref personincharge);
            personincharge_lbl.Text = personincharge;
            if (outl.len() > 0)
            {
                dp_img.Enabled = true;
                DataItem parm = new DataItem();
                // IDX is passed only for a variable distance. Without it, image_logi_input gets -1
                // and highlights no entry.
                if (is_var)
                    parm.set("IDX", idx);
                image_logi_input(vla0, outl, parm);
            }
            else
            {
                dp_img.Enabled = false;
            }
            if (is_buildObjProject) DtaFilePointer.close(ref dfp1);
            if (is_build0) DtaFilePointer.close(ref dfp0);
            m_defaults_is_running = false;
            
        }
        /// <summary>
        /// Reads every value fresh from the store on each call, applies the change that belongs to
        /// key, and closes both opened pointers at the end. This includes the keys that call Close.
        /// </summary>
        private void ath_logi_elem_input_action(string key)
        {
            // Drops events that ath_logi_elem_input_defaults causes while it fills the controls,
            // which would otherwise re-enter it.
            if (m_defaults_is_running) return;
            // get country
            string country = "";
            if (!Main.cfgGet(new object[] { "*LOGI_ELEM*", "COUNTRY" }, ref country))
                Main.cfgGet("_COUNTRY", ref country);
            // get label
            string label = "";
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "LABEL" }, ref label);
            // get de
            double de = 0.0;
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "DE" }, ref de);
            // get view
            int view = 0;
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "VIEW" }, ref view);
            // get current parm
            de = 0.0;
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "DE" }, ref de);
            bool is_var = false;
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "IS_VAR" }, ref is_var);
            // input
            VertexArray vla0 = new VertexArray();
            Main.cfgGet(new object[] { "*LOGI_INPUT*", "VL" }, ref vla0);
            double[] de_a = new double[] { };
            Main.cfgGet(new object[] { "*LOGI_INPUT*", "DL" }, ref de_a);
            int idx = 0;
            Main.cfgGet(new object[] { "*LOGI_INPUT*", "IDX" }, ref idx);
            // project
            Ename ename0 = new Ename();
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "BUILD" }, ref ename0);
            DtaFilePointer dfp0 = DtaFilePointer.open(DtaType.kENTITY, DtaFilePointer.kReadWrite, ename0);
            Ename EN_A4proj = Main.buildObjProject(ename0);
            DtaFilePointer dfp1 = DtaFilePointer.open(DtaType.kENTITY, DtaFilePointer.kReadWrite, EN_A4proj);
            string position = "";
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "POSITION" }, ref position);
            //
            if (key == "prev")
            {
                // Wraps around: with 3 entries, prev from index 0 goes to 2, and next from 2 at
                // 970 goes to 0. The tab is then reloaded for the new index.
                int idx0 = idx - 1;
                idx0 = (idx0 < 0) ? vla0.len() - 1 : idx0;
                Main.cfgSet(new object[] { "*LOGI_INPUT*", "IDX" }, idx0);
                ath_logi_elem_input_defaults();
            }
            else if (key == "next")
            {
                int idx0 = idx + 1;
                idx0 = (idx0 >= vla0.len()) ? 0 : idx0;
                Main.cfgSet(new object[] { "*LOGI_INPUT*", "IDX" }, idx0);
                ath_logi_elem_input_defaults();
            }
            else if (key == "view0")
            {
                Main.cfgSet(new object[] { "*LOGI_ELEM*", "VIEW" }, 0);
            }
            else if (key == "view1")
            {
                Main.cfgSet(new object[] { "*LOGI_ELEM*", "VIEW" }, 1);
            }
            else if (key == "de_inp")
            {
                // Ends the dialog with code 3 so the caller can take the distance input; the
                // pointers are still closed below.
                m_ret = 3;
                Close();
            }
            else if (key == "de")
            {
                // Acts only when the parsed value differs from the stored one. With a variable
                // distance, only the entry at idx is replaced: {20, 20, 20} with idx 1 and 25
                // gives {20, 25, 20}. Otherwise every entry becomes the new value.
                double de0 = de;
                tb_de.getVal(ref de0);
                if (de0 != de)
                {
                    tb_de.setVal(de0);
                    Main.cfgSet(new object[] { "*LOGI_ELEM*", "DE" }, de0);
                    if (is_var)
                    {
                        double[] de_a0 = new double[] { };
                        for (int i = 0; i < de_a.Length; i++)
                        {
                            if (idx == i) de_a0 = CplArray.Append(de_a0, de0);
                            else de_a0 = CplArray.Append(de_a0, de_a[i]);
                        }
                        de_a = new double[de_a0.Length];
                        de_a = de_a0;
                    }
                    else
                    {
                        de_a = new double[] { de0 };
                        while (de_a.Length < vla0.len())
                            de_a = CplArray.Append(de_a, de_a[de_a.Length - 1]);
                    }
                    Main.cfgSet(new object[] { "*LOGI_INPUT*", "DL" }, de_a);
                    ath_logi_elem_input_defaults();
                }
            }
            else if (key == "is_var")
            {
                // Stored as 1 or 0. Switching the option off copies the current distance to every
                // entry, so all contours get the same offset again.
                if (chk_is_var.Checked)
                {
                    Main.cfgSet(new object[] { "*LOGI_ELEM*", "IS_VAR" }, 1);
                }
                else
                {
                    Main.cfgSet(new object[] { "*LOGI_ELEM*", "IS_VAR" }, 0);
                    de_a = new double[] { de };
                    while (de_a.Length < vla0.len())
                        de_a = CplArray.Append(de_a, de_a[de_a.Length - 1]);
                    Main.cfgSet(new object[] { "*LOGI_INPUT*", "DL" }, de_a);
                }
                ath_logi_elem_input_defaults();
            }
            else if (key == "2D")
            {
                Main.cfgSet(new object[] { "*LOGI_ELEM*", "SOLID" }, null);
            }
            else if (key == "3D")
            {
                Main.cfgSet(new object[] { "*LOGI_ELEM*", "SOLID" }, 1);
            }
            else if (key == "position")
            {
                // The typed text is normalised with strName and strIncrement with step 0. An empty
                // result falls back to the stored position. The value is then stepped by 1 until
                // no other position of the same project uses it.
                string position0 = tb_position.Text;
                position0 = Main.strName(position0);
                Main.strIncrement(ref position0, 0);
                position0 = (position0 != "") ? position0 : position;

                string[] position_a = new string[] { };
                Main.buildPositions(ref position_a, EN_A4proj);
                while (CplArray.Contains(position_a, position0))
                {
                    Main.strIncrement(ref position0, 1);
                }
                tb_position.Text = position0;
                Main.cfgSet(new object[] { "*LOGI_ELEM*", "POSITION" }, position0);
            }
            else if (key == "project_edit")
            {
                Ename EN_new = SolriNia.LspDlg.buildSelectMenu();
                DtaFilePointer dfp2 = new DtaFilePointer();
                if (EN_new != null) 
                    dfp2 = DtaFilePointer.open(DtaType.kENTITY, DtaFilePointer.kReadWrite, EN_new);
                // A build counts as changed when there was none before, or when either part of the
                // selected Ename differs from the stored one. Choosing nothing, or the same build,
                // changes nothing.
                bool is_test0 = (EN_new != null && ename0 == null); // Neuer Build
                bool is_test1 = (!is_test0 && EN_new != null && (EN_new.e0 != ename0.e0 || EN_new.e1 != ename0.e1));
                if (is_test0 || is_test1)
                {
                    Main.cfgSet(new object[] { "*LOGI_ELEM*", "BUILD" }, EN_new);
                    EN_A4proj = new Ename();
                    EN_A4proj = Main.buildObjProject(EN_new);
                    //
                    string[] position_a = new string[] { };
                    Main.buildPositions(ref position_a, EN_A4proj);
                    // The current position is made unique within the new project's positions
                    // before the tab is reloaded.
                    while (CplArray.Contains(position_a, position))
                    {
                        Main.strIncrement(ref position, 1);
                    }
                    Main.cfgSet(new object[] { "*LOGI_ELEM*", "POSITION" }, position);
                    ath_logi_elem_input_defaults();
                }
                if (EN_new != null) 
                    DtaFilePointer.close(ref dfp2);
            }
            else if (key == "country")
            {
                // Only the displayed text is rendered for the new country; the stored LABEL stays
                // as it was, and the country code is stored for the next call.
                string country0 = cb_country.getCountryCode(cb_country.SelectedIndex);
                tb_label.Text = Main.bezGet(label, country0);
                Main.cfgSet(new object[] { "*LOGI_ELEM*", "COUNTRY" }, country0);
            }
            else if (key == "label_edit")
            {
                // An empty return leaves the stored label and the text box unchanged.
                string label0 = btn_label_edit.Clicked(label, country);
                if (label0.Length > 0)
                {
                    tb_label.Text = Main.bezGet(label0, country);
                    Main.cfgSet(new object[] { "*LOGI_ELEM*", "LABEL" }, label0);
                }
            }
            else if (key == "label")
            {
                // Validate updates label by reference for the current country, and that result is
                // stored.
                tb_label.Validate(ref label, country);
                Main.cfgSet(new object[] { "*LOGI_ELEM*", "LABEL" }, label);
            }
            else if (key == "prototype")
            {
                // Ends the dialog with code 4 for the prototype pick.
                m_ret = 4;
                Close();
            }
            DtaFilePointer.close(ref dfp1);
            DtaFilePointer.close(ref dfp0);
        }
        /// <summary>
        /// Replaces the preview with the display list built for entity e and zooms to fit.
        /// </summary>
        private void image_logi(Ename e, DataItem parm)
        {
            dp_img.gdx().clear();
            GdxInterface displayList0 = Main.gdx_image_logi(e, parm);
            dp_img.gdx().AddDisplayList(displayList0);
            dp_img.zoomExtents();
        }
        /// <summary>
        /// Handlers for the settings control's preview events; each one forwards its arguments to
        /// the matching drawing method of this form.
        /// </summary>
        private void athLogiElemSettingCtrl1_UpdateImage(object sender, Ename e, DataItem parm)
        {
            image_logi(e, parm);
        }
        private void athLogiElemSettingCtrl1_UpdateImage2(object sender, VertexArray vl, VertexArray outl, DataItem parm)
        {
            image_logi_input(vl, outl, parm);
        }
        private void athLogiElemSettingCtrl1_ClearImage(object sender, EventArgs e)
        {
              // Only disables the preview; the drawn content is left as it is.
              dp_img.Enabled = false;
        }
        /// <summary>
        /// Converts a scale of 1.0 from insunit0 to insunit1, then builds a matrix that applies
        /// that factor equally on all three axes with no rotation.
        /// </summary>
        private Matrix3d cpl_g_mtx_units(lUnit insunit0, lUnit insunit1)
        {
            double scale0 = 1.0;
            Main.acad_unit_cv(ref scale0, insunit0, insunit1);
            Matrix3d mtx = new Matrix3d();
            mtx.setToSRM(new Point3d(scale0, scale0, scale0), 0.0);
            return mtx;
        }
        /// <summary>
        /// Looks up the library for offer and order in the "LOGI_OFFER" dictionary and compares the
        /// NAME of its ELEVATION entries with position. If the library is not listed, the result is
        /// false.
        /// </summary>
        private bool ath_logi_object_pos_exist(string offer, string order, string position)
        {
            bool pos_exist = false;
            string libName = LogiElemOfferDlg.ath_logi_object_libname(offer, order);
            if (CplArray.Contains(Main.dictDir("LOGI_OFFER"), libName))
            {
                Ename ename0 = Main.dictObj(new string[] { "LOGI_OFFER", libName });

                DtaFilePointer dfp0 = DtaFilePointer.open(DtaType.kENTITY, DtaFilePointer.kReadWrite, ename0);
                DataKey key = new DataKey();
                key.set("ELEVATION");
                if (dfp0 != null)
                {
                    DataItem data1 = dfp0.get(key);
                    object[] position_a = new object[] { };
                    if (data1 != null)
                        data1.getKeyList(ref position_a);
                    // Empty keys are removed before the loop, so the (int) cast only sees the
                    // remaining keys.
                    position_a = CplArray.Remove(position_a, "");
                    for (int i = 0; i < position_a.Length; i++)
                    {
                        string position0 = "";
                        if (dfp0.lobjGet(new object[] { "ELEVATION", (int)position_a[i],  "NAME" }, ref position0))
                            pos_exist = (position0 == position);
                    }
                }
                DtaFilePointer.close(ref dfp0);
            }
            return pos_exist;
        }
        /// <summary>
        /// Draws the input contours, a point marker on the current one, and the offset contours on
        /// top, then zooms to fit.
        /// </summary>
        private void image_logi_input(VertexArray outl0, VertexArray outl, DataItem parm)
        {
            dp_img.gdx().clear();

            int idx = -1;
            // idx stays -1 when parm is null or has no IDX, and then no entry is highlighted and
            // no marker is drawn.
            if (parm != null) parm.get("IDX", ref idx);
            // All
            for (int i = 0; i < outl0.len(); i++)
            {
                int AtChecked = (idx != -1 && i == idx) ? 1 : 2;
                // The colour number sits in bits 8 to 11: the current entry gets 1 << 8 = 0x100
                // and the other entries get 2 << 8 = 0x200. The offset loop below uses 0x300 for
                // the non-current entries.
                uint color = (uint)(AtChecked << 8 & 0xf00); // colorNo
                dp_img.gdx().imageVl(null, color, new VertexArray(outl0.getVertex(i)), new Color());
            }
            // Eins
            if (idx != -1)
            {
                Point3d pt = new Point3d(outl0.getVertex(idx).mid());
                uint color = 0x100;
                double pdsize = 0.0;
                // The marker uses twice the stored PDSIZE; if that setting is missing, the size
                // stays 0.0.
                if (Main.cfgGet(new object[] { "ATH_MENU", "COLOR", "PDSIZE" }, ref pdsize))
                    pdsize *= 2.0;
                dp_img.gdx().imagePt(null, color, pt, new Color(), Matrix3d.kIdentity, pdsize, 3);
            }
            // All
            for (int i = 0; i < outl.len(); i++)
            {
                int AtChecked = (idx != -1 && i == idx) ? 1 : 3;
                uint color = (uint)(AtChecked << 8 & 0xf00); // colorNo 
                dp_img.gdx().imageVl(null, color, new VertexArray(outl.getVertex(i)), new Color());
            }
            dp_img.zoomExtents();
        }
    }
}
