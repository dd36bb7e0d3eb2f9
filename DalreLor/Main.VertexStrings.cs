/*
 * Helpers for vertex arrays, bit-mask and wildcard strings, colours, the registry, configuration
 * files, layers and matrices. gVllOrientSet runs gVlOrientSet over each loop, and gVxSearchNear
 * forwards to gVlNear. gVlFillet walks the segments pairwise, carrying a possibly shortened
 * previous segment from one corner to the next. The bit-mask functions parse hex text through num
 * and format the result through hexMask. cfgBread and cfgBwrite link a data item file to cfgSet
 * and cfgGet for one section.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API: smaller vertex, string and configuration helpers
    //
    public partial class Main
    {
        // every loop counter-clockwise
        public static void gVllOrientSet(ref Vertex2Array vll)
        {
            // Each loop is taken out, handed to gVlOrientSet by ref, and stored back with
            // setVertexArrayAt only when that call returns true.
            for (int i = 0; i < vll.len(); i++)
            {
                VertexArray vl = vll.getVertexArray(i);
                if (gVlOrientSet(ref vl))
                {
                    vll.setVertexArrayAt(i, vl);
                }
            }
        }

        // "vl" has arcs
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gVlBulgp(VertexArray vl)
        {
            for (int i = 0; i < vl.len(); i++)
            {
                // Any nonzero bulge marks an arc, so the result is false for an empty array or one
                // made only of straight segments.
                if (vl.getVertex(i).bulg != 0.0)
                {
                    return true;
                }
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gVlEqual(VertexArray vl1, VertexArray vl2, double tol)
        {
            return vl1.Equal(vl2, tol);
        }

        // the vertex of "vl" next to "p" (null for an empty array)
        public static Vertex gVlNear(VertexArray vl, Point3d p)
        {
            // best stays null when vl is empty, because the loop never runs.
            Vertex best = null;
            double d = double.MaxValue;
            for (int i = 0; i < vl.len(); i++)
            {
                Vertex vx = vl.getVertex(i);
                Point3d f = vx.lotp(p);
                // When the foot point from p lies on the segment, its perpendicular distance
                // counts; otherwise the nearer endpoint does. The strict < keeps the first of
                // equally near vertices.
                double dd = vx.isPoint(f) ? f.distanceTo(p) : Math.Min(vx.p1.distanceTo(p), vx.p2.distanceTo(p));
                if (dd < d)
                {
                    d = dd;
                    best = vx;
                }
            }
            return best;
        }

        public static Vertex gVxSearchNear(VertexArray vl, Point3d p)
        {
            return gVlNear(vl, p);
        }

        public static Vertex2Array gVlToVll(VertexArray vl)
        {
            return new Vertex2Array(vl);
        }

        // bulge of the arc around "cen" from p1 to p2 (counter-clockwise)
        public static double gArcmpBulg(Point3d cen, Point3d p1, Point3d p2)
        {
            // The bulge is tan(sweep/4). For example, with cen (0,0), p1 (1,0) and p2 (0,1) the
            // angle difference is π/2, giving tan(π/8) ≈ 0.414.
            return Math.Tan(Module1.axs(angle(cen, p2) - angle(cen, p1)) / 4.0);
        }

        //
        // gVlFillet
        //
        // corners between two lines rounded with radius "r" (where both lines are long enough)
        public static VertexArray gVlFillet(VertexArray vl, double r)
        {
            VertexArray res = new VertexArray();
            // For an empty array prev is null and the loop is skipped, so an empty array is
            // returned.
            Vertex prev = vl.len() > 0 ? vl.getVertex(0) : null;
            for (int i = 1; i < vl.len(); i++)
            {
                Vertex next = vl.getVertex(i);
                // The turn at the corner is the change from prev's tangent at its end to next's
                // tangent at its start. Values above π become negative, clockwise turns.
                double a = Module1.axs(next.wTan(next.p1) - prev.wTan(prev.p2));
                double turn = a > Math.PI ? a - 2.0 * Math.PI : a;
                // t is the distance from the corner to each tangent point. For example, r = 1 with
                // a right-angle turn gives t = tan(π/4) = 1.
                double t = r * Math.Tan(Math.Abs(turn) / 2.0);
                // Only line-to-line corners with a real turn are rounded, and only when both lines
                // are longer than t. Any other corner keeps prev unchanged.
                if (prev.bulg == 0.0 && next.bulg == 0.0 && Math.Abs(turn) > 1e-9 && r > 0.0
                    && t < prev.p1.distanceTo(prev.p2) && t < next.p1.distanceTo(next.p2))
                {
                    // s lies t back from prev's end along prev, and e lies t forward from next's
                    // start along next.
                    Point3d s = polar(prev.p2, angle(prev.p2, prev.p1), t), e = polar(next.p1, angle(next.p1, next.p2), t);
                    res.append(new Vertex(prev.p1, s));
                    // tan(turn/4) keeps the sign of turn, so the arc bends the same way as the
                    // corner. A right angle gives tan(π/8).
                    res.append(new Vertex(s, e, Math.Tan(turn / 4.0)));
                    // The shortened next segment becomes prev, so its own end corner can still be
                    // filleted with the following segment.
                    prev = new Vertex(e, next.p2);
                }
                else
                {
                    res.append(prev);
                    prev = next;
                }
            }
            // The segment held in prev after the last corner has not been appended yet.
            if (prev != null)
            {
                res.append(prev);
            }
            return res;
        }

        //===========================================================================
        // strings and bits
        //
        // wildcard match (* any, ? one character, # a digit), not case-sensitive
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool strMatch(String s, String pattern)
        {
            if (s == null || pattern == null)
            {
                return false;
            }
            // Regex.Escape turns *, ? and # into \*, \? and \#, and these are then mapped to regex
            // pieces. The ^ and $ anchors make the pattern cover the whole string. For example,
            // "a?#*" matches "AB1xyz".
            String re = "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".").Replace("\\#", "[0-9]").Replace("#", "[0-9]") + "$";
            return Regex.IsMatch(s, re, RegexOptions.IgnoreCase);
        }

        // bitwise or / "a" without the bits of "b", bit masks as hex strings
        public static String dXlogior(String a, String b)
        {
            // Example: "1" | "2" gives 3, written as "3".
            return hexMask(num(a) | num(b));
        }

        public static String dXbit0(String a, String b)
        {
            // Example: "F" without the bits of "3" is 15 & ~3 = 12, written as "C".
            return hexMask(num(a) & ~num(b));
        }

        private static long num(String s)
        {
            long x;
            // The text is read as plain hex digits without a prefix, so "1A" gives 26. Null or
            // unparsable text counts as 0.
            return long.TryParse(s, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out x) ? x : 0;
        }

        // the mask as hex digits without leading zeros, "" for none
        private static String hexMask(long x)
        {
            return x == 0 ? "" : x.ToString("X", CultureInfo.InvariantCulture);
        }

        // colour as text: "BYLAYER", "BYBLOCK", the index, or "r,g,b"
        public static String colorTxt(Color c)
        {
            // ByLayer and ByBlock are tested before index colours, and any remaining colour falls
            // through to its r,g,b components.
            if (c.isByLayer())
            {
                return "BYLAYER";
            }
            if (c.isByBlock())
            {
                return "BYBLOCK";
            }
            if (c.isByACI())
            {
                return c.colorIndex().ToString(CultureInfo.InvariantCulture);
            }
            return c.Red + "," + c.Green + "," + c.Blue;
        }

        // writes value "key" of application "app" (HKEY_CURRENT_USER\Software\<app>)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool regWrite(String app, String key, String val)
        {
            // SetValue creates the key path if needed and stores the value as a string, with null
            // stored as "". Failures surface as exceptions, so the method returns true whenever it
            // returns at all.
            Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\" + app, key, val ?? "");
            return true;
        }

        //===========================================================================
        // configuration section "section" from / to a data item file
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgBread(String file, String section)
        {
            // cfgSet is only reached when the file could be read into a data item.
            DataItem d = d_bread(null, file);
            return d != null && cfgSet(section, d);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgBwrite(String file, String section)
        {
            return d_bwrite(null, file, cfgGet(section));
        }

        // the layers of the drawing
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool layerGet(ref LayerProp[] layers)
        {
            List<LayerProp> res = new List<LayerProp>();
            // Layers whose properties cannot be read are skipped. With none read, layers becomes
            // an empty array and the result is false.
            foreach (String name in matLayerAll())
            {
                LayerProp p = null;
                if (layerPropGet(name, ref p))
                {
                    res.Add(p);
                }
            }
            layers = res.ToArray();
            return layers.Length > 0;
        }

        // the user coordinate system / the placement (object data MTX) of "e"
        public static Matrix3d gMtxUcs()
        {
            Matrix3d mtx = null;
            AppPtr.ucsMtx(ref mtx);
            return mtx;
        }

        public static Matrix3d gEMtx(Ename e)
        {
            Matrix3d mtx = new Matrix3d();
            // For a null or empty entity nothing is opened, and the freshly constructed matrix is
            // returned without reading MTX.
            DtaFilePointer ptr = Ename.isNullOrEmpty(e) ? null : DtaFilePointer.lobjOpen(e, null, DtaFilePointer.kRead);
            if (ptr != null)
            {
                ptr.get("MTX", ref mtx);
            }
            DtaFilePointer.close(ref ptr);
            return mtx;
        }
    }
}
