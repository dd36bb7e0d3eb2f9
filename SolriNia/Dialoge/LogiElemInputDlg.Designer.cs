namespace SolriNia.Dialoge
{
    partial class LogiElemInputDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogiElemInputDlg));
            this.dp_img = new SolriNia.Controls.CplDisplayImage();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_main = new System.Windows.Forms.TabPage();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.lot_label_lbl = new System.Windows.Forms.Label();
            this.project_label_lbl = new System.Windows.Forms.Label();
            this.personincharge_lbl = new System.Windows.Forms.Label();
            this.lot_lbl = new System.Windows.Forms.Label();
            this.offer_lbl = new System.Windows.Forms.Label();
            this.project_lbl = new System.Windows.Forms.Label();
            this.project_edit_btn = new System.Windows.Forms.Button();
            this.personincharge_txt = new System.Windows.Forms.Label();
            this.lot_txt = new System.Windows.Forms.Label();
            this.offer_txt = new System.Windows.Forms.Label();
            this.project_txt = new System.Windows.Forms.Label();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.tb_position = new SolriNia.Controls.cplTextBox();
            this.lbl_position = new System.Windows.Forms.Label();
            this.tb_label = new SolriNia.Controls.CplLabelTextBox();
            this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
            this.cb_country = new SolriNia.Controls.CplCountryComboBox();
            this.lbl_label = new System.Windows.Forms.Label();
            this.btn_prototype = new System.Windows.Forms.Button();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.radio_3D = new System.Windows.Forms.RadioButton();
            this.radio_2D = new System.Windows.Forms.RadioButton();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.tb_de = new SolriNia.Controls.cplTextBox();
            this.chk_is_var = new System.Windows.Forms.CheckBox();
            this.btn_de_inp = new System.Windows.Forms.Button();
            this.radio_view1 = new System.Windows.Forms.RadioButton();
            this.radio_view0 = new System.Windows.Forms.RadioButton();
            this.tab_setting = new System.Windows.Forms.TabPage();
            this.athLogiElemSettingCtrl1 = new SolriNia.Controls.AthLogiElemSettingCtrl();
            this.btn_prev = new System.Windows.Forms.Button();
            this.btn_next = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).BeginInit();
            this.TabCtrl.SuspendLayout();
            this.tab_main.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb2.SuspendLayout();
            this.gb1.SuspendLayout();
            this.tab_setting.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(588, 513);
            this.panel4.TabIndex = 0;
            // 
            // dp_img
            // 
            this.dp_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dp_img.BackColor = System.Drawing.SystemColors.Control;
            this.dp_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.dp_img.Location = new System.Drawing.Point(12, 34);
            this.dp_img.MinimumSize = new System.Drawing.Size(385, 472);
            this.dp_img.Name = "dp_img";
            this.dp_img.Size = new System.Drawing.Size(385, 472);
            this.dp_img.TabIndex = 45;
            this.dp_img.TabStop = false;
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.tab_main);
            this.TabCtrl.Controls.Add(this.tab_setting);
            this.TabCtrl.Location = new System.Drawing.Point(406, 12);
            this.TabCtrl.MinimumSize = new System.Drawing.Size(413, 494);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(413, 494);
            this.TabCtrl.TabIndex = 3;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_main
            // 
            this.tab_main.Controls.Add(this.gb4);
            this.tab_main.Controls.Add(this.gb3);
            this.tab_main.Controls.Add(this.btn_prototype);
            this.tab_main.Controls.Add(this.gb2);
            this.tab_main.Controls.Add(this.gb1);
            this.tab_main.Location = new System.Drawing.Point(4, 22);
            this.tab_main.Name = "tab_main";
            this.tab_main.Padding = new System.Windows.Forms.Padding(3);
            this.tab_main.Size = new System.Drawing.Size(405, 468);
            this.tab_main.TabIndex = 0;
            this.tab_main.Text = "Eigenschaften";
            this.tab_main.UseVisualStyleBackColor = true;
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.lot_label_lbl);
            this.gb4.Controls.Add(this.project_label_lbl);
            this.gb4.Controls.Add(this.personincharge_lbl);
            this.gb4.Controls.Add(this.lot_lbl);
            this.gb4.Controls.Add(this.offer_lbl);
            this.gb4.Controls.Add(this.project_lbl);
            this.gb4.Controls.Add(this.project_edit_btn);
            this.gb4.Controls.Add(this.personincharge_txt);
            this.gb4.Controls.Add(this.lot_txt);
            this.gb4.Controls.Add(this.offer_txt);
            this.gb4.Controls.Add(this.project_txt);
            this.gb4.Location = new System.Drawing.Point(12, 277);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(387, 156);
            this.gb4.TabIndex = 3;
            this.gb4.TabStop = false;
            this.gb4.Text = "Projekt";
            // 
            // lot_label_lbl
            // 
            this.lot_label_lbl.AutoSize = true;
            this.lot_label_lbl.Location = new System.Drawing.Point(266, 74);
            this.lot_label_lbl.Name = "lot_label_lbl";
            this.lot_label_lbl.Size = new System.Drawing.Size(46, 13);
            this.lot_label_lbl.TabIndex = 7;
            this.lot_label_lbl.Tag = "";
            this.lot_label_lbl.Text = "lot_label";
            // 
            // project_label_lbl
            // 
            this.project_label_lbl.AutoSize = true;
            this.project_label_lbl.Location = new System.Drawing.Point(266, 22);
            this.project_label_lbl.Name = "project_label_lbl";
            this.project_label_lbl.Size = new System.Drawing.Size(67, 13);
            this.project_label_lbl.TabIndex = 2;
            this.project_label_lbl.Tag = "";
            this.project_label_lbl.Text = "project_label";
            // 
            // personincharge_lbl
            // 
            this.personincharge_lbl.AutoSize = true;
            this.personincharge_lbl.Location = new System.Drawing.Point(135, 100);
            this.personincharge_lbl.Name = "personincharge_lbl";
            this.personincharge_lbl.Size = new System.Drawing.Size(80, 13);
            this.personincharge_lbl.TabIndex = 9;
            this.personincharge_lbl.Tag = "";
            this.personincharge_lbl.Text = "personincharge";
            // 
            // lot_lbl
            // 
            this.lot_lbl.AutoSize = true;
            this.lot_lbl.Location = new System.Drawing.Point(135, 74);
            this.lot_lbl.Name = "lot_lbl";
            this.lot_lbl.Size = new System.Drawing.Size(18, 13);
            this.lot_lbl.TabIndex = 6;
            this.lot_lbl.Tag = "";
            this.lot_lbl.Text = "lot";
            // 
            // offer_lbl
            // 
            this.offer_lbl.AutoSize = true;
            this.offer_lbl.Location = new System.Drawing.Point(135, 48);
            this.offer_lbl.Name = "offer_lbl";
            this.offer_lbl.Size = new System.Drawing.Size(28, 13);
            this.offer_lbl.TabIndex = 4;
            this.offer_lbl.Tag = "";
            this.offer_lbl.Text = "offer";
            // 
            // project_lbl
            // 
            this.project_lbl.AutoSize = true;
            this.project_lbl.Location = new System.Drawing.Point(135, 22);
            this.project_lbl.Name = "project_lbl";
            this.project_lbl.Size = new System.Drawing.Size(39, 13);
            this.project_lbl.TabIndex = 1;
            this.project_lbl.Tag = "";
            this.project_lbl.Text = "project";
            // 
            // project_edit_btn
            // 
            this.project_edit_btn.Location = new System.Drawing.Point(269, 127);
            this.project_edit_btn.Name = "project_edit_btn";
            this.project_edit_btn.Size = new System.Drawing.Size(105, 23);
            this.project_edit_btn.TabIndex = 10;
            this.project_edit_btn.Tag = "";
            this.project_edit_btn.Text = "Projekt ...";
            this.project_edit_btn.UseVisualStyleBackColor = true;
            this.project_edit_btn.Click += new System.EventHandler(this.project_edit_btn_Click);
            // 
            // personincharge_txt
            // 
            this.personincharge_txt.AutoSize = true;
            this.personincharge_txt.Location = new System.Drawing.Point(10, 100);
            this.personincharge_txt.Name = "personincharge_txt";
            this.personincharge_txt.Size = new System.Drawing.Size(79, 13);
            this.personincharge_txt.TabIndex = 8;
            this.personincharge_txt.Tag = "";
            this.personincharge_txt.Text = "Sachbearbeiter";
            // 
            // lot_txt
            // 
            this.lot_txt.AutoSize = true;
            this.lot_txt.Location = new System.Drawing.Point(10, 74);
            this.lot_txt.Name = "lot_txt";
            this.lot_txt.Size = new System.Drawing.Size(79, 13);
            this.lot_txt.TabIndex = 5;
            this.lot_txt.Tag = "";
            this.lot_txt.Text = "Teilauftrag/Los";
            // 
            // offer_txt
            // 
            this.offer_txt.AutoSize = true;
            this.offer_txt.Location = new System.Drawing.Point(10, 48);
            this.offer_txt.Name = "offer_txt";
            this.offer_txt.Size = new System.Drawing.Size(47, 13);
            this.offer_txt.TabIndex = 3;
            this.offer_txt.Tag = "";
            this.offer_txt.Text = "Angebot";
            // 
            // project_txt
            // 
            this.project_txt.AutoSize = true;
            this.project_txt.Location = new System.Drawing.Point(10, 22);
            this.project_txt.Name = "project_txt";
            this.project_txt.Size = new System.Drawing.Size(41, 13);
            this.project_txt.TabIndex = 0;
            this.project_txt.Tag = "";
            this.project_txt.Text = "Auftrag";
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.tb_position);
            this.gb3.Controls.Add(this.lbl_position);
            this.gb3.Controls.Add(this.tb_label);
            this.gb3.Controls.Add(this.btn_label_edit);
            this.gb3.Controls.Add(this.cb_country);
            this.gb3.Controls.Add(this.lbl_label);
            this.gb3.Location = new System.Drawing.Point(12, 166);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(384, 105);
            this.gb3.TabIndex = 2;
            this.gb3.TabStop = false;
            this.gb3.Text = "Position";
            // 
            // tb_position
            // 
            this.tb_position.Location = new System.Drawing.Point(138, 17);
            this.tb_position.Name = "tb_position";
            this.tb_position.Size = new System.Drawing.Size(184, 20);
            this.tb_position.TabIndex = 1;
            this.tb_position.Validating += new System.ComponentModel.CancelEventHandler(this.tb_position_Validating);
            // 
            // lbl_position
            // 
            this.lbl_position.AutoSize = true;
            this.lbl_position.Location = new System.Drawing.Point(7, 20);
            this.lbl_position.Name = "lbl_position";
            this.lbl_position.Size = new System.Drawing.Size(86, 13);
            this.lbl_position.TabIndex = 0;
            this.lbl_position.Tag = "";
            this.lbl_position.Text = "Positionsnummer";
            // 
            // tb_label
            // 
            this.tb_label.Location = new System.Drawing.Point(138, 74);
            this.tb_label.Name = "tb_label";
            this.tb_label.Size = new System.Drawing.Size(184, 20);
            this.tb_label.TabIndex = 5;
            this.tb_label.Validating += new System.ComponentModel.CancelEventHandler(this.tb_label_Validating);
            // 
            // btn_label_edit
            // 
            this.btn_label_edit.Location = new System.Drawing.Point(342, 43);
            this.btn_label_edit.Name = "btn_label_edit";
            this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_label_edit.TabIndex = 4;
            this.btn_label_edit.Tag = "";
            this.btn_label_edit.Text = "...";
            this.btn_label_edit.UseVisualStyleBackColor = true;
            this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
            // 
            // cb_country
            // 
            this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_country.FormattingEnabled = true;
            this.cb_country.Location = new System.Drawing.Point(138, 44);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(142, 21);
            this.cb_country.TabIndex = 3;
            this.cb_country.Tag = "";
            this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
            // 
            // lbl_label
            // 
            this.lbl_label.AutoSize = true;
            this.lbl_label.Location = new System.Drawing.Point(7, 48);
            this.lbl_label.Name = "lbl_label";
            this.lbl_label.Size = new System.Drawing.Size(69, 13);
            this.lbl_label.TabIndex = 2;
            this.lbl_label.Tag = "";
            this.lbl_label.Text = "Bezeichnung";
            // 
            // btn_prototype
            // 
            this.btn_prototype.Location = new System.Drawing.Point(12, 439);
            this.btn_prototype.Name = "btn_prototype";
            this.btn_prototype.Size = new System.Drawing.Size(387, 23);
            this.btn_prototype.TabIndex = 4;
            this.btn_prototype.Text = "Prototyp <";
            this.btn_prototype.UseVisualStyleBackColor = true;
            this.btn_prototype.Click += new System.EventHandler(this.btn_prototype_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.radio_3D);
            this.gb2.Controls.Add(this.radio_2D);
            this.gb2.Location = new System.Drawing.Point(9, 110);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(387, 50);
            this.gb2.TabIndex = 1;
            this.gb2.TabStop = false;
            this.gb2.Text = "Erzeugen";
            // 
            // radio_3D
            // 
            this.radio_3D.AutoSize = true;
            this.radio_3D.Location = new System.Drawing.Point(195, 19);
            this.radio_3D.Name = "radio_3D";
            this.radio_3D.Size = new System.Drawing.Size(96, 17);
            this.radio_3D.TabIndex = 1;
            this.radio_3D.TabStop = true;
            this.radio_3D.Text = "Volumenkörper";
            this.radio_3D.UseVisualStyleBackColor = true;
            this.radio_3D.Click += new System.EventHandler(this.radio_3D_Click);
            // 
            // radio_2D
            // 
            this.radio_2D.AutoSize = true;
            this.radio_2D.Location = new System.Drawing.Point(13, 19);
            this.radio_2D.Name = "radio_2D";
            this.radio_2D.Size = new System.Drawing.Size(60, 17);
            this.radio_2D.TabIndex = 0;
            this.radio_2D.TabStop = true;
            this.radio_2D.Text = "Ansicht";
            this.radio_2D.UseVisualStyleBackColor = true;
            this.radio_2D.Click += new System.EventHandler(this.radio_2D_Click);
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.tb_de);
            this.gb1.Controls.Add(this.chk_is_var);
            this.gb1.Controls.Add(this.btn_de_inp);
            this.gb1.Controls.Add(this.radio_view1);
            this.gb1.Controls.Add(this.radio_view0);
            this.gb1.Location = new System.Drawing.Point(9, 6);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(387, 98);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "Kontur";
            // 
            // tb_de
            // 
            this.tb_de.Location = new System.Drawing.Point(200, 44);
            this.tb_de.Name = "tb_de";
            this.tb_de.Size = new System.Drawing.Size(85, 20);
            this.tb_de.TabIndex = 3;
            this.tb_de.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_de.Validating += new System.ComponentModel.CancelEventHandler(this.tb_de_Validating);
            // 
            // chk_is_var
            // 
            this.chk_is_var.AutoSize = true;
            this.chk_is_var.Location = new System.Drawing.Point(13, 71);
            this.chk_is_var.Name = "chk_is_var";
            this.chk_is_var.Size = new System.Drawing.Size(107, 17);
            this.chk_is_var.TabIndex = 4;
            this.chk_is_var.Text = "Einstand variabel";
            this.chk_is_var.UseVisualStyleBackColor = true;
            this.chk_is_var.CheckedChanged += new System.EventHandler(this.chk_is_var_CheckedChanged);
            // 
            // btn_de_inp
            // 
            this.btn_de_inp.Location = new System.Drawing.Point(13, 42);
            this.btn_de_inp.Name = "btn_de_inp";
            this.btn_de_inp.Size = new System.Drawing.Size(105, 23);
            this.btn_de_inp.TabIndex = 2;
            this.btn_de_inp.Text = "Einstand <";
            this.btn_de_inp.UseVisualStyleBackColor = true;
            this.btn_de_inp.Click += new System.EventHandler(this.btn_de_inp_Click);
            // 
            // radio_view1
            // 
            this.radio_view1.AutoSize = true;
            this.radio_view1.Location = new System.Drawing.Point(195, 19);
            this.radio_view1.Name = "radio_view1";
            this.radio_view1.Size = new System.Drawing.Size(90, 17);
            this.radio_view1.TabIndex = 1;
            this.radio_view1.TabStop = true;
            this.radio_view1.Text = "Außenansicht";
            this.radio_view1.UseVisualStyleBackColor = true;
            this.radio_view1.Click += new System.EventHandler(this.radio_view1_Click);
            // 
            // radio_view0
            // 
            this.radio_view0.AutoSize = true;
            this.radio_view0.Location = new System.Drawing.Point(13, 19);
            this.radio_view0.Name = "radio_view0";
            this.radio_view0.Size = new System.Drawing.Size(86, 17);
            this.radio_view0.TabIndex = 0;
            this.radio_view0.TabStop = true;
            this.radio_view0.Text = "Innenansicht";
            this.radio_view0.UseVisualStyleBackColor = true;
            this.radio_view0.Click += new System.EventHandler(this.radio_view0_Click);
            // 
            // tab_setting
            // 
            this.tab_setting.Controls.Add(this.athLogiElemSettingCtrl1);
            this.tab_setting.Location = new System.Drawing.Point(4, 22);
            this.tab_setting.Name = "tab_setting";
            this.tab_setting.Padding = new System.Windows.Forms.Padding(3);
            this.tab_setting.Size = new System.Drawing.Size(405, 468);
            this.tab_setting.TabIndex = 1;
            this.tab_setting.Text = "Einstellungen";
            this.tab_setting.UseVisualStyleBackColor = true;
            // 
            // athLogiElemSettingCtrl1
            // 
            this.athLogiElemSettingCtrl1.Location = new System.Drawing.Point(5, 3);
            this.athLogiElemSettingCtrl1.Name = "athLogiElemSettingCtrl1";
            this.athLogiElemSettingCtrl1.Size = new System.Drawing.Size(399, 397);
            this.athLogiElemSettingCtrl1.TabIndex = 0;
            // 
            // btn_prev
            // 
            this.btn_prev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_prev.Location = new System.Drawing.Point(151, 512);
            this.btn_prev.Name = "btn_prev";
            this.btn_prev.Size = new System.Drawing.Size(40, 23);
            this.btn_prev.TabIndex = 1;
            this.btn_prev.Text = "<-";
            this.btn_prev.UseVisualStyleBackColor = true;
            this.btn_prev.Click += new System.EventHandler(this.btn_prev_Click);
            // 
            // btn_next
            // 
            this.btn_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_next.Location = new System.Drawing.Point(207, 512);
            this.btn_next.Name = "btn_next";
            this.btn_next.Size = new System.Drawing.Size(40, 23);
            this.btn_next.TabIndex = 2;
            this.btn_next.Text = "->";
            this.btn_next.UseVisualStyleBackColor = true;
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // LogiElemInputDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 545);
            this.Controls.Add(this.btn_next);
            this.Controls.Add(this.btn_prev);
            this.Controls.Add(this.TabCtrl);
            this.Controls.Add(this.dp_img);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(841, 583);
            this.Name = "LogiElemInputDlg";
            this.Text = "LogiKal-Element";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.dp_img, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.btn_prev, 0);
            this.Controls.SetChildIndex(this.btn_next, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).EndInit();
            this.TabCtrl.ResumeLayout(false);
            this.tab_main.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.tab_setting.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SolriNia.Controls.CplDisplayImage dp_img;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage tab_main;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.RadioButton radio_view1;
        private System.Windows.Forms.RadioButton radio_view0;
        private System.Windows.Forms.TabPage tab_setting;
        private SolriNia.Controls.cplTextBox tb_de;
        private System.Windows.Forms.CheckBox chk_is_var;
        private System.Windows.Forms.Button btn_de_inp;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.RadioButton radio_3D;
        private System.Windows.Forms.RadioButton radio_2D;
        private System.Windows.Forms.Button btn_prev;
        private System.Windows.Forms.Button btn_next;
        private System.Windows.Forms.Button btn_prototype;
        private SolriNia.Controls.AthLogiElemSettingCtrl athLogiElemSettingCtrl1;
        private System.Windows.Forms.GroupBox gb3;
        private SolriNia.Controls.cplTextBox tb_position;
        private System.Windows.Forms.Label lbl_position;
        private SolriNia.Controls.CplLabelEditButton btn_label_edit;
        private SolriNia.Controls.CplCountryComboBox cb_country;
        private System.Windows.Forms.Label lbl_label;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.Label project_label_lbl;
        private System.Windows.Forms.Label personincharge_lbl;
        private System.Windows.Forms.Label lot_lbl;
        private System.Windows.Forms.Label offer_lbl;
        private System.Windows.Forms.Label project_lbl;
        private System.Windows.Forms.Button project_edit_btn;
        private System.Windows.Forms.Label personincharge_txt;
        private System.Windows.Forms.Label lot_txt;
        private System.Windows.Forms.Label offer_txt;
        private System.Windows.Forms.Label project_txt;
        private System.Windows.Forms.Label lot_label_lbl;
        private SolriNia.Controls.CplLabelTextBox tb_label;
    }
}
