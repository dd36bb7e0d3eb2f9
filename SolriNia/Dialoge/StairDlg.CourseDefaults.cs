/*
 * Fills the course page of the stair dialog from the data file of the stair being edited.
 * ath_stair_main_course_defaults opens that file and picks the active line and segment from the
 * stored configuration, falling back when the stored keys are not present. It then gathers stored
 * and calculated values and sets the controls by line type, the range-error and step-count labels,
 * and the popup panel. Before it sets its own controls it writes the chosen line and segment back
 * to the configuration and calls ath_stair_main_clst_defaults. That method opens the file again,
 * reads that same active line and rebuilds the grid of lines. Each method closes its own file
 * pointer at its end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Text;
using DalreLor;
using SolriNia;

namespace SolriNia.Dialoge
{
    public partial class StairDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Values are collected first and controls are written afterwards, so the data file is only
        /// read while the dialog is being filled; m_defaults_is_running stays true during the whole
        /// fill and is reset only after the file is closed.
        /// </summary>
        private void ath_stair_main_course_defaults()
        {
            m_defaults_is_running = true;

            // When editObj returns false, dataFile keeps the empty pointer created here, and every
            // later read goes through that pointer.
            Ename ename = new Ename(); DtaFilePointer dataFile = new DtaFilePointer();
            if (Main.editObj(ref ename, "STAIR"))
                dataFile = DtaFilePointer.open(DtaType.DTA_DATA, DtaFilePointer.kReadWrite, ename);

            // The line keys under "C" are sorted, so their first and last entries are the lowest
            // and highest line keys; first_line and last_line depend on that order.
            object[] lineCount = new object[] { };
            if (dataFile.dir("C", ref lineCount))
                System.Array.Sort(lineCount);

            int activeLine = 0;
            Main.cfgGet(new object[] { "*STAIR*", "ACT" }, ref activeLine);
            // A stored active line that is not among the existing keys falls back to 0. For
            // example, with keys {0,1,2} a stored 5 becomes 0, and a stored 2 stays 2.
            activeLine = (lineCount.Contains(activeLine) ? activeLine : 0);

            object[] segmentCount = new object[] { };
            if (dataFile != null)
            {
                dataFile.dir(new object[] { "C", activeLine, "SEGM" }, ref segmentCount);
                if (segmentCount.Length > 0)
                    System.Array.Sort(segmentCount);
            }

            int activeSegment = 0;
            Main.cfgGet(new object[] { "*STAIR*", "SEGM" }, ref activeSegment);
            // A stored segment that does not exist falls back to the lowest sorted segment key,
            // but only when the line has segments; with no segments the stored value is kept
            // unchanged.
            if (!segmentCount.Contains(activeSegment)) if (segmentCount.Length > 0) activeSegment = (int)segmentCount[0];

            bool first_line = (lineCount != null && lineCount.Length > 0 && activeLine == (int)lineCount[0]);
            bool last_line = (lineCount != null && lineCount.Length > 0 && activeLine == (int)lineCount[lineCount.Length - 1]);

            // The calculated object supplies the end height, the walking path and the step
            // proportions of each line; stored values are read from dataFile instead.
            DataItem calcObj = cpl_stair_calc(dataFile);

            // DTA-Daten!
            string popup = ""; Main.cfgGet(new object[] { "*STAIR*", "COURSE_POPUP" }, ref popup);

            double height = 0.0;
            dataFile.lobjGet(new object[] { "C", activeLine, "HEIGHT" }, ref height);

            double height2 = 0.0;
            calcObj.@get(new object[] { "C", activeLine, "END", "HEIGHT" }, ref height2);

            string ctype = cpl_stair_segment_ctype(dataFile, activeLine);

            // A landing counts as present when the LANDING node exists at all, and only its entry
            // 0 is read; without a landing, depth and distance stay 0.0 and the side stays "S".
            bool hasLandng = dataFile.@get(new object[] { "C", activeLine, "LANDING" }) != null;
            double landing_depth = 0.0;
            if (hasLandng) dataFile.lobjGet(new object[] { "C", activeLine, "LANDING", 0, "DEPTH" }, ref landing_depth);
            double landing_dist = 0.0;
            if (hasLandng) dataFile.lobjGet(new object[] { "C", activeLine, "LANDING", 0, "DIST" }, ref landing_dist);
            string landing_side = "S";
            if (hasLandng) dataFile.lobjGet(new object[] { "C", activeLine, "LANDING", 0, "SIDE" }, ref landing_side);

            double width = 0.0;
            dataFile.lobjGet(new object[] { "C", activeLine, "SEGM", activeSegment, "WIDTH" }, ref width);

            double dir = 0.0;
            dataFile.lobjGet(new object[] { "C", activeLine, "SEGM", activeSegment, "DIR" }, ref dir);

            string side = "";
            dataFile.lobjGet(new object[] { "C", activeLine, "SEGM", activeSegment, "SIDE" }, ref side);

            string len_side = "";
            dataFile.lobjGet(new object[] { "C", activeLine, "SEGM", activeSegment, "LEN", "SIDE" }, ref len_side);

            // The length is read under the key named by len_side, so a LEN/SIDE of "I" reads
            // LEN/I, and an empty side reads under an empty key.
            double len = 0.0;
            dataFile.lobjGet(new object[] { "C", activeLine, "SEGM", activeSegment, "LEN", len_side }, ref len);

            double s = 0.0;
            dataFile.lobjGet(new object[] { "C", activeLine, "S" }, ref s);

            // The six DEFAULT/STEP limits bound the two step measures and the combined step value
            // tested by the error display below; any limit that is missing stays 0.0.
            double s_max = 0.0;
            dataFile.lobjGet(new object[] { "DEFAULT", "STEP", "S_MAX" }, ref s_max);
            double s_min = 0.0;
            dataFile.lobjGet(new object[] { "DEFAULT", "STEP", "S_MIN" }, ref s_min);
            double a_max = 0.0;
            dataFile.lobjGet(new object[] { "DEFAULT", "STEP", "A_MAX" }, ref a_max);
            double a_min = 0.0;
            dataFile.lobjGet(new object[] { "DEFAULT", "STEP", "A_MIN" }, ref a_min);
            double val_max = 0.0;
            dataFile.lobjGet(new object[] { "DEFAULT", "STEP", "VAL_MAX" }, ref val_max);
            double val_min = 0.0;
            dataFile.lobjGet(new object[] { "DEFAULT", "STEP", "VAL_MIN" }, ref val_min);

            Vertex2Array walk = new Vertex2Array();
            calcObj.get(new object[] { "C", activeLine, "WALK" }, ref walk);
            double walk_len = 0.0;
            // The walking length is the sum of bulgLen over every vertex of every vertex array in
            // the WALK path; with an empty path it stays 0.0.
            for (int i = 0; i < walk.len(); i++)
                for (int j = 0; j < walk.getVertexArray(i).len(); j++)
                    walk_len += walk.getVertexArray(i).getVertex(j).bulgLen();

            string start_step_s_a = "";
            dataFile.lobjGet(new object[] { "C", activeLine, "START", "STEP" }, ref start_step_s_a);
            string end_step_s_a = "";
            dataFile.lobjGet(new object[] { "C", activeLine, "END", "STEP" }, ref end_step_s_a);

            DataItem prop = calcObj.get(new object[] { "C", activeLine, "PROP" });
            // When the calculated object has no PROP for this line, the proportions are computed
            // here from height, walking length and the step limits, with each end flagged true
            // only when its step code is exactly "A".
            if (prop == null) prop = cpl_stair_calc_s(activeLine, height, walk_len, s_max, s_min, a_max, a_min, (start_step_s_a == "A"), (end_step_s_a == "A"));

            double dir2 = cpl_stair_segment_dir(dataFile, activeLine);
            string side2 = cpl_stair_segment_sides(dataFile, activeLine);
            string mount = ""; dataFile.lobjGet(new object[] { "C", activeLine, "BEAM", "MOUNT" }, ref mount);

            // lobjGet's result is used as a presence flag: the incision defaults count only when
            // they could be read, whatever value they hold.
            double start = 0.0; bool start_inc = dataFile.lobjGet(new object[] { "DEFAULT", "INCISION", "START" }, ref start);
            double end = 0.0; bool end_inc = dataFile.lobjGet(new object[] { "DEFAULT", "INCISION", "END" }, ref end);
            // The right/left check boxes are enabled only when a start incision exists and this is
            // the first line, or when an end incision exists and this is the last line.
            bool onetime_right_left_use = (start_inc && first_line) || (end_inc && last_line);

            // h takes the "A" value and b takes the "S" value, and l = 2·b + h. For example S = 17
            // and A = 29 give l = 63, which is then tested against VAL_MIN..VAL_MAX.
            double h = 0.0; prop.@get("A", ref h);
            double b = 0.0; prop.@get("S", ref b);
            double l = 2.0 * b + h;

            double? left_width = cpl_stair_string_width(dataFile, activeLine, "LEFT");
            double? right_width = cpl_stair_string_width(dataFile, activeLine, "RIGHT");
            // The step width is the segment width minus both string widths, and a missing string
            // counts as 0. For example width 1000, left 50 and right null give 950.
            double? step_width = width - (left_width != null ? left_width : 0.0) - (right_width != null ? right_width : 0.0);

            // Aktive Linie, Segment merken
            Main.cfgSet(new object[] { "*STAIR*", "ACT" }, activeLine);
            // The normalized line and segment must be stored before ath_stair_main_clst_defaults
            // runs, because it reads "ACT" from the configuration again to select its grid row.
            Main.cfgSet(new object[] { "*STAIR*", "SEGM" }, activeSegment);

            // Tabellen initialisieren
            ath_stair_main_clst_defaults();
            // Any ctype other than LIN, P4 or P2 matches none of the branches below, so the
            // direction, landing and divide controls keep whatever state they already had.
            ath_stair_course_type_image(ctype, side);

            // Linientyp
            if ("LIN" == ctype)
            {
                // Drehwinkel
                dir_tb.Text = "";
                dir_tb.Enabled = false;

                // Gehrichtung
                right_chk.Checked = ("R" == side2);
                // The left box is checked for every value of side2 except "R", including an empty
                // one, so exactly one of the two boxes is checked.
                left_chk.Checked = ("R" == side2) ? false : true;
                right_chk.Enabled = onetime_right_left_use;
                left_chk.Enabled = onetime_right_left_use;

                // Podest: vorhanden, Tiefe,Geometrie
                main_course_landing_chk_mp.InternalCheckBox.Enabled = true;

                // On a straight line only the start and end landing sides are offered, and the
                // middle side stays disabled; depth and distance are editable only here.
                if (hasLandng)
                {
                    main_course_landing_chk_mp.InternalCheckBox.Checked = true;
                    depth_tb.setVal(landing_depth); depth_tb.Enabled = depth_inp_btn.Enabled = true;
                    dist_tb.setVal(landing_dist); dist_tb.Enabled = dist_inp_btn.Enabled = true;
                    landing_side_s_radio.Enabled = true;
                    landing_side_m_radio.Enabled = false;
                    landing_side_e_radio.Enabled = true;
                    is_divide_chk.Checked = false;
                    is_divide_chk.Enabled = false;
                }
                else
                {
                    main_course_landing_chk_mp.InternalCheckBox.Checked = false;
                    depth_tb.Text = ""; depth_tb.Enabled = depth_inp_btn.Enabled = false;
                    dist_tb.Text = ""; dist_tb.Enabled = dist_inp_btn.Enabled = false;
                    landing_side_s_radio.Enabled = false;
                    landing_side_e_radio.Enabled = false;
                    landing_side_m_radio.Enabled = false;
                    is_divide_chk.Checked = false;
                    is_divide_chk.Enabled = false;
                }
            }

            // Spiralform
            else if ("P4" == ctype)
            {
                // Drehwinkel
                dir_tb.setVal(dir2);
                dir_tb.Enabled = true;

                // Podest
                if (hasLandng)
                {
                    main_course_landing_chk_mp.InternalCheckBox.Checked = true;
                    depth_tb.Text = ""; depth_tb.Enabled = depth_inp_btn.Enabled = false;
                    dist_tb.Text = ""; dist_tb.Enabled = dist_inp_btn.Enabled = false;
                    landing_side_s_radio.Enabled = true;
                    landing_side_m_radio.Enabled = false;
                    landing_side_e_radio.Enabled = true;
                    is_divide_chk.Checked = false;
                    is_divide_chk.Enabled = false;
                }
                else
                {
                    main_course_landing_chk_mp.InternalCheckBox.Checked = false;
                    depth_tb.Text = ""; depth_tb.Enabled = depth_inp_btn.Enabled = false;
                    dist_tb.Text = ""; dist_tb.Enabled = dist_inp_btn.Enabled = false;
                    landing_side_s_radio.Enabled = false;
                    landing_side_m_radio.Enabled = false;
                    landing_side_e_radio.Enabled = false;
                    is_divide_chk.Checked = false;
                    is_divide_chk.Enabled = false;
                }
            }

            // Spindel
            else if ("P2" == ctype)
            {
                // Drehwinkel
                dir_tb.setVal(dir2);
                dir_tb.Enabled = true;

                depth_tb.Text = ""; depth_tb.Enabled = depth_inp_btn.Enabled = false;
                dist_tb.Text = ""; dist_tb.Enabled = dist_inp_btn.Enabled = false;

                // Podest
                main_course_landing_chk_mp.InternalCheckBox.Enabled = true;
                // A spindle's landing can be full or divided. When FULL is set, the divide box is
                // unchecked and all three side radios are disabled, and DIV_ENABLE alone decides
                // whether the divide box is editable.
                if (hasLandng)
                {
                    bool full_pod = false; dataFile.lobjGet(new object[] { "C", activeLine, "LANDING", 0, "FULL" }, ref full_pod);
                    bool div_enable = false; dataFile.lobjGet(new object[] { "C", activeLine, "LANDING", 0, "DIV_ENABLE" }, ref div_enable);

                    main_course_landing_chk_mp.InternalCheckBox.Checked = true;
                    is_divide_chk.Checked = !full_pod;
                    is_divide_chk.Enabled = div_enable;
                    depth_tb.Text = ""; depth_tb.Enabled = depth_inp_btn.Enabled = false;
                    dist_tb.Text = ""; dist_tb.Enabled = dist_inp_btn.Enabled = false;
                    landing_side_s_radio.Enabled = !full_pod;
                    landing_side_m_radio.Enabled = !full_pod;
                    landing_side_e_radio.Enabled = !full_pod;
                }
                else
                {
                    main_course_landing_chk_mp.InternalCheckBox.Checked = false;
                    is_divide_chk.Checked = false;
                    is_divide_chk.Enabled = false;
                    depth_tb.Text = ""; depth_tb.Enabled = depth_inp_btn.Enabled = false;
                    dist_tb.Text = ""; dist_tb.Enabled = dist_inp_btn.Enabled = false;
                    landing_side_s_radio.Enabled = false;
                    landing_side_m_radio.Enabled = false;
                    landing_side_e_radio.Enabled = false;
                }
            }

            // S and A are read from prop again into b and h just before the range checks. The
            // checks form an else-if chain, so only the first range violated (step, then tread,
            // then the combined value) is reported; with none violated the message is cleared.
            prop.@get("S", ref b);
            prop.@get("A", ref h);

            // Fehleranzeige
            if ((s_min > b) || (b > s_max))
            {
                error_pb.Visible = err_msg_lbl.Visible = true;
                err_msg_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_125", "Steigung");
            }

            else if ((a_min > h) || (h > a_max))
            {
                error_pb.Visible = err_msg_lbl.Visible = true;
                err_msg_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_126", "Auftritt");
            }

            else if ((val_min > l) || (l > val_max))
            {
                error_pb.Visible = err_msg_lbl.Visible = true;
                err_msg_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_178", "Schrittmass");
            }

            else // alles i.o.
            {
                error_pb.Visible = false;
                err_msg_lbl.Text = "";
            }

            // A non-zero STEP/NBR on the line turns on the step-count-modified marker, and a
            // missing or zero value hides it.
            int modify_step_nbr = 0;
            dataFile.lobjGet(new object[] { "C", activeLine, "STEP", "NBR" }, ref modify_step_nbr);

            if (modify_step_nbr != 0)
            {
                stepnbr_mod_pb.Visible = stepnbr_msg_lbl.Visible = true;
                stepnbr_msg_lbl.Text = DalreLor.Main.msgGet("ATH_STAIR_258", "Stufenzahl modifiziert");
            }
            else
            {
                stepnbr_mod_pb.Visible = false;
                stepnbr_msg_lbl.Text = "";
            }

            // The text box shows the line's stored height, while the label shows the calculated
            // end height multiplied by m_scale and formatted with one decimal.
            height2_tb.setVal(height);
            string tmpStr = "";
            Methods.LabelFormatVal(ref tmpStr, height2 * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
            h_abs_lbl.Text = tmpStr;
            // Only a step code of exactly "S" selects the S radio; every other value, including an
            // empty one, selects the A radio.
            start_is_s2_radio.Checked = ("S" == start_step_s_a);
            start_is_a2_radio.Checked = ("S" == start_step_s_a) ? false : true;
            end_is_s2_radio.Checked = ("S" == end_step_s_a);
            end_is_a2_radio.Checked = ("S" == end_step_s_a) ? false : true;

            // Segmente
            if ("SEGM" == popup)
            {
                // The segment list and segment fields are filled only when the stored popup is
                // "SEGM"; otherwise these controls keep their previous values.
                ath_stair_segm_txt_lst(dataFile, activeLine);

                // Tabellenzeile
                if (segmentCount.Length > 0 && System.Array.IndexOf(segmentCount, activeSegment) != -1)
                {
                    // The position of the active segment in the sorted segment keys is used as the
                    // table row index. For example, keys {0,2,5} with active segment 5 select row
                    // 2.
                    int row = -1;
                    row = System.Array.IndexOf(segmentCount, activeSegment);
                    if (row != -1) segm_lst_dgv.Rows[row].Selected = true;
                }

                // Horzielle Länge
                len2_tb.setVal(len);
                // Only "I" selects the inner-length radio; any other side value selects the other
                // one.
                len_i_radio.Checked = ("I" == len_side);
                len_a_radio.Checked = ("I" == len_side) ? false : true;

                // Gehwegbreite
                width2_tb.setVal(width);
                tmpStr = "";
                // step_width always has a value here because it is computed from width, so .Value
                // does not meet a null.
                Methods.LabelFormatVal(ref tmpStr, step_width.Value * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
                step_width_lbl.Text = tmpStr;

                // Rail
                bool rail_hr;

                // rail_hr is reset before each side is read, so a missing IS_HR on the right side
                // reads as false and does not carry over the left side's value.
                rail_hr = false;
                dataFile.lobjGet(new object[] { "C", activeLine, "SEGM", activeSegment, "RAIL", "LEFT", "IS_HR" }, ref rail_hr);
                is_hr_left_chk.Checked = rail_hr;

                string rail_type = "";
                dataFile.lobjGet(new object[] { "C", activeLine, "SEGM", activeSegment, "RAIL", "LEFT", "TYPE" }, ref rail_type);
                // Only a rail type of exactly "FREE" selects the free radio; any other value,
                // including a missing one, selects the wall radio. The right side follows the same
                // rule below.
                is_free_left_radio.Checked = ("FREE" == rail_type);
                is_wall_left_radio.Checked = ("FREE" == rail_type) ? false : true;

                rail_hr = false;
                dataFile.lobjGet(new object[] { "C", activeLine, "SEGM", activeSegment, "RAIL", "RIGHT", "IS_HR" }, ref rail_hr);
                is_hr_right_chk.Checked = rail_hr;

                rail_type = "";
                dataFile.lobjGet(new object[] { "C", activeLine, "SEGM", activeSegment, "RAIL", "RIGHT", "TYPE" }, ref rail_type);
                is_free_right_radio.Checked = ("FREE" == rail_type);
                is_wall_right_radio.Checked = ("FREE" == rail_type) ? false : true;
            }

            // Podest
            ath_stair_landing_txt_lst(dataFile, activeLine);
            // Without a landing, landing_side keeps its "S" default, so the S radio ends up
            // checked even though all three radios were disabled above.
            landing_side_s_radio.Checked = ("S" == landing_side);
            landing_side_m_radio.Checked = ("M" == landing_side);
            landing_side_e_radio.Checked = ("E" == landing_side);

            // The preview image is drawn from the still-open data file and the whole *STAIR*
            // configuration node, so this must happen before the file is closed.
            this.cpl_dcl_image_stair(dataFile, Main.cfgGet("*STAIR*"));

            // The stored popup key selects the panel shown in the flow layout; any other value,
            // including an empty one, closes all panels.
            switch (popup)
            {
                case "PROP":
                    cplFlowLayoutForPopup2.UpdateView(main_course_prop_mp);
                    break;
                case "SEGM":
                    cplFlowLayoutForPopup2.UpdateView(main_course_segm_mp);
                    break;
                case "LANDING":
                    cplFlowLayoutForPopup2.UpdateView(main_course_landing_chk_mp);
                    break;
                default:
                    cplFlowLayoutForPopup2.CloseAll();
                    break;
            }

            // The pointer is passed by ref to close, and it is closed before the running flag is
            // cleared on the next step.
            DtaFilePointer.close(ref dataFile);

            // Programm ist im Defaultsverteiler aktiv, bis auf weiteres
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Rewrites the grid of lines: one row per line key, in sorted key order and numbered from
        /// 1, with type text, direction, side, height, absolute height and start/end step. Rows
        /// past the current count are removed, and the delete menu entry is enabled only when lines
        /// exist and the active line is not the lowest key.
        /// </summary>
        private void ath_stair_main_clst_defaults()
        {
            // Opens its own pointer on the edited stair instead of sharing the caller's, and
            // closes it at the end of the method.
            Ename ename = new Ename(); DtaFilePointer dataFile = new DtaFilePointer();
            if (Main.editObj(ref ename, "STAIR"))
                dataFile = DtaFilePointer.open(DtaType.DTA_DATA, DtaFilePointer.kReadWrite, ename);

            object[] line = new object[] { };

            if (dataFile.dir("C", ref line))
                System.Array.Sort(line);

            int act = 0;
            Main.cfgGet(new object[] { "*STAIR*", "ACT" }, ref act);
            // The active line is normalized the same way as in the course method: a key that is
            // not found becomes 0.
            act = (line.Contains(act) ? act : 0);

            // Holds an absolute height per line key, which is looked up below with the key itself
            // and not with the row index.
            DataItem height = ath_stair_main_clst_height(dataFile);

            for (int i = 0; i < line.Length; i++)
            {
                // TYPE picks the type text and the source of direction and side, while CTYPE only
                // matters for rows whose type is not COURSE, SPIRAL or SPINDLE.
                string type = "";
                dataFile.lobjGet(new object[] { "C", line[i], "TYPE" }, ref type);
                string ctype = "";
                dataFile.lobjGet(new object[] { "C", line[i], "CTYPE" }, ref ctype);

                // Nummer
                int nbr = i + 1;

                // Typ
                string type_txt = "";
                // Every type other than COURSE, SPIRAL and SPINDLE, including an empty or unknown
                // one, is shown with the landing text.
                if ("COURSE" == type)
                    type_txt = Main.msgGet("ATH_STAIR_129", "Lauf");
                else if ("SPIRAL" == type)
                    type_txt = Main.msgGet("ATH_STAIR_151", "Wendel");
                else if ("SPINDLE" == type)
                    type_txt = Main.msgGet("ATH_STAIR_152", "Spindel");
                else
                    type_txt = Main.msgGet("ATH_STAIR_113", "Podest");

                // Richtung
                double dir = 0.0;
                // The direction is calculated from the segments for COURSE, taken from ANG for
                // SPIRAL and SPINDLE, taken from INPUT/DIR when CTYPE is INPUT, and read from the
                // line's own DIR otherwise.
                if ("COURSE" == type)
                    dir = cpl_stair_segment_dir(dataFile, (int)line[i]);
                else if (type == "SPIRAL" || type == "SPINDLE")
                    dataFile.lobjGet(new object[] { "C", line[i], "ANG" }, ref dir);
                else if ("INPUT" == ctype)
                    dataFile.lobjGet(new object[] { "C", line[i], "INPUT", "DIR" }, ref dir);
                else
                    dataFile.lobjGet(new object[] { "C", line[i], "DIR" }, ref dir);

                // Seite
                string side = "";
                // The side follows the same four cases; spirals and spindles take it from their
                // segment 0.
                if ("COURSE" == type)
                    side = cpl_stair_segment_sides(dataFile, (int)line[i]);
                else if (type == "SPIRAL" || type == "SPINDLE")
                    dataFile.lobjGet(new object[] { "C", line[i], "SEGM", 0, "SIDE" }, ref side);
                else if ("INPUT" == ctype)
                    dataFile.lobjGet(new object[] { "C", line[i], "INPUT", "SIDE" }, ref side);
                else
                    dataFile.lobjGet(new object[] { "C", line[i], "SIDE" }, ref side);

                // Höhe
                double line_height = 0.0;
                // PLATFORM rows leave the height at 0.0; every other type, including unknown ones,
                // reads its stored HEIGHT.
                if (type != "PLATFORM")
                    dataFile.lobjGet(new object[] { "C", line[i], "HEIGHT" }, ref line_height);

                double? height2 = null;
                height.@get(line[i], ref height2);
                // The absolute height is kept only on PLATFORM rows and on the last row; every
                // other row gets null. For example, with three courses only row 3 keeps it.
                bool last_line = (i + 1 == line.Length);
                if (type != "PLATFORM" && !last_line)
                    height2 = null;

                // Stufe Start, Ende
                string step_start = "";
                // Landing rows leave both step cells as empty strings.
                if (type == "COURSE" || type == "SPIRAL" || type == "SPINDLE")
                {
                    // The start and end steps are read from the row's own flight, line[i].
                    dataFile.lobjGet(new object[] { "C", line[i], "START", "STEP" }, ref step_start);
                    step_start = Main.msgGet("", step_start);
                }
                string step_end = "";
                if (type == "COURSE" || type == "SPIRAL" || type == "SPINDLE")
                {
                    dataFile.lobjGet(new object[] { "C", line[i], "END", "STEP" }, ref step_end);
                    step_end = Main.msgGet("", step_end);
                }

                // The eight values go into the row at index i in column order, so the grid column
                // order must match this array.
                c_lst_dgv.UpdateLine(i, new object[] { nbr, type_txt, dir, side, line_height, height2, step_start, step_end });
            }

            // Removes rows left over from an earlier, longer list, for example after a line was
            // deleted.
            c_lst_dgv.RemoveLinesFrom(line.Length);
            
            // The row index is the position of the active key in the sorted keys. When the active
            // line was reset to 0 and no key 0 exists, no row is selected.
            if (line.Length > 0 && System.Array.IndexOf(line, act) != -1)
            {
                int row = -1;
                row = System.Array.IndexOf(line, act);
                // While rowChanged is set, the current cell and the selection are left untouched.
                if (row != -1 && !rowChanged)
                {
                    c_lst_dgv.CurrentCell = c_lst_dgv.Rows[row].Cells[0];
                    c_lst_dgv.Rows[row].Selected = true;
                }
            }

            ////////////////////////////////
            // Menüaktivierung Löschen?
            rem_context_item.Enabled = (line.Length > 0 && act != (int)line[0] ? true : false);
            ////////////////////////////////

            DtaFilePointer.close(ref dataFile);
        } // ath_stair_main_clst_defaults

    }
}
