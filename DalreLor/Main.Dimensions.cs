using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

using DalreLor;

namespace DalreLor
{
    // Optionen des Beschriftungsmaßstab-Dialogs (LdrScalesDlg.menu, init)
    public enum MAP_LDR_SCALES
    {
        kOne = 1,                   // mindestens ein Maßstab bleibt in der Liste
        kIncludePaperspace = 2      // der Papiermaßstab gehört immer zur Liste
    }

    //////////////////////////////////////////////////////////////////////
    //
    // engine API of the dimension, leader, table and viewport dialogs
    //
    public partial class Main
    {
        // name of entry "name" of symbol table "table" (null if the drawing has none)
        public static String tblObjName(String table, String name)
        {
            if (String.Equals(table, "DIMSTYLE", StringComparison.OrdinalIgnoreCase))
            {
                return acad_dimstyle_get(name, false) != null ? name : null;
            }
            return tblsearch(table, name) == null ? null : name;
        }

        // dimension style "style" annotative or not (DIMANNO of the current style)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool dimAnnotativeSet(String style, [MarshalAs(UnmanagedType.U1)] bool annotative)
        {
            return style != null && acadSetVar("DIMANNO", annotative ? 1 : 0);
        }

        // layouts of the drawing, model space first (the stand-in drawing keeps them in LAYOUTS: "name;name")
        public static void acad_layouts(ref String[] layouts)
        {
            String list = Convert.ToString(acadGetVar("LAYOUTS") ?? "Layout1");
            List<String> res = new List<String> { "Model" };
            res.AddRange(list.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            layouts = res.ToArray();
        }

        //===========================================================================
        // table types: catalogue section *TABTYPE* <subtype> with LABEL (message key),
        // TABSTR {column id: message key}, TABREQU (mask of required columns),
        // TABCELL {column id: {TYPE}}, TABUNIT {column id: {METRIC, IMPERIAL}}
        //
        public static Dictionary<String, String> tableSubtypes()
        {
            Dictionary<String, String> res = new Dictionary<String, String>();
            object[] keys = new object[0];
            DataItem types = cfgGet("*TABTYPE*");
            if (types != null) types.getKeyList(ref keys);
            foreach (object k in keys)
            {
                String label = Convert.ToString(k);
                types.get(new object[] { k, "LABEL" }, ref label);
                res[Convert.ToString(k)] = label;
            }
            return res;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool tableTabstr(String subtype, ref Dictionary<int, String> columns)
        {
            DataItem str = cfgGet(new object[] { "*TABTYPE*", subtype, "TABSTR" });
            if (str == null) return false;
            object[] keys = new object[0];
            str.getKeyList(ref keys);
            columns = new Dictionary<int, String>();
            foreach (object k in keys)
            {
                String key = "";
                str.get(k, ref key);
                columns[Convert.ToInt32(k)] = key;
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool tableTabrequ(String subtype, ref int mask)
        {
            return cfgGet(new object[] { "*TABTYPE*", subtype, "TABREQU" }, ref mask);
        }

        public static DataItem tableTabcell(String subtype)
        {
            return cfgGet(new object[] { "*TABTYPE*", subtype, "TABCELL" }) ?? new DataItem();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool tableUnitString(ref String unit, String subtype, int column, [MarshalAs(UnmanagedType.U1)] bool imperial)
        {
            return cfgGet(new object[] { "*TABTYPE*", subtype, "TABUNIT", column, imperial ? "IMPERIAL" : "METRIC" }, ref unit);
        }
    }

    public partial class Main
    {
        // the link (web or file address) can be reached
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool check_Connection(String link)
        {
            Uri uri;
            if (!Uri.TryCreate(link, UriKind.Absolute, out uri)) return false;
            if (uri.IsFile) return System.IO.File.Exists(uri.LocalPath) || System.IO.Directory.Exists(uri.LocalPath);
            try
            {
                System.Net.WebRequest req = System.Net.WebRequest.Create(uri);
                req.Method = "HEAD";
                req.Timeout = 5000;
                using (req.GetResponse()) { }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // text "key" of message file "file" (catalogue key "file:key"), def when it has none
        public static String msgGetEx(String file, String key, String def)
        {
            return msgGet(file + ":" + key, def);
        }

        // keys under "path" of the sheet catalogue (the fsheetGet section)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool fsheetDir(object path, ref object[] keys)
        {
            DataItem dir = fsheetGet(path);
            return dir != null && dir.getKeyList(ref keys);
        }

        // first sheet (TYPE OBJECT) in the catalogue at or under "stack"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool fsheetTreeFirst(ref String[] stack)
        {
            DataItem cat = fsheetGet(stack);
            String type = "";
            if (cat == null) return false;
            if (cat.get(new object[] { "", "TYPE" }, ref type) && type == "OBJECT") return true;
            object[] keys = new object[0];
            cat.getKeyList(ref keys);
            foreach (object k in keys)
            {
                String[] sub = CplArray.Append(stack, Convert.ToString(k));
                if (Convert.ToString(k).Length > 0 && cat.get(k) != null && fsheetTreeFirst(ref sub))
                {
                    stack = sub;
                    return true;
                }
            }
            return false;
        }

        // thickness of a sheet from its generic data: D, else the sheet thickness S
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sheetCsD0(ref double d0, DataItem gen)
        {
            return gen != null && (gen.get("D", ref d0) || gen.get("S", ref d0));
        }

        // The engine's preview renderer is not part of the stand-in engine (as gdx_image_obj):
        // slide images stay empty.
        public static GdxInterface gdxImageSld(String name, String slb, int mode, DataItem parm)
        {
            return new GdxInterface();
        }
    }

    public partial class Main
    {
        //===========================================================================
        // weld cross section (WELD_CS): A throat thickness, Z leg length (Z = A * sqrt 2)
        //
        // outline (a triangle of leg Z) and throat line of the section "gen"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool weldCsCalc(ref VertexArray vl, ref VertexArray vlAxis, DataItem gen)
        {
            double a = 0, z = 0;
            if (gen == null) return false;
            gen.get("A", ref a);
            if (!gen.get("Z", ref z) || z <= 0) z = a * Math.Sqrt(2.0);
            if (z <= 0) return false;
            Point3d p0 = new Point3d(0, 0, 0), px = new Point3d(z, 0, 0), py = new Point3d(0, z, 0);
            vl = new VertexArray();
            vl.append(new Vertex(p0, px)).append(new Vertex(px, py)).append(new Vertex(py, p0));
            vlAxis = new VertexArray();
            vlAxis.append(new Vertex(p0, new Point3d(z / 2, z / 2, 0)));
            return true;
        }

        // after "key" (A or Z) changed in "data", the other one follows
        public static void weldCsRecalc(DataItem data, String key)
        {
            double v = 0;
            if (data == null || !data.get(key, ref v)) return;
            if (key == "A") data.set("Z", v * Math.Sqrt(2.0));
            if (key == "Z") data.set("A", v / Math.Sqrt(2.0));
        }

        // label of the section: the subtype's LABEL and the throat thickness, e.g. "Kehlnaht a5"
        public static String weldCsLabel(DataItem gen)
        {
            String subtype = "", label = "";
            double a = 0;
            if (gen == null) return "";
            gen.get("SUBTYPE", ref subtype);
            gen.get("A", ref a);
            weldGet(new object[] { subtype, "LABEL" }, ref label);
            label = msgGet(label, label);
            return (label + (a > 0 ? " a" + a.ToString("0.##", CultureInfo.InvariantCulture) : "")).Trim();
        }

        // length label of an interrupted weld (*WLDS* TXT2): n x l (e)
        public static void dimWeldLabelInit(DataItem gen)
        {
            int n = 0;
            double l = 0, e = 0;
            if (gen == null) return;
            gen.get("N", ref n);
            gen.get("L", ref l);
            gen.get("E", ref e);
            cfgSet(new object[] { "*WLDS*", "TXT2" }, String.Format(CultureInfo.InvariantCulture, "{0} x {1:0.##} ({2:0.##})", n, l, e));
        }
    }

    public partial class Main
    {
        //===========================================================================
        // dimension styles, cross section symbols
        //
        public static object acadDimstyleGet(String dimstyle, String var)
        {
            return acadDimstyleGet(dimstyle, var, false);
        }

        public static String lobjLabel(object obj)
        {
            return lobjLabel(obj, null);
        }

        // arrow block (DIMBLK) of dimension style "dimstyle", "" if the drawing has no such style
        public static String acadDimblkGet(String dimstyle)
        {
            return acad_dimstyle_get(dimstyle, false) == null ? "" : Convert.ToString(acadGetVar("DIMBLK") ?? "");
        }

        // dimension style "name" from the configuration (*DIMSTYLE* name: its variables) into the drawing
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool dimStyleLoad(String name)
        {
            DataItem style = cfgGet(new object[] { "*DIMSTYLE*", name });
            object[] keys = new object[0];
            if (style != null) style.getKeyList(ref keys);
            foreach (object k in keys)
            {
                object v = null;
                if (style.get<object>(k, ref v)) acadSetVar(Convert.ToString(k), v);
            }
            return acadSetVar("DIMSTYLE", name);
        }

        // scale setup of the dimension settings "source" made anew: annotative: the current
        // annotation scale, else the drawing's DIMSCALE
        public static void dimInitNew(String source)
        {
            bool anno = false;
            cfgGet(new object[] { source, "ANNOSCALE" }, ref anno);
            double scale = anno ? 1.0 / Convert.ToDouble(acadGetVar("CANNOSCALEVALUE") ?? 1.0) : Convert.ToDouble(acadGetVar("DIMSCALE") ?? 1.0);
            cfgSet(new object[] { source, "SCALES" }, new double[] { scale });
            cfgSet(new object[] { source, "DIMSCALE" }, scale);
        }

        // vl stretched by "factor" from "base" in the direction of angle "ang"
        public static void gVlStretch(ref VertexArray vl, Point3d base0, double factor, double ang)
        {
            VertexArray res = new VertexArray();
            for (int i = 0; i < vl.len(); i++)
            {
                Vertex vx = vl.getVertex(i);
                res.append(new Vertex(stretch(vx.p1, base0, factor, ang), stretch(vx.p2, base0, factor, ang), vx.bulg));
            }
            vl = res;
        }

        private static Point3d stretch(Point3d p, Point3d base0, double factor, double ang)
        {
            double dx = Math.Cos(ang), dy = Math.Sin(ang);
            double t = ((p.x - base0.x) * dx + (p.y - base0.y) * dy) * (factor - 1.0);
            return new Point3d(p.x + t * dx, p.y + t * dy, p.z);
        }

        // The engine's preview renderer is not part of the stand-in engine (as gdx_image_obj):
        // arrow block images stay empty, the attach point is the insertion point (MTX origin).
        public static GdxInterface gdx_image_dimblk(DataItem obj, DataItem parm)
        {
            return new GdxInterface();
        }

        public static GdxInterface gdx_image_dimblk(DataItem obj, DataItem parm, ref Point3d attach)
        {
            attach = new Point3d(0, 0, 0);
            return new GdxInterface();
        }
    }

    public partial class Main
    {
        //===========================================================================
        // vl transformed by mtx and laid into the plane through the origin normal to "axis"
        public static VertexArray gVlProjeMtx1(VertexArray vl, Matrix3d mtx, Vector3d axis, double tol)
        {
            Vector3d n = axis.normal();
            VertexArray res = new VertexArray();
            VertexArray t = vl.transformBy(mtx);
            for (int i = 0; i < t.len(); i++)
            {
                Vertex vx = t.getVertex(i);
                res.append(new Vertex(inPlane(vx.p1, n), inPlane(vx.p2, n), vx.bulg));
            }
            return res;
        }

        private static Point3d inPlane(Point3d p, Vector3d n)
        {
            double d = p.x * n.x + p.y * n.y + p.z * n.z;
            return new Point3d(p.x - d * n.x, p.y - d * n.y, p.z - d * n.z);
        }
    }

    public partial class Main
    {
        //===========================================================================
        // position numbers of a project: the numbers in use are the keys of the project's data
        // POS (as buildPositions lists them)
        //
        // registers "pos" under the project; reg: the numbers now in use
        public static void buildPositionReg(ref String[] reg, Ename project, String pos)
        {
            if (pos.Length > 0) dataSet(DtaType.dcnBuild, project, new object[] { "POS", pos }, 1);
            reg = positions(project);
        }

        // releases "pos"
        public static void buildPositionRem(ref String[] reg, Ename project, String pos)
        {
            if (pos.Length > 0) dataSet(DtaType.dcnBuild, project, new object[] { "POS", pos }, null);
            reg = positions(project);
        }

        // a number not in use, counted up from "pos" ("1" when empty)
        public static void buildPositionNew(ref String pos, Ename project, String type)
        {
            if (pos.Length == 0) pos = "1";
            buildPositionChk(ref pos, project, type);
        }

        // "pos" counted up while it is in use
        public static void buildPositionChk(ref String pos, Ename project, String type)
        {
            String[] used = positions(project);
            while (Array.IndexOf(used, pos) >= 0 && strIncrement(ref pos)) { }
        }

        private static String[] positions(Ename project)
        {
            String[] used = new String[0];
            buildPositions(ref used, project);
            return used;
        }
    }

    public partial class AttributeMgr
    {
        // attributes into the configuration (they are stored there as they are set; this saves
        // the section once more as it stands)
        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_save()
        {
            return Main.cfgSet((object)m_section, section());
        }
    }
}

//////////////////////////////////////////////////////////////////////
//
// cpl: the engine's list, scale and dimension helpers under their LISP names
//
public static partial class cpl
{
    // x vorne an lst, wenn lst x noch nicht enthält (null: neue Liste)
    public static T[] lst_cons_uniq<T>(T x, T[] lst)
    {
        if (lst == null) return new T[] { x };
        return CplArray.Contains(lst, x) ? lst : CplArray.InsertAt(lst, 0, x);
    }

    // wie oben, gleich innerhalb von tol
    public static double[] lst_cons_uniq(double x, double[] lst, double tol)
    {
        if (lst == null) return new double[] { x };
        return lst.Any(v => Math.Abs(v - x) <= tol) ? lst : CplArray.InsertAt(lst, 0, x);
    }

    // Elemente mit sep verbunden
    public static string lst_key(string[] lst, string sep)
    {
        return lst == null ? "" : string.Join(sep, lst);
    }

    // Maßstabsliste der Zeichnung: Name -> Plotverhältnis (1:50 -> 0.02)
    public static DataItem acad_scales1()
    {
        DataItem res = new DataItem();
        foreach (ScaleDefinition s in Main.acadScaleList())
        {
            res.set(s.m_name, 1.0 / s.m_scale);
        }
        return res;
    }

    // Name des Maßstabs mit Faktor scale (Zeichnungseinheiten je Papiereinheit, "" wenn keiner)
    public static string acad_scale_search(double scale)
    {
        double rndl = 1.0E-06;
        foreach (ScaleDefinition s in Main.acadScaleList())
        {
            if (Math.Abs(s.m_scale - scale) <= rndl * Math.Max(1.0, Math.Abs(scale))) return s.m_name;
        }
        return "";
    }

    // Maßstab (Zeichnungseinheiten je Papiereinheit) als Text, 50 -> "1:50", 0.2 -> "5:1"
    public static string str_fromscale(double scale)
    {
        if (scale <= 0) return "";
        if (scale < 1.0) return (1.0 / scale).ToString("0.##", CultureInfo.InvariantCulture) + ":1";
        return "1:" + scale.ToString("0.##", CultureInfo.InvariantCulture);
    }

    // Referenz (REF, der Bibliotheksname) des Objekts e, "" wenn keine
    public static string lobj_ref(Ename e)
    {
        string r = "";
        DtaFilePointer ptr = Ename.isNullOrEmpty(e) ? null : DtaFilePointer.lobjOpen(e, null, DtaFilePointer.kRead);
        if (ptr != null) ptr.get("REF", ref r);
        DtaFilePointer.close(ref ptr);
        return r;
    }

    // Dezimaltrennzeichen (DIMDSEP): Wert -> Anzeige
    public static DataItem dim_dsep_lst()
    {
        DataItem res = new DataItem();
        res.set(".", "'.'");
        res.set(",", "','");
        res.set(" ", "' '");
        return res;
    }

    // Genauigkeiten (DIMDEC 0..8) als Anzeige, für Winkel mit Gradzeichen
    public static string[] dim_dec_lst(bool isArc)
    {
        string[] res = new string[9];
        for (int i = 0; i < res.Length; i++)
        {
            res[i] = (i == 0 ? "0" : "0." + new string('0', i)) + (isArc ? "°" : "");
        }
        return res;
    }
}
