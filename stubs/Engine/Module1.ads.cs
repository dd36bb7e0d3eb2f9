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
    static StrsRec Strs(CCplStringArray* p) { var r = Get<StrsRec>(p); return r ?? Get<StrsRec>(Bind(p, new StrsRec())); }

    internal static CCplString* stringArrayElement(CCplStringArray* arr, int index) { var r = Strs(arr); if (r.Len <= index) r.SetLen(index + 1); return (CCplString*)Ptr(r.e[index]); }
    internal static CCplString* stringArrayAt(CCplStringArray* arr, int index) { return (CCplString*)Ptr(Strs(arr).e[index]); }
    internal static uint stringArrayLength(CCplStringArray* arr) { return (uint)Strs(arr).Len; }
    internal static uint stringArraySetLength(CCplStringArray* arr, uint length) { Strs(arr).SetLen((int)length); return length; }
    internal static char* stringChars(CCplString* str) { return DalreLor_NativeTypes.ccplStringData(str); }
    internal static void conv(CCplString* to, string from) { Get<StrRec>(to).s = from; }

    internal static CCplVertexArray* vertex2ArrayElement(CCplVertex2Array* vll, int index) { var r = Vll(vll); if (r.l.Count <= index) r.SetLen(index + 1); return (CCplVertexArray*)Ptr(r.l[index]); }
    internal static uint vertex2ArraySetLength(CCplVertex2Array* vll, uint length) { return CCplVertex2Array_SetLogicalLength(vll, length); }
    internal static CCplVertex* vertexArrayAt(CCplVertexArray* vl, int index) { return (CCplVertex*)Ptr(new VxRec { v = Vl(vl).v[index] }); }
    internal static int arrayLength(CCplArray* arr) { return CCplArray_Len(arr); }
    internal static void convert(ref Vertex to, CCplVertex* from) { to = new Vertex(Get<VxRec>(from).v); }
    internal static void convert(CCplVertexArray* to, VertexArray from) { CCplVertexArray_Set(to, from.m_pVl); }
    internal static CCplPoint3d* point3dSet(CCplPoint3d* pt, double x, double y, double z) { double* d = (double*)pt; d[0] = x; d[1] = y; d[2] = z; return pt; }

    /// the data item of that name in the configuration store (null: none)
    internal static CCplDataItem* findDataItem(char* name)
    {
        var n = Walk(Cfg, new string(name), false);
        return n == null ? null : (CCplDataItem*)Ptr(n);
    }
    internal static bool readDataItem(CCplDataItem* item, CCplString* value, CCplDataKey* key)
    {
        var n = key == null ? Get<Node>(item) : Walk(Get<Node>(item), Get<KeyRec>(key).path, false);
        if (n == null || n.IsDir) return false;
        Get<StrRec>(value).s = System.Convert.ToString(n.Value, System.Globalization.CultureInfo.InvariantCulture);
        return true;
    }
    internal static bool readDataItem(CCplDataItem* item, CCplStringArray* values, CCplDataKey* key)
    {
        var n = key == null ? Get<Node>(item) : Walk(Get<Node>(item), Get<KeyRec>(key).path, false);
        if (n == null || !n.IsDir) return false;
        var r = Strs(values);
        r.SetLen(n.Items.Count);
        for (int i = 0; i < n.Items.Count; i++) r.e[i].s = System.Convert.ToString(n.Items[i].Value, System.Globalization.CultureInfo.InvariantCulture);
        return true;
    }
    internal static CCplDataItem* cplDataItemToPtr(DataItem d) { return d == null ? null : d.m_pItem; }

    internal static int retValue(double value) { AcadHost.Host.Current.LispReturn = value; return 5100; }
    internal static int retValue(int value) { AcadHost.Host.Current.LispReturn = value; return 5100; }
    internal static int retValue(bool value) { AcadHost.Host.Current.LispReturn = value; return 5100; }
    /// a list item becomes a LISP list (a keyed entry a dotted pair / sublist headed by its key), nil when empty
    internal static int retDataItem(CCplDataItem* item)
    {
        var n = Get<Node>(item);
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
