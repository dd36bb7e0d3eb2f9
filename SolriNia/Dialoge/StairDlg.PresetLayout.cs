/*
 * Lays out the stair dialog's collapsible preset panels and wires each input's validation and
 * click handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace SolriNia.Dialoge
{
    public partial class StairDlg: SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Only sets properties on existing fields, so every control must already be constructed
        /// before this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StairDlg));
                        this.preset_step_mp.Name = "preset_step_mp";
                        this.preset_step_mp.Size = new System.Drawing.Size(504, 361);
                        this.preset_step_mp.TabIndex = 2;


                        this.gb3.Controls.Add(this.v_lbl);
                        this.gb3.Controls.Add(this.min_lbl);
                        this.gb3.Controls.Add(this.max_lbl);
                        this.gb3.Controls.Add(this.val_lbl);
                        this.gb3.Controls.Add(this.val_tb);
                        this.gb3.Controls.Add(this.val_min_tb);
                        this.gb3.Controls.Add(this.val_max_tb);
                        this.gb3.Location = new System.Drawing.Point(6, 15);
                        this.gb3.Name = "gb3";
                        this.gb3.Size = new System.Drawing.Size(482, 71);
                        this.gb3.TabIndex = 0;
                        this.gb3.TabStop = false;
                        this.gb3.Text = "Steigungsverhältnis";
                        // 
                        // v_lbl
                        // 
                        this.v_lbl.AutoSize = true;
                        this.v_lbl.Location = new System.Drawing.Point(149, 19);
                        this.v_lbl.Name = "v_lbl";
                        this.v_lbl.Size = new System.Drawing.Size(47, 13);
                        this.v_lbl.TabIndex = 0;
                        this.v_lbl.Text = "Vorgabe";
                        // 
                        // min_lbl
                        // 
                        this.min_lbl.AutoSize = true;
                        this.min_lbl.Location = new System.Drawing.Point(249, 19);
                        this.min_lbl.Name = "min_lbl";
                        this.min_lbl.Size = new System.Drawing.Size(48, 13);
                        this.min_lbl.TabIndex = 1;
                        this.min_lbl.Text = "Minimum";
                        // 
                        // max_lbl
                        // 
                        this.max_lbl.AutoSize = true;
                        this.max_lbl.Location = new System.Drawing.Point(348, 19);
                        this.max_lbl.Name = "max_lbl";
                        this.max_lbl.Size = new System.Drawing.Size(51, 13);
                        this.max_lbl.TabIndex = 2;
                        this.max_lbl.Text = "Maximum";
                        // 
                        // val_lbl
                        // 
                        this.val_lbl.AutoSize = true;
                        this.val_lbl.Location = new System.Drawing.Point(6, 41);
                        this.val_lbl.Name = "val_lbl";
                        this.val_lbl.Size = new System.Drawing.Size(57, 13);
                        this.val_lbl.TabIndex = 3;
                        this.val_lbl.Text = "Schrittmaß";
                        // 
                        // val_tb
                        // 
                        this.val_tb.Location = new System.Drawing.Point(146, 38);
                        this.val_tb.Name = "val_tb";
                        this.val_tb.Size = new System.Drawing.Size(81, 20);
                        this.val_tb.TabIndex = 4;
                        this.val_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.val_tb.Validating += new System.ComponentModel.CancelEventHandler(this.val_tb_Validating);
                        // 
                        // val_min_tb
                        // 
                        this.val_min_tb.Location = new System.Drawing.Point(246, 38);
                        this.val_min_tb.Name = "val_min_tb";
                        this.val_min_tb.Size = new System.Drawing.Size(81, 20);
                        this.val_min_tb.TabIndex = 5;
                        this.val_min_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.val_min_tb.Validating += new System.ComponentModel.CancelEventHandler(this.val_min_tb_Validating);
                        // 
                        // val_max_tb
                        // 
                        this.val_max_tb.Location = new System.Drawing.Point(346, 38);
                        this.val_max_tb.Name = "val_max_tb";
                        this.val_max_tb.Size = new System.Drawing.Size(81, 20);
                        this.val_max_tb.TabIndex = 6;
                        this.val_max_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.val_max_tb.Validating += new System.ComponentModel.CancelEventHandler(this.val_max_tb_Validating);


                        this.gb4.Controls.Add(this.a_lbl);
                        this.gb4.Controls.Add(this.a_tb);
                        this.gb4.Controls.Add(this.a_min_step_tb);
                        this.gb4.Controls.Add(this.a_max_tb);
                        this.gb4.Controls.Add(this.is_a_fix_chk);
                        this.gb4.Controls.Add(this.a_fix_tb);
                        this.gb4.Controls.Add(this.u_lbl);
                        this.gb4.Controls.Add(this.u_tb);
                        this.gb4.Controls.Add(this.a_thick_lbl);
                        this.gb4.Controls.Add(this.a_thick_tb);
                        this.gb4.Location = new System.Drawing.Point(6, 92);
                        this.gb4.Name = "gb4";
                        this.gb4.Size = new System.Drawing.Size(482, 127);
                        this.gb4.TabIndex = 1;
                        this.gb4.TabStop = false;
                        this.gb4.Text = "Trittstufe";
                        // 
                        // a_lbl
                        // 
                        this.a_lbl.AutoSize = true;
                        this.a_lbl.Location = new System.Drawing.Point(6, 21);
                        this.a_lbl.Name = "a_lbl";
                        this.a_lbl.Size = new System.Drawing.Size(37, 13);
                        this.a_lbl.TabIndex = 0;
                        this.a_lbl.Text = "Auftritt";
                        // 
                        // a_tb
                        // 
                        this.a_tb.Location = new System.Drawing.Point(146, 18);
                        this.a_tb.Name = "a_tb";
                        this.a_tb.Size = new System.Drawing.Size(81, 20);
                        this.a_tb.TabIndex = 1;
                        this.a_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.a_tb.Validating += new System.ComponentModel.CancelEventHandler(this.a_tb_Validating);
                        // 
                        // a_min_step_tb
                        // 
                        this.a_min_step_tb.Location = new System.Drawing.Point(246, 17);
                        this.a_min_step_tb.Name = "a_min_step_tb";
                        this.a_min_step_tb.Size = new System.Drawing.Size(81, 20);
                        this.a_min_step_tb.TabIndex = 2;
                        this.a_min_step_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.a_min_step_tb.Validating += new System.ComponentModel.CancelEventHandler(this.a_min_step_tb_Validating);
                        // 
                        // a_max_tb
                        // 
                        this.a_max_tb.Location = new System.Drawing.Point(346, 17);
                        this.a_max_tb.Name = "a_max_tb";
                        this.a_max_tb.Size = new System.Drawing.Size(81, 20);
                        this.a_max_tb.TabIndex = 3;
                        this.a_max_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.a_max_tb.Validating += new System.ComponentModel.CancelEventHandler(this.a_max_tb_Validating);
                        // 
                        // is_a_fix_chk
                        // 
                        this.is_a_fix_chk.AutoSize = true;
                        this.is_a_fix_chk.Location = new System.Drawing.Point(6, 46);
                        this.is_a_fix_chk.Name = "is_a_fix_chk";
                        this.is_a_fix_chk.Size = new System.Drawing.Size(96, 17);
                        this.is_a_fix_chk.TabIndex = 4;
                        this.is_a_fix_chk.Text = "Stufenbreite fix";
                        this.is_a_fix_chk.UseVisualStyleBackColor = true;
                        this.is_a_fix_chk.CheckedChanged += new System.EventHandler(this.is_a_fix_chk_CheckedChanged);
                        // 
                        // a_fix_tb
                        // 
                        this.a_fix_tb.Enabled = false;
                        this.a_fix_tb.Location = new System.Drawing.Point(146, 44);
                        this.a_fix_tb.Name = "a_fix_tb";
                        this.a_fix_tb.Size = new System.Drawing.Size(81, 20);
                        this.a_fix_tb.TabIndex = 5;
                        this.a_fix_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.a_fix_tb.Validating += new System.ComponentModel.CancelEventHandler(this.a_fix_tb_Validating);
                        // 
                        // u_lbl
                        // 
                        this.u_lbl.AutoSize = true;
                        this.u_lbl.Location = new System.Drawing.Point(5, 73);
                        this.u_lbl.Name = "u_lbl";
                        this.u_lbl.Size = new System.Drawing.Size(47, 13);
                        this.u_lbl.TabIndex = 6;
                        this.u_lbl.Text = "Untertritt";
                        // 
                        // u_tb
                        // 
                        this.u_tb.Location = new System.Drawing.Point(146, 70);
                        this.u_tb.Name = "u_tb";
                        this.u_tb.Size = new System.Drawing.Size(81, 20);
                        this.u_tb.TabIndex = 7;
                        this.u_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.u_tb.Validating += new System.ComponentModel.CancelEventHandler(this.u_tb_Validating);
                        // 
                        // a_thick_lbl
                        // 
                        this.a_thick_lbl.AutoSize = true;
                        this.a_thick_lbl.Location = new System.Drawing.Point(6, 99);
                        this.a_thick_lbl.Name = "a_thick_lbl";
                        this.a_thick_lbl.Size = new System.Drawing.Size(35, 13);
                        this.a_thick_lbl.TabIndex = 8;
                        this.a_thick_lbl.Text = "Dicke";
                        // 
                        // a_thick_tb
                        // 
                        this.a_thick_tb.Location = new System.Drawing.Point(146, 96);
                        this.a_thick_tb.Name = "a_thick_tb";
                        this.a_thick_tb.Size = new System.Drawing.Size(81, 20);
                        this.a_thick_tb.TabIndex = 9;
                        this.a_thick_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.a_thick_tb.Validating += new System.ComponentModel.CancelEventHandler(this.a_thick_tb_Validating);


                        this.gb5.Controls.Add(this.s_lbl);
                        this.gb5.Controls.Add(this.s_tb);
                        this.gb5.Controls.Add(this.s_min_tb);
                        this.gb5.Controls.Add(this.s_max_tb);
                        this.gb5.Controls.Add(this.is_thick_chk);
                        this.gb5.Controls.Add(this.s_thick_tb);
                        this.gb5.Controls.Add(this.is_s_back_radio);
                        this.gb5.Controls.Add(this.is_s_inter_radio);
                        this.gb5.Location = new System.Drawing.Point(6, 225);
                        this.gb5.Name = "gb5";
                        this.gb5.Size = new System.Drawing.Size(482, 97);
                        this.gb5.TabIndex = 2;
                        this.gb5.TabStop = false;
                        this.gb5.Text = "Setzstufe";
                        // 
                        // s_lbl
                        // 
                        this.s_lbl.AutoSize = true;
                        this.s_lbl.Location = new System.Drawing.Point(6, 22);
                        this.s_lbl.Name = "s_lbl";
                        this.s_lbl.Size = new System.Drawing.Size(49, 13);
                        this.s_lbl.TabIndex = 0;
                        this.s_lbl.Text = "Steigung";
                        // 
                        // s_tb
                        // 
                        this.s_tb.Location = new System.Drawing.Point(146, 19);
                        this.s_tb.Name = "s_tb";
                        this.s_tb.Size = new System.Drawing.Size(81, 20);
                        this.s_tb.TabIndex = 1;
                        this.s_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.s_tb.Validating += new System.ComponentModel.CancelEventHandler(this.s_tb_Validating);
                        // 
                        // s_min_tb
                        // 
                        this.s_min_tb.Location = new System.Drawing.Point(246, 19);
                        this.s_min_tb.Name = "s_min_tb";
                        this.s_min_tb.Size = new System.Drawing.Size(81, 20);
                        this.s_min_tb.TabIndex = 2;
                        this.s_min_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.s_min_tb.Validating += new System.ComponentModel.CancelEventHandler(this.s_min_tb_Validating);
                        // 
                        // s_max_tb
                        // 
                        this.s_max_tb.Location = new System.Drawing.Point(346, 19);
                        this.s_max_tb.Name = "s_max_tb";
                        this.s_max_tb.Size = new System.Drawing.Size(81, 20);
                        this.s_max_tb.TabIndex = 3;
                        this.s_max_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.s_max_tb.Validating += new System.ComponentModel.CancelEventHandler(this.s_max_tb_Validating);
                        // 
                        // is_thick_chk
                        // 
                        this.is_thick_chk.AutoSize = true;
                        this.is_thick_chk.Location = new System.Drawing.Point(6, 47);
                        this.is_thick_chk.Name = "is_thick_chk";
                        this.is_thick_chk.Size = new System.Drawing.Size(54, 17);
                        this.is_thick_chk.TabIndex = 4;
                        this.is_thick_chk.Text = "Dicke";
                        this.is_thick_chk.UseVisualStyleBackColor = true;
                        this.is_thick_chk.CheckedChanged += new System.EventHandler(this.is_thick_chk_CheckedChanged);
                        // 
                        // s_thick_tb
                        // 
                        this.s_thick_tb.Enabled = false;
                        this.s_thick_tb.Location = new System.Drawing.Point(146, 45);
                        this.s_thick_tb.Name = "s_thick_tb";
                        this.s_thick_tb.Size = new System.Drawing.Size(81, 20);
                        this.s_thick_tb.TabIndex = 5;
                        this.s_thick_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                        this.s_thick_tb.Validating += new System.ComponentModel.CancelEventHandler(this.s_thick_tb_Validating);
                        // 
                        // is_s_back_radio
                        // 
                        this.is_s_back_radio.AutoSize = true;
                        this.is_s_back_radio.Enabled = false;
                        this.is_s_back_radio.Location = new System.Drawing.Point(146, 71);
                        this.is_s_back_radio.Name = "is_s_back_radio";
                        this.is_s_back_radio.Size = new System.Drawing.Size(91, 17);
                        this.is_s_back_radio.TabIndex = 6;
                        this.is_s_back_radio.TabStop = true;
                        this.is_s_back_radio.Text = "Gegengesetzt";
                        this.is_s_back_radio.UseVisualStyleBackColor = true;
                        this.is_s_back_radio.Click += new System.EventHandler(this.is_s_back_radio_Click);
                        // 
                        // is_s_inter_radio
                        // 
                        this.is_s_inter_radio.AutoSize = true;
                        this.is_s_inter_radio.Enabled = false;
                        this.is_s_inter_radio.Location = new System.Drawing.Point(292, 71);
                        this.is_s_inter_radio.Name = "is_s_inter_radio";
                        this.is_s_inter_radio.Size = new System.Drawing.Size(105, 17);
                        this.is_s_inter_radio.TabIndex = 7;
                        this.is_s_inter_radio.TabStop = true;
                        this.is_s_inter_radio.Text = "Zwischengesetzt";
                        this.is_s_inter_radio.UseVisualStyleBackColor = true;
                        this.is_s_inter_radio.Click += new System.EventHandler(this.is_s_inter_radio_Click);
            // 
            // preset_distort_mp
            // 
            this.preset_distort_mp.AutoSize = true;
            this.preset_distort_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.preset_distort_mp.BackColor = System.Drawing.Color.Transparent;
            this.preset_distort_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_distort_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("preset_distort_mp.InternalButton.Image")));
            this.preset_distort_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.preset_distort_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.preset_distort_mp.InternalButton.Name = "InternalButton";
            this.preset_distort_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.preset_distort_mp.InternalButton.TabIndex = 0;
            this.preset_distort_mp.InternalButton.Tag = "preset_distort_mp.InternalButton";
            this.preset_distort_mp.InternalButton.Text = "Verziehung";
            this.preset_distort_mp.InternalButton.UseVisualStyleBackColor = true;
            this.preset_distort_mp.InternalButton.Click += new System.EventHandler(this.preset_distort_mp_InternalButton_Click);
            // 
            // preset_distort_mp.InternalGroupBox
            // 
            this.preset_distort_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_distort_mp.InternalGroupBox.Controls.Add(this.gb6);
            this.preset_distort_mp.InternalGroupBox.Controls.Add(this.gb7);
            this.preset_distort_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.preset_distort_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.preset_distort_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.preset_distort_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 298);
            this.preset_distort_mp.InternalGroupBox.TabIndex = 1;
            this.preset_distort_mp.InternalGroupBox.TabStop = false;
            this.preset_distort_mp.InternalGroupBox.Visible = false;
            this.preset_distort_mp.Location = new System.Drawing.Point(513, 3);
            this.preset_distort_mp.Name = "preset_distort_mp";
            this.preset_distort_mp.Size = new System.Drawing.Size(504, 327);
            this.preset_distort_mp.TabIndex = 3;

            // gb6
            // 
            this.gb6.Controls.Add(this.radius_txt_lbl);
            this.gb6.Controls.Add(this.stairwell_distort_tb);
            this.gb6.Controls.Add(this.a_min_distort_lbl);
            this.gb6.Controls.Add(this.a_min_distort_tb);
            this.gb6.Location = new System.Drawing.Point(14, 15);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(474, 76);
            this.gb6.TabIndex = 2;
            this.gb6.TabStop = false;
            this.gb6.Text = "Verziehung";
            // 
            // radius_txt_lbl
            // 
            this.radius_txt_lbl.AutoSize = true;
            this.radius_txt_lbl.Location = new System.Drawing.Point(6, 22);
            this.radius_txt_lbl.Name = "radius_txt_lbl";
            this.radius_txt_lbl.Size = new System.Drawing.Size(40, 13);
            this.radius_txt_lbl.TabIndex = 0;
            this.radius_txt_lbl.Text = "Radius";
            // 
            // stairwell_distort_tb
            // 
            this.stairwell_distort_tb.Location = new System.Drawing.Point(146, 19);
            this.stairwell_distort_tb.Name = "stairwell_distort_tb";
            this.stairwell_distort_tb.Size = new System.Drawing.Size(81, 20);
            this.stairwell_distort_tb.TabIndex = 1;
            this.stairwell_distort_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stairwell_distort_tb.Validating += new System.ComponentModel.CancelEventHandler(this.stairwell_distort_tb_Validating);
            // 
            // a_min_distort_lbl
            // 
            this.a_min_distort_lbl.AutoSize = true;
            this.a_min_distort_lbl.Location = new System.Drawing.Point(6, 48);
            this.a_min_distort_lbl.Name = "a_min_distort_lbl";
            this.a_min_distort_lbl.Size = new System.Drawing.Size(59, 13);
            this.a_min_distort_lbl.TabIndex = 2;
            this.a_min_distort_lbl.Text = "Auftritt min.";
            // 
            // a_min_distort_tb
            // 
            this.a_min_distort_tb.Location = new System.Drawing.Point(146, 45);
            this.a_min_distort_tb.Name = "a_min_distort_tb";
            this.a_min_distort_tb.Size = new System.Drawing.Size(81, 20);
            this.a_min_distort_tb.TabIndex = 3;
            this.a_min_distort_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.a_min_distort_tb.Validating += new System.ComponentModel.CancelEventHandler(this.a_min_distort_tb_Validating);
            // 
            // gb7
            // 
            this.gb7.Controls.Add(this.method_batch_radio);
            this.gb7.Controls.Add(this.method_trapez_radio);
            this.gb7.Controls.Add(this.method_angle_radio);
            this.gb7.Controls.Add(this.method_arc_radio);
            this.gb7.Controls.Add(this.method_evolute_radio);
            this.gb7.Controls.Add(this.method_radial_radio);
            this.gb7.Location = new System.Drawing.Point(14, 97);
            this.gb7.Name = "gb7";
            this.gb7.Size = new System.Drawing.Size(474, 188);
            this.gb7.TabIndex = 3;
            this.gb7.TabStop = false;
            this.gb7.Text = "Methode";
            // 
            // method_batch_radio
            // 
            this.method_batch_radio.AutoSize = true;
            this.method_batch_radio.Location = new System.Drawing.Point(9, 149);
            this.method_batch_radio.Name = "method_batch_radio";
            this.method_batch_radio.Size = new System.Drawing.Size(104, 17);
            this.method_batch_radio.TabIndex = 7;
            this.method_batch_radio.TabStop = true;
            this.method_batch_radio.Text = "Rechenmethode";
            this.method_batch_radio.UseVisualStyleBackColor = true;
            this.method_batch_radio.Click += new System.EventHandler(this.method_batch_radio_Click);
            // 
            // method_trapez_radio
            // 
            this.method_trapez_radio.AutoSize = true;
            this.method_trapez_radio.Location = new System.Drawing.Point(9, 126);
            this.method_trapez_radio.Name = "method_trapez_radio";
            this.method_trapez_radio.Size = new System.Drawing.Size(99, 17);
            this.method_trapez_radio.TabIndex = 6;
            this.method_trapez_radio.TabStop = true;
            this.method_trapez_radio.Text = "Trapezmethode";
            this.method_trapez_radio.UseVisualStyleBackColor = true;
            this.method_trapez_radio.Click += new System.EventHandler(this.method_trapez_radio_Click);
            // 
            // method_angle_radio
            // 
            this.method_angle_radio.AutoSize = true;
            this.method_angle_radio.Location = new System.Drawing.Point(9, 103);
            this.method_angle_radio.Name = "method_angle_radio";
            this.method_angle_radio.Size = new System.Drawing.Size(99, 17);
            this.method_angle_radio.TabIndex = 5;
            this.method_angle_radio.TabStop = true;
            this.method_angle_radio.Text = "Winkelmethode";
            this.method_angle_radio.UseVisualStyleBackColor = true;
            this.method_angle_radio.Click += new System.EventHandler(this.method_angle_radio_Click);
            // 
            // method_arc_radio
            // 
            this.method_arc_radio.AutoSize = true;
            this.method_arc_radio.Location = new System.Drawing.Point(9, 80);
            this.method_arc_radio.Name = "method_arc_radio";
            this.method_arc_radio.Size = new System.Drawing.Size(119, 17);
            this.method_arc_radio.TabIndex = 4;
            this.method_arc_radio.TabStop = true;
            this.method_arc_radio.Text = "Kreisbogenmethode";
            this.method_arc_radio.UseVisualStyleBackColor = true;
            this.method_arc_radio.Click += new System.EventHandler(this.method_arc_radio_Click);
            // 
            // method_evolute_radio
            // 
            this.method_evolute_radio.AutoSize = true;
            this.method_evolute_radio.Location = new System.Drawing.Point(9, 57);
            this.method_evolute_radio.Name = "method_evolute_radio";
            this.method_evolute_radio.Size = new System.Drawing.Size(119, 17);
            this.method_evolute_radio.TabIndex = 3;
            this.method_evolute_radio.TabStop = true;
            this.method_evolute_radio.Text = "Fluchtlinienmethode";
            this.method_evolute_radio.UseVisualStyleBackColor = true;
            this.method_evolute_radio.Click += new System.EventHandler(this.method_evolute_radio_Click);
            // 
            // method_radial_radio
            // 
            this.method_radial_radio.AutoSize = true;
            this.method_radial_radio.Location = new System.Drawing.Point(9, 22);
            this.method_radial_radio.Name = "method_radial_radio";
            this.method_radial_radio.Size = new System.Drawing.Size(55, 17);
            this.method_radial_radio.TabIndex = 2;
            this.method_radial_radio.TabStop = true;
            this.method_radial_radio.Text = "Radial";
            this.method_radial_radio.UseVisualStyleBackColor = true;
            this.method_radial_radio.Click += new System.EventHandler(this.method_radial_radio_Click);
            // 
            // preset_spiral_mp
            // 
            this.preset_spiral_mp.AutoSize = true;
            this.preset_spiral_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.preset_spiral_mp.BackColor = System.Drawing.Color.Transparent;
            this.preset_spiral_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_spiral_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("preset_spiral_mp.InternalButton.Image")));
            this.preset_spiral_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.preset_spiral_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.preset_spiral_mp.InternalButton.Name = "InternalButton";
            this.preset_spiral_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.preset_spiral_mp.InternalButton.TabIndex = 0;
            this.preset_spiral_mp.InternalButton.Tag = "preset_spiral_mp.InternalButton";
            this.preset_spiral_mp.InternalButton.Text = "Gewendelt";
            this.preset_spiral_mp.InternalButton.UseVisualStyleBackColor = true;
            this.preset_spiral_mp.InternalButton.Click += new System.EventHandler(this.preset_spiral_mp_InternalButton_Click);
            // 
            // preset_spiral_mp.InternalGroupBox
            // 
            this.preset_spiral_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_spiral_mp.InternalGroupBox.Controls.Add(this.gb8);
            this.preset_spiral_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.preset_spiral_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.preset_spiral_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.preset_spiral_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 153);
            this.preset_spiral_mp.InternalGroupBox.TabIndex = 1;
            this.preset_spiral_mp.InternalGroupBox.TabStop = false;
            this.preset_spiral_mp.InternalGroupBox.Visible = false;
            this.preset_spiral_mp.Location = new System.Drawing.Point(513, 336);
            this.preset_spiral_mp.Name = "preset_spiral_mp";
            this.preset_spiral_mp.Size = new System.Drawing.Size(504, 182);
            this.preset_spiral_mp.TabIndex = 4;
            //
            // gb8
            // 
            this.gb8.Controls.Add(this.right_radio);
            this.gb8.Controls.Add(this.left_radio);
            this.gb8.Controls.Add(this.rc_lbl);
            this.gb8.Controls.Add(this.rc_tb);
            this.gb8.Controls.Add(this.a_min_spiral_lbl);
            this.gb8.Controls.Add(this.a_min_spiral_tb);
            this.gb8.Controls.Add(this.ang_lbl);
            this.gb8.Controls.Add(this.ang_tb);
            this.gb8.Controls.Add(this.direction_lbl);
            this.gb8.Location = new System.Drawing.Point(14, 15);
            this.gb8.Name = "gb8";
            this.gb8.Size = new System.Drawing.Size(474, 125);
            this.gb8.TabIndex = 2;
            this.gb8.TabStop = false;
            this.gb8.Text = "Wendel";
            // 
            // right_radio
            // 
            this.right_radio.AutoSize = true;
            this.right_radio.Location = new System.Drawing.Point(147, 17);
            this.right_radio.Name = "right_radio";
            this.right_radio.Size = new System.Drawing.Size(59, 17);
            this.right_radio.TabIndex = 10;
            this.right_radio.TabStop = true;
            this.right_radio.Text = "Rechts";
            this.right_radio.UseVisualStyleBackColor = true;
            this.right_radio.Click += new System.EventHandler(this.right_radio_Click);
            // 
            // left_radio
            // 
            this.left_radio.AutoSize = true;
            this.left_radio.Location = new System.Drawing.Point(276, 17);
            this.left_radio.Name = "left_radio";
            this.left_radio.Size = new System.Drawing.Size(50, 17);
            this.left_radio.TabIndex = 11;
            this.left_radio.TabStop = true;
            this.left_radio.Text = "Links";
            this.left_radio.UseVisualStyleBackColor = true;
            this.left_radio.Click += new System.EventHandler(this.left_radio_Click);
            // 
            // rc_lbl
            // 
            this.rc_lbl.AutoSize = true;
            this.rc_lbl.Location = new System.Drawing.Point(6, 47);
            this.rc_lbl.Name = "rc_lbl";
            this.rc_lbl.Size = new System.Drawing.Size(62, 13);
            this.rc_lbl.TabIndex = 0;
            this.rc_lbl.Text = "Innenradius";
            // 
            // rc_tb
            // 
            this.rc_tb.Location = new System.Drawing.Point(146, 44);
            this.rc_tb.Name = "rc_tb";
            this.rc_tb.Size = new System.Drawing.Size(81, 20);
            this.rc_tb.TabIndex = 1;
            this.rc_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rc_tb.Validating += new System.ComponentModel.CancelEventHandler(this.rc_tb_Validating);
            // 
            // a_min_spiral_lbl
            // 
            this.a_min_spiral_lbl.AutoSize = true;
            this.a_min_spiral_lbl.Location = new System.Drawing.Point(6, 73);
            this.a_min_spiral_lbl.Name = "a_min_spiral_lbl";
            this.a_min_spiral_lbl.Size = new System.Drawing.Size(59, 13);
            this.a_min_spiral_lbl.TabIndex = 2;
            this.a_min_spiral_lbl.Text = "Auftritt min.";
            // 
            // a_min_spiral_tb
            // 
            this.a_min_spiral_tb.Location = new System.Drawing.Point(146, 70);
            this.a_min_spiral_tb.Name = "a_min_spiral_tb";
            this.a_min_spiral_tb.Size = new System.Drawing.Size(81, 20);
            this.a_min_spiral_tb.TabIndex = 3;
            this.a_min_spiral_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.a_min_spiral_tb.Validating += new System.ComponentModel.CancelEventHandler(this.a_min_spiral_tb_Validating);
            // 
            // ang_lbl
            // 
            this.ang_lbl.AutoSize = true;
            this.ang_lbl.Location = new System.Drawing.Point(6, 99);
            this.ang_lbl.Name = "ang_lbl";
            this.ang_lbl.Size = new System.Drawing.Size(110, 13);
            this.ang_lbl.TabIndex = 4;
            this.ang_lbl.Text = "Winkel Wendeltreppe";
            // 
            // ang_tb
            // 
            this.ang_tb.Location = new System.Drawing.Point(146, 96);
            this.ang_tb.Name = "ang_tb";
            this.ang_tb.Size = new System.Drawing.Size(81, 20);
            this.ang_tb.TabIndex = 5;
            this.ang_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ang_tb.Validating += new System.ComponentModel.CancelEventHandler(this.ang_tb_Validating);
            // 
            // direction_lbl
            // 
            this.direction_lbl.AutoSize = true;
            this.direction_lbl.Location = new System.Drawing.Point(7, 19);
            this.direction_lbl.Name = "direction_lbl";
            this.direction_lbl.Size = new System.Drawing.Size(50, 13);
            this.direction_lbl.TabIndex = 9;
            this.direction_lbl.Text = "Richtung";
            // 
            // preset_platform_mp
            // 
            this.preset_platform_mp.AutoSize = true;
            this.preset_platform_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.preset_platform_mp.BackColor = System.Drawing.Color.Transparent;
            this.preset_platform_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_platform_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("preset_platform_mp.InternalButton.Image")));
            this.preset_platform_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.preset_platform_mp.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.preset_platform_mp.InternalButton.Name = "InternalButton";
            this.preset_platform_mp.InternalButton.Size = new System.Drawing.Size(497, 23);
            this.preset_platform_mp.InternalButton.TabIndex = 0;
            this.preset_platform_mp.InternalButton.Tag = "preset_platform_mp.InternalButton";
            this.preset_platform_mp.InternalButton.Text = "Podest";
            this.preset_platform_mp.InternalButton.UseVisualStyleBackColor = true;
            this.preset_platform_mp.InternalButton.Click += new System.EventHandler(this.preset_platform_mp_InternalButton_Click);
            // 
            // preset_platform_mp.InternalGroupBox
            // 
            this.preset_platform_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_platform_mp.InternalGroupBox.Controls.Add(this.gb11);
            this.preset_platform_mp.InternalGroupBox.Controls.Add(this.gb9);
            this.preset_platform_mp.InternalGroupBox.Controls.Add(this.gb10);
            this.preset_platform_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.preset_platform_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.preset_platform_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.preset_platform_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 403);
            this.preset_platform_mp.InternalGroupBox.TabIndex = 1;
            this.preset_platform_mp.InternalGroupBox.TabStop = false;
            this.preset_platform_mp.InternalGroupBox.Visible = false;
            this.preset_platform_mp.Location = new System.Drawing.Point(1023, 3);
            this.preset_platform_mp.Name = "preset_platform_mp";
            this.preset_platform_mp.Size = new System.Drawing.Size(504, 432);
            this.preset_platform_mp.TabIndex = 5;
            // 
            // gb11
            // 
            this.gb11.Controls.Add(this.gb11_2);
            this.gb11.Controls.Add(this.is_wall_radio);
            this.gb11.Controls.Add(this.is_ceiling_radio);
            this.gb11.Controls.Add(this.is_landing_radio);
            this.gb11.Controls.Add(this.gb11_1);
            this.gb11.Location = new System.Drawing.Point(14, 246);
            this.gb11.Name = "gb11";
            this.gb11.Size = new System.Drawing.Size(474, 146);
            this.gb11.TabIndex = 5;
            this.gb11.TabStop = false;
            this.gb11.Text = "Austritt";
            // 
            // gb11_2
            // 
            this.gb11_2.Controls.Add(this.p_wall_lbl);
            this.gb11_2.Controls.Add(this.p_wall_tb);
            this.gb11_2.Controls.Add(this.p_floor_lbl);
            this.gb11_2.Controls.Add(this.p_ceil_lbl);
            this.gb11_2.Controls.Add(this.p_floor_tb);
            this.gb11_2.Controls.Add(this.p_ceil_tb);
            this.gb11_2.Location = new System.Drawing.Point(238, 38);
            this.gb11_2.Name = "gb11_2";
            this.gb11_2.Size = new System.Drawing.Size(223, 99);
            this.gb11_2.TabIndex = 4;
            this.gb11_2.TabStop = false;
            this.gb11_2.Text = "Aufbau";
            // 
            // p_wall_lbl
            // 
            this.p_wall_lbl.AutoSize = true;
            this.p_wall_lbl.Location = new System.Drawing.Point(20, 72);
            this.p_wall_lbl.Name = "p_wall_lbl";
            this.p_wall_lbl.Size = new System.Drawing.Size(36, 13);
            this.p_wall_lbl.TabIndex = 4;
            this.p_wall_lbl.Text = "Wand";
            // 
            // p_wall_tb
            // 
            this.p_wall_tb.Location = new System.Drawing.Point(126, 69);
            this.p_wall_tb.Name = "p_wall_tb";
            this.p_wall_tb.Size = new System.Drawing.Size(81, 20);
            this.p_wall_tb.TabIndex = 5;
            this.p_wall_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.p_wall_tb.Validating += new System.ComponentModel.CancelEventHandler(this.p_wall_tb_Validating);
            // 
            // p_floor_lbl
            // 
            this.p_floor_lbl.AutoSize = true;
            this.p_floor_lbl.Location = new System.Drawing.Point(20, 23);
            this.p_floor_lbl.Name = "p_floor_lbl";
            this.p_floor_lbl.Size = new System.Drawing.Size(59, 13);
            this.p_floor_lbl.TabIndex = 0;
            this.p_floor_lbl.Text = "Fussboden";
            // 
            // p_ceil_lbl
            // 
            this.p_ceil_lbl.AutoSize = true;
            this.p_ceil_lbl.Location = new System.Drawing.Point(20, 46);
            this.p_ceil_lbl.Name = "p_ceil_lbl";
            this.p_ceil_lbl.Size = new System.Drawing.Size(39, 13);
            this.p_ceil_lbl.TabIndex = 1;
            this.p_ceil_lbl.Text = "Decke";
            // 
            // p_floor_tb
            // 
            this.p_floor_tb.Location = new System.Drawing.Point(126, 17);
            this.p_floor_tb.Name = "p_floor_tb";
            this.p_floor_tb.Size = new System.Drawing.Size(81, 20);
            this.p_floor_tb.TabIndex = 2;
            this.p_floor_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.p_floor_tb.Validating += new System.ComponentModel.CancelEventHandler(this.p_floor_tb_Validating);
            // 
            // p_ceil_tb
            // 
            this.p_ceil_tb.Location = new System.Drawing.Point(126, 43);
            this.p_ceil_tb.Name = "p_ceil_tb";
            this.p_ceil_tb.Size = new System.Drawing.Size(81, 20);
            this.p_ceil_tb.TabIndex = 3;
            this.p_ceil_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.p_ceil_tb.Validating += new System.ComponentModel.CancelEventHandler(this.p_ceil_tb_Validating);
            // 
            // is_wall_radio
            // 
            this.is_wall_radio.AutoSize = true;
            this.is_wall_radio.Location = new System.Drawing.Point(20, 17);
            this.is_wall_radio.Name = "is_wall_radio";
            this.is_wall_radio.Size = new System.Drawing.Size(98, 17);
            this.is_wall_radio.TabIndex = 0;
            this.is_wall_radio.Text = "Geschosswand";
            this.is_wall_radio.Click += new System.EventHandler(this.is_wall_radio_Click);
            // 
            // is_ceiling_radio
            // 
            this.is_ceiling_radio.AutoSize = true;
            this.is_ceiling_radio.Location = new System.Drawing.Point(146, 17);
            this.is_ceiling_radio.Name = "is_ceiling_radio";
            this.is_ceiling_radio.Size = new System.Drawing.Size(102, 17);
            this.is_ceiling_radio.TabIndex = 1;
            this.is_ceiling_radio.Text = "Geschossdecke";
            this.is_ceiling_radio.Click += new System.EventHandler(this.is_ceiling_radio_Click);
            // 
            // is_landing_radio
            // 
            this.is_landing_radio.AutoSize = true;
            this.is_landing_radio.Location = new System.Drawing.Point(275, 15);
            this.is_landing_radio.Name = "is_landing_radio";
            this.is_landing_radio.Size = new System.Drawing.Size(103, 17);
            this.is_landing_radio.TabIndex = 2;
            this.is_landing_radio.Text = "Zwischenpodest";
            this.is_landing_radio.Click += new System.EventHandler(this.is_landing_radio_Click);
            // 
            // gb11_1
            // 
            this.gb11_1.Controls.Add(this.p_thick_lbl);
            this.gb11_1.Controls.Add(this.p_dx_lbl);
            this.gb11_1.Controls.Add(this.p_thick_tb);
            this.gb11_1.Controls.Add(this.p_dx_tb);
            this.gb11_1.Location = new System.Drawing.Point(9, 40);
            this.gb11_1.Name = "gb11_1";
            this.gb11_1.Size = new System.Drawing.Size(223, 97);
            this.gb11_1.TabIndex = 3;
            this.gb11_1.TabStop = false;
            this.gb11_1.Text = "Gesamt";
            // 
            // p_thick_lbl
            // 
            this.p_thick_lbl.AutoSize = true;
            this.p_thick_lbl.Location = new System.Drawing.Point(20, 23);
            this.p_thick_lbl.Name = "p_thick_lbl";
            this.p_thick_lbl.Size = new System.Drawing.Size(35, 13);
            this.p_thick_lbl.TabIndex = 0;
            this.p_thick_lbl.Text = "Dicke";
            // 
            // p_dx_lbl
            // 
            this.p_dx_lbl.AutoSize = true;
            this.p_dx_lbl.Location = new System.Drawing.Point(20, 46);
            this.p_dx_lbl.Name = "p_dx_lbl";
            this.p_dx_lbl.Size = new System.Drawing.Size(48, 13);
            this.p_dx_lbl.TabIndex = 1;
            this.p_dx_lbl.Text = "Einstand";
            // 
            // p_thick_tb
            // 
            this.p_thick_tb.Location = new System.Drawing.Point(126, 17);
            this.p_thick_tb.Name = "p_thick_tb";
            this.p_thick_tb.Size = new System.Drawing.Size(81, 20);
            this.p_thick_tb.TabIndex = 2;
            this.p_thick_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.p_thick_tb.Validating += new System.ComponentModel.CancelEventHandler(this.p_thick_tb_Validating);
            // 
            // p_dx_tb
            // 
            this.p_dx_tb.Location = new System.Drawing.Point(126, 43);
            this.p_dx_tb.Name = "p_dx_tb";
            this.p_dx_tb.Size = new System.Drawing.Size(81, 20);
            this.p_dx_tb.TabIndex = 3;
            this.p_dx_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.p_dx_tb.Validating += new System.ComponentModel.CancelEventHandler(this.p_dx_tb_Validating);
            // 
            // gb9
            // 
            this.gb9.Controls.Add(this.is_line_radio);
            this.gb9.Controls.Add(this.is_arch_radio);
            this.gb9.Controls.Add(this.stairwell_txt_lbl);
            this.gb9.Controls.Add(this.stairwell_platform_tb);
            this.gb9.Location = new System.Drawing.Point(14, 15);
            this.gb9.Name = "gb9";
            this.gb9.Size = new System.Drawing.Size(474, 71);
            this.gb9.TabIndex = 3;
            this.gb9.TabStop = false;
            this.gb9.Text = "Treppenauge";
            // 
            // is_line_radio
            // 
            this.is_line_radio.AutoSize = true;
            this.is_line_radio.Location = new System.Drawing.Point(20, 20);
            this.is_line_radio.Name = "is_line_radio";
            this.is_line_radio.Size = new System.Drawing.Size(60, 17);
            this.is_line_radio.TabIndex = 0;
            this.is_line_radio.Text = "Gerade";
            this.is_line_radio.Click += new System.EventHandler(this.is_line_radio_Click);
            // 
            // is_arch_radio
            // 
            this.is_arch_radio.AutoSize = true;
            this.is_arch_radio.Location = new System.Drawing.Point(146, 20);
            this.is_arch_radio.Name = "is_arch_radio";
            this.is_arch_radio.Size = new System.Drawing.Size(73, 17);
            this.is_arch_radio.TabIndex = 1;
            this.is_arch_radio.Text = "Gekrümmt";
            this.is_arch_radio.Click += new System.EventHandler(this.is_arch_radio_Click);
            // 
            // stairwell_txt_lbl
            // 
            this.stairwell_txt_lbl.Location = new System.Drawing.Point(20, 46);
            this.stairwell_txt_lbl.Name = "stairwell_txt_lbl";
            this.stairwell_txt_lbl.Size = new System.Drawing.Size(100, 13);
            this.stairwell_txt_lbl.TabIndex = 2;
            this.stairwell_txt_lbl.Text = "Breite";
            // 
            // stairwell_platform_tb
            // 
            this.stairwell_platform_tb.Location = new System.Drawing.Point(146, 43);
            this.stairwell_platform_tb.Name = "stairwell_platform_tb";
            this.stairwell_platform_tb.Size = new System.Drawing.Size(81, 20);
            this.stairwell_platform_tb.TabIndex = 3;
            this.stairwell_platform_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stairwell_platform_tb.Validating += new System.ComponentModel.CancelEventHandler(this.stairwell_platform_tb_Validating);
            // 
            // gb10
            // 
            this.gb10.Controls.Add(this.gb10_2);
            this.gb10.Controls.Add(this.is_floor_radio);
            this.gb10.Controls.Add(this.is_platform_radio);
            this.gb10.Controls.Add(this.is_stair_radio);
            this.gb10.Controls.Add(this.gb10_1);
            this.gb10.Location = new System.Drawing.Point(14, 94);
            this.gb10.Name = "gb10";
            this.gb10.Size = new System.Drawing.Size(474, 146);
            this.gb10.TabIndex = 4;
            this.gb10.TabStop = false;
            this.gb10.Text = "Antritt";
            // 
            // gb10_2
            // 
            this.gb10_2.Controls.Add(this.f_wall_lbl);
            this.gb10_2.Controls.Add(this.f_wall_tb);
            this.gb10_2.Controls.Add(this.f_floor_lbl);
            this.gb10_2.Controls.Add(this.f_ceil_lbl);
            this.gb10_2.Controls.Add(this.f_floor_tb);
            this.gb10_2.Controls.Add(this.f_ceil_tb);
            this.gb10_2.Location = new System.Drawing.Point(238, 38);
            this.gb10_2.Name = "gb10_2";
            this.gb10_2.Size = new System.Drawing.Size(223, 99);
            this.gb10_2.TabIndex = 4;
            this.gb10_2.TabStop = false;
            this.gb10_2.Text = "Aufbau";
            // 
            // f_wall_lbl
            // 
            this.f_wall_lbl.AutoSize = true;
            this.f_wall_lbl.Location = new System.Drawing.Point(20, 72);
            this.f_wall_lbl.Name = "f_wall_lbl";
            this.f_wall_lbl.Size = new System.Drawing.Size(36, 13);
            this.f_wall_lbl.TabIndex = 4;
            this.f_wall_lbl.Text = "Wand";
            // 
            // f_wall_tb
            // 
            this.f_wall_tb.Location = new System.Drawing.Point(126, 69);
            this.f_wall_tb.Name = "f_wall_tb";
            this.f_wall_tb.Size = new System.Drawing.Size(81, 20);
            this.f_wall_tb.TabIndex = 5;
            this.f_wall_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_wall_tb.Validating += new System.ComponentModel.CancelEventHandler(this.f_wall_tb_Validating);
            // 
            // f_floor_lbl
            // 
            this.f_floor_lbl.AutoSize = true;
            this.f_floor_lbl.Location = new System.Drawing.Point(20, 23);
            this.f_floor_lbl.Name = "f_floor_lbl";
            this.f_floor_lbl.Size = new System.Drawing.Size(59, 13);
            this.f_floor_lbl.TabIndex = 0;
            this.f_floor_lbl.Text = "Fussboden";
            // 
            // f_ceil_lbl
            // 
            this.f_ceil_lbl.AutoSize = true;
            this.f_ceil_lbl.Location = new System.Drawing.Point(20, 46);
            this.f_ceil_lbl.Name = "f_ceil_lbl";
            this.f_ceil_lbl.Size = new System.Drawing.Size(39, 13);
            this.f_ceil_lbl.TabIndex = 1;
            this.f_ceil_lbl.Text = "Decke";
            // 
            // f_floor_tb
            // 
            this.f_floor_tb.Location = new System.Drawing.Point(126, 17);
            this.f_floor_tb.Name = "f_floor_tb";
            this.f_floor_tb.Size = new System.Drawing.Size(81, 20);
            this.f_floor_tb.TabIndex = 2;
            this.f_floor_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_floor_tb.Validating += new System.ComponentModel.CancelEventHandler(this.f_floor_tb_Validating);
            // 
            // f_ceil_tb
            // 
            this.f_ceil_tb.Location = new System.Drawing.Point(126, 43);
            this.f_ceil_tb.Name = "f_ceil_tb";
            this.f_ceil_tb.Size = new System.Drawing.Size(81, 20);
            this.f_ceil_tb.TabIndex = 3;
            this.f_ceil_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_ceil_tb.Validating += new System.ComponentModel.CancelEventHandler(this.f_ceil_tb_Validating);
            // 
            // is_floor_radio
            // 
            this.is_floor_radio.AutoSize = true;
            this.is_floor_radio.Location = new System.Drawing.Point(20, 17);
            this.is_floor_radio.Name = "is_floor_radio";
            this.is_floor_radio.Size = new System.Drawing.Size(77, 17);
            this.is_floor_radio.TabIndex = 0;
            this.is_floor_radio.Text = "Fussboden";
            this.is_floor_radio.Click += new System.EventHandler(this.is_floor_radio_Click);
            // 
            // is_platform_radio
            // 
            this.is_platform_radio.AutoSize = true;
            this.is_platform_radio.Location = new System.Drawing.Point(146, 17);
            this.is_platform_radio.Name = "is_platform_radio";
            this.is_platform_radio.Size = new System.Drawing.Size(102, 17);
            this.is_platform_radio.TabIndex = 1;
            this.is_platform_radio.Text = "Geschossdecke";
            this.is_platform_radio.Click += new System.EventHandler(this.is_platform_radio_Click);
            // 
            // is_stair_radio
            // 
            this.is_stair_radio.AutoSize = true;
            this.is_stair_radio.Location = new System.Drawing.Point(275, 15);
            this.is_stair_radio.Name = "is_stair_radio";
            this.is_stair_radio.Size = new System.Drawing.Size(103, 17);
            this.is_stair_radio.TabIndex = 2;
            this.is_stair_radio.Text = "Zwischenpodest";
            this.is_stair_radio.Click += new System.EventHandler(this.is_stair_radio_Click);
            // 
            // gb10_1
            // 
            this.gb10_1.Controls.Add(this.f_thick_lbl);
            this.gb10_1.Controls.Add(this.f_dx_lbl);
            this.gb10_1.Controls.Add(this.f_thick_tb);
            this.gb10_1.Controls.Add(this.f_dx_tb);
            this.gb10_1.Location = new System.Drawing.Point(9, 40);
            this.gb10_1.Name = "gb10_1";
            this.gb10_1.Size = new System.Drawing.Size(223, 97);
            this.gb10_1.TabIndex = 3;
            this.gb10_1.TabStop = false;
            this.gb10_1.Text = "Gesamt";
            // 
            // f_thick_lbl
            // 
            this.f_thick_lbl.AutoSize = true;
            this.f_thick_lbl.Location = new System.Drawing.Point(20, 23);
            this.f_thick_lbl.Name = "f_thick_lbl";
            this.f_thick_lbl.Size = new System.Drawing.Size(35, 13);
            this.f_thick_lbl.TabIndex = 0;
            this.f_thick_lbl.Text = "Dicke";
            // 
            // f_dx_lbl
            // 
            this.f_dx_lbl.AutoSize = true;
            this.f_dx_lbl.Location = new System.Drawing.Point(20, 46);
            this.f_dx_lbl.Name = "f_dx_lbl";
            this.f_dx_lbl.Size = new System.Drawing.Size(48, 13);
            this.f_dx_lbl.TabIndex = 1;
            this.f_dx_lbl.Text = "Einstand";
            // 
            // f_thick_tb
            // 
            this.f_thick_tb.Location = new System.Drawing.Point(126, 17);
            this.f_thick_tb.Name = "f_thick_tb";
            this.f_thick_tb.Size = new System.Drawing.Size(81, 20);
            this.f_thick_tb.TabIndex = 2;
            this.f_thick_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_thick_tb.Validating += new System.ComponentModel.CancelEventHandler(this.f_thick_tb_Validating);
            // 
            // f_dx_tb
            // 
            this.f_dx_tb.Location = new System.Drawing.Point(126, 43);
            this.f_dx_tb.Name = "f_dx_tb";
            this.f_dx_tb.Size = new System.Drawing.Size(81, 20);
            this.f_dx_tb.TabIndex = 3;
            this.f_dx_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_dx_tb.Validating += new System.ComponentModel.CancelEventHandler(this.f_dx_tb_Validating);
            // 
            // preset_string_chk_mp
            // 
            this.preset_string_chk_mp.AutoSize = true;
            this.preset_string_chk_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.preset_string_chk_mp.BackColor = System.Drawing.Color.Transparent;
            this.preset_string_chk_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_string_chk_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("preset_string_chk_mp.InternalButton.Image")));
            this.preset_string_chk_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.preset_string_chk_mp.InternalButton.Location = new System.Drawing.Point(26, 0);
            this.preset_string_chk_mp.InternalButton.Name = "InternalButton";
            this.preset_string_chk_mp.InternalButton.Size = new System.Drawing.Size(474, 23);
            this.preset_string_chk_mp.InternalButton.TabIndex = 0;
            this.preset_string_chk_mp.InternalButton.Tag = "preset_string_chk_mp.InternalButton";
            this.preset_string_chk_mp.InternalButton.Text = "Wange";
            this.preset_string_chk_mp.InternalButton.UseVisualStyleBackColor = true;
            this.preset_string_chk_mp.InternalButton.Click += new System.EventHandler(this.preset_string_chk_mp_InternalButton_Click);
            // 
            // preset_string_chk_mp.InternalCheckBox
            // 
            this.preset_string_chk_mp.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            this.preset_string_chk_mp.InternalCheckBox.Name = "InternalCheckBox";
            this.preset_string_chk_mp.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            this.preset_string_chk_mp.InternalCheckBox.TabIndex = 2;
            this.preset_string_chk_mp.InternalCheckBox.Tag = "mode2";
            this.preset_string_chk_mp.InternalCheckBox.UseVisualStyleBackColor = true;
            this.preset_string_chk_mp.InternalCheckBox.CheckedChanged += new System.EventHandler(this.preset_string_chk_mp_InternalCheckBox_CheckedChanged);
            // 
            // preset_string_chk_mp.InternalGroupBox
            // 
            this.preset_string_chk_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_string_chk_mp.InternalGroupBox.Controls.Add(this.gb12_2);
            this.preset_string_chk_mp.InternalGroupBox.Controls.Add(this.gb12_1);
            this.preset_string_chk_mp.InternalGroupBox.Controls.Add(this.gb12);
            this.preset_string_chk_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.preset_string_chk_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.preset_string_chk_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.preset_string_chk_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 217);
            this.preset_string_chk_mp.InternalGroupBox.TabIndex = 1;
            this.preset_string_chk_mp.InternalGroupBox.TabStop = false;
            this.preset_string_chk_mp.InternalGroupBox.Visible = false;
            this.preset_string_chk_mp.Location = new System.Drawing.Point(1023, 441);
            this.preset_string_chk_mp.Name = "preset_string_chk_mp";
            this.preset_string_chk_mp.Size = new System.Drawing.Size(504, 246);
            this.preset_string_chk_mp.TabIndex = 6;
            //
            // gb12
            // 
            this.gb12.Controls.Add(this.is_bot_chk);
            this.gb12.Controls.Add(this.bot_string_tb);
            this.gb12.Controls.Add(this.width_string_lbl);
            this.gb12.Controls.Add(this.width_string_tb);
            this.gb12.Controls.Add(this.dist_string_lbl);
            this.gb12.Controls.Add(this.dist_string_tb);
            this.gb12.Controls.Add(this.top_string_lbl);
            this.gb12.Controls.Add(this.top_string_tb);
            this.gb12.Location = new System.Drawing.Point(14, 15);
            this.gb12.Name = "gb12";
            this.gb12.Size = new System.Drawing.Size(474, 131);
            this.gb12.TabIndex = 2;
            this.gb12.TabStop = false;
            this.gb12.Text = "Wange";
            // 
            // is_bot_chk
            // 
            this.is_bot_chk.AutoSize = true;
            this.is_bot_chk.Location = new System.Drawing.Point(9, 100);
            this.is_bot_chk.Name = "is_bot_chk";
            this.is_bot_chk.Size = new System.Drawing.Size(103, 17);
            this.is_bot_chk.TabIndex = 8;
            this.is_bot_chk.Text = "Unterer Besteck";
            this.is_bot_chk.UseVisualStyleBackColor = true;
            this.is_bot_chk.CheckedChanged += new System.EventHandler(this.is_bot_chk_CheckedChanged);
            // 
            // bot_string_tb
            // 
            this.bot_string_tb.Location = new System.Drawing.Point(146, 98);
            this.bot_string_tb.Name = "bot_string_tb";
            this.bot_string_tb.Size = new System.Drawing.Size(81, 20);
            this.bot_string_tb.TabIndex = 7;
            this.bot_string_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bot_string_tb.Validating += new System.ComponentModel.CancelEventHandler(this.bot_string_tb_Validating);
            // 
            // width_string_lbl
            // 
            this.width_string_lbl.AutoSize = true;
            this.width_string_lbl.Location = new System.Drawing.Point(6, 22);
            this.width_string_lbl.Name = "width_string_lbl";
            this.width_string_lbl.Size = new System.Drawing.Size(34, 13);
            this.width_string_lbl.TabIndex = 0;
            this.width_string_lbl.Text = "Breite";
            // 
            // width_string_tb
            // 
            this.width_string_tb.Location = new System.Drawing.Point(146, 19);
            this.width_string_tb.Name = "width_string_tb";
            this.width_string_tb.Size = new System.Drawing.Size(81, 20);
            this.width_string_tb.TabIndex = 1;
            this.width_string_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.width_string_tb.Validating += new System.ComponentModel.CancelEventHandler(this.width_string_tb_Validating);
            // 
            // dist_string_lbl
            // 
            this.dist_string_lbl.AutoSize = true;
            this.dist_string_lbl.Location = new System.Drawing.Point(6, 48);
            this.dist_string_lbl.Name = "dist_string_lbl";
            this.dist_string_lbl.Size = new System.Drawing.Size(46, 13);
            this.dist_string_lbl.TabIndex = 2;
            this.dist_string_lbl.Text = "Abstand";
            // 
            // dist_string_tb
            // 
            this.dist_string_tb.Location = new System.Drawing.Point(146, 45);
            this.dist_string_tb.Name = "dist_string_tb";
            this.dist_string_tb.Size = new System.Drawing.Size(81, 20);
            this.dist_string_tb.TabIndex = 3;
            this.dist_string_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dist_string_tb.Validating += new System.ComponentModel.CancelEventHandler(this.dist_string_tb_Validating);
            // 
            // top_string_lbl
            // 
            this.top_string_lbl.AutoSize = true;
            this.top_string_lbl.Location = new System.Drawing.Point(6, 74);
            this.top_string_lbl.Name = "top_string_lbl";
            this.top_string_lbl.Size = new System.Drawing.Size(81, 13);
            this.top_string_lbl.TabIndex = 4;
            this.top_string_lbl.Text = "Oberer Besteck";
            // 
            // top_string_tb
            // 
            this.top_string_tb.Location = new System.Drawing.Point(146, 71);
            this.top_string_tb.Name = "top_string_tb";
            this.top_string_tb.Size = new System.Drawing.Size(81, 20);
            this.top_string_tb.TabIndex = 5;
            this.top_string_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.top_string_tb.Validating += new System.ComponentModel.CancelEventHandler(this.top_string_tb_Validating);

            // gb12_2
            // 
            this.gb12_2.Controls.Add(this.arrive_lbl);
            this.gb12_2.Controls.Add(this.arrive_style_cb);
            this.gb12_2.Controls.Add(this.arrive_edit_btn);
            this.gb12_2.Location = new System.Drawing.Point(261, 152);
            this.gb12_2.Name = "gb12_2";
            this.gb12_2.Size = new System.Drawing.Size(227, 50);
            this.gb12_2.TabIndex = 34;
            this.gb12_2.TabStop = false;
            this.gb12_2.Text = "Anschluss Austritt";

            // 
            // arrive_lbl
            // 
            this.arrive_lbl.AutoSize = true;
            this.arrive_lbl.Location = new System.Drawing.Point(6, 21);
            this.arrive_lbl.Name = "arrive_lbl";
            this.arrive_lbl.Size = new System.Drawing.Size(21, 13);
            this.arrive_lbl.TabIndex = 24;
            this.arrive_lbl.Tag = "";
            this.arrive_lbl.Text = "Stil";
            // 
            // arrive_style_cb
            // 
            this.arrive_style_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.arrive_style_cb.FormattingEnabled = true;
            this.arrive_style_cb.Location = new System.Drawing.Point(43, 18);
            this.arrive_style_cb.Name = "arrive_style_cb";
            this.arrive_style_cb.Size = new System.Drawing.Size(130, 21);
            this.arrive_style_cb.TabIndex = 25;
            this.arrive_style_cb.Tag = "";
            this.arrive_style_cb.SelectedIndexChanged += new System.EventHandler(this.arrive_style_cb_SelectedIndexChanged);
            // 
            // arrive_edit_btn
            // 
            this.arrive_edit_btn.Location = new System.Drawing.Point(186, 16);
            this.arrive_edit_btn.Name = "arrive_edit_btn";
            this.arrive_edit_btn.Size = new System.Drawing.Size(36, 23);
            this.arrive_edit_btn.TabIndex = 26;
            this.arrive_edit_btn.Tag = "";
            this.arrive_edit_btn.Text = "...";
            this.arrive_edit_btn.UseVisualStyleBackColor = true;
            this.arrive_edit_btn.Click += new System.EventHandler(this.arrive_edit_btn_Click);

            // 
            // gb12_1
            // 
            this.gb12_1.Controls.Add(this.depart_lbl);
            this.gb12_1.Controls.Add(this.depart_style_cb);
            this.gb12_1.Controls.Add(this.depart_edit_btn);
            this.gb12_1.Location = new System.Drawing.Point(14, 152);
            this.gb12_1.Name = "gb12_1";
            this.gb12_1.Size = new System.Drawing.Size(227, 50);
            this.gb12_1.TabIndex = 33;
            this.gb12_1.TabStop = false;
            this.gb12_1.Text = "Anschluss Antritt";

            // 
            // depart_lbl
            // 
            this.depart_lbl.AutoSize = true;
            this.depart_lbl.Location = new System.Drawing.Point(6, 21);
            this.depart_lbl.Name = "depart_lbl";
            this.depart_lbl.Size = new System.Drawing.Size(21, 13);
            this.depart_lbl.TabIndex = 24;
            this.depart_lbl.Tag = "";
            this.depart_lbl.Text = "Stil";
            // 
            // depart_style_cb
            // 
            this.depart_style_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.depart_style_cb.FormattingEnabled = true;
            this.depart_style_cb.Location = new System.Drawing.Point(43, 18);
            this.depart_style_cb.Name = "depart_style_cb";
            this.depart_style_cb.Size = new System.Drawing.Size(130, 21);
            this.depart_style_cb.TabIndex = 25;
            this.depart_style_cb.Tag = "";
            this.depart_style_cb.SelectedIndexChanged += new System.EventHandler(this.depart_style_cb_SelectedIndexChanged);
            // 
            // depart_edit_btn
            // 
            this.depart_edit_btn.Location = new System.Drawing.Point(186, 16);
            this.depart_edit_btn.Name = "depart_edit_btn";
            this.depart_edit_btn.Size = new System.Drawing.Size(36, 23);
            this.depart_edit_btn.TabIndex = 26;
            this.depart_edit_btn.Tag = "";
            this.depart_edit_btn.Text = "...";
            this.depart_edit_btn.UseVisualStyleBackColor = true;
            this.depart_edit_btn.Click += new System.EventHandler(this.depart_edit_btn_Click);
            // 
            // preset_girder_chk_mp
            // 
            this.preset_girder_chk_mp.AutoSize = true;
            this.preset_girder_chk_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.preset_girder_chk_mp.BackColor = System.Drawing.Color.Transparent;
            this.preset_girder_chk_mp.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_girder_chk_mp.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("preset_girder_chk_mp.InternalButton.Image")));
            this.preset_girder_chk_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.preset_girder_chk_mp.InternalButton.Location = new System.Drawing.Point(24, 0);
            this.preset_girder_chk_mp.InternalButton.Name = "InternalButton";
            this.preset_girder_chk_mp.InternalButton.Size = new System.Drawing.Size(474, 23);
            this.preset_girder_chk_mp.InternalButton.TabIndex = 0;
            this.preset_girder_chk_mp.InternalButton.Tag = "preset_girder_chk_mp.InternalButton";
            this.preset_girder_chk_mp.InternalButton.Text = "Holm/ Unterzug";
            this.preset_girder_chk_mp.InternalButton.UseVisualStyleBackColor = true;
            this.preset_girder_chk_mp.InternalButton.Click += new System.EventHandler(this.preset_girder_chk_mp_InternalButton_Click);
            // 
            // preset_girder_chk_mp.InternalCheckBox
            // 
            this.preset_girder_chk_mp.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            this.preset_girder_chk_mp.InternalCheckBox.Name = "InternalCheckBox";
            this.preset_girder_chk_mp.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            this.preset_girder_chk_mp.InternalCheckBox.TabIndex = 2;
            this.preset_girder_chk_mp.InternalCheckBox.Tag = "mode2";
            this.preset_girder_chk_mp.InternalCheckBox.UseVisualStyleBackColor = true;
            this.preset_girder_chk_mp.InternalCheckBox.CheckedChanged += new System.EventHandler(this.preset_girder_chk_mp_InternalCheckBox_CheckedChanged);
            // 
            // preset_girder_chk_mp.InternalGroupBox
            // 
            this.preset_girder_chk_mp.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preset_girder_chk_mp.InternalGroupBox.Controls.Add(this.gb13_2);
            this.preset_girder_chk_mp.InternalGroupBox.Controls.Add(this.gb13_1);
            this.preset_girder_chk_mp.InternalGroupBox.Controls.Add(this.gb13);
            this.preset_girder_chk_mp.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.preset_girder_chk_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.preset_girder_chk_mp.InternalGroupBox.Name = "InternalGroupBox";
            this.preset_girder_chk_mp.InternalGroupBox.Size = new System.Drawing.Size(500, 303);
            this.preset_girder_chk_mp.InternalGroupBox.TabIndex = 1;
            this.preset_girder_chk_mp.InternalGroupBox.TabStop = false;
            this.preset_girder_chk_mp.InternalGroupBox.Visible = false;
            this.preset_girder_chk_mp.Location = new System.Drawing.Point(1533, 3);
            this.preset_girder_chk_mp.Name = "preset_girder_chk_mp";
            this.preset_girder_chk_mp.Size = new System.Drawing.Size(504, 332);
            this.preset_girder_chk_mp.TabIndex = 7;

            // gb13_2
            // 
            this.gb13_2.Controls.Add(this.arrive_lbl2);
            this.gb13_2.Controls.Add(this.arrive_style2_cb);
            this.gb13_2.Controls.Add(this.arrive_edit2_btn);
            this.gb13_2.Location = new System.Drawing.Point(261, 239);
            this.gb13_2.Name = "gb13_2";
            this.gb13_2.Size = new System.Drawing.Size(227, 50);
            this.gb13_2.TabIndex = 36;
            this.gb13_2.TabStop = false;
            this.gb13_2.Text = "Anschluss Austritt";

            // 
            // arrive_lbl2
            // 
            this.arrive_lbl2.AutoSize = true;
            this.arrive_lbl2.Location = new System.Drawing.Point(6, 21);
            this.arrive_lbl2.Name = "arrive_lbl2";
            this.arrive_lbl2.Size = new System.Drawing.Size(21, 13);
            this.arrive_lbl2.TabIndex = 24;
            this.arrive_lbl2.Tag = "";
            this.arrive_lbl2.Text = "Stil";
            // 
            // arrive_style2_cb
            // 
            this.arrive_style2_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.arrive_style2_cb.FormattingEnabled = true;
            this.arrive_style2_cb.Location = new System.Drawing.Point(43, 18);
            this.arrive_style2_cb.Name = "arrive_style2_cb";
            this.arrive_style2_cb.Size = new System.Drawing.Size(130, 21);
            this.arrive_style2_cb.TabIndex = 25;
            this.arrive_style2_cb.Tag = "";
            this.arrive_style2_cb.SelectedIndexChanged += new System.EventHandler(this.arrive_style2_cb_SelectedIndexChanged);
            // 
            // arrive_edit2_btn
            // 
            this.arrive_edit2_btn.Location = new System.Drawing.Point(186, 16);
            this.arrive_edit2_btn.Name = "arrive_edit2_btn";
            this.arrive_edit2_btn.Size = new System.Drawing.Size(36, 23);
            this.arrive_edit2_btn.TabIndex = 26;
            this.arrive_edit2_btn.Tag = "";
            this.arrive_edit2_btn.Text = "...";
            this.arrive_edit2_btn.UseVisualStyleBackColor = true;
            this.arrive_edit2_btn.Click += new System.EventHandler(this.arrive_edit2_btn_Click);

            // 
            // gb13_1
            // 
            this.gb13_1.Controls.Add(this.depart_lbl2);
            this.gb13_1.Controls.Add(this.depart_style2_cb);
            this.gb13_1.Controls.Add(this.depart_edit2_btn);
            this.gb13_1.Location = new System.Drawing.Point(14, 239);
            this.gb13_1.Name = "gb13_1";
            this.gb13_1.Size = new System.Drawing.Size(227, 50);
            this.gb13_1.TabIndex = 35;
            this.gb13_1.TabStop = false;
            this.gb13_1.Text = "Anschluss Antritt";

            // 
            // depart_lbl2
            // 
            this.depart_lbl2.AutoSize = true;
            this.depart_lbl2.Location = new System.Drawing.Point(6, 21);
            this.depart_lbl2.Name = "depart_lbl2";
            this.depart_lbl2.Size = new System.Drawing.Size(21, 13);
            this.depart_lbl2.TabIndex = 24;
            this.depart_lbl2.Tag = "";
            this.depart_lbl2.Text = "Stil";
            // 
            // depart_style2_cb
            // 
            this.depart_style2_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.depart_style2_cb.FormattingEnabled = true;
            this.depart_style2_cb.Location = new System.Drawing.Point(43, 18);
            this.depart_style2_cb.Name = "depart_style2_cb";
            this.depart_style2_cb.Size = new System.Drawing.Size(130, 21);
            this.depart_style2_cb.TabIndex = 25;
            this.depart_style2_cb.Tag = "";
            this.depart_style2_cb.SelectedIndexChanged += new System.EventHandler(this.depart_style2_cb_SelectedIndexChanged);
            // 
            // depart_edit2_btn
            // 
            this.depart_edit2_btn.Location = new System.Drawing.Point(186, 16);
            this.depart_edit2_btn.Name = "depart_edit2_btn";
            this.depart_edit2_btn.Size = new System.Drawing.Size(36, 23);
            this.depart_edit2_btn.TabIndex = 26;
            this.depart_edit2_btn.Tag = "";
            this.depart_edit2_btn.Text = "...";
        }
    }
}
