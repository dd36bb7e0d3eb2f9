using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriNia;
using SolriNia.Dialoge;
using SolriNia.Basics;
using SolriNia.Controls;
namespace SolriNia.Dialoge
{

    public partial class ElevationDlg : CplForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElevationDlg));
            this.imgDp = new SolriNia.Controls.CplDisplayImage();
            this.tabControl1 = new SolriNia.Controls.CplTabControl();
            this.mainTab = new System.Windows.Forms.TabPage();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bimRadio = new System.Windows.Forms.RadioButton();
            this.drawRadio = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.view0Radio = new System.Windows.Forms.RadioButton();
            this.view1Radio = new System.Windows.Forms.RadioButton();
            this.mInsertBtn = new System.Windows.Forms.Button();
            this.errorMsg = new SolriNia.Controls.CplErrorMsg();
            this.drawObjectsLbl = new System.Windows.Forms.Label();
            this.bimObjectsLbl = new System.Windows.Forms.Label();
            this.nbrBtn = new System.Windows.Forms.Button();
            this.purgeBtn = new System.Windows.Forms.Button();
            this.editBtn = new System.Windows.Forms.Button();
            this.projectTab = new System.Windows.Forms.TabPage();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.labelLbl = new System.Windows.Forms.Label();
            this.bindsLb = new System.Windows.Forms.ListBox();
            this.lbl4 = new System.Windows.Forms.Label();
            this.totalLbl = new System.Windows.Forms.Label();
            this.addBtn = new System.Windows.Forms.Button();
            this.remBtn2 = new System.Windows.Forms.Button();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.lbl9 = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.projectNameLbl = new System.Windows.Forms.Label();
            this.offerLbl = new System.Windows.Forms.Label();
            this.lotNameLbl = new System.Windows.Forms.Label();
            this.projectLabelLbl = new System.Windows.Forms.Label();
            this.lotLabelLbl = new System.Windows.Forms.Label();
            this.lbl19 = new System.Windows.Forms.Label();
            this.lbl20 = new System.Windows.Forms.Label();
            this.positionTb = new SolriNia.Controls.cplTextBox();
            this.nbrTb = new SolriNia.Controls.cplTextBox();
            this.lbl23 = new System.Windows.Forms.Label();
            this.bimPosCb = new System.Windows.Forms.ComboBox();
            this.bimNbrLbl = new System.Windows.Forms.Label();
            this.positioningTab = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.LabelLbl2 = new System.Windows.Forms.Label();
            this.gbMullion = new System.Windows.Forms.GroupBox();
            this.mullionBarPrefixTb = new SolriNia.Controls.cplTextBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.mullionGlazingPrefixTb = new SolriNia.Controls.cplTextBox();
            this.lbl5 = new System.Windows.Forms.Label();
            this.gbTransom = new System.Windows.Forms.GroupBox();
            this.transomBarPrefixTb = new SolriNia.Controls.cplTextBox();
            this.lbl8 = new System.Windows.Forms.Label();
            this.transomGlazingPrefixTb = new SolriNia.Controls.cplTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbReceptor = new System.Windows.Forms.GroupBox();
            this.receptorPrefixTb = new SolriNia.Controls.cplTextBox();
            this.lbl13 = new System.Windows.Forms.Label();
            this.gbBar = new System.Windows.Forms.GroupBox();
            this.barPrefixTb = new SolriNia.Controls.cplTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.glazingPrefixTb = new SolriNia.Controls.cplTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gbPanel = new System.Windows.Forms.GroupBox();
            this.panelPrefixTb = new SolriNia.Controls.cplTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.framePrefixTb = new SolriNia.Controls.cplTextBox();
            this.lbl18 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.applyBtn = new System.Windows.Forms.Button();
            this.resetBtn = new System.Windows.Forms.Button();
            this.evaluationTab = new System.Windows.Forms.TabPage();
            this.cplFlowLayoutForPopup1 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.cplModalPopup1 = new SolriNia.Controls.CplModalPopup();
            this.cplErrorMsg1 = new SolriNia.Controls.CplErrorMsg();
            this.gb9 = new System.Windows.Forms.GroupBox();
            this.barListBtn = new System.Windows.Forms.Button();
            this.labelLbl1 = new System.Windows.Forms.Label();
            this.gb8 = new System.Windows.Forms.GroupBox();
            this.barOutputBtn = new System.Windows.Forms.Button();
            this.barsLbl1 = new System.Windows.Forms.Label();
            this.tagsLbl1 = new System.Windows.Forms.Label();
            this.cplModalPopup2 = new SolriNia.Controls.CplModalPopup();
            this.labelLbl3 = new System.Windows.Forms.Label();
            this.infillsLbl3 = new System.Windows.Forms.Label();
            this.tagsLbl3 = new System.Windows.Forms.Label();
            this.gb10 = new System.Windows.Forms.GroupBox();
            this.gb11 = new System.Windows.Forms.GroupBox();
            this.view0Radio2 = new System.Windows.Forms.RadioButton();
            this.view1Radio2 = new System.Windows.Forms.RadioButton();
            this.gb14 = new System.Windows.Forms.GroupBox();
            this.singleRadio = new System.Windows.Forms.RadioButton();
            this.horRadio = new System.Windows.Forms.RadioButton();
            this.verRadio = new System.Windows.Forms.RadioButton();
            this.panelOutputBtn = new System.Windows.Forms.Button();
            this.gb12 = new System.Windows.Forms.GroupBox();
            this.isDimChk = new System.Windows.Forms.CheckBox();
            this.dimEditBtn = new System.Windows.Forms.Button();
            this.gb15 = new System.Windows.Forms.GroupBox();
            this.panelListBtn = new System.Windows.Forms.Button();
            this.gb13 = new System.Windows.Forms.GroupBox();
            this.isLabelChk = new System.Windows.Forms.CheckBox();
            this.cplModalPopup5 = new SolriNia.Controls.CplModalPopup();
            this.labelLbl5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bgrListBtn = new System.Windows.Forms.Button();
            this.tagsLbl5 = new System.Windows.Forms.Label();
            this.cplModalPopup3 = new SolriNia.Controls.CplModalPopup();
            this.labelLbl4 = new System.Windows.Forms.Label();
            this.gb16 = new System.Windows.Forms.GroupBox();
            this.elevListBtn = new System.Windows.Forms.Button();
            this.tagsLbl4 = new System.Windows.Forms.Label();
            this.cplModalPopup4 = new SolriNia.Controls.CplModalPopup();
            this.frontSchemeInsertBtn = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.remMnu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMnu = new System.Windows.Forms.ToolStripMenuItem();
            this.moveMnu = new System.Windows.Forms.ToolStripMenuItem();
            this.editMnu = new System.Windows.Forms.ToolStripMenuItem();
            this.tagMnu = new System.Windows.Forms.ToolStripMenuItem();
            this.objectBtn = new System.Windows.Forms.Button();
            this.convertBtn = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.mainTab.SuspendLayout();
            this.gb5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.projectTab.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb6.SuspendLayout();
            this.positioningTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbMullion.SuspendLayout();
            this.gbTransom.SuspendLayout();
            this.gbReceptor.SuspendLayout();
            this.gbBar.SuspendLayout();
            this.gbPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.evaluationTab.SuspendLayout();
            this.cplFlowLayoutForPopup1.SuspendLayout();
            this.cplModalPopup1.InternalGroupBox.SuspendLayout();
            this.cplModalPopup1.SuspendLayout();
            this.gb9.SuspendLayout();
            this.gb8.SuspendLayout();
            this.cplModalPopup2.InternalGroupBox.SuspendLayout();
            this.cplModalPopup2.SuspendLayout();
            this.gb10.SuspendLayout();
            this.gb11.SuspendLayout();
            this.gb14.SuspendLayout();
            this.gb12.SuspendLayout();
            this.gb15.SuspendLayout();
            this.gb13.SuspendLayout();
            this.cplModalPopup5.InternalGroupBox.SuspendLayout();
            this.cplModalPopup5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.cplModalPopup3.InternalGroupBox.SuspendLayout();
            this.cplModalPopup3.SuspendLayout();
            this.gb16.SuspendLayout();
            this.cplModalPopup4.InternalGroupBox.SuspendLayout();
            this.cplModalPopup4.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();

            this.panel4.Location = new System.Drawing.Point(519, 589);
            this.panel4.Size = new System.Drawing.Size(331, 24);
            this.panel4.TabIndex = 0;
            this.btn_OK.Location = new System.Drawing.Point(246, 91);
            this.btn_OK.Size = new System.Drawing.Size(120, 23);
            this.btn_OK.Text = "Einfügen";
            this.btn_Cancel.Location = new System.Drawing.Point(122, 2);
            this.btn_Cancel.Size = new System.Drawing.Size(100, 23);
            this.btn_Cancel.Text = "Schliessen";
            this.btn_Help.Location = new System.Drawing.Point(224, 2);
            this.btn_Help.Size = new System.Drawing.Size(100, 23);

            this.imgDp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.imgDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgDp.Location = new System.Drawing.Point(12, 37);
            this.imgDp.Name = "imgDp";
            this.imgDp.Size = new System.Drawing.Size(419, 517);
            this.imgDp.TabIndex = 1;
            this.imgDp.TabStop = false;

            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.mainTab);
            this.tabControl1.Controls.Add(this.projectTab);
            this.tabControl1.Controls.Add(this.positioningTab);
            this.tabControl1.Controls.Add(this.evaluationTab);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Location = new System.Drawing.Point(437, 15);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(406, 539);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);

            this.mainTab.Controls.Add(this.gb5);
            this.mainTab.Controls.Add(this.purgeBtn);
            this.mainTab.Controls.Add(this.editBtn);
            this.mainTab.Location = new System.Drawing.Point(4, 22);
            this.mainTab.Name = "mainTab";
            this.mainTab.Padding = new System.Windows.Forms.Padding(3);
            this.mainTab.Size = new System.Drawing.Size(398, 513);
            this.mainTab.TabIndex = 0;
            this.mainTab.Text = "Objekte";
            this.mainTab.UseVisualStyleBackColor = true;

            this.gb5.Controls.Add(this.panel2);
            this.gb5.Controls.Add(this.panel1);
            this.gb5.Controls.Add(this.btn_OK);
            this.gb5.Controls.Add(this.mInsertBtn);
            this.gb5.Controls.Add(this.errorMsg);
            this.gb5.Controls.Add(this.drawObjectsLbl);
            this.gb5.Controls.Add(this.bimObjectsLbl);
            this.gb5.Controls.Add(this.nbrBtn);
            this.gb5.Location = new System.Drawing.Point(14, 217);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(372, 162);
            this.gb5.TabIndex = 9;
            this.gb5.TabStop = false;
            this.gb5.Text = "Einfügen";
            this.gb5.Controls.SetChildIndex(this.nbrBtn, 0);
            this.gb5.Controls.SetChildIndex(this.bimObjectsLbl, 0);
            this.gb5.Controls.SetChildIndex(this.drawObjectsLbl, 0);
            this.gb5.Controls.SetChildIndex(this.errorMsg, 0);
            this.gb5.Controls.SetChildIndex(this.mInsertBtn, 0);
            this.gb5.Controls.SetChildIndex(this.btn_OK, 0);
            this.gb5.Controls.SetChildIndex(this.panel1, 0);
            this.gb5.Controls.SetChildIndex(this.panel2, 0);

            this.panel2.Controls.Add(this.bimRadio);
            this.panel2.Controls.Add(this.drawRadio);
            this.panel2.Location = new System.Drawing.Point(6, 15);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(360, 25);
            this.panel2.TabIndex = 17;

            this.bimRadio.AutoSize = true;
            this.bimRadio.Location = new System.Drawing.Point(197, 4);
            this.bimRadio.Name = "bimRadio";
            this.bimRadio.Size = new System.Drawing.Size(87, 17);
            this.bimRadio.TabIndex = 1;
            this.bimRadio.Text = "CAD-Position";
            this.bimRadio.Click += new System.EventHandler(this.bimRadio_Click);

            this.drawRadio.AutoSize = true;
            this.drawRadio.Location = new System.Drawing.Point(11, 4);
            this.drawRadio.Name = "drawRadio";
            this.drawRadio.Size = new System.Drawing.Size(123, 17);
            this.drawRadio.TabIndex = 0;
            this.drawRadio.Text = "Fertigungszeichnung";
            this.drawRadio.Click += new System.EventHandler(this.drawRadio_Click);

            this.panel1.Controls.Add(this.view0Radio);
            this.panel1.Controls.Add(this.view1Radio);
            this.panel1.Location = new System.Drawing.Point(3, 87);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 27);
            this.panel1.TabIndex = 16;

            this.view0Radio.Location = new System.Drawing.Point(14, 7);
            this.view0Radio.Name = "view0Radio";
            this.view0Radio.Size = new System.Drawing.Size(100, 17);
            this.view0Radio.TabIndex = 7;
            this.view0Radio.Text = "Innenansicht";
            this.view0Radio.Click += new System.EventHandler(this.view0Radio_Click);

            this.view1Radio.Location = new System.Drawing.Point(120, 7);
            this.view1Radio.Name = "view1Radio";
            this.view1Radio.Size = new System.Drawing.Size(100, 17);
            this.view1Radio.TabIndex = 8;
            this.view1Radio.Text = "Aussenansicht";
            this.view1Radio.Click += new System.EventHandler(this.view1Radio_Click);

            this.mInsertBtn.Location = new System.Drawing.Point(246, 120);
            this.mInsertBtn.Name = "mInsertBtn";
            this.mInsertBtn.Size = new System.Drawing.Size(120, 23);
            this.mInsertBtn.TabIndex = 15;
            this.mInsertBtn.Text = "Mehrfach...";
            this.mInsertBtn.Click += new System.EventHandler(this.mInsertBtn_Click);

            this.errorMsg.AutoSize = true;
            this.errorMsg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.errorMsg.Location = new System.Drawing.Point(13, 62);
            this.errorMsg.Name = "errorMsg";
            this.errorMsg.Size = new System.Drawing.Size(35, 29);
            this.errorMsg.TabIndex = 9;

            this.drawObjectsLbl.AutoSize = true;
            this.drawObjectsLbl.Location = new System.Drawing.Point(17, 43);
            this.drawObjectsLbl.Name = "drawObjectsLbl";
            this.drawObjectsLbl.Size = new System.Drawing.Size(70, 13);
            this.drawObjectsLbl.TabIndex = 2;
            this.drawObjectsLbl.Text = "draw_objects";

            this.bimObjectsLbl.AutoSize = true;
            this.bimObjectsLbl.Location = new System.Drawing.Point(203, 43);
            this.bimObjectsLbl.Name = "bimObjectsLbl";
            this.bimObjectsLbl.Size = new System.Drawing.Size(63, 13);
            this.bimObjectsLbl.TabIndex = 3;
            this.bimObjectsLbl.Text = "bim_objects";

            this.nbrBtn.Location = new System.Drawing.Point(323, 62);
            this.nbrBtn.Name = "nbrBtn";
            this.nbrBtn.Size = new System.Drawing.Size(43, 23);
            this.nbrBtn.TabIndex = 4;
            this.nbrBtn.Text = "=";
            this.nbrBtn.Click += new System.EventHandler(this.nbrBtn_Click);

            this.purgeBtn.Location = new System.Drawing.Point(140, 188);
            this.purgeBtn.Name = "purgeBtn";
            this.purgeBtn.Size = new System.Drawing.Size(120, 23);
            this.purgeBtn.TabIndex = 11;
            this.purgeBtn.Text = "Bereinigen";
            this.purgeBtn.Click += new System.EventHandler(this.purgeBtn_Click);

            this.editBtn.Location = new System.Drawing.Point(266, 188);
            this.editBtn.Name = "editBtn";
            this.editBtn.Size = new System.Drawing.Size(120, 23);
            this.editBtn.TabIndex = 15;
            this.editBtn.Text = "Bearbeiten ...";
            this.editBtn.Click += new System.EventHandler(this.editBtn_Click);

            this.projectTab.Controls.Add(this.gb1);
            this.projectTab.Controls.Add(this.gb6);
            this.projectTab.Location = new System.Drawing.Point(4, 22);
            this.projectTab.Name = "projectTab";
            this.projectTab.Padding = new System.Windows.Forms.Padding(3);
            this.projectTab.Size = new System.Drawing.Size(398, 513);
            this.projectTab.TabIndex = 1;
            this.projectTab.Text = "Projekt";
            this.projectTab.UseVisualStyleBackColor = true;

            this.gb1.Controls.Add(this.labelLbl);
            this.gb1.Controls.Add(this.bindsLb);
            this.gb1.Controls.Add(this.lbl4);
            this.gb1.Controls.Add(this.totalLbl);
            this.gb1.Controls.Add(this.addBtn);
            this.gb1.Controls.Add(this.remBtn2);
            this.gb1.Location = new System.Drawing.Point(9, 6);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(376, 188);
            this.gb1.TabIndex = 2;
            this.gb1.TabStop = false;
            this.gb1.Text = "Zuordnung";

            this.labelLbl.AutoSize = true;
            this.labelLbl.Location = new System.Drawing.Point(8, 15);
            this.labelLbl.Name = "labelLbl";
            this.labelLbl.Size = new System.Drawing.Size(29, 13);
            this.labelLbl.TabIndex = 0;
            this.labelLbl.Text = "label";

            this.bindsLb.Location = new System.Drawing.Point(8, 34);
            this.bindsLb.Name = "bindsLb";
            this.bindsLb.Size = new System.Drawing.Size(353, 95);
            this.bindsLb.TabIndex = 1;
            this.bindsLb.SelectedIndexChanged += new System.EventHandler(this.bindsLb_SelectedIndexChanged);

            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(20, 145);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(46, 13);
            this.lbl4.TabIndex = 2;
            this.lbl4.Text = "Gesamt:";

            this.totalLbl.AutoSize = true;
            this.totalLbl.Location = new System.Drawing.Point(126, 145);
            this.totalLbl.Name = "totalLbl";
            this.totalLbl.Size = new System.Drawing.Size(13, 13);
            this.totalLbl.TabIndex = 3;
            this.totalLbl.Text = "1";

            this.addBtn.Location = new System.Drawing.Point(165, 140);
            this.addBtn.Name = "addBtn";
            this.addBtn.Size = new System.Drawing.Size(100, 23);
            this.addBtn.TabIndex = 4;
            this.addBtn.Text = "Hinzu";
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);

            this.remBtn2.Location = new System.Drawing.Point(270, 140);
            this.remBtn2.Name = "remBtn2";
            this.remBtn2.Size = new System.Drawing.Size(100, 23);
            this.remBtn2.TabIndex = 5;
            this.remBtn2.Text = "Entf";
            this.remBtn2.Click += new System.EventHandler(this.remBtn2_Click);

            this.gb6.Controls.Add(this.lbl9);
            this.gb6.Controls.Add(this.lbl10);
            this.gb6.Controls.Add(this.lbl11);
            this.gb6.Controls.Add(this.projectNameLbl);
            this.gb6.Controls.Add(this.offerLbl);
            this.gb6.Controls.Add(this.lotNameLbl);
            this.gb6.Controls.Add(this.projectLabelLbl);
            this.gb6.Controls.Add(this.lotLabelLbl);
            this.gb6.Controls.Add(this.lbl19);
            this.gb6.Controls.Add(this.lbl20);
            this.gb6.Controls.Add(this.positionTb);
            this.gb6.Controls.Add(this.nbrTb);
            this.gb6.Controls.Add(this.lbl23);
            this.gb6.Controls.Add(this.bimPosCb);
            this.gb6.Controls.Add(this.bimNbrLbl);
            this.gb6.Location = new System.Drawing.Point(6, 200);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(379, 181);
            this.gb6.TabIndex = 3;
            this.gb6.TabStop = false;
            this.gb6.Text = "Zuordnung";

            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(12, 20);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(41, 13);
            this.lbl9.TabIndex = 0;
            this.lbl9.Text = "Auftrag";

            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(12, 39);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(47, 13);
            this.lbl10.TabIndex = 1;
            this.lbl10.Text = "Angebot";

            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(11, 58);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(57, 13);
            this.lbl11.TabIndex = 2;
            this.lbl11.Text = "Teilauftrag";

            this.projectNameLbl.AutoSize = true;
            this.projectNameLbl.Location = new System.Drawing.Point(122, 20);
            this.projectNameLbl.Name = "projectNameLbl";
            this.projectNameLbl.Size = new System.Drawing.Size(39, 13);
            this.projectNameLbl.TabIndex = 3;
            this.projectNameLbl.Text = "project";

            this.offerLbl.AutoSize = true;
            this.offerLbl.Location = new System.Drawing.Point(122, 39);
            this.offerLbl.Name = "offerLbl";
            this.offerLbl.Size = new System.Drawing.Size(39, 13);
            this.offerLbl.TabIndex = 4;
            this.offerLbl.Text = "project";

            this.lotNameLbl.AutoSize = true;
            this.lotNameLbl.Location = new System.Drawing.Point(122, 58);
            this.lotNameLbl.Name = "lotNameLbl";
            this.lotNameLbl.Size = new System.Drawing.Size(18, 13);
            this.lotNameLbl.TabIndex = 5;
            this.lotNameLbl.Text = "lot";

            this.projectLabelLbl.AutoSize = true;
            this.projectLabelLbl.Location = new System.Drawing.Point(225, 20);
            this.projectLabelLbl.Name = "projectLabelLbl";
            this.projectLabelLbl.Size = new System.Drawing.Size(29, 13);
            this.projectLabelLbl.TabIndex = 6;
            this.projectLabelLbl.Text = "label";

            this.lotLabelLbl.AutoSize = true;
            this.lotLabelLbl.Location = new System.Drawing.Point(225, 58);
            this.lotLabelLbl.Name = "lotLabelLbl";
            this.lotLabelLbl.Size = new System.Drawing.Size(29, 13);
            this.lotLabelLbl.TabIndex = 8;
            this.lotLabelLbl.Text = "label";

            this.lbl19.AutoSize = true;
            this.lbl19.Location = new System.Drawing.Point(12, 118);
            this.lbl19.Name = "lbl19";
            this.lbl19.Size = new System.Drawing.Size(44, 13);
            this.lbl19.TabIndex = 9;
            this.lbl19.Text = "Position";

            this.lbl20.AutoSize = true;
            this.lbl20.Location = new System.Drawing.Point(12, 144);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new System.Drawing.Size(54, 13);
            this.lbl20.TabIndex = 10;
            this.lbl20.Text = "Stückzahl";

            this.positionTb.Location = new System.Drawing.Point(111, 114);
            this.positionTb.Name = "positionTb";
            this.positionTb.Size = new System.Drawing.Size(65, 20);
            this.positionTb.TabIndex = 11;
            this.positionTb.Validating += new System.ComponentModel.CancelEventHandler(this.positionTb_Validating);

            this.nbrTb.Location = new System.Drawing.Point(111, 141);
            this.nbrTb.Name = "nbrTb";
            this.nbrTb.Size = new System.Drawing.Size(65, 20);
            this.nbrTb.TabIndex = 12;
            this.nbrTb.Validating += new System.ComponentModel.CancelEventHandler(this.nbrTb_Validating);

            this.lbl23.AutoSize = true;
            this.lbl23.Location = new System.Drawing.Point(186, 118);
            this.lbl23.Name = "lbl23";
            this.lbl23.Size = new System.Drawing.Size(81, 13);
            this.lbl23.TabIndex = 13;
            this.lbl23.Text = "CAD-Positionen";

            this.bimPosCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bimPosCb.Location = new System.Drawing.Point(273, 114);
            this.bimPosCb.Name = "bimPosCb";
            this.bimPosCb.Size = new System.Drawing.Size(100, 21);
            this.bimPosCb.TabIndex = 14;
            this.bimPosCb.SelectedIndexChanged += new System.EventHandler(this.bimPosCb_SelectedIndexChanged);

            this.bimNbrLbl.AutoSize = true;
            this.bimNbrLbl.Location = new System.Drawing.Point(275, 144);
            this.bimNbrLbl.Name = "bimNbrLbl";
            this.bimNbrLbl.Size = new System.Drawing.Size(23, 13);
            this.bimNbrLbl.TabIndex = 15;
            this.bimNbrLbl.Text = "bim";

            this.positioningTab.Controls.Add(this.groupBox1);
            this.positioningTab.Location = new System.Drawing.Point(4, 22);
            this.positioningTab.Name = "positioningTab";
            this.positioningTab.Padding = new System.Windows.Forms.Padding(3);
            this.positioningTab.Size = new System.Drawing.Size(398, 513);
            this.positioningTab.TabIndex = 2;
            this.positioningTab.Text = "Einstellungen";
            this.positioningTab.UseVisualStyleBackColor = true;

            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(383, 459);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Positionierung";

            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.LabelLbl2);
            this.flowLayoutPanel1.Controls.Add(this.gbMullion);
            this.flowLayoutPanel1.Controls.Add(this.gbTransom);
            this.flowLayoutPanel1.Controls.Add(this.gbReceptor);
            this.flowLayoutPanel1.Controls.Add(this.gbBar);
            this.flowLayoutPanel1.Controls.Add(this.gbPanel);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 18);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(371, 477);
            this.flowLayoutPanel1.TabIndex = 15;

            this.LabelLbl2.AutoSize = true;
            this.LabelLbl2.Location = new System.Drawing.Point(3, 0);
            this.LabelLbl2.Name = "LabelLbl2";
            this.LabelLbl2.Size = new System.Drawing.Size(29, 13);
            this.LabelLbl2.TabIndex = 5;
            this.LabelLbl2.Text = "label";

            this.gbMullion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMullion.AutoSize = true;
            this.gbMullion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbMullion.Controls.Add(this.mullionBarPrefixTb);
            this.gbMullion.Controls.Add(this.lbl3);
            this.gbMullion.Controls.Add(this.mullionGlazingPrefixTb);
            this.gbMullion.Controls.Add(this.lbl5);
            this.gbMullion.Location = new System.Drawing.Point(3, 16);
            this.gbMullion.Name = "gbMullion";
            this.gbMullion.Size = new System.Drawing.Size(363, 85);
            this.gbMullion.TabIndex = 6;
            this.gbMullion.TabStop = false;
            this.gbMullion.Text = "Pfosten";

            this.mullionBarPrefixTb.Location = new System.Drawing.Point(20, 20);
            this.mullionBarPrefixTb.Name = "mullionBarPrefixTb";
            this.mullionBarPrefixTb.Size = new System.Drawing.Size(100, 20);
            this.mullionBarPrefixTb.TabIndex = 0;
            this.mullionBarPrefixTb.Validating += new System.ComponentModel.CancelEventHandler(this.mullionBarPrefixTb_Validating);

            this.lbl3.Location = new System.Drawing.Point(126, 20);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(231, 13);
            this.lbl3.TabIndex = 1;
            this.lbl3.Text = "Prefix Stabbaugruppe";

            this.mullionGlazingPrefixTb.Location = new System.Drawing.Point(20, 46);
            this.mullionGlazingPrefixTb.Name = "mullionGlazingPrefixTb";
            this.mullionGlazingPrefixTb.Size = new System.Drawing.Size(100, 20);
            this.mullionGlazingPrefixTb.TabIndex = 2;
            this.mullionGlazingPrefixTb.Validating += new System.ComponentModel.CancelEventHandler(this.mullionGlazingPrefixTb_Validating);

            this.lbl5.Location = new System.Drawing.Point(126, 46);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(231, 13);
            this.lbl5.TabIndex = 3;
            this.lbl5.Text = "Prefix Verglasung";

            this.gbTransom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTransom.AutoSize = true;
            this.gbTransom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbTransom.Controls.Add(this.transomBarPrefixTb);
            this.gbTransom.Controls.Add(this.lbl8);
            this.gbTransom.Controls.Add(this.transomGlazingPrefixTb);
            this.gbTransom.Controls.Add(this.label2);
            this.gbTransom.Location = new System.Drawing.Point(3, 107);
            this.gbTransom.Name = "gbTransom";
            this.gbTransom.Size = new System.Drawing.Size(363, 85);
            this.gbTransom.TabIndex = 7;
            this.gbTransom.TabStop = false;
            this.gbTransom.Text = "Riegel";

            this.transomBarPrefixTb.Location = new System.Drawing.Point(20, 20);
            this.transomBarPrefixTb.Name = "transomBarPrefixTb";
            this.transomBarPrefixTb.Size = new System.Drawing.Size(100, 20);
            this.transomBarPrefixTb.TabIndex = 0;
            this.transomBarPrefixTb.Validating += new System.ComponentModel.CancelEventHandler(this.transomBarPrefixTb_Validating);

            this.lbl8.Location = new System.Drawing.Point(126, 20);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(231, 13);
            this.lbl8.TabIndex = 1;
            this.lbl8.Text = "Prefix Stabbaugruppe";

            this.transomGlazingPrefixTb.Location = new System.Drawing.Point(20, 46);
            this.transomGlazingPrefixTb.Name = "transomGlazingPrefixTb";
            this.transomGlazingPrefixTb.Size = new System.Drawing.Size(100, 20);
            this.transomGlazingPrefixTb.TabIndex = 2;
            this.transomGlazingPrefixTb.Validating += new System.ComponentModel.CancelEventHandler(this.transomGlazingPrefixTb_Validating);

            this.label2.Location = new System.Drawing.Point(126, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Prefix Verglasung";

            this.gbReceptor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReceptor.AutoSize = true;
            this.gbReceptor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbReceptor.Controls.Add(this.receptorPrefixTb);
            this.gbReceptor.Controls.Add(this.lbl13);
            this.gbReceptor.Location = new System.Drawing.Point(3, 198);
            this.gbReceptor.Name = "gbReceptor";
            this.gbReceptor.Size = new System.Drawing.Size(363, 59);
            this.gbReceptor.TabIndex = 8;
            this.gbReceptor.TabStop = false;
            this.gbReceptor.Text = "Wandanschlussprofil";

            this.receptorPrefixTb.Location = new System.Drawing.Point(20, 20);
            this.receptorPrefixTb.Name = "receptorPrefixTb";
            this.receptorPrefixTb.Size = new System.Drawing.Size(100, 20);
            this.receptorPrefixTb.TabIndex = 0;
            this.receptorPrefixTb.Validating += new System.ComponentModel.CancelEventHandler(this.receptorPrefixTb_Validating);

            this.lbl13.Location = new System.Drawing.Point(126, 20);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(231, 13);
            this.lbl13.TabIndex = 1;
            this.lbl13.Text = "Prefix Stabbaugruppe";

            this.gbBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbBar.AutoSize = true;
            this.gbBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbBar.Controls.Add(this.barPrefixTb);
            this.gbBar.Controls.Add(this.label5);
            this.gbBar.Controls.Add(this.glazingPrefixTb);
            this.gbBar.Controls.Add(this.label7);
            this.gbBar.Location = new System.Drawing.Point(3, 263);
            this.gbBar.Name = "gbBar";
            this.gbBar.Size = new System.Drawing.Size(363, 85);
            this.gbBar.TabIndex = 11;
            this.gbBar.TabStop = false;
            this.gbBar.Text = "Stäbe";

            this.barPrefixTb.Location = new System.Drawing.Point(20, 20);
            this.barPrefixTb.Name = "barPrefixTb";
            this.barPrefixTb.Size = new System.Drawing.Size(100, 20);
            this.barPrefixTb.TabIndex = 0;
            this.barPrefixTb.Validating += new System.ComponentModel.CancelEventHandler(this.barPrefixTb_Validating);

            this.label5.Location = new System.Drawing.Point(126, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(231, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Prefix Stabbaugruppe";

            this.glazingPrefixTb.Location = new System.Drawing.Point(20, 46);
            this.glazingPrefixTb.Name = "glazingPrefixTb";
            this.glazingPrefixTb.Size = new System.Drawing.Size(100, 20);
            this.glazingPrefixTb.TabIndex = 2;
            this.glazingPrefixTb.Validating += new System.ComponentModel.CancelEventHandler(this.glazingPrefixTb_Validating);

            this.label7.Location = new System.Drawing.Point(126, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(231, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Prefix Verglasung";

            this.gbPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPanel.AutoSize = true;
            this.gbPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbPanel.Controls.Add(this.panelPrefixTb);
            this.gbPanel.Controls.Add(this.label3);
            this.gbPanel.Controls.Add(this.framePrefixTb);
            this.gbPanel.Controls.Add(this.lbl18);
            this.gbPanel.Location = new System.Drawing.Point(3, 354);
            this.gbPanel.Name = "gbPanel";
            this.gbPanel.Size = new System.Drawing.Size(363, 85);
            this.gbPanel.TabIndex = 9;
            this.gbPanel.TabStop = false;
            this.gbPanel.Text = "Füllung";

            this.panelPrefixTb.Location = new System.Drawing.Point(20, 20);
            this.panelPrefixTb.Name = "panelPrefixTb";
            this.panelPrefixTb.Size = new System.Drawing.Size(100, 20);
            this.panelPrefixTb.TabIndex = 0;
            this.panelPrefixTb.Validating += new System.ComponentModel.CancelEventHandler(this.panelPrefixTb_Validating);

            this.label3.Location = new System.Drawing.Point(126, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(231, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Prefix Fuellung";

            this.framePrefixTb.Location = new System.Drawing.Point(20, 46);
            this.framePrefixTb.Name = "framePrefixTb";
            this.framePrefixTb.Size = new System.Drawing.Size(100, 20);
            this.framePrefixTb.TabIndex = 2;
            this.framePrefixTb.Validating += new System.ComponentModel.CancelEventHandler(this.framePrefixTb_Validating);

            this.lbl18.Location = new System.Drawing.Point(126, 46);
            this.lbl18.Name = "lbl18";
            this.lbl18.Size = new System.Drawing.Size(231, 13);
            this.lbl18.TabIndex = 3;
            this.lbl18.Text = "Prefix Einsatzelement";

            this.panel3.Controls.Add(this.applyBtn);
            this.panel3.Controls.Add(this.resetBtn);
            this.panel3.Location = new System.Drawing.Point(372, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(368, 30);
            this.panel3.TabIndex = 39;

            this.applyBtn.Location = new System.Drawing.Point(163, 3);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size(100, 23);
            this.applyBtn.TabIndex = 6;
            this.applyBtn.Text = "Anwenden";
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);

            this.resetBtn.Location = new System.Drawing.Point(268, 3);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(100, 23);
            this.resetBtn.TabIndex = 7;
            this.resetBtn.Text = "Reset";
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);

            this.evaluationTab.Controls.Add(this.cplFlowLayoutForPopup1);
            this.evaluationTab.Location = new System.Drawing.Point(4, 22);
            this.evaluationTab.Name = "evaluationTab";
            this.evaluationTab.Padding = new System.Windows.Forms.Padding(3);
            this.evaluationTab.Size = new System.Drawing.Size(398, 513);
            this.evaluationTab.TabIndex = 3;
            this.evaluationTab.Text = "Auswertung";
            this.evaluationTab.UseVisualStyleBackColor = true;

            this.cplFlowLayoutForPopup1.Controls.Add(this.cplModalPopup1);
            this.cplFlowLayoutForPopup1.Controls.Add(this.cplModalPopup2);
            this.cplFlowLayoutForPopup1.Controls.Add(this.cplModalPopup5);
            this.cplFlowLayoutForPopup1.Controls.Add(this.cplModalPopup3);
            this.cplFlowLayoutForPopup1.Controls.Add(this.cplModalPopup4);
            this.cplFlowLayoutForPopup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.cplFlowLayoutForPopup1.Location = new System.Drawing.Point(6, 6);
            this.cplFlowLayoutForPopup1.Name = "cplFlowLayoutForPopup1";
            this.cplFlowLayoutForPopup1.Size = new System.Drawing.Size(386, 504);
            this.cplFlowLayoutForPopup1.TabIndex = 0;
            // 
            // cplModalPopup1
            // 
            this.cplModalPopup1.AutoSize = true;
            this.cplModalPopup1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cplModalPopup1.BackColor = System.Drawing.Color.Transparent;

            this.cplModalPopup1.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cplModalPopup1.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("cplModalPopup1.InternalButton.Image")));
            this.cplModalPopup1.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cplModalPopup1.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.cplModalPopup1.InternalButton.Name = "InternalButton";
            this.cplModalPopup1.InternalButton.Size = new System.Drawing.Size(373, 23);
            this.cplModalPopup1.InternalButton.TabIndex = 0;
            this.cplModalPopup1.InternalButton.Tag = "barBtn";
            this.cplModalPopup1.InternalButton.Text = "Stäbe";
            this.cplModalPopup1.InternalButton.UseVisualStyleBackColor = true;
            this.cplModalPopup1.InternalButton.Click += new System.EventHandler(this.cplModalPopup1_InternalButton_Click);

            this.cplModalPopup1.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.cplErrorMsg1);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.gb9);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.labelLbl1);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.gb8);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.barsLbl1);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.tagsLbl1);
            this.cplModalPopup1.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.cplModalPopup1.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.cplModalPopup1.InternalGroupBox.Name = "InternalGroupBox";
            this.cplModalPopup1.InternalGroupBox.Size = new System.Drawing.Size(373, 194);
            this.cplModalPopup1.InternalGroupBox.TabIndex = 1;
            this.cplModalPopup1.InternalGroupBox.TabStop = false;
            this.cplModalPopup1.InternalGroupBox.Visible = false;
            this.cplModalPopup1.Location = new System.Drawing.Point(3, 3);
            this.cplModalPopup1.Name = "cplModalPopup1";
            this.cplModalPopup1.Size = new System.Drawing.Size(380, 223);
            this.cplModalPopup1.TabIndex = 0;

            this.cplErrorMsg1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cplErrorMsg1.Location = new System.Drawing.Point(16, 166);
            this.cplErrorMsg1.Name = "cplErrorMsg1";
            this.cplErrorMsg1.Size = new System.Drawing.Size(181, 31);
            this.cplErrorMsg1.TabIndex = 11;

            this.gb9.Controls.Add(this.barListBtn);
            this.gb9.Location = new System.Drawing.Point(16, 119);
            this.gb9.Name = "gb9";
            this.gb9.Size = new System.Drawing.Size(343, 46);
            this.gb9.TabIndex = 10;
            this.gb9.TabStop = false;
            this.gb9.Text = "Liste";

            this.barListBtn.Location = new System.Drawing.Point(228, 15);
            this.barListBtn.Name = "barListBtn";
            this.barListBtn.Size = new System.Drawing.Size(100, 23);
            this.barListBtn.TabIndex = 0;
            this.barListBtn.Text = "Liste ...";
            this.barListBtn.Click += new System.EventHandler(this.barListBtn_Click);

            this.labelLbl1.AutoSize = true;
            this.labelLbl1.Location = new System.Drawing.Point(13, 12);
            this.labelLbl1.Name = "labelLbl1";
            this.labelLbl1.Size = new System.Drawing.Size(29, 13);
            this.labelLbl1.TabIndex = 5;
            this.labelLbl1.Text = "label";

            this.gb8.Controls.Add(this.barOutputBtn);
            this.gb8.Location = new System.Drawing.Point(16, 70);
            this.gb8.Name = "gb8";
            this.gb8.Size = new System.Drawing.Size(343, 46);
            this.gb8.TabIndex = 9;
            this.gb8.TabStop = false;
            this.gb8.Text = "Auszug";

            this.barOutputBtn.Location = new System.Drawing.Point(228, 14);
            this.barOutputBtn.Name = "barOutputBtn";
            this.barOutputBtn.Size = new System.Drawing.Size(100, 23);
            this.barOutputBtn.TabIndex = 0;
            this.barOutputBtn.Text = "Auszug ...";
            this.barOutputBtn.Click += new System.EventHandler(this.barOutputBtn_Click);

            this.barsLbl1.AutoSize = true;
            this.barsLbl1.Location = new System.Drawing.Point(13, 31);
            this.barsLbl1.Name = "barsLbl1";
            this.barsLbl1.Size = new System.Drawing.Size(27, 13);
            this.barsLbl1.TabIndex = 6;
            this.barsLbl1.Text = "bars";

            this.tagsLbl1.AutoSize = true;
            this.tagsLbl1.Location = new System.Drawing.Point(13, 50);
            this.tagsLbl1.Name = "tagsLbl1";
            this.tagsLbl1.Size = new System.Drawing.Size(27, 13);
            this.tagsLbl1.TabIndex = 7;
            this.tagsLbl1.Text = "tags";

            this.cplModalPopup2.AutoSize = true;
            this.cplModalPopup2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cplModalPopup2.BackColor = System.Drawing.Color.Transparent;

            this.cplModalPopup2.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cplModalPopup2.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("cplModalPopup2.InternalButton.Image")));
            this.cplModalPopup2.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cplModalPopup2.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.cplModalPopup2.InternalButton.Name = "InternalButton";
            this.cplModalPopup2.InternalButton.Size = new System.Drawing.Size(373, 23);
            this.cplModalPopup2.InternalButton.TabIndex = 0;
            this.cplModalPopup2.InternalButton.Tag = "panelBtn";
            this.cplModalPopup2.InternalButton.Text = "Füllungen";
            this.cplModalPopup2.InternalButton.UseVisualStyleBackColor = true;
            this.cplModalPopup2.InternalButton.Click += new System.EventHandler(this.cplModalPopup2_InternalButton_Click);

            this.cplModalPopup2.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cplModalPopup2.InternalGroupBox.Controls.Add(this.labelLbl3);
            this.cplModalPopup2.InternalGroupBox.Controls.Add(this.infillsLbl3);
            this.cplModalPopup2.InternalGroupBox.Controls.Add(this.tagsLbl3);
            this.cplModalPopup2.InternalGroupBox.Controls.Add(this.gb10);
            this.cplModalPopup2.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.cplModalPopup2.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.cplModalPopup2.InternalGroupBox.Name = "InternalGroupBox";
            this.cplModalPopup2.InternalGroupBox.Size = new System.Drawing.Size(373, 338);
            this.cplModalPopup2.InternalGroupBox.TabIndex = 1;
            this.cplModalPopup2.InternalGroupBox.TabStop = false;
            this.cplModalPopup2.InternalGroupBox.Visible = false;
            this.cplModalPopup2.Location = new System.Drawing.Point(389, 3);
            this.cplModalPopup2.Name = "cplModalPopup2";
            this.cplModalPopup2.Size = new System.Drawing.Size(380, 367);
            this.cplModalPopup2.TabIndex = 1;

            this.labelLbl3.AutoSize = true;
            this.labelLbl3.Location = new System.Drawing.Point(13, 12);
            this.labelLbl3.Name = "labelLbl3";
            this.labelLbl3.Size = new System.Drawing.Size(29, 13);
            this.labelLbl3.TabIndex = 5;
            this.labelLbl3.Text = "label";

            this.infillsLbl3.AutoSize = true;
            this.infillsLbl3.Location = new System.Drawing.Point(13, 31);
            this.infillsLbl3.Name = "infillsLbl3";
            this.infillsLbl3.Size = new System.Drawing.Size(29, 13);
            this.infillsLbl3.TabIndex = 6;
            this.infillsLbl3.Text = "infills";

            this.tagsLbl3.AutoSize = true;
            this.tagsLbl3.Location = new System.Drawing.Point(13, 50);
            this.tagsLbl3.Name = "tagsLbl3";
            this.tagsLbl3.Size = new System.Drawing.Size(27, 13);
            this.tagsLbl3.TabIndex = 7;
            this.tagsLbl3.Text = "tags";

            this.gb10.Controls.Add(this.gb11);
            this.gb10.Controls.Add(this.gb14);
            this.gb10.Controls.Add(this.panelOutputBtn);
            this.gb10.Controls.Add(this.gb12);
            this.gb10.Controls.Add(this.gb15);
            this.gb10.Controls.Add(this.gb13);
            this.gb10.Location = new System.Drawing.Point(13, 69);
            this.gb10.Name = "gb10";
            this.gb10.Size = new System.Drawing.Size(348, 260);
            this.gb10.TabIndex = 8;
            this.gb10.TabStop = false;
            this.gb10.Text = "Auszug";

            this.gb11.Controls.Add(this.view0Radio2);
            this.gb11.Controls.Add(this.view1Radio2);
            this.gb11.Location = new System.Drawing.Point(12, 17);
            this.gb11.Name = "gb11";
            this.gb11.Size = new System.Drawing.Size(326, 50);
            this.gb11.TabIndex = 0;
            this.gb11.TabStop = false;
            this.gb11.Text = "Ansicht";

            this.view0Radio2.Location = new System.Drawing.Point(20, 20);
            this.view0Radio2.Name = "view0Radio2";
            this.view0Radio2.Size = new System.Drawing.Size(100, 17);
            this.view0Radio2.TabIndex = 0;
            this.view0Radio2.Text = "Raumseite";
            this.view0Radio2.Click += new System.EventHandler(this.view0Radio2_Click);

            this.view1Radio2.Location = new System.Drawing.Point(126, 20);
            this.view1Radio2.Name = "view1Radio2";
            this.view1Radio2.Size = new System.Drawing.Size(100, 17);
            this.view1Radio2.TabIndex = 1;
            this.view1Radio2.Text = "Wetterseite";
            this.view1Radio2.Click += new System.EventHandler(this.view1Radio2_Click);

            this.gb14.Controls.Add(this.singleRadio);
            this.gb14.Controls.Add(this.horRadio);
            this.gb14.Controls.Add(this.verRadio);
            this.gb14.Location = new System.Drawing.Point(12, 126);
            this.gb14.Name = "gb14";
            this.gb14.Size = new System.Drawing.Size(326, 50);
            this.gb14.TabIndex = 1;
            this.gb14.TabStop = false;
            this.gb14.Text = "Anordnung";

            this.singleRadio.Location = new System.Drawing.Point(20, 20);
            this.singleRadio.Name = "singleRadio";
            this.singleRadio.Size = new System.Drawing.Size(100, 17);
            this.singleRadio.TabIndex = 0;
            this.singleRadio.Text = "Einzeln";
            this.singleRadio.Click += new System.EventHandler(this.singleRadio_Click_1);

            this.horRadio.Location = new System.Drawing.Point(126, 20);
            this.horRadio.Name = "horRadio";
            this.horRadio.Size = new System.Drawing.Size(100, 17);
            this.horRadio.TabIndex = 1;
            this.horRadio.Text = "Horizontal";
            this.horRadio.Click += new System.EventHandler(this.horRadio_Click_1);

            this.verRadio.Location = new System.Drawing.Point(232, 20);
            this.verRadio.Name = "verRadio";
            this.verRadio.Size = new System.Drawing.Size(100, 17);
            this.verRadio.TabIndex = 2;
            this.verRadio.Text = "Vertikal";
            this.verRadio.Click += new System.EventHandler(this.verRadio_Click_1);

            this.panelOutputBtn.Location = new System.Drawing.Point(218, 181);
            this.panelOutputBtn.Name = "panelOutputBtn";
            this.panelOutputBtn.Size = new System.Drawing.Size(100, 23);
            this.panelOutputBtn.TabIndex = 2;
            this.panelOutputBtn.Text = "Auszug ...";
            this.panelOutputBtn.Click += new System.EventHandler(this.panelOutputBtn_Click_1);

            this.gb12.Controls.Add(this.isDimChk);
            this.gb12.Controls.Add(this.dimEditBtn);
            this.gb12.Location = new System.Drawing.Point(12, 71);
            this.gb12.Name = "gb12";
            this.gb12.Size = new System.Drawing.Size(183, 50);
            this.gb12.TabIndex = 3;
            this.gb12.TabStop = false;
            this.gb12.Text = "Bemaßung";

            this.isDimChk.AutoSize = true;
            this.isDimChk.Location = new System.Drawing.Point(20, 20);
            this.isDimChk.Name = "isDimChk";
            this.isDimChk.Size = new System.Drawing.Size(15, 14);
            this.isDimChk.TabIndex = 0;
            this.isDimChk.UseVisualStyleBackColor = true;
            this.isDimChk.CheckedChanged += new System.EventHandler(this.isDimChk_CheckedChanged_1);

            this.dimEditBtn.Location = new System.Drawing.Point(126, 20);
            this.dimEditBtn.Name = "dimEditBtn";
            this.dimEditBtn.Size = new System.Drawing.Size(41, 23);
            this.dimEditBtn.TabIndex = 1;
            this.dimEditBtn.Text = "...";
            this.dimEditBtn.Click += new System.EventHandler(this.dimEditBtn_Click_1);

            this.gb15.Controls.Add(this.panelListBtn);
            this.gb15.Location = new System.Drawing.Point(12, 206);
            this.gb15.Name = "gb15";
            this.gb15.Size = new System.Drawing.Size(326, 46);
            this.gb15.TabIndex = 9;
            this.gb15.TabStop = false;
            this.gb15.Text = "Liste";

            this.panelListBtn.Location = new System.Drawing.Point(206, 14);
            this.panelListBtn.Name = "panelListBtn";
            this.panelListBtn.Size = new System.Drawing.Size(100, 23);
            this.panelListBtn.TabIndex = 0;
            this.panelListBtn.Text = "Liste ...";
            this.panelListBtn.Click += new System.EventHandler(this.panelListBtn_Click_1);

            this.gb13.Controls.Add(this.isLabelChk);
            this.gb13.Location = new System.Drawing.Point(198, 71);
            this.gb13.Name = "gb13";
            this.gb13.Size = new System.Drawing.Size(140, 50);
            this.gb13.TabIndex = 4;
            this.gb13.TabStop = false;
            this.gb13.Text = "Beschriftung";

            this.isLabelChk.AutoSize = true;
            this.isLabelChk.Location = new System.Drawing.Point(20, 20);
            this.isLabelChk.Name = "isLabelChk";
            this.isLabelChk.Size = new System.Drawing.Size(15, 14);
            this.isLabelChk.TabIndex = 0;
            this.isLabelChk.UseVisualStyleBackColor = true;
            this.isLabelChk.CheckedChanged += new System.EventHandler(this.isLabelChk_CheckedChanged_1);
            // 
            // cplModalPopup5
            // 
            this.cplModalPopup5.AutoSize = true;
            this.cplModalPopup5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cplModalPopup5.BackColor = System.Drawing.Color.Transparent;

            this.cplModalPopup5.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cplModalPopup5.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("cplModalPopup5.InternalButton.Image")));
            this.cplModalPopup5.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cplModalPopup5.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.cplModalPopup5.InternalButton.Name = "InternalButton";
            this.cplModalPopup5.InternalButton.Size = new System.Drawing.Size(373, 23);
            this.cplModalPopup5.InternalButton.TabIndex = 0;
            this.cplModalPopup5.InternalButton.Tag = "bgrBtn";
            this.cplModalPopup5.InternalButton.Text = "Baugruppen";
            this.cplModalPopup5.InternalButton.UseVisualStyleBackColor = true;
            this.cplModalPopup5.InternalButton.Click += new System.EventHandler(this.cplModalPopup5_InternalButton_Click);

            this.cplModalPopup5.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cplModalPopup5.InternalGroupBox.Controls.Add(this.labelLbl5);
            this.cplModalPopup5.InternalGroupBox.Controls.Add(this.groupBox2);
            this.cplModalPopup5.InternalGroupBox.Controls.Add(this.tagsLbl5);
            this.cplModalPopup5.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.cplModalPopup5.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.cplModalPopup5.InternalGroupBox.Name = "InternalGroupBox";
            this.cplModalPopup5.InternalGroupBox.Size = new System.Drawing.Size(373, 115);
            this.cplModalPopup5.InternalGroupBox.TabIndex = 1;
            this.cplModalPopup5.InternalGroupBox.TabStop = false;
            this.cplModalPopup5.InternalGroupBox.Visible = false;
            this.cplModalPopup5.Location = new System.Drawing.Point(775, 3);
            this.cplModalPopup5.Name = "cplModalPopup5";
            this.cplModalPopup5.Size = new System.Drawing.Size(380, 144);
            this.cplModalPopup5.TabIndex = 3;

            this.labelLbl5.AutoSize = true;
            this.labelLbl5.Location = new System.Drawing.Point(13, 12);
            this.labelLbl5.Name = "labelLbl5";
            this.labelLbl5.Size = new System.Drawing.Size(29, 13);
            this.labelLbl5.TabIndex = 5;
            this.labelLbl5.Text = "label";

            this.groupBox2.Controls.Add(this.bgrListBtn);
            this.groupBox2.Location = new System.Drawing.Point(15, 51);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(346, 53);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Liste";

            this.bgrListBtn.Location = new System.Drawing.Point(229, 18);
            this.bgrListBtn.Name = "bgrListBtn";
            this.bgrListBtn.Size = new System.Drawing.Size(100, 23);
            this.bgrListBtn.TabIndex = 0;
            this.bgrListBtn.Text = "Liste >";
            this.bgrListBtn.Click += new System.EventHandler(this.bgrListBtn_Click);

            this.tagsLbl5.AutoSize = true;
            this.tagsLbl5.Location = new System.Drawing.Point(13, 31);
            this.tagsLbl5.Name = "tagsLbl5";
            this.tagsLbl5.Size = new System.Drawing.Size(27, 13);
            this.tagsLbl5.TabIndex = 7;
            this.tagsLbl5.Text = "tags";

            this.cplModalPopup3.AutoSize = true;
            this.cplModalPopup3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cplModalPopup3.BackColor = System.Drawing.Color.Transparent;

            this.cplModalPopup3.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cplModalPopup3.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("cplModalPopup3.InternalButton.Image")));
            this.cplModalPopup3.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cplModalPopup3.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.cplModalPopup3.InternalButton.Name = "InternalButton";
            this.cplModalPopup3.InternalButton.Size = new System.Drawing.Size(373, 23);
            this.cplModalPopup3.InternalButton.TabIndex = 0;
            this.cplModalPopup3.InternalButton.Tag = "elevationBtn";
            this.cplModalPopup3.InternalButton.Text = "Elevations";
            this.cplModalPopup3.InternalButton.UseVisualStyleBackColor = true;
            this.cplModalPopup3.InternalButton.Click += new System.EventHandler(this.cplModalPopup3_InternalButton_Click);

            this.cplModalPopup3.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cplModalPopup3.InternalGroupBox.Controls.Add(this.labelLbl4);
            this.cplModalPopup3.InternalGroupBox.Controls.Add(this.gb16);
            this.cplModalPopup3.InternalGroupBox.Controls.Add(this.tagsLbl4);
            this.cplModalPopup3.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.cplModalPopup3.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.cplModalPopup3.InternalGroupBox.Name = "InternalGroupBox";
            this.cplModalPopup3.InternalGroupBox.Size = new System.Drawing.Size(379, 112);
            this.cplModalPopup3.InternalGroupBox.TabIndex = 1;
            this.cplModalPopup3.InternalGroupBox.TabStop = false;
            this.cplModalPopup3.InternalGroupBox.Visible = false;
            this.cplModalPopup3.Location = new System.Drawing.Point(775, 153);
            this.cplModalPopup3.Name = "cplModalPopup3";
            this.cplModalPopup3.Size = new System.Drawing.Size(386, 141);
            this.cplModalPopup3.TabIndex = 2;

            this.labelLbl4.AutoSize = true;
            this.labelLbl4.Location = new System.Drawing.Point(13, 12);
            this.labelLbl4.Name = "labelLbl4";
            this.labelLbl4.Size = new System.Drawing.Size(29, 13);
            this.labelLbl4.TabIndex = 5;
            this.labelLbl4.Text = "label";

            this.gb16.Controls.Add(this.elevListBtn);
            this.gb16.Location = new System.Drawing.Point(15, 51);
            this.gb16.Name = "gb16";
            this.gb16.Size = new System.Drawing.Size(346, 53);
            this.gb16.TabIndex = 1;
            this.gb16.TabStop = false;
            this.gb16.Text = "Liste";

            this.elevListBtn.Location = new System.Drawing.Point(229, 18);
            this.elevListBtn.Name = "elevListBtn";
            this.elevListBtn.Size = new System.Drawing.Size(100, 23);
            this.elevListBtn.TabIndex = 0;
            this.elevListBtn.Text = "Liste >";
            this.elevListBtn.Click += new System.EventHandler(this.elevListBtn_Click);

            this.tagsLbl4.AutoSize = true;
            this.tagsLbl4.Location = new System.Drawing.Point(13, 31);
            this.tagsLbl4.Name = "tagsLbl4";
            this.tagsLbl4.Size = new System.Drawing.Size(27, 13);
            this.tagsLbl4.TabIndex = 7;
            this.tagsLbl4.Text = "tags";

            this.cplModalPopup4.AutoSize = true;
            this.cplModalPopup4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cplModalPopup4.BackColor = System.Drawing.Color.Transparent;

            this.cplModalPopup4.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cplModalPopup4.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("cplModalPopup4.InternalButton.Image")));
            this.cplModalPopup4.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cplModalPopup4.InternalButton.Location = new System.Drawing.Point(3, 0);
            this.cplModalPopup4.InternalButton.Name = "InternalButton";
            this.cplModalPopup4.InternalButton.Size = new System.Drawing.Size(373, 23);
            this.cplModalPopup4.InternalButton.TabIndex = 0;
            this.cplModalPopup4.InternalButton.Tag = "frontSchemeBtn";
            this.cplModalPopup4.InternalButton.Text = "Positionsmodell";
            this.cplModalPopup4.InternalButton.UseVisualStyleBackColor = true;
            this.cplModalPopup4.InternalButton.Click += new System.EventHandler(this.cplModalPopup4_InternalButton_Click);

            this.cplModalPopup4.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cplModalPopup4.InternalGroupBox.Controls.Add(this.frontSchemeInsertBtn);
            this.cplModalPopup4.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.cplModalPopup4.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.cplModalPopup4.InternalGroupBox.Name = "InternalGroupBox";
            this.cplModalPopup4.InternalGroupBox.Size = new System.Drawing.Size(373, 44);
            this.cplModalPopup4.InternalGroupBox.TabIndex = 1;
            this.cplModalPopup4.InternalGroupBox.TabStop = false;
            this.cplModalPopup4.InternalGroupBox.Visible = false;
            this.cplModalPopup4.Location = new System.Drawing.Point(775, 300);
            this.cplModalPopup4.Name = "cplModalPopup4";
            this.cplModalPopup4.Size = new System.Drawing.Size(380, 73);
            this.cplModalPopup4.TabIndex = 39;

            this.frontSchemeInsertBtn.Location = new System.Drawing.Point(244, 12);
            this.frontSchemeInsertBtn.Name = "frontSchemeInsertBtn";
            this.frontSchemeInsertBtn.Size = new System.Drawing.Size(100, 23);
            this.frontSchemeInsertBtn.TabIndex = 0;
            this.frontSchemeInsertBtn.Text = "Einfügen >";
            this.frontSchemeInsertBtn.Click += new System.EventHandler(this.frontSchemeInsertBtn_Click);

            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.remMnu,
            this.copyMnu,
            this.moveMnu,
            this.editMnu,
            this.tagMnu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);

            this.remMnu.Name = "remMnu";
            this.remMnu.Size = new System.Drawing.Size(142, 22);
            this.remMnu.Text = "Entfernen";
            this.remMnu.Click += new System.EventHandler(this.remMnu_Click);

            this.copyMnu.Name = "copyMnu";
            this.copyMnu.Size = new System.Drawing.Size(142, 22);
            this.copyMnu.Text = "Kopieren";
            this.copyMnu.Click += new System.EventHandler(this.copyMnu_Click);

            this.moveMnu.Name = "moveMnu";
            this.moveMnu.Size = new System.Drawing.Size(142, 22);
            this.moveMnu.Text = "Schieben";
            this.moveMnu.Click += new System.EventHandler(this.moveMnu_Click);

            this.editMnu.Name = "editMnu";
            this.editMnu.Size = new System.Drawing.Size(142, 22);
            this.editMnu.Text = "Bearbeiten ...";
            this.editMnu.Click += new System.EventHandler(this.editMnu_Click);

            this.tagMnu.Name = "tagMnu";
            this.tagMnu.Size = new System.Drawing.Size(142, 22);
            this.tagMnu.Text = "Kennung ...";
            this.tagMnu.Click += new System.EventHandler(this.tagMnu_Click);

            this.objectBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objectBtn.Location = new System.Drawing.Point(743, 560);
            this.objectBtn.Name = "objectBtn";
            this.objectBtn.Size = new System.Drawing.Size(100, 23);
            this.objectBtn.TabIndex = 17;
            this.objectBtn.Text = "Objekt <";
            this.objectBtn.Click += new System.EventHandler(this.objectBtn_Click);

            this.convertBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.convertBtn.Location = new System.Drawing.Point(12, 560);
            this.convertBtn.Name = "convertBtn";
            this.convertBtn.Size = new System.Drawing.Size(100, 23);
            this.convertBtn.TabIndex = 18;
            this.convertBtn.Text = "Umwandeln <";
            this.convertBtn.Click += new System.EventHandler(this.convertBtn_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 619);
            this.Controls.Add(this.convertBtn);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.imgDp);
            this.Controls.Add(this.objectBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(872, 657);
            this.Name = "ElevationDlg";
            this.Text = "Einsatzelement";
            this.Controls.SetChildIndex(this.objectBtn, 0);
            this.Controls.SetChildIndex(this.imgDp, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.convertBtn, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.mainTab.ResumeLayout(false);
            this.gb5.ResumeLayout(false);
            this.gb5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.projectTab.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb6.ResumeLayout(false);
            this.gb6.PerformLayout();
            this.positioningTab.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.gbMullion.ResumeLayout(false);
            this.gbMullion.PerformLayout();
            this.gbTransom.ResumeLayout(false);
            this.gbTransom.PerformLayout();
            this.gbReceptor.ResumeLayout(false);
            this.gbReceptor.PerformLayout();
            this.gbBar.ResumeLayout(false);
            this.gbBar.PerformLayout();
            this.gbPanel.ResumeLayout(false);
            this.gbPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.evaluationTab.ResumeLayout(false);
            this.cplFlowLayoutForPopup1.ResumeLayout(false);
            this.cplFlowLayoutForPopup1.PerformLayout();
            this.cplModalPopup1.InternalGroupBox.ResumeLayout(false);
            this.cplModalPopup1.InternalGroupBox.PerformLayout();
            this.cplModalPopup1.ResumeLayout(false);
            this.gb9.ResumeLayout(false);
            this.gb8.ResumeLayout(false);
            this.cplModalPopup2.InternalGroupBox.ResumeLayout(false);
            this.cplModalPopup2.InternalGroupBox.PerformLayout();
            this.cplModalPopup2.ResumeLayout(false);
            this.gb10.ResumeLayout(false);
            this.gb11.ResumeLayout(false);
            this.gb14.ResumeLayout(false);
            this.gb12.ResumeLayout(false);
            this.gb12.PerformLayout();
            this.gb15.ResumeLayout(false);
            this.gb13.ResumeLayout(false);
            this.gb13.PerformLayout();
            this.cplModalPopup5.InternalGroupBox.ResumeLayout(false);
            this.cplModalPopup5.InternalGroupBox.PerformLayout();
            this.cplModalPopup5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.cplModalPopup3.InternalGroupBox.ResumeLayout(false);
            this.cplModalPopup3.InternalGroupBox.PerformLayout();
            this.cplModalPopup3.ResumeLayout(false);
            this.gb16.ResumeLayout(false);
            this.cplModalPopup4.InternalGroupBox.ResumeLayout(false);
            this.cplModalPopup4.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
