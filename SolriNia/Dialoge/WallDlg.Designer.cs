namespace SolriNia.Dialoge
{
    partial class WallDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WallDlg));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_shell = new System.Windows.Forms.TabPage();
            this.gb_thick = new System.Windows.Forms.GroupBox();
            this.chk_is_thick = new System.Windows.Forms.CheckBox();
            this.gb_properties2 = new System.Windows.Forms.GroupBox();
            this.btn_thick = new System.Windows.Forms.Button();
            this.tb_chamfer = new SolriNia.Controls.cplTextBox();
            this.chk_is_chamfer = new System.Windows.Forms.CheckBox();
            this.tb_thick = new SolriNia.Controls.cplTextBox();
            this.lbl_mat = new System.Windows.Forms.Label();
            this.btn_mat_edit = new System.Windows.Forms.Button();
            this.btn_edit = new System.Windows.Forms.Button();
            this.cb_source = new System.Windows.Forms.ComboBox();
            this.gb_shell = new System.Windows.Forms.GroupBox();
            this.lb_bt_lst = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hinzuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einfügenUnterZeileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einfügenAmEndeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.nachObenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nachuntenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.btn_len = new System.Windows.Forms.Button();
            this.tb_len = new SolriNia.Controls.cplTextBox();
            this.radio_is_symbol = new System.Windows.Forms.RadioButton();
            this.radio_is_line = new System.Windows.Forms.RadioButton();
            this.tab_border = new System.Windows.Forms.TabPage();
            this.gb_right = new System.Windows.Forms.GroupBox();
            this.tb_r_len = new SolriNia.Controls.cplTextBox();
            this.lbl_r_len_txt = new System.Windows.Forms.Label();
            this.tb_r_thick = new SolriNia.Controls.cplTextBox();
            this.lbl_r_thick_txt = new System.Windows.Forms.Label();
            this.radio_r_ofast = new System.Windows.Forms.RadioButton();
            this.radio_r_ifast = new System.Windows.Forms.RadioButton();
            this.radio_r_close = new System.Windows.Forms.RadioButton();
            this.radio_r_open = new System.Windows.Forms.RadioButton();
            this.gb_left = new System.Windows.Forms.GroupBox();
            this.tb_l_len = new SolriNia.Controls.cplTextBox();
            this.lbl_l_len_txt = new System.Windows.Forms.Label();
            this.tb_l_thick = new SolriNia.Controls.cplTextBox();
            this.lbl_l_thick_txt = new System.Windows.Forms.Label();
            this.radio_l_ofast = new System.Windows.Forms.RadioButton();
            this.radio_l_ifast = new System.Windows.Forms.RadioButton();
            this.radio_l_close = new System.Windows.Forms.RadioButton();
            this.radio_l_open = new System.Windows.Forms.RadioButton();
            this.tab_corner = new System.Windows.Forms.TabPage();
            this.athFlowLayoutForPopup1 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.athModalPopup2 = new SolriNia.Controls.CplModalPopup();
            this.chk_is_turn = new System.Windows.Forms.CheckBox();
            this.radio_shell3 = new System.Windows.Forms.RadioButton();
            this.radio_shell2 = new System.Windows.Forms.RadioButton();
            this.radio_shell1 = new System.Windows.Forms.RadioButton();
            this.radio_shell0 = new System.Windows.Forms.RadioButton();
            this.lb_bt_lst2 = new System.Windows.Forms.ListBox();
            this.athModalPopup1 = new SolriNia.Controls.CplModalPopup();
            this.chk_is_turn2 = new System.Windows.Forms.CheckBox();
            this.radio_join_2 = new System.Windows.Forms.RadioButton();
            this.radio_join_1 = new System.Windows.Forms.RadioButton();
            this.radio_join_0 = new System.Windows.Forms.RadioButton();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.gb_prop = new System.Windows.Forms.GroupBox();
            this.btn_order = new System.Windows.Forms.Button();
            this.lbl_folder = new System.Windows.Forms.Label();
            this.lbl100 = new System.Windows.Forms.Label();
            this.btn_txtgen = new SolriNia.Controls.CplTxtgenButton();
            this.lbl_name = new SolriNia.Controls.CplNameLabel();
            this.lbl_Bezeichnung = new System.Windows.Forms.Label();
            this.cb_wall_country = new SolriNia.Controls.CplCountryComboBox();
            this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
            this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
            this.lbl_order = new System.Windows.Forms.Label();
            this.tb_wall_label = new SolriNia.Controls.CplLabelTextBox();
            this.btn_reset = new System.Windows.Forms.Button();
            this.btn_object = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_restore = new System.Windows.Forms.Button();
            this.gb_Eigenschaften2 = new System.Windows.Forms.GroupBox();
            this.tb_label = new System.Windows.Forms.TextBox();
            this.cb_country = new System.Windows.Forms.ComboBox();
            this.pb_img = new SolriNia.Controls.CplDisplayImage();
            this.gb_construction = new System.Windows.Forms.GroupBox();
            this.radio_poly = new System.Windows.Forms.RadioButton();
            this.radio_nrm = new System.Windows.Forms.RadioButton();
            this.obj_label = new SolriNia.Controls.CplScrollLabel();
            this.athFavoritCtrl1 = new SolriNia.Controls.AthFavoritCtrl();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tab_shell.SuspendLayout();
            this.gb_thick.SuspendLayout();
            this.gb_properties2.SuspendLayout();
            this.gb_shell.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tab_border.SuspendLayout();
            this.gb_right.SuspendLayout();
            this.gb_left.SuspendLayout();
            this.tab_corner.SuspendLayout();
            this.athFlowLayoutForPopup1.SuspendLayout();
            this.athModalPopup2.InternalGroupBox.SuspendLayout();
            this.athModalPopup2.SuspendLayout();
            this.athModalPopup1.InternalGroupBox.SuspendLayout();
            this.athModalPopup1.SuspendLayout();
            this.tab_admin.SuspendLayout();
            this.gb_prop.SuspendLayout();
            this.gb_Eigenschaften2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_img)).BeginInit();
            this.gb_construction.SuspendLayout();
            this.athFavoritCtrl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(547, 506);
            this.panel4.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Tag = "";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Tag = "";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Help
            // 
            this.btn_Help.Tag = "";
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.tab_shell);
            this.TabCtrl.Controls.Add(this.tab_border);
            this.TabCtrl.Controls.Add(this.tab_corner);
            this.TabCtrl.Controls.Add(this.tab_admin);
            this.TabCtrl.Location = new System.Drawing.Point(392, 20);
            this.TabCtrl.MinimumSize = new System.Drawing.Size(387, 427);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(387, 427);
            this.TabCtrl.TabIndex = 4;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_shell
            // 
            this.tab_shell.Controls.Add(this.gb_thick);
            this.tab_shell.Controls.Add(this.gb_properties2);
            this.tab_shell.Controls.Add(this.gb_shell);
            this.tab_shell.Controls.Add(this.gb_properties);
            this.tab_shell.Location = new System.Drawing.Point(4, 22);
            this.tab_shell.Name = "tab_shell";
            this.tab_shell.Padding = new System.Windows.Forms.Padding(3);
            this.tab_shell.Size = new System.Drawing.Size(379, 401);
            this.tab_shell.TabIndex = 0;
            this.tab_shell.Tag = "tab_shell";
            this.tab_shell.Text = "Schalen";
            this.tab_shell.UseVisualStyleBackColor = true;
            // 
            // gb_thick
            // 
            this.gb_thick.Controls.Add(this.chk_is_thick);
            this.gb_thick.Location = new System.Drawing.Point(8, 345);
            this.gb_thick.Name = "gb_thick";
            this.gb_thick.Size = new System.Drawing.Size(366, 47);
            this.gb_thick.TabIndex = 3;
            this.gb_thick.TabStop = false;
            this.gb_thick.Tag = "";
            this.gb_thick.Text = "Wandstärke";
            // 
            // chk_is_thick
            // 
            this.chk_is_thick.AutoSize = true;
            this.chk_is_thick.Location = new System.Drawing.Point(13, 19);
            this.chk_is_thick.Name = "chk_is_thick";
            this.chk_is_thick.Size = new System.Drawing.Size(73, 17);
            this.chk_is_thick.TabIndex = 0;
            this.chk_is_thick.Tag = "";
            this.chk_is_thick.Text = "Schließen";
            this.chk_is_thick.UseVisualStyleBackColor = true;
            this.chk_is_thick.CheckedChanged += new System.EventHandler(this.chk_is_thick_CheckedChanged);
            // 
            // gb_properties2
            // 
            this.gb_properties2.Controls.Add(this.btn_thick);
            this.gb_properties2.Controls.Add(this.tb_chamfer);
            this.gb_properties2.Controls.Add(this.chk_is_chamfer);
            this.gb_properties2.Controls.Add(this.tb_thick);
            this.gb_properties2.Controls.Add(this.lbl_mat);
            this.gb_properties2.Controls.Add(this.btn_mat_edit);
            this.gb_properties2.Controls.Add(this.btn_edit);
            this.gb_properties2.Controls.Add(this.cb_source);
            this.gb_properties2.Location = new System.Drawing.Point(7, 203);
            this.gb_properties2.Name = "gb_properties2";
            this.gb_properties2.Size = new System.Drawing.Size(366, 136);
            this.gb_properties2.TabIndex = 2;
            this.gb_properties2.TabStop = false;
            this.gb_properties2.Tag = "";
            this.gb_properties2.Text = "Eigenschaften";
            // 
            // btn_thick
            // 
            this.btn_thick.Location = new System.Drawing.Point(14, 77);
            this.btn_thick.Name = "btn_thick";
            this.btn_thick.Size = new System.Drawing.Size(154, 23);
            this.btn_thick.TabIndex = 4;
            this.btn_thick.Tag = "";
            this.btn_thick.Text = "Dicke <";
            this.btn_thick.UseVisualStyleBackColor = true;
            this.btn_thick.Click += new System.EventHandler(this.btn_thick_Click);
            // 
            // tb_chamfer
            // 
            this.tb_chamfer.Location = new System.Drawing.Point(202, 101);
            this.tb_chamfer.Name = "tb_chamfer";
            this.tb_chamfer.Size = new System.Drawing.Size(86, 20);
            this.tb_chamfer.TabIndex = 7;
            this.tb_chamfer.Validating += new System.ComponentModel.CancelEventHandler(this.tb_chamfer_Validating);
            // 
            // chk_is_chamfer
            // 
            this.chk_is_chamfer.AutoSize = true;
            this.chk_is_chamfer.Location = new System.Drawing.Point(16, 106);
            this.chk_is_chamfer.Name = "chk_is_chamfer";
            this.chk_is_chamfer.Size = new System.Drawing.Size(49, 17);
            this.chk_is_chamfer.TabIndex = 6;
            this.chk_is_chamfer.Tag = "";
            this.chk_is_chamfer.Text = "Fase";
            this.chk_is_chamfer.UseVisualStyleBackColor = true;
            this.chk_is_chamfer.CheckedChanged += new System.EventHandler(this.chk_is_chamfer_CheckedChanged);
            // 
            // tb_thick
            // 
            this.tb_thick.Location = new System.Drawing.Point(202, 76);
            this.tb_thick.Name = "tb_thick";
            this.tb_thick.Size = new System.Drawing.Size(86, 20);
            this.tb_thick.TabIndex = 5;
            this.tb_thick.Validating += new System.ComponentModel.CancelEventHandler(this.tb_thick_Validating);
            // 
            // lbl_mat
            // 
            this.lbl_mat.AutoSize = true;
            this.lbl_mat.Location = new System.Drawing.Point(199, 53);
            this.lbl_mat.Name = "lbl_mat";
            this.lbl_mat.Size = new System.Drawing.Size(51, 13);
            this.lbl_mat.TabIndex = 3;
            this.lbl_mat.Text = "SYSTEM";
            // 
            // btn_mat_edit
            // 
            this.btn_mat_edit.Location = new System.Drawing.Point(13, 48);
            this.btn_mat_edit.Name = "btn_mat_edit";
            this.btn_mat_edit.Size = new System.Drawing.Size(155, 23);
            this.btn_mat_edit.TabIndex = 2;
            this.btn_mat_edit.Tag = "";
            this.btn_mat_edit.Text = "Material...";
            this.btn_mat_edit.UseVisualStyleBackColor = true;
            this.btn_mat_edit.Click += new System.EventHandler(this.btn_mat_edit_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.Location = new System.Drawing.Point(202, 19);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_edit.TabIndex = 1;
            this.btn_edit.Text = "...";
            this.btn_edit.UseVisualStyleBackColor = true;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // cb_source
            // 
            this.cb_source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_source.FormattingEnabled = true;
            this.cb_source.Location = new System.Drawing.Point(13, 19);
            this.cb_source.Name = "cb_source";
            this.cb_source.Size = new System.Drawing.Size(156, 21);
            this.cb_source.TabIndex = 0;
            this.cb_source.SelectedIndexChanged += new System.EventHandler(this.cb_scource_SelectedIndexChanged);
            // 
            // gb_shell
            // 
            this.gb_shell.Controls.Add(this.lb_bt_lst);
            this.gb_shell.Location = new System.Drawing.Point(7, 85);
            this.gb_shell.Name = "gb_shell";
            this.gb_shell.Size = new System.Drawing.Size(366, 112);
            this.gb_shell.TabIndex = 1;
            this.gb_shell.TabStop = false;
            this.gb_shell.Tag = "";
            this.gb_shell.Text = "Schale";
            // 
            // lb_bt_lst
            // 
            this.lb_bt_lst.ContextMenuStrip = this.contextMenuStrip1;
            this.lb_bt_lst.FormattingEnabled = true;
            this.lb_bt_lst.Location = new System.Drawing.Point(13, 17);
            this.lb_bt_lst.Name = "lb_bt_lst";
            this.lb_bt_lst.Size = new System.Drawing.Size(342, 82);
            this.lb_bt_lst.TabIndex = 0;
            this.lb_bt_lst.SelectedIndexChanged += new System.EventHandler(this.lb_bt_lst_SelectedIndexChanged);
            this.lb_bt_lst.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_bt_lst_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hinzuToolStripMenuItem,
            this.entfToolStripMenuItem,
            this.toolStripMenuItem1,
            this.nachObenToolStripMenuItem,
            this.nachuntenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(130, 98);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // hinzuToolStripMenuItem
            // 
            this.hinzuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.einfügenUnterZeileToolStripMenuItem,
            this.einfügenAmEndeToolStripMenuItem});
            this.hinzuToolStripMenuItem.Name = "hinzuToolStripMenuItem";
            this.hinzuToolStripMenuItem.ShowShortcutKeys = false;
            this.hinzuToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.hinzuToolStripMenuItem.Text = "Hinzu";
            this.hinzuToolStripMenuItem.Click += new System.EventHandler(this.hinzuToolStripMenuItem_Click);
            // 
            // einfügenUnterZeileToolStripMenuItem
            // 
            this.einfügenUnterZeileToolStripMenuItem.Name = "einfügenUnterZeileToolStripMenuItem";
            this.einfügenUnterZeileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.einfügenUnterZeileToolStripMenuItem.Text = "Einfügen unter Zeile";
            this.einfügenUnterZeileToolStripMenuItem.Click += new System.EventHandler(this.einfügenUnterZeileToolStripMenuItem_Click);
            // 
            // einfügenAmEndeToolStripMenuItem
            // 
            this.einfügenAmEndeToolStripMenuItem.Name = "einfügenAmEndeToolStripMenuItem";
            this.einfügenAmEndeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.einfügenAmEndeToolStripMenuItem.ShowShortcutKeys = false;
            this.einfügenAmEndeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.einfügenAmEndeToolStripMenuItem.Text = "Einfügen am Ende";
            this.einfügenAmEndeToolStripMenuItem.Click += new System.EventHandler(this.einfügenAmEndeToolStripMenuItem_Click);
            // 
            // entfToolStripMenuItem
            // 
            this.entfToolStripMenuItem.Name = "entfToolStripMenuItem";
            this.entfToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.entfToolStripMenuItem.ShowShortcutKeys = false;
            this.entfToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.entfToolStripMenuItem.Text = "Entf";
            this.entfToolStripMenuItem.Click += new System.EventHandler(this.entfToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(126, 6);
            // 
            // nachObenToolStripMenuItem
            // 
            this.nachObenToolStripMenuItem.Name = "nachObenToolStripMenuItem";
            this.nachObenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.nachObenToolStripMenuItem.ShowShortcutKeys = false;
            this.nachObenToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.nachObenToolStripMenuItem.Text = "Nach oben";
            this.nachObenToolStripMenuItem.Click += new System.EventHandler(this.nachObenToolStripMenuItem_Click);
            // 
            // nachuntenToolStripMenuItem
            // 
            this.nachuntenToolStripMenuItem.Name = "nachuntenToolStripMenuItem";
            this.nachuntenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.nachuntenToolStripMenuItem.ShowShortcutKeys = false;
            this.nachuntenToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.nachuntenToolStripMenuItem.Text = "Nach unten";
            this.nachuntenToolStripMenuItem.Click += new System.EventHandler(this.nachuntenToolStripMenuItem_Click);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.btn_len);
            this.gb_properties.Controls.Add(this.tb_len);
            this.gb_properties.Controls.Add(this.radio_is_symbol);
            this.gb_properties.Controls.Add(this.radio_is_line);
            this.gb_properties.Location = new System.Drawing.Point(6, 6);
            this.gb_properties.Name = "gb_properties";
            this.gb_properties.Size = new System.Drawing.Size(367, 73);
            this.gb_properties.TabIndex = 0;
            this.gb_properties.TabStop = false;
            this.gb_properties.Tag = "";
            this.gb_properties.Text = "Erzeugen";
            // 
            // btn_len
            // 
            this.btn_len.Location = new System.Drawing.Point(182, 42);
            this.btn_len.Name = "btn_len";
            this.btn_len.Size = new System.Drawing.Size(75, 23);
            this.btn_len.TabIndex = 2;
            this.btn_len.Tag = "";
            this.btn_len.Text = "Breite <";
            this.btn_len.UseVisualStyleBackColor = true;
            this.btn_len.Click += new System.EventHandler(this.btn_len_Click);
            // 
            // tb_len
            // 
            this.tb_len.Location = new System.Drawing.Point(263, 44);
            this.tb_len.Name = "tb_len";
            this.tb_len.Size = new System.Drawing.Size(86, 20);
            this.tb_len.TabIndex = 3;
            this.tb_len.Tag = "";
            this.tb_len.Validating += new System.ComponentModel.CancelEventHandler(this.tb_len_Validating);
            // 
            // radio_is_symbol
            // 
            this.radio_is_symbol.AutoSize = true;
            this.radio_is_symbol.Location = new System.Drawing.Point(182, 19);
            this.radio_is_symbol.Name = "radio_is_symbol";
            this.radio_is_symbol.Size = new System.Drawing.Size(59, 17);
            this.radio_is_symbol.TabIndex = 1;
            this.radio_is_symbol.TabStop = true;
            this.radio_is_symbol.Tag = "";
            this.radio_is_symbol.Text = "Symbol";
            this.radio_is_symbol.UseVisualStyleBackColor = true;
            this.radio_is_symbol.Click += new System.EventHandler(this.radio_is_symbol_Click);
            // 
            // radio_is_line
            // 
            this.radio_is_line.AutoSize = true;
            this.radio_is_line.Location = new System.Drawing.Point(29, 19);
            this.radio_is_line.Name = "radio_is_line";
            this.radio_is_line.Size = new System.Drawing.Size(70, 17);
            this.radio_is_line.TabIndex = 0;
            this.radio_is_line.TabStop = true;
            this.radio_is_line.Tag = "";
            this.radio_is_line.Text = "Linienzug";
            this.radio_is_line.UseVisualStyleBackColor = true;
            this.radio_is_line.Click += new System.EventHandler(this.radio_is_line_Click);
            // 
            // tab_border
            // 
            this.tab_border.Controls.Add(this.gb_right);
            this.tab_border.Controls.Add(this.gb_left);
            this.tab_border.Location = new System.Drawing.Point(4, 22);
            this.tab_border.Name = "tab_border";
            this.tab_border.Padding = new System.Windows.Forms.Padding(3);
            this.tab_border.Size = new System.Drawing.Size(379, 401);
            this.tab_border.TabIndex = 1;
            this.tab_border.Tag = "tab_border";
            this.tab_border.Text = "Anschluss";
            this.tab_border.UseVisualStyleBackColor = true;
            // 
            // gb_right
            // 
            this.gb_right.Controls.Add(this.tb_r_len);
            this.gb_right.Controls.Add(this.lbl_r_len_txt);
            this.gb_right.Controls.Add(this.tb_r_thick);
            this.gb_right.Controls.Add(this.lbl_r_thick_txt);
            this.gb_right.Controls.Add(this.radio_r_ofast);
            this.gb_right.Controls.Add(this.radio_r_ifast);
            this.gb_right.Controls.Add(this.radio_r_close);
            this.gb_right.Controls.Add(this.radio_r_open);
            this.gb_right.Location = new System.Drawing.Point(192, 19);
            this.gb_right.Name = "gb_right";
            this.gb_right.Size = new System.Drawing.Size(163, 173);
            this.gb_right.TabIndex = 1;
            this.gb_right.TabStop = false;
            this.gb_right.Tag = "";
            this.gb_right.Text = "Rechts";
            // 
            // tb_r_len
            // 
            this.tb_r_len.Location = new System.Drawing.Point(71, 141);
            this.tb_r_len.Name = "tb_r_len";
            this.tb_r_len.Size = new System.Drawing.Size(86, 20);
            this.tb_r_len.TabIndex = 7;
            this.tb_r_len.Tag = "";
            this.tb_r_len.Validating += new System.ComponentModel.CancelEventHandler(this.tb_r_len_Validating);
            // 
            // lbl_r_len_txt
            // 
            this.lbl_r_len_txt.AutoSize = true;
            this.lbl_r_len_txt.Location = new System.Drawing.Point(6, 144);
            this.lbl_r_len_txt.Name = "lbl_r_len_txt";
            this.lbl_r_len_txt.Size = new System.Drawing.Size(34, 13);
            this.lbl_r_len_txt.TabIndex = 6;
            this.lbl_r_len_txt.Tag = "";
            this.lbl_r_len_txt.Text = "Breite";
            // 
            // tb_r_thick
            // 
            this.tb_r_thick.Location = new System.Drawing.Point(71, 116);
            this.tb_r_thick.Name = "tb_r_thick";
            this.tb_r_thick.Size = new System.Drawing.Size(86, 20);
            this.tb_r_thick.TabIndex = 5;
            this.tb_r_thick.Tag = "";
            this.tb_r_thick.Validating += new System.ComponentModel.CancelEventHandler(this.tb_r_thick_Validating);
            // 
            // lbl_r_thick_txt
            // 
            this.lbl_r_thick_txt.AutoSize = true;
            this.lbl_r_thick_txt.Location = new System.Drawing.Point(6, 119);
            this.lbl_r_thick_txt.Name = "lbl_r_thick_txt";
            this.lbl_r_thick_txt.Size = new System.Drawing.Size(35, 13);
            this.lbl_r_thick_txt.TabIndex = 4;
            this.lbl_r_thick_txt.Tag = "";
            this.lbl_r_thick_txt.Text = "Dicke";
            // 
            // radio_r_ofast
            // 
            this.radio_r_ofast.AutoSize = true;
            this.radio_r_ofast.Location = new System.Drawing.Point(6, 88);
            this.radio_r_ofast.Name = "radio_r_ofast";
            this.radio_r_ofast.Size = new System.Drawing.Size(102, 17);
            this.radio_r_ofast.TabIndex = 3;
            this.radio_r_ofast.TabStop = true;
            this.radio_r_ofast.Tag = "";
            this.radio_r_ofast.Text = "Anschlag außen";
            this.radio_r_ofast.UseVisualStyleBackColor = true;
            this.radio_r_ofast.Click += new System.EventHandler(this.radio_r_ofast_Click);
            // 
            // radio_r_ifast
            // 
            this.radio_r_ifast.AutoSize = true;
            this.radio_r_ifast.Location = new System.Drawing.Point(6, 65);
            this.radio_r_ifast.Name = "radio_r_ifast";
            this.radio_r_ifast.Size = new System.Drawing.Size(98, 17);
            this.radio_r_ifast.TabIndex = 2;
            this.radio_r_ifast.TabStop = true;
            this.radio_r_ifast.Tag = "";
            this.radio_r_ifast.Text = "Anschlag innen";
            this.radio_r_ifast.UseVisualStyleBackColor = true;
            this.radio_r_ifast.Click += new System.EventHandler(this.radio_r_ifast_Click);
            // 
            // radio_r_close
            // 
            this.radio_r_close.AutoSize = true;
            this.radio_r_close.Location = new System.Drawing.Point(6, 42);
            this.radio_r_close.Name = "radio_r_close";
            this.radio_r_close.Size = new System.Drawing.Size(86, 17);
            this.radio_r_close.TabIndex = 1;
            this.radio_r_close.TabStop = true;
            this.radio_r_close.Tag = "";
            this.radio_r_close.Text = "Geschlossen";
            this.radio_r_close.UseVisualStyleBackColor = true;
            this.radio_r_close.Click += new System.EventHandler(this.radio_r_close_Click);
            // 
            // radio_r_open
            // 
            this.radio_r_open.AutoSize = true;
            this.radio_r_open.Location = new System.Drawing.Point(6, 19);
            this.radio_r_open.Name = "radio_r_open";
            this.radio_r_open.Size = new System.Drawing.Size(51, 17);
            this.radio_r_open.TabIndex = 0;
            this.radio_r_open.TabStop = true;
            this.radio_r_open.Tag = "";
            this.radio_r_open.Text = "Offen";
            this.radio_r_open.UseVisualStyleBackColor = true;
            this.radio_r_open.Click += new System.EventHandler(this.radio_r_open_Click);
            // 
            // gb_left
            // 
            this.gb_left.Controls.Add(this.tb_l_len);
            this.gb_left.Controls.Add(this.lbl_l_len_txt);
            this.gb_left.Controls.Add(this.tb_l_thick);
            this.gb_left.Controls.Add(this.lbl_l_thick_txt);
            this.gb_left.Controls.Add(this.radio_l_ofast);
            this.gb_left.Controls.Add(this.radio_l_ifast);
            this.gb_left.Controls.Add(this.radio_l_close);
            this.gb_left.Controls.Add(this.radio_l_open);
            this.gb_left.Location = new System.Drawing.Point(23, 19);
            this.gb_left.Name = "gb_left";
            this.gb_left.Size = new System.Drawing.Size(163, 173);
            this.gb_left.TabIndex = 0;
            this.gb_left.TabStop = false;
            this.gb_left.Tag = "";
            this.gb_left.Text = "Links";
            // 
            // tb_l_len
            // 
            this.tb_l_len.Location = new System.Drawing.Point(71, 141);
            this.tb_l_len.Name = "tb_l_len";
            this.tb_l_len.Size = new System.Drawing.Size(86, 20);
            this.tb_l_len.TabIndex = 7;
            this.tb_l_len.Tag = "";
            this.tb_l_len.Validating += new System.ComponentModel.CancelEventHandler(this.tb_l_len_Validating);
            // 
            // lbl_l_len_txt
            // 
            this.lbl_l_len_txt.AutoSize = true;
            this.lbl_l_len_txt.Location = new System.Drawing.Point(6, 144);
            this.lbl_l_len_txt.Name = "lbl_l_len_txt";
            this.lbl_l_len_txt.Size = new System.Drawing.Size(34, 13);
            this.lbl_l_len_txt.TabIndex = 6;
            this.lbl_l_len_txt.Tag = "";
            this.lbl_l_len_txt.Text = "Breite";
            // 
            // tb_l_thick
            // 
            this.tb_l_thick.Location = new System.Drawing.Point(71, 116);
            this.tb_l_thick.Name = "tb_l_thick";
            this.tb_l_thick.Size = new System.Drawing.Size(86, 20);
            this.tb_l_thick.TabIndex = 5;
            this.tb_l_thick.Tag = "";
            this.tb_l_thick.Validating += new System.ComponentModel.CancelEventHandler(this.tb_l_thick_Validating);
            // 
            // lbl_l_thick_txt
            // 
            this.lbl_l_thick_txt.AutoSize = true;
            this.lbl_l_thick_txt.Location = new System.Drawing.Point(6, 119);
            this.lbl_l_thick_txt.Name = "lbl_l_thick_txt";
            this.lbl_l_thick_txt.Size = new System.Drawing.Size(35, 13);
            this.lbl_l_thick_txt.TabIndex = 4;
            this.lbl_l_thick_txt.Tag = "";
            this.lbl_l_thick_txt.Text = "Dicke";
            // 
            // radio_l_ofast
            // 
            this.radio_l_ofast.AutoSize = true;
            this.radio_l_ofast.Location = new System.Drawing.Point(6, 88);
            this.radio_l_ofast.Name = "radio_l_ofast";
            this.radio_l_ofast.Size = new System.Drawing.Size(102, 17);
            this.radio_l_ofast.TabIndex = 3;
            this.radio_l_ofast.TabStop = true;
            this.radio_l_ofast.Tag = "";
            this.radio_l_ofast.Text = "Anschlag außen";
            this.radio_l_ofast.UseVisualStyleBackColor = true;
            this.radio_l_ofast.Click += new System.EventHandler(this.radio_l_ofast_Click);
            // 
            // radio_l_ifast
            // 
            this.radio_l_ifast.AutoSize = true;
            this.radio_l_ifast.Location = new System.Drawing.Point(6, 65);
            this.radio_l_ifast.Name = "radio_l_ifast";
            this.radio_l_ifast.Size = new System.Drawing.Size(98, 17);
            this.radio_l_ifast.TabIndex = 2;
            this.radio_l_ifast.TabStop = true;
            this.radio_l_ifast.Tag = "";
            this.radio_l_ifast.Text = "Anschlag innen";
            this.radio_l_ifast.UseVisualStyleBackColor = true;
            this.radio_l_ifast.Click += new System.EventHandler(this.radio_l_ifast_Click);
            // 
            // radio_l_close
            // 
            this.radio_l_close.AutoSize = true;
            this.radio_l_close.Location = new System.Drawing.Point(6, 42);
            this.radio_l_close.Name = "radio_l_close";
            this.radio_l_close.Size = new System.Drawing.Size(86, 17);
            this.radio_l_close.TabIndex = 1;
            this.radio_l_close.TabStop = true;
            this.radio_l_close.Tag = "";
            this.radio_l_close.Text = "Geschlossen";
            this.radio_l_close.UseVisualStyleBackColor = true;
            this.radio_l_close.Click += new System.EventHandler(this.radio_l_close_Click);
            // 
            // radio_l_open
            // 
            this.radio_l_open.AutoSize = true;
            this.radio_l_open.Location = new System.Drawing.Point(6, 19);
            this.radio_l_open.Name = "radio_l_open";
            this.radio_l_open.Size = new System.Drawing.Size(51, 17);
            this.radio_l_open.TabIndex = 0;
            this.radio_l_open.TabStop = true;
            this.radio_l_open.Tag = "";
            this.radio_l_open.Text = "Offen";
            this.radio_l_open.UseVisualStyleBackColor = true;
            this.radio_l_open.Click += new System.EventHandler(this.radio_l_open_Click);
            // 
            // tab_corner
            // 
            this.tab_corner.Controls.Add(this.athFlowLayoutForPopup1);
            this.tab_corner.Location = new System.Drawing.Point(4, 22);
            this.tab_corner.Name = "tab_corner";
            this.tab_corner.Padding = new System.Windows.Forms.Padding(3);
            this.tab_corner.Size = new System.Drawing.Size(379, 401);
            this.tab_corner.TabIndex = 2;
            this.tab_corner.Tag = "tab_corner";
            this.tab_corner.Text = "Eckstoß";
            this.tab_corner.UseVisualStyleBackColor = true;
            // 
            // athFlowLayoutForPopup1
            // 
            this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup2);
            this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup1);
            this.athFlowLayoutForPopup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.athFlowLayoutForPopup1.Location = new System.Drawing.Point(6, 6);
            this.athFlowLayoutForPopup1.Name = "athFlowLayoutForPopup1";
            this.athFlowLayoutForPopup1.Size = new System.Drawing.Size(367, 578);
            this.athFlowLayoutForPopup1.TabIndex = 0;
            // 
            // athModalPopup2
            // 
            this.athModalPopup2.AutoSize = true;
            this.athModalPopup2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athModalPopup2.BackColor = System.Drawing.Color.Transparent;
            // 
            // athModalPopup2.InternalButton
            // 
            this.athModalPopup2.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athModalPopup2.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.athModalPopup2.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.athModalPopup2.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.athModalPopup2.InternalButton.Name = "InternalButton";
            this.athModalPopup2.InternalButton.Size = new System.Drawing.Size(354, 23);
            this.athModalPopup2.InternalButton.TabIndex = 0;
            this.athModalPopup2.InternalButton.Tag = "btn_is_shell";
            this.athModalPopup2.InternalButton.Text = "Schale";
            this.athModalPopup2.InternalButton.UseVisualStyleBackColor = true;
            this.athModalPopup2.InternalButton.Click += new System.EventHandler(this.athModalPopup2_InternalButton_Click);
            // 
            // athModalPopup2.InternalGroupBox
            // 
            this.athModalPopup2.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.chk_is_turn);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.radio_shell3);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.radio_shell2);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.radio_shell1);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.radio_shell0);
            this.athModalPopup2.InternalGroupBox.Controls.Add(this.lb_bt_lst2);
            this.athModalPopup2.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.athModalPopup2.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.athModalPopup2.InternalGroupBox.Name = "InternalGroupBox";
            this.athModalPopup2.InternalGroupBox.Size = new System.Drawing.Size(354, 254);
            this.athModalPopup2.InternalGroupBox.TabIndex = 1;
            this.athModalPopup2.InternalGroupBox.TabStop = false;
            this.athModalPopup2.InternalGroupBox.Tag = "gb_shell2";
            this.athModalPopup2.InternalGroupBox.Text = "Schale";
            this.athModalPopup2.InternalGroupBox.Visible = false;
            this.athModalPopup2.Location = new System.Drawing.Point(3, 3);
            this.athModalPopup2.Name = "athModalPopup2";
            this.athModalPopup2.Size = new System.Drawing.Size(361, 283);
            this.athModalPopup2.TabIndex = 1;
            // 
            // chk_is_turn
            // 
            this.chk_is_turn.AutoSize = true;
            this.chk_is_turn.Location = new System.Drawing.Point(13, 224);
            this.chk_is_turn.Name = "chk_is_turn";
            this.chk_is_turn.Size = new System.Drawing.Size(80, 17);
            this.chk_is_turn.TabIndex = 5;
            this.chk_is_turn.Tag = "";
            this.chk_is_turn.Text = "Wechselnd";
            this.chk_is_turn.UseVisualStyleBackColor = true;
            this.chk_is_turn.CheckedChanged += new System.EventHandler(this.chk_is_turn_CheckedChanged);
            // 
            // radio_shell3
            // 
            this.radio_shell3.AutoSize = true;
            this.radio_shell3.Location = new System.Drawing.Point(13, 188);
            this.radio_shell3.Name = "radio_shell3";
            this.radio_shell3.Size = new System.Drawing.Size(66, 17);
            this.radio_shell3.TabIndex = 4;
            this.radio_shell3.TabStop = true;
            this.radio_shell3.Tag = "";
            this.radio_shell3.Text = "Gehrung";
            this.radio_shell3.UseVisualStyleBackColor = true;
            this.radio_shell3.Click += new System.EventHandler(this.radio_shell3_Click);
            // 
            // radio_shell2
            // 
            this.radio_shell2.AutoSize = true;
            this.radio_shell2.Location = new System.Drawing.Point(13, 165);
            this.radio_shell2.Name = "radio_shell2";
            this.radio_shell2.Size = new System.Drawing.Size(47, 17);
            this.radio_shell2.TabIndex = 3;
            this.radio_shell2.TabStop = true;
            this.radio_shell2.Tag = "";
            this.radio_shell2.Text = "Stoß";
            this.radio_shell2.UseVisualStyleBackColor = true;
            this.radio_shell2.Click += new System.EventHandler(this.radio_shell2_Click);
            // 
            // radio_shell1
            // 
            this.radio_shell1.AutoSize = true;
            this.radio_shell1.Location = new System.Drawing.Point(13, 142);
            this.radio_shell1.Name = "radio_shell1";
            this.radio_shell1.Size = new System.Drawing.Size(89, 17);
            this.radio_shell1.TabIndex = 2;
            this.radio_shell1.TabStop = true;
            this.radio_shell1.Tag = "";
            this.radio_shell1.Text = "Durchlaufend";
            this.radio_shell1.UseVisualStyleBackColor = true;
            this.radio_shell1.Click += new System.EventHandler(this.radio_shell1_Click);
            // 
            // radio_shell0
            // 
            this.radio_shell0.AutoSize = true;
            this.radio_shell0.Location = new System.Drawing.Point(13, 119);
            this.radio_shell0.Name = "radio_shell0";
            this.radio_shell0.Size = new System.Drawing.Size(112, 17);
            this.radio_shell0.TabIndex = 1;
            this.radio_shell0.TabStop = true;
            this.radio_shell0.Tag = "";
            this.radio_shell0.Text = "Keine Begrenzung";
            this.radio_shell0.UseVisualStyleBackColor = true;
            this.radio_shell0.Click += new System.EventHandler(this.radio_shell0_Click);
            // 
            // lb_bt_lst2
            // 
            this.lb_bt_lst2.FormattingEnabled = true;
            this.lb_bt_lst2.Location = new System.Drawing.Point(13, 18);
            this.lb_bt_lst2.Name = "lb_bt_lst2";
            this.lb_bt_lst2.Size = new System.Drawing.Size(329, 95);
            this.lb_bt_lst2.TabIndex = 0;
            this.lb_bt_lst2.Tag = "";
            this.lb_bt_lst2.SelectedIndexChanged += new System.EventHandler(this.lb_bt_lst2_SelectedIndexChanged);
            // 
            // athModalPopup1
            // 
            this.athModalPopup1.AutoSize = true;
            this.athModalPopup1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athModalPopup1.BackColor = System.Drawing.Color.Transparent;
            // 
            // athModalPopup1.InternalButton
            // 
            this.athModalPopup1.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athModalPopup1.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.athModalPopup1.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.athModalPopup1.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.athModalPopup1.InternalButton.Name = "InternalButton";
            this.athModalPopup1.InternalButton.Size = new System.Drawing.Size(354, 23);
            this.athModalPopup1.InternalButton.TabIndex = 0;
            this.athModalPopup1.InternalButton.Tag = "btn_is_segment";
            this.athModalPopup1.InternalButton.Text = "Segment";
            this.athModalPopup1.InternalButton.UseVisualStyleBackColor = true;
            this.athModalPopup1.InternalButton.Click += new System.EventHandler(this.athModalPopup1_InternalButton_Click);
            // 
            // athModalPopup1.InternalGroupBox
            // 
            this.athModalPopup1.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.athModalPopup1.InternalGroupBox.Controls.Add(this.chk_is_turn2);
            this.athModalPopup1.InternalGroupBox.Controls.Add(this.radio_join_2);
            this.athModalPopup1.InternalGroupBox.Controls.Add(this.radio_join_1);
            this.athModalPopup1.InternalGroupBox.Controls.Add(this.radio_join_0);
            this.athModalPopup1.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.athModalPopup1.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.athModalPopup1.InternalGroupBox.Name = "InternalGroupBox";
            this.athModalPopup1.InternalGroupBox.Size = new System.Drawing.Size(354, 133);
            this.athModalPopup1.InternalGroupBox.TabIndex = 1;
            this.athModalPopup1.InternalGroupBox.TabStop = false;
            this.athModalPopup1.InternalGroupBox.Visible = false;
            this.athModalPopup1.Location = new System.Drawing.Point(3, 292);
            this.athModalPopup1.Name = "athModalPopup1";
            this.athModalPopup1.Size = new System.Drawing.Size(361, 162);
            this.athModalPopup1.TabIndex = 0;
            // 
            // chk_is_turn2
            // 
            this.chk_is_turn2.AutoSize = true;
            this.chk_is_turn2.Location = new System.Drawing.Point(13, 99);
            this.chk_is_turn2.Name = "chk_is_turn2";
            this.chk_is_turn2.Size = new System.Drawing.Size(80, 17);
            this.chk_is_turn2.TabIndex = 3;
            this.chk_is_turn2.Tag = "";
            this.chk_is_turn2.Text = "Wechselnd";
            this.chk_is_turn2.UseVisualStyleBackColor = true;
            this.chk_is_turn2.CheckedChanged += new System.EventHandler(this.chk_is_turn2_CheckedChanged);
            // 
            // radio_join_2
            // 
            this.radio_join_2.AutoSize = true;
            this.radio_join_2.Location = new System.Drawing.Point(13, 63);
            this.radio_join_2.Name = "radio_join_2";
            this.radio_join_2.Size = new System.Drawing.Size(47, 17);
            this.radio_join_2.TabIndex = 2;
            this.radio_join_2.TabStop = true;
            this.radio_join_2.Tag = "";
            this.radio_join_2.Text = "Stoß";
            this.radio_join_2.UseVisualStyleBackColor = true;
            this.radio_join_2.Click += new System.EventHandler(this.radio_join_2_Click);
            // 
            // radio_join_1
            // 
            this.radio_join_1.AutoSize = true;
            this.radio_join_1.Location = new System.Drawing.Point(13, 40);
            this.radio_join_1.Name = "radio_join_1";
            this.radio_join_1.Size = new System.Drawing.Size(89, 17);
            this.radio_join_1.TabIndex = 1;
            this.radio_join_1.TabStop = true;
            this.radio_join_1.Tag = "";
            this.radio_join_1.Text = "Durchlaufend";
            this.radio_join_1.UseVisualStyleBackColor = true;
            this.radio_join_1.Click += new System.EventHandler(this.radio_join_1_Click);
            // 
            // radio_join_0
            // 
            this.radio_join_0.AutoSize = true;
            this.radio_join_0.Location = new System.Drawing.Point(13, 17);
            this.radio_join_0.Name = "radio_join_0";
            this.radio_join_0.Size = new System.Drawing.Size(112, 17);
            this.radio_join_0.TabIndex = 0;
            this.radio_join_0.TabStop = true;
            this.radio_join_0.Tag = "";
            this.radio_join_0.Text = "Keine Begrenzung";
            this.radio_join_0.UseVisualStyleBackColor = true;
            this.radio_join_0.Click += new System.EventHandler(this.radio_join_0_Click);
            // 
            // tab_admin
            // 
            this.tab_admin.Controls.Add(this.gb_prop);
            this.tab_admin.Controls.Add(this.btn_reset);
            this.tab_admin.Controls.Add(this.btn_object);
            this.tab_admin.Controls.Add(this.btn_save);
            this.tab_admin.Controls.Add(this.btn_restore);
            this.tab_admin.Location = new System.Drawing.Point(4, 22);
            this.tab_admin.Name = "tab_admin";
            this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
            this.tab_admin.Size = new System.Drawing.Size(379, 401);
            this.tab_admin.TabIndex = 3;
            this.tab_admin.Tag = "tab_admin";
            this.tab_admin.Text = "Verwaltung";
            this.tab_admin.UseVisualStyleBackColor = true;
            // 
            // gb_prop
            // 
            this.gb_prop.Controls.Add(this.btn_order);
            this.gb_prop.Controls.Add(this.lbl_folder);
            this.gb_prop.Controls.Add(this.lbl100);
            this.gb_prop.Controls.Add(this.btn_txtgen);
            this.gb_prop.Controls.Add(this.lbl_name);
            this.gb_prop.Controls.Add(this.lbl_Bezeichnung);
            this.gb_prop.Controls.Add(this.cb_wall_country);
            this.gb_prop.Controls.Add(this.lbl_prodsys);
            this.gb_prop.Controls.Add(this.btn_label_edit);
            this.gb_prop.Controls.Add(this.lbl_order);
            this.gb_prop.Controls.Add(this.tb_wall_label);
            this.gb_prop.Location = new System.Drawing.Point(15, 14);
            this.gb_prop.Name = "gb_prop";
            this.gb_prop.Size = new System.Drawing.Size(351, 206);
            this.gb_prop.TabIndex = 18;
            this.gb_prop.TabStop = false;
            this.gb_prop.Text = "Eigenschaften";
            // 
            // btn_order
            // 
            this.btn_order.Location = new System.Drawing.Point(27, 133);
            this.btn_order.Name = "btn_order";
            this.btn_order.Size = new System.Drawing.Size(100, 23);
            this.btn_order.TabIndex = 19;
            this.btn_order.Tag = "";
            this.btn_order.Text = "Artikel...";
            this.btn_order.UseVisualStyleBackColor = true;
            this.btn_order.Click += new System.EventHandler(this.btn_order_Click);
            // 
            // lbl_folder
            // 
            this.lbl_folder.AutoSize = true;
            this.lbl_folder.Location = new System.Drawing.Point(25, 51);
            this.lbl_folder.Name = "lbl_folder";
            this.lbl_folder.Size = new System.Drawing.Size(39, 13);
            this.lbl_folder.TabIndex = 18;
            this.lbl_folder.Tag = "";
            this.lbl_folder.Text = "Ordner";
            // 
            // lbl100
            // 
            this.lbl100.AutoSize = true;
            this.lbl100.Location = new System.Drawing.Point(24, 23);
            this.lbl100.Name = "lbl100";
            this.lbl100.Size = new System.Drawing.Size(35, 13);
            this.lbl100.TabIndex = 0;
            this.lbl100.Tag = "";
            this.lbl100.Text = "Name";
            // 
            // btn_txtgen
            // 
            this.btn_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_txtgen.Image = global::SolriNia.Properties.Resources.label_settings;
            this.btn_txtgen.Location = new System.Drawing.Point(305, 159);
            this.btn_txtgen.Margin = new System.Windows.Forms.Padding(1);
            this.btn_txtgen.Name = "btn_txtgen";
            this.btn_txtgen.Size = new System.Drawing.Size(40, 40);
            this.btn_txtgen.TabIndex = 2;
            this.btn_txtgen.Tag = "btn_txtgen";
            this.btn_txtgen.UseVisualStyleBackColor = true;
            this.btn_txtgen.Click += new System.EventHandler(this.btn_txtgen_Click);
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(133, 23);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(35, 13);
            this.lbl_name.TabIndex = 17;
            this.lbl_name.Tag = "";
            this.lbl_name.Text = "Name";
            // 
            // lbl_Bezeichnung
            // 
            this.lbl_Bezeichnung.AutoSize = true;
            this.lbl_Bezeichnung.Location = new System.Drawing.Point(24, 83);
            this.lbl_Bezeichnung.Name = "lbl_Bezeichnung";
            this.lbl_Bezeichnung.Size = new System.Drawing.Size(69, 13);
            this.lbl_Bezeichnung.TabIndex = 9;
            this.lbl_Bezeichnung.Tag = "";
            this.lbl_Bezeichnung.Text = "Bezeichnung";
            // 
            // cb_wall_country
            // 
            this.cb_wall_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_wall_country.FormattingEnabled = true;
            this.cb_wall_country.Location = new System.Drawing.Point(136, 80);
            this.cb_wall_country.Name = "cb_wall_country";
            this.cb_wall_country.Size = new System.Drawing.Size(167, 21);
            this.cb_wall_country.TabIndex = 10;
            this.cb_wall_country.Tag = "";
            this.cb_wall_country.SelectedIndexChanged += new System.EventHandler(this.cb_wall_country_SelectedIndexChanged);
            // 
            // lbl_prodsys
            // 
            this.lbl_prodsys.AutoSize = true;
            this.lbl_prodsys.Location = new System.Drawing.Point(133, 51);
            this.lbl_prodsys.Name = "lbl_prodsys";
            this.lbl_prodsys.Size = new System.Drawing.Size(43, 13);
            this.lbl_prodsys.TabIndex = 16;
            this.lbl_prodsys.Text = "prodsys";
            // 
            // btn_label_edit
            // 
            this.btn_label_edit.Location = new System.Drawing.Point(309, 80);
            this.btn_label_edit.Name = "btn_label_edit";
            this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_label_edit.TabIndex = 11;
            this.btn_label_edit.Tag = "";
            this.btn_label_edit.Text = "...";
            this.btn_label_edit.UseVisualStyleBackColor = true;
            this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
            // 
            // lbl_order
            // 
            this.lbl_order.AutoSize = true;
            this.lbl_order.Location = new System.Drawing.Point(134, 138);
            this.lbl_order.Name = "lbl_order";
            this.lbl_order.Size = new System.Drawing.Size(36, 13);
            this.lbl_order.TabIndex = 13;
            this.lbl_order.Tag = "";
            this.lbl_order.Text = "Artikel";
            this.lbl_order.Click += new System.EventHandler(this.lbl_order_Click);
            // 
            // tb_wall_label
            // 
            this.tb_wall_label.Location = new System.Drawing.Point(136, 109);
            this.tb_wall_label.Name = "tb_wall_label";
            this.tb_wall_label.Size = new System.Drawing.Size(209, 20);
            this.tb_wall_label.TabIndex = 12;
            this.tb_wall_label.Leave += new System.EventHandler(this.tb_wall_label_Leave);
            // 
            // btn_reset
            // 
            this.btn_reset.Location = new System.Drawing.Point(245, 344);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(121, 23);
            this.btn_reset.TabIndex = 8;
            this.btn_reset.Tag = "";
            this.btn_reset.Text = "Reset";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // btn_object
            // 
            this.btn_object.Location = new System.Drawing.Point(245, 315);
            this.btn_object.Name = "btn_object";
            this.btn_object.Size = new System.Drawing.Size(121, 23);
            this.btn_object.TabIndex = 7;
            this.btn_object.Tag = "";
            this.btn_object.Text = "Objekt";
            this.btn_object.UseVisualStyleBackColor = true;
            this.btn_object.Click += new System.EventHandler(this.btn_object_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(246, 286);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(121, 23);
            this.btn_save.TabIndex = 3;
            this.btn_save.Tag = "";
            this.btn_save.Text = "Speichern";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_restore
            // 
            this.btn_restore.Location = new System.Drawing.Point(246, 257);
            this.btn_restore.Name = "btn_restore";
            this.btn_restore.Size = new System.Drawing.Size(120, 23);
            this.btn_restore.TabIndex = 2;
            this.btn_restore.Tag = "";
            this.btn_restore.Text = "Holen";
            this.btn_restore.UseVisualStyleBackColor = true;
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            // 
            // gb_Eigenschaften2
            // 
            this.gb_Eigenschaften2.Controls.Add(this.tb_label);
            this.gb_Eigenschaften2.Controls.Add(this.cb_country);
            this.gb_Eigenschaften2.Location = new System.Drawing.Point(8, 262);
            this.gb_Eigenschaften2.Name = "gb_Eigenschaften2";
            this.gb_Eigenschaften2.Size = new System.Drawing.Size(322, 160);
            this.gb_Eigenschaften2.TabIndex = 14;
            this.gb_Eigenschaften2.TabStop = false;
            this.gb_Eigenschaften2.Tag = "gb_Eigenschaften2";
            this.gb_Eigenschaften2.Text = "Eigenschaften";
            // 
            // tb_label
            // 
            this.tb_label.Location = new System.Drawing.Point(107, 47);
            this.tb_label.Name = "tb_label";
            this.tb_label.Size = new System.Drawing.Size(209, 20);
            this.tb_label.TabIndex = 13;
            // 
            // cb_country
            // 
            this.cb_country.FormattingEnabled = true;
            this.cb_country.Location = new System.Drawing.Point(107, 18);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(167, 21);
            this.cb_country.TabIndex = 1;
            // 
            // pb_img
            // 
            this.pb_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_img.BackColor = System.Drawing.SystemColors.Control;
            this.pb_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.pb_img.Location = new System.Drawing.Point(12, 40);
            this.pb_img.MinimumSize = new System.Drawing.Size(374, 407);
            this.pb_img.Name = "pb_img";
            this.pb_img.Size = new System.Drawing.Size(374, 407);
            this.pb_img.TabIndex = 55;
            this.pb_img.TabStop = false;
            // 
            // gb_construction
            // 
            this.gb_construction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_construction.Controls.Add(this.radio_poly);
            this.gb_construction.Controls.Add(this.radio_nrm);
            this.gb_construction.Location = new System.Drawing.Point(12, 453);
            this.gb_construction.Name = "gb_construction";
            this.gb_construction.Size = new System.Drawing.Size(765, 49);
            this.gb_construction.TabIndex = 3;
            this.gb_construction.TabStop = false;
            this.gb_construction.Tag = "";
            this.gb_construction.Text = "Konstruktion";
            // 
            // radio_poly
            // 
            this.radio_poly.AutoSize = true;
            this.radio_poly.Location = new System.Drawing.Point(383, 18);
            this.radio_poly.Name = "radio_poly";
            this.radio_poly.Size = new System.Drawing.Size(78, 17);
            this.radio_poly.TabIndex = 1;
            this.radio_poly.TabStop = true;
            this.radio_poly.Text = "Objektwahl";
            this.radio_poly.UseVisualStyleBackColor = true;
            this.radio_poly.CheckedChanged += new System.EventHandler(this.radio_poly_CheckedChanged);
            // 
            // radio_nrm
            // 
            this.radio_nrm.AutoSize = true;
            this.radio_nrm.Location = new System.Drawing.Point(154, 18);
            this.radio_nrm.Name = "radio_nrm";
            this.radio_nrm.Size = new System.Drawing.Size(58, 17);
            this.radio_nrm.TabIndex = 0;
            this.radio_nrm.TabStop = true;
            this.radio_nrm.Text = "Normal";
            this.radio_nrm.UseVisualStyleBackColor = true;
            this.radio_nrm.CheckedChanged += new System.EventHandler(this.radio_nrm_CheckedChanged);
            // 
            // obj_label
            // 
            this.obj_label.BackColor = System.Drawing.SystemColors.Control;
            this.obj_label.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.obj_label.Location = new System.Drawing.Point(90, 17);
            this.obj_label.Name = "obj_label";
            this.obj_label.ReadOnly = true;
            this.obj_label.Size = new System.Drawing.Size(296, 13);
            this.obj_label.TabIndex = 57;
            this.obj_label.Text = "obj_label";
            // 
            // athFavoritCtrl1
            // 
            this.athFavoritCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athFavoritCtrl1.Location = new System.Drawing.Point(12, 6);
            this.athFavoritCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.athFavoritCtrl1.Name = "athFavoritCtrl1";
            this.athFavoritCtrl1.ObjType = "WALL";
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
            this.athFavoritCtrl1.TabIndex = 56;
            // 
            // WallDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 538);
            this.Controls.Add(this.obj_label);
            this.Controls.Add(this.athFavoritCtrl1);
            this.Controls.Add(this.pb_img);
            this.Controls.Add(this.TabCtrl);
            this.Controls.Add(this.gb_construction);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 576);
            this.Name = "WallDlg";
            this.Text = "AthWallDlg";
            this.Controls.SetChildIndex(this.gb_construction, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.pb_img, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.athFavoritCtrl1, 0);
            this.Controls.SetChildIndex(this.obj_label, 0);
            this.panel4.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.tab_shell.ResumeLayout(false);
            this.gb_thick.ResumeLayout(false);
            this.gb_thick.PerformLayout();
            this.gb_properties2.ResumeLayout(false);
            this.gb_properties2.PerformLayout();
            this.gb_shell.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.gb_properties.ResumeLayout(false);
            this.gb_properties.PerformLayout();
            this.tab_border.ResumeLayout(false);
            this.gb_right.ResumeLayout(false);
            this.gb_right.PerformLayout();
            this.gb_left.ResumeLayout(false);
            this.gb_left.PerformLayout();
            this.tab_corner.ResumeLayout(false);
            this.athFlowLayoutForPopup1.ResumeLayout(false);
            this.athFlowLayoutForPopup1.PerformLayout();
            this.athModalPopup2.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup2.InternalGroupBox.PerformLayout();
            this.athModalPopup2.ResumeLayout(false);
            this.athModalPopup1.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup1.InternalGroupBox.PerformLayout();
            this.athModalPopup1.ResumeLayout(false);
            this.tab_admin.ResumeLayout(false);
            this.gb_prop.ResumeLayout(false);
            this.gb_prop.PerformLayout();
            this.gb_Eigenschaften2.ResumeLayout(false);
            this.gb_Eigenschaften2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_img)).EndInit();
            this.gb_construction.ResumeLayout(false);
            this.gb_construction.PerformLayout();
            this.athFavoritCtrl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage tab_shell;
        private System.Windows.Forms.TabPage tab_border;
        private System.Windows.Forms.TabPage tab_corner;
        private System.Windows.Forms.TabPage tab_admin;
        private System.Windows.Forms.GroupBox gb_properties;
        private System.Windows.Forms.GroupBox gb_properties2;
        private System.Windows.Forms.GroupBox gb_shell;
        private System.Windows.Forms.ComboBox cb_source;
        private System.Windows.Forms.ListBox lb_bt_lst;
        private System.Windows.Forms.RadioButton radio_is_symbol;
        private System.Windows.Forms.RadioButton radio_is_line;
        private System.Windows.Forms.Button btn_edit;
        private SolriNia.Controls.cplTextBox tb_thick;
        private System.Windows.Forms.Label lbl_mat;
        private System.Windows.Forms.Button btn_mat_edit;
        private System.Windows.Forms.GroupBox gb_thick;
        private System.Windows.Forms.CheckBox chk_is_thick;
        private System.Windows.Forms.GroupBox gb_left;
        private System.Windows.Forms.RadioButton radio_l_ofast;
        private System.Windows.Forms.RadioButton radio_l_ifast;
        private System.Windows.Forms.RadioButton radio_l_close;
        private System.Windows.Forms.RadioButton radio_l_open;
        private System.Windows.Forms.GroupBox gb_right;
        private SolriNia.Controls.cplTextBox tb_r_len;
        private System.Windows.Forms.Label lbl_r_len_txt;
        private SolriNia.Controls.cplTextBox tb_r_thick;
        private System.Windows.Forms.Label lbl_r_thick_txt;
        private System.Windows.Forms.RadioButton radio_r_ofast;
        private System.Windows.Forms.RadioButton radio_r_ifast;
        private System.Windows.Forms.RadioButton radio_r_close;
        private System.Windows.Forms.RadioButton radio_r_open;
        private System.Windows.Forms.Label lbl_l_len_txt;
        private SolriNia.Controls.cplTextBox tb_l_thick;
        private System.Windows.Forms.Label lbl_l_thick_txt;
        private SolriNia.Controls.CplFlowLayoutForPopup athFlowLayoutForPopup1;
        private SolriNia.Controls.CplModalPopup athModalPopup2;
        private SolriNia.Controls.CplModalPopup athModalPopup1;
        private System.Windows.Forms.ListBox lb_bt_lst2;
        private System.Windows.Forms.CheckBox chk_is_turn;
        private System.Windows.Forms.RadioButton radio_shell3;
        private System.Windows.Forms.RadioButton radio_shell2;
        private System.Windows.Forms.RadioButton radio_shell1;
        private System.Windows.Forms.RadioButton radio_shell0;
        private System.Windows.Forms.CheckBox chk_is_turn2;
        private System.Windows.Forms.RadioButton radio_join_2;
        private System.Windows.Forms.RadioButton radio_join_1;
        private System.Windows.Forms.RadioButton radio_join_0;
        private System.Windows.Forms.GroupBox gb_Eigenschaften2;
        private System.Windows.Forms.TextBox tb_label;
        private System.Windows.Forms.ComboBox cb_country;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.Label lbl100;
        private System.Windows.Forms.Button btn_object;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_restore;
        private SolriNia.Controls.cplTextBox tb_l_len;
        private SolriNia.Controls.cplTextBox tb_len;
        private SolriNia.Controls.CplProdSysLabel lbl_prodsys;
        private SolriNia.Controls.CplLabelTextBox tb_wall_label;
        private System.Windows.Forms.Label lbl_order;
        private SolriNia.Controls.CplLabelEditButton btn_label_edit;
        private SolriNia.Controls.CplCountryComboBox cb_wall_country;
        private System.Windows.Forms.Label lbl_Bezeichnung;
        private SolriNia.Controls.cplTextBox tb_chamfer;
        private System.Windows.Forms.CheckBox chk_is_chamfer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem hinzuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entfToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem nachObenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nachuntenToolStripMenuItem;
        private System.Windows.Forms.Button btn_len;
        private SolriNia.Controls.CplDisplayImage pb_img;
        private System.Windows.Forms.Button btn_thick;
        private System.Windows.Forms.GroupBox gb_construction;
        private System.Windows.Forms.RadioButton radio_poly;
        private System.Windows.Forms.RadioButton radio_nrm;
        private SolriNia.Controls.CplTxtgenButton btn_txtgen;
        private System.Windows.Forms.ToolStripMenuItem einfügenUnterZeileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem einfügenAmEndeToolStripMenuItem;
        private SolriNia.Controls.CplNameLabel lbl_name;
        private System.Windows.Forms.GroupBox gb_prop;
        private System.Windows.Forms.Label lbl_folder;
        private SolriNia.Controls.CplScrollLabel obj_label;
        private SolriNia.Controls.AthFavoritCtrl athFavoritCtrl1;
        private System.Windows.Forms.Button btn_order;
    }
}
