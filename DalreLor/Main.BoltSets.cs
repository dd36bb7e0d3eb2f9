using System;
using System.Collections.Generic;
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

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // norm catalogue (*NORM*) as the bolt set dialog (ScordDlg) reads it: a norm part (TYPE DIN)
    // names its catalogue entry by STACK; an entry lists its sizes under ND and the parts that
    // complete its bolt set under SCORD (name -> STACK)
    //
    public partial class Main
    {
        // writes "val" to the catalogue entry "path"
        public static bool normSet(object path, object val)
        {
            List<object> p = new List<object> { "*NORM*" };
            p.AddRange(CplNative.PathOf(path));
            return cfgSet(p.ToArray(), val);
        }

        // catalogue entry of the norm part "part", null if it is none
        private static DataItem normEntry(DataItem part)
        {
            String type = "";
            String[] stack = new String[0];
            if (part == null || !part.get("TYPE", ref type) || type != "DIN" || !part.get("STACK", ref stack) || stack.Length == 0)
                return null;
            return normGet(stack);
        }

        // true if "part" is a norm part of the catalogue; "lst" the names of the parts of its bolt set
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool normScordp(DataItem part, ref String[] lst)
        {
            DataItem entry = normEntry(part);
            object[] keys = new object[0];
            if (entry != null) entry.getKeyList(ref keys, "SCORD");
            lst = Array.ConvertAll(keys, k => Convert.ToString(k));
            return entry != null;
        }

        // catalogue stacks of the parts of the bolt set of "part"
        public static void normScordStacks(DataItem part, ref String[][] stacks)
        {
            String[] lst = new String[0];
            List<String[]> res = new List<String[]>();
            DataItem entry = normEntry(part);
            if (normScordp(part, ref lst))
                foreach (String nam in lst)
                {
                    String[] stack = new String[0];
                    if (entry.get(new object[] { "SCORD", nam, "STACK" }, ref stack)) res.Add(stack);
                }
            stacks = res.ToArray();
        }

        // nominal size (ND) of the part "part"
        public static String normNdNdx(DataItem part)
        {
            String nd = "";
            if (part != null) part.get("ND", ref nd);
            return nd;
        }

        // true if the catalogue entry of "part" has the size "ndRef"; "nd" takes it
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool normNdSearch(ref String nd, DataItem part, String ndRef)
        {
            DataItem entry = normEntry(part);
            if (entry == null || ndRef == null || ndRef.Length == 0 || entry.get(new object[] { "ND", ndRef }) == null)
                return false;
            nd = ndRef;
            return true;
        }

        // drill menu data (*HZ_DRILL*) for the nominal size "nd": the thread type of the drill
        // norm tables that lists the size
        public static DataItem drillNdSearch(String nd)
        {
            DataItem hz = cfgGet("*HZ_DRILL*") ?? new DataItem();
            hz.set("ND", nd);
            object[] types = new object[0];
            DataItem norm = drillNormData();
            if (norm != null) norm.getKeyList(ref types);
            foreach (object t in types)
            {
                object[] nds = drillNdLst(Convert.ToString(t));
                if (nds != null && Array.IndexOf(nds, nd) != -1)
                {
                    hz.set("DIN_TYPE", Convert.ToString(t));
                    break;
                }
            }
            return hz;
        }

        // a bolt set record "val" (TYPE SCORD) gets its part list BT
        public static void scordInit(DtaFilePointer val)
        {
            if (val != null && val.get("BT") == null)
                val.set("BT", new DataItem());
        }

        // The engine's preview renderer is not part of the stand-in engine (as gdx_image_drill):
        // the bolt set's image stays empty.
        public static GdxInterface gdx_image_scord(DtaFilePointer obj, DtaFilePointer parm)
        {
            return new GdxInterface();
        }
    }

    //
    // FCN_LST: norm part functions of the bolt set dialog
    //
    public static class FCN_LST
    {
        // the part "part" as the preset of the norm part choice (*NORM_PARM* NORM)
        public static void normVorgabe(DataItem part)
        {
            Main.cfgSet(new object[] { "*NORM_PARM*", "NORM" }, part);
        }

        // the bolt set "obj" rebuilt from its norm: part 0 stays, the parts of its bolt set
        // (catalogue SCORD) follow in its size; false if part 0 has no bolt set
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool scordReset(ref DataItem obj)
        {
            DataItem part = obj == null ? null : obj.get(new object[] { "BT", 0, "BT" });
            String[][] stacks = new String[0][];
            Main.normScordStacks(part, ref stacks);
            if (stacks.Length == 0)
                return false;
            DataItem bt = new DataItem();
            bt.set(0, obj.get(new object[] { "BT", 0 }));
            for (int i = 0; i < stacks.Length; i++)
            {
                DataItem din = new DataItem();
                din.set("TYPE", "DIN");
                din.set("STACK", stacks[i]);
                din.set("ND", Main.normNdNdx(part));
                bt.set(new object[] { i + 1, "BT" }, din);
            }
            obj.set("BT", bt);
            return true;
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
