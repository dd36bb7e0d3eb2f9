using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    partial class ShellDlg
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShellDlg));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_shell = new System.Windows.Forms.TabPage();
            this.gb_chamfer = new System.Windows.Forms.GroupBox();
            this.tb_chamfer = new SolriNia.Controls.cplTextBox();
            this.chk_is_chamfer = new System.Windows.Forms.CheckBox();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.lbl_order_def = new System.Windows.Forms.Button();
            this.lbl_order = new System.Windows.Forms.Label();
            this.tb_thick = new SolriNia.Controls.cplTextBox();
            this.lbl_thick = new System.Windows.Forms.Label();
            this.lbl_mat = new System.Windows.Forms.Label();
            this.btn_mat_edit = new System.Windows.Forms.Button();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.gb_prop = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_order2 = new System.Windows.Forms.Label();
            this.lbl100 = new System.Windows.Forms.Label();
            this.lbl_folder = new System.Windows.Forms.Label();
            this.lbl_Bezeichnung = new System.Windows.Forms.Label();
            this.lbl_name = new SolriNia.Controls.CplNameLabel();
            this.cb_country = new SolriNia.Controls.CplCountryComboBox();
            this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
            this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
            this.tb_label = new SolriNia.Controls.CplLabelTextBox();
            this.btn_reset = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_restore = new System.Windows.Forms.Button();
            this.gb_darstellung = new System.Windows.Forms.GroupBox();
            this.chk_is_thick = new System.Windows.Forms.CheckBox();
            this.chk_is_hatch = new System.Windows.Forms.CheckBox();
            this.btn_hatch = new SolriNia.Controls.CplHatchButton();
            this.btn_txtgen = new SolriNia.Controls.CplTxtgenButton();
            this.btn_layer = new SolriNia.Controls.CplLayerButton();
            this.bgr_label = new System.Windows.Forms.Label();
            this.pb_img = new SolriNia.Controls.CplDisplayImage();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tab_shell.SuspendLayout();
            this.gb_chamfer.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tab_admin.SuspendLayout();
            this.gb_prop.SuspendLayout();
            this.gb_darstellung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_img)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(497, 489);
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
            this.TabCtrl.Controls.Add(this.tab_shell);
            this.TabCtrl.Controls.Add(this.tab_admin);
            this.TabCtrl.Location = new System.Drawing.Point(376, 15);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(351, 471);
            this.TabCtrl.TabIndex = 2;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_shell
            // 
            this.tab_shell.Controls.Add(this.gb_chamfer);
            this.tab_shell.Controls.Add(this.gb_properties);
            this.tab_shell.Location = new System.Drawing.Point(4, 22);
            this.tab_shell.Name = "tab_shell";
            this.tab_shell.Padding = new System.Windows.Forms.Padding(3);
            this.tab_shell.Size = new System.Drawing.Size(343, 445);
            this.tab_shell.TabIndex = 0;
            this.tab_shell.Tag = "tab_shell";
            this.tab_shell.Text = "Schalen";
            this.tab_shell.UseVisualStyleBackColor = true;
            // 
            // gb_chamfer
            // 
            this.gb_chamfer.Controls.Add(this.tb_chamfer);
            this.gb_chamfer.Controls.Add(this.chk_is_chamfer);
            this.gb_chamfer.Location = new System.Drawing.Point(6, 133);
            this.gb_chamfer.Name = "gb_chamfer";
            this.gb_chamfer.Size = new System.Drawing.Size(328, 51);
            this.gb_chamfer.TabIndex = 1;
            this.gb_chamfer.TabStop = false;
            this.gb_chamfer.Tag = "";
            this.gb_chamfer.Text = "Fase";
            // 
            // tb_chamfer
            // 
            this.tb_chamfer.Location = new System.Drawing.Point(188, 16);
            this.tb_chamfer.Name = "tb_chamfer";
            this.tb_chamfer.Size = new System.Drawing.Size(86, 20);
            this.tb_chamfer.TabIndex = 1;
            this.tb_chamfer.Tag = "";
            this.tb_chamfer.Validating += new System.ComponentModel.CancelEventHandler(this.tb_chamfer_Validating);
            // 
            // chk_is_chamfer
            // 
            this.chk_is_chamfer.AutoSize = true;
            this.chk_is_chamfer.Location = new System.Drawing.Point(9, 19);
            this.chk_is_chamfer.Name = "chk_is_chamfer";
            this.chk_is_chamfer.Size = new System.Drawing.Size(15, 14);
            this.chk_is_chamfer.TabIndex = 0;
            this.chk_is_chamfer.Tag = "";
            this.chk_is_chamfer.UseVisualStyleBackColor = true;
            this.chk_is_chamfer.CheckedChanged += new System.EventHandler(this.chk_is_chamfer_CheckedChanged);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.lbl_order_def);
            this.gb_properties.Controls.Add(this.lbl_order);
            this.gb_properties.Controls.Add(this.tb_thick);
            this.gb_properties.Controls.Add(this.lbl_thick);
            this.gb_properties.Controls.Add(this.lbl_mat);
            this.gb_properties.Controls.Add(this.btn_mat_edit);
            this.gb_properties.Location = new System.Drawing.Point(6, 14);
            this.gb_properties.Name = "gb_properties";
            this.gb_properties.Size = new System.Drawing.Size(328, 113);
            this.gb_properties.TabIndex = 0;
            this.gb_properties.TabStop = false;
            this.gb_properties.Tag = "";
            this.gb_properties.Text = "Eigenschaften";
            // 
            // lbl_order_def
            // 
            this.lbl_order_def.Location = new System.Drawing.Point(6, 78);
            this.lbl_order_def.Name = "lbl_order_def";
            this.lbl_order_def.Size = new System.Drawing.Size(155, 23);
            this.lbl_order_def.TabIndex = 4;
            this.lbl_order_def.Tag = "";
            this.lbl_order_def.Text = "Artikel...";
            this.lbl_order_def.UseVisualStyleBackColor = true;
            this.lbl_order_def.Click += new System.EventHandler(this.lbl_order_def_Click);
            // 
            // lbl_order
            // 
            this.lbl_order.AutoSize = true;
            this.lbl_order.Location = new System.Drawing.Point(192, 83);
            this.lbl_order.Name = "lbl_order";
            this.lbl_order.Size = new System.Drawing.Size(28, 13);
            this.lbl_order.TabIndex = 5;
            this.lbl_order.Tag = "";
            this.lbl_order.Text = "XXX";
            // 
            // tb_thick
            // 
            this.tb_thick.Location = new System.Drawing.Point(188, 22);
            this.tb_thick.Name = "tb_thick";
            this.tb_thick.Size = new System.Drawing.Size(86, 20);
            this.tb_thick.TabIndex = 1;
            this.tb_thick.Validating += new System.ComponentModel.CancelEventHandler(this.tb_thick_Validating);
            // 
            // lbl_thick
            // 
            this.lbl_thick.AutoSize = true;
            this.lbl_thick.Location = new System.Drawing.Point(6, 25);
            this.lbl_thick.Name = "lbl_thick";
            this.lbl_thick.Size = new System.Drawing.Size(35, 13);
            this.lbl_thick.TabIndex = 0;
            this.lbl_thick.Tag = "";
            this.lbl_thick.Text = "Dicke";
            // 
            // lbl_mat
            // 
            this.lbl_mat.AutoSize = true;
            this.lbl_mat.Location = new System.Drawing.Point(192, 54);
            this.lbl_mat.Name = "lbl_mat";
            this.lbl_mat.Size = new System.Drawing.Size(51, 13);
            this.lbl_mat.TabIndex = 3;
            this.lbl_mat.Text = "SYSTEM";
            // 
            // btn_mat_edit
            // 
            this.btn_mat_edit.Location = new System.Drawing.Point(6, 49);
            this.btn_mat_edit.Name = "btn_mat_edit";
            this.btn_mat_edit.Size = new System.Drawing.Size(155, 23);
            this.btn_mat_edit.TabIndex = 2;
            this.btn_mat_edit.Tag = "";
            this.btn_mat_edit.Text = "Material...";
            this.btn_mat_edit.UseVisualStyleBackColor = true;
            this.btn_mat_edit.Click += new System.EventHandler(this.btn_mat_edit_Click);
            // 
            // tab_admin
            // 
            this.tab_admin.Controls.Add(this.gb_prop);
            this.tab_admin.Controls.Add(this.btn_reset);
            this.tab_admin.Controls.Add(this.btn_save);
            this.tab_admin.Controls.Add(this.btn_restore);
            this.tab_admin.Location = new System.Drawing.Point(4, 22);
            this.tab_admin.Name = "tab_admin";
            this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
            this.tab_admin.Size = new System.Drawing.Size(343, 445);
            this.tab_admin.TabIndex = 1;
            this.tab_admin.Tag = "tab_admin";
            this.tab_admin.Text = "Verwaltung";
            this.tab_admin.UseVisualStyleBackColor = true;
            // 
            // gb_prop
            // 
            this.gb_prop.Controls.Add(this.label1);
            this.gb_prop.Controls.Add(this.lbl_order2);
            this.gb_prop.Controls.Add(this.lbl100);
            this.gb_prop.Controls.Add(this.lbl_folder);
            this.gb_prop.Controls.Add(this.lbl_Bezeichnung);
            this.gb_prop.Controls.Add(this.lbl_name);
            this.gb_prop.Controls.Add(this.cb_country);
            this.gb_prop.Controls.Add(this.btn_label_edit);
            this.gb_prop.Controls.Add(this.lbl_prodsys);
            this.gb_prop.Controls.Add(this.tb_label);
            this.gb_prop.Location = new System.Drawing.Point(13, 11);
            this.gb_prop.Name = "gb_prop";
            this.gb_prop.Size = new System.Drawing.Size(319, 159);
            this.gb_prop.TabIndex = 17;
            this.gb_prop.TabStop = false;
            this.gb_prop.Text = "Eigenschaften";
            // 
            // lbl_order2
            // 
            this.lbl_order2.AutoSize = true;
            this.lbl_order2.Location = new System.Drawing.Point(124, 132);
            this.lbl_order2.Name = "lbl_order2";
            this.lbl_order2.Size = new System.Drawing.Size(36, 13);
            this.lbl_order2.TabIndex = 20;
            this.lbl_order2.Tag = "";
            this.lbl_order2.Text = "Artikel";
            // 
            // lbl100
            // 
            this.lbl100.AutoSize = true;
            this.lbl100.Location = new System.Drawing.Point(11, 22);
            this.lbl100.Name = "lbl100";
            this.lbl100.Size = new System.Drawing.Size(35, 13);
            this.lbl100.TabIndex = 0;
            this.lbl100.Tag = "";
            this.lbl100.Text = "Name";
            // 
            // lbl_folder
            // 
            this.lbl_folder.AutoSize = true;
            this.lbl_folder.Location = new System.Drawing.Point(11, 48);
            this.lbl_folder.Name = "lbl_folder";
            this.lbl_folder.Size = new System.Drawing.Size(39, 13);
            this.lbl_folder.TabIndex = 16;
            this.lbl_folder.Text = "Ordner";
            // 
            // lbl_Bezeichnung
            // 
            this.lbl_Bezeichnung.AutoSize = true;
            this.lbl_Bezeichnung.Location = new System.Drawing.Point(11, 75);
            this.lbl_Bezeichnung.Name = "lbl_Bezeichnung";
            this.lbl_Bezeichnung.Size = new System.Drawing.Size(69, 13);
            this.lbl_Bezeichnung.TabIndex = 8;
            this.lbl_Bezeichnung.Tag = "";
            this.lbl_Bezeichnung.Text = "Bezeichnung";
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(124, 22);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(35, 13);
            this.lbl_name.TabIndex = 15;
            this.lbl_name.Tag = "";
            this.lbl_name.Text = "Name";
            // 
            // cb_country
            // 
            this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_country.FormattingEnabled = true;
            this.cb_country.Location = new System.Drawing.Point(122, 72);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(142, 21);
            this.cb_country.TabIndex = 9;
            this.cb_country.Tag = "";
            this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
            // 
            // btn_label_edit
            // 
            this.btn_label_edit.Location = new System.Drawing.Point(270, 71);
            this.btn_label_edit.Name = "btn_label_edit";
            this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_label_edit.TabIndex = 10;
            this.btn_label_edit.Tag = "";
            this.btn_label_edit.Text = "...";
            this.btn_label_edit.UseVisualStyleBackColor = true;
            this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
            // 
            // lbl_prodsys
            // 
            this.lbl_prodsys.AutoSize = true;
            this.lbl_prodsys.Location = new System.Drawing.Point(124, 48);
            this.lbl_prodsys.Name = "lbl_prodsys";
            this.lbl_prodsys.Size = new System.Drawing.Size(43, 13);
            this.lbl_prodsys.TabIndex = 14;
            this.lbl_prodsys.Text = "prodsys";
            // 
            // tb_label
            // 
            this.tb_label.Location = new System.Drawing.Point(122, 101);
            this.tb_label.Name = "tb_label";
            this.tb_label.Size = new System.Drawing.Size(184, 20);
            this.tb_label.TabIndex = 11;
            this.tb_label.Leave += new System.EventHandler(this.tb_label_Leave);
            // 
            // btn_reset
            // 
            this.btn_reset.Location = new System.Drawing.Point(212, 305);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(120, 23);
            this.btn_reset.TabIndex = 7;
            this.btn_reset.Tag = "";
            this.btn_reset.Text = "Reset";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(212, 276);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(120, 23);
            this.btn_save.TabIndex = 3;
            this.btn_save.Tag = "";
            this.btn_save.Text = "Speichern";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_restore
            // 
            this.btn_restore.Location = new System.Drawing.Point(212, 247);
            this.btn_restore.Name = "btn_restore";
            this.btn_restore.Size = new System.Drawing.Size(120, 23);
            this.btn_restore.TabIndex = 2;
            this.btn_restore.Tag = "";
            this.btn_restore.Text = "Holen";
            this.btn_restore.UseVisualStyleBackColor = true;
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            // 
            // gb_darstellung
            // 
            this.gb_darstellung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_darstellung.Controls.Add(this.chk_is_thick);
            this.gb_darstellung.Controls.Add(this.chk_is_hatch);
            this.gb_darstellung.Controls.Add(this.btn_hatch);
            this.gb_darstellung.Controls.Add(this.btn_txtgen);
            this.gb_darstellung.Controls.Add(this.btn_layer);
            this.gb_darstellung.Location = new System.Drawing.Point(12, 336);
            this.gb_darstellung.Name = "gb_darstellung";
            this.gb_darstellung.Size = new System.Drawing.Size(360, 147);
            this.gb_darstellung.TabIndex = 1;
            this.gb_darstellung.TabStop = false;
            this.gb_darstellung.Tag = "";
            this.gb_darstellung.Text = "Darstellung";
            // 
            // chk_is_thick
            // 
            this.chk_is_thick.AutoSize = true;
            this.chk_is_thick.Location = new System.Drawing.Point(16, 50);
            this.chk_is_thick.Name = "chk_is_thick";
            this.chk_is_thick.Size = new System.Drawing.Size(132, 17);
            this.chk_is_thick.TabIndex = 1;
            this.chk_is_thick.Tag = "";
            this.chk_is_thick.Text = "Wandstärke schließen";
            this.chk_is_thick.UseVisualStyleBackColor = true;
            this.chk_is_thick.CheckedChanged += new System.EventHandler(this.chk_is_thick_CheckedChanged);
            // 
            // chk_is_hatch
            // 
            this.chk_is_hatch.AutoSize = true;
            this.chk_is_hatch.Location = new System.Drawing.Point(16, 27);
            this.chk_is_hatch.Name = "chk_is_hatch";
            this.chk_is_hatch.Size = new System.Drawing.Size(74, 17);
            this.chk_is_hatch.TabIndex = 0;
            this.chk_is_hatch.Tag = "";
            this.chk_is_hatch.Text = "Schraffiert";
            this.chk_is_hatch.UseVisualStyleBackColor = true;
            this.chk_is_hatch.CheckedChanged += new System.EventHandler(this.chk_is_hatch_CheckedChanged);
            // 
            // btn_hatch
            // 
            this.btn_hatch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_hatch.Image = ((System.Drawing.Image)(resources.GetObject("btn_hatch.Image")));
            this.btn_hatch.Location = new System.Drawing.Point(307, 56);
            this.btn_hatch.Margin = new System.Windows.Forms.Padding(1);
            this.btn_hatch.Name = "btn_hatch";
            this.btn_hatch.Size = new System.Drawing.Size(40, 40);
            this.btn_hatch.TabIndex = 5;
            this.btn_hatch.UseVisualStyleBackColor = true;
            this.btn_hatch.Click += new System.EventHandler(this.btn_hatch_Click);
            // 
            // btn_txtgen
            // 
            this.btn_txtgen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_txtgen.Image = global::SolriNia.Properties.Resources.label_settings;
            this.btn_txtgen.Location = new System.Drawing.Point(307, 98);
            this.btn_txtgen.Margin = new System.Windows.Forms.Padding(1);
            this.btn_txtgen.Name = "btn_txtgen";
            this.btn_txtgen.Size = new System.Drawing.Size(40, 40);
            this.btn_txtgen.TabIndex = 6;
            this.btn_txtgen.Tag = "";
            this.btn_txtgen.UseVisualStyleBackColor = true;
            this.btn_txtgen.Click += new System.EventHandler(this.btn_txtgen_Click);
            // 
            // btn_layer
            // 
            this.btn_layer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_layer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_layer.Image = global::SolriNia.Properties.Resources.layer_settings;
            this.btn_layer.Location = new System.Drawing.Point(307, 14);
            this.btn_layer.Margin = new System.Windows.Forms.Padding(1);
            this.btn_layer.Name = "btn_layer";
            this.btn_layer.Size = new System.Drawing.Size(40, 40);
            this.btn_layer.TabIndex = 4;
            this.btn_layer.Tag = "";
            this.btn_layer.UseVisualStyleBackColor = true;
            this.btn_layer.Click += new System.EventHandler(this.btn_layer_Click);
            // 
            // bgr_label
            // 
            this.bgr_label.AutoSize = true;
            this.bgr_label.Location = new System.Drawing.Point(12, 12);
            this.bgr_label.Name = "bgr_label";
            this.bgr_label.Size = new System.Drawing.Size(86, 13);
            this.bgr_label.TabIndex = 0;
            this.bgr_label.Text = "test 123 deutsch";
            // 
            // pb_img
            // 
            this.pb_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_img.BackColor = System.Drawing.SystemColors.Control;
            this.pb_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.pb_img.Location = new System.Drawing.Point(12, 34);
            this.pb_img.MinimumSize = new System.Drawing.Size(360, 297);
            this.pb_img.Name = "pb_img";
            this.pb_img.Size = new System.Drawing.Size(360, 297);
            this.pb_img.TabIndex = 58;
            this.pb_img.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 21;
            this.label1.Tag = "";
            this.label1.Text = "Artikel";
            // 
            // AthShellDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 521);
            this.Controls.Add(this.bgr_label);
            this.Controls.Add(this.pb_img);
            this.Controls.Add(this.gb_darstellung);
            this.Controls.Add(this.TabCtrl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(750, 557);
            this.Name = "ShellDlg";
            this.Text = "AthShellDlg";
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.gb_darstellung, 0);
            this.Controls.SetChildIndex(this.pb_img, 0);
            this.Controls.SetChildIndex(this.bgr_label, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.tab_shell.ResumeLayout(false);
            this.gb_chamfer.ResumeLayout(false);
            this.gb_chamfer.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.gb_properties.PerformLayout();
            this.tab_admin.ResumeLayout(false);
            this.gb_prop.ResumeLayout(false);
            this.gb_prop.PerformLayout();
            this.gb_darstellung.ResumeLayout(false);
            this.gb_darstellung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage tab_shell;
        private System.Windows.Forms.TabPage tab_admin;
        private System.Windows.Forms.GroupBox gb_properties;
        private System.Windows.Forms.Button lbl_order_def;
        private System.Windows.Forms.Label lbl_order;
        private cplTextBox tb_thick;
        private System.Windows.Forms.Label lbl_thick;
        private System.Windows.Forms.Label lbl_mat;
        private System.Windows.Forms.Button btn_mat_edit;
        private System.Windows.Forms.GroupBox gb_chamfer;
        private cplTextBox tb_chamfer;
        private System.Windows.Forms.CheckBox chk_is_chamfer;
        private System.Windows.Forms.GroupBox gb_darstellung;
        private CplHatchButton btn_hatch;
        private CplTxtgenButton btn_txtgen;
        private CplLayerButton btn_layer;
        private System.Windows.Forms.CheckBox chk_is_thick;
        private System.Windows.Forms.CheckBox chk_is_hatch;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.Label lbl100;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_restore;
        private CplProdSysLabel lbl_prodsys;
        private CplLabelTextBox tb_label;
        private CplLabelEditButton btn_label_edit;
        private CplCountryComboBox cb_country;
        private System.Windows.Forms.Label lbl_Bezeichnung;
        private System.Windows.Forms.Label bgr_label;
        private CplDisplayImage pb_img;
        private System.Windows.Forms.GroupBox gb_prop;
        private System.Windows.Forms.Label lbl_folder;
        private CplNameLabel lbl_name;
        private System.Windows.Forms.Label lbl_order2;
        private System.Windows.Forms.Label label1;
    }
}
