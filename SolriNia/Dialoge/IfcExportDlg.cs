/*
 * Builds the dialog's controls. On the left is an order grid with a count label. On the right, a
 * tab control holds an output tab, with project, offer and lot labels, a read-only target path and
 * a browse button, and a labeling tab with five collapsible popups. Each popup holds a label grid
 * and a label-settings button, and the control events are wired to handlers that call action.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;
using NetBase.Ifc;

namespace SolriNia.Dialoge {
    public partial class IfcExportDlg : CplForm {
        /// <summary>
        /// The five popups' internal buttons all share the Name "InternalButton" and differ by Tag,
        /// and the resource map keys match those Tags.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IfcExportDlg));
            this.gb1 = new GroupBox();
            this.solidDgv = new CplDataGridView();
            this.refsLbl = new Label();
            this.tabCtrl = new TabControl();
            this.mainTab = new TabPage();
            this.gb3 = new GroupBox();
            this.fileLbl = new TextBox();
            this.getfiledBtn = new Button();
            this.gb2 = new GroupBox();
            this.projectLabelLbl = new Label();
            this.lotLabelLbl = new Label();
            this.lbl1 = new Label();
            this.projectLbl = new Label();
            this.lbl2 = new Label();
            this.offerLbl = new Label();
            this.lbl3 = new Label();
            this.lotLbl = new Label();
            this.labelingTab = new TabPage();
            this.cplFlowLayoutForPopup1 = new CplFlowLayoutForPopup();
            this.buildMP = new CplModalPopup();
            this.buildLabelDgv = new CplDataGridView();
            this.buildTxtgenBtn = new CplTxtgenButton();
            this.frontMP = new CplModalPopup();
            this.frontLabelDgv = new CplDataGridView();
            this.frontTxtgenBtn = new CplTxtgenButton();
            this.frameMP = new CplModalPopup();
            this.frameLabelDgv = new CplDataGridView();
            this.frameTxtgenBtn = new CplTxtgenButton();
            this.barMP = new CplModalPopup();
            this.barLabelDgv = new CplDataGridView();
            this.barTxtgenBtn = new CplTxtgenButton();
            this.panelMP = new CplModalPopup();
            this.panelLabelDgv = new CplDataGridView();
            this.panelTxtgenBtn = new CplTxtgenButton();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.solidDgv)).BeginInit();
            this.tabCtrl.SuspendLayout();
            this.mainTab.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb2.SuspendLayout();
            this.labelingTab.SuspendLayout();
            this.cplFlowLayoutForPopup1.SuspendLayout();
            this.buildMP.InternalGroupBox.SuspendLayout();
            this.buildMP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buildLabelDgv)).BeginInit();
            this.frontMP.InternalGroupBox.SuspendLayout();
            this.frontMP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frontLabelDgv)).BeginInit();
            this.frameMP.InternalGroupBox.SuspendLayout();
            this.frameMP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameLabelDgv)).BeginInit();
            this.barMP.InternalGroupBox.SuspendLayout();
            this.barMP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barLabelDgv)).BeginInit();
            this.panelMP.InternalGroupBox.SuspendLayout();
            this.panelMP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLabelDgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(449, 399);
            this.panel4.Margin = new Padding(4, 4, 4, 4);
            this.panel4.TabIndex = 0;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.solidDgv);
            this.gb1.Controls.Add(this.refsLbl);
            this.gb1.Location = new System.Drawing.Point(12, 34);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(278, 355);
            this.gb1.TabIndex = 1;
            this.gb1.TabStop = false;
            this.gb1.Text = "Artikel";
            // 
            // solidDgv
            // 
            this.solidDgv.AllowUserToAddRows = false;
            this.solidDgv.AllowUserToDeleteRows = false;
            this.solidDgv.AllowUserToResizeRows = false;
            this.solidDgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.solidDgv.ColumnHeadersVisible = false;
            this.solidDgv.Location = new System.Drawing.Point(13, 20);
            this.solidDgv.Name = "solidDgv";
            this.solidDgv.ReadOnly = true;
            this.solidDgv.RowTemplate.Height = 24;
            this.solidDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.solidDgv.Size = new System.Drawing.Size(254, 295);
            this.solidDgv.TabIndex = 0;
            this.solidDgv.SelectionChanged += new EventHandler(this.solidDgv_SelectionChanged);
            this.solidDgv.Click += new EventHandler(this.solidDgv_Click);
            // 
            // refsLbl
            // 
            this.refsLbl.AutoSize = true;
            this.refsLbl.Location = new System.Drawing.Point(17, 329);
            this.refsLbl.Name = "refsLbl";
            this.refsLbl.Size = new System.Drawing.Size(24, 13);
            this.refsLbl.TabIndex = 1;
            this.refsLbl.Text = "refs";
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.mainTab);
            this.tabCtrl.Controls.Add(this.labelingTab);
            this.tabCtrl.Location = new System.Drawing.Point(305, 12);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(375, 381);
            this.tabCtrl.TabIndex = 2;
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.gb3);
            this.mainTab.Controls.Add(this.gb2);
            this.mainTab.Location = new System.Drawing.Point(4, 22);
            this.mainTab.Name = "mainTab";
            this.mainTab.Padding = new Padding(3, 3, 3, 3);
            this.mainTab.Size = new System.Drawing.Size(367, 355);
            this.mainTab.TabIndex = 0;
            this.mainTab.Text = "Ausgabe";
            this.mainTab.UseVisualStyleBackColor = true;
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.fileLbl);
            this.gb3.Controls.Add(this.getfiledBtn);
            this.gb3.Location = new System.Drawing.Point(12, 121);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(341, 51);
            this.gb3.TabIndex = 1;
            this.gb3.TabStop = false;
            this.gb3.Text = "Datei";
            // 
            // fileLbl
            // 
            this.fileLbl.BackColor = System.Drawing.SystemColors.Window;
            this.fileLbl.BorderStyle = BorderStyle.None;
            this.fileLbl.Location = new System.Drawing.Point(23, 24);
            this.fileLbl.Margin = new Padding(2, 2, 2, 2);
            this.fileLbl.Name = "fileLbl";
            this.fileLbl.ReadOnly = true;
            this.fileLbl.Size = new System.Drawing.Size(271, 13);
            this.fileLbl.TabIndex = 2;
            this.fileLbl.Text = "file";
            // 
            // getfiledBtn
            // 
            this.getfiledBtn.Location = new System.Drawing.Point(299, 19);
            this.getfiledBtn.Name = "getfiledBtn";
            this.getfiledBtn.Size = new System.Drawing.Size(36, 23);
            this.getfiledBtn.TabIndex = 12;
            this.getfiledBtn.Text = "...";
            this.getfiledBtn.UseVisualStyleBackColor = true;
            this.getfiledBtn.Click += new EventHandler(this.getfiledBtn_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.projectLabelLbl);
            this.gb2.Controls.Add(this.lotLabelLbl);
            this.gb2.Controls.Add(this.lbl1);
            this.gb2.Controls.Add(this.projectLbl);
            this.gb2.Controls.Add(this.lbl2);
            this.gb2.Controls.Add(this.offerLbl);
            this.gb2.Controls.Add(this.lbl3);
            this.gb2.Controls.Add(this.lotLbl);
            this.gb2.Location = new System.Drawing.Point(12, 12);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(341, 97);
            this.gb2.TabIndex = 0;
            this.gb2.TabStop = false;
            this.gb2.Text = "Ausgabe";
            // 
            // projectLabelLbl
            // 
            this.projectLabelLbl.AutoSize = true;
            this.projectLabelLbl.Location = new System.Drawing.Point(236, 26);
            this.projectLabelLbl.Name = "projectLabelLbl";
            this.projectLabelLbl.Size = new System.Drawing.Size(28, 13);
            this.projectLabelLbl.TabIndex = 12;
            this.projectLabelLbl.Text = "XXX";
            // 
            // lotLabelLbl
            // 
            this.lotLabelLbl.AutoSize = true;
            this.lotLabelLbl.Location = new System.Drawing.Point(236, 66);
            this.lotLabelLbl.Name = "lotLabelLbl";
            this.lotLabelLbl.Size = new System.Drawing.Size(28, 13);
            this.lotLabelLbl.TabIndex = 13;
            this.lotLabelLbl.Text = "XXX";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(21, 26);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(41, 13);
            this.lbl1.TabIndex = 6;
            this.lbl1.Text = "Auftrag";
            // 
            // projectLbl
            // 
            this.projectLbl.AutoSize = true;
            this.projectLbl.Location = new System.Drawing.Point(127, 26);
            this.projectLbl.Name = "projectLbl";
            this.projectLbl.Size = new System.Drawing.Size(28, 13);
            this.projectLbl.TabIndex = 7;
            this.projectLbl.Text = "XXX";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(21, 46);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(47, 13);
            this.lbl2.TabIndex = 8;
            this.lbl2.Text = "Angebot";
            // 
            // offerLbl
            // 
            this.offerLbl.AutoSize = true;
            this.offerLbl.Location = new System.Drawing.Point(127, 46);
            this.offerLbl.Name = "offerLbl";
            this.offerLbl.Size = new System.Drawing.Size(28, 13);
            this.offerLbl.TabIndex = 9;
            this.offerLbl.Text = "XXX";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(21, 66);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(79, 13);
            this.lbl3.TabIndex = 10;
            this.lbl3.Text = "Teilauftrag/Los";
            // 
            // lotLbl
            // 
            this.lotLbl.AutoSize = true;
            this.lotLbl.Location = new System.Drawing.Point(127, 66);
            this.lotLbl.Name = "lotLbl";
            this.lotLbl.Size = new System.Drawing.Size(28, 13);
            this.lotLbl.TabIndex = 11;
            this.lotLbl.Text = "XXX";
            // 
            // labelingTab
            // 
            this.labelingTab.Controls.Add(this.cplFlowLayoutForPopup1);
            this.labelingTab.Location = new System.Drawing.Point(4, 22);
            this.labelingTab.Name = "labelingTab";
            this.labelingTab.Padding = new Padding(3, 3, 3, 3);
            this.labelingTab.Size = new System.Drawing.Size(367, 355);
            this.labelingTab.TabIndex = 1;
            this.labelingTab.Text = "Beschriftung";
            this.labelingTab.UseVisualStyleBackColor = true;
            // 
            // cplFlowLayoutForPopup1
            // 
            this.cplFlowLayoutForPopup1.Controls.Add(this.buildMP);
            this.cplFlowLayoutForPopup1.Controls.Add(this.frontMP);
            this.cplFlowLayoutForPopup1.Controls.Add(this.frameMP);
            this.cplFlowLayoutForPopup1.Controls.Add(this.barMP);
            this.cplFlowLayoutForPopup1.Controls.Add(this.panelMP);
            this.cplFlowLayoutForPopup1.FlowDirection = FlowDirection.TopDown;
            this.cplFlowLayoutForPopup1.Location = new System.Drawing.Point(6, 6);
            this.cplFlowLayoutForPopup1.Name = "cplFlowLayoutForPopup1";
            this.cplFlowLayoutForPopup1.Size = new System.Drawing.Size(1040, 443);
            this.cplFlowLayoutForPopup1.TabIndex = 1;
            // 
            // buildMP
            // 
            this.buildMP.AutoSize = true;
            this.buildMP.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buildMP.BackColor = System.Drawing.Color.Transparent;
            // 
            // buildMP.InternalButton
            // 
            this.buildMP.InternalButton.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.panelMP.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil01;
            this.buildMP.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buildMP.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.buildMP.InternalButton.Margin = new Padding(4, 4, 4, 4);
            this.buildMP.InternalButton.Name = "InternalButton";
            this.buildMP.InternalButton.Size = new System.Drawing.Size(344, 23);
            this.buildMP.InternalButton.TabIndex = 0;
            this.buildMP.InternalButton.Tag = "buildBtn";
            this.buildMP.InternalButton.Text = "Auftrag/Teilauftrag";
            this.buildMP.InternalButton.UseVisualStyleBackColor = true;
            this.buildMP.InternalButton.Click += new EventHandler(this.buildMP_InternalButton_Click);
            // 
            // buildMP.InternalGroupBox
            // 
            this.buildMP.InternalGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.buildMP.InternalGroupBox.Controls.Add(this.buildLabelDgv);
            this.buildMP.InternalGroupBox.Controls.Add(this.buildTxtgenBtn);
            this.buildMP.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.buildMP.InternalGroupBox.Margin = new Padding(3, 0, 3, 3);
            this.buildMP.InternalGroupBox.Name = "InternalGroupBox";
            this.buildMP.InternalGroupBox.Padding = new Padding(4, 4, 4, 4);
            this.buildMP.InternalGroupBox.Size = new System.Drawing.Size(344, 178);
            this.buildMP.InternalGroupBox.TabIndex = 1;
            this.buildMP.InternalGroupBox.TabStop = false;
            this.buildMP.InternalGroupBox.Visible = false;
            this.buildMP.Location = new System.Drawing.Point(4, 4);
            this.buildMP.Margin = new Padding(4, 4, 4, 4);
            this.buildMP.Name = "buildMP";
            this.buildMP.Size = new System.Drawing.Size(351, 207);
            this.buildMP.TabIndex = 4;
            // 
            // buildLabelDgv
            // 
            this.buildLabelDgv.AllowUserToAddRows = false;
            this.buildLabelDgv.AllowUserToResizeRows = false;
            this.buildLabelDgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.buildLabelDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.buildLabelDgv.ColumnHeadersVisible = false;
            this.buildLabelDgv.Location = new System.Drawing.Point(10, 16);
            this.buildLabelDgv.Name = "buildLabelDgv";
            this.buildLabelDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.buildLabelDgv.Size = new System.Drawing.Size(323, 107);
            this.buildLabelDgv.TabIndex = 13;
            // 
            // buildTxtgenBtn
            // 
            this.buildTxtgenBtn.BackgroundImageLayout = ImageLayout.Zoom;
            this.buildTxtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
            this.buildTxtgenBtn.Location = new System.Drawing.Point(293, 127);
            this.buildTxtgenBtn.Margin = new Padding(1, 1, 1, 1);
            this.buildTxtgenBtn.Name = "buildTxtgenBtn";
            this.buildTxtgenBtn.Size = new System.Drawing.Size(40, 40);
            this.buildTxtgenBtn.TabIndex = 12;
            this.buildTxtgenBtn.Tag = "btn_txtgen";
            this.buildTxtgenBtn.UseVisualStyleBackColor = true;
            this.buildTxtgenBtn.Click += new EventHandler(this.buildTxtgenBtn_Click);
            // 
            // frontMP
            // 
            this.frontMP.AutoSize = true;
            this.frontMP.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.frontMP.BackColor = System.Drawing.Color.Transparent;
            // 
            // frontMP.InternalButton
            // 
            this.frontMP.InternalButton.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.panelMP.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil01;
            this.frontMP.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.frontMP.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.frontMP.InternalButton.Margin = new Padding(4, 4, 4, 4);
            this.frontMP.InternalButton.Name = "InternalButton";
            this.frontMP.InternalButton.Size = new System.Drawing.Size(344, 23);
            this.frontMP.InternalButton.TabIndex = 0;
            this.frontMP.InternalButton.Tag = "frontBtn";
            this.frontMP.InternalButton.Text = "Fassadenansichten";
            this.frontMP.InternalButton.UseVisualStyleBackColor = true;
            this.frontMP.InternalButton.Click += new EventHandler(this.frontMP_InternalButton_Click);
            // 
            // frontMP.InternalGroupBox
            // 
            this.frontMP.InternalGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.frontMP.InternalGroupBox.Controls.Add(this.frontLabelDgv);
            this.frontMP.InternalGroupBox.Controls.Add(this.frontTxtgenBtn);
            this.frontMP.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.frontMP.InternalGroupBox.Margin = new Padding(3, 0, 3, 3);
            this.frontMP.InternalGroupBox.Name = "InternalGroupBox";
            this.frontMP.InternalGroupBox.Padding = new Padding(4, 4, 4, 4);
            this.frontMP.InternalGroupBox.Size = new System.Drawing.Size(344, 178);
            this.frontMP.InternalGroupBox.TabIndex = 1;
            this.frontMP.InternalGroupBox.TabStop = false;
            this.frontMP.InternalGroupBox.Visible = false;
            this.frontMP.Location = new System.Drawing.Point(4, 219);
            this.frontMP.Margin = new Padding(4, 4, 4, 4);
            this.frontMP.Name = "frontMP";
            this.frontMP.Size = new System.Drawing.Size(351, 207);
            this.frontMP.TabIndex = 3;
            // 
            // frontLabelDgv
            // 
            this.frontLabelDgv.AllowUserToAddRows = false;
            this.frontLabelDgv.AllowUserToResizeRows = false;
            this.frontLabelDgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.frontLabelDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.frontLabelDgv.ColumnHeadersVisible = false;
            this.frontLabelDgv.Location = new System.Drawing.Point(10, 16);
            this.frontLabelDgv.Name = "frontLabelDgv";
            this.frontLabelDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.frontLabelDgv.Size = new System.Drawing.Size(323, 107);
            this.frontLabelDgv.TabIndex = 13;
            // 
            // frontTxtgenBtn
            // 
            this.frontTxtgenBtn.BackgroundImageLayout = ImageLayout.Zoom;
            this.frontTxtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
            this.frontTxtgenBtn.Location = new System.Drawing.Point(293, 127);
            this.frontTxtgenBtn.Margin = new Padding(1, 1, 1, 1);
            this.frontTxtgenBtn.Name = "frontTxtgenBtn";
            this.frontTxtgenBtn.Size = new System.Drawing.Size(40, 40);
            this.frontTxtgenBtn.TabIndex = 12;
            this.frontTxtgenBtn.Tag = "btn_txtgen";
            this.frontTxtgenBtn.UseVisualStyleBackColor = true;
            this.frontTxtgenBtn.Click += new EventHandler(this.frontTxtgenBtn_Click);
            // 
            // frameMP
            // 
            this.frameMP.AutoSize = true;
            this.frameMP.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.frameMP.BackColor = System.Drawing.Color.Transparent;
            // 
            // frameMP.InternalButton
            // 
            this.frameMP.InternalButton.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.panelMP.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil01;
            this.frameMP.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.frameMP.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.frameMP.InternalButton.Margin = new Padding(4, 4, 4, 4);
            this.frameMP.InternalButton.Name = "InternalButton";
            this.frameMP.InternalButton.Size = new System.Drawing.Size(344, 23);
            this.frameMP.InternalButton.TabIndex = 0;
            this.frameMP.InternalButton.Tag = "frameBtn";
            this.frameMP.InternalButton.Text = "Einsatzelemente";
            this.frameMP.InternalButton.UseVisualStyleBackColor = true;
            this.frameMP.InternalButton.Click += new EventHandler(this.frameMP_InternalButton_Click);
            // 
            // frameMP.InternalGroupBox
            // 
            this.frameMP.InternalGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.frameMP.InternalGroupBox.Controls.Add(this.frameLabelDgv);
            this.frameMP.InternalGroupBox.Controls.Add(this.frameTxtgenBtn);
            this.frameMP.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.frameMP.InternalGroupBox.Margin = new Padding(3, 0, 3, 3);
            this.frameMP.InternalGroupBox.Name = "InternalGroupBox";
            this.frameMP.InternalGroupBox.Padding = new Padding(4, 4, 4, 4);
            this.frameMP.InternalGroupBox.Size = new System.Drawing.Size(344, 178);
            this.frameMP.InternalGroupBox.TabIndex = 1;
            this.frameMP.InternalGroupBox.TabStop = false;
            this.frameMP.InternalGroupBox.Visible = false;
            this.frameMP.Location = new System.Drawing.Point(363, 4);
            this.frameMP.Margin = new Padding(4, 4, 4, 4);
            this.frameMP.Name = "frameMP";
            this.frameMP.Size = new System.Drawing.Size(351, 207);
            this.frameMP.TabIndex = 2;
            // 
            // frameLabelDgv
            // 
            this.frameLabelDgv.AllowUserToAddRows = false;
            this.frameLabelDgv.AllowUserToResizeRows = false;
            this.frameLabelDgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.frameLabelDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.frameLabelDgv.ColumnHeadersVisible = false;
            this.frameLabelDgv.Location = new System.Drawing.Point(10, 16);
            this.frameLabelDgv.Name = "frameLabelDgv";
            this.frameLabelDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.frameLabelDgv.Size = new System.Drawing.Size(323, 107);
            this.frameLabelDgv.TabIndex = 13;
            // 
            // frameTxtgenBtn
            // 
            this.frameTxtgenBtn.BackgroundImageLayout = ImageLayout.Zoom;
            this.frameTxtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
            this.frameTxtgenBtn.Location = new System.Drawing.Point(293, 127);
            this.frameTxtgenBtn.Margin = new Padding(1, 1, 1, 1);
            this.frameTxtgenBtn.Name = "frameTxtgenBtn";
            this.frameTxtgenBtn.Size = new System.Drawing.Size(40, 40);
            this.frameTxtgenBtn.TabIndex = 12;
            this.frameTxtgenBtn.Tag = "btn_txtgen";
            this.frameTxtgenBtn.UseVisualStyleBackColor = true;
            this.frameTxtgenBtn.Click += new EventHandler(this.frameTxtgenBtn_Click);
            // 
            // barMP
            // 
            this.barMP.AutoSize = true;
            this.barMP.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.barMP.BackColor = System.Drawing.Color.Transparent;
            // 
            // barMP.InternalButton
            // 
            this.barMP.InternalButton.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.panelMP.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil01;
            this.barMP.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.barMP.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.barMP.InternalButton.Margin = new Padding(4, 4, 4, 4);
            this.barMP.InternalButton.Name = "InternalButton";
            this.barMP.InternalButton.Size = new System.Drawing.Size(344, 23);
            this.barMP.InternalButton.TabIndex = 0;
            this.barMP.InternalButton.Tag = "barBtn";
            this.barMP.InternalButton.Text = "Stäbe";
            this.barMP.InternalButton.UseVisualStyleBackColor = true;
            this.barMP.InternalButton.Click += new EventHandler(this.barMP_InternalButton_Click);
            // 
            // barMP.InternalGroupBox
            // 
            this.barMP.InternalGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.barMP.InternalGroupBox.Controls.Add(this.barLabelDgv);
            this.barMP.InternalGroupBox.Controls.Add(this.barTxtgenBtn);
            this.barMP.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.barMP.InternalGroupBox.Margin = new Padding(3, 0, 3, 3);
            this.barMP.InternalGroupBox.Name = "InternalGroupBox";
            this.barMP.InternalGroupBox.Padding = new Padding(4, 4, 4, 4);
            this.barMP.InternalGroupBox.Size = new System.Drawing.Size(344, 178);
            this.barMP.InternalGroupBox.TabIndex = 1;
            this.barMP.InternalGroupBox.TabStop = false;
            this.barMP.InternalGroupBox.Visible = false;
            this.barMP.Location = new System.Drawing.Point(363, 219);
            this.barMP.Margin = new Padding(4, 4, 4, 4);
            this.barMP.Name = "barMP";
            this.barMP.Size = new System.Drawing.Size(351, 207);
            this.barMP.TabIndex = 1;
            // 
            // barLabelDgv
            // 
            this.barLabelDgv.AllowUserToAddRows = false;
            this.barLabelDgv.AllowUserToResizeRows = false;
            this.barLabelDgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.barLabelDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.barLabelDgv.ColumnHeadersVisible = false;
            this.barLabelDgv.Location = new System.Drawing.Point(10, 16);
            this.barLabelDgv.Name = "barLabelDgv";
            this.barLabelDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.barLabelDgv.Size = new System.Drawing.Size(323, 107);
            this.barLabelDgv.TabIndex = 13;
            // 
            // barTxtgenBtn
            // 
            this.barTxtgenBtn.BackgroundImageLayout = ImageLayout.Zoom;
            this.barTxtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
            this.barTxtgenBtn.Location = new System.Drawing.Point(293, 127);
            this.barTxtgenBtn.Margin = new Padding(1, 1, 1, 1);
            this.barTxtgenBtn.Name = "barTxtgenBtn";
            this.barTxtgenBtn.Size = new System.Drawing.Size(40, 40);
            this.barTxtgenBtn.TabIndex = 12;
            this.barTxtgenBtn.Tag = "btn_txtgen";
            this.barTxtgenBtn.UseVisualStyleBackColor = true;
            this.barTxtgenBtn.Click += new EventHandler(this.barTxtgenBtn_Click);
            // 
            // panelMP
            // 
            this.panelMP.AutoSize = true;
            this.panelMP.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelMP.BackColor = System.Drawing.Color.Transparent;
            // 
            // panelMP.InternalButton
            // 
            this.panelMP.InternalButton.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.panelMP.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil01;
            this.panelMP.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panelMP.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.panelMP.InternalButton.Margin = new Padding(4, 4, 4, 4);
            this.panelMP.InternalButton.Name = "InternalButton";
            this.panelMP.InternalButton.Size = new System.Drawing.Size(344, 23);
            this.panelMP.InternalButton.TabIndex = 0;
            this.panelMP.InternalButton.Tag = "panelBtn";
            this.panelMP.InternalButton.Text = "Füllungen";
            this.panelMP.InternalButton.UseVisualStyleBackColor = true;
            this.panelMP.InternalButton.Click += new EventHandler(this.panelMP_InternalButton_Click);
            // 
            // panelMP.InternalGroupBox
            // 
            this.panelMP.InternalGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.panelMP.InternalGroupBox.Controls.Add(this.panelLabelDgv);
            this.panelMP.InternalGroupBox.Controls.Add(this.panelTxtgenBtn);
            this.panelMP.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.panelMP.InternalGroupBox.Margin = new Padding(3, 0, 3, 3);
            this.panelMP.InternalGroupBox.Name = "InternalGroupBox";
            this.panelMP.InternalGroupBox.Padding = new Padding(4, 4, 4, 4);
            this.panelMP.InternalGroupBox.Size = new System.Drawing.Size(344, 178);
            this.panelMP.InternalGroupBox.TabIndex = 1;
            this.panelMP.InternalGroupBox.TabStop = false;
            this.panelMP.InternalGroupBox.Visible = false;
            this.panelMP.Location = new System.Drawing.Point(722, 4);
            this.panelMP.Margin = new Padding(4, 4, 4, 4);
            this.panelMP.Name = "panelMP";
            this.panelMP.Size = new System.Drawing.Size(351, 207);
            this.panelMP.TabIndex = 0;
            // 
            // panelLabelDgv
            // 
            this.panelLabelDgv.AllowUserToAddRows = false;
            this.panelLabelDgv.AllowUserToResizeRows = false;
            this.panelLabelDgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.panelLabelDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.panelLabelDgv.ColumnHeadersVisible = false;
            this.panelLabelDgv.Location = new System.Drawing.Point(10, 16);
            this.panelLabelDgv.Name = "panelLabelDgv";
            this.panelLabelDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.panelLabelDgv.Size = new System.Drawing.Size(323, 107);
            this.panelLabelDgv.TabIndex = 13;
            // 
            // panelTxtgenBtn
            // 
            this.panelTxtgenBtn.BackgroundImageLayout = ImageLayout.Zoom;
            this.panelTxtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
            this.panelTxtgenBtn.Location = new System.Drawing.Point(293, 127);
            this.panelTxtgenBtn.Margin = new Padding(1, 1, 1, 1);
            this.panelTxtgenBtn.Name = "panelTxtgenBtn";
            this.panelTxtgenBtn.Size = new System.Drawing.Size(40, 40);
            this.panelTxtgenBtn.TabIndex = 12;
            this.panelTxtgenBtn.Tag = "btn_txtgen";
            this.panelTxtgenBtn.UseVisualStyleBackColor = true;
            this.panelTxtgenBtn.Click += new EventHandler(this.panelTxtgenBtn_Click);
            // 
            // IfcExportDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 431);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.gb1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "IfcExportDlg";
            this.Text = "Export IFC";
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.tabCtrl, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.solidDgv)).EndInit();
            this.tabCtrl.ResumeLayout(false);
            this.mainTab.ResumeLayout(false);
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.labelingTab.ResumeLayout(false);
            this.cplFlowLayoutForPopup1.ResumeLayout(false);
            this.cplFlowLayoutForPopup1.PerformLayout();
            this.buildMP.InternalGroupBox.ResumeLayout(false);
            this.buildMP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buildLabelDgv)).EndInit();
            this.frontMP.InternalGroupBox.ResumeLayout(false);
            this.frontMP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frontLabelDgv)).EndInit();
            this.frameMP.InternalGroupBox.ResumeLayout(false);
            this.frameMP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frameLabelDgv)).EndInit();
            this.barMP.InternalGroupBox.ResumeLayout(false);
            this.barMP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barLabelDgv)).EndInit();
            this.panelMP.InternalGroupBox.ResumeLayout(false);
            this.panelMP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLabelDgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Disposes the component container when one exists, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private GroupBox gb1;
        private Label refsLbl;
        private TabControl tabCtrl;
        private TabPage mainTab;
        private GroupBox gb3;
        private GroupBox gb2;
        private TabPage labelingTab;
        private Label lbl1;
        private Label projectLbl;
        private Label lbl2;
        private Label offerLbl;
        private Label lbl3;
        private Label lotLbl;
        private Button getfiledBtn;
        private CplModalPopup panelMP;
        private CplDataGridView panelLabelDgv;
        private CplTxtgenButton panelTxtgenBtn;
        private CplFlowLayoutForPopup cplFlowLayoutForPopup1;
        private CplModalPopup buildMP;
        private CplDataGridView buildLabelDgv;
        private CplTxtgenButton buildTxtgenBtn;
        private CplModalPopup frontMP;
        private CplDataGridView frontLabelDgv;
        private CplTxtgenButton frontTxtgenBtn;
        private CplModalPopup frameMP;
        private CplDataGridView frameLabelDgv;
        private CplTxtgenButton frameTxtgenBtn;
        private CplModalPopup barMP;
        private CplDataGridView barLabelDgv;
        private CplTxtgenButton barTxtgenBtn;
        private CplDataGridView solidDgv;
        private Label projectLabelLbl;
        private Label lotLabelLbl;
        private TextBox fileLbl;
    }
}
