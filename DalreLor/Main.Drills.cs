using System;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API used by the hole, region, drill and scord dialogs
    //
    public partial class Main
    {
        //
        // drillGen
        //
        // generic data of a drill from the drill menu "menu" (*HZ_DRILL*): a copy of the menu
        // with TYPE DRILL, so that a contour made from it counts as a drill
        public static DataItem drillGen(DataItem menu)
        {
            DataItem gen = new DataItem(menu);
            gen.set("TYPE", "DRILL");
            return gen;
        }

        //
        // gOutlAvll
        //
        // regions of the outline described by "outl"; the engine's outline generator is not
        // part of the stand-in engine: it gives no regions
        public static Vertex2ArrayEx gOutlAvll(DtaFilePointer outl)
        {
            return new Vertex2ArrayEx();
        }

        //
        // gRndUnit
        //
        // "val" (in unit "unit") rounded to "prec" decimals of a millimetre
        public static double gRndUnit(double val, int prec, lUnit unit)
        {
            double f = CplNative.UnitMm(unit);
            return f == 0.0 ? Math.Round(val, prec) : Math.Round(val * f, prec) / f;
        }

        //
        // pipeDir / pipePropSearch
        //
        // entries of the pipe catalogue (configuration *ATH_PIPE*, the tree PipeDlg shows) below "path", null if none
        public static object[] pipeDir(object path)
        {
            object[] keys = null;
            return cfgDir(new object[] { "*ATH_PIPE*", path }, ref keys) ? keys : null;
        }

        // entry "prop" of the catalogue folder "stack" or, where it has none, of the nearest
        // folder above it (null if no folder has it)
        public static DataItem pipePropSearch(string[] stack, string prop)
        {
            for (int n = stack.Length; n >= 0; n--)
            {
                string[] path = new string[n];
                Array.Copy(stack, path, n);
                CplNative.Node d = CplNative.Walk(CplNative.Cfg, new object[] { "*ATH_PIPE*", path, prop }, false);
                if (d != null)
                    return CplNative.Wrap(d.Copy());
            }
            return null;
        }

        //
        // matCreate
        //
        // material "mat" in the materials (configuration *MAT*), with its name as label where
        // it is new
        public static bool matCreate(string mat, bool layer, bool hatch)
        {
            if (cfgGet(new object[] { "*MAT*", mat }) == null)
                return cfgSet(new object[] { "*MAT*", mat, "LABEL" }, mat);
            return true;
        }

        //
        // drillNdLst / drillDiameter
        //
        // nominal sizes of the thread type "type" in the drill norm tables (Main.drillNormData:
        // type -> ND -> size -> fit), null if the tables have none
        public static object[] drillNdLst(string type)
        {
            object[] keys = null;
            DataItem norm = drillNormData();
            return norm != null && norm.getKeyList(ref keys, new object[] { type, "ND" }) ? keys : null;
        }

        // diameter of size "nd" of type "type" for the fit "fit" (Fein, Mittel, GROB, Kern; ""
        // the nominal diameter D), 0 if the tables have none
        public static double drillDiameter(string type, string nd, string fit)
        {
            double d = 0.0;
            DataItem norm = drillNormData();
            if (norm != null)
                norm.get(new object[] { type, "ND", nd, fit == "" ? "D" : fit }, ref d);
            return d;
        }

        //
        // drillGen1
        //
        // generic data of one part of the drill "data": DRILL the drill itself, TOP / BOT its sink
        // at the top / bottom, the norm part DIN00074 named by TOP_NRM / BOT_NRM
        public static DataItem drillGen1(DataItem data, string part)
        {
            if (part == "DRILL")
                return drillGen(data);
            string nam = "";
            if (data != null)
                data.get(part + "_NRM", ref nam);
            DataItem gen = new DataItem();
            gen.set("TYPE", "DIN");
            gen.set("GRP", "DIN00074");
            gen.set("NAM", nam);
            return gen;
        }

        //
        // normObjStack / normDinIso
        //
        // path of the norm part "din" (TYPE DIN, GRP, NAM) in the norm catalogue (normGet)
        public static bool normObjStack(DataItem din, ref string[] stack)
        {
            string grp = "", nam = "";
            if (din == null || !din.get("GRP", ref grp) || !din.get("NAM", ref nam))
                return false;
            stack = new string[] { grp, nam };
            return true;
        }

        // ISO designation of the norm part "din" (entry ISO of its catalogue entry), "" if none
        public static string normDinIso(DataItem din)
        {
            string[] stack = new string[0];
            string iso = "";
            if (normObjStack(din, ref stack))
                cfgGet(new object[] { "*NORM*", stack, "ISO" }, ref iso);
            return iso;
        }

        public static GdxInterface gdx_image_drill(DtaFilePointer obj, DtaFilePointer parm)
        {
            return new GdxInterface();
        }

        //
        // gVllRegionsPrepare / gRegStatik
        //
        // the loops of "vll" that hold vertices, each closed, ready for gVllRegions
        public static Vertex2Array gVllRegionsPrepare(ref Vertex2Array vll)
        {
            Vertex2Array loops = new Vertex2Array();
            for (int i = 0; i < vll.len(); i++)
            {
                VertexArray vl = vll.getVertexArray(i);
                if (vl.len() > 0)
                    loops.append(vl.isClosed() ? vl : vl.close());
            }
            return loops;
        }

        // section values of the region "reg" (first loop the outline, the others its holes):
        // A the area
        public static DataItem gRegStatik(Vertex2Array reg)
        {
            double a = 0.0;
            for (int i = 0; i < reg.len(); i++)
                a += (i == 0 ? 1.0 : -1.0) * areaOf(reg.getVertexArray(i));
            DataItem stk = new DataItem();
            stk.set("A", a);
            return stk;
        }

        //
        // OutlineInit / atetypes
        //
        // the outline menu (*OUTL*) after the engine's initialisation
        public static void OutlineInit(ref DataItem outl)
        {
            dlOutlInit();
            outl = cfgGet("*OUTL*") ?? new DataItem();
        }

        // the object types with their titles (configuration section *ATETYPES*)
        public static DataItem atetypes()
        {
            return cfgGet("*ATETYPES*") ?? new DataItem();
        }

        //
        // panelBlechGen / panelFoGen / hzFoInit (sheetCsD0: Main.Dimensions.cs)
        //
        // generic data of a sheet (BLECH) / foil (FOLIE) layer of material "mat", thickness "d"
        public static DataItem panelBlechGen(string mat, double d, string label)
        {
            return layerGen("BLECH", mat, d, label);
        }

        public static DataItem panelFoGen(string mat, double d, string label)
        {
            return layerGen("FOLIE", mat, d, label);
        }

        private static DataItem layerGen(string type, string mat, double d, string label)
        {
            DataItem gen = new DataItem();
            gen.set("TYPE", type);
            gen.set("MAT", mat);
            gen.set("D", d);
            gen.set("LABEL", label);
            return gen;
        }

        // the foil menu (*HZ_FOLIE*) present in the configuration
        public static void hzFoInit()
        {
            if (cfgGet("*HZ_FOLIE*") == null)
                cfgSet("*HZ_FOLIE*", new DataItem());
        }

        //
        // wallInit / type_key / obj_key
        //
        // fills in the missing keys of the wall data "obj": NAME, LABEL, ORDER and INSUNIT
        public static void wallInit(DtaFilePointer obj)
        {
            foreach (string key in new string[] { "NAME", "LABEL", "ORDER" })
                if (obj.get(new object[] { "", key }) == null)
                    obj.set(new object[] { "", key }, "");
            int u = 0;
            if (!obj.get(new object[] { "", "INSUNIT" }, ref u))
                obj.set(new object[] { "", "INSUNIT" }, acadUnitGet());
        }

        // key variants of objKey: the type's order key and the object's (as object_base.WRDOC)
        public const int type_key = (int)object_base.WRDOC.ID;
        public const int obj_key = (int)object_base.WRDOC.KID;

        //
        // gdx_image_hole
        //
        // preview of the contours of a part; the engine's renderer is not rebuilt, the stand-in
        // hands back an empty display list
        public static GdxInterface gdx_image_hole(DtaFilePointer obj, DtaFilePointer parm)
        {
            return new GdxInterface();
        }
    }
}

namespace DalreLor
{
    // Kennungen der Normteil-Bohrungen: Ansichten (wie die Ansichtsnummern der Dialoge) und Gewinde
    public static class DataDefine
    {
        public enum normob_drill_views { kLeft2d = 0, kTop2d = 1, kFront2d = 2, kIso3d = 3, kRight2d = 32, kBottom2d = 33, kBack2d = 34 }

        public enum normob_drill_thread { kNone = 0, kFIN = 1, kMED = 2, kINT = 3, kBGR = 4 }
    }

    // Rueckgabewerte der Dialoge an ihren Aufrufer: abgebrochen, Ok, und was er danach tun soll
    // (in der Zeichnung waehlen, neu anlegen, einfuegen, leeren)
    public enum Dialog_Result { kCancel = 0, kOk = 1, kDrill = 2, kNew = 3, kInsert = 4, kClear = 5 }

    // Schluesselvarianten der Objektdaten (Main.objKey): Bestell-ID und Katalog-ID
    public static class object_base
    {
        public enum WRDOC { ID = 3, KID = 4 }
    }
}

public static partial class cpl
{
    public static class dlg
    {
        // Reiter eines Dialogs in ihrer Reihenfolge
        public enum tabsel { kMain, kSub, kAdmin }
    }
}
