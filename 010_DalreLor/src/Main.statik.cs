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
