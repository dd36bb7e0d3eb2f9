/**
* @file   StairDlg.cs
* @date   18.01.2019
*
* @brief program module of the stair dialog class
*/

/* local */

using System;
using Form = System.Windows.Forms.Form;
using Control = System.Windows.Forms.Control;
using BorderStyle = System.Windows.Forms.BorderStyle;

using DalreLor;

using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Stair Tower class
    /// </summary>
    public partial class StairDlg : CplForm
    {

        /// <summary>
        /// Static method to calculate the span of a stair
        /// </summary>
        /// <param name="c">No of tower</param>
        /// <param name="height">Height of tower</param>
        /// <param name="way">Central way of stair</param>
        /// <param name="s_max">Maximum height of step</param>
        /// <param name="s_min">Minimum height of step</param>
        /// <param name="a_max">Maximum angle of stair</param>
        /// <param name="a_min">Minimum angle of stair</param>
        /// <param name="is_start_a">Flag of begin of stair:
        ///     true=>angle, false=>step </param>
        /// <param name="is_end_a">Flag of end of stair:
        /// true=>angle, false=>step </param>
        /// <returns>Item of tower</returns>
        public static DataItem cpl_stair_calc_s1(int c, double height,
            VertexArray way, double s_max, double s_min,
            double a_max, double a_min, bool is_start_a,
            bool is_end_a)
        {
            double way_length = way.geomLength();
            DataItem stairlen = cpl_stair_calc_s(c, height, way_length,
                s_max, s_min, a_max, a_min, is_start_a, is_end_a);

            int s_num = 0;
            stairlen.get("NA", ref s_num);


            VertexArray steps = cpl.g_vl_divide1(way, s_num).getVertexArray(0);
            if (steps.len() > 0) {
                double length = steps.getVertex(0).p1.distanceTo(
                    steps.getVertex(-1).p2
                );
                stairlen.set("A", length);
            }

            return stairlen;
        }


        /// <summary>
        /// Calcs an Item of a stair spindle
        /// </summary>
        /// <param name="obj">File pointer</param>
        /// <param name="c">No of stair tower</param>
        /// <returns>Item of stairtower</returns>
        public static DataItem cpl_stair_calc_spindle(DtaFilePointer obj, int c)
        {
            // Without a file pointer there is nothing to read, so the caller gets null; every
            // later early return also gives null, never a partly built item.
            if (obj == null)
                return null;
            DtaFilePointer pb = obj;

            DataItem item = pb.get(new object[] { "C", c });
            if (item == null || !item.isDir())
                return null;

                
            /* read local values from file */

            double angle=0;
            string side = "";
                
            // A missing ANG or side value leaves angle at 0 and side empty; an empty side selects
            // the second branch below.
            item.get("ANG", ref angle);
            item.get(new object[] { "SEGM", 0, "SIDE" }, ref side);

            /* read spindle values from file */

            string type = "";
            double step = 0, u = 0, radius = 0;

            // Step, U and radius all come from the SPINDLE sub-item, which must be a directory;
            // without it no geometry is built.
            DataItem spindle = item.get("SPINDLE");
            if (spindle == null || !spindle.isDir())
                return null;

            spindle.get("TYPE", ref type);
            spindle.get("STEP", ref step);
            spindle.get("U", ref u);
            spindle.get("RADIUS", ref radius);


            /* read default values from file */

            double width = 0;
            // The width read here is the offset applied to the radius arc to get the walk line
            // further down.
            obj.lobjGet(new string[] { "DEFAULT", "COURSE", "WALK_D" }, ref width);

            /* read landing values from file */

            int? landing = null;
            double landing_angle = 0;
            double landing_dir = 0;

            object[] inds = new object[0];
            // Only the first landing index is used, and only when it is an int; if either its
            // ANGLE or its DIR cannot be read, landing is reset to null and the stair is treated
            // as having no landing.
            if (obj.dir(new object[] { "C", c, "LANDING" }, ref inds) && 
                inds.Length > 0 && inds[0].GetType()==typeof(int))
            {
                landing = (int)inds[0];
                if (!item.get(new object[] { "LANDING", landing, "ANGLE" }, ref landing_angle) ||
                    !item.get(new object[] { "LANDING", landing, "DIR" }, ref landing_dir))
                    landing = null;
            }
                
            /* create spindle data item */

            DataItem data = new DataItem();
            // The flag is set only when segment 0 has side "R"; it selects which of the two
            // geometry branches runs and, below, which arcs fill each slot of the result.
            bool left = side == "R";

             
            VertexArray pol0 = new VertexArray();
            VertexArray pol1 = new VertexArray();

            VertexArray pol0_0 = null;
            VertexArray pol1_0 = null;

            Point3d mp = new Point3d();

            // Here the centre sits at (left_s + radius, 0) and the arcs run from angle pi down to
            // pi - angle, so the bulges are negative. Example: radius 1000 and left_s 50 give mp =
            // (1050, 0), and sp = (0, 0) is exactly radius + left_s from mp at angle pi.
            if (left) { 
                double left_s = cpl_stair_string_width(obj, c, "LEFT");

                Point3d sp = new Point3d();
                Point3d eps = new Point3d(left_s, 0);
                Point3d epu1 = new Point3d(left_s + radius-step, 0);
                mp = new Point3d(left_s + radius, 0);

                // Each arc is built from two vertices that each sweep half the angle, so the bulge
                // is computed for 0.5 * angle.
                double bulg = Main.gAngBulg(0.50 * angle);

                Point3d p2 = Main.polar(mp, 3.141592653589793 - 0.50 * angle, radius + left_s);
                Point3d p3 = Main.polar(mp, 3.141592653589793 - angle, radius + left_s);

                pol0_0 = new VertexArray(new Vertex(sp, p2, -bulg));
                pol0_0.append(p3, -bulg);

                Point3d p4 = Main.polar(mp, 3.141592653589793 - 0.50 * angle, step);
                Point3d p5 = Main.polar(mp, 3.141592653589793 - angle, step);

                pol0.append(new Vertex(epu1, p4, -bulg));
                pol0.append(p5, -bulg);

                Point3d p6 = Main.polar(mp, 3.141592653589793 - 0.50 * angle, radius);
                Point3d p7 = Main.polar(mp, 3.141592653589793 - angle, radius);

                pol1.append(new Vertex(eps, p6, -bulg));
                pol1.append(p7, -bulg);
            }
            else {

                // In this branch mp stays at the origin and the arcs run counter-clockwise from
                // angle 0 with positive bulge. pol1 lies at radius step, pol0 at radius, and
                // pol1_0 at radius + right_s.
                double right_s = cpl_stair_string_width(obj, c, "RIGHT");
                Point3d spu = new Point3d(step, 0);
                Point3d spr = new Point3d(radius, 0);
                Point3d epr = new Point3d(radius + right_s, 0);

                double bulg = Main.gAngBulg(0.50 * angle);

                Point3d p1 = Main.polar(mp, 0.50 * angle, radius + right_s);
                Point3d p2 = Main.polar(mp, angle, radius + right_s);

                pol1_0 = new VertexArray(new Vertex(epr, p1, bulg));
                pol1_0.append(p2, bulg);
                
                Point3d p3 = Main.polar(mp, 0.50 * angle, step);
                Point3d p4 = Main.polar(mp, angle, step);

                pol1.append(new Vertex(spu, p3, bulg));
                pol1.append(p4, bulg);

                Point3d p5 = Main.polar(mp, 0.50 * angle, radius);
                Point3d p6 = Main.polar(mp, angle, radius);

                pol0.append(new Vertex(spr, p5, bulg));
                pol0.append(p6, bulg);

            }

            VertexArray outl = Main.gOutline(22,mp.asVector(), new double[] { -step });

            // Builds a closed local outline: a segment from pol1's start to pol0's start, then
            // along pol0, across to pol1's end, and back along pol1 reversed.
            VertexArray outl_post = new VertexArray( new Vertex(pol1.getVertex(0).p1,pol0.getVertex(0).p1));
            outl_post.append(pol0);
            outl_post.append(pol1.getVertex(-1).p2);
            outl_post.append(pol1.reverse());

            // In both branches this copy is the arc lying at radius; it is then offset by width,
            // with the sign flipped per side, to give the walk line.
            VertexArray l_left_right = new VertexArray(left?pol1:pol0);
            l_left_right.offset(left ? width : -width);

            // The walk line starts on the radial through mp, so this distance is the walk radius
            // that is passed on to the property calculation.
            double v_height = l_left_right.getVertex(0).p1.distanceTo(mp);

            // With a landing, its DIR angle is taken off the sweep and one extra tread slot is
            // counted for it.
            DataItem prop = cpl_stair_calc_spindle_prop(obj,c, angle - ((landing!=null)?landing_dir:0), v_height, (landing != null) ? 1 : 0);
            if (prop == null || !prop.isDir())
                return null;

            int prop_na = 0;
            if (!prop.get("NA", ref prop_na) || prop_na==0)
                return null;

            VertexArray arc = null;
            VertexArray arc_0 = null;
            VertexArray arc_rc = null;

            // ap is the count of treads before the landing; without a landing all prop_na treads
            // come before it.
            int ap = prop_na;
            if (landing!=null) {

                double prop_ang = 0;
                // A missing or zero tread angle is replaced by 1 so that the division below cannot
                // fail.
                if (!prop.get("ANG", ref prop_ang)|| prop_ang == 0d)
                    prop_ang = 1d;

                // The landing start is snapped down to whole treads. Example: landing_angle 1.0
                // and prop_ang 0.3 give ap = 3 and ang = 0.9.
                ap = (int)(landing_angle/prop_ang);
                double ang = ap * prop_ang;

                // The two rays from mp mark the start and end of the landing, mirrored through pi
                // - angle for the first branch. They are intersected with the walk line extended
                // to find the cut points.
                Vertex cut0 = new Vertex(mp,Main.polar(
                    mp, left ? 3.141592653589793-ang:ang, v_height
                ));
                Vertex cut1 = new Vertex(mp, Main.polar(
                    mp, left ? 3.141592653589793-(ang+landing_dir):ang + landing_dir,
                    v_height
                ));

                Point3d cp0 = l_left_right.intersectWith(new VertexArray(cut0), VertexIntFlag.ExtendThis).getPt(0);
                Point3d cp1 = l_left_right.intersectWith(new VertexArray(cut1), VertexIntFlag.ExtendThis).getPt(0);

                // The walk line is split into three parts: arc_0 before the landing, arc for the
                // landing itself, and arc_rc after it.
                arc = Main.gVlCut(l_left_right, cp0,cp1);
                arc_0 = Main.gVlCut(l_left_right, l_left_right.getVertex(0).p1,cp0);
                arc_rc = Main.gVlCut(l_left_right, cp1,l_left_right.getVertex(-1).p2);
                                
                // This writes back into the file: the stored landing angle is replaced by the
                // snapped value.
                obj.set(new object[] { "C", c, "LANDING", landing, "ANGLE" }, ang);

            }
            else {
                arc_0 = new VertexArray(l_left_right);
            }

            // The side that holds the string uses the arcs built above, while the other side gets
            // the gOutline result.
            data.set(new string[] { "LEFT",  "VL" }, left ? pol1 : outl);
            data.set(new string[] { "RIGHT", "VL" }, left ? outl : pol0);
            data.set(new string[] { "LEFT",  "VL0" }, left ? pol0_0:outl);
            data.set(new string[] { "RIGHT", "VL0" }, left ? outl : pol1_0);

            data.set("WALK", new Vertex2Array(l_left_right));
            data.set("PROP", prop);

            data.set(new object[] { "SEGM", 0, "LOCAL", "OUTL" }, outl_post);

            // Only types OV and FIX get per-tread geometry; any other type returns just the
            // outlines, the walk line and the properties.
            if (type == "OV" || type == "FIX") { // calculate Overlay

                double prop_s = 0;
                prop.get("S", ref prop_s);

                // The height starts one riser below zero, so the first tread lands at 0, unless
                // START is "S", in which case the first tread lands at one riser.
                double s = -prop_s;

                string start = ""; 
                if (item.get("START", ref start) && start == "S")
                    s = 0;

                // FIX always uses twice the step value, while OV caps the stored U at that value.
                // Example: step 60 and U 150 give 120 for OV.
                if (type=="FIX")
                    u = 2 * step;
                else 
                    u = Math.Min(u, 2.0 * step);

                Vertex2Array v1 = new Vertex2Array();

                // arc_0 is divided into ap treads, and the landing arc is added as one single
                // tread.
                v1.append(cpl.g_vl_divide_arc(arc_0, ap));

                if (arc != null)
                    v1.append(arc);

                // Treads after the landing are the remaining ones, prop_na minus those before it
                // and the landing tread.
                if (arc_rc != null)
                    v1.append(cpl.g_vl_divide_arc(arc_rc, prop_na-ap-1));

                for (int i = 0; i < v1.len(); i++) {

                    // The loop walks the tread pieces in order. ptl is the absolute bulge of the
                    // first vertex, while ptr and ptr1 are the angles of the tread's start and end
                    // as seen from mp.
                    VertexArray acv = v1.getVertexArray(i).norm();

                    double ptl = Math.Abs(acv.getVertex(0).bulg);
                    double ptr = Main.angle(mp, acv.getVertex(0).p1);
                    double ptr1 = Main.angle(mp, acv.getVertex(-1).p2);

                    // Points are placed on the radius and step circles along both bounding rays;
                    // the u/g roles are swapped per side so that the edges keep a consistent
                    // direction.
                    Point3d ptp_u_i = Main.polar(mp, ptr, left ? radius : step);
                    Point3d ptp_g_i = Main.polar(mp, ptr, left ? step : radius);

                    Point3d ptp_u_o = Main.polar(mp, ptr1, left ? step: radius);
                    Point3d ptp_g_o = Main.polar(mp, ptr1, left ? radius : step);

                    // m_step_g runs along one circle and m_step_u runs back along the other, so
                    // their bulge signs are opposite.
                    Vertex m_step_g = new Vertex(ptp_g_i, ptp_u_o, left ? -ptl : ptl);
                    Vertex m_step_u = new Vertex(ptp_g_o, ptp_u_i, left ? ptl : -ptl);

                    // Each radial edge is shifted by half of u, then intersected with the two
                    // arcs; the four resulting corner points trim the edges into the closed tread
                    // v2.
                    Vertex m_width_u = new Vertex(ptp_u_i, ptp_g_i).offset(0.50 * u);
                    Vertex m_width_g = new Vertex(ptp_u_o, ptp_g_o).offset(0.50 * u);

                    Point3d mpm_lo = Main.gVxIntNear(m_width_u, m_step_u, ptp_u_i);
                    Point3d mpm_ro = Main.gVxIntNear(m_width_u, m_step_g, ptp_g_i);
                    Point3d msp_li = Main.gVxIntNear(m_width_g, m_step_g, ptp_u_o);
                    Point3d msp_ri = Main.gVxIntNear(m_width_g, m_step_u, ptp_g_o);

                    m_width_u.setStartPoint(mpm_lo, false).setEndPoint(mpm_ro, false);
                    m_width_g.setStartPoint(msp_li, false).setEndPoint(msp_ri, false);
                    m_step_g.setStartPoint(mpm_ro, false).setEndPoint(msp_li, false);
                    m_step_u.setStartPoint(msp_ri, false).setEndPoint(mpm_lo, false);

                    VertexArray v2 = new VertexArray(m_width_u);
                    v2.append(m_step_u);
                    v2.append(m_width_g);
                    v2.append(m_step_g);

                    // The end radial shifted by minus half u cuts v2. v4 is the part up to that
                    // line, closed by the chord m_o_u, and v3 is the strip beyond it, between the
                    // two shifted end radials.
                    Vertex m_s_lo_l = new Vertex(ptp_u_o, ptp_g_o).offset(-0.50 * u);
                    Point3d mps_lo = Main.gVxIntNear(m_s_lo_l, m_step_g, ptp_u_o);
                    Point3d mps_ro = Main.gVxIntNear(m_s_lo_l, m_step_u, ptp_g_o);

                    Vertex m_s_lo = new Vertex(m_step_g).setStartPoint(mps_lo, false);
                    Vertex m_s_ro = new Vertex(m_step_u).setEndPoint(mps_ro, false);

                    VertexArray v3 = new VertexArray(m_s_ro);
                    v3.append(m_width_g);
                    v3.append(m_s_lo);

                    Vertex m_o_u = new Vertex(mps_lo, mps_ro);

                    Vertex m_s_g_ru = new Vertex(m_step_g).setEndPoint(mps_lo, false);
                    Vertex m_s_g_ro = new Vertex(m_step_u).setStartPoint(mps_ro, false);

                    VertexArray v4 = new VertexArray(m_width_u);
                    v4.append(m_s_g_ru);
                    v4.append(m_o_u);
                    v4.append(m_s_g_ro);

                    // The height grows by one riser for each tread in loop order.
                    s = s + prop_s;

                    data.set(new object[] { "STEP", i, "VL" }, v2);
                    data.set(new object[] { "STEP", i, "VIS" }, v4);
                    data.set(new object[] { "STEP", i, "INVIS" }, v3);
                    data.set(new object[] { "STEP", i, "HEIGHT" }, s);

                    // A tread is recognised as the landing only when its start point is exactly
                    // equal to the landing arc's start; its height is then also written into the
                    // file.
                    if (arc!=null && acv.getVertex(0).p1.Equals(arc.getVertex(0).p1)) {
                        obj.set(new object[] { "C", c, "LANDING", landing, "HEIGHT" }, s);
                        data.set(new object[] { "STEP", i, "IS_LANDING" }, true);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Calc properties of segment
        /// </summary>
        /// <param name="obj">File pointer</param>
        /// <param name="c">Index in stair item file</param>
        /// <param name="ang">Angle of spindle curve</param>
        /// <param name="w_r">Radius of walk line</param>
        /// <param name="landings">Count of landings</param>
        /// <returns>Data item with parameters</returns>
        public static DataItem cpl_stair_calc_spindle_prop(DtaFilePointer obj, int c, double ang, double w_r,int landings)
        {
            /* read height of tower */
            if (obj == null)
                return null;

            DataItem item = obj.get(new object[] { "C", c });
            if (item == null || !item.isDir())
                return null;

            // Missing values stay at 0: a zero height yields no candidates at all.
            double height = 0;
            bool s_start = false, s_end=false; /* stepwise begin/end */
                
            item.get("HEIGHT", ref height);

            string s = "";
            // A start or end counts as stepwise only when its stored STEP value is "A"; each such
            // end, and each landing, adds one tread to the count.
            s_start = (item.get(new string[] { "START", "STEP" }, ref s) && s == "A");
            s_end = (item.get(new string[] { "END", "STEP" }, ref s) && s == "A");

            /* read minimum and maximum step height from file */

            double maxStepH=0, minStepH=0, stepH = 0;

            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_MIN" }, ref minStepH);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_MAX" }, ref maxStepH);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "VAL" }, ref stepH);

            // Zero limits are replaced by 1 so that the divisions below cannot fail.
            if (maxStepH == 0)
                maxStepH = 1;

            if (minStepH == 0)
                minStepH = 1;

            // mavz is the smallest riser count whose height stays within maxStepH, and snz is the
            // largest count that keeps it at least minStepH. Example: height 2800, max 190 and min
            // 160 give candidates 15 to 17.
            int mavz = (int)(height / maxStepH) + 1;
            int snz = (int)(height / minStepH);
                
            /* calc number of steps with maximum step height, 
                solution with rest below "minStepH" */
            DataItem erg = new DataItem();
            double ret = 0;

            // If mavz is greater than snz, for example when height is 0, the loop never runs and
            // erg stays empty. The spindle caller then fails to read NA and returns null.
            for (int sna = mavz; sna <= snz; sna++) {

                int nsna = sna-1 + (s_start ? 1 : 0) + (s_end ? 1 : 0) + landings;
                // The sweep is shared out among the treads, and a zero count falls back to the
                // whole angle.
                double stepang = ang / ( (nsna==0)? 1: nsna);

                // U is compared against the target value VAL from the defaults. For example, S =
                // 2800 / 15 ≈ 186.7 gives U = 373.3 + A.
                double A = Main.gSecLen(w_r, stepang);
                double S = height/sna;
                double U = 2*S + A;


                double diff = Math.Abs(stepH - U);
                // The first candidate is always stored. A later one replaces it only when it is
                // strictly closer to the target, so ties keep the smaller riser count.
                if (sna == mavz || diff < ret) {

                    erg.set("A", A);
                    erg.set("S", S);
                    erg.set("N", sna);

                    erg.set("NA", nsna);
                    erg.set("ANG", stepang);
                    erg.set("VAL", U);
                    erg.set("VDIFF", ret=diff);
                }
            }

            return erg;
        }
    }
} 
