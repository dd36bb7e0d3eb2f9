using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace DalreLor
{
    // one entry of the drawing's scale list
    public struct ScaleDefinition
    {
        public String m_name;

        public double m_scale;
    }

    //////////////////////////////////////////////////////////////////////
    //
    // engine API: drawing tables, data files, strings
    //
    public partial class Main
    {
        //===========================================================================
        // drawing tables and variables
        //
        // entry "name" of symbol table "table" (DXF group codes: 0 type, 2 name, 62 colour; a text
        // style its groups), null if none
        public static DataItem tblsearch(String table, String name)
        {
            if (String.Equals(table, "STYLE", StringComparison.OrdinalIgnoreCase))
            {
                return CplNative.TxtStyle(name);
            }
            if (!String.Equals(table, "LAYER", StringComparison.OrdinalIgnoreCase) || CplNative.LayerColor(name) < 0)
            {
                return null;
            }
            return CplNative.Assoc(0, table, 2, name, 62, (int)CplNative.LayerColor(name));
        }

        // objects in the dictionary of "obj" (a dictionary path or an object)
        public static Ename[] objDictDir(object obj)
        {
            String path = obj is Ename ? "ENAME:" + ((Ename)obj).e0 + ":" + ((Ename)obj).e1 : Convert.ToString(obj);
            return CplNative.DictList(path, null).Values.ToArray();
        }

        // the drawing's scale list (system variable SCALELIST: "name=scale;...")
        public static ScaleDefinition[] acadScaleList()
        {
            String list = Convert.ToString(acadGetVar("SCALELIST"));
            List<ScaleDefinition> res = new List<ScaleDefinition>();
            foreach (String s in list.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                String[] p = s.Split('=');
                res.Add(new ScaleDefinition { m_name = p[0], m_scale = double.Parse(p[1], CultureInfo.InvariantCulture) });
            }
            return res.ToArray();
        }

        // dimension styles of the drawing
        public static String[] acad_dimstyles([MarshalAs(UnmanagedType.U1)] bool all)
        {
            return new String[] { Convert.ToString(acadGetVar("DIMSTYLE")) };
        }

        public static String[] acad_dimstyles()
        {
            return acad_dimstyles(false);
        }

        public static lFormat lunits()
        {
            return (lFormat)Convert.ToInt32(acadGetVar("LUNITS"));
        }

        // dimension text height: DIMTXT * DIMSCALE
        public static double dim_htxt()
        {
            return Convert.ToDouble(acadGetVar("DIMTXT")) * Convert.ToDouble(acadGetVar("DIMSCALE"));
        }

        // dash lengths of line type "ltype" (configuration *LTYPE* ltype; CONTINUOUS: none)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool lineTypeGet(String ltype, ref double[] dashes)
        {
            if (String.Equals(ltype, "CONTINUOUS", StringComparison.OrdinalIgnoreCase))
            {
                dashes = new double[0];
                return true;
            }
            return cfgGet(new object[] { "*LTYPE*", ltype }, ref dashes);
        }

        // colour entry COLOR (colour index or Color) of "data"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool colorFromData(ref Color color, DataItem data)
        {
            return data != null && data.get("COLOR", ref color);
        }

        //===========================================================================
        // registry: value "key" of application "app" (HKEY_CURRENT_USER\Software\<app>)
        public static String regRead(String app, String key)
        {
            object v = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\" + app, key, null);
            return v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        //===========================================================================
        // d_bread / d_bwrite
        //
        // data item file (the configuration store's format)
        public static DataItem d_bread(object ptr, String file)
        {
            return File.Exists(file) ? CplNative.ReadItem(file) : null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool d_bwrite(object ptr, String file, DataItem data)
        {
            if (data == null || String.IsNullOrEmpty(file))
            {
                return false;
            }
            CplNative.WriteItem(file, data);
            return true;
        }

        // keys under "key" of the element data / of the records of "ptr"
        public static object[] elemDir(object key)
        {
            return CplNative.Keys(CplNative.Walk(CplNative.FileRoot("ELEM"), key, false));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool xrDir(DtaFilePointer ptr, object key, ref object[] keys)
        {
            return ptr != null && ptr.dir(key, ref keys);
        }

        //===========================================================================
        // strings
        //
        // leading number of "s" as C's atof reads it (invariant or with decimal comma; "10.00°" gives 10), 0 if none
        public static double cplAtoF(String s)
        {
            double d;
            Match m = Regex.Match(s ?? "", @"^\s*[+-]?(\d+([.,]\d*)?|[.,]\d+)([eE][+-]?\d+)?");
            return m.Success && double.TryParse(m.Value.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0.0;
        }

        // "s" as a valid symbol name: characters the drawing does not allow become '_'
        public static String strName(String s)
        {
            if (s == null)
            {
                return null;
            }
            char[] c = s.Trim().ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if ("<>/\\\":;?*|,=`".IndexOf(c[i]) >= 0)
                {
                    c[i] = '_';
                }
            }
            return new String(c);
        }

        // designation of label "s" (the catalogue's, else "s")
        public static String dLabel(String s, String lang)
        {
            return s == null ? null : bezGet(s, lang);
        }

        public static String dLabel(String s)
        {
            return dLabel(s, null);
        }

        //===========================================================================
        // vertex arrays
        //
        // counter-clockwise orientation; true if "vl" was turned
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gVlOrientSet(ref VertexArray vl)
        {
            VertexArray n = gVlNormal(vl, true);
            bool turned = n.len() > 0 && vl.len() > 0 && !CplNative.Same(n.getVertex(0).p1, vl.getVertex(0).p1);
            if (turned)
            {
                vl.revert();
            }
            return turned;
        }

        // rectangle of the extents of "vl", grown by "d"
        public static VertexArray gVlExtrect(VertexArray vl, double d)
        {
            System.Collections.ArrayList ext = gVlExtmax(vl, d);
            if (ext.Count < 2)
            {
                return new VertexArray();
            }
            Point3d lo = (Point3d)ext[0], hi = (Point3d)ext[1];
            return gOutline(0, lo.asVector(), new double[] { hi.x - lo.x, hi.y - lo.y });
        }
    }
}
