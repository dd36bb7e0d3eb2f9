using System;
using System.ComponentModel;
using System.Windows;   // Achtung kann zur Mehrdeutigkeit führen!

namespace SolriNia.Dialoge
{
    public partial class StairDlg : Basics.CplForm
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StairDlg));
            this.depart_edit2_btn.UseVisualStyleBackColor = true;
            this.depart_edit2_btn.Click += new System.EventHandler(this.depart_edit2_btn_Click);
            this.gb13.Controls.Add(this.panel2);
            this.gb13.Controls.Add(this.width_girder_lbl);
            this.gb13.Controls.Add(this.width_girder_tb);
            this.gb13.Controls.Add(this.height_girder_lbl);
            this.gb13.Controls.Add(this.height_girder_tb);
            this.gb13.Controls.Add(this.bot_girder_lbl);
            this.gb13.Controls.Add(this.bot_girder_tb);
            this.gb13.Controls.Add(this.dist_right_txt_lbl);
            this.gb13.Controls.Add(this.dist_right_tb);
            this.gb13.Controls.Add(this.is_side_radio);
            this.gb13.Controls.Add(this.is_mid_radio);
            this.gb13.Controls.Add(this.dist_left_txt_lbl);
            this.gb13.Controls.Add(this.dist_left_tb);
            this.gb13.Location = new System.Drawing.Point(14, 15);
            this.gb13.Name = "gb13";
            this.gb13.Size = new System.Drawing.Size(474, 218);
            this.gb13.TabIndex = 2;
            this.gb13.TabStop = false;
            this.gb13.Text = "Holm/ Unterzug";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.is_lin_radio);
            this.panel2.Controls.Add(this.is_trav_radio);
            this.panel2.Controls.Add(this.is_step_radio);
            this.panel2.Location = new System.Drawing.Point(1, 131);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(443, 26);
            this.panel2.TabIndex = 31;
            // 
            // is_lin_radio
            // 
            this.is_lin_radio.AutoSize = true;
            this.is_lin_radio.Location = new System.Drawing.Point(14, 6);
            this.is_lin_radio.Name = "is_lin_radio";
            this.is_lin_radio.Size = new System.Drawing.Size(67, 17);
            this.is_lin_radio.TabIndex = 24;
            this.is_lin_radio.TabStop = true;
            this.is_lin_radio.Text = "Kompakt";
            this.is_lin_radio.UseVisualStyleBackColor = true;
            this.is_lin_radio.Click += new System.EventHandler(this.is_lin_radio_Click);
            // 
            // is_trav_radio
            // 
            this.is_trav_radio.AutoSize = true;
            this.is_trav_radio.Location = new System.Drawing.Point(148, 6);
            this.is_trav_radio.Name = "is_trav_radio";
            this.is_trav_radio.Size = new System.Drawing.Size(73, 17);
            this.is_trav_radio.TabIndex = 25;
            this.is_trav_radio.TabStop = true;
            this.is_trav_radio.Text = "Traversen";
            this.is_trav_radio.UseVisualStyleBackColor = true;
            this.is_trav_radio.Click += new System.EventHandler(this.is_trav_radio_Click);
            // 
            // is_step_radio
            // 
            this.is_step_radio.AutoSize = true;
            this.is_step_radio.Location = new System.Drawing.Point(295, 6);
            this.is_step_radio.Name = "is_step_radio";
            this.is_step_radio.Size = new System.Drawing.Size(83, 17);
            this.is_step_radio.TabIndex = 26;
            this.is_step_radio.TabStop = true;
            this.is_step_radio.Text = "Stufenweise";
            this.is_step_radio.UseVisualStyleBackColor = true;
            this.is_step_radio.Click += new System.EventHandler(this.is_step_radio_Click);
            // 
            // width_girder_lbl
            // 
            this.width_girder_lbl.AutoSize = true;
            this.width_girder_lbl.Location = new System.Drawing.Point(13, 99);
            this.width_girder_lbl.Name = "width_girder_lbl";
            this.width_girder_lbl.Size = new System.Drawing.Size(34, 13);
            this.width_girder_lbl.TabIndex = 29;
            this.width_girder_lbl.Text = "Breite";
            // 
            // width_girder_tb
            // 
            this.width_girder_tb.Location = new System.Drawing.Point(150, 96);
            this.width_girder_tb.Name = "width_girder_tb";
            this.width_girder_tb.Size = new System.Drawing.Size(81, 20);
            this.width_girder_tb.TabIndex = 30;
            this.width_girder_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.width_girder_tb.Validating += new System.ComponentModel.CancelEventHandler(this.width_girder_tb_Validating);
            // 
            // height_girder_lbl
            // 
            this.height_girder_lbl.AutoSize = true;
            this.height_girder_lbl.Location = new System.Drawing.Point(13, 192);
            this.height_girder_lbl.Name = "height_girder_lbl";
            this.height_girder_lbl.Size = new System.Drawing.Size(35, 13);
            this.height_girder_lbl.TabIndex = 27;
            this.height_girder_lbl.Text = "Dicke";
            // 
            // height_girder_tb
            // 
            this.height_girder_tb.Location = new System.Drawing.Point(150, 189);
            this.height_girder_tb.Name = "height_girder_tb";
            this.height_girder_tb.Size = new System.Drawing.Size(81, 20);
            this.height_girder_tb.TabIndex = 28;
            this.height_girder_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.height_girder_tb.Validating += new System.ComponentModel.CancelEventHandler(this.height_girder_tb_Validating);
            // 
            // bot_girder_lbl
            // 
            this.bot_girder_lbl.AutoSize = true;
            this.bot_girder_lbl.Location = new System.Drawing.Point(13, 166);
            this.bot_girder_lbl.Name = "bot_girder_lbl";
            this.bot_girder_lbl.Size = new System.Drawing.Size(84, 13);
            this.bot_girder_lbl.TabIndex = 22;
            this.bot_girder_lbl.Text = "Unterer Besteck";
            // 
            // bot_girder_tb
            // 
            this.bot_girder_tb.Location = new System.Drawing.Point(150, 163);
            this.bot_girder_tb.Name = "bot_girder_tb";
            this.bot_girder_tb.Size = new System.Drawing.Size(81, 20);
            this.bot_girder_tb.TabIndex = 23;
            this.bot_girder_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bot_girder_tb.Validating += new System.ComponentModel.CancelEventHandler(this.bot_girder_tb_Validating);
            // 
            // dist_right_txt_lbl
            // 
            this.dist_right_txt_lbl.AutoSize = true;
            this.dist_right_txt_lbl.Location = new System.Drawing.Point(13, 73);
            this.dist_right_txt_lbl.Name = "dist_right_txt_lbl";
            this.dist_right_txt_lbl.Size = new System.Drawing.Size(78, 13);
            this.dist_right_txt_lbl.TabIndex = 20;
            this.dist_right_txt_lbl.Text = "Abstand rechts";
            // 
            // dist_right_tb
            // 
            this.dist_right_tb.Location = new System.Drawing.Point(150, 70);
            this.dist_right_tb.Name = "dist_right_tb";
            this.dist_right_tb.Size = new System.Drawing.Size(81, 20);
            this.dist_right_tb.TabIndex = 21;
            this.dist_right_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dist_right_tb.Validating += new System.ComponentModel.CancelEventHandler(this.dist_right_tb_Validating);
            // 
            // is_side_radio
            // 
            this.is_side_radio.AutoSize = true;
            this.is_side_radio.Location = new System.Drawing.Point(16, 22);
            this.is_side_radio.Name = "is_side_radio";
            this.is_side_radio.Size = new System.Drawing.Size(70, 17);
            this.is_side_radio.TabIndex = 17;
            this.is_side_radio.TabStop = true;
            this.is_side_radio.Text = "Beidseitig";
            this.is_side_radio.UseVisualStyleBackColor = true;
            this.is_side_radio.Click += new System.EventHandler(this.is_side_radio_Click);
            // 
            // is_mid_radio
            // 
            this.is_mid_radio.AutoSize = true;
            this.is_mid_radio.Location = new System.Drawing.Point(150, 22);
            this.is_mid_radio.Name = "is_mid_radio";
            this.is_mid_radio.Size = new System.Drawing.Size(50, 17);
            this.is_mid_radio.TabIndex = 18;
            this.is_mid_radio.TabStop = true;
            this.is_mid_radio.Text = "Mittig";
            this.is_mid_radio.UseVisualStyleBackColor = true;
            this.is_mid_radio.Click += new System.EventHandler(this.is_mid_radio_Click);
            // 
            // dist_left_txt_lbl
            // 
            this.dist_left_txt_lbl.AutoSize = true;
            this.dist_left_txt_lbl.Location = new System.Drawing.Point(13, 47);
            this.dist_left_txt_lbl.Name = "dist_left_txt_lbl";
            this.dist_left_txt_lbl.Size = new System.Drawing.Size(70, 13);
            this.dist_left_txt_lbl.TabIndex = 15;
            this.dist_left_txt_lbl.Text = "Abstand links";
            // 
            // dist_left_tb
            // 
            this.dist_left_tb.Location = new System.Drawing.Point(150, 44);
            this.dist_left_tb.Name = "dist_left_tb";
            this.dist_left_tb.Size = new System.Drawing.Size(81, 20);
            this.dist_left_tb.TabIndex = 16;
            this.dist_left_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dist_left_tb.Validating += new System.ComponentModel.CancelEventHandler(this.dist_left_tb_Validating);
            // 
            // preset_ladder_chk_mp
            // 
            this.preset_ladder_chk_mp.AutoSize = true;
            this.preset_ladder_chk_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.preset_ladder_chk_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // preset_ladder_chk_mp.InternalButton
            // 
            this.preset_ladder_chk_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_ladder_chk_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("preset_ladder_chk_mp.InternalButton.Image")));
            this.preset_ladder_chk_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.preset_ladder_chk_mp.InternalButton.Location = new System.Drawing.Point(26, 0);
            this.preset_ladder_chk_mp.InternalButton.Name = "InternalButton";
            this.preset_ladder_chk_mp.InternalButton.Size = new System.Drawing.Size(474, 23);
            this.preset_ladder_chk_mp.InternalButton.TabIndex = 0;
            this.preset_ladder_chk_mp.InternalButton.Tag = "preset_ladder_chk_mp.InternalButton";
            this.preset_ladder_chk_mp.InternalButton.Text = "Leiterholm";
            this.preset_ladder_chk_mp.InternalButton.UseVisualStyleBackColor = true;
            this.preset_ladder_chk_mp.InternalButton.Click += new System.EventHandler(this.preset_ladder_chk_mp_InternalButton_Click);
            // 
            // preset_ladder_chk_mp.InternalCheckBox
            // 
            this.preset_ladder_chk_mp.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            this.preset_ladder_chk_mp.InternalCheckBox.Name = "InternalCheckBox";
            this.preset_ladder_chk_mp.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            this.preset_ladder_chk_mp.InternalCheckBox.TabIndex = 2;
            this.preset_ladder_chk_mp.InternalCheckBox.Tag = "mode2";
            this.preset_ladder_chk_mp.InternalCheckBox.UseVisualStyleBackColor = true;
            this.preset_ladder_chk_mp.InternalCheckBox.CheckedChanged += new System.EventHandler(this.preset_ladder_chk_mp_InternalCheckBox_CheckedChanged);
            // 
            // preset_ladder_chk_mp.InternalGroupBox
            // 
            this.preset_ladder_chk_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_ladder_chk_mp.InternalGroupBox.Controls.Add(this.gb14_2);
            this.preset_ladder_chk_mp.InternalGroupBox.Controls.Add(this.gb14_1);
            this.preset_ladder_chk_mp.InternalGroupBox.Controls.Add(this.gb14);
            this.preset_ladder_chk_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.preset_ladder_chk_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.preset_ladder_chk_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.preset_ladder_chk_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 213);
            this.preset_ladder_chk_mp.InternalGroupBox.TabIndex = 1;
            this.preset_ladder_chk_mp.InternalGroupBox.TabStop = false;
            this.preset_ladder_chk_mp.InternalGroupBox.Visible = false;
            this.preset_ladder_chk_mp.Location = new System.Drawing.Point(1533, 341);
            this.preset_ladder_chk_mp.Name = "preset_ladder_chk_mp";
            this.preset_ladder_chk_mp.Size = new System.Drawing.Size(504, 242);
            this.preset_ladder_chk_mp.TabIndex = 8;
            // 
            // gb14_2
            // 
            this.gb14_2.Controls.Add(this.arrive_lbl3);
            this.gb14_2.Controls.Add(this.arrive_style3_cb);
            this.gb14_2.Controls.Add(this.arrive_edit3_btn);
            this.gb14_2.Location = new System.Drawing.Point(261, 151);
            this.gb14_2.Name = "gb14_2";
            this.gb14_2.Size = new System.Drawing.Size(227, 50);
            this.gb14_2.TabIndex = 36;
            this.gb14_2.TabStop = false;
            this.gb14_2.Text = "Anschluss Austritt";
            // 
            // arrive_lbl3
            // 
            this.arrive_lbl3.AutoSize = true;
            this.arrive_lbl3.Location = new System.Drawing.Point(6, 21);
            this.arrive_lbl3.Name = "arrive_lbl3";
            this.arrive_lbl3.Size = new System.Drawing.Size(21, 13);
            this.arrive_lbl3.TabIndex = 24;
            this.arrive_lbl3.Tag = "";
            this.arrive_lbl3.Text = "Stil";
            // 
            // arrive_style3_cb
            // 
            this.arrive_style3_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.arrive_style3_cb.FormattingEnabled = true;
            this.arrive_style3_cb.Location = new System.Drawing.Point(43, 18);
            this.arrive_style3_cb.Name = "arrive_style3_cb";
            this.arrive_style3_cb.Size = new System.Drawing.Size(130, 21);
            this.arrive_style3_cb.TabIndex = 25;
            this.arrive_style3_cb.Tag = "";
            this.arrive_style3_cb.SelectedIndexChanged += new System.EventHandler(this.arrive_style3_cb_SelectedIndexChanged);
            // 
            // arrive_edit3_btn
            // 
            this.arrive_edit3_btn.Location = new System.Drawing.Point(186, 16);
            this.arrive_edit3_btn.Name = "arrive_edit3_btn";
            this.arrive_edit3_btn.Size = new System.Drawing.Size(36, 23);
            this.arrive_edit3_btn.TabIndex = 26;
            this.arrive_edit3_btn.Tag = "";
            this.arrive_edit3_btn.Text = "...";
            this.arrive_edit3_btn.UseVisualStyleBackColor = true;
            this.arrive_edit3_btn.Click += new System.EventHandler(this.arrive_edit3_btn_Click);
            // 
            // gb14_1
            // 
            this.gb14_1.Controls.Add(this.depart_lbl3);
            this.gb14_1.Controls.Add(this.depart_style3_cb);
            this.gb14_1.Controls.Add(this.depart_edit3_btn);
            this.gb14_1.Location = new System.Drawing.Point(14, 151);
            this.gb14_1.Name = "gb14_1";
            this.gb14_1.Size = new System.Drawing.Size(227, 50);
            this.gb14_1.TabIndex = 35;
            this.gb14_1.TabStop = false;
            this.gb14_1.Text = "Anschluss Antritt";
            // 
            // depart_lbl3
            // 
            this.depart_lbl3.AutoSize = true;
            this.depart_lbl3.Location = new System.Drawing.Point(6, 21);
            this.depart_lbl3.Name = "depart_lbl3";
            this.depart_lbl3.Size = new System.Drawing.Size(21, 13);
            this.depart_lbl3.TabIndex = 24;
            this.depart_lbl3.Tag = "";
            this.depart_lbl3.Text = "Stil";
            // 
            // depart_style3_cb
            // 
            this.depart_style3_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.depart_style3_cb.FormattingEnabled = true;
            this.depart_style3_cb.Location = new System.Drawing.Point(43, 18);
            this.depart_style3_cb.Name = "depart_style3_cb";
            this.depart_style3_cb.Size = new System.Drawing.Size(130, 21);
            this.depart_style3_cb.TabIndex = 25;
            this.depart_style3_cb.Tag = "";
            this.depart_style3_cb.SelectedIndexChanged += new System.EventHandler(this.depart_style3_cb_SelectedIndexChanged);
            // 
            // depart_edit3_btn
            // 
            this.depart_edit3_btn.Location = new System.Drawing.Point(186, 16);
            this.depart_edit3_btn.Name = "depart_edit3_btn";
            this.depart_edit3_btn.Size = new System.Drawing.Size(36, 23);
            this.depart_edit3_btn.TabIndex = 26;
            this.depart_edit3_btn.Tag = "";
            this.depart_edit3_btn.Text = "...";
            this.depart_edit3_btn.UseVisualStyleBackColor = true;
            this.depart_edit3_btn.Click += new System.EventHandler(this.depart_edit3_btn_Click);
            // 
            // gb14
            // 
            this.gb14.Controls.Add(this.off_ladder_lbl);
            this.gb14.Controls.Add(this.off_ladder_tb);
            this.gb14.Controls.Add(this.width_ladder_lbl);
            this.gb14.Controls.Add(this.width_ladder_tb);
            this.gb14.Controls.Add(this.dist_ladder_lbl);
            this.gb14.Controls.Add(this.dist_ladder_tb);
            this.gb14.Controls.Add(this.height_ladder_lbl);
            this.gb14.Controls.Add(this.height_ladder_tb);
            this.gb14.Location = new System.Drawing.Point(14, 15);
            this.gb14.Name = "gb14";
            this.gb14.Size = new System.Drawing.Size(474, 131);
            this.gb14.TabIndex = 2;
            this.gb14.TabStop = false;
            this.gb14.Text = "Leiterholm";
            // 
            // off_ladder_lbl
            // 
            this.off_ladder_lbl.AutoSize = true;
            this.off_ladder_lbl.Location = new System.Drawing.Point(6, 101);
            this.off_ladder_lbl.Name = "off_ladder_lbl";
            this.off_ladder_lbl.Size = new System.Drawing.Size(72, 13);
            this.off_ladder_lbl.TabIndex = 6;
            this.off_ladder_lbl.Text = "Verschiebung";
            // 
            // off_ladder_tb
            // 
            this.off_ladder_tb.Location = new System.Drawing.Point(146, 98);
            this.off_ladder_tb.Name = "off_ladder_tb";
            this.off_ladder_tb.Size = new System.Drawing.Size(81, 20);
            this.off_ladder_tb.TabIndex = 7;
            this.off_ladder_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.off_ladder_tb.Validating += new System.ComponentModel.CancelEventHandler(this.off_ladder_tb_Validating);
            // 
            // width_ladder_lbl
            // 
            this.width_ladder_lbl.AutoSize = true;
            this.width_ladder_lbl.Location = new System.Drawing.Point(6, 22);
            this.width_ladder_lbl.Name = "width_ladder_lbl";
            this.width_ladder_lbl.Size = new System.Drawing.Size(34, 13);
            this.width_ladder_lbl.TabIndex = 0;
            this.width_ladder_lbl.Text = "Breite";
            // 
            // width_ladder_tb
            // 
            this.width_ladder_tb.Location = new System.Drawing.Point(146, 19);
            this.width_ladder_tb.Name = "width_ladder_tb";
            this.width_ladder_tb.Size = new System.Drawing.Size(81, 20);
            this.width_ladder_tb.TabIndex = 1;
            this.width_ladder_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.width_ladder_tb.Validating += new System.ComponentModel.CancelEventHandler(this.width_ladder_tb_Validating);
            // 
            // dist_ladder_lbl
            // 
            this.dist_ladder_lbl.AutoSize = true;
            this.dist_ladder_lbl.Location = new System.Drawing.Point(6, 48);
            this.dist_ladder_lbl.Name = "dist_ladder_lbl";
            this.dist_ladder_lbl.Size = new System.Drawing.Size(46, 13);
            this.dist_ladder_lbl.TabIndex = 2;
            this.dist_ladder_lbl.Text = "Abstand";
            // 
            // dist_ladder_tb
            // 
            this.dist_ladder_tb.Location = new System.Drawing.Point(146, 45);
            this.dist_ladder_tb.Name = "dist_ladder_tb";
            this.dist_ladder_tb.Size = new System.Drawing.Size(81, 20);
            this.dist_ladder_tb.TabIndex = 3;
            this.dist_ladder_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dist_ladder_tb.Validating += new System.ComponentModel.CancelEventHandler(this.dist_ladder_tb_Validating);
            // 
            // height_ladder_lbl
            // 
            this.height_ladder_lbl.AutoSize = true;
            this.height_ladder_lbl.Location = new System.Drawing.Point(6, 74);
            this.height_ladder_lbl.Name = "height_ladder_lbl";
            this.height_ladder_lbl.Size = new System.Drawing.Size(35, 13);
            this.height_ladder_lbl.TabIndex = 4;
            this.height_ladder_lbl.Text = "Dicke";
            // 
            // height_ladder_tb
            // 
            this.height_ladder_tb.Location = new System.Drawing.Point(146, 71);
            this.height_ladder_tb.Name = "height_ladder_tb";
            this.height_ladder_tb.Size = new System.Drawing.Size(81, 20);
            this.height_ladder_tb.TabIndex = 5;
            this.height_ladder_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.height_ladder_tb.Validating += new System.ComponentModel.CancelEventHandler(this.height_ladder_tb_Validating);
            // 
            // preset_rail_mp
            // 
            this.preset_rail_mp.AutoSize = true;
            this.preset_rail_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.preset_rail_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // preset_rail_mp.InternalButton
            // 
            this.preset_rail_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_rail_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("preset_rail_mp.InternalButton.Image")));
            this.preset_rail_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.preset_rail_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.preset_rail_mp.InternalButton.Name = "InternalButton";
            this.preset_rail_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.preset_rail_mp.InternalButton.TabIndex = 0;
            this.preset_rail_mp.InternalButton.Tag = "preset_rail_mp.InternalButton";
            this.preset_rail_mp.InternalButton.Text = "Handlauf";
            this.preset_rail_mp.InternalButton.UseVisualStyleBackColor = true;
            this.preset_rail_mp.InternalButton.Click += new System.EventHandler(this.preset_rail_mp_InternalButton_Click);
            // 
            // preset_rail_mp.InternalGroupBox
            // 
            this.preset_rail_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_rail_mp.InternalGroupBox.Controls.Add(this.gb15);
            this.preset_rail_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.preset_rail_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.preset_rail_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.preset_rail_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 263);
            this.preset_rail_mp.InternalGroupBox.TabIndex = 1;
            this.preset_rail_mp.InternalGroupBox.TabStop = false;
            this.preset_rail_mp.InternalGroupBox.Visible = false;
            this.preset_rail_mp.Location = new System.Drawing.Point(2043, 3);
            this.preset_rail_mp.Name = "preset_rail_mp";
            this.preset_rail_mp.Size = new System.Drawing.Size(504, 292);
            this.preset_rail_mp.TabIndex = 9;
            // 
            // gb15
            // 
            this.gb15.Controls.Add(this.gb17);
            this.gb15.Controls.Add(this.gb16);
            this.gb15.Controls.Add(this.rail_d_lbl);
            this.gb15.Controls.Add(this.rail_d_tb);
            this.gb15.Controls.Add(this.hr_height_lbl);
            this.gb15.Controls.Add(this.hr_height_tb);
            this.gb15.Location = new System.Drawing.Point(14, 16);
            this.gb15.Name = "gb15";
            this.gb15.Size = new System.Drawing.Size(474, 238);
            this.gb15.TabIndex = 3;
            this.gb15.TabStop = false;
            this.gb15.Text = "Handlauf";
            // 
            // gb17
            // 
            this.gb17.Controls.Add(this.panel19);
            this.gb17.Controls.Add(this.rel_lbl);
            this.gb17.Controls.Add(this.hrd_free_tb);
            this.gb17.Controls.Add(this.hrd_free_lbl);
            this.gb17.Controls.Add(this.free_radio);
            this.gb17.Location = new System.Drawing.Point(7, 147);
            this.gb17.Name = "gb17";
            this.gb17.Size = new System.Drawing.Size(406, 79);
            this.gb17.TabIndex = 16;
            this.gb17.TabStop = false;
            this.gb17.Text = "Frei";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.rel_stair_radio);
            this.panel19.Controls.Add(this.rel_step_radio);
            this.panel19.Controls.Add(this.rel_string_radio);
            this.panel19.Location = new System.Drawing.Point(133, 49);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(267, 27);
            this.panel19.TabIndex = 17;
            // 
            // rel_stair_radio
            // 
            this.rel_stair_radio.AutoSize = true;
            this.rel_stair_radio.Location = new System.Drawing.Point(3, 6);
            this.rel_stair_radio.Name = "rel_stair_radio";
            this.rel_stair_radio.Size = new System.Drawing.Size(59, 17);
            this.rel_stair_radio.TabIndex = 10;
            this.rel_stair_radio.TabStop = true;
            this.rel_stair_radio.Text = "Treppe";
            this.rel_stair_radio.UseVisualStyleBackColor = true;
            this.rel_stair_radio.Click += new System.EventHandler(this.rel_stair_radio_Click);
            // 
            // rel_step_radio
            // 
            this.rel_step_radio.AutoSize = true;
            this.rel_step_radio.Location = new System.Drawing.Point(87, 6);
            this.rel_step_radio.Name = "rel_step_radio";
            this.rel_step_radio.Size = new System.Drawing.Size(50, 17);
            this.rel_step_radio.TabIndex = 11;
            this.rel_step_radio.TabStop = true;
            this.rel_step_radio.Text = "Stufe";
            this.rel_step_radio.UseVisualStyleBackColor = true;
            this.rel_step_radio.Click += new System.EventHandler(this.rel_step_radio_Click);
            // 
            // rel_string_radio
            // 
            this.rel_string_radio.AutoSize = true;
            this.rel_string_radio.Location = new System.Drawing.Point(162, 6);
            this.rel_string_radio.Name = "rel_string_radio";
            this.rel_string_radio.Size = new System.Drawing.Size(88, 17);
            this.rel_string_radio.TabIndex = 12;
            this.rel_string_radio.TabStop = true;
            this.rel_string_radio.Text = "Wangenmitte";
            this.rel_string_radio.UseVisualStyleBackColor = true;
            this.rel_string_radio.Click += new System.EventHandler(this.rel_string_radio_Click);
            // 
            // rel_lbl
            // 
            this.rel_lbl.AutoSize = true;
            this.rel_lbl.Location = new System.Drawing.Point(20, 55);
            this.rel_lbl.Name = "rel_lbl";
            this.rel_lbl.Size = new System.Drawing.Size(37, 13);
            this.rel_lbl.TabIndex = 16;
            this.rel_lbl.Text = "Bezug";
            // 
            // hrd_free_tb
            // 
            this.hrd_free_tb.Location = new System.Drawing.Point(136, 23);
            this.hrd_free_tb.Name = "hrd_free_tb";
            this.hrd_free_tb.Size = new System.Drawing.Size(81, 20);
            this.hrd_free_tb.TabIndex = 15;
            this.hrd_free_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.hrd_free_tb.Validating += new System.ComponentModel.CancelEventHandler(this.hrd_free_tb_Validating);
            // 
            // hrd_free_lbl
            // 
            this.hrd_free_lbl.AutoSize = true;
            this.hrd_free_lbl.Location = new System.Drawing.Point(53, 26);
            this.hrd_free_lbl.Name = "hrd_free_lbl";
            this.hrd_free_lbl.Size = new System.Drawing.Size(46, 13);
            this.hrd_free_lbl.TabIndex = 14;
            this.hrd_free_lbl.Text = "Abstand";
            // 
            // free_radio
            // 
            this.free_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.free_radio.BackColor = System.Drawing.Color.Cyan;
            this.free_radio.Location = new System.Drawing.Point(22, 20);
            this.free_radio.Name = "free_radio";
            this.free_radio.Size = new System.Drawing.Size(25, 25);
            this.free_radio.TabIndex = 0;
            this.free_radio.UseVisualStyleBackColor = true;
            this.free_radio.Click += new System.EventHandler(this.free_radio_Click);
            // 
            // gb16
            // 
            this.gb16.Controls.Add(this.hrd_wall_tb);
            this.gb16.Controls.Add(this.hrd_wall_lbl);
            this.gb16.Controls.Add(this.wall_radio);
            this.gb16.Location = new System.Drawing.Point(7, 75);
            this.gb16.Name = "gb16";
            this.gb16.Size = new System.Drawing.Size(408, 66);
            this.gb16.TabIndex = 15;
            this.gb16.TabStop = false;
            this.gb16.Text = "Wand";
            // 
            // hrd_wall_tb
            // 
            this.hrd_wall_tb.Location = new System.Drawing.Point(136, 23);
            this.hrd_wall_tb.Name = "hrd_wall_tb";
            this.hrd_wall_tb.Size = new System.Drawing.Size(81, 20);
            this.hrd_wall_tb.TabIndex = 15;
            this.hrd_wall_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.hrd_wall_tb.Validating += new System.ComponentModel.CancelEventHandler(this.hrd_wall_tb_Validating);
            // 
            // hrd_wall_lbl
            // 
            this.hrd_wall_lbl.AutoSize = true;
            this.hrd_wall_lbl.Location = new System.Drawing.Point(53, 26);
            this.hrd_wall_lbl.Name = "hrd_wall_lbl";
            this.hrd_wall_lbl.Size = new System.Drawing.Size(46, 13);
            this.hrd_wall_lbl.TabIndex = 14;
            this.hrd_wall_lbl.Text = "Abstand";
            // 
            // wall_radio
            // 
            this.wall_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.wall_radio.BackColor = System.Drawing.Color.Cyan;
            this.wall_radio.Location = new System.Drawing.Point(22, 20);
            this.wall_radio.Name = "wall_radio";
            this.wall_radio.Size = new System.Drawing.Size(25, 25);
            this.wall_radio.TabIndex = 0;
            this.wall_radio.UseVisualStyleBackColor = true;
            this.wall_radio.Click += new System.EventHandler(this.wall_radio_Click);
            // 
            // rail_d_lbl
            // 
            this.rail_d_lbl.AutoSize = true;
            this.rail_d_lbl.Location = new System.Drawing.Point(6, 51);
            this.rail_d_lbl.Name = "rail_d_lbl";
            this.rail_d_lbl.Size = new System.Drawing.Size(69, 13);
            this.rail_d_lbl.TabIndex = 13;
            this.rail_d_lbl.Text = "Durchmesser";
            // 
            // rail_d_tb
            // 
            this.rail_d_tb.Location = new System.Drawing.Point(143, 48);
            this.rail_d_tb.Name = "rail_d_tb";
            this.rail_d_tb.Size = new System.Drawing.Size(81, 20);
            this.rail_d_tb.TabIndex = 14;
            this.rail_d_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rail_d_tb.Validating += new System.ComponentModel.CancelEventHandler(this.rail_d_tb_Validating);
            // 
            // hr_height_lbl
            // 
            this.hr_height_lbl.AutoSize = true;
            this.hr_height_lbl.Location = new System.Drawing.Point(6, 25);
            this.hr_height_lbl.Name = "hr_height_lbl";
            this.hr_height_lbl.Size = new System.Drawing.Size(33, 13);
            this.hr_height_lbl.TabIndex = 0;
            this.hr_height_lbl.Text = "Höhe";
            // 
            // hr_height_tb
            // 
            this.hr_height_tb.Location = new System.Drawing.Point(143, 22);
            this.hr_height_tb.Name = "hr_height_tb";
            this.hr_height_tb.Size = new System.Drawing.Size(81, 20);
            this.hr_height_tb.TabIndex = 1;
            this.hr_height_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.hr_height_tb.Validating += new System.ComponentModel.CancelEventHandler(this.hr_height_tb_Validating);
            // 
            // course_tab
            // 
            this.course_tab.Controls.Add(this.cplFlowLayoutForPopup2);
            this.course_tab.Location = new System.Drawing.Point(4, 22);
            this.course_tab.Name = "course_tab";
            this.course_tab.Padding = new System.Windows.Forms.Padding(3);
            this.course_tab.Size = new System.Drawing.Size(521, 707);
            this.course_tab.TabIndex = 1;
            this.course_tab.Text = "Lauf";
            this.course_tab.UseVisualStyleBackColor = true;
            // 
            // cplFlowLayoutForPopup2
            // 
            this.cplFlowLayoutForPopup2.BackColor = System.Drawing.Color.Transparent;
            this.cplFlowLayoutForPopup2.Controls.Add(this.gb18);
            this.cplFlowLayoutForPopup2.Controls.Add(this.gb19);
            this.cplFlowLayoutForPopup2.Controls.Add(this.main_course_prop_mp);
            this.cplFlowLayoutForPopup2.Controls.Add(this.main_course_segm_mp);
            this.cplFlowLayoutForPopup2.Controls.Add(this.main_course_landing_chk_mp);
            this.cplFlowLayoutForPopup2.Controls.Add(this.main_platform_panel);
            this.cplFlowLayoutForPopup2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.cplFlowLayoutForPopup2.Location = new System.Drawing.Point(5, 5);
            this.cplFlowLayoutForPopup2.Name = "cplFlowLayoutForPopup2";
            this.cplFlowLayoutForPopup2.Size = new System.Drawing.Size(2478, 704);
            this.cplFlowLayoutForPopup2.TabIndex = 1;
            // 
            // gb18
            // 
            this.gb18.Controls.Add(this.c_lst_dgv);
            this.gb18.Location = new System.Drawing.Point(3, 3);
            this.gb18.Name = "gb18";
            this.gb18.Size = new System.Drawing.Size(502, 168);
            this.gb18.TabIndex = 5;
            this.gb18.TabStop = false;
            this.gb18.Text = "Läufe";
            // 
            // c_lst_dgv
            // 
            this.c_lst_dgv.AllowUserToAddRows = false;
            this.c_lst_dgv.AllowUserToDeleteRows = false;
            this.c_lst_dgv.AllowUserToResizeRows = false;
            this.c_lst_dgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.c_lst_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.c_lst_dgv.ContextMenuStrip = this.contextMenu;
            this.c_lst_dgv.Location = new System.Drawing.Point(10, 17);
            this.c_lst_dgv.MultiSelect = false;
            this.c_lst_dgv.Name = "c_lst_dgv";
            this.c_lst_dgv.ReadOnly = true;
            this.c_lst_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.c_lst_dgv.Size = new System.Drawing.Size(484, 141);
            this.c_lst_dgv.TabIndex = 0;
            this.c_lst_dgv.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.c_lst_dgv_RowEnter);
            this.c_lst_dgv.Click += new System.EventHandler(this.c_lst_dgv_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.add_context_item,
            this.rem_context_item});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(99, 48);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // add_context_item
            // 
            this.add_context_item.Name = "add_context_item";
            this.add_context_item.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.add_context_item.ShowShortcutKeys = false;
            this.add_context_item.Size = new System.Drawing.Size(98, 22);
            this.add_context_item.Text = "Hinzu";
            this.add_context_item.Click += new System.EventHandler(this.add_context_item_Click);
            // 
            // rem_context_item
            // 
            this.rem_context_item.Name = "rem_context_item";
            this.rem_context_item.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.rem_context_item.ShowShortcutKeys = false;
            this.rem_context_item.Size = new System.Drawing.Size(98, 22);
            this.rem_context_item.Text = "Entf";
            this.rem_context_item.Click += new System.EventHandler(this.rem_context_item_Click);
            // 
            // gb19
            // 
            this.gb19.Controls.Add(this.stepnbr_msg_lbl);
            this.gb19.Controls.Add(this.stepnbr_mod_pb);
            this.gb19.Controls.Add(this.err_msg_lbl);
            this.gb19.Controls.Add(this.error_pb);
            this.gb19.Controls.Add(this.sym_spiral_radio);
            this.gb19.Controls.Add(this.sym_spindle_radio);
            this.gb19.Controls.Add(this.sym_p2_radio);
            this.gb19.Controls.Add(this.sym_p4_radio);
            this.gb19.Controls.Add(this.sym_lin_radio);
            this.gb19.Location = new System.Drawing.Point(3, 177);
            this.gb19.Name = "gb19";
            this.gb19.Size = new System.Drawing.Size(502, 94);
            this.gb19.TabIndex = 4;
            this.gb19.TabStop = false;
            this.gb19.Text = "Lauf";
            // 
            // stepnbr_msg_lbl
            // 
            this.stepnbr_msg_lbl.AutoSize = true;
            this.stepnbr_msg_lbl.Location = new System.Drawing.Point(241, 74);
            this.stepnbr_msg_lbl.Name = "stepnbr_msg_lbl";
            this.stepnbr_msg_lbl.Size = new System.Drawing.Size(28, 13);
            this.stepnbr_msg_lbl.TabIndex = 27;
            this.stepnbr_msg_lbl.Tag = "";
            this.stepnbr_msg_lbl.Text = "XXX";
            this.stepnbr_msg_lbl.Visible = false;
            // 
            // stepnbr_mod_pb
            // 
            this.stepnbr_mod_pb.BackColor = System.Drawing.Color.Transparent;
            this.stepnbr_mod_pb.Image = global::SolriNia.Properties.Resources.attention;
            this.stepnbr_mod_pb.Location = new System.Drawing.Point(218, 74);
            this.stepnbr_mod_pb.Name = "stepnbr_mod_pb";
            this.stepnbr_mod_pb.Size = new System.Drawing.Size(14, 14);
            this.stepnbr_mod_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.stepnbr_mod_pb.TabIndex = 26;
            this.stepnbr_mod_pb.TabStop = false;
            this.stepnbr_mod_pb.Visible = false;
            // 
            // err_msg_lbl
            // 
            this.err_msg_lbl.AutoSize = true;
            this.err_msg_lbl.Location = new System.Drawing.Point(35, 74);
            this.err_msg_lbl.Name = "err_msg_lbl";
            this.err_msg_lbl.Size = new System.Drawing.Size(28, 13);
            this.err_msg_lbl.TabIndex = 25;
            this.err_msg_lbl.Tag = "";
            this.err_msg_lbl.Text = "XXX";
            this.err_msg_lbl.Visible = false;
            // 
            // error_pb
            // 
            this.error_pb.BackColor = System.Drawing.Color.Transparent;
            this.error_pb.Image = global::SolriNia.Properties.Resources.attention;
            this.error_pb.Location = new System.Drawing.Point(12, 74);
            this.error_pb.Name = "error_pb";
            this.error_pb.Size = new System.Drawing.Size(14, 14);
            this.error_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.error_pb.TabIndex = 24;
            this.error_pb.TabStop = false;
            this.error_pb.Visible = false;
            // 
            // sym_spiral_radio
            // 
            this.sym_spiral_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.sym_spiral_radio.BackgroundImage = global::SolriNia.Properties.Resources.stair_sym_spiral_r1;
            this.sym_spiral_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sym_spiral_radio.Location = new System.Drawing.Point(218, 17);
            this.sym_spiral_radio.Margin = new System.Windows.Forms.Padding(1);
            this.sym_spiral_radio.Name = "sym_spiral_radio";
            this.sym_spiral_radio.Size = new System.Drawing.Size(50, 50);
            this.sym_spiral_radio.TabIndex = 23;
            this.sym_spiral_radio.UseVisualStyleBackColor = true;
            this.sym_spiral_radio.Click += new System.EventHandler(this.sym_spiral_radio_Click);
            // 
            // sym_spindle_radio
            // 
            this.sym_spindle_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.sym_spindle_radio.BackgroundImage = global::SolriNia.Properties.Resources.stair_sym_spindle_r1;
            this.sym_spindle_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sym_spindle_radio.Location = new System.Drawing.Point(166, 17);
            this.sym_spindle_radio.Margin = new System.Windows.Forms.Padding(1);
            this.sym_spindle_radio.Name = "sym_spindle_radio";
            this.sym_spindle_radio.Size = new System.Drawing.Size(50, 50);
            this.sym_spindle_radio.TabIndex = 21;
            this.sym_spindle_radio.UseVisualStyleBackColor = true;
            this.sym_spindle_radio.Click += new System.EventHandler(this.sym_spindle_radio_Click);
            // 
            // sym_p2_radio
            // 
            this.sym_p2_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.sym_p2_radio.BackgroundImage = global::SolriNia.Properties.Resources.stair_sym_p2_r1;
            this.sym_p2_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sym_p2_radio.Location = new System.Drawing.Point(114, 17);
            this.sym_p2_radio.Margin = new System.Windows.Forms.Padding(1);
            this.sym_p2_radio.Name = "sym_p2_radio";
            this.sym_p2_radio.Size = new System.Drawing.Size(50, 50);
            this.sym_p2_radio.TabIndex = 20;
            this.sym_p2_radio.UseVisualStyleBackColor = true;
            this.sym_p2_radio.Click += new System.EventHandler(this.sym_p2_radio_Click);
            // 
            // sym_p4_radio
            // 
            this.sym_p4_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.sym_p4_radio.BackgroundImage = global::SolriNia.Properties.Resources.stair_sym_p4_r1;
            this.sym_p4_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sym_p4_radio.Location = new System.Drawing.Point(62, 17);
            this.sym_p4_radio.Margin = new System.Windows.Forms.Padding(1);
            this.sym_p4_radio.Name = "sym_p4_radio";
            this.sym_p4_radio.Size = new System.Drawing.Size(50, 50);
            this.sym_p4_radio.TabIndex = 19;
            this.sym_p4_radio.UseVisualStyleBackColor = true;
            this.sym_p4_radio.Click += new System.EventHandler(this.sym_p4_radio_Click);
            // 
            // sym_lin_radio
            // 
            this.sym_lin_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.sym_lin_radio.BackgroundImage = global::SolriNia.Properties.Resources.stair_sym_lin1;
            this.sym_lin_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sym_lin_radio.Location = new System.Drawing.Point(10, 17);
            this.sym_lin_radio.Margin = new System.Windows.Forms.Padding(1);
            this.sym_lin_radio.Name = "sym_lin_radio";
            this.sym_lin_radio.Size = new System.Drawing.Size(50, 50);
            this.sym_lin_radio.TabIndex = 18;
            this.sym_lin_radio.UseVisualStyleBackColor = true;
            this.sym_lin_radio.Click += new System.EventHandler(this.sym_lin_radio_Click);
            // 
            // main_course_prop_mp
            // 
            this.main_course_prop_mp.AutoSize = true;
            this.main_course_prop_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.main_course_prop_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // main_course_prop_mp.InternalButton
            // 
            this.main_course_prop_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.main_course_prop_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("main_course_prop_mp.InternalButton.Image")));
            this.main_course_prop_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.main_course_prop_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.main_course_prop_mp.InternalButton.Name = "InternalButton";
            this.main_course_prop_mp.InternalButton.Size = new System.Drawing.Size(504, 23);
            this.main_course_prop_mp.InternalButton.TabIndex = 0;
            this.main_course_prop_mp.InternalButton.Tag = "main_course_prop_mp.InternalButton";
            this.main_course_prop_mp.InternalButton.Text = "Eigenschaften";
            this.main_course_prop_mp.InternalButton.UseVisualStyleBackColor = true;
            this.main_course_prop_mp.InternalButton.Click += new System.EventHandler(this.main_course_prop_mp_InternalButton_Click);
            // 
            // main_course_prop_mp.InternalGroupBox
            // 
            this.main_course_prop_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.main_course_prop_mp.InternalGroupBox.AutoSize = true;
            this.main_course_prop_mp.InternalGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.main_course_prop_mp.InternalGroupBox.Controls.Add(this.flowLayoutPanel1);
            this.main_course_prop_mp.InternalGroupBox.Location = new System.Drawing.Point(0, 26);
            this.main_course_prop_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.main_course_prop_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.main_course_prop_mp.InternalGroupBox.Size = new System.Drawing.Size(503, 473);
            this.main_course_prop_mp.InternalGroupBox.TabIndex = 1;
            this.main_course_prop_mp.InternalGroupBox.TabStop = false;
            this.main_course_prop_mp.InternalGroupBox.Visible = false;
            this.main_course_prop_mp.Location = new System.Drawing.Point(511, 3);
            this.main_course_prop_mp.Name = "main_course_prop_mp";
            this.main_course_prop_mp.Size = new System.Drawing.Size(1484, 502);
            this.main_course_prop_mp.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.main_spiral_prop_panel);
            this.flowLayoutPanel1.Controls.Add(this.main_spindle_prop_panel);
            this.flowLayoutPanel1.Controls.Add(this.main_course_prop_panel);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 15);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(494, 439);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // main_spiral_prop_panel
            // 
            this.main_spiral_prop_panel.Controls.Add(this.panel7);
            this.main_spiral_prop_panel.Controls.Add(this.height3_btn);
            this.main_spiral_prop_panel.Controls.Add(this.dir3_lbl);
            this.main_spiral_prop_panel.Controls.Add(this.width3_lbl);
            this.main_spiral_prop_panel.Controls.Add(this.rc2_lbl);
            this.main_spiral_prop_panel.Controls.Add(this.dir3_tb);
            this.main_spiral_prop_panel.Controls.Add(this.width3_tb);
            this.main_spiral_prop_panel.Controls.Add(this.rc2_tb);
            this.main_spiral_prop_panel.Controls.Add(this.height4_tb);
            this.main_spiral_prop_panel.Controls.Add(this.abs3_lbl);
            this.main_spiral_prop_panel.Controls.Add(this.h_abs3_lbl);
            this.main_spiral_prop_panel.Controls.Add(this.start4_lbl);
            this.main_spiral_prop_panel.Controls.Add(this.end4_lbl);
            this.main_spiral_prop_panel.Controls.Add(this.end_is_s4_radio);
            this.main_spiral_prop_panel.Controls.Add(this.end_is_a4_radio);
            this.main_spiral_prop_panel.Location = new System.Drawing.Point(3, 3);
            this.main_spiral_prop_panel.Name = "main_spiral_prop_panel";
            this.main_spiral_prop_panel.Size = new System.Drawing.Size(488, 148);
            this.main_spiral_prop_panel.TabIndex = 5;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.start_is_s4_radio);
            this.panel7.Controls.Add(this.start_is_a4_radio);
            this.panel7.Location = new System.Drawing.Point(148, 104);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(244, 20);
            this.panel7.TabIndex = 41;
            // 
            // start_is_s4_radio
            // 
            this.start_is_s4_radio.Location = new System.Drawing.Point(0, 0);
            this.start_is_s4_radio.Name = "start_is_s4_radio";
            this.start_is_s4_radio.Size = new System.Drawing.Size(100, 17);
            this.start_is_s4_radio.TabIndex = 28;
            this.start_is_s4_radio.Text = "Steigung";
            this.start_is_s4_radio.Click += new System.EventHandler(this.start_is_s4_radio_Click);
            // 
            // start_is_a4_radio
            // 
            this.start_is_a4_radio.Location = new System.Drawing.Point(126, 0);
            this.start_is_a4_radio.Name = "start_is_a4_radio";
            this.start_is_a4_radio.Size = new System.Drawing.Size(100, 17);
            this.start_is_a4_radio.TabIndex = 29;
            this.start_is_a4_radio.Text = "Auftritt";
            this.start_is_a4_radio.Click += new System.EventHandler(this.start_is_a4_radio_Click);
            // 
            // height3_btn
            // 
            this.height3_btn.Location = new System.Drawing.Point(3, 76);
            this.height3_btn.Name = "height3_btn";
            this.height3_btn.Size = new System.Drawing.Size(120, 23);
            this.height3_btn.TabIndex = 32;
            this.height3_btn.Text = "Hoehendifferenz";
            this.height3_btn.Click += new System.EventHandler(this.height3_btn_Click);
            // 
            // dir3_lbl
            // 
            this.dir3_lbl.AutoSize = true;
            this.dir3_lbl.Location = new System.Drawing.Point(10, 3);
            this.dir3_lbl.Name = "dir3_lbl";
            this.dir3_lbl.Size = new System.Drawing.Size(40, 13);
            this.dir3_lbl.TabIndex = 16;
            this.dir3_lbl.Text = "Winkel";
            // 
            // width3_lbl
            // 
            this.width3_lbl.AutoSize = true;
            this.width3_lbl.Location = new System.Drawing.Point(10, 29);
            this.width3_lbl.Name = "width3_lbl";
            this.width3_lbl.Size = new System.Drawing.Size(34, 13);
            this.width3_lbl.TabIndex = 17;
            this.width3_lbl.Text = "Breite";
            // 
            // rc2_lbl
            // 
            this.rc2_lbl.AutoSize = true;
            this.rc2_lbl.Location = new System.Drawing.Point(10, 55);
            this.rc2_lbl.Name = "rc2_lbl";
            this.rc2_lbl.Size = new System.Drawing.Size(62, 13);
            this.rc2_lbl.TabIndex = 18;
            this.rc2_lbl.Text = "Innenradius";
            // 
            // dir3_tb
            // 
            this.dir3_tb.Location = new System.Drawing.Point(148, 0);
            this.dir3_tb.Name = "dir3_tb";
            this.dir3_tb.Size = new System.Drawing.Size(100, 20);
            this.dir3_tb.TabIndex = 20;
            this.dir3_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dir3_tb.Validating += new System.ComponentModel.CancelEventHandler(this.dir3_tb_Validating);
            // 
            // width3_tb
            // 
            this.width3_tb.Location = new System.Drawing.Point(148, 26);
            this.width3_tb.Name = "width3_tb";
            this.width3_tb.Size = new System.Drawing.Size(100, 20);
            this.width3_tb.TabIndex = 21;
            this.width3_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.width3_tb.Validating += new System.ComponentModel.CancelEventHandler(this.width3_tb_Validating);
            // 
            // rc2_tb
            // 
            this.rc2_tb.Location = new System.Drawing.Point(148, 52);
            this.rc2_tb.Name = "rc2_tb";
            this.rc2_tb.Size = new System.Drawing.Size(100, 20);
            this.rc2_tb.TabIndex = 22;
            this.rc2_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rc2_tb.Validating += new System.ComponentModel.CancelEventHandler(this.rc2_tb_Validating);
            // 
            // height4_tb
            // 
            this.height4_tb.Location = new System.Drawing.Point(148, 78);
            this.height4_tb.Name = "height4_tb";
            this.height4_tb.Size = new System.Drawing.Size(100, 20);
            this.height4_tb.TabIndex = 23;
            this.height4_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.height4_tb.Validating += new System.ComponentModel.CancelEventHandler(this.height4_tb_Validating);
            // 
            // abs3_lbl
            // 
            this.abs3_lbl.AutoSize = true;
            this.abs3_lbl.Location = new System.Drawing.Point(271, 81);
            this.abs3_lbl.Name = "abs3_lbl";
            this.abs3_lbl.Size = new System.Drawing.Size(41, 13);
            this.abs3_lbl.TabIndex = 24;
            this.abs3_lbl.Text = "absolut";
            // 
            // h_abs3_lbl
            // 
            this.h_abs3_lbl.AutoSize = true;
            this.h_abs3_lbl.Location = new System.Drawing.Point(374, 81);
            this.h_abs3_lbl.Name = "h_abs3_lbl";
            this.h_abs3_lbl.Size = new System.Drawing.Size(28, 13);
            this.h_abs3_lbl.TabIndex = 25;
            this.h_abs3_lbl.Text = "XXX";
            // 
            // start4_lbl
            // 
            this.start4_lbl.AutoSize = true;
            this.start4_lbl.Location = new System.Drawing.Point(14, 106);
            this.start4_lbl.Name = "start4_lbl";
            this.start4_lbl.Size = new System.Drawing.Size(34, 13);
            this.start4_lbl.TabIndex = 26;
            this.start4_lbl.Text = "Antritt";
            // 
            // end4_lbl
            // 
            this.end4_lbl.AutoSize = true;
            this.end4_lbl.Location = new System.Drawing.Point(14, 129);
            this.end4_lbl.Name = "end4_lbl";
            this.end4_lbl.Size = new System.Drawing.Size(39, 13);
            this.end4_lbl.TabIndex = 27;
            this.end4_lbl.Text = "Austritt";
            // 
            // end_is_s4_radio
            // 
            this.end_is_s4_radio.Location = new System.Drawing.Point(148, 127);
            this.end_is_s4_radio.Name = "end_is_s4_radio";
            this.end_is_s4_radio.Size = new System.Drawing.Size(100, 17);
            this.end_is_s4_radio.TabIndex = 30;
            this.end_is_s4_radio.Text = "Steigung";
            this.end_is_s4_radio.Click += new System.EventHandler(this.end_is_s4_radio_Click);
            // 
            // end_is_a4_radio
            // 
            this.end_is_a4_radio.Location = new System.Drawing.Point(274, 127);
            this.end_is_a4_radio.Name = "end_is_a4_radio";
            this.end_is_a4_radio.Size = new System.Drawing.Size(100, 17);
            this.end_is_a4_radio.TabIndex = 31;
            this.end_is_a4_radio.Text = "Auftritt";
            this.end_is_a4_radio.Click += new System.EventHandler(this.end_is_a4_radio_Click);
            // 
            // main_spindle_prop_panel
            // 
            this.main_spindle_prop_panel.Controls.Add(this.panel6);
            this.main_spindle_prop_panel.Controls.Add(this.panel5);
            this.main_spindle_prop_panel.Controls.Add(this.height2_btn);
            this.main_spindle_prop_panel.Controls.Add(this.dir2_lbl);
            this.main_spindle_prop_panel.Controls.Add(this.radius_lbl);
            this.main_spindle_prop_panel.Controls.Add(this.spd_step_lbl);
            this.main_spindle_prop_panel.Controls.Add(this.dir2_tb);
            this.main_spindle_prop_panel.Controls.Add(this.radius_tb);
            this.main_spindle_prop_panel.Controls.Add(this.spd_step_tb);
            this.main_spindle_prop_panel.Controls.Add(this.height3_tb);
            this.main_spindle_prop_panel.Controls.Add(this.abs2_lbl);
            this.main_spindle_prop_panel.Controls.Add(this.h_abs2_lbl);
            this.main_spindle_prop_panel.Controls.Add(this.step_lbl);
            this.main_spindle_prop_panel.Controls.Add(this.start3_lbl);
            this.main_spindle_prop_panel.Controls.Add(this.end3_lbl);
            this.main_spindle_prop_panel.Controls.Add(this.end_is_s3_radio);
            this.main_spindle_prop_panel.Controls.Add(this.end_is_a3_radio);
            this.main_spindle_prop_panel.Location = new System.Drawing.Point(3, 157);
            this.main_spindle_prop_panel.Name = "main_spindle_prop_panel";
            this.main_spindle_prop_panel.Size = new System.Drawing.Size(488, 169);
            this.main_spindle_prop_panel.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.start_is_s3_radio);
            this.panel6.Controls.Add(this.start_is_a3_radio);
            this.panel6.Location = new System.Drawing.Point(148, 125);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(244, 20);
            this.panel6.TabIndex = 40;
            // 
            // start_is_s3_radio
            // 
            this.start_is_s3_radio.Location = new System.Drawing.Point(0, 0);
            this.start_is_s3_radio.Name = "start_is_s3_radio";
            this.start_is_s3_radio.Size = new System.Drawing.Size(100, 17);
            this.start_is_s3_radio.TabIndex = 34;
            this.start_is_s3_radio.Text = "Steigung";
            this.start_is_s3_radio.Click += new System.EventHandler(this.start_is_s3_radio_Click);
            // 
            // start_is_a3_radio
            // 
            this.start_is_a3_radio.Location = new System.Drawing.Point(126, 1);
            this.start_is_a3_radio.Name = "start_is_a3_radio";
            this.start_is_a3_radio.Size = new System.Drawing.Size(100, 17);
            this.start_is_a3_radio.TabIndex = 35;
            this.start_is_a3_radio.Text = "Auftritt";
            this.start_is_a3_radio.Click += new System.EventHandler(this.start_is_a3_radio_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.is_fix_radio);
            this.panel5.Controls.Add(this.is_over_radio);
            this.panel5.Location = new System.Drawing.Point(148, 101);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(245, 22);
            this.panel5.TabIndex = 39;
            // 
            // is_fix_radio
            // 
            this.is_fix_radio.Location = new System.Drawing.Point(0, 3);
            this.is_fix_radio.Name = "is_fix_radio";
            this.is_fix_radio.Size = new System.Drawing.Size(100, 17);
            this.is_fix_radio.TabIndex = 30;
            this.is_fix_radio.Text = "Eingespannt";
            this.is_fix_radio.Click += new System.EventHandler(this.is_fix_radio_Click);
            // 
            // is_over_radio
            // 
            this.is_over_radio.Location = new System.Drawing.Point(126, 4);
            this.is_over_radio.Name = "is_over_radio";
            this.is_over_radio.Size = new System.Drawing.Size(100, 17);
            this.is_over_radio.TabIndex = 31;
            this.is_over_radio.Text = "Kragarm";
            this.is_over_radio.Click += new System.EventHandler(this.is_over_radio_Click);
            // 
            // height2_btn
            // 
            this.height2_btn.Location = new System.Drawing.Point(3, 76);
            this.height2_btn.Name = "height2_btn";
            this.height2_btn.Size = new System.Drawing.Size(120, 23);
            this.height2_btn.TabIndex = 38;
            this.height2_btn.Text = "Hoehendifferenz";
            this.height2_btn.Click += new System.EventHandler(this.height2_btn_Click);
            // 
            // dir2_lbl
            // 
            this.dir2_lbl.AutoSize = true;
            this.dir2_lbl.Location = new System.Drawing.Point(9, 3);
            this.dir2_lbl.Name = "dir2_lbl";
            this.dir2_lbl.Size = new System.Drawing.Size(40, 13);
            this.dir2_lbl.TabIndex = 19;
            this.dir2_lbl.Text = "Winkel";
            // 
            // radius_lbl
            // 
            this.radius_lbl.AutoSize = true;
            this.radius_lbl.Location = new System.Drawing.Point(9, 29);
            this.radius_lbl.Name = "radius_lbl";
            this.radius_lbl.Size = new System.Drawing.Size(70, 13);
            this.radius_lbl.TabIndex = 20;
            this.radius_lbl.Text = "Aussenradius";
            // 
            // spd_step_lbl
            // 
            this.spd_step_lbl.AutoSize = true;
            this.spd_step_lbl.Location = new System.Drawing.Point(9, 55);
            this.spd_step_lbl.Name = "spd_step_lbl";
            this.spd_step_lbl.Size = new System.Drawing.Size(70, 13);
            this.spd_step_lbl.TabIndex = 21;
            this.spd_step_lbl.Text = "Spindelradius";
            // 
            // dir2_tb
            // 
            this.dir2_tb.Location = new System.Drawing.Point(148, 0);
            this.dir2_tb.Name = "dir2_tb";
            this.dir2_tb.Size = new System.Drawing.Size(100, 20);
            this.dir2_tb.TabIndex = 23;
            this.dir2_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dir2_tb.Validating += new System.ComponentModel.CancelEventHandler(this.dir2_tb_Validating);
            // 
            // radius_tb
            // 
            this.radius_tb.Location = new System.Drawing.Point(148, 26);
            this.radius_tb.Name = "radius_tb";
            this.radius_tb.Size = new System.Drawing.Size(100, 20);
            this.radius_tb.TabIndex = 24;
            this.radius_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.radius_tb.Validating += new System.ComponentModel.CancelEventHandler(this.radius_tb_Validating);
            // 
            // spd_step_tb
            // 
            this.spd_step_tb.Location = new System.Drawing.Point(148, 52);
            this.spd_step_tb.Name = "spd_step_tb";
            this.spd_step_tb.Size = new System.Drawing.Size(100, 20);
            this.spd_step_tb.TabIndex = 25;
            this.spd_step_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.spd_step_tb.Validating += new System.ComponentModel.CancelEventHandler(this.spd_step_tb_Validating);
            // 
            // height3_tb
            // 
            this.height3_tb.Location = new System.Drawing.Point(148, 78);
            this.height3_tb.Name = "height3_tb";
            this.height3_tb.Size = new System.Drawing.Size(100, 20);
            this.height3_tb.TabIndex = 26;
            this.height3_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.height3_tb.Validating += new System.ComponentModel.CancelEventHandler(this.height3_tb_Validating);
            // 
            // abs2_lbl
            // 
            this.abs2_lbl.AutoSize = true;
            this.abs2_lbl.Location = new System.Drawing.Point(271, 81);
            this.abs2_lbl.Name = "abs2_lbl";
            this.abs2_lbl.Size = new System.Drawing.Size(41, 13);
            this.abs2_lbl.TabIndex = 27;
            this.abs2_lbl.Text = "absolut";
            // 
            // h_abs2_lbl
            // 
            this.h_abs2_lbl.AutoSize = true;
            this.h_abs2_lbl.Location = new System.Drawing.Point(371, 81);
            this.h_abs2_lbl.Name = "h_abs2_lbl";
            this.h_abs2_lbl.Size = new System.Drawing.Size(28, 13);
            this.h_abs2_lbl.TabIndex = 28;
            this.h_abs2_lbl.Text = "XXX";
            // 
            // step_lbl
            // 
            this.step_lbl.AutoSize = true;
            this.step_lbl.Location = new System.Drawing.Point(10, 107);
            this.step_lbl.Name = "step_lbl";
            this.step_lbl.Size = new System.Drawing.Size(38, 13);
            this.step_lbl.TabIndex = 29;
            this.step_lbl.Text = "Stufen";
            // 
            // start3_lbl
            // 
            this.start3_lbl.AutoSize = true;
            this.start3_lbl.Location = new System.Drawing.Point(10, 130);
            this.start3_lbl.Name = "start3_lbl";
            this.start3_lbl.Size = new System.Drawing.Size(34, 13);
            this.start3_lbl.TabIndex = 32;
            this.start3_lbl.Text = "Antritt";
            // 
            // end3_lbl
            // 
            this.end3_lbl.AutoSize = true;
            this.end3_lbl.Location = new System.Drawing.Point(10, 152);
            this.end3_lbl.Name = "end3_lbl";
            this.end3_lbl.Size = new System.Drawing.Size(39, 13);
            this.end3_lbl.TabIndex = 33;
            this.end3_lbl.Text = "Austritt";
            // 
            // end_is_s3_radio
            // 
            this.end_is_s3_radio.Location = new System.Drawing.Point(148, 150);
            this.end_is_s3_radio.Name = "end_is_s3_radio";
            this.end_is_s3_radio.Size = new System.Drawing.Size(100, 17);
            this.end_is_s3_radio.TabIndex = 36;
            this.end_is_s3_radio.Text = "Steigung";
            this.end_is_s3_radio.Click += new System.EventHandler(this.end_is_s3_radio_Click);
            // 
            // end_is_a3_radio
            // 
            this.end_is_a3_radio.Location = new System.Drawing.Point(274, 151);
            this.end_is_a3_radio.Name = "end_is_a3_radio";
            this.end_is_a3_radio.Size = new System.Drawing.Size(100, 17);
            this.end_is_a3_radio.TabIndex = 37;
            this.end_is_a3_radio.Text = "Auftritt";
            this.end_is_a3_radio.Click += new System.EventHandler(this.end_is_a3_radio_Click);
            // 
            // main_course_prop_panel
            // 
            this.main_course_prop_panel.Controls.Add(this.panel8);
            this.main_course_prop_panel.Controls.Add(this.dir_lbl);
            this.main_course_prop_panel.Controls.Add(this.height_btn);
            this.main_course_prop_panel.Controls.Add(this.dir_tb);
            this.main_course_prop_panel.Controls.Add(this.height2_tb);
            this.main_course_prop_panel.Controls.Add(this.abs_lbl);
            this.main_course_prop_panel.Controls.Add(this.h_abs_lbl);
            this.main_course_prop_panel.Controls.Add(this.start2_lbl);
            this.main_course_prop_panel.Controls.Add(this.end2_lbl);
            this.main_course_prop_panel.Controls.Add(this.end_is_s2_radio);
            this.main_course_prop_panel.Controls.Add(this.end_is_a2_radio);
            this.main_course_prop_panel.Location = new System.Drawing.Point(3, 332);
            this.main_course_prop_panel.Name = "main_course_prop_panel";
            this.main_course_prop_panel.Size = new System.Drawing.Size(488, 104);
            this.main_course_prop_panel.TabIndex = 3;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.start_is_s2_radio);
            this.panel8.Controls.Add(this.start_is_a2_radio);
            this.panel8.Location = new System.Drawing.Point(148, 59);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(244, 20);
            this.panel8.TabIndex = 42;
            // 
            // start_is_s2_radio
            // 
            this.start_is_s2_radio.Location = new System.Drawing.Point(0, 0);
            this.start_is_s2_radio.Name = "start_is_s2_radio";
            this.start_is_s2_radio.Size = new System.Drawing.Size(100, 17);
            this.start_is_s2_radio.TabIndex = 20;
            this.start_is_s2_radio.Text = "Steigung";
            this.start_is_s2_radio.Click += new System.EventHandler(this.start_is_s2_radio_Click);
            // 
            // start_is_a2_radio
            // 
            this.start_is_a2_radio.Location = new System.Drawing.Point(126, 0);
            this.start_is_a2_radio.Name = "start_is_a2_radio";
            this.start_is_a2_radio.Size = new System.Drawing.Size(100, 17);
            this.start_is_a2_radio.TabIndex = 21;
            this.start_is_a2_radio.Text = "Auftritt";
            this.start_is_a2_radio.Click += new System.EventHandler(this.start_is_a2_radio_Click);
            // 
            // dir_lbl
            // 
            this.dir_lbl.AutoSize = true;
            this.dir_lbl.Location = new System.Drawing.Point(3, 3);
            this.dir_lbl.Name = "dir_lbl";
            this.dir_lbl.Size = new System.Drawing.Size(40, 13);
            this.dir_lbl.TabIndex = 12;
            this.dir_lbl.Text = "Winkel";
            // 
            // height_btn
            // 
            this.height_btn.Location = new System.Drawing.Point(3, 24);
            this.height_btn.Name = "height_btn";
            this.height_btn.Size = new System.Drawing.Size(120, 23);
            this.height_btn.TabIndex = 13;
            this.height_btn.Text = "Hoehendifferenz";
            this.height_btn.Click += new System.EventHandler(this.height_btn_Click);
            // 
            // dir_tb
            // 
            this.dir_tb.Location = new System.Drawing.Point(148, 0);
            this.dir_tb.Name = "dir_tb";
            this.dir_tb.Size = new System.Drawing.Size(100, 20);
            this.dir_tb.TabIndex = 14;
            this.dir_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dir_tb.Validating += new System.ComponentModel.CancelEventHandler(this.dir_tb_Validating);
            // 
            // height2_tb
            // 
            this.height2_tb.Location = new System.Drawing.Point(148, 26);
            this.height2_tb.Name = "height2_tb";
            this.height2_tb.Size = new System.Drawing.Size(100, 20);
        }
    }
}
