/*
 * Turns control events on the stair dialog's pages into named actions. Each handler passes a fixed
 * string key to one of the dispatchers for the spiral, course, spindle, platform, distortion,
 * step, beam, output or admin page, so the key together with the chosen dispatcher tells what the
 * user did. Text-box handlers forward only when the box reports Modified. Grid RowEnter handlers
 * first store the entered row in the shared field m_curRow. The two landing handlers pick their
 * dispatcher from the configured course mode, and no handler cancels validation or keeps any other
 * state.
 */
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;
using DalreLor;
namespace SolriNia.Dialoge
{
	public partial class StairDlg : CplForm
	{
		 /// <summary>
		 /// Validating runs when focus leaves the box, and the Modified check keeps a plain tab
		 /// through an unchanged field from running the spiral "width" action again. The handler
		 /// never sets e.Cancel, so focus always moves on, whatever the action does with the text.
		 /// The cast means this handler may be wired only to cplTextBox controls; any other sender
		 /// throws InvalidCastException.
		 /// </summary>
		 private void width3_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_spiral_action( "width");
		 }
		 /// <summary>
		 /// Same Modified-gated pattern as the width box, sending the key "rc" to the spiral
		 /// dispatcher.
		 /// </summary>
		 private void rc2_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_spiral_action( "rc");
		 }
		 /// <summary>
		 /// A button click carries no edit state, so "height_pick" is forwarded on every click,
		 /// here to the course dispatcher.
		 /// </summary>
		 private void height3_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "height_pick");
		 }
		 /// <summary>
		 /// Typed height goes to the spiral dispatcher only when the box reports a change.
		 /// </summary>
		 private void height4_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_spiral_action( "height");
		 }
		 /// <summary>
		 /// Radio buttons in this dialog are handled on Click rather than CheckedChanged, so the
		 /// action runs on a user click, including a click on an already selected button, and not
		 /// when code sets Checked. Each option has its own key ("start_is_s" or "start_is_a"), so
		 /// the key alone names the selection.
		 /// </summary>
		 private void start_is_s4_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_spiral_action( "start_is_s");
		 }
		 private void start_is_a4_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_spiral_action( "start_is_a");
		 }
		 /// <summary>
		 /// The end choice mirrors the start choice, with one key per option.
		 /// </summary>
		 private void end_is_s4_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_spiral_action( "end_is_s");
		 }
		 private void end_is_a4_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_spiral_action( "end_is_a");
		 }
		 private void main_course_segm_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "main_course_segm");
		 }
		 /// <summary>
		 /// RowEnter fires whenever a row becomes current, including when the grid first gets
		 /// focus, so it can run without a click. The row index is written to m_curRow before the
		 /// dispatch, so any code that reads m_curRow during the "segm_lst" action sees the row
		 /// just entered, not the one before it. For example, entering the third row sets m_curRow
		 /// to 2 first.
		 /// </summary>
		 private void segm_lst_dgv_RowEnter( object sender, DataGridViewCellEventArgs e)
		 {
			 m_curRow = e.RowIndex;
			 ath_stair_main_course_action( "segm_lst");
		 }
		 private void segm_lst_dgv_Click( object sender, System.EventArgs e)
		 {
		 }
		 /// <summary>
		 /// The pick buttons send "len_pick" and "width_pick" on every click; only the typed fields
		 /// below depend on Modified.
		 /// </summary>
		 private void len_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "len_pick");
		 }
		 private void width_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "width_pick");
		 }
		 /// <summary>
		 /// The typed length uses the key "len", which differs from the pick key "len_pick", so the
		 /// dispatcher can tell typed input from the button.
		 /// </summary>
		 private void len2_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_course_action( "len");
		 }
		 private void width2_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_course_action( "width");
		 }
		 /// <summary>
		 /// "len_a" and "len_i" are the two options of one radio group, each with its own key.
		 /// </summary>
		 private void len_a_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "len_a");
		 }
		 private void len_i_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "len_i");
		 }
		 /// <summary>
		 /// CheckedChanged fires on checking and on unchecking, and also when code sets Checked, so
		 /// "is_hr_left" can be dispatched while the dialog itself updates the box. The key does
		 /// not carry the new state.
		 /// </summary>
		 private void is_hr_left_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "is_hr_left");
		 }
		 /// <summary>
		 /// The left side offers free or wall as separate keys; the right side below mirrors this
		 /// with "_right" keys.
		 /// </summary>
		 private void is_free_left_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "is_free_left");
		 }
		 private void is_wall_left_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "is_wall_left");
		 }
		 private void is_hr_right_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "is_hr_right");
		 }
		 private void is_free_right_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "is_free_right");
		 }
		 private void is_wall_right_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "is_wall_right");
		 }
		 /// <summary>
		 /// The landing checkbox is shared by the course, spindle and spiral layouts, so every
		 /// event reads the current mode from the configuration under "*STAIR*"/"COURSE_MODE" to
		 /// pick the dispatcher. The comparisons are exact and case-sensitive: mode starts empty,
		 /// and any value other than the three listed strings dispatches nothing. For example, with
		 /// COURSE_MODE set to "SPINDLE", "is_landing" goes to the spindle dispatcher.
		 /// </summary>
		 private void main_course_landing_chk_mp_InternalCheckBox_CheckedChanged( object sender, System.EventArgs e)
		 {
			 string mode = "";
			 Main.cfgGet(new object[] { "*STAIR*", "COURSE_MODE" }, ref mode);
			 if (mode == "COURSE")
				 ath_stair_main_course_action( "is_landing");
			 else if (mode == "SPINDLE")
				 ath_stair_main_spindle_action( "is_landing");
			 else if (mode == "SPIRAL")
				 ath_stair_main_spiral_action( "is_landing");
		 }
		 /// <summary>
		 /// Same mode lookup as the checkbox handler, but the button sends "main_course_landing".
		 /// Both handlers need the same branches if a mode is added.
		 /// </summary>
		 private void main_course_landing_chk_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 string mode = "";
			 Main.cfgGet(new object[] { "*STAIR*", "COURSE_MODE" }, ref mode);
			 if (mode == "COURSE")
				 ath_stair_main_course_action( "main_course_landing");
			 else if (mode == "SPINDLE")
				 ath_stair_main_spindle_action( "main_course_landing");
			 else if (mode == "SPIRAL")
				 ath_stair_main_spiral_action( "main_course_landing");
		 }
		 /// <summary>
		 /// The course page's landing grid stores the entered row in m_curRow before dispatching
		 /// "landing_lst". m_curRow is one field shared by every grid, so it holds the index from
		 /// whichever grid last entered a row.
		 /// </summary>
		 private void landing_lst_dgv_RowEnter( object sender, DataGridViewCellEventArgs e)
		 {
			 m_curRow = e.RowIndex;
			 ath_stair_main_course_action( "landing_lst");
		 }
		 private void landing_lst_dgv_Click( object sender, System.EventArgs e)
		 {
		 }
		 /// <summary>
		 /// A checkbox, so this dispatch also follows changes made by code.
		 /// </summary>
		 private void is_divide_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "is_divide");
		 }
		 /// <summary>
		 /// The depth button sends "depth_inp" and the typed box sends "depth": two keys for one
		 /// value. The dist pair below follows the same split.
		 /// </summary>
		 private void depth_inp_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "depth_inp");
		 }
		 private void depth_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_course_action( "depth");
		 }
		 private void dist_inp_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "dist_inp");
		 }
		 private void dist_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_course_action( "dist");
		 }
		 /// <summary>
		 /// Three radio options, one key each, all sent to the course dispatcher on a user click.
		 /// </summary>
		 private void landing_side_s_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "landing_side_s");
		 }
		 private void landing_side_m_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "landing_side_m");
		 }
		 private void landing_side_e_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_course_action( "landing_side_e");
		 }
		 /// <summary>
		 /// The spindle page's landing grid sends the same "landing_lst" key as the course grid,
		 /// but to the spindle dispatcher, so only the dispatcher separates the two lists. It also
		 /// stores m_curRow first.
		 /// </summary>
		 private void landing_lst2_dgv_RowEnter( object sender, DataGridViewCellEventArgs e)
		 {
			 m_curRow = e.RowIndex;
			 ath_stair_main_spindle_action( "landing_lst");
		 }
		 private void landing_lst2_dgv_Click( object sender, System.EventArgs e)
		 {
		 }
		 /// <summary>
		 /// Angle and direction are gated on Modified, like the other text boxes.
		 /// </summary>
		 private void landing_angle_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_spindle_action( "landing_angle");
		 }
		 private void landing_dir_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_spindle_action( "landing_dir");
		 }
		 /// <summary>
		 /// The minus and plus buttons send "landing-" and "landing+" on every click, so each
		 /// repeated click is its own dispatch.
		 /// </summary>
		 private void landing_minus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_spindle_action( "landing-");
		 }
		 private void landing_plus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_spindle_action( "landing+");
		 }
		 /// <summary>
		 /// The spiral page's landing grid follows the same order: it stores m_curRow, then
		 /// dispatches "landing_lst" to the spiral dispatcher.
		 /// </summary>
		 private void landing_lst3_dgv_RowEnter( object sender, DataGridViewCellEventArgs e)
		 {
			 m_curRow = e.RowIndex;
			 ath_stair_main_spiral_action( "landing_lst");
		 }
		 private void landing_lst3_dgv_Click( object sender, System.EventArgs e)
		 {
		 }
		 /// <summary>
		 /// These spiral landing fields reuse the spindle keys "landing_angle", "landing_dir",
		 /// "landing-" and "landing+"; only the dispatcher differs.
		 /// </summary>
		 private void landing_angle2_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_spiral_action( "landing_angle");
		 }
		 private void landing_dir2_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_spiral_action( "landing_dir");
		 }
		 private void landing_minus2_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_spiral_action( "landing-");
		 }
		 private void landing_plus2_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_spiral_action( "landing+");
		 }
		 /// <summary>
		 /// Each symbol radio sends its control name without the "_2_radio" suffix; for example,
		 /// sym_lin_2_radio sends "sym_lin" to the platform dispatcher.
		 /// </summary>
		 private void sym_lin_2_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "sym_lin");
		 }
		 private void sym_p4_2_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "sym_p4");
		 }
		 private void sym_p2_2_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "sym_p2");
		 }
		 private void sym_spindle_2_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "sym_spindle");
		 }
		 private void sym_spiral_2_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "sym_spiral");
		 }
		 private void sym_input_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "sym_input");
		 }
		 /// <summary>
		 /// This "is_landing" goes to the platform dispatcher. It is separate from the landing
		 /// checkbox's "is_landing", which goes to the course, spindle or spiral dispatcher.
		 /// </summary>
		 private void is_wall2_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "is_wall");
		 }
		 private void is_platform2_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "is_platform");
		 }
		 private void is_landing2_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "is_landing");
		 }
		 /// <summary>
		 /// The arr_ radio group has one key per option, like the is_ group above.
		 /// </summary>
		 private void arr_wall_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "arr_wall");
		 }
		 private void arr_platform_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "arr_platform");
		 }
		 private void arr_landing_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "arr_landing");
		 }
		 /// <summary>
		 /// Each platform dimension box sends its control name without the digit and "_tb" suffix
		 /// (dir4_tb sends "dir"), and only when modified.
		 /// </summary>
		 private void dir4_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_platform_action( "dir");
		 }
		 private void width4_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_platform_action( "width");
		 }
		 private void depth4_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_platform_action( "depth");
		 }
		 private void thick_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_platform_action( "thick");
		 }
		 private void dx_depart_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_platform_action( "dx_depart");
		 }
		 private void dx_arrive_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_platform_action( "dx_arrive");
		 }
		 private void floor_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_platform_action( "floor");
		 }
		 private void ceil_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_platform_action( "ceil");
		 }
		 private void wall_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_platform_action( "wall");
		 }
		 /// <summary>
		 /// The stairwell checkbox dispatches on every Checked change, whether from the user or
		 /// from code.
		 /// </summary>
		 private void is_stairwell_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "is_stairwell");
		 }
		 /// <summary>
		 /// "is_lin" also appears on the beam page; the dispatcher decides which page it applies
		 /// to.
		 /// </summary>
		 private void is_lin2_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "is_lin");
		 }
		 private void is_arch2_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_main_platform_action( "is_arch");
		 }
		 private void stairwell_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_main_platform_action( "stairwell");
		 }
		 /// <summary>
		 /// From here the distortion page uses its own dispatcher; the typed radial value is
		 /// forwarded only when changed.
		 /// </summary>
		 private void radial_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_distort_action( "radial");
		 }
		 /// <summary>
		 /// The incision start has a checkbox key and a typed key, and only the typed one is gated
		 /// on Modified.
		 /// </summary>
		 private void is_incision_start_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "is_incision_start");
		 }
		 private void incision_start_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_distort_action( "incision_start");
		 }
		 /// <summary>
		 /// Each of idx0 and idx1 has three buttons for each end. The key encodes the index, the
		 /// end and the operation, for example "idx1_end+" from idx1_end_plus_btn.
		 /// </summary>
		 private void idx0_start_nrm_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx0_start_nrm");
		 }
		 private void idx0_start_plus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx0_start+");
		 }
		 private void idx0_start_minus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx0_start-");
		 }
		 private void idx0_end_nrm_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx0_end_nrm");
		 }
		 private void idx0_end_plus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx0_end+");
		 }
		 private void idx0_end_minus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx0_end-");
		 }
		 /// <summary>
		 /// A checkbox between the idx0 and idx1 groups, dispatched on every change of its state.
		 /// </summary>
		 private void is_2p4_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "is_2p4");
		 }
		 private void idx1_start_nrm_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx1_start_nrm");
		 }
		 private void idx1_start_plus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx1_start+");
		 }
		 private void idx1_start_minus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx1_start-");
		 }
		 private void idx1_end_nrm_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx1_end_nrm");
		 }
		 private void idx1_end_plus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx1_end+");
		 }
		 private void idx1_end_minus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "idx1_end-");
		 }
		 /// <summary>
		 /// The end incision pair mirrors the start pair: a checkbox key and a Modified-gated text
		 /// key.
		 /// </summary>
		 private void is_incision_end_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "is_incision_end");
		 }
		 private void incision_end_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_distort_action( "incision_end");
		 }
		 /// <summary>
		 /// The distortion page's navigation buttons send "first", "prev", "next" and "last". The
		 /// step, beam and output pages send the same four keys to their own dispatchers, so each
		 /// set must stay wired to its own page's dispatcher.
		 /// </summary>
		 private void first5_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "first");
		 }
		 private void prev5_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "prev");
		 }
		 private void next5_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "next");
		 }
		 private void last5_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_distort_action( "last");
		 }
		 /// <summary>
		 /// The step page: a checkbox key plus step-count buttons.
		 /// </summary>
		 private void is_nbr_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_step_action( "is_nbr");
		 }
		 /// <summary>
		 /// The step count uses "step_nbr_plus" and "step_nbr_minus" rather than the "+"/"-" suffix
		 /// used elsewhere. Keys are matched as strings, so the spelling must be exactly what the
		 /// dispatcher expects.
		 /// </summary>
		 private void step_nbr_plus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_step_action( "step_nbr_plus");
		 }
		 private void step_nbr_minus_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_step_action( "step_nbr_minus");
		 }
		 /// <summary>
		 /// The step page's navigation keys, sent to the step dispatcher.
		 /// </summary>
		 private void first_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_step_action( "first");
		 }
		 private void prev_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_step_action( "prev");
		 }
		 private void next_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_step_action( "next");
		 }
		 private void last_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_step_action( "last");
		 }
		 /// <summary>
		 /// Each of the three beam kinds has a checkbox that sends an "is_" key and an inner button
		 /// that sends a "beam_" key.
		 /// </summary>
		 private void beam_cheek_chk_mp_InternalCheckBox_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "is_cheek");
		 }
		 private void beam_cheek_chk_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "beam_cheek");
		 }
		 private void beam_girder_chk_mp_InternalCheckBox_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "is_girder");
		 }
		 private void beam_girder_chk_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "beam_girder");
		 }
		 private void beam_ladder_chk_mp_InternalCheckBox_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "is_ladder");
		 }
		 private void beam_ladder_chk_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "beam_ladder");
		 }
		 /// <summary>
		 /// The beam page's navigation keys, sent to the beam dispatcher.
		 /// </summary>
		 private void first_btn2_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "first");
		 }
		 private void prev_btn2_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "prev");
		 }
		 private void next_btn2_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "next");
		 }
		 private void last_btn2_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "last");
		 }
		 /// <summary>
		 /// The left, counter and right checkboxes each dispatch on checking and on unchecking,
		 /// with no state in the key.
		 /// </summary>
		 private void left_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "left");
		 }
		 private void counter_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "counter");
		 }
		 private void right_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "right");
		 }
		 /// <summary>
		 /// The beam measurement boxes forward only changed text.
		 /// </summary>
		 private void c_top_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_beam_action( "c_top");
		 }
		 private void c_bot_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_beam_action( "c_bot");
		 }
		 /// <summary>
		 /// SelectedIndexChanged also fires when code changes the selection, including clearing it
		 /// to -1. The three combo-and-button sets (suffixes 6, 5 and 4) all send the same
		 /// "depart_style", "depart_edit", "arrive_style" and "arrive_edit" keys, so the key does
		 /// not say which set fired.
		 /// </summary>
		 private void depart_style6_cb_SelectedIndexChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "depart_style");
		 }
		 private void depart_edit6_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "depart_edit");
		 }
		 private void arrive_style6_cb_SelectedIndexChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "arrive_style");
		 }
		 private void arrive_edit6_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "arrive_edit");
		 }
		 /// <summary>
		 /// b_side and b_mid are one radio group, each with its own key.
		 /// </summary>
		 private void b_side_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "b_side");
		 }
		 private void b_mid_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "b_mid");
		 }
		 private void b_left_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_beam_action( "b_left");
		 }
		 private void b_right_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_beam_action( "b_right");
		 }
		 /// <summary>
		 /// The three options of this radio group each send their own "is_" key to the beam
		 /// dispatcher.
		 /// </summary>
		 private void is_lin3_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "is_lin");
		 }
		 private void is_trav3_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "is_trav");
		 }
		 private void is_step3_radio_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "is_step");
		 }
		 private void b_bot_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_beam_action( "b_bot");
		 }
		 /// <summary>
		 /// The second style set sends the same keys as the first.
		 /// </summary>
		 private void depart_style5_cb_SelectedIndexChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "depart_style");
		 }
		 private void depart_edit5_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "depart_edit");
		 }
		 private void arrive_style5_cb_SelectedIndexChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "arrive_style");
		 }
		 private void arrive_edit5_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "arrive_edit");
		 }
		 /// <summary>
		 /// The typed offset is forwarded only when changed.
		 /// </summary>
		 private void off_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_beam_action( "off");
		 }
		 /// <summary>
		 /// The third style set sends the same keys again.
		 /// </summary>
		 private void depart_style4_cb_SelectedIndexChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "depart_style");
		 }
		 private void depart_edit4_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "depart_edit");
		 }
		 private void arrive_style4_cb_SelectedIndexChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "arrive_style");
		 }
		 private void arrive_edit4_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_beam_action( "arrive_edit");
		 }
		 /// <summary>
		 /// On the output page, each section button sends an "output_" key naming the section.
		 /// </summary>
		 private void output_display_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "output_display");
		 }
		 /// <summary>
		 /// The course, beam and rail checkboxes have twins (the "2" controls below) that send the
		 /// same keys to the same dispatcher, so the action cannot tell which one changed.
		 /// </summary>
		 private void is_course_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "is_course");
		 }
		 private void is_beam_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "is_beam");
		 }
		 private void is_rail_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "is_rail");
		 }
		 private void output_ground_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "output_ground");
		 }
		 /// <summary>
		 /// Twins of the checkboxes above, with identical keys.
		 /// </summary>
		 private void is_course2_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "is_course");
		 }
		 private void is_beam2_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "is_beam");
		 }
		 private void is_rail2_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "is_rail");
		 }
		 /// <summary>
		 /// is_step_label_chk2 further down sends the same "is_step_label" key.
		 /// </summary>
		 private void is_step_label_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "is_step_label");
		 }
		 private void ground_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "ground");
		 }
		 private void output_3d_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "output_3d");
		 }
		 /// <summary>
		 /// The 3D button sends "3d".
		 /// </summary>
		 private void dreiD_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "3d");
		 }
		 private void output_proj_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "output_proj");
		 }
		 private void proj_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "proj");
		 }
		 private void output_stepdia_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "output_stepdia");
		 }
		 /// <summary>
		 /// This navigation set and the one below send identical keys to the output dispatcher, so
		 /// the key does not say which set was clicked.
		 /// </summary>
		 private void first3_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "first");
		 }
		 private void prev3_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "prev");
		 }
		 private void next3_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "next");
		 }
		 private void last3_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "last");
		 }
		 private void stepdia_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "stepdia");
		 }
		 private void output_steps_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "output_steps");
		 }
		 private void is_steps_label_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "is_steps_label");
		 }
		 /// <summary>
		 /// Label and dimension checkboxes dispatch on every change, including changes made by
		 /// code.
		 /// </summary>
		 private void is_steps_dim_chk_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "is_steps_dim");
		 }
		 private void steps_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "steps");
		 }
		 private void riser_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "riser");
		 }
		 private void output_beams_mp_InternalButton_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "output_beams");
		 }
		 /// <summary>
		 /// Same key as is_step_label_chk, so the two checkboxes cannot be told apart by key.
		 /// </summary>
		 private void is_step_label_chk2_CheckedChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "is_step_label");
		 }
		 /// <summary>
		 /// The second output navigation set, with the same keys as the first.
		 /// </summary>
		 private void first4_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "first");
		 }
		 private void prev4_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "prev");
		 }
		 private void next4_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "next");
		 }
		 private void last4_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "last");
		 }
		 private void beams_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_output_action( "beams");
		 }
		 /// <summary>
		 /// The admin page sends its keys to its own dispatcher.
		 /// </summary>
		 private void restore_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_admin_action( "restore");
		 }
		 private void save_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_admin_action( "save");
		 }
		 private void object_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_admin_action( "object");
		 }
		 private void reset_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_admin_action( "reset");
		 }
		 /// <summary>
		 /// SelectedIndexChanged fires also when code sets or clears the country selection.
		 /// </summary>
		 private void stair_country_cb_SelectedIndexChanged( object sender, System.EventArgs e)
		 {
			 ath_stair_admin_action( "stair_country");
		 }
		 private void stair_label_edit_btn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_admin_action( "stair_label_edit");
		 }
		 /// <summary>
		 /// The label is forwarded only when the text changed; the edit button above sends its own
		 /// key on every click.
		 /// </summary>
		 private void stair_label_tb_Validating( object sender, System.ComponentModel.CancelEventArgs e)
		 {
			 if (((cplTextBox)sender).Modified)
				 ath_stair_admin_action( "stair_label");
		 }
		 /// <summary>
		 /// The key "stair_order" differs from the control name orderBtn, so a search by control
		 /// name will not find this key.
		 /// </summary>
		 private void orderBtn_Click( object sender, System.EventArgs e)
		 {
			 ath_stair_admin_action( "stair_order");
		 }
	}
}
