/*
 * Runs a tabbed dialog for a facade element with six pages: mullion, transom, receptor, join,
 * raster and panel. DlgInit registers the localized captions, fixes the unit factor and the
 * numeric edit rules, then reads the stored "MODE" config value to choose the opening tab and run
 * that tab's defaults. Each control event is turned into a fixed string key and passed to one
 * dispatch method per tab, so the handlers hold no logic of their own. A tab switch writes the new
 * mode back to the config and reruns the defaults, and action0 ignores events while
 * m_defaults_is_running is set.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SolriNia.Dialoge;
using SolriNia.Controls;
using SolriNia.Basics;
using DalreLor;

namespace SolriNia.Dialoge
{
	public partial class FrontPlusDlg: CplForm
	{
		private IContainer components;
		private CplDisplayImage imgDp;
		private TabControl TabCtrl;
		private TabPage mullionTab;
		private TabPage transomTab;
		private GroupBox gb2;
		private ListBox mullionTypeLb;
		private Label label1;
		private Label lbl7;
		private Label widthMullionTabLbl;
		private Label depthMullionTabLbl;
		private GroupBox gb9;
		private CheckBox isBarMullionTabChk;
		private Label barLabelMullionTabLbl;
		private Button barEditMullionTabBtn;
		private GroupBox gb11;
		private CheckBox isGlazingMullionTabChk;
		private Label glazingLabelMullionTabLbl;
		private Button glazingEditMullionTabBtn;
		private GroupBox groupBox1;
		private ListBox transomTypeLb;
		private Label label2;
		private Label label3;
		private Label widthTransomTabLbl;
		private Label depthTransomTabLbl;
		private GroupBox groupBox2;
		private CheckBox isBarTransomTabChk;
		private Label barLabelTransomTabLbl;
		private Button barEditTransomTabBtn;
		private GroupBox groupBox3;
		private CheckBox isGlazingTransomTabChk;
		private Label glazingLabelTransomTabLbl;
		private Button glazingEditTransomTabBtn;
		private CplDisplayImage barImgTransomTabDp;
		private TabPage receptorTab;
		private GroupBox groupBox5;
		private ListBox receptorTypeLb;
		private Label label4;
		private Label label5;
		private Label widthReceptorTabLbl;
		private Label depthReceptorTabLbl;
		private GroupBox groupBox6;
		private CheckBox isBarReceptorTabChk;
		private Label barLabelReceptorTabLbl;
		private Button barEditReceptorTabBtn;
		private CplDisplayImage barImgReceptorTabDp;
		private TabPage joinTab;
		private GroupBox groupBox8;
		private ListBox infillsLb;
		private GroupBox groupBox9;
		private CheckBox isPanelChk;
		private Label panLabelLbl;
		private Button panEditBtn;
		private Button auditBtn;
		private GroupBox groupBox10;
		private CplComboBox barTypeCb;
		private CplComboBox joinTypeCb;
		private GroupBox gb5;
		private Label label7;
		private CplComboBox contLstCb;
		private CheckBox isContBgrChk;
		private GroupBox gb7;
		private Label label10;
		private CplComboBox adjLstCb;
		private CheckBox isAdjBgrChk;
		private GroupBox gb20;
		private RadioButton zRadio;
		private RadioButton gRadio;
		private RadioButton s2Radio;
		private RadioButton sRadio;
		private RadioButton _0Radio;
		private RadioButton _1Radio;
		private RadioButton xRadio;
		private GroupBox gb12;
		private ListBox cutLstLb;
		private GroupBox groupBox11;
		private CheckBox wChk;
		private Label lbl18;
		private cplTextBox dist1Tb;
		private CplComboBox mode1Cb;
		private CplComboBox notch1Cb;
		private Button joinEditBtn;
		private RadioButton g2Radio;
		private RadioButton nRadio;
		private Label label13;
		private cplTextBox dist0Tb;
		private CplComboBox mode0Cb;
		private CplComboBox notch0Cb;
		private Label objLabelLbl;
		private PictureBox pictureBox8;
		private PictureBox pictureBox9;
		private PictureBox pictureBox5;
		private PictureBox pictureBox6;
		private PictureBox pictureBox7;
		private PictureBox pictureBox4;
		private PictureBox pictureBox3;
		private PictureBox pictureBox2;
		private CplDisplayImage barImgMullionTabDp;
		private CplDisplayImage panImgDp;
		private CplErrorMsg ktErrorMsg;
		private CplErrorMsg sfErrorMsg;
		/// <summary>
		/// Must start at 1, because DlgInit converts this value in place from millimetres to the
		/// length input unit, which leaves a conversion factor here rather than a length.
		/// </summary>
		private double m_scale = 1d;
		private ContextMenuStrip contextMnu;
		private TabPage rasterTab;
		private GroupBox gbRaster;
		private ListBox rstLb;
		private CplErrorMsg errMsg;
		private ListBox barLstLb;
		private ToolStripMenuItem addContextMnu;
		private ToolStripMenuItem remContextMnu;
		private ToolStripMenuItem editContextMnu;
		private CplDisplayImage barImgDp;
		private CplDisplayImage rstImgDp;
		private Button frontBtn;
		private Label rstLstLbl;
		private Label barLstLbl;
		private TabPage panelTab;

		public	FrontPlusDlg(): base()
		{
			InitializeComponent();
			// Set only after InitializeComponent returns, so it is still false while the designer
			// code builds and wires the controls.
			m_isInitialized	= true;
		}

		public override void DlgInit()
		{
			// Takes a message key and a German fallback caption, the same key-plus-fallback
			// pattern used throughout the dialog.
			setFormText("ATH_FRONT_CS_034", "Fassadenelement");
			m_helpTopic = "~_FRONT+";
			m_bez = "FRONT+";
			
			setRscMAP();

			// Passes the 1.0 start value through acad_unit_cv with millimetres as the source unit
			// and the length input unit as the target.
			Main.acad_unit_cv(ref m_scale, lUnit.kMillimeters, lUnit.kLengthInputUnit);

			// One property object configures both distance boxes, so dist1Tb and dist0Tb share the
			// same rules: floating-point input with two decimals, plus the null-check and preset
			// flags combined with a bitwise OR.
			cplEditProp p1 = new cplEditProp();
			p1.type = cplTextBox.type.kFloat;
			p1.prec = 2;
			p1.flag = (cplTextBox.value.kIsNullCheck|cplTextBox.value.kIsPreset);
			dist1Tb.setEditFlags(p1);
			dist0Tb.setEditFlags(p1);

			// Starts empty so that a missing "MODE" entry falls into the mullion branch below, the
			// same as an explicit "MULLION".
			var mode = "";
			Main.cfgGet(new object[] { "*FRONT*", "MODE" }, ref mode);
			// Each branch selects a tab and then fills it; the join tab is the only one that uses
			// joinDefaults0 instead of defaults0 as its first step. A mode string that matches no
			// branch leaves the tab selection untouched and runs no defaults.
			if (mode == "MULLION" || mode == "")
			{
				TabCtrl.SelectedTab = mullionTab;
				defaults0();
				mullionDefaults();
			}
			else if (mode == "TRANSOM")
			{
				TabCtrl.SelectedTab = transomTab;
				defaults0();
				transomDefaults();
			}
			else if (mode == "RECEPTOR")
			{
				TabCtrl.SelectedTab = receptorTab;
				defaults0();
				receptorDefaults();
			}
			else if (mode == "JOIN")
			{
				TabCtrl.SelectedTab = joinTab;
				joinDefaults0();
				joinDefaults();
			}
			else if (mode == "RASTER")
			{
				TabCtrl.SelectedTab = rasterTab;
				defaults0();
				rasterDefaults();
			}
			else if (mode == "PANEL")
			{
				TabCtrl.SelectedTab = panelTab;
				defaults0();
				panelDefaults();
			}
			// Runs on every path, including an unmatched mode, so the preview is always fitted to
			// its contents once initialization ends.
			imgDp.zoomExtents();
		}
		/// <summary>
		/// Each entry ties a control, by its Name, to a message key and a German fallback text. Tab
		/// pages and their group boxes share keys where they show the same caption, such as the
		/// mullion tab and gb2. upd("RSC", Controls) then applies the collected entries to the
		/// form's controls.
		/// </summary>
		private void setRscMAP()
		{
			RSC_MAP.Add(new CtrlResourceItem(mullionTab.Name, "ATH_FRONT_002","Pfosten"));
			RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_FRONT_002","Pfosten"));
			RSC_MAP.Add(new CtrlResourceItem(label1.Name, "ATH_FRONT_016","Breite"));
			RSC_MAP.Add(new CtrlResourceItem(lbl7.Name, "ATH_FRONT_026","Tiefe"));
			RSC_MAP.Add(new CtrlResourceItem(gb9.Name, "ATH_BGR_098","Stabbaugruppe"));
			RSC_MAP.Add(new CtrlResourceItem(gb11.Name, "ATH_FRONT_039","Verglasung"));

			RSC_MAP.Add(new CtrlResourceItem(transomTab.Name, "ATH_FRONT_003","Riegel"));
			RSC_MAP.Add(new CtrlResourceItem(groupBox1.Name, "ATH_FRONT_003","Riegel"));
			RSC_MAP.Add(new CtrlResourceItem(label2.Name, "ATH_FRONT_016","Breite"));
			RSC_MAP.Add(new CtrlResourceItem(label3.Name, "ATH_FRONT_026","Tiefe"));
			RSC_MAP.Add(new CtrlResourceItem(groupBox2.Name, "ATH_BGR_098","Stabbaugruppe"));
			RSC_MAP.Add(new CtrlResourceItem(groupBox3.Name, "ATH_FRONT_039","Verglasung"));

			RSC_MAP.Add(new CtrlResourceItem(receptorTab.Name, "ATH_FRONT_177","Anschlußprofil"));
			RSC_MAP.Add(new CtrlResourceItem(groupBox5.Name, "ATH_FRONT_177","Wandanschlussprofil"));
			RSC_MAP.Add(new CtrlResourceItem(label4.Name, "ATH_FRONT_016","Breite"));
			RSC_MAP.Add(new CtrlResourceItem(label5.Name, "ATH_FRONT_026","Tiefe"));
			RSC_MAP.Add(new CtrlResourceItem(groupBox6.Name, "ATH_BGR_098","Stabbaugruppe"));

			RSC_MAP.Add(new CtrlResourceItem(joinTab.Name, "ATH_FRONT_100","Verbinder"));
			RSC_MAP.Add(new CtrlResourceItem(groupBox10.Name, "ATH_DCL_ST3D_553","Stoss"));
			RSC_MAP.Add(new CtrlResourceItem(gb5.Name, "ATH_FRONT_301","Stab 2"));
			RSC_MAP.Add(new CtrlResourceItem(label7.Name, "ATH_FRONT_014","durchlaufend"));
			RSC_MAP.Add(new CtrlResourceItem(isContBgrChk.Name, "ATH_DCL_BGR_001","Baugruppe"));
			RSC_MAP.Add(new CtrlResourceItem(gb7.Name, "ATH_FRONT_300","Stab 1"));
			RSC_MAP.Add(new CtrlResourceItem(label10.Name, "ATH_C3D_011","stossend"));
			RSC_MAP.Add(new CtrlResourceItem(isAdjBgrChk.Name, "ATH_DCL_BGR_001","Baugruppe"));
			RSC_MAP.Add(new CtrlResourceItem(gb12.Name, "ATH_FRONT_103","Klasse"));
			RSC_MAP.Add(new CtrlResourceItem(wChk.Name, "ATH_DCL_ST3D_058","Wechselseitig"));
			RSC_MAP.Add(new CtrlResourceItem(ktErrorMsg.Name, "ATH_DCL_ST3D_285","variiert"));
			RSC_MAP.Add(new CtrlResourceItem(lbl18.Name, "ATH_BAR_155","Abstand"));
			RSC_MAP.Add(new CtrlResourceItem(gb20.Name, "ATH_DCL_ST3D_059","Zuschnitt"));
			RSC_MAP.Add(new CtrlResourceItem(zRadio.Name, "ATH_DCL_ST3D_060","Stoss profiliert"));
			RSC_MAP.Add(new CtrlResourceItem(sRadio.Name, "ATH_DCL_ST3D_061","Durchlaufend profiliert"));
			RSC_MAP.Add(new CtrlResourceItem(xRadio.Name, "ATH_DCL_ST3D_527","Durchlaufend geklinkt"));
			RSC_MAP.Add(new CtrlResourceItem(_0Radio.Name, "ATH_DCL_ST3D_062","Stoss glatt"));
			RSC_MAP.Add(new CtrlResourceItem(_1Radio.Name, "ATH_DCL_ST3D_063","Durchlaufend glatt"));
			RSC_MAP.Add(new CtrlResourceItem(gRadio.Name, "ATH_DCL_ST3D_064","Gehrung"));
			RSC_MAP.Add(new CtrlResourceItem(s2Radio.Name, "ATH_DCL_ST3D_528","Schräg"));
			RSC_MAP.Add(new CtrlResourceItem(g2Radio.Name, "ATH_BAR_109","Gehrungsstoss"));
			RSC_MAP.Add(new CtrlResourceItem(nRadio.Name, "ATH_DCL_ST3D_065","Kein"));
			RSC_MAP.Add(new CtrlResourceItem(sfErrorMsg.Name, "ATH_DCL_ST3D_285","variiert"));
			RSC_MAP.Add(new CtrlResourceItem(label13.Name, "ATH_BAR_155","Abstand"));
			RSC_MAP.Add(new CtrlResourceItem(joinEditBtn.Name, "ATH_DCL_ST3D_345\\...","Erweitert..."));

			RSC_MAP.Add(new CtrlResourceItem(rasterTab.Name, "ATH_DCL_BGR_039","Baugruppen"));
			RSC_MAP.Add(new CtrlResourceItem(gbRaster.Name, "ATH_DCL_BGR_235","Anordnung anwenden"));
			RSC_MAP.Add(new CtrlResourceItem(barLstLbl.Name, "ATH_BGR_098","Stabbaugruppe"));
			RSC_MAP.Add(new CtrlResourceItem(rstLstLbl.Name, "","Anordnung"));

			RSC_MAP.Add(new CtrlResourceItem(panelTab.Name, "ATH_FRONT_044","Füllung"));
			RSC_MAP.Add(new CtrlResourceItem(groupBox8.Name, "ATH_FRONT_044","Füllung"));
			RSC_MAP.Add(new CtrlResourceItem(groupBox9.Name, "ATH_BUILD_049","Zuordnung"));
			RSC_MAP.Add(new CtrlResourceItem(auditBtn.Name, "ATH_FRONT_107\\...","Prüfung..."));

			// The OK and Cancel buttons come from the base form, not from this class's fields, but
			// they are listed here so that they get localized captions too.
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001","Ok"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002","Abbrechen"));

			upd("RSC", Controls);
		}
		/// <summary>
		/// The item texts are reset each time the menu opens, not once in setRscMAP, using the same
		/// key-plus-fallback lookup as the rest of the dialog.
		/// </summary>
		private void contextMnu_Opening(object sender, CancelEventArgs e)
		{
			addContextMnu.Text = Main.msgGet("ATH_DCL_BGR_236", "Hinzu");
			remContextMnu.Text = Main.msgGet("ATH_DCL_BGR_237", "Entf");
			editContextMnu.Text = Main.msgGet("ATH_DCL_BGR_238\\...", "Ändern...");
		}

		/// <summary>
		/// Stores 2 in m_ret before Close, so that value is already in place when the form's
		/// closing logic runs.
		/// </summary>
		private void frontBtn_Click(object sender, EventArgs e)
		{
			m_ret = 2;
			Close();
		}

		/// <summary>
		/// Forwarded as "tabChange"; action0 then decides which tab is now selected and stores it
		/// as the new mode.
		/// </summary>
		private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
			action0("tabChange");
		}
		/// <summary>
		/// Like every handler below it, this only maps the event to a fixed key for its tab's
		/// dispatch method; mullion, transom and receptor each have their own action method.
		/// </summary>
		private void mullionTypeLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			mullionAction("mullionType");
		}
		private void isBarMullionTabChk_CheckedChanged(object sender, EventArgs e)
		{
			mullionAction("isBar");
		}
		private void barEditMullionTabBtn_Click(object sender, EventArgs e)
		{
			mullionAction("barEdit");
		}
		private void isGlazingMullionTabChk_CheckedChanged(object sender, EventArgs e)
		{
			mullionAction("isGlazing");
		}
		private void glazingEditMullionTabBtn_Click(object sender, EventArgs e)
		{
			mullionAction("glazingEdit");
		}
		private void transomTypeLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			transomAction("transomType");
		}
		private void isBarTransomTabChk_CheckedChanged(object sender, EventArgs e)
		{
			transomAction("isBar");
		}
		private void barEditTransomTabBtn_Click(object sender, EventArgs e)
		{
			transomAction("barEdit");
		}
		private void isGlazingTransomTabChk_CheckedChanged(object sender, EventArgs e)
		{
			transomAction("isGlazing");
		}
		private void glazingEditTransomTabBtn_Click(object sender, EventArgs e)
		{
			transomAction("glazingEdit");
		}
		private void receptorTypeLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			receptorAction("receptorType");
		}
		private void isBarReceptorTabChk_CheckedChanged(object sender, EventArgs e)
		{
			receptorAction("isBar");
		}
		private void barEditReceptorTabBtn_Click(object sender, EventArgs e)
		{
			receptorAction("barEdit");
		}
		/// <summary>
		/// The join tab's controls all report to joinAction, each with a distinct key.
		/// </summary>
		private void barTypeCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("barType");
		}
		private void joinTypeCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("joinType");
		}
		private void contLstCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("contLst");
		}
		private void isContBgrChk_CheckedChanged(object sender, EventArgs e)
		{
			joinAction("isContBgr");
		}
		private void adjLstCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("adjLst");
		}
		private void isAdjBgrChk_CheckedChanged(object sender, EventArgs e)
		{
			joinAction("isAdjBgr");
		}
		private void cutLstLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("cutLst");
		}
		private void wChk_CheckedChanged(object sender, EventArgs e)
		{
			joinAction("w");
		}
		/// <summary>
		/// Acts only when the text was actually edited, so tabbing through the box without typing
		/// does not send "dist1" to joinAction.
		/// </summary>
		private void dist1Tb_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified)
			{
				joinAction("dist1");
			}
		}
		private void mode1Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("mode1");
		}
		private void notch1Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("notch1");
		}
		/// <summary>
		/// These radio buttons use Click rather than CheckedChanged, so setting Checked from code
		/// does not reach joinAction. Each button sends its own one-character key, listed here
		/// exactly as the code passes it.
		/// </summary>
		private void zRadio_Click(object sender, EventArgs e)
		{
			joinAction("Z");
		}
		private void sRadio_Click(object sender, EventArgs e)
		{
			joinAction("S");
		}
		private void xRadio_Click(object sender, EventArgs e)
		{
			joinAction("X");
		}
		private void _0Radio_Click(object sender, EventArgs e)
		{
			joinAction("0");
		}
		private void _1Radio_Click(object sender, EventArgs e)
		{
			joinAction("1");
		}
		private void gRadio_Click(object sender, EventArgs e)
		{
			joinAction("G");
		}
		private void s2Radio_Click(object sender, EventArgs e)
		{
			joinAction("/");
		}
		private void g2Radio_Click(object sender, EventArgs e)
		{
			joinAction("<");
		}
		private void nRadio_Click(object sender, EventArgs e)
		{
			joinAction("N");
		}
		/// <summary>
		/// Same Modified check as dist1Tb_Validating, applied to the second distance box.
		/// </summary>
		private void dist0Tb_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified)
			{
				joinAction("dist0");
			}
		}
		private void mode0Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("mode0");
		}
		private void notch0Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("notch0");
		}
		private void joinEditBtn_Click(object sender, EventArgs e)
		{
			joinAction("joinEdit");
		}
		/// <summary>
		/// The raster tab's list boxes and the three context-menu items all go to rasterAction.
		/// </summary>
		private void barLstLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			rasterAction("barLst");
		}
		private void rstLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			rasterAction("rst");
		}
		private void addContextMnu_Click(object sender, EventArgs e)
		{
			rasterAction("add");
		}
		private void remContextMnu_Click(object sender, EventArgs e)
		{
			rasterAction("rem");
		}
		private void editContextMnu_Click(object sender, EventArgs e)
		{
			rasterAction("edit");
		}
		/// <summary>
		/// The panel tab's list, check box and two buttons all go to panelAction.
		/// </summary>
		private void infillsLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			panelAction("infills");
		}
		private void isPanelChk_CheckedChanged(object sender, EventArgs e)
		{
			panelAction("isPanel");
		}
		private void panEditBtn_Click(object sender, EventArgs e)
		{
			panelAction("panEdit");
		}
		private void auditBtn_Click(object sender, EventArgs e)
		{
			panelAction("audit");
		}

		/// <summary>
		/// Returns at once while a defaults routine has set m_defaults_is_running, so control
		/// changes made while filling the dialog do not run the dispatch again. "tabChange" is the
		/// only key handled here; any other key goes straight to zoomExtents.
		/// </summary>
		private void action0(string key)
		{
			if (m_defaults_is_running) return;

			if (key == "tabChange")
			{
				// This mirrors the branch in DlgInit, but first writes the mode to the config, so
				// the next time the dialog opens it starts on the tab the user left. For example,
				// selecting the raster tab stores "RASTER", and DlgInit's "RASTER" branch then
				// selects rasterTab again.
				if (TabCtrl.SelectedTab == mullionTab)
				{
					Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "MULLION");
					defaults0();
					mullionDefaults();
				}
				else if (TabCtrl.SelectedTab == transomTab)
				{
					Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "TRANSOM");
					defaults0();
					transomDefaults();
				}
				else if (TabCtrl.SelectedTab == receptorTab)
				{
					Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "RECEPTOR");
					defaults0();
					receptorDefaults();
				}
				else if (TabCtrl.SelectedTab == joinTab)
				{
					Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "JOIN");
					joinDefaults0();
					joinDefaults();
				}
				else if (TabCtrl.SelectedTab == rasterTab)
				{
					Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "RASTER");
					defaults0();
					rasterDefaults();
				}
				else if (TabCtrl.SelectedTab == panelTab)
				{
					Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "PANEL");
					defaults0();
					panelDefaults();
				}
			}
			// Every call that passes the guard refits the preview, whether or not a tab branch
			// ran.
			imgDp.zoomExtents();
		}
		/// <summary>
		/// Raises m_defaults_is_running for its whole body, so events that fire while it runs are
		/// dropped by action0. The flag is cleared again before the tab-specific defaults that its
		/// callers run next.
		/// </summary>
		private void defaults0()
		{
			m_defaults_is_running	= true;
			Ename e = new Ename();
			DtaFilePointer	adp	= null;
			// The data pointer is opened only when Main.editObj reports success for the "FRONT"
			// object type; otherwise adp stays null and everything that depends on the object is
			// skipped.
			if (Main.editObj(ref e, "FRONT")) { adp = DtaFilePointer.open(DtaType.ATH_FRONT, DtaFilePointer.kReadWrite, e, null); }
			string mode = "";
			Main.cfgGet(new object[] { "*FRONT*", "MODE" }, ref mode);
			// With no edited object, objLabelLbl keeps whatever text it already had.
			if (adp != null)
			{
				objLabelLbl.Text = Main.objLabelHeader(adp.get(null));
				// The pointer is passed by ref to close, so the data file is released right after
				// the label header is read.
				DtaFilePointer.close(ref adp);
			}
			m_defaults_is_running	= false;
		}
	}
}
