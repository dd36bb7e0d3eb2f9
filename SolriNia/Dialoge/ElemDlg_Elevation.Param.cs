/*
 * Fills the elevation element dialog's element and parameter tabs and applies the user's edits to
 * them. State comes from `_elemData` attributes (STACK, VIEW, ORIG, CONGENIAL, MARK, FRAME, FIELD)
 * and from the `_treeData`, `_fieldData` and `_frameData` items. `main_defaults` rebuilds the
 * element tab, `param_defaults0` sets the form title and the congenial list, and `param_defaults`
 * refreshes the parameter tab. `param_action` applies one user action by writing back into
 * `_fieldData`/`_frameData` and `_elemData`, then usually reruns `param_defaults` to redraw. Each
 * defaults method keeps `m_defaults_is_running` set while it fills controls, and `param_action`
 * returns at once while that flag is set.
 */
using System;
using System.Windows.Forms;
using DalreLor;

using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge {
    public partial class ElemDlg_Elevation : CplForm {

        /// <summary>
        /// Rebuilds every element-tab control (object list, field combo, variants, frame and symbol
        /// checkboxes, cut radios, preview image and message) from the current attributes.
        /// </summary>
        private void main_defaults () {
            m_defaults_is_running = true;
            cpl_elem_dlg_field_purge ();

            string ekat = "ELEVATION";

            var frms = new string[0];
            // Each local gets a value before `att_get` because C# requires ref arguments to be
            // definitely assigned.
            _elemData.att_get ("FRM_LST",ref frms);
            var flds = new string[0];
            _elemData.att_get ("FLD_LST",ref flds);

            string partFrame = "";
            string partSash = "";
            string partSymbol = "";
            int? view = null;	// 0=Außen 1=Innen

            _elemData.att_get ("PART_FRAME",ref partFrame);
            _elemData.att_get ("PART_SASH",ref partSash);
            _elemData.att_get ("PART_SYMBOL",ref partSymbol);
            _elemData.att_get ("VIEW",ref view);
            var stack = new string[0];
            _elemData.att_get ("STACK",ref stack);
            // Builds a map from tree path (string[]) to field name, then looks up the current
            // STACK; when the path is not in the map, `selected_field` stays empty, which the rest
            // of the method treats as no field selected.
            var oTree = cpl_elem_tree_obj (_treeData, new string[0], new CplMap_Unsorted<string[], string> ());
            var selected_field = "";
            int tree_pos = oTree.IndexOfKey (stack);
            if (tree_pos != -1) selected_field = oTree.Values [tree_pos];

            //----- Select tree item and feeld
            DataItem field_data = ath_elem_field_data (selected_field);
            // From here on `field_data` is never null, so the later null checks on it always pass.
            if (field_data == null) field_data  = new DataItem ();
            var origEname = new Ename ();
            _elemData.att_get ("ORIG",ref origEname);
            bool isInner = false;
            // For an existing ORIG element, inner is decided by
            // `cpl.elevationType`/`cpl.elevationModel` on that element; otherwise by the
            // ELEVATIONTYPE setting, where only 1 counts (2 gives false).
            if (!Ename.isNullOrEmpty (origEname)) {
                isInner = cpl.elevationType (origEname) || cpl.elevationModel (origEname);
            }	// Component
            else {
                {
                    int mod_is_inner = 0;
                    Main.cfgGet ("ELEVATIONTYPE",ref mod_is_inner);

                    isInner = mod_is_inner == 1;
                }	// Model
            }
            var viewValue = view.Value;
            string objSelect = "";
            string cut = "";
            // With no field selected, a leading empty entry is added, which the combo later shows
            // as the "not assigned" label.
            if (selected_field.Length == 0) {
                objSelect = "";
                flds = CplArray.InsertAt (flds, 0, "");
            } else if (selected_field == cpl.lst_key (stack, "\\")) {
                //---- Bauteil-Höhe ausgewählt
                _fieldData.get (new object[]{ selected_field, "OBJ" }, ref objSelect);
                // The object's config TYPE picks the choice list: FRAME uses FRM_LST, anything
                // else keeps FLD_LST.
                DataItem fd = Main.elemGet (new object[]{ ekat, objSelect, "" });
                string compType = "";
                if (fd != null) fd.get ("TYPE", ref compType);
                flds = compType == "FRAME" ? frms : flds;
                // Only non-frame lists get the empty entry; if `objSelect` is then not in the
                // list, the list collapses to just that object (e.g. ["","A","B"] with "C" gives
                // ["C"]), so the combo holds one item and is disabled later.
                if (compType != "FRAME") flds = CplArray.InsertAt (flds, 0, "");
                if (CplArray.IndexOf (flds, objSelect) == -1) flds = new string[]{ objSelect };
                if (field_data != null) field_data.get (new object[]{ "CUT", "CUT" }, ref cut);
            } else {
                //---- Flügel ausgewählt
                _fieldData.get (new object[]{ selected_field, "OBJ" }, ref objSelect);
                DataItem fd = Main.elemGet (new object[]{ ekat, objSelect, "" });
                string compType = "";
                if (fd != null) fd.get ("TYPE", ref compType);
                flds = compType == "FRAME" ? frms : flds;

                // Here the membership check runs before the empty entry is added, so a list
                // collapsed to one object never gains the empty choice.
                if (CplArray.IndexOf (flds, objSelect) == -1) flds = new string[]{ objSelect };
                // The empty entry is offered only below the top tree level (`stack.Length > 1`)
                // and only when there are at least two choices.
                if (stack.Length > 1 && flds.Length > 1) flds = CplArray.InsertAt (flds, 0, "");	// wenn zuordenbar
                if (field_data != null) field_data.get (new object[]{ "CUT", "CUT" }, ref cut);
            }
            // Axis names come from the element config's AXIS directory first; only when that
            // yields nothing are the keys under the field's own AXIS entry used. The axis tab is
            // enabled when either gives at least one.
            var elements = Main.elemDir (new string[]{ ekat, objSelect, "AXIS" });
            if (elements == null || elements.Length == 0) {
                elements = new object[0];
                _fieldData.getKeyList (ref elements, new object[]{ selected_field, "AXIS" });
            }
            // PARM_EDIT starts at 1, so only an explicit 0 in the element config makes the field
            // non-editable.
            int param_edit = 1;
            Main.elemGet (new object[]{ ekat, objSelect, "", "PARM_EDIT" }, ref param_edit);
            bool field_is_variable = param_edit != 0;
            //---- Eigenschaften
            var isFrame_default = false;
            var is_symbol = false;
            var is_symbol_default = false;
            var symbol_sel = "";
            if (field_data != null) {
                // IS_FRAME starts at 1, so the frame box defaults to checked unless it is stored
                // as 0, and it is forced unchecked for non-editable fields.
                var is_frame = 1;
                field_data.get ("IS_FRAME",ref is_frame);

                isFrame_default = is_frame != 0;
                isFrame_default = !field_is_variable ? false : isFrame_default;

                symbol_sel = "";
                field_data.get ("SYMBOL",ref symbol_sel);
                // Any SYMBOL value other than the literal NIL, including the initial empty string
                // if left unchanged, counts as having a symbol; that enables the symbol box and
                // allows its IS_SYMBOL default to show.
                if (symbol_sel != "NIL") is_symbol = true;

                var is_sym = 1;
                field_data.get ("IS_SYMBOL",ref is_sym);

                is_symbol_default = is_sym != 0;
                is_symbol_default = !is_symbol ? false : is_symbol_default;
            }

            lb_obj_tab_elem.Items.Clear ();
            // Selecting by the index of STACK in `oTree.Keys` relies on the list text being
            // produced in the same order as the map's keys.
            var objects = cpl_elem_tree_txt (_elemData.gen_from_cfg (true), oTree);
            foreach (var obj in objects) lb_obj_tab_elem.Items.Add (obj);
            int? tree_index = CplArray.IndexOf (oTree.Keys, stack);
            if (lb_obj_tab_elem.Items.Count > 0 && tree_index != null && tree_index != -1)
                if (tree_index <= lb_obj_tab_elem.Items.Count) lb_obj_tab_elem.SelectedIndex = tree_index.Value;
            cb_field.Items.Clear ();
            foreach (var itemname in flds) {
                var flLbl = "";
                // Empty entries get the localized "not assigned" text; others use the element's
                // LABEL, which is itself passed to `msgGet` as a message key with the label as
                // fallback.
                if (itemname == "")
                    flLbl = Main.msgGet ("ATH_DRAW_014", "nicht zugeordnet");
                else {
                    DataItem cfg1 = Main.elemGet (new object[]{ ekat, itemname, "" });
                    cfg1.get ("LABEL", ref flLbl);
                }
                cb_field.Items.Add (Main.msgGet (flLbl, flLbl));
            }
            // One combo item is added per `flds` entry, so the position of `objSelect` in `flds`
            // is also its combo index.
            int? cbidx = CplArray.IndexOf (flds, objSelect);
            if (cb_field.Items.Count > 0 && cbidx != null && cbidx != -1)
                if (cbidx <= cb_field.Items.Count) cb_field.SelectedIndex = cbidx.Value;
            DataItem variants = cpl_elem_variants (objSelect);
            var selectedVariant = "";
            if (field_data != null)
                field_data.get ("VARIANT",ref selectedVariant);
            var key_variants = new object[0];
            if (variants != null) variants.getKeyList (ref key_variants);
            // The empty variant key is dropped. A saved VARIANT not among the keys is replaced by
            // the first key, e.g. keys ["","V1","V2"] with saved "X" gives "V1"; with no keys it
            // becomes empty and the combo is disabled.
            key_variants = CplArray.Remove (key_variants, "");
            if (CplArray.IndexOf (key_variants, selectedVariant) == -1 && key_variants.Length > 0)
                selectedVariant = (string)key_variants [0];
            else if (CplArray.IndexOf (key_variants, selectedVariant) == -1 && key_variants.Length == 0)
                selectedVariant = "";
            cb_variant.Items.Clear ();
            foreach (string nam in key_variants) {
                var varlbl = "";
                variants.get (new object[]{ nam, "LABEL" }, ref varlbl);
                cb_variant.Items.Add (Main.msgGet (varlbl, varlbl));
            }
            if (selectedVariant.Length > 0) {
                cb_variant.Enabled = true;
                int? cbvidx = CplArray.IndexOf (key_variants, selectedVariant);
                if (cb_variant.Items.Count > 0 && cbvidx != null && cbvidx != -1)
                    if (cbvidx <= cb_variant.Items.Count) cb_variant.SelectedIndex = cbvidx.Value;
            } else cb_variant.Enabled = false;

            chk_is_frame.Checked = isFrame_default;
            // The frame box is editable only for an editable field that is actually selected; the
            // symbol box depends only on `is_symbol`.
            chk_is_frame.Enabled = field_is_variable && selected_field != "" ? true : false;
            chk_is_symbol.Checked = is_symbol_default;
            chk_is_symbol.Enabled = is_symbol ? true : false;

            //----- Tabs
            if (field_is_variable && selected_field != "") {
                tab_param.Enabled = true;
                foreach (var o in new Control[]{ radio_fld_g, radio_fld_v, radio_fld_h, btn_fld_cut }) o.Enabled = true;
            } else {
                tab_param.Enabled = false;
                foreach (var o in new Control[]{ radio_fld_g, radio_fld_v, radio_fld_h, btn_fld_cut }) o.Enabled = false;
            }
            // The field combo is enabled only when there is more than one choice.
            cb_field.Enabled = flds.Length > 1 ? true : false;
            radio_fld_var.Enabled = false;
            DataItem cut_action = null;
            if (field_data != null) cut_action = field_data.get ("CUT");
            // Cut radios change only when a field is selected. If `ath_elem_cut_equal` reports the
            // CUT entries as unequal, the always-disabled "variable" radio is checked to show a
            // mixed state; otherwise the radio for G, H or V is checked, and any other cut value
            // leaves the radios as they were.
            if (selected_field != "")
                if (!ath_elem_cut_equal (cut_action)) {
                    radio_fld_g.Checked = false;
                    radio_fld_h.Checked = false;
                    radio_fld_v.Checked = false;
                    radio_fld_var.Checked = true;
                } else if (cut == "G") {
                    radio_fld_g.Checked = true;
                    radio_fld_h.Checked = false;
                    radio_fld_v.Checked = false;
                    radio_fld_var.Checked = false;
                } else if (cut == "H") {
                    radio_fld_g.Checked = false;
                    radio_fld_h.Checked = true;
                    radio_fld_v.Checked = false;
                    radio_fld_var.Checked = false;
                } else if (cut == "V") {
                    radio_fld_g.Checked = false;
                    radio_fld_h.Checked = false;
                    radio_fld_v.Checked = true;
                    radio_fld_var.Checked = false;
                }

            tab_axis.Enabled = elements.Length > 0 ? true : false;
            TabCtrl.Refresh ();
            int? mark = null;
            // A MARK attribute, whatever its value, checks the mark box and highlights the stack
            // as ACT. FIELD is set to the stack whenever no field is selected, with or without
            // MARK.
            _elemData.att_get ("MARK",ref mark);
            var emark = new DataItem ();
            if (mark != null) {
                chk_mark.Checked = true;
                emark.set ("ACT",stack);
                if (selected_field == "") emark.set ("FIELD",stack);
            } else chk_mark.Checked = false;
            if (selected_field == "") emark.set ("FIELD",stack);

            // The preview is drawn from a freshly generated config flagged with IS_ELEV =
            // `isInner`.
            DataItem usr = _elemData.gen_from_cfg (true);
            usr.set ("IS_ELEV", isInner);
            cpl_dcl_image_elem (dp_img,usr,emark);

            // The global "*ELEM_CALC*" config holds the last calculation's ERROR: FRAME and FIELD
            // show a "profile width corrected" message, and any other value clears the label.
            var calc_error = DalreLor.Main.cfgGet ("*ELEM_CALC*");
            string calc_msg = "";
            calc_error.get ("ERROR",ref calc_msg);
            if (calc_msg == "FRAME") lbl_msg.Text = Main.msgGet ("ATH_DRAW_015", "Profilbreite Rahmen korrigiert");
            else if (calc_msg == "FIELD") lbl_msg.Text = Main.msgGet ("ATH_DRAW_016", "Profilbreite Flügel korrigiert");
            else lbl_msg.Text = "";

            m_defaults_is_running = false;
        }

        /// <summary>
        /// Sets the form title and the congenial list for the selected object, and trims the stored
        /// CONGENIAL selection to entries that are still congenial.
        /// </summary>
        private void param_defaults0 () {
            m_defaults_is_running = true;
            string ekat = "ELEVATION";
            int? view = null;	// 0=Außen 1=Innen
            _elemData.att_get ("VIEW",ref view);
            var stack = new string[]{ };
            _elemData.att_get ("STACK",ref stack);
            string selected = "";
            // The field name is read from the tree at the stack path plus an empty last key; with
            // an empty stack `selected` stays "", and the lookups below use that.
            if (stack != null && stack.Length > 0) _treeData.get (CplArray.Append (stack, ""), ref selected);
            string objSelect = "";
            _fieldData.get (new object[]{ selected, "OBJ" }, ref objSelect);
            string[] congenial = cpl_elem_cogenial (objSelect);

            string objLabel = "";
            Main.elemGet (new object[]{ ekat, objSelect, "", "LABEL" }, ref objLabel);
            var curElem = new string[]{ objSelect };
            var congenialSelect = new string[0];
            _elemData.att_get ("CONGENIAL",ref congenialSelect);
            // Saved entries still in the congenial list are inserted at the front, so `objSelect`
            // stays last, e.g. congenial [A,B,C] and saved [A,C,Z] give [C,A,obj]; Z is dropped.
            foreach (var elem in congenialSelect) if (CplArray.Contains (congenial, elem)) curElem = CplArray.InsertAt (curElem, 0, elem);
            _elemData.att_set ("CONGENIAL",curElem);

            var txt = Main.msgGet ("ATH_DCL_DRAW_022", "Parameter") + " " + Main.msgGet (objLabel, objLabel);
            setFormText ("",txt);

            lb_cogenial.Items.Clear ();
            // The list shows `objSelect` at index 0 followed by the congenial entries;
            // `param_action` and `param_defaults` map list indices back with this same layout.
            foreach (var co in CplArray.InsertAt (congenial, 0, objSelect)) {
                objLabel = "";
                Main.elemGet (new object[]{ ekat, co, "", "LABEL" }, ref objLabel);
                lb_cogenial.Items.Add (Main.msgGet (objLabel, objLabel));
            }

            m_defaults_is_running = false;
        }
        /// <summary>
        /// Navigation
        /// </summary>
        private void param_action (string key) {
            // Ignores events raised while a defaults method is filling controls. Each branch below
            // handles one action key, and most end by rerunning `param_defaults`.
            if (m_defaults_is_running) return;
            string ekat = "ELEVATION";
            var cfg = _elemData.gen_from_cfg (true);
            if (cfg == null) cfg = new DataItem ();
            int? view = null;	// 0=Außen 1=Innen
            _elemData.att_get ("VIEW",ref view);
            var stack = new string[]{ };
            _elemData.att_get ("STACK",ref stack);
            string selected = "";
            if (stack != null && stack.Length > 0) _treeData.get (CplArray.Append (stack, ""), ref selected);
            string objSelect = "";
            var objdata = _fieldData;
            objdata.get (new object[]{ selected, "OBJ" }, ref objSelect);
            string[] congenial = cpl_elem_cogenial (objSelect);
            var comp = new int?();
            Main.elemGet (new object[]{ ekat, objSelect, "", "COMPOUND" }, ref comp);
            //---- Flügelöffnung
            var frm_okt = "";
            _frameData.get (new object[]{ selected, "ACT_OKTANT" }, ref frm_okt);

            // View 0 uses the stored octant as is; any other view mirrors it (1↔7, 2↔6, 3↔5, while
            // 0, 4 and other values stay). For example, stored "2" with view 1 reads the
            // WIDTH/OVER entries of octant "6". `param_defaults` repeats this mapping, and both
            // must stay aligned.
            string oktSelect = "";
            if (view == 0) oktSelect = frm_okt;
            else if ("1" == frm_okt) oktSelect = "7";
            else if ("2" == frm_okt) oktSelect = "6";
            else if ("3" == frm_okt) oktSelect = "5";
            else if ("5" == frm_okt) oktSelect = "3";
            else if ("6" == frm_okt) oktSelect = "2";
            else if ("7" == frm_okt) oktSelect = "1";
            else oktSelect = frm_okt;
            double frm_width = 0.0;
            _fieldData.get (new object[]{ selected, "FRAME", oktSelect, "WIDTH" }, ref frm_width);
            double frm_over = 0.0;
            _fieldData.get (new object[]{ selected, "FRAME", oktSelect, "OVER" }, ref frm_over);
            var field_data = ath_elem_field_data (selected);
            ath_elem_fb_equal ("B",field_data);
            ath_elem_fb_equal ("FB",field_data);
            var oTab = cpl_elem_tree_obj (_treeData, new string[0], new CplMap_Unsorted<string[], string> ());

            if (key == "obj") {
                var tab_index = lb_obj_tab_param.SelectedIndex;
                var selectTree = new string[0];
                // List index i maps to `oTab.Keys[i]`; only a non-empty path that differs from
                // STACK triggers a change. `param_defaults0` runs first so CONGENIAL is trimmed
                // before `param_defaults` reselects it.
                if (tab_index >= 0) selectTree = oTab.Keys [tab_index];
                if (tab_index != null && selectTree.Length > 0 && !CplArray.Equals (stack,selectTree)) {
                    _elemData.att_set ("STACK",selectTree);
                    param_defaults0 ();
                    param_defaults ();
                    return;
                }
            }
            //---- AWB
            else if (CplArray.Contains (new string[]{ "0", "1", "2", "3", "4", "5", "6", "7" }, key)) {
                // Keys "0" to "7" come from the octant radios; the raw radio index is stored, and
                // the view mirroring is applied only when values are read.
                _frameData.set (new object[]{ selected, "ACT_OKTANT" }, key);
                _elemData.att_set ("FRAME",_frameData);
                param_defaults ();
                return;
            } else if (key == "width") {
                var value = frm_width;
                // The textbox value falls back to the current width. The mirrored octant's WIDTH
                // is written, and the matching B part (0→B1, 2→B2, 4→B3, 6→B4, any other
                // octant→B0) is updated only if the field already has it. For example, octant "4"
                // with 60 sets FRAME/4/WIDTH and B3 to 60.
                tb_width.getVal (ref value);
                var horzPart = "";
                if (oktSelect == "0")		    	horzPart = "B1";
                else if (oktSelect == "2")		    horzPart = "B2";
                else if (oktSelect == "4")		    horzPart = "B3";
                else if (oktSelect == "6")		    horzPart = "B4";
                else horzPart = "B0";

                _fieldData.set (new object[]{ selected, "FRAME", oktSelect, "WIDTH" }, value);
                var fTest = 0.0;
                if (_fieldData.get (new object[]{ selected, horzPart }, ref fTest)) {
                    _fieldData.set (new object[]{ selected, horzPart }, value);
                }
                _elemData.att_set ("FIELD",_fieldData);
                param_defaults ();
                return;
            } else if (key == "over") {
                var value = frm_over;
                // Same scheme as width, for OVER and the FB0 to FB4 parts.
                tb_over.getVal (ref value);
                var fbPart = "";
                if (oktSelect == "0")		    fbPart = "FB1";
                else if (oktSelect == "2")		fbPart = "FB2";
                else if (oktSelect == "4")		fbPart = "FB3";
                else if (oktSelect == "6")		fbPart = "FB4";
                else fbPart = "FB0";
                _fieldData.set (new object[]{ selected, "FRAME", oktSelect, "OVER" }, value);
                var fTest = 0.0;
                if (_fieldData.get (new object[]{ selected, fbPart }, ref fTest)) {
                    _fieldData.set (new object[]{ selected, fbPart }, value);
                }
                _elemData.att_set ("FIELD",_fieldData);
                param_defaults ();
                return;
            } else if (key == "width_equal") {
                var keys = new object[0];
                // Copies the current octant's width to every octant under FRAME; B0 to B4 are all
                // overwritten only when B0 exists.
                _fieldData.getKeyList (ref keys, new object[]{ selected, "FRAME" });
                foreach (var k in keys) _fieldData.set (new object[]{ selected, "FRAME", k, "WIDTH" }, frm_width);
                var fTest = 0.0;
                if (_fieldData.get (new object[]{ selected, "B0" }, ref fTest)) {
                    var keyTab = new string[]{ "B0", "B1", "B2", "B3", "B4" };
                    for (var u = 0; u < keyTab.Length; u++) _fieldData.set (new object[]{ selected, keyTab [u] }, frm_width);
                }
                _elemData.att_set ("FIELD",_fieldData);
                param_defaults ();
                return;
            } else if (key == "over_equal") {
                var keys = new object[0];
                // Same as width_equal, for OVER and FB0 to FB4.
                _fieldData.getKeyList (ref keys, new object[]{ selected, "FRAME" });
                foreach (var k in keys) _fieldData.set (new object[]{ selected, "FRAME", k, "OVER" }, frm_over);
                var fTest = 0.0;
                if (_fieldData.get (new object[]{ selected, "FB0" }, ref fTest)) {
                    var keyTab = new string[]{ "FB0", "FB1", "FB2", "FB3", "FB4" };
                    foreach (var k in keyTab)_fieldData.set (new object[]{ selected, k }, frm_over);
                }
                _elemData.att_set ("FIELD",_fieldData);
                param_defaults ();
                return;
            } else if (key == "depth") {
                var depth = 0.0;
                field_data.get ("DEPTH",ref depth);
                var value = depth;
                tb_depth.getVal (ref value);
                // The value is written back to the textbox and stored through
                // `ath_elem_field_set`; only a changed value triggers a redraw, and an unchanged
                // one falls through to the end of the method.
                tb_depth.setVal (value);
                ath_elem_field_set (stack, new string[]{ "DEPTH" }, value);
                if (value != depth) {
                    param_defaults ();
                    return;
                }
            } else if (key == "vt") {
                var vt = 0.0;
                field_data.get ("VT",ref vt);
                var value = vt;
                tb_vt.getVal (ref value);
                // Same handling as depth, for VT.
                tb_vt.setVal (value);
                ath_elem_field_set (stack, new string[]{ "VT" }, value);
                if (value != vt) {
                    param_defaults ();
                    return;
                }
            }
            else if (key == "congenial") {
                string[] mainSelect = null;
                var selectedItemsIndex = new int[lb_cogenial.SelectedIndices.Count];
                lb_cogenial.SelectedIndices.CopyTo (selectedItemsIndex,0);
                // Index 0, the main object, is forced into the selection before the list is
                // reselected; `m_action_is_running` is raised only around that programmatic
                // reselection.
                if (!CplArray.Contains (selectedItemsIndex, 0)) selectedItemsIndex = CplArray.InsertAt (selectedItemsIndex,0,0);
                lb_cogenial.SelectedItems.Clear ();
                m_action_is_running = true;
                foreach (var idx in selectedItemsIndex) lb_cogenial.SetSelected (idx,true);
                var dummy1 = lb_cogenial.SelectedIndices;
                m_action_is_running = false;
                // Each chosen entry is inserted at the front, so the stored order is reversed,
                // e.g. indices [0,2] over list [obj,A,B] give [B,obj]. The tab is not redrawn
                // here.
                foreach (var i1 in selectedItemsIndex) mainSelect = CplArray.InsertAt (mainSelect,0,CplArray.InsertAt (congenial,0,objSelect) [i1]);
                _elemData.att_set ("CONGENIAL",mainSelect);
                return;
            } else if (key == "take") {
                // "take" hands over to `cpl_elem_dlg_param_congenial_set`; other unknown keys do
                // nothing.
                cpl_elem_dlg_param_congenial_set ();
                return;
            }
        } 

        /// <summary>
        /// Refreshes the parameter tab: object list with disabled entries, axis tab, octant radios,
        /// width/over/depth/VT boxes, equalize buttons, congenial list and preview image.
        /// </summary>
        private void param_defaults () {
            m_defaults_is_running = true;
            string ekat = "ELEVATION";
            var cfg = _elemData.gen_from_cfg(true);
            if (cfg == null) cfg = new DataItem ();
            int? view = null;	// 0=Außen 1=Innen
            _elemData.att_get ("VIEW",ref view);
            var stack = new string[]{ };
            _elemData.att_get ("STACK",ref stack);
            string selected = "";
            if (stack != null && stack.Length > 0) _treeData.get (CplArray.Append (stack, ""),ref selected);
            string objSelect = "";
            _fieldData.get (new object[]{ selected, "OBJ" },ref objSelect);
            int? comp = null;
            Main.elemGet (new object[]{ ekat, objSelect, "", "COMPOUND" }, ref comp);
            var field_data = ath_elem_field_data (selected);
            ath_elem_fb_equal ("B", field_data);
            ath_elem_fb_equal ("FB", field_data);
            string[] congenial = cpl_elem_cogenial (objSelect);
            string[] congenialSelect = new string[0];
            _elemData.att_get ("CONGENIAL", ref congenialSelect);
            var origEname = new Ename ();
            _elemData.att_get ("ORIG", ref origEname);
            bool isInner = false;
            if (!Ename.isNullOrEmpty (origEname)) {
                isInner = cpl.elevationType (origEname) || cpl.elevationModel (origEname);
            } else {
                int mod_is_inner = 0;
                Main.cfgGet ("ELEVATIONTYPE", ref mod_is_inner);
                isInner = mod_is_inner == 1;
            }
            // For an inner elevation the preview view is flipped (0→1, 1→0); otherwise the view is
            // used as is.
            var image_view = isInner ? 1 - view.Value : view.Value;

            //----------------------- Tree   
            var oTab = cpl_elem_tree_obj (_treeData, new string[0], new CplMap_Unsorted<string[], string> ());
            var lb_dis_obj = new int[]{ };
            lb_obj_tab_param.Items.Clear ();
            var oTabStr = cpl_elem_tree_txt (cfg, oTab);
            for (var u = 0; u < oTabStr.Length; u++) {
                var item = oTabStr [u];
                lb_obj_tab_param.Add (item);
                // Entries whose text contains "Nicht zugeordnet" are disabled, as are entries
                // whose object has PARM_EDIT 0, and every entry when no field is selected. The
                // indices are kept unique and sorted before `Enable` is called.
                if (item.Contains ("Nicht zugeordnet")) lb_dis_obj = CplArray.Append (lb_dis_obj, u);
            }
            for (var u = 0; u < oTab.Count; u++) {
                var field = "";
                _fieldData.get (new object[]{ oTab.Values [u], "OBJ" }, ref field);
                int field_param_edit = 1;
                Main.elemGet (new object[]{ ekat, field, "", "PARM_EDIT" }, ref field_param_edit);
                if (field_param_edit == 0 || selected == "") {
                    if (!CplArray.Contains (lb_dis_obj, u)) lb_dis_obj = CplArray.Append (lb_dis_obj, u);
                }
            }
            if (lb_dis_obj.Length > 0) Array.Sort (lb_dis_obj);
            lb_obj_tab_param.Enable (lb_dis_obj, false);
            //-----------------------
            var elements = Main.elemDir (new string[]{ ekat, objSelect, "AXIS" });
            if (elements == null || elements.Length == 0) {
                elements = new object[0];
                _fieldData.getKeyList (ref elements, new object[]{ selected, "AXIS" });
            }
            tab_axis.Enabled = elements != null && elements.Length > 0 ? true : false;
            TabCtrl.Refresh ();
            int? oTabInd = CplArray.IndexOf (oTab.Keys, stack);
            if (lb_obj_tab_elem.Items.Count > 0 && oTabInd != null && oTabInd != -1)
                if (oTabInd <= lb_obj_tab_param.Items.Count) lb_obj_tab_param.SelectedIndex = oTabInd.Value;
            //----- Eigenschaften
            var okt_act = "0";
            // The octant defaults to "0" when no frame data is present.
            if (_frameData != null) _frameData.get (new object[]{ selected, "ACT_OKTANT" },ref okt_act);
            var oktSelect = "";
            if (view == 0) oktSelect = okt_act;
            else if ("1" == okt_act) oktSelect = "7";
            else if ("2" == okt_act) oktSelect = "6";
            else if ("3" == okt_act) oktSelect = "5";
            else if ("5" == okt_act) oktSelect = "3";
            else if ("6" == okt_act) oktSelect = "2";
            else if ("7" == okt_act) oktSelect = "1";
            else oktSelect = okt_act;
            double frm_width = 0.0;
            _fieldData.get (new object[]{ selected, "FRAME", oktSelect, "WIDTH" },ref frm_width);
            double frm_over = 0.0;
            _fieldData.get (new object[]{ selected, "FRAME", oktSelect, "OVER" },ref frm_over);
            double depth = 0.0;
            _fieldData.get (new object[]{ selected, "DEPTH" },ref depth);
            double vt = 0.0;
            _fieldData.get (new object[]{ selected, "VT" },ref vt);
            // Equalize buttons are disabled when all octants already share the same WIDTH or OVER.
            var width_equal = cpl_elem_dlg_frame_param_equal (selected, "WIDTH");
            var over_equal = cpl_elem_dlg_frame_param_equal (selected, "OVER");

            // The active octant, possibly the "0" default, is written back so a missing ACT_OKTANT
            // becomes stored.
            _frameData.set (new object[]{ selected, "ACT_OKTANT" }, okt_act);
            _elemData.att_set ("FRAME",_frameData);
            imageElemOktant (dp_img_okt1, okt_act);
            int param_edit = 1;
            Main.elemGet (new object[]{ ekat, objSelect, "", "PARM_EDIT" }, ref param_edit);
            bool field_is_variable = param_edit != 0;
            if (field_is_variable) {
                var rdOkts = new RadioButton[]{ radio_0, radio_1, radio_2, radio_3, radio_4, radio_5, radio_6, radio_7 };
                foreach (var t in rdOkts) t.Checked = false;
                // The radio array covers indices 0 to 7, the values the octant radios store.
                var rdOktsInd = Convert.ToInt32 (okt_act);
                rdOkts [rdOktsInd].Checked = true;
                tb_width.setVal (frm_width);
                tb_over.setVal (frm_over);
                tb_depth.setVal (depth);
                tb_vt.setVal (vt);
                tb_depth.Enabled = tb_vt.Enabled = true;

                btn_width_equal.Enabled = !width_equal;
                btn_over_equal.Enabled = !over_equal;

                // Saved congenial entries are reselected using the list layout [objSelect,
                // congenial...].
                foreach (var t in congenialSelect) {
                    if (congenial != null && congenial.Length > 0 && CplArray.IndexOf (CplArray.InsertAt (congenial,0,objSelect),t) != -1) {
                        var idx = CplArray.IndexOf (CplArray.InsertAt (congenial,0,objSelect),t);
                        lb_cogenial.SetSelected (CplArray.IndexOf (CplArray.InsertAt (congenial,0,objSelect),t),true);
                    }
                }

                lb_cogenial.Enabled = congenial.Length > 0 ? true : false;
                btn_take.Enabled = congenial.Length > 0 ? true : false;
            } else {
                // For non-editable objects the depth and VT boxes are blanked and disabled; the
                // octant radios and the width/over boxes are not touched.
                tb_depth.Text = tb_vt.Text = "";
                tb_depth.Enabled = tb_vt.Enabled = false;
                lb_cogenial.Enabled = false;
                btn_take.Enabled = false;
            }
            lbl_msg.Text = "";
            // The preview highlights the stack and is drawn with the possibly flipped view.
            var emark = new DataItem ();
            emark.set ("ACT",stack);
            var c_cfg = _elemData.gen_from_cfg (true);
            c_cfg.set ("VIEW",image_view);
            cpl_dcl_image_elem (dp_img,c_cfg,emark);

            m_defaults_is_running = false;
        }

    }
}
