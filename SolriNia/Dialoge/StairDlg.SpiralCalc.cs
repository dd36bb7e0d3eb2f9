/*
 * Computes the plan geometry of a spiral stair flight for subclass c of a data file and returns it
 * in a new DataItem container. It reads the turn angle, inner radius, tread and gap settings, the
 * first segment's width and side, the stringer widths and an optional landing. It then builds arcs
 * about a centre Pc0 for the flight edges, the stringer lines and an offset walking line. Spindle
 * properties derived from the walking radius give the step count and the rise. The walking line is
 * split into treads, with one landing piece when there is a landing, and each tread gets its
 * outlines, stringer pieces and height; the landing angle and height are also written back into
 * obj.
 */
using System;
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class StairDlg : Basics.CplForm
    {
        /// <summary>
        /// Параметры спиральной лестницы
        /// </summary>
        /// <param name="obj">файл</param>
        /// <param name="c">подкласс</param>
        /// <returns>Контейнер</returns>
        public static DataItem cpl_stair_calc_spiral(DtaFilePointer obj, System.Int32 c)
        {
            // Returns null when obj is null; ql is only a second reference to obj, so reads
            // through ql and writes through obj reach the same file.
            if (obj == null) return null;
            DtaFilePointer ql = obj;

            // база данных
            DataItem di = ql.get(new object[] { "C", c });
            // The subclass entry C/c must exist and be a directory, otherwise no container is
            // built.
            if (di == null || !di.isDir()) return null;

            // входные параметры
            System.Double lfAng = 0;      // угол поворота
            System.Double lfRc = 0;          // внутренний радиус к внутренней стороне марша
            // Missing keys leave the zero defaults; ANG is the full turn and is combined with
            // Math.PI below, so it is taken in radians.
            di.get("ANG", ref lfAng);
            di.get("RC", ref lfRc);

            // ширина подступенка
            System.Double W = 0;                                // ширина подступенка
            System.Double W_INTER = 0;						    // межступеневой зазор
            bool f_INTER = false;						        // признак наличия межступеневого зазора
            ql.lobjGet(new[] { "DEFAULT", "STEP", "U" }, ref W);		    // ширина  
            ql.lobjGet(new[] { "DEFAULT", "STEP", "S_THICK" }, ref W_INTER);		    // зазор  
            ql.lobjGet(new[] { "DEFAULT", "STEP", "S_INTER" }, ref f_INTER);		    // признак зазора  

            // Wtot differs from W only when the gap flag is set and W_INTER is nonzero; W = 40 and
            // W_INTER = 10 give Wtot = 50 with the flag and 40 without, and the later Wtot != W
            // test relies on this.
            System.Double Wtot = f_INTER ? W + W_INTER : W;     // полная ширина с учетом зазора

            // признак 
            bool f_start_angle = false;                         // начальный угол - по углу
            bool f_end_angle = false;						    // конечный угол
            string s0 = "";
            // A STEP value of "A" at the start or end sets the matching flag; the start flag
            // zeroes the first tread height and suppresses the STEP 0 riser, while the end flag
            // suppresses the cover, view and riser outlines of the last tread.
            if (ql.lobjGet(new object[] { "C", c, "START", "STEP" }, ref s0))
            {
                if (s0 == "A") f_start_angle = true;            // если начальный угол - по углу
            }
            if (ql.lobjGet(new object[] { "C", c, "END", "STEP" }, ref s0))
            {
                if (s0 == "A") f_end_angle = true;			    // если конечный угол - по углу
            }

            // ширина марша
            System.Double U_marsh = 0;                                     // ширина марша
            string s = "";
            Object[] keys = { };
            DataItem di_segm = di.get("SEGM");
            if (di_segm != null && di_segm.isDir())
            {
                // An empty SEGM directory or a failed key listing ends the calculation; after
                // sorting, keys[0] is the lowest key, and only that segment's WIDTH and SIDE set
                // the flight width and the turn side.
                if (!di_segm.getKeyList(ref keys) || keys.Length == 0) return null;
                Array.Sort(keys);
            }
            else
                return null;

            di_segm.get(new object[] { keys[0], "WIDTH" }, ref U_marsh);                             // ширина марша
            di_segm.get(new object[] { keys[0], "SIDE" }, ref s);                                    // сторона смещения

            // ширина струн
            System.Double wstr_left = cpl_stair_string_width(obj, c, "LEFT");
            // Both stringer lines built below are moved into the flight by these widths, one from
            // the inner edge and one from the outer edge.
            System.Double wstr_right = cpl_stair_string_width(obj, c, "RIGHT");

            // точка вращения и начало координат
            System.Double dir = Math.PI / 2;                                // направление правого струна на плане
            // dir2 evaluates to zero, so P1 is U_marsh from the origin P0 along that direction, P2
            // is the origin shifted by wstr_left along x, and Pw1 is P1 shifted back by
            // wstr_right; these are the start points of the edge and stringer lines.
            System.Double dir2 = dir - Math.PI / 2;
            Point3d P0 = new Point3d();
            Point3d P1 = Main.polar(P0, dir2, U_marsh);
            Point3d P2 = new Point3d(wstr_left, 0);
            Point3d Pw1 = new Point3d(P1);
            Pw1.x -= wstr_right;

            // определитель наличия площадок
            int? landing_type = null;
            double landing_angle = 0;
            double landing_dir = 0;
            Object[] r = { };
            // A landing counts only when the first key under C/c/LANDING is an int and the
            // subclass record holds both ANGLE and DIR for it; if either is missing, landing_type
            // is reset to null and the flight is handled as having no landing.
            if (obj.dir(new object[] { "C", c, "LANDING" }, ref r) && r.Length > 0 && r[0].GetType() == typeof(int))
            {
                landing_type = (int)r[0];
                if (di.get(new object[] { "LANDING", landing_type, "ANGLE" }, ref landing_angle))
                {
                    if (di.get(new object[] { "LANDING", landing_type, "DIR" }, ref landing_dir))
                    {
                    }
                    else
                        landing_type = null;
                }
                else
                    landing_type = null;
            }

            // касательные к маршам на плане
            VertexArray VL_r = new VertexArray();										// правый марш
            VertexArray VL_l = new VertexArray();										// левый марш
            VertexArray VL_0 = null;									// ось
            VertexArray VL_1 = null;									// внешний марш
            Point3d Pc0 = new Point3d();
            // Any SIDE other than "R", including an empty value, takes the left-hand branch.
            bool right = s == "R";
            if (right)				// справа
            {
                // On the right the centre Pc0 lies lfRc beyond P1 on the x axis and the angles run
                // from PI down to PI - lfAng, so the bulge is negated. Each arc is stored as two
                // vertices of half the turn each, which is why gAngBulg gets 0.5 * lfAng.
                Pc0 = new Point3d(P1); Pc0.x += lfRc;
                System.Double dAngBulg = -Main.gAngBulg(0.5 * lfAng);
                Point3d Pc1 = Main.polar(Pc0, Math.PI - 0.5 * lfAng, lfRc);
                Point3d Pc2 = Main.polar(Pc0, Math.PI - lfAng, lfRc);
                VL_1 = new VertexArray(new Vertex(P1, Pc1, dAngBulg)); VL_1.append(Pc2, dAngBulg);
                Point3d Pb1 = Main.polar(Pc0, Math.PI - 0.5 * lfAng, lfRc + U_marsh);
                Point3d Pb2 = Main.polar(Pc0, Math.PI - lfAng, lfRc + U_marsh);
                VL_0 = new VertexArray(new Vertex(P0, Pb1, dAngBulg)); VL_0.append(Pb2, dAngBulg);

                // On this side VL_1 is the inner edge at radius lfRc and VL_0 the outer edge at
                // lfRc + U_marsh; the right stringer line lies wstr_right outside the inner edge
                // and the left one lies wstr_left inside the outer edge.
                Point3d Pa1 = Main.polar(Pc0, Math.PI - 0.5 * lfAng, lfRc + wstr_right);
                Point3d Pa2 = Main.polar(Pc0, Math.PI - lfAng, lfRc + wstr_right);
                VL_r.append(new Vertex(Pw1, Pa1, dAngBulg));
                VL_r.append(Pa2, dAngBulg);

                Point3d Pa3 = Main.polar(Pc0, Math.PI - 0.5 * lfAng, lfRc + U_marsh - wstr_left);
                Point3d Pa4 = Main.polar(Pc0, Math.PI - lfAng, lfRc + U_marsh - wstr_left);
                VL_l.append(new Vertex(P2, Pa3, dAngBulg));
                VL_l.append(Pa4, dAngBulg);
            }
            else			// слева
            {
                // Pc0 is still the origin here, so the centre moves to (-lfRc, 0) and the angles
                // run from 0 up to lfAng with a positive bulge.
                Pc0.x -= lfRc;
                System.Double dAngBulg = Main.gAngBulg(0.5 * lfAng);
                Point3d Pc1 = Main.polar(Pc0, 0.5 * lfAng, lfRc);
                Point3d Pc2 = Main.polar(Pc0, lfAng, lfRc);
                VL_0 = new VertexArray(new Vertex(P0, Pc1, dAngBulg)); VL_0.append(Pc2, dAngBulg);
                Point3d Pb1 = Main.polar(Pc0, 0.5 * lfAng, lfRc + U_marsh);
                Point3d Pb2 = Main.polar(Pc0, lfAng, lfRc + U_marsh);
                VL_1 = new VertexArray(new Vertex(P1, Pb1, dAngBulg)); VL_1.append(Pb2, dAngBulg);

                // The roles swap on this side: VL_0 is the inner edge, so the left stringer line
                // is the inner one at lfRc + wstr_left and the right one lies wstr_right inside
                // the outer edge VL_1.
                Point3d Pa1 = Main.polar(Pc0, 0.5 * lfAng, lfRc + wstr_left);
                Point3d Pa2 = Main.polar(Pc0, lfAng, lfRc + wstr_left);
                VL_l.append(new Vertex(P2, Pa1, dAngBulg)); VL_l.append(Pa2, dAngBulg);

                Point3d Pa3 = Main.polar(Pc0, 0.5 * lfAng, lfRc + U_marsh - wstr_right);
                Point3d Pa4 = Main.polar(Pc0, lfAng, lfRc + U_marsh - wstr_right);
                VL_r.append(new Vertex(Pw1, Pa3, dAngBulg)); VL_r.append(Pa4, dAngBulg);
            }

            // замкнутые контуры марша
            VertexArray VL_O = new VertexArray(new Vertex(VL_0.getVertex(0).p1, VL_1.getVertex(0).p1));	// верхний край
            VL_O.append(VL_1);
            VL_O.append(VL_0.getVertex(-1).p2);
            VL_O.append(VL_0.reverse());

            // VL_I is closed: a chord joining the starts of the left and right stringer lines,
            // then the right line, the end point of the left line, and the left line reversed; it
            // is stored under OUTL as built and, normalized, as the local outline of segment 0.
            VertexArray VL_I = new VertexArray(new Vertex(VL_l.getVertex(0).p1, VL_r.getVertex(0).p1));	// нижний край
            VL_I.append(VL_r);
            VL_I.append(VL_l.getVertex(-1).p2);
            VL_I.append(VL_l.reverse());

            System.Double m_gap_l = 0, m_gap_r = 0;							        // отступы
            ql.lobjGet(new[] { "DEFAULT", "RAIL", "HRD_FREE" }, ref m_gap_l);			    // зазор слева
            ql.lobjGet(new[] { "DEFAULT", "COURSE", "WALK_D" }, ref m_gap_r);			    // зазор справа

            // The summed offsets move the inner stringer line (VL_r on the right, VL_l on the
            // left) onto the walking line; the sign follows the side, so a sum of 300 gives -300
            // on the right and +300 on the left.
            VertexArray VS = new VertexArray(right ? VL_r : VL_l).offset(right ? -(m_gap_l + m_gap_r) : m_gap_l + m_gap_r);		// обходной путь 

            // The radius of the walking line is the inner radius plus both offsets plus the inner
            // stringer width; the landing cut rays use the same radius, so the two must be kept in
            // step.
            System.Double R = lfRc + m_gap_l + m_gap_r + (right ? wstr_right : wstr_left);
            // With a landing, the spindle is sized for the turn minus the landing DIR angle and
            // gets 1 as its last argument, otherwise for the full turn with 0. A null or
            // non-directory result, or a missing or zero NA, aborts the calculation.
            DataItem di_3d_spindle = cpl_stair_calc_spindle_prop(obj, c, lfAng - (landing_type.HasValue ? landing_dir : 0), R, landing_type.HasValue ? 1 : 0);
            if (di_3d_spindle == null || !di_3d_spindle.isDir()) return null;

            System.Int32 NA = 0;
            if (!di_3d_spindle.get("NA", ref NA) || NA == 0) return null;				// число шагов

            // разбивка пути на ступени
            VertexArray VS_1 = null;
            VertexArray VS_0 = null;
            VertexArray VS_2 = null;

            int STEP_COUNT = NA;										                // число ступеней
            // Without a landing STEP_COUNT stays NA, the whole walking line becomes VS_0, and VS_1
            // and VS_2 stay null.
            if (landing_type.HasValue)
            {
                System.Double ang = 0;
                // A missing or zero per-step angle is replaced by 1, which keeps the division
                // below finite.
                if (!di_3d_spindle.get("ANG", ref ang) || ang == 0)                 // угол поворота
                    ang = 1;

                // The cast truncates: landing_angle 1.0 with ang 0.3 gives 3 treads before the
                // landing and angCut 0.9, and that rounded angle, not landing_angle, is written
                // back as the landing ANGLE.
                STEP_COUNT = (Int32)(landing_angle / ang);					        // уменьшенное число ступеней

                // обрезка пути
                System.Double angCut = STEP_COUNT * ang;
                // Two rays of length R from the centre, at angCut and at angCut + landing_dir, are
                // mirrored about PI on the right side. They mark where the landing begins and ends
                // and reach the walking line because R is its radius.
                Vertex dg1 = new Vertex(Pc0, Main.polar(Pc0, right ? Math.PI - angCut : angCut, R));		// начало площадки
                Vertex dg2 = new Vertex(Pc0, Main.polar(Pc0, right ? Math.PI - (angCut + landing_dir) : angCut + landing_dir, R));

                // The first intersections q1 and q2 split VS into three pieces: VS_0 up to the
                // landing, VS_1 across it and VS_2 after it.
                Point3d q1 = VS.intersectWith(new VertexArray(dg1), VertexIntFlag.ExtendThis).getPt(0);
                Point3d q2 = VS.intersectWith(new VertexArray(dg2), VertexIntFlag.ExtendThis).getPt(0);
                VS_1 = Main.gVlCut(VS, q1, q2);
                VS_0 = Main.gVlCut(VS, VS.getVertex(0).p1, q1);
                VS_2 = Main.gVlCut(VS, q2, VS.getVertex(-1).p2);
                obj.set(new object[] { "C", c, "LANDING", landing_type, "ANGLE" }, angCut);            // угол поворота под площадку 
            }
            else
                VS_0 = new VertexArray(VS);

            // параметры ступеней

            DataItem di_seg = new DataItem();
            System.Double m_seg_thick = 0;
            // S is the rise per tread; the spindle container is stored under PROP so the result
            // carries the step count and rise with the geometry.
            di_3d_spindle.get("S", ref m_seg_thick);

            di_seg.set("PROP", di_3d_spindle);

            // dH is the first tread height: 0 when the start follows the angle, otherwise one
            // rise, and it grows by S after each tread, so S = 0.18 gives 0.18, 0.36 and 0.54 for
            // the first three treads.
            System.Double dH = f_start_angle ? 0 : m_seg_thick;

            // разбивка на вертикальные участки и ступени

            Vertex2Array VS_n = new Vertex2Array();
            // For the part before the landing, the number of divisions is the reduced step count
            // when a landing exists, and otherwise the full count NA; the part after the landing
            // gets the remaining NA minus STEP_COUNT steps and the landing tread.
            VS_n.append(cpl.g_vl_divide_arc(VS_0, STEP_COUNT));        // ступени до площадки

            // площадка
            if (VS_1 != null)
                VS_n.append(VS_1);

            // ступени после площадки
            if (VS_2 != null)
                VS_n.append(cpl.g_vl_divide_arc(VS_2, NA - STEP_COUNT - 1));

            // Treads are numbered from 1 because STEP 0 is kept for the extra riser before the
            // first tread; the landing piece is one element of VS_n and so takes one iteration.
            for (System.Int32 i = 1; i <= VS_n.len(); ++i)
            {
                VertexArray VS_arc = VS_n.getVertexArray(i - 1).norm();
                System.Double ang1 = Main.angle(VS_arc.getVertex(0).p1, Pc0);
                System.Double ang2 = Main.angle(VS_arc.getVertex(-1).p2, Pc0);

                // Each ray starts U_marsh along the angle to the centre, with negative distance,
                // and ends at Pc0. Intersected with the stringer lines, the rays give P1_p and
                // P4_p on the left line and P2_p and P3_p on the right line, at the tread's start
                // and end.
                Vertex VS1 = new Vertex(Main.polar(VS_arc.getVertex(0).p1, ang1, -U_marsh), Pc0);            // продолжение
                Vertex VS2 = new Vertex(Main.polar(VS_arc.getVertex(-1).p2, ang2, -U_marsh), Pc0);

                Point3d P1_p = VL_l.intersectWith(new VertexArray(VS1), VertexIntFlag.ExtendThis).getPt(0);
                Point3d P2_p = VL_r.intersectWith(new VertexArray(VS1), VertexIntFlag.ExtendThis).getPt(0);
                Point3d P3_p = VL_r.intersectWith(new VertexArray(VS2), VertexIntFlag.ExtendThis).getPt(0);
                Point3d P4_p = VL_l.intersectWith(new VertexArray(VS2), VertexIntFlag.ExtendThis).getPt(0);

                VS1 = new Vertex(P1_p, P2_p);
                VS2 = new Vertex(P3_p, P4_p);

                // VS_true and VS_false are the right and left stringer arcs between those points;
                // VS_fill closes them with the two radial chords into the visible tread outline.
                VertexArray VS_true = Main.gVlCut(VL_r, P2_p, P3_p);                               // участок правой стороны
                VertexArray VS_false = Main.gVlCut(VL_l, P1_p, P4_p);                               // участок левой стороны

                // корректировка по наклонной грани ступени
                VertexArray VLb_right = new VertexArray(VS_true);
                VertexArray VLb_left = new VertexArray(VS_false);
                VertexArray VL_hidden = new VertexArray(VS_true);
                VertexArray VLi_hidden = new VertexArray(VS_false);
                VertexArray VS_fill = new VertexArray(new Vertex(P1_p, P2_p));
                VS_fill.append(VS_true);
                VS_fill.append(P4_p);
                VS_fill.append(VS_false.reverse());

                VertexArray VS_cover = null;                    // нижняя грань
                VertexArray VS_view = null;
                VertexArray VSS = null;

                // The end chord VS2 is offset by the tread width W and intersected near P3_p and
                // P4_p, using the stringer vertex that gVxSearch finds for each point. Each hidden
                // edge uses the flight edge line when the cover point lies on it, else the
                // stringer line extended to that point. A last tread whose end follows the angle
                // skips this.
                if (W != 0)
                {
                    if (i != VS_n.len() || !f_end_angle)
                    {
                        Vertex VS1_cover = new Vertex(VS2).offset(W);
                        Point3d P1_c = new Point3d();
                        Point3d P2_c = new Point3d();

                        Vertex o3d_p1 = new Vertex();
                        if (Main.gVxSearch(VL_r, P3_p, ref o3d_p1)) VS1_cover.intNear(o3d_p1, P3_p, ref P1_c);
                        if (Main.gVxSearch(VL_l, P4_p, ref o3d_p1)) VS1_cover.intNear(o3d_p1, P4_p, ref P2_c);

                        VL_hidden = Main.gVlCut(VL_1.isPoint(P1_c) ? VL_1 : new VertexArray(VL_r).setEndPoint(P1_c), P2_p, P1_c);
                        VLi_hidden = Main.gVlCut(VL_0.isPoint(P2_c) ? VL_0 : new VertexArray(VL_l).setEndPoint(P2_c), P1_p, P2_c);

                        VS_cover = new VertexArray(VS1);
                        VS_cover.append(VL_hidden);
                        VS_cover.append(P2_c);
                        VS_cover.append(VLi_hidden.reverse());
                    }
                }

                // The same construction with the full width Wtot forms the view outline and
                // overwrites the hidden edges. When there is no gap, or for a last tread that
                // follows the angle, the view is the cover outline or, if none was built, VS_fill.
                if (Wtot != W)
                {
                    if (i != VS_n.len() || !f_end_angle)
                    {
                        Vertex VS2_cover = new Vertex(VS2).offset(Wtot);

                        Point3d P3_c = new Point3d();
                        Point3d P4_c = new Point3d();

                        Vertex o3d_p2 = new Vertex();
                        if (Main.gVxSearch(VL_r, P3_p, ref o3d_p2)) VS2_cover.intNear(o3d_p2, P3_p, ref P3_c);
                        if (Main.gVxSearch(VL_l, P4_p, ref o3d_p2)) VS2_cover.intNear(o3d_p2, P4_p, ref P4_c);

                        VL_hidden = Main.gVlCut(VL_1.isPoint(P3_c) ? VL_1 : new VertexArray(VL_r).setEndPoint(P3_c), P2_p, P3_c);
                        VLi_hidden = Main.gVlCut(VL_0.isPoint(P4_c) ? VL_0 : new VertexArray(VL_l).setEndPoint(P4_c), P1_p, P4_c);

                        VS_view = new VertexArray(VS1);        // внешняя грань
                        VS_view.append(VL_hidden);
                        VS_view.append(P4_c);
                        VS_view.append(VLi_hidden.reverse());
                    }
                    else
                        VS_view = new VertexArray(VS_cover != null ? VS_cover : VS_fill);
                }
                else
                    VS_view = new VertexArray(VS_cover != null ? VS_cover : VS_fill);

                // заглушаем видимую область первой ступени, если нет скоса площадки
                if (i == 1 && !f_start_angle && W_INTER != 0)
                {
                    Vertex V_dg1 = new Vertex(VS1).offset(-W);

                    Point3d Pv1 = new Point3d();
                    Point3d Pv2 = new Point3d();

                    Vertex o3dv_p1 = new Vertex();
                    if (Main.gVxSearch(VL_l, P1_p, ref o3dv_p1)) V_dg1.intNear(o3dv_p1, P1_p, ref Pv1);
                    if (Main.gVxSearch(VL_r, P2_p, ref o3dv_p1)) V_dg1.intNear(o3dv_p1, P2_p, ref Pv2);

                    Vertex V_dg2 = new Vertex(VS1).offset(-(W + W_INTER));

                    Point3d Pv4 = new Point3d();
                    Point3d Pv5 = new Point3d();

                    Vertex o3dv_p2 = new Vertex();
                    if (Main.gVxSearch(VL_r, P2_p, ref o3dv_p2)) V_dg2.intNear(o3dv_p2, P2_p, ref Pv4);
                    if (Main.gVxSearch(VL_l, P1_p, ref o3dv_p2)) V_dg2.intNear(o3dv_p2, P1_p, ref Pv5);

                    VertexArray VSSvertex = Main.gVlCut(VL_1.isPoint(Pv4) ? VL_1 : new VertexArray(VL_r).setEndPoint(Pv4), Pv2, Pv4);
                    VertexArray VSSiv = Main.gVlCut(VL_0.isPoint(Pv5) ? VL_0 : new VertexArray(VL_l).setEndPoint(Pv5), Pv1, Pv5);

                    VSS = new VertexArray(new Vertex(Pv1, Pv2));
                    VSS.append(VSSvertex);
                    VSS.append(Pv5);
                    VSS.append(VSSiv.reverse());

                    di_seg.set(new object[] { "STEP", 0, "RISER" }, VSS);                                                                                // ступень, закрывающая просвет над косоугольной площадкой
                    di_seg.set(new object[] { "STEP", 0, "HEIGHT" }, 0.0);
                }

                // вставляем заглушку над ступенью
                if (W_INTER != 0)
                {
                    if (i != VS_n.len() || !f_end_angle)
                    {
                        Vertex VS1_cover = new Vertex(VS2).offset(W);

                        Point3d Pz1 = new Point3d();
                        Point3d Pz2 = new Point3d();

                        Vertex ov_p1 = new Vertex();
                        if (Main.gVxSearch(VL_l, P1_p, ref ov_p1)) VS1_cover.intNear(ov_p1, P1_p, ref Pz1);
                        if (Main.gVxSearch(VL_r, P2_p, ref ov_p1)) VS1_cover.intNear(ov_p1, P2_p, ref Pz2);

                        Vertex VS2_cover = new Vertex(VS2).offset(W + W_INTER);

                        Point3d Pz4 = new Point3d();
                        Point3d Pz5 = new Point3d();

                        Vertex ov_p2 = new Vertex();
                        if (Main.gVxSearch(VL_r, P3_p, ref ov_p2)) VS2_cover.intNear(ov_p2, P3_p, ref Pz4);
                        if (Main.gVxSearch(VL_l, P4_p, ref ov_p2)) VS2_cover.intNear(ov_p2, P4_p, ref Pz5);

                        VertexArray VSSvertex = Main.gVlCut(VL_1.isPoint(Pz4) ? VL_1 : new VertexArray(VL_r).setEndPoint(Pz4), Pz2, Pz4);
                        VertexArray VSSiv = Main.gVlCut(VL_0.isPoint(Pz5) ? VL_0 : new VertexArray(VL_l).setEndPoint(Pz5), Pz1, Pz5);

                        VSS = new VertexArray(new Vertex(Pz1, Pz2));
                        VSS.append(VSSvertex);
                        VSS.append(Pz5);
                        VSS.append(VSSiv.reverse());
                    }
                    else
                        VSS = null;
                }

                // контуры струн с учетом подступенка
                if (W != 0 || W_INTER != 0)
                {
                    Vertex V_dg1 = new Vertex(VS1).offset(-(W + W_INTER));
                    Vertex V_dg2 = new Vertex(VS2).offset(W + W_INTER);

                    Point3d PV1_p = cpl.g_vx_int_vl_near(V_dg1, VL_l, P1_p);
                    Point3d PV2_p = cpl.g_vx_int_vl_near(V_dg1, VL_r, P2_p);

                    Point3d PV3_p = cpl.g_vx_int_vl_near(V_dg2, VL_r, P3_p);
                    Point3d PV4_p = cpl.g_vx_int_vl_near(V_dg2, VL_l, P4_p);

                    if (PV1_p != null && PV2_p != null && PV3_p != null && PV4_p != null)
                    {
                        VLb_right = VL_r.isPoint(PV2_p) && VL_r.isPoint(PV3_p) ? Main.gVlCut(VL_r, PV2_p, PV3_p) : new VertexArray(new Vertex(PV2_p, PV3_p));
                        VLb_left = VL_l.isPoint(PV1_p) && VL_l.isPoint(PV4_p) ? Main.gVlCut(VL_l, PV1_p, PV4_p) : new VertexArray(new Vertex(PV1_p, PV4_p));
                    }
                }

                // вставляем матрицы в базу данных
                di_seg.set(new object[] { "STEP", i, "VIS" }, VS_fill.norm());
                if (VS_cover != null) di_seg.set(new object[] { "STEP", i, "INVIS" }, VS_cover.norm());
                if (VS_view != null) di_seg.set(new object[] { "STEP", i, "VL" }, VS_view.norm());
                if (VSS != null) di_seg.set(new object[] { "STEP", i, "RISER" }, VSS.norm());

                di_seg.set(new object[] { "STEP", i, "A1" }, P2_p.distanceTo(P3_p));                            // длина касательных
                di_seg.set(new object[] { "STEP", i, "A2" }, P1_p.distanceTo(P4_p));
                di_seg.set(new object[] { "STEP", i, "HEIGHT" }, dH);                                        // координата по Z

                // полный контур струн
                di_seg.set(new object[] { "STEP", i, "STRING", "TOP", "RIGHT" }, VS_true.norm());
                di_seg.set(new object[] { "STEP", i, "STRING", "TOP", "LEFT" }, VS_false.norm());

                di_seg.set(new object[] { "STEP", i, "STRING", "BOT", "RIGHT" }, VLb_right.norm());
                di_seg.set(new object[] { "STEP", i, "STRING", "BOT", "LEFT" }, VLb_left.norm());

                di_seg.set(new object[] { "STEP", i, "STRING", "STEP", "RIGHT" }, VL_hidden.norm());
                di_seg.set(new object[] { "STEP", i, "STRING", "STEP", "LEFT" }, VLi_hidden.norm());

                // признак ступени на площадке
                if (VS_1 != null && VS_arc.getVertex(0).p1.Equals(VS_1.getVertex(0).p1))
                {
                    obj.set(new object[] { "C", c, "LANDING", landing_type, "HEIGHT" }, dH);		        // высота площадки
                    di_seg.set(new object[] { "STEP", i, "IS_LANDING" }, true);
                }
                dH += m_seg_thick;
            }

            // струны
            System.Double wstr_cut = 0;
            // The section offset wstr_cut is read only when a stringer exists and BEAM/MOUNT is
            // LADDER or STRING; otherwise it stays 0.
            if (wstr_left != 0 || wstr_right != 0)
            {
                string strMount = "";
                di.get(new[] { "BEAM", "MOUNT" }, ref strMount);
                if (strMount == "LADDER" || strMount == "STRING")
                    ql.lobjGet(new object[] { "DEFAULT", "BEAM", strMount, "WIDTH" }, ref wstr_cut);		    // отступ сечения балки от укрепления струны
            }

            // контуры струн
            if (wstr_left != 0 && wstr_left != wstr_cut)
            {
                // VL_0 always starts at P0 and VL_1 at P1, so they are the left and right flight
                // edges. Each stringer outline offsets its edge by wstr_cut, positive on the left
                // and negative on the right, and is skipped when that side has no stringer or its
                // width equals wstr_cut.
                VertexArray VSLeft = new VertexArray(VL_0);

                VSLeft.offset(wstr_cut);
                di_seg.set(new[] { "LEFT", "VL_STRING" }, VSLeft);
            }
            if (wstr_right != 0 && wstr_right != wstr_cut)
            {
                VertexArray VSRight = new VertexArray(VL_1);
                VSRight.offset(-wstr_cut);
                di_seg.set(new[] { "RIGHT", "VL_STRING" }, VSRight);
            }

            // контуры площадочных элементов
            di_seg.set(new[] { "LEFT", "VL" }, VL_l);
            di_seg.set(new[] { "RIGHT", "VL" }, VL_r);
            di_seg.set(new[] { "LEFT", "VL0" }, VL_0);
            di_seg.set(new[] { "RIGHT", "VL0" }, VL_1);

            // общий контур лестницы
            di_seg.set("OUTL", VL_I);
            // The next entry, WALK, keeps the uncut walking line VS rather than the landing-split
            // pieces.
            di_seg.set(new object[] { "SEGM", 0, "LOCAL", "OUTL" }, VL_I.norm());

            // обходный путь лестницы
            di_seg.set("WALK", new Vertex2Array(VS));


            // итоговый контейнер
            return di_seg;
        }
    }
}
