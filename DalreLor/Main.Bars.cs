using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using DalreLor;

namespace DalreLor
{
    // Rückgabewerte der nativen Dialoge (MfcDlg): kFine = mit OK beendet
    public enum lRetWerte
    {
        kFine = 1
    }

    //////////////////////////////////////////////////////////////////////
    //
    // engine API of the bar, build and C3d dialogs
    //
    public partial class Main
    {
        //
        // dlFolder
        //
        // folder selection: the stand-in host asks for the folder at its command line, starting
        // from "path"; false (and "path" unchanged) when nothing is entered
        public static bool dlFolder(ref String path, String title)
        {
            AcadHost.Host host = AcadHost.Host.Current;
            if (host == null)
            {
                return false;
            }
            host.Output.Write(title + " <" + path + ">: ");
            String name = host.ReadLine();
            if (String.IsNullOrEmpty(name))
            {
                return false;
            }
            path = name;
            return true;
        }

        //
        // barPlanangp / barGlazingp / barExchgp / barStretchp / barStrutp / barSurfacep
        //
        // does the bar data "bar" hold the parameter group (plane angle, glazing, exchange parts,
        // stretch, strut, surface of the whole bar or of one of its parts BT)
        private static bool barHas(DtaFilePointer bar, params String[] keys)
        {
            if (bar == null)
            {
                return false;
            }
            foreach (String key in keys)
            {
                if (bar.get(key) != null)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool barPlanangp(DtaFilePointer bar)
        {
            return barHas(bar, "PLANANG", "PLANANG_DEF");
        }

        public static bool barGlazingp(DtaFilePointer bar)
        {
            return barHas(bar, "GLAZING");
        }

        public static bool barExchgp(DtaFilePointer bar)
        {
            return barHas(bar, "EXCHG");
        }

        public static bool barStretchp(DtaFilePointer bar)
        {
            return barHas(bar, "STRETCH");
        }

        public static bool barStrutp(DtaFilePointer bar)
        {
            return barHas(bar, "STRUT");
        }

        public static bool barSurfacep(DtaFilePointer bar)
        {
            if (barHas(bar, "SURFACE"))
            {
                return true;
            }
            object[] bts = new object[] { };
            DataItem bt = bar == null ? null : bar.get("BT");
            if (bt != null && bt.isDir())
            {
                bt.getKeyList(ref bts);
            }
            foreach (object key in bts)
            {
                if (bar.get(new object[] { "BT", key, "SURFACE" }) != null)
                {
                    return true;
                }
            }
            return false;
        }

        //
        // barBtLabel0 / barBtOrder0
        //
        // designation (LABEL, translated) and article (ORDER) of the part "bt" in group "grp" of
        // the bar data "obj"
        public static String barBtLabel0(DataItem obj, String grp, String bt)
        {
            String label = "";
            if (obj != null)
            {
                obj.get(new object[] { grp, bt, "LABEL" }, ref label);
            }
            return bezGet(label);
        }

        public static String barBtOrder0(DataItem obj, String grp, String bt)
        {
            String order = "";
            if (obj != null)
            {
                obj.get(new object[] { grp, bt, "ORDER" }, ref order);
            }
            return order;
        }

        //
        // lobjUnit
        //
        // length unit (INSUNIT of the head "" of the object data "obj")
        public static bool lobjUnit(DataItem obj, ref lUnit unit)
        {
            int val = 0;
            if (obj == null || !obj.get(new object[] { "", "INSUNIT" }, ref val))
            {
                return false;
            }
            unit = (lUnit)val;
            return true;
        }

        //
        // buildObjRefs / buildRefsTotal
        //
        // objects booked to "build" (entry POS of its project, see buildObjAttach; for a lot or a
        // group only those whose BUILD is it); buildRefsTotal adds what is booked to each of them
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool buildObjRefs(Ename build, ref Ename[] refs)
        {
            refs = new Ename[] { };
            if (Ename.isNullOrEmpty(build))
            {
                return false;
            }
            Ename project = buildObjProject(build);
            bool whole = Ename.isNullOrEmpty(project) || project.Equals(build);
            DtaFilePointer ptr = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kRead, whole ? build : project, null);
            DataItem pos = ptr == null ? null : ptr.get("POS");
            DtaFilePointer.close(ref ptr);
            object[] keys = new object[] { };
            if (pos != null)
            {
                pos.getKeyList(ref keys);
            }
            foreach (object key in keys)
            {
                Ename obj = null, at = null;
                if (!pos.get(key, ref obj))
                {
                    continue;
                }
                DtaFilePointer op = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kRead, obj, null);
                if (op != null)
                {
                    op.get("BUILD", ref at);
                }
                DtaFilePointer.close(ref op);
                if (whole || build.Equals(at))
                {
                    refs = CplArray.Append(refs, obj);
                }
            }
            return refs.Length > 0;
        }

        public static Ename[] buildRefsTotal(Ename[] refs)
        {
            Ename[] total = new Ename[] { };
            foreach (Ename obj in refs ?? new Ename[0])
            {
                if (CplArray.Contains(total, obj))
                {
                    continue;
                }
                total = CplArray.Append(total, obj);
                Ename[] sub = new Ename[] { };
                buildObjRefs(obj, ref sub);
                foreach (Ename e in buildRefsTotal(sub))
                {
                    if (!CplArray.Contains(total, e))
                    {
                        total = CplArray.Append(total, e);
                    }
                }
            }
            return total;
        }

        //
        // buildObjImport
        //
        // takes "obj" of the other drawing (dwgOpen) into this one; other drawings have no
        // entries in the stand-in engine, so there is nothing to take
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool buildObjImport(Ename obj, object target)
        {
            return false;
        }

        //
        // objTxtLine / objTxtSequ
        //
        // label lines and label sequence preset for objects of "type" (*<type>* TXTLINE / TXTSEQU)
        public static int[] objTxtLine(String type)
        {
            int[] res = new int[] { };
            cfgGet(new object[] { "*" + type + "*", "TXTLINE" }, ref res);
            return res;
        }

        public static int[] objTxtSequ(String type)
        {
            int[] res = new int[] { };
            cfgGet(new object[] { "*" + type + "*", "TXTSEQU" }, ref res);
            return res;
        }

        //
        // dictRename
        //
        // renames entry "oldName" of the dictionary object "dict" to "newName"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool dictRename(Ename dict, String oldName, String newName)
        {
            return CplNative.DictRename(dict, oldName, newName);
        }

        //
        // lobjLabel0
        //
        // LABEL of the object data "obj"
        public static String lobjLabel0(DataItem obj, String lang)
        {
            return lobjLabel(obj, lang);
        }

        //
        // dHardpointer
        //
        // sets the reference "name" that element "e" holds to element "val" (null clears it),
        // kept in the element's dictionary data
        public static void dHardpointer(Ename e, String name, Ename val)
        {
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kDxr, DtaFilePointer.kReadWrite, e, null);
            if (fp != null)
            {
                fp.set(name, val);
                DtaFilePointer.close(ref fp);
            }
        }

        //
        // buildBarAll / buildPanelAll / LogiElemAll
        //
        // the bars, the panels, the logical elements (LOGI_TYPE) of the drawing
        public static Ename[] buildBarAll()
        {
            return Array.FindAll(CplNative.Enames(), barType);
        }

        public static Ename[] buildPanelAll()
        {
            return Array.FindAll(CplNative.Enames(), panelType);
        }

        public static Ename[] LogiElemAll()
        {
            return Array.FindAll(CplNative.Enames(), e => SolriNia.Ath.LogiElemType(e) != null);
        }

        //
        // barGlazingMtxOrient
        //
        // orientations of the glazing of bar "bar" (GLAZING ORIENT of its object data: number ->
        // matrix); null without
        public static DataItem barGlazingMtxOrient(Ename bar)
        {
            DtaFilePointer fp = Ename.isNullOrEmpty(bar) ? null : DtaFilePointer.lobjOpen(bar, null, DtaFilePointer.kRead);
            DataItem res = fp == null ? null : fp.get(new object[] { "GLAZING", "ORIENT" });
            DtaFilePointer.close(ref fp);
            return res;
        }

        public static GdxInterface gdx_image_bgr(Ename bgr, DataItem parm)
        {
            return new GdxInterface();
        }

        public static GdxInterface gdx_image_raster()
        {
            return new GdxInterface();
        }

        //
        // rasterInit
        //
        // prepares the raster edit object (EDIT_OBJ RASTER) before the raster is edited
        public static void rasterInit()
        {
            Ename raster = new Ename();
            editObj(ref raster, "RASTER");
        }

        //
        // gVlSegm / gVlSegmMirp / gVlOutl
        //
        // the segments of "vl", one list per edge; the mirror pairs of the segments of the closed
        // "vl" (segment i and n-1-i, if equally long); of the edges of "vl" those that lie on one
        // loop only (the outline, "outl") and those that two loops share (inner lines, "inner")
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gVlSegm(ref Vertex2Array vll, VertexArray vl)
        {
            vll = new Vertex2Array();
            for (int i = 0; vl != null && i < vl.len(); i++)
            {
                vll.append(new VertexArray().append(vl.getVertex(i)));
            }
            return vll.len() > 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gVlSegmMirp(ref int[][] mirp, VertexArray vl)
        {
            List<int[]> res = new List<int[]>();
            int n = vl == null ? 0 : vl.len();
            for (int i = 0; i < n - 1 - i; i++)
            {
                Vertex a = vl.getVertex(i), b = vl.getVertex(n - 1 - i);
                if (Math.Abs(a.p1.distanceTo(a.p2) - b.p1.distanceTo(b.p2)) <= 1e-9)
                {
                    res.Add(new int[] { i, n - 1 - i });
                }
            }
            mirp = res.ToArray();
            return mirp.Length > 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gVlOutl(VertexArray vl, ref VertexArray outl, ref Vertex2Array inner)
        {
            outl = new VertexArray();
            inner = new Vertex2Array();
            int n = vl == null ? 0 : vl.len();
            for (int i = 0; i < n; i++)
            {
                Vertex a = vl.getVertex(i);
                int shared = -1;
                for (int j = 0; j < n && shared < 0; j++)
                {
                    Vertex b = vl.getVertex(j);
                    if (j != i && ((a.p1.distanceTo(b.p1) <= 1e-9 && a.p2.distanceTo(b.p2) <= 1e-9) || (a.p1.distanceTo(b.p2) <= 1e-9 && a.p2.distanceTo(b.p1) <= 1e-9)))
                    {
                        shared = j;
                    }
                }
                if (shared < 0)
                {
                    outl.append(a);
                }
                else if (shared > i)
                {
                    inner.append(new VertexArray().append(a));
                }
            }
            return outl.len() > 0;
        }

        // The projection of the joined bars' sections onto their cut (the cut dialog's preview)
        // comes from the engine's solids, which the stand-in engine does not hold: no preview.
        public static DataItem barCutlineProjectCalc()
        {
            return null;
        }

        // The engine's preview renderer is not part of the stand-in engine (as gdx_image_obj):
        // the bar images stay empty.
        public static GdxInterface gdx_image_bar(DtaFilePointer lobj, DtaFilePointer parm)
        {
            return new GdxInterface();
        }

        public static GdxInterface gdx_image_bar_surface(DtaFilePointer surface, DtaFilePointer obj)
        {
            return new GdxInterface();
        }
    }
}

namespace DalreLor
{
    public partial class Point3dArray
    {
        // appends the points of "pts"
        public Point3dArray append(Point3dArray pts)
        {
            for (int i = 0; pts != null && i < pts.len(); i++)
            {
                append(pts.getPt(i));
            }
            return this;
        }
    }
}

//////////////////////////////////////////////////////////////////////
//
// cpl: the engine's build helpers under their LISP names
//
public static partial class cpl
{
    // Namen (NAME) der Gruppen des Bauvorhabens project: seiner Elemente (EL der Baudaten), die
    // Gruppen sind (wie BuildAdminDlg.cpl_build_obj_groups)
    public static string[] buildGroupNames(Ename project)
    {
        Ename[] groups = null;
        DtaFilePointer fp = Ename.isNullOrEmpty(project) ? null : DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kRead, project, null);
        if (fp != null)
            fp.get("EL", ref groups);
        DtaFilePointer.close(ref fp);
        string[] names = new string[] { };
        foreach (Ename group in Array.FindAll(groups ?? new Ename[0], buildGroupType))
        {
            string name = "";
            DtaFilePointer gp = DtaFilePointer.open(DtaType.BUILD_GROUP, DtaFilePointer.kRead, group);
            if (gp != null)
                gp.get("NAME", ref name);
            DtaFilePointer.close(ref gp);
            names = CplArray.Append(names, name);
        }
        return names;
    }

    // Pfad zur Anzeige: ueber 60 Zeichen Anfang und Dateiname, dazwischen "..."
    public static string str_path_display(string path)
    {
        if (path == null || path.Length <= 60)
            return path;
        string[] parts = path.Split('\\', '/');
        return parts.Length < 3 ? path : parts[0] + "\\...\\" + parts[parts.Length - 1];
    }

    // Gruppe eines Bauvorhabens (TYPE GROUP der Baudaten)?
    public static bool buildGroupType(Ename e)
    {
        string type = "";
        DtaFilePointer fp = Ename.isNullOrEmpty(e) ? null : DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kRead, e, null);
        bool res = fp != null && fp.get(new object[] { "", "TYPE" }, ref type) && type == "GROUP";
        DtaFilePointer.close(ref fp);
        return res;
    }

    // Zeitstempel: CHANGE jetzt, CREATE beim ersten Mal
    public static void lobj_time_stamp(DtaFilePointer fp)
    {
        if (fp == null)
            return;
        DateTime created = DateTime.MinValue;
        if (!fp.get(new object[] { "", "CREATE" }, ref created))
            fp.set(new object[] { "", "CREATE" }, DateTime.Now);
        fp.set(new object[] { "", "CHANGE" }, DateTime.Now);
    }

    // Bezeichnung (LABEL) des Teils bt der Gruppe grp, übersetzt für das Land country
    public static string bar_bt_label0(DtaFilePointer obj, string grp, string bt, string country)
    {
        string label = "";
        if (obj != null)
            obj.lobjGet(new object[] { grp, bt, "LABEL" }, ref label);
        return Main.bezGet(label, country);
    }

    // Ausklinkungen des Stabes bar (Element oder Name; NOTCH seiner Objektdaten): Schluessel -> Bezeichnung
    public static SortedList<string, string> bar_cut_notch(object bar)
    {
        SortedList<string, string> res = new SortedList<string, string>();
        DtaFilePointer fp = bar is Ename ? DtaFilePointer.lobjOpen((Ename)bar, null, DtaFilePointer.kRead)
            : bar is string ? DtaFilePointer.lobjOpen((string)bar, null, DtaFilePointer.kRead) : null;
        object[] keys = new object[0];
        if (fp != null && fp.dir("NOTCH", ref keys))
        {
            foreach (object k in keys)
            {
                string label = k.ToString();
                fp.get(new object[] { "NOTCH", k, "LABEL" }, ref label);
                res[k.ToString()] = Main.bezGet(label);
            }
        }
        DtaFilePointer.close(ref fp);
        return res;
    }

    // Modi der Schnittlinie zum Schnitt cut: ohne Schnitt keiner; SPECIFIC (eigene Schnittlinie)
    // nur, wenn die Klasse eine Schnittlinie (CUTLINE) hat
    public static CplMap_Unsorted<string, string> bar_cutline_modes(string cut, bool cutline)
    {
        CplMap_Unsorted<string, string> res = new CplMap_Unsorted<string, string>();
        if (string.IsNullOrEmpty(cut))
            return res;
        res.Add("BASIC", Main.msgGet("ATH_C3D_008", "Standard"));
        res.Add("AXIS", Main.msgGet("ATH_BAR_CUT_AXIS", "Achse"));
        res.Add("GLASS", Main.msgGet("ATH_BAR_CUT_GLASS", "Glas"));
        res.Add("FACADE", Main.msgGet("ATH_BAR_CUT_FACADE", "Fassade"));
        if (cutline)
            res.Add("SPECIFIC", Main.msgGet("ATH_BAR_CUT_SPECIFIC", "Schnittlinie"));
        return res;
    }

    // Schnittdaten der Vorgabe preset in data uebernehmen
    public static void bar_cut_data_set(DataItem data, string preset)
    {
        DataItem set = bar_cut_data_set(preset);
        object[] keys = new object[0];
        if (data != null && set != null && set.getKeyList(ref keys))
        {
            foreach (object k in keys)
                data.set(k, set.get(k));
        }
    }
}
