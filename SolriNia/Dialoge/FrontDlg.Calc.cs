/*
 * Builds the front-elevation geometry of a framed opening and registers the result with
 * Main.cfgSet under "*FRONT_CALC*". It reads counts, widths, gaps, insets, splice positions and
 * receptor settings from the input directory. It derives nested outlines by offsetting the rough
 * outline, then writes the members' axes, outlines and section data into one output DataItem.
 * Control runs in a fixed order: vertical lines and mullions, intermediate transoms per bay, head,
 * sill, the field and union helpers, the four receptors, then the optional section, SSG and
 * panel-tag steps. Later stages read back keys that earlier stages wrote into oDir, such as
 * MULLION AXIS0 and WIDTH, TRANSOM 0 AXIS0, HEAD 0 and SILL 0 AXIS0, FIELD DLO and ROUGH SPLICE,
 * so the stages cannot be reordered freely.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// 前窗架计算
        /// </summary>
        public static void cpl_front_calc(DtaFilePointer obj0)
        {
            // A null pointer ends the method before anything is computed. In that case Main.cfgSet
            // at the end is not reached and no "*FRONT_CALC*" value is set on this call.
            if (obj0 == null)
            {
                return;
            }
            // All later reads go through inpDir, the directory behind the pointer. A null
            // directory also returns without output. obj0 itself is used again only for
            // cpl_front_panel_tagging at the very end.
            DtaFilePointer inpDir = obj0.lobjGet(null, false);
            if (inpDir == null)
            {
                return;
            }
            // oDir accumulates every result and is passed by reference to each helper. tmpKey is
            // one scratch key that is re-set before each presence test or copy, so its contents
            // hold only until its next set call.
            DataItem oDir = new DataItem();
            DataKey tmpKey = new DataKey();
            int mul_nbr = 0;
            int tran_nbr = 0;
            // Each lobjGet writes into its ref argument. If a key is absent and lobjGet leaves the
            // argument unassigned, the initial value here (0, false or an empty string) is what
            // the rest of the method works with.
            inpDir.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref mul_nbr);//竖框数目
            inpDir.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref tran_nbr);//横框数目
            int campFrame_Nbr = tran_nbr + 1;
            int verLineLength = mul_nbr + 1;
            // isHeadStore stays false when there is no head frame. Later head tests either pair it
            // with isHeadFrameExits or rely on this default.
            double head_inset = 0.0; bool isHeadStore = false;
            double sill_inset = 0.0;
            bool isHeadFrameExits = false;
            // The NBR entry is read as a bool and only decides whether a head frame is present.
            // Style and inset are read only when it is.
            inpDir.lobjGet(new object[] { "TRANSOM", "HEAD", "NBR" }, ref isHeadFrameExits);
            if (isHeadFrameExits)
            {
                String headStyleStr = "";
                inpDir.lobjGet(new object[] { "TRANSOM", "HEAD", "STYLE" }, ref headStyleStr);
                // A STORE head skips its inset, so head_inset stays 0. The head offsets below then
                // add no inset for it.
                isHeadStore = (headStyleStr == "STORE");
                if (!isHeadStore)
                {
                    inpDir.lobjGet(new object[] { "TRANSOM", "HEAD", "INSET" }, ref head_inset);
                }
            }
            bool isSillFrameExits = false; bool isSillFrameStore = false;
            inpDir.lobjGet(new object[] { "TRANSOM", "SILL", "NBR" }, ref isSillFrameExits);//下横框是否存在
            if (isSillFrameExits)//下横框存在
            {
                String sillStyleStr = "";
                inpDir.lobjGet(new object[] { "TRANSOM", "SILL", "STYLE" }, ref sillStyleStr);
                // Unlike the head, the sill inset is read for both styles. Only STORE sills add it
                // to the sill offsets and the mullion base height. Every sill uses it to raise the
                // outline handed to the sill mitre helper.
                isSillFrameStore = (sillStyleStr == "STORE");
                inpDir.lobjGet(new object[] { "TRANSOM", "SILL", "INSET" }, ref sill_inset);
            }
            double sill_width = 0;
            double head_width = 0;
            // A DIFFER entry at the head index overrides the general HEAD width. Only the entry's
            // presence, tested with get on tmpKey, decides which source is used. The sill does the
            // same with DIFFER 0.
            tmpKey.set(new object[] { "TRANSOM", "DIFFER", campFrame_Nbr });
            if (inpDir.get(tmpKey) != null)
            {
                inpDir.lobjGet(new object[] { "TRANSOM", "DIFFER", campFrame_Nbr, "WIDTH" }, ref head_width);
            }
            else
            {
                inpDir.lobjGet(new object[] { "TRANSOM", "HEAD", "WIDTH" }, ref head_width);
            }
            tmpKey.set(new object[] { "TRANSOM", "DIFFER", 0 });
            if (inpDir.get(tmpKey) != null)
            {
                inpDir.lobjGet(new object[] { "TRANSOM", "DIFFER", 0, "WIDTH" }, ref sill_width);
            }
            else
            {
                inpDir.lobjGet(new object[] { "TRANSOM", "SILL", "WIDTH" }, ref sill_width);
            }

            // The outer mullion width is the default for both outer vertical lines. DIFFER 0
            // overrides the left one and DIFFER verLineLength overrides the right one.
            double MULLION_width_left = 0; double MULLION_width_right = 0; double MULLION_width_out = 0;
            inpDir.lobjGet(new object[] { "MULLION", "OUT", "WIDTH" }, ref MULLION_width_out);
            tmpKey.set(new object[] { "MULLION", "DIFFER", 0 });
            if (inpDir.get(tmpKey) != null)
            {
                inpDir.lobjGet(new object[] { "MULLION", "DIFFER", 0, "WIDTH" }, ref MULLION_width_left);
            }
            else
            {
                MULLION_width_left = MULLION_width_out;
            }
            tmpKey.set(new object[] { "MULLION", "DIFFER", verLineLength });
            if (inpDir.get(tmpKey) != null)
            {
                inpDir.lobjGet(new object[] { "MULLION", "DIFFER", verLineLength, "WIDTH" }, ref MULLION_width_right);
            }
            else
            {
                MULLION_width_right = MULLION_width_out;
            }
            // The four GAP values are the per-side distances between the rough outline and the
            // frame outline. They feed the first offset below and the head receptor's height.
            double glass_rabbet_head = 0;
            double glass_rabbet_sill = 0;
            double glass_rabbet_left = 0;
            double glass_rabbet_right = 0;
            inpDir.lobjGet(new object[] { "GAP", "HEAD" }, ref glass_rabbet_head);
            inpDir.lobjGet(new object[] { "GAP", "SILL" }, ref glass_rabbet_sill);
            inpDir.lobjGet(new object[] { "GAP", "LEFT" }, ref glass_rabbet_left);
            inpDir.lobjGet(new object[] { "GAP", "RIGHT" }, ref glass_rabbet_right);
            // The rough height and width bound the splice lines and the receptor cut rectangles.
            // They are also the box heights used when mullions are extended to the head.
            double rough_height = 0;
            double rough_width = 0;
            inpDir.lobjGet(new object[] { "ROUGH", "HEIGHT" }, ref rough_height);
            inpDir.lobjGet(new object[] { "ROUGH", "WIDTH" }, ref rough_width);
            // Each receptor side has an on/off flag. Its deduction and width are read only when
            // the flag is set and otherwise stay 0, so the receptor offset below leaves that side
            // unchanged.
            bool recp_head = false;
            bool recp_sill = false;
            bool recp_left = false;
            bool recp_right = false;
            double recp_head_deduction = 0;
            double recp_sill_deduction = 0;
            double recp_left_deduction = 0;
            double recp_right_deduction = 0;
            double recp_head_width = 0;
            double recp_sill_width = 0;
            double recp_left_width = 0;
            double recp_right_width = 0;
            inpDir.lobjGet(new object[] { "RECEPTOR", "HEAD", "NBR" }, ref recp_head);
            inpDir.lobjGet(new object[] { "RECEPTOR", "SILL", "NBR" }, ref recp_sill);
            inpDir.lobjGet(new object[] { "RECEPTOR", "LEFT", "NBR" }, ref recp_left);
            inpDir.lobjGet(new object[] { "RECEPTOR", "RIGHT", "NBR" }, ref recp_right);
            if (recp_head) {
                inpDir.lobjGet(new object[] { "RECEPTOR", "HEAD", "DEDUCTION" }, ref recp_head_deduction);
                inpDir.lobjGet(new object[] { "RECEPTOR", "HEAD", "WIDTH" }, ref recp_head_width);
            }
            if (recp_sill) {
                inpDir.lobjGet(new object[] { "RECEPTOR", "SILL", "DEDUCTION" }, ref recp_sill_deduction);
                inpDir.lobjGet(new object[] { "RECEPTOR", "SILL", "WIDTH" }, ref recp_sill_width);
            }
            if (recp_left) {
                inpDir.lobjGet(new object[] { "RECEPTOR", "LEFT", "DEDUCTION" }, ref recp_left_deduction);
                inpDir.lobjGet(new object[] { "RECEPTOR", "LEFT", "WIDTH" }, ref recp_left_width);
            }
            if (recp_right) {
                inpDir.lobjGet(new object[] { "RECEPTOR", "RIGHT", "DEDUCTION" }, ref recp_right_deduction);
                inpDir.lobjGet(new object[] { "RECEPTOR", "RIGHT", "WIDTH" }, ref recp_right_width);
            }
            // The rough outline from cpl_front_calc_outl is stored as it is. Everything else is
            // derived from copies of it, so it is not modified afterwards.
            VertexArray rough_vll = cpl_front_calc_outl(inpDir, false);
            oDir.set(new object[] { "ROUGH", "VL" }, rough_vll);
            VertexArray frame_vll = new VertexArray(rough_vll);
            // Offset arguments go sill, right, head, left, and negative values move each edge
            // inward. For a rough outline starting at x=0, a left gap of 10 and a left deduction
            // of 5 put the receptor frame's left edge at x=15. That edge is the base of
            // wallCenterX below.
            frame_vll.offset(-glass_rabbet_sill, -glass_rabbet_right, -glass_rabbet_head, -glass_rabbet_left);
            // The receptor frame, not frame_vll, is stored as FRAME VL. It serves as the clip
            // region for head, sill and receptor pieces. frame_vll is kept for the receptor edges
            // and the mullion extension near the end.
            VertexArray recp_frame_vll = new VertexArray(frame_vll);
            recp_frame_vll.offset(-recp_sill_deduction, -recp_right_deduction, -recp_head_deduction, -recp_left_deduction);
            oDir.set(new object[] { "FRAME", "VL" }, recp_frame_vll);

            // The input flag and the helper's own result are combined. The left head mitre vertex
            // is kept when either one marks the corner as mitred and is dropped otherwise. A
            // non-null head_mitre_leftV later means the first head piece gets a mitred end line.
            bool head_mitre = false;
            bool head_mitre_left = false;
            Vertex head_mitre_leftV = null;
            inpDir.lobjGet(new object[] { "TRANSOM", "HEAD", "MITRE", "LEFT" }, ref head_mitre);
            cpl_front_head_mitre(inpDir, recp_frame_vll, "LEFT", ref head_mitre_left, ref head_mitre_leftV);
            if (!head_mitre_left && !head_mitre)
                head_mitre_leftV = null;

            // The right head corner follows the same rule as the left one. It yields
            // head_mitre_rightV for the last bay's right end.
            bool head_mitre_right = false;
            bool head_mitre_right1 = false;
            Vertex head_mitre_rightV = null;
            inpDir.lobjGet(new object[] { "TRANSOM", "HEAD", "MITRE", "RIGHT" }, ref head_mitre_right);
            cpl_front_head_mitre(inpDir, recp_frame_vll, "RIGHT", ref head_mitre_right1, ref head_mitre_rightV);
            if (!head_mitre_right1 && !head_mitre_right)
                head_mitre_rightV = null;


            bool sill_mitre_left = false;
            bool sill_mitre_right = false;
            Vertex sill_mitre_leftV = null;
            Vertex sill_mitre_rightV = null;
            // Sill mitres come only from the input flags, with no helper result to combine. A
            // vertex is computed only for a side whose flag is set and stays null otherwise.
            inpDir.lobjGet(new object[] { "TRANSOM", "SILL", "MITRE", "LEFT" }, ref sill_mitre_left);
            inpDir.lobjGet(new object[] { "TRANSOM", "SILL", "MITRE", "RIGHT" }, ref sill_mitre_right);
            // The sill mitre helpers work on the receptor frame raised by the sill inset. A mitre
            // cut therefore starts at the inset sill line rather than at the frame bottom.
            VertexArray int_frame_vll = new VertexArray(recp_frame_vll);
            int_frame_vll.offset(-sill_inset, 0, 0, 0);
            if (sill_mitre_left)//下框左边向外斜切方式
            {
                cpl_front_sill_mitre(inpDir, int_frame_vll, "LEFT", ref sill_mitre_leftV);
            }
            if (sill_mitre_right)//下框右边向外斜切方式
            {
                cpl_front_sill_mitre(inpDir, int_frame_vll, "RIGHT", ref sill_mitre_rightV);
            }


            // timr_center_vll moves the bottom edge up by half the sill width plus the inset for a
            // STORE sill. It moves the top edge down by half the head width for a STORE head. In
            // other cases the edge stays on the receptor frame. Example: a STORE sill of width 60
            // and inset 5 raises the bottom by 35.
            VertexArray timr_center_vll = new VertexArray(recp_frame_vll);
            timr_center_vll.offset(isSillFrameExits ? (isSillFrameStore ? -0.5 * sill_width - sill_inset : 0d) : 0d, 0,
                (isHeadFrameExits && isHeadStore) ? -0.5 * head_width : 0d, 0);
            // wall_vll is a closed copy of the centre-line outline. It is used only to clip each
            // vertical line in the mullion loop.
            VertexArray wall_vll = new VertexArray(timr_center_vll);
            wall_vll.close(true);

            // Splice arrays start empty. Head and sill splices are read only for STORE members, so
            // for other styles their loops below do nothing.
            double[] splice_hor = new double[0];
            double[] splice_head = new double[0];
            double[] splice_sill = new double[0];
            if (inpDir.lobjGet(new object[] { "ROUGH", "SPLICE", "HOR" }, ref splice_hor) && splice_hor.Length > 0)
            {
                // Zero entries are removed and the remaining splice positions are sorted
                // ascending. Stored indices then follow position rather than input order.
                splice_hor = CplArray.Remove<double>(splice_hor, 0d);
                Array.Sort<double>(splice_hor);
            }
            if (isHeadStore)
            {
                if (inpDir.lobjGet(new object[] { "ROUGH", "SPLICE", "HEAD" }, ref splice_head) && splice_head.Length > 0)
                {
                    splice_head = CplArray.Remove<double>(splice_head, 0d);
                    Array.Sort<double>(splice_head);
                }
            }
            if (isSillFrameStore)
            {
                if (inpDir.lobjGet(new object[] { "ROUGH", "SPLICE", "SILL" }, ref splice_sill) && splice_sill.Length > 0)
                {
                    splice_sill = CplArray.Remove<double>(splice_sill, 0d);
                    Array.Sort<double>(splice_sill);
                }
            }
            // Each horizontal splice height is stored with a line across the whole rough width at
            // that height. Both are keyed by the height's index in the sorted list.
            for (int i = 0; i < splice_hor.Length; i++)
            {
                double splice_y = splice_hor[i];
                Vertex splice_vx = new Vertex(new Point3d(0, splice_y), new Point3d(rough_width, splice_y));
                oDir.set(new object[] { "ROUGH", "SPLICE", "HOR", i, "HEIGHT" }, splice_y);
                oDir.set(new object[] { "ROUGH", "SPLICE", "HOR", i, "VX" }, splice_vx);
            }

            // These offsets run from the receptor frame edge to a member's centre line and to its
            // far face. A STORE sill of width 60 and inset 5 gives 35 and 65, and any other sill
            // of width 60 gives 30 and 60. A non-STORE head of width 80 and inset 10 gives 50 and
            // 90, a STORE head of width 80 gives 40 and 80, and a missing member gives 0.
            double sill_center_offset = isSillFrameExits ? 0.5 * sill_width : 0d;
            if (isSillFrameStore)
            {
                sill_center_offset += sill_inset;
            }
            double head_center_offset = isHeadFrameExits ? 0.5 * head_width + (isHeadStore ? 0d : head_inset) : 0d;
            double sill_outer_offset = isSillFrameExits ? sill_width : 0d;
            if (isSillFrameStore)
            {
                sill_outer_offset += sill_inset;
            }
            double head_outer_offset = isHeadFrameExits ? head_width + (isHeadStore ? 0d : head_inset) : 0d;

            // wall_height is the maximum Y of the centre-line outline. mpA is the base of the
            // leftmost vertical line and mpB lies wall_height above it. These two points are the
            // reference heights for the sill and head axes in the non-STORE and missing-member
            // branches.
            double wall_height = Main.gVlExtmaxY(timr_center_vll);
            // wallCenterX is the left mullion centre: gap plus deduction plus half the left
            // mullion width, for example 10 + 5 + 25 = 40. mulCenterY adds half the sill width
            // plus the inset only for a STORE sill.
            double wallCenterX = glass_rabbet_left + recp_left_deduction + 0.5 * MULLION_width_left;
            double mulCenterY = glass_rabbet_sill + recp_sill_deduction + (isSillFrameExits ? (isSillFrameStore ? 0.5 * sill_width + sill_inset : 0d) : 0d);

            Point3d mpA; Point3d mpB;
            mpA = new Point3d(wallCenterX, mulCenterY); mpB = new Point3d(wallCenterX, mulCenterY + wall_height);
            // endLst holds cell indices from cpl_front_cell_sill_not. A vertical line gets an
            // extra bottom point when the cells on both of its sides are in this list; the outer
            // lines have only one side to check.
            ArrayList endLst = cpl_front_cell_sill_not(inpDir);
            double xOffset = wallCenterX;
            // The loop covers verLineLength + 1 lines, the two outer lines included. xOffset
            // accumulates MULLION INT DIST k-1, so with wallCenterX 40 and distances 500 and 500
            // the lines sit at x = 40, 540 and 1040.
            for (int k = 0; k <= verLineLength; k++)
            {
                double dist = 0;
                if (k != 0)
                    inpDir.lobjGet(new object[] { "MULLION", "INT", "DIST", k - 1 }, ref dist);
                xOffset = xOffset + dist;
                // Each vertical line runs from y=0 up to the top reference. pA receives its
                // crossings with the closed wall outline.
                Vertex verLineV = new Vertex(new Point3d(xOffset, 0), new Point3d(xOffset, mulCenterY + wall_height));
                Point3dArray pA = wall_vll.intersectWith(new VertexArray(verLineV), VertexIntFlag.VIN_MOVE_REVS);
                //到底情况增加交点
                if ((k == 0 && endLst.Contains(0)) || (k == verLineLength && endLst.Contains(k - 1)) || (endLst.Contains(k) && endLst.Contains(k - 1)))
                {
                    // The added point is where the line meets the receptor frame's bottom edge,
                    // the intersection nearest the line's start. If intNear finds none, the line's
                    // own start at y=0 is used.
                    Point3d ptA = new Point3d();
                    if (!verLineV.intNear(recp_frame_vll.getVertex(0), verLineV.p1, ref ptA))
                    {
                        ptA = verLineV.p1;
                    }
                    pA.append(ptA);
                }
                // Sorting along the π/2 direction orders the points by height. The first and last
                // points then span the whole wall stretch of this line.
                pA.sort(Math.PI * 0.5);
                Vertex hiddWallV = new Vertex(pA.getPt(0), pA.getPt(pA.len() - 1));
                // cpl_front_calc_mullion writes the MULLION k entries. This loop must finish
                // before the transom, head and sill steps, which read MULLION j and j + 1 AXIS0
                // and WIDTH.
                cpl_front_calc_mullion(inpDir, ref oDir, k, verLineV, new VertexArray(hiddWallV), splice_hor, head_mitre_leftV, head_mitre_rightV, sill_mitre_leftV, sill_mitre_rightV);
            }
            // tran_center_vll shrinks the receptor frame to the members' centre lines and clips
            // each transom axis. outl_vll shrinks it to the members' far faces and clips each
            // transom body.
            VertexArray tran_center_vll = new VertexArray(recp_frame_vll);
            tran_center_vll.offset(-sill_center_offset, -0.5 * MULLION_width_right, -head_center_offset, -0.5 * MULLION_width_left);
            VertexArray outl_vll = new VertexArray(recp_frame_vll);
            outl_vll.offset(-sill_outer_offset, -MULLION_width_right, -head_outer_offset, -MULLION_width_left);

            // Transom heights accumulate upward from mulCenterY, and a missing per-index DIST
            // falls back to DIST0. With mulCenterY 15 and DIST0 700, two transoms sit at y = 715
            // and 1415.
            double field_y = mulCenterY;
            for (int i = 0; i < tran_nbr; i++)
            {
                //横框的位置
                double dist = 0;
                if (!inpDir.lobjGet(new object[] { "TRANSOM", "INT", "DIST", i }, ref dist))
                {
                    inpDir.lobjGet(new object[] { "TRANSOM", "INT", "DIST0" }, ref dist);
                }
                field_y += dist;
                // mp0 is any point on this transom's centre height. Only its y matters, because
                // the horizontal through it is crossed with the mullion lines.
                Point3d mp0 = new Point3d(wallCenterX, field_y);

                //横框的信息
                double tran_splice = 0;
                double tran_width = 0;
                double tran_depth = 0;
                double tran_gap = 0;
                // The splice is always the shared INT value. A DIFFER entry at i + 1 supplies this
                // transom's own width, depth and gap; otherwise the shared INT values apply.
                inpDir.lobjGet(new object[] { "TRANSOM", "INT", "SPLICE" }, ref tran_splice);
                tmpKey.set(new object[] { "TRANSOM", "DIFFER", i + 1 });
                bool is_differ = (inpDir.get(tmpKey) != null);
                if (is_differ)
                {
                    inpDir.lobjGet(new object[] { "TRANSOM", "DIFFER", i + 1, "WIDTH" }, ref tran_width);
                    inpDir.lobjGet(new object[] { "TRANSOM", "DIFFER", i + 1, "DEPTH" }, ref tran_depth);
                    inpDir.lobjGet(new object[] { "TRANSOM", "DIFFER", i + 1, "GAP" }, ref tran_gap);
                }
                else
                {
                    inpDir.lobjGet(new object[] { "TRANSOM", "INT", "WIDTH" }, ref tran_width);
                    inpDir.lobjGet(new object[] { "TRANSOM", "INT", "DEPTH" }, ref tran_depth);
                    inpDir.lobjGet(new object[] { "TRANSOM", "INT", "GAP" }, ref tran_gap);
                }
                // The glass width subtracts the gap on both sides, so width 60 and gap 8 give 44.
                double tran_glass_width = tran_width - 2 * tran_gap;

                // One transom piece is built per bay, j = 0 to mul_nbr, between vertical lines j
                // and j + 1. Every transom row therefore has mul_nbr + 1 entries.
                for (int j = 0; j <= mul_nbr; j++)
                {
                    //计算竖框两侧在横框的位置
                    double mulWidthTmp = 0;
                    Vertex mulAxisTmp = new Vertex();
                    oDir.get(new object[] { "MULLION", j, "AXIS0" }, ref mulAxisTmp);
                    oDir.get(new object[] { "MULLION", j, "WIDTH" }, ref mulWidthTmp);
                    // mulAxis and mulAxis0 are the two mullion centre lines shifted toward the bay
                    // by the splice plus half their widths, so they mark where this piece ends.
                    // Example: mullion width 50 and splice 3 give a shift of 28.
                    Vertex mulAxis = new Vertex(mulAxisTmp).offset(tran_splice + 0.5 * mulWidthTmp);

                    Vertex mulAxis0_Tmp = new Vertex();
                    oDir.get(new object[] { "MULLION", j + 1, "AXIS0" }, ref mulAxis0_Tmp);
                    oDir.get(new object[] { "MULLION", j + 1, "WIDTH" }, ref mulWidthTmp);
                    Vertex mulAxis0 = new Vertex(mulAxis0_Tmp).offset(-(tran_splice + 0.5 * mulWidthTmp));
                    Point3d p1, p2;
                    p1 = new Point3d(); p2 = new Point3d();
                    // The horizontal through mp0 crosses the two unshifted mullion centre lines.
                    // The segment between those crossings is stored as AXIS0 whatever the clipping
                    // below does.
                    Main.inters(mp0, mp0.move(new Vector3d(1, 0)), mulAxisTmp.p1, mulAxisTmp.p2, false, ref p1);
                    Main.inters(mp0, mp0.move(new Vector3d(1, 0)), mulAxis0_Tmp.p1, mulAxis0_Tmp.p2, false, ref p2);
                    //求水平轴线，及其对应的中间变量
                    Vertex orig_vx = new Vertex(p1, p2);
                    //求得水平空窗轴线
                    Vertex orig_vx1 = new Vertex(orig_vx);
                    int? hole_error = null;

                    // orig_vx1 is clipped to the centre-line outline. Two crossings give the
                    // segment between them, and one crossing trims whichever end lies outside. A
                    // segment with neither end inside gets hole_error 1, which stores ERROR and
                    // skips the body. With no crossing at all, the axis is left as it is.
                    Point3dArray ppA = tran_center_vll.intersectWith(new VertexArray(orig_vx1), VertexIntFlag.VIN_MOVE_REVS);
                    if (ppA != null && ppA.len() > 0)
                    {
                        ppA.sort(0);
                        if (ppA.len() == 2)
                        {
                            orig_vx1 = new Vertex(ppA.getPt(0), ppA.getPt(1));
                        }
                        else
                        {
                            if (Main.gVlPtInside(tran_center_vll, orig_vx1.p2, false))
                            {
                                orig_vx1.setStartPoint(ppA.getPt(0), false);
                            }
                            else if (Main.gVlPtInside(tran_center_vll, orig_vx1.p1, false))
                            {
                                orig_vx1.setEndPoint(ppA.getPt(0), false);
                            }
                            else if (Main.gVlPtInside(tran_center_vll, orig_vx1.p1) == false && Main.gVlPtInside(tran_center_vll, orig_vx1.p2) == false)
                            {
                                hole_error = 1;
                            }
                        }
                    }

                    // tran_vll_hold stays empty when hole_error is set or no body survives. Its
                    // length alone decides whether AXIS and VLL are written.
                    VertexArray tran_vll_hold = new VertexArray();
                    if (!hole_error.HasValue)
                    {
                        // The body comes from the axis offset by half the transom width on each
                        // side. Its crossings with the two end lines are appended so that
                        // consecutive points share a line, and fromPoints closes them into a
                        // polygon. Only the crossings actually found are appended.
                        Vertex mulAxis1 = new Vertex(orig_vx1);
                        Vertex mulAxis2 = new Vertex(orig_vx1);
                        mulAxis1.offset(tran_width * 0.5);
                        mulAxis2.offset(-tran_width * 0.5);
                        Point3dArray pA1 = new Point3dArray();
                        Point3d cp2 = null; Point3d cp3 = null; Point3d cp4 = null; Point3d cp5 = null;

                        if (Main.inters(mulAxis2.p1, mulAxis2.p2, mulAxis.p1, mulAxis.p2, false, ref cp2) && cp2 != null)
                        {
                            pA1.append(cp2);
                        }
                        if (Main.inters(mulAxis1.p1, mulAxis1.p2, mulAxis.p1, mulAxis.p2, false, ref cp5) && cp5 != null)
                        {
                            pA1.append(cp5);
                        }
                        if (Main.inters(mulAxis1.p1, mulAxis1.p2, mulAxis0.p1, mulAxis0.p2, false, ref cp4) && cp4 != null)
                        {
                            pA1.append(cp4);
                        }
                        if (Main.inters(mulAxis2.p1, mulAxis2.p2, mulAxis0.p1, mulAxis0.p2, false, ref cp3) && cp3 != null)
                        {
                            pA1.append(cp3);
                        }

                        //根据四个交点重新生成线，得到横框范围
                        if (pA1.len() > 0)
                        {
                            tran_vll_hold.fromPoints(pA1, true);
                            Vertex3Array pA2 = new Vertex3Array();
                            //求交
                            if (Main.gRegionSect(new Vertex2Array(outl_vll), new Vertex2Array(tran_vll_hold), ref pA2) && pA2.len() > 0)
                            {
                                tran_vll_hold = pA2.getVertex2Array(0).getVertexArray(0);
                            }
                            else
                            {
                                tran_vll_hold.setLogicalLength(0);
                            }
                        }
                    }
                    if (tran_vll_hold.len() > 0)
                    {
                        //处理轴线线
                        oDir.set(new object[] { "TRANSOM", j, i, "AXIS" }, new VertexArray(orig_vx1));
                    }

                    // AXIS0, WIDTH, DEPTH and GLASS are written for every bay, even when the body
                    // was clipped away or the axis failed.
                    oDir.set(new object[] { "TRANSOM", j, i, "AXIS0" }, orig_vx);
                    if (tran_vll_hold.len() > 0)
                    {
                        //记录对应横框范围
                        oDir.set(new object[] { "TRANSOM", j, i, "VLL" }, new Vertex2Array(tran_vll_hold));
                    }
                    oDir.set(new object[] { "TRANSOM", j, i, "WIDTH" }, tran_width);
                    oDir.set(new object[] { "TRANSOM", j, i, "DEPTH" }, tran_depth);
                    oDir.set(new object[] { "TRANSOM", j, i, "GLASS" }, tran_glass_width);
                    if (hole_error.HasValue)
                    {
                        oDir.set(new object[] { "TRANSOM", j, i, "ERROR" }, hole_error.Value);
                    }

                    //遍历横框剖面
                    tmpKey.set(is_differ ? new object[] { "TRANSOM", "DIFFER", i + 1 } : new object[] { "TRANSOM", "INT" });
                    DataItem sectKey;
                    if ((sectKey = inpDir.get(tmpKey)) != null)
                    {
                        oDir.set(new object[] { "TRANSOM", j, i, "BAR", "OBJ" }, sectKey.get(new string[] { "BAR", "OBJ" }));
                        oDir.set(new object[] { "TRANSOM", j, i, "BAR", "PARM" }, sectKey.get(new string[] { "BAR", "PARM" }));
                        oDir.set(new object[] { "TRANSOM", j, i, "GLAZING", "OBJ" }, sectKey.get(new string[] { "GLAZING", "OBJ" }));
                        oDir.set(new object[] { "TRANSOM", j, i, "GLAZING", "PARM" }, sectKey.get(new string[] { "GLAZING", "PARM" }));
                    }
                }
            }

            // For a STORE head the bottom edge is raised by the larger outer mullion width and the
            // sides stay on the frame. Otherwise the sides move in by half the outer mullion
            // widths. The top edge moves down to the head centre line only when a head exists.
            VertexArray head_center_vll = new VertexArray(recp_frame_vll);
            head_center_vll.offset(isHeadStore ? Math.Max(MULLION_width_right, MULLION_width_left) : 0d,
                isHeadStore ? 0d : -0.5 * MULLION_width_right,
                isHeadFrameExits ? -head_center_offset : 0d,
                isHeadStore ? 0d : -0.5 * MULLION_width_left);
            // head_axis is the top edge reversed. Its p1 is the end used as the left fallback in
            // the bay loop below.
            Vertex head_axis = head_center_vll.getVertex(2).revert();
            Point3dArray head_splice_pA = new Point3dArray();
            // Each head splice x is located on head_axis with a vertical line over the rough
            // height. A hit stores a splice line reaching three head widths above and below (480
            // long for width 80) together with the x value. A miss stores nothing, so the stored
            // indices can have gaps.
            for (int i = 0; i < splice_head.Length; i++)
            {
                double x = splice_head[i];
                Vertex tmpx0_x1 = new Vertex(new Point3d(x, 0), new Point3d(x, rough_height));
                Point3dArray roughpA = head_axis.intersectWith(tmpx0_x1, VertexIntFlag.VIN_MOVE_REVS);
                if (roughpA.len() > 0)
                {
                    Point3d rough_x = roughpA.getPt(0);
                    head_splice_pA.append(rough_x);
                    tmpx0_x1 = new Vertex(rough_x.move(new Vector3d(0, -3 * head_width)), rough_x.move(new Vector3d(0, 3 * head_width)));
                    oDir.set(new object[] { "ROUGH", "SPLICE", "HEAD", i, "VX" }, tmpx0_x1);
                    oDir.set(new object[] { "ROUGH", "SPLICE", "HEAD", i, "X" }, x);
                }
            }

            // Head field values stay 0 when there is no head. The gap inset and depth come from
            // the head DIFFER entry when present, else from HEAD.
            double field_head_width = 0d;
            double field_head_in_x = 0d;
            double field_head_in_y = 0d;
            double field_head_in_gap = 0d;
            double field_head_splice = 0d;
            if (isHeadFrameExits)
            {
                field_head_width = head_width;
                tmpKey.set(new object[] { "TRANSOM", "DIFFER", campFrame_Nbr });
                if (inpDir.get(tmpKey) != null)
                {
                    inpDir.lobjGet(new object[] { "TRANSOM", "DIFFER", campFrame_Nbr, "GAP" }, ref field_head_in_x);
                    inpDir.lobjGet(new object[] { "TRANSOM", "DIFFER", campFrame_Nbr, "DEPTH" }, ref field_head_in_y);
                }
                else
                {
                    inpDir.lobjGet(new object[] { "TRANSOM", "HEAD", "GAP" }, ref field_head_in_x);
                    inpDir.lobjGet(new object[] { "TRANSOM", "HEAD", "DEPTH" }, ref field_head_in_y);
                }

                // The glass width is the head width minus twice the gap, so width 80 and gap 10
                // give 60. The head splice applies only to non-STORE heads.
                field_head_in_gap = field_head_width - 2 * field_head_in_x;
                if (!isHeadStore)
                {
                    inpDir.lobjGet(new object[] { "TRANSOM", "HEAD", "SPLICE" }, ref field_head_splice);
                }
            }
            // A STORE head is one member with index 0. Its axis is cut to the crossings with the
            // receptor frame, but only when exactly two exist; otherwise the whole head axis
            // stays.
            if (isHeadFrameExits && isHeadStore)
            {
                Vertex head_cut_vx = new Vertex(head_axis);
                VertexArray head_vll = new VertexArray(head_cut_vx);
                Point3dArray head_int_pA = recp_frame_vll.intersectWith(new VertexArray(head_cut_vx), VertexIntFlag.VIN_MOVE_REVS);
                if (head_int_pA.len() == 2)
                {
                    head_int_pA.sort(0);
                    head_cut_vx.setStartPoint(head_int_pA.getPt(0), false);
                    head_cut_vx.setEndPoint(head_int_pA.getPt(1), false);
                    head_vll = new VertexArray(head_cut_vx);
                }
                // The cut axis is split at the head splice points. The split pieces become AXIS
                // and are what cpl_front_calc_transom divides into bars.
                if (head_splice_pA.len() > 0)
                {
                    head_vll = Main.gVlSplit(head_vll, head_splice_pA);
                }
                // AXIS0 is a horizontal line at the y of the second extent point, spanning the x
                // range of the extents of the split axis.
                ArrayList box_logic = Main.gVlExtmax(head_vll);
                Vertex head_frame_vx = new Vertex(new Point3d(((Point3d)box_logic[0]).x, ((Point3d)box_logic[1]).y),
                    new Point3d(((Point3d)box_logic[1]).x, ((Point3d)box_logic[1]).y));
                // The helper runs before AXIS, WIDTH and the other HEAD 0 values are written. It
                // receives the mitre vertices and the receptor frame.
                cpl_front_calc_transom(inpDir, ref oDir, "HEAD", 0, head_vll, field_head_width, head_mitre_leftV, head_mitre_rightV, recp_frame_vll);
                oDir.set(new object[] { "HEAD", 0, "AXIS" }, head_vll);
                oDir.set(new object[] { "HEAD", 0, "AXIS0" }, head_frame_vx);
                oDir.set(new object[] { "HEAD", 0, "WIDTH" }, field_head_width);
                oDir.set(new object[] { "HEAD", 0, "GLASS" }, field_head_in_gap);
                oDir.set(new object[] { "HEAD", 0, "DEPTH" }, field_head_in_y);
                tmpKey.set(new object[] { "TRANSOM", "HEAD", "BAR", "OBJ" });
                oDir.set(new object[] { "HEAD", 0, "BAR", "OBJ" }, inpDir.get(tmpKey));
                tmpKey.set(new object[] { "TRANSOM", "HEAD", "BAR", "PARM" });
                oDir.set(new object[] { "HEAD", 0, "BAR", "PARM" }, inpDir.get(tmpKey));
                tmpKey.set(new object[] { "TRANSOM", "HEAD", "GLAZING", "OBJ" });
                oDir.set(new object[] { "HEAD", 0, "GLAZING", "OBJ" }, inpDir.get(tmpKey));
                tmpKey.set(new object[] { "TRANSOM", "HEAD", "GLAZING", "PARM" });
                oDir.set(new object[] { "HEAD", 0, "GLAZING", "PARM" }, inpDir.get(tmpKey));
            }
            else if (isHeadFrameExits)
            {
                double top_inset = 0d;
                inpDir.lobjGet(new object[] { "TRANSOM", "HEAD", "INSET" }, ref top_inset);
                // A non-STORE head gets one piece per bay. Its reference height is the inset plus
                // half the head width below mpB.
                Point3d mp0 = new Point3d(mpB); mp0.y -= top_inset + 0.5 * head_width; //用于计算所有的交点

                for (int j = 0; j < verLineLength; j++)
                {
                    double mulWidth = 0d;
                    Vertex mulAxisI = new Vertex();
                    oDir.get(new object[] { "MULLION", j, "AXIS0" }, ref mulAxisI);//求竖框向内偏移后的中心线信息
                    oDir.get(new object[] { "MULLION", j, "WIDTH" }, ref mulWidth);
                    // tran_axis and tran_axis_I1 are the end lines of the piece, offset from the
                    // mullion centre lines by the splice plus half the width. tran_axis_I is the
                    // bay-wide horizontal at mp0 and is stored as AXIS0.
                    Vertex tran_axis = new Vertex(mulAxisI).offset(field_head_splice + 0.5 * mulWidth);
                    Vertex mulAxisI1 = new Vertex();
                    oDir.get(new object[] { "MULLION", j + 1, "AXIS0" }, ref mulAxisI1);
                    oDir.get(new object[] { "MULLION", j + 1, "WIDTH" }, ref mulWidth);
                    Vertex tran_axis_I1 = new Vertex(mulAxisI1).offset(-(field_head_splice + 0.5 * mulWidth));
                    Point3d p1, p2;
                    p1 = new Point3d(); p2 = new Point3d();
                    Main.inters(mp0, mp0.move(new Vector3d(1, 0)), mulAxisI.p1, mulAxisI.p2, false, ref p1);
                    Main.inters(mp0, mp0.move(new Vector3d(1, 0)), mulAxisI1.p1, mulAxisI1.p2, false, ref p2);
                    Vertex tran_axis_I = new Vertex(p1, p2);
                    Point3dArray int_p1 = head_axis.intersectWith(mulAxisI, VertexIntFlag.VIN_MOVE_REVS);
                    // If a mullion line misses the head axis, the axis start point (left) or end
                    // point (right) is used.
                    if (int_p1.len() > 0) p1 = int_p1.getPt(0);
                    else p1 = new Point3d(head_axis.p1);
                    Point3dArray int_p2 = head_axis.intersectWith(mulAxisI1, VertexIntFlag.VIN_MOVE_REVS);
                    if (int_p2.len() > 0) p2 = int_p2.getPt(0);
                    else p2 = new Point3d(head_axis.p2);
                    // tmp_vll is head_axis cut between its crossings with the two mullion centres.
                    // It becomes the piece's axis and the base of both long faces.
                    Vertex tmp_vll = Main.gVlCut(new VertexArray(head_axis), p1, p2).getVertex(0);
                    Vertex tran_up = new Vertex(tmp_vll);
                    Vertex tran_down = new Vertex(tmp_vll);
                    // tran_up and tran_down are the piece's two long faces, half the field head
                    // width on each side of tmp_vll.
                    tran_up.offset(0.5 * field_head_width);
                    tran_down.offset(-0.5 * field_head_width);
                    // The first bay's left end and the last bay's right end use the mitre vertices
                    // when present, so mitred corners replace the square end lines. For the last
                    // bay, j equals mul_nbr.
                    if (j == 0 && head_mitre_leftV != null)
                    {
                        tran_axis = new Vertex(head_mitre_leftV);
                    }
                    if (j == mul_nbr && head_mitre_rightV != null)
                    {
                        tran_axis_I1 = new Vertex(head_mitre_rightV);
                    }
                    Point3d corrA = new Point3d();
                    Point3d corrB = new Point3d();
                    Point3d corrC = new Point3d();
                    Point3d corrD = new Point3d();
                    // Each corner is the crossing of an end line with a face, taken nearest that
                    // face's matching end. When intNear finds no crossing, an end point of
                    // tran_down is used instead.
                    if (!tran_axis.intNear(tran_down, tran_down.p1, ref corrA))
                    {
                        corrA = tran_down.p1;
                    }
                    if (!tran_axis_I1.intNear(tran_down, tran_down.p2, ref corrB))
                    {
                        corrB = tran_down.p2;
                    }
                    if (!tran_axis_I1.intNear(tran_up, tran_up.p2, ref corrC))
                    {
                        corrC = tran_down.p2;
                    }
                    if (!tran_axis.intNear(tran_up, tran_up.p1, ref corrD))
                    {
                        corrD = tran_down.p1;
                    }
                    // The four edges are trimmed to the corners in the order top, right end,
                    // bottom, left end. The last two are reversed so the edges chain head to tail.
                    Vertex edge0 = new Vertex(tran_up);
                    Vertex edge1 = new Vertex(tran_axis_I1);
                    Vertex edge2 = new Vertex(tran_down);
                    Vertex edge3 = new Vertex(tran_axis);
                    edge0.setStartPoint(corrA, false).setEndPoint(corrB, false);
                    edge1.setStartPoint(corrB, false).setEndPoint(corrC, false);
                    edge2.setStartPoint(corrD, false).setEndPoint(corrC, false);
                    edge2.revert();
                    edge3.setStartPoint(corrA, false).setEndPoint(corrD, false);
                    edge3.revert();
                    VertexArray tran_vll = new VertexArray(edge0);
                    tran_vll.append(edge1);
                    tran_vll.append(edge2);
                    tran_vll.append(edge3);
                    // gVlOrientSet normalises the loop's direction before the intersection with
                    // the receptor frame. The first region of that intersection replaces the body
                    // when one exists.
                    Main.gVlOrientSet(ref tran_vll);
                    Vertex3Array sectA = new Vertex3Array();
                    if (Main.gRegionSect(new Vertex2Array(recp_frame_vll), new Vertex2Array(tran_vll), ref sectA) && sectA.len() > 0)
                    {
                        tran_vll = sectA.getVertex2Array(0).getVertexArray(0);
                    }
                    VertexArray tran_axis_vll = new VertexArray(tmp_vll);
                    Vertex2Array tran_vllA = new Vertex2Array(tran_vll);
                    // The axis is split at the head splice points. The body is then cut by each
                    // stored head splice line that crosses tmp_vll exactly once.
                    if (head_splice_pA.len() > 0)
                    {
                        tran_axis_vll = Main.gVlSplit(tran_axis_vll, head_splice_pA);
                    }
                    DataItem spliceDir = oDir.get(new DataKey(new object[] { "ROUGH", "SPLICE", "HEAD" }));
                    object[] spliceKeys = new object[0];
                    if (spliceDir != null && spliceDir.isDir())
                    {
                        spliceDir.getKeyList(ref spliceKeys);
                    }
                    for (int n = 0; n < spliceKeys.Length; n++)
                    {
                        Vertex spliceVx = new Vertex();
                        if (oDir.get(new object[] { "ROUGH", "SPLICE", "HEAD", spliceKeys[n], "VX" }, ref spliceVx))
                        {
                            Point3dArray splicePA = tmp_vll.intersectWith(spliceVx, VertexIntFlag.VIN_MOVE_REVS);
                            if (splicePA.len() == 1)
                            {
                                // The splice line is rotated by the axis tangent angle at the
                                // crossing. On a sloping head the cut is therefore no longer
                                // vertical.
                                double angle = tmp_vll.wTan(splicePA.getPt(0));
                                spliceVx.rotate(angle, splicePA.getPt(0));
                                // The first body piece that the line crosses is sliced into two.
                                // The slice on the reversed line replaces it and the slice on the
                                // forward line is inserted right after, so each splice cuts at
                                // most one piece.
                                for (int m = 0; m < tran_vllA.len(); m++)
                                {
                                    if (tran_vllA.getVertexArray(m).intersectWith(new VertexArray(spliceVx), VertexIntFlag.VIN_MOVE_REVS).len() > 0)
                                    {
                                        Vertex2Array sliceA = new Vertex2Array(tran_vllA.getVertexArray(m));
                                        tran_vllA.setVertexArrayAt(m, Main.gRegionSlice(sliceA, spliceVx.reverse()).getVertexArray(0));
                                        tran_vllA.insertAt(m + 1, Main.gRegionSlice(sliceA, spliceVx).getVertexArray(0));
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // All head values are written per bay j. Bar and glazing data are copied from
                    // TRANSOM HEAD for every bay.
                    oDir.set(new object[] { "HEAD", j, "AXIS" }, tran_axis_vll);
                    oDir.set(new object[] { "HEAD", j, "AXIS0" }, tran_axis_I);
                    oDir.set(new object[] { "HEAD", j, "VLL" }, tran_vllA);
                    oDir.set(new object[] { "HEAD", j, "WIDTH" }, field_head_width);
                    oDir.set(new object[] { "HEAD", j, "DEPTH" }, field_head_in_y);
                    oDir.set(new object[] { "HEAD", j, "GLASS" }, field_head_in_gap);
                    tmpKey.set(new object[] { "TRANSOM", "HEAD", "BAR", "OBJ" });
                    oDir.set(new object[] { "HEAD", j, "BAR", "OBJ" }, inpDir.get(tmpKey));
                    tmpKey.set(new object[] { "TRANSOM", "HEAD", "BAR", "PARM" });
                    oDir.set(new object[] { "HEAD", j, "BAR", "PARM" }, inpDir.get(tmpKey));
                    tmpKey.set(new object[] { "TRANSOM", "HEAD", "GLAZING", "OBJ" });
                    oDir.set(new object[] { "HEAD", j, "GLAZING", "OBJ" }, inpDir.get(tmpKey));
                    tmpKey.set(new object[] { "TRANSOM", "HEAD", "GLAZING", "PARM" });
                    oDir.set(new object[] { "HEAD", j, "GLAZING", "PARM" }, inpDir.get(tmpKey));
                }
            }
            else
            {
                // With no head, each bay still gets AXIS and AXIS0 from the mullion crossings at
                // the height of mpB. Width, depth and glass are all 0 in this case.
                for (int j = 0; j < verLineLength; j++)
                {
                    Vertex mulAxisI = new Vertex();
                    oDir.get(new object[] { "MULLION", j, "AXIS0" }, ref mulAxisI);
                    Vertex mulAxisI1 = new Vertex();
                    oDir.get(new object[] { "MULLION", j + 1, "AXIS0" }, ref mulAxisI1);
                    Point3d p1, p2;
                    p1 = new Point3d(); p2 = new Point3d();
                    Main.inters(mpB, mpB.move(new Vector3d(1, 0)), mulAxisI.p1, mulAxisI.p2, false, ref p1);
                    Main.inters(mpB, mpB.move(new Vector3d(1, 0)), mulAxisI1.p1, mulAxisI1.p2, false, ref p2);
                    Vertex tran_axis_I = new Vertex(p1, p2);
                    // A mullion line that misses head_axis falls back to the axis start for the
                    // left end and the axis end for the right end.
                    Point3dArray int_pA = head_axis.intersectWith(mulAxisI, VertexIntFlag.VIN_MOVE_REVS);
                    if (int_pA.len() > 0) p1 = int_pA.getPt(0);
                    else p1 = head_axis.p1;
                    int_pA = head_axis.intersectWith(mulAxisI1, VertexIntFlag.VIN_MOVE_REVS);
                    if (int_pA.len() > 0) p2 = int_pA.getPt(0);
                    else p2 = head_axis.p2;
                    Vertex tmp_vll = Main.gVlCut(new VertexArray(head_axis), p1, p2).getVertex(0);

                    oDir.set(new object[] { "HEAD", j, "AXIS" }, new VertexArray(tmp_vll));
                    oDir.set(new object[] { "HEAD", j, "AXIS0" }, tran_axis_I);
                    oDir.set(new object[] { "HEAD", j, "WIDTH" }, field_head_width);
                    oDir.set(new object[] { "HEAD", j, "DEPTH" }, field_head_in_y);
                    oDir.set(new object[] { "HEAD", j, "GLASS" }, field_head_in_gap);
                }
            }

            // sill_axis is the bottom edge of the centre-line outline. Sill splices are placed on
            // it the same way as head splices, with lines three sill widths above and below.
            Vertex sill_axis = new Vertex(timr_center_vll.getVertex(0));
            Point3dArray sill_splice_pA = new Point3dArray();
            for (int i = 0; i < splice_sill.Length; i++)
            {
                double recp_x = splice_sill[i];
                Vertex recp_tmpx0_x1 = new Vertex(new Point3d(recp_x, 0), new Point3d(recp_x, rough_height));
                Point3dArray roughpA = sill_axis.intersectWith(recp_tmpx0_x1, VertexIntFlag.VIN_MOVE_REVS);
                if (roughpA.len() > 0)
                {
                    Point3d rough_x = roughpA.getPt(0);
                    sill_splice_pA.append(rough_x);
                    recp_tmpx0_x1 = new Vertex(rough_x.move(new Vector3d(0, -3 * sill_width)), rough_x.move(new Vector3d(0, 3 * sill_width)));
                    oDir.set(new object[] { "ROUGH", "SPLICE", "SILL", i, "VX" }, recp_tmpx0_x1);
                    oDir.set(new object[] { "ROUGH", "SPLICE", "SILL", i, "X" }, recp_x);
                }
            }

            // Sill field values stay 0 when there is no sill. They take DIFFER 0 when present,
            // else SILL.
            double field_sill_width = 0;
            double field_sill_in_x = 0;
            double field_sill_in_y = 0;
            double field_sill_in_gap = 0;
            double field_sill_splice = 0;
            if (isSillFrameExits)
            {
                field_sill_width = sill_width;
                tmpKey.set(new object[] { "TRANSOM", "DIFFER", 0 });
                if (inpDir.get(tmpKey) != null)
                {
                    inpDir.lobjGet(new object[] { "TRANSOM", "DIFFER", 0, "GAP" }, ref field_sill_in_x);
                    inpDir.lobjGet(new object[] { "TRANSOM", "DIFFER", 0, "DEPTH" }, ref field_sill_in_y);
                }
                else
                {
                    inpDir.lobjGet(new object[] { "TRANSOM", "SILL", "GAP" }, ref field_sill_in_x);
                    inpDir.lobjGet(new object[] { "TRANSOM", "SILL", "DEPTH" }, ref field_sill_in_y);
                }
                // The sill glass width is the width minus twice the gap. The sill splice applies
                // only to non-STORE sills.
                field_sill_in_gap = field_sill_width - 2 * field_sill_in_x;
                if (!isSillFrameStore)
                {
                    inpDir.lobjGet(new object[] { "TRANSOM", "SILL", "SPLICE" }, ref field_sill_splice);
                }
            }
            // A STORE sill is one member with index 0, and its axis is split at the splice points.
            // AXIS and AXIS0 are written before the helper runs.
            if (isSillFrameExits && isSillFrameStore)
            {
                VertexArray sill_vll = new VertexArray(sill_axis);
                if (sill_splice_pA.len() > 0)
                {
                    sill_vll = Main.gVlSplit(sill_vll, sill_splice_pA);
                }
                oDir.set(new object[] { "SILL", 0, "AXIS" }, sill_vll);
                oDir.set(new object[] { "SILL", 0, "AXIS0" }, sill_axis);

                // The sill helper gets the sill mitre vertices and no clip region, unlike the head
                // call.
                cpl_front_calc_transom(inpDir, ref oDir, "SILL", 0, sill_vll, field_sill_width,
                       sill_mitre_leftV, sill_mitre_rightV, null);
                oDir.set(new object[] { "SILL", 0, "WIDTH" }, field_sill_width);
                oDir.set(new object[] { "SILL", 0, "GLASS" }, field_sill_in_gap);
                oDir.set(new object[] { "SILL", 0, "DEPTH" }, field_sill_in_y);

                tmpKey.set(new object[] { "TRANSOM", "SILL", "BAR", "OBJ" });
                oDir.set(new object[] { "SILL", 0, "BAR", "OBJ" }, inpDir.get(tmpKey));
                tmpKey.set(new object[] { "TRANSOM", "SILL", "BAR", "PARM" });
                oDir.set(new object[] { "SILL", 0, "BAR", "PARM" }, inpDir.get(tmpKey));
                tmpKey.set(new object[] { "TRANSOM", "SILL", "GLAZING", "OBJ" });
                oDir.set(new object[] { "SILL", 0, "GLAZING", "OBJ" }, inpDir.get(tmpKey));
                tmpKey.set(new object[] { "TRANSOM", "SILL", "GLAZING", "PARM" });
                oDir.set(new object[] { "SILL", 0, "GLAZING", "PARM" }, inpDir.get(tmpKey));
            }
            else if (isSillFrameExits)
            {
                // A non-STORE sill gets one piece per bay, with its axis the inset plus half the
                // sill width above mpA. For example, inset 5 and width 60 put it 35 above mpA.
                Point3d mp0 = new Point3d(mpA); mp0.y += sill_inset + 0.5 * sill_width; //用于计算所有的交点

                for (int j = 0; j < verLineLength; j++)
                {
                    double mulWidth = 0d;
                    Vertex mulAxisI = new Vertex();
                    oDir.get(new object[] { "MULLION", j, "AXIS0" }, ref mulAxisI);//求竖框向内偏移后的中心线信息
                    oDir.get(new object[] { "MULLION", j, "WIDTH" }, ref mulWidth);
                    Vertex tran_axis = new Vertex(mulAxisI).offset(field_sill_splice + 0.5 * mulWidth);
                    Vertex mulAxisI1 = new Vertex();
                    oDir.get(new object[] { "MULLION", j + 1, "AXIS0" }, ref mulAxisI1);
                    oDir.get(new object[] { "MULLION", j + 1, "WIDTH" }, ref mulWidth);
                    Vertex tran_axis_I1 = new Vertex(mulAxisI1).offset(-(field_sill_splice + 0.5 * mulWidth));
                    Point3d p1, p2;
                    p1 = new Point3d(); p2 = new Point3d();
                    Main.inters(mp0, mp0.move(new Vector3d(1, 0)), mulAxisI.p1, mulAxisI.p2, false, ref p1);
                    Main.inters(mp0, mp0.move(new Vector3d(1, 0)), mulAxisI1.p1, mulAxisI1.p2, false, ref p2);
                    Vertex tran_axis_I = new Vertex(p1, p2);
                    // The faces come from the bay-wide axis tran_axis_I. The corners use
                    // Main.inters on the full lines instead of intNear, and fromPoints then closes
                    // the four points.
                    Vertex tran_up = new Vertex(tran_axis_I);
                    Vertex tran_down = new Vertex(tran_axis_I);
                    tran_up.offset(0.5 * field_sill_width);
                    tran_down.offset(-0.5 * field_sill_width);
                    if (j == 0 && sill_mitre_leftV != null)
                    {
                        tran_axis = new Vertex(sill_mitre_leftV);
                    }
                    if (j == mul_nbr && sill_mitre_rightV != null)
                    {
                        tran_axis_I1 = new Vertex(sill_mitre_rightV);
                    }
                    Point3d corrA = new Point3d();
                    Point3d corrB = new Point3d();
                    Point3d corrC = new Point3d();
                    Point3d corrD = new Point3d();
                    Main.inters(tran_down.p1, tran_down.p2, tran_axis.p1, tran_axis.p2, false, ref corrA);
                    Main.inters(tran_down.p1, tran_down.p2, tran_axis_I1.p1, tran_axis_I1.p2, false, ref corrB);
                    Main.inters(tran_up.p1, tran_up.p2, tran_axis_I1.p1, tran_axis_I1.p2, false, ref corrC);
                    Main.inters(tran_up.p1, tran_up.p2, tran_axis.p1, tran_axis.p2, false, ref corrD);
                    Point3dArray cornerPA = new Point3dArray();
                    cornerPA.append(corrA);
                    cornerPA.append(corrB);
                    cornerPA.append(corrC);
                    cornerPA.append(corrD);
                    VertexArray tran_vll = new VertexArray();
                    tran_vll.fromPoints(cornerPA, true);
                    Main.gVlOrientSet(ref tran_vll);
                    Vertex3Array sectA = new Vertex3Array();
                    if (Main.gRegionSect(new Vertex2Array(recp_frame_vll), new Vertex2Array(tran_vll), ref sectA) && sectA.len() > 0)
                    {
                        tran_vll = sectA.getVertex2Array(0).getVertexArray(0);
                    }
                    // The sill axis is the bay-wide horizontal split at the sill splice points,
                    // not a cut of sill_axis.
                    VertexArray tran_axis_vll = new VertexArray(tran_axis_I);
                    Vertex2Array tran_vllA = new Vertex2Array(tran_vll);
                    if (sill_splice_pA.len() > 0)
                    {
                        tran_axis_vll = Main.gVlSplit(tran_axis_vll, sill_splice_pA);
                    }
                    DataItem spliceDir = oDir.get(new DataKey(new object[] { "ROUGH", "SPLICE", "SILL" }));
                    object[] spliceKeys = new object[0];
                    if (spliceDir != null && spliceDir.isDir())
                    {
                        spliceDir.getKeyList(ref spliceKeys);
                    }
                    for (int n = 0; n < spliceKeys.Length; n++)
                    {
                        Vertex spliceVx = new Vertex();
                        if (oDir.get(new object[] { "ROUGH", "SPLICE", "SILL", spliceKeys[n], "VX" }, ref spliceVx))
                        {
                            // A sill splice line cuts the first body piece whose x extent strictly
                            // contains the line's x. There is no rotation here, and a splice lying
                            // exactly on a piece's edge cuts nothing.
                            for (int m = 0; m < tran_vllA.len(); m++)
                            {
                                Point3d ext0 = new Point3d();
                                Point3d ext1 = new Point3d();
                                tran_vllA.getVertexArray(m).extents(ref ext0, ref ext1);
                                if (ext0.x < spliceVx.p1.x && spliceVx.p1.x < ext1.x)
                                {
                                    Vertex2Array sliceA = new Vertex2Array(tran_vllA.getVertexArray(m));
                                    tran_vllA.setVertexArrayAt(m, Main.gRegionSlice(sliceA, spliceVx.reverse()).getVertexArray(0));
                                    tran_vllA.insertAt(m + 1, Main.gRegionSlice(sliceA, spliceVx).getVertexArray(0));
                                    break;
                                }
                            }
                        }
                    }
                    oDir.set(new object[] { "SILL", j, "AXIS" }, tran_axis_vll);
                    oDir.set(new object[] { "SILL", j, "AXIS0" }, tran_axis_I);
                    oDir.set(new object[] { "SILL", j, "VLL" }, tran_vllA);
                    oDir.set(new object[] { "SILL", j, "WIDTH" }, field_sill_width);
                    oDir.set(new object[] { "SILL", j, "GLASS" }, field_sill_in_gap);
                    oDir.set(new object[] { "SILL", j, "DEPTH" }, field_sill_in_y);
                    tmpKey.set(new object[] { "TRANSOM", "SILL", "BAR", "OBJ" });
                    oDir.set(new object[] { "SILL", j, "BAR", "OBJ" }, inpDir.get(tmpKey));
                    tmpKey.set(new object[] { "TRANSOM", "SILL", "BAR", "PARM" });
                    oDir.set(new object[] { "SILL", j, "BAR", "PARM" }, inpDir.get(tmpKey));
                    tmpKey.set(new object[] { "TRANSOM", "SILL", "GLAZING", "OBJ" });
                    oDir.set(new object[] { "SILL", j, "GLAZING", "OBJ" }, inpDir.get(tmpKey));
                    tmpKey.set(new object[] { "TRANSOM", "SILL", "GLAZING", "PARM" });
                    oDir.set(new object[] { "SILL", j, "GLAZING", "PARM" }, inpDir.get(tmpKey));
                }
            }
            else
            {
                // With no sill, each bay gets only axis data at the height of mpA. Width, glass
                // and depth are 0.
                for (int j = 0; j < verLineLength; j++)
                {
                    Vertex mulAxisI = new Vertex();
                    oDir.get(new object[] { "MULLION", j, "AXIS0" }, ref mulAxisI);
                    Vertex mulAxisI1 = new Vertex();
                    oDir.get(new object[] { "MULLION", j + 1, "AXIS0" }, ref mulAxisI1);
                    Point3d p1, p2;
                    p1 = new Point3d(); p2 = new Point3d();
                    Main.inters(mpA, mpA.move(new Vector3d(1, 0)), mulAxisI.p1, mulAxisI.p2, false, ref p1);
                    Main.inters(mpA, mpA.move(new Vector3d(1, 0)), mulAxisI1.p1, mulAxisI1.p2, false, ref p2);
                    Vertex tran_axis_I = new Vertex(p1, p2);
                    oDir.set(new object[] { "SILL", j, "AXIS" }, new VertexArray(tran_axis_I));
                    oDir.set(new object[] { "SILL", j, "AXIS0" }, tran_axis_I);
                    oDir.set(new object[] { "SILL", j, "WIDTH" }, field_sill_width);
                    oDir.set(new object[] { "SILL", j, "GLASS" }, field_sill_in_gap);
                    oDir.set(new object[] { "SILL", j, "DEPTH" }, field_sill_in_y);
                }
            }
            // The field and union helpers run after all mullions, transoms, head and sill are in
            // oDir. The receptor steps that follow read FIELD entries such as DLO, which this
            // method itself does not write.
            cpl_front_calc_field(inpDir, ref oDir);
            cpl_front_calc_union(inpDir, ref oDir);
            // Receptor edges come from frame_vll, the outline before the receptor deduction, taken
            // as sill, right, head and left by index 0 to 3. Each edge is stored as that
            // receptor's VX.
            Vertex sill_vx = frame_vll.getVertex(0);
            Vertex right_vx = frame_vll.getVertex(1);
            Vertex head_vx = frame_vll.getVertex(2);
            Vertex left_vx = frame_vll.getVertex(3);
            oDir.set(new object[] { "RECEPTOR", "SILL", "VX" }, sill_vx);
            oDir.set(new object[] { "RECEPTOR", "RIGHT", "VX" }, right_vx);
            oDir.set(new object[] { "RECEPTOR", "HEAD", "VX" }, head_vx);
            oDir.set(new object[] { "RECEPTOR", "LEFT", "VX" }, left_vx);
            // The head receptor runs between the head edge and a line recp_head_width inward,
            // trimmed to the side edges. recp_head_inner forms an open chain of the right stub,
            // the head edge and the left stub.
            if (recp_head)
            {
                Vertex recp_outl = new Vertex(head_vx);
                Vertex recp_outl0 = new Vertex(recp_outl);
                recp_outl0.offset(-recp_head_width);
                Point3d corrA; Point3d corrB;
                corrA = new Point3d(); corrB = new Point3d();
                if (!recp_outl0.intNear(right_vx, recp_outl0.p1, ref corrA))
                {
                    corrA = new Point3d(recp_outl0.p1);
                }
                if (!recp_outl0.intNear(left_vx, recp_outl0.p2, ref corrB))
                {
                    corrB = new Point3d(recp_outl0.p2);
                }
                recp_outl0.setStartPoint(corrA, false);
                recp_outl0.setEndPoint(corrB, false);

                VertexArray recp_head_inner = new VertexArray();
                recp_head_inner.append(new Vertex(corrA, recp_outl.p1));
                recp_head_inner.append(recp_outl);
                recp_head_inner.append(new Vertex(recp_outl.p2, corrB));
                // A right deduction moves the right side in. The part of the inner line between
                // its old start and the crossing with the moved side is cut off, reversed and put
                // first in the chain, and the inner line now starts at that crossing.
                if (recp_right_deduction > 0d)
                {
                    Vertex recp_outl1 = new Vertex(right_vx);
                    recp_outl1.offset(-recp_right_deduction);
                    Point3d corrC = new Point3d();
                    if (!recp_outl0.intNear(recp_outl1, corrA, ref corrC))
                    {
                        corrC = new Point3d(corrA);
                    }
                    Vertex recp_outl2 = Main.gVlCut(new VertexArray(recp_outl0), corrA, corrC).getVertex(0);
                    recp_outl2.revert();
                    recp_outl0.setStartPoint(corrC, false);
                    recp_head_inner.insertAt(0, recp_outl2);
                }
                // The left deduction trims the other end of the inner line the same way. The cut
                // piece is appended last so the chain stays in order.
                if (recp_left_deduction > 0d)
                {
                    Vertex recp_outl1 = new Vertex(left_vx);
                    recp_outl1.offset(-recp_left_deduction);
                    Point3d corrC = new Point3d();
                    if (!recp_outl0.intNear(recp_outl1, corrB, ref corrC))
                    {
                        corrC = new Point3d(corrB);
                    }
                    Vertex recp_outl2 = Main.gVlCut(new VertexArray(recp_outl0), corrC, corrB).getVertex(0);
                    recp_outl2.revert();
                    recp_outl0.setEndPoint(corrC, false);
                    recp_head_inner.append(recp_outl2);
                }

                // When the width does not exceed the deduction, the reversed inner line is
                // appended to close the outline and then dropped. No separate hidden line remains,
                // as with width 20 and deduction 25.
                if (recp_head_width <= recp_head_deduction)
                {
                    recp_head_inner.append(recp_outl0.reverse());
                    recp_head_inner.norm();
                    recp_outl0 = null;
                }
                // axis0 is the sill edge moved by the frame height, the rough height less the head
                // and sill gaps. With rough height 2000 and gaps 10 and 15 the move is 1975.
                Vertex axis0 = new Vertex(sill_vx).offset(-(rough_height - glass_rabbet_head - glass_rabbet_sill));
                Vertex2Array vlL = new Vertex2Array(recp_head_inner);
                Vertex2Array fidlexA = new Vertex2Array(new VertexArray(recp_outl0));
                VertexArray axis = new VertexArray(recp_outl);
                // tran_hA lists cell columns and tran_qdA lists cell pairs from the head helpers.
                // When either has entries, the receptor outline is closed, the hidden list
                // restarts empty, and cells are cut out of the outline below.
                ArrayList tran_hA = cpl_front_cell_head_not(inpDir);
                int[][] tran_qdA = cpl_front_cell_head_not_plus(inpDir, oDir);
                if (tran_hA.Count > 0 || tran_qdA.Length > 0)
                {
                    VertexArray choosenVA = new VertexArray(recp_head_inner);
                    choosenVA.append(recp_outl0.reverse());
                    vlL = new Vertex2Array(choosenVA);
                    fidlexA = new Vertex2Array();
                    // For each column, a HEADWALL base pair has its row set to tran_nbr - VER + 1,
                    // floored at 0. With tran_nbr 2, VER 1 gives row 2 and VER 4 gives 0. Without
                    // a HEADWALL pair the FIELD pair is used, and pairs already present are not
                    // added again.
                    foreach (int ci in tran_hA)
                    {
                        int[] tmpA = null;
                        tmpA = cpl_front_cell_base(inpDir, "HEADWALL", ci, tran_nbr);
                        if (tmpA != null && tmpA.Length == 2)
                        {
                            int ver = 1;
                            inpDir.lobjGet(new object[] { "HEADWALL", tmpA[0], 0, "VER" }, ref ver);
                            tmpA[1] = Math.Max((tran_nbr - ver + 1), 0);
                        }
                        else
                            tmpA = cpl_front_cell_base(inpDir, "FIELD", ci, tran_nbr);

                        if (tmpA != null && tmpA.Length == 2 && !CplArray.Contains(tran_qdA, tmpA))
                        {
                            tran_qdA = CplArray.Append(tran_qdA, tmpA);
                        }
                    }

                    //上下横框宽度端点的问题
                    ArrayList tmpTAhI = new ArrayList(tran_hA);
                    ArrayList tran_qd_edgeI = new ArrayList();
                    if (tmpTAhI.Contains(0) && cpl_front_cell_base(inpDir, "FIELD", 0, tran_nbr) != null && cpl_front_cell_base(inpDir, "FIELD", 0, tran_nbr).Length == 2)
                    {
                        tran_qd_edgeI.Add(0);
                    }
                    if (tmpTAhI.Contains(mul_nbr) && cpl_front_cell_base(inpDir, "FIELD", mul_nbr, tran_nbr) != null && cpl_front_cell_base(inpDir, "FIELD", mul_nbr, tran_nbr).Length == 2)
                    {
                        tran_qd_edgeI.Add(verLineLength);
                    }
                    // An inner line between two consecutive listed columns qualifies when the
                    // right column's base pair starts at that column.
                    for (int i = 1; i < tmpTAhI.Count; i++)
                    {
                        if ((int)tmpTAhI[i - 1] + 1 == (int)tmpTAhI[i])
                        {
                            int[] tmpXA = cpl_front_cell_base(inpDir, "FIELD", (int)tmpTAhI[i], tran_nbr);
                            // When the right column has no FIELD pair, a HEADWALL pair is tried.
                            // That pair counts only if the left column has a FIELD pair.
                            if (tmpXA == null || tmpXA.Length != 2)
                            {
                                tmpXA = cpl_front_cell_base(inpDir, "HEADWALL", (int)tmpTAhI[i], tran_nbr);
                                if (tmpXA != null && tmpXA.Length == 2)
                                {
                                    if (cpl_front_cell_base(inpDir, "FIELD", (int)tmpTAhI[i - 1], tran_nbr).Length != 2)
                                        continue;
                                }
                            }
                            if (tmpXA != null && tmpXA.Length == 2 && tmpXA[0] == (int)tmpTAhI[i])
                            {
                                tran_qd_edgeI.Add(tmpTAhI[i]);
                            }
                        }
                    }
                    if (tran_qd_edgeI.Count > 0)
                    {
                        Vertex head_refV = frame_vll.getVertex(2);
                        foreach (int vertical_index in tran_qd_edgeI)
                        {
                            //修改首尾轴线
                            VertexArray axisI = new VertexArray(); Point3d cp = new Point3d();
                            // The top segment of each chosen mullion axis is extended to the
                            // frame's head edge. If the two do not meet, that mullion is skipped
                            // entirely, outline included.
                            if (oDir.get(new object[] { "MULLION", vertical_index, "AXIS" }, ref axisI) && axisI.len() > 0)
                            {
                                Vertex edgeV = axisI.getVertex(axisI.len() - 1);
                                if (!head_refV.intNear(edgeV, edgeV.p1, ref cp))
                                {
                                    continue;
                                }
                                edgeV.setEndPoint(cp, false);
                                axisI.setVertexAt(axisI.len() - 1, edgeV);
                                oDir.set(new object[] { "MULLION", vertical_index, "AXIS" }, axisI);
                            }
                            Vertex2Array fidleA = new Vertex2Array();
                            if (oDir.get(new object[] { "MULLION", vertical_index, "VLL" }, ref fidleA) && fidleA.len() > 0)
                            {
                                //取得包络线然后进行交集运算，返回第一个部分
                                VertexArray faVA = fidleA.getVertexArray(fidleA.len() - 1);
                                Point3d fa_p1, fa_p2;
                                fa_p1 = new Point3d(); fa_p2 = new Point3d();
                                // The top outline piece is replaced by the frame region inside a
                                // box running from the piece's lower-left extent up to the rough
                                // height. For extents (500,100)-(550,1800) and rough height 2000,
                                // the box is 50 wide and 1900 high from (500,100).
                                faVA.extents(ref fa_p1, ref fa_p2);
                                int logic_index = 1;
                                VertexArray ln_va = Main.gOutline(logic_index, fa_p1.asVector(), new double[] { fa_p2.x - fa_p1.x, rough_height - fa_p1.y });
                                Vertex3Array old_va = new Vertex3Array();
                                if (Main.gRegionSect(new Vertex2Array(frame_vll), new Vertex2Array(ln_va), ref old_va))
                                {
                                    fidleA.setVertexArrayAt(fidleA.len() - 1, old_va.getVertex2Array(0).getVertexArray(0));
                                }
                                oDir.set(new object[] { "MULLION", vertical_index, "VLL" }, fidleA);
                            }
                        }
                    }
                    for (int i = 0; i < tran_qdA.Length; i++)
                    {
                        // For each cell pair, HOR and VER give the span, falling back to HEADWALL
                        // values when FIELD has none. f_z and f_h are the last column and row
                        // covered, so column 1 with HOR 2 ends at column 2.
                        int w_z = tran_qdA[i][0];
                        int w_h = tran_qdA[i][1];
                        VertexArray part_fidle = new VertexArray();
                        if (oDir.get(new object[] { "FIELD", w_z, w_h, "DLO" }, ref part_fidle) && part_fidle.len() > 0)
                        {
                            int fi_hori = 1, fi_ver = 1;
                            if (!inpDir.lobjGet(new object[] { "FIELD", w_z, w_h, "HOR" }, ref fi_hori))
                            {
                                inpDir.lobjGet(new object[] { "HEADWALL", w_z, 0, "HOR" }, ref fi_hori);
                            }
                            if (!inpDir.lobjGet(new object[] { "FIELD", w_z, w_h, "VER" }, ref fi_ver))
                            {
                                inpDir.lobjGet(new object[] { "HEADWALL", w_z, 0, "VER" }, ref fi_ver);
                            }
                            int f_z = w_z + fi_hori - 1;
                            int f_h = w_h + fi_ver - 1;
                            double w_x = 0, w_x1 = 0;
                            // The cut area grows on the left only for column 0, by the first
                            // mullion width plus the left deduction.
                            if (w_z == 0)
                            {
                                oDir.get(new object[] { "MULLION", 0, "WIDTH" }, ref w_x);
                            }
                            if (w_z == 0)
                            {
                                if (recp_left)
                                {
                                    w_x = w_x + recp_left_deduction;
                                }
                            }
                            // The cut area grows on the right by the next mullion width, capped at
                            // verLineLength, when the span reaches the last column or the next
                            // column is cut as well. The right deduction is added only at the last
                            // column.
                            if ((f_z >= mul_nbr) || tran_hA.Contains(f_z + 1) || CplArray.Contains(tran_qdA, new int[] { (f_z + 1), w_h }))
                            {
                                oDir.get(new object[] { "MULLION", Math.Min(f_z + 1, verLineLength), "WIDTH" }, ref w_x1);
                            }
                            if (f_z >= mul_nbr)
                            {
                                if (recp_right)
                                {
                                    w_x1 = w_x1 + recp_right_deduction;
                                }
                            }
                            // apply_offset receives 0, w_x1, the head deduction (only when the
                            // span reaches the top row), w_x and the head deduction again. The
                            // grown area is then subtracted from every receptor piece.
                            part_fidle = apply_offset(part_fidle, 0, w_x1, (f_h >= tran_nbr ? recp_head_deduction : 0), w_x, recp_head_deduction);
                            Vertex2Array new_fidleA = new Vertex2Array();
                            for (int j = 0; j < vlL.len(); j++)
                            {
                                VertexArray firstA = vlL.getVertexArray(j);
                                Vertex3Array u3A = new Vertex3Array();
                                // A successful difference replaces the piece with all remaining
                                // parts, possibly none. A failed one keeps the piece unchanged.
                                if (Main.gRegionDiff(new Vertex2Array(firstA), new Vertex2Array(part_fidle), ref u3A))
                                {
                                    for (int j1 = 0; j1 < u3A.len(); j1++)
                                    {
                                        new_fidleA.append(u3A.getVertex2Array(j1).getVertexArray(0));
                                    }
                                }
                                else
                                {
                                    new_fidleA.append(firstA);
                                }
                            }
                            vlL = new Vertex2Array(new_fidleA);
                            // The receptor axis is broken at its crossings with the cell. Segments
                            // whose midpoint lies inside the cell are dropped and the rest are
                            // reinserted in place.
                            Point3dArray sec_crosspA = axis.intersectWith(part_fidle, VertexIntFlag.VIN_MOVE_REVS);
                            for (int j = 0; j < axis.len(); j++)
                            {
                                Vertex2Array sevlLL = new Vertex2Array();
                                if (sec_crosspA.len() > 0)
                                {
                                    sevlLL = Main.gVlBreak(new VertexArray(axis.getVertex(j)), sec_crosspA);
                                }
                                else
                                {
                                    sevlLL = new Vertex2Array(new VertexArray(axis.getVertex(j)));
                                }
                                // Only the first segment that matches is handled for each cell,
                                // because each branch ends with break.
                                if (sevlLL.len() == 1)
                                {
                                    if (Main.gVlPtInside(part_fidle, sevlLL.getVertexArray(0).getVertex(0).mid()))
                                    {
                                        axis.remove(j);
                                        break;
                                    }
                                }
                                if (sevlLL.len() > 1 || axis.len() == 1)
                                {
                                    axis.remove(j);
                                    for (int k = 0; k < sevlLL.len(); k++)
                                    {
                                        if (!Main.gVlPtInside(part_fidle, sevlLL.getVertexArray(k).getVertex(0).mid()))
                                        {
                                            axis.insertAt(j++, sevlLL.getVertexArray(k).getVertex(0));
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // gVlHide splits each remaining piece against the receptor frame into a
                    // visible part, which becomes the new VLL, and a hidden part added to HIDDEN.
                    // A piece for which it returns false is left out of both.
                    Vertex2Array tmpACA = new Vertex2Array();
                    for (int i = 0; i < vlL.len(); i++)
                    {
                        Vertex2Array S1hdE = new Vertex2Array();
                        Vertex2Array S2hdE = new Vertex2Array();
                        if (Main.gVlHide(vlL.getVertexArray(i), new Vertex2Array(recp_frame_vll), ref S1hdE, ref S2hdE))
                        {
                            tmpACA.append(S1hdE);
                            fidlexA.append(S2hdE);
                        }
                    }
                    vlL = new Vertex2Array(tmpACA);
                }
                // AXIS0, AXIS, VLL, HIDDEN, WIDTH and DEDUCTION come from this calculation. DEPTH
                // and OVER are copied from the input as stored.
                oDir.set(new object[] { "RECEPTOR", "HEAD", "AXIS0" }, axis0);
                oDir.set(new object[] { "RECEPTOR", "HEAD", "AXIS" }, axis);
                oDir.set(new object[] { "RECEPTOR", "HEAD", "VLL" }, vlL);
                oDir.set(new object[] { "RECEPTOR", "HEAD", "HIDDEN" }, fidlexA);
                oDir.set(new object[] { "RECEPTOR", "HEAD", "WIDTH" }, recp_head_width);
                oDir.set(new object[] { "RECEPTOR", "HEAD", "DEDUCTION" }, recp_head_deduction);
                tmpKey.set(new object[] { "RECEPTOR", "HEAD", "DEPTH" });
                oDir.set(tmpKey, inpDir.get(tmpKey));
                tmpKey.set(new object[] { "RECEPTOR", "HEAD", "OVER" });
                oDir.set(tmpKey, inpDir.get(tmpKey));
            }
            // The sill receptor runs between the sill edge and a line recp_sill_width inward,
            // trimmed to the left and right edges. The left and right deductions trim its start
            // and end as on the head.
            if (recp_sill)
            {
                Vertex recp_outl00 = new Vertex(sill_vx);
                Vertex recp_outl = new Vertex(recp_outl00);
                recp_outl.offset(-recp_sill_width);
                Point3d corrA; Point3d corrB;
                corrA = new Point3d(); corrB = new Point3d();
                if (!recp_outl.intNear(left_vx, recp_outl.p1, ref corrA))
                {
                    corrA = new Point3d(recp_outl.p1);
                }
                if (!recp_outl.intNear(right_vx, recp_outl.p2, ref corrB))
                {
                    corrB = new Point3d(recp_outl.p2);
                }
                recp_outl.setStartPoint(corrA, false);
                recp_outl.setEndPoint(corrB, false);
                VertexArray recp_sill_inner = new VertexArray();
                recp_sill_inner.append(new Vertex(corrA, recp_outl00.p1));
                recp_sill_inner.append(recp_outl00);
                recp_sill_inner.append(new Vertex(recp_outl00.p2, corrB));

                if (recp_left_deduction > 0d)
                {
                    Vertex recp_outl1 = new Vertex(left_vx);
                    recp_outl1.offset(-recp_left_deduction);
                    Point3d corrC = new Point3d();
                    if (!recp_outl.intNear(recp_outl1, corrA, ref corrC))
                    {
                        corrC = new Point3d(corrA);
                    }
                    Vertex recp_outl2 = Main.gVlCut(new VertexArray(recp_outl), corrA, corrC).getVertex(0);
                    recp_outl2.revert();
                    recp_outl.setStartPoint(corrC, false);
                    recp_sill_inner.insertAt(0, recp_outl2);
                }
                if (recp_right_deduction > 0d)
                {
                    Vertex recp_outl1 = new Vertex(right_vx);
                    recp_outl1.offset(-recp_right_deduction);
                    Point3d corrC = new Point3d();
                    if (!recp_outl.intNear(recp_outl1, corrB, ref corrC))
                    {
                        corrC = new Point3d(corrB);
                    }
                    Vertex recp_outl2 = Main.gVlCut(new VertexArray(recp_outl), corrC, corrB).getVertex(0);
                    recp_outl2.revert();
                    recp_outl.setEndPoint(corrC, false);
                    recp_sill_inner.append(recp_outl2);
                }

                // A width that does not exceed the deduction closes the outline and drops the
                // hidden line.
                if (recp_sill_width <= recp_sill_deduction)
                {
                    recp_sill_inner.append(recp_outl.reverse());
                    recp_sill_inner.norm();
                    recp_outl = null;
                }
                Vertex2Array vlL = new Vertex2Array(recp_sill_inner);
                Vertex2Array fidleA = new Vertex2Array(new VertexArray(recp_outl));
                VertexArray axis = new VertexArray(recp_outl00);

                // Only cell columns from cpl_front_cell_sill_not are used here. The vertical lines
                // are chosen by the same first, last and consecutive-column rule as on the head,
                // with KNEWALL instead of HEADWALL.
                ArrayList tran_hA = cpl_front_cell_sill_not(inpDir);
                if (tran_hA.Count > 0)
                {
                    ArrayList tran_qdI = new ArrayList();
                    if (tran_hA.Contains(0) && cpl_front_cell_base(inpDir, "FIELD", 0, 0).Length == 2)
                    {
                        tran_qdI.Add(0);
                    }
                    if (tran_hA.Contains(mul_nbr) && cpl_front_cell_base(inpDir, "FIELD", mul_nbr, 0).Length == 2)
                    {
                        tran_qdI.Add(verLineLength);
                    }
                    for (int i = 1; i < tran_hA.Count; i++)
                    {
                        if ((int)tran_hA[i - 1] + 1 == (int)tran_hA[i])
                        {
                            int[] tmpXA = cpl_front_cell_base(inpDir, "FIELD", (int)tran_hA[i], 0);
                            if (tmpXA.Length != 2)
                            {
                                tmpXA = cpl_front_cell_base(inpDir, "KNEWALL", (int)tran_hA[i], 0);
                                if (tmpXA.Length == 2)
                                {
                                    if (cpl_front_cell_base(inpDir, "FIELD", (int)tran_hA[i - 1], 0).Length != 2)
                                        continue;
                                }
                            }
                            if (tmpXA.Length == 2 && tmpXA[0] == (int)tran_hA[i])
                            {
                                tran_qdI.Add(tran_hA[i]);
                            }
                        }
                    }
                    if (tran_qdI.Count > 0)
                    {
                        // The bottom segment of each chosen mullion axis is moved down to a
                        // horizontal line at the sill gap height. A mullion is skipped when the
                        // two do not meet.
                        Vertex tmpx0 = recp_frame_vll.getVertex(0);
                        tmpx0.p1.y = tmpx0.p2.y = glass_rabbet_sill;
                        foreach (int vertical_index in tran_qdI)
                        {
                            VertexArray axisI = new VertexArray(); Point3d cp = new Point3d();
                            if (oDir.get(new object[] { "MULLION", vertical_index, "AXIS" }, ref axisI) && axisI.len() > 0)
                            {
                                Vertex edgeV = axisI.getVertex(0);
                                if (!tmpx0.intNear(edgeV, edgeV.p1, ref cp))
                                {
                                    continue;
                                }
                                edgeV.setStartPoint(cp, false);
                                axisI.setVertexAt(0, edgeV);
                                oDir.set(new object[] { "MULLION", vertical_index, "AXIS" }, axisI);
                            }
                            Vertex2Array mulFidleA = new Vertex2Array();
                            if (oDir.get(new object[] { "MULLION", vertical_index, "VLL" }, ref mulFidleA) && mulFidleA.len() > 0)
                            {
                                // The line's width is the left or right outer width at the ends,
                                // else its DIFFER width or the shared INT width.
                                double in_width = 0;
                                if (vertical_index == 0)
                                {
                                    in_width = MULLION_width_left;
                                }
                                else if (vertical_index == verLineLength)
                                {
                                    in_width = MULLION_width_right;
                                }
                                else
                                {
                                    DataKey tmpDKey = new DataKey();
                                    tmpDKey.set(new object[] { "MULLION", "DIFFER", vertical_index });
                                    if (inpDir.get(tmpDKey) != null)
                                    {
                                        inpDir.lobjGet(new object[] { "MULLION", "DIFFER", vertical_index, "WIDTH" }, ref in_width);
                                    }
                                    else
                                    {
                                        inpDir.lobjGet(new object[] { "MULLION", "INT", "WIDTH" }, ref in_width);
                                    }
                                }
                                // A block as wide as the mullion and as high as the sill
                                // deduction, starting at the new axis end, is merged into each
                                // outline piece it crosses. Width 50 and deduction 20 give a 50 by
                                // 20 block.
                                Point3d widthP = new Point3d(cp);
                                widthP.y += recp_sill_deduction;
                                Vertex widthV = new Vertex(cp, widthP);
                                //每一个都要修改一下，有交集就要修改
                                VertexArray outx = Main.gVlThick(new VertexArray(widthV), in_width).getVertexArray(0);
                                for (int j = 0; j < mulFidleA.len(); j++)
                                {
                                    VertexArray curve_i = mulFidleA.getVertexArray(j);
                                    if (outx.intersectWith(curve_i, VertexIntFlag.VIN_MOVE_REVS).len() > 0)
                                    {
                                        Vertex3Array u3A = new Vertex3Array();
                                        if (Main.gRegionUnion(new Vertex2Array(outx), new Vertex2Array(curve_i), ref u3A))
                                        {
                                            mulFidleA.setVertexArrayAt(j, u3A.getVertex2Array(0).getVertexArray(0));
                                        }
                                    }
                                }
                                oDir.set(new object[] { "MULLION", vertical_index, "VLL" }, mulFidleA);
                            }
                        }
                    }
                    // As on the head, the outline is closed and the hidden list restarts.
                    // Consecutive columns are merged into one cut, so [1, 2, 3, 5] gives columns 1
                    // to 4 and then 5 to 6, with the end capped at verLineLength.
                    VertexArray outer = new VertexArray(recp_sill_inner);
                    outer.append(recp_outl.reverse());
                    vlL = new Vertex2Array(outer);
                    fidleA = new Vertex2Array();
                    for (int index = 0; index < tran_hA.Count; index++)
                    {
                        int cell_x = (int)tran_hA[index];
                        int cell_x1 = cell_x + 1;
                        while ((tran_hA.Count > index + 1) && ((int)tran_hA[index + 1] == (cell_x1)))
                        {
                            cell_x1++;
                            tran_hA.RemoveAt(index + 1);
                        }
                        if (cell_x1 > verLineLength)
                        {
                            cell_x1 = verLineLength;
                        }
                        Boolean field_ext = false; Boolean field_ext_full = false;
                        // IS_EXTEND_FULL is read only when IS_EXTEND is set. Otherwise the cut
                        // stops at the mullion faces toward the cell.
                        inpDir.lobjGet(new object[] { "FIELD", cell_x, 0, "IS_EXTEND" }, ref field_ext);
                        if (field_ext)
                        {
                            inpDir.lobjGet(new object[] { "FIELD", cell_x, 0, "IS_EXTEND_FULL" }, ref field_ext_full);
                        }
                        // The cut rectangle spans the full rough height. Its left side is 0 for
                        // column 0, else the right face of mullion cell_x, or its left face when
                        // the field extends fully. A centre of 540 and width 50 give 565, or 515.
                        double xx0 = 0.0; double xx1 = rough_width;
                        if (cell_x > 0)
                        {
                            Vertex tmpCenterVx = new Vertex(); double tmpCenterWidth = 0.0;
                            oDir.get(new object[] { "MULLION", cell_x, "AXIS0" }, ref tmpCenterVx);
                            oDir.get(new object[] { "MULLION", cell_x, "WIDTH" }, ref tmpCenterWidth);
                            xx0 = tmpCenterVx.p1.x + (field_ext_full ? (-0.5 * tmpCenterWidth) : (0.5 * tmpCenterWidth));
                        }
                        // The right side mirrors the left one, using mullion cell_x1. It stays at
                        // rough_width when the cut reaches the last line.
                        if (cell_x1 < verLineLength)
                        {
                            Vertex tmpCenterVx = new Vertex(); double tmpCenterWidth = 0.0;
                            oDir.get(new object[] { "MULLION", cell_x1, "AXIS0" }, ref tmpCenterVx);
                            oDir.get(new object[] { "MULLION", cell_x1, "WIDTH" }, ref tmpCenterWidth);
                            xx1 = tmpCenterVx.p1.x + (field_ext_full ? (0.5 * tmpCenterWidth) : (-0.5 * tmpCenterWidth));
                        }
                        VertexArray partFidleV = new VertexArray();
                        Point3dArray interpA = new Point3dArray();
                        interpA.append(new Point3d(xx0, 0)); interpA.append(new Point3d(xx1, 0));
                        interpA.append(new Point3d(xx1, rough_height)); interpA.append(new Point3d(xx0, rough_height));
                        partFidleV.fromPoints(interpA, true);
                        Vertex2Array new_curveA = new Vertex2Array();
                        for (int i = 0; i < vlL.len(); i++)
                        {
                            VertexArray curve_i = vlL.getVertexArray(i);
                            Vertex3Array S3hdE = new Vertex3Array();
                            // Each receptor piece loses the rectangle. A failed difference keeps
                            // the piece, and the axis is then broken and thinned as on the head.
                            if (Main.gRegionDiff(new Vertex2Array(curve_i), new Vertex2Array(partFidleV), ref S3hdE))
                            {
                                for (int j = 0; j < S3hdE.len(); j++)
                                {
                                    new_curveA.append(S3hdE.getVertex2Array(j).getVertexArray(0));
                                }
                            }
                            else
                            {
                                new_curveA.append(curve_i);
                            }
                        }
                        vlL = new Vertex2Array(new_curveA);
                        Point3dArray sec_crosspA = axis.intersectWith(partFidleV, VertexIntFlag.VIN_MOVE_REVS);
                        for (int j = 0; j < axis.len(); j++)
                        {
                            Vertex2Array sevlLL = new Vertex2Array();
                            if (sec_crosspA.len() > 0)
                            {
                                sevlLL = Main.gVlBreak(new VertexArray(axis.getVertex(j)), sec_crosspA);
                            }
                            else
                            {
                                sevlLL = new Vertex2Array(new VertexArray(axis.getVertex(j)));
                            }
                            if (sevlLL.len() == 1)
                            {
                                if (Main.gVlPtInside(partFidleV, sevlLL.getVertexArray(0).getVertex(0).mid()))
                                {
                                    axis.remove(j);
                                    break;
                                }
                            }
                            if (sevlLL.len() > 1 || axis.len() == 1)
                            {
                                axis.remove(j);
                                for (int k = 0; k < sevlLL.len(); k++)
                                {
                                    if (!Main.gVlPtInside(partFidleV, sevlLL.getVertexArray(k).getVertex(0).mid()))
                                    {
                                        axis.insertAt(j++, sevlLL.getVertexArray(k).getVertex(0));
                                    }
                                }
                                break;
                            }
                        }
                    }

                    // gVlHide splits the remaining pieces into visible VLL parts and hidden parts.
                    // Pieces for which it fails are dropped.
                    Vertex2Array tmpACA = new Vertex2Array();
                    for (int i = 0; i < vlL.len(); i++)
                    {
                        Vertex2Array S7hdE = new Vertex2Array();
                        Vertex2Array S5hdE = new Vertex2Array();
                        if (Main.gVlHide(vlL.getVertexArray(i), new Vertex2Array(recp_frame_vll), ref S7hdE, ref S5hdE))
                        {
                            tmpACA.append(S7hdE);
                            fidleA.append(S5hdE);
                        }
                    }
                    vlL = new Vertex2Array(tmpACA);
                }
                oDir.set(new object[] { "RECEPTOR", "SILL", "AXIS0" }, recp_outl00);
                oDir.set(new object[] { "RECEPTOR", "SILL", "AXIS" }, axis);
                oDir.set(new object[] { "RECEPTOR", "SILL", "VLL" }, vlL);
                oDir.set(new object[] { "RECEPTOR", "SILL", "HIDDEN" }, fidleA);
                oDir.set(new object[] { "RECEPTOR", "SILL", "WIDTH" }, recp_sill_width);
                oDir.set(new object[] { "RECEPTOR", "SILL", "DEDUCTION" }, recp_sill_deduction);
                tmpKey.set(new object[] { "RECEPTOR", "SILL", "DEPTH" });
                oDir.set(tmpKey, inpDir.get(tmpKey));
                tmpKey.set(new object[] { "RECEPTOR", "SILL", "OVER" });
                oDir.set(tmpKey, inpDir.get(tmpKey));
            }
            if (recp_left)
            {

                // The left receptor's inner line is the left edge trimmed to the head and sill
                // edges. The hidden line is moved recp_left_width inward and trimmed the same way.
                Vertex recp_outl00 = new Vertex(left_vx);
                Vertex recp_outl_top = new Vertex(head_vx);
                Vertex recp_outl_bottom = new Vertex(sill_vx);
                Point3d corrA; Point3d corrB;
                corrA = new Point3d(); corrB = new Point3d();
                if (!recp_outl00.intNear(recp_outl_top, recp_outl00.p1, ref corrA))
                {
                    corrA = new Point3d(recp_outl00.p1);
                }
                if (!recp_outl00.intNear(recp_outl_bottom, recp_outl00.p2, ref corrB))
                {
                    corrB = new Point3d(recp_outl00.p2);
                }
                Vertex recp_outl0 = new Vertex(recp_outl00);//recp_outl0与真实的线位置相当
                recp_outl0.setStartPoint(corrA, false);
                recp_outl0.setEndPoint(corrB, false);
                Vertex recp_outl = new Vertex(recp_outl00);
                recp_outl.offset(-recp_left_width);
                // When the left edge is tangent to the head edge at its start, the moved line
                // keeps its own start point.
                if (Main.gVxIsTang(recp_outl00, recp_outl_top, recp_outl00.p1) || !recp_outl.intNear(recp_outl_top, recp_outl.p1, ref corrA))
                {
                    corrA = new Point3d(recp_outl.p1); //以收拢状态计算出的点
                }
                if (!recp_outl.intNear(recp_outl_bottom, recp_outl.p2, ref corrB))
                {
                    corrB = new Point3d(recp_outl.p2);
                }
                recp_outl.setStartPoint(corrA, false);
                recp_outl.setEndPoint(corrB, false);

                double? new_bottom = null;
                double? new_top = null;
                int header_ver = 1;
                // HEADWALL 0 VER selects index tran_nbr - VER. The top face of that transom (axis
                // y plus half width) gives new_bottom, so with tran_nbr 2 and VER 1 the bound is
                // transom 1.
                if (inpDir.lobjGet(new object[] { "HEADWALL", 0, 0, "VER" }, ref header_ver))
                {
                    int index_sill_frame = campFrame_Nbr - header_ver - 1;
                    // A negative index uses the sill's top face as new_bottom, or 0 when there is
                    // no sill.
                    if (index_sill_frame < 0)
                    {
                        if (!isSillFrameExits)
                        {
                            new_bottom = 0;
                        }
                        else
                        {
                            Vertex tmp_cell_sill_frame = new Vertex();
                            if (oDir.get(new object[] { "SILL", 0, "AXIS0" }, ref tmp_cell_sill_frame))
                            {
                                new_bottom = tmp_cell_sill_frame.p1.y + sill_width * 0.5; //门下底支点，竖框切好位置方便后面确定横框
                            }
                        }
                    }
                    else
                    {
                        Vertex tran_nbr_field = new Vertex(); double temp_width = 0.0;
                        if (oDir.get(new object[] { "TRANSOM", 0, index_sill_frame, "AXIS0" }, ref tran_nbr_field))
                        {
                            oDir.get(new object[] { "TRANSOM", 0, index_sill_frame, "WIDTH" }, ref temp_width);
                            new_bottom = tran_nbr_field.p1.y + temp_width * 0.5; //门下底支点，竖框切好位置方便后面确定横框
                        }
                    }
                }
                // KNEWALL 0 VER gives new_top at the bottom face of transom VER - 1. When that
                // index reaches tran_nbr, the head's bottom face is used instead, or the rough
                // height when there is no head.
                int sool_vec = 1;
                if (inpDir.lobjGet(new object[] { "KNEWALL", 0, 0, "VER" }, ref sool_vec))
                {
                    int index_head_frame = sool_vec - 1;
                    if (index_head_frame >= tran_nbr)
                    {
                        if (!isHeadFrameExits)
                        {
                            new_top = rough_height;
                        }
                        else
                        {
                            Vertex top_cell_field1 = new Vertex();
                            if (oDir.get(new object[] { "HEAD", 0, "AXIS0" }, ref top_cell_field1))
                            {
                                new_top = top_cell_field1.p1.y - head_width * 0.5;
                            }
                        }
                    }
                    else
                    {
                        Vertex tran_top_cell_top = new Vertex();
                        double temp_width = 0.0;
                        if (oDir.get(new object[] { "TRANSOM", 0, index_head_frame, "AXIS0" }, ref tran_top_cell_top))
                        {
                            oDir.get(new object[] { "TRANSOM", 0, index_head_frame, "WIDTH" }, ref temp_width);
                            new_top = tran_top_cell_top.p1.y - temp_width * 0.5;
                        }
                    }
                }
                // The start points can only move down to new_bottom and the end points only up to
                // new_top. Neither bound moves a point the other way.
                if (new_bottom.HasValue)
                {
                    recp_outl.p1.y = Math.Min(new_bottom.Value, recp_outl.p1.y);
                    recp_outl0.p1.y = Math.Min(new_bottom.Value, recp_outl0.p1.y);
                }
                if (new_top.HasValue)
                {
                    recp_outl.p2.y = Math.Max(new_top.Value, recp_outl.p2.y);
                    recp_outl0.p2.y = Math.Max(new_top.Value, recp_outl0.p2.y);
                }

                // recp_left_inner chains hidden start to inner start, the inner line, and inner
                // end to hidden end. A width that does not exceed the deduction closes it with the
                // reversed hidden line and drops the hidden line.
                VertexArray recp_left_inner = new VertexArray();
                recp_left_inner.append(new Vertex(recp_outl.p1, recp_outl0.p1));
                recp_left_inner.append(recp_outl0);
                recp_left_inner.append(new Vertex(recp_outl0.p2, recp_outl.p2));
                if (recp_left_width <= recp_left_deduction)
                {
                    recp_left_inner.append(recp_outl.reverse());
                    recp_left_inner.norm();
                    recp_outl = null;
                }

                // AXIS0 is always stored, using the untrimmed left edge.
                oDir.set(new object[] { "RECEPTOR", "LEFT", "AXIS0" }, recp_outl00);
                // The left parts are stored only when the hidden line (or, if none is left, the
                // inner line) runs downward (p2 below p1).
                if ((recp_outl ?? recp_outl0).p2.y < (recp_outl ?? recp_outl0).p1.y)
                {
                    oDir.set(new object[] { "RECEPTOR", "LEFT", "AXIS" }, new VertexArray(recp_outl0));
                    oDir.set(new object[] { "RECEPTOR", "LEFT", "VLL" }, new Vertex2Array(recp_left_inner));
                    oDir.set(new object[] { "RECEPTOR", "LEFT", "HIDDEN" }, new Vertex2Array(recp_outl != null ? new VertexArray(recp_outl) : new VertexArray()));
                }
                oDir.set(new object[] { "RECEPTOR", "LEFT", "WIDTH" }, recp_left_width);
                oDir.set(new object[] { "RECEPTOR", "LEFT", "DEDUCTION" }, recp_left_deduction);
                tmpKey.set(new object[] { "RECEPTOR", "LEFT", "DEPTH" });
                oDir.set(tmpKey, inpDir.get(tmpKey));
                tmpKey.set(new object[] { "RECEPTOR", "LEFT", "OVER" });
                oDir.set(tmpKey, inpDir.get(tmpKey));
            }
            // The right receptor mirrors the left one: recp_outl is the right edge and recp_outl00
            // the sill edge used for trimming. A head edge tangent at the right edge's end keeps
            // the moved line's own end.
            if (recp_right)
            {
                Vertex recp_outl = new Vertex(right_vx);
                Vertex recp_outl00 = new Vertex(sill_vx);
                Vertex recp_outl_top = new Vertex(head_vx);
                Point3d corrA; Point3d corrB;
                corrA = new Point3d(); corrB = new Point3d();
                if (!recp_outl.intNear(recp_outl00, recp_outl.p1, ref corrA))
                {
                    corrA = new Point3d(recp_outl.p1);
                }
                if (!recp_outl.intNear(recp_outl_top, recp_outl.p2, ref corrB))
                {
                    corrB = new Point3d(recp_outl.p2);
                }
                Vertex recp_outl0 = new Vertex(recp_outl);
                recp_outl0.setStartPoint(corrA, false);
                recp_outl0.setEndPoint(corrB, false);
                Vertex recp_outl1 = new Vertex(recp_outl);
                recp_outl1.offset(-recp_right_width);
                if (!recp_outl1.intNear(recp_outl00, recp_outl1.p1, ref corrA))
                {
                    corrA = new Point3d(recp_outl1.p1);
                }
                if (Main.gVxIsTang(recp_outl, recp_outl_top, recp_outl.p2) || !recp_outl1.intNear(recp_outl_top, recp_outl1.p2, ref corrB))
                {
                    corrB = new Point3d(recp_outl1.p2); //以收拢状态计算出的点
                }
                recp_outl1.setStartPoint(corrA, false);
                recp_outl1.setEndPoint(corrB, false);
                // index_glass_head is the LEFT value of the first HEADWALL entry reaching past the
                // last mullion: with mul_nbr 2, LEFT 1 and HOR 2, the sum 3 exceeds 2. KNEWALL
                // entries give index_glass_bottom the same way.
                int? index_glass_head = null;
                DataItem tmpKS = cpl_front_field_lst(inpDir, "HEADWALL");
                if (tmpKS != null && tmpKS.isDir())
                {
                    object[] fkA = new object[] { };
                    tmpKS.getKeyList(ref fkA);
                    foreach (object ak in fkA)
                    {
                        tmpKey.set(ak);
                        DataItem SL = tmpKS.get(tmpKey);
                        if (SL != null && SL.isDir())
                        {
                            int hor = 0, left = 0;
                            SL.get("HOR", ref hor);
                            SL.get("LEFT", ref left);
                            if (left + hor > mul_nbr)
                            {
                                index_glass_head = left;
                                break;
                            }
                        }
                    }
                }

                int? index_glass_bottom = null;
                DataItem tmpSK = cpl_front_field_lst(inpDir, "KNEWALL");
                if (tmpSK != null && tmpSK.isDir())
                {
                    object[] fkA = new object[] { };
                    tmpSK.getKeyList(ref fkA);
                    foreach (object ak in fkA)
                    {
                        tmpKey.set(ak);
                        DataItem SL = tmpSK.get(tmpKey);
                        if (SL != null && SL.isDir())
                        {
                            int hor = 0, left = 0;
                            SL.get("HOR", ref hor);
                            SL.get("LEFT", ref left);
                            if (left + hor > mul_nbr)
                            {
                                index_glass_bottom = left;
                                break;
                            }
                        }
                    }
                }
                double? new_bottom = null;
                double? new_top = null;
                int header_ver = 1;
                // The bounds are computed as on the left side, but from the entries found above
                // instead of entry 0. Without such an entry that bound stays null.
                if (index_glass_head.HasValue)
                {
                    if (inpDir.lobjGet(new object[] { "HEADWALL", index_glass_head.Value, 0, "VER" }, ref header_ver))
                    {
                        int index_sill_frame = campFrame_Nbr - header_ver - 1;
                        if (index_sill_frame < 0)
                        {
                            if (!isSillFrameExits)
                            {
                                new_bottom = 0;
                            }
                            else
                            {
                                Vertex tmp_cell_sill_frame = new Vertex();
                                if (oDir.get(new object[] { "SILL", 0, "AXIS0" }, ref tmp_cell_sill_frame))
                                {
                                    new_bottom = tmp_cell_sill_frame.p1.y + sill_width * 0.5; //门下底支点，竖框切好位置方便后面确定横框
                                }
                            }
                        }
                        else
                        {
                            Vertex tran_nbr_field = new Vertex(); double temp_width = 0.0;
                            if (oDir.get(new object[] { "TRANSOM", 0, index_sill_frame, "AXIS0" }, ref tran_nbr_field))
                            {
                                oDir.get(new object[] { "TRANSOM", 0, index_sill_frame, "WIDTH" }, ref temp_width);
                                new_bottom = tran_nbr_field.p1.y + temp_width * 0.5; //门下底支点，竖框切好位置方便后面确定横框
                            }
                        }
                    }
                }
                int sool_vec = 1;
                if (index_glass_bottom.HasValue)
                {
                    if (inpDir.lobjGet(new object[] { "KNEWALL", index_glass_bottom.Value, 0, "VER" }, ref sool_vec))
                    {
                        int index_head_frame = sool_vec - 1;
                        if (index_head_frame >= tran_nbr)
                        {
                            if (!isHeadFrameExits)
                            {
                                new_top = rough_height;
                            }
                            else
                            {
                                Vertex top_cell_field1 = new Vertex();
                                if (oDir.get(new object[] { "HEAD", 0, "AXIS0" }, ref top_cell_field1))
                                {
                                    new_top = top_cell_field1.p1.y - head_width * 0.5;
                                }
                            }
                        }
                        else
                        {
                            Vertex tran_top_cell_top = new Vertex();
                            double temp_width = 0.0;
                            if (oDir.get(new object[] { "TRANSOM", 0, index_head_frame, "AXIS0" }, ref tran_top_cell_top))
                            {
                                oDir.get(new object[] { "TRANSOM", 0, index_head_frame, "WIDTH" }, ref temp_width);
                                new_top = tran_top_cell_top.p1.y - temp_width * 0.5;
                            }
                        }
                    }
                }
                // On the right, new_bottom caps the end points and new_top raises the start
                // points, the reverse of the left side.
                if (new_bottom.HasValue)
                {
                    recp_outl0.p2.y = Math.Min(new_bottom.Value, recp_outl0.p2.y);
                    recp_outl1.p2.y = Math.Min(new_bottom.Value, recp_outl1.p2.y);
                }
                if (new_top.HasValue)
                {
                    recp_outl0.p1.y = Math.Max(new_top.Value, recp_outl0.p1.y);
                    recp_outl1.p1.y = Math.Max(new_top.Value, recp_outl1.p1.y);
                }

                // The chain runs hidden start, inner line, hidden end. It is closed the same way
                // as on the left when the width does not exceed the deduction.
                VertexArray recp_right_inner = new VertexArray();
                recp_right_inner.append(new Vertex(recp_outl1.p1, recp_outl0.p1));
                recp_right_inner.append(recp_outl0);
                recp_right_inner.append(new Vertex(recp_outl0.p2, recp_outl1.p2));
                if (recp_right_width <= recp_right_deduction)
                {
                    recp_right_inner.append(recp_outl1.reverse());
                    recp_right_inner.norm();
                    recp_outl1 = null;
                }
                oDir.set(new object[] { "RECEPTOR", "RIGHT", "AXIS0" }, recp_outl);
                // The right parts are stored only when the hidden line (or, if none is left, the
                // inner line) runs upward from p1 to p2.
                if ((recp_outl1 ?? recp_outl0).p1.y < (recp_outl1 ?? recp_outl0).p2.y)
                {
                    oDir.set(new object[] { "RECEPTOR", "RIGHT", "AXIS" }, new VertexArray(recp_outl0));
                    oDir.set(new object[] { "RECEPTOR", "RIGHT", "VLL" }, new Vertex2Array(recp_right_inner));
                    oDir.set(new object[] { "RECEPTOR", "RIGHT", "HIDDEN" }, new Vertex2Array(recp_outl1 != null ? new VertexArray(recp_outl1) : new VertexArray()));
                }
                oDir.set(new object[] { "RECEPTOR", "RIGHT", "WIDTH" }, recp_right_width);
                oDir.set(new object[] { "RECEPTOR", "RIGHT", "DEDUCTION" }, recp_right_deduction);
                tmpKey.set(new object[] { "RECEPTOR", "RIGHT", "DEPTH" });
                oDir.set(tmpKey, inpDir.get(tmpKey));
                tmpKey.set(new object[] { "RECEPTOR", "RIGHT", "OVER" });
                oDir.set(tmpKey, inpDir.get(tmpKey));

            }
            {
                // The optional steps run after all receptor data are in oDir. Horizontal and
                // vertical sections depend on the two setting flags.
                bool draw_sect_hor = false, draw_sect_vert = false;
                inpDir.lobjGet(new object[] { "SETTING", "DRAW", "SECT_HOR" }, ref draw_sect_hor);
                inpDir.lobjGet(new object[] { "SETTING", "DRAW", "SECT_VERT" }, ref draw_sect_vert);
                if (draw_sect_hor == true)
                {
                    cpl_front_calc_sect_hor(inpDir, ref oDir);
                }
                if (draw_sect_vert == true)
                {
                    cpl_front_calc_sect_vert(inpDir, ref oDir);
                }
                {//计算玻璃

                    String glaz_type = "";
                    inpDir.lobjGet(new object[] { "GLAZING", "TYPE" }, ref glaz_type);
                    // SSG glazing is computed only when GLAZING TYPE is "SSG". The panel tags
                    // receive obj0 rather than inpDir.
                    if (glaz_type == "SSG")
                    {
                        cpl_front_calc_ssg(inpDir, ref oDir);
                    }

                    {//计算板材的标注

                        String lt = "";
                        if (inpDir.lobjGet(new object[] { "SETTING", "LDR", "PANEL", "TAG" }, ref lt))
                        {
                            cpl_front_panel_tagging(obj0, ref oDir);
                        }
                        // cfgSet stores the finished oDir. Every call that passes the two early
                        // returns reaches it.
                        Main.cfgSet("*FRONT_CALC*", oDir);
                    }
                }
            }
        }
    }
}
