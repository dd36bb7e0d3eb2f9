using System;
using System.Runtime.InteropServices;

using DalreLor;

namespace DalreLor
{
    // Bits im AXIS-Wert eines Geländerstabs (BanisterDlg): neben dem Drehwinkel 0..359
    // noaxi: Achse nicht anzeigen, noaux: Hilfslinien nicht anzeigen
    public enum ebanner
    {
        noaxi = 0x1000,
        noaux = 0x2000
    }

    //////////////////////////////////////////////////////////////////////
    //
    // engine API of the stair and banister dialogs
    //
    public partial class Main
    {
        // key parts of the object data for objKey (the order keys after those of DataItem.item)
        public enum type
        {
            kOType = (int)DataItem.item.TYPE,
            kOSubtype = (int)DataItem.item.SUBTYPE,
            kOMat = (int)DataItem.item.MAT,
            kOClass = (int)DataItem.item.CLASS,
            kOModule = (int)DataItem.item.MODULE,
            kOSelfroot = (int)DataItem.item.SELFROOT,
            kOOrder = (int)DataItem.item.ORDER,
            kOPreOrder = (int)DataItem.item.PREORDER
        }

        //
        // objKeyToGen
        //
        // generic object data of the object key "key" (objKey(gen, MODULE)): MODULE is the key,
        // its parts "TYPE\SUBTYPE\MAT\CLASS" the entries of those names
        public static DataItem objKeyToGen(String key)
        {
            DataItem gen = new DataItem();
            if (String.IsNullOrEmpty(key))
            {
                return gen;
            }
            gen.set("MODULE", key);
            String[] parts = key.Split('\\');
            for (int i = 0; i < parts.Length && i <= (int)DataItem.item.CLASS; i++)
            {
                gen.set(((DataItem.item)i).ToString(), parts[i]);
            }
            return gen;
        }

        //
        // banisterCalc
        //
        // bars of a banister along its path VL0, at most DMAX apart on each segment, a bar at
        // each end of a segment: AXIS {i: {VX: segment}}, VLR the bar positions, DIST the widest
        // distance used, BARS their number; null without a path or DMAX
        public static DataItem banisterCalc(DataItem data, DataItem parm)
        {
            VertexArray vl = new VertexArray();
            double dmax = 0.0;
            if (data == null || !data.get("VL0", ref vl) || vl.len() == 0 || !data.get("DMAX", ref dmax) || dmax <= 0.0)
            {
                return null;
            }
            DataItem res = parm ?? new DataItem();
            VertexArray vlr = new VertexArray();
            double dist = 0.0;
            for (int i = 0; i < vl.len(); i++)
            {
                Vertex vx = vl.getVertex(i);
                res.set(new object[] { "AXIS", i, "VX" }, vx);
                int n = Math.Max(1, (int)Math.Ceiling(vx.bulgLen() / dmax - 1e-9));
                dist = Math.Max(dist, vx.bulgLen() / n);
                // the start of a segment that continues the previous one is that one's end bar
                bool joined = i > 0 && vl.getVertex(i - 1).p2.distanceTo(vx.p1) < 1e-9;
                for (int k = joined ? 1 : 0; k <= n; k++)
                {
                    Point3d p = segPoint(vx, (double)k / n);
                    vlr.append(new Vertex(p, p));
                }
            }
            res.set("VL0", vl);
            res.set("VLR", vlr);
            res.set("DIST", dist);
            res.set("BARS", vlr.len());
            return res;
        }

        // point at the fraction t of segment vx (line or arc)
        internal static Point3d segPoint(Vertex vx, double t)
        {
            if (vx.bulg == 0.0)
            {
                return new Point3d(vx.p1.x + t * (vx.p2.x - vx.p1.x), vx.p1.y + t * (vx.p2.y - vx.p1.y), vx.p1.z + t * (vx.p2.z - vx.p1.z));
            }
            Point3d c = vx.center();
            double r = vx.radius();
            double a = Math.Atan2(vx.p1.y - c.y, vx.p1.x - c.x) + t * 4.0 * Math.Atan(vx.bulg);
            return new Point3d(c.x + r * Math.Cos(a), c.y + r * Math.Sin(a), vx.p1.z);
        }
    }

    public partial class Point3d
    {
        // the typed form that Equals(object) hands on to: equal if x y z are equal
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(Point3d p)
        {
            return p != null && x == p.x && y == p.y && z == p.z;
        }
    }

    public partial class DtaFilePointer
    {
        // entries under a path of separate keys (as Main.cfgGet takes them)
        public DataItem get(object k1, object k2)
        {
            return get(new object[] { k1, k2 });
        }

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

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get<T>(object k1, object k2, object k3, object k4, ref T val)
        {
            return get(new object[] { k1, k2, k3, k4 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get<T>(object k1, object k2, object k3, object k4, object k5, ref T val)
        {
            return get(new object[] { k1, k2, k3, k4, k5 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool dir(object k1, object k2, object k3, ref object[] keyLst)
        {
            return dir(new object[] { k1, k2, k3 }, ref keyLst);
        }
    }

    public partial class AttributeMgr
    {
        // generic data of the type for object "obj": the edited attributes and TYPE, with the
        // entries of the object's generic data that the attributes lack
        public DataItem gen(DtaFilePointer obj)
        {
            DataItem gen = gen_from_cfg(false);
            DataItem objGen = gen_from_obj(obj);
            if (objGen != null)
            {
                gen.mergeFrom(objGen, false);
            }
            return gen;
        }
    }
}

//////////////////////////////////////////////////////////////////////
//
// cpl: the geometry helpers of the stair calculations under their LISP names
//
public static partial class cpl
{
    //===========================================================================
    // g_vl_divide1 / g_vl_divide_arc
    //
    // "vl" (lines or arcs) in n pieces of equal length, each piece a vertex list
    public static Vertex2Array g_vl_divide1(VertexArray vl, int n)
    {
        Vertex2Array res = new Vertex2Array();
        double len = 0.0;
        for (int i = 0; vl != null && i < vl.len(); i++)
        {
            len += vl.getVertex(i).bulgLen();
        }
        Point3d p0 = n > 0 && len > 0.0 ? vl.getVertex(0).p1 : null;
        for (int k = 1; p0 != null && k <= n; k++)
        {
            Point3d p1 = g_vl_point(vl, len * k / n);
            res.append(Main.gVlCut(vl, p0, p1));
            p0 = p1;
        }
        return res;
    }

    public static Vertex2Array g_vl_divide_arc(VertexArray vl, int n)
    {
        return g_vl_divide1(vl, n);
    }

    // point of "vl" at the length "s" from its start (its end beyond)
    private static Point3d g_vl_point(VertexArray vl, double s)
    {
        for (int i = 0; i < vl.len(); i++)
        {
            Vertex vx = vl.getVertex(i);
            double l = vx.bulgLen();
            if (s <= l || i == vl.len() - 1)
            {
                return Main.segPoint(vx, l > 0.0 ? Math.Min(1.0, s / l) : 1.0);
            }
            s -= l;
        }
        return null;
    }

    //===========================================================================
    // g_rndl
    //
    // rounded to the nearest whole number (lengths in drawing units, counts)
    public static double g_rndl(double d)
    {
        return Math.Round(d, MidpointRounding.AwayFromZero);
    }

    //===========================================================================
    // g_vx_int_vl_near
    //
    // intersection of the line of "vx" (extended) with "vl" next to "p" (null if they do
    // not meet; without p the first)
    public static Point3d g_vx_int_vl_near(Vertex vx, VertexArray vl, Point3d p)
    {
        Point3dArray pts = new VertexArray(vx).intersectWith(vl, VertexIntFlag.ExtendThis);
        if (pts.len() == 0)
        {
            return null;
        }
        return p == null ? pts.getPt(0) : Main.gNearP1(p, pts);
    }
}
