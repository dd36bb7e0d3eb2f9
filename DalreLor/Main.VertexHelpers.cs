using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API: units, drawing variables, object data, labels, vertex helpers
    //
    public partial class Main
    {
        //===========================================================================
        // acad_unit_cv
        //
        // converts "val" from unit "from" to unit "to" (undefined / current: the drawing's units)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool acad_unit_cv(ref double val, lUnit from, lUnit to)
        {
            double f = CplNative.UnitMm(from), t = CplNative.UnitMm(to);
            if (f == 0.0 || t == 0.0)
            {
                return false;
            }
            val = val * f / t;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool acad_unit_cv(ref double val, lUnit from)
        {
            return acad_unit_cv(ref val, from, lUnit.kUnitsCurrent);
        }

        //===========================================================================
        // acadGetVar / acadSetVar
        //
        // system variables of the drawing (null for an unknown name)
        public static object acadGetVar(String name)
        {
            return CplNative.GetVar(name);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool acadSetVar(String name, object val)
        {
            return CplNative.SetVar(name, val);
        }

        //
        // objUpd
        //
        // redraws object "e" after its data changed; the stand-in host draws nothing
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool objUpd(Ename e)
        {
            return !Ename.isNullOrEmpty(e);
        }

        //===========================================================================
        // lobjDir
        //
        // keys under "key" of the object data "ptr" (null if none)
        public static object[] lobjDir(DtaFilePointer ptr, object key)
        {
            object[] keys = null;
            return ptr != null && ptr.dir(key, ref keys) ? keys : null;
        }

        //
        // objKey
        //
        // key part "item" (DataItem.item: TYPE, SUBTYPE, MAT, CLASS, MODULE, SELFROOT) of generic
        // object data, the entry of that name
        public static String objKey(DataItem gen, int item)
        {
            String s = null;
            if (gen == null || !gen.get(((DataItem.item)item).ToString(), ref s))
            {
                return null;
            }
            return s;
        }

        //
        // lobjLabel
        //
        // LABEL of an object (Ename: its object data, DataItem: the data itself), "" if none
        public static String lobjLabel(object obj, String lang)
        {
            String label = "";
            if (obj is DataItem)
            {
                ((DataItem)obj).get("LABEL", ref label);
            }
            else if (obj is Ename)
            {
                DtaFilePointer ptr = DtaFilePointer.lobjOpen((Ename)obj, null, DtaFilePointer.kRead);
                if (ptr != null)
                {
                    ptr.get("LABEL", ref label);
                }
                DtaFilePointer.close(ref ptr);
            }
            return label;
        }

        //
        // objLabelHeader
        //
        // "<type designation> <label>" of generic object data
        public static String objLabelHeader(DataItem gen)
        {
            if (gen == null)
            {
                return "";
            }
            String type = "";
            gen.get("TYPE", ref type);
            String label = lobjLabel(gen, null);
            return (bezGet(type) + " " + label).Trim();
        }

        //===========================================================================
        // buildDataGet
        //
        // entry "key" of the building data of "build"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool buildDataGet(Ename build, object key, ref String val)
        {
            DtaFilePointer ptr = DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kRead, build, null);
            bool res = ptr != null && ptr.get(key, ref val);
            DtaFilePointer.close(ref ptr);
            return res;
        }

        //
        // buildObjProject
        //
        // project object (entry PROJECT of the building data) of "build"
        public static Ename buildObjProject(Ename build)
        {
            Ename prj = null;
            DtaFilePointer ptr = DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kRead, build, null);
            if (ptr != null)
            {
                ptr.get("PROJECT", ref prj);
            }
            DtaFilePointer.close(ref ptr);
            return prj;
        }

        //
        // elemGet / weldGet
        //
        // element and weld data (data files ELEM and WELD)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool elemGet<T>(object key, ref T val)
        {
            return CplNative.Fetch(CplNative.FileRoot("ELEM"), key, ref val);
        }

        public static DataItem elemGet(object key)
        {
            DataItem res = null;
            return elemGet(key, ref res) ? res : null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool weldGet<T>(object key, ref T val)
        {
            return CplNative.Fetch(CplNative.FileRoot("WELD"), key, ref val);
        }

        public static DataItem weldGet(object key)
        {
            DataItem res = null;
            return weldGet(key, ref res) ? res : null;
        }

        //
        // layerColor
        //
        // colour of layer "layer"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool layerColor(ref Color color, String layer)
        {
            short aci = CplNative.LayerColor(layer);
            if (aci < 0)
            {
                return false;
            }
            color = new Color();
            color.setColorIndex(aci);
            return true;
        }

        //===========================================================================
        // strIncrement
        //
        // counts the last number (or the last letter) of "s" up by "inc"; false if there is none
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool strIncrement(ref String s, int inc)
        {
            if (String.IsNullOrEmpty(s))
            {
                return false;
            }
            Match m = Regex.Match(s, @"(\d+)(\D*)$");
            if (m.Success)
            {
                String num = (long.Parse(m.Groups[1].Value) + inc).ToString().PadLeft(m.Groups[1].Length, '0');
                s = s.Substring(0, m.Index) + num + m.Groups[2].Value;
                return true;
            }
            char c = s[s.Length - 1];
            if (!char.IsLetter(c) || !char.IsLetter((char)(c + inc)))
            {
                return false;
            }
            s = s.Substring(0, s.Length - 1) + (char)(c + inc);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool strIncrement(ref String s)
        {
            return strIncrement(ref s, 1);
        }

        //
        // cpl_file_find
        //
        // file "name" as given, in the settings folder or in the project folders (*PRJ* SEARCH_PATH)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cpl_file_find(String name, ref String path)
        {
            if (String.IsNullOrEmpty(name))
            {
                return false;
            }
            List<String> dirs = new List<String> { "", CplNative.SettingsDir };
            String[] search = null;
            if (cfgGet(new object[] { "*PRJ*", "SEARCH_PATH" }, ref search))
            {
                dirs.AddRange(search);
            }
            foreach (String d in dirs)
            {
                String f = d.Length == 0 ? name : Path.Combine(d, name);
                if (File.Exists(f))
                {
                    path = Path.GetFullPath(f);
                    return true;
                }
            }
            return false;
        }

        //===========================================================================
        // vertex helpers
        //
        // intersection of "vx1" and "vx2" (lines / circles) next to "near", null if none
        public static Point3d gVxIntNear(Vertex vx1, Vertex vx2, Point3d near)
        {
            Point3d res = null;
            return vx1.intNear(vx2, near, ref res) ? res : null;
        }

        // direction of the radius (the normal of a line) at "p"
        public static double gVxWrad(Vertex vx, Point3d p)
        {
            return Module1.axs(vx.wTan(p) - Math.PI / 2.0);
        }

        // "vx1" runs on tangentially into "vx2" at "p"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gVxIsTang(Vertex vx1, Vertex vx2, Point3d p)
        {
            double d = Math.Abs(vx1.wTan(p) - vx2.wTan(p));
            return d < 1e-6 || Math.Abs(d - 2.0 * Math.PI) < 1e-6;
        }

        // the vertex of "vl" on which "p" lies
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gVxSearch(VertexArray vl, Point3d p, ref Vertex res)
        {
            for (int i = 0; i < vl.len(); i++)
            {
                if (vl.getVertex(i).isPoint(p))
                {
                    res = vl.getVertex(i);
                    return true;
                }
            }
            return false;
        }

        // "p" lies inside the closed "vl" (on its border: "border")
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gVlPtInside(VertexArray vl, Point3d p, [MarshalAs(UnmanagedType.U1)] bool border)
        {
            return vl.isPoint(p) ? border : inside(vl, p);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gVlPtInside(VertexArray vl, Point3d p)
        {
            return gVlPtInside(vl, p, false);
        }

        // size of "vl" along direction "w" (radians; X) and across it (Y), as its callers take
        // the width and depth of an outline
        public static double gVlExtmaxX(VertexArray vl, double w)
        {
            double lo = double.MaxValue, hi = double.MinValue;
            for (int i = 0; i < vl.len(); i++)
            {
                foreach (Point3d p in new Point3d[] { vl.getVertex(i).p1, vl.getVertex(i).p2 })
                {
                    double t = p.x * Math.Cos(w) + p.y * Math.Sin(w);
                    lo = Math.Min(lo, t);
                    hi = Math.Max(hi, t);
                }
            }
            return lo <= hi ? hi - lo : 0.0;
        }

        public static double gVlExtmaxX(VertexArray vl)
        {
            return gVlExtmaxX(vl, 0.0);
        }

        public static double gVlExtmaxY(VertexArray vl, double w)
        {
            return gVlExtmaxX(vl, w + Math.PI / 2.0);
        }

        public static double gVlExtmaxY(VertexArray vl)
        {
            return gVlExtmaxY(vl, 0.0);
        }

        //
        // gVlCut
        //
        // part of "vl" from "p1" to "p2" (both on vl)
        public static VertexArray gVlCut(VertexArray vl, Point3d p1, Point3d p2)
        {
            VertexArray res = new VertexArray();
            bool on = false;
            for (int i = 0; i < vl.len(); i++)
            {
                Vertex vx = vl.getVertex(i);
                if (!on && vx.isPoint(p1))
                {
                    on = true;
                    vx.setStartPoint(p1, true);
                }
                if (on && vx.isPoint(p2) && !CplNative.Same(vx.p1, p2))
                {
                    res.append(vx.setEndPoint(p2, true));
                    return res;
                }
                if (on && !CplNative.Same(vx.p1, vx.p2))
                {
                    res.append(vx);
                }
            }
            return res;
        }

        //
        // gRegionUnion
        //
        // union of two regions; a region inside the other is absorbed, otherwise both stay
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gRegionUnion(Vertex2Array reg1, Vertex2Array reg2, ref Vertex3Array res)
        {
            if (reg1 == null || reg2 == null || reg1.len() == 0 || reg2.len() == 0)
            {
                return false;
            }
            VertexArray o1 = reg1.getVertexArray(0), o2 = reg2.getVertexArray(0);
            res = new Vertex3Array(reg1);
            if (o1.len() > 0 && o2.len() > 0 && inside(o2, o1.getVertex(0).p1) && o1.intersectWith(o2).len() == 0)
            {
                res = new Vertex3Array(reg2);
            }
            else if (!(o2.len() > 0 && inside(o1, o2.getVertex(0).p1) && o1.intersectWith(o2).len() == 0))
            {
                res.append(reg2);
            }
            return true;
        }

        //
        // gOutline
        //
        // outline of kind "type" at "base" with the sizes "dim" (width, height): the rectangle
        // dim[0] x dim[1] (a square for one size); kind 34 the hexagon of radius dim[0] round
        // "base" (DimCssymDlg's frame thumbnails join its corners 1-4 and sides 2-5)
        public static VertexArray gOutline(int type, Vector3d base0, double[] dim)
        {
            double w = dim.Length > 0 ? dim[0] : 0.0, h = dim.Length > 1 ? dim[1] : w;
            Point3d p = base0.asPoint();
            if (type == 34)
            {
                VertexArray hex = new VertexArray();
                for (int i = 0; i < 6; i++)
                {
                    hex.append(new Vertex(polar(p, i * Math.PI / 3.0, w), polar(p, (i + 1) * Math.PI / 3.0, w)));
                }
                return hex;
            }
            Point3d[] c = { p, new Point3d(p.x + w, p.y, p.z), new Point3d(p.x + w, p.y + h, p.z), new Point3d(p.x, p.y + h, p.z) };
            VertexArray vl = new VertexArray();
            for (int i = 0; i < 4; i++)
            {
                vl.append(new Vertex(c[i], c[(i + 1) % 4]));
            }
            return vl;
        }

        public static VertexArray gOutline(int type, double[] dim)
        {
            return gOutline(type, Vector3d.kNull, dim);
        }

        public static VertexArray gOutline(int type, Vector3d base0, double w, double h)
        {
            return gOutline(type, base0, new double[] { w, h });
        }
    }
}
