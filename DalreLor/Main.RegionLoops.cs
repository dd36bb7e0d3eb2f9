using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API: object data of panels, bars and regions; splitting chains; catalogue sections
    //
    public partial class Main
    {
        // generic data (entry GEN of the object data) of panel "e"
        public static DataItem panelGen(Ename e)
        {
            DtaFilePointer ptr = Ename.isNullOrEmpty(e) ? null : DtaFilePointer.lobjOpen(e, null, DtaFilePointer.kRead);
            DataItem gen = ptr == null ? null : ptr.get("GEN");
            DtaFilePointer.close(ref ptr);
            return gen;
        }

        // the parameters (entry PARM) of the bar data "dta"
        public static DataItem barParm0(DtaFilePointer dta)
        {
            DtaFilePointer parm = dta == null ? null : dta.lobjGet("PARM", false);
            return parm == null ? null : parm.get(null);
        }

        // catalogue sections of the configuration: norms, sheets, pipes
        public static DataItem normGet(object path)
        {
            return section("*NORM*", path);
        }

        // an empty item where the catalogue holds nothing at "path" (its callers read it unchecked)
        public static DataItem fsheetGet(object path)
        {
            return section("*ATH_TRAPEZ*", path) ?? new DataItem();
        }

        public static DataItem pipeGet(object path)
        {
            return section("*ATH_PIPE*", path);
        }

        private static DataItem section(String name, object path)
        {
            List<object> p = new List<object> { name };
            p.AddRange(CplNative.PathOf(path));
            return cfgGet(p.ToArray());
        }

        // element / drill data: loaded from the configuration sections *ELEM* / *DRILL*
        public static void elemInit()
        {
            CplNative.FileLoad("ELEM", cfgGet("*ELEM*"));
        }

        public static void drillInit()
        {
            CplNative.FileLoad("DRILL", cfgGet("*DRILL*"));
        }

        // the object (data) refers to a library object: entry REF
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool lobjRefp(Ename e)
        {
            String r = null;
            DtaFilePointer ptr = Ename.isNullOrEmpty(e) ? null : DtaFilePointer.lobjOpen(e, null, DtaFilePointer.kRead);
            bool res = ptr != null && ptr.get("REF", ref r);
            DtaFilePointer.close(ref ptr);
            return res;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool lobjRefp(String name)
        {
            String r = null;
            DtaFilePointer ptr = DtaFilePointer.lobjOpen(name, null, DtaFilePointer.kRead);
            bool res = ptr != null && ptr.get("REF", ref r);
            DtaFilePointer.close(ref ptr);
            return res;
        }

        // path of "e" in the named object dictionary
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool objDictPath(Ename e, ref String[] path)
        {
            String p = CplNative.DictPath(e);
            if (p == null)
            {
                return false;
            }
            path = p.Split('\\');
            return true;
        }

        // outline (entry VL of the object data) of drawing object "e"; empty when it has none
        public static VertexArray gEVl(Ename e, [MarshalAs(UnmanagedType.U1)] bool spline)
        {
            VertexArray vl = new VertexArray();
            DtaFilePointer ptr = Ename.isNullOrEmpty(e) ? null : DtaFilePointer.lobjOpen(e, null, DtaFilePointer.kRead);
            if (ptr != null)
            {
                ptr.get("VL", ref vl);
            }
            DtaFilePointer.close(ref ptr);
            return vl;
        }

        // the loops of region data (contour -> GEN): a drawn contour's GEN holds its loops; an
        // outline's GEN (the outline menu *OUTL*) its width B and height H, the rectangle gOutline draws
        public static Vertex2Array regionVll(DataItem reg)
        {
            Vertex2Array vll = new Vertex2Array();
            object[] keys = new object[0];
            if (reg == null || !reg.getKeyList(ref keys))
                return vll;
            foreach (object k in keys)
            {
                DataItem gen = reg.get(new object[] { k, "GEN" });
                Vertex2Array loops = new Vertex2Array();
                double b = 0.0, h = 0.0;
                if (gen != null && gen.get(null, ref loops))
                    vll.append(loops);
                else if (gen != null && gen.get("B", ref b))
                    vll.append(gOutline(0, new double[] { b, gen.get("H", ref h) ? h : b }));
            }
            return vll;
        }

        //
        // gVllRegions
        //
        // groups loops into regions: each loop inside an outer loop becomes its hole
        public static Vertex3Array gVllRegions(ref Vertex2Array loops)
        {
            List<VertexArray> lst = new List<VertexArray>();
            for (int i = 0; i < loops.len(); i++)
            {
                lst.Add(gVlNormal(loops.getVertexArray(i), true));
            }
            lst.Sort((a, b) => areaOf(b).CompareTo(areaOf(a)));
            List<Vertex2Array> regs = new List<Vertex2Array>();
            foreach (VertexArray vl in lst)
            {
                Vertex2Array outer = vl.len() == 0 ? null : regs.Find(r => inside(r.getVertexArray(0), vl.getVertex(0).p1));
                if (outer != null)
                {
                    outer.append(new VertexArray(vl).revert());
                }
                else
                {
                    regs.Add(new Vertex2Array(vl));
                }
            }
            Vertex3Array res = regs.Count > 0 ? new Vertex3Array(regs[0]) : new Vertex3Array();
            for (int i = 1; i < regs.Count; i++)
            {
                res.append(regs[i]);
            }
            return res;
        }

        private static double areaOf(VertexArray vl)
        {
            double a = 0.0;
            for (int i = 0; i < vl.len(); i++)
            {
                Vertex vx = vl.getVertex(i);
                a += vx.p1.x * vx.p2.y - vx.p2.x * vx.p1.y;
            }
            return Math.Abs(a / 2.0);
        }

        //
        // gVlSplit / gVlBreak
        //
        // the chain with its segments split at the points "pts" (on it) / the pieces between them
        public static VertexArray gVlSplit(VertexArray vl, Point3dArray pts)
        {
            VertexArray res = new VertexArray();
            foreach (VertexArray piece in pieces(vl, pts))
            {
                res.append(piece);
            }
            return res;
        }

        public static Vertex2Array gVlBreak(VertexArray vl, Point3dArray pts)
        {
            Vertex2Array res = new Vertex2Array();
            foreach (VertexArray piece in pieces(vl, pts))
            {
                if (piece.len() > 0)
                {
                    res.append(piece);
                }
            }
            return res;
        }

        private static List<VertexArray> pieces(VertexArray vl, Point3dArray pts)
        {
            List<VertexArray> res = new List<VertexArray> { new VertexArray() };
            for (int i = 0; i < vl.len(); i++)
            {
                Vertex vx = vl.getVertex(i);
                List<Point3d> cuts = new List<Point3d>();
                for (int k = 0; k < pts.len(); k++)
                {
                    Point3d p = pts.getPt(k);
                    if (vx.isPoint(p) && !CplNative.Same(p, vx.p1) && !CplNative.Same(p, vx.p2))
                    {
                        cuts.Add(p);
                    }
                }
                cuts.Sort((a, b) => a.distanceTo(vx.p1).CompareTo(b.distanceTo(vx.p1)));
                foreach (Point3d p in cuts)
                {
                    res[res.Count - 1].append(new Vertex(vx).setEndPoint(p, true));
                    res.Add(new VertexArray());
                    vx.setStartPoint(p, true);
                }
                res[res.Count - 1].append(vx);
                if (i + 1 < vl.len() && pts.indexOf(vx.p2) >= 0)
                {
                    res.Add(new VertexArray());
                }
            }
            return res;
        }
    }
}
