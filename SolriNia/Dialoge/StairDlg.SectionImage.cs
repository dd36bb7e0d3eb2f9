// StairDlg.cs

using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    public partial class StairDlg : CplForm
    {
        /// <summary>
        /// collect arrow matrix
        /// </summary>
        /// <param name="way">path way of arrow</param>
        /// <param name="mtx">transform matrix, if exist</param>
        /// <returns>standing arrow matrix</returns>
        public static Matrix3d cpl_stair_arrow_mtx(VertexArray way, Matrix3d mtx)
        {
            if (mtx != null)
                way.transformBy(mtx);

            Point3d ctr = new Point3d(way.getVertex(-1).p2);

            double a = way.getVertex(-1).wTan(ctr);
            Vector3d ax = Main.polar(a, 1.0).normalize();
            Vector3d az = new Vector3d(Vector3d.kZAxis);
            Vector3d ay = ax.multiply(az).normalize();

            Matrix3d m = new Matrix3d();
            m.setCoordSystem(ctr, ay, ax, az);

            return m;
        }

        /// <summary>
        /// add stair solid
        /// </summary>
        /// <param name="slx">stair solid</param>
        /// <param name="obj">stair description object</param>
        public static void cpl_stair_slx(ref Solid slx, DtaFilePointer obj,
            DataItem erg)
        {
            // The method returns without changing slx when either the description or the computed
            // result is null.
            if (obj == null || erg == null) return;

            // These are stair-wide defaults: step plate thickness, the S_INTER flag and platform
            // thickness. Each stays 0 or false when its entry cannot be read.
            double thick = 0, thick_p = 0; bool s_inter = false;
            obj.lobjGet(new string[] {"DEFAULT", "STEP", "A_THICK"}, ref thick);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S_INTER" }, ref s_inter);
            obj.lobjGet(new string[] { "DEFAULT", "PLATFORM", "THICK" }, ref thick_p);
            // h1 rises only after a COURSE or SPIRAL part, by that part's HEIGHT. Platforms are
            // lifted by it but never add to it.
            double h1 = 0; // height of previous part
            object[] it = new object[0];
            // Keys under "C" are the part indices of the descriptor.
            obj.dir("C", ref it);
            for (int n = 0; n < it.Length; n++)
            {
                // Only integer keys are parts. Any other key under "C" is skipped.
                if (it[n].GetType() != typeof(int)) continue;

                int i = (int)it[n];
                DataItem w = obj.get(new object[] { "C", i });
                if (w == null || !w.isDir()) continue;

                Matrix3d m = new Matrix3d();
                // The placement matrix comes from the computed result erg, while TYPE, CONS and
                // the thicknesses come from the description obj. A part without MTX keeps a
                // default-constructed matrix.
                erg.get(new object[] { "C", i, "MTX" }, ref m);
                string type = ""; w.get("TYPE", ref type);
                if (type == "PLATFORM")
                {
                    string cons = "";
                    w.get("CONS", ref cons);

                    VertexArray vl = new VertexArray();
                    // A landing takes its outline from the VL of step 1 of the same part. Other
                    // platforms use OUTL.
                    if (cons == "LANDING") erg.get(new object[] { "C", i, "STEP", 1, "VL" }, ref vl);
                    else erg.get(new object[] { "C", i, "OUTL" }, ref vl);
                    // A platform with an empty outline adds nothing to the solid.
                    if (vl.len() == 0) continue;

                    double thick_c = 0;
                    // Platform thickness depends on CONS. A landing uses the step thickness. A
                    // wall uses the HEIGHT of part i-1. Anything else uses the part's own THICK.
                    if (cons == "LANDING")
                        thick_c = thick;
                    else if (cons == "WALL")
                        obj.lobjGet(new object[] { "C", i - 1, "HEIGHT" }, ref thick_c); // previous part
                    else
                        obj.lobjGet(new object[] { "C", i, "THICK" }, ref thick_c);

                    Matrix3d m2 = new Matrix3d(m);
                    // The platform is raised by the summed heights of the courses processed before
                    // it.
                    m2.setTranslation(m.translation().sum(new Vector3d(0, 0, h1)));

                    // The negative depth extrudes down from the outline. The solid is built in
                    // part coordinates first and moved by m2 afterwards, so extrude, transformBy
                    // and solid must keep this order.
                    slx.extrude(new Vertex2Array(vl), - thick_c);
                    slx.transformBy(m2);
                    slx.solid();
                }
                else if (type == "COURSE" || type == "SPIRAL")
                {
                    // S is read from the computed properties and is used only to size the risers
                    // below.
                    double s = 0; erg.get(new object[] { "C", i, "PROP", "S" }, ref s);

                    object[] it_s = new object[0];
                    DataItem ds = erg.get(new object[] { "C", i, "STEP" });
                    if (ds != null && ds.isDir())
                    {
                        ds.getKeyList(ref it_s); // get array of keys
                        // Sorting the step keys processes steps in order, so the last index is the
                        // riser that meets the next part.
                        System.Array.Sort(it_s);
                    }

                    // thick_n falls back to the stair-wide platform thickness when part i+1 has no
                    // THICK. con_n stays empty when there is no next part.
                    string con_n = ""; double thick_n = thick_p;
                    double h2 = 0; // height of this part
                    obj.lobjGet(new object[] { "C", i + 1, "CONS" }, ref con_n);
                    obj.lobjGet(new object[] { "C", i + 1, "THICK" }, ref thick_n);
                    obj.lobjGet(new object[] { "C", i, "HEIGHT" }, ref h2);
                    for (int j = 0; j < it_s.Length; j++)
                    {
                        // ds is non-null here, because it_s is only filled when ds is a directory;
                        // otherwise the loop does not run.
                        DataItem dj = ds.get(it_s[j]);
                        if (dj == null || !dj.isDir()) continue;

                        VertexArray vl_d = new VertexArray(); // diagonal step line
                        VertexArray vl_r = new VertexArray(); // riser
                        double hh = 0;
                        dj.get("VL", ref vl_d);
                        dj.get("RISER", ref vl_r);
                        dj.get("HEIGHT", ref hh);

                        if (vl_d.len() > 0)
                        {
                            Matrix3d m2 = new Matrix3d(m);
                            // Each tread sits at its own HEIGHT plus h1 and is extruded downward
                            // by the step thickness, so its top face is at that level.
                            m2.setTranslation(m.translation().sum(new Vector3d(0, 0, hh + h1)));

                            slx.extrude(new Vertex2Array(vl_d), - thick);
                            slx.transformBy(m2);
                            slx.solid();
                        }

                        if (vl_r.len() > 0) // add riser, if exist
                        {
                            // By default a riser spans the step height minus the tread thickness.
                            double s0 = s - thick; // step riser height
                            if (vl_d.len() > 0) // diagonal step?
                            {
                                // When a tread is present and S_INTER is false, the riser takes
                                // the full step height.
                                if (!s_inter) s0 = s; // height without thickness of previous step

                                // On the last riser, unless the next part is a landing, the riser
                                // is adjusted by thick - thick_n. With s=0.18, thick=0.05,
                                // thick_n=0.2 and S_INTER false: s0 = 0.18 + 0.05 - 0.2 = 0.03.
                                if (j == it_s.Length - 1 && con_n != "LANDING") // last riser
                                    s0 += thick - thick_n; // plus thickness of stair plate - platform entry
                            }

                            Matrix3d m2 = new Matrix3d(m);
                            // With a tread and S_INTER false, the riser base is lowered by thick.
                            // This makes it start under the tread's bottom face.
                            m2.setTranslation(m.translation().sum(new Vector3d(0, 0, h1 + hh - (s_inter || vl_d.len() == 0 ? 0 : thick))));

                            // If the riser would be negative while a tread exists, it is left out.
                            // Without a tread, the riser is extruded whatever the sign of s0.
                            if (vl_d.len() == 0 || s0 >= 0)
                            {
                                slx.extrude(new Vertex2Array(vl_r), s0);
                                slx.transformBy(m2);
                                slx.solid();
                            }
                        }
                    }

                    // h1 grows only after all steps of this course are added, so the course's own
                    // steps are not raised by its own height.
                    h1 += h2; // height of previous part
                }
            }
        }
        
        /* INTERFACE image display */

        /// <summary>
        /// DCL image of stair descriptor
        /// </summary>
        /// <param name="obj">stair description object</param>
        /// <param name="parm">image parameter set</param>
        public void cpl_dcl_image_stair_cs(
            DtaFilePointer obj, DataItem parm)
        {
            // The dialog's image is cleared before drawing so a new descriptor does not stack on
            // the old picture. Zooming afterwards fits the view to what was just drawn.
            img_dp.gdx().clear();
            cpl_dcl_image_stair_cs(img_dp.gdx(), obj, parm);
            img_dp.zoomExtents();
        }

        /// <summary>
        /// image vectors of stair descriptor on Gdx graphics interface
        /// </summary>
        /// <param name="gdx">Gdx graphics interface</param>
        /// <param name="obj">stair description object</param>
        /// <param name="parm">image parameter set</param>
        public static void cpl_dcl_image_stair_cs(Gdx gdx,
            DtaFilePointer obj, DataItem parm)
        {
            // Without parm, view stays empty, so neither branch runs and nothing is drawn.
            int? act = null; string mode = "", view = "";
            if (parm != null)
            {
                parm.get("ACT", ref act); // part of multi-part stair
                parm.get("MODE", ref mode); // STRING, LADDER or GIRDER
                parm.get("VIEW", ref view);
            }

            Vertex2Array mv = new Vertex2Array();

            // The four flags differ only in colour. Each kind of line picks its colour by choosing
            // one of them.
            uint fl_c = (uint)GdxBasics.flag_make(0, Gdx.color.COLOR_HL);
            uint fl_b = (uint)GdxBasics.flag_make(0, Gdx.color.COLOR_REF);
            uint fl_r = (uint)GdxBasics.flag_make(0, Gdx.color.COLOR_AXIS);
            uint fl_p = (uint)GdxBasics.flag_make(0, Gdx.color.COLOR_AUX);

            // "CS" draws the section view and "0" draws the top view. Any other VIEW value draws
            // nothing.
            if (view == "CS")
            {
                // The section geometry is built for part act, or for the whole stair when act is
                // null. Nothing is drawn if it cannot be built.
                DataItem d_vll = cpl_stair_cs_vll(obj, act);
                if (d_vll == null) return;

                int i;

                // Each group is drawn only when its key can be read into mv, which is reused for
                // every group.
                if (d_vll.get("STEPS", ref mv))
                    for (i = 0; i < mv.len(); i++)
                        gdx.imageVl(null, fl_r, mv.getVertexArray(i));

                // u stays zero unless the active part is a platform. So ARRIVE lines are shifted
                // only in that case.
                Vector3d u = new Vector3d(); // top of ladder extension
                if (d_vll.get("PLATFORM", ref mv))
                {
                    for (i = 0; i < mv.len(); i++)
                        gdx.imageVl(null, fl_p, mv.getVertexArray(i));

                    // con starts as "FLIGHT", so if TYPE cannot be read the platform branch is not
                    // taken.
                    string con = "FLIGHT";
                    if (act != null)
                    {
                        if (obj.get(new object[] { "C", (int)act, "TYPE" }, ref con) &&
                            con == "PLATFORM")
                        {
                            // When Main.gVllExtmax returns two points for the platform lines, the
                            // second one becomes the shift applied to ARRIVE.
                            System.Collections.ArrayList al =
                                Main.gVllExtmax(mv);
                            if (al.Count == 2)
                                u = new Vector3d(((Point3d)al[1]).asVector());
                        }
                    }
                }

                // Departure and arrival lines appear when a single part is shown or a beam mode is
                // selected.
                if (act != null || mode == "STRING" ||
                    mode == "LADDER" || mode == "GIRDER")
                {
                    if (d_vll.get("DEPART", ref mv))
                        for (i = 0; i < mv.len(); i++)
                            gdx.imageVl(null, fl_p, mv.getVertexArray(i));
                    if (d_vll.get("ARRIVE", ref mv))
                    {
                        mv.move(u);
                        for (i = 0; i < mv.len(); i++)
                            gdx.imageVl(null, fl_p, mv.getVertexArray(i));
                    }
                }

                if (mode == "STRING" || mode == "LADDER" || mode == "GIRDER")
                {
                    // GIRDER reads the "BEAM" group. STRING and LADDER read the group named like
                    // the mode.
                    if (d_vll.get(mode == "GIRDER" ? "BEAM" : mode, ref mv))
                        for (i = 0; i < mv.len(); i++)
                            gdx.imageVl(null, fl_c, mv.getVertexArray(i));
                    // Girder traverses are drawn as regions, with bit 0x01 added to the aux flag.
                    if (mode == "GIRDER" && d_vll.get("TRAV", ref mv))
                        for (i = 0; i < mv.len(); i++)
                            gdx.imageReg(null, fl_p | 0x01,
                                new Vertex2Array(mv.getVertexArray(i)));
                }

                // parm is non-null here, since view can only be "CS" when parm was given.
                if (parm.get("RAIL") != null && d_vll.get("RAIL", ref mv))
                    for (i = 0; i < mv.len(); i++)
                        gdx.imageVl(null, fl_b, mv.getVertexArray(i));
            }
            else if (view == "0")
            {
                // The top view uses the schematic from cpl_stair_top_vll, restricted to act when
                // act is a known part.
                DataItem d_vll = cpl_stair_top_vll(obj, act);
                if (d_vll == null) return;

                // t_ss is passed as the extra imageVl argument for STEPS_S and BEAM lines. t_gx is
                // passed for the beam and rail axes.
                double[] t_ss = new double[2] { 10, -4 };
                double[] t_gx = new double[4] { 11, -5, 0, -5 };
                Color c_0 = new Color(); // color by layer

                // Tread outlines and strings use flag 0 with the layer colour c_0 instead of one
                // of the colour flags.
                if (d_vll.get("STEPS", ref mv))
                    for (int i = 0; i < mv.len(); i++)
                        gdx.imageVl(null, 0x00, mv.getVertexArray(i), c_0);
                if (d_vll.get("STEPS_U", ref mv))
                    for (int i = 0; i < mv.len(); i++)
                        gdx.imageVl(null, fl_p, mv.getVertexArray(i));
                if (d_vll.get("STEPS_S", ref mv))
                    for (int i = 0; i < mv.len(); i++)
                        gdx.imageVl(null, fl_r, mv.getVertexArray(i), null, null, t_ss);
                if (d_vll.get("STRING", ref mv))
                    for (int i = 0; i < mv.len(); i++)
                        gdx.imageVl(null, 0x00, mv.getVertexArray(i), c_0);
                if (d_vll.get("BEAM_AX", ref mv))
                    for (int i = 0; i < mv.len(); i++)
                        gdx.imageVl(null, fl_b, mv.getVertexArray(i), null, null, t_gx);
                if (d_vll.get("BEAM", ref mv))
                    for (int i = 0; i < mv.len(); i++)
                        gdx.imageVl(null, fl_r, mv.getVertexArray(i), null, null, t_ss);
                // Rail lines are drawn only when parm contains a RAIL entry.
                if (parm.get("RAIL") != null)
                {
                    if (d_vll.get("RAIL_AX", ref mv))
                        for (int i = 0; i < mv.len(); i++)
                            gdx.imageVl(null, fl_c, mv.getVertexArray(i), null, null, t_gx);
                    if (d_vll.get("RAIL", ref mv))
                        for (int i = 0; i < mv.len(); i++)
                            gdx.imageVl(null, fl_c, mv.getVertexArray(i));
                }
            }
        }

        /// <summary>
        /// image of stair descriptor as Gdx interface
        /// </summary>
        /// <param name="obj">stair description object</param>
        /// <param name="parm">image parameter set</param>
        public static GdxInterface cpl_dcl_image_stair_cs_interface(
            DtaFilePointer obj, DataItem parm)
        {
            // null is returned when nothing was drawn, so callers can tell an empty image from a
            // real one.
            GdxInterface gi = null;

            // A fresh Gdx is used, so building the interface leaves the dialog's own image
            // untouched.
            Gdx gdx = new Gdx();
            cpl_dcl_image_stair_cs(gdx, obj, parm);
            if (gdx.lenGet() > 0)
            {
                gi = new GdxInterface();
                gi.setDisplayList(gdx.getDisplayList());
            }

            return gi;
        }

        /// <summary>
        /// get VLL of stair section 0 in UCS
        /// </summary>
        /// <param name="obj">stair description object</param>
        /// <param name="c">course number or null</param>
        /// <returns>vertex line list</returns>
        public static DataItem cpl_stair_top_vll(DtaFilePointer obj, int? c)
        {
            // A null description yields an empty item, on which every later get fails. A missing
            // part or DEFAULT directory yields null, which the image method checks for.
            DataItem ret = new DataItem();
            if (obj == null) return ret;

            // default: step, riser, string, beam, rail geometry
            double a = 0, b = 0, d = 0; // tread, riser thickness, nosing
            // Tread depth, riser thickness and nosing stay 0 without a DEFAULT/STEP directory. A
            // zero nosing or riser thickness drops that row of outlines.
            DataItem dd = obj.get(new string[] { "DEFAULT", "STEP" });
            if (dd != null && dd.isDir())
            {
                dd.get("A", ref a); // tread
                dd.get("S_THICK", ref b); // riser thickness
                dd.get("U", ref d); // nosing
            }

            object[] co_list = new object[0];
            obj.dir("C", ref co_list);

            // A course number that is not among the "C" keys is cleared, so the DEFAULT
            // description is drawn instead.
            if (c != null && !CplArray.Contains(co_list, c))
                c = null;

            DataItem dc = obj.get(c != null ? new object[] { "C", c } :
                new object[] { "DEFAULT" });
            if (dc == null || !dc.isDir()) return null;

            double w = 0; // stair course width
            // A part stores WIDTH directly, while DEFAULT nests it under COURSE.
            dc.get(c != null ? new string[] { "WIDTH" } :
                new string[] { "COURSE", "WIDTH" }, ref w);

            // evaluate mount of stair beam
            string s_mount = "";
            dc.get(new string[] { "BEAM", "MOUNT" }, ref s_mount); // GIRDER, STRING or LADDER
            string gir_type = "";
            double gir_w = 0, gir_l = 0, gir_r = 0, gir_o = 0;
            // Girder parameters are read only for a GIRDER mount. Otherwise they stay 0 and no
            // girder lines are made.
            if (s_mount == "GIRDER") // parameter of stair girder
            {
                dc.get(new string[] { "BEAM", "GIRDER", "TYPE" }, ref gir_type);
                dc.get(new string[] { "BEAM", "GIRDER", "WIDTH" }, ref gir_w);
                dc.get(new string[] { "BEAM", "GIRDER", "LEFT" }, ref gir_l); // left girder with
                dc.get(new string[] { "BEAM", "GIRDER", "RIGHT" }, ref gir_r); // right girder with
                dc.get(new string[] { "BEAM", "GIRDER", "OFF" }, ref gir_o); // girder offset
            }

            // distance of string/ladder outer axis from stair way
            double s_wi = 0, s_di = 0;
            // String or ladder width and distance stay 0 for other mounts, so treads then span the
            // full width.
            if (s_mount == "STRING" || s_mount == "LADDER")
            {
                dc.get(new string[] { "BEAM", s_mount, "WIDTH" }, ref s_wi);
                dc.get(new string[] { "BEAM", s_mount, "DIST" }, ref s_di);
            }

            double r_wu = 0, r_wl = 0, r_dx = 0;
            string r_rel = "", r_sr = "";
            // Rail settings come only from DEFAULT/RAIL, even when a single part is drawn.
            DataItem dr = obj.get(new string[] { "DEFAULT", "RAIL" });
            if (dr != null && dr.isDir())
            {
                dr.get("HRD_FREE", ref r_wu); // free space
                dr.get("HRD_WALL", ref r_wl); // space from walls
                dr.get("REL", ref r_rel); // relation of offset to stair sides (STEP|STRING|WAY)
                dr.get("SIDE", ref r_sr); // way sides of hand rail (ALL|WALL|FREE)
                dr.get("D", ref r_dx); // diameter of hand rail real profile
            }

            bool s_free = false, s_wall = false;
            // For a single part, w and s_wi are passed again to lobjGet with DEFAULT paths. s_free
            // and s_wall stay false, so no rail lines are produced. Without a part, both sides get
            // a rail.
            if (c != null)
            {
                obj.lobjGet(new string[] { "DEFAULT", "COURSE", "WIDTH" }, ref w); // stair course width

                if (s_mount == "STRING" || s_mount == "LADDER")
                    obj.lobjGet(new string[] { "DEFAULT", "BEAM", s_mount, "WIDTH" }, ref s_wi);
            }
            else
                s_free = s_wall = true;

            // container
            Vertex2Array vl_h = new Vertex2Array();
            Vertex2Array vl_pxl = new Vertex2Array();
            Vertex2Array vl_mfd = new Vertex2Array();
            Vertex2Array vl_s = new Vertex2Array();
            Vertex2Array vl_g = new Vertex2Array();
            Vertex2Array vl_k = new Vertex2Array();
            Vertex2Array vl_r = new Vertex2Array();
            Vertex2Array vl_ro = new Vertex2Array();

            // The tread length leaves the string width and distance free on both sides. With
            // w=1.0, s_wi=0.05 and s_di=0.02: lt = 1.0 - 0.14 = 0.86.
            double lt = w - s_wi - s_di - s_wi - s_di; // length of loops

            // loops
            int id = 5;
            Vector3d v = new Vector3d();
            // The tread outline starts at y=0 with depth a. The nosing strip follows at y=a and
            // the riser strip at y=a+d, each starting after the string gap on the left.
            VertexArray u = Main.gOutline(1, new Vector3d(s_wi + s_di, 0), new double[] { lt, a });
            VertexArray u2 = d > 0 ? Main.gOutline(1, new Vector3d(s_wi + s_di, a), new double[] { lt, d }) : null;
            VertexArray u3 = b > 0 ? Main.gOutline(1, new Vector3d(s_wi + s_di, a + d), new double[] { lt, b }) : null;
            for (int i = 0; i < id; i++)
            {
                // Copies are shifted by v, which advances by one tread depth per step. The
                // outlines sit at y = 0, a, … 4a.
                vl_h.append(new VertexArray(u).move(v));
                if (u2 != null) vl_pxl.append(new VertexArray(u2).move(v));
                if (u3 != null) vl_mfd.append(new VertexArray(u3).move(v));
                v.y += a;
            }

            // length of string / ladder
            double l1 = id * a + d + b;

            // double strings or stair balustrade all over
            Vertex lot = new Vertex(new Point3d(s_wi, 0), new Point3d(s_wi, l1));
            // The inner pair of lines, at x=s_wi and x=w-s_wi, is added for every mount type.
            Vertex ppp = new Vertex(lot).move(new Vector3d(w - 2 * s_wi, 0));
            vl_s.append(new VertexArray(lot));
            vl_s.append(new VertexArray(ppp));

            // single string / ladder or gyron
            if (s_mount == "LADDER" || s_mount == "STRING")
            {
                // Outer string edges at x=0 and x=w are added only when the string or ladder has a
                // width.
                if (s_wi > 0)
                {
                    lot = new Vertex(Point3d.kOrigin, new Point3d(0, l1));
                    ppp = new Vertex(lot).move(new Vector3d(w, 0));
                    vl_s.append(new VertexArray(lot));
                    vl_s.append(new VertexArray(ppp));
                }
            }
            else if (s_mount == "GIRDER")
            {
                // Type M draws one central girder axis, shifted by gir_o. Its edges are made by
                // offsetting the same vertex by half the width and then by minus the full width,
                // which puts the second edge on the other side of the axis.
                if (gir_type == "M")
                {
                    lot = new Vertex(new Point3d(0.5 * w + gir_o, 0),
                        new Point3d(0.5 * w + gir_o, l1));
                    vl_g.append(new VertexArray(lot));

                    lot.offset(0.5 * gir_w);
                    vl_k.append(new VertexArray(lot));
                    lot.offset(-gir_w);
                    vl_k.append(new VertexArray(lot));
                }
                else if (gir_type == "S")
                {
                    // Type S draws two girders. The left one is centred at half its width plus
                    // gir_o from x=0. The right one is mirrored from x=w using its own width.
                    lot = new Vertex(new Point3d(0.5 * gir_l + gir_o, 0),
                        new Point3d(0.5 * gir_l + gir_o, l1));
                    vl_g.append(new VertexArray(lot));

                    lot.offset(0.5 * gir_l);
                    vl_k.append(new VertexArray(lot));
                    lot.offset(-gir_l);
                    vl_k.append(new VertexArray(lot));

                    lot = new Vertex(new Point3d(w - (0.5 * gir_r + gir_o), 0),
                        new Point3d(w - (0.5 * gir_r + gir_o), l1));
                    vl_g.append(new VertexArray(lot));

                    lot.offset(0.5 * gir_r);
                    vl_k.append(new VertexArray(lot));
                    lot.offset(-gir_r);
                    vl_k.append(new VertexArray(lot));
                }
            }

            // back wall/way offset of hand rail
            double w_rx = r_wu;
            // WALL uses the wall distance alone. Otherwise the free distance is widened by the
            // string gap for STEP, or by half the string width for STRING. With r_wu=0.1, STEP,
            // s_wi=0.05 and s_di=0.02: w_rx = 0.17.
            if (r_sr == "WALL")
                w_rx = r_wl;
            else if (r_rel == "STEP")
                w_rx += s_wi + s_di;
            else if (r_rel == "STRING") // default: WAY
                w_rx += 0.5 * s_wi;

            // The free-side rail axis lies at w_rx. The two profile edges are half the rail
            // diameter either side of it.
            if (s_free)
            {
                lot = new Vertex(new Point3d(w_rx, 0), new Point3d(w_rx, l1));
                vl_r.append(new VertexArray(lot));
                lot.offset(0.5 * r_dx);
                vl_ro.append(new VertexArray(lot));
                lot.offset(-r_dx);
                vl_ro.append(new VertexArray(lot));
            }

            if (s_wall)
            {
                // The wall-side rail mirrors the free side about the stair width, at w - w_rx.
                lot = new Vertex(new Point3d(w - w_rx, 0), new Point3d(w - w_rx, l1));
                vl_r.append(new VertexArray(lot));
                lot.offset(0.5 * r_dx);
                vl_ro.append(new VertexArray(lot));
                lot.offset(-r_dx);
                vl_ro.append(new VertexArray(lot));
            }

            // These keys are the ones the top-view image reads. RAIL holds the profile edges and
            // RAIL_AX holds the rail axes.
            ret.set("STEPS", vl_h);
            ret.set("STEPS_U", vl_pxl);
            ret.set("STEPS_S", vl_mfd);

            ret.set("STRING", vl_s);
            ret.set("BEAM_AX", vl_g);
            ret.set("BEAM", vl_k);
            ret.set("RAIL", vl_ro);
            ret.set("RAIL_AX", vl_r);

            return ret;
        }
    }
}
