using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Properties;
using SolriNia;
using DalreLor;

namespace SolriNia.Dialoge
{
	public class ScordDlg : CplForm
	{
		private IContainer components;

		private TabControl TabCtrl;

		private TabPage tab_bgr;

		private ListBox lb_bt;

		private TabPage tab_admin;

		private CheckBox chk_clamp;

		private CheckBox chk_hide;

		private GroupBox gb_Eigenschaften;

		private GroupBox gb_Teile;

		private Button btn_edit;

		private ComboBox cb_type;

		private Label lbl_type;

		private cplTextBox tb_dx;

		private Button btn_dist;

		private Label lbl_dx;

		private CheckBox chk_islen;

		private CheckBox chk_xrot;

		private CheckBox chk_xmir;

		private Button btn_reset1;

		private Label lbl100;

		private Button btn_object;

		private Button btn_save;

		private Button btn_restore;

		private GroupBox gb_Eigenschaften2;

		private CplLabelEditButton btn_label_edit;

		private CplCountryComboBox cb_country;

		private Label lbl_Bezeichnung;

		private Button btn_reset;

		private CplTxtgenButton btn_txtgen;

		private CplLabelTextBox tb_label;

		private Button btn_explode;

		private Label lbl_ndx;

		private CplProdSysLabel lbl_prodsys;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem hinzuToolStripMenuItem;

		private ToolStripMenuItem entfToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem1;

		private ToolStripMenuItem nachObenToolStripMenuItem;

		private ToolStripMenuItem nachuntenToolStripMenuItem;

		private Label lbl_nenngroesze;

		private CplDisplayImage pb_img;

		private Label lbl_folder;

		private CplNameLabel lbl_name;

		private RadioButton btn_view32;

		private RadioButton btn_view2;

		private RadioButton btn_view34;

		private RadioButton btn_view3;

		private RadioButton btn_view33;

		private RadioButton btn_view0;

		private RadioButton btn_view1;

		private GroupBox gb1;

		private CplScrollLabel obj_label;

		private AthFavoritCtrl athFavoritCtrl1;

		private Label lbl_order;

		private Button btn_order;

		private CplErrorMsg infoTxt;

		public ScordDlg()
		{
			InitializeComponent();
			m_isInitialized = true;
		}

		public override void DlgInit()
		{
			cplEditProp cplEditProp = new cplEditProp();
			cplEditProp.format = (lFormat)getFormat();
			cplEditProp.type = cplTextBox.type.kFloat;
			cplEditProp.flag = 69;
			cplEditProp.prec = 2;
			cplEditProp.baseUnits = lUnit.kMillimeter;
			tb_dx.setEditFlags(cplEditProp);
			cplEditProp.type = cplTextBox.type.kString;
			cplEditProp.flag = 0;
			tb_label.setEditFlags(cplEditProp);
			setFormText("ATH_DCL_0000_032", "Verschraubung");
			base.m_helpTopic = "~_SCORD";
			base.m_bez = "SCORD";
			setRscMAP();
			setTooltipMAP();
			setHelpMAP();
			DataKey dataKey = new DataKey();
			dataKey.set("*SCORD*", "VIEW");
			// int.MaxValue marks "not stored". Any code other than the seven view codes falls back
			// to 0 and is saved.
			int ret = int.MaxValue;
			Main.cfgGet(dataKey, ref ret);
			int[] array = new int[7]
			{
				0,
				1,
				2,
				3,
				32,
				33,
				34
			};
			if (Array.IndexOf(array, ret) == -1)
			{
				ret = array[0];
				dataKey.set("*SCORD*", "VIEW");
				Main.cfgSet(dataKey, ret);
			}
			btn_view1.Image = Resources.top_b_2d;
			btn_view33.Image = Resources.bottom_b_2d;
			btn_view0.Image = Resources.left_b_2d;
			btn_view32.Image = Resources.right_b_2d;
			btn_view2.Image = Resources.front_b_2d;
			btn_view34.Image = Resources.back_b_2d;
			btn_view3.Image = Resources.iso_sw_b_3d;
			dataKey.set("*SCORD*", "ORIG");
			// When an original object is recorded, its stored view is shown with the highlighted
			// image instead of the normal one.
			if (Main.cfgGet(dataKey) != null)
			{
				if (ret == 1)
				{
					btn_view1.Image = Resources.top_g_2d;
				}
				else if (ret == 33)
				{
					btn_view33.Image = Resources.bottom_g_2d;
				}
				else if (ret == 0)
				{
					btn_view0.Image = Resources.left_g_2d;
				}
				else if (ret == 32)
				{
					btn_view32.Image = Resources.right_g_2d;
				}
				else if (ret == 2)
				{
					btn_view2.Image = Resources.front_g_2d;
				}
				else if (ret == 34)
				{
					btn_view34.Image = Resources.back_g_2d;
				}
				else if (ret == 3)
				{
					btn_view3.Image = Resources.iso_sw_g_3d;
				}
			}
			string empty = string.Empty;
			dataKey.set("*SCORD*", "MODE");
			if (!Main.cfgGet(dataKey, ref empty))
			{
				empty = "BGR";
				Main.cfgSet(dataKey, empty);
			}
			// MODE picks the starting tab; for any other value, m_lastSel is left unchanged.
			if (empty == "BGR")
			{
				m_lastSel = 0;
			}
			else if (empty == "ADMIN")
			{
				m_lastSel = 1;
			}
			TabCtrl.SelectedIndex = m_lastSel;
			defaults();
		}

		private void setRscMAP()
		{
			RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_0000_050", "Darstellung"));
			RSC_MAP.Add(new CtrlResourceItem(chk_hide.Name, "ATH_DCL_0000_054", "Verdeckt"));
			RSC_MAP.Add(new CtrlResourceItem(chk_clamp.Name, "ATH_DCL_0000_055", "Einspannung verdeckt"));
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
			RSC_MAP.Add(new CtrlResourceItem(btn_explode.Name, "ATH_DCL_0000_056", "Auflösen"));
			RSC_MAP.Add(new CtrlResourceItem(tab_bgr.Name, "ATH_DCL_0000_101", "Baugruppe"));
			RSC_MAP.Add(new CtrlResourceItem(gb_Teile.Name, "ATH_DCL_0000_112", "Teile"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_nenngroesze.Name, "ATH_DCL_0000_040", "Nenngröße"));
			RSC_MAP.Add(new CtrlResourceItem(gb_Eigenschaften.Name, "ATH_DCL_0000_045", "Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_type.Name, "ATH_DCL_0000_46", "Typ"));
			RSC_MAP.Add(new CtrlResourceItem(btn_reset1.Name, "ATH_DCL_0000_113\\ <", "Norm <"));
			RSC_MAP.Add(new CtrlResourceItem(chk_xrot.Name, "ATH_DCL_ST3D_376", "Drehen"));
			RSC_MAP.Add(new CtrlResourceItem(chk_xmir.Name, "ATH_DCL_0000_156", "Spiegeln"));
			RSC_MAP.Add(new CtrlResourceItem(chk_islen.Name, "ATH_DCL_0000_048", "Als Einspannung"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_dx.Name, "ATH_DCL_0000_049", "Einspannung"));
			RSC_MAP.Add(new CtrlResourceItem(tab_admin.Name, "ATH_NORM_131", "Verwaltung"));
			RSC_MAP.Add(new CtrlResourceItem(gb_Eigenschaften2.Name, "ATH_DCL_0000_108", "Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(lbl100.Name, "ATH_DCL_BGR_002", "Name"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_Bezeichnung.Name, "ATH_DCL_0000_109", "Bezeichnung"));
			RSC_MAP.Add(new CtrlResourceItem(btn_order.Name, "ATH_DCL_0000_110\\...", "Artikel..."));
			RSC_MAP.Add(new CtrlResourceItem(lbl_folder.Name, "ATH_DCL_0000_111", "Ordner"));
			RSC_MAP.Add(new CtrlResourceItem(btn_restore.Name, "ATH_DCL_0000_103\\...", "Holen"));
			RSC_MAP.Add(new CtrlResourceItem(btn_save.Name, "ATH_DCL_0000_104\\...", "Speichern"));
			RSC_MAP.Add(new CtrlResourceItem(btn_object.Name, "ATH_DCL_BGR_297\\ <", "Objekt <"));
			RSC_MAP.Add(new CtrlResourceItem(btn_reset.Name, "ATH_DCL_0000_107", "Reset"));
			upd("RSC", base.Controls);
		}

		private void setTooltipMAP()
		{
			TT_MAP.Add(new CtrlResourceItem(btn_view32.Name, "ATH_MFC_VIEW_004", "2D Seitenansicht von rechts"));
			TT_MAP.Add(new CtrlResourceItem(btn_view2.Name, "ATH_MFC_VIEW_005", "2D Vorderansicht"));
			TT_MAP.Add(new CtrlResourceItem(btn_view34.Name, "ATH_MFC_VIEW_006", "2D Rückansicht"));
			TT_MAP.Add(new CtrlResourceItem(btn_view3.Name, "ATH_MFC_VIEW_007", "3D Volumenkörper"));
			TT_MAP.Add(new CtrlResourceItem(btn_view33.Name, "ATH_MFC_VIEW_002", "2D Untersicht"));
			TT_MAP.Add(new CtrlResourceItem(btn_view0.Name, "ATH_MFC_VIEW_003", "2D Seitenansicht von links"));
			TT_MAP.Add(new CtrlResourceItem(btn_view1.Name, "ATH_MFC_VIEW_001", "2D Draufsicht"));
			upd("TT", base.Controls);
		}

		private void setHelpMAP()
		{
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		private void btn_view1_Click(object sender, EventArgs e)
		{
			action("view1");
		}

		private void btn_view33_Click(object sender, EventArgs e)
		{
			action("view33");
		}

		private void btn_view0_Click(object sender, EventArgs e)
		{
			action("view0");
		}

		private void btn_view32_Click(object sender, EventArgs e)
		{
			action("view32");
		}

		private void btn_view2_Click(object sender, EventArgs e)
		{
			action("view2");
		}

		private void btn_view34_Click(object sender, EventArgs e)
		{
			action("view34");
		}

		private void btn_view3_Click(object sender, EventArgs e)
		{
			action("view3");
		}

		private void chk_clamp_CheckedChanged(object sender, EventArgs e)
		{
			action("clamp");
		}

		private void chk_hide_CheckedChanged(object sender, EventArgs e)
		{
			action("hide");
		}

		private void btn_explode_Click(object sender, EventArgs e)
		{
			action("explode");
		}

		private void lb_bt_SelectedIndexChanged(object sender, EventArgs e)
		{
			action("bt");
		}

		private void miAdd_Click(object sender, EventArgs e)
		{
			action("add");
		}

		private void miRem_Click(object sender, EventArgs e)
		{
			action("rem");
		}

		private void miUp_Click(object sender, EventArgs e)
		{
			action("up");
		}

		private void miDown_Click(object sender, EventArgs e)
		{
			action("down");
		}

		private void cb_type_SelectedIndexChanged(object sender, EventArgs e)
		{
			action("type");
		}

		private void btn_edit_Click(object sender, EventArgs e)
		{
			action("edit");
		}

		private void btn_reset1_Click(object sender, EventArgs e)
		{
			action("reset1");
		}

		private void chk_xrot_CheckedChanged(object sender, EventArgs e)
		{
			action("xrot");
		}

		private void chk_xmir_CheckedChanged(object sender, EventArgs e)
		{
			action("xmir");
		}

		private void chk_islen_CheckedChanged(object sender, EventArgs e)
		{
			action("islen");
		}

		private void tb_dx_Validating(object sender, CancelEventArgs e)
		{
			// Only a real edit writes the length, so leaving the field unchanged does not touch
			// the record.
			if (((cplTextBox)sender).Modified)
			{
				action("dx");
			}
		}

		private void btn_dist_Click(object sender, EventArgs e)
		{
			action("dist");
		}

		private void btn_restore_Click(object sender, EventArgs e)
		{
			action("restore");
		}

		private void btn_save_Click(object sender, EventArgs e)
		{
			action("save");
		}

		private void btn_object_Click(object sender, EventArgs e)
		{
			action("object");
		}

		private void btn_reset_Click(object sender, EventArgs e)
		{
			action("reset");
		}

		private void cb_country_SelectedIndexChanged(object sender, EventArgs e)
		{
			action("country");
		}

		private void btn_label_edit_Click(object sender, EventArgs e)
		{
			action("label_edit");
		}

		private void tb_label_Leave(object sender, EventArgs e)
		{
			action("label");
		}

		private void btn_order_Click(object sender, EventArgs e)
		{
			action("order");
		}

		private void btn_txtgen_Click(object sender, EventArgs e)
		{
			action("txtgen");
		}

		/// <summary>
		/// Central handler for every control event; each call reopens the assembly record, reads
		/// the active entry's state and applies exactly one change selected by key.
		/// </summary>
		private void action(string key)
		{
			// defaults() assigns Checked, SelectedIndex and Text on controls, which raises their
			// change events; this guard stops those events from writing the refreshed values back
			// into the record.
			if (m_defaults_is_running)
			{
				return;
			}
			DataKey dataKey = new DataKey();
			DataItem ppNewData = null;
			Ename eBgr = new Ename();
			DtaFilePointer val = new DtaFilePointer();
			// If no assembly is being edited, val stays an unopened pointer, and the reads below
			// go to that empty pointer.
			if (Main.editObj(ref eBgr, "SCORD"))
			{
				val = DtaFilePointer.open(DtaType.kDE, DtaFilePointer.kReadWrite, eBgr);
			}
			DataItem dataItem = new DataItem();
			dataItem = Ath.scordScources();
			dataKey.set("BT");
			DataItem dataItem2 = val.get(dataKey);
			if (dataItem2 == null)
			{
				dataItem2 = new DataItem();
			}
			// ACT_BT holds the key of the selected part entry; int.MaxValue means none has been
			// stored yet.
			dataKey.set("*SCORD*", "ACT_BT");
			int retVal = int.MaxValue;
			Main.cfgGet(dataKey, ref retVal);
			string ppRetVal = "";
			if (retVal != int.MaxValue)
			{
				dataKey.set("BT", retVal, "BT", "TYPE");
				val.get(dataKey, ref ppRetVal);
			}
			// An entry without a TYPE is treated as a plain clamping length ("DX").
			if (ppRetVal.Length == 0)
			{
				ppRetVal = "DX";
			}
			// flag is true when the active entry's part carries ISLEN.
			bool flag = false;
			dataKey.set(retVal, "BT", "ISLEN");
			if (retVal != int.MaxValue && dataItem2 != null && dataItem2.get(dataKey) != null)
			{
				flag = true;
			}
			// For a drill hole without ISLEN, the length field maps to the hole's Y value; in
			// every other case it maps to the entry's DX.
			if (retVal != int.MaxValue && ppRetVal == "DRILL" && !flag)
			{
				dataKey.set("BT", retVal, "BT", "Y");
			}
			else
			{
				dataKey.set("BT", retVal, "BT", "DX");
			}
			double ppRetVal2 = double.MaxValue;
			val.get(dataKey, ref ppRetVal2);
			dataKey.set("*SCORD*", "COUNTRY");
			string ppRetVal3 = "";
			Main.cfgGet(dataKey, ref ppRetVal3);
			// If no country has been chosen for this dialog, the global country setting is used.
			if (ppRetVal3.Length == 0)
			{
				Main.cfgGet("_COUNTRY", ref ppRetVal3);
			}
			string ppRetVal4 = "";
			dataKey.set("", "LABEL");
			val.get(dataKey, ref ppRetVal4);
			Main.acadUnitGet();
			dataKey.set("*SCORD*", "VIEW");
			int view = int.MaxValue;
			Main.cfgGet(dataKey, ref view);
			// Each view button stores the chosen view as the dialog default and also writes it
			// into the VIEW of every entry that has a part, so the preview and the parts agree.
			if (key == "view1")
			{
				dataKey.set("*SCORD*", "VIEW");
				Main.cfgSet(dataKey, 1);
				object[] keyList = new object[0];
				dataItem2.getKeyList(ref keyList);
				for (int i = 0; i < keyList.Length; i++)
				{
					if (keyList[i].GetType() == typeof(int))
					{
						dataKey.set(i, "BT");
						if (dataItem2 != null && dataItem2.get(dataKey) != null)
						{
							dataKey.set("BT", i, "BT", "VIEW");
							val.set(dataKey, 1);
						}
					}
				}
				defaults();
			}
			else if (key == "view33")
			{
				dataKey.set("*SCORD*", "VIEW");
				Main.cfgSet(dataKey, 33);
				object[] keyList = new object[0];
				dataItem2.getKeyList(ref keyList);
				for (int i = 0; i < keyList.Length; i++)
				{
					if (keyList[i].GetType() == typeof(int))
					{
						dataKey.set(i, "BT", "TYPE");
						if (dataItem2 != null && dataItem2.get(dataKey) != null)
						{
							dataItem2.get(dataKey, ref ppRetVal);
							dataKey.set("BT", i, "BT", "VIEW");
							val.set(dataKey, 33);
						}
					}
				}
				defaults();
			}
			else if (key == "view0")
			{
				dataKey.set("*SCORD*", "VIEW");
				Main.cfgSet(dataKey, 0);
				object[] keyList = new object[0];
				dataItem2.getKeyList(ref keyList);
				for (int i = 0; i < keyList.Length; i++)
				{
					if (keyList[i].GetType() == typeof(int))
					{
						dataKey.set(i, "BT");
						if (dataItem2 != null && dataItem2.get(dataKey) != null)
						{
							dataKey.set("BT", i, "BT", "VIEW");
							val.set(dataKey, 0);
						}
					}
				}
				defaults();
			}
			else if (key == "view32")
			{
				dataKey.set("*SCORD*", "VIEW");
				Main.cfgSet(dataKey, 32);
				object[] keyList = new object[0];
				dataItem2.getKeyList(ref keyList);
				for (int i = 0; i < keyList.Length; i++)
				{
					if (keyList[i].GetType() == typeof(int))
					{
						dataKey.set(i, "BT", "TYPE");
						if (dataItem2 != null && dataItem2.get(dataKey) != null)
						{
							dataItem2.get(dataKey, ref ppRetVal);
							dataKey.set("BT", i, "BT", "VIEW");
							val.set(dataKey, 32);
						}
					}
				}
				defaults();
			}
			else if (key == "view2")
			{
				dataKey.set("*SCORD*", "VIEW");
				Main.cfgSet(dataKey, 2);
				object[] keyList = new object[0];
				dataItem2.getKeyList(ref keyList);
				for (int i = 0; i < keyList.Length; i++)
				{
					if (keyList[i].GetType() == typeof(int))
					{
						dataKey.set(i, "BT", "TYPE");
						if (dataItem2 != null && dataItem2.get(dataKey) != null)
						{
							dataItem2.get(dataKey, ref ppRetVal);
							dataKey.set("BT", i, "BT", "VIEW");
							val.set(dataKey, 2);
						}
					}
				}
				defaults();
			}
			else if (key == "view34")
			{
				dataKey.set("*SCORD*", "VIEW");
				Main.cfgSet(dataKey, 34);
				object[] keyList = new object[0];
				dataItem2.getKeyList(ref keyList);
				for (int i = 0; i < keyList.Length; i++)
				{
					if (keyList[i].GetType() == typeof(int))
					{
						dataKey.set(i, "BT", "TYPE");
						if (dataItem2 != null && dataItem2.get(dataKey) != null)
						{
							dataItem2.get(dataKey, ref ppRetVal);
							dataKey.set("BT", i, "BT", "VIEW");
							val.set(dataKey, 34);
						}
					}
				}
				defaults();
			}
			else if (key == "view3")
			{
				dataKey.set("*SCORD*", "VIEW");
				Main.cfgSet(dataKey, 3);
				object[] keyList = new object[0];
				dataItem2.getKeyList(ref keyList);
				for (int i = 0; i < keyList.Length; i++)
				{
					if (keyList[i].GetType() == typeof(int))
					{
						dataKey.set(i, "BT", "TYPE");
						if (dataItem2 != null && dataItem2.get(dataKey) != null)
						{
							dataItem2.get(dataKey, ref ppRetVal);
							dataKey.set("BT", i, "BT", "VIEW");
							val.set(dataKey, 3);
						}
					}
				}
				defaults();
			}
			else if (key == "clamp")
			{
				// CLAMP and HIDE are presence flags: 1 when on, and the key is removed when off.
				dataKey.set("", "CLAMP");
				if (chk_clamp.Checked)
				{
					val.set(dataKey, 1);
				}
				else
				{
					val.set(dataKey, null);
				}
				defaults();
			}
			else if (key == "hide")
			{
				dataKey.set("", "HIDE");
				if (chk_hide.Checked)
				{
					val.set(dataKey, 1);
				}
				else
				{
					val.set(dataKey, null);
				}
				defaults();
			}
			else if (key == "explode")
			{
				// The dialog closes with a result code that tells the caller which follow-up to
				// run: 4 explode, 2 pick distance, 3 pick object, 103 after a library restore.
				m_ret = 4;
				Close();
			}
			else if (key == "bt")
			{
				// List rows are inserted in key order, so the row index maps back to the entry key
				// through the sorted key list.
				object[] keyList = new object[0];
				dataItem2.getKeyList(ref keyList);
				int value = (int)keyList[lb_bt.SelectedIndex];
				dataKey.set("*SCORD*", "ACT_BT");
				Main.cfgSet(dataKey, value);
				// defaults() runs only when the selection actually changed, which avoids
				// rebuilding the list while it is still handling its own selection event.
				if (value != int.MaxValue && value != retVal)
				{
					defaults();
				}
			}
			else if (key == "add")
			{
				DataItem ppObj = new DataItem();
				int i = 0;
				int num = 0;
				object[] keyList = new object[0];
				dataItem2.getKeyList(ref keyList);
				for (int j = 0; j < keyList.Length; j++)
				{
					if (keyList[j].GetType() == typeof(int))
					{
						ppNewData = null;
						dataKey.set("BT", (int)keyList[j]);
						if (val != null && val.get(dataKey) != null)
						{
							ppNewData = val.get(dataKey);
							dataKey.set(i);
							ppObj.set(dataKey, ppNewData);
							i++;
						}
						if ((int)keyList[j] == retVal)
						{
							// Entry 0 is not duplicated. After it comes a new clamping-length
							// entry with DX 0.0.
							if (retVal == 0)
							{
								dataKey.set(i, "DX");
								ppObj.set(dataKey, 0.0);
							}
							else
							{
								dataKey.set(i);
								ppObj.set(dataKey, ppNewData);
							}
							num = i;
							i++;
						}
					}
				}
				if (val != null)
				{
					dataKey.set("BT");
					val.set(dataKey, ppObj);
					// The copy must not inherit BT0 from the entry it was cloned from.
					dataKey.set("BT", num, "BT0");
					val.set(dataKey, null);
				}
				dataKey.set("*SCORD*", "ACT_BT");
				Main.cfgSet(dataKey, num);
				defaults();
			}
			else if (key == "rem")
			{
				// Entry 0 can never be removed; the context menu disables removal for it as well.
				if (retVal != 0)
				{
					DataItem ppObj2 = new DataItem();
					int i = 0;
					int value2 = 0;
					object[] keyList = new object[0];
					dataItem2.getKeyList(ref keyList);
					for (int j = 0; j < keyList.Length; j++)
					{
						if (keyList[j].GetType() != typeof(int))
						{
							continue;
						}
						if ((int)keyList[j] != retVal)
						{
							DataItem ppNewData2 = new DataItem();
							dataKey.set("BT", (int)keyList[j]);
							if (val != null && val.get(dataKey) != null)
							{
								ppNewData2 = val.get(dataKey);
								dataKey.set(i);
								ppObj2.set(dataKey, ppNewData2);
								i++;
							}
						}
						else
						{
							value2 = j;
						}
					}
					// val2 ends up as the highest remaining key, so removing the last entry
					// selects the new last one. For example, removing 2 from 0,1,2 leaves 0,1, and
					// the selection becomes min(2,1)=1. When only entry 0 remains, val2 stays
					// int.MaxValue and defaults() falls back to the first key.
					int val2 = int.MaxValue;
					keyList = new object[0];
					ppObj2.getKeyList(ref keyList);
					for (int j = 0; j < keyList.Length - 1; j++)
					{
						if (keyList[j].GetType() == typeof(int))
						{
							val2 = Math.Max((int)keyList[j], (int)keyList[j + 1]);
						}
					}
					value2 = Math.Min(value2, val2);
					if (val != null)
					{
						dataKey.set("BT");
						val.set(dataKey, ppObj2);
					}
					dataKey.set("*SCORD*", "ACT_BT");
					Main.cfgSet(dataKey, value2);
					defaults();
				}
			}
			else if (key == "up")
			{
				// Up and down swap the active entry with its neighbour and move the selection with
				// it. If the neighbour is missing, null is written in its place. The menu allows
				// up only above key 1 and down only below the last key, so entry 0 never moves.
				int num2 = retVal - 1;
				DataItem ppNewData3 = null;
				dataKey.set("BT", num2);
				if (val != null && val.get(dataKey) != null)
				{
					ppNewData3 = new DataItem(val.get(dataKey));
				}
				dataKey.set("BT", retVal);
				if (val != null && val.get(dataKey) != null)
				{
					DataItem current = new DataItem(val.get(dataKey));
					dataKey.set("BT", num2);
					val.set(dataKey, current);
					dataKey.set("BT", retVal);
					val.set(dataKey, ppNewData3);
				}
				dataKey.set("*SCORD*", "ACT_BT");
				Main.cfgSet(dataKey, num2);
				defaults();
			}
			else if (key == "down")
			{
				int num3 = retVal + 1;
				DataItem ppNewData4 = null;
				dataKey.set("BT", num3);
				if (val != null && val.get(dataKey) != null)
				{
					ppNewData4 = new DataItem(val.get(dataKey));
				}
				dataKey.set("BT", retVal);
				if (val != null && val.get(dataKey) != null)
				{
					DataItem current = new DataItem(val.get(dataKey));
					dataKey.set("BT", num3);
					val.set(dataKey, current);
					dataKey.set("BT", retVal);
					val.set(dataKey, ppNewData4);
				}
				dataKey.set("*SCORD*", "ACT_BT");
				Main.cfgSet(dataKey, num3);
				defaults();
			}
			else if (key == "type")
			{
				string b = "";
				object[] array = new object[0];
				dataItem.getKeyList(ref array);
				int selectedIndex = cb_type.SelectedIndex;
				// cb_type rows follow the key order of the sources list, so the row index selects
				// the type key.
				if (selectedIndex != int.MaxValue)
				{
					b = array[selectedIndex].ToString();
				}
				// The current length is kept, so that switching to "DX" can carry it over as the
				// new clamping length. Without a stored length, 0.0 is used.
				double retVal4 = double.MaxValue;
				if (ppRetVal == "DRILL")
				{
					dataKey.set(retVal, "BT", "Y");
					dataItem2.get(dataKey, ref retVal4);
				}
				else if (ppRetVal == "DX")
				{
					dataKey.set(retVal, "DX");
					dataItem2.get(dataKey, ref retVal4);
				}
				if (b != ppRetVal)
				{
					if (b == "DX")
					{
						dataKey.set(retVal);
						dataItem2.set(dataKey, null);
						dataKey.set(retVal, "DX");
						if (retVal4 != double.MaxValue)
						{
							dataItem2.set(dataKey, retVal4);
						}
						else
						{
							dataItem2.set(dataKey, 0.0);
						}
						dataKey.set("BT");
						if (val != null && val.get(dataKey) != null)
						{
							val.set(dataKey, dataItem2);
						}
						defaults();
					}
					else if (b == "DIN")
					{
						string[] ppList = new string[1]
						{
							"BAR"
						};
						// The norm dialog is limited by the "BAR" filter while choosing a standard
						// part. The filter is cleared again afterwards, whatever the outcome.
						dataKey.set("*NORM_PARM*", "FILTER");
						Main.cfgSet(dataKey, ppList);
						if (MfcDlg.Din() == 1)
						{
							ppNewData = Main.normGen();
							if (ppNewData != null)
							{
								// A new standard part placed in view 2 is stored with view 0;
								// every other view is kept as it is.
								if (view == 2)
								{
									ppNewData.set("VIEW", 0);
								}
								else
								{
									ppNewData.set("VIEW", view);
								}
							}
							dataKey.set("BT", retVal);
							if (val != null)
							{
								val.set(dataKey, null);
							}
							dataKey.set("BT", retVal, "BT");
							val.set(dataKey, ppNewData);
						}
						dataKey.set("*NORM_PARM*", "FILTER");
						Main.cfgSet(dataKey, null);
						defaults();
					}
					else if (b == "DRILL")
					{
						string ppRetVal5 = "";
						// The drill dialog is seeded with the nominal size of entry 0, so the hole
						// matches the main part. It also gets the existing length as Y when that
						// length is non-zero.
						dataKey.set("BT", 0, "BT", "ND");
						val.get(dataKey, ref ppRetVal5);
						if (ppRetVal5.Length > 0)
						{
							DataItem val3 = Main.drillNdSearch(ppRetVal5);
							Main.cfgSet("*HZ_DRILL*", val3);
						}
						if (retVal4 != double.MaxValue && retVal4 != 0.0)
						{
							dataKey.set("*HZ_DRILL*", "Y");
							Main.cfgSet(dataKey, retVal4);
						}
						Main.drillInit();
						DrillDlg drillDlg = new DrillDlg();
						drillDlg.ShowDialog(this);
						if (drillDlg.m_ret == 1)
						{
							ppNewData = Main.drillGen(Main.cfgGet("*HZ_DRILL*"));
							if (ppNewData != null)
							{
								ppNewData.set("VIEW", view);
							}
							dataKey.set("BT", retVal);
							if (val != null)
							{
								val.set(dataKey, null);
							}
							dataKey.set("BT", retVal, "BT");
							val.set(dataKey, ppNewData);
						}
						defaults();
					}
				}
			}
			else if (key == "edit")
			{
				dataKey.set("BT", retVal, "BT");
				DataItem dataItem3 = val.get(dataKey);
				if (dataItem3 == null)
				{
					dataItem3 = new DataItem();
				}
				string ppRetVal6 = "";
				dataKey.set("BT", retVal, "BT", "TYPE");
				val.get(dataKey, ref ppRetVal6);
				// ORIG marks the data passed into the editor, and it is removed again from the
				// result before that result is stored.
				dataItem3.set("ORIG", 1);
				DataItem dataItem4 = null;
				if (ppRetVal6 == "DIN")
				{
					FCN_LST.normVorgabe(dataItem3);
					string[] result4 = new string[0];
					dataKey.set("BT", retVal, "BT", "STACK");
					val.get(dataKey, ref result4);
					// For as long as the norm dialog is open, cpl_norm_locked clears flag 4 on the
					// release of the stack. When the norm dialog is left, the same flag is set back
					// on the same stack.
					string[] array3 = cpl_norm_locked(result4);
					string[] ppList2 = new string[1];
					// The filter offered is the opposite of the kind stored first in the part's
					// stack, "PIECE" or "BAR".
					if (result4 != null && result4.Length > 0 && result4[0] == "PIECE")
					{
						ppList2[0] = "BAR";
					}
					else
					{
						ppList2[0] = "PIECE";
					}
					dataKey.set("*NORM_PARM*", "FILTER");
					Main.cfgSet(dataKey, ppList2);
					if (MfcDlg.Din() == 1)
					{
						ppNewData = Main.normGen();
						if (ppNewData != null)
						{
							ppNewData.set("ORIG", null);
						}
						dataKey.set("*NORM_PARM*", "FILTER");
						Main.cfgSet(dataKey, null);
						dataItem4 = new DataItem(ppNewData);
					}
					else
					{
						dataKey.set("*NORM_PARM*", "FILTER");
						Main.cfgSet(dataKey, null);
					}
					if (array3.Length > 0)
					{
						string text = "";
						DataItem dataItem5 = Main.normGet(CplArray.Append(array3, new string[2] { "", "RELEASE" }));
						dataItem5.get(null, ref text);
						text = Main.dXlogior("4", text);
						Main.normSet(CplArray.Append(array3, new string[2] { "", "RELEASE" }), text);
					}
				}
				else if (ppRetVal6 == "DRILL")
				{
					DataItem dataItem6 = Main.cfgGet("*HZ_DRILL*");
					if (dataItem6 != null)
					{
						dataItem6.mergeFrom(dataItem3, true);
						Main.cfgSet("*HZ_DRILL*", dataItem6);
					}
					else
					{
						Main.cfgSet("*HZ_DRILL*", dataItem3);
					}
					Main.drillInit();
					new AthDlgEnv();
					DrillDlg drillDlg2 = new DrillDlg();
					drillDlg2.ShowDialog();
					if (drillDlg2.m_ret == 1)
					{
						ppNewData = null;
						ppNewData = Main.drillGen(Main.cfgGet("*HZ_DRILL*"));
						if (ppNewData != null)
						{
							ppNewData.set("ORIG", null);
						}
						dataItem4 = ppNewData;
					}
				}
				if (dataItem4 != null)
				{
					if (val != null)
					{
						dataKey.set("BT", retVal, "BT");
						val.set(dataKey, dataItem4);
					}
					string[] ppList3 = new string[0];
					// For parts that normScordp accepts, the article number and label are taken
					// from the new part and written to the assembly.
					if (Main.normScordp(dataItem4, ref ppList3))
					{
						string ppRetVal7 = "";
						if (dataItem4.get("ORDER", ref ppRetVal7))
						{
							dataKey.set("", "ORDER");
							val.set(dataKey, ppRetVal7);
						}
						string text2 = ppRetVal7 + " " + Main.objLabel(dataItem4, "-1");
						text2 = text2.Trim();
						Main.bezSet(ref text2, text2);
						if (text2.Length > 0)
						{
							dataKey.set("", "LABEL");
							val.set(dataKey, text2);
						}
					}
					// When entry 0 is edited, every entry whose STACK appears in the returned
					// stacks gets its AXIS set to the new part's VIEW.
					if (retVal == 0 && ppList3 != null && ppList3.Length > 0)
					{
						string[][] ppList4 = new string[0][];
						Main.normScordStacks(dataItem4, ref ppList4);
						int retVal5 = int.MaxValue;
						dataKey.set("*SCORD*", "VIEW");
						if (dataItem4 != null)
						{
							dataItem4.get("VIEW", ref retVal5);
						}
						DataItem dataItem7 = val.get("BT");
						object[] array4 = new object[0];
						if (dataItem7 != null)
						{
							dataItem7.getKeyList(ref array4);
						}
						for (int i = 0; i < array4.Length; i++)
						{
							if (array4[i].GetType() == typeof(int))
							{
								string[] result5 = new string[0];
								dataKey.set("BT", i, "BT", "STACK");
								val.get(dataKey, ref result5);
								if (ppList4.Length > 0 && Array.Exists(ppList4, s => s != null && result5 != null && s.SequenceEqual(result5)) && retVal5 != int.MaxValue)
								{
									dataKey.set("BT", array4[i], "BT", "AXIS");
									val.set(dataKey, retVal5);
								}
							}
						}
					}
					defaults();
				}
			}
			else if (key == "reset1")
			{
				if (val != null)
				{
					DataItem ppObj3 = val.get(null);
					if (FCN_LST.scordReset(ref ppObj3))
					{
						val.set(null, ppObj3);
					}
				}
				defaults();
			}
			else if (key == "xrot")
			{
				dataKey.set("BT", retVal, "XROT");
				if (chk_xrot.Checked)
				{
					val.set(dataKey, 1);
				}
				else
				{
					val.set(dataKey, null);
				}
				defaults();
			}
			else if (key == "xmir")
			{
				dataKey.set("BT", retVal, "XMIR");
				if (chk_xmir.Checked)
				{
					val.set(dataKey, 1);
				}
				else
				{
					val.set(dataKey, null);
				}
				defaults();
			}
			else if (key == "islen")
			{
				// chk_islen works in reverse: when it is checked, ISLEN is absent. Unchecking it
				// stores ISLEN=1, and the length field then edits DX instead of the hole's Y.
				dataKey.set("BT", retVal, "BT", "ISLEN");
				if (!chk_islen.Checked)
				{
					val.set(dataKey, 1);
				}
				else
				{
					val.set(dataKey, null);
				}
				defaults();
			}
			else if (key == "dx")
			{
				// The value is written only if the field holds a different number, with the same
				// DX or Y mapping used when reading it.
				double val4 = ppRetVal2;
				tb_dx.getVal(ref val4);
				if (val4 != ppRetVal2)
				{
					if (ppRetVal == "DRILL")
					{
						dataKey.set("BT", retVal, "BT", "Y");
						val.set(dataKey, val4);
					}
					else
					{
						dataKey.set("BT", retVal, "DX");
						val.set(dataKey, val4);
					}
					defaults();
				}
			}
			else if (key == "dist")
			{
				m_ret = 2;
				Close();
			}
			else if (key == "restore")
			{
				// The handle (E) and matrix (MTX) of entry 0 are saved before the library restore
				// and put back afterwards, so the restored data stays tied to the placed object.
				Ename ppRetVal8 = new Ename();
				dataKey.set("BT", 0, "E");
				bool flag2 = val.get(dataKey, ref ppRetVal8);
				Matrix3d ppRetVal9 = new Matrix3d();
				dataKey.set("BT", 0, "MTX");
				bool flag3 = val.get(dataKey, ref ppRetVal9);
				int num4 = 0;
				num4 = SolriNia.LspDlg.ObjRestore("SCORD", 1, base.Handle.ToInt64());
				// A restore result of 2 closes the dialog with code 103 instead of refreshing.
				if (num4 == 2)
				{
					m_ret = 103;
					Close();
				}
				else
				{
					if (flag2)
					{
						dataKey.set("BT", 0, "E");
						val.set(dataKey, ppRetVal8);
					}
					if (flag3)
					{
						dataKey.set("BT", 0, "MTX");
						val.set(dataKey, ppRetVal9);
					}
					defaults();
				}
			}
			else if (key == "save")
			{
				bool flag4 = false;
				flag4 = SolriNia.LspDlg.ObjSave("SCORD", base.Handle.ToInt64());
				if (flag4)
				{
					defaults();
				}
			}
			else if (key == "object")
			{
				m_ret = 3;
				Close();
			}
			else if (key == "reset")
			{
				// Reset replaces the whole record with just TYPE "SCORD" and lets scordInit
				// rebuild the defaults.
				DataItem dataItem8 = new DataItem();
				dataKey.set("", "TYPE");
				dataItem8.set(dataKey, "SCORD");
				val.set(null, dataItem8);
				Main.scordInit(val);
				defaults();
			}
			else if (key == "country")
			{
				string text3 = cb_country.getCountryCode(cb_country.SelectedIndex);
				dataKey.set("*SCORD*", "COUNTRY");
				Main.cfgSet(dataKey, text3);
				// The label text is shown again in the newly selected country.
				if (text3 != ppRetVal3)
				{
					tb_label.Text = Main.bezGet(ppRetVal4, text3);
				}
				defaults();
			}
			else if (key == "label_edit")
			{
				string text4 = btn_label_edit.Clicked(ppRetVal4, ppRetVal3);
				if (text4.Length > 0)
				{
					dataKey.set("", "LABEL");
					val.set(dataKey, text4);
					tb_label.Text = Main.bezGet(text4, ppRetVal3);
					obj_label.Text = Main.objLabelHeader(val.get(""));
				}
			}
			else if (key == "label")
			{
				tb_label.Validate(ref ppRetVal4, ppRetVal3);
				dataKey.set("", "LABEL");
				val.set(dataKey, ppRetVal4);
				obj_label.Text = Main.objLabelHeader(val.get(""));
			}
			else if (key == "order")
			{
				string text5 = Ath.objOrderMenu(val.get(""));
				dataKey.set("", "ORDER");
				val.set(dataKey, text5);
				lbl_order.Text = text5;
				obj_label.Text = Main.objLabelHeader(val.get(""));
			}
			else if (key == "txtgen" && Main.editObj(ref eBgr, "SCORD"))
			{
				using (DtaFilePointer dtaFilePointer = DtaFilePointer.open(DtaType.kDE, DtaFilePointer.kReadWrite, eBgr, ""))
				{
					if (btn_txtgen.openDlg("SCORD", dtaFilePointer))
					{
						defaults();
					}
				}
			}
			// val is closed on every path through this method, including when the dialog has been
			// closed above.
			DtaFilePointer.close(ref val);
		}

		/// <summary>
		/// Rebuilds all controls from the record and config, and writes normalised values back: the
		/// country, a valid ACT_BT, a valid VIEW and the sorted BT list. Change events are
		/// suppressed for the whole run.
		/// </summary>
		private void defaults()
		{
			m_defaults_is_running = true;
			DataKey dataKey = new DataKey();
			string ppRetVal = "";
			dataKey.set("*SCORD*", "COUNTRY");
			Main.cfgGet(dataKey, ref ppRetVal);
			if (ppRetVal.Length == 0)
			{
				Main.cfgGet("_COUNTRY", ref ppRetVal);
			}
			Ename eBgr = new Ename();
			DtaFilePointer val = new DtaFilePointer();
			if (Main.editObj(ref eBgr, "SCORD"))
			{
				val = DtaFilePointer.open(DtaType.kDE, DtaFilePointer.kReadWrite, eBgr);
			}
			string ppRetVal2 = "";
			dataKey.set("*SCORD*", "MODE");
			Main.cfgGet(dataKey, ref ppRetVal2);
			// flag is set when entry 0 has a handle E, flag2 when it has BT0, and flag3 when it
			// has a part. Without a part, the preview, view buttons and admin fields are disabled.
			bool flag = val != null && val.get(new object[3] { "BT", 0, "E" }) != null;
			bool flag2 = val != null && val.get(new object[3] { "BT", 0, "BT0" }) != null;
			bool flag3 = val != null && val.get(new object[3] { "BT", 0, "BT" }) != null;
			DataItem dataItem = Ath.scordScources();
			if (dataItem == null)
			{
				dataItem = new DataItem();
			}
			DataItem dataItem2 = new DataItem();
			if (val.get("BT") != null)
			{
				dataItem2 = val.get("BT");
			}
			else
			{
				dataKey.set(0, "DX");
				dataItem2.set(dataKey, 0.0);
			}
			dataItem2.sort(true);
			int retVal = int.MaxValue;
			dataKey.set("*SCORD*", "ACT_BT");
			Main.cfgGet(dataKey, ref retVal);
			dataKey.set(retVal);
			// A missing or stale ACT_BT falls back to the first key after sorting.
			if (retVal == int.MaxValue || dataItem2.get(dataKey) == null)
			{
				object[] keyList = new object[0];
				dataItem2.getKeyList(ref keyList);
				if (keyList.Length > 0)
				{
					retVal = (int)keyList[0];
				}
			}
			dataKey.set(0, "BT");
			DataItem ppObj = dataItem2.get(dataKey);
			string ppRetVal3 = "";
			if (ppObj != null)
			{
				// The nominal size of entry 0's part is the reference for all other entries.
				ppRetVal3 = Main.normNdNdx(ppObj);
			}
			string ppRetVal4 = "";
			dataKey.set(retVal, "BT", "TYPE");
			dataItem2.get(dataKey, ref ppRetVal4);
			if (ppRetVal4.Length == 0)
			{
				ppRetVal4 = "DX";
			}
			bool flag4 = false;
			dataKey.set(retVal, "BT", "ISLEN");
			if (retVal != int.MaxValue && dataItem2 != null && dataItem2.get(dataKey) != null)
			{
				flag4 = true;
			}
			string ppRetVal5 = "";
			dataKey.set("", "LABEL");
			val.get(dataKey, ref ppRetVal5);
			string ppRetVal6 = "";
			string text = Main.objKey(val.get(""), 3);
			string text2 = Main.objKey(val.get(""), 4);
			// When both object keys match, the article number stored in the record is shown;
			// otherwise it is looked up by key.
			if (text == text2)
			{
				dataKey.set("", "ORDER");
				val.get(dataKey, ref ppRetVal6);
			}
			else
			{
				Ath.objOrderGet(text2, ref ppRetVal6);
			}
			lUnit lUnit = lUnit.kMillimeter;
			lUnit = Main.acadUnitGet();
			double val2 = 1.0;
			// val2 converts millimetres into drawing units. For example, in inches 1.0 becomes
			// about 0.03937, so a DX of 25.4 is shown as 1.
			Main.acad_unit_cv(ref val2, lUnit.kMillimeter, lUnit);
			int view = int.MaxValue;
			if (ppObj != null)
			{
				ppObj.get("VIEW", ref view);
			}
			Ename ppRetVal7 = new Ename();
			dataKey.set("*SCORD*", "ORIG");
			bool flag5 = Main.cfgGet(dataKey, ref ppRetVal7);
			object[] array = new object[0];
			dataItem2.getKeyList(ref array);
			object[] array2 = new object[0];
			// Entries 1 onwards take their view from entry 0, or from the first of them that has a
			// VIEW when entry 0 has none. Their ND is moved to the nominal size of entry 0
			// whenever normNdSearch finds a match.
			if (array.Length > 1)
			{
				array2 = new object[array.Length - 1];
				if (array.Length > 0)
				{
					for (int i = 1; i < array.Length; i++)
					{
						array2[i - 1] = array[i];
					}
				}
				object[] array3 = array2;
				foreach (int num in array3)
				{
					int ppRetVal8 = int.MaxValue;
					dataKey.set(num, "BT", "VIEW");
					dataItem2.get(dataKey, ref ppRetVal8);
					if (ppRetVal8 != int.MaxValue && view == int.MaxValue)
					{
						view = ppRetVal8;
					}
					dataKey.set(num, "BT");
					DataItem dataItem5 = dataItem2.get(dataKey);
					if (dataItem5 != null)
					{
						string ppRetVal9 = "";
						dataItem5.get("ND", ref ppRetVal9);
						string ppRetVal10 = "";
						if (ppRetVal9 != ppRetVal3 && Main.normNdSearch(ref ppRetVal10, dataItem5, ppRetVal3))
						{
							dataKey.set(num, "BT", "ND");
							dataItem2.set(dataKey, ppRetVal10);
						}
					}
				}
			}
			// With no stored view at all, view 0 is used.
			if (view == int.MaxValue)
			{
				view = 0;
			}
			dataKey.set("*SCORD*", "COUNTRY");
			Main.cfgSet(dataKey, ppRetVal);
			dataKey.set("*SCORD*", "ACT_BT");
			Main.cfgSet(dataKey, retVal);
			dataKey.set("*SCORD*", "VIEW");
			Main.cfgSet(dataKey, view);
			val.set("BT", dataItem2);
			obj_label.Text = Main.objLabelHeader(val.get(""));
			if (flag3)
			{
				athFavoritCtrl1.SaveBtn.Enabled = true;
				pb_img.Enabled = true;
				DtaFilePointer dtaFilePointer = DtaFilePointer.open(DtaType.kOS, DtaFilePointer.kReadWrite);
				DtaFilePointer dtaFilePointer2 = DtaFilePointer.open(DtaType.kOS, DtaFilePointer.kReadWrite);
				dtaFilePointer.set(null, val.get(null));
				dtaFilePointer2.set("COORD", 1);
				// The preview draws a copy of the record. ACT, when present, marks the selected
				// entry in the drawing.
				dtaFilePointer2.set("VIEW", view);
				int ret = int.MaxValue;
				dataKey.set("*SCORD*", "ACT_BT");
				if (Main.cfgGet(dataKey, ref ret))
				{
					dtaFilePointer2.set("ACT", ret);
				}
				pb_img.gdx().clear();
				pb_img.gdx().AddDisplayList(Main.gdx_image_scord(dtaFilePointer, dtaFilePointer2));
				pb_img.zoomExtents();
				DtaFilePointer.close(ref dtaFilePointer);
				DtaFilePointer.close(ref dtaFilePointer2);
			}
			else
			{
				athFavoritCtrl1.SaveBtn.Enabled = false;
				pb_img.Enabled = false;
			}
			int[] array4 = new int[7]
			{
				0,
				1,
				2,
				3,
				32,
				33,
				34
			};
			// Only the seven view codes of the buttons are accepted; any other code is replaced by
			// 0 and saved.
			if (Array.IndexOf(array4, view) == -1)
			{
				view = array4[0];
				dataKey.set("*SCORD*", "VIEW");
				Main.cfgSet(dataKey, view);
			}
			RadioButton[] array5 = new RadioButton[7]
			{
				btn_view1,
				btn_view33,
				btn_view0,
				btn_view32,
				btn_view2,
				btn_view34,
				btn_view3
			};
			RadioButton[] array6 = array5;
			foreach (RadioButton radioButton in array6)
			{
				radioButton.Checked = false;
			}
			if (flag3)
			{
				RadioButton[] array7 = array5;
				foreach (RadioButton radioButton2 in array7)
				{
					radioButton2.Enabled = true;
				}
				if (view == 0)
				{
					btn_view0.Checked = true;
				}
				else if (view == 1)
				{
					btn_view1.Checked = true;
				}
				else if (view == 2)
				{
					btn_view2.Checked = true;
				}
				else if (view == 3)
				{
					btn_view3.Checked = true;
				}
				else if (view == 32)
				{
					btn_view32.Checked = true;
				}
				else if (view == 33)
				{
					btn_view33.Checked = true;
				}
				else if (view == 34)
				{
					btn_view34.Checked = true;
				}
			}
			else
			{
				RadioButton[] array8 = array5;
				foreach (RadioButton radioButton3 in array8)
				{
					radioButton3.Enabled = false;
				}
			}
			chk_hide.Checked = val != null && val.get(new object[2] { "", "HIDE" }) != null;
			chk_hide.Enabled = flag3;
			chk_clamp.Checked = val != null && val.get(new object[2] { "", "CLAMP" }) != null;
			// chk_clamp only ever shows the state and can never be switched here.
			chk_clamp.Enabled = false;
			string ppRetVal11 = Ath.infoText("SCORD");
			infoTxt.Text = ppRetVal11;
			infoTxt.Visible = ppRetVal11.Length > 0;
			btn_explode.Enabled = flag || flag2;
			string ppRetVal12 = "";
			if (val != null)
			{
				dataKey.set("BT", 0, "BT", "TYPE");
				val.get(dataKey, ref ppRetVal12);
			}
			bool flag6 = ppRetVal12 == "DIN";
			// OK needs a standard ("DIN") part in entry 0. When an original object is recorded,
			// its view must also be in the same 2D or 3D class as the chosen view, where only view
			// 3 counts as 3D.
			btn_OK.Enabled = flag6;
			if (flag5)
			{
				int ret2 = -1;
				DtaFilePointer val3 = new DtaFilePointer();
				if (!Ename.isNullOrEmpty(ppRetVal7))
				{
					val3 = DtaFilePointer.open(DtaType.kDwgObject, DtaFilePointer.kReadWrite, ppRetVal7);
					val3.lobjGet("VIEW", ref ret2);
					DtaFilePointer.close(ref val3);
				}
				string ppRetVal13 = "2D";
				if (ret2 == 3)
				{
					ppRetVal13 = "3D";
				}
				string ppRetVal14 = "2D";
				if (view == 3)
				{
					ppRetVal14 = "3D";
				}
				btn_OK.Enabled = flag6 && ppRetVal13 == ppRetVal14;
			}
			// The parts tab is filled when MODE is "BGR" or not set; the admin tab only when MODE
			// is "ADMIN".
			if (ppRetVal2 == "BGR" || ppRetVal2 == "")
			{
				double num2 = double.MaxValue;
				array = new object[0];
				dataItem2.getKeyList(ref array);
				lb_bt.Items.Clear();
				for (int j = 0; j < array.Length; j++)
				{
					bool flag7 = false;
					bool flag8 = false;
					dataKey.set((int)array[j], "BT");
					DataItem dataItem6 = dataItem2.get(dataKey);
					if (dataItem6 != null)
					{
						flag7 = true;
					}
					if (dataItem6 == null)
					{
						dataItem6 = new DataItem();
					}
					num2 = double.MaxValue;
					dataKey.set(j, "DX");
					dataItem2.get(dataKey, ref num2);
					if (num2 != double.MaxValue)
					{
						flag8 = true;
					}
					if (flag7)
					{
						int num3 = 0;
						string ppRetVal15 = "";
						dataItem6.get("TYPE", ref ppRetVal15);
						// The list text for drill holes uses bits 4112 and for other parts 4096,
						// each combined with the part's own text bits.
						if (ppRetVal15 == "DRILL")
						{
							num3 = 4112 | Main.objTxtBit(dataItem6);
						}
						else
						{
							num3 = 4096 | Main.objTxtBit(dataItem6);
						}
						DataItem dataItem7 = new DataItem(dataItem6);
						dataItem7.set("TXTGEN", num3);
						string[] ppRetVal16 = new string[0];
						string[] array9 = new string[0];
						if (Main.objTxtGen(ref ppRetVal16, dataItem7, lFormat.kDecimal, false, ppRetVal))
						{
							array9 = Main.ldrTxtNrm(ppRetVal16);
						}
						if (array9 != null && array9.Length > 0)
						{
							lb_bt.Items.Insert(j, array9[0]);
						}
					}
					else if (flag8)
					{
						string text4 = Main.msgGet("ATH_OBJ013", "Einspannung");
						double val4 = num2 * val2;
						string val5 = val4.ToString();
						lFormat lFormat = (lFormat)getFormat();
						int num5 = Main.precision(2, lUnit.kNoUnits, lFormat);
						// Fractional and architectural formats have a precision of at most 8, i.e.
						// 1/256. A non-zero length below that would round to zero, so the format
						// is switched instead. For example, 0.003 is less than 0.0039.
						switch (lFormat)
						{
						case lFormat.kArchitectural:
							num5 = Math.Min(8, num5);
							if (Math.Abs(val4) > 0.0 && Math.Abs(val4) < 1.0 / (double)(1 << num5))
							{
								lFormat = lFormat.kEngineering;
							}
							break;
						case lFormat.kFractional:
							num5 = Math.Min(8, num5);
							if (Math.Abs(val4) > 0.0 && Math.Abs(val4) < 1.0 / (double)(1 << num5))
							{
								lFormat = lFormat.kDecimal;
							}
							break;
						}
						Main.cplRtoS(ref val5, val4, lFormat, num5);
						text4 = text4 + " " + val5;
						lb_bt.Items.Insert(j, text4);
					}
				}
				int retVal2 = int.MaxValue;
				if (dataItem2 != null)
				{
					array = new object[0];
					dataItem2.getKeyList(ref array);
					for (int k = 0; k < array.Length; k++)
					{
						if (array[k].GetType() == typeof(int) && (int)array[k] == retVal)
						{
							retVal2 = k;
						}
					}
					if (retVal2 != int.MaxValue)
					{
						lb_bt.SelectedIndex = retVal2;
					}
				}
				cb_type.Items.Clear();
				array = new object[0];
				dataItem.getKeyList(ref array);
				int num6 = int.MaxValue;
				for (int k = 0; k < array.Length; k++)
				{
					string value = "";
					dataItem.get(array[k], ref value);
					if (value.Length > 0)
					{
						cb_type.Items.Insert(k, value);
					}
					if (array[k].GetType() == typeof(string) && (string)array[k] == ppRetVal4)
					{
						num6 = k;
					}
				}
				if (num6 != int.MaxValue)
				{
					cb_type.SelectedIndex = num6;
				}
				if (ppRetVal3.Length > 0)
				{
					lbl_ndx.Text = ppRetVal3;
				}
				else
				{
					lbl_ndx.Text = "";
				}
				num2 = double.MaxValue;
				dataKey.set(retVal, "DX");
				dataItem2.get(dataKey, ref num2);
				// An entry that has a DX is edited by length; an entry without one is edited
				// through the part dialog.
				if (num2 != double.MaxValue)
				{
					tb_dx.setVal(num2);
					tb_dx.Enabled = true;
					btn_edit.Enabled = false;
					btn_dist.Enabled = !isSubDlg();
				}
				else
				{
					tb_dx.Text = "";
					tb_dx.Enabled = false;
					btn_edit.Enabled = true;
					btn_dist.Enabled = false;
				}
				// A drill hole without ISLEN edits its Y in the length field and shows chk_islen
				// as checked.
				if (retVal != int.MaxValue && ppRetVal4 == "DRILL")
				{
					chk_islen.Visible = true;
					if (flag4)
					{
						chk_islen.Checked = false;
					}
					else
					{
						chk_islen.Checked = true;
					}
					if (!flag4)
					{
						double ppRetVal17 = double.MaxValue;
						dataKey.set(retVal, "BT", "Y");
						if (dataItem2.get(dataKey, ref ppRetVal17))
						{
							tb_dx.setVal(ppRetVal17);
						}
						tb_dx.Enabled = true;
						btn_dist.Enabled = true;
					}
				}
				else
				{
					chk_islen.Visible = false;
					chk_islen.Checked = false;
				}
				string[] ppList = new string[0];
				dataKey.set(0, "BT");
				Main.normScordp(dataItem2.get(dataKey), ref ppList);
				// "Norm <" is offered only when entry 0 is a part that normScordp accepts.
				btn_reset1.Visible = ppList != null && ppList.Length > 0;
				dataKey.set(retVal, "DX");
				bool flag9 = dataItem2 != null && dataItem2.get(dataKey) != null;
				string text5 = "";
				dataKey.set(retVal, "BT", "TYPE");
				dataItem2.get(dataKey, ref text5);
				bool flag10 = text5 == "DRILL";
				// Mirroring is hidden for entry 0, for clamping lengths and for drill holes;
				// rotating is hidden only for entry 0 and clamping lengths.
				if (retVal == 0 || flag9 || flag10)
				{
					chk_xmir.Visible = false;
				}
				else
				{
					chk_xmir.Visible = true;
				}
				if (retVal == 0 || flag9)
				{
					chk_xrot.Visible = false;
				}
				else
				{
					chk_xrot.Visible = true;
				}
				dataKey.set(retVal, "XMIR");
				chk_xmir.Checked = dataItem2 != null && dataItem2.get(dataKey) != null;
				dataKey.set(retVal, "XROT");
				chk_xrot.Checked = dataItem2 != null && dataItem2.get(dataKey) != null;
			}
			if (ppRetVal2 == "ADMIN")
			{
				// An assembly already linked to an object (E or BT0) cannot pick another one.
				if (flag || flag2)
				{
					btn_object.Enabled = false;
				}
				else
				{
					btn_object.Enabled = !isSubDlg();
				}
				if (flag3)
				{
					lbl_name.setTxt(val);
					lbl_prodsys.setTxt(val);
					cb_country.Enabled = true;
					cb_country.selectCountry(ppRetVal);
					btn_label_edit.Enabled = true;
					tb_label.Enabled = true;
					tb_label.Text = Main.bezGet(ppRetVal5, ppRetVal);
					btn_order.Enabled = true;
					lbl_order.Text = ppRetVal6;
					btn_save.Enabled = true;
					bool flag11 = false;
					string[] ppList2 = new string[0];
					flag11 = Main.normScordp(ppObj, ref ppList2);
					// Parts that normScordp accepts supply their own label and article number, so
					// these fields are locked.
					if (ppObj != null && flag11)
					{
						tb_label.Enabled = false;
						btn_label_edit.Enabled = false;
						btn_order.Enabled = false;
					}
				}
				else
				{
					lbl_name.Text = "";
					lbl_prodsys.Text = "";
					cb_country.Enabled = false;
					btn_label_edit.Enabled = false;
					tb_label.Enabled = false;
					btn_order.Enabled = false;
					lbl_order.Text = "";
					btn_save.Enabled = false;
				}
			}
			DtaFilePointer.close(ref val);
			m_defaults_is_running = false;
		}

		/// <summary>
		/// Enables the menu items to match the active entry. Removal is blocked for entry 0, up
		/// needs a key above 1, and down needs 0 &lt; key &lt; the last key.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			hinzuToolStripMenuItem.Text = Main.msgGet("ATH_DCL_0000_043", "Hinzu");
			entfToolStripMenuItem.Text = Main.msgGet("ATH_DCL_0000_044", "Entf");
			nachObenToolStripMenuItem.Text = Main.msgGet("ATH_DCL_BGR_064", "Nach oben");
			nachuntenToolStripMenuItem.Text = Main.msgGet("ATH_DCL_BGR_065", "Nach unten");
			DataKey dataKey = new DataKey();
			dataKey.set("*SCORD*", "ACT_BT");
			int retVal = int.MaxValue;
			Main.cfgGet(dataKey, ref retVal);
			Ename eBgr = new Ename();
			DtaFilePointer val = new DtaFilePointer();
			if (Main.editObj(ref eBgr, "SCORD"))
			{
				val = DtaFilePointer.open(DtaType.kDE, DtaFilePointer.kReadWrite, eBgr);
			}
			DataItem dataItem = null;
			dataKey.set("BT");
			dataItem = val.get(dataKey);
			DtaFilePointer.close(ref val);
			if (dataItem == null)
			{
				dataItem = new DataItem();
				dataKey.set(0, "DX");
				dataItem.set(dataKey, 0.0);
			}
			dataItem.sort(true);
			int val2 = int.MaxValue;
			object[] keyList = new object[0];
			dataItem.getKeyList(ref keyList);
			for (int i = 0; i < keyList.Length - 1; i++)
			{
				if (keyList[i].GetType() == typeof(int))
				{
					val2 = Math.Max((int)keyList[i], (int)keyList[i + 1]);
				}
			}
			if (retVal != 0)
			{
				entfToolStripMenuItem.Enabled = true;
			}
			else
			{
				entfToolStripMenuItem.Enabled = false;
			}
			if (retVal != int.MaxValue && 1 < retVal)
			{
				nachObenToolStripMenuItem.Enabled = true;
			}
			else
			{
				nachObenToolStripMenuItem.Enabled = false;
			}
			if (retVal != int.MaxValue && retVal < val2 && 0 < retVal)
			{
				nachuntenToolStripMenuItem.Enabled = true;
			}
			else
			{
				nachuntenToolStripMenuItem.Enabled = false;
			}
		}

		private void hinzuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Moving focus to the list first lets a pending edit in the length field validate and
			// be saved before the entry list changes.
			lb_bt.Focus();
			action("add");
		}

		private void entfToolStripMenuItem_Click(object sender, EventArgs e)
		{
			lb_bt.Focus();
			action("rem");
		}

		private void nachObenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			action("up");
		}

		private void nachuntenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			action("down");
		}

		/// <summary>
		/// The selected tab is stored as MODE, so the next opening starts on the same tab: 0 is
		/// "BGR" and 1 is "ADMIN".
		/// </summary>
		private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataKey dataKey = new DataKey();
			m_lastSel = TabCtrl.SelectedIndex;
			int selectedIndex = TabCtrl.SelectedIndex;
			if (selectedIndex == 0)
			{
				dataKey.set("*SCORD*", "MODE");
				Main.cfgSet(dataKey, "BGR");
			}
			else if (selectedIndex == 1)
			{
				dataKey.set("*SCORD*", "MODE");
				Main.cfgSet(dataKey, "ADMIN");
			}
			defaults();
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			// Closing always resets MODE to "BGR", so the dialog opens on the parts tab next time.
			Main.cfgSet(new object[2]
			{
				"*SCORD*",
				"MODE"
			}, "BGR");
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			Main.cfgSet(new object[2]
			{
				"*SCORD*",
				"MODE"
			}, "BGR");
		}

		private void athFavoritCtrl1_RestoreBtn_Click(object sender, EventArgs e)
		{
			defaults();
		}

		/// <summary>
		/// Walks from the full stack towards shorter prefixes. The first prefix whose RELEASE has
		/// flag 4 set gets that flag cleared and is returned. If none is found, an empty array is
		/// returned.
		/// </summary>
		private string[] cpl_norm_locked(string[] stack)
		{
			string[] result = new string[0];
			while (stack.Length > 0)
			{
				string text = "";
				DataItem dataItem = Main.normGet(CplArray.Append(stack, new string[2] { "", "RELEASE" }));
				if (dataItem != null)
				{
					dataItem.get(null, ref text);
				}
				if (text.Length > 0 && Main.dXlogand(text, "4") == "4")
				{
					string[] term = CplArray.Append(stack, new string[2] { "", "RELEASE" });
					string text2 = Main.dXlogand(text, "fffffb");
					Main.normSet(term, text2);
					result = stack;
					stack = new string[0];
				}
				if (stack.Length > 0)
				{
					stack = CplArray.RemoveAt(stack, stack.Length - 1);
				}
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolriNia.Dialoge.ScordDlg));
			this.TabCtrl = new System.Windows.Forms.TabControl();
			this.tab_bgr = new System.Windows.Forms.TabPage();
			this.gb_Eigenschaften = new System.Windows.Forms.GroupBox();
			this.btn_reset1 = new System.Windows.Forms.Button();
			this.tb_dx = new SolriNia.Controls.cplTextBox();
			this.btn_dist = new System.Windows.Forms.Button();
			this.lbl_dx = new System.Windows.Forms.Label();
			this.chk_islen = new System.Windows.Forms.CheckBox();
			this.chk_xrot = new System.Windows.Forms.CheckBox();
			this.chk_xmir = new System.Windows.Forms.CheckBox();
			this.btn_edit = new System.Windows.Forms.Button();
			this.cb_type = new System.Windows.Forms.ComboBox();
			this.lbl_type = new System.Windows.Forms.Label();
			this.gb_Teile = new System.Windows.Forms.GroupBox();
			this.lbl_nenngroesze = new System.Windows.Forms.Label();
			this.lbl_ndx = new System.Windows.Forms.Label();
			this.lb_bt = new System.Windows.Forms.ListBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.hinzuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.entfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.nachObenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nachuntenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tab_admin = new System.Windows.Forms.TabPage();
			this.gb_Eigenschaften2 = new System.Windows.Forms.GroupBox();
			this.lbl_order = new System.Windows.Forms.Label();
			this.btn_order = new System.Windows.Forms.Button();
			this.lbl_name = new SolriNia.Controls.CplNameLabel();
			this.lbl_folder = new System.Windows.Forms.Label();
			this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
			this.btn_txtgen = new SolriNia.Controls.CplTxtgenButton();
			this.tb_label = new SolriNia.Controls.CplLabelTextBox();
			this.lbl100 = new System.Windows.Forms.Label();
			this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
			this.cb_country = new SolriNia.Controls.CplCountryComboBox();
			this.lbl_Bezeichnung = new System.Windows.Forms.Label();
			this.btn_reset = new System.Windows.Forms.Button();
			this.btn_object = new System.Windows.Forms.Button();
			this.btn_save = new System.Windows.Forms.Button();
			this.btn_restore = new System.Windows.Forms.Button();
			this.chk_clamp = new System.Windows.Forms.CheckBox();
			this.chk_hide = new System.Windows.Forms.CheckBox();
			this.btn_explode = new System.Windows.Forms.Button();
			this.pb_img = new SolriNia.Controls.CplDisplayImage();
			this.btn_view32 = new System.Windows.Forms.RadioButton();
			this.btn_view2 = new System.Windows.Forms.RadioButton();
			this.btn_view34 = new System.Windows.Forms.RadioButton();
			this.btn_view3 = new System.Windows.Forms.RadioButton();
			this.btn_view33 = new System.Windows.Forms.RadioButton();
			this.btn_view0 = new System.Windows.Forms.RadioButton();
			this.btn_view1 = new System.Windows.Forms.RadioButton();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.obj_label = new SolriNia.Controls.CplScrollLabel();
			this.athFavoritCtrl1 = new SolriNia.Controls.AthFavoritCtrl();
			this.infoTxt = new SolriNia.Controls.CplErrorMsg();
			this.panel4.SuspendLayout();
			this.TabCtrl.SuspendLayout();
			this.tab_bgr.SuspendLayout();
			this.gb_Eigenschaften.SuspendLayout();
			this.gb_Teile.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.tab_admin.SuspendLayout();
			this.gb_Eigenschaften2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_img)).BeginInit();
			this.gb1.SuspendLayout();
			this.athFavoritCtrl1.SuspendLayout();
			base.SuspendLayout();
			this.panel4.Controls.Add(this.btn_explode);
			this.panel4.Location = new System.Drawing.Point(439, 469);
			this.panel4.Size = new System.Drawing.Size(340, 24);
			this.panel4.TabIndex = 0;
			this.panel4.Controls.SetChildIndex(this.btn_Help, 0);
			this.panel4.Controls.SetChildIndex(this.btn_explode, 0);
			this.panel4.Controls.SetChildIndex(this.btn_Cancel, 0);
			this.panel4.Controls.SetChildIndex(this.btn_OK, 0);
			this.btn_OK.Click += new System.EventHandler(btn_OK_Click);
			this.btn_Cancel.Location = new System.Drawing.Point(177, 1);
			this.btn_Cancel.TabIndex = 2;
			this.btn_Cancel.Click += new System.EventHandler(btn_Cancel_Click);
			this.btn_Help.Location = new System.Drawing.Point(265, 1);
			this.btn_Help.TabIndex = 3;
			this.TabCtrl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.TabCtrl.Controls.Add(this.tab_bgr);
			this.TabCtrl.Controls.Add(this.tab_admin);
			this.TabCtrl.Location = new System.Drawing.Point(437, 20);
			this.TabCtrl.Name = "TabCtrl";
			this.TabCtrl.SelectedIndex = 0;
			this.TabCtrl.Size = new System.Drawing.Size(344, 440);
			this.TabCtrl.TabIndex = 11;
			this.TabCtrl.SelectedIndexChanged += new System.EventHandler(TabCtrl_SelectedIndexChanged);
			this.tab_bgr.Controls.Add(this.gb_Eigenschaften);
			this.tab_bgr.Controls.Add(this.gb_Teile);
			this.tab_bgr.Location = new System.Drawing.Point(4, 22);
			this.tab_bgr.Name = "tab_bgr";
			this.tab_bgr.Padding = new System.Windows.Forms.Padding(3);
			this.tab_bgr.Size = new System.Drawing.Size(336, 414);
			this.tab_bgr.TabIndex = 0;
			this.tab_bgr.Tag = "tab_bgr";
			this.tab_bgr.Text = "Baugruppe";
			this.tab_bgr.UseVisualStyleBackColor = true;
			this.gb_Eigenschaften.Controls.Add(this.btn_reset1);
			this.gb_Eigenschaften.Controls.Add(this.tb_dx);
			this.gb_Eigenschaften.Controls.Add(this.btn_dist);
			this.gb_Eigenschaften.Controls.Add(this.lbl_dx);
			this.gb_Eigenschaften.Controls.Add(this.chk_islen);
			this.gb_Eigenschaften.Controls.Add(this.chk_xrot);
			this.gb_Eigenschaften.Controls.Add(this.chk_xmir);
			this.gb_Eigenschaften.Controls.Add(this.btn_edit);
			this.gb_Eigenschaften.Controls.Add(this.cb_type);
			this.gb_Eigenschaften.Controls.Add(this.lbl_type);
			this.gb_Eigenschaften.Location = new System.Drawing.Point(6, 259);
			this.gb_Eigenschaften.Name = "gb_Eigenschaften";
			this.gb_Eigenschaften.Size = new System.Drawing.Size(324, 148);
			this.gb_Eigenschaften.TabIndex = 1;
			this.gb_Eigenschaften.TabStop = false;
			this.gb_Eigenschaften.Tag = "gb_Eigenschaften";
			this.gb_Eigenschaften.Text = "Eigenschaften";
			this.btn_reset1.Location = new System.Drawing.Point(51, 55);
			this.btn_reset1.Margin = new System.Windows.Forms.Padding(1);
			this.btn_reset1.Name = "btn_reset1";
			this.btn_reset1.Size = new System.Drawing.Size(75, 23);
			this.btn_reset1.TabIndex = 3;
			this.btn_reset1.Tag = "btn_reset1";
			this.btn_reset1.Text = "Norm <";
			this.btn_reset1.UseVisualStyleBackColor = true;
			this.btn_reset1.Click += new System.EventHandler(btn_reset1_Click);
			this.tb_dx.Location = new System.Drawing.Point(162, 110);
			this.tb_dx.Name = "tb_dx";
			this.tb_dx.Size = new System.Drawing.Size(115, 20);
			this.tb_dx.TabIndex = 8;
			this.tb_dx.Validating += new System.ComponentModel.CancelEventHandler(tb_dx_Validating);
			this.btn_dist.Location = new System.Drawing.Point(283, 107);
			this.btn_dist.Name = "btn_dist";
			this.btn_dist.Size = new System.Drawing.Size(36, 23);
			this.btn_dist.TabIndex = 9;
			this.btn_dist.Text = "<";
			this.btn_dist.UseVisualStyleBackColor = true;
			this.btn_dist.Click += new System.EventHandler(btn_dist_Click);
			this.lbl_dx.AutoSize = true;
			this.lbl_dx.Location = new System.Drawing.Point(54, 113);
			this.lbl_dx.Name = "lbl_dx";
			this.lbl_dx.Size = new System.Drawing.Size(69, 13);
			this.lbl_dx.TabIndex = 7;
			this.lbl_dx.Tag = "lbl_dx";
			this.lbl_dx.Text = "Einspannung";
			this.chk_islen.AutoSize = true;
			this.chk_islen.Location = new System.Drawing.Point(161, 83);
			this.chk_islen.Name = "chk_islen";
			this.chk_islen.Size = new System.Drawing.Size(105, 17);
			this.chk_islen.TabIndex = 6;
			this.chk_islen.Tag = "chk_islen";
			this.chk_islen.Text = "Als Einspannung";
			this.chk_islen.UseVisualStyleBackColor = true;
			this.chk_islen.CheckedChanged += new System.EventHandler(chk_islen_CheckedChanged);
			this.chk_xrot.AutoSize = true;
			this.chk_xrot.Location = new System.Drawing.Point(161, 59);
			this.chk_xrot.Name = "chk_xrot";
			this.chk_xrot.Size = new System.Drawing.Size(61, 17);
			this.chk_xrot.TabIndex = 4;
			this.chk_xrot.Tag = "chk_xrot";
			this.chk_xrot.Text = "Drehen";
			this.chk_xrot.UseVisualStyleBackColor = true;
			this.chk_xrot.CheckedChanged += new System.EventHandler(chk_xrot_CheckedChanged);
			this.chk_xmir.AutoSize = true;
			this.chk_xmir.Location = new System.Drawing.Point(228, 59);
			this.chk_xmir.Name = "chk_xmir";
			this.chk_xmir.Size = new System.Drawing.Size(67, 17);
			this.chk_xmir.TabIndex = 5;
			this.chk_xmir.Tag = "chk_xmir";
			this.chk_xmir.Text = "Spiegeln";
			this.chk_xmir.UseVisualStyleBackColor = true;
			this.chk_xmir.CheckedChanged += new System.EventHandler(chk_xmir_CheckedChanged);
			this.btn_edit.Location = new System.Drawing.Point(282, 23);
			this.btn_edit.Name = "btn_edit";
			this.btn_edit.Size = new System.Drawing.Size(36, 23);
			this.btn_edit.TabIndex = 2;
			this.btn_edit.Text = "...";
			this.btn_edit.UseVisualStyleBackColor = true;
			this.btn_edit.Click += new System.EventHandler(btn_edit_Click);
			this.cb_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_type.FormattingEnabled = true;
			this.cb_type.Location = new System.Drawing.Point(51, 24);
			this.cb_type.Name = "cb_type";
			this.cb_type.Size = new System.Drawing.Size(225, 21);
			this.cb_type.TabIndex = 1;
			this.cb_type.SelectedIndexChanged += new System.EventHandler(cb_type_SelectedIndexChanged);
			this.lbl_type.AutoSize = true;
			this.lbl_type.Location = new System.Drawing.Point(20, 28);
			this.lbl_type.Name = "lbl_type";
			this.lbl_type.Size = new System.Drawing.Size(25, 13);
			this.lbl_type.TabIndex = 0;
			this.lbl_type.Tag = "lbl_type";
			this.lbl_type.Text = "Typ";
			this.gb_Teile.Controls.Add(this.lbl_nenngroesze);
			this.gb_Teile.Controls.Add(this.lbl_ndx);
			this.gb_Teile.Controls.Add(this.lb_bt);
			this.gb_Teile.Location = new System.Drawing.Point(6, 6);
			this.gb_Teile.Name = "gb_Teile";
			this.gb_Teile.Size = new System.Drawing.Size(324, 247);
			this.gb_Teile.TabIndex = 0;
			this.gb_Teile.TabStop = false;
			this.gb_Teile.Tag = "gb_Teile";
			this.gb_Teile.Text = "Teile";
			this.lbl_nenngroesze.AutoSize = true;
			this.lbl_nenngroesze.Location = new System.Drawing.Point(10, 23);
			this.lbl_nenngroesze.Name = "lbl_nenngroesze";
			this.lbl_nenngroesze.Size = new System.Drawing.Size(35, 13);
			this.lbl_nenngroesze.TabIndex = 0;
			this.lbl_nenngroesze.Tag = "lbl_nenngroesze";
			this.lbl_nenngroesze.Text = "label2";
			this.lbl_ndx.AutoSize = true;
			this.lbl_ndx.Location = new System.Drawing.Point(210, 23);
			this.lbl_ndx.Name = "lbl_ndx";
			this.lbl_ndx.Size = new System.Drawing.Size(35, 13);
			this.lbl_ndx.TabIndex = 1;
			this.lbl_ndx.Tag = "lbl_ndx";
			this.lbl_ndx.Text = "label2";
			this.lb_bt.ContextMenuStrip = this.contextMenuStrip1;
			this.lb_bt.FormattingEnabled = true;
			this.lb_bt.Location = new System.Drawing.Point(10, 46);
			this.lb_bt.Name = "lb_bt";
			this.lb_bt.Size = new System.Drawing.Size(308, 186);
			this.lb_bt.TabIndex = 2;
			this.lb_bt.SelectedIndexChanged += new System.EventHandler(lb_bt_SelectedIndexChanged);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[5]
			{
				this.hinzuToolStripMenuItem,
				this.entfToolStripMenuItem,
				this.toolStripMenuItem1,
				this.nachObenToolStripMenuItem,
				this.nachuntenToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(137, 98);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip1_Opening);
			this.hinzuToolStripMenuItem.Name = "hinzuToolStripMenuItem";
			this.hinzuToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.hinzuToolStripMenuItem.ShowShortcutKeys = false;
			this.hinzuToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.hinzuToolStripMenuItem.Text = "Hinzu";
			this.hinzuToolStripMenuItem.Click += new System.EventHandler(hinzuToolStripMenuItem_Click);
			this.entfToolStripMenuItem.Name = "entfToolStripMenuItem";
			this.entfToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.entfToolStripMenuItem.ShowShortcutKeys = false;
			this.entfToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.entfToolStripMenuItem.Text = "Entf";
			this.entfToolStripMenuItem.Click += new System.EventHandler(entfToolStripMenuItem_Click);
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
			this.nachObenToolStripMenuItem.Name = "nachObenToolStripMenuItem";
			this.nachObenToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.nachObenToolStripMenuItem.Text = "Nach oben";
			this.nachObenToolStripMenuItem.Click += new System.EventHandler(nachObenToolStripMenuItem_Click);
			this.nachuntenToolStripMenuItem.Name = "nachuntenToolStripMenuItem";
			this.nachuntenToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.nachuntenToolStripMenuItem.Text = "Nach unten";
			this.nachuntenToolStripMenuItem.Click += new System.EventHandler(nachuntenToolStripMenuItem_Click);
			this.tab_admin.Controls.Add(this.gb_Eigenschaften2);
			this.tab_admin.Controls.Add(this.btn_reset);
			this.tab_admin.Controls.Add(this.btn_object);
			this.tab_admin.Controls.Add(this.btn_save);
			this.tab_admin.Controls.Add(this.btn_restore);
			this.tab_admin.Location = new System.Drawing.Point(4, 22);
			this.tab_admin.Name = "tab_admin";
			this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
			this.tab_admin.Size = new System.Drawing.Size(336, 414);
			this.tab_admin.TabIndex = 1;
			this.tab_admin.Tag = "tab_admin";
			this.tab_admin.Text = "Verwaltung";
			this.tab_admin.UseVisualStyleBackColor = true;
			this.gb_Eigenschaften2.Controls.Add(this.lbl_order);
			this.gb_Eigenschaften2.Controls.Add(this.btn_order);
			this.gb_Eigenschaften2.Controls.Add(this.lbl_name);
			this.gb_Eigenschaften2.Controls.Add(this.lbl_folder);
			this.gb_Eigenschaften2.Controls.Add(this.lbl_prodsys);
			this.gb_Eigenschaften2.Controls.Add(this.btn_txtgen);
			this.gb_Eigenschaften2.Controls.Add(this.tb_label);
			this.gb_Eigenschaften2.Controls.Add(this.lbl100);
			this.gb_Eigenschaften2.Controls.Add(this.btn_label_edit);
			this.gb_Eigenschaften2.Controls.Add(this.cb_country);
			this.gb_Eigenschaften2.Controls.Add(this.lbl_Bezeichnung);
			this.gb_Eigenschaften2.Location = new System.Drawing.Point(8, 12);
			this.gb_Eigenschaften2.Name = "gb_Eigenschaften2";
			this.gb_Eigenschaften2.Size = new System.Drawing.Size(320, 193);
			this.gb_Eigenschaften2.TabIndex = 9;
			this.gb_Eigenschaften2.TabStop = false;
			this.gb_Eigenschaften2.Tag = "gb_Eigenschaften2";
			this.gb_Eigenschaften2.Text = "Eigenschaften";
			this.lbl_order.AutoSize = true;
			this.lbl_order.Location = new System.Drawing.Point(138, 141);
			this.lbl_order.Name = "lbl_order";
			this.lbl_order.Size = new System.Drawing.Size(36, 13);
			this.lbl_order.TabIndex = 24;
			this.lbl_order.Tag = "";
			this.lbl_order.Text = "Artikel";
			this.btn_order.Location = new System.Drawing.Point(19, 136);
			this.btn_order.Name = "btn_order";
			this.btn_order.Size = new System.Drawing.Size(100, 23);
			this.btn_order.TabIndex = 25;
			this.btn_order.Tag = "";
			this.btn_order.Text = "Artikel...";
			this.btn_order.UseVisualStyleBackColor = true;
			this.btn_order.Click += new System.EventHandler(btn_order_Click);
			this.lbl_name.AutoSize = true;
			this.lbl_name.Location = new System.Drawing.Point(131, 24);
			this.lbl_name.Name = "lbl_name";
			this.lbl_name.Size = new System.Drawing.Size(35, 13);
			this.lbl_name.TabIndex = 10;
			this.lbl_name.Text = "Name";
			this.lbl_folder.AutoSize = true;
			this.lbl_folder.Location = new System.Drawing.Point(16, 52);
			this.lbl_folder.Name = "lbl_folder";
			this.lbl_folder.Size = new System.Drawing.Size(39, 13);
			this.lbl_folder.TabIndex = 9;
			this.lbl_folder.Text = "Ordner";
			this.lbl_prodsys.AutoSize = true;
			this.lbl_prodsys.Location = new System.Drawing.Point(131, 52);
			this.lbl_prodsys.Name = "lbl_prodsys";
			this.lbl_prodsys.Size = new System.Drawing.Size(43, 13);
			this.lbl_prodsys.TabIndex = 6;
			this.lbl_prodsys.Text = "prodsys";
			this.btn_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_txtgen.Image = SolriNia.Properties.Resources.label_settings;
			this.btn_txtgen.Location = new System.Drawing.Point(270, 141);
			this.btn_txtgen.Margin = new System.Windows.Forms.Padding(1);
			this.btn_txtgen.Name = "btn_txtgen";
			this.btn_txtgen.Size = new System.Drawing.Size(40, 40);
			this.btn_txtgen.TabIndex = 8;
			this.btn_txtgen.Tag = "btn_txtgen";
			this.btn_txtgen.UseVisualStyleBackColor = true;
			this.btn_txtgen.Click += new System.EventHandler(btn_txtgen_Click);
			this.tb_label.Location = new System.Drawing.Point(135, 110);
			this.tb_label.Name = "tb_label";
			this.tb_label.Size = new System.Drawing.Size(175, 20);
			this.tb_label.TabIndex = 3;
			this.tb_label.Leave += new System.EventHandler(tb_label_Leave);
			this.lbl100.AutoSize = true;
			this.lbl100.Location = new System.Drawing.Point(16, 24);
			this.lbl100.Name = "lbl100";
			this.lbl100.Size = new System.Drawing.Size(35, 13);
			this.lbl100.TabIndex = 0;
			this.lbl100.Text = "Name";
			this.btn_label_edit.Location = new System.Drawing.Point(274, 80);
			this.btn_label_edit.Name = "btn_label_edit";
			this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
			this.btn_label_edit.TabIndex = 2;
			this.btn_label_edit.Text = "...";
			this.btn_label_edit.UseVisualStyleBackColor = true;
			this.btn_label_edit.Click += new System.EventHandler(btn_label_edit_Click);
			this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_country.FormattingEnabled = true;
			this.cb_country.Location = new System.Drawing.Point(134, 79);
			this.cb_country.Name = "cb_country";
			this.cb_country.Size = new System.Drawing.Size(134, 21);
			this.cb_country.TabIndex = 1;
			this.cb_country.SelectedIndexChanged += new System.EventHandler(cb_country_SelectedIndexChanged);
			this.lbl_Bezeichnung.AutoSize = true;
			this.lbl_Bezeichnung.Location = new System.Drawing.Point(16, 82);
			this.lbl_Bezeichnung.Name = "lbl_Bezeichnung";
			this.lbl_Bezeichnung.Size = new System.Drawing.Size(69, 13);
			this.lbl_Bezeichnung.TabIndex = 0;
			this.lbl_Bezeichnung.Tag = "lbl_Bezeichnung";
			this.lbl_Bezeichnung.Text = "Bezeichnung";
			this.btn_reset.Location = new System.Drawing.Point(208, 340);
			this.btn_reset.Name = "btn_reset";
			this.btn_reset.Size = new System.Drawing.Size(120, 23);
			this.btn_reset.TabIndex = 8;
			this.btn_reset.Tag = "btn_reset";
			this.btn_reset.Text = "Reset";
			this.btn_reset.UseVisualStyleBackColor = true;
			this.btn_reset.Click += new System.EventHandler(btn_reset_Click);
			this.btn_object.Location = new System.Drawing.Point(208, 311);
			this.btn_object.Name = "btn_object";
			this.btn_object.Size = new System.Drawing.Size(120, 23);
			this.btn_object.TabIndex = 7;
			this.btn_object.Tag = "btn_object";
			this.btn_object.Text = "Objekt";
			this.btn_object.UseVisualStyleBackColor = true;
			this.btn_object.Click += new System.EventHandler(btn_object_Click);
			this.btn_save.Location = new System.Drawing.Point(208, 282);
			this.btn_save.Name = "btn_save";
			this.btn_save.Size = new System.Drawing.Size(120, 23);
			this.btn_save.TabIndex = 3;
			this.btn_save.Tag = "btn_save";
			this.btn_save.Text = "Speichern";
			this.btn_save.UseVisualStyleBackColor = true;
			this.btn_save.Click += new System.EventHandler(btn_save_Click);
			this.btn_restore.Location = new System.Drawing.Point(208, 253);
			this.btn_restore.Name = "btn_restore";
			this.btn_restore.Size = new System.Drawing.Size(120, 23);
			this.btn_restore.TabIndex = 2;
			this.btn_restore.Tag = "btn_restore";
			this.btn_restore.Text = "Holen";
			this.btn_restore.UseVisualStyleBackColor = true;
			this.btn_restore.Click += new System.EventHandler(btn_restore_Click);
			this.chk_clamp.AutoSize = true;
			this.chk_clamp.Location = new System.Drawing.Point(38, 51);
			this.chk_clamp.Name = "chk_clamp";
			this.chk_clamp.Size = new System.Drawing.Size(133, 17);
			this.chk_clamp.TabIndex = 1;
			this.chk_clamp.Tag = "chk_clamp";
			this.chk_clamp.Text = "Einspannung verdeckt";
			this.chk_clamp.UseVisualStyleBackColor = true;
			this.chk_clamp.CheckedChanged += new System.EventHandler(chk_clamp_CheckedChanged);
			this.chk_hide.AutoSize = true;
			this.chk_hide.Location = new System.Drawing.Point(38, 28);
			this.chk_hide.Name = "chk_hide";
			this.chk_hide.Size = new System.Drawing.Size(69, 17);
			this.chk_hide.TabIndex = 0;
			this.chk_hide.Tag = "chk_hide";
			this.chk_hide.Text = "Verdeckt";
			this.chk_hide.UseVisualStyleBackColor = true;
			this.chk_hide.CheckedChanged += new System.EventHandler(chk_hide_CheckedChanged);
			this.btn_explode.Location = new System.Drawing.Point(89, 0);
			this.btn_explode.Name = "btn_explode";
			this.btn_explode.Size = new System.Drawing.Size(75, 23);
			this.btn_explode.TabIndex = 1;
			this.btn_explode.Tag = "btn_explode";
			this.btn_explode.Text = "Auflösen";
			this.btn_explode.UseVisualStyleBackColor = true;
			this.btn_explode.Click += new System.EventHandler(btn_explode_Click);
			this.pb_img.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.pb_img.BackColor = System.Drawing.SystemColors.Control;
			this.pb_img.Cursor = System.Windows.Forms.Cursors.Default;
			this.pb_img.Location = new System.Drawing.Point(60, 41);
			this.pb_img.MinimumSize = new System.Drawing.Size(371, 305);
			this.pb_img.Name = "pb_img";
			this.pb_img.Size = new System.Drawing.Size(371, 305);
			this.pb_img.TabIndex = 51;
			this.pb_img.TabStop = false;
			this.btn_view32.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view32.BackgroundImage = SolriNia.Properties.Resources.right_b_2d;
			this.btn_view32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view32.Location = new System.Drawing.Point(10, 170);
			this.btn_view32.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view32.Name = "btn_view32";
			this.btn_view32.Size = new System.Drawing.Size(40, 40);
			this.btn_view32.TabIndex = 56;
			this.btn_view32.UseVisualStyleBackColor = true;
			this.btn_view32.Click += new System.EventHandler(btn_view32_Click);
			this.btn_view2.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view2.BackgroundImage = SolriNia.Properties.Resources.front_b_2d;
			this.btn_view2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view2.Location = new System.Drawing.Point(10, 217);
			this.btn_view2.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view2.Name = "btn_view2";
			this.btn_view2.Size = new System.Drawing.Size(40, 40);
			this.btn_view2.TabIndex = 57;
			this.btn_view2.UseVisualStyleBackColor = true;
			this.btn_view2.Click += new System.EventHandler(btn_view2_Click);
			this.btn_view34.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view34.BackgroundImage = SolriNia.Properties.Resources.back_b_2d;
			this.btn_view34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view34.Location = new System.Drawing.Point(10, 262);
			this.btn_view34.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view34.Name = "btn_view34";
			this.btn_view34.Size = new System.Drawing.Size(40, 40);
			this.btn_view34.TabIndex = 58;
			this.btn_view34.UseVisualStyleBackColor = true;
			this.btn_view34.Click += new System.EventHandler(btn_view34_Click);
			this.btn_view3.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view3.BackgroundImage = SolriNia.Properties.Resources.iso_sw_b_3d;
			this.btn_view3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view3.Location = new System.Drawing.Point(10, 306);
			this.btn_view3.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view3.Name = "btn_view3";
			this.btn_view3.Size = new System.Drawing.Size(40, 40);
			this.btn_view3.TabIndex = 59;
			this.btn_view3.UseVisualStyleBackColor = true;
			this.btn_view3.Click += new System.EventHandler(btn_view3_Click);
			this.btn_view33.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view33.BackgroundImage = SolriNia.Properties.Resources.bottom_b_2d;
			this.btn_view33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view33.Location = new System.Drawing.Point(10, 83);
			this.btn_view33.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view33.Name = "btn_view33";
			this.btn_view33.Size = new System.Drawing.Size(40, 40);
			this.btn_view33.TabIndex = 54;
			this.btn_view33.UseVisualStyleBackColor = true;
			this.btn_view33.Click += new System.EventHandler(btn_view33_Click);
			this.btn_view0.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view0.BackgroundImage = SolriNia.Properties.Resources.left_b_2d;
			this.btn_view0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view0.Location = new System.Drawing.Point(10, 127);
			this.btn_view0.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view0.Name = "btn_view0";
			this.btn_view0.Size = new System.Drawing.Size(40, 40);
			this.btn_view0.TabIndex = 55;
			this.btn_view0.UseVisualStyleBackColor = true;
			this.btn_view0.Click += new System.EventHandler(btn_view0_Click);
			this.btn_view1.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view1.BackgroundImage = SolriNia.Properties.Resources.top_b_2d;
			this.btn_view1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view1.Location = new System.Drawing.Point(10, 41);
			this.btn_view1.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view1.Name = "btn_view1";
			this.btn_view1.Size = new System.Drawing.Size(40, 40);
			this.btn_view1.TabIndex = 3;
			this.btn_view1.UseVisualStyleBackColor = true;
			this.btn_view1.Click += new System.EventHandler(btn_view1_Click);
			this.gb1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.gb1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb1.Controls.Add(this.chk_hide);
			this.gb1.Controls.Add(this.chk_clamp);
			this.gb1.Location = new System.Drawing.Point(12, 356);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(419, 93);
			this.gb1.TabIndex = 60;
			this.gb1.TabStop = false;
			this.gb1.Text = "Darstellung";
			this.obj_label.BackColor = System.Drawing.SystemColors.Control;
			this.obj_label.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.obj_label.Location = new System.Drawing.Point(138, 18);
			this.obj_label.Name = "obj_label";
			this.obj_label.ReadOnly = true;
			this.obj_label.Size = new System.Drawing.Size(293, 13);
			this.obj_label.TabIndex = 62;
			this.obj_label.Text = "obj_label";
			this.athFavoritCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.athFavoritCtrl1.Location = new System.Drawing.Point(60, 7);
			this.athFavoritCtrl1.Margin = new System.Windows.Forms.Padding(0);
			this.athFavoritCtrl1.Name = "athFavoritCtrl1";
			this.athFavoritCtrl1.ObjType = "SCORD";
			this.athFavoritCtrl1.RestoreBtn.BackgroundImage = SolriNia.Properties.Resources.favour_restore;
			this.athFavoritCtrl1.RestoreBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.athFavoritCtrl1.RestoreBtn.Location = new System.Drawing.Point(36, 0);
			this.athFavoritCtrl1.RestoreBtn.Name = "favRestoreBtn";
			this.athFavoritCtrl1.RestoreBtn.Size = new System.Drawing.Size(30, 30);
			this.athFavoritCtrl1.RestoreBtn.TabIndex = 1;
			this.athFavoritCtrl1.RestoreBtn.UseVisualStyleBackColor = true;
			this.athFavoritCtrl1.RestoreBtn.Click += new System.EventHandler(athFavoritCtrl1_RestoreBtn_Click);
			this.athFavoritCtrl1.SaveBtn.BackgroundImage = SolriNia.Properties.Resources.favour_save;
			this.athFavoritCtrl1.SaveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.athFavoritCtrl1.SaveBtn.Location = new System.Drawing.Point(0, 0);
			this.athFavoritCtrl1.SaveBtn.Name = "favSaveBtn";
			this.athFavoritCtrl1.SaveBtn.Size = new System.Drawing.Size(30, 30);
			this.athFavoritCtrl1.SaveBtn.TabIndex = 0;
			this.athFavoritCtrl1.SaveBtn.UseVisualStyleBackColor = true;
			this.athFavoritCtrl1.Size = new System.Drawing.Size(66, 31);
			this.athFavoritCtrl1.TabIndex = 61;
			this.infoTxt.AutoSize = true;
			this.infoTxt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.infoTxt.Location = new System.Drawing.Point(10, 463);
			this.infoTxt.Name = "infoTxt";
			this.infoTxt.Size = new System.Drawing.Size(35, 29);
			this.infoTxt.TabIndex = 63;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(786, 505);
			base.Controls.Add(this.infoTxt);
			base.Controls.Add(this.obj_label);
			base.Controls.Add(this.athFavoritCtrl1);
			base.Controls.Add(this.gb1);
			base.Controls.Add(this.btn_view32);
			base.Controls.Add(this.btn_view2);
			base.Controls.Add(this.btn_view34);
			base.Controls.Add(this.btn_view3);
			base.Controls.Add(this.btn_view33);
			base.Controls.Add(this.btn_view0);
			base.Controls.Add(this.btn_view1);
			base.Controls.Add(this.TabCtrl);
			base.Controls.Add(this.pb_img);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MinimumSize = new System.Drawing.Size(802, 543);
			base.Name = "ScordDlg";
			this.Text = "Verschraubung";
			base.Controls.SetChildIndex(this.pb_img, 0);
			base.Controls.SetChildIndex(this.TabCtrl, 0);
			base.Controls.SetChildIndex(this.btn_view1, 0);
			base.Controls.SetChildIndex(this.btn_view0, 0);
			base.Controls.SetChildIndex(this.btn_view33, 0);
			base.Controls.SetChildIndex(this.btn_view3, 0);
			base.Controls.SetChildIndex(this.btn_view34, 0);
			base.Controls.SetChildIndex(this.btn_view2, 0);
			base.Controls.SetChildIndex(this.btn_view32, 0);
			base.Controls.SetChildIndex(this.panel4, 0);
			base.Controls.SetChildIndex(this.gb1, 0);
			base.Controls.SetChildIndex(this.athFavoritCtrl1, 0);
			base.Controls.SetChildIndex(this.obj_label, 0);
			base.Controls.SetChildIndex(this.infoTxt, 0);
			this.panel4.ResumeLayout(false);
			this.TabCtrl.ResumeLayout(false);
			this.tab_bgr.ResumeLayout(false);
			this.gb_Eigenschaften.ResumeLayout(false);
			this.gb_Eigenschaften.PerformLayout();
			this.gb_Teile.ResumeLayout(false);
			this.gb_Teile.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.tab_admin.ResumeLayout(false);
			this.gb_Eigenschaften2.ResumeLayout(false);
			this.gb_Eigenschaften2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_img)).EndInit();
			this.gb1.ResumeLayout(false);
			this.gb1.PerformLayout();
			this.athFavoritCtrl1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
