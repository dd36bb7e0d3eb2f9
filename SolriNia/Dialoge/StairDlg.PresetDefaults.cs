/*
 * Loads the stored stair defaults into the stair dialog's controls. The method calls editObj with
 * "STAIR" and, if that succeeds, opens the settings file read-write. It then reads two values: the
 * beam mount from that file and the panel to fill from the "*STAIR*" configuration. Only the
 * controls of that one panel are filled, each from a key path under "DEFAULT". The STRING and
 * GIRDER panels may also write corrected join styles back to the file. Afterwards it refreshes the
 * stair image, opens the matching popup, closes the file and clears m_defaults_is_running, which
 * stays true for the whole load.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Representation of a StairDlg.
    /// </summary>
    public partial class StairDlg :  SolriNia.Basics.CplForm
    {
        // --- Defaults ---
        private void ath_stair_preset_defaults()
        {
            // The flag is raised before any control is touched and lowered only after the file is
            // closed at the end, so it is true while every control value below is assigned.
            m_defaults_is_running = true;
            // Both objects exist before the call below. When editObj returns false, dcl_settings
            // is never opened, and every later read and the final close use this freshly
            // constructed pointer.
            DalreLor.Ename ent     = new DalreLor.Ename();
            DalreLor.DtaFilePointer dcl_settings = new  DalreLor.DtaFilePointer();

            if (DalreLor.Main.editObj(ref ent, "STAIR"))
            {
                // Opens the chosen object's settings with type ACCESS in read-write mode. Write
                // access matters because the STRING and GIRDER branches call lobjSet on this
                // pointer.
                dcl_settings = DalreLor.DtaFilePointer.open(DalreLor.DtaType.ACCESS, DalreLor.DtaFilePointer.kReadWrite, ent, null);
            }

            // The ACT entry of the "*STAIR*" configuration is read only when cfgGet returns an
            // item; otherwise act keeps its starting value of 0.
            DalreLor.DataItem cfg = DalreLor.Main.cfgGet("*STAIR*");
            int act = 0;
            if (cfg != null)
                cfg.get("ACT", ref act);

            // Starts as an empty array so the length checks below work even when dir reports
            // failure.
            object[] dir_lst = new object[0];

            // dir fills dir_lst with the entries listed under "P". The list is sorted only when
            // dir reports success.
            if (dcl_settings.dir("P", ref dir_lst))
                System.Array.Sort(dir_lst);

            // If act is not among the sorted entries, it falls back to the last one, which after
            // Array.Sort is the greatest. For example, entries 1, 3, 7 with act 0 give act 7. An
            // empty list leaves act unchanged.
            if (dir_lst.Length > 0 && !CplArray.Contains(dir_lst, act))
                act = (int) dir_lst[dir_lst.Length - 1];

            string preset = "";
            var qDtaFile = dcl_settings;
            // preset holds the stored beam mount from DEFAULT/BEAM/MOUNT. It sets the three mount
            // checkboxes here and later decides whether a beam panel's controls are enabled.
            qDtaFile.lobjGet(new object[] { "DEFAULT", "BEAM", "MOUNT" }, ref preset);
            string cfg_preset = "";
            // cfg_preset names the panel to fill. It comes from the configuration, not from the
            // settings file, and selects at most one branch of the chain below.
            DalreLor.Main.cfgGet(new object[] { "*STAIR*", "PRESET_MODE" }, ref cfg_preset);

            // The mount checkboxes are set so that at most one is checked. For example, "GIRDER"
            // checks only the girder box and unchecks the other two.
            if ("STRING" == preset)
            {
                preset_string_chk_mp.InternalCheckBox.Checked = true;
                preset_girder_chk_mp.InternalCheckBox.Checked = false;
                preset_ladder_chk_mp.InternalCheckBox.Checked = false;
            }
            else if ("GIRDER" == preset)
            {
                preset_string_chk_mp.InternalCheckBox.Checked = false;
                preset_girder_chk_mp.InternalCheckBox.Checked = true;
                preset_ladder_chk_mp.InternalCheckBox.Checked = false;
            }
            else if ("LADDER" == preset)
            {
                preset_string_chk_mp.InternalCheckBox.Checked = false;
                preset_girder_chk_mp.InternalCheckBox.Checked = false;
                preset_ladder_chk_mp.InternalCheckBox.Checked = true;
            }
            else
            {
                // Any mount value other than the three names unchecks all three boxes.
                preset_string_chk_mp.InternalCheckBox.Checked = false;
                preset_girder_chk_mp.InternalCheckBox.Checked = false;
                preset_ladder_chk_mp.InternalCheckBox.Checked = false;
            }

            if ("COURSE" == cfg_preset)
            {
                // Each local is given a starting value because C# requires a ref argument to be
                // definitely assigned before the call. Each lobjGet reads one leaf of its key path
                // into that local.
                double height = 0;
                var qDtaFile1 = dcl_settings;
                qDtaFile1.lobjGet(new object[] { "DEFAULT", "COURSE", "HEIGHT" }, ref height);
                double len = 0;
                var qDtaFile2 = dcl_settings;
                qDtaFile2.lobjGet(new object[] { "DEFAULT", "COURSE", "LEN" }, ref len);
                double width = 0;
                var qDtaFile3 = dcl_settings;
                qDtaFile3.lobjGet(new object[] { "DEFAULT", "COURSE", "WIDTH" }, ref width);
                double wl_d = 0;
                var qDtaFile4 = dcl_settings;
                qDtaFile4.lobjGet(new object[] { "DEFAULT", "COURSE", "WALK_D" }, ref wl_d);
                double wl_r = 0;
                var qDtaFile5 = dcl_settings;
                qDtaFile5.lobjGet(new object[] { "DEFAULT", "COURSE", "WALK_R" }, ref wl_r);
                string rel = "";
                var qDtaFile6 = dcl_settings;
                qDtaFile6.lobjGet(new object[] { "DEFAULT", "COURSE", "WALK_REL" }, ref rel);
                bool hr = false;
                var qDtaFile7 = dcl_settings;
                qDtaFile7.lobjGet(new object[] { "DEFAULT", "COURSE", "WALK_HR" }, ref hr);
                string s_start = "";
                var qDtaFile8 = dcl_settings;
                // The step start and end letters come from the STEP group even though this is the
                // COURSE panel.
                qDtaFile8.lobjGet(new object[] { "DEFAULT", "STEP", "START" }, ref s_start);
                string s_end = "";
                var qDtaFile9 = dcl_settings;
                qDtaFile9.lobjGet(new object[] { "DEFAULT", "STEP", "END" }, ref s_end);

                height_tb.setVal(height);
                len_tb.setVal(len);
                width_tb.setVal(width);
                // Start and end each map to two radios by letter. "A" checks only the A radio, "S"
                // only the S radio, and any other value leaves both unchecked.
                start_is_a_radio.Checked = ("A" == s_start) ? true : false;
                start_is_s_radio.Checked = ("S" == s_start) ? true : false;
                end_is_a_radio.Checked = ("A" == s_end) ? true : false;
                end_is_s_radio.Checked = ("S" == s_end) ? true : false;
                wl_d_tb.setVal(wl_d);
                wl_r_tb.setVal(wl_r);
                is_rel_hr_chk.Checked = hr;
                is_rel_i_radio.Checked = ("I" == rel) ? true : false;
                is_rel_a_radio.Checked = ("A" == rel) ? true : false;

            }

            else if ("STEP" == cfg_preset)
            {
                // Reads the STEP panel values. IS_A_FIX and S_INTER, read last, are the two
                // switches that decide which of these fields are enabled.
                double val = 0;
                var qDtaFile10 = dcl_settings;
                qDtaFile10.lobjGet(new object[] { "DEFAULT", "STEP", "VAL" }, ref val);
                double val_min = 0;
                var qDtaFile11 = dcl_settings;
                qDtaFile11.lobjGet(new object[] { "DEFAULT", "STEP", "VAL_MIN" }, ref val_min);
                double val_max = 0;
                var qDtaFile12 = dcl_settings;
                qDtaFile12.lobjGet(new object[] { "DEFAULT", "STEP", "VAL_MAX" }, ref val_max);
                double s = 0;
                var qDtaFile13 = dcl_settings;
                qDtaFile13.lobjGet(new object[] { "DEFAULT", "STEP", "S" }, ref s);
                double s_min = 0;
                var qDtaFile14 = dcl_settings;
                qDtaFile14.lobjGet(new object[] { "DEFAULT", "STEP", "S_MIN" }, ref s_min);
                double s_max = 0;
                var qDtaFile15 = dcl_settings;
                qDtaFile15.lobjGet(new object[] { "DEFAULT", "STEP", "S_MAX" }, ref s_max);
                double s_thick = 0;
                var qDtaFile16 = dcl_settings;
                qDtaFile16.lobjGet(new object[] { "DEFAULT", "STEP", "S_THICK" }, ref s_thick);
                double u = 0;
                var qDtaFile17 = dcl_settings;
                qDtaFile17.lobjGet(new object[] { "DEFAULT", "STEP", "U" }, ref u);
                double dis_a = 0;
                var qDtaFile18 = dcl_settings;
                qDtaFile18.lobjGet(new object[] { "DEFAULT", "STEP", "A" }, ref dis_a);
                double dis_a_min = 0;
                var qDtaFile19 = dcl_settings;
                qDtaFile19.lobjGet(new object[] { "DEFAULT", "STEP", "A_MIN" }, ref dis_a_min);
                double dis_a_max = 0;
                var qDtaFile20 = dcl_settings;
                qDtaFile20.lobjGet(new object[] { "DEFAULT", "STEP", "A_MAX" }, ref dis_a_max);
                double dis_a_fix = 0;
                var qDtaFile21 = dcl_settings;
                qDtaFile21.lobjGet(new object[] { "DEFAULT", "STEP", "A_FIX" }, ref dis_a_fix);
                double a_thick = 0;
                var qDtaFile22 = dcl_settings;
                qDtaFile22.lobjGet(new object[] { "DEFAULT", "STEP", "A_THICK" }, ref a_thick);
                bool is_a = false;
                var qDtaFile23 = dcl_settings;
                qDtaFile23.lobjGet(new object[] { "DEFAULT", "STEP", "IS_A_FIX" }, ref is_a);
                bool is_inter = false;
                var qDtaFile24 = dcl_settings;
                qDtaFile24.lobjGet(new object[] { "DEFAULT", "STEP", "S_INTER" }, ref is_inter);

                // These values are written unconditionally. The A_FIX, U and S_THICK values are
                // written further down because their boxes may be cleared instead.
                val_tb.setVal(val);
                val_min_tb.setVal(val_min);
                val_max_tb.setVal(val_max);
                a_tb.setVal(dis_a);
                a_min_step_tb.setVal(dis_a_min);
                a_max_tb.setVal(dis_a_max);
                a_thick_tb.setVal(a_thick);
                s_tb.setVal(s);
                s_min_tb.setVal(s_min);
                s_max_tb.setVal(s_max);
                s_tb.setVal(s);

                // With a fixed A value, the A_FIX box is filled and enabled. u_tb is then filled
                // and enabled only when S_INTER is true, and emptied and disabled otherwise.
                if (is_a)
                {
                    is_a_fix_chk.Checked = true;
                    a_fix_tb.setVal(dis_a_fix);
                    a_fix_tb.Enabled = true;

                    if (!is_inter)
                    {
                        u_tb.Text = "";
                        u_tb.Enabled = false;
                    }
                    else
                    {
                        u_tb.setVal(u);
                        u_tb.Enabled = true;
                    }
                }
                else
                {
                    // Without a fixed A value, the A_FIX box is emptied and disabled, and u_tb is
                    // always filled and enabled whatever S_INTER holds.
                    is_a_fix_chk.Checked = false;
                    a_fix_tb.Text = "";
                    a_fix_tb.Enabled = false;
                    u_tb.setVal(u);
                    u_tb.Enabled = true;
                }

                // A thickness of exactly 0 counts as no thickness: the checkbox is cleared, the
                // box emptied and both placement radios disabled. Any other value, negative ones
                // included, turns them on.
                if (0 == s_thick)
                {
                    is_thick_chk.Checked = false;
                    s_thick_tb.Text = "";
                    s_thick_tb.Enabled = false;
                    is_s_inter_radio.Enabled = false;
                    is_s_back_radio.Enabled = false;
                }
                else
                {
                    is_thick_chk.Checked = true;
                    s_thick_tb.setVal(s_thick);
                    s_thick_tb.Enabled = true;
                    is_s_inter_radio.Enabled = true;
                    is_s_back_radio.Enabled = true;
                    // S_INTER, also used above for u_tb, picks one of the two placement radios.
                    // True checks inter and false checks back, so exactly one is checked.
                    is_s_inter_radio.Checked =  is_inter;
                    is_s_back_radio.Checked = !is_inter;
                }
            }

            else if ("DISTORT" == cfg_preset)
            {
                // The arc, angle, trapez and batch radios are disabled before METHOD is read,
                // whatever it holds. The radial and evolute radios are not in this list and keep
                // their enabled state.
                Control[] preset_cbs = new Control[] { method_arc_radio, method_angle_radio, method_trapez_radio, method_batch_radio };

                foreach (Control cb in preset_cbs)
                    cb.Enabled = false;

                string method = "";
                var qDtaFile25 = dcl_settings;
                // METHOD selects the radio to check and which stored radius fills
                // stairwell_distort_tb. An unknown method changes no radio, label or box.
                qDtaFile25.lobjGet(new object[] { "DEFAULT", "DISTORT", "METHOD" }, ref method);
                double stairwell_distort = 0;
                var qDtaFile26 = dcl_settings;
                qDtaFile26.lobjGet(new object[] { "DEFAULT", "DISTORT", "STAIRWELL" }, ref stairwell_distort);
                double a_min_distort = 0;
                var qDtaFile27 = dcl_settings;
                qDtaFile27.lobjGet(new object[] { "DEFAULT", "DISTORT", "A_MIN" }, ref a_min_distort);
                double radial = 0;
                var qDtaFile28 = dcl_settings;
                qDtaFile28.lobjGet(new object[] { "DEFAULT", "DISTORT", "RADIAL" }, ref radial);

                if ("RADIAL" == method)
                {
                    // RADIAL is the only method that puts the RADIAL value into the shared radius
                    // box and uses the ATH_STAIR_231 label. It also empties and disables the A_MIN
                    // box.
                    method_radial_radio.Checked = true;
                    radius_txt_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_231", "Radius");
                    stairwell_distort_tb.setVal(radial);
                    a_min_distort_tb.Text = "";
                    a_min_distort_tb.Enabled = false;
                }
                else if ("EVOLUTE" == method)
                {
                    // The remaining methods share one layout: the STAIRWELL value in the radius
                    // box, the ATH_STAIR_223 label, and the A_MIN box filled and enabled.
                    method_evolute_radio.Checked = true;
                    radius_txt_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_223", "Radius Treppenauge");
                    stairwell_distort_tb.setVal(stairwell_distort);
                    a_min_distort_tb.setVal(a_min_distort);
                    a_min_distort_tb.Enabled = true;
                }
                else if ("ARC" == method)
                {
                    method_arc_radio.Checked = true;
                    radius_txt_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_223", "Radius Treppenauge");
                    stairwell_distort_tb.setVal(stairwell_distort);
                    a_min_distort_tb.setVal(a_min_distort);
                    a_min_distort_tb.Enabled = true;
                }
                else if ("ANGLE" == method)
                {
                    method_angle_radio.Checked = true;
                    radius_txt_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_223", "Radius Treppenauge");
                    stairwell_distort_tb.setVal(stairwell_distort);
                    a_min_distort_tb.setVal(a_min_distort);
                    a_min_distort_tb.Enabled = true;
                }
                else if ("TRAPEZ" == method)
                {
                    method_trapez_radio.Checked = true;
                    radius_txt_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_223", "Radius Treppenauge");
                    stairwell_distort_tb.setVal(stairwell_distort);
                    a_min_distort_tb.setVal(a_min_distort);
                    a_min_distort_tb.Enabled = true;
                }
                else if ("BATCH" == method)
                {
                    method_batch_radio.Checked = true;
                    radius_txt_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_223", "Radius Treppenauge");
                    stairwell_distort_tb.setVal(stairwell_distort);
                    a_min_distort_tb.setVal(a_min_distort);
                    a_min_distort_tb.Enabled = true;
                }
            }

            else if ("SPIRAL" == cfg_preset)
            {
                double a_min_spiral = 0;
                var qDtaFile29 = dcl_settings;
                qDtaFile29.lobjGet(new object[] { "DEFAULT", "SPIRAL", "A_MIN" }, ref a_min_spiral);
                double ang = 0;
                var qDtaFile30 = dcl_settings;
                qDtaFile30.lobjGet(new object[] { "DEFAULT", "SPIRAL", "ANG" }, ref ang);
                string side = "";
                var qDtaFile31 = dcl_settings;
                qDtaFile31.lobjGet(new object[] { "DEFAULT", "SPIRAL", "SIDE" }, ref side);
                double rc = 0;
                var qDtaFile32 = dcl_settings;
                qDtaFile32.lobjGet(new object[] { "DEFAULT", "SPIRAL", "RC" }, ref rc);
                double rcl = 0;
                var qDtaFile33 = dcl_settings;
                qDtaFile33.lobjGet(new object[] { "DEFAULT", "SPIRAL", "RCL" }, ref rcl);

                // The RC, A_MIN and ANG values go straight into their boxes.
                rc_tb.setVal(rc);
                a_min_spiral_tb.setVal(a_min_spiral);
                ang_tb.setVal(ang);
                // Only "R" checks the right radio. Every other side value, the empty string
                // included, checks the left radio, so one of the two is always checked.
                right_radio.Checked = ("R" == side) ? true : false;
                left_radio.Checked = ("R" == side) ? false : true;
            }

            else if ("PLATFORM" == cfg_preset)
            {
                // This panel shows two connection groups: PLATFORM keys feed the p_ boxes and
                // FLOOR keys feed the f_ boxes, so both groups are read here.
                double stairwell_platform = 0;
                var qDtaFile34 = dcl_settings;
                qDtaFile34.lobjGet(new object[] { "DEFAULT", "PLATFORM", "STAIRWELL" }, ref stairwell_platform);
                bool is_arch = false;
                var qDtaFile35 = dcl_settings;
                qDtaFile35.lobjGet(new object[] { "DEFAULT", "PLATFORM", "IS_ARCH" }, ref is_arch);
                double p_thick = 0;
                var qDtaFile36 = dcl_settings;
                qDtaFile36.lobjGet(new object[] { "DEFAULT", "PLATFORM", "THICK" }, ref p_thick);
                double p_dx = 0;
                var qDtaFile37 = dcl_settings;
                qDtaFile37.lobjGet(new object[] { "DEFAULT", "PLATFORM", "DX" }, ref p_dx);
                string p_cons = "";
                var qDtaFile38 = dcl_settings;
                qDtaFile38.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref p_cons);
                double p_floor = 0;
                var qDtaFile39 = dcl_settings;
                qDtaFile39.lobjGet(new object[] { "DEFAULT", "PLATFORM", "FLOOR" }, ref p_floor);
                double p_ceil = 0;
                var qDtaFile40 = dcl_settings;
                qDtaFile40.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CEIL" }, ref p_ceil);
                double p_wall = 0;
                var qDtaFile41 = dcl_settings;
                qDtaFile41.lobjGet(new object[] { "DEFAULT", "PLATFORM", "WALL" }, ref p_wall);
                double f_thick = 0;
                var qDtaFile42 = dcl_settings;
                qDtaFile42.lobjGet(new object[] { "DEFAULT", "FLOOR", "THICK" }, ref f_thick);
                double f_dx = 0;
                var qDtaFile43 = dcl_settings;
                qDtaFile43.lobjGet(new object[] { "DEFAULT", "FLOOR", "DX" }, ref f_dx);
                string f_cons = "";
                var qDtaFile44 = dcl_settings;
                qDtaFile44.lobjGet(new object[] { "DEFAULT", "FLOOR", "CONS" }, ref f_cons);
                double f_floor = 0;
                var qDtaFile45 = dcl_settings;
                qDtaFile45.lobjGet(new object[] { "DEFAULT", "FLOOR", "FLOOR" }, ref f_floor);
                double f_ceil = 0;
                var qDtaFile46 = dcl_settings;
                qDtaFile46.lobjGet(new object[] { "DEFAULT", "FLOOR", "CEIL" }, ref f_ceil);
                double f_wall = 0;
                var qDtaFile47 = dcl_settings;
                qDtaFile47.lobjGet(new object[] { "DEFAULT", "FLOOR", "WALL" }, ref f_wall);

                // IS_ARCH chooses the arch or line radio. The stairwell box label changes to
                // match: ATH_STAIR_231 for arch, ATH_STAIR_138 for line.
                if (is_arch)
                {
                    is_arch_radio.Checked = true;
                    stairwell_txt_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_231", "Radius");
                }
                else
                {
                    is_line_radio.Checked = true;
                    stairwell_txt_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_138", "Breite");
                }

                // The stairwell value is shown in either case. Only its label depends on IS_ARCH.
                stairwell_platform_tb.setVal(stairwell_platform);

                // This first pass checks the ceiling radio for "PLATFORM" and the landing radio
                // for anything else, so even an unknown CONS leaves a radio checked.
                if ("PLATFORM" == p_cons)
                {
                    is_ceiling_radio.Checked = true;
                }
                else
                {
                    is_landing_radio.Checked = true;
                }

                // CONS decides which p_ boxes are usable. WALL keeps floor and wall, PLATFORM
                // keeps all five, and LANDING empties and disables all five. For WALL, the wall
                // radio is checked after the landing radio set above. Any other value leaves the
                // boxes as they were.
                if ("WALL" == p_cons)
                {
                    is_wall_radio.Checked = true;
                    p_thick_tb.Text = "";
                    p_thick_tb.Enabled = false;
                    p_dx_tb.Text = "";
                    p_dx_tb.Enabled = false;
                    p_floor_tb.setVal(p_floor);
                    p_floor_tb.Enabled = true;
                    p_wall_tb.setVal(p_wall);
                    p_wall_tb.Enabled = true;
                    p_ceil_tb.Text = "";
                    p_ceil_tb.Enabled = false;
                }
                else if ("PLATFORM" == p_cons)
                {
                    is_ceiling_radio.Checked = true;
                    p_thick_tb.setVal(p_thick);
                    p_thick_tb.Enabled = true;
                    p_dx_tb.setVal(p_dx);
                    p_dx_tb.Enabled = true;
                    p_floor_tb.setVal(p_floor);
                    p_floor_tb.Enabled = true;
                    p_wall_tb.setVal(p_wall);
                    p_wall_tb.Enabled = true;
                    p_ceil_tb.setVal(p_ceil);
                    p_ceil_tb.Enabled = true;
                }
                else if ("LANDING" == p_cons)
                {
                    is_landing_radio.Checked = true;
                    p_thick_tb.Text = "";
                    p_thick_tb.Enabled = false;
                    p_dx_tb.Text = "";
                    p_dx_tb.Enabled = false;
                    p_floor_tb.Text = "";
                    p_floor_tb.Enabled = false;
                    p_wall_tb.Text = "";
                    p_wall_tb.Enabled = false;
                    p_ceil_tb.Text = "";
                    p_ceil_tb.Enabled = false;
                }

                // FLOOR/CONS works the same way on the f_ boxes. PLATFORM enables all five, FLOOR
                // only the floor box, and LANDING none while checking is_stair_radio. An
                // unrecognised value touches neither radios nor boxes.
                if ("PLATFORM" == f_cons)
                {
                    is_platform_radio.Checked = true;
                    f_thick_tb.setVal(f_thick);
                    f_thick_tb.Enabled = true;
                    f_dx_tb.setVal(f_dx);
                    f_dx_tb.Enabled = true;
                    f_floor_tb.setVal(f_floor);
                    f_floor_tb.Enabled = true;
                    f_wall_tb.setVal(f_wall);
                    f_wall_tb.Enabled = true;
                    f_ceil_tb.setVal(f_ceil);
                    f_ceil_tb.Enabled = true;
                }
                else if ("FLOOR" == f_cons)
                {
                    is_floor_radio.Checked = true;
                    f_thick_tb.Text = "";
                    f_thick_tb.Enabled = false;
                    f_dx_tb.Text = "";
                    f_dx_tb.Enabled = false;
                    f_floor_tb.setVal(f_floor);
                    f_floor_tb.Enabled = true;
                    f_wall_tb.Text = "";
                    f_wall_tb.Enabled = false;
                    f_ceil_tb.Text = "";
                    f_ceil_tb.Enabled = false;
                }
                else if ("LANDING" == f_cons)
                {
                    is_stair_radio.Checked = true;
                    f_thick_tb.Text = "";
                    f_thick_tb.Enabled = false;
                    f_dx_tb.Text = "";
                    f_dx_tb.Enabled = false;
                    f_floor_tb.Text = "";
                    f_floor_tb.Enabled = false;
                    f_wall_tb.Text = "";
                    f_wall_tb.Enabled = false;
                    f_ceil_tb.Text = "";
                    f_ceil_tb.Enabled = false;
                }
            }

            else if ("STRING" == cfg_preset)
            {
                // beam_type is fixed to "0" for STRING and passed as the second argument of
                // ath_stair_beam_join_styles. The GIRDER branch passes its LEAD value there
                // instead.
                string beam_type = "0";
                double width_string = 0;
                var qDtaFile48 = dcl_settings;
                qDtaFile48.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "WIDTH" }, ref width_string);
                double dist_string = 0;
                var qDtaFile49 = dcl_settings;
                qDtaFile49.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "DIST" }, ref dist_string);
                double top_string = 0;
                var qDtaFile50 = dcl_settings;
                qDtaFile50.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "TOP" }, ref top_string);
                double bot_string = 0;
                var qDtaFile51 = dcl_settings;
                qDtaFile51.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "BOT" }, ref bot_string);
                double height_string = 0;
                var qDtaFile52 = dcl_settings;
                qDtaFile52.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "HEIGHT" }, ref height_string);
                bool is_bot = false;
                var qDtaFile53 = dcl_settings;
                qDtaFile53.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "IS_BOT" }, ref is_bot);
                // Start-side join styles are looked up with the FLOOR connection, and end-side
                // styles with the PLATFORM connection read further down.
                string stairwell_cons = "";
                var qDtaFile54 = dcl_settings;
                qDtaFile54.lobjGet(new object[] { "DEFAULT", "FLOOR", "CONS" }, ref stairwell_cons);
                // A FLOOR connection is looked up as "WALL"; every other value, PLATFORM and
                // LANDING included, passes unchanged. The PLATFORM connection below gets no such
                // mapping.
                stairwell_cons = ("FLOOR" == stairwell_cons) ? "WALL" : stairwell_cons;
                string depart_style_str = "";
                var qDtaFile55 = dcl_settings;
                qDtaFile55.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "DEPART", "STYLE" }, ref depart_style_str);
                // The returned DataItem's keys are the style ids offered for this beam, side and
                // connection. The keys are checked against the stored style and later listed in
                // the combobox.
                DalreLor.DataItem sharp_depart_string = ath_stair_beam_join_styles("STRING", beam_type, "DEPART", stairwell_cons);
                string platform_cons= "";
                var qDtaFile56 = dcl_settings;
                qDtaFile56.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref platform_cons);
                string arrive_style_str = "";
                var qDtaFile57 = dcl_settings;
                qDtaFile57.lobjGet(new object[] { "DEFAULT", "BEAM", "STRING", "ARRIVE", "STYLE" }, ref arrive_style_str);
                DalreLor.DataItem sharp_arrive_string = ath_stair_beam_join_styles("STRING", beam_type, "ARRIVE", platform_cons);

                // Starts empty so the check below has a list even when no DataItem came back.
                object[] depart_style_lst = new object[0];
                if (sharp_depart_string != null) sharp_depart_string.getKeyList(ref depart_style_lst);
                // A stored style that is not one of the keys is replaced by the first key. For
                // example, keys {"A","B"} with stored "C" give "A". An empty or missing key list
                // keeps the stored style.
                if (depart_style_lst != null && depart_style_lst.Length > 0 && !CplArray.Contains(depart_style_lst, depart_style_str))
                {
                    depart_style_str = (string) depart_style_lst[0];
                    var qDtaFile58 = dcl_settings;
                    // The replacement style is written back to the settings file, and its PARM
                    // entry is set to null so parameters stored for the previous style do not stay
                    // attached to the new one.
                    qDtaFile58.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "DEPART", "STYLE" }, depart_style_str);
                    var qDtaFile59 = dcl_settings;
                    qDtaFile59.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "DEPART", "PARM" }, null);
                }

                object[] arrive_style_lst = new object[0];
                if (sharp_arrive_string != null) sharp_arrive_string.getKeyList(ref arrive_style_lst);
                if (arrive_style_lst != null && arrive_style_lst.Length > 0 && !CplArray.Contains(arrive_style_lst, arrive_style_str))
                {
                    arrive_style_str = (string) arrive_style_lst[0];
                    var qDtaFile60 = dcl_settings;
                    qDtaFile60.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "ARRIVE", "STYLE" }, arrive_style_str);
                    var qDtaFile61 = dcl_settings;
                    qDtaFile61.lobjSet(new object[] { "DEFAULT", "BEAM", "STRING", "ARRIVE", "PARM" }, null);
                }

                width_string_tb.setVal(width_string);
                dist_string_tb.setVal(dist_string);
                top_string_tb.setVal(top_string);

                // bot_string_tb is shared. With IS_BOT it shows BOT and the checkbox takes the
                // ATH_STAIR_212 text; without it, it shows HEIGHT and the checkbox takes the
                // ATH_STAIR_207 text.
                if (is_bot)
                {
                    is_bot_chk.Checked = true;
                    bot_string_tb.setVal(bot_string);
                    is_bot_chk.Text = DalreLor.Main.msgGet("ATH_STAIR_212", "Unterer Besteck");
                }
                else
                {
                    is_bot_chk.Checked = false;
                    bot_string_tb.setVal(height_string);
                    is_bot_chk.Text = DalreLor.Main.msgGet("ATH_STAIR_207", "Höhe");
                }

                // -1 means the stored style was not found, in which case SelectedIndex is left as
                // it is after the list is cleared.
                int depart_index_int = -1;
                depart_style_cb.Items.Clear();

                // The key list is fetched again from the same DataItem, so the combobox shows the
                // keys just checked, matched against the possibly replaced depart_style_str.
                depart_style_lst = new object[0];
                if (sharp_depart_string != null) sharp_depart_string.getKeyList(ref depart_style_lst);

                for (int i = 0; i < depart_style_lst.Length; i++)
                {
                    // Only string keys are listed, and a key's position i is recorded when it
                    // equals the stored style.
                    if (depart_style_lst[i].GetType() == typeof(string))
                    {
                        string value = "";
                        // The combobox shows the value stored under each key, not the key itself.
                        // The key is used only for matching the stored style.
                        sharp_depart_string.get(depart_style_lst[i], ref value);
                        depart_style_cb.Items.Insert(i, value);

                        if (depart_style_str == depart_style_lst[i].ToString())
                            depart_index_int = i;
                    }
                }

                if (depart_index_int != -1)
                    depart_style_cb.SelectedIndex = depart_index_int;

                int arrive_index_int = -1;
                arrive_style_cb.Items.Clear();

                // The end-side combobox is filled the same way from the arrive DataItem and
                // arrive_style_str.
                arrive_style_lst = new object[0];
                if (sharp_arrive_string != null) sharp_arrive_string.getKeyList(ref arrive_style_lst);

                for (int i = 0; i < arrive_style_lst.Length; i++)
                {
                    if (arrive_style_lst[i].GetType() == typeof(string))
                    {
                        string value = "";
                        sharp_arrive_string.get(arrive_style_lst[i], ref value);
                        arrive_style_cb.Items.Insert(i, value);

                        if (arrive_style_str == arrive_style_lst[i].ToString())
                            arrive_index_int = i;
                    }
                }

                if (arrive_index_int != -1)
                    arrive_style_cb.SelectedIndex = arrive_index_int;

                // The STRING group, buttons included, is enabled only when the beam mount read at
                // the start is STRING. Otherwise its values are still shown but every listed
                // control is disabled.
                if ("STRING" == preset)
                {
                    Control[] preset_cbs = new Control[] { width_string_tb, dist_string_tb, top_string_tb, is_bot_chk, bot_string_tb, depart_style_cb, depart_edit_btn, arrive_style_cb, arrive_edit_btn };

                    foreach (Control cb in preset_cbs)
                        cb.Enabled = true;
                }
                else
                {
                    Control[] preset_cbs = new Control[] { width_string_tb, dist_string_tb, top_string_tb, is_bot_chk, bot_string_tb, depart_style_cb, depart_edit_btn, arrive_style_cb, arrive_edit_btn };

                    foreach (Control cb in preset_cbs)
                        cb.Enabled = false;
                }
            }

            else if ("GIRDER" == cfg_preset)
            {
                // TYPE chooses side or mid placement for the distance boxes and LEAD chooses the
                // height mode. LEAD is also the beam type passed to ath_stair_beam_join_styles.
                string type = "";
                var qDtaFile62 = dcl_settings;
                qDtaFile62.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "TYPE" }, ref type);
                string lead = "";
                var qDtaFile63 = dcl_settings;
                qDtaFile63.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEAD" }, ref lead);
                double width = 0;
                var qDtaFile64 = dcl_settings;
                qDtaFile64.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "WIDTH" }, ref width);
                double height = 0;
                var qDtaFile65 = dcl_settings;
                qDtaFile65.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "HEIGHT" }, ref height);
                double bot = 0;
                var qDtaFile66 = dcl_settings;
                qDtaFile66.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "BOT" }, ref bot);
                double left = 0;
                var qDtaFile67 = dcl_settings;
                qDtaFile67.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "LEFT" }, ref left);
                double right = 0;
                var qDtaFile68 = dcl_settings;
                qDtaFile68.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "RIGHT" }, ref right);
                double of = 0;
                var qDtaFile69 = dcl_settings;
                qDtaFile69.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "OFF" }, ref of);
                string stairwell_cons = "";
                var qDtaFile70 = dcl_settings;
                qDtaFile70.lobjGet(new object[] { "DEFAULT", "FLOOR", "CONS" }, ref stairwell_cons);
                stairwell_cons = ("FLOOR" == stairwell_cons) ? "WALL" : stairwell_cons;
                string depart_style_str = "";
                var qDtaFile71 = dcl_settings;
                qDtaFile71.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "STYLE" }, ref depart_style_str);
                // Same lookup, fallback to the first key and write-back as in the STRING branch,
                // but under GIRDER keys and feeding the girder comboboxes.
                DalreLor.DataItem sharp_depart_string = ath_stair_beam_join_styles("GIRDER", lead, "DEPART", stairwell_cons);
                string platform_cons= "";
                var qDtaFile72 = dcl_settings;
                qDtaFile72.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref platform_cons);
                string arrive_style_str = "";
                var qDtaFile73 = dcl_settings;
                qDtaFile73.lobjGet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "STYLE" }, ref arrive_style_str);
                DalreLor.DataItem sharp_arrive_string = ath_stair_beam_join_styles("GIRDER", lead, "ARRIVE", platform_cons);

                object[] depart_style_lst = new object[0];
                if (sharp_depart_string != null) sharp_depart_string.getKeyList(ref depart_style_lst);
                if (depart_style_lst != null && depart_style_lst.Length > 0 && !CplArray.Contains(depart_style_lst, depart_style_str))
                {
                    depart_style_str = (string) depart_style_lst[0];
                    var qDtaFile74 = dcl_settings;
                    qDtaFile74.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "STYLE" }, depart_style_str);
                    var qDtaFile75 = dcl_settings;
                    qDtaFile75.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "DEPART", "PARM" }, null);
                }

                object[] arrive_style_lst = new object[0];
                if (sharp_arrive_string != null) sharp_arrive_string.getKeyList(ref arrive_style_lst);
                if (arrive_style_lst != null && arrive_style_lst.Length > 0 && !CplArray.Contains(arrive_style_lst, arrive_style_str))
                {
                    arrive_style_str = (string) arrive_style_lst[0];
                    var qDtaFile76 = dcl_settings;
                    qDtaFile76.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "STYLE" }, arrive_style_str);
                    var qDtaFile77 = dcl_settings;
                    qDtaFile77.lobjSet(new object[] { "DEFAULT", "BEAM", "GIRDER", "ARRIVE", "PARM" }, null);
                }

                width_girder_tb.setVal(width);

                // Side placement uses both distance boxes with left and right labels. Any other
                // TYPE is treated as mid: the left box holds OFF under the ATH_STAIR_240 label,
                // and the right box and its label are emptied, with the box disabled.
                if ("S" == type) // s = Side
                {
                    is_side_radio.Checked = true;
                    dist_left_tb.setVal(left);
                    dist_right_tb.setVal(right);
                    dist_left_txt_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_216", "Abstand links");
                    dist_right_txt_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_217", "Abstand rechts");
                    dist_left_tb.Enabled = true;
                    dist_right_tb.Enabled = true;
                }
                else // = M = Mid
                {
                    is_mid_radio.Checked = true;
                    dist_left_tb.setVal(of);
                    dist_right_tb.Text = "";
                    dist_left_txt_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_240", "Verschiebung");
                    dist_right_txt_lbl.Text = "";
                    dist_left_tb.Enabled = true;
                    dist_right_tb.Enabled = false;
                }


                // LIN and any unmatched lead show BOT and empty and disable the height box. Only
                // STEP does the reverse, showing HEIGHT and disabling BOT.
                if ("LIN" == lead)
                {
                    is_lin_radio.Checked = true;
                    bot_girder_tb.setVal(bot);
                    height_girder_tb.Text = "";
                    bot_girder_tb.Enabled = true;
                    height_girder_tb.Enabled = false;
                }
                else if ("STEP" == lead)
                {
                    is_step_radio.Checked = true;
                    height_girder_tb.setVal(height);
                    bot_girder_tb.Text = "";
                    bot_girder_tb.Enabled = false;
                    height_girder_tb.Enabled = true;
                }
                else // "TRAV"
                {
                    is_trav_radio.Checked = true;
                    bot_girder_tb.setVal(bot);
                    height_girder_tb.Text = "";
                    bot_girder_tb.Enabled = true;
                    height_girder_tb.Enabled = false;
                }

                int depart_index_int = -1;
                depart_style2_cb.Items.Clear();

                depart_style_lst = new object[0];
                if (sharp_depart_string != null) sharp_depart_string.getKeyList(ref depart_style_lst);

                for (int i = 0; i < depart_style_lst.Length; i++)
                {
                    if (depart_style_lst[i].GetType() == typeof(string))
                    {
                        string value = "";
                        sharp_depart_string.get(depart_style_lst[i], ref value);
                        depart_style2_cb.Items.Insert(i, value);

                        if (depart_style_str == depart_style_lst[i].ToString())
                            depart_index_int = i;
                    }
                }

                if (depart_index_int != -1)
                    depart_style2_cb.SelectedIndex = depart_index_int;

                int arrive_index_int = -1;
                arrive_style2_cb.Items.Clear();

                arrive_style_lst = new object[0];
                if (sharp_arrive_string != null) sharp_arrive_string.getKeyList(ref arrive_style_lst);

                for (int i = 0; i < arrive_style_lst.Length; i++)
                {
                    if (arrive_style_lst[i].GetType() == typeof(string))
                    {
                        string value = "";
                        sharp_arrive_string.get(arrive_style_lst[i], ref value);
                        arrive_style2_cb.Items.Insert(i, value);

                        if (arrive_style_str == arrive_style_lst[i].ToString())
                            arrive_index_int = i;
                    }
                }

                if (arrive_index_int != -1)
                    arrive_style2_cb.SelectedIndex = arrive_index_int;

                // The enable list leaves out dist_right_tb, bot_girder_tb and height_girder_tb, so
                // the states chosen by TYPE and LEAD above stand. The disable list includes them,
                // so the whole group is off when the mount is not GIRDER.
                if ("GIRDER" == preset)
                {
                    Control[] preset_cbs = new Control[] { width_girder_tb, is_side_radio, is_mid_radio, dist_left_tb, is_lin_radio, is_step_radio, is_trav_radio, depart_style2_cb, depart_edit2_btn, arrive_style2_cb, arrive_edit2_btn };

                    foreach (Control cb in preset_cbs)
                        cb.Enabled = true;
                }
                else
                {
                    Control[] preset_cbs = new Control[] { width_girder_tb, is_side_radio, is_mid_radio, dist_left_tb, dist_right_tb, is_lin_radio, is_step_radio, is_trav_radio, bot_girder_tb, height_girder_tb, depart_style2_cb, depart_edit2_btn, arrive_style2_cb, arrive_edit2_btn };

                    foreach (Control cb in preset_cbs)
                        cb.Enabled = false;
                }
            }

            else if ("LADDER" == cfg_preset)
            {
                // beam_type "0" and the FLOOR-to-WALL mapping follow the STRING branch.
                string beam_type = "0";
                double width = 0;
                var qDtaFile78 = dcl_settings;
                qDtaFile78.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "WIDTH" }, ref width);
                double dist = 0;
                var qDtaFile79 = dcl_settings;
                qDtaFile79.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "DIST" }, ref dist);
                double height = 0;
                var qDtaFile80 = dcl_settings;
                qDtaFile80.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "HEIGHT" }, ref height);
                double of = 0;
                var qDtaFile81 = dcl_settings;
                qDtaFile81.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "OFF" }, ref of);
                string stairwell_cons = "";
                var qDtaFile82 = dcl_settings;
                qDtaFile82.lobjGet(new object[] { "DEFAULT", "FLOOR", "CONS" }, ref stairwell_cons);
                stairwell_cons = ("FLOOR" == stairwell_cons) ? "WALL" : stairwell_cons;
                string depart_style_str = "";
                var qDtaFile83 = dcl_settings;
                qDtaFile83.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "DEPART", "STYLE" }, ref depart_style_str);
                DalreLor.DataItem sharp_depart_ladder = ath_stair_beam_join_styles("LADDER", beam_type, "DEPART", stairwell_cons);
                string platform_cons = "";
                var qDtaFile84 = dcl_settings;
                qDtaFile84.lobjGet(new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref platform_cons);
                string arrive_style_str = "";
                var qDtaFile85 = dcl_settings;
                qDtaFile85.lobjGet(new object[] { "DEFAULT", "BEAM", "LADDER", "ARRIVE", "STYLE" }, ref arrive_style_str);
                DalreLor.DataItem sharp_arrive_ladder = ath_stair_beam_join_styles("LADDER", beam_type, "ARRIVE", platform_cons);

                // The four ladder values go into their boxes with no conditions.
                width_ladder_tb.setVal(width);
                dist_ladder_tb.setVal(dist);
                height_ladder_tb.setVal(height);
                off_ladder_tb.setVal(of);

                // Stored ladder styles are only matched here, not replaced. If no string key
                // equals the stored style, the combobox keeps no selection after Clear and nothing
                // is written back.
                int depart_index_int = -1;
                depart_style3_cb.Items.Clear();

                object[] depart_style_lst = new object[0];
                if (sharp_depart_ladder != null) sharp_depart_ladder.getKeyList(ref depart_style_lst);

                for (int i = 0; i < depart_style_lst.Length; i++)
                {
                    if (depart_style_lst[i].GetType() == typeof(string))
                    {
                        string value = "";
                        sharp_depart_ladder.get(depart_style_lst[i], ref value);
                        depart_style3_cb.Items.Insert(i, value);

                        if (depart_style_str == depart_style_lst[i].ToString())
                            depart_index_int = i;
                    }
                }

                if (depart_index_int != -1)
                    depart_style3_cb.SelectedIndex = depart_index_int;

                int arrive_index_int = -1;
                arrive_style3_cb.Items.Clear();

                object[] arrive_style_lst = new object[0];
                if (sharp_arrive_ladder != null) sharp_arrive_ladder.getKeyList(ref arrive_style_lst);

                for (int i = 0; i < arrive_style_lst.Length; i++)
                {
                    if (arrive_style_lst[i].GetType() == typeof(string))
                    {
                        string value = "";
                        sharp_arrive_ladder.get(arrive_style_lst[i], ref value);
                        arrive_style3_cb.Items.Insert(i, value);

                        if (arrive_style_str == arrive_style_lst[i].ToString())
                            arrive_index_int = i;
                    }
                }

                if (arrive_index_int != -1)
                    arrive_style3_cb.SelectedIndex = arrive_index_int;

                // The ladder group is enabled or disabled as a whole depending on whether the beam
                // mount is LADDER.
                if ("LADDER" == preset)
                {
                    Control[] preset_cbs = new Control[] { width_ladder_tb, dist_ladder_tb, height_ladder_tb, off_ladder_tb, depart_style3_cb, depart_edit3_btn, arrive_style3_cb, arrive_edit3_btn };

                    foreach (Control cb in preset_cbs)
                        cb.Enabled = true;
                }
                else
                {
                    Control[] preset_cbs = new Control[] { width_ladder_tb, dist_ladder_tb, height_ladder_tb, off_ladder_tb, depart_style3_cb, depart_edit3_btn, arrive_style3_cb, arrive_edit3_btn };

                    foreach (Control cb in preset_cbs)
                        cb.Enabled = false;
                }
            }

            else if ("RAIL" == cfg_preset)
            {
                // The four numeric RAIL values go straight into their boxes. SIDE and REL pick
                // radios.
                double hr_height = 0;
                var qDtaFile86 = dcl_settings;
                qDtaFile86.lobjGet(new object[] { "DEFAULT", "RAIL", "HR_HEIGHT" }, ref hr_height);
                double d = 0;
                var qDtaFile87 = dcl_settings;
                qDtaFile87.lobjGet(new object[] { "DEFAULT", "RAIL", "D" }, ref d);
                double hd_free = 0;
                var qDtaFile88 = dcl_settings;
                qDtaFile88.lobjGet(new object[] { "DEFAULT", "RAIL", "HRD_FREE" }, ref hd_free);
                double hd_wall = 0;
                var qDtaFile89 = dcl_settings;
                qDtaFile89.lobjGet(new object[] { "DEFAULT", "RAIL", "HRD_WALL" }, ref hd_wall);
                string rel = "";
                var qDtaFile90 = dcl_settings;
                qDtaFile90.lobjGet(new object[] { "DEFAULT", "RAIL", "REL" }, ref rel);
                string side = "";
                var qDtaFile91 = dcl_settings;
                qDtaFile91.lobjGet(new object[] { "DEFAULT", "RAIL", "SIDE" }, ref side);

                hr_height_tb.setVal(hr_height);
                rail_d_tb.setVal(d);
                hrd_free_tb.setVal(hd_free);
                hrd_wall_tb.setVal(hd_wall);
                // SIDE checks the wall or free radio by exact match, and any other value leaves
                // both unchecked.
                wall_radio.Checked = (side == "WALL");
                free_radio.Checked = (side == "FREE");

                // REL picks one of three radios. The string radio is the default for any value
                // other than STAIR or STEP.
                if ("STAIR" == rel)
                    rel_stair_radio.Checked = true;
                else if ("STEP" == rel)
                    rel_step_radio.Checked = true;
                else
                    rel_string_radio.Checked = true;
            }

            // The stair image is refreshed only after the active panel's controls hold their new
            // values.
            ath_stair_image();

            // The same cfg_preset that chose the branch above now picks the popup passed to
            // UpdateView. A value with no case, the empty string included, closes all popups.
            switch (cfg_preset)
            {
                case "COURSE": cplFlowLayoutForPopup1.UpdateView(preset_course_mp); break;
                case "STEP": cplFlowLayoutForPopup1.UpdateView(preset_step_mp); break;
                case "DISTORT": cplFlowLayoutForPopup1.UpdateView(preset_distort_mp); break;
                case "SPIRAL": cplFlowLayoutForPopup1.UpdateView(preset_spiral_mp); break;
                case "PLATFORM": cplFlowLayoutForPopup1.UpdateView(preset_platform_mp); break;
                case "STRING": cplFlowLayoutForPopup1.UpdateView(preset_string_chk_mp); break;
                case "GIRDER": cplFlowLayoutForPopup1.UpdateView(preset_girder_chk_mp); break;
                case "LADDER": cplFlowLayoutForPopup1.UpdateView(preset_ladder_chk_mp); break;
                case "RAIL": cplFlowLayoutForPopup1.UpdateView(preset_rail_mp); break;
                default: cplFlowLayoutForPopup1.CloseAll(); break;
            }

            // close takes the pointer by ref and runs whether or not editObj succeeded. The
            // running flag is lowered only after it.
            DalreLor.DtaFilePointer.close(ref dcl_settings);
            m_defaults_is_running = false;
        } // --- /Defaults ---
    } // --- /End Class Definition ---
} // --- /End Namespace ---
