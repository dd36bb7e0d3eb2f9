/*
 * Routes the element dialog's control events into keyed action methods. It also implements the
 * tab-switch, layer, tab-enabling and main-tab actions. Each handler passes a short key naming its
 * control to one dispatcher per area (parameter, profile frame, sash or infill, axis, admin or
 * main), so the dispatchers branch on strings rather than on senders. All these paths read and
 * write the shared "*ELEM*" configuration item through Main.cfgGet and Main.cfgSet, where STACK is
 * the selected path into the TREE item and MODE names the active tab. ath_elem_defaults0 raises
 * m_defaults_is_running while it recomputes which tabs are enabled, and ath_elem_action0 and
 * ath_elem_main_action return at once while that flag is set, so events reaching them during the
 * refresh are ignored.
 */
using System;
using System.Windows;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
public partial class ElemDlg : CplForm
{

#region generic TextBox action


/// <summary>
/// Text-box handlers fire on Validating, when focus leaves the box, and forward only if Modified is
/// set, so tabbing through a box without typing does not re-run the parameter action.
/// </summary>
private void tb_b1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_param_action("b1");
	}
}

private void tb_b2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_param_action("b2");
	}
}

private void tb_b3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_param_action("b3");
	}
}

private void tb_b4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_param_action("b4");
	}
}

private void tb_vt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_param_action("vt");
	}
}

private void tb_fb0_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_param_action("fb0");
	}
}

/// <summary>
/// Check boxes have no Modified state, so this forwards on every CheckedChanged, including changes
/// made in code.
/// </summary>
private void chk_fb_var_CheckedChanged(object sender, System.EventArgs e)
{
	ath_elem_param_action("fb_var");
}

private void tb_fb1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_param_action("fb1");
	}
}

private void tb_fb2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_param_action("fb2");
	}
}

private void tb_fb3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_param_action("fb3");
	}
}

private void tb_fb4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_param_action("fb4");
	}
}

/// <summary>
/// The m_action_is_running test stops selection changes raised while that flag is set from being
/// forwarded again as a new "cogenial" action.
/// </summary>
private void lb_cogenial_SelectedIndexChanged(object sender, System.EventArgs e)
{
	if (! m_action_is_running) {
		ath_elem_param_action("cogenial");
	}
}

private void btn_take_Click(object sender, System.EventArgs e)
{
	ath_elem_param_action("take");
}

#endregion generic TextBox action


#region generic AthModalPopup action


/// <summary>
/// The internal buttons of the three modal popups call ath_elem_profile_action0 with the key
/// "profile_frame", "profile_sash" or "profile_infill".
/// </summary>
private void athModalPopup1_InternalButton_Click(object sender, System.EventArgs e)
{
	ath_elem_profile_action0("profile_frame");
}

/// <summary>
/// Unlike the parameter text boxes, the profile frame, sash and infill boxes forward on every
/// Validating without checking Modified, so leaving any of them re-runs the profile action.
/// </summary>
private void tb_frame_sash_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_frame_action("sash");
}

private void tb_frame_bottom_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_frame_action("bottom");
}

private void tb_frame_door_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_frame_action("door");
}

private void tb_frame_fix_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_frame_action("fix");
}

private void tb_frame_bar_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_frame_action("bar");
}

private void chk_is_fixing_CheckedChanged(object sender, System.EventArgs e)
{
	ath_elem_profile_frame_action("is_fixing");
}

private void chk_sill_fixing_CheckedChanged(object sender, System.EventArgs e)
{
	ath_elem_profile_frame_action("sill_fixing");
}

private void tb_frame_thick_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_frame_action("thick");
}

private void tb_frame_width_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_frame_action("width");
}

private void tb_frame_vt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_frame_action("vt");
}

private void athModalPopup2_InternalButton_Click(object sender, System.EventArgs e)
{
	ath_elem_profile_action0("profile_sash");
}

private void tb_sash_frame_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_sash_action("frame");
}

private void tb_sash_bottom_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_sash_action("bottom");
}

private void tb_sash_door_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_sash_action("door");
}

private void tb_sash_fix_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_sash_action("fix");
}

private void tb_sash_bar_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_sash_action("bar");
}

private void athModalPopup3_InternalButton_Click(object sender, System.EventArgs e)
{
	ath_elem_profile_action0("profile_infill");
}

private void tb_infill_thick_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_infill_action("thick");
}

private void tb_infill_inset_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_infill_action("inset");
}

private void tb_infill_vt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_profile_infill_action("vt");
}

#endregion generic AthModalPopup action


#region generic ListBox action


/// <summary>
/// Axis-tab controls all feed ath_elem_axis_action. The list, the check boxes and the radio buttons
/// forward unconditionally, while the axis text boxes below test Modified first.
/// </summary>
private void lb_ax_lst_SelectedIndexChanged(object sender, System.EventArgs e)
{
	ath_elem_axis_action("ax_lst");
}

#endregion generic ListBox action


#region generic CheckBox action


private void chk_colin_equal_CheckedChanged(object sender, System.EventArgs e)
{
	ath_elem_axis_action("colin_equal");
}

#endregion generic CheckBox action


#region generic RadioButton action


/// <summary>
/// Radio buttons use Click rather than CheckedChanged, so one action is raised per user click and
/// none for the button that gets unchecked.
/// </summary>
private void radio_div_mod_Click(object sender, System.EventArgs e)
{
	ath_elem_axis_action("div_mod");
}

private void radio_is_dlo_Click(object sender, System.EventArgs e)
{
	ath_elem_axis_action("is_dlo");
}

#endregion generic RadioButton action


#region generic TextBox action


private void tb_rel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_axis_action("rel");
	}
}

private void tb_abs_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_axis_action("abs");
	}
}

private void tb_offset_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_axis_action("offset");
	}
}

private void chk_all_equal_CheckedChanged(object sender, System.EventArgs e)
{
	ath_elem_axis_action("all_equal");
}

/// <summary>
/// The "_2" boxes are the axis-tab copies of b0, depth and vt. They send the plain keys "b0",
/// "depth" and "vt" to the axis dispatcher, which keeps them apart from the parameter tab's "vt".
/// </summary>
private void tb_b0_2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_axis_action("b0");
	}
}

private void tb_depth_2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_axis_action("depth");
	}
}

private void tb_vt_2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_axis_action("vt");
	}
}

#endregion generic TextBox action


#region generic Button action


/// <summary>
/// Admin buttons and the country combo box forward unconditionally to ath_elem_admin_action.
/// </summary>
private void btn_restore_Click(object sender, System.EventArgs e)
{
	ath_elem_admin_action("restore");
}

private void btn_save_Click(object sender, System.EventArgs e)
{
	ath_elem_admin_action("save");
}

private void btn_object_Click(object sender, System.EventArgs e)
{
	ath_elem_admin_action("object");
}

private void btn_preset_Click(object sender, System.EventArgs e)
{
	ath_elem_admin_action("preset");
}

private void btn_preset_rem_Click(object sender, System.EventArgs e)
{
	ath_elem_admin_action("preset_rem");
}

private void btn_reset_Click(object sender, System.EventArgs e)
{
	ath_elem_admin_action("reset");
}

#endregion generic Button action


#region generic ComboBox action


private void cb_country_SelectedIndexChanged(object sender, System.EventArgs e)
{
	ath_elem_admin_action("country");
}

#endregion generic ComboBox action


#region generic Button action


private void btn_label_edit_Click(object sender, System.EventArgs e)
{
	ath_elem_admin_action("label_edit");
}

#endregion generic Button action


#region generic TextBox action


private void tb_label_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	if (((cplTextBox)sender).Modified) {
		ath_elem_admin_action("label");
	}
}

/// <summary>
/// tb_order forwards on every Validating, without the Modified test that tb_label applies.
/// </summary>
private void tb_order_Validating(object sender, System.ComponentModel.CancelEventArgs e)
{
	ath_elem_admin_action("order");
}

private void txtgen_btn_Click(object sender, System.EventArgs e)
{
	ath_elem_admin_action("txtgen");
}

#endregion generic TextBox action

#region ath_elem action

/// <summary>
/// Handles the dialog-wide keys "tab_change" and "layer"; any other key is ignored. MODE is read
/// before branching, so the layer branch refreshes according to the tab recorded by the last tab
/// change.
/// </summary>
private void ath_elem_action0(string key)
{
	if (m_defaults_is_running) return;

	DataItem cfg_elem = Main.cfgGet(@"*ELEM*") ?? new DataItem();
	string mode = "";
	cfg_elem.get("MODE", ref mode);

	// Each tab first records its MODE, then runs ath_elem_defaults0 to enable or disable the param
	// and axis tabs before its own defaults fill its controls. The axis and param tabs also run
	// their own defaults0 step before that.
	if (key == "tab_change") {

		if (TabCtrl.SelectedTab == tab_main) {
			Main.cfgSet(new object[]{@"*ELEM*", "MODE"}, "MAIN");
			ath_elem_defaults0();
			ath_elem_main_defaults();

		} else if (TabCtrl.SelectedTab == tab_axis) {
			Main.cfgSet(new object[]{@"*ELEM*", "MODE"}, "AXIS");
			ath_elem_defaults0();
			ath_elem_axis_defaults0();
			ath_elem_axis_defaults();

		} else if (TabCtrl.SelectedTab == tab_profile) {
			Main.cfgSet(new object[]{@"*ELEM*", "MODE"}, "PROFILE");
			ath_elem_defaults0();
			ath_elem_profile_defaults0();

			// The profile tab refreshes only the section named by PR_MODE. Any value other than
			// FRAME, SASH or INFILL leaves the section controls as they are.
			string pr_mode = "";
			Main.cfgGet(new object[]{@"*ELEM*", "PR_MODE"}, ref pr_mode);
			if (pr_mode == "FRAME") {
				ath_elem_profile_frame_defaults();
			} else if (pr_mode == "SASH") {
				ath_elem_profile_sash_defaults();
			} else if (pr_mode == "INFILL") {
				ath_elem_profile_infill_defaults();
			}

		} else if (TabCtrl.SelectedTab == tab_param) {
			Main.cfgSet(new object[]{@"*ELEM*", "MODE"}, "PARAM");
			ath_elem_defaults0();
			ath_elem_param_defaults0();
			ath_elem_param_defaults();

		} else if (TabCtrl.SelectedTab == tab_admin) {
			Main.cfgSet(new object[]{@"*ELEM*", "MODE"}, "ADMIN");
			ath_elem_defaults0();
			ath_elem_admin_defaults();

		}
		// Zoom to extents after every tab switch, whichever tab was chosen.
		displayImage1.zoomExtents();
		return;
	}

	if (key == "layer") {

		// The memory file pointer on "*ELEM*" is handed to the layer dialog and is disposed in the
		// finally block even if the dialog throws.
		DtaFilePointer fp_dep = DtaFilePointer.open(DtaType.MEMORY, DtaFilePointer.kReadWrite, @"*ELEM*");
		try {
			// A true result from openDlg triggers a refresh of the recorded tab's controls;
			// PROFILE mode has no branch here.
			if (btn_layer.openDlg("ELEM", fp_dep)) {
				if (mode == "MAIN") {
					ath_elem_main_defaults();
				} else if (mode == "ADMIN") {
					ath_elem_admin_defaults();
				} else if (mode == "PARAM") {
					ath_elem_param_defaults();
				} else if (mode == "AXIS") {
					ath_elem_axis_defaults();
				} else if (mode == "") {

					// With no MODE recorded, the drawing is rebuilt instead. The stack is looked
					// up in the table that cpl_elem_tree_obj builds from TREE, and a stack with no
					// entry there is passed as FIELD.
					string[] stack = new string[0];
					cfg_elem.get("STACK", ref stack);

					DataKey key_tree = new DataKey();
					key_tree.set("TREE");
					DataItem di_tree = null;
					if (cfg_elem != null) {
						di_tree = cfg_elem.get(key_tree);
					}

					CplMap_Unsorted<string[],string> table = cpl_elem_tree_obj(di_tree, new string[0], new CplMap_Unsorted<string[],string>());

					string act = "";
					int idx = table.IndexOfKey(stack);
					if (idx != -1) act = table.Values[idx];

					int? mark = null;
					// When MARK is set the stack is also passed as ACT. cpl_dcl_image_elem gets a
					// fresh read of "*ELEM*" rather than cfg_elem, which was fetched before the
					// layer dialog ran.
					Main.cfgGet(new object[]{@"*ELEM*", "MARK"}, ref mark);
					if (mark != null) {
						DataItem di_tmp = new DataItem();
						di_tmp.set("ACT", stack);
						if (act == "")
							di_tmp.set("FIELD", stack);
						cpl_dcl_image_elem(Main.cfgGet(@"*ELEM*"), di_tmp);
					} else {
						DataItem di_tmp = new DataItem();
						if (act == "")
							di_tmp.set("FIELD", stack);
						cpl_dcl_image_elem(Main.cfgGet(@"*ELEM*"), di_tmp);
					}
				}
			}
		} finally {
			if (fp_dep != null) { fp_dep.Dispose(); }
		}
	}
}

#region ath_elem defaults

/// <summary>
/// Recomputes only which tabs are enabled, from the current stack; all other controls are left to
/// the per-tab defaults methods. The flag raised here is cleared only at the end.
/// </summary>
private void ath_elem_defaults0()
{
	m_defaults_is_running = true;
	// elem is fixed, so every "*ATH_ELEM*" lookup here and in ath_elem_main_action uses the
	// ELEVATION branch.
	string elem = "ELEVATION";

	DataItem cfg_elem = Main.cfgGet(@"*ELEM*") ?? new DataItem();
	int? view = null;
	cfg_elem.get("VIEW", ref view);

	string mode = "";
	cfg_elem.get("MODE", ref mode);

	DataKey key_tree = new DataKey();
	key_tree.set("TREE");
	DataItem di_tree = null;
	if (cfg_elem != null) {
		di_tree = cfg_elem.get(key_tree);
	}

	string[] stack = new string[0];
	cfg_elem.get("STACK", ref stack);

	// The table maps each stack path under TREE to its act name. A stack that is not found leaves
	// act empty, which also forces obj to be empty.
	CplMap_Unsorted<string[],string> table = cpl_elem_tree_obj(di_tree, new string[0], new CplMap_Unsorted<string[],string>());

	string act = "";
	int idx = table.IndexOfKey(stack);
	if (idx != -1) act = table.Values[idx];

	string obj = "";
	if (act == "") {
		obj = "";
	} else {
		cfg_elem.get(new object[]{"FIELD", act, "OBJ"}, ref obj);
	}

	// Axis keys come from the object's "*ATH_ELEM*" entry first. Only if it has none are they
	// taken from the field's own AXIS item under "*ELEM*".
	DataItem di_tmp = Main.cfgGet(new object[]{@"*ATH_ELEM*",elem, obj, "AXIS"});
	object[] var = new object[0];
	if (di_tmp != null) di_tmp.getKeyList(ref var);
	if (var.Length == 0) {
		di_tmp = Main.cfgGet(new object[]{@"*ELEM*", "FIELD", act, "AXIS"});
		var = new object[0];
		if (di_tmp != null) di_tmp.getKeyList(ref var);
	}

	int parm_edit = 1;
	// An absent PARM_EDIT means editable, and a stored value is editable unless it is 0. For
	// example, PARM_EDIT = 0 disables the param tab even for a found act, and an act of ""
	// disables it regardless.
	bool is_parm_edit = Main.cfgGet(new object[]{@"*ATH_ELEM*",elem, obj, "", "PARM_EDIT"}, ref parm_edit)
		? parm_edit != 0
		: true;

	tab_param.Enabled = is_parm_edit && act != "";
	// The axis tab is enabled only when at least one AXIS key was found in either place.
	tab_axis.Enabled = var != null && var.Length > 0;

	m_defaults_is_running = false;
}

#endregion ath_elem defaults


#region ath_elem main

/// <summary>
/// Handles the main-tab keys. It first derives act, obj and fld_list, the option list behind
/// cb_field, from the configuration, then branches on key. Most branches write to "*ELEM*" and end
/// by calling ath_elem_main_defaults to repopulate the tab.
/// </summary>
private void ath_elem_main_action(string key)
{
	if (m_defaults_is_running) return;

	string elem = "ELEVATION";

	DataItem cfg_elem = Main.cfgGet(@"*ELEM*") ?? new DataItem();

	int? is_frame = null;
	cfg_elem.get("IS_FRAME", ref is_frame);

	int? is_field = null;
	cfg_elem.get("IS_FIELD", ref is_field);

	int? is_symbol = null;
	cfg_elem.get("IS_SYMBOL", ref is_symbol);

	string[] frm_list = new string[0];
	cfg_elem.get("FRM_LST", ref frm_list);

	string[] fld_list = new string[0];
	cfg_elem.get("FLD_LST", ref fld_list);

	DataKey key_tree = new DataKey();
	key_tree.set("TREE");
	DataItem di_tree = null;
	if (cfg_elem != null) {
		di_tree = cfg_elem.get(key_tree);
	}

	string[] stack = new string[0];
	cfg_elem.get("STACK", ref stack);

	int? view = null;
	cfg_elem.get("VIEW", ref view);

	CplMap_Unsorted<string[],string> table = cpl_elem_tree_obj(di_tree, new string[0], new CplMap_Unsorted<string[],string>());

	string act = "";
	int idx = table.IndexOfKey(stack);
	if (idx != -1) act = table.Values[idx];

	// fld_list is shaped three ways. With no act, a blank option is prepended. When act equals the
	// key cpl.lst_key makes from stack, a FRAME-type object offers frm_list and other types get
	// fld_list with a blank first. Any other act gets the same list choice without that blank;
	// here a blank is added only for a stack deeper than one level with more than one option.
	string obj = "";
	if (act.Length == 0) {
		obj = "";
		fld_list = CplArray.InsertAt(fld_list, 0, "");

	} else if (act == cpl.lst_key(stack, "\\")) {
		cfg_elem.get(new object[]{"FIELD", act, "OBJ"}, ref obj);
		string type = "";
		Main.cfgGet(new object[]{@"*ATH_ELEM*",elem, obj, "", "TYPE"}, ref type);
		fld_list = (type == "FRAME") ? frm_list : fld_list;
		if (type != "FRAME") {
			fld_list = CplArray.InsertAt(fld_list, 0, "");
		}

		// If the current object is not among the options, the list shrinks to that object alone,
		// so the only choice offered is the current value.
		if (CplArray.IndexOf(fld_list, obj) == -1) {
			fld_list = new string[]{obj};
		}

	} else {
		cfg_elem.get(new object[]{"FIELD", act, "OBJ"}, ref obj);
		string type = "";
		Main.cfgGet(new object[]{@"*ATH_ELEM*",elem, obj, "", "TYPE"}, ref type);
		fld_list = (type == "FRAME") ? frm_list : fld_list;

		if (CplArray.IndexOf(fld_list, obj) == -1) {
			fld_list = new string[]{obj};
		}

		if (stack.Length > 1 && fld_list.Length > 1) {
			fld_list = CplArray.InsertAt(fld_list, 0, "");
		}
	}
	// di_field is read for every key but used only by the "variant" branch.
	DataItem di_field = cpl_elem_variants(obj);


	#region weather | room

	// weather and room store VIEW 0 or 1 and reapply it to the whole tree through
	// cpl_elem_tree_set with an empty path.
	if (key == "weather") {
		Main.cfgSet(new object[]{@"*ELEM*", "VIEW"}, 0);
		cpl_elem_tree_set(new string[0], 0);
		ath_elem_main_defaults();
		return;

	} else if (key == "room") {
		Main.cfgSet(new object[]{@"*ELEM*", "VIEW"}, 1);
		cpl_elem_tree_set(new string[0], 1);
		ath_elem_main_defaults();
		return;
	}

	#endregion weather | room


	#region obj | mark

	if (key == "obj") {
		int? idx2 = null; {
			idx2 = lb_obj.SelectedIndex;
			string[] act_new = new string[0];
			// The selected lb_obj row indexes table.Keys directly, so the list rows are taken to
			// be in table order.
			if (idx2 >= 0) act_new = table.Keys[idx2.Value];
			// A SelectedIndex of -1 (no row selected) leaves act_new empty, so nothing changes.
			if (idx2 != null && act_new.Length > 0 && ! CplArray.Equals(stack, act_new)) {
				Main.cfgSet(new object[]{@"*ELEM*", "STACK"}, act_new);
				ath_elem_main_defaults();
				return;
			}
		}

	} else if (key == "mark") {

		// Checking stores MARK = 1 and passes the stack as ACT to the image rebuild; unchecking
		// stores null under MARK and omits ACT. In both cases a stack with no act is passed as
		// FIELD.
		if (chk_mark.Checked) {
			Main.cfgSet(new object[]{@"*ELEM*", "MARK"}, 1);
			DataItem di_tmp = new DataItem();
			di_tmp.set("ACT", stack);
			if (act == "")
				di_tmp.set("FIELD", stack);
			cpl_dcl_image_elem(Main.cfgGet(@"*ELEM*"), di_tmp);
		} else {
			Main.cfgSet(new object[]{@"*ELEM*", "MARK"}, null);
			DataItem di_tmp = new DataItem();
			if (act == "")
				di_tmp.set("FIELD", stack);
			cpl_dcl_image_elem(Main.cfgGet(@"*ELEM*"), di_tmp);
		}
		return;

	} else if (key == "is_frame") {
		int? v = null;
		// A checked box stores null and an unchecked box stores 0, so only the unchecked state is
		// written as an explicit value.
		if (! chk_is_frame.Checked) v = 0;
		cpl_elem_field_set(stack, new string[]{"IS_FRAME"}, v);
		ath_elem_main_defaults();
		return;

	} else if (key == "is_symbol") {
		int? v = null;
		if (! chk_is_symbol.Checked) v = 0;
		cpl_elem_field_set(stack, new string[]{"IS_SYMBOL"}, v);
		ath_elem_main_defaults();
		return;

	} else if (key == "field") {
		int? idx2 = null; {
			// SelectedIndex indexes fld_list as built above, so the list's order must match
			// cb_field's items; an index outside the list selects "". Nothing changes when the
			// choice equals the current obj or act.
			idx2 = cb_field.SelectedIndex;
			string field_new = "";
			if (idx2 != null && fld_list != null && idx2 >= 0 && idx2 < fld_list.Length) {
				field_new = fld_list[idx2.Value];
			}
			if (field_new == obj) return;
			if (act == field_new) return;

			cpl_elem_init_field(stack, field_new, "", "");
			ath_elem_main_defaults();
			return;
		}
	} else if (key == "variant") {
		int? idx2 = null; {
			idx2 = cb_variant.SelectedIndex;
			// Variant names are the keys of di_field with the blank key dropped, so SelectedIndex
			// 0 maps to the first named variant.
			object[] variants = new object[0]; if (di_field != null) di_field.getKeyList(ref variants);
			variants = CplArray.Remove(variants, "");
			string variant2 = "";
			if (idx2 != null && idx2 >= 0 && idx2 < variants.Length) {
				variant2 = (string)variants[idx2.Value];
			}
			string variant1 = "";
			Main.cfgGet(new object[]{@"*ELEM*", "FIELD", act, "VARIANT"}, ref variant1);
			if (variant2 != variant1) {

				// A plain field is reinitialised directly. For a view-specific field, whose act is
				// the stack key followed by the view number, each associated path is reinitialised
				// first. The last character of a path is split off as key_exp and the rest is
				// split on backslashes, so "A\B0" gives vals {"A","B"} and key_exp "0".
				if (act == cpl.lst_key(stack, "\\")) {
					cpl_elem_init_field(stack, obj, variant2, "");
					ath_elem_main_defaults();
					return;

				} else if (act == cpl.lst_key(stack, "\\") + view) {

					string[] refs = cpl_elem_field_view_assoc(stack, act);
					foreach (string path in refs) {
						string path0 = path.Substring(0, path.Length - 1);
						string[] vals = path0.Split("\\".ToCharArray());
						string key_exp = path.Substring(path.Length - 1);

						cpl_elem_init_field(vals, obj, variant2, key_exp);
					}
					cpl_elem_init_field(stack, obj, variant2, view.ToString());

					// The tree is re-stamped with the current view only when VIEW is set.
					if (view != null) cpl_elem_tree_set(new string[0], view.Value);
					ath_elem_main_defaults();
					return;
				}
			}
		}
	} else if (key == "fld_g") {

		// Sets the overall CUT entry and all four corners to the same letter; fld_h and fld_v do
		// the same with H and V.
		string[] ref_axis;
		ref_axis = new string[]{"CUT", "TL", "TR", "BL", "BR"};
		foreach (string ref_key in ref_axis) {
			cpl_elem_field_set(stack, new string[]{"CUT", ref_key}, "G");
		}
		ath_elem_main_defaults();
		return;

	} else if (key == "fld_h") {

		string[] ref_axis;
		ref_axis = new string[]{"CUT", "TL", "TR", "BL", "BR"};
		foreach (string ref_key in ref_axis) {
			cpl_elem_field_set(stack, new string[]{"CUT", ref_key}, "H");
		}
		ath_elem_main_defaults();
		return;

	} else if (key == "fld_v") {

		string[] ref_axis;
		ref_axis = new string[]{"CUT", "TL", "TR", "BL", "BR"};
		foreach (string ref_key in ref_axis) {
			cpl_elem_field_set(stack, new string[]{"CUT", ref_key}, "V");
		}
		ath_elem_main_defaults();
		return;

	} else if (key == "fld_var") {
		// fld_var is accepted but does nothing.
		return;

	} else if (key == "fld_cut") {

		// PARM is set to FIELD before the cut dialog opens.
		Main.cfgSet(new object[]{@"*ELEM*", "PARM"}, "FIELD");

		ElemCutDlg dlg_cut = new ElemCutDlg();
		dlg_cut.ShowDialog();

		// An m_ret of 1 accepts the dialog. The overall CUT value is then cleared and, when
		// cpl_elem_cut_equal returns true for the cut item, set again from the TL corner;
		// otherwise it stays null.
		if (dlg_cut.m_ret == 1) {
			DataItem di_level = cpl_elem_field_data(act);
			DataKey key_cut = new DataKey();
			key_cut.set("CUT");
			if (di_level != null) {
				DataItem di_cut = di_level.get(key_cut);
				if (di_cut != null) {
					di_cut.set("CUT", null);
					if (cpl_elem_cut_equal(di_cut)) {
						string tl = "";
						if (di_level.get(new object[]{"CUT", "TL"}, ref tl)) {
							cpl_elem_field_set(stack, new string[]{"CUT", "CUT"}, tl);
						}
					}
				}
			}
			ath_elem_main_defaults();
			return;

		} else {
			// Any other m_ret writes the cfg_elem read at entry back under "*ELEM*" and skips the
			// refresh.
			Main.cfgSet(@"*ELEM*", cfg_elem);
			return;
		}

	} else if (key == "img") {

		// The click point is hit-tested against the points from Main.elemCalcGet using the current
		// stack. If nothing is found and the stack is deeper than one level, it is tested again
		// with the stack's parent.
		Point3d pt = displayImage1.GetPoint(m_clickedPoint);
		string[] stack_new = new string[0];

		Vertex3ArrayEx ptlist = new Vertex3ArrayEx();

		if (Main.elemCalcGet(ref ptlist)) {
			stack_new = cpl_elem_img_get_field(ptlist, pt, stack);
		}
		if (stack_new.Length == 0 && stack != null && stack.Length > 1 && Main.elemCalcGet(ref ptlist)) {
			stack_new = cpl_elem_img_get_field(ptlist, pt, CplArray.RemoveAt(stack, stack.Length-1));
		}

		// A hit path that is not in the table is trimmed from the end until it is. If
		// {"A","B","C"} is missing but {"A","B"} is present, {"A","B"} becomes the new STACK.
		// Trimming can reach the empty path, which is then stored; a click that hits nothing
		// changes nothing.
		if (stack_new.Length > 0) {
			int idx2 = table.IndexOfKey(stack_new);
			
			while (idx2 == -1 && stack_new.Length > 0) {
				stack_new = CplArray.RemoveAt(stack_new, stack_new.Length-1);
				idx2 = table.IndexOfKey(stack_new);
			}

			Main.cfgSet(new object[]{@"*ELEM*", "STACK"}, stack_new);
			ath_elem_main_defaults();
		}
	}

	#endregion obj | mark
}

#endregion ath_elem main


#endregion ath_elem action
}

}
