namespace SolriNia.Dialoge
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using SolriNia.Basics;
	using SolriNia.Controls;
	using SolriNia;
	using DalreLor;

	public class DimCssymDlg : CplForm
	{
		#region main
		public DimCssymDlg()
		{
			InitializeComponent();
			m_isInitialized = true;
		}
		public override void DlgInit()
		{
			setFormText("ATH_DIM_286", "Schnittsymbol");
			m_helpTopic = "~_CSSYM";
			m_bez = "CSSYM";
			setRscMAP();
			setHelpMAP();
			{
				// Each block sets up one shared property object and applies it to its text boxes.
				cplEditProp p = new cplEditProp();
				p.format = (lFormat)getFormat();
				p.type = cplTextBox.type.kFloat;
				p.prec = 1;
				p.flag = 71;
				dimscaleTb.setEditFlags(p);
				dimtxtTb.setEditFlags(p);
			}
			{
				cplEditProp p = new cplEditProp();
				p.format = (lFormat)getFormat();
				p.type = cplTextBox.type.kString;
				p.flag = 65;
				startTb.setEditFlags(p);
				// p is reused, so fields not reset carry over. The step box keeps prec 1 from the
				// float setup above.
				p.type = cplTextBox.type.kInt;
				p.flag = 71;
				incrTb.setEditFlags(p);
				p.type = cplTextBox.type.kString;
				p.flag = 65;
				txtTb.setEditFlags(p);
				p.type = cplTextBox.type.kFloat;
				p.flag = 71;
				p.prec = 1;
				dimaszTb.setEditFlags(p);
				p.type = cplTextBox.type.kString;
				p.flag = 0;
				// The label box is a string box with flag 0 and prec 20.
				p.prec = 20;
				labelTb.setEditFlags(p);
			}
			{
				string mode = "";
				Main.cfgGet(new object[] { "*LDR*", "MODE" }, ref mode);
				// A missing MODE is treated like TEXT, so the first opening starts on the text
				// tab.
				if(mode == "TEXT" || mode == "")
				{
					tabCrtl.SelectedTab = textTab;
					defaults0();
					textDefaults();
				}
				else if(mode == "SYMBOL")
				{
					tabCrtl.SelectedTab = symbolTab;
					defaults0();
					symbolDefaults();
				}
				else if(mode == "ADMIN")
				{
					tabCrtl.SelectedTab = adminTab;
					defaults0();
					adminDefaults();
				}
			}
		}
		private void setRscMAP()
		{
			RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_DCL_DIM_100", "Darstellung"));			// Darstellung
			RSC_MAP.Add(new CtrlResourceItem(isDimscaleChk.Name, "ATH_DCL_DIM_101", "Skalierbar"));			// Skalierbar
			RSC_MAP.Add(new CtrlResourceItem(isDimtxtChk.Name, "ATH_DCL_DIM_051", "Texthöhe"));			// Texthohe
			RSC_MAP.Add(new CtrlResourceItem(lbl7.Name, "ATH_DIM_279", "effektiv"));			// effektiv
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));			// Ok
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));			// Abbrechen
			RSC_MAP.Add(new CtrlResourceItem(textTab.Name, "ATH_DCL_DIM_032", "Text"));			// Text
			RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DIM_275", "Name"));			// Name
			RSC_MAP.Add(new CtrlResourceItem(startLbl.Name, "ATH_DIM_276", "Start"));			// Start
			RSC_MAP.Add(new CtrlResourceItem(isIncrChk.Name, "ATH_DIM_277", "Zählschritt"));			// Zahlschritt
			RSC_MAP.Add(new CtrlResourceItem(txtLbl.Name, "ATH_DIM_278", "Zusatz"));			// Zusatz
			RSC_MAP.Add(new CtrlResourceItem(groupBox1.Name, "ATH_C3D_206", "Schnitt"));
			RSC_MAP.Add(new CtrlResourceItem(txtLbl.Name, "ATH_C3D_192", "Objekte beschriften"));
			RSC_MAP.Add(new CtrlResourceItem(symbolTab.Name, "ATH_DCL_DIM_088", "Symbol"));			// Symbol
			RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "ATH_DCL_DIM_088", "Symbol"));			// Symbol
			RSC_MAP.Add(new CtrlResourceItem(gb11.Name, "ATH_DIM_281", "Position"));			// Position
			RSC_MAP.Add(new CtrlResourceItem(align0Radio.Name, "ATH_DIM_282", "Auf Linie"));			// Auf Linie
			RSC_MAP.Add(new CtrlResourceItem(align1Radio.Name, "ATH_DIM_283", "An Linie"));			// An Linie
			RSC_MAP.Add(new CtrlResourceItem(gb13.Name, "ATH_DIM_405", "Format"));			// Format
			RSC_MAP.Add(new CtrlResourceItem(isDimstyleChk.Name, "ATH_DIM_259", "Bemassungsstil"));			// Bemassungsstil
			RSC_MAP.Add(new CtrlResourceItem(label1.Name, "ATH_DCL_DIM_072", "Stil ueberschreiben"));
			RSC_MAP.Add(new CtrlResourceItem(isSdimClrtChk.Name, "ATH_DCL_DIM_078", "Textfarbe"));
			RSC_MAP.Add(new CtrlResourceItem(isDimblkChk.Name, "ATH_DCL_DIM_073", "Pfeilspitze"));
			RSC_MAP.Add(new CtrlResourceItem(isDimaszChk.Name, "ATH_DCL_DIM_074", "Pfeilgröße"));
			RSC_MAP.Add(new CtrlResourceItem(gb14.Name, "ATH_DIM_284", "Darstellen"));			// Darstellen
			RSC_MAP.Add(new CtrlResourceItem(isStartChk.Name, "ATH_DIM_276", "Start"));			// Start
			RSC_MAP.Add(new CtrlResourceItem(isEndChk.Name, "ATH_DCL_DIM_098", "Ende"));			// Ende
			RSC_MAP.Add(new CtrlResourceItem(adminTab.Name, "ATH_DIM_274", "Verwaltung"));			// Verwaltung
			RSC_MAP.Add(new CtrlResourceItem(propGb.Name, "ATH_DCL_DIM_030", "Eigenschaften"));			// Eigenschaften
			RSC_MAP.Add(new CtrlResourceItem(lbl100.Name, "ATH_DIM_275", "Name"));			// Name
			RSC_MAP.Add(new CtrlResourceItem(folderLbl.Name, "ATH_DCL_ST3D_412", "Ordner"));			// Ordner
			RSC_MAP.Add(new CtrlResourceItem(labelLbl.Name, "ath_dcl_bgla_005", "Bezeichnung"));			// Bezeichnung
			RSC_MAP.Add(new CtrlResourceItem(btn_order.Name, "ATH_DCL_BGR_008\\...", "Artikel..."));			// Artikel...
			RSC_MAP.Add(new CtrlResourceItem(restoreBtn.Name, "ATH_DCL_BGR_003\\...", "Holen..."));			// Holen...
			RSC_MAP.Add(new CtrlResourceItem(saveBtn.Name, "ATH_DCL_BGR_004\\...", "Speichern..."));			// Speichern...
			RSC_MAP.Add(new CtrlResourceItem(objectBtn.Name, "ATH_DCL_ST3D_408\\ <", "Objekt <"));			// Objekt <
			RSC_MAP.Add(new CtrlResourceItem(presetBtn.Name, "ATH_DIM_254", "Als Vorgabe"));			// Als Vorgabe
			RSC_MAP.Add(new CtrlResourceItem(presetRemBtn.Name, "ATH_DIM_442", "Vorgabe entfernen"));			// Vorgabe entfernen
			RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name, "ATH_DIM_255", "Reset"));			// Reset
			upd("RSC", Controls);
		}
		private void setHelpMAP()
		{
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}
		#endregion

		#region actions
		// gb2
		private void isDimscaleChk_CheckedChanged(object sender, System.EventArgs e)
		{
			action0("isDimscale");
		}
		private void isDimtxtChk_CheckedChanged(object sender, System.EventArgs e)
		{
			action0("isDimtxt");
		}
		private void dimscaleTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(((cplTextBox)sender).Modified)
				action0("dimscale");
		}
		private void dimtxtTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(((cplTextBox)sender).Modified)
				action0("dimtxt");
		}
		private void scalesBtn_Click(object sender, System.EventArgs e)
		{
			action0("scales");
		}
		private void layerBtn_Click(object sender, System.EventArgs e)
		{
			action0("layer");
		}
		// tabCrt
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			action0("tabChange");
		}
		private void isIncrChk_CheckedChanged(object sender, System.EventArgs e)
		{
			textAction("isIncr");
		}
		private void startTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(((cplTextBox)sender).Modified)
				textAction("start");
		}
		private void incrTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(((cplTextBox)sender).Modified)
				textAction("incr");
		}
		private void txtTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(((cplTextBox)sender).Modified)
				textAction("txt");
		}
		private void isOrderChk_CheckedChanged(object sender, System.EventArgs e)
		{
			textAction("isOrder");
		}
		private void _8Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("8");
		}
		private void _8Minus16Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("8-16");
		}
		private void _8Minus32Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("8-32");
		}
		private void _1Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("1");
		}
		private void _1Minus16Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("1-16");
		}
		private void _1Minus32Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("1-32");
		}
		private void _2Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("2");
		}
		private void _2Minus16Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("2-16");
		}
		private void _2Minus32Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("2-32");
		}
		private void _3Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("3");
		}
		private void _3Minus16Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("3-16");
		}
		private void _3Minus32Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("3-32");
		}
		private void _4Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("4");
		}
		private void _4Minus16Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("4-16");
		}
		private void _4Minus32Img_Click(object sender, System.EventArgs e)
		{
			symbolAction("4-32");
		}
		private void align0Radio_Click(object sender, System.EventArgs e)
		{
			symbolAction("align0");
		}
		private void align1Radio_Click(object sender, System.EventArgs e)
		{
			symbolAction("align1");
		}
		private void isInvBtn_Click(object sender, System.EventArgs e)
		{
			symbolAction("isInv");
		}
		private void isDimstyleChk_CheckedChanged(object sender, System.EventArgs e)
		{
			symbolAction("isDimstyle");
		}
		private void dimstyleCb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			symbolAction("dimstyle");
		}
		private void isSdimClrtChk_CheckedChanged(object sender, System.EventArgs e)
		{
			symbolAction("isSdimclrt");
		}
		private void sdimclrtPb_Click(object sender, System.EventArgs e)
		{
			symbolAction("sdimclrt");
		}
		private void isDimblkChk_CheckedChanged(object sender, System.EventArgs e)
		{
			symbolAction("isDimblk");
		}
		private void blkLstCb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			symbolAction("blkLst");
		}
		private void isDimaszChk_CheckedChanged(object sender, System.EventArgs e)
		{
			symbolAction("isDimasz");
		}
		private void dimaszTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			symbolAction("dimasz");
		}
		private void isStartChk_CheckedChanged(object sender, System.EventArgs e)
		{
			symbolAction("isStart");
		}
		private void isEndChk_CheckedChanged(object sender, System.EventArgs e)
		{
			symbolAction("isEnd");
		}
		private void restoreBtn_Click(object sender, System.EventArgs e)
		{
			adminAction("restore");
		}
		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			adminAction("save");
		}
		private void objectBtn_Click(object sender, System.EventArgs e)
		{
			adminAction("object");
		}
		private void presetBtn_Click(object sender, System.EventArgs e)
		{
			adminAction("preset");
		}
		private void presetRemBtn_Click(object sender, System.EventArgs e)
		{
			adminAction("presetRem");
		}
		private void resetBtn_Click(object sender, System.EventArgs e)
		{
			adminAction("reset");
		}
		private void countryCb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			adminAction("country");
		}
		private void labelEditBtn_Click(object sender, System.EventArgs e)
		{
			adminAction("labelEdit");
		}
		private void labelTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			adminAction("label");
		}
		private void btn_order_Click(object sender, System.EventArgs e)
		{
			adminAction("order");
		}
		#endregion

		#region general
		private void action0(string key)
		{
			// Handlers return at once while a defaults routine is filling the controls. Without
			// this, setting Checked or a value would feed back into the settings.
			if (m_defaults_is_running)
				return;
			// tabChange
			if (key == "tabChange")
			{
				// find selected tab
				if (tabCrtl.SelectedTab == textTab)
				{
					// The chosen tab is stored as MODE, so DlgInit reopens the dialog on the same
					// tab.
					Main.cfgSet(new object[] { "*LDR*", "MODE" }, "TEXT");
					defaults0();
					textDefaults();
				}
				else if (tabCrtl.SelectedTab == symbolTab)
				{
					Main.cfgSet(new object[] { "*LDR*", "MODE" }, "SYMBOL");
					defaults0();
					symbolDefaults();
				}
				else if (tabCrtl.SelectedTab == adminTab)
				{
					Main.cfgSet(new object[] { "*LDR*", "MODE" }, "ADMIN");
					defaults0();
					adminDefaults();
				}
			}
			DataItem obj = Main.cfgGet("*CSSYM*");
			if (obj == null)
				obj = new DataItem();
			string[] dimstyles = Main.acad_dimstyles();
			string dimstyle = "";
			obj.get("DIMSTYLE", ref dimstyle);
			int incr = 0;
			obj.get("INCR", ref incr);
			double dimscale = 0;
			obj.get("DIMSCALE", ref dimscale);
			double txt = 0.0;
			if (!obj.get("DIMTXT", ref txt))
				txt = (double)Main.acadDimstyleGet(dimstyle, "DIMTXT");
			double dimtxt = (double)Main.acadDimstyleGet(dimstyle, "DIMTXT");
			// isDimscale
			if (key == "isDimscale")
			{
				if (isDimscaleChk.Checked)
				{
					double[] scales = {};
					// Turning scaling on takes the scale list from LABELING. If that list is
					// missing, the list holds only the current fixed scale.
					if (!Main.cfgGet(new object[] { "LABELING", "SCALES" }, ref scales))
						scales = new double[] { dimscale };
					Main.cfgSet(new object[] { "*CSSYM*", "SCALES" }, scales);
					Main.cfgSet(new object[] { "*CSSYM*", "ANNOSCALE" }, 1);
					defaults0();
					return;
				}
				else
				{
					Main.cfgSet(new object[] { "*CSSYM*", "SCALES" }, null);
					Main.cfgSet(new object[] { "*CSSYM*", "ANNOSCALE" }, null);
					// create one
					if (!Main.cfgGet(new object[] { "*CSSYM*", "DIMSCALE" }, ref dimscale))
						Main.cfgSet(new object[] { "*CSSYM*", "DIMSCALE" }, (double)Main.acadGetVar("dimscale"));
					defaults0();
					return;
				}
			}
			// dimscale
			if (key == "dimscale")
			{
				double dimscale0 = 0.0;
				obj.get("DIMSCALE", ref dimscale0);
				double dimscale1 = dimscale0;
				// Input that does not parse puts the old stored scale back into the box.
				if (!dimscaleTb.getVal(ref dimscale1))
					dimscaleTb.setVal(dimscale0);
				if (dimscale1 != dimscale0)
				{
					// set dimscale
					Main.cfgSet(new object[] { "*CSSYM*", "DIMSCALE" }, dimscale1);
					defaults0();
					return;
				}
			}
			// isDimtxt
			else if (key == "isDimtxt")
			{
				if (isDimtxtChk.Checked)
				{
					// Ticking only unlocks the box. A height is stored when a value is entered.
					dimtxtTb.Enabled = true;
					return;
				}
				else
				{
					Main.cfgSet(new object[] { "*CSSYM*", "DIMTXT" }, null);
					defaults0();
					return;
				}
			}
			// dimtxt
			else if (key == "dimtxt")
			{
				// old value
				double txt0 = txt;
				// getTextheight
				double txt1 = txt0;
				dimtxtTb.getVal(ref txt1);
				// set
				dimtxtTb.setVal(txt1);
				Main.cfgSet(new object[] { "*CSSYM*", "DIMTXT" }, txt1);
				imageCssym(Main.cfgGet("*CSSYM*"), new DataItem());
				defaults0();
				return;
			}
			// scales
			else if (key == "scales")
			{
				double[] scales = {};
				obj.get("SCALES", ref scales);
				int mode = 1;
				// The scale menu runs in mode 2 when the settings refer to an original entity, and
				// in mode 1 otherwise.
				if (obj.get("ORIG") != null)
					mode = 2;
				double[] scales1 = null;
				scales1 = LdrScalesDlg.menu(scales, mode, "ath_cssym");
				// A cancelled or empty scale menu leaves the stored list unchanged.
				if (scales1 != null && scales1.Length > 0)
				{
					Main.cfgSet(new object[] { "*CSSYM*", "SCALES" }, scales1);
					defaults0();
					return;
				}
			}
			// layer
			else if (key == "layer")
			{
				using (DtaFilePointer ptr = DtaFilePointer.open(DtaType.CFG, DtaFilePointer.kReadWrite, "*CSSYM*"))
				{
					// The preview is redrawn only when the layer dialog reports a change.
					if (layerBtn.openDlg("CSSYM", ptr))
						imageCssym(Main.cfgGet("*CSSYM*"), new DataItem());
				}
			}
		}
		private void defaults0()
		{
			// The flag is raised before any control is changed here and dropped at the very end.
			// An exception in between would leave all handlers disabled.
			m_defaults_is_running = true;
			DataItem obj = Main.cfgGet("*CSSYM*");
			if (obj == null)
				obj = new DataItem();
			string[] dimstyles = Main.acad_dimstyles();
			string dimstyle = "";
			obj.get("DIMSTYLE", ref dimstyle);
			double[] scales = {};
			obj.get("SCALES", ref scales);
			Main.matLayerAll();
			string part_con = "";
			obj.get("PART_CON", ref part_con);
			string part_sym = "";
			obj.get("PART_SYM", ref part_sym);
			// anno
			bool anno = false;
			obj.get("ANNOSCALE", ref anno);
			// The annotative scale is the inverse of the current annotation scale value. For
			// example, 0.01 gives 100.
			double annoscale = 1.0f / (double)Main.acadGetVar("cannoscalevalue");
			// dimscale
			double dimscale = 0.0;
			if (anno)
				dimscale = (double)Main.acadGetVar("dimscale");
			else
				obj.get("DIMSCALE", ref dimscale);
			// dimtxt
			{
				double txt = 0.0;
				if (!obj.get("DIMTXT", ref txt))
					txt = (double)Main.acadDimstyleGet(dimstyle, "DIMTXT");
				double dimtxt = (double)Main.acadDimstyleGet(dimstyle, "DIMTXT");
				// The effective height is the text height times either the annotative or the fixed
				// scale. For example, 2.5 × 100 = 250.
				double height = anno ? annoscale * txt : dimscale * txt;
				// frame
				int frame = 0;
				obj.get("FRAME", ref frame);
				// make layer
				if (part_con.Length > 0)
					Main.matLayerMake(part_con);
				if (part_sym.Length > 0)
					Main.matLayerMake(part_sym);
				// Layer names are replaced by field 2 of their layer table record when the layer
				// exists.
				if (Main.tblsearch("LAYER", part_con) != null)
					Main.tblsearch("LAYER", part_con).get(2, ref part_con);
				if (Main.tblsearch("LAYER", part_sym) != null)
					Main.tblsearch("LAYER", part_sym).get(2, ref part_sym);
				// objLabelLb
				{
					string subtype = "CSSYM";
					// ldrSubtypes
					DataItem obj1 = Main.ldrSubtypes();
					string source = "";
					obj1.get(new object[] { subtype, "SOURCE" }, ref source);
					string lib_type = "";
					obj1.get(new object[] { subtype, "LIB_TYPE" }, ref lib_type);
					Ename entity = new Ename();
					DtaFilePointer ptr1 = new DtaFilePointer();
					// Without an object in edit, ptr1 stays an empty pointer. The label then comes
					// from that empty pointer.
					if (Main.editObj(ref entity, lib_type))
						ptr1 = DtaFilePointer.open(DtaType.BDX, DtaFilePointer.kReadWrite, entity);
					objLabelLbl.Text = Main.lobjLabel(ptr1.get(null), "-1");
					DtaFilePointer.close(ref ptr1);
				}
				annoError.Text = "";
				dimtxtTb.setVal(txt);
				{
					string str = "";
					Methods.LabelFormatVal(ref str, height, "kFloat", 1, (lFormat)getFormat());
					htxtLbl.Text = str;
				}
				annoImgPb.Visible = anno;
				if (anno)
				{
					dimscaleTb.setVal(annoscale);
					isDimscaleChk.Checked = true;
					dimscaleTb.Enabled = false;
					scalesBtn.Enabled = true;
					// The warning shows when the current annotation scale is missing from the
					// stored scale list.
					annoError.Visible = !CplArray.Contains(scales, annoscale);
				}
				else
				{
					dimscaleTb.setVal(dimscale);
					isDimscaleChk.Checked = false;
					dimscaleTb.Enabled = true;
					scalesBtn.Enabled = false;
					annoError.Visible = false;
				}
				// isDimTxt
				if (dimtxt == txt)
				{
					dimtxtTb.Enabled = false;
					isDimtxtChk.Checked = false;
					Main.cfgSet(new object[] { "*CSSYM*", "DIMTXT" }, null);
				}
				else
				{
					dimtxtTb.Enabled = true;
					isDimtxtChk.Checked = true;
				}
			}
			m_defaults_is_running = false;
		}
		#endregion

		#region textTab
		private void textAction(string key)
		{
			if (m_defaults_is_running)
				return;
			DataItem obj = Main.cfgGet("*CSSYM*");
			if (obj == null)
				obj = new DataItem();
			string[] dimstyles = Main.acad_dimstyles();
			string dimstyle = "";
			obj.get("DIMSTYLE", ref dimstyle);
			Main.matLayerAll();
			int incr = 0;
			obj.get("INCR", ref incr);
			double dimscale = 0;
			obj.get("DIMSCALE", ref dimscale);
			double txt = 0.0;
			if (!obj.get("DIMTXT", ref txt))
				txt = (double)Main.acadDimstyleGet(dimstyle, "DIMTXT");
			double dimtxt = (double)Main.acadDimstyleGet(dimstyle, "DIMTXT");
			Ename param = null;
			Main.cfgGet(new object[] { "*CSSYM*", "ORIG" }, ref param);
			Ename mainEnt = null;
			if (!Ename.isNullOrEmpty(param))
			{
				DtaFilePointer ptr = DtaFilePointer.open(DtaType.ENT, DtaFilePointer.kReadWrite, param);
				ptr.get(new object[] { "CSSYM", "MAIN" }, ref mainEnt);
				DtaFilePointer.close(ref ptr);
			}
			// isIncr
			if (key == "isIncr")
			{
				if (isIncrChk.Checked)
				{
					// get start value
					string start = "";
					Main.cfgGet(new object[] { "*CSSYM*", "START" }, ref start);
					// increment
					Main.strIncrement(ref start);
					// strIncrement runs first on the stored start value. An empty result then
					// falls back to "A".
					start = start == "" ? "A" : start;
					Main.cfgSet(new object[] { "*CSSYM*", "INCR" }, 1);
					Main.cfgSet(new object[] { "*CSSYM*", "START" }, start);
					textDefaults();
					return;
				}
				else
				{
					Main.cfgSet(new object[] { "*CSSYM*", "INCR" }, 0);
					textDefaults();
					return;
				}
			}
			// start
			else if (key == "start")
			{
				// get start value
				string start = startTb.Text.Trim();
				// increment
				if (incr != 0)
					Main.strIncrement(ref start);
				// test for empty start
				if (start == "")
				{
					// remove incrementation
					Main.cfgSet(new object[] { "*CSSYM*", "INCR" }, 0);
				}
				Main.cfgSet(new object[] { "*CSSYM*", "START" }, start);
				textDefaults();
				return;
			}
			// incr
			else if (key == "incr")
			{
				int incr0 = incr;
				incrTb.getVal(ref incr0);
				// Only a changed step value is stored and redraws the text tab.
				if (incr0 != incr)
				{
					Main.cfgSet(new object[] { "*CSSYM*", "INCR" }, incr0);
					textDefaults();
					return;
				}
			}
			// txt
			else if (key == "txt")
			{
				// get text
				string txt1 = txtTb.Text.Trim();
				// The text is written back trimmed, so the box shows exactly what is stored.
				txtTb.Text = txt1;
				Main.cfgSet(new object[] { "*CSSYM*", "TXT" }, txt1);
				return;
			}
			// isOrder
			else if (key == "isOrder")
			{
				DtaFilePointer ptr = DtaFilePointer.open(DtaType.BDX, DtaFilePointer.kReadWrite, mainEnt);
				// The ORDER flag is stored on the main entity, under the section keyed by the
				// original entity.
				ptr.set(new object[] { "SECTION", param, "ORDER" }, isOrderChk.Checked ? 1 : 0);
				DtaFilePointer.close(ref ptr);
			}
		}
		private void textDefaults()
		{
			m_defaults_is_running = true;
			DataItem obj = Main.cfgGet("*CSSYM*");
			if (obj == null)
				obj = new DataItem();
			int incr = 0;
			obj.get("INCR", ref incr);
			int frame = 0;
			obj.get("FRAME", ref frame);
			Ename param = null;
			Main.cfgGet(new object[] { "*CSSYM*", "ORIG" }, ref param);
			Ename mainEnt = null;
			if (!Ename.isNullOrEmpty(param))
			{
				DtaFilePointer ptr = DtaFilePointer.open(DtaType.ENT, DtaFilePointer.kReadWrite, param);
				ptr.get(new object[] { "CSSYM", "MAIN" }, ref mainEnt);
				DtaFilePointer.close(ref ptr);
			}
			// isOrder
			bool isOrder = false;
			// The "Schnitt" group is shown only when the setting refers to an original entity that
			// has a main entity.
			if (!Ename.isNullOrEmpty(param) && !Ename.isNullOrEmpty(mainEnt))
			{
				groupBox1.Visible = true;
				DtaFilePointer ptr = DtaFilePointer.open(DtaType.BDX, DtaFilePointer.kReadWrite, mainEnt);
				ptr.get(new object[] { "SECTION", param, "ORDER" }, ref isOrder);
				ptr.get(CFG.Path(new object[] { "SECTION", param, "ORDER" }), ref isOrder);
				DtaFilePointer.close(ref ptr);
			}
			else
				groupBox1.Visible = false;
			isOrderChk.Checked = isOrder;
			// start
			{
				string start = "";
				obj.get("START", ref start);
				startTb.Text = start;
			}
			// txt
			{
				string txt = "";
				obj.get("TXT", ref txt);
				txtTb.Text = txt;
				// The extra text box is usable only when FRAME has 16 or 32 set and not bit 8. For
				// example, 17 enables it, while 1, 8 and 24 disable it.
				txtTb.Enabled = ((8 & frame) == 8 || (48 & frame) == 0) ? false : true;
			}
			// incr
			if (incr == 0)
			{
				incrTb.Text = "";
				incrTb.Enabled = false;
				isIncrChk.Checked = false;
			}
			else
			{
				incrTb.setVal(incr);
				incrTb.Enabled = true;
				isIncrChk.Checked = true;
			}
			imageCssym(obj, new DataItem());
			m_defaults_is_running = false;
		}
		#endregion

		#region symbolTab
		private void symbolAction(string key)
		{
			if (m_defaults_is_running)
				return;
			string section = "*CSSYM*";
			DataItem obj = Main.cfgGet(section);
			if (obj == null)
				obj = new DataItem();
			int drawMode = 0;
			obj.get("DRAW", ref drawMode);
			DataItem dimblkLst = cplAcadDimblkTxt();
			string[] dimstyles = Main.acad_dimstyles();
			string dimstyle = "";
			obj.get("DIMSTYLE", ref dimstyle);
			bool flipArrow = false;
			obj.get("INV", ref flipArrow);
			double dimasz = 0.0;
			if (!obj.get("DIMASZ", ref dimasz))
			{
				object val = Main.acadDimstyleGet(dimstyle, "DIMASZ");
				if (val != null)
					dimasz = (double)val;
			}
			bool dimstylePresent = (Main.tblsearch("DIMSTYLE", dimstyle) != null);
			// get not overwritten color
			Color color_ = new Color();
			if (dimstylePresent)
			{
				object val = Main.acadDimstyleGet(dimstyle, "DIMCLRT");
				if (val != null)
				{
					// The style colour can come back either as a Color or as a plain index; both
					// forms are handled.
					if (val.GetType() == typeof(Color))
						color_ = (Color)val;
					else if (val.GetType() == typeof(int))
						color_.ColorIndex = (short)((int)val);
				}
			}
			else
			{
				// When the style is not in the drawing, its colour is taken from stored style
				// settings. If none is stored, the DIMCLRT system variable is used.
				if (!Main.cfgGet(new object[] { "*DIMSTYLE*", dimstyle, "DIMCLRT" }, ref color_))
				{
					int dimclrt_ = 0;
					dimclrt_ = (int)Main.acadGetVar("DIMCLRT");
					color_.setColorIndex(dimclrt_);
				}
			}
			// get data
			Color sdimclrt = color_;
			obj.get("SDIMCLRT", ref sdimclrt);
			// action
			if (key == "8")
			{
				// The clicked thumbnail is drawn with CMODE 3 before FRAME is stored. It is then
				// drawn again with CMODE 1 from freshly read settings. symbolDefaults then redraws
				// every thumbnail and marks the selected one.
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_8Img, obj1);
				// FRAME stores the base shape plus an optional 16 or 32 variant. Here 8, 24 = 8+16
				// and 40 = 8+32.
				Main.cfgSet(new object[] { section, "FRAME" }, 8);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_8Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "8-16")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_8_16Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 24);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_8_16Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "8-32")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_8_32Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 40);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_8_32Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "1")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_1Img, obj1);
				// 1, 17 = 1+16 and 33 = 1+32 follow the same base-plus-variant scheme.
				Main.cfgSet(new object[] { section, "FRAME" }, 1);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_1Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "1-16")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_1_16Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 17);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_1_16Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "1-32")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_1_32Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 33);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_1_32Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "2")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_2Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 2);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_2Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "2-16")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_2_16Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 18);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_2_16Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "2-32")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_2_32Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 34);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_2_32Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "3")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_3Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 3);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_3Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "3-16")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_3_16Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 19);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_3_16Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "3-32")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_3_32Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 35);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_3_32Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "4")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_4Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 4);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_4Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "4-16")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_4_16Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 20);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_4_16Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "4-32")
			{
				DataItem obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 3);
				ldrFrameImage(_4_32Img, obj1);
				Main.cfgSet(new object[] { section, "FRAME" }, 36);
				obj1 = Main.cfgGet(section);
				if (obj1 == null)
					obj1 = new DataItem();
				obj1.set("CMODE", 1);
				ldrFrameImage(_4_32Img, obj1);
				symbolDefaults();
				return;
			}
			else if (key == "align0")
			{
				Main.cfgSet(new object[] { "*CSSYM*", "ALIGN" }, 0);
				symbolDefaults();
				return;
			}
			else if (key == "align1")
			{
				Main.cfgSet(new object[] { "*CSSYM*", "ALIGN" }, 1);
				symbolDefaults();
				return;
			}
			else if (key == "isInv")
			{
				object[] flipArrow1 = { "*CSSYM*", "INV" };
				// Each press toggles INV: it is stored as 1 when it was off, and the key is
				// removed when it was on.
				Main.cfgSet(flipArrow1, flipArrow ? null : (object)1);
				symbolDefaults();
				return;
			}
			else if (key == "isDimstyle")
			{
				if (isDimstyleChk.Checked)
				{
					dimstyleCb.Enabled = true;
					return;
				}
				else
				{
					string dimstyle1 = "";
					Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*CSSYM*", "DIMSTYLE" }, ref dimstyle1);
					// When the preset style is empty or missing from the drawing, the drawing's
					// current dimstyle is used instead.
					if (!CplArray.Contains(dimstyles, dimstyle1) || dimstyle1 == "")
						dimstyle1 = (string)Main.acadGetVar("dimstyle");
					Main.cfgSet(new object[] { "*CSSYM*", "DIMSTYLE" }, dimstyle1);
					// A style change drops any text height override so the new style's height
					// applies.
					Main.cfgSet(new object[] { "*CSSYM*", "DIMTXT" }, null);
					defaults0();
					symbolDefaults();
					return;
				}
			}
			else if (key == "dimstyle")
			{
				int idx1 = dimstyleCb.SelectedIndex;
				string dimstyle1 = "";
				if (dimstyles.Length > 0)
					dimstyle1 = dimstyles[idx1];
				if (dimstyle1 != dimstyle)
				{
					Main.cfgSet(new object[] { "*CSSYM*", "DIMSTYLE" }, dimstyle1);
					Main.cfgSet(new object[] { "*CSSYM*", "DIMTXT" }, null);
					defaults0();
					symbolDefaults();
					return;
				}
			}
			else if (key == "isSdimclrt")
			{
				if (isSdimClrtChk.Checked)
				{
					sdimclrtPb.Enabled = true;
					return;
				}
				else
				{
					Main.cfgSet(new object[] { "*CSSYM*", "SDIMCLRT" }, null);
					imageCssym(Main.cfgGet("*CSSYM*"), new DataItem());
					symbolDefaults();
					return;
				}
			}
			else if (key == "sdimclrt")
			{
				// The dialog is disabled while the colour picker is open and re-enabled whether or
				// not a colour was chosen.
				Enabled = false;
				if (Main.acadTruecolorDlg(ref sdimclrt) == 1)
				{
					Main.cfgSet(new object[] { "*CSSYM*", "SDIMCLRT" }, sdimclrt);
					imageCssym(Main.cfgGet("*CSSYM*"), new DataItem());
					symbolDefaults();
				}
				Enabled = true;
				return;
			}
			else if (key == "isDimblk")
			{
				if (isDimblkChk.Checked)
				{
					blkLstCb.Enabled = true;
					return;
				}
				else
				{
					blkLstCb.Enabled = false;
					Main.cfgSet(new object[] { "*CSSYM*", "DIMBLK" }, null);
					symbolDefaults();
					return;
				}
			}
			else if (key == "isDimasz")
			{
				if (isDimaszChk.Checked)
				{
					dimaszTb.Enabled = true;
					return;
				}
				else
				{
					dimaszTb.Enabled = false;
					Main.cfgSet(new object[] { "*CSSYM*", "DIMASZ" }, null);
					symbolDefaults();
					return;
				}
			}
			else if (key == "dimasz")
			{
				double dimasz0 = dimasz;
				dimaszTb.getVal(ref dimasz0);
				if (dimasz0 != dimasz)
				{
					Main.cfgSet(new object[] { "*CSSYM*", "DIMASZ" }, dimasz0);
					symbolDefaults();
					return;
				}
			}
			else if (key == "blkLst")
			{
				int idx1 = blkLstCb.SelectedIndex;
				object[] keys = { };
				dimblkLst.getKeyList(ref keys);
				string dimblk = "";
				// Picking the appended user-defined entry stores nothing, because its index is
				// outside the key list.
				if (keys.Length > idx1)
				{
					dimblk = (string)keys[idx1];
					Main.cfgSet(new object[] { "*CSSYM*", "DIMBLK" }, dimblk);
				}
				symbolDefaults();
				return;
			}
			else if (key == "isStart")
			{
				int code = 0;
				// Ticking Start only sets bit 1 and keeps the End bit as it was. For example, 2
				// becomes 3.
				if (isStartChk.Checked)
					code = drawMode | 1;
				else
				{
					// Unticking Start clears bit 1 of DRAW. If nothing is left, the value becomes
					// 2 so the end is still drawn. For example, DRAW 1 gives 0, which becomes 2.
					code = 1 == (1 & drawMode) ? drawMode - 1 : drawMode;
					code = code == 0 ? 2 : code;
				}
				Main.cfgSet(new object[] { "*CSSYM*", "DRAW" }, code);
				symbolDefaults();
				return;
			}
			else if (key == "isEnd")
			{
				int code = 0;
				if (isEndChk.Checked)
					code = drawMode | 2;
				else
				{
					code = 2 == (2 & drawMode) ? drawMode - 2 : drawMode;
					// Unticking End clears bit 2 of DRAW. If nothing is left, the value becomes 41
					// rather than 0. For example, DRAW 2 gives 0, which becomes 41.
					code = code == 0 ? 41 : code;
				}
				Main.cfgSet(new object[] { "*CSSYM*", "DRAW" }, code);
				symbolDefaults();
			}
		}
		private void symbolDefaults()
		{
			// The flag set here stops the control events fired by the assignments below from
			// running the action handlers again. It is cleared at the end of the innermost block.
			m_defaults_is_running = true;
			DataItem dimblkLst = cplAcadDimblkTxt();
			// TYPE and SOURCE must be written before ldrEditFrameDefaults0, because that method
			// reads them to find the settings section.
			Main.cfgSet(new object[] { "*LDR*", "TYPE" }, "CSSYM");
			Main.cfgSet(new object[] { "*LDR*", "SOURCE" }, "*CSSYM*");
			Main.cfgSet(new object[] { "*LDR*", "RELEASE" }, new int[] { 1, 2, 3, 4 });
			ldrEditFrameDefaults0();
			blkLstCb.Items.Clear();
			blkLstCb.addDataItemValues(dimblkLst);
			// The user-defined entry is appended after the known keys. Its index therefore lies
			// past the key list.
			blkLstCb.Items.Add(Main.msgGet("ATH_DIM_303", "Benutzerspezifisch") + "...");
			DataItem obj = Main.cfgGet("*CSSYM*");
			if (obj == null)
				obj = new DataItem();
			string dimstyle = "";
			obj.get("DIMSTYLE", ref dimstyle);
			string[] dimstyles = Main.acad_dimstyles();
			int draw = 0;
			obj.get("DRAW", ref draw);
			bool align = false;
			obj.get("ALIGN", ref align);
			bool flipArrow = false;
			obj.get("INV", ref flipArrow);
			string dimblk_ = Main.acadDimblkGet(dimstyle);
			string dimblk = "";
			if (!obj.get("DIMBLK", ref dimblk))
				dimblk = dimblk_;
			int frame = 0;
			obj.get("FRAME", ref frame);
			dimblkLst = cplAcadDimblkTxt();
			double dimasz_ = 0.0;
			{
				object val = Main.acadDimstyleGet(dimstyle, "DIMASZ");
				if (val != null)
					dimasz_ = (double)val;
			}
			double dimasz = 0.0;
			if (!obj.get("DIMASZ", ref dimasz))
				dimasz = dimasz_;
			string part = "";
			obj.get("PART_SYM", ref part);
			bool dimstylePresent = (Main.tblsearch("DIMSTYLE", dimstyle) != null);
			// get color
			Color color_ = new Color();
			int colorIndex = 0;
			if (dimstylePresent)
			{
				object val = Main.acadDimstyleGet(dimstyle, "DIMCLRT");
				if (val != null)
				{
					if (val.GetType() == typeof(Color))
						color_ = (Color)val;
					else if (val.GetType() == typeof(int))
						color_.ColorIndex = (short)((int)val);
				}
			}
			else
			{
				if (!Main.cfgGet(new object[] { "*DIMSTYLE*", dimstyle, "DIMCLRT" }, ref color_))
				{
					colorIndex = (int)Main.acadGetVar("DIMCLRT");
					color_.setColorIndex(colorIndex);
				}
			}
			// get not overwritten color
			Color sdimclrt = new Color();
			if (!obj.get("SDIMCLRT", ref sdimclrt))
				sdimclrt = color_;						// set default
			// A by-block or by-layer text colour is resolved through the symbol layer, so the
			// swatch shows a real colour.
			if (sdimclrt.isByBlock() || sdimclrt.isByLayer())
				Main.layerColor(ref sdimclrt, part);
			// FRAME values 24 and 40 carry bit 8 with 16 or 32 added. For them the position is
			// fixed to "Auf Linie" and both radios are locked.
			if (8 == (8 & frame) && 8 != frame)
			{
				align0Radio.Checked = true;
				align0Radio.Enabled = false;
				align1Radio.Enabled = false;
				isInvBtn.Enabled = true;
			}
			else if (align)
			{
				align1Radio.Checked = true;
				align0Radio.Enabled = true;
				align1Radio.Enabled = true;
				isInvBtn.Enabled = false;
			}
			else
			{
				align0Radio.Checked = true;
				align0Radio.Enabled = true;
				align1Radio.Enabled = true;
				isInvBtn.Enabled = true;
			}
			// After the three branches the flip button ends up enabled in every case.
			isInvBtn.Enabled = true;
			// DRAW bit 1 shows the start end and bit 2 shows the finish end. 41 has bit 1 set and
			// bit 2 clear.
			isStartChk.Checked = 1 == (1 & draw);
			isEndChk.Checked = 2 == (2 & draw);
			// get dimstyle list
			dimstyleCb.Items.Clear();
			foreach (string dimstyle_ in dimstyles)
				dimstyleCb.Items.Add(dimstyle_);
			if (dimstyles.Length > 0 && CplArray.Contains(dimstyles, dimstyle))
				dimstyleCb.SelectedIndex = CplArray.IndexOf(dimstyles, dimstyle);
			// isDimstyle
			{
				// The dimstyle counts as not overridden when it equals either the drawing's
				// current style or the stored preset.
				bool condSim = dimstyle == (string)Main.acadGetVar("dimstyle");
				{
					string preset = "";
					Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*CSSYM*", "DIMSTYLE" }, ref preset);
					{
						bool condPre = dimstyle == preset;
						if (condSim || condPre)
						{
							isDimstyleChk.Checked = false;
							dimstyleCb.Enabled = false;
						}
						else
						{
							isDimstyleChk.Checked = true;
							dimstyleCb.Enabled = true;
						}
						// dimblkLst
						object[] keys = { };
						if (dimblkLst != null)
							dimblkLst.getKeyList(ref keys);
						// When the stored block is not a known key, the last key is selected. That
						// key is "_None", the final entry set in cplAcadDimblkTxt.
						if (dimblk != null && CplArray.Contains(keys, dimblk))
							blkLstCb.SelectedIndex = CplArray.IndexOf(keys, dimblk);
						else
							blkLstCb.SelectedIndex = keys.Length - 1;
						// An arrowhead equal to the style's own block counts as no override.
						if (dimblk == dimblk_)
						{
							blkLstCb.Enabled = false;
							isDimblkChk.Checked = false;
						}
						else
						{
							blkLstCb.Enabled = true;
							isDimblkChk.Checked = true;
						}
						// dimblkDp
						{
							if (dimblk != null && "_NONE" == dimblk.ToUpper())
								dimblkDp.Visible = false;
							else
							{
								dimblkDp.gdx().clear();
								DataItem obj1 = new DataItem();
								obj1.set("DIMBLK", dimblk);
								dimblkDp.gdx().AddDisplayList(Main.gdx_image_dimblk(obj1, null));
								dimblkDp.zoomExtents();
							}
						}
						// The first test is true for frame 8, or any frame without bit 8, when the
						// symbol sits beside the line.
						if ((8 == frame || (8 & frame) == 0) && align)
						{
							dimblkDp.Enabled = true;
							isDimblkChk.Enabled = true;
						}
						else if (8 == (8 & frame))
						{
							blkLstCb.Enabled = true;
							dimblkDp.Enabled = true;
							isDimblkChk.Enabled = true;
						}
						else
						{
							dimblkDp.Enabled = true;
							isDimblkChk.Enabled = true;
						}
						// text color
						sdimclrtTxtLbl.Text = Main.colorTxt(sdimclrt);
						sdimclrtPb.Visible = true;
						sdimclrtPb.BackColor = sdimclrt.asColor();
						// Colours are compared by their string form, with null written as "null".
						// Any difference counts as an override of the style colour.
						int condA = (color_ == null ? "null" : color_.ToString()).CompareTo(sdimclrt == null ? "null" : sdimclrt.ToString());
						if (condA != 0)
						{
							isSdimClrtChk.Checked = true;
							sdimclrtPb.Enabled = true;
						}
						else
						{
							isSdimClrtChk.Checked = false;
							sdimclrtPb.Enabled = false;
						}
						// arrow size
						dimaszTb.setVal(dimasz);
						// An arrow size equal to the style's DIMASZ counts as no override.
						if (dimasz == dimasz_)
						{
							isDimaszChk.Checked = false;
							dimaszTb.Enabled = false;
						}
						else
						{
							isDimaszChk.Checked = true;
							dimaszTb.Enabled = true;
						}
						imageCssym(obj, new DataItem());
						m_defaults_is_running = false;
					}
				}
			}
		}
		#endregion

		#region adminTab
		private void adminAction(string key)
		{
			if (m_defaults_is_running)
				return;
			string subtype = "CSSYM";
			DataItem obj = Main.ldrSubtypes();
			string source = "";
			obj.get(new object[] { subtype, "SOURCE" }, ref source);
			string lib_type = "";
			obj.get(new object[] { subtype, "LIB_TYPE" }, ref lib_type);
			// obj
			DataItem obj1 = Main.cfgGet(source);
			if (obj1 == null)
				obj1 = new DataItem();
			Ename entity = new Ename();
			DtaFilePointer ptr1 = new DtaFilePointer();
			if (Main.editObj(ref entity, lib_type))
				ptr1 = DtaFilePointer.open(DtaType.BDX, DtaFilePointer.kReadWrite, entity);
			string label = "";
			ptr1.get(new object[] { "", "LABEL" }, ref label);
			string countryCode = "";
			if (!Main.cfgGet(new object[] { "*LDR*", "COUNTRY" }, ref countryCode))
				Main.cfgGet("_COUNTRY", ref countryCode);
			int mode0 = 0;
			obj1.get("INV", ref mode0);
			// MODE and INV are removed from the local copy so a saved preset does not include
			// them. The old INV is kept in mode0.
			obj1.set("MODE", null);
			obj1.set("INV", null);
			// action
			if (key == "restore")
			{
				int isNew = 0;
				// The window handle is passed as the owner for the restore dialog.
				isNew = LspDlg.ObjRestore(lib_type, 1, Handle.ToInt64());
				// The view is reloaded only when a library object was actually taken over.
				if (isNew == 1)
				{
					dimLdrFromEdit();
					objLabelLbl.Text = Main.lobjLabel(ptr1.get(null));
					adminDefaults();
					imgDp.zoomExtents();
				}
			}
			else if (key == "save")
			{
				// The current settings are written to the edit object before the save dialog runs,
				// so the saved object holds them.
				dimLdrToEdit();
				bool isNew = false;
				isNew = LspDlg.ObjSave(lib_type, Handle.ToInt64());
				if (isNew)
				{
					objLabelLbl.Text = Main.lobjLabel(ptr1.get(null));
					adminDefaults();
				}
			}
			else if (key == "preset")
			{
				Ath.ObjPresetSave("CSSYM", obj1);
				adminDefaults();
			}
			else if (key == "presetRem")
			{
				int ret0 = Ath.ObjPresetRem("CSSYM");
				if (ret0 == 1)
				{
					string message = Main.msgGet("ATH_DIM_286", "Schnittsymbol");
					message += "\n" + Main.msgGet("ATH_ELEM_049", "Voreinstellungen entfernt");
					MessageBox.Show(message, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				adminDefaults();
			}
			else if (key == "object")
			{
				// selection an zeichnung übergeben
				m_ret = 2;
				Close();
			}
			else if (key == "reset")
			{
				DataItem parm = new DataItem();
				parm.set(new object[] { "", "TYPE" }, "WALL");
				ptr1.set(null, parm);
				Main.cfgSet("*CSSYM*", null);
				AttributeMgr attMgr = new AttributeMgr("CSSYM");
				attMgr.init();
				Main.cfgSet(new object[] { "*LDR*", "MODE" }, "ADMIN");
				// Reset clears the whole section, then restores only the previous INV value.
				Main.cfgSet(new object[] { "*CSSYM*", "INV" }, mode0);
				objLabelLbl.Text = Main.lobjLabel(ptr1.get(null));
				adminDefaults();
			}
			else if (key == "country")
			{
				string countryCode1 = countryCb.getCountryCode(countryCb.SelectedIndex);
				// The label box is refreshed only when the country really changes. The new country
				// is stored either way.
				if (countryCode1 != countryCode)
					labelTb.Text = Main.bezGet(label, countryCode1);
				Main.cfgSet(new object[] { "*LDR*", "COUNTRY" }, countryCode1);
			}
			else if (key == "labelEdit")
			{
				string parm1 = labelEditBtn.Clicked(label, countryCode);
				// An empty result from the edit button means nothing was chosen.
				if (parm1.Length > 0)
				{
					labelTb.Text = Main.bezGet(parm1, countryCode);
					ptr1.lobjSet(new object[] { "", "LABEL" }, parm1);
					objLabelLbl.Text = Main.lobjLabel(ptr1.get(null));
				}
			}
			else if (key == "label")
			{
				labelTb.Validate(ref label, countryCode);
				ptr1.lobjSet(new object[] { "", "LABEL" }, label);
				objLabelLbl.Text = Main.lobjLabel(ptr1.get(null));
			}
			else if (key == "order")
			{
				string order = Ath.objOrderMenu(obj1);
				// set prodsys
				ptr1.set(new object[] { "", "ORDER" }, order);
				// set output
				orderLbl.Text = order;
				// update objLabelLbl
				objLabelLbl.Text = Main.lobjLabel(ptr1.get(null));
			}
			DtaFilePointer.close(ref ptr1);
		}
		private void adminDefaults()
		{
			m_defaults_is_running = true;
			string subtype = "CSSYM";
			DataItem obj = Main.ldrSubtypes();
			string source = "";
			obj.get(new object[] { subtype, "SOURCE" }, ref source);
			string lib_type = "";
			obj.get(new object[] { subtype, "LIB_TYPE" }, ref lib_type);
			DataItem obj1 = Main.cfgGet(source);
			if (obj1 == null)
				obj1 = new DataItem();
			Ename entity = new Ename();
			DtaFilePointer ptr1 = new DtaFilePointer();
			if (Main.editObj(ref entity, lib_type))
				ptr1 = DtaFilePointer.open(DtaType.BDX, DtaFilePointer.kReadWrite, entity);
			string countryCode_ = "";
			if (!Main.cfgGet(new object[] { "*LDR*", "COUNTRY" }, ref countryCode_))
				Main.cfgGet("_COUNTRY", ref countryCode_);
			// The resolved country is written back, so later reads find it under *LDR*.
			Main.cfgSet(new object[] { "*LDR*", "COUNTRY" }, countryCode_);
			Ename entRel = new Ename();
			bool ret0 = ptr1.get(new object[] { "", "OBJ" }, ref entRel);
			countryCb.selectCountry(countryCode_);
			if (ret0)
			{
				nameLbl.setTxt(ptr1);
				prodsysLbl.setTxt(ptr1);
			}
			else
			{
				nameLbl.Text = "";
				prodsysLbl.Text = "";
			}
			// obj label
			{
				string order = "";
				string objOrder = Main.objKey(obj1, 3);
				string orderOrder = Main.objKey(obj1, 4);
				// The stored ORDER is shown only when both object keys agree. Otherwise the order
				// is looked up from the key.
				if (objOrder == orderOrder)
					ptr1.get(new object[] { "", "ORDER" }, ref order);
				else
				{
					Ath.objOrderGet(orderOrder, ref order);
				}
				orderLbl.Text = order;
				string label0 = "";
				ptr1.get(new object[] { "", "LABEL" }, ref label0);
				labelTb.Text = Main.bezGet(label0, countryCode_);
			}
			// Picking an object is not offered when this dialog runs as a sub-dialog.
			objectBtn.Enabled = !isSubDlg();
			object[] keys = { };
			// Removing the preset is offered only when a preset entry exists.
			presetRemBtn.Enabled = Main.cfgDir(new object[] { "*ATH_OBJ_PROP*", "*CSSYM*" }, ref keys);
			imageCssym(obj1, new DataItem());
			DtaFilePointer.close(ref ptr1);
			m_defaults_is_running = false;
		}
		#endregion

		#region image
		/// <summary>
		/// Builds the preview from a settings item. Missing style values fall back first to the
		/// drawing's dimstyle table, then to stored style settings, then to system variables.
		/// </summary>
		private void imageCssym(DataItem obj, DataItem parm)
		{
			imgDp.gdx().clear();
			string dimstyle = "";
			obj.get("DIMSTYLE", ref dimstyle);
			bool dimstylePresent = (Main.tblsearch("DIMSTYLE", dimstyle) != null);
			double txt = 0;
			if (!obj.get("DIMTXT", ref txt))
			{
				if (dimstylePresent)
				{
					txt = (double)Main.acadDimstyleGet(dimstyle, "DIMTXT");
				}
				else
				{
					if (!Main.cfgGet(new object[] { "*DIMSTYLE*", dimstyle, "DIMTXT" }, ref txt))
					{
						txt = (double)Main.acadGetVar("dimtxt");
					}
				}
			}
			double dimtxt = txt;
			obj.get("DIMTXT", ref dimtxt);
			object mval = null;
			double dimasz = 0.0;
			if (dimstylePresent)
			{
				mval = Main.acadDimstyleGet(dimstyle, "DIMASZ");
				if (mval != null)
					dimasz = (double)mval;
			}
			else
			{
				if (!Main.cfgGet(new object[] { "*DIMSTYLE*", dimstyle, "DIMASZ" }, ref dimasz))
				{
					dimasz = (double)Main.acadGetVar("dimasz");
				}
			}
			double asz = dimasz;
			obj.get("DIMASZ", ref asz);
			string part_con = "";
			obj.get("PART_CON", ref part_con);
			Color color = new Color();
			Main.layerColor(ref color, part_con);
			string part_sym = "";
			obj.get("PART_SYM", ref part_sym);
			// The preview line is 20 text heights long. For example, a text height of 2.5 gives
			// 50.
			VertexArray vl = new VertexArray(new Vertex(new Point3d(0, 0, 0), new Point3d(20 * dimtxt, 0, 0)));
			int mode = 0;
			obj.get("DRAW", ref mode);
			bool draw_start = 1 == (1 & mode);
			bool draw_end = 2 == (2 & mode);
			int frame = 0;
			obj.get("FRAME", ref frame);
			// dim_gap_mtext
			mval = Main.acadDimstyleGet(dimstyle, "DIMGAP");
			double dimgap = 0.0;
			if (dimstylePresent && mval != null)
				dimgap = (double)mval;
			else if (!Main.cfgGet(new object[] { "*DIMSTYLE*", dimstyle, "DIMGAP" }, ref dimgap))
				dimgap = (double)Main.acadGetVar("dimgap");
			// dim_color_ldr
			Color dimclrt_color = new Color();
			int dimclrt = 0;
			if (dimstylePresent)
			{
				mval = Main.acadDimstyleGet(dimstyle, "DIMCLRT");
				if (mval != null)
				{
					if (mval.GetType() == typeof(Color))
						dimclrt_color = (Color)mval;
					else if (mval.GetType() == typeof(int))
						dimclrt_color.ColorIndex = (short)((int)mval);
				}
			}
			else if (!Main.cfgGet(new object[] { "*DIMSTYLE*", dimstyle, "DIMCLRT" }, ref dimclrt_color))
			{
				dimclrt = (int)Main.acadGetVar("DIMCLRT");
				dimclrt_color.setColorIndex(dimclrt);
			}
			// get not overwritten color
			Color sdimclrt = new Color();
			if (!obj.get("SDIMCLRT", ref sdimclrt))
				sdimclrt = dimclrt_color;
			bool align = false;
			obj.get("ALIGN", ref align);
			string startArrow = Main.acadDimblkGet(dimstyle);
			if (startArrow == null)
				startArrow = "";
			string endArrow = "";
			if (!obj.get("DIMBLK", ref endArrow))
				endArrow = startArrow;
			bool hasArrow = "_NONE" != endArrow.ToUpper();
			double x_dim = 0;
			// Frames 24 and 40 sit on the line with no offset. Beside the line the gap alone is
			// used, and otherwise the gap plus the arrow size. For example, 0.625 + 2.5 = 3.125.
			if (8 != frame && 8 == (8 & frame))
				x_dim = 0;
			else if (align)
				x_dim = dimgap;
			else
			{
				if (hasArrow)
					x_dim = (dimgap + asz);
				else
					x_dim = dimgap;
			}
			bool endMirror = false;
			// The flip setting is read only for frames 24 and 40 or when the symbol sits on the
			// line.
			if (8 == (8 & frame) && 8 != frame)
				obj.get("INV", ref endMirror);
			else if (!align)
				obj.get("INV", ref endMirror);
			DataItem obj1 = new DataItem();
			obj1.set("TYPE", "LDR");
			obj1.set("DIR", "H");
			obj1.set("BASELINE", 0);
			obj1.set("LAYER", part_sym);
			obj1.set("FRAME", frame);
			// A symbol beside the line always draws without an arrowhead.
			obj1.set("DIMBLK", align ? "_None" : endArrow);
			obj1.set("SDIMCLRT", sdimclrt);
			obj1.set("DIMASZ", asz);
			obj1.set("DIMTXT", dimtxt);
			DataItem obj_ = new DataItem(obj1);
			string align_ = "";
			// Text anchors: frame 8 beside the line uses CR and CL. Frames 24 and 40 use top or
			// bottom corners depending on the flip. All other cases use CR.
			if (8 == frame && align != false)
				align_ = "CR";
			else if (8 == (8 & frame) && endMirror != false)
				align_ = "TL";
			else if (8 == (8 & frame))
				align_ = "BL";
			else
				align_ = "CR";
			obj_.set("ALIGN", align_);
			VertexArray vl_ = new VertexArray();
			if (8 != frame && 8 == (8 & frame))
				vl_ = new VertexArray();
			else if (align)
				vl_ = new VertexArray(new Vertex(new Point3d(x_dim, 0.0, 0.0), new Point3d(0, 0, 0)));
			else
				vl_ = new VertexArray(new Vertex(new Point3d(0, endMirror ? x_dim : -x_dim, 0.0), new Point3d(0, 0, 0)));
			// A zero-length leader is stored as null, so the label is drawn without one.
			obj_.set("VL", vl_.geomLength() > 0 ? vl_ : null);
			DataItem obj2 = new DataItem(obj1);
			if (8 == frame && align != false)
				align_ = "CL";
			else if (8 == (8 & frame) && endMirror != false)
				align_ = "TR";
			else if (8 == (8 & frame))
				align_ = "BR";
			else
				align_ = "CR";
			obj2.set("ALIGN", align_);
			vl_ = new VertexArray();
			if (8 != frame && 8 == (8 & frame))
				vl_ = new VertexArray();
			else if (align)
				vl_ = new VertexArray(new Vertex(new Point3d(-x_dim, 0.0, 0.0), new Point3d(0, 0, 0)));
			else
				vl_ = new VertexArray(new Vertex(new Point3d(0, endMirror ? x_dim : -x_dim, 0.0), new Point3d(0, 0, 0)));
			obj2.set("VL", vl_.geomLength() > 0 ? vl_ : null);
			// positione x at corner of hook
			Matrix3d mtx_ = new Matrix3d();
			// The start matrix places the symbol at the line start, moved back by x_dim along the
			// line or offset across it by x_dim.
			if (8 == frame && align != false)
			{
				Vector3d p1 = new Point3d(vl.getVertex(0).p1).move(new Vector3d(-x_dim, 0, 0)).asVector();
				mtx_.setToSRM(new Point3d(1, 1, 1), 0, p1);
			}
			else if (8 == (8 & frame))
			{
				Vector3d p1 = new Point3d(vl.getVertex(0).p1).move(new Vector3d(0, endMirror ? -x_dim : x_dim, 0)).asVector();
				mtx_.setToSRM(new Point3d(1, 1, 1), 0, p1);
			}
			else if (align)
			{
				Vector3d p1 = new Point3d(vl.getVertex(0).p1).move(new Vector3d(-x_dim, 0, 0)).asVector();
				mtx_.setToSRM(new Point3d(1, 1, 1), 0, p1);
			}
			else
			{
				Vector3d p1 = new Point3d(vl.getVertex(0).p1).move(new Vector3d(0, endMirror ? -x_dim : x_dim, 0)).asVector();
				mtx_.setToSRM(new Point3d(1, 1, 1), 0, p1);
			}
			// The end matrix mirrors the start at the line end. The across-line offset uses the
			// same sign.
			Matrix3d mtx = new Matrix3d();
			if (8 == frame && align != false)
			{
				Vector3d p2 = new Point3d(vl.getVertex(0).p2).move(new Vector3d(x_dim, 0, 0)).asVector();
				mtx.setToSRM(new Point3d(1, 1, 1), 0, p2);
			}
			else if (8 == (8 & frame))
			{
				Vector3d p2 = new Point3d(vl.getVertex(0).p2).move(new Vector3d(0, endMirror ? -x_dim : x_dim, 0)).asVector();
				mtx.setToSRM(new Point3d(1, 1, 1), 0, p2);
			}
			else if (align)
			{
				Vector3d p2 = new Point3d(vl.getVertex(0).p2).move(new Vector3d(x_dim, 0, 0)).asVector();
				mtx.setToSRM(new Point3d(1, 1, 1), 0, p2);
			}
			else
			{
				Vector3d p2 = new Point3d(vl.getVertex(0).p2).move(new Vector3d(0, endMirror ? -x_dim : x_dim, 0)).asVector();
				mtx.setToSRM(new Point3d(1, 1, 1), 0, p2);
			}
			// csym line
			imgDp.gdx().imageVl(null, 0, vl, color);
			// csym arrow
			if ((8 == frame && hasArrow)
				||
				((8 == frame || (8 & frame) == 0)
				&& (align && hasArrow)))
			{
				Color color1 = new Color();
				Main.layerColor(ref color1, part_sym);
				// The arrow stem width starts at the smaller of 5% of the line length and the
				// arrow size. The end positions sit half that width in from each end.
				double w = Math.Min(0.05 * vl.geomLength(), asz);
				Point3d loc0 = new Point3d(0.5 * w, 0, 0);
				Point3d loc1 = new Point3d(vl.geomLength() - 0.5 * w, 0, 0);
				// arrow minimum size
				w = Math.Max(w, 1.3 * asz);
				obj.get("INV", ref endMirror);
				// A flipped symbol points the stems the other way.
				w = endMirror ? -w : w;
				Matrix3d mtx0 = new Matrix3d();
				Matrix3d mtx1 = new Matrix3d();
				obj.get("INV", ref endMirror);
				// The arrow block is scaled by the arrow size only when that size equals the
				// style's. An overridden size draws at unit scale.
				if (asz == dimasz)
				{
					mtx0.setToSRM(new Point3d(asz, asz, asz), endMirror ? Math.PI * 0.5 : -Math.PI * 0.5, loc0.asVector());
					mtx1.setToSRM(new Point3d(asz, asz, asz), endMirror ? Math.PI * 0.5 : -Math.PI * 0.5, loc1.asVector());
				}
				else
				{
					mtx0.setToSRM(new Point3d(1, 1, 1), endMirror ? Math.PI * 0.5 : -Math.PI * 0.5, loc0.asVector());
					mtx1.setToSRM(new Point3d(1, 1, 1), endMirror ? Math.PI * 0.5 : -Math.PI * 0.5, loc1.asVector());
				}
				DataItem arrowObj = obj != null ? new DataItem(obj.get(null)) : new DataItem();
				arrowObj.set("DIMBLK", endArrow);
				if (draw_start)
				{
					parm = new DataItem();
					parm.set("MTX", mtx0);
					parm.set("COLOR", color1.colorIndex());
					{
						Point3d result0 = new Point3d();
						// The first call only returns the arrow's attach point, which starts the
						// stem line. The second call returns the display list.
						Main.gdx_image_dimblk(arrowObj, parm, ref result0);
						imgDp.gdx().AddDisplayList(Main.gdx_image_dimblk(arrowObj, parm));
						imgDp.zoomExtents();
						vl = new VertexArray(new Vertex(result0, Main.polar(loc0, Math.PI * 0.5, w)));
						imgDp.gdx().imageVl(null, 0, vl, color1);
					}
				}
				if (draw_end)
				{
					arrowObj = obj != null ? new DataItem(obj.get(null)) : new DataItem();
					arrowObj.set("DIMBLK", endArrow);
					parm = new DataItem();
					parm.set("MTX", mtx1);
					parm.set("COLOR", color1.colorIndex());
					{
						Point3d result1 = new Point3d();
						Main.gdx_image_dimblk(arrowObj, parm, ref result1);
						imgDp.gdx().AddDisplayList(Main.gdx_image_dimblk(arrowObj, parm));
						imgDp.zoomExtents();
						vl = new VertexArray(new Vertex(result1, Main.polar(loc1, Math.PI * 0.5, w)));
						imgDp.gdx().imageVl(null, 0, vl, color1);
					}
				}
			}
			// start draw
			if (draw_start)
			{
				parm = new DataItem();
				parm.set("MTX", mtx_);
				parm.set("TYPE", "CSSYM");
				// The label drawer receives the inverted annotation scale. For example, 0.5 gives
				// 2.
				double CANNOSCALEVALUE = 1.0 / (double)Main.acadGetVar("cannoscalevalue");
				parm.set("CANNOSCALEVALUE", CANNOSCALEVALUE);
				BarWorkshopDlg.ldr_image(imgDp, obj_, parm);
			}
			// end draw
			if (draw_end)
			{
				parm = new DataItem();
				parm.set("MTX", mtx);
				parm.set("TYPE", "CSSYM");
				double CANNOSCALEVALUE = 1.0 / (double)Main.acadGetVar("cannoscalevalue");
				parm.set("CANNOSCALEVALUE", CANNOSCALEVALUE);
				BarWorkshopDlg.ldr_image(imgDp, obj2, parm);
			}
			imgDp.zoomExtents();
		}
		private DataItem cplAcadDimblkTxt()
		{
			// The key is the arrow block name and the value is the display text. The empty key
			// stands for the default block, and the order sets the combo order.
			DataItem obj = new DataItem();
			obj.set("", Main.msgGet("CPL_DIM_001", "Geschlossen/gefuellt"));
			obj.set("_ClosedBlank", Main.msgGet("CPL_DIM_002", "Geschlossen leer"));
			obj.set("_Closed", Main.msgGet("CPL_DIM_003", "Geschlossen"));
			obj.set("_Dot", Main.msgGet("CPL_DIM_004", "Punkt"));
			obj.set("_ArchTick", Main.msgGet("CPL_DIM_005", "Architektonisch"));
			obj.set("_Oblique", Main.msgGet("CPL_DIM_006", "Schraeg"));
			obj.set("_Open", Main.msgGet("CPL_DIM_007", "Geoeffnet"));
			obj.set("_Origin", Main.msgGet("CPL_DIM_008", "Ausgangspunkt"));
			obj.set("_Origin2", Main.msgGet("CPL_DIM_009", "Ausgangspunkt 2"));
			obj.set("_Open90", Main.msgGet("CPL_DIM_010", "Rechter Winkel"));
			obj.set("_Open30", Main.msgGet("CPL_DIM_011", "Offen 30"));
			obj.set("_DotSmall", Main.msgGet("CPL_DIM_012", "Punkt klein"));
			obj.set("_DotBlank", Main.msgGet("CPL_DIM_013", "Punkt leer"));
			obj.set("_Small", Main.msgGet("CPL_DIM_014", "Punkt klein leer"));
			obj.set("_BoxBlank", Main.msgGet("CPL_DIM_015", "Quadrat"));
			obj.set("_BoxFilled", Main.msgGet("CPL_DIM_016", "Quadrat gefuellt"));
			obj.set("_DatumBlank", Main.msgGet("CPL_DIM_017", "Bezugsdreieck"));
			obj.set("_DatumFilled", Main.msgGet("CPL_DIM_018", "Bezugsdreieck gefuellt"));
			obj.set("_Integral", Main.msgGet("CPL_DIM_019", "Integral"));
			obj.set("_None", Main.msgGet("CPL_DIM_020", "Kein"));
			return obj;
		}
		#endregion

		#region editTab
		private void ldrEditFrameDefaults0()
		{
			string type = "LDR";
			Main.cfgGet(new object[] { "*LDR*", "TYPE" }, ref type);
			DataItem obj = Main.ldrSubtypes();
			string source = "";
			obj.get(new object[] { type, "SOURCE" }, ref source);
			// obj1
			DataItem obj1 = Main.cfgGet(source);
			if (obj1 == null)
				obj1 = new DataItem();
			int dimclrs = 256;
			obj1.get("DIMCLRS", ref dimclrs);
			Main.cfgSet("DIMCLRS", dimclrs);
			// Every thumbnail is first drawn with the default mode, so a change of selection
			// leaves no thumbnail marked from before.
			DataItem obj2 = new DataItem();
			obj2.set("FRAME", 1);
			ldrFrameImage(this._1Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 17);
			ldrFrameImage(this._1_16Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 33);
			ldrFrameImage(this._1_32Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 2);
			ldrFrameImage(this._2Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 18);
			ldrFrameImage(this._2_16Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 34);
			ldrFrameImage(this._2_32Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 3);
			ldrFrameImage(this._3Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 19);
			ldrFrameImage(this._3_16Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 35);
			ldrFrameImage(this._3_32Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 4);
			ldrFrameImage(this._4Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 20);
			ldrFrameImage(this._4_16Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 36);
			ldrFrameImage(this._4_32Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 8);
			ldrFrameImage(this._8Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 24);
			ldrFrameImage(this._8_16Img, obj2);
			obj2 = new DataItem();
			obj2.set("FRAME", 40);
			ldrFrameImage(this._8_32Img, obj2);
			// image template setzen
			DataItem obj3 = new DataItem(obj1);
			obj3.set("CMODE", 1);
			// frame
			int frame = 0;
			obj1.get("FRAME", ref frame);
			// Only the stored FRAME value gets the CMODE 1 picture. A value not in this list
			// leaves every thumbnail at the default mode.
			if (8 == frame)
				ldrFrameImage(this._8Img, obj3);
			else if (24 == frame)
				ldrFrameImage(this._8_16Img, obj3);
			else if (40 == frame)
				ldrFrameImage(this._8_32Img, obj3);
			else if (1 == frame)
				ldrFrameImage(this._1Img, obj3);
			else if (17 == frame)
				ldrFrameImage(this._1_16Img, obj3);
			else if (33 == frame)
				ldrFrameImage(this._1_32Img, obj3);
			else if (2 == frame)
				ldrFrameImage(this._2Img, obj3);
			else if (18 == frame)
				ldrFrameImage(this._2_16Img, obj3);
			else if (34 == frame)
				ldrFrameImage(this._2_32Img, obj3);
			else if (3 == frame)
				ldrFrameImage(this._3Img, obj3);
			else if (19 == frame)
				ldrFrameImage(this._3_16Img, obj3);
			else if (35 == frame)
				ldrFrameImage(this._3_32Img, obj3);
			else if (4 == frame)
				ldrFrameImage(this._4Img, obj3);
			else if (20 == frame)
				ldrFrameImage(this._4_16Img, obj3);
			else if (36 == frame)
				ldrFrameImage(this._4_32Img, obj3);
		}
		public static void ldrFrameImage(CplDisplayImage img, DataItem parm)
		{
			// get data
			int baseline = 0;
			// Only the low six bits of FRAME count here, so any higher flag bits are dropped
			// before the shape is chosen. For example, 72 & 63 gives 8.
			bool isBl = parm.get("BASELINE", ref baseline) && (baseline != 0);
			int frame = 0;
			parm.get("FRAME", ref frame);
			frame &= 63;
			int mode = 3;
			parm.get("CMODE", ref mode);
			// clear
			img.gdx().clear();
			// frame
			uint flag = 0;
			VertexArray vl = new VertexArray();
			Vertex2Array ln = new Vertex2Array();
			Vertex2Array reg = new Vertex2Array();
			Vertex2Array reg1 = new Vertex2Array();
			if (frame == 0)
			{
				// With no frame only sample text is drawn. Mode 3 becomes 0 for it, while other
				// modes pass through unchanged.
				mode = mode == 3 ? 0 : mode;
				DataItem obj = new DataItem();
				// A nonzero BASELINE makes the sample text underlined through the %%u control
				// code.
				if (!isBl)
					obj.set("TEXT", "abc");
				else
					obj.set("TEXT", "%%uabc");
				obj.set("HEIGHT", 1);
				img.gdx().imageTxt(null, GdxBasics.flag_make(1, (Gdx.color)mode), obj, null, null);
			}
			else if (frame == 1)
			{
				Main.gOutline(1, new Point3d(-0.6, -0.6, 0).asVector(), new double[] { 1.2, 1.2 });
				ln = new Vertex2Array(Main.gOutline(1, new Point3d(-0.5, -0.5, 0).asVector(), new double[] { 1, 1 }));
			}
			else if (frame == 17)
			{
				vl = Main.gOutline(1, new Point3d(-0.5, -0.5, 0).asVector(), new double[] { 1, 1 });
				Main.gOutline(1, new Point3d(-0.6, -0.6, 0).asVector(), new double[] { 1.2, 1.2 });
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(1).mid(), vl.getVertex(3).mid())));
			}
			else if (frame == 33)
			{
				vl = Main.gOutline(1, new Point3d(-0.5, -0.5, 0).asVector(), new double[] { 1, 1 });
				Main.gOutline(1, new Point3d(-0.6, -0.6, 0).asVector(), new double[] { 1.2, 1.2 });
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(0).mid(), vl.getVertex(2).mid())));
			}
			else if (frame == 2)
			{
				ln = new Vertex2Array();
				ln.append(Main.gOutline(22, new Point3d(0, 0, 0).asVector(), new double[] { -1.0 }));
				Main.gOutline(22, new Point3d(0, 0, 0).asVector(), new double[] { -1.2 });
			}
			else if (frame == 18)
			{
				vl = Main.gOutline(22, new Point3d(0, 0, 0).asVector(), new double[] { -1.0 });
				Main.gOutline(22, new Point3d(0, 0, 0).asVector(), new double[] { -1.2 });
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(0).p1, vl.getVertex(1).p1)));
			}
			else if (frame == 34)
			{
				vl = Main.gOutline(22, new Point3d(0, 0, 0).asVector(), new double[] { -1.0 });
				Main.gOutline(22, new Point3d(0, 0, 0).asVector(), new double[] { -1.2 });
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(0).mid(), vl.getVertex(1).mid())));
			}
			else if (frame == 3)
			{
				vl = Main.gOutline(28, new Point3d(0, 0, 0).asVector(), new double[] { -1.0 });
				ln = new Vertex2Array();
				ln.append(vl);
			}
			else if (frame == 19)
			{
				vl = Main.gOutline(28, new Point3d(0, 0, 0).asVector(), new double[] { -1.0 });
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(0).p1, vl.getVertex(2).p1)));
			}
			else if (frame == 35)
			{
				vl = Main.gOutline(28, new Point3d(0, 0, 0).asVector(), new double[] { -1.0 });
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(1).p1, vl.getVertex(3).p1)));
			}
			else if (frame == 4)
			{
				vl = Main.gOutline(34, new Point3d(0, 0, 0).asVector(), new double[] { 1.0 });
				vl.rotate(Math.PI / 2.0);
				ln = new Vertex2Array();
				ln.append(vl);
			}
			else if (frame == 20)
			{
				vl = Main.gOutline(34, new Point3d(0, 0, 0).asVector(), new double[] { 1.0 });
				vl.rotate(Math.PI / 2.0);
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(1).p1, vl.getVertex(4).p1)));
			}
			else if (frame == 36)
			{
				vl = Main.gOutline(34, new Point3d(0, 0, 0).asVector(), new double[] { 1.0 });
				vl.rotate(Math.PI / 2.0);
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(2).mid(), vl.getVertex(5).mid())));
			}
			else if (frame == 5)
			{
				vl = Main.gOutline(1, new Point3d(-1, -0.5, 0).asVector(), new double[] { 2, 1 });
				Main.gOutline(1, new Point3d(-1.1, -0.6, 0).asVector(), new double[] { 2.2, 1.2 });
				ln = new Vertex2Array();
				ln.append(vl);
			}
			else if (frame == 21)
			{
				vl = Main.gOutline(1, new Point3d(-0.5, -0.6, 0).asVector(), new double[] { 1, 1.2 });
				Main.gOutline(1, new Point3d(-0.6, -0.8, 0).asVector(), new double[] { 1.2, 1.6 });
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(1).mid(), vl.getVertex(3).mid())));
			}
			else if (frame == 37)
			{
				vl = Main.gOutline(1, new Point3d(-1, -0.5, 0).asVector(), new double[] { 2, 1 });
				Main.gOutline(1, new Point3d(-1.1, -0.6, 0).asVector(), new double[] { 2.2, 1.2 });
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(0).mid(), vl.getVertex(2).mid())));
			}
			else if (frame == 6)
			{
				vl = Main.gOutline(33, new Point3d(0, 0, 0).asVector(), new double[] { 1, 2 });
				vl.rotate(Math.PI / 2.0);
				ln = new Vertex2Array();
				ln.append(vl);
			}
			else if (frame == 22)
			{
				vl = Main.gOutline(33, new Point3d(0, 0, 0).asVector(), new double[] { 1, 1.6 });
				vl.rotate(Math.PI / 2.0);
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(0).mid(), vl.getVertex(2).mid())));
			}
			else if (frame == 38)
			{
				vl = Main.gOutline(33, new Point3d(0, 0, 0).asVector(), new double[] { 1, 2 });
				vl.rotate(Math.PI / 2.0);
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(1).mid(), vl.getVertex(3).mid())));
			}
			else if (frame == 7)
			{
				vl = Main.gOutline(34, new Point3d(0, 0, 0).asVector(), new double[] { 1 });
				vl.rotate(Math.PI / 2.0);
				Main.gVlStretch(ref vl, new Point3d(0, 0, 0), 0.5, 0);
				ln = new Vertex2Array();
				ln.append(vl);
			}
			else if (frame == 23)
			{
				vl = Main.gOutline(34, new Point3d(0, 0, 0).asVector(), new double[] { 1 });
				vl.rotate(Math.PI / 2.0);
				Main.gVlStretch(ref vl, new Point3d(0, 0, 0), 0.4, 0);
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(1).p1, vl.getVertex(4).p1)));
			}
			else if (frame == 39)
			{
				vl = Main.gOutline(34, new Point3d(0, 0, 0).asVector(), new double[] { 1 });
				vl.rotate(Math.PI / 2.0);
				Main.gVlStretch(ref vl, new Point3d(0, 0, 0), 0.5, 0);
				ln = new Vertex2Array();
				ln.append(vl);
				ln.append(new VertexArray(new Vertex(vl.getVertex(2).mid(), vl.getVertex(5).mid())));
			}
			else if (frame == 8)
			{
				// Frame 8 draws glyph outlines instead of a generated shape. The Vertex2Array on
				// the next line is built but not kept.
				ln = gVllAscii65();
				new Vertex2Array(new VertexArray(new Vertex(new Point3d(-0.5, -0.5, 0), new Point3d(1.5, 1.5, 0))));
			}
			else if (frame == 24)
			{
				vl = Main.gOutline(10, new Point3d(0, 0, 0).asVector(), new double[] { 2, 1 });
				ln = new Vertex2Array();
				ln.append(vl);
			}
			else if (frame == 40)
			{
				vl = Main.gOutline(10, new Point3d(0, 0, 0).asVector(), new double[] { 2, 1 });
				reg = new Vertex2Array();
				reg.append(vl);
			}
			// CMODE goes into bits 8 to 11 of the draw flag. The default mode 3 gives 0x300 and
			// mode 1 gives 0x100. The frame 0 branch may already have turned mode 3 into 0.
			flag = (uint)((mode << 8) & 0xf00);
			for (int i = 0; i < ln.len(); i++)
				img.gdx().imageVl(null, flag, ln.getVertexArray(i), new Color());
			for (int i = 0; i < reg.len(); i++)
			{
				// Bit 1 is added only for the filled region outlines. The outline pass above has
				// already used the flag without that bit.
				flag |= 1;
				img.gdx().imageReg(null, flag, new Vertex2Array(reg.getVertexArray(i)), new Color());
			}
			img.zoomExtents();
		}
		/// <summary>
		/// Two closed polylines in a unit cell of about 0 to 1 that form a glyph outline. The
		/// points are fixed data.
		/// </summary>
		private static Vertex2Array gVllAscii65()
		{
			Vertex2Array ln = new Vertex2Array();
			VertexArray vl = new VertexArray();
			vl.append(new Vertex(new Point3d(0.675430, 0.338457, 0), new Point3d(0.564087, 0.952766, 0)));
			vl.append(new Vertex(new Point3d(0.564087, 0.952766, 0), new Point3d(0.301367, 0.338457, 0)));
			vl.append(new Vertex(new Point3d(0.301367, 0.338457, 0), new Point3d(0.675430, 0.338457, 0)));
			ln.append(vl);
			vl = new VertexArray();
			vl.append(new Vertex(new Point3d(0.753904, 0.00456493, 0), new Point3d(0.738416, (-0.00260853), 0)));
			vl.append(new Vertex(new Point3d(0.738416, (-0.00260853), 0), new Point3d(0.679048, 0.316937, 0)));
			vl.append(new Vertex(new Point3d(0.679048, 0.316937, 0), new Point3d(0.292464, 0.316937, 0)));
			vl.append(new Vertex(new Point3d(0.292464, 0.316937, 0), new Point3d(0.154626, (-0.00260853), 0)));
			vl.append(new Vertex(new Point3d(0.154626, (-0.00260853), 0), new Point3d(0.140899, 0.00456493, 0)));
			vl.append(new Vertex(new Point3d(0.140899, 0.00456493, 0), new Point3d(0.563233, 0.992546, 0)));
			vl.append(new Vertex(new Point3d(0.563233, 0.992546, 0), new Point3d(0.574710, 0.992546, 0)));
			vl.append(new Vertex(new Point3d(0.574710, 0.992546, 0), new Point3d(0.753904, 0.00456493, 0)));
			ln.append(vl);
			return ln;
		}
		#endregion

		#region ldr_methods
		/// <summary>
		/// Loads a saved library object into the settings. It creates missing layers, text styles
		/// and dimstyles, then copies the GEN and GEN1 groups over the settings.
		/// </summary>
		public static void dimLdrFromEdit()
		{
			// type
			string type = "";
			Main.cfgGet(new object[] { "*LDR*", "TYPE" }, ref type);
			string color = "";
			Main.cfgGet(new object[] { "*LDR*", "APPL" }, ref color);
			// ldrSubtypes
			DataItem obj = Main.ldrSubtypes();
			string source = "";
			obj.get(new object[] { type, "SOURCE" }, ref source);
			// The current settings are read before GEN overwrites them. The old scale keys can
			// then be put back at the end.
			DataItem obj1 = Main.cfgGet(source);
			if (obj1 == null)
				obj1 = new DataItem();
			string source1 = "";
			obj.get(new object[] { type, "SOURCE1" }, ref source1);
			string lib_type = "";
			obj.get(new object[] { type, "LIB_TYPE" }, ref lib_type);
			// ptr1
			Ename entity = new Ename();
			DtaFilePointer ptr1 = DtaFilePointer.open(DtaType.XOBJECT, DtaFilePointer.kReadWrite);
			if (Main.editObj(ref entity, lib_type))
			{
				DataItem parm = new DataItem();
				parm.set(null, entity);
				ptr1.set(null, parm);
				// Only with an object in edit is ptr1 replaced by that object's data. Otherwise
				// the empty XOBJECT pointer is read.
				ptr1 = ptr1.lobjGet(null);
			}
			// for empty csym load complete dimstyle environment
			string type1 = "";
			if (!ptr1.get(new object[] { "GEN", "SUBTYPE" }, ref type1))
				ptr1.get(new object[] { "GEN", "TYPE" }, ref type1);
			// create layers for csym
			object[] keys = { };
			if (ptr1 != null)
				ptr1.dir("LAYER", ref keys);
			object[] keys1 = { };
			Main.cfgDir(new object[] { "*CPL_LAYER*", "LAYER" }, ref keys1);
			foreach (string layerName in keys)
			{
				if (Main.tblsearch("LAYER", layerName) == null)
				{
					// A layer defined in the layer settings is created directly. Otherwise its
					// stored definition is put into the settings for one call and then removed.
					if (CplArray.Contains(keys1, layerName))
						Main.matLayerMake(layerName);
					else
					{
						string parm_ = "";
						if (ptr1.get(new object[] { "LAYER", layerName }, ref parm_))
						{
							Main.cfgSet(new object[] { "*CPL_LAYER*", "LAYER", layerName }, parm_);
						}
						Main.matLayerMake(layerName);
						Main.cfgSet(new object[] { "*CPL_LAYER*", "LAYER", layerName }, null);
					}
				}
			}
			// create txtstyles for csym
			{
				object[] keys0 = { };
				if (ptr1 != null)
					ptr1.dir("TXTSTYLE", ref keys0);
				object[] keys2 = { };
				Main.cfgDir("*TXTSTYLE*", ref keys2);
				foreach (string txtstyleName in keys0)
				{
					if (Main.tblsearch("STYLE", txtstyleName) == null)
					{
						// A style held in the settings is loaded from there, as with the layers.
						if (!CplArray.Contains(keys2, txtstyleName))
						{
							DataItem parm_ = ptr1.get(new object[] { "TXTSTYLE", txtstyleName });
							// The style data is put into the settings only for the load call, then
							// cleared again. dimStyleFromCfg moves XDATA back into group -3 first.
							Main.cfgSet(new object[] { "*TXTSTYLE*", txtstyleName }, dimStyleFromCfg(parm_));
							Ath.styleTxtLoad(txtstyleName);
							Main.cfgSet(new object[] { "*TXTSTYLE*", txtstyleName }, null);
						}
						else
							Ath.styleTxtLoad(txtstyleName);
					}
				}
			}
			// create dimstyle for csym
			{
				object[] keys0 = { };
				if (ptr1 != null)
					ptr1.dir("DIMSTYLE", ref keys0);
				object[] keys2 = { };
				Main.cfgDir("*DIMSTYLE*", ref keys2);
				foreach (string dimstyleName in keys0)
				{
					if (Main.tblsearch("DIMSTYLE", dimstyleName) == null)
					{
						if (!CplArray.Contains(keys2, dimstyleName))
						{
							object[] cfg = { "*DIMSTYLE*", dimstyleName };
							Main.cfgSet(cfg, ptr1.get(new object[] { "DIMSTYLE", dimstyleName }));
							Main.dimStyleLoad(dimstyleName);
							Main.cfgSet(new object[] { "*DIMSTYLE*", dimstyleName }, null);
						}
						else
							Main.dimStyleLoad(dimstyleName);
					}
				}
				// GEN -> kDataMain
				if (type1 == type)
				{
					// opb
					DataItem obj0 = Main.ldrSubtypes();
					string[] list = { };
					obj0.get(new object[] { type, "OWRITE" }, ref list);
					// Keys listed as OWRITE are removed before GEN is applied, so stale values
					// cannot survive a load.
					foreach (string la in list)
						Main.cfgSet(la, null);
					object[] genKeys = { };
					if (ptr1.get("GEN") != null)
						ptr1.get("GEN").getKeyList(ref genKeys);
					foreach (string la in genKeys)
						Main.cfgSet(new object[] { source, la }, ptr1.get(new object[] { "GEN", la }));
					if (source1.Length > 0)
					{
						genKeys = new object[] { };
						if (ptr1.get("GEN1") != null)
							ptr1.get("GEN1").getKeyList(ref genKeys);
						foreach (string la in genKeys)
							Main.cfgSet(new object[] { source1, la }, ptr1.get(new object[] { "GEN1", la }));
					}
					AttributeMgr attMgr = new AttributeMgr("LDR", type);
					attMgr.init();
				}
				else
				{
					DataItem obj0 = Main.ldrSubtypes();
					string[] list = { };
					obj0.get(new object[] { type, "OWRITE" }, ref list);
					foreach (string la in list)
						Main.cfgSet(la, null);
					object[] genKeys = { };
					if (ptr1.get("GEN") != null)
						ptr1.get("GEN").getKeyList(ref genKeys);
					foreach (string la in genKeys)
						Main.cfgSet(new object[] { source, la }, ptr1.get(new object[] { "GEN", la }));
					AttributeMgr attMgr = new AttributeMgr("LDR", type);
					attMgr.init();
				}
				// dimMain -> kDataMain
				{
					bool anno = false;
					Boolean zero = false;
					Main.cfgGet(new object[] { source, "ANNOSCALE" }, ref anno);
					obj1.get("ANNOSCALE", ref zero);
					// When the loaded annotative flag differs from the current one, the scale
					// setup is re-created. Otherwise ANNOSCALE, SCALES and DIMSCALE from before
					// the load are restored.
					if (anno != zero)
						Main.dimInitNew(source);
					else
					{
						string[] list = { "ANNOSCALE", "SCALES", "DIMSCALE" };
						foreach (string la in list)
							Main.cfgSet(new object[] { source, la }, obj1.get(la));
					}
				}
				// close
				DtaFilePointer.close(ref ptr1);
			}// create dimstyle for csym
		}
		/// <summary>
		/// Writes the current settings as a complete set into the object in edit: settings, preset
		/// values, parameters, layers, text styles and the dimstyle.
		/// </summary>
		public static void dimLdrToEdit()
		{
			string subtype = "";
			Main.cfgGet(new object[] { "*LDR*", "TYPE" }, ref subtype);
			DataItem obj = Main.ldrSubtypes();
			string source = "";
			obj.get(new object[] { subtype, "SOURCE" }, ref source);
			string source1 = "";
			obj.get(new object[] { subtype, "SOURCE1" }, ref source1);
			string lib_type = "";
			obj.get(new object[] { subtype, "LIB_TYPE" }, ref lib_type);
			Ename entity = new Ename();
			DtaFilePointer ptr1 = DtaFilePointer.open(DtaType.XOBJECT, DtaFilePointer.kReadWrite);
			if (Main.editObj(ref entity, lib_type))
			{
				DataItem parm = new DataItem();
				parm.set(null, entity);
				ptr1.set(null, parm);
				ptr1 = ptr1.lobjGet(null);
			}
			// csym obj
			DataItem obj1 = Main.cfgGet(source);
			if (obj1 == null)
				obj1 = new DataItem();
			// Placement keys are removed, so the stored set carries settings only and no geometry.
			string[] keys = { "POINTS", "P0", "VL", "ORIG", "MTX" };
			foreach (string key in keys)
			{
				obj1.set(key, null);
			}
			// csym parm
			DataItem parm0 = new DataItem();
			string[] keys1 = { "TYPE", "ROWS", "IS_DIM", "XYZ" };
			for (int i = 0; i < keys1.Length; i++)
			{
				string key = keys1[i];
				parm0.set(key, Main.cfgGet(new object[] { "*LDR*", key }));
			}
			// csym preset
			DataItem preset = new DataItem();
			if (Main.ldrSubtypes() != null)
			{
				string[] key = { };
				Main.ldrSubtypes().get(new object[] { subtype, "PRESET1" }, ref key);
				foreach (string s in key)
					preset.set(s, Main.cfgGet(new object[] { source1, s }));
			}
			// dimstyle
			string dimstyle = "";
			if (!obj1.get("DIMSTYLE", ref dimstyle))
				dimstyle = (string)Main.acadGetVar("dimstyle");
			// dimtxsty
			string dimtxsty = "";
			if (!obj1.get("DIMTXSTY", ref dimtxsty))
				dimtxsty = (string)Main.acadDimstyleGet(dimstyle, "DIMTXSTY");
			string dimtxstym = "";
			if (!obj1.get("DIMTXSYM", ref dimtxstym))
				dimtxstym = dimtxsty;
			// create a complete set
			ptr1.set("GEN", obj1);
			ptr1.set("GEN1", preset);
			ptr1.set("PARM", parm0);
			// The style and layer groups are cleared first, so only the entries added below are
			// stored.
			ptr1.set("DIMSTYLE", null);
			ptr1.set("TXTSTYLE", null);
			ptr1.set("LAYER", null);
			// layer
			keys = new string[] { "LAYER", "PART_CON", "PART_SYM" };
			for (int i = 0; i < keys.Length; i++)
			{
				string la = keys[i];
				string la1 = "";
				if (obj1.get(la, ref la1))
				{
					LayerProp[] layerLst0 = null;
					string[] layerLst1 = { };
					if (Main.layerGet(ref layerLst0))
					{
						for (int i0 = 0; i0 < layerLst0.Length; i0++)
						{
							layerLst1 = CplArray.Append(layerLst1, layerLst0[i0].name());
						}
					}
					LayerProp l = new LayerProp();
					// Layers not in the drawing's list take their properties from the layer
					// manager.
					if (CplArray.Contains(layerLst1, la1))
						l = layerLst0[CplArray.IndexOf(layerLst1, la1)];
					else
					{
						LayerMgr d = new LayerMgr();
						d.physLayerPropGet(la1, ref l);
					}
					DataItem parm = new DataItem();
					l.toDataItem(ref parm);
					ptr1.set(new object[] { "LAYER", la1 }, parm);
				}
			}
			// txtstyles
			object[] key0 = { };
			Main.cfgDir("*TXTSTYLE*", ref key0);
			if (!CplArray.Contains(key0, dimtxsty))
			{
				Ath.styleTxtExport(dimtxsty);
				ptr1.set(new object[] { "TXTSTYLE", dimtxsty }, dimStyleToCfg(Main.cfgGet(new object[] { "*TXTSTYLE*", dimtxsty })));
				Main.cfgSet(new object[] { "*TXTSTYLE*", dimtxsty }, null);
			}
			else
			{
				// An existing settings entry is taken out, a fresh export is stored, and then the
				// old entry is put back. The user's settings stay unchanged.
				DataItem nd = Main.cfgGet(new object[] { "*TXTSTYLE*", dimtxsty });
				Main.cfgSet(new object[] { "*TXTSTYLE*", dimtxsty }, null);
				Ath.styleTxtExport(dimtxsty);
				ptr1.set(new object[] { "TXTSTYLE", dimtxsty }, dimStyleToCfg(Main.cfgGet(new object[] { "*TXTSTYLE*", dimtxsty })));
				Main.cfgSet(new object[] { "*TXTSTYLE*", dimtxsty }, nd);
			}
			// A symbol text style equal to the main one ignoring case is not exported twice.
			if (dimtxsty.ToUpper() == dimtxstym.ToUpper())
				dimtxstym = dimtxsty;
			else if (!CplArray.Contains(key0, dimtxstym))
			{
				Ath.styleTxtExport(dimtxstym);
				ptr1.set(new object[] { "TXTSTYLE", dimtxstym }, dimStyleToCfg(Main.cfgGet(new object[] { "*TXTSTYLE*", dimtxstym })));
				Main.cfgSet(new object[] { "*TXTSTYLE*", dimtxstym }, null);
			}
			else
			{
				DataItem nd = Main.cfgGet(new object[] { "*TXTSTYLE*", dimtxstym });
				Main.cfgSet(new object[] { "*TXTSTYLE*", dimtxstym }, null);
				Ath.styleTxtExport(dimtxstym);
				ptr1.set(new object[] { "TXTSTYLE", dimtxstym }, dimStyleToCfg(Main.cfgGet(new object[] { "*TXTSTYLE*", dimtxstym })));
				Main.cfgSet(new object[] { "*TXTSTYLE*", dimtxstym }, nd);
			}
			// dimstyle
			key0 = new object[] { };
			Main.cfgDir("*DIMSTYLE*", ref key0);
			if (!CplArray.Contains(key0, dimstyle))
			{
				Ath.styleDimExport(dimstyle);
				ptr1.set(new object[] { "DIMSTYLE", dimstyle }, Main.cfgGet(new object[] { "*DIMSTYLE*", dimstyle }));
				Main.cfgSet(new object[] { "*DIMSTYLE*", dimstyle }, null);
			}
			else
			{
				// Same save-and-restore around the dimstyle export, so the stored style settings
				// stay as they were.
				DataItem nd = Main.cfgGet(new object[] { "*DIMSTYLE*", dimstyle });
				Main.cfgSet(new object[] { "*DIMSTYLE*", dimstyle }, null);
				Ath.styleDimExport(dimstyle);
				ptr1.set(new object[] { "DIMSTYLE", dimstyle }, Main.cfgGet(new object[] { "*DIMSTYLE*", dimstyle }));
				Main.cfgSet(new object[] { "*DIMSTYLE*", dimstyle }, nd);
			}
			DtaFilePointer.close(ref ptr1);
		}
		/// <summary>
		/// Moves the group -3 data into an "XDATA" key so it can be kept in the settings. The item
		/// passed in is changed and returned.
		/// </summary>
		public static DataItem dimStyleToCfg(DataItem data)
		{
			DataItem xdata = data.get(-3);
			data.set("XDATA", xdata);
			data.set(-3, null);
			return data;
		}
		/// <summary>
		/// The reverse of dimStyleToCfg: XDATA goes back into group -3, and the item is changed in
		/// place.
		/// </summary>
		public static DataItem dimStyleFromCfg(DataItem data)
		{
			DataItem xdata = data.get("XDATA");
			data.set(-3, xdata);
			data.set("XDATA", null);
			return data;
		}

		#endregion

		#region Windos Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimCssymDlg));
			this.imgDp = new SolriNia.Controls.CplDisplayImage();
			this.tabCrtl = new System.Windows.Forms.TabControl();
			this.textTab = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.isOrderChk = new System.Windows.Forms.CheckBox();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.startLbl = new System.Windows.Forms.Label();
			this.isIncrChk = new System.Windows.Forms.CheckBox();
			this.txtLbl = new System.Windows.Forms.Label();
			this.startTb = new SolriNia.Controls.cplTextBox();
			this.incrTb = new SolriNia.Controls.cplTextBox();
			this.txtTb = new SolriNia.Controls.cplTextBox();
			this.symbolTab = new System.Windows.Forms.TabPage();
			this.gb14 = new System.Windows.Forms.GroupBox();
			this.isStartChk = new System.Windows.Forms.CheckBox();
			this.isEndChk = new System.Windows.Forms.CheckBox();
			this.gb3 = new System.Windows.Forms.GroupBox();
			this._8Img = new SolriNia.Controls.CplDisplayImage();
			this._8_16Img = new SolriNia.Controls.CplDisplayImage();
			this._8_32Img = new SolriNia.Controls.CplDisplayImage();
			this._1Img = new SolriNia.Controls.CplDisplayImage();
			this._1_16Img = new SolriNia.Controls.CplDisplayImage();
			this._1_32Img = new SolriNia.Controls.CplDisplayImage();
			this._2Img = new SolriNia.Controls.CplDisplayImage();
			this._2_16Img = new SolriNia.Controls.CplDisplayImage();
			this._2_32Img = new SolriNia.Controls.CplDisplayImage();
			this._3Img = new SolriNia.Controls.CplDisplayImage();
			this._3_16Img = new SolriNia.Controls.CplDisplayImage();
			this._3_32Img = new SolriNia.Controls.CplDisplayImage();
			this._4Img = new SolriNia.Controls.CplDisplayImage();
			this._4_16Img = new SolriNia.Controls.CplDisplayImage();
			this._4_32Img = new SolriNia.Controls.CplDisplayImage();
			this.gb11 = new System.Windows.Forms.GroupBox();
			this.align0Radio = new System.Windows.Forms.RadioButton();
			this.align1Radio = new System.Windows.Forms.RadioButton();
			this.isInvBtn = new System.Windows.Forms.Button();
			this.gb13 = new System.Windows.Forms.GroupBox();
			this.sdimclrtTxtLbl = new System.Windows.Forms.Label();
			this.isSdimClrtChk = new System.Windows.Forms.CheckBox();
			this.sdimclrtPb = new System.Windows.Forms.PictureBox();
			this.isDimaszChk = new System.Windows.Forms.CheckBox();
			this.dimaszTb = new SolriNia.Controls.cplTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dimblkDp = new SolriNia.Controls.CplDisplayImage();
			this.isDimblkChk = new System.Windows.Forms.CheckBox();
			this.blkLstCb = new SolriNia.Controls.CplComboBox();
			this.isDimstyleChk = new System.Windows.Forms.CheckBox();
			this.dimstyleCb = new System.Windows.Forms.ComboBox();
			this.adminTab = new System.Windows.Forms.TabPage();
			this.presetRemBtn = new System.Windows.Forms.Button();
			this.resetBtn = new System.Windows.Forms.Button();
			this.propGb = new System.Windows.Forms.GroupBox();
			this.folderLbl = new System.Windows.Forms.Label();
			this.nameLbl = new SolriNia.Controls.CplNameLabel();
			this.prodsysLbl = new SolriNia.Controls.CplProdSysLabel();
			this.labelTb = new SolriNia.Controls.CplLabelTextBox();
			this.orderLbl = new System.Windows.Forms.Label();
			this.labelEditBtn = new SolriNia.Controls.CplLabelEditButton();
			this.countryCb = new SolriNia.Controls.CplCountryComboBox();
			this.labelLbl = new System.Windows.Forms.Label();
			this.lbl100 = new System.Windows.Forms.Label();
			this.presetBtn = new System.Windows.Forms.Button();
			this.objectBtn = new System.Windows.Forms.Button();
			this.saveBtn = new System.Windows.Forms.Button();
			this.restoreBtn = new System.Windows.Forms.Button();
			this.scalesBtn = new System.Windows.Forms.Button();
			this.dimscaleTb = new SolriNia.Controls.cplTextBox();
			this.htxtLbl = new System.Windows.Forms.Label();
			this.dimtxtTb = new SolriNia.Controls.cplTextBox();
			this.lbl7 = new System.Windows.Forms.Label();
			this.isDimscaleChk = new System.Windows.Forms.CheckBox();
			this.isDimtxtChk = new System.Windows.Forms.CheckBox();
			this.annoImgPb = new System.Windows.Forms.PictureBox();
			this.annoError = new SolriNia.Controls.CplErrorMsg();
			this.gb2 = new System.Windows.Forms.GroupBox();
			this.layerBtn = new SolriNia.Controls.CplLayerButton();
			this.objLabelLbl = new System.Windows.Forms.Label();
			this.btn_order = new System.Windows.Forms.Button();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
			this.tabCrtl.SuspendLayout();
			this.textTab.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gb1.SuspendLayout();
			this.symbolTab.SuspendLayout();
			this.gb14.SuspendLayout();
			this.gb3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._8Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._8_16Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._8_32Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._1Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._1_16Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._1_32Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._2Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._2_16Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._2_32Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._3Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._3_16Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._3_32Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._4Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._4_16Img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._4_32Img)).BeginInit();
			this.gb11.SuspendLayout();
			this.gb13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sdimclrtPb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dimblkDp)).BeginInit();
			this.adminTab.SuspendLayout();
			this.propGb.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.annoImgPb)).BeginInit();
			this.gb2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(495, 555);
			this.panel4.TabIndex = 0;
			// 
			// imgDp
			// 
			this.imgDp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.imgDp.BackColor = System.Drawing.SystemColors.Control;
			this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgDp.Location = new System.Drawing.Point(19, 34);
			this.imgDp.MinimumSize = new System.Drawing.Size(340, 291);
			this.imgDp.Name = "imgDp";
			this.imgDp.Size = new System.Drawing.Size(340, 291);
			this.imgDp.TabIndex = 1;
			this.imgDp.TabStop = false;
			// 
			// tabCrtl
			// 
			this.tabCrtl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabCrtl.Controls.Add(this.textTab);
			this.tabCrtl.Controls.Add(this.symbolTab);
			this.tabCrtl.Controls.Add(this.adminTab);
			this.tabCrtl.Location = new System.Drawing.Point(365, 12);
			this.tabCrtl.MinimumSize = new System.Drawing.Size(361, 482);
			this.tabCrtl.Name = "tabCrtl";
			this.tabCrtl.SelectedIndex = 0;
			this.tabCrtl.Size = new System.Drawing.Size(361, 536);
			this.tabCrtl.TabIndex = 3;
			this.tabCrtl.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// textTab
			// 
			this.textTab.Controls.Add(this.groupBox1);
			this.textTab.Controls.Add(this.gb1);
			this.textTab.Location = new System.Drawing.Point(4, 22);
			this.textTab.Name = "textTab";
			this.textTab.Padding = new System.Windows.Forms.Padding(3);
			this.textTab.Size = new System.Drawing.Size(353, 510);
			this.textTab.TabIndex = 0;
			this.textTab.Text = "Text";
			this.textTab.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.isOrderChk);
			this.groupBox1.Location = new System.Drawing.Point(15, 135);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(323, 52);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Schnitt";
			// 
			// isOrderChk
			// 
			this.isOrderChk.AutoSize = true;
			this.isOrderChk.Location = new System.Drawing.Point(23, 19);
			this.isOrderChk.Name = "isOrderChk";
			this.isOrderChk.Size = new System.Drawing.Size(118, 17);
			this.isOrderChk.TabIndex = 2;
			this.isOrderChk.Text = "Objekte beschriften";
			this.isOrderChk.UseVisualStyleBackColor = true;
			this.isOrderChk.CheckedChanged += new System.EventHandler(this.isOrderChk_CheckedChanged);
			// 
			// gb1
			// 
			this.gb1.Controls.Add(this.startLbl);
			this.gb1.Controls.Add(this.isIncrChk);
			this.gb1.Controls.Add(this.txtLbl);
			this.gb1.Controls.Add(this.startTb);
			this.gb1.Controls.Add(this.incrTb);
			this.gb1.Controls.Add(this.txtTb);
			this.gb1.Location = new System.Drawing.Point(15, 17);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(323, 112);
			this.gb1.TabIndex = 0;
			this.gb1.TabStop = false;
			this.gb1.Text = "Name";
			// 
			// startLbl
			// 
			this.startLbl.AutoSize = true;
			this.startLbl.Location = new System.Drawing.Point(20, 23);
			this.startLbl.Name = "startLbl";
			this.startLbl.Size = new System.Drawing.Size(29, 13);
			this.startLbl.TabIndex = 0;
			this.startLbl.Text = "Start";
			// 
			// isIncrChk
			// 
			this.isIncrChk.AutoSize = true;
			this.isIncrChk.Location = new System.Drawing.Point(23, 48);
			this.isIncrChk.Name = "isIncrChk";
			this.isIncrChk.Size = new System.Drawing.Size(75, 17);
			this.isIncrChk.TabIndex = 2;
			this.isIncrChk.Text = "Zählschritt";
			this.isIncrChk.UseVisualStyleBackColor = true;
			this.isIncrChk.CheckedChanged += new System.EventHandler(this.isIncrChk_CheckedChanged);
			// 
			// txtLbl
			// 
			this.txtLbl.AutoSize = true;
			this.txtLbl.Location = new System.Drawing.Point(20, 75);
			this.txtLbl.Name = "txtLbl";
			this.txtLbl.Size = new System.Drawing.Size(39, 13);
			this.txtLbl.TabIndex = 4;
			this.txtLbl.Text = "Zusatz";
			// 
			// startTb
			// 
			this.startTb.Location = new System.Drawing.Point(126, 20);
			this.startTb.Name = "startTb";
			this.startTb.Size = new System.Drawing.Size(100, 20);
			this.startTb.TabIndex = 1;
			this.startTb.Validating += new System.ComponentModel.CancelEventHandler(this.startTb_Validating);
			// 
			// incrTb
			// 
			this.incrTb.Location = new System.Drawing.Point(126, 46);
			this.incrTb.Name = "incrTb";
			this.incrTb.Size = new System.Drawing.Size(100, 20);
			this.incrTb.TabIndex = 3;
			this.incrTb.Validating += new System.ComponentModel.CancelEventHandler(this.incrTb_Validating);
			// 
			// txtTb
			// 
			this.txtTb.Location = new System.Drawing.Point(126, 72);
			this.txtTb.Name = "txtTb";
			this.txtTb.Size = new System.Drawing.Size(100, 20);
			this.txtTb.TabIndex = 5;
			this.txtTb.Validating += new System.ComponentModel.CancelEventHandler(this.txtTb_Validating);
			// 
			// symbolTab
			// 
			this.symbolTab.Controls.Add(this.gb14);
			this.symbolTab.Controls.Add(this.gb3);
			this.symbolTab.Controls.Add(this.gb11);
			this.symbolTab.Controls.Add(this.gb13);
			this.symbolTab.Location = new System.Drawing.Point(4, 22);
			this.symbolTab.Name = "symbolTab";
			this.symbolTab.Padding = new System.Windows.Forms.Padding(3);
			this.symbolTab.Size = new System.Drawing.Size(353, 510);
			this.symbolTab.TabIndex = 1;
			this.symbolTab.Text = "Symbol";
			this.symbolTab.UseVisualStyleBackColor = true;
			// 
			// gb14
			// 
			this.gb14.Controls.Add(this.isStartChk);
			this.gb14.Controls.Add(this.isEndChk);
			this.gb14.Location = new System.Drawing.Point(6, 448);
			this.gb14.Name = "gb14";
			this.gb14.Size = new System.Drawing.Size(341, 57);
			this.gb14.TabIndex = 1;
			this.gb14.TabStop = false;
			this.gb14.Text = "Darstellen";
			// 
			// isStartChk
			// 
			this.isStartChk.AutoSize = true;
			this.isStartChk.Location = new System.Drawing.Point(51, 23);
			this.isStartChk.Name = "isStartChk";
			this.isStartChk.Size = new System.Drawing.Size(48, 17);
			this.isStartChk.TabIndex = 0;
			this.isStartChk.Text = "Start";
			this.isStartChk.UseVisualStyleBackColor = true;
			this.isStartChk.CheckedChanged += new System.EventHandler(this.isStartChk_CheckedChanged);
			// 
			// isEndChk
			// 
			this.isEndChk.AutoSize = true;
			this.isEndChk.Location = new System.Drawing.Point(178, 23);
			this.isEndChk.Name = "isEndChk";
			this.isEndChk.Size = new System.Drawing.Size(51, 17);
			this.isEndChk.TabIndex = 1;
			this.isEndChk.Text = "Ende";
			this.isEndChk.UseVisualStyleBackColor = true;
			this.isEndChk.CheckedChanged += new System.EventHandler(this.isEndChk_CheckedChanged);
			// 
			// gb3
			// 
			this.gb3.Controls.Add(this._8Img);
			this.gb3.Controls.Add(this._8_16Img);
			this.gb3.Controls.Add(this._8_32Img);
			this.gb3.Controls.Add(this._1Img);
			this.gb3.Controls.Add(this._1_16Img);
			this.gb3.Controls.Add(this._1_32Img);
			this.gb3.Controls.Add(this._2Img);
			this.gb3.Controls.Add(this._2_16Img);
			this.gb3.Controls.Add(this._2_32Img);
			this.gb3.Controls.Add(this._3Img);
			this.gb3.Controls.Add(this._3_16Img);
			this.gb3.Controls.Add(this._3_32Img);
			this.gb3.Controls.Add(this._4Img);
			this.gb3.Controls.Add(this._4_16Img);
			this.gb3.Controls.Add(this._4_32Img);
			this.gb3.Location = new System.Drawing.Point(6, 6);
			this.gb3.Name = "gb3";
			this.gb3.Size = new System.Drawing.Size(172, 236);
			this.gb3.TabIndex = 0;
			this.gb3.TabStop = false;
			this.gb3.Text = "Symbol";
			// 
			// _8Img
			// 
			this._8Img.BackColor = System.Drawing.SystemColors.Control;
			this._8Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._8Img.Location = new System.Drawing.Point(20, 20);
			this._8Img.Name = "_8Img";
			this._8Img.Size = new System.Drawing.Size(35, 35);
			this._8Img.TabIndex = 0;
			this._8Img.TabStop = false;
			this._8Img.Click += new System.EventHandler(this._8Img_Click);
			// 
			// _8_16Img
			// 
			this._8_16Img.BackColor = System.Drawing.SystemColors.Control;
			this._8_16Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._8_16Img.Location = new System.Drawing.Point(61, 20);
			this._8_16Img.Name = "_8_16Img";
			this._8_16Img.Size = new System.Drawing.Size(35, 35);
			this._8_16Img.TabIndex = 1;
			this._8_16Img.TabStop = false;
			this._8_16Img.Click += new System.EventHandler(this._8Minus16Img_Click);
			// 
			// _8_32Img
			// 
			this._8_32Img.BackColor = System.Drawing.SystemColors.Control;
			this._8_32Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._8_32Img.Location = new System.Drawing.Point(102, 21);
			this._8_32Img.Name = "_8_32Img";
			this._8_32Img.Size = new System.Drawing.Size(35, 35);
			this._8_32Img.TabIndex = 2;
			this._8_32Img.TabStop = false;
			this._8_32Img.Click += new System.EventHandler(this._8Minus32Img_Click);
			// 
			// _1Img
			// 
			this._1Img.BackColor = System.Drawing.SystemColors.Control;
			this._1Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._1Img.Location = new System.Drawing.Point(20, 61);
			this._1Img.Name = "_1Img";
			this._1Img.Size = new System.Drawing.Size(35, 35);
			this._1Img.TabIndex = 3;
			this._1Img.TabStop = false;
			this._1Img.Click += new System.EventHandler(this._1Img_Click);
			// 
			// _1_16Img
			// 
			this._1_16Img.BackColor = System.Drawing.SystemColors.Control;
			this._1_16Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._1_16Img.Location = new System.Drawing.Point(61, 61);
			this._1_16Img.Name = "_1_16Img";
			this._1_16Img.Size = new System.Drawing.Size(35, 35);
			this._1_16Img.TabIndex = 4;
			this._1_16Img.TabStop = false;
			this._1_16Img.Click += new System.EventHandler(this._1Minus16Img_Click);
			// 
			// _1_32Img
			// 
			this._1_32Img.BackColor = System.Drawing.SystemColors.Control;
			this._1_32Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._1_32Img.Location = new System.Drawing.Point(102, 61);
			this._1_32Img.Name = "_1_32Img";
			this._1_32Img.Size = new System.Drawing.Size(35, 35);
			this._1_32Img.TabIndex = 5;
			this._1_32Img.TabStop = false;
			this._1_32Img.Click += new System.EventHandler(this._1Minus32Img_Click);
			// 
			// _2Img
			// 
			this._2Img.BackColor = System.Drawing.SystemColors.Control;
			this._2Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._2Img.Location = new System.Drawing.Point(20, 102);
			this._2Img.Name = "_2Img";
			this._2Img.Size = new System.Drawing.Size(35, 35);
			this._2Img.TabIndex = 6;
			this._2Img.TabStop = false;
			this._2Img.Click += new System.EventHandler(this._2Img_Click);
			// 
			// _2_16Img
			// 
			this._2_16Img.BackColor = System.Drawing.SystemColors.Control;
			this._2_16Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._2_16Img.Location = new System.Drawing.Point(61, 102);
			this._2_16Img.Name = "_2_16Img";
			this._2_16Img.Size = new System.Drawing.Size(35, 35);
			this._2_16Img.TabIndex = 7;
			this._2_16Img.TabStop = false;
			this._2_16Img.Click += new System.EventHandler(this._2Minus16Img_Click);
			// 
			// _2_32Img
			// 
			this._2_32Img.BackColor = System.Drawing.SystemColors.Control;
			this._2_32Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._2_32Img.Location = new System.Drawing.Point(102, 102);
			this._2_32Img.Name = "_2_32Img";
			this._2_32Img.Size = new System.Drawing.Size(35, 35);
			this._2_32Img.TabIndex = 8;
			this._2_32Img.TabStop = false;
			this._2_32Img.Click += new System.EventHandler(this._2Minus32Img_Click);
			// 
			// _3Img
			// 
			this._3Img.BackColor = System.Drawing.SystemColors.Control;
			this._3Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._3Img.Location = new System.Drawing.Point(20, 143);
			this._3Img.Name = "_3Img";
			this._3Img.Size = new System.Drawing.Size(35, 35);
			this._3Img.TabIndex = 9;
			this._3Img.TabStop = false;
			this._3Img.Click += new System.EventHandler(this._3Img_Click);
			// 
			// _3_16Img
			// 
			this._3_16Img.BackColor = System.Drawing.SystemColors.Control;
			this._3_16Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._3_16Img.Location = new System.Drawing.Point(61, 143);
			this._3_16Img.Name = "_3_16Img";
			this._3_16Img.Size = new System.Drawing.Size(35, 35);
			this._3_16Img.TabIndex = 10;
			this._3_16Img.TabStop = false;
			this._3_16Img.Click += new System.EventHandler(this._3Minus16Img_Click);
			// 
			// _3_32Img
			// 
			this._3_32Img.BackColor = System.Drawing.SystemColors.Control;
			this._3_32Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._3_32Img.Location = new System.Drawing.Point(102, 143);
			this._3_32Img.Name = "_3_32Img";
			this._3_32Img.Size = new System.Drawing.Size(35, 35);
			this._3_32Img.TabIndex = 11;
			this._3_32Img.TabStop = false;
			this._3_32Img.Click += new System.EventHandler(this._3Minus32Img_Click);
			// 
			// _4Img
			// 
			this._4Img.BackColor = System.Drawing.SystemColors.Control;
			this._4Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._4Img.Location = new System.Drawing.Point(20, 184);
			this._4Img.Name = "_4Img";
			this._4Img.Size = new System.Drawing.Size(35, 35);
			this._4Img.TabIndex = 12;
			this._4Img.TabStop = false;
			this._4Img.Click += new System.EventHandler(this._4Img_Click);
			// 
			// _4_16Img
			// 
			this._4_16Img.BackColor = System.Drawing.SystemColors.Control;
			this._4_16Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._4_16Img.Location = new System.Drawing.Point(61, 184);
			this._4_16Img.Name = "_4_16Img";
			this._4_16Img.Size = new System.Drawing.Size(35, 35);
			this._4_16Img.TabIndex = 13;
			this._4_16Img.TabStop = false;
			this._4_16Img.Click += new System.EventHandler(this._4Minus16Img_Click);
			// 
			// _4_32Img
			// 
			this._4_32Img.BackColor = System.Drawing.SystemColors.Control;
			this._4_32Img.Cursor = System.Windows.Forms.Cursors.Default;
			this._4_32Img.Location = new System.Drawing.Point(102, 184);
			this._4_32Img.Name = "_4_32Img";
			this._4_32Img.Size = new System.Drawing.Size(35, 35);
			this._4_32Img.TabIndex = 14;
			this._4_32Img.TabStop = false;
			this._4_32Img.Click += new System.EventHandler(this._4Minus32Img_Click);
			// 
			// gb11
			// 
			this.gb11.Controls.Add(this.align0Radio);
			this.gb11.Controls.Add(this.align1Radio);
			this.gb11.Controls.Add(this.isInvBtn);
			this.gb11.Location = new System.Drawing.Point(184, 6);
			this.gb11.Name = "gb11";
			this.gb11.Size = new System.Drawing.Size(163, 111);
			this.gb11.TabIndex = 1;
			this.gb11.TabStop = false;
			this.gb11.Text = "Position";
			// 
			// align0Radio
			// 
			this.align0Radio.Location = new System.Drawing.Point(20, 21);
			this.align0Radio.Name = "align0Radio";
			this.align0Radio.Size = new System.Drawing.Size(100, 17);
			this.align0Radio.TabIndex = 0;
			this.align0Radio.Text = "Auf Linie";
			this.align0Radio.Click += new System.EventHandler(this.align0Radio_Click);
			// 
			// align1Radio
			// 
			this.align1Radio.Location = new System.Drawing.Point(20, 44);
			this.align1Radio.Name = "align1Radio";
			this.align1Radio.Size = new System.Drawing.Size(100, 17);
			this.align1Radio.TabIndex = 1;
			this.align1Radio.Text = "An Linie";
			this.align1Radio.Click += new System.EventHandler(this.align1Radio_Click);
			// 
			// isInvBtn
			// 
			this.isInvBtn.Location = new System.Drawing.Point(84, 73);
			this.isInvBtn.Name = "isInvBtn";
			this.isInvBtn.Size = new System.Drawing.Size(36, 23);
			this.isInvBtn.TabIndex = 2;
			this.isInvBtn.Text = "<->";
			this.isInvBtn.Click += new System.EventHandler(this.isInvBtn_Click);
			// 
			// gb13
			// 
			this.gb13.Controls.Add(this.sdimclrtTxtLbl);
			this.gb13.Controls.Add(this.isSdimClrtChk);
			this.gb13.Controls.Add(this.sdimclrtPb);
			this.gb13.Controls.Add(this.isDimaszChk);
			this.gb13.Controls.Add(this.dimaszTb);
			this.gb13.Controls.Add(this.label1);
			this.gb13.Controls.Add(this.dimblkDp);
			this.gb13.Controls.Add(this.isDimblkChk);
			this.gb13.Controls.Add(this.blkLstCb);
			this.gb13.Controls.Add(this.isDimstyleChk);
			this.gb13.Controls.Add(this.dimstyleCb);
			this.gb13.Location = new System.Drawing.Point(6, 248);
			this.gb13.Name = "gb13";
			this.gb13.Size = new System.Drawing.Size(341, 194);
			this.gb13.TabIndex = 0;
			this.gb13.TabStop = false;
			this.gb13.Text = "Format";
			// 
			// sdimclrtTxtLbl
			// 
			this.sdimclrtTxtLbl.AutoSize = true;
			this.sdimclrtTxtLbl.Location = new System.Drawing.Point(218, 72);
			this.sdimclrtTxtLbl.Name = "sdimclrtTxtLbl";
			this.sdimclrtTxtLbl.Size = new System.Drawing.Size(30, 13);
			this.sdimclrtTxtLbl.TabIndex = 4;
			this.sdimclrtTxtLbl.Text = "color";
			// 
			// isSdimClrtChk
			// 
			this.isSdimClrtChk.AutoSize = true;
			this.isSdimClrtChk.Location = new System.Drawing.Point(20, 71);
			this.isSdimClrtChk.Name = "isSdimClrtChk";
			this.isSdimClrtChk.Size = new System.Drawing.Size(71, 17);
			this.isSdimClrtChk.TabIndex = 3;
			this.isSdimClrtChk.Text = "Textfarbe";
			this.isSdimClrtChk.UseVisualStyleBackColor = true;
			this.isSdimClrtChk.CheckedChanged += new System.EventHandler(this.isSdimClrtChk_CheckedChanged);
			// 
			// sdimclrtPb
			// 
			this.sdimclrtPb.BackColor = System.Drawing.Color.OrangeRed;
			this.sdimclrtPb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sdimclrtPb.Location = new System.Drawing.Point(178, 71);
			this.sdimclrtPb.Name = "sdimclrtPb";
			this.sdimclrtPb.Size = new System.Drawing.Size(18, 17);
			this.sdimclrtPb.TabIndex = 35;
			this.sdimclrtPb.TabStop = false;
			this.sdimclrtPb.Click += new System.EventHandler(this.sdimclrtPb_Click);
			// 
			// isDimaszChk
			// 
			this.isDimaszChk.AutoSize = true;
			this.isDimaszChk.Location = new System.Drawing.Point(20, 167);
			this.isDimaszChk.Name = "isDimaszChk";
			this.isDimaszChk.Size = new System.Drawing.Size(73, 17);
			this.isDimaszChk.TabIndex = 7;
			this.isDimaszChk.Text = "Pfeilgröße";
			this.isDimaszChk.UseVisualStyleBackColor = true;
			this.isDimaszChk.CheckedChanged += new System.EventHandler(this.isDimaszChk_CheckedChanged);
			// 
			// dimaszTb
			// 
			this.dimaszTb.Location = new System.Drawing.Point(178, 165);
			this.dimaszTb.Name = "dimaszTb";
			this.dimaszTb.Size = new System.Drawing.Size(100, 20);
			this.dimaszTb.TabIndex = 8;
			this.dimaszTb.Validating += new System.ComponentModel.CancelEventHandler(this.dimaszTb_Validating);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(17, 47);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Stil überschreiben";
			// 
			// dimblkDp
			// 
			this.dimblkDp.BackColor = System.Drawing.SystemColors.Control;
			this.dimblkDp.Cursor = System.Windows.Forms.Cursors.Default;
			this.dimblkDp.Location = new System.Drawing.Point(178, 124);
			this.dimblkDp.Name = "dimblkDp";
			this.dimblkDp.Size = new System.Drawing.Size(35, 35);
			this.dimblkDp.TabIndex = 8;
			this.dimblkDp.TabStop = false;
			// 
			// isDimblkChk
			// 
			this.isDimblkChk.AutoSize = true;
			this.isDimblkChk.Location = new System.Drawing.Point(20, 97);
			this.isDimblkChk.Name = "isDimblkChk";
			this.isDimblkChk.Size = new System.Drawing.Size(73, 17);
			this.isDimblkChk.TabIndex = 5;
			this.isDimblkChk.Text = "Pfeilspitze";
			this.isDimblkChk.UseVisualStyleBackColor = true;
			this.isDimblkChk.CheckedChanged += new System.EventHandler(this.isDimblkChk_CheckedChanged);
			// 
			// blkLstCb
			// 
			this.blkLstCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.blkLstCb.Location = new System.Drawing.Point(178, 97);
			this.blkLstCb.Name = "blkLstCb";
			this.blkLstCb.Size = new System.Drawing.Size(157, 21);
			this.blkLstCb.TabIndex = 6;
			this.blkLstCb.SelectedIndexChanged += new System.EventHandler(this.blkLstCb_SelectedIndexChanged);
			// 
			// isDimstyleChk
			// 
			this.isDimstyleChk.AutoSize = true;
			this.isDimstyleChk.Location = new System.Drawing.Point(20, 19);
			this.isDimstyleChk.Name = "isDimstyleChk";
			this.isDimstyleChk.Size = new System.Drawing.Size(98, 17);
			this.isDimstyleChk.TabIndex = 0;
			this.isDimstyleChk.Text = "Bemassungsstil";
			this.isDimstyleChk.UseVisualStyleBackColor = true;
			this.isDimstyleChk.CheckedChanged += new System.EventHandler(this.isDimstyleChk_CheckedChanged);
			// 
			// dimstyleCb
			// 
			this.dimstyleCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dimstyleCb.Location = new System.Drawing.Point(178, 17);
			this.dimstyleCb.Name = "dimstyleCb";
			this.dimstyleCb.Size = new System.Drawing.Size(157, 21);
			this.dimstyleCb.TabIndex = 1;
			this.dimstyleCb.SelectedIndexChanged += new System.EventHandler(this.dimstyleCb_SelectedIndexChanged);
			// 
			// adminTab
			// 
			this.adminTab.Controls.Add(this.presetRemBtn);
			this.adminTab.Controls.Add(this.resetBtn);
			this.adminTab.Controls.Add(this.propGb);
			this.adminTab.Controls.Add(this.presetBtn);
			this.adminTab.Controls.Add(this.objectBtn);
			this.adminTab.Controls.Add(this.saveBtn);
			this.adminTab.Controls.Add(this.restoreBtn);
			this.adminTab.Location = new System.Drawing.Point(4, 22);
			this.adminTab.Name = "adminTab";
			this.adminTab.Padding = new System.Windows.Forms.Padding(3);
			this.adminTab.Size = new System.Drawing.Size(353, 510);
			this.adminTab.TabIndex = 2;
			this.adminTab.Text = "Verwaltung";
			this.adminTab.UseVisualStyleBackColor = true;
			// 
			// presetRemBtn
			// 
			this.presetRemBtn.Location = new System.Drawing.Point(223, 362);
			this.presetRemBtn.Name = "presetRemBtn";
			this.presetRemBtn.Size = new System.Drawing.Size(120, 23);
			this.presetRemBtn.TabIndex = 9;
			this.presetRemBtn.Tag = "";
			this.presetRemBtn.Text = "Vorgabe entfernen";
			this.presetRemBtn.UseVisualStyleBackColor = true;
			this.presetRemBtn.Click += new System.EventHandler(this.presetRemBtn_Click);
			// 
			// resetBtn
			// 
			this.resetBtn.Location = new System.Drawing.Point(223, 391);
			this.resetBtn.Name = "resetBtn";
			this.resetBtn.Size = new System.Drawing.Size(120, 23);
			this.resetBtn.TabIndex = 10;
			this.resetBtn.Tag = "";
			this.resetBtn.Text = "Reset";
			this.resetBtn.UseVisualStyleBackColor = true;
			this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
			// 
			// propGb
			// 
			this.propGb.Controls.Add(this.btn_order);
			this.propGb.Controls.Add(this.folderLbl);
			this.propGb.Controls.Add(this.nameLbl);
			this.propGb.Controls.Add(this.prodsysLbl);
			this.propGb.Controls.Add(this.labelTb);
			this.propGb.Controls.Add(this.orderLbl);
			this.propGb.Controls.Add(this.labelEditBtn);
			this.propGb.Controls.Add(this.countryCb);
			this.propGb.Controls.Add(this.labelLbl);
			this.propGb.Controls.Add(this.lbl100);
			this.propGb.Location = new System.Drawing.Point(11, 13);
			this.propGb.Name = "propGb";
			this.propGb.Size = new System.Drawing.Size(332, 171);
			this.propGb.TabIndex = 11;
			this.propGb.TabStop = false;
			this.propGb.Tag = "";
			this.propGb.Text = "Eigenschaften";
			// 
			// folderLbl
			// 
			this.folderLbl.AutoSize = true;
			this.folderLbl.Location = new System.Drawing.Point(14, 55);
			this.folderLbl.Name = "folderLbl";
			this.folderLbl.Size = new System.Drawing.Size(39, 13);
			this.folderLbl.TabIndex = 9;
			this.folderLbl.Tag = "";
			this.folderLbl.Text = "Ordner";
			// 
			// nameLbl
			// 
			this.nameLbl.AutoSize = true;
			this.nameLbl.Location = new System.Drawing.Point(101, 27);
			this.nameLbl.Name = "nameLbl";
			this.nameLbl.Size = new System.Drawing.Size(35, 13);
			this.nameLbl.TabIndex = 8;
			this.nameLbl.Tag = "";
			this.nameLbl.Text = "Name";
			// 
			// prodsysLbl
			// 
			this.prodsysLbl.AutoSize = true;
			this.prodsysLbl.Location = new System.Drawing.Point(101, 55);
			this.prodsysLbl.Name = "prodsysLbl";
			this.prodsysLbl.Size = new System.Drawing.Size(43, 13);
			this.prodsysLbl.TabIndex = 7;
			this.prodsysLbl.Text = "prodsys";
			// 
			// labelTb
			// 
			this.labelTb.Location = new System.Drawing.Point(104, 108);
			this.labelTb.Name = "labelTb";
			this.labelTb.Size = new System.Drawing.Size(214, 20);
			this.labelTb.TabIndex = 3;
			this.labelTb.Validating += new System.ComponentModel.CancelEventHandler(this.labelTb_Validating);
			// 
			// orderLbl
			// 
			this.orderLbl.AutoSize = true;
			this.orderLbl.Location = new System.Drawing.Point(103, 139);
			this.orderLbl.Name = "orderLbl";
			this.orderLbl.Size = new System.Drawing.Size(36, 13);
			this.orderLbl.TabIndex = 4;
			this.orderLbl.Tag = "";
			this.orderLbl.Text = "Artikel";
			// 
			// labelEditBtn
			// 
			this.labelEditBtn.Location = new System.Drawing.Point(282, 77);
			this.labelEditBtn.Name = "labelEditBtn";
			this.labelEditBtn.Size = new System.Drawing.Size(36, 23);
			this.labelEditBtn.TabIndex = 2;
			this.labelEditBtn.Text = "...";
			this.labelEditBtn.UseVisualStyleBackColor = true;
			this.labelEditBtn.Click += new System.EventHandler(this.labelEditBtn_Click);
			// 
			// countryCb
			// 
			this.countryCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.countryCb.FormattingEnabled = true;
			this.countryCb.Location = new System.Drawing.Point(104, 79);
			this.countryCb.Name = "countryCb";
			this.countryCb.Size = new System.Drawing.Size(172, 21);
			this.countryCb.TabIndex = 1;
			this.countryCb.SelectedIndexChanged += new System.EventHandler(this.countryCb_SelectedIndexChanged);
			// 
			// labelLbl
			// 
			this.labelLbl.AutoSize = true;
			this.labelLbl.Location = new System.Drawing.Point(13, 82);
			this.labelLbl.Name = "labelLbl";
			this.labelLbl.Size = new System.Drawing.Size(69, 13);
			this.labelLbl.TabIndex = 0;
			this.labelLbl.Tag = "";
			this.labelLbl.Text = "Bezeichnung";
			// 
			// lbl100
			// 
			this.lbl100.AutoSize = true;
			this.lbl100.Location = new System.Drawing.Point(13, 27);
			this.lbl100.Name = "lbl100";
			this.lbl100.Size = new System.Drawing.Size(35, 13);
			this.lbl100.TabIndex = 0;
			this.lbl100.Tag = "";
			this.lbl100.Text = "Name";
			// 
			// presetBtn
			// 
			this.presetBtn.Location = new System.Drawing.Point(223, 333);
			this.presetBtn.Name = "presetBtn";
			this.presetBtn.Size = new System.Drawing.Size(120, 23);
			this.presetBtn.TabIndex = 8;
			this.presetBtn.Tag = "";
			this.presetBtn.Text = "Als Vorgabe";
			this.presetBtn.UseVisualStyleBackColor = true;
			this.presetBtn.Click += new System.EventHandler(this.presetBtn_Click);
			// 
			// objectBtn
			// 
			this.objectBtn.Location = new System.Drawing.Point(223, 304);
			this.objectBtn.Name = "objectBtn";
			this.objectBtn.Size = new System.Drawing.Size(120, 23);
			this.objectBtn.TabIndex = 7;
			this.objectBtn.Tag = "";
			this.objectBtn.Text = "Objekt <";
			this.objectBtn.UseVisualStyleBackColor = true;
			this.objectBtn.Click += new System.EventHandler(this.objectBtn_Click);
			// 
			// saveBtn
			// 
			this.saveBtn.Location = new System.Drawing.Point(223, 275);
			this.saveBtn.Name = "saveBtn";
			this.saveBtn.Size = new System.Drawing.Size(120, 23);
			this.saveBtn.TabIndex = 3;
			this.saveBtn.Tag = "";
			this.saveBtn.Text = "Speichern...";
			this.saveBtn.UseVisualStyleBackColor = true;
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			// 
			// restoreBtn
			// 
			this.restoreBtn.Location = new System.Drawing.Point(223, 246);
			this.restoreBtn.Name = "restoreBtn";
			this.restoreBtn.Size = new System.Drawing.Size(120, 23);
			this.restoreBtn.TabIndex = 2;
			this.restoreBtn.Tag = "";
			this.restoreBtn.Text = "Holen...";
			this.restoreBtn.UseVisualStyleBackColor = true;
			this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
			// 
			// scalesBtn
			// 
			this.scalesBtn.Location = new System.Drawing.Point(298, 17);
			this.scalesBtn.Name = "scalesBtn";
			this.scalesBtn.Size = new System.Drawing.Size(36, 23);
			this.scalesBtn.TabIndex = 2;
			this.scalesBtn.Text = "...";
			this.scalesBtn.Click += new System.EventHandler(this.scalesBtn_Click);
			// 
			// dimscaleTb
			// 
			this.dimscaleTb.Location = new System.Drawing.Point(192, 19);
			this.dimscaleTb.Name = "dimscaleTb";
			this.dimscaleTb.Size = new System.Drawing.Size(100, 20);
			this.dimscaleTb.TabIndex = 1;
			this.dimscaleTb.Validating += new System.ComponentModel.CancelEventHandler(this.dimscaleTb_Validating);
			// 
			// htxtLbl
			// 
			this.htxtLbl.AutoSize = true;
			this.htxtLbl.Location = new System.Drawing.Point(195, 81);
			this.htxtLbl.Name = "htxtLbl";
			this.htxtLbl.Size = new System.Drawing.Size(22, 13);
			this.htxtLbl.TabIndex = 9;
			this.htxtLbl.Text = "xxx";
			// 
			// dimtxtTb
			// 
			this.dimtxtTb.Location = new System.Drawing.Point(192, 45);
			this.dimtxtTb.Name = "dimtxtTb";
			this.dimtxtTb.Size = new System.Drawing.Size(100, 20);
			this.dimtxtTb.TabIndex = 6;
			this.dimtxtTb.Validating += new System.ComponentModel.CancelEventHandler(this.dimtxtTb_Validating);
			// 
			// lbl7
			// 
			this.lbl7.AutoSize = true;
			this.lbl7.Location = new System.Drawing.Point(16, 78);
			this.lbl7.Name = "lbl7";
			this.lbl7.Size = new System.Drawing.Size(42, 13);
			this.lbl7.TabIndex = 7;
			this.lbl7.Text = "effektiv";
			// 
			// isDimscaleChk
			// 
			this.isDimscaleChk.AutoSize = true;
			this.isDimscaleChk.Location = new System.Drawing.Point(19, 21);
			this.isDimscaleChk.Name = "isDimscaleChk";
			this.isDimscaleChk.Size = new System.Drawing.Size(73, 17);
			this.isDimscaleChk.TabIndex = 0;
			this.isDimscaleChk.Text = "Skalierbar";
			this.isDimscaleChk.UseVisualStyleBackColor = true;
			this.isDimscaleChk.CheckedChanged += new System.EventHandler(this.isDimscaleChk_CheckedChanged);
			// 
			// isDimtxtChk
			// 
			this.isDimtxtChk.AutoSize = true;
			this.isDimtxtChk.Location = new System.Drawing.Point(19, 47);
			this.isDimtxtChk.Name = "isDimtxtChk";
			this.isDimtxtChk.Size = new System.Drawing.Size(77, 17);
			this.isDimtxtChk.TabIndex = 5;
			this.isDimtxtChk.Text = "Texthoehe";
			this.isDimtxtChk.UseVisualStyleBackColor = true;
			this.isDimtxtChk.CheckedChanged += new System.EventHandler(this.isDimtxtChk_CheckedChanged);
			// 
			// annoImgPb
			// 
			this.annoImgPb.BackColor = System.Drawing.Color.Transparent;
			this.annoImgPb.BackgroundImage = global::SolriNia.Properties.Resources.annoscale;
			this.annoImgPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.annoImgPb.Location = new System.Drawing.Point(139, 19);
			this.annoImgPb.Name = "annoImgPb";
			this.annoImgPb.Size = new System.Drawing.Size(17, 17);
			this.annoImgPb.TabIndex = 37;
			this.annoImgPb.TabStop = false;
			this.annoImgPb.Visible = false;
			// 
			// annoError
			// 
			this.annoError.AutoSize = true;
			this.annoError.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.annoError.Location = new System.Drawing.Point(125, 73);
			this.annoError.Name = "annoError";
			this.annoError.Size = new System.Drawing.Size(35, 29);
			this.annoError.TabIndex = 8;
			// 
			// gb2
			// 
			this.gb2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gb2.Controls.Add(this.layerBtn);
			this.gb2.Controls.Add(this.annoError);
			this.gb2.Controls.Add(this.annoImgPb);
			this.gb2.Controls.Add(this.isDimtxtChk);
			this.gb2.Controls.Add(this.isDimscaleChk);
			this.gb2.Controls.Add(this.lbl7);
			this.gb2.Controls.Add(this.dimtxtTb);
			this.gb2.Controls.Add(this.htxtLbl);
			this.gb2.Controls.Add(this.dimscaleTb);
			this.gb2.Controls.Add(this.scalesBtn);
			this.gb2.Location = new System.Drawing.Point(19, 414);
			this.gb2.Name = "gb2";
			this.gb2.Size = new System.Drawing.Size(340, 125);
			this.gb2.TabIndex = 2;
			this.gb2.TabStop = false;
			this.gb2.Text = "Darstellung";
			// 
			// layerBtn
			// 
			this.layerBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.layerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.layerBtn.Image = global::SolriNia.Properties.Resources.layer_settings;
			this.layerBtn.Location = new System.Drawing.Point(294, 78);
			this.layerBtn.Margin = new System.Windows.Forms.Padding(1);
			this.layerBtn.Name = "layerBtn";
			this.layerBtn.Size = new System.Drawing.Size(40, 40);
			this.layerBtn.TabIndex = 10;
			this.layerBtn.Tag = "";
			this.layerBtn.UseVisualStyleBackColor = true;
			this.layerBtn.Click += new System.EventHandler(this.layerBtn_Click);
			// 
			// objLabelLbl
			// 
			this.objLabelLbl.AutoSize = true;
			this.objLabelLbl.Location = new System.Drawing.Point(16, 12);
			this.objLabelLbl.Name = "objLabelLbl";
			this.objLabelLbl.Size = new System.Drawing.Size(28, 13);
			this.objLabelLbl.TabIndex = 1;
			this.objLabelLbl.Text = "XXX";
			// 
			// btn_order
			// 
			this.btn_order.Location = new System.Drawing.Point(17, 134);
			this.btn_order.Name = "btn_order";
			this.btn_order.Size = new System.Drawing.Size(80, 23);
			this.btn_order.TabIndex = 22;
			this.btn_order.Tag = "";
			this.btn_order.Text = "Artikel...";
			this.btn_order.UseVisualStyleBackColor = true;
			this.btn_order.Click += new System.EventHandler(this.btn_order_Click);
			// 
			// DimCssymDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 587);
			this.Controls.Add(this.imgDp);
			this.Controls.Add(this.objLabelLbl);
			this.Controls.Add(this.tabCrtl);
			this.Controls.Add(this.gb2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(748, 625);
			this.Name = "DimCssymDlg";
			this.Text = "Schnittsymbol";
			this.Controls.SetChildIndex(this.gb2, 0);
			this.Controls.SetChildIndex(this.tabCrtl, 0);
			this.Controls.SetChildIndex(this.objLabelLbl, 0);
			this.Controls.SetChildIndex(this.imgDp, 0);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
			this.tabCrtl.ResumeLayout(false);
			this.textTab.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.gb1.ResumeLayout(false);
			this.gb1.PerformLayout();
			this.symbolTab.ResumeLayout(false);
			this.gb14.ResumeLayout(false);
			this.gb14.PerformLayout();
			this.gb3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._8Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._8_16Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._8_32Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._1Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._1_16Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._1_32Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._2Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._2_16Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._2_32Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._3Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._3_16Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._3_32Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._4Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._4_16Img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._4_32Img)).EndInit();
			this.gb11.ResumeLayout(false);
			this.gb13.ResumeLayout(false);
			this.gb13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sdimclrtPb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dimblkDp)).EndInit();
			this.adminTab.ResumeLayout(false);
			this.propGb.ResumeLayout(false);
			this.propGb.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.annoImgPb)).EndInit();
			this.gb2.ResumeLayout(false);
			this.gb2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private CplDisplayImage imgDp;
		private TabControl tabCrtl;
		private TabPage textTab;
		private TabPage symbolTab;
		private GroupBox gb1;
		private Label startLbl;
		private CheckBox isIncrChk;
		private Label txtLbl;
		private cplTextBox startTb;
		private cplTextBox incrTb;
		private cplTextBox txtTb;
		private GroupBox gb14;
		private CheckBox isStartChk;
		private CheckBox isEndChk;
		private GroupBox gb3;
		private CplDisplayImage _8Img;
		private CplDisplayImage _8_16Img;
		private CplDisplayImage _8_32Img;
		private CplDisplayImage _1Img;
		private CplDisplayImage _1_16Img;
		private CplDisplayImage _1_32Img;
		private CplDisplayImage _2Img;
		private CplDisplayImage _2_16Img;
		private CplDisplayImage _2_32Img;
		private CplDisplayImage _3Img;
		private CplDisplayImage _3_16Img;
		private CplDisplayImage _3_32Img;
		private CplDisplayImage _4Img;
		private CplDisplayImage _4_16Img;
		private CplDisplayImage _4_32Img;
		private GroupBox gb11;
		private RadioButton align0Radio;
		private RadioButton align1Radio;
		private Button isInvBtn;
		private GroupBox gb13;
		private CheckBox isDimblkChk;
		private CplComboBox blkLstCb;
		private TabPage adminTab;
		private CplDisplayImage dimblkDp;
		private Button scalesBtn;
		private cplTextBox dimscaleTb;
		private Label htxtLbl;
		private cplTextBox dimtxtTb;
		private ComboBox dimstyleCb;
		private Label lbl7;
		private CheckBox isDimscaleChk;
		private CheckBox isDimtxtChk;
		private CheckBox isDimstyleChk;
		private PictureBox annoImgPb;
		private CplErrorMsg annoError;
		private GroupBox gb2;
		private CplLayerButton layerBtn;
		private Button presetRemBtn;
		private Button resetBtn;
		private GroupBox propGb;
		private CplProdSysLabel prodsysLbl;
		private CplLabelTextBox labelTb;
		private Label orderLbl;
		private CplLabelEditButton labelEditBtn;
		private CplCountryComboBox countryCb;
		private Label labelLbl;
		private Button presetBtn;
		private Label lbl100;
		private Button objectBtn;
		private Button saveBtn;
		private Button restoreBtn;
		private Label objLabelLbl;
		private Label folderLbl;
		private CplNameLabel nameLbl;
		private Label label1;
		private CheckBox isDimaszChk;
		private cplTextBox dimaszTb;
		private CheckBox isSdimClrtChk;
		private PictureBox sdimclrtPb;
		private Label sdimclrtTxtLbl;
		private GroupBox groupBox1;
		private CheckBox isOrderChk;
		private Button btn_order;
	}
}
