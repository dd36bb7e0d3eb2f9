/*
 * Lays out the treads and landings of one stair flight and stores the results. A single static
 * method reads step limits from the DEFAULT/STEP defaults and the flight data under C/c. It takes
 * the left, right and walk lines and any incisions from erg, then branches on the flight's segment
 * type: P2, P4 or LIN. Each branch fits a depth and height with cpl_stair_calc_s, trims the walk
 * line to whole treads, and calls cpl_stair_calc_step_data once per tread or landing through one
 * shared template item. Results go into erg under PROP, WALK and STEP, and landing measures are
 * written back into obj.
 */
using System;
using SolriNia.Basics;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class StairDlg : CplForm
    {
        #region Stair Calcs
        /// <summary>
        /// Returns false when obj or erg is null, when flight c has no directory item, or when a
        /// branch cannot fit a tread (zero A, zero treads on a run, or zero risers). Otherwise it
        /// returns true, also for a segment type other than P2, P4 or LIN, where nothing is
        /// written. The branches read vertices by index from erg's LEFT/VL, RIGHT/VL and WALK
        /// lines. STEP indices rise with height, and STEP 0 is kept for a lone start riser.
        /// </summary>
        public static bool cpl_stair_calc_course_landing(DtaFilePointer obj, ref DataItem erg, int c)
        {
            if (null == obj || null == erg)
            {
                return false;
            }
            // The segment type read here selects which of the three layout branches below runs.
            string type = cpl_stair_segment_ctype(obj, c);

            // The A and S limits are handed unchanged to every cpl_stair_calc_s call. In the
            // results, A is used as a run length along the walk line and S as the height step
            // between treads.
            double a_min = 0, a_max = 0, s_min = 0, s_max = 0, u = 0;
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A_MIN" }, ref a_min);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A_MAX" }, ref a_max);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_MIN" }, ref s_min);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_MAX" }, ref s_max);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "U" }, ref u);
            string a_start = "", a_end = "";
            // Start and end step kinds are read from flight c, as they are again below for the
            // step count; they decide the start riser and the first height.
            bool is_a_start = obj.lobjGet(new object[] { "C", c, "START", "STEP" }, ref a_start) && a_start == "A";
            bool is_a_end = obj.lobjGet(new object[] { "C", c, "END", "STEP" }, ref a_end) && a_end == "A";
            bool s_inter = false;
            double s_thick = 0, a_thick = 0;
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_INTER" }, ref s_inter);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_THICK" }, ref s_thick);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A_THICK" }, ref a_thick);
            // OFFSET adds S_THICK to U only when S_INTER is set; for example, U 0.04 and S_THICK
            // 0.05 give 0.09 with S_INTER and 0.04 without it.
            double offset = s_inter ? (u + s_thick) : u;

            // D is flight c itself, and its HEIGHT is the total rise that every branch splits into
            // risers. A missing or non-directory entry stops the whole calculation.
            DataItem D = obj.get(new object[] { "C", c });
            if (null == D || !D.isDir()){
                return false;
            }
            double height = 0;
            bool is_a_start2 = false, is_a_end2 = false;
            D.get("HEIGHT", ref height);
            string a2_start = "", a2_end = "";
            // Only these copies, read through D, enter cpl_stair_calc_s and the m riser counts.
            // The is_a_end value from obj alone clears IS_RISER_END on the last tread.
            is_a_start2 = D.get(new string[] { "START", "STEP" }, ref a2_start) && a2_start == "A";
            is_a_end2 = D.get(new string[] { "END", "STEP" }, ref a2_end) && a2_end == "A";
            VertexArray vl_left = new VertexArray(), vl_right = new VertexArray(), vl_walk = new VertexArray();
            Vertex vx_incision_start = new Vertex(), vx_incision_end = new Vertex();
            erg.get(new string[] { "LEFT", "VL" }, ref vl_left);
            erg.get(new string[] { "RIGHT", "VL" }, ref vl_right);
            Vertex2Array vl = new Vertex2Array();
            // Only the first polyline of WALK is used. With an empty or missing WALK, vl_walk
            // stays an empty VertexArray.
            if (erg.get("WALK", ref vl) && vl.len() > 0)
            {
                vl_walk = vl.getVertexArray(0);
            }
            // A missing incision is set to null so the per-step code can test for it. When
            // present, the start incision shapes MP1 of the first tread and the end incision
            // shapes MP2 of the last tread.
            if(!erg.get(new string[] { "INCISION", "START", "VX" }, ref vx_incision_start)){
                vx_incision_start = null;
            }
            if (!erg.get(new string[] { "INCISION", "END", "VX" }, ref vx_incision_end))
            {
                vx_incision_end = null;
            }
            // tmp_erg is one template reused for every call to cpl_stair_calc_step_data. The
            // constant fields are set here, and each step then overwrites PX1/PX2 (its piece of
            // the walk line), MP1/MP2 and, where needed, A and IS_RISER_END before the call.
            // Because it is changed in place, a value set for one step stays set for the steps
            // after it.
            DataItem tmp_erg = new DataItem();
            tmp_erg.set("LEFT", vl_left);
            tmp_erg.set("RIGHT", vl_right);
            tmp_erg.set("S_THICK", s_thick);
            tmp_erg.set("U", u);
            tmp_erg.set("OFFSET", offset);
            tmp_erg.set("IS_A_START", is_a_start);
            tmp_erg.set("IS_A_END", is_a_end);

            // P2 cuts the walk line into a first run, a landing part and a second run, using WALK
            // vertices 0, 2, 4 and the last one together with the corners of the side line chosen
            // by SEGM 0 SIDE.
            if (type == "P2")
            {
                // landing_full selects the one-landing layout with two runs over the two-landing
                // layout with a middle run.
                bool landing_full = false;
                string landing_side = "S";
                string side = "";
                D.get(new object[] { "LANDING", 0, "FULL" }, ref landing_full);
                D.get(new object[] { "LANDING", 0, "SIDE" }, ref landing_side);
                D.get(new object[] { "SEGM", 0, "SIDE" }, ref side);

                Vertex vx_1 = null, vx_landing = null, vx_2 = null;
                double len_vx_1 = 0, len_vx_landing = 0, len_vx_2 = 0;

                // Despite the _left_ in the names, these points come from vl_right when side is R.
                // The first segment's end and the last segment's start are projected with lotp
                // onto walk segments 0, 2 and 4 to bound vx_1, vx_landing and vx_2.
                Point3d p_start_vl_left_1 = (side == "R" ? vl_right : vl_left).getVertex(0).p2;
                Point3d p_end_vl_left_3 = (side == "R" ? vl_right : vl_left).getVertex(-1).p1;

                Point3d p_start_walk_0 = vl_walk.getVertex(0).p1;
                Point3d p_end_walk_0 = vl_walk.getVertex(0).lotp(p_start_vl_left_1);

                Point3d p_start_walk_2 = vl_walk.getVertex(2).lotp(p_start_vl_left_1);
                Point3d p_end_walk_2 = vl_walk.getVertex(2).lotp(p_end_vl_left_3);

                Point3d p_start_walk_4 = vl_walk.getVertex(4).lotp(p_end_vl_left_3);
                Point3d p_end_walk_4 = vl_walk.getVertex(-1).p2;

                vx_1 = new Vertex(p_start_walk_0, p_end_walk_0);
                vx_landing = new Vertex(p_start_walk_2, p_end_walk_2);
                vx_2 = new Vertex(p_start_walk_4, p_end_walk_4);
                // These three lengths are the raw run lengths, before they are trimmed to whole
                // treads below.
                len_vx_1 = vx_1.bulgLen();
                len_vx_landing = vx_landing.bulgLen();
                len_vx_2 = vx_2.bulgLen();

                /* Stufenberechnung */
                double dA = 0;
                obj.lobjGet(new string[] { "DEFAULT", "STEP", "A" }, ref dA);
                // DIV_ENABLE is true when the landing part is longer than three default treads;
                // for example, A 0.28 and a landing of 1.00 give 1.00 > 0.84, so true.
                obj.set(new object[] { "C", c, "LANDING", 0, "DIV_ENABLE" }, len_vx_landing > 3 * dA);
                if (landing_full)
                {
                    // A full landing uses only landing 0, so any stored landing 1 is cleared by
                    // setting it to null.
                    obj.set(new object[] { "C", c, "LANDING", 1 }, null);

                    Vertex vx_1n = null, vx_2n = null;
                    int n = 0, i = 0;
                    double dNewA = 0, dA2 = 0;
                    // The landing counts as one default tread dA in the fitted length. For
                    // example, runs of 1.50 and 1.20 with dA 0.28 are fitted over 2.98.
                    DataItem prop_erg = cpl_stair_calc_s(c, height, len_vx_1 + dA + len_vx_2, s_max, s_min, a_max, a_min, is_a_start2, is_a_end2);
                    double dNA = 0;
                    prop_erg.get("A", ref dA2);
                    prop_erg.get("NA", ref dNA);
                    double t_len_vx_1 = len_vx_1, t_len_vx_2 = len_vx_2;
                    // Each pass shrinks both runs by 1 % of dA and refits, until NA no longer
                    // exceeds 2 plus the whole treads of the fitted A that fit in the untrimmed
                    // runs. For example, runs of 1.50 and 1.20 at A 0.28 give 5 + 4 + 2 = 11, so
                    // an NA of 12 forces another pass. A fit with A 0 leaves the loop and makes
                    // the method return false.
                    while (dA2 != 0)
                    {
                        if (dNA <= (2 + (int)(len_vx_1 / dA2) + (int)(len_vx_2 / dA2)))
                        {
                            break;
                        }
                        t_len_vx_1 -= dA * 0.01;
                        t_len_vx_2 -= dA * 0.01;
                        prop_erg = cpl_stair_calc_s(c, height, t_len_vx_1 + dA + t_len_vx_2, s_max, s_min, a_max, a_min, is_a_start2, is_a_end2);
                        prop_erg.get("A", ref dA2);
                        prop_erg.get("NA", ref dNA);
                    }
                    // dNewA holds the fitted S value and serves as the height step between
                    // consecutive treads, despite its name.
                    prop_erg.get("S", ref dNewA);
                    if (dA2 == 0)
                    {
                        return false;
                    }
                    // The first run is cut down to n whole treads of the fitted A and rebuilt from
                    // the walk start with Main.polar, along the tangent at its midpoint. For
                    // example, 1.50 at A 0.29 gives n 5 and a run of 1.45.
                    n = (int)(len_vx_1 / dA2);
                    len_vx_1 = n * dA2;
                    Point3d p_vx_1 = Main.polar(vx_1.p1, vx_1.wTan(vx_1.mid()), len_vx_1);
                    vx_1n = new Vertex(vx_1.p1, p_vx_1);

                    // The second run is trimmed the same way but measured back from the walk end
                    // with a negative distance. The length removed from both runs ends up in the
                    // landing step between vx_1n.p2 and vx_2n.p1.
                    i = (int)(len_vx_2 / dA2);
                    len_vx_2 = i * dA2;
                    Point3d p_vx_2 = Main.polar(vx_2.p2, vx_2.wTan(vx_2.mid()), -len_vx_2);
                    vx_2n = new Vertex(p_vx_2, vx_2.p2);

                    // erg's WALK is replaced by the two trimmed runs only; the landing is not part
                    // of it.
                    erg.set("PROP", prop_erg);
                    Vertex2Array vl2 = new Vertex2Array(new VertexArray(vx_1n));
                    vl2.append(new VertexArray(vx_2n));
                    erg.set("WALK", vl2);

                    // Every tread in this layout gets the fitted A, and IS_RISER_END starts true
                    // for all of them.
                    tmp_erg.set("A", dA2);
                    tmp_erg.set("IS_RISER_END", true);
                    // Heights start at 0 when the flight begins with an A kind step, and one riser
                    // up otherwise. For example, S 0.18 gives 0.18, 0.36, and so on, without it,
                    // and 0, 0.18, and so on, with it.
                    double q = is_a_start ? 0 : dNewA;
                    DataItem tmp2_erg = null;
                    // g_vl_divide1 is asked for n pieces, one per tread; each piece's first and
                    // last points become PX1 and PX2.
                    Vertex2Array vl3 = cpl.g_vl_divide1(new VertexArray(vx_1n), n);
                    for (int j = 0; j < vl3.len(); j++)
                    {
                        VertexArray temp = vl3.getVertexArray(j);
                        Point3d p_start_temp = temp.getVertex(0).p1;
                        Point3d p_end_temp = temp.getVertex(-1).p2;

                        tmp_erg.set("PX1", p_start_temp);
                        tmp_erg.set("PX2", p_end_temp);

                        // MP points are projected onto the first segment of the opposite line
                        // (vl_left when side is R, otherwise vl_right). The first tread uses the
                        // start incision point instead when one exists.
                        Point3d p1_s = j == 0 && null != vx_incision_start ? vx_incision_start.p1 : (side == "R" ? vl_left : vl_right).getVertex(0).lotp(p_start_temp);
                        Point3d p1_e = (side == "R" ? vl_left : vl_right).getVertex(0).lotp(p_end_temp);

                        tmp_erg.set("MP1", p1_s);
                        tmp_erg.set("MP2", p1_e);
                        // Without an A kind start, an extra riser-only step is stored at STEP 0
                        // with height 0. It is computed from a copy so IS_RISER_START_ONLY does
                        // not carry over into tmp_erg and the later treads.
                        if (j == 0 && !is_a_start)
                        {
                            DataItem t = new DataItem(tmp_erg);
                            t.set("IS_RISER_START_ONLY", true);
                            if (null != (tmp2_erg = cpl_stair_calc_step_data(t)))
                            {
                                erg.set(new object[] { "STEP", 0 }, tmp2_erg);
                                erg.set(new object[] { "STEP", 0, "HEIGHT" }, 0.0);
                            }
                        }
                        // First-run treads land at STEP 1 onward. A null result from
                        // cpl_stair_calc_step_data simply leaves that index unset.
                        if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                        {
                            erg.set(new object[] { "STEP", j + 1 }, tmp2_erg);
                            erg.set(new object[] { "STEP", j + 1, "HEIGHT" }, q);
                        }
                        q += dNewA;
                    }

                    // The landing is one step spanning the gap between the trimmed runs, with MP1
                    // on the opposite line's first segment and MP2 on its last. It is stored at
                    // STEP vl3.len() + 1 with the next height q and marked IS_LANDING.
                    Point3d p_start_vx = vx_1n.p2, p_end_vx = vx_2n.p1;
                    tmp_erg.set("PX1", p_start_vx);
                    tmp_erg.set("PX2", p_end_vx);
                    Point3d p1_vx_1 = (side == "R" ? vl_left : vl_right).getVertex(0).lotp(p_start_vx);
                    Point3d p1_vx_2 = (side == "R" ? vl_left : vl_right).getVertex(-1).lotp(p_end_vx);
                    tmp_erg.set("MP1", p1_vx_1);
                    tmp_erg.set("MP2", p1_vx_2);
                    if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                    {
                        erg.set(new object[] { "STEP", vl3.len() + 1 }, tmp2_erg);
                        erg.set(new object[] { "STEP", vl3.len() + 1, "HEIGHT" }, q);
                        erg.set(new object[] { "STEP", vl3.len() + 1, "IS_LANDING" }, true);
                    }
                    // When the landing step could not be computed, tmp2_erg is null and the
                    // measures below are taken from an empty vertex list.
                    VertexArray vaTemp = new VertexArray();
                    if (null != tmp2_erg)
                    {
                        tmp2_erg.get("VIS", ref vaTemp);
                    }

                    // Landing 0 in obj records the landing's height, the Y and X extents of its
                    // VIS outline as DEPTH and WIDTH, and the side read earlier.
                    obj.set(new object[] { "C", c, "LANDING", 0, "HEIGHT" }, q);
                    obj.set(new object[] { "C", c, "LANDING", 0, "DEPTH" }, Main.gVlExtmaxY(vaTemp));
                    obj.set(new object[] { "C", c, "LANDING", 0, "WIDTH" }, Main.gVlExtmaxX(vaTemp));
                    obj.set(new object[] { "C", c, "LANDING", 0, "SIDE" }, landing_side);

                    // The landing takes one riser, so the second run starts one S above it.
                    q += dNewA;
                    // Second-run treads are numbered from n + 2, right after the landing; this
                    // lines up when the first run was divided into n pieces.
                    vl3 = cpl.g_vl_divide1(new VertexArray(vx_2n), i);
                    for (int j = 0; j < vl3.len(); j++)
                    {
                        VertexArray temp = vl3.getVertexArray(j);
                        Point3d p_start_temp = temp.getVertex(0).p1;
                        Point3d p_end_temp = temp.getVertex(-1).p2;

                        tmp_erg.set("PX1", p_start_temp);
                        tmp_erg.set("PX2", p_end_temp);

                        Point3d p1_s = (side == "R" ? vl_left : vl_right).getVertex(-1).lotp(p_start_temp);
                        // The last tread takes MP2 from the end incision when present. It alone
                        // loses its end riser when the flight ends with an A kind step.
                        Point3d p1_e = j == vl3.len() - 1 && null != vx_incision_end ? vx_incision_end.p1 : (side == "R" ? vl_left : vl_right).getVertex(-1).lotp(p_end_temp);

                        tmp_erg.set("MP1", p1_s);
                        tmp_erg.set("MP2", p1_e);
                        if (j == vl3.len() - 1)
                        {
                            if (is_a_end)
                            {
                                tmp_erg.set("IS_RISER_END", false);
                            }
                        }
                        if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                        {
                            erg.set(new object[] { "STEP", n + j + 2 }, tmp2_erg);
                            erg.set(new object[] { "STEP", n + j + 2, "HEIGHT" }, q);
                        }
                        q += dNewA;
                    }


                }
                else
                {
                    // Two landings: a first run, a middle run on the landing part and a last run,
                    // with a landing step in each gap.
                    Vertex vx_1n = null, vx_landingn = null, vx_2n = null;
                    int n = 0, l = 0, o = 0;
                    double dNewA = 0, dA2 = 0;
                    // Each landing counts as one dA in the fitted length; for example, runs of
                    // 1.50, 1.00 and 1.20 with dA 0.28 give 4.26.
                    DataItem prop_erg = cpl_stair_calc_s(c, height, len_vx_1 + dA + len_vx_landing + dA + len_vx_2, s_max, s_min, a_max, a_min, is_a_start2, is_a_end2);
                    double dNA = 0;
                    prop_erg.get("A", ref dA2);
                    prop_erg.get("NA", ref dNA);
                    double t_len_vx_1 = len_vx_1, t_len_vx_landing = len_vx_landing, t_len_vx_2 = len_vx_2;
                    // Same refit loop as the full landing, with the middle run added to the
                    // whole-tread bound and also shortened on each pass.
                    while(dA2 != 0)
                    {
                        if (dNA <= (2 + (int)(len_vx_1 / dA2) + (int)(len_vx_landing / dA2) + (int)(len_vx_2 / dA2)))
                        {
                            break;
                        }
                        t_len_vx_1 -= dA * 0.01;
                        t_len_vx_landing -= dA * 0.01;
                        t_len_vx_2 -= dA * 0.01;
                        prop_erg = cpl_stair_calc_s(c, height, t_len_vx_1 + dA + t_len_vx_landing + dA + t_len_vx_2, s_max, s_min, a_max, a_min, is_a_start2, is_a_end2);
                        prop_erg.get("A", ref dA2);
                        prop_erg.get("NA", ref dNA);
                    }
                    prop_erg.get("S", ref dNewA);
                    if (dA2 == 0)
                    {
                        return false;
                    }
                    n = (int)(len_vx_1 / dA2);
                    len_vx_1 = n * dA2;
                    Point3d p_vx_1 = Main.polar(vx_1.p1, vx_1.wTan(vx_1.mid()), len_vx_1);
                    vx_1n = new Vertex(vx_1.p1, p_vx_1);

                    // The middle run is trimmed to l whole treads and placed by landing_side: S
                    // keeps its start, E keeps its end, and M centres it on the segment midpoint.
                    // For example, 1.00 at A 0.28 gives l 3 and 0.84, which for M spans 0.42 on
                    // each side of the midpoint.
                    l = (int)(len_vx_landing / dA2);
                    len_vx_landing = l * dA2;
                    Point3d p_vx_landing_1 = null, p_vx_landing_2 = null;
                    if (landing_side == "S") {
                        p_vx_landing_1 = vx_landing.p1;
                        p_vx_landing_2 = Main.polar(p_vx_landing_1, vx_landing.wTan(vx_landing.mid()), len_vx_landing);
                    }
                    else if (landing_side == "E")
                    {
                        p_vx_landing_2 = vx_landing.p2;
                        p_vx_landing_1 = Main.polar(p_vx_landing_2, vx_landing.wTan(vx_landing.mid()), -len_vx_landing);
                    }else if(landing_side == "M") {
                        p_vx_landing_1 = Main.polar(vx_landing.mid(), vx_landing.wTan(vx_landing.mid()), -0.5 * len_vx_landing);
                        p_vx_landing_2 = Main.polar(vx_landing.mid(), vx_landing.wTan(vx_landing.mid()), 0.5 * len_vx_landing);
                    }
                    vx_landingn = new Vertex(p_vx_landing_1, p_vx_landing_2);

                    o = (int)(len_vx_2 / dA2);
                    len_vx_2 = o * dA2;
                    Point3d p_vx_2 = Main.polar(vx_2.p2, vx_2.wTan(vx_2.mid()), -len_vx_2);
                    vx_2n = new Vertex(p_vx_2, vx_2.p2);

                    // WALK now holds the three trimmed runs; the gaps between them become the two
                    // landing steps.
                    erg.set("PROP", prop_erg);
                    Vertex2Array vl2 = new Vertex2Array(new VertexArray(vx_1n));
                    vl2.append(new VertexArray(vx_landingn));
                    vl2.append(new VertexArray(vx_2n));
                    erg.set("WALK", vl2);

                    tmp_erg.set("A", dA2);
                    tmp_erg.set("IS_RISER_END", true);
                    double q = is_a_start ? 0 : dNewA;
                    DataItem tmp2_erg = null;
                    Vertex2Array vl3 = cpl.g_vl_divide1(new VertexArray(vx_1n), n);
                    for (int j = 0; j < vl3.len(); j++)
                    {
                        VertexArray temp = vl3.getVertexArray(j);
                        Point3d p_start_temp = temp.getVertex(0).p1;
                        Point3d p_end_temp = temp.getVertex(-1).p2;

                        tmp_erg.set("PX1", p_start_temp);
                        tmp_erg.set("PX2", p_end_temp);

                        Point3d p1_s = j == 0 && null != vx_incision_start ? vx_incision_start.p1 : (side == "R" ? vl_left : vl_right).getVertex(0).lotp(p_start_temp);
                        Point3d p1_e = (side == "R" ? vl_left : vl_right).getVertex(0).lotp(p_end_temp);

                        tmp_erg.set("MP1", p1_s);
                        tmp_erg.set("MP2", p1_e);
                        if (j == 0 && !is_a_start)
                        {
                            DataItem t = new DataItem(tmp_erg);
                            t.set("IS_RISER_START_ONLY", true);
                            if (null != (tmp2_erg = cpl_stair_calc_step_data(t)))
                            {
                                erg.set(new object[] { "STEP", 0 }, tmp2_erg);
                                erg.set(new object[] { "STEP", 0, "HEIGHT" }, 0.0);
                            }
                        }
                        if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                        {
                            erg.set(new object[] { "STEP", j + 1 }, tmp2_erg);
                            erg.set(new object[] { "STEP", j + 1, "HEIGHT" }, q);
                        }
                        q += dNewA;
                    }

                    // Landing 0 spans from the first run's end to the middle run's start. Its MP1
                    // lies on the opposite line's first segment and its MP2 on that line's vertex
                    // 1.
                    Point3d p_start_vx = vx_1n.p2, p_end_vx = vx_landingn.p1;
                    tmp_erg.set("PX1", p_start_vx);
                    tmp_erg.set("PX2", p_end_vx);
                    Point3d p1_vx_1 = (side == "R" ? vl_left : vl_right).getVertex(0).lotp(p_start_vx);
                    Point3d p1_vx_2 = (side == "R" ? vl_left : vl_right).getVertex(1).lotp(p_end_vx);
                    tmp_erg.set("MP1", p1_vx_1);
                    tmp_erg.set("MP2", p1_vx_2);
                    if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                    {
                        erg.set(new object[] { "STEP", vl3.len() + 1 }, tmp2_erg);
                        erg.set(new object[] { "STEP", vl3.len() + 1, "HEIGHT" }, q);
                        erg.set(new object[] { "STEP", vl3.len() + 1, "IS_LANDING" }, true);
                    }
                    VertexArray vaTemp = new VertexArray();
                    if (null != tmp2_erg)
                    {
                        tmp2_erg.get("VIS", ref vaTemp);
                    }

                    obj.set(new object[] { "C", c, "LANDING", 0, "HEIGHT" }, q);
                    obj.set(new object[] { "C", c, "LANDING", 0, "DEPTH" }, Main.gVlExtmaxY(vaTemp));
                    obj.set(new object[] { "C", c, "LANDING", 0, "WIDTH" }, Main.gVlExtmaxX(vaTemp));
                    obj.set(new object[] { "C", c, "LANDING", 0, "SIDE" }, landing_side);

                    q += dNewA;
                    // Middle-run treads follow landing 0 from STEP n + 2, with both MP points
                    // projected onto the opposite line's vertex 1.
                    vl3 = cpl.g_vl_divide1(new VertexArray(vx_landingn), l);
                    for (int j = 0; j < vl3.len(); j++)
                    {
                        VertexArray temp = vl3.getVertexArray(j);
                        Point3d p_start_temp = temp.getVertex(0).p1;
                        Point3d p_end_temp = temp.getVertex(-1).p2;

                        tmp_erg.set("PX1", p_start_temp);
                        tmp_erg.set("PX2", p_end_temp);

                        Point3d p1_s = (side == "R" ? vl_left : vl_right).getVertex(1).lotp(p_start_temp);
                        Point3d p1_e = (side == "R" ? vl_left : vl_right).getVertex(1).lotp(p_end_temp);

                        tmp_erg.set("MP1", p1_s);
                        tmp_erg.set("MP2", p1_e);
                        if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                        {
                            erg.set(new object[] { "STEP", n + j + 2 }, tmp2_erg);
                            erg.set(new object[] { "STEP", n + j + 2, "HEIGHT" }, q);
                        }
                        q += dNewA;
                    }

                    // Landing 1 spans from the middle run's end to the last run's start. It is
                    // stored at STEP n + vl3.len() + 2, where vl3 is still the middle run's
                    // division.
                    Point3d p_start_vx2 = vx_landingn.p2, p_end_vx2 = vx_2n.p1;
                    tmp_erg.set("PX1", p_start_vx2);
                    tmp_erg.set("PX2", p_end_vx2);
                    Point3d p1_vx_1_2 = (side == "R" ? vl_left : vl_right).getVertex(1).lotp(p_start_vx2);
                    Point3d p1_vx_2_2 = (side == "R" ? vl_left : vl_right).getVertex(-1).lotp(p_end_vx2);
                    tmp_erg.set("MP1", p1_vx_1_2);
                    tmp_erg.set("MP2", p1_vx_2_2);
                    if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                    {
                        erg.set(new object[] { "STEP", n + vl3.len() + 2 }, tmp2_erg);
                        erg.set(new object[] { "STEP", n + vl3.len() + 2, "HEIGHT" }, q);
                        erg.set(new object[] { "STEP", n + vl3.len() + 2, "IS_LANDING" }, true);
                    }
                    vaTemp = new VertexArray();
                    if (null != tmp2_erg)
                    {
                        tmp2_erg.get("VIS", ref vaTemp);
                    }

                    // Landing 1's measures use the middle run's tangent as the reference
                    // direction. Here DEPTH comes from gVlExtmaxX and WIDTH from gVlExtmaxY, the
                    // reverse of landing 0.
                    obj.set(new object[] { "C", c, "LANDING", 1, "HEIGHT" }, q);
                    obj.set(new object[] { "C", c, "LANDING", 1, "DEPTH" }, Main.gVlExtmaxX(vaTemp, vx_landingn.wTan(vx_landingn.mid())));
                    obj.set(new object[] { "C", c, "LANDING", 1, "WIDTH" }, Main.gVlExtmaxY(vaTemp, vx_landingn.wTan(vx_landingn.mid())));
                    obj.set(new object[] { "C", c, "LANDING", 1, "SIDE" }, landing_side);
                    q += dNewA;
                    // Last-run treads start at STEP n + l + 3, after the first run, landing 0, the
                    // middle run and landing 1, when each division yields its requested count.
                    vl3 = cpl.g_vl_divide1(new VertexArray(vx_2n), o);
                    for (int j = 0; j < vl3.len(); j++)
                    {
                        VertexArray temp = vl3.getVertexArray(j);
                        Point3d p_start_temp = temp.getVertex(0).p1;
                        Point3d p_end_temp = temp.getVertex(-1).p2;

                        tmp_erg.set("PX1", p_start_temp);
                        tmp_erg.set("PX2", p_end_temp);

                        Point3d p1_s = (side == "R" ? vl_left : vl_right).getVertex(-1).lotp(p_start_temp);
                        Point3d p1_e = j == vl3.len() - 1 && null != vx_incision_end ? vx_incision_end.p1 : (side == "R" ? vl_left : vl_right).getVertex(-1).lotp(p_end_temp);

                        tmp_erg.set("MP1", p1_s);
                        tmp_erg.set("MP2", p1_e);
                        if (j == vl3.len() - 1)
                        {
                            if (is_a_end)
                            {
                                tmp_erg.set("IS_RISER_END", false);
                            }
                        }
                        if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                        {
                            erg.set(new object[] { "STEP", n + l + j + 3 }, tmp2_erg);
                            erg.set(new object[] { "STEP", n + l + j + 3, "HEIGHT" }, q);
                        }
                        q += dNewA;
                    }
                }
            }else if (type == "P4") {
                // P4 puts one landing between two runs sized from the first and last segments of
                // the side lines. LANDING 0 SIDE decides which run is divided evenly and which run
                // is trimmed to fit.
                int landing_idx = 0;
                string segm_side = "", lP_side = "";
                D.get(new object[] { "SEGM", 0, "SIDE" }, ref segm_side);
                D.get(new object[] { "LANDING", landing_idx, "SIDE" }, ref lP_side);

                Vertex vx_1 = null, vx_2 = null;

                int n1 = 0, n2 = 0;
                double d2 = 0;
                // s1 and s2 are the shorter of the left and right lengths of the first and last
                // segment, passed through g_rndl. Their sum is the length fitted, with no
                // allowance for the landing.
                double s1 = cpl.g_rndl(Math.Min(vl_left.getVertex(0).bulgLen(), vl_right.getVertex(0).bulgLen()));
                double s2 = cpl.g_rndl(Math.Min(vl_left.getVertex(-1).bulgLen(), vl_right.getVertex(-1).bulgLen()));

                DataItem prop_erg = cpl_stair_calc_s(c, height, s1 + s2, s_max, s_min, a_max, a_min, is_a_start2, is_a_end2);
                int n = 0;
                double a = 0, s = 0;

                // Only A from this fit shapes the layout; n is recounted below from the adjusted
                // runs.
                prop_erg.get("N", ref n);
                prop_erg.get("A", ref a);
                prop_erg.get("S", ref s);

                // With side E the last run is the used side and the first run keeps the rest; with
                // any other side the roles swap.
                double dUse = lP_side == "E" ? s2 : s1; //Treppentiefe
                double dStay = lP_side == "E" ? s1 : s2;
                double dUseSum = 0;

                if (a == 0)
                {
                    return false;
                }

                // n1 is how many fitted treads fit whole on the used side; zero stops the
                // calculation.
                n1 = (int)(dUse / a);
                if (n1 == 0)
                {
                    return false;
                }
                // If the used side divides exactly into the fitted A, that A stays, and the other
                // side keeps its full length while counting its whole treads. Otherwise the used
                // side is divided evenly, with one extra tread for side E, and the other side is
                // trimmed to whole treads of that new depth. For example, a used side of 1.00 at A
                // 0.28 gives n1 3, or 4 for E with d2 0.25; a rest of 1.20 then holds n2 4 with
                // dUseSum 1.00.
                double w = dUse / n1;
                if (w == a)
                {
                    d2 = a;
                    n2 = (int)(dStay / d2);
                    dUseSum = dStay;    // Restseite erhält Rest
                }
                else
                {
                    if (lP_side == "E")
                    {
                        n1++;
                    }
                    d2 = dUse / n1;
                    n2 = (int)(dStay / d2);       // Restseite wird angepasst
                    dUseSum = n2 * d2;
                }
                // For side S the counts swap so that, as with E, n2 counts the first run and n1
                // the last.
                if (lP_side == "S")
                {
                    int dummy = n2;
                    n2 = n1;
                    n1 = dummy;
                }
                // n adds one for the landing. m adds one more and subtracts one for each A kind
                // end in the D flags, and ss splits the height evenly. For example, n1 4 and n2 4
                // give n 9 and m 10, and for a height of 2.80, ss 0.28.
                n = n2 + n1 + 1;

                int m = n + 1 - (is_a_start2 ? 1 : 0) - (is_a_end2 ? 1 : 0);
                if (m == 0)
                {
                    return false;
                }
                double ss = height / m;
                // The first and last walk segments are shortened with setEndPoint and
                // setStartPoint. For side S the first keeps s1 and the last gets dUseSum;
                // otherwise the first gets dUseSum and the last keeps s2.
                vx_1 = vl_walk.getVertex(0);
                Point3d pTemp = Main.polar(vx_1.p1, vx_1.wTan(vx_1.mid()), lP_side == "S" ? s1 : dUseSum);
                vx_1.setEndPoint(pTemp, false);
                vx_2 = vl_walk.getVertex(-1);
                Point3d pTemp2 = Main.polar(vx_2.p2, vx_2.wTan(vx_2.mid()), lP_side == "S" ? -dUseSum : -s2);
                vx_2.setStartPoint(pTemp2, false);

                // PROP here is built from the recomputed values, not from the fit: N is the riser
                // count m, A the adjusted depth d2, S the riser height ss and NA the step count n.
                erg.set(new string[] { "PROP", "N" }, m);
                erg.set(new string[] { "PROP", "A" }, d2);
                erg.set(new string[] { "PROP", "S" }, ss);
                erg.set(new string[] { "PROP", "NA" }, n);

                Vertex2Array vl2 = new Vertex2Array(new VertexArray(vx_1));
                vl2.append(new VertexArray(vx_2));
                erg.set("WALK", vl2);

                // Both runs use the adjusted depth d2. The landing step below changes A, and it is
                // reset before the last run.
                tmp_erg.set("A", d2);
                tmp_erg.set("IS_RISER_END", true);
                double t = is_a_start ? 0 : ss;
                DataItem tmp2_erg = null;
                Vertex2Array vl3 = cpl.g_vl_divide1(new VertexArray(vx_1), n2);
                for (int j = 0; j < vl3.len(); j++)
                {
                    VertexArray temp = vl3.getVertexArray(j);
                    Point3d p_start_temp = temp.getVertex(0).p1;
                    Point3d p_end_temp = temp.getVertex(-1).p2;

                    tmp_erg.set("PX1", p_start_temp);
                    tmp_erg.set("PX2", p_end_temp);

                    // In P4 the MP points of every tread come from vl_left only: its first segment
                    // here and its last segment in the last run.
                    Point3d p1_s = vl_left.getVertex(0).lotp(p_start_temp);
                    Point3d p1_e = vl_left.getVertex(0).lotp(p_end_temp);
                    // With a start incision, MP1 of the first tread moves to the projection of the
                    // incision point onto the line through the tread's two MP points.
                    if (j == 0 && null != vx_incision_start)
                    {
                        p1_s = new Vertex(p1_e, p1_s).lotp(vx_incision_start.p1);
                    }

                    tmp_erg.set("MP1", p1_s);
                    tmp_erg.set("MP2", p1_e);
                    if (j == 0 && !is_a_start)
                    {
                        DataItem t2 = new DataItem(tmp_erg);
                        t2.set("IS_RISER_START_ONLY", true);
                        if (null != (tmp2_erg = cpl_stair_calc_step_data(t2)))
                        {
                            erg.set(new object[] { "STEP", 0 }, tmp2_erg);
                            erg.set(new object[] { "STEP", 0, "HEIGHT" }, 0.0);
                        }
                    }
                    if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                    {
                        erg.set(new object[] { "STEP", j + 1 }, tmp2_erg);
                        erg.set(new object[] { "STEP", j + 1, "HEIGHT" }, t);
                    }
                    t += ss;
                }

                // Only vx_1n.p1 and vx_landing.p2 are used later; both are projections onto
                // vl_left of the landing's walk ends.
                Vertex vx_1n = null, vx_landing = null;
                Point3d p_x1_1 = vl_right.getVertex(0).lotp(vx_1.p2);
                Point3d p_x1_2 = vl_left.getVertex(0).lotp(vx_1.p2);
                Point3d p_x2_1 = vl_right.getVertex(-1).lotp(vx_2.p1);
                Point3d p_x2_2 = vl_left.getVertex(-1).lotp(vx_2.p1);
                vx_1n = new Vertex(p_x1_2, p_x1_1);
                vx_landing = new Vertex(p_x2_1, p_x2_2);

                Vertex vx_temp1 = vx_1n;
                Vertex vx_temp2 = vx_landing;

                Point3d p_start_vx = vx_1.p2, p_end_vx = vx_2.p1;
                tmp_erg.set("PX1", p_start_vx);
                tmp_erg.set("PX2", p_end_vx);
                // The landing's A is the straight distance between its walk ends, and it is also
                // copied into the stored STEP.
                tmp_erg.set("A", p_start_vx.distanceTo(p_end_vx));

                tmp_erg.set("MP1", vx_temp1.p1);
                tmp_erg.set("MP2", vx_temp2.p2);
                if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                {
                    erg.set(new object[] { "STEP", vl3.len() + 1 }, tmp2_erg);
                    erg.set(new object[] { "STEP", vl3.len() + 1, "HEIGHT" }, t);
                    erg.set(new object[] { "STEP", vl3.len() + 1, "A" }, p_start_vx.distanceTo(p_end_vx));
                    erg.set(new object[] { "STEP", vl3.len() + 1, "IS_LANDING" }, true);
                }
                VertexArray vaTemp = new VertexArray();
                if (null != tmp2_erg)
                {
                    tmp2_erg.get("VIS", ref vaTemp);
                }

                // Landing 0 records height and the Y and X extents of the landing outline; SIDE is
                // not written back in P4.
                obj.set(new object[] { "C", c, "LANDING", 0, "HEIGHT" }, t);
                obj.set(new object[] { "C", c, "LANDING", 0, "DEPTH" }, Main.gVlExtmaxY(vaTemp));
                obj.set(new object[] { "C", c, "LANDING", 0, "WIDTH" }, Main.gVlExtmaxX(vaTemp));

                t += ss;
                tmp_erg.set("A", d2);
                
                // Last-run treads are numbered from n2 + 2, after the n2 first-run treads and the
                // landing.
                vl3 = cpl.g_vl_divide1(new VertexArray(vx_2), n1);
                for (int j = 0; j < vl3.len(); j++)
                {
                    VertexArray temp = vl3.getVertexArray(j);
                    Point3d p_start_temp = temp.getVertex(0).p1;
                    Point3d p_end_temp = temp.getVertex(-1).p2;

                    tmp_erg.set("PX1", p_start_temp);
                    tmp_erg.set("PX2", p_end_temp);

                    Point3d p1_s = vl_left.getVertex(-1).lotp(p_start_temp);
                    Point3d p1_e = null;
                    if (j == vl3.len() - 1)
                    {
                        // With an end incision, the last tread's MP2 comes from Main.gVxIntNear
                        // applied to vl_left's last segment and the incision, near the incision's
                        // p2.
                        p1_e = null != vx_incision_end ? Main.gVxIntNear(vl_left.getVertex(-1), vx_incision_end, vx_incision_end.p2) : vl_left.getVertex(-1).lotp(p_end_temp);
                    }
                    else {
                        p1_e = vl_left.getVertex(-1).lotp(p_end_temp);
                    }

                    tmp_erg.set("MP1", p1_s);
                    tmp_erg.set("MP2", p1_e);
                    if (j == vl3.len() - 1)
                    {
                        if (is_a_end)
                        {
                            tmp_erg.set("IS_RISER_END", false);
                        }
                    }
                    if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                    {
                        erg.set(new object[] { "STEP", n2 + j + 2 }, tmp2_erg);
                        erg.set(new object[] { "STEP", n2 + j + 2, "HEIGHT" }, t);
                    }
                    t += ss;
                }

            }else if(type == "LIN"){
                // LIN places one landing of the given DEPTH in a single walk line. The DIST run
                // follows the landing unless SIDE is S, in which case it comes before the landing.
                int landing_idx = 0;
                string segm_side = "";
                double l_dep = 0, l_dst = 0;
                D.get(new object[] { "LANDING", landing_idx, "SIDE" }, ref segm_side);
                D.get(new object[] { "LANDING", landing_idx, "DEPTH" }, ref l_dep);
                D.get(new object[] { "LANDING", landing_idx, "DIST" }, ref l_dst);

                Vertex vx_1 = null, vx_l = null;
                int n1 = 0, n2 = 0;
                double d1 = 0, d2 = 0;

                // The fitted length is vl_left's length minus the landing depth, so the landing
                // takes no tread in the fit.
                double len = vl_left.geomLength();
                DataItem prop_erg = cpl_stair_calc_s(c, height, len - l_dep, s_max, s_min, a_max, a_min, is_a_start2, is_a_end2);
                double a = 0;

                prop_erg.get("A", ref a);

                if (a == 0)
                {
                    return false;
                }

                // DIST is raised to a whole number of fitted treads. For example, DIST 1.00 at A
                // 0.28 gives n2 3, then 4 and a DIST of 1.12, which is written back to obj below.
                // A DIST shorter than one tread stops the calculation.
                n2 = (int)(l_dst / a);
                if (n2 == 0)
                {
                    return false;
                }
                double w = l_dst / n2;
                if (w != a)
                {
                    l_dst = (++n2) * a;     //Podestmaß anpassen
                }

                double dUse = l_dst;
                // The other run gets what remains, and its tread count is g_rndl of that remainder
                // over A. For example, a length of 4.00, DEPTH 1.00 and DIST 1.12 leave 1.88,
                // counted as g_rndl of 1.88 / 0.28.
                double dStay = len - l_dep - dUse;
                n1 = (int)cpl.g_rndl(dStay / a);

                // For side S the runs and counts swap, so dStay and n1 always describe the run
                // before the landing.
                if (segm_side == "S")
                {
                    double dummy = dStay;
                    dStay = dUse;
                    dUse = dummy;
                    int dummy2 = n1;
                    n1 = n2;
                    n2 = dummy2;
                }
                // Two risers beyond the tread counts are added, minus one for each A kind end.
                // Here d2 is the riser height and d1 takes the tread depth; for example, n1 7 and
                // n2 4 without A ends give m 13.
                int m = n1 + n2 + 2 - (is_a_start2 ? 1 : 0) - (is_a_end2 ? 1 : 0);
                if (m == 0)
                {
                    return false;
                }
                d2 = height / m;
                vx_1 = vl_walk.getVertex(0);

                // The DEPTH gap is cut out of the walk line. The first run ends dStay from the
                // walk start, and the second starts DEPTH further on and reaches the walk end;
                // both points are found along the tangent at the walk start.
                Point3d s_start = vx_1.p1;
                Point3d e_start = Main.polar(s_start, vx_1.wTan(s_start), dStay);
                Point3d s_end = Main.polar(s_start, vx_1.wTan(s_start), dStay + l_dep);
                Point3d e_end = vl_walk.getVertex(-1).p2;
                vx_1 = new Vertex(s_start, e_start);
                vx_l = new Vertex(s_end, e_end);

                erg.set(new string[] { "PROP", "S" }, d2);
                erg.set(new string[] { "PROP", "A" }, d1 = a);
                erg.set(new string[] { "PROP", "N" }, m);

                Vertex2Array vl2 = new Vertex2Array(new VertexArray(vx_1));
                vl2.append(new VertexArray(vx_l));
                erg.set("WALK", vl2);

                tmp_erg.set("A", d1);
                tmp_erg.set("IS_RISER_END", true);
                double t = is_a_start ? 0 : d2;
                DataItem tmp2_erg = null;
                Vertex2Array vl3 = cpl.g_vl_divide1(new VertexArray(vx_1), n1);
                for (int j = 0; j < vl3.len(); j++)
                {
                    VertexArray temp = vl3.getVertexArray(j);
                    Point3d p_start_temp = temp.getVertex(0).p1;
                    Point3d p_end_temp = temp.getVertex(-1).p2;

                    tmp_erg.set("PX1", p_start_temp);
                    tmp_erg.set("PX2", p_end_temp);

                    // The first tread's MP1 comes from the start incision or, without one, from
                    // vl_right. Every other MP point in this run is projected onto vl_left.
                    Point3d p1_s = null;
                    Point3d p1_e = vl_left.getVertex(0).lotp(p_end_temp);
                    if (j == 0)
                    {
                        p1_s = null != vx_incision_start ? vx_incision_start.p1 : vl_right.getVertex(0).lotp(p_start_temp);
                    }
                    else
                    {
                        p1_s = vl_left.getVertex(0).lotp(p_start_temp);
                    }

                    tmp_erg.set("MP1", p1_s);
                    tmp_erg.set("MP2", p1_e);

                    if (j == 0 && !is_a_start)
                    {
                        DataItem t2 = new DataItem(tmp_erg);
                        t2.set("IS_RISER_START_ONLY", true);
                        if (null != (tmp2_erg = cpl_stair_calc_step_data(t2)))
                        {
                            erg.set(new object[] { "STEP", 0 }, tmp2_erg);
                            erg.set(new object[] { "STEP", 0, "HEIGHT" }, 0.0);
                        }
                    }
                    if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                    {
                        erg.set(new object[] { "STEP", j + 1 }, tmp2_erg);
                        erg.set(new object[] { "STEP", j + 1, "HEIGHT" }, t);
                    }
                    t += d2;
                }

                // As in P4, only vx_1n.p1 and vx_landing.p2, the vl_left projections of the
                // landing's walk ends, reach the landing step.
                Vertex vx_1n = null, vx_landing = null;
                Point3d p_x1_1 = vl_left.getVertex(0).lotp(vx_1.p2);
                Point3d p_x1_2 = vl_right.getVertex(0).lotp(vx_1.p2);
                Point3d p_x2_1 = vl_right.getVertex(0).lotp(vx_l.p1);
                Point3d p_x2_2 = vl_left.getVertex(0).lotp(vx_l.p1);
                vx_1n = new Vertex(p_x1_1, p_x1_2);
                vx_landing = new Vertex(p_x2_1, p_x2_2);

                Vertex vx_temp1 = vx_1n;
                Vertex vx_temp2 = vx_landing;

                Point3d p_start_vx = vx_1.p2, p_end_vx = vx_l.p1;
                tmp_erg.set("PX1", p_start_vx);
                tmp_erg.set("PX2", p_end_vx);
                tmp_erg.set("A", p_start_vx.distanceTo(p_end_vx));

                tmp_erg.set("MP1", vx_temp1.p1);
                tmp_erg.set("MP2", vx_temp2.p2);
                if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                {
                    erg.set(new object[] { "STEP", vl3.len() + 1 }, tmp2_erg);
                    erg.set(new object[] { "STEP", vl3.len() + 1, "HEIGHT" }, t);
                    erg.set(new object[] { "STEP", vl3.len() + 1, "A" }, p_start_vx.distanceTo(p_end_vx));
                    erg.set(new object[] { "STEP", vl3.len() + 1, "IS_LANDING" }, true);
                }
                VertexArray vaTemp = new VertexArray();
                if (null != tmp2_erg)
                {
                    tmp2_erg.get("VIS", ref vaTemp);
                }

                // The adjusted DIST is stored back together with the landing's X extent and
                // height; DEPTH is left as given.
                obj.set(new object[] { "C", c, "LANDING", landing_idx, "DIST" }, l_dst);
                obj.set(new object[] { "C", c, "LANDING", landing_idx, "WIDTH" }, Main.gVlExtmaxX(vaTemp));
                obj.set(new object[] { "C", c, "LANDING", landing_idx, "HEIGHT" }, t);

                t += d2;
                tmp_erg.set("A", d1);
                // Second-run treads go from STEP n1 + 2 onward. The last one takes the end
                // incision's p2 for MP2 when an incision exists.
                vl3 = cpl.g_vl_divide1(new VertexArray(vx_l), n2);
                for (int j = 0; j < vl3.len(); j++)
                {
                    VertexArray temp = vl3.getVertexArray(j);
                    Point3d p_start_temp = temp.getVertex(0).p1;
                    Point3d p_end_temp = temp.getVertex(-1).p2;

                    tmp_erg.set("PX1", p_start_temp);
                    tmp_erg.set("PX2", p_end_temp);

                    Point3d p1_s = vl_left.getVertex(-1).lotp(p_start_temp);
                    Point3d p1_e = null;
                    if (j == vl3.len() - 1)
                    {
                        p1_e = null != vx_incision_end ? vx_incision_end.p2 : vl_left.getVertex(-1).lotp(p_end_temp);
                    }
                    else
                    {
                        p1_e = vl_left.getVertex(-1).lotp(p_end_temp);
                    }

                    tmp_erg.set("MP1", p1_s);
                    tmp_erg.set("MP2", p1_e);
                    if (j == vl3.len() - 1)
                    {
                        if (is_a_end)
                        {
                            tmp_erg.set("IS_RISER_END", false);
                        }
                    }
                    if (null != (tmp2_erg = cpl_stair_calc_step_data(tmp_erg)))
                    {
                        erg.set(new object[] { "STEP", n1 + j + 2 }, tmp2_erg);
                        erg.set(new object[] { "STEP", n1 + j + 2, "HEIGHT" }, t);
                    }
                    t += d2;
                }
            }
            // Reached by every branch that did not return early, and also by an unknown type,
            // which leaves erg and obj unchanged.
            return true;
        }
        #endregion
    }
}
