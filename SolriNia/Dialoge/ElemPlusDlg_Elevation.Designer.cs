namespace SolriNia.Dialoge
{
    partial class ElemPlusDlg_Elevation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElemPlusDlg_Elevation));
            this.imgDp = new SolriNia.Controls.CplDisplayImage();
            this.elemPlusBtn = new System.Windows.Forms.Button();
            this.frameTab = new System.Windows.Forms.TabPage();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.barEditBtn = new System.Windows.Forms.Button();
            this.isBarChk = new System.Windows.Forms.CheckBox();
            this.barLabelLbl = new System.Windows.Forms.Label();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.glazingEditBtn = new System.Windows.Forms.Button();
            this.isGlazingChk = new System.Windows.Forms.CheckBox();
            this.glazingLabelLbl = new System.Windows.Forms.Label();
            this.fillBtn = new System.Windows.Forms.Button();
            this.resetBtn = new System.Windows.Forms.Button();
            this.imgBarDp = new SolriNia.Controls.CplDisplayImage();
            this.objLbTabFrame = new System.Windows.Forms.ListBox();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.widthLbl = new System.Windows.Forms.Label();
            this.allEqualChk = new System.Windows.Forms.CheckBox();
            this.radio_7 = new System.Windows.Forms.RadioButton();
            this.radio_0 = new System.Windows.Forms.RadioButton();
            this.radio_1 = new System.Windows.Forms.RadioButton();
            this.radio_5 = new System.Windows.Forms.RadioButton();
            this.radio_2 = new System.Windows.Forms.RadioButton();
            this.imgOktDp = new SolriNia.Controls.CplDisplayImage();
            this.radio_3 = new System.Windows.Forms.RadioButton();
            this.radio_4 = new System.Windows.Forms.RadioButton();
            this.radio_6 = new System.Windows.Forms.RadioButton();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.barTab = new System.Windows.Forms.TabPage();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.gb7 = new System.Windows.Forms.GroupBox();
            this.barEditBtn2 = new System.Windows.Forms.Button();
            this.isBarChk2 = new System.Windows.Forms.CheckBox();
            this.barLabelLbl2 = new System.Windows.Forms.Label();
            this.gb8 = new System.Windows.Forms.GroupBox();
            this.isCenterChk = new System.Windows.Forms.CheckBox();
            this.glazingEditBtn2 = new System.Windows.Forms.Button();
            this.isGlazingChk2 = new System.Windows.Forms.CheckBox();
            this.glazingLabelLbl2 = new System.Windows.Forms.Label();
            this.fillBtn2 = new System.Windows.Forms.Button();
            this.resetBtn2 = new System.Windows.Forms.Button();
            this.imgBarDp2 = new SolriNia.Controls.CplDisplayImage();
            this.objLbTabBar = new System.Windows.Forms.ListBox();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.axisLb = new System.Windows.Forms.ListBox();
            this.widthLbl2 = new System.Windows.Forms.Label();
            this.allEqualChk2 = new System.Windows.Forms.CheckBox();
            this.joinTab = new System.Windows.Forms.TabPage();
            this.gb9 = new System.Windows.Forms.GroupBox();
            this.joinEditBtn = new System.Windows.Forms.Button();
            this.barTypeCb = new SolriNia.Controls.CplComboBox();
            this.joinTypeCb = new SolriNia.Controls.CplComboBox();
            this.gb10 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.contLstCb = new SolriNia.Controls.CplComboBox();
            this.isContBgrChk = new System.Windows.Forms.CheckBox();
            this.gb11 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.adjLstCb = new SolriNia.Controls.CplComboBox();
            this.isAdjBgrChk = new System.Windows.Forms.CheckBox();
            this.gb13 = new System.Windows.Forms.GroupBox();
            this.sfErrorMsg = new SolriNia.Controls.CplErrorMsg();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dist0Tb = new SolriNia.Controls.cplTextBox();
            this.mode0Cb = new SolriNia.Controls.CplComboBox();
            this.notch0Cb = new SolriNia.Controls.CplComboBox();
            this.nRadio = new System.Windows.Forms.RadioButton();
            this.g2Radio = new System.Windows.Forms.RadioButton();
            this.zRadio = new System.Windows.Forms.RadioButton();
            this.gRadio = new System.Windows.Forms.RadioButton();
            this.s2Radio = new System.Windows.Forms.RadioButton();
            this.sRadio = new System.Windows.Forms.RadioButton();
            this._0Radio = new System.Windows.Forms.RadioButton();
            this._1Radio = new System.Windows.Forms.RadioButton();
            this.xRadio = new System.Windows.Forms.RadioButton();
            this.gb12 = new System.Windows.Forms.GroupBox();
            this.cutLstLb = new System.Windows.Forms.ListBox();
            this.gb14 = new System.Windows.Forms.GroupBox();
            this.ktErrorMsg = new SolriNia.Controls.CplErrorMsg();
            this.wChk = new System.Windows.Forms.CheckBox();
            this.lbl18 = new System.Windows.Forms.Label();
            this.dist1Tb = new SolriNia.Controls.cplTextBox();
            this.mode1Cb = new SolriNia.Controls.CplComboBox();
            this.notch1Cb = new SolriNia.Controls.CplComboBox();
            this.rasterTab = new System.Windows.Forms.TabPage();
            this.gb15 = new System.Windows.Forms.GroupBox();
            this.rstLstLbl = new System.Windows.Forms.Label();
            this.barLstLbl = new System.Windows.Forms.Label();
            this.barImgDp = new SolriNia.Controls.CplDisplayImage();
            this.rstImgDp = new SolriNia.Controls.CplDisplayImage();
            this.rstLb = new System.Windows.Forms.ListBox();
            this.contextMnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addContextMnu = new System.Windows.Forms.ToolStripMenuItem();
            this.remContextMnu = new System.Windows.Forms.ToolStripMenuItem();
            this.editContextMnu = new System.Windows.Forms.ToolStripMenuItem();
            this.errMsg = new SolriNia.Controls.CplErrorMsg();
            this.barLstLb = new System.Windows.Forms.ListBox();
            this.panelTab = new System.Windows.Forms.TabPage();
            this.gb16 = new System.Windows.Forms.GroupBox();
            this.fillBtn3 = new System.Windows.Forms.Button();
            this.resetBtn3 = new System.Windows.Forms.Button();
            this.imgPanelDp = new SolriNia.Controls.CplDisplayImage();
            this.panelLabelLbl = new System.Windows.Forms.Label();
            this.cposLb = new System.Windows.Forms.ListBox();
            this.isPanelChk = new System.Windows.Forms.CheckBox();
            this.panelEditBtn = new System.Windows.Forms.Button();
            this.panLabelLbl = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
            this.frameTab.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBarDp)).BeginInit();
            this.gb2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgOktDp)).BeginInit();
            this.TabCtrl.SuspendLayout();
            this.barTab.SuspendLayout();
            this.gb5.SuspendLayout();
            this.gb7.SuspendLayout();
            this.gb8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBarDp2)).BeginInit();
            this.gb6.SuspendLayout();
            this.joinTab.SuspendLayout();
            this.gb9.SuspendLayout();
            this.gb10.SuspendLayout();
            this.gb11.SuspendLayout();
            this.gb13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.gb12.SuspendLayout();
            this.gb14.SuspendLayout();
            this.rasterTab.SuspendLayout();
            this.gb15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barImgDp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rstImgDp)).BeginInit();
            this.contextMnu.SuspendLayout();
            this.panelTab.SuspendLayout();
            this.gb16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPanelDp)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(749, 581);
            this.panel4.TabIndex = 0;
            // 
            // imgDp
            // 
            this.imgDp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.imgDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgDp.Location = new System.Drawing.Point(12, 45);
            this.imgDp.Name = "imgDp";
            this.imgDp.Size = new System.Drawing.Size(430, 530);
            this.imgDp.TabIndex = 38;
            this.imgDp.TabStop = false;
            // 
            // elemPlusBtn
            // 
            this.elemPlusBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.elemPlusBtn.Location = new System.Drawing.Point(377, 9);
            this.elemPlusBtn.Name = "elemPlusBtn";
            this.elemPlusBtn.Size = new System.Drawing.Size(30, 30);
            this.elemPlusBtn.TabIndex = 48;
            this.elemPlusBtn.UseVisualStyleBackColor = true;
            this.elemPlusBtn.Click += new System.EventHandler(this.elemPlusBtn_Click);
            // 
            // frameTab
            // 
            this.frameTab.Controls.Add(this.gb1);
            this.frameTab.Location = new System.Drawing.Point(4, 22);
            this.frameTab.Name = "frameTab";
            this.frameTab.Padding = new System.Windows.Forms.Padding(3);
            this.frameTab.Size = new System.Drawing.Size(523, 540);
            this.frameTab.TabIndex = 1;
            this.frameTab.Text = "Rahmen";
            this.frameTab.UseVisualStyleBackColor = true;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.gb3);
            this.gb1.Controls.Add(this.gb4);
            this.gb1.Controls.Add(this.fillBtn);
            this.gb1.Controls.Add(this.resetBtn);
            this.gb1.Controls.Add(this.imgBarDp);
            this.gb1.Controls.Add(this.objLbTabFrame);
            this.gb1.Controls.Add(this.gb2);
            this.gb1.Location = new System.Drawing.Point(6, 6);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(511, 402);
            this.gb1.TabIndex = 17;
            this.gb1.TabStop = false;
            this.gb1.Text = "Rahmen";
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.barEditBtn);
            this.gb3.Controls.Add(this.isBarChk);
            this.gb3.Controls.Add(this.barLabelLbl);
            this.gb3.Location = new System.Drawing.Point(12, 252);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(351, 46);
            this.gb3.TabIndex = 15;
            this.gb3.TabStop = false;
            this.gb3.Text = "Stabbaugruppe";
            // 
            // barEditBtn
            // 
            this.barEditBtn.Location = new System.Drawing.Point(300, 15);
            this.barEditBtn.Name = "barEditBtn";
            this.barEditBtn.Size = new System.Drawing.Size(36, 23);
            this.barEditBtn.TabIndex = 0;
            this.barEditBtn.Text = "...";
            this.barEditBtn.Click += new System.EventHandler(this.barEditBtn_Click);
            // 
            // isBarChk
            // 
            this.isBarChk.AutoSize = true;
            this.isBarChk.Location = new System.Drawing.Point(20, 20);
            this.isBarChk.Name = "isBarChk";
            this.isBarChk.Size = new System.Drawing.Size(15, 14);
            this.isBarChk.TabIndex = 1;
            this.isBarChk.UseVisualStyleBackColor = true;
            this.isBarChk.CheckedChanged += new System.EventHandler(this.isBarChk_CheckedChanged);
            // 
            // barLabelLbl
            // 
            this.barLabelLbl.AutoSize = true;
            this.barLabelLbl.Location = new System.Drawing.Point(57, 20);
            this.barLabelLbl.Name = "barLabelLbl";
            this.barLabelLbl.Size = new System.Drawing.Size(50, 13);
            this.barLabelLbl.TabIndex = 2;
            this.barLabelLbl.Text = "bar_label";
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.glazingEditBtn);
            this.gb4.Controls.Add(this.isGlazingChk);
            this.gb4.Controls.Add(this.glazingLabelLbl);
            this.gb4.Location = new System.Drawing.Point(12, 304);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(351, 46);
            this.gb4.TabIndex = 16;
            this.gb4.TabStop = false;
            this.gb4.Text = "Verglasung";
            // 
            // glazingEditBtn
            // 
            this.glazingEditBtn.Location = new System.Drawing.Point(300, 15);
            this.glazingEditBtn.Name = "glazingEditBtn";
            this.glazingEditBtn.Size = new System.Drawing.Size(36, 23);
            this.glazingEditBtn.TabIndex = 0;
            this.glazingEditBtn.Text = "...";
            this.glazingEditBtn.Click += new System.EventHandler(this.glazingEditBtn_Click);
            // 
            // isGlazingChk
            // 
            this.isGlazingChk.AutoSize = true;
            this.isGlazingChk.Location = new System.Drawing.Point(20, 20);
            this.isGlazingChk.Name = "isGlazingChk";
            this.isGlazingChk.Size = new System.Drawing.Size(15, 14);
            this.isGlazingChk.TabIndex = 1;
            this.isGlazingChk.UseVisualStyleBackColor = true;
            this.isGlazingChk.CheckedChanged += new System.EventHandler(this.isGlazingChk_CheckedChanged);
            // 
            // glazingLabelLbl
            // 
            this.glazingLabelLbl.AutoSize = true;
            this.glazingLabelLbl.Location = new System.Drawing.Point(57, 20);
            this.glazingLabelLbl.Name = "glazingLabelLbl";
            this.glazingLabelLbl.Size = new System.Drawing.Size(68, 13);
            this.glazingLabelLbl.TabIndex = 2;
            this.glazingLabelLbl.Text = "glazing_label";
            // 
            // fillBtn
            // 
            this.fillBtn.Location = new System.Drawing.Point(12, 363);
            this.fillBtn.Name = "fillBtn";
            this.fillBtn.Size = new System.Drawing.Size(100, 23);
            this.fillBtn.TabIndex = 17;
            this.fillBtn.Text = "Auffüllen";
            this.fillBtn.Click += new System.EventHandler(this.fillBtn_Click);
            // 
            // resetBtn
            // 
            this.resetBtn.Location = new System.Drawing.Point(126, 363);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(100, 23);
            this.resetBtn.TabIndex = 18;
            this.resetBtn.Text = "Alle rücksetzen";
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // imgBarDp
            // 
            this.imgBarDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgBarDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgBarDp.Location = new System.Drawing.Point(369, 257);
            this.imgBarDp.Name = "imgBarDp";
            this.imgBarDp.Size = new System.Drawing.Size(136, 122);
            this.imgBarDp.TabIndex = 19;
            this.imgBarDp.TabStop = false;
            this.imgBarDp.Text = "XXX";
            // 
            // objLbTabFrame
            // 
            this.objLbTabFrame.Location = new System.Drawing.Point(12, 19);
            this.objLbTabFrame.Name = "objLbTabFrame";
            this.objLbTabFrame.Size = new System.Drawing.Size(493, 108);
            this.objLbTabFrame.TabIndex = 14;
            this.objLbTabFrame.SelectedIndexChanged += new System.EventHandler(this.objLbTabFrame_SelectedIndexChanged);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.widthLbl);
            this.gb2.Controls.Add(this.allEqualChk);
            this.gb2.Controls.Add(this.radio_7);
            this.gb2.Controls.Add(this.radio_0);
            this.gb2.Controls.Add(this.radio_1);
            this.gb2.Controls.Add(this.radio_5);
            this.gb2.Controls.Add(this.radio_2);
            this.gb2.Controls.Add(this.imgOktDp);
            this.gb2.Controls.Add(this.radio_3);
            this.gb2.Controls.Add(this.radio_4);
            this.gb2.Controls.Add(this.radio_6);
            this.gb2.Location = new System.Drawing.Point(12, 133);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(493, 113);
            this.gb2.TabIndex = 2;
            this.gb2.TabStop = false;
            this.gb2.Tag = "";
            this.gb2.Text = "Profile";
            // 
            // widthLbl
            // 
            this.widthLbl.AutoSize = true;
            this.widthLbl.Location = new System.Drawing.Point(157, 27);
            this.widthLbl.Name = "widthLbl";
            this.widthLbl.Size = new System.Drawing.Size(32, 13);
            this.widthLbl.TabIndex = 16;
            this.widthLbl.Text = "width";
            // 
            // allEqualChk
            // 
            this.allEqualChk.AutoSize = true;
            this.allEqualChk.Location = new System.Drawing.Point(300, 26);
            this.allEqualChk.Name = "allEqualChk";
            this.allEqualChk.Size = new System.Drawing.Size(74, 17);
            this.allEqualChk.TabIndex = 17;
            this.allEqualChk.Text = "Alle gleich";
            this.allEqualChk.UseVisualStyleBackColor = true;
            this.allEqualChk.CheckedChanged += new System.EventHandler(this.allEqualChk_CheckedChanged);
            // 
            // radio_7
            // 
            this.radio_7.AutoSize = true;
            this.radio_7.Location = new System.Drawing.Point(32, 85);
            this.radio_7.Name = "radio_7";
            this.radio_7.Size = new System.Drawing.Size(14, 13);
            this.radio_7.TabIndex = 15;
            this.radio_7.TabStop = true;
            this.radio_7.UseVisualStyleBackColor = true;
            this.radio_7.Click += new System.EventHandler(this.radio_7_Click);
            // 
            // radio_0
            // 
            this.radio_0.AutoSize = true;
            this.radio_0.Location = new System.Drawing.Point(65, 85);
            this.radio_0.Name = "radio_0";
            this.radio_0.Size = new System.Drawing.Size(14, 13);
            this.radio_0.TabIndex = 14;
            this.radio_0.TabStop = true;
            this.radio_0.UseVisualStyleBackColor = true;
            this.radio_0.Click += new System.EventHandler(this.radio_0_Click);
            // 
            // radio_1
            // 
            this.radio_1.AutoSize = true;
            this.radio_1.Location = new System.Drawing.Point(98, 85);
            this.radio_1.Name = "radio_1";
            this.radio_1.Size = new System.Drawing.Size(14, 13);
            this.radio_1.TabIndex = 13;
            this.radio_1.TabStop = true;
            this.radio_1.UseVisualStyleBackColor = true;
            this.radio_1.Click += new System.EventHandler(this.radio_1_Click);
            // 
            // radio_5
            // 
            this.radio_5.AutoSize = true;
            this.radio_5.Location = new System.Drawing.Point(32, 20);
            this.radio_5.Name = "radio_5";
            this.radio_5.Size = new System.Drawing.Size(14, 13);
            this.radio_5.TabIndex = 9;
            this.radio_5.TabStop = true;
            this.radio_5.UseVisualStyleBackColor = true;
            this.radio_5.Click += new System.EventHandler(this.radio_5_Click);
            // 
            // radio_2
            // 
            this.radio_2.AutoSize = true;
            this.radio_2.Location = new System.Drawing.Point(98, 52);
            this.radio_2.Name = "radio_2";
            this.radio_2.Size = new System.Drawing.Size(14, 13);
            this.radio_2.TabIndex = 12;
            this.radio_2.TabStop = true;
            this.radio_2.UseVisualStyleBackColor = true;
            this.radio_2.Click += new System.EventHandler(this.radio_2_Click);
            // 
            // imgOktDp
            // 
            this.imgOktDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgOktDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgOktDp.Location = new System.Drawing.Point(52, 39);
            this.imgOktDp.Name = "imgOktDp";
            this.imgOktDp.Size = new System.Drawing.Size(40, 40);
            this.imgOktDp.TabIndex = 7;
            this.imgOktDp.TabStop = false;
            // 
            // radio_3
            // 
            this.radio_3.AutoSize = true;
            this.radio_3.Location = new System.Drawing.Point(98, 20);
            this.radio_3.Name = "radio_3";
            this.radio_3.Size = new System.Drawing.Size(14, 13);
            this.radio_3.TabIndex = 11;
            this.radio_3.TabStop = true;
            this.radio_3.UseVisualStyleBackColor = true;
            this.radio_3.Click += new System.EventHandler(this.radio_3_Click);
            // 
            // radio_4
            // 
            this.radio_4.AutoSize = true;
            this.radio_4.Location = new System.Drawing.Point(65, 20);
            this.radio_4.Name = "radio_4";
            this.radio_4.Size = new System.Drawing.Size(14, 13);
            this.radio_4.TabIndex = 8;
            this.radio_4.TabStop = true;
            this.radio_4.UseVisualStyleBackColor = true;
            this.radio_4.Click += new System.EventHandler(this.radio_4_Click);
            // 
            // radio_6
            // 
            this.radio_6.AutoSize = true;
            this.radio_6.Location = new System.Drawing.Point(32, 52);
            this.radio_6.Name = "radio_6";
            this.radio_6.Size = new System.Drawing.Size(14, 13);
            this.radio_6.TabIndex = 10;
            this.radio_6.TabStop = true;
            this.radio_6.UseVisualStyleBackColor = true;
            this.radio_6.Click += new System.EventHandler(this.radio_6_Click);
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TabCtrl.Controls.Add(this.frameTab);
            this.TabCtrl.Controls.Add(this.barTab);
            this.TabCtrl.Controls.Add(this.joinTab);
            this.TabCtrl.Controls.Add(this.rasterTab);
            this.TabCtrl.Controls.Add(this.panelTab);
            this.TabCtrl.Location = new System.Drawing.Point(448, 9);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(531, 566);
            this.TabCtrl.TabIndex = 3;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // barTab
            // 
            this.barTab.Controls.Add(this.gb5);
            this.barTab.Location = new System.Drawing.Point(4, 22);
            this.barTab.Name = "barTab";
            this.barTab.Padding = new System.Windows.Forms.Padding(3);
            this.barTab.Size = new System.Drawing.Size(523, 540);
            this.barTab.TabIndex = 2;
            this.barTab.Text = "Sprossen";
            this.barTab.UseVisualStyleBackColor = true;
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.gb7);
            this.gb5.Controls.Add(this.gb8);
            this.gb5.Controls.Add(this.fillBtn2);
            this.gb5.Controls.Add(this.resetBtn2);
            this.gb5.Controls.Add(this.imgBarDp2);
            this.gb5.Controls.Add(this.objLbTabBar);
            this.gb5.Controls.Add(this.gb6);
            this.gb5.Location = new System.Drawing.Point(6, 5);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(511, 421);
            this.gb5.TabIndex = 18;
            this.gb5.TabStop = false;
            this.gb5.Text = "Rahmen";
            // 
            // gb7
            // 
            this.gb7.Controls.Add(this.barEditBtn2);
            this.gb7.Controls.Add(this.isBarChk2);
            this.gb7.Controls.Add(this.barLabelLbl2);
            this.gb7.Location = new System.Drawing.Point(12, 252);
            this.gb7.Name = "gb7";
            this.gb7.Size = new System.Drawing.Size(351, 46);
            this.gb7.TabIndex = 15;
            this.gb7.TabStop = false;
            this.gb7.Text = "Stabbaugruppe";
            // 
            // barEditBtn2
            // 
            this.barEditBtn2.Location = new System.Drawing.Point(309, 15);
            this.barEditBtn2.Name = "barEditBtn2";
            this.barEditBtn2.Size = new System.Drawing.Size(36, 23);
            this.barEditBtn2.TabIndex = 0;
            this.barEditBtn2.Text = "...";
            this.barEditBtn2.Click += new System.EventHandler(this.barEditBtn2_Click);
            // 
            // isBarChk2
            // 
            this.isBarChk2.AutoSize = true;
            this.isBarChk2.Location = new System.Drawing.Point(20, 20);
            this.isBarChk2.Name = "isBarChk2";
            this.isBarChk2.Size = new System.Drawing.Size(15, 14);
            this.isBarChk2.TabIndex = 1;
            this.isBarChk2.UseVisualStyleBackColor = true;
            this.isBarChk2.CheckedChanged += new System.EventHandler(this.isBarChk2_CheckedChanged);
            // 
            // barLabelLbl2
            // 
            this.barLabelLbl2.AutoSize = true;
            this.barLabelLbl2.Location = new System.Drawing.Point(41, 20);
            this.barLabelLbl2.Name = "barLabelLbl2";
            this.barLabelLbl2.Size = new System.Drawing.Size(50, 13);
            this.barLabelLbl2.TabIndex = 2;
            this.barLabelLbl2.Text = "bar_label";
            // 
            // gb8
            // 
            this.gb8.Controls.Add(this.isCenterChk);
            this.gb8.Controls.Add(this.glazingEditBtn2);
            this.gb8.Controls.Add(this.isGlazingChk2);
            this.gb8.Controls.Add(this.glazingLabelLbl2);
            this.gb8.Location = new System.Drawing.Point(12, 304);
            this.gb8.Name = "gb8";
            this.gb8.Size = new System.Drawing.Size(351, 65);
            this.gb8.TabIndex = 16;
            this.gb8.TabStop = false;
            this.gb8.Text = "Verglasung";
            // 
            // isCenterChk
            // 
            this.isCenterChk.AutoSize = true;
            this.isCenterChk.Location = new System.Drawing.Point(20, 40);
            this.isCenterChk.Name = "isCenterChk";
            this.isCenterChk.Size = new System.Drawing.Size(54, 17);
            this.isCenterChk.TabIndex = 4;
            this.isCenterChk.Text = " Mittig";
            this.isCenterChk.UseVisualStyleBackColor = true;
            this.isCenterChk.CheckedChanged += new System.EventHandler(this.isCenterChk_CheckedChanged);
            // 
            // glazingEditBtn2
            // 
            this.glazingEditBtn2.Location = new System.Drawing.Point(309, 20);
            this.glazingEditBtn2.Name = "glazingEditBtn2";
            this.glazingEditBtn2.Size = new System.Drawing.Size(36, 23);
            this.glazingEditBtn2.TabIndex = 0;
            this.glazingEditBtn2.Text = "...";
            this.glazingEditBtn2.Click += new System.EventHandler(this.glazingEditBtn2_Click);
            // 
            // isGlazingChk2
            // 
            this.isGlazingChk2.AutoSize = true;
            this.isGlazingChk2.Location = new System.Drawing.Point(20, 20);
            this.isGlazingChk2.Name = "isGlazingChk2";
            this.isGlazingChk2.Size = new System.Drawing.Size(15, 14);
            this.isGlazingChk2.TabIndex = 1;
            this.isGlazingChk2.UseVisualStyleBackColor = true;
            this.isGlazingChk2.CheckedChanged += new System.EventHandler(this.isGlazingChk2_CheckedChanged);
            // 
            // glazingLabelLbl2
            // 
            this.glazingLabelLbl2.AutoSize = true;
            this.glazingLabelLbl2.Location = new System.Drawing.Point(41, 20);
            this.glazingLabelLbl2.Name = "glazingLabelLbl2";
            this.glazingLabelLbl2.Size = new System.Drawing.Size(68, 13);
            this.glazingLabelLbl2.TabIndex = 2;
            this.glazingLabelLbl2.Text = "glazing_label";
            // 
            // fillBtn2
            // 
            this.fillBtn2.Location = new System.Drawing.Point(12, 382);
            this.fillBtn2.Name = "fillBtn2";
            this.fillBtn2.Size = new System.Drawing.Size(100, 23);
            this.fillBtn2.TabIndex = 17;
            this.fillBtn2.Text = "Auffüllen";
            this.fillBtn2.Click += new System.EventHandler(this.fillBtn2_Click);
            // 
            // resetBtn2
            // 
            this.resetBtn2.Location = new System.Drawing.Point(126, 382);
            this.resetBtn2.Name = "resetBtn2";
            this.resetBtn2.Size = new System.Drawing.Size(100, 23);
            this.resetBtn2.TabIndex = 18;
            this.resetBtn2.Text = "Alle rückseten";
            this.resetBtn2.Click += new System.EventHandler(this.resetBtn2_Click);
            // 
            // imgBarDp2
            // 
            this.imgBarDp2.BackColor = System.Drawing.SystemColors.Control;
            this.imgBarDp2.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgBarDp2.Location = new System.Drawing.Point(369, 252);
            this.imgBarDp2.Name = "imgBarDp2";
            this.imgBarDp2.Size = new System.Drawing.Size(136, 122);
            this.imgBarDp2.TabIndex = 19;
            this.imgBarDp2.TabStop = false;
            this.imgBarDp2.Text = "XXX";
            // 
            // objLbTabBar
            // 
            this.objLbTabBar.Location = new System.Drawing.Point(12, 19);
            this.objLbTabBar.Name = "objLbTabBar";
            this.objLbTabBar.Size = new System.Drawing.Size(493, 108);
            this.objLbTabBar.TabIndex = 14;
            this.objLbTabBar.SelectedIndexChanged += new System.EventHandler(this.objLbTabBar_SelectedIndexChanged);
            // 
            // gb6
            // 
            this.gb6.Controls.Add(this.axisLb);
            this.gb6.Controls.Add(this.widthLbl2);
            this.gb6.Controls.Add(this.allEqualChk2);
            this.gb6.Location = new System.Drawing.Point(12, 133);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(493, 113);
            this.gb6.TabIndex = 2;
            this.gb6.TabStop = false;
            this.gb6.Tag = "";
            this.gb6.Text = "Profile";
            // 
            // axisLb
            // 
            this.axisLb.Location = new System.Drawing.Point(20, 19);
            this.axisLb.Name = "axisLb";
            this.axisLb.Size = new System.Drawing.Size(136, 82);
            this.axisLb.TabIndex = 18;
            this.axisLb.SelectedIndexChanged += new System.EventHandler(this.axisLb_SelectedIndexChanged);
            // 
            // widthLbl2
            // 
            this.widthLbl2.AutoSize = true;
            this.widthLbl2.Location = new System.Drawing.Point(162, 27);
            this.widthLbl2.Name = "widthLbl2";
            this.widthLbl2.Size = new System.Drawing.Size(32, 13);
            this.widthLbl2.TabIndex = 16;
            this.widthLbl2.Text = "width";
            // 
            // allEqualChk2
            // 
            this.allEqualChk2.AutoSize = true;
            this.allEqualChk2.Location = new System.Drawing.Point(309, 26);
            this.allEqualChk2.Name = "allEqualChk2";
            this.allEqualChk2.Size = new System.Drawing.Size(74, 17);
            this.allEqualChk2.TabIndex = 17;
            this.allEqualChk2.Text = "Alle gleich";
            this.allEqualChk2.UseVisualStyleBackColor = true;
            this.allEqualChk2.CheckedChanged += new System.EventHandler(this.allEqualChk2_CheckedChanged);
            // 
            // joinTab
            // 
            this.joinTab.Controls.Add(this.gb9);
            this.joinTab.Location = new System.Drawing.Point(4, 22);
            this.joinTab.Name = "joinTab";
            this.joinTab.Padding = new System.Windows.Forms.Padding(3);
            this.joinTab.Size = new System.Drawing.Size(523, 540);
            this.joinTab.TabIndex = 3;
            this.joinTab.Text = "Verbinder";
            this.joinTab.UseVisualStyleBackColor = true;
            // 
            // gb9
            // 
            this.gb9.Controls.Add(this.joinEditBtn);
            this.gb9.Controls.Add(this.barTypeCb);
            this.gb9.Controls.Add(this.joinTypeCb);
            this.gb9.Controls.Add(this.gb10);
            this.gb9.Controls.Add(this.gb11);
            this.gb9.Controls.Add(this.gb13);
            this.gb9.Controls.Add(this.gb12);
            this.gb9.Controls.Add(this.gb14);
            this.gb9.Location = new System.Drawing.Point(6, 6);
            this.gb9.Name = "gb9";
            this.gb9.Size = new System.Drawing.Size(507, 526);
            this.gb9.TabIndex = 1;
            this.gb9.TabStop = false;
            this.gb9.Text = "Stoss";
            // 
            // joinEditBtn
            // 
            this.joinEditBtn.Location = new System.Drawing.Point(370, 497);
            this.joinEditBtn.Name = "joinEditBtn";
            this.joinEditBtn.Size = new System.Drawing.Size(128, 23);
            this.joinEditBtn.TabIndex = 7;
            this.joinEditBtn.Text = "Erweitert...";
            this.joinEditBtn.Click += new System.EventHandler(this.joinEditBtn_Click);
            // 
            // barTypeCb
            // 
            this.barTypeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.barTypeCb.Location = new System.Drawing.Point(26, 18);
            this.barTypeCb.Name = "barTypeCb";
            this.barTypeCb.Size = new System.Drawing.Size(206, 21);
            this.barTypeCb.TabIndex = 0;
            this.barTypeCb.SelectedIndexChanged += new System.EventHandler(this.barTypeCb_SelectedIndexChanged);
            // 
            // joinTypeCb
            // 
            this.joinTypeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.joinTypeCb.Location = new System.Drawing.Point(278, 18);
            this.joinTypeCb.Name = "joinTypeCb";
            this.joinTypeCb.Size = new System.Drawing.Size(206, 21);
            this.joinTypeCb.TabIndex = 1;
            this.joinTypeCb.SelectedIndexChanged += new System.EventHandler(this.joinTypeCb_SelectedIndexChanged);
            // 
            // gb10
            // 
            this.gb10.Controls.Add(this.label7);
            this.gb10.Controls.Add(this.contLstCb);
            this.gb10.Controls.Add(this.isContBgrChk);
            this.gb10.Location = new System.Drawing.Point(6, 46);
            this.gb10.Name = "gb10";
            this.gb10.Size = new System.Drawing.Size(240, 92);
            this.gb10.TabIndex = 2;
            this.gb10.TabStop = false;
            this.gb10.Text = "Stab 2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Durchlaufend";
            // 
            // contLstCb
            // 
            this.contLstCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.contLstCb.Location = new System.Drawing.Point(20, 39);
            this.contLstCb.Name = "contLstCb";
            this.contLstCb.Size = new System.Drawing.Size(206, 21);
            this.contLstCb.TabIndex = 1;
            this.contLstCb.SelectedIndexChanged += new System.EventHandler(this.contLstCb_SelectedIndexChanged);
            // 
            // isContBgrChk
            // 
            this.isContBgrChk.AutoSize = true;
            this.isContBgrChk.Location = new System.Drawing.Point(20, 66);
            this.isContBgrChk.Name = "isContBgrChk";
            this.isContBgrChk.Size = new System.Drawing.Size(78, 17);
            this.isContBgrChk.TabIndex = 2;
            this.isContBgrChk.Text = "Baugruppe";
            this.isContBgrChk.UseVisualStyleBackColor = true;
            this.isContBgrChk.CheckedChanged += new System.EventHandler(this.isContBgrChk_CheckedChanged);
            // 
            // gb11
            // 
            this.gb11.Controls.Add(this.label10);
            this.gb11.Controls.Add(this.adjLstCb);
            this.gb11.Controls.Add(this.isAdjBgrChk);
            this.gb11.Location = new System.Drawing.Point(258, 46);
            this.gb11.Name = "gb11";
            this.gb11.Size = new System.Drawing.Size(240, 92);
            this.gb11.TabIndex = 3;
            this.gb11.TabStop = false;
            this.gb11.Text = "Stab 1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Stab stoßend";
            // 
            // adjLstCb
            // 
            this.adjLstCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.adjLstCb.Location = new System.Drawing.Point(20, 39);
            this.adjLstCb.Name = "adjLstCb";
            this.adjLstCb.Size = new System.Drawing.Size(206, 21);
            this.adjLstCb.TabIndex = 1;
            this.adjLstCb.SelectedIndexChanged += new System.EventHandler(this.adjLstCb_SelectedIndexChanged);
            // 
            // isAdjBgrChk
            // 
            this.isAdjBgrChk.AutoSize = true;
            this.isAdjBgrChk.Location = new System.Drawing.Point(20, 66);
            this.isAdjBgrChk.Name = "isAdjBgrChk";
            this.isAdjBgrChk.Size = new System.Drawing.Size(78, 17);
            this.isAdjBgrChk.TabIndex = 2;
            this.isAdjBgrChk.Text = "Baugruppe";
            this.isAdjBgrChk.UseVisualStyleBackColor = true;
            this.isAdjBgrChk.CheckedChanged += new System.EventHandler(this.isAdjBgrChk_CheckedChanged);
            // 
            // gb13
            // 
            this.gb13.Controls.Add(this.sfErrorMsg);
            this.gb13.Controls.Add(this.pictureBox8);
            this.gb13.Controls.Add(this.pictureBox9);
            this.gb13.Controls.Add(this.pictureBox5);
            this.gb13.Controls.Add(this.pictureBox6);
            this.gb13.Controls.Add(this.pictureBox7);
            this.gb13.Controls.Add(this.pictureBox4);
            this.gb13.Controls.Add(this.pictureBox3);
            this.gb13.Controls.Add(this.pictureBox2);
            this.gb13.Controls.Add(this.label13);
            this.gb13.Controls.Add(this.dist0Tb);
            this.gb13.Controls.Add(this.mode0Cb);
            this.gb13.Controls.Add(this.notch0Cb);
            this.gb13.Controls.Add(this.nRadio);
            this.gb13.Controls.Add(this.g2Radio);
            this.gb13.Controls.Add(this.zRadio);
            this.gb13.Controls.Add(this.gRadio);
            this.gb13.Controls.Add(this.s2Radio);
            this.gb13.Controls.Add(this.sRadio);
            this.gb13.Controls.Add(this._0Radio);
            this.gb13.Controls.Add(this._1Radio);
            this.gb13.Controls.Add(this.xRadio);
            this.gb13.Location = new System.Drawing.Point(258, 144);
            this.gb13.Name = "gb13";
            this.gb13.Size = new System.Drawing.Size(240, 347);
            this.gb13.TabIndex = 6;
            this.gb13.TabStop = false;
            this.gb13.Text = "Zuschnitt";
            // 
            // sfErrorMsg
            // 
            this.sfErrorMsg.AutoSize = true;
            this.sfErrorMsg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sfErrorMsg.Location = new System.Drawing.Point(2, 233);
            this.sfErrorMsg.Name = "sfErrorMsg";
            this.sfErrorMsg.Size = new System.Drawing.Size(32, 26);
            this.sfErrorMsg.TabIndex = 9;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackgroundImage = global::SolriNia.Properties.Resources.img_G2;
            this.pictureBox8.Location = new System.Drawing.Point(193, 181);
            this.pictureBox8.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(32, 20);
            this.pictureBox8.TabIndex = 25;
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackgroundImage = global::SolriNia.Properties.Resources.img_S2;
            this.pictureBox9.Location = new System.Drawing.Point(193, 158);
            this.pictureBox9.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(32, 20);
            this.pictureBox9.TabIndex = 24;
            this.pictureBox9.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImage = global::SolriNia.Properties.Resources.img_G;
            this.pictureBox5.Location = new System.Drawing.Point(193, 135);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(32, 20);
            this.pictureBox5.TabIndex = 23;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackgroundImage = global::SolriNia.Properties.Resources.img_1;
            this.pictureBox6.Location = new System.Drawing.Point(193, 112);
            this.pictureBox6.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(32, 20);
            this.pictureBox6.TabIndex = 22;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackgroundImage = global::SolriNia.Properties.Resources.img_0;
            this.pictureBox7.Location = new System.Drawing.Point(193, 89);
            this.pictureBox7.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(32, 20);
            this.pictureBox7.TabIndex = 21;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = global::SolriNia.Properties.Resources.img_X;
            this.pictureBox4.Location = new System.Drawing.Point(193, 66);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(32, 20);
            this.pictureBox4.TabIndex = 20;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::SolriNia.Properties.Resources.img_S;
            this.pictureBox3.Location = new System.Drawing.Point(193, 43);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 20);
            this.pictureBox3.TabIndex = 19;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::SolriNia.Properties.Resources.img_Z;
            this.pictureBox2.Location = new System.Drawing.Point(193, 20);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 20);
            this.pictureBox2.TabIndex = 18;
            this.pictureBox2.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 262);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(46, 13);
            this.label13.TabIndex = 10;
            this.label13.Text = "Abstand";
            // 
            // dist0Tb
            // 
            this.dist0Tb.Location = new System.Drawing.Point(112, 262);
            this.dist0Tb.Name = "dist0Tb";
            this.dist0Tb.Size = new System.Drawing.Size(100, 20);
            this.dist0Tb.TabIndex = 11;
            this.dist0Tb.Validating += new System.ComponentModel.CancelEventHandler(this.dist0Tb_Validating);
            // 
            // mode0Cb
            // 
            this.mode0Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mode0Cb.Location = new System.Drawing.Point(112, 288);
            this.mode0Cb.Name = "mode0Cb";
            this.mode0Cb.Size = new System.Drawing.Size(100, 21);
            this.mode0Cb.TabIndex = 12;
            this.mode0Cb.SelectedIndexChanged += new System.EventHandler(this.mode0Cb_SelectedIndexChanged);
            // 
            // notch0Cb
            // 
            this.notch0Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.notch0Cb.Location = new System.Drawing.Point(112, 315);
            this.notch0Cb.Name = "notch0Cb";
            this.notch0Cb.Size = new System.Drawing.Size(100, 21);
            this.notch0Cb.TabIndex = 13;
            this.notch0Cb.SelectedIndexChanged += new System.EventHandler(this.notch0Cb_SelectedIndexChanged);
            // 
            // nRadio
            // 
            this.nRadio.AutoSize = true;
            this.nRadio.Location = new System.Drawing.Point(21, 204);
            this.nRadio.Name = "nRadio";
            this.nRadio.Size = new System.Drawing.Size(46, 17);
            this.nRadio.TabIndex = 8;
            this.nRadio.Text = "Kein";
            this.nRadio.CheckedChanged += new System.EventHandler(this.nRadio_CheckedChanged);
            // 
            // g2Radio
            // 
            this.g2Radio.AutoSize = true;
            this.g2Radio.Location = new System.Drawing.Point(21, 181);
            this.g2Radio.Name = "g2Radio";
            this.g2Radio.Size = new System.Drawing.Size(95, 17);
            this.g2Radio.TabIndex = 7;
            this.g2Radio.Text = "Gehrungsstoss";
            this.g2Radio.CheckedChanged += new System.EventHandler(this.g2Radio_CheckedChanged);
            // 
            // zRadio
            // 
            this.zRadio.AutoSize = true;
            this.zRadio.Location = new System.Drawing.Point(21, 20);
            this.zRadio.Name = "zRadio";
            this.zRadio.Size = new System.Drawing.Size(90, 17);
            this.zRadio.TabIndex = 0;
            this.zRadio.Text = "Stoss profiliert";
            this.zRadio.CheckedChanged += new System.EventHandler(this.zRadio_CheckedChanged);
            // 
            // gRadio
            // 
            this.gRadio.AutoSize = true;
            this.gRadio.Location = new System.Drawing.Point(21, 135);
            this.gRadio.Name = "gRadio";
            this.gRadio.Size = new System.Drawing.Size(66, 17);
            this.gRadio.TabIndex = 5;
            this.gRadio.Text = "Gehrung";
            this.gRadio.CheckedChanged += new System.EventHandler(this.gRadio_CheckedChanged);
            // 
            // s2Radio
            // 
            this.s2Radio.AutoSize = true;
            this.s2Radio.Location = new System.Drawing.Point(21, 158);
            this.s2Radio.Name = "s2Radio";
            this.s2Radio.Size = new System.Drawing.Size(59, 17);
            this.s2Radio.TabIndex = 6;
            this.s2Radio.Text = "Schräg";
            this.s2Radio.CheckedChanged += new System.EventHandler(this.s2Radio_CheckedChanged);
            // 
            // sRadio
            // 
            this.sRadio.AutoSize = true;
            this.sRadio.Location = new System.Drawing.Point(21, 43);
            this.sRadio.Name = "sRadio";
            this.sRadio.Size = new System.Drawing.Size(128, 17);
            this.sRadio.TabIndex = 1;
            this.sRadio.Text = "Durchlaufend profiliert";
            this.sRadio.CheckedChanged += new System.EventHandler(this.sRadio_CheckedChanged);
            // 
            // _0Radio
            // 
            this._0Radio.AutoSize = true;
            this._0Radio.Location = new System.Drawing.Point(21, 89);
            this._0Radio.Name = "_0Radio";
            this._0Radio.Size = new System.Drawing.Size(74, 17);
            this._0Radio.TabIndex = 3;
            this._0Radio.Text = "Stoss glatt";
            this._0Radio.CheckedChanged += new System.EventHandler(this._0Radio_CheckedChanged);
            // 
            // _1Radio
            // 
            this._1Radio.AutoSize = true;
            this._1Radio.Location = new System.Drawing.Point(21, 112);
            this._1Radio.Name = "_1Radio";
            this._1Radio.Size = new System.Drawing.Size(112, 17);
            this._1Radio.TabIndex = 4;
            this._1Radio.Text = "Durchlaufend glatt";
            this._1Radio.CheckedChanged += new System.EventHandler(this._1Radio_CheckedChanged);
            // 
            // xRadio
            // 
            this.xRadio.AutoSize = true;
            this.xRadio.Location = new System.Drawing.Point(21, 66);
            this.xRadio.Name = "xRadio";
            this.xRadio.Size = new System.Drawing.Size(129, 17);
            this.xRadio.TabIndex = 2;
            this.xRadio.Text = "Durchlaufend geklinkt";
            this.xRadio.CheckedChanged += new System.EventHandler(this.xRadio_CheckedChanged);
            // 
            // gb12
            // 
            this.gb12.Controls.Add(this.cutLstLb);
            this.gb12.Location = new System.Drawing.Point(6, 144);
            this.gb12.Name = "gb12";
            this.gb12.Size = new System.Drawing.Size(240, 185);
            this.gb12.TabIndex = 4;
            this.gb12.TabStop = false;
            this.gb12.Text = "Klasse";
            // 
            // cutLstLb
            // 
            this.cutLstLb.Location = new System.Drawing.Point(20, 19);
            this.cutLstLb.Name = "cutLstLb";
            this.cutLstLb.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.cutLstLb.Size = new System.Drawing.Size(206, 147);
            this.cutLstLb.TabIndex = 0;
            this.cutLstLb.SelectedIndexChanged += new System.EventHandler(this.cutLstLb_SelectedIndexChanged);
            // 
            // gb14
            // 
            this.gb14.Controls.Add(this.ktErrorMsg);
            this.gb14.Controls.Add(this.wChk);
            this.gb14.Controls.Add(this.lbl18);
            this.gb14.Controls.Add(this.dist1Tb);
            this.gb14.Controls.Add(this.mode1Cb);
            this.gb14.Controls.Add(this.notch1Cb);
            this.gb14.Location = new System.Drawing.Point(6, 335);
            this.gb14.Name = "gb14";
            this.gb14.Size = new System.Drawing.Size(240, 156);
            this.gb14.TabIndex = 5;
            this.gb14.TabStop = false;
            // 
            // ktErrorMsg
            // 
            this.ktErrorMsg.AutoSize = true;
            this.ktErrorMsg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ktErrorMsg.Location = new System.Drawing.Point(14, 42);
            this.ktErrorMsg.Name = "ktErrorMsg";
            this.ktErrorMsg.Size = new System.Drawing.Size(32, 26);
            this.ktErrorMsg.TabIndex = 1;
            // 
            // wChk
            // 
            this.wChk.AutoSize = true;
            this.wChk.Location = new System.Drawing.Point(20, 20);
            this.wChk.Name = "wChk";
            this.wChk.Size = new System.Drawing.Size(92, 17);
            this.wChk.TabIndex = 0;
            this.wChk.Text = "Wechselseitig";
            this.wChk.UseVisualStyleBackColor = true;
            this.wChk.CheckedChanged += new System.EventHandler(this.wChk_CheckedChanged);
            // 
            // lbl18
            // 
            this.lbl18.AutoSize = true;
            this.lbl18.Location = new System.Drawing.Point(20, 71);
            this.lbl18.Name = "lbl18";
            this.lbl18.Size = new System.Drawing.Size(46, 13);
            this.lbl18.TabIndex = 2;
            this.lbl18.Text = "Abstand";
            // 
            // dist1Tb
            // 
            this.dist1Tb.Location = new System.Drawing.Point(126, 71);
            this.dist1Tb.Name = "dist1Tb";
            this.dist1Tb.Size = new System.Drawing.Size(100, 20);
            this.dist1Tb.TabIndex = 3;
            this.dist1Tb.Validating += new System.ComponentModel.CancelEventHandler(this.dist1Tb_Validating);
            // 
            // mode1Cb
            // 
            this.mode1Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mode1Cb.Location = new System.Drawing.Point(126, 97);
            this.mode1Cb.Name = "mode1Cb";
            this.mode1Cb.Size = new System.Drawing.Size(100, 21);
            this.mode1Cb.TabIndex = 4;
            this.mode1Cb.SelectedIndexChanged += new System.EventHandler(this.mode1Cb_SelectedIndexChanged);
            // 
            // notch1Cb
            // 
            this.notch1Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.notch1Cb.Location = new System.Drawing.Point(126, 124);
            this.notch1Cb.Name = "notch1Cb";
            this.notch1Cb.Size = new System.Drawing.Size(100, 21);
            this.notch1Cb.TabIndex = 5;
            this.notch1Cb.SelectedIndexChanged += new System.EventHandler(this.notch1Cb_SelectedIndexChanged);
            // 
            // rasterTab
            // 
            this.rasterTab.Controls.Add(this.gb15);
            this.rasterTab.Location = new System.Drawing.Point(4, 22);
            this.rasterTab.Name = "rasterTab";
            this.rasterTab.Padding = new System.Windows.Forms.Padding(3);
            this.rasterTab.Size = new System.Drawing.Size(523, 540);
            this.rasterTab.TabIndex = 4;
            this.rasterTab.Text = "Baugruppen";
            this.rasterTab.UseVisualStyleBackColor = true;
            // 
            // gb15
            // 
            this.gb15.Controls.Add(this.rstLstLbl);
            this.gb15.Controls.Add(this.barLstLbl);
            this.gb15.Controls.Add(this.barImgDp);
            this.gb15.Controls.Add(this.rstImgDp);
            this.gb15.Controls.Add(this.rstLb);
            this.gb15.Controls.Add(this.errMsg);
            this.gb15.Controls.Add(this.barLstLb);
            this.gb15.Location = new System.Drawing.Point(6, 6);
            this.gb15.Name = "gb15";
            this.gb15.Size = new System.Drawing.Size(506, 526);
            this.gb15.TabIndex = 1;
            this.gb15.TabStop = false;
            this.gb15.Text = "Anordnung anwenden";
            // 
            // rstLstLbl
            // 
            this.rstLstLbl.AutoSize = true;
            this.rstLstLbl.Location = new System.Drawing.Point(13, 192);
            this.rstLstLbl.Name = "rstLstLbl";
            this.rstLstLbl.Size = new System.Drawing.Size(71, 13);
            this.rstLstLbl.TabIndex = 6;
            this.rstLstLbl.Text = "Anordnungen";
            // 
            // barLstLbl
            // 
            this.barLstLbl.AutoSize = true;
            this.barLstLbl.Location = new System.Drawing.Point(13, 19);
            this.barLstLbl.Name = "barLstLbl";
            this.barLstLbl.Size = new System.Drawing.Size(80, 13);
            this.barLstLbl.TabIndex = 5;
            this.barLstLbl.Text = "Stabbaugruppe";
            // 
            // barImgDp
            // 
            this.barImgDp.BackColor = System.Drawing.SystemColors.Control;
            this.barImgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.barImgDp.Location = new System.Drawing.Point(325, 369);
            this.barImgDp.Name = "barImgDp";
            this.barImgDp.Size = new System.Drawing.Size(175, 147);
            this.barImgDp.TabIndex = 4;
            this.barImgDp.TabStop = false;
            // 
            // rstImgDp
            // 
            this.rstImgDp.BackColor = System.Drawing.SystemColors.Control;
            this.rstImgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.rstImgDp.Location = new System.Drawing.Point(16, 369);
            this.rstImgDp.Name = "rstImgDp";
            this.rstImgDp.Size = new System.Drawing.Size(303, 147);
            this.rstImgDp.TabIndex = 3;
            this.rstImgDp.TabStop = false;
            // 
            // rstLb
            // 
            this.rstLb.ContextMenuStrip = this.contextMnu;
            this.rstLb.FormattingEnabled = true;
            this.rstLb.Location = new System.Drawing.Point(16, 208);
            this.rstLb.Name = "rstLb";
            this.rstLb.Size = new System.Drawing.Size(484, 147);
            this.rstLb.TabIndex = 2;
            // 
            // contextMnu
            // 
            this.contextMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addContextMnu,
            this.remContextMnu,
            this.editContextMnu});
            this.contextMnu.Name = "contextMnu";
            this.contextMnu.Size = new System.Drawing.Size(123, 70);
            this.contextMnu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMnu_Opening);
            // 
            // addContextMnu
            // 
            this.addContextMnu.Name = "addContextMnu";
            this.addContextMnu.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.addContextMnu.ShowShortcutKeys = false;
            this.addContextMnu.Size = new System.Drawing.Size(122, 22);
            this.addContextMnu.Text = "Hinzu";
            // 
            // remContextMnu
            // 
            this.remContextMnu.Name = "remContextMnu";
            this.remContextMnu.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.remContextMnu.ShowShortcutKeys = false;
            this.remContextMnu.Size = new System.Drawing.Size(122, 22);
            this.remContextMnu.Text = "Entf";
            // 
            // editContextMnu
            // 
            this.editContextMnu.Name = "editContextMnu";
            this.editContextMnu.Size = new System.Drawing.Size(122, 22);
            this.editContextMnu.Text = "Ändern...";
            // 
            // errMsg
            // 
            this.errMsg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.errMsg.Location = new System.Drawing.Point(16, 185);
            this.errMsg.Name = "errMsg";
            this.errMsg.Size = new System.Drawing.Size(471, 26);
            this.errMsg.TabIndex = 1;
            // 
            // barLstLb
            // 
            this.barLstLb.FormattingEnabled = true;
            this.barLstLb.Location = new System.Drawing.Point(16, 37);
            this.barLstLb.Name = "barLstLb";
            this.barLstLb.Size = new System.Drawing.Size(484, 147);
            this.barLstLb.TabIndex = 0;
            // 
            // panelTab
            // 
            this.panelTab.Controls.Add(this.gb16);
            this.panelTab.Controls.Add(this.panLabelLbl);
            this.panelTab.Location = new System.Drawing.Point(4, 22);
            this.panelTab.Name = "panelTab";
            this.panelTab.Padding = new System.Windows.Forms.Padding(3);
            this.panelTab.Size = new System.Drawing.Size(523, 540);
            this.panelTab.TabIndex = 5;
            this.panelTab.Text = "Füllungen";
            this.panelTab.UseVisualStyleBackColor = true;
            // 
            // gb16
            // 
            this.gb16.Controls.Add(this.fillBtn3);
            this.gb16.Controls.Add(this.resetBtn3);
            this.gb16.Controls.Add(this.imgPanelDp);
            this.gb16.Controls.Add(this.panelLabelLbl);
            this.gb16.Controls.Add(this.cposLb);
            this.gb16.Controls.Add(this.isPanelChk);
            this.gb16.Controls.Add(this.panelEditBtn);
            this.gb16.Location = new System.Drawing.Point(6, 8);
            this.gb16.Name = "gb16";
            this.gb16.Size = new System.Drawing.Size(510, 361);
            this.gb16.TabIndex = 4;
            this.gb16.TabStop = false;
            this.gb16.Text = "Füllung";
            // 
            // fillBtn3
            // 
            this.fillBtn3.Location = new System.Drawing.Point(6, 322);
            this.fillBtn3.Name = "fillBtn3";
            this.fillBtn3.Size = new System.Drawing.Size(100, 23);
            this.fillBtn3.TabIndex = 19;
            this.fillBtn3.Text = "Auffüllen";
            this.fillBtn3.Click += new System.EventHandler(this.fillBtn3_Click);
            // 
            // resetBtn3
            // 
            this.resetBtn3.Location = new System.Drawing.Point(112, 322);
            this.resetBtn3.Name = "resetBtn3";
            this.resetBtn3.Size = new System.Drawing.Size(100, 23);
            this.resetBtn3.TabIndex = 20;
            this.resetBtn3.Text = "Alle rücksetzen";
            this.resetBtn3.Click += new System.EventHandler(this.resetBtn3_Click);
            // 
            // imgPanelDp
            // 
            this.imgPanelDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgPanelDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgPanelDp.Location = new System.Drawing.Point(6, 164);
            this.imgPanelDp.Name = "imgPanelDp";
            this.imgPanelDp.Size = new System.Drawing.Size(369, 142);
            this.imgPanelDp.TabIndex = 0;
            this.imgPanelDp.TabStop = false;
            this.imgPanelDp.Text = "XXX";
            this.imgPanelDp.Click += new System.EventHandler(this.imgPanelDp_Click);
            // 
            // panelLabelLbl
            // 
            this.panelLabelLbl.AutoSize = true;
            this.panelLabelLbl.Location = new System.Drawing.Point(42, 138);
            this.panelLabelLbl.Name = "panelLabelLbl";
            this.panelLabelLbl.Size = new System.Drawing.Size(71, 13);
            this.panelLabelLbl.TabIndex = 7;
            this.panelLabelLbl.Text = "Anordnungen";
            // 
            // cposLb
            // 
            this.cposLb.Location = new System.Drawing.Point(6, 19);
            this.cposLb.Name = "cposLb";
            this.cposLb.Size = new System.Drawing.Size(498, 108);
            this.cposLb.TabIndex = 0;
            this.cposLb.SelectedIndexChanged += new System.EventHandler(this.cposLb_SelectedIndexChanged);
            // 
            // isPanelChk
            // 
            this.isPanelChk.AutoSize = true;
            this.isPanelChk.Location = new System.Drawing.Point(6, 137);
            this.isPanelChk.Name = "isPanelChk";
            this.isPanelChk.Size = new System.Drawing.Size(15, 14);
            this.isPanelChk.TabIndex = 0;
            this.isPanelChk.UseVisualStyleBackColor = true;
            this.isPanelChk.CheckedChanged += new System.EventHandler(this.isPanelChk_CheckedChanged);
            // 
            // panelEditBtn
            // 
            this.panelEditBtn.Location = new System.Drawing.Point(339, 133);
            this.panelEditBtn.Name = "panelEditBtn";
            this.panelEditBtn.Size = new System.Drawing.Size(36, 23);
            this.panelEditBtn.TabIndex = 2;
            this.panelEditBtn.Text = "...";
            this.panelEditBtn.Click += new System.EventHandler(this.panelEditBtn_Click);
            // 
            // panLabelLbl
            // 
            this.panLabelLbl.AutoSize = true;
            this.panLabelLbl.Location = new System.Drawing.Point(138, 135);
            this.panLabelLbl.Name = "panLabelLbl";
            this.panLabelLbl.Size = new System.Drawing.Size(29, 13);
            this.panLabelLbl.TabIndex = 1;
            this.panLabelLbl.Text = "label";
            // 
            // ElemPlusDlg_Elevation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(986, 613);
            this.Controls.Add(this.elemPlusBtn);
            this.Controls.Add(this.imgDp);
            this.Controls.Add(this.TabCtrl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ElemPlusDlg_Elevation";
            this.Text = "Element";
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.imgDp, 0);
            this.Controls.SetChildIndex(this.elemPlusBtn, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
            this.frameTab.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBarDp)).EndInit();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgOktDp)).EndInit();
            this.TabCtrl.ResumeLayout(false);
            this.barTab.ResumeLayout(false);
            this.gb5.ResumeLayout(false);
            this.gb7.ResumeLayout(false);
            this.gb7.PerformLayout();
            this.gb8.ResumeLayout(false);
            this.gb8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBarDp2)).EndInit();
            this.gb6.ResumeLayout(false);
            this.gb6.PerformLayout();
            this.joinTab.ResumeLayout(false);
            this.gb9.ResumeLayout(false);
            this.gb10.ResumeLayout(false);
            this.gb10.PerformLayout();
            this.gb11.ResumeLayout(false);
            this.gb11.PerformLayout();
            this.gb13.ResumeLayout(false);
            this.gb13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.gb12.ResumeLayout(false);
            this.gb14.ResumeLayout(false);
            this.gb14.PerformLayout();
            this.rasterTab.ResumeLayout(false);
            this.gb15.ResumeLayout(false);
            this.gb15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barImgDp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rstImgDp)).EndInit();
            this.contextMnu.ResumeLayout(false);
            this.panelTab.ResumeLayout(false);
            this.panelTab.PerformLayout();
            this.gb16.ResumeLayout(false);
            this.gb16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPanelDp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private SolriNia.Controls.CplDisplayImage imgDp;
        private System.Windows.Forms.Button elemPlusBtn;
        private System.Windows.Forms.TabPage frameTab;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.RadioButton radio_7;
        private System.Windows.Forms.RadioButton radio_0;
        private System.Windows.Forms.RadioButton radio_1;
        private System.Windows.Forms.RadioButton radio_5;
        private System.Windows.Forms.RadioButton radio_2;
        private SolriNia.Controls.CplDisplayImage imgOktDp;
        private System.Windows.Forms.RadioButton radio_3;
        private System.Windows.Forms.RadioButton radio_4;
        private System.Windows.Forms.RadioButton radio_6;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.ListBox objLbTabFrame;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.Button barEditBtn;
        private System.Windows.Forms.CheckBox isBarChk;
        private System.Windows.Forms.Label barLabelLbl;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.Button glazingEditBtn;
        private System.Windows.Forms.CheckBox isGlazingChk;
        private System.Windows.Forms.Label glazingLabelLbl;
        private System.Windows.Forms.Button fillBtn;
        private System.Windows.Forms.Button resetBtn;
        private SolriNia.Controls.CplDisplayImage imgBarDp;
        private System.Windows.Forms.Label widthLbl;
        private System.Windows.Forms.CheckBox allEqualChk;
        private System.Windows.Forms.TabPage joinTab;
        private System.Windows.Forms.TabPage rasterTab;
        private System.Windows.Forms.TabPage panelTab;
        private System.Windows.Forms.TabPage barTab;
        private System.Windows.Forms.GroupBox gb5;
        private System.Windows.Forms.GroupBox gb7;
        private System.Windows.Forms.Button barEditBtn2;
        private System.Windows.Forms.CheckBox isBarChk2;
        private System.Windows.Forms.Label barLabelLbl2;
        private System.Windows.Forms.GroupBox gb8;
        private System.Windows.Forms.Button glazingEditBtn2;
        private System.Windows.Forms.CheckBox isGlazingChk2;
        private System.Windows.Forms.Label glazingLabelLbl2;
        private System.Windows.Forms.Button fillBtn2;
        private System.Windows.Forms.Button resetBtn2;
        private SolriNia.Controls.CplDisplayImage imgBarDp2;
        private System.Windows.Forms.ListBox objLbTabBar;
        private System.Windows.Forms.GroupBox gb6;
        private System.Windows.Forms.ListBox axisLb;
        private System.Windows.Forms.Label widthLbl2;
        private System.Windows.Forms.CheckBox allEqualChk2;
        private System.Windows.Forms.CheckBox isCenterChk;
        private System.Windows.Forms.GroupBox gb9;
        private System.Windows.Forms.Button joinEditBtn;
        private SolriNia.Controls.CplComboBox barTypeCb;
        private SolriNia.Controls.CplComboBox joinTypeCb;
        private System.Windows.Forms.GroupBox gb10;
        private System.Windows.Forms.Label label7;
        private SolriNia.Controls.CplComboBox contLstCb;
        private System.Windows.Forms.CheckBox isContBgrChk;
        private System.Windows.Forms.GroupBox gb11;
        private System.Windows.Forms.Label label10;
        private SolriNia.Controls.CplComboBox adjLstCb;
        private System.Windows.Forms.CheckBox isAdjBgrChk;
        private System.Windows.Forms.GroupBox gb13;
        private SolriNia.Controls.CplErrorMsg sfErrorMsg;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label13;
        private SolriNia.Controls.cplTextBox dist0Tb;
        private SolriNia.Controls.CplComboBox mode0Cb;
        private SolriNia.Controls.CplComboBox notch0Cb;
        private System.Windows.Forms.RadioButton nRadio;
        private System.Windows.Forms.RadioButton g2Radio;
        private System.Windows.Forms.RadioButton zRadio;
        private System.Windows.Forms.RadioButton gRadio;
        private System.Windows.Forms.RadioButton s2Radio;
        private System.Windows.Forms.RadioButton sRadio;
        private System.Windows.Forms.RadioButton _0Radio;
        private System.Windows.Forms.RadioButton _1Radio;
        private System.Windows.Forms.RadioButton xRadio;
        private System.Windows.Forms.GroupBox gb12;
        private System.Windows.Forms.ListBox cutLstLb;
        private System.Windows.Forms.GroupBox gb14;
        private SolriNia.Controls.CplErrorMsg ktErrorMsg;
        private System.Windows.Forms.CheckBox wChk;
        private System.Windows.Forms.Label lbl18;
        private SolriNia.Controls.cplTextBox dist1Tb;
        private SolriNia.Controls.CplComboBox mode1Cb;
        private SolriNia.Controls.CplComboBox notch1Cb;
        private System.Windows.Forms.ContextMenuStrip contextMnu;
        private System.Windows.Forms.ToolStripMenuItem addContextMnu;
        private System.Windows.Forms.ToolStripMenuItem remContextMnu;
        private System.Windows.Forms.ToolStripMenuItem editContextMnu;
        private System.Windows.Forms.GroupBox gb15;
        private System.Windows.Forms.Label rstLstLbl;
        private System.Windows.Forms.Label barLstLbl;
        private SolriNia.Controls.CplDisplayImage barImgDp;
        private SolriNia.Controls.CplDisplayImage rstImgDp;
        private System.Windows.Forms.ListBox rstLb;
        private SolriNia.Controls.CplErrorMsg errMsg;
        private System.Windows.Forms.ListBox barLstLb;
        private System.Windows.Forms.GroupBox gb16;
        private System.Windows.Forms.Button fillBtn3;
        private System.Windows.Forms.Button resetBtn3;
        private SolriNia.Controls.CplDisplayImage imgPanelDp;
        private System.Windows.Forms.Label panelLabelLbl;
        private System.Windows.Forms.ListBox cposLb;
        private System.Windows.Forms.CheckBox isPanelChk;
        private System.Windows.Forms.Button panelEditBtn;
        private System.Windows.Forms.Label panLabelLbl;
    }
}
