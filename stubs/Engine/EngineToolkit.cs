// Stand-in for the product's native engine: matrices, strings, point arrays, regions, hatch and
// solid records, and the toolkit entry points (DalreLor_NativeTypes, Cpl_Toolkit) of the wrappers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalreLor;

public static unsafe partial class CplNative
{
    // ---- matrices: 4x4 row-major ----
    public class MtxRec : Rec { public double[] m = MtxIdentity(); }
    /// <summary>
    /// Keeps the engine's objects as managed records: each construct call builds a record (matrix,
    /// string, point list, vertex arrays, solid, layer or material settings), ties it to the
    /// caller's memory with Bind, and later calls read it back with Get. Hatch properties instead
    /// bind a string record at byte 4 and write the angle, scale and cross flag straight into the
    /// caller's struct. Matrices are 16 doubles in row-major order; with the vector flag, w is 0,
    /// so a vector ignores the translation column. The named object dictionary, system variables,
    /// layers and text styles live in static dictionaries that ignore case. INSUNITS is read from
    /// and written to Module1.s_insunits, and variables the host application answers for go to the
    /// host. New object names take e0 from one counter that starts at 0x100 and is raised before
    /// use, so the first name is 0x101.
    /// </summary>
    public static CCplMatrix3d* NewMatrix3d(CCplMatrix3d* mem, CCplMatrix3d* other)
    {
        var r = new MtxRec();
        if (other != null) Array.Copy(MtxOf(other), r.m, 16);
        return Bind(mem, r);
    }
    internal static double[] MtxOf(CCplMatrix3d* p) { return Get<MtxRec>(p).m; }
    internal static double[] MtxOfM(Matrix3d m) { return MtxOf(m.m_pMtx); }
    internal static double[] MtxIdentity() { var m = new double[16]; m[0] = m[5] = m[10] = m[15] = 1; return m; }
    internal static double[] MtxMul(double[] a, double[] b)
    {
        var r = new double[16];
        for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) for (int k = 0; k < 4; k++) r[i * 4 + j] += a[i * 4 + k] * b[k * 4 + j];
        return r;
    }
    /// Gauss-Jordan inversion in place (a singular matrix stays unchanged)
    internal static void MtxInvert(double[] m)
    {
        var a = (double[])m.Clone(); var r = MtxIdentity();
        for (int c = 0; c < 4; c++)
        {
            int p = c;
            for (int i = c + 1; i < 4; i++) if (Math.Abs(a[i * 4 + c]) > Math.Abs(a[p * 4 + c])) p = i;
            if (Math.Abs(a[p * 4 + c]) < 1e-15) return;
            for (int j = 0; j < 4; j++) { var t = a[c * 4 + j]; a[c * 4 + j] = a[p * 4 + j]; a[p * 4 + j] = t; t = r[c * 4 + j]; r[c * 4 + j] = r[p * 4 + j]; r[p * 4 + j] = t; }
            double d = a[c * 4 + c];
            for (int j = 0; j < 4; j++) { a[c * 4 + j] /= d; r[c * 4 + j] /= d; }
            for (int i = 0; i < 4; i++)
                if (i != c) { double f = a[i * 4 + c]; for (int j = 0; j < 4; j++) { a[i * 4 + j] -= f * a[c * 4 + j]; r[i * 4 + j] -= f * r[c * 4 + j]; } }
        }
        Array.Copy(r, m, 16);
    }
    internal static void MtxApply(double[] m, ref double x, ref double y, ref double z, bool vector)
    {
        double w = vector ? 0 : 1;
        double nx = m[0] * x + m[1] * y + m[2] * z + m[3] * w, ny = m[4] * x + m[5] * y + m[6] * z + m[7] * w, nz = m[8] * x + m[9] * y + m[10] * z + m[11] * w;
        x = nx; y = ny; z = nz;
    }

    // ---- strings ----
    public class StrRec : Rec { public string s = ""; }
    internal static char* Chars(string s)
    {
        var p = (char*)allocate((s.Length + 1) * 2);
        for (int i = 0; i < s.Length; i++) p[i] = s[i];
        return p;
    }

    // ---- point arrays, regions ----
    public class PtsRec : Rec, ILen
    {
        public List<Point3d> p = new List<Point3d>();
        public int Len { get { return p.Count; } }
        public void SetLen(int n) { while (p.Count > n) p.RemoveAt(p.Count - 1); while (p.Count < n) p.Add(new Point3d()); }
    }
    // ---- the drawing's named object dictionary: path -> object name ----
    static readonly Dictionary<string, Ename> s_dict = new Dictionary<string, Ename>(StringComparer.OrdinalIgnoreCase);
    static int s_lastEname = 0x100;
    internal static Ename DictObj(string path, bool create)
    {
        Ename e;
        if (!s_dict.TryGetValue(path, out e) && create) s_dict[path] = e = new Ename { e0 = ++s_lastEname, e1 = 1 };
        return e;
    }
    /// a new object of the drawing
    internal static Ename NewObject() { return new Ename { e0 = ++s_lastEname, e1 = 1 }; }
    internal static string DictPath(Ename e)
    {
        foreach (var kv in s_dict) if (kv.Value.Equals(e)) return kv.Key;
        return null;
    }
    internal static Dictionary<string, Ename> DictList(string prefix, string filter)
    {
        var d = new Dictionary<string, Ename>();
        foreach (var kv in s_dict)
            if (kv.Key.StartsWith(prefix + "\\", StringComparison.OrdinalIgnoreCase) && (filter == null || kv.Key.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0))
                d[kv.Key.Substring(prefix.Length + 1)] = kv.Value;
        return d;
    }
    public class MatMgrRec : Rec { }
    public class LayerPropRec : Rec { public string name = "0"; public ColorRec color = new ColorRec { aci = 7 }; public string ltype = "CONTINUOUS"; public bool off, frozen, locked; }
    public static CCplMatMgr* NewMatMgr(CCplMatMgr* mem) { return Bind(mem, new MatMgrRec()); }
    public static BRAVATEC.CLayerProp* NewLayerProp(BRAVATEC.CLayerProp* mem) { return Bind(mem, new LayerPropRec()); }
    public static void CLayerProp_reset(BRAVATEC.CLayerProp* p) { Bind(p, new LayerPropRec()); }
    public class SolidRec : Rec { public List<VllRec> regions = new List<VllRec>(); public double height, z0; public double[] mtx = MtxIdentity(); public string layer = "0"; }
}

namespace DalreLor
{
    using static CplNative;

    public static unsafe class DalreLor_NativeTypes
    {
        public static void* ccplAlloc(uint n) { return allocate(n); }
        public static void ccplFree(void* p) { deallocate(p); }
        public static void* @new(uint n) { return allocate(n); }
        public static void delete(void* p) { deallocate(p); }
        public static char* ccplStringData(CCplString* s) { var r = Get<StrRec>(s); return Chars(r == null ? "" : r.s); }

        static V3Rec V3(void* p) { return Get<V3Rec>(p); }
        public static CCplVertex3Array* ccplVertex3ArrayConstruct(CCplVertex3Array* mem) { return Bind(mem, new V3Rec()); }
        public static CCplVertex3Array* ccplVertex3ArrayConstruct(CCplVertex3Array* mem, CCplVertex3Array* o) { var r = new V3Rec(); foreach (var x in V3(o).l) r.l.Add(x.Copy()); return Bind(mem, r); }
        public static CCplVertex3ArrayEx* ccplVertex3ArrayExConstruct(CCplVertex3ArrayEx* mem) { return Bind(mem, new V3Rec()); }
        public static CCplVertex3ArrayEx* ccplVertex3ArrayExConstruct(CCplVertex3ArrayEx* mem, CCplVertex3ArrayEx* o) { var r = new V3Rec(); foreach (var x in V3(o).l) r.l.Add(x.Copy()); return Bind(mem, r); }
        public static void ccplVertex3ArrayAppendVertex2Array(CCplVertex3Array* p, CCplVertex2Array* v) { V3(p).l.Add(Vll(v).Copy()); }
        public static void ccplVertex3ArrayAppendVertex3Array(CCplVertex3Array* p, CCplVertex3Array* o) { foreach (var x in V3(o).l.ToList()) V3(p).l.Add(x.Copy()); }
        public static void ccplVertex3ArrayExAppendVertex2ArrayEx(CCplVertex3ArrayEx* p, CCplVertex2ArrayEx* v) { V3(p).l.Add(Vll(v).Copy()); }
        public static void ccplVertex3ArrayExAppendVertex3ArrayEx(CCplVertex3ArrayEx* p, CCplVertex3ArrayEx* o) { foreach (var x in V3(o).l.ToList()) V3(p).l.Add(x.Copy()); }
        public static CCplVertex2Array* ccplVertex3ArrayGetVertex2Array(CCplVertex3Array* p, int i) { return (CCplVertex2Array*)Ptr(V3(p).l[i]); }
        public static CCplVertex2ArrayEx* ccplVertex3ArrayExGetVertex2ArrayEx(CCplVertex3ArrayEx* p, int i) { return (CCplVertex2ArrayEx*)Ptr(V3(p).l[i]); }
        public static uint ccplVertex3ArrayLength(CCplVertex3Array* p) { return (uint)V3(p).l.Count; }
        public static uint ccplVertex3ArrayExLength(CCplVertex3ArrayEx* p) { return (uint)V3(p).l.Count; }
        public static uint ccplVertex3ArraySetLogicalLength2(CCplVertex3Array* p, uint n) { V3(p).SetLen((int)n); return n; }
        public static uint ccplVertex3ArrayExSetLogicalLength2(CCplVertex3ArrayEx* p, uint n) { V3(p).SetLen((int)n); return n; }
        public static void ccplVertex3ArrayInsertAt(CCplVertex3Array* p, uint i, CCplVertex2Array* v) { V3(p).l.Insert((int)i, Vll(v).Copy()); }
        public static void ccplVertex3ArrayRevert(CCplVertex3Array* p) { foreach (var x in V3(p).l) CCplVertex2Array_Revert((CCplVertex2Array*)Ptr(x)); }
        public static void ccplVertex2ArrayRef(CCplVertex2Array* dst, CCplVertex2Array* src) { Vll(dst).l = Vll(src).Copy().l; }
        public static void ccplVertex2ArrayExRef(CCplVertex2ArrayEx* dst, CCplVertex2ArrayEx* src) { Vll(dst).l = Vll(src).Copy().l; }

        /// managed wrappers over a copy of the native element
        public static void assignLobj(ref Vertex2Array res, CCplVertex2Array* p) { res = new Vertex2Array(); Vll(res.m_pVll).l = Vll(p).Copy().l; }
        public static void assignLobj(ref Vertex2ArrayEx res, CCplVertex2ArrayEx* p) { res = new Vertex2ArrayEx(); Vll(res.m_pVll).l = Vll(p).Copy().l; }
        public static void assignLobj(ref ArrayList res, CCplPoint3dArray* p) { res = new ArrayList(); foreach (var x in Get<PtsRec>(p).p) res.Add(new Point3d(x)); }

        // hatch: pattern string at +4, angle at +24, scale at +32, cross flag at +40
        public static BRAVATEC.CHatchProp* ccplHatchPropConstruct(BRAVATEC.CHatchProp* mem)
        {
            Bind((CCplString*)((byte*)mem + 4), new StrRec { s = "SOLID" });
            ccplHatchPropReset(mem);
            return mem;
        }
        public static void ccplHatchPropReset(BRAVATEC.CHatchProp* p)
        {
            Get<StrRec>((byte*)p + 4).s = "SOLID";
            *(double*)((byte*)p + 24) = 0.0;
            *(double*)((byte*)p + 32) = 1.0;
            *((byte*)p + 40) = 0;
        }

        public static CCpl_Solid* ccplSolidConstruct(CCpl_Solid* mem) { return Bind(mem, new SolidRec()); }
        public static void ccplSolidFreeData(CCpl_Solid* p) { var r = Get<SolidRec>(p); if (r != null) r.regions.Clear(); }
    }

    public static unsafe class Cpl_Toolkit
    {
        public static int ccplArrayLength(CCplArray* a) { return CCplArray_Len(a); }
        public static CCplPoint3dArray* ccplPoint3dArrayConstruct(CCplPoint3dArray* mem) { return Bind(mem, new PtsRec()); }
        public static CCplPoint3dArray* ccplPoint3dArrayConstruct(CCplPoint3dArray* mem, CCplPoint3dArray* o)
        {
            var r = new PtsRec();
            foreach (var x in Get<PtsRec>(o).p) r.p.Add(new Point3d(x));
            return Bind(mem, r);
        }
        public static CCplPoint3d* ccplPoint3dArrayGet(CCplPoint3dArray* a, int i) { var p = Get<PtsRec>(a).p[i]; return (CCplPoint3d*)Scratch(p.x, p.y, p.z); }
        public static int ccplPoint3dArrayRemoveAt(CCplPoint3dArray* a, int i) { var l = Get<PtsRec>(a).p; if (i >= 0 && i < l.Count) l.RemoveAt(i); return l.Count; }
        /// sorts the points along direction angle w
        public static void ccplPoint3dArraySort(CCplPoint3dArray* a, double w)
        {
            double c = Math.Cos(w), s = Math.Sin(w);
            var l = Get<PtsRec>(a).p;
            var sorted = l.OrderBy(p => p.x * c + p.y * s).ToList();
            l.Clear(); l.AddRange(sorted);
        }

        // data file pointers: the last opened object pointer of a file and whether it is current
        public static BRAVATEC.CDtaFilePointer* ccplDtaFilePointerLastOpenLobj(BRAVATEC.CDtaFilePointer* p, int n, bool create)
        {
            var f = Get<FileRec>(p);
            return f == null || f.lobj == null ? null : (BRAVATEC.CDtaFilePointer*)Ptr(f.lobj);
        }
        public static bool ccplDtaFilePointerLobjIsCurrent(BRAVATEC.CDtaFilePointer* p) { var f = Get<FileRec>(p); return f != null && f.current; }
    }
}

public static unsafe partial class CplNative
{
    // ---- units: millimetres per unit ----
    static readonly Dictionary<lUnit, double> s_mm = new Dictionary<lUnit, double> {
        { lUnit.kUnitsInches, 25.4 }, { lUnit.kUnitsFeet, 304.8 }, { lUnit.kUnitsMiles, 1609344.0 }, { lUnit.kUnitsMillimeters, 1.0 },
        { lUnit.kUnitsCentimeters, 10.0 }, { lUnit.kUnitsMeters, 1000.0 }, { lUnit.kUnitsKilometers, 1e6 }, { lUnit.kUnitsMicroinches, 25.4e-6 },
        { lUnit.kUnitsMils, 0.0254 }, { lUnit.kUnitsYards, 914.4 }, { lUnit.kUnitsAngstroms, 1e-7 }, { lUnit.kUnitsNanometers, 1e-6 },
        { lUnit.kUnitsMicrons, 1e-3 }, { lUnit.kUnitsDecimeters, 100.0 }, { lUnit.kUnitsDekameters, 1e4 }, { lUnit.kUnitsHectometers, 1e5 },
        { lUnit.kUnitsGigameters, 1e12 } };
    /// millimetres per unit u (undefined / current: the drawing's units), 0 if unknown
    internal static double UnitMm(lUnit u)
    {
        if (u == lUnit.kUnitsUndefined || u == lUnit.kUnitsCurrent) u = (lUnit)Module1.s_insunits;
        double f;
        return s_mm.TryGetValue(u, out f) ? f : 0.0;
    }

    // ---- the drawing's system variables and layers ----
    static readonly Dictionary<string, object> s_vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) {
        { "LUPREC", 4 }, { "LUNITS", 2 }, { "AUPREC", 0 }, { "AUNITS", 0 }, { "DIMSCALE", 1.0 }, { "LTSCALE", 1.0 }, { "CLAYER", "0" },
        { "TEXTSIZE", 2.5 }, { "DIMTXT", 2.5 }, { "DIMZIN", 8 }, { "DIMSTYLE", "Standard" },
        { "CANNOSCALE", "1:1" }, { "CANNOSCALEVALUE", 1.0 }, { "DIMANNO", 0 }, { "DIMEXE", 1.25 }, { "DIMASZ", 2.5 }, { "DIMGAP", 0.625 }, { "DIMBLK", "" },
        { "DIMCLRT", 0 }, { "DIMCLRD", 0 }, { "DIMDEC", 2 }, { "DIMRND", 0.0 }, { "DIMADEC", 0 }, { "DIMAZIN", 0 }, { "DIMLFAC", 1.0 }, { "DIMDSEP", "," }, { "DIMTXSTY", "Standard" }, { "DIMLDRBLK", "" }, { "DIMTFILL", 0 },
        { "SCALELIST", "1:1=1;1:2=2;1:5=5;1:10=10;1:20=20;1:50=50;1:100=100;2:1=0.5;5:1=0.2;10:1=0.1" }, { "COLORTHEME", 0 }, { "CECOLOR", "BYLAYER" } };
    internal static object GetVar(string name)
    {
        if (string.Equals(name, "INSUNITS", StringComparison.OrdinalIgnoreCase)) return Module1.s_insunits;
        object v;
        if (name != null && HostVar(name, out v)) return v;
        return name != null && s_vars.TryGetValue(name, out v) ? v : null;
    }
    /// the variables the host keeps (DWGNAME, DWGPREFIX, TILEMODE ...) are the host's
    static bool HostVar(string name, out object v)
    {
        try { v = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(name); return true; }
        catch (ArgumentException) { v = null; return false; }
    }
    internal static bool SetVar(string name, object val)
    {
        if (name == null || val == null) return false;
        if (string.Equals(name, "INSUNITS", StringComparison.OrdinalIgnoreCase)) { Module1.s_insunits = Convert.ToInt32(val); return true; }
        object cur;
        if (HostVar(name, out cur)) { Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(name, val); return true; }
        s_vars[name] = val;
        return true;
    }
    static readonly Dictionary<string, short> s_layers = new Dictionary<string, short>(StringComparer.OrdinalIgnoreCase) { { "0", 7 } };
    /// colour index of a layer, -1 for a layer the drawing has not
    internal static short LayerColor(string layer) { short c; return layer != null && s_layers.TryGetValue(layer, out c) ? c : (short)-1; }
    internal static void LayerMake(string layer, short aci) { s_layers[layer] = aci; }
    internal static string[] Layers() { return s_layers.Keys.ToArray(); }
    internal static string[] VarNames() { return s_vars.Keys.ToArray(); }
    /// the drawing's text styles: name -> its DXF groups (0 STYLE, 2 name and those it was loaded with)
    static readonly Dictionary<string, DataItem> s_txtStyles = new Dictionary<string, DataItem>(StringComparer.OrdinalIgnoreCase);
    internal static DataItem TxtStyle(string name)
    {
        DataItem d;
        if (name != null && !s_txtStyles.TryGetValue(name, out d) && string.Equals(name, "Standard", StringComparison.OrdinalIgnoreCase)) TxtStyleMake(name, null);
        return name != null && s_txtStyles.TryGetValue(name, out d) ? new DataItem(d) : null;
    }
    internal static void TxtStyleMake(string name, DataItem groups)
    {
        var d = groups == null ? new DataItem() : new DataItem(groups);
        d.set(0, "STYLE");
        d.set(2, name);
        s_txtStyles[name] = d;
    }
}
