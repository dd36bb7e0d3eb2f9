// Stand-in for the product's native engine: data items (tree records of keyed or positional
// entries), data keys (paths into them), the configuration store kept in a file of the settings
// folder, and the message catalogue (a plain text file there).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DalreLor;

public static unsafe partial class CplNative
{
    /// one record: a keyed or positional entry holding an atom or (Items != null) a list
    public class Node : Rec
    {
        public object Key;
        public object Value;
        public List<Node> Items = new List<Node>();
        public bool IsDir { get { return Items != null; } }
        public Node Copy()
        {
            var n = new Node { Key = Key, Value = Value, Items = Items == null ? null : new List<Node>() };
            if (Items != null) foreach (var c in Items) n.Items.Add(c.Copy());
            return n;
        }
    }
    public class KeyRec : Rec { public object[] path = new object[0]; }

    public static CCplDataItem* NewDataItem(CCplDataItem* mem) { return Bind(mem, new Node()); }
    public static bool CCplDataItem_IsDir(CCplDataItem* p) { var n = Get<Node>(p); return n != null && n.IsDir; }
    public static void CCplDataItem_Sort(CCplDataItem* p, bool all)
    {
        var n = Get<Node>(p);
        if (n == null || !n.IsDir) return;
        n.Items.Sort((a, b) => string.Compare(Convert.ToString(a.Key ?? a.Value, CultureInfo.InvariantCulture), Convert.ToString(b.Key ?? b.Value, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase));
        if (all) foreach (var c in n.Items) if (c.IsDir) CCplDataItem_Sort((CCplDataItem*)Ptr(c), true);
    }
    public static bool CCplDataKey_Equals(CCplDataKey* a, CCplDataKey* b)
    {
        var x = Get<KeyRec>(a); var y = Get<KeyRec>(b);
        return x != null && y != null && x.path.Length == y.path.Length && x.path.Zip(y.path, KeyEq).All(e => e);
    }
    public static class DataItemEx { public static CCplDataItem* getDataItem(CCplDataItem* p) { return p; } }

    internal static Node NodeOf(DataItem d) { return d == null ? null : Get<Node>(d.m_pItem); }
    internal static DataItem Wrap(Node n) { return n == null ? null : new DataItem(Bind((CCplDataItem*)null, n)); }

    // ---- paths ----
    static bool KeyEq(object a, object b)
    {
        if (a is string s && b is string t) return string.Equals(s, t, StringComparison.OrdinalIgnoreCase);
        return Equals(a, b);
    }
    /// the path elements of a key: a string, an int (position), an array/list, a DataKey or null
    internal static object[] PathOf(object key)
    {
        if (key == null) return new object[0];
        if (key is DataKey dk) return Get<KeyRec>(dk.data()).path;
        if (key is string) return new[] { key };
        if (key is IEnumerable e) { var l = new List<object>(); foreach (var o in e) l.AddRange(PathOf(o)); return l.ToArray(); }
        return new[] { key };
    }
    /// walks the path from n (an empty string is a key like any other); create adds missing keyed entries
    internal static Node Walk(Node n, object key, bool create)
    {
        foreach (var k in PathOf(key))
        {
            if (n == null) return null;
            if (k == null) continue;
            if (n.Items == null) { if (!create) return null; n.Items = new List<Node>(); n.Value = null; }
            Node c;
            if (k is int i && !n.Items.Any(x => x.Key is int && (int)x.Key == i))
            {
                while (create && n.Items.Count <= i) n.Items.Add(new Node());
                c = i >= 0 && i < n.Items.Count ? n.Items[i] : null;
            }
            else
            {
                c = n.Items.FirstOrDefault(x => x.Key != null && KeyEq(x.Key, k));
                if (c == null && create) n.Items.Add(c = new Node { Key = k is Enum ? k.ToString() : k, Items = null });
            }
            n = c;
        }
        return n;
    }
    internal static void Remove(Node root, object key)
    {
        var p = PathOf(key);
        if (p.Length == 0) { root.Items = new List<Node>(); root.Value = null; return; }
        var parent = Walk(root, p.Take(p.Length - 1).ToArray(), false);
        var last = Walk(parent, new[] { p[p.Length - 1] }, false);
        if (parent != null && last != null) parent.Items.Remove(last);
    }

    // ---- values: snapshots in, wrappers out ----
    internal static void Put(Node root, object key, object val)
    {
        if (val == null) { Remove(root, key); return; }
        var n = Walk(root, key, true);
        if (val is DataItem d)
        {
            var src = NodeOf(d);
            n.Value = src?.Value;
            n.Items = src?.Items == null ? null : src.Copy().Items;
            return;
        }
        n.Items = null;
        n.Value = Snap(val);
    }
    static object Snap(object v)
    {
        switch (v)
        {
            case Ename e: return new Ename { e0 = e.e0, e1 = e.e1 };
            case Point3d p: return new Point3d(p);
            case Vector3d w: return new Vector3d(w);
            case Vertex x: return new Vertex(x);
            case VertexArray vl: return Vl(vl.m_pVl).Copy();
            case Vertex2Array vll: return Vll(vll.m_pVll).Copy();
            case Matrix3d m: return MtxOf(m.m_pMtx).Clone();
            case Color c: return Get<ColorRec>(c.op_Implicit()).Copy();
            case Enum en: return Convert.ToInt32(en);
            case Array a when !(v is string): return a.Clone();
            case IEnumerable<int> li: return li.ToArray();
            default: return v;
        }
    }
    internal static bool Fetch<T>(Node root, object key, ref T val)
    {
        var n = Walk(root, key, false);
        if (n == null) return false;
        object o = n.IsDir ? (object)n : n.Value;
        try
        {
            object r = As(o, typeof(T));
            if (r == null && o != null) return false;
            val = (T)r;
            return true;
        }
        catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException) { return false; }
    }
    static object As(object o, Type t)
    {
        if (o == null) return null;
        if (t == typeof(DataItem)) return Wrap(o is Node n ? n.Copy() : new Node { Value = o, Items = null });
        if (o is Node dir) return t == typeof(object) ? Wrap(dir.Copy()) : t.IsArray ? As(dir.Items.Select(c => c.IsDir ? (object)c : c.Value).ToArray(), t) : null;
        if (t == typeof(object))
            return As(o, o is VlRec ? typeof(VertexArray) : o is VllRec ? typeof(Vertex2Array) : o is ColorRec ? typeof(Color) : o.GetType());
        if (t.IsInstanceOfType(o) && !(o is Array) && !(o is Rec) && !(o is Ename) && !(o is Point3d) && !(o is Vector3d) && !(o is Vertex)) return o;
        if (t == typeof(Ename)) { var e = (Ename)o; return new Ename { e0 = e.e0, e1 = e.e1 }; }
        if (t == typeof(Point3d)) return o is double[] a ? new Point3d(a[0], a[1], a.Length > 2 ? a[2] : 0) : new Point3d((Point3d)o);
        if (t == typeof(Vector3d)) return new Vector3d((Vector3d)o);
        if (t == typeof(Vertex)) return new Vertex((Vertex)o);
        if (t == typeof(VertexArray)) { var r = new VertexArray(); Vl(r.m_pVl).v = ((VlRec)o).Copy().v; return r; }
        if (t == typeof(Vertex2Array)) { var r = new Vertex2Array(); Vll(r.m_pVll).l = ((VllRec)o).Copy().l; return r; }
        if (t == typeof(Matrix3d)) { var r = new Matrix3d(); ((double[])o).CopyTo(MtxOf(r.m_pMtx), 0); return r; }
        if (t == typeof(Color)) { var r = new Color(); var c = (ColorRec)o; var s = Get<ColorRec>(r.op_Implicit()); s.aci = c.aci; s.rgb = c.rgb; s.isRgb = c.isRgb; return r; }
        if (t.IsArray && o is Array arr)
        {
            var et = t.GetElementType();
            var res = Array.CreateInstance(et, arr.Length);
            for (int i = 0; i < arr.Length; i++) res.SetValue(As(arr.GetValue(i), et), i);
            return res;
        }
        if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt32(o, CultureInfo.InvariantCulture));
        if (t == typeof(bool) && o is string bs) return bs.Length > 0 && bs != "0" && !bs.Equals("nil", StringComparison.OrdinalIgnoreCase) && !bs.Equals("false", StringComparison.OrdinalIgnoreCase);
        if (t == typeof(object) || t.IsArray) return o is Array c ? c.Clone() : o;
        var u = Nullable.GetUnderlyingType(t) ?? t;
        // numbers stay numbers: a number reads as no string, a real with a fraction as no integer
        bool real = o is double || o is float;
        if (u == typeof(string) && (real || o is int || o is long || o is short)) return null;
        if (real && (u == typeof(int) || u == typeof(long) || u == typeof(short)) && Convert.ToDouble(o) % 1 != 0) return null;
        if (o is IConvertible && typeof(IConvertible).IsAssignableFrom(u)) return Convert.ChangeType(o, u, CultureInfo.InvariantCulture);
        return null;
    }
    /// two records hold the same: equal atoms, or lists with the same keys (any order) holding the same
    internal static bool AssocEqual(Node a, Node b)
    {
        if (a == null || b == null) return a == b;
        if (a.IsDir != b.IsDir) return false;
        if (!a.IsDir) return a.Value is Array x && b.Value is Array y ? x.Length == y.Length && x.Cast<object>().SequenceEqual(y.Cast<object>()) : Equals(a.Value, b.Value) || (a.Value is IConvertible && b.Value is IConvertible && !(a.Value is string) && !(b.Value is string) && Convert.ToDouble(a.Value) == Convert.ToDouble(b.Value));
        if (a.Items.Count != b.Items.Count) return false;
        for (int i = 0; i < a.Items.Count; i++)
        {
            var c = a.Items[i];
            if (!AssocEqual(c, c.Key == null ? b.Items[i] : Walk(b, new[] { c.Key }, false))) return false;
        }
        return true;
    }
    internal static object[] Keys(Node n)
    {
        if (n == null || !n.IsDir) return null;
        return n.Items.Select((c, i) => c.Key ?? (object)i).ToArray();
    }

    // ---- configuration store: <settings folder>/cfg.xml ----
    static Node s_cfg;
    public static string SettingsDir
    {
        get
        {
            var d = Environment.GetEnvironmentVariable("DALRELOR_SETTINGS");
            if (string.IsNullOrEmpty(d)) d = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DalreLor");
            return d;
        }
    }
    static string CfgFile { get { return Path.Combine(SettingsDir, "cfg.xml"); } }
    internal static Node Cfg
    {
        get
        {
            if (s_cfg == null)
            {
                s_cfg = File.Exists(CfgFile) ? FromXml(XElement.Load(CfgFile)) : new Node();
                // the sections the product installs (data.cfg.xml) that the store lacks yet
                var installed = Shipped("cfg");
                if (installed != null)
                    foreach (var c in installed.Items) if (Walk(s_cfg, new[] { c.Key }, false) == null) s_cfg.Items.Add(c);
            }
            return s_cfg;
        }
    }
    /// the installed entries (data.cfg.xml) at "path" of the configuration, null if none
    internal static DataItem CfgInstalled(object[] path)
    {
        var installed = Shipped("cfg");
        var n = installed == null ? null : Walk(installed, path, false);
        return n == null ? null : Wrap(n);
    }
    /// a data item of keyed entries: key, value, key, value ...
    internal static DataItem Assoc(params object[] kv)
    {
        var n = new Node();
        for (int i = 0; i + 1 < kv.Length; i += 2) n.Items.Add(new Node { Key = kv[i], Value = kv[i + 1], Items = null });
        return Wrap(n);
    }
    internal static DataItem ReadItem(string file) { return Wrap(FromXml(XElement.Load(file))); }
    internal static void WriteItem(string file, DataItem d) { ToXml(NodeOf(d)).Save(file); }
    /// drops the in-memory copies: the next access reads the files again
    public static void CfgReload() { s_cfg = null; s_msg = null; }
    internal static void CfgSave()
    {
        Directory.CreateDirectory(SettingsDir);
        ToXml(Cfg).Save(CfgFile);
    }
    static XElement ToXml(Node n)
    {
        var e = new XElement("n");
        if (n.Key != null) e.Add(new XAttribute(n.Key is int ? "i" : "k", Convert.ToString(n.Key, CultureInfo.InvariantCulture)));
        if (n.IsDir) { e.Add(new XAttribute("t", "dir")); foreach (var c in n.Items) e.Add(ToXml(c)); return e; }
        object v = n.Value;
        string t;
        switch (v)
        {
            case null: t = "nil"; break;
            case string _: t = "s"; break;
            case int _: t = "i"; break;
            case double _: t = "d"; break;
            case bool _: t = "b"; break;
            case long _: t = "l"; break;
            case DateTime dt: t = "dt"; v = dt.ToString("o"); break;
            case Ename en: t = "e"; v = en.e0 + " " + en.e1; break;
            case Point3d p: t = "p"; v = P(p); break;
            case Vector3d w: t = "v"; v = P(w.x, w.y, w.z); break;
            case Vertex x: t = "vx"; v = V(x); break;
            case VlRec vl: t = "vl"; v = string.Join(";", vl.v.Select(V)); break;
            case VllRec vll: t = "vll"; v = string.Join("|", vll.l.Select(r => string.Join(";", r.v.Select(V)))); break;
            case ColorRec c: t = "c"; v = c.aci + " " + c.rgb + " " + c.isRgb; break;
            case double[] m when m.Length == 16: t = "m"; v = string.Join(" ", m.Select(D)); break;
            case Array a:
                t = "a:" + a.GetType().GetElementType().Name;
                foreach (var o in a) e.Add(ToXml(new Node { Value = o, Items = null }));
                e.Add(new XAttribute("t", t));
                return e;
            default: t = "s"; v = Convert.ToString(v, CultureInfo.InvariantCulture); break;
        }
        e.Add(new XAttribute("t", t));
        if (v != null) e.Value = v is double dd ? D(dd) : Convert.ToString(v, CultureInfo.InvariantCulture);
        return e;
    }
    static string D(double d) { return d.ToString("R", CultureInfo.InvariantCulture); }
    static string P(Point3d p) { return P(p.x, p.y, p.z); }
    static string P(double x, double y, double z) { return D(x) + " " + D(y) + " " + D(z); }
    static string V(Vertex x) { return P(x.p1) + " " + D(x.bulg) + " " + P(x.p2); }
    static double[] Ds(string s) { return s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray(); }
    static Vertex Vx(string s) { var a = Ds(s); return new Vertex(new Point3d(a[0], a[1], a[2]), new Point3d(a[4], a[5], a[6]), a[3]); }
    static VlRec VlOf(string s) { var r = new VlRec(); foreach (var x in s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) r.v.Add(Vx(x)); return r; }
    static Node FromXml(XElement e)
    {
        var n = new Node { Items = null };
        var k = e.Attribute("k"); var i = e.Attribute("i");
        if (k != null) n.Key = k.Value; else if (i != null) n.Key = int.Parse(i.Value, CultureInfo.InvariantCulture);
        string t = (string)e.Attribute("t"), s = e.Value;
        var ci = CultureInfo.InvariantCulture;
        if (t == "dir") { n.Items = e.Elements().Select(FromXml).ToList(); return n; }
        if (t.StartsWith("a:"))
        {
            var et = t == "a:String" ? typeof(string) : t == "a:Int32" ? typeof(int) : t == "a:Double" ? typeof(double) : t == "a:Ename" ? typeof(Ename) : typeof(object);
            var vals = e.Elements().Select(c => FromXml(c).Value).ToArray();
            var a = Array.CreateInstance(et, vals.Length);
            for (int j = 0; j < vals.Length; j++) a.SetValue(vals[j], j);
            n.Value = a;
            return n;
        }
        switch (t)
        {
            case "s": n.Value = s; break;
            case "i": n.Value = int.Parse(s, ci); break;
            case "d": n.Value = double.Parse(s, ci); break;
            case "b": n.Value = bool.Parse(s); break;
            case "l": n.Value = long.Parse(s, ci); break;
            case "dt": n.Value = DateTime.Parse(s, ci, DateTimeStyles.RoundtripKind); break;
            case "e": { var a = s.Split(' '); n.Value = new Ename { e0 = int.Parse(a[0], ci), e1 = int.Parse(a[1], ci) }; break; }
            case "p": { var a = Ds(s); n.Value = new Point3d(a[0], a[1], a[2]); break; }
            case "v": { var a = Ds(s); n.Value = new Vector3d(a[0], a[1], a[2]); break; }
            case "vx": n.Value = Vx(s); break;
            case "vl": n.Value = VlOf(s); break;
            case "vll": { var r = new VllRec(); foreach (var x in s.Split('|')) r.l.Add(VlOf(x)); n.Value = r; break; }
            case "c": { var a = s.Split(' '); n.Value = new ColorRec { aci = short.Parse(a[0], ci), rgb = uint.Parse(a[1], ci), isRgb = bool.Parse(a[2]) }; break; }
            case "m": n.Value = Ds(s); break;
        }
        return n;
    }

    // ---- message catalogue: <settings folder>/msg.txt, lines KEY=text or KEY@COUNTRY=text ----
    static Dictionary<string, string> s_msg;
    internal static string Msg(string key, string country)
    {
        LoadMsg();
        string r;
        if (key == null) return null;
        if (!string.IsNullOrEmpty(country) && s_msg.TryGetValue(key + "@" + country, out r)) return r;
        return s_msg.TryGetValue(key, out r) ? r : null;
    }
    /// sets a catalogue entry and writes it to the file
    internal static void MsgSet(string key, string country, string text)
    {
        LoadMsg();
        s_msg[string.IsNullOrEmpty(country) ? key : key + "@" + country] = text;
        Directory.CreateDirectory(SettingsDir);
        File.WriteAllLines(Path.Combine(SettingsDir, "msg.txt"), s_msg.Select(kv => kv.Key + "=" + (kv.Value ?? "").Replace("\n", "\\n")));
    }
    static void LoadMsg()
    {
        if (s_msg == null)
        {
            s_msg = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var f = Path.Combine(SettingsDir, "msg.txt");
            if (File.Exists(f))
                foreach (var l in File.ReadAllLines(f))
                {
                    int i = l.IndexOf('=');
                    if (i > 0 && !l.StartsWith("#")) s_msg[l.Substring(0, i).Trim()] = l.Substring(i + 1).Replace("\\n", "\n");
                }
        }
    }
}

public static unsafe partial class CplNative
{
    /// an open data file: its root record, the record the pointer stands on, and whether writes
    /// go to the configuration file
    public class FileRec : Rec { public Node root, node; public FileRec lobj; public bool current, isCfg; }
    static readonly Dictionary<string, Node> s_files = new Dictionary<string, Node>(StringComparer.OrdinalIgnoreCase);

    /// the data file of a type or name (kCfg is the configuration store); per-object data files
    /// of drawing objects are kept under "ENAME:e0:e1"
    internal static Node FileRoot(string name)
    {
        if (string.Equals(name, DtaType.kCfg.ToString(), StringComparison.OrdinalIgnoreCase)) return Cfg;
        Node n;
        if (!s_files.TryGetValue(name, out n)) s_files[name] = n = Shipped(name) ?? new Node();
        return n;
    }
    /// a data file the engine ships (the plug-in's resource data.<name>.xml), else null
    static Node Shipped(string name)
    {
        using (var s = typeof(CplNative).Assembly.GetManifestResourceStream("data." + name + ".xml"))
            return s == null ? null : FromXml(XElement.Load(s));
    }
    /// replaces the data file "name" by a copy of "data"
    internal static void FileLoad(string name, DataItem data)
    {
        var n = NodeOf(data);
        s_files[name] = n != null && n.IsDir ? n.Copy() : new Node();
    }
    internal static BRAVATEC.CDtaFilePointer* OpenFile(Node root, object path, int flag, bool isCfg)
    {
        var n = Walk(root, path, (flag & DtaFilePointer.kWrite) != 0);
        if (n == null) return null;
        return (BRAVATEC.CDtaFilePointer*)Ptr(new FileRec { root = root, node = n, isCfg = isCfg || root == s_cfg });
    }
    internal static FileRec FileOf(BRAVATEC.CDtaFilePointer* p) { return Get<FileRec>(p); }
    internal static void Changed(FileRec f) { if (f.isCfg) CfgSave(); }
}
