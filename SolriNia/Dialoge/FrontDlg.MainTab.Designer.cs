using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;
using Bravatec = SolriNia.Controls;


namespace SolriNia.Dialoge {
    public partial class FrontDlg : Basics.CplForm {
        /// <summary>
        /// Creates every control and suspends layout before setup, which continues in
        /// InitializeComponentPart2 through Part4.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrontDlg));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_main = new System.Windows.Forms.TabPage();
            this.athFlowLayoutForPopup1 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.panel1 = new System.Windows.Forms.Panel();
            this.build_txt = new System.Windows.Forms.Label();
            this.athModalPopup2 = new SolriNia.Controls.CplModalPopup();
            this.pb4 = new System.Windows.Forms.PictureBox();
            this.pb3 = new System.Windows.Forms.PictureBox();
            this.chk_is_arch = new System.Windows.Forms.CheckBox();
            this.chk_is_ortho = new System.Windows.Forms.CheckBox();
            this.tb_rough_arch = new SolriNia.Controls.cplTextBox();
            this.btn_arch_pick = new System.Windows.Forms.Button();
            this.chk_is_right = new System.Windows.Forms.CheckBox();
            this.chk_is_left = new System.Windows.Forms.CheckBox();
            this.tb_rough_right = new SolriNia.Controls.cplTextBox();
            this.btn_right_pick = new System.Windows.Forms.Button();
            this.tb_rough_left = new SolriNia.Controls.cplTextBox();
            this.btn_left_pick = new System.Windows.Forms.Button();
            this.tb_rough_height = new SolriNia.Controls.cplTextBox();
            this.btn_height_pick = new System.Windows.Forms.Button();
            this.tb_rough_width = new SolriNia.Controls.cplTextBox();
            this.btn_width_pick = new System.Windows.Forms.Button();
            this.athModalPopup1 = new SolriNia.Controls.CplModalPopup();
            this.gb_sill = new System.Windows.Forms.GroupBox();
            this.pb6 = new System.Windows.Forms.PictureBox();
            this.tb_sill_inset = new SolriNia.Controls.cplTextBox();
            this.btn_sill_inset_pick = new System.Windows.Forms.Button();
            this.lbl_sill_mitre = new System.Windows.Forms.Label();
            this.chk_sill_mitre_right = new System.Windows.Forms.CheckBox();
            this.chk_sill_mitre_left = new System.Windows.Forms.CheckBox();
            this.chk_sill_continuous = new System.Windows.Forms.CheckBox();
            this.chk_sill_transom = new System.Windows.Forms.CheckBox();
            this.gb_div = new System.Windows.Forms.GroupBox();
            this.pb2 = new System.Windows.Forms.PictureBox();
            this.pb1 = new System.Windows.Forms.PictureBox();
            this.lbl_hor_nbr = new System.Windows.Forms.Label();
            this.tb_hor_nbr = new SolriNia.Controls.cplTextBox();
            this.lbl_ver_nbr = new System.Windows.Forms.Label();
            this.tb_ver_nbr = new SolriNia.Controls.cplTextBox();
            this.gb_head = new System.Windows.Forms.GroupBox();
            this.pb5 = new System.Windows.Forms.PictureBox();
            this.tb_head_inset = new SolriNia.Controls.cplTextBox();
            this.btn_head_inset_pick = new System.Windows.Forms.Button();
            this.lbl_head_mitre = new System.Windows.Forms.Label();
            this.chk_head_mitre_right = new System.Windows.Forms.CheckBox();
            this.chk_head_mitre_left = new System.Windows.Forms.CheckBox();
            this.chk_head_continuous = new System.Windows.Forms.CheckBox();
            this.chk_head_transom = new System.Windows.Forms.CheckBox();
            this.athModalPopup_Check1 = new SolriNia.Controls.CplModalPopup_Check();
            this.chk_gap_equal = new System.Windows.Forms.CheckBox();
            this.tb_gap_right = new SolriNia.Controls.cplTextBox();
            this.btn_right_pick2 = new System.Windows.Forms.Button();
            this.tb_gap_left = new SolriNia.Controls.cplTextBox();
            this.btn_left_pick2 = new System.Windows.Forms.Button();
            this.tb_gap_sill = new SolriNia.Controls.cplTextBox();
            this.btn_sill_pick = new System.Windows.Forms.Button();
            this.tb_gap_head = new SolriNia.Controls.cplTextBox();
            this.btn_head_pick = new System.Windows.Forms.Button();
            this.athModalPopup_Check8 = new SolriNia.Controls.CplModalPopup_Check();
            this.dgv_types = new SolriNia.Controls.CplDataGridView();
            this.chk_main_equal = new System.Windows.Forms.CheckBox();
            this.gb_prop2 = new System.Windows.Forms.GroupBox();
            this.lbl_over = new System.Windows.Forms.Label();
            this.lbl_depth3 = new System.Windows.Forms.Label();
            this.lbl_deduction = new System.Windows.Forms.Label();
            this.lbl_width3 = new System.Windows.Forms.Label();
            this.tb_over = new SolriNia.Controls.cplTextBox();
            this.tb_depth = new SolriNia.Controls.cplTextBox();
            this.tb_deduction = new SolriNia.Controls.cplTextBox();
            this.tb_width = new SolriNia.Controls.cplTextBox();
            this.athModalPopup_Check2 = new SolriNia.Controls.CplModalPopup_Check();
            this.gb_splice_sill = new System.Windows.Forms.GroupBox();
            this.dgv_sill_lst = new SolriNia.Controls.CplDataGridView();
            this.context_sill = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_sill_rem = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_splice_head = new System.Windows.Forms.GroupBox();
            this.dgv_head_lst = new SolriNia.Controls.CplDataGridView();
            this.context_head = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_head_rem = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_splice_splice = new System.Windows.Forms.GroupBox();
            this.dgv_splice_lst = new SolriNia.Controls.CplDataGridView();
            this.context_splice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_splice_rem = new System.Windows.Forms.ToolStripMenuItem();
            this.tab_mullion = new System.Windows.Forms.TabPage();
            this.athFlowLayoutForPopup4 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.athModalPopup4 = new SolriNia.Controls.CplModalPopup();
            this.gb_mullion2 = new System.Windows.Forms.GroupBox();
            this.chk_is_ssg1 = new System.Windows.Forms.CheckBox();
            this.lbl_stock = new System.Windows.Forms.Label();
            this.lbl_gap = new System.Windows.Forms.Label();
            this.lbl_depth = new System.Windows.Forms.Label();
            this.lbl_width = new System.Windows.Forms.Label();
            this.tb_mullion_stock = new SolriNia.Controls.cplTextBox();
            this.tb_mullion_gap = new SolriNia.Controls.cplTextBox();
            this.tb_mullion_depth = new SolriNia.Controls.cplTextBox();
            this.tb_mullion_width = new SolriNia.Controls.cplTextBox();
            this.gb_mullion = new System.Windows.Forms.GroupBox();
            this.chk_mullion_equal = new System.Windows.Forms.CheckBox();
            this.cb_mullion_type = new System.Windows.Forms.ComboBox();
            this.athModalPopup5 = new SolriNia.Controls.CplModalPopup();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.chk_is_ssg3 = new System.Windows.Forms.CheckBox();
            this.chk_is_differ = new System.Windows.Forms.CheckBox();
            this.lbl_stock4 = new System.Windows.Forms.Label();
            this.lbl_gap4 = new System.Windows.Forms.Label();
            this.lbl_depth4 = new System.Windows.Forms.Label();
            this.lbl_width4 = new System.Windows.Forms.Label();
            this.tb_stock4 = new SolriNia.Controls.cplTextBox();
            this.tb_gap4 = new SolriNia.Controls.cplTextBox();
            this.tb_depth4 = new SolriNia.Controls.cplTextBox();
            this.tb_width4 = new SolriNia.Controls.cplTextBox();
            this.dgv_dist_lst_axis = new SolriNia.Controls.CplDataGridView();
            this.context_axis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_axis_is_lock = new System.Windows.Forms.ToolStripMenuItem();
            this.context_axis_dist_pick = new System.Windows.Forms.ToolStripMenuItem();
            this.context_axis_axis_rem = new System.Windows.Forms.ToolStripMenuItem();
            this.context_axis_unlock_all = new System.Windows.Forms.ToolStripMenuItem();
            this.athModalPopup7 = new SolriNia.Controls.CplModalPopup();
            this.dgv_dist_lst_dlo = new SolriNia.Controls.CplDataGridView();
            this.context_dlo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_dlo_is_lock = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dlo_dist_pick = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dlo_axis_add = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dlo_equal_all = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dlo_unlock_all = new System.Windows.Forms.ToolStripMenuItem();
            this.athModalPopup8 = new SolriNia.Controls.CplModalPopup();
            this.dgv_dist_lst_dist = new SolriNia.Controls.CplDataGridView();
            this.context_dist = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_dist_is_lock = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dist_dist_pick = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dist_axis_add = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dist_equal_all = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dist_unlock_all = new System.Windows.Forms.ToolStripMenuItem();
            this.tab_transom = new System.Windows.Forms.TabPage();
            this.athFlowLayoutForPopup5 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.athModalPopup9 = new SolriNia.Controls.CplModalPopup();
            this.gb_transom2 = new System.Windows.Forms.GroupBox();
            this.chk_is_ssg2 = new System.Windows.Forms.CheckBox();
            this.lbl_stock2 = new System.Windows.Forms.Label();
            this.lbl_gap2 = new System.Windows.Forms.Label();
            this.lbl_depth2 = new System.Windows.Forms.Label();
            this.lbl_width2 = new System.Windows.Forms.Label();
            this.tb_transom_stock = new SolriNia.Controls.cplTextBox();
            this.tb_transom_gap = new SolriNia.Controls.cplTextBox();
            this.tb_transom_depth = new SolriNia.Controls.cplTextBox();
            this.tb_transom_width = new SolriNia.Controls.cplTextBox();
            this.gb_transom = new System.Windows.Forms.GroupBox();
            this.chk_transom_equal = new System.Windows.Forms.CheckBox();
            this.cb_transom_type = new System.Windows.Forms.ComboBox();
            this.athModalPopup12 = new SolriNia.Controls.CplModalPopup();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.chk_is_ssg4 = new System.Windows.Forms.CheckBox();
            this.chk_is_differ2 = new System.Windows.Forms.CheckBox();
            this.lbl_stock5 = new System.Windows.Forms.Label();
            this.lbl_gap5 = new System.Windows.Forms.Label();
            this.lbl_depth5 = new System.Windows.Forms.Label();
            this.lbl_width5 = new System.Windows.Forms.Label();
            this.tb_stock5 = new SolriNia.Controls.cplTextBox();
            this.tb_gap5 = new SolriNia.Controls.cplTextBox();
            this.tb_depth5 = new SolriNia.Controls.cplTextBox();
            this.tb_width5 = new SolriNia.Controls.cplTextBox();
            this.dgv_dist_lst_axis2 = new SolriNia.Controls.CplDataGridView();
            this.context_axis2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_axis2_is_lock = new System.Windows.Forms.ToolStripMenuItem();
            this.context_axis2_dist_pick = new System.Windows.Forms.ToolStripMenuItem();
            this.context_axis2_axis_rem = new System.Windows.Forms.ToolStripMenuItem();
            this.context_axis2_unlock_all = new System.Windows.Forms.ToolStripMenuItem();
            this.athModalPopup11 = new SolriNia.Controls.CplModalPopup();
            this.dgv_dist_lst_dlo2 = new SolriNia.Controls.CplDataGridView();
            this.context_dlo2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_dlo2_is_lock = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dlo2_dist_pick = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dlo2_axis_add = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dlo2_equal_all = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dlo2_unlock_all = new System.Windows.Forms.ToolStripMenuItem();
            this.athModalPopup10 = new SolriNia.Controls.CplModalPopup();
            this.dgv_dist_lst_dist2 = new SolriNia.Controls.CplDataGridView();
            this.context_dist2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.context_dist2_is_lock = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dist2_dist_pick = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dist2_axis_add = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dist2_equal_all = new System.Windows.Forms.ToolStripMenuItem();
            this.context_dist2_unlock_all = new System.Windows.Forms.ToolStripMenuItem();
            this.tab_field = new System.Windows.Forms.TabPage();
            this.athFlowLayoutForPopup3 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.athModalPopup_Check5 = new SolriNia.Controls.CplModalPopup_Check();
            this.chk_is_extend_full = new System.Windows.Forms.CheckBox();
            this.lbl_mullion = new System.Windows.Forms.Label();
            this.chk_is_extend = new System.Windows.Forms.CheckBox();
            this.btn_rem_group = new System.Windows.Forms.Button();
            this.btn_multiple = new System.Windows.Forms.Button();
            this.gb_infill = new System.Windows.Forms.GroupBox();
            this.dp_infill_img = new SolriNia.Controls.CplDisplayImage();
            this.lbl_infill_label = new System.Windows.Forms.Label();
            this.cb_infill_txt = new System.Windows.Forms.ComboBox();
            this.chk_is_infill = new System.Windows.Forms.CheckBox();
            this.lbl_field_msg_field = new System.Windows.Forms.Label();
            this.pb_field = new System.Windows.Forms.PictureBox();
            this.lbl_transom = new System.Windows.Forms.Label();
            this.chk_is_transom_cont = new System.Windows.Forms.CheckBox();
            this.btn_rem_field = new System.Windows.Forms.Button();
            this.lbl_head = new System.Windows.Forms.Label();
            this.lbl_sill = new System.Windows.Forms.Label();
            this.chk_is_sill = new System.Windows.Forms.CheckBox();
            this.chk_is_head = new System.Windows.Forms.CheckBox();
            this.lbl_hor = new System.Windows.Forms.Label();
            this.gb_frame = new System.Windows.Forms.GroupBox();
            this.lbl_error = new System.Windows.Forms.Label();
            this.lbl_frame_label = new System.Windows.Forms.Label();
            this.btn_frame_edit = new System.Windows.Forms.Button();
            this.chk_is_frame = new System.Windows.Forms.CheckBox();
            this.tb_ver_field = new SolriNia.Controls.cplTextBox();
            this.lbl_ver = new System.Windows.Forms.Label();
            this.tb_hor_field = new SolriNia.Controls.cplTextBox();
            this.athModalPopup_Check7 = new SolriNia.Controls.CplModalPopup_Check();
            this.lbl_field_msg_knewall = new System.Windows.Forms.Label();
            this.pb_knewall = new System.Windows.Forms.PictureBox();
            this.btn_rem_knewall = new System.Windows.Forms.Button();
            this.lbl_hor3 = new System.Windows.Forms.Label();
            this.tb_ver_knewall = new SolriNia.Controls.cplTextBox();
            this.lbl_ver3 = new System.Windows.Forms.Label();
            this.tb_hor_knewall = new SolriNia.Controls.cplTextBox();
            this.athModalPopup_Check6 = new SolriNia.Controls.CplModalPopup_Check();
            this.lbl_field_msg_headwall = new System.Windows.Forms.Label();
            this.pb_headwall = new System.Windows.Forms.PictureBox();
            this.btn_rem_headwall = new System.Windows.Forms.Button();
            this.lbl_hor2 = new System.Windows.Forms.Label();
            this.tb_ver_headwall = new SolriNia.Controls.cplTextBox();
            this.lbl_ver2 = new System.Windows.Forms.Label();
            this.tb_hor_headwall = new SolriNia.Controls.cplTextBox();
            this.tab_setting = new System.Windows.Forms.TabPage();
            this.athFlowLayoutForPopup2 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.gb_ssg = new System.Windows.Forms.GroupBox();
            this.lbl_cover = new System.Windows.Forms.Label();
            this.tb_cover = new SolriNia.Controls.cplTextBox();
            this.lbl_dx = new System.Windows.Forms.Label();
            this.tb_dx = new SolriNia.Controls.cplTextBox();
            this.chk_is_ssglazing = new System.Windows.Forms.CheckBox();
            this.athModalPopup6 = new SolriNia.Controls.CplModalPopup();
            this.gb_transom4 = new System.Windows.Forms.GroupBox();
            this.radio_is_transom_dist = new System.Windows.Forms.RadioButton();
            this.radio_is_transom_dlo = new System.Windows.Forms.RadioButton();
            this.gb_mullion3 = new System.Windows.Forms.GroupBox();
            this.radio_is_mullion_dist = new System.Windows.Forms.RadioButton();
            this.radio_is_mullion_dlo = new System.Windows.Forms.RadioButton();
            this.athModalPopup3 = new SolriNia.Controls.CplModalPopup();
            this.gb_mullion4 = new System.Windows.Forms.GroupBox();
            this.tb_mullion_splice2 = new SolriNia.Controls.cplTextBox();
            this.lbl_mullion2 = new System.Windows.Forms.Label();
            this.chk_mullion_equal2 = new System.Windows.Forms.CheckBox();
            this.cb_mullion_type2 = new System.Windows.Forms.ComboBox();
            this.gb_transom5 = new System.Windows.Forms.GroupBox();
            this.tb_transom_splice2 = new SolriNia.Controls.cplTextBox();
            this.lbl_transom2 = new System.Windows.Forms.Label();
            this.chk_transom_equal2 = new System.Windows.Forms.CheckBox();
            this.cb_transom_type2 = new System.Windows.Forms.ComboBox();
            this.gb_draw = new System.Windows.Forms.GroupBox();
            this.chk_is_symbol = new System.Windows.Forms.CheckBox();
            this.chk_is_profil_hide = new System.Windows.Forms.CheckBox();
            this.btn_layer = new SolriNia.Controls.CplLayerButton();
            this.chk_is_rough = new System.Windows.Forms.CheckBox();
            this.chk_is_field = new System.Windows.Forms.CheckBox();
            this.chk_is_profil = new System.Windows.Forms.CheckBox();
            this.chk_is_axis = new System.Windows.Forms.CheckBox();
            this.athModalPopup_Check4 = new SolriNia.Controls.CplModalPopup_Check();
            this.btn_dim_prop = new System.Windows.Forms.Button();
            this.tb_suff_width = new SolriNia.Controls.cplTextBox();
            this.tb_suff_axis = new SolriNia.Controls.cplTextBox();
            this.pb_annosymbol = new System.Windows.Forms.PictureBox();
            this.lbl_heff = new System.Windows.Forms.Label();
            this.lbl_dimtxt = new System.Windows.Forms.Label();
            this.cb_style_axro = new System.Windows.Forms.ComboBox();
            this.cb_style_frame = new System.Windows.Forms.ComboBox();
            this.chk_is_style_axro = new System.Windows.Forms.CheckBox();
            this.chk_is_style_frame = new System.Windows.Forms.CheckBox();
            this.cb_style_ro = new System.Windows.Forms.ComboBox();
            this.cb_style_dlo = new System.Windows.Forms.ComboBox();
            this.chk_is_style_ro = new System.Windows.Forms.CheckBox();
            this.chk_is_style_dlo = new System.Windows.Forms.CheckBox();
            this.cb_style_width = new System.Windows.Forms.ComboBox();
            this.cb_style_axis = new System.Windows.Forms.ComboBox();
            this.chk_is_style_width = new System.Windows.Forms.CheckBox();
            this.chk_is_style_axis = new System.Windows.Forms.CheckBox();
            this.lbl_style = new System.Windows.Forms.Label();
            this.lbl_suff = new System.Windows.Forms.Label();
            this.chk_dim_axro = new System.Windows.Forms.CheckBox();
            this.chk_dim_frame = new System.Windows.Forms.CheckBox();
            this.chk_dim_ro = new System.Windows.Forms.CheckBox();
            this.chk_dim_dlo = new System.Windows.Forms.CheckBox();
            this.chk_dim_width = new System.Windows.Forms.CheckBox();
            this.chk_dim_axis = new System.Windows.Forms.CheckBox();
            this.tb_suff_axro = new SolriNia.Controls.cplTextBox();
            this.tb_suff_frame = new SolriNia.Controls.cplTextBox();
            this.tb_suff_ro = new SolriNia.Controls.cplTextBox();
            this.tb_suff_dlo = new SolriNia.Controls.cplTextBox();
            this.athModalPopup_Check3 = new SolriNia.Controls.CplModalPopup_Check();
            this.btn_ldr_panel_edit = new SolriNia.Controls.CplTxtgenButton();
            this.gb_range = new System.Windows.Forms.GroupBox();
            this.radio_elev = new System.Windows.Forms.RadioButton();
            this.radio_infill = new System.Windows.Forms.RadioButton();
            this.pb_splice = new System.Windows.Forms.PictureBox();
            this.lbl_splice_heff = new System.Windows.Forms.Label();
            this.tb_tag = new SolriNia.Controls.cplTextBox();
            this.lbl_tag = new System.Windows.Forms.Label();
            this.btn_ldr_splice_edit = new System.Windows.Forms.Button();
            this.chk_ldr_splice = new System.Windows.Forms.CheckBox();
            this.chk_ldr_panel = new System.Windows.Forms.CheckBox();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.btn_preset_rem = new System.Windows.Forms.Button();
            this.btn_reset = new System.Windows.Forms.Button();
            this.gb_prop = new System.Windows.Forms.GroupBox();
            this.orderLbl = new System.Windows.Forms.Label();
            this.orderBtn = new System.Windows.Forms.Button();
            this.lbl_folder = new System.Windows.Forms.Label();
            this.lbl_name = new SolriNia.Controls.CplNameLabel();
            this.txtgen_btn = new SolriNia.Controls.CplTxtgenButton();
            this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
            this.tb_label = new SolriNia.Controls.CplLabelTextBox();
            this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
            this.lbl100 = new System.Windows.Forms.Label();
            this.cb_country = new SolriNia.Controls.CplCountryComboBox();
            this.lbl_label = new System.Windows.Forms.Label();
            this.btn_preset = new System.Windows.Forms.Button();
            this.btn_object = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_restore = new System.Windows.Forms.Button();
            this.chk_is_splice = new System.Windows.Forms.CheckBox();
            this.lbl_obj_label = new System.Windows.Forms.Label();
            this.displayImage1 = new SolriNia.Controls.CplDisplayImage();
            this.btn_splice = new System.Windows.Forms.Button();
            this.frontPlusBtn = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tab_main.SuspendLayout();
            this.athFlowLayoutForPopup1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.athModalPopup2.InternalGroupBox.SuspendLayout();
            this.athModalPopup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pb4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.pb3)).BeginInit();
            this.athModalPopup1.InternalGroupBox.SuspendLayout();
            this.athModalPopup1.SuspendLayout();
            this.gb_sill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pb6)).BeginInit();
            this.gb_div.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pb2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.pb1)).BeginInit();
            this.gb_head.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pb5)).BeginInit();
            this.athModalPopup_Check1.InternalGroupBox.SuspendLayout();
            this.athModalPopup_Check1.SuspendLayout();
            this.athModalPopup_Check8.InternalGroupBox.SuspendLayout();
            this.athModalPopup_Check8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgv_types)).BeginInit();
            this.gb_prop2.SuspendLayout();
            this.athModalPopup_Check2.InternalGroupBox.SuspendLayout();
            this.athModalPopup_Check2.SuspendLayout();
            this.gb_splice_sill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgv_sill_lst)).BeginInit();
            this.context_sill.SuspendLayout();
            this.gb_splice_head.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgv_head_lst)).BeginInit();
            this.context_head.SuspendLayout();
            this.gb_splice_splice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgv_splice_lst)).BeginInit();
            this.context_splice.SuspendLayout();
            this.tab_mullion.SuspendLayout();
            this.athFlowLayoutForPopup4.SuspendLayout();
            this.athModalPopup4.InternalGroupBox.SuspendLayout();
            this.athModalPopup4.SuspendLayout();
            this.gb_mullion2.SuspendLayout();
            this.gb_mullion.SuspendLayout();
            this.athModalPopup5.InternalGroupBox.SuspendLayout();
            this.athModalPopup5.SuspendLayout();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgv_dist_lst_axis)).BeginInit();
            this.context_axis.SuspendLayout();
            this.athModalPopup7.InternalGroupBox.SuspendLayout();
            this.athModalPopup7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgv_dist_lst_dlo)).BeginInit();
            this.context_dlo.SuspendLayout();
            this.athModalPopup8.InternalGroupBox.SuspendLayout();
            this.athModalPopup8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgv_dist_lst_dist)).BeginInit();
            this.context_dist.SuspendLayout();
            this.tab_transom.SuspendLayout();
            this.athFlowLayoutForPopup5.SuspendLayout();
            this.athModalPopup9.InternalGroupBox.SuspendLayout();
            this.athModalPopup9.SuspendLayout();
            this.gb_transom2.SuspendLayout();
            this.gb_transom.SuspendLayout();
            this.athModalPopup12.InternalGroupBox.SuspendLayout();
            this.athModalPopup12.SuspendLayout();
            this.gb2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgv_dist_lst_axis2)).BeginInit();
            this.context_axis2.SuspendLayout();
            this.athModalPopup11.InternalGroupBox.SuspendLayout();
            this.athModalPopup11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgv_dist_lst_dlo2)).BeginInit();
            this.context_dlo2.SuspendLayout();
            this.athModalPopup10.InternalGroupBox.SuspendLayout();
            this.athModalPopup10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgv_dist_lst_dist2)).BeginInit();
            this.context_dist2.SuspendLayout();
            this.tab_field.SuspendLayout();
            this.athFlowLayoutForPopup3.SuspendLayout();
            this.athModalPopup_Check5.InternalGroupBox.SuspendLayout();
            this.athModalPopup_Check5.SuspendLayout();
            this.gb_infill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dp_infill_img)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.pb_field)).BeginInit();
            this.gb_frame.SuspendLayout();
            this.athModalPopup_Check7.InternalGroupBox.SuspendLayout();
            this.athModalPopup_Check7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pb_knewall)).BeginInit();
            this.athModalPopup_Check6.InternalGroupBox.SuspendLayout();
            this.athModalPopup_Check6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pb_headwall)).BeginInit();
            this.tab_setting.SuspendLayout();
            this.athFlowLayoutForPopup2.SuspendLayout();
            this.gb_ssg.SuspendLayout();
            this.athModalPopup6.InternalGroupBox.SuspendLayout();
            this.athModalPopup6.SuspendLayout();
            this.gb_transom4.SuspendLayout();
            this.gb_mullion3.SuspendLayout();
            this.athModalPopup3.InternalGroupBox.SuspendLayout();
            this.athModalPopup3.SuspendLayout();
            this.gb_mullion4.SuspendLayout();
            this.gb_transom5.SuspendLayout();
            this.gb_draw.SuspendLayout();
            this.athModalPopup_Check4.InternalGroupBox.SuspendLayout();
            this.athModalPopup_Check4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pb_annosymbol)).BeginInit();
            this.athModalPopup_Check3.InternalGroupBox.SuspendLayout();
            this.athModalPopup_Check3.SuspendLayout();
            this.gb_range.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pb_splice)).BeginInit();
            this.tab_admin.SuspendLayout();
            this.gb_prop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(827, 704);
            this.panel4.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.tab_main);
            this.TabCtrl.Controls.Add(this.tab_mullion);
            this.TabCtrl.Controls.Add(this.tab_transom);
            this.TabCtrl.Controls.Add(this.tab_field);
            this.TabCtrl.Controls.Add(this.tab_setting);
            this.TabCtrl.Controls.Add(this.tab_admin);
            this.TabCtrl.Location = new System.Drawing.Point(695, 12);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(362, 689);
            this.TabCtrl.TabIndex = 2;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_main
            // 
            this.tab_main.Controls.Add(this.athFlowLayoutForPopup1);
            this.tab_main.Location = new System.Drawing.Point(4, 22);
            this.tab_main.Name = "tab_main";
            this.tab_main.Padding = new System.Windows.Forms.Padding(3);
            this.tab_main.Size = new System.Drawing.Size(354, 663);
            this.tab_main.TabIndex = 0;
            this.tab_main.Text = "Fassade";
            this.tab_main.UseVisualStyleBackColor = true;
            // 
            // athFlowLayoutForPopup1
            // 
            this.athFlowLayoutForPopup1.Controls.Add(this.panel1);
            this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup2);
            this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup1);
            this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup_Check1);
            this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup_Check8);
            this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup_Check2);
            this.athFlowLayoutForPopup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.athFlowLayoutForPopup1.Location = new System.Drawing.Point(3, 6);
            this.athFlowLayoutForPopup1.Name = "athFlowLayoutForPopup1";
            this.athFlowLayoutForPopup1.Size = new System.Drawing.Size(1159, 658);
            this.athFlowLayoutForPopup1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.build_txt);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(338, 35);
            this.panel1.TabIndex = 6;
            // 
            // build_txt
            // 
            this.build_txt.Location = new System.Drawing.Point(23, 0);
            this.build_txt.Name = "build_txt";
            this.build_txt.Size = new System.Drawing.Size(312, 38);
            this.build_txt.TabIndex = 5;
            this.build_txt.Text = "label1";
            // 
            // athModalPopup2
            // 
            this.athModalPopup2.AutoSize = true;
            this.athModalPopup2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athModalPopup2.BackColor = System.Drawing.Color.Transparent;
            // 
            // athModalPopup2.InternalButton
            // 
            this.athModalPopup2.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athModalPopup2.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.athModalPopup2.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.athModalPopup2.InternalButton.Location = new System.Drawing.Point(24, 0);
            this.athModalPopup2.InternalButton.Name = "InternalButton";
            this.athModalPopup2.InternalButton.Size = new System.Drawing.Size(310, 23);
            this.athModalPopup2.InternalButton.TabIndex = 0;
            this.athModalPopup2.InternalButton.Tag = "btn_rough";
            this.athModalPopup2.InternalButton.Text = "Rohbau";
            this.athModalPopup2.InternalButton.UseVisualStyleBackColor = true;
            this.athModalPopup2.InternalButton.Click += new System.EventHandler(this.athModalPopup2_InternalButton_Click);
            // 
            // athModalPopup2.InternalGroupBox
            // 
            this.athModalPopup2.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.pb4);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.pb3);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.chk_is_arch);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.chk_is_ortho);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.tb_rough_arch);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.btn_arch_pick);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.chk_is_right);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.chk_is_left);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.tb_rough_right);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.btn_right_pick);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.tb_rough_left);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.btn_left_pick);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.tb_rough_height);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.btn_height_pick);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.tb_rough_width);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.btn_width_pick);
            this.athModalPopup2.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.athModalPopup2.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.athModalPopup2.InternalGroupBox.Name = "InternalGroupBox";
            this.athModalPopup2.InternalGroupBox.Size = new System.Drawing.Size(331, 201);
            this.athModalPopup2.InternalGroupBox.TabIndex = 1;
            this.athModalPopup2.InternalGroupBox.TabStop = false;
            this.athModalPopup2.InternalGroupBox.Visible = false;
            this.athModalPopup2.Location = new System.Drawing.Point(3, 44);
            this.athModalPopup2.Name = "athModalPopup2";
            this.athModalPopup2.Size = new System.Drawing.Size(338, 230);
            this.athModalPopup2.TabIndex = 0;
            // 
            // pb4
            // 
            this.pb4.Image = ((System.Drawing.Image) (resources.GetObject("pb4.Image")));
            this.pb4.Location = new System.Drawing.Point(297, 42);
            this.pb4.Name = "pb4";
            this.pb4.Size = new System.Drawing.Size(18, 19);
            this.pb4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb4.TabIndex = 0;
            this.pb4.TabStop = false;
            // 
            // pb3
            // 
            this.pb3.Image = ((System.Drawing.Image) (resources.GetObject("pb3.Image")));
            this.pb3.Location = new System.Drawing.Point(297, 16);
            this.pb3.Name = "pb3";
            this.pb3.Size = new System.Drawing.Size(18, 19);
            this.pb3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb3.TabIndex = 1;
            this.pb3.TabStop = false;
            // 
            // chk_is_arch
            // 
            this.chk_is_arch.AutoSize = true;
            this.chk_is_arch.Location = new System.Drawing.Point(11, 177);
            this.chk_is_arch.Name = "chk_is_arch";
            this.chk_is_arch.Size = new System.Drawing.Size(15, 14);
            this.chk_is_arch.TabIndex = 11;
            this.chk_is_arch.UseVisualStyleBackColor = true;
            this.chk_is_arch.CheckedChanged += new System.EventHandler(this.chk_is_arch_CheckedChanged);
            // 
            // chk_is_ortho
            // 
            this.chk_is_ortho.AutoSize = true;
            this.chk_is_ortho.Location = new System.Drawing.Point(11, 148);
            this.chk_is_ortho.Name = "chk_is_ortho";
            this.chk_is_ortho.Size = new System.Drawing.Size(118, 17);
            this.chk_is_ortho.TabIndex = 10;
            this.chk_is_ortho.Tag = "";
            this.chk_is_ortho.Text = "Bogen ausgerichtet";
            this.chk_is_ortho.UseVisualStyleBackColor = true;
            this.chk_is_ortho.CheckedChanged += new System.EventHandler(this.chk_is_ortho_CheckedChanged);
            // 
            // tb_rough_arch
            // 
            this.tb_rough_arch.Location = new System.Drawing.Point(210, 174);
            this.tb_rough_arch.Name = "tb_rough_arch";
            this.tb_rough_arch.Size = new System.Drawing.Size(81, 20);
            this.tb_rough_arch.TabIndex = 13;
            this.tb_rough_arch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_rough_arch.Validating += new System.ComponentModel.CancelEventHandler(this.tb_rough_arch_Validating);
            // 
            // btn_arch_pick
            // 
            this.btn_arch_pick.Location = new System.Drawing.Point(30, 172);
            this.btn_arch_pick.Name = "btn_arch_pick";
            this.btn_arch_pick.Size = new System.Drawing.Size(150, 23);
            this.btn_arch_pick.TabIndex = 12;
            this.btn_arch_pick.Tag = "";
            this.btn_arch_pick.Text = "Stichhöhe <";
            this.btn_arch_pick.UseVisualStyleBackColor = true;
            this.btn_arch_pick.Click += new System.EventHandler(this.btn_arch_pick_Click);
            // 
            // chk_is_right
            // 
            this.chk_is_right.AutoSize = true;
            this.chk_is_right.Location = new System.Drawing.Point(11, 104);
            this.chk_is_right.Name = "chk_is_right";
            this.chk_is_right.Size = new System.Drawing.Size(15, 14);
            this.chk_is_right.TabIndex = 7;
            this.chk_is_right.UseVisualStyleBackColor = true;
            this.chk_is_right.CheckedChanged += new System.EventHandler(this.chk_is_right_CheckedChanged);
            // 
            // chk_is_left
            // 
            this.chk_is_left.AutoSize = true;
            this.chk_is_left.Location = new System.Drawing.Point(11, 75);
            this.chk_is_left.Name = "chk_is_left";
            this.chk_is_left.Size = new System.Drawing.Size(15, 14);
            this.chk_is_left.TabIndex = 4;
            this.chk_is_left.UseVisualStyleBackColor = true;
            this.chk_is_left.CheckedChanged += new System.EventHandler(this.chk_is_left_CheckedChanged);
            // 
            // tb_rough_right
            // 
            this.tb_rough_right.Location = new System.Drawing.Point(210, 101);
            this.tb_rough_right.Name = "tb_rough_right";
            this.tb_rough_right.Size = new System.Drawing.Size(81, 20);
            this.tb_rough_right.TabIndex = 9;
            this.tb_rough_right.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_rough_right.Validating += new System.ComponentModel.CancelEventHandler(this.tb_rough_right_Validating);
            // 
            // btn_right_pick
            // 
            this.btn_right_pick.Location = new System.Drawing.Point(30, 99);
            this.btn_right_pick.Name = "btn_right_pick";
            this.btn_right_pick.Size = new System.Drawing.Size(150, 23);
            this.btn_right_pick.TabIndex = 8;
            this.btn_right_pick.Tag = "";
            this.btn_right_pick.Text = "Höhe rechts <";
            this.btn_right_pick.UseVisualStyleBackColor = true;
            this.btn_right_pick.Click += new System.EventHandler(this.btn_right_pick_Click);
            // 
            // tb_rough_left
            // 
            this.tb_rough_left.Location = new System.Drawing.Point(210, 72);
            this.tb_rough_left.Name = "tb_rough_left";
            this.tb_rough_left.Size = new System.Drawing.Size(81, 20);
            this.tb_rough_left.TabIndex = 6;
            this.tb_rough_left.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_rough_left.Validating += new System.ComponentModel.CancelEventHandler(this.tb_rough_left_Validating);
            // 
            // btn_left_pick
            // 
            this.btn_left_pick.Location = new System.Drawing.Point(30, 70);
            this.btn_left_pick.Name = "btn_left_pick";
            this.btn_left_pick.Size = new System.Drawing.Size(150, 23);
            this.btn_left_pick.TabIndex = 5;
            this.btn_left_pick.Tag = "";
            this.btn_left_pick.Text = "Höhe links <";
            this.btn_left_pick.UseVisualStyleBackColor = true;
            this.btn_left_pick.Click += new System.EventHandler(this.btn_left_pick_Click);
            // 
            // tb_rough_height
            // 
            this.tb_rough_height.Location = new System.Drawing.Point(210, 43);
            this.tb_rough_height.Name = "tb_rough_height";
            this.tb_rough_height.Size = new System.Drawing.Size(81, 20);
            this.tb_rough_height.TabIndex = 3;
            this.tb_rough_height.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_rough_height.Validating += new System.ComponentModel.CancelEventHandler(this.tb_rough_height_Validating);
            // 
            // btn_height_pick
            // 
            this.btn_height_pick.Location = new System.Drawing.Point(30, 41);
            this.btn_height_pick.Name = "btn_height_pick";
            this.btn_height_pick.Size = new System.Drawing.Size(150, 23);
            this.btn_height_pick.TabIndex = 2;
            this.btn_height_pick.Tag = "";
            this.btn_height_pick.Text = "Höhe <";
            this.btn_height_pick.UseVisualStyleBackColor = true;
            this.btn_height_pick.Click += new System.EventHandler(this.btn_height_pick_Click);
            // 
            // tb_rough_width
            // 
            this.tb_rough_width.Location = new System.Drawing.Point(210, 14);
            this.tb_rough_width.Name = "tb_rough_width";
            this.tb_rough_width.Size = new System.Drawing.Size(81, 20);
            this.tb_rough_width.TabIndex = 1;
            this.tb_rough_width.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_rough_width.Validating += new System.ComponentModel.CancelEventHandler(this.tb_rough_width_Validating);
            // 
            // btn_width_pick
            // 
            this.btn_width_pick.Location = new System.Drawing.Point(30, 12);
            this.btn_width_pick.Name = "btn_width_pick";
            this.btn_width_pick.Size = new System.Drawing.Size(150, 23);
            this.btn_width_pick.TabIndex = 0;
            this.btn_width_pick.Tag = "";
            this.btn_width_pick.Text = "Breite <";
            this.btn_width_pick.UseVisualStyleBackColor = true;
            this.btn_width_pick.Click += new System.EventHandler(this.btn_width_pick_Click);
            // 
            // athModalPopup1
            // 
            this.athModalPopup1.AutoSize = true;
            this.athModalPopup1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athModalPopup1.BackColor = System.Drawing.Color.Transparent;
            // 
            // athModalPopup1.InternalButton
            // 
            this.athModalPopup1.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athModalPopup1.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.athModalPopup1.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.athModalPopup1.InternalButton.Location = new System.Drawing.Point(24, 0);
            this.athModalPopup1.InternalButton.Name = "InternalButton";
            this.athModalPopup1.InternalButton.Size = new System.Drawing.Size(310, 23);
            this.athModalPopup1.InternalButton.TabIndex = 0;
            this.athModalPopup1.InternalButton.Tag = "btn_div";
            this.athModalPopup1.InternalButton.Text = "Teilung";
            this.athModalPopup1.InternalButton.UseVisualStyleBackColor = true;
            this.athModalPopup1.InternalButton.Click += new System.EventHandler(this.athModalPopup1_InternalButton_Click);
            // 
            // athModalPopup1.InternalGroupBox
            // 
            this.athModalPopup1.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athModalPopup1.InternalGroupBox.Controls.Add(this.gb_sill);
            this.athModalPopup1.InternalGroupBox.Controls.Add(this.gb_div);
            this.athModalPopup1.InternalGroupBox.Controls.Add(this.gb_head);
            this.athModalPopup1.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.athModalPopup1.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.athModalPopup1.InternalGroupBox.Name = "InternalGroupBox";
            this.athModalPopup1.InternalGroupBox.Size = new System.Drawing.Size(331, 349);
            this.athModalPopup1.InternalGroupBox.TabIndex = 1;
            this.athModalPopup1.InternalGroupBox.TabStop = false;
            this.athModalPopup1.InternalGroupBox.Visible = false;
            this.athModalPopup1.Location = new System.Drawing.Point(347, 3);
            this.athModalPopup1.Name = "athModalPopup1";
            this.athModalPopup1.Size = new System.Drawing.Size(348, 378);
            this.athModalPopup1.TabIndex = 1;
            // 
            // gb_sill
            // 
            this.gb_sill.Controls.Add(this.pb6);
            this.gb_sill.Controls.Add(this.tb_sill_inset);
            this.gb_sill.Controls.Add(this.btn_sill_inset_pick);
            this.gb_sill.Controls.Add(this.lbl_sill_mitre);
            this.gb_sill.Controls.Add(this.chk_sill_mitre_right);
            this.gb_sill.Controls.Add(this.chk_sill_mitre_left);
            this.gb_sill.Controls.Add(this.chk_sill_continuous);
            this.gb_sill.Controls.Add(this.chk_sill_transom);
            this.gb_sill.Location = new System.Drawing.Point(11, 221);
            this.gb_sill.Name = "gb_sill";
            this.gb_sill.Size = new System.Drawing.Size(310, 117);
            this.gb_sill.TabIndex = 2;
            this.gb_sill.TabStop = false;
            this.gb_sill.Tag = "";
            this.gb_sill.Text = "Fußpunktriegel";
            // 
            // pb6
            // 
            this.pb6.Image = ((System.Drawing.Image) (resources.GetObject("pb6.Image")));
            this.pb6.Location = new System.Drawing.Point(286, 66);
            this.pb6.Name = "pb6";
            this.pb6.Size = new System.Drawing.Size(18, 19);
            this.pb6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb6.TabIndex = 0;
            this.pb6.TabStop = false;
            // 
            // tb_sill_inset
            // 
            this.tb_sill_inset.Location = new System.Drawing.Point(199, 65);
            this.tb_sill_inset.Name = "tb_sill_inset";
            this.tb_sill_inset.Size = new System.Drawing.Size(81, 20);
            this.tb_sill_inset.TabIndex = 3;
            this.tb_sill_inset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_sill_inset.Validating += new System.ComponentModel.CancelEventHandler(this.tb_sill_inset_Validating);
            // 
            // btn_sill_inset_pick
            // 
            this.btn_sill_inset_pick.Location = new System.Drawing.Point(19, 63);
            this.btn_sill_inset_pick.Name = "btn_sill_inset_pick";
            this.btn_sill_inset_pick.Size = new System.Drawing.Size(150, 23);
            this.btn_sill_inset_pick.TabIndex = 2;
            this.btn_sill_inset_pick.Tag = "";
            this.btn_sill_inset_pick.Text = "Einstand außen <";
            this.btn_sill_inset_pick.UseVisualStyleBackColor = true;
            this.btn_sill_inset_pick.Click += new System.EventHandler(this.btn_sill_inset_pick_Click);
            // 
            // lbl_sill_mitre
            // 
            this.lbl_sill_mitre.AutoSize = true;
            this.lbl_sill_mitre.Location = new System.Drawing.Point(22, 93);
            this.lbl_sill_mitre.Name = "lbl_sill_mitre";
            this.lbl_sill_mitre.Size = new System.Drawing.Size(48, 13);
            this.lbl_sill_mitre.TabIndex = 4;
            this.lbl_sill_mitre.Tag = "";
            this.lbl_sill_mitre.Text = "Gehrung";
            // 
            // chk_sill_mitre_right
            // 
            this.chk_sill_mitre_right.AutoSize = true;
            this.chk_sill_mitre_right.Location = new System.Drawing.Point(202, 91);
            this.chk_sill_mitre_right.Name = "chk_sill_mitre_right";
            this.chk_sill_mitre_right.Size = new System.Drawing.Size(60, 17);
            this.chk_sill_mitre_right.TabIndex = 6;
            this.chk_sill_mitre_right.Tag = "";
            this.chk_sill_mitre_right.Text = "Rechts";
            this.chk_sill_mitre_right.UseVisualStyleBackColor = true;
            this.chk_sill_mitre_right.CheckedChanged += new System.EventHandler(this.chk_sill_mitre_right_CheckedChanged);
            // 
            // chk_sill_mitre_left
            // 
            this.chk_sill_mitre_left.AutoSize = true;
            this.chk_sill_mitre_left.Location = new System.Drawing.Point(134, 92);
            this.chk_sill_mitre_left.Name = "chk_sill_mitre_left";
            this.chk_sill_mitre_left.Size = new System.Drawing.Size(51, 17);
            this.chk_sill_mitre_left.TabIndex = 5;
            this.chk_sill_mitre_left.Tag = "";
            this.chk_sill_mitre_left.Text = "Links";
            this.chk_sill_mitre_left.UseVisualStyleBackColor = true;
            this.chk_sill_mitre_left.CheckedChanged += new System.EventHandler(this.chk_sill_mitre_left_CheckedChanged);
            // 
            // chk_sill_continuous
            // 
            this.chk_sill_continuous.AutoSize = true;
            this.chk_sill_continuous.Location = new System.Drawing.Point(19, 40);
            this.chk_sill_continuous.Name = "chk_sill_continuous";
            this.chk_sill_continuous.Size = new System.Drawing.Size(90, 17);
            this.chk_sill_continuous.TabIndex = 1;
            this.chk_sill_continuous.Tag = "";
            this.chk_sill_continuous.Text = "Durchlaufend";
            this.chk_sill_continuous.UseVisualStyleBackColor = true;
            this.chk_sill_continuous.CheckedChanged += new System.EventHandler(this.chk_sill_continuous_CheckedChanged);
            // 
            // chk_sill_transom
            // 
            this.chk_sill_transom.AutoSize = true;
            this.chk_sill_transom.Location = new System.Drawing.Point(19, 20);
            this.chk_sill_transom.Name = "chk_sill_transom";
            this.chk_sill_transom.Size = new System.Drawing.Size(15, 14);
            this.chk_sill_transom.TabIndex = 0;
            this.chk_sill_transom.UseVisualStyleBackColor = true;
            this.chk_sill_transom.CheckedChanged += new System.EventHandler(this.chk_sill_transom_CheckedChanged);
            // 
            // gb_div
            // 
            this.gb_div.Controls.Add(this.pb2);
            this.gb_div.Controls.Add(this.pb1);
            this.gb_div.Controls.Add(this.lbl_hor_nbr);
            this.gb_div.Controls.Add(this.tb_hor_nbr);
            this.gb_div.Controls.Add(this.lbl_ver_nbr);
            this.gb_div.Controls.Add(this.tb_ver_nbr);
            this.gb_div.Location = new System.Drawing.Point(11, 13);
            this.gb_div.Name = "gb_div";
            this.gb_div.Size = new System.Drawing.Size(310, 79);
            this.gb_div.TabIndex = 0;
            this.gb_div.TabStop = false;
            this.gb_div.Text = "Teilung";
            // 
            // pb2
            // 
            this.pb2.Image = ((System.Drawing.Image) (resources.GetObject("pb2.Image")));
            this.pb2.Location = new System.Drawing.Point(288, 44);
            this.pb2.Name = "pb2";
            this.pb2.Size = new System.Drawing.Size(18, 19);
            this.pb2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb2.TabIndex = 0;
            this.pb2.TabStop = false;
            // 
            // pb1
            // 
            this.pb1.Image = ((System.Drawing.Image) (resources.GetObject("pb1.Image")));
            this.pb1.Location = new System.Drawing.Point(288, 18);
            this.pb1.Name = "pb1";
            this.pb1.Size = new System.Drawing.Size(18, 19);
            this.pb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb1.TabIndex = 1;
            this.pb1.TabStop = false;
            // 
            // lbl_hor_nbr
            // 
            this.lbl_hor_nbr.AutoSize = true;
            this.lbl_hor_nbr.Location = new System.Drawing.Point(16, 22);
            this.lbl_hor_nbr.Name = "lbl_hor_nbr";
            this.lbl_hor_nbr.Size = new System.Drawing.Size(87, 13);
            this.lbl_hor_nbr.TabIndex = 0;
            this.lbl_hor_nbr.Tag = "";
            this.lbl_hor_nbr.Text = "Anzahl horizontal";
            // 
            // tb_hor_nbr
            // 
            this.tb_hor_nbr.Location = new System.Drawing.Point(202, 19);
            this.tb_hor_nbr.Name = "tb_hor_nbr";
            this.tb_hor_nbr.Size = new System.Drawing.Size(81, 20);
            this.tb_hor_nbr.TabIndex = 1;
            this.tb_hor_nbr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_hor_nbr.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hor_nbr_Validating);
            // 
            // lbl_ver_nbr
            // 
            this.lbl_ver_nbr.AutoSize = true;
            this.lbl_ver_nbr.Location = new System.Drawing.Point(16, 48);
            this.lbl_ver_nbr.Name = "lbl_ver_nbr";
            this.lbl_ver_nbr.Size = new System.Drawing.Size(76, 13);
            this.lbl_ver_nbr.TabIndex = 2;
            this.lbl_ver_nbr.Tag = "";
            this.lbl_ver_nbr.Text = "Anzahl vertikal";
            // 
            // tb_ver_nbr
            // 
            this.tb_ver_nbr.Location = new System.Drawing.Point(202, 45);
            this.tb_ver_nbr.Name = "tb_ver_nbr";
            this.tb_ver_nbr.Size = new System.Drawing.Size(81, 20);
            this.tb_ver_nbr.TabIndex = 3;
            this.tb_ver_nbr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_ver_nbr.Validating += new System.ComponentModel.CancelEventHandler(this.tb_ver_nbr_Validating);
            // 
            // gb_head
            // 
            this.gb_head.Controls.Add(this.pb5);
            this.gb_head.Controls.Add(this.tb_head_inset);
            this.gb_head.Controls.Add(this.btn_head_inset_pick);
            this.gb_head.Controls.Add(this.lbl_head_mitre);
            this.gb_head.Controls.Add(this.chk_head_mitre_right);
            this.gb_head.Controls.Add(this.chk_head_mitre_left);
            this.gb_head.Controls.Add(this.chk_head_continuous);
            this.gb_head.Controls.Add(this.chk_head_transom);
            this.gb_head.Location = new System.Drawing.Point(11, 98);
            this.gb_head.Name = "gb_head";
            this.gb_head.Size = new System.Drawing.Size(310, 117);
            this.gb_head.TabIndex = 1;
            this.gb_head.TabStop = false;
            this.gb_head.Tag = "";
            this.gb_head.Text = "Kopfpunktriegel";
            // 
            // pb5
            // 
            this.pb5.Image = ((System.Drawing.Image) (resources.GetObject("pb5.Image")));
            this.pb5.Location = new System.Drawing.Point(286, 67);
            this.pb5.Name = "pb5";
            this.pb5.Size = new System.Drawing.Size(18, 19);
            this.pb5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb5.TabIndex = 0;
            this.pb5.TabStop = false;
            // 
            // tb_head_inset
            // 
            this.tb_head_inset.Location = new System.Drawing.Point(199, 65);
            this.tb_head_inset.Name = "tb_head_inset";
            this.tb_head_inset.Size = new System.Drawing.Size(81, 20);
            this.tb_head_inset.TabIndex = 3;
            this.tb_head_inset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_head_inset.Validating += new System.ComponentModel.CancelEventHandler(this.tb_head_inset_Validating);
            // 
            // btn_head_inset_pick
            // 
            this.btn_head_inset_pick.Location = new System.Drawing.Point(19, 63);
            this.btn_head_inset_pick.Name = "btn_head_inset_pick";
            this.btn_head_inset_pick.Size = new System.Drawing.Size(150, 23);
            this.btn_head_inset_pick.TabIndex = 2;
            this.btn_head_inset_pick.Tag = "";
            this.btn_head_inset_pick.Text = "Einstand außen <";
            this.btn_head_inset_pick.UseVisualStyleBackColor = true;
            this.btn_head_inset_pick.Click += new System.EventHandler(this.btn_head_inset_pick_Click);
            // 
            // lbl_head_mitre
            // 
            this.lbl_head_mitre.AutoSize = true;
            this.lbl_head_mitre.Location = new System.Drawing.Point(22, 93);
            this.lbl_head_mitre.Name = "lbl_head_mitre";
            this.lbl_head_mitre.Size = new System.Drawing.Size(48, 13);
            this.lbl_head_mitre.TabIndex = 4;
            this.lbl_head_mitre.Tag = "";
            this.lbl_head_mitre.Text = "Gehrung";
            // 
            // chk_head_mitre_right
            // 
            this.chk_head_mitre_right.AutoSize = true;
            this.chk_head_mitre_right.Location = new System.Drawing.Point(202, 91);
            this.chk_head_mitre_right.Name = "chk_head_mitre_right";
            this.chk_head_mitre_right.Size = new System.Drawing.Size(60, 17);
            this.chk_head_mitre_right.TabIndex = 6;
            this.chk_head_mitre_right.Tag = "";
            this.chk_head_mitre_right.Text = "Rechts";
            this.chk_head_mitre_right.UseVisualStyleBackColor = true;
            this.chk_head_mitre_right.CheckedChanged += new System.EventHandler(this.chk_head_mitre_right_CheckedChanged);
            // 
            // chk_head_mitre_left
            // 
            this.chk_head_mitre_left.AutoSize = true;
            this.chk_head_mitre_left.Location = new System.Drawing.Point(134, 92);
            this.chk_head_mitre_left.Name = "chk_head_mitre_left";
            this.chk_head_mitre_left.Size = new System.Drawing.Size(51, 17);
            this.chk_head_mitre_left.TabIndex = 5;
            this.chk_head_mitre_left.Tag = "";
            this.chk_head_mitre_left.Text = "Links";
            this.chk_head_mitre_left.UseVisualStyleBackColor = true;
            this.chk_head_mitre_left.CheckedChanged += new System.EventHandler(this.chk_head_mitre_left_CheckedChanged);
            // 
            // chk_head_continuous
            // 
            this.chk_head_continuous.AutoSize = true;
            this.chk_head_continuous.Location = new System.Drawing.Point(19, 40);
            this.chk_head_continuous.Name = "chk_head_continuous";
            this.chk_head_continuous.Size = new System.Drawing.Size(90, 17);
            this.chk_head_continuous.TabIndex = 1;
            this.chk_head_continuous.Tag = "";
            this.chk_head_continuous.Text = "Durchlaufend";
            this.chk_head_continuous.UseVisualStyleBackColor = true;
            this.chk_head_continuous.CheckedChanged += new System.EventHandler(this.chk_head_continuous_CheckedChanged);
            // 
            // chk_head_transom
            // 
            this.chk_head_transom.AutoSize = true;
            this.chk_head_transom.Location = new System.Drawing.Point(19, 20);
            this.chk_head_transom.Name = "chk_head_transom";
            this.chk_head_transom.Size = new System.Drawing.Size(15, 14);
            this.chk_head_transom.TabIndex = 0;
            this.chk_head_transom.UseVisualStyleBackColor = true;
            this.chk_head_transom.CheckedChanged += new System.EventHandler(this.chk_head_transom_CheckedChanged);
            // 
            // athModalPopup_Check1
            // 
            this.athModalPopup_Check1.AutoSize = true;
            this.athModalPopup_Check1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athModalPopup_Check1.BackColor = System.Drawing.Color.Transparent;
            // 
            // athModalPopup_Check1.InternalButton
            // 
            this.athModalPopup_Check1.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athModalPopup_Check1.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.athModalPopup_Check1.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.athModalPopup_Check1.InternalButton.Location = new System.Drawing.Point(24, 0);
            this.athModalPopup_Check1.InternalButton.Name = "InternalButton";
            this.athModalPopup_Check1.InternalButton.Size = new System.Drawing.Size(310, 23);
            this.athModalPopup_Check1.InternalButton.TabIndex = 0;
            this.athModalPopup_Check1.InternalButton.Tag = "btn_gap";
            this.athModalPopup_Check1.InternalButton.Text = "Abstand";
            this.athModalPopup_Check1.InternalButton.UseVisualStyleBackColor = true;
            this.athModalPopup_Check1.InternalButton.Click += new System.EventHandler(this.athModalPopup_Check1_InternalButton_Click);
            // 
            // athModalPopup_Check1.InternalCheckBox
            // 
            this.athModalPopup_Check1.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            this.athModalPopup_Check1.InternalCheckBox.Name = "InternalCheckBox";
            this.athModalPopup_Check1.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            this.athModalPopup_Check1.InternalCheckBox.TabIndex = 2;
            this.athModalPopup_Check1.InternalCheckBox.Tag = "mode3";
            this.athModalPopup_Check1.InternalCheckBox.UseVisualStyleBackColor = true;
            this.athModalPopup_Check1.InternalCheckBox.CheckedChanged += new System.EventHandler(this.athModalPopup_Check1_InternalCheckBox_CheckedChanged);
            // 
            // athModalPopup_Check1.InternalGroupBox
            // 
            this.athModalPopup_Check1.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.chk_gap_equal);
            this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.tb_gap_right);
            this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.btn_right_pick2);
            this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.tb_gap_left);
            this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.btn_left_pick2);
            this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.tb_gap_sill);
            this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.btn_sill_pick);
            this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.tb_gap_head);
            this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.btn_head_pick);
            this.athModalPopup_Check1.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.athModalPopup_Check1.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.athModalPopup_Check1.InternalGroupBox.Name = "InternalGroupBox";
            this.athModalPopup_Check1.InternalGroupBox.Size = new System.Drawing.Size(331, 157);
            this.athModalPopup_Check1.InternalGroupBox.TabIndex = 1;
            this.athModalPopup_Check1.InternalGroupBox.TabStop = false;
            this.athModalPopup_Check1.InternalGroupBox.Visible = false;
            this.athModalPopup_Check1.Location = new System.Drawing.Point(347, 387);
            this.athModalPopup_Check1.Name = "athModalPopup_Check1";
            this.athModalPopup_Check1.Size = new System.Drawing.Size(338, 186);
            this.athModalPopup_Check1.TabIndex = 2;
            // 
            // chk_gap_equal
            // 
            this.chk_gap_equal.AutoSize = true;
            this.chk_gap_equal.Location = new System.Drawing.Point(206, 15);
            this.chk_gap_equal.Name = "chk_gap_equal";
            this.chk_gap_equal.Size = new System.Drawing.Size(74, 17);
            this.chk_gap_equal.TabIndex = 0;
            this.chk_gap_equal.Tag = "";
            this.chk_gap_equal.Text = "Alle gleich";
            this.chk_gap_equal.UseVisualStyleBackColor = true;
            this.chk_gap_equal.CheckedChanged += new System.EventHandler(this.chk_gap_equal_CheckedChanged);
            // 
            // tb_gap_right
            // 
            this.tb_gap_right.Location = new System.Drawing.Point(206, 129);
            this.tb_gap_right.Name = "tb_gap_right";
            this.tb_gap_right.Size = new System.Drawing.Size(81, 20);
            this.tb_gap_right.TabIndex = 8;
            this.tb_gap_right.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_gap_right.Validating += new System.ComponentModel.CancelEventHandler(this.tb_gap_right_Validating);
            // 
            // btn_right_pick2
            // 
            this.btn_right_pick2.Location = new System.Drawing.Point(26, 127);
            this.btn_right_pick2.Name = "btn_right_pick2";
            this.btn_right_pick2.Size = new System.Drawing.Size(150, 23);
            this.btn_right_pick2.TabIndex = 7;
            this.btn_right_pick2.Tag = "";
            this.btn_right_pick2.Text = "Rechts <";
            this.btn_right_pick2.UseVisualStyleBackColor = true;
            this.btn_right_pick2.Click += new System.EventHandler(this.btn_right_pick2_Click);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
