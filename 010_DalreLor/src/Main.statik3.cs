using System;
using System.Runtime.InteropServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API used by the panel dialogs (PanelEditDlg, PanelSealSelectDlg)
    //
    public partial class Main
    {
        //
        // matEdgeEnable
        //
        // true if the material "mat" takes edges: the first entry of its path that has
        // properties lists edge types (as PanelEditDlg reads them for a layer)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool matEdgeEnable(String mat)
        {
            if (mat == null || mat.Length == 0) return false;
            MatMgr matMgr = new MatMgr();
            MatProp prop = new MatProp();
            foreach (String m in matMgr.matPath(mat))
                if (matMgr.propGet(m, ref prop)) break;
            return prop.edge != null && prop.edge.Length > 0;
        }

        // bending radius of a sheet from its generic data (R), as sheetCsD0 gives the thickness
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool sheetCsR0(ref double r0, DataItem gen)
        {
            return gen != null && gen.get("R", ref r0);
        }

        // material of a sheet from its generic data
        public static String sheetCsMat0(DataItem gen)
        {
            String mat = "";
            if (gen != null) gen.get("MAT", ref mat);
            return mat;
        }

        // generic data of a sheet reduced to what a panel layer keeps; the stand-in engine keeps
        // the data whole
        public static void sheetCsGenRed(ref DataItem gen)
        {
        }

        // data of the spacer block (*HZ_KLOTZ*) as the configuration holds it
        public static DataItem hzKlInit()
        {
            return Main.cfgGet("*HZ_KLOTZ*");
        }

        //
        // panelSandwichGet
        //
        // layer numbers of the panel "obj" that hold a sandwich (SW_T, SW_D and SW_ANG stored)
        public static int[] panelSandwichGet(Ename obj)
        {
            int[] res = new int[0];
            DtaFilePointer fp = DtaFilePointer.open(DtaType.ATH_ST3D, DtaFilePointer.kRead, obj);
            object[] sns = new object[0];
            if (fp != null) fp.dir("SN", ref sns);
            Array.Sort(sns);
            foreach (object snr in sns)
            {
                double v = 0.0;
                if (fp.get(new object[] { "SN", snr, "SW_T" }, ref v) && fp.get(new object[] { "SN", snr, "SW_D" }, ref v)
                    && fp.get(new object[] { "SN", snr, "SW_ANG" }, ref v))
                    res = CplArray.Append(res, Convert.ToInt32(snr));
            }
            DtaFilePointer.close(ref fp);
            return res;
        }

        //
        // panelSeal
        //
        // seal of a panel edge: gap SZR, glass insets GE1 / GD1, second gap SZR2, under the name
        // "name" (the seal type); the data is handed back in a temporary data file
        public static DtaFilePointer panelSeal(ref String name, double szr, double ge1, double gd1, double szr2)
        {
            if (name == null) name = "";
            DataItem seal = new DataItem();
            seal.set("NAME", name);
            seal.set("SZR", szr);
            seal.set("GE1", ge1);
            seal.set("GD1", gd1);
            seal.set("SZR2", szr2);
            return DtaFilePointer.open(DtaType.kTemporary, DtaFilePointer.kReadWrite, seal);
        }

        // the library object "name" refers (REF) to an ATE object
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ateRefp(String name)
        {
            return lobjRefType(name) == "ATE";
        }

        // the library object "name" refers (REF) to a library entry
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool libRefp(String name)
        {
            return lobjRefType(name) == "LIB";
        }

        private static String lobjRefType(String name)
        {
            String r = "";
            DtaFilePointer ptr = DtaFilePointer.lobjOpen(name, null, DtaFilePointer.kRead);
            if (ptr != null) ptr.get("REF", ref r);
            DtaFilePointer.close(ref ptr);
            return r;
        }
    }
}

namespace DalreLor.Extensions
{
    // array helpers the panel dialog calls on its arrays (each gives the changed copy)
    public static class ArrayEditExtensions
    {
        public static T[] Remove<T>(this T[] arr, T elem)
        {
            return CplArray.Remove(arr, elem);
        }

        public static T[] RemoveAt<T>(this T[] arr, int pos)
        {
            return CplArray.RemoveAt(arr, pos);
        }

        public static T[] InsertAt<T>(this T[] arr, int pos, T elem)
        {
            return CplArray.InsertAt(arr, pos, elem);
        }

        public static T[] Reverse<T>(this T[] arr)
        {
            return CplArray.Reverse(arr);
        }
    }
}

//////////////////////////////////////////////////////////////////////
//
// cpl helpers of the panel dialogs
//
public static partial class cpl
{
    // version of the program, stored as VERS in the data it writes
    public static string version()
    {
        return typeof(cpl).Assembly.GetName().Version.ToString();
    }
}
