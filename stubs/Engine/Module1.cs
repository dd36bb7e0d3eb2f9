// Stand-in for the product's native engine: the native functions that the wrappers reach under
// obfuscated Module1 names (the readable twins, from another copy, are given in each comment).
using System;
using System.Collections.Generic;
using DalreLor;
using static CplNative;
using CplUnit = DalreLor.Cpl.lUnit;

internal unsafe partial class Module1
{
    // allocMem / freeMem / unwind helper
    internal static void* aue(uint size) { return allocate(size); }
    internal static void aux(void* p) { deallocate(p); }
    internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* p) { dtor(p); }

    // point / vector coordinates: three doubles at the start of the block
    internal static double* aus(CCplPoint3d* p) { return (double*)p; }
    internal static double* aum(CCplVector3d* p) { return (double*)p; }

    // dataItemNew (copy of src / empty item of a type)
    internal static CCplDataItem* apm(CCplDataItem* mem, CCplDataItem* src)
    {
        var n = Get<Node>(src);
        return Bind(mem, n != null ? n.Copy() : new Node());
    }
    internal static CCplDataItem* apm(CCplDataItem* mem, CCplDataItem.type t) { return Bind(mem, new Node()); }

    // string arrays: construct in place, assign, read
    public class StrArr : Rec { public List<string> s = new List<string>(); }
    internal static void amn(de* p, uint n) { var r = new StrArr(); for (uint i = 0; i < n; i++) r.s.Add(""); Bind(p, r); }
    internal static void acl(de* p, string[] src) { Get<StrArr>(p).s = new List<string>(src); }
    internal static void acl(ref string[] res, de* src) { var r = Get<StrArr>(src); res = r == null ? null : r.s.ToArray(); }

    // units: insUnitGet / insUnitSet / unitNames / unitIsImperial / unitScale / unitShortName / unitPrecision
    internal static int s_insunits = (int)lUnit.kUnitsMillimeters;
    internal static CplUnit bcd() { return (CplUnit)s_insunits; }
    internal static void bcc(CplUnit u) { s_insunits = (int)u; }
    internal static de* bcb(int n)
    {
        var r = new StrArr();
        // indexed by the unit's value (0 Undefined .. 20 Parsecs), as the callers index it
        for (lUnit u = lUnit.kUnitsUndefined; u <= lUnit.kUnitsMax; u++)
            foreach (string name in Enum.GetNames(typeof(lUnit)))
                if (name.StartsWith("kUnits") && (lUnit)Enum.Parse(typeof(lUnit), name) == u && name != "kUnitsMax") r.s.Add(name.Substring(6));
        return (de*)Ptr(r);
    }
    internal static bool bbx(CplUnit u)
    {
        switch ((lUnit)u)
        {
            case lUnit.kUnitsInches: case lUnit.kUnitsFeet: case lUnit.kUnitsMiles: case lUnit.kUnitsMicroinches: case lUnit.kUnitsMils: case lUnit.kUnitsYards: return true;
            default: return false;
        }
    }
    /// smallest power of ten that makes val an integer at precision prec (double.MaxValue: none)
    internal static double bca(double val, double prec)
    {
        for (double s = 1.0; s <= 1e8; s *= 10.0)
            if (Math.Abs(val * s - Math.Round(val * s)) <= Math.Abs(prec) * s) return s;
        return double.MaxValue;
    }
    static readonly Dictionary<lUnit, string> s_short = new Dictionary<lUnit, string> {
        { lUnit.kUnitsInches, "in" }, { lUnit.kUnitsFeet, "ft" }, { lUnit.kUnitsMiles, "mi" }, { lUnit.kUnitsMillimeters, "mm" },
        { lUnit.kUnitsCentimeters, "cm" }, { lUnit.kUnitsMeters, "m" }, { lUnit.kUnitsKilometers, "km" }, { lUnit.kUnitsYards, "yd" },
        { lUnit.kUnitsDecimeters, "dm" }, { lUnit.kUnitsMicrons, "um" }, { lUnit.kUnitsMils, "mil" } };
    internal static char* bby(CplUnit u)
    {
        string s;
        return s_short.TryGetValue((lUnit)u, out s) ? Chars(s) : null;
    }
    internal static int bcv(int prec, CplUnit u, DalreLor.Cpl.lFormat f) { return prec; }

    // math: tan / atan / normAngle / octant / secantLength
    internal static double tan(double a) { return Math.Tan(a); }
    internal static double atan(double a) { return Math.Atan(a); }
    internal static double axs(double a) { a %= 2 * Math.PI; return a < 0 ? a + 2 * Math.PI : a; }
    internal static int axp(double w) { return (int)(axs(w) / (Math.PI / 4)) % 8; }
    internal static double bcw(double r, double a) { return 2.0 * r * Math.Sin(a / 2.0); }

    // workshop labels of bars / panels and the outline init work on drawing objects, which the stand-in has none of
    internal static void axi() { }
    internal static void axh() { }
    internal static void bfq() { }

    // static data items: axis / hzBl / dm / hzDi / shell, front names map, norm generator
    static readonly Dictionary<string, Node> s_static = new Dictionary<string, Node>();
    static CCplDataItem* Static(string name)
    {
        Node n;
        if (!s_static.TryGetValue(name, out n)) s_static[name] = n = new Node();
        return (CCplDataItem*)Ptr(n);
    }
    internal static CCplDataItem* bfy() { return Static("AXIS"); }
    internal static CCplDataItem* bfx() { return Static("HZBL"); }
    internal static CCplDataItem* bfs() { return Static("DM"); }
    internal static CCplDataItem* bfr() { return Static("HZDI"); }
    internal static CCplDataItem* bft() { return Static("SHELL"); }
    internal static CCplDataItem* bes() { return Static("FRONT_NAMES"); }
    // drillNormData: the drill norm tables, the data file DRILL that drillInit loads
    internal static CCplDataItem* bae() { return (CCplDataItem*)Ptr(FileRoot("DRILL")); }
    internal static bool beu() { return true; }
    /// normGen: the norm part chosen in *NORM_PARM* NORM (MfcDlg.Din): the part's data as
    /// normVorgabe presets it, or a part (TYPE DIN) of the catalogue norm (*NORM*) typed there
    internal static CCplDataItem* bhi()
    {
        var n = Walk(Cfg, new object[] { "*NORM_PARM*", "NORM" }, false);
        if (n != null && n.IsDir) return (CCplDataItem*)Ptr(n.Copy());
        if (n == null || n.Value == null || Walk(Cfg, new object[] { "*NORM*", n.Value }, false) == null) return (CCplDataItem*)Ptr(new Node());
        DataItem part = Assoc("TYPE", "DIN");
        part.set("STACK", new[] { Convert.ToString(n.Value) });
        return part.m_pItem;
    }
    internal static CCplDataItem* bhh(bool even) { return (CCplDataItem*)Ptr(new Node()); }
    /// panelDmGen: generic data of an insulation layer (TYPE DM) of thickness szr (none given: negative)
    internal static CCplDataItem* bgg(double szr)
    {
        DataItem gen = Assoc("TYPE", "DM");
        if (szr >= 0) gen.set("D", szr);
        return gen.m_pItem;
    }
    /// ldr subtypes: the entries configured under *LDR* SUBTYPES
    internal static void bhv(CCplDataItem* p)
    {
        var src = Walk(Cfg, new object[] { "*LDR*", "SUBTYPES" }, false);
        var n = Get<Node>(p);
        if (src != null && src.IsDir && n != null) n.Items = src.Copy().Items;
    }

    // dialog window stack
    static readonly Stack<int> s_wnd = new Stack<int>();
    internal static int bkg() { return s_wnd.Count > 0 ? s_wnd.Pop() : 0; }
    internal static void bkf(int hwnd) { s_wnd.Push(hwnd); }

    // point tolerance
    internal static CCplPoint3dTol* aup(CCplPoint3dTol* mem, double d) { *(double*)mem = d; return mem; }

    // matrices: isEqual / invert / setIdentity / multiply
    internal static bool bli(CCplMatrix3d* a, CCplMatrix3d* b)
    {
        double[] x = MtxOf(a), y = MtxOf(b);
        for (int i = 0; i < 16; i++) if (Math.Abs(x[i] - y[i]) > 1e-10) return false;
        return true;
    }
    internal static void blg(CCplMatrix3d* a) { MtxInvert(MtxOf(a)); }
    internal static void ble(CCplMatrix3d* a) { Array.Copy(MtxIdentity(), MtxOf(a), 16); }
    internal static void bld(CCplMatrix3d* a, CCplMatrix3d* b) { Array.Copy(MtxMul(MtxOf(a), MtxOf(b)), MtxOf(a), 16); }

    // dialog environment of the 2016-18 plug-in (124 bytes): add = copy the set environment over, assign = reset
    internal static void rl(Sla_2016_18_32.cSharp.athDlgEnv_st* a, Sla_2016_18_32.cSharp.athDlgEnv_st* b) { Buffer.MemoryCopy(b, a, 124, 124); }
    internal static void rv(Sla_2016_18_32.cSharp.athDlgEnv_st* a) { for (int i = 0; i < 124; i++) ((byte*)a)[i] = 0; }

    // data lists: isList / list / assocEqual (same keys with equal values, in any order)
    internal static bool bqp(CCplDataItem* p) { var n = Get<Node>(p); return n != null && n.IsDir; }
    internal static CCplDataItem* biz(CCplDataItem* p) { return p; }
    internal static bool bja(CCplDataItem* a, CCplDataItem* b, int flags) { return AssocEqual(Get<Node>(a), Get<Node>(b)); }

    // objGen: completes the generic data of an object with the defaults of its TYPE (configuration
    // *OBJ_GEN* <TYPE>); reset bit 1 lets the defaults replace present entries.
    // objGenReduce: drops the entries equal to those defaults.
    static Node GenDefaults(Node n)
    {
        var t = n == null ? null : Walk(n, "TYPE", false);
        return t == null || t.Value == null ? null : Walk(Cfg, new object[] { "*OBJ_GEN*", t.Value }, false);
    }
    internal static bool bhv(CCplDataItem* p, int reset)
    {
        var n = Get<Node>(p);
        var d = GenDefaults(n);
        if (d == null || !d.IsDir) return n != null && n.IsDir;
        foreach (var c in d.Items)
        {
            var old = Walk(n, new[] { c.Key }, false);
            if (old == null) n.Items.Add(c.Copy());
            else if ((reset & 1) != 0) n.Items[n.Items.IndexOf(old)] = c.Copy();
        }
        return true;
    }
    internal static bool bhu(CCplDataItem* p, int level)
    {
        var n = Get<Node>(p);
        var d = GenDefaults(n);
        if (n == null || !n.IsDir) return false;
        if (d != null && d.IsDir)
            n.Items.RemoveAll(c => c.Key != null && !"TYPE".Equals(c.Key) && AssocEqual(c, Walk(d, new[] { c.Key }, false)));
        return true;
    }
}
