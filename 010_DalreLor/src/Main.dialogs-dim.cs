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
                return Array.IndexOf(acad_dimstyles(true), name) >= 0 ? name : null;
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

    public partial class AttributeMgr
    {
        // attributes into the configuration
        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_save()
        {
            return Main.cfgSet((object)m_section, m_data);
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

    // Maßstabsliste der Zeichnung: Name -> Faktor
    public static DataItem acad_scales1()
    {
        DataItem res = new DataItem();
        foreach (ScaleDefinition s in Main.acadScaleList())
        {
            res.set(s.m_name, s.m_scale);
        }
        return res;
    }

    // Name des Maßstabs mit Faktor scale ("" wenn keiner)
    public static string acad_scale_search(double scale)
    {
        double rndl = 1.0E-06;
        foreach (ScaleDefinition s in Main.acadScaleList())
        {
            if (Math.Abs(s.m_scale - scale) <= rndl * Math.Max(1.0, Math.Abs(scale))) return s.m_name;
        }
        return "";
    }

    // Maßstab als Text, 0.02 -> "1:50", 5 -> "5:1"
    public static string str_fromscale(double scale)
    {
        if (scale <= 0) return "";
        if (scale < 1.0) return "1:" + (1.0 / scale).ToString("0.##", CultureInfo.InvariantCulture);
        return scale.ToString("0.##", CultureInfo.InvariantCulture) + ":1";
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
