/*
 * Backs the renumbering-prefix and evaluation tabs of the elevation dialog. Each handler finds the
 * active tree entry from the stored "*ELEVATION*"/"ACT" index and opens that entry's building
 * data. It then either reads the data into the controls or writes an edited value back.
 * positioningDefaults and evaluationDefaults refill and enable the controls based on the entry's
 * TYPE and SUBTYPE, and evaluationDefaults also uses the stored evaluation mode; while either
 * runs, m_defaults_is_running is true so that guarded handlers skip their writes. Prefix boxes
 * save trimmed text under the entry's RENUMBER subtree, popup headers toggle the evaluation mode
 * and refresh, and action buttons put a code in m_ret and close the dialog.
 */
using DalreLor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace SolriNia.Dialoge
{
    public partial class ElevationDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Saves the panel prefix for the active entry when the box is validated, storing the
        /// trimmed text under RENUMBER/PANEL/PREFIX of its building data.
        /// </summary>
        private void panelPrefixTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Returns early while a defaults refresh is filling the controls, so values being
            // loaded are not written straight back.
            if (m_defaults_is_running)
                return;

            // The stored index of the active entry; it stays 0 if the setting yields nothing
            // different.
            int id = 0;
            Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref id);

            Ename[] fasS = new Ename[lstTv._treeMap.Values.Count];
            // Clamps the index into the entry range: with 5 entries a stored 7 becomes 4 and -2
            // becomes 0; with no entries Math.Min gives -1, Math.Max lifts it to 0, and the length
            // check below leaves bui as an empty Ename.
            id = Math.Max(0, Math.Min(id, fasS.Length - 1));
            // The index is applied to the order in which _treeMap.Values enumerates its entries.
            lstTv._treeMap.Values.CopyTo(fasS, 0);
            Ename bui = new Ename();
            if (fasS != null && fasS.Length > id)
                bui = fasS[id];

            DtaFilePointer _this = new DtaFilePointer();
            // The data is opened read-write only for a non-empty entry; otherwise the
            // default-constructed pointer is the one passed to set and close.
            if (!Ename.isNullOrEmpty(bui))
                _this = DtaFilePointer.open(DtaType._BUILDING_, DtaFilePointer.kReadWrite, bui);

            // Surrounding whitespace is dropped, so "  P1 " is stored as "P1" and a blank box is
            // stored as an empty string.
            string prefix = panelPrefixTb.Text.Trim();

            _this.set(new object[] { "RENUMBER", "PANEL", "PREFIX" }, prefix);

            // Writes the trimmed value back so the box shows exactly what was stored.
            panelPrefixTb.Text = prefix;

            // Each handler opens its own pointer and releases it here rather than keeping one open
            // across calls.
            DtaFilePointer.close(ref _this);
        }

        /// <summary>
        /// Same steps as panelPrefixTb_Validating, writing the frame prefix under
        /// RENUMBER/FRAME/PREFIX.
        /// </summary>
        private void framePrefixTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running)
                return;

            int id = 0;
            Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref id);

            Ename[] fasS = new Ename[lstTv._treeMap.Values.Count];
            id = Math.Max(0, Math.Min(id, fasS.Length - 1));
            lstTv._treeMap.Values.CopyTo(fasS, 0);
            Ename bui = new Ename();
            if (fasS != null && fasS.Length > id)
                bui = fasS[id];

            DtaFilePointer _this = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(bui))
                _this = DtaFilePointer.open(DtaType._BUILDING_, DtaFilePointer.kReadWrite, bui);

            string prefix = framePrefixTb.Text.Trim();

            // FRONT elevations read this key back into framePrefixTb in positioningDefaults.
            _this.set(new object[] { "RENUMBER", "FRAME", "PREFIX" }, prefix);

            framePrefixTb.Text = prefix;

            DtaFilePointer.close(ref _this);
        }

        /// <summary>
        /// Same steps as panelPrefixTb_Validating, writing the bar prefix.
        /// </summary>
        private void barPrefixTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running)
                return;

            int id = 0;
            Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref id);

            Ename[] fasS = new Ename[lstTv._treeMap.Values.Count];
            id = Math.Max(0, Math.Min(id, fasS.Length - 1));
            lstTv._treeMap.Values.CopyTo(fasS, 0);
            Ename bui = new Ename();
            if (fasS != null && fasS.Length > id)
                bui = fasS[id];

            DtaFilePointer _this = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(bui))
                _this = DtaFilePointer.open(DtaType._BUILDING_, DtaFilePointer.kReadWrite, bui);

            string prefix = barPrefixTb.Text.Trim();

            // BAR appears twice in the path, and positioningDefaults reads it back with the same
            // four keys.
            _this.set(new object[] { "RENUMBER", "BAR", "BAR", "PREFIX" }, prefix);

            barPrefixTb.Text = prefix;

            DtaFilePointer.close(ref _this);
        }

        /// <summary>
        /// Same steps as panelPrefixTb_Validating, writing the glazing prefix under
        /// RENUMBER/BAR/GLAZING/PREFIX.
        /// </summary>
        private void glazingPrefixTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running)
                return;

            int id = 0;
            Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref id);

            Ename[] fasS = new Ename[lstTv._treeMap.Values.Count];
            id = Math.Max(0, Math.Min(id, fasS.Length - 1));
            lstTv._treeMap.Values.CopyTo(fasS, 0);
            Ename bui = new Ename();
            if (fasS != null && fasS.Length > id)
                bui = fasS[id];

            DtaFilePointer _this = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(bui))
                _this = DtaFilePointer.open(DtaType._BUILDING_, DtaFilePointer.kReadWrite, bui);

            string prefix = glazingPrefixTb.Text.Trim();

            _this.set(new object[] { "RENUMBER", "BAR", "GLAZING", "PREFIX" }, prefix);

            glazingPrefixTb.Text = prefix;

            DtaFilePointer.close(ref _this);
        }

        /// <summary>
        /// Closes the dialog with result code 21 in m_ret, which records which action ended the
        /// dialog.
        /// </summary>
        private void applyBtn_Click(object sender, EventArgs e)
        {
            m_ret = 21;
            Close();
        }

        /// <summary>
        /// Resets all renumbering prefixes of the active entry and reloads the prefix controls;
        /// with no active entry it does nothing.
        /// </summary>
        private void resetBtn_Click(object sender, EventArgs e)
        {
            int id = 0;
            Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref id);

            Ename[] fasS = new Ename[lstTv._treeMap.Values.Count];
            id = Math.Max(0, Math.Min(id, fasS.Length - 1));
            lstTv._treeMap.Values.CopyTo(fasS, 0);
            Ename bui = new Ename();
            if (fasS != null && fasS.Length > id)
                bui = fasS[id];

            DtaFilePointer _this = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(bui))
            {
                _this = DtaFilePointer.open(DtaType._BUILDING_, DtaFilePointer.kReadWrite, bui);
                // Setting RENUMBER to null drops the whole subtree, so every prefix is cleared,
                // including those whose boxes are hidden for the current subtype.
                _this.set("RENUMBER", null);
                // Called after the subtree is cleared while the building data is still open.
                Main.frontBuildRenumberInit(bui);
                DtaFilePointer.close(ref _this);
                // Runs after the pointer is closed; positioningDefaults opens its own pointer and
                // refills the boxes from the reset data.
                positioningDefaults();
            }
        }

        /// <summary>
        /// Loads the prefix boxes, the entry label and the enabled states for the active entry
        /// according to its TYPE and, for elevations, its SUBTYPE.
        /// </summary>
        void positioningDefaults()
        {
            // Set first so the prefix Validating handlers ignore the text changes made below; it
            // is cleared only at the very end.
            m_defaults_is_running = true;

            int id = 0;
            Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref id);

            Ename[] fasS = new Ename[lstTv._treeMap.Values.Count];
            id = Math.Max(0, Math.Min(id, fasS.Length - 1));
            lstTv._treeMap.Values.CopyTo(fasS, 0);
            Ename bui = new Ename();
            if (fasS != null && fasS.Length > id)
                bui = fasS[id];

            DtaFilePointer _this = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(bui))
                _this = DtaFilePointer.open(DtaType._BUILDING_, DtaFilePointer.kReadWrite, bui);

            string type = "";
            // TYPE and SUBTYPE are read through a path whose first key is an empty string.
            _this.get(new object[] { "", "TYPE" }, ref type);
            string subtype = "";
            _this.get(new object[] { "", "SUBTYPE" }, ref subtype);
            // Every control starts enabled, so the branches below only need to disable the ones a
            // type does not support.
            transomBarPrefixTb.Enabled = transomGlazingPrefixTb.Enabled = mullionBarPrefixTb.Enabled = mullionGlazingPrefixTb.Enabled = true;
            receptorPrefixTb.Enabled = barPrefixTb.Enabled = glazingPrefixTb.Enabled = panelPrefixTb.Enabled = framePrefixTb.Enabled = true;
            applyBtn.Enabled = resetBtn.Enabled = true;

            // A project entry shows its NAME as the label, and all prefix boxes and both buttons
            // are cleared and disabled.
            if ("PROJECT" == type)
            {
                string name = "";
                _this.get("NAME", ref name);
                LabelLbl2.Text = name;
                transomBarPrefixTb.Text = transomGlazingPrefixTb.Text = mullionBarPrefixTb.Text = mullionGlazingPrefixTb.Text = "";
                receptorPrefixTb.Text = barPrefixTb.Text = glazingPrefixTb.Text = panelPrefixTb.Text = framePrefixTb.Text = "";
                transomBarPrefixTb.Enabled = transomGlazingPrefixTb.Enabled = mullionBarPrefixTb.Enabled = mullionGlazingPrefixTb.Enabled = false;
                receptorPrefixTb.Enabled = barPrefixTb.Enabled = glazingPrefixTb.Enabled = panelPrefixTb.Enabled = framePrefixTb.Enabled = false;
                applyBtn.Enabled = resetBtn.Enabled = false;
            }
            else if ("ELEVATION" == type)
            {
                DtaFilePointer assoc = new DtaFilePointer();
                if (!Ename.isNullOrEmpty(bui))
                {
                    // A second pointer on the same entry, opened as elevation data, supplies the
                    // item whose label is shown.
                    assoc = DtaFilePointer.open(DtaType._ELEVATION_, DtaFilePointer.kReadWrite, bui);
                    DataItem item = assoc.get();
                    string tag = "";
                    _this.get("TAG", ref tag);
                    // CPOS is set from this entry's TAG before Main.objLabel builds the label text
                    // from the item.
                    item.set("CPOS", tag);
                    LabelLbl2.Text = Main.objLabel(item);

                    // Called each time this tab is refreshed for an elevation, as well as after a
                    // reset.
                    Main.frontBuildRenumberInit(bui);
                    DtaFilePointer.close(ref assoc);
                }

                // An ELEM elevation loads only the bar, glazing and panel prefixes; boxes not
                // loaded in a branch keep whatever text they already had.
                if ("ELEM" == subtype)
                {
                    string prefix = "";
                    _this.get(new object[] { "RENUMBER", "BAR", "BAR", "PREFIX" }, ref prefix);
                    barPrefixTb.Text = prefix;

                    string prefix2 = "";
                    _this.get(new object[] { "RENUMBER", "BAR", "GLAZING", "PREFIX" }, ref prefix2);
                    glazingPrefixTb.Text = prefix2;

                    string prefix3 = "";
                    _this.get(new object[] { "RENUMBER", "PANEL", "PREFIX" }, ref prefix3);
                    panelPrefixTb.Text = prefix3;
                }
                else if ("FRONT" == subtype)
                {
                    string prefix = "";
                    _this.get(new object[] { "RENUMBER", "MULLION", "BAR", "PREFIX" }, ref prefix);
                    mullionBarPrefixTb.Text = prefix;

                    string prefix2 = "";
                    _this.get(new object[] { "RENUMBER", "MULLION", "GLAZING", "PREFIX" }, ref prefix2);
                    mullionGlazingPrefixTb.Text = prefix2;

                    string prefix3 = "";
                    _this.get(new object[] { "RENUMBER", "TRANSOM", "BAR", "PREFIX" }, ref prefix3);
                    transomBarPrefixTb.Text = prefix3;

                    string prefix4 = "";
                    _this.get(new object[] { "RENUMBER", "TRANSOM", "GLAZING", "PREFIX" }, ref prefix4);
                    transomGlazingPrefixTb.Text = prefix4;

                    string prefix5 = "";
                    _this.get(new object[] { "RENUMBER", "RECEPTOR", "BAR", "PREFIX" }, ref prefix5);
                    receptorPrefixTb.Text = prefix5;

                    string prefix6 = "";
                    _this.get(new object[] { "RENUMBER", "PANEL", "PREFIX" }, ref prefix6);
                    panelPrefixTb.Text = prefix6;

                    string prefix7 = "";
                    _this.get(new object[] { "RENUMBER", "FRAME", "PREFIX" }, ref prefix7);
                    framePrefixTb.Text = prefix7;
                }
                else
                {
                    string prefix = "";
                    _this.get(new object[] { "RENUMBER", "PANEL", "PREFIX" }, ref prefix);
                    panelPrefixTb.Text = prefix;

                    string prefix2 = "";
                    _this.get(new object[] { "RENUMBER", "BAR", "BAR", "PREFIX" }, ref prefix2);
                    barPrefixTb.Text = prefix2;
                }
            }
            else
            {
                // Any type other than PROJECT or ELEVATION, including an empty one, clears the
                // label and every box and disables all controls.
                LabelLbl2.Text = transomBarPrefixTb.Text = transomGlazingPrefixTb.Text = mullionBarPrefixTb.Text = mullionGlazingPrefixTb.Text = "";
                receptorPrefixTb.Text = barPrefixTb.Text = glazingPrefixTb.Text = panelPrefixTb.Text = framePrefixTb.Text = "";
                transomBarPrefixTb.Enabled = transomGlazingPrefixTb.Enabled = mullionBarPrefixTb.Enabled = mullionGlazingPrefixTb.Enabled = false;
                receptorPrefixTb.Enabled = barPrefixTb.Enabled = glazingPrefixTb.Enabled = panelPrefixTb.Enabled = framePrefixTb.Enabled = false;
                applyBtn.Enabled = resetBtn.Enabled = false;
            }

            DtaFilePointer.close(ref _this);

            // Cleared last, so the guarded handlers respond again only after every control has
            // been filled.
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Toggles the BAR evaluation mode and refreshes the evaluation tab.
        /// </summary>
        private void cplModalPopup1_InternalButton_Click(object sender, EventArgs e)
        {
            // Only this popup handler is guarded against firing during a defaults refresh.
            if (m_defaults_is_running)
                return;

            string mode = "";
            Main.cfgGet(new object[] { "*ELEVATION*", "EVAL", "MODE" }, ref mode);
            // Clicking while the mode is BAR stores null, which evaluationDefaults' switch treats
            // as the default case and closes every popup; any other mode switches to BAR.
            string newMode = ("BAR" != mode) ? "BAR" : null;
            Main.cfgSet(new object[] { "*ELEVATION*", "EVAL", "MODE" }, newMode);

            evaluationDefaults();
        }

        /// <summary>
        /// Closes the dialog with result code 42 in m_ret.
        /// </summary>
        private void barOutputBtn_Click(object sender, EventArgs e)
        {
            m_ret = 42;
            Close();
        }

        /// <summary>
        /// Closes the dialog with result code 45 in m_ret.
        /// </summary>
        private void barListBtn_Click(object sender, EventArgs e)
        {
            m_ret = 45;
            Close();
        }

        private void cplModalPopup2_InternalButton_Click(object sender, EventArgs e)
        {
            string mode = "";
            Main.cfgGet(new object[] { "*ELEVATION*", "EVAL", "MODE" }, ref mode);
            // Toggles the PANEL mode the same way: PANEL becomes null, and anything else becomes
            // PANEL.
            string newMode = ("PANEL" != mode) ? "PANEL" : null;
            Main.cfgSet(new object[] { "*ELEVATION*", "EVAL", "MODE" }, newMode);

            evaluationDefaults();
        }

        private void view0Radio2_Click(object sender, EventArgs e)
        {
            // The view setting is read back in evaluationDefaults, where only 0 and 1 check a
            // radio button.
            Main.cfgSet(new object[] { "*PANEL_EXT*", "VIEW" }, 0);
        }

        private void view1Radio2_Click(object sender, EventArgs e)
        {
            Main.cfgSet(new object[] { "*PANEL_EXT*", "VIEW" }, 1);
        }

        private void isDimChk_CheckedChanged_1(object sender, EventArgs e)
        {
            // Stored as 1 or 0 and read back as a bool for isDimChk.
            Main.cfgSet(new object[] { "*PANEL_EXT*", "DIM", "IS_DIM" }, isDimChk.Checked ? 1 : 0);
        }

        private void dimEditBtn_Click_1(object sender, EventArgs e)
        {
            // Opens the dimension-set dialog with the "ATH" key and this dialog's help topic.
            DlDimsetOutlADlg.cpl_dl_dimset_outl_a(true, "ATH", m_helpTopic);
        }

        private void isLabelChk_CheckedChanged_1(object sender, EventArgs e)
        {
            Main.cfgSet(new object[] { "*PANEL_EXT*", "LABEL", "IS_TXT" }, isLabelChk.Checked ? 1 : 0);
        }

        private void singleRadio_Click_1(object sender, EventArgs e)
        {
            // Each arrange radio stores its own value; evaluationDefaults reads it back and can
            // overwrite it with SINGLE.
            Main.cfgSet(new object[] { "*ELEVATION*", "PANEL", "ARRANGE" }, "SINGLE");
        }

        private void horRadio_Click_1(object sender, EventArgs e)
        {
            Main.cfgSet(new object[] { "*ELEVATION*", "PANEL", "ARRANGE" }, "HOR");
        }

        private void verRadio_Click_1(object sender, EventArgs e)
        {
            Main.cfgSet(new object[] { "*ELEVATION*", "PANEL", "ARRANGE" }, "VER");
        }

        private void panelOutputBtn_Click_1(object sender, EventArgs e)
        {
            // Closes the dialog with result code 41 in m_ret.
            m_ret = 41;
            Close();
        }

        private void panelListBtn_Click_1(object sender, EventArgs e)
        {
            // Closes the dialog with result code 44 in m_ret.
            m_ret = 44;
            Close();
        }

        private void cplModalPopup5_InternalButton_Click(object sender, EventArgs e)
        {
            string mode = "";
            Main.cfgGet(new object[] { "*ELEVATION*", "EVAL", "MODE" }, ref mode);
            // Toggles the BGR mode: BGR becomes null, and anything else becomes BGR.
            string newMode = ("BGR" != mode) ? "BGR" : null;
            Main.cfgSet(new object[] { "*ELEVATION*", "EVAL", "MODE" }, newMode);

            evaluationDefaults();
        }

        private void bgrListBtn_Click(object sender, EventArgs e)
        {
            // Closes the dialog with result code 47 in m_ret.
            m_ret = 47;
            Close();
        }

        private void cplModalPopup3_InternalButton_Click(object sender, EventArgs e)
        {
            string mode = "";
            Main.cfgGet(new object[] { "*ELEVATION*", "EVAL", "MODE" }, ref mode);
            // Toggles the ELEV mode: ELEV becomes null, and anything else becomes ELEV.
            string newMode = ("ELEV" != mode) ? "ELEV" : null;
            Main.cfgSet(new object[] { "*ELEVATION*", "EVAL", "MODE" }, newMode);

            evaluationDefaults();
        }

        private void elevListBtn_Click(object sender, EventArgs e)
        {
            // Closes the dialog with result code 46 in m_ret.
            m_ret = 46;
            Close();
        }

        private void cplModalPopup4_InternalButton_Click(object sender, EventArgs e)
        {
            string mode = "";
            Main.cfgGet(new object[] { "*ELEVATION*", "EVAL", "MODE" }, ref mode);
            // Toggles the FRONT_SCHEME mode; that popup is enabled only for FRONT subtypes in
            // evaluationDefaults.
            string newMode = ("FRONT_SCHEME" != mode) ? "FRONT_SCHEME" : null;
            Main.cfgSet(new object[] { "*ELEVATION*", "EVAL", "MODE" }, newMode);

            evaluationDefaults();
        }

        private void frontSchemeInsertBtn_Click(object sender, EventArgs e)
        {
            // Closes the dialog with result code 43 in m_ret.
            m_ret = 43;
            Close();
        }

        /// <summary>
        /// Refreshes the evaluation tab. It sets labels and enabled states by TYPE, then fills the
        /// section for the stored mode, applies the subtype and authorization limits, and finally
        /// opens the matching popup.
        /// </summary>
        void evaluationDefaults()
        {
            // Set for the whole refresh so the guarded popup handler cannot re-enter while
            // controls change.
            m_defaults_is_running = true;

            int id = 0;
            Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref id);

            Ename[] fasS = new Ename[lstTv._treeMap.Values.Count];
            id = Math.Max(0, Math.Min(id, fasS.Length - 1));
            lstTv._treeMap.Values.CopyTo(fasS, 0);
            Ename bui = new Ename();
            if (fasS != null && fasS.Length > id)
                bui = fasS[id];

            DtaFilePointer _this = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(bui))
                _this = DtaFilePointer.open(DtaType._BUILDING_, DtaFilePointer.kReadWrite, bui);

            string type = "";
            _this.get(new object[] { "", "TYPE" }, ref type);
            string subtype = "";
            _this.get(new object[] { "", "SUBTYPE" }, ref subtype);

            // Every display setting is read once up front and used by the mode branches below.
            bool isDim = false;
            Main.cfgGet(new object[] { "*PANEL_EXT*", "DIM", "IS_DIM" }, ref isDim);
            bool isLabel = false;
            Main.cfgGet(new object[] { "*PANEL_EXT*", "LABEL", "IS_TXT" }, ref isLabel);
            string arrange = "";
            Main.cfgGet(new object[] { "*ELEVATION*", "PANEL", "ARRANGE" }, ref arrange);
            int view = 0;
            Main.cfgGet(new object[] { "*PANEL_EXT*", "VIEW" }, ref view);
            string mode = "";
            Main.cfgGet(new object[] { "*ELEVATION*", "EVAL", "MODE" }, ref mode);

            // A project entry shows its NAME on all four labels, disables the output, list, option
            // and view controls, and clears the counts and error messages.
            if ("PROJECT" == type)
            {
                string name = "";
                _this.get("NAME", ref name);
                labelLbl1.Text = labelLbl3.Text = labelLbl4.Text = labelLbl5.Text = name;
                isLabelChk.Enabled = isDimChk.Enabled = dimEditBtn.Enabled = panelOutputBtn.Enabled = panelListBtn.Enabled = singleRadio.Enabled = horRadio.Enabled = verRadio.Enabled = view0Radio2.Enabled = view1Radio2.Enabled = barOutputBtn.Enabled = barListBtn.Enabled = false;
                infillsLbl3.Text = "";
                tagsLbl1.Text = tagsLbl3.Text = tagsLbl4.Text = tagsLbl5.Text = "";
                barsLbl1.Text = "";
                cplErrorMsg1.Visible = errorMsg.Visible = false;
                cplErrorMsg1.Text = errorMsg.Text = "";
            }
            else if ("ELEVATION" == type)
            {
                string tag = "";
                _this.get("TAG", ref tag);
                DtaFilePointer assoc = new DtaFilePointer();
                if (!Ename.isNullOrEmpty(bui))
                {
                    assoc = DtaFilePointer.open(DtaType._ELEVATION_, DtaFilePointer.kReadWrite, bui);
                    DataItem item = assoc.get();
                    // The label item gets its CPOS from the entry's TAG before the label text is
                    // built, as in positioningDefaults.
                    item.set("CPOS", tag);
                    item.get("BUILD");
                    labelLbl1.Text = labelLbl3.Text = labelLbl4.Text = labelLbl5.Text = Main.objLabel(item);
                    DtaFilePointer.close(ref assoc);
                }
                // Elevations start with these controls enabled; the mode branches and the
                // authorization check below may disable some of them again.
                isLabelChk.Enabled = isDimChk.Enabled = dimEditBtn.Enabled = panelOutputBtn.Enabled = panelListBtn.Enabled = singleRadio.Enabled = horRadio.Enabled = verRadio.Enabled = view0Radio2.Enabled = view1Radio2.Enabled = barOutputBtn.Enabled = barListBtn.Enabled = true;
            }
            else
            {
                // Any other type clears every label and message and disables the controls.
                labelLbl1.Text = labelLbl3.Text = labelLbl4.Text = labelLbl5.Text = "";
                infillsLbl3.Text = "";
                tagsLbl1.Text = tagsLbl3.Text = tagsLbl4.Text = tagsLbl5.Text = "";
                barsLbl1.Text = "";
                cplErrorMsg1.Visible = errorMsg.Visible = false;
                cplErrorMsg1.Text = errorMsg.Text = "";
                isLabelChk.Enabled = isDimChk.Enabled = dimEditBtn.Enabled = panelOutputBtn.Enabled = panelListBtn.Enabled = singleRadio.Enabled = horRadio.Enabled = verRadio.Enabled = view0Radio2.Enabled = view1Radio2.Enabled = barOutputBtn.Enabled = barListBtn.Enabled = false;
            }

            // ELEV mode needs a non-empty TYPE and counts the tagged elevations that belong to the
            // entry's project.
            if ("ELEV" == mode && type.Length > 0)
            {
                DataItem eleS = Main.elevationMap();
                Ename projH = new Ename();
                // A project entry is its own project; any other entry supplies its project through
                // its PROJECT key.
                if ("PROJECT" == type)
                    projH = bui;
                else
                    _this.get("PROJECT", ref projH);
                object[] keys = new object[0];
                // The count is the number of keys that the elevation map lists under projH.
                eleS.getKeyList(ref keys, projH);
                int eleC = keys.Length;
                string listen = "TAGGING";
                // The list setting is read with "TAGGING" preset and then written back, so it is
                // stored again each time this mode is shown.
                Main.cfgGet(new object[] { "*ELEVATION*", "EVAL", "LIST" }, ref listen);
                Main.cfgSet(new object[] { "*ELEVATION*", "EVAL", "LIST" }, listen);
                tagsLbl4.Text = eleC.ToString() + " " + Main.msgGet("ATH_BIM_029", "Kennung");
            }
            else if ("PANEL" == mode && "ELEVATION" == type)
            {
                // The check boxes are set from the stored settings; their CheckedChanged handlers
                // then store the same values again.
                isLabelChk.Checked = isLabel;
                isDimChk.Checked = isDim;

                DataItem panS = Main.elevationPanelMap(bui);

                int panC = 0, tagC = 0;

                var typeS = new object[0];
                if (panS != null)
                    panS.getKeyList(ref typeS);
                // Keys are enumerated as int at the first level and as string tags below, so keys
                // of any other type make the cast throw.
                foreach (int type2 in typeS)
                {
                    var tagS = new object[0];
                    if (panS != null)
                        panS.getKeyList(ref tagS, new object[] { type2, "TAG" });
                    foreach (string tag in tagS)
                    {
                        // Counts tags across all types and panels across all tags: two types with
                        // tags A and B holding 3 and 1 panels and tag C holding 2 give tagC 3 and
                        // panC 6.
                        ++tagC;
                        var panelS = new object[0];
                        if (panS != null)
                            panS.getKeyList(ref panelS, new object[] { type2, "TAG", tag, "PANEL" });
                        panC += panelS.Length;
                    }
                }

                // With exactly one tag, the arrangement is forced to SINGLE and saved, replacing
                // any stored HOR or VER.
                if (1 == tagC)
                {
                    arrange = "SINGLE";
                    Main.cfgSet(new object[] { "*ELEVATION*", "PANEL", "ARRANGE" }, arrange);
                }

                infillsLbl3.Text = panC.ToString() + " " + Main.msgGet("ATH_BIM_028", "Objekt");
                tagsLbl3.Text = tagC.ToString() + " " + Main.msgGet("ATH_BIM_029", "Kennung");
                // A stored view other than 0 or 1 leaves both radio buttons unchecked.
                view0Radio2.Checked = (0 == view);
                view1Radio2.Checked = (1 == view);
                if (type.Length > 0 && "PROJECT" != type)
                {
                    // An arrange value other than SINGLE, HOR or VER leaves the radio buttons as
                    // they were.
                    if ("SINGLE" == arrange)
                    {
                        singleRadio.Checked = true;
                        // With a single tag, only the single arrangement stays selectable.
                        horRadio.Enabled = (1 != tagC);
                        verRadio.Enabled = (1 != tagC);
                    }
                    else if ("HOR" == arrange)
                    {
                        singleRadio.Enabled = horRadio.Enabled = verRadio.Enabled = true;
                        horRadio.Checked = true;
                    }
                    else if ("VER" == arrange)
                    {
                        singleRadio.Enabled = horRadio.Enabled = verRadio.Enabled = true;
                        verRadio.Checked = true;
                    }
                }
            }
            else if ("BAR" == mode && "ELEVATION" == type)
            {
                // LOGI_ELEM shows an approximate-values warning and the bar count with output
                // disabled; the list button keeps the state set by the type branch.
                if ("LOGI_ELEM" == subtype)
                {
                    barOutputBtn.Enabled = false;
                    cplErrorMsg1.Visible = true;
                    cplErrorMsg1.Text = Main.msgGet("ATH_BIM_040", "Werte nur überschlägig");
                    Ename[] bars = Main.elevationBars(bui);
                    barsLbl1.Text = bars.Length.ToString() + " " + Main.msgGet("ATH_BIM_028", "Objekt");
                    tagsLbl1.Text = "";
                }
                else if ("FRONT" == subtype)
                {
                    Ename[] bars = Main.elevationBars(bui);
                    barsLbl1.Text = bars.Length.ToString() + " " + Main.msgGet("ATH_BIM_028", "Objekt");
                    tagsLbl1.Text = "";

                    // A FRONT elevation enables bar output and list only if Main.elevationBarsChk
                    // passes; otherwise both are disabled and a message is shown.
                    if (Main.elevationBarsChk(bui))
                    {
                        barOutputBtn.Enabled = true;
                        barListBtn.Enabled = true;
                        cplErrorMsg1.Visible = false;
                        cplErrorMsg1.Text = "";
                    }
                    else
                    {
                        barOutputBtn.Enabled = false;
                        barListBtn.Enabled = false;
                        cplErrorMsg1.Visible = true;
                        cplErrorMsg1.Text = Main.msgGet("ATH_BIM_041", "Keine Baugruppen");
                    }
                }
                else
                {
                    // Other subtypes show no bar figures and disable both bar buttons.
                    barsLbl1.Text = "";
                    tagsLbl1.Text = "";
                    barOutputBtn.Enabled = false;
                    barListBtn.Enabled = false;
                    cplErrorMsg1.Visible = false;
                    cplErrorMsg1.Text = "";
                }
            }
            else if ("BGR" == mode && "ELEVATION" == type)
            {
                if ("FRONT" == subtype)
                {
                    // Called before the order entries are listed; its return value is not used
                    // here.
                    Main.bgrElevationMap(bui);

                    Ename projH = new Ename();
                    _this.get("PROJECT", ref projH);

                    var lins = new object[0];
                    // The number of config directory entries under *BGR_ORDER* for the entry's
                    // project is shown, and the list button is enabled only when there is at least
                    // one.
                    Main.cfgDir(new object[] { "*BGR_ORDER*", projH }, ref lins);
                    int linC = lins.Length;

                    bgrListBtn.Enabled = linC > 0;
                    tagsLbl5.Text = linC.ToString() + " " + Main.msgGet("ATH_TABLE_012", "Artikel");
                }
                else
                {
                    bgrListBtn.Enabled = false;
                    tagsLbl5.Text = "";
                }
            }

            // The front-scheme popup is usable only for FRONT elevations, whatever the current
            // mode.
            cplModalPopup4.Enabled = ("FRONT" == subtype);

            // For ELEM and FRONT subtypes each button is AND-ed with the authorization result, so
            // the check can disable a button but never enable one.
            if ("ELEM" == subtype || "FRONT" == subtype)
            {
                barOutputBtn.Enabled = barOutputBtn.Enabled && Main.dlAuthorized(AthenaProducts.kEL);
                barListBtn.Enabled = barListBtn.Enabled && Main.dlAuthorized(AthenaProducts.kEL);
                panelOutputBtn.Enabled = panelOutputBtn.Enabled && Main.dlAuthorized(AthenaProducts.kEL);
                panelListBtn.Enabled = panelListBtn.Enabled && Main.dlAuthorized(AthenaProducts.kEL);
                elevListBtn.Enabled = elevListBtn.Enabled && Main.dlAuthorized(AthenaProducts.kEL);
            }

            // Expands the popup for the stored mode; null, an empty string or any unknown mode
            // closes every popup.
            switch (mode)
            {
                case "BAR":
                    cplFlowLayoutForPopup1.UpdateView(cplModalPopup1);
                    break;
                case "PANEL":
                    cplFlowLayoutForPopup1.UpdateView(cplModalPopup2);
                    break;
                case "BGR":
                    cplFlowLayoutForPopup1.UpdateView(cplModalPopup5);
                    break;
                case "ELEV":
                    cplFlowLayoutForPopup1.UpdateView(cplModalPopup3);
                    break;
                case "FRONT_SCHEME":
                    cplFlowLayoutForPopup1.UpdateView(cplModalPopup4);
                    break;
                default:
                    cplFlowLayoutForPopup1.CloseAll();
                    break;
            }

            DtaFilePointer.close(ref _this);

            m_defaults_is_running = false;
        }

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets the base form release
        /// its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
