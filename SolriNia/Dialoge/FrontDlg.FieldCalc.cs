/*
 * Splits a front frame into cells that lie between neighbouring mullion axes and between the sill,
 * transom or head axes, and writes each cell's geometry back into the result tree.
 * cpl_front_calc_field reads bar counts, styles, insets and gaps from the DtaFilePointer, and bar
 * axes and widths from entries already stored in the result DataItem under MULLION, TRANSOM, SILL,
 * HEAD and FRAME, so those must be filled before it runs. For each cell it clips the axis quad to
 * the frame outline shrunk by the outer bars. It then offsets that outline by half bar widths
 * minus gaps to get PANEL, and by half bar widths to get DLO. It stores these with a reference
 * point and the names of the four bounding bars under FIELD, column, row.
 * cpl_front_calc_transom_pl works on its own and sorts points to the head or sill side of an axis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DalreLor;

using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {
        /// <summary>
        /// Expects erg to hold MULLION entries under integer keys with AXIS0 and WIDTH, SILL 0 and
        /// HEAD 0 axes, an optional FRAME VL and per-column TRANSOM entries. Results go under FIELD
        /// mm pn, where column mm lies between mullions mm and mm+1 and row pn counts up from the
        /// sill. Returns without change if either argument is null.
        /// </summary>
        public static void cpl_front_calc_field(DtaFilePointer obj, ref DataItem erg)
        {
            if (obj == null || erg == null) return;
            // mmax becomes the largest integer key under MULLION, skipping non-integer keys; with
            // no MULLION directory it stays 0. E.g. keys 0,1,2,3 give mmax 3, hence columns 0,1,2.
            int mmax = 0;
            DataKey key = new DataKey();
            key.set("MULLION");
            DataItem it = erg.get(key);
            Object[] klist = new Object[0];
            if ((it != null) && (it.isDir()))
                it.getKeyList(ref klist);
            foreach (Object ko in klist)
            {
                if (ko.GetType() == typeof(Int32))
                {
                    if (mmax < (Int32)ko)
                        mmax = (Int32)ko;
                }
            }
            // The loop body runs exactly once.
            for(int i = 0; i < 1; ++i)
            {
                int nt = 0;
                DtaFilePointer dat = obj;
                // nt counts the intermediate transoms, so rows run 0..nt: row 0 sits on the sill
                // and row nt under the head.
                dat.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref nt);
                bool tdcol = false;
                bool tdrow = false;
                bool itdhstore = false;
                bool itdwstore = false;
                double itdhinset = 0.0;
                DtaFilePointer dat1 = obj;
                // tdcol flags a head bar and tdrow a sill bar; every value derived from them below
                // keeps that pairing.
                dat1.lobjGet(new object[] { "TRANSOM", "HEAD", "NBR" }, ref tdcol);
                DtaFilePointer dat2 = obj;
                dat2.lobjGet(new object[] { "TRANSOM", "SILL", "NBR" }, ref tdrow);
                if (tdcol)
                {
                    String tdcolstr = "";
                    DtaFilePointer dat3 = obj;
                    dat3.lobjGet(new object[] { "TRANSOM", "HEAD", "STYLE" }, ref tdcolstr);
                    // For a STORE head no inset is read, so itdhinset stays 0, and each top-row
                    // cell later names HEAD 0 rather than HEAD mm as its top bar.
                    itdhstore = (tdcolstr == "STORE") ? true : false;
                    if (!itdhstore)
                    {
                        DtaFilePointer dat4 = obj;
                        dat4.lobjGet(new object[] { "TRANSOM", "HEAD", "INSET" }, ref itdhinset);
                    }
                }
                double itdwinset = 0.0;
                if (tdrow)
                {
                    String tdrowstr = "";
                    DtaFilePointer dat5 = obj;
                    dat5.lobjGet(new object[] { "TRANSOM", "SILL", "STYLE" }, ref tdrowstr);
                    // Same handling for the sill: STORE skips the inset and later labels every
                    // bottom cell SILL 0.
                    itdwstore = (tdrowstr == "STORE") ? true : false;
                    if (!itdwstore)
                    {
                        DtaFilePointer dat6 = obj;
                        dat6.lobjGet(new object[] { "TRANSOM", "SILL", "INSET" }, ref itdwinset);
                    }
                }
                Vertex sych1 = new Vertex();
                Vertex sych2 = new Vertex();
                DataItem dat7 = erg;
                // Only sill and head index 0 are read; every bottom row uses sych1 and every top
                // row sych2 as its outer boundary line.
                dat7.get(new object[] { "SILL", 0, "AXIS0" }, ref sych1);
                DataItem dat8 = erg;
                dat8.get(new object[] { "HEAD", 0, "AXIS0" }, ref sych2);
                double tdcolwid = 0.0;
                double tdrowwid = 0.0;
                double tdcolwid2 = 0.0;
                if (tdcol)
                {
                    DataItem dat9 = erg;
                    dat9.get(new object[] { "HEAD", 0, "WIDTH" }, ref tdcolwid);
                    double tdcoldiffer = 0.0;
                    // An entry TRANSOM DIFFER nt+1 overrides the general head gap; nt+1 is also
                    // the index the row loop uses for the head.
                    key.set(new object[] { "TRANSOM", "DIFFER", nt + 1 });
                    if (obj.get(key) != null)
                    {
                        DtaFilePointer dat10 = obj;
                        dat10.lobjGet(new object[] { "TRANSOM", "DIFFER", nt + 1, "GAP" }, ref tdcoldiffer);
                    }
                    else
                    {
                        DtaFilePointer dat11 = obj;
                        dat11.lobjGet(new object[] { "TRANSOM", "HEAD", "GAP" }, ref tdcoldiffer);
                    }
                    // Head offset for panel edges, e.g. width 60 and gap 4 give 26; without a head
                    // bar it stays 0.
                    tdcolwid2 = 0.5 * tdcolwid - tdcoldiffer;
                }
                if (tdrow)
                {
                    DataItem dat12 = erg;
                    dat12.get(new object[] { "SILL", 0, "WIDTH" }, ref tdrowwid);
                }
                VertexArray frvl = new VertexArray();
                VertexArray ivl0 = new VertexArray();
                DataItem dat13 = erg;
                // frvl is only built when FRAME VL exists; otherwise it stays an empty
                // VertexArray.
                if (dat13.get(new object[] { "FRAME", "VL" }, ref ivl0))
                {
                    double mwid1 = 0.0;
                    double mwidm1 = 0.0;
                    DataItem dat14 = erg;
                    dat14.get(new object[] { "MULLION", 0, "WIDTH" }, ref mwid1);
                    DataItem dat15 = erg;
                    dat15.get(new object[] { "MULLION", mmax, "WIDTH" }, ref mwidm1);
                    double mwid1_2 = 0.5 * mwid1;
                    double mwidm1_2 = 0.5 * mwidm1;
                    // lo shrinks the head side and ro the sill side: half the bar width, plus the
                    // inset unless the style is STORE, or 0 without that bar. E.g. a head of width
                    // 60 with inset 5 gives lo = 35, or 30 as STORE.
                    double lo = (tdcol && itdhstore) ? 0.5 * tdcolwid : ((tdcol) ? 0.5 * tdcolwid + itdhinset : 0.0);
                    double ro = (tdrow && itdwstore) ? 0.5 * tdrowwid : ((tdrow) ? 0.5 * tdrowwid + itdwinset : 0.0);
                    frvl = new VertexArray(ivl0);
                    // The four negative values are listed in the order sill, last mullion, head,
                    // first mullion, pulling the frame outline in by half the outer bars' widths
                    // plus any insets.
                    frvl.offset(new double[] { -ro, -mwidm1_2, -lo, -mwid1_2 });
                }
                // With mmax removed, one key remains per column, because the last mullion opens no
                // column to its right.
                klist = CplArray.Remove(klist, mmax);
                foreach(Object ko in klist)
                {
                    if (ko.GetType() != typeof(Int32))
                        continue;
                    int mm = (Int32)ko;
                    Vertex axi1 = new Vertex();
                    Vertex axizp1 = new Vertex();
                    double wid = 0.0;
                    double widzp1 = 0.0;
                    DataItem dat16 = erg;
                    dat16.get(new object[] { "MULLION", mm, "AXIS0" }, ref axi1);
                    DataItem dat17 = erg;
                    // Each column reads its left mullion mm and its right mullion mm+1.
                    dat17.get(new object[] { "MULLION", mm + 1, "AXIS0" }, ref axizp1);
                    DataItem dat18 = erg;
                    dat18.get(new object[] { "MULLION", mm, "WIDTH" }, ref wid);
                    DataItem dat19 = erg;
                    dat19.get(new object[] { "MULLION", mm + 1, "WIDTH" }, ref widzp1);
                    double mdw1 = 0.0;
                    double mdw2 = 0.0;
                    // A MULLION DIFFER entry for the index wins; otherwise mullion 0 and mullion
                    // mmax take the OUT gap and the others the INT gap.
                    key.set(new object[] { "MULLION", "DIFFER", mm });
                    if (obj.get(key) != null)
                    {
                        DtaFilePointer dat20 = obj;
                        dat20.lobjGet(new object[] { "MULLION", "DIFFER", mm, "GAP" }, ref mdw1);
                    }
                    else
                    {
                        DtaFilePointer dat21 = obj;
                        dat21.lobjGet(new object[] { "MULLION", (mm == 0) ? "OUT" : "INT", "GAP" }, ref mdw1);
                    }
                    key.set(new object[] { "MULLION", "DIFFER", mm + 1 });
                    if (obj.get(key) != null)
                    {
                        DtaFilePointer dat22 = obj;
                        dat22.lobjGet(new object[] { "MULLION", "DIFFER", mm + 1, "GAP" }, ref mdw2);
                    }
                    else
                    {
                        DtaFilePointer dat23 = obj;
                        dat23.lobjGet(new object[] { "MULLION", (mm + 1 == mmax) ? "OUT" : "INT", "GAP" }, ref mdw2);
                    }
                    // Panel insets from the left and right mullion axes, e.g. width 80 and gap 3
                    // give 37.
                    double vw = 0.5 * wid - mdw1;
                    double vwzp1 = 0.5 * widzp1 - mdw2;
                    String inm = "MULLION " + mm.ToString();
                    String izp1 = "MULLION " + (mm + 1).ToString();
                    // Row keys are the integer keys of TRANSOM mm in erg, with nt appended so that
                    // the top row, bounded by the head, is also visited.
                    key.set(new object[] { "TRANSOM", mm });
                    DataItem it1 = erg.get(key);
                    Object[] plist = new Object[0];
                    if ((it1 != null) && (it1.isDir()))
                        it1.getKeyList(ref plist);
                    plist = CplArray.Append(plist, nt);
                    foreach (Object po in plist)
                    {
                        if (po.GetType() != typeof(Int32)) continue;
                        int pn = (Int32)po;
                        double tdi = 0.0;
                        double tdip1 = 0.0;
                        // tdi is the lower bar's gap and tdip1 the upper bar's. A TRANSOM DIFFER
                        // entry wins; otherwise row 0 takes the SILL gap, index nt+1 the HEAD gap,
                        // and the rest the INT gap.
                        key.set(new object[] { "TRANSOM", "DIFFER", pn });
                        if (obj.get(key) != null)
                        {
                            DtaFilePointer dat24 = obj;
                            dat24.lobjGet(new object[] { "TRANSOM", "DIFFER", pn, "GAP" }, ref tdi);
                        }
                        else
                        {
                            DtaFilePointer dat25 = obj;
                            dat25.lobjGet(new object[] { "TRANSOM", (pn == 0) ? "SILL" : "INT", "GAP" }, ref tdi);
                        }
                        key.set(new object[] { "TRANSOM", "DIFFER", pn + 1 });
                        if (obj.get(key) != null)
                        {
                            DtaFilePointer dat26 = obj;
                            dat26.lobjGet(new object[] { "TRANSOM", "DIFFER", pn + 1, "GAP" }, ref tdip1);
                        }
                        else
                        {
                            DtaFilePointer dat27 = obj;
                            dat27.lobjGet(new object[] { "TRANSOM", (pn + 1 == nt + 1) ? "HEAD" : "INT", "GAP" }, ref tdip1);
                        }
                        Vertex tdsyi = new Vertex();
                        double tdwid = 0.0;
                        double tdwid2 = 0.0;
                        String tdstr = "";
                        // Row 0 rests on the sill axis and other rows on transom pn-1 of this
                        // column. Without a sill bar tdwid and tdwid2 stay 0, so that edge is not
                        // moved.
                        if (pn == 0)
                        {
                            tdsyi = new Vertex(sych1);
                            if (tdrow)
                            {
                                tdwid = tdrowwid;
                                tdwid2 = 0.5 * tdwid - tdi;
                            }
                            tdstr = itdwstore ? "SILL 0" : "SILL " + mm.ToString();
                        }
                        else
                        {
                            DataItem dat28 = erg;
                            dat28.get(new object[] { "TRANSOM", mm, pn - 1, "AXIS0" }, ref tdsyi);
                            DataItem dat29 = erg;
                            dat29.get(new object[] { "TRANSOM", mm, pn - 1, "WIDTH" }, ref tdwid);
                            tdwid2 = 0.5 * tdwid - tdi;
                            tdstr = "TRANSOM " + mm.ToString() + " " + (pn - 1).ToString();
                        }
                        Vertex tdsy = new Vertex();
                        double tdcolwidp = 0.0;
                        double tdcolwid2p = 0.0;
                        String tdstrp = "";
                        // The top row uses the head axis and the precomputed head values; other
                        // rows use transom pn of this column.
                        if (pn == nt)
                        {
                            tdsy = new Vertex(sych2);
                            if (tdcol)
                            {
                                tdcolwidp = tdcolwid;
                                tdcolwid2p = tdcolwid2;
                            }
                            tdstrp = itdhstore ? "HEAD 0" : "HEAD " + mm.ToString();
                        }
                        else
                        {
                            DataItem dat30 = erg;
                            dat30.get(new object[] { "TRANSOM", mm, pn, "AXIS0" }, ref tdsy);
                            DataItem dat31 = erg;
                            dat31.get(new object[] { "TRANSOM", mm, pn, "WIDTH" }, ref tdcolwidp);
                            tdcolwid2p = 0.5 * tdcolwidp - tdip1;
                            tdstrp = "TRANSOM " + mm.ToString() + " " + pn.ToString();
                        }
                        Point3d vi1 = new Point3d();
                        Point3d vi2 = new Point3d();
                        Point3d vi3 = new Point3d();
                        Point3d vi4 = new Point3d();
                        // Corners are the lower bound crossing mullion mm, then mullion mm+1, then
                        // the upper bound crossing mm+1 and finally mm, giving a closed quad on
                        // the axes.
                        Main.inters(tdsyi.p1, tdsyi.p2, axi1.p1, axi1.p2, false, ref vi1);
                        Main.inters(tdsyi.p1, tdsyi.p2, axizp1.p1, axizp1.p2, false, ref vi2);
                        Main.inters(tdsy.p1, tdsy.p2, axizp1.p1, axizp1.p2, false, ref vi3);
                        Main.inters(tdsy.p1, tdsy.p2, axi1.p1, axi1.p2, false, ref vi4);
                        VertexArray ivl = new VertexArray();
                        Point3dArray ipl = new Point3dArray();
                        ipl.append(vi1);
                        ipl.append(vi2);
                        ipl.append(vi3);
                        ipl.append(vi4);
                        ivl.fromPoints(ipl, true);
                        // ivl1 keeps the unclipped axis quad, stored as VL0 even when the cell
                        // ends up empty.
                        VertexArray ivl1 = new VertexArray(ivl);
                        // In the top row, when frvl's third vertex (head side) has a positive
                        // bulge, the quad's third edge moves by +1, the opposite sign to the
                        // shrinking offsets used here. This lets the frame's arc rather than the
                        // straight head line bound the cell after clipping.
                        if ((pn == nt) && (frvl.getVertex(2).bulg > 0.0))
                            ivl.offset(new double[] { 0, 0, 1, 0 });
                        Vertex3Array ivl01 = new Vertex3Array();
                        // Clipping against frvl keeps only the first loop of the first resulting
                        // region.
                        Main.gRegionSect(new Vertex2Array(frvl), new Vertex2Array(ivl), ref ivl01);
                        ivl = ivl01.getVertex2Array(0).getVertexArray(0);
                        if (ivl.len() > 0)
                            Main.gVlOrientSet(ref ivl);
                        VertexArray ivl2 = new VertexArray();
                        if (ivl.len() > 0)
                        {
                            // Panel offsets are set per vertex. Arc segments take the head value
                            // tdcolwid2. Straight ones are chosen by gVxOktant: 6 is mullion mm, 2
                            // is mullion mm+1, 4 the upper bar, 0 the lower bar, and anything else
                            // falls back to the head value. All are negated, the same sign used to
                            // shrink the frame.
                            double[] eo = new double[ivl.len()];
                            for (int j = 0; j < ivl.len(); ++j)
                            {
                                Vertex vii = ivl.getVertex(j);
                                double off = 0.0;
                                if (Math.Abs(vii.bulg) > 0.001)
                                    off = tdcolwid2;
                                else
                                {
                                    switch (Main.gVxOktant(vii))
                                    {
                                        case 6: off = vw; break;
                                        case 4: off = tdcolwid2p; break;
                                        case 2: off = vwzp1; break;
                                        case 0: off = tdwid2; break;
                                        default: off = tdcolwid2; break;
                                    }
                                }
                                eo[j] = -off;
                            }
                            ivl2 = new VertexArray(ivl);
                            ivl2.offset(eo);
                        }
                        // The offset can change the outline, so its orientation is set again.
                        if (ivl2.len() > 1)
                        {
                            Main.gVlOrientSet(ref ivl2);
                        }
                        Point3d ivlpx = new Point3d();
                        if (ivl2.len() > 0)
                        {
                            // PX is stat.ps from gPlStatics over the panel outline sampled with
                            // 0.01; if that call fails PX stays the default point.
                            Statics stat = new Statics();
                            Point3dArray ev = ivl2.pts(true, 0.01);
                            if (Main.gPlStatics(ev, ref stat))
                                ivlpx = new Point3d(stat.ps);
                        }
                        // When the panel outline vanished, ivl is emptied too, so VL, DLO and CELL
                        // are skipped for that cell.
                        if (ivl2.len() == 0) ivl = new VertexArray();
                        VertexArray ivl3 = new VertexArray();
                        if (ivl.len() > 0)
                        {
                            // DLO uses the same edge mapping but plain half bar widths with no
                            // gap, e.g. mullion width 80 moves its edge by 40 instead of the
                            // panel's 37.
                            double[] ew = new double[ivl.len()];
                            for (int j = 0; j < ivl.len(); ++j)
                            {
                                Vertex vii = ivl.getVertex(j);
                                double off = 0.0;
                                if (Math.Abs(vii.bulg) > 0.001)
                                    off = tdcolwid;
                                else
                                {
                                    switch (Main.gVxOktant(vii))
                                    {
                                        case 6: off = wid; break;
                                        case 4: off = tdcolwidp; break;
                                        case 2: off = widzp1; break;
                                        case 0: off = tdwid; break;
                                        default: off = tdcolwid; break;
                                    }
                                }
                                off *= 0.5;
                                ew[j] = -off;
                            }
                            ivl3 = new VertexArray(ivl);
                            ivl3.offset(ew);
                        }
                        if (ivl.len() > 0)
                        {
                            // VL and CELL receive the same clipped outline.
                            erg.set(new object[] { "FIELD", mm, pn, "VL" }, ivl);
                        }
                        if (ivl3.len() > 0)
                        {
                            erg.set(new object[] { "FIELD", mm, pn, "DLO" }, ivl3);
                        }
                        if (ivl.len() > 0)
                        {
                            erg.set(new object[] { "FIELD", mm, pn, "CELL" }, ivl);
                        }
                        erg.set(new object[] { "FIELD", mm, pn, "VL0" }, ivl1);
                        if (ivl2.len() > 0)
                        {
                            erg.set(new object[] { "FIELD", mm, pn, "PANEL" }, ivl2);
                            erg.set(new object[] { "FIELD", mm, pn, "PX" }, ivlpx);
                        }
                        // The four bar labels are written for every cell, including cells without
                        // geometry.
                        erg.set(new object[] { "FIELD", mm, pn, "LIM", "TOP" }, tdstrp);
                        erg.set(new object[] { "FIELD", mm, pn, "LIM", "BOT" }, tdstr);
                        erg.set(new object[] { "FIELD", mm, pn, "LIM", "LEFT" }, inm);
                        erg.set(new object[] { "FIELD", mm, pn, "LIM", "RIGHT" }, izp1);
                    }
                }
            }
        }

        /// <summary>
        /// Sorts each point of pl into pl_head or pl_sill by its side of the first vertex of axis.
        /// The lists are appended to, not cleared. Returns false without touching them when axis is
        /// empty or a list is null.
        /// </summary>
        public static bool cpl_front_calc_transom_pl(Point3dArray pl, VertexArray axis, ref Point3dArray pl_head, ref Point3dArray pl_sill)
        {
            if (axis.len() == 0 || pl_head == null || pl_sill == null) return false;
            Vertex ax1 = axis.getVertex(0);
            Point3d xpo = new Point3d();
            double tg = 0.0;
            Matrix3d ma = new Matrix3d();
            for(int i = 0; i < pl.len(); ++i)
            {
                Point3d pt = pl.getPt(i);
                // xpo comes from ax1.lotp(pt) and tg from wTan at xpo. The inverted matrix, built
                // from unit scale, tg and translation to xpo, maps pt into a frame placed at xpo
                // where the sign of y gives the side.
                xpo = ax1.lotp(pt);
                tg = ax1.wTan(xpo);
                ma.setToSRM(new Point3d(1.0, 1.0, 1.0), tg, xpo.asVector());
                ma.invert();
                Point3d pt1 = new Point3d(pt).transformBy(ma);
                // Points with local y of 0 or more, including points on the axis, go to the head
                // list.
                if (0.0 <= pt1.y)
                {
                    pl_head.append(pt);
                }
                else
                {
                    pl_sill.append(pt);
                }
            }
            return true;
        }
    }
}
