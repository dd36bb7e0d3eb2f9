/*
 * Edits the properties of one bar object in a two-tab WinForms dialog and keeps every choice in a
 * shared configuration tree reached through Main.cfgGet and Main.cfgSet, mostly under the
 * "*BAR_PROP*" and "*BT_VIS*" roots. Event handlers write one value into that tree and then call a
 * matching defaults routine. That routine rereads the tree and the bar object opened by objOpen,
 * then rewrites the controls. While a defaults routine runs, m_defaults_is_running is true, so
 * handlers ignore the control changes it makes instead of writing them back. The parameter tab
 * also redraws a preview of the bar in imgDp through image(parm).
 */
using SolriNia.Basics;
using SolriNia.Controls;
using DalreLor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Dialoge {
    /// <summary>
    /// Dialog form built on CplForm. Apart from its controls it declares no fields: the guard flag
    /// m_defaults_is_running and the other m_ members, RSC_MAP, HLP_MAP, panel4 and the OK, Cancel
    /// and Help buttons are inherited, and dialog state is kept in the configuration tree.
    /// </summary>
    public class BarPropDlg : CplForm {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Preview surface. image(parm) clears its gdx() canvas, draws the bar into it and then
        /// zooms to fit.
        /// </summary>
        private SolriNia.Controls.CplDisplayImage imgDp;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage parmTab;
        private System.Windows.Forms.TabPage viewTab;
        /// <summary>
        /// Shows the label Main.lobjLabel builds for the edited object; defaults0 and parmDefaults0
        /// both refresh it.
        /// </summary>
        private System.Windows.Forms.Label labelLbl;
        private System.Windows.Forms.GroupBox gb8;
        private System.Windows.Forms.RadioButton orderRadio;
        private System.Windows.Forms.RadioButton classRadio;
        private System.Windows.Forms.ListBox btLstLb;
        private System.Windows.Forms.Button visOnBtn;
        private System.Windows.Forms.Button visOffBtn;
        private System.Windows.Forms.GroupBox gb11;
        private System.Windows.Forms.CheckBox bgrSepChk;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.RadioButton axisRadio;
        private System.Windows.Forms.RadioButton rectRadio;
        private System.Windows.Forms.RadioButton cutRadio;
        private System.Windows.Forms.RadioButton fullRadio;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.RadioButton vmode0Radio;
        private System.Windows.Forms.RadioButton vmode2Radio;
        private System.Windows.Forms.RadioButton vmode4Radio;
        private System.Windows.Forms.GroupBox gb6;
        private System.Windows.Forms.RadioButton barAxRadio;
        private System.Windows.Forms.RadioButton barSolidRadio;
        private System.Windows.Forms.GroupBox gb7;
        private System.Windows.Forms.RadioButton barLconRadio;
        private System.Windows.Forms.RadioButton barLsolRadio;
        private System.Windows.Forms.RadioButton barLbarRadio;
        private SolriNia.Controls.CplFlowLayoutForPopup athFlowLayoutForPopup1;
        private SolriNia.Controls.CplModalPopup planangPop;
        private System.Windows.Forms.Button planangGetBtn;
        /// <summary>
        /// Editable angle in degrees; the configuration stores the same value in radians under
        /// PARM/PLANANG.
        /// </summary>
        private SolriNia.Controls.cplTextBox planangSetTb;
        /// <summary>
        /// The min and max boxes are disabled in the designer and only display the object's
        /// PLANANG_MIN and PLANANG_MAX as filled by parmPlanangDefaults.
        /// </summary>
        private SolriNia.Controls.cplTextBox planangMinTb;
        private SolriNia.Controls.cplTextBox planangMaxTb;
        private SolriNia.Controls.CplModalPopup glazingPop;
        /// <summary>
        /// Items are added in the same sorted order as the keys of the object's GLAZING/GD entry,
        /// so a combo index selects the key at that array position.
        /// </summary>
        private System.Windows.Forms.ComboBox gd1Cb;
        private System.Windows.Forms.ComboBox gd2Cb;
        private System.Windows.Forms.CheckBox isGd2Chk;
        private System.Windows.Forms.CheckBox isGd1Chk;
        private SolriNia.Controls.CplModalPopup exchgPop;
        private System.Windows.Forms.Label exchgLstLbl;
        private System.Windows.Forms.Label partsLbl;
        private System.Windows.Forms.ListBox exchgLstLb;
        private System.Windows.Forms.ListBox partsLb;
        private SolriNia.Controls.CplModalPopup surfacePop;
        private System.Windows.Forms.GroupBox surface2Gb;
        private System.Windows.Forms.Button surface2Btn;
        private System.Windows.Forms.Label label2Lbl;
        private System.Windows.Forms.Label name2Lbl;
        private System.Windows.Forms.PictureBox color2Pb;
        private System.Windows.Forms.CheckBox isSurface2Chk;
        private System.Windows.Forms.GroupBox surface1Gb;
        private System.Windows.Forms.Button surface1Btn;
        private System.Windows.Forms.Label label1Lbl;
        private System.Windows.Forms.Label name1Lbl;
        private System.Windows.Forms.PictureBox color1Pb;
        private System.Windows.Forms.CheckBox isSurface1Chk;
        private System.Windows.Forms.GroupBox totalGb;
        private System.Windows.Forms.Button surfaceTotalBtn;
        private System.Windows.Forms.Label labelTotalLbl;
        private System.Windows.Forms.Label nameTotalLbl;
        private System.Windows.Forms.PictureBox colorTotalPb;
        private System.Windows.Forms.CheckBox isTotalChk;
        private System.Windows.Forms.Label btLstLbl;
        private System.Windows.Forms.ComboBox btLstCb;
        private SolriNia.Controls.CplModalPopup stretchPop;
        private System.Windows.Forms.Label ddLbl;
        private System.Windows.Forms.Label dbLbl;
        private System.Windows.Forms.Button ddGetBtn;
        private SolriNia.Controls.cplTextBox ddSetTb;
        private SolriNia.Controls.cplTextBox ddMinTb;
        private SolriNia.Controls.cplTextBox ddMaxTb;
        private System.Windows.Forms.Button dbGetBtn;
        private SolriNia.Controls.cplTextBox dbSetTb;
        private SolriNia.Controls.cplTextBox dbMinTb;
        private SolriNia.Controls.cplTextBox dbMaxTb;
        private SolriNia.Controls.CplModalPopup strutPop;
        private System.Windows.Forms.Label consLbl;
        private System.Windows.Forms.ComboBox consCb;
        private System.Windows.Forms.Button resetBtn;
        private System.Windows.Forms.CheckBox isMultipleChk;

        /// <summary>
        /// m_isInitialized is set only after InitializeComponent has created every control.
        /// </summary>
        public BarPropDlg() {
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// Override that prepares the dialog. It sets the title, the help topic and the name
        /// BAR_PROP, registers localized texts and help, configures the numeric text boxes, and
        /// finally fills the controls outside the tabs through defaults0.
        /// </summary>
        public override void DlgInit() {
            setFormText("ATH_BAR_088", "Eigenschaften");
            m_helpTopic = "ath_bar_prop";
            m_bez = "BAR_PROP";
            // setRscMAP applies its texts at once through upd, so it relies on the controls built
            // in the constructor.
            setRscMAP();
            setHelpMAP();


            // initialize angle textboxes
            cplEditProp editProp = new cplEditProp();
            // Angle boxes use kAngle with two decimals; the flag value 7 is passed through to
            // cplTextBox unchanged.
            editProp.type = cplTextBox.type.kAngle;
            editProp.flag = 7;
            editProp.prec = 2;
            planangMaxTb.setEditFlags(editProp);
            planangMinTb.setEditFlags(editProp);
            planangSetTb.setEditFlags(editProp);

            // initialize float textboxes
            editProp.type = cplTextBox.type.kFloat;
            // The number format comes from getFormat(), cast to lFormat, so the width and
            // thickness boxes follow the form's formatting.
            editProp.format = (lFormat)getFormat();
            dbMaxTb.setEditFlags(editProp);
            dbMinTb.setEditFlags(editProp);
            dbSetTb.setEditFlags(editProp);
            ddMaxTb.setEditFlags(editProp);
            ddMinTb.setEditFlags(editProp);
            ddSetTb.setEditFlags(editProp);

            string mode = "";
            Main.cfgGet(new object[] { "*BAR_PROP*", "MODE" }, ref mode);


            // do all defaults
            defaults0();
        }


        /// <summary>
        /// Each entry maps a control name to a resource id and a German fallback text. The popup
        /// buttons are listed under the strings planangBtn, glazingBtn, exchgBtn, surfaceBtn,
        /// stretchBtn and strutBtn. These strings equal the Tag set on each popup's InternalButton,
        /// whose Name is "InternalButton" for all six.
        /// </summary>
        private void setRscMAP() {
            RSC_MAP.Add(new CtrlResourceItem("planangBtn", "ATH_BAR_161", "Flächenwinkel"));
            RSC_MAP.Add(new CtrlResourceItem("glazingBtn", "ATH_BAR_162", "Einspannung"));
            RSC_MAP.Add(new CtrlResourceItem(this.isGd1Chk.Name, "ATH_DCL_ST3D_353", "links"));
            RSC_MAP.Add(new CtrlResourceItem(this.isGd2Chk.Name, "ATH_DCL_ST3D_354", "rechts"));
            RSC_MAP.Add(new CtrlResourceItem("exchgBtn", "ATH_DCL_ST3D_360", "Varianten"));
            RSC_MAP.Add(new CtrlResourceItem(this.partsLbl.Name, "ATH_DCL_ST3D_359", "Bauteile"));
            // The variants button and the variants list label share resource id ATH_DCL_ST3D_360,
            // and both partial-surface group boxes share ATH_BAR_249.
            RSC_MAP.Add(new CtrlResourceItem(this.exchgLstLbl.Name, "ATH_DCL_ST3D_360", "Varianten"));
            RSC_MAP.Add(new CtrlResourceItem("surfaceBtn", "ATH_BAR_163", "Oberfläche"));
            RSC_MAP.Add(new CtrlResourceItem(this.btLstLbl.Name, "ATH_BAR_250", "Bauteil"));
            RSC_MAP.Add(new CtrlResourceItem(this.totalGb.Name, "ATH_BAR_248", "Umlaufend"));
            RSC_MAP.Add(new CtrlResourceItem(this.surface1Gb.Name, "ATH_BAR_249", "Teilfläche"));
            RSC_MAP.Add(new CtrlResourceItem(this.surface2Gb.Name, "ATH_BAR_249", "Teilfläche"));
            RSC_MAP.Add(new CtrlResourceItem("stretchBtn", "ATH_DCL_ST3D_466", "Strecken"));
            RSC_MAP.Add(new CtrlResourceItem(this.dbLbl.Name, "ATH_DCL_ST3D_349", "Breite"));
            RSC_MAP.Add(new CtrlResourceItem(this.ddLbl.Name, "ATH_DCL_ST3D_350", "Dicke"));
            RSC_MAP.Add(new CtrlResourceItem("strutBtn", "ATH_DCL_ST3D_320", "Versteifung"));
            RSC_MAP.Add(new CtrlResourceItem(this.consLbl.Name, "ATH_DCL_ST3D_351", "Konstruktion"));
            RSC_MAP.Add(new CtrlResourceItem(this.resetBtn.Name, "ATH_DCL_ST3D_357", "Rücksetzen"));
            RSC_MAP.Add(new CtrlResourceItem(this.isMultipleChk.Name, "ATH_BAR_224", "Parameter mehrfach ändern"));

            RSC_MAP.Add(new CtrlResourceItem(this.gb3.Name, "ATH_DCL_ST3D_165", "Darstellung"));
            RSC_MAP.Add(new CtrlResourceItem(this.axisRadio.Name, "ATH_DCL_ST3D_166", "Achse"));
            RSC_MAP.Add(new CtrlResourceItem(this.rectRadio.Name, "ATH_BAR_089", "Einfach"));
            RSC_MAP.Add(new CtrlResourceItem(this.cutRadio.Name, "ATH_BAR_090", "Konstruktion"));
            RSC_MAP.Add(new CtrlResourceItem(this.fullRadio.Name, "ATH_DCL_ST3D_169", "Voll"));
            RSC_MAP.Add(new CtrlResourceItem(this.gb6.Name, "ATH_DCL_ST3D_170", "Objektfang"));
            RSC_MAP.Add(new CtrlResourceItem(this.barAxRadio.Name, "ATH_DCL_ST3D_171", "Achsen"));
            RSC_MAP.Add(new CtrlResourceItem(this.barSolidRadio.Name, "ATH_DCL_ST3D_172", "Solid"));
            RSC_MAP.Add(new CtrlResourceItem(this.gb4.Name, "ATH_BAR_091", "Bearbeitungen/Baugruppen"));
            RSC_MAP.Add(new CtrlResourceItem(this.vmode0Radio.Name, "ATH_BAR_092", "Ausblenden"));
            RSC_MAP.Add(new CtrlResourceItem(this.vmode2Radio.Name, "ATH_BAR_093", "Symbolisch"));
            // vmode4Radio reuses the resource id of fullRadio.
            RSC_MAP.Add(new CtrlResourceItem(this.vmode4Radio.Name, "ATH_DCL_ST3D_169", "Voll"));
            RSC_MAP.Add(new CtrlResourceItem(this.gb7.Name, "ATH_DCL_ST3D_174", "Layer"));
            RSC_MAP.Add(new CtrlResourceItem(this.barLconRadio.Name, "ATH_DCL_ST3D_175", "Ausgezogen"));
            RSC_MAP.Add(new CtrlResourceItem(this.barLsolRadio.Name, "ATH_DCL_ST3D_176", "Volumenkoerper"));
            RSC_MAP.Add(new CtrlResourceItem(this.barLbarRadio.Name, "ATH_DCL_ST3D_530", "Von Stab"));
            RSC_MAP.Add(new CtrlResourceItem(this.gb8.Name, "ATH_BAR_094", "Sichtbarkeit"));
            RSC_MAP.Add(new CtrlResourceItem(this.orderRadio.Name, "ATH_BAR_095", "Artikel"));
            RSC_MAP.Add(new CtrlResourceItem(this.classRadio.Name, "ATH_BAR_096", "Zuschnittsklasse"));
            RSC_MAP.Add(new CtrlResourceItem(this.visOnBtn.Name, "ATH_BAR_097", "Ein"));
            RSC_MAP.Add(new CtrlResourceItem(this.visOffBtn.Name, "ATH_BAR_098", "Aus"));
            RSC_MAP.Add(new CtrlResourceItem(this.gb11.Name, "ATH_BAR_099", "Bearbeitungen"));
            RSC_MAP.Add(new CtrlResourceItem(this.bgrSepChk.Name, "ATH_BAR_100", "Gesondert erzeugen"));
            // OK and Cancel are inherited from CplForm but are labelled here like the dialog's own
            // controls.
            RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));

            // Applies all collected texts to the whole control tree in one pass, after every entry
            // has been added.
            upd("RSC", this.Controls);
        }


        /// <summary>
        /// Registers help texts only for the inherited OK, Cancel and Help buttons.
        /// </summary>
        private void setHelpMAP() {
            HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }


        /// <summary>
        /// Ignores tab changes made while a defaults routine runs. Otherwise defaults0 first
        /// refreshes the label and parmTab.Enabled, then MODE records which tab is active and only
        /// that tab's controls are refilled.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            defaults0();

            if (tabControl1.SelectedTab == this.parmTab) {
                // initialize field mode
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "MODE" }, "PARM");
                // parmDefaults0 only sets the enabled state of each popup and the multiple
                // checkbox. The contents of a popup are filled when its button is clicked.
                parmDefaults0();
            } else if (tabControl1.SelectedTab == this.viewTab) {
                // initialize field mode
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "MODE" }, "VIEW");
                viewDefaults();
            }

        }

        #region "GENERAL"
        /// <summary>
        /// Refreshes the controls outside the tabs: the object label, and whether the parameter tab
        /// is usable for the current object. It holds the guard flag for its duration, so events
        /// raised meanwhile are ignored by the handlers.
        /// </summary>
        private void defaults0() {
            m_defaults_is_running = true;

            DtaFilePointer stk = objOpen();
            string mode = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "MODE" }, ref mode);

            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM" });

            // When ath.bar_parmp reports false for the object, the whole parameter tab is
            // disabled, not only its popups.
            parmTab.Enabled = ath.bar_parmp(stk);

            labelLbl.Text = DalreLor.Main.lobjLabel(stk.get(null), "-1");

            m_defaults_is_running = false;
        }
        #endregion

        #region "PARAMETER"

        // action buttons toggle if popup menu is open. 

        private void planangPop_InternalButton_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            string mode = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, ref mode);
            // Toggle rule shared by all six popup buttons. When PARM/MODE already holds this
            // popup's key it is cleared to null; otherwise it is set to the key, replacing any
            // other popup's key. For example, MODE "GLAZING" plus a click here gives "PLANANG",
            // and a second click gives null.
            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, mode != "PLANANG" ? "PLANANG" : null);
            // Refills the plane-angle controls and the preview from the updated configuration.
            parmPlanangDefaults();
        }

        private void glazingPop_InternalButton_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            string mode = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, ref mode);
            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, mode != "GLAZING" ? "GLAZING" : null);
            // parmGlazingDefaults also writes the resolved side flags and thicknesses back into
            // the configuration.
            parmGlazingDefaults();
        }

        private void exchgPop_InternalButton_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            string mode = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, ref mode);
            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, mode != "EXCHG" ? "EXCHG" : null);
            // parmExchgDefaults also stores the resolved current part under PARM/BT.
            parmExchgDefaults();
        }

        private void surfacePop_InternalButton_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            string mode = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, ref mode);
            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, mode != "SURFACE" ? "SURFACE" : null);
            // Same toggle for the surface popup under the key SURFACE.
            parmSurfaceDefaults();
        }

        private void stretchPop_InternalButton_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            string mode = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, ref mode);
            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, mode != "STRETCH" ? "STRETCH" : null);
            parmStretchDefaults();
        }

        private void strutPop_InternalButton_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            string mode = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, ref mode);
            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, mode != "STRUT" ? "STRUT" : null);
            parmStrutDefaults();
        }

        /// <summary>
        /// Replaces the whole PARM branch with the defaults from Main.barParm0 for the current
        /// object, while keeping the open popup. MODE is read before the reset and written again
        /// afterwards, because the new PARM value replaces the branch that held it. The open
        /// popup's defaults routine then redraws; with no popup open only image() runs.
        /// </summary>
        private void resetBtn_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer objStk = objOpen();
            DalreLor.DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM" });

            // keep mode
            string mode = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, ref mode);

            // reset parm
            objStk = objOpen();
            // barParm0 receives a freshly opened object pointer, which is closed right after the
            // new PARM is stored.
            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM" }, Main.barParm0(objStk));
            DtaFilePointer.close(ref objStk);

            // re-set mode
            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "MODE" }, mode);

            if (mode == "PLANANG") {
                parmPlanangDefaults();
                return;
            } else if (mode == "GLAZING") {
                parmGlazingDefaults();
                return;
            } else if (mode == "EXCHG") {
                parmExchgDefaults();
                return;
            } else if (mode == "SURFACE") {
                parmSurfaceDefaults();
                return;
            } else if (mode == "STRETCH") {
                parmStretchDefaults();
                return;
            } else if (mode == "STRUT") {
                parmStrutDefaults();
                return;
            }
            image();
        }

        /// <summary>
        /// Writes 1 or null rather than a bool; parmDefaults0 reads the same key back into a bool.
        /// </summary>
        private void isMultipleChk_CheckedChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "MULTIPLE" }, this.isMultipleChk.Checked ? 1 : (int?)null);
        }

        /// <summary>
        /// Enables each of the six popups according to the matching Main.bar...p test on the
        /// current object; for example, glazingPop is enabled only when Main.barGlazingp holds. It
        /// also restores the multiple checkbox but does not fill any popup contents.
        /// </summary>
        private void parmDefaults0() {
            m_defaults_is_running = true;

            DtaFilePointer objStk = objOpen();
            DalreLor.DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM" });

            bool glazingp = Main.barGlazingp(objStk);
            bool stretchp = Main.barStretchp(objStk);
            bool strutp = Main.barStrutp(objStk);
            bool exchgp = Main.barExchgp(objStk);
            bool planangp = Main.barPlanangp(objStk);
            bool surfacep = Main.barSurfacep(objStk);

            bool is_multiple = false;
            Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "MULTIPLE" }, ref is_multiple);

            labelLbl.Text = Main.lobjLabel(objStk.get(null), "-1");

            planangPop.Enabled = planangp;
            glazingPop.Enabled = glazingp;
            exchgPop.Enabled = exchgp;
            strutPop.Enabled = strutp;
            stretchPop.Enabled = stretchp;
            surfacePop.Enabled = surfacep;

            isMultipleChk.Checked = is_multiple;

            m_defaults_is_running = false;
        }

        private void planangMaxTb_Validating(object sender, CancelEventArgs e) {
            if (m_defaults_is_running)
                return;
        }

        private void planangMinTb_Validating(object sender, CancelEventArgs e) {
            if (m_defaults_is_running)
                return;
        }

        /// <summary>
        /// Checks the entered angle against the object's limits and stores it in radians. When the
        /// keys are absent, PLANANG_MAX and PLANANG_MIN fall back to PLANANG_DEF, and the stored
        /// value falls back to gRad(PLANANG_DEF).
        /// </summary>
        private void planangSetTb_Validating(object sender, CancelEventArgs e) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer objStk = objOpen();
            double def = 0.0;
            bool def_existp = objStk.get("PLANANG_DEF", ref def);

            double max = def;
            objStk.get("PLANANG_MAX", ref max);

            double min = def;
            objStk.get("PLANANG_MIN", ref min);

            DtaFilePointer.close(ref objStk);

            // The configuration holds radians while the text box and the limits are in degrees.
            // The default is therefore converted before use, and the stored value is compared back
            // through gDeg.
            double rad = Main.gRad(def);
            bool parm_existp = Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "PLANANG" }, ref rad);

            double val = 0.0;
            this.planangSetTb.getVal(ref val);

            // Out-of-range input is replaced by the stored angle when a stored value or a default
            // exists, and by min otherwise. Example: min 10, max 45, stored 30 degrees as radians,
            // input 60. The user gets the warning "... 10 ... 45" and 30 is restored; 30 then
            // equals gDeg(rad), so nothing is written.
            if (!(min <= val && val <= max)) {
                string text = Main.msgGet("ATH_BAR_002", "Wertebereich") + ": " + min.ToString() + " ... " + max.ToString();
                MessageBox.Show(text, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                val = parm_existp || def_existp ? Main.gDeg(rad) : min;
                planangSetTb.setVal(val);
            }

            // Writes only when the value changed, or when neither a stored value nor a default
            // exists so that the entry gets created. parmPlanangDefaults then brings the stored
            // value into range.
            if (val != Main.gDeg(rad) || (!parm_existp && !def_existp)) {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "PLANANG" }, Main.gRad(val));
                parmPlanangDefaults();
            }


        }

        /// <summary>
        /// Ends the dialog with m_ret set to 103 for the caller to handle.
        /// </summary>
        private void planangGetBtn_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            m_ret = 103;
            this.Close();
        }

        /// <summary>
        /// Brings PARM/PLANANG into the object's allowed range and shows max, min and the current
        /// angle. Each limit counts as existing when PLANANG_DEF exists; a missing limit then
        /// equals the default.
        /// </summary>
        private void parmPlanangDefaults() {
            m_defaults_is_running = true;

            DtaFilePointer objStk = objOpen();
            DalreLor.DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM" });

            double def = 0.0;
            bool def_existp = objStk.get("PLANANG_DEF", ref def);

            double max = def;
            // max_existp is true when PLANANG_DEF exists even if PLANANG_MAX does not; max then
            // keeps the default value.
            bool max_existp = objStk.get("PLANANG_MAX", ref max) || def_existp;

            double min = def;
            bool min_existp = objStk.get("PLANANG_MIN", ref min) || def_existp;

            double? parm_val = null;
            double? parm_val_deg = null;
            bool parm_existp = Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "PLANANG" }, ref parm_val);

            // parm_val_deg stays null when no angle is stored, and the display code below turns
            // that into an empty text box.
            if (parm_existp) {
                parm_val_deg = Main.gDeg(parm_val.Value);
            }


            // Tolerance in degrees, so values changed only by the radian round trip still count as
            // inside the range; for example, 45.00000005 with max 45 is kept.
            double tol = 0.0000001;

            // Short-circuiting keeps parm_val_deg.Value from being read when no value is stored.
            // On any failed check the default is used if it exists; otherwise the stored value,
            // possibly null, is kept as it is.
            if (!parm_existp || !max_existp || !min_existp || !(min <= parm_val_deg.Value + tol && parm_val_deg.Value - tol <= max)) {
                if (def_existp) {
                    // Whenever def_existp is true, both limit flags are true as well, so this
                    // inner test passes in that case.
                    if (max_existp && min_existp) {
                        parm_val_deg = def;
                        parm_val = Main.gRad(def);
                    }
                }
            }

            // Writes the range-checked radian value back, or null when no value could be
            // determined.
            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "PLANANG" }, parm_val);

            DtaFilePointer.close(ref objStk);

            planangMaxTb.setVal(max);
            planangMinTb.setVal(min);
            if (parm_val_deg != null) {
                planangSetTb.setVal(parm_val_deg.Value);
            } else {
                planangSetTb.Clear();
            }
            // The angle can be typed only when the default and both limits exist and the range is
            // more than one value. With min equal to max the angle is fixed.
            planangSetTb.Enabled = def_existp && min_existp && max_existp && (max != min);
            // The get button follows the text box and is never enabled while isSubDlg() is true.
            planangGetBtn.Enabled = !this.isSubDlg() && planangSetTb.Enabled;
            image();
            m_defaults_is_running = false;
        }

        /// <summary>
        /// IS_GD1 sits directly under *BAR_PROP*, outside PARM, so resetBtn's rewrite of PARM does
        /// not replace it.
        /// </summary>
        private void isGd1Chk_CheckedChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "IS_GD1" }, this.isGd1Chk.Checked);
            // The refill rereads IS_GD1 and writes GD1 as null when this side is unchecked.
            parmGlazingDefaults();

        }

        private void isGd2Chk_CheckedChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "IS_GD2" }, this.isGd2Chk.Checked);
            parmGlazingDefaults();
        }

        /// <summary>
        /// Maps the selected combo index back to a thickness key and stores its numeric value as
        /// PARM/GD1. The key list is read and sorted exactly as in parmGlazingDefaults, so the
        /// indices line up with the combo rows.
        /// </summary>
        private void gd1Cb_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer stk = objOpen();
            DalreLor.DataItem gd_itm = stk.get(new object[] { "GLAZING", "GD" });

            object[] keys = new object[] { };
            gd_itm.getKeyList(ref keys);
            Array.Sort(keys);

            double gd1_old = 0.0;
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "GD1" }, ref gd1_old);

            int fills = 0;
            stk.lobjGet(new object[] { "GLAZING", "FILLS" }, ref fills);

            bool eqp = false;
            stk.lobjGet(new object[] { "GLAZING", "GD_EQUAL" }, ref eqp);

            // Equal thicknesses apply only when GD_EQUAL is set and FILLS is 3, that is, when both
            // bit 1 and bit 2 are set.
            eqp = eqp && fills == 3;

            DtaFilePointer.close(ref stk);

            int idx = gd1Cb.SelectedIndex;
            // Non-string keys and indices past the list only trigger a refill, which reselects a
            // valid entry.
            if (idx < keys.Length && keys[idx].GetType() == typeof(string)) {
                double gd1 = Main.strKeyGd((string)keys[idx]);
                // Only a changed value is stored. With equal sides the same value is mirrored into
                // GD2, so choosing 8 sets both GD1 and GD2 to 8.
                if (gd1 != gd1_old) {
                    DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "GD1" }, gd1);
                    if (eqp) {
                        DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "GD2" }, gd1);
                    }
                    parmGlazingDefaults();
                }
            } else {
                parmGlazingDefaults();
            }


        }

        /// <summary>
        /// Same index-to-key mapping as gd1Cb_SelectedIndexChanged, for PARM/GD2 and without
        /// mirroring; gd2Cb is disabled whenever the sides are equal.
        /// </summary>
        private void gd2Cb_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer stk = objOpen();
            DalreLor.DataItem gd_itm = stk.get(new object[] { "GLAZING", "GD" });

            object[] keys = new object[] { };
            gd_itm.getKeyList(ref keys);
            Array.Sort(keys);

            double gd2_old = 0.0;
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "GD2" }, ref gd2_old);

            DtaFilePointer.close(ref stk);

            int idx = gd2Cb.SelectedIndex;
            if (idx < keys.Length && keys[idx].GetType() == typeof(string)) {
                double gd2 = Main.strKeyGd((string)keys[idx]);
                if (gd2 != gd2_old) {
                    DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "GD2" }, gd2);
                    parmGlazingDefaults();
                }
            } else {
                parmGlazingDefaults();
            }
        }

        /// <summary>
        /// Fills the glazing popup from the object's GLAZING directory and writes the resolved
        /// values back. FILLS is a bit set: bit 1 makes side 1 available and bit 2 makes side 2
        /// available. When GD_EQUAL is set with FILLS 3, side 2 is locked and follows side 1.
        /// Without a GLAZING directory only the popup's gb part is disabled.
        /// </summary>
        private void parmGlazingDefaults() {
            m_defaults_is_running = true;

            DtaFilePointer stk = objOpen();
            DalreLor.DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM" });

            DalreLor.lUnit uom = lUnit.kNA;
            // The object's INSUNIT entry is read first; Main.acadUnitGet supplies the unit when
            // that entry is absent.
            if (!stk.get(new object[] { "", "INSUNIT" }, ref uom)) {
                uom = DalreLor.Main.acadUnitGet();
            }

            // if model contains glazing
            if (stk.get("GLAZING") != null && stk.get("GLAZING").isDir()) {

                // valid gd from model
                double gd_std = 0.0;
                stk.lobjGet(new object[] { "GLAZING", "STD" }, ref gd_std);
                // STD is the object's standard thickness. Its key is the fallback for any
                // thickness whose key is not offered in GLAZING/GD.
                string gd_std_key = Main.strGdKey(gd_std);

                int fills = 0;
                stk.lobjGet(new object[] { "GLAZING", "FILLS" }, ref fills);

                bool eqp = false;
                stk.lobjGet(new object[] { "GLAZING", "GD_EQUAL" }, ref eqp);

                eqp = eqp && fills == 3;

                // available keys for gd
                DalreLor.DataItem gd_itm = stk.get(new object[] { "GLAZING", "GD" });
                object[] keys = new object[] { };
                gd_itm.getKeyList(ref keys);
                Array.Sort(keys);

                // default gd1 
                double gd1 = gd_std;
                // Priority for GD1 is the configuration entry first, then the value in the PARM
                // item, then STD.
                if (!Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "GD1" }, ref gd1)) {
                    parm.get("GD1", ref gd1);
                }

                // check gd1 key and set to std if necessary
                string gd1_key = Main.strGdKey(gd1);
                if (!CplArray.Contains<object>(keys, gd1_key)) {
                    gd1_key = gd_std_key;
                }

                // is gd1 adj.
                bool is_gd1 = (fills & 1) == 1;
                int iv = 1;
                // IS_GD1 decides whether side 1 is used; when the key is absent the side counts as
                // used.
                is_gd1 = Main.cfgGet(new object[] { "*BAR_PROP*", "IS_GD1" }, ref iv) ? iv != 0 : true;

                // default gd2
                double gd2 = gd_std;
                if (!Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "GD2" }, ref gd2)) {
                    parm.get("GD2", ref gd2);
                }

                // check gd2 key and set to std if necessary
                string gd2_key = Main.strGdKey(gd2);
                if (!CplArray.Contains<object>(keys, gd2_key)) {
                    gd2_key = gd_std_key;
                }

                // is gd2 adj.
                bool is_gd2 = (fills & 2) == 2;
                is_gd2 = Main.cfgGet(new object[] { "*BAR_PROP*", "IS_GD2" }, ref iv) ? iv != 0 : true;


                // set parm
                parm.set("GD1", is_gd1 ? gd1 : (double?)null);
                parm.set("GD2", is_gd2 ? gd2 : (double?)null);

                // update control
                this.gd1Cb.Items.Clear();
                for (int i = 0; i < keys.Length; ++i) {
                    // Combo text is the numeric value of each key from Main.strKeyGd. Non-string
                    // keys get empty rows, so row indices still match the key array.
                    this.gd1Cb.Items.Add(keys[i].GetType() == typeof(string) ? Main.strKeyGd((string)keys[i]).ToString() : "");
                }
                // An unchecked side shows the STD entry. IndexOf gives -1 if that key is missing,
                // which leaves the combo with no selection.
                this.gd1Cb.SelectedIndex = Array.IndexOf(keys, is_gd1 ? gd1_key : gd_std_key);

                // available?
                bool available1p = ((fills & 1) == 1);
                // The combo is editable only when the side is available and checked. The checkbox
                // stays enabled, so the side can be switched back on, unless the sides are equal.
                this.gd1Cb.Enabled = available1p ? is_gd1 : false;
                this.isGd1Chk.Checked = is_gd1;
                this.isGd1Chk.Enabled = available1p && !eqp;


                // update control
                this.gd2Cb.Items.Clear();
                for (int i = 0; i < keys.Length; ++i) {
                    this.gd2Cb.Items.Add(keys[i].GetType() == typeof(string) ? Main.strKeyGd((string)keys[i]).ToString() : "");
                }
                this.gd2Cb.SelectedIndex = Array.IndexOf(keys, is_gd2 ? gd2_key : gd_std_key);

                // available?
                bool available2p = ((fills & 2) == 2) && !eqp;
                this.gd2Cb.Enabled = available2p ? is_gd2 : false;
                this.isGd2Chk.Checked = is_gd2;
                this.isGd2Chk.Enabled = available2p;


                // update pop defaults
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "GD1" }, is_gd1 ? gd1 : (double?)null);
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "IS_GD1" }, is_gd1);
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "GD2" }, is_gd2 ? gd2 : (double?)null);
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "IS_GD2" }, is_gd2);

            } else {
                // Without a GLAZING directory the popup's gb part is disabled and no glazing value
                // is written.
                glazingPop.gb.Enabled = false;
            }

            DtaFilePointer.close(ref stk);

            image();

            m_defaults_is_running = false;
        }

        /// <summary>
        /// Rebuilds the filtered part list the same way parmExchgDefaults does, so the list box
        /// index refers to the same entry. It then stores the newly selected part under PARM/BT.
        /// </summary>
        private void partsLb_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer stk = objOpen();

            DalreLor.DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM" });

            // build available exchange parts lst
            object[] bt_lst = new object[] { };
            // Part keys come sorted from the object's BT directory; that order keeps list box rows
            // and array indices aligned.
            DalreLor.DataItem bt_lst_itm = stk.get("BT");
            if (bt_lst_itm != null && bt_lst_itm.isDir()) {
                bt_lst_itm.getKeyList(ref bt_lst);
                Array.Sort(bt_lst);
            }


            // filter bt_lst by exchange parts
            object[] exchg_bt_lst = new object[] { };
            DalreLor.DataItem exchg_bt_itm = stk.get("EXCHG");
            if (exchg_bt_itm != null && exchg_bt_itm.isDir()) {
                exchg_bt_itm.getKeyList(ref exchg_bt_lst);
            }

            DalreLor.Ename ename ;
            string str ;
            int subtractp;
            // A part stays when its XREF, an Ename or a string, is a key of the object's EXCHG
            // directory. It also stays when its SUBTRACT flag is 1 and its own key is an EXCHG
            // key. Removing at i and decrementing i makes the loop check the same index again,
            // which now holds the next part; removing "2" from ["1","2","3"] continues with "3".
            for (int i = 0; i < bt_lst.Length; ++i) {
                object key = null;
                ename = new DalreLor.Ename();
                str = "";

                if (stk.get(new object[] { "BT", bt_lst[i], "XREF" }, ref ename)) {
                    key = ename;
                } else if (stk.get(new object[] { "BT", bt_lst[i], "XREF" }, ref str)) {
                    key = str;
                }

                subtractp = 0;
                stk.lobjGet(new object[] { "BT", bt_lst[i], "SUBTRACT" }, ref subtractp);

                if (CplArray.Contains<object>(exchg_bt_lst, key) == false) {
                    if (subtractp != 1 || !CplArray.Contains<object>(exchg_bt_lst, bt_lst[i])) {
                        bt_lst = CplArray.RemoveAt<object>(bt_lst, i--);
                    }
                }

            }


            // set default bt for popup panel
            string bt = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "BT" }, ref bt);
            // A stored part that did not survive the filter is replaced by the first remaining
            // one.
            if (!CplArray.Contains<object>(bt_lst, bt) && bt_lst.Length > 0 && bt_lst[0].GetType() == typeof(string)) {
                bt = (string)bt_lst[0]; // bt_lst is sorted           
            }

            // get key for current active bt
            object bt_key = null;
            // The lookup key for variants is the part's XREF Ename, else its XREF string, else the
            // part key itself.
            if (bt.Length > 0) {
                ename = new DalreLor.Ename();
                str = "";

                if (stk.get(new object[] { "BT", bt, "XREF" }, ref ename)) {
                    bt_key = ename;
                } else if (stk.get(new object[] { "BT", bt, "XREF" }, ref str)) {
                    bt_key = str;
                } else {
                    bt_key = bt;
                }
            }

            // build available exchange for current bt
            object[] exchg_lst = new object[] { };
            if (bt_key != null) {
                exchg_lst = BarParmDlg.ath_bar_exchg_lst(stk, bt_key);
            }

            // get current active exchange
            object exchg = null;
            if (bt_key != null && exchg_lst.Length > 0) {
                ename = new DalreLor.Ename();
                str = "";

                if (Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "EXCHG", bt }, ref ename)) {
                    exchg = ename;
                } else if (Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "EXCHG", bt }, ref str)) {
                    exchg = str;
                }

                // exchg must be in available exchange list
                if (!CplArray.Contains<object>(exchg_lst, exchg)) {
                    exchg = exchg_lst[0];
                }
            }


            DtaFilePointer.close(ref stk);

            // update active bt
            if (bt_lst.Length > partsLb.SelectedIndex) {
                string new_bt = (string)bt_lst[partsLb.SelectedIndex];
                if (new_bt != bt) {
                    DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "BT" }, new_bt);
                    parmExchgDefaults();
                }
            }
        }

        /// <summary>
        /// Stores the chosen variant for the current part under PARM/EXCHG/&lt;part&gt;. Choosing
        /// the entry equal to the part's own lookup key stores null instead of that key.
        /// </summary>
        private void exchgLstLb_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer stk = objOpen();

            DalreLor.DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM" });

            // build available exchange parts lst
            object[] bt_lst = new object[] { };
            DalreLor.DataItem bt_lst_itm = stk.get("BT");
            if (bt_lst_itm != null && bt_lst_itm.isDir()) {
                bt_lst_itm.getKeyList(ref bt_lst);
                Array.Sort(bt_lst);
            }


            // filter bt_lst by exchange parts
            object[] exchg_bt_lst = new object[] { };
            DalreLor.DataItem exchg_bt_itm = stk.get("EXCHG");
            if (exchg_bt_itm != null && exchg_bt_itm.isDir()) {
                exchg_bt_itm.getKeyList(ref exchg_bt_lst);
            }

            DalreLor.Ename ename;
            string str;
            int subtractp;
            for (int i = 0; i < bt_lst.Length; ++i) {
                object key = null;
                ename = new DalreLor.Ename();
                str = "";

                if (stk.get(new object[] { "BT", bt_lst[i], "XREF" }, ref ename)) {
                    key = ename;
                } else if (stk.get(new object[] { "BT", bt_lst[i], "XREF" }, ref str)) {
                    key = str;
                }

                subtractp = 0;
                stk.lobjGet(new object[] { "BT", bt_lst[i], "SUBTRACT" }, ref subtractp);

                if (CplArray.Contains<object>(exchg_bt_lst, key) == false) {
                    if (subtractp != 1 || !CplArray.Contains<object>(exchg_bt_lst, bt_lst[i])) {
                        bt_lst = CplArray.RemoveAt<object>(bt_lst, i--);
                    }
                }

            }


            // set default bt for popup panel
            string bt = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "BT" }, ref bt);
            if (!CplArray.Contains<object>(bt_lst, bt) && bt_lst.Length > 0 && bt_lst[0].GetType() == typeof(string)) {
                bt = (string)bt_lst[0]; // bt_lst is sorted           
            }

            // get key for current active bt
            object bt_key = null;
            if (bt.Length > 0) {
                ename = new DalreLor.Ename();
                str = "";

                if (stk.get(new object[] { "BT", bt, "XREF" }, ref ename)) {
                    bt_key = ename;
                } else if (stk.get(new object[] { "BT", bt, "XREF" }, ref str)) {
                    bt_key = str;
                } else {
                    bt_key = bt;
                }
            }

            // build available exchange for current bt
            object[] exchg_lst = new object[] { };
            if (bt_key != null) {
                exchg_lst = BarParmDlg.ath_bar_exchg_lst(stk, bt_key);
            }

            // get current active exchange
            object exchg = null;
            if (bt_key != null && exchg_lst.Length > 0) {
                ename = new DalreLor.Ename();
                str = "";

                if (Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "EXCHG", bt }, ref ename)) {
                    exchg = ename;
                } else if (Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "EXCHG", bt }, ref str)) {
                    exchg = str;
                }

                // exchg must be in available exchange list
                if (!CplArray.Contains<object>(exchg_lst, exchg)) {
                    exchg = exchg_lst[0];
                }
            }


            DtaFilePointer.close(ref stk);



            // update control
            if (exchg_lst.Length > exchgLstLb.SelectedIndex) {
                object new_exchg = exchg_lst[exchgLstLb.SelectedIndex];
                if (new_exchg != exchg) {
                    DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "EXCHG", bt }, new_exchg != bt_key ? new_exchg : null);

                    // The chosen variant is opened as a linked object. When it has exactly one BT
                    // entry, that entry's SURFACE is copied to PARM/SURFACE/<part>, and defaults0
                    // refreshes the label and the tab state.
                    DataItem exchg_key = new DataItem();
                    exchg_key.set(null, new_exchg);
                    DtaFilePointer exchg_stk = DtaFilePointer.lobjOpen(exchg_key);
                    object[] exchg_parts = new object[] { };
                    if (exchg_stk != null) {
                        exchg_stk.dir("BT", ref exchg_parts);
                    }
                    if (exchg_parts.Length == 1 && typeof(string) == exchg_parts[0].GetType()) {
                        DataItem surface = exchg_stk.get(new object[] { "BT", (string)exchg_parts[0], "SURFACE" });
                        DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "SURFACE", bt }, surface);
                        defaults0();
                    }

                    // The refill runs after the surface copy, so the redrawn preview reflects the
                    // new variant.
                    parmExchgDefaults();
                }
            }
        }

        /// <summary>
        /// Fills the variants popup: the part list, the current part, the variants offered for that
        /// part and the current variant. It then draws the preview with these choices.
        /// </summary>
        private void parmExchgDefaults() {
            m_defaults_is_running = true;

            DtaFilePointer stk = objOpen();

            DalreLor.DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM" });

            // build available exchange parts lst
            object[] bt_lst = new object[] { };
            DalreLor.DataItem bt_lst_itm = stk.get("BT");
            if (bt_lst_itm != null && bt_lst_itm.isDir()) {
                bt_lst_itm.getKeyList(ref bt_lst);
                Array.Sort(bt_lst);
            }


            // filter bt_lst by exchange parts
            object[] exchg_bt_lst = new object[] { };
            DalreLor.DataItem exchg_bt_itm = stk.get("EXCHG");
            if (exchg_bt_itm != null && exchg_bt_itm.isDir()) {
                exchg_bt_itm.getKeyList(ref exchg_bt_lst);
            }

            DalreLor.Ename ename;
            string str;
            int subtractp;
            for (int i = 0; i < bt_lst.Length; ++i) {
                object key = null;
                ename = new DalreLor.Ename();
                str = "";

                if (stk.get(new object[] { "BT", bt_lst[i], "XREF" }, ref ename)) {
                    key = ename;
                } else if (stk.get(new object[] { "BT", bt_lst[i], "XREF" }, ref str)) {
                    key = str;
                }

                subtractp = 0;
                stk.lobjGet(new object[] { "BT", bt_lst[i], "SUBTRACT" }, ref subtractp);

                if (CplArray.Contains<object>(exchg_bt_lst, key) == false) {
                    if (subtractp != 1 || !CplArray.Contains<object>(exchg_bt_lst, bt_lst[i])) {
                        bt_lst = CplArray.RemoveAt<object>(bt_lst, i--);
                    }
                }

            }
            // set default bt for popup panel
            string bt = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "BT" }, ref bt);
            if (!CplArray.Contains<object>(bt_lst, bt) && bt_lst.Length > 0 && bt_lst[0].GetType() == typeof(string)) {
                bt = (string)bt_lst[0]; // bt_lst is sorted           
            }
            // The resolved part is written to PARM/BT, or null when no part is left after
            // filtering.
            DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "BT" }, bt.Length > 0 ? bt : null);

            // update control
            this.partsLb.Items.Clear();
            for (int i = 0; i < bt_lst.Length; ++i) {
                // Rows show ath.bar_bt_label texts. Non-string keys get empty rows so indices stay
                // aligned.
                string s = bt_lst[i].GetType() == typeof(string) ? ath.bar_bt_label(stk, "BT", (string)bt_lst[i], "-1") : "";
                this.partsLb.Items.Add(s);
            }
            int idx = Array.IndexOf(bt_lst, bt);
            if (bt_lst.Length > 0 && bt.Length > 0) {
                idx = Array.IndexOf(bt_lst, bt);
                // The selection is set only for a valid index; because the guard is set, this does
                // not re-enter partsLb_SelectedIndexChanged.
                if (idx >= 0 && idx < this.partsLb.Items.Count) {
                    this.partsLb.SelectedIndex = idx;
                }
            }

            // get key for current active bt
            object bt_key = null;
            if (bt.Length > 0) {
                ename = new DalreLor.Ename();
                str = "";

                if (stk.get(new object[] { "BT", bt, "XREF" }, ref ename)) {
                    bt_key = ename;
                } else if (stk.get(new object[] { "BT", bt, "XREF" }, ref str)) {
                    bt_key = str;
                } else {
                    bt_key = bt;
                }
            }

            // get available exchange for current bt
            object[] exchg_lst = new object[] { };
            if (bt_key != null) {
                // BarParmDlg.ath_bar_exchg_lst supplies the variants for the lookup key. With no
                // current part the list stays empty and no variant is chosen.
                exchg_lst = BarParmDlg.ath_bar_exchg_lst(stk, bt_key);
            }

            // get current active exchange
            object exchg = null;
            if (bt_key != null && exchg_lst.Length > 0) {
                ename = new DalreLor.Ename();
                str = "";

                if (Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "EXCHG", bt }, ref ename)) {
                    exchg = ename;
                } else if (Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "EXCHG", bt }, ref str)) {
                    exchg = str;
                }

                // exchg must be in available exchange list
                if (!CplArray.Contains<object>(exchg_lst, exchg)) {
                    exchg = exchg_lst[0];
                }
            }


            // update control
            this.exchgLstLb.Items.Clear();
            for (int i = 0; i < exchg_lst.Length; ++i) {
                string s = "";

                // Row text depends on the kind of entry. The literal key NUL shows the "Entfällt"
                // message, and a key among the object's filtered parts uses its part label.
                // Anything else is opened as a linked object and labelled by
                // BarParmDlg.ath_bar_label1, and stays empty if it cannot be opened.
                if (exchg_lst[i].GetType() == typeof(string) && (string)exchg_lst[i] == "NUL") {
                    s = Main.msgGet("ATH_BAR_003", "Entfällt");
                } else if (CplArray.Contains<object>(bt_lst, exchg_lst[i])) {
                    s = ath.bar_bt_label(stk, "BT", (string)exchg_lst[i], "-1");
                } else {
                    DataItem item_key = new DataItem();
                    item_key.set(null, exchg_lst[i]);
                    // The using block disposes the opened item pointer once its label has been
                    // read.
                    using (DtaFilePointer item = DtaFilePointer.lobjOpen(item_key)) {
                        if (item != null) {
                            s = BarParmDlg.ath_bar_label1(item, "-1");
                        }
                    }
                }

                exchgLstLb.Items.Add(s);
            }
            // The stored or fallback variant is selected when its index is valid; with an empty
            // list nothing is selected.
            if (exchg_lst.Length > 0 && exchg != null) {
                idx = Array.IndexOf(exchg_lst, exchg);
                if (idx >= 0 && idx < exchgLstLb.Items.Count) {
                    exchgLstLb.SelectedIndex = idx;
                }
            }


            // dependencies
            for (int i = 0; i < exchg_lst.Length; ++i) {
                DtaFilePointer itemStk = null;
                if (exchg_lst[i].GetType() == typeof(string)) {
                    itemStk = DtaFilePointer.lobjOpen((string)exchg_lst[i]);
                } else if (exchg_lst[i].GetType() == typeof(DalreLor.Ename)) {
                    itemStk = DtaFilePointer.lobjOpen((DalreLor.Ename)exchg_lst[i]);
                }
                if (itemStk == null) itemStk = new DtaFilePointer();

                DtaFilePointer itemStk1 = itemStk;
                DalreLor.DataItem surface = itemStk1.get(new object[] { "BT", "1", "SURFACE" });

                if (surface != null) {
                    break;
                }
            }

            DtaFilePointer.close(ref stk);


            //  write defaults
            if (parm == null || !parm.isDir()) {
                parm = new DalreLor.DataItem();
            }

            // ACT names the current part, and EXCHG/<part> holds the chosen variant, or null when
            // it is the part's own key. image(parm) draws from this item instead of the stored
            // configuration.
            parm.set("ACT", bt);
            parm.set(new object[] { "EXCHG", bt }, exchg != bt_key ? exchg : null);

            image(parm);

            m_defaults_is_running = false;
        }

        #endregion
        #region "Surface"

        private void btLstCb_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer stk = objOpen();
            string[] bt_lst = BarParmDlg.cpl_bar_surface_bt_lst(stk);

            int idx = btLstCb.SelectedIndex;
            if (bt_lst.Length > 0 && idx < bt_lst.Length) {
                string bt = bt_lst[idx];

                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "BT" }, bt);
                parmSurfaceDefaults();
            }

        }

        /// <summary>
        /// Checking copies the object's own BT/&lt;part&gt;/SURFACE/TOTAL entry into PARM as the
        /// starting value; unchecking clears it.
        /// </summary>
        private void isTotalChk_CheckedChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer stk = objOpen();

            string bt = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "BT" }, ref bt);

            if (isTotalChk.Checked == true) {
                DataItem surface_total = stk.get(new object[] { "BT", bt, "SURFACE", "TOTAL" });                
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "SURFACE", bt, "TOTAL" }, surface_total);
            } else {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "SURFACE", bt, "TOTAL" }, null);
            }
            this.parmSurfaceDefaults();
        }

        private void colorTotalPb_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

        }

        private void surfaceTotalBtn_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

        }

        /// <summary>
        /// Same as isTotalChk_CheckedChanged, but for partial surface 1. The stored part is first
        /// checked against the surface part list and, if absent, replaced by the list's first entry
        /// or by no name when the list is empty.
        /// </summary>
        private void isSurface1Chk_CheckedChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer stk = objOpen();

            // check current bt
            string[] bt_lst = BarParmDlg.cpl_bar_surface_bt_lst(stk);
            string bt = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "BT" }, ref bt);
            if (!CplArray.Contains(bt_lst, bt)) {
                bt = bt_lst.Length > 0 ? bt_lst[0] : "";
            }


            DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "SURFACE", bt });
            if (isSurface1Chk.Checked == true) {                                                                
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "SURFACE", bt, "1" }, stk.get(new object[] { "BT", bt, "SURFACE", "1" }));
            } else {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "SURFACE", bt, "1" }, null);
            }
            this.parmSurfaceDefaults();
        }

        private void color1Pb_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

        }

        /// <summary>
        /// Lets the user pick a coating for partial surface 1 in SurfaceEditDlg and stores it under
        /// PARM/SURFACE/&lt;part&gt;/1/COAT. CALL is set to SELECT under *SURFACE* before the
        /// editor runs. The surface object found by Main.editObj is opened read-write to look up
        /// the result.
        /// </summary>
        private void surface1Btn_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer stk = objOpen();
            string[] bt_lst = BarParmDlg.cpl_bar_surface_bt_lst(stk);

            // check current bt
            string bt = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "BT" }, ref bt);
            if (!CplArray.Contains(bt_lst, bt)) {
                bt = bt_lst.Length > 0 ? bt_lst[0] : "";
            }
            DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "SURFACE", bt });

            // trigger active surface edit
            DalreLor.Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
            DalreLor.Ename ename = new Ename();
            DtaFilePointer objStk = null;
            if (Main.editObj(ref ename, "SURFACE")) {
                objStk = DtaFilePointer.open(DtaType.kList, DtaFilePointer.kReadWrite, ename, null);
            }

            // preset surface selection
            string id = "";
            // The current coat name, if any, is passed to SurfaceEditDlg.btSearch before the menu
            // opens.
            parm.get(new object[] { "1", "COAT", "NAME" }, ref id);
            if (id.Length > 0) {
                SurfaceEditDlg.btSearch(id);
            }

            // dlg
            bool succp = SurfaceEditDlg.menu();

            // add new surface
            string bt_new = "";
            DalreLor.Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref bt_new);            
            
            if (succp && bt_new.Length > 0 && objStk != null) {
                DataItem surface = objStk.get(bt_new);
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "PARM", "SURFACE", bt, "1", "COAT" }, surface);
                this.parmSurfaceDefaults();
            }            

            // Closes the surface object whenever it was opened, whether or not a coating was
            // chosen.
            if (objStk != null)
                DtaFilePointer.close(ref objStk);
        }

        private void isSurface2Chk_CheckedChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;


        }

        private void color2Pb_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

        }

        private void surface2Btn_Click(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

        }

        /// <summary>
        /// For the key surface_total it prepares the surface editor like surface1Btn_Click does. It
        /// sets CALL to SELECT, opens the surface object found by Main.editObj and presets the
        /// search from the TOTAL coat name. Every other key returns without action.
        /// </summary>
        private void parmSurfaceAction(string key) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer stk = objOpen();
            string[] bt_lst = BarParmDlg.cpl_bar_surface_bt_lst(stk);

            // check current bt
            string bt = "";
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "BT" }, ref bt);
            if (!CplArray.Contains(bt_lst, bt)) {
                bt = bt_lst.Length > 0 ? bt_lst[0] : "";
            }
            DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM", "SURFACE", bt });


            if (key == "surface_total") {
                // trigger active surface edit
                DalreLor.Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
                DalreLor.Ename ename = new Ename();
                if (Main.editObj(ref ename, "SURFACE")) {
                    DtaFilePointer.open(DtaType.kList, DtaFilePointer.kReadWrite, ename, null);
                }

                // preset surface selection
                string id = "";
                parm.get(new object[] { "TOTAL", "COAT", "NAME" }, ref id);
                if (id.Length > 0) {
                    SurfaceEditDlg.btSearch(id);
                }
            }

            return;
            
            
        }

        private void parmSurfaceDefaults() {
            m_defaults_is_running = true;

            m_defaults_is_running = false;
        }


        #endregion
        #region "Stretch"
        private void ddMaxTb_Validating(object sender, CancelEventArgs e) {
        }

        private void ddMinTb_Validating(object sender, CancelEventArgs e) {
        }

        private void ddSetTb_Validating(object sender, CancelEventArgs e) {
        }

        private void ddGetBtn_Click(object sender, EventArgs e) {
        }

        private void dbMaxTb_Validating(object sender, CancelEventArgs e) {
            if (m_defaults_is_running)
                return;
        }

        private void dbMinTb_Validating(object sender, CancelEventArgs e) {
            if (m_defaults_is_running)
                return;
        }

        private void dbSetTb_Validating(object sender, CancelEventArgs e) {
            if (m_defaults_is_running)
                return;

        }

        private void dbGetBtn_Click(object sender, EventArgs e) {
        }

        private void parmStretchAction(string key) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer objStk = objOpen();

            return;

        }

        private void parmStretchDefaults() {
            m_defaults_is_running = true;

            DtaFilePointer objStk = objOpen();
            DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM" });

            m_defaults_is_running = false;
        }


        #endregion
        #region "Strut"
        private void consCb_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_defaults_is_running)
                return;

        }


        private void parmStrutAction(string key) {
            if (m_defaults_is_running)
                return;

            DtaFilePointer objStk = objOpen();

            return;

        }

        private void parmStrutDefaults() {
            m_defaults_is_running = true;

            DtaFilePointer objStk = objOpen();
            DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM" });

            m_defaults_is_running = false;
        }
        #endregion

        #region "VIEW"
        /// <summary>
        /// Radio handlers act only for the button that became checked. CheckedChanged also fires
        /// for the button being cleared, which would otherwise write a second value.
        /// </summary>
        private void axisRadio_CheckedChanged(object sender, EventArgs e) {
            if (axisRadio.Checked)
                viewAction("axis");
        }

        private void rectRadio_CheckedChanged(object sender, EventArgs e) {
            if (rectRadio.Checked)
                viewAction("rect");
        }

        private void cutRadio_CheckedChanged(object sender, EventArgs e) {
            if (cutRadio.Checked)
                viewAction("cut");
        }

        private void fullRadio_CheckedChanged(object sender, EventArgs e) {
            if (fullRadio.Checked)
                viewAction("full");
        }

        private void barAxRadio_CheckedChanged(object sender, EventArgs e) {
            if (barAxRadio.Checked)
                viewAction("bar_ax");
        }

        private void barSolidRadio_CheckedChanged(object sender, EventArgs e) {
            if (barSolidRadio.Checked)
                viewAction("bar_solid");
        }

        private void vmode0Radio_CheckedChanged(object sender, EventArgs e) {
            if (vmode0Radio.Checked)
                viewAction("vmode0");
        }

        private void vmode2Radio_CheckedChanged(object sender, EventArgs e) {
            if (vmode2Radio.Checked)
                viewAction("vmode2");
        }

        private void vmode4Radio_CheckedChanged(object sender, EventArgs e) {
            if (vmode4Radio.Checked)
                viewAction("vmode4");
        }

        private void barLconRadio_CheckedChanged(object sender, EventArgs e) {
            if (barLconRadio.Checked)
                viewAction("bar_lcon");
        }

        private void barLsolRadio_CheckedChanged(object sender, EventArgs e) {
            if (barLsolRadio.Checked)
                viewAction("bar_lsol");
        }

        private void barLbarRadio_CheckedChanged(object sender, EventArgs e) {
            if (barLbarRadio.Checked)
                viewAction("bar_lbar");
        }

        private void orderRadio_CheckedChanged(object sender, EventArgs e) {
            if (orderRadio.Checked)
                viewAction("order");
        }

        private void classRadio_CheckedChanged(object sender, EventArgs e) {
            if (classRadio.Checked)
                viewAction("class");
        }

        /// <summary>
        /// The list, both visibility buttons and the checkbox pass their key on every event;
        /// viewAction decides by the key and the current filter.
        /// </summary>
        private void btLstLb_SelectedIndexChanged(object sender, EventArgs e) {
            viewAction("bt_lst");
        }

        private void visOnBtn_Click(object sender, EventArgs e) {
            viewAction("vis_on");
        }

        private void visOffBtn_Click(object sender, EventArgs e) {
            viewAction("vis_off");
        }

        private void bgrSepChk_CheckedChanged(object sender, EventArgs e) {
            viewAction("bgr_sep");
        }


        private void viewAction(string key) {
            if (m_defaults_is_running)
                return;

            DataItem lst = DalreLor.Main.cfgGet(new object[] { "*BT_VIS*", "BT_LST" });

            string[] sel = new string[] { };
            DalreLor.Main.cfgGet(new object[] { "*BT_VIS*", "BT" }, ref sel);

            string filter = "";
            DalreLor.Main.cfgGet(new object[] { "*BT_VIS*", "FILTER" }, ref filter);

            DataItem cut_lst = DalreLor.Main.cfgGet(new object[] { "*BT_VIS*", "CUT_LST" });
            string cut = "";
            DalreLor.Main.cfgGet(new object[] { "*BT_VIS*", "CUT" }, ref cut);

            // VMODE is a bit set in which bit 2 is the symbolic bit and bit 4 the full bit; the
            // branches below leave other bits unchanged.
            int vMode = 0;
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "VMODE" }, ref vMode);

            if (key == "axis") {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "VIEW" }, 0);
                viewDefaults();
                return;
            } else if (key == "rect") {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "VIEW" }, 1);
                viewDefaults();
                return;
            } else if (key == "cut") {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "VIEW" }, 2);
                viewDefaults();
                return;
            } else if (key == "full") {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "VIEW" }, 3);
                viewDefaults();
                return;
            } else if (key == "bar_ax") {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "OSNAP" }, 0);                
                return;
            } else if (key == "bar_solid") {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "OSNAP" }, 1);
                return;
            } else if (key == "bar_lcon") {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "LAYMOD" }, 0);
                return;
            } else if (key == "bar_lsol") {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "LAYMOD" }, 1);                
                return;
            } else if (key == "bar_lbar") {
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "LAYMOD" }, 2);                
                return;
            } else if (key == "vmode0") {
                // Clears both bits, so 6 becomes 0 and 7 becomes 1.
                if ((vMode & 0x2) == 2) {
                    vMode -= 2;
                }
                if ((vMode & 0x4) == 4) {
                    vMode -= 4;
                }
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "VMODE" }, vMode);
                return;
            } else if (key == "vmode2") {
                // The full bit is cleared and the symbolic bit is set, for example 6 becomes 2
                // and 0 becomes 2.
                if ((vMode & 0x4) == 4) {
                    vMode -= 4;
                }
                vMode |= 0x2;
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "VMODE" }, vMode);
                return;
            } else if (key == "vmode4") {
                // The symbolic bit is cleared and the full bit is set, for example 2 becomes 4
                // and 0 becomes 4.
                if ((vMode & 0x2) == 2) {
                    vMode -= 2;
                }
                vMode |= 0x4;
                DalreLor.Main.cfgSet(new object[] { "*BAR_PROP*", "VMODE" }, vMode);
                return;
            } else if (key == "order") {
                // The filter choice is stored as ORDER or CUT, which selects the list branch used
                // below, and the tab is then refilled.
                DalreLor.Main.cfgSet(new object[] { "*BT_VIS*", "FILTER" }, "ORDER");
                viewDefaults();
                return;
            } else if (key == "class") {
                DalreLor.Main.cfgSet(new object[] { "*BT_VIS*", "FILTER" }, "CUT");
                viewDefaults();
                return;
            } else if (key == "bt_lst" && filter == "ORDER") {
                string[] bt_lst = null;

                int[] idx = new int[btLstLb.SelectedIndices.Count];
                btLstLb.SelectedIndices.CopyTo(idx, 0);

                object[] lst_keys = new object[] { };
                if (lst != null) {
                    lst.getKeyList(ref lst_keys);
                }

                foreach (int i in idx) {
                    // Each key is inserted at the front, so the stored array is in reverse row
                    // order: rows 0 and 2 of keys a, b, c give c, a.
                    bt_lst = CplArray.InsertAt(bt_lst, 0, (string)lst_keys[i]);
                }

                DalreLor.Main.cfgSet(new object[] { "*BT_VIS*", "BT" }, bt_lst);
                return;
            } else if (key == "bt_lst" && filter == "CUT") {
                string[] cut_lst_set = null;

                int[] idx = new int[btLstLb.SelectedIndices.Count];
                btLstLb.SelectedIndices.CopyTo(idx, 0);

                object[] lst_keys = new object[] { };
                if (cut_lst != null) {
                    cut_lst.getKeyList(ref lst_keys);
                }

                foreach (int i in idx) {
                    cut_lst_set = CplArray.InsertAt(cut_lst_set, 0, (string)lst_keys[i]);
                }

                DalreLor.Main.cfgSet(new object[] { "*BT_VIS*", "CUT" }, cut_lst_set);
                return;

            } else if (key == "vis_on" && filter == "ORDER") {
                foreach (string item in sel) {
                    DalreLor.Main.cfgSet(new object[] { "*BT_VIS*", "BT_LST", item, "VIS" }, 1);
                }

                visUpd(false);
                viewDefaults();
                return;
            }


        }

        /// <summary>
        /// Sets the view tab's controls from VIEW, VMODE, OSNAP, LAYMOD, BGR_SEP and the *BT_VIS*
        /// filter and lists. Its Checked assignments raise CheckedChanged events, which viewAction
        /// ignores while the guard is set, so showing a value never writes it.
        /// </summary>
        private void viewDefaults() {
            m_defaults_is_running = true;

            DtaFilePointer stk = objOpen();
            DataItem parm = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "PARM" });

            int view = 0;
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "VIEW" }, ref view);

            int vMode = 0;
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "VMODE" }, ref vMode);

            int osnap = 0;
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "OSNAP" }, ref osnap);

            int laymod = 0;
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "LAYMOD" }, ref laymod);

            bool isOrd = false;
            DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "BGR_SEP" }, ref isOrd);

            string filter = "";
            DalreLor.Main.cfgGet(new object[] { "*BT_VIS*", "FILTER" }, ref filter);

            DataItem bt_lst = DalreLor.Main.cfgGet(new object[] { "*BT_VIS*", "BT_LST" });
            string[] bt = new string[] { };
            DalreLor.Main.cfgGet(new object[] { "*BT_VIS*", "BT" }, ref bt);

            DataItem cut_lst = DalreLor.Main.cfgGet(new object[] { "*BT_VIS*", "CUT_LST" });
            string cut = "";
            DalreLor.Main.cfgGet(new object[] { "*BT_VIS*", "CUT" }, ref cut);


            // VIEW 0 forces vmode0Radio and locks all three VMODE radios, while the stored VMODE
            // is left as it is.
            if (view == 0) {
                this.axisRadio.Checked = true;
                this.vmode0Radio.Checked = true;
                this.vmode0Radio.Enabled = false;
                this.vmode2Radio.Enabled = false;
                this.vmode4Radio.Enabled = false;

            } else if (view == 1) {
                this.rectRadio.Checked = true;
                this.vmode0Radio.Enabled = true;
                this.vmode2Radio.Enabled = true;
                this.vmode4Radio.Enabled = true;
                // For VIEW 1 and 2, either bit shows as the symbolic choice, so VMODE 4 checks
                // vmode2Radio. vmode4Radio is enabled but never checked here.
                if (((vMode & (0x4)) == (0x4)) || ((vMode & (0x2)) == (0x2))) {
                    this.vmode2Radio.Checked = true;
                } else {
                    this.vmode0Radio.Checked = true;
                }
            } else if (view == 2) {
                this.cutRadio.Checked = true;
                this.vmode0Radio.Enabled = true;
                this.vmode2Radio.Enabled = true;
                this.vmode4Radio.Enabled = true;
                if (((vMode & (0x4)) == (0x4)) || ((vMode & (0x2)) == (0x2))) {
                    this.vmode2Radio.Checked = true;
                } else {
                    this.vmode0Radio.Checked = true;
                }

            } else if (view == 3) {
                this.fullRadio.Checked = true;
                this.vmode0Radio.Enabled = true;
                this.vmode2Radio.Enabled = true;
                this.vmode4Radio.Enabled = true;
                // For VIEW 3 the full bit wins: VMODE 6 checks vmode4Radio, 2 checks vmode2Radio
                // and 0 checks vmode0Radio. VIEW values other than 0 to 3 leave all these radios
                // unchanged.
                if ((vMode & (0x4)) == (0x4)) {
                    this.vmode4Radio.Checked = true;
                } else if ((vMode & (0x2)) == (0x2)) {
                    this.vmode2Radio.Checked = true;
                } else {
                    this.vmode0Radio.Checked = true;
                }
            }

            // An OSNAP outside 0 and 1 leaves both radios unchecked; the same holds for a LAYMOD
            // outside 0 to 2.
            this.barAxRadio.Checked = 0 == osnap;
            this.barSolidRadio.Checked = 1 == osnap;


            this.barLconRadio.Checked = laymod == 0;
            this.barLsolRadio.Checked = laymod == 1;
            this.barLbarRadio.Checked = laymod == 2;

            this.bgrSepChk.Checked = isOrd;

            // buttons
            if (cut_lst == null && bt_lst == null) {
                this.classRadio.Enabled = false;
                this.orderRadio.Enabled = false;
                this.btLstLb.Enabled = false;
                this.visOnBtn.Enabled = false;
                this.visOffBtn.Enabled = false;
            } else {

                // listbox
                if ("CUT" == filter) {
                    this.classRadio.Checked = true;
                }

            }


            m_defaults_is_running = false;
        }

        private void btInvis() {

        }



        private void visUpd(bool reset) {

        }


        #endregion
        #region "GENERAL"
        private void image() {

        }

        private void image(DataItem parm) {
            // update DisplayPanel
            imgDp.gdx().clear();

            DtaFilePointer objStk = objOpen();
            DtaFilePointer parmStk = null;

            if (parm == null) {
                parmStk = DtaFilePointer.open(DtaType.kCurrentView, DtaFilePointer.kRead, new DataKey(new object[] { "*BAR_PARM*", "PARM" }));
            } else {
                parmStk = DtaFilePointer.open(DtaType.kTemporary, DtaFilePointer.kRead);
                parmStk.set(null, parm);
            }




            BarAttachDlg.image_bar(imgDp.gdx(), objStk, parmStk);


            DtaFilePointer.close(ref objStk);
            DtaFilePointer.close(ref parmStk);
            // Zooming after drawing fits the new geometry into the preview control.
            imgDp.zoomExtents();
        }


        #endregion
        #region ("DATA_MANAGEMENT")
        static public DtaFilePointer objOpen() {
            DataItem prop = DalreLor.Main.cfgGet(new object[] { "*BAR_PROP*", "OBJ" });
            DtaFilePointer objStk = DalreLor.DtaFilePointer.lobjOpen(prop);
            if (objStk == null) {
                objStk = new DtaFilePointer();
            }
            return objStk;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Releases the designer component container before the base form disposes itself.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarPropDlg));
            this.imgDp = new SolriNia.Controls.CplDisplayImage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.parmTab = new System.Windows.Forms.TabPage();
            this.isMultipleChk = new System.Windows.Forms.CheckBox();
            this.resetBtn = new System.Windows.Forms.Button();
            this.athFlowLayoutForPopup1 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.planangPop = new SolriNia.Controls.CplModalPopup();
            this.planangGetBtn = new System.Windows.Forms.Button();
            this.planangSetTb = new SolriNia.Controls.cplTextBox();
            this.planangMinTb = new SolriNia.Controls.cplTextBox();
            this.planangMaxTb = new SolriNia.Controls.cplTextBox();
            this.glazingPop = new SolriNia.Controls.CplModalPopup();
            this.gd1Cb = new System.Windows.Forms.ComboBox();
            this.gd2Cb = new System.Windows.Forms.ComboBox();
            this.isGd2Chk = new System.Windows.Forms.CheckBox();
            this.isGd1Chk = new System.Windows.Forms.CheckBox();
            this.exchgPop = new SolriNia.Controls.CplModalPopup();
            this.exchgLstLbl = new System.Windows.Forms.Label();
            this.partsLbl = new System.Windows.Forms.Label();
            this.exchgLstLb = new System.Windows.Forms.ListBox();
            this.partsLb = new System.Windows.Forms.ListBox();
            this.surfacePop = new SolriNia.Controls.CplModalPopup();
            this.surface2Gb = new System.Windows.Forms.GroupBox();
            this.surface2Btn = new System.Windows.Forms.Button();
            this.label2Lbl = new System.Windows.Forms.Label();
            this.name2Lbl = new System.Windows.Forms.Label();
            this.color2Pb = new System.Windows.Forms.PictureBox();
            this.isSurface2Chk = new System.Windows.Forms.CheckBox();
            this.surface1Gb = new System.Windows.Forms.GroupBox();
            this.surface1Btn = new System.Windows.Forms.Button();
            this.label1Lbl = new System.Windows.Forms.Label();
            this.name1Lbl = new System.Windows.Forms.Label();
            this.color1Pb = new System.Windows.Forms.PictureBox();
            this.isSurface1Chk = new System.Windows.Forms.CheckBox();
            this.totalGb = new System.Windows.Forms.GroupBox();
            this.surfaceTotalBtn = new System.Windows.Forms.Button();
            this.labelTotalLbl = new System.Windows.Forms.Label();
            this.nameTotalLbl = new System.Windows.Forms.Label();
            this.colorTotalPb = new System.Windows.Forms.PictureBox();
            this.isTotalChk = new System.Windows.Forms.CheckBox();
            this.btLstLbl = new System.Windows.Forms.Label();
            this.btLstCb = new System.Windows.Forms.ComboBox();
            this.stretchPop = new SolriNia.Controls.CplModalPopup();
            this.ddLbl = new System.Windows.Forms.Label();
            this.dbLbl = new System.Windows.Forms.Label();
            this.ddGetBtn = new System.Windows.Forms.Button();
            this.ddSetTb = new SolriNia.Controls.cplTextBox();
            this.ddMinTb = new SolriNia.Controls.cplTextBox();
            this.ddMaxTb = new SolriNia.Controls.cplTextBox();
            this.dbGetBtn = new System.Windows.Forms.Button();
            this.dbSetTb = new SolriNia.Controls.cplTextBox();
            this.dbMinTb = new SolriNia.Controls.cplTextBox();
            this.dbMaxTb = new SolriNia.Controls.cplTextBox();
            this.strutPop = new SolriNia.Controls.CplModalPopup();
            this.consLbl = new System.Windows.Forms.Label();
            this.consCb = new System.Windows.Forms.ComboBox();
            this.viewTab = new System.Windows.Forms.TabPage();
            this.gb8 = new System.Windows.Forms.GroupBox();
            this.orderRadio = new System.Windows.Forms.RadioButton();
            this.classRadio = new System.Windows.Forms.RadioButton();
            this.btLstLb = new System.Windows.Forms.ListBox();
            this.visOnBtn = new System.Windows.Forms.Button();
            this.visOffBtn = new System.Windows.Forms.Button();
            this.gb11 = new System.Windows.Forms.GroupBox();
            this.bgrSepChk = new System.Windows.Forms.CheckBox();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.axisRadio = new System.Windows.Forms.RadioButton();
            this.rectRadio = new System.Windows.Forms.RadioButton();
            this.cutRadio = new System.Windows.Forms.RadioButton();
            this.fullRadio = new System.Windows.Forms.RadioButton();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.vmode0Radio = new System.Windows.Forms.RadioButton();
            this.vmode2Radio = new System.Windows.Forms.RadioButton();
            this.vmode4Radio = new System.Windows.Forms.RadioButton();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.barAxRadio = new System.Windows.Forms.RadioButton();
            this.barSolidRadio = new System.Windows.Forms.RadioButton();
            this.gb7 = new System.Windows.Forms.GroupBox();
            this.barLconRadio = new System.Windows.Forms.RadioButton();
            this.barLsolRadio = new System.Windows.Forms.RadioButton();
            this.barLbarRadio = new System.Windows.Forms.RadioButton();
            this.labelLbl = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.parmTab.SuspendLayout();
            this.athFlowLayoutForPopup1.SuspendLayout();
            this.planangPop.InternalGroupBox.SuspendLayout();
            this.planangPop.SuspendLayout();
            this.glazingPop.InternalGroupBox.SuspendLayout();
            this.glazingPop.SuspendLayout();
            this.exchgPop.InternalGroupBox.SuspendLayout();
            this.exchgPop.SuspendLayout();
            this.surfacePop.InternalGroupBox.SuspendLayout();
            this.surfacePop.SuspendLayout();
            this.surface2Gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.color2Pb)).BeginInit();
            this.surface1Gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.color1Pb)).BeginInit();
            this.totalGb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTotalPb)).BeginInit();
            this.stretchPop.InternalGroupBox.SuspendLayout();
            this.stretchPop.SuspendLayout();
            this.strutPop.InternalGroupBox.SuspendLayout();
            this.strutPop.SuspendLayout();
            this.viewTab.SuspendLayout();
            this.gb8.SuspendLayout();
            this.gb11.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb6.SuspendLayout();
            this.gb7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(645, 680);
            this.panel4.TabIndex = 0;
            // 
            // imgDp
            // 
            this.imgDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgDp.Location = new System.Drawing.Point(12, 36);
            this.imgDp.Name = "imgDp";
            this.imgDp.Size = new System.Drawing.Size(145, 164);
            this.imgDp.TabIndex = 1;
            this.imgDp.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.parmTab);
            this.tabControl1.Controls.Add(this.viewTab);
            this.tabControl1.Location = new System.Drawing.Point(163, 14);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(707, 652);
            this.tabControl1.TabIndex = 38;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // parmTab
            // 
            this.parmTab.Controls.Add(this.isMultipleChk);
            this.parmTab.Controls.Add(this.resetBtn);
            this.parmTab.Controls.Add(this.athFlowLayoutForPopup1);
            this.parmTab.Location = new System.Drawing.Point(4, 22);
            this.parmTab.Name = "parmTab";
            this.parmTab.Padding = new System.Windows.Forms.Padding(3);
            this.parmTab.Size = new System.Drawing.Size(699, 626);
            this.parmTab.TabIndex = 0;
            this.parmTab.Text = "Parameter";
            this.parmTab.UseVisualStyleBackColor = true;
            // 
            // isMultipleChk
            // 
            this.isMultipleChk.AutoSize = true;
            this.isMultipleChk.Location = new System.Drawing.Point(9, 602);
            this.isMultipleChk.Name = "isMultipleChk";
            this.isMultipleChk.Size = new System.Drawing.Size(157, 17);
            this.isMultipleChk.TabIndex = 4;
            this.isMultipleChk.Text = "Parameter mehrfach ändern";
            this.isMultipleChk.UseVisualStyleBackColor = true;
            this.isMultipleChk.CheckedChanged += new System.EventHandler(this.isMultipleChk_CheckedChanged);
            // 
            // resetBtn
            // 
            this.resetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.resetBtn.Location = new System.Drawing.Point(9, 573);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(323, 23);
            this.resetBtn.TabIndex = 3;
            this.resetBtn.Text = "Rücksetzen";
            this.resetBtn.UseVisualStyleBackColor = true;
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // athFlowLayoutForPopup1
            // 
            this.athFlowLayoutForPopup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athFlowLayoutForPopup1.Controls.Add(this.planangPop);
            this.athFlowLayoutForPopup1.Controls.Add(this.glazingPop);
            this.athFlowLayoutForPopup1.Controls.Add(this.exchgPop);
            this.athFlowLayoutForPopup1.Controls.Add(this.surfacePop);
            this.athFlowLayoutForPopup1.Controls.Add(this.stretchPop);
            this.athFlowLayoutForPopup1.Controls.Add(this.strutPop);
            this.athFlowLayoutForPopup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.athFlowLayoutForPopup1.Location = new System.Drawing.Point(6, 6);
            this.athFlowLayoutForPopup1.Name = "athFlowLayoutForPopup1";
            this.athFlowLayoutForPopup1.Size = new System.Drawing.Size(687, 552);
            this.athFlowLayoutForPopup1.TabIndex = 2;
            // 
            // planangPop
            // 
            this.planangPop.AutoSize = true;
            this.planangPop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.planangPop.BackColor = System.Drawing.Color.Transparent;
            // 
            // planangPop.InternalButton
            // 
            this.planangPop.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.planangPop.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.planangPop.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.planangPop.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.planangPop.InternalButton.Name = "InternalButton";
            this.planangPop.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.planangPop.InternalButton.TabIndex = 0;
            this.planangPop.InternalButton.Tag = "planangBtn";
            this.planangPop.InternalButton.Text = "Flächenwinkel";
            this.planangPop.InternalButton.UseVisualStyleBackColor = true;
            this.planangPop.InternalButton.Click += new System.EventHandler(this.planangPop_InternalButton_Click);
            // 
            // planangPop.InternalGroupBox
            // 
            this.planangPop.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.planangPop.InternalGroupBox.Controls.Add(this.planangGetBtn);
            this.planangPop.InternalGroupBox.Controls.Add(this.planangSetTb);
            this.planangPop.InternalGroupBox.Controls.Add(this.planangMinTb);
            this.planangPop.InternalGroupBox.Controls.Add(this.planangMaxTb);
            this.planangPop.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.planangPop.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.planangPop.InternalGroupBox.Name = "InternalGroupBox";
            this.planangPop.InternalGroupBox.Size = new System.Drawing.Size(323, 57);
            this.planangPop.InternalGroupBox.TabIndex = 1;
            this.planangPop.InternalGroupBox.TabStop = false;
            this.planangPop.InternalGroupBox.Visible = false;
            this.planangPop.Location = new System.Drawing.Point(3, 3);
            this.planangPop.Name = "planangPop";
            this.planangPop.Size = new System.Drawing.Size(330, 86);
            this.planangPop.TabIndex = 0;
            // 
            // planangGetBtn
            // 
            this.planangGetBtn.Location = new System.Drawing.Point(269, 22);
            this.planangGetBtn.Name = "planangGetBtn";
            this.planangGetBtn.Size = new System.Drawing.Size(40, 23);
            this.planangGetBtn.TabIndex = 3;
            this.planangGetBtn.Text = "<";
            this.planangGetBtn.UseVisualStyleBackColor = true;
            this.planangGetBtn.Click += new System.EventHandler(this.planangGetBtn_Click);
            // 
            // planangSetTb
            // 
            this.planangSetTb.Location = new System.Drawing.Point(182, 24);
            this.planangSetTb.Name = "planangSetTb";
            this.planangSetTb.Size = new System.Drawing.Size(81, 20);
            this.planangSetTb.TabIndex = 2;
            this.planangSetTb.Validating += new System.ComponentModel.CancelEventHandler(this.planangSetTb_Validating);
            // 
            // planangMinTb
            // 
            this.planangMinTb.Enabled = false;
            this.planangMinTb.Location = new System.Drawing.Point(95, 24);
            this.planangMinTb.Name = "planangMinTb";
            this.planangMinTb.Size = new System.Drawing.Size(81, 20);
            this.planangMinTb.TabIndex = 1;
            this.planangMinTb.Validating += new System.ComponentModel.CancelEventHandler(this.planangMinTb_Validating);
            // 
            // planangMaxTb
            // 
            this.planangMaxTb.Enabled = false;
            this.planangMaxTb.Location = new System.Drawing.Point(8, 24);
            this.planangMaxTb.Name = "planangMaxTb";
            this.planangMaxTb.Size = new System.Drawing.Size(81, 20);
            this.planangMaxTb.TabIndex = 0;
            this.planangMaxTb.Validating += new System.ComponentModel.CancelEventHandler(this.planangMaxTb_Validating);
            // 
            // glazingPop
            // 
            this.glazingPop.AutoSize = true;
            this.glazingPop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.glazingPop.BackColor = System.Drawing.Color.Transparent;
            // 
            // glazingPop.InternalButton
            // 
            this.glazingPop.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.glazingPop.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.glazingPop.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.glazingPop.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.glazingPop.InternalButton.Name = "InternalButton";
            this.glazingPop.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.glazingPop.InternalButton.TabIndex = 0;
            this.glazingPop.InternalButton.Tag = "glazingBtn";
            this.glazingPop.InternalButton.Text = "Einspannung";
            this.glazingPop.InternalButton.UseVisualStyleBackColor = true;
            this.glazingPop.InternalButton.Click += new System.EventHandler(this.glazingPop_InternalButton_Click);
            // 
            // glazingPop.InternalGroupBox
            // 
            this.glazingPop.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.glazingPop.InternalGroupBox.Controls.Add(this.gd1Cb);
            this.glazingPop.InternalGroupBox.Controls.Add(this.gd2Cb);
            this.glazingPop.InternalGroupBox.Controls.Add(this.isGd2Chk);
            this.glazingPop.InternalGroupBox.Controls.Add(this.isGd1Chk);
            this.glazingPop.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.glazingPop.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.glazingPop.InternalGroupBox.Name = "InternalGroupBox";
            this.glazingPop.InternalGroupBox.Size = new System.Drawing.Size(323, 78);
            this.glazingPop.InternalGroupBox.TabIndex = 1;
            this.glazingPop.InternalGroupBox.TabStop = false;
            this.glazingPop.InternalGroupBox.Visible = false;
            this.glazingPop.Location = new System.Drawing.Point(3, 95);
            this.glazingPop.Name = "glazingPop";
            this.glazingPop.Size = new System.Drawing.Size(330, 107);
            this.glazingPop.TabIndex = 1;
            // 
            // gd1Cb
            // 
            this.gd1Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gd1Cb.FormattingEnabled = true;
            this.gd1Cb.Location = new System.Drawing.Point(100, 18);
            this.gd1Cb.Name = "gd1Cb";
            this.gd1Cb.Size = new System.Drawing.Size(70, 21);
            this.gd1Cb.TabIndex = 1;
            this.gd1Cb.SelectedIndexChanged += new System.EventHandler(this.gd1Cb_SelectedIndexChanged);
            // 
            // gd2Cb
            // 
            this.gd2Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gd2Cb.FormattingEnabled = true;
            this.gd2Cb.Location = new System.Drawing.Point(100, 45);
            this.gd2Cb.Name = "gd2Cb";
            this.gd2Cb.Size = new System.Drawing.Size(70, 21);
            this.gd2Cb.TabIndex = 3;
            this.gd2Cb.SelectedIndexChanged += new System.EventHandler(this.gd2Cb_SelectedIndexChanged);
            // 
            // isGd2Chk
            // 
            this.isGd2Chk.AutoSize = true;
            this.isGd2Chk.Location = new System.Drawing.Point(8, 47);
            this.isGd2Chk.Name = "isGd2Chk";
            this.isGd2Chk.Size = new System.Drawing.Size(60, 17);
            this.isGd2Chk.TabIndex = 2;
            this.isGd2Chk.Text = "Rechts";
            this.isGd2Chk.UseVisualStyleBackColor = true;
            this.isGd2Chk.CheckedChanged += new System.EventHandler(this.isGd2Chk_CheckedChanged);
            // 
            // isGd1Chk
            // 
            this.isGd1Chk.AutoSize = true;
            this.isGd1Chk.Location = new System.Drawing.Point(8, 20);
            this.isGd1Chk.Name = "isGd1Chk";
            this.isGd1Chk.Size = new System.Drawing.Size(51, 17);
            this.isGd1Chk.TabIndex = 0;
            this.isGd1Chk.Text = "Links";
            this.isGd1Chk.UseVisualStyleBackColor = true;
            this.isGd1Chk.CheckedChanged += new System.EventHandler(this.isGd1Chk_CheckedChanged);
            // 
            // exchgPop
            // 
            this.exchgPop.AutoSize = true;
            this.exchgPop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.exchgPop.BackColor = System.Drawing.Color.Transparent;
            // 
            // exchgPop.InternalButton
            // 
            this.exchgPop.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exchgPop.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.exchgPop.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.exchgPop.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.exchgPop.InternalButton.Name = "InternalButton";
            this.exchgPop.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.exchgPop.InternalButton.TabIndex = 0;
            this.exchgPop.InternalButton.Tag = "exchgBtn";
            this.exchgPop.InternalButton.Text = "Varianten";
            this.exchgPop.InternalButton.UseVisualStyleBackColor = true;
            this.exchgPop.InternalButton.Click += new System.EventHandler(this.exchgPop_InternalButton_Click);
            // 
            // exchgPop.InternalGroupBox
            // 
            this.exchgPop.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exchgPop.InternalGroupBox.Controls.Add(this.exchgLstLbl);
            this.exchgPop.InternalGroupBox.Controls.Add(this.partsLbl);
            this.exchgPop.InternalGroupBox.Controls.Add(this.exchgLstLb);
            this.exchgPop.InternalGroupBox.Controls.Add(this.partsLb);
            this.exchgPop.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.exchgPop.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.exchgPop.InternalGroupBox.Name = "InternalGroupBox";
            this.exchgPop.InternalGroupBox.Size = new System.Drawing.Size(323, 260);
            this.exchgPop.InternalGroupBox.TabIndex = 1;
            this.exchgPop.InternalGroupBox.TabStop = false;
            this.exchgPop.InternalGroupBox.Visible = false;
            this.exchgPop.Location = new System.Drawing.Point(3, 208);
            this.exchgPop.Name = "exchgPop";
            this.exchgPop.Size = new System.Drawing.Size(330, 289);
            this.exchgPop.TabIndex = 2;
            // 
            // exchgLstLbl
            // 
            this.exchgLstLbl.AutoSize = true;
            this.exchgLstLbl.Location = new System.Drawing.Point(8, 106);
            this.exchgLstLbl.Name = "exchgLstLbl";
            this.exchgLstLbl.Size = new System.Drawing.Size(52, 13);
            this.exchgLstLbl.TabIndex = 2;
            this.exchgLstLbl.Text = "Varianten";
            // 
            // partsLbl
            // 
            this.partsLbl.AutoSize = true;
            this.partsLbl.Location = new System.Drawing.Point(8, 17);
            this.partsLbl.Name = "partsLbl";
            this.partsLbl.Size = new System.Drawing.Size(45, 13);
            this.partsLbl.TabIndex = 0;
            this.partsLbl.Text = "Bauteile";
            // 
            // exchgLstLb
            // 
            this.exchgLstLb.FormattingEnabled = true;
            this.exchgLstLb.Location = new System.Drawing.Point(11, 124);
            this.exchgLstLb.Name = "exchgLstLb";
            this.exchgLstLb.Size = new System.Drawing.Size(300, 121);
            this.exchgLstLb.TabIndex = 3;
            this.exchgLstLb.Tag = "";
            this.exchgLstLb.SelectedIndexChanged += new System.EventHandler(this.exchgLstLb_SelectedIndexChanged);
            // 
            // partsLb
            // 
            this.partsLb.FormattingEnabled = true;
            this.partsLb.Location = new System.Drawing.Point(11, 35);
            this.partsLb.Name = "partsLb";
            this.partsLb.Size = new System.Drawing.Size(300, 56);
            this.partsLb.TabIndex = 1;
            this.partsLb.Tag = "";
            this.partsLb.SelectedIndexChanged += new System.EventHandler(this.partsLb_SelectedIndexChanged);
            // 
            // surfacePop
            // 
            this.surfacePop.AutoSize = true;
            this.surfacePop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.surfacePop.BackColor = System.Drawing.Color.Transparent;
            // 
            // surfacePop.InternalButton
            // 
            this.surfacePop.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.surfacePop.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.surfacePop.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.surfacePop.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.surfacePop.InternalButton.Name = "InternalButton";
            this.surfacePop.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.surfacePop.InternalButton.TabIndex = 0;
            this.surfacePop.InternalButton.Tag = "surfaceBtn";
            this.surfacePop.InternalButton.Text = "Oberfläche";
            this.surfacePop.InternalButton.UseVisualStyleBackColor = true;
            this.surfacePop.InternalButton.Click += new System.EventHandler(this.surfacePop_InternalButton_Click);
            // 
            // surfacePop.InternalGroupBox
            // 
            this.surfacePop.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.surfacePop.InternalGroupBox.Controls.Add(this.surface2Gb);
            this.surfacePop.InternalGroupBox.Controls.Add(this.surface1Gb);
            this.surfacePop.InternalGroupBox.Controls.Add(this.totalGb);
            this.surfacePop.InternalGroupBox.Controls.Add(this.btLstLbl);
            this.surfacePop.InternalGroupBox.Controls.Add(this.btLstCb);
            this.surfacePop.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.surfacePop.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.surfacePop.InternalGroupBox.Name = "InternalGroupBox";
            this.surfacePop.InternalGroupBox.Size = new System.Drawing.Size(323, 242);
            this.surfacePop.InternalGroupBox.TabIndex = 1;
            this.surfacePop.InternalGroupBox.TabStop = false;
            this.surfacePop.InternalGroupBox.Visible = false;
            this.surfacePop.Location = new System.Drawing.Point(339, 3);
            this.surfacePop.Name = "surfacePop";
            this.surfacePop.Size = new System.Drawing.Size(330, 271);
            this.surfacePop.TabIndex = 40;
            // 
            // surface2Gb
            // 
            this.surface2Gb.Controls.Add(this.surface2Btn);
            this.surface2Gb.Controls.Add(this.label2Lbl);
            this.surface2Gb.Controls.Add(this.name2Lbl);
            this.surface2Gb.Controls.Add(this.color2Pb);
            this.surface2Gb.Controls.Add(this.isSurface2Chk);
            this.surface2Gb.Location = new System.Drawing.Point(17, 175);
            this.surface2Gb.Name = "surface2Gb";
            this.surface2Gb.Size = new System.Drawing.Size(288, 55);
            this.surface2Gb.TabIndex = 7;
            this.surface2Gb.TabStop = false;
            this.surface2Gb.Text = "Teilfläche";
            // 
            // surface2Btn
            // 
            this.surface2Btn.Location = new System.Drawing.Point(242, 21);
            this.surface2Btn.Name = "surface2Btn";
            this.surface2Btn.Size = new System.Drawing.Size(36, 23);
            this.surface2Btn.TabIndex = 46;
            this.surface2Btn.Text = " ... ";
            this.surface2Btn.Click += new System.EventHandler(this.surface2Btn_Click);
            // 
            // label2Lbl
            // 
            this.label2Lbl.AutoSize = true;
            this.label2Lbl.Location = new System.Drawing.Point(125, 26);
            this.label2Lbl.Name = "label2Lbl";
            this.label2Lbl.Size = new System.Drawing.Size(29, 13);
            this.label2Lbl.TabIndex = 45;
            this.label2Lbl.Text = "label";
            // 
            // name2Lbl
            // 
            this.name2Lbl.AutoSize = true;
            this.name2Lbl.Location = new System.Drawing.Point(59, 26);
            this.name2Lbl.Name = "name2Lbl";
            this.name2Lbl.Size = new System.Drawing.Size(33, 13);
            this.name2Lbl.TabIndex = 44;
            this.name2Lbl.Text = "name";
            // 
            // color2Pb
            // 
            this.color2Pb.BackColor = System.Drawing.Color.OrangeRed;
            this.color2Pb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.color2Pb.Location = new System.Drawing.Point(39, 25);
            this.color2Pb.Name = "color2Pb";
            this.color2Pb.Size = new System.Drawing.Size(14, 14);
            this.color2Pb.TabIndex = 43;
            this.color2Pb.TabStop = false;
            this.color2Pb.Click += new System.EventHandler(this.color2Pb_Click);
            // 
            // isSurface2Chk
            // 
            this.isSurface2Chk.AutoSize = true;
            this.isSurface2Chk.Location = new System.Drawing.Point(18, 25);
            this.isSurface2Chk.Name = "isSurface2Chk";
            this.isSurface2Chk.Size = new System.Drawing.Size(15, 14);
            this.isSurface2Chk.TabIndex = 0;
            this.isSurface2Chk.UseVisualStyleBackColor = true;
            this.isSurface2Chk.CheckedChanged += new System.EventHandler(this.isSurface2Chk_CheckedChanged);
            // 
            // surface1Gb
            // 
            this.surface1Gb.Controls.Add(this.surface1Btn);
            this.surface1Gb.Controls.Add(this.label1Lbl);
            this.surface1Gb.Controls.Add(this.name1Lbl);
            this.surface1Gb.Controls.Add(this.color1Pb);
            this.surface1Gb.Controls.Add(this.isSurface1Chk);
            this.surface1Gb.Location = new System.Drawing.Point(17, 114);
            this.surface1Gb.Name = "surface1Gb";
            this.surface1Gb.Size = new System.Drawing.Size(288, 55);
            this.surface1Gb.TabIndex = 6;
            this.surface1Gb.TabStop = false;
            this.surface1Gb.Text = "Teilfläche";
            // 
            // surface1Btn
            // 
            this.surface1Btn.Location = new System.Drawing.Point(242, 21);
            this.surface1Btn.Name = "surface1Btn";
            this.surface1Btn.Size = new System.Drawing.Size(36, 23);
            this.surface1Btn.TabIndex = 46;
            this.surface1Btn.Text = " ... ";
            this.surface1Btn.Click += new System.EventHandler(this.surface1Btn_Click);
            // 
            // label1Lbl
            // 
            this.label1Lbl.AutoSize = true;
            this.label1Lbl.Location = new System.Drawing.Point(125, 26);
            this.label1Lbl.Name = "label1Lbl";
            this.label1Lbl.Size = new System.Drawing.Size(29, 13);
            this.label1Lbl.TabIndex = 45;
            this.label1Lbl.Text = "label";
            // 
            // name1Lbl
            // 
            this.name1Lbl.AutoSize = true;
            this.name1Lbl.Location = new System.Drawing.Point(59, 26);
            this.name1Lbl.Name = "name1Lbl";
            this.name1Lbl.Size = new System.Drawing.Size(33, 13);
            this.name1Lbl.TabIndex = 44;
            this.name1Lbl.Text = "name";
            // 
            // color1Pb
            // 
            this.color1Pb.BackColor = System.Drawing.Color.OrangeRed;
            this.color1Pb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.color1Pb.Location = new System.Drawing.Point(39, 25);
            this.color1Pb.Name = "color1Pb";
            this.color1Pb.Size = new System.Drawing.Size(14, 14);
            this.color1Pb.TabIndex = 43;
            this.color1Pb.TabStop = false;
            this.color1Pb.Click += new System.EventHandler(this.color1Pb_Click);
            // 
            // isSurface1Chk
            // 
            this.isSurface1Chk.AutoSize = true;
            this.isSurface1Chk.Location = new System.Drawing.Point(18, 25);
            this.isSurface1Chk.Name = "isSurface1Chk";
            this.isSurface1Chk.Size = new System.Drawing.Size(15, 14);
            this.isSurface1Chk.TabIndex = 0;
            this.isSurface1Chk.UseVisualStyleBackColor = true;
            this.isSurface1Chk.CheckedChanged += new System.EventHandler(this.isSurface1Chk_CheckedChanged);
            // 
            // totalGb
            // 
            this.totalGb.Controls.Add(this.surfaceTotalBtn);
            this.totalGb.Controls.Add(this.labelTotalLbl);
            this.totalGb.Controls.Add(this.nameTotalLbl);
            this.totalGb.Controls.Add(this.colorTotalPb);
            this.totalGb.Controls.Add(this.isTotalChk);
            this.totalGb.Location = new System.Drawing.Point(17, 53);
            this.totalGb.Name = "totalGb";
            this.totalGb.Size = new System.Drawing.Size(288, 55);
            this.totalGb.TabIndex = 5;
            this.totalGb.TabStop = false;
            this.totalGb.Text = "Umlaufend";
            // 
            // surfaceTotalBtn
            // 
            this.surfaceTotalBtn.Location = new System.Drawing.Point(242, 21);
            this.surfaceTotalBtn.Name = "surfaceTotalBtn";
            this.surfaceTotalBtn.Size = new System.Drawing.Size(36, 23);
            this.surfaceTotalBtn.TabIndex = 46;
            this.surfaceTotalBtn.Text = " ... ";
            this.surfaceTotalBtn.Click += new System.EventHandler(this.surfaceTotalBtn_Click);
            // 
            // labelTotalLbl
            // 
            this.labelTotalLbl.AutoSize = true;
            this.labelTotalLbl.Location = new System.Drawing.Point(125, 26);
            this.labelTotalLbl.Name = "labelTotalLbl";
            this.labelTotalLbl.Size = new System.Drawing.Size(29, 13);
            this.labelTotalLbl.TabIndex = 45;
            this.labelTotalLbl.Text = "label";
            // 
            // nameTotalLbl
            // 
            this.nameTotalLbl.AutoSize = true;
            this.nameTotalLbl.Location = new System.Drawing.Point(59, 26);
            this.nameTotalLbl.Name = "nameTotalLbl";
            this.nameTotalLbl.Size = new System.Drawing.Size(33, 13);
            this.nameTotalLbl.TabIndex = 44;
            this.nameTotalLbl.Text = "name";
            // 
            // colorTotalPb
            // 
            this.colorTotalPb.BackColor = System.Drawing.Color.OrangeRed;
            this.colorTotalPb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorTotalPb.Location = new System.Drawing.Point(39, 25);
            this.colorTotalPb.Name = "colorTotalPb";
            this.colorTotalPb.Size = new System.Drawing.Size(14, 14);
            this.colorTotalPb.TabIndex = 43;
            this.colorTotalPb.TabStop = false;
            this.colorTotalPb.Click += new System.EventHandler(this.colorTotalPb_Click);
            // 
            // isTotalChk
            // 
            this.isTotalChk.AutoSize = true;
            this.isTotalChk.Location = new System.Drawing.Point(18, 25);
            this.isTotalChk.Name = "isTotalChk";
            this.isTotalChk.Size = new System.Drawing.Size(15, 14);
            this.isTotalChk.TabIndex = 0;
            this.isTotalChk.UseVisualStyleBackColor = true;
            this.isTotalChk.CheckedChanged += new System.EventHandler(this.isTotalChk_CheckedChanged);
            // 
            // btLstLbl
            // 
            this.btLstLbl.AutoSize = true;
            this.btLstLbl.Location = new System.Drawing.Point(14, 21);
            this.btLstLbl.Name = "btLstLbl";
            this.btLstLbl.Size = new System.Drawing.Size(39, 13);
            this.btLstLbl.TabIndex = 4;
            this.btLstLbl.Text = "Bauteil";
            // 
            // btLstCb
            // 
            this.btLstCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.btLstCb.FormattingEnabled = true;
            this.btLstCb.Location = new System.Drawing.Point(100, 18);
            this.btLstCb.Name = "btLstCb";
            this.btLstCb.Size = new System.Drawing.Size(205, 21);
            this.btLstCb.TabIndex = 1;
            this.btLstCb.SelectedIndexChanged += new System.EventHandler(this.btLstCb_SelectedIndexChanged);
            // 
            // stretchPop
            // 
            this.stretchPop.AutoSize = true;
            this.stretchPop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.stretchPop.BackColor = System.Drawing.Color.Transparent;
            // 
            // stretchPop.InternalButton
            // 
            this.stretchPop.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stretchPop.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.stretchPop.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.stretchPop.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.stretchPop.InternalButton.Name = "InternalButton";
            this.stretchPop.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.stretchPop.InternalButton.TabIndex = 0;
            this.stretchPop.InternalButton.Tag = "stretchBtn";
            this.stretchPop.InternalButton.Text = "Strecken";
            this.stretchPop.InternalButton.UseVisualStyleBackColor = true;
            this.stretchPop.InternalButton.Click += new System.EventHandler(this.stretchPop_InternalButton_Click);
            // 
            // stretchPop.InternalGroupBox
            // 
            this.stretchPop.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stretchPop.InternalGroupBox.Controls.Add(this.ddLbl);
            this.stretchPop.InternalGroupBox.Controls.Add(this.dbLbl);
            this.stretchPop.InternalGroupBox.Controls.Add(this.ddGetBtn);
            this.stretchPop.InternalGroupBox.Controls.Add(this.ddSetTb);
            this.stretchPop.InternalGroupBox.Controls.Add(this.ddMinTb);
            this.stretchPop.InternalGroupBox.Controls.Add(this.ddMaxTb);
            this.stretchPop.InternalGroupBox.Controls.Add(this.dbGetBtn);
            this.stretchPop.InternalGroupBox.Controls.Add(this.dbSetTb);
            this.stretchPop.InternalGroupBox.Controls.Add(this.dbMinTb);
            this.stretchPop.InternalGroupBox.Controls.Add(this.dbMaxTb);
            this.stretchPop.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.stretchPop.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.stretchPop.InternalGroupBox.Name = "InternalGroupBox";
            this.stretchPop.InternalGroupBox.Size = new System.Drawing.Size(323, 118);
            this.stretchPop.InternalGroupBox.TabIndex = 1;
            this.stretchPop.InternalGroupBox.TabStop = false;
            this.stretchPop.InternalGroupBox.Visible = false;
            this.stretchPop.Location = new System.Drawing.Point(339, 280);
            this.stretchPop.Name = "stretchPop";
            this.stretchPop.Size = new System.Drawing.Size(330, 147);
            this.stretchPop.TabIndex = 3;
            // 
            // ddLbl
            // 
            this.ddLbl.AutoSize = true;
            this.ddLbl.Location = new System.Drawing.Point(5, 66);
            this.ddLbl.Name = "ddLbl";
            this.ddLbl.Size = new System.Drawing.Size(35, 13);
            this.ddLbl.TabIndex = 5;
            this.ddLbl.Text = "Dicke";
            // 
            // dbLbl
            // 
            this.dbLbl.AutoSize = true;
            this.dbLbl.Location = new System.Drawing.Point(5, 17);
            this.dbLbl.Name = "dbLbl";
            this.dbLbl.Size = new System.Drawing.Size(34, 13);
            this.dbLbl.TabIndex = 0;
            this.dbLbl.Text = "Breite";
            // 
            // ddGetBtn
            // 
            this.ddGetBtn.Location = new System.Drawing.Point(269, 82);
            this.ddGetBtn.Name = "ddGetBtn";
            this.ddGetBtn.Size = new System.Drawing.Size(40, 23);
            this.ddGetBtn.TabIndex = 9;
            this.ddGetBtn.Text = "<";
            this.ddGetBtn.UseVisualStyleBackColor = true;
            this.ddGetBtn.Click += new System.EventHandler(this.ddGetBtn_Click);
            // 
            // ddSetTb
            // 
            this.ddSetTb.Location = new System.Drawing.Point(182, 84);
            this.ddSetTb.Name = "ddSetTb";
            this.ddSetTb.Size = new System.Drawing.Size(81, 20);
            this.ddSetTb.TabIndex = 8;
            this.ddSetTb.Validating += new System.ComponentModel.CancelEventHandler(this.ddSetTb_Validating);
            // 
            // ddMinTb
            // 
            this.ddMinTb.Enabled = false;
            this.ddMinTb.Location = new System.Drawing.Point(95, 84);
            this.ddMinTb.Name = "ddMinTb";
            this.ddMinTb.Size = new System.Drawing.Size(81, 20);
            this.ddMinTb.TabIndex = 7;
            this.ddMinTb.Validating += new System.ComponentModel.CancelEventHandler(this.ddMinTb_Validating);
            // 
            // ddMaxTb
            // 
            this.ddMaxTb.Enabled = false;
            this.ddMaxTb.Location = new System.Drawing.Point(8, 84);
            this.ddMaxTb.Name = "ddMaxTb";
            this.ddMaxTb.Size = new System.Drawing.Size(81, 20);
            this.ddMaxTb.TabIndex = 6;
            this.ddMaxTb.Validating += new System.ComponentModel.CancelEventHandler(this.ddMaxTb_Validating);
            // 
            // dbGetBtn
            // 
            this.dbGetBtn.Location = new System.Drawing.Point(269, 33);
            this.dbGetBtn.Name = "dbGetBtn";
            this.dbGetBtn.Size = new System.Drawing.Size(40, 23);
            this.dbGetBtn.TabIndex = 4;
            this.dbGetBtn.Text = "<";
            this.dbGetBtn.UseVisualStyleBackColor = true;
            this.dbGetBtn.Click += new System.EventHandler(this.dbGetBtn_Click);
            // 
            // dbSetTb
            // 
            this.dbSetTb.Location = new System.Drawing.Point(182, 35);
            this.dbSetTb.Name = "dbSetTb";
            this.dbSetTb.Size = new System.Drawing.Size(81, 20);
            this.dbSetTb.TabIndex = 3;
            this.dbSetTb.Validating += new System.ComponentModel.CancelEventHandler(this.dbSetTb_Validating);
            // 
            // dbMinTb
            // 
            this.dbMinTb.Enabled = false;
            this.dbMinTb.Location = new System.Drawing.Point(95, 35);
            this.dbMinTb.Name = "dbMinTb";
            this.dbMinTb.Size = new System.Drawing.Size(81, 20);
            this.dbMinTb.TabIndex = 2;
            this.dbMinTb.Validating += new System.ComponentModel.CancelEventHandler(this.dbMinTb_Validating);
            // 
            // dbMaxTb
            // 
            this.dbMaxTb.Enabled = false;
            this.dbMaxTb.Location = new System.Drawing.Point(8, 35);
            this.dbMaxTb.Name = "dbMaxTb";
            this.dbMaxTb.Size = new System.Drawing.Size(81, 20);
            this.dbMaxTb.TabIndex = 1;
            this.dbMaxTb.Validating += new System.ComponentModel.CancelEventHandler(this.dbMaxTb_Validating);
            // 
            // strutPop
            // 
            this.strutPop.AutoSize = true;
            this.strutPop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.strutPop.BackColor = System.Drawing.Color.Transparent;
            // 
            // strutPop.InternalButton
            // 
            this.strutPop.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.strutPop.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.strutPop.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.strutPop.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.strutPop.InternalButton.Name = "InternalButton";
            this.strutPop.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.strutPop.InternalButton.TabIndex = 0;
            this.strutPop.InternalButton.Tag = "strutBtn";
            this.strutPop.InternalButton.Text = "Versteifung";
            this.strutPop.InternalButton.UseVisualStyleBackColor = true;
            this.strutPop.InternalButton.Click += new System.EventHandler(this.strutPop_InternalButton_Click);
            // 
            // strutPop.InternalGroupBox
            // 
            this.strutPop.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.strutPop.InternalGroupBox.Controls.Add(this.consLbl);
            this.strutPop.InternalGroupBox.Controls.Add(this.consCb);
            this.strutPop.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.strutPop.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.strutPop.InternalGroupBox.Name = "InternalGroupBox";
            this.strutPop.InternalGroupBox.Size = new System.Drawing.Size(323, 68);
            this.strutPop.InternalGroupBox.TabIndex = 1;
            this.strutPop.InternalGroupBox.TabStop = false;
            this.strutPop.InternalGroupBox.Visible = false;
            this.strutPop.Location = new System.Drawing.Point(339, 433);
            this.strutPop.Name = "strutPop";
            this.strutPop.Size = new System.Drawing.Size(330, 97);
            this.strutPop.TabIndex = 4;
            // 
            // consLbl
            // 
            this.consLbl.AutoSize = true;
            this.consLbl.Location = new System.Drawing.Point(8, 17);
            this.consLbl.Name = "consLbl";
            this.consLbl.Size = new System.Drawing.Size(66, 13);
            this.consLbl.TabIndex = 0;
            this.consLbl.Text = "Konstruktion";
            // 
            // consCb
            // 
            this.consCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.consCb.FormattingEnabled = true;
            this.consCb.Location = new System.Drawing.Point(9, 35);
            this.consCb.Name = "consCb";
            this.consCb.Size = new System.Drawing.Size(220, 21);
            this.consCb.TabIndex = 1;
            this.consCb.SelectedIndexChanged += new System.EventHandler(this.consCb_SelectedIndexChanged);
            // 
            // viewTab
            // 
            this.viewTab.Controls.Add(this.gb8);
            this.viewTab.Controls.Add(this.gb11);
            this.viewTab.Controls.Add(this.gb3);
            this.viewTab.Controls.Add(this.gb4);
            this.viewTab.Controls.Add(this.gb6);
            this.viewTab.Controls.Add(this.gb7);
            this.viewTab.Location = new System.Drawing.Point(4, 22);
            this.viewTab.Name = "viewTab";
            this.viewTab.Padding = new System.Windows.Forms.Padding(3);
            this.viewTab.Size = new System.Drawing.Size(699, 626);
            this.viewTab.TabIndex = 1;
            this.viewTab.Text = "Darstellung";
            this.viewTab.UseVisualStyleBackColor = true;
            // 
            // gb8
            // 
            this.gb8.Controls.Add(this.orderRadio);
            this.gb8.Controls.Add(this.classRadio);
            this.gb8.Controls.Add(this.btLstLb);
            this.gb8.Controls.Add(this.visOnBtn);
            this.gb8.Controls.Add(this.visOffBtn);
            this.gb8.Location = new System.Drawing.Point(6, 228);
            this.gb8.Name = "gb8";
            this.gb8.Size = new System.Drawing.Size(322, 135);
            this.gb8.TabIndex = 13;
            this.gb8.TabStop = false;
            this.gb8.Text = "Sichtbarkeit";
            // 
            // orderRadio
            // 
            this.orderRadio.Location = new System.Drawing.Point(20, 19);
            this.orderRadio.Name = "orderRadio";
            this.orderRadio.Size = new System.Drawing.Size(100, 17);
            this.orderRadio.TabIndex = 0;
            this.orderRadio.Text = "Artikel";
            this.orderRadio.CheckedChanged += new System.EventHandler(this.orderRadio_CheckedChanged);
            // 
            // classRadio
            // 
            this.classRadio.Location = new System.Drawing.Point(145, 19);
            this.classRadio.Name = "classRadio";
            this.classRadio.Size = new System.Drawing.Size(100, 17);
            this.classRadio.TabIndex = 1;
            this.classRadio.Text = "Zuschnittsklasse";
            this.classRadio.CheckedChanged += new System.EventHandler(this.classRadio_CheckedChanged);
            // 
            // btLstLb
            // 
            this.btLstLb.Location = new System.Drawing.Point(20, 43);
            this.btLstLb.Name = "btLstLb";
            this.btLstLb.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.btLstLb.Size = new System.Drawing.Size(225, 82);
            this.btLstLb.TabIndex = 2;
            this.btLstLb.SelectedIndexChanged += new System.EventHandler(this.btLstLb_SelectedIndexChanged);
            // 
            // visOnBtn
            // 
            this.visOnBtn.Location = new System.Drawing.Point(251, 58);
            this.visOnBtn.Name = "visOnBtn";
            this.visOnBtn.Size = new System.Drawing.Size(65, 23);
            this.visOnBtn.TabIndex = 3;
            this.visOnBtn.Text = "Ein";
            this.visOnBtn.Click += new System.EventHandler(this.visOnBtn_Click);
            // 
            // visOffBtn
            // 
            this.visOffBtn.Location = new System.Drawing.Point(251, 87);
            this.visOffBtn.Name = "visOffBtn";
            this.visOffBtn.Size = new System.Drawing.Size(65, 23);
            this.visOffBtn.TabIndex = 4;
            this.visOffBtn.Text = "Aus";
            this.visOffBtn.Click += new System.EventHandler(this.visOffBtn_Click);
            // 
            // gb11
            // 
            this.gb11.Controls.Add(this.bgrSepChk);
            this.gb11.Location = new System.Drawing.Point(6, 369);
            this.gb11.Name = "gb11";
            this.gb11.Size = new System.Drawing.Size(322, 47);
            this.gb11.TabIndex = 14;
            this.gb11.TabStop = false;
            this.gb11.Text = "Bearbeitungen";
            // 
            // bgrSepChk
            // 
            this.bgrSepChk.AutoSize = true;
            this.bgrSepChk.Location = new System.Drawing.Point(20, 20);
            this.bgrSepChk.Name = "bgrSepChk";
            this.bgrSepChk.Size = new System.Drawing.Size(122, 17);
            this.bgrSepChk.TabIndex = 0;
            this.bgrSepChk.Text = "Gesondert erzeugen";
            this.bgrSepChk.UseVisualStyleBackColor = true;
            this.bgrSepChk.CheckedChanged += new System.EventHandler(this.bgrSepChk_CheckedChanged);
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.axisRadio);
            this.gb3.Controls.Add(this.rectRadio);
            this.gb3.Controls.Add(this.cutRadio);
            this.gb3.Controls.Add(this.fullRadio);
            this.gb3.Location = new System.Drawing.Point(6, 6);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(158, 116);
            this.gb3.TabIndex = 15;
            this.gb3.TabStop = false;
            this.gb3.Text = "Darstellung";
            // 
            // axisRadio
            // 
            this.axisRadio.Location = new System.Drawing.Point(20, 20);
            this.axisRadio.Name = "axisRadio";
            this.axisRadio.Size = new System.Drawing.Size(100, 17);
            this.axisRadio.TabIndex = 0;
            this.axisRadio.Text = "Achse";
            this.axisRadio.CheckedChanged += new System.EventHandler(this.axisRadio_CheckedChanged);
            // 
            // rectRadio
            // 
            this.rectRadio.Location = new System.Drawing.Point(20, 43);
            this.rectRadio.Name = "rectRadio";
            this.rectRadio.Size = new System.Drawing.Size(100, 17);
            this.rectRadio.TabIndex = 1;
            this.rectRadio.Text = "Einfach";
            this.rectRadio.CheckedChanged += new System.EventHandler(this.rectRadio_CheckedChanged);
            // 
            // cutRadio
            // 
            this.cutRadio.Location = new System.Drawing.Point(20, 66);
            this.cutRadio.Name = "cutRadio";
            this.cutRadio.Size = new System.Drawing.Size(100, 17);
            this.cutRadio.TabIndex = 2;
            this.cutRadio.Text = "Konstruktion";
            this.cutRadio.CheckedChanged += new System.EventHandler(this.cutRadio_CheckedChanged);
            // 
            // fullRadio
            // 
            this.fullRadio.Location = new System.Drawing.Point(20, 89);
            this.fullRadio.Name = "fullRadio";
            this.fullRadio.Size = new System.Drawing.Size(100, 17);
            this.fullRadio.TabIndex = 3;
            this.fullRadio.Text = "Voll";
            this.fullRadio.CheckedChanged += new System.EventHandler(this.fullRadio_CheckedChanged);
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.vmode0Radio);
            this.gb4.Controls.Add(this.vmode2Radio);
            this.gb4.Controls.Add(this.vmode4Radio);
            this.gb4.Location = new System.Drawing.Point(6, 128);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(158, 93);
            this.gb4.TabIndex = 16;
            this.gb4.TabStop = false;
            this.gb4.Text = "Bearbeitungen, Baugruppen";
            // 
            // vmode0Radio
            // 
            this.vmode0Radio.Location = new System.Drawing.Point(20, 20);
            this.vmode0Radio.Name = "vmode0Radio";
            this.vmode0Radio.Size = new System.Drawing.Size(100, 17);
            this.vmode0Radio.TabIndex = 0;
            this.vmode0Radio.Text = "Ausblenden";
            this.vmode0Radio.CheckedChanged += new System.EventHandler(this.vmode0Radio_CheckedChanged);
            // 
            // vmode2Radio
            // 
            this.vmode2Radio.Location = new System.Drawing.Point(20, 43);
            this.vmode2Radio.Name = "vmode2Radio";
            this.vmode2Radio.Size = new System.Drawing.Size(100, 17);
            this.vmode2Radio.TabIndex = 1;
            this.vmode2Radio.Text = "Symbolisch";
            this.vmode2Radio.CheckedChanged += new System.EventHandler(this.vmode2Radio_CheckedChanged);
            // 
            // vmode4Radio
            // 
            this.vmode4Radio.Location = new System.Drawing.Point(20, 66);
            this.vmode4Radio.Name = "vmode4Radio";
            this.vmode4Radio.Size = new System.Drawing.Size(100, 17);
            this.vmode4Radio.TabIndex = 2;
            this.vmode4Radio.Text = "Voll";
            this.vmode4Radio.CheckedChanged += new System.EventHandler(this.vmode4Radio_CheckedChanged);
            // 
            // gb6
            // 
            this.gb6.Controls.Add(this.barAxRadio);
            this.gb6.Controls.Add(this.barSolidRadio);
            this.gb6.Location = new System.Drawing.Point(170, 6);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(158, 116);
            this.gb6.TabIndex = 17;
            this.gb6.TabStop = false;
            this.gb6.Text = "Objektfang";
            // 
            // barAxRadio
            // 
            this.barAxRadio.Location = new System.Drawing.Point(17, 21);
            this.barAxRadio.Name = "barAxRadio";
            this.barAxRadio.Size = new System.Drawing.Size(100, 17);
            this.barAxRadio.TabIndex = 0;
            this.barAxRadio.Text = "Achsen";
            this.barAxRadio.CheckedChanged += new System.EventHandler(this.barAxRadio_CheckedChanged);
            // 
            // barSolidRadio
            // 
            this.barSolidRadio.Location = new System.Drawing.Point(17, 44);
            this.barSolidRadio.Name = "barSolidRadio";
            this.barSolidRadio.Size = new System.Drawing.Size(100, 17);
            this.barSolidRadio.TabIndex = 1;
            this.barSolidRadio.Text = "Solid";
            this.barSolidRadio.CheckedChanged += new System.EventHandler(this.barSolidRadio_CheckedChanged);
            // 
            // gb7
            // 
            this.gb7.Controls.Add(this.barLconRadio);
            this.gb7.Controls.Add(this.barLsolRadio);
            this.gb7.Controls.Add(this.barLbarRadio);
            this.gb7.Location = new System.Drawing.Point(170, 128);
            this.gb7.Name = "gb7";
            this.gb7.Size = new System.Drawing.Size(158, 94);
            this.gb7.TabIndex = 18;
            this.gb7.TabStop = false;
            this.gb7.Text = "Layer";
            // 
            // barLconRadio
            // 
            this.barLconRadio.Location = new System.Drawing.Point(17, 20);
            this.barLconRadio.Name = "barLconRadio";
            this.barLconRadio.Size = new System.Drawing.Size(100, 17);
            this.barLconRadio.TabIndex = 0;
            this.barLconRadio.Text = "Ausgezogen";
            this.barLconRadio.CheckedChanged += new System.EventHandler(this.barLconRadio_CheckedChanged);
            // 
            // barLsolRadio
            // 
            this.barLsolRadio.Location = new System.Drawing.Point(17, 43);
            this.barLsolRadio.Name = "barLsolRadio";
            this.barLsolRadio.Size = new System.Drawing.Size(108, 17);
            this.barLsolRadio.TabIndex = 1;
            this.barLsolRadio.Text = "Volumenkoerper";
            this.barLsolRadio.CheckedChanged += new System.EventHandler(this.barLsolRadio_CheckedChanged);
            // 
            // barLbarRadio
            // 
            this.barLbarRadio.Location = new System.Drawing.Point(17, 66);
            this.barLbarRadio.Name = "barLbarRadio";
            this.barLbarRadio.Size = new System.Drawing.Size(100, 17);
            this.barLbarRadio.TabIndex = 2;
            this.barLbarRadio.Text = "Von Stab";
            this.barLbarRadio.CheckedChanged += new System.EventHandler(this.barLbarRadio_CheckedChanged);
            // 
            // labelLbl
            // 
            this.labelLbl.AutoSize = true;
            this.labelLbl.Location = new System.Drawing.Point(13, 14);
            this.labelLbl.Name = "labelLbl";
            this.labelLbl.Size = new System.Drawing.Size(22, 13);
            this.labelLbl.TabIndex = 13;
            this.labelLbl.Text = "xxx";
            // 
            // BarPropDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 712);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.imgDp);
            this.Controls.Add(this.labelLbl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BarPropDlg";
            this.Text = "Form1";
            this.Controls.SetChildIndex(this.labelLbl, 0);
            this.Controls.SetChildIndex(this.imgDp, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.parmTab.ResumeLayout(false);
            this.parmTab.PerformLayout();
            this.athFlowLayoutForPopup1.ResumeLayout(false);
            this.athFlowLayoutForPopup1.PerformLayout();
            this.planangPop.InternalGroupBox.ResumeLayout(false);
            this.planangPop.InternalGroupBox.PerformLayout();
            this.planangPop.ResumeLayout(false);
            this.glazingPop.InternalGroupBox.ResumeLayout(false);
            this.glazingPop.InternalGroupBox.PerformLayout();
            this.glazingPop.ResumeLayout(false);
            this.exchgPop.InternalGroupBox.ResumeLayout(false);
            this.exchgPop.InternalGroupBox.PerformLayout();
            this.exchgPop.ResumeLayout(false);
            this.surfacePop.InternalGroupBox.ResumeLayout(false);
            this.surfacePop.InternalGroupBox.PerformLayout();
            this.surfacePop.ResumeLayout(false);
            this.surface2Gb.ResumeLayout(false);
            this.surface2Gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.color2Pb)).EndInit();
            this.surface1Gb.ResumeLayout(false);
            this.surface1Gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.color1Pb)).EndInit();
            this.totalGb.ResumeLayout(false);
            this.totalGb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTotalPb)).EndInit();
            this.stretchPop.InternalGroupBox.ResumeLayout(false);
            this.stretchPop.InternalGroupBox.PerformLayout();
            this.stretchPop.ResumeLayout(false);
            this.strutPop.InternalGroupBox.ResumeLayout(false);
            this.strutPop.InternalGroupBox.PerformLayout();
            this.strutPop.ResumeLayout(false);
            this.viewTab.ResumeLayout(false);
            this.gb8.ResumeLayout(false);
            this.gb11.ResumeLayout(false);
            this.gb11.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            this.gb6.ResumeLayout(false);
            this.gb7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
