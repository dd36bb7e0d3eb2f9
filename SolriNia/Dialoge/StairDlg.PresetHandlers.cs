/*
 * Forwards the stair dialog's control events to a few string-keyed dispatcher methods, so the work
 * for each control happens inside those dispatchers. View radios and tab switches go to
 * ath_stair_action0. Controls on the preset tabs go to ath_stair_preset_action. Grid rows, context
 * menu items and symbol radios go to ath_stair_main_action0, while the main course, spindle and
 * spiral fields go to their own per-mode dispatchers. Picture-box clicks and the course property
 * button read a configuration value first to choose a dispatcher. Text boxes dispatch only when
 * their Modified flag is set. The shared fields m_clickedPoint, m_curRow and rowChanged are
 * written just before a dispatch, so the called code can read them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge {

public partial class StairDlg : CplForm {
//##########################################################################
// Handling contextMenu
//##########################################################################

#region (0) contextMenu

private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
  // CurrentRow is null when the grid has no current cell, for example when it is empty. The -1
  // sentinel then skips the selection step, so no index is ever looked up in that case.
  int row_index = c_lst_dgv.CurrentRow != null ? c_lst_dgv.CurrentRow.Index : -1;
  // Marks the current row as selected when the menu opens, so the highlighted row is the current
  // row that the add and remove items act on. This is the current row, not necessarily the row
  // under the mouse.
  if(row_index != -1) c_lst_dgv.Rows[row_index].Selected = true;
  // The captions are fetched again on each opening instead of once at construction. The second
  // argument is the fallback text used when the message key gives nothing.
  add_context_item.Text = DalreLor.Main.msgGet("ATH_STAIR_134","Hinzu");
  rem_context_item.Text = DalreLor.Main.msgGet("ATH_STAIR_135","Entf");
}

#endregion


//##########################################################################
// Handling Tooltips
//##########################################################################

#region (2) tooltips and helps
private void setTooltipMAP() {
    // Each entry pairs a control's Name with a message key and fallback text. Lookup therefore
    // depends on control names staying unique and matching what the designer assigned; renaming a
    // control without updating this list drops its tooltip.
    TT_MAP.Add(new CtrlResourceItem(view0_radio.Name, "ATH_MFC_VIEW_001", "2D Draufsicht"));
    TT_MAP.Add(new CtrlResourceItem(view_W_radio.Name, "ATH_MFC_VIEW_003", "2D Seitenansicht von links"));
    TT_MAP.Add(new CtrlResourceItem(view_E_radio.Name, "ATH_MFC_VIEW_004", "2D Seitenansicht von rechts"));
    TT_MAP.Add(new CtrlResourceItem(view_S_radio.Name, "ATH_MFC_VIEW_005", "2D Vorderansicht"));
    TT_MAP.Add(new CtrlResourceItem(view_N_radio.Name, "ATH_MFC_VIEW_006", "2D Rückansicht"));
    // The isometric and section view tooltips come from a different key family than the flat views
    // above. The keys are kept exactly as they stand.
    TT_MAP.Add(new CtrlResourceItem(view_SW_radio.Name, "ATH_CS_STAIR_008", "ISO-Ansicht SW"));
    TT_MAP.Add(new CtrlResourceItem(view_SE_radio.Name, "ATH_CS_STAIR_009", "ISO-Ansicht SO"));
    TT_MAP.Add(new CtrlResourceItem(view_NE_radio.Name, "ATH_CS_STAIR_010", "ISO-Ansicht NO"));
    TT_MAP.Add(new CtrlResourceItem(view_NW_radio.Name, "ATH_CS_STAIR_011", "ISO-Ansicht NW"));
    TT_MAP.Add(new CtrlResourceItem(view_CS_radio.Name, "ATH_CS_STAIR_012", "Schnitt"));
    TT_MAP.Add(new CtrlResourceItem(sym_lin_radio.Name, "ATH_CS_STAIR_040", "gerade"));
    TT_MAP.Add(new CtrlResourceItem(sym_p4_radio.Name, "ATH_CS_STAIR_041", "1/4 gewendelt"));
    TT_MAP.Add(new CtrlResourceItem(sym_p2_radio.Name, "ATH_CS_STAIR_042", "1/2 gewendelt"));
    TT_MAP.Add(new CtrlResourceItem(sym_spindle_radio.Name, "ATH_CS_STAIR_043", "Spindel"));
    TT_MAP.Add(new CtrlResourceItem(sym_spiral_radio.Name, "ATH_CS_STAIR_044", "Spiral"));
    // The second set of symbol radios reuses the same message keys as the first set, so both sets
    // show identical tooltip texts and change together if a key's text changes.
    TT_MAP.Add(new CtrlResourceItem(sym_lin_2_radio.Name, "ATH_CS_STAIR_040", "gerade"));
    TT_MAP.Add(new CtrlResourceItem(sym_p4_2_radio.Name, "ATH_CS_STAIR_041", "1/4 gewendelt"));
    TT_MAP.Add(new CtrlResourceItem(sym_p2_2_radio.Name, "ATH_CS_STAIR_042", "1/2 gewendelt"));
    TT_MAP.Add(new CtrlResourceItem(sym_spindle_2_radio.Name, "ATH_CS_STAIR_043", "Spindel"));
    TT_MAP.Add(new CtrlResourceItem(sym_spiral_2_radio.Name, "ATH_CS_STAIR_044", "Spiral"));
    TT_MAP.Add(new CtrlResourceItem(sym_input_radio.Name, "ATH_CS_STAIR_055", "Eingabe"));
    // Runs after every entry has been added, so this single pass over the form's Controls sees the
    // complete tooltip list.
    upd("TT", Controls);
      
  }

/// <summary>
/// Fills HLP_MAP the same way TT_MAP is filled, but with no upd call here. Entries added by this
/// method are not applied by it; whatever consumes HLP_MAP must run afterwards.
/// </summary>
private void setHelpMAP() {
    // The OK and Cancel texts differ only in what happens to changes: OK keeps them temporarily in
    // the drawing, Cancel discards them back to the last save.
    HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017","Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
    HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019","Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
    HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
  }

#endregion

//##########################################################################
// Radio View in TabMain
//##########################################################################

#region (1) Ansicht wählen

private void view0_radio_Click(object sender, EventArgs e) {
  // Each view key is the radio's name without the "_radio" suffix. A new view radio should follow
  // the same pattern so the dispatcher can match its key.
  ath_stair_action0("view0");
}

/// <summary>
/// Click fires on every user click, even when this radio is already checked, so choosing the same
/// view again dispatches again.
/// </summary>
private void view_W_radio_Click(object sender, EventArgs e) {
  ath_stair_action0("view_W");
}

private void view_E_radio_Click(object sender, EventArgs e) {
  ath_stair_action0("view_E");
}

private void view_S_radio_Click(object sender, EventArgs e) {
  ath_stair_action0("view_S");
}

private void view_N_radio_Click(object sender, EventArgs e) {
ath_stair_action0("view_N");
}

private void view_SW_radio_Click(object sender, EventArgs e) {
  ath_stair_action0("view_SW");
}

private void view_SE_radio_Click(object sender, EventArgs e) {
  ath_stair_action0("view_SE");
}

private void view_NE_radio_Click(object sender, EventArgs e) {
  ath_stair_action0("view_NE");
}

private void view_NW_radio_Click(object sender, EventArgs e) {
  ath_stair_action0("view_NW");
}

/// <summary>
/// Section view uses the same dispatcher as the other views; only the key differs.
/// </summary>
private void view_CS_radio_Click(object sender, EventArgs e) {
  ath_stair_action0("view_CS");
}

/// <summary>
/// SelectedIndexChanged also fires when SelectedIndex is set from code, so a tab switch made by a
/// dispatcher re-enters ath_stair_action0 with "tab_change".
/// </summary>
private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e) {
  ath_stair_action0("tab_change");
}

#endregion

//##########################################################################
// Tab 2.glob: Radio Situation
//##########################################################################

#region (2) globCourse

private void preset_course_mp_InternalButton_Click(object sender, EventArgs e) {
  // Wired to the internal button of a composite control. The "preset_*" keys like this one mark a
  // whole tab's preset request, as opposed to the single-field keys below.
  ath_stair_preset_action("preset_course");
}

/// <summary>
/// CheckedChanged fires both when the box is checked and when it is cleared, and also when Checked
/// is set from code. The dispatcher therefore gets "is_rel_hr" for either state and must read the
/// box itself to know which.
/// </summary>
private void is_rel_hr_chk_CheckedChanged(object sender, EventArgs e) {
  ath_stair_preset_action("is_rel_hr");
}

/// <summary>
/// Radio Click handlers fire only on user clicks. Setting Checked from code does not reach the
/// dispatcher, unlike the CheckedChanged handlers in this file.
/// </summary>
private void is_rel_a_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_rel_a");
}

private void is_rel_i_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_rel_i");
}

/// <summary>
/// Validating fires when focus leaves the box. Modified is true only after user edits, so leaving
/// an untouched box dispatches nothing. The cast throws InvalidCastException if this handler is
/// attached to anything other than a cplTextBox.
/// </summary>
private void wl_d_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  // e.Cancel is never set, so focus always moves on whatever the dispatcher decides about the
  // value. The Modified flag is not cleared in this handler.
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("wl_d");
}

/// <summary>
/// Same gating as the handler above; only the key differs.
/// </summary>
private void wl_r_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("wl_r");
}

private void start_is_a_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("start_is_a");
}

private void start_is_s_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("start_is_s");
}

/// <summary>
/// The key "width" is also sent by the string, girder and ladder width boxes, so the key alone does
/// not tell these four sources apart.
/// </summary>
private void width_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("width");
}

private void len_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("len");
}

/// <summary>
/// The key "height" is also sent by the girder and ladder height boxes.
/// </summary>
private void height_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("height");
}

private void end_is_a_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("end_is_a");
}

/// <summary>
/// Start and end each have an "_a" and an "_s" variant as separate radios. Each variant sends its
/// own key rather than one shared key with a value.
/// </summary>
private void end_is_s_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("end_is_s");
}

#endregion

//##########################################################################
// Tab 3.glob: Radio Steps
//##########################################################################

#region (3) globStep

private void preset_step_mp_InternalButton_Click(object sender, EventArgs e) {
  // Starts the steps tab's preset handling, in the same way as "preset_course" does for the course
  // tab.
  ath_stair_preset_action("preset_step");
}

private void is_s_inter_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_s_inter");
}

private void is_s_back_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_s_back");
}

private void s_thick_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("s_thick");
}

/// <summary>
/// Fires for both check and uncheck, and for changes made from code, as with the other
/// CheckedChanged handlers here.
/// </summary>
private void is_thick_chk_CheckedChanged(object sender, EventArgs e) {
  ath_stair_preset_action("is_thick");
}

private void s_max_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("s_max");
}

private void s_min_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("s_min");
}

/// <summary>
/// Each quantity on this tab comes in max, min and plain variants, each with its own key, so the
/// dispatcher can tell which bound the user changed.
/// </summary>
private void s_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("s");
}

private void a_thick_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("a_thick");
}

private void u_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("u");
}

private void a_fix_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("a_fix");
}

/// <summary>
/// Toggling this box dispatches separately from editing a_fix_tb, so the two can arrive in either
/// order.
/// </summary>
private void is_a_fix_chk_CheckedChanged(object sender, EventArgs e) {
  ath_stair_preset_action("is_a_fix");
}

private void a_max_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("a_max");
}

/// <summary>
/// Sends "a_min", the same key the distort and spiral tabs use for their minimum boxes. The
/// dispatcher sees one key for three different text boxes.
/// </summary>
private void a_min_step_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("a_min");
}

private void a_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("a");
}

private void val_max_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("val_max");
}

private void val_min_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("val_min");
}

/// <summary>
/// Last of the val max/min/plain trio; the same Modified gating applies.
/// </summary>
private void val_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("val");
}

#endregion

//##########################################################################
// Tab 4.glob: Radio Distort
//##########################################################################
#region (4) globDistort

private void preset_distort_mp_InternalButton_Click(object sender, EventArgs e) {
  // Starts the distort tab's preset handling.
  ath_stair_preset_action("preset_distort");
}

/// <summary>
/// The six method radios below are alternatives; each sends its own "method_*" key on click.
/// </summary>
private void method_radial_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("method_radial");
}

private void method_evolute_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("method_evolute");
}

private void method_arc_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("method_arc");
}

private void method_angle_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("method_angle");
}

private void method_trapez_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("method_trapez");
}

private void method_batch_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("method_batch");
}

/// <summary>
/// Reuses the "a_min" key from the steps tab, so an edit here and one on the steps tab reach the
/// dispatcher identically.
/// </summary>
private void a_min_distort_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("a_min");
}

/// <summary>
/// Sends "stairwell", the same key as the platform tab's stairwell box.
/// </summary>
private void stairwell_distort_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("stairwell");
}

#endregion

//##########################################################################
// Tab 4.glob: Radio Spiral
//##########################################################################

#region (4) globSpiral

private void preset_spiral_mp_InternalButton_Click(object sender, EventArgs e) {
  // Starts the spiral tab's preset handling.
  ath_stair_preset_action("preset_spiral");
}

private void ang_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("ang");
}

/// <summary>
/// Third source of the "a_min" key, after the steps and distort tabs.
/// </summary>
private void a_min_spiral_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("a_min");
}

private void rc_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("rc");
}

/// <summary>
/// Left and right are sent as plain keys, with no prefix to show that they are a pair.
/// </summary>
private void left_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("left");
}

private void right_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("right");
}

#endregion

//##########################################################################
// Tab 5.glob: Radio Platform
//##########################################################################
#region (5) globPlatform

private void preset_platform_mp_InternalButton_Click(object sender, EventArgs e) {
  // Starts the platform tab's preset handling.
  ath_stair_preset_action("preset_platform");
}

private void is_line_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_line");
}

private void is_arch_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_arch");
}

/// <summary>
/// Shares the "stairwell" key with the distort tab's box.
/// </summary>
private void stairwell_platform_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("stairwell");
}

#endregion

//##########################################################################
// Tab 6.glob: Radio Geomtry
//##########################################################################
#region (6) globGeomtry

private void is_floor_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_floor");
}

private void is_platform_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_platform");
}

private void is_stair_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_stair");
}

/// <summary>
/// The f_* boxes and the p_* boxes below form two parallel sets (thick, dx, floor, ceil, wall).
/// Each has a distinct key, so the two sets never collide.
/// </summary>
private void f_thick_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("f_thick");
}

private void f_dx_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("f_dx");
}

private void f_floor_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("f_floor");
}

private void f_ceil_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("f_ceil");
}

private void f_wall_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("f_wall");
}

/// <summary>
/// The wall, ceiling and landing radios sit between the two box sets but send plain "is_*" keys.
/// </summary>
private void is_wall_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_wall");
}

private void is_ceiling_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_ceiling");
}

private void is_landing_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_landing");
}

private void p_thick_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("p_thick");
}

private void p_dx_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("p_dx");
}

private void p_floor_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("p_floor");
}

private void p_ceil_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("p_ceil");
}

/// <summary>
/// Last of the p_* set; the same Modified gating applies.
/// </summary>
private void p_wall_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("p_wall");
}

#endregion

//##########################################################################
// Tab 7.glob: Radio Strings
//##########################################################################

#region (7) globString

private void preset_string_chk_mp_InternalCheckBox_CheckedChanged(object sender, EventArgs e) {
  ath_stair_preset_action("is_string");
}

private void preset_string_chk_mp_InternalButton_Click(object sender, EventArgs e) {
  ath_stair_preset_action("preset_string");
}

private void is_bot_chk_CheckedChanged(object sender, EventArgs e) {
  ath_stair_preset_action("is_bot");
}

/// <summary>
/// Shares "width" with the course, girder and ladder width boxes.
/// </summary>
private void width_string_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("width");
}

/// <summary>
/// Shares "dist" with the ladder's distance box.
/// </summary>
private void dist_string_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("dist");
}

private void top_string_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("top");
}

/// <summary>
/// Shares "bot" with the girder's bottom box.
/// </summary>
private void bot_string_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("bot");
}

/// <summary>
/// Fires on user selection and when SelectedIndex is set from code. The same "depart_style" key is
/// sent by the girder and ladder combos.
/// </summary>
private void depart_style_cb_SelectedIndexChanged(object sender, EventArgs e) {
  ath_stair_preset_action("depart_style");
}

/// <summary>
/// The edit buttons for depart and arrive share their keys with the matching buttons on the girder
/// and ladder tabs.
/// </summary>
private void depart_edit_btn_Click(object sender, EventArgs e) {
  ath_stair_preset_action("depart_edit");
}

private void arrive_style_cb_SelectedIndexChanged(object sender, EventArgs e) {
  ath_stair_preset_action("arrive_style");
}

private void arrive_edit_btn_Click(object sender, EventArgs e) {
  ath_stair_preset_action("arrive_edit");
}

#endregion

//##########################################################################
// Tab 8.glob: Radio Girdle
//##########################################################################

#region (8) globGirdle

private void preset_girder_chk_mp_InternalCheckBox_CheckedChanged(object sender, EventArgs e) {
  ath_stair_preset_action("is_girder");
}

private void preset_girder_chk_mp_InternalButton_Click(object sender, EventArgs e) {
  ath_stair_preset_action("preset_girder");
}

/// <summary>
/// Left and right distances are separate keys, while the mid and side radios choose the placement.
/// </summary>
private void dist_left_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("dist_left");
}

private void is_mid_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_mid");
}

private void is_side_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_side");
}

private void dist_right_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("dist_right");
}

/// <summary>
/// Sends "bot", also used by the string tab's bottom box.
/// </summary>
private void bot_girder_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("bot");
}

/// <summary>
/// The trav, lin and step radios are alternatives that each send their own key.
/// </summary>
private void is_trav_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_trav");
}

private void is_lin_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_lin");
}

private void is_step_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("is_step");
}

/// <summary>
/// Shares "height" with the course and ladder height boxes.
/// </summary>
private void height_girder_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("height");
}

private void width_girder_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("width");
}

/// <summary>
/// The "2" controls on this tab send exactly the same keys as the string tab's depart and arrive
/// controls.
/// </summary>
private void depart_style2_cb_SelectedIndexChanged(object sender, EventArgs e) {
  ath_stair_preset_action("depart_style");
}

private void depart_edit2_btn_Click(object sender, EventArgs e) {
  ath_stair_preset_action("depart_edit");
}

private void arrive_style2_cb_SelectedIndexChanged(object sender, EventArgs e) {
  ath_stair_preset_action("arrive_style");
}

private void arrive_edit2_btn_Click(object sender, EventArgs e) {
  ath_stair_preset_action("arrive_edit");
}

#endregion

//##########################################################################
// Tab 9.glob: Radio Ladder
//##########################################################################

#region (9) globLadder

private void preset_ladder_chk_mp_InternalCheckBox_CheckedChanged(object sender, EventArgs e) {
  ath_stair_preset_action("is_ladder");
}

private void preset_ladder_chk_mp_InternalButton_Click(object sender, EventArgs e) {
  ath_stair_preset_action("preset_ladder");
}

/// <summary>
/// Ladder height, distance and width share their keys with boxes on other tabs. Only "off" is
/// unique to this tab.
/// </summary>
private void height_ladder_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("height");
}

private void dist_ladder_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("dist");
}

private void width_ladder_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("width");
}

private void off_ladder_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("off");
}

/// <summary>
/// The "3" controls send the same depart and arrive keys as the string and girder tabs.
/// </summary>
private void depart_style3_cb_SelectedIndexChanged(object sender, EventArgs e) {
  ath_stair_preset_action("depart_style");
}

private void depart_edit3_btn_Click(object sender, EventArgs e) {
  ath_stair_preset_action("depart_edit");
}

private void arrive_style3_cb_SelectedIndexChanged(object sender, EventArgs e) {
  ath_stair_preset_action("arrive_style");
}

private void arrive_edit3_btn_Click(object sender, EventArgs e) {
  ath_stair_preset_action("arrive_edit");
}

#endregion

//##########################################################################
// Tab 10.glob: Radio Rail
//##########################################################################
#region (10) globRail

private void preset_rail_mp_InternalButton_Click(object sender, EventArgs e) {
  // Starts the rail tab's preset handling.
  ath_stair_preset_action("preset_rail");
}

/// <summary>
/// The hr_height, rail_d, hrd_wall and hrd_free keys are unique to this tab.
/// </summary>
private void hr_height_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("hr_height");
}

private void rail_d_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("rail_d");
}

private void hrd_wall_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("hrd_wall");
}

/// <summary>
/// The step, string and stair radios choose the reference through separate "rel_*" keys.
/// </summary>
private void rel_step_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("rel_step");
}

private void rel_string_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("rel_string");
}

private void rel_stair_radio_Click(object sender, EventArgs e) {
  ath_stair_preset_action("rel_stair");
}

private void hrd_free_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_preset_action("hrd_free");
}

private void wall_radio_Click(object sender, EventArgs e) {
  // The key includes the leading '<' character, so the dispatcher must match "<wall" exactly;
  // "wall" alone would not match.
  ath_stair_preset_action("<wall");
}

private void free_radio_Click(object sender, EventArgs e) {
  // Same leading '<' as "<wall".
  ath_stair_preset_action("<free");
}

#endregion

//##########################################################################
// Graphic Admin and Output
//##########################################################################

#region (2) EINE_PICTUREBOX

private void img_dp_MouseDown(object sender, MouseEventArgs e) {
  // Only left clicks are handled; other buttons are ignored.
  if((e.Button == MouseButtons.Left)) {
    // The point is stored before dispatching, so the admin or output action can read
    // m_clickedPoint. It is stored even when no mode matches.
    m_clickedPoint = new Point(e.X, e.Y);
    string mode = "";
    // mode starts empty and is passed by ref. If the configuration lookup leaves it empty or
    // returns any value other than "ADMIN" or "OUTPUT", the click dispatches nothing.
    DalreLor.Main.cfgGet(new object[] {"*STAIR*", "MODE"},ref mode);
    if((mode == "ADMIN")) ath_stair_admin_action("img");
    else if((mode == "OUTPUT")) ath_stair_output_action("img");
  }
}

#endregion

//##########################################################################
// Gerade 1 = Treppe
//##########################################################################
#region (4) Tab 1.main: Leiterngrad m_curRow

private void c_lst_dgv_RowEnter(object sender, DataGridViewCellEventArgs e) {
  // rowChanged is true only while the dispatch below runs, so code reached from it can tell a row
  // switch from other calls. There is no try/finally, so if the dispatch throws, rowChanged stays
  // true.
  rowChanged = true;
  // RowEnter reports the row being entered, which is why m_curRow is updated before the dispatch
  // reads it. Example: moving from row 2 to row 5 sets m_curRow to 5 before "c_lst" is handled.
  m_curRow = e.RowIndex;
  ath_stair_main_action0("c_lst");
  rowChanged = false;
}

/// <summary>
/// A plain click on the grid resets defaults through ath_stair_main_defaults0 instead of going
/// through the action dispatcher. It runs separately from RowEnter.
/// </summary>
private void c_lst_dgv_Click(object sender, EventArgs e) {
  ath_stair_main_defaults0();
}

/// <summary>
/// The menu's Opening handler has already selected the current row, so "add" and "rem" apply to
/// that row.
/// </summary>
private void add_context_item_Click(object sender, EventArgs e) {
  ath_stair_main_action0("add");
}

private void rem_context_item_Click(object sender, EventArgs e) {
  ath_stair_main_action0("rem");
}

#endregion

//##########################################################################
// Symbol Rad Gerade
//##########################################################################

#region (6) Tab 1.main: Radio

private void sym_lin_radio_Click(object sender, EventArgs e) {
  // The symbol radios switch the main stair type through the main dispatcher, not the preset one.
  ath_stair_main_action0("sym_lin");
}

private void sym_p4_radio_Click(object sender, EventArgs e) {
  ath_stair_main_action0("sym_p4");
}

private void sym_p2_radio_Click(object sender, EventArgs e) {
  ath_stair_main_action0("sym_p2");
}

private void sym_spindle_radio_Click(object sender, EventArgs e) {
  ath_stair_main_action0("sym_spindle");
}

private void sym_spiral_radio_Click(object sender, EventArgs e) {
  ath_stair_main_action0("sym_spiral");
}



#endregion

//##########################################################################
// Gerade 1 = Normal
//##########################################################################

#region (20) Tab 1.main: main_course

private void main_course_prop_mp_InternalButton_Click(object sender, EventArgs e) {
  // COURSE_MODE chooses which of three dispatchers gets the same "main_course_prop" key. If mode
  // stays empty or holds any other value, the button does nothing.
  string mode = "";
  DalreLor.Main.cfgGet(new object[] { "*STAIR*", "COURSE_MODE" }, ref mode);
  if (mode == "COURSE") {
    ath_stair_main_course_action("main_course_prop");
  } else if (mode == "SPINDLE") {
    ath_stair_main_spindle_action("main_course_prop");
  } else if (mode == "SPIRAL") {
    ath_stair_main_spiral_action("main_course_prop");
  }
}

/// <summary>
/// Course fields go to ath_stair_main_course_action. Their keys overlap with preset keys such as
/// "start_is_s", but they go to a different dispatcher, so they do not collide.
/// </summary>
private void dir_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_main_course_action("dir");
}

/// <summary>
/// The button sends "height_pick", while the text box below sends "height", so picking a height and
/// typing one stay separate actions.
/// </summary>
private void height_btn_Click(object sender, EventArgs e) {
  ath_stair_main_course_action("height_pick");
}

/// <summary>
/// The parameter is EventArgs rather than CancelEventArgs. Delegate variance still lets it attach
/// to Validating, but it cannot set Cancel.
/// </summary>
private void height2_tb_Validating(object sender, EventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_main_course_action("height");
}

/// <summary>
/// The "2" start and end radios send the same key names as the preset tab, but to the course
/// dispatcher.
/// </summary>
private void start_is_s2_radio_Click(object sender, EventArgs e) {
  ath_stair_main_course_action("start_is_s");
}

private void start_is_a2_radio_Click(object sender, EventArgs e) {
  ath_stair_main_course_action("start_is_a");
}

private void end_is_s2_radio_Click(object sender, EventArgs e) {
  ath_stair_main_course_action("end_is_s");
}

private void end_is_a2_radio_Click(object sender, EventArgs e) {
  ath_stair_main_course_action("end_is_a");
}

#endregion

//##########################################################################
// Wendeltreppe 3.SPINDLE
//##########################################################################

#region (31) Tab 1.main: main_spindle

private void dir2_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_main_spindle_action("dir");
}

private void radius_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_main_spindle_action("radius");
}

private void spd_step_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_main_spindle_action("spd_step");
}

/// <summary>
/// Sends "height_pick" to the course dispatcher, the same call as height_btn, not to the spindle
/// dispatcher used by the rest of this block.
/// </summary>
private void height2_btn_Click(object sender, EventArgs e) {
  ath_stair_main_course_action("height_pick");
}

/// <summary>
/// Typed spindle heights go to the spindle dispatcher, unlike the pick button above.
/// </summary>
private void height3_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_main_spindle_action("height");
}

/// <summary>
/// The fix and over radios are alternatives; each click sends its own key.
/// </summary>
private void is_fix_radio_Click(object sender, EventArgs e) {
  ath_stair_main_spindle_action("is_fix");
}

private void is_over_radio_Click(object sender, EventArgs e) {
  ath_stair_main_spindle_action("is_over");
}

/// <summary>
/// The "3" start and end radios send the same key names as the course block, but to the spindle
/// dispatcher.
/// </summary>
private void start_is_s3_radio_Click(object sender, EventArgs e) {
  ath_stair_main_spindle_action("start_is_s");
}

private void start_is_a3_radio_Click(object sender, EventArgs e) {
  ath_stair_main_spindle_action("start_is_a");
}

private void end_is_s3_radio_Click(object sender, EventArgs e) {
  ath_stair_main_spindle_action("end_is_s");
}

private void end_is_a3_radio_Click(object sender, EventArgs e) {
  ath_stair_main_spindle_action("end_is_a");
}

#endregion

//##########################################################################
// Spirale 4.SPIRAL
//##########################################################################

#region (41) Tab 1.main: main_spiral

private void dir3_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
  if(((cplTextBox) sender).Modified) ath_stair_main_spiral_action("dir");
}

#endregion
}

}
