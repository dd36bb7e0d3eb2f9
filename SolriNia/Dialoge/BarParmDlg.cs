/*
 * Edits the parameters of one bar object in a modal dialog, and keeps all of its state in the
 * shared configuration under "*BAR_PARM*". The static ath_bar_parm stores the object and the
 * starting section there, then shows the dialog; when m_ret is 0 it writes the entry it held from
 * before back. Inside, DlgInit opens one of six sections: plan angle, glazing, exchange variants,
 * surface, stretch or strut. Control events become string keys for the matching *_action method,
 * which writes the configuration and then calls the section's *_defaults to normalize stored
 * values, refill controls and redraw the preview. The static helpers build the lists the sections
 * show and open the edited object.
 */
#region Using-Anweisungen
using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace SolriNia.Dialoge
{
    /// <summary>
    /// State lives in the configuration entries OBJ, MODE, PARM, BT and IS_GD1/IS_GD2 below
    /// "*BAR_PARM*", not in fields, so methods reopen the object through open_obj and close it
    /// again. Each *_defaults raises m_defaults_is_running while it fills controls, and every
    /// *_action method returns at once while the flag is set, so the events caused by filling do
    /// not write back.
    /// </summary>
    public class BarParmDlg : SolriNia.Basics.CplForm
    {
        #region --------------------------------- Deklarationsteil
        #region --------------------------------- Deklarationsteil/Membervariables

        //IContainer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Preview of the object; each redraw clears its display list first and ends with
        /// zoomExtents so the drawing fills the view.
        /// </summary>
        private CplDisplayImage dp_img;

        /// <summary>
        /// Holds the six section popups; UpdateView opens the given popup and CloseAll collapses
        /// all of them, which is how MODE shows on screen.
        /// </summary>
        private SolriNia.Controls.CplFlowLayoutForPopup athFlowLayoutForPopup1;
        /// <summary>
        /// Section popups; their header buttons lead to action0, and defaults0 enables each one
        /// only when the edited object supports that kind of parameter.
        /// </summary>
        private SolriNia.Controls.CplModalPopup pop_exchg;

        /// <summary>
        /// Enabled state of each popup is recomputed by defaults0 in DlgInit and after a variant
        /// with its own surface is picked.
        /// </summary>
        private SolriNia.Controls.CplModalPopup pop_planang;

        private SolriNia.Controls.CplModalPopup pop_glazing;

        private SolriNia.Controls.CplModalPopup pop_strut;

        #endregion
        #region --------------------------------- Deklarationsteil/Property

        #endregion
        #region --------------------------------- Deklarationsteil/Methoden

        #region --- Exchg
        /// <summary>
        /// Row i always stands for entry i of the filtered, sorted part-key array that
        /// exchg_defaults and exchg_action each rebuild, so both must filter and sort alike.
        /// </summary>
        private ListBox lb_parts;
        /// <summary>
        /// Rows correspond one to one to the array from ath_bar_exchg_lst, whose row 0 is the part
        /// itself.
        /// </summary>
        private ListBox lb_exchg_lst;
        private Label lbl_exchg_lst;
        private Label lbl_parts;

        #endregion
        #region --- Order
        //Planang
        //
        private Label lbl_cons;
        /// <summary>
        /// Limit boxes for the plan angle; InitializeComponent disables them, so they only display,
        /// while tb_planang_set is edited and checked in planang_action.
        /// </summary>
        private SolriNia.Controls.cplTextBox tb_planang_min;
        private SolriNia.Controls.cplTextBox tb_planang_max;
        private Button btn_planang_get;
        private SolriNia.Controls.cplTextBox tb_planang_set;
        /// <summary>
        /// Side combos whose rows follow the sorted key list under GLAZING/GD; each row shows the
        /// number Main.strKeyGd makes of its key.
        /// </summary>
        private ComboBox cb_gd1;
        private ComboBox cb_gd2;
        /// <summary>
        /// Side switches stored as IS_GD1 and IS_GD2; when those entries are absent
        /// glazing_defaults treats the side as on.
        /// </summary>
        private CheckBox chk_is_gd2;
        private CheckBox chk_is_gd1;
        /// <summary>
        /// Rows follow the insertion order of the map from ath_bar_strut_lst, so SelectedIndex maps
        /// straight to a key.
        /// </summary>
        private ComboBox cb_cons;
        private SolriNia.Controls.CplModalPopup pop_stretch;
        private Label lbl_dd;
        private Label lbl_db;
        private Button btn_dd_get;
        /// <summary>
        /// Thickness value box with read-only limits beside it; the width boxes below work the
        /// same, and stretch_defaults clears and disables either group when the object lacks both
        /// limits for that axis.
        /// </summary>
        private SolriNia.Controls.cplTextBox tb_dd_set;
        private SolriNia.Controls.cplTextBox tb_dd_min;
        private SolriNia.Controls.cplTextBox tb_dd_max;
        private Button btn_db_get;
        private SolriNia.Controls.cplTextBox tb_db_set;
        private SolriNia.Controls.cplTextBox tb_db_min;
        private SolriNia.Controls.cplTextBox tb_db_max;
        /// <summary>
        /// Rebuilds PARM from the object's base parameters through action0("reset").
        /// </summary>
        private Button btn_reset;
        /// <summary>
        /// Shows Main.lobjLabel of the edited object, written by defaults0.
        /// </summary>
        private System.Windows.Forms.Label lbl_label;
        private SolriNia.Controls.CplModalPopup pop_surface;

        /// <summary>
        /// The surface section has three group boxes: gb_total for the surrounding coat and two for
        /// partial surfaces, each with switch, colour swatch, name, label and picker button;
        /// surface_defaults decides which are usable.
        /// </summary>
        private GroupBox gb_surface_2;
        private Button btn_surface_2;
        private Label lbl_label_2;
        private Label lbl_name_2;
        private PictureBox pb_color_2;
        private CheckBox chk_is_surface_2;
        private GroupBox gb_surface_1;
        private Button btn_surface_1;
        private Label lbl_label_1;
        private Label lbl_name_1;
        private PictureBox pb_color_1;
        private CheckBox chk_is_surface_1;
        private GroupBox gb_total;
        private Button btn_surface_total;
        private Label lbl_label_total;
        private Label lbl_name_total;
        private PictureBox pb_color_total;
        private CheckBox chk_is_total;
        private Label lbl_bt_lst;
        /// <summary>
        /// Rows follow the sorted array from cpl_bar_surface_bt_lst, and the selected index picks
        /// the key stored as BT.
        /// </summary>
        private ComboBox cb_bt_lst;
        /// <summary>
        /// Made visible by exchg_defaults when at least one listed variant has a surface definition
        /// on its part "1".
        /// </summary>
        private CplErrorMsg surfaceInfoLbl;

        #endregion

        #region --------------------------------- Deklarationsteil/Statische Methoden

        #endregion
        #endregion
        #endregion

        #region --------------------------------- Initialisierungsteil

        /// <summary>
        /// Only builds the controls; reading the configuration and filling the sections happens in
        /// DlgInit.
        /// </summary>
        public BarParmDlg()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // Raised only after every control exists.
            m_isInitialized = true;
        }

        #endregion

        #region --------------------------------- Methodenteil

        #region --- Ath.Main
        /// <summary>
        /// Sets title, help and resource texts and the input formats of the numeric boxes, then
        /// opens and fills the section named by MODE. The edit flags are set before any *_defaults
        /// call writes values with setVal.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("ATH_DCL_ST3D_569", "Parameter Stabbaugruppe");
            m_helpTopic = "~_BAR_PARM";
            m_bez = "BAR_PARM";
            setRscMAP();
            setHelpMAP();
            // One edit-property object is set up for the three angle boxes and then switched to
            // float for the six width and thickness boxes, so baseUnits, flag and prec set here
            // carry over to both groups.
            cplEditProp edit_prop = new cplEditProp();
            {
                DtaFilePointer h_ac = open_obj();
                // Units come from the edited object; when it has no data or Main.lobjUnit fails,
                // the units from Main.acadUnitGet are used.
                DataItem tmp2 = h_ac.get(null); if ((tmp2 == null) || !Main.lobjUnit(tmp2, ref edit_prop.baseUnits)) { edit_prop.baseUnits = Main.acadUnitGet(); };
                DtaFilePointer.close(ref h_ac);
            }
            edit_prop.type = cplTextBox.type.kAngle;
            edit_prop.flag = 129;
            edit_prop.prec = 2;
            tb_planang_max.setEditFlags(edit_prop);
            tb_planang_min.setEditFlags(edit_prop);
            tb_planang_set.setEditFlags(edit_prop);
            edit_prop.type = cplTextBox.type.kFloat;
            // Only the float boxes get the number format from getFormat; the angle boxes were set
            // before this assignment.
            edit_prop.format = (DalreLor.lFormat)getFormat();
            tb_db_max.setEditFlags(edit_prop);
            tb_db_min.setEditFlags(edit_prop);
            tb_db_set.setEditFlags(edit_prop);

            tb_dd_max.setEditFlags(edit_prop);
            tb_dd_min.setEditFlags(edit_prop);
            tb_dd_set.setEditFlags(edit_prop);
            // MODE may be unset, leaving mode empty; then all sections are collapsed and only the
            // preview is drawn.
            string mode = "";
            Main.cfgGet(new object[] { "*BAR_PARM*", "MODE" }, ref mode);
            switch (mode)
            {
                case "PLANANG": athFlowLayoutForPopup1.UpdateView(pop_planang); break;
                case "GLAZING": athFlowLayoutForPopup1.UpdateView(pop_glazing); break;
                case "EXCHG": athFlowLayoutForPopup1.UpdateView(pop_exchg); break;
                case "SURFACE": athFlowLayoutForPopup1.UpdateView(pop_surface); break;
                case "STRETCH": athFlowLayoutForPopup1.UpdateView(pop_stretch); break;
                case "STRUT": athFlowLayoutForPopup1.UpdateView(pop_strut); break;
                default: athFlowLayoutForPopup1.CloseAll(); break;
            }
            // defaults0 runs first so popup enabling and the object label are set whether or not a
            // section is open.
            defaults0();
            // Only the open section is filled; each *_defaults redraws the preview itself, so only
            // the final else draws it directly.
            if (mode == "PLANANG")
                planang_defaults();
            else if (mode == "GLAZING")
                glazing_defaults();
            else if (mode == "EXCHG")
                exchg_defaults();
            else if (mode == "SURFACE")
                surface_defaults();
            else if (mode == "STRETCH")
                stretch_defaults();
            else if (mode == "STRUT")
                strut_defaults();
            else
                image();
            // In a sub-dialog the pick buttons stay off, since they close the dialog with the
            // codes 101, 102 and 103; this also covers sections not filled yet.
            if (isSubDlg()) { btn_planang_get.Enabled = false; btn_db_get.Enabled = false; btn_dd_get.Enabled = false; }
        }

        /// <summary>
        /// Registers triples of control name, resource key and fallback text, then applies them
        /// with upd. Popup header buttons are named by string, and these names match the Tag values
        /// their InternalButton gets in InitializeComponent.
        /// </summary>
        private void setRscMAP()
        {//btn_planang, ATH_BAR_161, Flächenwinkel
            RSC_MAP.Add(new CplForm.CtrlResourceItem("btn_planang", "ATH_BAR_161", "Flächenwinkel"));
            //btn_glazing, ATH_BAR_162, Einspannung
            RSC_MAP.Add(new CplForm.CtrlResourceItem("btn_glazing", "ATH_BAR_162", "Einspannung"));
            //chk_is_gd1, ATH_DCL_ST3D_353, links
            RSC_MAP.Add(new CplForm.CtrlResourceItem(chk_is_gd1.Name, "ATH_DCL_ST3D_353", "links"));
            //chk_is_gd2, ATH_DCL_ST3D_354, rechts
            RSC_MAP.Add(new CplForm.CtrlResourceItem(chk_is_gd2.Name, "ATH_DCL_ST3D_354", "rechts"));
            //btn_exchg, ATH_DCL_ST3D_360, Varianten
            RSC_MAP.Add(new CplForm.CtrlResourceItem("btn_exchg", "ATH_DCL_ST3D_360", "Varianten"));
            //lbl_parts, ATH_DCL_ST3D_359, Bauteile
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl_parts.Name, "ATH_DCL_ST3D_359", "Bauteile"));
            //lbl_exchg_lst, ATH_DCL_ST3D_360, Varianten
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl_exchg_lst.Name, "ATH_DCL_ST3D_360", "Varianten"));
            //btn_surface, ATH_BAR_163, Oberfläche
            RSC_MAP.Add(new CplForm.CtrlResourceItem("btn_surface", "ATH_BAR_163", "Oberfläche"));
            //lbl_bt_lst, ATH_BAR_250, Bauteil
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl_bt_lst.Name, "ATH_BAR_250", "Bauteil"));
            //gb_total, ATH_BAR_248, Umlaufend
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb_total.Name, "ATH_BAR_248", "Umlaufend"));
            //gb_surface_1, ATH_BAR_249, Teilfläche
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb_surface_1.Name, "ATH_BAR_249", "Teilfläche"));
            //gb_surface_2, ATH_BAR_249, Teilfläche
            RSC_MAP.Add(new CplForm.CtrlResourceItem(gb_surface_2.Name, "ATH_BAR_249", "Teilfläche"));
            //btn_stretch, ATH_DCL_ST3D_466, Strecken
            RSC_MAP.Add(new CplForm.CtrlResourceItem("btn_stretch", "ATH_DCL_ST3D_466", "Strecken"));
            //lbl_db, ATH_DCL_ST3D_349, Breite
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl_db.Name, "ATH_DCL_ST3D_349", "Breite"));
            //lbl_dd, ATH_DCL_ST3D_350, Dicke
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl_dd.Name, "ATH_DCL_ST3D_350", "Dicke"));
            //btn_strut,  ATH_DCL_ST3D_320, Versteifung
            RSC_MAP.Add(new CplForm.CtrlResourceItem("btn_strut", "ATH_DCL_ST3D_320", "Versteifung"));
            //lbl_cons, ATH_DCL_ST3D_351, Konstruktion
            RSC_MAP.Add(new CplForm.CtrlResourceItem(lbl_cons.Name, "ATH_DCL_ST3D_351", "Konstruktion"));
            //btn_reset, ATH_DCL_ST3D_357, Rücksetzen
            RSC_MAP.Add(new CplForm.CtrlResourceItem(btn_reset.Name, "ATH_DCL_ST3D_357", "Rücksetzen"));
            //btn_OK, DLG_001, OK
            RSC_MAP.Add(new CplForm.CtrlResourceItem(btn_OK.Name, "DLG_001", "OK"));
            //btn_Cancel, DLG_002, Abbrechen
            RSC_MAP.Add(new CplForm.CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            // Applied only once all entries are registered.
            upd("RSC", this.Controls);
        }
        /// <summary>
        /// Help texts for the three standard buttons, keyed by their control names.
        /// </summary>
        private void setHelpMAP()
        {//btn_OK, ATH_ES_H_0017, Diese Funktion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten.
            HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", @"Diese Funktion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            //btn_Cancel, ATH_ES_H_0019, Diese Funktion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen.
            HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", @"Diese Funktion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            //btn_Help, ATH_ES_H_0020, Mit dieser Funktion öffnen sie die themenbezogene Hilfe.
            HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", @"Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        /// <summary>
        /// Header clicks pass the lowercase section name; action0 upper-cases it before comparing
        /// with MODE.
        /// </summary>
        private void pop_planang_InternalButton_Click(object sender, EventArgs e) { action0("planang"); }
        private void pop_glazing_InternalButton_Click(object sender, EventArgs e) { action0("glazing"); }
        private void pop_exchg_InternalButton_Click(object sender, EventArgs e) { action0("exchg"); }
        private void pop_surface_InternalButton_Click(object sender, EventArgs e) { action0("surface"); }
        private void pop_stretch_InternalButton_Click(object sender, EventArgs e) { action0("stretch"); }
        private void pop_strut_InternalButton_Click(object sender, EventArgs e) { action0("strut"); }

        /// <summary>
        /// reset is not a section name, so action0 takes its reset branch.
        /// </summary>
        private void btn_reset_Click(object sender, EventArgs e) { action0("reset"); }
        /// <summary>
        /// Only a modified box triggers the check, so leaving the box without typing does not
        /// rewrite the stored angle.
        /// </summary>
        private void tb_planang_set_Validating(object sender, EventArgs e) { if (((cplTextBox)sender).Modified) planang_action("planang_set"); }
        /// <summary>
        /// Pick buttons close the dialog with a result code; see planang_action and stretch_action.
        /// </summary>
        private void btn_planang_get_Click(object sender, EventArgs e) { planang_action("planang_get"); }
        /// <summary>
        /// Check and selection events also fire while a *_defaults method fills the controls; the
        /// action methods drop those through m_defaults_is_running.
        /// </summary>
        private void chk_is_gd1_CheckedChanged(object sender, EventArgs e) { glazing_action("is_gd1"); }
        private void chk_is_gd2_CheckedChanged(object sender, EventArgs e) { glazing_action("is_gd2"); }
        private void cb_gd1_SelectedIndexChanged(object sender, EventArgs e) { glazing_action("gd1"); }
        private void cb_gd2_SelectedIndexChanged(object sender, EventArgs e) { glazing_action("gd2"); }
        private void lb_parts_SelectedIndexChanged(object sender, EventArgs e) { exchg_action("parts"); }
        private void lb_exchg_lst_SelectedIndexChanged(object sender, EventArgs e) { exchg_action("exchg_lst"); }
        private void cb_bt_lst_SelectedIndexChanged(object sender, EventArgs e) { surface_action("bt_lst"); }
        private void chk_is_total_CheckedChanged(object sender, EventArgs e) { surface_action("is_total"); }
        private void btn_surface_total_Click(object sender, EventArgs e) { surface_action("surface_total"); }
        private void chk_is_surface_1_CheckedChanged(object sender, EventArgs e) { surface_action("is_surface_1"); }
        private void btn_surface_1_Click(object sender, EventArgs e) { surface_action("surface_1"); }
        private void chk_is_surface_2_CheckedChanged(object sender, EventArgs e) { surface_action("is_surface_2"); }
        private void btn_surface_2_Click(object sender, EventArgs e) { surface_action("surface_2"); }
        /// <summary>
        /// As for the angle, only modified width or thickness boxes are checked.
        /// </summary>
        private void tb_db_set_Validating(object sender, EventArgs e) { if (((cplTextBox)sender).Modified) stretch_action("db_set"); }
        private void btn_db_get_Click(object sender, EventArgs e) { stretch_action("db_get"); }
        private void tb_dd_set_Validating(object sender, EventArgs e) { if (((cplTextBox)sender).Modified) stretch_action("dd_set"); }
        private void btn_dd_get_Click(object sender, EventArgs e) { stretch_action("dd_get"); }
        private void cb_cons_SelectedIndexChanged(object sender, EventArgs e) { strut_action("cons"); }

        /// <summary>
        /// Draws from the PARM entry stored in the configuration.
        /// </summary>
        private void image() { image(null); }

        #endregion

        #region --- Ath
        /// <summary>
        /// Redraws the preview through BarAttachDlg.image_bar, using the stored PARM entry when
        /// parm is null and the given parameter item otherwise.
        /// </summary>
        private void image(DalreLor.DataItem parm)
        {
            // Cleared first so the new drawing does not add to the previous one.
            dp_img.gdx().clear();
            DtaFilePointer obj = open_obj();
            DtaFilePointer parm_obj = null;
            if (parm == null)
            {
                // Reads the parameters straight from the configuration path "*BAR_PARM*" / PARM.
                parm_obj = DtaFilePointer.open(DalreLor.DtaType.kMDB, DtaFilePointer.kRead, new DalreLor.DataKey(new object[] { "*BAR_PARM*", "PARM" }));
            }
            else
            {
                // Wraps the passed item in an in-memory data pointer, so image_bar gets a
                // DtaFilePointer in both cases.
                parm_obj = DtaFilePointer.open(DalreLor.DtaType.kDTA, DtaFilePointer.kRead);
                parm_obj.set(null, parm);
            }
            BarAttachDlg.image_bar(dp_img.gdx(), obj, parm_obj);
            // Both pointers are closed before the view is fitted.
            DtaFilePointer.close(ref obj);
            DtaFilePointer.close(ref parm_obj);
            dp_img.zoomExtents();
        }

        /// <summary>
        /// Handles section header clicks and the reset button. A section key toggles: it opens that
        /// section and stores it as MODE, or, when it already is MODE, closes all sections and
        /// clears MODE. reset rebuilds PARM and refills whichever section is open.
        /// </summary>
        private void action0(string key)
        {
            // Ignored while a *_defaults fill is running.
            if (m_defaults_is_running) return;
            if (CplArray.Contains(new string[] { "PLANANG", "GLAZING", "EXCHG", "SURFACE", "STRETCH", "STRUT" }, key.ToUpper()))
            {
                string mode = "";
                Main.cfgGet(new object[] { "*BAR_PARM*", "MODE" }, ref mode);//aktueller
                key = key.ToUpper();
                // Example: MODE "GLAZING" and a click on the glazing header give key null, so MODE
                // is cleared, the switch falls to CloseAll and the preview is redrawn from PARM; a
                // click on the strut header instead gives "STRUT".
                key = (mode != key) ? key : null;//setzen/toggeln
                Main.cfgSet(new object[] { "*BAR_PARM*", "MODE" }, key); //ggf. schliesen
                switch (key)
                {
                    case "PLANANG": athFlowLayoutForPopup1.UpdateView(pop_planang); break;
                    case "GLAZING": athFlowLayoutForPopup1.UpdateView(pop_glazing); break;
                    case "EXCHG": athFlowLayoutForPopup1.UpdateView(pop_exchg); break;
                    case "SURFACE": athFlowLayoutForPopup1.UpdateView(pop_surface); break;
                    case "STRETCH": athFlowLayoutForPopup1.UpdateView(pop_stretch); break;
                    case "STRUT": athFlowLayoutForPopup1.UpdateView(pop_strut); break;
                    default: athFlowLayoutForPopup1.CloseAll(); break;
                }
                if (key == "PLANANG")
                    planang_defaults();
                else if (key == "GLAZING")
                    glazing_defaults();
                else if (key == "EXCHG")
                    exchg_defaults();
                else if (key == "SURFACE")
                    surface_defaults();
                else if (key == "STRETCH")
                    stretch_defaults();
                else if (key == "STRUT")
                    strut_defaults();
                else
                    image();             //source from cfg
            }
            else if (key == "reset")
            {
                DtaFilePointer obj = open_obj();
                // PARM is replaced by Main.barParm0 of the object, and the side switches are
                // removed so glazing_defaults treats both sides as on again.
                Main.cfgSet(new object[] { "*BAR_PARM*", "PARM" }, Main.barParm0(obj));
                Main.cfgSet(new object[] { "*BAR_PARM*", "IS_GD1" }, null);
                Main.cfgSet(new object[] { "*BAR_PARM*", "IS_GD2" }, null);
                DtaFilePointer.close(ref obj);
                // reset leaves MODE unchanged; the open section is refilled from the new PARM.
                string mode = "";
                Main.cfgGet(new object[] { "*BAR_PARM*", "MODE" }, ref mode);
                if (mode == "PLANANG")
                    planang_defaults();
                else if (mode == "GLAZING")
                    glazing_defaults();
                else if (mode == "EXCHG")
                    exchg_defaults();
                else if (mode == "SURFACE")
                    surface_defaults();
                else if (mode == "STRETCH")
                    stretch_defaults();
                else if (mode == "STRUT")
                    strut_defaults();
                else
                    image();             //source from cfg
            }
        }
        /// <summary>
        /// "planang_get" sets m_ret to 103 and closes, so ath_bar_parm neither restores the earlier
        /// entry (m_ret is not 0) nor returns true. "planang_set" checks the typed angle against
        /// the object's range.
        /// </summary>
        private void planang_action(string key)
        {
            if (m_defaults_is_running) return;
            if (key == "planang_get")
            {
                m_ret = 103;
                Close();
            }
            else if (key == "planang_set")
            {
                DtaFilePointer obj = open_obj();
                // The object's default angle also stands in for a missing maximum or minimum;
                // is_def records whether that default exists.
                double tmp3 = 0.0; bool is_def = obj.lobjGet("PLANANG_DEF", ref tmp3); double planang_def = tmp3; double planang_max = planang_def; double planang_min = planang_def;
                obj.lobjGet("PLANANG_MAX", ref planang_max);
                obj.lobjGet("PLANANG_MIN", ref planang_min);
                // The stored angle starts as Main.gRad of the default and is replaced by the
                // PARM/PLANANG entry when present; is_set tells which.
                DtaFilePointer.close(ref obj); double Rad = Main.gRad(planang_def);
                bool is_set = Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "PLANANG" }, ref Rad);
                double val = 0.0; tb_planang_set.getVal(ref val);
                // Out of range: the range is shown and the box gets back the stored angle
                // (Main.gDeg of Rad) when one is stored or defaulted, else the minimum. Example:
                // limits 30 and 60, entry 75 → message ending "30 ... 60", box reverts.
                if ((planang_min > val) || (val > planang_max)) { string str = Main.msgGet("ATH_BAR_002", "Wertebereich") + ": " + (planang_min.ToString()) + " ... " + (planang_max.ToString()); MessageBox.Show(str, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); val = (is_set || is_def) ? Main.gDeg(Rad) : planang_min; tb_planang_set.setVal(val); }
                // Stores only a changed value, or any value when neither a stored nor a default
                // angle exists; planang_defaults then normalizes and redraws.
                if ((val != Main.gDeg(Rad)) || (!is_set && !is_def)) { Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "PLANANG" }, Main.gRad(val)); planang_defaults(); }
            }
        }
        /// <summary>
        /// gd1 and gd2 store the value of the picked combo row, and is_gd1 and is_gd2 store the
        /// side switches; each ends in glazing_defaults, which normalizes and redraws.
        /// </summary>
        private void glazing_action(string key)
        {
            if (m_defaults_is_running) return;
            if (key == "gd1")
            {
                DtaFilePointer obj = open_obj();
                DataItem gd_itm     = obj.get(new object[] { "GLAZING", "GD" });
                int      glz_fills = 0;       obj.lobjGet(new object[] { "GLAZING", "FILLS" }, ref glz_fills);
                bool     glz_equal = false;   obj.lobjGet(new object[] { "GLAZING", "GD_EQUAL" }, ref glz_equal);
                // Sides count as equal only when both are filled (FILLS 3) and GD_EQUAL is set.
                glz_equal &= (glz_fills == 3);
                // Keys are sorted exactly as in glazing_defaults so the combo index addresses the
                // same key.
                DtaFilePointer.close(ref obj); object[] gd = new object[] { }; gd_itm.getKeyList(ref gd); System.Array.Sort(gd);
                double gd1 = 0.0;    Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "GD1" }, ref gd1);
                int   i = cb_gd1.SelectedIndex;
                // The row must exist and its key must be a string; otherwise the combo is just
                // refilled.
                if ((i < gd.Length) && (gd[i].GetType() == typeof(string)))
                {
                    double p = Main.strKeyGd((string)gd[i]);
                    // An unchanged value causes no write and no refill; with equal sides GD1 is
                    // mirrored into GD2, whose combo glazing_defaults locks in that case.
                    if (p != gd1) { Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "GD1" }, p); if (glz_equal) Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "GD2" }, p); glazing_defaults(); }
                }
                else glazing_defaults();
            }
            else if (key == "is_gd1")
            {
                // Stored as a bool; glazing_defaults then keeps or removes GD1 to match.
                Main.cfgSet(new object[] { "*BAR_PARM*", "IS_GD1" }, chk_is_gd1.Checked);
                glazing_defaults();
            }
            else if (key == "gd2")
            {
                DtaFilePointer obj = open_obj(); DataItem gd_itm = obj.get(new object[] { "GLAZING", "GD" });
                DtaFilePointer.close(ref obj);
                object[] gd = new object[] { }; gd_itm.getKeyList(ref gd); System.Array.Sort(gd);
                double gd2 = 0.0;    Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "GD2" }, ref gd2);
                int i = cb_gd2.SelectedIndex;
                if ((i < gd.Length) && (gd[i].GetType() == typeof(string)))
                {
                    double p = Main.strKeyGd((string)gd[i]);
                    // Side 2 is never mirrored back into side 1.
                    if (p != gd2) { Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "GD2" }, p); glazing_defaults(); }
                }
                else glazing_defaults();
            }
            else if (key == "is_gd2")
            {
                Main.cfgSet(new object[] { "*BAR_PARM*", "IS_GD2" }, chk_is_gd2.Checked);
                glazing_defaults();
            }
        }
        /// <summary>
        /// "parts" switches the active part and "exchg_lst" picks a variant for it. The part list,
        /// active part, variant list and current variant are recomputed here the same way
        /// exchg_defaults fills the list boxes, so the selected indices map back to keys.
        /// </summary>
        private void exchg_action(string key)
        {
            if (m_defaults_is_running) return;
            // Part keys come sorted from BT; the EXCHG keys name the variant groups.
            DtaFilePointer obj       = open_obj(); object[] bt_keys = new object[] { };
            DataItem tmp4 = obj.get("BT"); if ((tmp4 != null) && tmp4.isDir()) { tmp4.getKeyList(ref bt_keys); System.Array.Sort(bt_keys); }
            object[] ex_keys = new object[] { };     DataItem tmp5 = obj.get("EXCHG"); if ((tmp5 != null) && tmp5.isDir()) { tmp5.getKeyList(ref ex_keys); }
            for (int i = 0;i < bt_keys.Length; i++)
            {
                // A part's XREF may be stored as an Ename or as a string; both forms are tried.
                object ex_hdl = null; Ename tmp1 = new Ename(); string tmp2 = ""; if (obj.get(new object[] { "BT", bt_keys[i], "XREF" }, ref tmp1)) { ex_hdl = tmp1; } else if (obj.get(new object[] { "BT", bt_keys[i], "XREF" }, ref tmp2)) { ex_hdl = tmp2; };
                int subtract = 0; obj.lobjGet(new object[] { "BT", bt_keys[i], "SUBTRACT" }, ref subtract);
                // A part is kept when its XREF is an EXCHG key, or when SUBTRACT is 1 and the part
                // key itself is one. Others are removed and i steps back so the key shifted into
                // that slot is checked. Example: parts "1" and "2", EXCHG holding only part 1's
                // XREF → ["1"].
                if (!CplArray.Contains(ex_keys, ex_hdl) && (subtract != 1 || !CplArray.Contains(ex_keys, bt_keys[i]))) bt_keys = CplArray.RemoveAt(bt_keys, i--);
            }
            string act = "";         Main.cfgGet(new object[] { "*BAR_PARM*", "BT" }, ref act);
            // The stored BT is kept when still in the list; otherwise the first part is active.
            if (!CplArray.Contains(bt_keys, (object)act) && (bt_keys.Length > 0) && (bt_keys[0].GetType() == typeof(string))) act = (string)bt_keys[0];
            object ex_act = null;
            // Variant group of the active part: its XREF, or the part key itself when it has none.
            if (act.Length > 0) { Ename tmp11 = new Ename(); string tmp12 = ""; if (obj.get(new object[] { "BT", act, "XREF" }, ref tmp11)) { ex_act = tmp11; } else if (obj.get(new object[] { "BT", act, "XREF" }, ref tmp12)) { ex_act = tmp12; } else { ex_act = act; } };
            object[] lst = new object[] { };
            if (ex_act != null) lst = ath_bar_exchg_lst(obj, ex_act);
            object val = null;             if ((ex_act != null) && (lst.Length > 0))
            {
                // Stored choice for this part, as Ename or string; anything not in the list falls
                // back to row 0, the part itself.
                Ename tmp13 = new Ename(); string tmp14 = ""; if (Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "EXCHG", act }, ref tmp13)) { val = tmp13; } else if (Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "EXCHG", act }, ref tmp14)) { val = tmp14; }
                if (!CplArray.Contains(lst, val)) val = lst[0];
            }
            DtaFilePointer.close(ref obj);
            if (key == "parts")
            {
                if (bt_keys.Length > lb_parts.SelectedIndex)
                {
                    string part = (string)bt_keys[lb_parts.SelectedIndex];
                    // Only a different part is stored, after which the lists are rebuilt for it.
                    if (part != act) { Main.cfgSet(new object[] { "*BAR_PARM*", "BT" }, part); exchg_defaults(); }
                }
            }
            else if ((key == "exchg_lst") && (lst.Length > lb_exchg_lst.SelectedIndex))
            {
                object sel = lst[lb_exchg_lst.SelectedIndex];
                if (sel != val)
                {
                    // Picking row 0, the part itself, removes the entry instead of storing it.
                    Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "EXCHG", act }, (sel == ex_act) ? null : sel);
                    // The chosen variant is opened as an object so its parts can be read.
                    DataItem tmp = new DataItem(); tmp.set(null, sel);
                    DtaFilePointer exchg_obj = DtaFilePointer.lobjOpen(tmp);
                    object[] exchg_bt = new object[] { };
                    if (exchg_obj != null) exchg_obj.dir("BT", ref exchg_bt);
                    // When the variant has exactly one part, its SURFACE definition replaces the
                    // stored surface of the active part, and defaults0 recomputes whether the
                    // surface section is enabled.
                    if ((exchg_bt.Length == 1) && (typeof(string) == exchg_bt[0].GetType()))
                    {
                        DataItem surface = exchg_obj.get(new object[] { "BT", (string)exchg_bt[0], "SURFACE" });
                        Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act }, surface);
                        defaults0();
                    }
                    exchg_defaults();
                }
            }
        }
        /// <summary>
        /// Works on the active part: bt_lst switches the part, the is_* switches copy the default
        /// definition into PARM or remove it, and the surface_* buttons pick a coat through
        /// SurfaceEditDlg; each path ends in surface_defaults.
        /// </summary>
        private void surface_action(string key)
        {
            if (m_defaults_is_running) return;
            // Part list and active-part fallback are built as in surface_defaults so the combo
            // index maps back to the same key.
            DtaFilePointer obj = open_obj();     string[] bt_keys = cpl_bar_surface_bt_lst(obj);
            string act = "";         Main.cfgGet(new object[] { "*BAR_PARM*", "BT" }, ref act);
            if (!CplArray.Contains(bt_keys, act)) act = (bt_keys.Length > 0) ? bt_keys[0] : "";
            DataItem act_def = Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act });
            // Default definitions for the part come from Main.barParm0 of the object.
            DataItem bt_def = null;    if (Main.barParm0(obj) != null) { bt_def = Main.barParm0(obj).get(new object[] { "SURFACE", act }); }
            if (key == "bt_lst")
            {
                int i = cb_bt_lst.SelectedIndex;
                // Stores the selected part as BT.
                if ((bt_keys.Length > 0) && (i < bt_keys.Length)) { Main.cfgSet(new object[] { "*BAR_PARM*", "BT" }, bt_keys[i]); surface_defaults(); }
            }
            else if (key == "is_total")
            {
                // Switching on copies the default TOTAL entry; switching off deletes the stored
                // one.
                if (chk_is_total.Checked) Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act, "TOTAL" }, bt_def.get("TOTAL"));
                else                      Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act, "TOTAL" }, null);
                surface_defaults();
            }
            else if (key == "surface_total")
            {
                // CALL is set to "SELECT" for the surface dialog, the user picks a surface object
                // with Main.editObj and it is opened read-write. The current coat name preselects
                // an entry, and after a confirmed menu the key left in "*SURFACE*" / BT selects
                // the entry copied into TOTAL/COAT.
                Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
                Ename ename = new Ename(); DtaFilePointer surface_obj = null;
                if (Main.editObj(ref ename, "SURFACE")) surface_obj = DtaFilePointer.open(DalreLor.DtaType.kDWG, DtaFilePointer.kReadWrite, ename, null);
                string name = ""; act_def.get(new object[] { "TOTAL", "COAT", "NAME" }, ref name);
                if (name.Length > 0) SurfaceEditDlg.btSearch(name);
                bool is_ok = SurfaceEditDlg.menu();
                string sel = ""; Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref sel);
                // Nothing is stored when the menu is not confirmed, no key was chosen or no object
                // was picked.
                if (is_ok && (sel.Length > 0) && surface_obj != null) { Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act, "TOTAL", "COAT" }, surface_obj.get(sel)); surface_defaults(); }
            }
            else if (key == "is_surface_1")
            {
                // Same pattern as TOTAL, for partial surface 1.
                if (chk_is_surface_1.Checked) Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act, "1" }, bt_def.get("1"));
                else                          Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act, "1" }, null);
                surface_defaults();
            }
            else if (key == "surface_1")
            {
                // Same picking steps as for TOTAL, writing to partial surface 1.
                Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
                Ename ename = new Ename(); DtaFilePointer surface_obj = null;
                if (Main.editObj(ref ename, "SURFACE")) surface_obj = DtaFilePointer.open(DalreLor.DtaType.kDWG, DtaFilePointer.kReadWrite, ename, null);
                string name = ""; act_def.get(new object[] { "1", "COAT", "NAME" }, ref name);
                if (name.Length > 0) SurfaceEditDlg.btSearch(name);
                bool is_ok = SurfaceEditDlg.menu();
                string sel = ""; Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref sel);
                if (is_ok && (sel.Length > 0) && surface_obj != null) { Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act, "1", "COAT" }, surface_obj.get(sel)); surface_defaults(); }
                if (surface_obj != null) DtaFilePointer.close(ref surface_obj);
            }
            else if (key == "is_surface_2")
            {
                // Same pattern as TOTAL, for partial surface 2.
                if (chk_is_surface_2.Checked) Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act, "2" }, bt_def.get("2"));
                else                          Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act, "2" }, null);
                surface_defaults();
            }
            else if (key == "surface_2")
            {
                // Same picking steps as for TOTAL, writing to partial surface 2.
                Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
                Ename ename = new Ename(); DtaFilePointer surface_obj = null;
                if (Main.editObj(ref ename, "SURFACE")) surface_obj = DtaFilePointer.open(DalreLor.DtaType.kDWG, DtaFilePointer.kReadWrite, ename, null);
                string name = ""; act_def.get(new object[] { "2", "COAT", "NAME" }, ref name);
                if (name.Length > 0) SurfaceEditDlg.btSearch(name);
                bool is_ok = SurfaceEditDlg.menu();
                string sel = ""; Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref sel);
                if (is_ok && (sel.Length > 0) && surface_obj != null) { Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act, "2", "COAT" }, surface_obj.get(sel)); surface_defaults(); }
            }
        }
        /// <summary>
        /// db_get and dd_get close with the codes 101 and 102; db_set and dd_set check the typed
        /// width or thickness against the object's STRETCH limits.
        /// </summary>
        private void stretch_action(string key)
        {
            if (m_defaults_is_running) return;
            if (key == "db_get")
            {
                m_ret = 101;
                Close();
            }
            else if (key == "dd_get")
            {
                m_ret = 102;
                Close();
            }
            else if (key == "db_set")
            {
                DtaFilePointer obj = open_obj();
                // The object's own width is the fallback when PARM has no DB entry.
                double db = 0.0;           obj.lobjGet("DB", ref db);
                double xmax = 0.0;           obj.lobjGet(new object[] { "STRETCH", "XMAX" }, ref xmax);
                double xmin = 0.0;         obj.lobjGet(new object[] { "STRETCH", "XMIN" }, ref xmin);
                DtaFilePointer.close(ref obj);
                double db1 = db;           Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "DB" }, ref db1);
                double val = 0.0; tb_db_set.getVal(ref val);
                // Out of range: the limits are shown and the box goes back to the stored width.
                // Example: XMIN 50, XMAX 100, entry 120 → message ending "50 ... 100", box shows
                // db1 again.
                if ((xmin > val) || (val > xmax)) { string str = Main.msgGet("ATH_BAR_002", "Wertebereich") + ": " + (xmin.ToString()) + " ... " + (xmax.ToString()); MessageBox.Show(str, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); val = db1; tb_db_set.setVal(val); }
                // Writes only on change, then refills the section.
                if (val != db1) { Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "DB" }, val); stretch_defaults(); }
            }
            else if (key == "dd_set")
            {
                DtaFilePointer obj = open_obj();
                // Same steps as db_set, using DD and the Y limits.
                double dd = 0.0;           obj.lobjGet("DD", ref dd);
                double ymax = 0.0;         obj.lobjGet(new object[] { "STRETCH", "YMAX" }, ref ymax);
                double ymin = 0.0;         obj.lobjGet(new object[] { "STRETCH", "YMIN" }, ref ymin);
                DtaFilePointer.close(ref obj);
                double dd1 = dd;           Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "DD" }, ref dd1);
                double val = 0.0; tb_dd_set.getVal(ref val);
                if ((ymin > val) || (val > ymax)) { string str = Main.msgGet("ATH_BAR_002", "Wertebereich") + ": " + (ymin.ToString()) + " ... " + (ymax.ToString()); MessageBox.Show(str, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation); val = dd1; tb_dd_set.setVal(val); }
                if (val != dd1) { Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "DD" }, val); stretch_defaults(); }
            }
        }
        /// <summary>
        /// Stores the key of the picked construction row.
        /// </summary>
        private void strut_action(string key)
        {
            if (m_defaults_is_running) return;
            if (key == "cons")
            {
                // The object's STRUT/CONS value picks the family that ath_bar_strut_lst returns,
                // and is the fallback when PARM/STRUT is absent.
                DtaFilePointer obj = open_obj();     string cons_def0 = null; obj.lobjGet(new object[] { "STRUT", "CONS" }, ref cons_def0);
                CplMap_Unsorted<string, string> cons_def = ath_bar_strut_lst(cons_def0);
                string act = null; if (!Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "STRUT" }, ref act))
                    act = cons_def0;
                DtaFilePointer.close(ref obj);
                // A row index at or beyond the map size gives null, which clears the entry.
                string key1 = ((cb_cons.SelectedIndex < cons_def.Count) ? cons_def.Keys[cb_cons.SelectedIndex] : null);
                if (key1 != act) { Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "STRUT" }, key1); strut_defaults(); }
            }
        }

        /// <summary>
        /// Enables each section popup by what the object supports and shows the object label; the
        /// surface section depends on PARM/SURFACE in the configuration instead of on the object.
        /// </summary>
        private void defaults0()
        {
            DtaFilePointer obj = open_obj();
            pop_planang.Enabled = Main.barPlanangp(obj);
            pop_glazing.Enabled = Main.barGlazingp(obj);
            pop_exchg.Enabled = Main.barExchgp(obj);
            pop_surface.Enabled = (Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "SURFACE" }) != null);
            pop_stretch.Enabled = Main.barStretchp(obj);
            pop_strut.Enabled = Main.barStrutp(obj);
            lbl_label.Text = Main.lobjLabel(obj.get(null), "-1");//obj label
            DtaFilePointer.close(ref obj);
        }
        /// <summary>
        /// Normalizes the stored plan angle and fills the angle boxes. The angle is kept when
        /// within the limits with a 1e-07 tolerance; otherwise it is reset to the default when the
        /// default and both limits are known. Example: limits 30 and 60, stored angle giving
        /// 29.99999995 → kept; 25 → replaced by the default.
        /// </summary>
        private void planang_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer obj = open_obj();
            double tmp3 = 0.0; bool is_def = obj.lobjGet("PLANANG_DEF", ref tmp3); double planang_def = tmp3; double planang_max = planang_def; double planang_min = planang_def;
            // A missing limit counts as known when a default exists, since it then equals the
            // default.
            bool is_max = obj.lobjGet("PLANANG_MAX", ref planang_max) ? true : is_def;
            bool is_min = obj.lobjGet("PLANANG_MIN", ref planang_min) ? true : is_def;
            double? Rad = null;  double? planang = null;
            // Rad stays null when nothing is stored and is written back as null then, unless the
            // default applies.
            bool is_set = Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "PLANANG" }, ref Rad);
            if (is_set) planang = Main.gDeg(Rad.Value);
            double eps = 1e-07;  //angular precision = 0.0000001 deg
            // Short-circuit evaluation keeps planang.Value from being read when nothing is stored
            // or a limit is unknown.
            if (!is_set || !is_max || !is_min ||
                ((planang_min - eps) > planang.Value) || (planang.Value > (planang_max + eps)))
            {
                if (is_def && is_max && is_min) { planang = planang_def; Rad = Main.gRad(planang_def); }
            }
            Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "PLANANG" }, Rad);
            DtaFilePointer.close(ref obj);
            tb_planang_max.setVal(planang_max);
            tb_planang_min.setVal(planang_min);
            if (planang != null) tb_planang_set.setVal(planang.Value);
            else                 tb_planang_set.Clear();
            // Editing needs all three values and a real range; with minimum equal to maximum, say
            // both 45, the box is disabled.
            tb_planang_set.Enabled = (is_def && is_min && is_max && (planang_max != planang_min));
            // The pick button follows the box but stays off in a sub-dialog.
            btn_planang_get.Enabled = (!isSubDlg() && tb_planang_set.Enabled);
            image();
            m_defaults_is_running = false;
        }
        /// <summary>
        /// Normalizes and shows the glazing values of both sides. FILLS is read as bit flags: bit 1
        /// for side 1, bit 2 for side 2. With both bits and GD_EQUAL set, side 2 is locked. Stored
        /// values not found among the object's GD keys fall back to the standard value STD.
        /// </summary>
        private void glazing_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer obj = open_obj();
            // Without a GLAZING directory the section's content is disabled and only the preview
            // is redrawn.
            if (((obj.get("GLAZING") != null) && obj.get("GLAZING").isDir()))
            {
                double glz_std = 0.0; obj.lobjGet(new object[] { "GLAZING", "STD" }, ref glz_std);
                // Key form of the standard value, used as the fallback row.
                string glz_key = Main.strGdKey(glz_std);
                int glz_fills = 0; obj.lobjGet(new object[] { "GLAZING", "FILLS" }, ref glz_fills);
                bool glz_equal = false; obj.lobjGet(new object[] { "GLAZING", "GD_EQUAL" }, ref glz_equal); glz_equal &= (glz_fills == 3);
                DataItem gd_itm = obj.get(new object[] { "GLAZING", "GD" }); object[] gd_keys = new object[] { };
                gd_itm.getKeyList(ref gd_keys); System.Array.Sort(gd_keys);
                double gd1 = glz_std; double gd2 = glz_std;
                Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "GD1" }, ref gd1);
                Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "GD2" }, ref gd2);
                // Example: a stored GD1 whose key is not under GLAZING/GD → the standard key is
                // selected instead.
                string gd1_key = Main.strGdKey(gd1); if (!CplArray.Contains(gd_keys, gd1_key)) gd1_key = glz_key;
                string gd2_key = Main.strGdKey(gd2); if (!CplArray.Contains(gd_keys, gd2_key)) gd2_key = glz_key;
                bool gd1_is = ((glz_fills & 1) == 1);
                bool gd2_is = ((glz_fills & 2) == 2);
                int in_dat = 1;
                // Switch states come from IS_GD1 and IS_GD2 and default to on when absent; this
                // replaces the FILLS-based values computed just above.
                gd1_is = (Main.cfgGet(new object[] { "*BAR_PARM*", "IS_GD1" }, ref in_dat)) ? (in_dat != 0) : true; gd2_is = (Main.cfgGet(new object[] { "*BAR_PARM*", "IS_GD2" }, ref in_dat)) ? (in_dat != 0) : true;
                // The side-1 switch is usable only when side 1 is filled and the sides are not
                // equal; its combo only when filled and switched on.
                bool gd1_p = ((glz_fills & 1) == 1); chk_is_gd1.Enabled = gd1_p && !glz_equal; cb_gd1.Enabled = gd1_p ? gd1_is : false; cb_gd1.Items.Clear();
                // Each string key shows its number and a non-string key an empty row, so indices
                // stay aligned; a switched-off side shows the standard row.
                for (int i = 0; i < gd_keys.Length; i++) cb_gd1.Items.Add((object)((gd_keys[i].GetType() == typeof(string)) ? Main.strKeyGd((string)gd_keys[i]).ToString() : "")); cb_gd1.SelectedIndex = CplArray.IndexOf(gd_keys, (object)(gd1_is ? gd1_key : glz_key)); chk_is_gd1.Checked = gd1_is;
                // Side 2 is fully locked when the sides are equal.
                bool gd2_p = ((glz_fills & 2) == 2) && !glz_equal; chk_is_gd2.Enabled = gd2_p; cb_gd2.Enabled = gd2_p ? gd2_is : false; cb_gd2.Items.Clear();
                for (int i = 0; i < gd_keys.Length; i++) cb_gd2.Items.Add((object)((gd_keys[i].GetType() == typeof(string)) ? Main.strKeyGd((string)gd_keys[i]).ToString() : "")); cb_gd2.SelectedIndex = CplArray.IndexOf(gd_keys, (object)(gd2_is ? gd2_key : glz_key)); chk_is_gd2.Checked = gd2_is;
                // The normalized state is written back; a switched-off side has its GD entry
                // removed.
                Main.cfgSet(new object[] { "*BAR_PARM*", "IS_GD1" }, gd1_is);
                Main.cfgSet(new object[] { "*BAR_PARM*", "IS_GD2" }, gd2_is);
                Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "GD1" }, gd1_is ? (object)gd1 : null);
                Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "GD2" }, gd2_is ? (object)gd2 : null);
            }
            else { pop_glazing.gb.Enabled = false; }
            DtaFilePointer.close(ref obj);
            image();
            m_defaults_is_running = false;
        }
        /// <summary>
        /// Fill the part and variant lists<br/>
        /// store the active part<br/>
        /// update image
        /// </summary>
        private void exchg_defaults()
        {
            // The fill flag is raised first so the selection changes below do not re-enter
            // exchg_action.
            m_defaults_is_running = true; DtaFilePointer obj = open_obj();
            // Part filter and active-part fallback match exchg_action; keep both in step.
            object[] bt_keys = new object[] { }; DataItem tmp4 = obj.get("BT"); if ((tmp4 != null) && tmp4.isDir()) { tmp4.getKeyList(ref bt_keys); System.Array.Sort(bt_keys); }
            object[] ex_keys = new object[] { }; DataItem tmp5 = obj.get("EXCHG"); if ((tmp5 != null) && tmp5.isDir()) { tmp5.getKeyList(ref ex_keys); }
            for (int i = 0; i < bt_keys.Length; i++)
            {
                object ex_hdl = null; Ename tmp1 = new Ename(); string tmp2 = ""; if (obj.get(new object[] { "BT", bt_keys[i], "XREF" }, ref tmp1)) { ex_hdl = tmp1; } else if (obj.get(new object[] { "BT", bt_keys[i], "XREF" }, ref tmp2)) { ex_hdl = tmp2; };
                int subtract = 0; obj.lobjGet(new object[] { "BT", bt_keys[i], "SUBTRACT" }, ref subtract);
                if (!CplArray.Contains(ex_keys, ex_hdl) && (subtract != 1 || !CplArray.Contains(ex_keys, bt_keys[i]))) bt_keys = CplArray.RemoveAt(bt_keys, i--);
            }
            string act = ""; Main.cfgGet(new object[] { "*BAR_PARM*", "BT" }, ref act);
            if (!CplArray.Contains(bt_keys, (object)act) && (bt_keys.Length > 0) && (bt_keys[0].GetType() == typeof(string))) act = (string)bt_keys[0];
            // The active part is stored, or the entry removed when there is none.
            Main.cfgSet(new object[] { "*BAR_PARM*", "BT" }, (act.Length > 0) ? (object)act : null); lb_parts.Items.Clear();
            for (int i = 0; i < bt_keys.Length; i++)
            {
                // Row text comes from ath.bar_bt_label; non-string keys get empty rows so indices
                // stay aligned.
                string bt_lbl = (bt_keys[i].GetType() == typeof(string)) ? ath.bar_bt_label(obj, "BT", (string)bt_keys[i], "-1") : ""; lb_parts.Items.Add((object)bt_lbl);
            }
            if (((bt_keys.Length > 0) && (act.Length > 0)))
            { int i = CplArray.IndexOf(bt_keys, (object)act); if (i >= 0 && i < lb_parts.Items.Count) lb_parts.SelectedIndex = i; }
            // Variant group of the active part: its XREF, as Ename or string, or the part key
            // itself.
            object ex_act = null; if (act.Length > 0) { Ename tmp11 = new Ename(); string tmp12 = ""; if (obj.get(new object[] { "BT", act, "XREF" }, ref tmp11)) { ex_act = tmp11; } else if (obj.get(new object[] { "BT", act, "XREF" }, ref tmp12)) { ex_act = tmp12; } else { ex_act = act; } };
            object[] lst = new object[] { }; if (ex_act != null) lst = ath_bar_exchg_lst(obj, ex_act);
            object val = null;             if ((ex_act != null) && (lst.Length > 0))
            {
                Ename tmp13 = new Ename(); string tmp14 = ""; if (Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "EXCHG", act }, ref tmp13)) { val = tmp13; } else if (Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "EXCHG", act }, ref tmp14)) { val = tmp14; }
                if (!CplArray.Contains(lst, val)) val = lst[0];
            }
            lb_exchg_lst.Items.Clear();
            for (int i = 0; i < lst.Length; i++)
            {
                string lbl = "";
                // "NUL" shows the ATH_BAR_003 message, a key that is one of the listed parts shows
                // that part's label, and anything else is opened as an object and labelled by
                // ath_bar_label1.
                if ((lst[i].GetType() == typeof(string)) && ((string)lst[i] == "NUL")) lbl = Main.msgGet("ATH_BAR_003", "Entfällt");
                else if (CplArray.Contains(bt_keys, lst[i])) lbl = ath.bar_bt_label(obj, "BT", (string)lst[i], "-1");
                else { DataItem tmp = new DataItem(); tmp.set(null, lst[i]); using (DtaFilePointer exchg_obj = DtaFilePointer.lobjOpen(tmp)) { if (exchg_obj != null) lbl = ath_bar_label1(exchg_obj, "-1"); }; };
                lb_exchg_lst.Items.Add((object)lbl);
            }
            // Selects the current variant; the next block shows surfaceInfoLbl once one variant
            // opens to an object with BT/"1"/SURFACE, using an empty pointer for entries that do
            // not open.
            if ((lst.Length > 0) && (val != null)) { int i = CplArray.IndexOf(lst, val); if (i >= 0 && i < lb_exchg_lst.Items.Count) lb_exchg_lst.SelectedIndex = i; }
            { surfaceInfoLbl.Visible = false; for (int i = 0; i < lst.Length; i++) { DtaFilePointer exchg_obj = null; if (typeof(string) == lst[i].GetType()) exchg_obj = DtaFilePointer.lobjOpen((string)lst[i]); else if (typeof(Ename) == lst[i].GetType()) exchg_obj = DtaFilePointer.lobjOpen((Ename)lst[i]); if (exchg_obj == null) exchg_obj = new DtaFilePointer(); DataItem surface = exchg_obj.get(new object[] { "BT", "1", "SURFACE" }); if (surface != null) { surfaceInfoLbl.Visible = true; surfaceInfoLbl.Text = Main.msgGet("ATH_CS_BAR_191", "Oberflächendefinition beachten"); break; } } };
            DtaFilePointer.close(ref obj);
            // Preview parameters: PARM, or a new item, with ACT set to the active part and
            // EXCHG/act set to the variant, or null when the part itself is chosen; image then
            // draws from this item instead of the configuration.
            DataItem dp_obj = Main.cfgGet(new object[] { "*BAR_PARM*", "PARM" });
            if (dp_obj == null || !dp_obj.isDir()) dp_obj = new DataItem();
            dp_obj.set("ACT", act);
            dp_obj.set(new object[] { "EXCHG", act }, (val != ex_act) ? val : null);
            image(dp_obj);
            m_defaults_is_running = false;
        }
        /// <summary>
        /// Shows and draws the surface definitions of the active part. The active part falls back
        /// to the first entry of cpl_bar_surface_bt_lst and is stored as BT; a missing stored
        /// definition counts as an empty item.
        /// </summary>
        private void surface_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer obj = open_obj();     string[] bt_keys = cpl_bar_surface_bt_lst(obj);
            string act = "";         Main.cfgGet(new object[] { "*BAR_PARM*", "BT" }, ref act);
            if (!CplArray.Contains(bt_keys, act)) act = (bt_keys.Length > 0) ? bt_keys[0] : "";
            DataItem act_def = Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "SURFACE", act });
            if (act_def == null) act_def = new DataItem();
            DataItem bt_def = null;    if (Main.barParm0(obj) != null) { bt_def = Main.barParm0(obj).get(new object[] { "SURFACE", act }); }
            Main.cfgSet(new object[] { "*BAR_PARM*", "BT" }, act);
            cb_bt_lst.Items.Clear();
            foreach (string bt in bt_keys)
            {
                // Each part shows the label and order of the single part of its chosen variant
                // when PARM/EXCHG holds one, else those of its own part, or "???" when both are
                // blank.
                string lbl = "";         string order = ""; DataItem ex_obj = Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "EXCHG", bt }); if (ex_obj != null) { DtaFilePointer tmp = DtaFilePointer.lobjOpen(ex_obj); { object[] lst = new object[] { }; tmp.dir("BT", ref lst); if ((lst.Length == 1) && (typeof(string) == lst[0].GetType())) { lbl = Main.barBtLabel0(tmp.get(null), "BT", (string)lst[0]); order = Main.barBtOrder0(tmp.get(null), "BT", (string)lst[0]); } }; } else { lbl = Main.barBtLabel0(obj.get(null), "BT", bt); order = Main.barBtOrder0(obj.get(null), "BT", bt); };    string item = lbl + " " + order; if (string.IsNullOrEmpty(item.Trim())) item = "???"; cb_bt_lst.Items.Add((object)item);
            }
            // After the row is selected, the next block moves act and obj to the variant's single
            // part when there is one. It then shows one of three states: a stored TOTAL coat with
            // partial surfaces off; a TOTAL offered by the defaults but not stored; or partial
            // surfaces 1 and 2, each shown when stored, else switchable when the defaults hold it.
            // Last, act_def goes into BT/act/SURFACE of the object data,
            // Main.gdx_image_bar_surface draws it and the fill flag is cleared.
            if ((bt_keys.Length > 0) && CplArray.Contains(bt_keys, act)) cb_bt_lst.SelectedIndex = CplArray.IndexOf(bt_keys, act);
            { DataItem ac_exch = Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "EXCHG", act }); { if (ac_exch != null) { DtaFilePointer ac_obj = DtaFilePointer.lobjOpen(ac_exch); { object[] lst = new object[] { }; ac_obj.dir("BT", ref lst); if ((lst.Length == 1) && (typeof(string) == lst[0].GetType())) { act = (string)lst[0]; obj = ac_obj; } }; }; { object[] keys = new object[] { }; chk_is_total.Enabled = false; if (act_def.get("TOTAL") != null) { chk_is_total.Checked = true; DataItem coat = act_def.get(new object[] { "TOTAL", "COAT" }); if (coat == null) coat = new DataItem(); string name = ""; coat.get("NAME", ref name); lbl_name_total.Text = name.ToString(); string labl = ""; coat.get("LABEL", ref labl); lbl_label_total.Text = Main.bezGet(labl); pb_color_total.Enabled = true; pb_color_total.Visible = true; DalreLor.Color color = new DalreLor.Color(); if (Main.colorFromData(ref color, coat)) pb_color_total.BackColor = color.asColor(); else pb_color_total.Visible = false; btn_surface_total.Enabled = true; chk_is_surface_1.Enabled = false; chk_is_surface_1.Checked = false; lbl_name_1.Text = ""; lbl_label_1.Text = ""; pb_color_1.Visible = false; btn_surface_1.Enabled = false; chk_is_surface_2.Enabled = false; chk_is_surface_2.Checked = false; lbl_name_2.Text = ""; lbl_label_2.Text = ""; pb_color_2.Visible = false; btn_surface_2.Enabled = false; } else if (bt_def.getKeyList(ref keys, "TOTAL")) { chk_is_total.Checked = false; lbl_name_total.Text = ""; lbl_label_total.Text = ""; pb_color_total.Visible = false; btn_surface_total.Enabled = true; chk_is_surface_1.Enabled = false; chk_is_surface_1.Checked = false; lbl_name_1.Text = ""; lbl_label_1.Text = ""; pb_color_1.Visible = false; btn_surface_1.Enabled = false; chk_is_surface_2.Enabled = false; chk_is_surface_2.Checked = false; lbl_name_2.Text = ""; lbl_label_2.Text = ""; pb_color_2.Visible = false; btn_surface_2.Enabled = false; } else { chk_is_total.Enabled = false; chk_is_total.Checked = false; lbl_name_total.Text = ""; lbl_label_total.Text = ""; pb_color_total.Visible = false; btn_surface_total.Enabled = false; chk_is_surface_1.Enabled = false; if (act_def.getKeyList(ref keys, "1")) { chk_is_surface_1.Checked = true; if (act_def.get(new object[] { "1", "COAT", "NAME" }) != null) { DataItem coat = act_def.get(new object[] { "1", "COAT" }); if (coat == null) coat = new DataItem(); string name = ""; coat.get("NAME", ref name); lbl_name_1.Text = name.ToString(); string labl = ""; coat.get("LABEL", ref labl); lbl_label_1.Text = Main.bezGet(labl); pb_color_1.Enabled = true; pb_color_1.Visible = true; DalreLor.Color color = new DalreLor.Color(); if (Main.colorFromData(ref color, coat)) pb_color_1.BackColor = color.asColor(); else pb_color_1.Visible = false; } else { lbl_name_1.Text = ""; lbl_label_1.Text = ""; pb_color_1.Visible = false; } btn_surface_1.Enabled = true; } else { bt_def.getKeyList(ref keys, "1"); chk_is_surface_1.Enabled = keys.Length > 0; chk_is_surface_1.Checked = false; lbl_name_1.Text = ""; lbl_label_1.Text = ""; pb_color_1.Visible = false; btn_surface_1.Enabled = false; } chk_is_surface_2.Enabled = false; if (act_def.getKeyList(ref keys, "2")) { chk_is_surface_2.Checked = true; if (act_def.get(new object[] { "2", "COAT", "NAME" }) != null) { DataItem coat = act_def.get(new object[] { "2", "COAT" }); if (coat == null) coat = new DataItem(); string name = ""; coat.get("NAME", ref name); lbl_name_2.Text = name.ToString(); string labl = ""; coat.get("LABEL", ref labl); lbl_label_2.Text = Main.bezGet(labl); pb_color_2.Enabled = true; pb_color_2.Visible = true; DalreLor.Color color = new DalreLor.Color(); if (Main.colorFromData(ref color, coat)) pb_color_2.BackColor = color.asColor(); else pb_color_2.Visible = false; } else { lbl_name_2.Text = ""; lbl_label_2.Text = ""; pb_color_2.Visible = false; } btn_surface_2.Enabled = true; } else { bt_def.getKeyList(ref keys, "2"); chk_is_surface_2.Enabled = keys.Length > 0; chk_is_surface_2.Checked = false; lbl_name_2.Text = ""; lbl_label_2.Text = ""; pb_color_2.Visible = false; btn_surface_2.Enabled = false; } }
            { DataItem dp_obj = new DataItem(); dp_obj.set("GRP", "BT"); dp_obj.set("BT", act); { DataItem tmp2 = obj.get(null); tmp2.set(new object[] { "BT", act, "SURFACE" }, act_def); { DtaFilePointer tmp3 = DtaFilePointer.open(DalreLor.DtaType.kDTA, DtaFilePointer.kReadWrite, tmp2); { DtaFilePointer tmp4 = DtaFilePointer.open(DalreLor.DtaType.kDTA, DtaFilePointer.kReadWrite, dp_obj); dp_img.gdx().clear(); dp_img.gdx().AddDisplayList(Main.gdx_image_bar_surface(tmp3, tmp4)); dp_img.zoomExtents(); m_defaults_is_running = false; } } } } } } }
        }
        /// <summary>
        /// Reads width, thickness and their STRETCH limits from the object and shows them. An axis
        /// is editable only when both its limits exist; otherwise its PARM value is removed and its
        /// boxes are cleared and disabled. Example: XMAX present, XMIN missing → been_set_db false,
        /// DB removed, width boxes empty.
        /// </summary>
        private void stretch_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer obj = open_obj();
            double db = 0.0;           obj.lobjGet("DB", ref db);
            double xmax = 0.0; double xmin = 0.0; bool been_set_db = obj.lobjGet(new object[] { "STRETCH", "XMAX" }, ref xmax) && obj.lobjGet(new object[] { "STRETCH", "XMIN" }, ref xmin);
            double dd = 0.0;           obj.lobjGet("DD", ref dd);
            double ymax = 0.0; double ymin = 0.0; bool been_set_dd = obj.lobjGet(new object[] { "STRETCH", "YMAX" }, ref ymax) && obj.lobjGet(new object[] { "STRETCH", "YMIN" }, ref ymin);
            DtaFilePointer.close(ref obj);
            // Stored values default to the object's own DB and DD.
            double db_set = db;      Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "DB" }, ref db_set);
            double dd_set = dd;      Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "DD" }, ref dd_set);
            Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "DB" }, been_set_db ? (object)db_set : null);
            Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "DD" }, been_set_dd ? (object)dd_set : null);
            if (been_set_db) { tb_db_max.setVal(xmax); tb_db_min.setVal(xmin); tb_db_set.setVal(db_set); } else { tb_db_max.Clear(); tb_db_min.Clear(); tb_db_set.Clear(); }
            tb_db_set.Enabled = been_set_db;
            btn_db_get.Enabled = (!isSubDlg() && tb_db_set.Enabled);
            if (been_set_dd) { tb_dd_max.setVal(ymax); tb_dd_min.setVal(ymin); tb_dd_set.setVal(dd_set); } else { tb_dd_max.Clear(); tb_dd_min.Clear(); tb_dd_set.Clear(); }
            tb_dd_set.Enabled = been_set_dd;
            btn_dd_get.Enabled = (!isSubDlg() && tb_dd_set.Enabled);
            image();
            m_defaults_is_running = false;
        }
        /// <summary>
        /// Fills the construction combo from the object's strut family and normalizes PARM/STRUT: a
        /// stored or default key outside the family becomes null, which also disables the combo.
        /// Example: CONS "T" → rows for "T", "T2" and "R".
        /// </summary>
        private void strut_defaults()
        {
            m_defaults_is_running = true;
            DtaFilePointer obj = open_obj();     string cons_def0 = null; obj.lobjGet(new object[] { "STRUT", "CONS" }, ref cons_def0);
            CplMap_Unsorted<string, string> cons_def = ath_bar_strut_lst(cons_def0);
            string act = null;            if (!Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "STRUT" }, ref act))
                act = cons_def0;
            if (!cons_def.ContainsKey(act)) act = null;
            DtaFilePointer.close(ref obj);
            Main.cfgSet(new object[] { "*BAR_PARM*", "PARM", "STRUT" }, act);
            cb_cons.Items.Clear();
            for (int i = 0; i < cons_def.Count; i++)
                cb_cons.Items.Add((object)cons_def.Values[i]);
            // The row index equals the key's position in the insertion-ordered map.
            if (act != null) cb_cons.SelectedIndex = cons_def.IndexOfKey(act);
            cb_cons.Enabled = (act != null);
            image();
            m_defaults_is_running = false;
        }

        /// <summary>
        /// OK and Cancel both clear MODE; neither touches PARM here.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e) { Main.cfgSet(new object[] { "*BAR_PARM*", "MODE" }, null); }
        private void btn_Cancel_Click(object sender, EventArgs e) { Main.cfgSet(new object[] { "*BAR_PARM*", "MODE" }, null); }
        #endregion

        #region --- Ath static
        /// <summary>
        /// Gets the name from NAME, first under key "" and then at top level, or "*" when neither
        /// exists but the object has data; label and order are read the same way. An order equal to
        /// the name is dropped. Returns the name when label and order are both empty, else "label
        /// order". Example: NAME "A1", ORDER "A1", LABEL resolving to "Frame" → "Frame ". Returns
        /// null for a null pointer.
        /// </summary>
        public static string ath_bar_label1(DtaFilePointer obj, string country)
        {
            if (obj == null) return null;
            string nom = ""; string bez = ""; string order = "";
            if (!obj.lobjGet(new object[] { "", "NAME" }, ref nom) && !obj.lobjGet("NAME", ref nom) && (obj.get(null) != null)) nom = "*";
            if (!obj.lobjGet(new object[] { "", "LABEL" }, ref bez))
                obj.lobjGet("LABEL", ref bez);
            if (!obj.lobjGet(new object[] { "", "ORDER" }, ref order))
                obj.lobjGet("ORDER", ref order);
            if (order == nom) order = ""; string bez_order = Main.bezGet(bez, country);
            return ((order == "") && (bez_order == "")) ? nom : (bez_order + " " + order);
        }

        /// <summary>
        /// Row 0 is ex_part itself, then "NUL" if present, then the other EXCHG keys in key-list
        /// order. Example: keys A, NUL, B → ex_part, NUL, A, B. exchg_action relies on row 0
        /// meaning the part is kept.
        /// </summary>
        public static object[] ath_bar_exchg_lst(DtaFilePointer obj, object ex_part)
        {
            object[] exchg_lst = new object[] { }; DataItem exchg = obj.get(new object[] { "EXCHG", ex_part }); if ((exchg != null) && exchg.isDir()) { exchg.getKeyList(ref exchg_lst); }
            if (CplArray.Contains(exchg_lst, (object)"NUL"))
                exchg_lst = CplArray.InsertAt(CplArray.Remove(exchg_lst, "NUL"), 0, "NUL");
            return CplArray.InsertAt(exchg_lst, 0, ex_part);
        }

        /// <summary>
        /// <paramref name="cns"/>: Konstruktion: ZZ, ZT, T, T2 or null<br/>
        /// Versteifung: Zickzack, Untergurt frei 'ZZ'<br/>
        /// Versteifung: Zickzack, Untergurt fest 'ZT'<br/>
        /// Versteifung: Traverse 'T'<br/>
        /// Versteifung: Traverse 3-teilig 'T2'<br/>
        /// ohne Versteifung 'R'
        /// </summary>
        public static CplMap_Unsorted<string, string> ath_bar_strut_lst(string cns)
        {
            // Insertion order becomes the combo row order; any value other than ZZ, ZT, T and T2,
            // null included, yields an empty map.
            CplMap_Unsorted<string, string> strut_def = new CplMap_Unsorted<string, string>();
            if ((cns == "ZZ" || cns == "ZT"))
            {
                strut_def.Add("ZZ", Main.msgGet("ATH_BAR_012", "Zickzack, Untergurt frei"));
                strut_def.Add("ZT", Main.msgGet("ATH_BAR_013", "Zickzack, Untergurt fest"));
                strut_def.Add("R", Main.msgGet("ATH_BAR_014", "ohne Versteifung"));
            }
            else if ((cns == "T" || cns == "T2"))
            {
                strut_def.Add("T", Main.msgGet("ATH_BAR_015", "Traverse"));
                strut_def.Add("T2", Main.msgGet("ATH_BAR_016", "Traverse 3-teilig"));
                strut_def.Add("R", Main.msgGet("ATH_BAR_014", "ohne Versteifung"));
            }
            return strut_def;
        }
        /// <summary>
        /// Opens the object stored under OBJ; when it cannot be opened an empty pointer is
        /// returned, so callers always get a pointer to read from and close.
        /// </summary>
        public static DtaFilePointer open_obj()
        {
            DataItem obj = Main.cfgGet(new object[] { "*BAR_PARM*", "OBJ" });
            DtaFilePointer ret = DtaFilePointer.lobjOpen(obj);
            if (ret == null) ret = new DtaFilePointer();
            return ret;
        }
        /// <summary>
        /// Shows the dialog for <paramref name="obj"/>; if the dialog result code is 0 the previous settings are restored.<br/>
        /// Returns true if the dialog result code is 1.
        /// </summary>
        public static bool ath_bar_parm(object obj)
        {
            // OBJ must be set first, because open_obj and every section read it.
            Main.cfgSet(new object[] { "*BAR_PARM*", "OBJ" }, obj);

            DtaFilePointer h_ac = open_obj();
            // The starting section is derived from the object.
            string mode = ath.bar_prop_parm_mode(h_ac);
            DtaFilePointer.close(ref h_ac);
            Main.cfgSet(new object[] { "*BAR_PARM*", "MODE" }, mode);

            // Entry held from before the dialog; it is written back only when m_ret is 0. Results
            // 101 to 103 keep the edits but return false, as does any code other than 1.
            DataItem my_dta = Main.cfgGet("*BAR_PARM*");
            BarParmDlg parm_dlg = new BarParmDlg();
            parm_dlg.ShowDialog();
            // ANG_LST is removed after every run, whatever the result.
            Main.cfgSet(new object[] { "*BAR_PARM*", "ANG_LST" }, null);
            if (parm_dlg.m_ret == 0)
                Main.cfgSet("*BAR_PARM*", my_dta);
            return (parm_dlg.m_ret == 1);
        }

        /// <summary>
        /// Collects part keys with surface data: parts with their own BT/part/SURFACE keys, and
        /// parts whose XREF, or the variant stored for them in PARM/EXCHG, opens to an object whose
        /// parts have SURFACE keys. The result is sorted with AlphanumericComparer.
        /// </summary>
        public static string[] cpl_bar_surface_bt_lst(DtaFilePointer obj)
        {
            string[] ret = new string[0];
            object[] lst = new object[0];
            if (obj != null)
                obj.dir("BT", ref lst);
            // Every BT key is cast to string here.
            foreach (string bt in lst)
            {
                object[] keys = new object[0];
                if (obj != null)
                    obj.dir(new object[] { "BT", bt, "SURFACE" }, ref keys);
                if (keys.Length > 0)
                    ret = CplArray.Append(ret, bt);
                DtaFilePointer exchg_obj = null;
                if (obj != null)
                {
                    DataItem tmp = obj.get(new object[] { "BT", bt, "XREF" });
                    if (tmp != null)
                    {
                        DataItem cfg = Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "EXCHG", bt });
                        // A stored variant replaces the XREF, so the surfaces checked are those of
                        // the chosen variant.
                        if (cfg != null) tmp = cfg;
                        exchg_obj = DtaFilePointer.lobjOpen(tmp);
                    }
                }
                object[] exchg_lst = new object[0];
                if (exchg_obj != null)
                    exchg_obj.dir("BT", ref exchg_lst);
                foreach (string exchg in exchg_lst) {
                    object[] exch_keys = new object[0];
                    exchg_obj.dir(new object[] { "BT", exchg, "SURFACE" }, ref exch_keys);
                    if (exch_keys.Length > 0)
                        ret = CplArray.Append(ret, bt);
                }
            }
            Array.Sort(ret, new AlphanumericComparer());
            return ret;
        }
        #endregion

        #endregion

        #region --------------------------------- Dispose
        /// <summary>
        /// Releases the component container when disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region --------------------------------- Designer generated code
        /// <summary>
        /// Builds the controls and wires every event handler used above. Popup content boxes start
        /// hidden, the limit boxes start disabled, and the header button Tags match the names used
        /// in setRscMAP.
        /// </summary>
        private void InitializeComponent()
        {
            #region --------------------------------- Auto generated code
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarParmDlg));
            this.dp_img = new SolriNia.Controls.CplDisplayImage();
            this.athFlowLayoutForPopup1 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.pop_planang = new SolriNia.Controls.CplModalPopup();
            this.btn_planang_get = new System.Windows.Forms.Button();
            this.tb_planang_set = new SolriNia.Controls.cplTextBox();
            this.tb_planang_min = new SolriNia.Controls.cplTextBox();
            this.tb_planang_max = new SolriNia.Controls.cplTextBox();
            this.pop_glazing = new SolriNia.Controls.CplModalPopup();
            this.cb_gd1 = new System.Windows.Forms.ComboBox();
            this.cb_gd2 = new System.Windows.Forms.ComboBox();
            this.chk_is_gd2 = new System.Windows.Forms.CheckBox();
            this.chk_is_gd1 = new System.Windows.Forms.CheckBox();
            this.pop_exchg = new SolriNia.Controls.CplModalPopup();
            this.surfaceInfoLbl = new SolriNia.Controls.CplErrorMsg();
            this.lbl_exchg_lst = new System.Windows.Forms.Label();
            this.lbl_parts = new System.Windows.Forms.Label();
            this.lb_exchg_lst = new System.Windows.Forms.ListBox();
            this.lb_parts = new System.Windows.Forms.ListBox();
            this.pop_surface = new SolriNia.Controls.CplModalPopup();
            this.gb_surface_2 = new System.Windows.Forms.GroupBox();
            this.btn_surface_2 = new System.Windows.Forms.Button();
            this.lbl_label_2 = new System.Windows.Forms.Label();
            this.lbl_name_2 = new System.Windows.Forms.Label();
            this.pb_color_2 = new System.Windows.Forms.PictureBox();
            this.chk_is_surface_2 = new System.Windows.Forms.CheckBox();
            this.gb_surface_1 = new System.Windows.Forms.GroupBox();
            this.btn_surface_1 = new System.Windows.Forms.Button();
            this.lbl_label_1 = new System.Windows.Forms.Label();
            this.lbl_name_1 = new System.Windows.Forms.Label();
            this.pb_color_1 = new System.Windows.Forms.PictureBox();
            this.chk_is_surface_1 = new System.Windows.Forms.CheckBox();
            this.gb_total = new System.Windows.Forms.GroupBox();
            this.btn_surface_total = new System.Windows.Forms.Button();
            this.lbl_label_total = new System.Windows.Forms.Label();
            this.lbl_name_total = new System.Windows.Forms.Label();
            this.pb_color_total = new System.Windows.Forms.PictureBox();
            this.chk_is_total = new System.Windows.Forms.CheckBox();
            this.lbl_bt_lst = new System.Windows.Forms.Label();
            this.cb_bt_lst = new System.Windows.Forms.ComboBox();
            this.pop_stretch = new SolriNia.Controls.CplModalPopup();
            this.lbl_dd = new System.Windows.Forms.Label();
            this.lbl_db = new System.Windows.Forms.Label();
            this.btn_dd_get = new System.Windows.Forms.Button();
            this.tb_dd_set = new SolriNia.Controls.cplTextBox();
            this.tb_dd_min = new SolriNia.Controls.cplTextBox();
            this.tb_dd_max = new SolriNia.Controls.cplTextBox();
            this.btn_db_get = new System.Windows.Forms.Button();
            this.tb_db_set = new SolriNia.Controls.cplTextBox();
            this.tb_db_min = new SolriNia.Controls.cplTextBox();
            this.tb_db_max = new SolriNia.Controls.cplTextBox();
            this.pop_strut = new SolriNia.Controls.CplModalPopup();
            this.lbl_cons = new System.Windows.Forms.Label();
            this.cb_cons = new System.Windows.Forms.ComboBox();
            this.btn_reset = new System.Windows.Forms.Button();
            this.lbl_label = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).BeginInit();
            this.athFlowLayoutForPopup1.SuspendLayout();
            this.pop_planang.InternalGroupBox.SuspendLayout();
            this.pop_planang.SuspendLayout();
            this.pop_glazing.InternalGroupBox.SuspendLayout();
            this.pop_glazing.SuspendLayout();
            this.pop_exchg.InternalGroupBox.SuspendLayout();
            this.pop_exchg.SuspendLayout();
            this.pop_surface.InternalGroupBox.SuspendLayout();
            this.pop_surface.SuspendLayout();
            this.gb_surface_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color_2)).BeginInit();
            this.gb_surface_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color_1)).BeginInit();
            this.gb_total.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color_total)).BeginInit();
            this.pop_stretch.InternalGroupBox.SuspendLayout();
            this.pop_stretch.SuspendLayout();
            this.pop_strut.InternalGroupBox.SuspendLayout();
            this.pop_strut.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(504, 536);
            this.panel4.TabIndex = 3;
            // 
            // btn_OK
            // 
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // dp_img
            // 
            this.dp_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dp_img.BackColor = System.Drawing.SystemColors.Control;
            this.dp_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.dp_img.Location = new System.Drawing.Point(12, 31);
            this.dp_img.Name = "dp_img";
            this.dp_img.Size = new System.Drawing.Size(385, 491);
            this.dp_img.TabIndex = 3;
            this.dp_img.TabStop = false;
            // 
            // athFlowLayoutForPopup1
            // 
            this.athFlowLayoutForPopup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athFlowLayoutForPopup1.Controls.Add(this.pop_planang);
            this.athFlowLayoutForPopup1.Controls.Add(this.pop_glazing);
            this.athFlowLayoutForPopup1.Controls.Add(this.pop_exchg);
            this.athFlowLayoutForPopup1.Controls.Add(this.pop_surface);
            this.athFlowLayoutForPopup1.Controls.Add(this.pop_stretch);
            this.athFlowLayoutForPopup1.Controls.Add(this.pop_strut);
            this.athFlowLayoutForPopup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.athFlowLayoutForPopup1.Location = new System.Drawing.Point(405, 27);
            this.athFlowLayoutForPopup1.Name = "athFlowLayoutForPopup1";
            this.athFlowLayoutForPopup1.Size = new System.Drawing.Size(335, 470);
            this.athFlowLayoutForPopup1.TabIndex = 1;
            // 
            // pop_planang
            // 
            this.pop_planang.AutoSize = true;
            this.pop_planang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pop_planang.BackColor = System.Drawing.Color.Transparent;
            // 
            // pop_planang.InternalButton
            // 
            this.pop_planang.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_planang.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.pop_planang.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pop_planang.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.pop_planang.InternalButton.Name = "InternalButton";
            this.pop_planang.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.pop_planang.InternalButton.TabIndex = 0;
            this.pop_planang.InternalButton.Tag = "btn_planang";
            this.pop_planang.InternalButton.Text = "Flächenwinkel";
            this.pop_planang.InternalButton.UseVisualStyleBackColor = true;
            this.pop_planang.InternalButton.Click += new System.EventHandler(this.pop_planang_InternalButton_Click);
            // 
            // pop_planang.InternalGroupBox
            // 
            this.pop_planang.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_planang.InternalGroupBox.Controls.Add(this.btn_planang_get);
            this.pop_planang.InternalGroupBox.Controls.Add(this.tb_planang_set);
            this.pop_planang.InternalGroupBox.Controls.Add(this.tb_planang_min);
            this.pop_planang.InternalGroupBox.Controls.Add(this.tb_planang_max);
            this.pop_planang.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.pop_planang.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pop_planang.InternalGroupBox.Name = "InternalGroupBox";
            this.pop_planang.InternalGroupBox.Size = new System.Drawing.Size(323, 57);
            this.pop_planang.InternalGroupBox.TabIndex = 1;
            this.pop_planang.InternalGroupBox.TabStop = false;
            this.pop_planang.InternalGroupBox.Visible = false;
            this.pop_planang.Location = new System.Drawing.Point(3, 3);
            this.pop_planang.Name = "pop_planang";
            this.pop_planang.Size = new System.Drawing.Size(330, 86);
            this.pop_planang.TabIndex = 0;
            // 
            // btn_planang_get
            // 
            this.btn_planang_get.Location = new System.Drawing.Point(269, 22);
            this.btn_planang_get.Name = "btn_planang_get";
            this.btn_planang_get.Size = new System.Drawing.Size(40, 23);
            this.btn_planang_get.TabIndex = 3;
            this.btn_planang_get.Text = "<";
            this.btn_planang_get.UseVisualStyleBackColor = true;
            this.btn_planang_get.Click += new System.EventHandler(this.btn_planang_get_Click);
            // 
            // tb_planang_set
            // 
            this.tb_planang_set.Location = new System.Drawing.Point(182, 24);
            this.tb_planang_set.Name = "tb_planang_set";
            this.tb_planang_set.Size = new System.Drawing.Size(81, 20);
            this.tb_planang_set.TabIndex = 2;
            this.tb_planang_set.Validating += new System.ComponentModel.CancelEventHandler(this.tb_planang_set_Validating);
            // 
            // tb_planang_min
            // 
            this.tb_planang_min.Location = new System.Drawing.Point(95, 24);
            this.tb_planang_min.Name = "tb_planang_min";
            this.tb_planang_min.Enabled = false;
            this.tb_planang_min.Size = new System.Drawing.Size(81, 20);
            this.tb_planang_min.TabIndex = 1;
            // 
            // tb_planang_max
            // 
            this.tb_planang_max.Location = new System.Drawing.Point(8, 24);
            this.tb_planang_max.Name = "tb_planang_max";
            this.tb_planang_max.Enabled = false;
            this.tb_planang_max.Size = new System.Drawing.Size(81, 20);
            this.tb_planang_max.TabIndex = 0;
            // 
            // pop_glazing
            // 
            this.pop_glazing.AutoSize = true;
            this.pop_glazing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pop_glazing.BackColor = System.Drawing.Color.Transparent;
            // 
            // pop_glazing.InternalButton
            // 
            this.pop_glazing.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_glazing.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.pop_glazing.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pop_glazing.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.pop_glazing.InternalButton.Name = "InternalButton";
            this.pop_glazing.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.pop_glazing.InternalButton.TabIndex = 0;
            this.pop_glazing.InternalButton.Tag = "btn_glazing";
            this.pop_glazing.InternalButton.Text = "Einspannung";
            this.pop_glazing.InternalButton.UseVisualStyleBackColor = true;
            this.pop_glazing.InternalButton.Click += new System.EventHandler(this.pop_glazing_InternalButton_Click);
            // 
            // pop_glazing.InternalGroupBox
            // 
            this.pop_glazing.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_glazing.InternalGroupBox.Controls.Add(this.cb_gd1);
            this.pop_glazing.InternalGroupBox.Controls.Add(this.cb_gd2);
            this.pop_glazing.InternalGroupBox.Controls.Add(this.chk_is_gd2);
            this.pop_glazing.InternalGroupBox.Controls.Add(this.chk_is_gd1);
            this.pop_glazing.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.pop_glazing.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pop_glazing.InternalGroupBox.Name = "InternalGroupBox";
            this.pop_glazing.InternalGroupBox.Size = new System.Drawing.Size(323, 78);
            this.pop_glazing.InternalGroupBox.TabIndex = 1;
            this.pop_glazing.InternalGroupBox.TabStop = false;
            this.pop_glazing.InternalGroupBox.Visible = false;
            this.pop_glazing.Location = new System.Drawing.Point(3, 95);
            this.pop_glazing.Name = "pop_glazing";
            this.pop_glazing.Size = new System.Drawing.Size(330, 107);
            this.pop_glazing.TabIndex = 1;
            // 
            // cb_gd1
            // 
            this.cb_gd1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_gd1.FormattingEnabled = true;
            this.cb_gd1.Location = new System.Drawing.Point(100, 18);
            this.cb_gd1.Name = "cb_gd1";
            this.cb_gd1.Size = new System.Drawing.Size(70, 21);
            this.cb_gd1.TabIndex = 1;
            this.cb_gd1.SelectedIndexChanged += new System.EventHandler(this.cb_gd1_SelectedIndexChanged);
            // 
            // cb_gd2
            // 
            this.cb_gd2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_gd2.FormattingEnabled = true;
            this.cb_gd2.Location = new System.Drawing.Point(100, 45);
            this.cb_gd2.Name = "cb_gd2";
            this.cb_gd2.Size = new System.Drawing.Size(70, 21);
            this.cb_gd2.TabIndex = 3;
            this.cb_gd2.SelectedIndexChanged += new System.EventHandler(this.cb_gd2_SelectedIndexChanged);
            // 
            // chk_is_gd2
            // 
            this.chk_is_gd2.AutoSize = true;
            this.chk_is_gd2.Location = new System.Drawing.Point(8, 47);
            this.chk_is_gd2.Name = "chk_is_gd2";
            this.chk_is_gd2.Size = new System.Drawing.Size(60, 17);
            this.chk_is_gd2.TabIndex = 2;
            this.chk_is_gd2.Text = "Rechts";
            this.chk_is_gd2.UseVisualStyleBackColor = true;
            this.chk_is_gd2.CheckedChanged += new System.EventHandler(this.chk_is_gd2_CheckedChanged);
            // 
            // chk_is_gd1
            // 
            this.chk_is_gd1.AutoSize = true;
            this.chk_is_gd1.Location = new System.Drawing.Point(8, 20);
            this.chk_is_gd1.Name = "chk_is_gd1";
            this.chk_is_gd1.Size = new System.Drawing.Size(51, 17);
            this.chk_is_gd1.TabIndex = 0;
            this.chk_is_gd1.Text = "Links";
            this.chk_is_gd1.UseVisualStyleBackColor = true;
            this.chk_is_gd1.CheckedChanged += new System.EventHandler(this.chk_is_gd1_CheckedChanged);
            // 
            // pop_exchg
            // 
            this.pop_exchg.AutoSize = true;
            this.pop_exchg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pop_exchg.BackColor = System.Drawing.Color.Transparent;
            // 
            // pop_exchg.InternalButton
            // 
            this.pop_exchg.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_exchg.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.pop_exchg.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pop_exchg.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.pop_exchg.InternalButton.Name = "InternalButton";
            this.pop_exchg.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.pop_exchg.InternalButton.TabIndex = 0;
            this.pop_exchg.InternalButton.Tag = "btn_exchg";
            this.pop_exchg.InternalButton.Text = "Varianten";
            this.pop_exchg.InternalButton.UseVisualStyleBackColor = true;
            this.pop_exchg.InternalButton.Click += new System.EventHandler(this.pop_exchg_InternalButton_Click);
            // 
            // pop_exchg.InternalGroupBox
            // 
            this.pop_exchg.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_exchg.InternalGroupBox.Controls.Add(this.surfaceInfoLbl);
            this.pop_exchg.InternalGroupBox.Controls.Add(this.lbl_exchg_lst);
            this.pop_exchg.InternalGroupBox.Controls.Add(this.lbl_parts);
            this.pop_exchg.InternalGroupBox.Controls.Add(this.lb_exchg_lst);
            this.pop_exchg.InternalGroupBox.Controls.Add(this.lb_parts);
            this.pop_exchg.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.pop_exchg.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pop_exchg.InternalGroupBox.Name = "InternalGroupBox";
            this.pop_exchg.InternalGroupBox.Size = new System.Drawing.Size(323, 271);
            this.pop_exchg.InternalGroupBox.TabIndex = 1;
            this.pop_exchg.InternalGroupBox.TabStop = false;
            this.pop_exchg.InternalGroupBox.Visible = false;
            this.pop_exchg.Location = new System.Drawing.Point(339, 3);
            this.pop_exchg.Name = "pop_exchg";
            this.pop_exchg.Size = new System.Drawing.Size(330, 300);
            this.pop_exchg.TabIndex = 2;
            // 
            // surfaceInfoLbl
            // 
            this.surfaceInfoLbl.AutoSize = true;
            this.surfaceInfoLbl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.surfaceInfoLbl.Location = new System.Drawing.Point(7, 245);
            this.surfaceInfoLbl.Name = "surfaceInfoLbl";
            this.surfaceInfoLbl.Size = new System.Drawing.Size(35, 29);
            this.surfaceInfoLbl.TabIndex = 4;
            // 
            // lbl_exchg_lst
            // 
            this.lbl_exchg_lst.AutoSize = true;
            this.lbl_exchg_lst.Location = new System.Drawing.Point(8, 106);
            this.lbl_exchg_lst.Name = "lbl_exchg_lst";
            this.lbl_exchg_lst.Size = new System.Drawing.Size(52, 13);
            this.lbl_exchg_lst.TabIndex = 2;
            this.lbl_exchg_lst.Text = "Varianten";
            // 
            // lbl_parts
            // 
            this.lbl_parts.AutoSize = true;
            this.lbl_parts.Location = new System.Drawing.Point(8, 17);
            this.lbl_parts.Name = "lbl_parts";
            this.lbl_parts.Size = new System.Drawing.Size(45, 13);
            this.lbl_parts.TabIndex = 0;
            this.lbl_parts.Text = "Bauteile";
            // 
            // lb_exchg_lst
            // 
            this.lb_exchg_lst.FormattingEnabled = true;
            this.lb_exchg_lst.Location = new System.Drawing.Point(11, 124);
            this.lb_exchg_lst.Name = "lb_exchg_lst";
            this.lb_exchg_lst.Size = new System.Drawing.Size(300, 121);
            this.lb_exchg_lst.TabIndex = 3;
            this.lb_exchg_lst.Tag = "";
            this.lb_exchg_lst.SelectedIndexChanged += new System.EventHandler(this.lb_exchg_lst_SelectedIndexChanged);
            // 
            // lb_parts
            // 
            this.lb_parts.FormattingEnabled = true;
            this.lb_parts.Location = new System.Drawing.Point(11, 35);
            this.lb_parts.Name = "lb_parts";
            this.lb_parts.Size = new System.Drawing.Size(300, 56);
            this.lb_parts.TabIndex = 1;
            this.lb_parts.Tag = "";
            this.lb_parts.SelectedIndexChanged += new System.EventHandler(this.lb_parts_SelectedIndexChanged);
            // 
            // pop_surface
            // 
            this.pop_surface.AutoSize = true;
            this.pop_surface.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pop_surface.BackColor = System.Drawing.Color.Transparent;
            // 
            // pop_surface.InternalButton
            // 
            this.pop_surface.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_surface.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.pop_surface.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pop_surface.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.pop_surface.InternalButton.Name = "InternalButton";
            this.pop_surface.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.pop_surface.InternalButton.TabIndex = 0;
            this.pop_surface.InternalButton.Tag = "btn_surface";
            this.pop_surface.InternalButton.Text = "Oberfläche";
            this.pop_surface.InternalButton.UseVisualStyleBackColor = true;
            this.pop_surface.InternalButton.Click += new System.EventHandler(this.pop_surface_InternalButton_Click);
            // 
            // pop_surface.InternalGroupBox
            // 
            this.pop_surface.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_surface.InternalGroupBox.Controls.Add(this.gb_surface_2);
            this.pop_surface.InternalGroupBox.Controls.Add(this.gb_surface_1);
            this.pop_surface.InternalGroupBox.Controls.Add(this.gb_total);
            this.pop_surface.InternalGroupBox.Controls.Add(this.lbl_bt_lst);
            this.pop_surface.InternalGroupBox.Controls.Add(this.cb_bt_lst);
            this.pop_surface.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.pop_surface.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pop_surface.InternalGroupBox.Name = "InternalGroupBox";
            this.pop_surface.InternalGroupBox.Size = new System.Drawing.Size(323, 242);
            this.pop_surface.InternalGroupBox.TabIndex = 1;
            this.pop_surface.InternalGroupBox.TabStop = false;
            this.pop_surface.InternalGroupBox.Visible = false;
            this.pop_surface.Location = new System.Drawing.Point(675, 3);
            this.pop_surface.Name = "pop_surface";
            this.pop_surface.Size = new System.Drawing.Size(330, 271);
            this.pop_surface.TabIndex = 40;
            // 
            // gb_surface_2
            // 
            this.gb_surface_2.Controls.Add(this.btn_surface_2);
            this.gb_surface_2.Controls.Add(this.lbl_label_2);
            this.gb_surface_2.Controls.Add(this.lbl_name_2);
            this.gb_surface_2.Controls.Add(this.pb_color_2);
            this.gb_surface_2.Controls.Add(this.chk_is_surface_2);
            this.gb_surface_2.Location = new System.Drawing.Point(17, 175);
            this.gb_surface_2.Name = "gb_surface_2";
            this.gb_surface_2.Size = new System.Drawing.Size(288, 55);
            this.gb_surface_2.TabIndex = 7;
            this.gb_surface_2.TabStop = false;
            this.gb_surface_2.Text = "Teilfläche";
            // 
            // btn_surface_2
            // 
            this.btn_surface_2.Location = new System.Drawing.Point(242, 21);
            this.btn_surface_2.Name = "btn_surface_2";
            this.btn_surface_2.Size = new System.Drawing.Size(36, 23);
            this.btn_surface_2.TabIndex = 46;
            this.btn_surface_2.Text = " ... ";
            this.btn_surface_2.Click += new System.EventHandler(this.btn_surface_2_Click);
            // 
            // lbl_label_2
            // 
            this.lbl_label_2.AutoSize = true;
            this.lbl_label_2.Location = new System.Drawing.Point(125, 26);
            this.lbl_label_2.Name = "lbl_label_2";
            this.lbl_label_2.Size = new System.Drawing.Size(29, 13);
            this.lbl_label_2.TabIndex = 45;
            this.lbl_label_2.Text = "label";
            // 
            // lbl_name_2
            // 
            this.lbl_name_2.AutoSize = true;
            this.lbl_name_2.Location = new System.Drawing.Point(59, 26);
            this.lbl_name_2.Name = "lbl_name_2";
            this.lbl_name_2.Size = new System.Drawing.Size(33, 13);
            this.lbl_name_2.TabIndex = 44;
            this.lbl_name_2.Text = "name";
            // 
            // pb_color_2
            // 
            this.pb_color_2.BackColor = System.Drawing.Color.OrangeRed;
            this.pb_color_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_color_2.Location = new System.Drawing.Point(39, 25);
            this.pb_color_2.Name = "pb_color_2";
            this.pb_color_2.Size = new System.Drawing.Size(14, 14);
            this.pb_color_2.TabIndex = 43;
            this.pb_color_2.TabStop = false;
            // 
            // chk_is_surface_2
            // 
            this.chk_is_surface_2.AutoSize = true;
            this.chk_is_surface_2.Location = new System.Drawing.Point(18, 25);
            this.chk_is_surface_2.Name = "chk_is_surface_2";
            this.chk_is_surface_2.Size = new System.Drawing.Size(15, 14);
            this.chk_is_surface_2.TabIndex = 0;
            this.chk_is_surface_2.UseVisualStyleBackColor = true;
            this.chk_is_surface_2.CheckedChanged += new System.EventHandler(this.chk_is_surface_2_CheckedChanged);
            // 
            // gb_surface_1
            // 
            this.gb_surface_1.Controls.Add(this.btn_surface_1);
            this.gb_surface_1.Controls.Add(this.lbl_label_1);
            this.gb_surface_1.Controls.Add(this.lbl_name_1);
            this.gb_surface_1.Controls.Add(this.pb_color_1);
            this.gb_surface_1.Controls.Add(this.chk_is_surface_1);
            this.gb_surface_1.Location = new System.Drawing.Point(17, 114);
            this.gb_surface_1.Name = "gb_surface_1";
            this.gb_surface_1.Size = new System.Drawing.Size(288, 55);
            this.gb_surface_1.TabIndex = 6;
            this.gb_surface_1.TabStop = false;
            this.gb_surface_1.Text = "Teilfläche";
            // 
            // btn_surface_1
            // 
            this.btn_surface_1.Location = new System.Drawing.Point(242, 21);
            this.btn_surface_1.Name = "btn_surface_1";
            this.btn_surface_1.Size = new System.Drawing.Size(36, 23);
            this.btn_surface_1.TabIndex = 46;
            this.btn_surface_1.Text = " ... ";
            this.btn_surface_1.Click += new System.EventHandler(this.btn_surface_1_Click);
            // 
            // lbl_label_1
            // 
            this.lbl_label_1.AutoSize = true;
            this.lbl_label_1.Location = new System.Drawing.Point(125, 26);
            this.lbl_label_1.Name = "lbl_label_1";
            this.lbl_label_1.Size = new System.Drawing.Size(29, 13);
            this.lbl_label_1.TabIndex = 45;
            this.lbl_label_1.Text = "label";
            // 
            // lbl_name_1
            // 
            this.lbl_name_1.AutoSize = true;
            this.lbl_name_1.Location = new System.Drawing.Point(59, 26);
            this.lbl_name_1.Name = "lbl_name_1";
            this.lbl_name_1.Size = new System.Drawing.Size(33, 13);
            this.lbl_name_1.TabIndex = 44;
            this.lbl_name_1.Text = "name";
            // 
            // pb_color_1
            // 
            this.pb_color_1.BackColor = System.Drawing.Color.OrangeRed;
            this.pb_color_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_color_1.Location = new System.Drawing.Point(39, 25);
            this.pb_color_1.Name = "pb_color_1";
            this.pb_color_1.Size = new System.Drawing.Size(14, 14);
            this.pb_color_1.TabIndex = 43;
            this.pb_color_1.TabStop = false;
            // 
            // chk_is_surface_1
            // 
            this.chk_is_surface_1.AutoSize = true;
            this.chk_is_surface_1.Location = new System.Drawing.Point(18, 25);
            this.chk_is_surface_1.Name = "chk_is_surface_1";
            this.chk_is_surface_1.Size = new System.Drawing.Size(15, 14);
            this.chk_is_surface_1.TabIndex = 0;
            this.chk_is_surface_1.UseVisualStyleBackColor = true;
            this.chk_is_surface_1.CheckedChanged += new System.EventHandler(this.chk_is_surface_1_CheckedChanged);
            // 
            // gb_total
            // 
            this.gb_total.Controls.Add(this.btn_surface_total);
            this.gb_total.Controls.Add(this.lbl_label_total);
            this.gb_total.Controls.Add(this.lbl_name_total);
            this.gb_total.Controls.Add(this.pb_color_total);
            this.gb_total.Controls.Add(this.chk_is_total);
            this.gb_total.Location = new System.Drawing.Point(17, 53);
            this.gb_total.Name = "gb_total";
            this.gb_total.Size = new System.Drawing.Size(288, 55);
            this.gb_total.TabIndex = 5;
            this.gb_total.TabStop = false;
            this.gb_total.Text = "Umlaufend";
            // 
            // btn_surface_total
            // 
            this.btn_surface_total.Location = new System.Drawing.Point(242, 21);
            this.btn_surface_total.Name = "btn_surface_total";
            this.btn_surface_total.Size = new System.Drawing.Size(36, 23);
            this.btn_surface_total.TabIndex = 46;
            this.btn_surface_total.Text = " ... ";
            this.btn_surface_total.Click += new System.EventHandler(this.btn_surface_total_Click);
            // 
            // lbl_label_total
            // 
            this.lbl_label_total.AutoSize = true;
            this.lbl_label_total.Location = new System.Drawing.Point(125, 26);
            this.lbl_label_total.Name = "lbl_label_total";
            this.lbl_label_total.Size = new System.Drawing.Size(29, 13);
            this.lbl_label_total.TabIndex = 45;
            this.lbl_label_total.Text = "label";
            // 
            // lbl_name_total
            // 
            this.lbl_name_total.AutoSize = true;
            this.lbl_name_total.Location = new System.Drawing.Point(59, 26);
            this.lbl_name_total.Name = "lbl_name_total";
            this.lbl_name_total.Size = new System.Drawing.Size(33, 13);
            this.lbl_name_total.TabIndex = 44;
            this.lbl_name_total.Text = "name";
            // 
            // pb_color_total
            // 
            this.pb_color_total.BackColor = System.Drawing.Color.OrangeRed;
            this.pb_color_total.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_color_total.Location = new System.Drawing.Point(39, 25);
            this.pb_color_total.Name = "pb_color_total";
            this.pb_color_total.Size = new System.Drawing.Size(14, 14);
            this.pb_color_total.TabIndex = 43;
            this.pb_color_total.TabStop = false;
            // 
            // chk_is_total
            // 
            this.chk_is_total.AutoSize = true;
            this.chk_is_total.Location = new System.Drawing.Point(18, 25);
            this.chk_is_total.Name = "chk_is_total";
            this.chk_is_total.Size = new System.Drawing.Size(15, 14);
            this.chk_is_total.TabIndex = 0;
            this.chk_is_total.UseVisualStyleBackColor = true;
            this.chk_is_total.CheckedChanged += new System.EventHandler(this.chk_is_total_CheckedChanged);
            // 
            // lbl_bt_lst
            // 
            this.lbl_bt_lst.AutoSize = true;
            this.lbl_bt_lst.Location = new System.Drawing.Point(14, 21);
            this.lbl_bt_lst.Name = "lbl_bt_lst";
            this.lbl_bt_lst.Size = new System.Drawing.Size(39, 13);
            this.lbl_bt_lst.TabIndex = 4;
            this.lbl_bt_lst.Text = "Bauteil";
            // 
            // cb_bt_lst
            // 
            this.cb_bt_lst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_bt_lst.FormattingEnabled = true;
            this.cb_bt_lst.Location = new System.Drawing.Point(100, 18);
            this.cb_bt_lst.Name = "cb_bt_lst";
            this.cb_bt_lst.Size = new System.Drawing.Size(205, 21);
            this.cb_bt_lst.TabIndex = 1;
            this.cb_bt_lst.SelectedIndexChanged += new System.EventHandler(this.cb_bt_lst_SelectedIndexChanged);
            // 
            // pop_stretch
            // 
            this.pop_stretch.AutoSize = true;
            this.pop_stretch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pop_stretch.BackColor = System.Drawing.Color.Transparent;
            // 
            // pop_stretch.InternalButton
            // 
            this.pop_stretch.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_stretch.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.pop_stretch.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pop_stretch.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.pop_stretch.InternalButton.Name = "InternalButton";
            this.pop_stretch.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.pop_stretch.InternalButton.TabIndex = 0;
            this.pop_stretch.InternalButton.Tag = "btn_stretch";
            this.pop_stretch.InternalButton.Text = "Strecken";
            this.pop_stretch.InternalButton.UseVisualStyleBackColor = true;
            this.pop_stretch.InternalButton.Click += new System.EventHandler(this.pop_stretch_InternalButton_Click);
            // 
            // pop_stretch.InternalGroupBox
            // 
            this.pop_stretch.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_stretch.InternalGroupBox.Controls.Add(this.lbl_dd);
            this.pop_stretch.InternalGroupBox.Controls.Add(this.lbl_db);
            this.pop_stretch.InternalGroupBox.Controls.Add(this.btn_dd_get);
            this.pop_stretch.InternalGroupBox.Controls.Add(this.tb_dd_set);
            this.pop_stretch.InternalGroupBox.Controls.Add(this.tb_dd_min);
            this.pop_stretch.InternalGroupBox.Controls.Add(this.tb_dd_max);
            this.pop_stretch.InternalGroupBox.Controls.Add(this.btn_db_get);
            this.pop_stretch.InternalGroupBox.Controls.Add(this.tb_db_set);
            this.pop_stretch.InternalGroupBox.Controls.Add(this.tb_db_min);
            this.pop_stretch.InternalGroupBox.Controls.Add(this.tb_db_max);
            this.pop_stretch.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.pop_stretch.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pop_stretch.InternalGroupBox.Name = "InternalGroupBox";
            this.pop_stretch.InternalGroupBox.Size = new System.Drawing.Size(323, 118);
            this.pop_stretch.InternalGroupBox.TabIndex = 1;
            this.pop_stretch.InternalGroupBox.TabStop = false;
            this.pop_stretch.InternalGroupBox.Visible = false;
            this.pop_stretch.Location = new System.Drawing.Point(675, 280);
            this.pop_stretch.Name = "pop_stretch";
            this.pop_stretch.Size = new System.Drawing.Size(330, 147);
            this.pop_stretch.TabIndex = 3;
            // 
            // lbl_dd
            // 
            this.lbl_dd.AutoSize = true;
            this.lbl_dd.Location = new System.Drawing.Point(5, 66);
            this.lbl_dd.Name = "lbl_dd";
            this.lbl_dd.Size = new System.Drawing.Size(35, 13);
            this.lbl_dd.TabIndex = 5;
            this.lbl_dd.Text = "Dicke";
            // 
            // lbl_db
            // 
            this.lbl_db.AutoSize = true;
            this.lbl_db.Location = new System.Drawing.Point(5, 17);
            this.lbl_db.Name = "lbl_db";
            this.lbl_db.Size = new System.Drawing.Size(34, 13);
            this.lbl_db.TabIndex = 0;
            this.lbl_db.Text = "Breite";
            // 
            // btn_dd_get
            // 
            this.btn_dd_get.Location = new System.Drawing.Point(269, 82);
            this.btn_dd_get.Name = "btn_dd_get";
            this.btn_dd_get.Size = new System.Drawing.Size(40, 23);
            this.btn_dd_get.TabIndex = 9;
            this.btn_dd_get.Text = "<";
            this.btn_dd_get.UseVisualStyleBackColor = true;
            this.btn_dd_get.Click += new System.EventHandler(this.btn_dd_get_Click);
            // 
            // tb_dd_set
            // 
            this.tb_dd_set.Location = new System.Drawing.Point(182, 84);
            this.tb_dd_set.Name = "tb_dd_set";
            this.tb_dd_set.Size = new System.Drawing.Size(81, 20);
            this.tb_dd_set.TabIndex = 8;
            this.tb_dd_set.Validating += new System.ComponentModel.CancelEventHandler(this.tb_dd_set_Validating);
            // 
            // tb_dd_min
            // 
            this.tb_dd_min.Location = new System.Drawing.Point(95, 84);
            this.tb_dd_min.Name = "tb_dd_min";
            this.tb_dd_min.Enabled = false;
            this.tb_dd_min.Size = new System.Drawing.Size(81, 20);
            this.tb_dd_min.TabIndex = 7;
            // 
            // tb_dd_max
            // 
            this.tb_dd_max.Location = new System.Drawing.Point(8, 84);
            this.tb_dd_max.Name = "tb_dd_max";
            this.tb_dd_max.Enabled = false;
            this.tb_dd_max.Size = new System.Drawing.Size(81, 20);
            this.tb_dd_max.TabIndex = 6;
            // 
            // btn_db_get
            // 
            this.btn_db_get.Location = new System.Drawing.Point(269, 33);
            this.btn_db_get.Name = "btn_db_get";
            this.btn_db_get.Size = new System.Drawing.Size(40, 23);
            this.btn_db_get.TabIndex = 4;
            this.btn_db_get.Text = "<";
            this.btn_db_get.UseVisualStyleBackColor = true;
            this.btn_db_get.Click += new System.EventHandler(this.btn_db_get_Click);
            // 
            // tb_db_set
            // 
            this.tb_db_set.Location = new System.Drawing.Point(182, 35);
            this.tb_db_set.Name = "tb_db_set";
            this.tb_db_set.Size = new System.Drawing.Size(81, 20);
            this.tb_db_set.TabIndex = 3;
            this.tb_db_set.Validating += new System.ComponentModel.CancelEventHandler(this.tb_db_set_Validating);
            // 
            // tb_db_min
            // 
            this.tb_db_min.Location = new System.Drawing.Point(95, 35);
            this.tb_db_min.Name = "tb_db_min";
            this.tb_db_min.Enabled = false;
            this.tb_db_min.Size = new System.Drawing.Size(81, 20);
            this.tb_db_min.TabIndex = 2;
            // 
            // tb_db_max
            // 
            this.tb_db_max.Location = new System.Drawing.Point(8, 35);
            this.tb_db_max.Name = "tb_db_max";
            this.tb_db_max.Enabled = false;
            this.tb_db_max.Size = new System.Drawing.Size(81, 20);
            this.tb_db_max.TabIndex = 1;
            // 
            // pop_strut
            // 
            this.pop_strut.AutoSize = true;
            this.pop_strut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pop_strut.BackColor = System.Drawing.Color.Transparent;
            // 
            // pop_strut.InternalButton
            // 
            this.pop_strut.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_strut.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.pop_strut.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pop_strut.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.pop_strut.InternalButton.Name = "InternalButton";
            this.pop_strut.InternalButton.Size = new System.Drawing.Size(323, 23);
            this.pop_strut.InternalButton.TabIndex = 0;
            this.pop_strut.InternalButton.Tag = "btn_strut";
            this.pop_strut.InternalButton.Text = "Versteifung";
            this.pop_strut.InternalButton.UseVisualStyleBackColor = true;
            this.pop_strut.InternalButton.Click += new System.EventHandler(this.pop_strut_InternalButton_Click);
            // 
            // pop_strut.InternalGroupBox
            // 
            this.pop_strut.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pop_strut.InternalGroupBox.Controls.Add(this.lbl_cons);
            this.pop_strut.InternalGroupBox.Controls.Add(this.cb_cons);
            this.pop_strut.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.pop_strut.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pop_strut.InternalGroupBox.Name = "InternalGroupBox";
            this.pop_strut.InternalGroupBox.Size = new System.Drawing.Size(323, 68);
            this.pop_strut.InternalGroupBox.TabIndex = 1;
            this.pop_strut.InternalGroupBox.TabStop = false;
            this.pop_strut.InternalGroupBox.Visible = false;
            this.pop_strut.Location = new System.Drawing.Point(1011, 3);
            this.pop_strut.Name = "pop_strut";
            this.pop_strut.Size = new System.Drawing.Size(330, 97);
            this.pop_strut.TabIndex = 4;
            // 
            // lbl_cons
            // 
            this.lbl_cons.AutoSize = true;
            this.lbl_cons.Location = new System.Drawing.Point(8, 17);
            this.lbl_cons.Name = "lbl_cons";
            this.lbl_cons.Size = new System.Drawing.Size(66, 13);
            this.lbl_cons.TabIndex = 0;
            this.lbl_cons.Text = "Konstruktion";
            // 
            // cb_cons
            // 
            this.cb_cons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_cons.FormattingEnabled = true;
            this.cb_cons.Location = new System.Drawing.Point(9, 35);
            this.cb_cons.Name = "cb_cons";
            this.cb_cons.Size = new System.Drawing.Size(220, 21);
            this.cb_cons.TabIndex = 1;
            this.cb_cons.SelectedIndexChanged += new System.EventHandler(this.cb_cons_SelectedIndexChanged);
            // 
            // btn_reset
            // 
            this.btn_reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_reset.Location = new System.Drawing.Point(411, 499);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(323, 23);
            this.btn_reset.TabIndex = 2;
            this.btn_reset.Text = "Rücksetzen";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // lbl_label
            // 
            this.lbl_label.AutoSize = true;
            this.lbl_label.Location = new System.Drawing.Point(9, 9);
            this.lbl_label.Name = "lbl_label";
            this.lbl_label.Size = new System.Drawing.Size(29, 13);
            this.lbl_label.TabIndex = 0;
            this.lbl_label.Text = "label";
            // 
            // BarParmDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 577);
            this.Controls.Add(this.athFlowLayoutForPopup1);
            this.Controls.Add(this.btn_reset);
            this.Controls.Add(this.lbl_label);
            this.Controls.Add(this.dp_img);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(760, 616);
            this.Name = "BarParmDlg";
            this.Text = "Parameter Stabbaugruppe";
            this.Controls.SetChildIndex(this.dp_img, 0);
            this.Controls.SetChildIndex(this.lbl_label, 0);
            this.Controls.SetChildIndex(this.btn_reset, 0);
            this.Controls.SetChildIndex(this.athFlowLayoutForPopup1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).EndInit();
            this.athFlowLayoutForPopup1.ResumeLayout(false);
            this.athFlowLayoutForPopup1.PerformLayout();
            this.pop_planang.InternalGroupBox.ResumeLayout(false);
            this.pop_planang.InternalGroupBox.PerformLayout();
            this.pop_planang.ResumeLayout(false);
            this.pop_glazing.InternalGroupBox.ResumeLayout(false);
            this.pop_glazing.InternalGroupBox.PerformLayout();
            this.pop_glazing.ResumeLayout(false);
            this.pop_exchg.InternalGroupBox.ResumeLayout(false);
            this.pop_exchg.InternalGroupBox.PerformLayout();
            this.pop_exchg.ResumeLayout(false);
            this.pop_surface.InternalGroupBox.ResumeLayout(false);
            this.pop_surface.InternalGroupBox.PerformLayout();
            this.pop_surface.ResumeLayout(false);
            this.gb_surface_2.ResumeLayout(false);
            this.gb_surface_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color_2)).EndInit();
            this.gb_surface_1.ResumeLayout(false);
            this.gb_surface_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color_1)).EndInit();
            this.gb_total.ResumeLayout(false);
            this.gb_total.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_color_total)).EndInit();
            this.pop_stretch.InternalGroupBox.ResumeLayout(false);
            this.pop_stretch.InternalGroupBox.PerformLayout();
            this.pop_stretch.ResumeLayout(false);
            this.pop_strut.InternalGroupBox.ResumeLayout(false);
            this.pop_strut.InternalGroupBox.PerformLayout();
            this.pop_strut.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            #endregion
        }
        #endregion
    }
}
