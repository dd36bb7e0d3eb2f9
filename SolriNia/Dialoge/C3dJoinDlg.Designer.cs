using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;

namespace SolriNia.Dialoge
{
	public class C3dJoinDlg : CplForm
	{
		public C3dJoinDlg()
		{
			this.InitializeComponent();
			this.m_isInitialized = true;
		}

		public override void DlgInit()
		{
			base.setFormText("ATH_DCL_ST3D_342", "Stabverbindung");
			this.m_helpTopic = "~_C3D_JOIN_EDIT";
			this.m_bez = "C3D_JOIN_EDIT";
			this.setRscMAP();
			this.setHelpMAP();
			cplEditProp value = new cplEditProp();
			value.format = (lFormat)this.getFormat();
			value.type = cplTextBox.type.kFloat;
			value.prec = 2;
			value.flag = 65;
			this.dist2Tb.setEditFlags(value);
			this.dist1Tb.setEditFlags(value);
			value = new cplEditProp();
			value.type = cplTextBox.type.kString;
			this.joinLabelTb.setEditFlags(value);
			string text = "";
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"MODE"
			}, ref text);
			if (text == "CUTTING")
			{
				this.tabCtrl.SelectedTab = this.cuttingTab;
				this.defaults0();
				this.cutDefaults0();
				this.cutDefaults();
				return;
			}
			if (text == "BGR")
			{
				this.tabCtrl.SelectedTab = this.bgrTab;
				this.defaults0();
				this.bgrDefaults0();
				this.bgrDefaults();
				return;
			}
			if (text == "ADMIN")
			{
				this.tabCtrl.SelectedTab = this.adminTab;
				this.defaults0();
				this.adminDefaults();
				return;
			}
			Main.cfgSet(new object[]
			{
				"*C3D_JOIN*",
				"MODE"
			}, "CUTTING");
			this.defaults0();
			this.cutDefaults0();
			this.cutDefaults();
		}

		private void setRscMAP()
		{
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.cuttingTab.Name, "ATH_DCL_ST3D_015", "Zuschnitt"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb1.Name, "ATH_DCL_ST3D_553", "Stoss"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.typLbl.Name, "ATH_DCL_ST3D_286", "Typ"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lnodesChk.Name, "ATH_DCL_ST3D_333", "Endobjekte einbeziehen"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb2.Name, "ATH_CS_C3D_005", "Stab 2"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.isBgr2Chk.Name, "ATH_DCL_ST3D_238", "Baugruppe"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb3.Name, "ATH_CS_C3D_004", "Stab 1"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.isBgr1Chk.Name, "ATH_DCL_ST3D_238", "Baugruppe"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb4.Name, "ATH_BAR_096", "Zuschnittsklasse"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.cutAddBtn.Name, "ATH_DCL_ST3D_335", "Hinzu"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.cutRemBtn.Name, "ATH_DCL_ST3D_336", "Entf"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.wChk.Name, "ATH_DCL_ST3D_058", "Wechselseitig"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.ktErrorMsg.Name, "ATH_DCL_ST3D_285", "variiert"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.dist2Lbl.Name, "ATH_BAR_155", "Abstand"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.mode2Txt.Name, "ATH_BAR_238", "Modus"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb6.Name, "ATH_DCL_ST3D_059", "Zuschnitt"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.zRadio.Name, "ATH_DCL_ST3D_060", "Stoss profiliert"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.sRadio.Name, "ATH_DCL_ST3D_061", "Durchlaufend profiliert"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.xRadio.Name, "ATH_DCL_ST3D_527", "Durchlaufend geklinkt"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this._0Radio.Name, "ATH_DCL_ST3D_062", "Stoss glatt"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this._1Radio.Name, "ATH_DCL_ST3D_063", "Durchlaufend glatt"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gRadio.Name, "ATH_DCL_ST3D_064", "Gehrung"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.s2Radio.Name, "ATH_DCL_ST3D_528", "Schraeg"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.g2Radio.Name, "ATH_BAR_109", "Gehrungsstoss"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.nRadio.Name, "ATH_DCL_ST3D_065", "Kein"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.sfErrorMsg.Name, "ATH_DCL_ST3D_285", "variiert"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.dist1Lbl.Name, "ATH_BAR_155", "Abstand"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.mode1Txt.Name, "ATH_BAR_238", "Modus"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.bgrTab.Name, "ATH_DCL_BLCH_135", "Baugruppen"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb11.Name, "ATH_DCL_ST3D_553", "Stoss"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.typLbl1.Name, "ATH_DCL_ST3D_286", "Typ"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lnodesChk1.Name, "ATH_DCL_ST3D_333", "Endobjekte einbeziehen"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb21.Name, "ATH_CS_C3D_005", "Stab 2"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.isBgr2Chk1.Name, "ATH_DCL_ST3D_238", "Baugruppe"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb31.Name, "ATH_CS_C3D_004", "Stab 1"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.isBgr1Chk1.Name, "ATH_DCL_ST3D_238", "Baugruppe"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.axisTxtLbl.Name, "ATH_CS_C3D_004", "Bezug"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb7.Name, "ATH_C3D_047", "Standard"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.groupBox1.Name, "ATH_C3D_047", "Standard"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.groupBox3.Name, "ATH_C3D_173", "Asymetrisch"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.groupBox2.Name, "ATH_C3D_173", "Asymetrisch"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.adminTab.Name, "ATH_DCL_ST3D_337", "Verwaltung"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb9.Name, "ATH_DCL_ST3D_340", "Eigenschaften"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl100.Name, "ATH_DCL_BGR_002", "Name"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl101.Name, "ATH_DCL_ST3D_341", "Ordner"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl1.Name, "ATH_DCL_BGR_007", "Bezeichnung"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.orderBtn.Name, "ATH_DCL_BGR_008\\...", "Artikel..."));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.restoreBtn.Name, "ATH_DCL_BGR_003\\...", "Holen ..."));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.saveBtn.Name, "ATH_DCL_BGR_004\\...", "Speichern ..."));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.resetBtn.Name, "ATH_DCL_ST3D_339", "Reset"));
			base.upd("RSC", this.Controls);
		}

		private void setHelpMAP()
		{
			this.HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			this.HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			this.HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		private void typCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.action0("typ");
		}

		private void lnodesChk_CheckedChanged(object sender, EventArgs e)
		{
			this.action0("lnodes");
		}

		private void isBgr2Chk_CheckedChanged(object sender, EventArgs e)
		{
			this.bgrAction("isBgr2");
		}

		private void isBgr1Chk_CheckedChanged(object sender, EventArgs e)
		{
			this.bgrAction("isBgr1");
		}

		private void axisCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.bgrAction("axis");
		}

		private void tabCtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.action0("tabChange");
		}

		private void cutLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cutAction("cut");
		}

		private void cutLstCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cutAction("cutLst");
		}

		private void cutAddBtn_Click(object sender, EventArgs e)
		{
			this.cutAction("cutAdd");
		}

		private void cutRemBtn_Click(object sender, EventArgs e)
		{
			this.cutAction("cutRem");
		}

		private void wChk_CheckedChanged(object sender, EventArgs e)
		{
			this.cutAction("w");
		}

		private void dist2Tb_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified)
			{
				this.cutAction("dist2");
			}
		}

		private void cutline2Btn_Click(object sender, EventArgs e)
		{
			this.cutAction("cutline2");
		}

		private void mode2Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cutAction("mode2");
		}

		private void notch2Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cutAction("notch2");
		}

		private void zRadio_Click(object sender, EventArgs e)
		{
			this.cutAction("Z");
		}

		private void sRadio_Click(object sender, EventArgs e)
		{
			this.cutAction("S");
		}

		private void xRadio_Click(object sender, EventArgs e)
		{
			this.cutAction("X");
		}

		private void _0Radio_Click(object sender, EventArgs e)
		{
			this.cutAction("0");
		}

		private void _1Radio_Click(object sender, EventArgs e)
		{
			this.cutAction("1");
		}

		private void gRadio_Click(object sender, EventArgs e)
		{
			this.cutAction("G");
		}

		private void s2Radio_Click(object sender, EventArgs e)
		{
			this.cutAction("/");
		}

		private void g2Radio_Click(object sender, EventArgs e)
		{
			this.cutAction("<");
		}

		private void nRadio_Click(object sender, EventArgs e)
		{
			this.cutAction("N");
		}

		private void dist1Tb_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified)
			{
				this.cutAction("dist1");
			}
		}

		private void cutline1Btn_Click(object sender, EventArgs e)
		{
			this.cutAction("cutline1");
		}

		private void mode1Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cutAction("mode1");
		}

		private void notch1Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cutAction("notch1");
		}

		private void bgr2RestoreBtn_Click(object sender, EventArgs e)
		{
			this.bgrAction("bgr2Restore");
		}

		private void isBgr2aChk_CheckedChanged(object sender, EventArgs e)
		{
			this.bgrAction("isBgr2a");
		}

		private void bgr2aRestoreBtn_Click(object sender, EventArgs e)
		{
			this.bgrAction("bgr2aRestore");
		}

		private void bgr1RestoreBtn_Click(object sender, EventArgs e)
		{
			this.bgrAction("bgr1Restore");
		}

		private void isBgr1aChk_CheckedChanged(object sender, EventArgs e)
		{
			this.bgrAction("isBgr1a");
		}

		private void bgr1aRestoreBtn_Click(object sender, EventArgs e)
		{
			this.bgrAction("bgr1aRestore");
		}

		private void restoreBtn_Click(object sender, EventArgs e)
		{
			this.adminAction("restore");
		}

		private void saveBtn_Click(object sender, EventArgs e)
		{
			this.adminAction("save");
		}

		private void resetBtn_Click(object sender, EventArgs e)
		{
			this.adminAction("reset");
		}

		private void joinCountryCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.adminAction("joinCountry");
		}

		private void labelEditBtn_Click(object sender, EventArgs e)
		{
			this.adminAction("labelEdit");
		}

		private void joinLabelTb_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified)
			{
				this.adminAction("joinLabel");
			}
		}

		private void btn_order_Click(object sender, EventArgs e)
		{
			this.adminAction("joinOrder");
		}

		private void action0(string key)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			Ename ei = new Ename();
			DtaFilePointer dtaFilePointer = new DtaFilePointer();
			if (Main.editObj(ref ei, "JOIN"))
			{
				dtaFilePointer = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ei, null);
			}
			DataItem dataItem = C3dJoinDlg.joinTypes();
			string text = "";
			dtaFilePointer.lobjGet("JOIN", ref text);
			string[] array = new string[0];
			if (dtaFilePointer.lobjGet("CLASSES", ref array))
			{
				Array.Sort<string>(array);
			}
			else
			{
				array = null;
			}
			if (key == "typ")
			{
				int selectedIndex = (this.tabCtrl.SelectedTab == this.bgrTab) ? this.typCb1.SelectedIndex : this.typCb.SelectedIndex;
				object[] array2 = new object[0];
				if (dataItem != null)
				{
					dataItem.getKeyList(ref array2);
				}
				string text2 = (string)array2[selectedIndex];
				dtaFilePointer.lobjSet("JOIN", text2);
				if (!(text == text2))
				{
					if ("I" == text2)
					{
						if (array != null)
						{
							foreach (string item in array)
							{
								DataItem dataItem2 = (DataItem)dtaFilePointer.get(new object[]
								{
									"1",
									"CUT",
									item
								});
								if (dataItem2 == null)
								{
									dataItem2 = new DataItem();
									dataItem2.set("G", 0.0);
								}
								dtaFilePointer.lobjSet(new object[]
								{
									"1",
									"CUT",
									item
								}, dataItem2);
								dataItem2 = (DataItem)dtaFilePointer.get(new object[]
								{
									"2",
									"CUT",
									item
								});
								if (dataItem2 == null)
								{
									dataItem2 = new DataItem();
									dataItem2.set("G", 0.0);
								}
								dtaFilePointer.lobjSet(new object[]
								{
									"2",
									"CUT",
									item
								}, dataItem2);
							}
						}
					}
					else if ("T" == text2)
					{
						if (array != null)
						{
							foreach (string item2 in array)
							{
								dtaFilePointer.lobjSet(new object[]
								{
									"2",
									"CUT",
									item2
								}, null);
							}
						}
					}
				}
				this.cutDefaults();
			}
			else if (key == "lnodes")
			{
				Main.cfgSet(new object[]
				{
					"*C3D_JOIN*",
					"LNODES"
				}, this.lnodesChk.Checked ? (object)1 : null);
			}
			else if (key == "tabChange")
			{
				if (this.tabCtrl.SelectedTab == this.cuttingTab)
				{
					Main.cfgSet(new object[]
					{
						"*C3D_JOIN*",
						"MODE"
					}, "CUTTING");
					this.defaults0();
					this.cutDefaults0();
					this.cutDefaults();
				}
				else if (this.tabCtrl.SelectedTab == this.bgrTab)
				{
					Main.cfgSet(new object[]
					{
						"*C3D_JOIN*",
						"MODE"
					}, "BGR");
					this.defaults0();
					this.bgrDefaults0();
					this.bgrDefaults();
				}
				else if (this.tabCtrl.SelectedTab == this.adminTab)
				{
					Main.cfgSet(new object[]
					{
						"*C3D_JOIN*",
						"MODE"
					}, "ADMIN");
					this.defaults0();
					this.adminDefaults();
				}
			}
			DtaFilePointer.close(ref dtaFilePointer);
		}

		private void defaults0()
		{
			this.m_defaults_is_running = true;
			string text = "";
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"MODE"
			}, ref text);
			Ename ei = new Ename();
			DtaFilePointer dtaFilePointer = new DtaFilePointer();
			if (Main.editObj(ref ei, "JOIN"))
			{
				dtaFilePointer = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ei, null);
			}
			DataItem dataItem = C3dJoinDlg.joinTypes();
			string text2 = "";
			dtaFilePointer.lobjGet("JOIN", ref text2);
			object[] array = new object[0];
			string text3 = "";
			if (dataItem != null && !dataItem.get(text2, ref text3) && dataItem.getKeyList(ref array))
			{
				text2 = (string)array[0];
			}
			string text4 = "";
			dtaFilePointer.lobjGet(new object[]
			{
				"",
				"NAME"
			}, ref text4);
			string text5 = "";
			dtaFilePointer.lobjGet(new object[]
			{
				"",
				"ORDER"
			}, ref text5);
			string text6 = "";
			dtaFilePointer.lobjGet(new object[]
			{
				"",
				"LABEL"
			}, ref text6);
			string value = "";
			if (!Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"COUNTRY"
			}, ref value))
			{
				Main.cfgGet("_COUNTRY", ref value);
			}
			int num = 0;
			bool flag = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX1"
			}, ref num);
			Ename ename = new Ename();
			bool flag2 = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX1"
			}, ref ename);
			int num2 = 0;
			bool flag3 = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX2"
			}, ref num2);
			Ename ename2 = new Ename();
			bool flag4 = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX2"
			}, ref ename2);
			bool flag5 = false;
			Ename ename3 = new Ename();
			string value2 = "";
			if (flag)
			{
				flag5 = Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"BAR1"
				}, ref value2);
				if (!flag5)
				{
					Main.cfgGet(new object[]
					{
						"*C3D_JOIN*",
						"BAR1"
					}, ref ename3);
				}
			}
			else if (flag2)
			{
				DtaFilePointer dtaFilePointer2 = DtaFilePointer.open(DtaType.kEdit_BarObject, DtaFilePointer.kReadWrite, ename, null);
				flag5 = dtaFilePointer2.get("NAME", ref value2);
				if (!flag5)
				{
					dtaFilePointer2.get("NAME", ref ename3);
				}
				DtaFilePointer.close(ref dtaFilePointer2);
			}
			Ename ename4 = flag5 ? Main.dictObj(new string[]
			{
				"ATH_BAR",
				value2
			}) : ename3;
			bool flag6 = false;
			Ename ename5 = new Ename();
			string value3 = "";
			if (flag3)
			{
				flag6 = Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"BAR2"
				}, ref value3);
				if (!flag6)
				{
					Main.cfgGet(new object[]
					{
						"*C3D_JOIN*",
						"BAR2"
					}, ref ename5);
				}
			}
			else if (flag4)
			{
				DtaFilePointer dtaFilePointer3 = DtaFilePointer.open(DtaType.kEdit_BarObject, DtaFilePointer.kReadWrite, ename2, null);
				flag6 = dtaFilePointer3.get("NAME", ref value3);
				if (!flag6)
				{
					dtaFilePointer3.get("NAME", ref ename5);
				}
				DtaFilePointer.close(ref dtaFilePointer3);
			}
			Ename ename6 = flag6 ? Main.dictObj(new string[]
			{
				"ATH_BAR",
				value3
			}) : ename5;
			SortedList<string, string> sortedList = new SortedList<string, string>();
			sortedList = cpl.bar_cut_notch(ename4);
			if (sortedList.Count > 0)
			{
				sortedList.Clear();
				sortedList.Add("", Main.msgGet("ATH_C3D_008", "Standard"));
			}
			SortedList<string, string> sortedList2 = new SortedList<string, string>();
			sortedList2 = cpl.bar_cut_notch(ename6);
			if (sortedList2.Count > 0)
			{
				sortedList2.Clear();
				sortedList2.Add("", Main.msgGet("ATH_C3D_008", "Standard"));
			}
			Main.objDictDir("ATH_BGR");
			Ename ename7 = new Ename();
			dtaFilePointer.get(new object[]
			{
				"1",
				"BGR"
			}, ref ename7);
			Ename ename8 = new Ename();
			dtaFilePointer.get(new object[]
			{
				"2",
				"BGR"
			}, ref ename8);
			bool flag7 = false;
			bool flag8 = false;
			if (flag2)
			{
				DtaFilePointer dtaFilePointer4 = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ename, null);
				object[] array2 = new object[0];
				flag7 = Main.xrDir(dtaFilePointer4, new DataKey("VNODES"), ref array2);
				DtaFilePointer.close(ref dtaFilePointer4);
			}
			if (flag4)
			{
				DtaFilePointer dtaFilePointer5 = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ename2, null);
				Ename[] array3 = new Ename[0];
				flag8 = dtaFilePointer5.get("VNODES", ref array3);
				DtaFilePointer.close(ref dtaFilePointer5);
			}
			bool flag9 = "T" == text2 && flag7 && flag8;
			Main.cfgSet(new object[]
			{
				"*C3D_JOIN*",
				"BAR1"
			}, ename4);
			Main.cfgSet(new object[]
			{
				"*C3D_JOIN*",
				"BAR2"
			}, ename6);
			Main.cfgSet(new object[]
			{
				"*C3D_JOIN*",
				"COUNTRY"
			}, value);
			dtaFilePointer.lobjSet("JOIN", text2);
			dtaFilePointer.lobjSet(new object[]
			{
				"",
				"NAME"
			}, text4);
			dtaFilePointer.lobjSet(new object[]
			{
				"",
				"ORDER"
			}, text5);
			dtaFilePointer.lobjSet(new object[]
			{
				"",
				"LABEL"
			}, text6);
			this.joinCountryCb.selectCountry(value);
			this.typCb.addDataItemValues(dataItem);
			this.typCb1.addDataItemValues(dataItem);
			this.typCb.Enabled = !(flag || flag2);
			this.typCb1.Enabled = !(flag || flag2);
			this.typCb.selectDataItemKey(text2, dataItem);
			this.typCb1.selectDataItemKey(text2, dataItem);
			this.objLabelLbl.Text = Main.lobjLabel(ei, "-1");
			this.lnodesChk.Enabled = (flag || flag2) && ("T" == text2 && !flag9);
			if (!Ename.isNullOrEmpty(ename4))
			{
				this.bar1Lbl.Text = Main.lobjLabel(ename4, "-1");
			}
			else if ("L" == text2)
			{
				this.bar1Lbl.Text = Main.msgGet("ATH_C3D_009", "Zweiter Stab");
			}
			else if ("I" == text2)
			{
				this.bar1Lbl.Text = Main.msgGet("ATH_C3D_009", "Zweiter Stab");
			}
			else if ("T" == text2)
			{
				this.bar1Lbl.Text = Main.msgGet("ATH_C3D_011", "Stab stossend");
			}
			this.bar1Lbl1.Text = this.bar1Lbl.Text;
			if (!Ename.isNullOrEmpty(ename6))
			{
				this.bar2Lbl.Text = Main.lobjLabel(ename6, "-1");
			}
			else if ("L" == text2)
			{
				this.bar2Lbl.Text = Main.msgGet("ATH_C3D_010", "Erster Stab");
			}
			else if ("I" == text2)
			{
				this.bar2Lbl.Text = Main.msgGet("ATH_C3D_010", " Erster Stab");
			}
			else if ("T" == text2)
			{
				this.bar2Lbl.Text = Main.msgGet("ATH_C3D_012", "Stab durchlaufend");
			}
			this.bar2Lbl1.Text = this.bar2Lbl.Text;
			this.isBgr1Chk.Checked = (this.isBgr1Chk1.Checked = !Ename.isNullOrEmpty(ename7));
			this.isBgr2Chk.Checked = (this.isBgr2Chk1.Checked = !Ename.isNullOrEmpty(ename8));
			DtaFilePointer.close(ref dtaFilePointer);
			this.m_defaults_is_running = false;
		}

		private void cutDefaults0()
		{
			this.m_defaults_is_running = true;
			int num = 0;
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX1"
			}, ref num);
			Ename ename = new Ename();
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX1"
			}, ref ename);
			int num2 = 0;
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX2"
			}, ref num2);
			Ename ename2 = new Ename();
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX2"
			}, ref ename2);
			bool flag = false;
			Ename ename3 = new Ename();
			string value = "";
			flag = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"BAR1"
			}, ref value);
			if (!flag)
			{
				Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"BAR1"
				}, ref ename3);
			}
			bool flag2 = false;
			Ename ename4 = new Ename();
			string value2 = "";
			flag2 = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"BAR2"
			}, ref value2);
			if (!flag2)
			{
				Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"BAR2"
				}, ref ename4);
			}
			SortedList<string, string> sortedList = new SortedList<string, string>();
			object obj;
			if (flag)
			{
				obj = value;
			}
			else
			{
				obj = ename3;
			}
			sortedList = cpl.bar_cut_notch(obj);
			if (sortedList.Count > 0)
			{
				sortedList.Clear();
				sortedList.Add("", Main.msgGet("ATH_C3D_008", "Standard"));
			}
			SortedList<string, string> sortedList2 = new SortedList<string, string>();
			object obj2;
			if (flag2)
			{
				obj2 = value2;
			}
			else
			{
				obj2 = ename4;
			}
			sortedList2 = cpl.bar_cut_notch(obj2);
			if (sortedList2.Count > 0)
			{
				sortedList2.Clear();
				sortedList2.Add("", Main.msgGet("ATH_C3D_008", "Standard"));
			}
			MatMgr matMgr = new MatMgr();
			string[] array = new string[0];
			this.cutLstCb.Items.Clear();
			if (matMgr.cutAll(ref array, false))
			{
				foreach (string ck in array)
				{
					this.cutLstCb.Items.Add(matMgr.cutLabel(ck, false, "-1"));
				}
			}
			this.notch1Cb.Items.Clear();
			foreach (string item in sortedList2.Values)
			{
				this.notch1Cb.Items.Add(item);
			}
			this.notch2Cb.Items.Clear();
			foreach (string item2 in sortedList.Values)
			{
				this.notch2Cb.Items.Add(item2);
			}
			this.m_defaults_is_running = false;
		}

		private void cutAction(string key)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			Ename ei = new Ename();
			DtaFilePointer dtaFilePointer = new DtaFilePointer();
			if (Main.editObj(ref ei, "JOIN"))
			{
				dtaFilePointer = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ei, null);
			}
			string text = "";
			dtaFilePointer.lobjGet("JOIN", ref text);
			string[] array = new string[0];
			if (dtaFilePointer.lobjGet("CLASSES", ref array))
			{
				Array.Sort<string>(array);
			}
			else
			{
				array = null;
			}
			string[] array2 = new string[]
			{
				"Z",
				"S",
				"X",
				"0",
				"1",
				"G",
				"/",
				"<",
				"N"
			};
			string[] array3 = new string[0];
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"ACT_CLASS"
			}, ref array3);
			Ename ename = new Ename();
			if (!Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"BAR1"
			}, ref ename))
			{
				ename = null;
			}
			Ename ename2 = new Ename();
			if (!Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"BAR2"
			}, ref ename2))
			{
				ename2 = null;
			}
			SortedList<string, string> sortedList = new SortedList<string, string>();
			sortedList = cpl.bar_cut_notch(ename);
			if (sortedList.Count > 0)
			{
				sortedList.Clear();
				sortedList.Add("", Main.msgGet("ATH_C3D_008", "Standard"));
			}
			SortedList<string, string> sortedList2 = new SortedList<string, string>();
			sortedList2 = cpl.bar_cut_notch(ename2);
			if (sortedList2.Count > 0)
			{
				sortedList2.Clear();
				sortedList2.Add("", Main.msgGet("ATH_C3D_008", "Standard"));
			}
			string text2 = "";
			if (array3.Length > 0)
			{
				dtaFilePointer.lobjGet(new object[]
				{
					"1",
					"CLASS",
					array3[0],
					"CUT"
				}, ref text2);
			}
			bool flag = false;
			if (array3.Length > 0)
			{
				flag = (dtaFilePointer.get(new object[]
				{
					"1",
					"CLASS",
					array3[0],
					"CUTLINE"
				}) != null);
			}
			CplMap_Unsorted<string, string> cplMap_Unsorted = cpl.bar_cutline_modes(text2, flag);
			string text3 = "";
			if (array3.Length > 0)
			{
				dtaFilePointer.lobjGet(new object[]
				{
					"2",
					"CLASS",
					array3[0],
					"CUT"
				}, ref text3);
			}
			bool flag2 = false;
			if (array3.Length > 0)
			{
				flag2 = (dtaFilePointer.get(new object[]
				{
					"2",
					"CLASS",
					array3[0],
					"CUTLINE"
				}) != null);
			}
			CplMap_Unsorted<string, string> cplMap_Unsorted2 = cpl.bar_cutline_modes(text3, flag2);
			if (key == "cut")
			{
				array3 = new string[0];
				int[] array4 = new int[this.cutLb.SelectedIndices.Count];
				this.cutLb.SelectedIndices.CopyTo(array4, 0);
				for (int i = 0; i < array4.Length; i++)
				{
					array3 = CplArray.Append<string>(array3, array[array4[i]]);
				}
				Main.cfgSet(new object[]
				{
					"*C3D_JOIN*",
					"ACT_CLASS"
				}, (array3.Length > 0) ? array3 : null);
				this.cutDefaults();
			}
			else if (key == "cutLst")
			{
				this.cutDefaults();
			}
			else if (key == "cutAdd")
			{
				MatMgr matMgr = new MatMgr();
				string[] array5 = new string[0];
				matMgr.cutAll(ref array5, false);
				int selectedIndex = this.cutLstCb.SelectedIndex;
				string text4 = "";
				if (array5.Length > selectedIndex)
				{
					text4 = array5[selectedIndex];
				}
				array = new string[0];
				if (dtaFilePointer.lobjGet("CLASSES", ref array))
				{
					Array.Sort<string>(array);
				}
				else
				{
					array = null;
				}
				array = cpl.lst_cons_uniq(text4, array);
				dtaFilePointer.lobjSet("CLASSES", array);
				dtaFilePointer.lobjSet(new object[]
				{
					"1",
					"CLASS",
					text4
				}, cpl.bar_cut_data_set("I" == text ? "G" : "N"));
				dtaFilePointer.lobjSet(new object[]
				{
					"2",
					"CLASS",
					text4
				}, cpl.bar_cut_data_set("I" == text ? "G" : "N"));
				object[] obj = new object[]
				{
					"*C3D_JOIN*",
					"ACT_CLASS"
				};
				string[] value;
				if (text4.Length <= 0)
				{
					value = null;
				}
				else
				{
					value = new string[]
					{
						text4
					};
				}
				Main.cfgSet(obj, value);
				this.cutDefaults();
			}
			else if (key == "cutRem")
			{
				int[] array6 = new int[this.cutLb.SelectedIndices.Count];
				this.cutLb.SelectedIndices.CopyTo(array6, 0);
				for (int j = 0; j < array6.Length; j++)
				{
					string text5 = array[array6[j]];
					string[] array7 = new string[0];
					if (dtaFilePointer.lobjGet("CLASSES", ref array7) && CplArray.Contains<string>(array7, text5))
					{
						array7 = CplArray.Remove<string>(array7, text5);
						dtaFilePointer.lobjSet("CLASSES", array7);
					}
					dtaFilePointer.lobjSet(new object[]
					{
						"1",
						"CLASS",
						text5
					}, null);
					dtaFilePointer.lobjSet(new object[]
					{
						"2",
						"CLASS",
						text5
					}, null);
					array3 = new string[0];
					Main.cfgGet(new object[]
					{
						"*C3D_JOIN*",
						"ACT_CLASS"
					}, ref array3);
					if (array3.Length > 0 && CplArray.Contains<string>(array3, text5))
					{
						array3 = CplArray.Remove<string>(array3, text5);
					}
					Main.cfgSet(new object[]
					{
						"*C3D_JOIN*",
						"ACT_CLASS"
					}, (array3.Length > 0) ? array3 : null);
				}
				this.cutDefaults();
			}
			else if (key == "w")
			{
				foreach (string key2 in array3)
				{
					string value2 = "";
					dtaFilePointer.lobjGet(new object[]
					{
						"1",
						"CLASS",
						key2,
						"CUT"
					}, ref value2);
					string text6 = value2;
					Main.matCutRevers(ref text6);
					cpl.bar_cut_data_set(this.wChk.Checked ? text6 : "N");
					dtaFilePointer.lobjSet(new object[]
					{
						"2",
						"CLASS",
						key2
					}, cpl.bar_cut_data_set(this.wChk.Checked ? text6 : "N"));
				}
				this.cutDefaults();
			}
			else if (key == "dist2")
			{
				double num = 0.0;
				double[] value3 = new double[0];
				if (array3.Length > 0 && dtaFilePointer.lobjGet(new object[]
				{
					"2",
					"CLASS",
					array3[0],
					"OFF"
				}, ref value3))
				{
					num = value3[0];
				}
				double val = num;
				this.dist2Tb.getVal(ref val);
				this.dist2Tb.setVal(val);
				foreach (string key3 in array3)
				{
					double[] value2 = new double[1];
					dtaFilePointer.lobjGet(new object[]
					{
						"2",
						"CLASS",
						key3,
						"OFF"
					}, ref value2);
					double[] obj2 = new double[0];
					for (int k = 0; k < value2.Length; k++)
					{
						obj2 = CplArray.Append<double>(obj2, val);
					}
					dtaFilePointer.lobjSet(new object[]
					{
						"2",
						"CLASS",
						key3,
						"OFF"
					}, (obj2.Length > 0) ? obj2 : null);
				}
				this.cutDefaults();
			}
			else if (key == "cutline2")
			{
				int num2 = 0;
				bool flag3 = Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"AX2"
				}, ref num2);
				Ename ename3 = new Ename();
				Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"AX2"
				}, ref ename3);
				int num3 = 0;
				bool flag4 = Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"AX1"
				}, ref num3);
				Ename ename4 = new Ename();
				Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"AX1"
				}, ref ename4);
				Main.cfgSet("*BAR_CUT*", null);
				Main.cfgSet(new object[]
				{
					"*BAR_CUT*",
					"E0"
				}, flag3 ? (object)num2 : ename3);
				Main.cfgSet(new object[]
				{
					"*BAR_CUT*",
					"E1"
				}, flag4 ? (object)num3 : ename4);
				DataItem value2 = (DataItem)dtaFilePointer.get(new object[]
				{
					"2",
					"CLASS"
				});
				Main.cfgSet(new object[]
				{
					"*BAR_CUT*",
					"CUT",
					flag3 ? (object)num2 : ename3,
					flag4 ? (object)num3 : ename4
				}, value2);
				DataItem value3 = (DataItem)dtaFilePointer.get(new object[]
				{
					"1",
					"CLASS"
				});
				Main.cfgSet(new object[]
				{
					"*BAR_CUT*",
					"CUT",
					flag4 ? (object)num3 : ename4,
					flag3 ? (object)num2 : ename3
				}, value3);
				Main.cfgSet(new object[]
				{
					"*BAR_CUT*",
					"CLASS"
				}, (array3.Length > 0) ? array3 : null);
				if (SolriNia.Ath.barCutlineMenu())
				{
					object value4 = Main.cfgGet(new object[]
					{
						"*BAR_CUT*",
						"CUT",
						flag3 ? (object)num2 : ename3,
						flag4 ? (object)num3 : ename4
					});
					dtaFilePointer.lobjSet(new object[]
					{
						"2",
						"CLASS"
					}, value4);
					object value5 = Main.cfgGet(new object[]
					{
						"*BAR_CUT*",
						"CUT",
						flag4 ? (object)num3 : ename4,
						flag3 ? (object)num2 : ename3
					});
					dtaFilePointer.lobjSet(new object[]
					{
						"1",
						"CLASS"
					}, value5);
					this.cutDefaults();
				}
			}
			else if (key == "mode2")
			{
				int selectedIndex2 = this.mode2Cb.SelectedIndex;
				string text7 = "";
				if (cplMap_Unsorted2.Keys.Length > selectedIndex2)
				{
					text7 = cplMap_Unsorted2.Keys[selectedIndex2];
				}
				if (text7.Length > 0)
				{
					foreach (string key4 in array3)
					{
						dtaFilePointer.lobjSet(new object[]
						{
							"2",
							"CLASS",
							key4,
							"MODE"
						}, text7);
					}
				}
				this.cutDefaults();
			}
			else if (key == "notch2")
			{
				int selectedIndex3 = this.notch2Cb.SelectedIndex;
				string text8 = "";
				if (sortedList.Count > selectedIndex3)
				{
					text8 = sortedList.Keys[selectedIndex3];
				}
				if (text8.Length > 0)
				{
					foreach (string key5 in array3)
					{
						dtaFilePointer.lobjSet(new object[]
						{
							"2",
							"CLASS",
							key5,
							"NOTCH"
						}, text8);
					}
				}
				this.cutDefaults();
			}
			else if (array2 != null && CplArray.Contains<string>(array2, key))
			{
				string text9 = key;
				int[] array8 = new int[this.cutLb.SelectedIndices.Count];
				this.cutLb.SelectedIndices.CopyTo(array8, 0);
				for (int l = 0; l < array8.Length; l++)
				{
					string key6 = array[array8[l]];
					dtaFilePointer.lobjGet(new object[]
					{
						"1",
						"CLASS",
						key6,
						"CUT"
					}, ref text2);
					DataItem value6 = (DataItem)dtaFilePointer.get(new object[]
					{
						"1",
						"CLASS",
						key6
					});
					cpl.bar_cut_data_set(value6, text9);
					dtaFilePointer.lobjSet(new object[]
					{
						"1",
						"CLASS",
						key6
					}, value6);
					dtaFilePointer.lobjGet(new object[]
					{
						"2",
						"CLASS",
						key6,
						"CUT"
					}, ref text3);
					Main.matCutRevers(ref text2);
					if (text3.Length > 0 && text3 == text2)
					{
						value6 = new DataItem();
						DataItem dataItem = (DataItem)dtaFilePointer.get(new object[]
						{
							"2",
							"CLASS",
							key6
						});
						string text12 = text9;
						Main.matCutRevers(ref text12);
						value6 = cpl.bar_cut_data_set(text12);
						dtaFilePointer.lobjSet(new object[]
						{
							"2",
							"CLASS",
							key6
						}, value6);
					}
				}
				this.cutDefaults();
			}
			else if (key == "dist1")
			{
				double num4 = 0.0;
				double[] value7 = new double[0];
				if (array3.Length > 0 && dtaFilePointer.lobjGet(new object[]
				{
					"1",
					"CLASS",
					array3[0],
					"OFF"
				}, ref value7))
				{
					num4 = value7[0];
				}
				double val2 = num4;
				this.dist1Tb.getVal(ref val2);
				this.dist1Tb.setVal(val2);
				foreach (string key7 in array3)
				{
					double[] value2 = new double[1];
					dtaFilePointer.lobjGet(new object[]
					{
						"1",
						"CLASS",
						key7,
						"OFF"
					}, ref value2);
					double[] obj3 = new double[0];
					for (int m = 0; m < value2.Length; m++)
					{
						obj3 = CplArray.Append<double>(obj3, val2);
					}
					dtaFilePointer.lobjSet(new object[]
					{
						"1",
						"CLASS",
						key7,
						"OFF"
					}, (obj3.Length > 0) ? obj3 : null);
				}
				this.cutDefaults();
			}
			else if (key == "cutline1")
			{
				int num5 = 0;
				bool flag5 = Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"AX1"
				}, ref num5);
				Ename ename5 = new Ename();
				Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"AX1"
				}, ref ename5);
				int num6 = 0;
				bool flag6 = Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"AX2"
				}, ref num6);
				Ename ename6 = new Ename();
				Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"AX2"
				}, ref ename6);
				Main.cfgSet("*BAR_CUT*", null);
				Main.cfgSet(new object[]
				{
					"*BAR_CUT*",
					"E0"
				}, flag5 ? (object)num5 : ename5);
				Main.cfgSet(new object[]
				{
					"*BAR_CUT*",
					"E1"
				}, flag6 ? (object)num6 : ename6);
				DataItem value2 = (DataItem)dtaFilePointer.get(new object[]
				{
					"1",
					"CLASS"
				});
				Main.cfgSet(new object[]
				{
					"*BAR_CUT*",
					"CUT",
					flag5 ? (object)num5 : ename5,
					flag6 ? (object)num6 : ename6
				}, value2);
				DataItem value3 = (DataItem)dtaFilePointer.get(new object[]
				{
					"2",
					"CLASS"
				});
				Main.cfgSet(new object[]
				{
					"*BAR_CUT*",
					"CUT",
					flag6 ? (object)num6 : ename6,
					flag5 ? (object)num5 : ename5
				}, value3);
				Main.cfgSet(new object[]
				{
					"*BAR_CUT*",
					"CLASS"
				}, (array3.Length > 0) ? array3 : null);
				if (SolriNia.Ath.barCutlineMenu())
				{
					object value4 = Main.cfgGet(new object[]
					{
						"*BAR_CUT*",
						"CUT",
						flag5 ? (object)num5 : ename5,
						flag6 ? (object)num6 : ename6
					});
					dtaFilePointer.lobjSet(new object[]
					{
						"1",
						"CLASS"
					}, value4);
					object value5 = Main.cfgGet(new object[]
					{
						"*BAR_CUT*",
						"CUT",
						flag6 ? (object)num6 : ename6,
						flag5 ? (object)num5 : ename5
					});
					dtaFilePointer.lobjSet(new object[]
					{
						"2",
						"CLASS"
					}, value5);
					this.cutDefaults();
				}
			}
			else if (key == "mode1")
			{
				int selectedIndex4 = this.mode1Cb.SelectedIndex;
				string text10 = "";
				if (cplMap_Unsorted.Keys.Length > selectedIndex4)
				{
					text10 = cplMap_Unsorted.Keys[selectedIndex4];
				}
				if (text10.Length > 0)
				{
					foreach (string key8 in array3)
					{
						dtaFilePointer.lobjSet(new object[]
						{
							"1",
							"CLASS",
							key8,
							"MODE"
						}, text10);
					}
				}
				this.cutDefaults();
			}
			else if (key == "notch1")
			{
				int selectedIndex5 = this.notch1Cb.SelectedIndex;
				string text11 = "";
				if (sortedList2.Count > selectedIndex5)
				{
					text11 = sortedList2.Keys[selectedIndex5];
				}
				if (text11.Length > 0)
				{
					foreach (string key9 in array3)
					{
						dtaFilePointer.lobjSet(new object[]
						{
							"1",
							"CLASS",
							key9,
							"NOTCH"
						}, text11);
					}
				}
				this.cutDefaults();
			}
			DtaFilePointer.close(ref dtaFilePointer);
		}

		private void cutDefaults()
		{
			this.m_defaults_is_running = true;
			Ename ei = new Ename();
			DtaFilePointer dtaFilePointer = new DtaFilePointer();
			if (Main.editObj(ref ei, "JOIN"))
			{
				dtaFilePointer = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ei, null);
			}
			string text = "";
			dtaFilePointer.lobjGet("JOIN", ref text);
			string[] array = new string[0];
			if (dtaFilePointer.lobjGet("CLASSES", ref array))
			{
				Array.Sort<string>(array);
			}
			else
			{
				array = null;
			}
			MatMgr matMgr = new MatMgr();
			string[] array2 = new string[0];
			matMgr.cutAll(ref array2, false);
			int num = (this.cutLstCb.SelectedIndex == -1) ? 0 : this.cutLstCb.SelectedIndex;
			string text2 = "";
			if (array2.Length > num)
			{
				text2 = array2[num];
			}
			if (this.cutLstCb.Items.Count > 0)
			{
				this.cutLstCb.SelectedIndex = num;
			}
			bool flag = false;
			bool flag2 = false;
			Ename ename = new Ename();
			string value = "";
			flag2 = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"BAR1"
			}, ref value);
			if (!flag2)
			{
				flag = Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"BAR1"
				}, ref ename);
			}
			bool flag6 = false;
			bool flag3 = false;
			Ename ename2 = new Ename();
			string value2 = "";
			flag3 = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"BAR2"
			}, ref value2);
			if (!flag3)
			{
				flag6 = Main.cfgGet(new object[]
				{
					"*C3D_JOIN*",
					"BAR2"
				}, ref ename2);
			}
			SortedList<string, string> sortedList = new SortedList<string, string>();
			object obj;
			if (flag2)
			{
				obj = value;
			}
			else
			{
				obj = ename;
			}
			sortedList = cpl.bar_cut_notch(obj);
			if (sortedList.Count > 0)
			{
				sortedList.Clear();
				sortedList.Add("", Main.msgGet("ATH_C3D_008", "Standard"));
			}
			SortedList<string, string> sortedList2 = new SortedList<string, string>();
			object obj2;
			if (flag3)
			{
				obj2 = value2;
			}
			else
			{
				obj2 = ename2;
			}
			sortedList2 = cpl.bar_cut_notch(obj2);
			if (sortedList2.Count > 0)
			{
				sortedList2.Clear();
				sortedList2.Add("", Main.msgGet("ATH_C3D_008", "Standard"));
			}
			if (flag)
			{
				this.bar1Lbl.Text = Main.lobjLabel(ename, "-1");
			}
			else if ("L" == text)
			{
				this.bar1Lbl.Text = Main.msgGet("ATH_C3D_010", "1.Stab");
			}
			else if ("I" == text)
			{
				this.bar1Lbl.Text = Main.msgGet("ATH_C3D_010", "1.Stab");
			}
			else if ("T" == text)
			{
				this.bar1Lbl.Text = Main.msgGet("ATH_C3D_011", "Stab stossend");
			}
			if (flag6)
			{
				this.bar2Lbl.Text = Main.lobjLabel(ename2, "-1");
			}
			else if ("L" == text)
			{
				this.bar2Lbl.Text = Main.msgGet("ATH_C3D_009", "2.Stab");
			}
			else if ("I" == text)
			{
				this.bar2Lbl.Text = Main.msgGet("ATH_C3D_009", "2.Stab");
			}
			else if ("T" == text)
			{
				this.bar2Lbl.Text = Main.msgGet("ATH_C3D_012", "Stab durchlaufend");
			}
			this.wChk.Enabled = ("T" != text);
			this.cutAddBtn.Enabled = !CplArray.Contains<string>(array, text2);
			this.cutRemBtn.Enabled = (array != null && array.Length > 0);
			string[] array3 = new string[0];
			if (!Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"ACT_CLASS"
			}, ref array3) && array != null && array.Length > 0)
			{
				object[] obj3 = new object[]
				{
					"*C3D_JOIN*",
					"ACT_CLASS"
				};
				string[] value3;
				if (array.Length <= 0)
				{
					value3 = null;
				}
				else
				{
					value3 = new string[]
					{
						array[0]
					};
				}
				Main.cfgSet(obj3, value3);
			}
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"ACT_CLASS"
			}, ref array3);
			int[] array4 = new int[0];
			for (int i = 0; i < array3.Length; i++)
			{
				if (CplArray.Contains<string>(array, array3[i]))
				{
					array4 = CplArray.Append<int>(array4, CplArray.IndexOf<string>(array, array3[i]));
				}
			}
			this.cutLb.Items.Clear();
			if (array != null)
			{
				foreach (string ck in array)
				{
					this.cutLb.Items.Add(matMgr.cutLabel(ck, false, "-1"));
				}
			}
			foreach (int index in array4)
			{
				this.cutLb.SetSelected(index, true);
			}
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"ACT_CLASS"
			}, ref array3);
			string item = (array3.Length > 0) ? array3[0] : "";
			bool flag7 = false;
			bool flag8 = false;
			bool flag9 = false;
			bool flag10 = false;
			if (array3 != null && array3.Length > 0)
			{
				foreach (string key in CplArray.RemoveAt<string>(array3, 0))
				{
					string value4 = "";
					dtaFilePointer.lobjGet(new object[]
					{
						"1",
						"CLASS",
						item,
						"CUT"
					}, ref value4);
					string value5 = "";
					dtaFilePointer.lobjGet(new object[]
					{
						"1",
						"CLASS",
						key,
						"CUT"
					}, ref value5);
					flag7 |= (value4 != value5);
					DataItem obj4 = (DataItem)dtaFilePointer.get(new object[]
					{
						"1",
						"CLASS",
						item
					});
					DataItem item2 = (DataItem)dtaFilePointer.get(new object[]
					{
						"1",
						"CLASS",
						key
					});
					flag8 |= !Main.lstAssocEqual(obj4, item2);
					value4 = "";
					dtaFilePointer.lobjGet(new object[]
					{
						"2",
						"CLASS",
						item,
						"CUT"
					}, ref value4);
					value5 = "";
					dtaFilePointer.lobjGet(new object[]
					{
						"2",
						"CLASS",
						key,
						"CUT"
					}, ref value5);
					flag9 |= (value4 != value5);
					obj4 = (DataItem)dtaFilePointer.get(new object[]
					{
						"2",
						"CLASS",
						item
					});
					item2 = (DataItem)dtaFilePointer.get(new object[]
					{
						"2",
						"CLASS",
						key
					});
					flag10 |= !Main.lstAssocEqual(obj4, item2);
				}
			}
			string[] array5 = new string[0];
			string[] array6 = new string[0];
			double[] numbers = new double[0];
			double[] numbers2 = new double[0];
			string value6 = "";
			string value7 = "";
			double[] array7 = new double[0];
			double[] array8 = new double[0];
			if (array3 != null)
			{
				foreach (string text3 in array3)
				{
					value6 = "N";
					dtaFilePointer.lobjGet(new object[]
					{
						"1",
						"CLASS",
						text3,
						"CUT"
					}, ref value6);
					array5 = cpl.lst_cons_uniq(value6, array5);
					array7 = new double[1];
					dtaFilePointer.lobjGet(new object[]
					{
						"1",
						"CLASS",
						text3,
						"OFF"
					}, ref array7);
					double rNDL = 0.0;
					Main.cfgGet("_RNDL", ref rNDL);
					foreach (double input in array7)
					{
						double input2 = input;
						numbers = cpl.lst_cons_uniq(input2, numbers, rNDL);
					}
					value7 = "N";
					dtaFilePointer.lobjGet(new object[]
					{
						"2",
						"CLASS",
						text3,
						"CUT"
					}, ref value7);
					array6 = cpl.lst_cons_uniq(value7, array6);
					array8 = new double[1];
					dtaFilePointer.lobjGet(new object[]
					{
						"2",
						"CLASS",
						text3,
						"OFF"
					}, ref array8);
					double rNDL2 = 0.0;
					Main.cfgGet("_RNDL", ref rNDL2);
					foreach (double input3 in array8)
					{
						double input4 = input3;
						numbers2 = cpl.lst_cons_uniq(input4, numbers2, rNDL2);
					}
				}
			}
			bool flag11 = numbers.Length > 1 && CplArray.SetDiff<double>(new double[]
			{
				numbers[0]
			}, numbers).Length > 0;
			bool flag12 = numbers2.Length > 1 && CplArray.SetDiff<double>(new double[]
			{
				numbers2[0]
			}, numbers2).Length > 0;
			value6 = "N";
			if (item.Length > 0)
			{
				dtaFilePointer.lobjGet(new object[]
				{
					"1",
					"CLASS",
					item,
					"CUT"
				}, ref value6);
			}
			array7 = new double[0];
			if (item.Length > 0)
			{
				dtaFilePointer.lobjGet(new object[]
				{
					"1",
					"CLASS",
					item,
					"OFF"
				}, ref array7);
			}
			value7 = "N";
			if (item.Length > 0)
			{
				dtaFilePointer.lobjGet(new object[]
				{
					"2",
					"CLASS",
					item,
					"CUT"
				}, ref value7);
			}
			array8 = new double[0];
			if (item.Length > 0)
			{
				dtaFilePointer.lobjGet(new object[]
				{
					"2",
					"CLASS",
					item,
					"OFF"
				}, ref array8);
			}
			if (array7.Length > 0)
			{
				this.dist1Tb.setVal(array7[0]);
			}
			else
			{
				this.dist1Tb.Text = "";
			}
			this.dist1Tb.Enabled = true;
			this.cutline1Btn.Enabled = (array3.Length == 1 && "N" != value6);
			if (array5.Length == 1 && "N" == value6)
			{
				this.nRadio.Checked = true;
				this.dist1Tb.Text = "";
				this.dist1Tb.Enabled = false;
				this.sfErrorMsg.Text = "";
				this.sfErrorMsg.Visible = false;
			}
			else if (flag7)
			{
				this.sfErrorMsg.Visible = true;
				this.sfErrorMsg.Text = Main.msgGet("ATH_BAR_152", "Zuschnitt verschieden");
			}
			else if (flag8)
			{
				this.sfErrorMsg.Visible = true;
				this.sfErrorMsg.Text = Main.msgGet("ATH_BAR_153", "Einstellungen verschieden");
			}
			else if (flag11)
			{
				this.sfErrorMsg.Visible = true;
				this.sfErrorMsg.Text = Main.msgGet("ATH_BAR_154", "Abstaende verschieden");
			}
			else
			{
				this.sfErrorMsg.Text = "";
				this.sfErrorMsg.Visible = false;
			}
			if (array8.Length > 0)
			{
				this.dist2Tb.setVal(array8[0]);
			}
			this.dist2Tb.Enabled = true;
			this.cutline2Btn.Enabled = (array3.Length == 1 && "N" != value7);
			string rev2 = value6;
			Main.matCutRevers(ref rev2);
			this.wChk.Checked = (value7 == rev2);
			if (array6.Length == 1 && "N" == value7)
			{
				this.dist2Tb.Text = "";
				this.dist2Tb.Enabled = false;
				rev2 = value6;
				Main.matCutRevers(ref rev2);
				this.wChk.Checked = (array5.Length == 1 && value7 == rev2);
				this.wChk.Enabled = (array5.Length > 0);
				this.ktErrorMsg.Text = "";
				this.ktErrorMsg.Visible = false;
			}
			else if (flag9)
			{
				this.ktErrorMsg.Visible = true;
				this.ktErrorMsg.Text = Main.msgGet("ATH_BAR_152", "Zuschnitt verschieden");
			}
			else if (flag10)
			{
				this.ktErrorMsg.Visible = true;
				this.ktErrorMsg.Text = Main.msgGet("ATH_BAR_153", "Einstellungen verschieden");
			}
			else if (flag12)
			{
				this.ktErrorMsg.Visible = true;
				this.ktErrorMsg.Text = Main.msgGet("ATH_BAR_154", "Abstaende verschieden");
			}
			else
			{
				this.ktErrorMsg.Text = "";
				this.ktErrorMsg.Visible = false;
			}
			if ("I" == text)
			{
				this.gRadio.Enabled = true;
				this.nRadio.Enabled = true;
				this._0Radio.Enabled = false;
				this._1Radio.Enabled = false;
				this.zRadio.Enabled = false;
				this.sRadio.Enabled = false;
				this.xRadio.Enabled = false;
				this.s2Radio.Enabled = false;
				this.g2Radio.Enabled = false;
				this.wChk.Enabled = false;
			}
			else if ("T" == text)
			{
				this._0Radio.Enabled = true;
				this._1Radio.Enabled = true;
				this.zRadio.Enabled = true;
				this.sRadio.Enabled = true;
				this.gRadio.Enabled = true;
				this.nRadio.Enabled = true;
				this.g2Radio.Enabled = true;
				this.s2Radio.Enabled = false;
				this.xRadio.Enabled = false;
				this.dist2Tb.Text = "";
				this.dist2Tb.Enabled = false;
				this.wChk.Enabled = false;
			}
			else
			{
				this._0Radio.Enabled = true;
				this._1Radio.Enabled = true;
				this.zRadio.Enabled = true;
				this.sRadio.Enabled = true;
				this.gRadio.Enabled = true;
				this.nRadio.Enabled = true;
				this.xRadio.Enabled = true;
				this.s2Radio.Enabled = true;
				this.g2Radio.Enabled = false;
				CheckBox checkBox = this.wChk;
				string[] array9 = new string[]
				{
					"N",
					"<",
					"X"
				};
				checkBox.Enabled = !CplArray.Contains<string>(array9, value6);
			}
			bool condition = false;
			if (item.Length > 0)
			{
				condition = (dtaFilePointer.get(new object[]
				{
					"1",
					"CLASS",
					item,
					"CUTLINE"
				}) != null);
			}
			CplMap_Unsorted<string, string> other = cpl.bar_cutline_modes(value6, condition);
			string text4 = "";
			dtaFilePointer.lobjGet(new object[]
			{
				"1",
				"CLASS",
				item,
				"MODE"
			}, ref text4);
			if (!flag7 && other.Count > 0 && CplArray.Contains<string>(other.Keys, text4))
			{
				this.mode1Cb.Items.Clear();
				for (int j = 0; j < other.Values.Length; j++)
				{
					this.mode1Cb.Items.Add(other.Values[j]);
				}
				if (CplArray.Contains<string>(other.Keys, text4))
				{
					this.mode1Cb.SelectedIndex = CplArray.IndexOf<string>(other.Keys, text4);
				}
				this.mode1Cb.Enabled = true;
				this.mode1Txt.Text = Main.msgGet("ATH_BAR_111", "Modus");
			}
			else
			{
				this.mode1Cb.Items.Clear();
				this.mode1Cb.Enabled = false;
				this.mode1Txt.Text = "";
			}
			condition = false;
			if (item.Length > 0)
			{
				condition = (dtaFilePointer.get(new object[]
				{
					"2",
					"CLASS",
					item,
					"CUTLINE"
				}) != null);
			}
			other = cpl.bar_cutline_modes(value7, condition);
			text4 = "";
			dtaFilePointer.lobjGet(new object[]
			{
				"2",
				"CLASS",
				item,
				"MODE"
			}, ref text4);
			if (!flag7 && other.Count > 0 && CplArray.Contains<string>(other.Keys, text4))
			{
				this.mode2Cb.Items.Clear();
				for (int k = 0; k < other.Values.Length; k++)
				{
					this.mode2Cb.Items.Add(other.Values[k]);
				}
				if (CplArray.Contains<string>(other.Keys, text4))
				{
					this.mode2Cb.SelectedIndex = CplArray.IndexOf<string>(other.Keys, text4);
				}
				this.mode2Cb.Enabled = true;
				this.mode2Txt.Text = Main.msgGet("ATH_BAR_111", "Modus");
			}
			else
			{
				this.mode2Cb.Items.Clear();
				this.mode2Cb.Enabled = false;
				this.mode2Txt.Text = "";
			}
			array2 = new string[]
			{
				"Z",
				"S",
				"X",
				"0",
				"1",
				"G",
				"/",
				"<",
				"N"
			};
			this.zRadio.Checked = (value6 == array2[0]);
			this.sRadio.Checked = (value6 == array2[1]);
			this.xRadio.Checked = (value6 == array2[2]);
			this._0Radio.Checked = (value6 == array2[3]);
			this._1Radio.Checked = (value6 == array2[4]);
			this.gRadio.Checked = (value6 == array2[5]);
			this.s2Radio.Checked = (value6 == array2[6]);
			this.g2Radio.Checked = (value6 == array2[7]);
			this.nRadio.Checked = (value6 == array2[8]);
			if (array3.Length == 0)
			{
				Control[] array10 = new Control[]
				{
					this._0Radio,
					this._1Radio,
					this.zRadio,
					this.sRadio,
					this.gRadio,
					this.nRadio,
					this.xRadio,
					this.s2Radio,
					this.g2Radio,
					this.wChk,
					this.mode1Cb,
					this.dist1Tb,
					this.notch1Cb,
					this.mode2Cb,
					this.dist2Tb,
					this.notch2Cb
				};
				foreach (Control control in array10)
				{
					control.Enabled = false;
				}
			}
			else if (array3.Length == 1)
			{
				string text5 = "";
				dtaFilePointer.lobjGet(new object[]
				{
					"1",
					"CLASS",
					item,
					"NOTCH"
				}, ref text5);
				string text6 = "";
				dtaFilePointer.lobjGet(new object[]
				{
					"2",
					"CLASS",
					item,
					"NOTCH"
				}, ref text6);
				if (text5.Length > 0 && sortedList2.Keys.Contains(text5))
				{
					this.notch1Cb.SelectedIndex = sortedList2.Keys.IndexOf(text5);
				}
				SolriNia.Controls.CplComboBox cplComboBox = this.notch1Cb;
				bool enabled;
				if (sortedList2.Count > 0)
				{
					string[] array9 = new string[]
					{
						"Z",
						"S"
					};
					enabled = CplArray.Contains<string>(array9, value6);
				}
				else
				{
					enabled = false;
				}
				cplComboBox.Enabled = enabled;
				if (text6.Length > 0 && sortedList.Keys.Contains(text6))
				{
					this.notch2Cb.SelectedIndex = sortedList.Keys.IndexOf(text6);
				}
				SolriNia.Controls.CplComboBox cplComboBox2 = this.notch2Cb;
				bool enabled2;
				if (sortedList.Count > 0)
				{
					string[] array9 = new string[]
					{
						"Z",
						"S"
					};
					enabled2 = CplArray.Contains<string>(array9, value7);
				}
				else
				{
					enabled2 = false;
				}
				cplComboBox2.Enabled = enabled2;
			}
			else
			{
				this.notch1Cb.Enabled = false;
				this.notch2Cb.Enabled = false;
			}
			num = 0;
			bool flag4 = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX1"
			}, ref num);
			int num2 = 0;
			bool flag5 = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX2"
			}, ref num2);
			if ((!flag2 && !flag) || flag4 || flag5)
			{
				this.cutline1Btn.Enabled = false;
				this.cutline2Btn.Enabled = false;
			}
			DtaFilePointer.close(ref dtaFilePointer);
			this.m_defaults_is_running = false;
		}

		private void bgrAction(string key)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			Ename ei = new Ename();
			DtaFilePointer dtaFilePointer = new DtaFilePointer();
			if (Main.editObj(ref ei, "JOIN"))
			{
				dtaFilePointer = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ei, null);
			}
			Ename ename = new Ename();
			dtaFilePointer.get(new object[]
			{
				"1",
				"BGR"
			}, ref ename);
			Ename ename2 = new Ename();
			dtaFilePointer.get(new object[]
			{
				"1",
				"BGR_ASS"
			}, ref ename2);
			Ename ename3 = new Ename();
			dtaFilePointer.get(new object[]
			{
				"2",
				"BGR"
			}, ref ename3);
			Ename ename4 = new Ename();
			dtaFilePointer.get(new object[]
			{
				"2",
				"BGR_ASS"
			}, ref ename4);
			if (key == "isBgr2")
			{
				if (this.isBgr2Chk1.Checked)
				{
					Ename ename5 = SolriNia.LspDlg.ObjSelect("BGR", ename3, base.Handle.ToInt64());
					if (!Ename.isNullOrEmpty(ename5))
					{
						dtaFilePointer.lobjSet(new object[]
						{
							"2",
							"BGR"
						}, ename5);
						this.bgrDefaults();
					}
				}
				else
				{
					dtaFilePointer.lobjSet(new object[]
					{
						"2",
						"BGR"
					}, null);
					dtaFilePointer.lobjSet(new object[]
					{
						"2",
						"BGR_ASS"
					}, null);
					this.bgrDefaults();
				}
			}
			else if (key == "bgr2Restore")
			{
				Ename ename6 = SolriNia.LspDlg.ObjSelect("BGR", ename3, base.Handle.ToInt64());
				if (!Ename.isNullOrEmpty(ename6))
				{
					dtaFilePointer.lobjSet(new object[]
					{
						"2",
						"BGR"
					}, ename6);
					this.bgrDefaults0();
					this.bgrDefaults();
				}
			}
			else if (key == "isBgr2a")
			{
				if (this.isBgr2aChk.Checked)
				{
					Ename ename7 = SolriNia.LspDlg.ObjSelect("BGR", ename3, base.Handle.ToInt64());
					if (!Ename.isNullOrEmpty(ename7))
					{
						if (ename7 != null && ename3 != null && object.Equals(ename7, ename3))
						{
							MessageBox.Show(Main.msgGet("ATH_C3D_174", "Baugruppe bereits zugeordnet"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							this.isBgr2aChk.Checked = false;
						}
						else
						{
							dtaFilePointer.lobjSet(new object[]
							{
								"2",
								"BGR_ASS"
							}, ename7);
							this.bgrDefaults();
						}
					}
				}
				else
				{
					dtaFilePointer.lobjSet(new object[]
					{
						"2",
						"BGR_ASS"
					}, null);
					this.bgrDefaults();
				}
			}
			else if (key == "bgr2aRestore")
			{
				Ename ename8 = SolriNia.LspDlg.ObjSelect("BGR", ename4, base.Handle.ToInt64());
				if (!Ename.isNullOrEmpty(ename8))
				{
					if (ename8 != null && ename4 != null && object.Equals(ename8, ename4))
					{
						MessageBox.Show(Main.msgGet("ATH_C3D_174", "Baugruppe bereits zugeordnet"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						dtaFilePointer.lobjSet(new object[]
						{
							"2",
							"BGR_ASS"
						}, ename8);
						this.bgrDefaults0();
						this.bgrDefaults();
					}
				}
			}
			else if (key == "isBgr1")
			{
				if (this.isBgr1Chk1.Checked)
				{
					Ename ename9 = SolriNia.LspDlg.ObjSelect("BGR", ename, base.Handle.ToInt64());
					if (!Ename.isNullOrEmpty(ename9))
					{
						dtaFilePointer.lobjSet(new object[]
						{
							"1",
							"BGR"
						}, ename9);
						this.bgrDefaults();
					}
				}
				else
				{
					dtaFilePointer.lobjSet(new object[]
					{
						"1",
						"BGR"
					}, null);
					dtaFilePointer.lobjSet(new object[]
					{
						"1",
						"BGR_ASS"
					}, null);
					this.bgrDefaults();
				}
			}
			else if (key == "bgr1Restore")
			{
				Ename ename10 = SolriNia.LspDlg.ObjSelect("BGR", ename, base.Handle.ToInt64());
				if (!Ename.isNullOrEmpty(ename10))
				{
					dtaFilePointer.lobjSet(new object[]
					{
						"1",
						"BGR"
					}, ename10);
					this.bgrDefaults0();
					this.bgrDefaults();
				}
			}
			else if (key == "isBgr1a")
			{
				if (this.isBgr1aChk.Checked)
				{
					Ename ename11 = SolriNia.LspDlg.ObjSelect("BGR", ename, base.Handle.ToInt64());
					if (!Ename.isNullOrEmpty(ename11))
					{
						if (ename11 != null && ename != null && object.Equals(ename11, ename))
						{
							MessageBox.Show(Main.msgGet("ATH_C3D_174", "Baugruppe bereits zugeordnet"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							this.isBgr1aChk.Checked = false;
						}
						else
						{
							dtaFilePointer.lobjSet(new object[]
							{
								"1",
								"BGR_ASS"
							}, ename11);
							this.bgrDefaults();
						}
					}
				}
				else
				{
					dtaFilePointer.lobjSet(new object[]
					{
						"1",
						"BGR_ASS"
					}, null);
					this.bgrDefaults();
				}
			}
			else if (key == "bgr1aRestore")
			{
				Ename ename12 = SolriNia.LspDlg.ObjSelect("BGR", ename2, base.Handle.ToInt64());
				if (!Ename.isNullOrEmpty(ename12))
				{
					if (ename12 != null && ename2 != null && object.Equals(ename12, ename2))
					{
						MessageBox.Show(Main.msgGet("ATH_C3D_174", "Baugruppe bereits zugeordnet"), Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						dtaFilePointer.lobjSet(new object[]
						{
							"1",
							"BGR_ASS"
						}, ename12);
						this.bgrDefaults0();
						this.bgrDefaults();
					}
				}
			}
			else if (key == "axis")
			{
				int selectedIndex = this.axisCb.SelectedIndex;
				if (selectedIndex != -1)
				{
					dtaFilePointer.set("ORIENT", selectedIndex);
				}
			}
			DtaFilePointer.close(ref dtaFilePointer);
		}

		private void bgrDefaults0()
		{
			this.m_defaults_is_running = true;
			Ename ei = new Ename();
			DtaFilePointer dtaFilePointer = new DtaFilePointer();
			if (Main.editObj(ref ei, "JOIN"))
			{
				dtaFilePointer = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ei, null);
			}
			string text = "";
			dtaFilePointer.lobjGet("JOIN", ref text);
			Ename[] array = Main.objDictDir("ATH_BGR");
			Ename ename = new Ename();
			if (!dtaFilePointer.get(new object[]
			{
				"1",
				"BGR"
			}, ref ename) || !CplArray.Contains<Ename>(array, ename))
			{
				ename = null;
			}
			Ename ename2 = new Ename();
			if (!dtaFilePointer.get(new object[]
			{
				"2",
				"BGR"
			}, ref ename2) || !CplArray.Contains<Ename>(array, ename2))
			{
				ename2 = null;
			}
			Ename ename3 = new Ename();
			if (!Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"BAR1"
			}, ref ename3))
			{
				ename3 = null;
			}
			Ename ename4 = new Ename();
			if (!Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"BAR2"
			}, ref ename4))
			{
				ename4 = null;
			}
			if (!Ename.isNullOrEmpty(ename))
			{
				this.bar1Lbl.Text = Main.lobjLabel(ename, "-1");
			}
			else if ("L" == text)
			{
				this.bar1Lbl.Text = Main.msgGet("ATH_C3D_009", "Zweiter Stab");
			}
			else if ("I" == text)
			{
				this.bar1Lbl.Text = Main.msgGet("ATH_C3D_009", "Zweiter Stab");
			}
			else if ("T" == text)
			{
				this.bar1Lbl.Text = Main.msgGet("ATH_C3D_011", "Stab stossend");
			}
			if (!Ename.isNullOrEmpty(ename2))
			{
				this.bar2Lbl.Text = Main.lobjLabel(ename2, "-1");
			}
			else if ("L" == text)
			{
				this.bar2Lbl.Text = Main.msgGet("ATH_C3D_010", "Erster Stab");
			}
			else if ("I" == text)
			{
				this.bar2Lbl.Text = Main.msgGet("ATH_C3D_010", " Erster Stab");
			}
			else if ("T" == text)
			{
				this.bar2Lbl.Text = Main.msgGet("ATH_C3D_012", "Stab durchlaufend");
			}
			DtaFilePointer.close(ref dtaFilePointer);
			this.m_defaults_is_running = false;
		}

		private void bgrDefaults()
		{
			this.m_defaults_is_running = true;
			Ename ei = new Ename();
			DtaFilePointer dtaFilePointer = new DtaFilePointer();
			if (Main.editObj(ref ei, "JOIN"))
			{
				dtaFilePointer = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ei, null);
			}
			C3dJoinDlg.joinTypes();
			string text = "";
			dtaFilePointer.lobjGet("JOIN", ref text);
			Ename ename = new Ename();
			dtaFilePointer.get(new object[]
			{
				"1",
				"BGR"
			}, ref ename);
			Ename ename2 = new Ename();
			dtaFilePointer.get(new object[]
			{
				"1",
				"BGR_ASS"
			}, ref ename2);
			Ename ename3 = new Ename();
			dtaFilePointer.get(new object[]
			{
				"2",
				"BGR"
			}, ref ename3);
			Ename ename4 = new Ename();
			dtaFilePointer.get(new object[]
			{
				"2",
				"BGR_ASS"
			}, ref ename4);
			int num = 0;
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX1"
			}, ref num);
			Ename ename5 = new Ename();
			bool flag = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX1"
			}, ref ename5);
			int num2 = 0;
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX2"
			}, ref num2);
			Ename ename6 = new Ename();
			bool flag2 = Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"AX2"
			}, ref ename6);
			bool flag3 = false;
			bool flag4 = false;
			if (flag)
			{
				DtaFilePointer dtaFilePointer2 = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ename5, null);
				object[] array = new object[0];
				flag3 = Main.xrDir(dtaFilePointer2, new DataKey("VNODES"), ref array);
				DtaFilePointer.close(ref dtaFilePointer2);
			}
			if (flag2)
			{
				DtaFilePointer dtaFilePointer3 = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ename6, null);
				Ename[] array2 = new Ename[0];
				flag4 = dtaFilePointer3.get("VNODES", ref array2);
				DtaFilePointer.close(ref dtaFilePointer3);
			}
			bool flag5 = "T" == text && flag3 && flag4;
			if (flag5)
			{
				DataItem dataItem = new DataItem();
				if (flag)
				{
					dataItem = Main.barGlazingMtxOrient(ename5);
				}
				if (dataItem == null)
				{
					dataItem = new DataItem();
					dataItem.set(0, new Matrix3d().setToIdentity());
				}
				int num3 = 0;
				dtaFilePointer.get("ORIENT", ref num3);
				object[] array3 = new object[0];
				if (dataItem != null)
				{
					dataItem.getKeyList(ref array3);
				}
				if (!CplArray.Contains<object>(array3, num3))
				{
					int num4 = (int)array3[0];
					for (int i = 1; i < array3.Length; i++)
					{
						if ((int)array3[i] > num4)
						{
							num4 = (int)array3[i];
						}
					}
					num3 = num4;
				}
				DataItem dataItem2 = C3dJoinDlg.rasterOrientTxt(array3, "START");
				object[] array4 = new object[0];
				if (dataItem2 != null)
				{
					dataItem2.getKeyList(ref array4);
				}
				if (!CplArray.Contains<object>(array4, num3))
				{
					int num5 = (int)array4[0];
					for (int j = 1; j < array4.Length; j++)
					{
						if ((int)array4[j] > num5)
						{
							num5 = (int)array4[j];
						}
					}
					num3 = num5;
				}
				this.axisCb.addDataItemValues(dataItem2);
				this.axisCb.selectDataItemKey(num3, dataItem2);
				this.axisTxtLbl.Text = Main.msgGet("ATH_BGR_125", "Bezug");
				this.axisCb.Enabled = true;
				dtaFilePointer.set("ORIENT", num3);
			}
			else
			{
				this.axisTxtLbl.Text = "";
				this.axisCb.Enabled = false;
				dtaFilePointer.set("ORIENT", null);
			}
			if (!Ename.isNullOrEmpty(ename))
			{
				this.isBgr1Chk.Checked = (this.isBgr1Chk1.Checked = true);
				this.bgr1LabelLbl.Text = Main.lobjLabel(ename, "-1");
				this.isBgr1aChk.Enabled = true;
				this.bgr1aRestoreBtn.Enabled = true;
				this.bgr1ImgDp.Visible = true;
				this.imageBgr(this.bgr1ImgDp, ename, new DataItem());
			}
			else
			{
				this.isBgr1Chk.Checked = (this.isBgr1Chk1.Checked = false);
				this.bgr1LabelLbl.Text = "";
				this.isBgr1aChk.Enabled = false;
				this.bgr1aRestoreBtn.Enabled = false;
				this.bgr1ImgDp.Visible = false;
			}
			if (!Ename.isNullOrEmpty(ename3))
			{
				this.isBgr2Chk.Checked = (this.isBgr2Chk1.Checked = true);
				this.bgr2LabelLbl.Text = Main.lobjLabel(ename3, "-1");
				this.isBgr2aChk.Enabled = true;
				this.bgr2aRestoreBtn.Enabled = true;
				this.bgr2ImgDp.Visible = true;
				this.imageBgr(this.bgr2ImgDp, ename3, new DataItem());
			}
			else
			{
				this.isBgr2Chk.Checked = (this.isBgr2Chk1.Checked = false);
				this.bgr2LabelLbl.Text = "";
				this.isBgr2aChk.Enabled = false;
				this.bgr2aRestoreBtn.Enabled = false;
				this.bgr2ImgDp.Visible = false;
			}
			if (!Ename.isNullOrEmpty(ename2))
			{
				this.isBgr1aChk.Checked = true;
				this.isBgr1aChk.Text = Main.lobjLabel(ename2, "-1");
				this.bgr1aImgDp.Visible = true;
				this.imageBgr(this.bgr1aImgDp, ename2, new DataItem());
			}
			else
			{
				this.isBgr1aChk.Checked = false;
				this.isBgr1aChk.Text = "";
				this.bgr1aImgDp.Visible = false;
			}
			if (!Ename.isNullOrEmpty(ename4))
			{
				this.isBgr2aChk.Checked = true;
				this.isBgr2aChk.Text = Main.lobjLabel(ename4, "-1");
				this.bgr2aImgDp.Visible = true;
				this.imageBgr(this.bgr2aImgDp, ename4, new DataItem());
			}
			else
			{
				this.isBgr2aChk.Checked = false;
				this.isBgr2aChk.Text = "";
				this.bgr2aImgDp.Visible = false;
			}
			DtaFilePointer.close(ref dtaFilePointer);
			this.m_defaults_is_running = false;
		}

		private void adminAction(string key)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			Ename ei = new Ename();
			DtaFilePointer dtaFilePointer = new DtaFilePointer();
			if (Main.editObj(ref ei, "JOIN"))
			{
				dtaFilePointer = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ei, null);
			}
			string text = "";
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"COUNTRY"
			}, ref text);
			if (key == "restore")
			{
				int num = 0;
				num = SolriNia.LspDlg.ObjRestore("JOIN", 1, base.Handle.ToInt64());
				if (num == 1)
				{
					this.adminDefaults();
				}
			}
			else if (key == "save")
			{
				bool flag = false;
				flag = SolriNia.LspDlg.ObjSave("JOIN", base.Handle.ToInt64());
				if (flag)
				{
					this.objLabelLbl.Text = Main.lobjLabel(ei, "-1");
					this.adminDefaults();
				}
			}
			else if (key == "import")
			{
				SolriNia.LspDlg.dwgDictImport("JOIN");
				this.adminDefaults();
			}
			else if (key == "lib")
			{
				SolriNia.LspDlg.ObjLib1Init("JOIN");
				bool flag2 = false;
				flag2 = SolriNia.LspDlg.ObjLib1(base.Handle.ToInt64());
				Ename ename = new Ename();
				if (Main.cfgGet(new object[]
				{
					"*OBJ_LIB*",
					"JOIN",
					"DWG_OBJ"
				}, ref ename) && flag2)
				{
					DtaFilePointer dtaFilePointer2 = DtaFilePointer.open(DtaType.kDwgObject, DtaFilePointer.kRead, ename, null);
					dtaFilePointer.set(null, dtaFilePointer2.get(null));
					DtaFilePointer.close(ref dtaFilePointer2);
					dtaFilePointer.lobjSet("OBJ", ename);
					this.adminDefaults();
				}
			}
			else if (key == "ate")
			{
				SolriNia.LspDlg.AteSelectInit("JOIN");
				bool flag3 = false;
				flag3 = SolriNia.LspDlg.AteSelect(base.Handle.ToInt64());
				Ename ename2 = new Ename();
				if (Main.cfgGet(new object[]
				{
					"*ATE_SELECT*",
					"JOIN",
					"DWG_OBJ"
				}, ref ename2) && flag3)
				{
					DtaFilePointer dtaFilePointer3 = DtaFilePointer.open(DtaType.kDwgObject, DtaFilePointer.kRead, ename2, null);
					dtaFilePointer.set(null, dtaFilePointer3.get(null));
					DtaFilePointer.close(ref dtaFilePointer3);
					dtaFilePointer.lobjSet("OBJ", ename2);
					this.adminDefaults();
				}
			}
			else if (key == "reset")
			{
				DataItem dataItem = new DataItem();
				dataItem.set(new object[]
				{
					"",
					"TYPE"
				}, "JOIN");
				dtaFilePointer.set(null, dataItem);
				this.adminDefaults();
			}
			else if (key == "joinCountry")
			{
				string value = "";
				dtaFilePointer.lobjGet(new object[]
				{
					"",
					"LABEL"
				}, ref value);
				string countryCode = this.joinCountryCb.getCountryCode(this.joinCountryCb.SelectedIndex);
				Main.cfgSet(new object[]
				{
					"*C3D_JOIN*",
					"COUNTRY"
				}, countryCode);
				if (countryCode != text)
				{
					this.joinLabelTb.Text = Main.bezGet(value, countryCode);
				}
			}
			else if (key == "labelEdit")
			{
				string oldVal = "";
				dtaFilePointer.lobjGet(new object[]
				{
					"",
					"LABEL"
				}, ref oldVal);
				string text2 = this.labelEditBtn.Clicked(oldVal, text);
				if (text2.Length > 0)
				{
					dtaFilePointer.lobjSet(new object[]
					{
						"",
						"LABEL"
					}, text2);
					this.joinLabelTb.Text = Main.bezGet(text2, text);
					this.objLabelLbl.Text = Main.lobjLabel(ei, "-1");
				}
			}
			else if (key == "joinLabel")
			{
				string text3 = "";
				dtaFilePointer.lobjGet(new object[]
				{
					"",
					"LABEL"
				}, ref text3);
				this.joinLabelTb.Validate(ref text3, text);
				dtaFilePointer.lobjSet(new object[]
				{
					"",
					"LABEL"
				}, text3);
				this.objLabelLbl.Text = Main.lobjLabel(ei, "-1");
			}
			else if (key == "joinOrder")
			{
				DataItem dict = dtaFilePointer.get("");
				string text4 = SolriNia.Ath.objOrderMenu(dict);
				dtaFilePointer.set(new object[]
				{
					"",
					"ORDER"
				}, text4);
				this.orderLbl.Text = text4;
				this.objLabelLbl.Text = Main.lobjLabel(ei, "-1");
			}
			DtaFilePointer.close(ref dtaFilePointer);
		}

		private void adminDefaults()
		{
			this.m_defaults_is_running = true;
			Ename ei = new Ename();
			DtaFilePointer dtaFilePointer = new DtaFilePointer();
			if (Main.editObj(ref ei, "JOIN"))
			{
				dtaFilePointer = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ei, null);
			}
			string countryCode = "";
			Main.cfgGet(new object[]
			{
				"*C3D_JOIN*",
				"COUNTRY"
			}, ref countryCode);
			Ename ename = new Ename();
			if (!dtaFilePointer.get(new object[]
			{
				"",
				"OBJ"
			}, ref ename))
			{
				ename = null;
			}
			this.joinCountryCb.selectCountry(countryCode);
			this.joinNameLbl.setTxt(dtaFilePointer);
			this.folderLbl.setTxt(dtaFilePointer);
			string text = "";
			string val = Main.objKey(dtaFilePointer.get(""), 3);
			string val2 = Main.objKey(dtaFilePointer.get(""), 4);
			if (val == val2)
			{
				dtaFilePointer.get(new object[]
				{
					"",
					"ORDER"
				}, ref text);
			}
			else
			{
				SolriNia.Ath.objOrderGet(val2, ref text);
			}
			this.orderLbl.Text = text;
			string value = "";
			dtaFilePointer.lobjGet(new object[]
			{
				"",
				"LABEL"
			}, ref value);
			this.joinLabelTb.Text = Main.bezGet(value, countryCode);
			this.joinNameLbl.setTxt(dtaFilePointer);
			this.folderLbl.setTxt(dtaFilePointer);
			this.objLabelLbl.Text = Main.lobjLabel(ei, "-1");
			DtaFilePointer.close(ref dtaFilePointer);
			this.m_defaults_is_running = false;
		}

		private void imageBgr(CplDisplayImage img, Ename e, DataItem parm)
		{
			img.gdx().clear();
			img.gdx().AddDisplayList(Main.gdx_image_bgr(e, parm));
			img.zoomExtents();
		}

		public static bool joinMenu()
		{
			C3dJoinDlg c3dJoinDlg = new C3dJoinDlg();
			c3dJoinDlg.m_ret = 99;
			Ename ei = new Ename();
			DtaFilePointer dtaFilePointer = new DtaFilePointer();
			if (Main.editObj(ref ei, "JOIN"))
			{
				dtaFilePointer = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, ei, null);
			}
			DataItem other = (DataItem)dtaFilePointer.get(null);
			string value = "CUTTING";
			Main.cfgSet(new object[]
			{
				"*C3D_JOIN*",
				"LNODES"
			}, null);
			Main.cfgSet(new object[]
			{
				"*C3D_JOIN*",
				"MODE"
			}, value);
			c3dJoinDlg.ShowDialog();
			if (c3dJoinDlg.m_ret == 0)
			{
				dtaFilePointer.set(null, other);
			}
			DtaFilePointer.close(ref dtaFilePointer);
			return c3dJoinDlg.m_ret == 1;
		}

		public static DataItem joinTypes()
		{
			DataItem dataItem = new DataItem();
			dataItem.set("T", Main.msgGet("ATH_C3D_005", "T-Stoss"));
			dataItem.set("L", Main.msgGet("ATH_C3D_006", "L-Stoss"));
			dataItem.set("I", Main.msgGet("ATH_C3D_007", "I-Stoss"));
			return dataItem;
		}

		public static DataItem rasterOrientTxt(object[] orient, string allc)
		{
			DataItem dataItem = new DataItem();
			if (allc == "START" || allc == "END")
			{
				orient = CplArray.RemoveAt<object>(orient, 1);
			}
			if (orient.Length > 0)
			{
				Array.Sort<object>(orient);
			}
			foreach (int num in orient)
			{
				string value = "";
				if (num == 0)
				{
					value = Main.msgGet("ATH_BGR_099", "Stabachse");
				}
				else if (num == 1)
				{
					if (allc == "START" || allc == "END")
					{
						value = Main.msgGet("ATH_BAR_044", "Verglasung");
					}
					else
					{
						value = Main.msgGet("ATH_BGR_126", "Verglasung links");
					}
				}
				else
				{
					value = Main.msgGet("ATH_BGR_127", "Verglasung rechts");
				}
				dataItem.set(num, value);
			}
			return dataItem;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(C3dJoinDlg));
			this.tabCtrl = new TabControl();
			this.cuttingTab = new TabPage();
			this.gb1 = new GroupBox();
			this.typCb = new CplComboBox();
			this.typLbl = new Label();
			this.lnodesChk = new CheckBox();
			this.gb2 = new GroupBox();
			this.bar2Lbl = new Label();
			this.isBgr2Chk = new CheckBox();
			this.gb3 = new GroupBox();
			this.bar1Lbl = new Label();
			this.isBgr1Chk = new CheckBox();
			this.gb6 = new GroupBox();
			this.cutline1Btn = new Button();
			this.mode1Txt = new Label();
			this.sfErrorMsg = new CplErrorMsg();
			this.dist1Lbl = new Label();
			this.dist1Tb = new cplTextBox();
			this.mode1Cb = new CplComboBox();
			this.notch1Cb = new CplComboBox();
			this.pictureBox8 = new PictureBox();
			this.pictureBox9 = new PictureBox();
			this.pictureBox5 = new PictureBox();
			this.pictureBox6 = new PictureBox();
			this.pictureBox7 = new PictureBox();
			this.pictureBox4 = new PictureBox();
			this.pictureBox3 = new PictureBox();
			this.pictureBox2 = new PictureBox();
			this.nRadio = new RadioButton();
			this.g2Radio = new RadioButton();
			this.zRadio = new RadioButton();
			this.gRadio = new RadioButton();
			this.s2Radio = new RadioButton();
			this.sRadio = new RadioButton();
			this._0Radio = new RadioButton();
			this._1Radio = new RadioButton();
			this.xRadio = new RadioButton();
			this.gb4 = new GroupBox();
			this.cutRemBtn = new Button();
			this.cutAddBtn = new Button();
			this.cutLstCb = new CplComboBox();
			this.cutLb = new ListBox();
			this.gb5 = new GroupBox();
			this.cutline2Btn = new Button();
			this.mode2Txt = new Label();
			this.ktErrorMsg = new CplErrorMsg();
			this.wChk = new CheckBox();
			this.dist2Lbl = new Label();
			this.dist2Tb = new cplTextBox();
			this.mode2Cb = new CplComboBox();
			this.notch2Cb = new CplComboBox();
			this.bgrTab = new TabPage();
			this.axisCb = new CplComboBox();
			this.axisTxtLbl = new Label();
			this.gb11 = new GroupBox();
			this.typCb1 = new CplComboBox();
			this.typLbl1 = new Label();
			this.lnodesChk1 = new CheckBox();
			this.gb21 = new GroupBox();
			this.bar2Lbl1 = new Label();
			this.isBgr2Chk1 = new CheckBox();
			this.gb31 = new GroupBox();
			this.bar1Lbl1 = new Label();
			this.isBgr1Chk1 = new CheckBox();
			this.groupBox2 = new GroupBox();
			this.isBgr1aChk = new CheckBox();
			this.bgr1aImgDp = new CplDisplayImage();
			this.bgr1aRestoreBtn = new Button();
			this.groupBox3 = new GroupBox();
			this.isBgr2aChk = new CheckBox();
			this.bgr2aImgDp = new CplDisplayImage();
			this.bgr2aRestoreBtn = new Button();
			this.groupBox1 = new GroupBox();
			this.bgr1LabelLbl = new CplScrollLabel();
			this.bgr1ImgDp = new CplDisplayImage();
			this.bgr1RestoreBtn = new Button();
			this.gb7 = new GroupBox();
			this.bgr2LabelLbl = new CplScrollLabel();
			this.bgr2ImgDp = new CplDisplayImage();
			this.bgr2RestoreBtn = new Button();
			this.adminTab = new TabPage();
			this.orderBtn = new Button();
			this.orderLbl = new Label();
			this.restoreBtn = new Button();
			this.gb9 = new GroupBox();
			this.lbl101 = new Label();
			this.joinNameLbl = new CplNameLabel();
			this.folderLbl = new CplProdSysLabel();
			this.lbl100 = new Label();
			this.joinLabelTb = new CplLabelTextBox();
			this.labelEditBtn = new CplLabelEditButton();
			this.joinCountryCb = new CplCountryComboBox();
			this.lbl1 = new Label();
			this.resetBtn = new Button();
			this.saveBtn = new Button();
			this.objLabelLbl = new Label();
			this.panel4.SuspendLayout();
			this.tabCtrl.SuspendLayout();
			this.cuttingTab.SuspendLayout();
			this.gb1.SuspendLayout();
			this.gb2.SuspendLayout();
			this.gb3.SuspendLayout();
			this.gb6.SuspendLayout();
			((ISupportInitialize)this.pictureBox8).BeginInit();
			((ISupportInitialize)this.pictureBox9).BeginInit();
			((ISupportInitialize)this.pictureBox5).BeginInit();
			((ISupportInitialize)this.pictureBox6).BeginInit();
			((ISupportInitialize)this.pictureBox7).BeginInit();
			((ISupportInitialize)this.pictureBox4).BeginInit();
			((ISupportInitialize)this.pictureBox3).BeginInit();
			((ISupportInitialize)this.pictureBox2).BeginInit();
			this.gb4.SuspendLayout();
			this.gb5.SuspendLayout();
			this.bgrTab.SuspendLayout();
			this.gb11.SuspendLayout();
			this.gb21.SuspendLayout();
			this.gb31.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((ISupportInitialize)this.bgr1aImgDp).BeginInit();
			this.groupBox3.SuspendLayout();
			((ISupportInitialize)this.bgr2aImgDp).BeginInit();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.bgr1ImgDp).BeginInit();
			this.gb7.SuspendLayout();
			((ISupportInitialize)this.bgr2ImgDp).BeginInit();
			this.adminTab.SuspendLayout();
			this.gb9.SuspendLayout();
			base.SuspendLayout();
			this.panel4.Location = new Point(301, 611);
			this.panel4.TabIndex = 0;
			this.tabCtrl.Controls.Add(this.cuttingTab);
			this.tabCtrl.Controls.Add(this.bgrTab);
			this.tabCtrl.Controls.Add(this.adminTab);
			this.tabCtrl.Location = new Point(12, 27);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.Size = new Size(522, 580);
			this.tabCtrl.TabIndex = 3;
			this.tabCtrl.SelectedIndexChanged += this.tabCtrl_SelectedIndexChanged;
			this.cuttingTab.Controls.Add(this.gb1);
			this.cuttingTab.Controls.Add(this.gb6);
			this.cuttingTab.Controls.Add(this.gb4);
			this.cuttingTab.Controls.Add(this.gb5);
			this.cuttingTab.Location = new Point(4, 22);
			this.cuttingTab.Name = "cuttingTab";
			this.cuttingTab.Padding = new Padding(3);
			this.cuttingTab.Size = new Size(514, 554);
			this.cuttingTab.TabIndex = 0;
			this.cuttingTab.Text = "Zuschnitt";
			this.cuttingTab.UseVisualStyleBackColor = true;
			this.gb1.Controls.Add(this.typCb);
			this.gb1.Controls.Add(this.typLbl);
			this.gb1.Controls.Add(this.lnodesChk);
			this.gb1.Controls.Add(this.gb2);
			this.gb1.Controls.Add(this.gb3);
			this.gb1.Location = new Point(6, 6);
			this.gb1.Name = "gb1";
			this.gb1.Size = new Size(502, 132);
			this.gb1.TabIndex = 3;
			this.gb1.TabStop = false;
			this.gb1.Text = "Stoß";
			this.typCb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.typCb.Location = new Point(62, 15);
			this.typCb.Name = "typCb";
			this.typCb.Size = new Size(100, 21);
			this.typCb.TabIndex = 1;
			this.typCb.SelectedIndexChanged += this.typCb_SelectedIndexChanged;
			this.typLbl.AutoSize = true;
			this.typLbl.Location = new Point(9, 18);
			this.typLbl.Name = "typLbl";
			this.typLbl.Size = new Size(25, 13);
			this.typLbl.TabIndex = 0;
			this.typLbl.Text = "Typ";
			this.lnodesChk.AutoSize = true;
			this.lnodesChk.Location = new Point(264, 17);
			this.lnodesChk.Name = "lnodesChk";
			this.lnodesChk.Size = new Size(140, 17);
			this.lnodesChk.TabIndex = 2;
			this.lnodesChk.Text = "Endobjekte einbeziehen";
			this.lnodesChk.UseVisualStyleBackColor = true;
			this.lnodesChk.CheckedChanged += this.lnodesChk_CheckedChanged;
			this.gb2.Controls.Add(this.bar2Lbl);
			this.gb2.Controls.Add(this.isBgr2Chk);
			this.gb2.Location = new Point(12, 40);
			this.gb2.Name = "gb2";
			this.gb2.Size = new Size(240, 83);
			this.gb2.TabIndex = 3;
			this.gb2.TabStop = false;
			this.gb2.Text = "Stab 2";
			this.bar2Lbl.Location = new Point(17, 20);
			this.bar2Lbl.Name = "bar2Lbl";
			this.bar2Lbl.Size = new Size(211, 33);
			this.bar2Lbl.TabIndex = 0;
			this.bar2Lbl.Text = "XXX";
			this.isBgr2Chk.AutoSize = true;
			this.isBgr2Chk.Enabled = false;
			this.isBgr2Chk.Location = new Point(20, 56);
			this.isBgr2Chk.Name = "isBgr2Chk";
			this.isBgr2Chk.Size = new Size(78, 17);
			this.isBgr2Chk.TabIndex = 1;
			this.isBgr2Chk.Text = "Baugruppe";
			this.isBgr2Chk.UseVisualStyleBackColor = true;
			this.gb3.Controls.Add(this.bar1Lbl);
			this.gb3.Controls.Add(this.isBgr1Chk);
			this.gb3.Location = new Point(264, 40);
			this.gb3.Name = "gb3";
			this.gb3.Size = new Size(228, 83);
			this.gb3.TabIndex = 4;
			this.gb3.TabStop = false;
			this.gb3.Text = "Stab 1";
			this.bar1Lbl.Location = new Point(20, 20);
			this.bar1Lbl.Name = "bar1Lbl";
			this.bar1Lbl.Size = new Size(208, 33);
			this.bar1Lbl.TabIndex = 0;
			this.bar1Lbl.Text = "XXX";
			this.isBgr1Chk.AutoSize = true;
			this.isBgr1Chk.Enabled = false;
			this.isBgr1Chk.Location = new Point(23, 56);
			this.isBgr1Chk.Name = "isBgr1Chk";
			this.isBgr1Chk.Size = new Size(78, 17);
			this.isBgr1Chk.TabIndex = 1;
			this.isBgr1Chk.Text = "Baugruppe";
			this.isBgr1Chk.UseVisualStyleBackColor = true;
			this.gb6.Controls.Add(this.cutline1Btn);
			this.gb6.Controls.Add(this.mode1Txt);
			this.gb6.Controls.Add(this.sfErrorMsg);
			this.gb6.Controls.Add(this.dist1Lbl);
			this.gb6.Controls.Add(this.dist1Tb);
			this.gb6.Controls.Add(this.mode1Cb);
			this.gb6.Controls.Add(this.notch1Cb);
			this.gb6.Controls.Add(this.pictureBox8);
			this.gb6.Controls.Add(this.pictureBox9);
			this.gb6.Controls.Add(this.pictureBox5);
			this.gb6.Controls.Add(this.pictureBox6);
			this.gb6.Controls.Add(this.pictureBox7);
			this.gb6.Controls.Add(this.pictureBox4);
			this.gb6.Controls.Add(this.pictureBox3);
			this.gb6.Controls.Add(this.pictureBox2);
			this.gb6.Controls.Add(this.nRadio);
			this.gb6.Controls.Add(this.g2Radio);
			this.gb6.Controls.Add(this.zRadio);
			this.gb6.Controls.Add(this.gRadio);
			this.gb6.Controls.Add(this.s2Radio);
			this.gb6.Controls.Add(this.sRadio);
			this.gb6.Controls.Add(this._0Radio);
			this.gb6.Controls.Add(this._1Radio);
			this.gb6.Controls.Add(this.xRadio);
			this.gb6.Location = new Point(270, 144);
			this.gb6.Name = "gb6";
			this.gb6.Size = new Size(238, 347);
			this.gb6.TabIndex = 2;
			this.gb6.TabStop = false;
			this.gb6.Text = "Zuschnitt";
			this.cutline1Btn.Location = new Point(190, 257);
			this.cutline1Btn.Name = "cutline1Btn";
			this.cutline1Btn.Size = new Size(36, 23);
			this.cutline1Btn.TabIndex = 12;
			this.cutline1Btn.Text = "...";
			this.cutline1Btn.UseVisualStyleBackColor = true;
			this.cutline1Btn.Click += this.cutline1Btn_Click;
			this.mode1Txt.AutoSize = true;
			this.mode1Txt.Location = new Point(12, 291);
			this.mode1Txt.Name = "mode1Txt";
			this.mode1Txt.Size = new Size(39, 13);
			this.mode1Txt.TabIndex = 13;
			this.mode1Txt.Text = "Modus";
			this.sfErrorMsg.AutoSize = true;
			this.sfErrorMsg.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.sfErrorMsg.Location = new Point(6, 230);
			this.sfErrorMsg.Name = "sfErrorMsg";
			this.sfErrorMsg.Size = new Size(35, 29);
			this.sfErrorMsg.TabIndex = 9;
			this.dist1Lbl.AutoSize = true;
			this.dist1Lbl.Location = new Point(12, 262);
			this.dist1Lbl.Name = "dist1Lbl";
			this.dist1Lbl.Size = new Size(46, 13);
			this.dist1Lbl.TabIndex = 10;
			this.dist1Lbl.Text = "Abstand";
			this.dist1Tb.Location = new Point(84, 259);
			this.dist1Tb.Name = "dist1Tb";
			this.dist1Tb.Size = new Size(100, 20);
			this.dist1Tb.TabIndex = 11;
			this.dist1Tb.Validating += this.dist1Tb_Validating;
			this.mode1Cb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.mode1Cb.Location = new Point(84, 285);
			this.mode1Cb.Name = "mode1Cb";
			this.mode1Cb.Size = new Size(100, 21);
			this.mode1Cb.TabIndex = 14;
			this.mode1Cb.SelectedIndexChanged += this.mode1Cb_SelectedIndexChanged;
			this.notch1Cb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.notch1Cb.Location = new Point(84, 312);
			this.notch1Cb.Name = "notch1Cb";
			this.notch1Cb.Size = new Size(100, 21);
			this.notch1Cb.TabIndex = 15;
			this.notch1Cb.SelectedIndexChanged += this.notch1Cb_SelectedIndexChanged;
			this.pictureBox8.BackgroundImage = Resources.img_G2;
			this.pictureBox8.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox8.Location = new Point(196, 181);
			this.pictureBox8.Margin = new Padding(3, 1, 3, 3);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new Size(28, 18);
			this.pictureBox8.TabIndex = 25;
			this.pictureBox8.TabStop = false;
			this.pictureBox9.BackgroundImage = Resources.img_S2;
			this.pictureBox9.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox9.Location = new Point(196, 158);
			this.pictureBox9.Margin = new Padding(3, 1, 3, 3);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new Size(28, 18);
			this.pictureBox9.TabIndex = 24;
			this.pictureBox9.TabStop = false;
			this.pictureBox5.BackgroundImage = Resources.img_G;
			this.pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox5.Location = new Point(196, 135);
			this.pictureBox5.Margin = new Padding(3, 1, 3, 3);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new Size(28, 18);
			this.pictureBox5.TabIndex = 23;
			this.pictureBox5.TabStop = false;
			this.pictureBox6.BackgroundImage = Resources.img_1;
			this.pictureBox6.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox6.Location = new Point(196, 112);
			this.pictureBox6.Margin = new Padding(3, 1, 3, 3);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new Size(28, 18);
			this.pictureBox6.TabIndex = 22;
			this.pictureBox6.TabStop = false;
			this.pictureBox7.BackgroundImage = Resources.img_0;
			this.pictureBox7.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox7.Location = new Point(196, 89);
			this.pictureBox7.Margin = new Padding(3, 1, 3, 3);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new Size(28, 18);
			this.pictureBox7.TabIndex = 21;
			this.pictureBox7.TabStop = false;
			this.pictureBox4.BackgroundImage = Resources.img_X;
			this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox4.Location = new Point(196, 66);
			this.pictureBox4.Margin = new Padding(3, 1, 3, 3);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new Size(28, 18);
			this.pictureBox4.TabIndex = 20;
			this.pictureBox4.TabStop = false;
			this.pictureBox3.BackgroundImage = Resources.img_S;
			this.pictureBox3.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox3.Location = new Point(196, 43);
			this.pictureBox3.Margin = new Padding(3, 1, 3, 3);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(28, 18);
			this.pictureBox3.TabIndex = 19;
			this.pictureBox3.TabStop = false;
			this.pictureBox2.BackgroundImage = Resources.img_Z;
			this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox2.Location = new Point(196, 20);
			this.pictureBox2.Margin = new Padding(3, 1, 3, 3);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(28, 18);
			this.pictureBox2.TabIndex = 18;
			this.pictureBox2.TabStop = false;
			this.nRadio.AutoSize = true;
			this.nRadio.Location = new Point(13, 204);
			this.nRadio.Name = "nRadio";
			this.nRadio.Size = new Size(46, 17);
			this.nRadio.TabIndex = 8;
			this.nRadio.Text = "Kein";
			this.nRadio.Click += this.nRadio_Click;
			this.g2Radio.AutoSize = true;
			this.g2Radio.Location = new Point(13, 181);
			this.g2Radio.Name = "g2Radio";
			this.g2Radio.Size = new Size(95, 17);
			this.g2Radio.TabIndex = 7;
			this.g2Radio.Text = "Gehrungsstoss";
			this.g2Radio.Click += this.g2Radio_Click;
			this.zRadio.AutoSize = true;
			this.zRadio.Location = new Point(13, 20);
			this.zRadio.Name = "zRadio";
			this.zRadio.Size = new Size(90, 17);
			this.zRadio.TabIndex = 0;
			this.zRadio.Text = "Stoss profiliert";
			this.zRadio.Click += this.zRadio_Click;
			this.gRadio.AutoSize = true;
			this.gRadio.Location = new Point(13, 135);
			this.gRadio.Name = "gRadio";
			this.gRadio.Size = new Size(66, 17);
			this.gRadio.TabIndex = 5;
			this.gRadio.Text = "Gehrung";
			this.gRadio.Click += this.gRadio_Click;
			this.s2Radio.AutoSize = true;
			this.s2Radio.Location = new Point(13, 158);
			this.s2Radio.Name = "s2Radio";
			this.s2Radio.Size = new Size(59, 17);
			this.s2Radio.TabIndex = 6;
			this.s2Radio.Text = "Schräg";
			this.s2Radio.Click += this.s2Radio_Click;
			this.sRadio.AutoSize = true;
			this.sRadio.Location = new Point(13, 43);
			this.sRadio.Name = "sRadio";
			this.sRadio.Size = new Size(128, 17);
			this.sRadio.TabIndex = 1;
			this.sRadio.Text = "Durchlaufend profiliert";
			this.sRadio.Click += this.sRadio_Click;
			this._0Radio.AutoSize = true;
			this._0Radio.Location = new Point(13, 89);
			this._0Radio.Name = "_0Radio";
			this._0Radio.Size = new Size(74, 17);
			this._0Radio.TabIndex = 3;
			this._0Radio.Text = "Stoss glatt";
			this._0Radio.Click += this._0Radio_Click;
			this._1Radio.AutoSize = true;
			this._1Radio.Location = new Point(13, 112);
			this._1Radio.Name = "_1Radio";
			this._1Radio.Size = new Size(112, 17);
			this._1Radio.TabIndex = 4;
			this._1Radio.Text = "Durchlaufend glatt";
			this._1Radio.Click += this._1Radio_Click;
			this.xRadio.AutoSize = true;
			this.xRadio.Location = new Point(13, 66);
			this.xRadio.Name = "xRadio";
			this.xRadio.Size = new Size(129, 17);
			this.xRadio.TabIndex = 2;
			this.xRadio.Text = "Durchlaufend geklinkt";
			this.xRadio.Click += this.xRadio_Click;
			this.gb4.Controls.Add(this.cutRemBtn);
			this.gb4.Controls.Add(this.cutAddBtn);
			this.gb4.Controls.Add(this.cutLstCb);
			this.gb4.Controls.Add(this.cutLb);
			this.gb4.Location = new Point(6, 144);
			this.gb4.Name = "gb4";
			this.gb4.Size = new Size(252, 189);
			this.gb4.TabIndex = 0;
			this.gb4.TabStop = false;
			this.gb4.Text = "Zuschnittsklasse";
			this.cutRemBtn.Location = new Point(139, 76);
			this.cutRemBtn.Name = "cutRemBtn";
			this.cutRemBtn.Size = new Size(100, 23);
			this.cutRemBtn.TabIndex = 3;
			this.cutRemBtn.Tag = "";
			this.cutRemBtn.Text = "Entf";
			this.cutRemBtn.UseVisualStyleBackColor = true;
			this.cutRemBtn.Click += this.cutRemBtn_Click;
			this.cutAddBtn.Location = new Point(139, 47);
			this.cutAddBtn.Name = "cutAddBtn";
			this.cutAddBtn.Size = new Size(100, 23);
			this.cutAddBtn.TabIndex = 2;
			this.cutAddBtn.Tag = "";
			this.cutAddBtn.Text = "Hinzu";
			this.cutAddBtn.UseVisualStyleBackColor = true;
			this.cutAddBtn.Click += this.cutAddBtn_Click;
			this.cutLstCb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cutLstCb.Location = new Point(139, 20);
			this.cutLstCb.Name = "cutLstCb";
			this.cutLstCb.Size = new Size(100, 21);
			this.cutLstCb.TabIndex = 1;
			this.cutLstCb.SelectedIndexChanged += this.cutLstCb_SelectedIndexChanged;
			this.cutLb.Location = new Point(6, 19);
			this.cutLb.Name = "cutLb";
			this.cutLb.SelectionMode = SelectionMode.MultiExtended;
			this.cutLb.Size = new Size(122, 160);
			this.cutLb.TabIndex = 0;
			this.cutLb.SelectedIndexChanged += this.cutLb_SelectedIndexChanged;
			this.gb5.Controls.Add(this.cutline2Btn);
			this.gb5.Controls.Add(this.mode2Txt);
			this.gb5.Controls.Add(this.ktErrorMsg);
			this.gb5.Controls.Add(this.wChk);
			this.gb5.Controls.Add(this.dist2Lbl);
			this.gb5.Controls.Add(this.dist2Tb);
			this.gb5.Controls.Add(this.mode2Cb);
			this.gb5.Controls.Add(this.notch2Cb);
			this.gb5.Location = new Point(6, 335);
			this.gb5.Name = "gb5";
			this.gb5.Size = new Size(252, 156);
			this.gb5.TabIndex = 1;
			this.gb5.TabStop = false;
			this.cutline2Btn.Location = new Point(198, 66);
			this.cutline2Btn.Name = "cutline2Btn";
			this.cutline2Btn.Size = new Size(36, 23);
			this.cutline2Btn.TabIndex = 4;
			this.cutline2Btn.Text = "...";
			this.cutline2Btn.UseVisualStyleBackColor = true;
			this.cutline2Btn.Click += this.cutline2Btn_Click;
			this.mode2Txt.AutoSize = true;
			this.mode2Txt.Location = new Point(20, 100);
			this.mode2Txt.Name = "mode2Txt";
			this.mode2Txt.Size = new Size(39, 13);
			this.mode2Txt.TabIndex = 5;
			this.mode2Txt.Text = "Modus";
			this.ktErrorMsg.AutoSize = true;
			this.ktErrorMsg.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ktErrorMsg.Location = new Point(14, 39);
			this.ktErrorMsg.Name = "ktErrorMsg";
			this.ktErrorMsg.Size = new Size(35, 29);
			this.ktErrorMsg.TabIndex = 1;
			this.wChk.AutoSize = true;
			this.wChk.Location = new Point(20, 20);
			this.wChk.Name = "wChk";
			this.wChk.Size = new Size(92, 17);
			this.wChk.TabIndex = 0;
			this.wChk.Text = "Wechselseitig";
			this.wChk.UseVisualStyleBackColor = true;
			this.wChk.CheckedChanged += this.wChk_CheckedChanged;
			this.dist2Lbl.AutoSize = true;
			this.dist2Lbl.Location = new Point(20, 71);
			this.dist2Lbl.Name = "dist2Lbl";
			this.dist2Lbl.Size = new Size(46, 13);
			this.dist2Lbl.TabIndex = 2;
			this.dist2Lbl.Text = "Abstand";
			this.dist2Tb.Location = new Point(92, 68);
			this.dist2Tb.Name = "dist2Tb";
			this.dist2Tb.Size = new Size(100, 20);
			this.dist2Tb.TabIndex = 3;
			this.dist2Tb.Validating += this.dist2Tb_Validating;
			this.mode2Cb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.mode2Cb.Location = new Point(92, 94);
			this.mode2Cb.Name = "mode2Cb";
			this.mode2Cb.Size = new Size(100, 21);
			this.mode2Cb.TabIndex = 6;
			this.mode2Cb.SelectedIndexChanged += this.mode2Cb_SelectedIndexChanged;
			this.notch2Cb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.notch2Cb.Location = new Point(92, 121);
			this.notch2Cb.Name = "notch2Cb";
			this.notch2Cb.Size = new Size(100, 21);
			this.notch2Cb.TabIndex = 7;
			this.notch2Cb.SelectedIndexChanged += this.notch2Cb_SelectedIndexChanged;
			this.bgrTab.Controls.Add(this.axisCb);
			this.bgrTab.Controls.Add(this.axisTxtLbl);
			this.bgrTab.Controls.Add(this.gb11);
			this.bgrTab.Controls.Add(this.groupBox2);
			this.bgrTab.Controls.Add(this.groupBox3);
			this.bgrTab.Controls.Add(this.groupBox1);
			this.bgrTab.Controls.Add(this.gb7);
			this.bgrTab.Location = new Point(4, 22);
			this.bgrTab.Name = "bgrTab";
			this.bgrTab.Padding = new Padding(3);
			this.bgrTab.Size = new Size(514, 554);
			this.bgrTab.TabIndex = 1;
			this.bgrTab.Text = "Baugruppen";
			this.bgrTab.UseVisualStyleBackColor = true;
			this.axisCb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.axisCb.Location = new Point(344, 144);
			this.axisCb.Name = "axisCb";
			this.axisCb.Size = new Size(158, 21);
			this.axisCb.TabIndex = 7;
			this.axisCb.SelectedIndexChanged += this.axisCb_SelectedIndexChanged;
			this.axisTxtLbl.AutoSize = true;
			this.axisTxtLbl.Location = new Point(266, 147);
			this.axisTxtLbl.Name = "axisTxtLbl";
			this.axisTxtLbl.Size = new Size(37, 13);
			this.axisTxtLbl.TabIndex = 6;
			this.axisTxtLbl.Text = "Bezug";
			this.gb11.Controls.Add(this.typCb1);
			this.gb11.Controls.Add(this.typLbl1);
			this.gb11.Controls.Add(this.lnodesChk1);
			this.gb11.Controls.Add(this.gb21);
			this.gb11.Controls.Add(this.gb31);
			this.gb11.Location = new Point(6, 6);
			this.gb11.Name = "gb11";
			this.gb11.Size = new Size(496, 132);
			this.gb11.TabIndex = 5;
			this.gb11.TabStop = false;
			this.gb11.Text = "Stoß";
			this.typCb1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.typCb1.Location = new Point(62, 15);
			this.typCb1.Name = "typCb1";
			this.typCb1.Size = new Size(100, 21);
			this.typCb1.TabIndex = 1;
			this.typCb1.SelectedIndexChanged += this.typCb_SelectedIndexChanged;
			this.typLbl1.AutoSize = true;
			this.typLbl1.Location = new Point(9, 18);
			this.typLbl1.Name = "typLbl1";
			this.typLbl1.Size = new Size(25, 13);
			this.typLbl1.TabIndex = 0;
			this.typLbl1.Text = "Typ";
			this.lnodesChk1.AutoSize = true;
			this.lnodesChk1.Location = new Point(254, 17);
			this.lnodesChk1.Name = "lnodesChk1";
			this.lnodesChk1.Size = new Size(140, 17);
			this.lnodesChk1.TabIndex = 2;
			this.lnodesChk1.Text = "Endobjekte einbeziehen";
			this.lnodesChk1.UseVisualStyleBackColor = true;
			this.lnodesChk1.CheckedChanged += this.lnodesChk_CheckedChanged;
			this.gb21.Controls.Add(this.bar2Lbl1);
			this.gb21.Controls.Add(this.isBgr2Chk1);
			this.gb21.Location = new Point(12, 40);
			this.gb21.Name = "gb21";
			this.gb21.Size = new Size(230, 83);
			this.gb21.TabIndex = 3;
			this.gb21.TabStop = false;
			this.gb21.Text = "Stab 2";
			this.bar2Lbl1.Location = new Point(17, 20);
			this.bar2Lbl1.Name = "bar2Lbl1";
			this.bar2Lbl1.Size = new Size(211, 33);
			this.bar2Lbl1.TabIndex = 0;
			this.bar2Lbl1.Text = "XXX";
			this.isBgr2Chk1.AutoSize = true;
			this.isBgr2Chk1.Location = new Point(20, 56);
			this.isBgr2Chk1.Name = "isBgr2Chk1";
			this.isBgr2Chk1.Size = new Size(78, 17);
			this.isBgr2Chk1.TabIndex = 1;
			this.isBgr2Chk1.Text = "Baugruppe";
			this.isBgr2Chk1.UseVisualStyleBackColor = true;
			this.isBgr2Chk1.CheckedChanged += this.isBgr2Chk_CheckedChanged;
			this.gb31.Controls.Add(this.bar1Lbl1);
			this.gb31.Controls.Add(this.isBgr1Chk1);
			this.gb31.Location = new Point(254, 40);
			this.gb31.Name = "gb31";
			this.gb31.Size = new Size(230, 83);
			this.gb31.TabIndex = 4;
			this.gb31.TabStop = false;
			this.gb31.Text = "Stab 1";
			this.bar1Lbl1.Location = new Point(20, 20);
			this.bar1Lbl1.Name = "bar1Lbl1";
			this.bar1Lbl1.Size = new Size(208, 33);
			this.bar1Lbl1.TabIndex = 0;
			this.bar1Lbl1.Text = "XXX";
			this.isBgr1Chk1.AutoSize = true;
			this.isBgr1Chk1.Location = new Point(23, 56);
			this.isBgr1Chk1.Name = "isBgr1Chk1";
			this.isBgr1Chk1.Size = new Size(78, 17);
			this.isBgr1Chk1.TabIndex = 1;
			this.isBgr1Chk1.Text = "Baugruppe";
			this.isBgr1Chk1.UseVisualStyleBackColor = true;
			this.isBgr1Chk1.CheckedChanged += this.isBgr1Chk_CheckedChanged;
			this.groupBox2.Controls.Add(this.isBgr1aChk);
			this.groupBox2.Controls.Add(this.bgr1aImgDp);
			this.groupBox2.Controls.Add(this.bgr1aRestoreBtn);
			this.groupBox2.Location = new Point(260, 362);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(242, 185);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Asymetrisch";
			this.isBgr1aChk.AutoSize = true;
			this.isBgr1aChk.Location = new Point(9, 19);
			this.isBgr1aChk.Name = "isBgr1aChk";
			this.isBgr1aChk.Size = new Size(48, 17);
			this.isBgr1aChk.TabIndex = 36;
			this.isBgr1aChk.Text = "label";
			this.isBgr1aChk.UseVisualStyleBackColor = true;
			this.isBgr1aChk.CheckedChanged += this.isBgr1aChk_CheckedChanged;
			this.bgr1aImgDp.BackColor = SystemColors.Control;
			this.bgr1aImgDp.Cursor = Cursors.Default;
			this.bgr1aImgDp.Location = new Point(6, 44);
			this.bgr1aImgDp.Name = "bgr1aImgDp";
			this.bgr1aImgDp.Size = new Size(165, 130);
			this.bgr1aImgDp.TabIndex = 33;
			this.bgr1aImgDp.TabStop = false;
			this.bgr1aImgDp.Text = "XXX";
			this.bgr1aRestoreBtn.Location = new Point(194, 16);
			this.bgr1aRestoreBtn.Name = "bgr1aRestoreBtn";
			this.bgr1aRestoreBtn.Size = new Size(36, 23);
			this.bgr1aRestoreBtn.TabIndex = 1;
			this.bgr1aRestoreBtn.Text = "...";
			this.bgr1aRestoreBtn.UseVisualStyleBackColor = true;
			this.bgr1aRestoreBtn.Click += this.bgr1aRestoreBtn_Click;
			this.groupBox3.Controls.Add(this.isBgr2aChk);
			this.groupBox3.Controls.Add(this.bgr2aImgDp);
			this.groupBox3.Controls.Add(this.bgr2aRestoreBtn);
			this.groupBox3.Location = new Point(6, 362);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(242, 185);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Asymetrisch";
			this.isBgr2aChk.AutoSize = true;
			this.isBgr2aChk.Location = new Point(9, 19);
			this.isBgr2aChk.Name = "isBgr2aChk";
			this.isBgr2aChk.Size = new Size(48, 17);
			this.isBgr2aChk.TabIndex = 35;
			this.isBgr2aChk.Text = "label";
			this.isBgr2aChk.UseVisualStyleBackColor = true;
			this.isBgr2aChk.CheckedChanged += this.isBgr2aChk_CheckedChanged;
			this.bgr2aImgDp.BackColor = SystemColors.Control;
			this.bgr2aImgDp.Cursor = Cursors.Default;
			this.bgr2aImgDp.Location = new Point(6, 44);
			this.bgr2aImgDp.Name = "bgr2aImgDp";
			this.bgr2aImgDp.Size = new Size(165, 130);
			this.bgr2aImgDp.TabIndex = 33;
			this.bgr2aImgDp.TabStop = false;
			this.bgr2aImgDp.Text = "XXX";
			this.bgr2aRestoreBtn.Location = new Point(194, 16);
			this.bgr2aRestoreBtn.Name = "bgr2aRestoreBtn";
			this.bgr2aRestoreBtn.Size = new Size(36, 23);
			this.bgr2aRestoreBtn.TabIndex = 1;
			this.bgr2aRestoreBtn.Text = "...";
			this.bgr2aRestoreBtn.UseVisualStyleBackColor = true;
			this.bgr2aRestoreBtn.Click += this.bgr2aRestoreBtn_Click;
			this.groupBox1.Controls.Add(this.bgr1LabelLbl);
			this.groupBox1.Controls.Add(this.bgr1ImgDp);
			this.groupBox1.Controls.Add(this.bgr1RestoreBtn);
			this.groupBox1.Location = new Point(260, 171);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(242, 185);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Standard";
			this.bgr1LabelLbl.BackColor = SystemColors.Window;
			this.bgr1LabelLbl.BorderStyle = BorderStyle.None;
			this.bgr1LabelLbl.Location = new Point(6, 21);
			this.bgr1LabelLbl.Name = "bgr1LabelLbl";
			this.bgr1LabelLbl.ReadOnly = true;
			this.bgr1LabelLbl.Size = new Size(182, 13);
			this.bgr1LabelLbl.TabIndex = 34;
			this.bgr1LabelLbl.Text = "label1";
			this.bgr1ImgDp.BackColor = SystemColors.Control;
			this.bgr1ImgDp.Cursor = Cursors.Default;
			this.bgr1ImgDp.Location = new Point(6, 44);
			this.bgr1ImgDp.Name = "bgr1ImgDp";
			this.bgr1ImgDp.Size = new Size(165, 130);
			this.bgr1ImgDp.TabIndex = 33;
			this.bgr1ImgDp.TabStop = false;
			this.bgr1ImgDp.Text = "XXX";
			this.bgr1RestoreBtn.Location = new Point(194, 16);
			this.bgr1RestoreBtn.Name = "bgr1RestoreBtn";
			this.bgr1RestoreBtn.Size = new Size(36, 23);
			this.bgr1RestoreBtn.TabIndex = 1;
			this.bgr1RestoreBtn.Text = "...";
			this.bgr1RestoreBtn.UseVisualStyleBackColor = true;
			this.bgr1RestoreBtn.Click += this.bgr1RestoreBtn_Click;
			this.gb7.Controls.Add(this.bgr2LabelLbl);
			this.gb7.Controls.Add(this.bgr2ImgDp);
			this.gb7.Controls.Add(this.bgr2RestoreBtn);
			this.gb7.Location = new Point(6, 171);
			this.gb7.Name = "gb7";
			this.gb7.Size = new Size(242, 185);
			this.gb7.TabIndex = 1;
			this.gb7.TabStop = false;
			this.gb7.Text = "Standard";
			this.bgr2LabelLbl.BackColor = SystemColors.Window;
			this.bgr2LabelLbl.BorderStyle = BorderStyle.None;
			this.bgr2LabelLbl.Location = new Point(6, 21);
			this.bgr2LabelLbl.Name = "bgr2LabelLbl";
			this.bgr2LabelLbl.ReadOnly = true;
			this.bgr2LabelLbl.Size = new Size(182, 13);
			this.bgr2LabelLbl.TabIndex = 34;
			this.bgr2LabelLbl.Text = "label1";
			this.bgr2ImgDp.BackColor = SystemColors.Control;
			this.bgr2ImgDp.Cursor = Cursors.Default;
			this.bgr2ImgDp.Location = new Point(6, 44);
			this.bgr2ImgDp.Name = "bgr2ImgDp";
			this.bgr2ImgDp.Size = new Size(165, 130);
			this.bgr2ImgDp.TabIndex = 33;
			this.bgr2ImgDp.TabStop = false;
			this.bgr2ImgDp.Text = "XXX";
			this.bgr2RestoreBtn.Location = new Point(194, 16);
			this.bgr2RestoreBtn.Name = "bgr2RestoreBtn";
			this.bgr2RestoreBtn.Size = new Size(36, 23);
			this.bgr2RestoreBtn.TabIndex = 1;
			this.bgr2RestoreBtn.Text = "...";
			this.bgr2RestoreBtn.UseVisualStyleBackColor = true;
			this.bgr2RestoreBtn.Click += this.bgr2RestoreBtn_Click;
			this.adminTab.Controls.Add(this.restoreBtn);
			this.adminTab.Controls.Add(this.gb9);
			this.adminTab.Controls.Add(this.resetBtn);
			this.adminTab.Controls.Add(this.saveBtn);
			this.adminTab.Location = new Point(4, 22);
			this.adminTab.Name = "adminTab";
			this.adminTab.Padding = new Padding(3);
			this.adminTab.Size = new Size(514, 554);
			this.adminTab.TabIndex = 2;
			this.adminTab.Text = "Verwaltung";
			this.adminTab.UseVisualStyleBackColor = true;
			this.orderBtn.Location = new Point(19, 129);
			this.orderBtn.Name = "orderBtn";
			this.orderBtn.Size = new Size(100, 23);
			this.orderBtn.TabIndex = 21;
			this.orderBtn.Tag = "";
			this.orderBtn.Text = "Artikel...";
			this.orderBtn.UseVisualStyleBackColor = true;
			this.orderBtn.Click += this.btn_order_Click;
			this.orderLbl.AutoSize = true;
			this.orderLbl.Location = new Point(126, 134);
			this.orderLbl.Name = "orderLbl";
			this.orderLbl.Size = new Size(36, 13);
			this.orderLbl.TabIndex = 20;
			this.orderLbl.Tag = "";
			this.orderLbl.Text = "Artikel";
			this.restoreBtn.Location = new Point(269, 183);
			this.restoreBtn.Name = "restoreBtn";
			this.restoreBtn.Size = new Size(120, 23);
			this.restoreBtn.TabIndex = 2;
			this.restoreBtn.Tag = "";
			this.restoreBtn.Text = "Holen...";
			this.restoreBtn.UseVisualStyleBackColor = true;
			this.restoreBtn.Click += this.restoreBtn_Click;
			this.gb9.Controls.Add(this.orderBtn);
			this.gb9.Controls.Add(this.orderLbl);
			this.gb9.Controls.Add(this.lbl101);
			this.gb9.Controls.Add(this.joinNameLbl);
			this.gb9.Controls.Add(this.folderLbl);
			this.gb9.Controls.Add(this.lbl100);
			this.gb9.Controls.Add(this.joinLabelTb);
			this.gb9.Controls.Add(this.labelEditBtn);
			this.gb9.Controls.Add(this.joinCountryCb);
			this.gb9.Controls.Add(this.lbl1);
			this.gb9.Location = new Point(13, 11);
			this.gb9.Name = "gb9";
			this.gb9.Size = new Size(376, 166);
			this.gb9.TabIndex = 8;
			this.gb9.TabStop = false;
			this.gb9.Tag = "";
			this.gb9.Text = "Eigenschaften";
			this.lbl101.AutoSize = true;
			this.lbl101.Location = new Point(16, 50);
			this.lbl101.Name = "lbl101";
			this.lbl101.Size = new Size(39, 13);
			this.lbl101.TabIndex = 9;
			this.lbl101.Tag = "";
			this.lbl101.Text = "Ordner";
			this.joinNameLbl.AutoSize = true;
			this.joinNameLbl.Location = new Point(126, 24);
			this.joinNameLbl.Name = "joinNameLbl";
			this.joinNameLbl.Size = new Size(35, 13);
			this.joinNameLbl.TabIndex = 8;
			this.joinNameLbl.Tag = "";
			this.joinNameLbl.Text = "Name";
			this.folderLbl.AutoSize = true;
			this.folderLbl.Location = new Point(126, 50);
			this.folderLbl.Name = "folderLbl";
			this.folderLbl.Size = new Size(43, 13);
			this.folderLbl.TabIndex = 7;
			this.folderLbl.Text = "prodsys";
			this.lbl100.AutoSize = true;
			this.lbl100.Location = new Point(16, 24);
			this.lbl100.Name = "lbl100";
			this.lbl100.Size = new Size(35, 13);
			this.lbl100.TabIndex = 0;
			this.lbl100.Tag = "";
			this.lbl100.Text = "Name";
			this.joinLabelTb.Location = new Point(129, 103);
			this.joinLabelTb.Name = "joinLabelTb";
			this.joinLabelTb.Size = new Size(232, 20);
			this.joinLabelTb.TabIndex = 3;
			this.joinLabelTb.Validating += this.joinLabelTb_Validating;
			this.labelEditBtn.Location = new Point(325, 72);
			this.labelEditBtn.Name = "labelEditBtn";
			this.labelEditBtn.Size = new Size(36, 23);
			this.labelEditBtn.TabIndex = 2;
			this.labelEditBtn.Text = "...";
			this.labelEditBtn.UseVisualStyleBackColor = true;
			this.labelEditBtn.Click += this.labelEditBtn_Click;
			this.joinCountryCb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.joinCountryCb.FormattingEnabled = true;
			this.joinCountryCb.Location = new Point(129, 74);
			this.joinCountryCb.Name = "joinCountryCb";
			this.joinCountryCb.Size = new Size(190, 21);
			this.joinCountryCb.TabIndex = 1;
			this.joinCountryCb.SelectedIndexChanged += this.joinCountryCb_SelectedIndexChanged;
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new Point(16, 77);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new Size(69, 13);
			this.lbl1.TabIndex = 0;
			this.lbl1.Tag = "";
			this.lbl1.Text = "Bezeichnung";
			this.resetBtn.Location = new Point(269, 241);
			this.resetBtn.Name = "resetBtn";
			this.resetBtn.Size = new Size(120, 23);
			this.resetBtn.TabIndex = 7;
			this.resetBtn.Tag = "";
			this.resetBtn.Text = "Reset";
			this.resetBtn.UseVisualStyleBackColor = true;
			this.resetBtn.Click += this.resetBtn_Click;
			this.saveBtn.Location = new Point(269, 212);
			this.saveBtn.Name = "saveBtn";
			this.saveBtn.Size = new Size(120, 23);
			this.saveBtn.TabIndex = 3;
			this.saveBtn.Tag = "";
			this.saveBtn.Text = "Speichern...";
			this.saveBtn.UseVisualStyleBackColor = true;
			this.saveBtn.Click += this.saveBtn_Click;
			this.objLabelLbl.AutoSize = true;
			this.objLabelLbl.Location = new Point(12, 9);
			this.objLabelLbl.Name = "objLabelLbl";
			this.objLabelLbl.Size = new Size(28, 13);
			this.objLabelLbl.TabIndex = 1;
			this.objLabelLbl.Text = "XXX";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(538, 643);
			base.Controls.Add(this.objLabelLbl);
			base.Controls.Add(this.tabCtrl);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "C3dJoinDlg";
			this.Text = "Stabverbindung";
			base.Controls.SetChildIndex(this.tabCtrl, 0);
			base.Controls.SetChildIndex(this.objLabelLbl, 0);
			base.Controls.SetChildIndex(this.panel4, 0);
			this.panel4.ResumeLayout(false);
			this.tabCtrl.ResumeLayout(false);
			this.cuttingTab.ResumeLayout(false);
			this.gb1.ResumeLayout(false);
			this.gb1.PerformLayout();
			this.gb2.ResumeLayout(false);
			this.gb2.PerformLayout();
			this.gb3.ResumeLayout(false);
			this.gb3.PerformLayout();
			this.gb6.ResumeLayout(false);
			this.gb6.PerformLayout();
			((ISupportInitialize)this.pictureBox8).EndInit();
			((ISupportInitialize)this.pictureBox9).EndInit();
			((ISupportInitialize)this.pictureBox5).EndInit();
			((ISupportInitialize)this.pictureBox6).EndInit();
			((ISupportInitialize)this.pictureBox7).EndInit();
			((ISupportInitialize)this.pictureBox4).EndInit();
			((ISupportInitialize)this.pictureBox3).EndInit();
			((ISupportInitialize)this.pictureBox2).EndInit();
			this.gb4.ResumeLayout(false);
			this.gb5.ResumeLayout(false);
			this.gb5.PerformLayout();
			this.bgrTab.ResumeLayout(false);
			this.bgrTab.PerformLayout();
			this.gb11.ResumeLayout(false);
			this.gb11.PerformLayout();
			this.gb21.ResumeLayout(false);
			this.gb21.PerformLayout();
			this.gb31.ResumeLayout(false);
			this.gb31.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((ISupportInitialize)this.bgr1aImgDp).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((ISupportInitialize)this.bgr2aImgDp).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)this.bgr1ImgDp).EndInit();
			this.gb7.ResumeLayout(false);
			this.gb7.PerformLayout();
			((ISupportInitialize)this.bgr2ImgDp).EndInit();
			this.adminTab.ResumeLayout(false);
			this.gb9.ResumeLayout(false);
			this.gb9.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private IContainer components;

		private TabControl tabCtrl;

		private TabPage cuttingTab;

		private TabPage bgrTab;

		private TabPage adminTab;

		private GroupBox gb6;

		private PictureBox pictureBox8;

		private PictureBox pictureBox9;

		private PictureBox pictureBox5;

		private PictureBox pictureBox6;

		private PictureBox pictureBox7;

		private PictureBox pictureBox4;

		private PictureBox pictureBox3;

		private PictureBox pictureBox2;

		private RadioButton nRadio;

		private RadioButton g2Radio;

		private RadioButton zRadio;

		private RadioButton gRadio;

		private RadioButton s2Radio;

		private RadioButton sRadio;

		private RadioButton _0Radio;

		private RadioButton _1Radio;

		private RadioButton xRadio;

		private GroupBox gb4;

		private ListBox cutLb;

		private GroupBox gb5;

		private CplErrorMsg ktErrorMsg;

		private CheckBox wChk;

		private Label dist2Lbl;

		private cplTextBox dist2Tb;

		private CplComboBox mode2Cb;

		private CplComboBox notch2Cb;

		private Label objLabelLbl;

		private CplComboBox cutLstCb;

		private Button cutRemBtn;

		private Button cutAddBtn;

		private Label mode2Txt;

		private Button cutline1Btn;

		private Label mode1Txt;

		private CplErrorMsg sfErrorMsg;

		private Label dist1Lbl;

		private cplTextBox dist1Tb;

		private CplComboBox mode1Cb;

		private CplComboBox notch1Cb;

		private Button cutline2Btn;

		private GroupBox gb7;

		private Button bgr2RestoreBtn;

		private CplDisplayImage bgr2ImgDp;

		private Label lbl100;

		private Button saveBtn;

		private Button resetBtn;

		private GroupBox gb9;

		private CplProdSysLabel folderLbl;

		private CplLabelTextBox joinLabelTb;

		private CplLabelEditButton labelEditBtn;

		private CplCountryComboBox joinCountryCb;

		private Label lbl1;

		private Button restoreBtn;

		private Label lbl101;

		private CplNameLabel joinNameLbl;

		private GroupBox groupBox1;

		private CplScrollLabel bgr1LabelLbl;

		private CplDisplayImage bgr1ImgDp;

		private Button bgr1RestoreBtn;

		private CplScrollLabel bgr2LabelLbl;

		private GroupBox groupBox2;

		private CplDisplayImage bgr1aImgDp;

		private Button bgr1aRestoreBtn;

		private GroupBox groupBox3;

		private CplDisplayImage bgr2aImgDp;

		private Button bgr2aRestoreBtn;

		private CheckBox isBgr1aChk;

		private CheckBox isBgr2aChk;

		private GroupBox gb1;

		private CplComboBox typCb;

		private Label typLbl;

		private CheckBox lnodesChk;

		private GroupBox gb2;

		private Label bar2Lbl;

		private CheckBox isBgr2Chk;

		private GroupBox gb3;

		private Label bar1Lbl;

		private CheckBox isBgr1Chk;

		private GroupBox gb11;

		private CplComboBox typCb1;

		private Label typLbl1;

		private CheckBox lnodesChk1;

		private GroupBox gb21;

		private Label bar2Lbl1;

		private CheckBox isBgr2Chk1;

		private GroupBox gb31;

		private Label bar1Lbl1;

		private CheckBox isBgr1Chk1;

		private CplComboBox axisCb;

		private Label axisTxtLbl;

		private Button orderBtn;

		private Label orderLbl;
	}
}
