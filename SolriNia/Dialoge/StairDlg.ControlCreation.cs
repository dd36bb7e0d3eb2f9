/*
 * Builds the stair dialog's tabbed control tree of collapsible popup groups, suspending layout
 * first, then wiring inputs to Validating and Click handlers before handing off to continuation
 * methods.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Resources;



using SolriNia;
using Ath = SolriNia;
#endregion


namespace SolriNia.Dialoge
{
    public partial class StairDlg : Basics.CplForm
    {

		#region Designer generated code

		/// <summary>
		/// Every control is instantiated up front; InitializeComponentPart2 through Part7, called
		/// at the end, continue configuring them after the preset step popup's location.
		/// </summary>
		private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StairDlg));
            this.obj_label_lbl = new System.Windows.Forms.Label();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.preset_tab = new System.Windows.Forms.TabPage();
            this.cplFlowLayoutForPopup1 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.preset_course_mp = new SolriNia.Controls.CplModalPopup();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.end_is_s_radio = new System.Windows.Forms.RadioButton();
            this.end_is_a_radio = new System.Windows.Forms.RadioButton();
            this.start_is_s_radio = new System.Windows.Forms.RadioButton();
            this.start_is_a_radio = new System.Windows.Forms.RadioButton();
            this.height_lbl = new System.Windows.Forms.Label();
            this.height_tb = new SolriNia.Controls.cplTextBox();
            this.len_lbl = new System.Windows.Forms.Label();
            this.len_tb = new SolriNia.Controls.cplTextBox();
            this.width_lbl = new System.Windows.Forms.Label();
            this.width_tb = new SolriNia.Controls.cplTextBox();
            this.start_lbl = new System.Windows.Forms.Label();
            this.end_lbl = new System.Windows.Forms.Label();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.r_lbl = new System.Windows.Forms.Label();
            this.wl_r_tb = new SolriNia.Controls.cplTextBox();
            this.d_lbl = new System.Windows.Forms.Label();
            this.wl_d_tb = new SolriNia.Controls.cplTextBox();
            this.is_rel_i_radio = new System.Windows.Forms.RadioButton();
            this.is_rel_a_radio = new System.Windows.Forms.RadioButton();
            this.is_rel_hr_chk = new System.Windows.Forms.CheckBox();
            this.preset_step_mp = new SolriNia.Controls.CplModalPopup();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.v_lbl = new System.Windows.Forms.Label();
            this.min_lbl = new System.Windows.Forms.Label();
            this.max_lbl = new System.Windows.Forms.Label();
            this.val_lbl = new System.Windows.Forms.Label();
            this.val_tb = new SolriNia.Controls.cplTextBox();
            this.val_min_tb = new SolriNia.Controls.cplTextBox();
            this.val_max_tb = new SolriNia.Controls.cplTextBox();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.a_lbl = new System.Windows.Forms.Label();
            this.a_tb = new SolriNia.Controls.cplTextBox();
            this.a_min_step_tb = new SolriNia.Controls.cplTextBox();
            this.a_max_tb = new SolriNia.Controls.cplTextBox();
            this.is_a_fix_chk = new System.Windows.Forms.CheckBox();
            this.a_fix_tb = new SolriNia.Controls.cplTextBox();
            this.u_lbl = new System.Windows.Forms.Label();
            this.u_tb = new SolriNia.Controls.cplTextBox();
            this.a_thick_lbl = new System.Windows.Forms.Label();
            this.a_thick_tb = new SolriNia.Controls.cplTextBox();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.s_lbl = new System.Windows.Forms.Label();
            this.s_tb = new SolriNia.Controls.cplTextBox();
            this.s_min_tb = new SolriNia.Controls.cplTextBox();
            this.s_max_tb = new SolriNia.Controls.cplTextBox();
            this.is_thick_chk = new System.Windows.Forms.CheckBox();
            this.s_thick_tb = new SolriNia.Controls.cplTextBox();
            this.is_s_back_radio = new System.Windows.Forms.RadioButton();
            this.is_s_inter_radio = new System.Windows.Forms.RadioButton();
            this.preset_distort_mp = new SolriNia.Controls.CplModalPopup();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.radius_txt_lbl = new System.Windows.Forms.Label();
            this.stairwell_distort_tb = new SolriNia.Controls.cplTextBox();
            this.a_min_distort_lbl = new System.Windows.Forms.Label();
            this.a_min_distort_tb = new SolriNia.Controls.cplTextBox();
            this.gb7 = new System.Windows.Forms.GroupBox();
            this.method_batch_radio = new System.Windows.Forms.RadioButton();
            this.method_trapez_radio = new System.Windows.Forms.RadioButton();
            this.method_angle_radio = new System.Windows.Forms.RadioButton();
            this.method_arc_radio = new System.Windows.Forms.RadioButton();
            this.method_evolute_radio = new System.Windows.Forms.RadioButton();
            this.method_radial_radio = new System.Windows.Forms.RadioButton();
            this.preset_spiral_mp = new SolriNia.Controls.CplModalPopup();
            this.gb8 = new System.Windows.Forms.GroupBox();
            this.right_radio = new System.Windows.Forms.RadioButton();
            this.left_radio = new System.Windows.Forms.RadioButton();
            this.rc_lbl = new System.Windows.Forms.Label();
            this.rc_tb = new SolriNia.Controls.cplTextBox();
            this.a_min_spiral_lbl = new System.Windows.Forms.Label();
            this.a_min_spiral_tb = new SolriNia.Controls.cplTextBox();
            this.ang_lbl = new System.Windows.Forms.Label();
            this.ang_tb = new SolriNia.Controls.cplTextBox();
            this.direction_lbl = new System.Windows.Forms.Label();
            this.preset_platform_mp = new SolriNia.Controls.CplModalPopup();
            this.gb11 = new System.Windows.Forms.GroupBox();
            this.gb11_2 = new System.Windows.Forms.GroupBox();
            this.p_wall_lbl = new System.Windows.Forms.Label();
            this.p_wall_tb = new SolriNia.Controls.cplTextBox();
            this.p_floor_lbl = new System.Windows.Forms.Label();
            this.p_ceil_lbl = new System.Windows.Forms.Label();
            this.p_floor_tb = new SolriNia.Controls.cplTextBox();
            this.p_ceil_tb = new SolriNia.Controls.cplTextBox();
            this.is_wall_radio = new System.Windows.Forms.RadioButton();
            this.is_ceiling_radio = new System.Windows.Forms.RadioButton();
            this.is_landing_radio = new System.Windows.Forms.RadioButton();
            this.gb11_1 = new System.Windows.Forms.GroupBox();
            this.p_thick_lbl = new System.Windows.Forms.Label();
            this.p_dx_lbl = new System.Windows.Forms.Label();
            this.p_thick_tb = new SolriNia.Controls.cplTextBox();
            this.p_dx_tb = new SolriNia.Controls.cplTextBox();
            this.gb9 = new System.Windows.Forms.GroupBox();
            this.is_line_radio = new System.Windows.Forms.RadioButton();
            this.is_arch_radio = new System.Windows.Forms.RadioButton();
            this.stairwell_txt_lbl = new System.Windows.Forms.Label();
            this.stairwell_platform_tb = new SolriNia.Controls.cplTextBox();
            this.gb10 = new System.Windows.Forms.GroupBox();
            this.gb10_2 = new System.Windows.Forms.GroupBox();
            this.f_wall_lbl = new System.Windows.Forms.Label();
            this.f_wall_tb = new SolriNia.Controls.cplTextBox();
            this.f_floor_lbl = new System.Windows.Forms.Label();
            this.f_ceil_lbl = new System.Windows.Forms.Label();
            this.f_floor_tb = new SolriNia.Controls.cplTextBox();
            this.f_ceil_tb = new SolriNia.Controls.cplTextBox();
            this.is_floor_radio = new System.Windows.Forms.RadioButton();
            this.is_platform_radio = new System.Windows.Forms.RadioButton();
            this.is_stair_radio = new System.Windows.Forms.RadioButton();
            this.gb10_1 = new System.Windows.Forms.GroupBox();
            this.f_thick_lbl = new System.Windows.Forms.Label();
            this.f_dx_lbl = new System.Windows.Forms.Label();
            this.f_thick_tb = new SolriNia.Controls.cplTextBox();
            this.f_dx_tb = new SolriNia.Controls.cplTextBox();
            this.preset_string_chk_mp = new SolriNia.Controls.CplModalPopup_Check();
            this.gb12_2 = new System.Windows.Forms.GroupBox();
            this.arrive_lbl = new System.Windows.Forms.Label();
            this.arrive_style_cb = new System.Windows.Forms.ComboBox();
            this.arrive_edit_btn = new System.Windows.Forms.Button();
            this.gb12_1 = new System.Windows.Forms.GroupBox();
            this.depart_lbl = new System.Windows.Forms.Label();
            this.depart_style_cb = new System.Windows.Forms.ComboBox();
            this.depart_edit_btn = new System.Windows.Forms.Button();
            this.gb12 = new System.Windows.Forms.GroupBox();
            this.is_bot_chk = new System.Windows.Forms.CheckBox();
            this.bot_string_tb = new SolriNia.Controls.cplTextBox();
            this.width_string_lbl = new System.Windows.Forms.Label();
            this.width_string_tb = new SolriNia.Controls.cplTextBox();
            this.dist_string_lbl = new System.Windows.Forms.Label();
            this.dist_string_tb = new SolriNia.Controls.cplTextBox();
            this.top_string_lbl = new System.Windows.Forms.Label();
            this.top_string_tb = new SolriNia.Controls.cplTextBox();
            this.preset_girder_chk_mp = new SolriNia.Controls.CplModalPopup_Check();
            this.gb13_2 = new System.Windows.Forms.GroupBox();
            this.arrive_lbl2 = new System.Windows.Forms.Label();
            this.arrive_style2_cb = new System.Windows.Forms.ComboBox();
            this.arrive_edit2_btn = new System.Windows.Forms.Button();
            this.gb13_1 = new System.Windows.Forms.GroupBox();
            this.depart_lbl2 = new System.Windows.Forms.Label();
            this.depart_style2_cb = new System.Windows.Forms.ComboBox();
            this.depart_edit2_btn = new System.Windows.Forms.Button();
            this.gb13 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.is_lin_radio = new System.Windows.Forms.RadioButton();
            this.is_trav_radio = new System.Windows.Forms.RadioButton();
            this.is_step_radio = new System.Windows.Forms.RadioButton();
            this.width_girder_lbl = new System.Windows.Forms.Label();
            this.width_girder_tb = new SolriNia.Controls.cplTextBox();
            this.height_girder_lbl = new System.Windows.Forms.Label();
            this.height_girder_tb = new SolriNia.Controls.cplTextBox();
            this.bot_girder_lbl = new System.Windows.Forms.Label();
            this.bot_girder_tb = new SolriNia.Controls.cplTextBox();
            this.dist_right_txt_lbl = new System.Windows.Forms.Label();
            this.dist_right_tb = new SolriNia.Controls.cplTextBox();
            this.is_side_radio = new System.Windows.Forms.RadioButton();
            this.is_mid_radio = new System.Windows.Forms.RadioButton();
            this.dist_left_txt_lbl = new System.Windows.Forms.Label();
            this.dist_left_tb = new SolriNia.Controls.cplTextBox();
            this.preset_ladder_chk_mp = new SolriNia.Controls.CplModalPopup_Check();
            this.gb14_2 = new System.Windows.Forms.GroupBox();
            this.arrive_lbl3 = new System.Windows.Forms.Label();
            this.arrive_style3_cb = new System.Windows.Forms.ComboBox();
            this.arrive_edit3_btn = new System.Windows.Forms.Button();
            this.gb14_1 = new System.Windows.Forms.GroupBox();
            this.depart_lbl3 = new System.Windows.Forms.Label();
            this.depart_style3_cb = new System.Windows.Forms.ComboBox();
            this.depart_edit3_btn = new System.Windows.Forms.Button();
            this.gb14 = new System.Windows.Forms.GroupBox();
            this.off_ladder_lbl = new System.Windows.Forms.Label();
            this.off_ladder_tb = new SolriNia.Controls.cplTextBox();
            this.width_ladder_lbl = new System.Windows.Forms.Label();
            this.width_ladder_tb = new SolriNia.Controls.cplTextBox();
            this.dist_ladder_lbl = new System.Windows.Forms.Label();
            this.dist_ladder_tb = new SolriNia.Controls.cplTextBox();
            this.height_ladder_lbl = new System.Windows.Forms.Label();
            this.height_ladder_tb = new SolriNia.Controls.cplTextBox();
            this.preset_rail_mp = new SolriNia.Controls.CplModalPopup();
            this.gb15 = new System.Windows.Forms.GroupBox();
            this.gb17 = new System.Windows.Forms.GroupBox();
            this.panel19 = new System.Windows.Forms.Panel();
            this.rel_stair_radio = new System.Windows.Forms.RadioButton();
            this.rel_step_radio = new System.Windows.Forms.RadioButton();
            this.rel_string_radio = new System.Windows.Forms.RadioButton();
            this.rel_lbl = new System.Windows.Forms.Label();
            this.hrd_free_tb = new SolriNia.Controls.cplTextBox();
            this.hrd_free_lbl = new System.Windows.Forms.Label();
            this.free_radio = new System.Windows.Forms.RadioButton();
            this.gb16 = new System.Windows.Forms.GroupBox();
            this.hrd_wall_tb = new SolriNia.Controls.cplTextBox();
            this.hrd_wall_lbl = new System.Windows.Forms.Label();
            this.wall_radio = new System.Windows.Forms.RadioButton();
            this.rail_d_lbl = new System.Windows.Forms.Label();
            this.rail_d_tb = new SolriNia.Controls.cplTextBox();
            this.hr_height_lbl = new System.Windows.Forms.Label();
            this.hr_height_tb = new SolriNia.Controls.cplTextBox();
            this.course_tab = new System.Windows.Forms.TabPage();
            this.cplFlowLayoutForPopup2 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.gb18 = new System.Windows.Forms.GroupBox();
            this.c_lst_dgv = new SolriNia.Controls.CplDataGridView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.add_context_item = new System.Windows.Forms.ToolStripMenuItem();
            this.rem_context_item = new System.Windows.Forms.ToolStripMenuItem();
            this.gb19 = new System.Windows.Forms.GroupBox();
            this.stepnbr_msg_lbl = new System.Windows.Forms.Label();
            this.stepnbr_mod_pb = new System.Windows.Forms.PictureBox();
            this.err_msg_lbl = new System.Windows.Forms.Label();
            this.error_pb = new System.Windows.Forms.PictureBox();
            this.sym_spiral_radio = new System.Windows.Forms.RadioButton();
            this.sym_spindle_radio = new System.Windows.Forms.RadioButton();
            this.sym_p2_radio = new System.Windows.Forms.RadioButton();
            this.sym_p4_radio = new System.Windows.Forms.RadioButton();
            this.sym_lin_radio = new System.Windows.Forms.RadioButton();
            this.main_course_prop_mp = new SolriNia.Controls.CplModalPopup();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.main_spiral_prop_panel = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.start_is_s4_radio = new System.Windows.Forms.RadioButton();
            this.start_is_a4_radio = new System.Windows.Forms.RadioButton();
            this.height3_btn = new System.Windows.Forms.Button();
            this.dir3_lbl = new System.Windows.Forms.Label();
            this.width3_lbl = new System.Windows.Forms.Label();
            this.rc2_lbl = new System.Windows.Forms.Label();
            this.dir3_tb = new SolriNia.Controls.cplTextBox();
            this.width3_tb = new SolriNia.Controls.cplTextBox();
            this.rc2_tb = new SolriNia.Controls.cplTextBox();
            this.height4_tb = new SolriNia.Controls.cplTextBox();
            this.abs3_lbl = new System.Windows.Forms.Label();
            this.h_abs3_lbl = new System.Windows.Forms.Label();
            this.start4_lbl = new System.Windows.Forms.Label();
            this.end4_lbl = new System.Windows.Forms.Label();
            this.end_is_s4_radio = new System.Windows.Forms.RadioButton();
            this.end_is_a4_radio = new System.Windows.Forms.RadioButton();
            this.main_spindle_prop_panel = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.start_is_s3_radio = new System.Windows.Forms.RadioButton();
            this.start_is_a3_radio = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.is_fix_radio = new System.Windows.Forms.RadioButton();
            this.is_over_radio = new System.Windows.Forms.RadioButton();
            this.height2_btn = new System.Windows.Forms.Button();
            this.dir2_lbl = new System.Windows.Forms.Label();
            this.radius_lbl = new System.Windows.Forms.Label();
            this.spd_step_lbl = new System.Windows.Forms.Label();
            this.dir2_tb = new SolriNia.Controls.cplTextBox();
            this.radius_tb = new SolriNia.Controls.cplTextBox();
            this.spd_step_tb = new SolriNia.Controls.cplTextBox();
            this.height3_tb = new SolriNia.Controls.cplTextBox();
            this.abs2_lbl = new System.Windows.Forms.Label();
            this.h_abs2_lbl = new System.Windows.Forms.Label();
            this.step_lbl = new System.Windows.Forms.Label();
            this.start3_lbl = new System.Windows.Forms.Label();
            this.end3_lbl = new System.Windows.Forms.Label();
            this.end_is_s3_radio = new System.Windows.Forms.RadioButton();
            this.end_is_a3_radio = new System.Windows.Forms.RadioButton();
            this.main_course_prop_panel = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.start_is_s2_radio = new System.Windows.Forms.RadioButton();
            this.start_is_a2_radio = new System.Windows.Forms.RadioButton();
            this.dir_lbl = new System.Windows.Forms.Label();
            this.height_btn = new System.Windows.Forms.Button();
            this.dir_tb = new SolriNia.Controls.cplTextBox();
            this.height2_tb = new SolriNia.Controls.cplTextBox();
            this.abs_lbl = new System.Windows.Forms.Label();
            this.h_abs_lbl = new System.Windows.Forms.Label();
            this.start2_lbl = new System.Windows.Forms.Label();
            this.end2_lbl = new System.Windows.Forms.Label();
            this.end_is_s2_radio = new System.Windows.Forms.RadioButton();
            this.end_is_a2_radio = new System.Windows.Forms.RadioButton();
            this.main_course_segm_mp = new SolriNia.Controls.CplModalPopup();
            this.segm_lst_dgv = new SolriNia.Controls.CplDataGridView();
            this.gb21 = new System.Windows.Forms.GroupBox();
            this.gb22 = new System.Windows.Forms.GroupBox();
            this.is_hr_left_chk = new System.Windows.Forms.CheckBox();
            this.is_free_left_radio = new System.Windows.Forms.RadioButton();
            this.is_wall_left_radio = new System.Windows.Forms.RadioButton();
            this.gb23 = new System.Windows.Forms.GroupBox();
            this.is_hr_right_chk = new System.Windows.Forms.CheckBox();
            this.is_free_right_radio = new System.Windows.Forms.RadioButton();
            this.is_wall_right_radio = new System.Windows.Forms.RadioButton();
            this.len_btn = new System.Windows.Forms.Button();
            this.width_btn = new System.Windows.Forms.Button();
            this.len2_tb = new SolriNia.Controls.cplTextBox();
            this.width2_tb = new SolriNia.Controls.cplTextBox();
            this.len_a_radio = new System.Windows.Forms.RadioButton();
            this.len_i_radio = new System.Windows.Forms.RadioButton();
            this.step2_lbl = new System.Windows.Forms.Label();
            this.step_width_lbl = new System.Windows.Forms.Label();
            this.main_course_landing_chk_mp = new SolriNia.Controls.CplModalPopup_Check();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.main_course_landing_panel = new System.Windows.Forms.Panel();
            this.landing_lst_dgv = new SolriNia.Controls.CplDataGridView();
            this.is_divide_chk = new System.Windows.Forms.CheckBox();
            this.depth_inp_btn = new System.Windows.Forms.Button();
            this.depth_tb = new SolriNia.Controls.cplTextBox();
            this.dist_inp_btn = new System.Windows.Forms.Button();
            this.dist_tb = new SolriNia.Controls.cplTextBox();
            this.landing_lbl = new System.Windows.Forms.Label();
            this.landing_side_s_radio = new System.Windows.Forms.RadioButton();
            this.landing_side_m_radio = new System.Windows.Forms.RadioButton();
            this.landing_side_e_radio = new System.Windows.Forms.RadioButton();
            this.main_spindle_landing_panel = new System.Windows.Forms.Panel();
            this.landing_lst2_dgv = new SolriNia.Controls.CplDataGridView();
            this.landing_dir_lbl = new System.Windows.Forms.Label();
            this.landing_angle_lbl = new System.Windows.Forms.Label();
            this.landing_angle_tb = new SolriNia.Controls.cplTextBox();
            this.landing_dir_tb = new SolriNia.Controls.cplTextBox();
            this.landing_minus_btn = new System.Windows.Forms.Button();
            this.landing_plus_btn = new System.Windows.Forms.Button();
            this.height4_lbl = new System.Windows.Forms.Label();
            this.main_spiral_landing_panel = new System.Windows.Forms.Panel();
            this.landing_lst3_dgv = new SolriNia.Controls.CplDataGridView();
            this.landing_dir2_lbl = new System.Windows.Forms.Label();
            this.landing_angle2_lbl = new System.Windows.Forms.Label();
            this.landing_angle2_tb = new SolriNia.Controls.cplTextBox();
            this.landing_dir2_tb = new SolriNia.Controls.cplTextBox();
            this.landing_minus2_btn = new System.Windows.Forms.Button();
            this.landing_plus2_btn = new System.Windows.Forms.Button();
            this.height5_lbl = new System.Windows.Forms.Label();
            this.main_platform_panel = new System.Windows.Forms.Panel();
            this.gb24 = new System.Windows.Forms.GroupBox();
            this.gb28 = new System.Windows.Forms.GroupBox();
            this.is_stairwell_chk = new System.Windows.Forms.CheckBox();
            this.stairwell_txt2_lbl = new System.Windows.Forms.Label();
            this.stairwell_tb = new SolriNia.Controls.cplTextBox();
            this.is_lin2_radio = new System.Windows.Forms.RadioButton();
            this.is_arch2_radio = new System.Windows.Forms.RadioButton();
            this.dir4_lbl = new System.Windows.Forms.Label();
            this.width4_lbl = new System.Windows.Forms.Label();
            this.depth4_lbl = new System.Windows.Forms.Label();
            this.dir4_tb = new SolriNia.Controls.cplTextBox();
            this.width4_tb = new SolriNia.Controls.cplTextBox();
            this.depth4_tb = new SolriNia.Controls.cplTextBox();
            this.gb26 = new System.Windows.Forms.GroupBox();
            this.thick_lbl = new System.Windows.Forms.Label();
            this.dx_depart_lbl = new System.Windows.Forms.Label();
            this.dx_arrive_lbl = new System.Windows.Forms.Label();
            this.thick_tb = new SolriNia.Controls.cplTextBox();
            this.dx_depart_tb = new SolriNia.Controls.cplTextBox();
            this.dx_arrive_tb = new SolriNia.Controls.cplTextBox();
            this.gb27 = new System.Windows.Forms.GroupBox();
            this.floor_lbl = new System.Windows.Forms.Label();
            this.ceil_lbl = new System.Windows.Forms.Label();
            this.wall_lbl = new System.Windows.Forms.Label();
            this.floor_tb = new SolriNia.Controls.cplTextBox();
            this.ceil_tb = new SolriNia.Controls.cplTextBox();
            this.wall_tb = new SolriNia.Controls.cplTextBox();
            this.gb20 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.arr_wall_radio = new System.Windows.Forms.RadioButton();
            this.arr_landing_radio = new System.Windows.Forms.RadioButton();
            this.arr_platform_radio = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.is_wall2_radio = new System.Windows.Forms.RadioButton();
            this.is_landing2_radio = new System.Windows.Forms.RadioButton();
            this.is_platform2_radio = new System.Windows.Forms.RadioButton();
            this.sym_input_radio = new System.Windows.Forms.RadioButton();
            this.sym_spiral_2_radio = new System.Windows.Forms.RadioButton();
            this.sym_spindle_2_radio = new System.Windows.Forms.RadioButton();
            this.sym_p2_2_radio = new System.Windows.Forms.RadioButton();
            this.sym_p4_2_radio = new System.Windows.Forms.RadioButton();
            this.sym_lin_2_radio = new System.Windows.Forms.RadioButton();
            this.distort_tab = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.first5_btn = new System.Windows.Forms.Button();
            this.prev5_btn = new System.Windows.Forms.Button();
            this.next5_btn = new System.Windows.Forms.Button();
            this.last5_btn = new System.Windows.Forms.Button();
            this.gb41 = new System.Windows.Forms.GroupBox();
            this.is_incision_end_chk = new System.Windows.Forms.CheckBox();
            this.incision_end_tb = new SolriNia.Controls.cplTextBox();
            this.gb43 = new System.Windows.Forms.GroupBox();
            this.idx1_end_minus_btn = new System.Windows.Forms.Button();
            this.idx1_end_plus_btn = new System.Windows.Forms.Button();
            this.lbl_end2 = new System.Windows.Forms.Label();
            this.idx1_end_nrm_btn = new System.Windows.Forms.Button();
            this.idx1_start_minus_btn = new System.Windows.Forms.Button();
            this.idx1_start_plus_btn = new System.Windows.Forms.Button();
            this.lbl_start2 = new System.Windows.Forms.Label();
            this.idx1_start_nrm_btn = new System.Windows.Forms.Button();
            this.is_2p4_chk = new System.Windows.Forms.CheckBox();
            this.gb42 = new System.Windows.Forms.GroupBox();
            this.idx0_end_minus_btn = new System.Windows.Forms.Button();
            this.idx0_end_plus_btn = new System.Windows.Forms.Button();
            this.lbl_end = new System.Windows.Forms.Label();
            this.idx0_end_nrm_btn = new System.Windows.Forms.Button();
            this.idx0_start_minus_btn = new System.Windows.Forms.Button();
            this.idx0_start_plus_btn = new System.Windows.Forms.Button();
            this.lbl_start = new System.Windows.Forms.Label();
            this.idx0_start_nrm_btn = new System.Windows.Forms.Button();
            this.is_incision_start_chk = new System.Windows.Forms.CheckBox();
            this.incision_start_tb = new SolriNia.Controls.cplTextBox();
            this.gb40 = new System.Windows.Forms.GroupBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.a_min_distort_lbl2 = new System.Windows.Forms.Label();
            this.a_min_lbl = new System.Windows.Forms.Label();
            this.radial_lbl = new System.Windows.Forms.Label();
            this.radial_tb = new SolriNia.Controls.cplTextBox();
            this.step_tab = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.first_btn = new System.Windows.Forms.Button();
            this.prev_btn = new System.Windows.Forms.Button();
            this.next_btn = new System.Windows.Forms.Button();
            this.last_btn = new System.Windows.Forms.Button();
            this.gb45 = new System.Windows.Forms.GroupBox();
            this.is_nbr_chk = new System.Windows.Forms.CheckBox();
            this.step_nbr_plus_btn = new System.Windows.Forms.Button();
            this.step_nbr_minus_btn = new System.Windows.Forms.Button();
            this.gb44 = new System.Windows.Forms.GroupBox();
            this.sm_max_lbl = new System.Windows.Forms.Label();
            this.a_max_lbl = new System.Windows.Forms.Label();
            this.s_max_lbl = new System.Windows.Forms.Label();
            this.lbl14 = new System.Windows.Forms.Label();
            this.sm_min_lbl = new System.Windows.Forms.Label();
            this.a_min_lbl2 = new System.Windows.Forms.Label();
            this.s_min_lbl = new System.Windows.Forms.Label();
            this.lbl13 = new System.Windows.Forms.Label();
            this.incl0_lbl = new System.Windows.Forms.Label();
            this.gs0_lbl = new System.Windows.Forms.Label();
            this.bq0_lbl = new System.Windows.Forms.Label();
            this.sm0_lbl = new System.Windows.Forms.Label();
            this.a0_lbl = new System.Windows.Forms.Label();
            this.s0_lbl = new System.Windows.Forms.Label();
            this.gs_warn_pb = new System.Windows.Forms.PictureBox();
            this.bq_warn_pb = new System.Windows.Forms.PictureBox();
            this.sm_warn_pb = new System.Windows.Forms.PictureBox();
            this.in_warn_pb = new System.Windows.Forms.PictureBox();
            this.a_warn_pb = new System.Windows.Forms.PictureBox();
            this.s_warn_pb = new System.Windows.Forms.PictureBox();
            this.incl_lbl = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.gs_lbl = new System.Windows.Forms.Label();
            this.bq_lbl = new System.Windows.Forms.Label();
            this.lbl12 = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.sm_lbl = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.na_lbl = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.ns_lbl = new System.Windows.Forms.Label();
            this.a_lbl2 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.s_lbl2 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.len_lbl2 = new System.Windows.Forms.Label();
            this.y_lbl = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.beam_tab = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.first_btn2 = new System.Windows.Forms.Button();
            this.prev_btn2 = new System.Windows.Forms.Button();
            this.next_btn2 = new System.Windows.Forms.Button();
            this.last_btn2 = new System.Windows.Forms.Button();
            this.cplFlowLayoutForPopup3 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.beam_cheek_chk_mp = new SolriNia.Controls.CplModalPopup_Check();
            this.gb48 = new System.Windows.Forms.GroupBox();
            this.arrive6_lbl = new System.Windows.Forms.Label();
            this.arrive_style6_cb = new System.Windows.Forms.ComboBox();
            this.arrive_edit6_btn = new System.Windows.Forms.Button();
            this.gb47 = new System.Windows.Forms.GroupBox();
            this.depart6_lbl = new System.Windows.Forms.Label();
            this.depart_style6_cb = new System.Windows.Forms.ComboBox();
            this.depart_edit6_btn = new System.Windows.Forms.Button();
            this.gb46 = new System.Windows.Forms.GroupBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.c_dist_lbl = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.c_width_lbl = new System.Windows.Forms.Label();
            this.left_chk = new System.Windows.Forms.CheckBox();
            this.counter_chk = new System.Windows.Forms.CheckBox();
            this.right_chk = new System.Windows.Forms.CheckBox();
            this.lbl15 = new System.Windows.Forms.Label();
            this.lbl16 = new System.Windows.Forms.Label();
            this.c_top_lbl = new System.Windows.Forms.Label();
            this.bot_txt_lbl = new System.Windows.Forms.Label();
            this.c_top_tb = new SolriNia.Controls.cplTextBox();
            this.c_bot_tb = new SolriNia.Controls.cplTextBox();
            this.beam_girder_chk_mp = new SolriNia.Controls.CplModalPopup_Check();
            this.gb51 = new System.Windows.Forms.GroupBox();
            this.arrive5_lbl = new System.Windows.Forms.Label();
            this.arrive_style5_cb = new System.Windows.Forms.ComboBox();
            this.arrive_edit5_btn = new System.Windows.Forms.Button();
            this.gb50 = new System.Windows.Forms.GroupBox();
            this.depart5_lbl = new System.Windows.Forms.Label();
            this.depart_style5_cb = new System.Windows.Forms.ComboBox();
            this.depart_edit5_btn = new System.Windows.Forms.Button();
            this.gb49 = new System.Windows.Forms.GroupBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.b_height_lbl = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.b_width_lbl = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.is_lin3_radio = new System.Windows.Forms.RadioButton();
            this.is_step3_radio = new System.Windows.Forms.RadioButton();
            this.is_trav3_radio = new System.Windows.Forms.RadioButton();
            this.b_side_radio = new System.Windows.Forms.RadioButton();
            this.b_mid_radio = new System.Windows.Forms.RadioButton();
            this.dist_left_txt_lbl2 = new System.Windows.Forms.Label();
            this.dist_right_txt_lbl2 = new System.Windows.Forms.Label();
            this.lbl17 = new System.Windows.Forms.Label();
            this.b_left_tb = new SolriNia.Controls.cplTextBox();
            this.b_right_tb = new SolriNia.Controls.cplTextBox();
            this.b_bot_lbl = new System.Windows.Forms.Label();
            this.lbl18 = new System.Windows.Forms.Label();
            this.b_bot_tb = new SolriNia.Controls.cplTextBox();
            this.beam_ladder_chk_mp = new SolriNia.Controls.CplModalPopup_Check();
            this.gb54 = new System.Windows.Forms.GroupBox();
            this.arrive4_lbl = new System.Windows.Forms.Label();
            this.arrive_style4_cb = new System.Windows.Forms.ComboBox();
            this.arrive_edit4_btn = new System.Windows.Forms.Button();
            this.gb53 = new System.Windows.Forms.GroupBox();
            this.depart4_lbl = new System.Windows.Forms.Label();
            this.depart_style4_cb = new System.Windows.Forms.ComboBox();
            this.depart_edit4_btn = new System.Windows.Forms.Button();
            this.gb52 = new System.Windows.Forms.GroupBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.l_dist_lbl = new System.Windows.Forms.Label();
            this.lbl19_1 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.l_height_lbl = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.l_width_lbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl20 = new System.Windows.Forms.Label();
            this.off_lbl = new System.Windows.Forms.Label();
            this.off_tb = new SolriNia.Controls.cplTextBox();
            this.output_tab = new System.Windows.Forms.TabPage();
            this.cplFlowLayoutForPopup4 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.output_display_mp = new SolriNia.Controls.CplModalPopup();
            this.gb55 = new System.Windows.Forms.GroupBox();
            this.is_course_chk = new System.Windows.Forms.CheckBox();
            this.is_beam_chk = new System.Windows.Forms.CheckBox();
            this.is_rail_chk = new System.Windows.Forms.CheckBox();
            this.output_ground_mp = new SolriNia.Controls.CplModalPopup();
            this.gb56 = new System.Windows.Forms.GroupBox();
            this.is_course2_chk = new System.Windows.Forms.CheckBox();
            this.is_beam2_chk = new System.Windows.Forms.CheckBox();
            this.is_rail2_chk = new System.Windows.Forms.CheckBox();
            this.gb57 = new System.Windows.Forms.GroupBox();
            this.is_step_label_chk = new System.Windows.Forms.CheckBox();
            this.ground_btn = new System.Windows.Forms.Button();
            this.output_3d_mp = new SolriNia.Controls.CplModalPopup();
            this.dreiD_btn = new System.Windows.Forms.Button();
            this.output_proj_mp = new SolriNia.Controls.CplModalPopup();
            this.proj_btn = new System.Windows.Forms.Button();
            this.output_stepdia_mp = new SolriNia.Controls.CplModalPopup();
            this.label7 = new System.Windows.Forms.Label();
            this.stepdia_btn = new System.Windows.Forms.Button();
            this.first3_btn = new System.Windows.Forms.Button();
            this.prev3_btn = new System.Windows.Forms.Button();
            this.next3_btn = new System.Windows.Forms.Button();
            this.last3_btn = new System.Windows.Forms.Button();
            this.output_steps_mp = new SolriNia.Controls.CplModalPopup();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.is_steps_dim_chk = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.is_steps_label_chk = new System.Windows.Forms.CheckBox();
            this.riser_btn = new System.Windows.Forms.Button();
            this.steps_btn = new System.Windows.Forms.Button();
            this.output_beams_mp = new SolriNia.Controls.CplModalPopup();
            this.gb58 = new System.Windows.Forms.GroupBox();
            this.is_step_label_chk2 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.beams_btn = new System.Windows.Forms.Button();
            this.first4_btn = new System.Windows.Forms.Button();
            this.prev4_btn = new System.Windows.Forms.Button();
            this.next4_btn = new System.Windows.Forms.Button();
            this.last4_btn = new System.Windows.Forms.Button();
            this.admin_tab = new System.Windows.Forms.TabPage();
            this.orderBtn = new System.Windows.Forms.Button();
            this.gb_prop = new System.Windows.Forms.GroupBox();
            this.folder_lbl = new System.Windows.Forms.Label();
            this.name_lbl = new SolriNia.Controls.CplNameLabel();
            this.label_lbl = new System.Windows.Forms.Label();
            this.prodsys_lbl = new SolriNia.Controls.CplProdSysLabel();
            this.stair_country_cb = new SolriNia.Controls.CplCountryComboBox();
            this.stair_label_edit_btn = new SolriNia.Controls.CplLabelEditButton();
            this.stair_label_tb = new SolriNia.Controls.CplLabelTextBox();
            this.lbl100 = new System.Windows.Forms.Label();
            this.order_lbl = new System.Windows.Forms.Label();
            this.reset_btn = new System.Windows.Forms.Button();
            this.object_btn = new System.Windows.Forms.Button();
            this.save_btn = new System.Windows.Forms.Button();
            this.restore_btn = new System.Windows.Forms.Button();
            this.view_NW_radio = new System.Windows.Forms.RadioButton();
            this.view_NE_radio = new System.Windows.Forms.RadioButton();
            this.img_dp = new SolriNia.Controls.CplDisplayImage();
            this.view0_radio = new System.Windows.Forms.RadioButton();
            this.view_SE_radio = new System.Windows.Forms.RadioButton();
            this.view_E_radio = new System.Windows.Forms.RadioButton();
            this.view_S_radio = new System.Windows.Forms.RadioButton();
            this.view_N_radio = new System.Windows.Forms.RadioButton();
            this.view_SW_radio = new System.Windows.Forms.RadioButton();
            this.view_W_radio = new System.Windows.Forms.RadioButton();
            this.view_CS_radio = new System.Windows.Forms.RadioButton();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.preset_tab.SuspendLayout();
            this.cplFlowLayoutForPopup1.SuspendLayout();
            this.preset_course_mp.InternalGroupBox.SuspendLayout();
            this.preset_course_mp.SuspendLayout();
            this.gb1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.preset_step_mp.InternalGroupBox.SuspendLayout();
            this.preset_step_mp.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb5.SuspendLayout();
            this.preset_distort_mp.InternalGroupBox.SuspendLayout();
            this.preset_distort_mp.SuspendLayout();
            this.gb6.SuspendLayout();
            this.gb7.SuspendLayout();
            this.preset_spiral_mp.InternalGroupBox.SuspendLayout();
            this.preset_spiral_mp.SuspendLayout();
            this.gb8.SuspendLayout();
            this.preset_platform_mp.InternalGroupBox.SuspendLayout();
            this.preset_platform_mp.SuspendLayout();
            this.gb11.SuspendLayout();
            this.gb11_2.SuspendLayout();
            this.gb11_1.SuspendLayout();
            this.gb9.SuspendLayout();
            this.gb10.SuspendLayout();
            this.gb10_2.SuspendLayout();
            this.gb10_1.SuspendLayout();
            this.preset_string_chk_mp.InternalGroupBox.SuspendLayout();
            this.preset_string_chk_mp.SuspendLayout();
            this.gb12_2.SuspendLayout();
            this.gb12_1.SuspendLayout();
            this.gb12.SuspendLayout();
            this.preset_girder_chk_mp.InternalGroupBox.SuspendLayout();
            this.preset_girder_chk_mp.SuspendLayout();
            this.gb13_2.SuspendLayout();
            this.gb13_1.SuspendLayout();
            this.gb13.SuspendLayout();
            this.panel2.SuspendLayout();
            this.preset_ladder_chk_mp.InternalGroupBox.SuspendLayout();
            this.preset_ladder_chk_mp.SuspendLayout();
            this.gb14_2.SuspendLayout();
            this.gb14_1.SuspendLayout();
            this.gb14.SuspendLayout();
            this.preset_rail_mp.InternalGroupBox.SuspendLayout();
            this.preset_rail_mp.SuspendLayout();
            this.gb15.SuspendLayout();
            this.gb17.SuspendLayout();
            this.panel19.SuspendLayout();
            this.gb16.SuspendLayout();
            this.course_tab.SuspendLayout();
            this.cplFlowLayoutForPopup2.SuspendLayout();
            this.gb18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_lst_dgv)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.gb19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepnbr_mod_pb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).BeginInit();
            this.main_course_prop_mp.InternalGroupBox.SuspendLayout();
            this.main_course_prop_mp.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.main_spiral_prop_panel.SuspendLayout();
            this.panel7.SuspendLayout();
            this.main_spindle_prop_panel.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.main_course_prop_panel.SuspendLayout();
            this.panel8.SuspendLayout();
            this.main_course_segm_mp.InternalGroupBox.SuspendLayout();
            this.main_course_segm_mp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.segm_lst_dgv)).BeginInit();
            this.gb21.SuspendLayout();
            this.gb22.SuspendLayout();
            this.gb23.SuspendLayout();
            this.main_course_landing_chk_mp.InternalGroupBox.SuspendLayout();
            this.main_course_landing_chk_mp.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.main_course_landing_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.landing_lst_dgv)).BeginInit();
            this.main_spindle_landing_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.landing_lst2_dgv)).BeginInit();
            this.main_spiral_landing_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.landing_lst3_dgv)).BeginInit();
            this.main_platform_panel.SuspendLayout();
            this.gb24.SuspendLayout();
            this.gb28.SuspendLayout();
            this.gb26.SuspendLayout();
            this.gb27.SuspendLayout();
            this.gb20.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.distort_tab.SuspendLayout();
            this.gb41.SuspendLayout();
            this.gb43.SuspendLayout();
            this.gb42.SuspendLayout();
            this.gb40.SuspendLayout();
            this.panel11.SuspendLayout();
            this.step_tab.SuspendLayout();
            this.gb45.SuspendLayout();
            this.gb44.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gs_warn_pb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bq_warn_pb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sm_warn_pb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.in_warn_pb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.a_warn_pb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s_warn_pb)).BeginInit();
            this.beam_tab.SuspendLayout();
            this.cplFlowLayoutForPopup3.SuspendLayout();
            this.beam_cheek_chk_mp.InternalGroupBox.SuspendLayout();
            this.beam_cheek_chk_mp.SuspendLayout();
            this.gb48.SuspendLayout();
            this.gb47.SuspendLayout();
            this.gb46.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.beam_girder_chk_mp.InternalGroupBox.SuspendLayout();
            this.beam_girder_chk_mp.SuspendLayout();
            this.gb51.SuspendLayout();
            this.gb50.SuspendLayout();
            this.gb49.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel3.SuspendLayout();
            this.beam_ladder_chk_mp.InternalGroupBox.SuspendLayout();
            this.beam_ladder_chk_mp.SuspendLayout();
            this.gb54.SuspendLayout();
            this.gb53.SuspendLayout();
            this.gb52.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            this.output_tab.SuspendLayout();
            this.cplFlowLayoutForPopup4.SuspendLayout();
            this.output_display_mp.InternalGroupBox.SuspendLayout();
            this.output_display_mp.SuspendLayout();
            this.gb55.SuspendLayout();
            this.output_ground_mp.InternalGroupBox.SuspendLayout();
            this.output_ground_mp.SuspendLayout();
            this.gb56.SuspendLayout();
            this.gb57.SuspendLayout();
            this.output_3d_mp.InternalGroupBox.SuspendLayout();
            this.output_3d_mp.SuspendLayout();
            this.output_proj_mp.InternalGroupBox.SuspendLayout();
            this.output_proj_mp.SuspendLayout();
            this.output_stepdia_mp.InternalGroupBox.SuspendLayout();
            this.output_stepdia_mp.SuspendLayout();
            this.output_steps_mp.InternalGroupBox.SuspendLayout();
            this.output_steps_mp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.output_beams_mp.InternalGroupBox.SuspendLayout();
            this.output_beams_mp.SuspendLayout();
            this.gb58.SuspendLayout();
            this.admin_tab.SuspendLayout();
            this.gb_prop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_dp)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(919, 748);
            this.panel4.TabIndex = 0;
            // 
            // obj_label_lbl
            // 
            this.obj_label_lbl.AutoSize = true;
            this.obj_label_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.obj_label_lbl.Location = new System.Drawing.Point(12, 9);
            this.obj_label_lbl.Name = "obj_label_lbl";
            this.obj_label_lbl.Size = new System.Drawing.Size(32, 16);
            this.obj_label_lbl.TabIndex = 22;
            this.obj_label_lbl.Text = "XXX";
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.preset_tab);
            this.TabCtrl.Controls.Add(this.course_tab);
            this.TabCtrl.Controls.Add(this.distort_tab);
            this.TabCtrl.Controls.Add(this.step_tab);
            this.TabCtrl.Controls.Add(this.beam_tab);
            this.TabCtrl.Controls.Add(this.output_tab);
            this.TabCtrl.Controls.Add(this.admin_tab);
            this.TabCtrl.Location = new System.Drawing.Point(620, 9);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(529, 733);
            this.TabCtrl.TabIndex = 23;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // preset_tab
            // 
            this.preset_tab.Controls.Add(this.cplFlowLayoutForPopup1);
            this.preset_tab.Location = new System.Drawing.Point(4, 22);
            this.preset_tab.Name = "preset_tab";
            this.preset_tab.Padding = new System.Windows.Forms.Padding(3);
            this.preset_tab.Size = new System.Drawing.Size(521, 707);
            this.preset_tab.TabIndex = 0;
            this.preset_tab.Text = "Vorgaben";
            this.preset_tab.UseVisualStyleBackColor = true;
            // 
            // cplFlowLayoutForPopup1
            // 
            this.cplFlowLayoutForPopup1.BackColor = System.Drawing.Color.Transparent;
            this.cplFlowLayoutForPopup1.Controls.Add(this.preset_course_mp);
            this.cplFlowLayoutForPopup1.Controls.Add(this.preset_step_mp);
            this.cplFlowLayoutForPopup1.Controls.Add(this.preset_distort_mp);
            this.cplFlowLayoutForPopup1.Controls.Add(this.preset_spiral_mp);
            this.cplFlowLayoutForPopup1.Controls.Add(this.preset_platform_mp);
            this.cplFlowLayoutForPopup1.Controls.Add(this.preset_string_chk_mp);
            this.cplFlowLayoutForPopup1.Controls.Add(this.preset_girder_chk_mp);
            this.cplFlowLayoutForPopup1.Controls.Add(this.preset_ladder_chk_mp);
            this.cplFlowLayoutForPopup1.Controls.Add(this.preset_rail_mp);
            this.cplFlowLayoutForPopup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.cplFlowLayoutForPopup1.Location = new System.Drawing.Point(3, 3);
            this.cplFlowLayoutForPopup1.Name = "cplFlowLayoutForPopup1";
            this.cplFlowLayoutForPopup1.Size = new System.Drawing.Size(2478, 704);
            this.cplFlowLayoutForPopup1.TabIndex = 0;
            // 
            // preset_course_mp
            // 
            this.preset_course_mp.AutoSize = true;
            this.preset_course_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.preset_course_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // preset_course_mp.InternalButton
            // 
            this.preset_course_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_course_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("preset_course_mp.InternalButton.Image")));
            this.preset_course_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.preset_course_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.preset_course_mp.InternalButton.Name = "InternalButton";
            this.preset_course_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.preset_course_mp.InternalButton.TabIndex = 0;
            this.preset_course_mp.InternalButton.Tag = "preset_course_mp.InternalButton";
            this.preset_course_mp.InternalButton.Text = "Treppenlauf";
            this.preset_course_mp.InternalButton.UseVisualStyleBackColor = true;
            this.preset_course_mp.InternalButton.Click += new System.EventHandler(this.preset_course_mp_InternalButton_Click);
            // 
            // preset_course_mp.InternalGroupBox
            // 
            this.preset_course_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_course_mp.InternalGroupBox.Controls.Add(this.gb1);
            this.preset_course_mp.InternalGroupBox.Controls.Add(this.gb2);
            this.preset_course_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.preset_course_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.preset_course_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.preset_course_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 256);
            this.preset_course_mp.InternalGroupBox.TabIndex = 1;
            this.preset_course_mp.InternalGroupBox.TabStop = false;
            this.preset_course_mp.InternalGroupBox.Visible = false;
            this.preset_course_mp.Location = new System.Drawing.Point(3, 3);
            this.preset_course_mp.Name = "preset_course_mp";
            this.preset_course_mp.Size = new System.Drawing.Size(504, 285);
            this.preset_course_mp.TabIndex = 0;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.panel1);
            this.gb1.Controls.Add(this.start_is_s_radio);
            this.gb1.Controls.Add(this.start_is_a_radio);
            this.gb1.Controls.Add(this.height_lbl);
            this.gb1.Controls.Add(this.height_tb);
            this.gb1.Controls.Add(this.len_lbl);
            this.gb1.Controls.Add(this.len_tb);
            this.gb1.Controls.Add(this.width_lbl);
            this.gb1.Controls.Add(this.width_tb);
            this.gb1.Controls.Add(this.start_lbl);
            this.gb1.Controls.Add(this.end_lbl);
            this.gb1.Location = new System.Drawing.Point(14, 15);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(474, 147);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "Grunddaten";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.end_is_s_radio);
            this.panel1.Controls.Add(this.end_is_a_radio);
            this.panel1.Location = new System.Drawing.Point(138, 117);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(322, 25);
            this.panel1.TabIndex = 12;
            // 
            // end_is_s_radio
            // 
            this.end_is_s_radio.AutoSize = true;
            this.end_is_s_radio.Location = new System.Drawing.Point(7, 3);
            this.end_is_s_radio.Name = "end_is_s_radio";
            this.end_is_s_radio.Size = new System.Drawing.Size(67, 17);
            this.end_is_s_radio.TabIndex = 10;
            this.end_is_s_radio.TabStop = true;
            this.end_is_s_radio.Text = "Steigung";
            this.end_is_s_radio.UseVisualStyleBackColor = true;
            this.end_is_s_radio.Click += new System.EventHandler(this.end_is_s_radio_Click);
            // 
            // end_is_a_radio
            // 
            this.end_is_a_radio.AutoSize = true;
            this.end_is_a_radio.Location = new System.Drawing.Point(136, 3);
            this.end_is_a_radio.Name = "end_is_a_radio";
            this.end_is_a_radio.Size = new System.Drawing.Size(55, 17);
            this.end_is_a_radio.TabIndex = 11;
            this.end_is_a_radio.TabStop = true;
            this.end_is_a_radio.Text = "Auftritt";
            this.end_is_a_radio.UseVisualStyleBackColor = true;
            this.end_is_a_radio.Click += new System.EventHandler(this.end_is_a_radio_Click);
            // 
            // start_is_s_radio
            // 
            this.start_is_s_radio.AutoSize = true;
            this.start_is_s_radio.Location = new System.Drawing.Point(146, 97);
            this.start_is_s_radio.Name = "start_is_s_radio";
            this.start_is_s_radio.Size = new System.Drawing.Size(67, 17);
            this.start_is_s_radio.TabIndex = 7;
            this.start_is_s_radio.TabStop = true;
            this.start_is_s_radio.Text = "Steigung";
            this.start_is_s_radio.UseVisualStyleBackColor = true;
            this.start_is_s_radio.Click += new System.EventHandler(this.start_is_s_radio_Click);
            // 
            // start_is_a_radio
            // 
            this.start_is_a_radio.AutoSize = true;
            this.start_is_a_radio.Location = new System.Drawing.Point(275, 97);
            this.start_is_a_radio.Name = "start_is_a_radio";
            this.start_is_a_radio.Size = new System.Drawing.Size(55, 17);
            this.start_is_a_radio.TabIndex = 8;
            this.start_is_a_radio.TabStop = true;
            this.start_is_a_radio.Text = "Auftritt";
            this.start_is_a_radio.UseVisualStyleBackColor = true;
            this.start_is_a_radio.Click += new System.EventHandler(this.start_is_a_radio_Click);
            // 
            // height_lbl
            // 
            this.height_lbl.AutoSize = true;
            this.height_lbl.Location = new System.Drawing.Point(6, 22);
            this.height_lbl.Name = "height_lbl";
            this.height_lbl.Size = new System.Drawing.Size(79, 13);
            this.height_lbl.TabIndex = 0;
            this.height_lbl.Text = "Höhendifferenz";
            // 
            // height_tb
            // 
            this.height_tb.Location = new System.Drawing.Point(146, 19);
            this.height_tb.Name = "height_tb";
            this.height_tb.Size = new System.Drawing.Size(81, 20);
            this.height_tb.TabIndex = 1;
            this.height_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.height_tb.Validating += new System.ComponentModel.CancelEventHandler(this.height_tb_Validating);
            // 
            // len_lbl
            // 
            this.len_lbl.AutoSize = true;
            this.len_lbl.Location = new System.Drawing.Point(6, 48);
            this.len_lbl.Name = "len_lbl";
            this.len_lbl.Size = new System.Drawing.Size(73, 13);
            this.len_lbl.TabIndex = 2;
            this.len_lbl.Text = "Treppenlänge";
            // 
            // len_tb
            // 
            this.len_tb.Location = new System.Drawing.Point(146, 45);
            this.len_tb.Name = "len_tb";
            this.len_tb.Size = new System.Drawing.Size(81, 20);
            this.len_tb.TabIndex = 3;
            this.len_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.len_tb.Validating += new System.ComponentModel.CancelEventHandler(this.len_tb_Validating);
            // 
            // width_lbl
            // 
            this.width_lbl.AutoSize = true;
            this.width_lbl.Location = new System.Drawing.Point(6, 74);
            this.width_lbl.Name = "width_lbl";
            this.width_lbl.Size = new System.Drawing.Size(73, 13);
            this.width_lbl.TabIndex = 4;
            this.width_lbl.Text = "Treppenbreite";
            // 
            // width_tb
            // 
            this.width_tb.Location = new System.Drawing.Point(146, 71);
            this.width_tb.Name = "width_tb";
            this.width_tb.Size = new System.Drawing.Size(81, 20);
            this.width_tb.TabIndex = 5;
            this.width_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.width_tb.Validating += new System.ComponentModel.CancelEventHandler(this.width_tb_Validating);
            // 
            // start_lbl
            // 
            this.start_lbl.AutoSize = true;
            this.start_lbl.Location = new System.Drawing.Point(6, 98);
            this.start_lbl.Name = "start_lbl";
            this.start_lbl.Size = new System.Drawing.Size(34, 13);
            this.start_lbl.TabIndex = 6;
            this.start_lbl.Text = "Antritt";
            // 
            // end_lbl
            // 
            this.end_lbl.AutoSize = true;
            this.end_lbl.Location = new System.Drawing.Point(6, 121);
            this.end_lbl.Name = "end_lbl";
            this.end_lbl.Size = new System.Drawing.Size(39, 13);
            this.end_lbl.TabIndex = 9;
            this.end_lbl.Text = "Austritt";
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.r_lbl);
            this.gb2.Controls.Add(this.wl_r_tb);
            this.gb2.Controls.Add(this.d_lbl);
            this.gb2.Controls.Add(this.wl_d_tb);
            this.gb2.Controls.Add(this.is_rel_i_radio);
            this.gb2.Controls.Add(this.is_rel_a_radio);
            this.gb2.Controls.Add(this.is_rel_hr_chk);
            this.gb2.Location = new System.Drawing.Point(14, 168);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(474, 76);
            this.gb2.TabIndex = 3;
            this.gb2.TabStop = false;
            this.gb2.Text = "Lauflinie";
            // 
            // r_lbl
            // 
            this.r_lbl.AutoSize = true;
            this.r_lbl.Location = new System.Drawing.Point(6, 48);
            this.r_lbl.Name = "r_lbl";
            this.r_lbl.Size = new System.Drawing.Size(40, 13);
            this.r_lbl.TabIndex = 5;
            this.r_lbl.Text = "Radius";
            // 
            // wl_r_tb
            // 
            this.wl_r_tb.Location = new System.Drawing.Point(146, 45);
            this.wl_r_tb.Name = "wl_r_tb";
            this.wl_r_tb.Size = new System.Drawing.Size(81, 20);
            this.wl_r_tb.TabIndex = 6;
            this.wl_r_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.wl_r_tb.Validating += new System.ComponentModel.CancelEventHandler(this.wl_r_tb_Validating);
            // 
            // d_lbl
            // 
            this.d_lbl.AutoSize = true;
            this.d_lbl.Location = new System.Drawing.Point(6, 22);
            this.d_lbl.Name = "d_lbl";
            this.d_lbl.Size = new System.Drawing.Size(46, 13);
            this.d_lbl.TabIndex = 0;
            this.d_lbl.Text = "Abstand";
            // 
            // wl_d_tb
            // 
            this.wl_d_tb.Location = new System.Drawing.Point(146, 19);
            this.wl_d_tb.Name = "wl_d_tb";
            this.wl_d_tb.Size = new System.Drawing.Size(81, 20);
            this.wl_d_tb.TabIndex = 1;
            this.wl_d_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.wl_d_tb.Validating += new System.ComponentModel.CancelEventHandler(this.wl_d_tb_Validating);
            // 
            // is_rel_i_radio
            // 
            this.is_rel_i_radio.AutoSize = true;
            this.is_rel_i_radio.Location = new System.Drawing.Point(275, 20);
            this.is_rel_i_radio.Name = "is_rel_i_radio";
            this.is_rel_i_radio.Size = new System.Drawing.Size(52, 17);
            this.is_rel_i_radio.TabIndex = 2;
            this.is_rel_i_radio.TabStop = true;
            this.is_rel_i_radio.Text = "Innen";
            this.is_rel_i_radio.UseVisualStyleBackColor = true;
            this.is_rel_i_radio.Click += new System.EventHandler(this.is_rel_i_radio_Click);
            // 
            // is_rel_a_radio
            // 
            this.is_rel_a_radio.AutoSize = true;
            this.is_rel_a_radio.Location = new System.Drawing.Point(404, 23);
            this.is_rel_a_radio.Name = "is_rel_a_radio";
            this.is_rel_a_radio.Size = new System.Drawing.Size(56, 17);
            this.is_rel_a_radio.TabIndex = 3;
            this.is_rel_a_radio.TabStop = true;
            this.is_rel_a_radio.Text = "Außen";
            this.is_rel_a_radio.UseVisualStyleBackColor = true;
            this.is_rel_a_radio.Click += new System.EventHandler(this.is_rel_a_radio_Click);
            // 
            // is_rel_hr_chk
            // 
            this.is_rel_hr_chk.AutoSize = true;
            this.is_rel_hr_chk.Location = new System.Drawing.Point(275, 43);
            this.is_rel_hr_chk.Name = "is_rel_hr_chk";
            this.is_rel_hr_chk.Size = new System.Drawing.Size(129, 17);
            this.is_rel_hr_chk.TabIndex = 4;
            this.is_rel_hr_chk.Text = "Handlauf einbeziehen";
            this.is_rel_hr_chk.UseVisualStyleBackColor = true;
            this.is_rel_hr_chk.Click += new System.EventHandler(this.is_rel_hr_chk_CheckedChanged);
            // 
            // preset_step_mp
            // 
            this.preset_step_mp.AutoSize = true;
            this.preset_step_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.preset_step_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // preset_step_mp.InternalButton
            // 
            this.preset_step_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_step_mp.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.preset_step_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.preset_step_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.preset_step_mp.InternalButton.Name = "InternalButton";
            this.preset_step_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.preset_step_mp.InternalButton.TabIndex = 0;
            this.preset_step_mp.InternalButton.Tag = "preset_step_mp.InternalButton";
            this.preset_step_mp.InternalButton.Text = "Stufen";
            this.preset_step_mp.InternalButton.UseVisualStyleBackColor = true;
            this.preset_step_mp.InternalButton.Click += new System.EventHandler(this.preset_step_mp_InternalButton_Click);
            // 
            // preset_step_mp.InternalGroupBox
            // 
            this.preset_step_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_step_mp.InternalGroupBox.Controls.Add(this.gb3);
            this.preset_step_mp.InternalGroupBox.Controls.Add(this.gb4);
            this.preset_step_mp.InternalGroupBox.Controls.Add(this.gb5);
            this.preset_step_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.preset_step_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.preset_step_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.preset_step_mp.InternalGroupBox.Size = new System.Drawing.Size(497, 332);
            this.preset_step_mp.InternalGroupBox.TabIndex = 1;
            this.preset_step_mp.InternalGroupBox.TabStop = false;
            this.preset_step_mp.InternalGroupBox.Visible = false;
            this.preset_step_mp.Location = new System.Drawing.Point(3, 294);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
		#endregion
    }
}
