/*
 * Edits one drill-hole record kept in the shared config under *HZ_DRILL*, in a form with tabs for
 * hole type and thread, top and bottom sinks, and administration, plus view buttons and a preview
 * image. Events from the three tabs, the view buttons and the display group pass a string key to
 * action, or to action0 for the sink popup headers. action reads the old record, writes the change
 * for that key through Main.cfgSet, and always ends by calling defaults. defaults is where the
 * record is normalized: diameters from the thread standard, width and thread depth clamped,
 * invalid sink names dropped. It then writes the record back and rebuilds every control, the
 * article labels and the preview from it. defaults sets Checked, SelectedIndex and Text itself, so
 * it raises m_defaults_is_running and the handlers it triggers return at once. Several buttons
 * only store a code in m_ret and close the form, and DlgInit must run before the dialog is used so
 * that maps, edit formats and the starting tab are set.
 */
using System;
using System.Collections;
using System.ComponentModel;

using DalreLor;

using SolriNia;

using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    #region Auto-generated: Form Header

    /// <summary>
    /// Uses members inherited from CplForm without declaring them in this class: m_isInitialized,
    /// m_defaults_is_running, m_ret, m_lastSel, m_helpTopic, m_bez, RSC_MAP, TT_MAP, HLP_MAP,
    /// isSubDlg, getFormat, setFormText, upd, and the btn_OK, btn_Cancel, btn_Help and panel4
    /// controls.
    /// </summary>
    public class DrillDlg : CplForm
    {
        private int _origView;

        /// <summary>
        /// Creates every control first and sets m_isInitialized only afterwards, so the flag is
        /// true only once all fields built by InitializeComponent exist.
        /// </summary>
        public DrillDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        #region Dispose

        /// <summary>
        /// Designer component container; it stays null unless the designer adds components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose (disposing true) and only
        /// when it exists, then lets CplForm dispose the rest in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The first tab holds the type, thread and dimension groups and the
        /// article group; the second holds the two checkable sink popups in a top-down flow layout;
        /// the third holds the admin group. The view radio buttons, preview image and display group
        /// sit outside the tabs. Each control's Click, CheckedChanged, SelectedIndexChanged or
        /// Validating event is wired to the handlers below. The popup buttons get the Tags
        /// intBtn_top and intBtn_bot, and the favourite control gets ObjType DRILL.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrillDlg));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_main = new System.Windows.Forms.TabPage();
            this.gb_data = new System.Windows.Forms.GroupBox();
            this.lbl_g_unit = new System.Windows.Forms.Label();
            this.lbl_t_unit = new System.Windows.Forms.Label();
            this.lbl_b_unit = new System.Windows.Forms.Label();
            this.lbl_d_unit = new System.Windows.Forms.Label();
            this.tb_hz_g = new SolriNia.Controls.cplTextBox();
            this.tb_hz_t = new SolriNia.Controls.cplTextBox();
            this.tb_hz_b = new SolriNia.Controls.cplTextBox();
            this.tb_hz_d = new SolriNia.Controls.cplTextBox();
            this.btn_hz_zg = new System.Windows.Forms.Button();
            this.btn_hz_zt = new System.Windows.Forms.Button();
            this.btn_hz_zb = new System.Windows.Forms.Button();
            this.btn_hz_zd = new System.Windows.Forms.Button();
            this.gb_bst = new System.Windows.Forms.GroupBox();
            this.lbl_order = new System.Windows.Forms.Label();
            this.btn_bst = new System.Windows.Forms.Button();
            this.gb_thread = new System.Windows.Forms.GroupBox();
            this.lbl_sink_error = new System.Windows.Forms.Label();
            this.cb_nd = new System.Windows.Forms.ComboBox();
            this.lb_norm = new System.Windows.Forms.ListBox();
            this.radio_i_thread = new System.Windows.Forms.RadioButton();
            this.radio_g_thread = new System.Windows.Forms.RadioButton();
            this.radio_m_thread = new System.Windows.Forms.RadioButton();
            this.radio_f_thread = new System.Windows.Forms.RadioButton();
            this.radio_no_thread = new System.Windows.Forms.RadioButton();
            this.gb_typ = new System.Windows.Forms.GroupBox();
            this.radio_long = new System.Windows.Forms.RadioButton();
            this.radio_hole = new System.Windows.Forms.RadioButton();
            this.radio_ground = new System.Windows.Forms.RadioButton();
            this.tab_sink = new System.Windows.Forms.TabPage();
            this.athFlowLayoutForPopup1 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.athModalPopup_Check1 = new SolriNia.Controls.CplModalPopup_Check();
            this.lbl_v_top = new SolriNia.Controls.CplScrollLabel();
            this.radio_top_not = new System.Windows.Forms.RadioButton();
            this.lbl_bst_top = new System.Windows.Forms.Label();
            this.lbl_atxt_top = new System.Windows.Forms.Label();
            this.tb_a_top = new SolriNia.Controls.cplTextBox();
            this.tb_t_top = new SolriNia.Controls.cplTextBox();
            this.tb_d_top = new SolriNia.Controls.cplTextBox();
            this.btn_bst_top = new System.Windows.Forms.Button();
            this.btn_z_top = new System.Windows.Forms.Button();
            this.btn_zd_top = new System.Windows.Forms.Button();
            this.lbl_zwk_top = new System.Windows.Forms.Label();
            this.cb_din_top = new SolriNia.Controls.CplComboBox();
            this.radio_top_con = new System.Windows.Forms.RadioButton();
            this.radio_top_cyl = new System.Windows.Forms.RadioButton();
            this.radio_top_nrm = new System.Windows.Forms.RadioButton();
            this.athModalPopup_Check2 = new SolriNia.Controls.CplModalPopup_Check();
            this.lbl_v_bot = new SolriNia.Controls.CplScrollLabel();
            this.radio_bot_not = new System.Windows.Forms.RadioButton();
            this.lbl_bst_bot = new System.Windows.Forms.Label();
            this.lbl_atxt_bot = new System.Windows.Forms.Label();
            this.tb_a_bot = new SolriNia.Controls.cplTextBox();
            this.tb_t_bot = new SolriNia.Controls.cplTextBox();
            this.tb_d_bot = new SolriNia.Controls.cplTextBox();
            this.btn_bst_bot = new System.Windows.Forms.Button();
            this.btn_z_bot = new System.Windows.Forms.Button();
            this.btn_zd_bot = new System.Windows.Forms.Button();
            this.lbl_zwk_bot = new System.Windows.Forms.Label();
            this.cb_din_bot = new SolriNia.Controls.CplComboBox();
            this.radio_bot_con = new System.Windows.Forms.RadioButton();
            this.radio_bot_cyl = new System.Windows.Forms.RadioButton();
            this.radio_bot_nrm = new System.Windows.Forms.RadioButton();
            this.tab_admin = new System.Windows.Forms.TabPage();
			this.btn_preset_rem = new System.Windows.Forms.Button();
			this.btn_reset = new System.Windows.Forms.Button();
			this.gb_prop = new System.Windows.Forms.GroupBox();
			this.lbl_folder = new System.Windows.Forms.Label();
			this.lbl_name = new SolriNia.Controls.CplNameLabel();
			this.lbl_order2 = new System.Windows.Forms.Label();
			this.lbl_label = new SolriNia.Controls.CplScrollLabel();
			this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.lbl100 = new System.Windows.Forms.Label();
			this.btn_preset = new System.Windows.Forms.Button();
			this.btn_object = new System.Windows.Forms.Button();
			this.btn_save = new System.Windows.Forms.Button();
			this.btn_restore = new System.Windows.Forms.Button();
            this.chk_axis = new System.Windows.Forms.CheckBox();
			this.pb_img = new SolriNia.Controls.CplDisplayImage();
			this.btn_txtgen = new SolriNia.Controls.CplTxtgenButton();
			this.btn_layer = new SolriNia.Controls.CplLayerButton();
			this.btn_view32 = new System.Windows.Forms.RadioButton();
            this.btn_view2 = new System.Windows.Forms.RadioButton();
            this.btn_view34 = new System.Windows.Forms.RadioButton();
            this.btn_view3 = new System.Windows.Forms.RadioButton();
            this.btn_view33 = new System.Windows.Forms.RadioButton();
            this.btn_view0 = new System.Windows.Forms.RadioButton();
            this.btn_view1 = new System.Windows.Forms.RadioButton();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.obj_label = new SolriNia.Controls.CplScrollLabel();
			this.athFavoritCtrl1 = new SolriNia.Controls.AthFavoritCtrl();
			this.infoTxt = new SolriNia.Controls.CplErrorMsg();
			this.infoTxtView = new SolriNia.Controls.CplErrorMsg();
			this.panel4.SuspendLayout();
			this.TabCtrl.SuspendLayout();
			this.tab_main.SuspendLayout();
			this.gb_data.SuspendLayout();
			this.gb_bst.SuspendLayout();
			this.gb_thread.SuspendLayout();
			this.gb_typ.SuspendLayout();
			this.tab_sink.SuspendLayout();
			this.athFlowLayoutForPopup1.SuspendLayout();
			this.athModalPopup_Check1.InternalGroupBox.SuspendLayout();
			this.athModalPopup_Check1.SuspendLayout();
			this.athModalPopup_Check2.InternalGroupBox.SuspendLayout();
			this.athModalPopup_Check2.SuspendLayout();
			this.tab_admin.SuspendLayout();
			this.gb_prop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_img)).BeginInit();
			this.gb1.SuspendLayout();
			this.athFavoritCtrl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(557, 512);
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
			this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.TabCtrl.Controls.Add(this.tab_main);
			this.TabCtrl.Controls.Add(this.tab_sink);
			this.TabCtrl.Controls.Add(this.tab_admin);
			this.TabCtrl.Location = new System.Drawing.Point(382, 18);
			this.TabCtrl.Name = "TabCtrl";
			this.TabCtrl.SelectedIndex = 0;
			this.TabCtrl.Size = new System.Drawing.Size(405, 491);
			this.TabCtrl.TabIndex = 10;
			this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
			// 
			// tab_main
			// 
			this.tab_main.Controls.Add(this.gb_data);
			this.tab_main.Controls.Add(this.gb_bst);
			this.tab_main.Controls.Add(this.gb_thread);
			this.tab_main.Controls.Add(this.gb_typ);
			this.tab_main.Location = new System.Drawing.Point(4, 22);
			this.tab_main.Name = "tab_main";
			this.tab_main.Padding = new System.Windows.Forms.Padding(3);
			this.tab_main.Size = new System.Drawing.Size(397, 465);
			this.tab_main.TabIndex = 0;
			this.tab_main.Tag = "tab_main";
			this.tab_main.Text = "Bohrung";
			this.tab_main.UseVisualStyleBackColor = true;
			// 
			// gb_data
			// 
			this.gb_data.Controls.Add(this.lbl_g_unit);
			this.gb_data.Controls.Add(this.lbl_t_unit);
			this.gb_data.Controls.Add(this.lbl_b_unit);
			this.gb_data.Controls.Add(this.lbl_d_unit);
			this.gb_data.Controls.Add(this.tb_hz_g);
			this.gb_data.Controls.Add(this.tb_hz_t);
			this.gb_data.Controls.Add(this.tb_hz_b);
			this.gb_data.Controls.Add(this.tb_hz_d);
			this.gb_data.Controls.Add(this.btn_hz_zg);
			this.gb_data.Controls.Add(this.btn_hz_zt);
			this.gb_data.Controls.Add(this.btn_hz_zb);
			this.gb_data.Controls.Add(this.btn_hz_zd);
			this.gb_data.Location = new System.Drawing.Point(11, 324);
			this.gb_data.Name = "gb_data";
			this.gb_data.Size = new System.Drawing.Size(380, 134);
			this.gb_data.TabIndex = 3;
			this.gb_data.TabStop = false;
			this.gb_data.Tag = "gb_data";
			this.gb_data.Text = "Abmaße";
			// 
			// lbl_g_unit
			// 
			this.lbl_g_unit.Location = new System.Drawing.Point(298, 110);
			this.lbl_g_unit.Name = "lbl_g_unit";
			this.lbl_g_unit.Size = new System.Drawing.Size(35, 13);
			this.lbl_g_unit.TabIndex = 11;
			this.lbl_g_unit.Tag = "lbl_g_unit";
			this.lbl_g_unit.Text = "mm";
			// 
			// lbl_t_unit
			// 
			this.lbl_t_unit.Location = new System.Drawing.Point(298, 81);
			this.lbl_t_unit.Name = "lbl_t_unit";
			this.lbl_t_unit.Size = new System.Drawing.Size(35, 13);
			this.lbl_t_unit.TabIndex = 10;
			this.lbl_t_unit.Tag = "lbl_t_unit";
			this.lbl_t_unit.Text = "mm";
			// 
			// lbl_b_unit
			// 
			this.lbl_b_unit.Location = new System.Drawing.Point(298, 53);
			this.lbl_b_unit.Name = "lbl_b_unit";
			this.lbl_b_unit.Size = new System.Drawing.Size(35, 13);
			this.lbl_b_unit.TabIndex = 9;
			this.lbl_b_unit.Tag = "lbl_b_unit";
			this.lbl_b_unit.Text = "mm";
			// 
			// lbl_d_unit
			// 
			this.lbl_d_unit.Location = new System.Drawing.Point(298, 24);
			this.lbl_d_unit.Name = "lbl_d_unit";
			this.lbl_d_unit.Size = new System.Drawing.Size(35, 13);
			this.lbl_d_unit.TabIndex = 8;
			this.lbl_d_unit.Tag = "lbl_d_unit";
			this.lbl_d_unit.Text = "mm";
			// 
			// tb_hz_g
			// 
			this.tb_hz_g.Location = new System.Drawing.Point(177, 107);
			this.tb_hz_g.Name = "tb_hz_g";
			this.tb_hz_g.Size = new System.Drawing.Size(85, 20);
			this.tb_hz_g.TabIndex = 7;
			this.tb_hz_g.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_hz_g.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hz_g_Validating);
			// 
			// tb_hz_t
			// 
			this.tb_hz_t.Location = new System.Drawing.Point(177, 79);
			this.tb_hz_t.Name = "tb_hz_t";
			this.tb_hz_t.Size = new System.Drawing.Size(85, 20);
			this.tb_hz_t.TabIndex = 5;
			this.tb_hz_t.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_hz_t.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hz_t_Validating);
			// 
			// tb_hz_b
			// 
			this.tb_hz_b.Location = new System.Drawing.Point(177, 50);
			this.tb_hz_b.Name = "tb_hz_b";
			this.tb_hz_b.Size = new System.Drawing.Size(85, 20);
			this.tb_hz_b.TabIndex = 3;
			this.tb_hz_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_hz_b.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hz_b_Validating);
			// 
			// tb_hz_d
			// 
			this.tb_hz_d.Location = new System.Drawing.Point(177, 21);
			this.tb_hz_d.Name = "tb_hz_d";
			this.tb_hz_d.Size = new System.Drawing.Size(85, 20);
			this.tb_hz_d.TabIndex = 1;
			this.tb_hz_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_hz_d.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hz_d_Validating);
			// 
			// btn_hz_zg
			// 
			this.btn_hz_zg.Location = new System.Drawing.Point(14, 105);
			this.btn_hz_zg.Name = "btn_hz_zg";
			this.btn_hz_zg.Size = new System.Drawing.Size(105, 23);
			this.btn_hz_zg.TabIndex = 6;
			this.btn_hz_zg.Tag = "btn_hz_zg";
			this.btn_hz_zg.Text = "Gewindetiefe <";
			this.btn_hz_zg.UseVisualStyleBackColor = true;
			this.btn_hz_zg.Click += new System.EventHandler(this.btn_hz_zg_Click);
			// 
			// btn_hz_zt
			// 
			this.btn_hz_zt.Location = new System.Drawing.Point(14, 77);
			this.btn_hz_zt.Name = "btn_hz_zt";
			this.btn_hz_zt.Size = new System.Drawing.Size(105, 23);
			this.btn_hz_zt.TabIndex = 4;
			this.btn_hz_zt.Tag = "btn_hz_zt";
			this.btn_hz_zt.Text = "Tiefe <";
			this.btn_hz_zt.UseVisualStyleBackColor = true;
			this.btn_hz_zt.Click += new System.EventHandler(this.btn_hz_zt_Click);
			// 
			// btn_hz_zb
			// 
			this.btn_hz_zb.Location = new System.Drawing.Point(14, 48);
			this.btn_hz_zb.Name = "btn_hz_zb";
			this.btn_hz_zb.Size = new System.Drawing.Size(105, 23);
			this.btn_hz_zb.TabIndex = 2;
			this.btn_hz_zb.Tag = "btn_hz_zb";
			this.btn_hz_zb.Text = "Breite <";
			this.btn_hz_zb.UseVisualStyleBackColor = true;
			this.btn_hz_zb.Click += new System.EventHandler(this.btn_hz_zb_Click);
			// 
			// btn_hz_zd
			// 
			this.btn_hz_zd.Location = new System.Drawing.Point(14, 19);
			this.btn_hz_zd.Name = "btn_hz_zd";
			this.btn_hz_zd.Size = new System.Drawing.Size(105, 23);
			this.btn_hz_zd.TabIndex = 0;
			this.btn_hz_zd.Tag = "btn_hz_zd";
			this.btn_hz_zd.Text = "Durchmesser <";
			this.btn_hz_zd.UseVisualStyleBackColor = true;
			this.btn_hz_zd.Click += new System.EventHandler(this.btn_hz_zd_Click);
			// 
			// gb_bst
			// 
			this.gb_bst.Controls.Add(this.lbl_order);
			this.gb_bst.Controls.Add(this.btn_bst);
			this.gb_bst.Location = new System.Drawing.Point(10, 271);
			this.gb_bst.Name = "gb_bst";
			this.gb_bst.Size = new System.Drawing.Size(381, 47);
			this.gb_bst.TabIndex = 2;
			this.gb_bst.TabStop = false;
			// 
			// lbl_order
			// 
			this.lbl_order.Location = new System.Drawing.Point(175, 20);
			this.lbl_order.Name = "lbl_order";
			this.lbl_order.Size = new System.Drawing.Size(200, 13);
			this.lbl_order.TabIndex = 1;
			this.lbl_order.Text = "123";
			// 
			// btn_bst
			// 
			this.btn_bst.Location = new System.Drawing.Point(15, 15);
			this.btn_bst.Name = "btn_bst";
			this.btn_bst.Size = new System.Drawing.Size(105, 23);
			this.btn_bst.TabIndex = 0;
			this.btn_bst.Tag = "btn_bst";
			this.btn_bst.Text = "Artikel";
			this.btn_bst.UseVisualStyleBackColor = true;
			this.btn_bst.Click += new System.EventHandler(this.btn_bst_Click);
			// 
			// gb_thread
			// 
			this.gb_thread.Controls.Add(this.lbl_sink_error);
			this.gb_thread.Controls.Add(this.cb_nd);
			this.gb_thread.Controls.Add(this.lb_norm);
			this.gb_thread.Controls.Add(this.radio_i_thread);
			this.gb_thread.Controls.Add(this.radio_g_thread);
			this.gb_thread.Controls.Add(this.radio_m_thread);
			this.gb_thread.Controls.Add(this.radio_f_thread);
			this.gb_thread.Controls.Add(this.radio_no_thread);
			this.gb_thread.Location = new System.Drawing.Point(8, 110);
			this.gb_thread.Name = "gb_thread";
			this.gb_thread.Size = new System.Drawing.Size(383, 155);
			this.gb_thread.TabIndex = 1;
			this.gb_thread.TabStop = false;
			this.gb_thread.Tag = "gb_thread";
			this.gb_thread.Text = "Gewinde";
			// 
			// lbl_sink_error
			// 
			this.lbl_sink_error.Location = new System.Drawing.Point(177, 130);
			this.lbl_sink_error.Name = "lbl_sink_error";
			this.lbl_sink_error.Size = new System.Drawing.Size(200, 13);
			this.lbl_sink_error.TabIndex = 7;
			this.lbl_sink_error.Text = "sink_error";
			// 
			// cb_nd
			// 
			this.cb_nd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_nd.FormattingEnabled = true;
			this.cb_nd.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
			this.cb_nd.Location = new System.Drawing.Point(180, 104);
			this.cb_nd.Name = "cb_nd";
			this.cb_nd.Size = new System.Drawing.Size(197, 21);
			this.cb_nd.TabIndex = 6;
			this.cb_nd.SelectedIndexChanged += new System.EventHandler(this.cb_nd_SelectedIndexChanged);
			// 
			// lb_norm
			// 
			this.lb_norm.FormattingEnabled = true;
			this.lb_norm.Location = new System.Drawing.Point(180, 15);
			this.lb_norm.Name = "lb_norm";
			this.lb_norm.Size = new System.Drawing.Size(197, 82);
			this.lb_norm.TabIndex = 5;
			this.lb_norm.SelectedIndexChanged += new System.EventHandler(this.lb_norm_SelectedIndexChanged);
			// 
			// radio_i_thread
			// 
			this.radio_i_thread.AutoSize = true;
			this.radio_i_thread.Location = new System.Drawing.Point(15, 111);
			this.radio_i_thread.Name = "radio_i_thread";
			this.radio_i_thread.Size = new System.Drawing.Size(92, 17);
			this.radio_i_thread.TabIndex = 4;
			this.radio_i_thread.TabStop = true;
			this.radio_i_thread.Tag = "radio_i_thread";
			this.radio_i_thread.Text = "Innengewinde";
			this.radio_i_thread.UseVisualStyleBackColor = true;
			this.radio_i_thread.Click += new System.EventHandler(this.radio_i_thread_Click);
			// 
			// radio_g_thread
			// 
			this.radio_g_thread.AutoSize = true;
			this.radio_g_thread.Location = new System.Drawing.Point(15, 88);
			this.radio_g_thread.Name = "radio_g_thread";
			this.radio_g_thread.Size = new System.Drawing.Size(105, 17);
			this.radio_g_thread.TabIndex = 3;
			this.radio_g_thread.TabStop = true;
			this.radio_g_thread.Tag = "radio_g_thread";
			this.radio_g_thread.Text = "Durchgang  grob";
			this.radio_g_thread.UseVisualStyleBackColor = true;
			this.radio_g_thread.Click += new System.EventHandler(this.radio_g_thread_Click);
			// 
			// radio_m_thread
			// 
			this.radio_m_thread.AutoSize = true;
			this.radio_m_thread.Location = new System.Drawing.Point(15, 65);
			this.radio_m_thread.Name = "radio_m_thread";
			this.radio_m_thread.Size = new System.Drawing.Size(105, 17);
			this.radio_m_thread.TabIndex = 2;
			this.radio_m_thread.TabStop = true;
			this.radio_m_thread.Tag = "radio_m_thread";
			this.radio_m_thread.Text = "Durchgang mittel";
			this.radio_m_thread.UseVisualStyleBackColor = true;
			this.radio_m_thread.Click += new System.EventHandler(this.radio_m_thread_Click);
			// 
			// radio_f_thread
			// 
			this.radio_f_thread.AutoSize = true;
			this.radio_f_thread.Location = new System.Drawing.Point(15, 42);
			this.radio_f_thread.Name = "radio_f_thread";
			this.radio_f_thread.Size = new System.Drawing.Size(98, 17);
			this.radio_f_thread.TabIndex = 1;
			this.radio_f_thread.TabStop = true;
			this.radio_f_thread.Tag = "radio_f_thread";
			this.radio_f_thread.Text = "Durchgang fein";
			this.radio_f_thread.UseVisualStyleBackColor = true;
			this.radio_f_thread.Click += new System.EventHandler(this.radio_f_thread_Click);
			// 
			// radio_no_thread
			// 
			this.radio_no_thread.AutoSize = true;
			this.radio_no_thread.Location = new System.Drawing.Point(15, 19);
			this.radio_no_thread.Name = "radio_no_thread";
			this.radio_no_thread.Size = new System.Drawing.Size(79, 17);
			this.radio_no_thread.TabIndex = 0;
			this.radio_no_thread.TabStop = true;
			this.radio_no_thread.Tag = "radio_no_thread";
			this.radio_no_thread.Text = "Kein Bezug";
			this.radio_no_thread.UseVisualStyleBackColor = true;
			this.radio_no_thread.Click += new System.EventHandler(this.radio_no_thread_Click);
			// 
			// gb_typ
			// 
			this.gb_typ.Controls.Add(this.radio_long);
			this.gb_typ.Controls.Add(this.radio_hole);
			this.gb_typ.Controls.Add(this.radio_ground);
			this.gb_typ.Location = new System.Drawing.Point(9, 8);
			this.gb_typ.Name = "gb_typ";
			this.gb_typ.Size = new System.Drawing.Size(382, 96);
			this.gb_typ.TabIndex = 0;
			this.gb_typ.TabStop = false;
			this.gb_typ.Tag = "gb_typ";
			this.gb_typ.Text = "Typ";
			// 
			// radio_long
			// 
			this.radio_long.AutoSize = true;
			this.radio_long.Location = new System.Drawing.Point(15, 65);
			this.radio_long.Name = "radio_long";
			this.radio_long.Size = new System.Drawing.Size(69, 17);
			this.radio_long.TabIndex = 2;
			this.radio_long.TabStop = true;
			this.radio_long.Tag = "radio_long";
			this.radio_long.Text = "Langloch";
			this.radio_long.UseVisualStyleBackColor = true;
			this.radio_long.Click += new System.EventHandler(this.radio_long_Click);
			// 
			// radio_hole
			// 
			this.radio_hole.AutoSize = true;
			this.radio_hole.Location = new System.Drawing.Point(15, 42);
			this.radio_hole.Name = "radio_hole";
			this.radio_hole.Size = new System.Drawing.Size(122, 17);
			this.radio_hole.TabIndex = 1;
			this.radio_hole.TabStop = true;
			this.radio_hole.Tag = "radio_hole";
			this.radio_hole.Text = "Durchgangsbohrung";
			this.radio_hole.UseVisualStyleBackColor = true;
			this.radio_hole.Click += new System.EventHandler(this.radio_hole_Click);
			// 
			// radio_ground
			// 
			this.radio_ground.AutoSize = true;
			this.radio_ground.Location = new System.Drawing.Point(15, 19);
			this.radio_ground.Name = "radio_ground";
			this.radio_ground.Size = new System.Drawing.Size(93, 17);
			this.radio_ground.TabIndex = 0;
			this.radio_ground.TabStop = true;
			this.radio_ground.Tag = "radio_ground";
			this.radio_ground.Text = "Grundbohrung";
			this.radio_ground.UseVisualStyleBackColor = true;
			this.radio_ground.Click += new System.EventHandler(this.radio_ground_Click);
			// 
			// tab_sink
			// 
			this.tab_sink.Controls.Add(this.athFlowLayoutForPopup1);
			this.tab_sink.Location = new System.Drawing.Point(4, 22);
			this.tab_sink.Name = "tab_sink";
			this.tab_sink.Padding = new System.Windows.Forms.Padding(3);
			this.tab_sink.Size = new System.Drawing.Size(397, 465);
			this.tab_sink.TabIndex = 1;
			this.tab_sink.Tag = "tab_sink";
			this.tab_sink.Text = "Senkung";
			this.tab_sink.UseVisualStyleBackColor = true;
			// 
			// athFlowLayoutForPopup1
			// 
			this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup_Check1);
			this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup_Check2);
			this.athFlowLayoutForPopup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.athFlowLayoutForPopup1.Location = new System.Drawing.Point(6, 6);
			this.athFlowLayoutForPopup1.Name = "athFlowLayoutForPopup1";
			this.athFlowLayoutForPopup1.Size = new System.Drawing.Size(385, 498);
			this.athFlowLayoutForPopup1.TabIndex = 0;
			this.athFlowLayoutForPopup1.WrapContents = false;
			// 
			// athModalPopup_Check1
			// 
			this.athModalPopup_Check1.AutoSize = true;
			this.athModalPopup_Check1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.athModalPopup_Check1.BackColor = System.Drawing.Color.Transparent;
			// 
			// athModalPopup_Check1.InternalButton
			// 
			this.athModalPopup_Check1.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.athModalPopup_Check1.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
			this.athModalPopup_Check1.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.athModalPopup_Check1.InternalButton.Location = new System.Drawing.Point(24, 0);
			this.athModalPopup_Check1.InternalButton.Name = "InternalButton";
			this.athModalPopup_Check1.InternalButton.Size = new System.Drawing.Size(352, 23);
			this.athModalPopup_Check1.InternalButton.TabIndex = 0;
			this.athModalPopup_Check1.InternalButton.Tag = "intBtn_top";
			this.athModalPopup_Check1.InternalButton.Text = "Senkung oben";
			this.athModalPopup_Check1.InternalButton.UseVisualStyleBackColor = true;
			this.athModalPopup_Check1.InternalButton.Click += new System.EventHandler(this.athModalPopup1_InternalButton_Click);
			// 
			// athModalPopup_Check1.InternalCheckBox
			// 
			this.athModalPopup_Check1.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
			this.athModalPopup_Check1.InternalCheckBox.Name = "InternalCheckBox";
			this.athModalPopup_Check1.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
			this.athModalPopup_Check1.InternalCheckBox.TabIndex = 2;
			this.athModalPopup_Check1.InternalCheckBox.Tag = "mode3";
			this.athModalPopup_Check1.InternalCheckBox.UseVisualStyleBackColor = true;
			this.athModalPopup_Check1.InternalCheckBox.CheckedChanged += new System.EventHandler(this.athModalPopup1_InternalCheckBox_CheckedChanged);
			// 
			// athModalPopup_Check1.InternalGroupBox
			// 
			this.athModalPopup_Check1.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.lbl_v_top);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.radio_top_not);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.lbl_bst_top);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.lbl_atxt_top);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.tb_a_top);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.tb_t_top);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.tb_d_top);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.btn_bst_top);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.btn_z_top);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.btn_zd_top);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.lbl_zwk_top);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.cb_din_top);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.radio_top_con);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.radio_top_cyl);
			this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.radio_top_nrm);
			this.athModalPopup_Check1.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
			this.athModalPopup_Check1.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.athModalPopup_Check1.InternalGroupBox.Name = "InternalGroupBox";
			this.athModalPopup_Check1.InternalGroupBox.Size = new System.Drawing.Size(373, 226);
			this.athModalPopup_Check1.InternalGroupBox.TabIndex = 1;
			this.athModalPopup_Check1.InternalGroupBox.TabStop = false;
			this.athModalPopup_Check1.InternalGroupBox.Visible = false;
			this.athModalPopup_Check1.Location = new System.Drawing.Point(3, 3);
			this.athModalPopup_Check1.Name = "athModalPopup_Check1";
			this.athModalPopup_Check1.Size = new System.Drawing.Size(388, 255);
			this.athModalPopup_Check1.TabIndex = 0;
			// 
			// lbl_v_top
			// 
			this.lbl_v_top.BackColor = System.Drawing.SystemColors.Window;
			this.lbl_v_top.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbl_v_top.Location = new System.Drawing.Point(200, 134);
			this.lbl_v_top.Name = "lbl_v_top";
			this.lbl_v_top.ReadOnly = true;
			this.lbl_v_top.Size = new System.Drawing.Size(158, 13);
			this.lbl_v_top.TabIndex = 14;
			this.lbl_v_top.Tag = "";
			this.lbl_v_top.Text = "123";
			// 
			// radio_top_not
			// 
			this.radio_top_not.AutoSize = true;
			this.radio_top_not.Checked = true;
			this.radio_top_not.Location = new System.Drawing.Point(9, 15);
			this.radio_top_not.Name = "radio_top_not";
			this.radio_top_not.Size = new System.Drawing.Size(52, 17);
			this.radio_top_not.TabIndex = 0;
			this.radio_top_not.TabStop = true;
			this.radio_top_not.Tag = "radio_top_not";
			this.radio_top_not.Text = "Keine";
			this.radio_top_not.UseVisualStyleBackColor = true;
			this.radio_top_not.CheckedChanged += new System.EventHandler(this.radio_top_not_Click);
			// 
			// lbl_bst_top
			// 
			this.lbl_bst_top.Location = new System.Drawing.Point(117, 191);
			this.lbl_bst_top.Name = "lbl_bst_top";
			this.lbl_bst_top.Size = new System.Drawing.Size(241, 13);
			this.lbl_bst_top.TabIndex = 13;
			this.lbl_bst_top.Tag = "";
			this.lbl_bst_top.Text = "123";
			// 
			// lbl_atxt_top
			// 
			this.lbl_atxt_top.Location = new System.Drawing.Point(34, 162);
			this.lbl_atxt_top.Name = "lbl_atxt_top";
			this.lbl_atxt_top.Size = new System.Drawing.Size(70, 14);
			this.lbl_atxt_top.TabIndex = 10;
			this.lbl_atxt_top.Tag = "lbl_atxt_top";
			this.lbl_atxt_top.Text = "Winkel";
			// 
			// tb_a_top
			// 
			this.tb_a_top.Location = new System.Drawing.Point(120, 160);
			this.tb_a_top.Name = "tb_a_top";
			this.tb_a_top.Size = new System.Drawing.Size(75, 20);
			this.tb_a_top.TabIndex = 11;
			this.tb_a_top.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_a_top.Validating += new System.ComponentModel.CancelEventHandler(this.tb_a_top_Validating);
			// 
			// tb_t_top
			// 
			this.tb_t_top.Location = new System.Drawing.Point(120, 131);
			this.tb_t_top.Name = "tb_t_top";
			this.tb_t_top.Size = new System.Drawing.Size(75, 20);
			this.tb_t_top.TabIndex = 9;
			this.tb_t_top.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_t_top.Validating += new System.ComponentModel.CancelEventHandler(this.tb_t_top_Validating);
			// 
			// tb_d_top
			// 
			this.tb_d_top.Location = new System.Drawing.Point(120, 102);
			this.tb_d_top.Name = "tb_d_top";
			this.tb_d_top.Size = new System.Drawing.Size(75, 20);
			this.tb_d_top.TabIndex = 7;
			this.tb_d_top.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_d_top.Validating += new System.ComponentModel.CancelEventHandler(this.tb_d_top_Validating);
			// 
			// btn_bst_top
			// 
			this.btn_bst_top.Location = new System.Drawing.Point(9, 186);
			this.btn_bst_top.Name = "btn_bst_top";
			this.btn_bst_top.Size = new System.Drawing.Size(105, 23);
			this.btn_bst_top.TabIndex = 12;
			this.btn_bst_top.Tag = "btn_bst_top";
			this.btn_bst_top.Text = "Artikel ...";
			this.btn_bst_top.UseVisualStyleBackColor = true;
			this.btn_bst_top.Click += new System.EventHandler(this.btn_bst_top_Click);
			// 
			// btn_z_top
			// 
			this.btn_z_top.Location = new System.Drawing.Point(9, 129);
			this.btn_z_top.Name = "btn_z_top";
			this.btn_z_top.Size = new System.Drawing.Size(105, 23);
			this.btn_z_top.TabIndex = 8;
			this.btn_z_top.Tag = "btn_z_top";
			this.btn_z_top.Text = "Tiefe <";
			this.btn_z_top.UseVisualStyleBackColor = true;
			this.btn_z_top.Click += new System.EventHandler(this.btn_z_top_Click);
			// 
			// btn_zd_top
			// 
			this.btn_zd_top.Location = new System.Drawing.Point(9, 100);
			this.btn_zd_top.Name = "btn_zd_top";
			this.btn_zd_top.Size = new System.Drawing.Size(105, 23);
			this.btn_zd_top.TabIndex = 6;
			this.btn_zd_top.Tag = "btn_zd_top";
			this.btn_zd_top.Text = "Durchmesser <";
			this.btn_zd_top.UseVisualStyleBackColor = true;
			this.btn_zd_top.Click += new System.EventHandler(this.btn_zd_top_Click);
			// 
			// lbl_zwk_top
			// 
			this.lbl_zwk_top.Location = new System.Drawing.Point(6, 67);
			this.lbl_zwk_top.Name = "lbl_zwk_top";
			this.lbl_zwk_top.Size = new System.Drawing.Size(370, 26);
			this.lbl_zwk_top.TabIndex = 5;
			this.lbl_zwk_top.Tag = "";
			this.lbl_zwk_top.Text = "für Schrauben und Unterlegteile\r\n\r\n";
			// 
			// cb_din_top
			// 
			this.cb_din_top.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_din_top.FormattingEnabled = true;
			this.cb_din_top.Location = new System.Drawing.Point(9, 38);
			this.cb_din_top.Name = "cb_din_top";
			this.cb_din_top.Size = new System.Drawing.Size(349, 21);
			this.cb_din_top.TabIndex = 4;
			this.cb_din_top.Tag = "";
			this.cb_din_top.SelectedIndexChanged += new System.EventHandler(this.cb_din_top_SelectedIndexChanged);
			// 
			// radio_top_con
			// 
			this.radio_top_con.AutoSize = true;
			this.radio_top_con.Location = new System.Drawing.Point(251, 14);
			this.radio_top_con.Name = "radio_top_con";
			this.radio_top_con.Size = new System.Drawing.Size(63, 17);
			this.radio_top_con.TabIndex = 3;
			this.radio_top_con.TabStop = true;
			this.radio_top_con.Tag = "radio_top_con";
			this.radio_top_con.Text = "Konisch";
			this.radio_top_con.UseVisualStyleBackColor = true;
			this.radio_top_con.CheckedChanged += new System.EventHandler(this.radio_top_con_Click);
			// 
			// radio_top_cyl
			// 
			this.radio_top_cyl.AutoSize = true;
			this.radio_top_cyl.Location = new System.Drawing.Point(163, 14);
			this.radio_top_cyl.Name = "radio_top_cyl";
			this.radio_top_cyl.Size = new System.Drawing.Size(62, 17);
			this.radio_top_cyl.TabIndex = 2;
			this.radio_top_cyl.TabStop = true;
			this.radio_top_cyl.Tag = "radio_top_cyl";
			this.radio_top_cyl.Text = "Zylinder";
			this.radio_top_cyl.UseVisualStyleBackColor = true;
			this.radio_top_cyl.CheckedChanged += new System.EventHandler(this.radio_top_cyl_Click);
			// 
			// radio_top_nrm
			// 
			this.radio_top_nrm.AutoSize = true;
			this.radio_top_nrm.Location = new System.Drawing.Point(87, 14);
			this.radio_top_nrm.Name = "radio_top_nrm";
			this.radio_top_nrm.Size = new System.Drawing.Size(50, 17);
			this.radio_top_nrm.TabIndex = 1;
			this.radio_top_nrm.TabStop = true;
			this.radio_top_nrm.Tag = "radio_top_nrm";
			this.radio_top_nrm.Text = "Norm";
			this.radio_top_nrm.UseVisualStyleBackColor = true;
			this.radio_top_nrm.CheckedChanged += new System.EventHandler(this.radio_top_nrm_Click);
			// 
			// athModalPopup_Check2
			// 
			this.athModalPopup_Check2.AutoSize = true;
			this.athModalPopup_Check2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.athModalPopup_Check2.BackColor = System.Drawing.Color.Transparent;
			// 
			// athModalPopup_Check2.InternalButton
			// 
			this.athModalPopup_Check2.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.athModalPopup_Check2.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
			this.athModalPopup_Check2.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.athModalPopup_Check2.InternalButton.Location = new System.Drawing.Point(24, 0);
			this.athModalPopup_Check2.InternalButton.Name = "InternalButton";
			this.athModalPopup_Check2.InternalButton.Size = new System.Drawing.Size(352, 23);
			this.athModalPopup_Check2.InternalButton.TabIndex = 0;
			this.athModalPopup_Check2.InternalButton.Tag = "intBtn_bot";
			this.athModalPopup_Check2.InternalButton.Text = "Senkung oben";
			this.athModalPopup_Check2.InternalButton.UseVisualStyleBackColor = true;
			this.athModalPopup_Check2.InternalButton.Click += new System.EventHandler(this.athModalPopup2_InternalButton_Click);
			// 
			// athModalPopup_Check2.InternalCheckBox
			// 
			this.athModalPopup_Check2.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
			this.athModalPopup_Check2.InternalCheckBox.Name = "InternalCheckBox";
			this.athModalPopup_Check2.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
			this.athModalPopup_Check2.InternalCheckBox.TabIndex = 2;
			this.athModalPopup_Check2.InternalCheckBox.Tag = "mode3";
			this.athModalPopup_Check2.InternalCheckBox.UseVisualStyleBackColor = true;
			this.athModalPopup_Check2.InternalCheckBox.CheckedChanged += new System.EventHandler(this.athModalPopup2_InternalCheckBox_CheckedChanged);
			// 
			// athModalPopup_Check2.InternalGroupBox
			// 
			this.athModalPopup_Check2.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.lbl_v_bot);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.radio_bot_not);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.lbl_bst_bot);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.lbl_atxt_bot);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.tb_a_bot);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.tb_t_bot);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.tb_d_bot);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.btn_bst_bot);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.btn_z_bot);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.btn_zd_bot);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.lbl_zwk_bot);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.cb_din_bot);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.radio_bot_con);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.radio_bot_cyl);
			this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.radio_bot_nrm);
			this.athModalPopup_Check2.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
			this.athModalPopup_Check2.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.athModalPopup_Check2.InternalGroupBox.Name = "InternalGroupBox";
			this.athModalPopup_Check2.InternalGroupBox.Size = new System.Drawing.Size(373, 226);
			this.athModalPopup_Check2.InternalGroupBox.TabIndex = 1;
			this.athModalPopup_Check2.InternalGroupBox.TabStop = false;
			this.athModalPopup_Check2.InternalGroupBox.Visible = false;
			this.athModalPopup_Check2.Location = new System.Drawing.Point(3, 264);
			this.athModalPopup_Check2.Name = "athModalPopup_Check2";
			this.athModalPopup_Check2.Size = new System.Drawing.Size(388, 255);
			this.athModalPopup_Check2.TabIndex = 1;
			// 
			// lbl_v_bot
			// 
			this.lbl_v_bot.BackColor = System.Drawing.SystemColors.Window;
			this.lbl_v_bot.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbl_v_bot.Location = new System.Drawing.Point(200, 135);
			this.lbl_v_bot.Name = "lbl_v_bot";
			this.lbl_v_bot.ReadOnly = true;
			this.lbl_v_bot.Size = new System.Drawing.Size(158, 13);
			this.lbl_v_bot.TabIndex = 14;
			this.lbl_v_bot.Tag = "";
			this.lbl_v_bot.Text = "123";
			// 
			// radio_bot_not
			// 
			this.radio_bot_not.AutoSize = true;
			this.radio_bot_not.Checked = true;
			this.radio_bot_not.Location = new System.Drawing.Point(9, 15);
			this.radio_bot_not.Name = "radio_bot_not";
			this.radio_bot_not.Size = new System.Drawing.Size(52, 17);
			this.radio_bot_not.TabIndex = 0;
			this.radio_bot_not.TabStop = true;
			this.radio_bot_not.Tag = "radio_bot_not";
			this.radio_bot_not.Text = "Keine";
			this.radio_bot_not.UseVisualStyleBackColor = true;
			this.radio_bot_not.CheckedChanged += new System.EventHandler(this.radio_bot_not_Click);
			// 
			// lbl_bst_bot
			// 
			this.lbl_bst_bot.Location = new System.Drawing.Point(117, 192);
			this.lbl_bst_bot.Name = "lbl_bst_bot";
			this.lbl_bst_bot.Size = new System.Drawing.Size(190, 13);
			this.lbl_bst_bot.TabIndex = 13;
			this.lbl_bst_bot.Tag = "";
			this.lbl_bst_bot.Text = "123";
			// 
			// lbl_atxt_bot
			// 
			this.lbl_atxt_bot.Location = new System.Drawing.Point(34, 163);
			this.lbl_atxt_bot.Name = "lbl_atxt_bot";
			this.lbl_atxt_bot.Size = new System.Drawing.Size(70, 14);
			this.lbl_atxt_bot.TabIndex = 10;
			this.lbl_atxt_bot.Tag = "lbl_atxt_bot";
			this.lbl_atxt_bot.Text = "Winkel";
			// 
			// tb_a_bot
			// 
			this.tb_a_bot.Location = new System.Drawing.Point(120, 161);
			this.tb_a_bot.Name = "tb_a_bot";
			this.tb_a_bot.Size = new System.Drawing.Size(75, 20);
			this.tb_a_bot.TabIndex = 11;
			this.tb_a_bot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_a_bot.Validating += new System.ComponentModel.CancelEventHandler(this.tb_a_bot_Validating);
			// 
			// tb_t_bot
			// 
			this.tb_t_bot.Location = new System.Drawing.Point(120, 132);
			this.tb_t_bot.Name = "tb_t_bot";
			this.tb_t_bot.Size = new System.Drawing.Size(75, 20);
			this.tb_t_bot.TabIndex = 9;
			this.tb_t_bot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_t_bot.Validating += new System.ComponentModel.CancelEventHandler(this.tb_t_bot_Validating);
			// 
			// tb_d_bot
			// 
			this.tb_d_bot.Location = new System.Drawing.Point(120, 103);
			this.tb_d_bot.Name = "tb_d_bot";
			this.tb_d_bot.Size = new System.Drawing.Size(75, 20);
			this.tb_d_bot.TabIndex = 7;
			this.tb_d_bot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_d_bot.Validating += new System.ComponentModel.CancelEventHandler(this.tb_d_bot_Validating);
			// 
			// btn_bst_bot
			// 
			this.btn_bst_bot.Location = new System.Drawing.Point(9, 187);
			this.btn_bst_bot.Name = "btn_bst_bot";
			this.btn_bst_bot.Size = new System.Drawing.Size(105, 23);
			this.btn_bst_bot.TabIndex = 12;
			this.btn_bst_bot.Tag = "btn_bst_bot";
			this.btn_bst_bot.Text = "Artikel ...";
			this.btn_bst_bot.UseVisualStyleBackColor = true;
			this.btn_bst_bot.Click += new System.EventHandler(this.btn_bst_bot_Click);
			// 
			// btn_z_bot
			// 
			this.btn_z_bot.Location = new System.Drawing.Point(9, 130);
			this.btn_z_bot.Name = "btn_z_bot";
			this.btn_z_bot.Size = new System.Drawing.Size(105, 23);
			this.btn_z_bot.TabIndex = 8;
			this.btn_z_bot.Tag = "btn_z_bot";
			this.btn_z_bot.Text = "Tiefe <";
			this.btn_z_bot.UseVisualStyleBackColor = true;
			this.btn_z_bot.Click += new System.EventHandler(this.btn_z_bot_Click);
			// 
			// btn_zd_bot
			// 
			this.btn_zd_bot.Location = new System.Drawing.Point(9, 101);
			this.btn_zd_bot.Name = "btn_zd_bot";
			this.btn_zd_bot.Size = new System.Drawing.Size(105, 23);
			this.btn_zd_bot.TabIndex = 6;
			this.btn_zd_bot.Tag = "btn_zd_bot";
			this.btn_zd_bot.Text = "Durchmesser <";
			this.btn_zd_bot.UseVisualStyleBackColor = true;
			this.btn_zd_bot.Click += new System.EventHandler(this.btn_zd_bot_Click);
			// 
			// lbl_zwk_bot
			// 
			this.lbl_zwk_bot.Location = new System.Drawing.Point(6, 67);
			this.lbl_zwk_bot.Name = "lbl_zwk_bot";
			this.lbl_zwk_bot.Size = new System.Drawing.Size(370, 26);
			this.lbl_zwk_bot.TabIndex = 5;
			this.lbl_zwk_bot.Tag = "";
			this.lbl_zwk_bot.Text = "für Schrauben und Unterlegteile\r\n\r\n";
			// 
			// cb_din_bot
			// 
			this.cb_din_bot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_din_bot.FormattingEnabled = true;
			this.cb_din_bot.Items.AddRange(new object[] {
            "DIN 10",
            "DIN 11",
            "DIN 12"});
			this.cb_din_bot.Location = new System.Drawing.Point(9, 38);
			this.cb_din_bot.Name = "cb_din_bot";
			this.cb_din_bot.Size = new System.Drawing.Size(349, 21);
			this.cb_din_bot.TabIndex = 4;
			this.cb_din_bot.Tag = "";
			this.cb_din_bot.SelectedIndexChanged += new System.EventHandler(this.cb_din_bot_SelectedIndexChanged);
			// 
			// radio_bot_con
			// 
			this.radio_bot_con.AutoSize = true;
			this.radio_bot_con.Location = new System.Drawing.Point(251, 14);
			this.radio_bot_con.Name = "radio_bot_con";
			this.radio_bot_con.Size = new System.Drawing.Size(63, 17);
			this.radio_bot_con.TabIndex = 3;
			this.radio_bot_con.TabStop = true;
			this.radio_bot_con.Tag = "radio_bot_con";
			this.radio_bot_con.Text = "Konisch";
			this.radio_bot_con.UseVisualStyleBackColor = true;
			this.radio_bot_con.CheckedChanged += new System.EventHandler(this.radio_bot_con_Click);
			// 
			// radio_bot_cyl
			// 
			this.radio_bot_cyl.AutoSize = true;
			this.radio_bot_cyl.Location = new System.Drawing.Point(163, 14);
			this.radio_bot_cyl.Name = "radio_bot_cyl";
			this.radio_bot_cyl.Size = new System.Drawing.Size(62, 17);
			this.radio_bot_cyl.TabIndex = 2;
			this.radio_bot_cyl.TabStop = true;
			this.radio_bot_cyl.Tag = "radio_bot_cyl";
			this.radio_bot_cyl.Text = "Zylinder";
			this.radio_bot_cyl.UseVisualStyleBackColor = true;
			this.radio_bot_cyl.CheckedChanged += new System.EventHandler(this.radio_bot_cyl_Click);
			// 
			// radio_bot_nrm
			// 
			this.radio_bot_nrm.AutoSize = true;
			this.radio_bot_nrm.Location = new System.Drawing.Point(87, 14);
			this.radio_bot_nrm.Name = "radio_bot_nrm";
			this.radio_bot_nrm.Size = new System.Drawing.Size(50, 17);
			this.radio_bot_nrm.TabIndex = 1;
			this.radio_bot_nrm.TabStop = true;
			this.radio_bot_nrm.Tag = "radio_bot_nrm";
			this.radio_bot_nrm.Text = "Norm";
			this.radio_bot_nrm.UseVisualStyleBackColor = true;
			this.radio_bot_nrm.CheckedChanged += new System.EventHandler(this.radio_bot_nrm_Click);
			// 
			// tab_admin
			// 
			this.tab_admin.Controls.Add(this.btn_preset_rem);
			this.tab_admin.Controls.Add(this.btn_reset);
			this.tab_admin.Controls.Add(this.gb_prop);
			this.tab_admin.Controls.Add(this.btn_preset);
			this.tab_admin.Controls.Add(this.btn_object);
			this.tab_admin.Controls.Add(this.btn_save);
			this.tab_admin.Controls.Add(this.btn_restore);
			this.tab_admin.Location = new System.Drawing.Point(4, 22);
			this.tab_admin.Name = "tab_admin";
			this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
			this.tab_admin.Size = new System.Drawing.Size(397, 465);
			this.tab_admin.TabIndex = 2;
			this.tab_admin.Tag = "tab_admin";
			this.tab_admin.Text = "Verwaltung";
			this.tab_admin.UseVisualStyleBackColor = true;
			// 
			// btn_preset_rem
			// 
			this.btn_preset_rem.Location = new System.Drawing.Point(249, 338);
			this.btn_preset_rem.Name = "btn_preset_rem";
			this.btn_preset_rem.Size = new System.Drawing.Size(120, 23);
			this.btn_preset_rem.TabIndex = 9;
			this.btn_preset_rem.Tag = "";
			this.btn_preset_rem.Text = "Vorgabe entfernen";
			this.btn_preset_rem.UseVisualStyleBackColor = true;
			this.btn_preset_rem.Click += new System.EventHandler(this.btn_preset_rem_Click);
			// 
			// btn_reset
			// 
			this.btn_reset.Location = new System.Drawing.Point(249, 367);
			this.btn_reset.Name = "btn_reset";
			this.btn_reset.Size = new System.Drawing.Size(120, 23);
			this.btn_reset.TabIndex = 10;
			this.btn_reset.Tag = "";
			this.btn_reset.Text = "Reset";
			this.btn_reset.UseVisualStyleBackColor = true;
			this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
			// 
			// gb_prop
			// 
			this.gb_prop.Controls.Add(this.lbl_folder);
			this.gb_prop.Controls.Add(this.lbl_name);
			this.gb_prop.Controls.Add(this.lbl_order2);
			this.gb_prop.Controls.Add(this.lbl_label);
			this.gb_prop.Controls.Add(this.lbl_prodsys);
			this.gb_prop.Controls.Add(this.lbl2);
			this.gb_prop.Controls.Add(this.lbl1);
			this.gb_prop.Controls.Add(this.lbl100);
			this.gb_prop.Location = new System.Drawing.Point(12, 9);
			this.gb_prop.Name = "gb_prop";
			this.gb_prop.Size = new System.Drawing.Size(379, 142);
			this.gb_prop.TabIndex = 11;
			this.gb_prop.TabStop = false;
			this.gb_prop.Tag = "";
			this.gb_prop.Text = "Eigenschaften";
			// 
			// lbl_folder
			// 
			this.lbl_folder.AutoSize = true;
			this.lbl_folder.Location = new System.Drawing.Point(17, 55);
			this.lbl_folder.Name = "lbl_folder";
			this.lbl_folder.Size = new System.Drawing.Size(39, 13);
			this.lbl_folder.TabIndex = 7;
			this.lbl_folder.Tag = "";
			this.lbl_folder.Text = "Ordner";
			// 
			// lbl_name
			// 
			this.lbl_name.AutoSize = true;
			this.lbl_name.Location = new System.Drawing.Point(107, 29);
			this.lbl_name.Name = "lbl_name";
			this.lbl_name.Size = new System.Drawing.Size(35, 13);
			this.lbl_name.TabIndex = 6;
			this.lbl_name.Tag = "";
			this.lbl_name.Text = "Name";
			// 
			// lbl_order2
			// 
			this.lbl_order2.AutoSize = true;
			this.lbl_order2.Location = new System.Drawing.Point(107, 114);
			this.lbl_order2.Name = "lbl_order2";
			this.lbl_order2.Size = new System.Drawing.Size(43, 13);
			this.lbl_order2.TabIndex = 3;
			this.lbl_order2.Text = "prodsys";
			// 
			// lbl_label
			// 
			this.lbl_label.BackColor = System.Drawing.SystemColors.Window;
			this.lbl_label.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbl_label.Location = new System.Drawing.Point(107, 88);
			this.lbl_label.Name = "lbl_label";
			this.lbl_label.ReadOnly = true;
			this.lbl_label.Size = new System.Drawing.Size(270, 13);
			this.lbl_label.TabIndex = 1;
			this.lbl_label.Tag = "";
			this.lbl_label.Text = "Bezeichnung";
			// 
			// lbl_prodsys
			// 
			this.lbl_prodsys.AutoSize = true;
			this.lbl_prodsys.Location = new System.Drawing.Point(107, 55);
			this.lbl_prodsys.Name = "lbl_prodsys";
			this.lbl_prodsys.Size = new System.Drawing.Size(43, 13);
			this.lbl_prodsys.TabIndex = 5;
			this.lbl_prodsys.Text = "prodsys";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(17, 114);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(36, 13);
			this.lbl2.TabIndex = 2;
			this.lbl2.Tag = "";
			this.lbl2.Text = "Artikel";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(17, 88);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(69, 13);
			this.lbl1.TabIndex = 0;
			this.lbl1.Tag = "";
			this.lbl1.Text = "Bezeichnung";
			// 
			// lbl100
			// 
			this.lbl100.AutoSize = true;
			this.lbl100.Location = new System.Drawing.Point(17, 29);
			this.lbl100.Name = "lbl100";
			this.lbl100.Size = new System.Drawing.Size(35, 13);
			this.lbl100.TabIndex = 0;
			this.lbl100.Tag = "";
			this.lbl100.Text = "Name";
			// 
			// btn_preset
			// 
			this.btn_preset.Location = new System.Drawing.Point(249, 309);
			this.btn_preset.Name = "btn_preset";
			this.btn_preset.Size = new System.Drawing.Size(120, 23);
			this.btn_preset.TabIndex = 8;
			this.btn_preset.Tag = "";
			this.btn_preset.Text = "Als Vorgabe";
			this.btn_preset.UseVisualStyleBackColor = true;
			this.btn_preset.Click += new System.EventHandler(this.btn_preset_Click);
			// 
			// btn_object
			// 
			this.btn_object.Location = new System.Drawing.Point(249, 280);
			this.btn_object.Name = "btn_object";
			this.btn_object.Size = new System.Drawing.Size(120, 23);
			this.btn_object.TabIndex = 7;
			this.btn_object.Tag = "";
			this.btn_object.Text = "Objekt <";
			this.btn_object.UseVisualStyleBackColor = true;
			this.btn_object.Click += new System.EventHandler(this.btn_object_Click);
			// 
			// btn_save
			// 
			this.btn_save.Location = new System.Drawing.Point(249, 251);
			this.btn_save.Name = "btn_save";
			this.btn_save.Size = new System.Drawing.Size(120, 23);
			this.btn_save.TabIndex = 3;
			this.btn_save.Tag = "";
			this.btn_save.Text = "Speichern...";
			this.btn_save.UseVisualStyleBackColor = true;
			this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
			// 
			// btn_restore
			// 
			this.btn_restore.Location = new System.Drawing.Point(249, 222);
			this.btn_restore.Name = "btn_restore";
			this.btn_restore.Size = new System.Drawing.Size(120, 23);
			this.btn_restore.TabIndex = 2;
			this.btn_restore.Tag = "";
			this.btn_restore.Text = "Holen...";
			this.btn_restore.UseVisualStyleBackColor = true;
			this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
			// 
			// chk_axis
			// 
			this.chk_axis.AutoSize = true;
			this.chk_axis.Location = new System.Drawing.Point(33, 30);
			this.chk_axis.Name = "chk_axis";
			this.chk_axis.Size = new System.Drawing.Size(62, 17);
			this.chk_axis.TabIndex = 0;
			this.chk_axis.Tag = "chk_axis";
			this.chk_axis.Text = "Achsen";
			this.chk_axis.UseVisualStyleBackColor = true;
			this.chk_axis.CheckedChanged += new System.EventHandler(this.chk_axis_CheckedChanged);
			// 
			// pb_img
			// 
			this.pb_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.pb_img.BackColor = System.Drawing.SystemColors.Control;
			this.pb_img.Cursor = System.Windows.Forms.Cursors.Default;
			this.pb_img.Location = new System.Drawing.Point(56, 38);
			this.pb_img.MinimumSize = new System.Drawing.Size(320, 348);
			this.pb_img.Name = "pb_img";
			this.pb_img.Size = new System.Drawing.Size(320, 348);
			this.pb_img.TabIndex = 49;
			this.pb_img.TabStop = false;
			// 
			// btn_txtgen
			// 
			this.btn_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_txtgen.Image = global::SolriNia.Properties.Resources.label_settings;
			this.btn_txtgen.Location = new System.Drawing.Point(310, 61);
			this.btn_txtgen.Margin = new System.Windows.Forms.Padding(1);
			this.btn_txtgen.Name = "btn_txtgen";
			this.btn_txtgen.Size = new System.Drawing.Size(40, 40);
			this.btn_txtgen.TabIndex = 11;
			this.btn_txtgen.Tag = "btn_txtgen";
			this.btn_txtgen.UseVisualStyleBackColor = true;
			this.btn_txtgen.Click += new System.EventHandler(this.button_txtgen_Click);
			// 
			// btn_layer
			// 
			this.btn_layer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_layer.Image = global::SolriNia.Properties.Resources.layer_settings;
			this.btn_layer.Location = new System.Drawing.Point(310, 17);
			this.btn_layer.Margin = new System.Windows.Forms.Padding(1);
			this.btn_layer.Name = "btn_layer";
			this.btn_layer.Size = new System.Drawing.Size(40, 40);
			this.btn_layer.TabIndex = 10;
			this.btn_layer.Tag = "btn_layer";
			this.btn_layer.UseVisualStyleBackColor = true;
			this.btn_layer.Click += new System.EventHandler(this.button_layer_Click);
			// 
			// btn_view32
			// 
			this.btn_view32.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view32.BackgroundImage = global::SolriNia.Properties.Resources.right_b_2d;
			this.btn_view32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view32.Location = new System.Drawing.Point(10, 165);
			this.btn_view32.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view32.Name = "btn_view32";
			this.btn_view32.Size = new System.Drawing.Size(40, 40);
			this.btn_view32.TabIndex = 5;
			this.btn_view32.Tag = "btn_view32";
			this.btn_view32.UseVisualStyleBackColor = true;
			this.btn_view32.Click += new System.EventHandler(this.btn_view32_Click);
			// 
			// btn_view2
			// 
			this.btn_view2.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view2.BackgroundImage = global::SolriNia.Properties.Resources.front_b_2d;
			this.btn_view2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_view2.Location = new System.Drawing.Point(10, 210);
			this.btn_view2.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view2.Name = "btn_view2";
			this.btn_view2.Size = new System.Drawing.Size(40, 40);
			this.btn_view2.TabIndex = 6;
			this.btn_view2.Tag = "btn_view2";
			this.btn_view2.UseVisualStyleBackColor = true;
			this.btn_view2.Click += new System.EventHandler(this.btn_view2_Click);
			// 
			// btn_view34
			// 
			this.btn_view34.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view34.BackgroundImage = global::SolriNia.Properties.Resources.back_b_2d;
			this.btn_view34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view34.Location = new System.Drawing.Point(10, 253);
			this.btn_view34.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view34.Name = "btn_view34";
			this.btn_view34.Size = new System.Drawing.Size(40, 40);
			this.btn_view34.TabIndex = 7;
			this.btn_view34.Tag = "btn_view34";
			this.btn_view34.UseVisualStyleBackColor = true;
			this.btn_view34.Click += new System.EventHandler(this.btn_view34_Click);
			// 
			// btn_view3
			// 
			this.btn_view3.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view3.BackgroundImage = global::SolriNia.Properties.Resources.iso_sw_b_3d;
			this.btn_view3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view3.Location = new System.Drawing.Point(10, 299);
			this.btn_view3.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view3.Name = "btn_view3";
			this.btn_view3.Size = new System.Drawing.Size(40, 40);
			this.btn_view3.TabIndex = 8;
			this.btn_view3.Tag = "btn_view3";
			this.btn_view3.UseVisualStyleBackColor = true;
			this.btn_view3.Click += new System.EventHandler(this.btn_view3_Click);
			// 
			// btn_view33
			// 
			this.btn_view33.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view33.BackgroundImage = global::SolriNia.Properties.Resources.bottom_b_2d;
			this.btn_view33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view33.Location = new System.Drawing.Point(10, 82);
			this.btn_view33.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view33.Name = "btn_view33";
			this.btn_view33.Size = new System.Drawing.Size(40, 40);
			this.btn_view33.TabIndex = 3;
			this.btn_view33.Tag = "btn_view33";
			this.btn_view33.UseVisualStyleBackColor = true;
			this.btn_view33.Click += new System.EventHandler(this.btn_view33_Click);
			// 
			// btn_view0
			// 
			this.btn_view0.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view0.BackgroundImage = global::SolriNia.Properties.Resources.left_b_2d;
			this.btn_view0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view0.Location = new System.Drawing.Point(10, 124);
			this.btn_view0.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view0.Name = "btn_view0";
			this.btn_view0.Size = new System.Drawing.Size(40, 40);
			this.btn_view0.TabIndex = 4;
			this.btn_view0.Tag = "btn_view0";
			this.btn_view0.UseVisualStyleBackColor = true;
			this.btn_view0.Click += new System.EventHandler(this.btn_view0_Click);
			// 
			// btn_view1
			// 
			this.btn_view1.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view1.BackgroundImage = global::SolriNia.Properties.Resources.top_b_2d;
			this.btn_view1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view1.Location = new System.Drawing.Point(10, 40);
			this.btn_view1.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view1.Name = "btn_view1";
			this.btn_view1.Size = new System.Drawing.Size(40, 40);
			this.btn_view1.TabIndex = 2;
			this.btn_view1.Tag = "btn_view1";
			this.btn_view1.UseVisualStyleBackColor = true;
			this.btn_view1.Click += new System.EventHandler(this.btn_view1_Click);
			// 
			// gb1
			// 
			this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.gb1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb1.Controls.Add(this.chk_axis);
			this.gb1.Controls.Add(this.btn_layer);
			this.gb1.Controls.Add(this.btn_txtgen);
			this.gb1.Location = new System.Drawing.Point(10, 392);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(366, 117);
			this.gb1.TabIndex = 9;
			this.gb1.TabStop = false;
			this.gb1.Text = "Darstellung";
			// 
			// obj_label
			// 
			this.obj_label.BackColor = System.Drawing.SystemColors.Control;
			this.obj_label.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.obj_label.Location = new System.Drawing.Point(134, 15);
			this.obj_label.Name = "obj_label";
			this.obj_label.ReadOnly = true;
			this.obj_label.Size = new System.Drawing.Size(242, 13);
			this.obj_label.TabIndex = 41;
			this.obj_label.Text = "obj_label";
			// 
			// athFavoritCtrl1
			// 
			this.athFavoritCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.athFavoritCtrl1.Location = new System.Drawing.Point(56, 4);
			this.athFavoritCtrl1.Margin = new System.Windows.Forms.Padding(0);
			this.athFavoritCtrl1.Name = "athFavoritCtrl1";
			this.athFavoritCtrl1.ObjType = "DRILL";
			// 
			// athFavoritCtrl1.RestoreBtn
			// 
			this.athFavoritCtrl1.RestoreBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_restore;
			this.athFavoritCtrl1.RestoreBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.athFavoritCtrl1.RestoreBtn.Location = new System.Drawing.Point(36, 0);
			this.athFavoritCtrl1.RestoreBtn.Name = "favRestoreBtn";
			this.athFavoritCtrl1.RestoreBtn.Size = new System.Drawing.Size(30, 30);
			this.athFavoritCtrl1.RestoreBtn.TabIndex = 1;
			this.athFavoritCtrl1.RestoreBtn.UseVisualStyleBackColor = true;
			this.athFavoritCtrl1.RestoreBtn.Click += new System.EventHandler(this.athFavoritCtrl1_RestoreBtn_Click_1);
			// 
			// athFavoritCtrl1.SaveBtn
			// 
			this.athFavoritCtrl1.SaveBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_save;
			this.athFavoritCtrl1.SaveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.athFavoritCtrl1.SaveBtn.Location = new System.Drawing.Point(0, 0);
			this.athFavoritCtrl1.SaveBtn.Name = "favSaveBtn";
			this.athFavoritCtrl1.SaveBtn.Size = new System.Drawing.Size(30, 30);
			this.athFavoritCtrl1.SaveBtn.TabIndex = 0;
			this.athFavoritCtrl1.SaveBtn.UseVisualStyleBackColor = true;
			this.athFavoritCtrl1.Size = new System.Drawing.Size(66, 31);
			this.athFavoritCtrl1.TabIndex = 40;
			// 
			// infoTxt
			// 
			this.infoTxt.AutoSize = true;
			this.infoTxt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.infoTxt.Location = new System.Drawing.Point(10, 515);
			this.infoTxt.Name = "infoTxt";
			this.infoTxt.Size = new System.Drawing.Size(35, 29);
			this.infoTxt.TabIndex = 50;
			// 
			// infoTxtView
			// 
			this.infoTxtView.AutoSize = true;
			this.infoTxtView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.infoTxtView.Location = new System.Drawing.Point(271, 515);
			this.infoTxtView.Name = "infoTxtView";
			this.infoTxtView.Size = new System.Drawing.Size(35, 29);
			this.infoTxtView.TabIndex = 51;
			// 
			// DrillDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(794, 544);
			this.Controls.Add(this.infoTxt);
			this.Controls.Add(this.infoTxtView);
			this.Controls.Add(this.obj_label);
			this.Controls.Add(this.athFavoritCtrl1);
			this.Controls.Add(this.gb1);
			this.Controls.Add(this.pb_img);
			this.Controls.Add(this.btn_view32);
			this.Controls.Add(this.btn_view2);
			this.Controls.Add(this.btn_view34);
			this.Controls.Add(this.btn_view3);
			this.Controls.Add(this.btn_view33);
			this.Controls.Add(this.btn_view0);
			this.Controls.Add(this.btn_view1);
			this.Controls.Add(this.TabCtrl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(810, 583);
            this.Name = "DrillDlg";
			this.Text = "Bohrung";
			this.Controls.SetChildIndex(this.TabCtrl, 0);
			this.Controls.SetChildIndex(this.btn_view1, 0);
			this.Controls.SetChildIndex(this.btn_view0, 0);
			this.Controls.SetChildIndex(this.btn_view33, 0);
			this.Controls.SetChildIndex(this.btn_view3, 0);
			this.Controls.SetChildIndex(this.btn_view34, 0);
			this.Controls.SetChildIndex(this.btn_view2, 0);
			this.Controls.SetChildIndex(this.btn_view32, 0);
			this.Controls.SetChildIndex(this.pb_img, 0);
			this.Controls.SetChildIndex(this.gb1, 0);
			this.Controls.SetChildIndex(this.athFavoritCtrl1, 0);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.obj_label, 0);
			this.Controls.SetChildIndex(this.infoTxtView, 0);
			this.Controls.SetChildIndex(this.infoTxt, 0);
			this.panel4.ResumeLayout(false);
			this.TabCtrl.ResumeLayout(false);
			this.tab_main.ResumeLayout(false);
			this.gb_data.ResumeLayout(false);
			this.gb_data.PerformLayout();
			this.gb_bst.ResumeLayout(false);
			this.gb_thread.ResumeLayout(false);
			this.gb_thread.PerformLayout();
			this.gb_typ.ResumeLayout(false);
			this.gb_typ.PerformLayout();
			this.tab_sink.ResumeLayout(false);
			this.athFlowLayoutForPopup1.ResumeLayout(false);
			this.athFlowLayoutForPopup1.PerformLayout();
			this.athModalPopup_Check1.InternalGroupBox.ResumeLayout(false);
			this.athModalPopup_Check1.InternalGroupBox.PerformLayout();
			this.athModalPopup_Check1.ResumeLayout(false);
			this.athModalPopup_Check2.InternalGroupBox.ResumeLayout(false);
			this.athModalPopup_Check2.InternalGroupBox.PerformLayout();
			this.athModalPopup_Check2.ResumeLayout(false);
			this.tab_admin.ResumeLayout(false);
			this.gb_prop.ResumeLayout(false);
			this.gb_prop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_img)).EndInit();
			this.gb1.ResumeLayout(false);
			this.gb1.PerformLayout();
			this.athFavoritCtrl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        #region Initialisierung

        /// <summary>
        /// Runs once before the dialog is shown. It sets the title, help topic and the three
        /// resource maps, then the number formats of every edit box, then the marking of the stored
        /// view. It chooses the starting tab and sink popup from the *DRILL* config and ends with a
        /// full defaults pass that fills every control from the record.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("ATH_DCL_HLBZ_100", "Bohrung");
            m_helpTopic = "~_DRILL";
            m_bez = "DRILL";

            setRscMAP();
            setTooltipMAP();
            setHelpMAP();
            /****************************************************/
            cplEditProp p = new cplEditProp();
            // One cplEditProp is reused and changed in the order shown. The four dimension boxes
            // get float type with flag 71, two decimals and mm base units. The four sink diameter
            // and depth boxes then get flag 68. The two angle boxes keep flag 68 but switch to the
            // angle type.
            p.format = (lFormat)getFormat();
            p.type = cplTextBox.type.kFloat;
            p.flag = 71;
            p.prec = 2;
            p.baseUnits = lUnit.kMM;

            tb_hz_d.setEditFlags(p);
            tb_hz_b.setEditFlags(p);
            tb_hz_t.setEditFlags(p);
            tb_hz_g.setEditFlags(p);

            p.flag = 68;
            tb_d_top.setEditFlags(p);
            tb_t_top.setEditFlags(p);
            tb_d_bot.setEditFlags(p);
            tb_t_bot.setEditFlags(p);

            p.type = cplTextBox.type.kAngle;
            tb_a_top.setEditFlags(p);
            tb_a_bot.setEditFlags(p);

            Main.cfgGet(new object[] { "*HZ_DRILL*", "VIEW" }, ref _origView);
            int[] values = { 0, 1, 2, 3, 32, 33, 34 };

            if (Array.IndexOf(values, _origView) == -1)
            {
                _origView = values[0];
                Main.cfgSet(new object[] { "*HZ_DRILL*", "VIEW" }, _origView);
            }
            bool bNew = Main.cfgGet(new object[] { "*HZ_DRILL*", "ORIG" }) != null;
            // if an original exists, mark the button of its view
            if (bNew)
            {
                // The view enum members are compared one after another. A view number that matches
                // none of them leaves every button with the image set by the designer.
                if (_origView == (int)DataDefine.normob_drill_views.kTop2d)
                    this.btn_view1.Image = Properties.Resources.top_g_2d;
                else if (_origView == (int)DataDefine.normob_drill_views.kBottom2d)
                    this.btn_view33.Image = Properties.Resources.bottom_g_2d;
                else if (_origView == (int)DataDefine.normob_drill_views.kLeft2d)
                    this.btn_view0.Image = Properties.Resources.left_g_2d;
                else if (_origView == (int)DataDefine.normob_drill_views.kRight2d)
                    this.btn_view32.Image = Properties.Resources.right_g_2d;
                else if (_origView == (int)DataDefine.normob_drill_views.kFront2d)
                    this.btn_view2.Image = Properties.Resources.front_g_2d;
                else if (_origView == (int)DataDefine.normob_drill_views.kBack2d)
                    this.btn_view34.Image = Properties.Resources.back_g_2d;
                else if (_origView == (int)DataDefine.normob_drill_views.kIso3d)
                    this.btn_view3.Image = Properties.Resources.iso_sw_g_3d;
            }

            /****************************************************/
            // Standard-Reiter Popup-Fenster einstellen
            string strMode = "";

            // When the config has no MODE entry, it is created as MAIN and written back. The value
            // chooses the starting tab further down.
            if (!(Main.cfgGet(new object[] { "*DRILL*", "MODE" }, ref strMode)))
            {
                strMode = "MAIN";
                Main.cfgSet(new object[] { "*DRILL*", "MODE" }, strMode);
            }
            // SINK_MODE TOP, BOT
            string strSinkMode = "";
            // SINK_MODE records which sink popup is open. TOP passes the top popup to
            // athFlowLayoutForPopup1.UpdateView, BOT passes the bottom one, and any other value,
            // including empty, calls CloseAll. defaults and TabCtrl_SelectedIndexChanged repeat
            // this same switch.
            Main.cfgGet(new object[] { "*DRILL*", "SINK_MODE" }, ref strSinkMode);
            switch (strSinkMode)
            {
                case "TOP":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup_Check1);
                    break;
                case "BOT":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup_Check2);
                    break;
                default:
                    athFlowLayoutForPopup1.CloseAll();
                    break;
            }
            /****************************************************/
            if (strMode == "MAIN")
                m_lastSel = (int)cpl.dlg.tabsel.kMain;
            else if (strMode == "SINK")
                m_lastSel = (int)cpl.dlg.tabsel.kSub;
            else if (strMode == "ADMIN")
                m_lastSel = (int)cpl.dlg.tabsel.kAdmin;

            // A MODE value other than MAIN, SINK or ADMIN leaves m_lastSel unchanged, so the tab
            // chosen here is whatever m_lastSel held before.
            TabCtrl.SelectedIndex = m_lastSel;

            // defaults comes last because it relies on the edit formats set above, and it fills
            // every control from the current *HZ_DRILL* record.
            defaults();


        }

        #endregion Initialisierung

        #region RSC feststellen und einsetzen

        /// <summary>
        /// Registers a resource key and a fallback text for each control name, then applies them
        /// all with upd("RSC"). The top and bottom sink controls use the same keys, so both popups
        /// carry the same texts.
        /// </summary>
        void setRscMAP()
        {
            // Standard-B/U/H Texte -> Dlg
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "OK"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name,"ATH_DCL_HLBZ_122", "Darstellung")); 
            RSC_MAP.Add(new CtrlResourceItem(chk_axis.Name, "ATH_DCL_HLBZ_126", "Achsen")); 


            // Tab Bohrung
            RSC_MAP.Add(new CtrlResourceItem(tab_main.Name, "ATH_DCL_HLBZ_100", "Bohrung"));
            RSC_MAP.Add(new CtrlResourceItem(gb_typ.Name, "ATH_DCL_HLBZ_101", "Typ"));
            RSC_MAP.Add(new CtrlResourceItem(radio_ground.Name, "ATH_DCL_HLBZ_102", "Grundbohrung"));
            RSC_MAP.Add(new CtrlResourceItem(radio_hole.Name, "ATH_DCL_HLBZ_103", "Durchgangsbohrung"));
            RSC_MAP.Add(new CtrlResourceItem(radio_long.Name, "ATH_DCL_HLBZ_104", "Langloch"));
            RSC_MAP.Add(new CtrlResourceItem(gb_thread.Name, "ATH_DCL_HLBZ_105", "Gewinde"));
            RSC_MAP.Add(new CtrlResourceItem(radio_no_thread.Name, "ATH_DCL_HLBZ_106", "Kein Bezug"));
            RSC_MAP.Add(new CtrlResourceItem(radio_f_thread.Name, "ATH_DCL_HLBZ_107", "Durchgang fein"));
            RSC_MAP.Add(new CtrlResourceItem(radio_m_thread.Name, "ATH_DCL_HLBZ_108", "Durchgang mittel"));
            RSC_MAP.Add(new CtrlResourceItem(radio_g_thread.Name, "ATH_HLBZ_025", "Durchgang grob"));
            RSC_MAP.Add(new CtrlResourceItem(radio_i_thread.Name, "ATH_DCL_HLBZ_109", "Innengewinde"));
            RSC_MAP.Add(new CtrlResourceItem(btn_bst.Name, "ATH_DCL_HLBZ_113", "Artikel..."));
            RSC_MAP.Add(new CtrlResourceItem(gb_data.Name, "ATH_DCL_HLBZ_114", "Abmaße"));

            RSC_MAP.Add(new CtrlResourceItem(btn_hz_zd.Name, "ATH_DCL_HLBZ_115", "Durchmesser<"));
            RSC_MAP.Add(new CtrlResourceItem(btn_hz_zb.Name, "ATH_DCL_HLBZ_116", "Breite<"));
            RSC_MAP.Add(new CtrlResourceItem(btn_hz_zt.Name, "ATH_DCL_HLBZ_117", "Tiefe<"));
            RSC_MAP.Add(new CtrlResourceItem(btn_hz_zg.Name, "ATH_DCL_HLBZ_166", "Gewindetiefe<"));

            // Senkung
            RSC_MAP.Add(new CtrlResourceItem(tab_sink.Name, "ATH_HLBZ_024", "Senkung"));
            // Both popup header buttons have the Name InternalButton, so these two entries use the
            // distinct strings set as their Tag, intBtn_top and intBtn_bot.
            RSC_MAP.Add(new CtrlResourceItem("intBtn_top", "ATH_DCL_HLBZ_118", "Senkung oben")); 
            RSC_MAP.Add(new CtrlResourceItem(radio_top_not.Name, "ATH_DCL_HLBZ_171", "Keine")); 
            RSC_MAP.Add(new CtrlResourceItem(radio_top_nrm.Name, "ATH_DCL_HLBZ_172", "Norm")); 
            RSC_MAP.Add(new CtrlResourceItem(radio_top_cyl.Name, "ATH_DCL_HLBZ_173", "Zylinder")); 
            RSC_MAP.Add(new CtrlResourceItem(radio_top_con.Name, "ATH_DCL_HLBZ_174", "Konisch")); 
            RSC_MAP.Add(new CtrlResourceItem(btn_zd_top.Name, "ATH_DCL_HLBZ_176", "Durchmesser <")); 
            RSC_MAP.Add(new CtrlResourceItem(btn_z_top.Name, "ATH_DCL_HLBZ_119", "Tiefe<")); 
            RSC_MAP.Add(new CtrlResourceItem(lbl_atxt_top.Name, "ATH_DCL_HLBZ_177", "Winkel")); 
            RSC_MAP.Add(new CtrlResourceItem(btn_bst_top.Name, "ATH_DCL_HLBZ_121", "Artikel...")); 
            RSC_MAP.Add(new CtrlResourceItem("intBtn_bot", "ATH_DCL_HLBZ_129", "Senkung unten")); 
            RSC_MAP.Add(new CtrlResourceItem(radio_bot_not.Name, "ATH_DCL_HLBZ_171", "Keine")); 
            RSC_MAP.Add(new CtrlResourceItem(radio_bot_nrm.Name, "ATH_DCL_HLBZ_172", "Norm")); 
            RSC_MAP.Add(new CtrlResourceItem(radio_bot_cyl.Name, "ATH_DCL_HLBZ_173", "Zylinder")); 
            RSC_MAP.Add(new CtrlResourceItem(radio_bot_con.Name, "ATH_DCL_HLBZ_174", "Konisch")); 
            RSC_MAP.Add(new CtrlResourceItem(btn_zd_bot.Name, "ATH_DCL_HLBZ_176", "Durchmesser <")); 
            RSC_MAP.Add(new CtrlResourceItem(btn_z_bot.Name, "ATH_DCL_HLBZ_119", "Tiefe<")); 
            RSC_MAP.Add(new CtrlResourceItem(lbl_atxt_bot.Name, "ATH_DCL_HLBZ_177", "Winkel")); 
            RSC_MAP.Add(new CtrlResourceItem(btn_bst_bot.Name, "ATH_DCL_HLBZ_121", "Artikel...")); 
            

            // Administrator
            RSC_MAP.Add(new CtrlResourceItem(tab_admin.Name, "ATH_HLBZ_046", "Verwaltung"));
            RSC_MAP.Add(new CtrlResourceItem(gb_prop.Name, "ATH_FRONT_062", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(lbl100.Name, "ATH_DCL_BGR_002", "Name"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_folder.Name, "ATH_DCL_BGR_301", "Ordner"));
            RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "ATH_DCL_BGR_007", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl2.Name, "ATH_DCL_BGR_008", "Artikel"));
            RSC_MAP.Add(new CtrlResourceItem(btn_restore.Name, "ATH_DCL_BGR_003\\...", "Holen..."));
            RSC_MAP.Add(new CtrlResourceItem(btn_save.Name, "ATH_DCL_BGR_004\\...", "Speichern..."));

            RSC_MAP.Add(new CtrlResourceItem(btn_object.Name, "ATH_HLBZ_022\\ <", "Objekt <"));
            RSC_MAP.Add(new CtrlResourceItem(btn_preset.Name, "ATH_HLBZ_047", "Als Vorgabe"));
            RSC_MAP.Add(new CtrlResourceItem(btn_preset_rem.Name, "ATH_CS_HLBZ_001", "Vorgabe entfernen"));
            RSC_MAP.Add(new CtrlResourceItem(btn_reset.Name, "ATH_HLBZ_023", "Reset"));

            // upd walks this.Controls with the entries collected above, so only entries added
            // before this call are part of this pass.
            upd("RSC", this.Controls);

        }

        #endregion RSC feststellen und einsetzen

        #region TOOLTIP feststellen und einsetzen

        /// <summary>
        /// Tooltips are set only for the seven view buttons, keyed by the button names.
        /// </summary>
        void setTooltipMAP()
        {
            TT_MAP.Add(new CtrlResourceItem(btn_view1.Name, "ATH_MFC_VIEW_001", "2D Draufsicht"));
            TT_MAP.Add(new CtrlResourceItem(btn_view33.Name, "ATH_MFC_VIEW_002", "2D Untersicht"));
            TT_MAP.Add(new CtrlResourceItem(btn_view0.Name, "ATH_MFC_VIEW_003", "2D Seitenansicht von links"));
            TT_MAP.Add(new CtrlResourceItem(btn_view32.Name, "ATH_MFC_VIEW_004", "2D Seitenansicht von rechts"));
            TT_MAP.Add(new CtrlResourceItem(btn_view2.Name, "ATH_MFC_VIEW_005", "2D Vorderansicht"));
            TT_MAP.Add(new CtrlResourceItem(btn_view34.Name, "ATH_MFC_VIEW_006", "2D Rückansicht"));
            TT_MAP.Add(new CtrlResourceItem(btn_view3.Name, "ATH_MFC_VIEW_007", "3D Volumenkörper"));

            upd("TT", this.Controls);

        }

        #endregion TOOLTIP feststellen und einsetzen

        #region HELP feststellen und einsetzen

        /// <summary>
        /// Help texts are registered only for the OK, Cancel and Help buttons.
        /// </summary>
        void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        #endregion HELP feststellen und einsetzen

        #region Ansichten

        private void btn_view1_Click(object sender, EventArgs e)
        {
            action("view1");//Draufsicht
        }

        private void btn_view33_Click(object sender, EventArgs e)
        {
            action("view33");//Untensicht
        }

        private void btn_view0_Click(object sender, EventArgs e)
        {
            action("view0");
        }

        private void btn_view32_Click(object sender, EventArgs e)
        {
            action("view32");
        }

        private void btn_view2_Click(object sender, EventArgs e)
        {
            action("view2");
        }

        private void btn_view34_Click(object sender, EventArgs e)
        {
            action("view34");
        }

        private void btn_view3_Click(object sender, EventArgs e)
        {
            action("view3");
        }

        #endregion Ansichten

        #region Darstellung

        /// <summary>
        /// Runs on every change of Checked, including the one defaults makes from the AXIS entry.
        /// action returns early while m_defaults_is_running is set, so only user clicks reach the
        /// config.
        /// </summary>
        private void chk_axis_CheckedChanged(object sender, EventArgs e)
        {
            action("axis");
        }

        /// <summary>
        /// The layer and txtgen buttons open their own dialogs through action, which hands them a
        /// read-write pointer on *HZ_DRILL* for that call only.
        /// </summary>
        private void button_layer_Click(object sender, EventArgs e)
        {
            action("layer");
        }

        private void button_txtgen_Click(object sender, EventArgs e)
        {
            action("txtgen");
        }

        /// <summary>
        /// The three type radios set CONS to G, D or L in action. defaults then enables the width
        /// field, the inner-thread radio and the bottom sink radios according to that letter.
        /// </summary>
        private void radio_ground_Click(object sender, EventArgs e)
        {
            action("ground");
        }

        private void radio_hole_Click(object sender, EventArgs e)
        {
            action("hole");
        }

        private void radio_long_Click(object sender, EventArgs e)
        {
            action("long");
        }

        /// <summary>
        /// The five thread radios map to THREAD values kNone, kFIN, kMED, kBGR and kINT in action.
        /// Only the no-thread key also clears ND and DIN_TYPE.
        /// </summary>
        private void radio_no_thread_Click(object sender, EventArgs e)
        {
            action("no_thread");
        }

        private void radio_f_thread_Click(object sender, EventArgs e)
        {
            action("f_thread");
        }

        private void radio_m_thread_Click(object sender, EventArgs e)
        {
            action("m_thread");
        }

        private void radio_g_thread_Click(object sender, EventArgs e)
        {
            action("g_thread");
        }

        private void radio_i_thread_Click(object sender, EventArgs e)
        {
            action("i_thread");
        }

        /// <summary>
        /// lb_norm and cb_nd are cleared and refilled by defaults. The SelectedIndexChanged events
        /// raised by that refill are stopped by the guard at the top of action.
        /// </summary>
        private void lb_norm_SelectedIndexChanged(object sender, EventArgs e)
        {
            action("norm");
        }

        private void cb_nd_SelectedIndexChanged(object sender, EventArgs e)
        {
            action("nd");
        }

        private void btn_bst_Click(object sender, EventArgs e)
        {
            action("bst");
        }

        /// <summary>
        /// The four dimension pick buttons, like the sink pick buttons, do not edit the record.
        /// action stores a code in m_ret for them and closes the form.
        /// </summary>
        private void btn_hz_zd_Click(object sender, EventArgs e)
        {
            action("hz_zd");
        }

        private void btn_hz_zb_Click(object sender, EventArgs e)
        {
            action("hz_zb");
        }

        private void btn_hz_zt_Click(object sender, EventArgs e)
        {
            action("hz_zt");
        }

        private void btn_hz_zg_Click(object sender, EventArgs e)
        {
            action("hz_zg");
        }

        /// <summary>
        /// Acts only when the box's Modified flag is set, so tabbing through an untouched box does
        /// not rewrite the stored value. The other Validating handlers follow the same rule.
        /// </summary>
        private void tb_hz_d_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                action("hz_d");
        }

        private void tb_hz_b_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                action("hz_b");
        }

        private void tb_hz_t_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                action("hz_t");
        }

        private void tb_hz_g_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                action("hz_g");
        }
        #endregion Darstellung

        #region Senkung

        #region Popup: Senkung oben

        /// <summary>
        /// Header clicks and checkbox changes of both popups go through action0, which only manages
        /// SINK_MODE and then refreshes with defaults.
        /// </summary>
        private void athModalPopup1_InternalButton_Click(object sender, EventArgs e)
        {
            action0("top");
        }

        private void athModalPopup1_InternalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            action0("is_top");
        }

        /// <summary>
        /// Wired to CheckedChanged in InitializeComponent, so this handler runs both when the radio
        /// gains its check and when it loses it. The same holds for the other top and bottom sink
        /// radios.
        /// </summary>
        private void radio_top_not_Click(object sender, EventArgs e)
        {
            action("top_not");
        }

        private void radio_top_nrm_Click(object sender, EventArgs e)
        {
            action("top_nrm");
        }

        private void radio_top_cyl_Click(object sender, EventArgs e)
        {
            action("top_cyl");
        }

        private void radio_top_con_Click(object sender, EventArgs e)
        {
            action("top_con");
        }

        /// <summary>
        /// The combo rows are filled by defaults in the order of the norm type's SINK list. The
        /// din_top branch relies on that order to turn the row index into a sink name.
        /// </summary>
        private void cb_din_top_SelectedIndexChanged(object sender, EventArgs e)
        {
            action("din_top");
        }

        private void btn_zd_top_Click(object sender, EventArgs e)
        {
            action("zd_top");
        }

        private void btn_z_top_Click(object sender, EventArgs e)
        {
            action("z_top");
        }

        private void btn_bst_top_Click(object sender, EventArgs e)
        {
            action("bst_top");
        }

        private void tb_d_top_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                action("d_top");
        }

        private void tb_t_top_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                action("t_top");
        }

        private void tb_a_top_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                action("a_top");
        }

        #endregion

        #region Popup: Senkung unten

        /// <summary>
        /// Same as the top popup, but with BOT in SINK_MODE and the bottom keys.
        /// </summary>
        private void athModalPopup2_InternalButton_Click(object sender, EventArgs e)
        {
            action0("bot");
        }

        private void athModalPopup2_InternalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            action0("is_bot");
        }

        private void radio_bot_not_Click(object sender, EventArgs e)
        {
            action("bot_not");
        }

        private void radio_bot_nrm_Click(object sender, EventArgs e)
        {
            action("bot_nrm");
        }

        private void radio_bot_cyl_Click(object sender, EventArgs e)
        {
            action("bot_cyl");
        }

        private void radio_bot_con_Click(object sender, EventArgs e)
        {
            action("bot_con");
        }

        private void cb_din_bot_SelectedIndexChanged(object sender, EventArgs e)
        {
            action("din_bot");
        }

        private void btn_zd_bot_Click(object sender, EventArgs e)
        {
            action("zd_bot");
        }

        private void btn_z_bot_Click(object sender, EventArgs e)
        {
            action("z_bot");
        }

        private void btn_bst_bot_Click(object sender, EventArgs e)
        {
            action("bst_bot");
        }

        private void tb_d_bot_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                action("d_bot");
        }

        private void tb_t_bot_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                action("t_bot");
        }

        private void tb_a_bot_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                action("a_bot");
        }

        #endregion

        #endregion Senkung

        #region Admin

        /// <summary>
        /// ObjRestore and the other admin calls take this form's handle. The branches in action
        /// decide what each one writes and whether defaults runs an extra time.
        /// </summary>
        private void btn_restore_Click(object sender, EventArgs e)
        {
            action("restore");
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            action("save");
        }

        private void btn_object_Click(object sender, EventArgs e)
        {
            action("object");
        }

        private void btn_preset_Click(object sender, EventArgs e)
        {
            action("preset");
        }

        private void btn_preset_rem_Click(object sender, EventArgs e)
        {
            action("preset_rem");
        }

        private void btn_reset_Click(object sender, EventArgs e)
        {
            action("reset");
        }
        #endregion Admin

        #region action0

        private void action0(string key)
        {

            // defaults sets InternalCheckBox.Checked, which raises this handler again. Returning
            // here keeps that programmatic change from altering SINK_MODE.
            if (m_defaults_is_running)
                return;

            string strX = "";
            // strX is the mode before this event, and every branch below compares against it
            // rather than against what the popups currently show.
            Main.cfgGet(new object[] { "*DRILL*", "SINK_MODE" }, ref strX);

            if (key == "top")
            {
                // Example: with SINK_MODE TOP, clicking the top header writes null, so defaults
                // calls CloseAll; a second click writes TOP again.
                if (strX != "TOP")
                    Main.cfgSet(new object[] { "*DRILL*", "SINK_MODE" }, "TOP");
                else
                    Main.cfgSet(new object[] { "*DRILL*", "SINK_MODE" }, null);
            }
            else if (key == "is_top")
            {
                // If the box is ticked while SINK_MODE is already TOP, it is unticked here. That
                // raises CheckedChanged again at once, and the nested call takes the else branch:
                // it clears SINK_MODE and runs top_not, so the top sink is removed.
                if (athModalPopup_Check1.InternalCheckBox.Checked)
                {
                    if (strX != "TOP")
                        Main.cfgSet(new object[] { "*DRILL*", "SINK_MODE" }, "TOP");
                    else
                        athModalPopup_Check1.InternalCheckBox.Checked = false;
                }
                else
                {
                    // Unticking clears the mode only when the top popup is the recorded one. The
                    // top sink values are removed in either case by the top_not branch, which ends
                    // with its own defaults run before the one at the end of this method.
                    if (strX == "TOP")
                        Main.cfgSet(new object[] { "*DRILL*", "SINK_MODE" }, null);

                    action("top_not");
                }
            }
            else if (key == "bot")
            {
                if (strX != "BOT")
                    Main.cfgSet(new object[] { "*DRILL*", "SINK_MODE" }, "BOT");
                else
                    Main.cfgSet(new object[] { "*DRILL*", "SINK_MODE" }, null);
            }
            else if (key == "is_bot")
            {
                // Mirrors the top checkbox logic with BOT and the bot_not key.
                if (athModalPopup_Check2.InternalCheckBox.Checked)
                {
                    if (strX != "BOT")
                        Main.cfgSet(new object[] { "*DRILL*", "SINK_MODE" }, "BOT");
                    else
                        athModalPopup_Check2.InternalCheckBox.Checked = false;
                }
                else
                {
                    if (strX == "BOT")
                        Main.cfgSet(new object[] { "*DRILL*", "SINK_MODE" }, null);

                    action("bot_not");
                }
            }

            // Runs for every key, including one that matched no branch, so the controls always
            // show the mode that is now stored.
            defaults();

        }

        #endregion action0

        #region action

        /// <summary>
        /// Applies one user edit, named by key, to the *HZ_DRILL* record. It reads the old record
        /// and the lists derived from it, runs the single branch for the key, and then passes
        /// through one common finish. The finish syncs object properties when the record ID
        /// changed, refreshes with defaults and closes the object pointer. Branches that set m_ret
        /// call Close but still reach that finish.
        /// </summary>
        private void action(string key)
        {
            // Controls raise events when defaults sets them. Returning here keeps those
            // programmatic changes from being written back into the config.
            if (m_defaults_is_running)
                return;

            // Record ID before the change; the finish compares it with the ID after the change.
            string oldID = Main.objKey(Main.cfgGet("*HZ_DRILL*"), (int)object_base.WRDOC.ID);
            /************************************/
            Ename en = new Ename();
            // fp stays null when Main.editObj reports no edited DRILL object. The bst, save and
            // reset branches test for that before writing to it, and the finish closes it only
            // when it was opened.
            DtaFilePointer fp = null;
            if (Main.editObj(ref en, "DRILL"))
                fp = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kReadWrite, en, null);


            // The drawing unit; t_top and t_bot use it to choose fraction format (kFun) for inch
            // and decimal format otherwise.
            lUnit userUnit = lUnit.kMM;
            userUnit = Main.acadUnitGet();
            DataKey key1 = new DataKey();
            
            /************************************/

            //+++++++++++++++++++++++++++++++++++++++++
            // alten Datenbestand einlesen
            DataItem oldData = Main.cfgGet("*HZ_DRILL*");
            // A missing record is replaced by an empty DataItem so the reads below do not run on
            // null.
            if (oldData == null)
                oldData = new DataItem();

            string oldND = "";
            oldData.get("ND", ref oldND);
            string oldDIN_TYPE = "";
            oldData.get("DIN_TYPE", ref oldDIN_TYPE);

            string normType = "";
            string[] multiItems = new string[0];
            // normType names the list behind cb_nd. For DIN_TYPE M it stays M only when the
            // current ND is in the M list, otherwise it becomes MS; any other DIN_TYPE is used as
            // it is. Example: DIN_TYPE M with an ND missing from drillNdLst("M") gives MS.
            // defaults derives strNormType the same way, which keeps cb_nd rows and multiItems in
            // line.
            if (oldDIN_TYPE == "M")
            {
                object[] oo = new object[0];
                oo = Main.drillNdLst("M");
                if (oo != null && oo.Length > 0)
                {
                    multiItems = new string[oo.Length];
                    for (int i = 0; i < oo.Length; i++)
                    {
                        // A non-string entry leaves a null slot, so positions still match the
                        // source array.
                        if (oo[i].GetType() == typeof(string))
                            multiItems[i] = (string)oo[i];
                    }
                }
                if ((multiItems != null) && (multiItems.Length > 0) &&
                            (Array.IndexOf(multiItems, oldND) != -1))
                    normType = "M";
                else
                    normType = "MS";
            }

            else
                normType = oldDIN_TYPE;

            // multiItems is rebuilt from the normType list, replacing the M list used for the test
            // above, and the nd branch indexes it by cb_nd row. When this list is null or empty,
            // the earlier contents stay in place.
            object[] ia1 = new object[0];
            ia1 = Main.drillNdLst(normType);
            if (ia1 != null && ia1.Length > 0)
            {
                multiItems = new string[ia1.Length];
                for (int i = 0; i < ia1.Length; i++)
                {
                    if (ia1[i].GetType() == typeof(string))
                        multiItems[i] = (string)ia1[i];
                }
            }

            string oldCons = "";
            oldData.get("CONS", ref oldCons);
            // THREAD starts at int.MinValue, so a missing entry is distinct from every thread enum
            // value.
            int oldThread = int.MinValue;
            oldData.get("THREAD", ref oldThread);

            // if Cons  == "L" then oldThead can't be kINT
            if ((oldCons == "L") && (oldThread == (int)DataDefine.normob_drill_thread.kINT))
                oldThread = (int)DataDefine.normob_drill_thread.kMED;


            // normDrill is the table of all norm types. Its key list backs lb_norm, and its [type,
            // SINK] entries back the sink combos.
            DataItem normDrill = Main.drillNormData();
            key1.set(new object[] { oldDIN_TYPE, "SINK" });
            string[] sinks = new string[0];
            if (normDrill != null)
                normDrill.get(key1, ref sinks);

            // These are the values behind tb_hz_d, tb_hz_b, tb_hz_t and tb_hz_g (keys D, B, Y and
            // YG). The hz_* branches overwrite them, and hz_b compares the new width with the
            // diameter read here.
            double douOldD = 0;
            oldData.get("D", ref douOldD);
            double douOldB = 0;
            oldData.get("B", ref douOldB);
            double douOldT = 0;
            oldData.get("Y", ref douOldT);
            double douOldTG = 0;
            oldData.get("YG", ref douOldTG);

            DataItem oldBST = new DataItem();
            key1.set("DIN");
            oldData.get(key1);

            // The unit is read only when a thread is set, from the record's [DIN_TYPE, INSUNIT]
            // entry. hz_b uses it to decide whether to reformat the width box.
            lUnit oldUnit = lUnit.kNone;
            if (oldThread != (int)DataDefine.normob_drill_thread.kNone)
            {
                key1.set(new object[] { oldDIN_TYPE, "INSUNIT" });
                oldData.get(key1, ref oldUnit);
            }

            //+++++++++++++++++++++++++++++++++++++++++
            // ---------------------------------------------------------

            #region view

            if (key == "axis")
            {

                // The axis flag is stored as 1 or 0; defaults sets chk_axis only for exactly these
                // two values.
                key1.set(new object[] { "*HZ_DRILL*", "AXIS" });
                if (chk_axis.Checked)
                    Main.cfgSet(key1, 1);
                else
                    Main.cfgSet(key1, 0);
            }
            else if (key == "txtgen")
            {
                // The pointer on *HZ_DRILL* exists only while the sub-dialog is open and is
                // disposed by using when openDlg returns. layer works the same way.
                using (DtaFilePointer dfp = DtaFilePointer.open(DtaType.kEdge, DtaFilePointer.kReadWrite, "*HZ_DRILL*"))
                {
                    btn_txtgen.openDlg("DRILL", dfp);
                }
            }
            else if (key == "layer")
            {
                using (DtaFilePointer dfp = DtaFilePointer.open(DtaType.kEdge, DtaFilePointer.kReadWrite, "*HZ_DRILL*"))
                {
                    btn_layer.openDlg("DRILL", dfp);
                }
            }
            else if (key == "view1")
            {
                // Each view key stores its enum value; defaults later checks the button with the
                // matching number and picks the preview rotation.
                Main.cfgSet(new object[] { "*HZ_DRILL*", "VIEW" }, (int)DataDefine.normob_drill_views.kTop2d);
            }
            else if (key == "view33")
            {
                Main.cfgSet(new object[] { "*HZ_DRILL*", "VIEW" }, (int)DataDefine.normob_drill_views.kBottom2d);
            }
            else if (key == "view0")
            {
                Main.cfgSet(new object[] { "*HZ_DRILL*", "VIEW" }, (int)DataDefine.normob_drill_views.kLeft2d);
            }
            else if (key == "view32")
            {
                Main.cfgSet(new object[] { "*HZ_DRILL*", "VIEW" }, (int)DataDefine.normob_drill_views.kRight2d);
            }
            else if (key == "view2")
            {
                Main.cfgSet(new object[] { "*HZ_DRILL*", "VIEW" }, (int)DataDefine.normob_drill_views.kFront2d);
            }
            else if (key == "view34")
            {
                Main.cfgSet(new object[] { "*HZ_DRILL*", "VIEW" }, (int)DataDefine.normob_drill_views.kBack2d);
            }
            else if (key == "view3")
            {
                Main.cfgSet(new object[] { "*HZ_DRILL*", "VIEW" }, (int)DataDefine.normob_drill_views.kIso3d);
            }
            #endregion
            // ---------------------------------------------------------
            #region type grund

            else if (key == "ground")
            {
                // After CONS changes, Main.objGen runs with argument 2 on a fresh read of the
                // record, and its result is written back only when it is not null. The hole and
                // long branches repeat these steps with D and L.
                key1.set(new object[] { "*HZ_DRILL*", "CONS" });
                Main.cfgSet(key1, "G");

                DataItem aData = Main.cfgGet("*HZ_DRILL*");
                Main.objGen(ref aData, 2);
                if (aData != null)
                    Main.cfgSet("*HZ_DRILL*", aData);
            }
            #endregion
            // ---------------------------------------------------------
            #region type durch

            else if (key == "hole")
            {
                key1.set(new object[] { "*HZ_DRILL*", "CONS" });
                Main.cfgSet(key1, "D");
                DataItem aData = Main.cfgGet("*HZ_DRILL*");
                Main.objGen(ref aData, 2);
                if (aData != null)
                    Main.cfgSet("*HZ_DRILL*", aData);
            }
            #endregion
            // ---------------------------------------------------------
            #region type lang

            else if (key == "long")
            {
                key1.set(new object[] { "*HZ_DRILL*", "CONS" });
                Main.cfgSet(key1, "L");
                DataItem aData = Main.cfgGet("*HZ_DRILL*");
                Main.objGen(ref aData, 2);
                if (aData != null)
                    Main.cfgSet("*HZ_DRILL*", aData);
            }
            #endregion
            // ---------------------------------------------------------
            #region Gewinde kein Bezug

            else if (key == "no_thread")
            {
                // Besides THREAD kNone, this branch empties ND and DIN_TYPE. defaults then keeps
                // the blank type and, for thread 0, takes the diameter straight from the record.
                key1.set(new object[] { "*HZ_DRILL*", "THREAD" });
                Main.cfgSet(key1, (int)DataDefine.normob_drill_thread.kNone);
                key1.set(new object[] { "*HZ_DRILL*", "ND" });
                Main.cfgSet(key1, "");
                key1.set(new object[] { "*HZ_DRILL*", "DIN_TYPE" });
                Main.cfgSet(key1, "");
                DataItem aData = Main.cfgGet("*HZ_DRILL*");
                Main.objGen(ref aData, 2);
                if (aData != null)
                    Main.cfgSet("*HZ_DRILL*", aData);
            }
            #endregion
            // ---------------------------------------------------------
            #region Gewinde Fein

            else if (key == "f_thread")
            {
                key1.set(new object[] { "*HZ_DRILL*", "THREAD" });
                // objGen runs before DIN_TYPE is filled. When the old record had no norm type, M
                // is written afterwards, so the next defaults run has a standard to look the
                // diameter up in.
                Main.cfgSet(key1, (int)DataDefine.normob_drill_thread.kFIN);
                DataItem aData = Main.cfgGet("*HZ_DRILL*");
                Main.objGen(ref aData, 2);
                if (aData != null)
                    Main.cfgSet("*HZ_DRILL*", aData);

                if (oldDIN_TYPE == "")
                {
                    key1.set(new object[] { "*HZ_DRILL*", "DIN_TYPE" });
                    Main.cfgSet(key1, "M");
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Gewinde Mittel

            else if (key == "m_thread")
            {
                // Same steps as the fine-thread branch, with kMED.
                key1.set(new object[] { "*HZ_DRILL*", "THREAD" });
                Main.cfgSet(key1, (int)DataDefine.normob_drill_thread.kMED);
                DataItem aData = Main.cfgGet("*HZ_DRILL*");
                Main.objGen(ref aData, 2);
                if (aData != null)
                    Main.cfgSet("*HZ_DRILL*", aData);
                if (oldDIN_TYPE == "")
                {
                    key1.set(new object[] { "*HZ_DRILL*", "DIN_TYPE" });
                    Main.cfgSet(key1, "M");
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Gewinde Grob

            else if (key == "g_thread")
            {
                // Same steps as the fine-thread branch, with kBGR.
                key1.set(new object[] { "*HZ_DRILL*", "THREAD" });
                Main.cfgSet(key1, (int)DataDefine.normob_drill_thread.kBGR);
                DataItem aData = Main.cfgGet("*HZ_DRILL*");
                Main.objGen(ref aData, 2);
                if (aData != null)
                    Main.cfgSet("*HZ_DRILL*", aData);

                if (oldDIN_TYPE == "")
                {
                    key1.set(new object[] { "*HZ_DRILL*", "DIN_TYPE" });
                    Main.cfgSet(key1, "M");
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Gewinde Innen

            else if (key == "i_thread")
            {
                // Same steps as the fine-thread branch, with kINT. For a slot (CONS L), action and
                // defaults turn this value into kMED.
                key1.set(new object[] { "*HZ_DRILL*", "THREAD" });
                Main.cfgSet(key1, (int)DataDefine.normob_drill_thread.kINT);
                DataItem aData = Main.cfgGet("*HZ_DRILL*");
                Main.objGen(ref aData, 2);
                if (aData != null)
                    Main.cfgSet("*HZ_DRILL*", aData);

                if (oldDIN_TYPE == "")
                {
                    key1.set(new object[] { "*HZ_DRILL*", "DIN_TYPE" });
                    Main.cfgSet(key1, "M");
                }
            }
            #endregion

            // ---------------------------------------------------------
            #region inDIN
            else if (key == "norm")
            {

                // index is the row in lb_norm. defaults inserts each string key of the norm table
                // at its own position, so the row maps directly onto ia1.
                int index = lb_norm.SelectedIndex;
                string a_element = "";
                normDrill = null;
                normDrill = Main.drillNormData();
                ia1 = new object[0];
                normDrill.getKeyList(ref ia1);
                if (ia1 != null && ia1.Length > 0)
                {
                    if (ia1[index].GetType() == typeof(string))
                        a_element = ia1[index].ToString();
                }

                // Nothing changes when the chosen type already equals normType. Otherwise the new
                // type is stored, and ND comes from the per-type memory [*HZ_DRILL*, DIN, type].
                // If that value is not in the new list, the first entry is used; with an empty
                // list, ND becomes blank. Example: list {A, B} with remembered C gives ND A.
                if (a_element != normType)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "DIN_TYPE" });
                    Main.cfgSet(key1, a_element);

                    ia1 = Main.drillNdLst(a_element);
                    if (ia1 != null && ia1.Length > 0)
                    {
                        multiItems = new string[ia1.Length];
                        ia1.CopyTo(multiItems, 0);
                    }

                    key1.set(new object[] { "*HZ_DRILL*", "DIN", a_element });
                    Main.cfgGet(key1, ref oldND);
                    if (multiItems.Length > 0 && (Array.IndexOf(multiItems, oldND) == -1))
                        oldND = multiItems[0];
                    else if (multiItems.Length == 0)
                        oldND = "";

                    key1.set(new object[] { "*HZ_DRILL*", "DIN", a_element });
                    // The chosen nominal size is written both into the per-type memory and into
                    // ND, so returning to this type later restores it.
                    Main.cfgSet(key1, oldND);

                    key1.set(new object[] { "*HZ_DRILL*", "ND" });
                    Main.cfgSet(key1, oldND);

                    // defaults runs here at once and again in the common finish.
                    defaults();
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region inNominallHöhe
            else if (key == "nd")
            {
                // cb_nd rows and multiItems both come from Main.drillNdLst for the same norm type,
                // so the row index picks the nominal size. A new value is stored as ND and in the
                // per-type memory the norm branch reads.
                int index = 0;
                index = cb_nd.SelectedIndex;
                string newIt = multiItems[index];

                if (newIt != oldND)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "DIN", normType });
                    Main.cfgSet(key1, newIt);

                    key1.set(new object[] { "*HZ_DRILL*", "ND" });
                    Main.cfgSet(key1, newIt);

                    defaults();
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region BST
            if (key == "bst")
            {

                // This test starts a second if-chain, but since every key differs, only one branch
                // still runs per call. The order data is built from the record as it stood before
                // this call. Ath.objOrderMenu picks an article, which goes into ORDER, onto the
                // edited object when there is one, and into both labels.
                DataItem data = Main.drillGen1(oldData, "DRILL");

                string newBST = Ath.objOrderMenu(data);

                key1.set(new object[] { "*HZ_DRILL*", "ORDER" });
                Main.cfgSet(key1, newBST);

                if (fp != null)
                    fp.lobjSet(new object[] { "", "ORDER" }, newBST);
                lbl_order.Text = newBST;
                obj_label.Text = Main.objLabelHeader(Main.cfgGet("*HZ_DRILL*"));
            }
            #endregion
            // ---------------------------------------------------------
            #region Durchmesser <

            else if (key == "hz_zd")
            {
                // Each pick button leaves its own code in m_ret before closing: 2 for diameter
                // here, 4 for width, 3 for depth and 9 for thread depth. Close does not leave this
                // method, so the common finish still runs.
                m_ret = 2;
                Close();
            }
            #endregion
            // ---------------------------------------------------------
            #region Breite <

            else if (key == "hz_zb")
            {
                m_ret = 4;
                Close();
            }
            #endregion
            // ---------------------------------------------------------
            #region Tiefe <

            else if (key == "hz_zt")
            {
                m_ret = 3;
                Close();
            }
            #endregion
            // ---------------------------------------------------------
            #region Gewinde Tiefe <

            else if (key == "hz_zg")
            {
                m_ret = 9;
                Close();
            }
            #endregion
            // ---------------------------------------------------------
            #region Eigenschaften

            else if (key == "hz_d")
            {
                // D is written only when getVal succeeds. defaults enables tb_hz_d only when no
                // thread is chosen, because with a thread it recomputes D from the standard.
                if (tb_hz_d.getVal(ref douOldD))
                {
                    key1.set(new object[] { "*HZ_DRILL*", "D" });
                    Main.cfgSet(key1, douOldD);
                }
            }
            else if (key == "hz_b")
            {
                // The width is never stored below the diameter. Example: D 10 with an entry of 8
                // stores 10 and shows the ATH_HZ175 message.
                douOldB = Double.MaxValue;
                tb_hz_b.getVal(ref douOldB);
                if (douOldB < douOldD)
                {
                    douOldB = douOldD;
                    string strMsg = Main.msgGet("ATH_HZ175", "Breite muss groesser als Durchmesser sein");
                    System.Windows.Forms.MessageBox.Show(strMsg, Main.MsgBoxTitle());
                }
                // For an inch standard, the width box is set to a float with flag 7, four
                // decimals, decimal format and mm-to-mm units, and shows the clamped width.
                // defaults sets the final format again on the refresh.
                if (oldUnit == lUnit.kINCH)
                {
                    cplEditProp pr = new cplEditProp();
                    pr.type = cplTextBox.type.kFloat;
                    pr.flag = 7;
                    pr.prec = 4;

                    tb_hz_b.setEditFlags(pr);
                    tb_hz_b.setFormat(lFormat.kDec);
                    tb_hz_b.setLUnits(lUnit.kMM, lUnit.kMM);
                    tb_hz_b.setVal(douOldB);
                }

                key1.set(new object[] { "*HZ_DRILL*", "B" });
                Main.cfgSet(key1, douOldB);
            }
            else if (key == "hz_t")
            {
                // The depth Y is stored when it parses. defaults uses it to compute the limit for
                // the thread depth YG.
                if (tb_hz_t.getVal(ref douOldT))
                {
                    key1.set(new object[] { "*HZ_DRILL*", "Y" });
                    Main.cfgSet(key1, douOldT);
                }
            }
            else if (key == "hz_g")
            {
                // defaults clamps YG to between 0 and the depth left after the drill-point
                // allowance, so a larger entry is cut back on the refresh.
                if (tb_hz_g.getVal(ref douOldTG))
                {

                    key1.set(new object[] { "*HZ_DRILL*", "YG" });
                    Main.cfgSet(key1, douOldTG);
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung None

            else if (key == "top_not")
            {
                // Without TOP_NRM, defaults treats the top sink as none. TOP_Y is cleared too, but
                // defaults rebuilds it from the per-type T_TOP entry.
                key1.set(new object[] { "*HZ_DRILL*", "TOP_NRM" });
                Main.cfgSet(key1, null);
                key1.set(new object[] { "*HZ_DRILL*", "TOP_Y" });
                Main.cfgSet(key1, null);
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Norm

            else if (key == "top_nrm")
            {
                // oldData is the *HZ_DRILL* record itself, so [TOP, type] here is the entry that
                // din_top writes as [*HZ_DRILL*, TOP, type]. This restores the sink last chosen
                // for the norm type. When nothing is stored, TOP_NRM stays as it was.
                key1.set(new object[] { "TOP", oldDIN_TYPE });
                string str = "";
                oldData.get(key1, ref str);
                if (str.Length > 0)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "TOP_NRM" });
                    Main.cfgSet(key1, str);
                }
                key1.set(new object[] { "TOP", oldDIN_TYPE });

                // The same [TOP, type] key is also tried as a number. TOP_Y is set only when that
                // read changes the MaxValue marker.
                double dou = Double.MaxValue;
                oldData.get(key1, ref dou);
                if (dou != Double.MaxValue)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "TOP_Y" });
                    Main.cfgSet(key1, dou);
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Zylinder

            else if (key == "top_cyl")
            {
                // CYL and CON are fixed names that defaults keeps without checking them against
                // the norm's sink list.
                key1.set(new object[] { "*HZ_DRILL*", "TOP_NRM" });
                Main.cfgSet(key1, "CYL");
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Konisch

            else if (key == "top_con")
            {
                key1.set(new object[] { "*HZ_DRILL*", "TOP_NRM" });
                Main.cfgSet(key1, "CON");
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Norm auswahl

            else if (key == "din_top")
            {

                // The combo row selects an entry of the old type's SINK list; with no row, the
                // first entry is used. The sink name is stored as TOP_NRM and remembered per type
                // for top_nrm to restore.
                int index = int.MaxValue;
                index = cb_din_top.SelectedIndex;

                string str = "";
                key1.set(new object[] { oldDIN_TYPE, "SINK" });
                string[] sink = new string[0];
                if (normDrill != null)
                    normDrill.get(key1, ref sink);
                if (sink != null && sink.Length > 0 && index != int.MaxValue)
                    str = sink[index];
                else if (sink != null && sink.Length > 0)
                    str = sink[0];

                if (str.Length > 0)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "TOP_NRM" });
                    Main.cfgSet(key1, str);
                    key1.set(new object[] { "*HZ_DRILL*", "TOP", oldDIN_TYPE });
                    Main.cfgSet(key1, str);
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Durchmesser

            else if (key == "zd_top")
            {
                // Code 7 for the top sink diameter pick; the form closes and the finish runs.
                m_ret = 7;
                Close();
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Tiefe

            else if (key == "z_top")
            {
                // Code 5 for the top sink depth pick.
                m_ret = 5;
                Close();
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Durchmesser eingeben

            else if (key == "d_top")
            {
                // dou starts as the MaxValue marker and is replaced by the stored TOP_D, then by
                // the box value when getVal takes it. The box is set back to dou so it shows the
                // value kept, and MaxValue after both steps means nothing is stored.
                key1.set(new object[] { "*HZ_DRILL*", "TOP_D" });
                double dou = Double.MaxValue;
                Main.cfgGet(key1, ref dou);
                tb_d_top.getVal(ref dou);

                tb_d_top.setVal(dou);

                if (dou != Double.MaxValue)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "TOP_D" });
                    Main.cfgSet(key1, dou);
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Tiefe eingeben

            else if (key == "t_top")
            {
                // The depth is kept per norm type under [T_TOP, type], because defaults rebuilds
                // TOP_Y from that key on each refresh. TOP_Y is written as well so the current
                // record matches.
                key1.set(new object[] { "*HZ_DRILL*", "T_TOP", oldDIN_TYPE });
                double dou = Double.MaxValue;
                Main.cfgGet(key1, ref dou);
                tb_t_top.getVal(ref dou);

                tb_t_top.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                tb_t_top.setVal(dou);

                if (dou != Double.MaxValue)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "TOP_Y" });
                    Main.cfgSet(key1, dou);
                    key1.set(new object[] { "*HZ_DRILL*", "T_TOP", oldDIN_TYPE });
                    Main.cfgSet(key1, dou);
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Winkel eingeben

            else if (key == "a_top")
            {
                // The box value goes through Main.gDeg for display, and TOP_A receives Main.gRad
                // of it. The stored angle therefore has the same form as the gRad(90) default that
                // defaults uses.
                key1.set(new object[] { "*HZ_DRILL*", "TOP_A" });
                double dou = Double.MaxValue;
                Main.cfgGet(key1, ref dou);
                tb_a_top.getVal(ref dou);
                dou = Main.gDeg(dou);
                tb_a_top.setVal(dou);

                if (dou != Double.MaxValue)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "TOP_A" });
                    Main.cfgSet(key1, Main.gRad(dou));
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Norm bestellen

            else if (key == "bst_top")
            {

                // Same article flow as bst, but with the TOP order data. An empty choice removes
                // BST_TOP (null) instead of storing an empty string.
                DataItem data = Main.drillGen1(oldData, "TOP");

                string newBST = Ath.objOrderMenu(data);

                key1.set(new object[] { "*HZ_DRILL*", "BST_TOP" });
                Main.cfgSet(key1, (newBST.Length > 0 ? newBST : null));
                lbl_bst_top.Text = newBST;
                obj_label.Text = Main.objLabelHeader(Main.cfgGet("*HZ_DRILL*"));
            }
            #endregion

            // ---------------------------------------------------------
            #region Senkung None

            else if (key == "bot_not")
            {
                // Bottom counterpart of top_not: BOT_NRM and BOT_Y are removed, and defaults
                // rebuilds BOT_Y from T_BOT.
                key1.set(new object[] { "*HZ_DRILL*", "BOT_NRM" });
                Main.cfgSet(key1, null);
                key1.set(new object[] { "*HZ_DRILL*", "BOT_Y" });
                Main.cfgSet(key1, null);
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Norm

            else if (key == "bot_nrm")
            {
                // Restores the bottom sink remembered per type under [BOT, type], as top_nrm does
                // for the top.
                key1.set(new object[] { "BOT", oldDIN_TYPE });
                string str = "";
                oldData.get(key1, ref str);
                if (str.Length > 0)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "BOT_NRM" });
                    Main.cfgSet(key1, str);
                }

                key1.set(new object[] { "BOT", oldDIN_TYPE });

                double dou = Double.MaxValue;
                oldData.get(key1, ref dou);
                if (dou != Double.MaxValue)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "BOT_Y" });
                    Main.cfgSet(key1, dou);
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Zylinder

            else if (key == "bot_cyl")
            {
                // Fixed cylinder name for the bottom sink, kept by defaults without a list check
                // unless the hole is blind (G).
                key1.set(new object[] { "*HZ_DRILL*", "BOT_NRM" });
                Main.cfgSet(key1, "CYL");
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Konisch

            else if (key == "bot_con")
            {
                key1.set(new object[] { "*HZ_DRILL*", "BOT_NRM" });
                Main.cfgSet(key1, "CON");
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Norm auswahl

            else if (key == "din_bot")
            {

                // Bottom counterpart of din_top: the row picks a SINK entry, stored as BOT_NRM and
                // under [*HZ_DRILL*, BOT, type].
                int index = int.MaxValue;
                index = cb_din_bot.SelectedIndex;
                string str = "";

                key1.set(new object[] { oldDIN_TYPE, "SINK" });
                string[] sink = new string[0];
                if (normDrill != null)
                    normDrill.get(key1, ref sink);
                if (sink != null && sink.Length > 0 && index != int.MaxValue)
                    str = sink[index];
                else if (sink != null && sink.Length > 0)
                    str = sink[0];

                if (str.Length > 0)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "BOT_NRM" });
                    Main.cfgSet(key1, str);
                    key1.set(new object[] { "*HZ_DRILL*", "BOT", oldDIN_TYPE });
                    Main.cfgSet(key1, str);
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Durchmesser

            else if (key == "zd_bot")
            {
                // Code 8 for the bottom sink diameter pick.
                m_ret = 8;
                Close();
            }
            #endregion
            // ----------------------------------------------------------
            #region Senkung Tiefe

            else if (key == "z_bot")
            {
                // Code 6 for the bottom sink depth pick.
                m_ret = 6;
                Close();
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Durchmesser eingeben

            else if (key == "d_bot")
            {
                // Same fallback order as d_top: the MaxValue marker, then the stored BOT_D, then
                // the box value.
                key1.set(new object[] { "*HZ_DRILL*", "BOT_D" });
                double dou = Double.MaxValue;
                Main.cfgGet(key1, ref dou);
                tb_d_bot.getVal(ref dou);

                tb_d_bot.setVal(dou);

                if (dou != Double.MaxValue)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "BOT_D" });
                    Main.cfgSet(key1, dou);
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Tiefe eingeben

            else if (key == "t_bot")
            {
                // The depth is kept per norm type under [T_BOT, type], which defaults copies into
                // BOT_Y; the box shows fraction format for inch drawings.
                key1.set(new object[] { "*HZ_DRILL*", "T_BOT", oldDIN_TYPE });
                double dou = Double.MaxValue;
                Main.cfgGet(key1, ref dou);

                tb_t_bot.getVal(ref dou);


                tb_t_bot.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                tb_t_bot.setVal(dou);

                if (dou != Double.MaxValue)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "BOT_Y" });
                    Main.cfgSet(key1, dou);
                    key1.set(new object[] { "*HZ_DRILL*", "T_BOT", oldDIN_TYPE });
                    Main.cfgSet(key1, dou);
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Winkel eingeben

            else if (key == "a_bot")
            {
                // The angle follows the same gDeg/gRad path as a_top and is stored under BOT_A.
                key1.set(new object[] { "*HZ_DRILL*", "BOT_A" });
                double dou = Double.MaxValue;
                Main.cfgGet(key1, ref dou);
                tb_a_bot.getVal(ref dou);
                dou = Main.gDeg(dou);
                tb_a_bot.setVal(dou);

                if (dou != Double.MaxValue)
                {
                    key1.set(new object[] { "*HZ_DRILL*", "BOT_A" });
                    Main.cfgSet(key1, Main.gRad(dou));
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region Senkung Norm bestellen

            else if (key == "bst_bot")
            {

                // Article choice for the bottom sink; an empty result removes BST_BOT.
                DataItem data = Main.drillGen1(oldData, "BOT");

                string newBST = Ath.objOrderMenu(data);

                key1.set(new object[] { "*HZ_DRILL*", "BST_BOT" });
                Main.cfgSet(key1, (newBST.Length > 0 ? newBST : null));
                lbl_bst_bot.Text = newBST;
                obj_label.Text = Main.objLabelHeader(Main.cfgGet("*HZ_DRILL*"));
            }
            #endregion
            // ---------------------------------------------------------
            #region restore edge

            else if (key == "restore")
            {
                int ret1 = 0;
                // ObjRestore gets this form's handle as a 64-bit value. Only a return of 1 runs
                // Main.drillInit; the finish's defaults then shows the result.
                ret1 = LspDlg.ObjRestore("DRILL", 1, this.Handle.ToInt64());
                if (ret1 == 1)
                {
                    Main.drillInit();
                }
            }
            #endregion
            // ---------------------------------------------------------
            #region save edge

            else if (key == "save")
            {

                // drillInit runs before the generated data is written under GEN on the edited
                // object. ObjSave's result only decides whether defaults runs an extra time, since
                // the finish calls it anyway.
                Main.drillInit();
                DataKey kKey = new DataKey();
                kKey.set("GEN");
                if (fp != null)
                    fp.set(kKey, Main.drillGen(Main.cfgGet("*HZ_DRILL*")));

                bool ret1 = false;
                ret1 = LspDlg.ObjSave("DRILL", this.Handle.ToInt64());


                if (ret1)
                {
                    defaults();
                }
            }
            #endregion

            // ---------------------------------------------------------

            else if (key == "object")
            {
                // Code 10 closes the form for the object pick.
                m_ret = 10;
                Close();
            }

            // ---------------------------------------------------------
            #region Vorgabe aktualisieren

            else if (key == "preset")
            {
                // ORIG is cleared on the config item before it is passed to Ath.ObjPresetSave.
                DataItem pItem = Main.cfgGet("*HZ_DRILL*");
                if (pItem != null)
                    pItem.set("ORIG", null);

                Ath.ObjPresetSave("DRILL", pItem);
            }

            #endregion

            // ---------------------------------------------------------
            #region Vorgabe löschen

            else if (key == "preset_rem")
            {
                // The confirmation message appears only for a return of 1. defaults then
                // refreshes, so btn_preset_rem is enabled only while preset keys remain.
                int back = Ath.ObjPresetRem("DRILL");
                if (back == 1)
                {
                    
                    string strMsg = Main.objTypeLabel("DRILL");

                    strMsg = strMsg + "\n" + Main.msgGet("ATH_ELEM_049", "Voreinstellungen entfernt");

                    System.Windows.Forms.MessageBox.Show(strMsg, Main.MsgBoxTitle(),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                defaults();
            }

            #endregion

            // ---------------------------------------------------------
            #region reset edge

            else if (key == "reset")
            {
                // Writes a record that holds only TYPE DRILL to the edited object at the root key.
                // It then removes *HZ_DRILL* from the config and rebuilds it with drillInit before
                // refreshing.
                DataItem aBeam = new DataItem();
                aBeam.set(new object[] { "", "TYPE" }, "DRILL");
                if (fp != null)
                    fp.set(null, aBeam);

                Main.cfgSet("*HZ_DRILL*", null);
                Main.drillInit();
                defaults();
            }
            #endregion
            // ---------------------------------------------------------
            #region finish


            string str11 = Main.objKey(Main.cfgGet("*HZ_DRILL*"), (int)object_base.WRDOC.ID);
            // Property sync runs only when both IDs are non-empty and differ, so a record that had
            // no ID or has none now skips it.
            if (!(oldID == null || str11 == null || oldID.Length <= 0 || str11.Length <= 0 || oldID.Equals(str11)))
                Methods.objGenObjPropSync("DRILL");
            // Every key ends with a full refresh, which also normalizes and writes back the
            // record.
            defaults();

            // fp is opened at the start of action and closed here, after all branches that write
            // to it.
            if (fp != null)
                DtaFilePointer.close(ref fp);

            #endregion

        }
        #endregion action

        #region defaults
        /// <summary>
        /// dialog defaults
        /// </summary>
        void defaults()
        {
            // Turns the current *HZ_DRILL* record into a consistent state and shows it. It
            // validates the norm type and sink names, derives diameters, width and thread depth,
            // and looks up article numbers. It then writes the record back with cfgSet, sets every
            // control's checked, enabled and text state, redraws the preview and refills the norm
            // lists. m_defaults_is_running stays true for the whole run so events raised here
            // return early, and is reset on the last line.
            m_defaults_is_running = true;

            ArrayList ia1 = new ArrayList();
            DataItem aData = new DataItem();

            int sinkIndex = int.MaxValue;

            string strMode = "";
            string strType = "";

            string[] normObj = new string[0];
            double[] nomiWM = new double[0];
            double resDDD = double.MaxValue;

            bool din974 = false;

            string erText = "";

            DataKey aKey = new DataKey();
            object[] keys = new object[0];

            DataItem bb = Main.cfgGet("*HZ_DRILL*");
            if (bb == null)
                bb = new DataItem();

            string filterType = "";

            Main.cfgGet(new object[] { "*DRILL*", "MODE" }, ref strMode);

            string internal1 = "";
            bb.get("CONS", ref internal1);

            int internalType = int.MaxValue;
            // THREAD stays int.MaxValue when missing, which matches none of the thread cases
            // below. For a slot (L), 3 becomes 2, the same kINT-to-kMED rule action applies, and
            // radio_i_thread is disabled for L further down.
            bb.get("THREAD", ref internalType);

            if (internal1 == "L" && internalType == 3)
                internalType = 2;

            // Table of all norm types. Its key list validates strType here and fills lb_norm at
            // the end.
            DataItem normDrill = Main.drillNormData();

            strType = "";
            bb.get("DIN_TYPE", ref strType);

            normDrill.getKeyList(ref keys);
            ia1 = new ArrayList(keys);

            // An empty string is put in front of the key list, so a blank DIN_TYPE counts as valid
            // and stays blank. Only a non-empty unknown type is replaced by M. With an empty
            // table, the list stays empty and strType is kept.
            if (ia1.Count > 0)
                ia1.Insert(0, "");

            if (ia1 != null && ia1.Count > 0 && ia1.IndexOf(strType) == -1)
                strType = "M";

            normObj = new string[0];
            // normObj holds the nominal sizes of strType; it checks and falls back for the
            // remembered nominal size below.
            object[] hh = Main.drillNdLst(strType);
            if (hh != null && hh.Length > 0)
            {
                ia1 = new ArrayList(hh);
                normObj = new string[ia1.Count];
                ia1.CopyTo(normObj, 0);
            }

            double dou2D = 0;
            bb.get("D", ref dou2D);
            double dou2B = 0;
            bb.get("B", ref dou2B);
            // The width is never below the diameter. Example: B 6 with D 8 becomes 8.
            dou2B = Math.Max(dou2B, dou2D);
            double douT = 0;
            bb.get("Y", ref douT);
            int xAxis = 0;
            bb.get("AXIS", ref xAxis);
            // lastView starts at Int32.MaxValue. The view button checks below compare it with the
            // literal numbers in the button names, so a missing VIEW checks no button and gives
            // the preview an identity matrix.
            int lastView = Int32.MaxValue;
            bb.get("VIEW", ref lastView);
            int txtgen = Int32.MaxValue;
            bb.get("TXTGEN", ref txtgen);

            /*  Top Senkung kann Eingestellt werden */

            aKey.set(new object[] { "DIN", strType });
            // This value is the nominal size remembered under [DIN, type], or the first entry of
            // normObj when it is not in that list. It is later stored as ND and used for diameter
            // and sink depth lookups on both sides.
            string strTopNrm = "";
            bb.get(aKey, ref strTopNrm);
            if (normObj != null && normObj.Length > 0 && (Array.IndexOf(normObj, strTopNrm) == -1))
                strTopNrm = normObj[0];


            aKey.set("TOP_NRM");
            string strTopSink = "";
            bb.get(aKey, ref strTopSink);

            // Thread values that allow a norm sink. None (0) and a missing thread make every norm
            // sink name invalid.
            int[] iArray1 = new int[] { 1, 2, 3, 4 };

            aKey.set(new object[] { strType, "SINK" });
            string[] sink = new string[0];
            if (normDrill != null)
                normDrill.get(aKey, ref sink);

            // CYL and CON always survive. Any other top sink name is kept only with a thread in
            // iArray1 and when it appears in the type's SINK list. Example: thread 0 with a stored
            // norm sink name clears the top sink.
            if (!(strTopSink == "CYL" || strTopSink == "CON"))
            {
                if (Array.IndexOf(iArray1, internalType) == -1 || (sink == null || sink.Length <= 0 || Array.IndexOf(sink, strTopSink) == -1))
                    strTopSink = "";
            }

            /*  Bottom Senkung kann Eingestellt werden */
            string strBotSink = "";
            bb.get("BOT_NRM", ref strBotSink);

            // A blind hole (G) has no bottom sink at all, not even CYL or CON.
            if (internal1 == "G")
                strBotSink = "";

            if (!(strBotSink == "CYL" || strBotSink == "CON"))
            {
                if (iArray1.Length <= 0 || Array.IndexOf(iArray1, internalType) == -1 || (sink == null || sink.Length <= 0 || Array.IndexOf(sink, strBotSink) == -1))
                    strBotSink = "";
            }


            lUnit userUnit = lUnit.kMM;

            userUnit = Main.acadUnitGet();
            Main.lunits();

            Ename aName = new Ename();
            aKey.set(new object[] { "*HZ_DRILL*", "ORIG" });
            Main.cfgGet(aKey, ref aName);


            // These writes normalize bb before drillGen1 builds keys from it, so the article
            // lookups below see the cleaned sink names, width and thread.
            bb.set("B", dou2B);
            bb.set("TOP_NRM", (strTopSink.Length > 0 ? strTopSink : null));
            bb.set("BOT_NRM", (strBotSink.Length > 0 ? strBotSink : null));
            bb.set("THREAD", internalType);

            string strBST = "";
            // When drillGen1's ID and KID keys are equal, the article comes from the record's own
            // ORDER; otherwise it is looked up by KID through Ath.objOrderGet. The top and bottom
            // sinks repeat this with BST_TOP and BST_BOT, but only when that sink is set.
            DataItem nn = Main.drillGen1(bb, "DRILL");
            string origID = Main.objKey(nn, (int)object_base.WRDOC.ID);
            string oldID = Main.objKey(nn, (int)object_base.WRDOC.KID);
            if (origID == oldID)
            {
                Main.cfgGet(new object[] { "*HZ_DRILL*", "ORDER" }, ref strBST);
            }
            else
            {
                Ath.objOrderGet(oldID, ref strBST);
            }
            // The object header label is built from the config record as it stands before the
            // write-back at the end of this method.
            obj_label.Text = Main.objLabelHeader(Main.cfgGet("*HZ_DRILL*"));
            /******************************************************************/

            string strBSTTop = "";
            nn = Main.drillGen1(bb, "TOP");
            if (strTopSink.Length > 0)
            {
                origID = Main.objKey(nn, (int)object_base.WRDOC.ID);
                oldID = Main.objKey(nn, (int)object_base.WRDOC.KID);
                if (origID == oldID)
                {
                    Main.cfgGet(new object[] { "*HZ_DRILL*", "BST_TOP" }, ref strBSTTop);
                }
                else
                {
                    Ath.objOrderGet(oldID, ref strBSTTop);
                }
            }

            /******************************************************************/

            string strBSTBot = "";
            nn = Main.drillGen1(bb, "BOT");
            if (strBotSink.Length > 0)
            {
                origID = Main.objKey(nn, (int)object_base.WRDOC.ID);
                oldID = Main.objKey(nn, (int)object_base.WRDOC.KID);
                if (origID == oldID)
                {
                    Main.cfgGet(new object[] { "*HZ_DRILL*", "BST_BOT" }, ref strBSTBot);
                }
                else
                {
                    Ath.objOrderGet(oldID, ref strBSTBot);
                }
            }

            /******************************************************************/


            bb.set("ORDER", (strBST.Length > 0 ? strBST : null));
            // Empty article strings are stored as null, so those entries disappear from the record
            // instead of holding empty text.
            bb.set("BST_TOP", (strBSTTop.Length > 0 ? strBSTTop : null));
            bb.set("BST_BOT", (strBSTBot.Length > 0 ? strBSTBot : null));
            lbl_order.Text = (strBST.Length > 0 ? strBST : "");
            lbl_bst_top.Text = (strBSTTop.Length > 0 ? strBSTTop : "");
            lbl_bst_bot.Text = (strBSTBot.Length > 0 ? strBSTBot : "");

            double dou2D1 = 0;

            // D comes from Main.drillDiameter for the norm type and nominal size, with the thread
            // class text. D1 equals D except for the inner thread, where D is the Kern lookup and
            // D1 the lookup with an empty class. With no thread, D stays the entered value and ND
            // becomes blank.
            if (internalType == 0) // kein Bezugswerkzeug
            {
                dou2D1 = dou2D;
                dou2B = Math.Max(dou2B, dou2D);
                strTopNrm = "";
            }
            else if (internalType == 1)
            {
                dou2D = Main.drillDiameter(strType, strTopNrm, "Fein");
                dou2D1 = dou2D;
                dou2B = Math.Max(dou2D, dou2B);
            }
            else if (internalType == 2)// kMED
            {
                dou2D = Main.drillDiameter(strType, strTopNrm, "Mittel");
                dou2D1 = dou2D;
                dou2B = Math.Max(dou2D, dou2B);
            }
            else if (internalType == 4)// kBGR
            {
                dou2D = Main.drillDiameter(strType, strTopNrm, "GROB");
                dou2D1 = dou2D;
                dou2B = Math.Max(dou2D, dou2B);
            }
            else if (internalType == 3) // kINT
            {
                // For kINT the core value becomes D, which sets the thread-depth allowance and the
                // minimum sink diameters together with D1.
                dou2D = Main.drillDiameter(strType, strTopNrm, "Kern");
                dou2D1 = Main.drillDiameter(strType, strTopNrm, "");
                dou2B = Math.Max(dou2D, dou2B);
            }
            
            // The derived diameters, width and nominal size replace whatever the record held.
            bb.set("D", dou2D);
            bb.set("D1", dou2D1);
            bb.set("B", dou2B);
            bb.set("ND", strTopNrm);

            double douI = double.MaxValue;

            bb.get("YG", ref douI);

            double douW = 0;
            // Subtracts the drill-point allowance max(D, D1)·tan/2 from the depth, taking gRad(30)
            // as thirty degrees. Example: Y 20 and D 10 give 10·0.5774/2 ≈ 2.887, so the limit is
            // about 17.11.
            douW = douT - (Math.Max(dou2D, dou2D1) * Math.Sin(Main.gRad(30)) / (2 * Math.Cos(Main.gRad(30))));


            if (douI == double.MaxValue)
                douI = douW;

            // YG is clamped to [0, limit], and a missing YG takes the limit. Example: a limit of
            // 17.11 cuts an entry of 25 to 17.11; Y 2 with D 10 gives a negative limit, so YG
            // becomes 0.
            douI = Math.Max(0, Math.Min(douI, douW));
            bb.set("YG", douI);

            /* Top Senkung Setzen */
            double dou2TD = 0;
            bb.get("TOP_D", ref dou2TD);
            // The top sink diameter is never smaller than the hole: TOP_D becomes the largest of
            // D, D1 and the stored value.
            dou2TD = Math.Max(Math.Max(dou2D, dou2D1), dou2TD);

            double douTA = double.MaxValue;
            // A missing angle defaults to gRad(90).
            if (bb.get("TOP_A", ref douTA) != true)
                douTA = Main.gRad(90);

            aKey.set(new object[] { "T_TOP", strType });
            double douTY = double.MaxValue;
            // TOP_Y is always rebuilt from the per-type [T_TOP, type] entry. A depth for another
            // norm type does not carry over, and none leaves the MaxValue marker.
            bb.get(aKey, ref douTY);


            bb.set("TOP_Y", douTY);
            bb.set("TOP_D", dou2TD);
            bb.set("TOP_A", douTA);


            /* Bottom Senkung Setzen */
            double dou2BD = 0;
            bb.get("BOT_D", ref dou2BD);
            // Same lower bound for the bottom sink diameter as for the top.
            dou2BD = Math.Max(Math.Max(dou2D, dou2D1), dou2BD);

            double douBA = 0;
            // A missing bottom angle also defaults to gRad(90).
            if (bb.get("BOT_A", ref douBA) != true)
                douBA = Main.gRad(90);

            aKey.set(new object[] { "T_BOT", strType });
            double douBY = double.MaxValue;
            // Like the top side, douBY stays double.MaxValue when there is no depth for this
            // standard, and later code treats that value as "not set".
            bb.get(aKey, ref douBY);


            bb.set("BOT_Y", douBY);
            bb.set("BOT_D", dou2BD);
            bb.set("BOT_A", douBA);

            /*************************************/
            btn_hz_zt.Enabled = !isSubDlg();

            // G and D disable the width field; only L enables it and disables the inner thread. G
            // also disables every bottom sink radio. The norm radio states set here follow the
            // thread and are overwritten below by whether the norm type has a SINK list.
            if (internal1 == "G")
            {
                radio_ground.Checked = true;
                tb_hz_b.Enabled = false;
                btn_hz_zb.Enabled = false;
                radio_i_thread.Enabled = (true);

                if (internalType == 0)
                {
                    radio_top_nrm.Enabled = false;
                }
                else
                {
                    radio_top_nrm.Enabled = true;
                }
                radio_bot_not.Enabled = (false);
                radio_bot_nrm.Enabled = (false);
                radio_bot_cyl.Enabled = (false);
                radio_bot_con.Enabled = (false);
            }
            else if (internal1 == "D")
            {
                radio_hole.Checked = true;
                tb_hz_b.Enabled = false;
                btn_hz_zb.Enabled = false;
                radio_i_thread.Enabled = (true);

                if (internalType == 0)
                {
                    radio_top_nrm.Enabled = false;
                }
                else
                {
                    radio_top_nrm.Enabled = true;
                }

                if (internalType == 0)
                {
                    radio_bot_nrm.Enabled = false;
                }
                else
                {
                    radio_bot_nrm.Enabled = true;
                }
                radio_bot_not.Enabled = (true);
                radio_bot_cyl.Enabled = (true);
                radio_bot_con.Enabled = (true);
            }

            else if (internal1 == "L")
            {
                radio_long.Checked = true;
                tb_hz_b.Enabled = (true);
                // Pick buttons are enabled only when isSubDlg() is false, here and in every other
                // place they are switched on.
                btn_hz_zb.Enabled = !isSubDlg();
                radio_i_thread.Enabled = (false);
                if (internalType == 0)
                {
                    radio_top_nrm.Enabled = false;
                }
                else
                {
                    radio_top_nrm.Enabled = true;
                }
                
                if (internalType == 0)
                {
                    radio_bot_nrm.Enabled = false;
                }
                else
                {
                    radio_bot_nrm.Enabled = true;
                }

                radio_bot_not.Enabled = true;
                radio_bot_cyl.Enabled = true;
                radio_bot_con.Enabled = true;
            }
            /*******************************************************/

            if (lastView == 0)
                btn_view0.Checked = true;
            else if (lastView == 1)
                btn_view1.Checked = true;
            else if (lastView == 2)
                btn_view2.Checked = true;
            else if (lastView == 3)
                btn_view3.Checked = true;
            else if (lastView == 32)
                btn_view32.Checked = true;
            else if (lastView == 33)
                btn_view33.Checked = true;
            else if (lastView == 34)
                btn_view34.Checked = true;

            // Only 1 and 0 set the checkbox; any other AXIS value leaves it as it is.
            if (xAxis == 1)
                chk_axis.Checked = true;
            else if (xAxis == 0)
                chk_axis.Checked = false;

            // With a thread, the diameter comes from the standard, so the diameter box and its
            // pick button are disabled.
            if (internalType == 0)
            {
                radio_no_thread.Checked = true;
                tb_hz_d.Enabled = (true);
                btn_hz_zd.Enabled = !isSubDlg();
            }
            else if (internalType == 1)
            {
                radio_f_thread.Checked = true;
                tb_hz_d.Enabled = (false);
                btn_hz_zd.Enabled = (false);
            }
            else if (internalType == 2)
            {
                radio_m_thread.Checked = true;
                tb_hz_d.Enabled = (false);
                btn_hz_zd.Enabled = (false);
            }
            else if (internalType == 4)
            {
                radio_g_thread.Checked = true;
                tb_hz_d.Enabled = (false);
                btn_hz_zd.Enabled = (false);
            }
            else if (internalType == 3)
            {
                radio_i_thread.Checked = true;
                tb_hz_d.Enabled = (false);
                btn_hz_zd.Enabled = (false);
            }


            /* informationen in populaten Senkung*/

            if (internal1 == "G" && internalType == 3)
            {
                // The thread depth is editable only for a blind hole with inner thread. Its unit
                // label stays blank for inch drawings, and in every other case box and label are
                // emptied.
                tb_hz_g.Enabled = (true);
                tb_hz_g.setVal(douI);

                if (Main.acadUnitGet() != lUnit.kINCH)
                {
                    lbl_g_unit.Text = Main.acad_unit_sh(Main.acadUnitGet());
                }
                else
                {
                    lbl_g_unit.Text = "";
                }
                btn_hz_zg.Enabled = !isSubDlg();
            }
            else
            {
                tb_hz_g.Enabled = (false);
                tb_hz_g.Text = "";
                lbl_g_unit.Text = "";
                btn_hz_zg.Enabled = (false);
            }

            aKey.set(new object[] { strType, "SINK" });
            sink = new string[0];
            if (normDrill != null)
                normDrill.get(aKey, ref sink);

            // cb_din_top is cleared on every run and refilled only in the Norm branch, so CYL, CON
            // and none leave it empty.
            cb_din_top.Items.Clear();
            if (sink != null && sink.Length > 0)
                radio_top_nrm.Enabled = true;
            else
                radio_top_nrm.Enabled = false;

            // Cylinder sink: depth and diameter are editable, the angle is not, and the norm combo
            // is disabled. Depth and diameter are shown in fraction format for inch drawings.
            if (strTopSink == "CYL")
            {
                radio_top_cyl.Checked = true;
                athModalPopup_Check1.InternalCheckBox.Checked = true;
                cb_din_top.Enabled = false;

                tb_t_top.Enabled = true;
                tb_t_top.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                tb_t_top.setVal(douTY);
                btn_z_top.Enabled = !isSubDlg();
                lbl_zwk_top.Text = "";
                lbl_v_top.Text = "";
                tb_d_top.Enabled = (true);
                tb_d_top.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                tb_d_top.setVal(dou2TD);
                btn_zd_top.Enabled = !isSubDlg();
                tb_a_top.Enabled = (false);
                tb_a_top.Text = "";
                lbl_atxt_top.Enabled = (false);
            }
            else if (strTopSink == "CON")
            {
                // Conical sink: depth and angle are editable and the diameter is cleared. The
                // angle box shows the stored or default TOP_A.
                radio_top_con.Checked = true;
                athModalPopup_Check1.InternalCheckBox.Checked = true;
                cb_din_top.Enabled = (false);
                tb_t_top.Enabled = (true);
                tb_t_top.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                tb_t_top.setVal(douTY);
                btn_z_top.Enabled = !isSubDlg();
                lbl_zwk_top.Text = ("");
                lbl_v_top.Text = ("");
                tb_a_top.Enabled = (true);
                tb_a_top.setVal(douTA);
                btn_zd_top.Enabled = (false);
                tb_d_top.Enabled = (false);
                tb_d_top.Text = "";
                lbl_atxt_top.Enabled = (true);
            }
            else if(strTopSink.Length>0)
            {
                // Any other remaining name is a norm sink, already checked against the SINK list
                // above.
                radio_top_nrm.Checked = true;
                athModalPopup_Check1.InternalCheckBox.Checked = true;
                cb_din_top.Enabled = true;
                // The depth box is editable only for sink names matching DIN974*; for other norm
                // sinks it is cleared and disabled.
                if (Main.strMatch(strTopSink, "DIN974*") == true)
                    din974 = true;
                else
                    din974 = false;

                if (din974)
                {
                    tb_t_top.Enabled = (true);
                    btn_z_top.Enabled = !isSubDlg();
                }
                else
                {
                    tb_t_top.Text = "";
                    tb_t_top.Enabled = (false);
                    btn_z_top.Enabled = (false);
                }

                aKey.set(new object[] { strType, "SINK" });
                sink = new string[0];
                if (normDrill != null)
                    normDrill.get(aKey, ref sink);

                if (strTopSink.Length > 0)
                {

                    // Each row is the ISO name, four spaces and the label, with the ISO part
                    // dropped when it equals the label. Rows follow the SINK list order, which
                    // din_top relies on.
                    for (int ii = 0; ii < sink.Length; ii++)
                    {
                        string req = sink[ii];

                        aData = new DataItem();
                        aData.set("TYPE", "DIN");
                        aData.set("GRP", "DIN00074");
                        aData.set("NAM", sink[ii]);
                        string strTopISO = "";
                        strTopISO = Main.normDinIso(aData);

                        string label1 = "";
                        label1 = Main.normMsgTxt(aData, "LABEL", "-1");

                        if (strTopISO == label1)
                            strTopISO = "";

                        label1 = strTopISO + "    " + label1;
                        cb_din_top.Items.Insert(ii, label1);

                    }

                    aData = new DataItem();
                    sinkIndex = Int32.MaxValue;

                    string[] sInt = new string[0];
                    aKey.set(new object[] { strType, "SINK" });

                    if (normDrill != null)
                        normDrill.get(aKey, ref sInt);

                    // sinkIndex stays Int32.MaxValue when the list is empty and becomes -1 when
                    // the name is not in it; both cases select row 0 below.
                    if (sInt != null && sInt.Length > 0)
                        sinkIndex = Array.IndexOf(sInt, strTopSink);

                    aData.set("TYPE", "DIN");
                    aData.set("GRP", "DIN00074");
                    aData.set("NAM", strTopSink);
                    filterType = "";
                    // The REM and USE texts of the sink norm are joined with a space and shown in
                    // lbl_zwk_top.
                    filterType = Main.normMsgTxt(aData, "REM", "-1");
                    erText = "";
                    erText = Main.normMsgTxt(aData, "USE", "-1");
                    filterType = filterType + " " + erText;

                    string[] sData = new string[0];
                    Main.normObjStack(aData, ref sData);

                    // The lookup path is the sink norm's object stack, followed by the nominal
                    // size and DATA. The last number of the returned array is the default depth;
                    // resDDD keeps the MaxValue marker when the array is empty.
                    object[] oo = new object[sData.Length + 2];
                    sData.CopyTo(oo, 0);
                    oo[oo.Length - 2] = strTopNrm;
                    oo[oo.Length - 1] = "DATA";

                    nomiWM = new double[0];
                    DataItem xData = Main.normGet(oo);
                    if (xData != null)
                        xData.get(null, ref nomiWM);

                    resDDD = Double.MaxValue;
                    if (nomiWM != null && nomiWM.Length > 0)
                        resDDD = nomiWM[nomiWM.Length - 1];

                    // A stored depth is shown only for DIN974 sinks. Otherwise the table depth is
                    // converted from mm to the drawing unit, but it is written only when the box
                    // is enabled, which again needs DIN974.
                    if (douTY != Double.MaxValue && din974)
                    {
                        tb_t_top.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                        tb_t_top.setVal(douTY);
                    }
                    else if (resDDD != Double.MaxValue)
                    {
                        Main.acad_unit_cv(ref resDDD, lUnit.kMM, userUnit);

                        tb_t_top.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                        if (tb_t_top.Enabled)
                            tb_t_top.setVal(resDDD);
                    }
                    // Setting SelectedIndex raises cb_din_top_SelectedIndexChanged, which the
                    // guard in action stops during this run.
                    if (sinkIndex != -1 && sinkIndex != Int32.MaxValue)
                        cb_din_top.SelectedIndex = sinkIndex;
                    else
                        cb_din_top.SelectedIndex = 0;

                    lbl_zwk_top.Text = filterType;
                    erText = "";
                    lbl_v_top.Text = "";

                    // The default-depth note is built from resDDD with two decimals and the
                    // NRM1020 and NRM1004 texts. For a non-DIN974 sink without table data, the
                    // nominal size plus ATH_HLBZ_044 goes to the label and to erText.
                    if (strTopSink.Length > 0 && resDDD != Double.MaxValue && din974)
                    {
                        string xx1 = "";
                        string yy1 = "";
                        string zz1 = "";
                        xx1 = Main.msgGet("NRM1020", "Vorgabetiefe");
                        Main.cplRtoS(ref yy1, resDDD, lFormat.kDec, 2);
                        zz1 = Main.msgGet("NRM1004", "mm");
                        lbl_v_top.Text = xx1 + " " + yy1 + " " + zz1;
                    }

                    else if (strTopSink.Length > 0 && resDDD == Double.MaxValue && !din974)
                    {
                        erText = strTopNrm + " " + Main.msgGet("ATH_HLBZ_044", "Keine Senkung");
                        lbl_v_top.Text = strTopNrm + " " + Main.msgGet("ATH_HLBZ_044", "Keine Senkung");
                    }
                    else
                        lbl_v_top.Text = "";


                    tb_a_top.Text = "";
                    tb_a_top.Enabled = (false);
                    lbl_atxt_top.Enabled = (false);
                    tb_d_top.Text = "";
                    tb_d_top.Enabled = (false);
                    btn_zd_top.Enabled = false;
                }

            }
            else
            {
                // No top sink: every top field is cleared and disabled and the popup checkbox is
                // unticked.
                radio_top_not.Checked = true;
                athModalPopup_Check1.InternalCheckBox.Checked = false;
                cb_din_top.Enabled = false;
                tb_t_top.Text = "";
                tb_t_top.Enabled = false;
                btn_z_top.Enabled = false;
                lbl_zwk_top.Text = "";
                lbl_v_top.Text = "";
                tb_a_top.Text = "";
                tb_a_top.Enabled = false;
                lbl_atxt_top.Enabled = false;
                tb_d_top.Text = "";
                tb_d_top.Enabled = false;
                btn_zd_top.Enabled = false;


            }
            // The article button is enabled only for a norm sink; CYL, CON and none disable it.
            if (strTopSink != "CYL" && strTopSink != "CON" && strTopSink.Length > 0)
                btn_bst_top.Enabled = true;
            else
                btn_bst_top.Enabled = false;

            aKey.set(new object[] { strType, "SINK" });
            sink = new string[0];
            if (normDrill != null)
                normDrill.get(aKey, ref sink);
            // For a blind hole, the bottom norm radio keeps the disabled state set above;
            // otherwise it follows whether the norm type has a SINK list.
            if (internal1 != "G")
            {
                if (sink != null && sink.Length > 0)
                    radio_bot_nrm.Enabled = true;
                else
                    radio_bot_nrm.Enabled = false;
            }
            cb_din_bot.Items.Clear();
            // The bottom branches mirror the top ones with BOT keys, BOT_D, BOT_A and douBY.
            if (strBotSink == "CYL")
            {
                radio_bot_cyl.Checked = true;
                athModalPopup_Check2.InternalCheckBox.Checked = true;
                cb_din_bot.Enabled = false;

                tb_t_bot.Enabled = true;
                tb_t_bot.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                tb_t_bot.setVal(douBY);
                btn_z_bot.Enabled = !isSubDlg();
                lbl_zwk_bot.Text = "";
                lbl_v_bot.Text = "";
                tb_d_bot.Enabled = (true);
                tb_d_bot.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                tb_d_bot.setVal(dou2BD);
                btn_zd_bot.Enabled = !isSubDlg();
                tb_a_bot.Enabled = (false);
                tb_a_bot.Text = "";
                lbl_atxt_bot.Enabled = (false);
            }
            else if (strBotSink == "CON")
            {
                radio_bot_con.Checked = true;
                athModalPopup_Check2.InternalCheckBox.Checked = true;
                cb_din_bot.Enabled = (false);
                tb_t_bot.Enabled = (true);
                tb_t_bot.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                tb_t_bot.setVal(douBY);
                btn_z_bot.Enabled = !isSubDlg();
                lbl_zwk_bot.Text = ("");
                lbl_v_bot.Text = ("");
                tb_a_bot.Enabled = (true);
                tb_a_bot.setVal(douBA);
                btn_zd_bot.Enabled = (false);
                tb_d_bot.Enabled = (false);
                tb_d_bot.Text = "";
                lbl_atxt_bot.Enabled = (true);
            }
            else if (strBotSink.Length>0)
            {
                // Norm bottom sink. The SINK list is read again, and rows are filled only when
                // that list is not empty.
                radio_bot_nrm.Checked = (true);
                athModalPopup_Check2.InternalCheckBox.Checked = true;
                cb_din_bot.Enabled = true;
                if (Main.strMatch(strBotSink, "DIN974*") == true)
                    din974 = true;
                else
                    din974 = false;

                if (strBotSink.Length > 0 && din974==true)
                {
                    tb_t_bot.Enabled = (true);
                    btn_z_bot.Enabled = !isSubDlg();
                }
                else
                {
                    tb_t_bot.Text = "";
                    tb_t_bot.Enabled = (false);
                    btn_z_bot.Enabled = false;
                }

                aKey.set(new object[] { strType, "SINK" });
                sink = new string[0];
                if (normDrill != null)
                    normDrill.get(aKey, ref sink);

                if (strBotSink.Length > 0 && sink != null && sink.Length > 0)
                {

                    for (int ii = 0; ii < sink.Length; ii++)
                    {
                        string req = sink[ii];

                        aData = new DataItem();
                        aData.set("TYPE", "DIN");
                        aData.set("GRP", "DIN00074");
                        aData.set("NAM", sink[ii]);
                        string strTopISO = "";
                        strTopISO = Main.normDinIso(aData);

                        string label1 = "";
                        label1 = Main.normMsgTxt(aData, "LABEL", "-1");

                        if (strTopISO == label1)
                            strTopISO = "";

                        label1 = strTopISO + "    " + label1;
                        cb_din_bot.Items.Insert(ii, label1);

                    }

                    aData = new DataItem();
                    sinkIndex = Int32.MaxValue;

                    string[] sInt = new string[0];
                    aKey.set(new object[] { strType, "SINK" });

                    if (normDrill != null)
                        normDrill.get(aKey, ref sInt);

                    if (sInt != null && sInt.Length > 0)
                        sinkIndex = Array.IndexOf(sInt, strBotSink);

                    aData.set("TYPE", "DIN");
                    aData.set("GRP", "DIN00074");
                    aData.set("NAM", strBotSink);
                    filterType = "";
                    filterType = Main.normMsgTxt(aData, "REM", "-1");
                    erText = "";
                    erText = Main.normMsgTxt(aData, "USE", "-1");
                    filterType = filterType + " " + erText;

                    string[] sData = new string[0];
                    Main.normObjStack(aData, ref sData);

                    object[] oo = new object[sData.Length + 2];
                    sData.CopyTo(oo, 0);
                    // The bottom depth lookup also uses the shared nominal size held in strTopNrm.
                    oo[oo.Length - 2] = strTopNrm;
                    oo[oo.Length - 1] = "DATA";

                    nomiWM = new double[0];
                    DataItem xData = Main.normGet(oo);
                    if (xData != null)
                        xData.get(null, ref nomiWM);

                    resDDD = Double.MaxValue;
                    if (nomiWM != null && nomiWM.Length > 0)
                        resDDD = nomiWM[nomiWM.Length - 1];

                    // The depth box state is set again here from din974, with the same result as
                    // the check above.
                    if (strBotSink != null && strBotSink.Length > 0 && din974)
                    {
                        tb_t_bot.Enabled = true;
                        btn_z_bot.Enabled = !isSubDlg();
                    }
                    else
                    {
                        tb_t_bot.Text = "";
                        tb_t_bot.Enabled = false;
                        btn_z_bot.Enabled = false;
                    }
                    if (douBY != Double.MaxValue && din974)
                    {
                        tb_t_bot.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                        tb_t_bot.setVal(douBY);
                    }

                    else if (resDDD != Double.MaxValue)
                    {
                        Main.acad_unit_cv(ref resDDD, lUnit.kMM, userUnit);

                        tb_t_bot.setFormat(userUnit == lUnit.kINCH ? lFormat.kFun : lFormat.kDec);
                        if (tb_t_bot.Enabled)
                            tb_t_bot.setVal(resDDD);
                    }
                    if (sinkIndex != -1 && sinkIndex != Int32.MaxValue)
                        cb_din_bot.SelectedIndex = sinkIndex;
                    else
                        cb_din_bot.SelectedIndex = 0;

                    lbl_zwk_bot.Text = filterType;
                    erText = "";
                    lbl_v_bot.Text = "";



                    if (strBotSink.Length > 0 && resDDD != Double.MaxValue && din974)
                    {
                        string string1 = "";
                        string string2 = "";
                        string string3 = "";
                        string1 = Main.msgGet("NRM1020", "Vorgabetiefe");
                        Main.cplRtoS(ref string2, resDDD, lFormat.kDec, 2);
                        string3 = Main.msgGet("NRM1004", "mm");
                        lbl_v_bot.Text = string1 + " " + string2 + " " + string3;
                    }

                    else if (strBotSink.Length > 0 && resDDD == Double.MaxValue && !din974)
                    {
                        erText = strTopNrm + " " + Main.msgGet("ATH_HLBZ_044", "Keine Senkung");
                        lbl_v_bot.Text = strTopNrm + " " + Main.msgGet("ATH_HLBZ_044", "Keine Senkung");
                    }
                    else
                        lbl_v_bot.Text = "";

                    tb_a_bot.Text = "";
                    tb_a_bot.Enabled = false;
                    lbl_atxt_bot.Enabled = false;
                    tb_d_bot.Enabled = (false);
                    tb_d_bot.Text = "";
                    btn_zd_bot.Enabled = false;
                }
            }
            else
            {
                radio_bot_not.Checked = (true);
                athModalPopup_Check2.InternalCheckBox.Checked = false;
                cb_din_bot.Enabled = false;
                tb_t_bot.Text = "";
                tb_t_bot.Enabled = false;
                btn_z_bot.Enabled = false;
                lbl_zwk_bot.Text = "";
                lbl_v_bot.Text = "";
                tb_a_bot.Text = "";
                tb_a_bot.Enabled = false;
                lbl_atxt_bot.Enabled = false;
                tb_d_bot.Text = "";
                tb_d_bot.Enabled = false;
                btn_zd_bot.Enabled = false;

            }
            if (strBotSink != "CYL" && strBotSink != "CON" && strBotSink.Length > 0)
                btn_bst_bot.Enabled = true;
            else
                btn_bst_bot.Enabled = false;

            // lbl_sink_error shows the last erText left. The bottom norm branch resets erText
            // before its own check, so when it runs, the bottom result replaces a top message.
            if (erText != "")
                lbl_sink_error.Text = erText;
            else
                lbl_sink_error.Text = "";



            /*******************************************************/

            string sinkMode = "";
            // Reapplies the open sink popup from SINK_MODE after the checkbox states above may
            // have changed.
            Main.cfgGet(new object[] { "*DRILL*", "SINK_MODE" }, ref sinkMode);
            switch (sinkMode)
            {
                case "TOP":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup_Check1);
                    break;
                case "BOT":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup_Check2);
                    break;
                default:
                    athFlowLayoutForPopup1.CloseAll();
                    break;
            }

            /*******************************************************/

            infoTxt.Text = Ath.infoText("DRILL");
            // The info texts are shown only when non-empty. A non-empty view info text disables
            // OK.
            infoTxtView.Text = Ath.infoTextView("DRILL");
            // The unit labels are cleared here and set again below only for the cases that show a
            // unit.
            lbl_t_unit.Text = lbl_d_unit.Text = lbl_b_unit.Text = "";

            infoTxt.Visible = infoTxt.Text.Length > 0;
            infoTxtView.Visible = infoTxtView.Text.Length > 0;

            btn_OK.Enabled = infoTxtView.Text.Length == 0;

            /*******************************************************/

            if (internalType == 0) /*kNone*/
            {
                // With no thread, the dimension boxes use the dialog's format, two decimals and
                // conversion from mm to the drawing unit. The unit labels are shown unless the
                // drawing unit is inch.
                cplEditProp aKind = new cplEditProp();
                aKind.format = (lFormat)getFormat();
                aKind.prec = 2;

                aKind.type = cplTextBox.type.kFloat;
                aKind.flag = 71;

                tb_hz_d.setEditFlags(aKind);
                tb_hz_d.setLUnits(lUnit.kMM, Main.acadUnitGet());
                tb_hz_b.setEditFlags(aKind);
                tb_hz_b.setLUnits(lUnit.kMM, Main.acadUnitGet());
                tb_hz_t.setEditFlags(aKind);
                tb_hz_t.setLUnits(lUnit.kMM, Main.acadUnitGet());

                tb_hz_d.setVal(dou2D);
                tb_hz_b.setVal(dou2B);
                tb_hz_t.setVal(douT);

                if (Main.acadUnitGet() != lUnit.kINCH)
                {
                    lbl_b_unit.Text = Main.acad_unit_sh(Main.acadUnitGet());
                    lbl_d_unit.Text = Main.acad_unit_sh(Main.acadUnitGet());
                    lbl_t_unit.Text = Main.acad_unit_sh(Main.acadUnitGet());
                }
            }
            else
            {

                // With a thread, the format follows the standard's INSUNIT. Inch standards show
                // diameter and width as four-decimal fractions converted from mm to inch; others
                // show two decimals in mm with an mm label. The depth box keeps its earlier
                // settings.
                aKey.set(new object[] { strType, "INSUNIT" });
                lUnit iUnit = lUnit.kNone;
                if (normDrill != null)
                    normDrill.get(aKey, ref iUnit);


                cplEditProp aKind = new cplEditProp();

                aKind.type = cplTextBox.type.kFloat;
                aKind.flag = 7;

                if (iUnit == lUnit.kINCH)
                {
                    aKind.prec = 4;
                    tb_hz_d.setEditFlags(aKind);
                    tb_hz_d.setFormat(lFormat.kFun);
                    tb_hz_d.setLUnits(lUnit.kMM, lUnit.kINCH);
                    tb_hz_d.setVal(dou2D);

                    tb_hz_b.setEditFlags(aKind);
                    tb_hz_b.setFormat(lFormat.kFun);
                    tb_hz_b.setLUnits(lUnit.kMM, lUnit.kINCH);
                    tb_hz_b.setVal(dou2B);
                }
                else
                {
                    aKind.prec = 2;
                    tb_hz_d.setEditFlags(aKind);
                    tb_hz_d.setFormat(lFormat.kDec);
                    tb_hz_d.setLUnits(lUnit.kMM, lUnit.kMM);
                    tb_hz_d.setVal(dou2D);
                    lbl_d_unit.Text = Main.acad_unit_sh(lUnit.kMM);

                    tb_hz_b.setEditFlags(aKind);
                    tb_hz_b.setFormat(lFormat.kDec);
                    tb_hz_b.setLUnits(lUnit.kMM, lUnit.kMM);
                    tb_hz_b.setVal(dou2B);
                    lbl_b_unit.Text = Main.acad_unit_sh(lUnit.kMM);
                }
                tb_hz_t.setVal(douT);
                if (Main.acadUnitGet() != lUnit.kINCH)
                {
                    lbl_t_unit.Text = Main.acad_unit_sh(Main.acadUnitGet());
                }
            }

            // Writes the normalized record back, so every later read of *HZ_DRILL*, including the
            // next action, sees the derived values.
            Main.cfgSet("*HZ_DRILL*", bb);
            /******************************************************************/
            /* Makeup Views */

            DtaFilePointer fp = DtaFilePointer.open(DtaType.kMemory, DtaFilePointer.kReadWrite);
            // The preview gets two in-memory pointers: one with a copy of the record, and one
            // holding COORD 1 and the view matrix.
            fp.set(null, bb);

            DtaFilePointer mtx = DtaFilePointer.open(DtaType.kMemory, DtaFilePointer.kReadWrite);
            aKey.set("COORD");
            mtx.set(aKey, 1);

            Matrix3d m3d = new Matrix3d();
            // Views 0, 2, 32 and 34 get a rotation of gRad(270) about the axis (1, 1, 1); every
            // other view, including a missing one, uses the identity matrix.
            switch (lastView)
            {
                case 0:
                case 2:
                case 32:
                case 34:
                    m3d.setToSRM(new Point3d(1, 1, 1), Main.gRad(270));
                    break;
                default:
                    m3d.setToIdentity();
                    break;
            }

            aKey.set("MTX");
            mtx.set(aKey, m3d);

            // The display list is rebuilt from scratch and zoomed to its extents, and both memory
            // pointers are closed afterwards.
            pb_img.gdx().clear();
            pb_img.gdx().AddDisplayList(Main.gdx_image_drill(fp, mtx));

            pb_img.zoomExtents();
            DtaFilePointer.close(ref fp);
            DtaFilePointer.close(ref mtx);
            btn_object.Enabled = !isSubDlg();

            object[] ooo = new object[2];
            ooo[0] = "*ATH_OBJ_PROP*";
            ooo[1] = "*DRILL*";
            // btn_preset_rem is enabled only when the config node [*ATH_OBJ_PROP*, *DRILL*] has at
            // least one key.
            DataItem xx11 = Main.cfgGet(ooo);

            keys = new object[0];
            if (xx11 != null)
                xx11.getKeyList(ref keys);

            btn_preset_rem.Enabled = (keys.Length > 0 ? true : false);

            /*---*/

            Ename aName1 = new Ename();
            DtaFilePointer fp1 = new DtaFilePointer();
            // When no DRILL object is being edited, the labels get a new, unopened pointer
            // instead.
            if (Main.editObj(ref aName1, "DRILL"))
                fp1 = DtaFilePointer.open(DtaType.kEname, DtaFilePointer.kReadWrite, aName1, null);

            string strlabel1 = "";

            lbl_name.setTxt(fp1);
            lbl_prodsys.setTxt(fp1);

            // The description label uses drillGen, while the article label uses drillGen1 with
            // DRILL and looks up the order by its KID key.
            aData = Main.drillGen(bb);
            lbl_label.Text = Main.objLabel(aData, "-1");

            strlabel1 = "";
            aData = Main.drillGen1(bb, "DRILL");
            Ath.objOrderGet(Main.objKey(aData, (int)object_base.WRDOC.KID), ref strlabel1);
            lbl_order2.Text = strlabel1;

            DtaFilePointer.close(ref fp1);

            /*---*/

            aKey.set(new object[] { "*HZ_DRILL*", "ND" });

            // ND and DIN_TYPE are re-read from the record just written. The M fallback chosen near
            // the top of this method was not stored there, so strType here is the stored type.
            string internalString = "";
            Main.cfgGet(aKey, ref internalString);

            aKey.set(new object[] { "*HZ_DRILL*", "DIN_TYPE" });
            Main.cfgGet(aKey, ref strType);

            string strNormType = "";
            // Same M/MS rule as in action: M only when ND is in the M list, otherwise MS; any
            // other type is used as it is.
            if (strType == "M")
            {
                string[] norms = new string[0];
                object[] ll = Main.drillNdLst("M");
                if (ll != null && ll.Length > 0)
                {
                    norms = new string[ll.Length];
                    ll.CopyTo(norms, 0);
                }

                if (norms != null && norms.Length > 0 && (Array.IndexOf(norms, internalString) != -1))
                    strNormType = "M";
                else
                    strNormType = "MS";
            }
            else
                strNormType = strType;

            lb_norm.Items.Clear();

            int index1 = -1;
            keys = new object[0];
            normDrill.getKeyList(ref keys);
            // Each string key of the norm table is inserted at its own position with its LABEL
            // text passed through Main.bezGet. The norm branch of action turns the row back into a
            // key by that position.
            for (int ii = 0; ii < keys.Length; ii++)
            {
                if(keys[ii].GetType()== typeof(string))
                {
                    aKey.set(new object[] {keys[ii].ToString(), "LABEL" });
                    erText = "";
                    if (normDrill != null)
                        normDrill.get(aKey, ref erText);

                    erText = Main.bezGet(erText, "-1");
                    lb_norm.Items.Insert(ii, erText);
                    if (strNormType == keys[ii].ToString())
                        index1 = ii;
                }
            }

            int index2 = -1;
            aKey.set(strNormType);
            // The norm lists are enabled only when the table has an entry for strNormType.
            // Otherwise both are disabled and cb_nd is emptied, while lb_norm keeps the labels
            // filled above.
            if (normDrill.get(aKey) != null)
            {
                lb_norm.Enabled = true;
                if (index1 != -1)
                    lb_norm.SelectedIndex = index1;

                // cb_nd rows come from Main.drillNdLst for strNormType in list order, matching the
                // multiItems list in action. The row equal to ND is selected.
                cb_nd.Enabled = true;
                cb_nd.Items.Clear();

                keys = new object[0];
                keys = Main.drillNdLst(strNormType);
                if (keys != null && keys.Length > 0)
                {
                    for (int ii = 0; ii < keys.Length; ii++)
                    {
                        if (keys[ii].GetType() == typeof(string))
                        {
                            cb_nd.Items.Insert(ii, keys[ii].ToString());
                            if (internalString == keys[ii].ToString())
                                index2 = ii;
                        }
                    }
                }
                if (index2 != -1)
                    cb_nd.SelectedIndex = index2;

            }
            else
            {
                lb_norm.Enabled = false;
                cb_nd.Enabled = false;
                cb_nd.Items.Clear();
            }

            /*******************************************************/
            m_defaults_is_running = false;
        }

        #endregion defaults

        //****************************************************************
        #region Benutzerlistern

        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen tab in m_lastSel and as MODE (MAIN, SINK or ADMIN), which DlgInit
            // reads to reopen on the same tab. Switching to the sink tab reapplies the open popup
            // from SINK_MODE.
            DataKey aKey = new DataKey();
            m_lastSel = TabCtrl.SelectedIndex;
            switch (TabCtrl.SelectedIndex)
            {
                case 0:
                    aKey.set(new object[] { "*DRILL*", "MODE" });
                    Main.cfgSet(aKey, "MAIN");
                    break;
                case 1:
                    aKey.set(new object[] { "*DRILL*", "MODE" });
                    Main.cfgSet(aKey, "SINK");

                    string strSinkMode = "";
                    Main.cfgGet(new object[] { "*DRILL*", "SINK_MODE" }, ref strSinkMode);
                    switch (strSinkMode)
                    {
                        case "TOP":
                            athFlowLayoutForPopup1.UpdateView(athModalPopup_Check1);
                            break;
                        case "BOT":
                            athFlowLayoutForPopup1.UpdateView(athModalPopup_Check2);
                            break;
                        default:
                            athFlowLayoutForPopup1.CloseAll();
                            break;
                    }


                    break;
                case 2:
                    aKey.set(new object[] { "*DRILL*", "MODE" });
                    Main.cfgSet(aKey, "ADMIN");
                    break;
            }
        }

        #endregion Benutzerlistern

        #region OK

        /// <summary>
        /// OK and Cancel both reset MODE to MAIN, so the next DlgInit starts on the first tab
        /// whichever tab was in use when closing.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            DataKey aKey = new DataKey();
            aKey.set(new object[] { "*DRILL*", "MODE" });
            Main.cfgSet(aKey,"MAIN");
        }

        #endregion

        #region Cancel

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DataKey aKey = new DataKey();
            aKey.set(new object[] { "*DRILL*", "MODE" });
            Main.cfgSet(aKey, "MAIN");
        }
        #endregion

        #region ck Favoriten

        /// <summary>
        /// Rebuilds every control and the preview from the current config after the favourite
        /// restore button is clicked.
        /// </summary>
        private void athFavoritCtrl1_RestoreBtn_Click_1(object sender, EventArgs e)
        {
            defaults();
        }
        #endregion

		#region Variablen Deklaration
        #region Auto-generated: TabControl

        /// <summary>
        /// Tab indexes 0, 1 and 2 correspond to MAIN, SINK and ADMIN in
        /// TabCtrl_SelectedIndexChanged and DlgInit, so the page order in InitializeComponent
        /// matters.
        /// </summary>
        private System.Windows.Forms.TabControl TabCtrl;

        private System.Windows.Forms.TabPage tab_main;
        private System.Windows.Forms.TabPage tab_sink;
		private System.Windows.Forms.TabPage tab_admin;

        #endregion

		#region Auto-generated: Label

        private System.Windows.Forms.GroupBox gb_data;
        private System.Windows.Forms.Label lbl_g_unit;
        private System.Windows.Forms.Label lbl_t_unit;
        private System.Windows.Forms.Label lbl_b_unit;
        private System.Windows.Forms.Label lbl_d_unit;
        private cplTextBox tb_hz_g;
        private cplTextBox tb_hz_t;
        private cplTextBox tb_hz_b;
        private cplTextBox tb_hz_d;
        private System.Windows.Forms.Button btn_hz_zg;
        private System.Windows.Forms.Button btn_hz_zt;
        private System.Windows.Forms.Button btn_hz_zb;
        private System.Windows.Forms.Button btn_hz_zd;

        private System.Windows.Forms.GroupBox gb_bst;
        /// <summary>
        /// Shows the hole's article; action's bst branch and defaults both write it.
        /// </summary>
        private System.Windows.Forms.Label lbl_order;
        private System.Windows.Forms.Button btn_bst;

        private System.Windows.Forms.GroupBox gb_thread;
        /// <summary>
        /// Its designer items 1 to 5 are replaced by defaults with the nominal sizes of the current
        /// norm type.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_nd;
        /// <summary>
        /// One row per norm type in the norm table, in key-list order.
        /// </summary>
        private System.Windows.Forms.ListBox lb_norm;
        private System.Windows.Forms.RadioButton radio_i_thread;
        private System.Windows.Forms.RadioButton radio_g_thread;
        private System.Windows.Forms.RadioButton radio_m_thread;
        private System.Windows.Forms.RadioButton radio_f_thread;
        private System.Windows.Forms.RadioButton radio_no_thread;

        private System.Windows.Forms.GroupBox gb_typ;
        private System.Windows.Forms.RadioButton radio_long;
        private System.Windows.Forms.RadioButton radio_hole;
        private System.Windows.Forms.RadioButton radio_ground;

        #endregion

        /// <summary>
        /// Holds the two sink popups in a top-down flow without wrapping; UpdateView and CloseAll
        /// on it decide which popup is open.
        /// </summary>
        private CplFlowLayoutForPopup athFlowLayoutForPopup1;

        #region Auto-generated: Senkung unten

        /// <summary>
        /// Bottom sink popup; its checkbox drives action0 with is_bot, and defaults ticks it
        /// whenever a bottom sink is set.
        /// </summary>
        private CplModalPopup_Check athModalPopup_Check2;
        private SolriNia.Controls.CplScrollLabel lbl_v_bot;
        private System.Windows.Forms.RadioButton radio_bot_not;
        private System.Windows.Forms.Label lbl_bst_bot;
        private System.Windows.Forms.Label lbl_atxt_bot;
        private cplTextBox tb_a_bot;
        private cplTextBox tb_t_bot;
        private cplTextBox tb_d_bot;
        private System.Windows.Forms.Button btn_bst_bot;
        private System.Windows.Forms.Button btn_z_bot;
        private System.Windows.Forms.Button btn_zd_bot;
        private System.Windows.Forms.Label lbl_zwk_bot;
        /// <summary>
        /// The designer items are cleared on every defaults run and refilled only for a norm bottom
        /// sink.
        /// </summary>
        private CplComboBox cb_din_bot;
        private System.Windows.Forms.RadioButton radio_bot_con;
        private System.Windows.Forms.RadioButton radio_bot_cyl;
        private System.Windows.Forms.RadioButton radio_bot_nrm;

        #endregion

        #region Auto-generated: Senkung oben

        /// <summary>
        /// Top sink popup; its checkbox drives action0 with is_top, and defaults ticks it whenever
        /// a top sink is set.
        /// </summary>
        private CplModalPopup_Check athModalPopup_Check1;
        private SolriNia.Controls.CplScrollLabel lbl_v_top;
        private System.Windows.Forms.RadioButton radio_top_not;
        private System.Windows.Forms.Label lbl_bst_top;
        private System.Windows.Forms.Label lbl_atxt_top;
        private cplTextBox tb_a_top;
        private cplTextBox tb_t_top;
        private cplTextBox tb_d_top;
        private System.Windows.Forms.Button btn_bst_top;
        private System.Windows.Forms.Button btn_z_top;
        private System.Windows.Forms.Button btn_zd_top;
        private System.Windows.Forms.Label lbl_zwk_top;
        private CplComboBox cb_din_top;
        private System.Windows.Forms.RadioButton radio_top_con;
        private System.Windows.Forms.RadioButton radio_top_cyl;
        private System.Windows.Forms.RadioButton radio_top_nrm;

        #endregion

        #region Auto-generated: Darstellung

        private System.Windows.Forms.GroupBox gb1;

        private System.Windows.Forms.CheckBox chk_axis;
		private CplTxtgenButton btn_txtgen;
		private CplLayerButton btn_layer;

        #endregion
		
		#region Auto-generated: RadioButtons Views

        private System.Windows.Forms.RadioButton btn_view32;
        private System.Windows.Forms.RadioButton btn_view2;
        private System.Windows.Forms.RadioButton btn_view34;
        private System.Windows.Forms.RadioButton btn_view3;
        private System.Windows.Forms.RadioButton btn_view33;
        private System.Windows.Forms.RadioButton btn_view0;
        private System.Windows.Forms.RadioButton btn_view1;

        #endregion

		#region Prüfung Senkung
		/// <summary>
		/// Shows the no-sink message collected in erText by defaults, or stays empty.
		/// </summary>
		private System.Windows.Forms.Label lbl_sink_error;
        /// <summary>
        /// infoTxt and infoTxtView are filled from Ath.infoText and Ath.infoTextView and hidden
        /// when empty; text in infoTxtView disables OK.
        /// </summary>
        CplErrorMsg infoTxt;
        CplErrorMsg infoTxtView;
		#endregion

        #region Auto-generated: Admin

        /// <summary>
        /// Preview surface; defaults clears and refills its display list on every run.
        /// </summary>
        private CplDisplayImage pb_img;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.GroupBox gb_prop;
        private SolriNia.Controls.CplProdSysLabel lbl_prodsys;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Button btn_preset;
		private System.Windows.Forms.Label lbl100;
		private System.Windows.Forms.Button btn_object;
        private System.Windows.Forms.Button btn_save;
		private System.Windows.Forms.Button btn_restore;
        /// <summary>
        /// Article of the object on the admin tab, looked up by the KID key.
        /// </summary>
        private System.Windows.Forms.Label lbl_order2;
        private SolriNia.Controls.CplScrollLabel lbl_label;
        private System.Windows.Forms.Button btn_preset_rem;
        private System.Windows.Forms.Label lbl_folder;
        private SolriNia.Controls.CplNameLabel lbl_name;

        #endregion

        #region Auto-generated

        /// <summary>
        /// Header label built by Main.objLabelHeader from the config record, and updated again
        /// after each article choice.
        /// </summary>
        private SolriNia.Controls.CplScrollLabel obj_label;

        #endregion

        /// <summary>
        /// Favourite save and restore buttons for object type DRILL; only the restore click is
        /// handled here, by running defaults.
        /// </summary>
        private SolriNia.Controls.AthFavoritCtrl athFavoritCtrl1;
        
		#endregion
    
	}

    #endregion
}
