/*
 * Draws a preview of an element's elevation into a CplDisplayImage and, separately, draws bar and
 * panel profiles into a Gdx display list. cpl_dcl_image_elem first picks the data to draw: an
 * elevation record named by ELEVATION, with dynamic values from the element merged in, or the
 * given object with its VIEW flipped. It stores a mirror matrix in parm as MTX_MIR and lifts GEN
 * entries to the top level. It then computes tagged polylines with Main.elemCalc and draws
 * outlines through image_elem_vl, axes grouped by cpl_elem_axis_filter and symbols grouped by
 * cpl_elem_symbol_filter, then zooms to fit. cpl_elem_field_inverse negates field VT values when
 * the view is mirrored.
 */
#pragma warning disable 1591

namespace SolriNia.Dialoge
{
    using SolriNia.Basics;
    using SolriNia.Controls;
    using DalreLor;
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Windows;
    
    using Color = DalreLor.Color;
    

    /** (declare) ElevationBild **/
    public partial class ElemDlg_Elevation : global::SolriNia.Basics.CplForm
    {
        /// <summary>
        /// parm is not passed by ref, so a DataItem created here when it is null stays local;
        /// MTX_MIR must be written into parm before it is read back and multiplied into MTX further
        /// down.
        /// </summary>
        public static void cpl_dcl_image_elem
        (
            CplDisplayImage img,
            DataItem obj,
            DataItem parm
        )
        {
            Ename ename = new Ename();
            // A non-empty ELEVATION ename selects the first branch, IS_ELEV the second, and
            // otherwise no mirroring is applied.
            obj.get("ELEVATION", ref ename);

            bool is_elev = false;
            obj.get("IS_ELEV", ref is_elev);

            Object[] keylist = new Object[0];
            Matrix3d mtx_mir = new Matrix3d();

            if (!Ename.isNullOrEmpty(ename))
            {
                // elem -> elevation
                DtaFilePointer elem =
                    DtaFilePointer.open
                    (
                        DtaType.ETYP_ELEM,
                        DtaFilePointer.kReadWrite,
                        ename,
                        null
                    );

                DataItem elem_gen = elem.get(null); // must be on a second handle (working with elem_gen directly manipulates data)

                DtaFilePointer eleva =
                    DtaFilePointer.open
                    (
                        DtaType.ETYP_ELEVATION,
                        DtaFilePointer.kReadWrite,
                        ename,
                        null
                    );
                // From here on the local obj refers to the elevation record's data, so every later
                // read (VL, GEN, FIELD, PART_*, SYMBOL) uses that record instead of the caller's
                // object.
                obj = eleva.get(null);
                DtaFilePointer.close(ref eleva);

                int view = 0;
                elem_gen.get("VIEW", ref view);

                int view0 = 0; // elevation is initial disaplayed by elem_gen.view=view0
                obj.get("VIEW0", ref view0);

                VertexArray outl = new VertexArray();
                bool ok = false;

                // VIEW0 picks which stored outline is used: 1 reads OUTL1, any other value reads
                // OUTL0; a found outline becomes VL, so the OUTL fallback further down is skipped.
                if (view0 == 1)
                {
                    ok = obj.get("OUTL1", ref outl);
                }
                else
                {
                    ok = obj.get("OUTL0", ref outl);
                }
                if (ok)
                {
                    obj.set("VL", outl);
                }

                // The element view is set to the opposite of VIEW0 (0 becomes 1, 1 becomes 0).
                // Mirroring is needed when the element's own VIEW differs from VIEW0, e.g. VIEW 1
                // and VIEW0 0 gives mir true and a matrix built from the outline.
                elem_gen.set("VIEW", 1 - view0);
                bool mir = (view != view0);
                if (mir)
                {
                    Main.elevationOutlInverseMtx(ref mtx_mir, outl);
                }
                else
                {
                    mtx_mir.setToIdentity();
                }

                DataItem fields = obj.get("FIELD");
                if (mir && fields != null)
                {
                    // In a mirrored view every field and axis VT value changes sign, so
                    // penetration values keep their meaning on the flipped side.
                    fields = cpl_elem_field_inverse(fields);
                }
                obj.set("FIELD", fields);

                // Transfer dynamic data (values might be changed by previous window filling)
                //      Take over attributes, such as FIELD/*/VT (=field penetration), which may have been changed by adt_fill
                keylist = new Object[0];
                // Every top-level key of the element root overwrites the same key in obj, so
                // values changed on the element win over those stored in the elevation record.
                if (elem_gen != null && elem_gen.get(null) != null)
                {
                    elem_gen.get(null).getKeyList(ref keylist);
                }
                foreach (String key in keylist)
                {
                    obj.set(key, elem_gen.get(key));
                }

                // The element handle is closed only after the key transfer, because elem_gen was
                // read through it.
                DtaFilePointer.close(ref elem);
            }
            else if (is_elev)
            {
                // obj is itself an elevation: its VIEW is flipped in place and no mirror matrix is
                // applied.
                int view = 0;
                obj.get("VIEW", ref view);
                obj.set("VIEW", 1 - view); // invert view
                mtx_mir.setToIdentity();
            }
            else
            {
                // No elem by EName or Handle, no elevation table provided -> provide identity as MTX_MIR
                mtx_mir.setToIdentity();
            }

            // Retrieve mtx_mir.
            // Prepare and initialize parm by mtx_mir.
            if (parm == null)
            {
                parm = new DataItem();
            }
            parm.set("MTX_MIR", mtx_mir);
            
            // Transfer GEN
            //     CAUTION: This does not always preserve dynamic data (from previous window filling)
            //              E.g. DLG/*/VT should be transfered, because someone might have modified it by adt_fill
            keylist = new Object[0];
            // Each GEN child is copied to the top level of obj, overwriting keys of the same name,
            // including ones just taken from the element.
            if (obj.get("GEN") != null)
            {
                obj.get("GEN").getKeyList(ref keylist);
            }
            foreach (String key in keylist)
            {
                obj.set(key, obj.get(new Object[] { "GEN", key }));
            }


            VertexArray vl = new VertexArray();
            // OUTL is used only when no VL exists, whether from the branch above or from obj
            // itself.
            if (!obj.get("VL", ref vl) && obj.get("OUTL", ref vl))   // inset outlines instead  of placement outline
            {
                obj.set("VL", vl);
            }


            // Clear background
            //
            img.gdx().clear();


            if (obj == null)
            {
                return;
            }


            // Calc and extract features


            DataItem vlla2_info = new DataItem();
            Vertex3ArrayEx vlla2 = new Vertex3ArrayEx();
            // elemCalc fills vlla2 with nested arrays of tagged polylines and vlla2_info with
            // further named polylines; when it returns false nothing is drawn.
            if (!Main.elemCalc(obj, ref  vlla2_info, ref vlla2))
            {
                return;
            }

            Main.elemCalcSet(vlla2_info, vlla2);


            // Transform and image profile data


            Matrix3d mtx = new Matrix3d();
            Matrix3d mtx_parm = new Matrix3d();
            Matrix3d mtx_img = new Matrix3d();

            String[] skeys = new String[0];
            int? axis = null;
            String[] colin_skeys = new String[0];
            String[] colin_field = new String[0];
            Gdx.color cmode0 = Gdx.color.COLOR_PARM;
            
            // MTX from parm is combined with the mirror matrix, so every later drawing call that
            // takes mtx also applies the mirroring.
            if (parm != null && parm.isDir())
            {
                parm.get("MTX", ref mtx);
                parm.get("MTX_MIR", ref mtx_mir);
                mtx = mtx.multiply(mtx_mir);
                
                parm.get("ACT", ref skeys);

                parm.get("AXIS", ref axis);
                parm.get("AXIS_COLIN", ref colin_skeys);
                parm.get("FIELD", ref colin_field);

                int cmode0_i = 0;
                if (parm.get("CMODE", ref cmode0_i))
                {
                    cmode0 = (Gdx.color)cmode0_i;
                }
            }

            // ACT parts are joined with backslashes, e.g. {"A","B"} becomes "A\B" and an empty
            // array gives "", so the result can be compared with the part after the first
            // backslash of a polyline tag.
            String skeys0 = skeys.Length > 0 ? skeys[0] : "";
            for (int i = 1; i < skeys.Length; i++)
            {
                skeys0 = skeys0 + '\\' + skeys[i];
            }
            
            // FIELD parts are joined the same way and compared with tag suffixes in image_elem_vl.
            String colin_field0 = colin_field.Length > 0 ? colin_field[0] : "";
            for (int i = 1; i < colin_field.Length; i++)
            {
                colin_field0 = colin_field0 + '\\' + colin_field[i];
            }


            // Image with respect to layer color
            // (choose elev settings by defaul - from layer, otherwise proceed with cad_program settings, see parm input)

            String elev_frame = "0";
            // Part names start as layer "0" and are replaced by the object's PART_* value or,
            // failing that, by the *ELEM* configuration value.
            String elev_sash = "0";
            String elev_symbol = "0";

            Color clr_u = new Color();
            Color clr_frame = new Color();
            Color clr_sash = new Color();
            Color clr_symbol = new Color();

            // The standard colour comes from layer "0"; only when Main.layerColor fails is a
            // colour index looked up under STYLE/LAYER/<name> in parm.
            if (!Main.layerColor(ref clr_u, elev_frame) && parm != null && parm.isDir())
            {
                int clr_n = 0;
                if (parm.get(new Object[] { "STYLE", "LAYER", elev_frame, 62 }, ref clr_n))
                {
                    clr_u.setColorIndex(clr_n);
                }
            }

            // PART_FRAME is read after clr_u is resolved, so clr_u always uses layer "0" whatever
            // the frame part is named.
            if (!obj.get("PART_FRAME", ref elev_frame))
            {
                Main.cfgGet(new Object[] { "*ELEM*", "PART_FRAME" }, ref elev_frame);
            }


            if (!Main.layerColor(ref clr_frame, elev_frame) && parm != null && parm.isDir())
            {
                int clr_n = 0;

                if (parm.get(new Object[] { "STYLE", "LAYER", elev_frame, 62 }, ref clr_n))
                {
                    clr_frame.setColorIndex(clr_n);
                }
            }


            if (!obj.get("PART_SASH", ref elev_sash))
            {
                Main.cfgGet(new Object[] { "*ELEM*", "PART_SASH" }, ref elev_sash);
            }

            if (!Main.layerColor(ref clr_sash, elev_sash) && parm != null && parm.isDir())
            {
                int clr_n = 0;

                if (parm.get(new Object[] { "STYLE", "LAYER", elev_sash, 62 }, ref clr_n))
                {
                    clr_sash.setColorIndex(clr_n);
                }
            }


            if (!obj.get("PART_SYMBOL", ref elev_symbol))
            {
                Main.cfgGet(new Object[] { "*ELEM*", "PART_SYMBOL" }, ref elev_symbol);
            }

            if (!Main.layerColor(ref clr_symbol, elev_symbol) && parm != null && parm.isDir())
            {
                int clr_n = 0;

                if (parm.get(new Object[] { "STYLE", "LAYER", elev_symbol, 62 }, ref clr_n))
                {
                    clr_symbol.setColorIndex(clr_n);
                }
            }


            // Each non-empty polyline's tag is split at its first backslash, e.g. "FRAME\2" gives
            // key "FRAME" and sub-key "2"; the key picks colour and layer, the sub-key is matched
            // against ACT and FIELD.
            for (int i = 0; i < vlla2.len(); i++)
            {
                Vertex2ArrayEx vlla1 = vlla2.getVertex2ArrayEx(i);
                for (int j = 0; j < vlla1.len(); j++)
                {
                    VertexArrayEx vla = vlla1.getVertexArrayEx(j);
                    VertexArray vl_ = vla.getVl();
                    
                    // DLG/*
                    if (vl_.len() > 0)
                    {
                        String key = vla.getStr(); // assume string "A\B"
                        int idx = key.IndexOf("\\");
                        String key_first = key.Remove(idx);
                        String key_second = key.Substring(idx + 1);

                        image_elem_vl(img.gdx(), skeys0, colin_field0, axis, cmode0, mtx,
                            clr_u, clr_frame, clr_sash,
                            vl_, key_first, key_second);
                    }
                }
            }

            // Non DLG/*
            Object[] info_keylist = new Object[0];
            // Only string keys holding a non-empty polyline are drawn; they get an empty sub-key,
            // so they never match a non-empty ACT and are never highlighted through it.
            if (vlla2_info != null && vlla2_info.isDir())
            {
                vlla2_info.getKeyList(ref info_keylist);
            }
            for (int i = 0; i < info_keylist.Length; i++)
            {
                if (info_keylist[i].GetType() == typeof(String))
                {
                    VertexArray vl_ = new VertexArray();
                    if (vlla2_info.get(info_keylist[i], ref vl_) && vl_.len() > 0)
                    {
                        // image, copy from "DLG/*"
                        String key = (String)info_keylist[i];
                        image_elem_vl(img.gdx(), skeys0, colin_field0, axis, cmode0, mtx,
                            clr_u, clr_frame, clr_sash,
                            vl_, key, "");
                    }
                }
            }


            // Image axis
            //

            if (axis.HasValue && skeys.Length > 0)
            {
                // Axes are drawn only when parm provides AXIS and a non-empty ACT; the filtered
                // axes are nested by group key and then by axis number.
                DataItem axies = cpl_elem_axis_filter(vlla2);

                Object[] axis_gen_keylist = new Object[0];
                if (axies != null && axies.isDir())
                {
                    axies.getKeyList(ref axis_gen_keylist);
                }

                for (int i = 0; i < axis_gen_keylist.Length; i++)
                {
                    Object skey1 = axis_gen_keylist[i];
                    DataItem axis1 = axies.get(new DataKey(axis_gen_keylist[i]));

                    Object[] axis_keylist = new Object[0];
                    axis1.getKeyList(ref axis_keylist);

                    for (int j = 0; j < axis_keylist.Length; j++)
                    {
                        Object data = axis_keylist[j];
                        VertexArray vl_ = new VertexArray();
                        if (axis1.get(data, ref vl_) && vl_.len() > 0)
                        {
                            // A polyline made of a single vertex with zero bulge length is
                            // skipped; anything longer, or a single vertex with a bulge, is drawn.
                            if (vl_.len() != 1 || vl_.getVertex(0).bulgLen() != 0.0)
                            {
                                // Colour rule, e.g. ACT "A", AXIS 2, AXIS_COLIN {"3"}: group "A"
                                // axis 2 gets COLOR_HL, group "A" axis 3 gets COLOR_INDEX, and any
                                // other axis or group gets COLOR_MARKE.
                                Gdx.color clr;
                                if (skey1.GetType() == typeof(String)
                                    && skeys0 == (String)skey1
                                    && data.GetType() == typeof(int)
                                    && axis.Value == (int)data)
                                {
                                    // axis on element itself
                                    clr = Gdx.color.COLOR_HL;
                                }
                                else if (skey1.GetType() == typeof(String)
                                    && skeys0 == (String)skey1
                                    && data.GetType() == typeof(int)
                                    && CplArray.Contains(colin_skeys, data.ToString()))
                                {
                                    // axis on element collinear
                                    clr = Gdx.color.COLOR_INDEX;
                                }
                                else
                                {
                                    clr = Gdx.color.COLOR_MARKE;
                                }

                                Color color = new Color();
                                color.setColorIndex(7);   // default item color white
                                img.gdx().imageVl(null, GdxBasics.flag_make(0, clr), vl_, color, mtx);
                            }
                        }
                    }
                }
            }


            //
            // Image symbols
            //

            int symbol = 1;
            // SYMBOL defaults to 1, so symbols are drawn unless the object sets SYMBOL to 0; the
            // filter runs either way.
            obj.get("SYMBOL", ref symbol);
            bool show_symbol=(symbol != 0);

            DataItem symbols = cpl_elem_symbol_filter(vlla2, obj);
            if (show_symbol)
            {
                Object[] symbols_keylist = new Object[0];
                if (symbols != null && symbols.isDir())
                {
                    symbols.getKeyList(ref symbols_keylist);
                }
                for (int i = 0; i < symbols_keylist.Length; i++)
                {
                    Object skey = symbols_keylist[i];
                    Vertex2Array vlla1 = new Vertex2Array();
                    if (symbols.get(skey, ref vlla1) && vlla1.len() > 0)
                    {
                        // Colored, if matching active key and digit
                        Gdx.color clr = skeys.Length > 0 && skey.GetType() == typeof(String) && (String)skey == skeys0 ? Gdx.color.COLOR_HL : cmode0;
                        
                        // The polylines are transformed in place here because the imageVl call
                        // below takes no matrix, unlike the outline and axis calls.
                        vlla1.transformBy(mtx);

                        for (int j = 0; j < vlla1.len(); j++)
                        {
                            VertexArray vl_ = vlla1.getVertexArray(j);
                            if (vl_.len() > 0)
                            {
                                img.gdx().imageVl(null, GdxBasics.flag_make(0, clr), vl_, clr_symbol);
                            }
                        }
                    }
                }
            }

            // Focus on whole elevation
            img.zoomExtents();
        }

        /// <summary>
        /// Changes the given fields in place and returns the same object: for each field,
        /// FIELD/&lt;f&gt;/VT and each FIELD/&lt;f&gt;/AXIS/&lt;a&gt;/VT change sign, e.g. 12.5
        /// becomes -12.5; entries without VT are left alone. The foreach loops cast every key to
        /// String.
        /// </summary>
        static DataItem cpl_elem_field_inverse(DataItem fields)
        {
            Object[] field_keylist = new Object[0];
            fields.getKeyList(ref field_keylist);

            foreach (String field in field_keylist)
            {
                double vt = 0.0;
                if (fields.get(new Object[] { field, "VT" }, ref vt))
                {
                    fields.set(new Object[] { field, "VT" }, -vt);
                }

                DataItem axies = fields.get(new Object[] { field, "AXIS" });
                Object[] axies_keylist = new Object[0];
                if (axies != null)
                {
                    axies.getKeyList(ref axies_keylist);
                }

                foreach (String axis in axies_keylist)
                {
                    vt = 0.0;
                    if (fields.get(new Object[] { field, "AXIS", axis, "VT" }, ref vt))
                    {
                        fields.set(new Object[] { field, "AXIS", axis, "VT" }, -vt);
                    }
                }
            }

            return fields;
        }

        /// <summary>
        /// Keys in ignore_keys are never drawn here. Colour rule in order: FIELD gets COLOR_MARKE;
        /// otherwise any AXIS value gives COLOR_INDEX; otherwise a sub-key equal to a non-empty ACT
        /// gives COLOR_HL; otherwise cmode0. A FIELD polyline counts as supported when its sub-key
        /// equals the joined FIELD or, with AXIS set, equals ACT; e.g. sub-key "2" with FIELD "1"
        /// and no AXIS is flagged MarkElementNotSupported. FRAME and SASH use their layer colours,
        /// every other key the standard colour.
        /// </summary>
        static void image_elem_vl
        (
            Gdx gdx, 
            String skey0, 
            String field0, 
            int? axis, 
            Gdx.color cmode0, 
            Matrix3d mtx0, 
            Color clr_std, 
            Color clr_frame, 
            Color clr_sash, 
            VertexArray vl, 
            String key, 
            String skey
            )
        {
            String[] ignore_keys = { "AXIS", "ACHSE", "FRM_EXT", "FLD_EXT", "ERROR", "SYMBOL" };
            if (!CplArray.Contains(ignore_keys, key))
            {
                Gdx.color clr = key == "FIELD" ? Gdx.color.COLOR_MARKE : axis.HasValue ? Gdx.color.COLOR_INDEX : skey0.Length > 0 && skey0 == skey ? Gdx.color.COLOR_HL : cmode0;
                UInt32 flag = GdxBasics.flag_make(0, clr);

                // Skip (mark not supported element) fields
                bool is_field_ok = key != "FIELD"
                                   || field0 == skey
                                   || (axis.HasValue && skey0 == skey);
                if (!is_field_ok)
                {
                    Main.setBits(ref flag, MarkType.MarkElementNotSupported);
                }

                Color clr_ = key == "FRAME" ? clr_frame : key == "SASH" ? clr_sash : clr_std;
                gdx.imageVl(null, flag, vl, clr_, mtx0);
            }
        }

        /// <summary>
        /// Collects polylines whose tag begins with "AXIS\"; the rest of the tag (after five
        /// characters) and the vertex array's integer data form the key, e.g. "AXIS\A" with data 2
        /// gives ("A", 2). Only the first polyline per key is kept; later ones with the same key
        /// are ignored.
        /// </summary>
        public static DataItem cpl_elem_axis_filter(Vertex3ArrayEx vlla2)
        {
            DataItem obj = new DataItem();

            for (int i = 0; i < vlla2.len(); i++)
            {
                Vertex2ArrayEx vlla1 = vlla2.getVertex2ArrayEx(i);
                for (int j = 0; j < vlla1.len(); j++)
                {
                    VertexArrayEx vla = vlla1.getVertexArrayEx(j);

                    String key1 = vla.getStr();
                    if (key1.StartsWith("AXIS\\"))
                    {
                        int axis = vla.getData();
                        VertexArray vl = vla.getVl();
                        String skey1 = key1.Substring(5);
                        DataKey key2 = new DataKey(skey1, axis);

                        // Store
                        if (obj.get(key2) == null)
                        {
                            obj.set(key2, vl);
                        }
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// Collects non-empty polylines whose tag begins with "SYMBOL\"; the seven-character prefix
        /// is removed and polylines sharing the remaining key are appended in order into one
        /// Vertex2Array under that key.
        /// </summary>
        public static DataItem cpl_elem_symbol_filter(Vertex3ArrayEx vlla2, DataItem gen)
        {
            // Obtain
            DataItem obj = new DataItem();

            DataItem gen_tree = gen.get(new DataKey("TREE"));

            // Iterate tree
            CplMap_Unsorted<String[], String> tree_files = new CplMap_Unsorted<String[], String>();
            cpl_elem_tree_obj(gen_tree, new String[0], tree_files);

            for (int i = 0; i < vlla2.len(); i++)
            {
                Vertex2ArrayEx vlla1 = vlla2.getVertex2ArrayEx(i);
                for (int j = 0; j < vlla1.len(); j++)
                {
                    VertexArrayEx vla = vlla1.getVertexArrayEx(j);
                    String key1 = vla.getStr();

                    if (key1.StartsWith("SYMBOL" + "\\"))
                    {
                        VertexArray vl = vla.getVl();
                        if (vl.len() == 0)
                        {
                            continue;
                        }

                        String key = key1.Substring(7);
                        String[] components = key.Split("\\".ToCharArray());

                        // Load - couldbe appended by previous invokation
                        Vertex2Array vlla1_ = new Vertex2Array();
                        // When the key is new, get finds nothing and the empty array created above
                        // is used, so the first polyline starts a new group.
                        obj.get(key, ref vlla1_);

                        // Append at end.
                        vlla1_.append(vl);

                        // Store
                        obj.set(key, vlla1_);
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// For each entry from cpl_elem_profiles_calc whose OBJ is a directory, OBJ and PARM (or an
        /// empty PARM) are copied into temporary ETYP_PROF handles, MTX is added to PARM when
        /// present, and the matching Main drawing call's result is added to gdx. A BAR gets CMODE 1
        /// when its MODE equals mode; a PANEL gets CMODE 1 when mode is "INFILL". Entries of any
        /// other TYPE draw nothing but still open and close both handles.
        /// </summary>
        public static void cpl_gdx_image_elem_profiles(Gdx gdx, String mode)
        {
            // Purpose: Displays symbols of bars and panels.

            DataItem gen = cpl_elem_profiles_calc();

            Object[] gen_keylist = new Object[0];
            if (gen != null && gen.isDir())
            {
                gen.getKeyList(ref gen_keylist);
            }

            foreach (Object skey in gen_keylist)
            {
                DataItem obj = gen.get(new Object[] { skey, "OBJ" });
                if (!(obj == null) && obj.isDir())
                {
                    String type = "";
                    obj.get(new String[] { "", "TYPE" }, ref type);

                    DataItem parm = gen.get(new Object[] { skey, "PARM" });
                    if (!(parm != null && parm.isDir()))
                    {
                        parm = new DataItem();
                    }

                    Matrix3d mtx = new Matrix3d();
                    if (gen.get(new Object[] { skey, "MTX" }, ref mtx))
                    {
                        parm.set("MTX", mtx);
                    }

                    DtaFilePointer obj_ = DtaFilePointer.open(DtaType.ETYP_PROF, DtaFilePointer.kReadWrite);
                    obj_.set(null, obj);
                    DtaFilePointer parm_ = DtaFilePointer.open(DtaType.ETYP_PROF, DtaFilePointer.kReadWrite);
                    parm_.set(null, parm);

                    if (type == "BAR")
                    {
                        String smode = "";
                        gen.get(new Object[] { skey, "MODE" }, ref smode);
                        if (mode == smode)
                        {
                            parm_.set(new DataKey("CMODE"), 1);    // highlite bar
                        }

                        gdx.AddDisplayList(Main.gdx_image_bar(obj_, parm_));
                    }
                    else if (type == "PANEL")
                    {
                        if (mode == "INFILL")
                        {
                            parm_.set(new DataKey("CMODE"), 1); // infill
                        }

                        gdx.AddDisplayList(Main.gdx_image_panel(obj_, parm_));
                    }

                    // Both handles are closed only after the drawing calls that read them have
                    // returned.
                    DtaFilePointer.close(ref obj_);
                    DtaFilePointer.close(ref parm_);
                }
            }
        }
    }
}

#pragma warning restore 1591
