using System;
using System.Windows.Forms;
using SolriNia.Basics;

namespace SolriNia.Dialoge {
    public partial class StairDlg : CplForm {
        private void InitializeComponentPart6() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(StairDlg));
            this.b_bot_lbl.Location = new System.Drawing.Point(23, 143);
            this.b_bot_lbl.Name = "b_bot_lbl";
            this.b_bot_lbl.Size = new System.Drawing.Size(100, 13);
            this.b_bot_lbl.TabIndex = 11;
            this.b_bot_lbl.Text = "Unterer Besteck";
            this.lbl18.Location = new System.Drawing.Point(23, 174);
            this.lbl18.Name = "lbl18";
            this.lbl18.Size = new System.Drawing.Size(100, 13);
            this.lbl18.TabIndex = 12;
            this.lbl18.Text = "Dicke";
            this.b_bot_tb.Location = new System.Drawing.Point(168, 143);
            this.b_bot_tb.Name = "b_bot_tb";
            this.b_bot_tb.Size = new System.Drawing.Size(100, 20);
            this.b_bot_tb.TabIndex = 13;
            this.b_bot_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.b_bot_tb.Validating += new System.ComponentModel.CancelEventHandler(this.b_bot_tb_Validating);
            // 
            // beam_ladder_chk_mp
            // 
            this.beam_ladder_chk_mp.AutoSize = true;
            this.beam_ladder_chk_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.beam_ladder_chk_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // beam_ladder_chk_mp.InternalButton
            // 
            this.beam_ladder_chk_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.beam_ladder_chk_mp.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            this.beam_ladder_chk_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.beam_ladder_chk_mp.InternalButton.Location = new System.Drawing.Point(24, 0);
            this.beam_ladder_chk_mp.InternalButton.Name = "InternalButton";
            this.beam_ladder_chk_mp.InternalButton.Size = new System.Drawing.Size(474, 23);
            this.beam_ladder_chk_mp.InternalButton.TabIndex = 0;
            this.beam_ladder_chk_mp.InternalButton.Tag = "beam_ladder_chk_mp.InternalButton";
            this.beam_ladder_chk_mp.InternalButton.Text = "Leiterholm";
            this.beam_ladder_chk_mp.InternalButton.UseVisualStyleBackColor = true;
            this.beam_ladder_chk_mp.InternalButton.Click += new System.EventHandler(this.beam_ladder_chk_mp_InternalButton_Click);
            // 
            // beam_ladder_chk_mp.InternalCheckBox
            // 
            this.beam_ladder_chk_mp.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            this.beam_ladder_chk_mp.InternalCheckBox.Name = "InternalCheckBox";
            this.beam_ladder_chk_mp.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            this.beam_ladder_chk_mp.InternalCheckBox.TabIndex = 2;
            this.beam_ladder_chk_mp.InternalCheckBox.Tag = "mode2";
            this.beam_ladder_chk_mp.InternalCheckBox.UseVisualStyleBackColor = true;
            this.beam_ladder_chk_mp.InternalCheckBox.CheckedChanged += new System.EventHandler(this.beam_ladder_chk_mp_InternalCheckBox_CheckedChanged);
            // 
            // beam_ladder_chk_mp.InternalGroupBox
            // 
            this.beam_ladder_chk_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.beam_ladder_chk_mp.InternalGroupBox.Controls.Add(this.gb54);
            this.beam_ladder_chk_mp.InternalGroupBox.Controls.Add(this.gb53);
            this.beam_ladder_chk_mp.InternalGroupBox.Controls.Add(this.gb52);
            this.beam_ladder_chk_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.beam_ladder_chk_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.beam_ladder_chk_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.beam_ladder_chk_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 210);
            this.beam_ladder_chk_mp.InternalGroupBox.TabIndex = 1;
            this.beam_ladder_chk_mp.InternalGroupBox.TabStop = false;
            this.beam_ladder_chk_mp.InternalGroupBox.Visible = false;
            this.beam_ladder_chk_mp.Location = new System.Drawing.Point(541, 3);
            this.beam_ladder_chk_mp.Name = "beam_ladder_chk_mp";
            this.beam_ladder_chk_mp.Size = new System.Drawing.Size(532, 239);
            this.beam_ladder_chk_mp.TabIndex = 3;
            // 
            // gb54
            // 
            this.gb54.Controls.Add(this.arrive4_lbl);
            this.gb54.Controls.Add(this.arrive_style4_cb);
            this.gb54.Controls.Add(this.arrive_edit4_btn);
            this.gb54.Location = new System.Drawing.Point(261, 149);
            this.gb54.Name = "gb54";
            this.gb54.Size = new System.Drawing.Size(227, 50);
            this.gb54.TabIndex = 36;
            this.gb54.TabStop = false;
            this.gb54.Text = "Anschluss Austritt";
            // 
            // arrive4_lbl
            // 
            this.arrive4_lbl.AutoSize = true;
            this.arrive4_lbl.Location = new System.Drawing.Point(6, 21);
            this.arrive4_lbl.Name = "arrive4_lbl";
            this.arrive4_lbl.Size = new System.Drawing.Size(21, 13);
            this.arrive4_lbl.TabIndex = 24;
            this.arrive4_lbl.Tag = "";
            this.arrive4_lbl.Text = "Stil";
            // 
            // arrive_style4_cb
            // 
            this.arrive_style4_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.arrive_style4_cb.FormattingEnabled = true;
            this.arrive_style4_cb.Location = new System.Drawing.Point(43, 18);
            this.arrive_style4_cb.Name = "arrive_style4_cb";
            this.arrive_style4_cb.Size = new System.Drawing.Size(130, 21);
            this.arrive_style4_cb.TabIndex = 25;
            this.arrive_style4_cb.Tag = "";
            this.arrive_style4_cb.SelectedIndexChanged += new System.EventHandler(this.arrive_style4_cb_SelectedIndexChanged);
            // 
            // arrive_edit4_btn
            // 
            this.arrive_edit4_btn.Location = new System.Drawing.Point(186, 16);
            this.arrive_edit4_btn.Name = "arrive_edit4_btn";
            this.arrive_edit4_btn.Size = new System.Drawing.Size(36, 23);
            this.arrive_edit4_btn.TabIndex = 26;
            this.arrive_edit4_btn.Tag = "";
            this.arrive_edit4_btn.Text = "...";
            this.arrive_edit4_btn.UseVisualStyleBackColor = true;
            this.arrive_edit4_btn.Click += new System.EventHandler(this.arrive_edit4_btn_Click);
            // 
            // gb53
            // 
            this.gb53.Controls.Add(this.depart4_lbl);
            this.gb53.Controls.Add(this.depart_style4_cb);
            this.gb53.Controls.Add(this.depart_edit4_btn);
            this.gb53.Location = new System.Drawing.Point(11, 149);
            this.gb53.Name = "gb53";
            this.gb53.Size = new System.Drawing.Size(227, 50);
            this.gb53.TabIndex = 35;
            this.gb53.TabStop = false;
            this.gb53.Text = "Anschluss Antritt";
            // 
            // depart4_lbl
            // 
            this.depart4_lbl.AutoSize = true;
            this.depart4_lbl.Location = new System.Drawing.Point(6, 21);
            this.depart4_lbl.Name = "depart4_lbl";
            this.depart4_lbl.Size = new System.Drawing.Size(21, 13);
            this.depart4_lbl.TabIndex = 24;
            this.depart4_lbl.Tag = "";
            this.depart4_lbl.Text = "Stil";
            // 
            // depart_style4_cb
            // 
            this.depart_style4_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.depart_style4_cb.FormattingEnabled = true;
            this.depart_style4_cb.Location = new System.Drawing.Point(43, 18);
            this.depart_style4_cb.Name = "depart_style4_cb";
            this.depart_style4_cb.Size = new System.Drawing.Size(130, 21);
            this.depart_style4_cb.TabIndex = 25;
            this.depart_style4_cb.Tag = "";
            this.depart_style4_cb.SelectedIndexChanged += new System.EventHandler(this.depart_style4_cb_SelectedIndexChanged);
            // 
            // depart_edit4_btn
            // 
            this.depart_edit4_btn.Location = new System.Drawing.Point(186, 16);
            this.depart_edit4_btn.Name = "depart_edit4_btn";
            this.depart_edit4_btn.Size = new System.Drawing.Size(36, 23);
            this.depart_edit4_btn.TabIndex = 26;
            this.depart_edit4_btn.Tag = "";
            this.depart_edit4_btn.Text = "...";
            this.depart_edit4_btn.UseVisualStyleBackColor = true;
            this.depart_edit4_btn.Click += new System.EventHandler(this.depart_edit4_btn_Click);
            // 
            // gb52
            // 
            this.gb52.Controls.Add(this.panel18);
            this.gb52.Controls.Add(this.lbl19_1);
            this.gb52.Controls.Add(this.panel17);
            this.gb52.Controls.Add(this.panel16);
            this.gb52.Controls.Add(this.label1);
            this.gb52.Controls.Add(this.lbl20);
            this.gb52.Controls.Add(this.off_lbl);
            this.gb52.Controls.Add(this.off_tb);
            this.gb52.Location = new System.Drawing.Point(11, 14);
            this.gb52.Name = "gb52";
            this.gb52.Size = new System.Drawing.Size(476, 129);
            this.gb52.TabIndex = 1;
            this.gb52.TabStop = false;
            this.gb52.Text = "Abmaße";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.l_dist_lbl);
            this.panel18.Location = new System.Drawing.Point(123, 48);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(99, 12);
            this.panel18.TabIndex = 15;
            // 
            // l_dist_lbl
            // 
            this.l_dist_lbl.AutoSize = true;
            this.l_dist_lbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.l_dist_lbl.Location = new System.Drawing.Point(71, 0);
            this.l_dist_lbl.Name = "l_dist_lbl";
            this.l_dist_lbl.Size = new System.Drawing.Size(28, 13);
            this.l_dist_lbl.TabIndex = 4;
            this.l_dist_lbl.Text = "XXX";
            // 
            // lbl19_1
            // 
            this.lbl19_1.Location = new System.Drawing.Point(17, 48);
            this.lbl19_1.Name = "lbl19_1";
            this.lbl19_1.Size = new System.Drawing.Size(100, 13);
            this.lbl19_1.TabIndex = 14;
            this.lbl19_1.Text = "Abstand";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.l_height_lbl);
            this.panel17.Location = new System.Drawing.Point(123, 74);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(99, 12);
            this.panel17.TabIndex = 13;
            // 
            // l_height_lbl
            // 
            this.l_height_lbl.AutoSize = true;
            this.l_height_lbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.l_height_lbl.Location = new System.Drawing.Point(71, 0);
            this.l_height_lbl.Name = "l_height_lbl";
            this.l_height_lbl.Size = new System.Drawing.Size(28, 13);
            this.l_height_lbl.TabIndex = 4;
            this.l_height_lbl.Text = "XXX";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.l_width_lbl);
            this.panel16.Location = new System.Drawing.Point(123, 23);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(99, 12);
            this.panel16.TabIndex = 12;
            // 
            // l_width_lbl
            // 
            this.l_width_lbl.AutoSize = true;
            this.l_width_lbl.Dock = System.Windows.Forms.DockStyle.Right;
            this.l_width_lbl.Location = new System.Drawing.Point(71, 0);
            this.l_width_lbl.Name = "l_width_lbl";
            this.l_width_lbl.Size = new System.Drawing.Size(28, 13);
            this.l_width_lbl.TabIndex = 3;
            this.l_width_lbl.Text = "XXX";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(17, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Breite";
            // 
            // lbl20
            // 
            this.lbl20.Location = new System.Drawing.Point(17, 74);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new System.Drawing.Size(100, 13);
            this.lbl20.TabIndex = 1;
            this.lbl20.Text = "Dicke";
            // 
            // off_lbl
            // 
            this.off_lbl.Location = new System.Drawing.Point(17, 100);
            this.off_lbl.Name = "off_lbl";
            this.off_lbl.Size = new System.Drawing.Size(100, 13);
            this.off_lbl.TabIndex = 2;
            this.off_lbl.Text = "Verschiebung";
            // 
            // off_tb
            // 
            this.off_tb.Location = new System.Drawing.Point(123, 97);
            this.off_tb.Name = "off_tb";
            this.off_tb.Size = new System.Drawing.Size(100, 20);
            this.off_tb.TabIndex = 5;
            this.off_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.off_tb.Validating += new System.ComponentModel.CancelEventHandler(this.off_tb_Validating);
            // 
            // output_tab
            // 
            this.output_tab.Controls.Add(this.cplFlowLayoutForPopup4);
            this.output_tab.Location = new System.Drawing.Point(4, 22);
            this.output_tab.Name = "output_tab";
            this.output_tab.Padding = new System.Windows.Forms.Padding(3);
            this.output_tab.Size = new System.Drawing.Size(521, 707);
            this.output_tab.TabIndex = 6;
            this.output_tab.Text = "Ausgabe";
            this.output_tab.UseVisualStyleBackColor = true;
            // 
            // cplFlowLayoutForPopup4
            // 
            this.cplFlowLayoutForPopup4.BackColor = System.Drawing.Color.Transparent;
            this.cplFlowLayoutForPopup4.Controls.Add(this.output_display_mp);
            this.cplFlowLayoutForPopup4.Controls.Add(this.output_ground_mp);
            this.cplFlowLayoutForPopup4.Controls.Add(this.output_3d_mp);
            this.cplFlowLayoutForPopup4.Controls.Add(this.output_proj_mp);
            this.cplFlowLayoutForPopup4.Controls.Add(this.output_stepdia_mp);
            this.cplFlowLayoutForPopup4.Controls.Add(this.output_steps_mp);
            this.cplFlowLayoutForPopup4.Controls.Add(this.output_beams_mp);
            this.cplFlowLayoutForPopup4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.cplFlowLayoutForPopup4.Location = new System.Drawing.Point(5, 5);
            this.cplFlowLayoutForPopup4.Name = "cplFlowLayoutForPopup4";
            this.cplFlowLayoutForPopup4.Size = new System.Drawing.Size(2471, 676);
            this.cplFlowLayoutForPopup4.TabIndex = 1;
            // 
            // output_display_mp
            // 
            this.output_display_mp.AutoSize = true;
            this.output_display_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_display_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // output_display_mp.InternalButton
            // 
            this.output_display_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_display_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("output_display_mp.InternalButton.Image")));
            this.output_display_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.output_display_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.output_display_mp.InternalButton.Name = "InternalButton";
            this.output_display_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.output_display_mp.InternalButton.TabIndex = 0;
            this.output_display_mp.InternalButton.Tag = "output_display_mp.InternalButton";
            this.output_display_mp.InternalButton.Text = "Anzeige";
            this.output_display_mp.InternalButton.UseVisualStyleBackColor = true;
            this.output_display_mp.InternalButton.Click += new System.EventHandler(this.output_display_mp_InternalButton_Click);
            // 
            // output_display_mp.InternalGroupBox
            // 
            this.output_display_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_display_mp.InternalGroupBox.Controls.Add(this.gb55);
            this.output_display_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.output_display_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.output_display_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.output_display_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 122);
            this.output_display_mp.InternalGroupBox.TabIndex = 1;
            this.output_display_mp.InternalGroupBox.TabStop = false;
            this.output_display_mp.InternalGroupBox.Visible = false;
            this.output_display_mp.Location = new System.Drawing.Point(3, 3);
            this.output_display_mp.Name = "output_display_mp";
            this.output_display_mp.Size = new System.Drawing.Size(504, 151);
            this.output_display_mp.TabIndex = 10;
            // 
            // gb55
            // 
            this.gb55.Controls.Add(this.is_course_chk);
            this.gb55.Controls.Add(this.is_beam_chk);
            this.gb55.Controls.Add(this.is_rail_chk);
            this.gb55.Location = new System.Drawing.Point(12, 14);
            this.gb55.Name = "gb55";
            this.gb55.Size = new System.Drawing.Size(473, 97);
            this.gb55.TabIndex = 1;
            this.gb55.TabStop = false;
            this.gb55.Text = "Grundriss";
            // 
            // is_course_chk
            // 
            this.is_course_chk.AutoSize = true;
            this.is_course_chk.Location = new System.Drawing.Point(20, 20);
            this.is_course_chk.Name = "is_course_chk";
            this.is_course_chk.Size = new System.Drawing.Size(65, 17);
            this.is_course_chk.TabIndex = 0;
            this.is_course_chk.Text = "Lauflinie";
            this.is_course_chk.UseVisualStyleBackColor = true;
            this.is_course_chk.CheckedChanged += new System.EventHandler(this.is_course_chk_CheckedChanged);
            // 
            // is_beam_chk
            // 
            this.is_beam_chk.AutoSize = true;
            this.is_beam_chk.Location = new System.Drawing.Point(20, 40);
            this.is_beam_chk.Name = "is_beam_chk";
            this.is_beam_chk.Size = new System.Drawing.Size(93, 17);
            this.is_beam_chk.TabIndex = 1;
            this.is_beam_chk.Text = "Wange/ Holm";
            this.is_beam_chk.UseVisualStyleBackColor = true;
            this.is_beam_chk.CheckedChanged += new System.EventHandler(this.is_beam_chk_CheckedChanged);
            // 
            // is_rail_chk
            // 
            this.is_rail_chk.AutoSize = true;
            this.is_rail_chk.Location = new System.Drawing.Point(20, 60);
            this.is_rail_chk.Name = "is_rail_chk";
            this.is_rail_chk.Size = new System.Drawing.Size(69, 17);
            this.is_rail_chk.TabIndex = 2;
            this.is_rail_chk.Text = "Handlauf";
            this.is_rail_chk.UseVisualStyleBackColor = true;
            this.is_rail_chk.CheckedChanged += new System.EventHandler(this.is_rail_chk_CheckedChanged);
            // 
            // output_ground_mp
            // 
            this.output_ground_mp.AutoSize = true;
            this.output_ground_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_ground_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // output_ground_mp.InternalButton
            // 
            this.output_ground_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_ground_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("output_ground_mp.InternalButton.Image")));
            this.output_ground_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.output_ground_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.output_ground_mp.InternalButton.Name = "InternalButton";
            this.output_ground_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.output_ground_mp.InternalButton.TabIndex = 0;
            this.output_ground_mp.InternalButton.Tag = "output_ground_mp.InternalButton";
            this.output_ground_mp.InternalButton.Text = "Grundriss";
            this.output_ground_mp.InternalButton.UseVisualStyleBackColor = true;
            this.output_ground_mp.InternalButton.Click += new System.EventHandler(this.output_ground_mp_InternalButton_Click);
            // 
            // output_ground_mp.InternalGroupBox
            // 
            this.output_ground_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_ground_mp.InternalGroupBox.Controls.Add(this.gb56);
            this.output_ground_mp.InternalGroupBox.Controls.Add(this.gb57);
            this.output_ground_mp.InternalGroupBox.Controls.Add(this.ground_btn);
            this.output_ground_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.output_ground_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.output_ground_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.output_ground_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 209);
            this.output_ground_mp.InternalGroupBox.TabIndex = 1;
            this.output_ground_mp.InternalGroupBox.TabStop = false;
            this.output_ground_mp.InternalGroupBox.Visible = false;
            this.output_ground_mp.Location = new System.Drawing.Point(3, 160);
            this.output_ground_mp.Name = "output_ground_mp";
            this.output_ground_mp.Size = new System.Drawing.Size(504, 238);
            this.output_ground_mp.TabIndex = 9;
            // 
            // gb56
            // 
            this.gb56.Controls.Add(this.is_course2_chk);
            this.gb56.Controls.Add(this.is_beam2_chk);
            this.gb56.Controls.Add(this.is_rail2_chk);
            this.gb56.Location = new System.Drawing.Point(12, 17);
            this.gb56.Name = "gb56";
            this.gb56.Size = new System.Drawing.Size(473, 97);
            this.gb56.TabIndex = 3;
            this.gb56.TabStop = false;
            this.gb56.Text = "Darstellen";
            // 
            // is_course2_chk
            // 
            this.is_course2_chk.AutoSize = true;
            this.is_course2_chk.Location = new System.Drawing.Point(20, 20);
            this.is_course2_chk.Name = "is_course2_chk";
            this.is_course2_chk.Size = new System.Drawing.Size(65, 17);
            this.is_course2_chk.TabIndex = 0;
            this.is_course2_chk.Text = "Lauflinie";
            this.is_course2_chk.UseVisualStyleBackColor = true;
            this.is_course2_chk.CheckedChanged += new System.EventHandler(this.is_course2_chk_CheckedChanged);
            // 
            // is_beam2_chk
            // 
            this.is_beam2_chk.AutoSize = true;
            this.is_beam2_chk.Location = new System.Drawing.Point(20, 40);
            this.is_beam2_chk.Name = "is_beam2_chk";
            this.is_beam2_chk.Size = new System.Drawing.Size(50, 17);
            this.is_beam2_chk.TabIndex = 1;
            this.is_beam2_chk.Text = "Holm";
            this.is_beam2_chk.UseVisualStyleBackColor = true;
            this.is_beam2_chk.CheckedChanged += new System.EventHandler(this.is_beam2_chk_CheckedChanged);
            // 
            // is_rail2_chk
            // 
            this.is_rail2_chk.AutoSize = true;
            this.is_rail2_chk.Location = new System.Drawing.Point(20, 60);
            this.is_rail2_chk.Name = "is_rail2_chk";
            this.is_rail2_chk.Size = new System.Drawing.Size(69, 17);
            this.is_rail2_chk.TabIndex = 2;
            this.is_rail2_chk.Text = "Handlauf";
            this.is_rail2_chk.UseVisualStyleBackColor = true;
            this.is_rail2_chk.CheckedChanged += new System.EventHandler(this.is_rail2_chk_CheckedChanged);
            // 
            // gb57
            // 
            this.gb57.Controls.Add(this.is_step_label_chk);
            this.gb57.Location = new System.Drawing.Point(12, 117);
            this.gb57.Name = "gb57";
            this.gb57.Size = new System.Drawing.Size(473, 57);
            this.gb57.TabIndex = 4;
            this.gb57.TabStop = false;
            this.gb57.Text = "Beschriftung";
            // 
            // is_step_label_chk
            // 
            this.is_step_label_chk.AutoSize = true;
            this.is_step_label_chk.Location = new System.Drawing.Point(20, 20);
            this.is_step_label_chk.Name = "is_step_label_chk";
            this.is_step_label_chk.Size = new System.Drawing.Size(57, 17);
            this.is_step_label_chk.TabIndex = 0;
            this.is_step_label_chk.Text = "Stufen";
            this.is_step_label_chk.UseVisualStyleBackColor = true;
            this.is_step_label_chk.CheckedChanged += new System.EventHandler(this.is_step_label_chk_CheckedChanged);
            // 
            // ground_btn
            // 
            this.ground_btn.Location = new System.Drawing.Point(385, 180);
            this.ground_btn.Name = "ground_btn";
            this.ground_btn.Size = new System.Drawing.Size(100, 23);
            this.ground_btn.TabIndex = 5;
            this.ground_btn.Text = "Grundriss >";
            this.ground_btn.Click += new System.EventHandler(this.ground_btn_Click);
            // 
            // output_3d_mp
            // 
            this.output_3d_mp.AutoSize = true;
            this.output_3d_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_3d_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // output_3d_mp.InternalButton
            // 
            this.output_3d_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_3d_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("output_3d_mp.InternalButton.Image")));
            this.output_3d_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.output_3d_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.output_3d_mp.InternalButton.Name = "InternalButton";
            this.output_3d_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.output_3d_mp.InternalButton.TabIndex = 0;
            this.output_3d_mp.InternalButton.Tag = "output_3d_mp.InternalButton";
            this.output_3d_mp.InternalButton.Text = "3D-Modell";
            this.output_3d_mp.InternalButton.UseVisualStyleBackColor = true;
            this.output_3d_mp.InternalButton.Click += new System.EventHandler(this.output_3d_mp_InternalButton_Click);
            // 
            // output_3d_mp.InternalGroupBox
            // 
            this.output_3d_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_3d_mp.InternalGroupBox.Controls.Add(this.dreiD_btn);
            this.output_3d_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.output_3d_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.output_3d_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.output_3d_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 55);
            this.output_3d_mp.InternalGroupBox.TabIndex = 1;
            this.output_3d_mp.InternalGroupBox.TabStop = false;
            this.output_3d_mp.InternalGroupBox.Visible = false;
            this.output_3d_mp.Location = new System.Drawing.Point(3, 404);
            this.output_3d_mp.Name = "output_3d_mp";
            this.output_3d_mp.Size = new System.Drawing.Size(504, 84);
            this.output_3d_mp.TabIndex = 8;
            // 
            // dreiD_btn
            // 
            this.dreiD_btn.Location = new System.Drawing.Point(385, 18);
            this.dreiD_btn.Name = "dreiD_btn";
            this.dreiD_btn.Size = new System.Drawing.Size(100, 23);
            this.dreiD_btn.TabIndex = 6;
            this.dreiD_btn.Text = "3D-Modell >";
            this.dreiD_btn.Click += new System.EventHandler(this.dreiD_btn_Click);
            // 
            // output_proj_mp
            // 
            this.output_proj_mp.AutoSize = true;
            this.output_proj_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_proj_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // output_proj_mp.InternalButton
            // 
            this.output_proj_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_proj_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("output_proj_mp.InternalButton.Image")));
            this.output_proj_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.output_proj_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.output_proj_mp.InternalButton.Name = "InternalButton";
            this.output_proj_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.output_proj_mp.InternalButton.TabIndex = 0;
            this.output_proj_mp.InternalButton.Tag = "output_proj_mp.InternalButton";
            this.output_proj_mp.InternalButton.Text = "Projektion";
            this.output_proj_mp.InternalButton.UseVisualStyleBackColor = true;
            this.output_proj_mp.InternalButton.Click += new System.EventHandler(this.output_proj_mp_InternalButton_Click);
            // 
            // output_proj_mp.InternalGroupBox
            // 
            this.output_proj_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_proj_mp.InternalGroupBox.Controls.Add(this.proj_btn);
            this.output_proj_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.output_proj_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.output_proj_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.output_proj_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 55);
            this.output_proj_mp.InternalGroupBox.TabIndex = 1;
            this.output_proj_mp.InternalGroupBox.TabStop = false;
            this.output_proj_mp.InternalGroupBox.Visible = false;
            this.output_proj_mp.Location = new System.Drawing.Point(3, 494);
            this.output_proj_mp.Name = "output_proj_mp";
            this.output_proj_mp.Size = new System.Drawing.Size(504, 84);
            this.output_proj_mp.TabIndex = 7;
            // 
            // proj_btn
            // 
            this.proj_btn.Location = new System.Drawing.Point(385, 17);
            this.proj_btn.Name = "proj_btn";
            this.proj_btn.Size = new System.Drawing.Size(100, 23);
            this.proj_btn.TabIndex = 7;
            this.proj_btn.Text = "Projektion >";
            this.proj_btn.Click += new System.EventHandler(this.proj_btn_Click);
            // 
            // output_stepdia_mp
            // 
            this.output_stepdia_mp.AutoSize = true;
            this.output_stepdia_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_stepdia_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // output_stepdia_mp.InternalButton
            // 
            this.output_stepdia_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_stepdia_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("output_stepdia_mp.InternalButton.Image")));
            this.output_stepdia_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.output_stepdia_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.output_stepdia_mp.InternalButton.Name = "InternalButton";
            this.output_stepdia_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.output_stepdia_mp.InternalButton.TabIndex = 0;
            this.output_stepdia_mp.InternalButton.Tag = "output_stepdia_mp.InternalButton";
            this.output_stepdia_mp.InternalButton.Text = "Stufendiagramm";
            this.output_stepdia_mp.InternalButton.UseVisualStyleBackColor = true;
            this.output_stepdia_mp.InternalButton.Click += new System.EventHandler(this.output_stepdia_mp_InternalButton_Click);
            // 
            // output_stepdia_mp.InternalGroupBox
            // 
            this.output_stepdia_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_stepdia_mp.InternalGroupBox.Controls.Add(this.label7);
            this.output_stepdia_mp.InternalGroupBox.Controls.Add(this.stepdia_btn);
            this.output_stepdia_mp.InternalGroupBox.Controls.Add(this.first3_btn);
            this.output_stepdia_mp.InternalGroupBox.Controls.Add(this.prev3_btn);
            this.output_stepdia_mp.InternalGroupBox.Controls.Add(this.next3_btn);
            this.output_stepdia_mp.InternalGroupBox.Controls.Add(this.last3_btn);
            this.output_stepdia_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.output_stepdia_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.output_stepdia_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.output_stepdia_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 81);
            this.output_stepdia_mp.InternalGroupBox.TabIndex = 1;
            this.output_stepdia_mp.InternalGroupBox.TabStop = false;
            this.output_stepdia_mp.InternalGroupBox.Visible = false;
            this.output_stepdia_mp.Location = new System.Drawing.Point(513, 3);
            this.output_stepdia_mp.Name = "output_stepdia_mp";
            this.output_stepdia_mp.Size = new System.Drawing.Size(504, 110);
            this.output_stepdia_mp.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(332, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "label7";
            // 
            // stepdia_btn
            // 
            this.stepdia_btn.Location = new System.Drawing.Point(335, 48);
            this.stepdia_btn.Name = "stepdia_btn";
            this.stepdia_btn.Size = new System.Drawing.Size(150, 23);
            this.stepdia_btn.TabIndex = 12;
            this.stepdia_btn.Text = "Stufendiagramm >";
            this.stepdia_btn.Click += new System.EventHandler(this.stepdia_btn_Click);
            // 
            // first3_btn
            // 
            this.first3_btn.AutoSize = true;
            this.first3_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_first;
            this.first3_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.first3_btn.Location = new System.Drawing.Point(160, 14);
            this.first3_btn.Name = "first3_btn";
            this.first3_btn.Size = new System.Drawing.Size(37, 23);
            this.first3_btn.TabIndex = 8;
            this.first3_btn.Click += new System.EventHandler(this.first3_btn_Click);
            // 
            // prev3_btn
            // 
            this.prev3_btn.AutoSize = true;
            this.prev3_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_prev;
            this.prev3_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.prev3_btn.Location = new System.Drawing.Point(203, 14);
            this.prev3_btn.Name = "prev3_btn";
            this.prev3_btn.Size = new System.Drawing.Size(37, 23);
            this.prev3_btn.TabIndex = 9;
            this.prev3_btn.Click += new System.EventHandler(this.prev3_btn_Click);
            // 
            // next3_btn
            // 
            this.next3_btn.AutoSize = true;
            this.next3_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_next;
            this.next3_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.next3_btn.Location = new System.Drawing.Point(245, 14);
            this.next3_btn.Name = "next3_btn";
            this.next3_btn.Size = new System.Drawing.Size(37, 23);
            this.next3_btn.TabIndex = 10;
            this.next3_btn.Click += new System.EventHandler(this.next3_btn_Click);
            // 
            // last3_btn
            // 
            this.last3_btn.AutoSize = true;
            this.last3_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_last;
            this.last3_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.last3_btn.Location = new System.Drawing.Point(288, 14);
            this.last3_btn.Name = "last3_btn";
            this.last3_btn.Size = new System.Drawing.Size(37, 23);
            this.last3_btn.TabIndex = 11;
            this.last3_btn.Click += new System.EventHandler(this.last3_btn_Click);
            // 
            // output_steps_mp
            // 
            this.output_steps_mp.AutoSize = true;
            this.output_steps_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_steps_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // output_steps_mp.InternalButton
            // 
            this.output_steps_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_steps_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("output_steps_mp.InternalButton.Image")));
            this.output_steps_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.output_steps_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.output_steps_mp.InternalButton.Name = "InternalButton";
            this.output_steps_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.output_steps_mp.InternalButton.TabIndex = 0;
            this.output_steps_mp.InternalButton.Tag = "output_steps_mp.InternalButton";
            this.output_steps_mp.InternalButton.Text = "Stufen";
            this.output_steps_mp.InternalButton.UseVisualStyleBackColor = true;
            this.output_steps_mp.InternalButton.Click += new System.EventHandler(this.output_steps_mp_InternalButton_Click);
            // 
            // output_steps_mp.InternalGroupBox
            // 
            this.output_steps_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_steps_mp.InternalGroupBox.Controls.Add(this.groupBox2);
            this.output_steps_mp.InternalGroupBox.Controls.Add(this.groupBox1);
            this.output_steps_mp.InternalGroupBox.Controls.Add(this.riser_btn);
            this.output_steps_mp.InternalGroupBox.Controls.Add(this.steps_btn);
            this.output_steps_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 29);
            this.output_steps_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.output_steps_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.output_steps_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 207);
            this.output_steps_mp.InternalGroupBox.TabIndex = 1;
            this.output_steps_mp.InternalGroupBox.TabStop = false;
            this.output_steps_mp.InternalGroupBox.Visible = false;
            this.output_steps_mp.Location = new System.Drawing.Point(513, 119);
            this.output_steps_mp.Name = "output_steps_mp";
            this.output_steps_mp.Size = new System.Drawing.Size(504, 239);
            this.output_steps_mp.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.is_steps_dim_chk);
            this.groupBox2.Location = new System.Drawing.Point(12, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(473, 57);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bemaßung";
            // 
            // is_steps_dim_chk
            // 
            this.is_steps_dim_chk.AutoSize = true;
            this.is_steps_dim_chk.Location = new System.Drawing.Point(20, 20);
            this.is_steps_dim_chk.Name = "is_steps_dim_chk";
            this.is_steps_dim_chk.Size = new System.Drawing.Size(57, 17);
            this.is_steps_dim_chk.TabIndex = 0;
            this.is_steps_dim_chk.Text = "Stufen";
            this.is_steps_dim_chk.UseVisualStyleBackColor = true;
            this.is_steps_dim_chk.CheckedChanged += new System.EventHandler(this.is_steps_dim_chk_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.is_steps_label_chk);
            this.groupBox1.Location = new System.Drawing.Point(12, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(473, 57);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Beschriftung";
            // 
            // is_steps_label_chk
            // 
            this.is_steps_label_chk.AutoSize = true;
            this.is_steps_label_chk.Location = new System.Drawing.Point(20, 20);
            this.is_steps_label_chk.Name = "is_steps_label_chk";
            this.is_steps_label_chk.Size = new System.Drawing.Size(57, 17);
            this.is_steps_label_chk.TabIndex = 0;
            this.is_steps_label_chk.Text = "Stufen";
            this.is_steps_label_chk.UseVisualStyleBackColor = true;
            this.is_steps_label_chk.CheckedChanged += new System.EventHandler(this.is_steps_label_chk_CheckedChanged);
            // 
            // riser_btn
            // 
            this.riser_btn.Location = new System.Drawing.Point(385, 176);
            this.riser_btn.Name = "riser_btn";
            this.riser_btn.Size = new System.Drawing.Size(100, 23);
            this.riser_btn.TabIndex = 9;
            this.riser_btn.Text = "Setzstufen >";
            this.riser_btn.Click += new System.EventHandler(this.riser_btn_Click);
            // 
            // steps_btn
            // 
            this.steps_btn.Location = new System.Drawing.Point(385, 147);
            this.steps_btn.Name = "steps_btn";
            this.steps_btn.Size = new System.Drawing.Size(100, 23);
            this.steps_btn.TabIndex = 8;
            this.steps_btn.Text = "Trittstufen >";
            this.steps_btn.Click += new System.EventHandler(this.steps_btn_Click);
            // 
            // output_beams_mp
            // 
            this.output_beams_mp.AutoSize = true;
            this.output_beams_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_beams_mp.BackColor = System.Drawing.Color.Transparent;
            // 
            // output_beams_mp.InternalButton
            // 
            this.output_beams_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_beams_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("output_beams_mp.InternalButton.Image")));
            this.output_beams_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.output_beams_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.output_beams_mp.InternalButton.Name = "InternalButton";
            this.output_beams_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.output_beams_mp.InternalButton.TabIndex = 0;
            this.output_beams_mp.InternalButton.Tag = "output_beams_mp.InternalButton";
            this.output_beams_mp.InternalButton.Text = "Wange/ Holm";
            this.output_beams_mp.InternalButton.UseVisualStyleBackColor = true;
            this.output_beams_mp.InternalButton.Click += new System.EventHandler(this.output_beams_mp_InternalButton_Click);
            // 
            // output_beams_mp.InternalGroupBox
            // 
            this.output_beams_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)  
            | System.Windows.Forms.AnchorStyles.Right));
            this.output_beams_mp.InternalGroupBox.Controls.Add(this.gb58);
            this.output_beams_mp.InternalGroupBox.Controls.Add(this.label8);
            this.output_beams_mp.InternalGroupBox.Controls.Add(this.beams_btn);
            this.output_beams_mp.InternalGroupBox.Controls.Add(this.first4_btn);
            this.output_beams_mp.InternalGroupBox.Controls.Add(this.prev4_btn);
            this.output_beams_mp.InternalGroupBox.Controls.Add(this.next4_btn);
            this.output_beams_mp.InternalGroupBox.Controls.Add(this.last4_btn);
            this.output_beams_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.output_beams_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.output_beams_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.output_beams_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 145);
            this.output_beams_mp.InternalGroupBox.TabIndex = 1;
            this.output_beams_mp.InternalGroupBox.TabStop = false;
            this.output_beams_mp.InternalGroupBox.Visible = false;
            this.output_beams_mp.Location = new System.Drawing.Point(513, 364);
            this.output_beams_mp.Name = "output_beams_mp";
            this.output_beams_mp.Size = new System.Drawing.Size(504, 174);
            this.output_beams_mp.TabIndex = 4;
            // 
            // gb58
            // 
            this.gb58.Controls.Add(this.is_step_label_chk2);
            this.gb58.Location = new System.Drawing.Point(12, 15);
            this.gb58.Name = "gb58";
            this.gb58.Size = new System.Drawing.Size(473, 57);
            this.gb58.TabIndex = 19;
            this.gb58.TabStop = false;
            this.gb58.Text = "Beschriftung";
            // 
            // is_step_label_chk2
            // 
            this.is_step_label_chk2.AutoSize = true;
            this.is_step_label_chk2.Location = new System.Drawing.Point(20, 20);
            this.is_step_label_chk2.Name = "is_step_label_chk2";
            this.is_step_label_chk2.Size = new System.Drawing.Size(57, 17);
            this.is_step_label_chk2.TabIndex = 0;
            this.is_step_label_chk2.Text = "Stufen";
            this.is_step_label_chk2.UseVisualStyleBackColor = true;
            this.is_step_label_chk2.CheckedChanged += new System.EventHandler(this.is_step_label_chk2_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(332, 83);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "label8";
            // 
            // beams_btn
            // 
            this.beams_btn.Location = new System.Drawing.Point(385, 112);
            this.beams_btn.Name = "beams_btn";
            this.beams_btn.Size = new System.Drawing.Size(100, 23);
            this.beams_btn.TabIndex = 17;
            this.beams_btn.Text = "Wange/ Holm >";
            this.beams_btn.Click += new System.EventHandler(this.beams_btn_Click);
            // 
            // first4_btn
            // 
            this.first4_btn.AutoSize = true;
            this.first4_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_first;
            this.first4_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.first4_btn.Location = new System.Drawing.Point(160, 78);
            this.first4_btn.Name = "first4_btn";
            this.first4_btn.Size = new System.Drawing.Size(37, 23);
            this.first4_btn.TabIndex = 13;
            this.first4_btn.Click += new System.EventHandler(this.first4_btn_Click);
            // 
            // prev4_btn
            // 
            this.prev4_btn.AutoSize = true;
            this.prev4_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_prev;
            this.prev4_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.prev4_btn.Location = new System.Drawing.Point(203, 78);
            this.prev4_btn.Name = "prev4_btn";
            this.prev4_btn.Size = new System.Drawing.Size(37, 23);
            this.prev4_btn.TabIndex = 14;
            this.prev4_btn.Click += new System.EventHandler(this.prev4_btn_Click);
            // 
            // next4_btn
            // 
            this.next4_btn.AutoSize = true;
            this.next4_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_next;
            this.next4_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.next4_btn.Location = new System.Drawing.Point(245, 78);
            this.next4_btn.Name = "next4_btn";
            this.next4_btn.Size = new System.Drawing.Size(37, 23);
            this.next4_btn.TabIndex = 15;
            this.next4_btn.Click += new System.EventHandler(this.next4_btn_Click);
            // 
            // last4_btn
            // 
            this.last4_btn.AutoSize = true;
            this.last4_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_last;
            this.last4_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.last4_btn.Location = new System.Drawing.Point(288, 78);
            this.last4_btn.Name = "last4_btn";
            this.last4_btn.Size = new System.Drawing.Size(37, 23);
            this.last4_btn.TabIndex = 16;
            this.last4_btn.Click += new System.EventHandler(this.last4_btn_Click);
            // 
            // admin_tab
            // 
            this.admin_tab.BackColor = System.Drawing.Color.Transparent;
            this.admin_tab.Controls.Add(this.gb_prop);
            this.admin_tab.Controls.Add(this.reset_btn);
            this.admin_tab.Controls.Add(this.object_btn);
            this.admin_tab.Controls.Add(this.save_btn);
            this.admin_tab.Controls.Add(this.restore_btn);
            this.admin_tab.Location = new System.Drawing.Point(4, 22);
            this.admin_tab.Name = "admin_tab";
            this.admin_tab.Padding = new System.Windows.Forms.Padding(3);
            this.admin_tab.Size = new System.Drawing.Size(521, 707);
            this.admin_tab.TabIndex = 5;
            this.admin_tab.Text = "Verwaltung";
            this.admin_tab.UseVisualStyleBackColor = true;
            // 
            // orderBtn
            // 
            this.orderBtn.Location = new System.Drawing.Point(33, 127);
            this.orderBtn.Name = "orderBtn";
            this.orderBtn.Size = new System.Drawing.Size(120, 23);
            this.orderBtn.TabIndex = 12;
            this.orderBtn.Tag = "";
            this.orderBtn.Text = "Artikel...";
            this.orderBtn.UseVisualStyleBackColor = true;
            this.orderBtn.Click += new System.EventHandler(this.orderBtn_Click);
            // 
            // gb_prop
            // 
            this.gb_prop.Controls.Add(this.orderBtn);
            this.gb_prop.Controls.Add(this.folder_lbl);
            this.gb_prop.Controls.Add(this.name_lbl);
            this.gb_prop.Controls.Add(this.label_lbl);
            this.gb_prop.Controls.Add(this.prodsys_lbl);
            this.gb_prop.Controls.Add(this.order_lbl);
            this.gb_prop.Controls.Add(this.stair_country_cb);
            this.gb_prop.Controls.Add(this.stair_label_edit_btn);
            this.gb_prop.Controls.Add(this.stair_label_tb);
            this.gb_prop.Controls.Add(this.lbl100);
            this.gb_prop.Location = new System.Drawing.Point(23, 17);
            this.gb_prop.Name = "gb_prop";
            this.gb_prop.Size = new System.Drawing.Size(477, 164);
            this.gb_prop.TabIndex = 9;
            this.gb_prop.TabStop = false;
            this.gb_prop.Text = "Eigenschaften";
            // 
            // folder_lbl
            // 
            this.folder_lbl.AutoSize = true;
            this.folder_lbl.Location = new System.Drawing.Point(30, 45);
            this.folder_lbl.Name = "folder_lbl";
            this.folder_lbl.Size = new System.Drawing.Size(39, 13);
            this.folder_lbl.TabIndex = 32;
            this.folder_lbl.Tag = "";
            this.folder_lbl.Text = "Ordner";
            // 
            // name_lbl
            // 
            this.name_lbl.AutoSize = true;
            this.name_lbl.Location = new System.Drawing.Point(183, 24);
            this.name_lbl.Name = "name_lbl";
            this.name_lbl.Size = new System.Drawing.Size(35, 13);
            this.name_lbl.TabIndex = 10;
            this.name_lbl.Tag = "";
            this.name_lbl.Text = "Name";
            // 
            // label_lbl
            // 
            this.label_lbl.AutoSize = true;
            this.label_lbl.Location = new System.Drawing.Point(30, 76);
            this.label_lbl.Name = "label_lbl";
            this.label_lbl.Size = new System.Drawing.Size(69, 13);
            this.label_lbl.TabIndex = 24;
            this.label_lbl.Tag = "";
            this.label_lbl.Text = "Bezeichnung";
            // 
            // prodsys_lbl
            // 
            this.prodsys_lbl.AutoSize = true;
            this.prodsys_lbl.Location = new System.Drawing.Point(183, 45);
            this.prodsys_lbl.Name = "prodsys_lbl";
            this.prodsys_lbl.Size = new System.Drawing.Size(43, 13);
            this.prodsys_lbl.TabIndex = 31;
            this.prodsys_lbl.Text = "prodsys";
            // 
            // stair_country_cb
            // 
            this.stair_country_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stair_country_cb.FormattingEnabled = true;
            this.stair_country_cb.Location = new System.Drawing.Point(186, 72);
            this.stair_country_cb.Name = "stair_country_cb";
            this.stair_country_cb.Size = new System.Drawing.Size(239, 21);
            this.stair_country_cb.TabIndex = 25;
            this.stair_country_cb.Tag = "";
            this.stair_country_cb.SelectedIndexChanged += new System.EventHandler(this.stair_country_cb_SelectedIndexChanged);
            // 
            // stair_label_edit_btn
            // 
            this.stair_label_edit_btn.Location = new System.Drawing.Point(431, 71);
            this.stair_label_edit_btn.Name = "stair_label_edit_btn";
            this.stair_label_edit_btn.Size = new System.Drawing.Size(36, 23);
            this.stair_label_edit_btn.TabIndex = 26;
            this.stair_label_edit_btn.Tag = "";
            this.stair_label_edit_btn.Text = "...";
            this.stair_label_edit_btn.UseVisualStyleBackColor = true;
            this.stair_label_edit_btn.Click += new System.EventHandler(this.stair_label_edit_btn_Click);
            // 
            // stair_label_tb
            // 
            this.stair_label_tb.Location = new System.Drawing.Point(186, 101);
            this.stair_label_tb.Name = "stair_label_tb";
            this.stair_label_tb.Size = new System.Drawing.Size(281, 20);
            this.stair_label_tb.TabIndex = 27;
            this.stair_label_tb.Validating += new System.ComponentModel.CancelEventHandler(this.stair_label_tb_Validating);
            // 
            // lbl100
            // 
            this.lbl100.AutoSize = true;
            this.lbl100.Location = new System.Drawing.Point(30, 24);
            this.lbl100.Name = "lbl100";
            this.lbl100.Size = new System.Drawing.Size(35, 13);
            this.lbl100.TabIndex = 0;
            this.lbl100.Tag = "";
            this.lbl100.Text = "Name";
            // 
            // order_lbl
            // 
            this.order_lbl.AutoSize = true;
            this.order_lbl.Location = new System.Drawing.Point(183, 132);
            this.order_lbl.Name = "order_lbl";
            this.order_lbl.Size = new System.Drawing.Size(36, 13);
            this.order_lbl.TabIndex = 28;
            this.order_lbl.Tag = "";
            this.order_lbl.Text = "Artikel";
            // 
            // reset_btn
            // 
            this.reset_btn.Location = new System.Drawing.Point(380, 433);
            this.reset_btn.Name = "reset_btn";
            this.reset_btn.Size = new System.Drawing.Size(121, 23);
            this.reset_btn.TabIndex = 8;
            this.reset_btn.Tag = "";
            this.reset_btn.Text = "Reset";
            this.reset_btn.UseVisualStyleBackColor = true;
            this.reset_btn.Click += new System.EventHandler(this.reset_btn_Click);
            // 
            // object_btn
            // 
            this.object_btn.Location = new System.Drawing.Point(380, 404);
            this.object_btn.Name = "object_btn";
            this.object_btn.Size = new System.Drawing.Size(121, 23);
            this.object_btn.TabIndex = 7;
            this.object_btn.Tag = "";
            this.object_btn.Text = "Objekt";
            this.object_btn.UseVisualStyleBackColor = true;
            this.object_btn.Click += new System.EventHandler(this.object_btn_Click);
            // 
            // save_btn
            // 
            this.save_btn.Location = new System.Drawing.Point(380, 375);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new System.Drawing.Size(121, 23);
            this.save_btn.TabIndex = 3;
            this.save_btn.Tag = "";
            this.save_btn.Text = "Speichern";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new System.EventHandler(this.save_btn_Click);
            // 
            // restore_btn
            // 
            this.restore_btn.Location = new System.Drawing.Point(380, 346);
            this.restore_btn.Name = "restore_btn";
            this.restore_btn.Size = new System.Drawing.Size(120, 23);
            this.restore_btn.TabIndex = 2;
            this.restore_btn.Tag = "";
            this.restore_btn.Text = "Holen";
            this.restore_btn.UseVisualStyleBackColor = true;
            this.restore_btn.Click += new System.EventHandler(this.restore_btn_Click);
            // 
            // view_NW_radio
            // 
            this.view_NW_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.view_NW_radio.BackgroundImage = global::SolriNia.Properties.Resources.iso_nw_b_3d;
            this.view_NW_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view_NW_radio.Location = new System.Drawing.Point(10, 445);
            this.view_NW_radio.Margin = new System.Windows.Forms.Padding(1);
            this.view_NW_radio.Name = "view_NW_radio";
            this.view_NW_radio.Size = new System.Drawing.Size(50, 50);
            this.view_NW_radio.TabIndex = 20;
            this.view_NW_radio.UseVisualStyleBackColor = true;
            this.view_NW_radio.Click += new System.EventHandler(this.view_NW_radio_Click);
            // 
            // view_NE_radio
            // 
            this.view_NE_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.view_NE_radio.BackgroundImage = global::SolriNia.Properties.Resources.iso_ne_b_3d;
            this.view_NE_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view_NE_radio.Location = new System.Drawing.Point(10, 393);
            this.view_NE_radio.Margin = new System.Windows.Forms.Padding(1);
            this.view_NE_radio.Name = "view_NE_radio";
            this.view_NE_radio.Size = new System.Drawing.Size(50, 50);
            this.view_NE_radio.TabIndex = 19;
            this.view_NE_radio.UseVisualStyleBackColor = true;
            this.view_NE_radio.Click += new System.EventHandler(this.view_NE_radio_Click);
            // 
            // img_dp
            // 
            this.img_dp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.img_dp.BackColor = System.Drawing.SystemColors.Control;
            this.img_dp.Cursor = System.Windows.Forms.Cursors.Default;
            this.img_dp.Location = new System.Drawing.Point(64, 29);
            this.img_dp.Name = "img_dp";
            this.img_dp.Size = new System.Drawing.Size(550, 713);
            this.img_dp.TabIndex = 24;
            this.img_dp.TabStop = false;
            this.img_dp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.img_dp_MouseDown);
            // 
            // view0_radio
            // 
            this.view0_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.view0_radio.BackgroundImage = global::SolriNia.Properties.Resources.top_b_2d;
            this.view0_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view0_radio.Location = new System.Drawing.Point(10, 29);
            this.view0_radio.Margin = new System.Windows.Forms.Padding(1);
            this.view0_radio.Name = "view0_radio";
            this.view0_radio.Size = new System.Drawing.Size(50, 50);
            this.view0_radio.TabIndex = 12;
            this.view0_radio.UseVisualStyleBackColor = true;
            this.view0_radio.Click += new System.EventHandler(this.view0_radio_Click);
            // 
            // view_SE_radio
            // 
            this.view_SE_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.view_SE_radio.BackgroundImage = global::SolriNia.Properties.Resources.iso_es_b_3d;
            this.view_SE_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view_SE_radio.Location = new System.Drawing.Point(10, 341);
            this.view_SE_radio.Margin = new System.Windows.Forms.Padding(1);
            this.view_SE_radio.Name = "view_SE_radio";
            this.view_SE_radio.Size = new System.Drawing.Size(50, 50);
            this.view_SE_radio.TabIndex = 18;
            this.view_SE_radio.UseVisualStyleBackColor = true;
            this.view_SE_radio.Click += new System.EventHandler(this.view_SE_radio_Click);
            // 
            // view_E_radio
            // 
            this.view_E_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.view_E_radio.BackgroundImage = global::SolriNia.Properties.Resources.right_b_2d;
            this.view_E_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view_E_radio.Location = new System.Drawing.Point(10, 133);
            this.view_E_radio.Margin = new System.Windows.Forms.Padding(1);
            this.view_E_radio.Name = "view_E_radio";
            this.view_E_radio.Size = new System.Drawing.Size(50, 50);
            this.view_E_radio.TabIndex = 14;
            this.view_E_radio.UseVisualStyleBackColor = true;
            this.view_E_radio.Click += new System.EventHandler(this.view_E_radio_Click);
            // 
            // view_S_radio
            // 
            this.view_S_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.view_S_radio.BackgroundImage = global::SolriNia.Properties.Resources.front_b_2d;
            this.view_S_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view_S_radio.Location = new System.Drawing.Point(10, 185);
            this.view_S_radio.Margin = new System.Windows.Forms.Padding(1);
            this.view_S_radio.Name = "view_S_radio";
            this.view_S_radio.Size = new System.Drawing.Size(50, 50);
            this.view_S_radio.TabIndex = 15;
            this.view_S_radio.UseVisualStyleBackColor = true;
            this.view_S_radio.Click += new System.EventHandler(this.view_S_radio_Click);
            // 
            // view_N_radio
            // 
            this.view_N_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.view_N_radio.BackgroundImage = global::SolriNia.Properties.Resources.back_b_2d;
            this.view_N_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view_N_radio.Location = new System.Drawing.Point(10, 237);
            this.view_N_radio.Margin = new System.Windows.Forms.Padding(1);
            this.view_N_radio.Name = "view_N_radio";
            this.view_N_radio.Size = new System.Drawing.Size(50, 50);
            this.view_N_radio.TabIndex = 16;
            this.view_N_radio.UseVisualStyleBackColor = true;
            this.view_N_radio.Click += new System.EventHandler(this.view_N_radio_Click);
            // 
            // view_SW_radio
            // 
            this.view_SW_radio.Appearance = System.Windows.Forms.Appearance.Button;
            this.view_SW_radio.BackgroundImage = global::SolriNia.Properties.Resources.iso_sw_b_3d;
            this.view_SW_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view_SW_radio.Location = new System.Drawing.Point(10, 289);
            this.view_SW_radio.Margin = new System.Windows.Forms.Padding(1);
            this.view_SW_radio.Name = "view_SW_radio";
        }
    }
}
