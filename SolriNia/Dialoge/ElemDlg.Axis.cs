/*
 * Handles the axis section of the element dialog, whose settings all live in the "*ELEM*"
 * configuration tree. ath_elem_axis_action receives a key naming the control that changed. It
 * rebuilds the current tree name, the axis list and the active axis from the configuration, then
 * writes the new value through cfgSet, either to one axis or to a group of axes. It ends by
 * calling ath_elem_axis_defaults, which reads everything back, fills and enables the controls,
 * caches REL/LEN/LEN0 for the next input and redraws the element image. The m_defaults_is_running
 * flag is set while the refresh runs, and the action handler returns at once whenever the flag is
 * set.
 */
using System;
using System.Windows.Forms;
using DalreLor;
using static DalreLor.Main;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    public partial class ElemDlg : CplForm
    {
        /// <summary>
        /// Each branch follows the same order: resolve the context, write config, then refresh
        /// through ath_elem_axis_defaults. A few exits skip the refresh: unchanged rel input,
        /// unchanged b0/depth/vt input, and an image click that finds no axis.
        /// </summary>
        private void ath_elem_axis_action(string key)
        {
            // Guard against reentry: ath_elem_axis_defaults sets this flag while it writes values,
            // checks and selections into the controls, so any call arriving during that refresh
            // does nothing.
            if (this.m_defaults_is_running == true)
            {
                return;
            }

            // A missing "*ELEM*" config becomes an empty item, so every later get simply fails and
            // its default stays in place.
            var dlg_cfg = cfgGet("*ELEM*");
            if (dlg_cfg == null) { dlg_cfg = new DataItem(); }

            var treeKey = new DataKey();
            treeKey.set("TREE");
            DataItem dlg_tree_dat = null;
            if (dlg_cfg != null) { dlg_tree_dat = dlg_cfg.get(treeKey); }
            if (dlg_tree_dat == null) { dlg_tree_dat = new DataItem(); }

            // STACK is the path of the current selection. Appending an empty last element turns it
            // into the key under TREE that holds the current tree name. With no stack, actTree
            // stays "".
            var dlg_stack = new string[0];
            dlg_cfg.get("STACK", ref dlg_stack);
            var actTree = "";
            if (dlg_stack != null && dlg_stack.Length > 0) {
                dlg_tree_dat.get(CplArray.Append(dlg_stack, ""), ref actTree);
            }

            //alle Anker des Feldes
            var axesKey = new DataKey();
            // The keys below FIELD/actTree/AXIS are the axis ids of the current field. They are
            // copied into a string array for listing and lookup.
            axesKey.set(new object[] { "FIELD", actTree, "AXIS" });
            var dlg_tree_cfg = dlg_cfg.get(axesKey);
            var allAxes = new object[0];
            if (dlg_tree_cfg != null) { dlg_tree_cfg.getKeyList(ref allAxes); }
            var axesSaved = new string[allAxes.Length];
            if (allAxes.Length > 0) { allAxes.CopyTo(axesSaved, 0); }

            var activeAxis = "";
            dlg_cfg.get(new object[] { "AXIS", "ACT" }, ref activeAxis);
            // If the stored active axis is not among the field's axes, the first one is used.
            // Example: ACT "5" with axes {"1","2"} gives "1". With no axes, the stored value is
            // kept, even if it is "".
            if (!CplArray.Contains(axesSaved, activeAxis) && axesSaved.Length > 0)
            {
                activeAxis = axesSaved[0];
            }

            var vl_base = cpl.dl_vl_base();
            if (vl_base == null) { vl_base = new DataItem(); }
            vl_base.set("00", null);

            //aktueller Anker
            var activeAxisKey = new DataKey();
            activeAxisKey.set(new object[] { "FIELD", actTree, "AXIS", activeAxis });
            var dlg_active_axis_cfg = dlg_cfg.get(activeAxisKey);
            if (dlg_active_axis_cfg == null) { dlg_active_axis_cfg = new DataItem(); }

            // B0, DEPTH and VT are nullable, so an axis without the value can be told apart from
            // one holding 0.
            double? b0 = null;
            dlg_active_axis_cfg.get("B0", ref b0);
            double? depth = null;
            dlg_active_axis_cfg.get("DEPTH", ref depth);
            double? vt = null;
            dlg_active_axis_cfg.get("VT", ref vt);
            double offset = 0.0;
            dlg_active_axis_cfg.get("OFFSET", ref offset);

            // LEN0, LEN and REL are values cached by ath_elem_axis_defaults. The rel and abs
            // branches compare against them and divide by them.
            double len0 = 0.0;
            cfgGet(new object[] { "*ELEM*", "AXIS", "LEN0" }, ref len0);
            double len = 0.0;
            cfgGet(new object[] { "*ELEM*", "AXIS", "LEN" }, ref len);
            double rel = 0.0;
            cfgGet(new object[] { "*ELEM*", "AXIS", "REL" }, ref rel);

            int flag = 1;
            // An absent IS_DIV counts as dividing. The same holds for AXIS_COLIN and AXIS_ALL:
            // only a stored 0 switches them off. flag is reused, but a failed get short-circuits
            // to true before the stale value is read.
            var is_div = !dlg_active_axis_cfg.get("IS_DIV", ref flag) || flag != 0;
            var axes_colin_equal_activ = !dlg_cfg.get("AXIS_COLIN", ref flag) || flag != 0;
            var axes_all_equal_activ = !dlg_cfg.get("AXIS_ALL", ref flag) || flag != 0;

            if (key == "ax_lst") //MAIN_WIDGET is lb_ax_lst
            {
                #region case "ax_lst":
                var ax = "";
                var selectednr = this.lb_ax_lst.SelectedIndex;
                if (axesSaved != null)
                {
                    // The list box shows axesSaved in the same order, so the selected index maps
                    // straight to the axis id.
                    ax = axesSaved[selectednr];
                }

                //setze lfd. Nummer des nächsten gefundenen Ankers
                cfgSet(new object[] { "*ELEM*", "AXIS", "ACT" }, ax);

                // The refresh reads the ACT value just stored, so the list, fields and image
                // follow the new selection.
                ath_elem_axis_defaults();
                return;
                #endregion
            }
            else if (key == "colin_equal") //MAIN_WIDGET is chk_colin_equal
            {
                #region case "colin_equal":
                //parallele als auch colineare Anker übernehmen
                if (this.chk_colin_equal.Checked == true)
                {
                    // On checking, the active axis's values are copied to every colinear axis
                    // found by Main.elemAxisColinear.
                    var colinearAxes = new string[0];

                    //gehe alle aktuellen Anker des Feldes durch
                    Main.elemAxisColinear(ref colinearAxes, dlg_cfg, actTree, activeAxis);
                    foreach (var colinAxis in colinearAxes)
                    {
                        // Only DIVIDE, B0 and OFFSET are copied, and only when the active axis has
                        // them as numbers. Missing values are skipped, not written as 0.
                        string[] testFelder = { "DIVIDE", "B0", "OFFSET" };
                        foreach (var fieldName in testFelder)
                        {
                            //evtl. erforderliche Werte nicht berücksichtigen, falls sie nicht existieren
                            var value = 0.0;
                            if (dlg_active_axis_cfg.get(fieldName, ref value))
                            {
                                //hole zu übernehmende Werte
                                cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", colinAxis, fieldName }, value);
                            }
                        }
                    }
                }

                // Unchecked stores 0; checked stores null. Because the readers treat an absent or
                // nonzero AXIS_COLIN as active, only the 0 turns the option off.
                cfgSet(new object[] { "*ELEM*", "AXIS_COLIN" }, (!this.chk_colin_equal.Checked == true ? (object)0 : null));

                ath_elem_axis_defaults();
                return;
                #endregion
            }
            else if (key == "div_mod") //MAIN_WIDGET is radio_div_mod
            {
                #region case "div_mod":
                // Choosing the division mode clears the DLO mark on the first parallel axis, if
                // any axis is parallel.
                var parallelAxes = cpl_elem_axis_parallel(dlg_cfg, actTree, activeAxis);
                if (parallelAxes.Length > 0) {
                    cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", parallelAxes[0], "DLO" }, null);
                }

                ath_elem_axis_defaults();
                return;
                #endregion
            }
            else if (key == "is_dlo") //MAIN_WIDGET is radio_is_dlo
            {
                #region case "is_dlo":
                // DLO is marked on the first parallel axis only. Main.elemAxisDloSet then receives
                // the full parallel list, the start length len0 and the colinear option.
                var parallele_axes = cpl_elem_axis_parallel(dlg_cfg, actTree, activeAxis);

                if (parallele_axes.Length > 0) {
                    cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", parallele_axes[0], "DLO" }, 1);
                    Main.elemAxisDloSet(dlg_cfg, actTree, len0, parallele_axes, axes_colin_equal_activ);
                }

                ath_elem_axis_defaults();
                return;
                #endregion
            }
            else if (key == "rel") //MAIN_WIDGET is tb_rel
            {
                #region case "rel":
                // Start from the cached REL so that input getVal cannot read leaves the value
                // unchanged.
                var hp_rel_neu = rel;
                tb_rel.getVal(ref hp_rel_neu);

                // Unchanged input only rewrites the box text and returns without a refresh.
                if (hp_rel_neu == rel)
                {
                    //ohne Änderung
                    tb_rel.setVal(hp_rel_neu);
                    return;
                }
                else if (hp_rel_neu != rel && 0.1 < hp_rel_neu && hp_rel_neu < 0.9)
                {
                    // With the colinear option active, the ratio goes to each colinear axis,
                    // otherwise only to the active one.
                    if (axes_colin_equal_activ) {
                        //parallele als auch colineare Anker übernehmen
                        var colinearAxes = new string[0];
                        Main.elemAxisColinear(ref colinearAxes, dlg_cfg, actTree, activeAxis);
                        foreach (var colinAxis in colinearAxes) {
                            cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", colinAxis, "DIVIDE" }, hp_rel_neu);
                        }
                    } else {
                        //nur aktuellen Anker übernehmen
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", activeAxis, "DIVIDE" }, hp_rel_neu);
                    }
                    ath_elem_axis_defaults();
                    return;
                }
                else if (!(0.1 < hp_rel_neu && hp_rel_neu < 0.9))
                {
                    // Rejected input stores nothing. The refresh then puts the stored ratio back
                    // into the box.
                    var msg0 = msgGet("ATH_DRAW_018", "Wert nicht zulässig");
                    MessageBox.Show(msg0, MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ath_elem_axis_defaults();
                    return;
                }
                #endregion
            }
            else if (key == "abs") //MAIN_WIDGET is tb_abs
            {
                #region case "abs":
                //Eingabe abs
                var hp_abs_neu = len;
                // The absolute length is turned into a ratio of the start length. Example: len0 10
                // and input 4 give rel 0.4, which is accepted. If len0 is 0, the division yields
                // infinity or NaN; both fail the range test and show the warning.
                tb_abs.getVal(ref hp_abs_neu);
                rel = hp_abs_neu / len0;
                // A negative ratio is raised by 0.1 before the range test. Example: -0.2 becomes
                // -0.1, which is still rejected.
                rel = (rel < 0 ? rel + 0.1 : rel);

                //rel verwenden
                if (0.1 < rel && rel < 0.9)
                {
                    if (axes_colin_equal_activ)
                    {
                        //parallele und coline Anker berücksichtigen
                        var colinearAxes = new string[0];
                        Main.elemAxisColinear(ref colinearAxes, dlg_cfg, actTree, activeAxis);
                        foreach (var colinAxis in colinearAxes) {
                            cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", colinAxis, "DIVIDE" }, rel);
                        }
                    } else {
                        //nur aktuellen Anker berücksichtigen
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", activeAxis, "DIVIDE" }, rel);
                    }
                    ath_elem_axis_defaults();
                    return;
                } else {
                    var msg0 = msgGet("ATH_DRAW_018", "Wert nicht zulässig");
                    MessageBox.Show(msg0, MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ath_elem_axis_defaults();
                    return;
                }
                #endregion
            }
            else if (key == "offset") //MAIN_WIDGET is tb_offset
            {
                #region case "offset":
                // The box text is rewritten with the parsed value. Any other value is stored
                // without a range check, either on the colinear axes or on the active axis alone.
                var hp_offset_neu = offset;
                tb_offset.getVal(ref hp_offset_neu);
                tb_offset.setVal(hp_offset_neu);

                // An unchanged offset writes nothing, but the dialog is still refreshed.
                if (hp_offset_neu != offset)
                {
                    if (axes_colin_equal_activ)
                    {
                        //offset der colinearen Ankern
                        var colinearAxes = new string[0];
                        Main.elemAxisColinear(ref colinearAxes, dlg_cfg, actTree, activeAxis);
                        foreach (var colinAxis in colinearAxes) {
                            cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", colinAxis, "OFFSET" }, hp_offset_neu);
                        }
                    } else {
                        //offset des aktuellen Ankers
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", activeAxis, "OFFSET" }, hp_offset_neu);
                    }
                }
                ath_elem_axis_defaults();
                return;
                #endregion
            }
            else if (key == "all_equal") //MAIN_WIDGET is chk_all_equal
            {
                #region case "all_equal":
                // On checking, the active axis's B0, DEPTH and VT go to every axis of the field,
                // the active one included. A missing value is written as null.
                if (this.chk_all_equal.Checked == true) {
                    foreach (var axis in axesSaved) {
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "B0" }, b0);
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "DEPTH" }, depth);
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "VT" }, vt);
                    }
                }
                // Stored the same way as AXIS_COLIN: 0 when unchecked, null when checked.
                cfgSet(new object[] { "*ELEM*", "AXIS_ALL" }, (!this.chk_all_equal.Checked == true ? (object)0 : null));

                ath_elem_axis_defaults();
                return;
                #endregion
            }
            else if (key == "b0") //MAIN_WIDGET is tb_b0_2
            {
                #region case "b0":
                var b0_neu = 0.0;
                if (b0 != null) { b0_neu = (double)b0; }
                // b0_neu starts at the stored B0, or 0 when there is none, so unreadable input
                // keeps that value.
                tb_b0_2.getVal(ref b0_neu); //Eingabewert tb_b0_2.Text
                tb_b0_2.setVal(b0_neu);

                // This compares a double to a double?. When B0 is null, the comparison is always
                // true, so any input is stored.
                if (b0_neu != b0)
                {
                    // Scope order: an axis that does not divide changes alone; otherwise the
                    // all-equal option wins over the colinear option, and the active axis alone is
                    // the last case.
                    if (!is_div)
                    {
                        //nur aktuellen Anker berücksichtigen
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", activeAxis, "B0" }, b0_neu);
                        ath_elem_axis_defaults();
                        return;
                    }
                    else if (axes_all_equal_activ)
                    {
                        //alle teilenden Anker berücksichtigen
                        foreach (var axis in axesSaved)
                        {
                            // Each axis's own IS_DIV is read from the config. An absent flag
                            // counts as dividing, so only axes marked 0 are skipped.
                            var axis_is_div = !cfgGet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "IS_DIV" }, ref flag) || flag != 0;
                            if (axis_is_div)
                            {
                                cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "B0" }, b0_neu);
                            }
                        }
                        ath_elem_axis_defaults();
                        return;
                    }
                    else if (axes_colin_equal_activ)
                    {
                        //coline Anker berücksichtigen
                        var colinearAxes = new string[0];
                        Main.elemAxisColinear(ref colinearAxes, dlg_cfg, actTree, activeAxis);
                        foreach (var axis in colinearAxes) {
                            cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "B0" }, b0_neu);
                        }
                        ath_elem_axis_defaults();
                        return;
                    }
                    else
                    {
                        //nur aktuellen Anker berücksichtigen
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", activeAxis, "B0" }, b0_neu);
                        ath_elem_axis_defaults();
                        return;
                    }
                }
                #endregion
            }
            else if (key == "depth") //MAIN_WIDGET is tb_depth_2
            {
                #region case "depth":
                // Depth follows the same pattern and scope order as b0. When the value is
                // unchanged, it returns without a refresh.
                var depth_neu = 0.0;
                if (depth != null) { depth_neu = (double)depth; }
                tb_depth_2.getVal(ref depth_neu); //Eingabewert tb_depth_2.Text
                tb_depth_2.setVal(depth_neu);

                if (depth_neu != depth)
                {
                    if (is_div == false)
                    {
                        //nur aktuellen Anker berücksichtigen
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", activeAxis, "DEPTH" }, depth_neu);
                    } else if (axes_all_equal_activ) {
                        //alle teilenden Anker berücksichtigen
                        foreach (var axis in axesSaved) {
                            // Only dividing axes receive the new depth; an absent IS_DIV counts as
                            // dividing.
                            var axis_is_div = !cfgGet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "IS_DIV" }, ref flag) || flag != 0;
                            if (axis_is_div) {
                                cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "DEPTH" }, depth_neu);
                            }
                        }
                    } else if (axes_colin_equal_activ) {
                        //coline Anker berücksichtigen
                        var colinearAxes = new string[0];
                        Main.elemAxisColinear(ref colinearAxes, dlg_cfg, actTree, activeAxis);
                        foreach (var axis in colinearAxes) {
                            cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "DEPTH" }, depth_neu);
                        }
                    } else {
                        //nur aktuellen Anker berücksichtigen
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", activeAxis, "DEPTH" }, depth_neu);
                    }
                    ath_elem_axis_defaults();
                    return;
                }
                #endregion
            }
            else if (key == "vt") //MAIN_WIDGET is tb_vt_2
            {
                #region case "vt":
                // VT uses the same scope rules. The refresh, though, only enables the VT box for
                // axes that do not divide, so the first case is the usual one.
                var vt_neu = 0.0;
                if (vt != null) { vt_neu = (double)vt; }
                tb_vt_2.getVal(ref vt_neu); //Eingabewert tb_vt_2.Text
                tb_vt_2.setVal(vt_neu);

                if (vt_neu != vt)
                {
                    if (is_div == false)
                    {
                        //nur aktuellen Anker berücksichtigen
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", activeAxis, "VT" }, vt_neu);
                    }
                    else if (axes_all_equal_activ == true)
                    {
                        //alle teilenden Anker berücksichtigen
                        foreach (var axis in axesSaved)
                        {
                            // Same per-axis IS_DIV test as in the b0 and depth branches.
                            var axis_is_div = !cfgGet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "IS_DIV" }, ref flag) || flag != 0;
                            if (axis_is_div == true)
                            {
                                cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "VT" }, vt_neu);
                            }
                        }
                    }
                    else if (axes_colin_equal_activ == true)
                    {
                        //coline Anker berücksichtigen
                        var colinearAxes = new string[0];
                        Main.elemAxisColinear(ref colinearAxes, dlg_cfg, actTree, activeAxis);
                        foreach (var axis in colinearAxes)
                        {
                            cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", axis, "VT" }, vt_neu);
                        }
                    }
                    else
                    {
                        //nur aktuellen Anker berücksichtigen
                        cfgSet(new object[] { "*ELEM*", "FIELD", actTree, "AXIS", activeAxis, "VT" }, vt_neu);
                    }
                    ath_elem_axis_defaults();
                    return;
                }
                #endregion
            }
            else if (key == "img") //MAIN_WIDGET is displayImage1
            {
                #region case "img":
                // The stored click position is turned into a point on the displayed image before
                // the nearest axis is searched.
                var clickedPoint = displayImage1.GetPoint(m_clickedPoint);

                int ax_id_near = -1;

                var elem_calc_list_0 = new DalreLor.Vertex3ArrayEx();
                // The search needs the element calculation list; if Main.elemCalcGet fails,
                // nothing changes.
                if (Main.elemCalcGet(ref elem_calc_list_0) == true) {
                    ax_id_near = cpl_elem_img_get_axis(elem_calc_list_0, clickedPoint, cpl.lst_key(dlg_stack, "\\"));
                    // -1 means no axis was found near the click. In that case ACT stays as it is
                    // and no refresh happens.
                    if (ax_id_near != -1) {
                        // The axis index is stored as a string, matching the string axis ids used
                        // elsewhere.
                        cfgSet(new object[] { "*ELEM*", "AXIS", "ACT" }, ax_id_near.ToString());
                        ath_elem_axis_defaults();
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Rebuilds the whole axis section from the config, in this order: context, active axis,
        /// the lengths REL/LEN/LEN0, control values and enabled states, then the image redraw.
        /// </summary>
        private void ath_elem_axis_defaults()
        {
            // Kept set until the end, so that list selection, checks and setVal calls made below
            // cannot start new axis actions.
            this.m_defaults_is_running = true;

            //Current data Elemdialog
            var dlg_cfg = cfgGet("*ELEM*");
            if (dlg_cfg == null) { dlg_cfg = new DataItem(); }

            var treeKey = new DataKey();
            treeKey.set("TREE");
            DataItem dlg_tree_dat = null;
            if (dlg_cfg != null) { dlg_tree_dat = dlg_cfg.get(treeKey); }
            if (dlg_tree_dat == null) { dlg_tree_dat = new DataItem(); }

            var dlg_stack = new string[0];
            dlg_cfg.get("STACK", ref dlg_stack);
            var actTree = "";
            if (dlg_stack != null && dlg_stack.Length > 0) {
                dlg_tree_dat.get(CplArray.Append(dlg_stack, ""), ref actTree);
            }

            //Current Tree
            var axesKey = new DataKey();
            axesKey.set(new object[] { "FIELD", actTree, "AXIS" });
            var dlg_tree_cfg = dlg_cfg.get(axesKey);

            var allAxes = new object[0];
            if (dlg_tree_cfg != null) { dlg_tree_cfg.getKeyList(ref allAxes); }
            var axesSaved = new string[allAxes.Length];
            if (allAxes.Length > 0) { allAxes.CopyTo(axesSaved, 0); }

            var activeAxis = "";
            dlg_cfg.get(new object[] { "AXIS", "ACT" }, ref activeAxis);

            // Same fallback as in the action handler: a stored active axis that no longer exists
            // is replaced by the first axis.
            if (!CplArray.Contains(axesSaved, activeAxis) && axesSaved != null && axesSaved.Length > 0)
            {
                activeAxis = axesSaved[0];
            }

            //Current Axis from Tree
            var activeAxisKey = new DataKey();
            activeAxisKey.set(new object[] { "FIELD", actTree, "AXIS", activeAxis });
            var dlg_active_axis_cfg = dlg_cfg.get(activeAxisKey);

            if (dlg_active_axis_cfg == null) { dlg_active_axis_cfg = new DataItem(); }
            // ANGLE defaults to 0. Lengths are measured with it turned by π/2.
            double angle_re_x=0;
            dlg_active_axis_cfg.get("ANGLE", ref angle_re_x);

            double? b0 = null;
            dlg_active_axis_cfg.get("B0",ref b0);
            double? depth = null;
            dlg_active_axis_cfg.get("DEPTH", ref depth);
            double? vt = null;
            dlg_active_axis_cfg.get("VT",ref vt);
            // DIVIDE is read first with a string starting value, then with a double one, and
            // becomes null when neither read succeeds. Its type later decides whether it names a
            // point or holds a ratio.
            object divide = "";
            if (!dlg_active_axis_cfg.get("DIVIDE", ref divide)) {
                divide = 0.0;
                if (!dlg_active_axis_cfg.get("DIVIDE", ref divide)) {
                    divide = null;
                }
            }

            double offset = 0.0;
            dlg_active_axis_cfg.get("OFFSET", ref offset);

            // The key list of this base item supplies the point names that a string DIVIDE is
            // matched against.
            var vl0_verlauf_cs = cpl.dl_vl_base();
            if (vl0_verlauf_cs == null) { vl0_verlauf_cs = new DataItem(); }
            vl0_verlauf_cs.set("00", null);
            var dlg_vl_cfg_keys = new object[0];
            if (vl0_verlauf_cs != null) {
                vl0_verlauf_cs.getKeyList(ref dlg_vl_cfg_keys);
            }

            var vl0_hp = new VertexArray();
            dlg_cfg.get(new object[] { "AXIS", "VL0" }, ref vl0_hp);
            // Start length: with exactly two extreme points of VL0, hp_len_0 is their distance
            // measured by gPDistW at the turned angle. Otherwise it stays 0.
            var extmax_array = gVlExtmax(vl0_hp);

            double hp_len_0 = 0.0;

            if (extmax_array.Count == 2) {
                //berechne Länge des Anfangslauf
                hp_len_0 = Main.gPDistW((Point3d)extmax_array[0], (Point3d)extmax_array[1], angle_re_x + Math.PI / 2);
            }
            string element_path = "";
            dlg_cfg.get(new object[] { "FIELD", actTree, "OBJ" }, ref element_path);

            int flag = 1;
            bool is_div;
            // IS_DIV is read here from the "*ATH_ELEM*" elevation data of the field's OBJ path. An
            // absent flag again means dividing.
            if (cfgGet(new object[] { "*ATH_ELEM*", "ELEVATION", element_path, "AXIS", activeAxis, "IS_DIV" }, ref flag))
            {
                is_div = flag != 0;
            } else {
                is_div = true;
            }

            var axes_colin_equal = new string[0];
            Main.elemAxisColinear(ref axes_colin_equal, dlg_cfg, actTree, activeAxis);

            // The DLO mark is read from the first parallel axis, the same axis that the is_dlo and
            // div_mod branches write.
            var test_is_dlo = cpl_elem_axis_parallel(dlg_cfg, actTree, activeAxis);
            var hp_is_dlo = false;
            if (test_is_dlo.Length > 0)
            {
                dlg_cfg.get(new object[] { "FIELD", actTree, "AXIS", test_is_dlo[0], "DLO" }, ref hp_is_dlo);
            }

            var axes_colin_equal_activ = !dlg_cfg.get("AXIS_COLIN", ref flag) || flag != 0;
            var axes_all_equal_activ = !dlg_cfg.get("AXIS_ALL", ref flag) || flag != 0;

            // Stores the active axis that was actually used, so a fallback choice becomes the
            // stored one.
            cfgSet(new object[] { "*ELEM*", "AXIS", "ACT" }, activeAxis);

            lb_ax_lst.Items.Clear();
            int z;
            for (z = 0; z < axesSaved.Length; z++)
            {
                lb_ax_lst.Items.Insert(z, axesSaved[z]);
            }

            // The list is only selected when the active axis is present. With an empty list, no
            // selection is made.
            if (CplArray.IndexOf(axesSaved, activeAxis) != -1) {
                lb_ax_lst.SelectedIndex = CplArray.IndexOf(axesSaved, activeAxis);
            }

            //Enable field in dialog depending on depth parameter in tree or segment data
            if (depth != null)
            {
                if (b0 != null)
                {
                    tb_b0_2.setVal((double)b0);
                }
                tb_b0_2.Enabled = true;

                // A dividing axis shows an empty VT that cannot be edited; only an axis that does
                // not divide shows and edits its VT.
                if (is_div)
                {
                    tb_vt_2.Text = "";
                }
                else if(vt != null)
                {
                    tb_vt_2.setVal((double)vt);
                }

                tb_vt_2.Enabled = (!is_div) ? true : false;

                if (depth != null) {
                    tb_depth_2.setVal((double)depth);
                }
                tb_depth_2.Enabled = true;
            } else {
                tb_b0_2.Text = "";
                tb_b0_2.Enabled = false;

                tb_vt_2.Text = "";
                tb_vt_2.Enabled = false;

                tb_depth_2.Text = "";
                tb_depth_2.Enabled = false;
            }

            tb_offset.setVal(offset);

            var hp_len_abs = 0.0;
            var hp_len_rel = 0.0;

            Point3d hp_vlpoint_cs;
            // A DIVIDE found among the base keys is taken as a point name. Its point on VL0 gives
            // the absolute length from the first extreme point, and the ratio follows. Example:
            // length 3 with hp_len_0 10 gives 0.3.
            if (dlg_vl_cfg_keys.Length > 0 && System.Array.IndexOf(dlg_vl_cfg_keys, divide) != -1) {
                hp_vlpoint_cs = Main.gVlPoint(Main.gVlExtrect(vl0_hp, 0.0), (string)divide);

                if (extmax_array.Count == 2) {
                    //berechne Länge bis Div
                    hp_len_abs = Main.gPDistW((Point3d)extmax_array[0], hp_vlpoint_cs, angle_re_x + Math.PI / 2);
                }

                //Anteilswert ermitteln
                if (hp_len_0 != 0.0) {
                    // When hp_len_0 is 0, the ratio stays 0 instead of dividing by zero.
                    hp_len_rel = hp_len_abs / hp_len_0;
                }
            } else if (divide != null && divide.GetType() == typeof(double)) {
                hp_len_rel = (double)divide;
                hp_len_abs = hp_len_rel * hp_len_0;
            }

            // These cached values are what the rel and abs branches of the action handler compare
            // against and divide by.
            cfgSet(new object[] { "*ELEM*", "AXIS", "REL" }, hp_len_rel);
            cfgSet(new object[] { "*ELEM*", "AXIS", "LEN" }, hp_len_abs);
            cfgSet(new object[] { "*ELEM*", "AXIS", "LEN0" }, hp_len_0);

            tb_rel.setVal(hp_len_rel);
            tb_abs.setVal(hp_len_abs);

            // In DLO mode the position is not entered, so ratio, length and offset are locked
            // while both mode buttons stay usable.
            if (hp_is_dlo)
            {
                radio_is_dlo.Checked = true;
                radio_div_mod.Enabled = true;
                radio_is_dlo.Enabled = true;

                tb_rel.Enabled = false;
                tb_abs.Enabled = false;
                tb_offset.Enabled = false;

            }
            else
            {
                // DIVIDE "CR" or "CL" fixes the division. Mode buttons, ratio and length are
                // locked, and only the offset stays editable.
                if (divide is string && ((string)divide == "CR" || (string)divide == "CL"))
                {
                    radio_div_mod.Checked = true;
                    radio_div_mod.Enabled = false;
                    radio_is_dlo.Enabled = false;

                    tb_rel.Enabled = false;
                    tb_abs.Enabled = false;
                    tb_offset.Enabled = true;
                } else {
                    radio_div_mod.Checked = true;
                    radio_div_mod.Enabled = true;
                    radio_is_dlo.Enabled = true;

                    tb_rel.Enabled = true;
                    tb_abs.Enabled = true;
                    tb_offset.Enabled = true;
                }
            }
            // The colinear option needs at least two axes in the field and at least two in the
            // colinear set; otherwise it is cleared and locked.
            if (axesSaved.Length < 2) {
                chk_colin_equal.Checked = false;
                chk_colin_equal.Enabled = false;
            } else if (axes_colin_equal.Length < 2) {
                chk_colin_equal.Checked = false;
                chk_colin_equal.Enabled = false;
            } else if (axes_colin_equal_activ) {
                chk_colin_equal.Checked = true;
                chk_colin_equal.Enabled = true;
            } else {
                chk_colin_equal.Checked = false;
                chk_colin_equal.Enabled = true;
            }

            // The all-equal option also needs at least two axes, and it is locked when the active
            // axis does not divide.
            if (axesSaved.Length < 2) {
                chk_all_equal.Checked = false;
                chk_all_equal.Enabled = false;
            } else if (!is_div) {
                chk_all_equal.Checked = false;
                chk_all_equal.Enabled = false;
            } else if (axes_all_equal_activ) {
                chk_all_equal.Checked = true;
                chk_all_equal.Enabled = true;
            } else {
                chk_all_equal.Checked = false;
                chk_all_equal.Enabled = true;
            }
            lbl_msg.Text = "";

            var dataReset = new DataItem();
            if (activeAxis != "")
            {
                // Axis ids must be integer strings here, because Convert.ToInt32 throws
                // FormatException on any other text. An empty id is skipped.
                dataReset.set("AXIS", System.Convert.ToInt32(activeAxis));
            }
            dataReset.set("ACT", dlg_stack);

            // The colinear axis list is passed to the image only while the colinear option is
            // active.
            if (axes_colin_equal_activ)
            {
                dataReset.set("AXIS_COLIN", axes_colin_equal);
            }

            // Redraws the element image from the freshly read "*ELEM*" config, with the active
            // axis, stack and colinear axes passed in the reset data.
            this.cpl_dcl_image_elem(cfgGet("*ELEM*"), dataReset);
            // Cleared only after the redraw, so changes made by the redraw cannot start axis
            // actions either.
            this.m_defaults_is_running = false;
        }
    }
}
