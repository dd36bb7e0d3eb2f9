using System;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API used by SolriNia's base files
    //

    // flags of the engine's display list items, above the Gdx item flags (F_FILL .. F_INDEX, bits 0-11)
    public static class Grx
    {
        public enum displayFlags : uint { kBase = 0x1000 }       // point item: new origin (world coordinate system)
        public enum regionFlags : uint { kCloseTest = 0x2000 }   // region item: close test of the outline
    }

    public partial class Main
    {
        //
        // refreshWmf
        //
        // the engine draws display list "gdx" into a metafile of width x height for the clipboard;
        // the stand-in engine has no metafile output, so nothing is drawn
        public static void refreshWmf(GdxInterface gdx, object dc, int height, int width)
        {
        }

        //
        // dwgOpen / dwgDictDir / dwgClose
        //
        // another drawing file, opened for reading its dictionaries; the stand-in engine reads no
        // drawing files, so such a drawing has no dictionary entries
        static readonly System.Collections.Generic.List<String> s_dwgs = new System.Collections.Generic.List<String>();

        public static long dwgOpen(String file)
        {
            s_dwgs.Add(file);
            return s_dwgs.Count;
        }

        public static Ename[] dwgDictDir(long dwg, String path)
        {
            return new Ename[0];
        }

        public static void dwgClose(long dwg)
        {
            if (dwg > 0 && dwg <= s_dwgs.Count)
            {
                s_dwgs[(int)dwg - 1] = null;
            }
        }

        //
        // logiElemBars
        //
        // the bars of logic element "elem" (its object data BARS: bar key -> LABEL ...), null when none
        public static DataItem logiElemBars(Ename elem)
        {
            DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kRead, elem);
            DataItem bars = fp == null ? null : fp.get("BARS");
            DtaFilePointer.close(ref fp);
            return bars;
        }

        //
        // gMtxView
        //
        // view matrix for view direction "vdir" and centre "vctr" (the engine twin of
        // SolriNia.GdxBasics.cpl_g_mtx_view_get)
        public static Matrix3d gMtxView(Vector3d vdir, Point3d vctr, bool wcs)
        {
            return SolriNia.GdxBasics.cpl_g_mtx_view_get(vdir, vctr, wcs);
        }

        //
        // gVxSplitDif
        //
        // number of chords for arc "vx" so that no chord is farther than "dif" from the arc
        public static int gVxSplitDif(Vertex vx, double dif)
        {
            if (vx.bulg == 0.0)
            {
                return 1;
            }
            double r = vx.radius(), sweep = 4.0 * Math.Atan(Math.Abs(vx.bulg));
            double step = dif >= r ? Math.PI : 2.0 * Math.Acos(1.0 - dif / r);
            return Math.Max(1, (int)Math.Ceiling(sweep / step));
        }

        //
        // gVlExpl
        //
        // "vl" with each arc replaced by "n" chords
        public static VertexArray gVlExpl(VertexArray vl, int n)
        {
            VertexArray res = new VertexArray();
            for (int i = 0; i < vl.len(); i++)
            {
                Vertex vx = vl.getVertex(i);
                if (vx.bulg == 0.0 || n < 1)
                {
                    res.append(new Vertex(vx.p1, vx.p2));
                    continue;
                }
                Point3d c = vx.center();
                double r = vx.radius(), a0 = Math.Atan2(vx.p1.y - c.y, vx.p1.x - c.x), sweep = 4.0 * Math.Atan(vx.bulg);
                Point3d p = vx.p1;
                for (int k = 1; k <= n; k++)
                {
                    double a = a0 + sweep * k / n;
                    Point3d q = k == n ? vx.p2 : new Point3d(c.x + r * Math.Cos(a), c.y + r * Math.Sin(a), vx.p1.z + (vx.p2.z - vx.p1.z) * k / n);
                    res.append(new Vertex(p, q));
                    p = q;
                }
            }
            return res;
        }

        //
        // gVlMeasure
        //
        // the dashes of line type "ltype" (dash > 0, gap < 0, dot 0; lengths times "scale") along
        // the straight pieces of "vl", one vertex list a dash; the whole of vl without a pattern
        public static Vertex2Array gVlMeasure(VertexArray vl, double scale, double[] ltype)
        {
            Vertex2Array res = new Vertex2Array();
            double period = 0.0;
            foreach (double d in ltype ?? new double[0])
            {
                period += Math.Abs(d) * scale;
            }
            if (period <= 0.0)
            {
                res.append(vl);
                return res;
            }
            double total = 0.0;
            for (int i = 0; i < vl.len(); i++)
            {
                total += vl.getVertex(i).p1.distanceTo(vl.getVertex(i).p2);
            }
            for (double pos = 0.0; pos < total; )
            {
                foreach (double d in ltype)
                {
                    double len = Math.Abs(d) * scale;
                    if (d >= 0.0 && pos < total)
                    {
                        res.append(piece(vl, pos, Math.Min(pos + len, total)));
                    }
                    pos += len;
                }
            }
            return res;
        }

        // the part of "vl" between the lengths "s" and "e" from its start
        private static VertexArray piece(VertexArray vl, double s, double e)
        {
            VertexArray res = new VertexArray();
            double at = 0.0;
            for (int i = 0; i < vl.len(); i++)
            {
                Vertex vx = vl.getVertex(i);
                double len = vx.p1.distanceTo(vx.p2);
                double a = Math.Max(s, at), b = Math.Min(e, at + len);
                if (b > a || (len > 0.0 && a == b && s == e && a >= at && a <= at + len && res.len() == 0))
                {
                    res.append(new Vertex(along(vx, (a - at) / len), along(vx, (b - at) / len)));
                }
                at += len;
            }
            return res;
        }

        private static Point3d along(Vertex vx, double t)
        {
            return new Point3d(vx.p1.x + t * (vx.p2.x - vx.p1.x), vx.p1.y + t * (vx.p2.y - vx.p1.y), vx.p1.z + t * (vx.p2.z - vx.p1.z));
        }

        // The engine's preview renderer (object, library object, shell and wall images) is not
        // part of the stand-in engine: the images stay empty.
        public static GdxInterface gdx_image_obj(DataItem obj, DataItem opts)
        {
            return new GdxInterface();
        }

        public static GdxInterface libObjGdxImage(object obj, string libtype, object view, int viewMode)
        {
            return new GdxInterface();
        }

        public static DtaFilePointer shellVll(DtaFilePointer lobj, DtaFilePointer parm)
        {
            return DtaFilePointer.open(DtaType.kDIR, DtaFilePointer.kReadWrite);
        }

        public static DataItem wallCalc(DtaFilePointer lobj, DtaFilePointer parm)
        {
            return null;
        }

        //
        // gRegionSect
        //
        // intersection of the regions "a" with the regions "b" (xy plane, straight edges): each
        // outline of a clipped by each outline of b, taken as convex; res gets one region a piece
        public static bool gRegionSect(Vertex2Array a, Vertex2Array b, ref Vertex3Array res)
        {
            res = new Vertex3Array();
            for (int i = 0; i < a.len(); i++)
            {
                for (int j = 0; j < b.len(); j++)
                {
                    System.Collections.Generic.List<Point3d> pts = corners(a.getVertexArray(i));
                    System.Collections.Generic.List<Point3d> clip = corners(b.getVertexArray(j));
                    double area = 0.0;
                    for (int k = 0; k < clip.Count; k++)
                    {
                        Point3d c0 = clip[k], c1 = clip[(k + 1) % clip.Count];
                        area += c0.x * c1.y - c1.x * c0.y;
                    }
                    for (int k = 0; k < clip.Count && pts.Count > 0; k++)
                    {
                        Point3d c0 = clip[k], c1 = clip[(k + 1) % clip.Count];
                        System.Collections.Generic.List<Point3d> inp = pts;
                        pts = new System.Collections.Generic.List<Point3d>();
                        for (int m = 0; m < inp.Count; m++)
                        {
                            Point3d p0 = inp[m], p1 = inp[(m + 1) % inp.Count];
                            double s0 = side(c0, c1, p0) * area, s1 = side(c0, c1, p1) * area;
                            if (s0 >= 0.0)
                            {
                                pts.Add(p0);
                            }
                            if ((s0 >= 0.0) != (s1 >= 0.0))
                            {
                                double t = s0 / (s0 - s1);
                                pts.Add(new Point3d(p0.x + t * (p1.x - p0.x), p0.y + t * (p1.y - p0.y), p0.z + t * (p1.z - p0.z)));
                            }
                        }
                    }
                    if (pts.Count >= 3)
                    {
                        VertexArray vl = new VertexArray();
                        for (int k = 0; k < pts.Count; k++)
                        {
                            vl.append(new Vertex(pts[k], pts[(k + 1) % pts.Count]));
                        }
                        res.append(new Vertex2Array(vl));
                    }
                }
            }
            return true;
        }

        private static System.Collections.Generic.List<Point3d> corners(VertexArray vl)
        {
            System.Collections.Generic.List<Point3d> res = new System.Collections.Generic.List<Point3d>();
            for (int i = 0; i < vl.len(); i++)
            {
                res.Add(vl.getVertex(i).p1);
            }
            return res;
        }

        // > 0 when p lies left of the line c0 -> c1
        private static double side(Point3d c0, Point3d c1, Point3d p)
        {
            return (c1.x - c0.x) * (p.y - c0.y) - (c1.y - c0.y) * (p.x - c0.x);
        }
    }

    public partial class Vector3d
    {
        // length
        public double abs()
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        public bool isEqualTo(Vector3d other)
        {
            return Math.Abs(x - other.x) < 1e-10 && Math.Abs(y - other.y) < 1e-10 && Math.Abs(z - other.z) < 1e-10;
        }
    }

    public partial class Point3dArray
    {
        // sorts the points along direction "dir"
        public Point3dArray sort(Vector3d dir)
        {
            return sort(Math.Atan2(dir.y, dir.x));
        }
    }

    public partial class HatchProp
    {
        public unsafe HatchProp(string pattern, double angle, double scale, bool cross) : this()
        {
            CplNative.Get<CplNative.StrRec>((byte*)m_pHatch + 4).s = pattern;
            angleSet(angle);
            scaleSet(scale);
            crossSet(cross);
        }
    }
}
