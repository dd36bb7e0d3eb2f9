/*
 * Builds the data behind the elevation dialog's profile cross-sections. cpl_elem_profile_data
 * collects frame, frame-bar, sash and sash-bar dimensions for a window set and a door set. It
 * reads values from the *ELEM* element configuration first and, when they are missing, falls back
 * to *ATH_ELEM* elevation defaults passed through cpl_elem_init_value. cpl_elem_cs_panel_data
 * wraps a glass or aluminium panel generator result of a given thickness. cpl_elem_cs_bar_data
 * turns one profile description into a bar section: a rectangle that regl_diff cuts with rebates
 * and that regl_fixing can extend with a fixing strip for frames. Dispose releases the designer
 * components.
 */
using DalreLor;
using SolriNia.Basics;
using System.Windows.Forms;

namespace SolriNia.Dialoge {
    public partial class ElemDlg_Elevation: CplForm {

        /// <summary>
        /// Runs the same lookups twice, once per key, and stores the results under WINDOW and DOOR.
        /// Each sub-tree holds FRAME entries (B0, B1, DEPTH, BAR/B0, BAR/DEPTH) and SASH entries
        /// (B0, B1, FB0, FB1, DEPTH, VT, BAR/B0, BAR/DEPTH).
        /// </summary>
        public static DataItem cpl_elem_profile_data() {
            DataItem data = new DataItem();

            double frameB0, frameB1, frameDepth;
            string frameKey;
            foreach(string key in new string[] {"WINDOW", "DOOR"}) {
                frameB0 = 0.0;
                frameB1 = 0.0;
                frameDepth = 0.0;

                // The WINDOW pass reads the FRAME1 settings and the DOOR pass reads FRAME2.
                frameKey = key == "WINDOW" ? "FRAME1" : "FRAME2";
                // The *ELEM* value wins when cfgGet reports it as read. Otherwise the elevation
                // default is read and converted by cpl_elem_init_value. The conversion runs even
                // when that fallback read fails, in which case it receives the 0.0 set above.
                if(!Main.cfgGet("*ELEM*", "FIELD0", frameKey, "B0", ref frameB0)) {
                    Main.cfgGet("*ATH_ELEM*", "ELEVATION",  frameKey, "FIELD", "0", "B0", ref frameB0);
                    frameB0 = cpl_elem_init_value(frameB0);
                }
                if(!Main.cfgGet("*ELEM*", "FIELD0", frameKey, "B1", ref frameB1)) {
                    Main.cfgGet("*ATH_ELEM*", "ELEVATION",  frameKey, "FIELD", "0", "B1", ref frameB1);
                    frameB1 = cpl_elem_init_value(frameB1);
                }
                if(!Main.cfgGet("*ELEM*", "FIELD0", frameKey, "DEPTH", ref frameDepth)) {
                    Main.cfgGet("*ATH_ELEM*", "ELEVATION",  frameKey, "FIELD", "0", "DEPTH", ref frameDepth);
                    frameDepth = cpl_elem_init_value(frameDepth);
                }
                data.set(key, "FRAME", "B0", frameB0);
                data.set(key, "FRAME", "B1", frameB1);
                data.set(key, "FRAME", "DEPTH", frameDepth);

                // null marks that no frame axis has supplied a bar size yet, and it is what
                // triggers the fallback further down.
                double? barB0;
                double? barDepth;
                double axisB0, axisDepth;

                barB0 = null;
                barDepth = null;

                // Defaults to true, so the axis scan runs only when field 0 explicitly has DOOR
                // set to false. The flag does not depend on key, so both passes take the same
                // branch.
                bool isDoor = true;
                DalreLor.Main.cfgGet("*ELEM*", "FIELD", "0", "DOOR", ref isDoor);
                if(!isDoor) {
                    DataItem axes = DalreLor.Main.cfgGet("*ELEM*", "FIELD", "0", "AXIS");
                    object[] axisKeys = new object[0];
                    if(axes != null  &&  axes.isDir() == true  &&  axes.getKeyList(ref axisKeys)  &&  axisKeys.Length > 0) {
                        // An axis counts when IS_DIV is missing or nonzero. It is taken only if
                        // both B0 and DEPTH are nonzero, and a later qualifying axis overwrites an
                        // earlier one.
                        foreach(object axisKey in axisKeys) {
                            int isDiv = 1;
                            if(!axes.get(axisKey, "IS_DIV", ref isDiv)  ||  isDiv != 0) {
                                axisB0 = 0.0;
                                axisDepth = 0.0;

                                axes.get(axisKey, "B0", ref axisB0);
                                axes.get(axisKey, "DEPTH", ref axisDepth);
                                if(axisB0 != 0.0  &&  axisDepth != 0.0) {
                                    barB0 = axisB0;
                                    barDepth = axisDepth;
                                }
                            }
                        }
                    }
                }
                // Both keys fall back to FRAME1 variant 1 axis 1. cpl_elem_init_value is applied
                // only to values the lookup reports as read.
                if(barB0 == null) {
                    if(Main.cfgGet("*ATH_ELEM*", "ELEVATION", "FRAME1", "VARIANT", "1", "AXIS", "1", "B0", ref barB0)) {
                        barB0 = cpl_elem_init_value(barB0.Value);
                    }
                    if(Main.cfgGet("*ATH_ELEM*", "ELEVATION", "FRAME1", "VARIANT", "1", "AXIS", "1", "DEPTH", ref barDepth)) {
                        barDepth = cpl_elem_init_value(barDepth.Value);
                    }
                }
                data.set(key, "FRAME", "BAR", "B0", barB0);
                data.set(key, "FRAME", "BAR", "DEPTH", barDepth);

                object sashKey;
                sashKey = null;

                // Picks the sash field that matches the pass. WINDOW takes a SASH field whose DOOR
                // flag is false or missing; DOOR takes one with DOOR set to true. When several
                // fields match, the last one in key order wins.
                DataItem fields = DalreLor.Main.cfgGet("*ELEM*", "FIELD");
                object[] fieldKeys = new object[0];
                if(fields != null  && fields.isDir() == true &&  fields.getKeyList(ref fieldKeys)  &&  fieldKeys.Length > 0) {
                    foreach(object fieldKey in fieldKeys) {
                        string fieldType = "";
                        if(fields.get(fieldKey, "TYPE", ref fieldType)  &&  fieldType == "SASH") {
                            bool fieldDoor = false;
                            fields.get(fieldKey, "DOOR", ref fieldDoor);
                            if(key == "WINDOW"  &&  !fieldDoor   ||   key == "DOOR"  &&  fieldDoor == true) {
                                sashKey = fieldKey;
                            }
                        }
                    }
                }
                double? sashB0;
                double? sashB1;
                double? sashFB0;
                double? sashFB1;
                double? sashDepth;
                double? sashVT;
                double? sashBarB0;
                double? sashBarDepth;

                sashB0 = null;
                sashB1 = null;
                sashFB0 = null;
                sashFB1 = null;
                sashDepth = null;
                sashVT = null;
                sashBarB0 = null;
                sashBarDepth = null;
                // With a matching sash field, its values are stored as read, without
                // cpl_elem_init_value. Without one, the DFL defaults (window) or the DFL-TA
                // defaults (door) are read and converted.
                if(sashKey != null) {
                    if(fields != null  &&  fields.isDir() == true) {
                        fields.get(sashKey, "B0", ref sashB0);
                        fields.get(sashKey, "B1", ref sashB1);
                        fields.get(sashKey, "FB0", ref sashFB0);
                        fields.get(sashKey, "FB1", ref sashFB1);
                        fields.get(sashKey, "DEPTH", ref sashDepth);
                        fields.get(sashKey, "VT", ref sashVT);
                    }
                    DataItem sashAxes = DalreLor.Main.cfgGet("*ELEM*", "FIELD", sashKey, "AXIS");
                    object[] sashAxisKeys = new object[0];
                    if(sashAxes != null  && sashAxes.isDir() == true &&  sashAxes.getKeyList(ref sashAxisKeys)  &&  sashAxisKeys.Length > 0) {
                        foreach(object sashAxisKey in sashAxisKeys) {
                            int sashIsDiv = 1;
                            // Unlike the frame axis scan, only B0 must be nonzero here; DEPTH is
                            // taken even when it is 0.
                            if(!sashAxes.get(sashAxisKey, "IS_DIV", ref sashIsDiv)  ||  sashIsDiv != 0) {
                                double sashAxisB0 = 0.0;
                                double sashAxisDepth = 0.0;

                                sashAxes.get(sashAxisKey, "B0", ref sashAxisB0);
                                sashAxes.get(sashAxisKey, "DEPTH", ref sashAxisDepth);
                                if(sashAxisB0 != 0.0) {
                                    sashBarB0 = sashAxisB0;
                                    sashBarDepth = sashAxisDepth;
                                }
                            }
                        }
                    }
                } else {
                    string defaultKey;
                    defaultKey = (key == "WINDOW" ? "DFL" : "DFL-TA");

                    if(DalreLor.Main.cfgGet("*ATH_ELEM*", "ELEVATION", defaultKey, "FIELD", "0", "B0", ref sashB0)) {
                        sashB0 = cpl_elem_init_value(sashB0.Value);
                    }
                    if(DalreLor.Main.cfgGet("*ATH_ELEM*", "ELEVATION", defaultKey, "FIELD", "0", "B1", ref sashB1)) {
                        sashB1 = cpl_elem_init_value(sashB1.Value);
                    }
                    if(DalreLor.Main.cfgGet("*ATH_ELEM*", "ELEVATION", defaultKey, "FIELD", "0", "FB0", ref sashFB0)) {
                        sashFB0 = cpl_elem_init_value(sashFB0.Value);
                    }
                    if(DalreLor.Main.cfgGet("*ATH_ELEM*", "ELEVATION", defaultKey, "FIELD", "0", "FB1", ref sashFB1)) {
                        sashFB1 = cpl_elem_init_value(sashFB1.Value);
                    }
                    if(DalreLor.Main.cfgGet("*ATH_ELEM*", "ELEVATION", defaultKey, "FIELD", "0", "DEPTH", ref sashDepth)) {
                        sashDepth = cpl_elem_init_value(sashDepth.Value);
                    }
                    if(DalreLor.Main.cfgGet("*ATH_ELEM*", "ELEVATION", defaultKey, "FIELD", "0", "VT", ref sashVT)) {
                        sashVT = cpl_elem_init_value(sashVT.Value);
                    }
                }
                // Both keys take the sash bar default from DFL variant 5 axis 1. This happens
                // whenever no sash axis gave a nonzero B0, including when a sash field was found.
                if(sashBarB0 == null) {
                    if(DalreLor.Main.cfgGet("*ATH_ELEM*", "ELEVATION", "DFL", "VARIANT", "5", "AXIS", "1", "B0", ref sashBarB0)) {
                        sashBarB0 = cpl_elem_init_value(sashBarB0.Value);
                    }
                    if(DalreLor.Main.cfgGet("*ATH_ELEM*", "ELEVATION", "DFL", "VARIANT", "5", "AXIS", "1", "DEPTH", ref sashBarDepth)) {
                        sashBarDepth = cpl_elem_init_value(sashBarDepth.Value);
                    }
                }
                data.set(key, "SASH", "B0", sashB0);
                data.set(key, "SASH", "B1", sashB1);
                data.set(key, "SASH", "FB0", sashFB0);
                data.set(key, "SASH", "FB1", sashFB1);
                data.set(key, "SASH", "DEPTH", sashDepth);
                data.set(key, "SASH", "VT", sashVT);
                data.set(key, "SASH", "BAR", "B0", sashBarB0);
                data.set(key, "SASH", "BAR", "DEPTH", sashBarDepth);
            }
            return data;
        }

        /// <summary>
        /// Builds a PANEL section of the given thickness. It holds header entries under the empty
        /// key, the thickness D, and layer SN/0 with its thickness, material and generator result.
        /// </summary>
        public static DataItem cpl_elem_cs_panel_data(double thick) {
            DataItem data = new DataItem();

            data.set("", "TYPE", "PANEL");
            data.set("", "NAME", "");
            data.set("", "ORDER", "");
            data.set("", "LABEL", "");
            data.set("", "INSUNIT", 4);     // Einheit: mm.
            // Type GLASS with panelFoGen is used only when a *CPL_MAT* MAT GLASS directory exists.
            // Otherwise the panel is type AL from panelBlechGen.
            DataItem mat = DalreLor.Main.cfgGet("*CPL_MAT*", "MAT", "GLASS");
            bool is_fo = (mat != null) && mat.isDir();
            string szType = is_fo ? "GLASS" : "AL";
            data.set("D", thick);
            DataItem gen = is_fo ? DalreLor.Main.panelFoGen(szType, thick, "") : DalreLor.Main.panelBlechGen(szType, thick, "");
            // VERS is copied and INSUNIT is set only for a directory result. SN/0/GEN is stored
            // even when gen is null or not a directory.
            if(gen != null  &&  gen.isDir() == true) {
                gen.set("INSUNIT", 4);      // (siehe oben)
                data.set("", "VERS", gen.get("VERS"));
            }
            data.set("SN", 0, "D", thick);
            data.set("SN", 0, "MAT", szType);
            data.set("SN", 0, "GEN", gen);
            return data;
        }

        /// <summary>
        /// Converts one profile description (WIDTH, DEPTH, PTYPE, OKTANT, OVER, VT0 and
        /// type-specific neighbour entries) into a BAR section, or returns null for null or
        /// non-directory input.
        /// </summary>
        public static DataItem cpl_elem_cs_bar_data(DataItem data) {

            
            if(data == null  ||  data.isDir() == false ) {
                return null;
            }
            double width, depth;
            width = 0.0;
            data.get("WIDTH", ref width);
            depth = 0.0;
            data.get("DEPTH", ref depth);

            string szType = "";
            data.get("PTYPE", ref szType);
            int oktant = 0;
            data.get("OKTANT", ref oktant);

            // OVER and VT0 stay null when absent, and the SASH and FRAME cuts that depend on them
            // are then skipped.
            double? over, vt0;
            over = null;
            vt0 = null;

            data.get("OVER", ref over);
            data.get("VT0", ref vt0);
            double infillVt = 0.0;
            DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "INFILL", "PANEL", "VT", ref infillVt);

            bool isFixing = false;
            DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "FRAME", "FIXING", "IS_FIXING", ref isFixing);
            // At oktant 0, an enabled fixing is further gated by SILL_FIXING. A disabled fixing
            // stays disabled.
            if(oktant == 0) {
                if(isFixing) {
                    bool sillFixing = false;
                    DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "FRAME", "FIXING", "SILL_FIXING", ref sillFixing);
                    isFixing = sillFixing;
                }
            }

            VertexArray outline;
            // The base rectangle has its corner at (x, -depth) and extent (width, depth). FRAME
            // and SASH start at x 0, so their rebates sit at width - rebate. Other types are
            // centred on x 0, so bar rebates sit at plus or minus width/2. VLC later keeps this
            // uncut outline.
            outline = DalreLor.Main.gOutline(1, new Vector3d((szType == "FRAME" || szType == "SASH") ? 0.0 : -0.5 * width, -depth),  new double[] {width, depth});
            Vertex3Array regl = new Vertex3Array(new Vertex2Array(outline));

            double rebate = 0.0;
            // Replaces both the outline and the region with a strip as wide as the rebate. With
            // depth 70, infill VT 20 and panel thickness 24, its height is 70 - 20 - 24 = 26. MAIN
            // chooses FRAME or SASH rebates; BAS_TYPE BAR selects the FIX rebate, and any other
            // value selects BAR.
            if(szType == "GASKET") {
                double panelThick = 0.0;
                DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "INFILL", "PANEL", "THICK", ref panelThick);

                string mainType = "";
                string basType = "";
                data.get("MAIN", ref mainType);
                data.get("BAS_TYPE", ref basType);
                DalreLor.Main.cfgGet("*ELEM*", "PROFILE", (mainType == "FRAME") ? "FRAME" : "SASH", "REBATE", (basType == "BAR") ? "FIX" : "BAR", ref rebate);
                outline = DalreLor.Main.gOutline(1, new Vector3d(-rebate, -depth), new double[] {rebate, depth - infillVt - panelThick});
                regl = new Vertex3Array(new Vertex2Array(outline));
            }
            else if(szType == "SASH") {
                DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "SASH", "REBATE", "FIX", ref rebate);
                // Cuts the fixed-glass rebate at the right edge, from the bottom up to depth -
                // infillVt.
                regl_diff(ref regl, new Vector3d(width - rebate, -depth), new double[] {rebate, depth - infillVt}, false);
                double? depth0 = null;
                data.get("DEPTH0", ref depth0);
                bool isDoor = false;
                data.get("DOOR", ref isDoor);
                // rebate is reused for the opposite edge. At oktant 0 it is DOOR or BOTTOM
                // depending on the DOOR flag; otherwise it is FRAME.
                DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "SASH", "REBATE", (oktant == 0) ? (isDoor ? "DOOR" : "BOTTOM") : "FRAME", ref rebate);
                if(vt0 != null  &&  depth0 != null  &&  over != null  &&  over > 0.0) {
                    // For a negative vt0 the cut runs from y vt0 - innerDepth up to vt0: depth0 60
                    // and vt0 -10 give innerDepth 50 and a cut from -60 to -10. Otherwise depth0
                    // 60 and vt0 8 give outerDepth 52 and a cut from -52 to 0.
                    if(vt0 < 0.0) {
                        double innerDepth = depth0.Value + vt0.Value;
                        regl_diff(ref regl, new Vector3d(0.0, vt0.Value - innerDepth), new double[] {rebate, innerDepth}, false);
                    }
                    else {
                        double outerDepth = depth0.Value - vt0.Value;
                        regl_diff(ref regl, new Vector3d(0.0, -outerDepth), new double[] {rebate, outerDepth}, false);
                        // When vt0 is exactly 0 and there is an infill offset, a further strip
                        // OVER wide and infillVt high is removed at the top.
                        if(vt0 == 0.0  &&   infillVt > 0.0) {
                            regl_diff(ref regl, new Vector3d(0.0, -infillVt), new double[] {over.Value, infillVt}, false);
                        }
                    }
                }
            }
            else if(szType == "FRAME") {

                string nb2Key = "";
                string nb2Type = "";
                DataItem nb2Data = null;

                // NB2 is either a field key string, resolved against *ELEM* FIELD, or an embedded
                // DataItem describing the neighbour. The embedded item is fetched only when get
                // reports no string.
                if(data.get("NB2", ref nb2Key) == false) {
                    nb2Data = data.get("NB2");
                }
                if(nb2Key.Length > 0) {
                    DalreLor.Main.cfgGet("*ELEM*", "FIELD", nb2Key, "TYPE", ref nb2Type);
                }
                else if(nb2Data != null) {
                    nb2Data.get("TYPE", ref nb2Type);
                }
                // For a sash neighbour, frameDoor is read only when that sash is a door, so a door
                // frame next to a window sash uses the non-door rebate.
                if(nb2Type == "SASH"  &&  over != null  && vt0 != null) {
                    bool nb2Door = false;
                    if(nb2Key.Length > 0) {
                        DalreLor.Main.cfgGet("*ELEM*", "FIELD", nb2Key, "DOOR", ref nb2Door);
                    }
                    else {
                        nb2Data.get("DOOR", ref nb2Door);
                    }

                    bool frameDoor = false;
                    if(nb2Door) {
                        data.get("DOOR", ref frameDoor);
                    }
                    DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "FRAME", "REBATE", (oktant == 0) ? (frameDoor ? "DOOR" : "BOTTOM") : "SASH", ref rebate);
                    // These cuts pass chk_fl true, so a rectangle without positive area leaves the
                    // region unchanged. With depth 70, vt0 -5 gives a cut 65 high from y -65 to 0,
                    // and vt0 0 with infillVt 20 gives rebateDepth 50 from y -70 to -20.
                    if(vt0.Value < 0.0) {
                        double cutDepth = depth + vt0.Value;

                        regl_diff(ref regl, new Vector3d(width - rebate, -cutDepth), new double[] {rebate, cutDepth}, true);
                    }
                    else {
                        // Spieldt bei Innenöffnung rein.
                        double rebateDepth = depth - (vt0.Value == 0.0 ? infillVt : vt0.Value);

                        regl_diff(ref regl, new Vector3d(width - rebate, -depth), new double[] {rebate, rebateDepth}, true);
                    }
                    // The fixing strip is added after the rebate cut, and never to a door frame.
                    if(isFixing  &&  (!frameDoor)) {
                        regl_fixing(ref regl);
                    }
                }
                else if(nb2Type == "FIX") {
                    DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "FRAME", "REBATE", "FIX", ref rebate);
                    regl_diff(ref regl, new Vector3d(width - rebate, -depth), new double[] {rebate, depth - infillVt}, false);
                    if(isFixing) {
                        regl_fixing(ref regl);
                    }
                }
            }
            else if(szType == "BAR") {
                int isDiv = 1;
                // A bar counts as an axis when IS_DIV is missing or nonzero. Non-axis bars, and
                // bars without MAIN, keep the plain rectangle.
                bool isAxis = !data.get("IS_DIV", ref isDiv)  ||  isDiv != 0;
                string barMain = "";
                if(isAxis  &&  data.get("MAIN", ref barMain)) {
                    if(barMain == "FRAME") {
                        string nb1Type = "";
                        // On the centred bar, NB1 cuts at the right edge (x 0.5 * width - rebate)
                        // and NB2 cuts at the left edge (x -0.5 * width).
                        if(data.get("NB1", "TYPE", ref nb1Type)) {
                            if(nb1Type == "FIX") {
                                DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "FRAME", "REBATE", "BAR", ref rebate);
                                regl_diff(ref regl, new Vector3d(0.5 * width - rebate, -depth), new double[] {rebate, depth - infillVt}, false);
                            }
                            else if(nb1Type == "SASH") {
                                // For an NB1 sash, oktant 0 selects the BOTTOM rebate, and a VT of
                                // 0 gives a full-depth rebate. The NB2 branch below always uses
                                // the SASH rebate and substitutes infillVt for a VT of 0.
                                DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "FRAME", "REBATE", (oktant == 0) ? "BOTTOM" : "SASH", ref rebate);
                                double nbVt = 0.0;
                                data.get("NB1", "VT", ref nbVt);
                                if(nbVt < 0.0) {
                                    double cutDepth = depth + nbVt;
                                    regl_diff(ref regl, new Vector3d(0.5 * width - rebate, -cutDepth), new double[] {rebate, cutDepth}, false);
                                }
                                else {
                                    double rebateDepth = depth - nbVt;
                                    regl_diff(ref regl, new Vector3d(0.5 * width - rebate, -depth), new double[] {rebate, rebateDepth}, false);
                                }
                            }
                        }

                        string nb2Type = "";
                        if(data.get("NB2", "TYPE", ref nb2Type)) {
                            if(nb2Type == "FIX") {
                                DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "FRAME", "REBATE", "BAR", ref rebate);
                                regl_diff(ref regl, new Vector3d(-0.5 * width, -depth), new double[] {rebate, depth - infillVt}, false);
                            }
                            else if(nb2Type == "SASH") {
                                DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "FRAME", "REBATE", "SASH", ref rebate);
                                double nbVt = 0.0;
                                data.get("NB2", "VT", ref nbVt);
                                if(nbVt < 0.0) {
                                    double cutDepth = depth + nbVt;
                                    regl_diff(ref regl, new Vector3d(-0.5 * width, -cutDepth), new double[] {rebate, cutDepth}, false);
                                }
                                else {
                                    double rebateDepth = depth - (nbVt == 0.0 ? infillVt : nbVt);
                                    regl_diff(ref regl, new Vector3d(-0.5 * width, -depth), new double[] {rebate, rebateDepth}, false);
                                }
                            }
                        }
                    }
                    else if(barMain == "SASH"  ||  barMain == "FIX") {
                        DalreLor.Main.cfgGet("*ELEM*", "PROFILE", (barMain == "SASH") ? "SASH" : "FRAME", "REBATE", "BAR", ref rebate);
                        // Clamps the rebate so the two cuts leave 1 unit of material between them.
                        // Width 10 with rebate 6 gives 0.5 * (10 - 1) = 4.5, and 10 - 2 * 4.5 = 1.
                        if(width <= 2.0 * rebate) {
                            rebate = 0.5 * (width - 1.0);
                        }
                        regl_diff(ref regl, new Vector3d(0.5 * width - rebate, -depth), new double[] {rebate, depth - infillVt}, false);
                        regl_diff(ref regl, new Vector3d(-0.5 * width, -depth), new double[] {rebate, depth - infillVt}, false);
                    }
                }
            }
            
            // The result header uses PTYPE as LABEL. Its single body BT/1 carries an aluminium
            // generator, the uncut outline as VLC, the cut region as REGL and that region's loop 0
            // as VL, all placed with identity scale, move, rotation and matrix.
            DataItem result = new DataItem();
            result.set("", "TYPE", "BAR");
            result.set("", "NAME", "");
            result.set("", "ORDER", "");
            result.set("", "LABEL", szType);
            result.set("", "INSUNIT", 4);       // Einheit: mm.
            {
                DataItem gen = new DataItem();
                gen.set("TYPE", "BAR");
                gen.set("MAT", "AL");
                {
                    // objGen receives gen by reference, so the item stored below is whatever it
                    // leaves in gen.
                    DalreLor.Main.objGen(ref gen);
                }
                result.set("BT", "1", "GEN", gen);
                result.set("BT", "1", "CUT", "BASIC");
                result.set("BT", "1", "MAT", "AL");
                result.set("BT", "1", "VLC", new Vertex2Array(outline));
                result.set("BT", "1", "REGL", regl);
                result.set("BT", "1", "VL", regl.getVertex2Array(0));
                result.set("BT", "1", "ORDER", "");
                result.set("BT", "1", "LABEL", "");
                result.set("BT", "1", "SCAL", new Vector3d(1.0, 1.0, 1.0));
                result.set("BT", "1", "MOV", Point3d.kOrigin);
                result.set("BT", "1", "ROT", 0.0);
                result.set("BT", "1", "MTX", Matrix3d.kIdentity);
            }

            return result;
        }

        /// <summary>
        /// Subtracts the rectangle with corner p0 and extent size from loop 0 of regl. With chk_fl
        /// set, the cut is skipped when the rectangle's area is not positive; this includes an
        /// empty outline or a failed gPlStatics call, since area then stays 0. If gRegionDiff
        /// fails, regl is left as it was. On success regl becomes the difference, so loops other
        /// than 0 are not carried over.
        /// </summary>
        static void regl_diff(ref Vertex3Array regl, Vector3d p0, double[] size, bool chk_fl) {

            VertexArray outline = DalreLor.Main.gOutline(1, p0, size);
            double area = 0.0;
            if(chk_fl  &&  outline.len() > 0) {
                Statics statics = new Statics();
                Point3dArray points = outline.pts(true, 0.01);
                if(DalreLor.Main.gPlStatics(points, ref statics)) {
                    area = statics.fl;
                }
            }
            if(chk_fl  &&  area <= 0.0) {
                return;
            }
            Vertex3Array diff = new Vertex3Array();
            if(DalreLor.Main.gRegionDiff(regl.getVertex2Array(0), new Vertex2Array(outline), ref diff)) {
                regl = diff;
            }
        }

        /// <summary>
        /// Unites loop 0 of regl with a fixing strip sized from FRAME FIXING THICK, WIDTH and VT,
        /// with corner (-width, -thick - vt) and extent (width, thick). For example, thick 3, width
        /// 15 and vt 10 give the corner (-15, -13). regl is replaced only when gRegionUnion
        /// succeeds.
        /// </summary>
        static void regl_fixing(ref Vertex3Array regl) {
            double thick = 0.0;
            double width = 0.0;
            double vt = 0.0;
            DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "FRAME", "FIXING", "THICK", ref thick);
            DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "FRAME", "FIXING", "WIDTH", ref width);
            DalreLor.Main.cfgGet("*ELEM*", "PROFILE", "FRAME", "FIXING", "VT", ref vt);

            var outline = DalreLor.Main.gOutline(1, new Vector3d(-width, -thick - vt), new double[] {width, thick});
            Vertex3Array union = new Vertex3Array();
            if(DalreLor.Main.gRegionUnion(regl.getVertex2Array(0), new Vertex2Array(outline), ref union)) {
                regl = union;
            }
        }

        /// <summary>
        /// Releases the designer component container only when disposing is true, then lets the
        /// base form do its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
} // Namespace SolriNia . Dialoge - Ende
