/*
 * Builds part of StairDlg's control tree in one straight run of assignments, with no branching. It
 * lays out four areas. The first is a collapsible segment section with a grid, handrail choices
 * and length and width inputs. The second is a check-enabled landing section whose flow panel
 * stacks three alternative landing panels. The third is a platform panel with type symbols, start
 * and exit choices and dimension groups, and the fourth is a distortion page with navigation and
 * step-range buttons. Every control it touches must already exist, and images come both from the
 * StairDlg resource file and from the project's typed resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Dialoge
{
   public partial class StairDlg {

      /// <summary> own part of designer generated code</summary>
      private void InitializeComponentPart4 ( ) {
         // Reads images from the resource file tied to the StairDlg type. Each GetObject below
         // looks up its key by exact string, so renaming a control in code does not rename its
         // key. A key with no entry returns null, which the cast passes through, and the control
         // is left with no image.
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager ( typeof ( StairDlg ) );
         // TabIndex only orders focus among controls with the same parent. Equal numbers in
         // different containers, such as the two grids with index 22 in the spindle and spiral
         // panels, do not conflict.
         this.height2_tb.TabIndex = 15;
         this.height2_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // This hooks the Validated event, which is raised only after validation of the box has
         // finished without being cancelled. Its EventHandler signature has no Cancel flag, so the
         // handler here cannot hold focus in the box the way the CancelEventHandler hooks on the
         // other text boxes can.
         this.height2_tb.Validated += new System.EventHandler ( this.height2_tb_Validating );
         // 
         // abs_lbl
         // 
         this.abs_lbl.AutoSize = true;
         this.abs_lbl.Location = new System.Drawing.Point ( 271 , 29 );
         this.abs_lbl.Name = "abs_lbl";
         this.abs_lbl.Size = new System.Drawing.Size ( 41 , 13 );
         this.abs_lbl.TabIndex = 16;
         this.abs_lbl.Text = "absolut";
         // 
         // h_abs_lbl
         // 
         this.h_abs_lbl.AutoSize = true;
         // Shares the y=29 row with abs_lbl, 100 pixels further right (371 against 271). Because
         // it is AutoSize, any text assigned at run time widens it rightward from x=371 without
         // moving it.
         this.h_abs_lbl.Location = new System.Drawing.Point ( 371 , 29 );
         this.h_abs_lbl.Name = "h_abs_lbl";
         this.h_abs_lbl.Size = new System.Drawing.Size ( 28 , 13 );
         this.h_abs_lbl.TabIndex = 17;
         this.h_abs_lbl.Text = "XXX";
         // 
         // start2_lbl
         // 
         this.start2_lbl.AutoSize = true;
         // The Antritt and Austritt captions start rows 21 pixels apart (y 66 and 87). The
         // Austritt row lines up with the two radio buttons placed at y=85 just below.
         this.start2_lbl.Location = new System.Drawing.Point ( 9 , 66 );
         this.start2_lbl.Name = "start2_lbl";
         this.start2_lbl.Size = new System.Drawing.Size ( 34 , 13 );
         this.start2_lbl.TabIndex = 18;
         this.start2_lbl.Text = "Antritt";
         // 
         // end2_lbl
         // 
         this.end2_lbl.AutoSize = true;
         this.end2_lbl.Location = new System.Drawing.Point ( 9 , 87 );
         this.end2_lbl.Name = "end2_lbl";
         this.end2_lbl.Size = new System.Drawing.Size ( 39 , 13 );
         this.end2_lbl.TabIndex = 19;
         this.end2_lbl.Text = "Austritt";
         // 
         // end_is_s2_radio
         // 
         this.end_is_s2_radio.Location = new System.Drawing.Point ( 148 , 85 );
         this.end_is_s2_radio.Name = "end_is_s2_radio";
         this.end_is_s2_radio.Size = new System.Drawing.Size ( 100 , 17 );
         this.end_is_s2_radio.TabIndex = 22;
         this.end_is_s2_radio.Text = "Steigung";
         // The handler is attached to Click, which fires when the user selects the button but not
         // when code assigns Checked. Setting the selection from code therefore does not run it,
         // unlike the CheckedChanged hooks on the check boxes.
         this.end_is_s2_radio.Click += new System.EventHandler ( this.end_is_s2_radio_Click );
         // 
         // end_is_a2_radio
         // 
         this.end_is_a2_radio.Location = new System.Drawing.Point ( 274 , 85 );
         this.end_is_a2_radio.Name = "end_is_a2_radio";
         this.end_is_a2_radio.Size = new System.Drawing.Size ( 100 , 17 );
         this.end_is_a2_radio.TabIndex = 23;
         this.end_is_a2_radio.Text = "Auftritt";
         this.end_is_a2_radio.Click += new System.EventHandler ( this.end_is_a2_radio_Click );
         // 
         // main_course_segm_mp
         // 
         this.main_course_segm_mp.AutoSize = true;
         // GrowAndShrink lets the control shrink as well as grow to fit its content, unlike
         // GrowOnly. The 346-pixel height set below equals the group box top of 26 plus its
         // 317-pixel height plus its 3-pixel bottom margin.
         this.main_course_segm_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.main_course_segm_mp.BackColor = System.Drawing.Color.Transparent;
         // 
         // main_course_segm_mp.InternalButton
         // 
         this.main_course_segm_mp.InternalButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
         | System.Windows.Forms.AnchorStyles.Right ) ) );
         // The button image is taken from the resx key. The landing section's button uses the
         // typed Properties.Resources.pfeil02 instead. The Top|Left|Right anchor set just above
         // makes the button widen with its parent, and MiddleRight keeps the image on the right
         // end while the caption stays in its default position.
         this.main_course_segm_mp.InternalButton.Image = ( (System.Drawing.Image) ( resources.GetObject ( "main_course_segm_mp.InternalButton.Image" ) ) );
         this.main_course_segm_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         // The button sits at the top of the control (y=0) and is 23 pixels tall. The group box is
         // placed at y=26, three pixels below the button's bottom edge.
         this.main_course_segm_mp.InternalButton.Location = new System.Drawing.Point ( 3 , 0 );
         this.main_course_segm_mp.InternalButton.Name = "InternalButton";
         this.main_course_segm_mp.InternalButton.Size = new System.Drawing.Size ( 504 , 23 );
         this.main_course_segm_mp.InternalButton.TabIndex = 0;
         // Tag holds the control's dotted path as a plain string. WinForms itself never reads Tag,
         // so its value matters only to code that inspects it, and editing it can break such
         // lookups.
         this.main_course_segm_mp.InternalButton.Tag = "main_course_segm_mp.InternalButton";
         this.main_course_segm_mp.InternalButton.Text = "Abschnitte";
         this.main_course_segm_mp.InternalButton.UseVisualStyleBackColor = true;
         // The click on the section's header button goes to a handler on the dialog, not on the
         // collapsible control. Whatever opening or closing happens is driven from there.
         this.main_course_segm_mp.InternalButton.Click += new System.EventHandler ( this.main_course_segm_mp_InternalButton_Click );
         // 
         // main_course_segm_mp.InternalGroupBox
         // 
         this.main_course_segm_mp.InternalGroupBox.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
         | System.Windows.Forms.AnchorStyles.Right ) ) );
         // AutoSize with GrowAndShrink makes the box fit its children's bounds. The 503x317 Size
         // further down is the result for the children added next, and moving a child changes it.
         this.main_course_segm_mp.InternalGroupBox.AutoSize = true;
         this.main_course_segm_mp.InternalGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         // Children are added in z-order: index 0 is drawn on top. That only affects painting and
         // hit testing where bounds overlap, not the tab order, which the TabIndex values set.
         this.main_course_segm_mp.InternalGroupBox.Controls.Add ( this.segm_lst_dgv );
         this.main_course_segm_mp.InternalGroupBox.Controls.Add ( this.gb21 );
         this.main_course_segm_mp.InternalGroupBox.Controls.Add ( this.len_btn );
         this.main_course_segm_mp.InternalGroupBox.Controls.Add ( this.width_btn );
         this.main_course_segm_mp.InternalGroupBox.Controls.Add ( this.len2_tb );
         this.main_course_segm_mp.InternalGroupBox.Controls.Add ( this.width2_tb );
         this.main_course_segm_mp.InternalGroupBox.Controls.Add ( this.len_a_radio );
         this.main_course_segm_mp.InternalGroupBox.Controls.Add ( this.len_i_radio );
         this.main_course_segm_mp.InternalGroupBox.Controls.Add ( this.step2_lbl );
         this.main_course_segm_mp.InternalGroupBox.Controls.Add ( this.step_width_lbl );
         // Placed below the header button. The zero top margin on the next line matters only to a
         // layout engine that reads Margin; the position itself comes from this Location.
         this.main_course_segm_mp.InternalGroupBox.Location = new System.Drawing.Point ( 3 , 26 );
         this.main_course_segm_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding ( 3 , 0 , 3 , 3 );
         this.main_course_segm_mp.InternalGroupBox.Name = "InternalGroupBox";
         this.main_course_segm_mp.InternalGroupBox.Size = new System.Drawing.Size ( 503 , 317 );
         this.main_course_segm_mp.InternalGroupBox.TabIndex = 1;
         this.main_course_segm_mp.InternalGroupBox.TabStop = false;
         // The box starts hidden, so the grid, handrail groups and length and width inputs are
         // neither drawn nor reachable by Tab until it is made visible. A hidden text box never
         // gains focus, so its Validating handler cannot run either.
         this.main_course_segm_mp.InternalGroupBox.Visible = false;
         // The x positions of the three sections are consistent with a left-to-right sequence
         // using 3-pixel margins on each side. For example, 2001 + 517 + 6 = 2524 for the landing
         // section, and 2524 + 551 + 6 = 3081 for the platform panel.
         this.main_course_segm_mp.Location = new System.Drawing.Point ( 2001 , 3 );
         this.main_course_segm_mp.Name = "main_course_segm_mp";
         this.main_course_segm_mp.Size = new System.Drawing.Size ( 517 , 346 );
         this.main_course_segm_mp.TabIndex = 1;
         // 
         // segm_lst_dgv
         // 
         this.segm_lst_dgv.AllowUserToAddRows = false;
         this.segm_lst_dgv.AllowUserToDeleteRows = false;
         this.segm_lst_dgv.AllowUserToResizeRows = false;
         this.segm_lst_dgv.BackgroundColor = System.Drawing.SystemColors.Window;
         this.segm_lst_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.segm_lst_dgv.Location = new System.Drawing.Point ( 7 , 15 );
         // Together with FullRowSelect below, at most one whole row is selected at a time. A
         // handler can therefore treat the selection as a single item.
         this.segm_lst_dgv.MultiSelect = false;
         this.segm_lst_dgv.Name = "segm_lst_dgv";
         this.segm_lst_dgv.ReadOnly = true;
         this.segm_lst_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.segm_lst_dgv.Size = new System.Drawing.Size ( 484 , 116 );
         this.segm_lst_dgv.TabIndex = 20;
         // RowEnter fires whenever a row becomes current, including current-cell changes made by
         // code. It fires before CurrentRow is updated, so a handler needs e.RowIndex to know
         // which row was entered.
         this.segm_lst_dgv.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler ( this.segm_lst_dgv_RowEnter );
         // Click fires for any click on the grid, including column headers and empty space below
         // the last row. It can fire without any change of current row.
         this.segm_lst_dgv.Click += new System.EventHandler ( this.segm_lst_dgv_Click );
         // 
         // gb21
         // 
         this.gb21.Controls.Add ( this.gb22 );
         this.gb21.Controls.Add ( this.gb23 );
         this.gb21.Location = new System.Drawing.Point ( 9 , 203 );
         this.gb21.Name = "gb21";
         this.gb21.Size = new System.Drawing.Size ( 482 , 95 );
         this.gb21.TabIndex = 11;
         // A group box never takes focus itself. Tab moves straight to its children in their
         // TabIndex order (11 for this box within its parent).
         this.gb21.TabStop = false;
         this.gb21.Text = "Handlauf";
         // 
         // gb22
         // 
         this.gb22.Controls.Add ( this.is_hr_left_chk );
         this.gb22.Controls.Add ( this.is_free_left_radio );
         this.gb22.Controls.Add ( this.is_wall_left_radio );
         this.gb22.Location = new System.Drawing.Point ( 17 , 19 );
         this.gb22.Name = "gb22";
         this.gb22.Size = new System.Drawing.Size ( 220 , 65 );
         this.gb22.TabIndex = 0;
         this.gb22.TabStop = false;
         this.gb22.Text = "Links";
         // 
         // is_hr_left_chk
         // 
         this.is_hr_left_chk.AutoSize = true;
         this.is_hr_left_chk.Location = new System.Drawing.Point ( 20 , 20 );
         this.is_hr_left_chk.Name = "is_hr_left_chk";
         this.is_hr_left_chk.Size = new System.Drawing.Size ( 69 , 17 );
         this.is_hr_left_chk.TabIndex = 0;
         this.is_hr_left_chk.Text = "Handlauf";
         this.is_hr_left_chk.UseVisualStyleBackColor = true;
         // CheckedChanged fires on every change of Checked, including assignments made by code.
         // Loading a value into this box therefore runs its handler, unlike the Click-wired radio
         // buttons beside it.
         this.is_hr_left_chk.CheckedChanged += new System.EventHandler ( this.is_hr_left_chk_CheckedChanged );
         // 
         // is_free_left_radio
         // 
         this.is_free_left_radio.Location = new System.Drawing.Point ( 20 , 40 );
         this.is_free_left_radio.Name = "is_free_left_radio";
         this.is_free_left_radio.Size = new System.Drawing.Size ( 100 , 17 );
         this.is_free_left_radio.TabIndex = 1;
         this.is_free_left_radio.Text = "Frei";
         this.is_free_left_radio.Click += new System.EventHandler ( this.is_free_left_radio_Click );
         // 
         // is_wall_left_radio
         // 
         this.is_wall_left_radio.Location = new System.Drawing.Point ( 123 , 40 );
         this.is_wall_left_radio.Name = "is_wall_left_radio";
         this.is_wall_left_radio.Size = new System.Drawing.Size ( 100 , 17 );
         this.is_wall_left_radio.TabIndex = 2;
         this.is_wall_left_radio.Text = "Wand";
         this.is_wall_left_radio.Click += new System.EventHandler ( this.is_wall_left_radio_Click );
         // 
         // gb23
         // 
         this.gb23.Controls.Add ( this.is_hr_right_chk );
         this.gb23.Controls.Add ( this.is_free_right_radio );
         this.gb23.Controls.Add ( this.is_wall_right_radio );
         this.gb23.Location = new System.Drawing.Point ( 246 , 19 );
         this.gb23.Name = "gb23";
         this.gb23.Size = new System.Drawing.Size ( 220 , 65 );
         this.gb23.TabIndex = 1;
         this.gb23.TabStop = false;
         this.gb23.Text = "Rechts";
         // 
         // is_hr_right_chk
         // 
         this.is_hr_right_chk.AutoSize = true;
         this.is_hr_right_chk.Location = new System.Drawing.Point ( 20 , 20 );
         this.is_hr_right_chk.Name = "is_hr_right_chk";
         this.is_hr_right_chk.Size = new System.Drawing.Size ( 69 , 17 );
         this.is_hr_right_chk.TabIndex = 0;
         this.is_hr_right_chk.Text = "Handlauf";
         this.is_hr_right_chk.UseVisualStyleBackColor = true;
         // Right-side counterpart of the left handrail check box. It also runs on programmatic
         // Checked changes.
         this.is_hr_right_chk.CheckedChanged += new System.EventHandler ( this.is_hr_right_chk_CheckedChanged );
         // 
         // is_free_right_radio
         // 
         this.is_free_right_radio.Location = new System.Drawing.Point ( 20 , 40 );
         this.is_free_right_radio.Name = "is_free_right_radio";
         this.is_free_right_radio.Size = new System.Drawing.Size ( 100 , 17 );
         this.is_free_right_radio.TabIndex = 1;
         this.is_free_right_radio.Text = "Frei";
         this.is_free_right_radio.Click += new System.EventHandler ( this.is_free_right_radio_Click );
         // 
         // is_wall_right_radio
         // 
         this.is_wall_right_radio.Location = new System.Drawing.Point ( 123 , 40 );
         this.is_wall_right_radio.Name = "is_wall_right_radio";
         this.is_wall_right_radio.Size = new System.Drawing.Size ( 100 , 17 );
         this.is_wall_right_radio.TabIndex = 2;
         this.is_wall_right_radio.Text = "Wand";
         this.is_wall_right_radio.Click += new System.EventHandler ( this.is_wall_right_radio_Click );
         // 
         // len_btn
         // 
         this.len_btn.Location = new System.Drawing.Point ( 9 , 145 );
         this.len_btn.Name = "len_btn";
         this.len_btn.Size = new System.Drawing.Size ( 120 , 23 );
         this.len_btn.TabIndex = 12;
         this.len_btn.Text = "Laenge";
         this.len_btn.Click += new System.EventHandler ( this.len_btn_Click );
         // 
         // width_btn
         // 
         this.width_btn.Location = new System.Drawing.Point ( 9 , 174 );
         this.width_btn.Name = "width_btn";
         this.width_btn.Size = new System.Drawing.Size ( 120 , 23 );
         this.width_btn.TabIndex = 13;
         this.width_btn.Text = "Breite";
         // The Click handler here is width_Click, which breaks the name_Click pattern used
         // elsewhere. Look for that name when tracing what this button does.
         this.width_btn.Click += new System.EventHandler ( this.width_Click );
         // 
         // len2_tb
         // 
         this.len2_tb.Location = new System.Drawing.Point ( 163 , 147 );
         this.len2_tb.Name = "len2_tb";
         this.len2_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.len2_tb.TabIndex = 14;
         // Right alignment keeps numeric entries flush against the box's right edge. The same
         // setting is used on every text box in this method.
         this.len2_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // Validating runs when focus leaves the box for a control whose CausesValidation is true.
         // Setting e.Cancel in the handler keeps focus in the box, blocking the move until the
         // input passes.
         this.len2_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.len2_tb_Validating );
         // 
         // width2_tb
         // 
         this.width2_tb.Location = new System.Drawing.Point ( 163 , 173 );
         this.width2_tb.Name = "width2_tb";
         this.width2_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.width2_tb.TabIndex = 15;
         this.width2_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.width2_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.width2_tb_Validating );
         // 
         // len_a_radio
         // 
         this.len_a_radio.Location = new System.Drawing.Point ( 294 , 148 );
         this.len_a_radio.Name = "len_a_radio";
         this.len_a_radio.Size = new System.Drawing.Size ( 100 , 17 );
         this.len_a_radio.TabIndex = 16;
         this.len_a_radio.Text = "Aussen";
         this.len_a_radio.Click += new System.EventHandler ( this.len_a_radio_Click );
         // 
         // len_i_radio
         // 
         this.len_i_radio.Location = new System.Drawing.Point ( 397 , 148 );
         this.len_i_radio.Name = "len_i_radio";
         this.len_i_radio.Size = new System.Drawing.Size ( 100 , 17 );
         this.len_i_radio.TabIndex = 17;
         this.len_i_radio.Text = "Innen";
         this.len_i_radio.Click += new System.EventHandler ( this.len_i_radio_Click );
         // 
         // step2_lbl
         // 
         this.step2_lbl.AutoSize = true;
         // The Stufe caption and step_width_lbl share the width row at y=176, to the right of
         // width2_tb. They line up with the Aussen/Innen columns at x 294 and 397.
         this.step2_lbl.Location = new System.Drawing.Point ( 294 , 176 );
         this.step2_lbl.Name = "step2_lbl";
         this.step2_lbl.Size = new System.Drawing.Size ( 32 , 13 );
         this.step2_lbl.TabIndex = 18;
         this.step2_lbl.Text = "Stufe";
         // 
         // step_width_lbl
         // 
         this.step_width_lbl.AutoSize = true;
         this.step_width_lbl.Location = new System.Drawing.Point ( 397 , 176 );
         this.step_width_lbl.Name = "step_width_lbl";
         this.step_width_lbl.Size = new System.Drawing.Size ( 28 , 13 );
         this.step_width_lbl.TabIndex = 19;
         // The value label is AutoSize, so text set at run time resizes it from x=397. Keep that
         // in mind if anything is added to its right.
         this.step_width_lbl.Text = "XXX";
         // 
         // main_course_landing_chk_mp
         // 
         this.main_course_landing_chk_mp.AutoSize = true;
         this.main_course_landing_chk_mp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.main_course_landing_chk_mp.BackColor = System.Drawing.Color.Transparent;
         // 
         // main_course_landing_chk_mp.InternalButton
         // 
         this.main_course_landing_chk_mp.InternalButton.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
         | System.Windows.Forms.AnchorStyles.Right ) ) );
         // Uses a typed resource property on Properties.Resources rather than a resx lookup. A
         // missing image here is a build error, not a null at run time.
         this.main_course_landing_chk_mp.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
         this.main_course_landing_chk_mp.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
         // Starts at x=24 to leave room for the check box. The box runs from x=3 to 18, so six
         // pixels separate it from the button.
         this.main_course_landing_chk_mp.InternalButton.Location = new System.Drawing.Point ( 24 , 0 );
         this.main_course_landing_chk_mp.InternalButton.Name = "InternalButton";
         // 24 + 480 puts the button's right edge at x=504, matching the right edge of the segment
         // section's button, which runs from 3 to 507 less its 3-pixel inset.
         this.main_course_landing_chk_mp.InternalButton.Size = new System.Drawing.Size ( 480 , 23 );
         this.main_course_landing_chk_mp.InternalButton.TabIndex = 0;
         this.main_course_landing_chk_mp.InternalButton.Tag = "main_course_landing_chk_mp.InternalButton";
         this.main_course_landing_chk_mp.InternalButton.Text = "Zwischenpodest";
         this.main_course_landing_chk_mp.InternalButton.UseVisualStyleBackColor = true;
         this.main_course_landing_chk_mp.InternalButton.Click += new System.EventHandler ( this.main_course_landing_chk_mp_InternalButton_Click );
         // 
         // main_course_landing_chk_mp.InternalCheckBox
         // 
         this.main_course_landing_chk_mp.InternalCheckBox.Location = new System.Drawing.Point ( 3 , 5 );
         this.main_course_landing_chk_mp.InternalCheckBox.Name = "InternalCheckBox";
         this.main_course_landing_chk_mp.InternalCheckBox.Size = new System.Drawing.Size ( 15 , 14 );
         this.main_course_landing_chk_mp.InternalCheckBox.TabIndex = 2;
         // Tag is a free string that only code reading it gives meaning to. Changing it can break
         // whatever compares against it.
         this.main_course_landing_chk_mp.InternalCheckBox.Tag = "mode2";
         this.main_course_landing_chk_mp.InternalCheckBox.UseVisualStyleBackColor = true;
         // This check box also raises CheckedChanged when code sets Checked. Restoring saved state
         // by assignment runs the handler.
         this.main_course_landing_chk_mp.InternalCheckBox.CheckedChanged += new System.EventHandler ( this.main_course_landing_chk_mp_InternalCheckBox_CheckedChanged );
         // 
         // main_course_landing_chk_mp.InternalGroupBox
         // 
         this.main_course_landing_chk_mp.InternalGroupBox.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
         | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.main_course_landing_chk_mp.InternalGroupBox.AutoSize = true;
         this.main_course_landing_chk_mp.InternalGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         // The group box holds a single child, the flow panel. That panel decides the vertical
         // placement of the three landing panels.
         this.main_course_landing_chk_mp.InternalGroupBox.Controls.Add ( this.flowLayoutPanel2 );
         this.main_course_landing_chk_mp.InternalGroupBox.Location = new System.Drawing.Point ( 3 , 26 );
         this.main_course_landing_chk_mp.InternalGroupBox.Margin = new System.Windows.Forms.Padding ( 3 , 0 , 3 , 3 );
         this.main_course_landing_chk_mp.InternalGroupBox.Name = "InternalGroupBox";
         this.main_course_landing_chk_mp.InternalGroupBox.Size = new System.Drawing.Size ( 498 , 555 );
         this.main_course_landing_chk_mp.InternalGroupBox.TabIndex = 1;
         this.main_course_landing_chk_mp.InternalGroupBox.TabStop = false;
         // Starts hidden like the segment section's box. None of the landing panels' controls can
         // be focused or validated until it is shown.
         this.main_course_landing_chk_mp.InternalGroupBox.Visible = false;
         this.main_course_landing_chk_mp.Location = new System.Drawing.Point ( 2524 , 3 );
         this.main_course_landing_chk_mp.Name = "main_course_landing_chk_mp";
         // The 584-pixel height equals the box top of 26 plus its 555-pixel height plus a 3-pixel
         // bottom margin, the same build-up as the segment section.
         this.main_course_landing_chk_mp.Size = new System.Drawing.Size ( 551 , 584 );
         this.main_course_landing_chk_mp.TabIndex = 3;
         // 
         // flowLayoutPanel2
         // 
         this.flowLayoutPanel2.AutoSize = true;
         this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         // In a FlowLayoutPanel the order of the Controls collection is the layout order, so the
         // panels stack as course, spindle, spiral. Reordering these Add calls reorders them on
         // screen.
         this.flowLayoutPanel2.Controls.Add ( this.main_course_landing_panel );
         this.flowLayoutPanel2.Controls.Add ( this.main_spindle_landing_panel );
         this.flowLayoutPanel2.Controls.Add ( this.main_spiral_landing_panel );
         // TopDown flow with default 3-pixel margins gives the Locations below. Each panel takes 3
         // + 170 + 3 = 176 pixels, so the tops are 3, 179 and 355, and 3 × 176 = 528 is this
         // panel's height.
         this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
         // With AutoSize and GrowAndShrink the flow panel resizes to what it holds. A panel made
         // invisible drops out of the flow, the panels below it move up, and the flow panel
         // shrinks by that panel's 176 pixels.
         this.flowLayoutPanel2.Location = new System.Drawing.Point ( 4 , 8 );
         this.flowLayoutPanel2.Name = "flowLayoutPanel2";
         this.flowLayoutPanel2.Size = new System.Drawing.Size ( 488 , 528 );
         this.flowLayoutPanel2.TabIndex = 6;
         // 
         // main_course_landing_panel
         // 
         this.main_course_landing_panel.Controls.Add ( this.landing_lst_dgv );
         this.main_course_landing_panel.Controls.Add ( this.is_divide_chk );
         this.main_course_landing_panel.Controls.Add ( this.depth_inp_btn );
         this.main_course_landing_panel.Controls.Add ( this.depth_tb );
         this.main_course_landing_panel.Controls.Add ( this.dist_inp_btn );
         this.main_course_landing_panel.Controls.Add ( this.dist_tb );
         this.main_course_landing_panel.Controls.Add ( this.landing_lbl );
         this.main_course_landing_panel.Controls.Add ( this.landing_side_s_radio );
         this.main_course_landing_panel.Controls.Add ( this.landing_side_m_radio );
         this.main_course_landing_panel.Controls.Add ( this.landing_side_e_radio );
         this.main_course_landing_panel.Location = new System.Drawing.Point ( 3 , 3 );
         this.main_course_landing_panel.Name = "main_course_landing_panel";
         this.main_course_landing_panel.Size = new System.Drawing.Size ( 482 , 170 );
         this.main_course_landing_panel.TabIndex = 3;
         // 
         // landing_lst_dgv
         // 
         this.landing_lst_dgv.AllowUserToAddRows = false;
         this.landing_lst_dgv.AllowUserToDeleteRows = false;
         this.landing_lst_dgv.AllowUserToResizeRows = false;
         this.landing_lst_dgv.BackgroundColor = System.Drawing.SystemColors.Window;
         this.landing_lst_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.landing_lst_dgv.Location = new System.Drawing.Point ( 0 , 0 );
         this.landing_lst_dgv.MultiSelect = false;
         this.landing_lst_dgv.Name = "landing_lst_dgv";
         this.landing_lst_dgv.ReadOnly = true;
         this.landing_lst_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.landing_lst_dgv.Size = new System.Drawing.Size ( 478 , 110 );
         this.landing_lst_dgv.TabIndex = 21;
         // As with the segment grid, RowEnter fires before CurrentRow changes and also on changes
         // made by code. The handler must rely on e.RowIndex.
         this.landing_lst_dgv.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler ( this.landing_lst_dgv_RowEnter );
         this.landing_lst_dgv.Click += new System.EventHandler ( this.landing_lst_dgv_Click );
         // 
         // is_divide_chk
         // 
         this.is_divide_chk.AutoSize = true;
         // The Dreiläufig check box starts the input row at x=0, y=124, just under the 110-pixel
         // grid. It raises CheckedChanged on programmatic changes too.
         this.is_divide_chk.Location = new System.Drawing.Point ( 0 , 124 );
         this.is_divide_chk.Name = "is_divide_chk";
         this.is_divide_chk.Size = new System.Drawing.Size ( 70 , 17 );
         this.is_divide_chk.TabIndex = 11;
         this.is_divide_chk.Text = "Dreiläufig";
         this.is_divide_chk.UseVisualStyleBackColor = true;
         this.is_divide_chk.CheckedChanged += new System.EventHandler ( this.is_divide_chk_CheckedChanged );
         // 
         // depth_inp_btn
         // 
         this.depth_inp_btn.Location = new System.Drawing.Point ( 100 , 120 );
         this.depth_inp_btn.Name = "depth_inp_btn";
         this.depth_inp_btn.Size = new System.Drawing.Size ( 100 , 23 );
         this.depth_inp_btn.TabIndex = 12;
         this.depth_inp_btn.Text = "Tiefe";
         this.depth_inp_btn.Click += new System.EventHandler ( this.depth_inp_btn_Click );
         // 
         // depth_tb
         // 
         this.depth_tb.Location = new System.Drawing.Point ( 206 , 122 );
         this.depth_tb.Name = "depth_tb";
         this.depth_tb.Size = new System.Drawing.Size ( 80 , 20 );
         this.depth_tb.TabIndex = 13;
         this.depth_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // Validating on the depth box can cancel and hold focus. The same pattern is used on
         // dist_tb below.
         this.depth_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.depth_tb_Validating );
         // 
         // dist_inp_btn
         // 
         this.dist_inp_btn.Location = new System.Drawing.Point ( 292 , 120 );
         this.dist_inp_btn.Name = "dist_inp_btn";
         this.dist_inp_btn.Size = new System.Drawing.Size ( 100 , 23 );
         this.dist_inp_btn.TabIndex = 14;
         this.dist_inp_btn.Text = "Abstand";
         this.dist_inp_btn.Click += new System.EventHandler ( this.dist_inp_btn_Click );
         // 
         // dist_tb
         // 
         this.dist_tb.Location = new System.Drawing.Point ( 398 , 123 );
         this.dist_tb.Name = "dist_tb";
         this.dist_tb.Size = new System.Drawing.Size ( 80 , 20 );
         this.dist_tb.TabIndex = 15;
         this.dist_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.dist_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.dist_tb_Validating );
         // 
         // landing_lbl
         // 
         this.landing_lbl.AutoSize = true;
         // The Bezug caption leads a row of three reference choices: Start, Mittig and Ende at x
         // 181, 284 and 387, 103 pixels apart.
         this.landing_lbl.Location = new System.Drawing.Point ( 106 , 152 );
         this.landing_lbl.Name = "landing_lbl";
         this.landing_lbl.Size = new System.Drawing.Size ( 37 , 13 );
         this.landing_lbl.TabIndex = 16;
         this.landing_lbl.Text = "Bezug";
         // 
         // landing_side_s_radio
         // 
         this.landing_side_s_radio.AutoSize = true;
         // These three are the only radios in this panel, so choosing one clears the other two.
         // AutoSize fits each to its caption instead of a fixed width.
         this.landing_side_s_radio.Location = new System.Drawing.Point ( 181 , 150 );
         this.landing_side_s_radio.Name = "landing_side_s_radio";
         this.landing_side_s_radio.Size = new System.Drawing.Size ( 47 , 17 );
         this.landing_side_s_radio.TabIndex = 17;
         this.landing_side_s_radio.Text = "Start";
         // Each choice is wired to Click, so only user selection runs these handlers. Assigning
         // Checked from code does not.
         this.landing_side_s_radio.Click += new System.EventHandler ( this.landing_side_s_radio_Click );
         // 
         // landing_side_m_radio
         // 
         this.landing_side_m_radio.AutoSize = true;
         this.landing_side_m_radio.Location = new System.Drawing.Point ( 284 , 150 );
         this.landing_side_m_radio.Name = "landing_side_m_radio";
         this.landing_side_m_radio.Size = new System.Drawing.Size ( 50 , 17 );
         this.landing_side_m_radio.TabIndex = 18;
         this.landing_side_m_radio.Text = "Mittig";
         this.landing_side_m_radio.Click += new System.EventHandler ( this.landing_side_m_radio_Click );
         // 
         // landing_side_e_radio
         // 
         this.landing_side_e_radio.AutoSize = true;
         this.landing_side_e_radio.Location = new System.Drawing.Point ( 387 , 150 );
         this.landing_side_e_radio.Name = "landing_side_e_radio";
         this.landing_side_e_radio.Size = new System.Drawing.Size ( 50 , 17 );
         this.landing_side_e_radio.TabIndex = 19;
         this.landing_side_e_radio.Text = "Ende";
         this.landing_side_e_radio.Click += new System.EventHandler ( this.landing_side_e_radio_Click );
         // 
         // main_spindle_landing_panel
         // 
         this.main_spindle_landing_panel.Controls.Add ( this.landing_lst2_dgv );
         this.main_spindle_landing_panel.Controls.Add ( this.landing_dir_lbl );
         this.main_spindle_landing_panel.Controls.Add ( this.landing_angle_lbl );
         this.main_spindle_landing_panel.Controls.Add ( this.landing_angle_tb );
         this.main_spindle_landing_panel.Controls.Add ( this.landing_dir_tb );
         this.main_spindle_landing_panel.Controls.Add ( this.landing_minus_btn );
         this.main_spindle_landing_panel.Controls.Add ( this.landing_plus_btn );
         this.main_spindle_landing_panel.Controls.Add ( this.height4_lbl );
         this.main_spindle_landing_panel.Location = new System.Drawing.Point ( 3 , 179 );
         this.main_spindle_landing_panel.Name = "main_spindle_landing_panel";
         this.main_spindle_landing_panel.Size = new System.Drawing.Size ( 482 , 170 );
         this.main_spindle_landing_panel.TabIndex = 4;
         // 
         // landing_lst2_dgv
         // 
         this.landing_lst2_dgv.AllowUserToAddRows = false;
         this.landing_lst2_dgv.AllowUserToDeleteRows = false;
         this.landing_lst2_dgv.AllowUserToResizeRows = false;
         this.landing_lst2_dgv.BackgroundColor = System.Drawing.SystemColors.Window;
         this.landing_lst2_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         // This grid starts at y=3 rather than 0 as in the course panel. Otherwise its behaviour
         // flags are identical.
         this.landing_lst2_dgv.Location = new System.Drawing.Point ( 0 , 3 );
         this.landing_lst2_dgv.MultiSelect = false;
         this.landing_lst2_dgv.Name = "landing_lst2_dgv";
         this.landing_lst2_dgv.ReadOnly = true;
         this.landing_lst2_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.landing_lst2_dgv.Size = new System.Drawing.Size ( 478 , 110 );
         this.landing_lst2_dgv.TabIndex = 22;
         // RowEnter here goes to its own handler, distinct from the other two landing grids. Each
         // panel reacts only to its own list.
         this.landing_lst2_dgv.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler ( this.landing_lst2_dgv_RowEnter );
         this.landing_lst2_dgv.Click += new System.EventHandler ( this.landing_lst2_dgv_Click );
         // 
         // landing_dir_lbl
         // 
         this.landing_dir_lbl.AutoSize = true;
         // The Winkel caption at x=240 sits beside landing_dir_tb at x=312. The Start bei caption
         // at x=3 labels landing_angle_tb at x=75, so the field names and captions do not pair as
         // their prefixes suggest.
         this.landing_dir_lbl.Location = new System.Drawing.Point ( 240 , 124 );
         this.landing_dir_lbl.Name = "landing_dir_lbl";
         this.landing_dir_lbl.Size = new System.Drawing.Size ( 40 , 13 );
         this.landing_dir_lbl.TabIndex = 13;
         this.landing_dir_lbl.Text = "Winkel";
         // 
         // landing_angle_lbl
         // 
         this.landing_angle_lbl.AutoSize = true;
         this.landing_angle_lbl.Location = new System.Drawing.Point ( 3 , 124 );
         this.landing_angle_lbl.Name = "landing_angle_lbl";
         this.landing_angle_lbl.Size = new System.Drawing.Size ( 46 , 13 );
         this.landing_angle_lbl.TabIndex = 12;
         this.landing_angle_lbl.Text = "Start bei";
         // 
         // landing_angle_tb
         // 
         this.landing_angle_tb.Location = new System.Drawing.Point ( 75 , 121 );
         this.landing_angle_tb.Name = "landing_angle_tb";
         this.landing_angle_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.landing_angle_tb.TabIndex = 7;
         this.landing_angle_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.landing_angle_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.landing_angle_tb_Validating );
         // 
         // landing_dir_tb
         // 
         this.landing_dir_tb.Location = new System.Drawing.Point ( 312 , 121 );
         this.landing_dir_tb.Name = "landing_dir_tb";
         this.landing_dir_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.landing_dir_tb.TabIndex = 8;
         this.landing_dir_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.landing_dir_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.landing_dir_tb_Validating );
         // 
         // landing_minus_btn
         // 
         this.landing_minus_btn.Location = new System.Drawing.Point ( 84 , 146 );
         this.landing_minus_btn.Name = "landing_minus_btn";
         this.landing_minus_btn.Size = new System.Drawing.Size ( 37 , 23 );
         this.landing_minus_btn.TabIndex = 9;
         this.landing_minus_btn.Text = "-";
         this.landing_minus_btn.Click += new System.EventHandler ( this.landing_minus_btn_Click );
         // 
         // landing_plus_btn
         // 
         this.landing_plus_btn.Location = new System.Drawing.Point ( 127 , 146 );
         this.landing_plus_btn.Name = "landing_plus_btn";
         this.landing_plus_btn.Size = new System.Drawing.Size ( 37 , 23 );
         this.landing_plus_btn.TabIndex = 10;
         this.landing_plus_btn.Text = "+";
         this.landing_plus_btn.Click += new System.EventHandler ( this.landing_plus_btn_Click );
         // 
         // height4_lbl
         // 
         this.height4_lbl.AutoSize = true;
         // The AutoSize value label grows rightward from x=180 with whatever text it is given,
         // toward the row of the Winkel box above.
         this.height4_lbl.Location = new System.Drawing.Point ( 180 , 152 );
         this.height4_lbl.Name = "height4_lbl";
         this.height4_lbl.Size = new System.Drawing.Size ( 28 , 13 );
         this.height4_lbl.TabIndex = 11;
         this.height4_lbl.Text = "XXX";
         // 
         // main_spiral_landing_panel
         // 
         this.main_spiral_landing_panel.Controls.Add ( this.landing_lst3_dgv );
         this.main_spiral_landing_panel.Controls.Add ( this.landing_dir2_lbl );
         this.main_spiral_landing_panel.Controls.Add ( this.landing_angle2_lbl );
         this.main_spiral_landing_panel.Controls.Add ( this.landing_angle2_tb );
         this.main_spiral_landing_panel.Controls.Add ( this.landing_dir2_tb );
         this.main_spiral_landing_panel.Controls.Add ( this.landing_minus2_btn );
         this.main_spiral_landing_panel.Controls.Add ( this.landing_plus2_btn );
         this.main_spiral_landing_panel.Controls.Add ( this.height5_lbl );
         this.main_spiral_landing_panel.Location = new System.Drawing.Point ( 3 , 355 );
         this.main_spiral_landing_panel.Name = "main_spiral_landing_panel";
         this.main_spiral_landing_panel.Size = new System.Drawing.Size ( 482 , 170 );
         this.main_spiral_landing_panel.TabIndex = 5;
         // 
         // landing_lst3_dgv
         // 
         this.landing_lst3_dgv.AllowUserToAddRows = false;
         this.landing_lst3_dgv.AllowUserToDeleteRows = false;
         this.landing_lst3_dgv.AllowUserToResizeRows = false;
         this.landing_lst3_dgv.BackgroundColor = System.Drawing.SystemColors.Window;
         this.landing_lst3_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.landing_lst3_dgv.Location = new System.Drawing.Point ( 0 , 3 );
         this.landing_lst3_dgv.MultiSelect = false;
         this.landing_lst3_dgv.Name = "landing_lst3_dgv";
         this.landing_lst3_dgv.ReadOnly = true;
         this.landing_lst3_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.landing_lst3_dgv.Size = new System.Drawing.Size ( 478 , 110 );
         this.landing_lst3_dgv.TabIndex = 22;
         // The spiral grid is wired to its own RowEnter and Click handlers. Selection here does
         // not pass through the spindle grid's handlers.
         this.landing_lst3_dgv.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler ( this.landing_lst3_dgv_RowEnter );
         this.landing_lst3_dgv.Click += new System.EventHandler ( this.landing_lst3_dgv_Click );
         // 
         // landing_dir2_lbl
         // 
         this.landing_dir2_lbl.AutoSize = true;
         this.landing_dir2_lbl.Location = new System.Drawing.Point ( 240 , 125 );
         this.landing_dir2_lbl.Name = "landing_dir2_lbl";
         this.landing_dir2_lbl.Size = new System.Drawing.Size ( 40 , 13 );
         this.landing_dir2_lbl.TabIndex = 13;
         this.landing_dir2_lbl.Text = "Winkel";
         // 
         // landing_angle2_lbl
         // 
         this.landing_angle2_lbl.AutoSize = true;
         this.landing_angle2_lbl.Location = new System.Drawing.Point ( 3 , 125 );
         this.landing_angle2_lbl.Name = "landing_angle2_lbl";
         this.landing_angle2_lbl.Size = new System.Drawing.Size ( 46 , 13 );
         this.landing_angle2_lbl.TabIndex = 12;
         this.landing_angle2_lbl.Text = "Start bei";
         // 
         // landing_angle2_tb
         // 
         this.landing_angle2_tb.Location = new System.Drawing.Point ( 75 , 122 );
         this.landing_angle2_tb.Name = "landing_angle2_tb";
         this.landing_angle2_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.landing_angle2_tb.TabIndex = 7;
         this.landing_angle2_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.landing_angle2_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.landing_angle2_tb_Validating );
         // 
         // landing_dir2_tb
         // 
         this.landing_dir2_tb.Location = new System.Drawing.Point ( 312 , 122 );
         this.landing_dir2_tb.Name = "landing_dir2_tb";
         this.landing_dir2_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.landing_dir2_tb.TabIndex = 8;
         this.landing_dir2_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.landing_dir2_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.landing_dir2_tb_Validating );
         // 
         // landing_minus2_btn
         // 
         this.landing_minus2_btn.Location = new System.Drawing.Point ( 84 , 147 );
         this.landing_minus2_btn.Name = "landing_minus2_btn";
         this.landing_minus2_btn.Size = new System.Drawing.Size ( 37 , 23 );
         this.landing_minus2_btn.TabIndex = 9;
         this.landing_minus2_btn.Text = "-";
         this.landing_minus2_btn.Click += new System.EventHandler ( this.landing_minus2_btn_Click );
         // 
         // landing_plus2_btn
         // 
         this.landing_plus2_btn.Location = new System.Drawing.Point ( 127 , 147 );
         this.landing_plus2_btn.Name = "landing_plus2_btn";
         this.landing_plus2_btn.Size = new System.Drawing.Size ( 37 , 23 );
         this.landing_plus2_btn.TabIndex = 10;
         this.landing_plus2_btn.Text = "+";
         this.landing_plus2_btn.Click += new System.EventHandler ( this.landing_plus2_btn_Click );
         // 
         // height5_lbl
         // 
         this.height5_lbl.AutoSize = true;
         this.height5_lbl.Location = new System.Drawing.Point ( 180 , 153 );
         this.height5_lbl.Name = "height5_lbl";
         this.height5_lbl.Size = new System.Drawing.Size ( 28 , 13 );
         this.height5_lbl.TabIndex = 11;
         this.height5_lbl.Text = "XXX";
         // 
         // main_platform_panel
         // 
         this.main_platform_panel.Controls.Add ( this.gb24 );
         this.main_platform_panel.Controls.Add ( this.gb20 );
         this.main_platform_panel.Location = new System.Drawing.Point ( 3081 , 3 );
         this.main_platform_panel.Name = "main_platform_panel";
         // gb20 covers y 0 to 126 and gb24 covers y 132 to 432, which leaves 5 spare pixels below
         // in this 437-pixel-tall panel.
         this.main_platform_panel.Size = new System.Drawing.Size ( 502 , 437 );
         this.main_platform_panel.TabIndex = 6;
         // 
         // gb24
         // 
         this.gb24.Controls.Add ( this.gb28 );
         this.gb24.Controls.Add ( this.dir4_lbl );
         this.gb24.Controls.Add ( this.width4_lbl );
         this.gb24.Controls.Add ( this.depth4_lbl );
         this.gb24.Controls.Add ( this.dir4_tb );
         this.gb24.Controls.Add ( this.width4_tb );
         this.gb24.Controls.Add ( this.depth4_tb );
         this.gb24.Controls.Add ( this.gb26 );
         this.gb24.Controls.Add ( this.gb27 );
         this.gb24.Location = new System.Drawing.Point ( 0 , 132 );
         this.gb24.Name = "gb24";
         this.gb24.Size = new System.Drawing.Size ( 502 , 300 );
         this.gb24.TabIndex = 6;
         this.gb24.TabStop = false;
         this.gb24.Text = "Abmasze";
         // 
         // gb28
         // 
         this.gb28.Controls.Add ( this.is_stairwell_chk );
         this.gb28.Controls.Add ( this.stairwell_txt2_lbl );
         this.gb28.Controls.Add ( this.stairwell_tb );
         this.gb28.Controls.Add ( this.is_lin2_radio );
         this.gb28.Controls.Add ( this.is_arch2_radio );
         this.gb28.Location = new System.Drawing.Point ( 9 , 215 );
         this.gb28.Name = "gb28";
         this.gb28.Size = new System.Drawing.Size ( 480 , 76 );
         this.gb28.TabIndex = 0;
         this.gb28.TabStop = false;
         this.gb28.Text = "Treppenauge";
         // 
         // is_stairwell_chk
         // 
         this.is_stairwell_chk.AutoSize = true;
         this.is_stairwell_chk.Location = new System.Drawing.Point ( 20 , 20 );
         this.is_stairwell_chk.Name = "is_stairwell_chk";
         this.is_stairwell_chk.Size = new System.Drawing.Size ( 15 , 14 );
         this.is_stairwell_chk.TabIndex = 0;
         this.is_stairwell_chk.UseVisualStyleBackColor = true;
         this.is_stairwell_chk.CheckedChanged += new System.EventHandler ( this.is_stairwell_chk_CheckedChanged );
         // 
         // stairwell_txt2_lbl
         // 
         this.stairwell_txt2_lbl.AutoSize = true;
         this.stairwell_txt2_lbl.Location = new System.Drawing.Point ( 20 , 46 );
         this.stairwell_txt2_lbl.Name = "stairwell_txt2_lbl";
         this.stairwell_txt2_lbl.Size = new System.Drawing.Size ( 40 , 13 );
         this.stairwell_txt2_lbl.TabIndex = 1;
         this.stairwell_txt2_lbl.Text = "Radius";
         // 
         // stairwell_tb
         // 
         this.stairwell_tb.Location = new System.Drawing.Point ( 123 , 43 );
         this.stairwell_tb.Name = "stairwell_tb";
         this.stairwell_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.stairwell_tb.TabIndex = 2;
         this.stairwell_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.stairwell_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.stairwell_tb_Validating );
         // 
         // is_lin2_radio
         // 
         this.is_lin2_radio.Location = new System.Drawing.Point ( 123 , 20 );
         this.is_lin2_radio.Name = "is_lin2_radio";
         this.is_lin2_radio.Size = new System.Drawing.Size ( 100 , 17 );
         this.is_lin2_radio.TabIndex = 3;
         this.is_lin2_radio.Text = "Gerade";
         this.is_lin2_radio.Click += new System.EventHandler ( this.is_lin2_radio_Click );
         // 
         // is_arch2_radio
         // 
         this.is_arch2_radio.Location = new System.Drawing.Point ( 226 , 20 );
         this.is_arch2_radio.Name = "is_arch2_radio";
         this.is_arch2_radio.Size = new System.Drawing.Size ( 100 , 17 );
         this.is_arch2_radio.TabIndex = 4;
         this.is_arch2_radio.Text = "Gekruemmt";
         this.is_arch2_radio.Click += new System.EventHandler ( this.is_arch2_radio_Click );
         // 
         // dir4_lbl
         // 
         this.dir4_lbl.AutoSize = true;
         // The captions at x=19 match text boxes at x=116 on rows at about y 20, 46 and 74 for
         // Winkel, Breite and Tiefe.
         this.dir4_lbl.Location = new System.Drawing.Point ( 19 , 25 );
         this.dir4_lbl.Name = "dir4_lbl";
         this.dir4_lbl.Size = new System.Drawing.Size ( 40 , 13 );
         this.dir4_lbl.TabIndex = 1;
         this.dir4_lbl.Text = "Winkel";
         // 
         // width4_lbl
         // 
         this.width4_lbl.AutoSize = true;
         this.width4_lbl.Location = new System.Drawing.Point ( 19 , 49 );
         this.width4_lbl.Name = "width4_lbl";
         this.width4_lbl.Size = new System.Drawing.Size ( 34 , 13 );
         this.width4_lbl.TabIndex = 2;
         this.width4_lbl.Text = "Breite";
         // 
         // depth4_lbl
         // 
         this.depth4_lbl.AutoSize = true;
         this.depth4_lbl.Location = new System.Drawing.Point ( 19 , 77 );
         this.depth4_lbl.Name = "depth4_lbl";
         this.depth4_lbl.Size = new System.Drawing.Size ( 31 , 13 );
         this.depth4_lbl.TabIndex = 3;
         this.depth4_lbl.Text = "Tiefe";
         // 
         // dir4_tb
         // 
         this.dir4_tb.Location = new System.Drawing.Point ( 116 , 20 );
         this.dir4_tb.Name = "dir4_tb";
         this.dir4_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.dir4_tb.TabIndex = 4;
         this.dir4_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // Each of the three dimension boxes validates through its own Validating handler and can
         // cancel to keep focus on bad input.
         this.dir4_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.dir4_tb_Validating );
         // 
         // width4_tb
         // 
         this.width4_tb.Location = new System.Drawing.Point ( 116 , 46 );
         this.width4_tb.Name = "width4_tb";
         this.width4_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.width4_tb.TabIndex = 5;
         this.width4_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.width4_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.width4_tb_Validating );
         // 
         // depth4_tb
         // 
         this.depth4_tb.Location = new System.Drawing.Point ( 116 , 74 );
         this.depth4_tb.Name = "depth4_tb";
         this.depth4_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.depth4_tb.TabIndex = 6;
         this.depth4_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.depth4_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.depth4_tb_Validating );
         // 
         // gb26
         // 
         this.gb26.Controls.Add ( this.thick_lbl );
         this.gb26.Controls.Add ( this.dx_depart_lbl );
         this.gb26.Controls.Add ( this.dx_arrive_lbl );
         this.gb26.Controls.Add ( this.thick_tb );
         this.gb26.Controls.Add ( this.dx_depart_tb );
         this.gb26.Controls.Add ( this.dx_arrive_tb );
         this.gb26.Location = new System.Drawing.Point ( 9 , 103 );
         this.gb26.Name = "gb26";
         this.gb26.Size = new System.Drawing.Size ( 237 , 106 );
         this.gb26.TabIndex = 7;
         this.gb26.TabStop = false;
         this.gb26.Text = "Gesamt";
         // 
         // thick_lbl
         // 
         this.thick_lbl.AutoSize = true;
         this.thick_lbl.Location = new System.Drawing.Point ( 20 , 21 );
         this.thick_lbl.Name = "thick_lbl";
         this.thick_lbl.Size = new System.Drawing.Size ( 35 , 13 );
         this.thick_lbl.TabIndex = 0;
         this.thick_lbl.Text = "Dicke";
         // 
         // dx_depart_lbl
         // 
         this.dx_depart_lbl.AutoSize = true;
         this.dx_depart_lbl.Location = new System.Drawing.Point ( 20 , 48 );
         this.dx_depart_lbl.Name = "dx_depart_lbl";
         this.dx_depart_lbl.Size = new System.Drawing.Size ( 48 , 13 );
         this.dx_depart_lbl.TabIndex = 1;
         // The Einstand caption belongs to the dx_depart_tb row and Einstand Austritt to the
         // dx_arrive_tb row. The longer caption's 83-pixel snapshot width still ends before the
         // boxes at x=123.
         this.dx_depart_lbl.Text = "Einstand";
         // 
         // dx_arrive_lbl
         // 
         this.dx_arrive_lbl.AutoSize = true;
         this.dx_arrive_lbl.Location = new System.Drawing.Point ( 20 , 75 );
         this.dx_arrive_lbl.Name = "dx_arrive_lbl";
         this.dx_arrive_lbl.Size = new System.Drawing.Size ( 83 , 13 );
         this.dx_arrive_lbl.TabIndex = 2;
         this.dx_arrive_lbl.Text = "Einstand Austritt";
         // 
         // thick_tb
         // 
         this.thick_tb.Location = new System.Drawing.Point ( 123 , 20 );
         this.thick_tb.Name = "thick_tb";
         this.thick_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.thick_tb.TabIndex = 3;
         this.thick_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.thick_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.thick_tb_Validating );
         // 
         // dx_depart_tb
         // 
         this.dx_depart_tb.Location = new System.Drawing.Point ( 123 , 46 );
         this.dx_depart_tb.Name = "dx_depart_tb";
         this.dx_depart_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.dx_depart_tb.TabIndex = 4;
         this.dx_depart_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.dx_depart_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.dx_depart_tb_Validating );
         // 
         // dx_arrive_tb
         // 
         this.dx_arrive_tb.Location = new System.Drawing.Point ( 123 , 72 );
         this.dx_arrive_tb.Name = "dx_arrive_tb";
         this.dx_arrive_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.dx_arrive_tb.TabIndex = 5;
         this.dx_arrive_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.dx_arrive_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.dx_arrive_tb_Validating );
         // 
         // gb27
         // 
         this.gb27.Controls.Add ( this.floor_lbl );
         this.gb27.Controls.Add ( this.ceil_lbl );
         this.gb27.Controls.Add ( this.wall_lbl );
         this.gb27.Controls.Add ( this.floor_tb );
         this.gb27.Controls.Add ( this.ceil_tb );
         this.gb27.Controls.Add ( this.wall_tb );
         this.gb27.Location = new System.Drawing.Point ( 252 , 103 );
         this.gb27.Name = "gb27";
         this.gb27.Size = new System.Drawing.Size ( 237 , 106 );
         this.gb27.TabIndex = 8;
         this.gb27.TabStop = false;
         this.gb27.Text = "Aufbau";
         // 
         // floor_lbl
         // 
         this.floor_lbl.AutoSize = true;
         this.floor_lbl.Location = new System.Drawing.Point ( 20 , 23 );
         this.floor_lbl.Name = "floor_lbl";
         this.floor_lbl.Size = new System.Drawing.Size ( 59 , 13 );
         this.floor_lbl.TabIndex = 0;
         this.floor_lbl.Text = "Fussboden";
         // 
         // ceil_lbl
         // 
         this.ceil_lbl.AutoSize = true;
         this.ceil_lbl.Location = new System.Drawing.Point ( 20 , 49 );
         this.ceil_lbl.Name = "ceil_lbl";
         this.ceil_lbl.Size = new System.Drawing.Size ( 39 , 13 );
         this.ceil_lbl.TabIndex = 1;
         this.ceil_lbl.Text = "Decke";
         // 
         // wall_lbl
         // 
         this.wall_lbl.AutoSize = true;
         this.wall_lbl.Location = new System.Drawing.Point ( 20 , 75 );
         this.wall_lbl.Name = "wall_lbl";
         this.wall_lbl.Size = new System.Drawing.Size ( 36 , 13 );
         this.wall_lbl.TabIndex = 2;
         this.wall_lbl.Text = "Wand";
         // 
         // floor_tb
         // 
         this.floor_tb.Location = new System.Drawing.Point ( 123 , 20 );
         this.floor_tb.Name = "floor_tb";
         this.floor_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.floor_tb.TabIndex = 3;
         this.floor_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.floor_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.floor_tb_Validating );
         // 
         // ceil_tb
         // 
         this.ceil_tb.Location = new System.Drawing.Point ( 123 , 46 );
         this.ceil_tb.Name = "ceil_tb";
         this.ceil_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.ceil_tb.TabIndex = 4;
         this.ceil_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.ceil_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.ceil_tb_Validating );
         // 
         // wall_tb
         // 
         this.wall_tb.Location = new System.Drawing.Point ( 123 , 72 );
         this.wall_tb.Name = "wall_tb";
         this.wall_tb.Size = new System.Drawing.Size ( 100 , 20 );
         this.wall_tb.TabIndex = 5;
         this.wall_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.wall_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.wall_tb_Validating );
         // 
         // gb20
         // 
         this.gb20.Controls.Add ( this.label3 );
         this.gb20.Controls.Add ( this.panel10 );
         this.gb20.Controls.Add ( this.label2 );
         this.gb20.Controls.Add ( this.panel9 );
         this.gb20.Controls.Add ( this.sym_input_radio );
         this.gb20.Controls.Add ( this.sym_spiral_2_radio );
         this.gb20.Controls.Add ( this.sym_spindle_2_radio );
         this.gb20.Controls.Add ( this.sym_p2_2_radio );
         this.gb20.Controls.Add ( this.sym_p4_2_radio );
         this.gb20.Controls.Add ( this.sym_lin_2_radio );
         this.gb20.Location = new System.Drawing.Point ( 0 , 0 );
         this.gb20.Name = "gb20";
         this.gb20.Size = new System.Drawing.Size ( 502 , 126 );
         this.gb20.TabIndex = 5;
         this.gb20.TabStop = false;
         this.gb20.Text = "Art";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point ( 19 , 104 );
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size ( 39 , 13 );
         this.label3.TabIndex = 31;
         this.label3.Text = "Austritt";
         // 
         // panel10
         // 
         this.panel10.Controls.Add ( this.arr_wall_radio );
         this.panel10.Controls.Add ( this.arr_landing_radio );
         this.panel10.Controls.Add ( this.arr_platform_radio );
         this.panel10.Location = new System.Drawing.Point ( 80 , 99 );
         this.panel10.Name = "panel10";
         this.panel10.Size = new System.Drawing.Size ( 414 , 23 );
         this.panel10.TabIndex = 30;
         // 
         // arr_wall_radio
         // 
         this.arr_wall_radio.AutoSize = true;
         this.arr_wall_radio.Location = new System.Drawing.Point ( 3 , 3 );
         this.arr_wall_radio.Name = "arr_wall_radio";
         this.arr_wall_radio.Size = new System.Drawing.Size ( 74 , 17 );
         this.arr_wall_radio.TabIndex = 25;
         this.arr_wall_radio.TabStop = true;
         this.arr_wall_radio.Text = "Baukörper";
         this.arr_wall_radio.UseVisualStyleBackColor = true;
         this.arr_wall_radio.Click += new System.EventHandler ( this.arr_wall_radio_Click );
         // 
         // arr_landing_radio
         // 
         this.arr_landing_radio.AutoSize = true;
         // Zwischenpodest is added second but sits rightmost at x=292. Its TabIndex 27 puts it
         // after Geschossdecke (26, x=141), so Tab follows screen position rather than add order.
         this.arr_landing_radio.Location = new System.Drawing.Point ( 292 , 3 );
         this.arr_landing_radio.Name = "arr_landing_radio";
         this.arr_landing_radio.Size = new System.Drawing.Size ( 103 , 17 );
         this.arr_landing_radio.TabIndex = 27;
         this.arr_landing_radio.TabStop = true;
         this.arr_landing_radio.Text = "Zwischenpodest";
         this.arr_landing_radio.UseVisualStyleBackColor = true;
         this.arr_landing_radio.Click += new System.EventHandler ( this.arr_landing_radio_Click );
         // 
         // arr_platform_radio
         // 
         this.arr_platform_radio.AutoSize = true;
         this.arr_platform_radio.Location = new System.Drawing.Point ( 141 , 3 );
         this.arr_platform_radio.Name = "arr_platform_radio";
         this.arr_platform_radio.Size = new System.Drawing.Size ( 102 , 17 );
         this.arr_platform_radio.TabIndex = 26;
         this.arr_platform_radio.TabStop = true;
         this.arr_platform_radio.Text = "Geschossdecke";
         this.arr_platform_radio.UseVisualStyleBackColor = true;
         this.arr_platform_radio.Click += new System.EventHandler ( this.arr_platform_radio_Click );
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point ( 19 , 75 );
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size ( 34 , 13 );
         this.label2.TabIndex = 29;
         this.label2.Text = "Antritt";
         // 
         // panel9
         // 
         this.panel9.Controls.Add ( this.is_wall2_radio );
         this.panel9.Controls.Add ( this.is_landing2_radio );
         this.panel9.Controls.Add ( this.is_platform2_radio );
         this.panel9.Location = new System.Drawing.Point ( 80 , 70 );
         this.panel9.Name = "panel9";
         this.panel9.Size = new System.Drawing.Size ( 414 , 23 );
         this.panel9.TabIndex = 28;
         // 
         // is_wall2_radio
         // 
         this.is_wall2_radio.AutoSize = true;
         this.is_wall2_radio.Location = new System.Drawing.Point ( 3 , 3 );
         this.is_wall2_radio.Name = "is_wall2_radio";
         this.is_wall2_radio.Size = new System.Drawing.Size ( 74 , 17 );
         this.is_wall2_radio.TabIndex = 25;
         this.is_wall2_radio.TabStop = true;
         this.is_wall2_radio.Text = "Baukörper";
         this.is_wall2_radio.UseVisualStyleBackColor = true;
         this.is_wall2_radio.Click += new System.EventHandler ( this.is_wall2_radio_Click );
         // 
         // is_landing2_radio
         // 
         this.is_landing2_radio.AutoSize = true;
         this.is_landing2_radio.Location = new System.Drawing.Point ( 292 , 3 );
         this.is_landing2_radio.Name = "is_landing2_radio";
         this.is_landing2_radio.Size = new System.Drawing.Size ( 103 , 17 );
         this.is_landing2_radio.TabIndex = 27;
         this.is_landing2_radio.TabStop = true;
         this.is_landing2_radio.Text = "Zwischenpodest";
         this.is_landing2_radio.UseVisualStyleBackColor = true;
         this.is_landing2_radio.Click += new System.EventHandler ( this.is_landing2_radio_Click );
         // 
         // is_platform2_radio
         // 
         this.is_platform2_radio.AutoSize = true;
         this.is_platform2_radio.Location = new System.Drawing.Point ( 141 , 3 );
         this.is_platform2_radio.Name = "is_platform2_radio";
         this.is_platform2_radio.Size = new System.Drawing.Size ( 102 , 17 );
         this.is_platform2_radio.TabIndex = 26;
         this.is_platform2_radio.TabStop = true;
         this.is_platform2_radio.Text = "Geschossdecke";
         this.is_platform2_radio.UseVisualStyleBackColor = true;
         this.is_platform2_radio.Click += new System.EventHandler ( this.is_platform2_radio_Click );
         // 
         // sym_input_radio
         // 
         this.sym_input_radio.Appearance = System.Windows.Forms.Appearance.Button;
         this.sym_input_radio.BackgroundImage = global::SolriNia.Properties.Resources.stair_sym_input;
         this.sym_input_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         // The six symbol buttons step 52 pixels apart from x=10 to 270: a 50-pixel width plus the
         // 1-pixel margin on each side. They are the only radios directly in gb20, so exactly one
         // symbol can be selected.
         this.sym_input_radio.Location = new System.Drawing.Point ( 270 , 17 );
         this.sym_input_radio.Margin = new System.Windows.Forms.Padding ( 1 );
         this.sym_input_radio.Name = "sym_input_radio";
         this.sym_input_radio.Size = new System.Drawing.Size ( 50 , 50 );
         this.sym_input_radio.TabIndex = 24;
         this.sym_input_radio.UseVisualStyleBackColor = true;
         this.sym_input_radio.Click += new System.EventHandler ( this.sym_input_radio_Click );
         // 
         // sym_spiral_2_radio
         // 
         this.sym_spiral_2_radio.Appearance = System.Windows.Forms.Appearance.Button;
         this.sym_spiral_2_radio.BackgroundImage = global::SolriNia.Properties.Resources.stair_sym_spiral_r21;
         this.sym_spiral_2_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.sym_spiral_2_radio.Location = new System.Drawing.Point ( 218 , 17 );
         this.sym_spiral_2_radio.Margin = new System.Windows.Forms.Padding ( 1 );
         this.sym_spiral_2_radio.Name = "sym_spiral_2_radio";
         this.sym_spiral_2_radio.Size = new System.Drawing.Size ( 50 , 50 );
         this.sym_spiral_2_radio.TabIndex = 23;
         this.sym_spiral_2_radio.UseVisualStyleBackColor = true;
         this.sym_spiral_2_radio.Click += new System.EventHandler ( this.sym_spiral_2_radio_Click );
         // 
         // sym_spindle_2_radio
         // 
         this.sym_spindle_2_radio.Appearance = System.Windows.Forms.Appearance.Button;
         this.sym_spindle_2_radio.BackgroundImage = global::SolriNia.Properties.Resources.stair_sym_spindle_r21;
         this.sym_spindle_2_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.sym_spindle_2_radio.Location = new System.Drawing.Point ( 166 , 17 );
         this.sym_spindle_2_radio.Margin = new System.Windows.Forms.Padding ( 1 );
         this.sym_spindle_2_radio.Name = "sym_spindle_2_radio";
         this.sym_spindle_2_radio.Size = new System.Drawing.Size ( 50 , 50 );
         // The symbols run lin (18), p4 (19), p2 (20), spindle (21), spiral (23), input (24), so
         // Tab visits them left to right. The gap at 22 has no effect on order.
         this.sym_spindle_2_radio.TabIndex = 21;
         this.sym_spindle_2_radio.UseVisualStyleBackColor = true;
         this.sym_spindle_2_radio.Click += new System.EventHandler ( this.sym_spindle_2_radio_Click );
         // 
         // sym_p2_2_radio
         // 
         this.sym_p2_2_radio.Appearance = System.Windows.Forms.Appearance.Button;
         this.sym_p2_2_radio.BackgroundImage = global::SolriNia.Properties.Resources.stair_sym_p2_r21;
         this.sym_p2_2_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.sym_p2_2_radio.Location = new System.Drawing.Point ( 114 , 17 );
         this.sym_p2_2_radio.Margin = new System.Windows.Forms.Padding ( 1 );
         this.sym_p2_2_radio.Name = "sym_p2_2_radio";
         this.sym_p2_2_radio.Size = new System.Drawing.Size ( 50 , 50 );
         this.sym_p2_2_radio.TabIndex = 20;
         this.sym_p2_2_radio.UseVisualStyleBackColor = true;
         this.sym_p2_2_radio.Click += new System.EventHandler ( this.sym_p2_2_radio_Click );
         // 
         // sym_p4_2_radio
         // 
         this.sym_p4_2_radio.Appearance = System.Windows.Forms.Appearance.Button;
         this.sym_p4_2_radio.BackgroundImage = global::SolriNia.Properties.Resources.stair_sym_p4_r21;
         this.sym_p4_2_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.sym_p4_2_radio.Location = new System.Drawing.Point ( 62 , 17 );
         this.sym_p4_2_radio.Margin = new System.Windows.Forms.Padding ( 1 );
         this.sym_p4_2_radio.Name = "sym_p4_2_radio";
         this.sym_p4_2_radio.Size = new System.Drawing.Size ( 50 , 50 );
         this.sym_p4_2_radio.TabIndex = 19;
         this.sym_p4_2_radio.UseVisualStyleBackColor = true;
         this.sym_p4_2_radio.Click += new System.EventHandler ( this.sym_p4_2_radio_Click );
         // 
         // sym_lin_2_radio
         // 
         this.sym_lin_2_radio.Appearance = System.Windows.Forms.Appearance.Button;
         this.sym_lin_2_radio.BackgroundImage = global::SolriNia.Properties.Resources.stair_sym_lin21;
         this.sym_lin_2_radio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.sym_lin_2_radio.Location = new System.Drawing.Point ( 10 , 17 );
         this.sym_lin_2_radio.Margin = new System.Windows.Forms.Padding ( 1 );
         this.sym_lin_2_radio.Name = "sym_lin_2_radio";
         this.sym_lin_2_radio.Size = new System.Drawing.Size ( 50 , 50 );
         this.sym_lin_2_radio.TabIndex = 18;
         this.sym_lin_2_radio.UseVisualStyleBackColor = true;
         this.sym_lin_2_radio.Click += new System.EventHandler ( this.sym_lin_2_radio_Click );
         // 
         // distort_tab
         // 
         this.distort_tab.BackColor = System.Drawing.Color.Transparent;
         this.distort_tab.Controls.Add ( this.label4 );
         this.distort_tab.Controls.Add ( this.first5_btn );
         this.distort_tab.Controls.Add ( this.prev5_btn );
         this.distort_tab.Controls.Add ( this.next5_btn );
         this.distort_tab.Controls.Add ( this.last5_btn );
         this.distort_tab.Controls.Add ( this.gb41 );
         this.distort_tab.Controls.Add ( this.gb40 );
         this.distort_tab.Location = new System.Drawing.Point ( 4 , 22 );
         this.distort_tab.Name = "distort_tab";
         this.distort_tab.Padding = new System.Windows.Forms.Padding ( 3 );
         this.distort_tab.Size = new System.Drawing.Size ( 521 , 707 );
         this.distort_tab.TabIndex = 2;
         this.distort_tab.Text = "Verziehung";
         this.distort_tab.UseVisualStyleBackColor = true;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point ( 363 , 663 );
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size ( 35 , 13 );
         this.label4.TabIndex = 18;
         this.label4.Text = "label4";
         // 
         // first5_btn
         // 
         this.first5_btn.AutoSize = true;
         this.first5_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_first;
         this.first5_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         // AutoSize on these buttons lets them grow past 37x23 if their content needs more room.
         // The x positions are fixed, so growth could make neighbours overlap.
         this.first5_btn.Location = new System.Drawing.Point ( 192 , 658 );
         this.first5_btn.Name = "first5_btn";
         this.first5_btn.Size = new System.Drawing.Size ( 37 , 23 );
         this.first5_btn.TabIndex = 14;
         this.first5_btn.Click += new System.EventHandler ( this.first5_btn_Click );
         // 
         // prev5_btn
         // 
         this.prev5_btn.AutoSize = true;
         this.prev5_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_prev;
         this.prev5_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.prev5_btn.Location = new System.Drawing.Point ( 235 , 658 );
         this.prev5_btn.Name = "prev5_btn";
         this.prev5_btn.Size = new System.Drawing.Size ( 37 , 23 );
         this.prev5_btn.TabIndex = 15;
         this.prev5_btn.Click += new System.EventHandler ( this.prev5_btn_Click );
         // 
         // next5_btn
         // 
         this.next5_btn.AutoSize = true;
         this.next5_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_next;
         this.next5_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.next5_btn.Location = new System.Drawing.Point ( 277 , 658 );
         this.next5_btn.Name = "next5_btn";
         this.next5_btn.Size = new System.Drawing.Size ( 37 , 23 );
         this.next5_btn.TabIndex = 16;
         this.next5_btn.Click += new System.EventHandler ( this.next5_btn_Click );
         // 
         // last5_btn
         // 
         this.last5_btn.AutoSize = true;
         this.last5_btn.BackgroundImage = global::SolriNia.Properties.Resources.stair_last;
         this.last5_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.last5_btn.Location = new System.Drawing.Point ( 320 , 658 );
         this.last5_btn.Name = "last5_btn";
         this.last5_btn.Size = new System.Drawing.Size ( 37 , 23 );
         this.last5_btn.TabIndex = 17;
         this.last5_btn.Click += new System.EventHandler ( this.last5_btn_Click );
         // 
         // gb41
         // 
         this.gb41.Controls.Add ( this.is_incision_end_chk );
         this.gb41.Controls.Add ( this.incision_end_tb );
         this.gb41.Controls.Add ( this.gb43 );
         this.gb41.Controls.Add ( this.is_2p4_chk );
         this.gb41.Controls.Add ( this.gb42 );
         this.gb41.Controls.Add ( this.is_incision_start_chk );
         this.gb41.Controls.Add ( this.incision_start_tb );
         this.gb41.Location = new System.Drawing.Point ( 16 , 96 );
         this.gb41.Name = "gb41";
         this.gb41.Size = new System.Drawing.Size ( 495 , 269 );
         this.gb41.TabIndex = 13;
         this.gb41.TabStop = false;
         this.gb41.Text = "Stufen einbeziehen";
         // 
         // is_incision_end_chk
         // 
         this.is_incision_end_chk.AutoSize = true;
         // The Austritt check box sits on the bottom row beside incision_end_tb. Its
         // CheckedChanged handler runs for programmatic changes as well as clicks.
         this.is_incision_end_chk.Location = new System.Drawing.Point ( 18 , 242 );
         this.is_incision_end_chk.Name = "is_incision_end_chk";
         this.is_incision_end_chk.Size = new System.Drawing.Size ( 58 , 17 );
         this.is_incision_end_chk.TabIndex = 13;
         this.is_incision_end_chk.Text = "Austritt";
         this.is_incision_end_chk.UseVisualStyleBackColor = true;
         this.is_incision_end_chk.CheckedChanged += new System.EventHandler ( this.is_incision_end_chk_CheckedChanged );
         // 
         // incision_end_tb
         // 
         this.incision_end_tb.Enabled = false;
         this.incision_end_tb.Location = new System.Drawing.Point ( 155 , 240 );
         this.incision_end_tb.Name = "incision_end_tb";
         this.incision_end_tb.Size = new System.Drawing.Size ( 81 , 20 );
         this.incision_end_tb.TabIndex = 14;
         this.incision_end_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.incision_end_tb.Validating += new System.ComponentModel.CancelEventHandler ( this.incision_end_tb_Validating );
         // 
         // gb43
         // 
         this.gb43.Controls.Add ( this.idx1_end_minus_btn );
         this.gb43.Controls.Add ( this.idx1_end_plus_btn );
         this.gb43.Controls.Add ( this.lbl_end2 );
         this.gb43.Controls.Add ( this.idx1_end_nrm_btn );
         this.gb43.Controls.Add ( this.idx1_start_minus_btn );
         this.gb43.Controls.Add ( this.idx1_start_plus_btn );
         this.gb43.Controls.Add ( this.lbl_start2 );
         this.gb43.Controls.Add ( this.idx1_start_nrm_btn );
         this.gb43.Location = new System.Drawing.Point ( 18 , 158 );
         this.gb43.Name = "gb43";
         this.gb43.Size = new System.Drawing.Size ( 471 , 76 );
         this.gb43.TabIndex = 12;
         this.gb43.TabStop = false;
         this.gb43.Text = "2. Bereich";
         // 
         // idx1_end_minus_btn
         // 
         this.idx1_end_minus_btn.BackgroundImage = ( (System.Drawing.Image) ( resources.GetObject ( "idx1_end_minus_btn.BackgroundImage" ) ) );
         this.idx1_end_minus_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.idx1_end_minus_btn.Location = new System.Drawing.Point ( 369 , 38 );
         this.idx1_end_minus_btn.Name = "idx1_end_minus_btn";
         this.idx1_end_minus_btn.Size = new System.Drawing.Size ( 37, 23 );
         this.idx1_end_minus_btn.TabIndex = 23;
         this.idx1_end_minus_btn.UseVisualStyleBackColor = true;
         this.idx1_end_minus_btn.Click += new System.EventHandler ( this.idx1_end_minus_btn_Click );
         // 
         // idx1_end_plus_btn
         // 
         this.idx1_end_plus_btn.BackgroundImage = ( (System.Drawing.Image) ( resources.GetObject ( "idx1_end_plus_btn.BackgroundImage" ) ) );
         this.idx1_end_plus_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         // On the end side the buttons run normal (x 283), plus (326), minus (369), 43 pixels
         // apart. TabIndex 21, 22 and 23 matches that left-to-right order.
         this.idx1_end_plus_btn.Location = new System.Drawing.Point ( 326 , 38 );
         this.idx1_end_plus_btn.Name = "idx1_end_plus_btn";
         this.idx1_end_plus_btn.Size = new System.Drawing.Size ( 37 , 23 );
         this.idx1_end_plus_btn.TabIndex = 22;
         this.idx1_end_plus_btn.UseVisualStyleBackColor = true;
         this.idx1_end_plus_btn.Click += new System.EventHandler ( this.idx1_end_plus_btn_Click );
         // 
         // lbl_end2
         // 
         this.lbl_end2.AutoSize = true;
         this.lbl_end2.Location = new System.Drawing.Point ( 280 , 22 );
         this.lbl_end2.Name = "lbl_end2";
         this.lbl_end2.Size = new System.Drawing.Size ( 32 , 13 );
         this.lbl_end2.TabIndex = 20;
         this.lbl_end2.Text = "Ende";
         // 
         // idx1_end_nrm_btn
         // 
         this.idx1_end_nrm_btn.BackgroundImage = ( (System.Drawing.Image) ( resources.GetObject ( "idx1_end_nrm_btn.BackgroundImage" ) ) );
         this.idx1_end_nrm_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.idx1_end_nrm_btn.Location = new System.Drawing.Point ( 283 , 38 );
         this.idx1_end_nrm_btn.Name = "idx1_end_nrm_btn";
         this.idx1_end_nrm_btn.Size = new System.Drawing.Size ( 37 , 23 );
         this.idx1_end_nrm_btn.TabIndex = 21;
         this.idx1_end_nrm_btn.UseVisualStyleBackColor = true;
         this.idx1_end_nrm_btn.Click += new System.EventHandler ( this.idx1_end_nrm_btn_Click );
         // 
         // idx1_start_minus_btn
         // 
         this.idx1_start_minus_btn.BackgroundImage = ( (System.Drawing.Image) ( resources.GetObject ( "idx1_start_minus_btn.BackgroundImage" ) ) );
         this.idx1_start_minus_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.idx1_start_minus_btn.Location = new System.Drawing.Point ( 122 , 38 );
         this.idx1_start_minus_btn.Name = "idx1_start_minus_btn";
      }
   }
}
