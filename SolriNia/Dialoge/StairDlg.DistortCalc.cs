/*
 * Builds the per-step data for course c of a stair whose steps are distorted. Course settings and
 * defaults are read from obj, and the LEFT and RIGHT edge lines, the walking line and the optional
 * incision vertices are read from erg. The walking line is split into NA pieces, and for each
 * piece the code picks two points, MP1 and MP2, on the edge lines or on fillet centres. It writes
 * these with PX1 and PX2 into one shared DataItem and passes it to cpl_stair_calc_step_data.
 * Results are stored in erg under STEP with their heights. cpl_stair_calc_course_incision must run
 * before the step loops, because it supplies the piece counts and spacings used near incisions.
 */
using SolriNia.Basics;
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class StairDlg : CplForm
    {
        /// <summary>
        /// Returns false only when obj or erg is null, or when course c is missing or not a
        /// directory. Otherwise it returns true, even when ctype is not LIN, P4 or P2; in that case
        /// erg receives PROP but no STEP entries.
        /// </summary>
        public static bool cpl_stair_calc_course_distort(DtaFilePointer obj, ref DataItem erg, int c)
        {
            if (obj == null || erg == null)
            {
                return false;
            }

            string ctype = cpl_stair_segment_ctype(obj, c);
            string method = "";
            obj.lobjGet(new string[] { "DEFAULT", "DISTORT", "METHOD" }, ref method);

            // The EVOLUTE method is delegated only for P4 and P2 courses. A LIN course, or any
            // other type, falls through to the distort calculation even when the method is
            // EVOLUTE.
            if (method == "EVOLUTE")
            {
                if (ctype == "P4" || ctype == "P2")
                {
                    return cpl_stair_calc_course_evolute(obj, ref erg, c);
                }
            }

            DataItem i = obj.get(new object[] { "C", c });

            if (i == null || !i.isDir())
            {
                return false;
            }

            double h = 0;

            bool a_start = false;
            bool a_end = false;

            i.get("HEIGHT", ref h);

            string echk1 = "";
            string echk2 = "";

            // Each flag is true only when the key exists and its value is exactly "A". A missing
            // key gives false.
            a_start = i.get(new string[] { "START", "STEP" }, ref echk1) && echk1 == "A";
            a_end = i.get(new string[] { "END", "STEP" }, ref echk2) && echk2 == "A";

            double default_a_min = 0;
            double default_a_max = 0;
            double default_s_min = 0;
            double default_s_max = 0;

            double radial_distort = 0;

            double u_default = 0;
            bool u_inter = false;
            double u_thickness = 0;

            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A_MIN" }, ref default_a_min);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A_MAX" }, ref default_a_max);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_MIN" }, ref default_s_min);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_MAX" }, ref default_s_max);

            // A RADIAL value set on the course wins. The DEFAULT value is read only when the
            // course has none.
            if (!i.get(new string[] { "DISTORT", "RADIAL" }, ref radial_distort))
            {
                obj.lobjGet(new string[] { "DEFAULT", "DISTORT", "RADIAL" }, ref radial_distort);
            }

            obj.lobjGet(new string[] { "DEFAULT", "STEP", "U" }, ref u_default);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_INTER" }, ref u_inter);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_THICK" }, ref u_thickness);

            // OFFSET includes the thickness only when S_INTER is set. For example, U 300 and
            // S_THICK 40 give 340 with S_INTER and 300 without it. U itself is always passed
            // unchanged.
            double u = u_inter ? u_default + u_thickness : u_default;

            VertexArray left = new VertexArray();
            VertexArray right = new VertexArray();
            VertexArray way = new VertexArray();
            Vertex vx_incision_start = new Vertex();
            Vertex vx_incision_end = new Vertex();

            erg.get(new string[] { "LEFT", "VL" }, ref left);
            erg.get(new string[] { "RIGHT", "VL" }, ref right);

            Vertex2Array way_t = new Vertex2Array();

            // Only the first walking line in WALK is used. When WALK is missing or empty, way
            // stays an empty VertexArray.
            if (erg.get("WALK", ref way_t) && way_t.len() > 0)
            {
                way = way_t.getVertexArray(0);
            }

            // A missing incision vertex is turned into null, which is how
            // cpl_stair_calc_course_incision knows to skip that end.
            if (!erg.get(new string[] { "INCISION", "START", "VX" }, ref vx_incision_start))
            {
                vx_incision_start = null;
            }

            if (!erg.get(new string[] { "INCISION", "END", "VX" }, ref vx_incision_end))
            {
                vx_incision_end = null;
            }

            // One DataItem is shared by every step of the course. The keys set here stay the same
            // for all steps, while PX1, PX2, MP1 and MP2 are overwritten on each pass of the step
            // loops.
            DataItem data = new DataItem();

            data.set("LEFT", left);
            data.set("RIGHT", right);
            data.set("S_THICK", u_thickness);
            data.set("U", u_default);
            data.set("OFFSET", u);
            data.set("IS_A_START", a_start);
            data.set("IS_A_END", a_end);

            // From the result, A is the value passed on as step depth and to the incision helper,
            // NA is the number of walking-line pieces, and S is the height added per step.
            DataItem prop = cpl_stair_calc_s1(c, h, way, default_s_max, default_s_min, default_a_max, default_a_min, a_start, a_end);

            int n = 0;
            int n_in_walkway = 0;
            double a = 0;
            double s = 0;

            prop.get("N", ref n);
            prop.get("A", ref a);
            prop.get("NA", ref n_in_walkway);
            prop.get("S", ref s);
            // PROP is stored before any branch runs, so it is present even when no steps are
            // produced.
            erg.set("PROP", prop);

            data.set("A", a);
            data.set("IS_RISER_END", true);

            // Each piece is a VertexArray. Its first p1 and last p2 become PX1 and PX2 for that
            // step.
            Vertex2Array ded = cpl.g_vl_divide1(new VertexArray(way), n_in_walkway);

            int incision_start_n = 0;
            int incision_end_n = 0;
            bool incision_start_s = false;
            bool incision_end_s = false;
            double incision_start_d = 0;
            double incision_end_d = 0;

            // Fills the incision counts, sides and spacings. They stay 0 or false when there is no
            // incision vertex, which turns off the incision cases in the loops.
            cpl_stair_calc_course_incision(
                obj
                , way
                , vx_incision_start
                , vx_incision_end
                , a
                , ref incision_start_n
                , ref incision_end_n
                , ref incision_start_s
                , ref incision_end_s
                , ref incision_start_d
                , ref incision_end_d
            );

            // In a straight course, every MP point not moved by an incision is the lotp of px1 and
            // px2 on the first vertex of left.
            if (ctype == "LIN")
            {
                double dis = 0;
                DataItem erg2 = null;

                // Step heights start at s, because an extra step 0 at height 0 is added when the
                // start is not an "A" step. When a_start is set, heights start at 0.
                dis = a_start ? 0 : s;

                int j;
                VertexArray ewv;
                DalreLor.Point3d px1, px2, mp1, mp2;
                DataItem t;

                for (j = 0; j < ded.len(); j++)
                {
                    ewv = ded.getVertexArray(j);
                    px1 = ewv.getVertex(0).p1;
                    px2 = ewv.getVertex(-1).p2;

                    data.set("PX1", px1);
                    data.set("PX2", px2);

                    mp1 = left.getVertex(0).lotp(px1);
                    mp2 = left.getVertex(0).lotp(px2);

                    // For the first incision_start_n pieces, MP points move along the
                    // incision-side edge line (left when incision_start_s is true) in steps of
                    // incision_start_d. If pointAtDist fails, the end point of that line is used.
                    // For the last of these pieces mp2 keeps its projection. Example with n 3 and
                    // d 50: mp1/mp2 are at 0/50, then 50/100, then 100/projection.
                    if (j < incision_start_n)
                    {
                        if (!(incision_start_s ? left : right).pointAtDist(ref mp1, (j * incision_start_d)))
                        {
                            mp1 = (incision_start_s ? left : right).getVertex(-1).p2;
                        }

                        if (j + 1 < incision_start_n)
                        {
                            if (!(incision_start_s ? left : right).pointAtDist(ref mp2, ((j + 1) * incision_start_d)))
                            {
                                mp2 = (incision_start_s ? left : right).getVertex(-1).p2;
                            }
                        }
                    }
                    else if (n_in_walkway - 1 - j - 1 < incision_end_n && incision_end_n > 0)
                    {
                        // The outer condition covers the last incision_end_n + 1 pieces. Example
                        // with NA 10 and incision_end_n 2: pieces 7, 8 and 9. mp1 moves only for
                        // pieces 8 and 9, at 2d and d. mp2 moves for all three, at 2d, d and 0, so
                        // neighbouring pieces share points.
                        if (n_in_walkway - 1 - j < incision_end_n)
                        {
                            // The edge line is reversed so that distances are measured from its
                            // end. On failure the fallback is the start of the line that was not
                            // reversed.
                            if (!(incision_end_s ? left : right).reverse().pointAtDist(ref mp1, ((n_in_walkway - j) * incision_end_d)))
                            {
                                mp1 = (incision_end_s ? left : right).getVertex(0).p1;
                            }
                        }

                        if (!(incision_end_s ? left : right).reverse().pointAtDist(ref mp2, ((n_in_walkway - 1 - j) * incision_end_d)))
                        {
                            mp2 = (incision_end_s ? left : right).getVertex(0).p1;
                        }
                    }

                    data.set("MP1", mp1);
                    data.set("MP2", mp2);

                    // Only the last walking-line piece of a course ending in an "A" step loses its
                    // end riser. Because this happens on the final piece, the shared flag does not
                    // reach earlier steps.
                    if (j == n_in_walkway - 1)
                    {
                        if (a_end)
                        {
                            data.set("IS_RISER_END", false);
                        }
                    }

                    // The riser-only step is built from t, so IS_RISER_START_ONLY is set on t and
                    // not on data. It is stored as STEP 0 with height 0.
                    if (j == 0 && !a_start)
                    {
                        t = new DataItem(data);

                        t.set("IS_RISER_START_ONLY", true);

                        if ((erg2 = cpl_stair_calc_step_data(t)) != null)
                        {
                            erg.set(new object[] { "STEP", 0 }, erg2);
                            erg.set(new object[] { "STEP", 0, "HEIGHT" }, 0.0);
                        }
                    }

                    // Piece j is stored as STEP j+1 because index 0 is reserved for the riser-only
                    // step.
                    if ((erg2 = cpl_stair_calc_step_data(data)) != null)
                    {
                        erg.set(new object[] { "STEP", (j + 1) }, erg2);
                        erg.set(new object[] { "STEP", (j + 1), "HEIGHT" }, dis);
                    }

                    // The height advances even when no step data was produced, so STEP heights
                    // stay tied to j.
                    dis += s;

                    double c1 = 0;

                    // A step is marked IS_DISTORT when its result has an A1 or A2 value.
                    if (erg2 != null && (erg2.get("A1", ref c1) || erg2.get("A2", ref c1)))
                    {
                        erg.set(new object[] { "STEP", (j + 1), "IS_DISTORT" }, true);
                    }
                }
            }
            else if (ctype == "P4")
            {
                // For a P4 course, the side named by the first SEGM entry (after sorting its keys)
                // chooses the lines. "R" uses left as the projection line vl and right as the line
                // to fillet. Any other value, including an empty one, swaps the two.
                double radial = radial_distort;

                string radial_side = "";
                object[] he = { };

                if (obj.dir(new object[] { "C", c, "SEGM" }, ref he) && he.Length > 0)
                {
                    // Array.Sort on object[] needs keys that can be compared with each other.
                    System.Array.Sort(he);
                    obj.get(new object[] { "C", c, "SEGM", he[0], "SIDE" }, ref radial_side);
                }

                VertexArray vl = new VertexArray(radial_side == "R" ? left : right);

                Vertex plt = null;
                Vertex prt = null;
                DalreLor.Point3d cb = null;

                VertexArray fw = new VertexArray(radial_side == "R" ? right : left);

                // The fillet length is capped by both vertex lengths of fw. For example, radial
                // 500 with bulgLen 400 and 600 gives 400.
                double fw_len = System.Math.Min(radial, System.Math.Min(fw.getVertex(0).bulgLen(), fw.getVertex(1).bulgLen()));
                VertexArray fw_fil = DalreLor.Main.gVlFillet(fw, fw_len);

                // cb is the centre of the second fillet vertex. It is the single point that pieces
                // in the turn share as MP.
                cb = fw_fil.getVertex(1).center();
                // plt and prt are the straight parts of the walking line: from its start to the
                // lotp of the first fillet vertex end, and from the lotp of the last fillet vertex
                // start to its end.
                plt = new Vertex(way.getVertex(0).p1, (way.getVertex(0).lotp(fw_fil.getVertex(0).p2)));
                prt = new Vertex(way.getVertex(-1).lotp(fw_fil.getVertex(-1).p1), way.getVertex(-1).p2);

                // d0 plays the same role as dis in the straight branch.
                double d0 = a_start ? 0 : s;

                DataItem erg2 = null;

                for (int j = 0; j < ded.len(); j++)
                {
                    VertexArray ewv = ded.getVertexArray(j);
                    DalreLor.Point3d px1 = ewv.getVertex(0).p1;
                    DalreLor.Point3d px2 = ewv.getVertex(-1).p2;

                    data.set("PX1", px1);
                    data.set("PX2", px2);

                    DalreLor.Point3d mp1 = vl.getVertex(0).lotp(px1);
                    DalreLor.Point3d mp2 = vl.getVertex(0).lotp(px2);

                    // The incision handling matches the straight branch, except that vl, not left,
                    // gives the default projections.
                    if (j < incision_start_n)
                    {
                        if (!(incision_start_s ? left : right).pointAtDist(ref mp1, j * incision_start_d))
                        {
                            mp1 = (incision_start_s ? left : right).getVertex(-1).p2;
                        }

                        if (j + 1 < incision_start_n)
                        {
                            if (!(incision_start_s ? left : right).pointAtDist(ref mp2, (j + 1) * incision_start_d))
                            {
                                mp2 = (incision_start_s ? left : right).getVertex(-1).p2;
                            }
                        }
                    }
                    else if (n_in_walkway - 1 - j - 1 < incision_end_n && incision_end_n > 0)
                    {
                        if (n_in_walkway - 1 - j < incision_end_n)
                        {
                            if (!(incision_end_s ? left : right).reverse().pointAtDist(ref mp1, (n_in_walkway - j) * incision_end_d))
                            {
                                mp1 = (incision_end_s ? left : right).getVertex(0).p1;
                            }
                        }
                        else
                        {
                            // When only mp2 moves near the end incision, mp1 is projected onto the
                            // last vertex of vl rather than the first.
                            mp1 = vl.getVertex(-1).lotp(px1);
                        }

                        if (!(incision_end_s ? left : right).reverse().pointAtDist(ref mp2, (n_in_walkway - 1 - j) * incision_end_d))
                        {
                            mp2 = (incision_end_s ? left : right).getVertex(0).p1;
                        }
                    }
                    else
                    {
                        // Pieces lying wholly in plt keep their projections on the first vertex of
                        // vl. Pieces wholly in prt use the last vertex of vl. A piece leaving plt
                        // ends at cb, a piece entering prt starts at cb, and every other piece
                        // collapses both points to cb.
                        if (!(plt.isPoint(px1) && plt.isPoint(px2)))
                        {
                            if (prt.isPoint(px1) && prt.isPoint(px2))
                            {
                                mp1 = vl.getVertex(-1).lotp(px1);
                                mp2 = vl.getVertex(-1).lotp(px2);
                            }
                            else if (plt.isPoint(px1))
                            {
                                mp2 = cb;
                            }
                            else if (prt.isPoint(px2))
                            {
                                mp1 = cb;
                                mp2 = vl.getVertex(-1).lotp(px2);
                            }
                            else
                            {
                                mp1 = (mp2 = cb);
                            }
                        }
                    }

                    data.set("MP1", mp1);
                    data.set("MP2", mp2);

                    if (j == n_in_walkway - 1)
                    {
                        if (a_end)
                        {
                            data.set("IS_RISER_END", false);
                        }
                    }

                    if (j == 0 && !a_start)
                    {
                        DataItem t = new DataItem(data);

                        t.set("IS_RISER_START_ONLY", true);

                        if ((erg2 = cpl_stair_calc_step_data(t)) != null)
                        {
                            erg.set(new object[] { "STEP", 0 }, erg2);
                            erg.set(new object[] { "STEP", 0, "HEIGHT" }, 0.0);
                        }
                    }

                    if ((erg2 = cpl_stair_calc_step_data(data)) != null)
                    {
                        erg.set(new object[] { "STEP", (j + 1) }, erg2);
                        erg.set(new object[] { "STEP", (j + 1), "HEIGHT" }, d0);
                    }

                    d0 += s;

                    double c1 = 0;

                    if (erg2 != null)
                    {
                        if (erg2.get("A1", ref c1) || erg2.get("A2", ref c1))
                        {
                            erg.set(new object[] { "STEP", (j + 1), "IS_DISTORT" }, true);
                        }
                    }
                }
            }
            else if (ctype == "P2")
            {
                // A P2 course is handled like P4 but with two turns. The fillet centres cb and cl
                // and three straight parts, plt, prt and pat, decide where MP points go.
                string radial_side = "";
                object[] he = { };

                if (obj.dir(new object[] { "C", c, "SEGM" }, ref he) && he.Length > 0)
                {
                    System.Array.Sort(he);
                    obj.get(new object[] { "C", c, "SEGM", he[0], "SIDE" }, ref radial_side);
                }

                VertexArray vl = new VertexArray(radial_side == "R" ? left : right);

                Vertex plt = null;
                Vertex prt = null;
                Vertex pat = null;

                DalreLor.Point3d cb = null;
                DalreLor.Point3d cl = null;

                VertexArray ext = null;
                VertexArray extl = null;

                VertexArray fw = new VertexArray(radial_side == "R" ? right : left);

                // The fillet length is the smallest of radial_distort, the inner LEN of SEGM 0,
                // half the inner LEN of SEGM 1, and the inner LEN of SEGM 2. For example, 500,
                // 800, 600 and 900 give 300. fw_len_t is reused as the read target for each
                // segment.
                double fw_len = radial_distort;

                double fw_len_t;

                fw_len_t = radial_distort;

                if (i.get(new object[] { "SEGM", 0, "LEN", "I" }, ref fw_len_t) && fw_len_t < fw_len)
                {
                    fw_len = fw_len_t;
                }

                if (i.get(new object[] { "SEGM", 1, "LEN", "I" }, ref fw_len_t) && 0.5 * fw_len_t < fw_len)
                {
                    fw_len = 0.5 * fw_len_t;
                }

                if (i.get(new object[] { "SEGM", 2, "LEN", "I" }, ref fw_len_t) && fw_len_t < fw_len)
                {
                    fw_len = fw_len_t;
                }

                VertexArray fw_fil = DalreLor.Main.gVlFillet(fw, fw_len);

                // cb and cl are the centres of fillet vertices 1 and 3.
                cb = fw_fil.getVertex(1).center();

                cl = fw_fil.getVertex(3).center();
                // plt is the start of the walking line up to the first fillet, prt is the middle
                // straight part on way vertex 2, and pat runs from the last fillet to the end of
                // the walking line.
                plt = new Vertex(way.getVertex(0).p1, (way.getVertex(0).lotp(fw_fil.getVertex(0).p2)));
                prt = new Vertex(way.getVertex(2).lotp(fw_fil.getVertex(2).p1), way.getVertex(2).lotp(fw_fil.getVertex(2).p2));
                pat = new Vertex(way.getVertex(-1).lotp(fw_fil.getVertex(-1).p1), way.getVertex(-1).p2);

                // ext is the walking line between plt and prt, and extl is the part between prt
                // and pat. Pieces lying in them take their MP points from cb and cl.
                ext = DalreLor.Main.gVlCut(way, plt.p2, prt.p1);
                extl = DalreLor.Main.gVlCut(way, prt.p2, pat.p1);

                double d0 = a_start ? 0 : s;

                DataItem erg2 = null;

                for (int j = 0; j < ded.len(); j++)
                {
                    VertexArray ewv = ded.getVertexArray(j);
                    DalreLor.Point3d px1 = ewv.getVertex(0).p1;
                    DalreLor.Point3d px2 = ewv.getVertex(-1).p2;

                    data.set("PX1", px1);
                    data.set("PX2", px2);

                    DalreLor.Point3d mp1 = vl.getVertex(0).lotp(px1);
                    DalreLor.Point3d mp2 = vl.getVertex(0).lotp(px2);

                    // The incision handling matches the P4 branch.
                    if (j < incision_start_n)
                    {
                        if (!(incision_start_s ? left : right).pointAtDist(ref mp1, (j * incision_start_d)))
                        {
                            mp1 = (incision_start_s ? left : right).getVertex(-1).p2;
                        }

                        if (j + 1 < incision_start_n)
                        {
                            if (!(incision_start_s ? left : right).pointAtDist(ref mp2, ((j + 1) * incision_start_d)))
                            {
                                mp2 = (incision_start_s ? left : right).getVertex(-1).p2;
                            }
                        }
                    }
                    else if (n_in_walkway - 1 - j - 1 < incision_end_n && incision_end_n > 0)
                    {
                        if (n_in_walkway - 1 - j < incision_end_n)
                        {
                            if (!(incision_end_s ? left : right).reverse().pointAtDist(ref mp1, ((n_in_walkway - j) * incision_end_d)))
                            {
                                mp1 = (incision_end_s ? left : right).getVertex(0).p1;
                            }
                        }
                        else
                        {
                            mp1 = vl.getVertex(-1).lotp(px1);
                        }

                        if (!(incision_end_s ? left : right).reverse().pointAtDist(ref mp2, ((n_in_walkway - 1 - j) * incision_end_d)))
                        {
                            mp2 = (incision_end_s ? left : right).getVertex(0).p1;
                        }
                    }
                    else if (!(plt.isPoint(px1) && plt.isPoint(px2)))
                    {
                        if (prt.isPoint(px1) && prt.isPoint(px2))
                        {
                            mp1 = vl.getVertex(1).lotp(px1);
                            mp2 = vl.getVertex(1).lotp(px2);
                        }
                        else if (pat.isPoint(px1) && pat.isPoint(px2))
                        {
                            mp1 = vl.getVertex(-1).lotp(px1);
                            mp2 = vl.getVertex(-1).lotp(px2);
                        }
                        else if (plt.isPoint(px1))
                        {
                            mp2 = cb;
                        }
                        else if (ext.isPoint(px1) && ext.isPoint(px2))
                        {
                            mp1 = mp2 = cb;
                        }
                        else if (ext.isPoint(px1) && prt.isPoint(px2))
                        {
                            mp1 = cb;
                            mp2 = vl.getVertex(1).lotp(px2);
                        }
                        else if (ext.isPoint(px1) && extl.isPoint(px2))
                        {
                            mp1 = cb;
                            mp2 = cl;
                        }
                        else if (prt.isPoint(px1) && extl.isPoint(px2))
                        {
                            mp1 = vl.getVertex(1).lotp(px1);
                            mp2 = cl;
                        }
                        else if (extl.isPoint(px1) && extl.isPoint(px2))
                        {
                            mp1 = mp2 = cl;
                        }
                        else if (pat.isPoint(px2))
                        {
                            mp1 = cl;
                            mp2 = vl.getVertex(-1).lotp(px2);
                        }
                    }

                    data.set("MP1", mp1);
                    data.set("MP2", mp2);

                    if (j == n_in_walkway - 1)
                    {
                        if (a_end)
                        {
                            data.set("IS_RISER_END", false);
                        }
                    }

                    if (j == 0 && !a_start)
                    {
                        DataItem t = new DataItem(data);

                        t.set("IS_RISER_START_ONLY", true);

                        if ((erg2 = cpl_stair_calc_step_data(t)) != null)
                        {
                            erg.set(new object[] { "STEP", 0 }, erg2);
                            erg.set(new object[] { "STEP", 0, "HEIGHT" }, 0.0);
                        }
                    }

                    if ((erg2 = cpl_stair_calc_step_data(data)) != null)
                    {
                        erg.set(new object[] { "STEP", (j + 1) }, erg2);
                        erg.set(new object[] { "STEP", (j + 1), "HEIGHT" }, d0);
                    }

                    d0 += s;

                    double c1 = 0;

                    if (erg2 != null)
                    {
                        if (erg2.get("A1", ref c1) || erg2.get("A2", ref c1))
                        {
                            erg.set(new object[] { "STEP", (j + 1), "IS_DISTORT" }, true);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Works out, for each incision vertex, how many pieces incision_*_n are moved along an
        /// edge line, with what spacing incision_*_d, and on which side incision_*_s. The outputs
        /// are left unchanged when obj is null or when both vertices are null.
        /// </summary>
        private static void cpl_stair_calc_course_incision(
            DtaFilePointer obj
            , VertexArray way
            , Vertex vx_incision_start
            , Vertex vx_incision_end
            , double a
            , ref int incision_start_n
            , ref int incision_end_n
            , ref bool incision_start_s
            , ref bool incision_end_s
            , ref double incision_start_d
            , ref double incision_end_d
            )
        {
            if (obj == null)
            {
                return;
            }

            if (vx_incision_start != null || vx_incision_end != null)
            {
                // 100 stays the minimum when DEFAULT/DISTORT/A_MIN is not set.
                double a_min = 100;

                obj.lobjGet(new string[] { "DEFAULT", "DISTORT", "A_MIN" }, ref a_min);

                if (vx_incision_start != null)
                {

                    // The start offset is only the y difference from the start of the walking
                    // line. A negative value with p2 sets the side flag, and p1 is used instead.
                    double ad1 = vx_incision_start.p2.y - way.getVertex(0).p1.y;

                    if ((incision_start_s = ad1 < 0))
                    {
                        ad1 = vx_incision_start.p1.y - way.getVertex(0).p1.y;
                    }

                    // The count is the offset divided by the room a - a_min, rounded up, and the
                    // spacing spreads the rest evenly. For example, a 250, a_min 100 and offset
                    // 400 give n = ceil(400/150) = 3 and d = (750-400)/3 ≈ 116.67.
                    incision_start_n = (int)System.Math.Ceiling((ad1) / (a - a_min));
                    incision_start_d = (incision_start_n * a - (ad1)) / incision_start_n;
                }

                if (vx_incision_end != null)
                {
                    // If the lotp of p1 does not lie on the last vertex of the walking line, the
                    // side flag is set and p2 is used. The offset is then measured back from the
                    // end of the walking line.
                    DalreLor.Point3d tp = way.getVertex(-1).lotp(vx_incision_end.p1);

                    if ((incision_end_s = !way.getVertex(-1).isPoint(tp)))
                    {
                        tp = way.getVertex(-1).lotp(vx_incision_end.p2);
                    }

                    double ad1 = way.getVertex(-1).p2.distanceTo(tp);
                    incision_end_n = (int)System.Math.Ceiling(ad1 / (a - a_min));
                    incision_end_d = (incision_end_n * a - ad1) / incision_end_n;
                }
            }
        }
    }
}
