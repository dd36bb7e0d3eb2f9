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

    // no LogiKal project is available: the calculation program is not part of the stand-in
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool logi2ProjectAvailable(Ename project)
    {
        return false;
    }
}
