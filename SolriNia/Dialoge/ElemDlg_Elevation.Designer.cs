namespace SolriNia.Dialoge
{
    public partial class ElemDlg_Elevation : Basics.CplForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolriNia.Dialoge.ElemDlg_Elevation));
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.radio_room = new System.Windows.Forms.RadioButton();
            this.radio_weather = new System.Windows.Forms.RadioButton();
            this.dp_img = new SolriNia.Controls.CplDisplayImage();
            this.lbl_msg = new System.Windows.Forms.Label();
            this.btn_elem_plus = new System.Windows.Forms.Button();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.btn_preset_rem = new System.Windows.Forms.Button();
            this.btn_reset = new System.Windows.Forms.Button();
            this.gb_prop = new System.Windows.Forms.GroupBox();
            this.lbl_order = new System.Windows.Forms.Label();
            this.btn_order = new System.Windows.Forms.Button();
            this.lbl_folder = new System.Windows.Forms.Label();
            this.lbl_name = new SolriNia.Controls.CplNameLabel();
            this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
            this.tb_label = new SolriNia.Controls.CplLabelTextBox();
            this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
            this.cb_country = new SolriNia.Controls.CplCountryComboBox();
            this.lbl100 = new System.Windows.Forms.Label();
            this.lbl_label = new System.Windows.Forms.Label();
            this.btn_preset = new System.Windows.Forms.Button();
            this.btn_object = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_restore = new System.Windows.Forms.Button();
            this.tab_axis = new System.Windows.Forms.TabPage();
            this.gb9 = new System.Windows.Forms.GroupBox();
            this.lb_obj_tab_axis = new SolriNia.Controls.CplElemListbox();
            this.gb11 = new System.Windows.Forms.GroupBox();
            this.lbl_vt_2 = new System.Windows.Forms.Label();
            this.lbl_depth_2 = new System.Windows.Forms.Label();
            this.lbl_b0_2 = new System.Windows.Forms.Label();
            this.tb_vt_2 = new SolriNia.Controls.cplTextBox();
            this.tb_depth_2 = new SolriNia.Controls.cplTextBox();
            this.tb_b0 = new SolriNia.Controls.cplTextBox();
            this.chk_all_equal = new System.Windows.Forms.CheckBox();
            this.gb10 = new System.Windows.Forms.GroupBox();
            this.radio_is_dlo = new System.Windows.Forms.RadioButton();
            this.radio_div_mod = new System.Windows.Forms.RadioButton();
            this.lbl_offset = new System.Windows.Forms.Label();
            this.lbl_abs = new System.Windows.Forms.Label();
            this.lbl_rel = new System.Windows.Forms.Label();
            this.tb_offset = new SolriNia.Controls.cplTextBox();
            this.tb_abs = new SolriNia.Controls.cplTextBox();
            this.tb_rel = new SolriNia.Controls.cplTextBox();
            this.chk_colin_equal = new System.Windows.Forms.CheckBox();
            this.lb_ax_lst = new System.Windows.Forms.ListBox();
            this.tab_setting = new System.Windows.Forms.TabPage();
            this.athFlowLayoutForPopup1 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.mp_draw = new SolriNia.Controls.CplModalPopup();
            this.chk_is_symbol2 = new System.Windows.Forms.CheckBox();
            this.btn_layer = new SolriNia.Controls.CplLayerButton();
            this.mp_label = new SolriNia.Controls.CplModalPopup_Check();
            this.btn_panel_ldr = new SolriNia.Controls.CplTxtgenButton();
            this.chk_is_panel = new System.Windows.Forms.CheckBox();
            this.chk_is_elem = new System.Windows.Forms.CheckBox();
            this.btn_txtgen = new SolriNia.Controls.CplTxtgenButton();
            this.mp_dim = new SolriNia.Controls.CplModalPopup_Check();
            this.btn_dim_outl_a = new SolriNia.Controls.CplLabelEditButton();
            this.chk_dim_outl = new System.Windows.Forms.CheckBox();
            this.mp_frame = new SolriNia.Controls.CplModalPopup();
            this.gb13 = new System.Windows.Forms.GroupBox();
            this.chk_sill_fixing = new System.Windows.Forms.CheckBox();
            this.chk_is_fixing = new System.Windows.Forms.CheckBox();
            this.lbl_frame_vt = new System.Windows.Forms.Label();
            this.lbl_frame_width = new System.Windows.Forms.Label();
            this.lbl_frame_thick = new System.Windows.Forms.Label();
            this.tb_frame_vt = new SolriNia.Controls.cplTextBox();
            this.tb_frame_width = new SolriNia.Controls.cplTextBox();
            this.tb_frame_thick = new SolriNia.Controls.cplTextBox();
            this.gb12 = new System.Windows.Forms.GroupBox();
            this.lbl_frame_sash = new System.Windows.Forms.Label();
            this.tb_frame_sash = new SolriNia.Controls.cplTextBox();
            this.lbl_frame_bar = new System.Windows.Forms.Label();
            this.lbl_frame_fix = new System.Windows.Forms.Label();
            this.lbl_frame_door = new System.Windows.Forms.Label();
            this.lbl_frame_bottom = new System.Windows.Forms.Label();
            this.tb_frame_bar = new SolriNia.Controls.cplTextBox();
            this.tb_frame_fix = new SolriNia.Controls.cplTextBox();
            this.tb_frame_door = new SolriNia.Controls.cplTextBox();
            this.tb_frame_bottom = new SolriNia.Controls.cplTextBox();
            this.mp_sash = new SolriNia.Controls.CplModalPopup();
            this.lbl_sash_frame = new System.Windows.Forms.Label();
            this.tb_sash_frame = new SolriNia.Controls.cplTextBox();
            this.lbl_sash_bar = new System.Windows.Forms.Label();
            this.lbl_sash_fix = new System.Windows.Forms.Label();
            this.lbl_sash_door = new System.Windows.Forms.Label();
            this.lbl_sash_bottom = new System.Windows.Forms.Label();
            this.tb_sash_bar = new SolriNia.Controls.cplTextBox();
            this.tb_sash_fix = new SolriNia.Controls.cplTextBox();
            this.tb_sash_door = new SolriNia.Controls.cplTextBox();
            this.tb_sash_bottom = new SolriNia.Controls.cplTextBox();
            this.mp_infill = new SolriNia.Controls.CplModalPopup();
            this.lbl_infill_thick = new System.Windows.Forms.Label();
            this.tb_infill_thick = new SolriNia.Controls.cplTextBox();
            this.lbl_infill_vt = new System.Windows.Forms.Label();
            this.lbl_infill_inset = new System.Windows.Forms.Label();
            this.tb_infill_vt = new SolriNia.Controls.cplTextBox();
            this.tb_infill_inset = new SolriNia.Controls.cplTextBox();
            this.tab_param = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_obj_tab_param = new SolriNia.Controls.CplElemListbox();
            this.tb_vt = new SolriNia.Controls.cplTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_over_equal = new System.Windows.Forms.Button();
            this.lbl_over_unit = new System.Windows.Forms.Label();
            this.tb_over = new SolriNia.Controls.cplTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_width_equal = new System.Windows.Forms.Button();
            this.lbl_width_unit = new System.Windows.Forms.Label();
            this.tb_width = new SolriNia.Controls.cplTextBox();
            this.radio_7 = new System.Windows.Forms.RadioButton();
            this.radio_0 = new System.Windows.Forms.RadioButton();
            this.radio_1 = new System.Windows.Forms.RadioButton();
            this.radio_5 = new System.Windows.Forms.RadioButton();
            this.radio_2 = new System.Windows.Forms.RadioButton();
            this.dp_img_okt1 = new SolriNia.Controls.CplDisplayImage();
            this.radio_3 = new System.Windows.Forms.RadioButton();
            this.radio_4 = new System.Windows.Forms.RadioButton();
            this.radio_6 = new System.Windows.Forms.RadioButton();
            this.lbl_vt = new System.Windows.Forms.Label();
            this.lbl_depth = new System.Windows.Forms.Label();
            this.tb_depth = new SolriNia.Controls.cplTextBox();
            this.gb8 = new System.Windows.Forms.GroupBox();
            this.btn_take = new System.Windows.Forms.Button();
            this.lb_cogenial = new System.Windows.Forms.ListBox();
            this.tab_main = new System.Windows.Forms.TabPage();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.btn_fld_cut = new System.Windows.Forms.Button();
            this.radio_fld_var = new System.Windows.Forms.RadioButton();
            this.radio_fld_v = new System.Windows.Forms.RadioButton();
            this.radio_fld_h = new System.Windows.Forms.RadioButton();
            this.radio_fld_g = new System.Windows.Forms.RadioButton();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.cb_variant = new System.Windows.Forms.ComboBox();
            this.lbl_variant = new System.Windows.Forms.Label();
            this.cb_field = new System.Windows.Forms.ComboBox();
            this.lbl_field = new System.Windows.Forms.Label();
            this.chk_is_symbol = new System.Windows.Forms.CheckBox();
            this.chk_is_frame = new System.Windows.Forms.CheckBox();
            this.chk_mark = new System.Windows.Forms.CheckBox();
            this.lb_obj_tab_elem = new System.Windows.Forms.ListBox();
            this.TabCtrl = new SolriNia.Controls.CplTabControl();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).BeginInit();
            this.tab_admin.SuspendLayout();
            this.gb_prop.SuspendLayout();
            this.tab_axis.SuspendLayout();
            this.gb9.SuspendLayout();
            this.gb11.SuspendLayout();
            this.gb10.SuspendLayout();
            this.tab_setting.SuspendLayout();
            this.athFlowLayoutForPopup1.SuspendLayout();
            this.mp_draw.InternalGroupBox.SuspendLayout();
            this.mp_draw.SuspendLayout();
            this.mp_label.InternalGroupBox.SuspendLayout();
            this.mp_label.SuspendLayout();
            this.mp_dim.InternalGroupBox.SuspendLayout();
            this.mp_dim.SuspendLayout();
            this.mp_frame.InternalGroupBox.SuspendLayout();
            this.mp_frame.SuspendLayout();
            this.gb13.SuspendLayout();
            this.gb12.SuspendLayout();
            this.mp_sash.InternalGroupBox.SuspendLayout();
            this.mp_sash.SuspendLayout();
            this.mp_infill.InternalGroupBox.SuspendLayout();
            this.mp_infill.SuspendLayout();
            this.tab_param.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img_okt1)).BeginInit();
            this.gb8.SuspendLayout();
            this.tab_main.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb2.SuspendLayout();
            this.gb3.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(572, 577);
            this.panel4.TabIndex = 0;
            // 
            // gb1
            // 
            this.gb1.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.gb1.Controls.Add(this.radio_room);
            this.gb1.Controls.Add(this.radio_weather);
            this.gb1.Location = new System.Drawing.Point(15, 520);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(416, 47);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "Ansicht";
            // 
            // radio_room
            // 
            this.radio_room.AutoSize = true;
            this.radio_room.Location = new System.Drawing.Point(202, 19);
            this.radio_room.Name = "radio_room";
            this.radio_room.Size = new System.Drawing.Size(75, 17);
            this.radio_room.TabIndex = 1;
            this.radio_room.TabStop = true;
            this.radio_room.Text = "Raumseite";
            this.radio_room.UseVisualStyleBackColor = true;
            this.radio_room.Click += new System.EventHandler(this.radio_room_Click);
            // 
            // radio_weather
            // 
            this.radio_weather.AutoSize = true;
            this.radio_weather.Location = new System.Drawing.Point(17, 19);
            this.radio_weather.Name = "radio_weather";
            this.radio_weather.Size = new System.Drawing.Size(79, 17);
            this.radio_weather.TabIndex = 0;
            this.radio_weather.TabStop = true;
            this.radio_weather.Text = "Wetterseite";
            this.radio_weather.UseVisualStyleBackColor = true;
            this.radio_weather.Click += new System.EventHandler(this.radio_weather_Click);
            // 
            // dp_img
            // 
            this.dp_img.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.dp_img.BackColor = System.Drawing.SystemColors.Control;
            this.dp_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.dp_img.Location = new System.Drawing.Point(12, 48);
            this.dp_img.Name = "dp_img";
            this.dp_img.Size = new System.Drawing.Size(419, 466);
            this.dp_img.TabIndex = 38;
            this.dp_img.TabStop = false;
            this.dp_img.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dp_img_MouseDown);
            // 
            // lbl_msg
            // 
            this.lbl_msg.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Location = new System.Drawing.Point(12, 583);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(35, 13);
            this.lbl_msg.TabIndex = 2;
            this.lbl_msg.Text = "label1";
            // 
            // btn_elem_plus
            // 
            this.btn_elem_plus.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btn_elem_plus.BackgroundImage = SolriNia.Properties.Resources.front_to_front_;
            this.btn_elem_plus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_elem_plus.Location = new System.Drawing.Point(371, 12);
            this.btn_elem_plus.Name = "btn_elem_plus";
            this.btn_elem_plus.Size = new System.Drawing.Size(30, 30);
            this.btn_elem_plus.TabIndex = 48;
            this.btn_elem_plus.UseVisualStyleBackColor = true;
            this.btn_elem_plus.Click += new System.EventHandler(this.btn_elem_plus_Click);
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
            this.tab_admin.Size = new System.Drawing.Size(357, 533);
            this.tab_admin.TabIndex = 3;
            this.tab_admin.Text = "Verwaltung";
            this.tab_admin.UseVisualStyleBackColor = true;
            // 
            // btn_preset_rem
            // 
            this.btn_preset_rem.Location = new System.Drawing.Point(226, 381);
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
            this.btn_reset.Location = new System.Drawing.Point(226, 410);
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
            this.gb_prop.Controls.Add(this.lbl_order);
            this.gb_prop.Controls.Add(this.btn_order);
            this.gb_prop.Controls.Add(this.lbl_folder);
            this.gb_prop.Controls.Add(this.lbl_name);
            this.gb_prop.Controls.Add(this.lbl_prodsys);
            this.gb_prop.Controls.Add(this.tb_label);
            this.gb_prop.Controls.Add(this.btn_label_edit);
            this.gb_prop.Controls.Add(this.cb_country);
            this.gb_prop.Controls.Add(this.lbl100);
            this.gb_prop.Controls.Add(this.lbl_label);
            this.gb_prop.Location = new System.Drawing.Point(8, 15);
            this.gb_prop.Name = "gb_prop";
            this.gb_prop.Size = new System.Drawing.Size(338, 167);
            this.gb_prop.TabIndex = 11;
            this.gb_prop.TabStop = false;
            this.gb_prop.Tag = "";
            this.gb_prop.Text = "Eigenschaften";
            // 
            // lbl_order
            // 
            this.lbl_order.Location = new System.Drawing.Point(100, 134);
            this.lbl_order.Name = "lbl_order";
            this.lbl_order.Size = new System.Drawing.Size(170, 13);
            this.lbl_order.TabIndex = 13;
            this.lbl_order.Text = "123";
            // 
            // btn_order
            // 
            this.btn_order.Location = new System.Drawing.Point(14, 129);
            this.btn_order.Name = "btn_order";
            this.btn_order.Size = new System.Drawing.Size(80, 23);
            this.btn_order.TabIndex = 12;
            this.btn_order.Tag = "";
            this.btn_order.Text = "Artikel...";
            this.btn_order.UseVisualStyleBackColor = true;
            this.btn_order.Click += new System.EventHandler(this.btn_order_Click);
            // 
            // lbl_folder
            // 
            this.lbl_folder.AutoSize = true;
            this.lbl_folder.Location = new System.Drawing.Point(11, 50);
            this.lbl_folder.Name = "lbl_folder";
            this.lbl_folder.Size = new System.Drawing.Size(39, 13);
            this.lbl_folder.TabIndex = 9;
            this.lbl_folder.Text = "Ordner";
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(100, 24);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(35, 13);
            this.lbl_name.TabIndex = 8;
            this.lbl_name.Tag = "";
            this.lbl_name.Text = "Name";
            // 
            // lbl_prodsys
            // 
            this.lbl_prodsys.AutoSize = true;
            this.lbl_prodsys.Location = new System.Drawing.Point(100, 50);
            this.lbl_prodsys.Name = "lbl_prodsys";
            this.lbl_prodsys.Size = new System.Drawing.Size(43, 13);
            this.lbl_prodsys.TabIndex = 7;
            this.lbl_prodsys.Text = "prodsys";
            // 
            // tb_label
            // 
            this.tb_label.Location = new System.Drawing.Point(103, 103);
            this.tb_label.Name = "tb_label";
            this.tb_label.Size = new System.Drawing.Size(215, 20);
            this.tb_label.TabIndex = 3;
            this.tb_label.Validating += new System.ComponentModel.CancelEventHandler(this.tb_label_Validating);
            // 
            // btn_label_edit
            // 
            this.btn_label_edit.Location = new System.Drawing.Point(282, 73);
            this.btn_label_edit.Name = "btn_label_edit";
            this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_label_edit.TabIndex = 2;
            this.btn_label_edit.Text = "...";
            this.btn_label_edit.UseVisualStyleBackColor = true;
            this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
            // 
            // cb_country
            // 
            this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_country.FormattingEnabled = true;
            this.cb_country.Location = new System.Drawing.Point(103, 74);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(173, 21);
            this.cb_country.TabIndex = 1;
            this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
            // 
            // lbl100
            // 
            this.lbl100.AutoSize = true;
            this.lbl100.Location = new System.Drawing.Point(9, 24);
            this.lbl100.Name = "lbl100";
            this.lbl100.Size = new System.Drawing.Size(35, 13);
            this.lbl100.TabIndex = 0;
            this.lbl100.Tag = "";
            this.lbl100.Text = "Name";
            // 
            // lbl_label
            // 
            this.lbl_label.AutoSize = true;
            this.lbl_label.Location = new System.Drawing.Point(11, 77);
            this.lbl_label.Name = "lbl_label";
            this.lbl_label.Size = new System.Drawing.Size(69, 13);
            this.lbl_label.TabIndex = 0;
            this.lbl_label.Tag = "";
            this.lbl_label.Text = "Bezeichnung";
            // 
            // btn_preset
            // 
            this.btn_preset.Location = new System.Drawing.Point(226, 352);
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
            this.btn_object.Location = new System.Drawing.Point(226, 323);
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
            this.btn_save.Location = new System.Drawing.Point(226, 294);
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
            this.btn_restore.Location = new System.Drawing.Point(226, 265);
            this.btn_restore.Name = "btn_restore";
            this.btn_restore.Size = new System.Drawing.Size(120, 23);
            this.btn_restore.TabIndex = 2;
            this.btn_restore.Tag = "";
            this.btn_restore.Text = "Holen...";
            this.btn_restore.UseVisualStyleBackColor = true;
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            // 
            // tab_axis
            // 
            this.tab_axis.Controls.Add(this.gb9);
            this.tab_axis.Location = new System.Drawing.Point(4, 22);
            this.tab_axis.Name = "tab_axis";
            this.tab_axis.Padding = new System.Windows.Forms.Padding(3);
            this.tab_axis.Size = new System.Drawing.Size(357, 533);
            this.tab_axis.TabIndex = 2;
            this.tab_axis.Text = "Achsen";
            this.tab_axis.UseVisualStyleBackColor = true;
            // 
            // gb9
            // 
            this.gb9.Controls.Add(this.lb_obj_tab_axis);
            this.gb9.Controls.Add(this.gb11);
            this.gb9.Controls.Add(this.gb10);
            this.gb9.Controls.Add(this.chk_colin_equal);
            this.gb9.Controls.Add(this.lb_ax_lst);
            this.gb9.Location = new System.Drawing.Point(6, 11);
            this.gb9.Name = "gb9";
            this.gb9.Size = new System.Drawing.Size(345, 511);
            this.gb9.TabIndex = 0;
            this.gb9.TabStop = false;
            this.gb9.Text = "Achsen";
            // 
            // lb_obj_tab_axis
            // 
            this.lb_obj_tab_axis.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lb_obj_tab_axis.Location = new System.Drawing.Point(15, 16);
            this.lb_obj_tab_axis.Name = "lb_obj_tab_axis";
            this.lb_obj_tab_axis.Size = new System.Drawing.Size(324, 108);
            this.lb_obj_tab_axis.TabIndex = 15;
            this.lb_obj_tab_axis.SelectedIndexChanged += new System.EventHandler(this.lb_obj_tab_axis_SelectedIndexChanged);
            // 
            // gb11
            // 
            this.gb11.Controls.Add(this.lbl_vt_2);
            this.gb11.Controls.Add(this.lbl_depth_2);
            this.gb11.Controls.Add(this.lbl_b0_2);
            this.gb11.Controls.Add(this.tb_vt_2);
            this.gb11.Controls.Add(this.tb_depth_2);
            this.gb11.Controls.Add(this.tb_b0);
            this.gb11.Controls.Add(this.chk_all_equal);
            this.gb11.Location = new System.Drawing.Point(15, 398);
            this.gb11.Name = "gb11";
            this.gb11.Size = new System.Drawing.Size(324, 95);
            this.gb11.TabIndex = 3;
            this.gb11.TabStop = false;
            this.gb11.Text = "Parameter";
            // 
            // lbl_vt_2
            // 
            this.lbl_vt_2.AutoSize = true;
            this.lbl_vt_2.Location = new System.Drawing.Point(6, 67);
            this.lbl_vt_2.Name = "lbl_vt_2";
            this.lbl_vt_2.Size = new System.Drawing.Size(42, 13);
            this.lbl_vt_2.TabIndex = 10;
            this.lbl_vt_2.Tag = "";
            this.lbl_vt_2.Text = "Versatz";
            // 
            // lbl_depth_2
            // 
            this.lbl_depth_2.AutoSize = true;
            this.lbl_depth_2.Location = new System.Drawing.Point(6, 41);
            this.lbl_depth_2.Name = "lbl_depth_2";
            this.lbl_depth_2.Size = new System.Drawing.Size(31, 13);
            this.lbl_depth_2.TabIndex = 8;
            this.lbl_depth_2.Tag = "";
            this.lbl_depth_2.Text = "Tiefe";
            // 
            // lbl_b0_2
            // 
            this.lbl_b0_2.AutoSize = true;
            this.lbl_b0_2.Location = new System.Drawing.Point(6, 16);
            this.lbl_b0_2.Name = "lbl_b0_2";
            this.lbl_b0_2.Size = new System.Drawing.Size(34, 13);
            this.lbl_b0_2.TabIndex = 6;
            this.lbl_b0_2.Tag = "";
            this.lbl_b0_2.Text = "Breite";
            // 
            // tb_vt_2
            // 
            this.tb_vt_2.Location = new System.Drawing.Point(98, 64);
            this.tb_vt_2.Name = "tb_vt_2";
            this.tb_vt_2.Size = new System.Drawing.Size(81, 20);
            this.tb_vt_2.TabIndex = 11;
            this.tb_vt_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_vt_2.Validating += new System.ComponentModel.CancelEventHandler(this.tb_vt_2_Validating);
            // 
            // tb_depth_2
            // 
            this.tb_depth_2.Location = new System.Drawing.Point(98, 38);
            this.tb_depth_2.Name = "tb_depth_2";
            this.tb_depth_2.Size = new System.Drawing.Size(81, 20);
            this.tb_depth_2.TabIndex = 9;
            this.tb_depth_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_depth_2.Validating += new System.ComponentModel.CancelEventHandler(this.tb_depth_2_Validating);
            // 
            // tb_b0
            // 
            this.tb_b0.Location = new System.Drawing.Point(98, 13);
            this.tb_b0.Name = "tb_b0";
            this.tb_b0.Size = new System.Drawing.Size(81, 20);
            this.tb_b0.TabIndex = 7;
            this.tb_b0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_b0.Validating += new System.ComponentModel.CancelEventHandler(this.tb_b0_Validating);
            // 
            // chk_all_equal
            // 
            this.chk_all_equal.AutoSize = true;
            this.chk_all_equal.Location = new System.Drawing.Point(209, 15);
            this.chk_all_equal.Name = "chk_all_equal";
            this.chk_all_equal.Size = new System.Drawing.Size(74, 17);
            this.chk_all_equal.TabIndex = 0;
            this.chk_all_equal.Text = "Alle gleich";
            this.chk_all_equal.UseVisualStyleBackColor = true;
            this.chk_all_equal.CheckedChanged += new System.EventHandler(this.chk_all_equal_CheckedChanged);
            // 
            // gb10
            // 
            this.gb10.Controls.Add(this.radio_is_dlo);
            this.gb10.Controls.Add(this.radio_div_mod);
            this.gb10.Controls.Add(this.lbl_offset);
            this.gb10.Controls.Add(this.lbl_abs);
            this.gb10.Controls.Add(this.lbl_rel);
            this.gb10.Controls.Add(this.tb_offset);
            this.gb10.Controls.Add(this.tb_abs);
            this.gb10.Controls.Add(this.tb_rel);
            this.gb10.Location = new System.Drawing.Point(15, 267);
            this.gb10.Name = "gb10";
            this.gb10.Size = new System.Drawing.Size(324, 125);
            this.gb10.TabIndex = 2;
            this.gb10.TabStop = false;
            this.gb10.Text = "Position";
            // 
            // radio_is_dlo
            // 
            this.radio_is_dlo.AutoSize = true;
            this.radio_is_dlo.Location = new System.Drawing.Point(142, 19);
            this.radio_is_dlo.Name = "radio_is_dlo";
            this.radio_is_dlo.Size = new System.Drawing.Size(93, 17);
            this.radio_is_dlo.TabIndex = 19;
            this.radio_is_dlo.TabStop = true;
            this.radio_is_dlo.Text = "Gleiche Lichte";
            this.radio_is_dlo.UseVisualStyleBackColor = true;
            this.radio_is_dlo.Click += new System.EventHandler(this.radio_is_dlo_Click);
            // 
            // radio_div_mod
            // 
            this.radio_div_mod.AutoSize = true;
            this.radio_div_mod.Location = new System.Drawing.Point(8, 19);
            this.radio_div_mod.Name = "radio_div_mod";
            this.radio_div_mod.Size = new System.Drawing.Size(85, 17);
            this.radio_div_mod.TabIndex = 18;
            this.radio_div_mod.TabStop = true;
            this.radio_div_mod.Text = "Durch Punkt";
            this.radio_div_mod.UseVisualStyleBackColor = true;
            this.radio_div_mod.Click += new System.EventHandler(this.radio_div_mod_Click);
            // 
            // lbl_offset
            // 
            this.lbl_offset.AutoSize = true;
            this.lbl_offset.Location = new System.Drawing.Point(5, 96);
            this.lbl_offset.Name = "lbl_offset";
            this.lbl_offset.Size = new System.Drawing.Size(72, 13);
            this.lbl_offset.TabIndex = 16;
            this.lbl_offset.Tag = "";
            this.lbl_offset.Text = "Verschiebung";
            // 
            // lbl_abs
            // 
            this.lbl_abs.AutoSize = true;
            this.lbl_abs.Location = new System.Drawing.Point(5, 70);
            this.lbl_abs.Name = "lbl_abs";
            this.lbl_abs.Size = new System.Drawing.Size(46, 13);
            this.lbl_abs.TabIndex = 14;
            this.lbl_abs.Tag = "";
            this.lbl_abs.Text = "Abstand";
            // 
            // lbl_rel
            // 
            this.lbl_rel.AutoSize = true;
            this.lbl_rel.Location = new System.Drawing.Point(5, 45);
            this.lbl_rel.Name = "lbl_rel";
            this.lbl_rel.Size = new System.Drawing.Size(40, 13);
            this.lbl_rel.TabIndex = 12;
            this.lbl_rel.Tag = "";
            this.lbl_rel.Text = "Relativ";
            // 
            // tb_offset
            // 
            this.tb_offset.Location = new System.Drawing.Point(97, 93);
            this.tb_offset.Name = "tb_offset";
            this.tb_offset.Size = new System.Drawing.Size(81, 20);
            this.tb_offset.TabIndex = 17;
            this.tb_offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_offset.Validating += new System.ComponentModel.CancelEventHandler(this.tb_offset_Validating);
            // 
            // tb_abs
            // 
            this.tb_abs.Location = new System.Drawing.Point(97, 67);
            this.tb_abs.Name = "tb_abs";
            this.tb_abs.Size = new System.Drawing.Size(81, 20);
            this.tb_abs.TabIndex = 15;
            this.tb_abs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_abs.Validating += new System.ComponentModel.CancelEventHandler(this.tb_abs_Validating);
            // 
            // tb_rel
            // 
            this.tb_rel.Location = new System.Drawing.Point(97, 42);
            this.tb_rel.Name = "tb_rel";
            this.tb_rel.Size = new System.Drawing.Size(81, 20);
            this.tb_rel.TabIndex = 13;
            this.tb_rel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_rel.Validating += new System.ComponentModel.CancelEventHandler(this.tb_rel_Validating);
            // 
            // chk_colin_equal
            // 
            this.chk_colin_equal.AutoSize = true;
            this.chk_colin_equal.Location = new System.Drawing.Point(15, 244);
            this.chk_colin_equal.Name = "chk_colin_equal";
            this.chk_colin_equal.Size = new System.Drawing.Size(95, 17);
            this.chk_colin_equal.TabIndex = 1;
            this.chk_colin_equal.Text = "Colinear gleich";
            this.chk_colin_equal.UseVisualStyleBackColor = true;
            this.chk_colin_equal.CheckedChanged += new System.EventHandler(this.chk_colin_equal_CheckedChanged);
            // 
            // lb_ax_lst
            // 
            this.lb_ax_lst.FormattingEnabled = true;
            this.lb_ax_lst.Location = new System.Drawing.Point(15, 130);
            this.lb_ax_lst.Name = "lb_ax_lst";
            this.lb_ax_lst.Size = new System.Drawing.Size(324, 108);
            this.lb_ax_lst.TabIndex = 0;
            this.lb_ax_lst.SelectedIndexChanged += new System.EventHandler(this.lb_ax_lst_SelectedIndexChanged);
            // 
            // tab_setting
            // 
            this.tab_setting.Controls.Add(this.athFlowLayoutForPopup1);
            this.tab_setting.Location = new System.Drawing.Point(4, 22);
            this.tab_setting.Name = "tab_setting";
            this.tab_setting.Padding = new System.Windows.Forms.Padding(3);
            this.tab_setting.Size = new System.Drawing.Size(357, 533);
            this.tab_setting.TabIndex = 4;
            this.tab_setting.Text = "Einstellungen";
            this.tab_setting.UseVisualStyleBackColor = true;
            // 
            // athFlowLayoutForPopup1
            // 
            this.athFlowLayoutForPopup1.Controls.Add(this.mp_draw);
            this.athFlowLayoutForPopup1.Controls.Add(this.mp_label);
            this.athFlowLayoutForPopup1.Controls.Add(this.mp_dim);
            this.athFlowLayoutForPopup1.Controls.Add(this.mp_frame);
            this.athFlowLayoutForPopup1.Controls.Add(this.mp_sash);
            this.athFlowLayoutForPopup1.Controls.Add(this.mp_infill);
            this.athFlowLayoutForPopup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.athFlowLayoutForPopup1.Location = new System.Drawing.Point(6, 7);
            this.athFlowLayoutForPopup1.Name = "athFlowLayoutForPopup1";
            this.athFlowLayoutForPopup1.Size = new System.Drawing.Size(812, 515);
            this.athFlowLayoutForPopup1.TabIndex = 2;
            // 
            // mp_draw
            // 
            this.mp_draw.AutoSize = true;
            this.mp_draw.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mp_draw.BackColor = System.Drawing.Color.Transparent;
            // 
            // mp_draw.InternalButton
            // 
            this.mp_draw.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_draw.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("mp_draw.InternalButton.Image")));
            this.mp_draw.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mp_draw.InternalButton.Location = new System.Drawing.Point(26, 0);
            this.mp_draw.InternalButton.Name = "InternalButton";
            this.mp_draw.InternalButton.Size = new System.Drawing.Size(313, 23);
            this.mp_draw.InternalButton.TabIndex = 0;
            this.mp_draw.InternalButton.Tag = "btn_draw";
            this.mp_draw.InternalButton.Text = "Darstellen";
            this.mp_draw.InternalButton.UseVisualStyleBackColor = true;
            this.mp_draw.InternalButton.Click += new System.EventHandler(this.mp_draw_InternalButton_Click);
            // 
            // mp_draw.InternalGroupBox
            // 
            this.mp_draw.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_draw.InternalGroupBox.Controls.Add(this.chk_is_symbol2);
            this.mp_draw.InternalGroupBox.Controls.Add(this.btn_layer);
            this.mp_draw.InternalGroupBox.Location = new System.Drawing.Point(26, 26);
            this.mp_draw.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.mp_draw.InternalGroupBox.Name = "InternalGroupBox";
            this.mp_draw.InternalGroupBox.Size = new System.Drawing.Size(313, 63);
            this.mp_draw.InternalGroupBox.TabIndex = 1;
            this.mp_draw.InternalGroupBox.TabStop = false;
            this.mp_draw.InternalGroupBox.Visible = false;
            this.mp_draw.Location = new System.Drawing.Point(3, 3);
            this.mp_draw.Name = "mp_draw";
            this.mp_draw.Size = new System.Drawing.Size(342, 92);
            this.mp_draw.TabIndex = 7;
            // 
            // chk_is_symbol2
            // 
            this.chk_is_symbol2.AutoSize = true;
            this.chk_is_symbol2.Location = new System.Drawing.Point(18, 24);
            this.chk_is_symbol2.Name = "chk_is_symbol2";
            this.chk_is_symbol2.Size = new System.Drawing.Size(60, 17);
            this.chk_is_symbol2.TabIndex = 12;
            this.chk_is_symbol2.Text = "Symbol";
            this.chk_is_symbol2.UseVisualStyleBackColor = true;
            this.chk_is_symbol2.CheckedChanged += new System.EventHandler(this.chk_is_symbol2_CheckedChanged);
            // 
            // btn_layer
            // 
            this.btn_layer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_layer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_layer.Image = SolriNia.Properties.Resources.layer_settings;
            this.btn_layer.Location = new System.Drawing.Point(263, 14);
            this.btn_layer.Margin = new System.Windows.Forms.Padding(1);
            this.btn_layer.Name = "btn_layer";
            this.btn_layer.Size = new System.Drawing.Size(40, 40);
            this.btn_layer.TabIndex = 13;
            this.btn_layer.Tag = "btn_layer";
            this.btn_layer.UseVisualStyleBackColor = true;
            this.btn_layer.Click += new System.EventHandler(this.btn_layer_Click);
            // 
            // mp_label
            // 
            this.mp_label.AutoSize = true;
            this.mp_label.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mp_label.BackColor = System.Drawing.Color.Transparent;
            // 
            // mp_label.InternalButton
            // 
            this.mp_label.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_label.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("mp_label.InternalButton.Image")));
            this.mp_label.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mp_label.InternalButton.Location = new System.Drawing.Point(26, 0);
            this.mp_label.InternalButton.Name = "InternalButton";
            this.mp_label.InternalButton.Size = new System.Drawing.Size(313, 23);
            this.mp_label.InternalButton.TabIndex = 0;
            this.mp_label.InternalButton.Tag = "btn_label";
            this.mp_label.InternalButton.Text = "Beschriftung";
            this.mp_label.InternalButton.UseVisualStyleBackColor = true;
            this.mp_label.InternalButton.Click += new System.EventHandler(this.mp_label_InternalButton_Click);
            // 
            // mp_label.InternalCheckBox
            // 
            this.mp_label.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            this.mp_label.InternalCheckBox.Name = "InternalCheckBox";
            this.mp_label.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mp_label.InternalCheckBox.TabIndex = 2;
            this.mp_label.InternalCheckBox.Tag = "mode2";
            this.mp_label.InternalCheckBox.UseVisualStyleBackColor = true;
            this.mp_label.InternalCheckBox.CheckedChanged += new System.EventHandler(this.mp_label_InternalCheckBox_CheckedChanged);
            // 
            // mp_label.InternalGroupBox
            // 
            this.mp_label.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_label.InternalGroupBox.Controls.Add(this.btn_panel_ldr);
            this.mp_label.InternalGroupBox.Controls.Add(this.chk_is_panel);
            this.mp_label.InternalGroupBox.Controls.Add(this.chk_is_elem);
            this.mp_label.InternalGroupBox.Controls.Add(this.btn_txtgen);
            this.mp_label.InternalGroupBox.Location = new System.Drawing.Point(24, 26);
            this.mp_label.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.mp_label.InternalGroupBox.Name = "InternalGroupBox";
            this.mp_label.InternalGroupBox.Size = new System.Drawing.Size(314, 108);
            this.mp_label.InternalGroupBox.TabIndex = 1;
            this.mp_label.InternalGroupBox.TabStop = false;
            this.mp_label.InternalGroupBox.Visible = false;
            this.mp_label.Location = new System.Drawing.Point(3, 101);
            this.mp_label.Name = "mp_label";
            this.mp_label.Size = new System.Drawing.Size(342, 137);
            this.mp_label.TabIndex = 5;
            // 
            // btn_panel_ldr
            // 
            this.btn_panel_ldr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_panel_ldr.Image = SolriNia.Properties.Resources.pos_settings;
            this.btn_panel_ldr.Location = new System.Drawing.Point(265, 60);
            this.btn_panel_ldr.Margin = new System.Windows.Forms.Padding(1);
            this.btn_panel_ldr.Name = "btn_panel_ldr";
            this.btn_panel_ldr.Size = new System.Drawing.Size(40, 40);
            this.btn_panel_ldr.TabIndex = 56;
            this.btn_panel_ldr.Tag = "btn_panel_ldr";
            this.btn_panel_ldr.UseVisualStyleBackColor = true;
            this.btn_panel_ldr.Click += new System.EventHandler(this.btn_panel_ldr_Click);
            // 
            // chk_is_panel
            // 
            this.chk_is_panel.AutoSize = true;
            this.chk_is_panel.Location = new System.Drawing.Point(16, 60);
            this.chk_is_panel.Name = "chk_is_panel";
            this.chk_is_panel.Size = new System.Drawing.Size(60, 17);
            this.chk_is_panel.TabIndex = 54;
            this.chk_is_panel.Text = "Füllung";
            this.chk_is_panel.UseVisualStyleBackColor = true;
            this.chk_is_panel.CheckedChanged += new System.EventHandler(this.chk_is_panel_CheckedChanged);
            // 
            // chk_is_elem
            // 
            this.chk_is_elem.AutoSize = true;
            this.chk_is_elem.Location = new System.Drawing.Point(16, 37);
            this.chk_is_elem.Name = "chk_is_elem";
            this.chk_is_elem.Size = new System.Drawing.Size(64, 17);
            this.chk_is_elem.TabIndex = 53;
            this.chk_is_elem.Text = "Element";
            this.chk_is_elem.UseVisualStyleBackColor = true;
            this.chk_is_elem.CheckedChanged += new System.EventHandler(this.chk_is_elem_CheckedChanged);
            // 
            // btn_txtgen
            // 
            this.btn_txtgen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_txtgen.Image = SolriNia.Properties.Resources.label_settings;
            this.btn_txtgen.Location = new System.Drawing.Point(265, 14);
            this.btn_txtgen.Margin = new System.Windows.Forms.Padding(1);
            this.btn_txtgen.Name = "btn_txtgen";
            this.btn_txtgen.Size = new System.Drawing.Size(40, 40);
            this.btn_txtgen.TabIndex = 52;
            this.btn_txtgen.Tag = "txtgen_btn";
            this.btn_txtgen.UseVisualStyleBackColor = true;
            this.btn_txtgen.Click += new System.EventHandler(this.btn_txtgen_Click);
            // 
            // mp_dim
            // 
            this.mp_dim.AutoSize = true;
            this.mp_dim.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mp_dim.BackColor = System.Drawing.Color.Transparent;
            // 
            // mp_dim.InternalButton
            // 
            this.mp_dim.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_dim.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("mp_dim.InternalButton.Image")));
            this.mp_dim.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mp_dim.InternalButton.Location = new System.Drawing.Point(26, 0);
            this.mp_dim.InternalButton.Name = "InternalButton";
            this.mp_dim.InternalButton.Size = new System.Drawing.Size(313, 23);
            this.mp_dim.InternalButton.TabIndex = 0;
            this.mp_dim.InternalButton.Tag = "btn_dim";
            this.mp_dim.InternalButton.Text = "Bemaßung";
            this.mp_dim.InternalButton.UseVisualStyleBackColor = true;
            this.mp_dim.InternalButton.Click += new System.EventHandler(this.mp_dim_InternalButton_Click);
            // 
            // mp_dim.InternalCheckBox
            // 
            this.mp_dim.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            this.mp_dim.InternalCheckBox.Name = "InternalCheckBox";
            this.mp_dim.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            this.mp_dim.InternalCheckBox.TabIndex = 2;
            this.mp_dim.InternalCheckBox.Tag = "mode2";
            this.mp_dim.InternalCheckBox.UseVisualStyleBackColor = true;
            this.mp_dim.InternalCheckBox.CheckedChanged += new System.EventHandler(this.mp_dim_InternalCheckBox_CheckedChanged);
            // 
            // mp_dim.InternalGroupBox
            // 
            this.mp_dim.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_dim.InternalGroupBox.Controls.Add(this.btn_dim_outl_a);
            this.mp_dim.InternalGroupBox.Controls.Add(this.chk_dim_outl);
            this.mp_dim.InternalGroupBox.Location = new System.Drawing.Point(25, 26);
            this.mp_dim.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.mp_dim.InternalGroupBox.Name = "InternalGroupBox";
            this.mp_dim.InternalGroupBox.Size = new System.Drawing.Size(313, 50);
            this.mp_dim.InternalGroupBox.TabIndex = 1;
            this.mp_dim.InternalGroupBox.TabStop = false;
            this.mp_dim.InternalGroupBox.Visible = false;
            this.mp_dim.Location = new System.Drawing.Point(3, 244);
            this.mp_dim.Name = "mp_dim";
            this.mp_dim.Size = new System.Drawing.Size(342, 79);
            this.mp_dim.TabIndex = 6;
            // 
            // btn_dim_outl_a
            // 
            this.btn_dim_outl_a.Location = new System.Drawing.Point(264, 16);
            this.btn_dim_outl_a.Name = "btn_dim_outl_a";
            this.btn_dim_outl_a.Size = new System.Drawing.Size(36, 23);
            this.btn_dim_outl_a.TabIndex = 50;
            this.btn_dim_outl_a.Tag = "";
            this.btn_dim_outl_a.Text = "...";
            this.btn_dim_outl_a.UseVisualStyleBackColor = true;
            this.btn_dim_outl_a.Click += new System.EventHandler(this.btn_dim_outl_a_Click);
            // 
            // chk_dim_outl
            // 
            this.chk_dim_outl.AutoSize = true;
            this.chk_dim_outl.Location = new System.Drawing.Point(15, 20);
            this.chk_dim_outl.Name = "chk_dim_outl";
            this.chk_dim_outl.Size = new System.Drawing.Size(87, 17);
            this.chk_dim_outl.TabIndex = 49;
            this.chk_dim_outl.Text = "Außenkontur";
            this.chk_dim_outl.UseVisualStyleBackColor = true;
            this.chk_dim_outl.CheckedChanged += new System.EventHandler(this.chk_dim_outl_CheckedChanged);
            // 
            // mp_frame
            // 
            this.mp_frame.AutoSize = true;
            this.mp_frame.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mp_frame.BackColor = System.Drawing.Color.Transparent;
            // 
            // mp_frame.InternalButton
            // 
            this.mp_frame.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_frame.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("mp_frame.InternalButton.Image")));
            this.mp_frame.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mp_frame.InternalButton.Location = new System.Drawing.Point(26, 0);
            this.mp_frame.InternalButton.Name = "InternalButton";
            this.mp_frame.InternalButton.Size = new System.Drawing.Size(313, 23);
            this.mp_frame.InternalButton.TabIndex = 0;
            this.mp_frame.InternalButton.Tag = "btn_frame";
            this.mp_frame.InternalButton.Text = "Rahmen";
            this.mp_frame.InternalButton.UseVisualStyleBackColor = true;
            this.mp_frame.InternalButton.Click += new System.EventHandler(this.mp_frame_InternalButton_Click);
            // 
            // mp_frame.InternalGroupBox
            // 
            this.mp_frame.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_frame.InternalGroupBox.Controls.Add(this.gb13);
            this.mp_frame.InternalGroupBox.Controls.Add(this.gb12);
            this.mp_frame.InternalGroupBox.Location = new System.Drawing.Point(26, 26);
            this.mp_frame.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.mp_frame.InternalGroupBox.Name = "InternalGroupBox";
            this.mp_frame.InternalGroupBox.Size = new System.Drawing.Size(317, 310);
            this.mp_frame.InternalGroupBox.TabIndex = 1;
            this.mp_frame.InternalGroupBox.TabStop = false;
            this.mp_frame.InternalGroupBox.Visible = false;
            this.mp_frame.Location = new System.Drawing.Point(351, 3);
            this.mp_frame.Name = "mp_frame";
            this.mp_frame.Size = new System.Drawing.Size(343, 339);
            this.mp_frame.TabIndex = 3;
            // 
            // gb13
            // 
            this.gb13.Controls.Add(this.chk_sill_fixing);
            this.gb13.Controls.Add(this.chk_is_fixing);
            this.gb13.Controls.Add(this.lbl_frame_vt);
            this.gb13.Controls.Add(this.lbl_frame_width);
            this.gb13.Controls.Add(this.lbl_frame_thick);
            this.gb13.Controls.Add(this.tb_frame_vt);
            this.gb13.Controls.Add(this.tb_frame_width);
            this.gb13.Controls.Add(this.tb_frame_thick);
            this.gb13.Location = new System.Drawing.Point(10, 173);
            this.gb13.Name = "gb13";
            this.gb13.Size = new System.Drawing.Size(298, 126);
            this.gb13.TabIndex = 4;
            this.gb13.TabStop = false;
            this.gb13.Tag = "";
            this.gb13.Text = "Einspannung Fassade";
            // 
            // chk_sill_fixing
            // 
            this.chk_sill_fixing.AutoSize = true;
            this.chk_sill_fixing.Location = new System.Drawing.Point(81, 19);
            this.chk_sill_fixing.Name = "chk_sill_fixing";
            this.chk_sill_fixing.Size = new System.Drawing.Size(55, 17);
            this.chk_sill_fixing.TabIndex = 11;
            this.chk_sill_fixing.Text = "Unten";
            this.chk_sill_fixing.UseVisualStyleBackColor = true;
            this.chk_sill_fixing.CheckedChanged += new System.EventHandler(this.chk_sill_fixing_CheckedChanged);
            // 
            // chk_is_fixing
            // 
            this.chk_is_fixing.AutoSize = true;
            this.chk_is_fixing.Location = new System.Drawing.Point(9, 19);
            this.chk_is_fixing.Name = "chk_is_fixing";
            this.chk_is_fixing.Size = new System.Drawing.Size(15, 14);
            this.chk_is_fixing.TabIndex = 10;
            this.chk_is_fixing.UseVisualStyleBackColor = true;
            this.chk_is_fixing.CheckedChanged += new System.EventHandler(this.chk_is_fixing_CheckedChanged);
            // 
            // lbl_frame_vt
            // 
            this.lbl_frame_vt.AutoSize = true;
            this.lbl_frame_vt.Location = new System.Drawing.Point(6, 96);
            this.lbl_frame_vt.Name = "lbl_frame_vt";
            this.lbl_frame_vt.Size = new System.Drawing.Size(42, 13);
            this.lbl_frame_vt.TabIndex = 4;
            this.lbl_frame_vt.Tag = "";
            this.lbl_frame_vt.Text = "Versatz";
            // 
            // lbl_frame_width
            // 
            this.lbl_frame_width.AutoSize = true;
            this.lbl_frame_width.Location = new System.Drawing.Point(6, 70);
            this.lbl_frame_width.Name = "lbl_frame_width";
            this.lbl_frame_width.Size = new System.Drawing.Size(34, 13);
            this.lbl_frame_width.TabIndex = 2;
            this.lbl_frame_width.Tag = "";
            this.lbl_frame_width.Text = "Breite";
            // 
            // lbl_frame_thick
            // 
            this.lbl_frame_thick.AutoSize = true;
            this.lbl_frame_thick.Location = new System.Drawing.Point(6, 45);
            this.lbl_frame_thick.Name = "lbl_frame_thick";
            this.lbl_frame_thick.Size = new System.Drawing.Size(35, 13);
            this.lbl_frame_thick.TabIndex = 0;
            this.lbl_frame_thick.Tag = "";
            this.lbl_frame_thick.Text = "Dicke";
            // 
            // tb_frame_vt
            // 
            this.tb_frame_vt.Location = new System.Drawing.Point(164, 93);
            this.tb_frame_vt.Name = "tb_frame_vt";
            this.tb_frame_vt.Size = new System.Drawing.Size(81, 20);
            this.tb_frame_vt.TabIndex = 5;
            this.tb_frame_vt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_frame_vt.Validating += new System.ComponentModel.CancelEventHandler(this.tb_frame_vt_Validating);
            // 
            // tb_frame_width
            // 
            this.tb_frame_width.Location = new System.Drawing.Point(164, 67);
            this.tb_frame_width.Name = "tb_frame_width";
            this.tb_frame_width.Size = new System.Drawing.Size(81, 20);
            this.tb_frame_width.TabIndex = 3;
            this.tb_frame_width.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_frame_width.Validating += new System.ComponentModel.CancelEventHandler(this.tb_frame_width_Validating);
            // 
            // tb_frame_thick
            // 
            this.tb_frame_thick.Location = new System.Drawing.Point(164, 42);
            this.tb_frame_thick.Name = "tb_frame_thick";
            this.tb_frame_thick.Size = new System.Drawing.Size(81, 20);
            this.tb_frame_thick.TabIndex = 1;
            this.tb_frame_thick.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_frame_thick.Validating += new System.ComponentModel.CancelEventHandler(this.tb_frame_thick_Validating);
            // 
            // gb12
            // 
            this.gb12.Controls.Add(this.lbl_frame_sash);
            this.gb12.Controls.Add(this.tb_frame_sash);
            this.gb12.Controls.Add(this.lbl_frame_bar);
            this.gb12.Controls.Add(this.lbl_frame_fix);
            this.gb12.Controls.Add(this.lbl_frame_door);
            this.gb12.Controls.Add(this.lbl_frame_bottom);
            this.gb12.Controls.Add(this.tb_frame_bar);
            this.gb12.Controls.Add(this.tb_frame_fix);
            this.gb12.Controls.Add(this.tb_frame_door);
            this.gb12.Controls.Add(this.tb_frame_bottom);
            this.gb12.Location = new System.Drawing.Point(10, 15);
            this.gb12.Name = "gb12";
            this.gb12.Size = new System.Drawing.Size(298, 152);
            this.gb12.TabIndex = 3;
            this.gb12.TabStop = false;
            this.gb12.Tag = "";
            this.gb12.Text = "Falztiefe";
            // 
            // lbl_frame_sash
            // 
            this.lbl_frame_sash.AutoSize = true;
            this.lbl_frame_sash.Location = new System.Drawing.Point(13, 22);
            this.lbl_frame_sash.Name = "lbl_frame_sash";
            this.lbl_frame_sash.Size = new System.Drawing.Size(49, 13);
            this.lbl_frame_sash.TabIndex = 8;
            this.lbl_frame_sash.Tag = "";
            this.lbl_frame_sash.Text = "zu Flügel";
            // 
            // tb_frame_sash
            // 
            this.tb_frame_sash.Location = new System.Drawing.Point(168, 19);
            this.tb_frame_sash.Name = "tb_frame_sash";
            this.tb_frame_sash.Size = new System.Drawing.Size(81, 20);
            this.tb_frame_sash.TabIndex = 9;
            this.tb_frame_sash.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_frame_sash.Validating += new System.ComponentModel.CancelEventHandler(this.tb_frame_sash_Validating);
            // 
            // lbl_frame_bar
            // 
            this.lbl_frame_bar.AutoSize = true;
            this.lbl_frame_bar.Location = new System.Drawing.Point(13, 125);
            this.lbl_frame_bar.Name = "lbl_frame_bar";
            this.lbl_frame_bar.Size = new System.Drawing.Size(123, 13);
            this.lbl_frame_bar.TabIndex = 6;
            this.lbl_frame_bar.Tag = "";
            this.lbl_frame_bar.Text = "Glasfalz Rahmensprosse";
            // 
            // lbl_frame_fix
            // 
            this.lbl_frame_fix.AutoSize = true;
            this.lbl_frame_fix.Location = new System.Drawing.Point(13, 99);
            this.lbl_frame_fix.Name = "lbl_frame_fix";
            this.lbl_frame_fix.Size = new System.Drawing.Size(87, 13);
            this.lbl_frame_fix.TabIndex = 4;
            this.lbl_frame_fix.Tag = "";
            this.lbl_frame_fix.Text = "Glasfalz Rahmen";
            // 
            // lbl_frame_door
            // 
            this.lbl_frame_door.AutoSize = true;
            this.lbl_frame_door.Location = new System.Drawing.Point(13, 73);
            this.lbl_frame_door.Name = "lbl_frame_door";
            this.lbl_frame_door.Size = new System.Drawing.Size(92, 13);
            this.lbl_frame_door.TabIndex = 2;
            this.lbl_frame_door.Tag = "";
            this.lbl_frame_door.Text = "zu Türflügel unten";
            // 
            // lbl_frame_bottom
            // 
            this.lbl_frame_bottom.AutoSize = true;
            this.lbl_frame_bottom.Location = new System.Drawing.Point(13, 48);
            this.lbl_frame_bottom.Name = "lbl_frame_bottom";
            this.lbl_frame_bottom.Size = new System.Drawing.Size(79, 13);
            this.lbl_frame_bottom.TabIndex = 0;
            this.lbl_frame_bottom.Tag = "";
            this.lbl_frame_bottom.Text = "zu Flügel unten";
            // 
            // tb_frame_bar
            // 
            this.tb_frame_bar.Location = new System.Drawing.Point(168, 122);
            this.tb_frame_bar.Name = "tb_frame_bar";
            this.tb_frame_bar.Size = new System.Drawing.Size(81, 20);
            this.tb_frame_bar.TabIndex = 7;
            this.tb_frame_bar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_frame_bar.Validating += new System.ComponentModel.CancelEventHandler(this.tb_frame_bar_Validating);
            // 
            // tb_frame_fix
            // 
            this.tb_frame_fix.Location = new System.Drawing.Point(168, 96);
            this.tb_frame_fix.Name = "tb_frame_fix";
            this.tb_frame_fix.Size = new System.Drawing.Size(81, 20);
            this.tb_frame_fix.TabIndex = 5;
            this.tb_frame_fix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_frame_fix.Validating += new System.ComponentModel.CancelEventHandler(this.tb_frame_fix_Validating);
            // 
            // tb_frame_door
            // 
            this.tb_frame_door.Location = new System.Drawing.Point(168, 70);
            this.tb_frame_door.Name = "tb_frame_door";
            this.tb_frame_door.Size = new System.Drawing.Size(81, 20);
            this.tb_frame_door.TabIndex = 3;
            this.tb_frame_door.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_frame_door.Validating += new System.ComponentModel.CancelEventHandler(this.tb_frame_door_Validating);
            // 
            // tb_frame_bottom
            // 
            this.tb_frame_bottom.Location = new System.Drawing.Point(168, 45);
            this.tb_frame_bottom.Name = "tb_frame_bottom";
            this.tb_frame_bottom.Size = new System.Drawing.Size(81, 20);
            this.tb_frame_bottom.TabIndex = 1;
            this.tb_frame_bottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_frame_bottom.Validating += new System.ComponentModel.CancelEventHandler(this.tb_frame_bottom_Validating);
            // 
            // mp_sash
            // 
            this.mp_sash.AutoSize = true;
            this.mp_sash.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mp_sash.BackColor = System.Drawing.Color.Transparent;
            // 
            // mp_sash.InternalButton
            // 
            this.mp_sash.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_sash.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("mp_sash.InternalButton.Image")));
            this.mp_sash.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mp_sash.InternalButton.Location = new System.Drawing.Point(26, 0);
            this.mp_sash.InternalButton.Name = "InternalButton";
            this.mp_sash.InternalButton.Size = new System.Drawing.Size(313, 23);
            this.mp_sash.InternalButton.TabIndex = 0;
            this.mp_sash.InternalButton.Tag = "btn_sash";
            this.mp_sash.InternalButton.Text = "Flügel";
            this.mp_sash.InternalButton.UseVisualStyleBackColor = true;
            this.mp_sash.InternalButton.Click += new System.EventHandler(this.mp_sash_InternalButton_Click);
            // 
            // mp_sash.InternalGroupBox
            // 
            this.mp_sash.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_sash.InternalGroupBox.Controls.Add(this.lbl_sash_frame);
            this.mp_sash.InternalGroupBox.Controls.Add(this.tb_sash_frame);
            this.mp_sash.InternalGroupBox.Controls.Add(this.lbl_sash_bar);
            this.mp_sash.InternalGroupBox.Controls.Add(this.lbl_sash_fix);
            this.mp_sash.InternalGroupBox.Controls.Add(this.lbl_sash_door);
            this.mp_sash.InternalGroupBox.Controls.Add(this.lbl_sash_bottom);
            this.mp_sash.InternalGroupBox.Controls.Add(this.tb_sash_bar);
            this.mp_sash.InternalGroupBox.Controls.Add(this.tb_sash_fix);
            this.mp_sash.InternalGroupBox.Controls.Add(this.tb_sash_door);
            this.mp_sash.InternalGroupBox.Controls.Add(this.tb_sash_bottom);
            this.mp_sash.InternalGroupBox.Location = new System.Drawing.Point(26, 26);
            this.mp_sash.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.mp_sash.InternalGroupBox.Name = "InternalGroupBox";
            this.mp_sash.InternalGroupBox.Size = new System.Drawing.Size(313, 157);
            this.mp_sash.InternalGroupBox.TabIndex = 1;
            this.mp_sash.InternalGroupBox.TabStop = false;
            this.mp_sash.InternalGroupBox.Tag = "gb_ig1";
            this.mp_sash.InternalGroupBox.Text = "Falztiefe";
            this.mp_sash.InternalGroupBox.Visible = false;
            this.mp_sash.Location = new System.Drawing.Point(700, 3);
            this.mp_sash.Name = "mp_sash";
            this.mp_sash.Size = new System.Drawing.Size(342, 186);
            this.mp_sash.TabIndex = 4;
            // 
            // lbl_sash_frame
            // 
            this.lbl_sash_frame.AutoSize = true;
            this.lbl_sash_frame.Location = new System.Drawing.Point(22, 24);
            this.lbl_sash_frame.Name = "lbl_sash_frame";
            this.lbl_sash_frame.Size = new System.Drawing.Size(61, 13);
            this.lbl_sash_frame.TabIndex = 18;
            this.lbl_sash_frame.Tag = "";
            this.lbl_sash_frame.Text = "zu Rahmen";
            // 
            // tb_sash_frame
            // 
            this.tb_sash_frame.Location = new System.Drawing.Point(177, 21);
            this.tb_sash_frame.Name = "tb_sash_frame";
            this.tb_sash_frame.Size = new System.Drawing.Size(81, 20);
            this.tb_sash_frame.TabIndex = 19;
            this.tb_sash_frame.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_sash_frame.Validating += new System.ComponentModel.CancelEventHandler(this.tb_sash_frame_Validating);
            // 
            // lbl_sash_bar
            // 
            this.lbl_sash_bar.AutoSize = true;
            this.lbl_sash_bar.Location = new System.Drawing.Point(22, 127);
            this.lbl_sash_bar.Name = "lbl_sash_bar";
            this.lbl_sash_bar.Size = new System.Drawing.Size(111, 13);
            this.lbl_sash_bar.TabIndex = 16;
            this.lbl_sash_bar.Tag = "";
            this.lbl_sash_bar.Text = "Glasfalz Flügelsprosse";
            // 
            // lbl_sash_fix
            // 
            this.lbl_sash_fix.AutoSize = true;
            this.lbl_sash_fix.Location = new System.Drawing.Point(22, 101);
            this.lbl_sash_fix.Name = "lbl_sash_fix";
            this.lbl_sash_fix.Size = new System.Drawing.Size(75, 13);
            this.lbl_sash_fix.TabIndex = 14;
            this.lbl_sash_fix.Tag = "";
            this.lbl_sash_fix.Text = "Glasfalz Flügel";
            // 
            // lbl_sash_door
            // 
            this.lbl_sash_door.AutoSize = true;
            this.lbl_sash_door.Location = new System.Drawing.Point(22, 75);
            this.lbl_sash_door.Name = "lbl_sash_door";
            this.lbl_sash_door.Size = new System.Drawing.Size(102, 13);
            this.lbl_sash_door.TabIndex = 12;
            this.lbl_sash_door.Tag = "";
            this.lbl_sash_door.Text = "zu Türrahmen unten";
            // 
            // lbl_sash_bottom
            // 
            this.lbl_sash_bottom.AutoSize = true;
            this.lbl_sash_bottom.Location = new System.Drawing.Point(22, 50);
            this.lbl_sash_bottom.Name = "lbl_sash_bottom";
            this.lbl_sash_bottom.Size = new System.Drawing.Size(91, 13);
            this.lbl_sash_bottom.TabIndex = 10;
            this.lbl_sash_bottom.Tag = "";
            this.lbl_sash_bottom.Text = "zu Rahmen unten";
            // 
            // tb_sash_bar
            // 
            this.tb_sash_bar.Location = new System.Drawing.Point(177, 124);
            this.tb_sash_bar.Name = "tb_sash_bar";
            this.tb_sash_bar.Size = new System.Drawing.Size(81, 20);
            this.tb_sash_bar.TabIndex = 17;
            this.tb_sash_bar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_sash_bar.Validating += new System.ComponentModel.CancelEventHandler(this.tb_sash_bar_Validating);
            // 
            // tb_sash_fix
            // 
            this.tb_sash_fix.Location = new System.Drawing.Point(177, 98);
            this.tb_sash_fix.Name = "tb_sash_fix";
            this.tb_sash_fix.Size = new System.Drawing.Size(81, 20);
            this.tb_sash_fix.TabIndex = 15;
            this.tb_sash_fix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_sash_fix.Validating += new System.ComponentModel.CancelEventHandler(this.tb_sash_fix_Validating);
            // 
            // tb_sash_door
            // 
            this.tb_sash_door.Location = new System.Drawing.Point(177, 72);
            this.tb_sash_door.Name = "tb_sash_door";
            this.tb_sash_door.Size = new System.Drawing.Size(81, 20);
            this.tb_sash_door.TabIndex = 13;
            this.tb_sash_door.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_sash_door.Validating += new System.ComponentModel.CancelEventHandler(this.tb_sash_door_Validating);
            // 
            // tb_sash_bottom
            // 
            this.tb_sash_bottom.Location = new System.Drawing.Point(177, 47);
            this.tb_sash_bottom.Name = "tb_sash_bottom";
            this.tb_sash_bottom.Size = new System.Drawing.Size(81, 20);
            this.tb_sash_bottom.TabIndex = 11;
            this.tb_sash_bottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_sash_bottom.Validating += new System.ComponentModel.CancelEventHandler(this.tb_sash_bottom_Validating);
            // 
            // mp_infill
            // 
            this.mp_infill.AutoSize = true;
            this.mp_infill.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mp_infill.BackColor = System.Drawing.Color.Transparent;
            // 
            // mp_infill.InternalButton
            // 
            this.mp_infill.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_infill.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("mp_infill.InternalButton.Image")));
            this.mp_infill.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mp_infill.InternalButton.Location = new System.Drawing.Point(26, 0);
            this.mp_infill.InternalButton.Name = "InternalButton";
            this.mp_infill.InternalButton.Size = new System.Drawing.Size(313, 23);
            this.mp_infill.InternalButton.TabIndex = 0;
            this.mp_infill.InternalButton.Tag = "btn_infill";
            this.mp_infill.InternalButton.Text = "Füllung";
            this.mp_infill.InternalButton.UseVisualStyleBackColor = true;
            this.mp_infill.InternalButton.Click += new System.EventHandler(this.mp_infill_InternalButton_Click);
            // 
            // mp_infill.InternalGroupBox
            // 
            this.mp_infill.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mp_infill.InternalGroupBox.Controls.Add(this.lbl_infill_thick);
            this.mp_infill.InternalGroupBox.Controls.Add(this.tb_infill_thick);
            this.mp_infill.InternalGroupBox.Controls.Add(this.lbl_infill_vt);
            this.mp_infill.InternalGroupBox.Controls.Add(this.lbl_infill_inset);
            this.mp_infill.InternalGroupBox.Controls.Add(this.tb_infill_vt);
            this.mp_infill.InternalGroupBox.Controls.Add(this.tb_infill_inset);
            this.mp_infill.InternalGroupBox.Location = new System.Drawing.Point(26, 26);
            this.mp_infill.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.mp_infill.InternalGroupBox.Name = "InternalGroupBox";
            this.mp_infill.InternalGroupBox.Size = new System.Drawing.Size(313, 103);
            this.mp_infill.InternalGroupBox.TabIndex = 1;
            this.mp_infill.InternalGroupBox.TabStop = false;
            this.mp_infill.InternalGroupBox.Tag = "gb_ig2";
            this.mp_infill.InternalGroupBox.Text = "Füllung";
            this.mp_infill.InternalGroupBox.Visible = false;
            this.mp_infill.Location = new System.Drawing.Point(700, 195);
            this.mp_infill.Name = "mp_infill";
            this.mp_infill.Size = new System.Drawing.Size(360, 132);
            this.mp_infill.TabIndex = 2;
            // 
            // lbl_infill_thick
            // 
            this.lbl_infill_thick.AutoSize = true;
            this.lbl_infill_thick.Location = new System.Drawing.Point(22, 23);
            this.lbl_infill_thick.Name = "lbl_infill_thick";
            this.lbl_infill_thick.Size = new System.Drawing.Size(35, 13);
            this.lbl_infill_thick.TabIndex = 24;
            this.lbl_infill_thick.Tag = "";
            this.lbl_infill_thick.Text = "Dicke";
            // 
            // tb_infill_thick
            // 
            this.tb_infill_thick.Location = new System.Drawing.Point(177, 20);
            this.tb_infill_thick.Name = "tb_infill_thick";
            this.tb_infill_thick.Size = new System.Drawing.Size(81, 20);
            this.tb_infill_thick.TabIndex = 25;
            this.tb_infill_thick.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_infill_thick.Validating += new System.ComponentModel.CancelEventHandler(this.tb_infill_thick_Validating);
            // 
            // lbl_infill_vt
            // 
            this.lbl_infill_vt.AutoSize = true;
            this.lbl_infill_vt.Location = new System.Drawing.Point(22, 74);
            this.lbl_infill_vt.Name = "lbl_infill_vt";
            this.lbl_infill_vt.Size = new System.Drawing.Size(42, 13);
            this.lbl_infill_vt.TabIndex = 22;
            this.lbl_infill_vt.Tag = "";
            this.lbl_infill_vt.Text = "Versatz";
            // 
            // lbl_infill_inset
            // 
            this.lbl_infill_inset.AutoSize = true;
            this.lbl_infill_inset.Location = new System.Drawing.Point(22, 49);
            this.lbl_infill_inset.Name = "lbl_infill_inset";
            this.lbl_infill_inset.Size = new System.Drawing.Size(48, 13);
            this.lbl_infill_inset.TabIndex = 20;
            this.lbl_infill_inset.Tag = "";
            this.lbl_infill_inset.Text = "Einstand";
            // 
            // tb_infill_vt
            // 
            this.tb_infill_vt.Location = new System.Drawing.Point(177, 71);
            this.tb_infill_vt.Name = "tb_infill_vt";
            this.tb_infill_vt.Size = new System.Drawing.Size(81, 20);
            this.tb_infill_vt.TabIndex = 23;
            this.tb_infill_vt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_infill_vt.Validating += new System.ComponentModel.CancelEventHandler(this.tb_infill_vt_Validating);
            // 
            // tb_infill_inset
            // 
            this.tb_infill_inset.Location = new System.Drawing.Point(177, 46);
            this.tb_infill_inset.Name = "tb_infill_inset";
            this.tb_infill_inset.Size = new System.Drawing.Size(81, 20);
            this.tb_infill_inset.TabIndex = 21;
            this.tb_infill_inset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_infill_inset.Validating += new System.ComponentModel.CancelEventHandler(this.tb_infill_inset_Validating);
            // 
            // tab_param
            // 
            this.tab_param.Controls.Add(this.groupBox1);
            this.tab_param.Controls.Add(this.gb8);
            this.tab_param.Location = new System.Drawing.Point(4, 22);
            this.tab_param.Name = "tab_param";
            this.tab_param.Padding = new System.Windows.Forms.Padding(3);
            this.tab_param.Size = new System.Drawing.Size(357, 533);
            this.tab_param.TabIndex = 1;
            this.tab_param.Text = "Parameter";
            this.tab_param.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lb_obj_tab_param);
            this.groupBox1.Controls.Add(this.tb_vt);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.lbl_vt);
            this.groupBox1.Controls.Add(this.lbl_depth);
            this.groupBox1.Controls.Add(this.tb_depth);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(345, 348);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameter";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(215, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 16;
            this.label2.Tag = "";
            this.label2.Text = "mm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(215, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 15;
            this.label1.Tag = "";
            this.label1.Text = "mm";
            // 
            // lb_obj_tab_param
            // 
            this.lb_obj_tab_param.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lb_obj_tab_param.Location = new System.Drawing.Point(12, 19);
            this.lb_obj_tab_param.Name = "lb_obj_tab_param";
            this.lb_obj_tab_param.Size = new System.Drawing.Size(321, 108);
            this.lb_obj_tab_param.TabIndex = 14;
            this.lb_obj_tab_param.SelectedIndexChanged += new System.EventHandler(this.lb_obj_tab_param_SelectedIndexChanged);
            // 
            // tb_vt
            // 
            this.tb_vt.Location = new System.Drawing.Point(128, 161);
            this.tb_vt.Name = "tb_vt";
            this.tb_vt.Size = new System.Drawing.Size(81, 20);
            this.tb_vt.TabIndex = 13;
            this.tb_vt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_vt.Validating += new System.ComponentModel.CancelEventHandler(this.tb_vt_Validating);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.groupBox2);
            this.groupBox3.Controls.Add(this.radio_7);
            this.groupBox3.Controls.Add(this.radio_0);
            this.groupBox3.Controls.Add(this.radio_1);
            this.groupBox3.Controls.Add(this.radio_5);
            this.groupBox3.Controls.Add(this.radio_2);
            this.groupBox3.Controls.Add(this.dp_img_okt1);
            this.groupBox3.Controls.Add(this.radio_3);
            this.groupBox3.Controls.Add(this.radio_4);
            this.groupBox3.Controls.Add(this.radio_6);
            this.groupBox3.Location = new System.Drawing.Point(11, 186);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(328, 153);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "";
            this.groupBox3.Text = "Profile";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btn_over_equal);
            this.groupBox4.Controls.Add(this.lbl_over_unit);
            this.groupBox4.Controls.Add(this.tb_over);
            this.groupBox4.Location = new System.Drawing.Point(103, 84);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(219, 59);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Überschlag";
            // 
            // btn_over_equal
            // 
            this.btn_over_equal.Location = new System.Drawing.Point(128, 21);
            this.btn_over_equal.Name = "btn_over_equal";
            this.btn_over_equal.Size = new System.Drawing.Size(81, 23);
            this.btn_over_equal.TabIndex = 21;
            this.btn_over_equal.Tag = "";
            this.btn_over_equal.Text = "Alle gleich";
            this.btn_over_equal.UseVisualStyleBackColor = true;
            this.btn_over_equal.Click += new System.EventHandler(this.btn_over_equal_Click);
            // 
            // lbl_over_unit
            // 
            this.lbl_over_unit.AutoSize = true;
            this.lbl_over_unit.Location = new System.Drawing.Point(101, 27);
            this.lbl_over_unit.Name = "lbl_over_unit";
            this.lbl_over_unit.Size = new System.Drawing.Size(23, 13);
            this.lbl_over_unit.TabIndex = 20;
            this.lbl_over_unit.Tag = "";
            this.lbl_over_unit.Text = "mm";
            // 
            // tb_over
            // 
            this.tb_over.Location = new System.Drawing.Point(14, 24);
            this.tb_over.Name = "tb_over";
            this.tb_over.Size = new System.Drawing.Size(81, 20);
            this.tb_over.TabIndex = 19;
            this.tb_over.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_over.Validating += new System.ComponentModel.CancelEventHandler(this.tb_over_Validating);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_width_equal);
            this.groupBox2.Controls.Add(this.lbl_width_unit);
            this.groupBox2.Controls.Add(this.tb_width);
            this.groupBox2.Location = new System.Drawing.Point(103, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(219, 59);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Rahmenbreite";
            // 
            // btn_width_equal
            // 
            this.btn_width_equal.Location = new System.Drawing.Point(128, 21);
            this.btn_width_equal.Name = "btn_width_equal";
            this.btn_width_equal.Size = new System.Drawing.Size(81, 23);
            this.btn_width_equal.TabIndex = 21;
            this.btn_width_equal.Tag = "";
            this.btn_width_equal.Text = "Alle gleich";
            this.btn_width_equal.UseVisualStyleBackColor = true;
            this.btn_width_equal.Click += new System.EventHandler(this.btn_width_equal_Click);
            // 
            // lbl_width_unit
            // 
            this.lbl_width_unit.AutoSize = true;
            this.lbl_width_unit.Location = new System.Drawing.Point(101, 27);
            this.lbl_width_unit.Name = "lbl_width_unit";
            this.lbl_width_unit.Size = new System.Drawing.Size(23, 13);
            this.lbl_width_unit.TabIndex = 20;
            this.lbl_width_unit.Tag = "";
            this.lbl_width_unit.Text = "mm";
            // 
            // tb_width
            // 
            this.tb_width.Location = new System.Drawing.Point(14, 24);
            this.tb_width.Name = "tb_width";
            this.tb_width.Size = new System.Drawing.Size(81, 20);
            this.tb_width.TabIndex = 19;
            this.tb_width.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_width.Validating += new System.ComponentModel.CancelEventHandler(this.tb_width_Validating);
            // 
            // radio_7
            // 
            this.radio_7.AutoSize = true;
            this.radio_7.Location = new System.Drawing.Point(10, 110);
            this.radio_7.Name = "radio_7";
            this.radio_7.Size = new System.Drawing.Size(14, 13);
            this.radio_7.TabIndex = 15;
            this.radio_7.TabStop = true;
            this.radio_7.UseVisualStyleBackColor = true;
            this.radio_7.Click += new System.EventHandler(this.radio_7_Click);
            // 
            // radio_0
            // 
            this.radio_0.AutoSize = true;
            this.radio_0.Location = new System.Drawing.Point(43, 110);
            this.radio_0.Name = "radio_0";
            this.radio_0.Size = new System.Drawing.Size(14, 13);
            this.radio_0.TabIndex = 14;
            this.radio_0.TabStop = true;
            this.radio_0.UseVisualStyleBackColor = true;
            this.radio_0.Click += new System.EventHandler(this.radio_0_Click);
            // 
            // radio_1
            // 
            this.radio_1.AutoSize = true;
            this.radio_1.Location = new System.Drawing.Point(76, 110);
            this.radio_1.Name = "radio_1";
            this.radio_1.Size = new System.Drawing.Size(14, 13);
            this.radio_1.TabIndex = 13;
            this.radio_1.TabStop = true;
            this.radio_1.UseVisualStyleBackColor = true;
            this.radio_1.Click += new System.EventHandler(this.radio_1_Click);
            // 
            // radio_5
            // 
            this.radio_5.AutoSize = true;
            this.radio_5.Location = new System.Drawing.Point(10, 45);
            this.radio_5.Name = "radio_5";
            this.radio_5.Size = new System.Drawing.Size(14, 13);
            this.radio_5.TabIndex = 9;
            this.radio_5.TabStop = true;
            this.radio_5.UseVisualStyleBackColor = true;
            this.radio_5.Click += new System.EventHandler(this.radio_5_Click);
            // 
            // radio_2
            // 
            this.radio_2.AutoSize = true;
            this.radio_2.Location = new System.Drawing.Point(76, 77);
            this.radio_2.Name = "radio_2";
            this.radio_2.Size = new System.Drawing.Size(14, 13);
            this.radio_2.TabIndex = 12;
            this.radio_2.TabStop = true;
            this.radio_2.UseVisualStyleBackColor = true;
            this.radio_2.Click += new System.EventHandler(this.radio_2_Click);
            // 
            // dp_img_okt1
            // 
            this.dp_img_okt1.BackColor = System.Drawing.SystemColors.Control;
            this.dp_img_okt1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dp_img_okt1.Location = new System.Drawing.Point(30, 64);
            this.dp_img_okt1.Name = "dp_img_okt1";
            this.dp_img_okt1.Size = new System.Drawing.Size(40, 40);
            this.dp_img_okt1.TabIndex = 7;
            this.dp_img_okt1.TabStop = false;
            // 
            // radio_3
            // 
            this.radio_3.AutoSize = true;
            this.radio_3.Location = new System.Drawing.Point(76, 45);
            this.radio_3.Name = "radio_3";
            this.radio_3.Size = new System.Drawing.Size(14, 13);
            this.radio_3.TabIndex = 11;
            this.radio_3.TabStop = true;
            this.radio_3.UseVisualStyleBackColor = true;
            this.radio_3.Click += new System.EventHandler(this.radio_3_Click);
            // 
            // radio_4
            // 
            this.radio_4.AutoSize = true;
            this.radio_4.Location = new System.Drawing.Point(43, 45);
            this.radio_4.Name = "radio_4";
            this.radio_4.Size = new System.Drawing.Size(14, 13);
            this.radio_4.TabIndex = 8;
            this.radio_4.TabStop = true;
            this.radio_4.UseVisualStyleBackColor = true;
            this.radio_4.Click += new System.EventHandler(this.radio_4_Click);
            // 
            // radio_6
            // 
            this.radio_6.AutoSize = true;
            this.radio_6.Location = new System.Drawing.Point(10, 77);
            this.radio_6.Name = "radio_6";
            this.radio_6.Size = new System.Drawing.Size(14, 13);
            this.radio_6.TabIndex = 10;
            this.radio_6.TabStop = true;
            this.radio_6.UseVisualStyleBackColor = true;
            this.radio_6.Click += new System.EventHandler(this.radio_6_Click);
            // 
            // lbl_vt
            // 
            this.lbl_vt.AutoSize = true;
            this.lbl_vt.Location = new System.Drawing.Point(70, 164);
            this.lbl_vt.Name = "lbl_vt";
            this.lbl_vt.Size = new System.Drawing.Size(42, 13);
            this.lbl_vt.TabIndex = 12;
            this.lbl_vt.Tag = "";
            this.lbl_vt.Text = "Versatz";
            // 
            // lbl_depth
            // 
            this.lbl_depth.AutoSize = true;
            this.lbl_depth.Location = new System.Drawing.Point(70, 136);
            this.lbl_depth.Name = "lbl_depth";
            this.lbl_depth.Size = new System.Drawing.Size(31, 13);
            this.lbl_depth.TabIndex = 10;
            this.lbl_depth.Tag = "";
            this.lbl_depth.Text = "Tiefe";
            // 
            // tb_depth
            // 
            this.tb_depth.Location = new System.Drawing.Point(128, 133);
            this.tb_depth.Name = "tb_depth";
            this.tb_depth.Size = new System.Drawing.Size(81, 20);
            this.tb_depth.TabIndex = 11;
            this.tb_depth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_depth.Validating += new System.ComponentModel.CancelEventHandler(this.tb_depth_Validating);
            // 
            // gb8
            // 
            this.gb8.Controls.Add(this.btn_take);
            this.gb8.Controls.Add(this.lb_cogenial);
            this.gb8.Location = new System.Drawing.Point(6, 360);
            this.gb8.Name = "gb8";
            this.gb8.Size = new System.Drawing.Size(345, 161);
            this.gb8.TabIndex = 1;
            this.gb8.TabStop = false;
            this.gb8.Text = "Gleichartig";
            // 
            // btn_take
            // 
            this.btn_take.Location = new System.Drawing.Point(239, 132);
            this.btn_take.Name = "btn_take";
            this.btn_take.Size = new System.Drawing.Size(100, 23);
            this.btn_take.TabIndex = 8;
            this.btn_take.Tag = "";
            this.btn_take.Text = "Übernehmen...";
            this.btn_take.UseVisualStyleBackColor = true;
            this.btn_take.Click += new System.EventHandler(this.btn_take_Click);
            // 
            // lb_cogenial
            // 
            this.lb_cogenial.FormattingEnabled = true;
            this.lb_cogenial.Location = new System.Drawing.Point(12, 18);
            this.lb_cogenial.Name = "lb_cogenial";
            this.lb_cogenial.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_cogenial.Size = new System.Drawing.Size(327, 108);
            this.lb_cogenial.TabIndex = 0;
            this.lb_cogenial.SelectedIndexChanged += new System.EventHandler(this.lb_cogenial_SelectedIndexChanged);
            // 
            // tab_main
            // 
            this.tab_main.Controls.Add(this.gb4);
            this.tab_main.Controls.Add(this.gb2);
            this.tab_main.Location = new System.Drawing.Point(4, 22);
            this.tab_main.Name = "tab_main";
            this.tab_main.Padding = new System.Windows.Forms.Padding(3);
            this.tab_main.Size = new System.Drawing.Size(357, 533);
            this.tab_main.TabIndex = 0;
            this.tab_main.Text = "Element";
            this.tab_main.UseVisualStyleBackColor = true;
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.btn_fld_cut);
            this.gb4.Controls.Add(this.radio_fld_var);
            this.gb4.Controls.Add(this.radio_fld_v);
            this.gb4.Controls.Add(this.radio_fld_h);
            this.gb4.Controls.Add(this.radio_fld_g);
            this.gb4.Location = new System.Drawing.Point(6, 284);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(342, 123);
            this.gb4.TabIndex = 2;
            this.gb4.TabStop = false;
            this.gb4.Text = "Zuschnitt";
            // 
            // btn_fld_cut
            // 
            this.btn_fld_cut.Location = new System.Drawing.Point(300, 89);
            this.btn_fld_cut.Name = "btn_fld_cut";
            this.btn_fld_cut.Size = new System.Drawing.Size(36, 23);
            this.btn_fld_cut.TabIndex = 4;
            this.btn_fld_cut.Text = "...";
            this.btn_fld_cut.UseVisualStyleBackColor = true;
            this.btn_fld_cut.Click += new System.EventHandler(this.btn_fld_cut_Click);
            // 
            // radio_fld_var
            // 
            this.radio_fld_var.AutoSize = true;
            this.radio_fld_var.Location = new System.Drawing.Point(20, 92);
            this.radio_fld_var.Name = "radio_fld_var";
            this.radio_fld_var.Size = new System.Drawing.Size(84, 17);
            this.radio_fld_var.TabIndex = 3;
            this.radio_fld_var.TabStop = true;
            this.radio_fld_var.Text = "Verschieden";
            this.radio_fld_var.UseVisualStyleBackColor = true;
            this.radio_fld_var.Click += new System.EventHandler(this.radio_fld_var_Click);
            // 
            // radio_fld_v
            // 
            this.radio_fld_v.AutoSize = true;
            this.radio_fld_v.Location = new System.Drawing.Point(20, 69);
            this.radio_fld_v.Name = "radio_fld_v";
            this.radio_fld_v.Size = new System.Drawing.Size(125, 17);
            this.radio_fld_v.TabIndex = 2;
            this.radio_fld_v.TabStop = true;
            this.radio_fld_v.Text = "Vertikal durchlaufend";
            this.radio_fld_v.UseVisualStyleBackColor = true;
            this.radio_fld_v.Click += new System.EventHandler(this.radio_fld_v_Click);
            // 
            // radio_fld_h
            // 
            this.radio_fld_h.AutoSize = true;
            this.radio_fld_h.Location = new System.Drawing.Point(20, 46);
            this.radio_fld_h.Name = "radio_fld_h";
            this.radio_fld_h.Size = new System.Drawing.Size(137, 17);
            this.radio_fld_h.TabIndex = 1;
            this.radio_fld_h.TabStop = true;
            this.radio_fld_h.Text = "Horizontal durchlaufend";
            this.radio_fld_h.UseVisualStyleBackColor = true;
            this.radio_fld_h.Click += new System.EventHandler(this.radio_fld_h_Click);
            // 
            // radio_fld_g
            // 
            this.radio_fld_g.AutoSize = true;
            this.radio_fld_g.Location = new System.Drawing.Point(20, 23);
            this.radio_fld_g.Name = "radio_fld_g";
            this.radio_fld_g.Size = new System.Drawing.Size(66, 17);
            this.radio_fld_g.TabIndex = 0;
            this.radio_fld_g.TabStop = true;
            this.radio_fld_g.Text = "Gehrung";
            this.radio_fld_g.UseVisualStyleBackColor = true;
            this.radio_fld_g.Click += new System.EventHandler(this.radio_fld_g_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.gb3);
            this.gb2.Controls.Add(this.chk_mark);
            this.gb2.Controls.Add(this.lb_obj_tab_elem);
            this.gb2.Location = new System.Drawing.Point(6, 6);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(342, 272);
            this.gb2.TabIndex = 1;
            this.gb2.TabStop = false;
            this.gb2.Text = "Element";
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.cb_variant);
            this.gb3.Controls.Add(this.lbl_variant);
            this.gb3.Controls.Add(this.cb_field);
            this.gb3.Controls.Add(this.lbl_field);
            this.gb3.Controls.Add(this.chk_is_symbol);
            this.gb3.Controls.Add(this.chk_is_frame);
            this.gb3.Location = new System.Drawing.Point(12, 162);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(324, 98);
            this.gb3.TabIndex = 2;
            this.gb3.TabStop = false;
            this.gb3.Text = "Feld";
            // 
            // cb_variant
            // 
            this.cb_variant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_variant.FormattingEnabled = true;
            this.cb_variant.Location = new System.Drawing.Point(146, 69);
            this.cb_variant.Name = "cb_variant";
            this.cb_variant.Size = new System.Drawing.Size(172, 21);
            this.cb_variant.TabIndex = 5;
            this.cb_variant.SelectedIndexChanged += new System.EventHandler(this.cb_variant_SelectedIndexChanged);
            // 
            // lbl_variant
            // 
            this.lbl_variant.AutoSize = true;
            this.lbl_variant.Location = new System.Drawing.Point(26, 72);
            this.lbl_variant.Name = "lbl_variant";
            this.lbl_variant.Size = new System.Drawing.Size(42, 13);
            this.lbl_variant.TabIndex = 4;
            this.lbl_variant.Tag = "";
            this.lbl_variant.Text = "Teilung";
            // 
            // cb_field
            // 
            this.cb_field.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_field.FormattingEnabled = true;
            this.cb_field.Location = new System.Drawing.Point(146, 42);
            this.cb_field.Name = "cb_field";
            this.cb_field.Size = new System.Drawing.Size(172, 21);
            this.cb_field.TabIndex = 3;
            this.cb_field.SelectedIndexChanged += new System.EventHandler(this.cb_field_SelectedIndexChanged);
            // 
            // lbl_field
            // 
            this.lbl_field.AutoSize = true;
            this.lbl_field.Location = new System.Drawing.Point(26, 45);
            this.lbl_field.Name = "lbl_field";
            this.lbl_field.Size = new System.Drawing.Size(25, 13);
            this.lbl_field.TabIndex = 2;
            this.lbl_field.Tag = "";
            this.lbl_field.Text = "Typ";
            // 
            // chk_is_symbol
            // 
            this.chk_is_symbol.AutoSize = true;
            this.chk_is_symbol.Location = new System.Drawing.Point(159, 19);
            this.chk_is_symbol.Name = "chk_is_symbol";
            this.chk_is_symbol.Size = new System.Drawing.Size(78, 17);
            this.chk_is_symbol.TabIndex = 1;
            this.chk_is_symbol.Text = "Feldsymbol";
            this.chk_is_symbol.UseVisualStyleBackColor = true;
            this.chk_is_symbol.CheckedChanged += new System.EventHandler(this.chk_is_symbol_CheckedChanged);
            // 
            // chk_is_frame
            // 
            this.chk_is_frame.AutoSize = true;
            this.chk_is_frame.Location = new System.Drawing.Point(8, 19);
            this.chk_is_frame.Name = "chk_is_frame";
            this.chk_is_frame.Size = new System.Drawing.Size(66, 17);
            this.chk_is_frame.TabIndex = 0;
            this.chk_is_frame.Text = "Rahmen";
            this.chk_is_frame.UseVisualStyleBackColor = true;
            this.chk_is_frame.CheckedChanged += new System.EventHandler(this.chk_is_frame_CheckedChanged);
            // 
            // chk_mark
            // 
            this.chk_mark.AutoSize = true;
            this.chk_mark.Location = new System.Drawing.Point(13, 138);
            this.chk_mark.Name = "chk_mark";
            this.chk_mark.Size = new System.Drawing.Size(73, 17);
            this.chk_mark.TabIndex = 1;
            this.chk_mark.Text = "Markieren";
            this.chk_mark.UseVisualStyleBackColor = true;
            this.chk_mark.CheckedChanged += new System.EventHandler(this.chk_mark_CheckedChanged);
            // 
            // lb_obj_tab_elem
            // 
            this.lb_obj_tab_elem.Location = new System.Drawing.Point(13, 18);
            this.lb_obj_tab_elem.Name = "lb_obj_tab_elem";
            this.lb_obj_tab_elem.Size = new System.Drawing.Size(323, 108);
            this.lb_obj_tab_elem.TabIndex = 0;
            this.lb_obj_tab_elem.SelectedIndexChanged += new System.EventHandler(this.lb_obj_tab_elem_SelectedIndexChanged);
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.tab_main);
            this.TabCtrl.Controls.Add(this.tab_param);
            this.TabCtrl.Controls.Add(this.tab_axis);
            this.TabCtrl.Controls.Add(this.tab_setting);
            this.TabCtrl.Controls.Add(this.tab_admin);
            this.TabCtrl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.TabCtrl.Location = new System.Drawing.Point(437, 12);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(365, 559);
            this.TabCtrl.TabIndex = 3;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // ElemDlg_Elevation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 609);
            this.Controls.Add(this.btn_elem_plus);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.lbl_msg);
            this.Controls.Add(this.dp_img);
            this.Controls.Add(this.TabCtrl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(825, 647);
            this.Name = "ElemDlg_Elevation";
            this.Text = "Element";
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.dp_img, 0);
            this.Controls.SetChildIndex(this.lbl_msg, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.btn_elem_plus, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).EndInit();
            this.tab_admin.ResumeLayout(false);
            this.gb_prop.ResumeLayout(false);
            this.gb_prop.PerformLayout();
            this.tab_axis.ResumeLayout(false);
            this.gb9.ResumeLayout(false);
            this.gb9.PerformLayout();
            this.gb11.ResumeLayout(false);
            this.gb11.PerformLayout();
            this.gb10.ResumeLayout(false);
            this.gb10.PerformLayout();
            this.tab_setting.ResumeLayout(false);
            this.athFlowLayoutForPopup1.ResumeLayout(false);
            this.athFlowLayoutForPopup1.PerformLayout();
            this.mp_draw.InternalGroupBox.ResumeLayout(false);
            this.mp_draw.InternalGroupBox.PerformLayout();
            this.mp_draw.ResumeLayout(false);
            this.mp_label.InternalGroupBox.ResumeLayout(false);
            this.mp_label.InternalGroupBox.PerformLayout();
            this.mp_label.ResumeLayout(false);
            this.mp_dim.InternalGroupBox.ResumeLayout(false);
            this.mp_dim.InternalGroupBox.PerformLayout();
            this.mp_dim.ResumeLayout(false);
            this.mp_frame.InternalGroupBox.ResumeLayout(false);
            this.mp_frame.ResumeLayout(false);
            this.gb13.ResumeLayout(false);
            this.gb13.PerformLayout();
            this.gb12.ResumeLayout(false);
            this.gb12.PerformLayout();
            this.mp_sash.InternalGroupBox.ResumeLayout(false);
            this.mp_sash.InternalGroupBox.PerformLayout();
            this.mp_sash.ResumeLayout(false);
            this.mp_infill.InternalGroupBox.ResumeLayout(false);
            this.mp_infill.InternalGroupBox.PerformLayout();
            this.mp_infill.ResumeLayout(false);
            this.tab_param.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img_okt1)).EndInit();
            this.gb8.ResumeLayout(false);
            this.tab_main.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.TabCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
