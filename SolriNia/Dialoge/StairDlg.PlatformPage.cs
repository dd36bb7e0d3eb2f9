/*
 * Keeps the platform page of the stair dialog in step with the active course of the edited "STAIR"
 * object. Each control callback reaches ath_stair_main_platform_action with a key. That method
 * opens the object, picks the active course under "C", writes the changed value or shape into that
 * course, and then usually calls ath_stair_main_platform_defaults. That second method reopens the
 * object, runs cpl_stair_calc, and reloads the course. It then sets each control's value and
 * enabled state from the shape (CTYPE) and construction (CONS) and redraws the preview. The
 * m_defaults_is_running flag is set only during that refresh, and it makes the action method
 * ignore callbacks raised while controls are being set.
 */
using System;
using DalreLor;
using SolriNia.Basics;
using System.Windows.Controls;
using SolriNia;
using System.Windows;

using System.Windows.Media.Animation;
using System.Windows.Forms;


namespace SolriNia.Dialoge
{
    public partial class StairDlg : CplForm
    {
        // CallBack
        private void ath_stair_main_platform_action( string key )
        {
            // Setting controls in ath_stair_main_platform_defaults can raise this callback again;
            // while the refresh runs the flag is set and the call is dropped, so the refresh never
            // writes back into the file or recurses.
            if( m_defaults_is_running ) return;

            // If editObj reports no stair object, dfp stays the freshly created pointer because
            // open is never called, and the reads and writes below still run on it.
            Ename ent = new Ename();
            DtaFilePointer dfp = new DtaFilePointer();

            if( Main.editObj( ref ent, "STAIR" ) )
                dfp = DtaFilePointer.open( DtaType.D_CONTAINER, DtaFilePointer.kReadWrite, ent, null );

            // The course keys under "C" are collected and sorted; they decide whether the
            // configured active course exists.
            object[] ocnodes = new object[0];
            if( dfp.dir( "C", ref ocnodes ) )
                Array.Sort( ocnodes );

            // The active course comes from the "*STAIR*"/"ACT" config entry and falls back to 0
            // when that number is not among the keys, e.g. keys {0,1,2} with ACT 5 gives oc = 0.
            // The refresh method repeats this selection, so both methods work on the same course.
            int oc = 0;
            Main.cfgGet( new object[] { "*STAIR*", "ACT" }, ref oc );
            oc = Array.IndexOf( ocnodes, oc ) >= 0 ? oc : 0;
            // The stored values of the active course are read first so each branch can compare a
            // new value against them or fall back to them; an entry that is not read keeps its
            // initial 0 or "".
            string type = "";
            dfp.lobjGet( new object[] { "C", oc, "TYPE" }, ref type );
            string ctype = "";
            dfp.lobjGet( new object[] { "C", oc, "CTYPE" }, ref ctype );
            double thick = 0;
            dfp.lobjGet( new object[] { "C", oc, "THICK" }, ref thick );
            double dir = 0;
            // The result of this read is kept because a stored DIR of 0 must be told apart from no
            // DIR at all when a new shape picks its starting angle.
            bool dir_exists = dfp.lobjGet( new object[] { "C", oc, "DIR" }, ref dir );
            string side = "";
            dfp.lobjGet( new object[] { "C", oc, "SIDE" }, ref side );
            double stairwell = 0;
            dfp.lobjGet( new object[] { "C", oc, "STAIRWELL" }, ref stairwell );
            double width = 0;
            dfp.lobjGet( new object[] { "C", oc, "WIDTH" }, ref width );
            double depth = 0;
            dfp.lobjGet( new object[] { "C", oc, "DEPTH" }, ref depth );
            double floor = 0;
            dfp.lobjGet( new object[] { "C", oc, "FLOOR" }, ref floor );
            double ceil = 0;
            dfp.lobjGet( new object[] { "C", oc, "CEIL" }, ref ceil );
            double wall = 0;
            dfp.lobjGet( new object[] { "C", oc, "WALL" }, ref wall );
            double dx_depart = 0;
            dfp.lobjGet( new object[] { "C", oc, "DEPART", "DX" }, ref dx_depart );
            double dx_arrive = 0;
            dfp.lobjGet( new object[] { "C", oc, "ARRIVE", "DX" }, ref dx_arrive );

            // Shape keys (sym_*) either switch CTYPE or, when that shape is already active, flip
            // the turning side; most other keys store one value, and nearly every branch ends by
            // refreshing the page.
            if( key == "sym_lin" )
            {
                // Switching to straight resets DIR to 0 and removes SIDE; pressing it while
                // already straight changes nothing and skips the refresh.
                if( "LIN" != ctype )
                {
                    dfp.lobjSet( new object[] { "C", oc, "CTYPE" }, "LIN" );
                    dfp.lobjSet( new object[] { "C", oc, "DIR" }, 0d );
                    dfp.lobjSet( new object[] { "C", oc, "SIDE" }, null );
                    ath_stair_main_platform_defaults();
                }
            }
            else if( key == "sym_p4" )
            {
                // Pressing the active shape again only flips SIDE: "R" becomes "L", while "L" or
                // an empty side becomes "R".
                if( "P4" == ctype )
                {
                    dfp.lobjSet( new object[] { "C", oc, "SIDE" }, "R" == side ? "L" : "R" );
                }
                else
                {
                    // On switching to P4, an empty side starts as "R". The angle is kept only if
                    // it lies in (0, PI/2] radians, otherwise it becomes PI/2: a stored PI gives
                    // PI/2, a missing DIR gives PI/2, and 0.5 stays 0.5.
                    if( side == "" )
                        dfp.lobjSet( new object[] { "C", oc, "SIDE" }, "R" );
                    dir = dir_exists ? dir : Math.PI / 2;
                    double new_dir = dir > 0 && dir <= Math.PI / 2 ? dir : Math.PI / 2;
                    dfp.lobjSet( new object[] { "C", oc, "CTYPE" }, "P4" );
                    dfp.lobjSet( new object[] { "C", oc, "DIR" }, new_dir );
                }
                ath_stair_main_platform_defaults();
            }
            else if( key == "sym_p2" )
            {
                if( "P2" == ctype )
                {
                    // The beam side follows the new side: side "R" moves the beam to "LEFT" and
                    // side "L" moves it to "RIGHT". A beam on "BOTH" is left as it is. The test
                    // uses the side just computed, not the stored one.
                    string new_side = "R" == side ? "L" : "R";
                    dfp.lobjSet( new object[] { "C", oc, "SIDE" }, new_side );
                    string beam_side = "";
                    dfp.lobjGet( new object[] { "C", oc, "BEAM", "SIDE" }, ref beam_side );
                    if( "R" == new_side && "BOTH" != beam_side )
                        dfp.lobjSet( new object[] { "C", oc, "BEAM", "SIDE" }, "LEFT" );
                    if( "L" == new_side && "BOTH" != beam_side )
                        dfp.lobjSet( new object[] { "C", oc, "BEAM", "SIDE" }, "RIGHT" );
                }
                else
                {
                    // On switching to P2, the angle is kept only if it exceeds PI/2, otherwise it
                    // becomes PI: a stored PI/2 becomes PI, and a missing DIR also becomes PI.
                    if( side == "" )
                        dfp.lobjSet( new object[] { "C", oc, "SIDE" }, "R" );
                    dir = dir_exists ? dir : Math.PI;
                    double new_dir = dir > Math.PI / 2 ? dir : Math.PI;
                    dfp.lobjSet( new object[] { "C", oc, "CTYPE" }, "P2" );
                    dfp.lobjSet( new object[] { "C", oc, "DIR" }, new_dir );
                }
                ath_stair_main_platform_defaults();
            }
            else if( key == "sym_spindle" )
            {
                if( "SPINDLE" == ctype )
                {
                    dfp.lobjSet( new object[] { "C", oc, "SIDE" }, "R" == side ? "L" : "R" );
                }
                else
                {
                    // Spindle, like spiral below, keeps an angle in (0, PI]; anything else,
                    // including 0 or a missing DIR, becomes PI/2.
                    if( side == "" )
                        dfp.lobjSet( new object[] { "C", oc, "SIDE" }, "R" );
                    dir = dir_exists ? dir : Math.PI / 2;
                    double new_dir = dir > 0 && dir <= Math.PI ? dir : Math.PI / 2;
                    dfp.lobjSet( new object[] { "C", oc, "DIR" }, new_dir );
                    dfp.lobjSet( new object[] { "C", oc, "CTYPE" }, "SPINDLE" );
                }
                ath_stair_main_platform_defaults();
            }
            else if( key == "sym_spiral" )
            {
                if( "SPIRAL" == ctype )
                {
                    dfp.lobjSet( new object[] { "C", oc, "SIDE" }, "R" == side ? "L" : "R" );
                }
                else
                {
                    if( side == "" )
                        dfp.lobjSet( new object[] { "C", oc, "SIDE" }, "R" );
                    dir = dir_exists ? dir : Math.PI / 2;
                    double new_dir = dir > 0 && dir <= Math.PI ? dir : Math.PI / 2;
                    dfp.lobjSet( new object[] { "C", oc, "DIR" }, new_dir );
                    dfp.lobjSet( new object[] { "C", oc, "CTYPE" }, "SPIRAL" );
                }
                ath_stair_main_platform_defaults();
            }
            else if( key == "sym_input" )
            {
                // Ends the dialog with result code 16 in m_ret; nothing is written to the course,
                // and the pointer is still closed at the end of the method.
                m_ret = 16;
                Close();
            }
            else if( key == "is_wall" )
            {
                // The construction is written to the course and to both its DEPART and ARRIVE
                // ends, so all three agree after any of these keys.
                dfp.lobjSet( new object[] { "C", oc, "CONS" }, "WALL" );
                dfp.lobjSet( new object[] { "C", oc, "DEPART", "CONS" }, "WALL" );
                dfp.lobjSet( new object[] { "C", oc, "ARRIVE", "CONS" }, "WALL" );
                ath_stair_main_platform_defaults();
            }
            else if( key == "is_platform" )
            {
                dfp.lobjSet( new object[] { "C", oc, "CONS" }, "PLATFORM" );
                dfp.lobjSet( new object[] { "C", oc, "DEPART", "CONS" }, "PLATFORM" );
                dfp.lobjSet( new object[] { "C", oc, "ARRIVE", "CONS" }, "PLATFORM" );
                ath_stair_main_platform_defaults();
            }
            else if( key == "is_landing" )
            {
                dfp.lobjSet( new object[] { "C", oc, "CONS" }, "LANDING" );
                dfp.lobjSet( new object[] { "C", oc, "DEPART", "CONS" }, "LANDING" );
                dfp.lobjSet( new object[] { "C", oc, "ARRIVE", "CONS" }, "LANDING" );
                // A landing also calls ath_stair_course_update with the index of the preceding
                // course (oc - 1) before the page is refreshed.
                ath_stair_course_update( dfp, oc - 1 );
                ath_stair_main_platform_defaults();
            }
            else if( key == "arr_wall" )
            {
                // Only the arriving end changes here; the course and its departing end keep their
                // construction.
                dfp.lobjSet( new object[] { "C", oc, "ARRIVE", "CONS" }, "WALL" );
                ath_stair_main_platform_defaults();
            }
            else if( key == "arr_platform" )
            {
                dfp.lobjSet( new object[] { "C", oc, "ARRIVE", "CONS" }, "PLATFORM" );
                ath_stair_main_platform_defaults();
            }
            else if( key == "arr_landing" )
            {
            }
            else if( key == "dir" )
            {
                // The typed angle is accepted by shape. P2 needs (PI/2, PI], P4 needs at most
                // PI/2, and SPIRAL and SPINDLE need less than 1.5*PI; any other CTYPE never
                // passes. For example, P2 with 2.0 passes and P2 with 1.0 is refused.
                double new_dir = dir;
                dir4_tb.getVal( ref new_dir );
                bool valid = ( "P2" == ctype && new_dir > Math.PI / 2 && new_dir <= Math.PI )
                          || ( "P4" == ctype && new_dir <= Math.PI / 2 )
                          || ( "SPIRAL" == ctype && new_dir < Math.PI * 1.5 )
                          || ( "SPINDLE" == ctype && new_dir < Math.PI * 1.5 );
                // A refused angle shows a warning and falls back to the stored one. The box is
                // rewritten either way so it shows the kept value, and the file changes and the
                // page refreshes only when the value differs.
                if( !valid )
                {
                    System.Windows.Forms.MessageBox.Show( Main.msgGet( "ATH_STAIR_259", "Winkel unzulaessig" ), Main.MsgBoxTitle(),
                                                          MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    new_dir = dir;
                }
                dir4_tb.setVal( new_dir );
                if( new_dir != dir )
                {
                    dfp.lobjSet( new object[] { "C", oc, "DIR" }, new_dir );
                    ath_stair_main_platform_defaults();
                }
            }
            else if( key == "width" )
            {
                // new_width starts as the stored width before getVal reads the box; the result is
                // echoed back and stored, with a refresh, only when it changed.
                double new_width = width;
                width4_tb.getVal( ref new_width );
                width4_tb.setVal( new_width );
                if( new_width != width )
                {
                    dfp.lobjSet( new object[] { "C", oc, "WIDTH" }, new_width );
                    ath_stair_main_platform_defaults();
                }
            }
            else if( key == "depth" )
            {
                double new_depth = depth;
                depth4_tb.getVal( ref new_depth );
                // Depth is never kept below the course width: with width 1.2, a typed 1.0 is
                // raised to 1.2 and shown that way.
                if( new_depth < width )
                    new_depth = width;
                depth4_tb.setVal( new_depth );
                if( new_depth != depth )
                {
                    dfp.lobjSet( new object[] { "C", oc, "DEPTH" }, new_depth );
                    ath_stair_main_platform_defaults();
                }
            }
            else if( key == "thick" )
            {
                // Unlike angle, width and depth, thickness and the following offsets and heights
                // are stored and refreshed on every callback, even when unchanged.
                double new_thick = thick;
                thick_tb.getVal( ref new_thick );
                thick_tb.setVal( new_thick );
                dfp.lobjSet( new object[] { "C", oc, "THICK" }, new_thick );
                ath_stair_main_platform_defaults();
            }
            else if( key == "dx_depart" )
            {
                double new_dx = dx_depart;
                dx_depart_tb.getVal( ref new_dx );
                dx_depart_tb.setVal( new_dx );
                dfp.lobjSet( new object[] { "C", oc, "DEPART", "DX" }, new_dx );
                ath_stair_main_platform_defaults();
            }
            else if( key == "dx_arrive" )
            {
                double new_dx = dx_arrive;
                dx_arrive_tb.getVal( ref new_dx );
                dx_arrive_tb.setVal( new_dx );
                dfp.lobjSet( new object[] { "C", oc, "ARRIVE", "DX" }, new_dx );
                ath_stair_main_platform_defaults();
            }
            else if( key == "floor" )
            {
                double new_floor = floor;
                floor_tb.getVal( ref new_floor );
                floor_tb.setVal( new_floor );
                dfp.lobjSet( new object[] { "C", oc, "FLOOR" }, new_floor );
                ath_stair_main_platform_defaults();
            }
            else if( key == "ceil" )
            {
                double new_ceil = ceil;
                ceil_tb.getVal( ref new_ceil );
                ceil_tb.setVal( new_ceil );
                dfp.lobjSet( new object[] { "C", oc, "CEIL" }, new_ceil );
                ath_stair_main_platform_defaults();
            }
            else if( key == "wall" )
            {
                double new_wall = wall;
                wall_tb.getVal( ref new_wall );
                wall_tb.setVal( new_wall );
                dfp.lobjSet( new object[] { "C", oc, "WALL" }, new_wall );
                ath_stair_main_platform_defaults();
            }
            else if( key == "is_stairwell" )
            {
                // The check box state is stored as 1 or 0.
                dfp.lobjSet( new object[] { "C", oc, "IS_STAIRWELL" }, is_stairwell_chk.Checked ? 1 : 0 );
                ath_stair_main_platform_defaults();
            }
            else if( key == "is_lin" )
            {
                // Straight removes IS_ARCH by writing null and arch stores 1; the refresh reads
                // the entry back as a bool.
                dfp.lobjSet( new object[] { "C", oc, "IS_ARCH" }, null );
                ath_stair_main_platform_defaults();
            }
            else if( key == "is_arch" )
            {
                dfp.lobjSet( new object[] { "C", oc, "IS_ARCH" }, 1 );
                ath_stair_main_platform_defaults();
            }
            else if( key == "stairwell" )
            {
                // The stairwell value is stored and refreshed only when it changed.
                double new_stairwell = stairwell;
                stairwell_tb.getVal( ref new_stairwell );
                stairwell_tb.setVal( new_stairwell );
                if( new_stairwell != stairwell )
                {
                    dfp.lobjSet( new object[] { "C", oc, "STAIRWELL" }, new_stairwell );
                    ath_stair_main_platform_defaults();
                }
            }

            // Closed once after whichever branch ran, including after sym_input closed the dialog;
            // the refresh calls above opened and closed their own pointers while this one stayed
            // open.
            DtaFilePointer.close( ref dfp );
        }

        /// <summary>
        /// Rebuilds the page from the active course and sets the flag first, so callbacks fired by
        /// the control changes below are ignored by ath_stair_main_platform_action.
        /// </summary>
        private void ath_stair_main_platform_defaults()
        {
            m_defaults_is_running = true;

            Ename ent = new Ename();
            DtaFilePointer dfp = new DtaFilePointer();

            // Opens the stair object and picks the active course the same way the action callback
            // does.
            if( Main.editObj( ref ent, "STAIR" ) )
                dfp = DtaFilePointer.open( DtaType.D_CONTAINER, DtaFilePointer.kReadWrite, ent, null );

            object[] ocnodes = new object[0];
            if( dfp.dir( "C", ref ocnodes ) )
                Array.Sort( ocnodes );

            int oc = 0;
            Main.cfgGet( new object[] { "*STAIR*", "ACT" }, ref oc );
            oc = Array.IndexOf( ocnodes, oc ) >= 0 ? oc : 0;
            string type = "";
            dfp.lobjGet( new object[] { "C", oc, "TYPE" }, ref type );
            // CONS and ARRIVE/CONS are read before cpl_stair_calc and everything from CTYPE on is
            // read after it, so any values that call writes to the file are the ones shown.
            string cons = "";
            dfp.lobjGet( new object[] { "C", oc, "CONS" }, ref cons );
            string arrive_cons = "";
            dfp.lobjGet( new object[] { "C", oc, "ARRIVE", "CONS" }, ref arrive_cons );
            cpl_stair_calc( dfp );
            string ctype = "";
            dfp.lobjGet( new object[] { "C", oc, "CTYPE" }, ref ctype );
            double thick = 0;
            // A landing shows the default step thickness from DEFAULT/STEP/A_THICK instead of the
            // course's own THICK.
            if( "LANDING" == cons )
                dfp.lobjGet( new object[] { "DEFAULT", "STEP", "A_THICK" }, ref thick );
            else
                dfp.lobjGet( new object[] { "C", oc, "THICK" }, ref thick );
            double dir = 0;
            dfp.lobjGet( new object[] { "C", oc, "DIR" }, ref dir );
            string side = "";
            dfp.lobjGet( new object[] { "C", oc, "SIDE" }, ref side );
            double stairwell = 0;
            dfp.lobjGet( new object[] { "C", oc, "STAIRWELL" }, ref stairwell );
            bool is_stairwell = false;
            dfp.lobjGet( new object[] { "C", oc, "IS_STAIRWELL" }, ref is_stairwell );
            bool is_arch = false;
            dfp.lobjGet( new object[] { "C", oc, "IS_ARCH" }, ref is_arch );

            double width = 0;
            dfp.lobjGet( new object[] { "C", oc, "WIDTH" }, ref width );
            double depth = 0;
            dfp.lobjGet( new object[] { "C", oc, "DEPTH" }, ref depth );
            double floor = 0;
            dfp.lobjGet( new object[] { "C", oc, "FLOOR" }, ref floor );
            double ceil = 0;
            dfp.lobjGet( new object[] { "C", oc, "CEIL" }, ref ceil );
            double wall = 0;
            dfp.lobjGet( new object[] { "C", oc, "WALL" }, ref wall );
            double dx_depart = 0;
            dfp.lobjGet( new object[] { "C", oc, "DEPART", "DX" }, ref dx_depart );
            double dx_arrive = 0;
            dfp.lobjGet( new object[] { "C", oc, "ARRIVE", "DX" }, ref dx_arrive );
            // Kurvenradius, shown only for SPIRAL, comes from the first match in this order: the
            // RC of the preceding course if its TYPE is SPIRAL, then the RC of the following
            // course if its TYPE is SPIRAL, then DEFAULT/SPIRAL/RC. For example, with oc 2 and
            // courses 1 and 3 both SPIRAL, course 1's RC is taken.
            double Kurvenradius = 0;
            string vorher = "";
            dfp.lobjGet( new object[] { "C", oc-1, "TYPE" }, ref vorher );
            if ( "SPIRAL" == vorher )
                dfp.lobjGet( new object[] { "C", oc-1, "RC" }, ref Kurvenradius );
            else
            {
                // vorher is reset before the next read so a type left from the preceding course
                // cannot count for the following one.
                vorher = "";
                dfp.lobjGet( new object[] { "C", oc+1, "TYPE" }, ref vorher );
                if ( "SPIRAL" == vorher )
                    dfp.lobjGet( new object[] { "C", oc+1, "RC" }, ref Kurvenradius );
                else
                    dfp.lobjGet( new object[] { "DEFAULT", "SPIRAL", "RC" }, ref Kurvenradius );
            }


            // Other page parts are refreshed through ath_stair_main_clst_defaults before the shape
            // image is drawn from the current CTYPE and SIDE.
            ath_stair_main_clst_defaults();

            // updating the image
            ath_stair_platform_type_image( ctype, side );

            // The landing arrival radio is never enabled; it is only checked for a landing, which
            // in turn locks the platform and wall arrival radios.
            arr_landing_radio.Enabled = false;
            if( "PLATFORM" == cons )
            {
                // updating radios
                is_platform2_radio.Checked = true;
                arr_platform_radio.Enabled = true;
                arr_wall_radio.Enabled = true;
                // For platform and wall courses, any ARRIVE/CONS other than "PLATFORM", including
                // a missing one, shows as wall.
                if( "PLATFORM" == arrive_cons )
                    arr_platform_radio.Checked = true;
                else
                    arr_wall_radio.Checked = true;
            }
            else if( "WALL" == cons )
            {
                // updating radios
                is_wall2_radio.Checked = true;
                arr_platform_radio.Enabled = true;
                arr_wall_radio.Enabled = true;
                if( "PLATFORM" == arrive_cons )
                    arr_platform_radio.Checked = true;
                else
                    arr_wall_radio.Checked = true;
            }
            else if( "LANDING" == cons )
            {
                // updating radios
                is_landing2_radio.Checked = true;
                arr_landing_radio.Checked = true;
                arr_platform_radio.Enabled = false;
                arr_wall_radio.Enabled = false;
            }

            // The radios and the label text (ATH_STAIR_231 when arched, ATH_STAIR_138 otherwise)
            // follow IS_ARCH, but the SPINDLE, SPIRAL and INPUT branches below set the radios
            // again.
            is_arch2_radio.Checked = is_arch;
            is_lin2_radio.Checked = !is_arch;
            stairwell_txt2_lbl.Text = is_arch ? Main.msgGet( "ATH_STAIR_231", "Radius" ) :
                                                Main.msgGet( "ATH_STAIR_138", "Breite" );

            // default settings
            if( "LIN" == ctype )
            {
                // LIN: only the depth box stays editable; angle, width and stairwell are cleared
                // and locked.
                dir4_tb.Text = "";
                dir4_tb.Enabled = false;
                depth4_tb.setVal( depth );
                depth4_tb.Enabled = true;
                width4_tb.Text = "";
                width4_tb.Enabled = false;
                stairwell_tb.Text = "";
                stairwell_tb.Enabled = false;
                is_stairwell_chk.Checked = false;
                is_stairwell_chk.Enabled = false;
                is_lin2_radio.Enabled = false;
                is_arch2_radio.Enabled = false;
            }
            else if( "SPINDLE" == ctype )
            {
                // SPINDLE: only the angle is editable; the stairwell is shown checked and arched,
                // with every related control locked.
                dir4_tb.setVal( dir );
                dir4_tb.Enabled = true;
                width4_tb.Text = "";
                width4_tb.Enabled = false;
                depth4_tb.Text = "";
                depth4_tb.Enabled = false;
                is_stairwell_chk.Checked = true;
                is_stairwell_chk.Enabled = false;
                stairwell_tb.Text = "";
                stairwell_tb.Enabled = false;
                is_arch2_radio.Checked = true;
                is_lin2_radio.Enabled = false;
                is_arch2_radio.Enabled = false;
            }
            else if( "SPIRAL" == ctype )
            {
                // SPIRAL: the angle is editable; the stairwell box shows Kurvenradius read-only,
                // and the shape is shown arched.
                dir4_tb.setVal( dir );
                dir4_tb.Enabled = true;
                width4_tb.Text = "";
                width4_tb.Enabled = false;
                depth4_tb.Text = "";
                depth4_tb.Enabled = false;
                is_stairwell_chk.Enabled = false;
                stairwell_tb.setVal( Kurvenradius );
                is_stairwell_chk.Checked = false;
                is_stairwell_chk.Enabled = false;
                stairwell_tb.Enabled = false;
                is_arch2_radio.Checked = true;
                is_lin2_radio.Enabled = false;
                is_arch2_radio.Enabled = false;
            }
            else if( "P4" == ctype )
            {
                // P4: the angle and the stairwell check box are editable; the stairwell value and
                // the straight/arch radios unlock only while IS_STAIRWELL is set.
                dir4_tb.setVal( dir );
                dir4_tb.Enabled = true;
                width4_tb.Text = "";
                width4_tb.Enabled = false;
                depth4_tb.Text = "";
                depth4_tb.Enabled = false;
                is_stairwell_chk.Enabled = true;
                stairwell_tb.setVal( stairwell );
                if( is_stairwell )
                {
                    is_stairwell_chk.Checked = true;
                    stairwell_tb.Enabled = true;
                    is_lin2_radio.Enabled = true;
                    is_arch2_radio.Enabled = true;
                }
                else
                {
                    is_stairwell_chk.Checked = false;
                    stairwell_tb.Enabled = false;
                    is_lin2_radio.Enabled = false;
                    is_arch2_radio.Enabled = false;
                }
            }
            else if( "P2" == ctype )
            {
                // P2: the angle and depth are editable; the stairwell is shown checked and locked
                // on, while its value and the straight/arch radios stay editable.
                dir4_tb.setVal( dir );
                dir4_tb.Enabled = true;
                width4_tb.Text = "";
                width4_tb.Enabled = false;
                depth4_tb.setVal( depth );
                depth4_tb.Enabled = true;
                is_stairwell_chk.Enabled = true;
                stairwell_tb.setVal( stairwell );
                is_stairwell_chk.Checked = true;
                stairwell_tb.Enabled = true;
                is_stairwell_chk.Enabled = false;
                is_arch2_radio.Enabled = true;
                is_lin2_radio.Enabled = true;
            }
            else if( "INPUT" == ctype )
            {
                // INPUT: each value comes from the course's INPUT subnode, reset to 0 or false
                // before its read, and every control is locked. The width and depth read here are
                // not shown, and both boxes stay empty.
                dir = 0;dfp.lobjGet( new object[] { "C", oc, "INPUT", "DIR" }, ref dir );
                dir4_tb.setVal( dir );
                dir4_tb.Enabled = false;
                width = 0;dfp.lobjGet( new object[] { "C", oc, "INPUT", "WIDTH" }, ref width );
                width4_tb.Text = "";
                width4_tb.Enabled = false;
                depth = 0;dfp.lobjGet( new object[] { "C", oc, "INPUT", "DEPTH" }, ref depth );
                depth4_tb.Text = "";
                depth4_tb.Enabled = false;
                is_stairwell = false;dfp.lobjGet( new object[] { "C", oc, "INPUT", "IS_STAIRWELL" }, ref is_stairwell );
                is_stairwell_chk.Checked = is_stairwell;
                is_stairwell_chk.Enabled = false;
                is_arch = false;dfp.lobjGet( new object[] { "C", oc, "INPUT", "IS_ARCH" }, ref is_arch );
                is_arch2_radio.Checked = is_arch;
                is_lin2_radio.Checked = !is_arch;
                is_lin2_radio.Enabled = false;
                is_arch2_radio.Enabled = false;
                stairwell = 0;dfp.lobjGet( new object[] { "C", oc, "INPUT", "STAIRWELL" }, ref stairwell );
                stairwell_tb.setVal( stairwell );
                stairwell_tb.Enabled = false;
            }

            // Construction decides the lower fields. A landing shows only the default thickness,
            // locked. A platform at either end unlocks all of them. A plain wall hides thickness
            // and ceiling.
            if( "LANDING" == cons )
            {
                thick_tb.setVal( thick );
                thick_tb.Enabled = false;
                dx_depart_tb.Text = "";
                dx_depart_tb.Enabled = false;
                dx_arrive_tb.Text = "";
                dx_arrive_tb.Enabled = false;
                floor_tb.Text = "";
                floor_tb.Enabled = false;
                ceil_tb.Text = "";
                ceil_tb.Enabled = false;
                wall_tb.Text = "";
                wall_tb.Enabled = false;
            }
            else if( "PLATFORM" == cons || "PLATFORM" == arrive_cons )
            {
                thick_tb.setVal( thick );
                thick_tb.Enabled = true;
                dx_depart_tb.setVal( dx_depart );
                dx_depart_tb.Enabled = true;
                dx_arrive_tb.setVal( dx_arrive );
                dx_arrive_tb.Enabled = true;
                floor_tb.setVal( floor );
                floor_tb.Enabled = true;
                ceil_tb.setVal( ceil );
                ceil_tb.Enabled = true;
                wall_tb.setVal( wall );
                wall_tb.Enabled = true;
            }
            else if( "WALL" == cons )
            {
                thick_tb.Text = "";
                thick_tb.Enabled = false;
                dx_depart_tb.setVal( dx_depart );
                dx_depart_tb.Enabled = true;
                dx_arrive_tb.setVal( dx_arrive );
                dx_arrive_tb.Enabled = true;
                floor_tb.setVal( floor );
                floor_tb.Enabled = true;
                wall_tb.setVal( wall );
                wall_tb.Enabled = true;

                ceil_tb.Text = "";
                ceil_tb.Enabled = false;
            }

            // The preview is redrawn from the file and the "*STAIR*" config node before the
            // pointer closes.
            cpl_dcl_image_stair( dfp, Main.cfgGet( "*STAIR*" ) );

            DtaFilePointer.close( ref dfp );

            // Cleared last, so control callbacks are handled again only after every control has
            // been set.
            m_defaults_is_running = false;
        }
    }
}
