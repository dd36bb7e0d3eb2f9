using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DalreLor;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API used by the element and elevation dialogs
    //
    public partial class Main
    {
        //===========================================================================
        // objGrpBez
        //
        // designation of the object group (entry TYPE) of generic object data
        public static String objGrpBez(DataItem gen, String country)
        {
            String type = "";
            if (gen != null)
            {
                gen.get("TYPE", ref type);
            }
            return bezGet(type, country);
        }

        //===========================================================================
        // buildObjLot
        //
        // lot object (entry LOT of the building data) of "build"
        public static Ename buildObjLot(Ename build)
        {
            Ename lot = null;
            dataGet(DtaType.dcnBuild, build, "LOT", ref lot);
            return lot;
        }

        //===========================================================================
        // buildObjAttach / buildPositions
        //
        // attaching "obj" to "build" at "position" books the position in the project of the
        // build (entry POS: position -> object) and the build in the object (entry BUILD);
        // buildPositions lists the booked positions of "project"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool buildObjAttach(Ename obj, Ename build, String position)
        {
            Ename project = buildObjProject(build);
            if (Ename.isNullOrEmpty(obj) || Ename.isNullOrEmpty(project))
            {
                return false;
            }
            dataSet(DtaType.dcnBuild, project, new object[] { "POS", position }, obj);
            return dataSet(DtaType.dcnBuild, obj, "BUILD", build);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool buildPositions(ref String[] positions, Ename project)
        {
            DtaFilePointer ptr = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kRead, project, null);
            DataItem pos = ptr == null ? null : ptr.get("POS");
            DtaFilePointer.close(ref ptr);
            object[] keys = null;
            if (pos == null || !pos.getKeyList(ref keys))
            {
                return false;
            }
            positions = keys.Select(k => k.ToString()).ToArray();
            return true;
        }

        //===========================================================================
        // lobjMapRef / lobjMapUnref
        //
        // books / releases the use of library object "lobj" by "obj" (entry REF of the
        // library object: the objects that use it)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool lobjMapRef(Ename obj, Ename lobj)
        {
            return lobjMap(obj, lobj, true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool lobjMapUnref(Ename obj, Ename lobj)
        {
            return lobjMap(obj, lobj, false);
        }

        private static bool lobjMap(Ename obj, Ename lobj, bool add)
        {
            Ename[] refs = new Ename[0];
            dataGet(DtaType.kENTITY, lobj, "REF", ref refs);
            List<Ename> lst = refs.Where(r => !r.Equals(obj)).ToList();
            if (add)
            {
                lst.Add(obj);
            }
            return dataSet(DtaType.kENTITY, lobj, "REF", lst.ToArray());
        }

        //===========================================================================
        // logi2ProjectAvailable / logi2ProjectLots
        //
        // the window calculation program that LogiKal projects come from is not part of the
        // engine stand-in: it lists no lots (and cpl.logi2ProjectAvailable no project)
        public static DataItem logi2ProjectLots(String guid)
        {
            return new DataItem();
        }

        //===========================================================================
        // gdx_image_logi / gdx_image_panel
        //
        // preview images of an element and a panel; the engine's renderer is not rebuilt, the
        // stand-in hands back an empty display list
        public static GdxInterface gdx_image_logi(Ename e, DataItem parm)
        {
            return new GdxInterface();
        }

        public static GdxInterface gdx_image_panel(DtaFilePointer panel, DtaFilePointer parm)
        {
            return new GdxInterface();
        }

        public static GdxInterface gdx_image_panel(DtaFilePointer panel)
        {
            return gdx_image_panel(panel, null);
        }

        public static GdxInterface gdx_image_logi_elem(Ename e, DataItem parm)
        {
            return new GdxInterface();
        }

        public static GdxInterface gdx_image_raster_bar()
        {
            return new GdxInterface();
        }

        //===========================================================================
        // logiElemBarWorkData
        //
        // adopts the machining of the inserted solid "env" into the bar it stands for (entry
        // LOGI_BAR_WORK of its data); the stand-in's solids carry no machining, so only the link
        // is checked
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool logiElemBarWorkData(Ename env)
        {
            Ename bar = null;
            return dataGet(DtaType.DATA, env, "LOGI_BAR_WORK", ref bar) && !Ename.isNullOrEmpty(bar);
        }

        //===========================================================================
        // st3dBarVll
        //
        // vertex arrays "key" (VLC: connecting lines) of part "id" of a 3D bar's data "xr"
        public static Vertex3ArrayEx st3dBarVll(DataItem xr, String id, String key)
        {
            Vertex3ArrayEx res = null;
            return xr != null && xr.get(new object[] { id, key }, ref res) ? res : null;
        }

        //===========================================================================
        // gVllExToVll
        //
        // appends the vertex arrays of "vllEx" to "vll"
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool gVllExToVll(ref Vertex2Array vll, ref Vertex2ArrayEx vllEx)
        {
            if (vll == null)
            {
                vll = new Vertex2Array();
            }
            CplNative.Vll(vll.m_pVll).l.AddRange(CplNative.Vll(vllEx.m_pVll).Copy().l);
            return true;
        }

        //===========================================================================
        // barType / normBarType / panelType / plateType / fplateType
        //
        // whether "e" is a bar, a norm part (DIN), a panel, a plate, a folded plate (its TYPE)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool barType(Ename e) { return isType(e, "BAR"); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool normBarType(Ename e) { return isType(e, "DIN"); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool panelType(Ename e) { return isType(e, "PANEL"); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool plateType(Ename e) { return isType(e, "PLATE"); }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool fplateType(Ename e) { return isType(e, "FPLATE"); }

        private static bool isType(Ename e, String type)
        {
            String t = "";
            return objectType(e, ref t) && t == type;
        }

        // entry "key" of the object data of type "type" of "e"
        internal static bool dataGet<T>(DtaType type, Ename e, object key, ref T val)
        {
            if (Ename.isNullOrEmpty(e))
            {
                return false;
            }
            DtaFilePointer ptr = DtaFilePointer.open(type, DtaFilePointer.kRead, e, null);
            bool res = ptr != null && ptr.get(key, ref val);
            DtaFilePointer.close(ref ptr);
            return res;
        }

        private static bool dataSet(DtaType type, Ename e, object key, object val)
        {
            DtaFilePointer ptr = DtaFilePointer.open(type, DtaFilePointer.kReadWrite, e, null);
            bool res = ptr != null && ptr.set(key, val);
            DtaFilePointer.close(ref ptr);
            return res;
        }
    }

    public partial class AttributeMgr
    {
        // the two-flag form the logic element settings call (both flags true); no caller tells
        // the second flag apart, so it gives the attributes as the one-flag form does
        public DataItem gen_from_cfg([MarshalAs(UnmanagedType.U1)] bool all, [MarshalAs(UnmanagedType.U1)] bool type)
        {
            return gen_from_cfg(all);
        }
    }
}

//////////////////////////////////////////////////////////////////////
//
// cpl: engine helpers under their LISP names, as the element and elevation dialogs call them
//
public static partial class cpl
{
    //===========================================================================
    // lst_key
    //
    // the entries of "lst" joined by "sep", e.g. { "FIELD", "A", "1" } -> "FIELD\A\1"
    public static String lst_key(object[] lst, String sep)
    {
        return lst == null ? "" : String.Join(sep, lst);
    }

    //===========================================================================
    // g_vl_geom
    //
    // 0 for an outline of straight segments, else the number of arc segments
    public static int g_vl_geom(VertexArray vl)
    {
        int arcs = 0;
        for (int i = 0; vl != null && i < vl.len(); i++)
        {
            if (vl.getVertex(i).bulg != 0.0)
            {
                arcs++;
            }
        }
        return arcs;
    }

    //===========================================================================
    // elevationType / elevationModel
    //
    // an elevation carries its SUBTYPE (DRAW, MODEL) in its elevation data, a building model
    // its GUID in its building data
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool elevationType(Ename e)
    {
        String subtype = "";
        return Main.dataGet(DtaType.dcnElevation, e, "SUBTYPE", ref subtype);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool elevationModel(Ename e)
    {
        String guid = "";
        return Main.dataGet(DtaType.dcnBuild, e, "GUID", ref guid);
    }

    //===========================================================================
    // ldrTxtHeff
    //
    // effective text height of leader settings "ldr": DIMTXT times DIMSCALE, each taken from the
    // drawing's variables where "ldr" holds none
    public static double ldrTxtHeff(DataItem ldr)
    {
        double txt = 0.0, scale = 0.0;
        if (ldr == null || !ldr.get("DIMTXT", ref txt))
            txt = Convert.ToDouble(Main.acadGetVar("DIMTXT") ?? 0.0);
        if (ldr == null || !ldr.get("DIMSCALE", ref scale))
            scale = Convert.ToDouble(Main.acadGetVar("DIMSCALE") ?? 1.0);
        return txt * scale;
    }

    //===========================================================================
    // dl_vl_base
    //
    // the named points of an outline's extents (Main.gVlPoint), name -> name
    public static DataItem dl_vl_base()
    {
        DataItem res = new DataItem();
        foreach (String x in new String[] { "0", "1", "2" })
            foreach (String y in new String[] { "0", "1", "2" })
                res.set(x + y, x + y);
        return res;
    }

    // no LogiKal project is available: the calculation program is not part of the stand-in
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool logi2ProjectAvailable(Ename project)
    {
        return false;
    }
}

namespace DalreLor
{
    // edit flags of the dialogs' number boxes (cplTextBox: NO_EMPTY 1, NO_ZERO 2, NO_NEG 4, AUTO_PREC 64);
    // no file holds their values: EAL a length (not empty, not zero, not negative), EAL0 zero allowed,
    // EAL2 negative allowed (not zero), EALS signed (zero and negative allowed), as the boxes they are set on take them
    public static class lEdit
    {
        public const int EAL = 71, EAL0 = 69, EAL2 = 67, EALS = 65;
    }

    // key parts of generic object data (DataItem.item) that order tables are kept under:
    // OBTREE0 the configured key (CLASS), OBTREE1 the object's own key (MODULE, as *OBJ_ORDER* is booked)
    public static class RwTblType
    {
        public const int OBTREE0 = (int)DataItem.item.CLASS, OBTREE1 = (int)DataItem.item.MODULE;
    }

    // display flags of a drawn item: 4 marks an element the view does not support (ElemDlg sets the same bit)
    public static class MarkType
    {
        public const int MarkElementNotSupported = 4;
    }

    public partial class Main
    {
        //===========================================================================
        // elemCalc / elemCalcSet / elemCalcGet
        //
        // the engine's calculation of an element (outlines of frame, sashes and fields from its
        // tree) is not rebuilt: the stand-in gives no outlines and reports no correction
        // (*ELEM_CALC* ERROR, FRAME or FIELD where a profile width was corrected); elemCalcSet
        // keeps a result for elemCalcGet
        static Vertex3ArrayEx s_elemCalc;

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool elemCalc(DataItem elem, ref DataItem calc, ref Vertex3ArrayEx vlla)
        {
            calc = new DataItem();
            vlla = new Vertex3ArrayEx();
            cfgSet(new object[] { "*ELEM_CALC*", "ERROR" }, "");
            return elem != null;
        }

        public static void elemCalcSet(DataItem calc, Vertex3ArrayEx vlla)
        {
            s_elemCalc = vlla;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool elemCalcGet(ref Vertex3ArrayEx vlla)
        {
            if (s_elemCalc == null || s_elemCalc.len() == 0)
            {
                return false;
            }
            vlla = s_elemCalc;
            return true;
        }

        // the element defaults that a reset puts in place of *ELEM*; the engine's defaults are not
        // rebuilt: only the view (VIEW 0), which the element dialogs read unchecked
        // (ElemDlg_Elevation.admin_defaults), the dialogs take their presets
        public static DataItem elemUpd2011()
        {
            DataItem res = new DataItem();
            res.set("VIEW", 0);
            return res;
        }

        //===========================================================================
        // elemAxisColinear / elemAxisDloSet
        //
        // the axes of field "tree" collinear with "axis" rest on the element calculation, which
        // the stand-in does not make: none
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool elemAxisColinear(ref String[] axes, DataItem elem, String tree, String axis)
        {
            axes = new String[0];
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        // the parallel "axes" of field "tree" (DLO) divide the length "len" into equal clear
        // openings, each axis as wide as its B0: their DIVIDE (share of len at the axis' middle)
        // in "elem" and in the element settings *ELEM*; "colin": their collinear axes alike.
        // Without a length (the dialogs measure it on elemCalc's outlines, which the stand-in
        // does not give) the widths count as nought: the shares split the field evenly
        public static bool elemAxisDloSet(DataItem elem, String tree, double len, String[] axes, [MarshalAs(UnmanagedType.U1)] bool colin)
        {
            if (elem == null || axes == null || axes.Length == 0)
            {
                return false;
            }
            double[] b0 = new double[axes.Length];
            double open = 1.0;
            for (int i = 0; i < axes.Length && len > 0.0; i++)
            {
                elem.get(new object[] { "FIELD", tree, "AXIS", axes[i], "B0" }, ref b0[i]);
                b0[i] /= len;
                open -= b0[i];
            }
            open /= axes.Length + 1;
            double pos = 0.0;
            for (int i = 0; i < axes.Length; i++)
            {
                pos += open + b0[i] / 2.0;
                String[] same = new String[0];
                if (colin)
                {
                    elemAxisColinear(ref same, elem, tree, axes[i]);
                }
                foreach (String ax in CplArray.Append(same, axes[i]))
                {
                    elem.set(new object[] { "FIELD", tree, "AXIS", ax, "DIVIDE" }, pos);
                    cfgSet(new object[] { "*ELEM*", "FIELD", tree, "AXIS", ax, "DIVIDE" }, pos);
                }
                pos += b0[i] / 2.0;
            }
            return true;
        }

        //===========================================================================
        // gVlPoint
        //
        // point "name" of the extents of "vl": two digits for x and y, 0 min, 1 middle, 2 max
        // (cpl.dl_vl_base lists the names), e.g. "00" lower left, "11" centre, "20" lower right
        public static Point3d gVlPoint(VertexArray vl, String name)
        {
            System.Collections.ArrayList ext = gVlExtmax(vl);
            if (ext.Count != 2 || name == null || name.Length != 2)
            {
                return null;
            }
            Point3d p0 = (Point3d)ext[0], p1 = (Point3d)ext[1];
            return new Point3d(p0.x + (p1.x - p0.x) * (name[0] - '0') / 2.0, p0.y + (p1.y - p0.y) * (name[1] - '0') / 2.0, p0.z);
        }

        //===========================================================================
        // elevationOutlInverseMtx
        //
        // mirroring of an elevation at the vertical middle of its outline "outl" (the other view)
        public static void elevationOutlInverseMtx(ref Matrix3d mtx, VertexArray outl)
        {
            System.Collections.ArrayList ext = gVlExtmax(outl);
            double cx = ext.Count == 2 ? (((Point3d)ext[0]).x + ((Point3d)ext[1]).x) / 2.0 : 0.0;
            mtx = new Matrix3d();
            double[] e = CplNative.MtxOfM(mtx);
            e[0] = -1.0;
            e[3] = 2.0 * cx;
        }

        //===========================================================================
        // elevations: the objects of the dictionary CPL_BIM, their project (PROJECT), drawn
        // objects (DRAW) and model objects (BIM) in their elevation data (Logi)
        static Ename[] elevations(Func<DtaFilePointer, bool> take)
        {
            List<Ename> res = new List<Ename>();
            foreach (Ename e in objDictDir("CPL_BIM"))
            {
                DtaFilePointer ptr = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kRead, e, null);
                if (ptr != null && take(ptr))
                {
                    res.Add(e);
                }
                DtaFilePointer.close(ref ptr);
            }
            return res.ToArray();
        }

        // the drawn elevations of "project" (a FRONT keeps its own view and is left out)
        public static Ename[] elevationDrawObjects(Ename project)
        {
            return elevations(ptr =>
            {
                Ename prj = null;
                String subtype = "";
                ptr.get("SUBTYPE", ref subtype);
                return ptr.get("PROJECT", ref prj) && prj.Equals(project) && subtype != "FRONT";
            });
        }

        // the elevation "e" moved to "project"
        public static Ename elevationMove(Ename e, Ename project)
        {
            if (Ename.isNullOrEmpty(e) || Ename.isNullOrEmpty(project))
            {
                return e;
            }
            dataSet(DtaType.Logi, e, "PROJECT", project);
            dataSet(DtaType.SERVER, e, "PROJECT", project);
            return e;
        }

        // a copy of the elevation "e" in "project": a new object of CPL_BIM with its data
        public static Ename elevationCopy(Ename e, Ename project)
        {
            if (Ename.isNullOrEmpty(e))
            {
                return e;
            }
            Ename copy = dictObj(new String[] { "CPL_BIM", Guid.NewGuid().ToString("N") }, true);
            foreach (DtaType type in new DtaType[] { DtaType.Logi, DtaType.SERVER })
            {
                DtaFilePointer src = DtaFilePointer.open(type, DtaFilePointer.kRead, e, null);
                DataItem data = src == null ? null : src.get(null);
                DtaFilePointer.close(ref src);
                if (data != null)
                {
                    dataSet(type, copy, null, data);
                }
            }
            dataSet(DtaType.Logi, copy, "DRAW", new Ename[0]);
            return elevationMove(copy, project);
        }

        // the elevations that nothing is drawn or modelled from lose their data (and so their place in the list)
        public static void elevationPurge()
        {
            foreach (Ename e in elevations(ptr =>
            {
                Ename[] draw = new Ename[0], bim = new Ename[0];
                ptr.get("DRAW", ref draw);
                ptr.get("BIM", ref bim);
                return draw.Length == 0 && bim.Length == 0;
            }))
            {
                dataSet(DtaType.Logi, e, null, null);
                dataSet(DtaType.SERVER, e, null, null);
            }
        }

        // the elevations by project and TAG: project -> tag -> elevation
        public static DataItem elevationMap()
        {
            DataItem res = new DataItem();
            foreach (Ename e in objDictDir("CPL_BIM"))
            {
                Ename prj = null;
                String tag = "";
                if (dataGet(DtaType.Logi, e, "PROJECT", ref prj) && dataGet(DtaType.Logi, e, "TAG", ref tag))
                {
                    res.set(new object[] { prj, tag }, e);
                }
            }
            return res;
        }

        //===========================================================================
        // the engine's build-up of elevations (bars and panels from the element calculation,
        // assembly groups, renumbering, the builds handed out to lots) and the link to the
        // window calculation program (logi2) are not rebuilt: plain stand-ins that find no bars
        // or panels and change nothing
        public static DataItem elevationPanelMap(Ename e) { return new DataItem(); }

        public static Ename[] elevationBars(Ename e) { return new Ename[0]; }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool elevationBarsChk(Ename e) { return elevationBars(e).Length > 0; }

        public static void bgrElevationMap(Ename e) { }

        public static void frontBuildRenumberInit(Ename e) { }

        public static void elevationBuildChk(Ename e) { }

        public static void elevationBuildDistribute(String guid) { }

        public static void elevationBuildReset(Ename e) { }

        public static void logi2ElevationNew(Ename e, String guid) { }

        public static void logi2ElevationSetNbr(String project, String elevation, int nbr) { }

        // the fronts and elements of the drawing (objects of TYPE FRONT / ELEM)
        public static Ename[] buildFrontAll() { return Array.FindAll(CplNative.Enames(), e => isType(e, "FRONT")); }

        public static Ename[] elemAll() { return Array.FindAll(CplNative.Enames(), e => isType(e, "ELEM")); }

        // buildPositionNew / Reg / Rem / Chk: Main.Dimensions.cs

        //===========================================================================
        // xrMod
        //
        // sets entry "key" of the extended record of "e" to the value of "val"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool xrMod(Ename e, object[] key, DataItem val)
        {
            object v = null;
            return val != null && val.get<object>(null, ref v) && dataSet(DtaType.XR, e, key, v);
        }
    }
}
