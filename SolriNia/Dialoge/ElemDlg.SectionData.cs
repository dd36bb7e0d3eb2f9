/*
 * Builds default dimension data for the element dialog and the cross-section data for panels and
 * bars. cpl_elem_profile_data runs once for WINDOW and once for DOOR. For each kind it reads
 * frame, bar and sash sizes from *ELEM*, and where a value is missing it falls back to *ATH_ELEM*
 * values passed through cpl_elem_init_value. cpl_elem_cs_bar_data starts from a rectangular
 * outline, cuts rebates into it with regl_diff and adds a fixing strip with regl_fixing. Both
 * helpers replace the region only when their geometry call succeeds.
 */
using System.Windows.Forms;
using SolriNia.Basics;
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class ElemDlg : CplForm
    {
        /// <summary>
        /// Default-Maße für Fenster und Tür aus CFG holen
        /// </summary>
        /// <returns>Data mit DOOR.FRAME.B0, DOOR.FRAME.B1, DOOR.FRAME.DEPTH,
        /// WINDOW.FRAME.B0, WINDOW.FRAME.B1, WINDOW.FRAME.DEPTH, DOOR.SASH.B0, ...</returns>
        public static DataItem cpl_elem_profile_data()
        {
            // The result is keyed by kind, then FRAME or SASH, then the dimension name. Sash and
            // bar values that no source supplies are stored as null.
            var out_data = new DataItem();
            // Both kinds run the same lookup sequence. Only the sill tag, the sash door-flag match
            // and the default flavor depend on kind.
            foreach (var kind in new string[] { "WINDOW", "DOOR" })
            {
                var b0 = 0.0;
                var b1 = 0.0;
                var depth = 0.0;
                // The tag is used as a key under both *ELEM*.FIELD0 and *ATH_ELEM*.ELEVATION.
                var sill_tag = kind == "WINDOW" ? "FRAME1" : "FRAME2";

                // cfgGet reports whether the key was found. The *ATH_ELEM* fallback is read only
                // when the *ELEM* value is missing.
                if (!DalreLor.Main.cfgGet(new string[]
                {
                    "*ELEM*", "FIELD0", sill_tag, "B0"
                }, ref b0))
                {
                    DalreLor.Main.cfgGet(new string[]
                    {
                        "*ATH_ELEM*", "ELEVATION", sill_tag, "FIELD", "0", "B0"
                    }, ref b0);
                    // The conversion runs even if the fallback lookup also failed, so b0 then
                    // becomes cpl_elem_init_value(0.0).
                    b0 = cpl_elem_init_value(b0);
                }
                if (!DalreLor.Main.cfgGet(new string[]
                {
                    "*ELEM*", "FIELD0", sill_tag, "B1"
                }, ref b1))
                {
                    DalreLor.Main.cfgGet(new string[]
                    {
                        "*ATH_ELEM*", "ELEVATION", sill_tag, "FIELD", "0", "B1"
                    }, ref b1);
                    b1 = cpl_elem_init_value(b1);
                }
                if (!DalreLor.Main.cfgGet(new string[]
                {
                    "*ELEM*", "FIELD0", sill_tag, "DEPTH"
                }, ref depth))
                {
                    DalreLor.Main.cfgGet(new string[]
                    {
                        "*ATH_ELEM*", "ELEVATION", sill_tag, "FIELD", "0", "DEPTH"
                    }, ref depth);
                    depth = cpl_elem_init_value(depth);
                }
                out_data.set(new object[] { kind, "FRAME", "B0" }, b0);
                out_data.set(new object[] { kind, "FRAME", "B1" }, b1);
                out_data.set(new object[] { kind, "FRAME", "DEPTH" }, depth);

                // These are nullable so that "no bar found" reaches the output as null rather than
                // zero.
                double? bar_b0 = null, bar_depth = null;
                // It starts true, so the axis scan runs only when the DOOR key under FIELD.0
                // exists and holds false.
                bool is_fixed = true;
                DalreLor.Main.cfgGet(new string[] { "*ELEM*", "FIELD", "0", "DOOR" }, ref is_fixed);
                if (!is_fixed)
                {
                    var axis_data = DalreLor.Main.cfgGet(new string[] { "*ELEM*", "FIELD", "0", "AXIS" });
                    object[] tags = new object[0];
                    if (axis_data != null && axis_data.isDir()
                        && axis_data.getKeyList(ref tags) && tags.Length > 0)
                    {
                        // Axes with IS_DIV 0 or with a zero width or depth are skipped. Each
                        // qualifying axis overwrites the previous one, so the last one in key
                        // order wins.
                        foreach (var tag in tags)
                        {
                            int is_div = 1;
                            if (axis_data.get(new object[] { tag, "IS_DIV" }, ref is_div) && is_div == 0)
                                continue;
                            var a_b0 = 0.0; var a_depth = 0.0;
                            axis_data.get(new object[] { tag, "B0" }, ref a_b0);
                            axis_data.get(new object[] { tag, "DEPTH" }, ref a_depth);
                            if (a_b0 == 0.0 || a_depth == 0.0) continue;
                            bar_b0 = a_b0; bar_depth = a_depth;
                        }
                    }
                }
                // This fallback is used only when the scan found nothing, and both kinds use
                // FRAME1 VARIANT 1 AXIS 1. Each value is converted only if its own lookup
                // succeeds; otherwise it stays null.
                if (bar_b0 == null)
                {
                    if (DalreLor.Main.cfgGet(new string[]
                        { "*ATH_ELEM*", "ELEVATION", "FRAME1", "VARIANT", "1", "AXIS", "1", "B0" }, ref bar_b0))
                        bar_b0 = cpl_elem_init_value((double)bar_b0);
                    if (DalreLor.Main.cfgGet(new string[]
                        { "*ATH_ELEM*", "ELEVATION", "FRAME1", "VARIANT", "1", "AXIS", "1", "DEPTH" }, ref bar_depth))
                        bar_depth = cpl_elem_init_value((double)bar_depth);
                }
                out_data.set(new object[] { kind, "FRAME", "BAR", "B0" }, bar_b0);
                out_data.set(new object[] { kind, "FRAME", "BAR", "DEPTH" }, bar_depth);

                // SASH fuer B0/B1/FB0/FB1/DEPTH/VT und Sprosse
                object sash_tag = null;     // passendes FIELD (SASH) unter *ELEM*.FIELD
                // The FIELD directory is fetched once and reused for both the tag scan and the
                // value reads below.
                var fld_data = DalreLor.Main.cfgGet(new string[] { "*ELEM*", "FIELD" });
                var field_tags = new object[0];
                if (fld_data != null && fld_data.isDir()
                    && fld_data.getKeyList(ref field_tags) && field_tags.Length > 0)
                {
                    // Only fields whose TYPE is SASH count. A later matching field overwrites an
                    // earlier one, so the last match is used.
                    foreach (var tag in field_tags)
                    {
                        var ftype = "";
                        if (!fld_data.get(new object[] { tag, "TYPE" }, ref ftype) || ftype != "SASH")
                            continue;
                        var door_flag = false;
                        fld_data.get(new object[] { tag, "DOOR" }, ref door_flag);
                        // && binds tighter than ||. WINDOW therefore takes a sash whose DOOR flag
                        // is false or missing, and DOOR takes one whose flag is true.
                        if (kind == "WINDOW" && !door_flag || kind == "DOOR" && door_flag)
                            sash_tag = tag;
                    }
                }
                double? sash_b0 = null, sash_b1 = null, sash_fb0 = null, sash_fb1 = null;
                double? sash_depth = null, sash_vt = null;
                double? bar_variant5_b0 = null, bar_variant5_depth = null;
                // Values from a found sash are stored as read, with no cpl_elem_init_value
                // conversion. Missing keys stay null.
                if (sash_tag != null)
                {
                    // Werte dieses SASH
                    if (fld_data != null && fld_data.isDir())
                    {
                        fld_data.get(new object[] { sash_tag, "B0" }, ref sash_b0);
                        fld_data.get(new object[] { sash_tag, "B1" }, ref sash_b1);
                        fld_data.get(new object[] { sash_tag, "FB0" }, ref sash_fb0);
                        fld_data.get(new object[] { sash_tag, "FB1" }, ref sash_fb1);
                        fld_data.get(new object[] { sash_tag, "DEPTH" }, ref sash_depth);
                        fld_data.get(new object[] { sash_tag, "VT" }, ref sash_vt);
                    }
                    // Sprossen unter SASH
                    var axis_data = DalreLor.Main.cfgGet(new object[]
                        { "*ELEM*", "FIELD", sash_tag, "AXIS" });
                    object[] axis_tags = new object[0];
                    if (axis_data != null && axis_data.isDir()
                        && axis_data.getKeyList(ref axis_tags) && axis_tags.Length > 0)
                    {
                        // Unlike the frame bar scan, a zero depth does not disqualify an axis
                        // here. Only IS_DIV 0 or a zero width does, and the last qualifying axis
                        // wins.
                        foreach (var tag in axis_tags)
                        {
                            int is_div = 1;
                            if (axis_data.get(new object[] { tag, "IS_DIV" }, ref is_div) && is_div == 0) continue;
                            var a_b0 = 0.0; var a_depth = 0.0;
                            axis_data.get(new object[] { tag, "B0" }, ref a_b0);
                            axis_data.get(new object[] { tag, "DEPTH" }, ref a_depth);
                            if (a_b0 == 0.0) continue;
                            bar_variant5_b0 = a_b0; bar_variant5_depth = a_depth;
                        }
                    }
                }
                else
                {
                    // Kein SASH: Default-Werte aus *ATH_ELEM* holen
                    // WINDOW: DFL, DOOR: DFL-TA
                    string flavor = kind == "WINDOW" ? "DFL" : "DFL-TA";
                    // Each of the six values is converted only when its own lookup succeeds. A
                    // missing one stays null and is written out as null.
                    if (DalreLor.Main.cfgGet(new string[]
                        { "*ATH_ELEM*", "ELEVATION", flavor, "FIELD", "0", "B0" }, ref sash_b0))
                        sash_b0 = cpl_elem_init_value((double)sash_b0);
                    if (DalreLor.Main.cfgGet(new string[]
                        { "*ATH_ELEM*", "ELEVATION", flavor, "FIELD", "0", "B1" }, ref sash_b1))
                        sash_b1 = cpl_elem_init_value((double)sash_b1);
                    if (DalreLor.Main.cfgGet(new string[]
                        { "*ATH_ELEM*", "ELEVATION", flavor, "FIELD", "0", "FB0" }, ref sash_fb0))
                        sash_fb0 = cpl_elem_init_value((double)sash_fb0);
                    if (DalreLor.Main.cfgGet(new string[]
                        { "*ATH_ELEM*", "ELEVATION", flavor, "FIELD", "0", "FB1" }, ref sash_fb1))
                        sash_fb1 = cpl_elem_init_value((double)sash_fb1);
                    if (DalreLor.Main.cfgGet(new string[]
                        { "*ATH_ELEM*", "ELEVATION", flavor, "FIELD", "0", "DEPTH" }, ref sash_depth))
                        sash_depth = cpl_elem_init_value((double)sash_depth);
                    if (DalreLor.Main.cfgGet(new string[]
                        { "*ATH_ELEM*", "ELEVATION", flavor, "FIELD", "0", "VT" }, ref sash_vt))
                        sash_vt = cpl_elem_init_value((double)sash_vt);
                }
                // Sprosse: beim SASH oben gefunden; sonst Default aus DFL.VARIANT.5
                if (bar_variant5_b0 == null)
                {
                    // This is reached either with no sash or with a sash whose axes gave no usable
                    // bar. Doors use the DFL path here too.
                    if (DalreLor.Main.cfgGet(new string[]
                        { "*ATH_ELEM*", "ELEVATION", "DFL", "VARIANT", "5", "AXIS", "1", "B0" }, ref bar_variant5_b0))
                        bar_variant5_b0 = cpl_elem_init_value((double)bar_variant5_b0);
                    if (DalreLor.Main.cfgGet(new string[]
                        { "*ATH_ELEM*", "ELEVATION", "DFL", "VARIANT", "5", "AXIS", "1", "DEPTH" }, ref bar_variant5_depth))
                        bar_variant5_depth = cpl_elem_init_value((double)bar_variant5_depth);
                }
                // All eight sash entries are written for each kind, whether or not they were
                // found.
                out_data.set(new object[] { kind, "SASH", "B0" }, sash_b0);
                out_data.set(new object[] { kind, "SASH", "B1" }, sash_b1);
                out_data.set(new object[] { kind, "SASH", "FB0" }, sash_fb0);
                out_data.set(new object[] { kind, "SASH", "FB1" }, sash_fb1);
                out_data.set(new object[] { kind, "SASH", "DEPTH" }, sash_depth);
                out_data.set(new object[] { kind, "SASH", "VT" }, sash_vt);
                out_data.set(new object[] { kind, "SASH", "BAR", "B0" }, bar_variant5_b0);
                out_data.set(new object[] { kind, "SASH", "BAR", "DEPTH" }, bar_variant5_depth);
            }
            // The result now holds every key for both kinds, e.g. DOOR.FRAME.B0 and
            // WINDOW.SASH.BAR.DEPTH.
            return out_data;
        }
        /// <summary>
        /// Default-Daten für Paneel-CS erstellen
        /// </summary>
        /// <param name="thick">Dicke des Paneels</param>
        /// <returns>Data für CS Paneel</returns>
        public static DataItem cpl_elem_cs_panel_data(double thick)
        {
            // Header fields sit under the empty-string key. The single layer is stored under SN 0.
            var out_data = new DataItem();
            out_data.set(new object[] { "", "TYPE" }, "PANEL");
            out_data.set(new object[] { "", "NAME" }, "");
            out_data.set(new object[] { "", "ORDER" }, "");
            out_data.set(new object[] { "", "LABEL" }, "");
            out_data.set(new object[] { "", "INSUNIT" }, 4);

            // GLASS is chosen only when *CPL_MAT* MAT GLASS exists as a directory; otherwise AL is
            // used.
            var has_glass = DalreLor.Main.cfgGet(new object[] { "*CPL_MAT*", "MAT", "GLASS" });
            var is_glass = has_glass != null && has_glass.isDir();
            var data_mat = is_glass ? "GLASS" : "AL";

            // The thickness is stored both at the top level and on the layer.
            out_data.set("D", thick);

            // Glass goes through panelFoGen and aluminium through panelBlechGen, each with the
            // same material name and thickness.
            var data_gen = is_glass
                ? DalreLor.Main.panelFoGen(data_mat, thick, "")
                : DalreLor.Main.panelBlechGen(data_mat, thick, "");
            // If generation returns null or a non-directory, VERS stays unset, but the layer still
            // receives data_gen as GEN.
            if (data_gen != null && data_gen.isDir())
            {
                // INSUNIT is set on the generated data afterwards so that it matches the header
                // value.
                data_gen.set("INSUNIT", 4);
                out_data.set(new object[] { "", "VERS" }, data_gen.get("VERS"));
            }
            out_data.set(new object[] { "SN", 0, "D" }, thick);
            out_data.set(new object[] { "SN", 0, "MAT" }, data_mat);
            out_data.set(new object[] { "SN", 0, "GEN" }, data_gen);
            return out_data;
        }

        /// <summary>
        /// CS Data für Stäbe erstellen
        /// </summary>
        /// <param name="data">Stab-Info (WIDTH, DEPTH, PTYPE, OKTANT, ...)</param>
        /// <returns>Data für Stab-CS</returns>
        public static DataItem cpl_elem_cs_bar_data(DataItem data)
        {
            // Null or non-directory input returns null, so callers must check the result.
            if (data == null || !data.isDir())
                return null;

            // Missing WIDTH or DEPTH stays at zero, which gives a zero-sized outline.
            var axb = 0.0;
            var axd = 0.0;
            data.get("WIDTH", ref axb);
            data.get("DEPTH", ref axd);
            var _type = "";
            data.get("PTYPE", ref _type);
            var tab0 = 0;
            data.get("OKTANT", ref tab0);
            // OVER and VT0 stay null when absent, which turns off the sash and frame rebate cuts
            // that need them.
            double? over = null;
            double? vt0 = null;
            data.get("OVER", ref over);
            data.get("VT0", ref vt0);

            // The panel VT is subtracted from rebate heights below as the infill allowance.
            var thick_p = 0.0;
            DalreLor.Main.cfgGet(new object[]
            {
                "*ELEM*", "PROFILE", "INFILL", "PANEL", "VT"
            }, ref thick_p);

            var is_fixing = false;
            DalreLor.Main.cfgGet(new object[]
            {
                "*ELEM*", "PROFILE", "FRAME", "FIXING", "IS_FIXING"
            }, ref is_fixing);
            // For OKTANT 0, fixing also needs SILL_FIXING to be true. Other octants keep IS_FIXING
            // as read.
            if (tab0 == 0)
            {
                if (is_fixing)
                {
                    bool sf = false;
                    DalreLor.Main.cfgGet(new object[]
                    {
                    "*ELEM*", "PROFILE", "FRAME", "FIXING", "SILL_FIXING"
                    }, ref sf);
                    is_fixing = sf;
                }
            }

            var regl_i = 1;

            // FRAME and SASH outlines start at x 0; other types are centred on x 0. All of them
            // hang from y 0 down to -depth. Example: a BAR of width 60 and depth 80 has origin
            // (-30, -80) and spans x -30 to 30.
            var regl_p0 = new DalreLor.Vector3d((_type == "FRAME" || _type == "SASH") ? 0.0 : -0.5 * axb, -axd);
            var regl_size = new double[] { axb, axd };
            // Kontur
            var regl = DalreLor.Main.gOutline(regl_i, regl_p0, regl_size);
            // out_ is the working region that the cuts modify. regl keeps the uncut outline, which
            // is later stored as VLC.
            var out_ = new DalreLor.Vertex3Array(new DalreLor.Vertex2Array(regl));

            var ax = 0.0; // Aufmaß Innenrand
            // A GASKET replaces the outline entirely with a strip one rebate wide, left of x 0,
            // shortened by the panel VT and THICK.
            if (_type == "GASKET")
            {
                var thick_g = 0.0;
                DalreLor.Main.cfgGet(new object[] { "*ELEM*", "PROFILE", "INFILL", "PANEL", "THICK" }, ref thick_g);
                var main = "";
                var t = "";
                data.get("MAIN", ref main);
                data.get("BAS_TYPE", ref t);

                // The rebate section is FRAME when MAIN is FRAME and SASH otherwise. The entry is
                // FIX when BAS_TYPE is BAR and BAR otherwise.
                DalreLor.Main.cfgGet(new object[]
                {
                "*ELEM*", "PROFILE", main == "FRAME" ? "FRAME" : "SASH", "REBATE", t == "BAR" ? "FIX" : "BAR"
                }, ref ax);
                // Example: ax 5, depth 30, VT 4 and THICK 6 give a strip from (-5, -30) that is 5
                // wide and 20 high.
                regl = DalreLor.Main.gOutline(regl_i, new DalreLor.Vector3d(-ax, -axd), new double[]
                {
                    ax, axd - thick_p - thick_g
                });
                out_ = new DalreLor.Vertex3Array(new DalreLor.Vertex2Array(regl));
            }
            else if (_type == "SASH")
            {
                // A sash first has the fixed rebate cut at its right edge, from the bottom up to
                // panel VT below the top.
                DalreLor.Main.cfgGet(new object[]
                {
                "*ELEM*", "PROFILE", "SASH", "REBATE", "FIX"
                }, ref ax);
                // Example: width 70, ax 10, depth 80 and VT 4 give a cut from (60, -80) that is 10
                // wide and 76 high.
                regl_diff(ref out_, new DalreLor.Vector3d(axb - ax, -axd), new double[] { ax, axd - thick_p }, false);

                double? depth0 = null;
                data.get("DEPTH0", ref depth0);
                var is_door = false;
                data.get("DOOR", ref is_door);
                // ax is reloaded here. OKTANT 0 picks DOOR or BOTTOM by the DOOR flag, and other
                // octants pick FRAME. This width sizes the left-edge cut below.
                DalreLor.Main.cfgGet(new object[] { "*ELEM*", "PROFILE", "SASH", "REBATE", tab0 == 0 ? is_door ? "DOOR" : "BOTTOM" : "FRAME" }, ref ax);

                // The left cut needs VT0, DEPTH0 and a positive OVER. Without them only the fixed
                // rebate is cut.
                if (vt0 != null && depth0 != null && over != null && over > 0.0)
                {
                    if (vt0 < 0.0)
                    {
                        // Example: depth0 50 and vt0 -10 give yy 40, so the cut starts at (0, -50)
                        // and ends at -10.
                        var yy = (double)depth0 + (double)vt0;
                        regl_diff(ref out_, new DalreLor.Vector3d(0, (double)vt0 - yy), new double[] { ax, yy }, false);
                    }
                    else
                    {
                        // Example: depth0 50 and vt0 5 give a cut 45 high, running from -45 up to
                        // 0.
                        var yy = (double)depth0 - (double)vt0;
                        regl_diff(ref out_, new DalreLor.Vector3d(0, -yy), new double[] { ax, yy }, false);
                        // When VT0 is exactly 0, a further band OVER wide and panel VT high is cut
                        // from the top.
                        if (vt0 == 0 && thick_p > 0.0)
                        {
                            regl_diff(ref out_, new DalreLor.Vector3d(0, -thick_p), new double[]
                            {
                            (double)over, thick_p
                            }, false);
                        }
                    }
                }
            }
            else if (_type == "FRAME")
            {
                var t = "";


                // NB2 is either a field tag, whose TYPE is looked up under *ELEM* FIELD, or an
                // inline DataItem read directly.
                string nb2Tag = "";
                DataItem nb2Data = null;
                // When NB2 cannot be read as a string, it is fetched as an object, and the cast
                // requires it to be a DataItem.
                if (!data.get("NB2", ref nb2Tag))
                {
                    nb2Data = (DataItem)data.get("NB2");
                }
                if (nb2Tag.Length > 0)
                {
                    DalreLor.Main.cfgGet(new object[] { "*ELEM*", "FIELD", nb2Tag, "TYPE" }, ref t);
                }
                else
                {
                    if (nb2Data != null)
                        nb2Data.get("TYPE", ref t);
                }
                // A SASH neighbour cuts a sash rebate only if both OVER and VT0 are set. A FIX
                // neighbour cuts the fixed rebate, and any other type leaves the outline
                // unchanged.
                if (t == "SASH" && over != null && vt0 != null)
                {
                    var is_door = false;
                    if (nb2Tag.Length > 0)
                    {
                        DalreLor.Main.cfgGet(new object[]
                    {
                        "*ELEM*", "FIELD", nb2Tag, "DOOR"
                    }, ref is_door);
                    }
                    else
                    {
                        nb2Data.get("DOOR", ref is_door);
                    }
                    var is_door1 = false;
                    // The bar's own DOOR flag is read only when the neighbouring sash is a door.
                    if (is_door)
                        data.get("DOOR", ref is_door1);
                    // OKTANT 0 picks DOOR or BOTTOM, and other octants pick SASH.
                    DalreLor.Main.cfgGet(new object[]
                {
                    "*ELEM*", "PROFILE", "FRAME", "REBATE", tab0 == 0 ? is_door1 ? "DOOR" : "BOTTOM" : "SASH"
                }, ref ax);
                    // These cuts pass chk_fl true, so a cut is skipped unless gPlStatics reports a
                    // positive fl for it, for example when yy drops to zero or below.
                    if (vt0 < 0.0)
                    {
                        // Example: depth 80 and vt0 -20 give a right-edge cut 60 high, from -60 up
                        // to 0.
                        var yy = axd + (double)vt0;
                        regl_diff(ref out_, new DalreLor.Vector3d(axb - ax, -yy), new double[] { ax, yy }, true);
                    }
                    else
                    {
                        // Example: depth 80, VT0 0 and panel VT 4 give a cut 76 high that rises
                        // from -80.
                        var yy = axd - (vt0 == 0.0 ? thick_p : (double)vt0);
                        regl_diff(ref out_, new DalreLor.Vector3d(axb - ax, -axd), new double[] { ax, yy }, true);
                    }

                    // The fixing strip is added only when the bar's own DOOR flag was not set.
                    if (is_fixing && !is_door1)
                        regl_fixing(ref out_);
                }
                else if (t == "FIX")
                {
                    // A fixed neighbour takes the same right-edge cut as a sash's own fixed
                    // rebate, and it adds fixing without a door check.
                    DalreLor.Main.cfgGet(new object[]
                {
                    "*ELEM*", "PROFILE", "FRAME", "REBATE", "FIX"
                }, ref ax);
                    regl_diff(ref out_, new DalreLor.Vector3d(axb - ax, -axd), new double[] { ax, axd - thick_p }, false);
                    if (is_fixing)
                        regl_fixing(ref out_);
                }
            }
            else if (_type == "BAR")
            {
                var is_div = 1;
                // A missing or nonzero IS_DIV counts as a dividing bar. With IS_DIV 0, or with no
                // MAIN, the plain outline is kept.
                var ism = !data.get("IS_DIV", ref is_div) || is_div != 0;
                var main = "";

                if (ism && data.get("MAIN", ref main))
                {
                    // For a frame bar, NB1 decides the cut at the right half and NB2 the cut at
                    // the left half, each by its own TYPE.
                    if (main == "FRAME")
                    {
                        var nb1 = "";

                        if (data.get(new object[] { "NB1", "TYPE" }, ref nb1))
                        {
                            if (nb1 == "FIX")
                            {
                                DalreLor.Main.cfgGet(new object[]
                            {
                            "*ELEM*", "PROFILE", "FRAME", "REBATE", "BAR"
                            }, ref ax);

                                // The cut runs from x 0.5*axb-ax to the right edge, and from the
                                // bottom up to panel VT below the top.
                                regl_diff(ref out_, new DalreLor.Vector3d(0.5 * axb - ax, -axd), new double[]
                            {
                                ax, axd - thick_p
                            }, false);
                            }
                            else if (nb1 == "SASH")
                            {
                                // Unlike the NB2 side, this side uses BOTTOM for OKTANT 0.
                                DalreLor.Main.cfgGet(new object[]
                            {
                            "*ELEM*", "PROFILE", "FRAME", "REBATE", tab0 == 0 ? "BOTTOM" : "SASH"
                            }, ref ax);
                                var vt1 = 0.0;
                                data.get(new object[] { "NB1", "VT" }, ref vt1);
                                if (vt1 < 0.0)
                                {
                                    var yy = axd + vt1;
                                    regl_diff(ref out_, new DalreLor.Vector3d(0.5 * axb - ax, -yy), new double[]
                                {
                                    ax, yy
                                }, false);
                                }
                                else
                                {
                                    // Here a VT of 0 gives a full-depth cut, whereas the NB2 side
                                    // uses the panel VT in place of 0.
                                    var vt2 = axd - vt1;
                                    regl_diff(ref out_, new DalreLor.Vector3d(0.5 * axb - ax, -axd), new double[]
                                {
                                    ax, vt2
                                }, false);
                                }
                            }
                        }

                        var nb2 = "";
                        if (data.get(new object[] { "NB2", "TYPE" }, ref nb2))
                        {
                            if (nb2 == "FIX")
                            {
                                DalreLor.Main.cfgGet(new object[]
                            {
                            "*ELEM*", "PROFILE", "FRAME", "REBATE", "BAR"
                            }, ref ax);

                                // This mirrors the NB1 cut, starting at the left edge -0.5*axb.
                                regl_diff(ref out_, new DalreLor.Vector3d(-0.5 * axb, -axd), new double[]
                            {
                                ax, axd - thick_p
                            }, false);
                            }
                            else if (nb2 == "SASH")
                            {
                                DalreLor.Main.cfgGet(new object[]
                            {
                            "*ELEM*", "PROFILE", "FRAME", "REBATE", "SASH"
                            }, ref ax);
                                var vt1 = 0.0;
                                data.get(new object[] { "NB2", "VT" }, ref vt1);
                                if (vt1 < 0.0)
                                {
                                    var yy = axd + vt1;
                                    regl_diff(ref out_, new DalreLor.Vector3d(-0.5 * axb, -yy), new double[]
                                {
                                    ax, yy
                                }, false);
                                }
                                else
                                {
                                    var vt2 = axd - (vt1 == 0.0 ? thick_p : vt1);
                                    regl_diff(ref out_, new DalreLor.Vector3d(-0.5 * axb, -axd), new double[]
                                {
                                    ax, vt2
                                }, false);
                                }
                            }
                        }
                    }
                    else if (main == "SASH" || main == "FIX")
                    {
                        // Sash and fixed bars cut the same rebate on both sides.
                        DalreLor.Main.cfgGet(new object[]
                    {
                        "*ELEM*", "PROFILE", main == "SASH" ? "SASH" : "FRAME", "REBATE", "BAR"
                    }, ref ax);
                        // The rebate width is limited below half the bar width. Example: width 20
                        // and rebate 12 give ax 9.5, leaving a web 1 wide in the middle.
                        if (axb <= 2 * ax)
                            ax = 0.5 * (axb - 1);
                        regl_diff(ref out_, new DalreLor.Vector3d(0.5 * axb - ax, -axd), new double[]
                    {
                        ax, axd - thick_p,
                    }, false);
                        regl_diff(ref out_, new DalreLor.Vector3d(-0.5 * axb, -axd), new double[]
                    {
                        ax, axd - thick_p,
                    }, false);
                    }
                }
            }

            // The header matches the panel header's layout, with LABEL set to the profile type.
            var data_comp = new DataItem();
            data_comp.set(new object[] { "", "TYPE" }, "BAR");
            data_comp.set(new object[] { "", "NAME" }, "");
            data_comp.set(new object[] { "", "ORDER" }, "");
            data_comp.set(new object[] { "", "LABEL" }, _type);
            data_comp.set(new object[] { "", "INSUNIT" }, 4);
            var body_gen = new DataItem();
            body_gen.set("TYPE", "BAR");
            body_gen.set("MAT", "AL");
            // objGen fills body_gen in place through the ref argument.
            DalreLor.Main.objGen(ref body_gen);

            data_comp.set(new object[] { "BT", "1", "GEN" }, body_gen);
            data_comp.set(new object[] { "BT", "1", "CUT" }, "BASIC");
            data_comp.set(new object[] { "BT", "1", "MAT" }, "AL");
            // VLC holds the outline as built before the cuts, which for GASKET is the replacement
            // strip. REGL holds the worked region, and VL holds its first contour.
            data_comp.set(new object[] { "BT", "1", "VLC" }, new Vertex2Array(regl));
            data_comp.set(new object[] { "BT", "1", "REGL" }, out_);
            data_comp.set(new object[] { "BT", "1", "VL" }, out_.getVertex2Array(0)); // Outline
            data_comp.set(new object[] { "BT", "1", "ORDER" }, "");
            data_comp.set(new object[] { "BT", "1", "LABEL" }, "");
            // Unit scale, origin, zero rotation and an identity matrix place the section
            // untransformed.
            data_comp.set(new object[] { "BT", "1", "SCAL" }, new Vector3d(1, 1, 1));
            data_comp.set(new object[] { "BT", "1", "MOV" }, Point3d.kOrigin);
            data_comp.set(new object[] { "BT", "1", "ROT" }, 0.0);
            data_comp.set(new object[] { "BT", "1", "MTX" }, Matrix3d.kIdentity);

            return data_comp;
        }

        /// <summary>
        /// Subtracts a rectangle at p0 of the given size from the region's first contour. regl is
        /// replaced only if gRegionDiff succeeds; otherwise it is left unchanged.
        /// </summary>
        private static void regl_diff(ref DalreLor.Vertex3Array regl, DalreLor.Vector3d p0, double[] size, bool chk_fl)
        {
            var diff = DalreLor.Main.gOutline(1, p0, size);

            var diff_fl = 0.0;
            // With chk_fl, the rectangle's points, sampled at 0.01, go through gPlStatics. An
            // empty outline or a failed call leaves fl at 0, which also drops the cut.
            if (chk_fl && diff.len() > 0)
            {
                var statics = new DalreLor.Statics();
                var pts = diff.pts(true, 0.01);
                if (DalreLor.Main.gPlStatics(pts, ref statics))
                {
                    diff_fl = statics.fl;
                }
            }
            if (chk_fl && diff_fl <= 0.0)
                return;

            var out_ = new DalreLor.Vertex3Array();
            // Only contour 0 of the current region takes part, so the result holds just that
            // contour minus the rectangle.
            if (DalreLor.Main.gRegionDiff(regl.getVertex2Array(0),
                                         new DalreLor.Vertex2Array(diff), ref out_))
            {
                regl = out_;
            }
        }
        /// <summary>
        /// Joins a strip width_f wide and thick_f high, left of x 0 and VT below the top. Example:
        /// width 10, thick 3 and VT 2 span (-10, -5) to (0, -2).
        /// </summary>
        private static void regl_fixing(ref DalreLor.Vertex3Array regl)
        {
            var thick_f = 0.0;
            var width_f = 0.0;
            var vt_f = 0.0;
            DalreLor.Main.cfgGet(new object[] { "*ELEM*", "PROFILE", "FRAME", "FIXING", "THICK" }, ref thick_f);
            DalreLor.Main.cfgGet(new object[] { "*ELEM*", "PROFILE", "FRAME", "FIXING", "WIDTH" }, ref width_f);
            DalreLor.Main.cfgGet(new object[] { "*ELEM*", "PROFILE", "FRAME", "FIXING", "VT" }, ref vt_f);

            var regl_u = DalreLor.Main.gOutline(1, new DalreLor.Vector3d(-width_f, -thick_f - vt_f), new double[]
            {
                width_f, thick_f,
            });

            var out_ = new DalreLor.Vertex3Array();
            // As in regl_diff, a failed union leaves regl unchanged.
            if (DalreLor.Main.gRegionUnion(regl.getVertex2Array(0), new DalreLor.Vertex2Array(regl_u), ref out_))
            {
                regl = out_;
            }
        }
        /// <summary>
        /// The components container is disposed only when disposing is true, and the base form is
        /// always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
