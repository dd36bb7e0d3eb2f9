using System;
using System.Collections.Generic;
using SolriNia.Basics;
using SolriNia.Interfaces;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {
        private void InitializeComponentPart3()
        {
            athModalPopup12.InternalButton.Location = new System.Drawing.Point(3, 0);
            athModalPopup12.InternalButton.Name = "InternalButton";
            athModalPopup12.InternalButton.Size = new System.Drawing.Size(331, 23);
            athModalPopup12.InternalButton.TabIndex = 0;
            athModalPopup12.InternalButton.Tag = "btn_transom_axis";
            athModalPopup12.InternalButton.Text = "Achsen";
            athModalPopup12.InternalButton.UseVisualStyleBackColor = true;
            athModalPopup12.InternalButton.Click += new System.EventHandler(athModalPopup12_InternalButton_Click);
            athModalPopup12.InternalGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            athModalPopup12.InternalGroupBox.Controls.Add(this.gb2);
            athModalPopup12.InternalGroupBox.Controls.Add(this.dgv_dist_lst_axis2);
            athModalPopup12.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            athModalPopup12.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            athModalPopup12.InternalGroupBox.Name = "InternalGroupBox";
            athModalPopup12.InternalGroupBox.Size = new System.Drawing.Size(331, 397);
            athModalPopup12.InternalGroupBox.TabIndex = 1;
            athModalPopup12.InternalGroupBox.TabStop = false;
            athModalPopup12.InternalGroupBox.Visible = false;
            athModalPopup12.Location = new System.Drawing.Point(347, 3);
            athModalPopup12.Name = "athModalPopup12";
            athModalPopup12.Size = new System.Drawing.Size(338, 426);
            athModalPopup12.TabIndex = 1;
            //
            // gb2
            //
            this.gb2.Controls.Add(this.chk_is_ssg4);
            this.gb2.Controls.Add(this.chk_is_differ2);
            this.gb2.Controls.Add(this.lbl_stock5);
            this.gb2.Controls.Add(this.lbl_gap5);
            this.gb2.Controls.Add(this.lbl_depth5);
            this.gb2.Controls.Add(this.lbl_width5);
            this.gb2.Controls.Add(this.tb_stock5);
            this.gb2.Controls.Add(this.tb_gap5);
            this.gb2.Controls.Add(this.tb_depth5);
            this.gb2.Controls.Add(this.tb_width5);
            this.gb2.Location = new System.Drawing.Point(7, 202);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(317, 183);
            this.gb2.TabIndex = 1;
            this.gb2.TabStop = false;
            this.gb2.Tag = "";
            this.gb2.Text = "Abmaße";
            //
            // chk_is_ssg4
            //
            this.chk_is_ssg4.AutoSize = true;
            this.chk_is_ssg4.Location = new System.Drawing.Point(9, 161);
            this.chk_is_ssg4.Name = "chk_is_ssg4";
            this.chk_is_ssg4.Size = new System.Drawing.Size(148, 17);
            this.chk_is_ssg4.TabIndex = 9;
            this.chk_is_ssg4.Text = "Structural Sealant Glazing";
            this.chk_is_ssg4.UseVisualStyleBackColor = true;
            this.chk_is_ssg4.CheckedChanged += new System.EventHandler(this.chk_is_ssg4_CheckedChanged);
            //
            // chk_is_differ2
            //
            this.chk_is_differ2.AutoSize = true;
            this.chk_is_differ2.Location = new System.Drawing.Point(9, 19);
            this.chk_is_differ2.Name = "chk_is_differ2";
            this.chk_is_differ2.Size = new System.Drawing.Size(65, 17);
            this.chk_is_differ2.TabIndex = 0;
            this.chk_is_differ2.Text = "Abmaße";
            this.chk_is_differ2.UseVisualStyleBackColor = true;
            this.chk_is_differ2.CheckedChanged += new System.EventHandler(this.chk_is_differ2_CheckedChanged);
            //
            // lbl_stock5
            //
            this.lbl_stock5.AutoSize = true;
            this.lbl_stock5.Location = new System.Drawing.Point(6, 135);
            this.lbl_stock5.Name = "lbl_stock5";
            this.lbl_stock5.Size = new System.Drawing.Size(59, 13);
            this.lbl_stock5.TabIndex = 7;
            this.lbl_stock5.Tag = "";
            this.lbl_stock5.Text = "Lieferlänge";
            //
            // lbl_gap5
            //
            this.lbl_gap5.AutoSize = true;
            this.lbl_gap5.Location = new System.Drawing.Point(6, 106);
            this.lbl_gap5.Name = "lbl_gap5";
            this.lbl_gap5.Size = new System.Drawing.Size(68, 13);
            this.lbl_gap5.TabIndex = 5;
            this.lbl_gap5.Tag = "";
            this.lbl_gap5.Text = "Glaseinstand";
            //
            // lbl_depth5
            //
            this.lbl_depth5.AutoSize = true;
            this.lbl_depth5.Location = new System.Drawing.Point(6, 77);
            this.lbl_depth5.Name = "lbl_depth5";
            this.lbl_depth5.Size = new System.Drawing.Size(31, 13);
            this.lbl_depth5.TabIndex = 3;
            this.lbl_depth5.Tag = "";
            this.lbl_depth5.Text = "Tiefe";
            //
            // lbl_width5
            //
            this.lbl_width5.AutoSize = true;
            this.lbl_width5.Location = new System.Drawing.Point(6, 48);
            this.lbl_width5.Name = "lbl_width5";
            this.lbl_width5.Size = new System.Drawing.Size(34, 13);
            this.lbl_width5.TabIndex = 1;
            this.lbl_width5.Tag = "";
            this.lbl_width5.Text = "Breite";
            //
            // tb_stock5
            //
            this.tb_stock5.Location = new System.Drawing.Point(186, 132);
            this.tb_stock5.Name = "tb_stock5";
            this.tb_stock5.Size = new System.Drawing.Size(81, 20);
            this.tb_stock5.TabIndex = 8;
            this.tb_stock5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_stock5.Validating += new System.ComponentModel.CancelEventHandler(this.tb_stock5_Validating);
            //
            // tb_gap5
            //
            this.tb_gap5.Location = new System.Drawing.Point(186, 103);
            this.tb_gap5.Name = "tb_gap5";
            this.tb_gap5.Size = new System.Drawing.Size(81, 20);
            this.tb_gap5.TabIndex = 6;
            this.tb_gap5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_gap5.Validating += new System.ComponentModel.CancelEventHandler(this.tb_gap5_Validating);
            //
            // tb_depth5
            //
            this.tb_depth5.Location = new System.Drawing.Point(186, 74);
            this.tb_depth5.Name = "tb_depth5";
            this.tb_depth5.Size = new System.Drawing.Size(81, 20);
            this.tb_depth5.TabIndex = 4;
            this.tb_depth5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_depth5.Validating += new System.ComponentModel.CancelEventHandler(this.tb_depth5_Validating);
            //
            // tb_width5
            //
            this.tb_width5.Location = new System.Drawing.Point(186, 45);
            this.tb_width5.Name = "tb_width5";
            this.tb_width5.Size = new System.Drawing.Size(81, 20);
            this.tb_width5.TabIndex = 2;
            this.tb_width5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_width5.Validating += new System.ComponentModel.CancelEventHandler(this.tb_width5_Validating);
            //
            // dgv_dist_lst_axis2
            //
            this.dgv_dist_lst_axis2.AllowUserToAddRows = false;
            this.dgv_dist_lst_axis2.AllowUserToResizeRows = false;
            this.dgv_dist_lst_axis2.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_dist_lst_axis2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_dist_lst_axis2.ContextMenuStrip = this.context_axis2;
            this.dgv_dist_lst_axis2.Location = new System.Drawing.Point(9, 14);
            this.dgv_dist_lst_axis2.MultiSelect = false;
            this.dgv_dist_lst_axis2.Name = "dgv_dist_lst_axis2";
            this.dgv_dist_lst_axis2.RowHeadersVisible = false;
            this.dgv_dist_lst_axis2.Size = new System.Drawing.Size(311, 182);
            this.dgv_dist_lst_axis2.TabIndex = 0;
            this.dgv_dist_lst_axis2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_dist_lst_axis2_CellEndEdit);
            this.dgv_dist_lst_axis2.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_dist_lst_axis2_CellMouseDoubleClick);
            this.dgv_dist_lst_axis2.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_dist_lst_axis2_RowEnter);
            this.dgv_dist_lst_axis2.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgv_dist_lst_axis2_RowsRemoved);
            //
            // context_axis2
            //
            this.context_axis2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.context_axis2_is_lock,
            this.context_axis2_dist_pick,
            this.context_axis2_axis_rem,
            this.context_axis2_unlock_all});
            this.context_axis2.Name = "context_test";
            this.context_axis2.Size = new System.Drawing.Size(154, 92);
            this.context_axis2.Opening += new System.ComponentModel.CancelEventHandler(this.context_axis2_Opening);
            //
            // context_axis2_is_lock
            //
            this.context_axis2_is_lock.CheckOnClick = true;
            this.context_axis2_is_lock.Name = "context_axis2_is_lock";
            this.context_axis2_is_lock.Size = new System.Drawing.Size(153, 22);
            this.context_axis2_is_lock.Text = "Sperren";
            this.context_axis2_is_lock.Click += new System.EventHandler(this.context_axis2_is_lock_Click);
            //
            // context_axis2_dist_pick
            //
            this.context_axis2_dist_pick.Name = "context_axis2_dist_pick";
            this.context_axis2_dist_pick.Size = new System.Drawing.Size(153, 22);
            this.context_axis2_dist_pick.Text = "Achsmaß <";
            this.context_axis2_dist_pick.Click += new System.EventHandler(this.context_axis2_dist_pick_Click);
            //
            // context_axis2_axis_rem
            //
            this.context_axis2_axis_rem.Name = "context_axis2_axis_rem";
            this.context_axis2_axis_rem.ShowShortcutKeys = false;
            this.context_axis2_axis_rem.Size = new System.Drawing.Size(153, 22);
            this.context_axis2_axis_rem.Text = "Entfernen";
            this.context_axis2_axis_rem.Click += new System.EventHandler(this.context_axis2_axis_rem_Click);
            //
            // context_axis2_unlock_all
            //
            this.context_axis2_unlock_all.Name = "context_axis2_unlock_all";
            this.context_axis2_unlock_all.Size = new System.Drawing.Size(153, 22);
            this.context_axis2_unlock_all.Text = "Alle entsperren";
            this.context_axis2_unlock_all.Click += new System.EventHandler(this.context_axis2_unlock_all_Click);
            //
            // athModalPopup11
            //
            athModalPopup11.AutoSize = true;
            athModalPopup11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            athModalPopup11.BackColor = System.Drawing.Color.Transparent;
            athModalPopup11.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            athModalPopup11.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            athModalPopup11.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            athModalPopup11.InternalButton.Location = new System.Drawing.Point(3, 0);
            athModalPopup11.InternalButton.Name = "InternalButton";
            athModalPopup11.InternalButton.Size = new System.Drawing.Size(331, 23);
            athModalPopup11.InternalButton.TabIndex = 0;
            athModalPopup11.InternalButton.Tag = "btn_transom_dlo";
            athModalPopup11.InternalButton.Text = "Lichte";
            athModalPopup11.InternalButton.UseVisualStyleBackColor = true;
            athModalPopup11.InternalButton.Click += new System.EventHandler(athModalPopup11_InternalButton_Click);
            athModalPopup11.InternalGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            athModalPopup11.InternalGroupBox.Controls.Add(this.dgv_dist_lst_dlo2);
            athModalPopup11.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            athModalPopup11.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            athModalPopup11.InternalGroupBox.Name = "InternalGroupBox";
            athModalPopup11.InternalGroupBox.Size = new System.Drawing.Size(331, 205);
            athModalPopup11.InternalGroupBox.TabIndex = 1;
            athModalPopup11.InternalGroupBox.TabStop = false;
            athModalPopup11.InternalGroupBox.Visible = false;
            athModalPopup11.Location = new System.Drawing.Point(691, 3);
            athModalPopup11.Name = "athModalPopup11";
            athModalPopup11.Size = new System.Drawing.Size(338, 234);
            athModalPopup11.TabIndex = 2;
            //
            // dgv_dist_lst_dlo2
            //
            this.dgv_dist_lst_dlo2.AllowUserToAddRows = false;
            this.dgv_dist_lst_dlo2.AllowUserToResizeRows = false;
            this.dgv_dist_lst_dlo2.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_dist_lst_dlo2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_dist_lst_dlo2.ContextMenuStrip = this.context_dlo2;
            this.dgv_dist_lst_dlo2.Location = new System.Drawing.Point(10, 11);
            this.dgv_dist_lst_dlo2.MultiSelect = false;
            this.dgv_dist_lst_dlo2.Name = "dgv_dist_lst_dlo2";
            this.dgv_dist_lst_dlo2.RowHeadersVisible = false;
            this.dgv_dist_lst_dlo2.Size = new System.Drawing.Size(311, 182);
            this.dgv_dist_lst_dlo2.TabIndex = 0;
            this.dgv_dist_lst_dlo2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_dist_lst_dlo2_CellEndEdit);
            this.dgv_dist_lst_dlo2.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_dist_lst_dlo2_CellMouseDoubleClick);
            this.dgv_dist_lst_dlo2.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_dist_lst_dlo2_RowEnter);
            //
            // context_dlo2
            //
            this.context_dlo2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.context_dlo2_is_lock,
            this.context_dlo2_dist_pick,
            this.context_dlo2_axis_add,
            this.context_dlo2_equal_all,
            this.context_dlo2_unlock_all});
            this.context_dlo2.Name = "context_dlo";
            this.context_dlo2.Size = new System.Drawing.Size(167, 114);
            this.context_dlo2.Opening += new System.ComponentModel.CancelEventHandler(this.context_dlo2_Opening);
            //
            // context_dlo2_is_lock
            //
            this.context_dlo2_is_lock.CheckOnClick = true;
            this.context_dlo2_is_lock.Name = "context_dlo2_is_lock";
            this.context_dlo2_is_lock.Size = new System.Drawing.Size(166, 22);
            this.context_dlo2_is_lock.Text = "Sperren";
            this.context_dlo2_is_lock.Click += new System.EventHandler(this.context_dlo2_is_lock_Click);
            //
            // context_dlo2_dist_pick
            //
            this.context_dlo2_dist_pick.Name = "context_dlo2_dist_pick";
            this.context_dlo2_dist_pick.Size = new System.Drawing.Size(166, 22);
            this.context_dlo2_dist_pick.Text = "Lichte <";
            this.context_dlo2_dist_pick.Click += new System.EventHandler(this.context_dlo2_dist_pick_Click);
            //
            // context_dlo2_axis_add
            //
            this.context_dlo2_axis_add.Name = "context_dlo2_axis_add";
            this.context_dlo2_axis_add.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.context_dlo2_axis_add.ShowShortcutKeys = false;
            this.context_dlo2_axis_add.Size = new System.Drawing.Size(166, 22);
            this.context_dlo2_axis_add.Text = "Riegel mittig hinzu";
            this.context_dlo2_axis_add.Click += new System.EventHandler(this.context_dlo2_axis_add_Click);
            //
            // context_dlo2_equal_all
            //
            this.context_dlo2_equal_all.Name = "context_dlo2_equal_all";
            this.context_dlo2_equal_all.Size = new System.Drawing.Size(166, 22);
            this.context_dlo2_equal_all.Text = "Alle gleich";
            this.context_dlo2_equal_all.Click += new System.EventHandler(this.context_dlo2_equal_all_Click);
            //
            // context_dlo2_unlock_all
            //
            this.context_dlo2_unlock_all.Name = "context_dlo2_unlock_all";
            this.context_dlo2_unlock_all.Size = new System.Drawing.Size(166, 22);
            this.context_dlo2_unlock_all.Text = "Alle entsperren";
            this.context_dlo2_unlock_all.Click += new System.EventHandler(this.context_dlo2_unlock_all_Click);
            //
            // athModalPopup10
            //
            athModalPopup10.AutoSize = true;
            athModalPopup10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            athModalPopup10.BackColor = System.Drawing.Color.Transparent;
            athModalPopup10.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            athModalPopup10.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            athModalPopup10.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            athModalPopup10.InternalButton.Location = new System.Drawing.Point(3, 0);
            athModalPopup10.InternalButton.Name = "InternalButton";
            athModalPopup10.InternalButton.Size = new System.Drawing.Size(331, 23);
            athModalPopup10.InternalButton.TabIndex = 0;
            athModalPopup10.InternalButton.Tag = "btn_transom_dist";
            athModalPopup10.InternalButton.Text = "Achsabstand";
            athModalPopup10.InternalButton.UseVisualStyleBackColor = true;
            athModalPopup10.InternalButton.Click += new System.EventHandler(athModalPopup10_InternalButton_Click);
            athModalPopup10.InternalGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            athModalPopup10.InternalGroupBox.Controls.Add(this.dgv_dist_lst_dist2);
            athModalPopup10.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            athModalPopup10.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            athModalPopup10.InternalGroupBox.Name = "InternalGroupBox";
            athModalPopup10.InternalGroupBox.Size = new System.Drawing.Size(331, 205);
            athModalPopup10.InternalGroupBox.TabIndex = 1;
            athModalPopup10.InternalGroupBox.TabStop = false;
            athModalPopup10.InternalGroupBox.Visible = false;
            athModalPopup10.Location = new System.Drawing.Point(691, 243);
            athModalPopup10.Name = "athModalPopup10";
            athModalPopup10.Size = new System.Drawing.Size(338, 234);
            athModalPopup10.TabIndex = 3;
            //
            // dgv_dist_lst_dist2
            //
            this.dgv_dist_lst_dist2.AllowUserToAddRows = false;
            this.dgv_dist_lst_dist2.AllowUserToDeleteRows = false;
            this.dgv_dist_lst_dist2.AllowUserToResizeRows = false;
            this.dgv_dist_lst_dist2.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_dist_lst_dist2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_dist_lst_dist2.ContextMenuStrip = this.context_dist2;
            this.dgv_dist_lst_dist2.Location = new System.Drawing.Point(10, 11);
            this.dgv_dist_lst_dist2.MultiSelect = false;
            this.dgv_dist_lst_dist2.Name = "dgv_dist_lst_dist2";
            this.dgv_dist_lst_dist2.RowHeadersVisible = false;
            this.dgv_dist_lst_dist2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_dist_lst_dist2.Size = new System.Drawing.Size(311, 182);
            this.dgv_dist_lst_dist2.TabIndex = 0;
            this.dgv_dist_lst_dist2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_dist_lst_dist2_CellEndEdit);
            this.dgv_dist_lst_dist2.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_dist_lst_dist2_CellMouseDoubleClick);
            this.dgv_dist_lst_dist2.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_dist_lst_dist2_RowEnter);
            //
            // context_dist2
            //
            this.context_dist2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.context_dist2_is_lock,
            this.context_dist2_dist_pick,
            this.context_dist2_axis_add,
            this.context_dist2_equal_all,
            this.context_dist2_unlock_all});
            this.context_dist2.Name = "context_dist";
            this.context_dist2.Size = new System.Drawing.Size(167, 114);
            this.context_dist2.Opening += new System.ComponentModel.CancelEventHandler(this.context_dist2_Opening);
            //
            // context_dist2_is_lock
            //
            this.context_dist2_is_lock.CheckOnClick = true;
            this.context_dist2_is_lock.Name = "context_dist2_is_lock";
            this.context_dist2_is_lock.Size = new System.Drawing.Size(166, 22);
            this.context_dist2_is_lock.Text = "Sperren";
            this.context_dist2_is_lock.Click += new System.EventHandler(this.context_dist2_is_lock_Click);
            //
            // context_dist2_dist_pick
            //
            this.context_dist2_dist_pick.Name = "context_dist2_dist_pick";
            this.context_dist2_dist_pick.Size = new System.Drawing.Size(166, 22);
            this.context_dist2_dist_pick.Text = "Abstand <";
            this.context_dist2_dist_pick.Click += new System.EventHandler(this.context_dist2_dist_pick_Click);
            //
            // context_dist2_axis_add
            //
            this.context_dist2_axis_add.Name = "context_dist2_axis_add";
            this.context_dist2_axis_add.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.context_dist2_axis_add.ShowShortcutKeys = false;
            this.context_dist2_axis_add.Size = new System.Drawing.Size(166, 22);
            this.context_dist2_axis_add.Text = "Riegel mittig hinzu";
            this.context_dist2_axis_add.Click += new System.EventHandler(this.context_dist2_axis_add_Click);
            //
            // context_dist2_equal_all
            //
            this.context_dist2_equal_all.Name = "context_dist2_equal_all";
            this.context_dist2_equal_all.Size = new System.Drawing.Size(166, 22);
            this.context_dist2_equal_all.Text = "Alle gleich";
            this.context_dist2_equal_all.Click += new System.EventHandler(this.context_dist2_equal_all_Click);
            //
            // context_dist2_unlock_all
            //
            this.context_dist2_unlock_all.Name = "context_dist2_unlock_all";
            this.context_dist2_unlock_all.Size = new System.Drawing.Size(166, 22);
            this.context_dist2_unlock_all.Text = "Alle entsperren";
            this.context_dist2_unlock_all.Click += new System.EventHandler(this.context_dist2_unlock_all_Click);
            //
            // tab_field
            //
            this.tab_field.Controls.Add(this.athFlowLayoutForPopup3);
            this.tab_field.Location = new System.Drawing.Point(4, 22);
            this.tab_field.Name = "tab_field";
            this.tab_field.Padding = new System.Windows.Forms.Padding(3);
            this.tab_field.Size = new System.Drawing.Size(354, 663);
            this.tab_field.TabIndex = 3;
            this.tab_field.Text = "Felder";
            this.tab_field.UseVisualStyleBackColor = true;
            //
            // athFlowLayoutForPopup3
            //
            this.athFlowLayoutForPopup3.Controls.Add(this.athModalPopup_Check5);
            this.athFlowLayoutForPopup3.Controls.Add(this.athModalPopup_Check7);
            this.athFlowLayoutForPopup3.Controls.Add(this.athModalPopup_Check6);
            this.athFlowLayoutForPopup3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.athFlowLayoutForPopup3.Location = new System.Drawing.Point(6, 6);
            this.athFlowLayoutForPopup3.Name = "athFlowLayoutForPopup3";
            this.athFlowLayoutForPopup3.Size = new System.Drawing.Size(950, 608);
            this.athFlowLayoutForPopup3.TabIndex = 0;
            //
            // athModalPopup_Check5
            //
            athModalPopup_Check5.AutoSize = true;
            athModalPopup_Check5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            athModalPopup_Check5.BackColor = System.Drawing.Color.Transparent;
            athModalPopup_Check5.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            athModalPopup_Check5.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            athModalPopup_Check5.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            athModalPopup_Check5.InternalButton.Location = new System.Drawing.Point(24, 0);
            athModalPopup_Check5.InternalButton.Name = "InternalButton";
            athModalPopup_Check5.InternalButton.Size = new System.Drawing.Size(310, 23);
            athModalPopup_Check5.InternalButton.TabIndex = 0;
            athModalPopup_Check5.InternalButton.Tag = "btn_field";
            athModalPopup_Check5.InternalButton.Text = "Einsatz";
            athModalPopup_Check5.InternalButton.UseVisualStyleBackColor = true;
            athModalPopup_Check5.InternalButton.Click += new System.EventHandler(athModalPopup_Check5_InternalButton_Click);
            athModalPopup_Check5.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            athModalPopup_Check5.InternalCheckBox.Name = "InternalCheckBox";
            athModalPopup_Check5.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            athModalPopup_Check5.InternalCheckBox.TabIndex = 2;
            athModalPopup_Check5.InternalCheckBox.Tag = "mode3";
            athModalPopup_Check5.InternalCheckBox.UseVisualStyleBackColor = true;
            athModalPopup_Check5.InternalCheckBox.Click += new System.EventHandler(athModalPopup_Check5_InternalCheckBox_Clicked);
            athModalPopup_Check5.InternalGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.chk_is_extend_full);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.lbl_mullion);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.chk_is_extend);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.btn_rem_group);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.btn_multiple);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.gb_infill);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.lbl_field_msg_field);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.pb_field);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.lbl_transom);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.chk_is_transom_cont);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.btn_rem_field);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.lbl_head);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.lbl_sill);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.chk_is_sill);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.chk_is_head);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.lbl_hor);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.gb_frame);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.tb_ver_field);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.lbl_ver);
            athModalPopup_Check5.InternalGroupBox.Controls.Add(this.tb_hor_field);
            athModalPopup_Check5.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            athModalPopup_Check5.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            athModalPopup_Check5.InternalGroupBox.Name = "InternalGroupBox";
            athModalPopup_Check5.InternalGroupBox.Size = new System.Drawing.Size(331, 380);
            athModalPopup_Check5.InternalGroupBox.TabIndex = 1;
            athModalPopup_Check5.InternalGroupBox.TabStop = false;
            athModalPopup_Check5.InternalGroupBox.Tag = "gb_field1";
            athModalPopup_Check5.InternalGroupBox.Text = "Felder";
            athModalPopup_Check5.InternalGroupBox.Visible = false;
            athModalPopup_Check5.Location = new System.Drawing.Point(3, 3);
            athModalPopup_Check5.Name = "athModalPopup_Check5";
            athModalPopup_Check5.Size = new System.Drawing.Size(338, 409);
            athModalPopup_Check5.TabIndex = 0;
            //
            // chk_is_extend_full
            //
            this.chk_is_extend_full.AutoSize = true;
            this.chk_is_extend_full.Location = new System.Drawing.Point(184, 105);
            this.chk_is_extend_full.Name = "chk_is_extend_full";
            this.chk_is_extend_full.Size = new System.Drawing.Size(15, 14);
            this.chk_is_extend_full.TabIndex = 18;
            this.chk_is_extend_full.UseVisualStyleBackColor = true;
            this.chk_is_extend_full.CheckedChanged += new System.EventHandler(this.chk_is_extend_full_CheckedChanged);
            //
            // lbl_mullion
            //
            this.lbl_mullion.AutoSize = true;
            this.lbl_mullion.Location = new System.Drawing.Point(17, 109);
            this.lbl_mullion.Name = "lbl_mullion";
            this.lbl_mullion.Size = new System.Drawing.Size(58, 13);
            this.lbl_mullion.TabIndex = 8;
            this.lbl_mullion.Tag = "";
            this.lbl_mullion.Text = "Türpfosten";
            //
            // chk_is_extend
            //
            this.chk_is_extend.AutoSize = true;
            this.chk_is_extend.Location = new System.Drawing.Point(163, 105);
            this.chk_is_extend.Name = "chk_is_extend";
            this.chk_is_extend.Size = new System.Drawing.Size(15, 14);
            this.chk_is_extend.TabIndex = 9;
            this.chk_is_extend.UseVisualStyleBackColor = true;
            this.chk_is_extend.CheckedChanged += new System.EventHandler(this.chk_is_extend_CheckedChanged);
            //
            // btn_rem_group
            //
            this.btn_rem_group.Location = new System.Drawing.Point(222, 321);
            this.btn_rem_group.Name = "btn_rem_group";
            this.btn_rem_group.Size = new System.Drawing.Size(100, 23);
            this.btn_rem_group.TabIndex = 16;
            this.btn_rem_group.Tag = "";
            this.btn_rem_group.Text = "Alle rücksetzen";
            this.btn_rem_group.UseVisualStyleBackColor = true;
            this.btn_rem_group.Click += new System.EventHandler(this.btn_rem_group_Click);
            //
            // btn_multiple
            //
            this.btn_multiple.Location = new System.Drawing.Point(6, 321);
            this.btn_multiple.Name = "btn_multiple";
            this.btn_multiple.Size = new System.Drawing.Size(100, 23);
            this.btn_multiple.TabIndex = 14;
            this.btn_multiple.Tag = "";
            this.btn_multiple.Text = "mehrfach ...";
            this.btn_multiple.UseVisualStyleBackColor = true;
            this.btn_multiple.Click += new System.EventHandler(this.btn_multiple_Click);
            //
            // gb_infill
            //
            this.gb_infill.Controls.Add(this.dp_infill_img);
            this.gb_infill.Controls.Add(this.lbl_infill_label);
            this.gb_infill.Controls.Add(this.cb_infill_txt);
            this.gb_infill.Controls.Add(this.chk_is_infill);
            this.gb_infill.Location = new System.Drawing.Point(6, 155);
            this.gb_infill.Name = "gb_infill";
            this.gb_infill.Size = new System.Drawing.Size(316, 77);
            this.gb_infill.TabIndex = 12;
            this.gb_infill.TabStop = false;
            this.gb_infill.Tag = "";
            this.gb_infill.Text = "Füllung";
            //
            // dp_infill_img
            //
            this.dp_infill_img.BackColor = System.Drawing.SystemColors.Control;
            this.dp_infill_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.dp_infill_img.Location = new System.Drawing.Point(157, 32);
            this.dp_infill_img.Name = "dp_infill_img";
            this.dp_infill_img.Size = new System.Drawing.Size(153, 39);
            this.dp_infill_img.TabIndex = 4;
            this.dp_infill_img.TabStop = false;
            //
            // lbl_infill_label
            //
            this.lbl_infill_label.Location = new System.Drawing.Point(154, 16);
            this.lbl_infill_label.Name = "lbl_infill_label";
            this.lbl_infill_label.Size = new System.Drawing.Size(156, 13);
            this.lbl_infill_label.TabIndex = 3;
            this.lbl_infill_label.Text = "XXX";
            //
            // cb_infill_txt
            //
            this.cb_infill_txt.FormattingEnabled = true;
            this.cb_infill_txt.Location = new System.Drawing.Point(32, 22);
            this.cb_infill_txt.Name = "cb_infill_txt";
            this.cb_infill_txt.Size = new System.Drawing.Size(110, 21);
            this.cb_infill_txt.TabIndex = 2;
            this.cb_infill_txt.SelectedIndexChanged += new System.EventHandler(this.cb_infill_txt_SelectedIndexChanged);
            this.cb_infill_txt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cb_infill_txt_KeyUp);
            this.cb_infill_txt.Validating += new System.ComponentModel.CancelEventHandler(this.cb_infill_txt_Validating);
            //
            // chk_is_infill
            //
            this.chk_is_infill.AutoSize = true;
            this.chk_is_infill.Location = new System.Drawing.Point(9, 25);
            this.chk_is_infill.Name = "chk_is_infill";
            this.chk_is_infill.Size = new System.Drawing.Size(15, 14);
            this.chk_is_infill.TabIndex = 0;
            this.chk_is_infill.UseVisualStyleBackColor = true;
            this.chk_is_infill.CheckedChanged += new System.EventHandler(this.chk_is_infill_CheckedChanged);
            //
            // lbl_field_msg_field
            //
            this.lbl_field_msg_field.AutoSize = true;
            this.lbl_field_msg_field.Location = new System.Drawing.Point(37, 352);
            this.lbl_field_msg_field.Name = "lbl_field_msg_field";
            this.lbl_field_msg_field.Size = new System.Drawing.Size(113, 13);
            this.lbl_field_msg_field.TabIndex = 17;
            this.lbl_field_msg_field.Tag = "";
            this.lbl_field_msg_field.Text = "Feld in Ansicht wählen";
            //
            // pb_field
            //
            this.pb_field.BackColor = System.Drawing.Color.Lime;
            this.pb_field.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_field.Location = new System.Drawing.Point(14, 352);
            this.pb_field.Name = "pb_field";
            this.pb_field.Size = new System.Drawing.Size(14, 14);
            this.pb_field.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_field.TabIndex = 6;
            this.pb_field.TabStop = false;
            //
            // lbl_transom
            //
            this.lbl_transom.AutoSize = true;
            this.lbl_transom.Location = new System.Drawing.Point(17, 129);
            this.lbl_transom.Name = "lbl_transom";
            this.lbl_transom.Size = new System.Drawing.Size(102, 13);
            this.lbl_transom.TabIndex = 10;
            this.lbl_transom.Tag = "";
            this.lbl_transom.Text = "Riegel durchlaufend";
            //
            // chk_is_transom_cont
            //
            this.chk_is_transom_cont.AutoSize = true;
            this.chk_is_transom_cont.Location = new System.Drawing.Point(163, 125);
            this.chk_is_transom_cont.Name = "chk_is_transom_cont";
            this.chk_is_transom_cont.Size = new System.Drawing.Size(15, 14);
            this.chk_is_transom_cont.TabIndex = 11;
            this.chk_is_transom_cont.UseVisualStyleBackColor = true;
            this.chk_is_transom_cont.CheckedChanged += new System.EventHandler(this.chk_is_transom_cont_CheckedChanged);
            //
            // btn_rem_field
            //
            this.btn_rem_field.Location = new System.Drawing.Point(114, 321);
            this.btn_rem_field.Name = "btn_rem_field";
            this.btn_rem_field.Size = new System.Drawing.Size(100, 23);
            this.btn_rem_field.TabIndex = 15;
            this.btn_rem_field.Tag = "";
            this.btn_rem_field.Text = "Entfernen";
            this.btn_rem_field.UseVisualStyleBackColor = true;
            this.btn_rem_field.Click += new System.EventHandler(this.btn_rem_field_Click);
            //
            // lbl_head
            //
            this.lbl_head.AutoSize = true;
            this.lbl_head.Location = new System.Drawing.Point(17, 68);
            this.lbl_head.Name = "lbl_head";
            this.lbl_head.Size = new System.Drawing.Size(81, 13);
            this.lbl_head.TabIndex = 4;
            this.lbl_head.Tag = "";
            this.lbl_head.Text = "Kopfpunktriegel";
            //
            // lbl_sill
            //
            this.lbl_sill.AutoSize = true;
            this.lbl_sill.Location = new System.Drawing.Point(17, 91);
            this.lbl_sill.Name = "lbl_sill";
            this.lbl_sill.Size = new System.Drawing.Size(81, 13);
            this.lbl_sill.TabIndex = 6;
            this.lbl_sill.Tag = "";
            this.lbl_sill.Text = "Fusspunktriegel";
            //
            // chk_is_sill
            //
            this.chk_is_sill.AutoSize = true;
            this.chk_is_sill.Location = new System.Drawing.Point(163, 87);
            this.chk_is_sill.Name = "chk_is_sill";
            this.chk_is_sill.Size = new System.Drawing.Size(15, 14);
            this.chk_is_sill.TabIndex = 7;
            this.chk_is_sill.UseVisualStyleBackColor = true;
            this.chk_is_sill.CheckedChanged += new System.EventHandler(this.chk_is_sill_CheckedChanged);
            //
            // chk_is_head
            //
            this.chk_is_head.AutoSize = true;
            this.chk_is_head.Location = new System.Drawing.Point(163, 67);
            this.chk_is_head.Name = "chk_is_head";
            this.chk_is_head.Size = new System.Drawing.Size(15, 14);
            this.chk_is_head.TabIndex = 5;
            this.chk_is_head.UseVisualStyleBackColor = true;
            this.chk_is_head.CheckedChanged += new System.EventHandler(this.chk_is_head_CheckedChanged);
            //
            // lbl_hor
            //
            this.lbl_hor.AutoSize = true;
            this.lbl_hor.Location = new System.Drawing.Point(17, 18);
            this.lbl_hor.Name = "lbl_hor";
            this.lbl_hor.Size = new System.Drawing.Size(169, 13);
            this.lbl_hor.TabIndex = 0;
            this.lbl_hor.Tag = "";
            this.lbl_hor.Text = "Horizontal verbinden (nach rechts)";
            //
            // gb_frame
            //
            this.gb_frame.Controls.Add(this.lbl_error);
            this.gb_frame.Controls.Add(this.lbl_frame_label);
            this.gb_frame.Controls.Add(this.btn_frame_edit);
            this.gb_frame.Controls.Add(this.chk_is_frame);
            this.gb_frame.Location = new System.Drawing.Point(6, 238);
            this.gb_frame.Name = "gb_frame";
            this.gb_frame.Size = new System.Drawing.Size(316, 77);
            this.gb_frame.TabIndex = 13;
            this.gb_frame.TabStop = false;
            this.gb_frame.Tag = "";
            this.gb_frame.Text = "Element";
            //
            // lbl_error
            //
            this.lbl_error.AutoSize = true;
            this.lbl_error.Location = new System.Drawing.Point(6, 55);
            this.lbl_error.Name = "lbl_error";
            this.lbl_error.Size = new System.Drawing.Size(44, 13);
            this.lbl_error.TabIndex = 2;
            this.lbl_error.Text = "lbl_error";
            //
            // lbl_frame_label
            //
            this.lbl_frame_label.Location = new System.Drawing.Point(29, 21);
            this.lbl_frame_label.Name = "lbl_frame_label";
            this.lbl_frame_label.Size = new System.Drawing.Size(226, 34);
            this.lbl_frame_label.TabIndex = 1;
            this.lbl_frame_label.Text = "frame_label";
            //
            // btn_frame_edit
            //
            this.btn_frame_edit.Location = new System.Drawing.Point(261, 45);
            this.btn_frame_edit.Name = "btn_frame_edit";
            this.btn_frame_edit.Size = new System.Drawing.Size(50, 23);
            this.btn_frame_edit.TabIndex = 3;
            this.btn_frame_edit.Text = "...";
            this.btn_frame_edit.UseVisualStyleBackColor = true;
            this.btn_frame_edit.Click += new System.EventHandler(this.btn_frame_edit_Click);
            //
            // chk_is_frame
            //
            this.chk_is_frame.AutoSize = true;
            this.chk_is_frame.Location = new System.Drawing.Point(9, 20);
            this.chk_is_frame.Name = "chk_is_frame";
            this.chk_is_frame.Size = new System.Drawing.Size(15, 14);
            this.chk_is_frame.TabIndex = 0;
            this.chk_is_frame.UseVisualStyleBackColor = true;
            this.chk_is_frame.CheckedChanged += new System.EventHandler(this.chk_is_frame_CheckedChanged);
            //
            // tb_ver_field
            //
            this.tb_ver_field.Location = new System.Drawing.Point(216, 41);
            this.tb_ver_field.Name = "tb_ver_field";
            this.tb_ver_field.Size = new System.Drawing.Size(81, 20);
            this.tb_ver_field.TabIndex = 3;
            this.tb_ver_field.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_ver_field.Validating += new System.ComponentModel.CancelEventHandler(this.tb_ver_field_Validating);
            //
            // lbl_ver
            //
            this.lbl_ver.AutoSize = true;
            this.lbl_ver.Location = new System.Drawing.Point(17, 44);
            this.lbl_ver.Name = "lbl_ver";
            this.lbl_ver.Size = new System.Drawing.Size(152, 13);
            this.lbl_ver.TabIndex = 2;
            this.lbl_ver.Tag = "";
            this.lbl_ver.Text = "Vertikal verbinden (nach oben)";
            //
            // tb_hor_field
            //
            this.tb_hor_field.Location = new System.Drawing.Point(216, 15);
            this.tb_hor_field.Name = "tb_hor_field";
            this.tb_hor_field.Size = new System.Drawing.Size(81, 20);
            this.tb_hor_field.TabIndex = 1;
            this.tb_hor_field.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_hor_field.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hor_field_Validating);
            //
            // athModalPopup_Check7
            //
            athModalPopup_Check7.AutoSize = true;
            athModalPopup_Check7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            athModalPopup_Check7.BackColor = System.Drawing.Color.Transparent;
            athModalPopup_Check7.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            athModalPopup_Check7.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            athModalPopup_Check7.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            athModalPopup_Check7.InternalButton.Location = new System.Drawing.Point(24, 0);
            athModalPopup_Check7.InternalButton.Name = "InternalButton";
            athModalPopup_Check7.InternalButton.Size = new System.Drawing.Size(310, 23);
            athModalPopup_Check7.InternalButton.TabIndex = 0;
            athModalPopup_Check7.InternalButton.Tag = "btn_knewall";
            athModalPopup_Check7.InternalButton.Text = "Brüstung";
            athModalPopup_Check7.InternalButton.UseVisualStyleBackColor = true;
            athModalPopup_Check7.InternalButton.Click += new System.EventHandler(athModalPopup_Check7_InternalButton_Click);
            athModalPopup_Check7.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            athModalPopup_Check7.InternalCheckBox.Name = "InternalCheckBox";
            athModalPopup_Check7.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            athModalPopup_Check7.InternalCheckBox.TabIndex = 2;
            athModalPopup_Check7.InternalCheckBox.Tag = "mode3";
            athModalPopup_Check7.InternalCheckBox.UseVisualStyleBackColor = true;
            athModalPopup_Check7.InternalCheckBox.Click += new System.EventHandler(athModalPopup_Check7_InternalCheckBox_Clicked);
            athModalPopup_Check7.InternalGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            athModalPopup_Check7.InternalGroupBox.Controls.Add(this.lbl_field_msg_knewall);
            athModalPopup_Check7.InternalGroupBox.Controls.Add(this.pb_knewall);
            athModalPopup_Check7.InternalGroupBox.Controls.Add(this.btn_rem_knewall);
            athModalPopup_Check7.InternalGroupBox.Controls.Add(this.lbl_hor3);
            athModalPopup_Check7.InternalGroupBox.Controls.Add(this.tb_ver_knewall);
            athModalPopup_Check7.InternalGroupBox.Controls.Add(this.lbl_ver3);
            athModalPopup_Check7.InternalGroupBox.Controls.Add(this.tb_hor_knewall);
            athModalPopup_Check7.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            athModalPopup_Check7.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            athModalPopup_Check7.InternalGroupBox.Name = "InternalGroupBox";
            athModalPopup_Check7.InternalGroupBox.Size = new System.Drawing.Size(331, 116);
            athModalPopup_Check7.InternalGroupBox.TabIndex = 1;
            athModalPopup_Check7.InternalGroupBox.TabStop = false;
            athModalPopup_Check7.InternalGroupBox.Tag = "gb_field3";
            athModalPopup_Check7.InternalGroupBox.Text = "Felder";
            athModalPopup_Check7.InternalGroupBox.Visible = false;
            athModalPopup_Check7.Location = new System.Drawing.Point(3, 418);
            athModalPopup_Check7.Name = "athModalPopup_Check7";
            athModalPopup_Check7.Size = new System.Drawing.Size(338, 145);
            athModalPopup_Check7.TabIndex = 1;
            //
            // lbl_field_msg_knewall
            //
            this.lbl_field_msg_knewall.AutoSize = true;
            this.lbl_field_msg_knewall.Location = new System.Drawing.Point(37, 92);
            this.lbl_field_msg_knewall.Name = "lbl_field_msg_knewall";
            this.lbl_field_msg_knewall.Size = new System.Drawing.Size(113, 13);
            this.lbl_field_msg_knewall.TabIndex = 5;
            this.lbl_field_msg_knewall.Tag = "";
            this.lbl_field_msg_knewall.Text = "Feld in Ansicht wählen";
            //
            // pb_knewall
            //
            this.pb_knewall.BackColor = System.Drawing.Color.Lime;
            this.pb_knewall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_knewall.Location = new System.Drawing.Point(14, 92);
            this.pb_knewall.Name = "pb_knewall";
            this.pb_knewall.Size = new System.Drawing.Size(14, 14);
            this.pb_knewall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_knewall.TabIndex = 1;
            this.pb_knewall.TabStop = false;
            //
            // btn_rem_knewall
            //
            this.btn_rem_knewall.Location = new System.Drawing.Point(216, 66);
            this.btn_rem_knewall.Name = "btn_rem_knewall";
            this.btn_rem_knewall.Size = new System.Drawing.Size(100, 23);
            this.btn_rem_knewall.TabIndex = 4;
            this.btn_rem_knewall.Tag = "";
            this.btn_rem_knewall.Text = "Entfernen";
            this.btn_rem_knewall.UseVisualStyleBackColor = true;
            this.btn_rem_knewall.Click += new System.EventHandler(this.btn_rem_knewall_Click);
            //
            // lbl_hor3
            //
            this.lbl_hor3.AutoSize = true;
            this.lbl_hor3.Location = new System.Drawing.Point(17, 17);
            this.lbl_hor3.Name = "lbl_hor3";
            this.lbl_hor3.Size = new System.Drawing.Size(169, 13);
            this.lbl_hor3.TabIndex = 0;
            this.lbl_hor3.Tag = "";
            this.lbl_hor3.Text = "Horizontal verbinden (nach rechts)";
            //
            // tb_ver_knewall
            //
            this.tb_ver_knewall.Location = new System.Drawing.Point(216, 40);
            this.tb_ver_knewall.Name = "tb_ver_knewall";
            this.tb_ver_knewall.Size = new System.Drawing.Size(81, 20);
            this.tb_ver_knewall.TabIndex = 3;
            this.tb_ver_knewall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_ver_knewall.Validating += new System.ComponentModel.CancelEventHandler(this.tb_ver_knewall_Validating);
            //
            // lbl_ver3
            //
            this.lbl_ver3.AutoSize = true;
            this.lbl_ver3.Location = new System.Drawing.Point(17, 43);
            this.lbl_ver3.Name = "lbl_ver3";
            this.lbl_ver3.Size = new System.Drawing.Size(152, 13);
            this.lbl_ver3.TabIndex = 2;
            this.lbl_ver3.Tag = "";
            this.lbl_ver3.Text = "Vertikal verbinden (nach oben)";
            //
            // tb_hor_knewall
            //
            this.tb_hor_knewall.Location = new System.Drawing.Point(216, 14);
            this.tb_hor_knewall.Name = "tb_hor_knewall";
            this.tb_hor_knewall.Size = new System.Drawing.Size(81, 20);
            this.tb_hor_knewall.TabIndex = 1;
            this.tb_hor_knewall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_hor_knewall.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hor_knewall_Validating);
            //
            // athModalPopup_Check6
            //
            athModalPopup_Check6.AutoSize = true;
            athModalPopup_Check6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            athModalPopup_Check6.BackColor = System.Drawing.Color.Transparent;
            athModalPopup_Check6.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            athModalPopup_Check6.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            athModalPopup_Check6.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            athModalPopup_Check6.InternalButton.Location = new System.Drawing.Point(24, 0);
            athModalPopup_Check6.InternalButton.Name = "InternalButton";
            athModalPopup_Check6.InternalButton.Size = new System.Drawing.Size(310, 23);
            athModalPopup_Check6.InternalButton.TabIndex = 0;
            athModalPopup_Check6.InternalButton.Tag = "btn_headwall";
            athModalPopup_Check6.InternalButton.Text = "Kopfmauerwerk";
            athModalPopup_Check6.InternalButton.UseVisualStyleBackColor = true;
            athModalPopup_Check6.InternalButton.Click += new System.EventHandler(athModalPopup_Check6_InternalButton_Click);
            athModalPopup_Check6.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            athModalPopup_Check6.InternalCheckBox.Name = "InternalCheckBox";
            athModalPopup_Check6.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            athModalPopup_Check6.InternalCheckBox.TabIndex = 2;
            athModalPopup_Check6.InternalCheckBox.Tag = "mode3";
            athModalPopup_Check6.InternalCheckBox.UseVisualStyleBackColor = true;
            athModalPopup_Check6.InternalCheckBox.Click += new System.EventHandler(athModalPopup_Check6_InternalCheckBox_Clicked);
            athModalPopup_Check6.InternalGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            athModalPopup_Check6.InternalGroupBox.Controls.Add(this.lbl_field_msg_headwall);
            athModalPopup_Check6.InternalGroupBox.Controls.Add(this.pb_headwall);
            athModalPopup_Check6.InternalGroupBox.Controls.Add(this.btn_rem_headwall);
            athModalPopup_Check6.InternalGroupBox.Controls.Add(this.lbl_hor2);
            athModalPopup_Check6.InternalGroupBox.Controls.Add(this.tb_ver_headwall);
            athModalPopup_Check6.InternalGroupBox.Controls.Add(this.lbl_ver2);
            athModalPopup_Check6.InternalGroupBox.Controls.Add(this.tb_hor_headwall);
            athModalPopup_Check6.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            athModalPopup_Check6.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            athModalPopup_Check6.InternalGroupBox.Name = "InternalGroupBox";
            athModalPopup_Check6.InternalGroupBox.Size = new System.Drawing.Size(331, 116);
            athModalPopup_Check6.InternalGroupBox.TabIndex = 1;
            athModalPopup_Check6.InternalGroupBox.TabStop = false;
            athModalPopup_Check6.InternalGroupBox.Tag = "gb_field2";
            athModalPopup_Check6.InternalGroupBox.Text = "Felder";
            athModalPopup_Check6.InternalGroupBox.Visible = false;
            athModalPopup_Check6.Location = new System.Drawing.Point(347, 3);
            athModalPopup_Check6.Name = "athModalPopup_Check6";
            athModalPopup_Check6.Size = new System.Drawing.Size(338, 145);
            athModalPopup_Check6.TabIndex = 2;
            //
            // lbl_field_msg_headwall
            //
            this.lbl_field_msg_headwall.AutoSize = true;
            this.lbl_field_msg_headwall.Location = new System.Drawing.Point(37, 92);
            this.lbl_field_msg_headwall.Name = "lbl_field_msg_headwall";
            this.lbl_field_msg_headwall.Size = new System.Drawing.Size(113, 13);
            this.lbl_field_msg_headwall.TabIndex = 5;
            this.lbl_field_msg_headwall.Tag = "";
            this.lbl_field_msg_headwall.Text = "Feld in Ansicht wählen";
            //
            // pb_headwall
            //
            this.pb_headwall.BackColor = System.Drawing.Color.Lime;
            this.pb_headwall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_headwall.Location = new System.Drawing.Point(14, 92);
            this.pb_headwall.Name = "pb_headwall";
            this.pb_headwall.Size = new System.Drawing.Size(14, 14);
            this.pb_headwall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_headwall.TabIndex = 1;
            this.pb_headwall.TabStop = false;
            //
            // btn_rem_headwall
            //
            this.btn_rem_headwall.Location = new System.Drawing.Point(216, 66);
            this.btn_rem_headwall.Name = "btn_rem_headwall";
            this.btn_rem_headwall.Size = new System.Drawing.Size(100, 23);
            this.btn_rem_headwall.TabIndex = 4;
            this.btn_rem_headwall.Tag = "";
            this.btn_rem_headwall.Text = "Entfernen";
            this.btn_rem_headwall.UseVisualStyleBackColor = true;
            this.btn_rem_headwall.Click += new System.EventHandler(this.btn_rem_headwall_Click);
            //
            // lbl_hor2
            //
            this.lbl_hor2.AutoSize = true;
            this.lbl_hor2.Location = new System.Drawing.Point(17, 17);
            this.lbl_hor2.Name = "lbl_hor2";
            this.lbl_hor2.Size = new System.Drawing.Size(169, 13);
            this.lbl_hor2.TabIndex = 0;
            this.lbl_hor2.Tag = "";
            this.lbl_hor2.Text = "Horizontal verbinden (nach rechts)";
            //
            // tb_ver_headwall
            //
            this.tb_ver_headwall.Location = new System.Drawing.Point(216, 40);
            this.tb_ver_headwall.Name = "tb_ver_headwall";
            this.tb_ver_headwall.Size = new System.Drawing.Size(81, 20);
            this.tb_ver_headwall.TabIndex = 3;
            this.tb_ver_headwall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_ver_headwall.Validating += new System.ComponentModel.CancelEventHandler(this.tb_ver_headwall_Validating);
            //
            // lbl_ver2
            //
            this.lbl_ver2.AutoSize = true;
            this.lbl_ver2.Location = new System.Drawing.Point(17, 43);
            this.lbl_ver2.Name = "lbl_ver2";
            this.lbl_ver2.Size = new System.Drawing.Size(155, 13);
            this.lbl_ver2.TabIndex = 2;
            this.lbl_ver2.Tag = "";
            this.lbl_ver2.Text = "Vertikal verbinden (nach unten)";
            //
            // tb_hor_headwall
            //
            this.tb_hor_headwall.Location = new System.Drawing.Point(216, 14);
            this.tb_hor_headwall.Name = "tb_hor_headwall";
            this.tb_hor_headwall.Size = new System.Drawing.Size(81, 20);
            this.tb_hor_headwall.TabIndex = 1;
            this.tb_hor_headwall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_hor_headwall.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hor_headwall_Validating);
            //
            // tab_setting
            //
            this.tab_setting.Controls.Add(this.athFlowLayoutForPopup2);
            this.tab_setting.Location = new System.Drawing.Point(4, 22);
            this.tab_setting.Name = "tab_setting";
            this.tab_setting.Padding = new System.Windows.Forms.Padding(3);
            this.tab_setting.Size = new System.Drawing.Size(354, 663);
            this.tab_setting.TabIndex = 4;
            this.tab_setting.Text = "Einstellungen";
            this.tab_setting.UseVisualStyleBackColor = true;
            //
            // athFlowLayoutForPopup2
            //
            this.athFlowLayoutForPopup2.Controls.Add(this.gb_ssg);
            this.athFlowLayoutForPopup2.Controls.Add(this.athModalPopup6);
            this.athFlowLayoutForPopup2.Controls.Add(this.athModalPopup3);
            this.athFlowLayoutForPopup2.Controls.Add(this.athModalPopup_Check4);
            this.athFlowLayoutForPopup2.Controls.Add(this.athModalPopup_Check3);
            this.athFlowLayoutForPopup2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.athFlowLayoutForPopup2.Location = new System.Drawing.Point(6, 6);
            this.athFlowLayoutForPopup2.Name = "athFlowLayoutForPopup2";
            this.athFlowLayoutForPopup2.Size = new System.Drawing.Size(1067, 651);
            this.athFlowLayoutForPopup2.TabIndex = 0;
            //
            // gb_ssg
            //
            this.gb_ssg.Controls.Add(this.lbl_cover);
            this.gb_ssg.Controls.Add(this.tb_cover);
            this.gb_ssg.Controls.Add(this.lbl_dx);
            this.gb_ssg.Controls.Add(this.tb_dx);
            this.gb_ssg.Controls.Add(this.chk_is_ssglazing);
            this.gb_ssg.Location = new System.Drawing.Point(3, 3);
            this.gb_ssg.Name = "gb_ssg";
            this.gb_ssg.Size = new System.Drawing.Size(332, 100);
            this.gb_ssg.TabIndex = 0;
            this.gb_ssg.TabStop = false;
            this.gb_ssg.Text = "Verglasung";
            //
            // lbl_cover
            //
            this.lbl_cover.AutoSize = true;
            this.lbl_cover.Location = new System.Drawing.Point(13, 47);
            this.lbl_cover.Name = "lbl_cover";
            this.lbl_cover.Size = new System.Drawing.Size(64, 13);
            this.lbl_cover.TabIndex = 2;
            this.lbl_cover.Tag = "";
            this.lbl_cover.Text = "Deckschale";
            //
            // tb_cover
            //
            this.tb_cover.Location = new System.Drawing.Point(170, 44);
            this.tb_cover.Name = "tb_cover";
            this.tb_cover.Size = new System.Drawing.Size(81, 20);
            this.tb_cover.TabIndex = 3;
            this.tb_cover.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_cover.Validating += new System.ComponentModel.CancelEventHandler(this.tb_cover_Validating);
            //
            // lbl_dx
            //
            this.lbl_dx.AutoSize = true;
            this.lbl_dx.Location = new System.Drawing.Point(13, 21);
            this.lbl_dx.Name = "lbl_dx";
            this.lbl_dx.Size = new System.Drawing.Size(69, 13);
            this.lbl_dx.TabIndex = 0;
            this.lbl_dx.Tag = "";
            this.lbl_dx.Text = "Einspannung";
            //
            // tb_dx
            //
            this.tb_dx.Location = new System.Drawing.Point(170, 18);
            this.tb_dx.Name = "tb_dx";
            this.tb_dx.Size = new System.Drawing.Size(81, 20);
            this.tb_dx.TabIndex = 1;
            this.tb_dx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_dx.Validating += new System.ComponentModel.CancelEventHandler(this.tb_dx_Validating);
            //
            // chk_is_ssglazing
            //
            this.chk_is_ssglazing.AutoSize = true;
            this.chk_is_ssglazing.Location = new System.Drawing.Point(16, 74);
            this.chk_is_ssglazing.Name = "chk_is_ssglazing";
            this.chk_is_ssglazing.Size = new System.Drawing.Size(148, 17);
            this.chk_is_ssglazing.TabIndex = 4;
            this.chk_is_ssglazing.Text = "Structural Sealant Glazing";
            this.chk_is_ssglazing.UseVisualStyleBackColor = true;
            this.chk_is_ssglazing.CheckedChanged += new System.EventHandler(this.chk_is_ssglazing_CheckedChanged);
            //
            // athModalPopup6
            //
            athModalPopup6.AutoSize = true;
            athModalPopup6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            athModalPopup6.BackColor = System.Drawing.Color.Transparent;
            athModalPopup6.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            athModalPopup6.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
            athModalPopup6.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            athModalPopup6.InternalButton.Location = new System.Drawing.Point(24, 0);
            athModalPopup6.InternalButton.Name = "InternalButton";
            athModalPopup6.InternalButton.Size = new System.Drawing.Size(310, 23);
            athModalPopup6.InternalButton.TabIndex = 0;
            athModalPopup6.InternalButton.Tag = "btn_calc";
            athModalPopup6.InternalButton.Text = "Berechnung";
            athModalPopup6.InternalButton.UseVisualStyleBackColor = true;
            athModalPopup6.InternalButton.Click += new System.EventHandler(athModalPopup6_InternalButton_Click);
            athModalPopup6.InternalGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            athModalPopup6.InternalGroupBox.Controls.Add(this.gb_transom4);
            athModalPopup6.InternalGroupBox.Controls.Add(this.gb_mullion3);
            athModalPopup6.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            athModalPopup6.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            athModalPopup6.InternalGroupBox.Name = "InternalGroupBox";
            athModalPopup6.InternalGroupBox.Size = new System.Drawing.Size(331, 122);
            athModalPopup6.InternalGroupBox.TabIndex = 1;
            athModalPopup6.InternalGroupBox.TabStop = false;
            athModalPopup6.InternalGroupBox.Visible = false;
            athModalPopup6.Location = new System.Drawing.Point(3, 109);
            athModalPopup6.Name = "athModalPopup6";
            athModalPopup6.Size = new System.Drawing.Size(338, 151);
            athModalPopup6.TabIndex = 1;
            //
            // gb_transom4
            //
            this.gb_transom4.Controls.Add(this.radio_is_transom_dist);
            this.gb_transom4.Controls.Add(this.radio_is_transom_dlo);
            this.gb_transom4.Location = new System.Drawing.Point(13, 66);
            this.gb_transom4.Name = "gb_transom4";
            this.gb_transom4.Size = new System.Drawing.Size(304, 47);
            this.gb_transom4.TabIndex = 1;
            this.gb_transom4.TabStop = false;
            this.gb_transom4.Text = "Verteilung Riegel";
            //
            // radio_is_transom_dist
            //
            this.radio_is_transom_dist.AutoSize = true;
            this.radio_is_transom_dist.Location = new System.Drawing.Point(154, 19);
            this.radio_is_transom_dist.Name = "radio_is_transom_dist";
            this.radio_is_transom_dist.Size = new System.Drawing.Size(87, 17);
            this.radio_is_transom_dist.TabIndex = 1;
            this.radio_is_transom_dist.TabStop = true;
            this.radio_is_transom_dist.Text = "Achsabstand";
            this.radio_is_transom_dist.UseVisualStyleBackColor = true;
            this.radio_is_transom_dist.Click += new System.EventHandler(this.radio_is_transom_dist_Click);
            //
            // radio_is_transom_dlo
            //
            this.radio_is_transom_dlo.AutoSize = true;
            this.radio_is_transom_dlo.Location = new System.Drawing.Point(20, 19);
            this.radio_is_transom_dlo.Name = "radio_is_transom_dlo";
            this.radio_is_transom_dlo.Size = new System.Drawing.Size(54, 17);
            this.radio_is_transom_dlo.TabIndex = 0;
            this.radio_is_transom_dlo.TabStop = true;
            this.radio_is_transom_dlo.Text = "Lichte";
            this.radio_is_transom_dlo.UseVisualStyleBackColor = true;
            this.radio_is_transom_dlo.Click += new System.EventHandler(this.radio_is_transom_dlo_Click);
            //
            // gb_mullion3
            //
            this.gb_mullion3.Controls.Add(this.radio_is_mullion_dist);
            this.gb_mullion3.Controls.Add(this.radio_is_mullion_dlo);
            this.gb_mullion3.Location = new System.Drawing.Point(12, 15);
            this.gb_mullion3.Name = "gb_mullion3";
            this.gb_mullion3.Size = new System.Drawing.Size(304, 47);
            this.gb_mullion3.TabIndex = 0;
            this.gb_mullion3.TabStop = false;
            this.gb_mullion3.Text = "Verteilung Pfosten";
            //
            // radio_is_mullion_dist
            //
            this.radio_is_mullion_dist.AutoSize = true;
            this.radio_is_mullion_dist.Location = new System.Drawing.Point(154, 19);
            this.radio_is_mullion_dist.Name = "radio_is_mullion_dist";
            this.radio_is_mullion_dist.Size = new System.Drawing.Size(87, 17);
            this.radio_is_mullion_dist.TabIndex = 1;
            this.radio_is_mullion_dist.TabStop = true;
            this.radio_is_mullion_dist.Text = "Achsabstand";
            this.radio_is_mullion_dist.UseVisualStyleBackColor = true;
            this.radio_is_mullion_dist.Click += new System.EventHandler(this.radio_is_mullion_dist_Click);
            //
            // radio_is_mullion_dlo
            //
            this.radio_is_mullion_dlo.AutoSize = true;
            this.radio_is_mullion_dlo.Location = new System.Drawing.Point(20, 19);
            this.radio_is_mullion_dlo.Name = "radio_is_mullion_dlo";
            this.radio_is_mullion_dlo.Size = new System.Drawing.Size(54, 17);
            this.radio_is_mullion_dlo.TabIndex = 0;
            this.radio_is_mullion_dlo.TabStop = true;
            this.radio_is_mullion_dlo.Text = "Lichte";
            this.radio_is_mullion_dlo.UseVisualStyleBackColor = true;
            this.radio_is_mullion_dlo.Click += new System.EventHandler(this.radio_is_mullion_dlo_Click);
            //
            // athModalPopup3
            //
            athModalPopup3.AutoSize = true;
            athModalPopup3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            athModalPopup3.BackColor = System.Drawing.Color.Transparent;
            athModalPopup3.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        }
    }
}
