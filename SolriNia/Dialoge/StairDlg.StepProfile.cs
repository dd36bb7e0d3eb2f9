/*
 * Builds the 2D geometry of stair flights and prepares stair-style editing data.
 * cpl_stair_calc_steps walks upward step by step, appending one tread outline per step, plus riser
 * outlines when a riser thickness is set and platform outlines when flagged, and returns the point
 * after the last step. cpl_stair_style_edit_init gathers beam, flight and adjacent landing values
 * into a memory data pointer named "*STAIR_STYLE_EDIT*". The image methods read the "*STAIR_CALC*"
 * configuration, have cpl_stair_calc_step_vll turn one flight's step list into three stepped
 * polylines starting at the origin, and draw them into a Gdx.
 */
using System;
using System.Windows.Controls;
using DalreLor;
using SolriNia.Dialoge;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    public partial class StairDlg : SolriNia.Basics.CplForm
    {

        /// <summary>
        /// This function creates the steps for a stair
        /// with the configured values
        /// </summary>
        /// <param name="steps">Array for the results, points with width and depth will be added</param>
        /// <param name="data">settings DataItem with values for the stairs</param>
        /// <param name="f_cons">Way of construction for the flight 'LANDING', 'PLATFORM'</param>
        /// <param name="p_thick">The thickness of the next platform</param>
        /// <param name="p_cons">Way of construction for the platform 'LANDING', 'PLATFORM'</param>
        /// <param name="s">Current height when calculation starts</param>
        /// <param name="is_a_start">Is a platform on the start of the flight</param>
        /// <param name="is_a_end">Is a platform on the end of the flight</param>
        /// <param name="nr">How many steps will be created</param>
        /// <param name="remove_first">Remove the first step wath the is no other</param>
        /// <param name="remove_last">Remove the last step wath the is no other</param>
        /// <returns>Point with the height after the last step</returns>
        public static DalreLor.Point3d cpl_stair_calc_steps(ref DalreLor.Vertex2Array steps, DalreLor.DataItem data, string f_cons, double p_thick, string p_cons, double s, bool is_a_start, bool is_a_end, int nr, bool remove_first, bool remove_last)
        {
            // A null settings item yields a default point and appends nothing to steps.
            if (data == null) return new DalreLor.Point3d();

            // Each value keeps its 0.0 or false default when data.get does not find its key.
            double A = 0.0, A_THICK = 0.0, A_FIX = 0.0, U = 0.0, S_THICK = 0.0;
            bool S_INTER = false, IS_A_FIX = false;

            data.get("A", ref A);
            data.get("A_THICK", ref A_THICK);
            data.get("A_FIX", ref A_FIX);
            data.get("U", ref U);
            data.get("S_THICK", ref S_THICK);
            data.get("S_INTER", ref S_INTER);
            data.get("IS_A_FIX", ref IS_A_FIX);

            DalreLor.Point3d ret = new DalreLor.Point3d();
            // offset becomes 1 when a start platform exists, so the loop index never equals 0 and
            // the first-step special cases further down only apply to flights without a start
            // platform.
            int offset = 0;

            // The start platform is laid A_THICK below the base height. It still advances ret by A
            // even when remove_first suppresses its outline.
            if (is_a_start)
            {
                DalreLor.Vector3d off = new DalreLor.Vector3d(0.0, -A_THICK);
                if (!remove_first)
                    steps.append(DalreLor.Main.gOutline(1, off, new double[] { IS_A_FIX ? A_FIX : A + U + ((S_INTER) ? S_THICK : 0.0), A_THICK }));
                ret.x += A; offset++;
            }

            // Each pass adds an optional riser and one tread, then moves ret one step of A across
            // and s up. For example, with A=250, s=180, A_THICK=40, nr=3 and no platforms, treads
            // are placed at (0,140), (250,320) and (500,500), ret ends at (750,540) and the
            // returned point is (750,720).
            for (int i = offset; i < offset + nr; i++)
            {
                if (S_THICK != 0.0)
                {
                    // The riser is shifted across by A_FIX-A for a fixed tread width when risers
                    // are not interleaved, and by U otherwise.
                    double x = (IS_A_FIX && !(S_INTER)) ? (A_FIX - A) : U;
                    if (S_INTER)
                    {
                        // Interleaved risers stand on ret and reach up to the underside of the
                        // tread, s - A_THICK.
                        DalreLor.Point3d po = ret.move(new DalreLor.Vector3d(x, 0.0));
                        steps.append(DalreLor.Main.gOutline(1, po.asVector(), new double[] { S_THICK, s - A_THICK }));
                    }
                    else
                    {
                        // On the very first step of a flight whose construction is not "LANDING",
                        // the riser starts at ret instead of A_THICK below it and is A_THICK
                        // shorter. When remove_first applies to the first looped step, the riser
                        // also starts at ret and its height shrinks by A_THICK.
                        double S = (i == 0 && f_cons != "LANDING") ? s - A_THICK : s;
                        DalreLor.Point3d po = ret.move(new DalreLor.Vector3d(x, (i == 0 && f_cons != "LANDING") || (i == offset && remove_first == true) ? 0.0 : -A_THICK));
                        steps.append(DalreLor.Main.gOutline(1, po.asVector(), new double[] { S_THICK, (i == offset && remove_first == true) ? S - A_THICK : S }));
                    }
                }
                DalreLor.Point3d po2 = ret.move(new DalreLor.Vector3d(0.0, s - A_THICK));
                // The tread is A_THICK high with its top at ret.y + s. With interleaving, its
                // width includes S_THICK, except on the last step when remove_last is set.
                steps.append(DalreLor.Main.gOutline(1, po2.asVector(), new double[] { IS_A_FIX ? A_FIX : A + U + ((S_INTER && (i != (offset + nr - 1) || !remove_last)) ? S_THICK : 0.0), A_THICK }));
                ret = ret.move(new DalreLor.Vector3d(A, s));
            }

            // The closing riser above the last tread is drawn only when risers have a thickness
            // and remove_last is false.
            if (S_THICK != 0.0 && !remove_last)
            {
                double x = (IS_A_FIX && !(S_INTER)) ? (A_FIX - A) : U;
                if (S_INTER)
                {
                    // The closing riser's height is reduced by A_THICK, or by p_thick when the
                    // next platform is built as "PLATFORM". If that leaves a negative height
                    // (s=180, p_thick=200 gives -20), no riser is added.
                    double S = is_a_end ? s - A_THICK : s - ((p_cons == "PLATFORM") ? p_thick : A_THICK);
                    if (S >= 0.0)
                    {
                        DalreLor.Point3d po = ret.move(new DalreLor.Vector3d(x, 0.0));
                        steps.append(DalreLor.Main.gOutline(1, po.asVector(), new double[] { S_THICK, S }));
                    }
                }
                else
                {
                    // Without interleaving, the riser starts A_THICK below ret. With an end
                    // platform or a "LANDING" next part it is s high. Otherwise it is s + A_THICK
                    // - p_thick for "PLATFORM": s=180, A_THICK=40, p_thick=60 gives 160.
                    double S = (is_a_end || p_cons == "LANDING") ? s : s + A_THICK - ((p_cons == "PLATFORM") ? p_thick : 0.0);
                    DalreLor.Point3d po = ret.move(new DalreLor.Vector3d(x, -A_THICK));
                    steps.append(DalreLor.Main.gOutline(1, po.asVector(), new double[] { S_THICK, S }));
                }
            }

            // The returned point sits a full step height above the last ret. An end platform adds
            // its width, A_FIX or A, to x.
            DalreLor.Point3d ret2 = ret.move(new DalreLor.Vector3d(0.0, s));
            if (is_a_end)
            {
                DalreLor.Point3d po = ret.move(new DalreLor.Vector3d(0.0, s - A_THICK));
                steps.append(DalreLor.Main.gOutline(1, po.asVector(), new double[] { IS_A_FIX ? A_FIX : A, A_THICK }));
                ret2.x += IS_A_FIX ? A_FIX : A;
            }

            return ret2;
        }

        /// <summary>
        /// Initialize a temporary object with values for stair style edit
        /// </summary>
        /// <param name="obj">Stair value object</param>
        /// <param name="c">Selected pointer number</param>
        /// <param name="side">Selected 'ARRIV', 'DEPART'</param>
        public static void cpl_stair_style_edit_init(DalreLor.DtaFilePointer obj, int? c, string side)
        {
            if (obj == null) return;

            string mount = "";
            string style = "";
            string lead = "0";
            DalreLor.DataItem parm = null;
            DalreLor.DataItem flight = null;
            DalreLor.DataItem landing = null;

            // Beam data comes from flight c when a pointer number is given, otherwise from the
            // defaults. Style, lead and parameters are read only when a MOUNT entry exists under
            // it, and they are keyed by that mount and the side.
            DalreLor.DataItem out_ = obj.get((c != null) ? new object[] { "C", c, "BEAM" } : new object[] { "DEFAULT", "BEAM" });
            if (out_ != null && out_.get("MOUNT", ref mount))
            {
                out_.get(new string[] { mount, side, "STYLE" }, ref style);
                out_.get(new string[] { mount, "LEAD" }, ref lead);
                parm = out_.get(new string[] { mount, side, "PARM" });
            }
            if (c != null) flight = obj.get(new object[] { "C", (int)c });
            // A missing or non-directory flight entry is replaced by an empty item, so the sets
            // below always have a target.
            if (flight == null || !flight.isDir()) flight = new DalreLor.DataItem();
            if (c == null) flight.set("BEAM", obj.get(new string[] { "DEFAULT", "BEAM" }));
            flight.set("PROP", obj.get(new string[] { "DEFAULT", "STEP" }));
            string se = (side == "DEPART") ? "START" : "END";
            // DEPART selects the START step data and any other side selects END, taken from flight
            // c or from the default step entry.
            flight.set("STEP", obj.get((c != null) ? new object[] { "C", c, se, "STEP" } : new object[] { "DEFAULT", "STEP", se }));
            double S = 0.0, A = 0.0;
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "S" }, ref S);
            obj.lobjGet(new string[] { "DEFAULT", "STEP", "A" }, ref A);
            // Stair angle in radians from the default rise S over going A. A going of 0 is treated
            // as 1 to avoid dividing by zero. For example, S=180 and A=270 give atan(0.667) ≈
            // 0.588.
            double a = Math.Atan(S / ((A == 0.0) ? 1.0 : A));
            flight.set("ANG", a);
            string[] ae = new string[] { "DEFAULT", (side == "DEPART") ? "FLOOR" : "PLATFORM" };
            if (c != null)
            {
                // The neighbouring flight is c-1 for DEPART and c+1 for any other side. When that
                // flight does not exist, the default FLOOR or PLATFORM entry is used instead and
                // given the default beam.
                int i = (int)c + ((side == "DEPART") ? -1 : 1);
                if (obj.get(new object[] { "C", i }) != null) landing = obj.get(new object[] { "C", i });
                else
                {
                    landing = obj.get(ae);
                    if (landing == null || !landing.isDir()) landing = new DalreLor.DataItem();
                    landing.set("BEAM", obj.get(new string[] { "DEFAULT", "BEAM" }));
                }
            }
            else landing = obj.get(ae);
            // edit object
            DalreLor.DtaFilePointer edt = DalreLor.DtaFilePointer.open(DtaType.ltDtaMemory, DalreLor.DtaFilePointer.kReadWrite, "*STAIR_STYLE_EDIT*");
            if (edt != null)
            {
                edt.set("STYLE", style);
                edt.set("MOUNT", mount);
                edt.set("LEAD", lead);
                edt.set("SIDE", side);
                edt.set("FLIGHT", flight);
                edt.set("LANDING", landing);
                edt.set("PARM", parm);
                edt.set("C", c);
                DalreLor.DtaFilePointer.close(ref edt);
            }
        }

        /// <summary>
        /// Redraws the dialog preview: clears img_dp's graphics, draws the step profile into them,
        /// then zooms to fit.
        /// </summary>
        public void cpl_dcl_image_stair_step(DalreLor.DtaFilePointer obj, DalreLor.DataItem parm)
        {
            img_dp.gdx().clear();
            cpl_dcl_image_stair_step(img_dp.gdx(), obj, parm);
            img_dp.zoomExtents();
        }

        public static void cpl_dcl_image_stair_step(Gdx gdx, DalreLor.DtaFilePointer obj, DalreLor.DataItem parm)
        {
            int pointer = 0;
            // Nothing is drawn unless parm is a directory holding an integer ACT entry, which
            // selects the flight number.
            if (parm == null || !parm.isDir() || !parm.get("ACT", ref pointer)) return;

            DalreLor.DataItem g = DalreLor.Main.cfgGet("*STAIR_CALC*");
            DalreLor.Vertex2Array v = cpl_stair_calc_step_vll(g, pointer);
            if (v == null) return;

            // The first polyline is drawn in the highlight colour. The second and third are drawn
            // in the axis colour.
            uint c_hl = GdxBasics.flag_make(0, Gdx.color.COLOR_HL);
            uint a_hl = GdxBasics.flag_make(0, Gdx.color.COLOR_AXIS);
            gdx.imageVl(null, c_hl, v.getVertexArray(0));
            gdx.imageVl(null, a_hl, v.getVertexArray(1));
            gdx.imageVl(null, a_hl, v.getVertexArray(2));
        }

        /// <summary>
        /// Draws into a fresh Gdx and returns its display list wrapped in a GdxInterface, or null
        /// when nothing was drawn.
        /// </summary>
        public static DalreLor.GdxInterface cpl_dcl_image_stair_step_interface(DalreLor.DtaFilePointer obj, DalreLor.DataItem parm)
        {
            DalreLor.GdxInterface ret = null;
            SolriNia.Gdx gdx = new SolriNia.Gdx();
            cpl_dcl_image_stair_step(gdx, obj, parm);
            if (gdx.lenGet() > 0)
            {
                ret = new DalreLor.GdxInterface();
                ret.setDisplayList(gdx.getDisplayList());
            }
            return ret;
        }

        /// <summary>
        /// Returns null when erg has no directory entry for flight c. Otherwise it returns three
        /// polylines, all starting at the origin, built from one shared rise SP and widths A, A1
        /// and A2.
        /// </summary>
        public static DalreLor.Vertex2Array cpl_stair_calc_step_vll(DalreLor.DataItem erg, int c)
        {
            DalreLor.DataItem stepDef = erg.get(new object[] { "C", c });
            if (stepDef == null || !stepDef.isDir()) return null;

            bool start = false;
            bool end = false;
            Ename e = new Ename();
            // Start and end flags are read only when the object being edited is a STAIR. They are
            // true when that flight's START or END step is marked "A"; otherwise both stay false.
            if (DalreLor.Main.editObj(ref e, "STAIR"))
            {
                DalreLor.DtaFilePointer obj = DalreLor.DtaFilePointer.open(DtaType.ltDtaInterface, DalreLor.DtaFilePointer.kRead, e);
                string st = "", et = "";
                start = (obj.get(new object[] { "C", c, "START", "STEP" }, ref st) && st == "A");
                end = (obj.get(new object[] { "C", c, "END", "STEP" }, ref et) && et == "A");
                DalreLor.DtaFilePointer.close(ref obj);
            }
            double SP = 0.0, AP = 0.0;
            stepDef.get(new string[] { "PROP", "S" }, ref SP);
            stepDef.get(new string[] { "PROP", "A" }, ref AP);
            DalreLor.Point3dArray p_0 = new DalreLor.Point3dArray();
            DalreLor.Point3dArray p_1 = new DalreLor.Point3dArray();
            DalreLor.Point3dArray p_2 = new DalreLor.Point3dArray();
            p_0.append(DalreLor.Point3d.kOrigin);
            p_1.append(DalreLor.Point3d.kOrigin);
            p_2.append(DalreLor.Point3d.kOrigin);
            object[] keyl = new object[] { };
            DalreLor.DataItem sp = stepDef.get("STEP");
            if (sp != null && sp.isDir()) sp.getKeyList(ref keyl);
            // Step keys are sorted so the steps are walked in order.
            Array.Sort(keyl);
            DalreLor.Point3d pr = null;
            for (int i = 0; i < keyl.Length; i++)
            {
                // An integer key 0 in first place is a dummy entry and is skipped.
                if (!(i == 0 && keyl[i].GetType() == typeof(int) && (int)keyl[i] == 0)) // remove first dummy
                {
                    DalreLor.DataItem spp = sp.get(keyl[i]);
                    if (spp != null && spp.isDir())
                    {
                        double? W = null, W1 = null, W2 = null;
                        spp.get("A", ref W);
                        spp.get("A1", ref W1);
                        spp.get("A2", ref W2);
                        // When the start flag is set, the first real step (index 0, or index 1
                        // after a skipped dummy) adds only a horizontal run with no rise before
                        // it.
                        if ((i == 0 || (i == 1 && keyl[0].GetType() == typeof(int) && (int)keyl[0] == 0)) && start == true) // special for first element
                        {
                            pr = p_0.getPt(-1);
                            pr.x += (W != null) ? (double)W : AP;
                            p_0.append(pr);
                            pr = p_1.getPt(-1);
                            // Each polyline uses its own width when present, falls back to the
                            // shared A, and then to the default going AP.
                            pr.x += (W1 != null) ? (double)W1 : ((W != null) ? (double)W : AP);
                            p_1.append(pr);
                            pr = p_2.getPt(-1);
                            pr.x += (W2 != null) ? (double)W2 : ((W != null) ? (double)W : AP);
                            p_2.append(pr);
                        }
                        else
                        {
                            // Every other step adds a rise of SP followed by a run, continuing
                            // from the polyline's last point. For SP=180, AP=250 and keys {0,1,2}
                            // with no widths, p_0 becomes
                            // (0,0),(0,180),(250,180),(250,360),(500,360), and the final rise
                            // below adds (500,540).
                            pr = p_0.getPt(-1);
                            pr.y += SP;
                            p_0.append(pr);
                            pr.x += (W != null) ? (double)W : AP;
                            p_0.append(pr);
                            pr = p_1.getPt(-1);
                            pr.y += SP;
                            p_1.append(pr);
                            pr.x += (W1 != null) ? (double)W1 : ((W != null) ? (double)W : AP);
                            p_1.append(pr);
                            pr = p_2.getPt(-1);
                            pr.y += SP;
                            p_2.append(pr);
                            pr.x += (W2 != null) ? (double)W2 : ((W != null) ? (double)W : AP);
                            p_2.append(pr);
                        }
                    }
                }
            }
            // Without an end flag, each polyline is closed with one more rise of SP.
            if (!end)
            {
                pr = p_0.getPt(-1);
                pr.y += SP;
                p_0.append(pr);
                pr = p_1.getPt(-1);
                pr.y += SP;
                p_1.append(pr);
                pr = p_2.getPt(-1);
                pr.y += SP;
                p_2.append(pr);
            }
            DalreLor.Vertex2Array vl = new DalreLor.Vertex2Array();
            DalreLor.VertexArray v = new DalreLor.VertexArray();
            // The polylines are appended in the order p_0, p_1, p_2, which is the order the
            // drawing method reads them back by index.
            v.fromPoints(p_0); vl.append(v);
            v.fromPoints(p_1); vl.append(v);
            v.fromPoints(p_2); vl.append(v);
            return vl;
        }
    }
}
