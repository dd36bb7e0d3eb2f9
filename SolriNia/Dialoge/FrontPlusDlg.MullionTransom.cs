/*
 * Drives the mullion and transom tabs of the front dialog. Each action handler opens the front
 * object's data and the build object's data read-write, works out the current type, changes the
 * bar or glazing entries that the control key names, rebuilds the tab and then closes both
 * pointers. Integer types are read and written under "DIFFER" by their number, and any other type
 * under its own key. mullionDefaults refills the mullion controls from that data while
 * m_defaults_is_running is set, and both handlers return at once while the flag is set, so control
 * changes made during the refill are not written back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DalreLor;
using SolriNia;


namespace SolriNia.Dialoge
{
    public partial class FrontPlusDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Handles a change on the mullion tab, chosen by key: "mullionType", "isBar", "barEdit",
        /// "isGlazing" or "glazingEdit". Any other key only opens the data, renumbers the build and
        /// closes the data again. Every branch that changes data ends in mullionDefaults, so the
        /// controls always show the stored state and not the state the user clicked into.
        /// </summary>
        private void mullionAction(string key)
        {
            // mullionDefaults sets this flag while it assigns SelectedIndex and Checked, so events
            // raised by that refill end here instead of writing the data again.
            if (this.m_defaults_is_running)
            {
                return;
            }
            Ename special_ent;
            DtaFilePointer special_su;
            special_ent = new Ename();
            special_su = new DtaFilePointer();
            // If editObj returns false, special_su stays a freshly constructed pointer that was
            // never opened, and the reads and writes below go to that pointer.
            if (Main.editObj(ref special_ent, "FRONT"))
            {
                special_su = DtaFilePointer.open(DtaType.SU, DtaFilePointer.kReadWrite, special_ent, null);
            }
            Ename build_ent;
            DtaFilePointer build_su;
            build_ent = new Ename();
            // The build object comes from configuration, and its data is opened only when an
            // entity is stored there.
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref build_ent);
            build_su = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(build_ent))
            {
                build_su = DtaFilePointer.open(DtaType.SU, DtaFilePointer.kReadWrite, build_ent, null);
            }
            buildRenumberPrefix(build_su);
            DataItem mullionTypes_res = mullionTypes(special_su);
            object mullionType = "";
            // Starts from an empty string. If no type is stored, it tries again with an integer 0
            // as the target, so the type ends up as a stored value, a 0 or an empty string.
            if (!Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref mullionType))
            {
                mullionType = 0;
                Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref mullionType);
            }
            object[] mullionType_keys = new object[0];
            if (mullionTypes_res != null)
            {
                mullionTypes_res.getKeyList(ref mullionType_keys);
            }
            // Array.IndexOf compares with Equals, so a boxed 2 matches the key 2 but not the
            // string "2". When the stored type is not among the offered keys, the first key is
            // used instead. For keys {k0, k1} and a stored value that is neither, the type becomes
            // k0. With no keys, the stored value is kept.
            if (mullionType_keys.Length > 0 && System.Array.IndexOf(mullionType_keys, mullionType) == -1)
            {
                mullionType = mullionType_keys[(int)(0)];
            }
            Ename mullionBar1_obj;
            Ename mullionGlazing1_obj;
            DataItem mullionBar1_parm;
            DataItem mullionGlazing1_parm;
            mullionBar1_obj = new Ename();
            mullionGlazing1_obj = new Ename();
            mullionBar1_parm = new DataItem();
            mullionGlazing1_parm = new DataItem();
            // Integer types are single numbered entries under MULLION/DIFFER/n. Other keys, such
            // as "INT", sit directly under MULLION.
            if (mullionType.GetType() == typeof(int))
            {
                special_su.get(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "OBJ" }, ref mullionBar1_obj);
                mullionBar1_parm = special_su.get(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "PARM" });
                special_su.get(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "OBJ" }, ref mullionGlazing1_obj);
                mullionGlazing1_parm = special_su.get(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "PARM" });
            }
            else
            {
                special_su.get(new object[] { "MULLION", mullionType, "BAR", "OBJ" }, ref mullionBar1_obj);
                mullionBar1_parm = special_su.get(new object[] { "MULLION", mullionType, "BAR", "PARM" });
                special_su.get(new object[] { "MULLION", mullionType, "GLAZING", "OBJ" }, ref mullionGlazing1_obj);
                mullionGlazing1_parm = special_su.get(new object[] { "MULLION", mullionType, "GLAZING", "PARM" });
            }
            if (key == "mullionType")
            {
                // The list box is filled by mullionDefaults in getKeyList order, so the selected
                // row's index is also the position of its key in that list.
                int mullionTypeLb_index = this.mullionTypeLb.SelectedIndex;
                object[] mullionType_keys2 = new object[0];
                if (mullionTypes_res != null)
                {
                    mullionTypes_res.getKeyList(ref mullionType_keys2);
                }
                object new_mullionType = mullionType_keys2[(int)(mullionTypeLb_index)];
                if (new_mullionType != mullionType)
                {
                    // The new type is stored in configuration first, because mullionDefaults reads
                    // the current type from there and not from the list box.
                    Main.cfgSet(new object[] { "*FRONT*", "MULLION", "TYPE" }, new_mullionType);
                    this.mullionDefaults();
                }
            }
            else if (key == "isBar")
            {
                DataItem parameters1b = null;
                if (this.isBarMullionTabChk.Checked)
                {
                    // A type without a bar yet offers the bar chosen last on either tab as the
                    // starting point of the selection.
                    if (Ename.isNullOrEmpty(mullionBar1_obj))
                    {
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, ref mullionBar1_obj);
                    }
                    Ename bar1_obj = new Ename();
                    bar1_obj = LspDlg.ObjSelect("BAR", mullionBar1_obj, this.Handle.ToInt64());
                    // An empty result, as when nothing is picked, changes no data. mullionDefaults
                    // at the end still runs and sets the checkbox from the data, so it goes back
                    // to unchecked.
                    if (!Ename.isNullOrEmpty(bar1_obj))
                    {
                        parameters1b = ath.barParmGet(bar1_obj);
                        // Stores the pick as the last bar. transomAction reads the same entry, so
                        // a bar chosen on one tab becomes the starting point on the other.
                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, bar1_obj);
                        if (mullionType.GetType() == typeof(int))
                        {
                            special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "OBJ" }, bar1_obj);
                            special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "PARM" }, parameters1b);
                        }
                        else
                        {
                            special_su.lobjSet(new object[] { "MULLION", mullionType, "BAR", "OBJ" }, bar1_obj);
                            special_su.lobjSet(new object[] { "MULLION", mullionType, "BAR", "PARM" }, parameters1b);
                        }
                    }
                }
                else if (mullionType.GetType() == typeof(int))
                {
                    // When the checkbox is cleared, both the object and its parameters for the
                    // current type are set to null, and mullionDefaults then shows no bar for that
                    // type.
                    special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "OBJ" }, null);
                    special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "PARM" }, null);
                }
                else
                {
                    special_su.lobjSet(new object[] { "MULLION", mullionType, "BAR", "OBJ" }, null);
                    special_su.lobjSet(new object[] { "MULLION", mullionType, "BAR", "PARM" }, null);
                }
                this.mullionDefaults();
            }
            else if (key == "barEdit")
            {
                // Unlike "isBar", editing skips the last-used fallback and does not update
                // LAST_OBJ. It starts from the type's current bar and rebuilds only when something
                // was picked.
                DataItem parameters2b = null;
                Ename bar1_obj = new Ename();
                bar1_obj = LspDlg.ObjSelect("BAR", mullionBar1_obj, this.Handle.ToInt64());
                if (!Ename.isNullOrEmpty(bar1_obj))
                {
                    parameters2b = ath.barParmGet(bar1_obj);
                    if (mullionType.GetType() == typeof(int))
                    {
                        special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "OBJ" }, bar1_obj);
                        special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "PARM" }, parameters2b);
                    }
                    else
                    {
                        special_su.lobjSet(new object[] { "MULLION", mullionType, "BAR", "OBJ" }, bar1_obj);
                        special_su.lobjSet(new object[] { "MULLION", mullionType, "BAR", "PARM" }, parameters2b);
                    }
                    this.mullionDefaults();
                }
            }
            else if (key == "isGlazing")
            {
                DataItem parameters1g = null;
                if (this.isGlazingMullionTabChk.Checked)
                {
                    // Same pattern as the bar branch, but the fallback and the update use the
                    // LAST_OBJ/GLAZING entry.
                    if (Ename.isNullOrEmpty(mullionGlazing1_obj))
                    {
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, ref mullionGlazing1_obj);
                    }
                    Ename glazing1_obj = new Ename();
                    // The pick for glazing uses the same ObjSelect call as for bars, and its
                    // parameters come from ath.barParmGet as well.
                    glazing1_obj = LspDlg.ObjSelect("BAR", mullionGlazing1_obj, this.Handle.ToInt64());
                    if (!Ename.isNullOrEmpty(glazing1_obj))
                    {
                        parameters1g = ath.barParmGet(glazing1_obj);
                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, glazing1_obj);
                        if (mullionType.GetType() == typeof(int))
                        {
                            special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "OBJ" }, glazing1_obj);
                            special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "PARM" }, parameters1g);
                        }
                        else
                        {
                            special_su.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "OBJ" }, glazing1_obj);
                            special_su.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "PARM" }, parameters1g);
                        }
                    }
                }
                else if (mullionType.GetType() == typeof(int))
                {
                    // Clearing the glazing checkbox nulls the glazing object and parameters for
                    // the current type. Any bar entries are kept.
                    special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "OBJ" }, null);
                    special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "PARM" }, null);
                }
                else
                {
                    special_su.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "OBJ" }, null);
                    special_su.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "PARM" }, null);
                }
                this.mullionDefaults();
            }
            else if (key == "glazingEdit")
            {
                // Reselects the glazing starting from the current object. Data is written and the
                // tab rebuilt only when the pick is not empty.
                DataItem parameters2g = null;
                Ename glazing1_obj = new Ename();
                glazing1_obj = LspDlg.ObjSelect("BAR", mullionGlazing1_obj, this.Handle.ToInt64());
                if (!Ename.isNullOrEmpty(glazing1_obj))
                {
                    parameters2g = ath.barParmGet(glazing1_obj);
                    if (mullionType.GetType() == typeof(int))
                    {
                        special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "OBJ" }, glazing1_obj);
                        special_su.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "PARM" }, parameters2g);
                    }
                    else
                    {
                        special_su.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "OBJ" }, glazing1_obj);
                        special_su.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "PARM" }, parameters2g);
                    }
                    this.mullionDefaults();
                }
            }
            // Both pointers are closed on every path, including the early ones where no key
            // matched.
            DtaFilePointer.close(ref build_su);
            DtaFilePointer.close(ref special_su);
        }
        /// <summary>
        /// Refills the whole mullion tab from the front data. It resolves and saves the type, lists
        /// the types with markers, selects the current one, shows its width, depth, bar and
        /// glazing, works out which axes to highlight and redraws the front preview. The flag is
        /// set at the start and cleared only after both pointers are closed.
        /// </summary>
        private void mullionDefaults()
        {
            // Set before any control is touched. The SelectedIndex and Checked assignments below
            // raise events that would otherwise re-enter mullionAction.
            this.m_defaults_is_running = true;
            Ename special_ent;
            DtaFilePointer special_su;
            special_ent = new Ename();
            special_su = new DtaFilePointer();
            if (Main.editObj(ref special_ent, "FRONT"))
            {
                special_su = DtaFilePointer.open(DtaType.SU, DtaFilePointer.kReadWrite, special_ent, null);
            }
            Ename build_ent;
            build_ent = new Ename();
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref build_ent);
            DtaFilePointer build_su;
            build_su = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(build_ent))
            {
                build_su = DtaFilePointer.open(DtaType.SU, DtaFilePointer.kReadWrite, build_ent, null);
            }
            bool mullionEqual = false;
            special_su.lobjGet(new object[] { "MULLION", "EQUAL" }, ref mullionEqual);
            DataItem mullionTypes_res = mullionTypes(special_su);
            object mullionType = "";
            // Resolves the type the same way mullionAction does: stored value, then integer 0,
            // then the first offered key when the value is not among the keys.
            if (!Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref mullionType))
            {
                mullionType = 0;
                Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref mullionType);
            }
            object[] mullionType_keys = new object[0];
            if (mullionTypes_res != null)
            {
                mullionTypes_res.getKeyList(ref mullionType_keys);
            }
            if (mullionType_keys.Length > 0 && System.Array.IndexOf(mullionType_keys, mullionType) == -1)
            {
                mullionType = mullionType_keys[(int)(0)];
            }
            // Writes the resolved type back, so a fallback to the first key becomes the stored
            // type for later calls.
            Main.cfgSet(new object[] { "*FRONT*", "MULLION", "TYPE" }, mullionType);
            this.mullionTypeLb.Items.Clear();
            object[] mullionTypes_keys = new object[0];
            if (mullionTypes_res != null)
            {
                mullionTypes_res.getKeyList(ref mullionTypes_keys);
            }
            // Each row shows two marker columns, a tab and the type's display text, which is the
            // value mullionTypes_res holds for the key. A type with a bar object but no glazing
            // gives "* \t" followed by the text, and one with neither gives two spaces.
            foreach (object typeKey in mullionTypes_keys)
            {
                string mullionType_keys2 = "";
                mullionTypes_res.get(typeKey, ref mullionType_keys2);
                bool barFromRef1 = false;
                Ename bar1_obj = new Ename();
                // Integer keys are looked up under DIFFER and others directly under MULLION, the
                // same split used for the current type.
                if (typeKey.GetType() == typeof(int))
                {
                    barFromRef1 = special_su.get(new object[] { "MULLION", "DIFFER", typeKey, "BAR", "OBJ" }, ref bar1_obj);
                }
                else
                {
                    barFromRef1 = special_su.get(new object[] { "MULLION", typeKey, "BAR", "OBJ" }, ref bar1_obj);
                }
                bool glazingFromRef1 = false;
                Ename glazing1_obj = new Ename();
                if (typeKey.GetType() == typeof(int))
                {
                    glazingFromRef1 = special_su.get(new object[] { "MULLION", "DIFFER", typeKey, "GLAZING", "OBJ" }, ref glazing1_obj);
                }
                else
                {
                    glazingFromRef1 = special_su.get(new object[] { "MULLION", typeKey, "GLAZING", "OBJ" }, ref glazing1_obj);
                }
                mullionType_keys2 = (barFromRef1 ? "*" : " ") + (glazingFromRef1 ? "*" : " ") + "\t" + mullionType_keys2;
                this.mullionTypeLb.Items.Add(mullionType_keys2);
            }
            // The length check skips selection when the type is still the empty default. Otherwise
            // the row whose position matches the key's position is selected.
            if (mullionType.ToString().Length > 0 && CplArray.Contains(mullionTypes_keys, mullionType))
            {
                this.mullionTypeLb.SelectedIndex = CplArray.IndexOf(mullionTypes_keys, mullionType);
            }
            Ename mullionBar1_obj = new Ename();
            Ename mullionGlazing1_obj = new Ename();
            DataItem muiitionBar1_parm = new DataItem();
            DataItem mullionGlazing1_parm = new DataItem();
            double mullionWidth = 0.0;
            double mullionDepth = 0.0;
            // Reads the bar, the glazing and their parameters, plus the width and depth for the
            // current type. Width and depth stay 0.0 when not stored.
            if (mullionType.GetType() == typeof(int))
            {
                special_su.get(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "OBJ" }, ref mullionBar1_obj);
                muiitionBar1_parm = special_su.get(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "PARM" });
                special_su.lobjGet(new object[] { "MULLION", "DIFFER", mullionType, "WIDTH" }, ref mullionWidth);
                special_su.lobjGet(new object[] { "MULLION", "DIFFER", mullionType, "DEPTH" }, ref mullionDepth);
                special_su.get(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "OBJ" }, ref mullionGlazing1_obj);
                mullionGlazing1_parm = special_su.get(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "PARM" });
            }
            else
            {
                special_su.get(new object[] { "MULLION", mullionType, "BAR", "OBJ" }, ref mullionBar1_obj);
                muiitionBar1_parm = special_su.get(new object[] { "MULLION", mullionType, "BAR", "PARM" });
                special_su.lobjGet(new object[] { "MULLION", mullionType, "WIDTH" }, ref mullionWidth);
                special_su.lobjGet(new object[] { "MULLION", mullionType, "DEPTH" }, ref mullionDepth);
                special_su.get(new object[] { "MULLION", mullionType, "GLAZING", "OBJ" }, ref mullionGlazing1_obj);
                mullionGlazing1_parm = special_su.get(new object[] { "MULLION", mullionType, "GLAZING", "PARM" });
            }
            string mullionWidthLbl = "";
            // The displayed value is the stored value times m_scale. A stored width of 0.05 with
            // m_scale 1000 is formatted from 50.
            Methods.LabelFormatVal(ref mullionWidthLbl, mullionWidth * this.m_scale, "kFloat", 1, (lFormat)this.getFormat(), false);
            this.widthMullionTabLbl.Text = mullionWidthLbl;
            string mullionDepthLbl = "";
            Methods.LabelFormatVal(ref mullionDepthLbl, mullionDepth * this.m_scale, "kFloat", 1, (lFormat)this.getFormat(), false);
            this.depthMullionTabLbl.Text = mullionDepthLbl;
            // Each checkbox and label follows whether its object exists. The preview shows when at
            // least one object exists and is hidden only when both are empty.
            if (!Ename.isNullOrEmpty(mullionBar1_obj) || !Ename.isNullOrEmpty(mullionGlazing1_obj))
            {
                if (!Ename.isNullOrEmpty(mullionBar1_obj))
                {
                    this.isBarMullionTabChk.Checked = true;
                    this.barLabelMullionTabLbl.Text = Main.lobjLabel(mullionBar1_obj, "-1");
                }
                else
                {
                    this.isBarMullionTabChk.Checked = false;
                    this.barLabelMullionTabLbl.Text = "";
                }
                if (!Ename.isNullOrEmpty(mullionGlazing1_obj))
                {
                    this.isGlazingMullionTabChk.Checked = true;
                    this.glazingLabelMullionTabLbl.Text = Main.lobjLabel(mullionGlazing1_obj, "-1");
                }
                else
                {
                    this.isGlazingMullionTabChk.Checked = false;
                    this.glazingLabelMullionTabLbl.Text = "";
                }
                this.barImgMullionTabDp.Visible = true;
                // Either object may be empty here, and the other one's object and parameters are
                // still passed.
                imageBarFront(this.barImgMullionTabDp, mullionBar1_obj, muiitionBar1_parm, mullionGlazing1_obj, mullionGlazing1_parm);
            }
            else
            {
                this.isBarMullionTabChk.Checked = false;
                this.barLabelMullionTabLbl.Text = "";
                this.isGlazingMullionTabChk.Checked = false;
                this.glazingLabelMullionTabLbl.Text = "";
                this.barImgMullionTabDp.Visible = false;
            }
            // Collects the axis numbers that the front preview receives as MULLION/ACT.
            int[] mullionAxis = new int[0];
            int mullionInt_nbr = 0;
            special_su.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref mullionInt_nbr);
            // With NBR inner axes numbered from 1, the outer axes are 0 and NBR+1. For NBR 3, the
            // outer axes are 0 and 4.
            int mullionOuter_limit = mullionInt_nbr + 1;

            if (mullionType.GetType() == typeof(int))
            {
                // A numbered type highlights only its own axis. The type 2 gives {2}.
                mullionAxis = new int[] { (int)(mullionType) };
            }
            else if (mullionType.GetType() == typeof(string) && "INT" == (string)mullionType)
            {
                // For "INT", each inner axis 1..NBR is kept unless it has its own entry under
                // DIFFER. For NBR 3 with DIFFER holding 2, the axes are {1, 3}. The DIFFER listing
                // is read again on each pass.
                int mullionInt_i = 0;
                for (mullionInt_i = 0; mullionInt_i < mullionInt_nbr; mullionInt_i++)
                {
                    object[] mullionDifId = new object[0];
                    if (special_su != null)
                    {
                        special_su.dir(new object[] { "MULLION", "DIFFER" }, ref mullionDifId);
                    }
                    if (!CplArray.Contains(mullionDifId, (object)(mullionInt_i + 1)))
                    {
                        mullionAxis = CplArray.Append(mullionAxis, mullionInt_i + 1);
                    }
                }
            }
            else
            {
                // Any other type covers the two outer axes, minus those with a DIFFER entry. For
                // NBR 3 with DIFFER holding 0, only {4} remains.
                object[] outerAxis_list = new object[] { 0, mullionOuter_limit };
                foreach (int mullionAxis_i in outerAxis_list)
                {
                    object[] mullionDifId = new object[0];
                    if (special_su != null)
                    {
                        special_su.dir(new object[] { "MULLION", "DIFFER" }, ref mullionDifId);
                    }
                    if (!CplArray.Contains(mullionDifId, (object)mullionAxis_i))
                    {
                        mullionAxis = CplArray.Append(mullionAxis, mullionAxis_i);
                    }
                }
            }
            DataItem parameters1 = new DataItem();
            parameters1.set("MODE", "MULLION");
            parameters1.set(new object[] { "MULLION", "REL" }, "AXIS");
            DataItem mullionAction_run;
            DataItem mullionInt_type;
            DataItem mullionAction_mode;
            // The three variables all refer to parameters1, so each set below adds to the one
            // DataItem that imageFront receives. MULLION/TYPE is set to "INT" whatever the current
            // type is.
            mullionAction_run = parameters1;
            mullionAction_run.set(new object[] { "MULLION", "ACT" }, mullionAxis);
            mullionInt_type = parameters1;
            mullionInt_type.set(new object[] { "MULLION", "TYPE" }, "INT");
            mullionAction_mode = parameters1;
            mullionAction_mode.set(new object[] { "MULLION", "MODE" }, "AXIS");

            // Draws the front with the collected axes while the front data is still open, before
            // it is closed below.
            this.imageFront(special_su, mullionAction_run);
            DtaFilePointer.close(ref build_su);
            DtaFilePointer.close(ref special_su);
            // Cleared last, so events raised by any step above are still ignored by the action
            // handlers.
            this.m_defaults_is_running = false;
        }
        /// <summary>
        /// Handles a change on the transom tab with the same keys and steps as mullionAction. It
        /// uses TRANSOM data entries, the TRANSOM/TYPE configuration entry, the transom controls
        /// and transomDefaults for the rebuild. It shares the LAST_OBJ/BAR and LAST_OBJ/GLAZING
        /// entries with the mullion tab.
        /// </summary>
        private void transomAction(string key)
        {
            // Returns at once while the flag is set, like mullionAction.
            if (this.m_defaults_is_running)
            {
                return;
            }
            Ename special_ent;
            DtaFilePointer special_su;
            special_ent = new Ename();
            special_su = new DtaFilePointer();
            if (Main.editObj(ref special_ent, "FRONT"))
            {
                special_su = DtaFilePointer.open(DtaType.SU, DtaFilePointer.kReadWrite, special_ent, null);
            }
            Ename build_ent;
            DtaFilePointer build_su;
            build_ent = new Ename();
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref build_ent);
            build_su = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(build_ent))
            {
                build_su = DtaFilePointer.open(DtaType.SU, DtaFilePointer.kReadWrite, build_ent, null);
            }
            buildRenumberPrefix(build_su);
            DataItem transomTypes_res = transomTypes(special_su);
            object transomType = "";

            // An empty string first, then an integer 0 if nothing is stored under TRANSOM/TYPE.
            if (!Main.cfgGet(new object[] { "*FRONT*", "TRANSOM", "TYPE" }, ref transomType))
            {
                transomType = 0;
                Main.cfgGet(new object[] { "*FRONT*", "TRANSOM", "TYPE" }, ref transomType);
            }

            object[] transomType_keys = new object[0];
            if (transomTypes_res != null)
            {
                transomTypes_res.getKeyList(ref transomType_keys);
            }
            // Falls back to the first key of transomTypes when the stored type is not one of them.
            // Matching uses Equals, so the integer 1 and the string "1" differ.
            if (transomType_keys.Length > 0 && System.Array.IndexOf(transomType_keys, transomType) == -1)
            {
                transomType = transomType_keys[(int)(0)];
            }
            Ename transomBar1_obj;
            Ename transomGlazing1_obj;
            DataItem transomBar1_parm;
            DataItem transomGlazing1_parm;
            transomBar1_obj = new Ename();
            transomGlazing1_obj = new Ename();
            transomBar1_parm = new DataItem();
            transomGlazing1_parm = new DataItem();
            // Numbered transom types are read from TRANSOM/DIFFER/n, and other keys directly from
            // TRANSOM.
            if (transomType.GetType() == typeof(int))
            {
                special_su.get(new object[] { "TRANSOM", "DIFFER", transomType, "BAR", "OBJ" }, ref transomBar1_obj);
                transomBar1_parm = special_su.get(new object[] { "TRANSOM", "DIFFER", transomType, "BAR", "PARM" });
                special_su.get(new object[] { "TRANSOM", "DIFFER", transomType, "GLAZING", "OBJ" }, ref transomGlazing1_obj);
                transomGlazing1_parm = special_su.get(new object[] { "TRANSOM", "DIFFER", transomType, "GLAZING", "PARM" });
            }
            else
            {
                special_su.get(new object[] { "TRANSOM", transomType, "BAR", "OBJ" }, ref transomBar1_obj);
                transomBar1_parm = special_su.get(new object[] { "TRANSOM", transomType, "BAR", "PARM" });
                special_su.get(new object[] { "TRANSOM", transomType, "GLAZING", "OBJ" }, ref transomGlazing1_obj);
                transomGlazing1_parm = special_su.get(new object[] { "TRANSOM", transomType, "GLAZING", "PARM" });
            }

            if (key == "transomType")
            {
                int transomTypeLb_index = this.transomTypeLb.SelectedIndex;

                object[] transomType_keys2 = new object[0];
                if (transomTypes_res != null)
                {
                    transomTypes_res.getKeyList(ref transomType_keys2);
                }
                // The row index selects the key at the same position, following the order in which
                // transomTypes lists its keys.
                object new_transomType = transomType_keys2[(int)(transomTypeLb_index)];
                if (new_transomType != transomType)
                {
                    // Saved to configuration before transomDefaults runs.
                    Main.cfgSet(new object[] { "*FRONT*", "TRANSOM", "TYPE" }, new_transomType);
                    this.transomDefaults();
                }
            }
            else if (key == "isBar")
            {
                DataItem parameters1b = null;
                if (this.isBarTransomTabChk.Checked)
                {
                    // Without a current bar, the selection starts from the last bar chosen on
                    // either tab.
                    if (Ename.isNullOrEmpty(transomBar1_obj))
                    {
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, ref transomBar1_obj);
                    }
                    Ename bar1_obj = new Ename();
                    bar1_obj = LspDlg.ObjSelect("BAR", transomBar1_obj, this.Handle.ToInt64());
                    // An empty pick changes nothing, but transomDefaults still runs at the end of
                    // the branch.
                    if (!Ename.isNullOrEmpty(bar1_obj))
                    {
                        parameters1b = ath.barParmGet(bar1_obj);
                        // Updates the shared last-bar entry, which mullionAction also reads.
                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, bar1_obj);
                        if (transomType.GetType() == typeof(int))
                        {
                            special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "BAR", "OBJ" }, bar1_obj);
                            special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "BAR", "PARM" }, parameters1b);
                        }
                        else
                        {
                            special_su.lobjSet(new object[] { "TRANSOM", transomType, "BAR", "OBJ" }, bar1_obj);
                            special_su.lobjSet(new object[] { "TRANSOM", transomType, "BAR", "PARM" }, parameters1b);
                        }
                    }
                }
                else if (transomType.GetType() == typeof(int))
                {
                    // Clearing the checkbox nulls the current type's bar object and parameters.
                    special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "BAR", "OBJ" }, null);
                    special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "BAR", "PARM" }, null);
                }
                else
                {
                    special_su.lobjSet(new object[] { "TRANSOM", transomType, "BAR", "OBJ" }, null);
                    special_su.lobjSet(new object[] { "TRANSOM", transomType, "BAR", "PARM" }, null);
                }

                this.transomDefaults();
            }
            else if (key == "barEdit")
            {
                DataItem parameters2b = null;
                Ename bar1_obj = new Ename();
                // Edits start from the current bar. The shared last-bar entry is not updated, and
                // the data changes only on a non-empty pick.
                bar1_obj = LspDlg.ObjSelect("BAR", transomBar1_obj, this.Handle.ToInt64());
                if (!Ename.isNullOrEmpty(bar1_obj))
                {
                    parameters2b = ath.barParmGet(bar1_obj);
                    if (transomType.GetType() == typeof(int))
                    {
                        special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "BAR", "OBJ" }, bar1_obj);
                        special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "BAR", "PARM" }, parameters2b);
                    }
                    else
                    {
                        special_su.lobjSet(new object[] { "TRANSOM", transomType, "BAR", "OBJ" }, bar1_obj);
                        special_su.lobjSet(new object[] { "TRANSOM", transomType, "BAR", "PARM" }, parameters2b);
                    }
                    this.transomDefaults();
                }
            }
            else if (key == "isGlazing")
            {
                DataItem parameters1g = null;
                if (this.isGlazingTransomTabChk.Checked)
                {
                    // Falls back to the shared last-glazing entry when the type has no glazing
                    // yet.
                    if (Ename.isNullOrEmpty(transomGlazing1_obj))
                    {
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, ref transomGlazing1_obj);
                    }
                    Ename glazing1_obj = new Ename();
                    glazing1_obj = LspDlg.ObjSelect("BAR", transomGlazing1_obj, this.Handle.ToInt64());
                    if (!Ename.isNullOrEmpty(glazing1_obj))
                    {
                        parameters1g = ath.barParmGet(glazing1_obj);
                        // Records the glazing pick for both tabs.
                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, glazing1_obj);
                        if (transomType.GetType() == typeof(int))
                        {
                            special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "GLAZING", "OBJ" }, glazing1_obj);
                            special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "GLAZING", "PARM" }, parameters1g);
                        }
                        else
                        {
                            special_su.lobjSet(new object[] { "TRANSOM", transomType, "GLAZING", "OBJ" }, glazing1_obj);
                            special_su.lobjSet(new object[] { "TRANSOM", transomType, "GLAZING", "PARM" }, parameters1g);
                        }
                    }
                }
                else if (transomType.GetType() == typeof(int))
                {
                    // Clears the glazing object and parameters. Bar entries stay as they are.
                    special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "GLAZING", "OBJ" }, null);
                    special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "GLAZING", "PARM" }, null);
                }
                else
                {
                    special_su.lobjSet(new object[] { "TRANSOM", transomType, "GLAZING", "OBJ" }, null);
                    special_su.lobjSet(new object[] { "TRANSOM", transomType, "GLAZING", "PARM" }, null);
                }
                this.transomDefaults();
            }
            else if (key == "glazingEdit")
            {
                DataItem parameters2g = null;
                Ename glazing1_obj = new Ename();
                // Reselects the glazing. Data is written and the tab rebuilt only when the result
                // is not empty.
                glazing1_obj = LspDlg.ObjSelect("BAR", transomGlazing1_obj, this.Handle.ToInt64());
                if (!Ename.isNullOrEmpty(glazing1_obj))
                {
                    parameters2g = ath.barParmGet(glazing1_obj);
                    if (transomType.GetType() == typeof(int))
                    {
                        special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "GLAZING", "OBJ" }, glazing1_obj);
                        special_su.lobjSet(new object[] { "TRANSOM", "DIFFER", transomType, "GLAZING", "PARM" }, parameters2g);
                    }
                    else
                    {
                        special_su.lobjSet(new object[] { "TRANSOM", transomType, "GLAZING", "OBJ" }, glazing1_obj);
                        special_su.lobjSet(new object[] { "TRANSOM", transomType, "GLAZING", "PARM" }, parameters2g);
                    }
                    this.transomDefaults();
                }
            }
            // Closes both pointers on every path through the handler.
            DtaFilePointer.close(ref build_su);
            DtaFilePointer.close(ref special_su);
        }
    }
}
