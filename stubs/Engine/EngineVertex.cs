// Stand-in for the product's native engine: vertex arrays (chains of line/arc segments), their
// collections (regions) and the geometry the wrappers hand to native code.
using System;
using System.Collections.Generic;
using DalreLor;

public static unsafe partial class CplNative
{
    /// <summary>
    /// Models vertex arrays as managed records in three levels: a chain of line or arc segments
    /// (VlRec, which also holds the extra data and string of an Ex array), a list of chains
    /// (VllRec) and a list of those lists (V3Rec). Each append, insert, set and copy constructor
    /// here stores deep copies, so the source can change afterwards without touching the target.
    /// GetVertexArray and GetVertex2Array instead return the live inner record. Geometry works on
    /// each segment's p1, p2 and bulge: an arc's length is chord·a/(2·sin(a/2)) with a =
    /// 4·atan|bulge|, so a bulge of 1 over a chord of 2 gives π. An offset shifts each line along
    /// its normal and changes each arc's radius. It then rejoins neighbouring segments at the
    /// intersection of two lines, or else by taking the previous end point, which is what
    /// JoinSegments also does.
    /// </summary>
    public interface ILen { int Len { get; } void SetLen(int n); }

    public class VlRec : Rec, ILen
    {
        public List<Vertex> v = new List<Vertex>();
        public int data; public string str;   // the extra data of an Ex array
        public int Len { get { return v.Count; } }
        public void SetLen(int n) { while (v.Count > n) v.RemoveAt(v.Count - 1); while (v.Count < n) v.Add(new Vertex()); }
        public VlRec Copy() { var r = new VlRec { data = data, str = str }; foreach (var x in v) r.v.Add(new Vertex(x)); return r; }
    }
    public class VllRec : Rec, ILen
    {
        public List<VlRec> l = new List<VlRec>();
        public int Len { get { return l.Count; } }
        public void SetLen(int n) { while (l.Count > n) l.RemoveAt(l.Count - 1); while (l.Count < n) l.Add(new VlRec()); }
        public VllRec Copy() { var r = new VllRec(); foreach (var x in l) r.l.Add(x.Copy()); return r; }
    }
    public class V3Rec : Rec, ILen
    {
        public List<VllRec> l = new List<VllRec>();
        public int Len { get { return l.Count; } }
        public void SetLen(int n) { while (l.Count > n) l.RemoveAt(l.Count - 1); while (l.Count < n) l.Add(new VllRec()); }
    }

    internal static VlRec Vl(void* p) { return Get<VlRec>(p); }
    internal static VllRec Vll(void* p) { return Get<VllRec>(p); }

    public static CCplVertexArray* NewVertexArray(CCplVertexArray* mem) { return Bind(mem, new VlRec()); }
    public static CCplVertexArray* NewVertexArray(CCplVertexArray* mem, CCplVertexArray* o) { var r = Vl(o); return Bind(mem, r != null ? r.Copy() : new VlRec()); }
    public static CCplVertexArrayEx* NewVertexArrayEx(CCplVertexArrayEx* mem) { return Bind(mem, new VlRec()); }
    public static CCplVertexArrayEx* NewVertexArrayEx(CCplVertexArrayEx* mem, CCplVertexArrayEx* o) { var r = Vl(o); return Bind(mem, r != null ? r.Copy() : new VlRec()); }
    public static CCplVertex2Array* NewVertex2Array(CCplVertex2Array* mem) { return Bind(mem, new VllRec()); }
    public static CCplVertex2Array* NewVertex2Array(CCplVertex2Array* mem, CCplVertex2Array* o) { var r = Vll(o); return Bind(mem, r != null ? r.Copy() : new VllRec()); }
    public static CCplVertex2ArrayEx* NewVertex2ArrayEx(CCplVertex2ArrayEx* mem) { return Bind(mem, new VllRec()); }
    public static CCplVertex2ArrayEx* NewVertex2ArrayEx(CCplVertex2ArrayEx* mem, CCplVertex2ArrayEx* o) { var r = Vll(o); return Bind(mem, r != null ? r.Copy() : new VllRec()); }

    public static int CCplArray_Len(CCplArray* a) { var r = Get<Rec>(a) as ILen; return r == null ? 0 : r.Len; }

    public static double CCplVertexArray_GeomLength(CCplVertexArray* p)
    {
        double s = 0;
        foreach (var x in Vl(p).v) s += SegLen(x);
        return s;
    }
    internal static double SegLen(Vertex x)
    {
        double c = Dist(x.p1, x.p2);
        if (x.bulg == 0.0) return c;
        double a = 4.0 * Math.Atan(Math.Abs(x.bulg));
        return a * c / (2.0 * Math.Sin(a / 2.0));
    }
    internal static double Dist(Point3d a, Point3d b) { double dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z; return Math.Sqrt(dx * dx + dy * dy + dz * dz); }
    internal static bool Same(Point3d a, Point3d b) { return Dist(a, b) < 1e-9; }

    public static bool CCplVertexArray_IsClosed(CCplVertexArray* p) { var v = Vl(p).v; return v.Count > 0 && Same(v[0].p1, v[v.Count - 1].p2); }
    public static bool CCplVertexArray_IsContinuous(CCplVertexArray* p)
    {
        var v = Vl(p).v;
        for (int i = 1; i < v.Count; i++) if (!Same(v[i - 1].p2, v[i].p1)) return false;
        return true;
    }
    /// Newell normal of the chain's corner points
    public static CCplVector3d* CCplVertexArray_Normal(CCplVertexArray* p)
    {
        var v = Vl(p).v;
        double nx = 0, ny = 0, nz = 0;
        for (int i = 0; i < v.Count; i++)
        {
            Point3d a = v[i].p1, b = v[(i + 1) % v.Count].p1;
            nx += (a.y - b.y) * (a.z + b.z); ny += (a.z - b.z) * (a.x + b.x); nz += (a.x - b.x) * (a.y + b.y);
        }
        double l = Math.Sqrt(nx * nx + ny * ny + nz * nz);
        return (CCplVector3d*)(l < 1e-12 ? Scratch(0, 0, 1) : Scratch(nx / l, ny / l, nz / l));
    }
    public static void CCplVertexArray_Close(CCplVertexArray* p, bool closeEnd)
    {
        var v = Vl(p).v;
        if (v.Count == 0 || CCplVertexArray_IsClosed(p)) return;
        if (closeEnd) v[v.Count - 1].p2 = new Point3d(v[0].p1);
        else v.Add(new Vertex(v[v.Count - 1].p2, v[0].p1));
    }
    /// drops zero-length segments; keepStartp keeps the first vertex's start point
    public static void CCplVertexArray_Norm(CCplVertexArray* p, bool keepStartp)
    {
        var v = Vl(p).v;
        for (int i = v.Count - 1; i >= 0 && v.Count > 1; i--)
            if (Same(v[i].p1, v[i].p2) && !(keepStartp && i == 0)) v.RemoveAt(i);
    }
    /// parallel offset: positive to the right of the run direction (outward for a counter-clockwise outline); arcs stay concentric
    public static void CCplVertexArray_Offset(CCplVertexArray* p, double off, bool doClose)
    {
        var v = Vl(p).v;
        if (v.Count == 0) return;
        bool closed = CCplVertexArray_IsClosed(p);
        foreach (var x in v)
        {
            double dx = x.p2.x - x.p1.x, dy = x.p2.y - x.p1.y, l = Math.Sqrt(dx * dx + dy * dy);
            if (l < 1e-12) continue;
            if (x.bulg == 0.0)
            {
                double nx = dy / l * off, ny = -dx / l * off;
                x.p1 = new Point3d(x.p1.x + nx, x.p1.y + ny, x.p1.z); x.p2 = new Point3d(x.p2.x + nx, x.p2.y + ny, x.p2.z);
            }
            else
            {
                Point3d c = x.center();
                double r = Dist(c, x.p1), nr = r + Math.Sign(x.bulg) * off;
                x.p1 = new Point3d(c.x + (x.p1.x - c.x) * nr / r, c.y + (x.p1.y - c.y) * nr / r, x.p1.z);
                x.p2 = new Point3d(c.x + (x.p2.x - c.x) * nr / r, c.y + (x.p2.y - c.y) * nr / r, x.p2.z);
            }
        }
        int n = v.Count;
        for (int i = closed ? 0 : 1; i < n; i++)
        {
            Vertex a = v[(i + n - 1) % n], b = v[i];
            Point3d s = null;
            if (a.bulg == 0.0 && b.bulg == 0.0 && Main.inters(a.p1, a.p2, b.p1, b.p2, false, ref s))
            { a.p2 = new Point3d(s); b.p1 = new Point3d(s); }
            else b.p1 = new Point3d(a.p2);
        }
        if (doClose && !closed) CCplVertexArray_Close(p, false);
    }
    public static void CCplVertexArray_Append(CCplVertexArray* p, CCplVertexArray* o) { Vl(p).v.AddRange(Vl(o).Copy().v); }
    public static void CCplVertexArray_Remove(CCplVertexArray* p, uint n, bool doKorr)
    {
        var v = Vl(p).v;
        if (n >= v.Count) return;
        v.RemoveAt((int)n);
        if (doKorr && n > 0 && n < v.Count) v[(int)n].p1 = new Point3d(v[(int)n - 1].p2);
    }
    public static void CCplVertexArray_Revert(CCplVertexArray* p)
    {
        var v = Vl(p).v;
        v.Reverse();
        foreach (var x in v) { var t = x.p1; x.p1 = x.p2; x.p2 = t; x.bulg = -x.bulg; }
    }
    public static void CCplVertexArray_Set(CCplVertexArray* p, CCplVertexArray* o) { Vl(p).v = Vl(o).Copy().v; }
    public static void CCplVertexArrayEx_Set(CCplVertexArrayEx* p, CCplVertexArrayEx* o) { Vl(p).v = Vl(o).Copy().v; }

    public static void CCplVertex2Array_Append(CCplVertex2Array* p, CCplVertexArray* o) { Vll(p).l.Add(Vl(o).Copy()); }
    public static void CCplVertex2Array_Append(CCplVertex2Array* p, CCplVertex2Array* o) { Vll(p).l.AddRange(Vll(o).Copy().l); }
    public static void CCplVertex2ArrayEx_Append(CCplVertex2ArrayEx* p, CCplVertexArrayEx* o) { Vll(p).l.Add(Vl(o).Copy()); }
    public static void CCplVertex2ArrayEx_Append(CCplVertex2ArrayEx* p, CCplVertex2ArrayEx* o) { Vll(p).l.AddRange(Vll(o).Copy().l); }
    public static uint CCplVertex2Array_SetLogicalLength(CCplVertex2Array* p, uint n) { Vll(p).SetLen((int)n); return n; }
    public static uint CCplVertex2ArrayEx_SetLogicalLength(CCplVertex2ArrayEx* p, uint n) { Vll(p).SetLen((int)n); return n; }
    public static uint CCplVertex2Array_Len(CCplVertex2Array* p) { return (uint)Vll(p).l.Count; }
    public static uint CCplVertex2ArrayEx_Len(CCplVertex2ArrayEx* p) { return (uint)Vll(p).l.Count; }
    public static CCplVertexArray* CCplVertex2Array_GetVertexArray(CCplVertex2Array* p, int i) { return (CCplVertexArray*)Ptr(Vll(p).l[i]); }
    public static CCplVertexArrayEx* CCplVertex2ArrayEx_GetVertexArrayEx(CCplVertex2ArrayEx* p, int i) { return (CCplVertexArrayEx*)Ptr(Vll(p).l[i]); }
    public static void CCplVertex2Array_InsertAt(CCplVertex2Array* p, uint i, CCplVertexArray* o) { Vll(p).l.Insert((int)i, Vl(o).Copy()); }
    public static void CCplVertex2Array_Remove(CCplVertex2Array* p, uint n) { var l = Vll(p).l; if (n < l.Count) l.RemoveAt((int)n); }
    public static void CCplVertex2Array_Revert(CCplVertex2Array* p) { foreach (var r in Vll(p).l) CCplVertexArray_Revert((CCplVertexArray*)Ptr(r)); }

    /// intersections of the lines / circles carrying two segments (xy plane)
    internal static List<Point3d> Intersections(Vertex a, Vertex b)
    {
        var res = new List<Point3d>();
        if (a.bulg == 0.0 && b.bulg == 0.0)
        {
            Point3d s = null;
            if (Main.inters(a.p1, a.p2, b.p1, b.p2, false, ref s)) res.Add(s);
            return res;
        }
        if (a.bulg == 0.0) return LineCircle(a, b.center(), b.radius());
        if (b.bulg == 0.0) return LineCircle(b, a.center(), a.radius());
        Point3d c1 = a.center(), c2 = b.center();
        double r1 = a.radius(), r2 = b.radius(), d = Dist(c1, c2);
        if (d < 1e-12 || d > r1 + r2 + 1e-9 || d < Math.Abs(r1 - r2) - 1e-9) return res;
        double x = (d * d + r1 * r1 - r2 * r2) / (2 * d), h = Math.Sqrt(Math.Max(0, r1 * r1 - x * x));
        double ux = (c2.x - c1.x) / d, uy = (c2.y - c1.y) / d;
        res.Add(new Point3d(c1.x + x * ux - h * uy, c1.y + x * uy + h * ux, c1.z));
        if (h > 1e-9) res.Add(new Point3d(c1.x + x * ux + h * uy, c1.y + x * uy - h * ux, c1.z));
        return res;
    }
    static List<Point3d> LineCircle(Vertex l, Point3d c, double r)
    {
        var res = new List<Point3d>();
        Point3d f = l.lotp(c);
        double d = Dist(f, c);
        if (d > r + 1e-9) return res;
        double h = Math.Sqrt(Math.Max(0, r * r - d * d)), len = Dist(l.p1, l.p2);
        double ux = (l.p2.x - l.p1.x) / len, uy = (l.p2.y - l.p1.y) / len;
        res.Add(new Point3d(f.x - h * ux, f.y - h * uy, f.z));
        if (h > 1e-9) res.Add(new Point3d(f.x + h * ux, f.y + h * uy, f.z));
        return res;
    }
    /// makes an offset chain continuous again (a closed one also at its start): line corners meet,
    /// other joints take the previous end
    internal static void JoinSegments(VertexArray vl, bool closed)
    {
        var v = Vl(vl.m_pVl).v;
        for (int i = closed ? 0 : 1; i < v.Count; i++)
        {
            Vertex a = v[(i + v.Count - 1) % v.Count], b = v[i];
            Point3d s = null;
            if (a.bulg == 0.0 && b.bulg == 0.0 && Main.inters(a.p1, a.p2, b.p1, b.p2, false, ref s)) { a.p2 = new Point3d(s); b.p1 = new Point3d(s); }
            else b.p1 = new Point3d(a.p2);
        }
    }
}
