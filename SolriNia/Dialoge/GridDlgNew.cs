/*
 * Runs the grid layout dialog: a large preview of the grid being edited on the left, and four tabs
 * (main values, output, presets, administration) that read and write that grid. Most handlers get
 * the edited object from Main.editObj, open it as a GRID DtaFilePointer, read or write keyed
 * branches such as GRID, OUTL, LIST and POS, and close it before returning. Dialog-level state
 * that is not stored in the object lives in the shared _gridData attribute manager: view mode,
 * change flag, list and outline output, hatch bits, country and source object. The four *Defaults
 * methods refill controls while m_defaults_is_running is set, and each event handler returns at
 * once while that flag is set, so control updates made in code are not written back. Buttons that
 * need work done in the drawing set m_ret to a numeric code and close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using DalreLor;

using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Dialoge;


namespace SolriNia.Dialoge {
  /// <summary>Dialog fuer grid.
  /// </summary>
  public class GridDlgNew : CplForm {

    #region Windows Form Designer generated code
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Large preview, anchored on all four sides so it grows with the form. defaults0 clears it and
    /// draws the grid image again each time the shared defaults run.
    /// </summary>
    private SolriNia.Controls.CplDisplayImage imgDp;
    /// <summary>
    /// Holds the four mode tabs. Its SelectedIndexChanged handler records the mode in _gridData and
    /// refills the tab that was chosen.
    /// </summary>
    private System.Windows.Forms.TabControl TabCtrl;
    private System.Windows.Forms.TabPage mainTab;
    private System.Windows.Forms.GroupBox gb5;
    /// <summary>
    /// msg1Lbl to msg3Lbl show the result on the main tab: full plates, cut plates, and the two
    /// areas. mainDefaults replaces their designer texts.
    /// </summary>
    private System.Windows.Forms.Label msg1Lbl;
    private System.Windows.Forms.Label msg3Lbl;
    private System.Windows.Forms.Label msg2Lbl;
    private System.Windows.Forms.GroupBox gb3;
    private System.Windows.Forms.Label movyLbl;
    private SolriNia.Controls.cplTextBox movyTb;
    private System.Windows.Forms.Label movxLbl;
    private SolriNia.Controls.cplTextBox movxTb;
    private System.Windows.Forms.Label wLbl;
    private SolriNia.Controls.cplTextBox wTb;
    private System.Windows.Forms.Label xLbl;
    private SolriNia.Controls.cplTextBox xTb;
    private System.Windows.Forms.Label offsetLbl;
    private System.Windows.Forms.Label dyLbl;
    private System.Windows.Forms.Label dxLbl;
    private System.Windows.Forms.Label yLbl;
    private SolriNia.Controls.cplTextBox offsetTb;
    private SolriNia.Controls.cplTextBox dyTb;
    private SolriNia.Controls.cplTextBox dxTb;
    private SolriNia.Controls.cplTextBox yTb;
    private System.Windows.Forms.TabPage outputTab;
    private System.Windows.Forms.GroupBox gb6;
    private System.Windows.Forms.TabPage presetTab;
    private System.Windows.Forms.GroupBox gb14;
    private SolriNia.Controls.cplTextBox idSlantTb;
    private System.Windows.Forms.Label idSlantLbl;
    private SolriNia.Controls.cplTextBox idRectTb;
    private System.Windows.Forms.Label idRectLbl;
    private SolriNia.Controls.cplTextBox idNotchTb;
    private System.Windows.Forms.Label idNotchLbl;
    private SolriNia.Controls.cplTextBox idArcTb;
    private System.Windows.Forms.Label idArcLbl;
    private System.Windows.Forms.TabPage adminTab;
    private System.Windows.Forms.GroupBox gb4;
    private System.Windows.Forms.Label panelLabelLbl;
    /// <summary>
    /// Preview of the picked fill panel. mainDefaults makes it visible and clickable only outside
    /// plate mode, and clicking it picks another panel.
    /// </summary>
    private SolriNia.Controls.CplDisplayImage imgPanelDp;
    private System.Windows.Forms.RadioButton isPlateRadio;
    private System.Windows.Forms.RadioButton isPanelRadio;
    private System.Windows.Forms.Label matLbl;
    private System.Windows.Forms.Button matTreeBtn;
    private System.Windows.Forms.Label dLbl;
    private SolriNia.Controls.cplTextBox dTb;
    private System.Windows.Forms.GroupBox gb8;
    private System.Windows.Forms.Button outlOutBtn;
    private System.Windows.Forms.GroupBox gb11;
    private System.Windows.Forms.CheckBox isLabelChk;
    private System.Windows.Forms.GroupBox gb10;
    private SolriNia.Controls.CplLabelEditButton dimEditBtn;
    private System.Windows.Forms.CheckBox isDimChk;
    private System.Windows.Forms.GroupBox gb9;
    private System.Windows.Forms.RadioButton rectRadio;
    private System.Windows.Forms.RadioButton verRadio;
    private System.Windows.Forms.RadioButton horRadio;
    private System.Windows.Forms.RadioButton singleRadio;
    private System.Windows.Forms.GroupBox gb7;
    private SolriNia.Controls.CplLabelEditButton tableEditBtn;
    private System.Windows.Forms.Label lbl1;
    private System.Windows.Forms.CheckBox clbChk;
    private System.Windows.Forms.CheckBox tableChk;
    private SolriNia.Controls.CplLabelEditButton dimModeBtn;
    private System.Windows.Forms.CheckBox isTagChk;
    private System.Windows.Forms.CheckBox isRstDimChk;
    private System.Windows.Forms.CheckBox isHeaderChk;
    private System.Windows.Forms.GroupBox gb2;
    private System.Windows.Forms.CheckBox isOutlChk;
    private System.Windows.Forms.CheckBox isListChk;
    private System.Windows.Forms.GroupBox gb1;
    private System.Windows.Forms.RadioButton view3Radio;
    private System.Windows.Forms.RadioButton view1Radio;
    private System.Windows.Forms.GroupBox gb15;
    private System.Windows.Forms.GroupBox gb13;
    private System.Windows.Forms.CheckBox orientChk;
    private System.Windows.Forms.GroupBox gb12;
    private System.Windows.Forms.CheckBox hatchCChk;
    private System.Windows.Forms.Label lbl2;
    private System.Windows.Forms.CheckBox hatchVChk;
    /// <summary>
    /// rstformatDp, plateFormatDp and outlFormatDp show label format previews drawn by
    /// presetDefaults. Clicking one opens the leader format dialog for that part.
    /// </summary>
    private SolriNia.Controls.CplDisplayImage rstformatDp;
    private System.Windows.Forms.Label outlLbl;
    private SolriNia.Controls.CplTxtgenButton outlTxtgenBtn;
    private SolriNia.Controls.CplDisplayImage outlFormatDp;
    private System.Windows.Forms.Label plateLbl;
    private SolriNia.Controls.CplTxtgenButton plateTxtgenBtn;
    private SolriNia.Controls.CplDisplayImage plateFormatDp;
    private System.Windows.Forms.Label rstLbl;
    private SolriNia.Controls.CplTxtgenButton rstTxtgenBtn;
    private System.Windows.Forms.GroupBox gb18;
    private System.Windows.Forms.Button gridDelBtn;
    private System.Windows.Forms.Button startBtn;
    private System.Windows.Forms.Button isleAddBtn;
    private System.Windows.Forms.GroupBox gb16;
    private System.Windows.Forms.GroupBox gb17;
    private System.Windows.Forms.Label folderLbl;
    private System.Windows.Forms.Button orderBtn;
    /// <summary>
    /// nameLbl and prodsysLbl fill themselves from the open object through their own setTxt
    /// methods, which adminDefaults calls.
    /// </summary>
    private SolriNia.Controls.CplNameLabel nameLbl;
    private System.Windows.Forms.Label lbl4;
    private SolriNia.Controls.CplProdSysLabel prodsysLbl;
    private SolriNia.Controls.CplCountryComboBox countryCb;
    private SolriNia.Controls.CplLabelEditButton labelEditBtn;
    private System.Windows.Forms.Label lbl3;
    private SolriNia.Controls.CplLabelTextBox labelTb;
    private System.Windows.Forms.Label orderLbl;
    private System.Windows.Forms.Button resetBtn;
    private System.Windows.Forms.Button objectBtn;
    private System.Windows.Forms.Button saveBtn;
    private System.Windows.Forms.Button restoreBtn;
    private System.Windows.Forms.Label objLabelLbl;
    private System.Windows.Forms.Button listOutBtn;
    private System.Windows.Forms.Label displaceLbl;
    private SolriNia.Controls.cplTextBox displaceTb;
    private System.Windows.Forms.Button isleOutputBtn;
    private System.Windows.Forms.Button isleRemBtn;
    private System.Windows.Forms.Button isleSubstBtn;

    /// <summary>
    /// Builds the control tree in designer style: the preview, a tab control with main, output,
    /// preset and admin tabs, and the two bottom group boxes for display mode and output. Numeric
    /// and text boxes are wired to Validating handlers, so a value is taken when focus leaves the
    /// box. Check boxes and radios use CheckedChanged, and buttons and previews use Click. Layout
    /// is suspended on the containers while children are added and resumed at the end, and the
    /// image displays get BeginInit/EndInit around their setup. The three text generator buttons
    /// load their images from the form's resource file.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridDlgNew));
      this.imgDp = new SolriNia.Controls.CplDisplayImage();
      this.TabCtrl = new System.Windows.Forms.TabControl();
      this.mainTab = new System.Windows.Forms.TabPage();
      this.gb4 = new System.Windows.Forms.GroupBox();
      this.panelLabelLbl = new System.Windows.Forms.Label();
      this.imgPanelDp = new SolriNia.Controls.CplDisplayImage();
      this.isPlateRadio = new System.Windows.Forms.RadioButton();
      this.isPanelRadio = new System.Windows.Forms.RadioButton();
      this.matLbl = new System.Windows.Forms.Label();
      this.matTreeBtn = new System.Windows.Forms.Button();
      this.dLbl = new System.Windows.Forms.Label();
      this.dTb = new SolriNia.Controls.cplTextBox();
      this.gb5 = new System.Windows.Forms.GroupBox();
      this.msg1Lbl = new System.Windows.Forms.Label();
      this.msg3Lbl = new System.Windows.Forms.Label();
      this.msg2Lbl = new System.Windows.Forms.Label();
      this.gb3 = new System.Windows.Forms.GroupBox();
      this.displaceLbl = new System.Windows.Forms.Label();
      this.displaceTb = new SolriNia.Controls.cplTextBox();
      this.movyLbl = new System.Windows.Forms.Label();
      this.movyTb = new SolriNia.Controls.cplTextBox();
      this.movxLbl = new System.Windows.Forms.Label();
      this.movxTb = new SolriNia.Controls.cplTextBox();
      this.wLbl = new System.Windows.Forms.Label();
      this.wTb = new SolriNia.Controls.cplTextBox();
      this.xLbl = new System.Windows.Forms.Label();
      this.xTb = new SolriNia.Controls.cplTextBox();
      this.offsetLbl = new System.Windows.Forms.Label();
      this.dyLbl = new System.Windows.Forms.Label();
      this.dxLbl = new System.Windows.Forms.Label();
      this.yLbl = new System.Windows.Forms.Label();
      this.offsetTb = new SolriNia.Controls.cplTextBox();
      this.dyTb = new SolriNia.Controls.cplTextBox();
      this.dxTb = new SolriNia.Controls.cplTextBox();
      this.yTb = new SolriNia.Controls.cplTextBox();
      this.outputTab = new System.Windows.Forms.TabPage();
      this.gb8 = new System.Windows.Forms.GroupBox();
      this.outlOutBtn = new System.Windows.Forms.Button();
      this.gb11 = new System.Windows.Forms.GroupBox();
      this.isLabelChk = new System.Windows.Forms.CheckBox();
      this.gb10 = new System.Windows.Forms.GroupBox();
      this.dimEditBtn = new SolriNia.Controls.CplLabelEditButton();
      this.isDimChk = new System.Windows.Forms.CheckBox();
      this.gb9 = new System.Windows.Forms.GroupBox();
      this.rectRadio = new System.Windows.Forms.RadioButton();
      this.verRadio = new System.Windows.Forms.RadioButton();
      this.horRadio = new System.Windows.Forms.RadioButton();
      this.singleRadio = new System.Windows.Forms.RadioButton();
      this.gb7 = new System.Windows.Forms.GroupBox();
      this.listOutBtn = new System.Windows.Forms.Button();
      this.tableEditBtn = new SolriNia.Controls.CplLabelEditButton();
      this.lbl1 = new System.Windows.Forms.Label();
      this.clbChk = new System.Windows.Forms.CheckBox();
      this.tableChk = new System.Windows.Forms.CheckBox();
      this.gb6 = new System.Windows.Forms.GroupBox();
      this.dimModeBtn = new SolriNia.Controls.CplLabelEditButton();
      this.isTagChk = new System.Windows.Forms.CheckBox();
      this.isRstDimChk = new System.Windows.Forms.CheckBox();
      this.isHeaderChk = new System.Windows.Forms.CheckBox();
      this.presetTab = new System.Windows.Forms.TabPage();
      this.gb15 = new System.Windows.Forms.GroupBox();
      this.outlLbl = new System.Windows.Forms.Label();
      this.outlTxtgenBtn = new SolriNia.Controls.CplTxtgenButton();
      this.outlFormatDp = new SolriNia.Controls.CplDisplayImage();
      this.plateLbl = new System.Windows.Forms.Label();
      this.plateTxtgenBtn = new SolriNia.Controls.CplTxtgenButton();
      this.plateFormatDp = new SolriNia.Controls.CplDisplayImage();
      this.rstLbl = new System.Windows.Forms.Label();
      this.rstTxtgenBtn = new SolriNia.Controls.CplTxtgenButton();
      this.rstformatDp = new SolriNia.Controls.CplDisplayImage();
      this.gb14 = new System.Windows.Forms.GroupBox();
      this.idSlantTb = new SolriNia.Controls.cplTextBox();
      this.idSlantLbl = new System.Windows.Forms.Label();
      this.idRectTb = new SolriNia.Controls.cplTextBox();
      this.idRectLbl = new System.Windows.Forms.Label();
      this.idNotchTb = new SolriNia.Controls.cplTextBox();
      this.idNotchLbl = new System.Windows.Forms.Label();
      this.idArcTb = new SolriNia.Controls.cplTextBox();
      this.idArcLbl = new System.Windows.Forms.Label();
      this.gb13 = new System.Windows.Forms.GroupBox();
      this.orientChk = new System.Windows.Forms.CheckBox();
      this.gb12 = new System.Windows.Forms.GroupBox();
      this.hatchCChk = new System.Windows.Forms.CheckBox();
      this.lbl2 = new System.Windows.Forms.Label();
      this.hatchVChk = new System.Windows.Forms.CheckBox();
      this.adminTab = new System.Windows.Forms.TabPage();
      this.gb18 = new System.Windows.Forms.GroupBox();
      this.gridDelBtn = new System.Windows.Forms.Button();
      this.startBtn = new System.Windows.Forms.Button();
      this.isleAddBtn = new System.Windows.Forms.Button();
      this.gb16 = new System.Windows.Forms.GroupBox();
      this.gb17 = new System.Windows.Forms.GroupBox();
      this.folderLbl = new System.Windows.Forms.Label();
      this.orderBtn = new System.Windows.Forms.Button();
      this.nameLbl = new SolriNia.Controls.CplNameLabel();
      this.lbl4 = new System.Windows.Forms.Label();
      this.prodsysLbl = new SolriNia.Controls.CplProdSysLabel();
      this.countryCb = new SolriNia.Controls.CplCountryComboBox();
      this.labelEditBtn = new SolriNia.Controls.CplLabelEditButton();
      this.lbl3 = new System.Windows.Forms.Label();
      this.labelTb = new SolriNia.Controls.CplLabelTextBox();
      this.orderLbl = new System.Windows.Forms.Label();
      this.resetBtn = new System.Windows.Forms.Button();
      this.objectBtn = new System.Windows.Forms.Button();
      this.saveBtn = new System.Windows.Forms.Button();
      this.restoreBtn = new System.Windows.Forms.Button();
      this.gb2 = new System.Windows.Forms.GroupBox();
      this.isOutlChk = new System.Windows.Forms.CheckBox();
      this.isListChk = new System.Windows.Forms.CheckBox();
      this.gb1 = new System.Windows.Forms.GroupBox();
      this.view3Radio = new System.Windows.Forms.RadioButton();
      this.view1Radio = new System.Windows.Forms.RadioButton();
      this.objLabelLbl = new System.Windows.Forms.Label();
      this.isleSubstBtn = new System.Windows.Forms.Button();
      this.isleRemBtn = new System.Windows.Forms.Button();
      this.isleOutputBtn = new System.Windows.Forms.Button();
      this.panel4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
      this.TabCtrl.SuspendLayout();
      this.mainTab.SuspendLayout();
      this.gb4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgPanelDp)).BeginInit();
      this.gb5.SuspendLayout();
      this.gb3.SuspendLayout();
      this.outputTab.SuspendLayout();
      this.gb8.SuspendLayout();
      this.gb11.SuspendLayout();
      this.gb10.SuspendLayout();
      this.gb9.SuspendLayout();
      this.gb7.SuspendLayout();
      this.gb6.SuspendLayout();
      this.presetTab.SuspendLayout();
      this.gb15.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.outlFormatDp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.plateFormatDp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rstformatDp)).BeginInit();
      this.gb14.SuspendLayout();
      this.gb13.SuspendLayout();
      this.gb12.SuspendLayout();
      this.adminTab.SuspendLayout();
      this.gb18.SuspendLayout();
      this.gb16.SuspendLayout();
      this.gb17.SuspendLayout();
      this.gb2.SuspendLayout();
      this.gb1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Location = new System.Drawing.Point(595, 570);
      this.panel4.Margin = new System.Windows.Forms.Padding(4);
      this.panel4.TabIndex = 0;
      // 
      // imgDp
      // 
      this.imgDp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.imgDp.BackColor = System.Drawing.SystemColors.Control;
      this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
      this.imgDp.Location = new System.Drawing.Point(16, 32);
      this.imgDp.Name = "imgDp";
      this.imgDp.Size = new System.Drawing.Size(422, 456);
      this.imgDp.TabIndex = 1;
      this.imgDp.TabStop = false;
      // 
      // TabCtrl
      // 
      this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.TabCtrl.Controls.Add(this.mainTab);
      this.TabCtrl.Controls.Add(this.outputTab);
      this.TabCtrl.Controls.Add(this.presetTab);
      this.TabCtrl.Controls.Add(this.adminTab);
      this.TabCtrl.Location = new System.Drawing.Point(446, 12);
      this.TabCtrl.Name = "TabCtrl";
      this.TabCtrl.SelectedIndex = 0;
      this.TabCtrl.Size = new System.Drawing.Size(382, 550);
      this.TabCtrl.TabIndex = 38;
      this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
      // 
      // mainTab
      // 
      this.mainTab.Controls.Add(this.gb4);
      this.mainTab.Controls.Add(this.gb5);
      this.mainTab.Controls.Add(this.gb3);
      this.mainTab.Location = new System.Drawing.Point(4, 22);
      this.mainTab.Name = "mainTab";
      this.mainTab.Padding = new System.Windows.Forms.Padding(3);
      this.mainTab.Size = new System.Drawing.Size(374, 524);
      this.mainTab.TabIndex = 0;
      this.mainTab.Text = "Raster";
      this.mainTab.UseVisualStyleBackColor = true;
      // 
      // gb4
      // 
      this.gb4.Controls.Add(this.panelLabelLbl);
      this.gb4.Controls.Add(this.imgPanelDp);
      this.gb4.Controls.Add(this.isPlateRadio);
      this.gb4.Controls.Add(this.isPanelRadio);
      this.gb4.Controls.Add(this.matLbl);
      this.gb4.Controls.Add(this.matTreeBtn);
      this.gb4.Controls.Add(this.dLbl);
      this.gb4.Controls.Add(this.dTb);
      this.gb4.Location = new System.Drawing.Point(6, 270);
      this.gb4.Name = "gb4";
      this.gb4.Size = new System.Drawing.Size(358, 141);
      this.gb4.TabIndex = 41;
      this.gb4.TabStop = false;
      this.gb4.Tag = "";
      this.gb4.Text = "Anordnen";
      // 
      // panelLabelLbl
      // 
      this.panelLabelLbl.AutoSize = true;
      this.panelLabelLbl.Location = new System.Drawing.Point(206, 106);
      this.panelLabelLbl.Name = "panelLabelLbl";
      this.panelLabelLbl.Size = new System.Drawing.Size(59, 13);
      this.panelLabelLbl.TabIndex = 42;
      this.panelLabelLbl.Text = "panelLabel";
      // 
      // imgPanelDp
      // 
      this.imgPanelDp.BackColor = System.Drawing.SystemColors.Control;
      this.imgPanelDp.Cursor = System.Windows.Forms.Cursors.Default;
      this.imgPanelDp.Location = new System.Drawing.Point(208, 19);
      this.imgPanelDp.Name = "imgPanelDp";
      this.imgPanelDp.Size = new System.Drawing.Size(144, 77);
      this.imgPanelDp.TabIndex = 41;
      this.imgPanelDp.TabStop = false;
      this.imgPanelDp.Click += new System.EventHandler(this.imgPanelDp_Click);
      // 
      // isPlateRadio
      // 
      this.isPlateRadio.AutoSize = true;
      this.isPlateRadio.Location = new System.Drawing.Point(18, 48);
      this.isPlateRadio.Margin = new System.Windows.Forms.Padding(2);
      this.isPlateRadio.Name = "isPlateRadio";
      this.isPlateRadio.Size = new System.Drawing.Size(52, 17);
      this.isPlateRadio.TabIndex = 21;
      this.isPlateRadio.TabStop = true;
      this.isPlateRadio.Text = "Platte";
      this.isPlateRadio.UseVisualStyleBackColor = true;
      this.isPlateRadio.CheckedChanged += new System.EventHandler(this.isPlateRadio_CheckedChanged);
      // 
      // isPanelRadio
      // 
      this.isPanelRadio.AutoSize = true;
      this.isPanelRadio.Location = new System.Drawing.Point(18, 26);
      this.isPanelRadio.Margin = new System.Windows.Forms.Padding(2);
      this.isPanelRadio.Name = "isPanelRadio";
      this.isPanelRadio.Size = new System.Drawing.Size(59, 17);
      this.isPanelRadio.TabIndex = 20;
      this.isPanelRadio.TabStop = true;
      this.isPanelRadio.Text = "Füllung";
      this.isPanelRadio.UseVisualStyleBackColor = true;
      this.isPanelRadio.CheckedChanged += new System.EventHandler(this.isPanelRadio_CheckedChanged);
      // 
      // matLbl
      // 
      this.matLbl.AutoSize = true;
      this.matLbl.Location = new System.Drawing.Point(106, 78);
      this.matLbl.Name = "matLbl";
      this.matLbl.Size = new System.Drawing.Size(24, 13);
      this.matLbl.TabIndex = 19;
      this.matLbl.Text = "mat";
      // 
      // matTreeBtn
      // 
      this.matTreeBtn.Location = new System.Drawing.Point(18, 73);
      this.matTreeBtn.Name = "matTreeBtn";
      this.matTreeBtn.Size = new System.Drawing.Size(82, 23);
      this.matTreeBtn.TabIndex = 18;
      this.matTreeBtn.Tag = "";
      this.matTreeBtn.Text = "Material...";
      this.matTreeBtn.UseVisualStyleBackColor = true;
      this.matTreeBtn.Click += new System.EventHandler(this.matTreeBtn_Click);
      // 
      // dLbl
      // 
      this.dLbl.AutoSize = true;
      this.dLbl.Location = new System.Drawing.Point(22, 106);
      this.dLbl.Name = "dLbl";
      this.dLbl.Size = new System.Drawing.Size(35, 13);
      this.dLbl.TabIndex = 16;
      this.dLbl.Tag = "";
      this.dLbl.Text = "Dicke";
      // 
      // dTb
      // 
      this.dTb.Location = new System.Drawing.Point(109, 104);
      this.dTb.Name = "dTb";
      this.dTb.Size = new System.Drawing.Size(81, 20);
      this.dTb.TabIndex = 17;
      this.dTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.dTb.Validating += new System.ComponentModel.CancelEventHandler(this.dTb_Validating);
      // 
      // gb5
      // 
      this.gb5.Controls.Add(this.msg1Lbl);
      this.gb5.Controls.Add(this.msg3Lbl);
      this.gb5.Controls.Add(this.msg2Lbl);
      this.gb5.Location = new System.Drawing.Point(6, 417);
      this.gb5.Name = "gb5";
      this.gb5.Size = new System.Drawing.Size(358, 99);
      this.gb5.TabIndex = 1;
      this.gb5.TabStop = false;
      this.gb5.Tag = "";
      this.gb5.Text = "Ergebnis";
      // 
      // msg1Lbl
      // 
      this.msg1Lbl.AutoSize = true;
      this.msg1Lbl.Location = new System.Drawing.Point(13, 22);
      this.msg1Lbl.Name = "msg1Lbl";
      this.msg1Lbl.Size = new System.Drawing.Size(32, 13);
      this.msg1Lbl.TabIndex = 0;
      this.msg1Lbl.Tag = "";
      this.msg1Lbl.Text = "msg1";
      // 
      // msg3Lbl
      // 
      this.msg3Lbl.AutoSize = true;
      this.msg3Lbl.Location = new System.Drawing.Point(13, 73);
      this.msg3Lbl.Name = "msg3Lbl";
      this.msg3Lbl.Size = new System.Drawing.Size(32, 13);
      this.msg3Lbl.TabIndex = 2;
      this.msg3Lbl.Tag = "";
      this.msg3Lbl.Text = "msg3";
      // 
      // msg2Lbl
      // 
      this.msg2Lbl.AutoSize = true;
      this.msg2Lbl.Location = new System.Drawing.Point(13, 48);
      this.msg2Lbl.Name = "msg2Lbl";
      this.msg2Lbl.Size = new System.Drawing.Size(32, 13);
      this.msg2Lbl.TabIndex = 1;
      this.msg2Lbl.Tag = "";
      this.msg2Lbl.Text = "msg2";
      // 
      // gb3
      // 
      this.gb3.Controls.Add(this.displaceLbl);
      this.gb3.Controls.Add(this.displaceTb);
      this.gb3.Controls.Add(this.movyLbl);
      this.gb3.Controls.Add(this.movyTb);
      this.gb3.Controls.Add(this.movxLbl);
      this.gb3.Controls.Add(this.movxTb);
      this.gb3.Controls.Add(this.wLbl);
      this.gb3.Controls.Add(this.wTb);
      this.gb3.Controls.Add(this.xLbl);
      this.gb3.Controls.Add(this.xTb);
      this.gb3.Controls.Add(this.offsetLbl);
      this.gb3.Controls.Add(this.dyLbl);
      this.gb3.Controls.Add(this.dxLbl);
      this.gb3.Controls.Add(this.yLbl);
      this.gb3.Controls.Add(this.offsetTb);
      this.gb3.Controls.Add(this.dyTb);
      this.gb3.Controls.Add(this.dxTb);
      this.gb3.Controls.Add(this.yTb);
      this.gb3.Location = new System.Drawing.Point(6, 6);
      this.gb3.Name = "gb3";
      this.gb3.Size = new System.Drawing.Size(358, 258);
      this.gb3.TabIndex = 0;
      this.gb3.TabStop = false;
      this.gb3.Tag = "";
      this.gb3.Text = "Eigenschaften";
      // 
      // displaceLbl
      // 
      this.displaceLbl.AutoSize = true;
      this.displaceLbl.Location = new System.Drawing.Point(13, 177);
      this.displaceLbl.Name = "displaceLbl";
      this.displaceLbl.Size = new System.Drawing.Size(42, 13);
      this.displaceLbl.TabIndex = 18;
      this.displaceLbl.Tag = "";
      this.displaceLbl.Text = "Versatz";
      // 
      // displaceTb
      // 
      this.displaceTb.Location = new System.Drawing.Point(168, 174);
      this.displaceTb.Name = "displaceTb";
      this.displaceTb.Size = new System.Drawing.Size(81, 20);
      this.displaceTb.TabIndex = 19;
      this.displaceTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.displaceTb.Validating += new System.ComponentModel.CancelEventHandler(this.displaceTb_Validating);
      // 
      // movyLbl
      // 
      this.movyLbl.AutoSize = true;
      this.movyLbl.Location = new System.Drawing.Point(13, 229);
      this.movyLbl.Name = "movyLbl";
      this.movyLbl.Size = new System.Drawing.Size(42, 13);
      this.movyLbl.TabIndex = 16;
      this.movyLbl.Tag = "";
      this.movyLbl.Text = "Basis Y";
      // 
      // movyTb
      // 
      this.movyTb.Location = new System.Drawing.Point(168, 226);
      this.movyTb.Name = "movyTb";
      this.movyTb.Size = new System.Drawing.Size(81, 20);
      this.movyTb.TabIndex = 17;
      this.movyTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.movyTb.Validating += new System.ComponentModel.CancelEventHandler(this.movyTb_Validating);
      // 
      // movxLbl
      // 
      this.movxLbl.AutoSize = true;
      this.movxLbl.Location = new System.Drawing.Point(13, 203);
      this.movxLbl.Name = "movxLbl";
      this.movxLbl.Size = new System.Drawing.Size(42, 13);
      this.movxLbl.TabIndex = 14;
      this.movxLbl.Tag = "";
      this.movxLbl.Text = "Basis X";
      // 
      // movxTb
      // 
      this.movxTb.Location = new System.Drawing.Point(168, 200);
      this.movxTb.Name = "movxTb";
      this.movxTb.Size = new System.Drawing.Size(81, 20);
      this.movxTb.TabIndex = 15;
      this.movxTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.movxTb.Validating += new System.ComponentModel.CancelEventHandler(this.movxTb_Validating);
      // 
      // wLbl
      // 
      this.wLbl.AutoSize = true;
      this.wLbl.Location = new System.Drawing.Point(13, 151);
      this.wLbl.Name = "wLbl";
      this.wLbl.Size = new System.Drawing.Size(40, 13);
      this.wLbl.TabIndex = 10;
      this.wLbl.Tag = "";
      this.wLbl.Text = "Winkel";
      // 
      // wTb
      // 
      this.wTb.Location = new System.Drawing.Point(168, 148);
      this.wTb.Name = "wTb";
      this.wTb.Size = new System.Drawing.Size(81, 20);
      this.wTb.TabIndex = 11;
      this.wTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.wTb.Validating += new System.ComponentModel.CancelEventHandler(this.wTb_Validating);
      // 
      // xLbl
      // 
      this.xLbl.AutoSize = true;
      this.xLbl.Location = new System.Drawing.Point(13, 22);
      this.xLbl.Name = "xLbl";
      this.xLbl.Size = new System.Drawing.Size(34, 13);
      this.xLbl.TabIndex = 0;
      this.xLbl.Tag = "";
      this.xLbl.Text = "Breite";
      // 
      // xTb
      // 
      this.xTb.Location = new System.Drawing.Point(168, 19);
      this.xTb.Name = "xTb";
      this.xTb.Size = new System.Drawing.Size(81, 20);
      this.xTb.TabIndex = 1;
      this.xTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.xTb.Validating += new System.ComponentModel.CancelEventHandler(this.xTb_Validating);
      // 
      // offsetLbl
      // 
      this.offsetLbl.AutoSize = true;
      this.offsetLbl.Location = new System.Drawing.Point(13, 125);
      this.offsetLbl.Name = "offsetLbl";
      this.offsetLbl.Size = new System.Drawing.Size(76, 13);
      this.offsetLbl.TabIndex = 8;
      this.offsetLbl.Tag = "";
      this.offsetLbl.Text = "Außenabstand";
      // 
      // dyLbl
      // 
      this.dyLbl.AutoSize = true;
      this.dyLbl.Location = new System.Drawing.Point(13, 99);
      this.dyLbl.Name = "dyLbl";
      this.dyLbl.Size = new System.Drawing.Size(83, 13);
      this.dyLbl.TabIndex = 6;
      this.dyLbl.Tag = "";
      this.dyLbl.Text = "Abstand vertikal";
      // 
      // dxLbl
      // 
      this.dxLbl.AutoSize = true;
      this.dxLbl.Location = new System.Drawing.Point(13, 73);
      this.dxLbl.Name = "dxLbl";
      this.dxLbl.Size = new System.Drawing.Size(94, 13);
      this.dxLbl.TabIndex = 4;
      this.dxLbl.Tag = "";
      this.dxLbl.Text = "Abstand horizontal";
      // 
      // yLbl
      // 
      this.yLbl.AutoSize = true;
      this.yLbl.Location = new System.Drawing.Point(13, 48);
      this.yLbl.Name = "yLbl";
      this.yLbl.Size = new System.Drawing.Size(33, 13);
      this.yLbl.TabIndex = 2;
      this.yLbl.Tag = "";
      this.yLbl.Text = "Höhe";
      // 
      // offsetTb
      // 
      this.offsetTb.Location = new System.Drawing.Point(168, 122);
      this.offsetTb.Name = "offsetTb";
      this.offsetTb.Size = new System.Drawing.Size(81, 20);
      this.offsetTb.TabIndex = 9;
      this.offsetTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.offsetTb.Validating += new System.ComponentModel.CancelEventHandler(this.offsetTb_Validating);
      // 
      // dyTb
      // 
      this.dyTb.Location = new System.Drawing.Point(168, 96);
      this.dyTb.Name = "dyTb";
      this.dyTb.Size = new System.Drawing.Size(81, 20);
      this.dyTb.TabIndex = 7;
      this.dyTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.dyTb.Validating += new System.ComponentModel.CancelEventHandler(this.dyTb_Validating);
      // 
      // dxTb
      // 
      this.dxTb.Location = new System.Drawing.Point(168, 70);
      this.dxTb.Name = "dxTb";
      this.dxTb.Size = new System.Drawing.Size(81, 20);
      this.dxTb.TabIndex = 5;
      this.dxTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.dxTb.Validating += new System.ComponentModel.CancelEventHandler(this.dxTb_Validating);
      // 
      // yTb
      // 
      this.yTb.Location = new System.Drawing.Point(168, 45);
      this.yTb.Name = "yTb";
      this.yTb.Size = new System.Drawing.Size(81, 20);
      this.yTb.TabIndex = 3;
      this.yTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.yTb.Validating += new System.ComponentModel.CancelEventHandler(this.yTb_Validating);
      // 
      // outputTab
      // 
      this.outputTab.Controls.Add(this.gb8);
      this.outputTab.Controls.Add(this.gb7);
      this.outputTab.Controls.Add(this.gb6);
      this.outputTab.Location = new System.Drawing.Point(4, 22);
      this.outputTab.Name = "outputTab";
      this.outputTab.Padding = new System.Windows.Forms.Padding(3);
      this.outputTab.Size = new System.Drawing.Size(374, 524);
      this.outputTab.TabIndex = 1;
      this.outputTab.Text = "Ausgabe";
      this.outputTab.UseVisualStyleBackColor = true;
      // 
      // gb8
      // 
      this.gb8.Controls.Add(this.outlOutBtn);
      this.gb8.Controls.Add(this.gb11);
      this.gb8.Controls.Add(this.gb10);
      this.gb8.Controls.Add(this.gb9);
      this.gb8.Location = new System.Drawing.Point(6, 222);
      this.gb8.Name = "gb8";
      this.gb8.Size = new System.Drawing.Size(358, 215);
      this.gb8.TabIndex = 40;
      this.gb8.TabStop = false;
      this.gb8.Text = "Konturen";
      // 
      // outlOutBtn
      // 
      this.outlOutBtn.Location = new System.Drawing.Point(230, 185);
      this.outlOutBtn.Name = "outlOutBtn";
      this.outlOutBtn.Size = new System.Drawing.Size(120, 23);
      this.outlOutBtn.TabIndex = 5;
      this.outlOutBtn.Tag = "";
      this.outlOutBtn.Text = "Konturen >";
      this.outlOutBtn.UseVisualStyleBackColor = true;
      this.outlOutBtn.Click += new System.EventHandler(this.outlOutBtn_Click);
      // 
      // gb11
      // 
      this.gb11.Controls.Add(this.isLabelChk);
      this.gb11.Location = new System.Drawing.Point(14, 128);
      this.gb11.Name = "gb11";
      this.gb11.Size = new System.Drawing.Size(336, 51);
      this.gb11.TabIndex = 4;
      this.gb11.TabStop = false;
      this.gb11.Text = "Beschriftung";
      // 
      // isLabelChk
      // 
      this.isLabelChk.AutoSize = true;
      this.isLabelChk.Location = new System.Drawing.Point(15, 23);
      this.isLabelChk.Name = "isLabelChk";
      this.isLabelChk.Size = new System.Drawing.Size(15, 14);
      this.isLabelChk.TabIndex = 0;
      this.isLabelChk.UseVisualStyleBackColor = true;
      this.isLabelChk.CheckedChanged += new System.EventHandler(this.isLabelChk_CheckedChanged);
      // 
      // gb10
      // 
      this.gb10.Controls.Add(this.dimEditBtn);
      this.gb10.Controls.Add(this.isDimChk);
      this.gb10.Location = new System.Drawing.Point(14, 70);
      this.gb10.Name = "gb10";
      this.gb10.Size = new System.Drawing.Size(336, 51);
      this.gb10.TabIndex = 3;
      this.gb10.TabStop = false;
      this.gb10.Text = "Bemaßung";
      // 
      // dimEditBtn
      // 
      this.dimEditBtn.Location = new System.Drawing.Point(263, 17);
      this.dimEditBtn.Name = "dimEditBtn";
      this.dimEditBtn.Size = new System.Drawing.Size(36, 23);
      this.dimEditBtn.TabIndex = 11;
      this.dimEditBtn.Tag = "";
      this.dimEditBtn.Text = "...";
      this.dimEditBtn.UseVisualStyleBackColor = true;
      this.dimEditBtn.Click += new System.EventHandler(this.dimEditBtn_Click);
      // 
      // isDimChk
      // 
      this.isDimChk.AutoSize = true;
      this.isDimChk.Location = new System.Drawing.Point(15, 23);
      this.isDimChk.Name = "isDimChk";
      this.isDimChk.Size = new System.Drawing.Size(15, 14);
      this.isDimChk.TabIndex = 0;
      this.isDimChk.UseVisualStyleBackColor = true;
      this.isDimChk.CheckedChanged += new System.EventHandler(this.isDimChk_CheckedChanged);
      // 
      // gb9
      // 
      this.gb9.Controls.Add(this.rectRadio);
      this.gb9.Controls.Add(this.verRadio);
      this.gb9.Controls.Add(this.horRadio);
      this.gb9.Controls.Add(this.singleRadio);
      this.gb9.Location = new System.Drawing.Point(14, 19);
      this.gb9.Name = "gb9";
      this.gb9.Size = new System.Drawing.Size(336, 45);
      this.gb9.TabIndex = 2;
      this.gb9.TabStop = false;
      this.gb9.Text = "Anordnung";
      // 
      // rectRadio
      // 
      this.rectRadio.AutoSize = true;
      this.rectRadio.Location = new System.Drawing.Point(254, 19);
      this.rectRadio.Name = "rectRadio";
      this.rectRadio.Size = new System.Drawing.Size(72, 17);
      this.rectRadio.TabIndex = 3;
      this.rectRadio.TabStop = true;
      this.rectRadio.Text = "Rechteck";
      this.rectRadio.UseVisualStyleBackColor = true;
      this.rectRadio.CheckedChanged += new System.EventHandler(this.rectRadio_CheckedChanged);
      // 
      // verRadio
      // 
      this.verRadio.AutoSize = true;
      this.verRadio.Location = new System.Drawing.Point(172, 19);
      this.verRadio.Name = "verRadio";
      this.verRadio.Size = new System.Drawing.Size(60, 17);
      this.verRadio.TabIndex = 2;
      this.verRadio.TabStop = true;
      this.verRadio.Text = "Vertikal";
      this.verRadio.UseVisualStyleBackColor = true;
      this.verRadio.CheckedChanged += new System.EventHandler(this.verRadio_CheckedChanged);
      // 
      // horRadio
      // 
      this.horRadio.AutoSize = true;
      this.horRadio.Location = new System.Drawing.Point(88, 19);
      this.horRadio.Name = "horRadio";
      this.horRadio.Size = new System.Drawing.Size(72, 17);
      this.horRadio.TabIndex = 1;
      this.horRadio.TabStop = true;
      this.horRadio.Text = "Horizontal";
      this.horRadio.UseVisualStyleBackColor = true;
      this.horRadio.CheckedChanged += new System.EventHandler(this.horRadio_CheckedChanged);
      // 
      // singleRadio
      // 
      this.singleRadio.AutoSize = true;
      this.singleRadio.Location = new System.Drawing.Point(15, 19);
      this.singleRadio.Name = "singleRadio";
      this.singleRadio.Size = new System.Drawing.Size(59, 17);
      this.singleRadio.TabIndex = 0;
      this.singleRadio.TabStop = true;
      this.singleRadio.Text = "Einzeln";
      this.singleRadio.UseVisualStyleBackColor = true;
      this.singleRadio.CheckedChanged += new System.EventHandler(this.singleRadio_CheckedChanged);
      // 
      // gb7
      // 
      this.gb7.Controls.Add(this.listOutBtn);
      this.gb7.Controls.Add(this.tableEditBtn);
      this.gb7.Controls.Add(this.lbl1);
      this.gb7.Controls.Add(this.clbChk);
      this.gb7.Controls.Add(this.tableChk);
      this.gb7.Location = new System.Drawing.Point(6, 117);
      this.gb7.Name = "gb7";
      this.gb7.Size = new System.Drawing.Size(358, 98);
      this.gb7.TabIndex = 42;
      this.gb7.TabStop = false;
      this.gb7.Text = "Liste";
      // 
      // listOutBtn
      // 
      this.listOutBtn.Location = new System.Drawing.Point(230, 67);
      this.listOutBtn.Name = "listOutBtn";
      this.listOutBtn.Size = new System.Drawing.Size(120, 23);
      this.listOutBtn.TabIndex = 52;
      this.listOutBtn.Tag = "";
      this.listOutBtn.Text = "Liste >";
      this.listOutBtn.UseVisualStyleBackColor = true;
      this.listOutBtn.Click += new System.EventHandler(this.listOutBtn_Click);
      // 
      // tableEditBtn
      // 
      this.tableEditBtn.Location = new System.Drawing.Point(277, 37);
      this.tableEditBtn.Name = "tableEditBtn";
      this.tableEditBtn.Size = new System.Drawing.Size(36, 23);
      this.tableEditBtn.TabIndex = 10;
      this.tableEditBtn.Tag = "";
      this.tableEditBtn.Text = "...";
      this.tableEditBtn.UseVisualStyleBackColor = true;
      this.tableEditBtn.Click += new System.EventHandler(this.tableEditBtn_Click);
      // 
      // lbl1
      // 
      this.lbl1.AutoSize = true;
      this.lbl1.Location = new System.Drawing.Point(11, 22);
      this.lbl1.Name = "lbl1";
      this.lbl1.Size = new System.Drawing.Size(76, 13);
      this.lbl1.TabIndex = 51;
      this.lbl1.Text = "Ausgabe nach";
      // 
      // clbChk
      // 
      this.clbChk.AutoSize = true;
      this.clbChk.Location = new System.Drawing.Point(118, 43);
      this.clbChk.Name = "clbChk";
      this.clbChk.Size = new System.Drawing.Size(104, 17);
      this.clbChk.TabIndex = 1;
      this.clbChk.Text = "Zwischenablage";
      this.clbChk.UseVisualStyleBackColor = true;
      this.clbChk.CheckedChanged += new System.EventHandler(this.clbChk_CheckedChanged);
      // 
      // tableChk
      // 
      this.tableChk.AutoSize = true;
      this.tableChk.Location = new System.Drawing.Point(14, 43);
      this.tableChk.Name = "tableChk";
      this.tableChk.Size = new System.Drawing.Size(77, 17);
      this.tableChk.TabIndex = 0;
      this.tableChk.Text = "Zeichnung";
      this.tableChk.UseVisualStyleBackColor = true;
      this.tableChk.CheckedChanged += new System.EventHandler(this.tableChk_CheckedChanged);
      // 
      // gb6
      // 
      this.gb6.Controls.Add(this.dimModeBtn);
      this.gb6.Controls.Add(this.isTagChk);
      this.gb6.Controls.Add(this.isRstDimChk);
      this.gb6.Controls.Add(this.isHeaderChk);
      this.gb6.Location = new System.Drawing.Point(6, 6);
      this.gb6.Name = "gb6";
      this.gb6.Size = new System.Drawing.Size(358, 105);
      this.gb6.TabIndex = 0;
      this.gb6.TabStop = false;
      this.gb6.Text = "Ausgabe Raster";
      // 
      // dimModeBtn
      // 
      this.dimModeBtn.Location = new System.Drawing.Point(277, 38);
      this.dimModeBtn.Name = "dimModeBtn";
      this.dimModeBtn.Size = new System.Drawing.Size(36, 23);
      this.dimModeBtn.TabIndex = 11;
      this.dimModeBtn.Tag = "";
      this.dimModeBtn.Text = "...";
      this.dimModeBtn.UseVisualStyleBackColor = true;
      this.dimModeBtn.Click += new System.EventHandler(this.dimModeBtn_Click);
      // 
      // isTagChk
      // 
      this.isTagChk.AutoSize = true;
      this.isTagChk.Location = new System.Drawing.Point(14, 76);
      this.isTagChk.Name = "isTagChk";
      this.isTagChk.Size = new System.Drawing.Size(121, 17);
      this.isTagChk.TabIndex = 4;
      this.isTagChk.Text = "Beschriftung Platten";
      this.isTagChk.UseVisualStyleBackColor = true;
      this.isTagChk.CheckedChanged += new System.EventHandler(this.isTagChk_CheckedChanged);
      // 
      // isRstDimChk
      // 
      this.isRstDimChk.AutoSize = true;
      this.isRstDimChk.Location = new System.Drawing.Point(14, 42);
      this.isRstDimChk.Name = "isRstDimChk";
      this.isRstDimChk.Size = new System.Drawing.Size(77, 17);
      this.isRstDimChk.TabIndex = 3;
      this.isRstDimChk.Text = "Bemaßung";
      this.isRstDimChk.UseVisualStyleBackColor = true;
      this.isRstDimChk.CheckedChanged += new System.EventHandler(this.isRstDimChk_CheckedChanged);
      // 
      // isHeaderChk
      // 
      this.isHeaderChk.AutoSize = true;
      this.isHeaderChk.Location = new System.Drawing.Point(14, 19);
      this.isHeaderChk.Name = "isHeaderChk";
      this.isHeaderChk.Size = new System.Drawing.Size(85, 17);
      this.isHeaderChk.TabIndex = 2;
      this.isHeaderChk.Text = "Beschriftung";
      this.isHeaderChk.UseVisualStyleBackColor = true;
      this.isHeaderChk.CheckedChanged += new System.EventHandler(this.isHeaderChk_CheckedChanged);
      // 
      // presetTab
      // 
      this.presetTab.Controls.Add(this.gb15);
      this.presetTab.Controls.Add(this.gb14);
      this.presetTab.Controls.Add(this.gb13);
      this.presetTab.Controls.Add(this.gb12);
      this.presetTab.Location = new System.Drawing.Point(4, 22);
      this.presetTab.Name = "presetTab";
      this.presetTab.Padding = new System.Windows.Forms.Padding(3);
      this.presetTab.Size = new System.Drawing.Size(374, 524);
      this.presetTab.TabIndex = 2;
      this.presetTab.Text = "Einstellungen";
      this.presetTab.UseVisualStyleBackColor = true;
      // 
      // gb15
      // 
      this.gb15.Controls.Add(this.outlLbl);
      this.gb15.Controls.Add(this.outlTxtgenBtn);
      this.gb15.Controls.Add(this.outlFormatDp);
      this.gb15.Controls.Add(this.plateLbl);
      this.gb15.Controls.Add(this.plateTxtgenBtn);
      this.gb15.Controls.Add(this.plateFormatDp);
      this.gb15.Controls.Add(this.rstLbl);
      this.gb15.Controls.Add(this.rstTxtgenBtn);
      this.gb15.Controls.Add(this.rstformatDp);
      this.gb15.Location = new System.Drawing.Point(10, 230);
      this.gb15.Name = "gb15";
      this.gb15.Size = new System.Drawing.Size(336, 198);
      this.gb15.TabIndex = 5;
      this.gb15.TabStop = false;
      this.gb15.Text = "Beschriftung";
      // 
      // outlLbl
      // 
      this.outlLbl.AutoSize = true;
      this.outlLbl.Location = new System.Drawing.Point(12, 163);
      this.outlLbl.Name = "outlLbl";
      this.outlLbl.Size = new System.Drawing.Size(38, 13);
      this.outlLbl.TabIndex = 58;
      this.outlLbl.Tag = "";
      this.outlLbl.Text = "Kontur";
      // 
      // outlTxtgenBtn
      // 
      this.outlTxtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.outlTxtgenBtn.Image = ((System.Drawing.Image)(resources.GetObject("outlTxtgenBtn.Image")));
      this.outlTxtgenBtn.Location = new System.Drawing.Point(88, 144);
      this.outlTxtgenBtn.Margin = new System.Windows.Forms.Padding(1);
      this.outlTxtgenBtn.Name = "outlTxtgenBtn";
      this.outlTxtgenBtn.Size = new System.Drawing.Size(40, 40);
      this.outlTxtgenBtn.TabIndex = 57;
      this.outlTxtgenBtn.UseVisualStyleBackColor = true;
      this.outlTxtgenBtn.Click += new System.EventHandler(this.outlTxtgenBtn_Click);
      // 
      // outlFormatDp
      // 
      this.outlFormatDp.BackColor = System.Drawing.Color.Black;
      this.outlFormatDp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.outlFormatDp.Cursor = System.Windows.Forms.Cursors.Default;
      this.outlFormatDp.Location = new System.Drawing.Point(160, 136);
      this.outlFormatDp.Margin = new System.Windows.Forms.Padding(2);
      this.outlFormatDp.Name = "outlFormatDp";
      this.outlFormatDp.Size = new System.Drawing.Size(52, 55);
      this.outlFormatDp.TabIndex = 56;
      this.outlFormatDp.TabStop = false;
      this.outlFormatDp.Click += new System.EventHandler(this.outlFormatBtn_Click);
      // 
      // plateLbl
      // 
      this.plateLbl.AutoSize = true;
      this.plateLbl.Location = new System.Drawing.Point(12, 104);
      this.plateLbl.Name = "plateLbl";
      this.plateLbl.Size = new System.Drawing.Size(34, 13);
      this.plateLbl.TabIndex = 55;
      this.plateLbl.Tag = "";
      this.plateLbl.Text = "Platte";
      // 
      // plateTxtgenBtn
      // 
      this.plateTxtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.plateTxtgenBtn.Image = ((System.Drawing.Image)(resources.GetObject("plateTxtgenBtn.Image")));
      this.plateTxtgenBtn.Location = new System.Drawing.Point(88, 84);
      this.plateTxtgenBtn.Margin = new System.Windows.Forms.Padding(1);
      this.plateTxtgenBtn.Name = "plateTxtgenBtn";
      this.plateTxtgenBtn.Size = new System.Drawing.Size(40, 40);
      this.plateTxtgenBtn.TabIndex = 54;
      this.plateTxtgenBtn.UseVisualStyleBackColor = true;
      this.plateTxtgenBtn.Click += new System.EventHandler(this.plateTxtgenBtn_Click);
      // 
      // plateFormatDp
      // 
      this.plateFormatDp.BackColor = System.Drawing.Color.Black;
      this.plateFormatDp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.plateFormatDp.Cursor = System.Windows.Forms.Cursors.Default;
      this.plateFormatDp.Location = new System.Drawing.Point(160, 77);
      this.plateFormatDp.Margin = new System.Windows.Forms.Padding(2);
      this.plateFormatDp.Name = "plateFormatDp";
      this.plateFormatDp.Size = new System.Drawing.Size(52, 55);
      this.plateFormatDp.TabIndex = 53;
      this.plateFormatDp.TabStop = false;
      this.plateFormatDp.Click += new System.EventHandler(this.plateFormatBtn_Click);
      // 
      // rstLbl
      // 
      this.rstLbl.AutoSize = true;
      this.rstLbl.Location = new System.Drawing.Point(12, 45);
      this.rstLbl.Name = "rstLbl";
      this.rstLbl.Size = new System.Drawing.Size(38, 13);
      this.rstLbl.TabIndex = 52;
      this.rstLbl.Tag = "";
      this.rstLbl.Text = "Raster";
      // 
      // rstTxtgenBtn
      // 
      this.rstTxtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.rstTxtgenBtn.Image = ((System.Drawing.Image)(resources.GetObject("rstTxtgenBtn.Image")));
      this.rstTxtgenBtn.Location = new System.Drawing.Point(88, 25);
      this.rstTxtgenBtn.Margin = new System.Windows.Forms.Padding(1);
      this.rstTxtgenBtn.Name = "rstTxtgenBtn";
      this.rstTxtgenBtn.Size = new System.Drawing.Size(40, 40);
      this.rstTxtgenBtn.TabIndex = 51;
      this.rstTxtgenBtn.UseVisualStyleBackColor = true;
      this.rstTxtgenBtn.Click += new System.EventHandler(this.rstTxtgenBtn_Click);
      // 
      // rstformatDp
      // 
      this.rstformatDp.BackColor = System.Drawing.Color.Black;
      this.rstformatDp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.rstformatDp.Cursor = System.Windows.Forms.Cursors.Default;
      this.rstformatDp.Location = new System.Drawing.Point(160, 18);
      this.rstformatDp.Margin = new System.Windows.Forms.Padding(2);
      this.rstformatDp.Name = "rstformatDp";
      this.rstformatDp.Size = new System.Drawing.Size(52, 55);
      this.rstformatDp.TabIndex = 36;
      this.rstformatDp.TabStop = false;
      this.rstformatDp.Click += new System.EventHandler(this.rstformatDp_Click);
      // 
      // gb14
      // 
      this.gb14.Controls.Add(this.idSlantTb);
      this.gb14.Controls.Add(this.idSlantLbl);
      this.gb14.Controls.Add(this.idRectTb);
      this.gb14.Controls.Add(this.idRectLbl);
      this.gb14.Controls.Add(this.idNotchTb);
      this.gb14.Controls.Add(this.idNotchLbl);
      this.gb14.Controls.Add(this.idArcTb);
      this.gb14.Controls.Add(this.idArcLbl);
      this.gb14.Location = new System.Drawing.Point(10, 148);
      this.gb14.Name = "gb14";
      this.gb14.Size = new System.Drawing.Size(336, 76);
      this.gb14.TabIndex = 2;
      this.gb14.TabStop = false;
      this.gb14.Tag = "";
      this.gb14.Text = "Symbole Schnittschema";
      // 
      // idSlantTb
      // 
      this.idSlantTb.Location = new System.Drawing.Point(88, 46);
      this.idSlantTb.Name = "idSlantTb";
      this.idSlantTb.Size = new System.Drawing.Size(31, 20);
      this.idSlantTb.TabIndex = 5;
      this.idSlantTb.Tag = "";
      this.idSlantTb.Validating += new System.ComponentModel.CancelEventHandler(this.idSlantTb_Validating);
      // 
      // idSlantLbl
      // 
      this.idSlantLbl.AutoSize = true;
      this.idSlantLbl.Location = new System.Drawing.Point(7, 49);
      this.idSlantLbl.Name = "idSlantLbl";
      this.idSlantLbl.Size = new System.Drawing.Size(47, 13);
      this.idSlantLbl.TabIndex = 4;
      this.idSlantLbl.Tag = "";
      this.idSlantLbl.Text = "Schräge";
      // 
      // idRectTb
      // 
      this.idRectTb.Location = new System.Drawing.Point(88, 21);
      this.idRectTb.Name = "idRectTb";
      this.idRectTb.Size = new System.Drawing.Size(31, 20);
      this.idRectTb.TabIndex = 3;
      this.idRectTb.Tag = "";
      this.idRectTb.Validating += new System.ComponentModel.CancelEventHandler(this.idRectTb_Validating);
      // 
      // idRectLbl
      // 
      this.idRectLbl.AutoSize = true;
      this.idRectLbl.Location = new System.Drawing.Point(7, 24);
      this.idRectLbl.Name = "idRectLbl";
      this.idRectLbl.Size = new System.Drawing.Size(54, 13);
      this.idRectLbl.TabIndex = 2;
      this.idRectLbl.Tag = "";
      this.idRectLbl.Text = "Rechteck";
      // 
      // idNotchTb
      // 
      this.idNotchTb.Location = new System.Drawing.Point(256, 43);
      this.idNotchTb.Name = "idNotchTb";
      this.idNotchTb.Size = new System.Drawing.Size(31, 20);
      this.idNotchTb.TabIndex = 9;
      this.idNotchTb.Tag = "";
      this.idNotchTb.Validating += new System.ComponentModel.CancelEventHandler(this.idNotchTb_Validating);
      // 
      // idNotchLbl
      // 
      this.idNotchLbl.AutoSize = true;
      this.idNotchLbl.Location = new System.Drawing.Point(174, 46);
      this.idNotchLbl.Name = "idNotchLbl";
      this.idNotchLbl.Size = new System.Drawing.Size(48, 13);
      this.idNotchLbl.TabIndex = 8;
      this.idNotchLbl.Tag = "";
      this.idNotchLbl.Text = "Klinkung";
      // 
      // idArcTb
      // 
      this.idArcTb.Location = new System.Drawing.Point(256, 19);
      this.idArcTb.Name = "idArcTb";
      this.idArcTb.Size = new System.Drawing.Size(31, 20);
      this.idArcTb.TabIndex = 7;
      this.idArcTb.Tag = "";
      this.idArcTb.Validating += new System.ComponentModel.CancelEventHandler(this.idArcTb_Validating);
      // 
      // idArcLbl
      // 
      this.idArcLbl.AutoSize = true;
      this.idArcLbl.Location = new System.Drawing.Point(174, 21);
      this.idArcLbl.Name = "idArcLbl";
      this.idArcLbl.Size = new System.Drawing.Size(38, 13);
      this.idArcLbl.TabIndex = 6;
      this.idArcLbl.Tag = "";
      this.idArcLbl.Text = "Bogen";
      // 
      // gb13
      // 
      this.gb13.Controls.Add(this.orientChk);
      this.gb13.Location = new System.Drawing.Point(10, 90);
      this.gb13.Name = "gb13";
      this.gb13.Size = new System.Drawing.Size(336, 51);
      this.gb13.TabIndex = 2;
      this.gb13.TabStop = false;
      this.gb13.Text = "Zusammenfassen";
      // 
      // orientChk
      // 
      this.orientChk.AutoSize = true;
      this.orientChk.Location = new System.Drawing.Point(9, 19);
      this.orientChk.Name = "orientChk";
      this.orientChk.Size = new System.Drawing.Size(161, 17);
      this.orientChk.TabIndex = 0;
      this.orientChk.Text = "Orientierung berücksichtigen";
      this.orientChk.UseVisualStyleBackColor = true;
      this.orientChk.CheckedChanged += new System.EventHandler(this.orientChk_CheckedChanged);
      // 
      // gb12
      // 
      this.gb12.Controls.Add(this.hatchCChk);
      this.gb12.Controls.Add(this.lbl2);
      this.gb12.Controls.Add(this.hatchVChk);
      this.gb12.Location = new System.Drawing.Point(10, 6);
      this.gb12.Name = "gb12";
      this.gb12.Size = new System.Drawing.Size(336, 77);
      this.gb12.TabIndex = 1;
      this.gb12.TabStop = false;
      this.gb12.Text = "Anzeige";
      // 
      // hatchCChk
      // 
      this.hatchCChk.AutoSize = true;
      this.hatchCChk.Location = new System.Drawing.Point(176, 45);
      this.hatchCChk.Name = "hatchCChk";
      this.hatchCChk.Size = new System.Drawing.Size(83, 17);
      this.hatchCChk.TabIndex = 4;
      this.hatchCChk.Text = "Geschnitten";
      this.hatchCChk.UseVisualStyleBackColor = true;
      this.hatchCChk.CheckedChanged += new System.EventHandler(this.hatchCChk_CheckedChanged);
      // 
      // lbl2
      // 
      this.lbl2.AutoSize = true;
      this.lbl2.Location = new System.Drawing.Point(8, 22);
      this.lbl2.Name = "lbl2";
      this.lbl2.Size = new System.Drawing.Size(55, 13);
      this.lbl2.TabIndex = 3;
      this.lbl2.Tag = "";
      this.lbl2.Text = "Schraffiert";
      // 
      // hatchVChk
      // 
      this.hatchVChk.AutoSize = true;
      this.hatchVChk.Location = new System.Drawing.Point(176, 21);
      this.hatchVChk.Name = "hatchVChk";
      this.hatchVChk.Size = new System.Drawing.Size(43, 17);
      this.hatchVChk.TabIndex = 0;
      this.hatchVChk.Text = "Voll";
      this.hatchVChk.UseVisualStyleBackColor = true;
      this.hatchVChk.CheckedChanged += new System.EventHandler(this.hatchVChk_CheckedChanged);
      // 
      // adminTab
      // 
      this.adminTab.Controls.Add(this.gb18);
      this.adminTab.Controls.Add(this.gb16);
      this.adminTab.Location = new System.Drawing.Point(4, 22);
      this.adminTab.Name = "adminTab";
      this.adminTab.Padding = new System.Windows.Forms.Padding(3);
      this.adminTab.Size = new System.Drawing.Size(374, 524);
      this.adminTab.TabIndex = 4;
      this.adminTab.Text = "Verwaltung";
      this.adminTab.UseVisualStyleBackColor = true;
      // 
      // gb18
      // 
      this.gb18.Controls.Add(this.isleOutputBtn);
      this.gb18.Controls.Add(this.isleRemBtn);
      this.gb18.Controls.Add(this.isleSubstBtn);
      this.gb18.Controls.Add(this.gridDelBtn);
      this.gb18.Controls.Add(this.startBtn);
      this.gb18.Controls.Add(this.isleAddBtn);
      this.gb18.Location = new System.Drawing.Point(6, 323);
      this.gb18.Name = "gb18";
      this.gb18.Size = new System.Drawing.Size(349, 195);
      this.gb18.TabIndex = 3;
      this.gb18.TabStop = false;
      this.gb18.Text = "Extras";
      // 
      // gridDelBtn
      // 
      this.gridDelBtn.Location = new System.Drawing.Point(188, 161);
      this.gridDelBtn.Name = "gridDelBtn";
      this.gridDelBtn.Size = new System.Drawing.Size(150, 23);
      this.gridDelBtn.TabIndex = 2;
      this.gridDelBtn.Tag = "";
      this.gridDelBtn.Text = "Raster entfernen";
      this.gridDelBtn.UseVisualStyleBackColor = true;
      this.gridDelBtn.Click += new System.EventHandler(this.gridDelBtn_Click);
      // 
      // startBtn
      // 
      this.startBtn.Location = new System.Drawing.Point(188, 16);
      this.startBtn.Name = "startBtn";
      this.startBtn.Size = new System.Drawing.Size(150, 23);
      this.startBtn.TabIndex = 0;
      this.startBtn.Tag = "";
      this.startBtn.Text = "Startpunkt <";
      this.startBtn.UseVisualStyleBackColor = true;
      this.startBtn.Click += new System.EventHandler(this.startBtn_Click);
      // 
      // isleAddBtn
      // 
      this.isleAddBtn.Location = new System.Drawing.Point(188, 45);
      this.isleAddBtn.Name = "isleAddBtn";
      this.isleAddBtn.Size = new System.Drawing.Size(150, 23);
      this.isleAddBtn.TabIndex = 1;
      this.isleAddBtn.Tag = "";
      this.isleAddBtn.Text = "Insel hinzufügen <";
      this.isleAddBtn.UseVisualStyleBackColor = true;
      this.isleAddBtn.Click += new System.EventHandler(this.isleAddBtn_Click);
      // 
      // gb16
      // 
      this.gb16.Controls.Add(this.gb17);
      this.gb16.Controls.Add(this.resetBtn);
      this.gb16.Controls.Add(this.objectBtn);
      this.gb16.Controls.Add(this.saveBtn);
      this.gb16.Controls.Add(this.restoreBtn);
      this.gb16.Location = new System.Drawing.Point(6, 6);
      this.gb16.Name = "gb16";
      this.gb16.Size = new System.Drawing.Size(349, 310);
      this.gb16.TabIndex = 2;
      this.gb16.TabStop = false;
      this.gb16.Text = "Verwaltung";
      // 
      // gb17
      // 
      this.gb17.Controls.Add(this.folderLbl);
      this.gb17.Controls.Add(this.orderBtn);
      this.gb17.Controls.Add(this.nameLbl);
      this.gb17.Controls.Add(this.lbl4);
      this.gb17.Controls.Add(this.prodsysLbl);
      this.gb17.Controls.Add(this.countryCb);
      this.gb17.Controls.Add(this.labelEditBtn);
      this.gb17.Controls.Add(this.lbl3);
      this.gb17.Controls.Add(this.labelTb);
      this.gb17.Controls.Add(this.orderLbl);
      this.gb17.Location = new System.Drawing.Point(10, 19);
      this.gb17.Name = "gb17";
      this.gb17.Size = new System.Drawing.Size(328, 162);
      this.gb17.TabIndex = 9;
      this.gb17.TabStop = false;
      this.gb17.Text = "Eigenschaften";
      // 
      // folderLbl
      // 
      this.folderLbl.AutoSize = true;
      this.folderLbl.Location = new System.Drawing.Point(17, 50);
      this.folderLbl.Name = "folderLbl";
      this.folderLbl.Size = new System.Drawing.Size(39, 13);
      this.folderLbl.TabIndex = 9;
      this.folderLbl.Tag = "";
      this.folderLbl.Text = "Ordner";
      // 
      // orderBtn
      // 
      this.orderBtn.Location = new System.Drawing.Point(20, 128);
      this.orderBtn.Name = "orderBtn";
      this.orderBtn.Size = new System.Drawing.Size(100, 23);
      this.orderBtn.TabIndex = 10;
      this.orderBtn.Tag = "";
      this.orderBtn.Text = "Artikel...";
      this.orderBtn.UseVisualStyleBackColor = true;
      this.orderBtn.Click += new System.EventHandler(this.orderBtn_Click);
      // 
      // nameLbl
      // 
      this.nameLbl.AutoSize = true;
      this.nameLbl.Location = new System.Drawing.Point(129, 24);
      this.nameLbl.Name = "nameLbl";
      this.nameLbl.Size = new System.Drawing.Size(35, 13);
      this.nameLbl.TabIndex = 8;
      this.nameLbl.Tag = "";
      this.nameLbl.Text = "Name";
      // 
      // lbl4
      // 
      this.lbl4.AutoSize = true;
      this.lbl4.Location = new System.Drawing.Point(17, 77);
      this.lbl4.Name = "lbl4";
      this.lbl4.Size = new System.Drawing.Size(69, 13);
      this.lbl4.TabIndex = 0;
      this.lbl4.Tag = "";
      this.lbl4.Text = "Bezeichnung";
      // 
      // prodsysLbl
      // 
      this.prodsysLbl.AutoSize = true;
      this.prodsysLbl.Location = new System.Drawing.Point(129, 50);
      this.prodsysLbl.Name = "prodsysLbl";
      this.prodsysLbl.Size = new System.Drawing.Size(43, 13);
      this.prodsysLbl.TabIndex = 7;
      this.prodsysLbl.Text = "prodsys";
      // 
      // countryCb
      // 
      this.countryCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.countryCb.FormattingEnabled = true;
      this.countryCb.Location = new System.Drawing.Point(132, 73);
      this.countryCb.Name = "countryCb";
      this.countryCb.Size = new System.Drawing.Size(142, 21);
      this.countryCb.TabIndex = 1;
      this.countryCb.Tag = "";
      this.countryCb.SelectedIndexChanged += new System.EventHandler(this.countryCb_SelectedIndexChanged);
      // 
      // labelEditBtn
      // 
      this.labelEditBtn.Location = new System.Drawing.Point(280, 72);
      this.labelEditBtn.Name = "labelEditBtn";
      this.labelEditBtn.Size = new System.Drawing.Size(36, 23);
      this.labelEditBtn.TabIndex = 2;
      this.labelEditBtn.Tag = "";
      this.labelEditBtn.Text = "...";
      this.labelEditBtn.UseVisualStyleBackColor = true;
      this.labelEditBtn.Click += new System.EventHandler(this.labelEditBtn_Click);
      // 
      // lbl3
      // 
      this.lbl3.AutoSize = true;
      this.lbl3.Location = new System.Drawing.Point(17, 24);
      this.lbl3.Name = "lbl3";
      this.lbl3.Size = new System.Drawing.Size(35, 13);
      this.lbl3.TabIndex = 0;
      this.lbl3.Tag = "";
      this.lbl3.Text = "Name";
      // 
      // labelTb
      // 
      this.labelTb.Location = new System.Drawing.Point(132, 102);
      this.labelTb.Name = "labelTb";
      this.labelTb.Size = new System.Drawing.Size(184, 20);
      this.labelTb.TabIndex = 3;
      this.labelTb.Validating += new System.ComponentModel.CancelEventHandler(this.labelTb_Validating);
      // 
      // orderLbl
      // 
      this.orderLbl.AutoSize = true;
      this.orderLbl.Location = new System.Drawing.Point(132, 133);
      this.orderLbl.Name = "orderLbl";
      this.orderLbl.Size = new System.Drawing.Size(36, 13);
      this.orderLbl.TabIndex = 4;
      this.orderLbl.Tag = "";
      this.orderLbl.Text = "Artikel";
      // 
      // resetBtn
      // 
      this.resetBtn.Location = new System.Drawing.Point(218, 276);
      this.resetBtn.Name = "resetBtn";
      this.resetBtn.Size = new System.Drawing.Size(121, 23);
      this.resetBtn.TabIndex = 8;
      this.resetBtn.Tag = "";
      this.resetBtn.Text = "Reset";
      this.resetBtn.UseVisualStyleBackColor = true;
      this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
      // 
      // objectBtn
      // 
      this.objectBtn.Location = new System.Drawing.Point(218, 247);
      this.objectBtn.Name = "objectBtn";
      this.objectBtn.Size = new System.Drawing.Size(121, 23);
      this.objectBtn.TabIndex = 7;
      this.objectBtn.Tag = "";
      this.objectBtn.Text = "Objekt";
      this.objectBtn.UseVisualStyleBackColor = true;
      this.objectBtn.Click += new System.EventHandler(this.objectBtn_Click);
      // 
      // saveBtn
      // 
      this.saveBtn.Location = new System.Drawing.Point(218, 218);
      this.saveBtn.Name = "saveBtn";
      this.saveBtn.Size = new System.Drawing.Size(121, 23);
      this.saveBtn.TabIndex = 3;
      this.saveBtn.Tag = "";
      this.saveBtn.Text = "Speichern";
      this.saveBtn.UseVisualStyleBackColor = true;
      this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
      // 
      // restoreBtn
      // 
      this.restoreBtn.Location = new System.Drawing.Point(218, 189);
      this.restoreBtn.Name = "restoreBtn";
      this.restoreBtn.Size = new System.Drawing.Size(120, 23);
      this.restoreBtn.TabIndex = 2;
      this.restoreBtn.Tag = "";
      this.restoreBtn.Text = "Holen";
      this.restoreBtn.UseVisualStyleBackColor = true;
      this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
      // 
      // gb2
      // 
      this.gb2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gb2.Controls.Add(this.isOutlChk);
      this.gb2.Controls.Add(this.isListChk);
      this.gb2.Location = new System.Drawing.Point(274, 495);
      this.gb2.Name = "gb2";
      this.gb2.Size = new System.Drawing.Size(164, 67);
      this.gb2.TabIndex = 39;
      this.gb2.TabStop = false;
      this.gb2.Text = "Ausgabe";
      // 
      // isOutlChk
      // 
      this.isOutlChk.AutoSize = true;
      this.isOutlChk.Location = new System.Drawing.Point(14, 42);
      this.isOutlChk.Name = "isOutlChk";
      this.isOutlChk.Size = new System.Drawing.Size(69, 17);
      this.isOutlChk.TabIndex = 1;
      this.isOutlChk.Text = "Konturen";
      this.isOutlChk.UseVisualStyleBackColor = true;
      this.isOutlChk.CheckedChanged += new System.EventHandler(this.isOutlChk_CheckedChanged);
      // 
      // isListChk
      // 
      this.isListChk.AutoSize = true;
      this.isListChk.Location = new System.Drawing.Point(14, 19);
      this.isListChk.Name = "isListChk";
      this.isListChk.Size = new System.Drawing.Size(48, 17);
      this.isListChk.TabIndex = 0;
      this.isListChk.Text = "Liste";
      this.isListChk.UseVisualStyleBackColor = true;
      this.isListChk.CheckedChanged += new System.EventHandler(this.isListChk_CheckedChanged);
      // 
      // gb1
      // 
      this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.gb1.Controls.Add(this.view3Radio);
      this.gb1.Controls.Add(this.view1Radio);
      this.gb1.Location = new System.Drawing.Point(16, 495);
      this.gb1.Name = "gb1";
      this.gb1.Size = new System.Drawing.Size(252, 67);
      this.gb1.TabIndex = 40;
      this.gb1.TabStop = false;
      this.gb1.Text = "Darstellung";
      // 
      // view3Radio
      // 
      this.view3Radio.AutoSize = true;
      this.view3Radio.Location = new System.Drawing.Point(134, 34);
      this.view3Radio.Name = "view3Radio";
      this.view3Radio.Size = new System.Drawing.Size(96, 17);
      this.view3Radio.TabIndex = 1;
      this.view3Radio.TabStop = true;
      this.view3Radio.Text = "Volumenkörper";
      this.view3Radio.UseVisualStyleBackColor = true;
      this.view3Radio.CheckedChanged += new System.EventHandler(this.view3Radio_CheckedChanged);
      // 
      // view1Radio
      // 
      this.view1Radio.AutoSize = true;
      this.view1Radio.Location = new System.Drawing.Point(24, 32);
      this.view1Radio.Name = "view1Radio";
      this.view1Radio.Size = new System.Drawing.Size(60, 17);
      this.view1Radio.TabIndex = 0;
      this.view1Radio.TabStop = true;
      this.view1Radio.Text = "Ansicht";
      this.view1Radio.UseVisualStyleBackColor = true;
      this.view1Radio.CheckedChanged += new System.EventHandler(this.view1Radio_CheckedChanged);
      // 
      // objLabelLbl
      // 
      this.objLabelLbl.AutoSize = true;
      this.objLabelLbl.Location = new System.Drawing.Point(14, 12);
      this.objLabelLbl.Name = "objLabelLbl";
      this.objLabelLbl.Size = new System.Drawing.Size(47, 13);
      this.objLabelLbl.TabIndex = 41;
      this.objLabelLbl.Text = "objLabel";
      // 
      // isleSubstBtn
      // 
      this.isleSubstBtn.Location = new System.Drawing.Point(188, 74);
      this.isleSubstBtn.Name = "isleSubstBtn";
      this.isleSubstBtn.Size = new System.Drawing.Size(150, 23);
      this.isleSubstBtn.TabIndex = 3;
      this.isleSubstBtn.Tag = "";
      this.isleSubstBtn.Text = "Insel entfernen";
      this.isleSubstBtn.UseVisualStyleBackColor = true;
      this.isleSubstBtn.Click += new System.EventHandler(this.isleSubstBtn_Click);
      // 
      // isleRemBtn
      // 
      this.isleRemBtn.Location = new System.Drawing.Point(188, 103);
      this.isleRemBtn.Name = "isleRemBtn";
      this.isleRemBtn.Size = new System.Drawing.Size(150, 23);
      this.isleRemBtn.TabIndex = 4;
      this.isleRemBtn.Tag = "";
      this.isleRemBtn.Text = "Insel ersetzen";
      this.isleRemBtn.UseVisualStyleBackColor = true;
      this.isleRemBtn.Click += new System.EventHandler(this.isleRemBtn_Click);
      // 
      // isleOutputBtn
      // 
      this.isleOutputBtn.Location = new System.Drawing.Point(188, 132);
      this.isleOutputBtn.Name = "isleOutputBtn";
      this.isleOutputBtn.Size = new System.Drawing.Size(150, 23);
      this.isleOutputBtn.TabIndex = 5;
      this.isleOutputBtn.Tag = "";
      this.isleOutputBtn.Text = "Inseln ausgeben";
      this.isleOutputBtn.UseVisualStyleBackColor = true;
      this.isleOutputBtn.Click += new System.EventHandler(this.isleOutputBtn_Click);
      // 
      // GridDlgNew
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(832, 602);
      this.Controls.Add(this.objLabelLbl);
      this.Controls.Add(this.gb1);
      this.Controls.Add(this.gb2);
      this.Controls.Add(this.TabCtrl);
      this.Controls.Add(this.imgDp);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MinimumSize = new System.Drawing.Size(848, 641);
      this.Name = "GridDlgNew";
      this.Text = "Rasteraufteilung";
      this.Controls.SetChildIndex(this.imgDp, 0);
      this.Controls.SetChildIndex(this.TabCtrl, 0);
      this.Controls.SetChildIndex(this.gb2, 0);
      this.Controls.SetChildIndex(this.gb1, 0);
      this.Controls.SetChildIndex(this.panel4, 0);
      this.Controls.SetChildIndex(this.objLabelLbl, 0);
      this.panel4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
      this.TabCtrl.ResumeLayout(false);
      this.mainTab.ResumeLayout(false);
      this.gb4.ResumeLayout(false);
      this.gb4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgPanelDp)).EndInit();
      this.gb5.ResumeLayout(false);
      this.gb5.PerformLayout();
      this.gb3.ResumeLayout(false);
      this.gb3.PerformLayout();
      this.outputTab.ResumeLayout(false);
      this.gb8.ResumeLayout(false);
      this.gb11.ResumeLayout(false);
      this.gb11.PerformLayout();
      this.gb10.ResumeLayout(false);
      this.gb10.PerformLayout();
      this.gb9.ResumeLayout(false);
      this.gb9.PerformLayout();
      this.gb7.ResumeLayout(false);
      this.gb7.PerformLayout();
      this.gb6.ResumeLayout(false);
      this.gb6.PerformLayout();
      this.presetTab.ResumeLayout(false);
      this.gb15.ResumeLayout(false);
      this.gb15.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.outlFormatDp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.plateFormatDp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rstformatDp)).EndInit();
      this.gb14.ResumeLayout(false);
      this.gb14.PerformLayout();
      this.gb13.ResumeLayout(false);
      this.gb13.PerformLayout();
      this.gb12.ResumeLayout(false);
      this.gb12.PerformLayout();
      this.adminTab.ResumeLayout(false);
      this.gb18.ResumeLayout(false);
      this.gb16.ResumeLayout(false);
      this.gb17.ResumeLayout(false);
      this.gb17.PerformLayout();
      this.gb2.ResumeLayout(false);
      this.gb2.PerformLayout();
      this.gb1.ResumeLayout(false);
      this.gb1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    // members in ressources
    public AttributeMgr _gridData = new AttributeMgr("GRID");

    #region constructor
    /// <summary>
    /// Creates the controls only. No grid data is read until DlgInit runs.
    /// </summary>
    public GridDlgNew() {

      InitializeComponent();

      // Marks the form as built, once InitializeComponent has created every control.
      m_isInitialized = true;
    }

    #endregion
    #region public Functions
    /// <summary>
    /// Prepares the form before it is shown: title, help topic, localized captions and tooltips,
    /// edit masks for the input boxes, and then the tab named by the *GRID* MODE configuration
    /// entry together with its defaults.
    /// </summary>
    public override void DlgInit() {

      // Rasteraufteilung
      setFormText("ATH_DCL_DRAW_146", "Rasteraufteilung");

      // Help topic key and object key for the grid dialog. Both are fixed strings.
      m_helpTopic = "~_GRID";
      m_bez = "GRID";

      // apply resources to controls
      setRscMAP();

      // hlp toolTips for controls
      setHelpMAP();

      // edit masks
      var editProp = new cplEditProp();
      // One cplEditProp instance is reused for every box. Its fields change between the groups of
      // setEditFlags calls, so each group is configured with the values set just before it. The
      // number format comes from the base form's getFormat.
      editProp.format = (lFormat)getFormat();
      editProp.type = cplTextBox.type.kFloat;
      // Width and height share this flag value with float type and precision 1.
      editProp.flag = 71;
      editProp.prec = 1;
      xTb.setEditFlags(editProp);
      yTb.setEditFlags(editProp);

      // The displacement, spacing and offset boxes get a different flag but keep the float type
      // and precision 1.
      editProp.flag = 65;
      displaceTb.setEditFlags(editProp);

      dxTb.setEditFlags(editProp);
      dyTb.setEditFlags(editProp);
      offsetTb.setEditFlags(editProp);

      // The angle box is the only one with the angle type, and it uses a zero flag. Precision
      // stays at 1 from above.
      editProp.type = cplTextBox.type.kAngle;
      editProp.flag = 0;
      wTb.setEditFlags(editProp);

      // Base point X and Y and the plate thickness go back to the float type, with the same flag
      // as the spacing boxes.
      editProp.type = cplTextBox.type.kFloat;
      editProp.flag = 65;
      movxTb.setEditFlags(editProp);
      movyTb.setEditFlags(editProp);
      dTb.setEditFlags(editProp);

      // The four cut scheme symbol boxes take plain strings with precision 5.
      editProp.type = cplTextBox.type.kString;
      editProp.flag = 0;
      editProp.prec = 5;
      idRectTb.setEditFlags(editProp);
      idSlantTb.setEditFlags(editProp);
      idArcTb.setEditFlags(editProp);
      idNotchTb.setEditFlags(editProp);

      // The label box reuses the string settings, including precision 5 left over from the symbol
      // boxes.
      editProp.type = cplTextBox.type.kString;
      editProp.flag = 0;
      labelTb.setEditFlags(editProp);

      // collect data
      string mode = "";
      // Reads the last used tab from the configuration. If the entry is missing, mode stays empty
      // and falls through to the final branch.
      Main.cfgGet(new object[] { "*GRID*", "MODE" }, ref mode);

      // Each known mode selects its tab first and then runs defaults0 followed by that tab's
      // defaults. Setting SelectedTab can raise TabCtrl_SelectedIndexChanged, which returns early
      // only while m_defaults_is_running is set. For MAIN the main tab is already index 0 from the
      // designer, so the selection does not change.
      if (mode == "MAIN") {
        TabCtrl.SelectedTab = mainTab;
        defaults0();
        mainDefaults();

      } else if (mode == "OUTPUT") {
        TabCtrl.SelectedTab = outputTab;
        defaults0();
        outputDefaults();

      } else if (mode == "PRESET") {
        TabCtrl.SelectedTab = presetTab;
        defaults0();
        presetDefaults();

      } else if (mode == "ADMIN") {
        TabCtrl.SelectedTab = adminTab;
        defaults0();
        adminDefaults();

      } else {
        // For an empty or unknown mode, the configuration is reset to MAIN. The main tab, index 0
        // in the designer, stays selected without being set here.
        Main.cfgSet(new object[] { "*GRID*", "MODE" }, "MAIN");

        defaults0();
        mainDefaults();
      }
    }


    #region m_RSC, m_HLP
    /// <summary>
    /// Registers each localizable control in RSC_MAP with its name, a resource key and a German
    /// fallback text, then applies them all with upd. The msg labels and image displays are not
    /// registered, so their texts come only from the designer or from the defaults routines.
    /// </summary>
    private void setRscMAP() {
      RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_DRAW_091", "Darstellung"));
      RSC_MAP.Add(new CtrlResourceItem(view1Radio.Name, "ATH_CS_GRID_002", "Ansicht"));
      RSC_MAP.Add(new CtrlResourceItem(view3Radio.Name, "ATH_CS_GRID_003", "Volumenkörper"));

      RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_DCL_DRAW_101", "Ausgabe"));
      RSC_MAP.Add(new CtrlResourceItem(isListChk.Name, "ATH_DCL_DRAW_067", "Liste"));
      RSC_MAP.Add(new CtrlResourceItem(isOutlChk.Name, "ATH_DCL_DRAW_144", "Konturen"));

      // Schaltknoepfe
      RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
      RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

      // Raster
      RSC_MAP.Add(new CtrlResourceItem(mainTab.Name, "ATH_GRID_001", "Raster"));

      RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "ATH_DCL_BGR_300", "Eigenschaften"));

      RSC_MAP.Add(new CtrlResourceItem(xLbl.Name, "ATH_DCL_DRAW_126", "Breite"));
      RSC_MAP.Add(new CtrlResourceItem(yLbl.Name, "ATH_DCL_DRAW_135", "Höhe"));
      RSC_MAP.Add(new CtrlResourceItem(dxLbl.Name, "ATH_GRID_006", "Abstand horizontal"));
      RSC_MAP.Add(new CtrlResourceItem(dyLbl.Name, "ATH_GRID_007", "Abstand vertikal"));
      RSC_MAP.Add(new CtrlResourceItem(offsetLbl.Name, "ATH_DCL_DRAW_138", "Außenabstand"));
      RSC_MAP.Add(new CtrlResourceItem(wLbl.Name, "ATH_DCL_DRAW_123", "Winkel"));

      RSC_MAP.Add(new CtrlResourceItem(displaceLbl.Name, "ATH_GRID_016", "Versatz"));

      RSC_MAP.Add(new CtrlResourceItem(movxLbl.Name, "ATH_GRID_008", "Basis X"));
      RSC_MAP.Add(new CtrlResourceItem(movyLbl.Name, "ATH_GRID_009", "Basis Y"));

      RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "ATH_CS_GRID_004", "Anordnen"));

      RSC_MAP.Add(new CtrlResourceItem(isPanelRadio.Name, "ATH_CS_GRID_005", "Füllung"));
      RSC_MAP.Add(new CtrlResourceItem(isPlateRadio.Name, "ATH_CS_GRID_006", "Platte"));
      // Some keys end in a backslash followed by "..." or " <". The suffix matches the ellipsis or
      // arrow in the designer captions of those buttons.
      RSC_MAP.Add(new CtrlResourceItem(matTreeBtn.Name, "ATH_DCL_BGR_014\\...", "Material"));
      RSC_MAP.Add(new CtrlResourceItem(dLbl.Name, "ATH_CS_GRID_007", "Dicke"));


      RSC_MAP.Add(new CtrlResourceItem(gb5.Name, "ATH_DCL_DRAW_142", "Ergebnis"));


      // Ausgabe
      RSC_MAP.Add(new CtrlResourceItem(outputTab.Name, "ATH_GRID_002", "Ausgabe"));

      RSC_MAP.Add(new CtrlResourceItem(gb6.Name, "ATH_CS_GRID_008", "Raster"));
      RSC_MAP.Add(new CtrlResourceItem(isHeaderChk.Name, "ATH_CS_GRID_009", "Beschriftung"));
      RSC_MAP.Add(new CtrlResourceItem(isRstDimChk.Name, "ATH_CS_GRID_010", "Bemaßung"));
      RSC_MAP.Add(new CtrlResourceItem(isTagChk.Name, "ATH_CS_GRID_011", "Beschriftung Platten"));

      RSC_MAP.Add(new CtrlResourceItem(gb7.Name, "ATH_GRID_003", "Liste"));
      RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "ATH_CS_GRID_012", "Ausgabe nach"));
      RSC_MAP.Add(new CtrlResourceItem(tableChk.Name, "ATH_CS_GRID_013", "Zeichnung"));
      RSC_MAP.Add(new CtrlResourceItem(clbChk.Name, "ATH_CS_GRID_014", "Zwischenablage"));
      RSC_MAP.Add(new CtrlResourceItem(listOutBtn.Name, "ATH_CS_GRID_015\\ >", "Liste >"));

      RSC_MAP.Add(new CtrlResourceItem(gb8.Name, "ATH_GRID_004", "Konturen"));

      RSC_MAP.Add(new CtrlResourceItem(gb9.Name, "ATH_DCL_DRAW_149", "Anordnung"));
      RSC_MAP.Add(new CtrlResourceItem(singleRadio.Name, "ATH_DCL_DRAW_150", "Einzeln"));
      RSC_MAP.Add(new CtrlResourceItem(horRadio.Name, "ATH_DCL_DRAW_151", "Horizontal"));
      RSC_MAP.Add(new CtrlResourceItem(verRadio.Name, "ATH_DCL_DRAW_152", "Vertikal"));
      RSC_MAP.Add(new CtrlResourceItem(rectRadio.Name, "ATH_DCL_DRAW_153", "Rechteck"));

      RSC_MAP.Add(new CtrlResourceItem(gb10.Name, "ATH_CS_GRID_016", "Bemaßung"));

      RSC_MAP.Add(new CtrlResourceItem(gb11.Name, "ATH_CS_GRID_017", "Beschriftung"));

      RSC_MAP.Add(new CtrlResourceItem(outlOutBtn.Name, "ATH_CS_GRID_018\\ >", "Konturen >"));


      // Einstellungen
      RSC_MAP.Add(new CtrlResourceItem(presetTab.Name, "ATH_CS_GRID_019", "Einstellungen"));

      RSC_MAP.Add(new CtrlResourceItem(gb12.Name, "ATH_CS_GRID_020", "Anzeige"));
      RSC_MAP.Add(new CtrlResourceItem(lbl2.Name, "ATH_DCL_DRAW_139", "Schraffiert"));
      RSC_MAP.Add(new CtrlResourceItem(hatchVChk.Name, "ATH_DCL_DRAW_140", "Voll"));
      RSC_MAP.Add(new CtrlResourceItem(hatchCChk.Name, "ATH_DCL_DRAW_141", "Geschnitten"));

      RSC_MAP.Add(new CtrlResourceItem(gb13.Name, "ATH_DCL_DRAW_155", "Zusammenfassen"));
      RSC_MAP.Add(new CtrlResourceItem(orientChk.Name, "ATH_DCL_DRAW_156", "Orientierung berücksichtigen"));

      RSC_MAP.Add(new CtrlResourceItem(gb14.Name, "ATH_CS_GRID_021", "Symbole Schnittschema"));
      RSC_MAP.Add(new CtrlResourceItem(idRectLbl.Name, "ATH_DCL_DRAW_153", "Rechteck"));
      RSC_MAP.Add(new CtrlResourceItem(idSlantLbl.Name, "ATH_DCL_DRAW_166", "Schräge"));
      RSC_MAP.Add(new CtrlResourceItem(idArcLbl.Name, "ATH_DCL_DRAW_167", "Bogen"));
      RSC_MAP.Add(new CtrlResourceItem(idNotchLbl.Name, "ATH_DCL_DRAW_168", "Klinkung"));

      RSC_MAP.Add(new CtrlResourceItem(gb15.Name, "ATH_CS_GRID_022", "Beschriftung"));
      RSC_MAP.Add(new CtrlResourceItem(rstLbl.Name, "ATH_CS_GRID_023", "Raster"));
      RSC_MAP.Add(new CtrlResourceItem(plateLbl.Name, "ATH_CS_GRID_024", "Platte"));
      RSC_MAP.Add(new CtrlResourceItem(outlLbl.Name, "ATH_CS_GRID_025", "Kontur"));


      // Verwaltung
      RSC_MAP.Add(new CtrlResourceItem(adminTab.Name, "ATH_GRID_005", "Verwaltung"));

      RSC_MAP.Add(new CtrlResourceItem(gb16.Name, "ATH_DCL_BGR_073", "Verwaltung"));
      RSC_MAP.Add(new CtrlResourceItem(gb17.Name, "ATH_DCL_ST3D_312", "Eigenschaften"));
      RSC_MAP.Add(new CtrlResourceItem(lbl3.Name, "ATH_DCL_ST3D_072", "Name"));
      RSC_MAP.Add(new CtrlResourceItem(folderLbl.Name, "ATH_DCL_ST3D_461", "Ordner"));
      RSC_MAP.Add(new CtrlResourceItem(lbl4.Name, "ATH_DCL_ST3D_288", "Bezeichnung"));
      RSC_MAP.Add(new CtrlResourceItem(orderBtn.Name, "ATH_DCL_ST3D_289\\...", "Artikel"));

      RSC_MAP.Add(new CtrlResourceItem(restoreBtn.Name, "ATH_DCL_BGR_003\\...", "Holen"));
      RSC_MAP.Add(new CtrlResourceItem(saveBtn.Name, "ATH_DCL_BGR_004\\...", "Speichern"));
      RSC_MAP.Add(new CtrlResourceItem(objectBtn.Name, "ATH_DCL_0000_115\\ <", "Objekt <"));
      RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name, "ATH_DCL_ST3D_460", "Reset"));

      RSC_MAP.Add(new CtrlResourceItem(gb18.Name, "ATH_GRID_010", "Extras"));
      RSC_MAP.Add(new CtrlResourceItem(startBtn.Name, "ATH_DCL_DRAW_145\\ <", "Startpunkt <"));
      RSC_MAP.Add(new CtrlResourceItem(isleAddBtn.Name, "ATH_CS_GRID_026\\ <", "Insel hinzufügen"));
      RSC_MAP.Add(new CtrlResourceItem(isleSubstBtn.Name, "ATH_CS_GRID_027\\ <", "Insel entfernen"));
      RSC_MAP.Add(new CtrlResourceItem(isleRemBtn.Name, "ATH_CS_GRID_028\\ <", "Insel ersetzen"));
      RSC_MAP.Add(new CtrlResourceItem(isleOutputBtn.Name, "ATH_CS_GRID_029\\ <", "Inseln ausgeben"));
      RSC_MAP.Add(new CtrlResourceItem(gridDelBtn.Name, "ATH_GRID_012", "Raster entfernen"));

      // Called once, after every entry is in the map, with the form's top-level Controls
      // collection as the start.
      upd("RSC", this.Controls);
    }
    //---------------------------------------------------------------------
    private void setHelpMAP() {
      // CONTROL, HELPTOPICID, RESORCE
      HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,     "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
      // Only the OK, Cancel and Help buttons of the base form get tooltips. The texts say that OK
      // keeps changes temporarily in the drawing, while Cancel discards them back to the last
      // save.
      HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
      HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
    }

    #endregion

    #endregion
    #region private Functions

    /// <summary> Darstellung Ansicht
    /// </summary>
    private void view1Radio_CheckedChanged(object sender, EventArgs e) {
      // Returns while a defaults routine is filling controls, because setting Checked in code
      // raises this event too.
      if (m_defaults_is_running) {
        return;
      }

      // View mode 1 is the plain view. VIEW lives in _gridData, not in the grid object. CHG marks
      // the dialog data as modified, and listOutBtn_Click and outlOutBtn_Click later use it to
      // decide between showing output in the dialog and closing.
      _gridData.att_set("VIEW", 1);
      _gridData.att_set("CHG", true);

    }
    //------------------------------------------------------------------
    /// <summary> Darstellung Volumenkoerper
    /// </summary>
    private void view3Radio_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Mode 3 is the solid view. defaults0 reads VIEW back and checks view1Radio only for 1 and
      // view3Radio only for 3, so any other value leaves both unchecked.
      _gridData.att_set("VIEW", 3);
      _gridData.att_set("CHG", true);

    }


    /// <summary> Ausgabe Liste
    /// </summary>
    private void isListChk_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Stored only in _gridData. defaults0 forces this box checked and disabled when the source
      // object already has a list.
      _gridData.att_set("LIST", isListChk.Checked);
    }
    //------------------------------------------------------------------
    /// <summary> Ausgabe Konturen
    /// </summary>
    private void isOutlChk_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Same pattern for outline output. outlOutBtn_Click can also set OUTL and check this box.
      _gridData.att_set("OUTL", isOutlChk.Checked);
    }

    #region Tabs
    //------------------------------------------------------------------
    /// <summary> Mode Tabs
    /// </summary>
    private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Writes the new mode into _gridData, not into the *GRID* MODE configuration entry that
      // DlgInit reads, then refreshes the shared controls and the selected tab.
      if (TabCtrl.SelectedTab == mainTab) {
        _gridData.att_set("MODE", "MAIN");
        defaults0();
        mainDefaults();

      } else if (TabCtrl.SelectedTab == outputTab) {
        _gridData.att_set("MODE", "OUTPUT");
        defaults0();
        outputDefaults();

      } else if (TabCtrl.SelectedTab == presetTab) {
        _gridData.att_set("MODE", "PRESET");
        defaults0();
        presetDefaults();

      } else if (TabCtrl.SelectedTab == adminTab) {
        _gridData.att_set("MODE", "ADMIN");
        defaults0();
        adminDefaults();

      }
    }

    #endregion

    /// <summary> gemeinsame Defaults fuer alle Dialogtabs
    /// </summary>
    private void defaults0() {
      // Refills the controls shared by all tabs: the list and outline boxes, the object caption,
      // the view radios and the large grid preview. It sets the defaults flag for its own run and
      // clears it at the end. mainDefaults and adminDefaults call it as their last step, so the
      // flag is already false when it returns to them.
      m_defaults_is_running = true;

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      // editObj fills mdl with the grid being edited. If it returns false, dta stays null and
      // gdx_image_grid below receives null.
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Darstellung Ansicht oder Volumenkoerper
      int renderMode = 0;
      // renderMode stays 0 if VIEW was never set, which leaves both view radios unchecked.
      _gridData.att_get("VIEW", ref renderMode);

      Ename src = new Ename();
      // ORIG in _gridData names a source object. When it is set, the source is opened as a TABLE
      // to see whether it already has a list.
      _gridData.att_get("ORIG", ref src);

      DtaFilePointer dtaSrc = null;
      if (!Ename.isNullOrEmpty(src)) {
        dtaSrc = DtaFilePointer.open(DtaType.TABLE, DtaFilePointer.kReadWrite, src);
      }

      // Liste ermitteln. Wenn Originalobj. ist diese vorhanden, List kann nur direkt ausgegeben werden
      // wird gesperrt, wenn das OrigObj schon eine Liste hat
      bool rc_list0 = false;

      if (dtaSrc != null) {
        // True only when the source exists and its LIST entry is non-null.
        rc_list0 = dtaSrc.get("LIST") != null;
      }

      // A source with a list forces list output on and locks the box. Otherwise the box shows the
      // LIST flag from _gridData and stays editable. For example, ORIG set and a LIST entry
      // present gives checked and disabled. ORIG empty gives whatever LIST holds, and unchecked if
      // LIST was never set.
      if (!Ename.isNullOrEmpty(src) && rc_list0 != false) {
        // Haupt-Dlg
        isListChk.Checked = true;
        isListChk.Enabled = false;

      } else {
        // Dlg Liste=nil
        bool isList = false;
        _gridData.att_get("LIST", ref isList);

        isListChk.Checked = isList;
        isListChk.Enabled = true;
      }

      DtaFilePointer.close(ref dtaSrc);

      // Kontur
      bool isOutl = false;
      _gridData.att_get("OUTL", ref isOutl);

      isOutlChk.Checked = isOutl;

      // Objektbezeichnung
      objLabelLbl.Text = Main.lobjLabel(mdl, "-1");

      // Radiobuttons
      view1Radio.Checked = (renderMode == 1);
      view3Radio.Checked = (renderMode == 3);

      DataItem img_cfg = new DataItem();
      // COORD is 1 for the grid preview. The panel preview in mainDefaults uses COORD 0.
      img_cfg.set("COORD", 1);

      int hatch = 0;
      // HATCH is copied into the image settings only when _gridData holds it, so the preview's own
      // default applies until a hatch box has been used.
      if (_gridData.att_get("HATCH", ref hatch)) {
        img_cfg.set("HATCH", hatch);
      }

      // A pointer of type GV is opened without an object name, loaded with the image settings,
      // passed to the image generator, and closed after drawing.
      DtaFilePointer gv = DtaFilePointer.open(DtaType.GV, DtaFilePointer.kReadWrite);
      gv.set(null, img_cfg);

      imgDp.gdx().clear();
      // The old display list is cleared first so repeated refreshes do not stack images.
      // zoomExtents then fits the new drawing into the control.
      imgDp.gdx().AddDisplayList(Main.gdx_image_grid(dta, gv));
      imgDp.zoomExtents();

      DtaFilePointer.close(ref gv);

      // Objekt geschlossen
      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }

      // Quelle geschlossen
      if (dtaSrc != null) {
        DtaFilePointer.close(ref dtaSrc);
      }

      // Cleared last, after every control value is set, so later user edits reach the handlers
      // again.
      m_defaults_is_running = false;
    }
    //------------------------------------------------------------------
    private void xTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Width box. This handler shows the cycle shared by the numeric boxes of the main tab: read
      // the stored value, read the box, write the box back, and store and refresh only on a
      // change.
      if (m_defaults_is_running) {
        return;
      }

      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // val holds the stored GRID X. wkVal starts as a copy, so if getVal leaves it untouched the
      // comparison below finds no change.
      double val = 0;
      dta.get(new object[] { "GRID", "X" }, ref val);
      double wkVal = val;

      // setVal writes the value back into the box, so the text shows the value as the box formats
      // it and not as it was typed.
      xTb.getVal(ref wkVal);
      xTb.setVal(wkVal);

      // Exact double comparison. Retyping 1200 over a stored 1200 writes nothing and skips the
      // refresh. Typing 1250 stores the new value and triggers mainDefaults.
      if (wkVal != val) {
        dta.set(new object[] { "GRID", "X" }, wkVal);

        // mainDefaults reloads every main tab value, recounts plates and areas, and redraws the
        // large preview through defaults0.
        mainDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void yTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Height box. Same read, normalize, compare and write cycle as the width box, on GRID Y.
      if (m_defaults_is_running) {
        return;
      }

      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      double val = 0;
      dta.get(new object[] { "GRID", "Y" }, ref val);
      double wkVal = val;

      yTb.getVal(ref wkVal);
      yTb.setVal(wkVal);

      if (wkVal != val) {
        dta.set(new object[] { "GRID", "Y" }, wkVal);

        mainDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void dxTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Horizontal spacing, stored as GRID DX. A change is followed by a full main tab refresh,
      // including plate counts and areas.
      if (m_defaults_is_running) {
        return;
      }

      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      double val = 0;
      dta.get(new object[] { "GRID", "DX" }, ref val);
      double wkVal = val;

      dxTb.getVal(ref wkVal);
      dxTb.setVal(wkVal);

      if (wkVal != val) {
        dta.set(new object[] { "GRID", "DX" }, wkVal);

        mainDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void dyTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Vertical spacing, stored as GRID DY, with the same change test and refresh as the other
      // numeric boxes.
      if (m_defaults_is_running) {
        return;
      }

      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      double val = 0;
      dta.get(new object[] { "GRID", "DY" }, ref val);
      double wkVal = val;

      dyTb.getVal(ref wkVal);
      dyTb.setVal(wkVal);

      if (wkVal != val) {
        dta.set(new object[] { "GRID", "DY" }, wkVal);

        mainDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void offsetTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Outer margin, stored as GRID OFFSET. An unchanged value leaves the object and the display
      // untouched.
      if (m_defaults_is_running) {
        return;
      }

      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      double val = 0;
      dta.get(new object[] { "GRID", "OFFSET" }, ref val);
      double wkVal = val;

      offsetTb.getVal(ref wkVal);
      offsetTb.setVal(wkVal);

      if (wkVal != val) {
        dta.set(new object[] { "GRID", "OFFSET" }, wkVal);

        mainDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void wTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Grid angle. The box has the angle edit type from DlgInit, and whatever getVal returns is
      // stored unchanged as GRID W.
      if (m_defaults_is_running) {
        return;
      }

      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      double val = 0;
      dta.get(new object[] { "GRID", "W" }, ref val);
      double wkVal = val;

      wTb.getVal(ref wkVal);
      wTb.setVal(wkVal);

      if (wkVal != val) {
        dta.set(new object[] { "GRID", "W" }, wkVal);

        mainDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void displaceTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Row displacement, stored as GRID DISPLACE. It shares the float mask with the spacing
      // boxes.
      if (m_defaults_is_running) {
        return;
      }

      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      double val = 0;
      dta.get(new object[] { "GRID", "DISPLACE" }, ref val);
      double wkVal = val;

      displaceTb.getVal(ref wkVal);
      displaceTb.setVal(wkVal);

      if (wkVal != val) {
        dta.set(new object[] { "GRID", "DISPLACE" }, wkVal);

        mainDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void movxTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Base point X, stored as GRID MOVX. mainDefaults reads it back and writes the same value
      // again before recalculating.
      if (m_defaults_is_running) {
        return;
      }

      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      double val = 0;
      dta.get(new object[] { "GRID", "MOVX" }, ref val);
      double wkVal = val;

      movxTb.getVal(ref wkVal);
      movxTb.setVal(wkVal);

      if (wkVal != val) {
        dta.set(new object[] { "GRID", "MOVX" }, wkVal);

        mainDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void movyTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Base point Y, stored as GRID MOVY, with the same handling as base point X.
      if (m_defaults_is_running) {
        return;
      }

      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      double val = 0;
      dta.get(new object[] { "GRID", "MOVY" }, ref val);
      double wkVal = val;

      movyTb.getVal(ref wkVal);
      movyTb.setVal(wkVal);

      if (wkVal != val) {
        dta.set(new object[] { "GRID", "MOVY" }, wkVal);

        mainDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }

    //------------------------------------------------------------------
    private void isPanelRadio_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // CheckedChanged also fires when the radio is cleared, so the pick runs only for the radio
      // that became checked.
      if (isPanelRadio.Checked) {
        // Pick Panel
        Ename panel = LspDlg.ObjSelect("PANEL", null, this.Handle.ToInt64());

        // An empty pick result leaves the grid's panel and material as they were.
        if (!Ename.isNullOrEmpty(panel)) {
          // Panel geholt
          DtaFilePointer dta2 = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, panel);

          string wkMat = "";
          // The material is taken from the first SN entry of the picked panel. It is stored
          // together with the panel name, so in fill mode the grid material follows the picked
          // panel.
          dta2.get(new object[] { "SN", 0, "MAT" }, ref wkMat);

          dta.set(new object[] { "GRID", "PANEL" }, panel);
          dta.set(new object[] { "GRID", "MAT" }, wkMat);

          // Main.gridPanelGen runs after the new PANEL and MAT are stored and before the tab is
          // refreshed.
          Main.gridPanelGen();

          mainDefaults();

          DtaFilePointer.close(ref dta2);
        }
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void isPlateRadio_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }


      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Switching to plate mode needs no pick: gridPanel0 supplies the next existing object key.
      if (isPlateRadio.Checked) {
        // naechsten vorhandenen Objektschluessel holen
        Ename panel = new Ename();
        DtaFilePointer dta2 = null;

        // If gridPanel0 returns false, panel stays a new empty name and nothing is opened, so
        // wkMat stays an empty string.
        if (Main.gridPanel0(ref panel)) {
          dta2 = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, panel);
        }

        string wkMat = "";
        if (dta2 != null) {
          dta2.get(new object[] { "SN", 0, "MAT" }, ref wkMat);
        }

        // Both keys are written even in that empty case, before gridPanelGen and the refresh.
        dta.set(new object[] { "GRID", "PANEL" }, panel);
        dta.set(new object[] { "GRID", "MAT" }, wkMat);

        Main.gridPanelGen();

        mainDefaults();

        if (dta2 != null) {
          DtaFilePointer.close(ref dta2);
        }
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void matTreeBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }


      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      string wkMat = "";
      // The current material is both the start value for the tree dialog and the baseline for
      // detecting a change.
      dta.get(new object[] { "GRID", "MAT" }, ref wkMat);
      DlgEnvMatTree mat_dial = new DlgEnvMatTree();

      // The tree is restricted by a one-entry filter of SYSTEM and gets its own help file, found
      // with helpFind, and a fixed topic.
      mat_dial.filter = new string[] { "SYSTEM" };
      mat_dial.bFull = false;
      mat_dial.bAll = true;

      string helpFile = "";
      Dlg.helpFind("~", ref helpFile);
      mat_dial.helpFile = helpFile;
      mat_dial.helpTopic = "~_mat_select";

      string clicked = wkMat;
      // The choice counts only when the dialog returns 1 and the material differs. Confirming the
      // same material writes nothing.
      if (Dlg.MatTree(mat_dial, ref clicked) == 1 && clicked != wkMat) {
        dta.lobjSet(new object[] { "GRID", "MAT" }, clicked);

        // Stored with lobjSet rather than set. init is then called on the shared attribute manager
        // before the main tab refresh.
        _gridData.init();

        mainDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void dTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Panel
      Ename panel = new Ename();
      // Thickness belongs to the panel object named in GRID PANEL, not to the grid itself.
      dta.get(new object[] { "GRID", "PANEL" }, ref panel);

      DtaFilePointer dtaP = null;
      if (!Ename.isNullOrEmpty(panel)) {
        dtaP = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, panel);
      }

      double val = 0;
      if (dtaP != null) {
        // With no panel named, val stays 0.
        dtaP.get("D", ref val);
      }

      double wkVal = val;
      dTb.getVal(ref wkVal);
      dTb.setVal(wkVal);

      // A change is written to three places in the panel, D, SN 0 D and SN 0 GEN D, so the copies
      // agree before gridPanelGen and the refresh. mainDefaults enables this box only in plate
      // mode.
      if (wkVal != val) {
        dtaP.set("D", wkVal);
        dtaP.set(new object[] { "SN", 0, "D" }, wkVal);
        dtaP.set(new object[] { "SN", 0, "GEN", "D" }, wkVal);

        Main.gridPanelGen();

        mainDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
      if (dtaP != null) {
        DtaFilePointer.close(ref dtaP);
      }
    }
    //------------------------------------------------------------------
    // Platte Previewbild
    private void imgPanelDp_Click(object sender, EventArgs e) {
      // Clicking the fill preview repeats the panel pick of isPanelRadio without testing a radio.
      // mainDefaults enables the preview only in fill mode.
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Pick Panel
      Ename panel = LspDlg.ObjSelect("PANEL", null, this.Handle.ToInt64());

      if (!Ename.isNullOrEmpty(panel)) {
        // Panel geholt
        DtaFilePointer dta2 = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, panel);

        string wkMat = "";
        dta2.get(new object[] { "SN", 0, "MAT" }, ref wkMat);

        dta.set(new object[] { "GRID", "PANEL" }, panel);
        dta.set(new object[] { "GRID", "MAT" }, wkMat);

        Main.gridPanelGen();

        mainDefaults();

        DtaFilePointer.close(ref dta2);
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }

    #region Dlg MAIN
    /// <summary> Defaults-Funktion fuer MAIN-Tab
    /// </summary>
    private void mainDefaults() {
      // Refills the main tab from the grid object: the eight numeric boxes, plate or fill mode
      // with panel preview and thickness, the material, and the result labels with plate counts
      // and areas. It ends by calling defaults0, so the shared controls and the large preview
      // follow the new values.
      m_defaults_is_running = true;

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Objekt/General
      DataItem gen = dta.get(new object[] { "GRID", "GEN" });

      // Name
      string pname = "";
      dta.get(new object[] { "", "NAME" }, ref pname);

      // Bestellung
      string norder = "";
      dta.get(new object[] { "", "ORDER" }, ref norder);

      // Bezeichnung
      string blabel = "";
      dta.get(new object[] { "", "LABEL" }, ref blabel);

      // Country
      string ccountry = "";
      _gridData.att_get("COUNTRY", ref ccountry);

      // Material
      string sMat = "";
      dta.get(new object[] { "GRID", "MAT" }, ref sMat);

      // Schraffur
      int hatch = 0;
      gen.get("HATCH", ref hatch);

      // aktuelle Cadeinheit holen
      lUnit acadUnit = lUnit.MM;
      // The drawing unit decides below whether areas are shown in square feet or square metres.
      acadUnit = Main.acadUnitGet();

      // Versetzung holen
      double moveX = 0;
      dta.get(new object[] { "GRID", "MOVX" }, ref moveX);

      double moveY = 0;
      dta.get(new object[] { "GRID", "MOVY" }, ref moveY);

      // Plattenobjekt
      Ename panel = new Ename();
      // The panel is opened only when GRID PANEL names one. Thickness and the preview are read
      // through dtaP.
      dta.get(new object[] { "GRID", "PANEL" }, ref panel);

      DtaFilePointer dtaP = null;
      if (!Ename.isNullOrEmpty(panel)) {
        dtaP = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, panel);
      }

      string[] cpath = new string[] { };
      // The mode is taken from the panel's dictionary path. A path containing GRID_PANEL means
      // plate mode, and any other path means fill mode.
      Main.objDictPath(panel, ref cpath);
      bool isPlate = CplArray.Contains<string>(cpath, "GRID_PANEL");


      // Versetzung, damit die nachfolgenden generateGridPlate OK sind.
      dta.set(new object[] { "GRID", "MOVX" }, moveX);
      dta.set(new object[] { "GRID", "MOVY" }, moveY);

      // Setzen der Werte
      // X
      double valx = 0;
      dta.get(new object[] { "GRID", "X" }, ref valx);
      xTb.setVal(valx);

      // Y
      double valy = 0;
      dta.get(new object[] { "GRID", "Y" }, ref valy);
      yTb.setVal(valy);

      //Raster Abstand horizontal
      double valdx = 0;
      dta.get(new object[] { "GRID", "DX" }, ref valdx);
      dxTb.setVal(valdx);

      //Raster Abstand vertikal
      double valdy = 0;
      dta.get(new object[] { "GRID", "DY" }, ref valdy);
      dyTb.setVal(valdy);

      //Rand-Abstand
      double valOffset = 0;
      dta.get(new object[] { "GRID", "OFFSET" }, ref valOffset);
      offsetTb.setVal(valOffset);

      //Raster Winkel
      double valW = 0;
      dta.get(new object[] { "GRID", "W" }, ref valW);
      wTb.setVal(valW);

      //Raster Versatz
      double valDisplace = 0;
      dta.get(new object[] { "GRID", "DISPLACE" }, ref valDisplace);
      displaceTb.setVal(valDisplace);

      // The base point boxes show the values read at the start of this method.
      movxTb.setVal(moveX);
      movyTb.setVal(moveY);

      // Platte oder Füllung
      if (isPlate) {
        // Platte vorhanden
        isPlateRadio.Checked = true;

        // Bild der Platte
        imgPanelDp.Visible = false;

        // Name der Platte
        panelLabelLbl.Text = "";

        // Dicke
        double d = 0;
        // Plate mode: thickness is shown from the panel and is editable, the material button is
        // enabled, and the panel preview is hidden, disabled and left without a caption.
        if (dtaP != null) {
          dtaP.get("D", ref d);
          dTb.setVal(d);
        }

        dTb.Enabled = true;
        matTreeBtn.Enabled = true;
        imgPanelDp.Enabled = false;
      } else {
        // Füllung
        isPanelRadio.Checked = true;

        // Fill mode: the panel preview is drawn and made visible only when a panel is named.
        // Otherwise it keeps its previous visibility and image.
        if (!Ename.isNullOrEmpty(panel)) {
          // Image der Platte
          DataItem img_cfg = new DataItem();
          // COORD is 0 for the small panel image, unlike the grid preview.
          img_cfg.set("COORD", 0);

          DtaFilePointer gv = DtaFilePointer.open(DtaType.GV, DtaFilePointer.kReadWrite);
          gv.set(null, img_cfg);

          imgPanelDp.Visible = true;
          imgPanelDp.gdx().clear();
          imgPanelDp.gdx().AddDisplayList(Main.gdx_image_panel(dtaP, gv));
          imgPanelDp.zoomExtents();

          DtaFilePointer.close(ref gv);
        }

        // Preview der Platte mit Name des Plattenobjektschlüssel

        if (dtaP != null) {
          // The preview caption is the panel's object label, built with the same "-1" argument
          // that defaults0 uses for the object caption.
          panelLabelLbl.Text = Main.lobjLabel(dtaP.get(null), "-1");
        }

        // Dicke
        double d = 0;
        if (dtaP != null) {
          dtaP.get("D", ref d);
          dTb.setVal(d);
        }

        // In fill mode thickness and material come from the picked panel, so both controls are
        // disabled and the preview is the way to change the panel.
        dTb.Enabled = false;
        matTreeBtn.Enabled = false;
        imgPanelDp.Enabled = true;
      }

      // Material
      matLbl.Text = (string)(sMat == "SYSTEM" ? "" : Main.matBez(sMat));

      // Plattenmetrik anzeigen
      double[] val = Main.gridCalc(dta);

      //Quadratmeter aller toplevel Platten

      double m1a = 0;
      // The first value from gridCalc is scaled by the square of the length factor from drawing
      // units to feet for imperial units, or to metres otherwise. For example, if acad_unit_cv
      // turns 1 mm into 0.001 m, then val[0] = 3,000,000 gives 0.001² × 3,000,000 = 3. A null or
      // empty array leaves the area at 0.
      if (CplArray.Contains<lUnit>(new lUnit[] { lUnit.INCH, lUnit.FT, lUnit.FT_INCH }, acadUnit)) {
        double facA = 1;

        Main.acad_unit_cv(ref facA, acadUnit, lUnit.FT);

        if (val != null && val.Length > 0) {
          m1a = facA * facA * val[0];
        }
      } else {
        double facA = 1;

        Main.acad_unit_cv(ref facA, acadUnit, lUnit.M);

        if (val != null && val.Length > 0) {
          m1a = facA * facA * val[0];
        }
      }

      // Quadratmeter aller toplevel Platten/Innen

      double m2a = 0;
      // Same conversion for the second value, guarded by Length > 1, so an array with one entry
      // leaves m2a at 0.
      if (CplArray.Contains<lUnit>(new lUnit[] { lUnit.INCH, lUnit.FT, lUnit.FT_INCH }, acadUnit)) {
        double fac = 1;

        Main.acad_unit_cv(ref fac, acadUnit, lUnit.FT);

        if (val != null && val.Length > 1) {
          m2a = fac * fac * val[1];
        }
      } else {
        double fac = 1;

        Main.acad_unit_cv(ref fac, acadUnit, lUnit.M);

        if (val != null && val.Length > 1) {
          m2a = fac * fac * val[1];
        }
      }

      // Plate counts are not taken from gridCalc's array. They are the number of keys under
      // *GRID_CALC* FULL and CUT in the configuration, and a missing branch counts as 0.
      DataItem prefix = Main.cfgGet(new object[] { "*GRID_CALC*", "FULL" });

      object[] keylist = new object[] { };

      if (prefix != null) {
        prefix.getKeyList(ref keylist);
      }

      int nFull = keylist.Length;

      prefix = Main.cfgGet(new object[] { "*GRID_CALC*", "CUT" });

      keylist = new object[] { };
      if (prefix != null) {
        prefix.getKeyList(ref keylist);
      }

      int nCut = keylist.Length;


      // Anzahl Platten
      msg1Lbl.Text = nFull.ToString() + " " + Main.msgGet("ATH_DRAW_001", "Platte voll");
      msg2Lbl.Text = nCut.ToString() + " " + Main.msgGet("ATH_DRAW_002", "Platte(n) geschnitten");

      // Flaeche
      string ergStr = "";
      string zahlStr = "";

      // Both areas are formatted as decimals with 3 places and joined as "a unit / b unit".
      // Imperial units use "ft2", and the others use m² from msgGet with an empty key, for example
      // "3.000 m² / 2.400 m²".
      Main.cplRtoS(ref zahlStr, m1a, lFormat.DECIMAL, 3);
      if (CplArray.Contains<lUnit>(new lUnit[] { lUnit.INCH, lUnit.FT, lUnit.FT_INCH }, acadUnit)) {
        ergStr = zahlStr + " ft2";
      } else {
        ergStr = zahlStr + " " + Main.msgGet("", "m²");
      }
      ergStr += " " + "/" + " ";
      zahlStr = "";
      Main.cplRtoS(ref zahlStr, m2a, lFormat.DECIMAL, 3);
      if (CplArray.Contains<lUnit>(new lUnit[] { lUnit.INCH, lUnit.FT, lUnit.FT_INCH }, acadUnit)) {
        ergStr = ergStr + zahlStr + " "; ergStr = ergStr + "ft2";
      } else {
        ergStr = ergStr + zahlStr + " "; ergStr = ergStr + Main.msgGet("", "m²");
      }

      msg3Lbl.Text = ergStr;

      // Dialog-Vorgaben
      defaults0();

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
      if (dtaP != null) {
        DtaFilePointer.close(ref dtaP);
      }

      // defaults0 has already cleared the flag. It is cleared again here after dta and dtaP are
      // closed.
      m_defaults_is_running = false;
    }




    #endregion
    #region Dlg OUTPUT

    /// <summary> Defaults-Funktion fuer OUTPUT-Tab
    /// </summary>
    private void outputDefaults() {
      // Refills the output tab: the grid header, dimension and tag boxes, the list targets, the
      // outline arrangement, the outline dimension and label boxes, and whether the list output
      // button is enabled. Unlike mainDefaults it does not call defaults0.
      m_defaults_is_running = true;

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // HeaderIsTxt Ausgabe Box
      bool isHeaderIsTxt = false;
      // IS_TXT drives the plate labelling box isTagChk, and IS_HEADER drives the plain labelling
      // box isHeaderChk.
      dta.get(new object[] { "GRID", "IS_TXT" }, ref isHeaderIsTxt);

      bool isRestDim = false;
      dta.get(new object[] { "GRID", "IS_DIM" }, ref isRestDim);

      bool isHaeder = false;
      dta.get(new object[] { "GRID", "IS_HEADER" }, ref isHaeder);

      // Target
      string[] lstTarget = new string[] { };
      // The targets hold "TABLE" for drawing output and "CLB" for the clipboard, the entries that
      // tableChk and clbChk add and remove.
      dta.get(new object[] { "LIST", "TARGET" }, ref lstTarget);

      // Source Objekt geholt
      Ename src = new Ename();
      // If the source object has a LIST, TABLE is added to the local copy of the targets for
      // display only. It is not written back here.
      _gridData.att_get("ORIG", ref src);

      Ename list = new Ename();
      DtaFilePointer dtaSrc = null;
      if (!Ename.isNullOrEmpty(src)) {
        dtaSrc = DtaFilePointer.open(DtaType.TABLE, DtaFilePointer.kReadWrite, src);
        dtaSrc.get("LIST", ref list);

        DtaFilePointer.close(ref dtaSrc);
      }

      if (!Ename.isNullOrEmpty(list)) {
        lstTarget = cpl.lst_cons_uniq("TABLE", lstTarget);
      }

      // Anordnung
      string wkStr = "";
      // The arrangement is one of SINGLE, HOR, VER and RECT. Any other value, including empty,
      // leaves all four radios unchecked.
      dta.get(new object[] { "OUTL", "INS" }, ref wkStr);

      // Bemassung Boundary
      bool isDim = false;
      dta.get(new object[] { "OUTL", "IS_DIM" }, ref isDim);

      // Text Bounadry
      bool isTxt = false;
      dta.get(new object[] { "OUTL", "IS_TXT" }, ref isTxt);

      bool isFill = false;
      _gridData.att_get("CHG", ref isFill);

      isTagChk.Checked = isHeaderIsTxt;
      isRstDimChk.Checked = isRestDim;
      isHeaderChk.Checked = isHaeder;

      tableChk.Checked =
        CplArray.Contains<string>(lstTarget, "TABLE");

      // Drawing output cannot be toggled while the source has a list.
      tableChk.Enabled = Ename.isNullOrEmpty(list);

      clbChk.Checked =
        CplArray.Contains<string>(lstTarget, "CLB");

      singleRadio.Checked = (bool)(wkStr == "SINGLE");
      horRadio.Checked = (bool)(wkStr == "HOR");
      verRadio.Checked = (bool)(wkStr == "VER");
      rectRadio.Checked = (bool)(wkStr == "RECT");

      isDimChk.Checked = isDim;
      isLabelChk.Checked = isTxt;

      // Button für LlsOutlTable ist aktiv wenn
      // Beim Lls-Aufruf wird Tablet-Outline geändert aber noch nicht nach Zeichnung ausgegeben,
      // oder nachträglich aufgerufen.
      if (!Ename.isNullOrEmpty(list) && !CplArray.Contains<string>(lstTarget, "CLB")) {
        // The list button is disabled when the source has a list but the clipboard is not a
        // target, or when there are no targets. Examples: no source list with {TABLE} gives
        // enabled. {} gives disabled. Source list with {TABLE} gives disabled. Source list with
        // {TABLE, CLB} gives enabled.
        listOutBtn.Enabled = false;
      } else {
        if (lstTarget.Length == 0) {
          listOutBtn.Enabled = false;
        } else {
          listOutBtn.Enabled = true;
        }
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
      m_defaults_is_running = false;
    }
    //------------------------------------------------------------------
    private void hatchVChk_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // gesetzte Schraffurvariante
      int hatch = 0;
      // HATCH in _gridData is a bit set: bit 1 goes with the full box ("Voll") and bit 2 with the
      // cut box ("Geschnitten").
      _gridData.att_get("HATCH", ref hatch);

      // hatch_v
      if (hatchVChk.Checked) {
        hatch |= 1;

      } else {
        // Clears bit 1 by subtraction only when it is set, so 3 becomes 2 and 2 stays 2. Checking
        // the box ORs the bit in, so 2 becomes 3.
        hatch = ((1 & hatch) == 1) ? hatch - 1 : hatch;

      }

      _gridData.att_set("HATCH", hatch);

      // Eingabe loeschen und Dialog-Vorgaben ausfuehren
      defaults0();
      // defaults0 redraws the large preview with the new HATCH, and presetDefaults reads both
      // boxes back from it.
      presetDefaults();
    }
    //------------------------------------------------------------------
    private void hatchCChk_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // gesetzte Schraffurvariante
      int hatch = 0;
      _gridData.att_get("HATCH", ref hatch);

      // hatch_c
      if (hatchCChk.Checked) {
        // Same handling for bit 2: checking turns 1 into 3, and clearing turns 3 into 1 and leaves
        // 1 unchanged.
        hatch |= 2;

      } else {
        hatch = ((2 & hatch) == 2) ? hatch - 2 : hatch;

      }

      _gridData.att_set("HATCH", hatch);

      // Eingabe loeschen und Dialog-Vorgaben ausfuehren
      defaults0();
      presetDefaults();
    }
    //------------------------------------------------------------------
    private void orientChk_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Written straight into POS ORIENT of the object. No refresh follows.
      dta.set(new object[] { "POS", "ORIENT" }, orientChk.Checked);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void idRectTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // The trimmed text is put back into the box and stored under LIST ID_RECT, even when it is
      // empty.
      string wkStr = (idRectTb.Text).Trim();
      idRectTb.Text = wkStr;

      dta.set(new object[] { "LIST", "ID_RECT" }, wkStr);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void idSlantTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Same trim and store for LIST ID_SLANT. presetDefaults starts this value at "/" before
      // reading the key.
      string wkStr = (idSlantTb.Text).Trim();
      idSlantTb.Text = wkStr;

      dta.set(new object[] { "LIST", "ID_SLANT" }, wkStr);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void idArcTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Trim and store for LIST ID_ARC. presetDefaults starts this value at "(".
      string wkStr = (idArcTb.Text).Trim();
      idArcTb.Text = wkStr;

      dta.set(new object[] { "LIST", "ID_ARC" }, wkStr);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void idNotchTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Trim and store for LIST ID_NOTCH. presetDefaults starts this value at "<".
      string wkStr = (idNotchTb.Text).Trim();
      idNotchTb.Text = wkStr;

      dta.set(new object[] { "LIST", "ID_NOTCH" }, wkStr);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void rstTxtgenBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }


      // Textvarianten holen
      DataItem objectGen = Main.gridRstGen();
      // Opens the label variant dialog for the grid text, with gridRstGen as the seed and GRID as
      // the environment type.
      AthDlgEnv atEnv = new AthDlgEnv();
      atEnv.typ = "GRID";
      int iRc = 0;
      iRc = MfcDlg.Label(atEnv, objectGen);

      // On a return of 1, each of the nine text generation keys is copied from the configuration
      // branch *ATH_OBJ_TXT* GEN into the object's root "" branch, so the object takes the values
      // found there after the dialog.
      if (iRc == 1) {
        string[] gen_subs = new string[] { "TXTGEN", "TXTSEQU", "TXTLINE", "PREFIX", "SUFFIX", "XTXT3", "XTXT4", "XTXT5", "XTXT6" };

        string key;
        foreach (string attrectName in gen_subs) {
          key = attrectName;

          dta.set(new object[] { "", key }, Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", key }));
        }

        // objPresetSync then aligns the object's root data with *ATH_OBJ_PROP*. The plate and
        // outline variants call gridPanelGen at this point instead.
        Main.objPresetSync(dta.get(""), Main.cfgGet("*ATH_OBJ_PROP*"));

        // presetDefaults redraws the three format previews with the new variants.
        presetDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }

    //------------------------------------------------------------------
    // PreviewBild rstFormatBtn
    private void rstformatDp_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }



      // Textvarianten holen
      DataItem objectGen = Main.gridRstGen();

      string[] text = new string[] { };
      // The current text lines are generated from the grid variants and set as TXT on the stored
      // GRID HEADER, or on a new item when none is stored.
      Main.objTxtGen(ref text, objectGen);
      DataItem header = dta.get(new object[] { "GRID", "HEADER" });
      if (header == null) {
        header = new DataItem();
      }
      header.set("TXT", text);

      // The whole *LDR* configuration is kept in prefix so it can be put back if the leader dialog
      // is not accepted.
      DataItem prefix = Main.cfgGet("*LDR*");

      DataItem subtypes = Main.ldrSubtypes();

      string sSource = "";
      // ldrSubtypes gives, under LDR SOURCE, the configuration key the leader dialog works on. The
      // header is placed there, and APPL, SUBTYPE and RELEASE are set before the call.
      subtypes.get(new object[] { "LDR", "SOURCE" }, ref sSource);

      Main.cfgSet(sSource, header);
      Main.cfgSet(new object[] { "*LDR*", "APPL" }, "ATH");
      Main.cfgSet(new object[] { "*LDR*", "SUBTYPE" }, "LDR");
      Main.cfgSet(new object[] { "*LDR*", "RELEASE" }, new int[] { 2, 3 });

      bool rc = LspDlg.Ldr(true, this.Handle.ToInt64());

      // Accepted: the edited data is read back from the same key and stored as GRID HEADER. Not
      // accepted: only in this handler is *LDR* restored from the saved copy.
      if (rc) {
        dta.set(new object[] { "GRID", "HEADER" }, Main.cfgGet(sSource));

        presetDefaults();
      } else {
        Main.cfgSet("*LDR*", prefix);
      }


      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }

    //------------------------------------------------------------------
    private void plateTxtgenBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }


      // Textvarianten holen
      DataItem objectGen = Main.gridPlateGen();
      AthDlgEnv atEnv = new AthDlgEnv();
      atEnv.typ = "GRID";
      int iRc = 0;
      // Plate variant dialog seeded from gridPlateGen. On 1 the nine keys go into the object's
      // GRID branch, and gridPanelGen runs before the preset previews are refreshed.
      iRc = MfcDlg.Label(atEnv, objectGen);

      if (iRc == 1) {
        string[] gen_subs = new string[] { "TXTGEN", "TXTSEQU", "TXTLINE", "PREFIX", "SUFFIX", "XTXT3", "XTXT4", "XTXT5", "XTXT6" };
        string key;

        foreach (string attrectName in gen_subs) {
          key = attrectName;

          dta.set(new object[] { "GRID", key }, Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", key }));
        }

        Main.gridPanelGen();
        presetDefaults();
      }



      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------

    // PreviewBild plateFormatBtn
    private void plateFormatBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }


      // Textvarianten holen
      DataItem objectGen = Main.gridPlateGen();

      // Bezeichung im aktuell eingestellten Länderstandard
      string[] text = new string[] { };
      Main.objTxtGen(ref text, objectGen);
      // Same flow as the grid format preview, using GRID LDR in the object, subtype GRID and the
      // SOURCE key listed under GRID. *LDR* is not saved or restored here.
      DataItem header = dta.get(new object[] { "GRID", "LDR" });
      if (header == null) {
        header = new DataItem();
      }
      header.set("TXT", text);

      DataItem prefix = Main.cfgGet("*LDR*");

      DataItem subtypes = Main.ldrSubtypes();

      string sSource = "";
      subtypes.get(new object[] { "GRID", "SOURCE" }, ref sSource);

      Main.cfgSet(sSource, header);
      Main.cfgSet(new object[] { "*LDR*", "APPL" }, "ATH");
      Main.cfgSet(new object[] { "*LDR*", "SUBTYPE" }, "GRID");
      Main.cfgSet(new object[] { "*LDR*", "RELEASE" }, new int[] { 2, 3 });

      bool rc = LspDlg.Ldr(true, this.Handle.ToInt64());

      if (rc) {
        dta.set(new object[] { "GRID", "LDR" }, Main.cfgGet(sSource));

        presetDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void outlTxtgenBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Textvarianten holen
      DataItem objectGen = Main.gridOutlGen();
      AthDlgEnv atEnv = new AthDlgEnv();
      atEnv.typ = "GRID";
      int iRc = 0;
      iRc = MfcDlg.Label(atEnv, objectGen);

      if (iRc == 1) {
        string[] gen_subs = new string[] { "TXTGEN", "TXTSEQU", "TXTLINE", "PREFIX", "SUFFIX", "XTXT3", "XTXT4", "XTXT5", "XTXT6" };

        string key;
        foreach (string attrectName in gen_subs) {
          key = attrectName;

          // Outline variant: the nine keys go into the OUTL branch, then gridPanelGen and
          // presetDefaults run, as for plates.
          dta.set(new object[] { "OUTL", key }, Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", key }));
        }

        Main.gridPanelGen();
        presetDefaults();

      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void outlFormatBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }


      // Textvarianten holen
      DataItem objectGen = Main.gridOutlGen();

      // Bezeichung im aktuell eingestellten Länderstandard
      string[] text = new string[] { };
      Main.objTxtGen(ref text, objectGen);
      // The outline leader format is stored under OUTL LDR, and GRID_OUTL is used for both the
      // source key lookup and the subtype. *LDR* is not restored when the dialog is not accepted.
      DataItem header = dta.get(new object[] { "OUTL", "LDR" });
      if (header == null) {
        header = new DataItem();
      }
      header.set("TXT", text);

      DataItem subtypes = Main.ldrSubtypes();

      string sSource = "";
      subtypes.get(new object[] { "GRID_OUTL", "SOURCE" }, ref sSource);

      Main.cfgSet(sSource, header);
      Main.cfgSet(new object[] { "*LDR*", "APPL" }, "ATH");
      Main.cfgSet(new object[] { "*LDR*", "SUBTYPE" }, "GRID_OUTL");
      Main.cfgSet(new object[] { "*LDR*", "RELEASE" }, new int[] { 2, 3 });

      bool rc = LspDlg.Ldr(true, this.Handle.ToInt64());

      if (rc) {
        dta.set(new object[] { "OUTL", "LDR" }, Main.cfgGet(sSource));

        presetDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------

    #endregion
    #region Dlg PRESET

    /// <summary> Defaults-Funktion fuer PRESET-Tab
    /// </summary>
    private void presetDefaults() {
      // Refills the presets tab: the hatch boxes from _gridData, orientation and the four symbols
      // from the object, and the three format previews built from the current text variants and
      // the stored leader data.
      m_defaults_is_running = true;

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      int hatch = 0;
      _gridData.att_get("HATCH", ref hatch);

      bool orient = false;
      dta.get(new object[] { "POS", "ORIENT" }, ref orient);

      string idr = "";
      dta.get(new object[] { "LIST", "ID_RECT" }, ref idr);

      // The symbols start at "", "/", "<" and "(" before reading. These start values remain
      // whenever get leaves the reference unchanged.
      string ids = "/";
      dta.get(new object[] { "LIST", "ID_SLANT" }, ref ids);

      string idn = "<";
      dta.get(new object[] { "LIST", "ID_NOTCH" }, ref idn);

      string ida = "(";
      dta.get(new object[] { "LIST", "ID_ARC" }, ref ida);

      // Each box shows one bit of HATCH: 3 checks both boxes, and 2 checks only the cut box.
      hatchVChk.Checked = ((1 & hatch) == 1);
      hatchCChk.Checked = ((2 & hatch) == 2);

      orientChk.Checked = orient;

      idRectTb.Text = idr;
      idRectTb.Enabled = true;

      idSlantTb.Text = ids;
      idSlantTb.Enabled = true;

      idNotchTb.Text = idn;
      idNotchTb.Enabled = true;

      idArcTb.Text = ida;
      idArcTb.Enabled = true;


      // Raster Formatvorgabe


      // Textvarianten holen	
      DataItem objectGen = Main.gridRstGen();
      string[] text = new string[] { };
      Main.objTxtGen(ref text, objectGen);

      // The preview text is generated now, so the previews show the current variants even if the
      // stored header holds older TXT.
      DataItem header = dta.get(new object[] { "GRID", "HEADER" });
      if (header == null) {
        header = new DataItem();
      }

      header.set("TXT", text);

      rstformatDp.gdx().clear();
      BarWorkshopDlg.ldr_image(rstformatDp, header, new DataItem());

      rstformatDp.zoomExtents();

      // Plattenformat 
      objectGen = Main.gridPlateGen();
      text = new string[] { };
      Main.objTxtGen(ref text, objectGen);

      DataItem panel = dta.get(new object[] { "GRID", "LDR" });
      if (panel == null) {
        panel = new DataItem();
      }
      panel.set("TXT", text);

      plateFormatDp.gdx().clear();
      // The plate preview passes the same item as both data arguments, while the grid and outline
      // previews pass a new empty DataItem as the third.
      BarWorkshopDlg.ldr_image(plateFormatDp, panel, panel);

      plateFormatDp.zoomExtents();

      // Konturformat
      objectGen = Main.gridOutlGen();
      text = new string[] { };
      Main.objTxtGen(ref text, objectGen);

      DataItem outline = dta.get(new object[] { "OUTL", "LDR" });
      if (outline == null) {
        outline = new DataItem();
      }
      outline.set("TXT", text);

      outlFormatDp.gdx().clear();
      BarWorkshopDlg.ldr_image(outlFormatDp, outline, new DataItem());

      outlFormatDp.zoomExtents();

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
      m_defaults_is_running = false;
    }

    #endregion
    #region Dlg ADMIN

    /// <summary> gemeinsame Defaults fuer ADMIN-Tab
    /// </summary>
    private void adminDefaults() {
      // Refills the admin tab: the name, order number, label in the chosen country, production
      // system, object caption and country selection, plus the enabled state of the island and
      // delete buttons. It ends with defaults0.
      m_defaults_is_running = true;

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      DataItem gen = dta.get(new object[] { "GRID", "GEN" });

      // Name
      string pname = "";
      dta.get(new object[] { "", "NAME" }, ref pname);

      string norder = "";
      dta.get(new object[] { "", "ORDER" }, ref norder);

      string blabel = "";
      dta.get(new object[] { "", "LABEL" }, ref blabel);

      string ccountry = "";
      _gridData.att_get("COUNTRY", ref ccountry);

      nameLbl.setTxt(dta);

      // Compares object keys 3 and 4 of GRID GEN. When they differ, the order number is looked up
      // for key 4 and replaces ORDER from the object.
      string k3 = Main.objKey(gen, 3);
      string k4 = Main.objKey(gen, 4);
      if (k3 != k4) {
        Ath.objOrderGet(k4, ref norder);
      }

      orderLbl.Text = norder;
      // bezGet picks out of the stored label the text for the country held in _gridData.
      labelTb.Text = Main.bezGet(blabel, ccountry);
      prodsysLbl.setTxt(dta);
      objLabelLbl.Text = Main.objLabelHeader(dta.get(null));
      countryCb.selectCountry((string)ccountry);

      // Buttons
      // Reduzierung muss für Grids verfügberbar E2097321
      Vertex2Array regT = new Vertex2Array();
      // REG VLL is read as a Vertex2Array. The three island buttons other than add are enabled
      // only when it has more than one entry: a length of 1 disables them, and 2 enables them.
      dta.get(new object[] { "REG", "VLL" }, ref regT);
      isleSubstBtn.Enabled = isleRemBtn.Enabled = isleOutputBtn.Enabled = regT.len() > 1;

      Ename src = new Ename();
      _gridData.att_get("ORIG", ref src);
      // Deleting the grid is offered only when _gridData names a source object in ORIG.
      gridDelBtn.Enabled = !Ename.isNullOrEmpty(src);

      // defaults0 setzt die Buttons zurück
      defaults0();

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
      m_defaults_is_running = false;
    }
    //------------------------------------------------------------------
    protected override void Dispose(bool disposing) {
      // Disposes the designer components container when managed resources are released, then lets
      // the base form release the rest.
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    private void labelEditBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      string bez = "";
      dta.get(new object[] { "", "LABEL" }, ref bez);

      // Sprache
      string lang = "";
      _gridData.att_get("COUNTRY", ref lang);

      // Clicked edits the multilingual label for the current language. An empty result writes
      // nothing.
      bez = labelEditBtn.Clicked(bez, lang);
      if (bez.Length > 0) {
        labelTb.Text = Main.bezGet(bez, lang);

        dta.set(new object[] { "", "LABEL" }, bez);

        objLabelLbl.Text = Main.objLabelHeader(dta.get(null));

      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void labelTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      string bez = "";
      dta.get(new object[] { "", "LABEL" }, ref bez);

      // Sprache
      string lang = "";
      _gridData.att_get("COUNTRY", ref lang);

      // Validate merges the typed text into bez for the current language. The result is written
      // back even when unchanged, and the object caption is rebuilt.
      labelTb.Validate(ref bez, lang);
      dta.set(new object[] { "", "LABEL" }, bez);
      objLabelLbl.Text = Main.objLabelHeader(dta.get(null));

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void orderBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }


      DataItem obj = dta.get(new object[] { "GRID", "GEN" });

      // The order menu works on GRID GEN. Its result is stored and shown as returned, with no
      // comparison against the old value.
      string wkOrder = SolriNia.Ath.objOrderMenu(obj);

      dta.set(new object[] { "", "ORDER" }, wkOrder);

      orderLbl.Text = wkOrder;

      objLabelLbl.Text = Main.objLabelHeader(dta.get(""));

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void countryCb_SelectedIndexChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }


      string bkn1 = "";
      dta.get(new object[] { "", "LABEL" }, ref bkn1);

      // Takes the country code for the selected index and shows the stored label in that language.
      // Only COUNTRY in _gridData changes, and the stored label stays as it is.
      string country = countryCb.getCountryCode(countryCb.SelectedIndex);
      labelTb.Text = Main.bezGet(bkn1, country);

      _gridData.att_set("COUNTRY", country);

      objLabelLbl.Text = Main.objLabelHeader(dta.get(null));

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void isHeaderChk_CheckedChanged(object sender, EventArgs e) {
      // Writes the state of the labelling box to GRID IS_HEADER. No refresh follows.
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // dta_put_first
      dta.set(new object[] { "GRID", "IS_HEADER" }, isHeaderChk.Checked);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void isRstDimChk_CheckedChanged(object sender, EventArgs e) {
      // Writes the state of the dimension box to GRID IS_DIM. No refresh follows.
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // dta_put_first
      dta.set(new object[] { "GRID", "IS_DIM" }, isRstDimChk.Checked);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void dimModeBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Vorgaben der Bemassung in die Konfig eintragen,
      // damit der DimDlg die Vorgaben holen kann.
      DataItem pOut1 = dta.get(new object[] { "GRID", "DIM_MODE" });
      // The configuration entry DIM_MODE OUTL is swapped for the dialog. Its current content is
      // kept in pOut2, the grid's GRID DIM_MODE is put in its place, and afterwards the entry is
      // restored.
      DataItem pOut2 = Main.cfgGet(new object[] { "DIM_MODE", "OUTL" });

      Main.cfgSet(new object[] { "DIM_MODE", "OUTL" }, pOut1);

      // Bemassungs-Dlg starten fuer Objektbemassung, Rueckgabe DbmDimData
      DlDimsetOutlADlg.cpl_dl_dimset_outl_a(true, "ATH", "~_GRID");

      // Aus Konfig holen
      DataItem dimMode = Main.cfgGet(new object[] { "DIM_MODE", "OUTL" });

      // Vorgabe wieder in die Konfig eintragen
      Main.cfgSet(new object[] { "DIM_MODE", "OUTL" }, pOut2);

      // The dialog result stays in the configuration under DIM_MODE GRID and is also stored in the
      // object as GRID DIM_MODE.
      Main.cfgSet(new object[] { "DIM_MODE", "GRID" }, dimMode);

      dta.set(new object[] { "GRID", "DIM_MODE" }, dimMode);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void isTagChk_CheckedChanged(object sender, EventArgs e) {
      // Writes GRID IS_TXT, the key outputDefaults shows in isTagChk.
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // dta_put_first
      dta.set(new object[] { "GRID", "IS_TXT" }, isTagChk.Checked);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void tableChk_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      string[] lstTarget = new string[] { };
      // Reads the targets, adds or removes TABLE, writes them back, and calls outputDefaults so
      // the list button state follows. For example, {CLB} becomes a list with both CLB and TABLE
      // when the box is checked.
      dta.get(new object[] { "LIST", "TARGET" }, ref lstTarget);
      if (tableChk.Checked) {
        lstTarget = cpl.lst_cons_uniq("TABLE", lstTarget);

      } else {
        lstTarget = CplArray.Remove<string>(lstTarget, "TABLE");

      }

      dta.set(new object[] { "LIST", "TARGET" }, lstTarget);

      // Buttons
      outputDefaults();

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void clbChk_CheckedChanged(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      string[] lstTarget = new string[] { };
      dta.get(new object[] { "LIST", "TARGET" }, ref lstTarget);

      if (clbChk.Checked) {
        // Same handling for the clipboard entry CLB, followed by outputDefaults.
        lstTarget = cpl.lst_cons_uniq("CLB", lstTarget);

      } else {
        lstTarget = CplArray.Remove<string>(lstTarget, "CLB");

      }

      dta.set(new object[] { "LIST", "TARGET" }, lstTarget);

      // Buttons
      outputDefaults();

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void tableEditBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Table settings: if the source object has a list, its data is loaded into a TABLE attribute
      // manager of type GRID and the tabgen dialog runs. If accepted, the listed keys are copied
      // back and the table is updated. Without a list, the dialog runs for GRID only.
      Ename origin = new Ename();
      _gridData.att_get("ORIG", ref origin);

      Ename tablet = new Ename();
      if (!Ename.isNullOrEmpty(origin)) {
        DtaFilePointer origin_fp = DtaFilePointer.open(DtaType.TABLE, DtaFilePointer.kReadWrite, origin);
        origin_fp.get("LIST", ref tablet);
        DtaFilePointer.close(ref origin_fp);
      }

      if (!Ename.isNullOrEmpty(tablet)) {
        string type = "GRID";
        AttributeMgr table_tabgenData = new AttributeMgr("TABLE", type);

        if (!Ename.isNullOrEmpty(tablet)) {
          DtaFilePointer tablet_fp = DtaFilePointer.open(DtaType.TABLE, DtaFilePointer.kReadWrite, tablet);
          // The manager is preset with the list's whole data, and ORIG on that manager is then set
          // to the list name.
          table_tabgenData.preset(tablet_fp.get(null));
          DtaFilePointer.close(ref tablet_fp);

          table_tabgenData.att_set("ORIG", tablet);
        }

        // A result greater than 0 counts as accepted.
        int dialRet = TableTabgenDlg.menu(type);

        if (dialRet > 0) {
          // unterscheide Tablet und Grid, weil DB_TABLE_TABGEN und DB_TABLE_TABGEN_DIM vorhanden ist
          string[] tabgenKeyList1 = new string[] { "VERS", "TABSEQU", "TABGEN", "TABSORT", "TABSUM", "TABMUL",
                                                    "TABBREAK", "TABHEAD", "TABBLANK",
                                                    "COUNTRY", "UNIT",
                                                    "PAGELEN", "PAGEDIST", "BASE", "SCALE" };

          DtaFilePointer tablet_fp = null;
          if (!Ename.isNullOrEmpty(tablet)) {
            // Opened here as TABLET, whereas the origin and the list were read as TABLE above.
            tablet_fp = DtaFilePointer.open(DtaType.TABLET, DtaFilePointer.kReadWrite, tablet);
          }

          // dta in table schreiben
          foreach (string tabgenKey in tabgenKeyList1) {
            // Each of the fifteen keys is copied from the attribute manager into the list object.
            tablet_fp.set(tabgenKey, table_tabgenData.att_get(tabgenKey));
          }

          DtaFilePointer.close(ref tablet_fp);

          // tableUpdate runs after the pointer is closed, and ORIG is then removed from the
          // manager again.
          Main.tableUpdate(tablet);

          table_tabgenData.att_remove("ORIG");

        }
      } else {
        // Without a list, the dialog result is not used.
        TableTabgenDlg.menu("GRID");
      }
    }
    //------------------------------------------------------------------
    private void listOutBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }


      // Outputs ueberpruefen
      string[] lstTarget = new string[] { };
      dta.get(new object[] { "LIST", "TARGET" }, ref lstTarget);

      Ename src = new Ename();
      _gridData.att_get("ORIG", ref src);

      Ename list = new Ename();
      DtaFilePointer dtaSrc = null;
      if (!Ename.isNullOrEmpty(src)) {
        dtaSrc = DtaFilePointer.open(DtaType.TABLE, DtaFilePointer.kReadWrite, src);
        dtaSrc.get("LIST", ref list);

        DtaFilePointer.close(ref dtaSrc);
      }

      bool isChg = false;
      // CHG from _gridData decides below between showing the list in the dialog and closing the
      // form.
      _gridData.att_get("CHG", ref isChg);

      // && binds tighter than ||, so the clipboard path runs when CLB is a target and either the
      // source has a list, or a source exists and TABLE is not a target. Examples: source with
      // list and {TABLE, CLB} goes to the clipboard. Source without list and {CLB} goes to the
      // clipboard. Source without list and {TABLE, CLB} goes to the next branch.
      if (!Ename.isNullOrEmpty(list) && CplArray.Contains<string>(lstTarget, "CLB") ||
          !Ename.isNullOrEmpty(src) && CplArray.Contains<string>(lstTarget, "CLB") && !CplArray.Contains<string>(lstTarget, "TABLE")) {
        // nur auf Zwischenablage schreiben
        LspFcn.gridOutputClb(mdl, src);

        // Ausgabe wieder loeschen, weil Clb-Ausgabebutton nicht gedrueckt wurde bzw. CB = false
        lstTarget = CplArray.Remove<string>(lstTarget, "CLB");
        // After clipboard output, CLB is removed from the stored targets, and outputDefaults
        // unchecks clbChk while the flag keeps its handler quiet.
        dta.set(new object[] { "LIST", "TARGET" }, lstTarget);

        // Output Defaults
        outputDefaults();

      } else if (!Ename.isNullOrEmpty(src) && Ename.isNullOrEmpty(list) && lstTarget.Length > 0) {
        // A source without a list and with some target: modified data switches list output on in
        // the dialog, and unmodified data closes the form with m_ret 6.
        if (isChg) {
          // Modifikation --> Liste darstellen
          _gridData.att_set("LIST", true);
          isListChk.Checked = true;

        } else {
          m_ret = 6;
          Close();
        }

      } else {
        // Normalsituation
        _gridData.att_set("LIST", true);
        // Any other case, for example no source object, switches list output on.
        isListChk.Checked = true;
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void singleRadio_CheckedChanged(object sender, EventArgs e) {
      // Writes SINGLE to OUTL INS, the code outputDefaults matches for this radio.
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // dta_put_first
      dta.set(new object[] { "OUTL", "INS" }, "SINGLE");

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void horRadio_CheckedChanged(object sender, EventArgs e) {
      // Writes HOR to OUTL INS for the horizontal arrangement.
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // dta_put_first
      dta.set(new object[] { "OUTL", "INS" }, "HOR");

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void verRadio_CheckedChanged(object sender, EventArgs e) {
      // Writes VER to OUTL INS for the vertical arrangement.
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // dta_put_first
      dta.set(new object[] { "OUTL", "INS" }, "VER");

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void rectRadio_CheckedChanged(object sender, EventArgs e) {
      // Writes RECT to OUTL INS for the rectangle arrangement.
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // dta_put_first
      dta.set(new object[] { "OUTL", "INS" }, "RECT");

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void isDimChk_CheckedChanged(object sender, EventArgs e) {
      // OUTL IS_DIM is stored as 1 or 0, and outputDefaults reads it back into a bool.
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Wandlung von Bool auf Int
      // wegen Kindevents in Padlist
      dta.set(new object[] { "OUTL", "IS_DIM" }, isDimChk.Checked ? 1 : 0);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void dimEditBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Vorgaben der Bemassung in die Konfig eintragen,
      // damit der DimDlg die Vorgaben holen kann.
      DataItem pOut1 = dta.get(new object[] { "OUTL", "DIM_MODE" });
      // Same configuration swap as dimModeBtn_Click, but the value put into DIM_MODE OUTL comes
      // from the object's OUTL DIM_MODE.
      DataItem pOut2 = Main.cfgGet(new object[] { "DIM_MODE", "OUTL" });

      Main.cfgSet(new object[] { "DIM_MODE", "OUTL" }, pOut1);

      // Bemassungs-Dlg starten fuer Objektbemassung, Rueckgabe DbmDimData
      DlDimsetOutlADlg.cpl_dl_dimset_outl_a(true, "ATH", "~_GRID");

      // Aus Konfig holen
      DataItem dimMode = Main.cfgGet(new object[] { "DIM_MODE", "OUTL" });

      // Vorgabe wieder in die Konfig eintragen
      Main.cfgSet(new object[] { "DIM_MODE", "OUTL" }, pOut2);

      // The result is kept in the configuration under DIM_MODE PLATE and in the object as OUTL
      // DIM_MODE.
      Main.cfgSet(new object[] { "DIM_MODE", "PLATE" }, dimMode);

      dta.set(new object[] { "OUTL", "DIM_MODE" }, dimMode);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void isLabelChk_CheckedChanged(object sender, EventArgs e) {
      // OUTL IS_TXT is stored as 1 or 0, like the outline dimension flag.
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Wandlung von Bool auf Int
      // wegen Kindevents in Padlist
      dta.set(new object[] { "OUTL", "IS_TXT" }, isLabelChk.Checked ? 1 : 0);

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }
    //------------------------------------------------------------------
    private void outlOutBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // CHG and ORIG decide whether to switch outline output on or to close the form.
      bool isChg = false;
      _gridData.att_get("CHG", ref isChg);

      Ename src = new Ename();
      _gridData.att_get("ORIG", ref src);

      // Modified data: outline output is switched on in the dialog and the form stays open.
      if (isChg) {
        _gridData.att_set("OUTL", true);
        isOutlChk.Checked = true;
        return;
      }

      // Konturen des Quellobjekts ausgeben
      if (!Ename.isNullOrEmpty(src)) {
        // Unmodified data with a source object closes the form with m_ret 7. With neither, output
        // is switched on below.
        m_ret = 7;
        Close();
        return;
      }

      // keine MOD
      _gridData.att_set("OUTL", true);
      isOutlChk.Checked = true;
    }


    /// <summary>
    /// Closes the form with m_ret 2. No data is written.
    /// </summary>
    private void startBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      m_ret = 2;
      Close();
      return;
    }

    /// <summary>
    /// Closes the form with m_ret 4. No data is written.
    /// </summary>
    private void isleAddBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      m_ret = 4;
      Close();
      return;
    }

    private void gridDelBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Asks for confirmation first. Only Yes closes with m_ret 5, and No leaves the form open.
      DialogResult feedback = MessageBox.Show(Main.msgGet("ATH_GRID_015", "Rasterplan wirklich loeschen"), Main.MsgBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (feedback == DialogResult.Yes) {
        m_ret = 5;
        Close();
      }

      return;
    }

    private void saveBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      bool rc = false;
      // ObjSave runs with this form's handle. On success the shared and admin defaults are
      // reloaded.
      rc = LspDlg.ObjSave("GRID", this.Handle.ToInt64());
      if (rc) {
        defaults0();
        adminDefaults();
      }
    }

    private void restoreBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      int rc = 0;
      // Only a result of 1 reloads the shared and admin defaults.
      rc = LspDlg.ObjRestore("GRID", 1, this.Handle.ToInt64());
      if (rc == 1) {
        // mdl as new laden
        defaults0();
        adminDefaults();
      }

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }

    private void resetBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      // Objekt
      Ename mdl = new Ename();
      DtaFilePointer dta = null;
      if (Main.editObj(ref mdl, "GRID")) {
        dta = DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, mdl);
      }

      // Keeps a copy of the whole object, then replaces it with a new item holding only TYPE GRID
      // in the root branch.
      DataItem dtaBak = dta.get(null);
      DataItem dtaNew = new DataItem();
      dtaNew.set(new object[] { "", "TYPE" }, "GRID");

      dta.set(null, dtaNew);
      // The shared attribute manager is reset with init together with the object.
      _gridData.init();

      // The REG branch is put back if the copy had one. For example, an object with GRID, OUTL,
      // LIST and REG branches keeps only the root TYPE and REG.
      DataItem wkREG = dtaBak.get("REG");
      if (wkREG != null) {
        dta.set("REG", wkREG);
      }

      // mdl as new laden
      defaults0();
      adminDefaults();

      if (dta != null) {
        DtaFilePointer.close(ref dta);
      }
    }

    /// <summary>
    /// Closes the form with m_ret 3.
    /// </summary>
    private void objectBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      m_ret = 3;
      Close();
    }

    /// <summary>
    /// Closes with m_ret 41 for the button captioned "Insel entfernen".
    /// </summary>
    private void isleSubstBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      m_ret = 41;
      Close();
    }

    /// <summary>
    /// Closes with m_ret 42 for the button captioned "Insel ersetzen".
    /// </summary>
    private void isleRemBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }

      m_ret = 42;
      Close();
    }

    /// <summary>
    /// Closes with m_ret 43 for the island output button.
    /// </summary>
    private void isleOutputBtn_Click(object sender, EventArgs e) {
      if (m_defaults_is_running) {
        return;
      }
      m_ret = 43;
      Close();
    }

    #endregion
  }
}
