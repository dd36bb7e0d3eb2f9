/*
 * Drives the dimension and leader sections of the front setting dialog, keeping its checkboxes,
 * comboboxes and suffix text boxes in step with the SETTING tree stored on the drawing's FRONT
 * object. Control events call ath_front_setting_dim_action or ath_front_setting_ldr_action with a
 * key string. Each of these opens the FRONT object read-write, writes the matching setting and
 * usually calls a defaults method that reloads the controls from the stored values. While
 * ath_front_setting_dim_defaults sets controls, it raises the shared m_defaults_is_running flag,
 * so the change events it triggers return at once from the action methods instead of writing
 * values back. Each method that opens a file pointer closes it at its end.
 */
using System;
using System.Windows.Forms;
using SolriNia;
using DalreLor.Extensions;
using DalreLor;

namespace SolriNia
{
    namespace Dialoge
    {
        /** Represents the front setting dialog.*/
        public partial class FrontDlg : SolriNia.Basics.CplForm
        {
            /// <summary>
            /// Writes one dimension setting, chosen by key, from the current state of its control.
            /// The dim_* keys store a make flag as 1 or 0. The is_style_* keys store the combobox
            /// text or null. The style_* keys store the selected drawing dimstyle, but only when it
            /// changed. The suff_* keys store trimmed suffix text, and dim_prop runs a sub dialog
            /// with rollback. An unknown key writes nothing, and the pointer is still closed.
            /// </summary>
            private void ath_front_setting_dim_action(string key)
            {
                // ath_front_setting_dim_defaults sets this flag while it fills the controls.
                // Returning here keeps its programmatic Checked, SelectedIndex and Text changes
                // from being written back as user edits.
                if (m_defaults_is_running) {
                    return;
                }

                object[] keys;
                Ename fr_ename = new Ename();
                DtaFilePointer fr = new DtaFilePointer();
                // The FRONT object is found through Main.editObj. Only when that succeeds is the
                // empty pointer replaced by one opened read-write on the object's handle.
                if (Main.editObj(ref fr_ename, "FRONT")) {
                    fr = DtaFilePointer.open(
                        DtaType.kHandle,
                        DtaFilePointer.kReadWrite,
                        fr_ename);
                }

                // Preload the "dimstyle" from setting.
                string stg_dimstyle = "";
                // The six stored DIMSTYLE values are read first, so the style_* branches below can
                // skip writing a name that is already stored.
                fr.lobjGet(new object[] { "SETTING", "DIM", "AXIS", "DIMSTYLE" }, ref stg_dimstyle);

                string fr_width_dimstyle = "";
                fr.lobjGet(new object[] { "SETTING", "DIM", "WIDTH", "DIMSTYLE" }, ref fr_width_dimstyle);

                string fr_dlo_dimstyle = "";
                fr.lobjGet(new object[] { "SETTING", "DIM", "DLO", "DIMSTYLE" }, ref fr_dlo_dimstyle);

                string fr_ro_dimstyle = "";
                fr.lobjGet(new object[] { "SETTING", "DIM", "RO", "DIMSTYLE" }, ref fr_ro_dimstyle);

                string fr_frame_dimstyle = "";
                fr.lobjGet(new object[] { "SETTING", "DIM", "FRAME", "DIMSTYLE" }, ref fr_frame_dimstyle);

                string fr_axro_dimstyle = "";
                fr.lobjGet(new object[] { "SETTING", "DIM", "AXRO", "DIMSTYLE" }, ref fr_axro_dimstyle);

                // Create the combobox items.
                string[] drw_styles = Main.acad_dimstyles(false);
                // drw_styles is fetched again on every call. The style_* branches map a combobox
                // index through it, which relies on ath_front_setting_dim_defaults having filled
                // each style combobox from the same list in the same order.
                string dimstyle = (string)Main.acadGetVar("dimstyle");

                // Each dim_* key writes its make flag and then reloads all controls, so enable
                // states that depend on the flag follow at once. It then zooms displayImage1 to
                // its extents.
                if (key == "dim_axis") {
                    keys = new object[] { "SETTING", "DIM", "AXIS", "MAKE" };
                    fr.lobjSet(keys, chk_dim_axis.Checked ? 1 : 0);

                    // Clearing the axis flag also forces AXRO MAKE to 0; the expression always
                    // yields 0 here because the box is unchecked. The reload then unchecks
                    // chk_dim_axro and disables it, because AXIS MAKE is no longer 1.
                    if (!chk_dim_axis.Checked) {
                        keys = new object[] { "SETTING", "DIM", "AXRO", "MAKE" };
                        fr.lobjSet(keys, chk_dim_axis.Checked ? 1 : 0);
                    }

                    // The write happens before this call, so the reload reads the new flag values.
                    ath_front_setting_dim_defaults();
                    displayImage1.zoomExtents();

                } else if (key == "dim_width") {
                    // Same pattern as the axis case but without a dependent flag: only WIDTH MAKE
                    // changes.
                    keys = new object[] { "SETTING", "DIM", "WIDTH", "MAKE" };
                    fr.lobjSet(keys, chk_dim_width.Checked ? 1 : 0);

                    ath_front_setting_dim_defaults();
                    displayImage1.zoomExtents();

                } else if (key == "dim_dlo") {
                    keys = new object[] { "SETTING", "DIM", "DLO", "MAKE" };
                    fr.lobjSet(keys, chk_dim_dlo.Checked ? 1 : 0);

                    ath_front_setting_dim_defaults();
                    displayImage1.zoomExtents();
                } else if (key == "dim_ro") {
                    keys = new object[] { "SETTING", "DIM", "RO", "MAKE" };
                    fr.lobjSet(keys, chk_dim_ro.Checked ? 1 : 0);

                    ath_front_setting_dim_defaults();
                    displayImage1.zoomExtents();
                } else if (key == "dim_frame") {
                    keys = new object[] { "SETTING", "DIM", "FRAME", "MAKE" };
                    fr.lobjSet(keys, chk_dim_frame.Checked ? 1 : 0);

                    ath_front_setting_dim_defaults();
                    displayImage1.zoomExtents();
                } else if (key == "dim_axro") {
                    keys = new object[] { "SETTING", "DIM", "AXRO", "MAKE" };
                    fr.lobjSet(keys, chk_dim_axro.Checked ? 1 : 0);

                    ath_front_setting_dim_defaults();
                    displayImage1.zoomExtents();
                } else if (key == "is_style_axis") {
                    keys = new object[] { "SETTING", "DIM", "AXIS", "DIMSTYLE" };
                    string txt = cb_style_axis.SelectedItem.ToString();
                    fr.lobjSet(keys, chk_is_style_axis.Checked ?
                        txt.Length > 0 ? txt : null : null);

                    // The reload enables the combobox only when a stored style exists and is among
                    // the drawing's dimstyles; otherwise the combobox falls back to the current
                    // dimstyle and is disabled.
                    ath_front_setting_dim_defaults();
                    
                } else if (key == "is_style_width") {
                    keys = new object[] { "SETTING", "DIM", "WIDTH", "DIMSTYLE" };
                    string txt = cb_style_width.SelectedItem.ToString();
                    fr.lobjSet(keys, chk_is_style_width.Checked ?
                        txt.Length > 0 ? txt : null :null);

                    ath_front_setting_dim_defaults();
                }
                else if (key == "is_style_dlo") {
                    keys = new object[] { "SETTING", "DIM", "DLO", "DIMSTYLE" };
                    string txt = cb_style_dlo.SelectedItem.ToString();
                    fr.lobjSet(keys, chk_is_style_dlo.Checked ?
                        txt.Length > 0 ? txt : null : null);

                    ath_front_setting_dim_defaults();
                }
                else if (key == "is_style_ro") {
                    keys = new object[] { "SETTING", "DIM", "RO", "DIMSTYLE" };
                    string txt = cb_style_ro.SelectedItem.ToString();
                    fr.lobjSet(keys, chk_is_style_ro.Checked ?
                        txt.Length > 0 ? txt : null : null);

                    ath_front_setting_dim_defaults();
                }
                else if (key == "is_style_frame") {
					keys = new object[] { "SETTING", "DIM", "FRAME", "DIMSTYLE" };
                    string txt = cb_style_frame.SelectedItem.ToString();
                    fr.lobjSet(keys, chk_is_style_frame.Checked ?
                        txt.Length > 0 ? txt : null : null);

                    ath_front_setting_dim_defaults();
                }
                else if (key == "is_style_axro") {
					keys = new object[] { "SETTING", "DIM", "AXRO", "DIMSTYLE" };
                    string txt = cb_style_axro.SelectedItem.ToString();
                    fr.lobjSet(keys, chk_is_style_axro.Checked ?
                        txt.Length > 0 ? txt : null : null);

                    ath_front_setting_dim_defaults();
                } else if (key == "style_axis")
                {
                    string item = "";
                    int idx = cb_style_axis.SelectedIndex;
                    // The selected index is mapped to a name through drw_styles rather than by
                    // reading the item text. Example: with drw_styles {'Standard','ISO-25'}, index
                    // 1 gives 'ISO-25'. If the stored AXIS DIMSTYLE is already 'ISO-25', nothing
                    // is written.
                    item = cb_style_axis.Items.Count > idx ? drw_styles[idx] : "";

                    // Check if item is actually different from already given item.
                    if (item != stg_dimstyle)
                    {
                        keys = new object[] { "SETTING", "DIM", "AXIS", "DIMSTYLE" };
                        // An empty name is stored as null. No reload follows here, so checkbox and
                        // enable states stay as they are.
                        fr.lobjSet(keys, item.Length > 0 ? item : null);
                    }
                }
                else if (key == "style_width") {
                    string item = "";
                    int idx = cb_style_width.SelectedIndex;
                    // Same index mapping and change test as the axis case, compared against the
                    // stored WIDTH style.
                    item = cb_style_width.Items.Count > idx ? drw_styles[idx] : "";

                    // Check if item is actually different from already given item.
                    if (item != fr_width_dimstyle)
                    {
                        keys = new object[] { "SETTING", "DIM", "WIDTH", "DIMSTYLE" };
                        fr.lobjSet(keys, item.Length > 0 ? item : null);
                    }
                }
                else if (key == "style_dlo") {
                    string item = "";
                    int idx = cb_style_dlo.SelectedIndex;
                    // Same index mapping and change test, compared against the stored DLO style.
                    item = cb_style_dlo.Items.Count > idx ? drw_styles[idx] : "";

                    // Check if item is actually different from already given item.
                    if (item != fr_dlo_dimstyle) {
                        keys = new object[] { "SETTING", "DIM", "DLO", "DIMSTYLE" };
                        fr.lobjSet(keys, item.Length > 0 ? item : null);
                    }
                }
                else if (key == "style_ro") {
                    string item = "";
                    int idx = cb_style_ro.SelectedIndex;
                    // Same index mapping and change test, compared against the stored RO style.
                    item = cb_style_ro.Items.Count > idx ? drw_styles[idx] : "";

                    // Check if item is actually different from already given item.
                    if (item != fr_ro_dimstyle) {
                        keys = new object[] { "SETTING", "DIM", "RO", "DIMSTYLE" };
                        fr.lobjSet(keys, item.Length > 0 ? item : null);
                    }
                }
                else if (key == "style_frame") {
                    string item = "";
                    int idx = cb_style_frame.SelectedIndex;
                    // Same index mapping and change test, compared against the stored FRAME style.
                    item = cb_style_frame.Items.Count > idx ? drw_styles[idx] : "";

                    // Check if item is actually different from already given item.
                    if (item != fr_frame_dimstyle) {
                        keys = new object[] { "SETTING", "DIM", "FRAME", "DIMSTYLE" };
                        fr.lobjSet(keys, item.Length > 0 ? item : null);
                    }
                }
                else if (key == "style_axro") {
                    string item = "";
                    int idx = cb_style_axro.SelectedIndex;
                    // Same index mapping and change test, compared against the stored AXRO style.
                    item = cb_style_axro.Items.Count > idx ? drw_styles[idx] : "";

                    // Check if item is actually different from already given item.
                    if (item != fr_axro_dimstyle) {
                        keys = new object[] { "SETTING", "DIM", "AXRO", "DIMSTYLE" };
                        fr.lobjSet(keys, item.Length > 0 ? item : null);
                    }
                }
                else if (key == "suff_axis") {
                    string the_txt = "";
                    // The trimmed text is written back into the box, so the field shows exactly
                    // what is stored. Example: '  mm ' becomes 'mm'. An entry of only blanks
                    // becomes empty and is stored as null.
                    the_txt = tb_suff_axis.Text.Trim();
                    tb_suff_axis.Text = the_txt;

                    // Save the field into setting.
                    fr.lobjSet(new object[] { "SETTING", "DIM", "AXIS", "SUFFIX" },
                        the_txt.Length > 0 ? the_txt : null);
                }
                else if (key == "suff_width") {
                    string the_txt = "";
                    the_txt = tb_suff_width.Text.Trim();
                    // Same trim, write-back and null-on-empty rule as the axis suffix, under
                    // WIDTH.
                    tb_suff_width.Text = the_txt;

                    // Save the field into setting.
                    fr.lobjSet(new object[] { "SETTING", "DIM", "WIDTH", "SUFFIX" },
                        the_txt.Length > 0 ? the_txt : null);
                }
                else if (key == "suff_dlo") {
                    string the_txt = "";
                    the_txt = tb_suff_dlo.Text.Trim();
                    // Same trim, write-back and null-on-empty rule, under DLO.
                    tb_suff_dlo.Text = the_txt;

                    // Save the field into setting.
                    fr.lobjSet(new object[] { "SETTING", "DIM", "DLO", "SUFFIX" },
                        the_txt.Length > 0 ? the_txt : null);
                }
                else if (key == "suff_ro") {
                    string the_txt = "";
                    the_txt = tb_suff_ro.Text.Trim();
                    // Same trim, write-back and null-on-empty rule, under RO.
                    tb_suff_ro.Text = the_txt;

                    // Save the field into setting.
                    fr.lobjSet(new object[] { "SETTING", "DIM", "RO", "SUFFIX" },
                        the_txt.Length > 0 ? the_txt : null);
                }
                else if (key == "suff_frame") {
                    string the_txt = "";
                    the_txt = tb_suff_frame.Text.Trim();
                    // Same trim, write-back and null-on-empty rule, under FRAME.
                    tb_suff_frame.Text = the_txt;

                    // Save the field into setting.
                    fr.lobjSet(new object[] { "SETTING", "DIM", "FRAME", "SUFFIX" },
                        the_txt.Length > 0 ? the_txt : null);
                }
                else if (key == "suff_axro") {
                    string the_txt = "";
                    the_txt = tb_suff_axro.Text.Trim();
                    // Same trim, write-back and null-on-empty rule, under AXRO.
                    tb_suff_axro.Text = the_txt;

                    // Save the field into setting.
                    fr.lobjSet(new object[] { "SETTING", "DIM", "AXRO", "SUFFIX" },
                        the_txt.Length > 0 ? the_txt : null);
                }
                else if (key == "dim_prop") {
                    // Get the current settings.
                    DataItem fr_before = null;
                    // The whole SETTING DIM subtree is taken as a snapshot before the sub dialog
                    // opens, so it can be written back if the sub dialog is not confirmed.
                    if (fr != null) {
                        fr_before = new DataItem();
                        fr_before = fr.get(new object[] { "SETTING", "DIM" });
                    }

                    // Create a new dcl edit form.
                    FrontDimControlDlg fdd = new FrontDimControlDlg();
                    // ShowDialog blocks until the sub dialog closes.
                    DialogResult res = fdd.ShowDialog();

                    // Refresh settings if ok, otherwise set back to originals.
                    if (res == DialogResult.OK) {
                        // Only a confirmed sub dialog reloads the controls and zooms the preview.
                        ath_front_setting_dim_defaults();
                        displayImage1.zoomExtents();
                    }
                    else {
                        // Any result other than OK, including closing the window, puts the
                        // snapshot back over SETTING DIM. The controls are not reloaded in that
                        // case.
                        fr.set(new object[] { "SETTING", "DIM" }, fr_before);
                    }
                }
                // Reached for every key, including unknown ones. The early return on the flag
                // happens before anything is opened.
                DtaFilePointer.close(ref fr);
            }

            /// <summary>
            /// Reloads every dimension control from the stored settings and drawing variables, and
            /// decides which controls are enabled. ath_front_setting_dim_action calls it after most
            /// writes, so the whole section reflects the new state. It ends by passing its
            /// still-open pointer to cpl_dcl_image_front1.
            /// </summary>
            private void ath_front_setting_dim_defaults()
            {
                // Set flag so the control event handlers 
                // skip the value setting.
                this.m_defaults_is_running = true;

                object[] keys;
                Ename fr_ename = new Ename();
                DtaFilePointer fr = new DtaFilePointer();
                if (Main.editObj(ref fr_ename, "FRONT")) {
                    fr = DtaFilePointer.open(
                        DtaType.kHandle,
                        DtaFilePointer.kReadWrite,
                        fr_ename);
                }

                // Get currently drawn type for drawing elements.
                bool is_pro = false;
                int curr_draw_type = 0;
                // Profile mode is on only when DRAW PROFIL is stored and equals 0. A missing key
                // or any other value leaves it off. In profile mode, every element checkbox except
                // the axis one and all suffix boxes are disabled further down.
                if (fr.lobjGet(new object[] { "SETTING", "DRAW", "PROFIL" }, ref curr_draw_type)) {
                    if (curr_draw_type == 0) {
                        is_pro = true;
                    }
                }

                
                int prof_axis_status = 1;
                bool axis_on = true;
                // The axis and dimensioning flags both default to on. Only a stored 0 turns one
                // off; any other stored number counts as on.
                if (fr.lobjGet(new object[] {"SETTING", "DRAW", "AXIS"}, ref prof_axis_status)) {
                    axis_on = prof_axis_status == 0 ? false : true;
                }

                int is_dim = 1;
                bool dim_on = true;
                if (fr.lobjGet(new object[] {"SETTING", "DIM", "IS_DIM"}, ref is_dim)) {
                    dim_on = is_dim == 0 ? false : true;
                }
                
                int is_ldr = 0;
                fr.lobjGet(new object[] {"SETTING", "LDR", "IS_LDR"}, ref is_ldr);

                bool is_anno = false;
                // dimanno is read as an int and compared with 1. Any other value leaves annotative
                // scaling off.
                if ((int)Main.acadGetVar("dimanno") == 1) {
                    is_anno = true;
                }

                // With annotative dimensions, the effective scale is the reciprocal of
                // CANNOSCALEVALUE; otherwise it is DIMSCALE. Example: CANNOSCALEVALUE 0.02 (scale
                // 1:50) gives 50. This is double arithmetic, so a zero value yields infinity
                // instead of throwing.
                double dim_scale = is_anno == true ? 1 / (double)Main.acadGetVar("cannoscalevalue") :
                    (double)Main.acadGetVar("dimscale");

                double fr_text_size = 0;
                // DIMTXT times the scale gives the text height shown in lbl_heff. Example: 2.5
                // times 50 prints as 125.0 with the "0.0" format.
                fr_text_size = (double)Main.acadGetVar("DIMTXT");


                // Preload the "dimstyle" from setting.
                string stg_dimstyle = "";
                bool is_dimstyle = false;
                // Each presence flag records whether a dedicated style is stored at all,
                // regardless of whether that style still exists in the drawing. The style
                // checkboxes below follow these flags directly.
                if (fr.lobjGet(new object[] {"SETTING", "DIM", "AXIS", "DIMSTYLE"}, ref stg_dimstyle)) {
                    is_dimstyle = true;
                }

                string fr_width_dimstyle = "";
                bool fr_width_dimstyle_req = false;
                if (fr.lobjGet(new object[] {"SETTING", "DIM", "WIDTH", "DIMSTYLE"}, ref fr_width_dimstyle)) {
                    fr_width_dimstyle_req = true;
                }

                string fr_dlo_dimstyle = "";
                bool fr_dlo_dimstyle_req = false;
                if (fr.lobjGet(new object[] {"SETTING", "DIM", "DLO", "DIMSTYLE"}, ref fr_dlo_dimstyle)) {
                    fr_dlo_dimstyle_req = true;
                }

                string fr_ro_dimstyle = "";
                bool fr_ro_dimstyle_req = false;
                if (fr.lobjGet(new object[] {"SETTING", "DIM", "RO", "DIMSTYLE"}, ref fr_ro_dimstyle)) {
                    fr_ro_dimstyle_req = true;
                }

                string fr_frame_dimstyle = "";
                bool fr_frame_dimstyle_req = false;
                if (fr.lobjGet(new object[] {"SETTING", "DIM", "FRAME", "DIMSTYLE"}, ref fr_frame_dimstyle)) {
                    fr_frame_dimstyle_req = true;
                }

                string fr_axro_dimstyle = "";
                bool fr_axro_dimstyle_req = false;
                if (fr.lobjGet(new object[] {"SETTING", "DIM", "AXRO", "DIMSTYLE"}, ref fr_axro_dimstyle)) {
                    fr_axro_dimstyle_req = true;
                }

                // Create the combobox items.
                string[] drw_styles = Main.acad_dimstyles(false);
                // dimstyle is the drawing's current style. It is the fallback selection when no
                // dedicated style is stored or the stored one is not in the list.
                string dimstyle = (string)Main.acadGetVar("dimstyle");

                // Set the size labels.
                lbl_heff.Text = (dim_scale * fr_text_size).ToString("0.0");

                // Activate the annotation symbol.
                pb_annosymbol.Visible = is_anno;

                // Set making flags for all element styles.
                int status = 0;
                // status is reused for all six reads. A checkbox changes only when its key was
                // read, so a missing MAKE key leaves that checkbox as it was.
                keys = new object[] { "SETTING", "DIM", "AXIS", "MAKE" };
                if (fr.lobjGet(keys, ref status)) {
                    chk_dim_axis.Checked = status == 0 ? false : true;
                }

                keys = new object[] { "SETTING", "DIM", "WIDTH", "MAKE" };
                if (fr.lobjGet(keys, ref status)) {
                    chk_dim_width.Checked = status == 0 ? false : true;
                }

                keys = new object[] { "SETTING", "DIM", "DLO", "MAKE" };
                if (fr.lobjGet(keys, ref status)) {
                    chk_dim_dlo.Checked = status == 0 ? false : true;
                }

                keys = new object[] { "SETTING", "DIM", "RO", "MAKE" };
                if (fr.lobjGet(keys, ref status)) {
                    chk_dim_ro.Checked = status == 0 ? false : true;
                }

                keys = new object[] { "SETTING", "DIM", "FRAME", "MAKE" };
                if (fr.lobjGet(keys, ref status)) {
                    chk_dim_frame.Checked = status == 0 ? false : true;
                }

                keys = new object[] { "SETTING", "DIM", "AXRO", "MAKE" };
                if (fr.lobjGet(keys, ref status)) {
                    chk_dim_axro.Checked = status == 0 ? false : true;
                }

                ///////////////////////////////////////
                // Fill comboboxes for element style //
                ///////////////////////////////////////
                ComboBox[] cbs = new ComboBox[] {
                    cb_style_axis,
                    cb_style_width,
                    cb_style_dlo,
                    cb_style_ro,
                    cb_style_frame,
                    cb_style_axro,
                };

                // first clear items
                foreach (ComboBox cb in cbs) {
                    // All items are cleared and refilled on every reload, so the lists follow
                    // dimstyles added to or removed from the drawing. Clearing also drops the
                    // current selection until one is set below.
                    cb.Items.Clear();
                }

                // fill with current dimstyles
                foreach (string str in drw_styles) {
                    foreach (ComboBox cb in cbs) {
                        // Every combobox receives the styles in drw_styles order, so an item index
                        // equals the index into drw_styles; the style_* branches of
                        // ath_front_setting_dim_action depend on this.
                        cb.Items.Add(str);
                    }
                }

                //////////////////////////////////////////////
                // Check styles and set the comboboxes.       //
                // Enable/Disable the comboboxes for styles.  //
                //                                          //
                // Check if specific dimstyle is required,  //
                // if not get the actual in use dimstyle.  //
                //////////////////////////////////////////////


                chk_is_style_axis.Checked = is_dimstyle;
                // A stored style that exists in the drawing is selected, and its combobox enabled.
                // Otherwise the current dimstyle is shown, if listed, and the combobox disabled.
                // Example: a stored 'ISO-25' missing from the drawing leaves the checkbox checked
                // but the combobox disabled and showing the current style.
                if (is_dimstyle && drw_styles.Contains(stg_dimstyle)) {
                    cb_style_axis.SelectedIndex = drw_styles.IndexOf(stg_dimstyle);
                    cb_style_axis.Enabled = true;
                }
                else {
                    if (drw_styles.Contains(dimstyle)) {
                        cb_style_axis.SelectedIndex = drw_styles.IndexOf(dimstyle);
                    }
                    cb_style_axis.Enabled = false;
                }

                chk_is_style_width.Checked = fr_width_dimstyle_req;
                // Same selection and enable rule as the axis style, using the stored WIDTH style.
                if (fr_width_dimstyle_req && drw_styles.Contains(fr_width_dimstyle)) {
                    cb_style_width.SelectedIndex = drw_styles.IndexOf(fr_width_dimstyle);
                    cb_style_width.Enabled = true;
                }
                else {
                    if (drw_styles.Contains(dimstyle)) {
                        cb_style_width.SelectedIndex = drw_styles.IndexOf(dimstyle);
                    }
                    cb_style_width.Enabled = false;
                }

                chk_is_style_dlo.Checked = fr_dlo_dimstyle_req;
                // Same selection and enable rule, using the stored DLO style.
                if (fr_dlo_dimstyle_req && drw_styles.Contains(fr_dlo_dimstyle)) {
                    cb_style_dlo.SelectedIndex = drw_styles.IndexOf(fr_dlo_dimstyle);
                    cb_style_dlo.Enabled = true;
                }
                else {
                    if (drw_styles.Contains(dimstyle)) {
                        cb_style_dlo.SelectedIndex = drw_styles.IndexOf(dimstyle);
                    }
                    cb_style_dlo.Enabled = false;
                }

                chk_is_style_ro.Checked = fr_ro_dimstyle_req;
                // Same selection and enable rule, using the stored RO style.
                if (fr_ro_dimstyle_req && drw_styles.Contains(fr_ro_dimstyle)) {
                    cb_style_ro.SelectedIndex = drw_styles.IndexOf(fr_ro_dimstyle);
                    cb_style_ro.Enabled = true;
                }
                else {
                    if (drw_styles.Contains(dimstyle)) {
                        cb_style_ro.SelectedIndex = drw_styles.IndexOf(dimstyle);
                    }
                    cb_style_ro.Enabled = false;
                }

                chk_is_style_frame.Checked = fr_frame_dimstyle_req;
                // Same selection and enable rule, using the stored FRAME style.
                if (fr_frame_dimstyle_req && drw_styles.Contains(fr_frame_dimstyle)) {
                    cb_style_frame.SelectedIndex = drw_styles.IndexOf(fr_frame_dimstyle);
                    cb_style_frame.Enabled = true;
                }
                else {
                    if (drw_styles.Contains(dimstyle)) {
                        cb_style_frame.SelectedIndex = drw_styles.IndexOf(dimstyle);
                    }
                    cb_style_frame.Enabled = false;
                }

                chk_is_style_axro.Checked = fr_axro_dimstyle_req;
                // Same selection and enable rule, using the stored AXRO style.
                if (fr_axro_dimstyle_req && drw_styles.Contains(fr_axro_dimstyle)) {
                    cb_style_axro.SelectedIndex = drw_styles.IndexOf(fr_axro_dimstyle);
                    cb_style_axro.Enabled = true;
                }
                else {
                    if (drw_styles.Contains(dimstyle)) {
                        cb_style_axro.SelectedIndex = drw_styles.IndexOf(dimstyle);
                    }
                    cb_style_axro.Enabled = false;
                }


                /////////////////////////////
                // Setting for Suffix Text //
                /////////////////////////////
                string suff = "";
                // suff is reused for all six reads. A textbox is overwritten only when its SUFFIX
                // key was read, so a missing key leaves whatever text the box held.
                keys = new object[] { "SETTING", "DIM", "AXIS", "SUFFIX" };
                if (fr.lobjGet(keys, ref suff)) {
                    tb_suff_axis.Text = suff;
                }

                keys = new object[] { "SETTING", "DIM", "WIDTH", "SUFFIX" };
                if (fr.lobjGet(keys, ref suff)) {
                    tb_suff_width.Text = suff;
                }

                keys = new object[] { "SETTING", "DIM", "DLO", "SUFFIX" };
                if (fr.lobjGet(keys, ref suff)) {
                    tb_suff_dlo.Text = suff;
                }

                keys = new object[] { "SETTING", "DIM", "RO", "SUFFIX" };
                if (fr.lobjGet(keys, ref suff)) {
                    tb_suff_ro.Text = suff;
                }

                keys = new object[] { "SETTING", "DIM", "FRAME", "SUFFIX" };
                if (fr.lobjGet(keys, ref suff)) {
                    tb_suff_frame.Text = suff;
                }

                keys = new object[] { "SETTING", "DIM", "AXRO", "SUFFIX" };
                if (fr.lobjGet(keys, ref suff)) {
                    tb_suff_axro.Text = suff;
                }

                ///////////////////////////////////////////////////////
                // En/Disable the dim setting controls for elements. //
                ///////////////////////////////////////////////////////
                if (dim_on) {
                    // The axis checkbox follows DRAW AXIS only and stays available in profile
                    // mode. The other five checkboxes and all six suffix boxes are disabled in
                    // profile mode.
                    chk_dim_axis.Enabled = axis_on ? true : false;
                    chk_dim_width.Enabled = is_pro ? false : true;
                    chk_dim_dlo.Enabled = is_pro ? false : true;
                    chk_dim_ro.Enabled = is_pro ? false : true;
                    chk_dim_frame.Enabled = is_pro ? false : true;
                    chk_dim_axro.Enabled = is_pro ? false : true;

                    // Set axro dimension only, if axis is configured to make axro elements.
                    if (chk_dim_axro.Enabled) {
                        int is_axaro = 1;
                        // The axro checkbox stays enabled only when AXIS MAKE is stored and equals
                        // exactly 1. A missing key disables it even though is_axaro starts at 1,
                        // because the read itself must succeed.
                        if (fr.lobjGet(new object[] {"SETTING", "DIM", "AXIS", "MAKE"}, ref is_axaro) && is_axaro == 1) {
                            chk_dim_axro.Enabled = true;
                        }
                        else {
                            chk_dim_axro.Enabled = false;
                        }
                    }

                    tb_suff_axis.Enabled = is_pro ? false : true;
                    tb_suff_width.Enabled = is_pro ? false : true;
                    tb_suff_dlo.Enabled = is_pro ? false : true;
                    tb_suff_ro.Enabled = is_pro ? false : true;
                    tb_suff_frame.Enabled = is_pro ? false : true;
                    tb_suff_axro.Enabled = is_pro ? false : true;
                }
                else {
                    // With dimensioning off, every element checkbox and suffix box is disabled.
                    // The style checkboxes and comboboxes keep the states set above.
                    chk_dim_axis.Enabled = false;
                    chk_dim_width.Enabled = false;
                    chk_dim_dlo.Enabled = false;
                    chk_dim_ro.Enabled = false;
                    chk_dim_frame.Enabled = false;
                    chk_dim_axro.Enabled = false;

                    tb_suff_axis.Enabled = false;
                    tb_suff_width.Enabled = false;
                    tb_suff_dlo.Enabled = false;
                    tb_suff_ro.Enabled = false;
                    tb_suff_frame.Enabled = false;
                    tb_suff_axro.Enabled = false;
                }
                
                // The open pointer is handed on before it is closed here.
                cpl_dcl_image_front1(fr);
                DtaFilePointer.close(ref fr);

                // reset flag so the control event handlers 
                // handle the value setting.
                this.m_defaults_is_running = false;
            }

            /// <summary>
            /// Writes one leader setting, chosen by key. The keys tag, infill, elev, ldr_panel and
            /// ldr_splice store values directly. The two *_edit keys pass a settings subtree to the
            /// leader dialog through configuration entries and store its result on success. Every
            /// branch ends by calling ath_front_setting_ldr_defaults.
            /// </summary>
            private void ath_front_setting_ldr_action(string key)
            {
                // Same shared flag as the dimension handler, so programmatic control changes are
                // not written back.
                if (m_defaults_is_running) {
                    return;
                }

                object[] keys;
                Ename fr_ename = new Ename();
                DtaFilePointer fr = new DtaFilePointer();
                if (Main.editObj(ref fr_ename, "FRONT")) {
                    fr = DtaFilePointer.open(
                        DtaType.kHandle,
                        DtaFilePointer.kReadWrite,
                        fr_ename);
                }

                // Tag
                if (key == "tag") {
                    // Save old value in case of wrong edited value.
                    string saved_tag = "";
                    // The stored tag is read before the edit, so it can be put back into the
                    // textbox when Main.strIncrement0 rejects the text.
                    fr.lobjGet(new object[] { "SETTING", "LDR", "PANEL", "TAG" }, ref saved_tag);

                    string txt = tb_tag.Text;
                    // strIncrement0 takes the text by reference. On success, the value stored is
                    // the text as it leaves that call, which may differ from what was typed; the
                    // textbox itself is not updated here.
                    if (Main.strIncrement0(ref txt)) {
                        fr.lobjSet(new object[] { "SETTING", "LDR", "PANEL", "TAG" }, txt);
                    }
                    else {
                        // restore previous value.
                        tb_tag.Text = saved_tag;
                    }
                    ath_front_setting_ldr_defaults();
                }

                // Range Infill
                if (key == "infill") {
                    // RANGE holds one of two strings, INFILL or ELEV, set by whichever control
                    // fired.
                    fr.lobjSet(new object[] { "SETTING", "LDR", "PANEL", "RANGE" }, "INFILL");
                    ath_front_setting_ldr_defaults();
                }

                // Range Storey Elevation
                if (key == "elev") {
                    // The first three keys use separate if statements, while elev starts the
                    // else-if chain that runs to the end. Because the keys are distinct strings,
                    // at most one branch runs per call.
                    fr.lobjSet(new object[] { "SETTING", "LDR", "PANEL", "RANGE" }, "ELEV");
                    ath_front_setting_ldr_defaults();
                }

                // Panel as Line Leader
                else if (key == "ldr_panel") {
                    keys = new object[] { "SETTING", "LDR", "PANEL", "MAKE" };
                    // The make flag is stored as 1 or 0 from the checkbox, the same encoding the
                    // dimension flags use.
                    fr.lobjSet(keys, chk_ldr_panel.Checked ? 1 : 0);
                    ath_front_setting_ldr_defaults();
                }

                // Panel Splice as Line Leader
                else if (key == "ldr_splice") {
                    keys = new object[] { "SETTING", "LDR", "SPLICE", "MAKE" };
                    fr.lobjSet(keys, chk_ldr_splice.Checked ? 1 : 0);
                    ath_front_setting_ldr_defaults();
                }

                // Panel LDR Setting
                else if (key == "ldr_panel_edit") {
                    DataItem stg_ldr_setting = new DataItem();
                    if (fr != null) {
                        // The stored panel GEN subtree becomes the working copy handed to the
                        // leader dialog. It is null when that subtree is absent, which the checks
                        // below guard against.
                        stg_ldr_setting = fr.get(new object[] {"SETTING", "LDR", "PANEL", "GEN"});
                    }

                    // Get the hash for an if modifications on this dxf in SETTING -> TXT exists.
                    DataItem this_hash = new DataItem();
                    Ename build_hash_fr_ename = new Ename();
                    // The text source is the BUILD double list named in configuration under
                    // *FRONT*, when that entry exists; it is opened, read with a null key and
                    // closed again. Otherwise the data comes from fr.get with an empty key.
                    if (Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref build_hash_fr_ename)) {
                        DtaFilePointer build_hash_fr = DtaFilePointer.open(DtaType.kDoublelist, DtaFilePointer.kReadWrite, build_hash_fr_ename);
                        this_hash = build_hash_fr.get(null);
                        DtaFilePointer.close(ref build_hash_fr);
                    }
                    else {
                        this_hash = fr.get("");
                    }
                    string[] txt = new string[] { };
                    // Main.objTxtGen fills txt from that data. Only when that succeeds and a
                    // working copy exists is the list stored under TXT in the working copy.
                    if (Main.objTxtGen(ref txt, this_hash) && stg_ldr_setting != null) {
                        stg_ldr_setting.set("TXT", txt);
                    }

                    // Load the current setting into *DIM_FRONT_PANEL*.
                    if (stg_ldr_setting != null) {
                        // The working copy reaches the leader dialog through the *DIM_FRONT_PANEL*
                        // configuration entry. If no GEN subtree was stored, that entry is left
                        // unchanged.
                        Main.cfgSet("*DIM_FRONT_PANEL*", stg_ldr_setting);
                    }

                    // Set LDR configuration
                    Main.cfgSet(new object[] { "*LDR*", "APPL" }, "ATH");
                    // APPL, SUBTYPE and RELEASE under *LDR* are set before the Ldr call. The panel
                    // uses release codes 2 and 3, the splice 2, 3 and 4.
                    Main.cfgSet(new object[] { "*LDR*", "SUBTYPE" }, "FRONT_PANEL");
                    int[] rel_codes = { 2, 3 };
                    Main.cfgSet(new object[] { "*LDR*", "RELEASE" }, rel_codes);

                    // draw the element
                    bool is_success = false;
                    // The dialog window handle is passed as a 64-bit integer. The returned flag
                    // decides whether the edited entry is copied back.
                    is_success = SolriNia.LspDlg.Ldr(true, this.Handle.ToInt64());

                    // Save the LDR back to the fr.
                    if (is_success) {
                        // The result is read back from the same configuration entry. A null read
                        // leaves the stored GEN subtree unchanged, and on failure nothing is
                        // written.
                        stg_ldr_setting = Main.cfgGet("*DIM_FRONT_PANEL*");
                        if (stg_ldr_setting != null) {
                            fr.set(new object[] { "SETTING", "LDR", "PANEL", "GEN" }, stg_ldr_setting);
                        }
                    }
                    // The reload runs whether or not the leader dialog succeeded.
                    ath_front_setting_ldr_defaults();
                }
                // Panel Splice LDR Setting
                else if (key == "ldr_splice_edit") {
                    DataItem stg_ldr_splice = new DataItem();
                    if (fr != null) {
                        // Same flow as the panel edit, using the SPLICE GEN subtree and the
                        // *DIM_BAR_SPLICE* entry.
                        stg_ldr_splice = fr.get(new object[] {"SETTING", "LDR", "SPLICE", "GEN"});
                    }

                    // Get the hash for an if modifications on this dxf in SETTING -> TXT exists.
                    DataItem this_hash = new DataItem();
                    Ename build_hash_fr_ename = new Ename();
                    if (Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref build_hash_fr_ename)) {
                        DtaFilePointer build_hash_fr = DtaFilePointer.open(DtaType.kDoublelist, DtaFilePointer.kReadWrite, build_hash_fr_ename);
                        this_hash = build_hash_fr.get(null);
                        DtaFilePointer.close(ref build_hash_fr);
                    }
                    else {
                        this_hash = fr.get("");
                    }
                    string[] txt = new string[] { };
                    if (Main.objTxtGen(ref txt, this_hash) && stg_ldr_splice != null) {
                        stg_ldr_splice.set("TXT", txt);
                    }

                    // Load the current setting into *DIM_BAR_SPLICE*.
                    if (stg_ldr_splice != null) {
                        Main.cfgSet("*DIM_BAR_SPLICE*", stg_ldr_splice);
                    }

                    // create points for the DIMALIGNED
                    Point3dArray pa = new Point3dArray();
                    // The two points form a 5-unit segment along X that ends at the origin.
                    pa.append(new Point3d(-5, 0, 0));
                    pa.append(new Point3d(0, 0, 0));

                    // Create a vertex array
                    VertexArray va = new VertexArray();
                    // va is built from the two points with fromPoints.
                    va.fromPoints(pa);

                    // Set LDR configuration
                    Main.cfgSet(new object[] { "*LDR*", "APPL" }, "ATH");
                    Main.cfgSet(new object[] { "*LDR*", "SUBTYPE" }, "BAR_SPLICE");
                    int[] rel_codes = { 2, 3, 4 };
                    Main.cfgSet(new object[] { "*LDR*", "RELEASE" }, rel_codes);

                    // draw the element
                    bool is_success = false;
                    is_success = SolriNia.LspDlg.Ldr(true, this.Handle.ToInt64());

                    // Save the LDR back to the fr.
                    if (is_success) {
                        stg_ldr_splice = new DataItem();
                        // A null read leaves the stored SPLICE GEN subtree as it was.
                        stg_ldr_splice = Main.cfgGet("*DIM_BAR_SPLICE*");
                        if (stg_ldr_splice != null) {
                            fr.set(new object[] { "SETTING", "LDR", "SPLICE", "GEN" }, stg_ldr_splice);
                        }
                    }

                    // Remove a possible viewlist in fr and fr_ldr_splice.
                    Main.cfgSet(new object[] { "*DIM_BAR_SPLICE*", "VL" }, null);
                    // Both removals run whether or not the dialog succeeded, after any copy back,
                    // so a VL held in the configuration entry is not kept in the stored subtree.
                    fr.lobjSet(new object[] { "SETTING", "LDR", "SPLICE", "GEN", "VL" }, null);

                    ath_front_setting_ldr_defaults();

                }
                // Reached once for every key. The early return on the flag happens before anything
                // is opened.
                DtaFilePointer.close(ref fr);
            }
        }
    }
}
