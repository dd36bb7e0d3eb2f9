/*
 * Runs the output and administration pages of the stair dialog by reading and writing settings in
 * two places. One place is the global "*STAIR*" configuration (current course ACT, OUTPUT_MODE,
 * VIEW, COURSE_MODE, COUNTRY). The other is the data file of the stair object returned by editObj.
 * Each action method opens the object file, reacts to one key string, writes the change and closes
 * the file again. The matching defaults method then reads the same values back into checkboxes,
 * buttons, labels and the visible panel. m_defaults_is_running is set around each defaults pass,
 * and both action methods return at once while it is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalreLor;
using SolriNia;
using ath = SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class StairDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Die StairDlg Klasse stellt die Arbeitsfl?che des ATH-STAIR Dialogs bereit.
        /// </summary>

        private void ath_stair_output_action(string key)
        {
            // Any action call made while a defaults method is filling the controls returns here,
            // for example one raised by the Checked or Enabled assignments. Without it, refreshing
            // the form could write the values it is only displaying back into the file, or start a
            // second refresh.
            if (m_defaults_is_running)
                return;

            // gobj and dfp start empty. dfp is replaced by an opened read-write pointer only when
            // editObj finds a "STAIR" object; otherwise the reads and writes below run against the
            // empty pointer.
            Ename gobj = new Ename();
            DtaFilePointer dfp = new DtaFilePointer();
            // zur Verf?gung stehende Konstruktionen bestimmen
            if (DalreLor.Main.editObj(ref gobj, "STAIR"))
            {
                dfp = DtaFilePointer.open(DtaType.AcadObject, DtaFilePointer.kReadWrite,
                                          gobj, null);
            }
            // die aktuelle Konstruktion bestimmen
            DataItem cfg_stair = DalreLor.Main.cfgGet("*STAIR*");
            // act stays 0 when there is no "*STAIR*" configuration item or it has no ACT entry.
            int act = 0;
            if (null != cfg_stair) cfg_stair.get("ACT", ref act);
            object[] courses = new object[0];
            // The course keys under "C" are sorted so that courses[0] and courses[Length - 1] are
            // the first and last course for the "first" and "last" keys below.
            if (dfp.dir("C", ref courses))
            {
                System.Array.Sort<object>(courses);
            }
            // A stored ACT that CplArray.Contains does not find among the courses falls back to
            // the first course. Example: courses {0, 1, 2} with ACT 3 gives act 0. With no courses
            // at all, act keeps its stored value.
            if (0 < courses.Length && !CplArray.Contains<object>(courses, act))
            {
                act = (int)courses[0];
            }
            // den aktuellen Ausgabemodus bestimmen
            string output_mode = "";
            // output_mode is read before any mode switch below, so the later mode blocks act on
            // the mode that was active when the key arrived, not on a newly chosen one.
            DalreLor.Main.cfgGet(new object[] { "*STAIR*", "OUTPUT_MODE" }, ref output_mode);
            // vorsorglich den aktuellen Ausgabemodus zuweisen
            DalreLor.Main.cfgSet(new object[] { "*STAIR*", "ACT" }, act);
            //
            // Aktion: Ausgabemoduswechsel
            //
            if ("output_display" == key)
            {
                // The mode buttons toggle. If DISPLAY is already the mode, null is written;
                // otherwise DISPLAY is written. The defaults call then shows the panel for the new
                // value, and any value other than the seven mode names makes it close all panels.
                // The six branches below follow the same pattern.
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "OUTPUT_MODE" },
                                    ("DISPLAY" == output_mode ? null : "DISPLAY"));
                ath_stair_output_defaults();
            }
            else if ("output_ground" == key)
            {
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "OUTPUT_MODE" },
                                    ("GROUND" == output_mode ? null : "GROUND"));
                ath_stair_output_defaults();
            }
            else if ("output_3d" == key)
            {
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "OUTPUT_MODE" },
                                    ("3D" == output_mode ? null : "3D"));
                ath_stair_output_defaults();
            }
            else if ("output_proj" == key)
            {
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "OUTPUT_MODE" },
                                    ("PROJ" == output_mode ? null : "PROJ"));
                ath_stair_output_defaults();
            }
            else if ("output_stepdia" == key)
            {
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "OUTPUT_MODE" },
                                    ("STEPDIA" == output_mode ? null : "STEPDIA"));
                ath_stair_output_defaults();
            }
            else if ("output_steps" == key)
            {
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "OUTPUT_MODE" },
                                    ("STEPS" == output_mode ? null : "STEPS"));
                ath_stair_output_defaults();
            }
            else if ("output_beams" == key)
            {
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "OUTPUT_MODE" },
                                    ("BEAMS" == output_mode ? null : "BEAMS"));
                ath_stair_output_defaults();
            }
            //
            // Aktion: Ausgabesichtüberschreiben
            //
            if ("img" == key)
            {
                // Used as the current view so a click that picks the view already stored changes
                // nothing.
                string view_std = "";
                DalreLor.Main.cfgGet(new object[] { "*STAIR*", "VIEW" }, ref view_std);
                // Standardsicht bestimmen
                string view_neu = this.img_dp.ViewGet(m_clickedPoint);
                // Only a real view change stores the new view, redraws the output picture and
                // refreshes the page. Clicking the current view leaves everything as it is.
                if (view_neu != view_std)
                {
                    DalreLor.Main.cfgSet(new object[] { "*STAIR*", "VIEW" }, view_neu);
                    ath_stair_view_image("OUTPUT");
                    ath_stair_output_defaults();
                }
            }
            // The checkbox keys are shared by several modes ("is_course", "is_beam", "is_rail",
            // "is_step_label"). The mode decides which subtree of OUTPUT is written and which
            // checkbox is read.
            if ("DISPLAY" == output_mode)
            {
                //
                // Aktion: "Anzeige"
                //
                if ("is_course" == key)
                {
                    // A checked box writes null and an unchecked box writes 0.
                    // ath_stair_output_defaults reads 0 as unchecked and treats a failed read as
                    // checked. Only the display flags redraw the preview at once.
                    dfp.lobjSet(new object[]{ "OUTPUT", "DISPLAY", "COURSE" },
                                (is_course_chk.Checked ? null : (object)0));
                    this.ath_stair_image();
                }
                else if ("is_beam" == key)
                {
                    dfp.lobjSet(new object[] { "OUTPUT", "DISPLAY", "BEAM" },
                                (is_beam_chk.Checked ? null : (object)0));
                    this.ath_stair_image();
                }
                else if ("is_rail" == key)
                {
                    dfp.lobjSet(new object[] { "OUTPUT", "DISPLAY", "RAIL" },
                                (is_rail_chk.Checked ? null : (object)0));
                    this.ath_stair_image();
                }
            }
            if ("GROUND" == output_mode)
            {
                //
                // Aktion: "Grundriss"
                //
                if ("is_course" == key)
                {
                    // Ground plan flags are stored under OUTPUT/GROUND from the second set of
                    // checkboxes (is_course2_chk and the others). No preview redraw follows.
                    dfp.lobjSet(new object[] { "OUTPUT", "GROUND", "COURSE" },
                                (is_course2_chk.Checked ? null : (object)0));
                }
                else if ("is_beam" == key)
                {
                    dfp.lobjSet(new object[] { "OUTPUT", "GROUND", "BEAM" },
                                (is_beam2_chk.Checked ? null : (object)0));
                }
                else if ("is_rail" == key)
                {
                    dfp.lobjSet(new object[] { "OUTPUT", "GROUND", "RAIL" },
                                (is_rail2_chk.Checked ? null : (object)0));
                }
                else if ("is_step_label" == key)
                {
                    dfp.lobjSet(new object[] { "OUTPUT", "GROUND", "LABEL", "STEP" },
                                (is_step_label_chk.Checked ? null : (object)0));
                }
                else if ("ground" == key)
                {
                    // m_ret records which output was requested before the dialog closes: 2 for the
                    // ground plan here, then 3 for 3D, 5 for the side view, 6 for the diameter
                    // list, 7 and 8 for the step lists and 9 for the extra beam list.
                    m_ret = 2;
                    this.Close();
                }
            }
            //
            // Aktion: "3D"
            //
            if ("3D" == output_mode)
            {
                if ("3d" == key)
                {
                    m_ret = 3;
                    this.Close();
                }
            }
            //
            // Aktion: "Seitenansicht"
            //
            if ("PROJ" == output_mode)
            {
                if ("proj" == key)
                {
                    m_ret = 5;
                    this.Close();
                }
            }
            //
            // Aktion: "Durchmesserliste"
            //
            if ("STEPDIA" == output_mode)
            {
                if ("stepdia" == key)
                {
                    m_ret = 6;
                    this.Close();
                }
            }
            //
            // Aktion: "Stufenliste"
            //
            if ("STEPS" == output_mode)
            {
                // In step list mode the label and dimension flags sit under a MAKE leaf, and they
                // use the same null-or-0 encoding as the other flags.
                if ("is_steps_label" == key)
                {
                    dfp.lobjSet(new object[] { "OUTPUT", "STEPS", "LABEL", "MAKE" },
                                (is_steps_label_chk.Checked ? null : (object)0));
                }
                else if ("is_steps_dim" == key)
                {
                    dfp.lobjSet(new object[] { "OUTPUT", "STEPS", "DIM", "MAKE" },
                                (is_steps_dim_chk.Checked ? null : (object)0));
                }
                else if ("steps" == key)
                {
                    // "steps" and "riser" both close the dialog from step list mode but leave
                    // different codes, 7 and 8.
                    m_ret = 7;
                    this.Close();
                }
                else if ("riser" == key)
                {
                    m_ret = 8;
                    this.Close();
                }
            }
            //
            // Aktion: "Zusatzbalkenliste"
            //
            if ("BEAMS" == output_mode)
            {
                if ("is_step_label" == key)
                {
                    // In extra beam list mode the step label flag is written under
                    // OUTPUT/STRING/LABEL/STEP, which is a different path from the ground plan's
                    // OUTPUT/GROUND/LABEL/STEP.
                    dfp.lobjSet(new object[] { "OUTPUT", "STRING", "LABEL", "STEP" },
                                (is_step_label_chk2.Checked ? null : (object)0));
                }
                else if ("beams" == key)
                {
                    m_ret = 9;
                    this.Close();
                }
            }
            //
            // Aktion: Bl?ttern
            //
            if ("last" == key)
            {
                // Paging keys store the new ACT in the configuration and then refresh through the
                // defaults method. That method re-reads ACT and moves any value that is not one of
                // the courses back to the first course.
                if (null != courses && 0 < courses.Length)
                {
                    // For sorted courses {0, 1, 2}, n is 2, so "last" stores courses[2], which is
                    // 2.
                    int n = courses.Length - 1;
                    DalreLor.Main.cfgSet(new object[] { "*STAIR*", "ACT" },
                                        courses[n]);
                }
                // Every paging key resets COURSE_MODE to null before the refresh.
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, null);
                ath_stair_output_defaults();
            }
            else if ("next" == key)
            {
                // "next" stores act + 1 with no range check. Example: courses {0, 1, 2} and act 2
                // store 3; the following defaults pass does not find 3 and shows course 0.
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "ACT" }, (act + 1));
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, null);
                ath_stair_output_defaults();
            }
            else if ("first" == key)
            {
                if (null != courses && 0 < courses.Length)
                {
                    DalreLor.Main.cfgSet(new object[] { "*STAIR*", "ACT" },
                                        courses[0]);
                }
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, null);
                ath_stair_output_defaults();
            }
            else if ("prev" == key)
            {
                // "prev" stores act - 1. From act 0 this stores -1, which the defaults pass
                // likewise replaces with the first course.
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "ACT" }, (act - 1));
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, null);
                ath_stair_output_defaults();
            }
            // The pointer opened at the start is closed on every path, including keys that closed
            // the dialog.
            DtaFilePointer.close(ref dfp);
        }

        /// <summary>
        /// Brings the output page in line with the stored state. It resolves the current course and
        /// the output mode, enables the buttons that depend on the course type, fills the
        /// checkboxes of the active mode, sets the paging buttons and caption, redraws the preview
        /// and shows the panel for the mode.
        /// </summary>
        private void ath_stair_output_defaults()
        {
            // vorbereiten
            m_defaults_is_running = true;
            // zur Verf?gung stehende Konstruktionen bestimmen
            Ename gobj = new Ename();
            // The object lookup and the choice of current course repeat the steps in
            // ath_stair_output_action, so both methods agree on act for the same stored ACT.
            DtaFilePointer dfp = new DtaFilePointer();
            if (DalreLor.Main.editObj(ref gobj, "STAIR"))
            {
                dfp = DtaFilePointer.open(DtaType.AcadObject, DtaFilePointer.kReadWrite,
                                          gobj, null);
            }
            // die aktuelle Konstruktion bestimmen
            DataItem cfg_stair = DalreLor.Main.cfgGet("*STAIR*");
            int act = 0;
            if (null != cfg_stair) cfg_stair.get("ACT", ref act);
            object[] courses = new object[0];
            if (dfp.dir("C", ref courses))
            {
                System.Array.Sort<object>(courses);
            }
            if (0 < courses.Length && !CplArray.Contains<object>(courses, act))
            {
                act = (int)courses[0];
            }
            // default Ausf?hrung bestimmen
            int ground = 1;
            // ground is used below only as a scratch integer for every flag read. Each lobjGet
            // overwrites it before its value is tested.
            dfp.lobjGet(new object[] { "OUTPUT", "DISPLAY", "GROUND" }, ref ground);
            // den aktuellen Ausgabemodus bestimmen
            string output_mode = "";
            DalreLor.Main.cfgGet(new object[] { "*STAIR*", "OUTPUT_MODE" }, ref output_mode);
            // den typ aendern
            string typ = "";
            dfp.lobjGet(new object[] { "C", act, "TYPE" }, ref typ);
            // Only the type "PLATFORM" counts as a platform. It controls the two button states
            // that follow.
            bool is_podest = ("PLATFORM" == typ);
            // vorsorglich den aktuellen Ausgabemodus zuweisen
            DalreLor.Main.cfgSet(new object[] { "*STAIR*", "ACT" }, act);
            // den button Sez bearbeiten aktivieren
            stepdia_btn.Enabled = !is_podest;
            // den button bearbeiten beams
            string mount = "STRING";
            dfp.lobjGet(new object[] { "C", act, "BEAM", "MOUNT" }, ref mount);
            // The expression reduces to !is_podest || mount == "STRING". Non-platform courses
            // always enable the beams button; a platform enables it only when its beam mount reads
            // STRING. mount starts as "STRING", so a read that leaves it untouched counts as
            // STRING.
            beams_btn.Enabled = (!is_podest || (is_podest && mount == "STRING"));

            //ausgabemode anzeige
            if ("DISPLAY" == output_mode)
            {
                dfp.lobjGet(new object[] { "OUTPUT", "DISPLAY", "GROUND" }, ref ground);
                // Each flag is true when the read fails and otherwise true only for a non-zero
                // value. An explicit 0 is the only stored state that clears a checkbox.
                bool is_course = dfp.lobjGet(new object[] { "OUTPUT", "DISPLAY", "COURSE" }, ref ground) ? (0 != ground) : true;
                bool is_beam = dfp.lobjGet(new object[] { "OUTPUT", "DISPLAY", "BEAM" }, ref ground) ? (0 != ground) : true;
                bool is_rail = dfp.lobjGet(new object[] { "OUTPUT", "DISPLAY", "RAIL" }, ref ground) ? (0 != ground) : true;

                is_course_chk.Checked = is_course;
                is_beam_chk.Checked = is_beam;
                is_rail_chk.Checked = is_rail;

            }
            //ausgabemode grundriss
            else if ("GROUND" == output_mode)
            {
                // The ground plan flags are read into the second checkbox set, matching the writes
                // in ath_stair_output_action.
                bool is_course = dfp.lobjGet(new object[] { "OUTPUT", "GROUND", "COURSE" }, ref ground) ? (0 != ground) : true;
                bool is_beam = dfp.lobjGet(new object[] { "OUTPUT", "GROUND", "BEAM" }, ref ground) ? (0 != ground) : true;
                bool is_rail = dfp.lobjGet(new object[] { "OUTPUT", "GROUND", "RAIL" }, ref ground) ? (0 != ground) : true;
                bool is_step_label = dfp.lobjGet(new object[] { "OUTPUT", "GROUND", "LABEL", "STEP" }, ref ground) ? (0 != ground) : true;

                is_course2_chk.Checked = is_course;
                is_beam2_chk.Checked = is_beam;
                is_rail2_chk.Checked = is_rail;
                is_step_label_chk.Checked = is_step_label;
            }
            else if ("STEPDIA" == output_mode)//ausgabemode durchmesserliste
            {
                // With zero or one course all four paging buttons are off. Example: courses {0, 1,
                // 2} with act 0 turns off first and prev, with act 2 turns off last and next, and
                // with act 1 turns all four on.
                if (courses.Length <= 1)
                {
                    first3_btn.Enabled = false;
                    prev3_btn.Enabled = false;
                    last3_btn.Enabled = false;
                    next3_btn.Enabled = false;
                }
                else if (0 < courses.Length && act == System.Convert.ToInt32(courses[0]))
                {
                    first3_btn.Enabled = false;
                    prev3_btn.Enabled = false;
                    next3_btn.Enabled = (1 < courses.Length);
                    last3_btn.Enabled = (1 < courses.Length);
                }
                else if (0 < courses.Length && act == System.Convert.ToInt32(courses[(courses.Length - 1)]))
                {
                    last3_btn.Enabled = false;
                    next3_btn.Enabled = false;
                    prev3_btn.Enabled = (1 < courses.Length);
                    first3_btn.Enabled = (1 < courses.Length);
                }
                else
                {
                    first3_btn.Enabled = true;
                    prev3_btn.Enabled = true;
                    last3_btn.Enabled = true;
                    next3_btn.Enabled = true;
                }
                // The type is replaced by a localized word looked up with msgGet, whose second
                // argument is the fallback text. Any type other than COURSE, SPIRAL or SPINDLE,
                // including PLATFORM and an empty string, shows as the platform word.
                if ("COURSE" == typ) typ = DalreLor.Main.msgGet("ATH_STAIR_129", "Lauf");
                else if ("SPIRAL" == typ) typ = DalreLor.Main.msgGet("ATH_STAIR_151", "Wendel");
                else if ("SPINDLE" == typ) typ = DalreLor.Main.msgGet("ATH_STAIR_152", "Spindel");
                else typ = DalreLor.Main.msgGet("ATH_STAIR_113", "Podest");
                // The caption shows act + 1, so course 0 appears as "1 Lauf" when the message
                // fallback is used.
                label7.Text = (act + 1) + " " + typ;
            }
            else if ("STEPS" == output_mode)//ausgabemode Stufenliste
            {
                bool is_steps_label = dfp.lobjGet(new object[] { "OUTPUT", "STEPS", "LABEL", "MAKE" }, ref ground) ? (0 != ground) : true;
                is_steps_label_chk.Checked = is_steps_label;
                bool is_steps_dim = dfp.lobjGet(new object[] { "OUTPUT", "STEPS", "DIM", "MAKE" }, ref ground) ? (0 != ground) : true;
                is_steps_dim_chk.Checked = is_steps_dim;

                double s_thick = 0;
                dfp.lobjGet(new object[] { "DEFAULT", "STEP", "S_THICK" }, ref s_thick);
                // The riser button is enabled only when the default step S_THICK value is
                // non-zero. A read that leaves s_thick at 0 disables it.
                if (0 == s_thick)
                {
                    riser_btn.Enabled = false;
                }
                else
                {
                    riser_btn.Enabled = true;
                }

            }
            else if ("BEAMS" == output_mode)//ausgabemode Zusatzbalkenliste
            {
                bool is_step_label = dfp.lobjGet(new object[] { "OUTPUT", "STRING", "LABEL", "STEP" }, ref ground) ? (0 != ground) : true;

                is_step_label_chk2.Checked = is_step_label;
                
                // The paging logic for the extra beam list repeats the diameter list logic but
                // uses its own button set (the ...4_btn buttons) and caption (label8).
                if (courses.Length <= 1)
                {
                    first4_btn.Enabled = false;
                    prev4_btn.Enabled = false;
                    last4_btn.Enabled = false;
                    next4_btn.Enabled = false;
                }
                else if (0 < courses.Length && act == System.Convert.ToInt32(courses[0]))
                {
                    first4_btn.Enabled = false;
                    prev4_btn.Enabled = false;
                    next4_btn.Enabled = (1 < courses.Length);
                    last4_btn.Enabled = (1 < courses.Length);
                }
                else if (0 < courses.Length && act == System.Convert.ToInt32(courses[(courses.Length - 1)]))
                {
                    last4_btn.Enabled = false;
                    next4_btn.Enabled = false;
                    prev4_btn.Enabled = (1 < courses.Length);
                    first4_btn.Enabled = (1 < courses.Length);
                }
                else
                {
                    first4_btn.Enabled = true;
                    prev4_btn.Enabled = true;
                    last4_btn.Enabled = true;
                    next4_btn.Enabled = true;
                }
                if ("COURSE" == typ) typ = DalreLor.Main.msgGet("ATH_STAIR_129", "Lauf");
                else if ("SPIRAL" == typ) typ = DalreLor.Main.msgGet("ATH_STAIR_151", "Wendel");
                else if ("SPINDLE" == typ) typ = DalreLor.Main.msgGet("ATH_STAIR_152", "Spindel");
                else typ = DalreLor.Main.msgGet("ATH_STAIR_113", "Podest");
                label8.Text = (act + 1) + " " + typ;
            }
            // The preview is redrawn for every mode before the panel is switched.
            this.ath_stair_image();
            //
            // ansicht festlegen
            //
            switch (output_mode)
            {
                // Each known mode shows its own panel in the popup layout. Anything else,
                // including the null written when a mode button is clicked twice, falls to
                // CloseAll.
                case "DISPLAY":
                    cplFlowLayoutForPopup4.UpdateView(output_display_mp);
                    break;
                case "GROUND":
                    cplFlowLayoutForPopup4.UpdateView(output_ground_mp);
                    break;
                case "3D":
                    cplFlowLayoutForPopup4.UpdateView(output_3d_mp);
                    break;
                case "PROJ":
                    cplFlowLayoutForPopup4.UpdateView(output_proj_mp);
                    break;
                case "STEPDIA":
                    cplFlowLayoutForPopup4.UpdateView(output_stepdia_mp);
                    break;
                case "STEPS":
                    cplFlowLayoutForPopup4.UpdateView(output_steps_mp);
                    break;
                case "BEAMS":
                    cplFlowLayoutForPopup4.UpdateView(output_beams_mp);
                    break;
                default:
                    cplFlowLayoutForPopup4.CloseAll();
                    break;
            }
            // The guard flag is cleared only at the very end, after all control assignments, so
            // the events they raise are still ignored.
            DtaFilePointer.close(ref dfp);
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Handles the administration page: view change, restore, save, leaving to the object
        /// dialog, resetting the form, and editing the country, label and order group. Header
        /// values are read from the "" entry of the object file.
        /// </summary>
        private void ath_stair_admin_action(string key)
        {
            if (m_defaults_is_running)
                return;

            Ename gobj = new Ename();
            DtaFilePointer dfp = new DtaFilePointer();
            // zur Verf?gung stehende Konstruktionen bestimmen
            if (DalreLor.Main.editObj(ref gobj, "STAIR"))
            {
                dfp = DtaFilePointer.open(DtaType.AcadObject, DtaFilePointer.kReadWrite,
                                          gobj, null);
            }
            // die aktuelle Konstruktion bestimmen
            DataItem cfg_stair = DalreLor.Main.cfgGet("*STAIR*");
            // Ordnung, Bezeichnung und Land bestimmen
            string order = "";
            // order is read here for the header but none of the key branches below uses it.
            dfp.lobjGet(new object[] { "", "ORDER" }, ref order);
            string label = "";
            dfp.lobjGet(new object[] { "", "LABEL" }, ref label);
            string country = "";
            // The country comes from the stair configuration and falls back to the global
            // "_COUNTRY" setting when there is no configuration item or it has no COUNTRY entry.
            if (null == cfg_stair || !cfg_stair.get("COUNTRY", ref country))
            {
                DalreLor.Main.cfgGet("_COUNTRY", ref country);
            }
            //
            // Aktion: "?bergabe Ausgabesicht"
            //
            if ("img" == key)
            {
                string view_std = "";
                DalreLor.Main.cfgGet(new object[] { "*STAIR*", "VIEW" }, ref view_std);
                // Standardsicht bestimmen
                string view_neu = this.img_dp.ViewGet(m_clickedPoint);
                if (view_neu != view_std)
                {
                    DalreLor.Main.cfgSet(new object[] { "*STAIR*", "VIEW" }, view_neu);
                    ath_stair_view_image("ADMIN");
                    ath_stair_admin_defaults();
                }
            }
            //
            // Aktion: "wiederherstellen"
            //
            else if ("restore" == key)
            {
                // Aufruf ObjRestore()
                var nRet = 0;
                // ObjRestore is given the window handle. A result of 1 rebuilds the stair data and
                // both pages and zooms the preview to fit; any other result leaves the form
                // unchanged.
                nRet = SolriNia.LspDlg.ObjRestore("STAIR", 1, Handle.ToInt64());
                if (nRet == 1)
                {
                    cpl_stair_init();
                    ath_stair_defaults0();
                    ath_stair_admin_defaults();
                    img_dp.zoomExtents();
                }
            }
            //
            // Aktion: "speichern"
            //
            else if ("save" == key)
            {
                // Aufruf ObjSave()
                var lRet = false;
                // After a successful save the object label is read again from the drawing object
                // and the page is refreshed.
                lRet = SolriNia.LspDlg.ObjSave("STAIR", Handle.ToInt64());
                if (lRet)
                {
                    obj_label_lbl.Text = DalreLor.Main.lobjLabel(gobj, "-1");
                    ath_stair_admin_defaults();
                }
            }
            //
            // Aktion: "Objekt"
            //
            else if ("object" == key)
            {
                // Code 15 asks the caller to switch to the object dialog after closing.
                m_ret = 15;
                Close();
            }
            //
            // Aktion: "Formular r?cksetzen"
            //
            else if ("reset" == key)
            {
                // datei loeschen
                DataItem dir0 = new DataItem();
                // Reset writes a new header with type STAIR, empty name, order and label, and the
                // current drawing unit. It then writes null to all courses under "C" and to the
                // default incision before rebuilding the form from that state.
                dir0.set("TYPE", "STAIR");
                dir0.set("NAME", "");
                dir0.set("ORDER", "");
                dir0.set("LABEL", "");
                dir0.set("INSUNIT", (int)DalreLor.Main.acadUnitGet());
                dfp.set("", dir0);
                dfp.lobjSet("C", null);
                dfp.lobjSet(new object[] { "DEFAULT", "INCISION" }, null);
                // den Vortrittsmodus aendern
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, null);
                cpl_stair_init();
                ath_stair_defaults0();
                ath_stair_admin_defaults();
            }
            //
            // Aktion: "Land ?ndern"
            //
            else if ("stair_country" == key)
            {
                // The new country is taken by position. The combo box's SelectedIndex is used as
                // an index into the key list of the country ledger, so the two must list countries
                // in the same order.
                DataItem ledger = DalreLor.Dlg.countrys();
                object[] values = new object[0];
                if (null != ledger) ledger.getKeyList(ref values);
                int nIndex = Int32.MaxValue;
                nIndex = stair_country_cb.SelectedIndex;
                string country_neu = (string)values[nIndex];
                // Bezeichnung bestimmen
                stair_label_tb.Text = DalreLor.Main.bezGet(label, country_neu);
                // das Lang bereitstellen
                DalreLor.Main.cfgSet(new object[] { "*STAIR*", "COUNTRY" }, country_neu);
            }
            //
            // Aktion: "mehrsprachiger Text-Editor"
            //
            else if ("stair_label_edit" == key)
            {
                // The multilingual editor starts from the stored label and the current country. An
                // empty result means nothing is written.
                string nLabel = stair_label_edit_btn.Clicked(label, country);
                if (0 < nLabel.Length)
                {
                    // Bezeichnung bestimmen
                    stair_label_tb.Text = DalreLor.Main.bezGet(nLabel, country);
                    // die Bezeichnung zuweisen
                    dfp.lobjSet(new object[] { "", "LABEL" }, nLabel);
                }
            }
            //
            //Aktion wenn Texbox Bezeichnung geaendert wird
            //
            else if ("stair_label" == key)
            {
                // Validate updates label through its reference argument for the current country
                // before the value is stored in the header.
                stair_label_tb.Validate(ref label, country);
                dfp.lobjSet(new object[] { "", "LABEL" }, label);
                ath_stair_defaults0();
            }
            //
            // Aktion: "Gruppenauwahl"
            //
            else if ("stair_order" == key)
            {
                // The order menu works on the whole header item, and its result is written back
                // without a check, then shown in order_lbl.
                DataItem nSZ = dfp.get("");
                string nOrder = SolriNia.Ath.objOrderMenu(nSZ);
                dfp.lobjSet(new object[] { "", "ORDER" }, nOrder);
                order_lbl.Text = nOrder;
                ath_stair_defaults0();
            }

            DtaFilePointer.close(ref dfp);
        }

        /// <summary>
        /// Fills the administration page from the object file. It resolves the order group and the
        /// country, sets the country box, name and system labels, order and label text, then
        /// recalculates the stair and redraws the preview.
        /// </summary>
        private void ath_stair_admin_defaults()
        {
            // vorbereiten
            m_defaults_is_running = true;
            // zur Verf?gung stehende Konstruktionen bestimmen
            Ename gobj = new Ename();
            DtaFilePointer dfp = new DtaFilePointer();
            if (DalreLor.Main.editObj(ref gobj, "STAIR"))
            {
                dfp = DtaFilePointer.open(DtaType.AcadObject, DtaFilePointer.kReadWrite,
                                          gobj, null);
            }
            // die aktuelle Konstruktion bestimmen
            DataItem cfg_stair = DalreLor.Main.cfgGet("*STAIR*");
            int act = 0;
            if (null != cfg_stair) cfg_stair.get("ACT", ref act);
            //
            // (De-)Aktivierung der Register bestimmen und aktualisieren
            //
            string order = "";
            // When key 3 and key 4 of the header are equal, the order is taken from the header's
            // own ORDER entry. Otherwise objOrderGet looks it up for the key 4 value.
            string grp = DalreLor.Main.objKey(dfp.get(""), 3);
            string src = DalreLor.Main.objKey(dfp.get(""), 4);
            if (grp == src) dfp.get(new object[] { "", "ORDER" }, ref order);
            else SolriNia.Ath.objOrderGet(src, ref order);
            string label = "";
            dfp.lobjGet(new object[] { "", "LABEL" }, ref label);
            string country = "";
            if (null == cfg_stair || !cfg_stair.get("COUNTRY", ref country))
            {
                DalreLor.Main.cfgGet("_COUNTRY", ref country);
            }
            //
            // Werte lesen
            //
            stair_country_cb.selectCountry(country);
            //
            //Dialog updaten
            //
            name_lbl.setTxt(dfp);
            prodsys_lbl.setTxt(dfp);
            order_lbl.Text = order;
            // Bezeichnung bestimmen
            stair_label_tb.Text = DalreLor.Main.bezGet(label, country);
            object[] courses = new object[0];
            // The "P" directory is read into courses, but nothing below uses it.
            dfp.dir("P", ref courses);
            // cpl_stair_calc runs before ath_stair_image, so the preview is drawn from freshly
            // calculated values while the file is still open.
            cpl_stair_calc(dfp);
            ath_stair_image();
            DtaFilePointer.close(ref dfp);
            m_defaults_is_running = false;
        }

    }
}// EOF namespace
