/*
 * Handles every user action on the stair dialog's preset controls, passing a string key that names
 * the control that changed. It opens the stair object being edited, reads the current preset mode
 * from the "*STAIR*" configuration item, and runs two dispatch chains in order. The first chain
 * switches the preset mode or the beam mount. The second picks a branch by the mode read before
 * that switch, so keys such as "width", "height", "a_min", "bot", "dist" and "stairwell" mean
 * different settings in different modes. Each edit writes under the object's "DEFAULT" tree,
 * usually only when the value changed, and then calls ath_stair_preset_defaults so the dialog is
 * rebuilt from the stored data.
 */
using System;
using DalreLor;
using SolriNia.Controls;
using System.Collections.Generic;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class StairDlg : CplForm
    {
        /// <summary>
        /// Takes one control key, updates the stored stair data or the preset-mode setting, and
        /// refreshes the dialog. It returns at once while m_defaults_is_running is set, so control
        /// events raised while the defaults are being applied do not write back into the file.
        /// Every branch reads the old value first and compares the new one against it; an unknown
        /// key only refreshes the preset image.
        /// </summary>
        void ath_stair_preset_action(string key)
        {
            //setup
            if (m_defaults_is_running)
                return;

            // Holds the mount value written by the three beam checkboxes below.
            string val1;
            // Receives the entity found by editObj; it stays a fresh Ename when nothing is being
            // edited.
            Ename en1 = new Ename();
            // Starts as a default pointer and is replaced only when a stair object is being
            // edited. Every lobjGet and lobjSet below goes through this pointer, so which object
            // is changed depends on the editObj result.
            DtaFilePointer file1 = new DtaFilePointer();
            // The file is opened read-write because most branches below both read and write stair
            // settings through it.
            if (DalreLor.Main.editObj(ref en1, "STAIR")) //obj exists for edit
                file1 = DtaFilePointer.open(DtaType.kStair, DtaFilePointer.kReadWrite, en1, null);

            //set active part
            DataItem item1 = Main.cfgGet("*STAIR*");
            // Defaults to 0 when the "*STAIR*" configuration item is missing or has no "ACT"
            // entry, because get only fills it through the ref argument.
            int act = 0;
            if (item1 != null)
                item1.get("ACT", ref act);

            // Starts as an empty array, so an object with no "P" entries leaves the length test
            // below false and act keeps its configured value.
            object[] p_keys = new object[0];
            if (file1.dir("P", ref p_keys))
                Array.Sort<object>(p_keys);
            // When the configured part number is not among the existing part keys, the last key
            // after sorting is used. For example, with keys {1, 3, 5} and a stored ACT of 4, act
            // becomes 5. The cast assumes the part keys are boxed ints.
            if (p_keys.Length > 0 && !CplArray.Contains<object>(p_keys, act))
                act = (int)p_keys[p_keys.Length - 1];

            //set preset_mode
            string preset_mode = "";
            // Reads the mode once. Both dispatch chains below use this snapshot, so a mode
            // switched in the first chain does not change which branch of the second chain runs
            // during the same call.
            Main.cfgGet(new object[] { "*STAIR*", "PRESET_MODE" }, ref preset_mode);

            //action - preset - course
            if (key == "preset_course")
            {
                // Acts as a toggle: pressing the button of the mode that is already active clears
                // PRESET_MODE to null, and any other mode is replaced. For example, with "STEP"
                // active this key stores "COURSE", and pressing it again stores null.
                Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" }, (preset_mode == "COURSE") ? null : "COURSE");
                // Rebuilds the dialog from the new mode. It runs after cfgSet, so the mode it
                // reads is the one just stored.
                ath_stair_preset_defaults();
            }
            else if (key == "preset_step")
            {
                // Same toggle as the course button: the step page is switched off when it is
                // already the active mode.
                Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" }, (preset_mode == "STEP") ? null : "STEP");
                ath_stair_preset_defaults();
            }
            else if (key == "preset_distort")
            {
                // Same toggle for the distortion page. The null written on a second press leaves
                // no mode active.
                Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" },
                    (preset_mode == "DISTORT") ? null : "DISTORT");
                ath_stair_preset_defaults();
            }
            else if (key == "preset_spiral")
            {
                // Same toggle for the spiral page.
                Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" },
                    (preset_mode == "SPIRAL") ? null : "SPIRAL");
                ath_stair_preset_defaults();
            }
            else if (key == "preset_platform")
            {
                // Same toggle for the platform page.
                Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" },
                    (preset_mode == "PLATFORM") ? null : "PLATFORM");
                ath_stair_preset_defaults();
            }

            //action - preset - string
            else if (key == "is_string") //string checkbox
            {
                // All three beam checkboxes write the same MOUNT entry, so the last one changed
                // decides the mount. An unchecked box writes "N", not null.
                val1 = preset_string_chk_mp.InternalCheckBox.Checked ? "STRING" : "N";
                file1.lobjSet(new object[] { "DEFAULT", "BEAM", "MOUNT" }, val1);

                // Checking the box also opens the string page. Unchecking closes that page only
                // when it is the active one, so another page that is open stays open.
                if (preset_string_chk_mp.InternalCheckBox.Checked)
                {
                    // The test skips a redundant write when the string page is already active.
                    // Unlike the toggle buttons, checking the box never clears the mode.
                    if (preset_mode != "STRING")
                        Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" }, "STRING");

                    //re-run
                    ath_stair_preset_defaults();
                }
                else
                {
                    // Only the string mode is cleared here. If the user had moved to another page,
                    // that page stays active even though the string mount was just switched off.
                    if (preset_mode == "STRING")
                        Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" }, null);

                    //re-run
                    ath_stair_preset_defaults();
                }
            }
            else if (key == "preset_string")
            {
                // The string button toggles the page without touching MOUNT, unlike the checkbox
                // above.
                Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" },
                    (preset_mode == "STRING") ? null : "STRING");
                ath_stair_preset_defaults();
            }

            //action - preset - girder
            else if (key == "is_girder") //girder checkbox
            {
                // Writes "GIRDER" or "N" into the same MOUNT entry the string and ladder boxes
                // use.
                val1 = preset_girder_chk_mp.InternalCheckBox.Checked ? "GIRDER" : "N";
                file1.lobjSet(new object[] { "DEFAULT", "BEAM", "MOUNT" }, val1);

                // Same rule as the string checkbox: checking opens the girder page, and unchecking
                // closes it only if it is the current page.
                if (preset_girder_chk_mp.InternalCheckBox.Checked)
                {
                    if (preset_mode != "GIRDER")
                        Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" }, "GIRDER");

                    //re-run
                    ath_stair_preset_defaults();
                }
                else
                {
                    if (preset_mode == "GIRDER")
                        Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" }, null);

                    //re-run
                    ath_stair_preset_defaults();
                }
            }
            else if (key == "preset_girder")
            {
                // Toggles the girder page without changing MOUNT.
                Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" },
                    (preset_mode == "GIRDER") ? null : "GIRDER");
                ath_stair_preset_defaults();
            }

            //action - preset - ladder
            else if (key == "is_ladder") //ladder checkbox
            {
                // Writes "LADDER" or "N" into the shared MOUNT entry.
                val1 = preset_ladder_chk_mp.InternalCheckBox.Checked ? "LADDER" : "N";
                file1.lobjSet(new object[] { "DEFAULT", "BEAM", "MOUNT" }, val1);

                // Checking opens the ladder page. Unchecking clears the mode only when the ladder
                // page is active.
                if (preset_ladder_chk_mp.InternalCheckBox.Checked)
                {
                    if (preset_mode != "LADDER")
                        Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" }, "LADDER");

                    //re-run
                    ath_stair_preset_defaults();
                }
                else
                {
                    if (preset_mode == "LADDER")
                        Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" }, null);

                    //re-run
                    ath_stair_preset_defaults();
                }
            }
            else if (key == "preset_ladder")
            {
                // Toggles the ladder page without changing MOUNT.
                Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" },
                    (preset_mode == "LADDER") ? null : "LADDER");
                ath_stair_preset_defaults();
            }

            //action - preset - rail
            else if (key == "preset_rail")
            {
                // Toggles the rail page. The rail has no checkbox, so no MOUNT write happens here.
                Main.cfgSet(new object[] { "*STAIR*", "PRESET_MODE" },
                    (preset_mode == "RAIL") ? null : "RAIL");
                ath_stair_preset_defaults();
            }

            //refresh preset image
            ath_stair_view_image("PRESET");

            //action - page 1 var - preset mode == "COURSE"
            if (preset_mode == "COURSE")
            {
                //set old vals
                double old_step_s = 0.0;
                // The course branch loads every value it may need before dispatching. The step
                // rise (S), tread (A) and walk-line distance are used as lower bounds in the
                // clamps below. A missing entry leaves the 0.0 start value, which turns those
                // bounds into zero.
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "S" }, ref old_step_s);
                double old_step_a = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "A" }, ref old_step_a);
                double old_height = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "COURSE", "HEIGHT" }, ref old_height);
                double old_len = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "COURSE", "LEN" }, ref old_len);
                double old_width = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "COURSE", "WIDTH" }, ref old_width);
                double old_walk_d = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "COURSE", "WALK_D" }, ref old_walk_d);
                double old_walk_r = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "COURSE", "WALK_R" }, ref old_walk_r);

                //unpack
                if (key == "height")
                {
                    // Starts from the stored height, so if getVal leaves the ref untouched the
                    // comparison below sees no change and nothing is written.
                    double dval = old_height;
                    height_tb.getVal(ref dval);
                    // The height may not drop below three step rises. With S = 0.18 and a typed
                    // 0.40, the result is max(0.40, 0.54) = 0.54.
                    dval = Math.Max(dval, 3*old_step_s);
                    // Writes the clamped value back so the text box shows what was actually kept.
                    height_tb.setVal(dval);

                    // Exact double comparison: the defaults are re-run only when the number
                    // actually differs, which avoids a full rebuild for an unchanged entry.
                    if (dval != old_height)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "COURSE", "HEIGHT" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "len")
                {
                    // Same read-clamp-echo pattern as the height, with the stored length as the
                    // start value.
                    double dval = old_len;
                    len_tb.getVal(ref dval);
                    // The length may not drop below two treads. With A = 0.28 and a typed 0.30,
                    // the stored value becomes 0.56.
                    dval = Math.Max(dval, 2*old_step_a);
                    len_tb.setVal(dval);

                    if (dval != old_len)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "COURSE", "LEN" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "width")
                {
                    // Same pattern for the course width.
                    double dval = old_width;
                    width_tb.getVal(ref dval);
                    // The width is kept at least 1.5 times the walk-line distance. With WALK_D =
                    // 0.50, any entry below 0.75 is raised to 0.75.
                    dval = Math.Max(dval, 1.5*old_walk_d);
                    width_tb.setVal(dval);

                    if (dval != old_width)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "COURSE", "WIDTH" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //get selector
                else if (key == "start_is_s")
                {
                    // The two start radio buttons store "S" or "A" in STEP/START and always
                    // re-run, even when the choice did not change.
                    file1.lobjSet(new object[] { "DEFAULT", "STEP", "START" }, "S");
                    ath_stair_preset_defaults();
                }
                else if (key == "start_is_a")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "STEP", "START" }, "A");
                    ath_stair_preset_defaults();
                }

                //set selector
                else if (key == "end_is_s")
                {
                    // The end selector works like the start selector, but on STEP/END.
                    file1.lobjSet(new object[] { "DEFAULT", "STEP", "END" }, "S");
                    ath_stair_preset_defaults();
                }
                else if (key == "end_is_a")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "STEP", "END" }, "A");
                    ath_stair_preset_defaults();
                }

                else if (key == "wl_d")
                {
                    // The walk-line distance has no clamp of its own, although the width above
                    // depends on it as a bound.
                    double dval = old_walk_d;
                    wl_d_tb.getVal(ref dval);
                    wl_d_tb.setVal(dval);

                    if (dval != old_walk_d)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "COURSE", "WALK_D" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "is_rel_i")
                {
                    // Stores "I" or "A" as the walk-line reference in WALK_REL and re-runs without
                    // checking for a change.
                    file1.lobjSet(new object[] { "DEFAULT", "COURSE", "WALK_REL" }, "I");
                    ath_stair_preset_defaults();
                }
                else if (key == "is_rel_a")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "COURSE", "WALK_REL" }, "A");
                    ath_stair_preset_defaults();
                }
                else if (key == "wl_r")
                {
                    // The walk-line value WALK_R is read, echoed and stored only when it differs,
                    // with no bound.
                    double dval = old_walk_r;
                    wl_r_tb.getVal(ref dval);
                    wl_r_tb.setVal(dval);

                    if (dval != old_walk_r)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "COURSE", "WALK_R" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "is_rel_hr")
                {
                    // The checkbox is stored as 1 or 0 rather than as a bool.
                    file1.lobjSet(new object[] { "DEFAULT", "COURSE", "WALK_HR" },
                        is_rel_hr_chk.Checked ? 1 : 0);
                    ath_stair_preset_defaults();
                }
            }

            //action - page 1 var - preset mode == "STEP"
            else if ("STEP" == preset_mode)
            {
                //set old vals
                double old_val = 0.0;
                // Loads the step count, rise and tread together with their min/max bounds. The
                // "a", "s" and their min/max branches below compare against these pairs.
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "VAL" }, ref old_val);
                double old_val_min = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "VAL_MIN" }, ref old_val_min);
                double old_val_max = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "VAL_MAX" }, ref old_val_max);
                double old_s = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "S" }, ref old_s);
                double old_s_min = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "S_MIN" }, ref old_s_min);
                double old_s_max = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "S_MAX" }, ref old_s_max);
                double old_a = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "A" }, ref old_a);
                double old_a_min = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "A_MIN" }, ref old_a_min);
                double old_a_max = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "A_MAX" }, ref old_a_max);
                double old_a_fix = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "STEP", "A_FIX" }, ref old_a_fix);

                //action - preset - step step count
                if (key == "val")
                {
                    // The step count is taken as a double and stored unrounded, since no rounding
                    // is applied here.
                    double dval = old_val;
                    val_tb.getVal(ref dval);
                    val_tb.setVal(dval);

                    if (dval != old_val)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "VAL" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "val_min")
                {
                    // The count bounds are stored as typed, with no check against VAL or against
                    // each other.
                    double dval = old_val_min;
                    val_min_tb.getVal(ref dval);
                    val_min_tb.setVal(dval);

                    if (dval != old_val_min)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "VAL_MIN" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "val_max")
                {
                    // Same as the lower count bound: no ordering check against VAL_MIN or VAL.
                    double dval = old_val_max;
                    val_max_tb.getVal(ref dval);
                    val_max_tb.setVal(dval);

                    if (dval != old_val_max)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "VAL_MAX" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //preset - step angle
                else if (key == "a")
                {
                    double dval = old_a;
                    a_tb.getVal(ref dval);
                    // A tread outside the stored range is rejected and the old tread is kept. With
                    // A_MIN = 0.25 and A_MAX = 0.32, typing 0.35 leaves A at its old value, and
                    // the echo shows that old value in the box.
                    dval = old_a_min <= dval && dval <= old_a_max ? dval : old_a;
                    a_tb.setVal(dval);

                    if (dval != old_a)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "A" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "a_min")
                {
                    double dval = old_a_min;
                    a_min_step_tb.getVal(ref dval);
                    // The lower bound can never rise above the current tread. With A = 0.28 and a
                    // typed minimum of 0.30, A_MIN becomes 0.28, so the range test above keeps
                    // accepting the current tread.
                    dval = Math.Min(old_a, dval);
                    a_min_step_tb.setVal(dval);

                    if (dval != old_a_min)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "A_MIN" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "a_max")
                {
                    double dval = old_a_max;
                    a_max_tb.getVal(ref dval);
                    // The upper bound can never fall below the current tread. With A = 0.28 and a
                    // typed maximum of 0.25, A_MAX becomes 0.28.
                    dval = Math.Max(old_a, dval);
                    a_max_tb.setVal(dval);

                    if (dval != old_a_max)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "A_MAX" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "is_a_fix")
                {
                    // The fixed-tread switch is stored as 1 or 0. Its value A_FIX has a separate
                    // branch and is stored even while the switch is off.
                    file1.lobjSet(new object[] { "DEFAULT", "STEP", "IS_A_FIX" },
                        is_a_fix_chk.Checked ? 1 : 0);
                    ath_stair_preset_defaults();
                }
                else if (key == "a_fix")
                {
                    // The fixed tread is stored without checking it against A_MIN or A_MAX.
                    double dval = old_a_fix;
                    a_fix_tb.getVal(ref dval);
                    a_fix_tb.setVal(dval);

                    if (dval != old_a_fix)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "A_FIX" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //action - preset - step u
                else if (key == "u")
                {
                    double old_u = 0.0;
                    // U is read only in this branch, not with the other step values above, because
                    // no other branch needs it.
                    file1.lobjGet(new object[] { "DEFAULT", "STEP", "U" }, ref old_u);
                    double new_u = old_u;
                    u_tb.getVal(ref new_u);
                    u_tb.setVal(new_u);

                    if (new_u != old_u)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "U" }, new_u);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //action - preset - step a thick
                else if (key == "a_thick")
                {
                    double old_thick = 0.0;
                    // The tread thickness is also the value copied into S_THICK when the
                    // riser-thickness box is checked.
                    file1.lobjGet(new object[] { "DEFAULT", "STEP", "A_THICK" }, ref old_thick);
                    double new_thick = old_thick;
                    a_thick_tb.getVal(ref new_thick);
                    a_thick_tb.setVal(new_thick);

                    if (new_thick != old_thick)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "A_THICK" }, new_thick);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //action - preset - step s
                else if (key == "s")
                {
                    double dval = old_s;
                    s_tb.getVal(ref dval);
                    // The same range rule as the tread, applied to the rise: a value outside
                    // [S_MIN, S_MAX] is replaced by the old rise.
                    dval = old_s_min <= dval && dval <= old_s_max ? dval : old_s;
                    s_tb.setVal(dval);

                    if (dval != old_s)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "S" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "s_min")
                {
                    double dval = old_s_min;
                    s_min_tb.getVal(ref dval);
                    // Keeps S_MIN at or below the current rise. With S = 0.18, a typed 0.20 is
                    // stored as 0.18.
                    dval = Math.Min(old_s, dval);
                    s_min_tb.setVal(dval);

                    if (dval != old_s_min)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "S_MIN" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "s_max")
                {
                    double dval = old_s_max;
                    s_max_tb.getVal(ref dval);
                    // Keeps S_MAX at or above the current rise. With S = 0.18, a typed 0.15 is
                    // stored as 0.18.
                    dval = Math.Max(old_s, dval);
                    s_max_tb.setVal(dval);

                    if (dval != old_s_max)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "S_MAX" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //action - preset - step s thick
                else if (key == "is_thick")
                {
                    // Checking the box seeds the riser thickness from the tread thickness, and
                    // unchecking stores 0.0. A zero S_THICK therefore stands for the unchecked
                    // state.
                    if (is_thick_chk.Checked)
                    {
                        double val = 0.0;
                        // If A_THICK is missing, the 0.0 start value is copied, which gives the
                        // same result as unchecking.
                        file1.lobjGet(new object[] { "DEFAULT", "STEP", "A_THICK" }, ref val);

                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "S_THICK" }, val);
                    }
                    else
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "S_THICK" }, 0.0);

                    //re-run
                    ath_stair_preset_defaults();
                }
                else if (key == "s_thick")
                {
                    // Direct edits of the riser thickness follow the usual read, echo and
                    // store-on-change pattern.
                    double old_thick = 0.0;
                    file1.lobjGet(new object[] { "DEFAULT", "STEP", "S_THICK" }, ref old_thick);
                    double new_thick = old_thick;
                    s_thick_tb.getVal(ref new_thick);
                    s_thick_tb.setVal(new_thick);

                    if (new_thick != old_thick)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "STEP", "S_THICK" }, new_thick);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //action - preset - step mode
                else if (key == "is_s_back")
                {
                    // Writing null removes the S_INTER flag, and setting it to 1 in the next
                    // branch selects the other riser mode. The two radio buttons always re-run.
                    file1.lobjSet(new object[] { "DEFAULT", "STEP", "S_INTER" }, null);

                    //re-run
                    ath_stair_preset_defaults();
                }
                else if (key == "is_s_inter")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "STEP", "S_INTER" }, 1);

                    //re-run
                    ath_stair_preset_defaults();
                }
            }
            
            //action - page 1 var - preset mode == "DISTORT"
            else if ("DISTORT" == preset_mode)
            {
                //set old vals
                string old_method = "";
                // METHOD decides what the shared stairwell text box edits: RADIAL uses the RADIAL
                // entry, every other method uses STAIRWELL.
                file1.lobjGet(new object[] { "DEFAULT", "DISTORT", "METHOD" }, ref old_method);
                double old_stairwell = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "DISTORT", "STAIRWELL" }, ref old_stairwell);
                double old_radial = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "DISTORT", "RADIAL" }, ref old_radial);
                double old_a_min = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "DISTORT", "A_MIN" }, ref old_a_min);

                //action - preset - distort stairwell
                if ((key == "stairwell") && ("RADIAL" == old_method))
                {
                    // With the radial method the box starts from RADIAL, not STAIRWELL.
                    double dval = old_radial;
                    stairwell_distort_tb.getVal(ref dval);
                    stairwell_distort_tb.setVal(dval);

                    // In this radial case the value is written and the defaults re-run even when
                    // it did not change, unlike the STAIRWELL branch below.
                    file1.lobjSet(new object[] { "DEFAULT", "DISTORT", "RADIAL" }, dval);
                    
                    //re-run
                    ath_stair_preset_defaults();
                }
                else if (key == "stairwell")
                {
                    // Every method other than RADIAL, including an empty METHOD, lands here and
                    // edits STAIRWELL.
                    double dval = old_stairwell;
                    stairwell_distort_tb.getVal(ref dval);
                    stairwell_distort_tb.setVal(dval);

                    if (dval != old_stairwell)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "DISTORT", "STAIRWELL" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //action - preset - distort a min
                else if (key == "a_min")
                {
                    // The distortion minimum tread is stored when it changes, with no bound check.
                    double dval = old_a_min;
                    a_min_distort_tb.getVal(ref dval);
                    a_min_distort_tb.setVal(dval);

                    if (dval != old_a_min)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "DISTORT", "A_MIN" }, dval);
                    }
                }

                //action - distort - mode options
                else if (key == "method_radial")
                {
                    // Each method radio button stores its name in METHOD and re-runs. Choosing
                    // RADIAL also switches the stairwell box to edit the RADIAL entry on its next
                    // change.
                    file1.lobjSet(new object[] { "DEFAULT", "DISTORT", "METHOD" }, "RADIAL");
                    ath_stair_preset_defaults();
                }
                else if (key == "method_evolute")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "DISTORT", "METHOD" }, "EVOLUTE");
                    ath_stair_preset_defaults();
                }
                else if (key == "method_arc")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "DISTORT", "METHOD" }, "ARC");
                    ath_stair_preset_defaults();
                }
                else if (key == "method_angle")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "DISTORT", "METHOD" }, "ANGLE");
                    ath_stair_preset_defaults();
                }
                else if (key == "method_trapez")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "DISTORT", "METHOD" }, "TRAPEZ");
                    ath_stair_preset_defaults();
                }
                else if (key == "method_batch")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "DISTORT", "METHOD" }, "BATCH");
                    ath_stair_preset_defaults();
                }
            }

            //action - page 1 var - preset mode == "SPIRAL"
            else if ("SPIRAL" == preset_mode)
            {
                //set old vals
                double old_rc = 0.0;
                // Loads the spiral values; SIDE is read together with the others.
                file1.lobjGet(new object[] { "DEFAULT", "SPIRAL", "RC" }, ref old_rc);
                double old_rcl = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "SPIRAL", "RCL" }, ref old_rcl);
                double old_a_min = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "SPIRAL", "A_MIN" }, ref old_a_min);
                double old_ang = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "SPIRAL", "ANG" }, ref old_ang);
                string old_side = "";
                file1.lobjGet(new object[] { "DEFAULT", "SPIRAL", "SIDE" }, ref old_side);

                //action - preset - spiral side_R
                if (key == "right")
                {
                    // The side buttons store "R" or "L" only. These two branches do not call
                    // ath_stair_preset_defaults.
                    file1.lobjSet(new object[] { "DEFAULT", "SPIRAL", "SIDE" }, "R");
                }
                else if (key == "left")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "SPIRAL", "SIDE" }, "L");
                }

                //action - preset - spiral rc
                else if (key == "rc")
                {
                    // The RC value is read, echoed and stored when it changes. RCL is loaded above
                    // but has no branch of its own.
                    double dval = old_rc;
                    rc_tb.getVal(ref dval);
                    rc_tb.setVal(dval);

                    if (dval != old_rc)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "SPIRAL", "RC" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //action - preset - spiral a min
                else if (key == "a_min")
                {
                    // The spiral minimum tread uses its own text box and its own entry under
                    // SPIRAL, separate from the step and distortion minimums.
                    double dval = old_a_min;
                    a_min_spiral_tb.getVal(ref dval);
                    a_min_spiral_tb.setVal(dval);

                    if (dval != old_a_min)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "SPIRAL", "A_MIN" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //action - preset - ang
                else if (key == "ang")
                {
                    // The spiral angle is stored as typed, without a range check.
                    double dval = old_ang;
                    ang_tb.getVal(ref dval);
                    ang_tb.setVal(dval);

                    if (dval != old_ang)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "SPIRAL", "ANG" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
            }

            //action - page 1 var - preset mode == "PLATFORM"
            else if ("PLATFORM" == preset_mode)
            {
                //set old vals
                double old_stairwell = 0.0;
                // In platform mode, "depart" settings live under FLOOR and "arrive" settings under
                // PLATFORM. The lines below read both groups.
                file1.lobjGet(new object[] { "DEFAULT", "PLATFORM", "STAIRWELL" }, ref old_stairwell);
                // Starts as "STRING", so if MOUNT cannot be read the style paths below use the
                // string beam's entries.
                string old_mount = "STRING";
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "MOUNT" }, ref old_mount);
                string old_arrive_cons = "";
                file1.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref old_arrive_cons);
                double old_arrive_thick = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "PLATFORM", "THICK" }, ref old_arrive_thick);
                double old_arrive_dx = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "PLATFORM", "DX" }, ref old_arrive_dx);
                string old_arrive_style = "";
                // The mount value becomes a path segment, so the arrive and depart styles are read
                // from the active beam type, for example "BEAM", "GIRDER", "ARRIVE", "STYLE".
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", old_mount, "ARRIVE", "STYLE" }, ref old_arrive_style);
                double old_arrive_floor = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "PLATFORM", "FLOOR" }, ref old_arrive_floor);
                double old_arrive_ceil = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CEIL" }, ref old_arrive_ceil);
                double old_arrive_wall = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "PLATFORM", "WALL" }, ref old_arrive_wall);
                string old_depart_cons = "";
                file1.lobjGet(new object[] { "DEFAULT", "FLOOR", "CONS" }, ref old_depart_cons);
                double old_depart_thick = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "FLOOR", "THICK" }, ref old_depart_thick);
                double old_depart_dx = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "FLOOR", "DX" }, ref old_depart_dx);
                string old_depart_style = "";
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", old_mount, "DEPART", "STYLE" }, ref old_depart_style);
                double old_depart_floor = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "FLOOR", "FLOOR" }, ref old_depart_floor);
                double old_depart_ceil = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "FLOOR", "CEIL" }, ref old_depart_ceil);
                double old_depart_wall = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "FLOOR", "WALL" }, ref old_depart_wall);

                //action - preset - platform
                if (key == "is_line")
                {
                    // The line/arch choice is stored as IS_ARCH 0 or 1 and always re-runs.
                    file1.lobjSet(new object[] { "DEFAULT", "PLATFORM", "IS_ARCH" }, 0);

                    //re-run
                    ath_stair_preset_defaults();
                }
                else if (key == "is_arch")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "PLATFORM", "IS_ARCH" }, 1);

                    //re-run
                    ath_stair_preset_defaults();
                }

                else if (key == "stairwell")
                {
                    // The platform stairwell is stored only when it changes, but the defaults are
                    // re-run after every entry.
                    double dval = old_stairwell;
                    stairwell_platform_tb.getVal(ref dval);
                    stairwell_platform_tb.setVal(dval);

                    if (dval != old_stairwell)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "PLATFORM", "STAIRWELL" }, dval);
                    }

                    //re-run
                    ath_stair_preset_defaults();
                }

                else if (key == "is_floor")
                {
                    // Nothing happens when the departure constraint already is "FLOOR". Otherwise
                    // the constraint is changed and the custom join parameters are cleared.
                    if (old_depart_cons != "FLOOR")
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "FLOOR", "CONS" }, "FLOOR");
                        file1.lobjSet(new object[] { "DEFAULT", "COURSE", "DEPART", "PARM" }, null);

                        // Fetches the join styles allowed for the current mount at a wall
                        // departure. The current style name is then used as the lookup key; when
                        // the list is missing or lacks that name, the style falls back to
                        // "STYLE_01".
                        DataItem join_i1 = ath_stair_beam_join_styles(old_mount, null, "DEPART", "WALL");
                        if (join_i1 == null ||
                            !join_i1.get(old_depart_style, ref old_depart_style))
                        {
                            file1.lobjSet(new object[] { "DEFAULT", "COURSE", "DEPART", "STYLE" }, "STYLE_01");
                        }

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "is_platform")
                {
                    // Same switch as the floor case, with "PLATFORM" as both the stored constraint
                    // and the style-list filter.
                    if (old_depart_cons != "PLATFORM")
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "FLOOR", "CONS" }, "PLATFORM");
                        file1.lobjSet(new object[] { "DEFAULT", "COURSE", "DEPART", "PARM" }, null);

                        DataItem join_i1 = ath_stair_beam_join_styles(old_mount, null, "DEPART", "PLATFORM");
                        if (join_i1 == null ||
                            !join_i1.get(old_depart_style, ref old_depart_style))
                        {
                            file1.lobjSet(new object[] { "DEFAULT", "COURSE", "DEPART", "STYLE" }, "STYLE_01");
                        }

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "is_stair")
                {
                    // The stair option stores "LANDING" as the departure constraint and filters
                    // the join styles by "LANDING".
                    if (old_depart_cons != "LANDING")
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "FLOOR", "CONS" }, "LANDING");
                        file1.lobjSet(new object[] { "DEFAULT", "COURSE", "DEPART", "PARM" }, null);

                        DataItem join_i1 = ath_stair_beam_join_styles(old_mount, null, "DEPART", "LANDING");
                        if (join_i1 == null ||
                            !join_i1.get(old_depart_style, ref old_depart_style))
                        {
                            file1.lobjSet(new object[] { "DEFAULT", "COURSE", "DEPART", "STYLE" }, "STYLE_01");
                        }

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                else if (key == "f_thick")
                {
                    // The departure thickness, offset, floor, ceiling and wall values below all
                    // follow the same pattern: start from the stored value, echo what the box
                    // holds, and write and re-run only when it differs.
                    double new_thick = old_depart_thick;
                    f_thick_tb.getVal(ref new_thick);
                    f_thick_tb.setVal(new_thick);

                    if (new_thick != old_depart_thick)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "FLOOR", "THICK" }, new_thick);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "f_dx")
                {
                    double dval = old_depart_dx;
                    f_dx_tb.getVal(ref dval);
                    f_dx_tb.setVal(dval);

                    if (dval != old_depart_dx)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "FLOOR", "DX" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "f_floor")
                {
                    double dval = old_depart_floor;
                    f_floor_tb.getVal(ref dval);
                    f_floor_tb.setVal(dval);

                    if (dval != old_depart_floor)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "FLOOR", "FLOOR" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "f_ceil")
                {
                    double dval = old_depart_ceil;
                    f_ceil_tb.getVal(ref dval);
                    f_ceil_tb.setVal(dval);

                    if (dval != old_depart_ceil)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "FLOOR", "CEIL" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "f_wall")
                {
                    double dval = old_depart_wall;
                    f_wall_tb.getVal(ref dval);
                    f_wall_tb.setVal(dval);

                    if (dval != old_depart_wall)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "FLOOR", "WALL" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                else if (key == "is_wall")
                {
                    // The arrival constraint switches mirror the departure ones but work on
                    // PLATFORM/CONS and the ARRIVE paths. A repeated click on the active option
                    // does nothing.
                    if (old_arrive_cons != "WALL")
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, "WALL");
                        file1.lobjSet(new object[] { "DEFAULT", "COURSE", "ARRIVE", "PARM" }, null);

                        DataItem join_i1 = ath_stair_beam_join_styles(old_mount, null, "ARRIVE", "WALL");
                        if (join_i1 == null ||
                            !join_i1.get(old_arrive_style, ref old_arrive_style))
                        {
                            file1.lobjSet(new object[] { "DEFAULT", "COURSE", "ARRIVE", "STYLE" }, "STYLE_01");
                        }

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "is_ceiling")
                {
                    // The ceiling option stores "PLATFORM" as the arrival constraint, so its join
                    // styles are looked up under "PLATFORM".
                    if (old_arrive_cons != "PLATFORM")
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, "PLATFORM");
                        file1.lobjSet(new object[] { "DEFAULT", "COURSE", "ARRIVE", "PARM" }, null);

                        DataItem join_i1 = ath_stair_beam_join_styles(old_mount, null, "ARRIVE", "PLATFORM");
                        if (join_i1 == null ||
                            !join_i1.get(old_arrive_style, ref old_arrive_style))
                        {
                            file1.lobjSet(new object[] { "DEFAULT", "COURSE", "ARRIVE", "STYLE" }, "STYLE_01");
                        }

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "is_landing")
                {
                    // The landing option stores "LANDING" on the arrival side and falls back to
                    // "STYLE_01" when the current style is not offered for it.
                    if (old_arrive_cons != "LANDING")
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, "LANDING");
                        file1.lobjSet(new object[] { "DEFAULT", "COURSE", "ARRIVE", "PARM" }, null);

                        DataItem join_i1 = ath_stair_beam_join_styles(old_mount, null, "ARRIVE", "LANDING");
                        if (join_i1 == null ||
                            !join_i1.get(old_arrive_style, ref old_arrive_style))
                        {
                            file1.lobjSet(new object[] { "DEFAULT", "COURSE", "ARRIVE", "STYLE" }, "STYLE_01");
                        }

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                else if (key == "p_thick")
                {
                    // The arrival values below use the same store-on-change pattern as the
                    // departure values, on the PLATFORM entries.
                    double dval = old_arrive_thick;
                    p_thick_tb.getVal(ref dval);
                    p_thick_tb.setVal(dval);

                    if (dval != old_arrive_thick)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "PLATFORM", "THICK" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "p_dx")
                {
                    double dval = old_arrive_dx;
                    p_dx_tb.getVal(ref dval);
                    p_dx_tb.setVal(dval);

                    if (dval != old_arrive_dx)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "PLATFORM", "DX" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "p_floor")
                {
                    double dval = old_arrive_floor;
                    p_floor_tb.getVal(ref dval);
                    p_floor_tb.setVal(dval);

                    if (dval != old_arrive_floor)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "PLATFORM", "FLOOR" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "p_ceil")
                {
                    double dval = old_arrive_ceil;
                    p_ceil_tb.getVal(ref dval);
                    p_ceil_tb.setVal(dval);

                    if (dval != old_arrive_ceil)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "PLATFORM", "CEIL" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "p_wall")
                {
                    double dval = old_arrive_wall;
                    p_wall_tb.getVal(ref dval);
                    p_wall_tb.setVal(dval);

                    if (dval != old_arrive_wall)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "PLATFORM", "WALL" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
            }

            //action - page 1 var - preset mode == "STRING"
            else if ("STRING" == preset_mode)
            {
                //set old vals
                string beam_pref = "0";
                // The string page uses a fixed "0" preference in the join-style lookups, where the
                // girder and ladder pages pass their LEAD value.
                double old_beam_width = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "WIDTH" }, ref old_beam_width);
                double old_beam_string_dist = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "DIST" }, ref old_beam_string_dist);
                double old_beam_top = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "TOP" }, ref old_beam_top);
                double old_beam_bot = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "BOT" }, ref old_beam_bot);
                double old_beam_height = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "HEIGHT" }, ref old_beam_height);
                bool old_beam_is_bot = false;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "IS_BOT" }, ref old_beam_is_bot);
                string old_arrive_cons = "";
                file1.lobjGet(new object[] { "DEFAULT", "FLOOR", "CONS" }, ref old_arrive_cons);
                // A departure constraint of "FLOOR" is looked up as "WALL". For example, a stored
                // "FLOOR" gives the style list for WALL, while "PLATFORM" or "LANDING" pass
                // through unchanged.
                old_arrive_cons = "FLOOR" == old_arrive_cons ? "WALL" : old_arrive_cons;
                string old_depart_style = "";
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "DEPART", "STYLE" }, ref old_depart_style);
                // This list is built before dispatch so the combo-box branch below can turn a
                // selected index back into a style name. Its order must match the order the combo
                // box was filled in.
                DataItem depart_styles = ath_stair_beam_join_styles("STRING", beam_pref, "DEPART", old_arrive_cons);
                string old_arrive_cons2 = "";
                // The arrival list is filtered by PLATFORM/CONS without the FLOOR-to-WALL mapping
                // used for departure.
                file1.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref old_arrive_cons2);
                string old_arrive_style = "";
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "ARRIVE", "STYLE" }, ref old_arrive_style);
                DataItem arrive_styles = ath_stair_beam_join_styles("STRING", beam_pref, "ARRIVE", old_arrive_cons2);

                //action - preset - string_width
                if (key == "width")
                {
                    // The width and distance edits store under BEAM/STRING only when the value
                    // changes.
                    double new_beam_width = old_beam_width;
                    width_string_tb.getVal(ref new_beam_width);
                    width_string_tb.setVal(new_beam_width);

                    if (new_beam_width != old_beam_width)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "WIDTH" },
                            new_beam_width);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "dist")
                {
                    double new_beam_dist = old_beam_string_dist;
                    dist_string_tb.getVal(ref new_beam_dist);
                    dist_string_tb.setVal(new_beam_dist);

                    if (new_beam_dist != old_beam_string_dist)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "DIST" },
                            new_beam_dist);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                else if (key == "top")
                {
                    // The top offset follows the same store-on-change pattern.
                    double dval = old_beam_top;
                    top_string_tb.getVal(ref dval);
                    top_string_tb.setVal(dval);

                    if (dval != old_beam_top)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "TOP" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                else if (key == "is_bot")
                {
                    // The checkbox value decides what the shared bottom text box edits in the two
                    // "bot" branches below.
                    file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "IS_BOT" },
                        is_bot_chk.Checked ? 1 : 0);

                    //re-run
                    ath_stair_preset_defaults();
                }
                else if ((key == "bot") && (old_beam_is_bot != false))
                {
                    // With IS_BOT set, the bottom box edits BOT. The condition is tested first, so
                    // the plain "bot" branch below handles only the unset case.
                    double dval = old_beam_bot;
                    bot_string_tb.getVal(ref dval);
                    bot_string_tb.setVal(dval);

                    if (dval != old_beam_bot)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "BOT" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "bot")
                {
                    // With IS_BOT unset, the same box edits the beam HEIGHT and starts from the
                    // stored height.
                    double dval = old_beam_height;
                    bot_string_tb.getVal(ref dval);
                    bot_string_tb.setVal(dval);

                    if (dval != old_beam_height)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "HEIGHT" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                else if (key == "depart_edit")
                {
                    //initial the current style
                    cpl_stair_style_edit_init(file1, null, "DEPART");

                    //run dlg
                    if (StairStyleEditDlg.ath_stair_style_edit() != null)
                    {
                        //if user hit done then set parms
                        if (Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }) != null)
                        {
                            // Only a non-null result from the style editor leads here; the edited
                            // parameters are copied from the editor's configuration entry into
                            // DEPART/PARM. The defaults are re-run even when no parameters came
                            // back.
                            file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "DEPART", "PARM" },
                                Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }));
                        }
                        //else nothing was changed

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "depart_style")
                {
                    // The selected index is matched against the style keys with empty names
                    // removed, which assumes the combo box lists the same filtered keys in the
                    // same order.
                    int depart_style_select = depart_style_cb.SelectedIndex;
                    object[] depart_keys = new object[0];
                    if (depart_styles != null)
                        depart_styles.getKeyList(ref depart_keys);
                    // Removing "" keeps indices aligned when the key list holds an empty name. For
                    // example, keys {"", "STYLE_01", "STYLE_02"} become {"STYLE_01", "STYLE_02"},
                    // and index 1 picks "STYLE_02".
                    depart_keys = CplArray.Remove<object>(depart_keys, "");
                    string depart_style = "";
                    // An index at or past the end of the list leaves the style as the empty
                    // string, which is then compared and stored like any other name.
                    if (depart_keys != null && depart_keys.Length > depart_style_select)
                        depart_style = (string)depart_keys[depart_style_select];

                    if (depart_style != old_depart_style)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "DEPART", "STYLE" },
                            depart_style);
                        // Clearing PARM after a style change stops custom parameters made for the
                        // old style from carrying over to the new one.
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "DEPART", "PARM" }, null);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                else if (key == "arrive_edit")
                {
                    //initial the current style
                    cpl_stair_style_edit_init(file1, null, "ARRIVE");

                    //run dlg
                    if (StairStyleEditDlg.ath_stair_style_edit() != null)
                    {
                        //if user hit done then set parms
                        if (Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }) != null)
                        {
                            // Same editor flow as the departure side, stored under ARRIVE/PARM.
                            file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "ARRIVE", "PARM" },
                                Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }));
                        }
                        //else nothing was changed

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "arrive_style")
                {
                    // The arrival combo maps its index through the arrival list, which was
                    // filtered by PLATFORM/CONS.
                    int arrive_style_select = arrive_style_cb.SelectedIndex;
                    object[] arrive_keys = new object[0];
                    if (arrive_styles != null)
                        arrive_styles.getKeyList(ref arrive_keys);
                    arrive_keys = CplArray.Remove<object>(arrive_keys, "");
                    string arrive_style = "";
                    if (arrive_keys != null && arrive_keys.Length > arrive_style_select)
                        arrive_style = (string)arrive_keys[arrive_style_select];

                    if (arrive_style != old_arrive_style)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "ARRIVE", "STYLE" },
                            arrive_style);
                        // The arrival parameters are cleared with the style change, for the same
                        // reason as on the departure side.
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "ARRIVE", "PARM" }, null);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
            }
            
            //action - page 1 var - preset mode == "GIRDER"
            else if ("GIRDER" == preset_mode)
            {
                //set old vals
                string old_girder_type = "";
                // TYPE ("S" or "M" as written below) decides whether the left distance box edits
                // LEFT or OFF.
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "TYPE" }, ref old_girder_type);
                string old_girder_lead = "";
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEAD" }, ref old_girder_lead);
                double old_girder_dist = 0.0;
                // The value read from WIDTH is held as old_girder_dist and edited by the width box
                // below.
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "WIDTH" }, ref old_girder_dist);
                double old_girder_height = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "HEIGHT" }, ref old_girder_height);
                double old_girder_bot = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "BOT" }, ref old_girder_bot);
                double old_girder_left = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEFT" }, ref old_girder_left);
                double old_girder_right = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "RIGHT" }, ref old_girder_right);
                double old_girder_off = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "OFF" }, ref old_girder_off);
                string old_arrive_cons = "";
                file1.lobjGet(new object[] { "DEFAULT", "FLOOR", "CONS" }, ref old_arrive_cons);
                // The same FLOOR-to-WALL mapping as on the string page, applied before the
                // departure style lookup.
                old_arrive_cons = "FLOOR" == old_arrive_cons ? "WALL" : old_arrive_cons;
                string old_depart_style = "";
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "STYLE" }, ref old_depart_style);
                // The girder lookups filter by the stored LEAD, so changing the lead changes which
                // styles are valid; the lead branches below handle that.
                DataItem depart_styles = ath_stair_beam_join_styles("GIRDER", old_girder_lead, "DEPART", old_arrive_cons);
                string old_arrive_cons2 = "";
                file1.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref old_arrive_cons2);
                string old_arrive_style = "";
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "STYLE" }, ref old_arrive_style);
                DataItem arrive_styles = ath_stair_beam_join_styles("GIRDER", old_girder_lead, "ARRIVE", old_arrive_cons2);

                //action - preset - girder style
                if (key == "is_side")
                {
                    // Side type: both distance boxes are reconfigured, since both LEFT and RIGHT
                    // are edited in this layout.
                    file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "TYPE" }, "S");

                    //set dist_left /right props
                    cplEditProp edit_prop = new cplEditProp();
                    edit_prop.type = cplTextBox.type.kFloat;
                    edit_prop.prec = 1;
                    // The side layout gives both boxes one float format with one decimal place,
                    // and a flag value different from the one used for the middle type.
                    edit_prop.flag = 69;

                    dist_left_tb.setEditFlags(edit_prop);
                    dist_right_tb.setEditFlags(edit_prop);

                    //re-run
                    ath_stair_preset_defaults();
                }
                else if (key == "is_mid")
                {
                    // Middle type: only the left box is reconfigured, because in this layout it
                    // edits the OFF value, not LEFT.
                    file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "TYPE" }, "M");

                    //set dist_left props
                    cplEditProp edit_prop = new cplEditProp();
                    edit_prop.type = cplTextBox.type.kFloat;
                    edit_prop.prec = 1;
                    edit_prop.flag = 65;

                    // The right box keeps whatever edit flags it had before.
                    dist_left_tb.setEditFlags(edit_prop);

                    //re-run
                    ath_stair_preset_defaults();
                }

                //dist_left
                else if ((key == "dist_left") && ("M" == old_girder_type))
                {
                    // With type "M" the left box edits OFF. The type check comes first, so the
                    // plain "dist_left" branch below covers every other type.
                    double girder_dist_l = old_girder_off;
                    dist_left_tb.getVal(ref girder_dist_l);
                    dist_left_tb.setVal(girder_dist_l);

                    //set val
                    if (girder_dist_l != old_girder_off)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "OFF" },
                            girder_dist_l);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "dist_left")
                {
                    // For any type other than "M", including an empty TYPE, the left box edits
                    // LEFT.
                    double girder_dist_l = old_girder_left;
                    dist_left_tb.getVal(ref girder_dist_l);
                    dist_left_tb.setVal(girder_dist_l);

                    //set val
                    if (girder_dist_l != old_girder_left)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEFT" },
                            girder_dist_l);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //dist_right
                else if (key == "dist_right")
                {
                    // The right box always edits RIGHT, whatever the type.
                    double girder_dist_r = old_girder_right;
                    dist_right_tb.getVal(ref girder_dist_r);
                    dist_right_tb.setVal(girder_dist_r);

                    //set val
                    if (girder_dist_r != old_girder_right)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "RIGHT" },
                            girder_dist_r);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //width
                else if (key == "width")
                {
                    // The width box is stored under WIDTH.
                    double girder_dist = old_girder_dist;
                    width_girder_tb.getVal(ref girder_dist);
                    width_girder_tb.setVal(girder_dist);

                    //set val
                    if (girder_dist != old_girder_dist)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "WIDTH" }, girder_dist);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //is_lin
                else if (key == "is_lin")
                {
                    // Switching the lead to "LIN" does nothing when it is already "LIN". Otherwise
                    // the style lists for the new lead are fetched before anything is written, so
                    // the stored styles can be checked against them.
                    string girder_lead = "LIN";
                    if (old_girder_lead != girder_lead)
                    {
                        //set depart_style
                        DataItem depart_styles2 = ath_stair_beam_join_styles("GIRDER", girder_lead, "DEPART", old_arrive_cons);

                        object[] depart_keys2 = new object[0];
                        if (depart_styles2 != null)
                            depart_styles2.getKeyList(ref depart_keys2);
                        depart_keys2 = CplArray.Remove<object>(depart_keys2, "");

                        // Keeps the current departure style if the new lead still offers it,
                        // otherwise takes the first offered style. For example, "STYLE_03" against
                        // {"STYLE_01", "STYLE_02"} becomes "STYLE_01". An empty list keeps the old
                        // name.
                        if ((depart_keys2 != null && 0 < depart_keys2.Length) &&
                            !CplArray.Contains<object>(depart_keys2, old_depart_style))
                            old_depart_style = (string)depart_keys2[0];

                        //set arrive_style
                        depart_styles2 = null;
                        // The same variable is reused for the arrival list, which is filtered by
                        // PLATFORM/CONS without the WALL mapping.
                        depart_styles2 = ath_stair_beam_join_styles("GIRDER", girder_lead, "ARRIVE", old_arrive_cons2);

                        object[] arrive_keys2 = new object[0];
                        if (depart_styles2 != null)
                            depart_styles2.getKeyList(ref arrive_keys2);
                        arrive_keys2 = CplArray.Remove<object>(arrive_keys2, "");

                        // The arrival style gets the same keep-or-first-entry rule as the
                        // departure style.
                        if ((arrive_keys2 != null && 0 < arrive_keys2.Length) &&
                            !CplArray.Contains<object>(arrive_keys2, old_arrive_style))
                            old_arrive_style = (string)arrive_keys2[0];

                        //set vals
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEAD" }, girder_lead);
                        // Lead and both styles are written together, and both PARM entries are
                        // cleared, so no parameters from the previous lead stay with the chosen
                        // styles.
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "STYLE" }, old_depart_style);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "PARM" }, null);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "STYLE" }, old_arrive_style);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "PARM" }, null);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //is_trav
                else if (key == "is_trav")
                {
                    // Same lead switch for "TRAV": fetch the new lists, keep each style if it is
                    // still offered, otherwise take the first entry, then write and clear the
                    // parameters.
                    string girder_lead = "TRAV";
                    if (old_girder_lead != girder_lead)
                    {
                        //set depart_style
                        DataItem depart_styles2 = ath_stair_beam_join_styles("GIRDER", girder_lead, "DEPART", old_arrive_cons);

                        object[] depart_keys2 = new object[0];
                        if (depart_styles2 != null)
                            depart_styles2.getKeyList(ref depart_keys2);
                        depart_keys2 = CplArray.Remove<object>(depart_keys2, "");

                        if ((depart_keys2 != null && 0 < depart_keys2.Length) &&
                            !CplArray.Contains<object>(depart_keys2, old_depart_style))
                            old_depart_style = (string)depart_keys2[0];

                        //set arrive_style
                        depart_styles2 = null;
                        depart_styles2 = ath_stair_beam_join_styles("GIRDER", girder_lead, "ARRIVE", old_arrive_cons2);

                        object[] arrive_keys2 = new object[0];
                        if (depart_styles2 != null)
                            depart_styles2.getKeyList(ref arrive_keys2);
                        arrive_keys2 = CplArray.Remove<object>(arrive_keys2, "");

                        if ((arrive_keys2 != null && 0 < arrive_keys2.Length) &&
                            !CplArray.Contains<object>(arrive_keys2, old_arrive_style))
                            old_arrive_style = (string)arrive_keys2[0];

                        //set vals
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEAD" }, girder_lead);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "STYLE" }, old_depart_style);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "PARM" }, null);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "STYLE" }, old_arrive_style);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "PARM" }, null);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //is_step
                else if (key == "is_step")
                {
                    // Same lead switch for "STEP". Only the lead string differs from the two
                    // branches above.
                    string girder_lead = "STEP";
                    if (old_girder_lead != girder_lead)
                    {
                        //set depart_style
                        DataItem depart_styles2 = ath_stair_beam_join_styles("GIRDER", girder_lead, "DEPART", old_arrive_cons);

                        object[] depart_keys2 = new object[0];
                        if (depart_styles2 != null)
                            depart_styles2.getKeyList(ref depart_keys2);
                        depart_keys2 = CplArray.Remove<object>(depart_keys2, "");

                        if ((depart_keys2 != null && 0 < depart_keys2.Length) &&
                            !CplArray.Contains<object>(depart_keys2, old_depart_style))
                            old_depart_style = (string)depart_keys2[0];

                        //set arrive_style
                        depart_styles2 = null;
                        depart_styles2 = ath_stair_beam_join_styles("GIRDER", girder_lead, "ARRIVE", old_arrive_cons2);

                        object[] arrive_keys2 = new object[0];
                        if (depart_styles2 != null)
                            depart_styles2.getKeyList(ref arrive_keys2);
                        arrive_keys2 = CplArray.Remove<object>(arrive_keys2, "");

                        if ((arrive_keys2 != null && 0 < arrive_keys2.Length) &&
                            !CplArray.Contains<object>(arrive_keys2, old_arrive_style))
                            old_arrive_style = (string)arrive_keys2[0];

                        //set vals
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEAD" }, girder_lead);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "STYLE" }, old_depart_style);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "PARM" }, null);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "STYLE" }, old_arrive_style);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "PARM" }, null);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //set girder height
                else if (key == "bot")
                {
                    // The girder bottom and height each use their own text box and store only on
                    // change.
                    double girder_bot = old_girder_bot;
                    bot_girder_tb.getVal(ref girder_bot);
                    bot_girder_tb.setVal(girder_bot);

                    if (girder_bot != old_girder_bot)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "BOT" }, girder_bot);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "height")
                {
                    double girder_height = old_girder_height;
                    height_girder_tb.getVal(ref girder_height);
                    height_girder_tb.setVal(girder_height);

                    if (girder_height != old_girder_height)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "HEIGHT" }, girder_height);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //action - preset - girder style
                else if (key == "depart_style")
                {
                    // Same index-to-key mapping as on the string page, through the girder
                    // departure list built with the current lead.
                    int depart_style_select = depart_style2_cb.SelectedIndex;
                    object[] depart_keys = new object[0];
                    if (depart_styles != null)
                        depart_styles.getKeyList(ref depart_keys);
                    depart_keys = CplArray.Remove<object>(depart_keys, "");
                    string depart_style = "";
                    if (depart_keys != null && depart_keys.Length > depart_style_select)
                        depart_style = (string)depart_keys[depart_style_select];

                    if (depart_style != old_depart_style)
                    {
                        // The style and a cleared PARM are written together, so the new style
                        // starts from its own default parameters.
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "STYLE" }, depart_style);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "PARM" }, null);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "depart_edit")
                {
                    //initial the current style
                    cpl_stair_style_edit_init(file1, null, "DEPART");

                    //run dlg
                    if (StairStyleEditDlg.ath_stair_style_edit() != null)
                    {
                        //if user hit done then set parms
                        if (Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }) != null)
                        {
                            // Parameters returned by the style editor go to the girder DEPART/PARM
                            // entry. A non-null editor result always re-runs the defaults.
                            file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "PARM" },
                                Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }));
                        }
                        //else nothing was changed

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                //action - preset - girder style
                else if (key == "arrive_style")
                {
                    // The arrival combo uses its own girder control and the girder arrival list.
                    int arrive_style_select = arrive_style2_cb.SelectedIndex;
                    object[] arrive_keys = new object[0];
                    if (arrive_styles != null)
                        arrive_styles.getKeyList(ref arrive_keys);
                    arrive_keys = CplArray.Remove<object>(arrive_keys, "");
                    string arrive_style = "";
                    if (arrive_keys != null && arrive_keys.Length > arrive_style_select)
                        arrive_style = (string)arrive_keys[arrive_style_select];

                    if (arrive_style != old_arrive_style)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "STYLE" }, arrive_style);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "PARM" }, null);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "arrive_edit")
                {
                    //initial the current style
                    cpl_stair_style_edit_init(file1, null, "ARRIVE");

                    //run dlg
                    if (StairStyleEditDlg.ath_stair_style_edit() != null)
                    {
                        //if user hit done then set parms
                        if (Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }) != null)
                        {
                            // The girder arrival parameters are copied from the style editor's
                            // configuration entry in the same way.
                            file1.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "PARM" },
                                Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }));
                        }
                        //else nothing was changed

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
            }

            //action - page 1 var - preset mode == "LADDER"
            else if ("LADDER" == preset_mode)
            {
                //set old vals
                double old_ladder_width = 0.0;
                // The ladder values are read from BEAM/LADDER; the style lookups below use the
                // ladder's own LEAD entry.
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "WIDTH" }, ref old_ladder_width);
                double old_ladder_height = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "HEIGHT" }, ref old_ladder_height);
                double old_ladder_dist = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "DIST" }, ref old_ladder_dist);
                double old_ladder_off = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "OFF" }, ref old_ladder_off);
                string old_arrive_cons = "";
                file1.lobjGet(new object[] { "DEFAULT", "FLOOR", "CONS" }, ref old_arrive_cons);
                // The same FLOOR-to-WALL mapping for the ladder departure style lookup.
                old_arrive_cons = "FLOOR" == old_arrive_cons ? "WALL" : old_arrive_cons;
                string old_depart_style = "";
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "DEPART", "STYLE" }, ref old_depart_style);
                string old_girder_lead = "";
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "LEAD" }, ref old_girder_lead);
                // Ladder styles are filtered by the ladder's LEAD value. The ladder page has no
                // lead selector of its own here, so this list changes only when that entry changes
                // elsewhere.
                DataItem depart_styles = ath_stair_beam_join_styles("LADDER", old_girder_lead, "DEPART", old_arrive_cons);
                string old_arrive_cons2 = "";
                file1.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref old_arrive_cons2);
                string old_arrive_style = "";
                file1.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "ARRIVE", "STYLE" }, ref old_arrive_style);
                DataItem arrive_styles = ath_stair_beam_join_styles("LADDER", old_girder_lead, "ARRIVE", old_arrive_cons2);
                
                //action - preset - ladder width
                if (key == "width")
                {
                    // Width, distance, height and offset below are each read, echoed and stored on
                    // change under BEAM/LADDER.
                    double new_ladder_width = old_ladder_width;
                    width_ladder_tb.getVal(ref new_ladder_width);
                    width_ladder_tb.setVal(new_ladder_width);

                    if (new_ladder_width != old_ladder_width)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "WIDTH" }, new_ladder_width);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "dist")
                {
                    double dval = old_ladder_dist;
                    dist_ladder_tb.getVal(ref dval);
                    dist_ladder_tb.setVal(dval);

                    if (dval != old_ladder_dist)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "DIST" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "height")
                {
                    double dval = old_ladder_height;
                    height_ladder_tb.getVal(ref dval);
                    height_ladder_tb.setVal(dval);

                    if (dval != old_ladder_height)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "HEIGHT" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "off")
                {
                    double dval = old_ladder_off;
                    off_ladder_tb.getVal(ref dval);
                    off_ladder_tb.setVal(dval);

                    if (dval != old_ladder_off)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "OFF" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                else if (key == "depart_style")
                {
                    // Same index-to-key mapping, through the ladder departure list and the
                    // ladder's own combo box.
                    int depart_style_select = depart_style3_cb.SelectedIndex;
                    object[] depart_keys = new object[0];
                    if (depart_styles != null)
                        depart_styles.getKeyList(ref depart_keys);
                    depart_keys = CplArray.Remove<object>(depart_keys, "");
                    string depart_style = "";
                    if (depart_keys != null && depart_keys.Length > depart_style_select)
                        depart_style = (string)depart_keys[depart_style_select];

                    if (depart_style != old_depart_style)
                    {
                        // Selecting a new style clears its PARM so the edit dialog's parameters
                        // for the old style are not kept.
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "DEPART", "STYLE" }, depart_style);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "DEPART", "PARM" }, null);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "depart_edit")
                {
                    //initial the current style
                    cpl_stair_style_edit_init(file1, null, "DEPART");

                    //run dlg
                    if (StairStyleEditDlg.ath_stair_style_edit() != null)
                    {
                        //if user hit done then set parms
                        if (Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }) != null)
                        {
                            // Editor parameters go to the ladder DEPART/PARM entry.
                            file1.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "DEPART", "PARM" },
                                Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }));
                        }
                        //else nothing was changed

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                else if (key == "arrive_style")
                {
                    // Arrival style selection for the ladder, mapped through the arrival list
                    // built from PLATFORM/CONS.
                    int arrive_style_select = arrive_style3_cb.SelectedIndex;
                    object[] arrive_keys = new object[0];
                    if (arrive_styles != null)
                        arrive_styles.getKeyList(ref arrive_keys);
                    arrive_keys = CplArray.Remove<object>(arrive_keys, "");
                    string arrive_style = "";
                    if (arrive_keys != null && arrive_keys.Length > arrive_style_select)
                        arrive_style = (string)arrive_keys[arrive_style_select];

                    if (arrive_style != old_arrive_style)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "ARRIVE", "STYLE" }, arrive_style);
                        file1.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "ARRIVE", "PARM" }, null);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "arrive_edit")
                {
                    //initial the current style
                    cpl_stair_style_edit_init(file1, null, "ARRIVE");

                    //run dlg
                    if (StairStyleEditDlg.ath_stair_style_edit() != null)
                    {
                        //if user hit done then set parms
                        if (Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }) != null)
                        {
                            // Editor parameters go to the ladder ARRIVE/PARM entry.
                            file1.lobjSet(new object[] { "DEFAULT", "BEAM", "LADDER", "ARRIVE", "PARM" },
                                Main.cfgGet(new object[] { "*STAIR_STYLE_EDIT*", "PARM" }));
                        }
                        //else nothing was changed

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
            }

            //action - page 1 var - preset mode == "RAIL"
            else if ("RAIL" == preset_mode)
            {
                //set old vals
                double old_rail_height = 0.0;
                // Loads the rail values. SIDE and REL are written by the branches below but never
                // read here.
                file1.lobjGet(new object[] { "DEFAULT", "RAIL", "HR_HEIGHT" }, ref old_rail_height);
                double old_rail_d = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "RAIL", "D" }, ref old_rail_d);
                double old_hrd_free = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "RAIL", "HRD_FREE" }, ref old_hrd_free);
                double old_hrd_wall = 0.0;
                file1.lobjGet(new object[] { "DEFAULT", "RAIL", "HRD_WALL" }, ref old_hrd_wall);

                //action - preset - rail
                if (key == "hr_height")
                {
                    // The handrail height and diameter are stored on change.
                    double dval = old_rail_height;
                    hr_height_tb.getVal(ref dval);
                    hr_height_tb.setVal(dval);

                    if (dval != old_rail_height)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "RAIL", "HR_HEIGHT" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "rail_d")
                {
                    double dval = old_rail_d;
                    rail_d_tb.getVal(ref dval);
                    rail_d_tb.setVal(dval);

                    if (dval != old_rail_d)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "RAIL", "D" }, dval);

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }
                else if (key == "<wall")
                {
                    // Choosing the wall side only sets SIDE. Its distance branch below also sets
                    // SIDE when the distance changes.
                    file1.lobjSet(new object[] { "DEFAULT", "RAIL", "SIDE" }, "WALL");

                    //re-run
                    ath_stair_preset_defaults();
                }
                else if (key == "hrd_wall")
                {
                    double dval = old_hrd_wall;
                    hrd_wall_tb.getVal(ref dval);
                    hrd_wall_tb.setVal(dval);

                    if (dval != old_hrd_wall)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "RAIL", "HRD_WALL" }, dval);
                        // Editing the wall distance also selects the wall side, so the value just
                        // typed is the one in effect.
                        file1.lobjSet(new object[] { "DEFAULT", "RAIL", "SIDE" }, "WALL");

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                else if (key == "<free")
                {
                    // Choosing the free side sets SIDE only.
                    file1.lobjSet(new object[] { "DEFAULT", "RAIL", "SIDE" }, "FREE");

                    //re-run
                    ath_stair_preset_defaults();
                }
                else if (key == "hrd_free")
                {
                    double dval = old_hrd_free;
                    hrd_free_tb.getVal(ref dval);
                    hrd_free_tb.setVal(dval);

                    if (dval != old_hrd_free)
                    {
                        file1.lobjSet(new object[] { "DEFAULT", "RAIL", "HRD_FREE" }, dval);
                        // Editing the free-side distance also selects the free side.
                        file1.lobjSet(new object[] { "DEFAULT", "RAIL", "SIDE" }, "FREE");

                        //re-run
                        ath_stair_preset_defaults();
                    }
                }

                else if (key == "rel_stair")
                {
                    // Each reference choice (stair, step, string) also forces SIDE to "FREE".
                    file1.lobjSet(new object[] { "DEFAULT", "RAIL", "REL" }, "STAIR");
                    file1.lobjSet(new object[] { "DEFAULT", "RAIL", "SIDE" }, "FREE");

                    //re-run
                    ath_stair_preset_defaults();
                }
                else if (key == "rel_step")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "RAIL", "REL" }, "STEP");
                    file1.lobjSet(new object[] { "DEFAULT", "RAIL", "SIDE" }, "FREE");

                    //re-run
                    ath_stair_preset_defaults();
                }
                else if (key == "rel_string")
                {
                    file1.lobjSet(new object[] { "DEFAULT", "RAIL", "REL" }, "STRING");
                    file1.lobjSet(new object[] { "DEFAULT", "RAIL", "SIDE" }, "FREE");

                    //re-run
                    ath_stair_preset_defaults();
                }
            }

            //cleanup
            if (m_defaults_is_running)
                return;

            // The flag is tested again just before this, after all the actions; when it is set,
            // the method returns without closing file1. Otherwise the pointer is closed here by
            // ref.
            DtaFilePointer.close(ref file1);
        }
    }
}
