/*
 * Handles the stair dialog's course-list actions and rebuilds the main course panels to match.
 * ath_stair_main_action0 opens the STAIR object's floor data and reads three things: the course
 * entries under "C", the active course number and the course mode from the "*STAIR*"
 * configuration. It then applies the action named by key: selecting a row, reshaping the active
 * course (sym_lin, sym_p4, sym_p2, spindle or spiral), or adding or removing a course. Each action
 * writes the active course and mode back to configuration and calls ath_stair_main_defaults0,
 * which shows the panels for that mode and fills them. While ath_stair_main_defaults0 runs,
 * m_defaults_is_running is set and the action handler returns at once, so control changes made
 * during a refill are not taken as user actions.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using DalreLor;
using SolriNia;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
public partial class StairDlg: CplForm
{
//--------------------

private void ath_stair_main_action0(string key)
{
    // Events raised while ath_stair_main_defaults0 refills controls arrive here; returning keeps
    // those changes from being handled as edits.
    if (m_defaults_is_running) return;

    object[] segm = new object[] { };

    Ename stair = new Ename();
    DtaFilePointer i_fp_stair = new DtaFilePointer();
    // If the STAIR object cannot be obtained, i_fp_stair stays the unopened pointer created above,
    // and the calls below run on it.
    if (Main.editObj(ref stair, "STAIR"))
    {
        i_fp_stair = DtaFilePointer.open(DtaType.DTA_TYPE_FLOOR, DtaFilePointer.kReadWrite, stair, null);
    }

    object[] ia_courses = new object[] { };
    // Course numbers are sorted ascending, so the last element is the highest course, which the
    // add and rem branches use. The c_lst branch also indexes this sorted array by m_curRow.
    bool b_dir_result = i_fp_stair.dir("C", ref ia_courses);
    if (b_dir_result)
    {
        Array.Sort(ia_courses);
    }

    //act
    int n_act = 0;
    Main.cfgGet(new object[] { "*STAIR*", "ACT" }, ref n_act);
    // A stored active course that no longer exists falls back to course 0. For example, an active
    // course of 5 with courses 0 to 3 becomes 0.
    if (CplArray.Contains(ia_courses, n_act) == false)
        n_act = 0;

    //course_type
    string curr_course_type = "";
    i_fp_stair.lobjGet(new object[] { "C", n_act, "TYPE" }, ref curr_course_type);

    //course_segm_list
    segm = new object[] { };
    if ((object)i_fp_stair != null)
    {
        // These are the active course's segment keys, sorted. The sym_lin, sym_p4 and sym_p2
        // branches keep the first one, two or three of them and delete the rest.
        i_fp_stair.dir(new object[] { "C", n_act, "SEGM" }, ref segm);
        if (segm.Length > 0)
        {
            Array.Sort(segm);
        }
    }

    //course_mode
    string course_mode = "";
    // course_mode is the mode before this action. The sym_ branches compare it with their own mode
    // to tell a first switch from a repeated click on the same form.
    Main.cfgGet(new object[] { "*STAIR*", "COURSE_MODE" }, ref course_mode);

    //----------
    //c_lst_cellClick
    if (key == "c_lst")
    {
        object curr_course = null;
        // A row past the end of the course list leaves curr_course null.
        if (ia_courses.Length > 0 && m_curRow < ia_courses.Length)
        {
            curr_course = ia_courses[m_curRow];
        }

        string ret_course_type = "";
        i_fp_stair.lobjGet(new object[] { "C", curr_course, "TYPE" }, ref ret_course_type);

        // When the course has the same type as the active one, the visible panels already fit.
        // Only the active course is stored and, if it changed, the panels are refilled with that
        // type's data.
        if (curr_course_type == ret_course_type)
        {
            Main.cfgSet(new object[] { "*STAIR*", "ACT" }, curr_course);

            c_lst_dgv.Rows[m_curRow].Selected = true;
            if (n_act != (int)curr_course)
            {
                //predetermined variants
                if ("PLATFORM" == curr_course_type)
                {
                    ath_stair_main_platform_defaults();
                }
                else if ("SPIRAL" == curr_course_type)
                {
                    ath_stair_main_spiral_defaults();
                }
                else if ("SPINDLE" == curr_course_type)
                {
                    ath_stair_main_spindle_defaults();
                }
                else
                {
                    ath_stair_main_course_defaults();
                }
            }
        }
        else
        {
            //clear and update forms
            Main.cfgSet(new object[] { "*STAIR*", "ACT" }, curr_course);

            // A course of another type changes the mode as well, so the whole dialog is rebuilt by
            // both defaults methods instead of a single type-specific fill.
            Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, ret_course_type);

            ath_stair_defaults0();
            ath_stair_main_defaults0();
        }
    }
    //sym_lin
    else if (key == "sym_lin")
    {
        //variant
        string ret_course_type = cpl_stair_segment_ctype(i_fp_stair, n_act);
        // ret_course_type was read before the type is set to COURSE, so it still reports the form
        // the segments had.
        Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, "COURSE");
        i_fp_stair.lobjSet(new object[] { "C", n_act, "TYPE" }, "COURSE");

        //start segment side
        string segm_start_side = "";
        // The start side is read before any segment is deleted; the mirror step below uses it.
        i_fp_stair.lobjGet(new object[] { "C", n_act, "SEGM", 0, "SIDE" }, ref segm_start_side);

        //clear and update forms
        for (int i = 1; i < segm.Length; i++)
        {
            // Starting at 1 keeps only the first sorted segment, e.g. segment keys 0, 1, 2 become
            // just 0.
            i_fp_stair.lobjSet(new object[] { "C", n_act, "SEGM", segm[i] }, null);
        }

        // When coming from another mode, the landing is dropped and the panels are rebuilt for
        // COURSE.
        if (course_mode != "COURSE")
        {
            i_fp_stair.lobjSet(new object[] { "C", n_act, "LANDING" }, null);

            ath_stair_main_defaults0();
            ath_stair_main_course_defaults();
        }
        else
        {
            // Clicking the form the course already has mirrors it. Every segment gets the side
            // opposite the start segment's: R becomes L, and any other value, an empty one
            // included, becomes R.
            if (ret_course_type == "LIN")
            {
                segm = new object[] { };
                if ((object)i_fp_stair != null)
                {
                    i_fp_stair.dir(new object[] { "C", n_act, "SEGM" }, ref segm);
                }
                foreach (int i in segm)
                {
                    i_fp_stair.lobjSet(new object[] { "C", n_act, "SEGM", i, "SIDE" },
                        (segm_start_side == "R") ?
                            "L" : "R");
                }
            }
            else
            {
                // Switching from another course form drops the landing, so none from the old form
                // remains.
                i_fp_stair.lobjSet(new object[] { "C", n_act, "LANDING" }, null);
            }

            ath_stair_main_defaults0();
            ath_stair_main_course_defaults();
        }
    }
    //sym_p4
    else if (key == "sym_p4")
    {
        //variant
        string ret_course_type = cpl_stair_segment_ctype(i_fp_stair, n_act);

        //start segment side
        string segm_start_side = "";
        i_fp_stair.lobjGet(new object[] { "C", n_act, "SEGM", 0, "SIDE" }, ref segm_start_side);

        Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, "COURSE");
        i_fp_stair.lobjSet(new object[] { "C", n_act, "TYPE" }, "COURSE");

        //clear and update forms
        for (int i = 2; i < segm.Length; i++)
        {
            // Keeps the first two sorted segments.
            i_fp_stair.lobjSet(new object[] { "C", n_act, "SEGM", segm[i] }, null);
        }

        segm = new object[] { };
        if ((object)i_fp_stair != null)
        {
            i_fp_stair.dir(new object[] { "C", n_act, "SEGM", 1 }, ref segm);
        }

        // If segment 1 has no entries, it gets a copy of segment 0, so the course has two
        // segments.
        if (segm.Length == 0)
        {
            DataItem temp = i_fp_stair.get(new object[] { "C", n_act, "SEGM", 0 });
            i_fp_stair.set(new object[] { "C", n_act, "SEGM", 1 }, temp);
        }

        // This branch relies on ath_stair_main_defaults0 alone. That method calls
        // ath_stair_main_course_defaults itself, since the mode is now COURSE.
        if (course_mode != "COURSE")
        {
            i_fp_stair.lobjSet(new object[] { "C", n_act, "LANDING" }, null);

            ath_stair_main_defaults0();
        }
        else
        {
            if (ret_course_type == "P4")
            {
                segm = new object[] { };
                if ((object)i_fp_stair != null)
                {
                    i_fp_stair.dir(new object[] { "C", n_act, "SEGM" }, ref segm);
                }
                foreach (int i in segm)
                {
                    i_fp_stair.lobjSet(new object[] { "C", n_act, "SEGM", i, "SIDE" },
                        (segm_start_side == "R") ?
                            "L" : "R");
                }
            }
            else
            {
                i_fp_stair.lobjSet(new object[] { "C", n_act, "LANDING" }, null);
            }

            ath_stair_main_defaults0();
            ath_stair_main_course_defaults();
        }
    }
    //sym_p2
    else if (key == "sym_p2")
    {
        //variant
        string ret_course_type = cpl_stair_segment_ctype(i_fp_stair, n_act);

        //start segment side
        string segm_start_side = "";
        i_fp_stair.lobjGet(new object[] { "C", n_act, "SEGM", 0, "SIDE" }, ref segm_start_side);

        Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, "COURSE");
        i_fp_stair.lobjSet(new object[] { "C", n_act, "TYPE" }, "COURSE");

        //clear and update forms
        for (int i = 3; i < segm.Length; i++)
        {
            // Keeps the first three sorted segments.
            i_fp_stair.lobjSet(new object[] { "C", n_act, "SEGM", segm[i] }, null);
        }

        //copy segm start to segm end
        DataItem candidate = null;

        segm = new object[] { };
        if ((object)i_fp_stair != null)
        {
            i_fp_stair.dir(new object[] { "C", n_act, "SEGM", 1 }, ref segm);
        }

        if (segm.Length == 0)
        {
            candidate = i_fp_stair.get(new object[] { "C", n_act, "SEGM", 0 });
            i_fp_stair.set(new object[] { "C", n_act, "SEGM", 1 }, candidate);
        }

        // Segment 2 is overwritten with a copy of segment 0 every time, while segment 1 is copied
        // only when it is empty.
        candidate = i_fp_stair.get(new object[] { "C", n_act, "SEGM", 0 });
        i_fp_stair.set(new object[] { "C", n_act, "SEGM", 2 }, candidate);

        //recalculation
        int n_repeat_ct = 0;

        DataItem crd_course = null;
        DataItem ret_code = null;

        // cpl_stair_calc_course is run again after each error-handling step, until it returns null
        // or a result without an ERROR entry.
        while ((object)(crd_course = cpl_stair_calc_course(i_fp_stair, n_act)) != null &&
            (object)(ret_code = crd_course.get("ERROR")) != null)
        {
            // Caps the loop: the handler runs at most 100 times, and the loop stops at the 101st
            // error without handling it.
            if (n_repeat_ct++ >= 100)
                break;

            cpl_stair_course_error_handle(i_fp_stair, ret_code);
        }

        if (course_mode != "COURSE")
        {
            i_fp_stair.lobjSet(new object[] { "C", n_act, "LANDING" }, null);

            ath_stair_main_defaults0();
        }
        else
        {
            if (ret_course_type == "P2")
            {
                segm = new object[] { };
                if ((object)i_fp_stair != null)
                {
                    i_fp_stair.dir(new object[] { "C", n_act, "SEGM" }, ref segm);
                }
                foreach (int i in segm)
                {
                    i_fp_stair.lobjSet(new object[] { "C", n_act, "SEGM", i, "SIDE" },
                        (segm_start_side == "R") ?
                            "L" : "R");
                }
            }
            else
            {
                i_fp_stair.lobjSet(new object[] { "C", n_act, "LANDING" }, null);
            }

            ath_stair_main_defaults0();
            ath_stair_main_course_defaults();
        }
    }
    //sym_spindle
    else if (key == "sym_spindle")
    {
        //start segment side
        string segm_start_side = "";
        i_fp_stair.lobjGet(new object[] { "C", n_act, "SEGM", 0, "SIDE" }, ref segm_start_side);

        // No segments are trimmed here; only the type and mode change, and a repeated click
        // mirrors the segment sides.
        Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, "SPINDLE");
        i_fp_stair.lobjSet(new object[] { "C", n_act, "TYPE" }, "SPINDLE");

        if (course_mode != "SPINDLE")
        {
            i_fp_stair.lobjSet(new object[] { "C", n_act, "LANDING" }, null);

            ath_stair_main_defaults0();
        }
        else
        {
            segm = new object[] { };
            if ((object)i_fp_stair != null)
            {
                i_fp_stair.dir(new object[] { "C", n_act, "SEGM" }, ref segm);
            }
            foreach (int i in segm)
            {
                i_fp_stair.lobjSet(new object[] { "C", n_act, "SEGM", i, "SIDE" },
                    (segm_start_side == "R") ?
                        "L" : "R");
            }

            ath_stair_main_defaults0();
            ath_stair_main_spindle_defaults();
        }
    }
    //sym_spiral
    else if (key == "sym_spiral")
    {
        //start segment side
        string segm_start_side = "";
        i_fp_stair.lobjGet(new object[] { "C", n_act, "SEGM", 0, "SIDE" }, ref segm_start_side);

        Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, "SPIRAL");
        i_fp_stair.lobjSet(new object[] { "C", n_act, "TYPE" }, "SPIRAL");

        // As with spindle, a first switch drops the landing, and a repeated click mirrors the
        // segment sides.
        if (course_mode != "SPIRAL")
        {
            i_fp_stair.lobjSet(new object[] { "C", n_act, "LANDING" }, null);
            ath_stair_main_defaults0();
        }
        else
        {
            segm = new object[] { };
            if ((object)i_fp_stair != null)
            {
                i_fp_stair.dir(new object[] { "C", n_act, "SEGM" }, ref segm);
            }
            foreach (int i in segm)
            {
                i_fp_stair.lobjSet(new object[] { "C", n_act, "SEGM", i, "SIDE" },
                    (segm_start_side == "R") ?
                        "L" : "R");
            }

            ath_stair_main_defaults0();
            ath_stair_main_spiral_defaults();
        }
    }
    //add
    else if (key == "add")
    {
        //curr_course_type
        string prev_course_type = "";
        // Without any courses, prev_course_type stays empty, so the first addition is a platform.
        if (ia_courses.Length > 0)
        {
            i_fp_stair.lobjGet(new object[] { "C", ia_courses[ia_courses.Length - 1], "TYPE" }, ref prev_course_type);
        }

        // Additions alternate: after a platform a course is added, and after anything else a
        // platform.
        if ("PLATFORM" == prev_course_type)
        {
            int index = ath_stair_course_course_add(i_fp_stair);

            string ret_course_type = "";
            i_fp_stair.lobjGet(new object[] { "C", index, "TYPE" }, ref ret_course_type);

            Main.cfgSet(new object[] { "*STAIR*", "ACT" }, index);
            Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, ret_course_type);

            // The update receives the index two below the new course, e.g. 2 for a new course at
            // 4.
            ath_stair_course_update(i_fp_stair, index - 2);
        }
        else
        {
            int index = ath_stair_course_platform_add(i_fp_stair);

            Main.cfgSet(new object[] { "*STAIR*", "ACT" }, index);
            Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, "PLATFORM");
            // Platform additions rebuild the dialog with ath_stair_defaults0, while the course
            // branch calls ath_stair_course_update instead.
            ath_stair_defaults0();
        }
        ath_stair_main_defaults0();
    }
    //rem
    else if (key == "rem")
    {
        if (CplArray.Contains(ia_courses, n_act))
        {
            // The loop counter, not the array element, is the key that gets deleted. With courses
            // 0, 1, 2, 3 and active course 2, IndexOf gives 2, so C/2 and C/3 are removed:
            // everything from the active course on.
            for (int i = CplArray.IndexOf(ia_courses, n_act); i < ia_courses.Length; i++)
            {
                i_fp_stair.lobjSet(new object[] { "C", i }, null);
            }
        }

        ia_courses = new object[] { };
        b_dir_result = i_fp_stair.dir("C", ref ia_courses);
        if (b_dir_result)
        {
            Array.Sort(ia_courses);
        }

        //act
        object new_act = -1;
        // The highest remaining course becomes active, or -1 when none remain.
        if (ia_courses.Length > 0)
        {
            new_act = ia_courses[ia_courses.Length - 1];
        }

        //course_type
        string new_course_type = "";
        i_fp_stair.lobjGet(new object[] { "C", new_act, "TYPE" }, ref new_course_type);

        Main.cfgSet(new object[] { "*STAIR*", "ACT" }, new_act);
        Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, new_course_type);

        ath_stair_defaults0();
        ath_stair_main_defaults0();
    }

    // The pointer is closed once here, after whichever branch ran has written its changes.
    DtaFilePointer.close(ref i_fp_stair);
}

/// <summary>
/// Shows the main panels for the stored course mode and fills them with that mode's data.
/// </summary>
private void ath_stair_main_defaults0()
{
    // Blocks ath_stair_main_action0 while controls change here; the flag is cleared at the end.
    m_defaults_is_running = true;

    //new
    string course_mode = "";
    // When no mode is stored yet, it is taken from the active course's TYPE in the floor data and
    // stored. If that read also fails, course_mode stays empty.
    if (!Main.cfgGet(new object[] { "*STAIR*", "COURSE_MODE" }, ref course_mode))
    {
        Ename stair = new Ename();
        DtaFilePointer i_fp_stair = new DtaFilePointer();
        if (Main.editObj(ref stair, "STAIR"))
        {
            i_fp_stair = DtaFilePointer.open(DtaType.DTA_TYPE_FLOOR, DtaFilePointer.kReadWrite, stair, null);
        }

        int n_act = 0;
        Main.cfgGet(new object[] { "*STAIR*", "ACT" }, ref n_act);

        string curr_course_type = "";
        if (i_fp_stair.lobjGet(new object[] { "C", n_act, "TYPE" }, ref curr_course_type))
        {
            Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, curr_course_type);

            course_mode = curr_course_type;
        }

        DtaFilePointer.close(ref i_fp_stair);
    }

    //course_mode
    Control[] items = new Control[]{
   gb18, gb19,
   main_course_prop_mp, main_course_prop_panel, main_spindle_prop_panel, main_spiral_prop_panel,
   main_course_segm_mp, main_course_landing_chk_mp,
   main_course_landing_panel, main_spindle_landing_panel, main_spiral_landing_panel, main_platform_panel
  };
    // All twelve controls are hidden first, so only the set chosen below stays visible.
    foreach (Control item in items)
    {
        item.Visible = false;
    }

    // items_show holds indexes into items; an unknown or empty mode shows only gb18.
    int[] items_show = new int[] { 0 };
    if (course_mode == "COURSE")
    {
        items_show = new int[] { 0, 1, 2, 3, 6, 7, 8 };
    }
    else if (course_mode == "SPINDLE")
    {
        // Example: SPINDLE shows gb18, gb19, main_course_prop_mp, main_spindle_prop_panel,
        // main_course_landing_chk_mp and main_spindle_landing_panel.
        items_show = new int[] { 0, 1, 2, 4, 7, 9 };
    }
    else if (course_mode == "SPIRAL")
    {
        items_show = new int[] { 0, 1, 2, 5, 7, 10 };
    }
    else if (course_mode == "PLATFORM")
    {
        // PLATFORM shows only gb18 and main_platform_panel.
        items_show = new int[] { 0, 11 };
    }
    for (int i = 0; i < items_show.Length; i++)
    {
        items[items_show[i]].Visible = true;
    }

    //data
    if (course_mode == "COURSE")
    {
        // The panels are already visible when their data is filled; an unknown mode fills nothing.
        ath_stair_main_course_defaults();
    }
    else if (course_mode == "SPINDLE")
    {
        ath_stair_main_spindle_defaults();
    }
    else if (course_mode == "SPIRAL")
    {
        ath_stair_main_spiral_defaults();
    }
    else if (course_mode == "PLATFORM")
    {
        ath_stair_main_platform_defaults();
    }

    // Only after every fill has run are actions handled again.
    m_defaults_is_running = false;
}
}
}
