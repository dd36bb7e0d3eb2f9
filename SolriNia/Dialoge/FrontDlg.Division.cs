/*
 * Handles control events from the front division page of the dialog. Unless defaults are being
 * filled in, each call looks up the edited front object and opens it read-write, then reads the
 * current mullion and transom counts and the head and sill settings into locals. It then branches
 * on the key of the control that fired. The count keys validate the new value, check bar
 * redundancy when the count shrinks, then add or remove DIFFER, FIELD, HEADWALL and KNEWALL
 * entries and recalculate the axis. The transom toggles shift one transom distance by the bar
 * width, or revert the checkbox with a warning. Most branches write the change and call
 * ath_front_main_div_defaults to refresh; the pick keys set m_ret and close the form.
 */
using System;
using System.Windows.Controls;
using System.Collections;
using System.Windows.Interop;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : Basics.CplForm
    {
        /// <summary>
        /// Recognised keys are hor_nbr, ver_nbr, head_transom, head_continuous, head_inset_pick,
        /// head_inset, head_mitre_left, head_mitre_right, sill_transom, sill_continuous,
        /// sill_inset_pick, sill_inset, sill_mitre_left and sill_mitre_right. Any other key only
        /// reads the object and closes the pointer again.
        /// </summary>
        private void ath_front_main_div_action(string key)
        {
            // Behandelt die Aktion, die vom Benutzer im Dialog ausgeloest wurde. Der Parameter 'key'
            // bezeichnet das Bedienelement, das die Aktion ausgeloest hat.
            // Waehrend die Vorbelegung des Dialogs laeuft, wird die Aktion ignoriert. Dadurch wird
            // verhindert, dass das Setzen von Inhalten der TextBoxen Endlosschleifen ausloest.

            if (m_defaults_is_running)
                return;

            object[] toks;
            Ename obj = new Ename();
            DtaFilePointer fptr = new DtaFilePointer();
            // When Main.editObj returns false, fptr stays the fresh DtaFilePointer created above,
            // and every read and write below goes to that unopened pointer.
            if (Main.editObj(ref obj, "FRONT"))
            {
                fptr = DtaFilePointer.open(DtaType.ATH_FRONT, DtaFilePointer.kReadWrite, obj, null);
            }

            int n_mullion = 0;
            toks = new object[] { "MULLION", "INT", "NBR" };
            fptr.lobjGet(toks, ref n_mullion);
            int n_mullion_e = 0;
            toks = new object[] { "TRANSOM", "INT", "NBR" };
            fptr.lobjGet(toks, ref n_mullion_e);
            // The text boxes show field counts, which are one more than the stored number of
            // internal bars. For example, 2 internal mullions give n_main_vrt = 3 vertical fields.
            int n_main_vrt = n_mullion + 1;
            int n_main_hor = n_mullion_e + 1;
            string head_transom_mode = "";
            toks = new object[] { "TRANSOM", "HEAD", "STYLE" };
            head_transom_mode = "";
            fptr.lobjGet(toks, ref head_transom_mode);
            // Only the exact style "STORE" counts as a continuous head; an empty or unreadable
            // style counts as inset.
            bool head_continuous = head_transom_mode == "STORE";
            // double.MaxValue is the value later branches compare against to tell whether a head
            // inset was read.
            double head_inset = double.MaxValue;
            toks = new object[] { "TRANSOM", "HEAD", "INSET" };
            fptr.lobjGet(toks, ref head_inset);
            bool sill_transom;
            int n_transom = 0;
            toks = new object[] { "TRANSOM", "SILL", "NBR" };
            // The sill transom counts as present only when the NBR read succeeds and returns
            // exactly 1; any other count or a failed read gives false.
            if (fptr.lobjGet(toks, ref n_transom) && n_transom == 1)
                sill_transom = true;
            else
                sill_transom = false;
            toks = new object[] { "TRANSOM", "SILL", "STYLE" };
            head_transom_mode = "";
            fptr.lobjGet(toks, ref head_transom_mode);
            // As with the head inset, double.MaxValue stays as the comparison value when no sill
            // inset is read.
            double sill_inset = double.MaxValue;
            toks = new object[] { "TRANSOM", "SILL", "INSET" };
            fptr.lobjGet(toks, ref sill_inset);

            // The text box holds fields, so the check and stored value use the count minus one.
            // For example, entering 4 fields is checked and stored as MULLION INT NBR 3.
            if (key == "hor_nbr")
            {
                // Wert uebernehmen
                /* Felder muessen an- und abgehaengt werden */
                int temp_n_main_vrt = n_main_vrt;
                tb_hor_nbr.getVal(ref temp_n_main_vrt);
                // Plausibilitaetspruefung
                if (!cpl_front_chk_input(fptr, new object[] { "MULLION", "INT", "NBR" }, temp_n_main_vrt - 1))
                {
                    // Rejected input puts the old field count back into the text box, so diff
                    // becomes 0 and nothing is written.
                    temp_n_main_vrt = n_main_vrt;
                    tb_hor_nbr.setVal(temp_n_main_vrt);
                }
                // Only a reduction needs the redundancy check. The smaller count is stored first
                // so that front_chk_bar_redundant sees the reduced layout, and the old count is
                // written back afterwards either way.
                if (temp_n_main_vrt - n_main_vrt < 0)
                {
                    // Temporaer den Wert an die Option uebergeben zum checken
                    fptr.lobjSet(new object[] { "MULLION", "INT", "NBR" }, temp_n_main_vrt - 1);
                    bool redundant_border = true;
                    // Each internal transom index from 1 to n_main_hor - 1 is tested, and the
                    // first failure warns and stops. With no transoms (n_main_hor = 1) the loop
                    // does not run and the reduction is accepted.
                    for (int i = 1; i < n_main_hor; i++)
                    {
                        if (!front_chk_bar_redundant(fptr, "TRANSOM", i, new ArrayList()))
                        {
                            redundant_border = false;
                            MessageBox.Show(Main.msgGet("ATH_FRONT_CS_005", "Unzulässig"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                    }
                    if (!redundant_border)
                    {
                        temp_n_main_vrt = n_main_vrt;
                        tb_hor_nbr.setVal(temp_n_main_vrt);
                    }
                    // Wert wieder reseten
                    fptr.lobjSet(new object[] { "MULLION", "INT", "NBR" }, n_main_vrt - 1);
                }
                // For example, going from 3 to 5 fields gives diff = 2 and takes the add path;
                // going from 5 to 3 gives diff = -2 and removes 2.
                int diff = temp_n_main_vrt - n_main_vrt;


                // If the count is unchanged, whether entered or restored, nothing is written and
                // no refresh happens.
                if (temp_n_main_vrt != n_main_vrt)
                {
                    // Inserts und Walls handlen
                    DataItem insert = new DataItem();
                    // The helpers receive the old bar count n_mullion and the number of bars to
                    // add or remove, so they work from the layout before the change.
                    if (diff < 0)
                        insert = cpl_front_axis_rem_differ(fptr, "MULLION", n_mullion, Convert.ToInt32(Math.Abs(diff)));
                    else
                        insert = cpl_front_axis_add_differ(fptr, "MULLION", n_mullion, Convert.ToInt32(Math.Abs(diff)));
                    DataItem field = null;
                    DataItem headwall = null;
                    DataItem knewall = null;
                    if (diff < 0)
                    {
                        field = cpl_front_axis_rem_field(fptr, "MULLION", n_mullion, Convert.ToInt32(Math.Abs(diff)));
                        headwall = cpl_front_axis_rem_headwall(fptr, "MULLION", n_mullion, Convert.ToInt32(Math.Abs(diff)));
                        knewall = cpl_front_axis_rem_knewall(fptr, "MULLION", n_mullion, Convert.ToInt32(Math.Abs(diff)));
                    }
                    else
                    {
                        field = cpl_front_axis_add_field(fptr, "MULLION", n_mullion, Convert.ToInt32(Math.Abs(diff)));
                        headwall = cpl_front_axis_add_headwall(fptr, "MULLION", n_mullion, Convert.ToInt32(Math.Abs(diff)));
                        knewall = cpl_front_axis_add_knewall(fptr, "MULLION", n_mullion, Convert.ToInt32(Math.Abs(diff)));
                    }
                    // The recalculation uses the new bar count, temp_n_main_vrt - 1.
                    cpl_front_recalc_mullion(fptr, temp_n_main_vrt - 1);

                    // These writes happen after cpl_front_recalc_mullion, so DIFFER, FIELD,
                    // HEADWALL and KNEWALL end up holding the helper results.
                    DataKey dKey = new DataKey();
                    dKey.set(new object[] { "MULLION", "DIFFER" });
                    fptr.set(dKey, insert);
                    fptr.lobjSet(new object[] { "FIELD" }, field);
                    fptr.lobjSet(new object[] { "HEADWALL" }, headwall);
                    fptr.lobjSet(new object[] { "KNEWALL" }, knewall);
                    // Update
                    ath_front_main_div_defaults();
                }
            }
            else if (key == "ver_nbr")
            {
                // Wert uebernehmen
                /* Felder muessen an- und abgehaengt werden */
                int temp_n_main_hor = n_main_hor;
                // Mirrors hor_nbr for transoms: the count is checked as TRANSOM INT NBR, and a
                // reduction is checked against each internal mullion.
                tb_ver_nbr.getVal(ref temp_n_main_hor);
                // Plausibilitaetspruefung
                if (!cpl_front_chk_input(fptr, new object[] { "TRANSOM", "INT", "NBR" }, temp_n_main_hor - 1))
                {
                    temp_n_main_hor = n_main_hor;
                    tb_ver_nbr.setVal(temp_n_main_hor);
                }
                if (temp_n_main_hor - n_main_hor < 0)
                {
                    // Temporaer den Wert an die Option uebergeben zum checken
                    fptr.lobjSet(new object[] { "TRANSOM", "INT", "NBR" }, temp_n_main_hor - 1);
                    bool redundant_border = true;
                    // Each internal mullion index from 1 to n_main_vrt - 1 is tested; the first
                    // bar that is not redundant reverts the input.
                    for (int i = 1; i < n_main_vrt; i++)
                    {
                        if (!front_chk_bar_redundant(fptr, "MULLION", i, new ArrayList()))
                        {
                            redundant_border = false;
                            MessageBox.Show(Main.msgGet("ATH_FRONT_CS_005", "Unzulässig"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                    }
                    if (!redundant_border)
                    {
                        temp_n_main_hor = n_main_hor;
                        tb_ver_nbr.setVal(temp_n_main_hor);
                    }
                    // Wert wieder reseten
                    fptr.lobjSet(new object[] { "TRANSOM", "INT", "NBR" }, n_main_hor - 1);
                }

                // Example: 2 internal transoms (3 fields) changed to 2 fields gives diff = -1, so
                // one transom is removed, starting from the old count n_mullion_e = 2.
                int diff = temp_n_main_hor - n_main_hor;
                if (temp_n_main_hor != n_main_hor)
                {
                    // Inserts und Walls handlen
                    DataItem insert = new DataItem();
                    if (diff < 0)
                        insert = cpl_front_axis_rem_differ(fptr, "TRANSOM", n_mullion_e, Convert.ToInt32(Math.Abs(diff)));
                    else
                        insert = cpl_front_axis_add_differ(fptr, "TRANSOM", n_mullion_e, Convert.ToInt32(Math.Abs(diff)));
                    DataItem field = null;
                    if (diff < 0)
                    {
                        field = cpl_front_axis_rem_field(fptr, "TRANSOM", n_mullion_e, Convert.ToInt32(Math.Abs(diff)));
                        // In this branch the headwall and knewall results are not kept; only
                        // TRANSOM DIFFER and FIELD are written below.
                        cpl_front_axis_rem_headwall(fptr, "TRANSOM", n_mullion_e, Convert.ToInt32(Math.Abs(diff)));
                        cpl_front_axis_rem_knewall(fptr, "TRANSOM", n_mullion_e, Convert.ToInt32(Math.Abs(diff)));
                    }
                    else
                    {
                        field = cpl_front_axis_add_field(fptr, "TRANSOM", n_mullion_e, Convert.ToInt32(Math.Abs(diff)));
                        cpl_front_axis_add_headwall(fptr, "TRANSOM", n_mullion_e, Convert.ToInt32(Math.Abs(diff)));
                        cpl_front_axis_add_knewall(fptr, "TRANSOM", n_mullion_e, Convert.ToInt32(Math.Abs(diff)));
                    }
                    // The transom axis is recalculated with the new bar count before DIFFER and
                    // FIELD are stored.
                    cpl_front_recalc_transom(fptr, temp_n_main_hor - 1);

                    fptr.lobjSet(new object[] { "TRANSOM", "DIFFER" }, insert);
                    fptr.lobjSet(new object[] { "FIELD" }, field);
                    // Update
                    ath_front_main_div_defaults();
                }
            }
            else if (key == "head_transom")
            {
                toks = new object[] { "TRANSOM", "HEAD", "NBR" };
                bool was_set = false;
                bool activate = false;
                // Breiten des ersten und letzten Pfostens vor Einfuehrung des Sturz
                double first_mullion_w = 0.0;
                double last_mullion_w = 0.0;

                // The first outer mullion is DIFFER index 0, and the last is index n_main_vrt. For
                // example, 2 internal mullions place the outer ones at 0 and 3. Without a DIFFER
                // width, the general OUT width is used.
                if (!fptr.lobjGet(new object[] { "MULLION", "DIFFER", 0, "WIDTH" }, ref first_mullion_w))
                    fptr.lobjGet(new object[] { "MULLION", "OUT", "WIDTH" }, ref first_mullion_w);

                if (!fptr.lobjGet(new object[] { "MULLION", "DIFFER", n_main_vrt, "WIDTH" }, ref last_mullion_w))
                    fptr.lobjGet(new object[] { "MULLION", "OUT", "WIDTH" }, ref last_mullion_w);

                // cpl_front_chk_input also returns was_set and activate by reference. If switching
                // on is rejected, only the checkbox is cleared; nothing is written and there is no
                // refresh.
                if (chk_head_transom.Checked && !cpl_front_chk_input(fptr, toks, 1, ref was_set, ref activate))
                {
                    // an
                    chk_head_transom.Checked = false;
                }
                else
                {
                    bool has_transom = false;
                    // The space search runs only when the stored HEAD NBR can be read and differs
                    // from the checkbox. Otherwise the checkbox state is simply written below.
                    if (fptr.lobjGet(toks, ref has_transom) && has_transom != chk_head_transom.Checked)
                    {
                        int[] i_swing_doors = new int[0];
                        int[] i_mid_swings = new int[0];
                        fptr.lobjGet(new object[] { "TRANSOM", "LOCK", "DIST" }, ref i_swing_doors);
                        fptr.lobjGet(new object[] { "TRANSOM", "LOCK", "DLO" }, ref i_mid_swings);
                        int max_lock_space = 0;
                        int[] i_locks = new int[0];
                        // The highest LOCK AXIS index bounds the search from below, and it stays 0
                        // without locks. For example, locks {2, 5} give 5, so only fields 5 to
                        // n_mullion_e are tried.
                        if (fptr.lobjGet(new object[] { "TRANSOM", "LOCK", "AXIS" }, ref i_locks))
                        {
                            if (i_locks.Length > 0)
                            {
                                Array.Sort(i_locks);
                                max_lock_space = i_locks[i_locks.Length - 1];
                            }
                        }
                        double[] dummy_widths = new double[0];
                        double front_start = 0;
                        double front_end = 0;
                        // Only front_start from this call is used; the widths and front_end are
                        // ignored.
                        cpl_front_get_width(fptr, "TRANSOM", ref dummy_widths, ref front_start, ref front_end);

                        // aktuelle Breite des Sturzes
                        double head_width = 0;
                        fptr.lobjGet(new object[] { "TRANSOM", "HEAD", "WIDTH" }, ref head_width);

                        // If the top field n_mullion_e is listed in LOCK DIST, only half the head
                        // width is counted. A stored inset is added when the head is not
                        // continuous.
                        if (Array.IndexOf(i_swing_doors, n_mullion_e) > -1)
                            head_width *= 0.5;
                        if (!head_continuous && head_inset != double.MaxValue)
                            head_width += head_inset;

                        bool has_space = false;
                        DataItem lo_data = cpl_front_dist_to_mode(fptr, "TRANSOM", "DLO");
                        // The search goes from the top field down and skips fields listed in LOCK
                        // DIST or LOCK DLO. It takes the first field whose DLO distance, after
                        // subtracting the width (switching on) or adding it (switching off), is
                        // still at least front_start. For example, with width 50, lo_dist 800 and
                        // front_start 0, the check gives 750 ≥ 0, so TRANSOM INT DIST i drops by
                        // 50.
                        for (int i = n_mullion_e; i >= max_lock_space; i--)
                        {
                            if (Array.IndexOf(i_swing_doors, i) == -1 && Array.IndexOf(i_mid_swings, i) == -1)
                            {
                                double lo_dist = 0.0;
                                lo_data.get(i, ref lo_dist);
                                if (lo_dist + (chk_head_transom.Checked ? -(head_width) : head_width) >= front_start)
                                {
                                    double d_placement = 0;
                                    // If DIST i cannot be read, the field still counts as having
                                    // space and nothing is shifted.
                                    if (fptr.get(new object[] { "TRANSOM", "INT", "DIST", i }, ref d_placement))
                                    {
                                        d_placement += (chk_head_transom.Checked ? -(head_width) : head_width);
                                        fptr.set(new object[] { "TRANSOM", "INT", "DIST", i }, d_placement);
                                    }
                                    has_space = true;
                                    break;
                                }
                            }
                        }
                        // Error Meldung ausgeben, falls kein Durchgang möglich war
                        if (!has_space)
                        {
                            // With no suitable field, the checkbox is flipped back and activate is
                            // cleared, so the outer mullion widths below are left alone. The
                            // reverted state is still written after the warning.
                            activate = false;
                            chk_head_transom.Checked = !chk_head_transom.Checked;
                            MessageBox.Show(Main.msgGet("ATH_FRONT_CS_005", "Unzulässig"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    // Aenderung an das Objekt uebergeben
                    if (chk_head_transom.Checked)
                        fptr.lobjSet(toks, 1);
                    else
                        fptr.lobjSet(toks, 0);

                    // Only when cpl_front_chk_input reported activate are the outer mullion widths
                    // read again. Where a width differs from the value read before the HEAD NBR
                    // write, cpl_front_axis_width receives the old and new width for that axis.
                    if (activate)
                    {
                        // Einfuehren Extrusion Streckungsvorgang
                        // aktuelle Pfostenbreite muessen zunaechst ermittelt werden
                        double first_mullion_cur_w = 0.0;
                        double last_mullion_cur_w = 0.0;

                        if (!fptr.lobjGet(new object[] { "MULLION", "DIFFER", 0, "WIDTH" }, ref first_mullion_cur_w))
                            fptr.lobjGet(new object[] { "MULLION", "OUT", "WIDTH" }, ref first_mullion_cur_w);

                        if (!fptr.lobjGet(new object[] { "MULLION", "DIFFER", n_main_vrt, "WIDTH" }, ref last_mullion_cur_w))
                            fptr.lobjGet(new object[] { "MULLION", "OUT", "WIDTH" }, ref last_mullion_cur_w);

                        if (first_mullion_w != first_mullion_cur_w)
                            cpl_front_axis_width(fptr, "MULLION", 0, first_mullion_w, first_mullion_cur_w);
                        if (last_mullion_w != last_mullion_cur_w)
                            cpl_front_axis_width(fptr, "MULLION", n_main_vrt, last_mullion_w, last_mullion_cur_w);
                    }
                    // Update
                    ath_front_main_div_defaults();
                }
            }
            else if (key == "head_continuous")
            {
                // The style is written as STORE or CAN from the checkbox even when the guard below
                // skips the search, for example when no inset is stored.
                toks = new object[] { "TRANSOM", "HEAD", "STYLE" };
                string mode = "";
                // This branch only runs with a stored positive head inset and a readable style that
                // differs from the checkbox. Switching to continuous grows a field by the inset,
                // and switching to inset shrinks one by the same amount.
                if (head_inset > 0.0 && head_inset != double.MaxValue && fptr.lobjGet(toks, ref mode) && mode == "STORE" != chk_head_continuous.Checked)
                {
                    int[] i_swing_doors = new int[0];
                    int[] i_mid_swings = new int[0];
                    fptr.lobjGet(new object[] { "TRANSOM", "LOCK", "DIST" }, ref i_swing_doors);
                    fptr.lobjGet(new object[] { "TRANSOM", "LOCK", "DLO" }, ref i_mid_swings);
                    int max_lock_space = 0;
                    int[] i_locks = new int[0];
                    if (fptr.lobjGet(new object[] { "TRANSOM", "LOCK", "AXIS" }, ref i_locks))
                    {
                        if (i_locks.Length > 0)
                        {
                            Array.Sort(i_locks);
                            max_lock_space = i_locks[i_locks.Length - 1];
                        }
                    }
                    double[] dummy_widths = new double[0];
                    double front_start = 0;
                    double front_end = 0;
                    cpl_front_get_width(fptr, "TRANSOM", ref dummy_widths, ref front_start, ref front_end);

                    bool has_space = false;
                    DataItem lo_data = cpl_front_dist_to_mode(fptr, "TRANSOM", "DLO");
                    // Uses the same top-down search and lock bounds as head_transom, shifting by
                    // the full inset. For example, an inset of 20 moves the chosen DIST by +20
                    // when switching to continuous and by -20 otherwise.
                    for (int i = n_mullion_e; i >= max_lock_space; i--)
                    {
                        if (Array.IndexOf(i_swing_doors, i) == -1 && Array.IndexOf(i_mid_swings, i) == -1)
                        {
                            double lo_dist = 0.0;
                            lo_data.get(i, ref lo_dist);
                            if (lo_dist + (chk_head_continuous.Checked ? (head_inset) : -(head_inset)) >= front_start)
                            {
                                double d_placement = 0;
                                if (fptr.get(new object[] { "TRANSOM", "INT", "DIST", i }, ref d_placement))
                                {
                                    d_placement += (chk_head_continuous.Checked ? (head_inset) : -(head_inset));
                                    fptr.set(new object[] { "TRANSOM", "INT", "DIST", i }, d_placement);
                                }
                                has_space = true;
                                break;
                            }
                        }
                    }
                    // Error Meldung ausgeben, falls kein Durchgang möglich war
                    if (!has_space)
                    {
                        // Flipping the checkbox back makes the write below store the previous
                        // style.
                        chk_head_continuous.Checked = !chk_head_continuous.Checked;
                        MessageBox.Show(Main.msgGet("ATH_FRONT_CS_005", "Unzulässig"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // Aenderung an das Objekt uebergeben
                if (chk_head_continuous.Checked)
                    fptr.lobjSet(toks, "STORE");
                else
                    fptr.lobjSet(toks, "CAN");
                // Update
                ath_front_main_div_defaults();
            }
            else if (key == "head_inset_pick")
            {
                // The form closes with m_ret = 110. The method still continues to the final close
                // of fptr.
                m_ret = 110;
                this.Close();
            }
            else if (key == "head_inset")
            {
                // Wert uebernehmen
                double val = head_inset;
                // The text box value replaces val only as getVal allows. If no inset was stored,
                // val starts at double.MaxValue.
                tb_head_inset.getVal(ref val);
                // Plausibilitaetspruefung
                toks = new object[] { "TRANSOM", "HEAD", "INSET" };
                // Rejected input restores the old inset in the text box, so the comparison below
                // finds no change and nothing is written.
                if (!cpl_front_chk_input(fptr, toks, val))
                {
                    val = head_inset;
                    tb_head_inset.setVal(val);
                }
                if (val != head_inset)
                {
                    // Aenderung an das Objekt uebergeben
                    fptr.lobjSet(toks, val);
                    // Update
                    ath_front_main_div_defaults();
                }
            }
            else if (key == "head_mitre_left")
            {
                // The mitre flag is stored as 1 or 0 from the checkbox, with no validation.
                toks = new object[] { "TRANSOM", "HEAD", "MITRE", "LEFT" };
                if (chk_head_mitre_left.Checked)
                    fptr.lobjSet(toks, 1);
                else
                    fptr.lobjSet(toks, 0);
                // Update
                ath_front_main_div_defaults();
            }

            else if (key == "head_mitre_right")
            {
                toks = new object[] { "TRANSOM", "HEAD", "MITRE", "RIGHT" };
                if (chk_head_mitre_right.Checked)
                    fptr.lobjSet(toks, 1);
                else
                    fptr.lobjSet(toks, 0);
                // Update
                ath_front_main_div_defaults();
            }
            else if (key == "sill_transom")
            {
                // Mirrors head_transom at the sill. If switching on is rejected, only the checkbox
                // is cleared, with no write and no refresh.
                toks = new object[] { "TRANSOM", "SILL", "NBR" };
                if (chk_sill_transom.Checked && !cpl_front_chk_input(fptr, toks, 1))
                {
                    // an
                    chk_sill_transom.Checked = false;
                }
                else
                {
                    // Unlike the head branch, the state read at the top of the method is compared
                    // here, not a fresh read of SILL NBR.
                    if (sill_transom != chk_sill_transom.Checked)
                    {
                        int[] i_swing_doors = new int[0];
                        int[] i_mid_swings = new int[0];
                        fptr.lobjGet(new object[] { "TRANSOM", "LOCK", "DIST" }, ref i_swing_doors);
                        fptr.lobjGet(new object[] { "TRANSOM", "LOCK", "DLO" }, ref i_mid_swings);
                        // The search runs upward from field 0 and stops below the lowest LOCK AXIS
                        // index. Without locks, n_mullion_e + 1 lets it cover every field.
                        int min_lock_space = n_mullion_e + 1;
                        int[] i_locks = new int[0];
                        if (fptr.lobjGet(new object[] { "TRANSOM", "LOCK", "AXIS" }, ref i_locks))
                        {
                            if (i_locks.Length > 0)
                            {
                                Array.Sort(i_locks);
                                min_lock_space = i_locks[0];
                            }
                        }
                        double[] dummy_widths = new double[0];
                        double front_start = 0;
                        double front_end = 0;
                        cpl_front_get_width(fptr, "TRANSOM", ref dummy_widths, ref front_start, ref front_end);

                        // aktuelle Breite der Schwelle
                        double sill_width = 0;
                        fptr.lobjGet(new object[] { "TRANSOM", "SILL", "WIDTH" }, ref sill_width);

                        // When the bottom field 0 is listed in LOCK DIST, only half the sill width
                        // is counted. A stored sill inset is always added here, whatever the sill
                        // style.
                        if (Array.IndexOf(i_swing_doors, 0) > -1)
                            sill_width *= 0.5;
                        if (sill_inset != double.MaxValue)
                            sill_width += sill_inset;

                        bool has_space = false;
                        DataItem lo_data = cpl_front_dist_to_mode(fptr, "TRANSOM", "DLO");
                        // When the first suitable field is 0, no distance is moved and only
                        // has_space is set. Otherwise DIST i and DIST 0 move by the width in
                        // opposite directions. For example, with a sill width of 40 when switching
                        // on, DIST i drops by 40 and DIST 0 rises by 40.
                        for (int i = 0; i < min_lock_space; i++)
                        {
                            if (Array.IndexOf(i_swing_doors, i) == -1 && Array.IndexOf(i_mid_swings, i) == -1)
                            {
                                double lo_dist = 0.0;
                                lo_data.get(i, ref lo_dist);
                                if (lo_dist + (chk_sill_transom.Checked ? -(sill_width) : sill_width) >= front_start)
                                {
                                    if (i != 0)
                                    {
                                        double d_placement = 0;
                                        if (fptr.get(new object[] { "TRANSOM", "INT", "DIST", i }, ref d_placement))
                                        {
                                            d_placement += (
                                                chk_sill_transom.Checked ? -(sill_width) : sill_width
                                                );
                                            fptr.set(new object[] { "TRANSOM", "INT", "DIST", i }, d_placement);
                                        }
                                        fptr.get(new object[] { "TRANSOM", "INT", "DIST", 0 }, ref d_placement);
                                        d_placement += (
                                          chk_sill_transom.Checked ? (sill_width) : -(sill_width)
                                          );
                                        fptr.set(new object[] { "TRANSOM", "INT", "DIST", 0 }, d_placement);
                                    }
                                    has_space = true;
                                    break;
                                }
                            }
                        }
                        // Error Meldung ausgeben, falls kein Durchgang möglich war
                        if (!has_space)
                        {
                            // The checkbox is flipped back before the write below, so the previous
                            // NBR value is stored again.
                            chk_sill_transom.Checked = !chk_sill_transom.Checked;
                            MessageBox.Show(Main.msgGet("ATH_FRONT_CS_005", "Unzulässig"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    // Aenderung an das Objekt uebergeben
                    if (chk_sill_transom.Checked)
                        fptr.lobjSet(toks, 1);
                    else
                        fptr.lobjSet(toks, 0);
                    // Update
                    ath_front_main_div_defaults();
                }
            }
            else if (key == "sill_continuous")
            {
                // This branch has no validation or space search. It always shifts the first
                // transom distance by the sill inset plus half the sill width, then stores the
                // style.
                toks = new object[] { "TRANSOM", "SILL", "STYLE" };
                // Original wert holen von Receptor
                bool has_receptor = false;
                fptr.lobjGet(new object[] { "RECEPTOR", "SILL", "NBR" }, ref has_receptor);

                DataItem di_transom_dist = new DataItem();
                DataKey tkey = new DataKey();
                tkey.set(new object[] { "TRANSOM", "INT", "DIST" });
                // If the DIST read gives nothing, an empty DataItem is used, and its index 0 is
                // then read and written as a single value.
                if ((object)fptr != null)
                    di_transom_dist = fptr.get(tkey);
                if ((object)di_transom_dist == null)
                    di_transom_dist = new DataItem();

                // A missing inset counts as 0 here, so only half the sill width is moved. For
                // example, a width of 60 and an inset of 10 shift DIST 0 by 40.
                if (sill_inset == double.MaxValue)
                    sill_inset = 0;

                double first_transom_dist = 0.0;
                di_transom_dist.get(0, ref first_transom_dist);

                double sill_width = 0;
                fptr.lobjGet(new object[] { "TRANSOM", "SILL", "WIDTH" }, ref sill_width);
                sill_width *= 0.5;

                if (chk_sill_continuous.Checked)
                {
                    // With a receptor sill and a positive inset, the stored inset is cleared. The
                    // inset is then added to the DIST of the first field not listed in LOCK DIST
                    // or LOCK DLO, and the loop stops there or at the first failed read.
                    if (has_receptor && sill_inset > 0.0)
                    {
                        fptr.lobjSet(new object[] { "TRANSOM", "SILL", "INSET" }, null);
                        int[] dummy_i_swing_doors = new int[0];
                        int[] dummy_i_mid_swings = new int[0];
                        fptr.lobjGet(new object[] { "TRANSOM", "LOCK", "DIST" }, ref dummy_i_swing_doors);
                        fptr.lobjGet(new object[] { "TRANSOM", "LOCK", "DLO" }, ref dummy_i_mid_swings);
                        for (int i = 0; i < n_mullion_e + 1; i++)
                        {
                            if (Array.IndexOf(dummy_i_swing_doors, i) == -1 && Array.IndexOf(dummy_i_mid_swings, i) == -1)
                            {
                                double new_out = 0.0;
                                if (!di_transom_dist.get(i, ref new_out))
                                    break;
                                new_out += sill_inset;
                                di_transom_dist.set(i, new_out);
                                break;
                            }
                        }
                    }
                    // DIST 0 is read again because the loop above may have just added the inset to
                    // field 0.
                    di_transom_dist.get(0, ref first_transom_dist);
                    first_transom_dist -= (sill_inset + sill_width);
                }
                else
                    first_transom_dist += (sill_inset + sill_width);

                // The whole DIST item is written back, including any field the receptor step
                // changed.
                di_transom_dist.set(0, first_transom_dist);
                fptr.set(tkey, di_transom_dist);

                if (chk_sill_continuous.Checked)
                    fptr.lobjSet(toks, "STORE");
                else
                    fptr.lobjSet(toks, "CAN");

                // Update
                ath_front_main_div_defaults();
            }
            else if (key == "sill_inset_pick")
            {
                // The form closes with m_ret = 111, and fptr is still closed at the end of this
                // method.
                m_ret = 111;
                this.Close();
            }
            else if (key == "sill_inset")
            {
                // Wert uebernehmen
                double val = sill_inset;
                tb_sill_inset.getVal(ref val);
                // Plausibilitaetspruefung
                toks = new object[] { "TRANSOM", "SILL", "INSET" };
                // Rejected input restores the previous sill inset in the text box; only a changed
                // value is written and refreshed.
                if (!cpl_front_chk_input(fptr, toks, val))
                {
                    val = sill_inset;
                    tb_sill_inset.setVal(val);
                }
                if (val != sill_inset)
                {
                    // Aenderung an das Objekt uebergeben
                    fptr.lobjSet(toks, val);
                    // Update
                    ath_front_main_div_defaults();
                }
            }
            else if (key == "sill_mitre_left")
            {
                toks = new object[] { "TRANSOM", "SILL", "MITRE", "LEFT" };
                if (chk_sill_mitre_left.Checked)
                    fptr.lobjSet(toks, 1);
                else
                    fptr.lobjSet(toks, 0);
                // Update
                ath_front_main_div_defaults();
            }
            else if (key == "sill_mitre_right")
            {
                // The right sill mitre is stored as 1 or 0 in the same way as the left one.
                toks = new object[] { "TRANSOM", "SILL", "MITRE", "RIGHT" };
                if (chk_sill_mitre_right.Checked)
                    fptr.lobjSet(toks, 1);
                else
                    fptr.lobjSet(toks, 0);
                // Update
                ath_front_main_div_defaults();
            }
            // Every branch falls through to this close, including unknown keys and rejected input;
            // only the early return while defaults are running skips it.
            DtaFilePointer.close(ref fptr);
        }
    }
}
