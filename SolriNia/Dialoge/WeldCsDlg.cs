using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DalreLor;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Dialoge;
using SolriNia;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Fenster Schweißnahtquerschnitt
    /// </summary>
	public class WeldCsDlg : CplForm
	{
    #region Designer
		private IContainer components = null;
		private CplDisplayImage imgDp;
		private GroupBox gb5;
		private CheckBox isMirrorChk;
		private CheckBox axisChk;
		private RadioButton outlineRadio;
		private RadioButton hatchedRadio;
		private Label bgrLabelLbl;
		private TabControl tabControl1;
		private TabPage detailsTab;
		private TabPage adminTab;
		private GroupBox gb4;
		private Label lbl6;
		private Label lbl7;
		private Label lbl8;
		private Label lbl9;
		private CplNameLabel nameLbl;
		private CplProdSysLabel folderLbl;
		private Label labelLbl;
		private Label orderLbl2;
		private Button restoreBtn;
		private Button saveBtn;
		private Button objectBtn;
		private Button presetBtn;
		private Button presetRemBtn;
		private Button resetBtn;
		private GroupBox gb2;
		private ComboBox subtypeCb;
		private GroupBox groupBox1;
		private CheckBox isBreakChk;
		private Button aGetBtn;
		private Button zGetBtn;
		private Button wGetBtn;
		private Button lenGetBtn;
		private Label idALbl;
		private Label idZLbl;
		private Label label1;
		private cplTextBox aTb;
		private cplTextBox zTb;
		private cplTextBox wTb;
		private cplTextBox lenTb;
		private RadioButton saRadio;
		private RadioButton szRadio;
		private Label lenTxtLbl;
		private Button lGetBtn;
		private Button eGetBtn;
		private cplTextBox lTb;
		private cplTextBox eTb;
		private Label nLbl;
		private cplTextBox nTb;
		private Button matSelectBtn;
		private Label matLbl;
		private Button orderSetBtn;
		private Label orderLbl;
		private AthFavoritCtrl athFavoritCtrl1;
		private CplLayerButton layerBtn;
		private CplDisplayImage slideDp;

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support 
		/// Do not edit the contents of this method within the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldCsDlg));
            this.imgDp = new SolriNia.Controls.CplDisplayImage();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.layerBtn = new SolriNia.Controls.CplLayerButton();
            this.isMirrorChk = new System.Windows.Forms.CheckBox();
            this.axisChk = new System.Windows.Forms.CheckBox();
            this.outlineRadio = new System.Windows.Forms.RadioButton();
            this.hatchedRadio = new System.Windows.Forms.RadioButton();
            this.bgrLabelLbl = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.detailsTab = new System.Windows.Forms.TabPage();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.slideDp = new SolriNia.Controls.CplDisplayImage();
            this.subtypeCb = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.isBreakChk = new System.Windows.Forms.CheckBox();
            this.aGetBtn = new System.Windows.Forms.Button();
            this.zGetBtn = new System.Windows.Forms.Button();
            this.wGetBtn = new System.Windows.Forms.Button();
            this.lenGetBtn = new System.Windows.Forms.Button();
            this.idALbl = new System.Windows.Forms.Label();
            this.idZLbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.aTb = new SolriNia.Controls.cplTextBox();
            this.zTb = new SolriNia.Controls.cplTextBox();
            this.wTb = new SolriNia.Controls.cplTextBox();
            this.lenTb = new SolriNia.Controls.cplTextBox();
            this.saRadio = new System.Windows.Forms.RadioButton();
            this.szRadio = new System.Windows.Forms.RadioButton();
            this.lenTxtLbl = new System.Windows.Forms.Label();
            this.lGetBtn = new System.Windows.Forms.Button();
            this.eGetBtn = new System.Windows.Forms.Button();
            this.lTb = new SolriNia.Controls.cplTextBox();
            this.eTb = new SolriNia.Controls.cplTextBox();
            this.nLbl = new System.Windows.Forms.Label();
            this.nTb = new SolriNia.Controls.cplTextBox();
            this.matSelectBtn = new System.Windows.Forms.Button();
            this.matLbl = new System.Windows.Forms.Label();
            this.orderSetBtn = new System.Windows.Forms.Button();
            this.orderLbl = new System.Windows.Forms.Label();
            this.adminTab = new System.Windows.Forms.TabPage();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.nameLbl = new SolriNia.Controls.CplNameLabel();
            this.folderLbl = new SolriNia.Controls.CplProdSysLabel();
            this.labelLbl = new System.Windows.Forms.Label();
            this.orderLbl2 = new System.Windows.Forms.Label();
            this.restoreBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.objectBtn = new System.Windows.Forms.Button();
            this.presetBtn = new System.Windows.Forms.Button();
            this.presetRemBtn = new System.Windows.Forms.Button();
            this.resetBtn = new System.Windows.Forms.Button();
            this.athFavoritCtrl1 = new SolriNia.Controls.AthFavoritCtrl();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
            this.gb5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.detailsTab.SuspendLayout();
            this.gb2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slideDp)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.adminTab.SuspendLayout();
            this.gb4.SuspendLayout();
            this.athFavoritCtrl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(651, 539);
            this.panel4.TabIndex = 0;
            // 
            // imgDp
            // 
            this.imgDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgDp.Location = new System.Drawing.Point(9, 49);
            this.imgDp.Name = "imgDp";
            this.imgDp.Size = new System.Drawing.Size(375, 404);
            this.imgDp.TabIndex = 1;
            this.imgDp.TabStop = false;
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.layerBtn);
            this.gb5.Controls.Add(this.isMirrorChk);
            this.gb5.Controls.Add(this.axisChk);
            this.gb5.Controls.Add(this.outlineRadio);
            this.gb5.Controls.Add(this.hatchedRadio);
            this.gb5.Location = new System.Drawing.Point(12, 459);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(372, 73);
            this.gb5.TabIndex = 38;
            this.gb5.TabStop = false;
            this.gb5.Text = "Darstellung";
            // 
            // layerBtn
            // 
            this.layerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.layerBtn.Image = global::SolriNia.Properties.Resources.layer_settings;
            this.layerBtn.Location = new System.Drawing.Point(316, 20);
            this.layerBtn.Margin = new System.Windows.Forms.Padding(1);
            this.layerBtn.Name = "layerBtn";
            this.layerBtn.Size = new System.Drawing.Size(40, 40);
            this.layerBtn.TabIndex = 49;
            this.layerBtn.UseVisualStyleBackColor = true;
            this.layerBtn.Click += new System.EventHandler(this.layerBtn_Click);
            // 
            // isMirrorChk
            // 
            this.isMirrorChk.AutoSize = true;
            this.isMirrorChk.Location = new System.Drawing.Point(20, 20);
            this.isMirrorChk.Name = "isMirrorChk";
            this.isMirrorChk.Size = new System.Drawing.Size(76, 17);
            this.isMirrorChk.TabIndex = 0;
            this.isMirrorChk.Text = "Gespiegelt";
            this.isMirrorChk.UseVisualStyleBackColor = true;
            this.isMirrorChk.CheckedChanged += new System.EventHandler(this.isMirrorChk_CheckedChanged);
            // 
            // axisChk
            // 
            this.axisChk.AutoSize = true;
            this.axisChk.Location = new System.Drawing.Point(20, 43);
            this.axisChk.Name = "axisChk";
            this.axisChk.Size = new System.Drawing.Size(62, 17);
            this.axisChk.TabIndex = 1;
            this.axisChk.Text = "Achsen";
            this.axisChk.UseVisualStyleBackColor = true;
            this.axisChk.CheckedChanged += new System.EventHandler(this.axisChk_CheckedChanged);
            // 
            // outlineRadio
            // 
            this.outlineRadio.Location = new System.Drawing.Point(153, 20);
            this.outlineRadio.Name = "outlineRadio";
            this.outlineRadio.Size = new System.Drawing.Size(150, 17);
            this.outlineRadio.TabIndex = 2;
            this.outlineRadio.Text = "Kontur";
            this.outlineRadio.CheckedChanged += new System.EventHandler(this.outlineRadio_CheckedChanged);
            // 
            // hatchedRadio
            // 
            this.hatchedRadio.Location = new System.Drawing.Point(153, 42);
            this.hatchedRadio.Name = "hatchedRadio";
            this.hatchedRadio.Size = new System.Drawing.Size(150, 17);
            this.hatchedRadio.TabIndex = 3;
            this.hatchedRadio.Text = "Gefüllt";
            this.hatchedRadio.CheckedChanged += new System.EventHandler(this.hatchedRadio_CheckedChanged);
            // 
            // bgrLabelLbl
            // 
            this.bgrLabelLbl.AutoSize = true;
            this.bgrLabelLbl.Location = new System.Drawing.Point(89, 19);
            this.bgrLabelLbl.Name = "bgrLabelLbl";
            this.bgrLabelLbl.Size = new System.Drawing.Size(26, 13);
            this.bgrLabelLbl.TabIndex = 39;
            this.bgrLabelLbl.Text = "XxX";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.detailsTab);
            this.tabControl1.Controls.Add(this.adminTab);
            this.tabControl1.Location = new System.Drawing.Point(390, 9);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(493, 523);
            this.tabControl1.TabIndex = 40;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // detailsTab
            // 
            this.detailsTab.Controls.Add(this.gb2);
            this.detailsTab.Controls.Add(this.groupBox1);
            this.detailsTab.Location = new System.Drawing.Point(4, 22);
            this.detailsTab.Name = "detailsTab";
            this.detailsTab.Padding = new System.Windows.Forms.Padding(3);
            this.detailsTab.Size = new System.Drawing.Size(485, 497);
            this.detailsTab.TabIndex = 0;
            this.detailsTab.Text = "Eigenschaften";
            this.detailsTab.UseVisualStyleBackColor = true;
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.slideDp);
            this.gb2.Controls.Add(this.subtypeCb);
            this.gb2.Location = new System.Drawing.Point(15, 13);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(453, 179);
            this.gb2.TabIndex = 2;
            this.gb2.TabStop = false;
            this.gb2.Text = "Art";
            // 
            // slideDp
            // 
            this.slideDp.BackColor = System.Drawing.SystemColors.Control;
            this.slideDp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.slideDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.slideDp.Location = new System.Drawing.Point(261, 19);
            this.slideDp.Name = "slideDp";
            this.slideDp.Size = new System.Drawing.Size(183, 150);
            this.slideDp.TabIndex = 2;
            this.slideDp.TabStop = false;
            this.slideDp.Click += new System.EventHandler(this.img2_Click);
            // 
            // subtypeCb
            // 
            this.subtypeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.subtypeCb.Location = new System.Drawing.Point(11, 19);
            this.subtypeCb.Name = "subtypeCb";
            this.subtypeCb.Size = new System.Drawing.Size(234, 21);
            this.subtypeCb.TabIndex = 0;
            this.subtypeCb.SelectedIndexChanged += new System.EventHandler(this.subtypeCb_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.isBreakChk);
            this.groupBox1.Controls.Add(this.aGetBtn);
            this.groupBox1.Controls.Add(this.zGetBtn);
            this.groupBox1.Controls.Add(this.wGetBtn);
            this.groupBox1.Controls.Add(this.lenGetBtn);
            this.groupBox1.Controls.Add(this.idALbl);
            this.groupBox1.Controls.Add(this.idZLbl);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.aTb);
            this.groupBox1.Controls.Add(this.zTb);
            this.groupBox1.Controls.Add(this.wTb);
            this.groupBox1.Controls.Add(this.lenTb);
            this.groupBox1.Controls.Add(this.saRadio);
            this.groupBox1.Controls.Add(this.szRadio);
            this.groupBox1.Controls.Add(this.lenTxtLbl);
            this.groupBox1.Controls.Add(this.lGetBtn);
            this.groupBox1.Controls.Add(this.eGetBtn);
            this.groupBox1.Controls.Add(this.lTb);
            this.groupBox1.Controls.Add(this.eTb);
            this.groupBox1.Controls.Add(this.nLbl);
            this.groupBox1.Controls.Add(this.nTb);
            this.groupBox1.Controls.Add(this.matSelectBtn);
            this.groupBox1.Controls.Add(this.matLbl);
            this.groupBox1.Controls.Add(this.orderSetBtn);
            this.groupBox1.Controls.Add(this.orderLbl);
            this.groupBox1.Location = new System.Drawing.Point(15, 198);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(453, 285);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Eigenschaften";
            // 
            // isBreakChk
            // 
            this.isBreakChk.AutoSize = true;
            this.isBreakChk.Location = new System.Drawing.Point(11, 135);
            this.isBreakChk.Name = "isBreakChk";
            this.isBreakChk.Size = new System.Drawing.Size(91, 17);
            this.isBreakChk.TabIndex = 0;
            this.isBreakChk.Text = "Unterbrochen";
            this.isBreakChk.UseVisualStyleBackColor = true;
            this.isBreakChk.CheckedChanged += new System.EventHandler(this.isBreakChk_CheckedChanged);
            // 
            // aGetBtn
            // 
            this.aGetBtn.Location = new System.Drawing.Point(11, 19);
            this.aGetBtn.Name = "aGetBtn";
            this.aGetBtn.Size = new System.Drawing.Size(120, 23);
            this.aGetBtn.TabIndex = 1;
            this.aGetBtn.Text = "Nennmaß <";
            this.aGetBtn.Click += new System.EventHandler(this.aGetBtn_Click);
            // 
            // zGetBtn
            // 
            this.zGetBtn.Location = new System.Drawing.Point(11, 48);
            this.zGetBtn.Name = "zGetBtn";
            this.zGetBtn.Size = new System.Drawing.Size(120, 23);
            this.zGetBtn.TabIndex = 2;
            this.zGetBtn.Text = "Breite <";
            this.zGetBtn.Click += new System.EventHandler(this.zGetBtn_Click);
            // 
            // wGetBtn
            // 
            this.wGetBtn.Location = new System.Drawing.Point(11, 77);
            this.wGetBtn.Name = "wGetBtn";
            this.wGetBtn.Size = new System.Drawing.Size(120, 23);
            this.wGetBtn.TabIndex = 3;
            this.wGetBtn.Text = "Winkel <";
            this.wGetBtn.Click += new System.EventHandler(this.wGetBtn_Click);
            // 
            // lenGetBtn
            // 
            this.lenGetBtn.Location = new System.Drawing.Point(11, 106);
            this.lenGetBtn.Name = "lenGetBtn";
            this.lenGetBtn.Size = new System.Drawing.Size(120, 23);
            this.lenGetBtn.TabIndex = 4;
            this.lenGetBtn.Text = "Länge <";
            this.lenGetBtn.Click += new System.EventHandler(this.lenGetBtn_Click);
            // 
            // idALbl
            // 
            this.idALbl.AutoSize = true;
            this.idALbl.Location = new System.Drawing.Point(134, 24);
            this.idALbl.Name = "idALbl";
            this.idALbl.Size = new System.Drawing.Size(13, 13);
            this.idALbl.TabIndex = 5;
            this.idALbl.Text = "a";
            // 
            // idZLbl
            // 
            this.idZLbl.AutoSize = true;
            this.idZLbl.Location = new System.Drawing.Point(134, 53);
            this.idZLbl.Name = "idZLbl";
            this.idZLbl.Size = new System.Drawing.Size(12, 13);
            this.idZLbl.TabIndex = 6;
            this.idZLbl.Text = "z";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(137, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = " ";
            // 
            // aTb
            // 
            this.aTb.Location = new System.Drawing.Point(173, 19);
            this.aTb.Name = "aTb";
            this.aTb.Size = new System.Drawing.Size(100, 20);
            this.aTb.TabIndex = 8;
            this.aTb.Validating += new System.ComponentModel.CancelEventHandler(this.aTb_Validating);
            // 
            // zTb
            // 
            this.zTb.Location = new System.Drawing.Point(173, 50);
            this.zTb.Name = "zTb";
            this.zTb.Size = new System.Drawing.Size(100, 20);
            this.zTb.TabIndex = 9;
            this.zTb.Validating += new System.ComponentModel.CancelEventHandler(this.zTb_Validating);
            // 
            // wTb
            // 
            this.wTb.Location = new System.Drawing.Point(173, 79);
            this.wTb.Name = "wTb";
            this.wTb.Size = new System.Drawing.Size(100, 20);
            this.wTb.TabIndex = 10;
            this.wTb.Validating += new System.ComponentModel.CancelEventHandler(this.wTb_Validating);
            // 
            // lenTb
            // 
            this.lenTb.Location = new System.Drawing.Point(173, 108);
            this.lenTb.Name = "lenTb";
            this.lenTb.Size = new System.Drawing.Size(100, 20);
            this.lenTb.TabIndex = 11;
            this.lenTb.Validating += new System.ComponentModel.CancelEventHandler(this.lenTb_Validating);
            // 
            // saRadio
            // 
            this.saRadio.Location = new System.Drawing.Point(344, 20);
            this.saRadio.Name = "saRadio";
            this.saRadio.Size = new System.Drawing.Size(100, 17);
            this.saRadio.TabIndex = 12;
            this.saRadio.CheckedChanged += new System.EventHandler(this.saRadio_CheckedChanged);
            // 
            // szRadio
            // 
            this.szRadio.Location = new System.Drawing.Point(344, 51);
            this.szRadio.Name = "szRadio";
            this.szRadio.Size = new System.Drawing.Size(100, 17);
            this.szRadio.TabIndex = 13;
            this.szRadio.CheckedChanged += new System.EventHandler(this.szRadio_CheckedChanged);
            // 
            // lenTxtLbl
            // 
            this.lenTxtLbl.AutoSize = true;
            this.lenTxtLbl.Location = new System.Drawing.Point(292, 111);
            this.lenTxtLbl.Name = "lenTxtLbl";
            this.lenTxtLbl.Size = new System.Drawing.Size(38, 13);
            this.lenTxtLbl.TabIndex = 14;
            this.lenTxtLbl.Text = "len_txt";
            // 
            // lGetBtn
            // 
            this.lGetBtn.Location = new System.Drawing.Point(11, 158);
            this.lGetBtn.Name = "lGetBtn";
            this.lGetBtn.Size = new System.Drawing.Size(120, 23);
            this.lGetBtn.TabIndex = 15;
            this.lGetBtn.Text = "Segment <";
            this.lGetBtn.Click += new System.EventHandler(this.lGetBtn_Click);
            // 
            // eGetBtn
            // 
            this.eGetBtn.Location = new System.Drawing.Point(11, 187);
            this.eGetBtn.Name = "eGetBtn";
            this.eGetBtn.Size = new System.Drawing.Size(120, 23);
            this.eGetBtn.TabIndex = 16;
            this.eGetBtn.Text = "Abstand <";
            this.eGetBtn.Click += new System.EventHandler(this.eGetBtn_Click);
            // 
            // lTb
            // 
            this.lTb.Location = new System.Drawing.Point(173, 158);
            this.lTb.Name = "lTb";
            this.lTb.Size = new System.Drawing.Size(100, 20);
            this.lTb.TabIndex = 17;
            this.lTb.Validating += new System.ComponentModel.CancelEventHandler(this.lTb_Validating);
            // 
            // eTb
            // 
            this.eTb.Location = new System.Drawing.Point(173, 189);
            this.eTb.Name = "eTb";
            this.eTb.Size = new System.Drawing.Size(100, 20);
            this.eTb.TabIndex = 18;
            this.eTb.Validating += new System.ComponentModel.CancelEventHandler(this.eTb_Validating);
            // 
            // nLbl
            // 
            this.nLbl.AutoSize = true;
            this.nLbl.Location = new System.Drawing.Point(292, 163);
            this.nLbl.Name = "nLbl";
            this.nLbl.Size = new System.Drawing.Size(39, 13);
            this.nLbl.TabIndex = 19;
            this.nLbl.Text = "Anzahl";
            // 
            // nTb
            // 
            this.nTb.Location = new System.Drawing.Point(344, 158);
            this.nTb.Name = "nTb";
            this.nTb.Size = new System.Drawing.Size(100, 20);
            this.nTb.TabIndex = 20;
            this.nTb.Validating += new System.ComponentModel.CancelEventHandler(this.nTb_Validating);
            // 
            // matSelectBtn
            // 
            this.matSelectBtn.Location = new System.Drawing.Point(11, 216);
            this.matSelectBtn.Name = "matSelectBtn";
            this.matSelectBtn.Size = new System.Drawing.Size(120, 23);
            this.matSelectBtn.TabIndex = 21;
            this.matSelectBtn.Text = "Material ...";
            this.matSelectBtn.Click += new System.EventHandler(this.matSelectBtn_Click);
            // 
            // matLbl
            // 
            this.matLbl.AutoSize = true;
            this.matLbl.Location = new System.Drawing.Point(170, 221);
            this.matLbl.Name = "matLbl";
            this.matLbl.Size = new System.Drawing.Size(43, 13);
            this.matLbl.TabIndex = 22;
            this.matLbl.Text = "material";
            // 
            // orderSetBtn
            // 
            this.orderSetBtn.Location = new System.Drawing.Point(11, 245);
            this.orderSetBtn.Name = "orderSetBtn";
            this.orderSetBtn.Size = new System.Drawing.Size(120, 23);
            this.orderSetBtn.TabIndex = 23;
            this.orderSetBtn.Text = "Artikel ...";
            this.orderSetBtn.Click += new System.EventHandler(this.orderSetBtn_Click);
            // 
            // orderLbl
            // 
            this.orderLbl.AutoSize = true;
            this.orderLbl.Location = new System.Drawing.Point(170, 250);
            this.orderLbl.Name = "orderLbl";
            this.orderLbl.Size = new System.Drawing.Size(31, 13);
            this.orderLbl.TabIndex = 24;
            this.orderLbl.Text = "order";
            // 
            // adminTab
            // 
            this.adminTab.Controls.Add(this.gb4);
            this.adminTab.Controls.Add(this.restoreBtn);
            this.adminTab.Controls.Add(this.saveBtn);
            this.adminTab.Controls.Add(this.objectBtn);
            this.adminTab.Controls.Add(this.presetBtn);
            this.adminTab.Controls.Add(this.presetRemBtn);
            this.adminTab.Controls.Add(this.resetBtn);
            this.adminTab.Location = new System.Drawing.Point(4, 22);
            this.adminTab.Name = "adminTab";
            this.adminTab.Padding = new System.Windows.Forms.Padding(3);
            this.adminTab.Size = new System.Drawing.Size(485, 497);
            this.adminTab.TabIndex = 1;
            this.adminTab.Text = "Verwaltung";
            this.adminTab.UseVisualStyleBackColor = true;
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.lbl6);
            this.gb4.Controls.Add(this.lbl7);
            this.gb4.Controls.Add(this.lbl8);
            this.gb4.Controls.Add(this.lbl9);
            this.gb4.Controls.Add(this.nameLbl);
            this.gb4.Controls.Add(this.folderLbl);
            this.gb4.Controls.Add(this.labelLbl);
            this.gb4.Controls.Add(this.orderLbl2);
            this.gb4.Location = new System.Drawing.Point(20, 21);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(445, 110);
            this.gb4.TabIndex = 7;
            this.gb4.TabStop = false;
            this.gb4.Text = "Eigenschaften";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(20, 20);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(35, 13);
            this.lbl6.TabIndex = 0;
            this.lbl6.Text = "Name";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(20, 39);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(39, 13);
            this.lbl7.TabIndex = 1;
            this.lbl7.Text = "Ordner";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(20, 58);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(69, 13);
            this.lbl8.TabIndex = 2;
            this.lbl8.Text = "Bezeichnung";
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(20, 77);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(36, 13);
            this.lbl9.TabIndex = 3;
            this.lbl9.Text = "Artikel";
            // 
            // nameLbl
            // 
            this.nameLbl.AutoSize = true;
            this.nameLbl.Location = new System.Drawing.Point(143, 20);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(33, 13);
            this.nameLbl.TabIndex = 4;
            this.nameLbl.Text = "name";
            // 
            // folderLbl
            // 
            this.folderLbl.AutoSize = true;
            this.folderLbl.Location = new System.Drawing.Point(143, 39);
            this.folderLbl.Name = "folderLbl";
            this.folderLbl.Size = new System.Drawing.Size(33, 13);
            this.folderLbl.TabIndex = 5;
            this.folderLbl.Text = "folder";
            // 
            // labelLbl
            // 
            this.labelLbl.AutoSize = true;
            this.labelLbl.Location = new System.Drawing.Point(143, 58);
            this.labelLbl.Name = "labelLbl";
            this.labelLbl.Size = new System.Drawing.Size(29, 13);
            this.labelLbl.TabIndex = 6;
            this.labelLbl.Text = "label";
            // 
            // orderLbl2
            // 
            this.orderLbl2.AutoSize = true;
            this.orderLbl2.Location = new System.Drawing.Point(143, 77);
            this.orderLbl2.Name = "orderLbl2";
            this.orderLbl2.Size = new System.Drawing.Size(31, 13);
            this.orderLbl2.TabIndex = 7;
            this.orderLbl2.Text = "order";
            // 
            // restoreBtn
            // 
            this.restoreBtn.Location = new System.Drawing.Point(345, 188);
            this.restoreBtn.Name = "restoreBtn";
            this.restoreBtn.Size = new System.Drawing.Size(120, 23);
            this.restoreBtn.TabIndex = 8;
            this.restoreBtn.Text = "Holen";
            this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Location = new System.Drawing.Point(345, 217);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(120, 23);
            this.saveBtn.TabIndex = 9;
            this.saveBtn.Text = "Speichern";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // objectBtn
            // 
            this.objectBtn.Location = new System.Drawing.Point(345, 246);
            this.objectBtn.Name = "objectBtn";
            this.objectBtn.Size = new System.Drawing.Size(120, 23);
            this.objectBtn.TabIndex = 10;
            this.objectBtn.Text = "Objekt <";
            this.objectBtn.Click += new System.EventHandler(this.objectBtn_Click);
            // 
            // presetBtn
            // 
            this.presetBtn.Location = new System.Drawing.Point(345, 275);
            this.presetBtn.Name = "presetBtn";
            this.presetBtn.Size = new System.Drawing.Size(120, 23);
            this.presetBtn.TabIndex = 11;
            this.presetBtn.Text = "Als Vorgabe";
            this.presetBtn.Click += new System.EventHandler(this.presetBtn_Click);
            // 
            // presetRemBtn
            // 
            this.presetRemBtn.Location = new System.Drawing.Point(345, 304);
            this.presetRemBtn.Name = "presetRemBtn";
            this.presetRemBtn.Size = new System.Drawing.Size(120, 23);
            this.presetRemBtn.TabIndex = 12;
            this.presetRemBtn.Text = "Vorgabe entfernen";
            this.presetRemBtn.Click += new System.EventHandler(this.presetRemBtn_Click);
            // 
            // resetBtn
            // 
            this.resetBtn.Location = new System.Drawing.Point(345, 333);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(120, 23);
            this.resetBtn.TabIndex = 13;
            this.resetBtn.Text = "Reset";
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // athFavoritCtrl1
            // 
            this.athFavoritCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athFavoritCtrl1.Location = new System.Drawing.Point(9, 9);
            this.athFavoritCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.athFavoritCtrl1.Name = "athFavoritCtrl1";
            this.athFavoritCtrl1.ObjType = "WELD_CS";
            // 
            // athFavoritCtrl1.RestoreBtn
            // 
            this.athFavoritCtrl1.RestoreBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_restore;
            this.athFavoritCtrl1.RestoreBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.athFavoritCtrl1.RestoreBtn.Location = new System.Drawing.Point(36, 0);
            this.athFavoritCtrl1.RestoreBtn.Name = "favRestoreBtn";
            this.athFavoritCtrl1.RestoreBtn.Size = new System.Drawing.Size(30, 30);
            this.athFavoritCtrl1.RestoreBtn.TabIndex = 1;
            this.athFavoritCtrl1.RestoreBtn.UseVisualStyleBackColor = true;
            this.athFavoritCtrl1.RestoreBtn.Click += new System.EventHandler(this.athFavoritCtrl1_RestoreBtn_Click);
            // 
            // athFavoritCtrl1.SaveBtn
            // 
            this.athFavoritCtrl1.SaveBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_save;
            this.athFavoritCtrl1.SaveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.athFavoritCtrl1.SaveBtn.Location = new System.Drawing.Point(0, 0);
            this.athFavoritCtrl1.SaveBtn.Name = "favSaveBtn";
            this.athFavoritCtrl1.SaveBtn.Size = new System.Drawing.Size(30, 30);
            this.athFavoritCtrl1.SaveBtn.TabIndex = 0;
            this.athFavoritCtrl1.SaveBtn.UseVisualStyleBackColor = true;
            this.athFavoritCtrl1.Size = new System.Drawing.Size(66, 31);
            this.athFavoritCtrl1.TabIndex = 48;
            // 
            // WeldCsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 571);
            this.Controls.Add(this.athFavoritCtrl1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.bgrLabelLbl);
            this.Controls.Add(this.gb5);
            this.Controls.Add(this.imgDp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WeldCsDlg";
            this.Text = "Schweißnahtquerschnitt";
            this.Controls.SetChildIndex(this.imgDp, 0);
            this.Controls.SetChildIndex(this.gb5, 0);
            this.Controls.SetChildIndex(this.bgrLabelLbl, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.athFavoritCtrl1, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
            this.gb5.ResumeLayout(false);
            this.gb5.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.detailsTab.ResumeLayout(false);
            this.gb2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slideDp)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.adminTab.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.athFavoritCtrl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    #endregion

		//
        // Attribute data of the weld cross section (WELD_CS).
		//
		DalreLor.AttributeMgr _weldCsData = new DalreLor.AttributeMgr("WELD_CS");

		// Subtypes in the same order as the entries of subtypeCb.
		private System.Collections.Generic.List<object> _subtypeItems = new System.Collections.Generic.List<object>();


		public WeldCsDlg()
		{

			//
			// Required constructs
			//
			InitializeComponent();
            m_isInitialized = true;
		}

		///<summary>create the dialouge </summary>
		public override void DlgInit()
        {
			//--------------------------------------------------
			//maintain gui
			//--------------------------------------------------
			//Dialog text
			//
		    setFormText("ATH_WELD_001","Schweißnahtquerschnitt");

			//help 
			//
			m_helpTopic = "~_WELD_CS";

			m_bez = "WELD_CS";


			setRscMAP();
								
			setTooltipMAP();

			setHelpMAP();

	
			cplEditProp editProp = new cplEditProp{type = cplTextBox.type.kFloat,
                               flag = 71, prec = 2, baseUnits = (lUnit)4 };
			aTb.setEditFlags(editProp);
			zTb.setEditFlags(editProp);
            editProp.type = cplTextBox.type.kAngle;
            editProp.prec = 1;
            wTb.setEditFlags(editProp);
            editProp.type = cplTextBox.type.kFloat;
            editProp.prec = 2;
            lenTb.setEditFlags(editProp);
			lTb.setEditFlags(editProp);
			eTb.setEditFlags(editProp);
            editProp.type = cplTextBox.type.kInt;
            editProp.prec = 0;
			nTb.setEditFlags(editProp);
	


			//
			// Set edit format
			//
			DalreLor.lFormat form = (DalreLor.lFormat)(getFormat());

			cplTextBox[] tbs = {aTb,zTb,wTb,lenTb,lTb,eTb,nTb};
			foreach (cplTextBox tb in tbs)
			  tb.setFormat(form);

			//
			// Update dialog
			//
			defaults0();

			//
			// Set active Tab
			//
			string atMode = "";

			_weldCsData.att_get("MODE",ref atMode);
				
			if (atMode == "MAIN" || atMode == "")
			{
			   tabControl1.SelectedTab      = detailsTab;
               detailsDefaults();
			}
			else if (atMode == "ADMIN")
			{
				tabControl1.SelectedTab      = adminTab;
                adminDefaults();
			}

			imgDp.zoomExtents();

		}

		//
		// SET TEXTES
		//

		///<summary>RSC_MAP </summary>
		private void setRscMAP()
		{
			RSC_MAP.Add(new CtrlResourceItem(gb5.Name,     "ATH_DCL_HLBZ_122",  "Darstellung"));
            RSC_MAP.Add(new CtrlResourceItem(isMirrorChk.Name,"ATH_WELD_004",  "Gespiegelt"));
            RSC_MAP.Add(new CtrlResourceItem(axisChk.Name,   "ath_dcl_hlbz_076",  "Achsen"));
            RSC_MAP.Add(new CtrlResourceItem(outlineRadio.Name, "ATH_DCL_HLBZ_042","Kontur"));
            RSC_MAP.Add(new CtrlResourceItem(hatchedRadio.Name,  "ATH_DCL_HLBZ_043","Gefüllt")); 

			RSC_MAP.Add(new CtrlResourceItem(detailsTab.Name,   "ATH_DCL_HLBZ_134",    "Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(gb2.Name,           "ATH_WELD_007", "Art"));
			RSC_MAP.Add(new CtrlResourceItem(aGetBtn.Name,       "ATH_DCL_HLBZ_223\\ <", "Nennmass <"));
			RSC_MAP.Add(new CtrlResourceItem(zGetBtn.Name,       "ATH_DCL_HLBZ_081", "Breite <"));
			RSC_MAP.Add(new CtrlResourceItem(wGetBtn.Name,       "ATH_DCL_HLBZ_150\\ <", "Winkel <"));
			RSC_MAP.Add(new CtrlResourceItem(lenGetBtn.Name,     "ATH_DCL_HLBZ_187\\ <", "Länge <"));
 			RSC_MAP.Add(new CtrlResourceItem(idALbl.Name,        "SWSY12", "a"));
			RSC_MAP.Add(new CtrlResourceItem(isBreakChk.Name,    "ATH_DCL_HLBZ_224", "Unterbrochen"));
			RSC_MAP.Add(new CtrlResourceItem(lGetBtn.Name,       "ATH_WELD_005\\ <", "Segment <"));
			RSC_MAP.Add(new CtrlResourceItem(eGetBtn.Name,       "ATH_DCL_HLBZ_225\\ <", "Abstand <"));
			RSC_MAP.Add(new CtrlResourceItem(nLbl.Name,          "ATH_WELD_006", "Anzahl"));
			RSC_MAP.Add(new CtrlResourceItem(matSelectBtn.Name,  "ATH_DCL_HLBZ_002\\ ...", "Material ..."));
			RSC_MAP.Add(new CtrlResourceItem(orderSetBtn.Name,   "ATH_WELD_009\\ ...", "Artikel ..."));

 
			RSC_MAP.Add(new CtrlResourceItem(adminTab.Name,    "ATH_DCL_BGR_073",    "Verwaltung"));

			RSC_MAP.Add(new CtrlResourceItem(gb4.Name,        "ATH_DCL_HLBZ_036", "Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(lbl6.Name,       "ATH_WELD_008", "Name"));
			RSC_MAP.Add(new CtrlResourceItem(lbl7.Name,       "ATH_OBJ_132", "Ordner"));
			RSC_MAP.Add(new CtrlResourceItem(lbl8.Name,       "ATH_DCL_BGR_007", "Bezeichnung"));
			RSC_MAP.Add(new CtrlResourceItem(lbl9.Name,       "ATH_WELD_009", "Artikel"));


			RSC_MAP.Add(new CtrlResourceItem(restoreBtn.Name,     "ATH_DCL_BGR_003\\ ...", "Holen ..."));
			RSC_MAP.Add(new CtrlResourceItem(saveBtn.Name,        "ATH_DCL_BGR_004\\ ...", "Speichern ..."));
			RSC_MAP.Add(new CtrlResourceItem(objectBtn.Name,      "ATH_PIPE_010\\ <", "Objekt <"));
			RSC_MAP.Add(new CtrlResourceItem(presetBtn.Name,      "ATH_PIPE_011","Als Vorgabe"));
			RSC_MAP.Add(new CtrlResourceItem(presetRemBtn.Name,   "ATH_PIPE_307","Vorgabe entfernen"));
			RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name,       "ATH_DCL_BLCH_156", "Reset"));

			upd("RSC",this.Controls);
		}
		///<summary>TT_MAP </summary>
		private void setTooltipMAP()
		{
			TT_MAP.Add(new CtrlResourceItem(layerBtn.Name,    "ATH_MFC_MAT_009", "Layer"));
			upd("TT",this.Controls);
		}

		///<summary>dialog helps</summary>
		private void setHelpMAP()
		{
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,   "ATH_ES_H_0017",
                                    "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));

			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,  "ATH_ES_H_0019",
                                    "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));

			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name,  "ATH_ES_H_0020",
                                  "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));

		}       

 
        private void athFavoritCtrl1_RestoreBtn_Click(object sender, EventArgs e)
        {
            string mode = "";
            _weldCsData.att_get("MODE", ref mode);

            defaults0();

            if (mode == "MAIN") detailsDefaults();
            else if (mode == "ADMIN") adminDefaults();

        }
        private void isMirrorChk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            _weldCsData.att_set("MIRROR", isMirrorChk.Checked ? true : false);
            defaults0();
        }
        private void axisChk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            _weldCsData.att_set("AXIS", axisChk.Checked ? true : false);
            defaults0();
        }
        private void outlineRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            if (outlineRadio.Checked)
            {
                _weldCsData.att_set("DRAW", "K");
                defaults0();
            }
        }
        private void hatchedRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            if (hatchedRadio.Checked)
            {
                _weldCsData.att_set("DRAW", "F");
                defaults0();
            }
        }

        //---------------------------------------------------------------
        //levels and layers
        //---------------------------------------------------------------

        private void layerBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            if (layerBtn.openDlg("WELD_CS"))      defaults0();
        }


        //---------------------------------------------------------------
        // dialog defaults
        //---------------------------------------------------------------
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            defaults0();

            //
            // Store the active tab
            //
            if (tabControl1.SelectedTab == detailsTab)
            {
                _weldCsData.att_set("MODE", "MAIN");

                detailsDefaults();
            }
            else if (tabControl1.SelectedTab == adminTab)
            {
                _weldCsData.att_set("MODE", "ADMIN");

                adminDefaults();
            }

            imgDp.zoomExtents();
        }

        ///<summary>Update Form </summary>

        private void defaults0()
        {
            m_defaults_is_running = true;


            //
            //Open the object
            //

            DalreLor.Ename ent = new DalreLor.Ename(); DalreLor.DtaFilePointer fp = null;

            if (DalreLor.Main.editObj(ref ent, "WELD_CS"))
            {
                fp = DalreLor.DtaFilePointer.open((DalreLor.DtaType)(3), DalreLor.DtaFilePointer.kReadWrite, ent, null);
            }
            //------------------------
            // Defines the form
            //------------------------

            string subtype = "";

            _weldCsData.att_get("SUBTYPE", ref subtype);

            string draw = "";

            _weldCsData.att_get("DRAW", ref draw);

            bool axis = false;

            _weldCsData.att_get("AXIS", ref axis);


            bool isAxis = (DalreLor.Main.weldGet(new object[] { subtype, "AXIS" }) != null);

            bool mirror = false;
            _weldCsData.att_get("MIRROR", ref mirror);

            bool isMirror = (DalreLor.Main.weldGet(new object[] { subtype, "MIRROR" }) != null);

          

            hatchedRadio.Checked = (draw == "F");
            outlineRadio.Checked = (draw == "K");

            axisChk.Enabled = isAxis; axisChk.Checked = axis;
            isMirrorChk.Enabled = isMirror; isMirrorChk.Checked = mirror;


            DalreLor.VertexArray vl = new DalreLor.VertexArray();
            DalreLor.VertexArray vlAxis = new DalreLor.VertexArray();

           bool res = DalreLor.Main.weldCsCalc(ref vl,ref vlAxis,_weldCsData.gen_from_cfg(false));

            if (res)
            {
                _weldCsData.att_set("VL", vl);

                _weldCsData.att_set("VL_AXIS", vlAxis);
            }

            //-----------------------------------
            //Preview image
            //-----------------------------------
            DalreLor.DataItem worldData = _weldCsData.gen_from_cfg(true);

            if (vl.len() > 0)
            {

                imgDp.Enabled = true;
                DalreLor.DataItem attr = new DalreLor.DataItem();

                attr.set("AXIS", vlAxis);

                imgDp.gdx().clear();

                imgDp.gdx().AddDisplayList(DalreLor.Main.gdx_image_obj(worldData,attr));
                imgDp.zoomExtents();
 

            }
            else
            {
                imgDp.Enabled = false;
            }

            worldData = _weldCsData.gen_from_cfg(false);

            if (worldData == null) worldData = new DalreLor.DataItem();

             worldData.set("INSUNIT", null);


             if (fp != null) fp.set("GEN", worldData);

            if (fp != null) DalreLor.DtaFilePointer.close(ref fp);

           


            m_defaults_is_running = false;


        }

 
 


        private void aGetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            m_ret = 11;

            Close();
        }
        private void zGetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            m_ret = 12;

            Close();
        }
        private void wGetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            m_ret = 13;

            Close();
        }
        private void lenGetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            m_ret = 14;

            Close();
        }
        private void isBreakChk_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;


            int n = isBreakChk.Checked ? 2 : 1;

            _weldCsData.att_set("N", n);

            detailsDefaults();

        }
        private void lGetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            m_ret = 15;

            Close();
        }
        private void eGetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            m_ret = 16;

            Close();
        }
        private void matSelectBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;


            string mat = "";

            _weldCsData.att_get("MAT", ref mat);

            DalreLor.DlgEnvMatTree dlg = new DalreLor.DlgEnvMatTree();

            dlg.filter = new string[] { "SYSTEM" };

            string hlp = "";

            DalreLor.Dlg.helpFind("~", ref hlp);

            dlg.helpFile = hlp;

            dlg.helpTopic = "~_MAT_SELECT";

            string mat_name = mat;

            if (DalreLor.Dlg.MatTree(dlg, ref mat_name) == 1 && mat_name != mat)
            {
                _weldCsData.att_set("MAT", mat_name);

                bgrLabelLbl.Text = DalreLor.Main.weldCsLabel(_weldCsData.gen_from_cfg(false));

                DalreLor.MatMgr matLib = new DalreLor.MatMgr();

                matLbl.Text = matLib.matLabel(mat_name);

            }
            

        }

        private void orderSetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
             
            DalreLor.DataItem gendata = _weldCsData.gen_from_cfg(true); 

            string order = SolriNia.Ath.objOrderMenu(gendata);

             orderLbl.Text = order; 

            _weldCsData.att_set("ORDER", order.Length > 0 ? order : null);


 
        }



        private void aTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running) return;

            double intern_a = 0;

            _weldCsData.att_get("A", ref intern_a);

            double intern_w = 0;

            _weldCsData.att_get("W", ref intern_w);

            double temp_a = intern_a;
             aTb.getVal(ref temp_a);

             if (intern_a != temp_a)
             {
                 _weldCsData.att_set("A", temp_a);

                 DalreLor.Main.weldCsRecalc(new DalreLor.DataItem(), "A");

                 detailsDefaults();

             }
 
        }
        private void zTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running) return;

            double intern_z = 0;
            _weldCsData.att_get("Z", ref intern_z);

            double intern_w = 0;

            _weldCsData.att_get("W", ref intern_w);

            double temp_z = intern_z;
            zTb.getVal(ref temp_z);

            if (intern_z != temp_z)
            {
                _weldCsData.att_set("Z", temp_z);

                DalreLor.Main.weldCsRecalc(new DalreLor.DataItem(), "Z");

                detailsDefaults();
                 

            }
 
         
        }
        private void wTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running) return;

            double intern_w = 0;
            _weldCsData.att_get("W", ref intern_w);

            double temp_w = intern_w;
            wTb.getVal(ref temp_w);

            if (intern_w != temp_w)
            {
                _weldCsData.att_set("W", temp_w);

                DalreLor.Main.weldCsRecalc(new DalreLor.DataItem(), "W");

                detailsDefaults();


            }
        }
        private void lenTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        
            if (m_defaults_is_running) return;

            double intern_len = 0;
            _weldCsData.att_get("LEN", ref intern_len);

            double temp_len = intern_len;
            lenTb.getVal(ref temp_len);

            if (intern_len != temp_len)
            {
                _weldCsData.att_set("LEN", temp_len);

                detailsDefaults();
            }

          }
        private void lTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running) return;

            double intern_l = 0;
            _weldCsData.att_get("L", ref intern_l);

            double temp_l = intern_l;
            lTb.getVal(ref temp_l);

            if (intern_l != temp_l)
            {
                _weldCsData.att_set("L", temp_l);

                detailsDefaults();
            }
        }
        private void eTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running) return;

            double intern_e = 0;
            _weldCsData.att_get("E", ref intern_e);

            double temp_e = intern_e;
            eTb.getVal(ref temp_e);

            if (intern_e != temp_e)
            {
                _weldCsData.att_set("E", temp_e);

                detailsDefaults();
            }
        }
        private void saRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            _weldCsData.att_set("SA",true);

            detailsDefaults();
        }
        private void szRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

             _weldCsData.att_set("SA", false);

            detailsDefaults();
        }
        private void nTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running) return;

            int intern_n = 0;
            _weldCsData.att_get("N", ref intern_n);

            int temp_n = intern_n;
            nTb.getVal(ref temp_n);

            if (intern_n != temp_n)
            {
                _weldCsData.att_set("N", temp_n);

                detailsDefaults();
            }
 
        }

        private void subtypeCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            string intern_subtype = "";

            _weldCsData.att_get("SUBTYPE", ref intern_subtype);

            object[] dir = new object[] { };

            DalreLor.Main.weldDir(ref dir, null);

            int sl     = subtypeCb.SelectedIndex;

            string sbt = "";

            if (sl >= 0 && sl < _subtypeItems.Count) sbt = (string)_subtypeItems[sl];

            if (sbt != intern_subtype)
            {
                _weldCsData.att_set("SUBTYPE", sbt);

                DalreLor.Main.weldCsRecalc(new DalreLor.DataItem(), "SUBTYPE");

                detailsDefaults();
            }

        }

        private void img2_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;
            
            string subtype = ""; 
            _weldCsData.att_get("SUBTYPE", ref subtype);

             DlSlideDlg dlg = new DlSlideDlg(DalreLor.Main.msgGet("ATH_DCL_HLBZ_079", "Schweissnaht"),
                                DalreLor.Main.weldGet(null), subtype,"ATH_WELD_CS");

            dlg.ShowDialog();

            if (dlg.m_ret == 1 && subtype != dlg._newSubtype)
            {
                _weldCsData.att_set("SUBTYPE", dlg._newSubtype);
                DalreLor.Main.weldCsRecalc(new DalreLor.DataItem(), "SUBTYPE");
                detailsDefaults();
            }

        }

        private void detailsDefaults()
        {
            m_defaults_is_running = true;

            object[] subtypeArray = new object[] { };

            DalreLor.Main.weldDir(ref subtypeArray, null);

            string subtype = "";

            _weldCsData.att_get("SUBTYPE", ref subtype);

            if (!CplArray.Contains(subtypeArray, subtype) && subtypeArray.Length > 0)
                subtype = (string)subtypeArray[0];

            string weldLabel = "";

            subtypeCb.Items.Clear();
            _subtypeItems.Clear();
            
            foreach (object _subtype in subtypeArray)
            {
               bool isValid = Convert.ToInt32(_subtype) < 132;

                if (isValid)
                {
                    weldLabel = "";

                    DalreLor.Main.weldGet(new object[] { _subtype, "LABEL" }, ref weldLabel);

                    weldLabel = (weldLabel.Length == 0) ? "ATH_DCL_HLBZ_079" : weldLabel;

                    weldLabel = DalreLor.Main.msgGet(weldLabel, weldLabel);

                    if (weldLabel.Length > 0) { subtypeCb.Items.Add(weldLabel); _subtypeItems.Add(_subtype); }
                }

            }


            //
            //Image
            //
            string slidepath = "";

            DalreLor.Main.weldGet(new object[] { subtype, "SLIDE" }, ref slidepath);

            weldLabel = "";

            DalreLor.Main.weldGet(new object[] { subtype, "LABEL" }, ref weldLabel);

            double intern_a = 0;
            _weldCsData.att_get("A", ref intern_a);

            double intern_z = 0;
            _weldCsData.att_get("Z", ref intern_z);

            double intern_w = 0;
            _weldCsData.att_get("W", ref intern_w);

            bool intern_sa = false;
            _weldCsData.att_get("SA", ref intern_sa);

            double intern_l = 0;
            _weldCsData.att_get("L", ref intern_l);

            double intern_e = 0;
            _weldCsData.att_get("E", ref intern_e);

            int intern_n = 0;
            _weldCsData.att_get("N", ref intern_n);

            double intern_len = 0;
            _weldCsData.att_get("LEN", ref intern_len);

            string mat = "";

            _weldCsData.att_get("MAT", ref mat);

            string order = "";

            _weldCsData.att_get("ORDER", ref order);

            string draw = "";

            _weldCsData.att_get("DRAW", ref draw);

            //-----------------------

            string[] required = new string[] { };
            string Rqd = "";
            if (DalreLor.Main.weldGet(new object[] { subtype, "REQUIRED" }, ref Rqd)) required = new string[] { Rqd };
            else                  DalreLor.Main.weldGet(new object[] { subtype, "REQUIRED" }, ref required);

            string[] allowed  = new string[] { };
            string Aqd = "";
            if (DalreLor.Main.weldGet(new object[] { subtype, "ALLOWED" }, ref Aqd)) allowed = new string[] { Aqd };
            else                  DalreLor.Main.weldGet(new object[] { subtype, "ALLOWED" }, ref allowed);

            string[] breakArr = new string[] { };
            string Bqd = "";
            if (DalreLor.Main.weldGet(new object[] { subtype, "BREAK" }, ref Bqd)) breakArr = new string[] { Bqd };
            else                  DalreLor.Main.weldGet(new object[] { subtype, "BREAK" }, ref breakArr);

            bool thickOk = (DalreLor.Main.weldGet(new object[] { subtype, "THICK" }) != null) || (subtype == "131");


            bool isBreakIntern = 1 < intern_n || CplArray.Contains(required, "E");

            _weldCsData.att_set("SUBTYPE", subtype);

            slideDp.gdx().clear();

            if (slidepath.Length > 0)
            {
                slideDp.Enabled = true;
                DalreLor.DataItem data = _weldCsData.gen_from_cfg(true);

                string temp = slidepath.Replace("(" + subtype + ")", "") + ".slb";

                if (!DalreLor.Main.cpl_file_find(temp, ref temp))
                   DalreLor.Main.cpl_file_find("ath_wlds.slb", ref temp);

                slideDp.gdx().AddDisplayList(DalreLor.Main.gdxImageSld(subtype, temp,0,data));
                slideDp.zoomExtents();

            }
            else
            {
                slideDp.Enabled = false;
            }

         

             if (_subtypeItems.Contains(subtype))
            {
                 subtypeCb.SelectedIndex = _subtypeItems.IndexOf(subtype);
             }


            if (CplArray.Contains(required, "S"))
            {
                idALbl.Text = "s";
                idZLbl.Text = " ";

                saRadio.Enabled = false;
                szRadio.Enabled = false;

                saRadio.Checked = true;

            }
            else if (CplArray.Contains(required, "A") && CplArray.Contains(required, "Z"))
            {
                idALbl.Text = "a";
                idZLbl.Text = "z";

                saRadio.Enabled = true;
                szRadio.Enabled = true;

                saRadio.Checked = intern_sa;
                szRadio.Checked = !intern_sa;

            }
            else if (CplArray.Contains(required, "D") && CplArray.Contains(required, "E"))
            {
                idALbl.Text = "d";
                idZLbl.Text = " ";

                saRadio.Enabled = false;
                szRadio.Enabled = false;

                saRadio.Checked = true;

            }

            if (subtype == "127") idALbl.Text = "d";


            isBreakChk.Enabled = (breakArr.Length > 0);

            if (isBreakIntern)
            {

                isBreakChk.Checked = true;

                

                if (CplArray.Contains(allowed, "L") || CplArray.Contains(breakArr, "L"))  lTb.setVal(intern_l);
                else                                                                      lTb.Text = "";

                eTb.setVal(intern_e);
                nTb.setVal(intern_n);


                lTb.Enabled = CplArray.Contains(allowed, "L") || CplArray.Contains(breakArr, "L");
                lGetBtn.Enabled = CplArray.Contains(allowed, "L") || CplArray.Contains(breakArr, "L");

                Control[] bContainer = new Control[] {eTb, nTb, eGetBtn };

                foreach(Control tb in bContainer) tb.Enabled = true;

    
                lenTb.Text = "";lenTb.Enabled = false;
                                          lenGetBtn.Enabled = false;

                //
                //weld length label

                DalreLor.Main.dimWeldLabelInit(_weldCsData.gen_from_cfg(false));

                string txt2 = ""; DalreLor.Main.cfgGet(new object[] { "*WLDS*", "TXT2" },ref txt2);

                lenTxtLbl.Text = txt2;
                }
                else
                { 
                isBreakChk.Checked = false;

                lTb.Text = ""; eTb.Text = ""; nTb.Text = "";

                Control[] tbContainer = new Control[] { lTb, eTb, nTb,lGetBtn,eGetBtn };

                foreach (Control tb in tbContainer) tb.Enabled = false;


                lenTb.setVal(intern_len); lenTb.Enabled = true;
                                          lenGetBtn.Enabled = true;
                lenTxtLbl.Text = "";                
            }

            aTb.setVal(intern_a);

            if (thickOk)   zTb.setVal(intern_z);           
            else           zTb.Text = "";
            zTb.Enabled = thickOk;
            zGetBtn.Enabled = thickOk;


            double angle = 0;

            if (DalreLor.Main.weldGet(new object[] { subtype, "ANGLE" }, ref angle))
            {

                if (angle == 0) wTb.Text = "";
                else wTb.setVal(angle);

                wTb.Enabled = false;
                wGetBtn.Enabled = false;
            }
            else
            {
                wTb.setVal(intern_w);

                wTb.Enabled = true;
                wGetBtn.Enabled = true;
            }


            orderLbl.Text = order;
 


            DalreLor.MatMgr matLib = new DalreLor.MatMgr();
 
            matLbl.Text = matLib.matLabel(mat);

            bgrLabelLbl.Text = DalreLor.Main.weldCsLabel(_weldCsData.gen_from_cfg(false));

            defaults0();

            m_defaults_is_running = false;

        }

        private void restoreBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            int res = 0;

            res = LspDlg.ObjRestore("WELD_CS", 1, this.Handle.ToInt64());

            if (1 == res)
            {
                defaults0();

                adminDefaults();
            }


        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            bool res = false;

            res = LspDlg.ObjSave("WELD_CS", this.Handle.ToInt64());

            if (res == true)
            {
                defaults0();

                adminDefaults();
            }


        }

        private void objectBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            m_ret = 2;

            Close();

        }

        private void presetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            Ath.ObjPresetSave("WELD_CS", _weldCsData.gen_from_cfg(false));

            adminDefaults();
        }

        private void presetRemBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;

            DalreLor.Main.cfgSet(new object[] { "*ATH_OBJ_PROP*", "*WELD_CS*" }, null);

            defaults0();

            adminDefaults();
        }

        private void resetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running) return;


            _weldCsData.att_reset();

            //
            // Update dialog
            //
            defaults0();

            adminDefaults();
        }



        private void adminDefaults()
        {
            m_defaults_is_running = true;

            //
            //Open the object
            //

            DalreLor.Ename ent = new DalreLor.Ename(); DalreLor.DtaFilePointer fp = null;

            if (DalreLor.Main.editObj(ref ent, "WELD_CS"))
            {
                fp = DalreLor.DtaFilePointer.open((DalreLor.DtaType)(3), DalreLor.DtaFilePointer.kReadWrite, ent, null);
            }

            string subtype = "";

            _weldCsData.att_get("SUBTYPE", ref subtype);

            object[] subtypeArray = new object[] { };

            DalreLor.Main.weldDir(ref subtypeArray, null);

            if (!CplArray.Contains(subtypeArray, subtype) && subtypeArray.Length > 0)
                subtype = (string)subtypeArray[0];

            string weldLabel = "";

            DalreLor.Main.weldGet(new object[] { subtype, "LABEL" }, ref weldLabel);

            string order = "";

            _weldCsData.att_get("ORDER", ref order);

            //----------------------------------

            DalreLor.DataItem sectionData = _weldCsData.gen_from_cfg(false);

            labelLbl.Text = DalreLor.Main.weldCsLabel(_weldCsData.gen_from_cfg(false));

            orderLbl2.Text = order;
          
            bgrLabelLbl.Text = DalreLor.Main.weldCsLabel(_weldCsData.gen_from_cfg(false));

     

            DalreLor.Ename obj = new DalreLor.Ename();

            if (fp != null) fp.get(new object[] { "", "OBJ" }, ref obj);

            if (!DalreLor.Ename.isNullOrEmpty(obj))

            {
                nameLbl.setTxt(fp);
                folderLbl.setTxt(fp);
            }
            else
            {
                nameLbl.Text = "";
                folderLbl.Text = "";
            }

            object[] files = new object[] { };

            DalreLor.Main.cfgDir(CFG.Path("*ATH_OBJ_PROP*", "*WELD_CS*"), ref files);

            presetRemBtn.Enabled = (files.Length > 0);

            if (fp != null) DalreLor.DtaFilePointer.close(ref fp);
 


            m_defaults_is_running = false;


        }

	}
}
