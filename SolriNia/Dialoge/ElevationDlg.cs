/*
 * Runs a tabbed dialog for picking and managing elevation objects, with an object tree, project
 * assignment, positioning prefixes and evaluation output. DlgInit builds the tree view at run
 * time, sets edit flags and formats on the text boxes, and reopens the tab named by the stored
 * "*ELEVATION*"/"MODE" config value; switching tabs writes that value back. Each tab switch calls
 * defaults0 first and then the routine for that tab. The m_defaults_is_running flag makes the
 * event handlers return at once while defaults are being filled. Closing buttons and menu items
 * put a result code in m_ret and close the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;
using DalreLor;

namespace SolriNia.Dialoge {
	public partial class ElevationDlg : CplForm {
		/// <summary>
		/// Container for designer-created components; it stays null unless such components are
		/// added.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Preview display; zoomExtents is called on it after every tab setup so the picture fits
		/// the refreshed content.
		/// </summary>
		CplDisplayImage imgDp;
		private CplTabControl tabControl1;
		private System.Windows.Forms.TabPage mainTab;
		private System.Windows.Forms.TabPage projectTab;
		private System.Windows.Forms.GroupBox gb5;
		private System.Windows.Forms.RadioButton drawRadio;
		private System.Windows.Forms.RadioButton bimRadio;
		private System.Windows.Forms.Label drawObjectsLbl;
		private System.Windows.Forms.Label bimObjectsLbl;
		private System.Windows.Forms.Button nbrBtn;
		private System.Windows.Forms.RadioButton view0Radio;
		private System.Windows.Forms.RadioButton view1Radio;
		private System.Windows.Forms.Button purgeBtn;
		private System.Windows.Forms.Button editBtn;
		private System.Windows.Forms.Button objectBtn;
		private System.Windows.Forms.TabPage positioningTab;
		private System.Windows.Forms.TabPage evaluationTab;
		private System.Windows.Forms.GroupBox gb1;
		private System.Windows.Forms.Label labelLbl;
		private System.Windows.Forms.ListBox bindsLb;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label totalLbl;
		private System.Windows.Forms.Button addBtn;
		private System.Windows.Forms.Button remBtn2;
		private System.Windows.Forms.GroupBox gb6;
		private System.Windows.Forms.Label lbl9;
		private System.Windows.Forms.Label lbl10;
		private System.Windows.Forms.Label lbl11;
		private System.Windows.Forms.Label projectNameLbl;
		private System.Windows.Forms.Label offerLbl;
		private System.Windows.Forms.Label lotNameLbl;
		private System.Windows.Forms.Label projectLabelLbl;
		private System.Windows.Forms.Label lotLabelLbl;
		private System.Windows.Forms.Label lbl19;
		private System.Windows.Forms.Label lbl20;
		/// <summary>
		/// Position text; DlgInit sets it up as a string box with the shared format.
		/// </summary>
		private SolriNia.Controls.cplTextBox positionTb;
		/// <summary>
		/// Piece count; DlgInit sets it up as an integer box with flag 71.
		/// </summary>
		private SolriNia.Controls.cplTextBox nbrTb;
		private System.Windows.Forms.Label lbl23;
		private System.Windows.Forms.ComboBox bimPosCb;
		private System.Windows.Forms.Label bimNbrLbl;
		private System.Windows.Forms.Label LabelLbl2;
		private System.Windows.Forms.GroupBox gbMullion;
		private SolriNia.Controls.cplTextBox mullionBarPrefixTb;
		private System.Windows.Forms.Label lbl3;
		private SolriNia.Controls.cplTextBox mullionGlazingPrefixTb;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.GroupBox gbTransom;
		private SolriNia.Controls.cplTextBox transomBarPrefixTb;
		private System.Windows.Forms.Label lbl8;
		private SolriNia.Controls.cplTextBox transomGlazingPrefixTb;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox gbReceptor;
		private SolriNia.Controls.cplTextBox receptorPrefixTb;
		private System.Windows.Forms.Label lbl13;
		private System.Windows.Forms.GroupBox gbPanel;
		private SolriNia.Controls.cplTextBox panelPrefixTb;
		private System.Windows.Forms.Label label3;
		private SolriNia.Controls.cplTextBox framePrefixTb;
		private System.Windows.Forms.Label lbl18;
		private System.Windows.Forms.GroupBox gbBar;
		private SolriNia.Controls.cplTextBox barPrefixTb;
		private System.Windows.Forms.Label label5;
		private SolriNia.Controls.cplTextBox glazingPrefixTb;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button convertBtn;
		private System.Windows.Forms.Button mInsertBtn;
		private SolriNia.Controls.CplErrorMsg errorMsg;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private SolriNia.Controls.CplFlowLayoutForPopup cplFlowLayoutForPopup1;
		private SolriNia.Controls.CplModalPopup cplModalPopup1;
		private System.Windows.Forms.Label labelLbl1;
		private System.Windows.Forms.Label barsLbl1;
		private System.Windows.Forms.Label tagsLbl1;
		private System.Windows.Forms.GroupBox gb8;
		private System.Windows.Forms.Button barOutputBtn;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem remMnu;
		private System.Windows.Forms.ToolStripMenuItem copyMnu;
		private System.Windows.Forms.ToolStripMenuItem moveMnu;
		private System.Windows.Forms.ToolStripMenuItem editMnu;
		private System.Windows.Forms.ToolStripMenuItem tagMnu;
		private SolriNia.Controls.CplModalPopup cplModalPopup2;
		private SolriNia.Controls.CplModalPopup cplModalPopup3;
		private System.Windows.Forms.Label labelLbl4;
		private System.Windows.Forms.Label tagsLbl4;
		private System.Windows.Forms.GroupBox gb16;
		private System.Windows.Forms.Button elevListBtn;
		private System.Windows.Forms.Label labelLbl3;
		private System.Windows.Forms.Label infillsLbl3;
		private System.Windows.Forms.Label tagsLbl3;
		private System.Windows.Forms.GroupBox gb10;
		private System.Windows.Forms.GroupBox gb11;
		private System.Windows.Forms.RadioButton view0Radio2;
		private System.Windows.Forms.RadioButton view1Radio2;
		private System.Windows.Forms.GroupBox gb14;
		private System.Windows.Forms.RadioButton singleRadio;
		private System.Windows.Forms.RadioButton horRadio;
		private System.Windows.Forms.RadioButton verRadio;
		private System.Windows.Forms.Button panelOutputBtn;
		private System.Windows.Forms.GroupBox gb12;
		private System.Windows.Forms.CheckBox isDimChk;
		private System.Windows.Forms.Button dimEditBtn;
		private System.Windows.Forms.GroupBox gb15;
		private System.Windows.Forms.Button panelListBtn;
		private System.Windows.Forms.GroupBox gb13;
		private System.Windows.Forms.CheckBox isLabelChk;
		private System.Windows.Forms.GroupBox gb9;
		private System.Windows.Forms.Button barListBtn;
		private CplErrorMsg cplErrorMsg1;
		/// <summary>
		/// Object tree; it is created, placed and wired in DlgInit rather than here, so every use
		/// before DlgInit runs finds it unassigned.
		/// </summary>
		private ElevationTreeView lstTv;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button applyBtn;
		private System.Windows.Forms.Button resetBtn;
		private SolriNia.Controls.CplModalPopup cplModalPopup4;
		private System.Windows.Forms.Button frontSchemeInsertBtn;
		private SolriNia.Controls.CplModalPopup cplModalPopup5;
		private System.Windows.Forms.Label labelLbl5;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button bgrListBtn;
		private System.Windows.Forms.Label tagsLbl5;

		/// <summary>
		/// m_isInitialized is set only after InitializeComponent has built every designer control.
		/// </summary>
		public ElevationDlg() : base() {
			InitializeComponent();
			m_isInitialized = true;
		}

		/// <summary>
		/// Must run before the dialog is used, because it creates lstTv and sets the text box
		/// behaviour that the defaults routines rely on.
		/// </summary>
		public override void DlgInit()	{
			// Passes a message key with a German fallback; the same pattern is used for every
			// caption in this class.
			setFormText("ATH_CS_BIM_007", "Einsatzelement");
			m_helpTopic = "~_ELEVATION";
			m_bez = "ELEVATION";
			setRscMAP();
			// One edit-property object is reused for every text box; only its fields change
			// between the setEditFlags calls.
			cplEditProp editFlag = new cplEditProp();
			editFlag.type = SolriNia.Controls.cplTextBox.type.kString;
			positionTb.setEditFlags(editFlag);
			// The flag value 71 is never reset afterwards, so every later setEditFlags call in
			// this method receives flag 71 along with kString.
			editFlag.type = SolriNia.Controls.cplTextBox.type.kInt; editFlag.flag = 71;
			nbrTb.setEditFlags(editFlag);
			// Every text box in the groups below gets this same format, taken once from the form.
			lFormat format = (lFormat)getFormat();
			cplTextBox[] positionEdits = { positionTb, nbrTb };
			Array.ForEach(positionEdits, delegate(cplTextBox c) {
				c.setFormat(format);
			});
			editFlag.type = SolriNia.Controls.cplTextBox.type.kString;
			mullionBarPrefixTb.setEditFlags(editFlag);
			mullionGlazingPrefixTb.setEditFlags(editFlag);
			transomBarPrefixTb.setEditFlags(editFlag);
			transomGlazingPrefixTb.setEditFlags(editFlag);
			receptorPrefixTb.setEditFlags(editFlag);
			panelPrefixTb.setEditFlags(editFlag);
			framePrefixTb.setEditFlags(editFlag);
			cplTextBox[] prefixEdits = { mullionBarPrefixTb, mullionGlazingPrefixTb, transomBarPrefixTb, transomGlazingPrefixTb, receptorPrefixTb, panelPrefixTb, framePrefixTb };
			Array.ForEach(prefixEdits, delegate(cplTextBox c) {
				c.setFormat(format);
			});
			editFlag.type = SolriNia.Controls.cplTextBox.type.kString;
			barPrefixTb.setEditFlags(editFlag);
			glazingPrefixTb.setEditFlags(editFlag);
			// panelPrefixTb is set again here and once more below, so it ends with the same string
			// flags and format as the other prefix boxes.
			panelPrefixTb.setEditFlags(editFlag);
			cplTextBox[] barEdits = { barPrefixTb, glazingPrefixTb, panelPrefixTb };
			Array.ForEach(barEdits, delegate(cplTextBox c) {
				c.setFormat(format);
			});
			editFlag.type = SolriNia.Controls.cplTextBox.type.kString;
			panelPrefixTb.setEditFlags(editFlag);
			cplTextBox[] panelEdits = { panelPrefixTb };
			Array.ForEach(panelEdits, delegate(cplTextBox c) {
				c.setFormat(format);
			});
			// The tree is wired to AfterSelect and the context menu and added to mainTab before
			// createTree fills it, so it is already on the form when it is filled.
			lstTv = new SolriNia.Controls.ElevationTreeView();
			lstTv.Location = new System.Drawing.Point(14, 15);
			lstTv.Name = "treeView1";
			lstTv.Size = new System.Drawing.Size(372, 167);
			lstTv.TabIndex = 16;
			lstTv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.lstTv_AfterSelect);
			lstTv.ContextMenuStrip = contextMenuStrip1;
			mainTab.Controls.Add(lstTv);
			// Fill first, then check the current item, then expand; chkCurrentItem works on the
			// nodes that createTree has just made.
			lstTv.createTree();
			lstTv.chkCurrentItem();
			lstTv.ExpandAll();
			// An empty or missing MODE value opens the main tab, the same as "MAIN".
			string mode = "";
			Main.cfgGet(new object[] { "*ELEVATION*", "MODE" }, ref mode);
			// defaults0 and mainDefaults run whichever tab is stored, so the main tab content is
			// always ready; the other branches add their own tab defaults on top.
			defaults0();
			mainDefaults();
			// A MODE string that matches none of the four values selects no tab and calls no extra
			// defaults.
			if (mode == "MAIN" || mode == "")
				tabControl1.SelectedTab = mainTab;
			else if (mode == "PROJECT") {
				tabControl1.SelectedTab = projectTab;
				projectDefaults();
			} else if (mode == "POSITIONING") {
				tabControl1.SelectedTab = positioningTab;
				positioningDefaults();
			} else if (mode == "EVALUATION") {
				tabControl1.SelectedTab = evaluationTab;
				evaluationDefaults();
			}
			// Runs after the tab and its defaults are set, so the zoom fits the final content.
			imgDp.zoomExtents();
		}
		/// <summary>
		/// Shows or hides the prefix groups on the positioning tab according to the SUBTYPE of the
		/// element whose index is stored under "*ELEVATION*"/"ACT".
		/// </summary>
		void updateLayout() {
			int lotNbr = 0;
			Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref lotNbr);
			// The tree map values are copied into an array so the stored number can pick an
			// element by position in that copy.
			Ename[] elements = new Ename[lstTv._treeMap.Values.Count];
			lstTv._treeMap.Values.CopyTo(elements, 0);
			Ename element = new Ename();
			// If the stored index is not below the element count, element stays an empty Ename and
			// no file is opened; for example, with 3 elements and ACT = 3, nothing is read.
			if (elements != null && elements.Length > lotNbr)
				element = elements[lotNbr];
			DtaFilePointer frontFile = new DtaFilePointer();
			if (!Ename.isNullOrEmpty(element))
				frontFile = DtaFilePointer.open(DtaType.kAny, DtaFilePointer.kReadWrite, element, null);
			// LOGI_ELEM is the starting value, so it is the value used whenever the get call
			// leaves subtype unchanged.
			string subtype = "LOGI_ELEM";
			frontFile.get(new object[] { "", "SUBTYPE" }, ref subtype);
			// The pointer is closed right after the single read, before any control is touched.
			DtaFilePointer.close(ref frontFile);
			// Visibility only changes while the positioning tab is selected; on any other tab the
			// method reads the subtype and discards it.
			if (tabControl1.SelectedTab == positioningTab) {
				// FRONT shows the mullion, transom and receptor groups and hides the bar group;
				// the panel group shows both the panel and frame prefixes, and their labels are
				// reset to the FRONT captions.
				if (subtype == "FRONT") {
					gbMullion.Visible = true;
					gbTransom.Visible = true;
					gbReceptor.Visible = true;
					gbBar.Visible = false;
					barPrefixTb.Visible = label5.Visible = false;
					glazingPrefixTb.Visible = label7.Visible = false;
					gbPanel.Visible = true;
					panelPrefixTb.Visible = label3.Visible = true;
					framePrefixTb.Visible = lbl18.Visible = true;
					label3.Text = Main.msgGet("ATH_FRONT_309", "Prefix Füllung");
					lbl18.Text = Main.msgGet("ATH_FRONT_310", "Prefix Einsatzelement");
				} else if (subtype == "ELEM") {
					gbMullion.Visible = false;
					gbTransom.Visible = false;
					gbReceptor.Visible = false;
					gbBar.Visible = true;
					barPrefixTb.Visible = label5.Visible = true;
					glazingPrefixTb.Visible = label7.Visible = true;
					gbPanel.Visible = true;
					panelPrefixTb.Visible = label3.Visible = true;
					framePrefixTb.Visible = lbl18.Visible = false;
					lbl18.Visible = false;
				} else if (subtype == "LOGI_ELEM") {
					// Any subtype other than these three leaves every control as it was.
					gbMullion.Visible = false;
					gbTransom.Visible = false;
					gbReceptor.Visible = false;
					gbBar.Visible = true;
					barPrefixTb.Visible = label5.Visible = true;
					glazingPrefixTb.Visible = label7.Visible = false;
					gbPanel.Visible = true;
					panelPrefixTb.Visible = label3.Visible = true;
					framePrefixTb.Visible = lbl18.Visible = false;
					lbl18.Visible = false;
				}
			}
		}
		/// <summary>
		/// Each entry ties a control name to a message key and a German fallback text; upd at the
		/// end applies the whole list, so every entry must be added before that call.
		/// </summary>
		void setRscMAP() {
			// Keys such as "ATH_CS_BIM_001\\ <" carry a suffix after a backslash that matches the
			// suffix of the fallback text ("Umwandeln <").
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(convertBtn.Name, "ATH_CS_BIM_001\\ <", "Umwandeln <"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(objectBtn.Name, "ATH_BIM_017\\ <", "Objekt <"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_Cancel.Name, "ATH_CS_BIM_002", "Schliessen"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(mainTab.Name, "ATH_BIM_030", "Objekte"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(purgeBtn.Name, "ATH_BIM_007", "Bereinigen"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(editBtn.Name, "ATH_BIM_011\\...", "Bearbeiten ..."));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb5.Name, "ATH_BIM_013", "Einfügen"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(drawRadio.Name, "ATH_BIM_002", "Fertigungszeichnung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(bimRadio.Name, "ATH_BIM_003", "CAD-Position"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(view0Radio.Name, "ATH_BIM_014", "Innenansicht"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(view1Radio.Name, "ATH_BIM_015", "Aussenansicht"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(btn_OK.Name, "ATH_BIM_013", "Einfügen"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(mInsertBtn.Name, "ATH_BIM_016\\...", "Mehrfach..."));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(projectTab.Name, "ATH_BIM_031", "Projekt"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb1.Name, "ATH_BUILD_049", "Zuordnung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl4.Name, "ATH_BUILD_038", "Gesamt:"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(addBtn.Name, "ATH_STAIR_134", "Hinzu"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(remBtn2.Name, "ATH_STAIR_135", "Entf"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb6.Name, "ATH_DCL_ST3D_564", "Zuordnung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl9.Name, "ATH_BUILD_023", "Auftrag"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl10.Name, "ATH_BUILD_009", "Angebot"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl11.Name, "ATH_BUILD_033", "Teilauftrag"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl19.Name, "ATH_BUILD_050", "Position"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl20.Name, "ATH_BUILD_051", "Stückzahl"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl23.Name, "ATH_BIM_039", "CAD-Positionen"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(positioningTab.Name, "ATH_BIM_032", "Einstellungen"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(groupBox1.Name, "ATH_FRONT_306", "Positionierung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gbMullion.Name, "ATH_FRONT_002", "Pfosten"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl3.Name, "ATH_FRONT_307", "Prefix Stabbaugruppe"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl5.Name, "ATH_FRONT_308", "Prefix Verglasung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gbTransom.Name, "ATH_FRONT_003", "Riegel"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl8.Name, "ATH_FRONT_307", "Prefix Stabbaugruppe"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(label2.Name, "ATH_FRONT_308", "Prefix Verglasung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gbReceptor.Name, "ATH_FRONT_177", "Wandanschlussprofil"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl13.Name, "ATH_FRONT_307", "Prefix Stabbaugruppe"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gbPanel.Name, "ATH_FRONT_044", "Füllung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(label3.Name, "ATH_FRONT_309", "Prefix Füllung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(lbl18.Name, "ATH_FRONT_310", "Prefix Einsatzelement"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gbBar.Name, "ATH_BIM_036", "Stäbe"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(label5.Name, "ATH_FRONT_307", "Prefix Stabbaugruppe"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(label7.Name, "ATH_FRONT_308", "Prefix Verglasung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(applyBtn.Name, "ATH_BIM_043", "Anwenden"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(resetBtn.Name, "ATH_BIM_044", "Reset"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(evaluationTab.Name, "ATH_BIM_033", "Auswertung"));
			// Some entries use a literal control name instead of a field's Name; they resolve only
			// through the name lookup done by upd.
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem("barBtn", "ATH_BIM_036", "Stäbe"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb8.Name, "ATH_BIM_027", "Auszug"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(barOutputBtn.Name, "ATH_BIM_027\\...", "Auszug..."));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb9.Name, "ATH_BIM_034", "Liste"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(barListBtn.Name, "ATH_BIM_034\\...", "Liste..."));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem("panelBtn", "ATH_BIM_005", "Füllungen"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb10.Name, "ATH_BIM_027", "Auszug"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb11.Name, "ATH_BIM_022", "Ansicht"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(view0Radio2.Name, "ATH_BIM_021", "Raumseite"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(view1Radio2.Name, "ATH_BIM_020", "Wetterseite"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb12.Name, "ATH_BIM_024", "Bemaßung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb13.Name, "ATH_BIM_025", "Beschriftung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb14.Name, "ATH_BIM_026", "Anordnung"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(singleRadio.Name, "ATH_LOGI_123", "Einzeln"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(horRadio.Name, "ATH_LOGI_124", "Horizontal"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(verRadio.Name, "ATH_LOGI_125", "Vertikal"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(panelOutputBtn.Name, "ATH_BIM_027\\...", "Auszug..."));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb15.Name, "ATH_BIM_034", "Liste"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(panelListBtn.Name, "ATH_BIM_034\\...", "Liste..."));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem("bgrBtn", "ATH_CS_BIM_009", "Baugruppen"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(groupBox2.Name, "ATH_BIM_034", "Liste"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(bgrListBtn.Name, "ATH_BIM_034\\ >", "Liste >"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem("elevationBtn", "ATH_BIM_042", "Elevations"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(gb16.Name, "ATH_BIM_034", "Liste"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(elevListBtn.Name, "ATH_BIM_034\\ >", "Liste >"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem("frontSchemeBtn", "ATH_C3D_100", "Positionsmodell"));
			RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(frontSchemeInsertBtn.Name, "ATH_BIM_013\\ >", "Einfügen >"));
			// Applies the collected captions to this form's controls; calling it before the list
			// is complete would leave the later controls with their designer text.
			upd("RSC", this.Controls);
		}

		/// <summary>
		/// Captions are reloaded from messages each time the menu opens, and the items are then
		/// enabled or disabled to match the object stored under "*ELEVATION*"/"OBJ".
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			remMnu.Text = Main.msgGet("ATH_BIM_008", "Entfernen");
			copyMnu.Text = Main.msgGet("ATH_BIM_009", "Kopieren");
			moveMnu.Text = Main.msgGet("ATH_BIM_010", "Schieben");
			editMnu.Text = Main.msgGet("ATH_BIM_011", "Bearbeiten") + " ...";
			tagMnu.Text = Main.msgGet("ATH_BIM_012", "Kennung") + " ...";
			DalreLor.Ename elevation = new DalreLor.Ename();
			// The file is opened only when the config lookup reports a stored object; otherwise
			// the default pointer is used for the read below.
			bool found = DalreLor.Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref elevation);
			DalreLor.DtaFilePointer elevationFile = new DalreLor.DtaFilePointer();
			if (found) elevationFile = DalreLor.DtaFilePointer.open(DalreLor.DtaType.kAny, DalreLor.DtaFilePointer.kReadWrite, elevation, null);
			// type starts empty, so unless the read yields "ELEVATION", all five menu items are
			// disabled.
			string type = "";
			elevationFile.get(new object[] { "", "TYPE" }, ref type);
			// All five items share one condition: remove, edit, copy, move and tag are all on or
			// all off together.
			remMnu.Enabled = editMnu.Enabled = copyMnu.Enabled = moveMnu.Enabled = tagMnu.Enabled = type == "ELEVATION";
			DalreLor.DtaFilePointer.close(ref elevationFile);
		}

		/// <summary>
		/// Stores the chosen tab as MODE so that DlgInit reopens the same tab next time, then
		/// refreshes common state with defaults0 before the tab's own defaults.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
			// Tab changes made while defaults are being filled are ignored, so they neither store
			// MODE nor start a second round of defaults.
			if (m_defaults_is_running) return;
			if (tabControl1.SelectedTab == mainTab) {
				DalreLor.Main.cfgSet(new object[] { "*ELEVATION*", "MODE" }, "MAIN");
				defaults0();
				mainDefaults();
			} else if (tabControl1.SelectedTab == projectTab) {
				DalreLor.Main.cfgSet(new object[] { "*ELEVATION*", "MODE" }, "PROJECT");
				defaults0();
				projectDefaults();
			} else if (tabControl1.SelectedTab == positioningTab) {
				// updateLayout checks SelectedTab, not MODE, so calling it before the cfgSet still
				// sees the positioning tab.
				updateLayout();
				DalreLor.Main.cfgSet(new object[] { "*ELEVATION*", "MODE" }, "POSITIONING");
				defaults0();
				positioningDefaults();
			} else if (tabControl1.SelectedTab == evaluationTab) {
				DalreLor.Main.cfgSet(new object[] { "*ELEVATION*", "MODE" }, "EVALUATION");
				defaults0();
				evaluationDefaults();
			}
			imgDp.zoomExtents();
		}

		/// <summary>
		/// Result code 2 is left in m_ret for whoever opened the dialog; the form closes straight
		/// away.
		/// </summary>
		private void convertBtn_Click(object sender, EventArgs e) {
			if (m_defaults_is_running) return;
			m_ret = 2;
			Close();
		}

		/// <summary>
		/// Same close pattern as convertBtn_Click, but with result code 11.
		/// </summary>
		private void objectBtn_Click(object sender, EventArgs e) {
			if (m_defaults_is_running) return;
			m_ret = 11;
			Close();
		}

		/// <summary>
		/// Sets the enabled state shared by all tabs and raises m_defaults_is_running for the whole
		/// time, so control events fired here are ignored by the handlers.
		/// </summary>
		private void defaults0() {
			m_defaults_is_running = true;
			// Collects front entities and elem entities into one array; the convert button is
			// enabled when either source returns at least one.
			DalreLor.Ename[] frontAll = new DalreLor.Ename[0];
			frontAll = CplArray.Append<DalreLor.Ename>(frontAll, DalreLor.Main.buildFrontAll());
			frontAll = CplArray.Append<DalreLor.Ename>(frontAll, DalreLor.Main.elemAll());
			convertBtn.Enabled = (frontAll.Length > 0);
			// Needs more than one entry in the "CPL_BIM" dictionary; for example, a single entry
			// leaves the object button disabled.
			objectBtn.Enabled = DalreLor.Main.objDictDir("CPL_BIM").Length > 1;
			// "ATH" is the starting value for the application setting; the evaluation tab is
			// disabled only when the setting is "SCC".
			string appl = "ATH";
			DalreLor.Main.cfgGet("*APPL*", ref appl);
			evaluationTab.Enabled = appl != "SCC";
			// Redraws the tab control so a change to evaluationTab.Enabled shows at once.
			tabControl1.Refresh();
			m_defaults_is_running = false;
		}

		/// <summary>
		/// Lets the tree carry out its action for the new selection first, then refreshes the main
		/// tab so it reflects the result.
		/// </summary>
		private void lstTv_AfterSelect(object sender, TreeViewEventArgs e) {
			if (m_defaults_is_running) return;
			lstTv.action();
			mainDefaults();
		}

		/// <summary>
		/// Asks for confirmation first; only a Yes answer sets result code 3 and closes, and No
		/// leaves the dialog open with m_ret unchanged.
		/// </summary>
		private void remMnu_Click(object sender, EventArgs e) {
			if (m_defaults_is_running) return;
			DialogResult ret = System.Windows.Forms.MessageBox.Show(DalreLor.Main.msgGet("ATH_BIM_060", "Alle Objekte löschen"), DalreLor.Main.MsgBoxTitle(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
			if (ret == DialogResult.Yes) {
				m_ret = 3;
				Close();
			}
		}
	}
}
