/*
 * Handles the stair dialog's view buttons and tab switches by writing the chosen view or mode into
 * the "*STAIR*" configuration section and then refreshing the dialog. ath_stair_action0 branches
 * on a key string: view keys store a view code and redraw the images, while "tab_change" maps the
 * selected tab to a MODE value, then runs the shared ath_stair_defaults0 and the defaults routine
 * for that tab. ath_stair_defaults0 sets m_defaults_is_running while it reloads the view and ACT
 * settings, and ath_stair_action0 returns at once while that flag is set. Both methods open the
 * edited STAIR object for read-write only when Main.editObj succeeds, and close the pointer before
 * they finish.
 */
namespace SolriNia.Dialoge
{
    using DalreLor;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public partial class StairDlg : Basics.CplForm
    {
        private void ath_stair_action0(string key)
        {
            // Calls that arrive while ath_stair_defaults0 is reloading values do nothing, not even
            // the final zoom.
            if (m_defaults_is_running)
            {
                return;
            }

            // The mode read here is the one stored before this call; for "tab_change" it is
            // replaced in the configuration below, but this local keeps the old value.
            string mode = "";
            Main.cfgGet(new object[] { "*STAIR*", "MODE" }, ref mode);

            string preset_mode = "";
            Main.cfgGet(new object[] { "*STAIR*", "PRESET_MODE" }, ref preset_mode);

            string course_mode = "";
            Main.cfgGet(new object[] { "*STAIR*", "COURSE_MODE" }, ref course_mode);

            string beam_mode = "";
            Main.cfgGet(new object[] { "*STAIR*", "BEAM_MODE" }, ref beam_mode);

            string output_mode = "";
            Main.cfgGet(new object[] { "*STAIR*", "OUTPUT_MODE" }, ref output_mode);

            if (key == "view0")
            {
                // COURSE, PLATFORM, OUTPUT and ADMIN keep their view under VIEW, and every other
                // mode keeps it under CS_VIEW. "view0" therefore resets whichever key the current
                // mode uses: with mode "STEP", CS_VIEW becomes "0".
                if (mode == "COURSE" || mode == "PLATFORM" || mode == "OUTPUT" || mode == "ADMIN")
                {
                    Main.cfgSet(new object[] { "*STAIR*", "VIEW" }, "0");
                }
                else
                {
                    Main.cfgSet(new object[] { "*STAIR*", "CS_VIEW" }, "0");
                }
                ath_stair_view_image(mode);
                ath_stair_image();
            }
            else if (key == "view_W")
            {
                // Unlike "view0", the compass keys always write VIEW, whatever the current mode
                // is.
                Main.cfgSet(new object[] { "*STAIR*", "VIEW" }, "W");
                ath_stair_view_image(mode);
                ath_stair_image();
            }
            else if (key == "view_E")
            {
                Main.cfgSet(new object[] { "*STAIR*", "VIEW" }, "E");
                ath_stair_view_image(mode);
                ath_stair_image();
            }
            else if (key == "view_S")
            {
                Main.cfgSet(new object[] { "*STAIR*", "VIEW" }, "S");
                ath_stair_view_image(mode);
                ath_stair_image();
            }
            else if (key == "view_N")
            {
                Main.cfgSet(new object[] { "*STAIR*", "VIEW" }, "N");
                ath_stair_view_image(mode);
                ath_stair_image();
            }
            else if (key == "view_SW")
            {
                Main.cfgSet(new object[] { "*STAIR*", "VIEW" }, "SW");
                ath_stair_view_image(mode);
                ath_stair_image();
            }
            else if (key == "view_SE")
            {
                Main.cfgSet(new object[] { "*STAIR*", "VIEW" }, "SE");
                ath_stair_view_image(mode);
                ath_stair_image();
            }
            else if (key == "view_NE")
            {
                Main.cfgSet(new object[] { "*STAIR*", "VIEW" }, "NE");
                ath_stair_view_image(mode);
                ath_stair_image();
            }
            else if (key == "view_NW")
            {
                Main.cfgSet(new object[] { "*STAIR*", "VIEW" }, "NW");
                ath_stair_view_image(mode);
                ath_stair_image();
            }
            else if (key == "view_CS")
            {
                // "view_CS" always writes CS_VIEW, the key used by modes outside the VIEW group.
                Main.cfgSet(new object[] { "*STAIR*", "CS_VIEW" }, "CS");
                ath_stair_view_image(mode);
                ath_stair_image();
            }
            else if (key == "tab_change")
            {
                // MODE must be stored before ath_stair_defaults0 runs, because that method reads
                // MODE to decide whether to load VIEW or CS_VIEW.
                if (TabCtrl.SelectedTab == preset_tab)
                {
                    Main.cfgSet(new object[] { "*STAIR*", "MODE" }, "PRESET");
                    ath_stair_defaults0();
                    ath_stair_preset_defaults();
                }
                else if (TabCtrl.SelectedTab == course_tab)
                {
                    Main.cfgSet(new object[] { "*STAIR*", "MODE" }, "COURSE");
                    ath_stair_defaults0();
                    ath_stair_main_defaults0();
                }
                else if (TabCtrl.SelectedTab == distort_tab)
                {
                    Main.cfgSet(new object[] { "*STAIR*", "MODE" }, "DISTORT");
                    ath_stair_defaults0();
                    ath_stair_distort_defaults();
                }
                else if (TabCtrl.SelectedTab == step_tab)
                {
                    Main.cfgSet(new object[] { "*STAIR*", "MODE" }, "STEP");
                    ath_stair_defaults0();
                    ath_stair_step_defaults();
                }
                else if (TabCtrl.SelectedTab == beam_tab)
                {
                    Main.cfgSet(new object[] { "*STAIR*", "MODE" }, "BEAM");
                    ath_stair_defaults0();
                    ath_stair_beam_defaults();
                }
                else if (TabCtrl.SelectedTab == admin_tab)
                {
                    Main.cfgSet(new object[] { "*STAIR*", "MODE" }, "ADMIN");
                    ath_stair_defaults0();
                    ath_stair_admin_defaults();
                }
                else if (TabCtrl.SelectedTab == output_tab)
                {
                    Main.cfgSet(new object[] { "*STAIR*", "MODE" }, "OUTPUT");

                    // For the output tab the stair is recalculated through cpl_stair_calc before
                    // the defaults are loaded. If editObj fails, the pointer stays newly
                    // constructed, but it is still passed on and closed.
                    Ename obj_en = new Ename();
                    DtaFilePointer obj_fp = new DtaFilePointer();
                    if (Main.editObj(ref obj_en, "STAIR"))
                    {
                        obj_fp = DtaFilePointer.open(DtaType.BASE, DtaFilePointer.kReadWrite, obj_en, null);
                    }
                    cpl_stair_calc(obj_fp);
                    DtaFilePointer.close(ref obj_fp);

                    ath_stair_defaults0();
                    ath_stair_output_defaults();
                }
            }
            // Zoom to extents runs after every key that gets past the guard, including keys that
            // match no branch.
            img_dp.zoomExtents();
        }

        private void ath_stair_defaults0()
        {
            // Set for the whole reload so that ath_stair_action0 ignores calls made while it runs.
            m_defaults_is_running = true;

            Ename obj_en = new Ename();
            DtaFilePointer obj_fp = new DtaFilePointer();
            if (Main.editObj(ref obj_en, "STAIR"))
            {
                obj_fp = DtaFilePointer.open(DtaType.BASE, DtaFilePointer.kReadWrite, obj_en, null);
            }

            string mode = "";
            Main.cfgGet(new object[] { "*STAIR*", "MODE" }, ref mode);

            string view = "";
            bool viewFound = false;
            if (mode == "COURSE" || mode == "PLATFORM" || mode == "OUTPUT" || mode == "ADMIN")
            {
                viewFound = Main.cfgGet(new object[] { "*STAIR*", "VIEW" }, ref view);
            }
            else
            {
                viewFound = Main.cfgGet(new object[] { "*STAIR*", "CS_VIEW" }, ref view);
            }

            if (!viewFound)
            {
                view = mode == "COURSE" || mode == "PLATFORM" || mode == "OUTPUT" || mode == "ADMIN" ? "0" : "CS";
            }

            object[] result = new object[0];
            // The first entry returned by dir("C") gives act_max. An empty result gives 0.
            obj_fp.dir("C", ref result);
            int act_max = result.Length > 0 ? (int) result[0] : 0;
            // act starts at act_max and is passed to cfgGet as its initial value. Writing it back
            // afterwards ensures ACT is present in the configuration once this method ends.
            int act = act_max;
            Main.cfgGet(new object[] { "*STAIR*", "ACT" }, ref act);

            Main.cfgSet(new object[] { "*STAIR*", "ACT" }, act);
            ath_stair_view_image(mode);
            // The label shows the edited object's label from Main.lobjLabel, called with "-1".
            obj_label_lbl.Text = Main.lobjLabel(obj_en, "-1");

            DtaFilePointer.close(ref obj_fp);

            // Cleared only after the pointer is closed, so ath_stair_action0 stays blocked until
            // the reload has fully finished.
            m_defaults_is_running = false;
        }
    }
}
