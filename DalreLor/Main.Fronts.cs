using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalreLor;

namespace DalreLor
{
    // outline kinds of gOutline named by the front dialog's lock image
    public enum MetaOutlineType { RECT = 1, LOCK_1, BAR_MULLION_CYL }

    //////////////////////////////////////////////////////////////////////
    //
    // engine API used by the front dialogs (FrontDlg, FrontInfillDlg)
    //
    public partial class Main
    {
        //===========================================================================
        // objBuildGen
        //
        // completes the build data "edit" by the entries of *BUILD* it lacks; false without data
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool objBuildGen(ref DataItem edit)
        {
            if (edit == null)
            {
                return false;
            }
            DataItem def = cfgGet("*BUILD*");
            if (def != null)
            {
                edit.mergeFrom(def, false);
            }
            return true;
        }

        //===========================================================================
        // strIncrType / strIncrement0
        //
        // kind of counter at the end of "tag": "NUM" (digits) or "ALPHA" (a letter); false if none
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool strIncrType(ref String type, String tag)
        {
            if (String.IsNullOrEmpty(tag))
            {
                return false;
            }
            type = System.Text.RegularExpressions.Regex.IsMatch(tag, @"\d+\D*$") ? "NUM" : char.IsLetter(tag[tag.Length - 1]) ? "ALPHA" : "";
            return type.Length > 0;
        }

        // a counter text is accepted (and normalised) when it can be counted
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool strIncrement0(ref String s)
        {
            return strIncrement(ref s, 0);
        }

        //===========================================================================
        // lobjOrder
        //
        // order (position) text of an object, "" without one
        public static String lobjOrder(DtaFilePointer obj)
        {
            String res = "";
            if (obj != null)
            {
                obj.lobjGet(new object[] { "", "ORDER" }, ref res);
            }
            return res;
        }

        //===========================================================================
        // frontCposFromRef
        //
        // construction position of the front "exr" (its first BUILD project's CPOS)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool frontCposFromRef(ref String cpos, DtaFilePointer exr, String key, int nbr, [MarshalAs(UnmanagedType.U1)] bool full)
        {
            object[] prjs = new object[0];
            if (exr == null || !exr.dir("BUILD", ref prjs) || prjs.Length == 0)
            {
                return false;
            }
            return exr.lobjGet(new object[] { "BUILD", prjs[0], "CPOS" }, ref cpos);
        }

        //===========================================================================
        // matObjLayerInit
        //
        // layer of generic object data from its type (*<TYPE>* LAYER) unless it has one
        public static void matObjLayerInit(DataItem gen)
        {
            String type = "", layer = "";
            if (gen == null || gen.get("LAYER", ref layer) || !gen.get("TYPE", ref type))
            {
                return;
            }
            if (cfgGet(new object[] { "*" + type + "*", "LAYER" }, ref layer))
            {
                gen.set("LAYER", layer);
            }
        }

        //===========================================================================
        // matCutRevers
        //
        // cut preset seen from the other bar end (start and end code swapped)
        public static void matCutRevers(ref String preset)
        {
            if (preset != null && preset.Length > 1)
            {
                char[] c = preset.ToCharArray();
                Array.Reverse(c);
                preset = new String(c);
            }
        }

        //===========================================================================
        // gPlSortVx
        //
        // points sorted along the direction of vertex "vx"
        public static Point3dArray gPlSortVx(Point3dArray pts, Vertex vx)
        {
            return pts.sort(new Vector3d(vx.p2.x - vx.p1.x, vx.p2.y - vx.p1.y));
        }

        //===========================================================================
        // gRegionSlice / gRegionDiff
        //
        // region booleans in the xy plane over straight edges: the part of "reg" left of the line
        // "cut"; the regions "a" less the (convex) regions "b"
        public static Vertex2Array gRegionSlice(Vertex2Array reg, Vertex cut)
        {
            Vertex2Array res = new Vertex2Array();
            for (int i = 0; i < reg.len(); i++)
            {
                appendLoop(res, clipHalf(corners(reg.getVertexArray(i)), cut.p1, cut.p2, true));
            }
            return res;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gRegionDiff(Vertex2Array a, Vertex2Array b, ref Vertex3Array res)
        {
            List<List<Point3d>> parts = new List<List<Point3d>>();
            for (int i = 0; i < a.len(); i++)
            {
                parts.Add(corners(a.getVertexArray(i)));
            }
            for (int j = 0; j < b.len(); j++)
            {
                List<Point3d> clip = corners(b.getVertexArray(j));
                bool ccw = area(clip) > 0.0;
                List<List<Point3d>> next = new List<List<Point3d>>();
                foreach (List<Point3d> part in parts)
                {
                    // the part outside edge k and inside the edges before it
                    List<Point3d> rest = part;
                    for (int k = 0; k < clip.Count && rest.Count > 2; k++)
                    {
                        Point3d c0 = clip[k], c1 = clip[(k + 1) % clip.Count];
                        List<Point3d> outside = clipHalf(rest, c0, c1, !ccw);
                        if (outside.Count > 2 && Math.Abs(area(outside)) > 1e-12)
                        {
                            next.Add(outside);
                        }
                        rest = clipHalf(rest, c0, c1, ccw);
                    }
                }
                parts = next;
            }
            res = new Vertex3Array();
            foreach (List<Point3d> part in parts)
            {
                Vertex2Array reg = new Vertex2Array();
                appendLoop(reg, part);
                res.append(reg);
            }
            return res.len() > 0;
        }

        //===========================================================================
        // gVlHide
        //
        // splits the straight edges of "vl" at the outlines of "regs" into the parts outside
        // (visible) and inside (hidden) the regions; false if vl is empty
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gVlHide(VertexArray vl, Vertex2Array regs, ref Vertex2Array visible, ref Vertex2Array hidden)
        {
            visible = new Vertex2Array();
            hidden = new Vertex2Array();
            if (vl == null || vl.len() == 0)
            {
                return false;
            }
            for (int i = 0; i < vl.len(); i++)
            {
                Vertex vx = vl.getVertex(i);
                List<double> ts = new List<double> { 0.0, 1.0 };
                for (int j = 0; j < regs.len(); j++)
                {
                    Point3dArray pts = new VertexArray(vx).intersectWith(regs.getVertexArray(j));
                    for (int k = 0; k < pts.len(); k++)
                    {
                        ts.Add(param(vx, pts.getPt(k)));
                    }
                }
                ts.Sort();
                for (int k = 0; k + 1 < ts.Count; k++)
                {
                    if (ts[k + 1] - ts[k] < 1e-9)
                    {
                        continue;
                    }
                    Point3d p0 = at(vx, ts[k]), p1 = at(vx, ts[k + 1]), m = at(vx, 0.5 * (ts[k] + ts[k + 1]));
                    bool inner = false;
                    for (int j = 0; j < regs.len() && !inner; j++)
                    {
                        inner = inside(regs.getVertexArray(j), m);
                    }
                    (inner ? hidden : visible).append(new VertexArray(new Vertex(p0, p1)));
                }
            }
            return true;
        }

        private static double param(Vertex vx, Point3d p)
        {
            double dx = vx.p2.x - vx.p1.x, dy = vx.p2.y - vx.p1.y, l2 = dx * dx + dy * dy;
            return l2 == 0.0 ? 0.0 : Math.Max(0.0, Math.Min(1.0, ((p.x - vx.p1.x) * dx + (p.y - vx.p1.y) * dy) / l2));
        }

        private static Point3d at(Vertex vx, double t)
        {
            return new Point3d(vx.p1.x + t * (vx.p2.x - vx.p1.x), vx.p1.y + t * (vx.p2.y - vx.p1.y), vx.p1.z + t * (vx.p2.z - vx.p1.z));
        }

        private static double area(List<Point3d> pts)
        {
            double a = 0.0;
            for (int k = 0; k < pts.Count; k++)
            {
                Point3d c0 = pts[k], c1 = pts[(k + 1) % pts.Count];
                a += c0.x * c1.y - c1.x * c0.y;
            }
            return 0.5 * a;
        }

        // the polygon "pts" cut to the side of the line c0 -> c1 (left when "left")
        private static List<Point3d> clipHalf(List<Point3d> pts, Point3d c0, Point3d c1, bool left)
        {
            List<Point3d> res = new List<Point3d>();
            for (int m = 0; m < pts.Count; m++)
            {
                Point3d p0 = pts[m], p1 = pts[(m + 1) % pts.Count];
                double s0 = side(c0, c1, p0) * (left ? 1 : -1), s1 = side(c0, c1, p1) * (left ? 1 : -1);
                if (s0 >= 0.0)
                {
                    res.Add(p0);
                }
                if ((s0 >= 0.0) != (s1 >= 0.0))
                {
                    double t = s0 / (s0 - s1);
                    res.Add(new Point3d(p0.x + t * (p1.x - p0.x), p0.y + t * (p1.y - p0.y), p0.z + t * (p1.z - p0.z)));
                }
            }
            return res;
        }

        private static void appendLoop(Vertex2Array res, List<Point3d> pts)
        {
            if (pts.Count < 3)
            {
                return;
            }
            VertexArray vl = new VertexArray();
            for (int k = 0; k < pts.Count; k++)
            {
                vl.append(new Vertex(pts[k], pts[(k + 1) % pts.Count]));
            }
            res.append(vl);
        }
    }

    public partial class DataItem
    {
        // entries under a path of two or three keys
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get<T>(object k1, object k2, ref T val)
        {
            return get(new object[] { k1, k2 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get<T>(object k1, object k2, object k3, ref T val)
        {
            return get(new object[] { k1, k2, k3 }, ref val);
        }

        public DataItem get(object k1, object k2)
        {
            return get(new object[] { k1, k2 });
        }
    }

    public partial class DtaFilePointer
    {
        // deletes the entry "key"
        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjSet(object key)
        {
            return lobjSet(key, null);
        }
    }

    public partial class VertexArray
    {
        // offsets per edge (for a rectangle: sill, right, head, left)
        public VertexArray offset(double[] off, [MarshalAs(UnmanagedType.U1)] bool doClose)
        {
            offset(off);
            return doClose ? close() : this;
        }

        public VertexArray offset(double o0, double o1, params double[] rest)
        {
            return offset(CplArray.Append(new double[] { o0, o1 }, rest));
        }
    }

    public partial class Point3d
    {
        // same point within the tolerance "tol"
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(Point3d p, double tol)
        {
            return p != null && distanceTo(p) <= tol;
        }
    }
}

namespace DalreLor.Extensions
{
    // array helpers the front dialog calls on its arrays
    public static class ArrayExtensions
    {
        public static int IndexOf<T>(this T[] arr, T elem)
        {
            return CplArray.IndexOf(arr, elem);
        }

        public static bool Contains<T>(this T[] arr, T elem)
        {
            return CplArray.Contains(arr, elem);
        }

        public static T[] Append<T>(this T[] arr, T a, T b)
        {
            return CplArray.Append(arr, new T[] { a, b });
        }
    }
}

//////////////////////////////////////////////////////////////////////
//
// cpl helpers of the front dialogs
//
public static partial class cpl
{
    // true if a straight edge of "vl" is neither horizontal nor vertical
    public static bool g_vl_slantp(DalreLor.VertexArray vl)
    {
        for (int i = 0; vl != null && i < vl.len(); i++)
        {
            DalreLor.Vertex vx = vl.getVertex(i);
            if (Math.Abs(vx.p1.x - vx.p2.x) > 1e-9 && Math.Abs(vx.p1.y - vx.p2.y) > 1e-9)
            {
                return true;
            }
        }
        return false;
    }

    // cut classes of the bar "bar" (keys of its CUT entry; with "all" also the configured ones)
    public static List<string> bar_cut_classes(DalreLor.Ename bar, bool all)
    {
        List<string> res = new List<string>();
        object[] keys = new object[0];
        DalreLor.DtaFilePointer fp = DalreLor.DtaFilePointer.lobjOpen(bar);
        if (fp != null && fp.dir("CUT", ref keys))
        {
            foreach (object k in keys) res.Add(k.ToString());
        }
        DalreLor.DataItem cfg = all ? DalreLor.Main.cfgGet(new object[] { "*BAR*", "CUT" }) : null;
        if (cfg != null && cfg.getKeyList(ref keys))
        {
            foreach (object k in keys) if (!res.Contains(k.ToString())) res.Add(k.ToString());
        }
        return res;
    }

    // cut data of the preset "preset" (*CUT* <preset>, else the preset alone); null without one
    public static DalreLor.DataItem bar_cut_data_set(string preset)
    {
        if (string.IsNullOrEmpty(preset))
        {
            return null;
        }
        DalreLor.DataItem res = DalreLor.Main.cfgGet(new object[] { "*CUT*", preset }) ?? new DalreLor.DataItem();
        res.set("PRESET", preset);
        return res;
    }
}
