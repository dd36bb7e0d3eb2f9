/*
 * Implements in managed code the full-parameter forms of engine calls in several areas. These are
 * number formatting, dictionary lookups through CplNative, file listing, a typed colour prompt,
 * outline geometry, catalogue designations and configuration-based file search. The outline
 * functions share two private helpers: extents computes bounding boxes and inside tests a point
 * against an outline, which decides which hole outlines a region receives. MatMgr.matTxt falls
 * back to Main.matBez when a material has no configuration section. Solid.extrude writes a region,
 * height and base level into the solid's native record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API: the full forms behind the convenience overloads of Main.cs
    //
    public partial class Main
    {
        //===========================================================================
        // cplRtoS
        //
        // value as string in format "fmt" with "prec" decimals; noZeros drops trailing zeros
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cplRtoS(ref String res, double val, lFormat fmt, int prec, [MarshalAs(UnmanagedType.U1)] bool noZeros)
        {
            // A negative precision would build an invalid "F" or "E" format string, so it is
            // rejected first; res is left unchanged on false.
            if (prec < 0)
            {
                return false;
            }
            String s;
            // Scientific output uses invariant culture: 1234.5 with prec 2 gives "1.23E+003".
            if (fmt == lFormat.kScientific)
            {
                s = val.ToString("E" + prec, CultureInfo.InvariantCulture);
            }
            else if (fmt == lFormat.kArchitectural || fmt == lFormat.kEngineering)
            {
                // feet and inches from inches
                double feet = Math.Truncate(val / 12.0);
                // The value is taken as inches and split into whole feet (truncated toward zero)
                // and the remaining inches, so 30 with prec 1 gives "2'-6.0\"".
                s = feet.ToString(CultureInfo.InvariantCulture) + "'-" + Math.Abs(val - feet * 12.0).ToString("F" + prec, CultureInfo.InvariantCulture) + "\"";
            }
            else
            {
                // Invariant culture keeps '.' as the decimal separator, which the zero trimming
                // below depends on.
                s = val.ToString("F" + prec, CultureInfo.InvariantCulture);
            }
            // Trimming applies only to fixed-point text. In exponent text the trailing zeros
            // belong to the exponent, and feet-inch text ends with '"'. The "." check stops "100"
            // from becoming "1".
            if (noZeros && s.Contains(".") && fmt != lFormat.kScientific && !s.EndsWith("\""))
            {
                // Example: "2.500" becomes "2.5", and "3.000" becomes "3." and then "3".
                s = s.TrimEnd('0').TrimEnd('.');
            }
            res = s;
            return true;
        }

        //===========================================================================
        // dictObj
        //
        // object of the drawing's named object dictionary under path "keyl" (created if "create")
        public static Ename dictObj(String[] keyl, [MarshalAs(UnmanagedType.U1)] bool create)
        {
            // The path segments are joined with backslashes, so { "LIB", "DOORS" } becomes
            // "LIB\DOORS". Lookup and optional creation are left to CplNative.DictObj.
            return CplNative.DictObj(String.Join("\\", keyl), create);
        }

        //===========================================================================
        // fileDir
        //
        // names of the files (flag 1: directories) matching "mask"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool fileDir(ref String[] lst, String mask, int flag)
        {
            // The mask holds a folder and a wildcard pattern; a bare pattern such as "*.dwg" has
            // no folder and is searched in the current directory.
            String dir = Path.GetDirectoryName(mask);
            if (String.IsNullOrEmpty(dir))
            {
                dir = ".";
            }
            // If the folder is missing, the method returns false and lst keeps its old value.
            if (!Directory.Exists(dir))
            {
                return false;
            }
            // Flag 1 lists subdirectories and any other value lists files, each matched against
            // the mask's file-name part.
            String[] found = flag == 1 ? Directory.GetDirectories(dir, Path.GetFileName(mask)) : Directory.GetFiles(dir, Path.GetFileName(mask));
            for (int i = 0; i < found.Length; i++)
            {
                // Full paths are cut down to bare names before sorting.
                found[i] = Path.GetFileName(found[i]);
            }
            Array.Sort(found, StringComparer.OrdinalIgnoreCase);
            lst = found;
            // lst is replaced even when nothing matched, but the result is then false.
            return found.Length > 0;
        }

        //===========================================================================
        // acadTruecolorDlg
        //
        // the host's colour dialog, here the stand-in's plain edit form: the colour as colorTxt
        // writes it ("BYLAYER" / "BYBLOCK" where byLayerBlock allows them, an index 1-255 or
        // "r,g,b"); 1 with the colour typed, 0 when cancelled or no such colour
        public static int acadTruecolorDlg(ref Color color, [MarshalAs(UnmanagedType.U1)] bool byLayerBlock)
        {
            // The current colour is shown as text for editing; any dialog result other than OK is
            // passed back as cancel without touching color.
            String txt = colorTxt(color);
            if (Dlg.textEdit("COLOR", ref txt) != (int)Dlg.returnFlag.kOk)
            {
                return (int)Dlg.returnFlag.kCancel;
            }
            // The text is tried in a fixed order: BYLAYER/BYBLOCK (names in any case, only when
            // byLayerBlock), then an index 1-255, then "r,g,b".
            String[] rgb = txt.Split(',');
            String name = txt.ToUpperInvariant();
            byte r, g, b;
            int aci;
            Color res = new Color();
            if (byLayerBlock && (name == "BYLAYER" || name == "BYBLOCK"))
            {
                // BYLAYER is stored as index 256 and BYBLOCK as index 0.
                res.setColorIndex(name == "BYLAYER" ? 256 : 0);
            }
            else if (int.TryParse(txt, out aci) && aci > 0 && aci < 256)
            {
                res.setColorIndex(aci);
            }
            else if (rgb.Length == 3 && byte.TryParse(rgb[0], out r) && byte.TryParse(rgb[1], out g) && byte.TryParse(rgb[2], out b))
            {
                // Each component must parse as a byte (0-255), and the three are packed as
                // 0xRRGGBB, so "255,128,0" gives 0xFF8000.
                res.setColor(r << 16 | g << 8 | b);
            }
            else
            {
                // Text matching no form counts as a cancel, and color keeps its old value.
                return (int)Dlg.returnFlag.kCancel;
            }
            color = res;
            return (int)Dlg.returnFlag.kOk;
        }

        //===========================================================================
        // editObj
        //
        // Search for object of "type" in current project
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool editObj(ref Ename obj, String type, [MarshalAs(UnmanagedType.U1)] bool select)
        {
            // The entry "EDIT_OBJ\<type>" is looked up without being created; obj is only
            // overwritten when it exists.
            Ename e = CplNative.DictObj("EDIT_OBJ\\" + type, false);
            if (e == null)
            {
                return false;
            }
            obj = e;
            return true;
        }

        //===========================================================================
        // extents collection: { lower left, upper right } grown by "d"
        public static ArrayList gVlExtmax(VertexArray vl, double d)
        {
            // The extents of one array are grown by d in x and y.
            return extents(new VertexArray[] { vl }, d);
        }

        /// <summary>
        /// Every outline of vll counts toward one common box.
        /// </summary>
        public static ArrayList gVllExtmax(Vertex2Array vll, double d)
        {
            VertexArray[] vls = new VertexArray[vll.len()];
            for (int i = 0; i < vls.Length; i++)
            {
                vls[i] = vll.getVertexArray(i);
            }
            return extents(vls, d);
        }

        /// <summary>
        /// Each point becomes a vertex with both ends at that point, so extents sees it like an
        /// outline corner.
        /// </summary>
        public static ArrayList gPlExtmax(Point3dArray pl, double d)
        {
            VertexArray vl = new VertexArray();
            for (int i = 0; i < pl.len(); i++)
            {
                vl.append(new Vertex(pl.getPt(i), pl.getPt(i)));
            }
            return extents(new VertexArray[] { vl }, d);
        }

        /// <summary>
        /// Both endpoints of each vertex go into the minima and maxima of each axis. For points
        /// (0,0,0) and (10,5,2) with d=1, the result is (-1,-1,0) and (11,6,2); z is not grown.
        /// </summary>
        private static ArrayList extents(VertexArray[] vls, double d)
        {
            double[] lo = { double.MaxValue, double.MaxValue, double.MaxValue }, hi = { double.MinValue, double.MinValue, double.MinValue };
            foreach (VertexArray vl in vls)
            {
                for (int i = 0; i < vl.len(); i++)
                {
                    Vertex vx = vl.getVertex(i);
                    foreach (Point3d p in new Point3d[] { vx.p1, vx.p2 })
                    {
                        lo[0] = Math.Min(lo[0], p.x); lo[1] = Math.Min(lo[1], p.y); lo[2] = Math.Min(lo[2], p.z);
                        hi[0] = Math.Max(hi[0], p.x); hi[1] = Math.Max(hi[1], p.y); hi[2] = Math.Max(hi[2], p.z);
                    }
                }
            }
            ArrayList res = new ArrayList();
            // Any vertex at all leaves lo[0] <= hi[0]; with no vertices the lists stay at
            // MaxValue/MinValue and the result is an empty list.
            if (lo[0] <= hi[0])
            {
                res.Add(new Point3d(lo[0] - d, lo[1] - d, lo[2]));
                res.Add(new Point3d(hi[0] + d, hi[1] + d, hi[2]));
            }
            return res;
        }

        //===========================================================================
        // gVlPunch
        //
        // region of outline "vl1" with "vl" punched out: vl becomes a hole when it lies inside
        public static Vertex2Array gVlPunch(VertexArray vl1, VertexArray vl, [MarshalAs(UnmanagedType.U1)] bool convex)
        {
            // The result starts with outline vl1. vl is added as a second array when its first
            // start point lies inside vl1, and that single point decides the case.
            Vertex2Array res = new Vertex2Array(vl1);
            if (vl.len() > 0 && inside(vl1, vl.getVertex(0).p1))
            {
                res.append(vl);
            }
            return res;
        }

        public static Vertex2Array gVlPunchReg(VertexArray vl, Vertex2Array vll, [MarshalAs(UnmanagedType.U1)] bool convex)
        {
            // Each array of vll is tested the same way against vl, and those kept are appended in
            // their order in vll.
            Vertex2Array res = new Vertex2Array(vl);
            for (int i = 0; i < vll.len(); i++)
            {
                VertexArray hole = vll.getVertexArray(i);
                if (hole.len() > 0 && inside(vl, hole.getVertex(0).p1))
                {
                    res.append(hole);
                }
            }
            return res;
        }

        // point in polygon (corner points, xy plane)
        private static bool inside(VertexArray vl, Point3d p)
        {
            // Even-odd ray cast toward +x over the edges p1→p2, in x and y only. The division is
            // defined because the condition needs a.y and b.y on opposite sides of p.y. For square
            // 0..10 and point (5,5), only the edge at x=10 is crossed, so the point is inside.
            bool res = false;
            for (int i = 0; i < vl.len(); i++)
            {
                Point3d a = vl.getVertex(i).p1, b = vl.getVertex(i).p2;
                if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x)
                {
                    res = !res;
                }
            }
            return res;
        }

        //===========================================================================
        // gVlNormal
        //
        // normal outline: zero-length segments dropped, counter-clockwise
        public static VertexArray gVlNormal(VertexArray vl, [MarshalAs(UnmanagedType.U1)] bool keepStartp)
        {
            // The shoelace sum over the segment endpoints is twice the signed area. For the square
            // (0,0)→(0,1)→(1,1)→(1,0) it comes to -2, which means clockwise, so that outline is
            // reversed.
            VertexArray res = new VertexArray(vl).norm(keepStartp);
            double area = 0.0;
            for (int i = 0; i < res.len(); i++)
            {
                Vertex vx = res.getVertex(i);
                area += vx.p1.x * vx.p2.y - vx.p2.x * vx.p1.y;
            }
            return area < 0.0 ? res.revert() : res;
        }

        //===========================================================================
        // gVlThick
        //
        // closed border of width "d" around "vl" (centred when "mid", else to the right of its direction)
        public static Vertex2Array gVlThick(VertexArray vl, double d, [MarshalAs(UnmanagedType.U1)] bool mid)
        {
            // With mid and d=2, one side is offset by +1 and the other by -1. Without mid, only
            // the first side is offset by d and the second side stays on vl.
            VertexArray left = new VertexArray(vl).offset(mid ? d / 2.0 : d, false);
            VertexArray right = new VertexArray(vl);
            if (mid)
            {
                right.offset(-d / 2.0, false);
            }
            right.revert();
            // The joining segment runs from the end of the offset side to the start of the
            // reversed other side, which is the far end of vl. This makes the border go out along
            // one side and back along the other; vl must not be empty.
            left.append(new Vertex(left.getVertex(left.len() - 1).p2, right.getVertex(0).p1));
            left.append(right);
            // Closing adds the last leg back to the start of the first side, which gives a single
            // closed outline.
            left.close(false);
            return new Vertex2Array(left);
        }

        //===========================================================================
        // text_to_regl
        //
        // text outlines need the host's fonts, which the stand-in host has not: no borders
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool text_to_regl(DataItem obj, ref Vertex3Array regl, double height)
        {
            return false;
        }

        //===========================================================================
        // objTxtBit
        //
        // text bits (TxtBit) of the object's generic data, entry "TXT_BIT"
        public static int objTxtBit(DataItem pGen, [MarshalAs(UnmanagedType.U1)] bool all)
        {
            // The result is 0 when pGen is null.
            int bits = 0;
            if (pGen != null)
            {
                pGen.get("TXT_BIT", ref bits);
            }
            return bits;
        }

        //
        // objTxtGen
        //
        // label lines of an object: type, material and label designations of its generic data
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool objTxtGen(ref String[] res, DataItem pGen, Enum lunits, [MarshalAs(UnmanagedType.U1)] bool full, String lang)
        {
            if (pGen == null)
            {
                return false;
            }
            // Lines follow the fixed order TYPE, MAT, LABEL, and missing or empty entries are
            // skipped. TYPE and MAT are translated through bezGet in lang, while LABEL is kept
            // verbatim.
            List<String> lines = new List<String>();
            foreach (String key in new String[] { "TYPE", "MAT", "LABEL" })
            {
                String s = null;
                if (pGen.get(key, ref s) && !String.IsNullOrEmpty(s))
                {
                    lines.Add(key == "LABEL" ? s : bezGet(s, lang));
                }
            }
            // res is replaced even when empty, and the result is then false.
            res = lines.ToArray();
            return lines.Count > 0;
        }

        //
        // objTypeLabel / objTypeBez / matBez: designations from the catalogue
        // @param typ "typ:mat"
        public static String objTypeLabel(String typ, String lang)
        {
            // Only the part before the first ':' is used, so "WALL:STEEL" looks up "WALL".
            return bezGet(typ.Split(':')[0], lang);
        }

        public static String objTypeBez(String type, String lang)
        {
            String[] parts = type.Split(':');
            // "WALL:STEEL" gives the designation of WALL, then " - ", then that of STEEL. Parts
            // after a second ':' are ignored, and text without ':' gives the type designation
            // alone.
            return parts.Length > 1 ? bezGet(parts[0], lang) + " - " + matBez(parts[1], lang) : bezGet(parts[0], lang);
        }

        public static String matBez(String mat, String lang)
        {
            return bezGet(mat, lang);
        }

        //===========================================================================
        // ateRefSearch
        //
        // ate file "type" in the project's ate folder (configuration *PRJ* ATES_DIR)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ateRefSearch(ref DataItem refData, String type, [MarshalAs(UnmanagedType.U1)] bool all)
        {
            String dir = null;
            // The method fails when ATES_DIR is not configured or "<type>.ate" does not exist in
            // that folder. On success refData, created if null, gets the full path under FILE.
            if (!cfgGet(new object[] { "*PRJ*", "ATES_DIR" }, ref dir) || !File.Exists(Path.Combine(dir, type + ".ate")))
            {
                return false;
            }
            if (refData == null)
            {
                refData = new DataItem();
            }
            refData.set("FILE", Path.Combine(dir, type + ".ate"));
            return true;
        }

        //===========================================================================
        // libDwgObjects
        //
        // Fill dictionary with dwg Paper <file depth> := ename, from the named object dictionary
        public static Dictionary<String, Ename> libDwgObjects(String libtype, String filter)
        {
            // Entries below "LIB\<libtype>" are listed through CplNative.DictList, narrowed by
            // filter.
            return CplNative.DictList("LIB\\" + libtype, filter);
        }
    }

    public partial class MatMgr
    {
        //
        // matTxt
        //
        // material texts (configuration *MAT* <name>) of the materials "res" in language "lang"
        public DataItem matTxt(string[] res, string lang)
        {
            DataItem txt = new DataItem();
            // A null list gives an empty item. Each material maps to its configuration section
            // *MAT* <name>, or to its matBez designation when there is none.
            foreach (string mat in res ?? new string[0])
            {
                DataItem d = Main.cfgGet(new object[] { "*MAT*", mat });
                txt.set(mat, d ?? (object)Main.matBez(mat, lang));
            }
            return txt;
        }
    }

    public partial class Solid
    {
        //
        // extrude
        //
        // solid from region "reg", "height" along z, starting at "z0"
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool extrude(Vertex2Array reg, double height, double z0)
        {
            // The method fails without changes when the native record behind m_pSolid is missing,
            // reg is null or empty, or height is 0; a negative height is accepted.
            CplNative.SolidRec s = CplNative.Get<CplNative.SolidRec>(m_pSolid);
            if (s == null || reg == null || reg.len() == 0 || height == 0.0)
            {
                return false;
            }
            // Clearing first leaves the solid with exactly one region, a Copy() of reg's native
            // vertex list.
            s.regions.Clear();
            s.regions.Add(CplNative.Vll(reg.m_pVll).Copy());
            s.height = height;
            s.z0 = z0;
            return true;
        }
    }

    public partial class Dlg
    {
        // number format and parent window of the dialog environment
        private static unsafe void envInit(BRAVATEC.DlgEnv_st* env, DlgEnv env0)
        {
            *(int*)env = (int)env0.numberFormat;
            *(int*)((byte*)env + 4) = env0.hWndParent;
        }
    }
}
