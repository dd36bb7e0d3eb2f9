/*
 * Builds the preview of an element: Main.elemCalc turns an element description into nested
 * outlines tagged with key\sub-key strings, and the static cpl_dcl_image_elem draws them into a
 * Gdx, coloring frame, sash and other parts by layer and highlighting what the ACT, AXIS and FIELD
 * options select. cpl_elem_axis_filter and cpl_elem_symbol_filter regroup the AXIS\ and SYMBOL\
 * outlines by name, and image_elem_vl draws a single outline with its color flag. The instance
 * overload and cpl_dcl_image_elem_interface wrap this drawing for the dialog's display control or
 * for a standalone GdxInterface. ath_elem_reset resets the element settings after a confirmation,
 * and cpl_gdx_image_elem_profiles draws bar and panel profiles through temporary data pointers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Dialoge;
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class ElemDlg : CplForm
    {
        /// <summary>Alle Einstellungen zurücksetzen.
        /// </summary>
        public static void ath_elem_reset()  
        {
            DataItem cfg_elem = Main.cfgGet("*ATH_ELEM*");
            object[] key_list = new object[0];
            if (cfg_elem != null)
                cfg_elem.getKeyList(ref key_list);
            string skey0 = key_list.Length > 0 ? (string)key_list[0] : "";

            // The message text comes from the ATH_DRAW_020 entry, with the German text as
            // fallback; nothing is changed unless the user answers Yes.
            string msg = Main.msgGet("ATH_DRAW_020", "Alle Einstellungen zurücksetzen");
            DialogResult res = MessageBox.Show(msg, Main.MsgBoxTitle(), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                // The current VL outline under *ELEM* is read first, because the whole *ELEM*
                // entry is replaced below and this outline has to survive the reset.
                VertexArray vl_obst = new VertexArray();
                Main.cfgGet(new object[]{"*ELEM*","VL"}, ref vl_obst);
                // Main.elemUpd2011 supplies the fresh settings that replace the whole *ELEM*
                // entry; the saved VL is written back right afterwards.
                DataItem cfg_elem0 = Main.elemUpd2011();
                Main.cfgSet("*ELEM*", cfg_elem0);
                Main.cfgSet(new object[]{"*ELEM*","VL"}, vl_obst);
                Ename obj = new Ename();
                DtaFilePointer fp;
                // Only when Main.editObj yields an ELEM object are its NAME, ORDER and LABEL
                // blanked, its OBJ set to null and its creation and change times set to the
                // current time; the pointer is closed after writing.
                if (Main.editObj(ref obj, "ELEM"))
                {
                    fp = DtaFilePointer.open(DtaType.Obj,  DtaFilePointer.kReadWrite,  obj);
                    fp.set(new object[]{"","NAME"}, "");
                    fp.set(new object[]{"","ORDER"}, "");
                    fp.set(new object[]{"","LABEL"}, "");
                    fp.set(new object[]{"","OBJ"}, null);
                    fp.lobjSet(new object[]{"","CREATE"}, DateTime.Now);
                    fp.lobjSet(new object[]{"","CHANGE"}, DateTime.Now);
                    DtaFilePointer.close(ref fp);
                }
                // Main.elemInit runs after both the settings and the object have been reset.
                Main.elemInit();
            }
        }

		/// <summary>
		/// Prepares obj and renders it into displayImage1. Every key under GEN is copied to the top
		/// level of obj, overwriting keys of the same name, so the caller's obj is changed. The
		/// control's Gdx is cleared first so no earlier image remains, and Invalidate makes the
		/// control repaint with the new drawing.
		/// </summary>
		public void cpl_dcl_image_elem(DataItem obj, DataItem parm)
        {
            if (obj == null) return;

            object[] gen_keys = new object[0];
            if (obj.get("GEN") != null)
                obj.get("GEN").getKeyList(ref gen_keys);
            foreach (string key in gen_keys)
                obj.set(key, obj.get(new object[]{"GEN",key}));

            {
                VertexArray vl = new VertexArray();
                // VL takes priority; OUTL fills VL only when VL can't be read from obj.
                if (!obj.get("VL", ref vl))
                    if (obj.get("OUTL", ref vl))
                        obj.set("VL", vl);

                displayImage1.gdx().clear();
                cpl_dcl_image_elem(displayImage1.gdx(), obj, parm);
                displayImage1.Invalidate();
            }
        }

        /// <summary>
        /// Draws the element obj into gdx. Main.elemCalc computes calc (extra outlines by key) and
        /// vlla2 (tagged outlines); if it fails nothing is drawn. Drawing then runs in four passes:
        /// the tagged outlines, the string keys of calc, the axes (only with AXIS and ACT set) and
        /// the symbols.
        /// </summary>
        public static void cpl_dcl_image_elem(Gdx gdx, DataItem obj, DataItem parm)
        {

            if (obj == null) return;
			
            DataItem calc = new DataItem();
            Vertex3ArrayEx vlla2 = new Vertex3ArrayEx();
            if (!Main.elemCalc(obj, ref calc, ref vlla2))
                return;
            Main.elemCalcSet(calc, vlla2);

            // Image Einstellungen
            Matrix3d mtx0 = new Matrix3d();
            // These defaults apply when parm is missing or not a directory: no active part, no
            // axis, no field selection and the parameter color mode.
            string[] act = new string[0];
            int? axis = null;
            string[] axis_colin = new string[0];
            string[] field0 = new string[0];
            Gdx.color cmode0 = Gdx.color.COLOR_PARM;
            if (parm != null && parm.isDir())
            {
                parm.get("MTX", ref mtx0);
                parm.get("ACT", ref act);
                parm.get("AXIS", ref axis);
                parm.get("AXIS_COLIN", ref axis_colin);
                parm.get("FIELD", ref field0);
                int cmode = 0;
                if (parm.get("CMODE", ref cmode))
                    cmode0 = (Gdx.color)cmode;
            }
            // ACT and FIELD are paths joined with backslashes so they can be compared with the
            // sub-keys of the outlines, e.g. ACT {"A","2"} gives "A\2".
            string skey0 = act.Length > 0 ? act[0] : "";
            for (int iact = 1; iact < act.Length; iact++)
                skey0 = skey0 + "\\" + act[iact];

            string field0_str = field0.Length > 0 ? field0[0] : "";
            for (int ifld = 1; ifld < field0.Length; ifld++)
                field0_str = field0_str + "\\" + field0[ifld];

            // All parts start on layer 0; the frame, sash and symbol layers are then taken from
            // the object, else from the *ELEM* settings.
            string layer0 = "0";
            string layer_frame = "0";
            string layer_sash = "0";
            string layer_symbol = "0";
            Color clr_layer = new Color();
			Color clr_frame = new Color();
			Color clr_sash = new Color();
			Color clr_symbol = new Color();

            // clr_cad is shared by the four lookups below; a color found by Main.layerColor wins,
            // and only otherwise the color index stored at STYLE/LAYER/<layer>/62 in parm is
            // applied.
            int clr_cad = 0;

            // Layer
            if (!Main.layerColor(ref clr_layer, layer0))
                if (parm != null && parm.isDir())
                    if (parm.get(new object[]{"STYLE","LAYER",layer0,62}, ref clr_cad))
                        clr_layer.setColorIndex(clr_cad);

            // Profil 
            // ... aus den Einstellungen
            if (!obj.get("PART_FRAME", ref layer_frame))
                Main.cfgGet(new object[]{"*ELEM*","PART_FRAME"}, ref layer_frame);
            if (!Main.layerColor(ref clr_frame, layer_frame))
                if (parm != null && parm.isDir())
                    if (parm.get(new object[]{"STYLE","LAYER",layer_frame,62}, ref clr_cad))
                        clr_frame.setColorIndex(clr_cad);

            // Flügel 
            // ... aus den Einstellungen
            if (!obj.get("PART_SASH", ref layer_sash))
                Main.cfgGet(new object[]{"*ELEM*","PART_SASH"}, ref layer_sash);
            if (!Main.layerColor(ref clr_sash, layer_sash))
                if (parm != null && parm.isDir())
                    if (parm.get(new object[]{"STYLE","LAYER",layer_sash,62}, ref clr_cad))
                        clr_sash.setColorIndex(clr_cad);

            // Symbole 
            // ... aus den Einstellungen
            if (!obj.get("PART_SYMBOL", ref layer_symbol))
                Main.cfgGet(new object[]{"*ELEM*","PART_SYMBOL"}, ref layer_symbol);
            // The symbol color is used only by the symbol pass at the end, not by image_elem_vl.
            if (!Main.layerColor(ref clr_symbol, layer_symbol))
                if (parm != null && parm.isDir())
                    if (parm.get(new object[]{"STYLE","LAYER",layer_symbol,62}, ref clr_cad))
                        clr_symbol.setColorIndex(clr_cad);

            // First pass: every non-empty outline is split at the first backslash of its tag, e.g.
            // FRAME\1\2 gives key FRAME and sub-key 1\2. Each tag must contain a backslash, as
            // Remove with -1 throws.
            for (int i = 0; i < vlla2.len(); i++)
            {
                Vertex2ArrayEx v1 = vlla2.getVertex2ArrayEx(i);
                for (int j = 0; j < v1.len(); j++)
                {
                    VertexArrayEx vl_ext = v1.getVertexArrayEx(j);
                    VertexArray vl = vl_ext.getVl();
                    if (vl.len() > 0)
                    {
                        string k = vl_ext.getStr();
                        int slash_index = k.IndexOf("\\");
                        string key = k.Remove(slash_index);
                        string skey = k.Substring(slash_index + 1);
                        image_elem_vl(gdx, skey0, field0_str, axis, cmode0, 
                            mtx0, clr_layer, clr_frame, clr_sash, vl, key, skey);
                    }
                }
            }
            // Second pass: only string keys of calc holding a non-empty vertex array are drawn,
            // with an empty sub-key, so they never match ACT, and a FIELD entry counts as inside
            // only when the FIELD path is empty.
            object[] keys_add = new object[0];
            if (calc != null && calc.isDir())
                calc.getKeyList(ref keys_add);
            for (int i = 0; i < keys_add.Length; i++)
            {
                if (keys_add[i].GetType() != typeof(string))
                    continue;

                VertexArray vl = new VertexArray();
                if (calc.get(keys_add[i], ref vl) && vl.len() > 0)
                {
                    string k = (string)keys_add[i];
                    image_elem_vl(gdx, skey0, field0_str, axis, cmode0,
                        mtx0, clr_layer, clr_frame, clr_sash, vl, k, "");
                }
            }

            /*  Auf Achse 
             */
            if (axis != null && act.Length > 0)
            {
                // Axes are regrouped by name and index; every axis outline is drawn with color
                // index 7, and the flag decides how it is emphasized.
                DataItem axis_filtered = cpl_elem_axis_filter(vlla2);
                object[] axis_keys = new object[0];
                if (axis_filtered != null && axis_filtered.isDir())
                    axis_filtered.getKeyList(ref axis_keys);
                for (int i = 0; i < axis_keys.Length; i++)
                {
                    object key = axis_keys[i];
                    DataItem d_axis = axis_filtered.get(new DataKey(axis_keys[i]));
                    object[] keys_axis = new object[0];
                    d_axis.getKeyList(ref keys_axis);
                    for (int j = 0; j < keys_axis.Length; j++)
                    {
                        object data = keys_axis[j];
                        VertexArray vl = new VertexArray();
                        if (d_axis.get(data, ref vl) && vl.len() > 0)
                        {
                            // A single vertex with zero bulge length is only a point, not a line,
                            // and is skipped.
                            if (vl.len() == 1 && vl.getVertex(0).bulgLen() == 0.0) // Das ist ein Punkt
                                continue;

                            // Only the axis whose name equals the ACT path and whose index equals
                            // AXIS is highlighted; indices of that name listed in AXIS_COLIN,
                            // compared as decimal text, are passive; all others get the axis
                            // color. E.g. ACT {"X"}, AXIS 2, AXIS_COLIN {"3"}: X/2 highlighted,
                            // X/3 passive, Y/2 plain.
                            int flag =
                                key.GetType() == typeof(string) && skey0 == (string)key && data.GetType() == typeof(int) && axis.Value == (int)data ? (int)Gdx.color.COLOR_HL :
                                key.GetType() == typeof(string) && skey0 == (string)key && data.GetType() == typeof(int) && CplArray.Contains(axis_colin, ((int)data).ToString()) ? (int)Gdx.color.COLOR_PASIV :
                                (int)Gdx.color.COLOR_AXIS;

                            uint uflag = GdxBasics.flag_make(0, (Gdx.color)flag);

                            Color clr_axis = new Color();
                            clr_axis.setColorIndex(7);
                            gdx.imageVl(null, uflag, vl, clr_axis, mtx0);
                        }
                    }
                }
            }
            /* SYMBOL anzeigen
             */
            DataItem symbols_filtered = cpl_elem_symbol_filter(vlla2, obj);
            // Symbols are drawn per name; a symbol whose name equals the ACT path is highlighted,
            // all others use the CMODE color.
            object[] symbol_names = new object[0];
            if (symbols_filtered != null && symbols_filtered.isDir())
                symbols_filtered.getKeyList(ref symbol_names);
            for (int i = 0; i < symbol_names.Length; i++)
            {
                object symbol_name = symbol_names[i];
                Vertex2Array symbol_vl = new Vertex2Array();
                if (symbols_filtered.get(symbol_name, ref symbol_vl) && symbol_vl.len() > 0)
                {
                    Gdx.color clr = (act.Length > 0 && symbol_name.GetType() == typeof(string) && (string)symbol_name == skey0) ?
                        Gdx.color.COLOR_HL : cmode0;
                    // The matrix is applied to the symbol geometry itself here, since imageVl is
                    // called without a matrix for symbols.
                    symbol_vl.transformBy(mtx0);
                    for (int j = 0; j < symbol_vl.len(); j++)
                    {
                        VertexArray vl = symbol_vl.getVertexArray(j);
                        if (vl.len() > 0)
                            gdx.imageVl(null, GdxBasics.flag_make(0, clr), vl, clr_symbol);
                    }
                }
            }
        }
        /// <summary>
        /// Draws one outline. Keys AXIS, ACHSE, FRM_EXT, FLD_EXT, ERROR and SYMBOL are skipped
        /// here. Color priority: FIELD outlines get the selection color, then any set AXIS forces
        /// the parameter color on everything else, then a sub-key equal to the non-empty ACT path
        /// is highlighted, else CMODE applies.
        /// </summary>
        private static void image_elem_vl(Gdx gdx, string skey0, string field0, int? axis, Gdx.color cmode0, Matrix3d mtx0,
            Color clr_std, Color clr_frame, Color clr_sash, VertexArray vl, string key, string skey)
        {
            string[] excl = new[] { "AXIS", "ACHSE", "FRM_EXT", "FLD_EXT", "ERROR", "SYMBOL" };
            if (CplArray.Contains(excl, key))
                return;
            Gdx.color clr = key == "FIELD" ? Gdx.color.COLOR_SEL :
                            axis != null ? Gdx.color.COLOR_PARM :
                            skey0.Length > 0 && skey0 == skey ? Gdx.color.COLOR_HL :
                            cmode0;
            uint uflag = GdxBasics.flag_make(0, clr);
            // Only FIELD outlines can lie outside: one counts as inside when its sub-key equals
            // the FIELD path or, with AXIS set, the ACT path; outside ones get Main.setBits with 4
            // on their flag.
            bool in_field = key != "FIELD" || field0 == skey || (axis != null && skey0 == skey);
            if (!in_field)
                Main.setBits(ref uflag, 4);

            // FRAME and SASH use their own layer colors; every other key, FIELD included, uses the
            // layer 0 color.
            Color clr_key = key == "FRAME" ? clr_frame :
                            key == "SASH" ?  clr_sash :
                            clr_std;
            gdx.imageVl(null, uflag, vl, clr_key, mtx0);
        }

        /// <summary>
        /// KArtesische Darstellung des Elements erzeugen.
        /// </summary>
        /// <param name="obj">KArtesische daten.</param>
        /// <param name="parm">Darstellungsoptionen (z.B. achsenpunkte, Achse einfärben usw.)</param>
        public static GdxInterface cpl_dcl_image_elem_interface(DataItem obj, DataItem parm)
        {
            // Draws into a fresh Gdx and returns null when nothing was drawn, e.g. for a null obj
            // or a failed calculation; otherwise its display list is handed to a new GdxInterface.
            GdxInterface displayfield = null;

            // Konstruktions Listen aufbauen
            Gdx gdx = new Gdx();
            cpl_dcl_image_elem(gdx, obj, parm);

            // Interface aufbauen
            if (gdx.lenGet() > 0)
            {
                displayfield = new GdxInterface();
                displayfield.setDisplayList(gdx.getDisplayList());
            }
            return displayfield;
        }

        /// <summary>
        /// Collects outlines tagged AXIS\&lt;name&gt; into a tree keyed by name and the entry's
        /// integer data, e.g. AXIS\X with data 2 is stored under X, 2. The prefix is five
        /// characters long. Only the first outline per name and index is kept, because later ones
        /// find the key already present.
        /// </summary>
        public static DataItem cpl_elem_axis_filter(Vertex3ArrayEx vlla2)
        {
            DataItem items = new DataItem();

            for (int ii = 0; ii < vlla2.len(); ii++)
            {
                Vertex2ArrayEx vlla = vlla2.getVertex2ArrayEx(ii);
                for (int jj = 0; jj < vlla.len(); jj++)
                {
                    VertexArrayEx vlex = vlla.getVertexArrayEx(jj);
                    string skey = vlex.getStr();
                    if (skey.StartsWith("AXIS\\"))
                    {
                        int i = vlex.getData();
                        VertexArray vl = vlex.getVl();
                        string item = skey.Substring(5);
                        DataKey key = new DataKey(item, i);

                        DataItem itm_add = items.get(key);
                        if (itm_add == null)
                            items.set(key, vl);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Collects non-empty outlines tagged SYMBOL\&lt;name&gt; (a seven-character prefix) and
        /// appends all outlines of one name to a single Vertex2Array, so a symbol made of several
        /// outlines is drawn together. gen must not be null, since its TREE entry is read first.
        /// </summary>
        public static DataItem cpl_elem_symbol_filter(Vertex3ArrayEx vlla2, DataItem gen)
        {
            DataItem obj = new DataItem();
            DataItem tree = gen.get(new DataKey("TREE"));
            CplMap_Unsorted<string[], string> trn = new CplMap_Unsorted<string[], string>();
            cpl_elem_tree_obj(tree, new string[0], trn);

            for (int ii = 0; ii < vlla2.len(); ii++)
            {
                Vertex2ArrayEx vlla = vlla2.getVertex2ArrayEx(ii);
                for (int jj = 0; jj < vlla.len(); jj++)
                {
                    VertexArrayEx vlex = vlla.getVertexArrayEx(jj);
                    string skey = vlex.getStr();
                    if (skey.StartsWith("SYMBOL\\"))
                    {
                        VertexArray vl = vlex.getVl();
                        if (vl.len() == 0) continue;

                        string key = skey.Substring(7);
                        Vertex2Array vlls = new Vertex2Array();
                        obj.get(key, ref vlls);
                        vlls.append(vl);
                        obj.set(key, vlls);
                    }
                }
            }
            return obj;
        }
        /// <summary>Einstellungen image_bar und image_panel
        /// </summary>
        /// <param name="mode"></param>
        public static void cpl_gdx_image_elem_profiles(Gdx gdx, string mode)
        {
            // Each profile entry holds OBJ (the definition, which must be a directory), optional
            // PARM and MTX, and for bars a MODE; entries without a directory OBJ are skipped.
            DataItem profiles = cpl_elem_profiles_calc();

            object[] keys = new object[0];
            if (profiles != null && profiles.isDir())
                profiles.getKeyList(ref keys);
            foreach (object key in keys)
            {
                DataItem def = profiles.get(new object[] { key, "OBJ" });
                if (def == null || !def.isDir())
                    continue;

                string type = "";
                // The type is read from the empty-named child of the definition; only BAR and
                // PANEL are drawn, other types are opened and closed without output.
                def.get(new object[] {"","TYPE"}, ref type);

                DataItem parm = profiles.get(new object[] {key,"PARM"});
                if (parm == null || !parm.isDir())
                    parm = new DataItem();

                // A profile matrix is stored in parm as MTX so the drawing routine receives it
                // together with the other options.
                Matrix3d mtx = new Matrix3d();
                if (profiles.get(new object[] {key,"MTX"}, ref mtx))
                    parm.set("MTX", mtx);

                // Definition and options are passed through temporary read-write data pointers,
                // which are closed at the end of every iteration whatever the type.
                DtaFilePointer fp        = DtaFilePointer.open(DtaType.Temp,  DtaFilePointer.kReadWrite);
                fp.set(null, def);
                DtaFilePointer fp_parm   = DtaFilePointer.open(DtaType.Temp,  DtaFilePointer.kReadWrite);
                fp_parm.set(null, parm);

                if (type == "BAR")
                {
                    string mode0 = "";
                    profiles.get(new object[] {key,"MODE"}, ref mode0);
                    // A bar is highlighted when its MODE equals the requested mode; CMODE is
                    // written through fp_parm.
                    if (mode == mode0)
                        fp_parm.set(new DataKey("CMODE"), (int)Gdx.color.COLOR_HL);

                    gdx.AddDisplayList(Main.gdx_image_bar(fp, fp_parm));
                }
                else if (type == "PANEL")
                {
                    // Panels are highlighted together whenever the requested mode is INFILL.
                    if (mode == "INFILL")
                        fp_parm.set(new DataKey("CMODE"), (int)Gdx.color.COLOR_HL);

                    gdx.AddDisplayList(Main.gdx_image_panel(fp, fp_parm));
                }
                DtaFilePointer.close(ref fp);
                DtaFilePointer.close(ref fp_parm);
            }
        }
    }

}
