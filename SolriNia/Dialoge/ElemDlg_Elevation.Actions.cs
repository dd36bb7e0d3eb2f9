/*
 * Routes the elevation dialog's control events into a few dispatchers, each keyed by a short
 * string that names the control. action0 handles tab switches, the weather/room view toggle, image
 * clicks and closing for a new element, and main_action handles the element tab. The param, axis,
 * settings, profile and admin handlers go to their own dispatchers. All of them share the
 * attribute store _elemData (MODE, STACK, VIEW and others) and the m_defaults_is_running flag.
 * defaults0 sets that flag while it refills controls, so the change events it raises return early
 * instead of running as user edits. A selection change usually writes STACK first, then calls
 * defaults0 and then the tab's own defaults method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge {
public partial class ElemDlg_Elevation:CplForm {

/// <summary>
/// Registers context help for the three dialog buttons, pairing each control's Name with a resource
/// key and a fallback text.
/// </summary>
private void setHelpMAP() {
  HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
  HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
  HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
}

#region Tab elem action
/// <summary>
/// Goes through action0, which sets m_ret to 2 and closes the dialog without touching the element
/// data.
/// </summary>
private void btn_elem_plus_Click(object sender, EventArgs e) {
  action0("elem+");
}

/// <summary>
/// Only a left click counts, and the point is stored in m_clickedPoint before the dispatch because
/// action0 reads it from there to convert it into a drawing point.
/// </summary>
private void dp_img_MouseDown(object sender, MouseEventArgs e) {
  if (e.Button == System.Windows.Forms.MouseButtons.Left) {
    m_clickedPoint = new Point(e.X, e.Y);
    action0("img");
  }
}

/// <summary>
/// Sets VIEW to 1 and then refreshes whichever tab MODE names.
/// </summary>
private void radio_weather_Click(object sender, EventArgs e) {
  action0("weather");
}

/// <summary>
/// Sets VIEW to 0 and then refreshes whichever tab MODE names.
/// </summary>
private void radio_room_Click(object sender, EventArgs e) {
  action0("room");
}

/// <summary>
/// Changing tabs rewrites MODE and reloads that tab's controls through action0.
/// </summary>
private void TabCtrl_SelectedIndexChanged(object sender, System.EventArgs e) {
  action0("tab_change");
}
#endregion

#region Tab Parameter event
/// <summary>
/// Picking an entry in the element list can switch STACK to another element path.
/// </summary>
private void lb_obj_tab_elem_SelectedIndexChanged(object sender, System.EventArgs e) {
  main_action("obj");
}

private void chk_mark_CheckedChanged(object sender, System.EventArgs e) {
  main_action("mark");
}

private void chk_is_frame_CheckedChanged(object sender, System.EventArgs e) {
  main_action("is_frame");
}

private void chk_is_symbol_CheckedChanged(object sender, System.EventArgs e) {
  main_action("is_symbol");
}

private void cb_field_SelectedIndexChanged(object sender, System.EventArgs e) {
  main_action("field");
}

private void cb_variant_SelectedIndexChanged(object sender, System.EventArgs e) {
  main_action("variant");
}

private void radio_fld_g_Click(object sender, System.EventArgs e) {
  main_action("fld_g");
}

private void radio_fld_h_Click(object sender, System.EventArgs e) {
  main_action("fld_h");
}

private void radio_fld_v_Click(object sender, System.EventArgs e) {
  main_action("fld_v");
}

private void radio_fld_var_Click(object sender, System.EventArgs e) {
  main_action("fld_var");
}

private void btn_fld_cut_Click(object sender, System.EventArgs e) {
  main_action("fld_cut");
}
#endregion

#region Tab Param event
/// <summary>
/// Text box handlers from here on use Validating, so they run when focus leaves the box; none of
/// them sets e.Cancel, so focus always moves on.
/// </summary>
private void lb_obj_tab_param_SelectedIndexChanged(object sender, System.EventArgs e) {
  param_action("obj");
}

private void tb_depth_Validating(object sender, CancelEventArgs e) {
  param_action("depth");
}

private void tb_vt_Validating(object sender, CancelEventArgs e) {
  param_action("vt");
}

/// <summary>
/// The eight numbered radio buttons pass their index as the key, "0" to "7".
/// </summary>
private void radio_0_Click(object sender, System.EventArgs e) {
  param_action("0");
}

private void radio_1_Click(object sender, System.EventArgs e) {
  param_action("1");
}

private void radio_2_Click(object sender, System.EventArgs e) {
  param_action("2");
}

private void radio_3_Click(object sender, System.EventArgs e) {
  param_action("3");
}

private void radio_4_Click(object sender, System.EventArgs e) {
  param_action("4");
}

private void radio_5_Click(object sender, System.EventArgs e) {
  param_action("5");
}

private void radio_6_Click(object sender, System.EventArgs e) {
  param_action("6");
}

private void radio_7_Click(object sender, System.EventArgs e) {
  param_action("7");
}

private void tb_width_Validating(object sender, CancelEventArgs e) {
  param_action("width");
}

private void btn_width_equal_Click(object sender, System.EventArgs e) {
  param_action("width_equal");
}

private void tb_over_Validating(object sender, CancelEventArgs e) {
  param_action("over");
}

private void btn_over_equal_Click(object sender, System.EventArgs e) {
  param_action("over_equal");
}

/// <summary>
/// Skipped while m_action_is_running is set, so selection changes made to the list while an action
/// is running are not sent back into param_action.
/// </summary>
private void lb_cogenial_SelectedIndexChanged(object sender, System.EventArgs e) {
  if (!m_action_is_running) {
    param_action("congenial");
  }
}

private void btn_take_Click(object sender, System.EventArgs e) {
  param_action("take");
}
#endregion

#region Axis event
/// <summary>
/// Axis tab controls go to axis_action; tb_depth_2 and tb_vt_2 reuse the "depth" and "vt" keys that
/// the param tab also uses.
/// </summary>
private void lb_obj_tab_axis_SelectedIndexChanged(object sender, System.EventArgs e) {
  axis_action("obj");
}

private void lb_ax_lst_SelectedIndexChanged(object sender, System.EventArgs e) {
  axis_action("ax_lst");
}

private void chk_colin_equal_CheckedChanged(object sender, System.EventArgs e) {
  axis_action("colin_equal");
}

private void radio_div_mod_Click(object sender, System.EventArgs e) {
  axis_action("div_mod");
}
private void radio_is_dlo_Click(object sender, System.EventArgs e) {
  axis_action("is_dlo");
}

private void tb_rel_Validating(object sender, CancelEventArgs e) {
  axis_action("rel");
}

private void tb_abs_Validating(object sender, CancelEventArgs e) {
  axis_action("abs");
}

private void tb_offset_Validating(object sender, CancelEventArgs e) {
  axis_action("offset");
}

private void tb_b0_Validating(object sender, CancelEventArgs e) {
  axis_action("b0");
}

private void tb_depth_2_Validating(object sender, CancelEventArgs e) {
  axis_action("depth");
}

private void tb_vt_2_Validating(object sender, CancelEventArgs e) {
  axis_action("vt");
}

private void chk_all_equal_CheckedChanged(object sender, System.EventArgs e) {
  axis_action("all_equal");
}
#endregion

#region Setting action
/// <summary>
/// Controls on the internal panels go through setting_action0, and the plain checkboxes and buttons
/// go through setting_action.
/// </summary>
private void mp_draw_InternalButton_Click(object sender, System.EventArgs e) {
  setting_action0("setting_draw");
}

private void chk_is_symbol2_CheckedChanged(object sender, System.EventArgs e) {
  setting_action("is_symbol");
}

private void btn_layer_Click(object sender, System.EventArgs e) {
  setting_action("layer");
}

private void mp_label_InternalCheckBox_CheckedChanged(object sender, System.EventArgs e) {
  setting_action0("is_label");
}

private void mp_label_InternalButton_Click(object sender, System.EventArgs e) {
  setting_action0("setting_label");
}

private void chk_is_elem_CheckedChanged(object sender, System.EventArgs e) {
  setting_action("is_elem");
}

private void chk_is_panel_CheckedChanged(object sender, System.EventArgs e) {
  setting_action("is_panel");
}

private void btn_txtgen_Click(object sender, System.EventArgs e) {
  setting_action("txtgen");
}

private void btn_panel_ldr_Click(object sender, System.EventArgs e) {
  setting_action("panel_ldr");
}

private void mp_dim_InternalCheckBox_CheckedChanged(object sender, System.EventArgs e) {
  setting_action0("is_dim");
}

private void mp_dim_InternalButton_Click(object sender, System.EventArgs e) {
  setting_action0("setting_dim");
}

private void chk_dim_outl_CheckedChanged(object sender, System.EventArgs e) {
  setting_action("dim_outl");
}

private void btn_dim_outl_a_Click(object sender, System.EventArgs e) {
  setting_action("dim_outl_a");
}

private void mp_frame_InternalButton_Click(object sender, System.EventArgs e) {
  setting_action0("profile_frame");
}

/// <summary>
/// The frame, sash and infill profile boxes each go to their own profile dispatcher rather than to
/// setting_action.
/// </summary>
private void tb_frame_sash_Validating(object sender, CancelEventArgs e) {
  profile_frame_action("sash");
}

private void tb_frame_bottom_Validating(object sender, CancelEventArgs e) {
  profile_frame_action("bottom");
}

private void tb_frame_door_Validating(object sender, CancelEventArgs e) {
  profile_frame_action("door");
}

private void tb_frame_fix_Validating(object sender, CancelEventArgs e) {
  profile_frame_action("fix");
}

private void tb_frame_bar_Validating(object sender, CancelEventArgs e) {
  profile_frame_action("bar");
}

private void chk_is_fixing_CheckedChanged(object sender, System.EventArgs e) {
  profile_frame_action("is_fixing");
}

private void chk_sill_fixing_CheckedChanged(object sender, System.EventArgs e) {
  profile_frame_action("sill_fixing");
}

private void tb_frame_thick_Validating(object sender, CancelEventArgs e) {
  profile_frame_action("thick");
}

private void tb_frame_width_Validating(object sender, CancelEventArgs e) {
  profile_frame_action("width");
}

private void tb_frame_vt_Validating(object sender, CancelEventArgs e) {
  profile_frame_action("vt");
}

private void mp_sash_InternalButton_Click(object sender, System.EventArgs e) {
  setting_action0("profile_sash");
}

private void tb_sash_frame_Validating(object sender, CancelEventArgs e) {
  profile_sash_action("frame");
}

private void tb_sash_bottom_Validating(object sender, CancelEventArgs e) {
  profile_sash_action("bottom");
}

private void tb_sash_door_Validating(object sender, CancelEventArgs e) {
  profile_sash_action("door");
}

private void tb_sash_fix_Validating(object sender, CancelEventArgs e) {
  profile_sash_action("fix");
}

private void tb_sash_bar_Validating(object sender, CancelEventArgs e) {
  profile_sash_action("bar");
}

private void mp_infill_InternalButton_Click(object sender, System.EventArgs e) {
  setting_action0("profile_infill");
}

private void tb_infill_thick_Validating(object sender, CancelEventArgs e) {
  profile_infill_action("thick");
}

private void tb_infill_inset_Validating(object sender, CancelEventArgs e) {
  profile_infill_action("inset");
}

private void tb_infill_vt_Validating(object sender, CancelEventArgs e) {
  profile_infill_action("vt");
}
#endregion

#region tab_Admin
/// <summary>
/// Admin tab controls all dispatch to admin_action.
/// </summary>
private void cb_country_SelectedIndexChanged(object sender, System.EventArgs e) {
  admin_action("country");
}

private void btn_label_edit_Click(object sender, System.EventArgs e) {
  admin_action("label_edit");
}

private void tb_label_Validating(object sender, CancelEventArgs e) {
  admin_action("label");
}

private void btn_order_Click(object sender, System.EventArgs e) {
  admin_action("order");
}

private void btn_restore_Click(object sender, System.EventArgs e) {
  admin_action("restore");
}

private void btn_save_Click(object sender, System.EventArgs e) {
  admin_action("save");
}

private void btn_object_Click(object sender, System.EventArgs e) {
  admin_action("object");
}

private void btn_preset_Click(object sender, System.EventArgs e) {
  admin_action("preset");
}

private void btn_preset_rem_Click(object sender, System.EventArgs e) {
  admin_action("preset_rem");
}

private void btn_reset_Click(object sender, System.EventArgs e) {
  admin_action("reset");
}
#endregion


/// <summary>
/// Shared dispatcher for the view, tab and image events. It ignores calls while defaults are being
/// refilled, and it builds a map from element paths (string arrays) to object names out of the TREE
/// entry of the "*ELEM*" configuration. When that configuration is missing, an empty DataItem takes
/// its place.
/// </summary>
private void action0(string key) {
  if (m_defaults_is_running)
    return;
  string mode = "";
  _elemData.att_get("MODE", ref mode);

  DataItem setting00 = Main.cfgGet("*ELEM*");
  if (setting00 == null) {
    setting00 = new DataItem();
  }
  DataItem tree = null;
  if (setting00 != null) {
    tree = setting00.get("TREE");
  }

  string[] stack = new string[0];
  _elemData.att_get("STACK", ref stack);
  CplMap_Unsorted<string[], string> value = cpl_elem_tree_obj(tree);

  // The only branch that ends the dialog: m_ret 2 tells the caller to go on and add an element.
  if (key == "elem+") {
    m_ret = 2;
    Close();
    return;
  } else if (key == "img") {
    // In MAIN mode the click is hit-tested against the computed elevation to find the field path
    // under the cursor, scoped to the current STACK.
    if (mode == "MAIN") {
      Point3d WCS0 = dp_img.GetPoint(m_clickedPoint);
      string[] lst = new string[] { };
      Vertex3ArrayEx v_elevation = new Vertex3ArrayEx();
      if (Main.elemCalcGet(ref v_elevation)) {
        lst = ElemDlg.cpl_elem_img_get_field(v_elevation, WCS0, stack);
      }

      // When nothing is hit inside the current element and the stack is nested, the search is
      // repeated one level up, for example with stack {"A","B"} it retries with {"A"}.
      if (lst.Length == 0 && stack != null && stack.Length > 1) {
        if (Main.elemCalcGet(ref v_elevation)) {
          lst = ElemDlg.cpl_elem_img_get_field(v_elevation, WCS0, CplArray.RemoveAt(stack, stack.Length - 1));
        }
      }

      // The hit path is cut from the end until it matches a known element path. For example
      // {"A","B","C"} with only {"A","B"} known becomes {"A","B"}. If nothing matches, the loop
      // ends at an empty array, and that empty array is stored as STACK.
      if (lst.Length > 0) {
        int index = value.IndexOfKey(lst);
        while (index == -1 && lst.Length > 0) {
          lst = CplArray.RemoveAt(lst, lst.Length - 1);
          index = value.IndexOfKey(lst);
        }
        _elemData.att_set("STACK", lst);
        main_defaults();
        return;
      }
    } else if (mode == "AXIS") {
      // In AXIS mode the hit test returns an axis index. A hit is stored as the string ACT in
      // _axisData, written back under AXIS, and the axis tab is redrawn; a miss (-1) changes
      // nothing.
      Point3d WCS0 = dp_img.GetPoint(m_clickedPoint);
      int index = -1;
      Vertex3ArrayEx v_elevation = new Vertex3ArrayEx();
      if (Main.elemCalcGet(ref v_elevation)) {
        index = ElemDlg.cpl_elem_img_get_axis(v_elevation, WCS0, cpl.lst_key(stack, "\\"));
        if (index != -1) {
          _axisData.set("ACT", index.ToString());
          _elemData.att_set("AXIS", _axisData);
          axis_defaults();
          return;
        }
      }
    }
  } else if (key == "tab_change") {
    // defaults0 runs before MODE is rewritten, so the tab enablement and view radios reflect the
    // current STACK whichever tab was picked.
    defaults0();
    if (TabCtrl.SelectedTab == tab_main) {
      _elemData.att_set("MODE", "MAIN");
      setFormText("ATH_CS_ELEM_034", "Element");
      main_defaults();
    } else if (TabCtrl.SelectedTab == tab_param) {
      _elemData.att_set("MODE", "PARAM");
      param_defaults0();
      param_defaults();
    } else if (TabCtrl.SelectedTab == tab_axis) {
      _elemData.att_set("MODE", "AXIS");
      axis_defaults0();
      axis_defaults();
    } else if (TabCtrl.SelectedTab == tab_setting) {
      _elemData.att_set("MODE", "SETTING");
      setFormText("ATH_CS_ELEM_034", "Element");
      setting_defaults0();
      setting_defaults();
      string pr_mode = "";
      _elemData.att_get("PR_MODE", ref pr_mode);
      // On the settings tab the profile panel matching PR_MODE (frame, sash or infill) is also
      // reloaded; any other PR_MODE reloads none.
      if (pr_mode == "FRAME") {
        profile_frame_defaults();
      } else if (pr_mode == "SASH") {
        profile_sash_defaults();
      } else if (pr_mode == "INFILL") {
        profile_infill_defaults();
      }
    } else if (TabCtrl.SelectedTab == tab_admin) {
      _elemData.att_set("MODE", "ADMIN");
      setFormText("ATH_CS_ELEM_034", "Element");
      admin_defaults();
    }
    // Every tab change ends by fitting the preview to the drawing extents.
    dp_img.zoomExtents();
    return;
  } else if (key == "weather") {
    // Only MAIN, PARAM, AXIS and ADMIN are refreshed after the view switch; in SETTING mode VIEW
    // changes but the controls are not reloaded.
    _elemData.att_set("VIEW", 1);
    if (mode == "MAIN") {
      main_defaults();
    } else if (mode == "PARAM") {
      param_defaults();
    } else if (mode == "AXIS") {
      axis_defaults();
    } else if (mode == "ADMIN") {
      admin_defaults();
    }
  } else if (key == "room") {
    _elemData.att_set("VIEW", 0);
    if (mode == "MAIN") {
      main_defaults();
    } else if (mode == "PARAM") {
      param_defaults();
    } else if (mode == "AXIS") {
      axis_defaults();
    } else if (mode == "ADMIN") {
      admin_defaults();
    }
  }
}

/// <summary>
/// Refreshes the controls shared by all tabs (view radios, the new-element button, tab enablement)
/// from the current STACK. It resolves the object through _treeData, whereas action0 builds its map
/// from the configuration tree.
/// </summary>
private void defaults0() {
  // Set for the whole method so that events raised by the assignments below return early in
  // action0 and main_action.
  m_defaults_is_running = true;
  string parm = "ELEVATION";
  int? view = null;
  _elemData.att_get("VIEW", ref view);
  string mode = "";
  _elemData.att_get("MODE", ref mode);
  string[] element = new string[0];
  _elemData.att_get("STACK", ref element);
  CplMap_Unsorted<string[], string> value = cpl_elem_tree_obj(_treeData);
  string obj = "";
  int index = value.IndexOfKey(element);
  if (index != -1) {
    obj = value.Values[index];
  }

  Ename orig = new Ename();
  bool is_orig = _elemData.att_get("ORIG", ref orig);


  // A null VIEW leaves both radio buttons unchecked.
  radio_room.Checked = view == 0;
  radio_weather.Checked = view == 1;

  btn_elem_plus.Enabled = false;
  // The view can only be switched when att_get finds no ORIG entry.
  radio_weather.Enabled = radio_room.Enabled = !is_orig;
  string fld = "";
  // With no object the field name stays empty; otherwise it comes from the object's OBJ entry in
  // the field data.
  if (obj == "")
    fld = "";
  else
    _fieldData.get(new object[] { obj, "OBJ" }, ref fld);

  // Axes come from the elevation configuration for this field first, and only an empty or null
  // result falls back to the object's AXIS keys in the field data.
  object[] axis = Main.elemDir(new string[] { parm, fld, "AXIS" });
  if (axis == null || axis.Length == 0) {
    axis = new object[] { };
    _fieldData.getKeyList(ref axis, new object[] { obj, "AXIS" });
  }

  // edit starts at 1, so a missing PARM_EDIT entry still leaves the param tab enabled whenever an
  // object is selected.
  int edit = 1;
  Main.elemGet(new object[] { parm, fld, "", "PARM_EDIT" }, ref edit);
  bool is_enabled = (edit != 0);

  tab_param.Enabled = (is_enabled && obj != "") ? true : false;
  // The axis tab is enabled only when at least one axis was found by either lookup.
  tab_axis.Enabled = (axis != null && axis.Length > 0) ? true : false;

  TabCtrl.Refresh();
  m_defaults_is_running = false;
}

/// <summary>
/// Handles the element tab. It reads the frame/field/symbol flags, the field lists, STACK and VIEW,
/// and resolves the current object name from STACK, then applies the change that key names.
/// </summary>
private void main_action(string key) {
  if (m_defaults_is_running)
    return;

  string parm = "ELEVATION";

  int is_frame = 0;
  _elemData.att_get("IS_FRAME", ref is_frame);
  int is_field = 0;
  _elemData.att_get("IS_FIELD", ref is_field);
  int is_symbol = 0;
  _elemData.att_get("IS_SYMBOL", ref is_symbol);
  string[] lst_frame = new string[] { };
  _elemData.att_get("FRM_LST", ref lst_frame);
  string[] lst_field = new string[] { };
  _elemData.att_get("FLD_LST", ref lst_field);
  string[] stack = new string[0];
  _elemData.att_get("STACK", ref stack);
  int? view = null;
  _elemData.att_get("VIEW", ref view);
  CplMap_Unsorted<string[], string> value = cpl_elem_tree_obj(_treeData);
  string obj = "";
  int index = value.IndexOfKey(stack);
  if (index != -1) {
    obj = value.Values[index];
  }

  Ename orig = new Ename();
  _elemData.att_get("ORIG", ref orig);
  // With an ORIG entry the elevation test comes from that entity; without one it falls back to the
  // ELEVATIONTYPE setting, where only 1 counts.
  bool is_elevation = false;
  if (!Ename.isNullOrEmpty(orig)) {
    is_elevation = cpl.elevationType(orig) || cpl.elevationModel(orig);
  } else {
    int hmdd_type = 0;
    Main.cfgGet("ELEVATIONTYPE", ref hmdd_type);
    is_elevation = (hmdd_type == 1);
  }


  string field_data = "";
  DataItem variant0;
  int? obj_tab_param;
  string[] stack_obj;
  int? field;
  string field2;
  object[] variant_lst;
  int? var_index;
  string var;
  int? tmpView;
  string var0;
  string[] arr;


  // Builds the field list for the combo box in three cases. With no object it gets a leading
  // blank. When obj equals the stack key, FRAME fields use the frame list and others get a blank
  // prepended. In the remaining case a blank is added only for nested stacks whose list has more
  // than one entry. In both cases with an object, a current field missing from its list replaces
  // the whole list.
  if (obj == "") {
    field_data = "";
    lst_field = CplArray.InsertAt(lst_field, 0, "");
  } else if (obj == cpl.lst_key(stack, "\\")) {
    _fieldData.get(new object[] { obj, "OBJ" }, ref field_data);
    string type = "";
    Main.elemGet(new object[] { parm, field_data, "", "TYPE" }, ref type);
    lst_field = (type == "FRAME") ? lst_frame : lst_field;
    if (type != "FRAME")
      lst_field = CplArray.InsertAt(lst_field, 0, "");
    if (CplArray.IndexOf(lst_field, field_data) == -1)
      lst_field = new string[] { field_data };
  } else {
    _fieldData.get(new object[] { obj, "OBJ" }, ref field_data);
    string type = "";
    Main.elemGet(new object[] { parm, field_data, "", "TYPE" }, ref type);
    lst_field = (type == "FRAME") ? lst_frame : lst_field;
    if (CplArray.IndexOf(lst_field, field_data) == -1)
      lst_field = new string[] { field_data };
    if (stack.Length > 1 && lst_field.Length > 1) {
      lst_field = CplArray.InsertAt(lst_field, 0, "");
    }
  }

  variant0 = cpl_elem_variants(field_data);
  // A list selection is applied only when it names a non-empty path that differs from STACK, and
  // then the shared and element defaults are reloaded.
  if (key == "obj") {//----------------------------------
    obj_tab_param = lb_obj_tab_elem.SelectedIndex;
    stack_obj = new string[] { };
    if (obj_tab_param >= 0) stack_obj = value.Keys[(int)obj_tab_param];
    if (obj_tab_param != null && stack_obj.Length > 0 && CplArray.Equals(stack, stack_obj) == false) {
      _elemData.att_set("STACK", stack_obj);
      defaults0();
      main_defaults();
      return;
    }
  } else if (key == "mark") {//----------------------------------
    // Checking stores MARK as 1, and unchecking removes the attribute entirely.
    if (chk_mark.Checked) {
      _elemData.att_set("MARK", 1);
    } else {
      _elemData.att_remove("MARK");
    }
    main_defaults();
    return;
  } else if (key == "is_frame") {//----------------------------------
    // Unchecked writes 0 and checked passes null rather than 1; is_symbol below follows the same
    // pattern.
    int? is_frame0 = null;
    if (chk_is_frame.Checked == false) {
      is_frame0 = 0;
    }
    ath_elem_field_set(stack, new string[] { "IS_FRAME" }, is_frame0);
    main_defaults();
    return;
  } else if (key == "is_symbol") {//----------------------------------
    ath_elem_field_set(stack, new string[] { "IS_SYMBOL" }, (chk_is_symbol.Checked) ? null : (int?)0);
    main_defaults();
    return;
  } else if (key == "field") {//----------------------------------
    // The combo index goes into the same lst_field built above, so a leading blank at index 0
    // selects the empty field. Choosing the current field, or a name equal to obj, returns without
    // changes.
    field = cb_field.SelectedIndex;
    field2 = "";
    if (field != null && lst_field != null && lst_field.Length > (int)field)
      field2 = lst_field[(int)field];
    if (field2 == field_data) {
      return;
    }
    if (obj == field2) {
      return;
    }
    // For elevation types VIEW is flipped only while the field is initialised and then restored,
    // for example stored 0 becomes 1 for cpl_elem_init_field and 0 afterwards.
    if (is_elevation) {
      _elemData.att_set("VIEW", 1 - (int)view);
    }
    cpl_elem_init_field(stack, field2);
    _elemData.att_set("VIEW", (int)view);
    defaults0();
    main_defaults();
    return;
  } else if (key == "variant") {//----------------------------------
    // Blank keys are removed from the variant list before indexing, so the combo index lines up
    // with the named variants.
    var_index = cb_variant.SelectedIndex;
    variant_lst = new object[] { };
    if (variant0 != null)
      variant0.getKeyList(ref variant_lst);
    variant_lst = CplArray.Remove(variant_lst, "");
    var = "";
    if (var_index != null && variant_lst.Length > (int)var_index) {
      var = (string)variant_lst[(int)var_index];
    }
    var0 = "";
    // view keeps the flipped value in the rest of this branch, while tmpView holds the stored one,
    // which is written back on every exit.
    tmpView = view;
    if (is_elevation) {
      view = 1 - (int)view;
    }
    _elemData.att_set("VIEW", (int)view);
    _fieldData.get(new object[] { obj, "VARIANT" }, ref var0);
    if (var != var0) {
      // When obj is the plain stack key only this field is re-initialised with the new variant.
      if (obj == cpl.lst_key(stack, "\\")) {
        cpl_elem_init_field(stack, field_data, var);
        _elemData.att_set("VIEW", (int)tmpView);
        defaults0();
        main_defaults();
        return;
      } else if (obj == cpl.lst_key(stack, "\\") + view.ToString()) {
        arr = cpl_elem_dlg_field_view_assoc(stack, obj);
        foreach (string str in arr) {
          string str1 = str.Substring(0, str.Length - 1);
          string[] arr1 = str1.Split("\\".ToCharArray());
          string str2 = str.Substring(str.Length - 1);
          cpl_elem_init_field(arr1, field_data, var, str2);
        }
        cpl_elem_init_field(stack, field_data, var, view.ToString());
        if (view != null) {
          cpl_elem_tree_set(new string[] { }, (int)view);
        }
        _elemData.att_set("VIEW", (int)tmpView);
        defaults0();
        main_defaults();
        return;
      }
    }
    // Reached when the variant is unchanged or obj matches neither key form; only VIEW is
    // restored, and no defaults are reloaded.
    _elemData.att_set("VIEW", (int)tmpView);
  } else if (key == "fld_g") {//----------------------------------
    // The same letter is written to the overall CUT entry and to all four corner entries; fld_h
    // and fld_v differ only in the letter.
    string[] cuts = new string[] { "CUT", "TL", "TR", "BL", "BR" };
    foreach (string cut in cuts) {
      ath_elem_field_set(stack, new string[] { "CUT", cut }, "G");
    }
    main_defaults();
    return;
  } else if (key == "fld_h") {//----------------------------------
    string[] cuts = new string[] { "CUT", "TL", "TR", "BL", "BR" };
    foreach (string cut in cuts) {
      ath_elem_field_set(stack, new string[] { "CUT", cut }, "H");
    }
    main_defaults();
    return;
  } else if (key == "fld_v") {//----------------------------------
    string[] cuts = new string[] { "CUT", "TL", "TR", "BL", "BR" };
    foreach (string cut in cuts) {
      ath_elem_field_set(stack, new string[] { "CUT", cut }, "V");
    }
    main_defaults();
    return;
  } else if (key == "fld_var") {//----------------------------------
    // fld_var has no effect.
    return;
  } else if (key == "fld_cut") {//----------------------------------
    // The configuration is saved before the cut dialog opens. If the dialog does not return 1, the
    // saved state is written back and read again, which discards the dialog's edits.
    DataItem data = _elemData.gen_from_cfg(true);
    _elemData.att_set("PARM", "FIELD");
    ElemCutDlg dlg = new ElemCutDlg();
    dlg.ShowDialog();
    // On acceptance the field's CUT entry is cleared, and if ath_elem_cut_equal then reports equal
    // corner cuts, the TL value is written as the single CUT value.
    if (dlg.m_ret == 1) {
      DataItem field_data0 = ath_elem_field_data(obj);
      if (field_data0 != null) {
        DataItem cut = field_data0.get("CUT");
        if (cut != null) {
          cut.set("CUT", null);
          if (ath_elem_cut_equal(cut)) {
            string s = "";
            if (field_data0.get(new object[] { "CUT", "TL" }, ref s)) {
              ath_elem_field_set(stack, new string[] { "CUT", "CUT" }, s);
            }
          }
        }
      }
      main_defaults();
      return;
    }
    else {
      _elemData.gen_to_cfg(data, true);
      readDataItems();
    }
  }
}
}
}
