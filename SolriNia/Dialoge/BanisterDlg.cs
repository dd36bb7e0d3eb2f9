/*
 * Edits the attribute set of a banister (a row of bars placed along a path) in a two-tab dialog
 * and shows live previews of the layout and of the bar's cross-section. All state lives in
 * `_banisterData`. Each property-tab handler writes one attribute and then calls `propDefaults` or
 * `defaults0`, which rebuild the widgets and previews from that set. The `m_defaults_is_running`
 * flag is held true during those rebuilds, so programmatic widget changes do not re-enter the
 * handlers. Admin-tab handlers open the edited BANISTER object through `Main.editObj`, change it,
 * copy it back with `att_from_obj` and close the pointer. The static `image` method calculates the
 * geometry with `Main.banisterCalc` and draws it into a `Gdx` display list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// Description résumée de BanisterDlg.
	/// </summary>
	public class BanisterDlg : SolriNia.Basics.CplForm
	{
		#region Datamembers
		System.ComponentModel.IContainer components;

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage propTab;
		private System.Windows.Forms.CheckBox auxChk;
		private System.Windows.Forms.CheckBox hiddenChk;
		private System.Windows.Forms.GroupBox gb7;
		private System.Windows.Forms.Label labelLbl;
		private CplComboBox sourceCb;
		private CplDisplayImage profImgDp;
		private System.Windows.Forms.RadioButton projectS;
		private System.Windows.Forms.RadioButton projectN;
		private System.Windows.Forms.RadioButton projectU;
		private System.Windows.Forms.RadioButton project0;
		private System.Windows.Forms.TabPage adminTab;
		private CplDisplayImage imgDp;
		private System.Windows.Forms.GroupBox gb4;
		private System.Windows.Forms.RadioButton baselineRadio;
		private System.Windows.Forms.RadioButton ucsRadio;
		private System.Windows.Forms.Button editBtn;
		private System.Windows.Forms.GroupBox gb2;
		private System.Windows.Forms.GroupBox gb1;
		private System.Windows.Forms.CheckBox centerChk;
		private System.Windows.Forms.GroupBox gb8;
		private System.Windows.Forms.Label lbl5;
		private CplNameLabel nameLbl;
		private CplTxtgenButton txtgenBtn;
		private System.Windows.Forms.Label lbl6;
		private CplProdSysLabel folderLbl;
		private CplCountryComboBox countryCb;
		private System.Windows.Forms.Label lbl4;
		private CplLabelEditButton labelEditBtn;
		private CplLabelTextBox labelTb;
		private System.Windows.Forms.Button resetBtn;
		private System.Windows.Forms.Button objectBtn;
		private System.Windows.Forms.Button saveBtn;
		private System.Windows.Forms.Button restoreBtn;
		private System.Windows.Forms.RadioButton axisRadio;
		private System.Windows.Forms.RadioButton dloRadio;
		private cplTextBox dmaxTb;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.GroupBox gb6;
		private System.Windows.Forms.RadioButton outlRadio;
		private System.Windows.Forms.RadioButton orthoRadio;
		private System.Windows.Forms.GroupBox gb5;
		private System.Windows.Forms.RadioButton horRadio;
		private System.Windows.Forms.RadioButton vertRadio;
		private System.Windows.Forms.GroupBox gb3;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label nbrLbl;
		private System.Windows.Forms.Label distTxtLbl;
		private System.Windows.Forms.Label distLbl;
		private System.Windows.Forms.Button presetRemBtn;
		private System.Windows.Forms.Button presetBtn;
		private System.Windows.Forms.Label orderLbl;
		private System.Windows.Forms.Button orderBtn;
		/// <summary>
		/// The single shared state of the dialog. Handlers write to it by attribute name, and every
		/// refresh method reads from it. It is also copied into memory data pointers with
		/// `att_to_obj` whenever a preview is drawn.
		/// </summary>
		public DalreLor.AttributeMgr _banisterData = new DalreLor.AttributeMgr("BANISTER");
		/// <summary>
		/// Last left-button press position in `imgDp` client coordinates. It is written by
		/// `imgDp_MouseDown` and read by `imgDp_Click`, which WinForms raises after `MouseDown` for
		/// the same press.
		/// </summary>
		Point _clickedPoint = new Point();
		#endregion

		#region CplForm Overrides
		public BanisterDlg()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// Set only after `InitializeComponent` has created every control, so base-class code
			// that checks this flag can rely on the fields being non-null.
			m_isInitialized = true;
		}
		/// <summary>
		/// Runs after construction. It localises texts, tooltips and help, configures the
		/// maximum-distance box, then opens the tab named by the stored MODE attribute. A MODE
		/// other than PROP, ADMIN or empty selects no tab here and fills no widgets.
		/// </summary>
		public override void DlgInit()
		{
			// title
			setFormText("ATH_OBJ_158", "Staketenteilung");
			m_helpTopic				= "~_BANISTER";			// to search in prof.mnu
			m_bez					= "BANISTER";			

			// rsc
			setRscMAP();

			// tooltips
			setTooltipMAP();

			// help
			setHelpMAP();

			// maxdist
			SolriNia.Controls.cplEditProp editProp= new SolriNia.Controls.cplEditProp();
			// The box takes the drawing's number format and converts from millimetres as its base
			// unit. It accepts floating-point input shown with one decimal.
			editProp.format			= ( DalreLor.lFormat ) getFormat();
			editProp.baseUnits		= DalreLor.lUnit.kMM;
			editProp.type			= SolriNia.Controls.cplTextBox.type.kFloat;
			editProp.prec			= 1;
			editProp.flag			= 71;
			dmaxTb.setEditFlags(editProp);
			// defaults: property by default
			string mode="";
			// An empty MODE takes the same path as PROP, so the property tab is the fallback.
			_banisterData.att_get("MODE", ref mode);
			if((mode=="PROP") || (mode==""))
			{
				tabControl1.SelectedTab = propTab;
				// `defaults0` refreshes the display checkboxes and the layout preview first.
				// `propDefaults` then fills the property tab and redraws both previews.
				defaults0();
				propDefaults();
			}
			else if(mode=="ADMIN")
			{
				tabControl1.SelectedTab = adminTab;
				// Same two-step refresh as the property branch, but `adminDefaults` fills the
				// admin fields instead.
				defaults0();
				adminDefaults();
			}

		}
		/// <summary>
		/// Each entry pairs a control's designer name with a message key and a German fallback
		/// text. This uses `.Name`, so it must run after `InitializeComponent`.
		/// </summary>
		private void setRscMAP	()
		{
			//* property tab *//
			RSC_MAP.Add(new CtrlResourceItem(gb1.Name			, "ATH_OBJ_161"		, "Darstellung"));
			RSC_MAP.Add(new CtrlResourceItem(centerChk.Name		, "ATH_OBJ_189"		, "Achsen"));
			RSC_MAP.Add(new CtrlResourceItem(hiddenChk.Name		, "ATH_OBJ_179"		, "Verdeckte Linien"));
			RSC_MAP.Add(new CtrlResourceItem(auxChk.Name			, "ATH_OBJ_180"		, "Lichtkanten"));
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name			, "DLG_001"			, "Ok"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name		, "DLG_002"			, "Abbrechen"));
			RSC_MAP.Add(new CtrlResourceItem(propTab.Name		, "ATH_DCL_BGR_102" , "Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(gb2.Name			, "ATH_CS_OBJ_008"	, "Teilung"));
			RSC_MAP.Add(new CtrlResourceItem(gb3.Name			, "ATH_OBJ_163"		, "Abstand"));
			RSC_MAP.Add(new CtrlResourceItem(dloRadio.Name		, "ATH_OBJ_164"		, "Lichtmass"));
			RSC_MAP.Add(new CtrlResourceItem(axisRadio.Name		, "ATH_OBJ_165"		, "Achsmass"));
			RSC_MAP.Add(new CtrlResourceItem(lbl1.Name			, "ATH_OBJ_166"		, "Maximal"));
			RSC_MAP.Add(new CtrlResourceItem(lbl3.Name			, "ATH_OBJ_168"		, "Stäbe"));
			RSC_MAP.Add(new CtrlResourceItem(gb4.Name			, "ATH_OBJ_169"		, "Ausrichtung"));
			RSC_MAP.Add(new CtrlResourceItem(ucsRadio.Name		, "ATH_OBJ_170"		, "BKS"));
			RSC_MAP.Add(new CtrlResourceItem(baselineRadio.Name	, "ATH_OBJ_171"		, "Basislinie"));
			RSC_MAP.Add(new CtrlResourceItem(gb5.Name			, "ATH_OBJ_172"		, "Richtung"));
			RSC_MAP.Add(new CtrlResourceItem(vertRadio.Name		, "ATH_OBJ_173"		, "Vertikal"));
			RSC_MAP.Add(new CtrlResourceItem(horRadio.Name		, "ATH_OBJ_174"		, "Horizontal"));
			RSC_MAP.Add(new CtrlResourceItem(gb6.Name			, "ATH_OBJ_175"		, "Zuschnitt"));
			RSC_MAP.Add(new CtrlResourceItem(orthoRadio.Name		, "ATH_OBJ_176"		, "Orthogonal"));
			RSC_MAP.Add(new CtrlResourceItem(outlRadio.Name		, "ATH_OBJ_177"		, "Kontur"));
			RSC_MAP.Add(new CtrlResourceItem(gb7.Name			, "ATH_OBJ_178"		, "Profil"));

			//* admin tab *//
			RSC_MAP.Add(new CtrlResourceItem(adminTab.Name		, "ATH_DCL_BGR_219"	, "Verwaltung"));
			RSC_MAP.Add(new CtrlResourceItem(gb8.Name			, "ATH_DCL_BGR_102"	, "Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(lbl4.Name			, "ATH_DCL_BGR_002"	, "Name"));
			RSC_MAP.Add(new CtrlResourceItem(lbl5.Name			, "ATH_DCL_BGR_103"	, "Ordner"));
			RSC_MAP.Add(new CtrlResourceItem(lbl6.Name			, "ATH_DCL_BGR_007"	, "Bezeichnung"));
			RSC_MAP.Add(new CtrlResourceItem(orderBtn.Name		, "ATH_DCL_BGR_008\\...", "Artikel..."));
			RSC_MAP.Add(new CtrlResourceItem(restoreBtn.Name		, "ATH_DCL_BGR_003"	, "Holen ..."));
			RSC_MAP.Add(new CtrlResourceItem(saveBtn.Name		, "ATH_DCL_BGR_004"	, "Speichern..."));
			RSC_MAP.Add(new CtrlResourceItem(objectBtn.Name		, "ATH_DCL_BLCH_130", "Objekt <"));
			RSC_MAP.Add(new CtrlResourceItem(presetBtn.Name		, "ATH_ELEM_025"	, "Als Vorgabe"));
			RSC_MAP.Add(new CtrlResourceItem(presetRemBtn.Name	, "ATH_ELEM_048"	, "Vorgabe entfernen"));
			RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name		, "ATH_DCL_BGR_101", "Reset"));
			// Applies the whole resource map to the form's control tree in one pass, after all
			// entries are added.
			upd("RSC",Controls);
		}
		/// <summary>
		/// Tooltips for the four projection toggle buttons and the label-generator button, built
		/// and applied the same way as the resource map.
		/// </summary>
		private void setTooltipMAP()
		{
			//* property tab *//
			TT_MAP.Add(new CtrlResourceItem(project0.Name		, "ATH_MFC_VIEW_001"	, "2D Draufsicht"));
			TT_MAP.Add(new CtrlResourceItem(projectU.Name		, "ATH_MFC_VIEW_002", "2D Untersicht"));
			TT_MAP.Add(new CtrlResourceItem(projectS.Name		, "ATH_MFC_VIEW_005", "2D Vorderansicht"));
			TT_MAP.Add(new CtrlResourceItem(projectN.Name		, "ATH_MFC_VIEW_006", "2D Rückansicht"));

			//* admin tab *//
			TT_MAP.Add(new CtrlResourceItem(txtgenBtn.Name		, "ATH_MFC_MAT_011", "Beschriftung"));
			upd( "TT", Controls);
		}
		/// <summary>
		/// Context help texts for OK, Cancel and Help, keyed by control name like the other maps.
		/// </summary>
		private void setHelpMAP ()
		{
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name		, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name	, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name		, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		#endregion

		#region Overrides
		/// <summary>
		/// Releases the components container only on explicit disposal, then lets the base form
		/// dispose its controls.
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BanisterDlg));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.propTab = new System.Windows.Forms.TabPage();
			this.gb6 = new System.Windows.Forms.GroupBox();
			this.outlRadio = new System.Windows.Forms.RadioButton();
			this.orthoRadio = new System.Windows.Forms.RadioButton();
			this.gb5 = new System.Windows.Forms.GroupBox();
			this.horRadio = new System.Windows.Forms.RadioButton();
			this.vertRadio = new System.Windows.Forms.RadioButton();
			this.gb2 = new System.Windows.Forms.GroupBox();
			this.gb3 = new System.Windows.Forms.GroupBox();
			this.lbl3 = new System.Windows.Forms.Label();
			this.nbrLbl = new System.Windows.Forms.Label();
			this.distTxtLbl = new System.Windows.Forms.Label();
			this.distLbl = new System.Windows.Forms.Label();
			this.axisRadio = new System.Windows.Forms.RadioButton();
			this.dloRadio = new System.Windows.Forms.RadioButton();
			this.lbl1 = new System.Windows.Forms.Label();
			this.dmaxTb = new SolriNia.Controls.cplTextBox();
			this.gb4 = new System.Windows.Forms.GroupBox();
			this.baselineRadio = new System.Windows.Forms.RadioButton();
			this.ucsRadio = new System.Windows.Forms.RadioButton();
			this.gb7 = new System.Windows.Forms.GroupBox();
			this.editBtn = new System.Windows.Forms.Button();
			this.labelLbl = new System.Windows.Forms.Label();
			this.sourceCb = new SolriNia.Controls.CplComboBox();
			this.profImgDp = new SolriNia.Controls.CplDisplayImage();
			this.projectS = new System.Windows.Forms.RadioButton();
			this.projectN = new System.Windows.Forms.RadioButton();
			this.projectU = new System.Windows.Forms.RadioButton();
			this.project0 = new System.Windows.Forms.RadioButton();
			this.adminTab = new System.Windows.Forms.TabPage();
			this.presetRemBtn = new System.Windows.Forms.Button();
			this.presetBtn = new System.Windows.Forms.Button();
			this.gb8 = new System.Windows.Forms.GroupBox();
			this.orderLbl = new System.Windows.Forms.Label();
			this.orderBtn = new System.Windows.Forms.Button();
			this.lbl5 = new System.Windows.Forms.Label();
			this.nameLbl = new SolriNia.Controls.CplNameLabel();
			this.txtgenBtn = new SolriNia.Controls.CplTxtgenButton();
			this.lbl6 = new System.Windows.Forms.Label();
			this.folderLbl = new SolriNia.Controls.CplProdSysLabel();
			this.countryCb = new SolriNia.Controls.CplCountryComboBox();
			this.lbl4 = new System.Windows.Forms.Label();
			this.labelEditBtn = new SolriNia.Controls.CplLabelEditButton();
			this.labelTb = new SolriNia.Controls.CplLabelTextBox();
			this.resetBtn = new System.Windows.Forms.Button();
			this.objectBtn = new System.Windows.Forms.Button();
			this.saveBtn = new System.Windows.Forms.Button();
			this.restoreBtn = new System.Windows.Forms.Button();
			this.auxChk = new System.Windows.Forms.CheckBox();
			this.hiddenChk = new System.Windows.Forms.CheckBox();
			this.imgDp = new SolriNia.Controls.CplDisplayImage();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.centerChk = new System.Windows.Forms.CheckBox();
			this.panel4.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.propTab.SuspendLayout();
			this.gb6.SuspendLayout();
			this.gb5.SuspendLayout();
			this.gb2.SuspendLayout();
			this.gb3.SuspendLayout();
			this.gb4.SuspendLayout();
			this.gb7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.profImgDp)).BeginInit();
			this.adminTab.SuspendLayout();
			this.gb8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
			this.gb1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(530, 471);
			this.panel4.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.propTab);
			this.tabControl1.Controls.Add(this.adminTab);
			this.tabControl1.Location = new System.Drawing.Point(389, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(374, 456);
			this.tabControl1.TabIndex = 2;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// propTab
			// 
			this.propTab.Controls.Add(this.gb6);
			this.propTab.Controls.Add(this.gb5);
			this.propTab.Controls.Add(this.gb2);
			this.propTab.Controls.Add(this.gb4);
			this.propTab.Controls.Add(this.gb7);
			this.propTab.Location = new System.Drawing.Point(4, 22);
			this.propTab.Name = "propTab";
			this.propTab.Padding = new System.Windows.Forms.Padding(3);
			this.propTab.Size = new System.Drawing.Size(366, 430);
			this.propTab.TabIndex = 0;
			this.propTab.Text = "Stakete";
			this.propTab.UseVisualStyleBackColor = true;
			// 
			// gb6
			// 
			this.gb6.Controls.Add(this.outlRadio);
			this.gb6.Controls.Add(this.orthoRadio);
			this.gb6.Location = new System.Drawing.Point(244, 139);
			this.gb6.Name = "gb6";
			this.gb6.Size = new System.Drawing.Size(113, 72);
			this.gb6.TabIndex = 3;
			this.gb6.TabStop = false;
			this.gb6.Text = "Zuschnitt";
			// 
			// outlRadio
			// 
			this.outlRadio.AutoSize = true;
			this.outlRadio.Location = new System.Drawing.Point(17, 42);
			this.outlRadio.Name = "outlRadio";
			this.outlRadio.Size = new System.Drawing.Size(56, 17);
			this.outlRadio.TabIndex = 1;
			this.outlRadio.Text = "Kontur";
			this.outlRadio.UseVisualStyleBackColor = true;
			this.outlRadio.CheckedChanged += new System.EventHandler(this.outlRadio_CheckedChanged);
			// 
			// orthoRadio
			// 
			this.orthoRadio.AutoSize = true;
			this.orthoRadio.Location = new System.Drawing.Point(17, 19);
			this.orthoRadio.Name = "orthoRadio";
			this.orthoRadio.Size = new System.Drawing.Size(77, 17);
			this.orthoRadio.TabIndex = 0;
			this.orthoRadio.TabStop = true;
			this.orthoRadio.Text = "Orthogonal";
			this.orthoRadio.UseVisualStyleBackColor = true;
			this.orthoRadio.CheckedChanged += new System.EventHandler(this.orthoRadio_CheckedChanged);
			// 
			// gb5
			// 
			this.gb5.Controls.Add(this.horRadio);
			this.gb5.Controls.Add(this.vertRadio);
			this.gb5.Location = new System.Drawing.Point(125, 139);
			this.gb5.Name = "gb5";
			this.gb5.Size = new System.Drawing.Size(113, 72);
			this.gb5.TabIndex = 2;
			this.gb5.TabStop = false;
			this.gb5.Text = "Richtung";
			// 
			// horRadio
			// 
			this.horRadio.AutoSize = true;
			this.horRadio.Location = new System.Drawing.Point(17, 42);
			this.horRadio.Name = "horRadio";
			this.horRadio.Size = new System.Drawing.Size(72, 17);
			this.horRadio.TabIndex = 1;
			this.horRadio.Text = "Horizontal";
			this.horRadio.UseVisualStyleBackColor = true;
			this.horRadio.CheckedChanged += new System.EventHandler(this.horRadio_CheckedChanged);
			// 
			// vertRadio
			// 
			this.vertRadio.AutoSize = true;
			this.vertRadio.Location = new System.Drawing.Point(17, 19);
			this.vertRadio.Name = "vertRadio";
			this.vertRadio.Size = new System.Drawing.Size(60, 17);
			this.vertRadio.TabIndex = 0;
			this.vertRadio.TabStop = true;
			this.vertRadio.Text = "Vertikal";
			this.vertRadio.UseVisualStyleBackColor = true;
			this.vertRadio.CheckedChanged += new System.EventHandler(this.vertRadio_CheckedChanged);
			// 
			// gb2
			// 
			this.gb2.Controls.Add(this.gb3);
			this.gb2.Location = new System.Drawing.Point(6, 3);
			this.gb2.Name = "gb2";
			this.gb2.Size = new System.Drawing.Size(351, 130);
			this.gb2.TabIndex = 0;
			this.gb2.TabStop = false;
			this.gb2.Text = "Teilung";
			// 
			// gb3
			// 
			this.gb3.Controls.Add(this.lbl3);
			this.gb3.Controls.Add(this.nbrLbl);
			this.gb3.Controls.Add(this.distTxtLbl);
			this.gb3.Controls.Add(this.distLbl);
			this.gb3.Controls.Add(this.axisRadio);
			this.gb3.Controls.Add(this.dloRadio);
			this.gb3.Controls.Add(this.lbl1);
			this.gb3.Controls.Add(this.dmaxTb);
			this.gb3.Location = new System.Drawing.Point(13, 19);
			this.gb3.Name = "gb3";
			this.gb3.Size = new System.Drawing.Size(328, 102);
			this.gb3.TabIndex = 0;
			this.gb3.TabStop = false;
			this.gb3.Text = "Abstand";
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point(140, 73);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(35, 13);
			this.lbl3.TabIndex = 7;
			this.lbl3.Text = "Stäbe";
			// 
			// nbrLbl
			// 
			this.nbrLbl.AutoSize = true;
			this.nbrLbl.Location = new System.Drawing.Point(180, 73);
			this.nbrLbl.Name = "nbrLbl";
			this.nbrLbl.Size = new System.Drawing.Size(19, 13);
			this.nbrLbl.TabIndex = 8;
			this.nbrLbl.Text = "27";
			// 
			// distTxtLbl
			// 
			this.distTxtLbl.AutoSize = true;
			this.distTxtLbl.Location = new System.Drawing.Point(12, 73);
			this.distTxtLbl.Name = "distTxtLbl";
			this.distTxtLbl.Size = new System.Drawing.Size(18, 13);
			this.distTxtLbl.TabIndex = 5;
			this.distTxtLbl.Text = "Ist";
			// 
			// distLbl
			// 
			this.distLbl.AutoSize = true;
			this.distLbl.Location = new System.Drawing.Point(52, 73);
			this.distLbl.Name = "distLbl";
			this.distLbl.Size = new System.Drawing.Size(28, 13);
			this.distLbl.TabIndex = 6;
			this.distLbl.Text = "99.1";
			// 
			// axisRadio
			// 
			this.axisRadio.AutoSize = true;
			this.axisRadio.Location = new System.Drawing.Point(142, 19);
			this.axisRadio.Name = "axisRadio";
			this.axisRadio.Size = new System.Drawing.Size(69, 17);
			this.axisRadio.TabIndex = 1;
			this.axisRadio.TabStop = true;
			this.axisRadio.Text = "Achsmaß";
			this.axisRadio.UseVisualStyleBackColor = true;
			this.axisRadio.CheckedChanged += new System.EventHandler(this.axisRadio_CheckedChanged);
			// 
			// dloRadio
			// 
			this.dloRadio.AutoSize = true;
			this.dloRadio.Location = new System.Drawing.Point(15, 19);
			this.dloRadio.Name = "dloRadio";
			this.dloRadio.Size = new System.Drawing.Size(68, 17);
			this.dloRadio.TabIndex = 0;
			this.dloRadio.TabStop = true;
			this.dloRadio.Text = "Lichtmaß";
			this.dloRadio.UseVisualStyleBackColor = true;
			this.dloRadio.CheckedChanged += new System.EventHandler(this.dloRadio_CheckedChanged);
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(12, 48);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(45, 13);
			this.lbl1.TabIndex = 2;
			this.lbl1.Text = "Maximal";
			// 
			// dmaxTb
			// 
			this.dmaxTb.Location = new System.Drawing.Point(74, 45);
			this.dmaxTb.Name = "dmaxTb";
			this.dmaxTb.Size = new System.Drawing.Size(100, 20);
			this.dmaxTb.TabIndex = 3;
			this.dmaxTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dmaxTb.Validating += new System.ComponentModel.CancelEventHandler(this.dmaxTb_Validating);
			// 
			// gb4
			// 
			this.gb4.Controls.Add(this.baselineRadio);
			this.gb4.Controls.Add(this.ucsRadio);
			this.gb4.Location = new System.Drawing.Point(6, 139);
			this.gb4.Name = "gb4";
			this.gb4.Size = new System.Drawing.Size(113, 72);
			this.gb4.TabIndex = 1;
			this.gb4.TabStop = false;
			this.gb4.Text = "Ausrichtung";
			// 
			// baselineRadio
			// 
			this.baselineRadio.AutoSize = true;
			this.baselineRadio.Location = new System.Drawing.Point(17, 42);
			this.baselineRadio.Name = "baselineRadio";
			this.baselineRadio.Size = new System.Drawing.Size(68, 17);
			this.baselineRadio.TabIndex = 1;
			this.baselineRadio.Text = "Basislinie";
			this.baselineRadio.UseVisualStyleBackColor = true;
			this.baselineRadio.CheckedChanged += new System.EventHandler(this.baselineRadio_CheckedChanged);
			// 
			// ucsRadio
			// 
			this.ucsRadio.AutoSize = true;
			this.ucsRadio.Location = new System.Drawing.Point(17, 19);
			this.ucsRadio.Name = "ucsRadio";
			this.ucsRadio.Size = new System.Drawing.Size(46, 17);
			this.ucsRadio.TabIndex = 0;
			this.ucsRadio.TabStop = true;
			this.ucsRadio.Text = "BKS";
			this.ucsRadio.UseVisualStyleBackColor = true;
			this.ucsRadio.CheckedChanged += new System.EventHandler(this.ucsRadio_CheckedChanged);
			// 
			// gb7
			// 
			this.gb7.Controls.Add(this.editBtn);
			this.gb7.Controls.Add(this.labelLbl);
			this.gb7.Controls.Add(this.sourceCb);
			this.gb7.Controls.Add(this.profImgDp);
			this.gb7.Controls.Add(this.projectS);
			this.gb7.Controls.Add(this.projectN);
			this.gb7.Controls.Add(this.projectU);
			this.gb7.Controls.Add(this.project0);
			this.gb7.Location = new System.Drawing.Point(6, 217);
			this.gb7.Name = "gb7";
			this.gb7.Size = new System.Drawing.Size(351, 208);
			this.gb7.TabIndex = 0;
			this.gb7.TabStop = false;
			this.gb7.Text = "Profil";
			// 
			// editBtn
			// 
			this.editBtn.Location = new System.Drawing.Point(259, 17);
			this.editBtn.Name = "editBtn";
			this.editBtn.Size = new System.Drawing.Size(36, 23);
			this.editBtn.TabIndex = 1;
			this.editBtn.Text = "...";
			this.editBtn.UseVisualStyleBackColor = true;
			this.editBtn.Click += new System.EventHandler(this.editBtn_Click);
			// 
			// labelLbl
			// 
			this.labelLbl.AutoSize = true;
			this.labelLbl.Location = new System.Drawing.Point(14, 48);
			this.labelLbl.Name = "labelLbl";
			this.labelLbl.Size = new System.Drawing.Size(115, 13);
			this.labelLbl.TabIndex = 2;
			this.labelLbl.Text = "aaaaaaaaaaaaaaaaaa";
			// 
			// sourceCb
			// 
			this.sourceCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sourceCb.FormattingEnabled = true;
			this.sourceCb.Items.AddRange(new object[] {
            "Normteil",
            "Halbzeug",
            "Materialkontur"});
			this.sourceCb.Location = new System.Drawing.Point(13, 19);
			this.sourceCb.Name = "sourceCb";
			this.sourceCb.Size = new System.Drawing.Size(240, 21);
			this.sourceCb.TabIndex = 0;
			this.sourceCb.SelectedIndexChanged += new System.EventHandler(this.sourceCb_SelectedIndexChanged);
			// 
			// profImgDp
			// 
			this.profImgDp.BackColor = System.Drawing.SystemColors.Control;
			this.profImgDp.Cursor = System.Windows.Forms.Cursors.Default;
			this.profImgDp.Location = new System.Drawing.Point(52, 71);
			this.profImgDp.Name = "profImgDp";
			this.profImgDp.Size = new System.Drawing.Size(289, 126);
			this.profImgDp.TabIndex = 10;
			this.profImgDp.TabStop = false;
			// 
			// projectS
			// 
			this.projectS.Appearance = System.Windows.Forms.Appearance.Button;
			this.projectS.BackgroundImage = global::SolriNia.Properties.Resources.front_b_2d;
			this.projectS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.projectS.Location = new System.Drawing.Point(13, 135);
			this.projectS.Margin = new System.Windows.Forms.Padding(1);
			this.projectS.Name = "projectS";
			this.projectS.Size = new System.Drawing.Size(30, 30);
			this.projectS.TabIndex = 5;
			this.projectS.Tag = "";
			this.projectS.UseVisualStyleBackColor = true;
			this.projectS.CheckedChanged += new System.EventHandler(this.projectS_CheckedChanged);
			// 
			// projectN
			// 
			this.projectN.Appearance = System.Windows.Forms.Appearance.Button;
			this.projectN.BackgroundImage = global::SolriNia.Properties.Resources.back_b_2d;
			this.projectN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.projectN.Location = new System.Drawing.Point(13, 167);
			this.projectN.Margin = new System.Windows.Forms.Padding(1);
			this.projectN.Name = "projectN";
			this.projectN.Size = new System.Drawing.Size(30, 30);
			this.projectN.TabIndex = 6;
			this.projectN.Tag = "";
			this.projectN.UseVisualStyleBackColor = true;
			this.projectN.CheckedChanged += new System.EventHandler(this.projectN_CheckedChanged);
			// 
			// projectU
			// 
			this.projectU.Appearance = System.Windows.Forms.Appearance.Button;
			this.projectU.BackgroundImage = global::SolriNia.Properties.Resources.bottom_b_2d;
			this.projectU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.projectU.Location = new System.Drawing.Point(13, 103);
			this.projectU.Margin = new System.Windows.Forms.Padding(1);
			this.projectU.Name = "projectU";
			this.projectU.Size = new System.Drawing.Size(30, 30);
			this.projectU.TabIndex = 4;
			this.projectU.Tag = "";
			this.projectU.UseVisualStyleBackColor = true;
			this.projectU.CheckedChanged += new System.EventHandler(this.projectU_CheckedChanged);
			// 
			// project0
			// 
			this.project0.Appearance = System.Windows.Forms.Appearance.Button;
			this.project0.BackgroundImage = global::SolriNia.Properties.Resources.top_b_2d;
			this.project0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.project0.Location = new System.Drawing.Point(13, 71);
			this.project0.Margin = new System.Windows.Forms.Padding(1);
			this.project0.Name = "project0";
			this.project0.Size = new System.Drawing.Size(30, 30);
			this.project0.TabIndex = 3;
			this.project0.Tag = "";
			this.project0.UseVisualStyleBackColor = true;
			this.project0.CheckedChanged += new System.EventHandler(this.project0_CheckedChanged);
			// 
			// adminTab
			// 
			this.adminTab.Controls.Add(this.presetRemBtn);
			this.adminTab.Controls.Add(this.presetBtn);
			this.adminTab.Controls.Add(this.gb8);
			this.adminTab.Controls.Add(this.resetBtn);
			this.adminTab.Controls.Add(this.objectBtn);
			this.adminTab.Controls.Add(this.saveBtn);
			this.adminTab.Controls.Add(this.restoreBtn);
			this.adminTab.Location = new System.Drawing.Point(4, 22);
			this.adminTab.Name = "adminTab";
			this.adminTab.Padding = new System.Windows.Forms.Padding(3);
			this.adminTab.Size = new System.Drawing.Size(366, 430);
			this.adminTab.TabIndex = 1;
			this.adminTab.Text = "Verwaltung";
			this.adminTab.UseVisualStyleBackColor = true;
			// 
			// presetRemBtn
			// 
			this.presetRemBtn.Location = new System.Drawing.Point(230, 347);
			this.presetRemBtn.Name = "presetRemBtn";
			this.presetRemBtn.Size = new System.Drawing.Size(121, 23);
			this.presetRemBtn.TabIndex = 5;
			this.presetRemBtn.Tag = "";
			this.presetRemBtn.Text = "Vorgabe entfernen";
			this.presetRemBtn.UseVisualStyleBackColor = true;
			this.presetRemBtn.Click += new System.EventHandler(this.presetRemBtn_Click);
			// 
			// presetBtn
			// 
			this.presetBtn.Location = new System.Drawing.Point(230, 318);
			this.presetBtn.Name = "presetBtn";
			this.presetBtn.Size = new System.Drawing.Size(121, 23);
			this.presetBtn.TabIndex = 4;
			this.presetBtn.Tag = "";
			this.presetBtn.Text = "Als Vorgabe";
			this.presetBtn.UseVisualStyleBackColor = true;
			this.presetBtn.Click += new System.EventHandler(this.presetBtn_Click);
			// 
			// gb8
			// 
			this.gb8.Controls.Add(this.orderLbl);
			this.gb8.Controls.Add(this.orderBtn);
			this.gb8.Controls.Add(this.lbl5);
			this.gb8.Controls.Add(this.nameLbl);
			this.gb8.Controls.Add(this.txtgenBtn);
			this.gb8.Controls.Add(this.lbl6);
			this.gb8.Controls.Add(this.folderLbl);
			this.gb8.Controls.Add(this.countryCb);
			this.gb8.Controls.Add(this.lbl4);
			this.gb8.Controls.Add(this.labelEditBtn);
			this.gb8.Controls.Add(this.labelTb);
			this.gb8.Location = new System.Drawing.Point(7, 6);
			this.gb8.Name = "gb8";
			this.gb8.Size = new System.Drawing.Size(353, 200);
			this.gb8.TabIndex = 0;
			this.gb8.TabStop = false;
			this.gb8.Text = "Eigenschaften";
			// 
			// orderLbl
			// 
			this.orderLbl.Location = new System.Drawing.Point(116, 130);
			this.orderLbl.Name = "orderLbl";
			this.orderLbl.Size = new System.Drawing.Size(170, 13);
			this.orderLbl.TabIndex = 11;
			this.orderLbl.Text = "123";
			// 
			// orderBtn
			// 
			this.orderBtn.Location = new System.Drawing.Point(17, 125);
			this.orderBtn.Name = "orderBtn";
			this.orderBtn.Size = new System.Drawing.Size(80, 23);
			this.orderBtn.TabIndex = 10;
			this.orderBtn.Tag = "";
			this.orderBtn.Text = "Artikel...";
			this.orderBtn.UseVisualStyleBackColor = true;
			this.orderBtn.Click += new System.EventHandler(this.orderBtn_Click);
			// 
			// lbl5
			// 
			this.lbl5.AutoSize = true;
			this.lbl5.Location = new System.Drawing.Point(14, 46);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(39, 13);
			this.lbl5.TabIndex = 2;
			this.lbl5.Text = "Ordner";
			// 
			// nameLbl
			// 
			this.nameLbl.AutoSize = true;
			this.nameLbl.Location = new System.Drawing.Point(116, 23);
			this.nameLbl.Name = "nameLbl";
			this.nameLbl.Size = new System.Drawing.Size(35, 13);
			this.nameLbl.TabIndex = 1;
			this.nameLbl.Tag = "";
			this.nameLbl.Text = "Name";
			// 
			// txtgenBtn
			// 
			this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.txtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
			this.txtgenBtn.Location = new System.Drawing.Point(304, 151);
			this.txtgenBtn.Margin = new System.Windows.Forms.Padding(1);
			this.txtgenBtn.Name = "txtgenBtn";
			this.txtgenBtn.Size = new System.Drawing.Size(40, 40);
			this.txtgenBtn.TabIndex = 9;
			this.txtgenBtn.Tag = "btn_txtgen";
			this.txtgenBtn.UseVisualStyleBackColor = true;
			this.txtgenBtn.Click += new System.EventHandler(this.txtgenBtn_Click);
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point(14, 72);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(69, 13);
			this.lbl6.TabIndex = 4;
			this.lbl6.Tag = "";
			this.lbl6.Text = "Bezeichnung";
			// 
			// folderLbl
			// 
			this.folderLbl.AutoSize = true;
			this.folderLbl.Location = new System.Drawing.Point(116, 46);
			this.folderLbl.Name = "folderLbl";
			this.folderLbl.Size = new System.Drawing.Size(43, 13);
			this.folderLbl.TabIndex = 3;
			this.folderLbl.Text = "prodsys";
			// 
			// countryCb
			// 
			this.countryCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.countryCb.FormattingEnabled = true;
			this.countryCb.Location = new System.Drawing.Point(119, 70);
			this.countryCb.Name = "countryCb";
			this.countryCb.Size = new System.Drawing.Size(183, 21);
			this.countryCb.TabIndex = 5;
			this.countryCb.Tag = "";
			this.countryCb.SelectedIndexChanged += new System.EventHandler(this.countryCb_SelectedIndexChanged);
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point(14, 23);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(35, 13);
			this.lbl4.TabIndex = 0;
			this.lbl4.Tag = "";
			this.lbl4.Text = "Name";
			// 
			// labelEditBtn
			// 
			this.labelEditBtn.Location = new System.Drawing.Point(308, 70);
			this.labelEditBtn.Name = "labelEditBtn";
			this.labelEditBtn.Size = new System.Drawing.Size(36, 23);
			this.labelEditBtn.TabIndex = 6;
			this.labelEditBtn.Tag = "";
			this.labelEditBtn.Text = "...";
			this.labelEditBtn.UseVisualStyleBackColor = true;
			this.labelEditBtn.Click += new System.EventHandler(this.labelEditBtn_Click);
			// 
			// labelTb
			// 
			this.labelTb.Location = new System.Drawing.Point(119, 99);
			this.labelTb.Name = "labelTb";
			this.labelTb.Size = new System.Drawing.Size(225, 20);
			this.labelTb.TabIndex = 7;
			this.labelTb.Validating += new System.ComponentModel.CancelEventHandler(this.labelTb_Validating);
			// 
			// resetBtn
			// 
			this.resetBtn.Location = new System.Drawing.Point(229, 374);
			this.resetBtn.Name = "resetBtn";
			this.resetBtn.Size = new System.Drawing.Size(121, 23);
			this.resetBtn.TabIndex = 6;
			this.resetBtn.Tag = "";
			this.resetBtn.Text = "Reset";
			this.resetBtn.UseVisualStyleBackColor = true;
			this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
			// 
			// objectBtn
			// 
			this.objectBtn.Location = new System.Drawing.Point(229, 289);
			this.objectBtn.Name = "objectBtn";
			this.objectBtn.Size = new System.Drawing.Size(121, 23);
			this.objectBtn.TabIndex = 3;
			this.objectBtn.Tag = "";
			this.objectBtn.Text = "Objekt";
			this.objectBtn.UseVisualStyleBackColor = true;
			this.objectBtn.Click += new System.EventHandler(this.objectBtn_Click);
			// 
			// saveBtn
			// 
			this.saveBtn.Location = new System.Drawing.Point(230, 260);
			this.saveBtn.Name = "saveBtn";
			this.saveBtn.Size = new System.Drawing.Size(121, 23);
			this.saveBtn.TabIndex = 2;
			this.saveBtn.Tag = "";
			this.saveBtn.Text = "Speichern";
			this.saveBtn.UseVisualStyleBackColor = true;
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			// 
			// restoreBtn
			// 
			this.restoreBtn.Location = new System.Drawing.Point(230, 231);
			this.restoreBtn.Name = "restoreBtn";
			this.restoreBtn.Size = new System.Drawing.Size(120, 23);
			this.restoreBtn.TabIndex = 1;
			this.restoreBtn.Tag = "";
			this.restoreBtn.Text = "Holen";
			this.restoreBtn.UseVisualStyleBackColor = true;
			this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
			// 
			// auxChk
			// 
			this.auxChk.AutoSize = true;
			this.auxChk.Location = new System.Drawing.Point(165, 48);
			this.auxChk.Name = "auxChk";
			this.auxChk.Size = new System.Drawing.Size(82, 17);
			this.auxChk.TabIndex = 2;
			this.auxChk.Text = "Lichtkanten";
			this.auxChk.UseVisualStyleBackColor = true;
			this.auxChk.CheckedChanged += new System.EventHandler(this.auxChk_CheckedChanged);
			// 
			// hiddenChk
			// 
			this.hiddenChk.AutoSize = true;
			this.hiddenChk.Location = new System.Drawing.Point(165, 25);
			this.hiddenChk.Name = "hiddenChk";
			this.hiddenChk.Size = new System.Drawing.Size(106, 17);
			this.hiddenChk.TabIndex = 1;
			this.hiddenChk.Text = "Verdeckte Linien";
			this.hiddenChk.UseVisualStyleBackColor = true;
			this.hiddenChk.CheckedChanged += new System.EventHandler(this.hiddenChk_CheckedChanged);
			// 
			// imgDp
			// 
			this.imgDp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.imgDp.BackColor = System.Drawing.SystemColors.Control;
			this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgDp.Location = new System.Drawing.Point(12, 34);
			this.imgDp.MinimumSize = new System.Drawing.Size(371, 342);
			this.imgDp.Name = "imgDp";
			this.imgDp.Size = new System.Drawing.Size(371, 342);
			this.imgDp.TabIndex = 40;
			this.imgDp.TabStop = false;
			this.imgDp.Click += new System.EventHandler(this.imgDp_Click);
			this.imgDp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imgDp_MouseDown);
			// 
			// gb1
			// 
			this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gb1.Controls.Add(this.auxChk);
			this.gb1.Controls.Add(this.centerChk);
			this.gb1.Controls.Add(this.hiddenChk);
			this.gb1.Location = new System.Drawing.Point(12, 382);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(371, 82);
			this.gb1.TabIndex = 1;
			this.gb1.TabStop = false;
			this.gb1.Text = "Darstellung";
			// 
			// centerChk
			// 
			this.centerChk.AutoSize = true;
			this.centerChk.Checked = true;
			this.centerChk.CheckState = System.Windows.Forms.CheckState.Checked;
			this.centerChk.Location = new System.Drawing.Point(22, 25);
			this.centerChk.Name = "centerChk";
			this.centerChk.Size = new System.Drawing.Size(86, 17);
			this.centerChk.TabIndex = 0;
			this.centerChk.Text = "Mittelachsen";
			this.centerChk.UseVisualStyleBackColor = true;
			this.centerChk.CheckedChanged += new System.EventHandler(this.centerChk_CheckedChanged);
			// 
			// BanisterDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(767, 503);
			this.Controls.Add(this.gb1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.imgDp);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(783, 541);
			this.Name = "BanisterDlg";
			this.Text = "Staketenteilung";
			this.Controls.SetChildIndex(this.imgDp, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.gb1, 0);
			this.panel4.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.propTab.ResumeLayout(false);
			this.gb6.ResumeLayout(false);
			this.gb6.PerformLayout();
			this.gb5.ResumeLayout(false);
			this.gb5.PerformLayout();
			this.gb2.ResumeLayout(false);
			this.gb3.ResumeLayout(false);
			this.gb3.PerformLayout();
			this.gb4.ResumeLayout(false);
			this.gb4.PerformLayout();
			this.gb7.ResumeLayout(false);
			this.gb7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.profImgDp)).EndInit();
			this.adminTab.ResumeLayout(false);
			this.gb8.ResumeLayout(false);
			this.gb8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
			this.gb1.ResumeLayout(false);
			this.gb1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Only the left button updates the stored point. Other buttons leave the previous position
		/// in place for the next click.
		/// </summary>
		private void imgDp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Left)
			{
				_clickedPoint=new Point(e.X,e.Y);
			}
		}
		/// <summary>
		/// Picks the path segment nearest the click and stores its position in VL0 as IDX, then
		/// redraws the preview.
		/// </summary>
		private void imgDp_Click(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;

			// vertex list
			DalreLor.VertexArray vl1=new DalreLor.VertexArray();
			// VL0 is the vertex list whose positions IDX refers to. The picked segment is looked
			// up in this list.
			_banisterData.att_get("VL0", ref vl1);			// VL0 defines to set the IDX
			#region picked vertex

			DalreLor.DataItem anOBJ		= _banisterData.att_get("IMG");	
			DalreLor.Point3dArray imgDp_ext	= new DalreLor.Point3dArray();
			anOBJ.get("EXT",ref imgDp_ext);
			DalreLor.Point3d exp1		= imgDp_ext.getPt(0);
			DalreLor.Point3d exp2		= imgDp_ext.getPt(1);
			//
			DalreLor.Point3d pickvtx	= imgDp.GetPoint(_clickedPoint);
			// Returns the vertex of vl1 nearest the picked point. Its index is recovered by the
			// loop below.
			DalreLor.Vertex knotten	= Main.gVxSearchNear(vl1,pickvtx);
			// Stays 0 when no element matches, so an unmatched pick selects the first segment.
			int index=0;
			// compare knotten with elements of vl1
			for(int i=0;i<vl1.len();i++)
			{
				// Compares both endpoints and the bulge with exact `==`. A match therefore needs
				// identical doubles, and the first identical entry wins.
				if((knotten.p1.x== vl1.getVertex(i).p1.x) && (knotten.p1.y== vl1.getVertex(i).p1.y) && (knotten.p1.z== vl1.getVertex(i).p1.z) &&
					(knotten.p2.x== vl1.getVertex(i).p2.x) && (knotten.p2.y== vl1.getVertex(i).p2.y) && (knotten.p2.z== vl1.getVertex(i).p2.z) &&
					(knotten.bulg== vl1.getVertex(i).bulg))
					
				{
					index=i;		// found
					break;
				}
			}
			#endregion
			// Any value stored here is later clamped to the length of VL0 by `propDefaults`.
			_banisterData.att_set("IDX", index);
			defaults0();
		}
		/// <summary>
		/// Stores the centre-line switch as 1 or 0. `defaults0` reads it back with `== 1`, and
		/// `image` reads the DATA/CENTER flag to decide whether axis lines are drawn.
		/// </summary>
		private void centerChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			_banisterData.att_set("CENTER", centerChk.Checked?1:0);
			defaults0();
		}
		/// <summary>
		/// Edits one bit of the BAR item's AXIS mask: a cleared checkbox sets the noaxi bit, a
		/// checked one removes it. Example, if noaxi were 4 and AXIS 6: checked gives 6&amp;4 == 4,
		/// so 6-4 = 2; unchecked gives 6|4 = 6, which is unchanged.
		/// </summary>
		private void hiddenChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			DalreLor.DataItem barGeom=_banisterData.att_get("BAR");
			int axisAttr=0;
			// A missing BAR item leaves axisAttr at 0, so unchecking yields just the noaxi bit.
			if (barGeom!=null) barGeom.get("AXIS",ref axisAttr);
			int axi=0;
			if (!hiddenChk.Checked)
				axi=(int)ebanner.noaxi|axisAttr;	// add
			else
				axi=(int)ebanner.noaxi==((int)ebanner.noaxi & axisAttr )?axisAttr-(int)ebanner.noaxi:axisAttr;	// remove

			// An empty item stands in when no bar is stored yet.
			if (barGeom==null) barGeom=new DalreLor.DataItem();
			// The new mask is stored in the BAR item and the item is written back. `propDefaults`
			// then redraws both previews from it.
			barGeom.set("AXIS",axi);
			_banisterData.att_set("BAR", barGeom);
			propDefaults();
		}
		/// <summary>
		/// Same bit handling as `hiddenChk`, using the noaux bit. Subtracting only when the bit is
		/// present keeps the mask from going wrong when the bit is already clear.
		/// </summary>
		private void auxChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			DalreLor.DataItem barGeom=_banisterData.att_get("BAR");
			int axisAttr=0;
			if (barGeom!=null) barGeom.get("AXIS",ref axisAttr);
			int axi=0;
			if(!auxChk.Checked)
				axi=(int)ebanner.noaux|axisAttr;	// add
			else
				axi=(int)ebanner.noaux==((int)ebanner.noaux & axisAttr )?axisAttr-(int)ebanner.noaux:axisAttr;	// remove

			if (barGeom==null) barGeom=new DalreLor.DataItem();
			barGeom.set("AXIS",axi);
			_banisterData.att_set("BAR", barGeom);
			propDefaults();
		}
		/// <summary>
		/// Records the chosen tab as MODE, the value `DlgInit` reads to decide which tab to open,
		/// then fills that tab.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			if(tabControl1.SelectedTab == propTab)
			{
				_banisterData.att_set("MODE","PROP");
				defaults0();
				propDefaults();
			}
			else if(tabControl1.SelectedTab == adminTab)
			{
				_banisterData.att_set("MODE","ADMIN");
				defaults0();
				adminDefaults();
			}
		}
		#endregion

		#region Functions
		/// <summary>
		/// Refreshes the three display checkboxes and the layout preview from the attributes. The
		/// guard flag keeps their CheckedChanged handlers from writing back.
		/// </summary>
		private void defaults0()
		{
			m_defaults_is_running=true;

			DalreLor.DataItem barGeom=_banisterData.att_get("BAR");
			// bool
			int axisAttr=0;
			if (barGeom!=null) barGeom.get("AXIS",ref axisAttr);
			int centerAttr=0; 
			_banisterData.att_get("CENTER", ref centerAttr);
			// Only a stored CENTER of exactly 1 checks the box. Any other value, including 0,
			// leaves it cleared.
			centerChk.Checked	=	centerAttr==1;
			// Inverse of the handler: the box is checked when the noaxi bit is clear in AXIS. The
			// next line does the same for noaux.
			hiddenChk.Checked	=	(int) ebanner.noaxi == ( (int) ebanner.noaxi & axisAttr)?false:true;
			auxChk.Checked		=	(int) ebanner.noaux == ( (int) ebanner.noaux & axisAttr)?false:true;

			// imageDp
			DalreLor.DtaFilePointer obj=DtaFilePointer.open(DtaType.kMemory,  DtaFilePointer.kReadWrite);	
			_banisterData.att_to_obj(ref obj);
			image(imgDp.gdx(), obj, new DalreLor.DataItem());
			// Fits the view to whatever `image` just drew, including an empty list when the
			// calculation fails.
			imgDp.zoomExtents();
			DtaFilePointer.close(ref obj);
			m_defaults_is_running=false;
		}
		// äquivalent zu FCTN_CHG
		static public DalreLor.GdxInterface image_interface (DalreLor.DtaFilePointer obj,DalreLor.DataItem parm) 
		{
			// Stays null when the drawing produced no elements, so callers can tell an empty
			// result from a display list.
			DalreLor.GdxInterface res=null;
			Gdx img = new Gdx();
			image(img, obj, parm);
			if(img.lenGet()>0) 
			{
				res = new DalreLor.GdxInterface();
				// Only the display list is handed over. The local `Gdx` is not returned.
				res.setDisplayList(img.getDisplayList());
			}
			return res;
		}
		/*********************************************************************/
		/*                                                                   */
		/*  FUNCTION	static public void image ( Gdx image, DtaFilePointer obj, DataItem parm)	*/
		/*		      							 							 */
		/*  ABSTRACT : builds the representation list of object obj within image	*/	
		/*             region.								 */
		/*  called by : design                                       */
		/*  RETURN : it contains the built figure.							 */
		/*********************************************************************/
		static public void image (Gdx gdx, DalreLor.DtaFilePointer obj, DalreLor.DataItem parm)
		{
			// A null object returns before `clear`, so the target keeps its previous content.
			if(obj==null)										            return;
			// default properties
			gdx.clear();
			// Calculates the banister geometry from the whole object data. A null result leaves
			// the just-cleared display empty.
			DalreLor.DataItem banisterGeom= Main.banisterCalc(obj.get(null), new DalreLor.DataItem());
			if (banisterGeom==null)											return;

			// vertex lists
			DalreLor.VertexArray vl1 =new DalreLor.VertexArray();
			DalreLor.VertexArray vlRay =new DalreLor.VertexArray();
			// VL0 holds the path segments and VLR the ray lines. Both are drawn unconditionally.
			banisterGeom.get("VL0", ref vl1);
			banisterGeom.get("VLR", ref vlRay);
			// vertex list of spec points
			int vlrIdx=0;
			// Index of the picked segment. It is highlighted only when the data aligns to the
			// baseline.
			obj.get(new object[]{"GEOM","IDX"}, ref vlrIdx);
		
			// determine if band is aligned to the baseline
			string align="";
			obj.get(new object[]{"DATA","ALIGN"}, ref align);
			bool isAligned=("BASELINE"==align);

			// determine if axes should be shown
			bool axiDsp=false;
			obj.get(new object[]{"DATA","CENTER"}, ref axiDsp);

			// delistier color
			DalreLor.DataItem knotten =obj.get(new object[]{"DATA","BAR"});
			// With no BAR item, PART_CON reads as empty and `layerColor` is given an empty layer
			// name for the slice colour.
			if (knotten==null) knotten=new DalreLor.DataItem();
			string lyrCon="";
			knotten.get("PART_CON", ref lyrCon);
			DalreLor.Color scColor= new DalreLor.Color();
			Main.layerColor(ref scColor,lyrCon);

			// OTF
			uint flag_otf = 1280u;
			// Rays and path use fixed flags and default colours. The next statement draws the
			// vertex at IDX again in highlight colour, but only for BASELINE alignment.
			gdx.imageVl(null, flag_otf, vlRay, new DalreLor.Color());
			// render thread of Knotten into displaylist
			uint flag = 1024u;
			gdx.imageVl(null, flag, vl1, new DalreLor.Color());

			// show only picked member
			if(isAligned) gdx.imageVl(null, GdxBasics.flag_make(0u, Gdx.color.COLOR_HL),new VertexArray(vl1.getVertex(vlrIdx)));


			// show center, right, left, start,end lines
			object[] axiNamList =new object[0];
			#region show center, right, left, start, finish lines
			// Collects the sub-keys under AXIS. Each key names one axis entry whose lines are
			// drawn below.
			banisterGeom.getKeyList(ref axiNamList,"AXIS");
			// display axi, if CENTER flag set
			for (int j=0; j<axiNamList.Length;j++)
			{
				// The cast requires every AXIS key to be an int.
				int i=(int)axiNamList[j];
				#region show left, center ,right lines
				DalreLor.Vertex vx=new DalreLor.Vertex();
				banisterGeom.get(new object[]{"AXIS",i,"VX"}, ref vx);
				// The axis line itself is drawn only when CENTER is set. RIGHT, LEFT and the
				// START/END slices below are drawn whenever present, in the layer colour.
				if (axiDsp)
					gdx.imageVl(null, GdxBasics.flag_make(0u, Gdx.color.COLOR_AXIS),new VertexArray(vx));

				// RIGHT
				if(banisterGeom.get(new object[]{"AXIS",i, "RIGHT"},ref vx))	//axisending and kinkcritical
					gdx.imageVl(null, 0u,new VertexArray(vx),scColor);

				// LEFT
				if(banisterGeom.get(new object[]{"AXIS",i, "LEFT"},ref vx))	
					gdx.imageVl(null, 0u,new VertexArray(vx),scColor);

				// START
				DalreLor.VertexArray vlx=new DalreLor.VertexArray(); // surf, cont 
				// `get` returns whether the key exists, so an absent slice is skipped rather than
				// drawn with stale data left in `vlx` from a previous iteration.
				if(banisterGeom.get(new object[]{"AXIS",i,"SLICE", "START"},ref vlx))
					gdx.imageVl(null,0u,vlx,scColor);

				// END
				if(banisterGeom.get(new object[]{"AXIS",i,"SLICE", "END"},ref vlx))
					gdx.imageVl(null,0u,vlx,scColor);

				#endregion
			}
			#endregion

			// register maxima of displaylist
			DalreLor.Point3d ptMin = null, ptMax = null;
			// Takes the extent of everything drawn above as a min/max corner pair.
			gdx.extmaxGet(ref ptMin, ref ptMax);
			DalreLor.Point3dArray minmax=new DalreLor.Point3dArray(); // surf, cont 
			minmax.append(ptMin);
			minmax.append(ptMax);
			// Stores the two corners as a two-element array under `*BANISTER*`/IMG/EXT in the
			// configuration.
			Main.cfgSet(new string[]{"*BANISTER*","IMG","EXT"},minmax);
		}
		
		/// <summary>
		/// REL selects the distance reference: DLO for this radio, AXIS for the next one.
		/// `propDefaults` checks each radio by comparing REL with the same strings.
		/// </summary>
		private void dloRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			_banisterData.att_set("REL", "DLO");
			propDefaults();
		}

		private void axisRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			_banisterData.att_set("REL", "AXIS");
			propDefaults();
		}
		/// <summary>
		/// Reads the typed maximum distance and stores it as DMAX, then recalculates. `e.Cancel` is
		/// never set, so focus always leaves the box.
		/// </summary>
		private void dmaxTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(m_defaults_is_running)			return;
			double aDist=0;
			_banisterData.att_get("DMAX", ref aDist);
			// Seeded with the stored DMAX, so a value `getVal` does not overwrite keeps the
			// previous distance.
			double aVal=aDist;
			dmaxTb.getVal(ref aVal);
			// Writes the value back into the box so its text matches what is stored.
			dmaxTb.setVal(aVal);
			_banisterData.att_set("DMAX", aVal);
			propDefaults();
		}
		private void ucsRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			// ALIGN is UCS or BASELINE. `image` tests for BASELINE to highlight the picked
			// segment.
			_banisterData.att_set("ALIGN", "UCS");
			propDefaults();
		}

		private void baselineRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			_banisterData.att_set("ALIGN", "BASELINE");
			propDefaults();
		}

		private void vertRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			// Vertical is stored as π/2 radians. `propDefaults` checks `vertRadio` by exact
			// equality with the same expression, so both must stay identical.
			double angle=Math.PI/2.0;
			_banisterData.att_set("ANGLE", angle);
			propDefaults();
		}

		private void horRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			// Horizontal is stored as exactly 0, which `propDefaults` also matches exactly.
			double angle=0;
			_banisterData.att_set("ANGLE", angle);
			propDefaults();
		}

		private void orthoRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			// CUT is ORTHO or OUTL, matched by the same strings in `propDefaults`.
			_banisterData.att_set("CUT", "ORTHO");
			propDefaults();
		}
		private void outlRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			_banisterData.att_set("CUT", "OUTL");
			propDefaults();
		}
		/// <summary>
		/// Switches the bar between profile sources while keeping its AXIS mask and VIEW. The
		/// previous profile is remembered per source type so that switching back can restore it.
		/// </summary>
		private void sourceCb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			// Maps source keys to localised display texts. The combo index is turned back into a
			// key by its position in this key list.
			DalreLor.DataItem clr=new DalreLor.DataItem();
			clr.set("DIN",Main.msgGet("ATH_BGR_005","Normteil"));	// want
			clr.set("HLBZ",Main.msgGet("ATH_BGR_006","Halbzeug"));	// want

			//  get modified beam from beamgeom
			DalreLor.DataItem barGeom=_banisterData.att_get("BAR");
			if (barGeom==null) barGeom=new DalreLor.DataItem();
			// get modified barGeom
			string typeGeom="";								// present
			barGeom.get("TYPE", ref typeGeom);
			int views=0;
			barGeom.get("VIEW", ref views);
			// check presenence
			object[] cas= new object[0];
			clr.getKeyList(ref cas);
			string typeClr="";								// wanted
			// An index past the end of the key list leaves `typeClr` empty.
			if((cas.Length>0) && (cas.Length>sourceCb.SelectedIndex)) 
				typeClr=(string)cas[sourceCb.SelectedIndex];
			// Runs only when the selected type differs from the bar's stored TYPE, so reselecting
			// the current type does nothing.
			if(typeClr!=typeGeom)							// if the parameter to sourceCb_SelectedChangedIdx is wrong
			{
				// try to load from init and retain barGeom's pos
				string wantedInit=Main.objKey(barGeom, 4);
				// preselect 0,90,180,270
				int angle=0;
				// Despite the variable name, this is the AXIS mask the display checkboxes edit. It
				// is copied onto the regenerated bar together with VIEW so those settings survive
				// the switch.
				barGeom.get("AXIS",ref angle);
				//get last transformed wanted banister
				DataItem init_dta=_banisterData.att_get("INIT");
				if (init_dta==null) init_dta=new DataItem();
				init_dta.set(typeGeom,wantedInit);
				_banisterData.att_set("INIT", init_dta);
				init_dta.get(typeClr,ref wantedInit);
				// Builds generation data from the stored key. `objGen` then regenerates the
				// cross-section before it replaces BAR.
				DalreLor.DataItem want= Main.objKeyToGen(wantedInit);
				want.set("AXIS",angle);
				want.set("VIEW",views);
				//transform cross section
				Main.objGen(ref want);
				// safe the banister
				_banisterData.att_set("BAR", want);
				propDefaults();
			}
		}
		/// <summary>
		/// Opens the object editor on the bar with VIEW set to 0. The original VIEW is put back on
		/// the edited result.
		/// </summary>
		private void editBtn_Click(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;

			DalreLor.DataItem barGeom=_banisterData.att_get("BAR");
			if (barGeom==null) barGeom=new DalreLor.DataItem();
			int beamView=0;
			barGeom.get("VIEW",ref beamView);
			barGeom.set("VIEW",0);
			DalreLor.DataItem beamNew= SolriNia.LspFcn.athObjEdit(barGeom, 1);
			// A null result, such as a cancelled edit, leaves BAR as stored and skips the refresh.
			if(beamNew!=null)
			{
				beamNew.set("VIEW",beamView);
				_banisterData.att_set("BAR", beamNew);
				propDefaults();
			}
		}

		/// <summary>
		/// Each projection button writes its own VIEW code into BAR: 1 here, 33, 2 and 34 in the
		/// next three handlers. `propDefaults` and `imageProf` match on these same four values.
		/// </summary>
		private void project0_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			DalreLor.DataItem barGeom=_banisterData.att_get("BAR");
			if (barGeom==null) barGeom=new DalreLor.DataItem();
			barGeom.set("VIEW",1);
			_banisterData.att_set("BAR", barGeom);
			propDefaults();
		}

		private void projectU_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			DalreLor.DataItem barGeom=_banisterData.att_get("BAR");
			if (barGeom==null) barGeom=new DalreLor.DataItem();
			barGeom.set("VIEW",33);
			_banisterData.att_set("BAR", barGeom);
			propDefaults();
		}

		private void projectS_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			DalreLor.DataItem barGeom=_banisterData.att_get("BAR");
			if (barGeom==null) barGeom=new DalreLor.DataItem();
			barGeom.set("VIEW",2);
			_banisterData.att_set("BAR", barGeom);
			propDefaults();
		}

		private void projectN_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			DalreLor.DataItem barGeom=_banisterData.att_get("BAR");
			if (barGeom==null) barGeom=new DalreLor.DataItem();
			barGeom.set("VIEW",34);
			_banisterData.att_set("BAR", barGeom);
			propDefaults();
		}
		/// <summary>
		/// Draws the bar's cross-section and a second, transformed copy beside it in the profile
		/// preview. The copy's placement depends on VIEW.
		/// </summary>
		private void imageProf(DalreLor.DataItem obj, DalreLor.DataItem parm)
		{
			if(obj== null) return;
			profImgDp.gdx().clear();

			// barGeom
			DalreLor.DataItem barGeom=obj.get(new object[]{"DATA","BAR"});
			if (barGeom==null) barGeom=new DalreLor.DataItem();
			int beamView=0;
			barGeom.get("VIEW",ref beamView);
			// add cross section display
			profImgDp.gdx().AddDisplayList(Main.gdx_image_obj(barGeom, new DataItem()));
			// get beams path dims
			DalreLor.Point3d pmin=null, pmax=null;
			// Extents of the first drawing. They are null when nothing was drawn, which leaves
			// `dim` at 0 and puts the second copy at the origin.
			profImgDp.gdx().extmaxGet(ref pmin, ref pmax);
			double dim=0;
			if((pmin!=null) && (pmax!=null))
				dim=Main.gPDistW(pmin, pmax, 0);
			int pjv=0;
			// Maps VIEW to the view of the second copy: 2 and 1 give 0, while 34 and 33 give 32.
			// Any other VIEW keeps 0.
			switch(beamView)
			{
				case 2:
					pjv=0;
					break;
				case 34:
					pjv=32;
					break;
				case 1:
					pjv=0;
					break;
				case 33:
					pjv=32;
					break;
			}
			// Views 1 and 33 rotate the copy by π/2. Only view 1 mirrors it by scaling x and y
			// with −1.
			double ang = (beamView==1 || beamView==33? Math.PI / 2 : 0 );
			double flp = beamView == 1 ? -1 : +1;
			// brg
			DalreLor.DataItem brgLcl = new DataItem(barGeom);
			brgLcl.set("VIEW",pjv);
			DalreLor.Matrix3d brgMat=new Matrix3d();
			DalreLor.Vector3d brgVec=new Vector3d();
			// Views 2 and 1 place the copy at 1.3·dim along x, and all others at 0.3·dim. Example:
			// with dim 100 and VIEW 2 the offset is 130.
			if(beamView==2 || beamView==1)
				brgVec= new Vector3d(1.3*dim, 0, 0);
			else
				brgVec= new Vector3d(0.3*dim, 0, 0);

			// Combines the (flp, flp, 1) scale, the rotation angle and the offset vector into one
			// matrix. The MTX entry passes it to the second drawing.
			brgMat.setToSRM(new Point3d(flp, flp, 1.0), ang, brgVec);
			DalreLor.DataItem brgTrgFmt =new DataItem();
			brgTrgFmt.set("MTX", brgMat);
			profImgDp.gdx().AddDisplayList(Main.gdx_image_obj(brgLcl, brgTrgFmt));

			// Fits the view so that both copies are visible.
			profImgDp.zoomExtents();
		}
		/*********************************************************************/
		/*																	 */
		/*		FUNCTION	void	propDefaults ()								*/
		/*		ABSTRACT : Set the default values for the dialog widgets (in 	*/
		/*			   mode property). It should only transfer propertie	*/
		/*			   of the banister. Input widget for profile and 		*/
		/*			   on direction control are set.						*/	
		/*                                                                   */
		/*		called by : design											 */
		/*		RETURN : void												*/
		/*********************************************************************/
		private	void	propDefaults ()
		{
			// Raised for the whole refresh, so every radio, combo and text box set below fires no
			// handler.
			m_defaults_is_running=true;

			DalreLor.DataItem clr=new DalreLor.DataItem();
			clr.set("DIN",Main.msgGet("ATH_BGR_005","Normteil"));	// want
			clr.set("HLBZ",Main.msgGet("ATH_BGR_006","Halbzeug"));	// want

			//  properties
			DalreLor.DataItem barGeom=_banisterData.att_get("BAR");
			if (barGeom==null) barGeom=new DalreLor.DataItem();
			string srcBar="";
			barGeom.get("TYPE", ref srcBar);
			// Starts at 2, the code that checks `projectS`, for a BAR without VIEW.
			int views=2;
			barGeom.get("VIEW", ref views);

			string rel="";
			_banisterData.att_get("REL", ref rel);

			double maxDist=0;
			_banisterData.att_get("DMAX", ref maxDist);
			
			double angle=0;
			_banisterData.att_get("ANGLE",ref angle);

			string align="";
			_banisterData.att_get("ALIGN", ref align);

			string cut="";
			_banisterData.att_get("CUT", ref cut);

			// transfer this value to the conduit
			DalreLor.Ename plinObj =new DalreLor.Ename();
			// A non-empty ORIG entity changes the UCS radio caption to the OKS resource text
			// further down.
			_banisterData.att_get("ORIG", ref plinObj);
			// revise label
			string label="";
			string[] str=new string[0];
			// `ldrTxtNrm` is applied only when `objTxtGen` succeeds. The resulting lines are
			// joined with spaces into the label.
			if(Main.objTxtGen(ref str, barGeom))	str=Main.ldrTxtNrm(str);
			if(str.Length>0) label=cpl.lst_key(str, " ");

			// get the succeeded calc parms from the container
			DalreLor.DtaFilePointer obj=DtaFilePointer.open(DtaType.kMemory,  DtaFilePointer.kReadWrite);	
			_banisterData.att_to_obj(ref obj);
			// Recalculates the banister so that the actual spacing and bar count can be shown. A
			// null result leaves both at 0.
			DalreLor.DataItem banParms= Main.banisterCalc(obj.get(null), new DalreLor.DataItem());
			DtaFilePointer.close(ref obj);

			// dist,nbr
			double dist=0;			
			int nbr=0;
			if (banParms!=null)
			{
				banParms.get("DIST", ref dist);
				banParms.get("BARS", ref nbr);
			}

			// index of picked defaults
			DalreLor.VertexArray vl1=new DalreLor.VertexArray();
			_banisterData.att_get("VL0", ref vl1);
			int index=0;
			_banisterData.att_get("IDX", ref index);
			// Clamps the picked index to the last vertex of VL0, so a list that got shorter keeps
			// IDX in range; with an empty list this yields 0.
			index=Math.Max(0,Math.Min(index,vl1.len()-1));	
			// Writes the clamped index back. Example: IDX 7 with 5 vertices gives 4; with an empty
			// list `Min` yields −1 and `Max` lifts it to 0.
			_banisterData.att_set("IDX", index);
			// set attrs
			_banisterData.att_set("DIST", dist);
			_banisterData.att_set("BARS", nbr);

			// view
			project0.Checked	= views==1;
			// Exactly one of the four view buttons is checked for VIEW 1, 33, 2 or 34. Any other
			// value leaves all four unchecked.
			projectU.Checked	= views==33;
			projectS.Checked	= views==2;
			projectN.Checked	= views==34;

			// both of them combo's are attached event methods, so avoid callers
			sourceCb.addDataItemValues(clr);
			// Refills the combo from the same key/text map as `sourceCb_SelectedIndexChanged` and
			// selects the bar's TYPE key.
			sourceCb.selectDataItemKey(srcBar,clr); 

			// settings
			dloRadio.Checked	= rel=="DLO";
			axisRadio.Checked	= rel=="AXIS";

			// Exact comparisons: a stored angle other than 0 or π/2 leaves both direction radios
			// unchecked. REL, ALIGN and CUT behave the same with unknown strings.
			horRadio.Checked	= angle==0;
			vertRadio.Checked	= angle==Math.PI/2.0;

			ucsRadio.Checked		= align=="UCS";
			baselineRadio.Checked	= align=="BASELINE";

			if (!DalreLor.Ename.isNullOrEmpty(plinObj)) 
				ucsRadio.Text				=Main.msgGet("ATH_OBJ_183","OKS");
			else
				ucsRadio.Text					=Main.msgGet("ATH_OBJ_170","BKS");

			orthoRadio.Checked	= cut=="ORTHO";
			outlRadio.Checked	= cut=="OUTL";
			// maxDist
			dmaxTb.setVal(maxDist);
			// dist
			string str1="";
			// The actual spacing is formatted as a float with one decimal in the drawing's format.
			Methods.LabelFormatVal (ref str1, dist, "kFloat", 1, ( DalreLor.lFormat ) getFormat(), true );
			distLbl.Text	= str1;
			// nbr
			nbrLbl.Text		=nbr.ToString();
			// label
			labelLbl.Text	= label; 
			distTxtLbl.Text	= Main.msgGet("ATH_OBJ_167","Ist");

			// profile
			DalreLor.Ename BANObj =new DalreLor.Ename();
			DalreLor.DtaFilePointer baaan;
			// With an edited BANISTER object the profile preview reads that object. Otherwise an
			// empty pointer is used, and `att_to_obj` fills it from the attributes alone.
			if(Main.editObj(ref BANObj, "BANISTER"))
				baaan=DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite, BANObj);
			else
				baaan=new DtaFilePointer();
			// init parms
			_banisterData.att_to_obj(ref baaan);		// override attrbs (init since del Command)

			// image
			imageProf(baaan.get(null), new DalreLor.DataItem());

			// refresh imgDp add title
			obj=DtaFilePointer.open(DtaType.kMemory,  DtaFilePointer.kReadWrite);	
			_banisterData.att_to_obj(ref obj);
			// The layout preview is redrawn from a fresh memory copy, so it reflects the
			// attributes written earlier in this method.
			image(imgDp.gdx(), obj, new DalreLor.DataItem());
			imgDp.zoomExtents();
			DtaFilePointer.close(ref obj);
			// Both pointers are closed before the guard is cleared.
			DtaFilePointer.close(ref baaan);
			
			m_defaults_is_running=false;
		}
		/// <summary>
		/// Stores the chosen country code as COUNTRY and shows the object's LABEL translated for
		/// that country. Without an edited object the label is read from an empty pointer.
		/// </summary>
		private void countryCb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;

			DalreLor.Ename banEname =new DalreLor.Ename();
			DalreLor.DtaFilePointer banObj=new DalreLor.DtaFilePointer();
			if(Main.editObj(ref banEname, "BANISTER"))
				banObj=DalreLor.DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite, banEname);
			string label="";
			banObj.get(new object[]{"","LABEL"}, ref label);
			//
			string countryCode= countryCb.getCountryCode(countryCb.SelectedIndex);
			_banisterData.att_set("COUNTRY",countryCode);
			labelTb.Text	=Main.bezGet(label,countryCode);

			DtaFilePointer.close(ref banObj);
		}
		/// <summary>
		/// Opens the label editor for the current LABEL and country. An empty result changes
		/// nothing.
		/// </summary>
		private void labelEditBtn_Click(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;

			DalreLor.Ename banEname =new DalreLor.Ename();
			DalreLor.DtaFilePointer banObj=new DalreLor.DtaFilePointer();
			if(Main.editObj(ref banEname, "BANISTER"))
				banObj=DalreLor.DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite, banEname);

			string label="";
			banObj.get(new object[]{"","LABEL"}, ref label);
			string country="";
			_banisterData.att_get("COUNTRY", ref country);
			string id = labelEditBtn.Clicked(label, country);
			if(id.Length>0)
			{
				// The new id goes into the object first. `att_from_obj` then copies the whole
				// object into the attributes, so LABEL lives in both.
				banObj.set(new object[]{"","LABEL"},id);
				_banisterData.att_from_obj(ref banObj);		// save
				labelTb.Text=Main.bezGet(id,country);
			}
			DtaFilePointer.close(ref banObj);
		}
		/// <summary>
		/// Lets the text box rewrite the object's LABEL for the stored country, then saves it back.
		/// `e.Cancel` is never set.
		/// </summary>
		private void labelTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(m_defaults_is_running)			return;

			DalreLor.Ename banEname =new DalreLor.Ename();
			DalreLor.DtaFilePointer banObj=new DalreLor.DtaFilePointer();
			if(Main.editObj(ref banEname, "BANISTER"))
				banObj=DalreLor.DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite, banEname);

			string label="";
			banObj.get(new object[]{"","LABEL"}, ref label);
			// "-1" is the country used when no COUNTRY attribute is stored, the same fallback
			// `adminDefaults` starts with.
			string country="-1";
			_banisterData.att_get("COUNTRY", ref country);
			labelTb.Validate(ref label, country);
			banObj.set(new object[]{"","LABEL"},label);
			_banisterData.att_from_obj(ref banObj);			// save

			DtaFilePointer.close(ref banObj);
		}
		private void orderBtn_Click(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;

			DalreLor.Ename banEname =new DalreLor.Ename();
			DalreLor.DtaFilePointer banObj=new DalreLor.DtaFilePointer();
			if(Main.editObj(ref banEname, "BANISTER"))
				banObj=DalreLor.DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite, banEname);

			// Whatever the order menu returns, even an empty string, is written as ORDER and shown
			// in the label.
			string id= SolriNia.Ath.objOrderMenu(banObj.get(""));
			banObj.set(new object[]{"","ORDER"},id);
			_banisterData.att_from_obj(ref banObj);			
			orderLbl.Text=id;
			DtaFilePointer.close(ref banObj);
		}
		/// <summary>
		/// Does nothing unless a BANISTER object is being edited. Otherwise it runs the label
		/// dialog and copies the accepted settings back.
		/// </summary>
		private void txtgenBtn_Click(object sender, System.EventArgs e)
		{		
			if(m_defaults_is_running)			return;

			DalreLor.Ename banEname =new DalreLor.Ename();
			DalreLor.DtaFilePointer banObj=new DalreLor.DtaFilePointer();
			if(Main.editObj(ref banEname, "BANISTER"))
			{
				banObj=DalreLor.DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite, banEname);

				SolriNia.AthDlgEnv env = new SolriNia.AthDlgEnv();
				env.typ="BANISTER";
				DalreLor.DataItem parm=_banisterData.gen(banObj);
				int res = SolriNia.MfcDlg.Label (env, parm);
				// Only a result of 1 applies changes. The settings are then read from the
				// `*ATH_OBJ_TXT*`/GEN configuration item.
				if (res == 1)
				{
					// user data 
					DalreLor.DataItem data	= DalreLor.Main.cfgGet (new object[]{"*ATH_OBJ_TXT*","GEN"});
					int txtgen=0;
					// Each of the five keys is copied only if present. It is written both to the
					// object and to the attributes so the two stay in step.
					if (data.get("TXTGEN",ref txtgen ))
					{ 
						banObj.set(new object[]{"", "TXTGEN"},txtgen);
						_banisterData.att_set("TXTGEN", txtgen);
					}
					int[] txtseqf=new int[0];
					if (data.get("TXTSEQU",ref txtseqf ))
					{ 
						banObj.set(new object[]{"", "TXTSEQU"},txtseqf);
						_banisterData.att_set("TXTSEQU", txtseqf);
					}
					int[] txttyp=new int[0];
					if (data.get("TXTLINE",ref txttyp ))
					{ 
						banObj.set(new object[]{"", "TXTLINE"},txttyp);
						_banisterData.att_set("TXTLINE", txttyp);
					}
					string prefix="";
					if (data.get("PREFIX",ref prefix ))
					{ 
						banObj.set(new object[]{"", "PREFIX"},prefix);
						_banisterData.att_set("PREFIX", prefix);
					}
					string suffix="";
					if (data.get("SUFFIX",ref suffix ))
					{ 
						banObj.set(new object[]{"", "SUFFIX"},suffix);
						_banisterData.att_set("SUFFIX", suffix);
					}
				}
				DtaFilePointer.close(ref banObj);
			}
		}

		private void restoreBtn_Click(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;

			int openBanister=0;				// _ECannotOpenDwgPrf
			// A return of 1 means the object was restored. Any other value skips the reload.
			openBanister = SolriNia.LspDlg.ObjRestore("BANISTER", 1, this.Handle.ToInt64()); // restore object
			if(openBanister==1)
			{
				DalreLor.Ename banEname =new DalreLor.Ename();
				DalreLor.DtaFilePointer banObj=new DalreLor.DtaFilePointer();
				if(Main.editObj(ref banEname, "BANISTER"))
				{
					banObj=DalreLor.DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite, banEname);
					// Copies the restored object into the attributes before `adminDefaults`
					// rereads the fields from the object.
					_banisterData.att_from_obj(ref banObj);		// save
					adminDefaults();							// resets labelTb
					DtaFilePointer.close(ref banObj);
				}
			}
		}
        

		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;

			bool openBanister=false;		// _ECannotOpenDwgPrf
			// Only a true result reloads the attributes and admin fields from the saved object.
			openBanister = SolriNia.LspDlg.ObjSave("BANISTER", this.Handle.ToInt64( ));	// save object
			
			// update edit field
			if(openBanister) 
			{
				DalreLor.Ename banEname =new DalreLor.Ename();
				DalreLor.DtaFilePointer banObj=new DalreLor.DtaFilePointer();
				if(Main.editObj(ref banEname, "BANISTER"))
				{
					banObj=DalreLor.DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite, banEname);
					_banisterData.att_from_obj(ref banObj);		// save
					adminDefaults();							// resets labelTb
					DtaFilePointer.close(ref banObj);
				}
			}
		}

		private void objectBtn_Click(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;
			// Records 4 in `m_ret` and closes the form without writing any attribute.
			m_ret=4;
			Close();
		}

		private void presetBtn_Click(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;

			DalreLor.Ename banEname =new DalreLor.Ename();
			DalreLor.DtaFilePointer banObj=new DalreLor.DtaFilePointer();
			if(Main.editObj(ref banEname, "BANISTER"))
			{
				banObj=DalreLor.DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite, banEname);		// inherits from BANParms
				// `gen` merges the attributes with the object into the preset data.
				DalreLor.DataItem fcts_arg=_banisterData.gen(banObj);
				string[] fcts_arr = new string[]{"VERS", "DIST", "BARS"};	// DATA TYPE only
				// The listed keys are set to null so the version and the calculated spacing and
				// count are not stored in the preset.
				foreach(string key in fcts_arr)
					fcts_arg.set(key,null);
				SolriNia.Ath.ObjPresetSave("BANISTER",fcts_arg);

				// Refreshes the admin tab, which re-enables `presetRemBtn` once a preset file
				// exists.
				adminDefaults();
				DtaFilePointer.close(ref banObj);
			}
		}

		private void presetRemBtn_Click(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;

			DalreLor.Ename banEname =new DalreLor.Ename();
			if(Main.editObj(ref banEname, "BANISTER"))
			{
				using(DalreLor.DtaFilePointer obj=DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite,banEname,""))
				{
					// The message and refresh happen only when removal returns 1.
					if(SolriNia.Ath.ObjPresetRem("BANISTER")==1)
					{
						string title=Main.msgGet ("ATH_OBJ_158","Staketenteilung");
						title+="\n"+Main.msgGet("ATH_ELEM_049","Voreinstellungen entfernt");
						System.Windows.Forms.MessageBox.Show(title,Main.MsgBoxTitle(),MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						adminDefaults();
					}
				}
			}
		}

		/// <summary>
		/// Clears all attributes and reduces the edited object to a bare TYPE of BANISTER, then
		/// rebuilds the display and admin fields.
		/// </summary>
		private void resetBtn_Click(object sender, System.EventArgs e)
		{
			if(m_defaults_is_running)			return;

			DalreLor.Ename banEname =new DalreLor.Ename();
			DalreLor.DtaFilePointer bObj=null;
			if(Main.editObj(ref banEname, "BANISTER"))
				bObj=DalreLor.DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite, banEname);

			_banisterData.att_reset();
			DalreLor.DataItem data=new DalreLor.DataItem();
			data.set(new object[]{"","TYPE"},"BANISTER");
			// Without an edited object `bObj` stays null. `att_to_obj` still receives it by
			// reference, and only a non-null pointer is closed.
			if(bObj!=null) bObj.set(null,  data);
			_banisterData.att_to_obj(ref bObj);
			if(bObj!=null)
			{
				DtaFilePointer.close(ref bObj);
			}
			// `defaults0` rereads the now-reset checkboxes and preview, then `adminDefaults`
			// rereads the admin fields.
			defaults0();
			adminDefaults();
		}

		/*********************************************************************/
		/*                                                                   */
		/*		FUNCTION	void	adminDefaults ()								*/
		/*                                                                   */
		/*		ABSTRACT : Set the default value for the banister admin.		*/
		/*                                                                   */
		/*		called by :														*/
		/*		                                                               */
		/*		RETURN : void													*/
		/*                                                                   */
		/*********************************************************************/
		private void adminDefaults ()
		{
			// Fills the admin tab from the edited object and the attributes under the guard flag,
			// then redraws the layout preview.
			m_defaults_is_running=true;

			DalreLor.Ename banEname =new DalreLor.Ename();
			DalreLor.DtaFilePointer banObj=new DalreLor.DtaFilePointer();
			if(Main.editObj(ref banEname, "BANISTER"))
				banObj=DalreLor.DtaFilePointer.open(DtaType.kHiGraph, DtaFilePointer.kReadWrite, banEname);

			// exports the wanted COUNTRY
			string country="-1";
			// COUNTRY comes from the attributes first and from the `_COUNTRY` configuration value
			// only when that attribute is missing.
			if(!_banisterData.att_get("COUNTRY", ref country)) Main.cfgGet("_COUNTRY", ref country);
			// get bezeichnung
			string label="";
			banObj.get(new object[]{"","LABEL"}, ref label);

			// the 123.45€ change functions were initiated in german, so be carefull and dont mix them with userdefined defaults
			string order="";
			string preOrder=Main.objKey(banObj.get(""),(int)Main.type.kOPreOrder);  // just check existence of cfgorders
			string currOrder=Main.objKey(banObj.get(""),(int)Main.type.kOOrder);  // for currency settings
			// Equal keys mean no custom conversion is configured, so ORDER is shown as stored.
			// Otherwise `objOrderGet` converts it.
			if( preOrder==currOrder ) // if no customized change functions are present
				banObj.get(new object[]{"","ORDER"}, ref order);					// only "de"
			else													// transform (123.45€<->123,45€) according to cfgorders
				SolriNia.Ath.objOrderGet(currOrder,ref order);
			orderLbl.Text=order;

			DalreLor.Ename obj = new DalreLor.Ename();										// get objid
			banObj.get(new object[]{"","OBJ"}, ref obj);
			
			// Both labels are filled from the object first. They are then blanked below when the
			// object has no OBJ id, so that check must come after.
			nameLbl.setTxt(banObj);
			folderLbl.setTxt(banObj);
			// The resolved country is stored back, so later label edits use the same code the
			// combo shows.
			_banisterData.att_set("COUNTRY", country);
			countryCb.selectCountry(country);
			labelTb.Text=Main.bezGet(label,country);


			if(DalreLor.Ename.isNullOrEmpty(obj)) 
			{
				nameLbl.Text="";
				folderLbl.Text="";
			}

			// preparations
			object[] fileNamList=new object[0];
			Main.cfgDir(CFG.Path("*ATH_OBJ_PROP*","*BANISTER*"), ref fileNamList);
			// The remove-preset button is enabled only when the BANISTER preset directory lists at
			// least one file.
			presetRemBtn.Enabled=fileNamList.Length>0;

			// imageDp
			DalreLor.DtaFilePointer pm=DtaFilePointer.open(DtaType.kMemory,  DtaFilePointer.kReadWrite);	
			// Redraws the layout preview from a memory copy of the attributes, the same way
			// `defaults0` does.
			_banisterData.att_to_obj(ref pm);
			image(imgDp.gdx(), pm, new DalreLor.DataItem());
			imgDp.zoomExtents();
			DtaFilePointer.close(ref pm);

			DtaFilePointer.close(ref banObj);
			m_defaults_is_running=false;
		}



		#endregion
	}
}
