/*
 * A WinForms dialog edits one element whose working state lives in the "*LOGI_ELEM*" configuration
 * entry, read and written through Main.cfgGet and Main.cfgSet. The stored MODE value picks one of
 * four tabs. The main, panel and admin tabs each have a defaults method that refills controls from
 * that entry and an action method that applies one edit, chosen by a key string from an event
 * handler; the setting tab hands its defaults to the embedded settings control. While a defaults
 * method fills controls, m_defaults_is_running is true, so the action methods fired by those
 * programmatic changes return at once. Edits open data records with DtaFilePointer, write to them
 * and close them, and the "logikal" and "object" keys set m_ret and close the dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using DalreLor;
using SolriNia;

using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	public partial class LogiElemDlg : CplForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the control tree: the element image dp_img on the left and TabCtrl on the right
		/// with four pages. Each editing control's event is wired to a handler that only forwards a
		/// key string to an action method, so behaviour changes belong in those methods rather than
		/// here.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogiElemDlg));
            this.dp_img = new SolriNia.Controls.CplDisplayImage();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_main = new System.Windows.Forms.TabPage();
            this.tab_setting = new System.Windows.Forms.TabPage();
            this.tab_panel = new System.Windows.Forms.TabPage();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.tag_lbl = new System.Windows.Forms.Label();
            this.tag_txt = new System.Windows.Forms.Label();
            this.lot_label_lbl = new System.Windows.Forms.Label();
            this.lot_lbl = new System.Windows.Forms.Label();
            this.project_label_lbl = new System.Windows.Forms.Label();
            this.order_edit_btn = new System.Windows.Forms.Button();
            this.lbl_msg = new System.Windows.Forms.Label();
            this.pb_error = new System.Windows.Forms.PictureBox();
            this.tb_position = new SolriNia.Controls.cplTextBox();
            this.lbl_dim = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lbl_serie = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.project_lbl = new System.Windows.Forms.Label();
            this.tb_nbr = new SolriNia.Controls.cplTextBox();
            this.lbl_view = new System.Windows.Forms.Label();
            this.tb_label = new SolriNia.Controls.CplLabelTextBox();
            this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
            this.cb_country = new SolriNia.Controls.CplCountryComboBox();
            this.lbl12 = new System.Windows.Forms.Label();
            this.personincharge_lbl = new System.Windows.Forms.Label();
            this.offer_lbl = new System.Windows.Forms.Label();
            this.lot_txt = new System.Windows.Forms.Label();
            this.btn_logikal = new System.Windows.Forms.Button();
            this.athLogiElemSettingCtrl1 = new SolriNia.Controls.AthLogiElemSettingCtrl();
            this.dp_panel_img = new SolriNia.Controls.CplDisplayImage();
            this.btn_edit = new System.Windows.Forms.Button();
            this.chk_is_attach = new System.Windows.Forms.CheckBox();
            this.lb_panel_lst = new System.Windows.Forms.ListBox();
            this.btn_preset_rem = new System.Windows.Forms.Button();
            this.btn_preset = new System.Windows.Forms.Button();
            this.btn_object = new System.Windows.Forms.Button();
            lbl9 = new System.Windows.Forms.Label();
            lbl8 = new System.Windows.Forms.Label();
            lbl7 = new System.Windows.Forms.Label();
            personincharge_txt = new System.Windows.Forms.Label();
            offer_txt = new System.Windows.Forms.Label();
            project_txt = new System.Windows.Forms.Label();
            gb1 = new System.Windows.Forms.GroupBox();
            gb2 = new System.Windows.Forms.GroupBox();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tab_main.SuspendLayout();
            gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).BeginInit();
            gb2.SuspendLayout();
            this.tab_setting.SuspendLayout();
            this.tab_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_panel_img)).BeginInit();
            this.tab_admin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(586, 518);
            this.panel4.TabIndex = 0;
            // 
            // lbl9
            // 
            lbl9.AutoSize = true;
            lbl9.Location = new System.Drawing.Point(14, 83);
            lbl9.Name = "lbl9";
            lbl9.Size = new System.Drawing.Size(39, 13);
            lbl9.TabIndex = 4;
            lbl9.Tag = "";
            lbl9.Text = "Anzahl";
            // 
            // lbl8
            // 
            lbl8.AutoSize = true;
            lbl8.Location = new System.Drawing.Point(14, 55);
            lbl8.Name = "lbl8";
            lbl8.Size = new System.Drawing.Size(44, 13);
            lbl8.TabIndex = 2;
            lbl8.Tag = "";
            lbl8.Text = "Position";
            // 
            // lbl7
            // 
            lbl7.AutoSize = true;
            lbl7.Location = new System.Drawing.Point(14, 22);
            lbl7.Name = "lbl7";
            lbl7.Size = new System.Drawing.Size(42, 13);
            lbl7.TabIndex = 0;
            lbl7.Tag = "";
            lbl7.Text = "Ansicht";
            // 
            // project_lbl
            // 
            project_lbl.AutoSize = true;
            project_lbl.Location = new System.Drawing.Point(135, 22);
            project_lbl.Name = "project_lbl";
            project_lbl.Size = new System.Drawing.Size(39, 13);
            project_lbl.TabIndex = 1;
            project_lbl.Tag = "";
            project_lbl.Text = "project";
            // 
            // offer_lbl
            // 
            offer_lbl.AutoSize = true;
            offer_lbl.Location = new System.Drawing.Point(135, 48);
            offer_lbl.Name = "offer_lbl";
            offer_lbl.Size = new System.Drawing.Size(28, 13);
            offer_lbl.TabIndex = 4;
            offer_lbl.Tag = "";
            offer_lbl.Text = "offer";
            // 
            // personincharge_lbl
            // 
            personincharge_lbl.AutoSize = true;
            personincharge_lbl.Location = new System.Drawing.Point(135, 100);
            personincharge_lbl.Name = "personincharge_lbl";
            personincharge_lbl.Size = new System.Drawing.Size(80, 13);
            personincharge_lbl.TabIndex = 9;
            personincharge_lbl.Tag = "";
            personincharge_lbl.Text = "personincharge";
            // 
            // personincharge_txt
            // 
            personincharge_txt.AutoSize = true;
            personincharge_txt.Location = new System.Drawing.Point(10, 100);
            personincharge_txt.Name = "personincharge_txt";
            personincharge_txt.Size = new System.Drawing.Size(79, 13);
            personincharge_txt.TabIndex = 8;
            personincharge_txt.Tag = "";
            personincharge_txt.Text = "Sachbearbeiter";
            // 
            // offer_txt
            // 
            offer_txt.AutoSize = true;
            offer_txt.Location = new System.Drawing.Point(10, 48);
            offer_txt.Name = "offer_txt";
            offer_txt.Size = new System.Drawing.Size(47, 13);
            offer_txt.TabIndex = 3;
            offer_txt.Tag = "";
            offer_txt.Text = "Angebot";
            // 
            // project_txt
            // 
            project_txt.AutoSize = true;
            project_txt.Location = new System.Drawing.Point(10, 22);
            project_txt.Name = "project_txt";
            project_txt.Size = new System.Drawing.Size(41, 13);
            project_txt.TabIndex = 0;
            project_txt.Tag = "";
            project_txt.Text = "Auftrag";
            // 
            // gb1
            // 
            gb1.Controls.Add(this.tag_lbl);
            gb1.Controls.Add(this.tag_txt);
            gb1.Controls.Add(this.lbl_msg);
            gb1.Controls.Add(this.pb_error);
            gb1.Controls.Add(this.tb_position);
            gb1.Controls.Add(this.lbl_dim);
            gb1.Controls.Add(this.lbl11);
            gb1.Controls.Add(this.lbl_serie);
            gb1.Controls.Add(this.lbl10);
            gb1.Controls.Add(lbl9);
            gb1.Controls.Add(lbl8);
            gb1.Controls.Add(this.lbl_view);
            gb1.Controls.Add(this.tb_nbr);
            gb1.Controls.Add(lbl7);
            gb1.Controls.Add(this.tb_label);
            gb1.Controls.Add(this.btn_label_edit);
            gb1.Controls.Add(this.cb_country);
            gb1.Controls.Add(this.lbl12);
            gb1.Location = new System.Drawing.Point(14, 6);
            gb1.Name = "gb1";
            gb1.Size = new System.Drawing.Size(385, 271);
            gb1.TabIndex = 28;
            gb1.TabStop = false;
            gb1.Text = "Eigenschaften";
            // 
            // tag_lbl
            // 
            this.tag_lbl.AutoSize = true;
            this.tag_lbl.Location = new System.Drawing.Point(145, 111);
            this.tag_lbl.Name = "tag_lbl";
            this.tag_lbl.Size = new System.Drawing.Size(22, 13);
            this.tag_lbl.TabIndex = 28;
            this.tag_lbl.Tag = "";
            this.tag_lbl.Text = "tag";
            // 
            // tag_txt
            // 
            this.tag_txt.AutoSize = true;
            this.tag_txt.Location = new System.Drawing.Point(14, 111);
            this.tag_txt.Name = "tag_txt";
            this.tag_txt.Size = new System.Drawing.Size(74, 13);
            this.tag_txt.TabIndex = 27;
            this.tag_txt.Tag = "";
            this.tag_txt.Text = "Kennung/Tag";
            // 
            // lbl_msg
            // 
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Location = new System.Drawing.Point(40, 253);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(28, 13);
            this.lbl_msg.TabIndex = 26;
            this.lbl_msg.Tag = "";
            this.lbl_msg.Text = "error";
            // 
            // pb_error
            // 
            this.pb_error.BackColor = System.Drawing.Color.Transparent;
            this.pb_error.Image = global::SolriNia.Properties.Resources.attention;
            this.pb_error.Location = new System.Drawing.Point(17, 253);
            this.pb_error.Name = "pb_error";
            this.pb_error.Size = new System.Drawing.Size(14, 14);
            this.pb_error.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_error.TabIndex = 25;
            this.pb_error.TabStop = false;
            // 
            // tb_position
            // 
            this.tb_position.Location = new System.Drawing.Point(145, 52);
            this.tb_position.Name = "tb_position";
            this.tb_position.Size = new System.Drawing.Size(85, 20);
            this.tb_position.TabIndex = 3;
            this.tb_position.Validating += new System.ComponentModel.CancelEventHandler(this.tb_position_Validating);
            // 
            // lbl_dim
            // 
            this.lbl_dim.AutoSize = true;
            this.lbl_dim.Location = new System.Drawing.Point(145, 167);
            this.lbl_dim.Name = "lbl_dim";
            this.lbl_dim.Size = new System.Drawing.Size(24, 13);
            this.lbl_dim.TabIndex = 9;
            this.lbl_dim.Tag = "";
            this.lbl_dim.Text = "bxh";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(14, 167);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(46, 13);
            this.lbl11.TabIndex = 8;
            this.lbl11.Tag = "";
            this.lbl11.Text = "Abmaße";
            // 
            // lbl_serie
            // 
            this.lbl_serie.AutoSize = true;
            this.lbl_serie.Location = new System.Drawing.Point(145, 139);
            this.lbl_serie.Name = "lbl_serie";
            this.lbl_serie.Size = new System.Drawing.Size(29, 13);
            this.lbl_serie.TabIndex = 7;
            this.lbl_serie.Tag = "";
            this.lbl_serie.Text = "serie";
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(14, 139);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(31, 13);
            this.lbl10.TabIndex = 6;
            this.lbl10.Tag = "";
            this.lbl10.Text = "Serie";
            // 
            // tb_nbr
            // 
            this.tb_nbr.Location = new System.Drawing.Point(145, 80);
            this.tb_nbr.Name = "tb_nbr";
            this.tb_nbr.Size = new System.Drawing.Size(85, 20);
            this.tb_nbr.TabIndex = 5;
            this.tb_nbr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_nbr.Validating += new System.ComponentModel.CancelEventHandler(this.tb_nbr_Validating);
            // 
            // lbl_view
            // 
            this.lbl_view.AutoSize = true;
            this.lbl_view.Location = new System.Drawing.Point(142, 22);
            this.lbl_view.Name = "lbl_view";
            this.lbl_view.Size = new System.Drawing.Size(68, 13);
            this.lbl_view.TabIndex = 1;
            this.lbl_view.Tag = "";
            this.lbl_view.Text = "Innenansicht";
            // 
            // tb_label
            // 
            this.tb_label.Location = new System.Drawing.Point(145, 223);
            this.tb_label.Name = "tb_label";
            this.tb_label.Size = new System.Drawing.Size(184, 20);
            this.tb_label.TabIndex = 13;
            this.tb_label.Validating += new System.ComponentModel.CancelEventHandler(this.tb_label_Validating);
            // 
            // btn_label_edit
            // 
            this.btn_label_edit.Location = new System.Drawing.Point(293, 191);
            this.btn_label_edit.Name = "btn_label_edit";
            this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_label_edit.TabIndex = 12;
            this.btn_label_edit.Tag = "";
            this.btn_label_edit.Text = "...";
            this.btn_label_edit.UseVisualStyleBackColor = true;
            this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
            // 
            // cb_country
            // 
            this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_country.FormattingEnabled = true;
            this.cb_country.Location = new System.Drawing.Point(145, 192);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(142, 21);
            this.cb_country.TabIndex = 11;
            this.cb_country.Tag = "";
            this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
            // 
            // lbl12
            // 
            this.lbl12.AutoSize = true;
            this.lbl12.Location = new System.Drawing.Point(14, 195);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(69, 13);
            this.lbl12.TabIndex = 10;
            this.lbl12.Tag = "";
            this.lbl12.Text = "Bezeichnung";
            // 
            // gb2
            // 
            gb2.Controls.Add(this.lot_label_lbl);
            gb2.Controls.Add(this.project_label_lbl);
            gb2.Controls.Add(personincharge_lbl);
            gb2.Controls.Add(this.lot_lbl);
            gb2.Controls.Add(offer_lbl);
            gb2.Controls.Add(project_lbl);
            gb2.Controls.Add(this.order_edit_btn);
            gb2.Controls.Add(personincharge_txt);
            gb2.Controls.Add(this.lot_txt);
            gb2.Controls.Add(offer_txt);
            gb2.Controls.Add(project_txt);
            gb2.Location = new System.Drawing.Point(12, 283);
            gb2.Name = "gb2";
            gb2.Size = new System.Drawing.Size(387, 156);
            gb2.TabIndex = 27;
            gb2.TabStop = false;
            gb2.Text = "Projekt";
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
            // order_edit_btn
            // 
            this.order_edit_btn.Location = new System.Drawing.Point(269, 127);
            this.order_edit_btn.Name = "order_edit_btn";
            this.order_edit_btn.Size = new System.Drawing.Size(105, 23);
            this.order_edit_btn.TabIndex = 10;
            this.order_edit_btn.Tag = "";
            this.order_edit_btn.Text = "Projekt ...";
            this.order_edit_btn.UseVisualStyleBackColor = true;
            this.order_edit_btn.Click += new System.EventHandler(this.order_edit_btn_Click);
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
            // btn_logikal
            // 
            this.btn_logikal.Location = new System.Drawing.Point(12, 445);
            this.btn_logikal.Name = "btn_logikal";
            this.btn_logikal.Size = new System.Drawing.Size(387, 23);
            this.btn_logikal.TabIndex = 24;
            this.btn_logikal.Text = "LogiKal...";
            this.btn_logikal.UseVisualStyleBackColor = true;
            this.btn_logikal.Click += new System.EventHandler(this.btn_logikal_Click);
            // 
            // athLogiElemSettingCtrl1
            // 
            this.athLogiElemSettingCtrl1.Location = new System.Drawing.Point(3, 5);
            this.athLogiElemSettingCtrl1.Name = "athLogiElemSettingCtrl1";
            this.athLogiElemSettingCtrl1.Size = new System.Drawing.Size(401, 395);
            this.athLogiElemSettingCtrl1.TabIndex = 0;
            // 
            // dp_panel_img
            // 
            this.dp_panel_img.BackColor = System.Drawing.SystemColors.Control;
            this.dp_panel_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.dp_panel_img.Location = new System.Drawing.Point(22, 195);
            this.dp_panel_img.Name = "dp_panel_img";
            this.dp_panel_img.Size = new System.Drawing.Size(360, 94);
            this.dp_panel_img.TabIndex = 28;
            this.dp_panel_img.TabStop = false;
            // 
            // btn_edit
            // 
            this.btn_edit.Location = new System.Drawing.Point(347, 155);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_edit.TabIndex = 2;
            this.btn_edit.Tag = "";
            this.btn_edit.Text = "...";
            this.btn_edit.UseVisualStyleBackColor = true;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // chk_is_attach
            // 
            this.chk_is_attach.AutoSize = true;
            this.chk_is_attach.Location = new System.Drawing.Point(18, 159);
            this.chk_is_attach.Name = "chk_is_attach";
            this.chk_is_attach.Size = new System.Drawing.Size(110, 17);
            this.chk_is_attach.TabIndex = 1;
            this.chk_is_attach.Text = "ATHENA- Füllung";
            this.chk_is_attach.UseVisualStyleBackColor = true;
            this.chk_is_attach.CheckedChanged += new System.EventHandler(this.chk_is_attach_CheckedChanged);
            // 
            // lb_panel_lst
            // 
            this.lb_panel_lst.FormattingEnabled = true;
            this.lb_panel_lst.Location = new System.Drawing.Point(18, 15);
            this.lb_panel_lst.Name = "lb_panel_lst";
            this.lb_panel_lst.Size = new System.Drawing.Size(365, 134);
            this.lb_panel_lst.TabIndex = 0;
            this.lb_panel_lst.SelectedIndexChanged += new System.EventHandler(this.lb_panel_lst_SelectedIndexChanged);
            // 
            // btn_preset_rem
            // 
            this.btn_preset_rem.Location = new System.Drawing.Point(270, 209);
            this.btn_preset_rem.Name = "btn_preset_rem";
            this.btn_preset_rem.Size = new System.Drawing.Size(120, 23);
            this.btn_preset_rem.TabIndex = 13;
            this.btn_preset_rem.Tag = "";
            this.btn_preset_rem.Text = "Vorgabe entfernen";
            this.btn_preset_rem.UseVisualStyleBackColor = true;
            this.btn_preset_rem.Click += new System.EventHandler(this.btn_preset_rem_Click);
            // 
            // btn_preset
            // 
            this.btn_preset.Location = new System.Drawing.Point(270, 180);
            this.btn_preset.Name = "btn_preset";
            this.btn_preset.Size = new System.Drawing.Size(120, 23);
            this.btn_preset.TabIndex = 12;
            this.btn_preset.Tag = "";
            this.btn_preset.Text = "Als Vorgabe";
            this.btn_preset.UseVisualStyleBackColor = true;
            this.btn_preset.Click += new System.EventHandler(this.btn_preset_Click);
            // 
            // btn_object
            // 
            this.btn_object.Location = new System.Drawing.Point(270, 151);
            this.btn_object.Name = "btn_object";
            this.btn_object.Size = new System.Drawing.Size(120, 23);
            this.btn_object.TabIndex = 11;
            this.btn_object.Tag = "";
            this.btn_object.Text = "Objekt <";
            this.btn_object.UseVisualStyleBackColor = true;
            this.btn_object.Click += new System.EventHandler(this.btn_object_Click);
            // 
            // dp_img
            // 
            this.dp_img.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dp_img.BackColor = System.Drawing.SystemColors.Control;
            this.dp_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.dp_img.Location = new System.Drawing.Point(14, 34);
            this.dp_img.MinimumSize = new System.Drawing.Size(385, 448);
            this.dp_img.Name = "dp_img";
            this.dp_img.Size = new System.Drawing.Size(385, 478);
            this.dp_img.TabIndex = 47;
            this.dp_img.TabStop = false;
            this.dp_img.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dp_img_MouseDown);
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.tab_main);
            this.TabCtrl.Controls.Add(this.tab_setting);
            this.TabCtrl.Controls.Add(this.tab_panel);
            this.TabCtrl.Controls.Add(this.tab_admin);
            this.TabCtrl.Location = new System.Drawing.Point(405, 12);
            this.TabCtrl.MinimumSize = new System.Drawing.Size(413, 448);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(413, 500);
            this.TabCtrl.TabIndex = 1;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_main
            // 
            this.tab_main.Controls.Add(gb1);
            this.tab_main.Controls.Add(gb2);
            this.tab_main.Controls.Add(this.btn_logikal);
            this.tab_main.Location = new System.Drawing.Point(4, 22);
            this.tab_main.Name = "tab_main";
            this.tab_main.Padding = new System.Windows.Forms.Padding(3);
            this.tab_main.Size = new System.Drawing.Size(405, 474);
            this.tab_main.TabIndex = 0;
            this.tab_main.Text = "Eigenschaften";
            this.tab_main.UseVisualStyleBackColor = true;
            // 
            // tab_setting
            // 
            this.tab_setting.Controls.Add(this.athLogiElemSettingCtrl1);
            this.tab_setting.Location = new System.Drawing.Point(4, 22);
            this.tab_setting.Name = "tab_setting";
            this.tab_setting.Padding = new System.Windows.Forms.Padding(3);
            this.tab_setting.Size = new System.Drawing.Size(405, 474);
            this.tab_setting.TabIndex = 1;
            this.tab_setting.Text = "Einstellungen";
            this.tab_setting.UseVisualStyleBackColor = true;
            // 
            // tab_panel
            // 
            this.tab_panel.Controls.Add(this.dp_panel_img);
            this.tab_panel.Controls.Add(this.btn_edit);
            this.tab_panel.Controls.Add(this.chk_is_attach);
            this.tab_panel.Controls.Add(this.lb_panel_lst);
            this.tab_panel.Location = new System.Drawing.Point(4, 22);
            this.tab_panel.Name = "tab_panel";
            this.tab_panel.Padding = new System.Windows.Forms.Padding(3);
            this.tab_panel.Size = new System.Drawing.Size(405, 474);
            this.tab_panel.TabIndex = 2;
            this.tab_panel.Text = "Füllungen";
            this.tab_panel.UseVisualStyleBackColor = true;
            // 
            // tab_admin
            // 
            this.tab_admin.Controls.Add(this.btn_preset_rem);
            this.tab_admin.Controls.Add(this.btn_preset);
            this.tab_admin.Controls.Add(this.btn_object);
            this.tab_admin.Location = new System.Drawing.Point(4, 22);
            this.tab_admin.Name = "tab_admin";
            this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
            this.tab_admin.Size = new System.Drawing.Size(405, 474);
            this.tab_admin.TabIndex = 3;
            this.tab_admin.Text = "Verwaltung";
            this.tab_admin.UseVisualStyleBackColor = true;
            // 
            // LogiElemDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 550);
            this.Controls.Add(this.TabCtrl);
            this.Controls.Add(this.dp_img);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(839, 588);
            this.Name = "LogiElemDlg";
            this.Text = "LogiKal - Element";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.dp_img, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.panel4.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.tab_main.ResumeLayout(false);
            gb1.ResumeLayout(false);
            gb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).EndInit();
            gb2.ResumeLayout(false);
            gb2.PerformLayout();
            this.tab_setting.ResumeLayout(false);
            this.tab_panel.ResumeLayout(false);
            this.tab_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_panel_img)).EndInit();
            this.tab_admin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public LogiElemDlg()
		{
			//
			// Windows Form-Designer-Unterstützung
			//
			InitializeComponent();

			// Raised only after InitializeComponent has created every control.
			m_isInitialized = true;
			this.athLogiElemSettingCtrl1.do_image = true;
		}

		/// <summary>
		/// Shows the element drawing; in PANEL mode a left click on it selects the nearest panel.
		/// </summary>
		private CplDisplayImage dp_img;
		private TabControl TabCtrl;
		private TabPage tab_main;
		private TabPage tab_setting;
		private TabPage tab_panel;
		private TabPage tab_admin;
		private Label tag_lbl;
		private Label tag_txt;
		private CplLabelTextBox tb_label;
		private CplLabelEditButton btn_label_edit;
		private CplCountryComboBox cb_country;
		private Label lbl12;
		private Button btn_logikal;
		private Label lbl_msg;
		private PictureBox pb_error;
		private cplTextBox tb_position;
		private Label lbl_dim;
		private Label lbl11;
		private Label lbl_serie;
		private Label lbl10;
		private Label lbl9;
		private Label lbl8;
		private Label lbl7;
		private Label project_lbl;
		private cplTextBox tb_nbr;
		private Label lbl_view;
		private GroupBox gb1;
		private GroupBox gb2;
		private Button order_edit_btn;
		private Label personincharge_lbl;
		private Label lot_lbl;
		private Label offer_lbl;
		private Label lot_txt;
		private Label personincharge_txt;
		private Label offer_txt;
		private Label project_txt;
		private Label lot_label_lbl;
		/// <summary>
		/// Embedded control for the setting tab; its inner controls get their texts through string
		/// names in setRscMAP.
		/// </summary>
		private AthLogiElemSettingCtrl athLogiElemSettingCtrl1;
		private Label project_label_lbl;
		private Button btn_edit;
		private CheckBox chk_is_attach;
		private ListBox lb_panel_lst;
		private CplDisplayImage dp_panel_img;
		private Button btn_preset_rem;
		private Button btn_preset;
		private Button btn_object;
		#region member
		/// <summary>
		/// Client coordinates of the last left click on dp_img, stored by dp_img_MouseDown and
		/// turned into a drawing point by the panel action key "img".
		/// </summary>
		private Point m_clickedPoint = new Point(0, 0);
		#endregion

		#region overrides
		/// <summary>
		/// Runs the dialog setup: texts and help, then the edit formats of the two input boxes,
		/// then the tab and defaults chosen by the stored MODE.
		/// </summary>
		public override void DlgInit()
		{
			this.setFormText("ATH_LOGI_022", "LogiKal-Element");
			m_helpTopic = "~_LOGI_ELEM_EDIT";
			m_bez = "LOGI_ELEM_EDIT";
			this.setRscMAP();
			this.setHelpMAP();

			//
			// controller setting
			//
			cplEditProp prop = new cplEditProp();
			// tb_position gets the dialog's length format with millimetres as base unit.
			prop.format = (lFormat)getFormat();
			prop.baseUnits = lUnit.kMM;
			prop.flag = 1;
			this.tb_position.setEditFlags(prop);
			// The same prop object is reused, so tb_nbr keeps the format and millimetre base unit
			// from above, with only type, flag and precision replaced for integer input.
			prop.type = cplTextBox.type.kInt;
			prop.flag = 7;
			prop.prec = 11;
			this.tb_nbr.setEditFlags(prop);
			//
			// update spezial section
			//
			string mode = "";
			// MODE persists in the configuration, so the dialog reopens on the tab last used.
			Main.cfgGet(new object[] {"*LOGI_ELEM*", "MODE"}, ref mode);
			if (mode == "MAIN")
			{
				this.TabCtrl.SelectedTab = this.tab_main;
				this.ath_logi_elem_defaults();
			}
			else if (mode == "SETTING")
			{
				this.TabCtrl.SelectedTab = this.tab_setting;
				this.athLogiElemSettingCtrl1.ath_logi_elem_setting_defaults();
			}
			else if (mode == "PANEL")
			{
				this.TabCtrl.SelectedTab = this.tab_panel;
				this.ath_logi_elem_panel_defaults();
			}
			else if (mode == "ADMIN")
			{
				this.TabCtrl.SelectedTab = this.tab_admin;
				this.ath_logi_elem_admin_defaults();
			}
			else
			{
				// Any other value, including an empty one when MODE was never stored, is reset to
				// MAIN so later reads by dp_img_MouseDown and others see a known mode; the tab
				// stays at the designer default tab_main.
				Main.cfgSet(new object[] {"*LOGI_ELEM*", "MODE"}, "MAIN");
				this.ath_logi_elem_defaults();
			}
		}
		#endregion

		#region methods
		/// <summary>
		/// Registers, per control name, a resource key and a default text, then applies them all in
		/// one pass at the end.
		/// </summary>
		void setRscMAP()
		{
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, 	"DLG_001", 		"Ok"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name,	"DLG_002", 		"Abbrechen"));

			// tab_main
			this.RSC_MAP.Add(new CtrlResourceItem(this.tab_main.Name, 	"ATH_LOGI_023",	"Eigenschaften"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.gb1.Name, 		"ATH_LOGI_023",	"Eigenschaften"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.lbl7.Name, 		"ATH_DCL_DRAW_002", "Ansicht"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.lbl8.Name, 		"ATH_LOGI_088",	"Position"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.lbl9.Name, 		"ATH_LOGI_057",	"Anzahl"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.tag_txt.Name, 	"ATH_FRONT_CS_020",	"Kennung/Tag"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.lbl10.Name, 		"ATH_LOGI_089",	"Serie"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.lbl11.Name, 		"ATH_LOGI_090",	"Abmaße"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.lbl12.Name, 		"ATH_LOGI_060",	"Bezeichnung"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.gb2.Name, 		"ATH_LOGI_141",	"Projekt"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.project_txt.Name,"ATH_OBJ_113",	"Auftrag"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.offer_txt.Name, 	"ATH_LOGI_109",	"Angebot"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.lot_txt.Name, 	"ATH_LOGI_110",	"Teilauftrag/Los"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.personincharge_txt.Name,	"ATH_LOGI_144",	"Sachbearbeiter"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.order_edit_btn.Name,	"ATH_LOGI_141\\...","Projekt..."));
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_logikal.Name,"ATH_LOGI_027\\...","LogiKal..."));
			
			// tab_setting
			this.RSC_MAP.Add(new CtrlResourceItem(this.tab_setting.Name,"ATH_LOGI_126",	"Einstellungen"));
			// The settings control's inner controls are not fields of this form, so they are
			// addressed by string names with the control's type name as prefix.
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb3","ATH_LOGI_025","Erzeugen"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_radio_2D","ATH_DCL_DRAW_002","Ansicht"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_radio_3D","ATH_DCL_ST3D_176","Volumenkörper"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb4","ATH_LOGI_041",	"Darstellen"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_symbol","ATH_LOGI_026", "Symbol"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb5","ATH_LOGI_114", "Bemaßung"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_dim","ATH_LOGI_085", "Element"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl1","ATH_LOGI_127", "Bemaßungsstil"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl2","ATH_LOGI_128", "Texthöhe eff."));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl3","ATH_LOGI_129", "Layer"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_gb6","ATH_LOGI_115", "Beschriftung"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_elem_label","ATH_LOGI_085", "Element"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_panel_label","ATH_LOGI_116", "Einsätze"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_chk_is_bar_label","ATH_CS_LOGI_001", "Stäbe"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl4","ATH_LOGI_127", "Bemaßungsstil"));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl5","ATH_LOGI_128", "Texthöhe eff."));
			this.RSC_MAP.Add(new CtrlResourceItem("AthLogiElemSettingCtrl_lbl6","ATH_LOGI_129", "Layer"));
			
			// tab_panel
			this.RSC_MAP.Add(new CtrlResourceItem(this.tab_panel.Name,"ATH_LOGI_038", "Füllungen"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.chk_is_attach.Name,"ATH_LOGI_039", "ATHENA- Füllung"));

			// tab_admin
			this.RSC_MAP.Add(new CtrlResourceItem(this.tab_admin.Name,  "ATH_LOGI_037",	"Verwaltung"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_object.Name,"ATH_LOGI_113\\ <", "Objekt <"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_preset.Name,"ATH_LOGI_040",	"Als Vorgabe"));
			this.RSC_MAP.Add(new CtrlResourceItem(this.btn_preset_rem.Name,"ATH_LOGI_112", "Vorgabe entfernen"));
			
			// Must run after every entry has been added, since only entries already in RSC_MAP are
			// applied.
			this.upd("RSC", this.Controls);
		}
		/// <summary>
		/// Registers help texts for the three standard dialog buttons only.
		/// </summary>
		void setHelpMAP()
		{
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name,	"ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name,"ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name,"ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		/// <summary>
		/// Translates the newly selected page into the key that ath_logi_elem_action0 uses to store
		/// MODE and refill that page.
		/// </summary>
		private void TabCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.TabCtrl.SelectedTab == this.tab_main)
				this.ath_logi_elem_action0("main");
			else if (this.TabCtrl.SelectedTab == this.tab_setting)
				this.ath_logi_elem_action0("setting");
			else if (this.TabCtrl.SelectedTab == this.tab_panel)
				this.ath_logi_elem_action0("panel");
			else if (this.TabCtrl.SelectedTab == this.tab_admin)
				this.ath_logi_elem_action0("admin");
		}

		/// <summary>
		/// Only the left button counts; the point is stored before the mode check so the panel
		/// action reads the click that raised this event.
		/// </summary>
		private void dp_img_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				m_clickedPoint = new Point(e.X, e.Y);
				string mode = "";
				Main.cfgGet(new object[] {"*LOGI_ELEM*", "MODE"}, ref mode);
				// Outside PANEL mode a click on the image does nothing.
				if (mode == "PANEL")
					this.ath_logi_elem_panel_action("img");
			}
		}

		/// <summary>
		/// Modified limits the action to text the user changed, so merely leaving the box does not
		/// renumber the position.
		/// </summary>
		private void tb_position_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified)
				ath_logi_elem_action("position");
		}

		/// <summary>
		/// Same Modified rule as for tb_position; the action then normalizes the count and may
		/// refresh the whole main tab.
		/// </summary>
		private void tb_nbr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified)
				ath_logi_elem_action("nbr");
		}

		/// <summary>
		/// Also fires when ath_logi_elem_defaults calls selectCountry, but the action returns early
		/// there because the defaults flag is set.
		/// </summary>
		private void cb_country_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.ath_logi_elem_action("country");
		}

		private void btn_label_edit_Click(object sender, System.EventArgs e)
		{
			ath_logi_elem_action("label_edit");
		}

		/// <summary>
		/// The cast requires CplLabelTextBox to derive from cplTextBox.
		/// </summary>
		private void tb_label_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified)
				ath_logi_elem_action("label");
		}

		private void order_edit_btn_Click(object sender, System.EventArgs e)
		{
			ath_logi_elem_action("order_edit");
		}

		private void btn_logikal_Click(object sender, System.EventArgs e)
		{
			ath_logi_elem_action("logikal");
		}

		private void lb_panel_lst_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.ath_logi_elem_panel_action("panel_lst");
		}

		private void chk_is_attach_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ath_logi_elem_panel_action("is_attach");
		}

		private void btn_edit_Click(object sender, System.EventArgs e)
		{
			this.ath_logi_elem_panel_action("edit");
		}

		private void btn_object_Click(object sender, System.EventArgs e)
		{
			ath_logi_elem_admin_action("object");
		}

		private void btn_preset_Click(object sender, System.EventArgs e)
		{
			this.ath_logi_elem_admin_action("preset");
		}

		private void btn_preset_rem_Click(object sender, System.EventArgs e)
		{
			this.ath_logi_elem_admin_action("preset_rem");
		}

		/// <summary>
		/// Stores the MODE matching the key and refills that tab; unlike the other action methods
		/// it has no m_defaults_is_running guard.
		/// </summary>
		void ath_logi_elem_action0(string key)
		{
			DataItem data = Main.cfgGet("*LOGI_ELEM*");
			if (data == null)
				data = new DataItem();

			string mode = "";
			data.get("MODE", ref mode);
			Ename orig = new Ename();
			data.get("ORIG", ref orig);

			if (key == "main")
			{
                 Main.cfgSet(new object[] {"*LOGI_ELEM*", "MODE"}, "MAIN");
				 ath_logi_elem_defaults();
			}
			else if (key == "setting")
			{
                 Main.cfgSet(new object[] {"*LOGI_ELEM*", "MODE"}, "SETTING");
				 athLogiElemSettingCtrl1.ath_logi_elem_setting_defaults();
			}
			else if (key == "panel")
			{
                 Main.cfgSet(new object[] {"*LOGI_ELEM*", "MODE"}, "PANEL");
				 ath_logi_elem_panel_defaults();
			}
			else if (key == "admin")
			{
                 Main.cfgSet(new object[] {"*LOGI_ELEM*", "MODE"}, "ADMIN");
				 ath_logi_elem_admin_defaults();
			}
		}

		/// <summary>
		/// Applies one edit from the main tab. It reads label, country, count and part from the
		/// configuration, opens read-write records for the element's build, its project and its
		/// lot, handles the key, and closes every pointer it opened at the end whatever the key
		/// was.
		/// </summary>
		void ath_logi_elem_action(string key)
		{
			// Programmatic control changes made by a defaults method must not be treated as user
			// edits.
			if (m_defaults_is_running)
				return;

			DataItem data = Main.cfgGet("*LOGI_ELEM*");
			if (data == null)
				data = new DataItem();

			string label = "";
			data.get("LABEL", ref label);
			string country = "";
			data.get("COUNTRY", ref country);
			int nbr = 1;
			data.get("NBR", ref nbr);
			string part = "";
			data.get("CPART", ref part);

			Ename build = new Ename();
			data.get("BUILD", ref build);
			// Project and lot are derived from the same build; on a standalone build these may
			// resolve to the same record as build.
			DtaFilePointer fp_obj = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, build);
			Ename project = Main.buildObjProject(build);
			DtaFilePointer fp_project = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, project);
			Ename lot = Main.buildObjLot(build);
			DtaFilePointer fp_lot = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, lot);

			string position = "";
			Main.cfgGet(new object[] {"*LOGI_ELEM*", "CPOS"}, ref position);

			Ename cabi = new Ename();
			bool has_cabi = false;
			// ORIG is the element's own object; only when it is present is the geometry record
			// opened, and only then is it closed at the end.
			if (Main.cfgGet(new object[] {"*LOGI_ELEM*", "ORIG"}, ref cabi))
				has_cabi = true;
			DtaFilePointer fp_gengeom = new DtaFilePointer();
			if (has_cabi)
				fp_gengeom = DtaFilePointer.open(DtaType.GENGEOM_TYPE, DtaFilePointer.kReadWrite, cabi);

			// Renames the element's position so it stays unique among the ELEVATION entries of its
			// build record, and writes it to the configuration, the element object and its own
			// ELEVATION entry.
			if (key == "position")
			{
				DtaFilePointer fp_act = fp_obj;
				int last_i = -1;

				DataItem gen = null;
				DataKey data_key = new DataKey();
				data_key.set("ELEVATION");
				if (fp_act != null)
					gen = fp_act.get(data_key);
				object[] key_list = new object[0];
				if (gen != null)
					gen.getKeyList(ref key_list);
				// The empty key is dropped; every remaining key is cast to int, so ELEVATION must
				// hold integer keys apart from it.
				key_list = CplArray.Remove(key_list, "");
				for (int i=0; i<key_list.Length; i++)
				{
					Ename[] obj_orig = new Ename[0];
					// last_i ends as the last ELEVATION key whose INSERT list contains this
					// element; -1 means the element is listed nowhere.
					if (fp_act.get(new object[] {"ELEVATION", (int)key_list[i] , "INSERT"}, ref obj_orig))
						if (CplArray.Contains(obj_orig, cabi))
							last_i = (int)key_list[i];
				}

                CplMap_Unsorted<int, string> position_list = ath_logi_object_positions(fp_act);
				// The element's own entry is taken out of the used names, so re-entering its
				// current position does not count as a clash.
				if (last_i != -1)
					position_list.Remove(last_i);

				string new_position = this.tb_position.Text.Trim();
				// Empty input after normalization falls back to the stored CPOS, so clearing the
				// box restores the old position.
				Main.strIncrement(ref new_position, 0);
				new_position = new_position.Length == 0 ? position : new_position;
				string[] position_keys = position_list.Values;
				// Increments until the name is free; e.g. with used names "1" and "2", typing "1"
				// is raised step by step until strIncrement yields a name outside that set.
				while (CplArray.Contains(position_keys, new_position))
					Main.strIncrement(ref new_position, 1);

				// An unchanged result only rewrites the box; a new one is stored in three places
				// so the configuration, the element object and the ELEVATION entry agree.
				if (position == new_position)
					this.tb_position.Text = position;
				else
				{
 					this.tb_position.Text = new_position;
 					Main.cfgSet(new object[] {"*LOGI_ELEM*", "CPOS"}, new_position);

                    DtaFilePointer fp_insert2 = DtaFilePointer.open(DtaType.DIRECT_OBJ_TYPE, DtaFilePointer.kReadWrite, cabi);
					fp_insert2.set("CPOS", new_position);
 					DtaFilePointer.close(ref fp_insert2);

 					if (last_i != -1)
 						fp_act.lobjSet(new object[] {"ELEVATION", last_i, "NAME"}, new_position);
				}
			}
			else if (key == "nbr")
			{
				// get changed nbr in cfg
				int new_nbr = nbr;
				// new_nbr starts from the stored NBR and is written back to the box and to NBR in
				// the configuration.
				this.tb_nbr.getVal(ref new_nbr);
				this.tb_nbr.setVal(new_nbr);
				Main.cfgSet(new object[] {"*LOGI_ELEM*", "NBR"}, new_nbr);
                // A changed count refreshes the main tab, which recomputes the total over all
                // elements sharing the tag.
                if (new_nbr != nbr)
					ath_logi_elem_defaults();
			}
			else if (key == "country")
			{
				// get all changes in cfg
				string new_country = this.cb_country.getCountryCode(this.cb_country.SelectedIndex);
				// LABEL itself stays unchanged; only its display text is taken again from
				// Main.bezGet for the new country.
				if (new_country != country)
				{
					Main.cfgSet(new object[] {"*LOGI_ELEM*", "COUNTRY"}, new_country);
					this.tb_label.Text = Main.bezGet(label, new_country);
				}
			}
			else if (key == "label_edit")
			{
				string new_label = this.btn_label_edit.Clicked(label, country);
				// An empty result leaves LABEL and the box untouched.
				if (new_label.Length > 0)
				{
					Main.cfgSet(new object[] {"*LOGI_ELEM*", "LABEL"}, new_label);
					this.tb_label.Text = Main.bezGet(new_label, country);
				}
			}
			else if (key == "label")
			{
				// Validate updates label through ref from the typed text for the current country
				// before it is stored.
				this.tb_label.Validate(ref label, country);
				Main.cfgSet(new object[] {"*LOGI_ELEM*", "LABEL"}, label);
			}
			else if (key == "order_edit")
			{
				// Moves the element to a project or lot chosen by the user; nothing happens when
				// the selection is null or equals the current lot by its e0 and e1 parts.
				Ename order = LspDlg.buildSelectMenu();
			    DtaFilePointer fp_lot_new = new DtaFilePointer();
				if (order != null)
					fp_lot_new = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, order);
				if ((order != null && lot == null) || 
					(order != null && lot != null && (order.e0 != lot.e0 || order.e1 != lot.e1)))
				{
					string build_type = "";
					fp_obj.lobjGet(new object[] {"", "TYPE"}, ref build_type);
					// A build of TYPE "EQUAL" is itself listed in a lot's EL list, so it is
					// unlinked from the old lot and put at the front of the new one; other builds
					// take the standalone path below.
					if ("EQUAL" == build_type)
 					{
 						// remove from old lot
 						Ename old_lot = new Ename();
						fp_obj.get("BUILD",ref old_lot);
						Ename[] elem_lst = new Ename[0];
						DtaFilePointer fp_old_lot = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, old_lot);
						fp_old_lot.get("EL", ref elem_lst);
						elem_lst = CplArray.Remove(elem_lst, build);
						fp_old_lot.lobjSet("EL", elem_lst);
						// insert into new lot
						elem_lst = new Ename[0];
						fp_lot_new.get("EL", ref elem_lst);
						elem_lst = CplArray.InsertAt(elem_lst, 0, build);
						fp_lot_new.lobjSet("EL", elem_lst);
						// The element's build record now points at the chosen order.
						fp_obj.lobjSet("BUILD", order);

						// set new position
						Ename new_project = Main.buildObjProject(order);
						DtaFilePointer fp_new_project = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, new_project);
						string[] positions = new string[0];
						if (new_project != null)
						 	Main.buildPositions(ref positions, new_project);
						// Keeps the current position but raises it until it is not used in the new
						// project.
						while (CplArray.Contains(positions, position))
							Main.strIncrement(ref position, 1);

						string str = "";
						if (fp_new_project.lobjGet("NAME", ref str))
							data.set("NAME",str);
						str = "";
						if (fp_new_project.lobjGet("OFFER", ref str))
							data.set("COFFER",str);

						// When the chosen order is the project itself the part name is cleared,
						// otherwise it is the chosen lot's NAME.
						if (new_project.e0 == order.e0 && new_project.e1 == order.e1)
							data.set("CPART","");
						else 
						{
							str = "";
							if (fp_lot_new.lobjGet("NAME", ref str))
								data.set("CPART",str);
						}
						// In this branch BUILD keeps the element's own build record, whose BUILD
						// link was redirected to order above.
						data.set("BUILD",build);
						data.set("CPOS",position);
						DtaFilePointer.close(ref fp_new_project);
 					}
					else
 					{
						// standalone element
 						Ename new_project = Main.buildObjProject(order);
 						DtaFilePointer fp_new_project = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, new_project);

 						string str = "";
						// The standalone branch stores the project name under CCOM, where the
						// EQUAL branch uses NAME.
						if (fp_new_project.lobjGet("NAME", ref str))
							data.set("CCOM", str);
						str = "";
						if (fp_new_project.lobjGet("OFFER", ref str))
							data.set("COFFER", str);

						if (new_project.e0 == order.e0 && new_project.e1 == order.e1)
							data.set("CPART","");
						else 
						{
							str = "";
							if (fp_lot_new.lobjGet("NAME", ref str))
								data.set("CPART",str);
						}
						data.set("BUILD",order);
						string[] positions = new string[0];
						if (new_project != null)
							Main.buildPositions(ref positions, new_project);
						while (CplArray.Contains(positions, position))
							Main.strIncrement(ref position, 1);
						data.set("CPOS",position);
						// Links the element object to the chosen order under the unique position.
						Main.buildObjAttach(cabi, order, position);

                        DtaFilePointer.close(ref fp_new_project);
 					}
					// The whole modified item replaces the configuration entry before the main tab
					// is refilled from it.
					Main.cfgSet("*LOGI_ELEM*", data);
					this.ath_logi_elem_defaults();
				}
			}
			else if (key == "logikal")
			{
				// m_ret records which action ended the dialog: 4 here, 2 for the admin object
				// button.
				m_ret = 4;
				this.Close(); 	
			}
			// Reached for every key, including after Close for "logikal".
			DtaFilePointer.close(ref fp_project);
			DtaFilePointer.close(ref fp_lot);
			DtaFilePointer.close(ref fp_obj);

			if (has_cabi)
				DtaFilePointer.close(ref fp_gengeom);
		}

		/// <summary>
		/// Fills the main tab from the configuration and writes normalized values back. The flag
		/// set first stops the change events raised while filling from running actions.
		/// </summary>
		void ath_logi_elem_defaults()
		{
			this.m_defaults_is_running = true;
			
			// get values
			object[] keys = new object[0];

			DataItem data = Main.cfgGet("*LOGI_ELEM*");
			if (data == null)
				data = new DataItem();

			int view = 0;
			data.get("VIEW", ref view);
			bool is_solid = false;
			data.get("SOLID", ref is_solid);
			double de = 0.0;
			data.get("DE", ref de);
			bool is_var = false;
			data.get("IS_VAR", ref is_var);
			Ename orig = new Ename();
			bool has_cabi = data.get("ORIG", ref orig);
			VertexArray outl = new VertexArray();
			data.get("OUTL", ref outl);

			// Converts a factor of 1 from millimetres to the drawing unit; with a drawing in
			// metres and an outline 1200 mm wide, x would become 1.2.
			double scale = 1.0;
			lUnit unit = Main.acadUnitGet();
			Main.acad_unit_cv(ref scale, lUnit.kMM, unit);
			double x = Main.gVlExtmaxX(outl);
			x *= scale;
			double y = Main.gVlExtmaxY(outl);
			y *= scale;

			string position = "";
			data.get("CPOS", ref position);
			string prod = "";
			data.get("PROD", ref prod);
			string sys = "";
			data.get("SYS", ref sys);
			string country = "";
			data.get("COUNTRY", ref country);
			// An element without its own country uses the global _COUNTRY setting.
			if (country.Length == 0)
				Main.cfgGet("_COUNTRY", ref country);

			string label = "";
			data.get("LABEL", ref label);
			int geom =  cpl.g_vl_geom(outl);

			Ename build = new Ename();
			bool has_obj = data.get("BUILD", ref build);
			DtaFilePointer fp_obj = new DtaFilePointer();
			if (has_obj)
				fp_obj = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, build);
			Ename project = Main.buildObjProject(build);
			DtaFilePointer fp_project = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, project);
			Ename lot = Main.buildObjLot(build);
			DtaFilePointer fp_lot = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, lot);
			string tag = "";
			// Collects the TAG parts of the element in key order, each followed by a space; TAG
			// parts "A" and "B" give "A B ".
			DtaFilePointer fp_gengeom = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, orig);
			keys = new object[0];
			if (fp_gengeom != null && fp_gengeom.get("TAG") != null)
				fp_gengeom.get("TAG").getKeyList(ref keys);
			foreach (int key in keys)
			{
				string tag_part = "";
				if (fp_gengeom.get(new object[] {"TAG", key}, ref tag_part))
					tag = tag + tag_part + " ";
			}

			int nbr = 1;
 			data.get("NBR", ref nbr);

			int idx = -1;

			Ename[] element_list = new Ename[0];
			// Looks up every element of the project registered under this tag; more than one means
			// the tag is shared.
			Main.cfgGet(new object[] {"*BUILD_MAP*", project, "TAG", "ELEM", tag }, ref element_list);
			if (1 < element_list.Length)
			{
				int i_nbr = nbr;
				// Own count plus each other element's NBR, defaulting to 1; e.g. own NBR 2 and two
				// others with 1 and 3 give i_nbr 6 and a message naming 2 objects.
				element_list = CplArray.Remove(element_list, orig);
				for (int i=0; i<element_list.Length; i++)
				{
					DtaFilePointer fp_elem = DtaFilePointer.open(DtaType.DIRECT_OBJ_TYPE, DtaFilePointer.kReadWrite, element_list[i]);
					object add_nbr = 1;
					fp_elem.get("NBR", ref add_nbr);
					DtaFilePointer.close(ref fp_elem);
					// The stored NBR must be an int, since the boxed value is cast directly.
					i_nbr += (int)add_nbr;
				}
				this.pb_error.Visible = this.lbl_msg.Visible = true;
				string str_error = tag + ": ";
				str_error += element_list.Length + " ";
				str_error += Main.msgGet("ATH_LOGI_156", "Objekte") + " - ";
				str_error += Main.msgGet("ATH_LOGI_157", "Anzahl gesamt") + ":" + i_nbr.ToString();
				this.lbl_msg.Text = str_error;
			}
			else
				this.pb_error.Visible = this.lbl_msg.Visible = false;
			//
			// controller action
			//
            this.btn_logikal.Enabled = has_cabi;

 			// Applied after the branch above, so this message replaces any tag count message and
 			// btn_logikal is disabled whatever has_cabi was.
 			this.pb_error.Visible = this.lbl_msg.Visible = true;
 			this.lbl_msg.Text = Main.msgGet("ATH_LOGI_CS_002", "Veraltetes Element, editieren nicht mehr möglich!");
 			this.btn_logikal.Enabled = false;

			// Writes back the resolved country, the scaled size and the count, so the action
			// methods read the same values the fields show.
			Main.cfgSet(new object[] {"*LOGI_ELEM*", "COUNTRY"}, country);
			Main.cfgSet(new object[] {"*LOGI_ELEM*", "LABEL"}, label);
			Main.cfgSet(new object[] {"*LOGI_ELEM*", "X"}, x);
			Main.cfgSet(new object[] {"*LOGI_ELEM*", "Y"}, y);
 			Main.cfgSet(new object[] {"*LOGI_ELEM*", "NBR"}, nbr);
 			// idx is not changed from -1 in this method, so IDX is cleared.
 			Main.cfgSet(new object[] {"*LOGI_ELEM*", "IDX"}, idx != -1 ? idx : (object)null );

			//
			// display fields
			//
			cb_country.selectCountry(country);
			this.tb_label.Text = Main.bezGet(label, country);
			// A solid takes precedence over the view value; view 0 is the inner view, any other
			// value the outer one.
			if (is_solid)
				lbl_view.Text = Main.msgGet("ATH_DCL_ST3D_176","Volumenkoerper");
			else if (view == 0)
				lbl_view.Text = Main.msgGet("ATH_MAT009", "Innenansicht");
			else
				lbl_view.Text = Main.msgGet("ATH_LOGI_024", "Aussenansicht");

			tb_position.Text = position;
			lbl_serie.Text = (prod + " " + sys).Trim();

			string str_x = "";
			Methods.LabelFormatVal(ref str_x, x, "kFloat", 1, (lFormat)this.getFormat(), false);
			string str_y = "";
			Methods.LabelFormatVal(ref str_y, y, "kFloat", 1, (lFormat)this.getFormat(), false);
			// Non-zero geometry puts the size in parentheses, e.g. "(1200 x 800)" instead of "1200
			// x 800".
			string str_geom = geom == 0 ? "" : "(";
			str_geom = str_geom + str_x + " x " + str_y; 
			str_geom += geom == 0 ? "" : ")";
			lbl_dim.Text = str_geom;

			// InfoBox
			string offer = "";
			fp_project.lobjGet("OFFER",ref offer);
			string personincharge = "";
			// The person in charge comes from the lot, while offer, name and label come from the
			// project.
			Main.buildDataGet(lot, "PERSONINCHARGE", ref personincharge);
			personincharge_lbl.Text = personincharge;
			string str = "";
			fp_project.lobjGet("NAME",ref str);
			project_lbl.Text = str;

			label = "";
			fp_project.lobjGet("LABEL", ref label);
			project_label_lbl.Text = Main.bezGet(label, "-1");
	
			// When the build is the project itself there is no lot, so the lot rows are hidden;
			// otherwise lot name and label are read from the build record.
			if (project != null && project.Equals(build))
			{
                 lot_txt.Visible = false;
                 lot_lbl.Visible = false;
                 lot_label_lbl.Visible = false;
			}
			else
			{
                 lot_txt.Visible = true;
                 lot_lbl.Visible = true;
                 lot_label_lbl.Visible = true;
                 lot_txt.Text = Main.msgGet("ATH_LOGI_110", "Teilauftrag/Los");
                 str = "";
                 fp_obj.lobjGet("NAME", ref str);
                 lot_lbl.Text = str;
                 label = "";
                 fp_obj.lobjGet("LABEL", ref label);
                 lot_label_lbl.Text = Main.bezGet(label);
			}
			
			// An empty offer hides both offer labels.
			if (offer.Length > 0)
			{
				this.offer_txt.Visible= this.offer_lbl.Visible= true;
				this.offer_txt.Text = Main.msgGet("ATH_LOGI_109", "Angebot");
				this.offer_lbl.Text = offer;
			}
			else
			{
				this.offer_txt.Visible =  this.offer_lbl.Visible = false;
				this.offer_txt.Text = "";
				this.offer_lbl.Text = "";
			}

			// The person rows stay visible but are blanked when no person is stored.
			if (personincharge != "")
			{
				this.personincharge_txt.Text = Main.msgGet("ATH_LOGI_144", "Sachbearbeiter");
				this.personincharge_lbl.Text = personincharge;
			}
			else
			{
				this.personincharge_txt.Text = "";
				this.personincharge_lbl.Text = "";
			}
				
			tag_lbl.Text = tag;
			tb_nbr.setVal(nbr);
			//
			// image
			//
			if (has_cabi)
			{
				// A copy with MTX cleared is drawn, so the stored data keeps its matrix.
				DataItem image_parm = new DataItem(data);
				image_parm.set("MTX", null);
				this.image_logi(orig, image_parm);
			}
			else
			{
				this.dp_img.Enabled = false;
			}
 				
			DtaFilePointer.close(ref fp_obj);
			DtaFilePointer.close(ref fp_project);
			DtaFilePointer.close(ref fp_lot);

			// Cleared only at the end, so every change event raised above was ignored by the
			// action methods.
			this.m_defaults_is_running = false;
		}

		/// <summary>
		/// Applies one edit on the panel tab. It resolves the active panel of the element and its
		/// panel definition, then handles the image click, the list selection, the attach checkbox
		/// or the edit button.
		/// </summary>
		void ath_logi_elem_panel_action(string key)
		{
			if (m_defaults_is_running)
				return;

			DataItem data =  Main.cfgGet("*LOGI_ELEM*");
			if (data == null)
				data = new DataItem();

			Ename orig = new Ename();
			data.get("ORIG", ref orig);
			Ename[] panel_lst = LspFcn.LogiElemPanelLst(orig);
			bool has_pnl = false;
			Ename act_pnl = new Ename();
			if (data.get("ACT_PANEL", ref act_pnl))
				has_pnl = true;

			// A stored panel that is no longer part of the element is replaced by the first panel.
			if (!CplArray.Contains(panel_lst, act_pnl) && panel_lst != null && panel_lst.Length > 0)
			{
				act_pnl = new Ename();
				act_pnl = panel_lst[0];
			}

			bool has_pnl_attach = false;
			bool has_pnl_std = false;
			string pnl_name = "";
			Ename pnl = new Ename();
			if (has_pnl)
			{
 				DtaFilePointer fp_panel = new DtaFilePointer();
				fp_panel = DtaFilePointer.open(DtaType.DIRECT_OBJ_TYPE, DtaFilePointer.kReadWrite, act_pnl);
				if (fp_panel.lobjGet("NAME", ref pnl_name))
					has_pnl_attach = true;
				// A panel counts as standard when NAME holds an object reference, and as attached
				// when its NAME text is read; an attached name is resolved only if the ATH_PANEL
				// dictionary holds it.
				if (fp_panel.get("NAME", ref pnl))
					has_pnl_std = true;
				DtaFilePointer.close(ref fp_panel);
			}

			Ename panel = new Ename();
			if (has_pnl_std)
				panel = pnl;
			else if (has_pnl_attach && CplArray.Contains(Main.dictDir("ATH_PANEL"),pnl_name))
				panel = Main.dictObj(new string[]{"ATH_PANEL", pnl_name});


			//
			// display change
			//
			// ***************************
			if (key == "img")
			{
				// The click is turned into a drawing point and matched to the panel with the
				// nearest centroid.
				Point3d px = this.dp_img.GetPoint(m_clickedPoint);
				Ename act_select = ath_logi_elem_panel_search(panel_lst, px);
				if (!act_pnl.Equals(act_select))
				{
					Main.cfgSet(new object[] {"*LOGI_ELEM*", "ACT_PANEL"}, act_select);
					this.ath_logi_elem_panel_defaults();
				}
			}
			// ***************************
			else if (key == "panel_lst")
			{
				// The list was filled by ath_logi_elem_panel_defaults in panel_lst order, so its
				// index addresses panel_lst directly.
				int i_act_select = this.lb_panel_lst.SelectedIndex;
				Ename act_select = panel_lst[i_act_select];
				//
				// update
				//
				if (!act_pnl.Equals(act_select))
				{
					Main.cfgSet(new object[] {"*LOGI_ELEM*", "ACT_PANEL"}, act_select);
					this.ath_logi_elem_panel_defaults();
				}
			}
			// ***************************
			else if (key == "is_attach")
			{
				// Unchecking removes the panel definition data from the panel object and restores
				// its text from OLD_TXT when one was saved.
				if (!this.chk_is_attach.Checked)
				{
 					// remove and build std-panel
					DtaFilePointer fp_gengeom = DtaFilePointer.open(DtaType.GENGEOM_TYPE, DtaFilePointer.kReadWrite, act_pnl);
					DtaFilePointer fp_panel = DtaFilePointer.open(DtaType.DIRECT_OBJ_TYPE, DtaFilePointer.kReadWrite, act_pnl);
					string[] chk_keys = {"NAME", "ORDER", "PROD", "SYS", "LABEL"};
					foreach (string key2 in chk_keys)
						fp_panel.set(key2, null);
					Main.objUpd(act_pnl);
					string[] txt_base = new string[0];
					if (fp_gengeom.lobjGet("OLD_TXT", ref txt_base))
						fp_gengeom.set("TXT", txt_base);
					DtaFilePointer.close(ref fp_gengeom);
					DtaFilePointer.close(ref fp_panel);
				}
				else
				{
					// remove and build attach-panel
					Ename panel2 = new Ename();
					// A null selection, such as a cancelled dialog, leaves the panel unchanged.
					panel2 = LspDlg.ObjSelect("PANEL", null, this.Handle.ToInt64());
					if (panel2 != null)
					{
 						DtaFilePointer fp_gengeom = DtaFilePointer.open(DtaType.GENGEOM_TYPE, DtaFilePointer.kReadWrite, act_pnl);
						DtaFilePointer fp_panel = DtaFilePointer.open(DtaType.DIRECT_OBJ_TYPE, DtaFilePointer.kReadWrite, act_pnl);
						string[] txt_base = new string[0];
						string[] txt_old = new string[0];
						// The original text is saved to OLD_TXT only if none was saved yet, so
						// repeated changes keep the first text for restoring on uncheck.
						if (!fp_gengeom.lobjGet("OLD_TXT", ref txt_base))
							if (fp_gengeom.lobjGet("TXT", ref txt_old))
								fp_gengeom.set("OLD_TXT", txt_old);

						double panel_width = 0;
						// The panel's VT value is carried into the generated definition data.
						fp_panel.lobjGet("VT", ref panel_width);
						fp_panel.set("NAME", panel2);

						DataItem panel_data = Main.panelGen(panel2);
						panel_data.set("NAME", panel2);
						panel_data.set("INSUNIT", 4);
						panel_data.set("VT", panel_width);

						txt_old = new string[0];
						Main.objTxtGen(ref txt_old, panel_data);
						// Text is generated from the new definition, then the definition data and
						// the text replace the old ones before the object is updated.
						fp_panel.set(null, panel_data);
						fp_gengeom.set("TXT", txt_old);
						Main.objUpd(act_pnl);

						DtaFilePointer.close(ref fp_gengeom);
						DtaFilePointer.close(ref fp_panel);
					}
				}
				// Runs after both branches, so the checkbox and preview show the stored state even
				// when selection was cancelled.
				this.ath_logi_elem_panel_defaults();
			}
			// ***************************
			else if (key == "edit")
			{
				Ename panel2 = new Ename();
				// Same steps as attaching, but the selection dialog opens with the current panel
				// definition preselected.
				panel2 = LspDlg.ObjSelect("PANEL", panel, this.Handle.ToInt64());
				if (panel2 != null)
				{
 					DtaFilePointer fp_gengeom = DtaFilePointer.open(DtaType.GENGEOM_TYPE, DtaFilePointer.kReadWrite, act_pnl);
					DtaFilePointer fp_panel = DtaFilePointer.open(DtaType.DIRECT_OBJ_TYPE, DtaFilePointer.kReadWrite, act_pnl);
					string[] txt_base = new string[0];
					string[] txt_old = new string[0];
					if (!fp_gengeom.lobjGet("OLD_TXT", ref txt_base))
						if (fp_gengeom.lobjGet("TXT", ref txt_old))
							fp_gengeom.set("OLD_TXT", txt_old);

					double panel_width = 0;
					fp_panel.lobjGet("VT", ref panel_width);
					fp_panel.set("NAME", panel2);

					DataItem panel_data = Main.panelGen(panel2);
					panel_data.set("NAME", panel2);
					panel_data.set("INSUNIT", 4);
					panel_data.set("VT", panel_width);

					txt_old = new string[0];
					Main.objTxtGen(ref txt_old, panel_data);
					fp_panel.set(null, panel_data);
					fp_gengeom.set("TXT", txt_old);
					Main.objUpd(act_pnl);

					DtaFilePointer.close(ref fp_gengeom);
					DtaFilePointer.close(ref fp_panel);
				}
				this.ath_logi_elem_panel_defaults();
			}
		}
		
		/// <summary>
		/// Fills the panel tab: resolves the active panel as ath_logi_elem_panel_action does,
		/// stores it, lists all panels, sets the checkbox and the preview, then redraws the element
		/// image.
		/// </summary>
		void ath_logi_elem_panel_defaults()
		{
			this.m_defaults_is_running = true;

			DataItem data = Main.cfgGet("*LOGI_ELEM*");
			if (data == null)
				data = new DataItem();
			Ename orig = new Ename();
			bool has_cabi = data.get("ORIG", ref orig);

			Ename[] panel_lst = LspFcn.LogiElemPanelLst(orig);

			//
			// get the active panel
			//
			bool has_pnl = false;
			Ename act_pnl = new Ename();
			if (data.get("ACT_PANEL", ref act_pnl))
				has_pnl = true;

			if (!CplArray.Contains(panel_lst, act_pnl) && panel_lst != null && panel_lst.Length > 0)
			{
				act_pnl = new Ename();
				act_pnl = panel_lst[0];
				// Here the fallback to the first panel also marks a panel as present, so an
				// element with panels always has one active.
				has_pnl = true;
			}
			
			bool has_pnl_attach = false;
			bool has_pnl_std = false;
			string pnl_name = "";
			Ename pnl = new Ename();
			if (has_pnl)
			{
 				DtaFilePointer fp_panel = DtaFilePointer.open(DtaType.DIRECT_OBJ_TYPE, DtaFilePointer.kReadWrite, act_pnl);
				if (fp_panel.lobjGet("NAME", ref pnl_name))
					has_pnl_attach = true;
				if (fp_panel.get("NAME", ref pnl))
					has_pnl_std = true;
				DtaFilePointer.close(ref fp_panel);
			}

			Ename panel = new Ename();
			if (has_pnl_std)
				panel = pnl;
			else if (has_pnl_attach && CplArray.Contains(Main.dictDir("ATH_PANEL"),pnl_name))
				panel = Main.dictObj(new string[]{"ATH_PANEL", pnl_name});

			//
			// controller setting
			//
			data.set("ACT_PANEL", act_pnl);
			// The resolved active panel is stored, so the next action starts from the panel this
			// tab shows.
			Main.cfgSet(new object[] {"*LOGI_ELEM*", "ACT_PANEL"}, act_pnl);
			//
			// display fields
			//
			//---
			this.lb_panel_lst.Items.Clear();
			int i_act_pnl = -1;
			if (panel_lst != null && panel_lst.Length > 0)
			{
				for (int i=0; i<panel_lst.Length; i++)
				{
					DtaFilePointer fp_panel = new DtaFilePointer();
					fp_panel = DtaFilePointer.open(DtaType.GENGEOM_TYPE, DtaFilePointer.kReadWrite, panel_lst[i]);
					string[] txt = new string[0];
					fp_panel.get("TXT", ref txt);
					DtaFilePointer.close(ref fp_panel);
					// A panel without text appears as "*" so every list row still lines up with
					// panel_lst.
					txt = txt.Length > 0 ? Main.ldrTxtNrm(txt) : new string[] {"*"};
					string key = cpl.lst_key(txt," ");
					this.lb_panel_lst.Items.Add(key);
					if (act_pnl.Equals(panel_lst[i]))
						i_act_pnl = i;
				}
			}
			if (has_pnl)
			{
				this.lb_panel_lst.Enabled = true;
				// Setting the selection raises SelectedIndexChanged, which returns early because
				// the flag is set.
				if (i_act_pnl != -1 && i_act_pnl < panel_lst.Length)
					this.lb_panel_lst.SelectedIndex = i_act_pnl;
			}
			else
				this.lb_panel_lst.Enabled = false;
			this.lb_panel_lst.Select();
			//---
			this.chk_is_attach.Checked = has_pnl_std || has_pnl_attach ? true : false;
			chk_is_attach.Enabled = has_pnl ? true : false;
			
			//---
			if (has_pnl_std || has_pnl_attach)
			{
				this.dp_panel_img.Visible = true;
				DtaFilePointer fp_obj = new DtaFilePointer();
				// The preview is cleared before the panel definition's display list is added, then
				// zoomed to fit.
				fp_obj = DtaFilePointer.open(DtaType.BUILD_TYPE, DtaFilePointer.kReadWrite, panel);
				this.dp_panel_img.gdx().clear();
				this.dp_panel_img.gdx().AddDisplayList(Main.gdx_image_panel(fp_obj));
				DtaFilePointer.close(ref fp_obj);
				this.dp_panel_img.zoomExtents();
				this.btn_edit.Enabled = true;
			}
			else
			{
				this.dp_panel_img.Visible = false;
				this.btn_edit.Enabled = false;
			}
			//
			// image
			//
			if (has_cabi)
			{
				DataItem image_parm = new DataItem(data);
				image_parm.set("MTX", null);
				this.image_logi(orig, image_parm);
			}
			else
			{
				this.dp_img.Enabled = false;
			}
			//---

			this.m_defaults_is_running = false;
		}

		/// <summary>
		/// Handles the admin buttons: closing to choose an object, saving the current settings as
		/// preset, or removing the preset.
		/// </summary>
		void ath_logi_elem_admin_action(string key)
		{
			if (m_defaults_is_running)
				return;

			DataItem data =  Main.cfgGet(new object[]{"*LOGI_ELEM*"});
			
			if (key == "object")
			{
				m_ret = 2;
				this.Close();	
			}
			else if (key == "preset")
			{
				// The preset is built from the current configuration entry; a null entry makes
				// ath_logi_elem_preset return 0 without saving.
				ath_logi_elem_preset(data);
				this.ath_logi_elem_admin_defaults();
			}
			else if (key == "preset_rem")
			{
				ath_logi_elem_preset_rem();
				this.ath_logi_elem_admin_defaults();
			}
		}

		/// <summary>
		/// Redraws the element image and enables the remove button only when a preset is stored
		/// under *ATH_OBJ_PROP*.
		/// </summary>
		void ath_logi_elem_admin_defaults()
		{
			this.m_defaults_is_running = true;

			DataItem data = Main.cfgGet("*LOGI_ELEM*");
			if (data == null)
				data = new DataItem();
			Ename orig = new Ename();
			bool has_cabi = data.get("ORIG", ref orig);

			//
			// display fields
			//
			//---
			//
			// image
			//
			if (has_cabi)
			{
				DataItem image_parm = new DataItem(data);
				image_parm.set("MTX", null);
				this.image_logi(orig, image_parm);
			}
			else
			{
				this.dp_img.Enabled = false;
			}

			DataItem setting = Main.cfgGet(new object[] {"*ATH_OBJ_PROP*","*LOGI_ELEM*"});
			object[] setting_list = new object[0];
			if (setting != null)
				setting.getKeyList(ref setting_list);
            this.btn_preset_rem.Enabled = setting_list.Length > 0 ? true : false;
			//---

			this.m_defaults_is_running = false;
		}

		/// <summary>
		/// Every image update clears the old drawing and enables the view before adding the new
		/// display list and zooming to fit.
		/// </summary>
		void image_logi(Ename e, DataItem parm)
		{
			//
			// image
			//
			this.dp_img.gdx().clear();
			this.dp_img.Enabled = true;
            this.dp_img.gdx().AddDisplayList(Main.gdx_image_logi(e, parm));
			this.dp_img.zoomExtents();
		}

		/// <summary>
		/// Redraws the main image with the element and parameters passed by the settings control.
		/// </summary>
		private void athLogiElemSettingCtrl1_UpdateImage(object sender, DalreLor.Ename e, DataItem parm)
		{
			this.image_logi(e, parm);
		}

		/// <summary>
		/// Disables the main image view when the settings control requests it.
		/// </summary>
		private void athLogiElemSettingCtrl1_ClearImage(object sender, System.EventArgs e)
		{
			this.dp_img.Enabled = false;
		}

		/// <summary>
		/// Returns the panel whose outline centroid is nearest to px. A panel without outline, or
		/// whose centroid cannot be computed, is placed at a default Point3d; when two panels share
		/// a centroid the last one wins; null means no match.
		/// </summary>
		Ename ath_logi_elem_panel_search(Ename[] panel_lst, Point3d px)
		{
			ArrayList a_pnl = new ArrayList();
			foreach (Ename pnl in panel_lst)
			{
				Point3d p1 = new Point3d();
				VertexArray outl = Main.gEVl(pnl, false);
				if (outl.len() > 0)
				{
					Point3dArray obj_corners =  outl.pts(true, 0.01);
					Statics statics = new Statics();
					if (Main.gPlStatics(obj_corners, ref statics))
						p1 = new Point3d(statics.ps);
				}
				a_pnl.Add(new object[] {pnl, p1});
			}

			Point3dArray p_pnl = new Point3dArray();
			for (int i=0; i<a_pnl.Count; i++)
				p_pnl.append((Point3d)((object[])a_pnl[i])[1]);
			
			// The nearest of all centroids is found first and then mapped back to its panel by
			// equality.
			Point3d p_select = Main.gNearP1(px, p_pnl);
			Ename sel_pnl = null;
			for (int i=0; i<a_pnl.Count; i++)
				if (p_select.Equals((Point3d)((object[])a_pnl[i])[1]))
				{
					sel_pnl = new Ename();
					sel_pnl = (Ename)((object[])a_pnl[i])[0];
				}

			return sel_pnl;
		}
		
		/// <summary>
		/// Saves the current element settings as preset: in the configuration under *ATH_OBJ_PROP*
		/// and in the ath_obj_prop.dex file, found first by search and then in the DataLocal
		/// folder.
		/// </summary>
		int ath_logi_elem_preset(DataItem gen)
		{
			if (gen == null)
				return 0;


			string dcl = "ATH";
			string key = "*LOGI_ELEM*";
			DataItem data = new DataItem();
			data.set("TYPE", "ELEM");
			string grp = Main.objGrpBez(data, "-1");
			//
			//
			string path = "";
			Main.cpl_file_find("ath_obj_prop.dex", ref path);
			if (path.Length == 0)
				path = Main.regRead(dcl, "DataLocal") + "ath_obj_prop.dex";
			//
			//
			DataItem which = new DataItem();
			if (path.Length > 0)
				which = Main.d_bread(null, path);
			//
			//
			Main.cfgSet(new object[] {"*ATH_OBJ_PROP*", key}, null);

			// Values are copied by type: strings, then integers, then a double and two double
			// arrays; keys that gen lacks are skipped.
			foreach (string str_key in new string[]{"TYPE", "PART_FRAME", "PART_SASH", "PART_SYMBOL"})
			{
				string str_val = "";
				if (gen.get(str_key, ref str_val))
                    Main.cfgSet(new object[] {"*ATH_OBJ_PROP*", key, str_key}, str_val);
			}
			
			foreach (string str_key in new string[]{"VIEW", "TXTGEN", "IS_LAY", "SYMBOL", "IS_VAR"})
			{
				int int_val = 0;
				if (gen.get(str_key, ref int_val))
  					Main.cfgSet(new object[] {"*ATH_OBJ_PROP*", key, str_key}, int_val);
			}

			double dbl_val = 0.0;
			if (gen.get("DE", ref dbl_val))
				Main.cfgSet(new object[] {"*ATH_OBJ_PROP*", key, "DE"}, dbl_val);

			double[] dbl_array = new double[0];
			if (gen.get("TXTSEQU", ref dbl_array))
				Main.cfgSet(new object[] {"*ATH_OBJ_PROP*", key, "TXTSEQU"}, dbl_array);
			if (gen.get("TXTLINE", ref dbl_array))
				Main.cfgSet(new object[] {"*ATH_OBJ_PROP*", key, "TXTLINE"}, dbl_array);
			//
			//
			DataItem gen2 = null;
			gen2 = Main.cfgGet(new object[] {"*ATH_OBJ_PROP*", key});
			// The configuration subtree replaces this key in the file's data and the whole file is
			// written back.
			if (which != null)
				which.set(key, gen2);
			Main.d_bwrite(null, path, which);
			//
			//
			string question = grp + "\n";
			question += Main.msgGet("ATH_LOGI_036", "Einstellungen gespeichert");
			MessageBox.Show(question, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

			// Returns 1 only when the dialog result is already OK at this point.
			if (this.DialogResult == DialogResult.OK)
				return 1;
			else
				return 0;
		}

		/// <summary>
		/// Removes the element preset from the configuration and from the same ath_obj_prop.dex
		/// file that ath_logi_elem_preset writes.
		/// </summary>
		int ath_logi_elem_preset_rem()
		{
			string dcl = "ATH";
			string key = "*LOGI_ELEM*";
			DataItem data = new DataItem();
			data.set("TYPE", "ELEM");
			string grp = Main.objGrpBez(data, "-1");
			//
			//
			string path = "";
			Main.cpl_file_find("ath_obj_prop.dex", ref path);
			if (path.Length == 0)
				path = Main.regRead(dcl, "DataLocal") + "ath_obj_prop.dex";
			//
			//
			DataItem which = new DataItem();
			if (path.Length > 0)
				which = Main.d_bread(null, path);
			//
			//
			Main.cfgSet(new object[] {"*ATH_OBJ_PROP*", key}, null);
			if (which != null)
				which.set(key, null);
			Main.d_bwrite(null, path, which);
			//
			//
			string question = grp + "\n";
			question += Main.msgGet("ATH_LOGI_111", "Vorgaben entfernt");
			MessageBox.Show(question, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

			if (this.DialogResult == DialogResult.OK)
				return 1;
			else
				return 0;
		}

		/// <summary>
		/// Maps each integer ELEVATION key of a record to its NAME, i.e. the positions already in
		/// use; a null pointer gives an empty map, and keys without a NAME are left out.
		/// </summary>
		public static CplMap_Unsorted<int, string> ath_logi_object_positions(DtaFilePointer fp_obj)
		{
            CplMap_Unsorted<int, string> position_list = new CplMap_Unsorted<int, string>();

			DataItem gen = null;
			DataKey data_key = new DataKey();
			data_key.set("ELEVATION");
			if (fp_obj != null)
				gen = fp_obj.get(data_key);
			object[] key_list = new object[0];
			if (gen != null)
				gen.getKeyList(ref key_list);
			key_list = CplArray.Remove(key_list, "");
			for (int i=0; i<key_list.Length; i++)
			{
				string position = "";
				if (fp_obj.lobjGet(new object[] {"ELEVATION", (int)key_list[i], "NAME"}, ref position))
					position_list.Add((int)key_list[i], position);
			}

		    return position_list;
		}
		#endregion
 	} // end class LogiElemDlg
}// end namespace SolriNia.Dialoge
