// Stand-in for the product's native engine: the engine functions that the global Module1 (Module1.cs,
// the ads_* module) calls: string and vertex arrays, data items found by name, and the values handed back
// to LISP (retValue / retDataItem), which go to the host's LispReturn as AutoLISP would print them.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using DalreLor;

internal unsafe partial class Module1
{
    public class StrsRec : Rec, ILen
    {
        public List<StrRec> e = new List<StrRec>();
        public int Len { get { return e.Count; } }
        public void SetLen(int n) { while (e.Count > n) e.RemoveAt(e.Count - 1); while (e.Count < n) e.Add(new StrRec()); }
    }
    public class VxRec : Rec { public Vertex v; }
    static StrsRec Strs(CCplStringArray* p) { var r = Get<StrsRec>(p); return r ?? (StrsRec)Get<Rec>(Bind(p, new StrsRec())); }

    internal static CCplString* stringArrayElement(CCplStringArray* p0, int p1) { var r = Strs(p0); if (r.Len <= p1) r.SetLen(p1 + 1); return (CCplString*)Ptr(r.e[p1]); }
    internal static CCplString* stringArrayAt(CCplStringArray* p0, int p1) { return (CCplString*)Ptr(Strs(p0).e[p1]); }
    internal static uint stringArrayLength(CCplStringArray* p0) { return (uint)Strs(p0).Len; }
    internal static uint stringArraySetLength(CCplStringArray* p0, uint p1) { Strs(p0).SetLen((int)p1); return p1; }
    internal static char* stringChars(CCplString* p0) { return DalreLor_NativeTypes.ccplStringData(p0); }
    internal static void conv(CCplString* to, string from) { Get<StrRec>(to).s = from; }

    internal static CCplVertexArray* vertex2ArrayElement(CCplVertex2Array* p0, int p1) { var r = Vll(p0); if (r.l.Count <= p1) r.SetLen(p1 + 1); return (CCplVertexArray*)Ptr(r.l[p1]); }
    internal static uint vertex2ArraySetLength(CCplVertex2Array* p0, uint p1) { return CCplVertex2Array_SetLogicalLength(p0, p1); }
    internal static CCplVertex* vertexArrayAt(CCplVertexArray* p0, int p1) { return (CCplVertex*)Ptr(new VxRec { v = Vl(p0).v[p1] }); }
    internal static int arrayLength(CCplArray* p0) { return CCplArray_Len(p0); }
    internal static void convert(ref Vertex to, CCplVertex* from) { to = new Vertex(Get<VxRec>(from).v); }
    internal static void convert(CCplVertexArray* to, VertexArray from) { CCplVertexArray_Set(to, from.m_pVl); }
    internal static CCplPoint3d* point3dSet(CCplPoint3d* p0, double p1, double p2, double p3) { double* d = (double*)p0; d[0] = p1; d[1] = p2; d[2] = p3; return p0; }

    /// the data item of that name in the configuration store (null: none)
    internal static CCplDataItem* findDataItem(char* p0)
    {
        var n = Walk(Cfg, new string(p0), false);
        return n == null ? null : (CCplDataItem*)Ptr(n);
    }
    internal static bool readDataItem(CCplDataItem* p0, CCplString* p1, CCplDataKey* p2)
    {
        var n = p2 == null ? Get<Node>(p0) : Walk(Get<Node>(p0), Get<KeyRec>(p2).path, false);
        if (n == null || n.IsDir) return false;
        Get<StrRec>(p1).s = System.Convert.ToString(n.Value, System.Globalization.CultureInfo.InvariantCulture);
        return true;
    }
    internal static bool readDataItem(CCplDataItem* p0, CCplStringArray* p1, CCplDataKey* p2)
    {
        var n = p2 == null ? Get<Node>(p0) : Walk(Get<Node>(p0), Get<KeyRec>(p2).path, false);
        if (n == null || !n.IsDir) return false;
        var r = Strs(p1);
        r.SetLen(n.Items.Count);
        for (int i = 0; i < n.Items.Count; i++) r.e[i].s = System.Convert.ToString(n.Items[i].Value, System.Globalization.CultureInfo.InvariantCulture);
        return true;
    }
    internal static CCplDataItem* cplDataItemToPtr(DataItem d) { return d == null ? null : d.m_pItem; }

    internal static int retValue(double p0) { AcadHost.Host.Current.LispReturn = p0; return 5100; }
    internal static int retValue(int p0) { AcadHost.Host.Current.LispReturn = p0; return 5100; }
    internal static int retValue(bool p0) { AcadHost.Host.Current.LispReturn = p0; return 5100; }
    /// a list item becomes a LISP list (a keyed entry a dotted pair / sublist headed by its key), nil when empty
    internal static int retDataItem(CCplDataItem* p0)
    {
        var n = Get<Node>(p0);
        var rb = new ResultBuffer();
        if (n != null) Lisp(rb, n, null);
        AcadHost.Host.Current.LispReturn = n == null || (n.IsDir && n.Items.Count == 0) ? null : rb;
        return 5100;
    }
    /// an array value (e.g. a string array) is a list: (key "a" "b"), as (key . ("a" "b")) reads
    static void Lisp(ResultBuffer rb, Node n, object key)
    {
        var arr = Lisp(n.Value) as System.Array;
        if (key == null && !n.IsDir && arr == null) { rb.Add(AcadHost.Host.ToTypedValue(n.Value)); return; }
        rb.Add(new TypedValue((int)LispDataType.ListBegin));
        if (key != null) rb.Add(AcadHost.Host.ToTypedValue(key));
        if (arr != null) foreach (object o in arr) Lisp(rb, o);
        else if (!n.IsDir) { rb.Add(new TypedValue((int)LispDataType.DottedPair)); rb.Add(AcadHost.Host.ToTypedValue(n.Value)); }
        else foreach (Node c in n.Items) Lisp(rb, c, c.Key);
        rb.Add(new TypedValue((int)LispDataType.ListEnd));
    }
    /// a vertex array is a list of its vertices, each (p1 p2 bulge) with a point as (x y z); a region a list of them
    static object Lisp(object v)
    {
        if (v is VllRec vll) return vll.l.Select(Lisp).ToArray();
        if (v is VlRec vl) return vl.v.Select(x => (object)new object[] { new[] { x.p1.x, x.p1.y, x.p1.z }, new[] { x.p2.x, x.p2.y, x.p2.z }, x.bulg }).ToArray();
        return v;
    }
    static void Lisp(ResultBuffer rb, object o)
    {
        var arr = o as System.Array;
        if (arr == null) { rb.Add(AcadHost.Host.ToTypedValue(o)); return; }
        rb.Add(new TypedValue((int)LispDataType.ListBegin));
        foreach (object x in arr) Lisp(rb, x);
        rb.Add(new TypedValue((int)LispDataType.ListEnd));
    }
}
