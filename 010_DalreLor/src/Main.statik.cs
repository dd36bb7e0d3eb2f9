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
        // gVllExToVll
        //
        // the regions of "src" without their extra data into "dst"
        public static unsafe void gVllExToVll(ref Vertex2Array dst, ref Vertex2ArrayEx src)
        {
            dst = new Vertex2Array();
            CplNative.Vll(dst.m_pVll).l = CplNative.Vll(src.m_pVll).Copy().l;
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
        // entries of the pipe catalogue (configuration *PIPE*) below "path", null if none
        public static object[] pipeDir(object path)
        {
            object[] keys = null;
            return cfgDir(new object[] { "*PIPE*", path }, ref keys) ? keys : null;
        }

        // entry "prop" of the catalogue folder "stack" or, where it has none, of the nearest
        // folder above it (null if no folder has it)
        public static DataItem pipePropSearch(string[] stack, string prop)
        {
            for (int n = stack.Length; n >= 0; n--)
            {
                string[] path = new string[n];
                Array.Copy(stack, path, n);
                CplNative.Node d = CplNative.Walk(CplNative.Cfg, new object[] { "*PIPE*", path, prop }, false);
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
        // gdx_image_hole
        //
        // preview of the contours of a part; the engine's renderer is not rebuilt, the stand-in
        // hands back an empty display list
        public static GdxInterface gdx_image_hole(DtaFilePointer obj, DtaFilePointer parm)
        {
            return new GdxInterface();
        }
    }

    public partial class Point3d
    {
        // the typed overload that Equals(object) hands on to: the same coordinates
        public bool Equals(Point3d p)
        {
            return !ReferenceEquals(p, null) && x == p.x && y == p.y && z == p.z;
        }
    }
}
