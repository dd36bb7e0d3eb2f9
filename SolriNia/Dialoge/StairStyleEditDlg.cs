using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using SolriNia.Basics;
using SolriNia.Controls;

using DalreLor;

using static SolriNia.Dialoge.StairDlg;

namespace SolriNia.Dialoge
{
    public partial class StairStyleEditDlg : CplForm
    {
        public StairStyleEditDlg()
        {
            InitializeComponent();
            // The flag is set only after InitializeComponent has created every control. Nothing
            // from the config is loaded here; that happens in DlgInit.
            this.m_isInitialized = true;
        }

        /// <summary>
        /// Texts and help entries are registered first, and ath_stair_style_defaults runs last
        /// because it overwrites labels, row visibility, values and the heading with what the
        /// current style defines.
        /// </summary>
        public override void DlgInit()
        {
            this.setFormText("ATH_CS_STAIR_013", "Parameter Stil");
            m_helpTopic = "~_STAIR";
            m_bez = "STAIR_STYLE_EDIT";
            setRscMAP();
            setHelpMAP();

            // Must come after setRscMAP: any text the resource pass puts into path_txt_lbl is
            // replaced here by the heading composed from the style.
            ath_stair_style_defaults();
        }

        void setRscMAP()
        {
            // Each entry pairs a control name with a message key and a fallback text. path_txt_lbl
            // has an empty key and a placeholder fallback, because its real text is composed later
            // in ath_stair_style_defaults.
            RSC_MAP.Add(new CtrlResourceItem(path_txt_lbl.Name, "", "description"));
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_CS_STAIR_045", "Parameter"));
            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_CS_STAIR_046", "Schalter"));
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            // Applied once, after every entry has been added; entries added after this call are
            // not applied by this method.
            upd("RSC", Controls);
        }

        void setHelpMAP()
        {
            // Help entries use the same control-name, key and fallback layout as RSC_MAP; unlike
            // setRscMAP, no upd call follows here.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        //-------------------------------------------------------------------------------------------------

        private void parm1_tb_Validating(object sender, CancelEventArgs e)
        {
            // Only a text the user actually changed triggers an update, so tabbing through an
            // unchanged box leaves the config and the preview alone. The parm2 to parm5 handlers
            // below follow the same pattern with their own tile key.
            if (((cplTextBox)sender).Modified)
            {
                ath_stair_style_action("parm1");
            }
        }

        private void toggle1_chk_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when ath_stair_style_defaults sets Checked in code;
            // ath_stair_style_action then returns at once because m_defaults_is_running is set.
            ath_stair_style_action("toggle1");
        }

        private void parm2_tb_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_stair_style_action("parm2");
            }
        }

        private void toggle2_chk_CheckedChanged(object sender, EventArgs e)
        {
            // The tile key passed here, toggle2, is mapped back to row 2's parameter inside
            // ath_stair_style_action, not looked up under its own name.
            ath_stair_style_action("toggle2");
        }

        private void parm3_tb_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_stair_style_action("parm3");
            }
        }

        private void toggle3_chk_CheckedChanged(object sender, EventArgs e)
        {
            ath_stair_style_action("toggle3");
        }

        private void parm4_tb_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_stair_style_action("parm4");
            }
        }

        private void toggle4_chk_CheckedChanged(object sender, EventArgs e)
        {
            ath_stair_style_action("toggle4");
        }

        private void parm5_tb_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
            {
                ath_stair_style_action("parm5");
            }
        }

        private void toggle5_chk_CheckedChanged(object sender, EventArgs e)
        {
            // toggle1 to toggle5 each belong to the parameter row with the same number and switch
            // that row between an own value and its default.
            ath_stair_style_action("toggle5");
        }

        private void toggle10_chk_CheckedChanged(object sender, EventArgs e)
        {
            // toggle10 to toggle12 form the second group; they are plain on/off parameters with no
            // text box and are looked up by their own tile name.
            ath_stair_style_action("toggle10");
        }

        private void toggle11_chk_CheckedChanged(object sender, EventArgs e)
        {
            ath_stair_style_action("toggle11");
        }

        private void toggle12_chk_CheckedChanged(object sender, EventArgs e)
        {
            ath_stair_style_action("toggle12");

        }
        //-------------------------------------------------------------------------------------------------

        void ath_stair_style_action(string key)
        {
            // Value and Checked changes made by ath_stair_style_defaults fire these same handlers;
            // returning here keeps a refresh from writing values back and from starting another
            // refresh inside itself.
            if (m_defaults_is_running)
                return;

            // The style section is chosen from the same config values that
            // ath_stair_style_defaults reads, so both methods resolve the same row of
            // *ATH_STAIR_STYLES*.
            string style, mount, lead, side;
            style = mount = lead = side = "";
            Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "STYLE" }, ref style);
            Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "MOUNT" }, ref mount);
            Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "LEAD" }, ref lead);
            Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "SIDE" }, ref side);
            string cons = "";
            Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "LANDING", "CONS" }, ref cons);
            cons = (cons == "FLOOR") ? "WALL" : cons;

            object[] msection = new object[] { "*ATH_STAIR_STYLES*", style, mount, lead, side, cons };

            // conv maps a tile name to the style parameter whose TILE entry names it. Example: a
            // PARM key DTOP whose TILE is parm2 gives conv parm2 -> DTOP, so the second row edits
            // DTOP. It is rebuilt from the config on every call rather than kept between calls.
            DataItem conv = new DataItem();
            DataItem parm = Main.cfgGet(CplArray.Append<object>(msection, "PARM"));

            object[] parmKeyList = new object[0];
            // Without a PARM section the key list stays empty, the loop below adds nothing and
            // conv stays empty.
            if (parm != null)
                parm.getKeyList(ref parmKeyList);

            foreach (string p in parmKeyList)
            {
                string tilename;
                tilename = "";
                Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", p, "TILE" }), ref tilename);
                conv.set(tilename, p);
            }

            //convert tiles []->parms[]
            string[] parm_a = { "parm1", "parm2", "parm3", "parm4", "parm5" };
            // The arrays are parallel: index i of parm_a, parm_t and toggle_c all belong to row i
            // + 1, so finding a tile name's index also selects its text box and checkbox.
            cplTextBox[] parm_t = new cplTextBox[] { this.parm1_tb, this.parm2_tb, this.parm3_tb, this.parm4_tb, this.parm5_tb };

            string[] toggle_a = { "toggle1", "toggle2", "toggle3", "toggle4", "toggle5" };
            CheckBox[] toggle_c = new CheckBox[] { this.toggle1_chk, this.toggle2_chk, this.toggle3_chk, this.toggle4_chk, this.toggle5_chk };

            string[] option_a = { "toggle10", "toggle11", "toggle12" };
            CheckBox[] option_c = new CheckBox[] { this.toggle10_chk, this.toggle11_chk, this.toggle12_chk };

            if (key == "parm1" || key == "parm2" || key == "parm3" || key == "parm4" || key == "parm5")
            {
                // The key can only be one of parm_a here, so the index is 0 to 4.
                int indx = CplArray.IndexOf(parm_a, key);

                string pkey = "";
                conv.get(key, ref pkey);

                double val = 0.0;
                // val starts as the stored value so that the parsed entry can be compared with it
                // below.
                Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM", pkey }, ref val);

                int valid = 0;
                Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", pkey, "VALID" }), ref valid);

                string type = "";
                Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", pkey, "TYPE" }), ref type);

                int dec = 0;
                Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", pkey, "DEC" }), ref dec);

                // Edit properties are reapplied before parsing so the box reads its text with the
                // type, precision and flags of the parameter currently mapped to this row. Base
                // units are lUnit.kDecimalFT and the display format comes from getFormat().
                cplEditProp prop = new cplEditProp();
                prop.baseUnits = lUnit.kDecimalFT;
                prop.format = (lFormat)getFormat();

                // Type codes F, I, A and S select kFloat, kInt, kAngle and kString; any other code
                // leaves prop.type as the new cplEditProp had it.
                if (type == "F")
                    prop.type = cplTextBox.type.kFloat;

                else if (type == "I")
                    prop.type = cplTextBox.type.kInt;

                else if (type == "A")
                    prop.type = cplTextBox.type.kAngle;

                else if (type == "S")
                    prop.type = cplTextBox.type.kString;

                // The style's VALID bits are kept and kToString is always added by OR; e.g. VALID
                // 0 still yields the kToString flag alone.
                prop.flag = valid | (int)cplTextBox.valFlag.kToString;
                prop.prec = dec;
                parm_t[indx].setEditFlags(prop);

                // getVal overwrites val with the parsed entry and setVal writes that number back
                // into the box; the copy in val_old is what decides whether anything changed.
                double val_old = val;
                parm_t[indx].getVal(ref val);
                parm_t[indx].setVal(val);

                // Only a real change is stored and followed by a refresh; retyping the same
                // number, e.g. 0.20 for a stored 0.2, compares equal and does nothing.
                if (val != val_old)
                {
                    Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "PARM", pkey }, val);
                    // The refresh re-reads every row from the config and redraws the preview, so
                    // the new value is reflected in the cross-section at once.
                    ath_stair_style_defaults();
                }
            }
            else if (key == "toggle1" || key == "toggle2" || key == "toggle3" || key == "toggle4" || key == "toggle5")
            {
                // Toggle N belongs to parameter row N, so the parameter key comes from parm_a at
                // the same index, not from the toggle's own tile name.
                int indx = CplArray.IndexOf(toggle_a, key);

                string pkey = "";
                conv.get(parm_a[indx], ref pkey);

                string[] deft = new string[] { };
                Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", pkey, "DEFAULT_PATH" }), ref deft);

                bool taken = false;
                double deft_val = 0.0;

                if (deft.Length > 0)
                    taken = Main.cfgGet(CplArray.Append(new string[] { "*STAIR_STYLE_EDIT*" }, deft), ref deft_val);

                // With no DEFAULT_PATH, or nothing found at it, the style's fixed DEFAULT entry
                // supplies the number.
                if (!taken)
                    Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", pkey, "DEFAULT" }), ref deft_val);

                // Checking the box stores null for the parameter; unchecking stores the default
                // number, so the row starts from the default when it becomes editable again. The
                // refresh below then sets the text box's value and Enabled state.
                object val = toggle_c[indx].Checked ? null : (object)deft_val;
                Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "PARM", pkey }, val);
                ath_stair_style_defaults();

                return;
            }
            else if (key == "toggle10" || key == "toggle11" || key == "toggle12")
            {
                // Each option is its own parameter, so its tile name is looked up directly in
                // conv.
                int indx = CplArray.IndexOf(option_a, key);

                string val = "";
                conv.get(key, ref val);

                // Stored as int 1 or 0; ath_stair_style_defaults reads it back as an int and
                // checks the box only for exactly 1.
                int v = option_c[indx].Checked ? 1 : 0;
                Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "PARM", val }, v);
                ath_stair_style_defaults();
            }
        }
        //-------------------------------------------------------------------------------------------------

        void ath_stair_style_defaults()
        {
            // Set first so every value and Checked change made below is ignored by the control
            // handlers; it is cleared only as the last step of this method.
            m_defaults_is_running = true;

            string style, mount, lead, side;
            style = mount = lead = side = "";
            Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "STYLE" }, ref style);
            Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "MOUNT" }, ref mount);
            Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "LEAD" }, ref lead);
            Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "SIDE" }, ref side);
            // parms holds values already stored in the edit section; when that section is missing
            // a new empty DataItem is used, so every parms.get below fails and the style's VALUE
            // entries are used instead.
            DataItem parms = Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }) ?? new DataItem();
            string cons = "";
            Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "LANDING", "CONS" }, ref cons);
            // Same FLOOR to WALL folding as in ath_stair_style_action, so both methods address the
            // same style section.
            cons = (cons == "FLOOR") ? "WALL" : cons;

            object[] msection = new object[] { "*ATH_STAIR_STYLES*", style, mount, lead, side, cons };

            string label = "";
            Main.cfgGet(CplArray.Append<object>(msection, "LABEL"), ref label);

            // The heading is built from mount, lead, side and landing texts plus the style LABEL,
            // joined by " - ". Example: MOUNT STRING, LEAD LIN, SIDE DEPART, LANDING/CONS FLOOR
            // and LABEL L give, with the fallback texts, "Wange - Kompakt - Antritt - Fussboden -
            // L".
            string label_t = "";
            if ("STRING" == mount)
                label_t = Main.msgGet("ATH_STAIR_122", "Wange");
            
            else if ("GIRDER" == mount)
                label_t = Main.msgGet("ATH_STAIR_205", "Holm/Unterzug");
            
            else if ("LADDER" == mount)
                label_t = Main.msgGet("ATH_STAIR_206", "Leiterholm");
            
            else
                label_t = "";
            
            // The lead part carries its own leading separator, so an unrecognised mount with LEAD
            // TRAV makes the heading start with " - Traversen".
            if ("LIN" == lead)
                label_t = label_t + " - " + Main.msgGet("ATH_STAIR_237", "Kompakt");
            
            else if ("TRAV" == lead)
                label_t = label_t + " - " + Main.msgGet("ATH_STAIR_238", "Traversen");
            
            else if ("STEP" == lead)
                label_t = label_t + " - " + Main.msgGet("ATH_STAIR_239", "Stufenweise");
            
            else
                label_t = label_t ?? "";
            
            // The separators before side and landing are added unconditionally, so an unrecognised
            // value there leaves an empty part between two separators.
            label_t += " - ";

            if ("DEPART" == side)      // "STAIR_STYLE_EDIT.SIDE" kann auch "CRANK" sein, wird aber in diesem Fall nicht ausgewertet
                label_t += Main.msgGet("ATH_STAIR_141", "Antritt");
            
            else if ("ARRIVE" == side)
                label_t += Main.msgGet("ATH_STAIR_142", "Austritt");
            
            else
                label_t = label_t ?? "";
            
            label_t += " - ";

            // The raw LANDING/CONS is re-read because cons has already turned FLOOR into WALL;
            // testing landing first keeps a floor landing labelled as floor rather than wall.
            string landing = "";
            Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "LANDING", "CONS" }, ref landing);
            if ("FLOOR" == landing)
                label_t += Main.msgGet("ATH_STAIR_201", "Fussboden");
            
            else if ("WALL" == cons)
                label_t += Main.msgGet("ATH_STAIR_251", "Wand");
            
            else if ("PLATFORM" == cons)
                label_t += Main.msgGet("ATH_STAIR_202", "Geschossdecke");
            
            else if ("LANDING" == cons)
                label_t += Main.msgGet("ATH_STAIR_143", "Zwischenpodest");
            
            else
                label_t = label_t ?? "";
            
            label_t += " - ";
            label_t += label;

            DataItem conv = new DataItem();
            // conv is built exactly as in ath_stair_style_action, so the same tile names reach the
            // same parameters in both methods.
            DataItem parm = Main.cfgGet(CplArray.Append<object>(msection, "PARM"));

            //Umwandlung für Kompatibilität interner Einlesen scr <--> Dialog
            object[] parmKeyList = new object[0];
            if (parm != null)
                parm.getKeyList(ref parmKeyList);

            foreach (string p in parmKeyList)
            {
                string tilename;
                tilename = "";
                Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", p, "TILE" }), ref tilename);
                conv.set(tilename, p);
            }

            path_txt_lbl.Text = label_t;

            string[] parm_a = { "parm1", "parm2", "parm3", "parm4", "parm5" };
            cplTextBox[] parm_t = new cplTextBox[] { this.parm1_tb, this.parm2_tb, this.parm3_tb, this.parm4_tb, this.parm5_tb };
            Label[] parm_l = new Label[] { this.parm1_txt_lbl, this.parm2_txt_lbl, this.parm3_txt_lbl, this.parm4_txt_lbl, this.parm5_txt_lbl };

            string[] toggle_a = { "toggle1", "toggle2", "toggle3", "toggle4", "toggle5" };
            CheckBox[] toggle_c = new CheckBox[] { this.toggle1_chk, this.toggle2_chk, this.toggle3_chk, this.toggle4_chk, this.toggle5_chk };
            Label[] toggle_l = new Label[] { this.toggle1_txt_lbl, this.toggle2_txt_lbl, this.toggle3_txt_lbl, this.toggle4_txt_lbl, this.toggle5_txt_lbl };
            Panel[] parm_p = new Panel[] { this.parm1_panel, this.parm2_panel, this.parm3_panel, this.parm4_panel, this.parm5_panel };

            string[] option_a = { "toggle10", "toggle11", "toggle12" };
            CheckBox[] option_c = new CheckBox[] { this.toggle10_chk, this.toggle11_chk, this.toggle12_chk };
            Label[] option_l = new Label[] { this.toggle10_txt_lbl, this.toggle11_txt_lbl, this.toggle12_txt_lbl };
            Panel[] option_p = new Panel[] { this.toggle10_panel, this.toggle11_panel, this.toggle12_panel };

            // show records whether any parameter row became visible; gb1 is hidden when the style
            // maps no parameter to parm1 to parm5.
            bool show = false;
            for (int indx = 0; indx < parm_a.Length; indx++)
            {
                string key = parm_a[indx];

                string skey = "";
                conv.get(key, ref skey);
                // A row is shown only when some style parameter names its tile; otherwise its
                // panel is hidden and its controls are left as they were.
                if (skey.Length > 0)
                {
                    parm_p[indx].Visible = true;
                    show = true;

                    string pkey = "";
                    int valid = 0;
                    double val = 0.0;
                    // The same edited entry is read as string, int and double; each flag records
                    // whether that read succeeded, and the order string, int, double decides below
                    // how the value is written back.
                    bool takenStr = parms.get(skey, ref pkey);
                    bool takenInt = parms.get(skey, ref valid);
                    bool takenDbl = parms.get(skey, ref val);

                    // Nothing edited yet for this parameter: the style's VALUE entry is read the
                    // same three ways.
                    if (!takenStr && !takenInt && !takenDbl)
                    {
                        object[] sect = CplArray.Append<object>(msection, new object[] { "PARM", skey, "VALUE" });

                        takenStr = Main.cfgGet(sect, ref pkey);
                        takenInt = Main.cfgGet(sect, ref valid);
                        takenDbl = Main.cfgGet(sect, ref val);
                    }

                    string[] deft = new string[] { };
                    Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", skey, "DEFAULT_PATH" }), ref deft);

                    double deft_val = 0.0;
                    // Only DEFAULT_PATH feeds the value shown while the default is in use; when no
                    // path is set, cfgGet is not called and deft_val stays 0.0.
                    if (deft.Length > 0)
                        Main.cfgGet(CplArray.Append(new string[] { "*STAIR_STYLE_EDIT*" }, deft), ref deft_val);

                    int required = 0;
                    Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", skey, "VALID" }), ref required);

                    string type = "";
                    Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", skey, "TYPE" }), ref type);

                    int dec = 0;
                    Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", skey, "DEC" }), ref dec);

                    // Writing the found value back means the edit section holds every visible
                    // parameter after a refresh, which is the section ath_stair_style_edit returns
                    // on OK. A string wins over an int, and an int over a double, when several
                    // reads succeeded.
                    if (takenStr)
                        Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "PARM", skey }, pkey);
                    else if (takenInt)
                        Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "PARM", skey }, valid);
                    else if (takenDbl)
                        Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "PARM", skey }, val);

                    string label_txt = "";
                    Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", skey, "LABEL" }), ref label_txt);
                    // The row label comes from the parameter's LABEL entry in the style and is
                    // replaced on every refresh.
                    parm_l[indx].Text = label_txt;

                    string toggle_t = "";
                    Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", skey, "TOGGLE" }), ref toggle_t);

                    // The default switch is enabled and labelled only when the style gives a
                    // TOGGLE text; without it the row has no switch the user can change.
                    if (toggle_t.Length > 0)
                    {
                        toggle_c[indx].Enabled = true;
                        toggle_l[indx].Text = toggle_t;
                    }
                    else
                    {
                        toggle_c[indx].Enabled = false;
                        toggle_l[indx].Text = "";
                    }

                    // These properties must match those set in ath_stair_style_action, since that
                    // method reapplies them before parsing the same box.
                    cplEditProp prop = new cplEditProp();
                    prop.baseUnits = lUnit.kDecimalFT;

                    if (type == "F")
                        prop.type = cplTextBox.type.kFloat;

                    else if (type == "I")
                        prop.type = cplTextBox.type.kInt;

                    else if (type == "A")
                        prop.type = cplTextBox.type.kAngle;

                    else if (type == "S")
                        prop.type = cplTextBox.type.kString;

                    prop.format = (lFormat)getFormat();
                    prop.flag = required | (int)cplTextBox.valFlag.kToString;
                    prop.prec = dec;
                    parm_t[indx].setEditFlags(prop);

                    // If no value was found at either level, the box and switch keep whatever
                    // state they already had.
                    if (takenStr || takenInt || takenDbl)
                    {
                        // A numeric value is an explicit entry: the box is enabled and the default
                        // switch cleared. takenInt picks the int over the double read when both
                        // succeeded.
                        if (takenInt || takenDbl)
                        {
                            parm_t[indx].setVal(takenInt ? valid : val);
                            parm_t[indx].Enabled = true;
                            toggle_c[indx].Checked = false;
                        }
                        else
                        {
                            // Reached only when the value read as a string alone; the row then
                            // shows the default, is locked, and has its switch checked.
                            parm_t[indx].setVal(deft_val);
                            parm_t[indx].Enabled = false;
                            toggle_c[indx].Checked = true;
                        }
                    }
                }
                else
                {
                    parm_p[indx].Visible = false;
                }
            }

            gb1.Visible = show;

            for (int indx = 0; indx < option_a.Length; indx++)
            {
                string key = option_a[indx];

                string val = "";
                conv.get(key, ref val);
                // As with the parameter rows, an option is shown only when some style parameter
                // names its tile.
                if (val.Length > 0)
                {
                    option_p[indx].Visible = true;
                    show = true;

                    int required = 0;
                    // An edited value in parms is preferred, then the style's VALUE entry read as
                    // int.
                    bool taken = parms.get(val, ref required);

                    if (!taken)
                    {
                        taken = Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", val, "VALUE" }), ref required);
                    }

                    // The value is written back even when neither lookup reported success, so the
                    // edit section gets an entry for each visible option.
                    Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "PARM", val }, required);

                    string label_txt = "";
                    Main.cfgGet(CplArray.Append<object>(msection, new object[] { "PARM", val, "LABEL" }), ref label_txt);
                    option_l[indx].Text = label_txt;

                    // Only exactly 1 checks the box; any other number, e.g. 2, shows unchecked.
                    option_c[indx].Checked = required == 1;
                    option_c[indx].Enabled = true;
                }
                else
                    option_p[indx].Visible = false;
            }

            gb2.Visible = show;
            // The warning panel is hidden on every refresh.
            this.error_panel.Visible = false;
            // Redrawn last, after every value has been written to the config that
            // cpl_stair_style_cs_vll reads.
            this.cpl_dcl_image_style_cs();

            m_defaults_is_running = false;
        }
        //-------------------------------------------------------------------------------------------------

        public static DataItem ath_stair_style_edit()
        {
            StairStyleEditDlg dlg = new StairStyleEditDlg();
            DataItem parms = null;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                parms = Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" });
            }

            return parms;
        }
        //-------------------------------------------------------------------------------------------------

        public void cpl_dcl_image_style_cs()
        {
            // Clearing first keeps the previous preview from staying under the new one;
            // zoomExtents then fits the view to the freshly drawn geometry.
            img_dp.gdx().clear();
            cpl_dcl_image_style_cs(img_dp.gdx());
            img_dp.zoomExtents();
        }

        public static void cpl_dcl_image_style_cs(Gdx gdx)
        {
            // A null outline set, which comes from a missing edit config or a missing FLIGHT or
            // LANDING section, draws nothing.
            DataItem vll = cpl_stair_style_cs_vll();
            if (vll == null)
                return;

            VertexArray vl = new VertexArray();
            Vertex2Array vl2 = new Vertex2Array();
            // Three draw flags: COLOR_HL for the beam outline, COLOR_AXIS for steps, landing lines
            // and beam edges, COLOR_AUX for platforms and traverse regions.
            uint flag_hl = GdxBasics.flag_make(0u, Gdx.color.COLOR_HL);
            uint flag_axis = GdxBasics.flag_make(0u, Gdx.color.COLOR_AXIS);
            uint flag_aux = GdxBasics.flag_make(0u, Gdx.color.COLOR_AUX);

            // STEPS and PLATFORM are lists of polylines, each drawn on its own; a key missing from
            // the set draws nothing.
            if (vll.get("STEPS", ref vl2))
            {
                for (int i = 0; i < vl2.len(); i++)
                    gdx.imageVl(null, flag_axis, vl2.getVertexArray(i));
            }

            if (vll.get("PLATFORM", ref vl2))
            {
                for (int i = 0; i < vl2.len(); i++)
                    gdx.imageVl(null, flag_aux, vl2.getVertexArray(i));
            }

            // Single polylines are drawn only when present and non-empty.
            if (vll.get(new string[] { "LANDING", "TOP" }, ref vl) && vl.len() > 0)
                gdx.imageVl(null, flag_axis, vl);

            if (vll.get(new string[] { "LANDING", "BOT" }, ref vl) && vl.len() > 0)
                gdx.imageVl(null, flag_axis, vl);

            // cpl_stair_style_cs_vll stores beam data only under the current mount, but all three
            // names are tried so this drawing code does not need to know which mount is active.
            foreach (string mount in new string[] { "STRING", "LADDER", "GIRDER" })
            {
                if (vll.get(new string[] { mount, "VL" }, ref vl) && vl.len() > 0)
                    gdx.imageVl(null, flag_hl, vl);

                if (vll.get(new string[] { mount, "TOP" }, ref vl) && vl.len() > 0)
                    gdx.imageVl(null, flag_axis, vl);

                if (vll.get(new string[] { mount, "BOT" }, ref vl) && vl.len() > 0)
                    gdx.imageVl(null, flag_axis, vl);
            }

            // Traverse regions are drawn as filled regions with imageReg, using flag_aux with its
            // lowest bit also set, unlike the polylines above.
            if (vll.get(new string[] { "GIRDER", "TRAV" }, ref vl2))
            {
                for (int i = 0; i < vl2.len(); i++)
                    gdx.imageReg(null, flag_aux | 1u, new Vertex2Array(vl2.getVertexArray(i)));
            }
        }

        public static GdxInterface cpl_dcl_image_style_cs_interface()
        {
            // Draws into a fresh Gdx that is not shown anywhere and wraps its display list;
            // returns null when nothing was drawn, e.g. for a SIDE other than DEPART or ARRIVE,
            // which yields an empty outline set.
            GdxInterface gi = null;
            Gdx gdx = new Gdx();
            cpl_dcl_image_style_cs(gdx);
            if (gdx.lenGet() > 0)
            {
                gi = new GdxInterface();
                gi.setDisplayList(gdx.getDisplayList());
            }
            return gi;
        }
        //-------------------------------------------------------------------------------------------------

        public static DataItem cpl_stair_style_cs_vll()
        {
            // The edit config is read once through a file pointer, which is closed before any
            // geometry work; every later value comes from the items taken out here.
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kCfg, DtaFilePointer.kRead, "*STAIR_STYLE_EDIT*");
            if (fp == null)
                return null;

            int? flight_nr = null;
            string mount = "", lead = "", side = "";
            int nr = 0;
            // The optional C entry holds a flight number; it is used only to find the neighbouring
            // landing in the stair object being edited.
            if (fp.lobjGet("C", ref nr))
                flight_nr = nr;

            fp.get("MOUNT", ref mount);
            fp.get("LEAD", ref lead);
            fp.get("SIDE", ref side);
            DataItem parm = fp.get("PARM");
            DataItem flight = fp.get("FLIGHT");
            DataItem landing = fp.get("LANDING");
            DtaFilePointer.close(ref fp);

            // Without FLIGHT or LANDING nothing can be drawn and null is returned; a SIDE that is
            // neither DEPART nor ARRIVE returns the empty set instead.
            if (flight == null || landing == null)
                return null;

            DataItem vll = new DataItem();
            bool depart = side == "DEPART";
            if (side != "ARRIVE" && !depart)
                return vll;

            double tread = 0.0, rise = 0.0, nosing = 0.0, tread_thick = 0.0, riser_thick = 0.0, ang = 0.0;
            string step = "";
            bool riser_inter = false;
            flight.get(new string[] { "PROP", "A" }, ref tread);
            flight.get(new string[] { "PROP", "S" }, ref rise);
            flight.get(new string[] { "PROP", "U" }, ref nosing);
            flight.get(new string[] { "PROP", "A_THICK" }, ref tread_thick);
            flight.get(new string[] { "PROP", "S_THICK" }, ref riser_thick);
            // step_a is true only when FLIGHT/STEP exists and equals A; it decides whether each
            // profile step starts with a horizontal tread run or a vertical rise.
            bool step_a = flight.get("STEP", ref step) && step == "A";
            flight.get(new string[] { "PROP", "S_INTER" }, ref riser_inter);
            flight.get("ANG", ref ang);

            double a_fix = 0.0;
            bool is_a_fix = false;
            flight.get(new string[] { "PROP", "A_FIX" }, ref a_fix);
            flight.get(new string[] { "PROP", "IS_A_FIX" }, ref is_a_fix);

            string cons = "";
            // A FLOOR landing is handled like a WALL landing for all geometry below.
            if (landing.get("CONS", ref cons) && cons == "FLOOR")
                cons = "WALL";

            // A LANDING connection keeps the tread thickness as slab thickness; other connections
            // take LANDING/THICK.
            double thick = tread_thick;
            if (cons != "LANDING")
                landing.get("THICK", ref thick);

            double floor = 0.0, wall = 0.0;
            landing.get("FLOOR", ref floor);
            landing.get("WALL", ref wall);

            Point3d ext = new Point3d();
            Vertex2Array steps = new Vertex2Array();
            // Start and end kinds swap with the side: departing, the flight starts with step_a's
            // kind and ends with the other; arriving, the order is reversed and the landing
            // connection moves to the start.
            bool start_a = depart ? step_a : !step_a;
            bool end_a = depart ? !step_a : step_a;
            string start_cons = depart ? cons : "LANDING";
            string end_cons = depart ? "LANDING" : cons;
            // offset is the horizontal shift of the step front: with a fixed tread it is a_fix -
            // tread, e.g. 0.30 - 0.27 = 0.03; otherwise it is the nosing.
            double offset = is_a_fix ? a_fix - tread : nosing;
            // With a fixed tread and S_INTER set, the riser thickness is not added to horizontal
            // positions.
            double riser = is_a_fix && riser_inter ? 0.0 : riser_thick;
            // Departing onto a wall with an A step, the first step is cut when FLOOR is less than
            // the tread thickness, e.g. 0.02 against 0.04. cut_end does the same on arrival,
            // comparing the room left at the wall, wall - offset, with the riser thickness.
            bool cut_start = depart && start_a && start_cons == "WALL" && floor < tread_thick;
            bool cut_end = !depart && !end_a && end_cons == "WALL" && wall - offset < riser_thick;
            Point3d step_end = StairDlg.cpl_stair_calc_steps(ref steps, flight.get("PROP"), start_cons, thick, end_cons, rise, start_a, end_a, 1, cut_start, cut_end);
            // For ARRIVE the steps are moved by the negated returned point, which puts that point
            // at the origin so both sides share the landing at the origin.
            if (!depart)
                steps.move(step_end.asVector().scale(-1.0));

            Point3d pt_top, pt_bot;
            // Departing, pt_bot is the underside corner of the first step front and pt_top the
            // first step top. Example: step_a, tread 0.27, nosing 0.03, riser 0.02, tread_thick
            // 0.04, rise 0.18 gives pt_bot (0.32, -0.04) and pt_top (0.27, 0.18).
            if (side == "DEPART")
            {
                pt_bot = step_a ? new Point3d((is_a_fix ? a_fix : tread + nosing) + riser, -tread_thick) : new Point3d(offset + riser, -tread_thick);
                pt_top = new Point3d(step_a ? tread : 0.0, rise);
            }
            else
            {
                // Arriving, pt_top sits at the origin, or one tread back for an A step, and pt_bot
                // is offset + riser across and rise + tread_thick down. Example without A step:
                // offset 0.03, riser 0.02, rise 0.18, tread_thick 0.04 gives pt_bot (0.05, -0.22).
                pt_top = new Point3d(step_a ? -(is_a_fix ? a_fix : tread) : 0.0, 0.0);
                pt_bot = pt_top.move(new Vector3d(offset + riser, -(rise + tread_thick)));
            }

            vll.set("STEPS", steps);
            // When the extents come back as exactly two points, the second is used for DEPART and
            // the first for ARRIVE; otherwise ext stays at the origin.
            ArrayList extmax = Main.gVllExtmax(steps);
            if (extmax != null && extmax.Count == 2)
                ext = (Point3d)extmax[depart ? 1 : 0];

            Ename ename = new Ename();
            // The neighbouring landing is drawn only when a STAIR object is being edited, since
            // its data is read from that object.
            if (Main.editObj(ref ename, "STAIR"))
            {
                DtaFilePointer obj = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kRead, ename);
                if (obj != null)
                {
                    // The neighbour is the previous flight for DEPART and the next for ARRIVE,
                    // e.g. C = 3 gives 2 or 4, and it is viewed from the opposite side; without C,
                    // cpl_stair_landing_cs_vll falls back to the object's defaults.
                    int? next_nr = flight_nr.HasValue ? (int?)(depart ? flight_nr.Value - 1 : flight_nr.Value + 1) : null;
                    Vertex2Array platform = cpl_stair_landing_cs_vll(obj, next_nr, depart ? "ARRIVE" : "DEPART");
                    vll.set("PLATFORM", platform);
                    DtaFilePointer.close(ref obj);
                }
            }

            // Beam lines are produced only for the three mounts drawn by cpl_dcl_image_style_cs;
            // any other MOUNT leaves only steps and platform in the set.
            if (mount == "STRING" || mount == "LADDER" || mount == "GIRDER")
            {
                DataItem join = cpl_stair_calc_beam_join();
                VertexArray beam_vl = new VertexArray();
                VertexArray landing_vl = new VertexArray();
                VertexArray landing_top = new VertexArray();
                VertexArray landing_bot = new VertexArray();
                // Without a usable join, the four outlines stay as new empty VertexArrays.
                if (join != null && join.isDir())
                {
                    join.get(new string[] { "FLIGHT", mount }, ref beam_vl);
                    join.get(new string[] { "LANDING", "TOP" }, ref landing_top);
                    join.get(new string[] { "LANDING", "BOT" }, ref landing_bot);
                    join.get(new string[] { "LANDING", "VL" }, ref landing_vl);
                }

                VertexArray top_vl = null;
                VertexArray bot_vl = null;
                Vertex2Array trav = null;
                double half_pi = Math.PI / 2;
                // ext and ext_up span a vertical line through ext; each beam edge is extended
                // along the flight angle until it meets that line.
                Point3d ext_up = ext.move(Vector3d.kYAxis);

                if (mount == "STRING")
                {
                    // The top edge lies beam_top above pt_top, measured at right angles to the
                    // flight (ang + pi/2); the bottom lies beam_bot below pt_bot when the object's
                    // beam has IS_BOT, otherwise HEIGHT below pt_top.
                    double beam_top = 0.0, beam_bot = 0.0;
                    flight.get(new string[] { "BEAM", mount, "TOP" }, ref beam_top);
                    flight.get(new string[] { "BEAM", mount, "BOT" }, ref beam_bot);

                    double height = 0.0;
                    bool is_bot = false;
                    DtaFilePointer beam = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kRead, ename, new string[] { "DEFAULT", "BEAM", mount });
                    if (beam != null)
                    {
                        beam.lobjGet("IS_BOT", ref is_bot);
                        beam.lobjGet("HEIGHT", ref height);
                        DtaFilePointer.close(ref beam);
                    }

                    Point3d top = Main.polar(pt_top, ang + half_pi, beam_top);
                    Point3d bot = is_bot ? Main.polar(pt_bot, ang - half_pi, beam_bot) : Main.polar(pt_top, ang - half_pi, height);

                    Point3d top_start = new Point3d(), top_end = new Point3d();
                    // Each edge runs from its cut with the join outline (first segment for the
                    // top, the segment at index -1 for the bottom) to the vertical through ext.
                    Main.inters(top, Main.polar(top, ang, 1.0), beam_vl.getVertex(0).p1, beam_vl.getVertex(0).p2, false, ref top_start);
                    Main.inters(top, Main.polar(top, ang, 1.0), ext, ext_up, false, ref top_end);
                    top_vl = new VertexArray(new Vertex(top_start, top_end));

                    Point3d bot_start = new Point3d(), bot_end = new Point3d();
                    Main.inters(bot, Main.polar(bot, ang, 1.0), beam_vl.getVertex(-1).p1, beam_vl.getVertex(-1).p2, false, ref bot_start);
                    Main.inters(bot, Main.polar(bot, ang, 1.0), ext, ext_up, false, ref bot_end);
                    bot_vl = new VertexArray(new Vertex(bot_start, bot_end));

                    // The join outline is trimmed to those cut points, so outline and edges share
                    // their end points in the drawing.
                    beam_vl.setStartPoint(top_start);
                    beam_vl.setEndPoint(bot_start);
                }
                else if (mount == "LADDER")
                {
                    double off = 0.0;
                    flight.get(new string[] { "BEAM", mount, "OFF" }, ref off);

                    double height = 0.0;
                    DtaFilePointer beam = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kRead, ename, new string[] { "DEFAULT", "BEAM", mount });
                    if (beam != null)
                    {
                        beam.lobjGet("HEIGHT", ref height);
                        DtaFilePointer.close(ref beam);
                    }

                    // The ladder beam is centred on the midpoint of pt_top and pt_bot, lifted by
                    // half its height plus OFF. Example: HEIGHT 0.10 and OFF 0.02 put the top edge
                    // 0.07 above the centre line and the bottom edge 0.03 below it.
                    Point3d mid = new Vertex(pt_top, pt_bot).mid();
                    Point3d top = Main.polar(mid, ang + half_pi, 0.5 * height + off);
                    Point3d bot = Main.polar(top, ang - half_pi, height);

                    Point3d top_start = new Point3d(), top_end = new Point3d();
                    Main.inters(top, Main.polar(top, ang, 1.0), beam_vl.getVertex(0).p1, beam_vl.getVertex(0).p2, false, ref top_start);
                    Main.inters(top, Main.polar(top, ang, 1.0), ext, ext_up, false, ref top_end);
                    top_vl = new VertexArray(new Vertex(top_start, top_end));

                    Point3d bot_start = new Point3d(), bot_end = new Point3d();
                    Main.inters(bot, Main.polar(bot, ang, 1.0), beam_vl.getVertex(-1).p1, beam_vl.getVertex(-1).p2, false, ref bot_start);
                    Main.inters(bot, Main.polar(bot, ang, 1.0), ext, ext_up, false, ref bot_end);
                    bot_vl = new VertexArray(new Vertex(bot_start, bot_end));
                }
                else
                {
                    // Girder dimensions come from the edited object's DEFAULT/BEAM/GIRDER entry;
                    // the lead then decides how the top edge is drawn.
                    double height = 0.0, beam_bot = 0.0;
                    DtaFilePointer beam = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kRead, ename, new string[] { "DEFAULT", "BEAM", mount });
                    if (beam != null)
                    {
                        beam.lobjGet("HEIGHT", ref height);
                        beam.lobjGet("BOT", ref beam_bot);
                        DtaFilePointer.close(ref beam);
                    }

                    if (lead == "LIN")
                    {
                        // For LIN the bottom edge is a straight line beam_bot below pt_bot, and
                        // the top is a two-step profile under the steps.
                        Point3d bot = Main.polar(pt_bot, ang - half_pi, beam_bot);
                        Point3d bot_start = new Point3d(), bot_end = new Point3d();
                        Main.inters(bot, Main.polar(bot, ang, 1.0), beam_vl.getVertex(-1).p1, beam_vl.getVertex(-1).p2, false, ref bot_start);
                        Main.inters(bot, Main.polar(bot, ang, 1.0), ext, ext_up, false, ref bot_end);
                        bot_vl = new VertexArray(new Vertex(bot_start, bot_end));

                        // The profile starts below the first tread at offset + riser; departing
                        // without an A step it starts one rise lower and is then moved by pt_top.
                        Point3d pt = new Point3d(offset + riser, (depart && !step_a ? -rise : 0.0) - tread_thick);
                        if (depart && !step_a)
                            pt = pt.move(pt_top.asVector());

                        top_vl = new VertexArray();
                        // Each pass adds one step. Departing with step_a, tread 0.27 and rise
                        // 0.18, a pass from (0,0) adds (0,0)->(0.27,0)->(0.27,0.18); without
                        // step_a the rise comes first, (0,0)->(0,0.18)->(0.27,0.18). Arriving,
                        // both vectors are negated.
                        for (int i = 0; i < 2; i++)
                        {
                            Vector3d v_a = step_a ? new Vector3d(tread, 0.0) : new Vector3d(0.0, rise);
                            Vector3d v_b = new Vector3d(tread, rise);
                            if (!depart)
                            {
                                v_a.scale(-1.0);
                                v_b.scale(-1.0);
                            }
                            Point3d pt_a = pt.move(v_a);
                            Point3d pt_b = pt.move(v_b);
                            top_vl.append(new Vertex(pt, pt_a));
                            top_vl.append(pt_b);
                            pt = new Point3d(pt_b);
                        }

                        // A profile that starts with a tread against a wall loses its first
                        // segment.
                        if (start_a && cons == "WALL")
                            top_vl.remove(0);

                        // Arriving at a wall without an A step, the profile's start is moved to
                        // the x of the join's first point, keeping the y of its first segment's
                        // end.
                        if (!depart && !step_a && cons == "WALL")
                            top_vl.setStartPoint(new Point3d(beam_vl.getVertex(0).p1.x, top_vl.getVertex(0).p2.y));

                        // Profile and join outline are joined at their intersection nearest the
                        // origin, and both starts move there so the lines meet.
                        Point3d start = Main.gVxIntNear(top_vl.getVertex(0), beam_vl.getVertex(0), Point3d.kOrigin);
                        top_vl.setStartPoint(start);
                        beam_vl.setStartPoint(start);

                        // Only when departing is the join outline's end also moved onto the bottom
                        // edge.
                        if (depart)
                        {
                            Point3d end = Main.gVxIntNear(bot_vl.getVertex(0), beam_vl.getVertex(-1), Point3d.kOrigin);
                            beam_vl.setEndPoint(end);
                        }
                    }
                    else if (lead == "TRAV")
                    {
                        // With TRAV both girder edges are straight: the top runs along the flight
                        // through pt_bot and the bottom lies beam_bot below it, while trav
                        // collects the step triangles.
                        Point3d bot = Main.polar(pt_bot, ang - half_pi, beam_bot);
                        Point3d bot_start = new Point3d(), bot_end = new Point3d();
                        Main.inters(bot, Main.polar(bot, ang, 1.0), beam_vl.getVertex(-1).p1, beam_vl.getVertex(-1).p2, false, ref bot_start);
                        Main.inters(bot, Main.polar(bot, ang, 1.0), ext, ext_up, false, ref bot_end);
                        bot_vl = new VertexArray(new Vertex(bot_start, bot_end));

                        Point3d top_start = new Point3d(), top_end = new Point3d();
                        Main.inters(pt_bot, Main.polar(pt_bot, ang, 1.0), beam_vl.getVertex(0).p1, beam_vl.getVertex(0).p2, false, ref top_start);
                        Main.inters(pt_bot, Main.polar(pt_bot, ang, 1.0), ext, ext_up, false, ref top_end);
                        top_vl = new VertexArray(new Vertex(top_start, top_end));

                        trav = new Vertex2Array();
                        // The first triangle's corner is one rise plus tread_thick below the
                        // start, except arriving with an A step, where only tread_thick applies; a
                        // fixed tread then shifts it back by a_fix - tread.
                        Point3d pt = new Point3d(offset + riser, (!depart && step_a ? 0.0 : -rise) - tread_thick);
                        if (!depart && is_a_fix && step_a)
                            pt.x -= a_fix - tread;

                        if (depart && !step_a)
                            pt = pt.move(pt_top.asVector());

                        // Arriving at a platform or landing without an A step, an extra triangle
                        // reaches from the start to the top edge's first point.
                        if ((cons == "PLATFORM" || cons == "LANDING") && !depart && !step_a)
                        {
                            Point3d pt_a = new Point3d(top_vl.getVertex(0).p1);
                            Point3d pt_b = new Point3d(pt.x, pt_a.y);
                            VertexArray reg = new VertexArray(new Vertex(pt, pt_a));
                            reg.append(pt_b);
                            reg.append(pt);
                            trav.append(reg);
                        }

                        for (int i = 0; i < 2; i++)
                        {
                            // Each triangle is pt, pt + v_a, pt + v_b, closed by repeating pt;
                            // e.g. departing with step_a, v_a = (tread, rise) and v_b = (0, rise).
                            Vector3d v_a = new Vector3d(depart && !step_a ? 0.0 : tread, depart ? rise : 0.0);
                            Vector3d v_b = new Vector3d(depart && step_a ? 0.0 : tread, rise);
                            if (!depart)
                            {
                                v_a.scale(-1.0);
                                v_b.scale(-1.0);
                            }
                            Point3d pt_a = pt.move(v_a);
                            Point3d pt_b = pt.move(v_b);
                            // The first departing triangle with an A step is clipped at the y
                            // axis: pt_b moves onto x = 0 and pt becomes the point where line
                            // pt..pt_a crosses that axis.
                            if (depart && i == 0 && step_a)
                            {
                                pt_b = new Point3d(0.0, pt_a.y);
                                Main.inters(Point3d.kOrigin, Vector3d.kYAxis.asPoint(), pt, pt_a, false, ref pt);
                            }
                            VertexArray reg = new VertexArray(new Vertex(pt, pt_a));
                            reg.append(pt_b);
                            reg.append(pt);
                            // That clipped first triangle is left out again when the connection is
                            // a wall.
                            if (i != 0 || !depart || !step_a || cons != "WALL")
                                trav.append(reg);

                            pt = new Point3d(depart && step_a ? pt_a : pt.move(v_b));
                        }
                    }
                    else if (lead == "STEP")
                    {
                        // Profiles are built only when departing or when arriving without an A
                        // step; arriving with an A step leaves top_vl and bot_vl null.
                        if (depart || !step_a)
                        {
                            Point3d pt_t = new Point3d(offset + riser, (depart && !step_a ? -rise : 0.0) - tread_thick);
                            if (depart && !step_a)
                                pt_t = pt_t.move(pt_top.asVector());

                            // The lower profile is the upper one shifted by (height, -height), so
                            // the two stay parallel at that distance.
                            Point3d pt_u = pt_t.move(new Vector3d(height, -height));
                            top_vl = new VertexArray();
                            bot_vl = new VertexArray();
                            for (int i = 0; i < 2; i++)
                            {
                                Vector3d v_a = step_a ? new Vector3d(tread, 0.0) : new Vector3d(0.0, rise);
                                Vector3d v_b = new Vector3d(tread, rise);
                                if (!depart)
                                {
                                    v_a.scale(-1.0);
                                    v_b.scale(-1.0);
                                }
                                Point3d pt_a = pt_t.move(v_a);
                                Point3d pt_b = pt_t.move(v_b);
                                top_vl.append(new Vertex(pt_t, pt_a));
                                top_vl.append(pt_b);
                                pt_t = new Point3d(pt_b);

                                pt_a = pt_u.move(v_a);
                                pt_b = pt_u.move(v_b);
                                bot_vl.append(new Vertex(pt_u, pt_a));
                                bot_vl.append(pt_b);
                                pt_u = new Point3d(pt_b);
                            }

                            // FLOOR and WALL are re-read through get_val, which gives 0 when PARM
                            // has IS_FLOOR or IS_WALL set to 0; e.g. IS_FLOOR = 0 makes cut_first
                            // true for any positive tread thickness plus height.
                            floor = get_val(parm, landing, "FLOOR");
                            wall = get_val(parm, landing, "WALL");
                            bool cut_first = depart && start_a && cons == "WALL" && floor < tread_thick + height;
                            bool cut_last = !depart && !end_a && cons == "WALL" && wall - offset < riser_thick + height;
                            if (cut_first || cut_last)
                            {
                                bot_vl.remove(0);
                                top_vl.remove(0);
                            }

                            // Each profile is joined to its own end of the join outline at the
                            // intersection nearest that segment's first point, and the join
                            // outline is trimmed to both points.
                            Point3d start_top = Main.gVxIntNear(top_vl.getVertex(0), beam_vl.getVertex(0), beam_vl.getVertex(0).p1);
                            Point3d start_bot = Main.gVxIntNear(bot_vl.getVertex(0), beam_vl.getVertex(-1), beam_vl.getVertex(-1).p1);
                            top_vl.setStartPoint(start_top);
                            beam_vl.setStartPoint(start_top);
                            bot_vl.setStartPoint(start_bot);
                            beam_vl.setEndPoint(start_bot);
                        }
                    }
                }

                // Beam data goes under the mount's name; only GIRDER adds TRAV, and the landing's
                // own outline VL is stored only for ARRIVE while TOP and BOT are stored for both
                // sides.
                vll.set(new string[] { mount, "VL" }, beam_vl);
                vll.set(new string[] { mount, "TOP" }, top_vl);
                vll.set(new string[] { mount, "BOT" }, bot_vl);
                if (mount == "GIRDER")
                    vll.set(new string[] { mount, "TRAV" }, trav);

                vll.set(new string[] { "LANDING", "TOP" }, landing_top);
                vll.set(new string[] { "LANDING", "BOT" }, landing_bot);
                if (!depart)
                    vll.set(new string[] { "LANDING", "VL" }, landing_vl);
            }

            return vll;
        }
        //-------------------------------------------------------------------------------------------------

        public static Vertex2Array cpl_stair_landing_cs_vll(DtaFilePointer obj, int? c, string side)
        {
            // Builds outlines of the landing next to the flight, in the same local frame as the
            // steps, for the given side. A null object gives an empty list.
            Vertex2Array vll = new Vertex2Array();
            if (obj == null)
                return vll;

            double tread = 0.0, rise = 0.0, nosing = 0.0, tread_thick = 0.0, riser_thick = 0.0;
            bool riser_inter = false;
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A" }, ref tread);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S" }, ref rise);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "U" }, ref nosing);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A_THICK" }, ref tread_thick);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_THICK" }, ref riser_thick);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_INTER" }, ref riser_inter);

            bool step_a = false;
            string cons = "";
            double thick = 0.0, dx = 0.0, floor = 0.0, wall = 0.0, ceil = 0.0;
            object[] keys = new object[0];
            // C lists the flight numbers stored on the object; flight c's own landing data is used
            // only when c is among them.
            obj.dir("C", ref keys);

            if (c.HasValue && CplArray.Contains<object>(keys, c.Value))
            {
                // A side-specific CONS under C/c/side overrides the flight's general CONS.
                if (!obj.lobjGet(new object[] { "C", c.Value, side, "CONS" }, ref cons))
                    obj.lobjGet(new object[] { "C", c.Value, "CONS" }, ref cons);

                obj.lobjGet(new object[] { "C", c.Value, "THICK" }, ref thick);
                obj.lobjGet(new object[] { "C", c.Value, side, "DX" }, ref dx);
                obj.lobjGet(new object[] { "C", c.Value, "FLOOR" }, ref floor);
                obj.lobjGet(new object[] { "C", c.Value, "WALL" }, ref wall);
                obj.lobjGet(new object[] { "C", c.Value, "CEIL" }, ref ceil);

                string step = "";
                // For DEPART the step kind at the END of flight c is read, otherwise its START.
                step_a = obj.lobjGet(new object[] { "C", c.Value, side == "DEPART" ? "END" : "START", "STEP" }, ref step) && step == "A";
            }
            else if (side == "ARRIVE")
            {
                // Without flight data, an arriving neighbour uses the object's DEFAULT/FLOOR
                // settings, with FLOOR folded to WALL as elsewhere.
                obj.lobjGet(new object[] { "DEFAULT", "FLOOR", "CONS" }, ref cons);
                if (cons == "FLOOR")
                    cons = "WALL";

                obj.lobjGet(new object[] { "DEFAULT", "FLOOR", "THICK" }, ref thick);
                obj.lobjGet(new object[] { "DEFAULT", "FLOOR", "DX" }, ref dx);
                obj.lobjGet(new object[] { "DEFAULT", "FLOOR", "FLOOR" }, ref floor);
                obj.lobjGet(new object[] { "DEFAULT", "FLOOR", "WALL" }, ref wall);
                obj.lobjGet(new object[] { "DEFAULT", "FLOOR", "CEIL" }, ref ceil);

                string step = "";
                step_a = obj.lobjGet(new object[] { "DEFAULT", "STEP", "START" }, ref step) && step == "A";
            }
            else if (side == "DEPART")
            {
                // A departing neighbour uses DEFAULT/PLATFORM, and its CONS is not folded, so a
                // FLOOR value there reaches the wall branch below.
                obj.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref cons);
                obj.lobjGet(new object[] { "DEFAULT", "PLATFORM", "THICK" }, ref thick);
                obj.lobjGet(new object[] { "DEFAULT", "PLATFORM", "DX" }, ref dx);
                obj.lobjGet(new object[] { "DEFAULT", "PLATFORM", "FLOOR" }, ref floor);
                obj.lobjGet(new object[] { "DEFAULT", "PLATFORM", "WALL" }, ref wall);
                obj.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CEIL" }, ref ceil);

                string step = "";
                step_a = obj.lobjGet(new object[] { "DEFAULT", "STEP", "END" }, ref step) && step == "A";
            }

            VertexArray vl = null;
            if (side == "DEPART")
            {
                if (cons == "PLATFORM")
                {
                    // The platform slab is an open three-sided outline; e.g. tread 0.27, thick
                    // 0.20 and dx 0.10 give (0.27,-0.2), (-0.1,-0.2), (-0.1,0), (0.27,0).
                    vl = new VertexArray(new Vertex(new Point3d(tread, -thick), new Point3d(-dx, -thick)));
                    vl.append(new Point3d(-dx, 0.0));
                    vl.append(new Point3d(tread, 0.0));
                    vll.append(vl);

                    // A second outline, shifted by FLOOR, CEIL and WALL, is added only when one of
                    // them is non-zero.
                    if (floor != 0.0 || ceil != 0.0 || wall != 0.0)
                    {
                        vl = new VertexArray(new Vertex(new Point3d(tread, ceil - thick), new Point3d(wall - dx, ceil - thick)));
                        vl.append(new Point3d(wall - dx, -floor));
                        vl.append(new Point3d(tread, -floor));
                        vll.append(vl);
                    }
                }
                else if (cons == "LANDING")
                {
                    // A landing is drawn as a slab two treads long and one tread thickness deep,
                    // starting at the origin.
                    vl = new VertexArray(new Vertex(new Point3d(2.0 * tread, -tread_thick), new Point3d(0.0, -tread_thick)));
                    vl.append(Point3d.kOrigin);
                    vl.append(new Point3d(2.0 * tread, 0.0));
                    vll.append(vl);
                }
                else
                {
                    // Any other connection is drawn as a wall: a vertical line at x = -dx from
                    // three rises down, e.g. y = -0.54 for rise 0.18, up to 0 and then across to
                    // the tread.
                    vl = new VertexArray(new Vertex(new Point3d(-dx, -3.0 * rise), new Point3d(-dx, 0.0)));
                    vl.append(new Point3d(tread, 0.0));
                    vll.append(vl);

                    if (floor != 0.0 || wall != 0.0)
                    {
                        vl = new VertexArray(new Vertex(new Point3d(wall - dx, -3.0 * rise), new Point3d(wall - dx, -floor)));
                        vl.append(new Point3d(tread, -floor));
                        vll.append(vl);
                    }
                }
            }
            else if (side == "ARRIVE")
            {
                if (cons == "PLATFORM")
                {
                    vl = new VertexArray(new Vertex(new Point3d(-tread, -thick), new Point3d(dx, -thick)));
                    vl.append(new Point3d(dx, 0.0));
                    vl.append(new Point3d(-tread, 0.0));
                    vll.append(vl);

                    if (floor != 0.0 || ceil != 0.0 || wall != 0.0)
                    {
                        vl = new VertexArray(new Vertex(new Point3d(-tread, ceil - thick), new Point3d(dx - wall, ceil - thick)));
                        vl.append(new Point3d(dx - wall, -floor));
                        vl.append(new Point3d(-tread, -floor));
                        vll.append(vl);
                    }
                }
                else if (cons == "WALL")
                {
                    // An arriving wall landing is a horizontal line from -tread to tread, with a
                    // second line FLOOR lower when FLOOR is non-zero.
                    vll.append(new VertexArray(new Vertex(new Point3d(-tread, 0.0), new Point3d(tread, 0.0))));
                    if (floor != 0.0)
                        vll.append(new VertexArray(new Vertex(new Point3d(-tread, -floor), new Point3d(tread, -floor))));
                }
                else if (cons == "LANDING")
                {
                    vl = new VertexArray(new Vertex(new Point3d(-2.0 * tread, -tread_thick), new Point3d(0.0, -tread_thick)));
                    vl.append(Point3d.kOrigin);
                    vl.append(new Point3d(-2.0 * tread, 0.0));
                    // Without an A step the slab is moved forward by the nosing, plus the riser
                    // thickness with S_INTER; e.g. nosing 0.03 and riser 0.02 shift it by 0.05.
                    if (!step_a)
                        vl.move(new Vector3d(riser_inter ? nosing + riser_thick : nosing, 0.0));
                    vll.append(vl);
                }
            }

            return vll;
        }
        //-------------------------------------------------------------------------------------------------

        public static DataItem cpl_stair_calc_beam_join()
        {
            // Computes the beam outline where the flight meets its landing, plus the landing
            // beam's outline and edges, for the STYLE, MOUNT, SIDE and landing CONS in the edit
            // config. Returns null when data is missing, when no STAIR object is being edited, for
            // GIRDER or LADDER with a style other than STYLE_01, or when no branch produced a
            // beam.
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kCfg, DtaFilePointer.kRead, "*STAIR_STYLE_EDIT*");
            if (fp == null)
                return null;

            string style = "", mount = "", side = "";
            fp.get("STYLE", ref style);
            fp.get("MOUNT", ref mount);
            fp.get("SIDE", ref side);
            DataItem parm = fp.get("PARM");
            DataItem flight = fp.get("FLIGHT");
            DataItem landing = fp.get("LANDING");
            DtaFilePointer.close(ref fp);

            if (flight == null || landing == null)
                return null;

            // has_parm guards every direct PARM lookup below; get_val handles a missing PARM
            // itself.
            bool has_parm = parm != null && parm.isDir();
            double tol = 1e-05;
            // tol is the distance under which two coordinates count as equal in the case choices
            // below.
            Main.cfgGet("_RNDL", ref tol);

            Ename ename = null;
            // Beam heights and IS_BOT come from the edited STAIR object, so no join is produced
            // without one.
            if (!Main.editObj(ref ename, "STAIR"))
                return null;

            double tread = 0.0, rise = 0.0, nosing = 0.0, tread_thick = 0.0, riser_thick = 0.0, ang = 0.0;
            string step = "";
            bool riser_inter = false;
            flight.get(new string[] { "PROP", "A" }, ref tread);
            flight.get(new string[] { "PROP", "S" }, ref rise);
            flight.get(new string[] { "PROP", "U" }, ref nosing);
            flight.get(new string[] { "PROP", "A_THICK" }, ref tread_thick);
            flight.get(new string[] { "PROP", "S_THICK" }, ref riser_thick);
            bool step_a = flight.get("STEP", ref step) && step == "A";
            flight.get(new string[] { "PROP", "S_INTER" }, ref riser_inter);
            flight.get("ANG", ref ang);

            double a_fix = 0.0;
            bool is_a_fix = false;
            flight.get(new string[] { "PROP", "A_FIX" }, ref a_fix);
            flight.get(new string[] { "PROP", "IS_A_FIX" }, ref is_a_fix);

            string cons = "";
            if (landing.get("CONS", ref cons) && cons == "FLOOR")
                cons = "WALL";

            double thick = 0.0, dx = 0.0;
            landing.get("THICK", ref thick);
            // When LANDING has no DX of its own, the DX stored under the opposite side is used,
            // e.g. ARRIVE/DX when departing.
            if (!landing.get("DX", ref dx))
                landing.get(new string[] { side == "DEPART" ? "ARRIVE" : "DEPART", "DX" }, ref dx);

            VertexArray beam = null;
            VertexArray landing_vl = null;
            VertexArray landing_top = null;
            VertexArray landing_bot = null;
            Point3d pt_top, pt_bot;
            double half_pi = Math.PI / 2;
            double riser = is_a_fix && riser_inter ? 0.0 : riser_thick;

            // pt_top and pt_bot are computed as in cpl_stair_style_cs_vll, so the cut lines built
            // here meet the edges drawn there.
            if (side == "DEPART")
            {
                pt_bot = step_a ? new Point3d((is_a_fix ? a_fix : tread + nosing) + riser, -tread_thick) : new Point3d((is_a_fix ? a_fix - tread : nosing) + riser, -tread_thick);
                pt_top = new Point3d(step_a ? tread : 0.0, rise);
            }
            else
            {
                pt_top = new Point3d(step_a ? -(is_a_fix ? a_fix : tread) : 0.0, 0.0);
                pt_bot = pt_top.move(new Vector3d((is_a_fix ? a_fix - tread : nosing) + riser, -(rise + tread_thick)));
            }

            if (mount == "STRING")
            {
                double beam_top = 0.0, beam_bot = 0.0;
                flight.get(new string[] { "BEAM", mount, "TOP" }, ref beam_top);
                flight.get(new string[] { "BEAM", mount, "BOT" }, ref beam_bot);

                double height = 0.0;
                bool is_bot = false;
                DtaFilePointer fpb = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kRead, ename, new string[] { "DEFAULT", "BEAM", mount });
                if (fpb != null)
                {
                    fpb.lobjGet("HEIGHT", ref height);
                    fpb.lobjGet("IS_BOT", ref is_bot);
                    DtaFilePointer.close(ref fpb);
                }

                Point3d top = Main.polar(pt_top, ang + half_pi, beam_top);
                // As in the preview, the bottom edge is beam_bot below pt_bot with IS_BOT,
                // otherwise HEIGHT below pt_top; top_dir and bot_dir are second points one unit
                // along the flight.
                Point3d bot = Main.polar(is_bot ? pt_bot : pt_top, ang - half_pi, is_bot ? beam_bot : height);
                Point3d top_dir = Main.polar(top, ang, 1.0);
                Point3d bot_dir = Main.polar(bot, ang, 1.0);

                if (style == "STYLE_01")
                {
                    if (side == "DEPART")
                    {
                        if (cons == "WALL")
                        {
                            // The top edge is cut by a vertical at x = -DTOP and the bottom by the
                            // horizontal at -FLOOR, joined through their corner. Example: DTOP
                            // 0.05 and FLOOR 0.20 give corner (-0.05, -0.20), beam pt1 -> corner
                            // -> pt2.
                            double dtop = get_val(parm, "DTOP", beam_top);
                            double floor = get_val(parm, landing, "FLOOR");
                            Point3d pl_x = new Point3d(-dtop, 0.0);
                            Point3d pl_y = new Point3d(0.0, -floor);
                            Point3d pt1 = new Point3d(), pt2 = new Point3d();
                            Main.inters(top, top_dir, pl_x, pl_x.move(Vector3d.kYAxis), false, ref pt1);
                            Main.inters(bot, bot_dir, pl_y, pl_y.move(Vector3d.kXAxis), false, ref pt2);
                            Point3d corner = new Point3d(pt1.x, pt2.y);
                            beam = new VertexArray(new Vertex(pt1, corner));
                            beam.append(pt2);
                        }
                        else if (cons == "LANDING")
                        {
                            // Landing beam heights default to the flight's own and are overridden
                            // by LANDING/BEAM/STRING when present.
                            double l_top = beam_top, l_bot = beam_bot;
                            landing.get(new string[] { "BEAM", mount, "TOP" }, ref l_top);
                            landing.get(new string[] { "BEAM", mount, "BOT" }, ref l_bot);
                            Point3d pl_top = new Point3d(0.0, l_top);
                            Point3d pl_bot = new Point3d(0.0, is_bot ? -(l_bot + tread_thick) : l_top - height);
                            Point3d pt1 = new Point3d(), pt2 = new Point3d();
                            Main.inters(top, top_dir, pl_top, pl_top.move(Vector3d.kXAxis), false, ref pt1);
                            Main.inters(bot, bot_dir, pl_bot, pl_bot.move(Vector3d.kXAxis), false, ref pt2);

                            // Both edges are cut by horizontals at the landing beam's top and
                            // bottom. Equal x within tol gives a straight end; top cut left of the
                            // bottom cut adds a corner below pt1; otherwise the bottom edge is
                            // extended to the vertical through pt1.
                            if (Math.Abs(pt1.x - pt2.x) < tol)
                            {
                                beam = new VertexArray(new Vertex(pt1, pt2));
                                landing_vl = new VertexArray(beam);
                            }
                            else if (pt1.x < pt2.x)
                            {
                                Point3d pt3 = new Point3d(pt1.x, pt2.y);
                                beam = new VertexArray(new Vertex(pt1, pt3));
                                landing_vl = new VertexArray(beam);
                                beam.append(pt2);
                                landing_top = new VertexArray(new Vertex(pt1, pt1.move(new Vector3d(-2.0 * tread, 0.0))));
                                landing_bot = new VertexArray(new Vertex(pt3, pt3.move(new Vector3d(-2.0 * tread, 0.0))));
                            }
                            else
                            {
                                Point3d pt3 = new Point3d();
                                Main.inters(pt1, pt1.move(Vector3d.kYAxis), pt2, Main.polar(pt2, ang, 1.0), false, ref pt3);
                                beam = new VertexArray(new Vertex(pt1, pt3));
                                landing_vl = new VertexArray(beam);
                                landing_vl.append(pt2);
                                landing_top = new VertexArray(new Vertex(pt1, pt1.move(new Vector3d(-2.0 * tread, 0.0))));
                                landing_bot = new VertexArray(new Vertex(pt2, pt2.move(new Vector3d(-2.0 * tread, 0.0))));
                            }
                        }
                        else if (cons == "PLATFORM")
                        {
                            // DBOT and DCEIL shift the floor and ceiling cut lines; they are read
                            // directly, so a missing PARM leaves both at 0.
                            double dtop = get_val(parm, "DTOP", beam_top);
                            double dbot = 0.0, dceil = 0.0;
                            if (has_parm)
                            {
                                parm.get("DBOT", ref dbot);
                                parm.get("DCEIL", ref dceil);
                            }
                            double floor = get_val(parm, landing, "FLOOR");
                            double wall = get_val(parm, landing, "WALL");
                            double ceil = get_val(parm, landing, "CEIL");
                            Point3d pl_top = new Point3d(-dtop, 0.0);
                            Point3d pl_floor = new Point3d(dbot + dx - wall, -floor);
                            Point3d pl_ceil = new Point3d(dbot + dx - wall, -(thick - ceil + dceil));
                            Point3d pt1 = new Point3d(), pt2 = new Point3d(), pt3 = new Point3d();
                            Main.inters(top, top_dir, pl_top, pl_top.move(Vector3d.kYAxis), false, ref pt1);
                            Main.inters(bot, bot_dir, pl_floor, pl_floor.move(Vector3d.kYAxis), false, ref pt2);
                            Main.inters(bot, bot_dir, pl_ceil, pl_ceil.move(Vector3d.kXAxis), false, ref pt3);
                            Point3d corner = new Point3d(pt1.x, pl_floor.y);
                            beam = new VertexArray(new Vertex(pt1, corner));
                            beam.append(pl_floor);

                            string str = "";
                            // The bottom ends at the floor vertical unless DCEIL exists and is not
                            // a string; then, if the ceiling cut lies further right, the outline
                            // steps along the ceiling line instead.
                            if (!has_parm || parm.get("DCEIL") == null || parm.get("DCEIL", ref str))
                                beam.append(pt2);
                            else if (pt3.x > pt2.x)
                            {
                                beam.append(pl_ceil);
                                beam.append(pt3);
                            }
                            else
                                beam.append(pt2);
                        }
                    }
                    else if (side == "ARRIVE")
                    {
                        if (cons == "WALL")
                        {
                            double l_top = get_val(parm, "L_TOP", beam_top);
                            double dtop = get_val(parm, "DTOP", beam_top);
                            double dbot = 0.0;
                            if (has_parm)
                                parm.get("DBOT", ref dbot);
                            double floor = get_val(parm, landing, "FLOOR");
                            double wall = get_val(parm, landing, "WALL");
                            Point3d pl_top = new Point3d(dtop, l_top);
                            Point3d pl_bot = new Point3d(wall - dx - dbot, -floor);
                            Point3d pt1 = new Point3d(), pt2 = new Point3d();
                            Main.inters(top, top_dir, pl_top, pl_top.move(Vector3d.kXAxis), false, ref pt1);
                            Main.inters(bot, bot_dir, pl_bot, pl_bot.move(Vector3d.kYAxis), false, ref pt2);

                            // The outline is built only when the top cut lies right of the bottom
                            // cut by more than tol; otherwise beam stays null and the method
                            // returns null.
                            if (!(Math.Abs(pl_top.x - pl_bot.x) < tol) && pl_top.x > pl_bot.x)
                            {
                                if (Math.Abs(pl_top.y - pl_bot.y) < tol)
                                {
                                    beam = new VertexArray(new Vertex(pt1, pl_bot));
                                    beam.append(pt2);
                                }
                                else
                                {
                                    Point3d corner = new Point3d(pl_top.x, pl_bot.y);
                                    beam = new VertexArray(new Vertex(pt1, pl_top));
                                    beam.append(corner);
                                    beam.append(pl_bot);
                                    beam.append(pt2);
                                }
                            }
                        }
                        else if (cons == "LANDING")
                        {
                            double l_top = beam_top, l_bot = beam_bot;
                            // LANDING/TOP and LANDING/BOT take precedence over the landing's BEAM
                            // entries.
                            if (!landing.get("TOP", ref l_top))
                                landing.get(new string[] { "BEAM", mount, "TOP" }, ref l_top);
                            if (!landing.get("BOT", ref l_bot))
                                landing.get(new string[] { "BEAM", mount, "BOT" }, ref l_bot);

                            Point3d pl_top = new Point3d(0.0, l_top);
                            Point3d pl_bot = new Point3d(0.0, is_bot ? -(l_bot + tread_thick) : l_top - height);
                            Point3d pt1 = new Point3d(), pt2 = new Point3d();
                            Main.inters(top, top_dir, pl_top, pl_top.move(Vector3d.kXAxis), false, ref pt1);
                            Main.inters(bot, bot_dir, pl_bot, pl_bot.move(Vector3d.kXAxis), false, ref pt2);

                            if (Math.Abs(pt1.x - pt2.x) < tol)
                            {
                                beam = new VertexArray(new Vertex(pt1, pt2));
                                landing_vl = new VertexArray(beam);
                                landing_top = new VertexArray(new Vertex(pt1, pt1.move(new Vector3d(2.0 * tread, 0.0))));
                                landing_bot = new VertexArray(new Vertex(pt2, pt2.move(new Vector3d(2.0 * tread, 0.0))));
                            }
                            else if (pt1.x < pt2.x)
                            {
                                Point3d pt3 = new Point3d(pt2.x, pt1.y);
                                beam = new VertexArray(new Vertex(pt1, pt3));
                                beam.append(pt2);
                                landing_vl = new VertexArray(new Vertex(pt3, pt2));
                                landing_top = new VertexArray(new Vertex(pt3, pt3.move(new Vector3d(2.0 * tread, 0.0))));
                                landing_bot = new VertexArray(new Vertex(pt2, pt2.move(new Vector3d(2.0 * tread, 0.0))));
                            }
                            else
                            {
                                Point3d pt3 = new Point3d();
                                Main.inters(pt2, pt2.move(Vector3d.kYAxis), pt1, Main.polar(pt1, ang, 1.0), false, ref pt3);
                                beam = new VertexArray(new Vertex(pt3, pt2));
                                landing_vl = new VertexArray(new Vertex(pt1, pt3));
                                landing_vl.append(pt2);
                                landing_top = new VertexArray(new Vertex(pt1, pt1.move(new Vector3d(2.0 * tread, 0.0))));
                                landing_bot = new VertexArray(new Vertex(pt2, pt2.move(new Vector3d(2.0 * tread, 0.0))));
                            }
                        }
                        else if (cons == "PLATFORM")
                        {
                            double l_top = get_val(parm, "L_TOP", beam_top);
                            double dtop = get_val(parm, "DTOP", beam_top);
                            double l_bot = get_val(parm, "L_BOT", beam_bot);
                            double floor = get_val(parm, landing, "FLOOR");
                            double wall = get_val(parm, landing, "WALL");
                            double ceil = get_val(parm, landing, "CEIL");
                            Point3d pl_top = new Point3d(dtop, l_top);
                            // With an A step the bottom cut sits L_BOT past the wall edge;
                            // otherwise at least nosing plus riser thickness from the origin, e.g.
                            // max(0.05, 0.03) = 0.05.
                            Point3d pl_bot = new Point3d(step_a ? l_bot + wall - dx : Math.Max(nosing + riser_thick, l_bot), -(thick - ceil));
                            Point3d pt1 = new Point3d();
                            Main.inters(top, top_dir, pl_top, pl_top.move(Vector3d.kXAxis), false, ref pt1);
                            Point3d pl_floor = new Point3d(wall - dx, -floor);
                            Point3d pl_ceil = new Point3d(wall - dx, ceil - thick);
                            Point3d corner = new Point3d(pl_top.x, pl_floor.y);
                            Point3d pt2 = new Point3d(), pt3 = new Point3d();
                            Main.inters(pl_bot, pl_bot.move(Vector3d.kYAxis), bot, bot_dir, false, ref pt2);
                            Main.inters(pl_bot, pl_bot.move(Vector3d.kXAxis), bot, bot_dir, false, ref pt3);
                            beam = new VertexArray(new Vertex(pt1, pl_top));
                            beam.append(corner);
                            beam.append(pl_floor);
                            beam.append(pl_ceil);

                            string str = "";
                            // The outline ends at the horizontal cut unless L_BOT exists and is
                            // not a string; then, if that cut lies right of pl_bot, it steps down
                            // through pl_bot to the vertical cut instead.
                            if (!has_parm || parm.get("L_BOT") == null || parm.get("L_BOT", ref str))
                                beam.append(pt3);
                            else if (pt3.x > pl_bot.x)
                            {
                                beam.append(pl_bot);
                                beam.append(pt2);
                            }
                            else
                                beam.append(pt3);
                        }
                    }
                }
                else if (style == "STYLE_02")
                {
                    if (side == "DEPART")
                    {
                        // STYLE_02 departing cuts both edges on one horizontal, FLOOR plus PARM DX
                        // below; for a platform the top vertical also moves back by WALL.
                        if (cons == "WALL" || cons == "PLATFORM")
                        {
                            double dtop = get_val(parm, "DTOP", beam_top);
                            double ddx = 0.0;
                            if (has_parm)
                                parm.get("DX", ref ddx);
                            double floor = get_val(parm, landing, "FLOOR");
                            double wall = cons == "PLATFORM" ? get_val(parm, landing, "WALL") : 0.0;
                            Point3d pl_y = new Point3d(0.0, -(ddx + floor));
                            Point3d pl_x = new Point3d(-(dtop + wall), 0.0);
                            Point3d pt1 = new Point3d(), pt2 = new Point3d(), pt3 = new Point3d();
                            Main.inters(top, top_dir, pl_y, pl_y.move(Vector3d.kXAxis), false, ref pt1);
                            Main.inters(bot, bot_dir, pl_y, pl_y.move(Vector3d.kXAxis), false, ref pt2);
                            Main.inters(top, top_dir, pl_x, pl_x.move(Vector3d.kYAxis), false, ref pt3);

                            string str = "";
                            // A straight cut unless DTOP exists and is not a string; then the top
                            // edge ends at the vertical through -(DTOP + wall) and turns down to
                            // the bottom cut.
                            if (!has_parm || parm.get("DTOP") == null || parm.get("DTOP", ref str))
                                beam = new VertexArray(new Vertex(pt1, pt2));
                            else
                            {
                                Point3d corner = new Point3d(pl_x.x, pt1.y);
                                beam = new VertexArray(new Vertex(pt3, corner));
                                beam.append(pt2);
                            }
                        }
                    }
                    else if (side == "ARRIVE" && (cons == "WALL" || cons == "PLATFORM"))
                    {
                        double l_top = get_val(parm, "L_TOP", beam_top);
                        double dtop = get_val(parm, "DTOP", beam_top);
                        double floor = get_val(parm, landing, "FLOOR");
                        double wall = get_val(parm, landing, "WALL");
                        // Arriving, both edges are cut on the horizontal L_TOP - FLOOR; with a
                        // numeric DTOP the outline turns down the vertical at DTOP + WALL instead.
                        Point3d pl_y = new Point3d(dtop, l_top - floor);
                        Point3d pl_x = new Point3d(dtop + wall, 0.0);
                        Point3d pt1 = new Point3d(), pt2 = new Point3d(), pt3 = new Point3d();
                        Main.inters(top, top_dir, pl_y, pl_y.move(Vector3d.kXAxis), false, ref pt1);
                        Main.inters(bot, bot_dir, pl_y, pl_y.move(Vector3d.kXAxis), false, ref pt2);
                        Main.inters(bot, bot_dir, pl_x, pl_x.move(Vector3d.kYAxis), false, ref pt3);

                        string str = "";
                        if (!has_parm || parm.get("DTOP") == null || parm.get("DTOP", ref str))
                            beam = new VertexArray(new Vertex(pt1, pt2));
                        else
                        {
                            Point3d corner = new Point3d(pl_x.x, pl_y.y);
                            beam = new VertexArray(new Vertex(pt1, corner));
                            beam.append(pt3);
                        }
                    }
                }
                else if (style == "STYLE_03")
                {
                    if (side == "DEPART")
                    {
                        if (cons == "WALL")
                        {
                            // STYLE_03 cuts both edges on the vertical at -DTOP; with a numeric
                            // L_BOT and a bottom cut right of pl_bot, the end steps down to L_BOT
                            // below the floor.
                            double dtop = get_val(parm, "DTOP", beam_top);
                            double l_bot = get_val(parm, "L_BOT", beam_bot);
                            double floor = get_val(parm, landing, "FLOOR");
                            Point3d pl_x = new Point3d(-dtop, 0.0);
                            Point3d pl_bot = new Point3d(-dtop, -(floor + l_bot));
                            Point3d pt1 = new Point3d(), pt2 = new Point3d(), pt3 = new Point3d();
                            Main.inters(top, top_dir, pl_x, pl_x.move(Vector3d.kYAxis), false, ref pt1);
                            Main.inters(bot, bot_dir, pl_x, pl_x.move(Vector3d.kYAxis), false, ref pt2);
                            Main.inters(bot, bot_dir, pl_bot, pl_bot.move(Vector3d.kXAxis), false, ref pt3);

                            string str = "";
                            if (!has_parm || parm.get("L_BOT") == null || parm.get("L_BOT", ref str))
                                beam = new VertexArray(new Vertex(pt1, pt2));
                            else if (pt3.x > pl_bot.x)
                            {
                                beam = new VertexArray(new Vertex(pt1, pl_bot));
                                beam.append(pt3);
                            }
                            else
                                beam = new VertexArray(new Vertex(pt1, pt2));
                        }
                        else if (cons == "PLATFORM")
                        {
                            double dtop = get_val(parm, "DTOP", beam_top);
                            double l_bot = get_val(parm, "L_BOT", beam_bot);
                            double ceil = get_val(parm, landing, "CEIL");
                            Point3d pl_x = new Point3d(-dtop, 0.0);
                            // For a platform the lower step sits L_BOT below the ceiling line; it
                            // is used only when DTOP is numeric, pt3 is right of pl_bot and pt2
                            // lies below pt3.
                            Point3d pl_bot = new Point3d(-dtop, -(thick - ceil + l_bot));
                            Point3d pt1 = new Point3d(), pt2 = new Point3d();
                            Main.inters(top, top_dir, pl_x, pl_x.move(Vector3d.kYAxis), false, ref pt1);
                            Main.inters(bot, bot_dir, pl_x, pl_x.move(Vector3d.kYAxis), false, ref pt2);
                            Point3d pt3 = new Point3d(bot.x, pl_bot.y);

                            string str = "";
                            if (!has_parm || parm.get("DTOP") == null || parm.get("DTOP", ref str))
                                beam = new VertexArray(new Vertex(pt1, pt2));
                            else if (pt3.x > pl_bot.x && pt2.y < pt3.y)
                            {
                                beam = new VertexArray(new Vertex(pt1, pl_bot));
                                beam.append(pt3);
                            }
                            else
                                beam = new VertexArray(new Vertex(pt1, pt2));
                        }
                    }
                    else if (side == "ARRIVE" && (cons == "WALL" || cons == "PLATFORM"))
                    {
                        double l_top = get_val(parm, "L_TOP", beam_top);
                        double dtop = get_val(parm, "DTOP", beam_top);
                        double floor = get_val(parm, landing, "FLOOR");
                        // Arriving, the cut vertical and horizontal both pass through (DTOP, L_TOP
                        // - FLOOR); with a numeric L_TOP the top edge meets the horizontal and
                        // then drops to the bottom cut.
                        Point3d pl = new Point3d(dtop, l_top - floor);
                        Point3d pt1 = new Point3d(), pt2 = new Point3d(), pt3 = new Point3d();
                        Main.inters(top, top_dir, pl, pl.move(Vector3d.kYAxis), false, ref pt1);
                        Main.inters(bot, bot_dir, pl, pl.move(Vector3d.kYAxis), false, ref pt2);
                        Main.inters(top, top_dir, pl, pl.move(Vector3d.kXAxis), false, ref pt3);

                        string str = "";
                        if (!has_parm || parm.get("L_TOP") == null || parm.get("L_TOP", ref str))
                            beam = new VertexArray(new Vertex(pt1, pt2));
                        else
                        {
                            beam = new VertexArray(new Vertex(pt3, pl));
                            beam.append(pt2);
                        }
                    }
                }
            }
            else if (mount == "GIRDER")
            {
                // Only STYLE_01 has a girder join; other styles return null before any geometry is
                // built.
                if (style != "STYLE_01")
                    return null;

                string lead = "";
                DtaFilePointer fpb = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kRead, ename, new string[] { "DEFAULT", "BEAM", mount });
                if (fpb != null)
                {
                    // The girder lead is read from the edited object, not from the edit config.
                    fpb.lobjGet("LEAD", ref lead);
                    DtaFilePointer.close(ref fpb);
                }

                if (lead == "LIN" || lead == "TRAV")
                {
                    double beam_bot = 0.0;
                    flight.get(new string[] { "BEAM", mount, "BOT" }, ref beam_bot);
                    Point3d bot = Main.polar(pt_bot, ang - half_pi, beam_bot);
                    // For LIN and TRAV the girder's top edge runs along the flight through pt_bot,
                    // and the bottom lies beam_bot below it.
                    Point3d top_dir = Main.polar(pt_bot, ang, 1.0);
                    Point3d bot_dir = Main.polar(bot, ang, 1.0);

                    if (side == "DEPART")
                    {
                        if (cons == "WALL")
                        {
                            double floor = get_val(parm, landing, "FLOOR");
                            Point3d pl = new Point3d(0.0, -floor);
                            Point3d pt1 = new Point3d(), pt2 = new Point3d();
                            Main.inters(pt_bot, top_dir, pl, pl.move(Vector3d.kXAxis), false, ref pt1);
                            Main.inters(bot, bot_dir, pl, pl.move(Vector3d.kXAxis), false, ref pt2);
                            beam = new VertexArray(new Vertex(pt1, pt2));
                        }
                        else if (cons == "PLATFORM")
                        {
                            double floor = get_val(parm, landing, "FLOOR");
                            double wall = get_val(parm, landing, "WALL");
                            // The platform cut uses a horizontal line for LIN and a vertical one
                            // for TRAV, always together with the vertical through pl.
                            Vector3d dir = lead == "LIN" ? Vector3d.kXAxis : Vector3d.kYAxis;
                            Point3d pl = new Point3d(dx - wall, -floor);

                            Point3d pt1 = new Point3d(), pt2 = new Point3d();
                            Main.inters(pt_bot, top_dir, pl, pl.move(dir), false, ref pt1);
                            Main.inters(pt_bot, top_dir, pl, pl.move(Vector3d.kYAxis), false, ref pt2);
                            // Of the two candidate cuts, the one further left is used, or pt1 when
                            // both x values agree within tol.
                            Point3d start = new Point3d(Math.Abs(pt1.x - pt2.x) < tol || pt1.x < pt2.x ? pt1 : pt2);

                            Point3d pt3 = new Point3d(), pt4 = new Point3d();
                            Main.inters(bot, bot_dir, pl, pl.move(dir), false, ref pt3);
                            Main.inters(bot, bot_dir, pl, pl.move(Vector3d.kYAxis), false, ref pt4);
                            Point3d end = new Point3d(Math.Abs(pt3.x - pt4.x) < tol || pt3.x < pt4.x ? pt3 : pt4);

                            // Without an A step a LIN girder whose cuts share x gets a horizontal
                            // stub one tread long ending at pl, then drops to the bottom cut.
                            if (Math.Abs(start.x - end.x) < tol && !step_a && lead == "LIN")
                            {
                                beam = new VertexArray(new Vertex(pl.move(new Vector3d(-tread, 0.0)), pl));
                                beam.append(end);
                            }
                            else if (Math.Abs(start.x - end.x) < tol || Math.Abs(start.y - end.y) < tol)
                                beam = new VertexArray(new Vertex(start, end));
                            else
                            {
                                beam = new VertexArray(new Vertex(start, pl));
                                beam.append(end);
                            }
                        }
                        else if (cons == "LANDING")
                        {
                            // Departing onto a landing, the beam drops vertically beam_bot from
                            // pt_bot, then runs along the bottom edge; the landing outlines extend
                            // one tread back.
                            Point3d pl = pt_bot.move(new Vector3d(0.0, -beam_bot));
                            Point3d pt1 = new Point3d();
                            Point3d corner = new Point3d(pt_bot.x, pl.y);
                            Main.inters(bot, bot_dir, pl, pl.move(Vector3d.kXAxis), false, ref pt1);
                            beam = new VertexArray(new Vertex(pt_bot, corner));
                            landing_vl = new VertexArray(beam);
                            beam.append(pt1);
                            landing_top = new VertexArray(new Vertex(pt_bot, pt_bot.move(new Vector3d(-tread, 0.0))));
                            landing_bot = new VertexArray(new Vertex(corner, corner.move(new Vector3d(-tread, 0.0))));
                        }
                    }
                    else if (side == "ARRIVE")
                    {
                        if (cons == "WALL")
                        {
                            double wall = get_val(parm, landing, "WALL");
                            Point3d pl = new Point3d(wall, 0.0);
                            Point3d pt1 = new Point3d(), pt2 = new Point3d();
                            Main.inters(pt_bot, top_dir, pl, pl.move(Vector3d.kYAxis), false, ref pt1);
                            Main.inters(bot, bot_dir, pl, pl.move(Vector3d.kYAxis), false, ref pt2);
                            beam = new VertexArray(new Vertex(pt1, pt2));
                        }
                        else if (cons == "PLATFORM")
                        {
                            double ceil = get_val(parm, landing, "CEIL");
                            double wall = get_val(parm, landing, "WALL");
                            Point3d pl = new Point3d(wall - dx, -(thick - ceil));
                            // Arriving at a platform, both edges are cut by whichever of the
                            // vertical and horizontal through pl cut_at_platform picks.
                            beam = cut_at_platform(pt_bot, bot, pl, ang, tol);
                        }
                        else if (cons == "LANDING")
                        {
                            // Arriving onto a landing, the bottom edge is cut beam_bot plus
                            // tread_thick below pt_top, and the top cut lies beam_bot above it.
                            Point3d pl = pt_top.move(new Vector3d(0.0, -(beam_bot + tread_thick)));
                            Point3d pt1 = new Point3d();
                            Main.inters(bot, bot_dir, pl, pl.move(Vector3d.kXAxis), false, ref pt1);
                            Point3d pt2 = pt1.move(new Vector3d(0.0, beam_bot));
                            Point3d pt3 = new Point3d();
                            Main.inters(pt_bot, top_dir, pt2, pt2.move(Vector3d.kXAxis), false, ref pt3);
                            beam = new VertexArray(new Vertex(pt3, pt2));
                            beam.append(pt1);
                            landing_vl = new VertexArray(new Vertex(pt2, pt1));
                            landing_top = new VertexArray(new Vertex(pt2, pt2.move(new Vector3d(tread, 0.0))));
                            landing_bot = new VertexArray(new Vertex(pt1, pt1.move(new Vector3d(tread, 0.0))));
                        }
                    }
                }
                else if (lead == "STEP")
                {
                    double height = 0.0;
                    // STEP girders read HEIGHT from the flight's BEAM entry, not from the object.
                    flight.get(new string[] { "BEAM", mount, "HEIGHT" }, ref height);

                    if (side == "DEPART")
                    {
                        if (cons == "WALL")
                        {
                            double floor = get_val(parm, landing, "FLOOR");
                            // With an A step and FLOOR at least HEIGHT plus tread thickness, e.g.
                            // 0.30 against 0.10 + 0.04, the end is a vertical line at x = DX below
                            // the tread; otherwise a horizontal line on the floor, HEIGHT long
                            // from pt_bot.
                            if (step_a && floor >= height + tread_thick)
                            {
                                Point3d pt1 = new Point3d(0.0, -tread_thick);
                                Point3d pt2 = pt1.move(new Vector3d(0.0, -height));
                                Point3d pl = new Point3d(dx, 0.0);
                                beam = new VertexArray(new Vertex(new Point3d(pl.x, pt1.y), new Point3d(pl.x, pt2.y)));
                            }
                            else
                            {
                                Point3d pt1 = pt_bot.move(new Vector3d(height, 0.0));
                                Point3d pl = new Point3d(0.0, -floor);
                                beam = new VertexArray(new Vertex(new Point3d(pt_bot.x, pl.y), new Point3d(pt1.x, pl.y)));
                            }
                        }
                        else if (cons == "PLATFORM")
                        {
                            double floor = get_val(parm, landing, "FLOOR");
                            double wall = get_val(parm, landing, "WALL");
                            if (step_a)
                            {
                                Point3d pt1 = new Point3d(0.0, -tread_thick);
                                Point3d pt2 = pt1.move(new Vector3d(0.0, -height));
                                Point3d pl = new Point3d(dx - wall, 0.0);
                                beam = new VertexArray(new Vertex(new Point3d(pl.x, pt1.y), new Point3d(pl.x, pt2.y)));
                            }
                            else
                            {
                                Point3d pt1 = new Point3d(pt_bot);
                                Point3d pt2 = pt1.move(new Vector3d(height, 0.0));
                                Point3d pl = new Point3d(dx - wall, -floor);
                                Point3d pl_bot = pl.move(new Vector3d(0.0, -height));
                                Point3d pt3 = new Point3d(pt1.x, pl.y);
                                Point3d pt4 = new Point3d(pt2.x, pl_bot.y);
                                Point3d pt5 = new Point3d(pt2.x, pl.y);
                                // If the horizontal end would reach past the platform edge, the
                                // outline is a tread-long stub ending at pl, a drop of HEIGHT,
                                // then a run to pt4.
                                if (pt5.x > pl.x)
                                {
                                    beam = new VertexArray(new Vertex(pl.move(new Vector3d(-tread, 0.0)), pl));
                                    beam.append(new Point3d(pl.x, pt4.y));
                                    beam.append(pt4);
                                }
                                else
                                    beam = new VertexArray(new Vertex(pt3, pt5));
                            }
                        }
                        else if (cons == "LANDING")
                        {
                            if (step_a)
                            {
                                Point3d pt1 = new Point3d(0.0, -tread_thick);
                                Point3d pt2 = pt1.move(new Vector3d(0.0, -height));
                                Point3d pl = new Point3d(dx, 0.0);
                                Point3d pt3 = new Point3d(pl.x, pt1.y);
                                Point3d pt4 = new Point3d(pl.x, pt2.y);
                                beam = new VertexArray(new Vertex(pt3, pt4));
                                landing_vl = new VertexArray(beam);
                                landing_top = new VertexArray(new Vertex(pt3, pt3.move(new Vector3d(-2.0 * tread, 0.0))));
                                landing_bot = new VertexArray(new Vertex(pt4, pt4.move(new Vector3d(-2.0 * tread, 0.0))));
                            }
                            else
                            {
                                Point3d pt1 = new Point3d(pt_bot);
                                Point3d pt2 = pt1.move(new Vector3d(height, 0.0));
                                Point3d pt3 = pt2.move(new Vector3d(0.0, -height));
                                beam = new VertexArray(new Vertex(pt1, pt2));
                                landing_vl = new VertexArray(new Vertex(pt2, pt3));
                                landing_top = new VertexArray(new Vertex(pt2, pt2.move(new Vector3d(-2.0 * tread, 0.0))));
                                landing_bot = new VertexArray(new Vertex(pt2, pt3));
                                landing_bot.append(pt3.move(new Vector3d(-2.0 * tread, 0.0)));
                            }
                        }
                    }
                    else if (side == "ARRIVE")
                    {
                        if (cons == "WALL")
                        {
                            double wall = get_val(parm, landing, "WALL");
                            // Arriving at a wall, the end is vertical at x = WALL when there is an
                            // A step or the room left, wall - offset, is less than HEIGHT plus
                            // riser thickness; otherwise it is horizontal at y = 0.
                            if (step_a || wall - (is_a_fix ? a_fix - tread : nosing) < height + riser_thick)
                            {
                                Point3d pt1 = pt_top.move(new Vector3d(0.0, -tread_thick));
                                Point3d pt2 = pt1.move(new Vector3d(0.0, -height));
                                Point3d pl = new Point3d(wall, 0.0);
                                beam = new VertexArray(new Vertex(new Point3d(pl.x, pt1.y), new Point3d(pl.x, pt2.y)));
                            }
                            else
                            {
                                Point3d pt1 = new Point3d(pt_bot);
                                Point3d pt2 = pt1.move(new Vector3d(height, 0.0));
                                Point3d pl = new Point3d(0.0, 0.0);
                                beam = new VertexArray(new Vertex(new Point3d(pt1.x, pl.y), new Point3d(pt2.x, pl.y)));
                            }
                        }
                        else if (cons == "PLATFORM")
                        {
                            if (step_a)
                            {
                                double wall = get_val(parm, landing, "WALL");
                                Point3d pt1 = pt_top.move(new Vector3d(0.0, -tread_thick));
                                Point3d pt2 = pt1.move(new Vector3d(0.0, -height));
                                Point3d pl = new Point3d(wall - dx, 0.0);
                                beam = new VertexArray(new Vertex(new Point3d(pl.x, pt1.y), new Point3d(pl.x, pt2.y)));
                            }
                            else
                            {
                                double ceil = get_val(parm, landing, "CEIL");
                                Point3d pt1 = new Point3d(pt_bot);
                                Point3d pt2 = pt1.move(new Vector3d(height, 0.0));
                                Point3d pl = new Point3d(0.0, -(thick - ceil));
                                beam = new VertexArray(new Vertex(new Point3d(pt1.x, pl.y), new Point3d(pt2.x, pl.y)));
                            }
                        }
                        else if (cons == "LANDING")
                        {
                            if (step_a)
                            {
                                Point3d pt1 = pt_top.move(new Vector3d(0.0, -tread_thick));
                                Point3d pt2 = pt1.move(new Vector3d(0.0, -height));
                                Point3d pl = new Point3d(-dx, 0.0);
                                Point3d pt3 = new Point3d(pl.x, pt1.y);
                                Point3d pt4 = new Point3d(pl.x, pt2.y);
                                beam = new VertexArray(new Vertex(pt3, pt4));
                                landing_vl = new VertexArray(beam);
                                // Landing outlines here extend one and a half treads, unlike the
                                // two treads used for other mounts.
                                landing_top = new VertexArray(new Vertex(pt3, pt3.move(new Vector3d(1.5 * tread, 0.0))));
                                landing_bot = new VertexArray(new Vertex(pt4, pt4.move(new Vector3d(1.5 * tread, 0.0))));
                            }
                            else
                            {
                                Point3d pt1 = new Point3d(0.0, -tread_thick);
                                Point3d pt2 = pt1.move(new Vector3d(0.0, -height));
                                Point3d pt3 = new Point3d(pt_bot.x, pt2.y);
                                Point3d pt4 = pt3.move(new Vector3d(height, 0.0));
                                Point3d pt5 = new Point3d(pt_bot.x, pt1.y);
                                beam = new VertexArray(new Vertex(pt3, pt4));
                                landing_vl = new VertexArray(new Vertex(pt5, pt3));
                                landing_top = new VertexArray(new Vertex(pt5, pt5.move(new Vector3d(1.5 * tread, 0.0))));
                                landing_bot = new VertexArray(new Vertex(pt3, pt3.move(new Vector3d(1.5 * tread, 0.0))));
                            }
                        }
                    }
                }
            }
            else if (mount == "LADDER")
            {
                // Only STYLE_01 has a ladder join, as for girders.
                if (style != "STYLE_01")
                    return null;

                double height = 0.0, off = 0.0;
                DtaFilePointer fpb = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kRead, ename, new string[] { "DEFAULT", "BEAM", mount });
                if (fpb != null)
                {
                    fpb.lobjGet("HEIGHT", ref height);
                    DtaFilePointer.close(ref fpb);
                }
                flight.get(new string[] { "BEAM", "LADDER", "OFF" }, ref off);

                Point3d mid = new Vertex(pt_top, pt_bot).mid();
                // Ladder edges use the same centring as the preview: centre of pt_top and pt_bot,
                // lifted by OFF plus half the height.
                Point3d top = Main.polar(mid, ang + half_pi, off + 0.5 * height);
                Point3d bot = Main.polar(top, ang - half_pi, height);
                Point3d top_dir = Main.polar(top, ang, 1.0);
                Point3d bot_dir = Main.polar(bot, ang, 1.0);

                if (side == "DEPART")
                {
                    if (cons == "WALL")
                    {
                        double floor = get_val(parm, landing, "FLOOR");
                        Point3d pl = new Point3d(0.0, -floor);
                        Point3d pt1 = new Point3d(), pt2 = new Point3d();
                        Main.inters(pl, pl.move(Vector3d.kXAxis), top, top_dir, false, ref pt1);
                        Main.inters(pl, pl.move(Vector3d.kXAxis), bot, bot_dir, false, ref pt2);
                        beam = new VertexArray(new Vertex(pt1, pt2));
                    }
                    else if (cons == "PLATFORM")
                    {
                        double floor = get_val(parm, landing, "FLOOR");
                        double wall = get_val(parm, landing, "WALL");
                        Point3d pl = new Point3d(dx - wall, -floor);

                        Point3d pt1 = new Point3d(), pt2 = new Point3d();
                        Main.inters(pl, pl.move(Vector3d.kXAxis), top, top_dir, false, ref pt1);
                        Main.inters(pl, pl.move(Vector3d.kYAxis), top, top_dir, false, ref pt2);
                        // Of the horizontal and vertical cuts, the one with the lower y is taken
                        // for each edge.
                        Point3d start = new Point3d(pt1.y < pt2.y ? pt1 : pt2);

                        Point3d pt3 = new Point3d(), pt4 = new Point3d();
                        Main.inters(pl, pl.move(Vector3d.kXAxis), bot, bot_dir, false, ref pt3);
                        Main.inters(pl, pl.move(Vector3d.kYAxis), bot, bot_dir, false, ref pt4);
                        Point3d end = new Point3d(pt3.y < pt4.y ? pt3 : pt4);

                        if (Math.Abs(start.x - end.x) < tol || Math.Abs(start.y - end.y) < tol)
                            beam = new VertexArray(new Vertex(start, end));
                        else
                        {
                            beam = new VertexArray(new Vertex(start, pl));
                            beam.append(end);
                        }
                    }
                    else if (cons == "LANDING")
                    {
                        // The landing ladder's OFF defaults to the flight's and is centred on half
                        // the tread thickness below zero.
                        double l_off = off;
                        landing.get(new string[] { "BEAM", "LADDER", "OFF" }, ref l_off);
                        Point3d pl = new Point3d(0.0, -0.5 * tread_thick);
                        Point3d pl_top = pl.move(new Vector3d(0.0, l_off + 0.5 * height));
                        Point3d pl_bot = pl_top.move(new Vector3d(0.0, -height));
                        Point3d pt1 = new Point3d(), pt2 = new Point3d();
                        Main.inters(pl_top, pl_top.move(Vector3d.kXAxis), top, top_dir, false, ref pt1);
                        Main.inters(pl_bot, pl_bot.move(Vector3d.kXAxis), bot, bot_dir, false, ref pt2);
                        beam = new VertexArray(new Vertex(pt1, pt2));
                        landing_vl = new VertexArray(beam);
                        landing_top = new VertexArray(new Vertex(pt1, pl_top.move(new Vector3d(-2.0 * tread, 0.0))));
                        landing_bot = new VertexArray(new Vertex(pt2, pl_bot.move(new Vector3d(-2.0 * tread, 0.0))));
                    }
                }
                else if (side == "ARRIVE")
                {
                    if (cons == "WALL")
                    {
                        double floor = get_val(parm, landing, "FLOOR");
                        double wall = get_val(parm, landing, "WALL");
                        Point3d pl = new Point3d(-(dx - wall), -floor);
                        Point3d pt1 = new Point3d(), pt2 = new Point3d();
                        Main.inters(top, top_dir, pl, pl.move(Vector3d.kYAxis), false, ref pt1);
                        Main.inters(bot, bot_dir, pl, pl.move(Vector3d.kYAxis), false, ref pt2);
                        beam = new VertexArray(new Vertex(pt1, pt2));
                    }
                    else if (cons == "PLATFORM")
                    {
                        double wall = get_val(parm, landing, "WALL");
                        double ceil = get_val(parm, landing, "CEIL");
                        Point3d pl = new Point3d(wall - dx, -(thick - ceil));
                        beam = cut_at_platform(top, bot, pl, ang, tol);
                    }
                    else if (cons == "LANDING")
                    {
                        double l_off = off;
                        landing.get(new string[] { "BEAM", "LADDER", "OFF" }, ref l_off);
                        Point3d pl = new Point3d(0.0, -0.5 * tread_thick);
                        Point3d pl_top = pl.move(new Vector3d(0.0, l_off + 0.5 * height));
                        Point3d pl_bot = pl_top.move(new Vector3d(0.0, -height));
                        Point3d pt1 = new Point3d(), pt2 = new Point3d();
                        Main.inters(top, top_dir, pl_top, pl_top.move(Vector3d.kXAxis), false, ref pt1);
                        Main.inters(bot, bot_dir, pl_bot, pl_bot.move(Vector3d.kXAxis), false, ref pt2);
                        beam = new VertexArray(new Vertex(pt1, pt2));
                        landing_vl = new VertexArray(beam);
                        landing_top = new VertexArray(new Vertex(pt1, pl_top.move(new Vector3d(2.0 * tread, 0.0))));
                        landing_bot = new VertexArray(new Vertex(pt2, pl_bot.move(new Vector3d(2.0 * tread, 0.0))));
                    }
                }
            }

            // No branch produced an outline, e.g. an unhandled style or connection, so there is no
            // join to return.
            if (beam == null)
                return null;

            DataItem join = new DataItem();
            // The result mirrors the keys read by cpl_stair_style_cs_vll: FLIGHT/mount for the
            // beam and LANDING VL, TOP and BOT.
            join.set(new string[] { "FLIGHT", mount }, beam);
            join.set(new string[] { "LANDING", "VL" }, landing_vl);
            join.set(new string[] { "LANDING", "TOP" }, landing_top);
            join.set(new string[] { "LANDING", "BOT" }, landing_bot);
            return join;
        }
        //-------------------------------------------------------------------------------------------------

        private static VertexArray cut_at_platform(Point3d pf_top, Point3d pf_bot, Point3d pl2x, double ang, double diff)
        {
            // Each edge line along ang is cut by both the vertical and the horizontal through
            // pl2x; the two candidates are ordered by sort(ang) and the one at index 1 is used.
            Point3d top_y = new Point3d(), top_x = new Point3d();
            Main.inters(pf_top, Main.polar(pf_top, ang, 1.0), pl2x, pl2x.move(Vector3d.kYAxis), false, ref top_y);
            Main.inters(pf_top, Main.polar(pf_top, ang, 1.0), pl2x, pl2x.move(Vector3d.kXAxis), false, ref top_x);
            Point3dArray top_pts = new Point3dArray();
            top_pts.append(top_y);
            top_pts.append(top_x);
            top_pts.sort(ang);
            Point3d top = top_pts.getPt(1);

            Point3d bot_y = new Point3d(), bot_x = new Point3d();
            Main.inters(pf_bot, Main.polar(pf_bot, ang, 1.0), pl2x, pl2x.move(Vector3d.kYAxis), false, ref bot_y);
            Main.inters(pf_bot, Main.polar(pf_bot, ang, 1.0), pl2x, pl2x.move(Vector3d.kXAxis), false, ref bot_x);
            Point3dArray bot_pts = new Point3dArray();
            bot_pts.append(bot_y);
            bot_pts.append(bot_x);
            bot_pts.sort(ang);
            Point3d bot = bot_pts.getPt(1);

            VertexArray vl = null;
            // When the cut points line up within diff on x or on y, the end is a single segment;
            // otherwise it runs through the corner pl2x.
            if (Math.Abs(top.x - bot.x) < diff || Math.Abs(top.y - bot.y) < diff)
                vl = new VertexArray(new Vertex(top, bot));
            else
            {
                vl = new VertexArray(new Vertex(top, pl2x));
                vl.append(bot);
            }
            return vl;
        }

        private static double get_val(DataItem parm, string key, double f_top)
        {
            double val = 0.0;
            string str = "";
            // Returns f_top when PARM is missing, not a directory or lacks the key, and also when
            // the key holds no double but the string FROMSTRING. Example: DTOP absent gives
            // beam_top, DTOP 0.04 gives 0.04; any other string gives 0.0.
            if (parm == null || !parm.isDir() || parm.get(key) == null)
                val = f_top;
            else if (!parm.get(key, ref val) && parm.get(key, ref str) && str == "FROMSTRING")
                val = f_top;

            return val;
        }

        public static double get_val(DataItem parm, DataItem landing, string key)
        {
            double val = 0.0;
            bool use = true;
            if (parm != null && parm.isDir())
            {
                int flag = 1;
                // A missing IS_ flag counts as set; only an explicit 0 suppresses the value.
                // Example: IS_FLOOR = 0 returns 0.0 whatever LANDING/FLOOR holds.
                use = !parm.get("IS_" + key, ref flag) || flag != 0;
            }

            // With a null landing, or the flag set to 0, the result stays 0.0.
            if (use && landing != null)
                landing.get(key, ref val);

            return val;
        }
    }
}
