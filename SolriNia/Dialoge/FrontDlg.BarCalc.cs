/*
 * Builds the outline regions of a facade front's bars: transom and mullion pieces are thickened
 * from their axis polylines, cut at splice joints, end slices and the frame outline, and written
 * into the result item erg under keys such as VLL and AXIS. Settings come from obj through
 * lobjGet, and a per-index DIFFER entry takes precedence over the shared type entry for width and
 * similar values. cpl_front_calc_mullion reads the frame outline from erg at FRAME/VL, so that
 * entry has to be present when it runs. cpl_front_calc_transom_union merges the per-piece AXIS and
 * VLL entries that the transom calculation writes. cpl_front_mullion_head_korr reworks the MULLION
 * entries that cpl_front_calc_mullion stored so that selected mullions reach the head transom.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using DalreLor;

using SolriNia;

using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg :CplForm
    {
        //-----------------------------------------------------------------------
        // method: cpl_front_calc_transom
        //-----------------------------------------------------------------------
        public static void cpl_front_calc_transom(DtaFilePointer obj, ref DataItem erg, string typ, int j, VertexArray vl_ax, double width,
                                                  Vertex slice_left, Vertex slice_right, VertexArray vl_frame)
        {
            // Without an owner, a result item or a non-empty axis there is nothing to build, and
            // erg is left unchanged.
            if (obj == null || erg == null || vl_ax == null || vl_ax.len() == 0)
            {
                return;
            }

            // SPLICE SIZE
            double splice = 0;
            // Gap size at the inner joints between axis segments; when it is 0, segments are not
            // trimmed at those joints.
            obj.lobjGet("TRANSOM", typ, "SPLICE", ref splice);
 
            // GET THICK VERTEX ARRAY
            Vertex2Array vl_quer = new Vertex2Array();

            // Each axis segment is thickened on its own, so a multi-segment axis yields one region
            // per segment in vl_quer, in axis order.
            for (int i = 0; i < vl_ax.len(); ++i)
            {
                // vx may be lengthened below for head transoms before it is thickened and
                // intersected with the slices.
                Vertex vx = vl_ax.getVertex(i);

                // EXPAND AXIS-POLYLINE
                if (typ == "HEAD")
                {
                    // A head transom is lengthened past both axis ends before thickening; a
                    // straight first segment starts 5*width earlier along its tangent, e.g. width
                    // 60 moves the start 300 back.
                    if (i == 0)
                    {
                        Point3d newPt = null;
                        if (vx.bulg == 0)
                        {
                            newPt = Main.polar(vx.p1, vx.wTan(vx.p1), -5 * width);
                        }
                        else
                        {
                            // For an arc segment the start moves to the point of its circle at
                            // center.x minus radius, the circle's leftmost point at the centre's
                            // height.
                            newPt = vx.center();
                            double rad = vx.radius();
                            newPt.x -= rad;
                        }
                        vx.setStartPoint(newPt, false);
                    }
                    if (i == vl_ax.len() - 1)
                    {
                        Point3d newPt = null;
                        if (vx.bulg == 0)
                        {
                            // A straight last segment ends 5*width further along its tangent at
                            // p2.
                            newPt = Main.polar(vx.p2, vx.wTan(vx.p2), 5 * width);
                        }
                        else
                        {
                            // For an arc the end moves to the circle's rightmost point, center.x
                            // plus radius.
                            newPt = vx.center();
                            double rad = vx.radius();
                            newPt.x += rad;
                        }
                        vx.setEndPoint(newPt, false);
                    }
                }

                // CREATE THICK POLYLINE
                VertexArray vll = Main.gVlThick(new VertexArray(vx), width).getVertexArray(0);

                // CUT THICK POLYLINE
                if (i == 0)
                {
                    // The left slice line is lengthened by width before its start point so it
                    // spans the thick piece, and it is used reversed as the cutter, which sets
                    // which side of the cut remains.
                    if (slice_left != null)
                    {
                        Vertex newz = new Vertex(slice_left);
                        newz.p1 = Main.polar(slice_left.p1, slice_left.wTan(slice_left.p1), -width);

                        vll = Main.gRegionSlice(new Vertex2Array(vll), newz.reverse()).getVertexArray(0);

                        // CHANGE VERTEX ARRAY
                        Point3dArray ptlst = vx.intersectWith(newz, VertexIntFlag.BEG_ON);
                        // The axis start moves to where this segment meets the lengthened slice,
                        // but only when there is exactly one crossing; zero or several crossings
                        // leave the axis start as it was.
                        if (ptlst.len() == 1)
                        {
                            vl_ax.setStartPoint(ptlst.getPt(0));
                        }
                    }
                }
                else if (splice != 0)
                {
                    // Inner joint at the segment start: a cutter 2*width long is centred on p1
                    // along the gVxWrad direction there and offset by half the splice. The
                    // end-joint cutter below uses the opposite point order, so at one joint the
                    // two cutters sit on opposite sides, e.g. splice 10 puts each 5 from the
                    // joint.
                    Point3d center = new Point3d(vx.p1);
                    Vertex newz = new Vertex(Main.polar(center, Main.gVxWrad(vx, center), -width), Main.polar(center, Main.gVxWrad(vx, center), width));
                    newz.offset(0.5 * splice);

                    vll = Main.gRegionSlice(new Vertex2Array(vll), newz).getVertexArray(0);
                }
                // LAST
                if (i == vl_ax.len() - 1)
                {
                    // The right slice is handled like the left one, but it is lengthened by width
                    // beyond its end point p2, and the axis end moves to the single crossing.
                    if (slice_right != null)
                    {
                        Vertex newz = new Vertex(slice_right);
                        newz.p2 = Main.polar(slice_right.p2, slice_right.wTan(slice_right.p2), width);

                        vll = Main.gRegionSlice(new Vertex2Array(vll), newz.reverse()).getVertexArray(0);

                        // CHANGE VERTEX ARRAY
                        Point3dArray ptlst = vx.intersectWith(newz, VertexIntFlag.BEG_ON);
                        if (ptlst.len() == 1)
                        {
                            vl_ax.setEndPoint(ptlst.getPt(0));
                        }
                    }
                }
                else if (splice != 0)
                {
                    // Inner joint at the segment end; this cutter runs from +width to -width, the
                    // reverse of the start-joint cutter.
                    Point3d center = new Point3d(vx.p2);
                    Vertex newz = new Vertex(Main.polar(center, Main.gVxWrad(vx, center), width), Main.polar(center, Main.gVxWrad(vx, center), -width));
                    newz.offset(0.5 * splice);

                    vll = Main.gRegionSlice(new Vertex2Array(vll), newz).getVertexArray(0);
                }

                // CUT ALL
                if (vl_frame != null)
                {
                    // Clip to the frame outline; the first region of the intersection replaces the
                    // piece only if the call succeeds and returns something, otherwise the
                    // unclipped piece is kept.
                    Vertex3Array erg3 = new Vertex3Array();
                    if (Main.gRegionSect(new Vertex2Array(vl_frame), new Vertex2Array(vll), ref erg3) && erg3.len() > 0)
                    {
                        vll = erg3.getVertex2Array(0).getVertexArray(0);
                    }
                }

                // ADD ARRAY
                if (vll.len() > 0)
                {
                    // Pieces emptied by the cuts are dropped, so vl_quer can hold fewer regions
                    // than the axis has segments.
                    vl_quer.append(vll);
                }
            }

            // vl_quer is written even when it holds no region.
            erg.set(typ, j, "VLL", vl_quer);
            // The axis is stored only when a slice could have moved its ends; otherwise an AXIS
            // entry already present for this transom is not overwritten.
            if (slice_left != null || slice_right != null)
            {
                erg.set(typ, j, "AXIS", vl_ax);
            }
        }
        // method: cpl_front_calc_transom

        //-----------------------------------------------------------------------
        // method: cpl_front_calc_mullion
        //-----------------------------------------------------------------------
        public static void cpl_front_calc_mullion(DtaFilePointer obj, ref DataItem erg, int j, Vertex axis0, VertexArray vl_ax, double[] splice_lst,
                                                  Vertex head_slice_left, Vertex head_slice_right, Vertex sill_slice_left, Vertex sill_slice_right)
        {
            // Without owner or result item nothing is computed.
            if (obj == null || erg == null)
            {
                return;
            }

            // frame
            VertexArray frame = new VertexArray();
            // Frame outline stored earlier in erg; it clips every mullion piece, and its edges 0
            // and 2 give the sill and head cut lines below.
            erg.get("FRAME", "VL", ref frame);

            // number of transoms
            int numT = 0;
            int numM = 0;
            // The NBR counts become last indices by adding one: with 2 inner mullions numM is 3,
            // mullions run from 0 to 3, and 0 and 3 are the outer ones.
            obj.lobjGet("TRANSOM", "INT", "NBR", ref numT);
            obj.lobjGet("MULLION", "INT", "NBR", ref numM);
            ++numT;
            ++numM;

            // differ
            DataKey key = new DataKey();
            key.set("MULLION", "DIFFER", j);
            // A MULLION/DIFFER/j entry makes this mullion read width, gap and depth from its own
            // entry instead of the shared OUT or INT one; the splice width is read from the shared
            // type in both cases.
            bool differ = obj.get(key) != null;

            // type: outer or inner
            String typ = j == 0 || j == numM ? "OUT" : "INT";

            // width
            double width = 0;
            double gWidth = 0;
            double gap = 0;
            double gDist = 0;
            double gDepth = 0;

            obj.lobjGet(differ ? new object[] { "MULLION", "DIFFER", j, "WIDTH" } : new object[] { "MULLION", typ, "WIDTH" }, ref width);
            obj.lobjGet("MULLION", typ, "SPLICE", ref gWidth);
            obj.lobjGet(differ ? new object[] { "MULLION", "DIFFER", j, "GAP" } : new object[] { "MULLION", typ, "GAP" }, ref gap);
            // Glass distance is the width minus one gap on each side, e.g. width 60 and gap 5 give
            // 50.
            gDist = width - 2 * gap;
            obj.lobjGet(differ ? new object[] { "MULLION", "DIFFER", j, "DEPTH" } : new object[] { "MULLION", typ, "DEPTH" }, ref gDepth);

            // cells without sill
            System.Collections.ArrayList cssnot = cpl_front_cell_sill_not(obj);

            // TRANSOM INFO
            bool has_top = false;
            bool has_bot = false;
            bool top_store = false;
            bool bot_store = false;
            double top_wid = 0;
            double bot_wid = 0;
            double bot_ins = 0;

            // The head and sill NBR settings are read as flags that tell whether each transom
            // exists.
            obj.lobjGet("TRANSOM", "HEAD", "NBR", ref has_top);
            obj.lobjGet("TRANSOM", "SILL", "NBR", ref has_bot);

            if (has_top)
            {
                String draw = "";
                obj.lobjGet("TRANSOM", "HEAD", "STYLE", ref draw);
                // Only the STORE style lets the head cut the mullions; the head width comes from
                // the DIFFER entry at index numT when present, else from the shared HEAD width.
                top_store = draw == "STORE";

                key.set("TRANSOM", "DIFFER", numT);
                obj.lobjGet(obj.get(key) != null ? new object[] { "TRANSOM", "DIFFER", numT, "WIDTH" } : new object[] { "TRANSOM", "HEAD", "WIDTH" }, ref top_wid);
            }
            if (has_bot)
            {
                String draw = "";
                obj.lobjGet("TRANSOM", "SILL", "STYLE", ref draw);
                // The sill works the same way, with its DIFFER entry at index 0; its inset is
                // added to the width when the sill cut is placed.
                bot_store = draw == "STORE";

                key.set("TRANSOM", "DIFFER", 0);
                obj.lobjGet(obj.get(key) != null ? new object[] { "TRANSOM", "DIFFER", 0, "WIDTH" } : new object[] { "TRANSOM", "SILL", "WIDTH" }, ref bot_wid);
                obj.lobjGet("TRANSOM", "SILL", "INSET", ref bot_ins);
            }

            // SPLICE POINTS
            Point3dArray splice_pts = new Point3dArray();
            // Splice positions are y values: each becomes a point at the mullion's x, taken from
            // axis0.p1, and is kept only if it lies on vl_ax.
            foreach (double dx in splice_lst)
            {
                double ptx = (double)dx;
                Point3d pt = new Point3d(axis0.p1.x, ptx);
                if (vl_ax.isPoint(pt))
                {
                    splice_pts.append(pt);
                }
            }

            // SPLITTED AXIS
            VertexArray axis = new VertexArray(axis0);
            Vertex2Array axis_lst = new Vertex2Array(axis);
            // With splice points, the straight axis0 is broken into one section per span and vl_ax
            // is split at the same points; otherwise the single unbroken axis is used.
            if (splice_pts.len() > 0)
            {
                // BROKEN FRAME
                axis_lst = Main.gVlBreak(axis, splice_pts);

                // BROKEN AXIS
                vl_ax = Main.gVlSplit(vl_ax, splice_pts);
            }

            // SET SLICES
            Vertex slice_top = j == 0 && head_slice_left != null ? head_slice_left : j == numM && head_slice_right != null ? head_slice_right
                             : has_top && top_store == true ? cpl_front_mullion_slice_vx(axis0, width, frame.getVertex(2).offset(-top_wid)) : null;
            // The top cut, set above, uses the given head slice for mullion 0 or numM, else a cut
            // from frame edge 2 offset by the head width when the head is STORE. The bottom cut
            // prefers the given sill slice at the outer mullions; an outer mullion whose adjoining
            // cell has no sill gets none, as does any mullion with no sill in cells j-1 and j;
            // otherwise a STORE sill gives a reversed cut from frame edge 0 offset by width plus
            // inset, e.g. 80 and 20 give 100.
            Vertex slice_bot = j == 0 && sill_slice_left != null ? sill_slice_left : j == 0 && cssnot.Contains(0) ? null
                             : j == numM && sill_slice_right != null ? sill_slice_right : j == numM && cssnot.Contains(j - 1) ? null
                             : cssnot.Contains(j) && cssnot.Contains(j - 1) ? null
                             : has_bot && bot_store == true ? cpl_front_mullion_slice_vx(axis0, width, frame.getVertex(0).offset(-bot_wid - bot_ins)).reverse() : null;

            // LOOP POLYLINE
            Vertex2Array areaVL = new Vertex2Array();
            // Each axis section is processed alone and contributes one region to areaVL.
            for (int i = 0; i < axis_lst.len(); ++i)
            {
                VertexArray axi = axis_lst.getVertexArray(i);

                // CHANGE POLYLINE
                if (has_top)
                {
                    if (top_store)
                    {
                        // Only for the top section of an outer mullion that has a head slice: with
                        // a positive ROUGH/HEIGHT, the last vertex ends at y equal to that height.
                        if (i == axis_lst.len() - 1 && ((j == 0 && head_slice_left != null) || (j == numM && head_slice_right != null)))
                        {
                            double rough = 0;
                            if (obj.lobjGet("ROUGH", "HEIGHT", ref rough) && rough > 0)
                            {
                                Vertex vx = axi.getVertex(axi.len() - 1);
                                vx.p2.y = rough;
                                axi.setVertexAt(axi.len() - 1, vx);
                            } 
                        }
                    }
                }

                // ADD OFFSET
                if (gWidth != 0)
                {
                    // Splice gap: every section after the first starts 0.5*gWidth further along
                    // its tangent, and every section before the last ends 0.5*gWidth earlier, so
                    // gWidth 10 leaves 5 on each side of a splice point.
                    if (i != 0)
                    {
                        Vertex frst = axi.getVertex(0);
                        frst.setStartPoint(Main.polar(frst.p1, frst.wTan(frst.p1), 0.5 * gWidth), false);
                        axi.setVertexAt(0, frst);
                    }
                    if (i != axis_lst.len() - 1)
                    {
                        Vertex last = axi.getVertex(axi.len() - 1);
                        last.setEndPoint(Main.polar(last.p2, axi.getVertex(0).wTan(last.p2), -0.5 * gWidth), false);
                        axi.setVertexAt(axi.len() - 1, last);
                    }
                }

                // CREATE THICK POLYLINE
                VertexArray vll = Main.gVlThick(axi, width).getVertexArray(0);

                // CUT THICK POLYLINE
                Vertex3Array erg3 = new Vertex3Array();
                // Clip to the frame; on success the first resulting region replaces the piece.
                if (Main.gRegionSect(new Vertex2Array(frame), new Vertex2Array(vll), ref erg3))
                {
                    vll = erg3.getVertex2Array(0).getVertexArray(0);
                }
                // The top cut is applied only when the piece actually crosses it, so sections
                // below it stay whole; the bottom cut is applied without that check.
                if (slice_top != null && vll.intersectWith(new VertexArray(slice_top), VertexIntFlag.BEG_ON).len() > 0)
                {
                    vll = Main.gRegionSlice(new Vertex2Array(vll), slice_top).getVertexArray(0);
                }
                if (slice_bot != null)
                {
                    vll = Main.gRegionSlice(new Vertex2Array(vll), slice_bot).getVertexArray(0);
                }
                // ADD MULLION
                areaVL.append(new Vertex2Array(vll));
            }

            // CUT AXIS
            if (j == 0)
            {
                // Outer mullions get their axis trimmed to the slices: the last vertex's end goes
                // to the head slice and the first vertex's start to the sill slice, each only when
                // there is exactly one crossing.
                if (head_slice_left != null)
                {
                    Point3dArray ptlst = vl_ax.getVertex(vl_ax.len() - 1).intersectWith(head_slice_left, VertexIntFlag.BEG_ON);
                    if (ptlst.len() == 1)
                    {
                        vl_ax.setEndPoint(ptlst.getPt(0));
                    }
                }
                if (sill_slice_left != null)
                {
                    Point3dArray ptlst = vl_ax.getVertex(0).intersectWith(sill_slice_left, VertexIntFlag.BEG_ON);
                    if (ptlst.len() == 1)
                    {
                        vl_ax.setStartPoint(ptlst.getPt(0));
                    }
                }
            }
            else if (j == numM)
            {
                if (head_slice_right != null)
                {
                    Point3dArray ptlst = vl_ax.getVertex(vl_ax.len() - 1).intersectWith(head_slice_right, VertexIntFlag.BEG_ON);
                    if (ptlst.len() == 1)
                    {
                        vl_ax.setEndPoint(ptlst.getPt(0));
                    }
                }
                if (sill_slice_right != null)
                {
                    Point3dArray ptlst = vl_ax.getVertex(0).intersectWith(sill_slice_right, VertexIntFlag.BEG_ON);
                    if (ptlst.len() == 1)
                    {
                        vl_ax.setStartPoint(ptlst.getPt(0));
                    }
                }
            }

            // SET MULLION
            erg.set("MULLION", j, "AXIS", vl_ax);
            // Per mullion index j, AXIS holds the split and trimmed vl_ax, AXIS0 the unsplit input
            // axis, SPLICE the accepted splice points and GLASS the value gDist.
            erg.set("MULLION", j, "AXIS0", axis0);
            erg.set("MULLION", j, "VLL", areaVL);
            erg.set("MULLION", j, "WIDTH", width);
            erg.set("MULLION", j, "DEPTH", gDepth);
            erg.set("MULLION", j, "SPLICE", splice_pts);
            erg.set("MULLION", j, "GLASS", gDist);

            // Bar and glazing objects and parameters come from the same DIFFER or type entry that
            // supplied the width.
            DataItem itm = obj.get(differ ? new object[] { "MULLION", "DIFFER", j } : new object[] { "MULLION", typ });
            if (itm != null)
            {
                erg.set("MULLION", j, "BAR", "OBJ", itm.get("BAR", "OBJ"));
                erg.set("MULLION", j, "BAR", "PARM", itm.get("BAR", "PARM"));
                erg.set("MULLION", j, "GLAZING", "OBJ", itm.get("GLAZING", "OBJ"));
                erg.set("MULLION", j, "GLAZING", "PARM", itm.get("GLAZING", "PARM"));
            }
        }
        // method: cpl_front_calc_mullion

        //-----------------------------------------------------------------------
        // method: cpl_front_calc_transom_union
        //-----------------------------------------------------------------------
        public static void cpl_front_calc_transom_union(ref DataItem erg, string typ, int i, int left, int hor)
        {
            // Nothing to merge without a result item.
            if (erg == null)
            {
                return;
            }

            // GET FIRST AXIS
            object[] dkeys = typ == "SILL" || typ == "HEAD" ? new object[] { typ, left } : new object[] { "TRANSOM", left, i };

            // dkeys addresses the target piece: HEAD and SILL pieces are keyed by type and column,
            // other transoms by TRANSOM, column and row i.
            VertexArray axis = new VertexArray();
            VertexArray axit = new VertexArray();
            Vertex2Array vlvl = new Vertex2Array();
            // If the starting column has no axis, columns left-1 down to 0 are searched and the
            // first with an axis becomes the target, so the merged result is stored there; if none
            // has one, axis becomes null and the first axis met in the loop below is copied
            // instead.
            if (!erg.get(CplArray.Append<object>(dkeys, "AXIS"), ref axis))
            {
                bool found = false;
                for (int j = left - 1; j >= 0; --j)
                {
                    object[] dopt = (object[])dkeys.Clone();
                    dopt[1] = j;
                    if (erg.get(CplArray.Append<object>(dopt, "AXIS"), ref axis))
                    {
                        found = true;
                        dkeys = dopt;
                        break;
                    }
                }
                if (!found)
                {
                    axis = null;
                }
            }
            // The first region of the target's VLL supplies outline points for the merge; when
            // absent, axit stays empty.
            if (erg.get(CplArray.Append<object>(dkeys, "VLL"), ref vlvl) && vlvl.len() > 0)
            {
                axit = vlvl.getVertexArray(0);
            }

            // GET REST OF AXES
            Point3dArray vlvllower = new Point3dArray();
            Point3dArray vlvlupper = new Point3dArray();
            // Columns left+1 to left+hor-1 are merged into the target; e.g. left 2 and hor 3 take
            // columns 3 and 4.
            for (int j = 1; j < hor; ++j)
            {
                object[] dopt = typ == "SILL" || typ == "HEAD" ? new object[] { typ, left + j } : new object[] { "TRANSOM", left + j, i };

                VertexArray axi = new VertexArray();
                VertexArray axro = new VertexArray();
                Vertex2Array vlvlo = new Vertex2Array();
                if (erg.get(CplArray.Append<object>(dopt, "AXIS"), ref axi))
                {
                    if (axis == null)
                    {
                        axis = new VertexArray(axi);
                    }
                    if (erg.get(CplArray.Append<object>(dopt, "VLL"), ref vlvlo) && vlvlo.len() > 0)
                    {
                        axro = vlvlo.getVertexArray(0);
                    }

                    // The target axis's last vertex is stretched to the end of this column's axis,
                    // so after the loop it reaches the last merged column.
                    if (axis != null)
                    {
                        Vertex lasv = axis.getVertex(axis.len() - 1);
                        lasv.setEndPoint(axi.getVertex(axi.len() - 1).p2, false);
                        axis.setVertexAt(axis.len() - 1, lasv);
                    }

                    // SAVE POINTS
                    Point3dArray axro_pts = axro.pts();
                    // This column's outline points are sorted into the lower and upper lists by
                    // cpl_front_calc_transom_pl using its own axis; its VLL and AXIS entries are
                    // then set to null so only the target keeps the merged result.
                    cpl_front_calc_transom_pl(axro_pts, axi, ref vlvllower, ref vlvlupper);

                    // REMOVE OLD
                    erg.set(CplArray.Append<object>(dopt, "VLL"), null);
                    erg.set(CplArray.Append<object>(dopt, "AXIS"), null);
                }
            }
            
            // COMBINE WITH OLD
            if (axis != null)
            {
                // The target's own outline points are added last, and both lists are then ordered
                // along the first axis vertex by gPlSortVx.
                Point3dArray axt_pts = axit.pts();
                cpl_front_calc_transom_pl(axt_pts, axis, ref vlvllower, ref vlvlupper);

                // SORT POINTS
                Vertex ahi = axis.getVertex(0);
                vlvllower = Main.gPlSortVx(vlvllower, ahi);
                vlvlupper = Main.gPlSortVx(vlvlupper, ahi);

                // COMBINE POINTS
                double bulgLow = 0;
                double bulgUpp = 0;
                // For an arc axis, with bulge magnitude above 0.001, each edge gets a bulge
                // computed from the arc centre between its list's last and first point; a straight
                // axis keeps 0.
                if (Math.Abs(ahi.bulg) > 0.001)
                {
                    Point3d cen = ahi.center();
                    bulgLow = Main.gArcmpBulg(cen, vlvllower.getPt(vlvllower.len() - 1), vlvllower.getPt(0));
                    bulgUpp = Main.gArcmpBulg(cen, vlvlupper.getPt(vlvlupper.len() - 1), vlvlupper.getPt(0));
                }
                // CREATE NEW POLYGON
                axit = new VertexArray();
                // The merged outline is a four-edge polygon made from the first and last points of
                // each list, with the upper bulge negated and the lower bulge used as is.
                axit.append(new Vertex(vlvllower.getPt(0), vlvlupper.getPt(0)));
                axit.append(vlvlupper.getPt(vlvlupper.len() - 1), -bulgUpp);
                axit.append(vlvllower.getPt(vlvllower.len() - 1));
                axit.append(vlvllower.getPt(0), bulgLow);

                // Written under the target keys, replacing its VLL with the single merged region.
                erg.set(CplArray.Append<object>(dkeys, "VLL"), new Vertex2Array(axit));
                erg.set(CplArray.Append<object>(dkeys, "AXIS"), axis);
            }
        }
        // method: cpl_front_calc_transom_union

        //-----------------------------------------------------------------------
        // method: cpl_front_mullion_head_korr
        //-----------------------------------------------------------------------
        public static void cpl_front_mullion_head_korr(DtaFilePointer obj, ref DataItem erg)
        {
            // Nothing to adjust without owner or result item.
            if (obj == null || erg == null)
            {
                return;
            }

            // TRANSOMS
            Boolean has_transom = false;
            obj.lobjGet("TRANSOM", "HEAD", "NBR", ref has_transom);
            // Without a head transom the mullions stay as they are.
            if (!has_transom)
            {
                return;
            }

            // HEAD
            bool draw_top = false;
            double top_inset = 0;
            String top_style = "";
            obj.lobjGet("TRANSOM", "HEAD", "STYLE", ref top_style);
            draw_top = top_style == "STORE";
            obj.lobjGet("TRANSOM", "HEAD", "INSET", ref top_inset);
            // The method goes on for a STORE head, or for another style only when the head inset
            // is 0.
            if (!draw_top && top_inset != 0)
            {
                return;
            }

            // CELLS BELOW HEAD
            ArrayList above = cpl_front_cell_head_not(obj);
            // above holds the column indices returned by cpl_front_cell_head_not, matched below
            // against columns fi_tr-1 and re_hor; an empty list ends the method.
            if (above.Count == 0)
            {
                return;
            }

            // MAX SIZE
            int fields_tr = 0;
            // fields_tr, the inner transom count, is treated as the index of the top cell row by
            // the check below.
            obj.lobjGet("TRANSOM", "INT", "NBR", ref fields_tr);
            int fields_mu = 0;
            DataKey key = new DataKey();
            key.set("MULLION");
            DataItem muls = erg.get(key);

            Object[] keys_mu = new Object[] { };
            if (muls != null && muls.isDir())
            {
                muls.getKeyList(ref keys_mu);
            }
            // fields_mu becomes the highest integer key under MULLION in erg, the index of the
            // rightmost mullion; non-integer keys are ignored.
            foreach (Object mu in keys_mu)
            {
                if (mu.GetType() == typeof(Int32) && fields_mu < (int)mu)
                {
                    fields_mu = (int)mu;
                }
            }

            // ADD FIELDS
            ArrayList field_add = new ArrayList();
            key.set("FIELD");
            DataItem fields = obj.get(key);

            Object[] keys_fl = new Object[] { };
            if (fields != null && fields.isDir())
            {
                fields.getKeyList(ref keys_fl);
            }
            // FIELD entries are nested by column and then by row, each a directory; other keys and
            // non-directory entries are skipped.
            foreach (object tr in keys_fl)
            {
                if (tr.GetType() == typeof(Int32))
                {
                    int fi_tr = (int)tr;

                    key.set(fi_tr);
                    DataItem tran = fields.get(key);
                    if (tran == null || !tran.isDir())
                    {
                        continue;
                    }

                    Object[] keys_tr = new Object[] { };
                    tran.getKeyList(ref keys_tr);
                    foreach (object ri in keys_tr)
                    {
                        if (ri.GetType() == typeof(Int32))
                        {
                            int fi_ri = (int)ri;

                            key.set(fi_ri);
                            DataItem rib = tran.get(key);
                            if (rib == null || !rib.isDir())
                            {
                                continue;
                            }

                            // SKIP HEAD CELLS
                            bool head = false;
                            rib.get("IS_HEAD", ref head);
                            if (head)
                            {
                                continue;
                            }

                            int ii = 0;
                            rib.get("VER", ref ii);
                            // Only cells reaching the top row are used: re_ver is the last row a
                            // cell spans, e.g. a cell at row 1 spanning 2 rows reaches row 2 and
                            // is kept when fields_tr is 2.
                            int re_ver = fi_ri + ii - 1;
                            if (fields_tr > re_ver)
                            {
                                continue;
                            }

                            int ik = 0;
                            rib.get("HOR", ref ik);
                            // re_hor is the mullion on the cell's right side, capped at the last
                            // mullion; e.g. column 1 spanning 2 gives mullion 3.
                            int re_hor = Math.Min(fi_tr + ik, fields_mu);

                            // ADD
                            if (fi_tr == 0 || above.Contains(fi_tr - 1))
                            {
                                // The left mullion fi_tr is chosen when it is the first one or the
                                // column to its left is in above, and the right mullion when it is
                                // the last one or column re_hor is in above; appendUniq keeps each
                                // index once.
                                Main.appendUniq(ref field_add, fi_tr);
                            }
                            if (re_hor == fields_mu || above.Contains(re_hor))
                            {
                                Main.appendUniq(ref field_add, re_hor);
                            }
                        }
                    }
                }
            }
            // No qualifying mullion ends the method.
            if (field_add.Count == 0)
            {
                return;
            }

            // END OF MULLION
            VertexArray frame = new VertexArray();
            erg.get("FRAME", "VL", ref frame);
            // Frame edge 2 is the line that the mullion axes are extended to.
            Vertex fr2 = frame.getVertex(2);

            double head_wid = 0;
            key.set("TRANSOM", "DIFFER", fields_tr + 1);
            // The head width comes from the DIFFER entry at fields_tr + 1, the index the mullion
            // calculation also uses for the head, else from the shared HEAD width.
            if (obj.get(key) != null)
            {
                obj.lobjGet("TRANSOM", "DIFFER", fields_tr + 1, "WIDTH", ref head_wid);
            }
            else
            {
                obj.lobjGet("TRANSOM", "HEAD", "WIDTH", ref head_wid);
            }

            // MODIFY FIELD MULLIONS
            field_add.Sort();
            // Mullions are reworked in ascending index order from the entries
            // cpl_front_calc_mullion stored.
            foreach (int i in field_add)
            {
                VertexArray areaAX = new VertexArray();
                Vertex areaA0 = new Vertex();
                Vertex2Array areaVL = new Vertex2Array();
                double areaW = 0;

                erg.get("MULLION", i, "AXIS", ref areaAX);
                erg.get("MULLION", i, "AXIS0", ref areaA0);
                erg.get("MULLION", i, "VLL", ref areaVL);
                erg.get("MULLION", i, "WIDTH", ref areaW);

                Point3d tpoint = new Point3d();
                // tpoint is the crossing of frame edge 2 with axis0 nearest axis0.p2, or p2 itself
                // if intNear fails; both the last vertex of AXIS and AXIS0 then end there.
                if (!fr2.intNear(areaA0, areaA0.p2, ref tpoint))
                {
                    tpoint = areaA0.p2;
                }
                Vertex areaAN = areaAX.getVertex(areaAX.len() - 1);
                areaAN.setEndPoint(tpoint, false);
                areaAX.setVertexAt(areaAX.len() - 1, areaAN);
                areaA0.setEndPoint(tpoint, false);

                // An extra strip runs at the mullion's x from y 0 to half the head width above
                // tpoint, e.g. tpoint y 3000 and head width 80 give 0 to 3040; it is thickened by
                // the mullion width and clipped to the frame.
                Point3d p1 = tpoint.move(new Vector3d(0, -tpoint.y));
                Point3d p2 = tpoint.move(new Vector3d(0, 0.5 * head_wid));
                Vertex v1 = new Vertex(p1, p2);

                VertexArray mpoly = Main.gVlThick(new VertexArray(v1), areaW).getVertexArray(0);

                // CUT IT
                Vertex3Array erg3 = new Vertex3Array();
                if (Main.gRegionSect(new Vertex2Array(frame), new Vertex2Array(mpoly), ref erg3))
                {
                    mpoly = erg3.getVertex2Array(0).getVertexArray(0);
                }
                // Each existing mullion region that crosses the strip is replaced by its union
                // with it; if gRegionUnion reports failure, that region is replaced by an empty
                // array, and regions that do not cross it stay as they are.
                for (int j = 0; j < areaVL.len(); ++j)
                {
                    VertexArray avj = areaVL.getVertexArray(j);
                    if (mpoly.intersectWith(avj, VertexIntFlag.BEG_ON).len() > 0)
                    {
                        VertexArray nevj = new VertexArray();
                        if (Main.gRegionUnion(new Vertex2Array(mpoly), new Vertex2Array(avj), ref erg3))
                        {
                            nevj = erg3.getVertex2Array(0).getVertexArray(0);
                        }
                        areaVL.setVertexArrayAt(j, nevj);
                    }
                }
                // The updated regions and both axes are written back under the same mullion index.
                erg.set("MULLION", i, "VLL", areaVL);
                erg.set("MULLION", i, "AXIS", areaAX);
                erg.set("MULLION", i, "AXIS0", areaA0);
            }
        }
        // method: cpl_front_mullion_head_korr
    }
}
