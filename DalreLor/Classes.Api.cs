/*
 * Adds small members to the wrapper classes that read configuration sections (*MAT*, *CUT*,
 * *OUTL*, *COUNTRYS*, *PATTERN*, *LAYER*, *APP*) through Main.cfgGet and Main.cfgDir, and return
 * them as DataItem, strings or filled records. The dialog helpers run an edit form and report kOk
 * or kCancel. They write results back through Main.cfgSet or Main.bezSet only after OK. The
 * geometry members move and transform vertex arrays and return the same instance, so calls can be
 * chained, and Solid.project chains them this way. Solid and LayerProp read and write the records
 * behind their native pointers through CplNative.Get.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // members of the smaller wrappers that the callers use
    //
    public partial class DataItem
    {
        // key parts of generic object data (Main.objKey)
        public enum item
        {
            /// <summary>
            /// Members take the implicit values 0 to 7 in the listed order, so inserting or
            /// reordering a member shifts the numbers of all the members after it.
            /// </summary>
            TYPE,
            SUBTYPE,
            MAT,
            CLASS,
            MODULE,
            SELFROOT,
            ORDER,
            PREORDER
        }
    }

    public partial class Dlg
    {
        public enum returnFlag
        {
            /// <summary>
            /// Callers compare results only against kOk with !=, so any result of the edit form
            /// other than 1 is handled as a cancel.
            /// </summary>
            kCancel = 0,
            kOk = 1
        }

        //
        // helpFind
        //
        // help file of "topic" in the settings folder (help/<topic>.chm or .htm)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool helpFind(String topic, ref String file)
        {
            // Extensions are tried in this order and the first existing file wins, so a .chm hides
            // an .htm, .html or .pdf with the same topic name.
            foreach (String ext in new String[] { ".chm", ".htm", ".html", ".pdf" })
            {
                String f = Path.Combine(Path.Combine(CplNative.SettingsDir, "help"), topic + ext);
                if (File.Exists(f))
                {
                    file = f;
                    return true;
                }
            }
            // On failure "file" keeps whatever the caller passed in.
            return false;
        }

        //
        // countrys
        //
        // the countries (languages) of the configuration, *COUNTRYS*: code -> name
        public static DataItem countrys()
        {
            // A missing section yields an empty DataItem, so callers never receive null.
            return Main.cfgGet("*COUNTRYS*") ?? new DataItem();
        }

        // the engine's native dialogs (material tree, outline, label editor) are the stand-in's
        // plain edit form (SolriNia.MfcDlg.Edit): the user types the value, OK hands it back
        //
        // material: the one typed, shown with "mat"
        public static int MatTree(DlgEnvMatTree env, ref String mat)
        {
            // The value is edited under the key MAT; on cancel "mat" keeps its value because
            // textEdit assigns it only after OK.
            return textEdit("MAT", ref mat);
        }

        // outline menu: the values of *OUTL* with the outline's width B and height H, stored back on OK
        public static int dlOutline(DlgEnv env)
        {
            DataItem outl = Main.cfgGet("*OUTL*") ?? new DataItem();
            // Union adds B and H to the section's own keys without duplicating them, so both
            // fields are offered even when *OUTL* lacks them.
            if (SolriNia.MfcDlg.Edit("OUTL", outl, SolriNia.MfcDlg.Keys(outl).Union(new String[] { "B", "H" }).ToArray()) != (int)returnFlag.kOk)
            {
                return (int)returnFlag.kCancel;
            }
            // This is reached only after OK, so a cancelled form never writes *OUTL* back.
            Main.cfgSet("*OUTL*", outl);
            return (int)returnFlag.kOk;
        }

        // designation of "label" in the language "country": the typed text is stored for the
        // label (Main.bezSet), "val" is the label; a label without a name becomes the text itself
        public static int LabelEdit(DlgEnv env, ref String val, int flag, String label, String country)
        {
            // A null label is looked up as the empty string, and the current designation in
            // "country" prefills the form.
            String text = Main.bezGet(label ?? "", country);
            if (textEdit("LABEL", ref text) != (int)returnFlag.kOk)
            {
                return (int)returnFlag.kCancel;
            }
            val = label ?? "";
            // When bezSet reports false, the typed text replaces val; when it reports true, val
            // holds whatever bezSet left there.
            if (!Main.bezSet(ref val, text, country))
            {
                val = text;
            }
            return (int)returnFlag.kOk;
        }

        // one value "key" in the plain edit form
        internal static int textEdit(String key, ref String val)
        {
            DataItem data = new DataItem();
            // The form edits this one-entry DataItem built here, so the caller's value changes
            // only when it is copied back below.
            data.set(key, val);
            if (SolriNia.MfcDlg.Edit(key, data, new String[] { key }) != (int)returnFlag.kOk)
            {
                return (int)returnFlag.kCancel;
            }
            // The edited value is read back from the node under key; if that entry is gone, the
            // result is the empty string.
            CplNative.Node n = CplNative.Walk(CplNative.NodeOf(data), key, false);
            // Invariant culture keeps the text of a numeric value independent of regional
            // settings, so 2.5 always becomes "2.5".
            val = n == null ? "" : Convert.ToString(n.Value, System.Globalization.CultureInfo.InvariantCulture);
            return (int)returnFlag.kOk;
        }
    }

    public partial class MatMgr
    {
        public String matLabel(String mat, String lang)
        {
            return Main.matBez(mat, lang);
        }

        public String matLabel(String mat)
        {
            // Passes a null language to the two-argument overload.
            return matLabel(mat, null);
        }

        public String cutLabel(String cut, [MarshalAs(UnmanagedType.U1)] bool full, String lang)
        {
            return Main.bezGet(cut, lang);
        }

        // materials (configuration *MAT*) / cuts (*CUT*)
        [return: MarshalAs(UnmanagedType.U1)]
        public bool matDrawAll(ref String[] res, [MarshalAs(UnmanagedType.U1)] bool all)
        {
            return keys("*MAT*", ref res);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool cutAll(ref String[] res, [MarshalAs(UnmanagedType.U1)] bool all)
        {
            return keys("*CUT*", ref res);
        }

        /// <summary>
        /// Lists the top-level keys of a configuration section; when Main.cfgDir fails, false is
        /// returned and res is left untouched.
        /// </summary>
        private static bool keys(String section, ref String[] res)
        {
            object[] k = null;
            if (!Main.cfgDir(section, ref k))
            {
                return false;
            }
            // Each key goes through Convert.ToString, so numeric keys become their text and a null
            // key becomes the empty string.
            res = Array.ConvertAll(k, o => Convert.ToString(o));
            return true;
        }

        // properties of material "mat" (configuration *MAT* mat)
        [return: MarshalAs(UnmanagedType.U1)]
        public bool propGet(String mat, ref MatProp prop)
        {
            // A material without its own *MAT* entry returns false before prop is replaced.
            DataItem d = Main.cfgGet(new object[] { "*MAT*", mat });
            if (d == null)
            {
                return false;
            }
            // prop is a new MatProp, so a field whose entry is missing keeps the default of a new
            // MatProp rather than the caller's old value.
            prop = new MatProp();
            prop.name = mat;
            d.get("TOP", ref prop.top);
            d.get("LABEL", ref prop.label);
            d.get("EDGE", ref prop.edge);
            d.get("BOT", ref prop.bot);
            d.get("OMEGA", ref prop.omega);
            d.get("DEC", ref prop.dec);
            d.get("RND", ref prop.rnd);
            // PHYS is assigned only when the entry exists.
            DataItem phys = d.get("PHYS");
            if (phys != null)
            {
                prop.phys = phys;
            }
            return true;
        }

        public String[] matPath(String mat)
        {
            String path = null;
            // Returns the configured PATH of the material when one is present, otherwise the
            // material name itself, in both cases as a one-element array.
            return new String[] { Main.cfgGet(new object[] { "*MAT*", mat, "PATH" }, ref path) ? path : mat };
        }
    }

    public partial class LayerProp
    {
        private unsafe CplNative.LayerPropRec rec()
        {
            // Every accessor reads the record behind m_pLprop afresh through this call.
            return CplNative.Get<CplNative.LayerPropRec>(m_pLprop);
        }

        public String name()
        {
            return rec().name;
        }

        public String lineType()
        {
            return rec().ltype;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool toDataItem(ref DataItem d)
        {
            CplNative.LayerPropRec r = rec();
            d = new DataItem();
            d.set("NAME", r.name);
            // The colour is stored as its colour index converted to int.
            d.set("COLOR", (int)r.color.aci);
            d.set("LTYPE", r.ltype);
            // Always returns true; d is replaced by a new DataItem.
            return true;
        }
    }

    public partial class LayerMgr
    {
        // layer of the physical property "phys" (configuration *LAYER* PHYS phys)
        [return: MarshalAs(UnmanagedType.U1)]
        public bool physLayerPropGet(String phys, ref LayerProp prop)
        {
            String layer = null;
            // Without a *LAYER* PHYS entry for phys, false is returned and prop is not replaced.
            if (!Main.cfgGet(new object[] { "*LAYER*", "PHYS", phys }, ref layer))
            {
                return false;
            }
            prop = new LayerProp();
            unsafe
            {
                CplNative.LayerPropRec r = CplNative.Get<CplNative.LayerPropRec>(prop.m_pLprop);
                r.name = layer;
                // A negative result of LayerColor is raised to 0, so the stored index is never
                // below zero.
                r.color.aci = Math.Max((short)0, CplNative.LayerColor(layer));
            }
            return true;
        }
    }

    public partial class GdxInterface
    {
        private List<DisplayItemInterface> m_list = new List<DisplayItemInterface>();

        private Point3d m_min = new Point3d(), m_max = new Point3d();

        private Matrix3d m_mtx = new Matrix3d();

        public void setDisplayList(List<DisplayItemInterface> lst)
        {
            // A null list is replaced by an empty one, so getDisplayList never returns null.
            m_list = lst ?? new List<DisplayItemInterface>();
        }

        public List<DisplayItemInterface> getDisplayList()
        {
            return m_list;
        }

        public void setData(Point3d min, Point3d max, Matrix3d mtx)
        {
            m_min = min;
            m_max = max;
            m_mtx = mtx;
        }

        public void getData(ref Point3d min, ref Point3d max, ref Point3d ctr, ref Point3d size, ref Matrix3d mtx, ref Matrix3d inv)
        {
            min = m_min;
            max = m_max;
            // Centre and size come from the stored bounds; for min (0,0,0) and max (4,2,6), ctr is
            // (2,1,3) and size is (4,2,6).
            ctr = new Point3d((m_min.x + m_max.x) / 2.0, (m_min.y + m_max.y) / 2.0, (m_min.z + m_max.z) / 2.0);
            size = new Point3d(m_max.x - m_min.x, m_max.y - m_min.y, m_max.z - m_min.z);
            mtx = m_mtx;
            // inv is computed from the stored matrix on every call.
            inv = m_mtx.inverse();
        }

        // the 256 colour indexes as colours
        public System.Collections.Generic.List<Color> getColorTab()
        {
            var tab = new System.Collections.Generic.List<Color>();
            // Indexes 0 through 255 each become one Color, so a colour's position in the list
            // equals its colour index.
            for (int i = 0; i < 256; i++)
            {
                Color c = new Color();
                c.setColorIndex(i);
                tab.Add(c);
            }
            return tab;
        }
    }

    public partial class AppPtr
    {
        // the host's view: background colour (OLE), UCS, view centre, hatch patterns
        public static int BgColor()
        {
            // c starts at 0 and is returned as it stands when Main.cfgGet does not set it.
            int c = 0;
            Main.cfgGet(new object[] { "*APP*", "BGCOLOR" }, ref c);
            return c;
        }

        public static void ucsMtx(ref Matrix3d mtx)
        {
            // Both view queries hand back a newly constructed default value, whatever the caller
            // passed in.
            mtx = new Matrix3d();
        }

        public static void viewCtr(ref Point3d p)
        {
            p = new Point3d();
        }

        // lines of hatch pattern "name" (configuration *PATTERN* name: angle x y dx dy [dashes])
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool patternGet(String name, ref List<double[]> lines)
        {
            DataItem d = Main.cfgGet(new object[] { "*PATTERN*", name });
            if (d == null)
            {
                return false;
            }
            // lines is replaced only after the pattern is found; a missing pattern leaves it as
            // the caller passed it.
            lines = new List<double[]>();
            for (int i = 0; i < d.len(); i++)
            {
                double[] l = null;
                // Entries that cannot be read as double[] are skipped, so lines may hold fewer
                // rows than d.len().
                if (d.get(i, ref l))
                {
                    lines.Add(l);
                }
            }
            return true;
        }
    }

    public partial class Vertex2Array
    {
        public Vertex2Array move(Vector3d v)
        {
            // Each vertex array is replaced by its moved result; returning this lets calls chain,
            // as Solid.project does with move and transformBy.
            for (int i = 0; i < len(); i++)
            {
                setVertexArrayAt(i, getVertexArray(i).move(v));
            }
            return this;
        }
    }

    public partial class Vertex3Array
    {
        public Vertex3Array move(Vector3d v)
        {
            // Applies the move one level down, to each Vertex2Array in turn.
            for (int i = 0; i < len(); i++)
            {
                setVertex2ArrayAt(i, getVertex2Array(i).move(v));
            }
            return this;
        }
    }

    public partial class DtaFilePointer
    {
        public DtaFilePointer lobjGet(object key)
        {
            return lobjGet(key, false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjGet<T>(object k1, object k2, ref T val)
        {
            // The multi-key overloads gather their keys into one path and read it through
            // lobjGetPath.
            return lobjGetPath(new object[] { k1, k2 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjGet<T>(object k1, object k2, object k3, ref T val)
        {
            return lobjGetPath(new object[] { k1, k2, k3 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjGet<T>(object k1, object k2, object k3, object k4, ref T val)
        {
            return lobjGetPath(new object[] { k1, k2, k3, k4 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjGet<T>(object k1, object k2, object k3, object k4, object k5, ref T val)
        {
            return lobjGetPath(new object[] { k1, k2, k3, k4, k5 }, ref val);
        }

        private bool lobjGetPath<T>(object[] path, ref T val)
        {
            // Opens with a null key, reads the path from that pointer and closes it afterwards,
            // also when the open or the read failed.
            DtaFilePointer ptr = lobjGet(null, false);
            bool res = ptr != null && ptr.get(path, ref val);
            close(ref ptr);
            return res;
        }
    }

    public partial class Solid
    {
        private unsafe CplNative.SolidRec rec()
        {
            return CplNative.Get<CplNative.SolidRec>(m_pSolid);
        }

        public Solid transformBy(Matrix3d mtx)
        {
            CplNative.SolidRec s = rec();
            // The stored matrix becomes the product of mtx and the previous matrix, with mtx as
            // the left factor; returning this allows chaining.
            s.mtx = CplNative.MtxMul(CplNative.MtxOfM(mtx), s.mtx);
            return this;
        }

        public Solid layer(String name)
        {
            // Sets the layer on the record and returns this for chaining.
            rec().layer = name;
            return this;
        }

        //
        // solid
        //
        // adds the solid to the drawing (object data: TYPE 3DSOLID, REG, HEIGHT, Z0, MTX, LAYER)
        public Ename solid()
        {
            CplNative.SolidRec s = rec();
            // Without any region, no object is made and null is returned.
            if (s.regions.Count == 0)
            {
                return null;
            }
            Vertex2Array reg = new Vertex2Array();
            unsafe
            {
                // Only the first region is used, and it is copied, so the solid's own region is
                // left as it was.
                CplNative.Vll(reg.m_pVll).l = s.regions[0].Copy().l;
            }
            Matrix3d mtx = new Matrix3d();
            // The 16 values of the solid's matrix are copied into a new Matrix3d, which is handed
            // to obj_make together with the object data.
            Array.Copy(s.mtx, CplNative.MtxOfM(mtx), 16);
            DataItem gen = new DataItem();
            gen.set("TYPE", "3DSOLID");
            gen.set("REG", reg);
            gen.set("HEIGHT", s.height);
            gen.set("Z0", s.z0);
            gen.set("LAYER", s.layer);
            return Main.obj_make(gen, mtx);
        }

        //
        // project
        //
        // outlines of bottom and top face seen through "mtx" into "vis" (no hidden line removal:
        // "hidden" stays empty)
        [return: MarshalAs(UnmanagedType.U1)]
        public bool project(Matrix3d mtx, [MarshalAs(UnmanagedType.U1)] bool hide, ref Vertex2ArrayEx vis, ref Vertex2ArrayEx hidden)
        {
            CplNative.SolidRec s = rec();
            // Without regions there is nothing to project, so false is returned and vis and hidden
            // are left untouched.
            if (s.regions.Count == 0)
            {
                return false;
            }
            Matrix3d m = new Matrix3d();
            // m combines the view matrix with the solid's matrix, with the view matrix as the left
            // factor, as in transformBy.
            Array.Copy(CplNative.MtxMul(CplNative.MtxOfM(mtx), s.mtx), CplNative.MtxOfM(m), 16);
            vis = new Vertex2ArrayEx();
            hidden = new Vertex2ArrayEx();
            // One face per height: z0 = 0 and height = 3 give a bottom face at 0 and a top face at
            // 3.
            foreach (double z in new double[] { s.z0, s.z0 + s.height })
            {
                Vertex2Array face = new Vertex2Array();
                unsafe
                {
                    CplNative.Vll(face.m_pVll).l = s.regions[0].Copy().l;
                }
                // Each face is a fresh copy of the first region, moved up by z before the combined
                // matrix is applied.
                face.move(new Vector3d(0.0, 0.0, z)).transformBy(m);
                for (int i = 0; i < face.len(); i++)
                {
                    VertexArray vl = face.getVertexArray(i);
                    // Each loop goes through Main.g2d and is then copied into a VertexArrayEx, so
                    // a region with an outer loop and one hole adds four entries to vis.
                    Main.g2d(ref vl);
                    VertexArrayEx vx = new VertexArrayEx();
                    unsafe
                    {
                        CplNative.Vl(vx.m_pVl).v = CplNative.Vl(vl.m_pVl).Copy().v;
                    }
                    vis.append(vx);
                }
            }
            return true;
        }
    }
}
