/*
 * Handles one event from the stair beam panel, identified by a string key, for a stair object the
 * user picks. It opens that object's build data for reading and writing. It reads the active
 * course index and the beam mode from the shared "*STAIR*" config, then loads the stored beam
 * values for that course. A first chain of keys toggles the beam mount and the beam mode in
 * config, or moves the active course. A second chain, chosen by the beam mode read at the start,
 * copies values from the cheek (STRING), girder or ladder controls into the object data. Each call
 * that gets past the guard ends by updating the course list, refilling the dialog and closing the
 * data pointer.
 */
#pragma warning disable 1685
#pragma warning disable 0105
using System;
using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    //_______StairDlg_BASE________________________________________________________________________________
    /// <summary>
    /// ATHEN楼梯
    /// </summary>
    public partial class StairDlg : CplForm
    {
        //_Method_________________________________________________________________________
        /// <summary>
        /// 处理STAIR_BEAM对话框按钮事件
        /// </summary>
        /// <param name="key">事件触发关键字</param>
        private void ath_stair_beam_action( string key )
        {
            // While m_defaults_is_running is set, the handler returns at once, so control changes
            // raised then write nothing and skip the refresh at the end.
            if ( m_defaults_is_running ) return;

            Ename ent = new Ename();
            // f starts as an unopened pointer and is replaced by an opened read-write one only
            // when Main.editObj reports a STAIR object in ent; otherwise all later reads and
            // writes go through this unopened instance.
            DtaFilePointer f = new DtaFilePointer();
            if ( Main.editObj( ref ent, "STAIR" ) )
            {
                f = DtaFilePointer.open( DtaType.Build, DtaFilePointer.kReadWrite, ent );
            }

            // d holds the dialog state kept under "*STAIR*"; when it is null, act stays 0 and
            // course 0 is the one edited.
            DataItem d = Main.cfgGet( "*STAIR*" );
            // 梯段模式（字符串）
            string course_mode = "";
            // course_mode is read once here. Branches below that change BEAM_MODE do not update
            // this local, so the mode section further down runs for the mode that was in effect
            // before this call.
            Main.cfgGet( new object[] { "*STAIR*", "BEAM_MODE" }, ref course_mode );
            // 已选同层梯段
            int act = 0;
            if ( d != null ) d.get( "ACT", ref act );
            // 同层梯段
            object[] courses = new object[0];
            // The course keys under "C" are sorted so that "first" and "last" pick the lowest and
            // highest key. If dir fails, courses stays empty and those two keys only clear
            // COURSE_MODE.
            if ( f.dir( "C", ref courses ) )
            {
                Array.Sort( courses );
            }
            // 加载对话框临时数据
            // 梯梁安装
            string mount = "N";
            // mount stays "N" unless the course stores one, and it keeps the value from before any
            // is_* change in this call. It also picks the sub-path used below to read the current
            // styles; for example "STRING" reads C/act/BEAM/STRING/DEPART/STYLE.
            f.lobjGet( new object[] { "C", act, "BEAM", "MOUNT" }, ref mount );
            // 梯段接梯梁的方式
            string joint = "";
            // joint is read from the DEFAULT branch, not from the course's own GIRDER/TYPE that
            // b_side and b_mid write, and it decides which value b_left edits.
            f.lobjGet( new object[] { "DEFAULT", "BEAM", "GIRDER", "TYPE" }, ref joint );
            // 侧梁建模样式
            string lead = "";
            f.lobjGet( new object[] { "DEFAULT", "BEAM", "GIRDER", "LEAD" }, ref lead );
            // 侧梁宽度（mm）
            double def_girder_width = 0;
            f.lobjGet( new object[] { "DEFAULT", "BEAM", "GIRDER", "WIDTH" }, ref def_girder_width );
            // 侧梁高度（mm）
            double def_girder_height = 0;
            f.lobjGet( new object[] { "DEFAULT", "BEAM", "GIRDER", "HEIGHT" }, ref def_girder_height );
            // 侧梁自踏板边缘起偏移值（mm）
            double girder_offset_left = 0;
            f.lobjGet( new object[] { "C", act, "BEAM", "GIRDER", "LEFT" }, ref girder_offset_left );
            // 侧梁自踏板边缘止偏移值（mm）
            double girder_offset_right = 0;
            f.lobjGet( new object[] { "C", act, "BEAM", "GIRDER", "RIGHT" }, ref girder_offset_right );
            // 侧梁底部高程（mm）
            double girder_height_bot = 0;
            f.lobjGet( new object[] { "C", act, "BEAM", "GIRDER", "BOT" }, ref girder_height_bot );
            // 大梁偏移值
            double counter = 0;
            // counter is the course's girder OFF value; it is the baseline for b_left when joint
            // is "M".
            f.lobjGet( new object[] { "C", act, "BEAM", "GIRDER", "OFF" }, ref counter );

            // 工具按钮事件响应
            // 挡边安装设定操作
            if ( key == "is_cheek" )
            {
                // Ticking the cheek box mounts a STRING beam and switches the beam mode to STRING.
                // Unticking sets mount back to "N" and clears the mode only if it was STRING, so a
                // girder or ladder mode already in use is kept.
                if ( beam_cheek_chk_mp.InternalCheckBox.Checked )
                {
                    f.lobjSet( new object[] { "C", act, "BEAM", "MOUNT" }, "STRING" );
                    // SIDE is reset to BOTH on every tick, which discards an earlier one-sided
                    // choice.
                    f.lobjSet( new object[] { "C", act, "BEAM", "SIDE" }, "BOTH" );
                    if ( "STRING" != course_mode )
                    {
                        Main.cfgSet( new object[] { "*STAIR*", "BEAM_MODE" }, "STRING" );
                    }
                }
                else
                {
                    f.lobjSet( new object[] { "C", act, "BEAM", "MOUNT" }, "N" );
                    if ( "STRING" == course_mode )
                    {
                        Main.cfgSet( new object[] { "*STAIR*", "BEAM_MODE" }, null );
                    }
                }
            }
            // 挡边编辑操作
            else if ( key == "beam_cheek" )
            {
                // The edit button toggles the beam mode only. Any other mode, including none,
                // becomes STRING, and STRING becomes null; the course's stored mount is left as it
                // is.
                Main.cfgSet( new object[] { "*STAIR*", "BEAM_MODE" }, ( course_mode != "STRING" ? "STRING" : null ) );
            }
            // 侧梁安装设定操作
            else if ( key == "is_girder" )
            {
                // Same pattern as the cheek box, using GIRDER for both mount and mode. SIDE is not
                // written here.
                if ( beam_girder_chk_mp.InternalCheckBox.Checked )
                {
                    f.lobjSet( new object[] { "C", act, "BEAM", "MOUNT" }, "GIRDER" );
                    if ( "GIRDER" != course_mode )
                    {
                        Main.cfgSet( new object[] { "*STAIR*", "BEAM_MODE" }, "GIRDER" );
                    }
                }
                else
                {
                    f.lobjSet( new object[] { "C", act, "BEAM", "MOUNT" }, "N" );
                    if ( "GIRDER" == course_mode )
                    {
                        Main.cfgSet( new object[] { "*STAIR*", "BEAM_MODE" }, null );
                    }
                }
            }
            // 侧梁编辑操作
            else if ( key == "beam_girder" )
            {
                // Toggles the beam mode between GIRDER and null; for example, a STRING mode
                // becomes GIRDER.
                Main.cfgSet( new object[] { "*STAIR*", "BEAM_MODE" }, ( course_mode != "GIRDER" ? "GIRDER" : null ) );
            }
            // 梯爬安装设定操作
            else if ( key == "is_ladder" )
            {
                // Same pattern as the cheek box, using LADDER for both mount and mode.
                if ( beam_ladder_chk_mp.InternalCheckBox.Checked )
                {
                    f.lobjSet( new object[] { "C", act, "BEAM", "MOUNT" }, "LADDER" );
                    if ( "LADDER" != course_mode )
                    {
                        Main.cfgSet( new object[] { "*STAIR*", "BEAM_MODE" }, "LADDER" );
                    }
                }
                else
                {
                    f.lobjSet( new object[] { "C", act, "BEAM", "MOUNT" }, "N" );
                    if ( "LADDER" == course_mode )
                    {
                        Main.cfgSet( new object[] { "*STAIR*", "BEAM_MODE" }, null );
                    }
                }
            }
            // 梯爬编辑操作
            else if ( key == "beam_ladder" )
            {
                // Toggles the beam mode between LADDER and null.
                Main.cfgSet( new object[] { "*STAIR*", "BEAM_MODE" }, ( course_mode != "LADDER" ? "LADDER" : null ) );
            }
            // 梯段切换按钮事件响应
            // 第一梯段
            else if ( key == "first" )
            {
                // The length check leaves ACT unchanged when there are no courses. COURSE_MODE is
                // still cleared, as it is on every course switch.
                if ( courses != null && courses.Length > 0 ) Main.cfgSet( new object[] { "*STAIR*", "ACT" }, courses[0] );
                Main.cfgSet( new object[] { "*STAIR*", "COURSE_MODE" }, null );
            }
            // 最后一梯段
            else if ( key == "last" )
            {
                // After sorting, the last element is the highest key; for example, keys 0, 1, 2
                // give 2.
                if ( courses != null && courses.Length > 0 ) Main.cfgSet( new object[] { "*STAIR*", "ACT" }, courses[courses.Length - 1] );
                Main.cfgSet( new object[] { "*STAIR*", "COURSE_MODE" }, null );
            }
            // 下一梯段
            else if ( key == "next" )
            {
                // ACT moves by one from the value read at the start; for example, 3 becomes 4. The
                // local act is not updated, so the rest of this call, including the course update
                // at the end, still works on course 3.
                Main.cfgSet( new object[] { "*STAIR*", "ACT" }, act + 1 );
                Main.cfgSet( new object[] { "*STAIR*", "COURSE_MODE" }, null );
            }
            // 上一梯段
            else if ( key == "prev" )
            {
                // Mirror of "next"; for example, ACT 3 becomes 2.
                Main.cfgSet( new object[] { "*STAIR*", "ACT" }, act - 1 );
                Main.cfgSet( new object[] { "*STAIR*", "COURSE_MODE" }, null );
            }
            // 梯梁模式操作
            if ( "STRING" == course_mode )
            {
                // 踏步类型
                string consBookName = "0";
                // The previous course (act - 1) supplies the construction at the departing end. If
                // dir finds no entries under it, the default FLOOR construction is used instead.
                object[] jfDirections = new object[0];
                if ( f != null )
                {
                    f.dir( new object[] { "C", act - 1 }, ref jfDirections );
                }
                string jfConsLibName = "";
                if ( jfDirections.Length > 0 )
                {
                    f.lobjGet( new object[] { "C", act - 1, "CONS" }, ref jfConsLibName );
                }
                else
                {
                    f.lobjGet( new object[] { "DEFAULT", "FLOOR", "CONS" }, ref jfConsLibName );
                }
                // Only in this mode is a FLOOR construction looked up as WALL when the join styles
                // are built. The GIRDER and LADDER branches pass FLOOR through unchanged.
                jfConsLibName = ( "FLOOR" == jfConsLibName ) ? "WALL" : jfConsLibName;
                // depart_keys lists the join styles for the departing end, based on the mount, the
                // fixed construction book "0" and the neighbouring construction. Its keys match
                // the depart combo items by position.
                DataItem depart_keys = ath_stair_beam_join_styles( mount, consBookName, "DEPART", jfConsLibName );
                // 梯梁底部始端接口样式
                string jf_depart = "";
                // The stored depart style is read under the mount sub-path, while depart_style
                // writes under STRING; the two paths are the same only when mount is "STRING".
                f.lobjGet( new object[] { "C", act, "BEAM", mount, "DEPART", "STYLE" }, ref jf_depart );
                // 踏板类型
                jfDirections = new object[0];
                if ( f != null )
                {
                    // The next course (act + 1) supplies the construction at the arriving end,
                    // falling back to the default PLATFORM construction when it has no entries.
                    f.dir( new object[] { "C", act + 1 }, ref jfDirections );
                }
                string tbConsLibName = "";
                if ( jfDirections.Length > 0 )
                {
                    f.lobjGet( new object[] { "C", act + 1, "CONS" }, ref tbConsLibName );
                }
                else
                {
                    f.lobjGet( new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref tbConsLibName );
                }
                DataItem arrive_keys = ath_stair_beam_join_styles( mount, consBookName, "ARRIVE", tbConsLibName );
                // 梯梁底部终端接口样式
                string jfDepart = "";
                // jfDepart holds the arrival style despite its name; arrive_style compares against
                // it.
                f.lobjGet( new object[] { "C", act, "BEAM", mount, "ARRIVE", "STYLE" }, ref jfDepart );
                double wid = 0;
                f.lobjGet( new object[] { "DEFAULT", "BEAM", "STRING", "WIDTH" }, ref wid );
                double bot = 0;
                f.lobjGet( new object[] { "C", act, "BEAM", "STRING", "BOT" }, ref bot );
                double top = 0;
                f.lobjGet( new object[] { "C", act, "BEAM", "STRING", "TOP" }, ref top );
                string side = "";
                // The values this method writes to SIDE are LEFT, RIGHT, BOTH or null.
                f.lobjGet( new object[] { "C", act, "BEAM", "SIDE" }, ref side );
                // 挡边同侧操作
                if ( key == "left" )
                {
                    // Ticking left adds the left side: RIGHT becomes BOTH, and anything else
                    // becomes LEFT. Unticking from BOTH leaves RIGHT. Unticking from any other
                    // value clears SIDE and sets mount to "N", since no cheek side is left.
                    if ( left_chk.Checked )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "SIDE" }, ( "RIGHT" == side ) ? "BOTH" : "LEFT" );
                    }
                    else if ( "BOTH" == side )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "SIDE" }, "RIGHT" );
                    }
                    else
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "SIDE" }, null );
                        f.lobjSet( new object[] { "C", act, "BEAM", "MOUNT" }, "N" );
                    }
                }
                // 扩展挡边
                else if ( key == "counter" )
                {
                    // COUNTER is written as 0 while counter_chk is unticked and as null while it
                    // is ticked.
                    f.lobjSet( new object[] { "C", act, "BEAM", "COUNTER" }, ( ( !counter_chk.Checked ) ? ( object ) 0 : null ) );
                }
                // 挡边另侧操作
                else if ( key == "right" )
                {
                    // Mirror of left: ticking right turns LEFT into BOTH, unticking from BOTH
                    // leaves LEFT, and unticking a lone side unmounts the beam.
                    if ( right_chk.Checked )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "SIDE" }, ( "LEFT" == side ) ? "BOTH" : "RIGHT" );
                    }
                    else if ( "BOTH" == side )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "SIDE" }, "LEFT" );
                    }
                    else
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "SIDE" }, null );
                        f.lobjSet( new object[] { "C", act, "BEAM", "MOUNT" }, "N" );
                    }
                }
                // 当前项的顶部高度
                else if ( key == "c_top" )
                {
                    // vv is seeded with the stored top, read from the text box, and written back
                    // into the box. The data is written only when the value changed; for example,
                    // a stored top of 1200 with input 1250 writes 1250, while 1200 writes nothing.
                    double vv = top;
                    c_top_tb.getVal( ref vv );
                    c_top_tb.setVal( vv );
                    if ( vv != top )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "STRING", "TOP" }, vv );
                    }
                }
                // 当前项的底部高度
                else if ( key == "c_bot" )
                {
                    // Uses the same seed, read, echo and compare-before-write steps as c_top, for
                    // the bottom height.
                    double newbot = bot;
                    c_bot_tb.getVal( ref newbot );
                    c_bot_tb.setVal( newbot );
                    if ( newbot != bot )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "STRING", "BOT" }, newbot );
                    }
                }
                // 踏部接口样式
                else if ( key == "depart_style" )
                {
                    // The combo index is mapped onto the join-style keys after CplArray.Remove
                    // takes out "", so the combo items must be in the same order. For example,
                    // keys "", "A", "B" become "A", "B", and index 1 selects "B".
                    int cmb_idx = depart_style6_cb.SelectedIndex;
                    object[] keys = new object[0];
                    if ( depart_keys != null )
                    {
                        depart_keys.getKeyList( ref keys );
                    }
                    keys = CplArray.Remove( keys, "" );
                    string style = "";
                    // If the index is at or past the end of keys, style stays "" and is still
                    // written when it differs from the stored style.
                    if ( keys != null && keys.Length > cmb_idx )
                    {
                        style = (string) keys[cmb_idx];
                    }
                    // A changed style also clears PARM, so parameters set for the old style are
                    // not kept with the new one.
                    if ( style != jf_depart )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "STRING", "DEPART", "STYLE" }, style );
                        f.lobjSet( new object[] { "C", act, "BEAM", "STRING", "DEPART", "PARM" }, null );
                    }
                }
                // 踏部接口样式编辑
                else if ( key == "depart_edit" )
                {
                    // The init call must run before the edit dialog opens. The edited parameters
                    // are read back from the "*STAIR_STYLE_EDIT*" config; the dialog's return
                    // value only decides whether to apply them.
                    cpl_stair_style_edit_init( f, act, "DEPART" );
                    if ( StairStyleEditDlg.ath_stair_style_edit() != null )
                    {
                        // A null PARM in config leaves the stored parameters as they were.
                        if ( Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) != null )
                        {
                            f.lobjSet( new object[] { "C", act, "BEAM", "STRING", "DEPART", "PARM" }, Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) );
                        }
                    }
                }
                // 台部接口样式
                else if ( key == "arrive_style" )
                {
                    // Arrival counterpart of depart_style, using arrive_keys and the arrival
                    // combo.
                    int cmb_idx = arrive_style6_cb.SelectedIndex;
                    object[] keys = new object[0];
                    if ( arrive_keys != null )
                    {
                        arrive_keys.getKeyList( ref keys );
                    }
                    keys = CplArray.Remove( keys, "" );
                    string style = "";
                    if ( keys != null && keys.Length > cmb_idx )
                    {
                        style = (string) keys[cmb_idx];
                    }
                    // Compared with the stored arrival style, which was read under the mount
                    // sub-path.
                    if ( style != jfDepart )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "STRING", "ARRIVE", "STYLE" }, style );
                        f.lobjSet( new object[] { "C", act, "BEAM", "STRING", "ARRIVE", "PARM" }, null );
                    }
                }
                // 台部接口样式编辑
                else if ( key == "arrive_edit" )
                {
                    // Uses the same init, dialog and config read-back as depart_edit, for the
                    // ARRIVE end.
                    cpl_stair_style_edit_init( f, act, "ARRIVE" );
                    if ( StairStyleEditDlg.ath_stair_style_edit() != null )
                    {
                        if ( Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) != null )
                        {
                            f.lobjSet( new object[] { "C", act, "BEAM", "STRING", "ARRIVE", "PARM" }, Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) );
                        }
                    }
                }
            }
            // 侧梁模式操作
            else if ( "GIRDER" == course_mode )
            {
                // 踏步类型
                string consBookName = "0";
                // The neighbouring constructions are found as in the STRING branch, except that a
                // FLOOR construction is passed on as FLOOR.
                object[] jfDirections = new object[0];
                if ( f != null )
                {
                    f.dir( new object[] { "C", act - 1 }, ref jfDirections );
                }
                string jfConsLibName = "";
                if ( jfDirections.Length > 0 )
                {
                    f.lobjGet( new object[] { "C", act - 1, "CONS" }, ref jfConsLibName );
                }
                else
                {
                    f.lobjGet( new object[] { "DEFAULT", "FLOOR", "CONS" }, ref jfConsLibName );
                }
                DataItem depart_keys = ath_stair_beam_join_styles( mount, consBookName, "DEPART", jfConsLibName );
                // 侧梁底部始端接口样式
                string jf_depart = "";
                // Read under the mount sub-path; the writes below go under GIRDER.
                f.lobjGet( new object[] { "C", act, "BEAM", mount, "DEPART", "STYLE" }, ref jf_depart );
                // 踏板类型
                jfDirections = new object[0];
                if ( f != null )
                {
                    f.dir( new object[] { "C", act + 1 }, ref jfDirections );
                }
                string tbConsLibName = "";
                if ( jfDirections.Length > 0 )
                {
                    f.lobjGet( new object[] { "C", act + 1, "CONS" }, ref tbConsLibName );
                }
                else
                {
                    f.lobjGet( new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref tbConsLibName );
                }
                DataItem arrive_keys = ath_stair_beam_join_styles( mount, consBookName, "ARRIVE", tbConsLibName );
                // 侧梁底部终端接口样式
                string jfDepart = "";
                f.lobjGet( new object[] { "C", act, "BEAM", mount, "ARRIVE", "STYLE" }, ref jfDepart );
                // 侧梁选型
                if ( key == "b_side" )
                {
                    // b_side and b_mid store the course's girder TYPE as S or M. This does not
                    // change joint, which is read from DEFAULT.
                    f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "TYPE" }, "S" );
                }
                // 大梁的模式
                else if ( key == "b_mid" )
                {
                    f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "TYPE" }, "M" );
                }
                // 大梁的左侧偏移值
                else if ( key == "b_left" && "M" == joint )
                {
                    // When the default girder TYPE (joint) is "M", b_left edits OFF instead of
                    // LEFT. This test must stay before the plain b_left case, which would
                    // otherwise catch the key first.
                    double vvv = counter;
                    b_left_tb.getVal( ref vvv );
                    b_left_tb.setVal( vvv );
                    if ( vvv != counter )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "OFF" }, vvv );
                    }
                }
                // 侧梁的左侧偏移值
                else if ( key == "b_left" )
                {
                    // For any other joint, b_left edits LEFT, again writing only when the value
                    // changed.
                    double new_offset_left = girder_offset_left;
                    b_left_tb.getVal( ref new_offset_left );
                    b_left_tb.setVal( new_offset_left );
                    if ( new_offset_left != girder_offset_left )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "LEFT" }, new_offset_left );
                    }
                }
                // 侧梁的右侧偏移值
                else if ( key == "b_right" )
                {
                    // b_right edits RIGHT whatever joint is, using the same seed, echo and compare
                    // steps.
                    double new_offset_right = girder_offset_right;
                    b_right_tb.getVal( ref new_offset_right );
                    b_right_tb.setVal( new_offset_right );
                    if ( new_offset_right != girder_offset_right )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "RIGHT" }, new_offset_right );
                    }
                }
                // 侧梁建模样式
                else if ( key == "is_lin" )
                {
                    // Each of the three lead keys stores a fixed LEAD value on the course: LIN,
                    // TRAV or STEP.
                    string lead_value = "LIN";
                    f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "LEAD" }, lead_value );
                }
                else if ( key == "is_trav" )
                {
                    f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "LEAD" }, "TRAV" );
                }
                else if ( key == "is_step" )
                {
                    f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "LEAD" }, "STEP" );
                }
                // 梯梁底部高度
                else if ( key == "b_bot" )
                {
                    // Girder bottom elevation, handled with the same seed, echo and
                    // compare-before-write steps.
                    double vv1 = girder_height_bot;
                    b_bot_tb.getVal( ref vv1 );
                    b_bot_tb.setVal( vv1 );
                    if ( vv1 != girder_height_bot )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "BOT" }, vv1 );
                    }
                }
                // 踏部接口样式
                else if ( key == "depart_style" )
                {
                    // Same positional mapping as in the STRING branch, but through the girder
                    // panel's combo; the style and the cleared PARM go under GIRDER.
                    int cmb_idx = depart_style5_cb.SelectedIndex;
                    object[] keys = new object[0];
                    if ( depart_keys != null )
                    {
                        depart_keys.getKeyList( ref keys );
                    }
                    keys = CplArray.Remove( keys, "" );
                    string style = "";
                    if ( keys != null && keys.Length > cmb_idx )
                    {
                        style = (string) keys[cmb_idx];
                    }
                    if ( style != jf_depart )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "DEPART", "STYLE" }, style );
                        f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "DEPART", "PARM" }, null );
                    }
                }
                // 踏部接口样式编辑
                else if ( key == "depart_edit" )
                {
                    // Style editing works as in the STRING branch and stores the returned PARM
                    // under GIRDER/DEPART.
                    cpl_stair_style_edit_init( f, act, "DEPART" );
                    if ( StairStyleEditDlg.ath_stair_style_edit() != null )
                    {
                        if ( Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) != null )
                        {
                            f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "DEPART", "PARM" }, Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) );
                        }
                    }
                }
                // 台部接口样式
                else if ( key == "arrive_style" )
                {
                    // Arrival style from the girder panel's arrival combo, mapped onto
                    // arrive_keys.
                    int cmb_idx = arrive_style5_cb.SelectedIndex;
                    object[] keys = new object[0];
                    if ( arrive_keys != null )
                    {
                        arrive_keys.getKeyList( ref keys );
                    }
                    keys = CplArray.Remove( keys, "" );
                    string style = "";
                    if ( keys != null && keys.Length > cmb_idx )
                    {
                        style = (string) keys[cmb_idx];
                    }
                    if ( style != jfDepart )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "ARRIVE", "STYLE" }, style );
                        f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "ARRIVE", "PARM" }, null );
                    }
                }
                // 台部接口样式编辑
                else if ( key == "arrive_edit" )
                {
                    // Arrival style editing; the PARM from config is stored under GIRDER/ARRIVE.
                    cpl_stair_style_edit_init( f, act, "ARRIVE" );
                    if ( StairStyleEditDlg.ath_stair_style_edit() != null )
                    {
                        if ( Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) != null )
                        {
                            f.lobjSet( new object[] { "C", act, "BEAM", "GIRDER", "ARRIVE", "PARM" }, Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) );
                        }
                    }
                }
            }
            // 梯爬模式操作
            else if ( "LADDER" == course_mode )
            {
                // 踏步类型
                string consBookName = "0";
                // 梯爬宽度（mm）
                double ladder_width = 0;
                double ladder_height = 0;
                f.lobjGet( new object[] { "DEFAULT", "BEAM", "LADDER", "WIDTH" }, ref ladder_width );
                f.lobjGet( new object[] { "DEFAULT", "BEAM", "LADDER", "HEIGHT" }, ref ladder_height );
                // 梯爬偏移值
                double offset = 0;
                // offset is the course's stored ladder OFF and the baseline that key "off"
                // compares against.
                f.lobjGet( new object[] { "C", act, "BEAM", "LADDER", "OFF" }, ref offset );
                // The neighbour lookups repeat the GIRDER branch: the previous course or the
                // default FLOOR, then the next course or the default PLATFORM, with no
                // FLOOR-to-WALL mapping.
                object[] jfDirections = new object[0];
                if ( f != null )
                {
                    f.dir( new object[] { "C", act - 1 }, ref jfDirections );
                }
                string jfConsLibName = "";
                if ( jfDirections.Length > 0 )
                {
                    f.lobjGet( new object[] { "C", act - 1, "CONS" }, ref jfConsLibName );
                }
                else
                {
                    f.lobjGet( new object[] { "DEFAULT", "FLOOR", "CONS" }, ref jfConsLibName );
                }
                DataItem depart_keys = ath_stair_beam_join_styles( mount, consBookName, "DEPART", jfConsLibName );
                // 梯爬底部始端接口样式
                string jf_depart = "";
                f.lobjGet( new object[] { "C", act, "BEAM", mount, "DEPART", "STYLE" }, ref jf_depart );
                // 踏板类型
                jfDirections = new object[0];
                if ( f != null )
                {
                    f.dir( new object[] { "C", act + 1 }, ref jfDirections );
                }
                string tbConsLibName = "";
                if ( jfDirections.Length > 0 )
                {
                    f.lobjGet( new object[] { "C", act + 1, "CONS" }, ref tbConsLibName );
                }
                else
                {
                    f.lobjGet( new object[] { "DEFAULT", "PLATFORM", "CONS" }, ref tbConsLibName );
                }
                DataItem arrive_keys = ath_stair_beam_join_styles( mount, consBookName, "ARRIVE", tbConsLibName );
                // 梯爬顶部终端接口样式
                string jfDepart = "";
                f.lobjGet( new object[] { "C", act, "BEAM", mount, "ARRIVE", "STYLE" }, ref jfDepart );
                // 梯爬偏移值
                if ( key == "off" )
                {
                    // The ladder offset uses the same seed, echo and compare-before-write steps.
                    double vv = offset;
                    off_tb.getVal( ref vv );
                    off_tb.setVal( vv );
                    if ( vv != offset )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "LADDER", "OFF" }, vv );
                    }
                }
                // 踏部接口样式
                else if ( key == "depart_style" )
                {
                    // Uses the ladder panel's combos; the style and the cleared PARM go under
                    // LADDER.
                    int cmb_idx = depart_style4_cb.SelectedIndex;
                    object[] keys = new object[0];
                    if ( depart_keys != null )
                    {
                        depart_keys.getKeyList( ref keys );
                    }
                    keys = CplArray.Remove( keys, "" );
                    string style = "";
                    if ( keys != null && keys.Length > cmb_idx )
                    {
                        style = (string) keys[cmb_idx];
                    }
                    if ( style != jf_depart )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "LADDER", "DEPART", "STYLE" }, style );
                        f.lobjSet( new object[] { "C", act, "BEAM", "LADDER", "DEPART", "PARM" }, null );
                    }
                }
                // 踏部接口样式编辑
                else if ( key == "depart_edit" )
                {
                    // Depart style editing, storing the returned PARM under LADDER/DEPART.
                    cpl_stair_style_edit_init( f, act, "DEPART" );
                    if ( StairStyleEditDlg.ath_stair_style_edit() != null )
                    {
                        if ( Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) != null )
                        {
                            f.lobjSet( new object[] { "C", act, "BEAM", "LADDER", "DEPART", "PARM" }, Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) );
                        }
                    }
                }
                // 台部接口样式
                else if ( key == "arrive_style" )
                {
                    // Arrival style from the ladder panel's combo, mapped onto arrive_keys by
                    // position.
                    int cmb_idx = arrive_style4_cb.SelectedIndex;
                    object[] keys = new object[0];
                    if ( arrive_keys != null )
                    {
                        arrive_keys.getKeyList( ref keys );
                    }
                    keys = CplArray.Remove( keys, "" );
                    string style = "";
                    if ( keys != null && keys.Length > cmb_idx )
                    {
                        style = (string) keys[cmb_idx];
                    }
                    if ( style != jfDepart )
                    {
                        f.lobjSet( new object[] { "C", act, "BEAM", "LADDER", "ARRIVE", "STYLE" }, style );
                        f.lobjSet( new object[] { "C", act, "BEAM", "LADDER", "ARRIVE", "PARM" }, null );
                    }
                }
                // 台部接口样式编辑
                else if ( key == "arrive_edit" )
                {
                    // Arrival style editing, storing the returned PARM under LADDER/ARRIVE.
                    cpl_stair_style_edit_init( f, act, "ARRIVE" );
                    if ( StairStyleEditDlg.ath_stair_style_edit() != null )
                    {
                        if ( Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) != null )
                        {
                            f.lobjSet( new object[] { "C", act, "BEAM", "LADDER", "ARRIVE", "PARM" }, Main.cfgGet( new object[] { "*STAIR_STYLE_EDIT*", "PARM" } ) );
                        }
                    }
                }
            }
            // 更新梯段列表
            ath_stair_course_update( f, act );
            // 设定全部对话框住储存值
            ath_stair_beam_defaults();
            // f is closed only after the course update above, which takes it. That update uses act
            // as read at the start, not the ACT that first, last, next or prev just wrote.
            DtaFilePointer.close( ref f );
        }
    }
}
