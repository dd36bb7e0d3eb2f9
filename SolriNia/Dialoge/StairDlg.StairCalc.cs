/*
 * Lays out a stair one segment at a time. The "C" entries of the data file are walked in ascending
 * key order. Flights (COURSE, SPINDLE, SPIRAL) are passed to their own calculation helpers, while
 * each PLATFORM is built here from its connection type and the widths of its neighbours. Two
 * running values link the segments: mtr_add, the frame the next segment starts in, and d_h_add,
 * the height reached so far. Flights add their HEIGHT and move the frame to their end edge;
 * platforms keep the height and derive the next frame from their own outline. Every result goes
 * into one collection that is stored in configuration and returned.
 */
using System;
using System.Linq;
using DalreLor;
using SolriNia.Basics;
using SolriNia;

namespace SolriNia.Dialoge
{
    public partial class StairDlg : CplForm
    {
        /// <summary>
        /// Returns a DataItem whose "C" children hold, per segment key, the computed outlines, side
        /// lines, START and END heights and matrices. Each segment starts from the frame and height
        /// left by the one before, so the processing order of the loop is part of the result.
        /// </summary>
        public static DataItem cpl_stair_calc(DtaFilePointer obj)
        {
            // Frame at the start of the current segment, in the stair's own coordinates. It begins
            // as a default-constructed matrix and is replaced or changed in place by the segments
            // below.
            Matrix3d mtr_add = new Matrix3d();
            // Height reached at the end of the last flight, used as the START height of the next
            // segment. Example: flights of HEIGHT 1400 and 1200 start at 0 and 1400, and the
            // second ends at 2600.
            double d_h_add = 0;
            DataItem retval = new DataItem();
            // Tolerance object created before any geometry call and reset once all segments are
            // done.
            Point3dTol tol = new Point3dTol(1e-5);
            Object[] keys = new object[0];
            // Keys are sorted so segments run in stair order. When the "C" directory cannot be
            // read, keys stays empty and an empty collection is stored and returned.
            if (obj.dir("C", ref keys))
            {
                Array.Sort(keys);
            }
            for (int ix_s = 0; ix_s < keys.Length; ix_s++)
            {
                DataItem g_stair_seg_info = null;
                // Only integer keys name segments; a key of any other type is skipped.
                if (keys[ix_s].GetType() == typeof(int))
                {
                    int ix_segm = (int)keys[ix_s];
                    DataItem _obj = obj.get("C", ix_segm);
                    // Entries that are missing or are not directories produce no result entry.
                    if (_obj != null && _obj.isDir())
                    {
                        string stype = "";
                        _obj.get("TYPE", ref stype);
                        // mtr is a copy of the incoming frame. mtr_add is changed in place further
                        // down, so mtr is needed to keep the start frame for "MTX" and for
                        // transforming this segment's local points.
                        Matrix3d mtr = new Matrix3d(mtr_add);
                        if (stype == "COURSE" || stype == "SPINDLE" || stype == "SPIRAL")
                        {
                            double height = 0;
                            _obj.get("HEIGHT", ref height);
                            // End height of this flight. It is moved into d_h_add only after the
                            // segment result exists.
                            double h1 = d_h_add + height;
                            if (stype == "COURSE")
                                g_stair_seg_info = cpl_stair_calc_course(obj, ix_segm);
                            else if (stype == "SPINDLE")
                                g_stair_seg_info = cpl_stair_calc_spindle(obj, ix_segm);
                            else
                                g_stair_seg_info = cpl_stair_calc_spiral(obj, ix_segm);
                            // When a helper returns null the segment is dropped: no entry is
                            // stored, and neither d_h_add nor mtr_add changes, so the next segment
                            // starts where the previous computed one ended.
                            if (g_stair_seg_info == null) continue;
                            VertexArray vl1 = new VertexArray();
                            VertexArray vl2 = new VertexArray();
                            // The VL0 lines are the left and right side lines of the flight in
                            // local coordinates. Their end points define the edge where the next
                            // segment attaches.
                            g_stair_seg_info.get("LEFT", "VL0", ref vl1);
                            g_stair_seg_info.get("RIGHT", "VL0", ref vl2);
                            bool right_side_spindle_start = false;
                            // For a spindle, the SIDE of its first SEGM entry decides which end of
                            // the side lines is used. Any value other than "R" counts as left, and
                            // so does a failed lookup.
                            if (stype == "SPINDLE")
                            {
                                string s_side_buf = "";
                                if (_obj.get("SEGM", 0, "SIDE", ref s_side_buf))
                                {
                                    right_side_spindle_start = s_side_buf == "R";
                                }
                            }
                            // Left anchor: the p2 of vertex -1 of the left line. The exception is
                            // a spindle that starts on the left, which uses the midpoint of the
                            // first left vertex instead.
                            Point3d p1 = stype != "SPINDLE" || right_side_spindle_start ? vl1.getVertex(-1).p2 : vl1.getVertex(0).mid();
                            // The right anchor mirrors this: the midpoint of the first right
                            // vertex is used only for a spindle that starts on the right.
                            Point3d p2 = stype != "SPINDLE" || !right_side_spindle_start ? vl2.getVertex(-1).p2 : vl2.getVertex(0).mid();
                            // nx points from the left anchor to the right anchor after both are
                            // taken through mtr, so the next frame's X axis runs across the end
                            // edge. Example: anchors (0,3000) and (1000,3000) under an identity
                            // mtr give nx = (1,0,0).
                            Vector3d nx = p2.asVector().transformBy(mtr).sum(p1.asVector().transformBy(mtr).scale(-1)).normalize();
                            Vector3d nz = new Vector3d(Vector3d.kZAxis);
                            // ny is formed from the world Z axis and nx, then normalized, so the
                            // new frame keeps world Z as its Z axis.
                            Vector3d ny = nz.multiply(nx).normalize();
                            // The new frame sits at the transformed left anchor. It is the frame
                            // the following segment is built in.
                            mtr_add.setCoordSystem(p1.getTransformedCopy(mtr), nx, ny, nz);
                            // MTX keeps the start frame and END MTX the frame just built, so both
                            // ends of the flight can be placed.
                            g_stair_seg_info.set("MTX", mtr);
                            g_stair_seg_info.set("END", "MTX", mtr_add);
                            g_stair_seg_info.set("END", "HEIGHT", h1);
                            g_stair_seg_info.set("START", "HEIGHT", d_h_add);
                            // Straight courses also get a closed outline and a walking line, added
                            // to the helper's result.
                            if (stype == "COURSE")
                            {
                                VertexArray vl1_c = new VertexArray();
                                VertexArray vl2_c = new VertexArray();
                                g_stair_seg_info.get("LEFT", "VL", ref vl1_c);
                                g_stair_seg_info.get("RIGHT", "VL", ref vl2_c);

                                // OUTL starts with an edge across the start from the left to the
                                // right start point. It then runs along the right line, across to
                                // the end of the left line's vertex -1, and back along a reverted
                                // copy of the left line.
                                VertexArray vl3 = new VertexArray(new Vertex(vl1_c.getVertex(0).p1, vl2_c.getVertex(0).p1));
                                vl3.append(vl2_c);
                                vl3.append(vl1_c.getVertex(-1).p2);
                                vl3.append(new VertexArray(vl1_c).revert());
                                g_stair_seg_info.set("OUTL", vl3);
                                VertexArray vl_walk = null;
                                // A WALK already present in the helper's result is kept; only a
                                // missing one is computed.
                                if (g_stair_seg_info.get("WALK") == null)
                                {
                                    double fillet_r = 0;
                                    double width_walk = 0;
                                    double width_outer = 0;
                                    // Three defaults shape the walking line: the rail free
                                    // distance HRD_FREE, the course WALK_R and WALK_D. The sum of
                                    // the first and last sets how far the line sits from the
                                    // chosen side line.
                                    obj.lobjGet("DEFAULT", "RAIL", "HRD_FREE", ref fillet_r);
                                    obj.lobjGet("DEFAULT", "COURSE", "WALK_R", ref width_walk);
                                    obj.lobjGet("DEFAULT", "COURSE", "WALK_D", ref width_outer);
                                    // The side the walking line follows comes from
                                    // cpl_stair_segment_sides. "R" and "L" offset a copy of that
                                    // side line by fillet_r plus width_outer with opposite signs;
                                    // any other answer uses the centre line.
                                    string s_side = cpl_stair_segment_sides(obj, ix_segm);
                                    if (s_side == "R")
                                    {
                                        vl_walk = new VertexArray(vl2_c);
                                        // Example: fillet_r 50 and width_outer 200 offset the
                                        // right line by -250.
                                        vl_walk.offset(-(fillet_r + width_outer));
                                    }
                                    else if (s_side == "L")
                                    {
                                        vl_walk = new VertexArray(vl1_c);
                                        vl_walk.offset(fillet_r + width_outer);
                                    }
                                    else
                                    {
                                        // Centre line: first the midpoint of the two start points,
                                        // then the midpoint of each pair of vertex end points at
                                        // the same index. Example: left end (0,1000) and right end
                                        // (900,1000) give (450,1000).
                                        Point3dArray ptarr = new Point3dArray();
                                        ptarr.append(new Vertex(vl1_c.getVertex(0).p1, vl2_c.getVertex(0).p1).mid());
                                        // The loop runs over the left line's vertex count and
                                        // reads the right line at the same index.
                                        for (int i = 0; i < vl1_c.len(); i++)
                                        {
                                            ptarr.append(new Vertex(vl1_c.getVertex(i).p2, vl2_c.getVertex(i).p2).mid());
                                        }
                                        vl_walk = new VertexArray();
                                        vl_walk.fromPoints(ptarr);
                                    }
                                    // Every computed line, from whichever side, goes through
                                    // Main.gVlFillet with width_walk as its second argument.
                                    vl_walk = Main.gVlFillet(vl_walk, width_walk);
                                }

                                // vl_walk stays null when WALK already existed, so this set only
                                // adds a newly computed line.
                                if (vl_walk != null)
                                {
                                    g_stair_seg_info.set("WALK", vl_walk);
                                }
                            }
                            // The height is committed only here, so the next segment starts at
                            // this flight's end height.
                            d_h_add = h1;
                        }
                        else if (stype == "PLATFORM")
                        {
                            // Platform inputs: CTYPE picks the outline shape, and CONS equal to
                            // "LANDING" switches on the corrections for the neighbouring string
                            // widths. DEPTH, SIDE and DIR shape the turn.
                            String sctype = "", scons = "", sside = "";
                            double depth = 0, dir = 0;
                            _obj.get("CTYPE", ref sctype);
                            _obj.get("CONS", ref scons);
                            bool is_landing = scons == "LANDING";
                            _obj.get("DEPTH", ref depth);
                            _obj.get("SIDE", ref sside);
                            _obj.get("DIR", ref dir);
                            // bnext tells whether another segment follows. Only the last platform
                            // records an END POINT, and only a following segment can extend the
                            // bearing outline.
                            bool bnext = obj.get("C", ix_segm + 1) != null;

                            // String widths of the neighbouring flights on each side: ix_segm - 1
                            // is the flight before and ix_segm + 1 the one after.
                            double widthL = cpl_stair_string_width(obj, ix_segm - 1, "LEFT");
                            double widthR = cpl_stair_string_width(obj, ix_segm - 1, "RIGHT");
                            double widthL_n = cpl_stair_string_width(obj, ix_segm + 1, "LEFT");
                            double widthR_n = cpl_stair_string_width(obj, ix_segm + 1, "RIGHT");
                            // A value of -1 for the following segment is replaced by the preceding
                            // flight's width on the same side.
                            if (widthL_n == -1) widthL_n = widthL;
                            if (widthR_n == -1) widthR_n = widthR;

                            string mnt_type = "";
                            // widthBeamRL is the default beam width for the previous flight's
                            // mount type, read only for STRING or LADDER mounts; other mounts
                            // leave it 0. Each side width is compared with it before separate
                            // string lines are drawn.
                            obj.lobjGet("C", ix_segm - 1, "BEAM", "MOUNT", ref mnt_type);
                            double widthBeamRL = 0;
                            if (mnt_type == "STRING" || mnt_type == "LADDER")
                            {
                                obj.lobjGet("DEFAULT", "BEAM", mnt_type, "WIDTH", ref widthBeamRL);
                            }

                            object prev_segm_keyval = null;
                            object next_segm_keyval = null;
                            Object[] segm_keys = new object[0];
                            // After sorting, the previous flight's last SEGM key and the next
                            // flight's first SEGM key are kept, because those sub-segments are the
                            // ones adjacent to the platform.
                            if (obj.dir("C", ix_segm - 1, "SEGM", ref segm_keys) && segm_keys.Length > 0)
                            {
                                Array.Sort(segm_keys);
                                prev_segm_keyval = segm_keys[segm_keys.Length - 1];
                            }
                            if (obj.dir("C", ix_segm + 1, "SEGM", ref segm_keys) && segm_keys.Length > 0)
                            {
                                Array.Sort(segm_keys);
                                next_segm_keyval = segm_keys[0];
                            }

                            string prev_type = "";
                            // bprev_spindle needs both the lookup to succeed and the type to be
                            // SPINDLE.
                            bool bprev_spindle = obj.lobjGet("C", ix_segm - 1, "TYPE", ref prev_type) && prev_type == "SPINDLE";
                            string next_type = "";
                            bool bnext_spindle = obj.lobjGet("C", ix_segm + 1, "TYPE", ref next_type) && next_type == "SPINDLE";
                            double prev_w = 0, next_w = 0;
                            // After a spindle, the platform width is its RADIUS less its STEP;
                            // after any other flight it is the WIDTH of that flight's last SEGM
                            // entry. Example: RADIUS 1000 and STEP 100 give prev_w 900.
                            if (bprev_spindle)
                            {
                                obj.lobjGet("C", ix_segm - 1, "SPINDLE", "RADIUS", ref prev_w);
                                double near_step = 0;
                                obj.lobjGet("C", ix_segm - 1, "SPINDLE", "STEP", ref near_step);
                                prev_w -= near_step;
                            }
                            else
                            {
                                obj.lobjGet("C", ix_segm - 1, "SEGM", prev_segm_keyval, "WIDTH", ref prev_w);
                            }
                            // next_w is set to prev_w before the lookup, which may replace it with
                            // the next flight's first SEGM width.
                            next_w = prev_w;
                            obj.lobjGet("C", ix_segm + 1, "SEGM", next_segm_keyval, "WIDTH", ref next_w);
                            double corner_w = prev_w, corner_nw = next_w;
                            // On a landing, both corner widths lose the string widths of their
                            // flights. Example: prev_w 1000 with widthL 40 and widthR 60 leaves
                            // corner_w 900.
                            if (is_landing)
                            {
                                corner_w -= widthR + widthL;
                                corner_nw -= widthR_n + widthL_n;
                            }
                            // On a landing the outline starts at widthL on the X axis; otherwise
                            // it starts at the origin.
                            Point3d pt0 = new Point3d(is_landing ? widthL : 0, 0);
                            g_stair_seg_info = new DataItem();
                            // Results collected for storage below. vl_obj becomes OUTL, vl_obj_0
                            // LEFT VL0, vl_objs_0 LEFT VL, vl_objs RIGHT VL0 and vl_objs_0_s RIGHT
                            // VL. vl_strings and vl_strings_p become the string lines, and
                            // vl_bearing the STEP 1 outline. Any value left null is not stored.
                            VertexArray vl_obj = null;
                            VertexArray vl_obj_0 = null;
                            VertexArray vl_objs = null;
                            VertexArray vl_objs_0 = null;
                            VertexArray vl_objs_0_s = null;
                            VertexArray vl_strings = null;
                            VertexArray vl_strings_p = null;
                            VertexArray vl_bearing = null;
                            // wOut and dOut become the WIDTH and DEPTH results. ptacr is set only
                            // when no segment follows.
                            double wOut = 0, dOut = 0;
                            Point3d ptacr = null;
                            double d_r_next = 0;
                            bool bNextArch = false;
                            // d_r_next_s is the depth of the strip added along the arrival edge of
                            // the bearing outline. It is the default U, plus S_THICK when S_INTER
                            // is set. Example: U 30 and S_THICK 40 with S_INTER give 70.
                            obj.lobjGet("DEFAULT", "STEP", "U", ref d_r_next);
                            obj.lobjGet("DEFAULT", "STEP", "S_INTER", ref bNextArch);
                            double d_r_next_s = d_r_next;
                            if (bNextArch)
                            {
                                double d_r_next_add = 0;
                                obj.lobjGet("DEFAULT", "STEP", "S_THICK", ref d_r_next_add);
                                d_r_next_s += d_r_next_add;
                            }
                            // INPUT: the outline, arrival frame, side lines, width and depth are
                            // read from the platform's INPUT entry rather than constructed.
                            if (sctype == "INPUT")
                            {
                                VertexArray vl = new VertexArray();
                                obj.get("C", ix_segm, "INPUT", "OUTL", ref vl);
                                 Matrix3d mtrOBJ = new Matrix3d();
                                obj.get("C", ix_segm, "INPUT", "ARRIVE", "MTX", ref mtrOBJ);
                                vl_strings = new VertexArray();
                                vl_strings_p = new VertexArray();
                                obj.get("C", ix_segm, "INPUT", "LEFT", "VL", ref vl_strings);
                                obj.get("C", ix_segm, "INPUT", "RIGHT", "VL", ref vl_strings_p);
                                obj.lobjGet("C", ix_segm, "INPUT", "WIDTH", ref wOut);
                                obj.lobjGet("C", ix_segm, "INPUT", "DEPTH", ref dOut);
                                // On a landing, the stored geometry is shifted by widthL along X,
                                // the same start offset pt0 has on a landing.
                                if (is_landing)
                                {
                                    Vector3d v0 = new Vector3d(widthL, 0);
                                    vl_obj = new VertexArray(vl);
                                    vl_obj.move(v0);
                                    // When a left string line exists, the left VL0 line is that
                                    // line offset by -widthL, and the arrival frame moves to the
                                    // end of its last vertex. Without one, the frame moves
                                    // widthL_n back along its own X axis.
                                    if (vl_strings.len() > 0)
                                    {
                                        vl_strings.move(v0);
                                        vl_obj_0 = new VertexArray(vl_strings);
                                        vl_obj_0.offset(-widthL);
                                        mtrOBJ.setTranslation(vl_obj_0.getVertex(vl_obj_0.len() - 1).p2.asVector());
                                    }
                                    else
                                    {
                                        Vector3d pt0_1 = mtrOBJ.translation().sum(mtrOBJ.axis(0).scale(-widthL_n));
                                        mtrOBJ.setTranslation(pt0_1);
                                    }
                                    // The right VL0 line comes only from the right string line; it
                                    // stays null when that line is empty.
                                    if (vl_strings_p.len() > 0)
                                    {
                                        vl_strings_p.move(v0);
                                        vl_objs = new VertexArray(vl_strings_p);
                                        vl_objs.offset(widthL);
                                    }
                                    // Bearing outline for the following flight. It is widened only
                                    // when d_r_next_s is non-zero and the next segment's START
                                    // STEP is "S"; otherwise it is a copy of the shifted outline.
                                    if (bnext)
                                    {
                                        string fnx = "";
                                        if (d_r_next_s != 0)
                                        {
                                            if (obj.get("C", ix_segm + 1, "START", "STEP", ref fnx) && fnx == "S")
                                            {
                                                VertexArray vl1 = new VertexArray();
                                                obj.get("C", ix_segm, "INPUT", "ARRIVE", "VL", ref vl1);
                                                Vertex v1 = vl1.getVertex(0);
                                                // v2 is the arrival edge offset by -d_r_next_s and
                                                // reverted. The sequence v1, a link to v2's start,
                                                // v2, and a link back to v1's start forms a closed
                                                // strip of that depth along the edge.
                                                Vertex v2 = new Vertex(v1).offset(-d_r_next_s).revert();
                                                VertexArray vl2 = new VertexArray(v1);
                                                vl2.append(v2.p1);
                                                vl2.append(v2);
                                                vl2.append(v1.p1);
                                                Vertex3Array res = new Vertex3Array();
                                                // The union is taken with the unshifted INPUT
                                                // outline, so the first loop of the first region is
                                                // then moved by v0 to match vl_obj.
                                                Main.gRegionUnion(new Vertex2Array(vl), new Vertex2Array(vl2), ref res);
                                                vl_bearing = res.getVertex2Array(0).getVertexArray(0).move(v0);
                                            }
                                            else vl_bearing = new VertexArray(vl_obj);
                                        }
                                        else vl_bearing = new VertexArray(vl_obj);
                                    }
                                }
                                else
                                {
                                    // Without a landing, the stored outline and lines are used
                                    // unshifted.
                                    vl_obj = new VertexArray(vl);
                                    vl_objs = new VertexArray(vl_strings_p);
                                    vl_obj_0 = new VertexArray(vl_strings);
                                }

                                // The next frame is the start frame multiplied by the input's
                                // arrival frame, after the landing shift applied above.
                                mtr_add = mtr.multiply(mtrOBJ);
                                if (!bnext)
                                {
                                    VertexArray vl1_ = new VertexArray();
                                    if (obj.get("C", ix_segm, "INPUT", "ARRIVE", "VL", ref vl1_))
                                        ptacr = vl1_.getVertex(0).mid();
                                    // The shift applies only when ARRIVE/VL was found and ptacr
                                    // was set.
                                    if (scons == "LANDING" && ptacr != null) ptacr.x += widthL;
                                }
                            }
                            else
                            {
                                // LIN: a straight platform corner_w wide and depth deep, built by
                                // Main.gOutline. The next segment continues in the same direction
                                // as this one.
                                if (sctype == "LIN")
                                {
                                    vl_obj = Main.gOutline(1, pt0.asVector(), corner_w, depth);
                                    mtr_add = new Matrix3d(mtr);
                                    // Only the translation of the frame changes: on a landing the
                                    // widthL start offset is removed again, and the point moves
                                    // depth along Y. Example: widthL 50 and depth 1200 give the
                                    // local point (0,1200).
                                    mtr_add.setTranslation(pt0.move(new Vector3d(is_landing ? -widthL : 0, depth)).transformBy(mtr).asVector());
                                    // Edge 3 of the outline, reverted, becomes the left line and
                                    // edge 1 the right line. Copies of them are kept as the VL
                                    // lines.
                                    vl_obj_0 = new VertexArray(vl_obj.getVertex(3).revert());
                                    vl_objs = new VertexArray(vl_obj.getVertex(1));
                                    vl_objs_0 = new VertexArray(vl_obj_0);
                                    vl_objs_0_s = new VertexArray(vl_objs);
                                    wOut = corner_w;
                                    dOut = depth;
                                    if (is_landing)
                                    {
                                        // The bearing starts as a copy of the outline. With a
                                        // following "S" step, only the third of the four offset
                                        // values, d_r_next_s, is non-zero.
                                        vl_bearing = new VertexArray(vl_obj);
                                        if (bnext)
                                        {
                                            string fnx = "";
                                            if (d_r_next_s != 0)
                                            {
                                                if (obj.get("C", ix_segm + 1, "START", "STEP", ref fnx) && fnx == "S")
                                                {
                                                    vl_bearing.offset(0, 0, d_r_next_s, 0);
                                                }
                                            }
                                        }
                                    }
                                    // For the last segment, the end point is the middle of edge 2.
                                    if (!bnext) ptacr = vl_obj.getVertex(2).mid();
                                    if (is_landing)
                                    {
                                        // On a landing, the left line is offset by -widthL and the
                                        // right by widthR. A separate string line is built on a
                                        // side only when that side's width is non-zero and differs
                                        // from widthBeamRL, offset back by the beam width.
                                        vl_obj_0.offset(-widthL);
                                        vl_objs.offset(widthR);
                                        if (widthL != 0 && widthL != widthBeamRL)
                                        {
                                            vl_strings = new VertexArray(vl_obj_0);
                                            vl_strings.offset(widthBeamRL);
                                        }
                                        if (widthR != 0 && widthR != widthBeamRL)
                                        {
                                            vl_strings_p = new VertexArray(vl_objs);
                                            vl_strings_p.offset(-widthBeamRL);
                                        }
                                    }
                                }
                                else if (sctype == "SPINDLE" || sctype == "SPIRAL")
                                {
                                    double r0 = 0;
                                    // Turn radius: the RC of a SPIRAL before the platform,
                                    // otherwise of a SPIRAL after it, otherwise the default RC. A
                                    // SPINDLE platform then reads its own SPINDLE STEP into the
                                    // same variable.
                                    if (obj.lobjGet("C", ix_segm - 1, "TYPE", ref prev_type) && prev_type =="SPIRAL")
                                    {
                                        obj.lobjGet("C", ix_segm - 1, "RC", ref r0);
                                    }
                                    else if(obj.lobjGet("C", ix_segm + 1, "TYPE", ref prev_type) && prev_type =="SPIRAL")
                                    {
                                        obj.lobjGet("C", ix_segm + 1, "RC", ref r0);
                                    }
                                    else
                                    {
                                        obj.lobjGet("DEFAULT", "SPIRAL", "RC", ref r0);
                                    }
                                    if (sctype == "SPINDLE") _obj.get("SPINDLE", "STEP", ref r0);
                                    Point3d pt1_1 = new Point3d(pt0);
                                    Point3d pt2_1 = new Point3d(pt0);
                                    pt2_1.x += corner_w;
                                    Point3d pt3 = null, pt4 = null, pt5 = null;
                                    double bulge = 0;
                                    // SIDE "R" turns about a centre to the right of pt2_1; any
                                    // other value turns about a centre to the left of pt1_1.
                                    bool bLeftSide = sside == "R";
                                    if (bLeftSide)
                                    {
                                        // Example for SIDE R, with pt0 (0,0), corner_w 900, r0
                                        // 100, dir π/2 and no landing: centre (1000,0), pt4
                                        // (1000,100) and pt5 (1000,1000). The inner arc starts at
                                        // (900,0) and the outer arc at (0,0).
                                        pt3 = new Point3d(pt2_1);
                                        pt3.x += r0 + (is_landing ? widthR : 0);
                                        pt4 = Main.polar(pt3, Math.PI - dir, r0 + (is_landing ? widthR : 0));
                                        pt5 = Main.polar(pt3, Math.PI - dir, r0 + (is_landing ? widthR : 0) + corner_w);
                                        // The bulge sign follows the turning side, and its size
                                        // comes from Main.gAngBulg of dir.
                                        bulge = -Main.gAngBulg(dir);
                                    }
                                    else
                                    {
                                        // On the left, the centre is r0 (plus widthL on a landing)
                                        // to the left of pt1_1. pt5 lies on the inner radius and
                                        // pt4 on the outer one.
                                        pt3 = new Point3d(pt1_1);
                                        pt3.x -= r0 + (is_landing ? widthL : 0);
                                        pt5 = Main.polar(pt3, dir, r0 + (is_landing ? widthL : 0));
                                        pt4 = Main.polar(pt3, dir, r0 + (is_landing ? widthL : 0) + corner_w);
                                        bulge = Main.gAngBulg(dir);
                                    }
                                    // vl_objs_0 is the arc from pt1_1 to pt5 and vl_objs the arc
                                    // from pt2_1 to pt4, both with the same bulge. vl_obj_0 and
                                    // vl_objs_0_s start as copies of them.
                                    vl_objs_0 = new VertexArray(new Vertex(pt1_1, pt5, bulge));
                                    vl_objs = new VertexArray(new Vertex(pt2_1, pt4, bulge));
                                    vl_obj_0 = new VertexArray(vl_objs_0);
                                    vl_objs_0_s = new VertexArray(vl_objs);
                                    // The outline is the start edge, the pt2_1 arc, a straight
                                    // edge from pt4 to pt5, and the pt1_1 arc reversed to close.
                                    // Edge 2, from pt4 to pt5, is the arrival edge used for the
                                    // bearing.
                                    vl_obj = new VertexArray(new Vertex(pt1_1, pt2_1));
                                    vl_obj.append(vl_objs);
                                    vl_obj.append(pt5);
                                    vl_obj.append(vl_objs_0.reverse());
                                    if (is_landing)
                                    {
                                        vl_bearing = new VertexArray(vl_obj);
                                        if (bnext)
                                        {
                                            string fnx = "";
                                            if (d_r_next_s != 0)
                                            {
                                                if (obj.get("C", ix_segm + 1, "START", "STEP", ref fnx) && fnx == "S")
                                                {
                                                    // The strip is built on edge 2 reverted. The bearing
                                                    // is replaced only when the union succeeds;
                                                    // otherwise the plain outline copy stays.
                                                    Vertex v1 = (vl_obj.getVertex(2)).revert();
                                                    Vertex v2 = new Vertex(v1).offset(-d_r_next_s).revert();
                                                    VertexArray vl2 = new VertexArray(v1);
                                                    vl2.append(v2.p1);
                                                    vl2.append(v2);
                                                    vl2.append(v1.p1);
                                                    Vertex3Array res = new Vertex3Array();
                                                    if (Main.gRegionUnion(new Vertex2Array(vl_obj), new Vertex2Array(vl2), ref res))
                                                    {
                                                        vl_bearing = res.getVertex2Array(0).getVertexArray(0);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The next frame's X axis runs from pt5 to pt4 after
                                    // transformation by mtr.
                                    Vector3d nx = pt4.asVector().transformBy(mtr).sum(pt5.asVector().transformBy(mtr).scale(-1)).normalize();
                                    Vector3d nz = new Vector3d(Vector3d.kZAxis);
                                    Vector3d ny = nz.multiply(nx).normalize();
                                    // On a landing, the frame origin moves widthL_n from pt5: by
                                    // +widthL_n at angle π - dir for SIDE R, and by -widthL_n at
                                    // angle dir otherwise.
                                    mtr_add.setCoordSystem((is_landing ? Main.polar(pt5, bLeftSide ? Math.PI - dir : dir, bLeftSide ? widthL_n : -widthL_n) : new Point3d(pt5)).transformBy(mtr), nx, ny, nz);
                                    Point3d ptExtMax = null, ptExtMin = null;
                                    // WIDTH and DEPTH are the X and Y extents of the outline in
                                    // local coordinates.
                                    vl_obj.extents(ref ptExtMin, ref ptExtMax);
                                    wOut = ptExtMax.x - ptExtMin.x;
                                    dOut = ptExtMax.y - ptExtMin.y;

                                    // The landing offsets and string lines follow the same rules
                                    // as for LIN.
                                    if (is_landing)
                                    {
                                        vl_obj_0.offset(-widthL);
                                        vl_objs.offset(widthR);
                                        if (widthL != 0 && widthL != widthBeamRL)
                                        {
                                            vl_strings = new VertexArray(vl_obj_0);
                                            vl_strings.offset(widthBeamRL);
                                        }
                                        if (widthR != 0 && widthR != widthBeamRL)
                                        {
                                            vl_strings_p = new VertexArray(vl_objs);
                                            vl_strings_p.offset(-widthBeamRL);
                                        }
                                    }
                                }
                                else if (sctype == "P4")
                                {
                                    // P4: DEPART DX shifts the outline's start left. IS_STAIRWELL
                                    // adds a gap of width STAIRWELL, which carries a bulge when
                                    // IS_ARCH is set.
                                    double p4_dx = 0;
                                    double p4_ax = 0;
                                    obj.lobjGet("C", ix_segm, "DEPART", "DX", ref p4_dx);
                                    obj.lobjGet("C", ix_segm, "ARRIVE", "DX", ref p4_ax);
                                    bool bStairwell = false;
                                    bool bArch = false;
                                    double stairwell = 0;
                                    obj.lobjGet("C", ix_segm, "IS_STAIRWELL", ref bStairwell);
                                    obj.lobjGet("C", ix_segm, "STAIRWELL", ref stairwell);
                                    obj.lobjGet("C", ix_segm, "IS_ARCH", ref bArch);
                                    // For SIDE "R", ang2 is the direction of the arrival edge from
                                    // pt3 to pt4, and ang1 = ang2 - π/2 is the direction of the
                                    // back line through pt4. Any SIDE other than "R" or "L" leaves
                                    // the outline and lines unset and mtr_add unchanged.
                                    if (sside == "R")
                                    {
                                        double ang1 = Main.gAng(Math.PI / 2 - dir);
                                        double ang2 = Main.gAng(Math.PI / 2 + ang1);
                                        Point3d pt1_1 = new Point3d(pt0);
                                        pt1_1.x -= p4_dx;
                                        Point3d pt3 = null, pt4 = null;
                                        // With a stairwell, the outline runs from pt2_1 across the
                                        // stairwell to pt3 before the arrival edge begins. Without
                                        // one, the arrival edge starts at pt3, which is pt1_1
                                        // moved corner_w along X.
                                        if (bStairwell)
                                        {
                                            double bb = bArch ? -Main.gAngBulg(dir) : 0;
                                            Point3d pt2_1 = new Point3d(pt1_1);
                                            pt2_1.x += corner_w;
                                            Point3d pt3_1 = new Point3d(pt2_1);
                                            pt3_1.x += stairwell;
                                            pt3 = Main.polar(pt3_1, ang2, stairwell);
                                            // The arrival edge is corner_nw long, plus widthL only
                                            // for a landing with no following segment.
                                            pt4 = Main.polar(pt3_1, ang2, corner_nw + stairwell + (is_landing && !bnext ? widthL : 0));
                                            vl_obj = new VertexArray(new Vertex(pt1_1, pt2_1));
                                            vl_obj.append(pt3, bb);
                                        }
                                        else
                                        {
                                            pt3 = new Point3d(pt1_1);
                                            pt3.x += corner_w;
                                            pt4 = Main.polar(pt3, ang2, corner_nw + (is_landing && !bnext ? widthL : 0));
                                            vl_obj = new VertexArray(new Vertex(pt1_1, pt3));
                                        }
                                        Point3d pt = new Point3d();
                                        // pt closes the back of the outline: it is where the
                                        // vertical through pt1_1 meets the line through pt4 in
                                        // direction ang1.
                                        Main.inters(pt1_1, pt1_1.move(Vector3d.kYAxis), pt4, Main.polar(pt4, ang1, 1), false, ref pt);
                                        vl_obj.append(pt4);
                                        vl_obj.append(pt);
                                        vl_obj.append(pt1_1);
                                        if (is_landing)
                                        {
                                            vl_bearing = new VertexArray(vl_obj);
                                            if (bnext)
                                            {
                                                string fnx = "";
                                                if (d_r_next_s != 0)
                                                {
                                                    if (obj.get("C", ix_segm + 1, "START", "STEP", ref fnx) && fnx == "S")
                                                    {
                                                        // The arrival edge is edge 2 with a stairwell and
                                                        // edge 1 without, because of the extra stairwell
                                                        // vertex.
                                                        Vertex v1 = (vl_obj.getVertex(bStairwell ? 2 : 1)).revert();
                                                        Vertex v2 = new Vertex(v1).offset(-d_r_next_s).revert();
                                                        VertexArray vl2 = new VertexArray(v1);
                                                        vl2.append(v2.p1);
                                                        vl2.append(v2);
                                                        vl2.append(v1.p1);
                                                        Vertex3Array res = new Vertex3Array();
                                                        if (Main.gRegionUnion(new Vertex2Array(vl_obj), new Vertex2Array(vl2), ref res))
                                                        {
                                                            vl_bearing = res.getVertex2Array(0).getVertexArray(0);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // nx runs from pt4 to pt3 along the arrival edge. On a
                                        // landing, the origin moves widthL_n from pt4 in direction
                                        // ang2.
                                        Vector3d nx = pt3.asVector().transformBy(mtr).sum(pt4.asVector().transformBy(mtr).scale(-1)).normalize();
                                        Vector3d nz = new Vector3d(Vector3d.kZAxis);
                                        Vector3d ny = nz.multiply(nx).normalize();
                                        mtr_add.setCoordSystem((is_landing ? Main.polar(pt4, ang2, widthL_n) : new Point3d(pt4)).transformBy(mtr), nx, ny, nz);

                                        // Width and depth are measured relative to direction ang1
                                        // by Main.gVlExtmaxX and Main.gVlExtmaxY.
                                        wOut = Main.gVlExtmaxX(vl_obj, ang1);
                                        dOut = Main.gVlExtmaxY(vl_obj, ang1);
                                        // The left line is the two back edges, pt4 to pt and pt to
                                        // pt1_1, reverted. The right line exists only with a
                                        // stairwell and a following segment.
                                        vl_obj_0 = new VertexArray(vl_obj.getVertex(bStairwell ? 3 : 2));
                                        vl_obj_0.append(vl_obj.getVertex(bStairwell ? 4 : 3));
                                        vl_obj_0.revert();
                                        vl_objs_0 = new VertexArray(vl_obj_0);
                                        if (bStairwell)
                                        {
                                            if (bnext)
                                            {
                                                vl_objs = new VertexArray(vl_obj.getVertex(1));
                                                vl_objs_0_s = new VertexArray(vl_objs);
                                            }
                                        }
                                        // For the last segment, the end point is the middle of the
                                        // arrival edge.
                                        if (!bnext) ptacr = new Vertex(pt3, pt4).mid();
                                        if (is_landing)
                                        {
                                            if (bStairwell)
                                            {
                                                if (bnext) vl_objs.offset(widthR);
                                            }
                                            // The left line takes two offset values: -widthL, then
                                            // a second -widthL only when a segment follows.
                                            vl_obj_0.offset(-widthL, bnext ? -widthL : 0);
                                            if (widthL != 0 && widthL != widthBeamRL)
                                            {
                                                vl_strings = new VertexArray(vl_obj_0);
                                                // The left string line gets its second offset only
                                                // when widthL_n is also non-zero and differs from
                                                // widthBeamRL.
                                                vl_strings.offset(widthBeamRL, widthL_n != 0 && widthL_n != widthBeamRL ? widthBeamRL : 0);
                                            }
                                            if (bStairwell)
                                            {
                                                if (bnext && widthR != 0 && widthR != widthBeamRL)
                                                {
                                                    vl_strings_p = new VertexArray(vl_objs);
                                                    vl_strings_p.offset(-widthBeamRL);
                                                }
                                            }
                                        }
                                    }
                                    else if (sside == "L")
                                    {
                                        // SIDE "L": the outline is traced pt1_1, pt2_1, pt, pt4,
                                        // then either back to pt1_1, or to pt3 and along the
                                        // stairwell edge to pt1_1.
                                        double ang1 = Main.gAng(Math.PI / 2 + dir);
                                        double ang2 = Main.gAng(ang1 - (Math.PI / 2));
                                        Point3d pt1_1 = new Point3d(pt0);
                                        pt1_1.x -= p4_dx;
                                        Point3d pt3 = null, pt4 = null;
                                        Point3d pt2_1 = new Point3d(pt1_1);
                                        pt2_1.x += corner_w;
                                        double bulge = 0;
                                        if (bStairwell)
                                        {
                                            bulge = bArch ? -Main.gAngBulg(dir) : 0;
                                            Point3d pt3_1 = new Point3d(pt1_1);
                                            // The stairwell point pt3_1 lies STAIRWELL to the left
                                            // of pt1_1, and pt3 is STAIRWELL from it in direction
                                            // ang2.
                                            pt3_1.x -= stairwell;
                                            pt3 = Main.polar(pt3_1, ang2, stairwell);
                                            pt4 = Main.polar(pt3_1, ang2, corner_nw + stairwell + (is_landing && !bnext ? widthR : 0));
                                        }
                                        else
                                        {
                                            pt4 = Main.polar(pt1_1, ang2, corner_nw + (is_landing && !bnext ? widthR : 0));
                                        }

                                        Point3d pt = new Point3d();
                                        // pt is where the vertical through pt2_1 meets the line
                                        // through pt4 in direction ang1.
                                        Main.inters(pt2_1, pt2_1.move(Vector3d.kYAxis), pt4, Main.polar(pt4, ang1, 1), false, ref pt);
                                        vl_obj = new VertexArray(new Vertex(pt1_1, pt2_1));
                                        vl_obj.append(pt);
                                        vl_obj.append(pt4);
                                        if (bStairwell)
                                        {
                                            vl_obj.append(pt3);
                                            vl_obj.append(pt1_1, bulge);
                                        }
                                        else
                                        {
                                            vl_obj.append(pt1_1);
                                        }
                                        // With a stairwell, pt1_1 is moved to pt3, so the frame
                                        // and END POINT below use the arrival edge's end at the
                                        // stairwell.
                                        if (bStairwell) pt1_1 = new Point3d(pt3);
                                        if (is_landing)
                                        {
                                            vl_bearing = new VertexArray(vl_obj);
                                            if (bnext)
                                            {
                                                string fnx = "";
                                                if (d_r_next_s != 0)
                                                {
                                                    if (obj.get("C", ix_segm + 1, "START", "STEP", ref fnx) && fnx == "S")
                                                    {
                                                        // Edge 3 runs from pt4 to pt3, or to pt1_1 without a
                                                        // stairwell; it is the arrival edge in both cases.
                                                        Vertex v1 = (vl_obj.getVertex(3)).revert();
                                                        Vertex v2 = new Vertex(v1).offset(-d_r_next_s).revert();
                                                        VertexArray vl2 = new VertexArray(v1);
                                                        vl2.append(v2.p1);
                                                        vl2.append(v2);
                                                        vl2.append(v1.p1);
                                                        Vertex3Array res = new Vertex3Array();
                                                        if (Main.gRegionUnion(new Vertex2Array(vl_obj), new Vertex2Array(vl2), ref res))
                                                        {
                                                            vl_bearing = res.getVertex2Array(0).getVertexArray(0);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // nx runs from pt1_1 to pt4. On a landing, the origin
                                        // moves widthL_n from pt1_1 at angle -gAng(π - ang2).
                                        Vector3d nx = pt4.asVector().transformBy(mtr).sum(pt1_1.asVector().transformBy(mtr).scale(-1)).normalize();
                                        Vector3d nz = new Vector3d(Vector3d.kZAxis);
                                        Vector3d ny = nz.multiply(nx).normalize();
                                        mtr_add.setCoordSystem((is_landing ? Main.polar(pt1_1, -Main.gAng(Math.PI - ang2), widthL_n) : new Point3d(pt1_1)).transformBy(mtr), nx, ny, nz);

                                        wOut = Main.gVlExtmaxX(vl_obj, ang1);
                                        dOut = Main.gVlExtmaxY(vl_obj, ang1);
                                        // The left lines exist only with a stairwell and a
                                        // following segment, taken from edge 4 reverted. The right
                                        // line is edges 1 and 2.
                                        if (bStairwell)
                                        {
                                            if (bnext)
                                            {
                                                vl_obj_0 = new VertexArray(vl_obj.getVertex(4).revert());
                                                vl_objs_0 = new VertexArray(vl_obj_0);
                                            }
                                        }
                                        vl_objs = new VertexArray(vl_obj.getVertex(1));
                                        vl_objs.append(vl_obj.getVertex(2));
                                        vl_objs_0_s = new VertexArray(vl_objs);
                                        if (!bnext) ptacr = new Vertex(pt4, pt1_1).mid();
                                        if (is_landing)
                                        {
                                            if (bStairwell)
                                            {
                                                if (bnext) vl_obj_0.offset(-widthL);
                                            }
                                            // The right line takes widthR, then a second widthR
                                            // only when a segment follows.
                                            vl_objs.offset(widthR, bnext ? widthR : 0);
                                            if (bStairwell)
                                            {
                                                if (bnext && widthL != 0 && widthL != widthBeamRL)
                                                {
                                                    vl_strings = new VertexArray(vl_obj_0);
                                                    vl_strings.offset(widthBeamRL);
                                                }
                                            }
                                            if (widthR != 0 && widthR != widthBeamRL)
                                            {
                                                vl_strings_p = new VertexArray(vl_objs);
                                                // The right string line gets its second offset only
                                                // when widthR_n is also non-zero and differs from
                                                // widthBeamRL.
                                                vl_strings_p.offset(-widthBeamRL, widthR_n != 0 && widthR_n != widthBeamRL ? -widthBeamRL : 0);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other CTYPE builds a turn around a stairwell. Depth is
                                    // raised to at least the smaller corner width. Example: DEPTH
                                    // 500, corner_w 900 and corner_nw 800 give 800.
                                    depth = Math.Max(depth, Math.Min(corner_w, corner_nw));
                                    bool bArch = false;
                                    double stairwell = 0;
                                    bool bCounter = false;
                                    obj.lobjGet("C", ix_segm, "STAIRWELL", ref stairwell);
                                    obj.lobjGet("C", ix_segm, "IS_ARCH", ref bArch);
                                    // stair_r is half of STAIRWELL without IS_ARCH and all of it
                                    // with IS_ARCH. A landing adds half the two string widths on
                                    // the turning side. Example: STAIRWELL 200 without arch, SIDE
                                    // R, widthR and widthR_n 50 give 150.
                                    double stair_r = stairwell;
                                    if (!bArch) stair_r *= 0.5;
                                    if (is_landing) stair_r += (sside == "R" ? widthR + widthR_n : widthL + widthL_n) * 0.5;
                                    int iCounter = 1;
                                    // bCounter is true when the BEAM COUNTER lookup fails or
                                    // returns non-zero; only an explicit 0 turns it off.
                                    bCounter = !obj.lobjGet("C", ix_segm, "BEAM", "COUNTER", ref iCounter) || iCounter != 0;
                                    if (sside == "R")
                                    {
                                        double bb = bArch ? -Main.gAngBulg(dir) : 0;
                                        // ang1 = π/2 - dir/2 sets the back edge direction. ang1_1
                                        // = π - dir is the ray from the centre to the turn's end,
                                        // and ang2 = π/2 - dir the direction of the line through
                                        // pt4.
                                        double ang1 = Main.gAng(Math.PI / 2 - 0.5 * dir), ang1_1 = Main.gAng(Math.PI - dir), ang2 = Main.gAng(Math.PI / 2 - dir);
                                        Point3d pt1_1 = new Point3d(pt0);
                                        Point3d pt2_1 = new Point3d(pt1_1);
                                        pt2_1.x += corner_w;
                                        // The centre pt3 lies stair_r to the right of pt2_1. pc,
                                        // at stair_r on ray ang1_1, and pt4, further out on the
                                        // same ray, end the turn.
                                        Point3d pt3 = new Point3d(pt2_1);
                                        pt3.x += stair_r;
                                        Point3d pc = Main.polar(pt3, ang1_1, stair_r);
                                        Point3d pt4 = Main.polar(pt3, ang1_1, corner_nw + stair_r + (is_landing && !bnext ? widthL : 0));
                                        // pt5 fixes the back edge: it lies depth from pt2_1 in
                                        // direction ang1 + π/2. On a landing that distance loses
                                        // widthR, and also widthBeamRL when bCounter is set.
                                        Point3d pt5 = Main.polar(pt2_1, ang1 + Math.PI / 2, depth - (is_landing ? widthR : 0) - (is_landing && bCounter ? widthBeamRL : 0));
                                        Point3d pt = new Point3d();
                                        Point3d pt0_1 = new Point3d();
                                        // pt and pt0_1 are where the back line through pt5 meets
                                        // the line through pt4 and the vertical through pt1_1.
                                        Main.inters(pt5, Main.polar(pt5, ang1, 1), pt4, Main.polar(pt4, ang2, 1), false, ref pt);
                                        Main.inters(pt5, Main.polar(pt5, ang1, 1), pt1_1, pt1_1.move(Vector3d.kYAxis), false, ref pt0_1);
                                        vl_obj = new VertexArray(new Vertex(pt1_1, pt2_1));
                                        vl_obj.append(pc, bb);
                                        vl_obj.append(pt4);
                                        // If the segments pt4–pt and pt1_1–pt0_1 cross at exactly
                                        // one point, that point becomes a single corner and the
                                        // outline has five edges. Otherwise pt and pt0_1 are both
                                        // kept, giving six edges; later code tests this with len()
                                        // == 6.
                                        Point3dArray vl = new Vertex(pt4, pt).intersectWith(new Vertex(pt1_1, pt0_1), VertexIntFlag.VERTEX_INT_NONE);
                                        if (vl.len() == 1) vl_obj.append(vl.getPt(0));
                                        else
                                        {
                                            vl_obj.append(pt);
                                            vl_obj.append(pt0_1);
                                        }
                                        vl_obj.append(pt1_1);
                                        if (is_landing)
                                        {
                                            vl_bearing = new VertexArray(vl_obj);
                                            if (bnext)
                                            {
                                                string fnx = "";
                                                if (d_r_next_s != 0)
                                                {
                                                    if (obj.get("C", ix_segm + 1, "START", "STEP", ref fnx) && fnx == "S")
                                                    {
                                                        // Edge 2, from pc to pt4, is the arrival edge.
                                                        Vertex v1 = (vl_obj.getVertex(2)).revert();
                                                        Vertex v2 = new Vertex(v1).offset(-d_r_next_s).revert();
                                                        VertexArray vl2 = new VertexArray(v1);
                                                        vl2.append(v2.p1);
                                                        vl2.append(v2);
                                                        vl2.append(v1.p1);
                                                        Vertex3Array res = new Vertex3Array();
                                                        if (Main.gRegionUnion(new Vertex2Array(vl_obj), new Vertex2Array(vl2), ref res))
                                                        {
                                                            vl_bearing = res.getVertex2Array(0).getVertexArray(0);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // nx runs from pt4 to pc. On a landing, the origin moves
                                        // widthL_n from pt4 along ang1_1.
                                        Vector3d nx = pc.asVector().transformBy(mtr).sum(pt4.asVector().transformBy(mtr).scale(-1)).normalize();
                                        Vector3d nz = new Vector3d(Vector3d.kZAxis);
                                        Vector3d ny = nz.multiply(nx).normalize();
                                        mtr_add.setCoordSystem((is_landing ? Main.polar(pt4, ang1_1, widthL_n) : new Point3d(pt4)).transformBy(mtr), nx, ny, nz);

                                        wOut = Main.gVlExtmaxX(vl_obj, ang1);
                                        dOut = Main.gVlExtmaxY(vl_obj, ang1);
                                        // The right line is the stairwell edge 1. The left line is
                                        // edges 3 and 4, plus 5 in the six-edge case, reverted.
                                        vl_objs = new VertexArray(vl_obj.getVertex(1));
                                        vl_obj_0 = new VertexArray(vl_obj.getVertex(3));
                                        vl_obj_0.append(vl_obj.getVertex(4));
                                        if (vl_obj.len() == 6) vl_obj_0.append(vl_obj.getVertex(5));
                                        vl_obj_0.revert();
                                        vl_objs_0 = new VertexArray(vl_obj_0);
                                        vl_objs_0_s = new VertexArray(vl_objs);
                                        if (!bnext) ptacr = new Vertex(pc, pt4).mid();
                                        if (is_landing)
                                        {
                                            // On a landing, the right line is offset by widthR
                                            // only when the following segment's BEAM SIDE is BOTH
                                            // or RIGHT. The right string line uses the same test.
                                            bool bPrevStringLeft = false;
                                            string prev_str_side = "";
                                            if (obj.lobjGet("C", ix_segm + 1, "BEAM", "SIDE", ref prev_str_side))
                                            {
                                                if (prev_str_side == "BOTH" || prev_str_side == "RIGHT")
                                                {
                                                    bPrevStringLeft = true;
                                                }
                                            }
                                            if (bPrevStringLeft) vl_objs.offset(widthR);
                                            // The six-edge left line takes three values: -widthL,
                                            // then -widthBeamRL only with bCounter, then -widthL_n
                                            // only when a segment follows. The five-edge line
                                            // takes only the first and last.
                                            if (vl_obj.len() == 6) vl_obj_0.offset(-widthL, bCounter ? -widthBeamRL : 0, bnext ? -widthL_n : 0);
                                            else vl_obj_0.offset(-widthL, bnext ? -widthL_n : 0);
                                            if (widthL != 0 && widthL != widthBeamRL)
                                            {
                                                vl_strings = new VertexArray(vl_obj_0);
                                                // The string line repeats that pattern with
                                                // widthBeamRL in each position, and its last value
                                                // applies only when widthL_n is non-zero and differs
                                                // from widthBeamRL.
                                                vl_strings.offset(widthBeamRL, bCounter ? widthBeamRL : 0, widthL_n != 0 && widthL_n != widthBeamRL ? widthBeamRL : 0);
                                            }
                                            if (bPrevStringLeft && widthR != 0 && widthR != widthBeamRL)
                                            {
                                                vl_strings_p = new VertexArray(vl_objs);
                                                vl_strings_p.offset(-widthBeamRL);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        double bb = bArch ? -Main.gAngBulg(dir) : 0;
                                        // Any SIDE other than "R" mirrors the turn. The centre
                                        // pt0_1 is stair_r to the left of pt1_1, pt3 and pt4 lie
                                        // on the ray at angle dir, and the stairwell edge runs
                                        // from pt3 back to pt1_1.
                                        double ang1 = Main.gAng(Math.PI / 2 + 0.5 * dir), ang2 = dir, ang1_1 = Main.gAng(Math.PI / 2 + dir);
                                        Point3d pt1_1 = new Point3d(pt0);
                                        Point3d pt2_1 = new Point3d(pt1_1);
                                        pt2_1.x += corner_w;
                                        Point3d pt0_1 = new Point3d(pt1_1);
                                        pt0_1.x -= stair_r;
                                        Point3d pt3 = Main.polar(pt0_1, ang2, stair_r);
                                        Point3d pt4 = Main.polar(pt0_1, ang2, corner_nw + stair_r + (is_landing && !bnext ? widthR : 0));
                                        // pt5 lies depth from pt1_1 in direction ang1 - π/2,
                                        // reduced on a landing by widthL and by widthBeamRL as on
                                        // the right side.
                                        Point3d pt5 = Main.polar(pt1_1, ang1 - Math.PI / 2, depth - (is_landing ? widthL : 0) - (is_landing && bCounter ? widthBeamRL : 0));
                                        Point3d pt = new Point3d();
                                        Point3d pt6 = new Point3d();
                                        Main.inters(pt5, Main.polar(pt5, ang1, 1), pt4, Main.polar(pt4, ang1_1, 1), false, ref pt6);
                                        Main.inters(pt5, Main.polar(pt5, ang1, 1), pt2_1, pt2_1.move(Vector3d.kYAxis), false, ref pt);
                                        vl_obj = new VertexArray(new Vertex(pt1_1, pt2_1));
                                        // A single crossing of pt2_1–pt with pt4–pt6 gives five
                                        // edges; otherwise pt and pt6 are both kept, giving six.
                                        Point3dArray vl = new Vertex(pt2_1, pt).intersectWith(new Vertex(pt4, pt6), VertexIntFlag.VERTEX_INT_NONE);
                                        if (vl.len() == 1) vl_obj.append(vl.getPt(0));
                                        else
                                        {
                                            vl_obj.append(pt);
                                            vl_obj.append(pt6);
                                        }
                                        vl_obj.append(pt4);
                                        vl_obj.append(pt3);
                                        vl_obj.append(pt1_1, bb);
                                        if (is_landing)
                                        {
                                            vl_bearing = new VertexArray(vl_obj);
                                            if (bnext)
                                            {
                                                string fnx = "";
                                                if (d_r_next_s != 0)
                                                {
                                                    if (obj.get("C", ix_segm + 1, "START", "STEP", ref fnx) && fnx == "S")
                                                    {
                                                        // The arrival edge, from pt4 to pt3, is edge 4 in
                                                        // the six-edge outline and edge 3 in the five-edge
                                                        // one.
                                                        Vertex v1 = (vl_obj.getVertex(vl_obj.len() == 6 ? 4 : 3)).revert();
                                                        Vertex v2 = new Vertex(v1).offset(-d_r_next_s).revert();
                                                        VertexArray vl2 = new VertexArray(v1);
                                                        vl2.append(v2.p1);
                                                        vl2.append(v2);
                                                        vl2.append(v1.p1);
                                                        Vertex3Array res = new Vertex3Array();
                                                        if (Main.gRegionUnion(new Vertex2Array(vl_obj), new Vertex2Array(vl2), ref res))
                                                        {
                                                            vl_bearing = res.getVertex2Array(0).getVertexArray(0);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        Vector3d nx = pt4.asVector().transformBy(mtr).sum(pt3.asVector().transformBy(mtr).scale(-1)).normalize();
                                        Vector3d nz = new Vector3d(Vector3d.kZAxis);
                                        Vector3d ny = nz.multiply(nx).normalize();
                                        // nx runs from pt3 to pt4. On a landing, the origin moves
                                        // -widthL_n from pt3 along dir.
                                        mtr_add.setCoordSystem((is_landing ? Main.polar(pt3, ang2, -widthL_n) : new Point3d(pt3)).transformBy(mtr), nx, ny, nz);

                                        wOut = Main.gVlExtmaxX(vl_obj, ang1);
                                        dOut = Main.gVlExtmaxY(vl_obj, ang1);
                                        // The left line is only vertex -1, the closing stairwell
                                        // edge, reverted. The right line takes edges 1 and 2, plus
                                        // 3 when there are six.
                                        vl_obj_0 = new VertexArray(vl_obj.getVertex(-1).revert());
                                        vl_objs = new VertexArray(vl_obj.getVertex(1));
                                        vl_objs.append(vl_obj.getVertex(2));
                                        if (vl_obj.len() == 6) vl_objs.append(vl_obj.getVertex(3));
                                        vl_objs_0 = new VertexArray(vl_obj_0);
                                        vl_objs_0_s = new VertexArray(vl_objs);
                                        if (!bnext) ptacr = new Vertex(pt4, pt3).mid();
                                        if (is_landing)
                                        {
                                            // The left line is offset by -widthL only when the
                                            // following segment's BEAM SIDE is BOTH or LEFT. The
                                            // right outer edges take widthR, widthBeamRL and
                                            // widthR_n under the same conditions as on the other
                                            // side.
                                            bool bPrevStringRight = false;
                                            string prev_str_side = "";
                                            if (obj.lobjGet("C", ix_segm + 1, "BEAM", "SIDE", ref prev_str_side))
                                            {
                                                if (prev_str_side == "BOTH" || prev_str_side == "LEFT")
                                                {
                                                    bPrevStringRight = true;
                                                }
                                            }
                                            if (bPrevStringRight) vl_obj_0.offset(-widthL);
                                            if (vl_obj.len() == 6) vl_objs.offset(widthR, bCounter ? widthBeamRL : 0, bnext ? widthR_n : 0);
                                            else vl_objs.offset(widthR, bnext ? widthR_n : 0);
                                            if (bPrevStringRight && widthL != 0 && widthL != widthBeamRL)
                                            {
                                                vl_strings = new VertexArray(vl_obj_0);
                                                vl_strings.offset(widthBeamRL);
                                            }
                                            if (widthR != 0 && widthR != widthBeamRL)
                                            {
                                                vl_strings_p = new VertexArray(vl_objs);
                                                vl_strings_p.offset(-widthBeamRL, bCounter ? -widthBeamRL : 0, widthR_n != 0 && widthR_n != widthBeamRL ? -widthBeamRL : 0);
                                            }
                                        }
                                    }
                                }
                            }
                            // Only lines that were built are stored, so a key stays absent when a
                            // shape produces no such line.
                            if (vl_strings != null) g_stair_seg_info.set("LEFT", "VL_STRING", vl_strings);
                            if (vl_strings_p != null) g_stair_seg_info.set("RIGHT", "VL_STRING", vl_strings_p);
                            if (vl_obj != null) g_stair_seg_info.set("OUTL", vl_obj);
                            if (vl_obj_0 != null) g_stair_seg_info.set("LEFT", "VL0", vl_obj_0);
                            if (vl_objs_0 != null) g_stair_seg_info.set("LEFT", "VL", vl_objs_0);
                            if (vl_objs != null) g_stair_seg_info.set("RIGHT", "VL0", vl_objs);
                            if (vl_objs_0_s != null) g_stair_seg_info.set("RIGHT", "VL", vl_objs_0_s);
                            // A platform stays level: START and END HEIGHT both hold d_h_add,
                            // which it leaves unchanged.
                            g_stair_seg_info.set("WIDTH", wOut);
                            g_stair_seg_info.set("DEPTH", dOut);
                            g_stair_seg_info.set("END", "HEIGHT", d_h_add);
                            g_stair_seg_info.set("START", "HEIGHT", d_h_add);
                            // MTX is the frame the platform was built in, and END MTX is the frame
                            // the next segment starts in.
                            g_stair_seg_info.set("MTX", mtr);
                            g_stair_seg_info.set("END", "MTX", mtr_add);
                            // END POINT, the middle of the arrival edge, exists only for the last
                            // segment.
                            if (ptacr != null) g_stair_seg_info.set("END", "POINT", ptacr);
                            // The bearing outline is stored as the VL of STEP 1.
                            if (vl_bearing != null) g_stair_seg_info.set("STEP", 1, "VL", vl_bearing);
                        }
                        // Every directory entry that reaches this point is stored. For types other
                        // than flights and platforms, g_stair_seg_info is still null here.
                        retval.set("C", ix_segm, g_stair_seg_info);
                    }
                }
            }
            tol.reset();
            // The finished collection is also stored in configuration under "*STAIR_CALC*" before
            // it is returned.
            Main.cfgSet("*STAIR_CALC*", retval);
            return retval;
        }
    }
}
