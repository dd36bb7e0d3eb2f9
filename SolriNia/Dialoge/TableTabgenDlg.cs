/*
 * Shows and edits the table-generation settings for one table subtype, which is read from the
 * "*TABGEN*"/"SUBTYPE" config entry that menu writes before the dialog is built. DlgInit loads an
 * AttributeMgr for that subtype, sets up the column grid and numeric fields, then calls defaults()
 * to fill every control from the stored attributes. Each event handler writes one attribute (or
 * one bit of a bit mask) into _tableData and then usually calls defaults() again, so the controls
 * are always repainted from the attribute store and never from each other. While defaults() runs,
 * m_defaults_is_running makes the handlers return at once, because defaults() sets Checked,
 * SelectedIndex and cell values, which raise those same events. _updateHeader decides whether
 * defaults() rebuilds the header preview grid, and the save and reset buttons hand persistence to
 * the AttributeMgr.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DalreLor;
using System.Windows.Forms;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// Modal settings form built on CplForm; all state lives in _tableData and the controls are
	/// only a view of it rebuilt by defaults().
	/// </summary>
	public class TableTabgenDlg : CplForm
	{
		/// <summary>
		/// Attribute store for the current subtype, holding keys such as TABSEQU, TABGEN, TABSUM,
		/// TABHEAD, TABSORT, TABBREAK, COUNTRY, UNIT, PAGELEN, PAGEDIST, BASE and SCALE; every
		/// handler reads and writes through it.
		/// </summary>
		private AttributeMgr _tableData;

		private IContainer components;

		private Label tabtypeLbl;

		private Label lbl55;

		private CplCountryComboBox countryCb;

		private Label lbl57;

		private RadioButton TLRadio;

		private RadioButton TRRadio;

		private CplComboBox unitCb;

		private RadioButton BLRadio;

		private RadioButton BRRadio;

		private Label lbl59;

		private GroupBox gb7;

		private cplTextBox pagelenTb;

		private Label lbl61;

		private cplTextBox pagedistTb;

		private Label lbl63;

		private GroupBox gb8;

		private Button saveBtn;

		private GroupBox gb6;

		private CheckBox _131072Chk;

		private CheckBox _262144Chk;

		private CheckBox _65536Chk;

		private CheckBox row1Chk;

		private CheckBox _32768Chk;

		private CheckBox _524288Chk;

		private CheckBox row2Chk;

		private GroupBox gb3;

		private CheckBox row512Chk;

		private GroupBox gb2;

		private GroupBox gb1;

		private GroupBox gb4;

		private CheckBox row4Chk;

		private CheckBox row8Chk;

		private Label breakLbl;

		private GroupBox gb5;

		private ListBox tabsortLb;

		private Button resetBtn;

		private CplDataGridView headerDgv;

		private CplDataGridView tabSequDgv;

		private GroupBox gb9;

		private cplTextBox scaleTb;

		private ComboBox scalesCb;

		private Label scalesLbl;

		private CheckBox _8388608Chk;

		/// <summary>
		/// Starts true so the first defaults() call from DlgInit builds the header preview;
		/// handlers that change header content set it true only around their own defaults() call.
		/// </summary>
		private bool _updateHeader = true;

		public TableTabgenDlg()
		{
			this.InitializeComponent();
			this.m_isInitialized = true;
		}

		public override void DlgInit()
		{
			this.setFormText("ATH_TABLE_040", "Einstellungen Tabelle");
			this.m_helpTopic = "~_OPT_TABLE_SETTINGS";
			this.m_bez = "OPT_TABLE_SETTINGS";
			this.setRscMAP();
			this.setHelpMAP();
			string text = "";
			// The subtype must already be in the config (menu puts it there), since the
			// AttributeMgr is keyed by it.
			Main.cfgGet(new object[]{"*TABGEN*", "SUBTYPE"}, ref text);
			this._tableData = new AttributeMgr("TABLE", text);
			this._tableData.init();
			// One property object is reused for every column, so type and flag are set again
			// before each InsertColumn.
			CplColumnProp cplColumnProp = new CplColumnProp();
			this.tabSequDgv.AllowDrop = true;
			this.tabSequDgv.Clear();
			cplColumnProp.type = CplDataGridView.DataType.kBool;
			cplColumnProp.flag = 8;
			this.tabSequDgv.InsertColumn(Main.msgGet("ATH_TABLE_045", "Einbeziehen"), new object[]
			{
				DataGridViewAutoSizeColumnMode.Fill,
				50,
				30
			}, CplDataGridView.ColumnType.kCheckbox, null, cplColumnProp);
			cplColumnProp.type = CplDataGridView.DataType.kString;
			cplColumnProp.flag = 0;
			this.tabSequDgv.InsertColumn("Spalte", new object[]
			{
				DataGridViewAutoSizeColumnMode.Fill,
				70,
				30
			}, CplDataGridView.ColumnType.kTextbox, null, cplColumnProp);
			cplColumnProp.type = CplDataGridView.DataType.kBool;
			cplColumnProp.flag = 8;
			this.tabSequDgv.InsertColumn(Main.msgGet("ATH_TABLE_021", "Summe"), new object[]
			{
				DataGridViewAutoSizeColumnMode.Fill,
				50,
				30
			}, CplDataGridView.ColumnType.kCheckbox, null, cplColumnProp);
			cplColumnProp.type = CplDataGridView.DataType.kString;
			cplColumnProp.flag = 0;
			// Column 3 holds the column bit of each row; it is hidden, written by defaults() and
			// read back by the drag-drop handler. Columns 0 (include) and 2 (sum) are the ones
			// CellEndEdit reacts to.
			this.tabSequDgv.InsertColumn("Bits", 50, CplDataGridView.ColumnType.kTextbox, null, cplColumnProp);
			this.tabSequDgv.Columns[3].Visible = false;
			cplEditProp cplEditProp = new cplEditProp();
			cplEditProp.type = cplTextBox.type.kFloat;
			cplEditProp.prec = 2;
			// Page length and page distance share these edit settings with two decimals; the scale
			// field then gets its own flags and four decimals.
			cplEditProp.flag = 69;
			this.pagelenTb.setEditFlags(cplEditProp);
			this.pagedistTb.setEditFlags(cplEditProp);
			cplEditProp.flag = 7;
			cplEditProp.prec = 4;
			this.scaleTb.setEditFlags(cplEditProp);
			// The same format from getFormat() is applied to all three numeric boxes, matching the
			// format test near the end of defaults().
			lFormat format = (lFormat)this.getFormat();
			cplTextBox[] array = new cplTextBox[]
			{
				this.pagelenTb,
				this.pagedistTb,
				this.scaleTb
			};
			for (int i = 0; i < array.Length; i++)
			{
				cplTextBox cplTextBox = array[i];
				cplTextBox.setFormat(format);
			}
			// First fill of all controls; _updateHeader is still true here, so the header grid is
			// built.
			this.defaults();
		}

		private void setRscMAP()
		{
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb1.Name, "ATH_TABLE_041", "Tabellenkopf"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb2.Name, "ATH_TABLE_042", "Titelzeile"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this._32768Chk.Name, "ATH_TABLE_013", "Bezeichnung"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this._65536Chk.Name, "ATH_TABLE_014", "Auftrag"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this._131072Chk.Name, "ATH_TABLE_015", "Teilauftrag"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this._8388608Chk.Name, "ATH_BUILD_052", "Gruppe"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this._262144Chk.Name, "ATH_TABLE_016", "Angebot"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this._524288Chk.Name, "ATH_TABLE_032", "Datum"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb3.Name, "ATH_TABLE_019", "Kopfzeile"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.row512Chk.Name, "ATH_TABLE_020", "Einheit"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb4.Name, "ATH_TABLE_021", "Summe"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.row4Chk.Name, "ATH_TABLE_021", "Summe"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.row8Chk.Name, "ATH_TABLE_037", "Zwischensumme"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb5.Name, "ATH_TABLE_043", "Sortierung"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb6.Name, "ATH_TABLE_044", "Spalten"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb7.Name, "ATH_INIT_153", "Tabelle"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl55.Name, "ATH_INIT_110", "Sprache"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl57.Name, "ATH_TABLE_020", "Einheit"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl59.Name, "ATH_TABLE_046", "Seitenlänge"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl61.Name, "ATH_TABLE_047", "Seitenabstand"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.lbl63.Name, "ATH_TABLE_048", "Basispunkt"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.saveBtn.Name, "ATH_DIM_404", "Einstellungen speichern..."));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.resetBtn.Name, "ATH_DIM_255", "Reset"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb9.Name, "ATH_CS_TABLE_007", "Skalierung"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.scalesLbl.Name, "ATH_CS_TABLE_008", "Maßstab"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
			this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));
			// Applies the resource texts collected above to the form's controls.
			this.upd("RSC", this.Controls);
		}

		private void setHelpMAP()
		{
			this.HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			this.HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			this.HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		private void row1Chk_CheckedChanged(object sender, EventArgs e)
		{
			// Like the other handlers, this one returns while defaults() is running.
			if (this.m_defaults_is_running)
			{
				return;
			}
			// Toggles bit 1 of TABHEAD; the refresh then enables or disables the six title-line
			// checkboxes, which depend on this bit.
			this.setTabHeadBit(this.row1Chk, 1);
			this.defaults();
		}

		private void _32768Chk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this.setTabHeadBit(this._32768Chk, 32768);
			this.defaults();
		}

		private void _65536Chk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this.setTabHeadBit(this._65536Chk, 65536);
			this.defaults();
		}

		private void _131072Chk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this.setTabHeadBit(this._131072Chk, 131072);
			this.defaults();
		}

		private void _8388608Chk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this.setTabHeadBit(this._8388608Chk, 8388608);
			this.defaults();
		}

		private void _262144Chk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this.setTabHeadBit(this._262144Chk, 262144);
			this.defaults();
		}

		private void _524288Chk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this.setTabHeadBit(this._524288Chk, 524288);
			this.defaults();
		}

		private void row2Chk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this.setTabHeadBit(this.row2Chk, 2);
			// The header row drives header visibility and whether the unit checkbox is enabled, so
			// the header grid is rebuilt for this change.
			this._updateHeader = true;
			this.defaults();
			this._updateHeader = false;
		}

		private void row512Chk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this.setTabHeadBit(this.row512Chk, 512);
			// Bit 512 adds unit strings to the header captions, so the header columns must be
			// rebuilt.
			this._updateHeader = true;
			this.defaults();
			this._updateHeader = false;
		}

		private void row4Chk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			// Bit 4 is the sum option; the refresh re-evaluates whether the subtotal checkbox may
			// be used.
			this.setTabHeadBit(this.row4Chk, 4);
			this.defaults();
		}

		private void row8Chk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this.setTabHeadBit(this.row8Chk, 8);
			this.defaults();
		}

		private void tabsortLb_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void tabSequDgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			// Column 0 changes which columns are included (TABGEN), which changes the header
			// columns, so the header is rebuilt; column 2 only changes TABSUM and needs no header
			// rebuild.
			if (e.ColumnIndex == 0)
			{
				this.setTabGenBit(e.RowIndex);
				this._updateHeader = true;
				this.defaults();
				this._updateHeader = false;
				return;
			}
			if (e.ColumnIndex == 2)
			{
				this.setTabSumBit(e.RowIndex);
				this.defaults();
			}
		}

		private void tabSequDgv_DragDrop(object sender, DragEventArgs e)
		{
			int[] value = new int[0];
			this._tableData.att_get("TABSEQU", ref value);
			int[] value2 = new int[0];
			// Rebuilds TABSEQU in the grid's current row order from the hidden bit column,
			// skipping a bit already taken, e.g. rows with bits 4, 1, 4 give {4, 1}.
			for (int i = 0; i < this.tabSequDgv.RowCount; i++)
			{
				int num = (int)this.tabSequDgv[3, i].Value;
				if (!CplArray.Contains<int>(value2, num))
				{
					value2 = CplArray.Append<int>(value2, num);
				}
			}
			this._tableData.att_set("TABSEQU", value2);
			this._updateHeader = true;
			this.defaults();
			this._updateHeader = false;
		}

		private void countryCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			string value = this.countryCb.getCountryCode(this.countryCb.SelectedIndex);
			this._tableData.att_set("COUNTRY", value);
			this._updateHeader = true;
			this.defaults();
			this._updateHeader = false;
		}

		private void unitCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			// Built the same way as in defaults() (key 4 then key 1), so the combo's selected
			// index can pick the matching key from this key list.
			DataItem dataItem = new DataItem();
			dataItem.set(4, Main.msgGet("ATH_TABLE_038", "metrisch"));
			dataItem.set(1, Main.msgGet("ATH_TABLE_039", "imperial"));
			object[] array = new object[0];
			dataItem.getKeyList(ref array);
			int value = (int)array[this.unitCb.SelectedIndex];
			this._tableData.att_set("UNIT", (lUnit)value);
			this._updateHeader = true;
			this.defaults();
			this._updateHeader = false;
		}

		private void pagelenTb_Validating(object sender, CancelEventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			string text = "";
			Main.cfgGet(new object[]{"*TABGEN*", "SUBTYPE"}, ref text);
			double num = 0.0;
			this._tableData.att_get("PAGELEN", ref num);
			// Seeded with the stored value so it is kept if the text gives no value; setVal writes
			// the resulting value back into the box, and the attribute and refresh happen only
			// when the value changed.
			double num2 = num;
			this.pagelenTb.getVal(ref num2);
			this.pagelenTb.setVal(num2);
			if (num2 != num)
			{
				this._tableData.att_set("PAGELEN", num2);
				this.defaults();
			}
		}

		private void pagedistTb_Validating(object sender, CancelEventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			string text = "";
			Main.cfgGet(new object[]{"*TABGEN*", "SUBTYPE"}, ref text);
			double num = 0.0;
			this._tableData.att_get("PAGEDIST", ref num);
			// Same pattern as the page length field, for PAGEDIST.
			double num2 = num;
			this.pagedistTb.getVal(ref num2);
			this.pagedistTb.setVal(num2);
			if (num2 != num)
			{
				this._tableData.att_set("PAGEDIST", num2);
				this.defaults();
			}
		}

		private void TLRadio_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			// Only BASE is written and no refresh follows; defaults() leaves all four radios
			// disabled, so these are reached only from code.
			this._tableData.att_set("BASE", "TL");
		}

		private void TRRadio_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this._tableData.att_set("BASE", "TR");
		}

		private void BLRadio_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this._tableData.att_set("BASE", "BL");
		}

		private void BRRadio_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this._tableData.att_set("BASE", "BR");
		}

		private void scalesCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			// Scale list whose keys are the names shown in scalesCb and whose values are scale
			// factors.
			DataItem dataItem = cpl.acad_scales1();
			int selectedIndex = this.scalesCb.SelectedIndex;
			object[] array = new object[0];
			if (dataItem != null)
			{
				dataItem.getKeyList(ref array);
			}
			string key = (string)array[selectedIndex];
			double num = 0.0;
			if (dataItem != null && dataItem.get(key, ref num))
			{
				// The stored scale is the reciprocal of the list value, e.g. a value of 0.02 gives
				// 1 / 0.02 = 50, which is set as dimscale and as SCALE.
				double num2 = 1.0 / num;
				Main.dDimscale(num2);
				this._tableData.att_set("SCALE", num2);
				this.defaults();
			}
		}

		private void scaleTb_Validating(object sender, CancelEventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			// If the text does not parse, dimscale is set again to its current value. SCALE in
			// _tableData is updated to the same value.
			double val = (double)Main.acadGetVar("dimscale");
			double num = val;
			this.scaleTb.getVal(ref num);
			Main.dDimscale(num);
			this._tableData.att_set("SCALE", num);
			this.defaults();
		}

		private void saveBtn_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this._tableData.att_save();
		}

		private void resetBtn_Click(object sender, EventArgs e)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			this._tableData.att_reset();
			this._updateHeader = true;
			this.defaults();
			this._updateHeader = false;
		}

		private void defaults()
		{
			// Set first so that every control change below is ignored by the handlers; cleared
			// again as the last step.
			this.m_defaults_is_running = true;
			string text = "";
			Main.cfgGet(new object[]{"*TABGEN*", "SUBTYPE"}, ref text);
			int[] value = new int[0];
			this._tableData.att_get("TABSEQU", ref value);
			int num = 0;
			this._tableData.att_get("TABGEN", ref num);
			int num2 = 0;
			this._tableData.att_get("TABSUM", ref num2);
			int num3 = 0;
			this._tableData.att_get("TABHEAD", ref num3);
			int[] value2 = new int[0];
			this._tableData.att_get("TABSORT", ref value2);
			int num4 = 0;
			this._tableData.att_get("TABBREAK", ref num4);
			string value3 = "";
			this._tableData.att_get("COUNTRY", ref value3);
			lUnit value4 = lUnit.kMetric;
			this._tableData.att_get("UNIT", ref value4);
			double value5 = 0.0;
			this._tableData.att_get("PAGELEN", ref value5);
			double value6 = 0.0;
			this._tableData.att_get("PAGEDIST", ref value6);
			string text2 = "TL";
			this._tableData.att_get("BASE", ref text2);
			int num5 = 0;
			// num5 is a bit mask; columns whose bit is in it get a read-only include cell in the
			// sequence grid below.
			Main.tableTabrequ(text, ref num5);
			int i = 0;
			// Decodes TABHEAD bits; the subtotal flag also needs a nonzero TABBREAK, e.g. TABHEAD
			// 11 (1|2|8) with TABBREAK 0 leaves flag5 false.
			bool flag = 1 == (1 & num3);
			bool flag2 = 2 == (2 & num3);
			bool flag3 = 512 == (512 & num3);
			bool flag4 = 4 == (4 & num3);
			bool flag5 = num4 != 0 && 8 == (8 & num3);
			DataItem dataItem = new DataItem();
			dataItem.set(4, Main.msgGet("ATH_TABLE_038", "metrisch"));
			dataItem.set(1, Main.msgGet("ATH_TABLE_039", "imperial"));
			Dictionary<int, string> dictionary = new Dictionary<int, string>();
			// Maps each column bit to a message key, used both as key and as fallback text for
			// msgGet.
			Main.tableTabstr(text, ref dictionary);
			// Falls back to the current dimscale, then takes SCALE from the attribute store.
			double num6 = (double)Main.acadGetVar("dimscale");
			this._tableData.att_get("SCALE", ref num6);
			DataItem dataItem2 = cpl.acad_scales1();
			Dictionary<string, string> dictionary2 = Main.tableSubtypes();
			// The dictionary indexer throws if the current subtype is not in the subtype table.
			string text3 = dictionary2[text];
			this.tabtypeLbl.Text = Main.msgGet(text3, text3);
			if (this._updateHeader)
			{
				this.headerDgv.Clear();
				CplColumnProp cplColumnProp = new CplColumnProp();
				cplColumnProp.align = CplColumnProp.ColumnAlign.A_MiddleCenter;
				// One header column per TABSEQU entry whose bits are all in TABGEN, e.g. TABGEN 5
				// includes bit 4 (4 & 5 = 4) but not bit 2 (2 & 5 = 0); an entry of 0 always
				// passes this test.
				while (i < value.Length)
				{
					int num7 = value[i];
					bool flag6 = num7 == (num7 & num);
					if (flag6)
					{
						string text4 = Main.msgGet(dictionary[num7], dictionary[num7], value3);
						// With the unit row on, the unit string goes on a second caption line,
						// chosen by whether UNIT is imperial.
						if (flag3)
						{
							bool flag7 = value4 == lUnit.kImperial;
							string str = "";
							bool flag8 = Main.tableUnitString(ref str, text, num7, flag7);
							if (flag8)
							{
								text4 = text4 + "\n" + str;
							}
						}
						this.headerDgv.InsertColumn(text4, new object[]
						{
							DataGridViewAutoSizeColumnMode.Fill,
							80,
							80
						}, CplDataGridView.ColumnType.kTextbox, null, cplColumnProp);
					}
					i++;
				}
				// Two empty rows give the preview its body; their cells carry no data.
				object[] value7 = new object[this.headerDgv.ColumnCount];
				this.headerDgv.UpdateLine(0, value7);
				this.headerDgv.UpdateLine(1, value7);
			}
			this.headerDgv.ClearSelection();
			// The six title checkboxes mirror their TABHEAD bits, and below they are enabled only
			// while bit 1 is set.
			this._32768Chk.Checked = (32768 == (32768 & num3));
			this._65536Chk.Checked = (65536 == (65536 & num3));
			this._131072Chk.Checked = (131072 == (131072 & num3));
			this._8388608Chk.Checked = (8388608 == (8388608 & num3));
			this._262144Chk.Checked = (262144 == (262144 & num3));
			this._524288Chk.Checked = (524288 == (524288 & num3));
			this.row1Chk.Checked = flag;
			CheckBox[] array = new CheckBox[]
			{
				this._32768Chk,
				this._65536Chk,
				this._131072Chk,
				this._8388608Chk,
				this._262144Chk,
				this._524288Chk
			};
			for (int j = 0; j < array.Length; j++)
			{
				CheckBox checkBox = array[j];
				checkBox.Enabled = flag;
			}
			this.row512Chk.Checked = flag3;
			this.row2Chk.Checked = flag2;
			this.headerDgv.ColumnHeadersVisible = flag2;
			// The unit checkbox only makes sense with a header row, so it is enabled only when bit
			// 2 is set.
			this.row512Chk.Enabled = flag2;
			this.row4Chk.Checked = flag4;
			// Sum is usable only if some column has its TABSUM bit; subtotal also needs a break
			// column in TABBREAK.
			this.row4Chk.Enabled = (num2 != 0);
			this.row8Chk.Checked = flag5;
			this.row8Chk.Enabled = (num2 != 0 && num4 != 0);
			this.breakLbl.Text = "";
			int[] array2 = value;
			// The label ends up showing the last TABSEQU entry whose bits all lie in TABBREAK, or
			// stays empty if none match.
			for (int k = 0; k < array2.Length; k++)
			{
				int num8 = array2[k];
				if (num8 == (num8 & num4))
				{
					this.breakLbl.Text = Main.msgGet(dictionary[num8], dictionary[num8]);
				}
			}
			this.tabsortLb.Items.Clear();
			int[] array3 = value2;
			for (int l = 0; l < array3.Length; l++)
			{
				int num9 = array3[l];
				this.tabsortLb.Items.Add(Main.msgGet(dictionary[num9], dictionary[num9]));
			}
			i = 0;
			// Grid row i always stands for TABSEQU index i, even when an entry is skipped, because
			// setTabGenBit and setTabSumBit look up the bit by row index.
			while (i < value.Length)
			{
				int num10 = value[i];
				if (!dictionary.ContainsKey(num10))
				{
					i++;
				}
				else
				{
					string columnName = Main.msgGet(dictionary[num10], dictionary[num10]);
					bool flag9 = num10 == (num10 & num);
					DataItem cellData = Main.tableTabcell(text);
					string cellType = "";
					cellData.get(new object[]
					{
						num10,
						"TYPE"
					}, ref cellType);
					// The sum cell is editable only for included columns whose cell TYPE is FLOAT
					// or INT.
					bool flag10 = flag9 && (cellType == "FLOAT" || cellType == "INT");
					this.tabSequDgv.UpdateLine(i, new object[]
					{
						flag9,
						columnName,
						num10 == (num10 & num2),
						num10
					});
					// Commits any open edit before the cell objects in this row are replaced.
					this.tabSequDgv.EndEdit();
					Type type = this.tabSequDgv.Rows[i].Cells[0].GetType();
					// Columns in the num5 mask get a disabled checkbox that shows the include
					// state but cannot be changed; the others get a normal checkbox.
					if (num10 == (num10 & num5))
					{
						if (type != typeof(DataGridViewDisableCheckBoxCell))
						{
							this.tabSequDgv.Rows[i].Cells[0] = new DataGridViewDisableCheckBoxCell();
						}
						((DataGridViewDisableCheckBoxCell)this.tabSequDgv.Rows[i].Cells[0]).Checked = flag9;
					}
					else
					{
						if (type != typeof(DataGridViewCheckBoxCell))
						{
							this.tabSequDgv.Rows[i].Cells[0] = new DataGridViewCheckBoxCell();
						}
						this.tabSequDgv.Rows[i].Cells[0].Value = flag9;
					}
					this.tabSequDgv.setReadOnly(new int?(i), new int?(0), num10 == (num10 & num5));
					type = this.tabSequDgv.Rows[i].Cells[2].GetType();
					if (!flag10)
					{
						if (type != typeof(DataGridViewDisableCheckBoxCell))
						{
							this.tabSequDgv.Rows[i].Cells[2] = new DataGridViewDisableCheckBoxCell();
						}
						((DataGridViewDisableCheckBoxCell)this.tabSequDgv.Rows[i].Cells[2]).Checked = (num10 == (num10 & num2));
					}
					else
					{
						if (type != typeof(DataGridViewCheckBoxCell))
						{
							this.tabSequDgv.Rows[i].Cells[2] = new DataGridViewCheckBoxCell();
						}
						this.tabSequDgv.Rows[i].Cells[2].Value = (num10 == (num10 & num2));
					}
					// Non-numeric or excluded columns show their sum state in a disabled,
					// read-only cell.
					this.tabSequDgv.setReadOnly(new int?(i), new int?(2), !flag10);
					i++;
				}
			}
			// Drops rows left over from a longer earlier sequence.
			this.tabSequDgv.RemoveLinesFrom(value.Length);
			this.countryCb.selectCountry(value3);
			// Filled from the same two-entry DataItem that the unit handler rebuilds to map the
			// selected index back to a key.
			this.unitCb.addDataItemValues(dataItem);
			this.unitCb.selectDataItemKey((int)value4, dataItem);
			this.pagelenTb.setVal(value5);
			this.pagedistTb.setVal(value6);
			RadioButton[] array4 = new RadioButton[]
			{
				this.TLRadio,
				this.TRRadio,
				this.BLRadio,
				this.BRRadio
			};
			// All four radios are cleared and disabled, then the one matching BASE is checked, so
			// the base point is shown but not editable here.
			for (int j = 0; j < array4.Length; j++)
			{
				RadioButton radioButton = array4[j];
				radioButton.Checked = false;
				radioButton.Enabled = false;
			}
			this.TLRadio.Checked = (text2 == "TL");
			this.TRRadio.Checked = (text2 == "TR");
			this.BLRadio.Checked = (text2 == "BL");
			this.BRRadio.Checked = (text2 == "BR");
			double num11 = 0.0;
			// _RNDL is the tolerance used when matching the current scale against the scale list.
			Main.cfgGet("_RNDL", ref num11);
			double[] array5 = new double[0];
			object[] array6 = new object[0];
			if (dataItem2 != null)
			{
				dataItem2.getKeyList(ref array6);
			}
			for (int m = 0; m < array6.Length; m++)
			{
				double num12 = 0.0;
				if (dataItem2.get(array6[m], ref num12))
				{
					array5 = CplArray.Append<double>(array5, num12);
				}
			}
			// The reciprocal of the scale is looked up among the list values, e.g. scale 50 gives
			// 0.02, and num13 is used below as the matched list value, or null when none is close
			// enough.
			double? num13 = CplArray.IsMember(array5, 1.0 / num6, num11);
			dataItem2 = cpl.acad_scales1();
			array6 = new object[0];
			if (dataItem2 != null)
			{
				dataItem2.getKeyList(ref array6);
			}
			int selectedIndex = -1;
			this.scalesCb.Items.Clear();
			for (int n = 0; n < array6.Length; n++)
			{
				if (array6[n].GetType() == typeof(string))
				{
					this.scalesCb.Items.Insert(n, (string)array6[n]);
					// Selects the first list entry whose value equals the matched value.
					if (num13.HasValue && num13.Value == array5[n] && selectedIndex == -1)
					{
						selectedIndex = n;
					}
				}
			}
			// With no match the combo keeps the empty selection left by Items.Clear.
			if (num13.HasValue)
			{
				this.scalesCb.SelectedIndex = selectedIndex;
			}
			if (this.getFormat() == 2)
			{
				// Format 2 shows up to four decimals without trailing zeros, e.g. 12.5 shows as
				// "12.5".
				this.scaleTb.Text = string.Format("{0:0.####}", num6);
			}
			else
			{
				this.scaleTb.setVal(num6);
			}
			this.m_defaults_is_running = false;
		}

		/// <summary>
		/// Sets or clears one TABHEAD bit to match the checkbox, e.g. clearing 32768 from 32769
		/// gives 1; clearing a bit that is not set leaves the mask unchanged.
		/// </summary>
		private void setTabHeadBit(CheckBox chkBox, int bit)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			string text = "";
			Main.cfgGet(new object[]{"*TABGEN*", "SUBTYPE"}, ref text);
			int num = 0;
			this._tableData.att_get("TABHEAD", ref num);
			int value = 0;
			if (chkBox.Checked)
			{
				value = (num | bit);
			}
			else
			{
				value = ((bit == (num & bit)) ? (num - bit) : num);
			}
			this._tableData.att_set("TABHEAD", value);
		}

		private void setTabGenBit(int rowIndex)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			string text = "";
			Main.cfgGet(new object[]{"*TABGEN*", "SUBTYPE"}, ref text);
			int[] value = new int[0];
			this._tableData.att_get("TABSEQU", ref value);
			int num = 0;
			this._tableData.att_get("TABGEN", ref num);
			// The bit comes from TABSEQU at the current row while the checkbox value comes from
			// rowIndex, so both must refer to the same row; e.g. TABGEN 5 with bit 2 checked
			// becomes 7, and with bit 4 unchecked becomes 1.
			int num2 = value[this.tabSequDgv.CurrentRow.Index];
			bool flag = (bool)this.tabSequDgv[0, rowIndex].Value;
			num2 = (flag ? (num | num2) : ((num2 == (num & num2)) ? (num - num2) : num));
			this._tableData.att_set("TABGEN", num2);
		}

		private void setTabSumBit(int rowIndex)
		{
			if (this.m_defaults_is_running)
			{
				return;
			}
			string text = "";
			Main.cfgGet(new object[]{"*TABGEN*", "SUBTYPE"}, ref text);
			int[] value = new int[0];
			this._tableData.att_get("TABSEQU", ref value);
			int num = 0;
			this._tableData.att_get("TABSUM", ref num);
			// Same set-or-clear rule as setTabGenBit, applied to the sum checkbox in column 2 and
			// the TABSUM mask.
			int num2 = value[this.tabSequDgv.CurrentRow.Index];
			bool flag = (bool)this.tabSequDgv[2, rowIndex].Value;
			num2 = (flag ? (num | num2) : ((num2 == (num & num2)) ? (num - num2) : num));
			this._tableData.att_set("TABSUM", num2);
		}

		public static int menu(string subtype)
		{
			// Must run before construction, because DlgInit reads the subtype from this config
			// entry.
			Main.cfgSet(new object[]{"*TABGEN*", "SUBTYPE"}, subtype);
			TableTabgenDlg dlg = new TableTabgenDlg();
			dlg.ShowDialog();
			// m_ret is read after the modal dialog has closed.
			return dlg.m_ret;
		}

		private void TableTabgenDlg_Load(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: creates the controls, places them in their group boxes and wires every
		/// event handler used above.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TableTabgenDlg));
			this.tabtypeLbl = new Label();
			this.lbl55 = new Label();
			this.countryCb = new CplCountryComboBox();
			this.lbl57 = new Label();
			this.TLRadio = new RadioButton();
			this.TRRadio = new RadioButton();
			this.unitCb = new CplComboBox();
			this.BLRadio = new RadioButton();
			this.BRRadio = new RadioButton();
			this.lbl59 = new Label();
			this.gb7 = new GroupBox();
			this.pagelenTb = new cplTextBox();
			this.lbl61 = new Label();
			this.pagedistTb = new cplTextBox();
			this.lbl63 = new Label();
			this.gb8 = new GroupBox();
			this.saveBtn = new Button();
			this.gb6 = new GroupBox();
			this.tabSequDgv = new CplDataGridView();
			this._131072Chk = new CheckBox();
			this._262144Chk = new CheckBox();
			this._65536Chk = new CheckBox();
			this.row1Chk = new CheckBox();
			this._32768Chk = new CheckBox();
			this._524288Chk = new CheckBox();
			this.row2Chk = new CheckBox();
			this.gb3 = new GroupBox();
			this.row512Chk = new CheckBox();
			this.gb2 = new GroupBox();
			this.gb1 = new GroupBox();
			this.headerDgv = new CplDataGridView();
			this.gb4 = new GroupBox();
			this.row4Chk = new CheckBox();
			this.row8Chk = new CheckBox();
			this.breakLbl = new Label();
			this.gb5 = new GroupBox();
			this.tabsortLb = new ListBox();
			this.resetBtn = new Button();
			this.gb9 = new GroupBox();
			this.scaleTb = new cplTextBox();
			this.scalesCb = new ComboBox();
			this.scalesLbl = new Label();
			this._8388608Chk = new CheckBox();
			this.panel4.SuspendLayout();
			this.gb7.SuspendLayout();
			this.gb8.SuspendLayout();
			this.gb6.SuspendLayout();
			((ISupportInitialize)this.tabSequDgv).BeginInit();
			this.gb3.SuspendLayout();
			this.gb2.SuspendLayout();
			this.gb1.SuspendLayout();
			((ISupportInitialize)this.headerDgv).BeginInit();
			this.gb4.SuspendLayout();
			this.gb5.SuspendLayout();
			this.gb9.SuspendLayout();
			this.SuspendLayout();
			this.panel4.Location = new Point(560, 635);
			this.panel4.TabIndex = 0;
			this.tabtypeLbl.AutoSize = true;
			this.tabtypeLbl.Location = new Point(12, 9);
			this.tabtypeLbl.Name = "tabtypeLbl";
			this.tabtypeLbl.Size = new Size(42, 13);
			this.tabtypeLbl.TabIndex = 38;
			this.tabtypeLbl.Text = "tabtype";
			this.lbl55.AutoSize = true;
			this.lbl55.Location = new Point(17, 23);
			this.lbl55.Name = "lbl55";
			this.lbl55.Size = new Size(47, 13);
			this.lbl55.TabIndex = 0;
			this.lbl55.Text = "Sprache";
			this.countryCb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.countryCb.Location = new Point(126, 20);
			this.countryCb.Name = "countryCb";
			this.countryCb.Size = new Size(100, 21);
			this.countryCb.TabIndex = 1;
			this.countryCb.SelectedIndexChanged += new EventHandler(this.countryCb_SelectedIndexChanged);
			this.lbl57.AutoSize = true;
			this.lbl57.Location = new Point(17, 50);
			this.lbl57.Name = "lbl57";
			this.lbl57.Size = new Size(39, 13);
			this.lbl57.TabIndex = 2;
			this.lbl57.Text = "Einheit";
			this.TLRadio.AutoSize = true;
			this.TLRadio.Location = new Point(15, 12);
			this.TLRadio.Name = "TLRadio";
			this.TLRadio.Size = new Size(14, 13);
			this.TLRadio.TabIndex = 0;
			this.TLRadio.UseVisualStyleBackColor = true;
			this.TLRadio.CheckedChanged += new EventHandler(this.TLRadio_CheckedChanged);
			this.TRRadio.AutoSize = true;
			this.TRRadio.Location = new Point(36, 12);
			this.TRRadio.Name = "TRRadio";
			this.TRRadio.Size = new Size(14, 13);
			this.TRRadio.TabIndex = 1;
			this.TRRadio.UseVisualStyleBackColor = true;
			this.TRRadio.CheckedChanged += new EventHandler(this.TRRadio_CheckedChanged);
			this.unitCb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.unitCb.Location = new Point(126, 47);
			this.unitCb.Name = "unitCb";
			this.unitCb.Size = new Size(100, 21);
			this.unitCb.TabIndex = 3;
			this.unitCb.SelectedIndexChanged += new EventHandler(this.unitCb_SelectedIndexChanged);
			this.BLRadio.AutoSize = true;
			this.BLRadio.Location = new Point(15, 35);
			this.BLRadio.Name = "BLRadio";
			this.BLRadio.Size = new Size(14, 13);
			this.BLRadio.TabIndex = 2;
			this.BLRadio.UseVisualStyleBackColor = true;
			this.BLRadio.CheckedChanged += new EventHandler(this.BLRadio_CheckedChanged);
			this.BRRadio.AutoSize = true;
			this.BRRadio.Location = new Point(36, 35);
			this.BRRadio.Name = "BRRadio";
			this.BRRadio.Size = new Size(14, 13);
			this.BRRadio.TabIndex = 3;
			this.BRRadio.UseVisualStyleBackColor = true;
			this.BRRadio.CheckedChanged += new EventHandler(this.BRRadio_CheckedChanged);
			this.lbl59.AutoSize = true;
			this.lbl59.Location = new Point(17, 77);
			this.lbl59.Name = "lbl59";
			this.lbl59.Size = new Size(63, 13);
			this.lbl59.TabIndex = 4;
			this.lbl59.Text = "Seitenlänge";
			this.gb7.Controls.Add(this.lbl55);
			this.gb7.Controls.Add(this.countryCb);
			this.gb7.Controls.Add(this.lbl57);
			this.gb7.Controls.Add(this.unitCb);
			this.gb7.Controls.Add(this.lbl59);
			this.gb7.Controls.Add(this.pagelenTb);
			this.gb7.Controls.Add(this.lbl61);
			this.gb7.Controls.Add(this.pagedistTb);
			this.gb7.Controls.Add(this.lbl63);
			this.gb7.Controls.Add(this.gb8);
			this.gb7.Location = new Point(551, 158);
			this.gb7.Name = "gb7";
			this.gb7.Size = new Size(240, 200);
			this.gb7.TabIndex = 45;
			this.gb7.TabStop = false;
			this.gb7.Text = "Tabelle";
			this.pagelenTb.Location = new Point(126, 74);
			this.pagelenTb.Name = "pagelenTb";
			this.pagelenTb.Size = new Size(100, 20);
			this.pagelenTb.TabIndex = 5;
			this.pagelenTb.TextAlign = HorizontalAlignment.Right;
			this.pagelenTb.Validating += new CancelEventHandler(this.pagelenTb_Validating);
			this.lbl61.AutoSize = true;
			this.lbl61.Location = new Point(17, 103);
			this.lbl61.Name = "lbl61";
			this.lbl61.Size = new Size(75, 13);
			this.lbl61.TabIndex = 6;
			this.lbl61.Text = "Seitenabstand";
			this.pagedistTb.Location = new Point(126, 100);
			this.pagedistTb.Name = "pagedistTb";
			this.pagedistTb.Size = new Size(100, 20);
			this.pagedistTb.TabIndex = 7;
			this.pagedistTb.TextAlign = HorizontalAlignment.Right;
			this.pagedistTb.Validating += new CancelEventHandler(this.pagedistTb_Validating);
			this.lbl63.AutoSize = true;
			this.lbl63.Location = new Point(17, 129);
			this.lbl63.Name = "lbl63";
			this.lbl63.Size = new Size(59, 13);
			this.lbl63.TabIndex = 8;
			this.lbl63.Text = "Basispunkt";
			this.gb8.Controls.Add(this.TLRadio);
			this.gb8.Controls.Add(this.TRRadio);
			this.gb8.Controls.Add(this.BLRadio);
			this.gb8.Controls.Add(this.BRRadio);
			this.gb8.Location = new Point(126, 126);
			this.gb8.Name = "gb8";
			this.gb8.Size = new Size(63, 60);
			this.gb8.TabIndex = 9;
			this.gb8.TabStop = false;
			this.saveBtn.Location = new Point(560, 527);
			this.saveBtn.Name = "saveBtn";
			this.saveBtn.Size = new Size(231, 23);
			this.saveBtn.TabIndex = 46;
			this.saveBtn.Text = "Einstellungen speichern...";
			this.saveBtn.Click += new EventHandler(this.saveBtn_Click);
			this.gb6.Controls.Add(this.tabSequDgv);
			this.gb6.Location = new Point(258, 158);
			this.gb6.Name = "gb6";
			this.gb6.Size = new Size(287, 421);
			this.gb6.TabIndex = 40;
			this.gb6.TabStop = false;
			this.gb6.Text = "Spalten";
			this.tabSequDgv.AllowDrop = true;
			this.tabSequDgv.AllowUserToAddRows = false;
			this.tabSequDgv.AllowUserToDeleteRows = false;
			this.tabSequDgv.AllowUserToResizeColumns = false;
			this.tabSequDgv.AllowUserToResizeRows = false;
			this.tabSequDgv.BackgroundColor = SystemColors.Window;
			this.tabSequDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tabSequDgv.Location = new Point(20, 21);
			this.tabSequDgv.MultiSelect = false;
			this.tabSequDgv.Name = "tabSequDgv";
			this.tabSequDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.tabSequDgv.Size = new Size(245, 392);
			this.tabSequDgv.TabIndex = 0;
			this.tabSequDgv.CellEndEdit += new DataGridViewCellEventHandler(this.tabSequDgv_CellEndEdit);
			this.tabSequDgv.DragDrop += new DragEventHandler(this.tabSequDgv_DragDrop);
			this._131072Chk.AutoSize = true;
			this._131072Chk.Location = new Point(30, 89);
			this._131072Chk.Name = "_131072Chk";
			this._131072Chk.Size = new Size(76, 17);
			this._131072Chk.TabIndex = 3;
			this._131072Chk.Text = "Teilauftrag";
			this._131072Chk.UseVisualStyleBackColor = true;
			this._131072Chk.CheckedChanged += new EventHandler(this._131072Chk_CheckedChanged);
			this._262144Chk.AutoSize = true;
			this._262144Chk.Location = new Point(30, 135);
			this._262144Chk.Name = "_262144Chk";
			this._262144Chk.Size = new Size(66, 17);
			this._262144Chk.TabIndex = 4;
			this._262144Chk.Text = "Angebot";
			this._262144Chk.UseVisualStyleBackColor = true;
			this._262144Chk.CheckedChanged += new EventHandler(this._262144Chk_CheckedChanged);
			this._65536Chk.AutoSize = true;
			this._65536Chk.Location = new Point(30, 66);
			this._65536Chk.Name = "_65536Chk";
			this._65536Chk.Size = new Size(60, 17);
			this._65536Chk.TabIndex = 2;
			this._65536Chk.Text = "Auftrag";
			this._65536Chk.UseVisualStyleBackColor = true;
			this._65536Chk.CheckedChanged += new EventHandler(this._65536Chk_CheckedChanged);
			this.row1Chk.AutoSize = true;
			this.row1Chk.Location = new Point(20, 20);
			this.row1Chk.Name = "row1Chk";
			this.row1Chk.Size = new Size(15, 14);
			this.row1Chk.TabIndex = 0;
			this.row1Chk.UseVisualStyleBackColor = true;
			this.row1Chk.CheckedChanged += new EventHandler(this.row1Chk_CheckedChanged);
			this._32768Chk.AutoSize = true;
			this._32768Chk.Location = new Point(30, 43);
			this._32768Chk.Name = "_32768Chk";
			this._32768Chk.Size = new Size(88, 17);
			this._32768Chk.TabIndex = 1;
			this._32768Chk.Text = "Bezeichnung";
			this._32768Chk.UseVisualStyleBackColor = true;
			this._32768Chk.CheckedChanged += new EventHandler(this._32768Chk_CheckedChanged);
			this._524288Chk.AutoSize = true;
			this._524288Chk.Location = new Point(30, 158);
			this._524288Chk.Name = "_524288Chk";
			this._524288Chk.Size = new Size(57, 17);
			this._524288Chk.TabIndex = 5;
			this._524288Chk.Text = "Datum";
			this._524288Chk.UseVisualStyleBackColor = true;
			this._524288Chk.CheckedChanged += new EventHandler(this._524288Chk_CheckedChanged);
			this.row2Chk.AutoSize = true;
			this.row2Chk.Location = new Point(20, 20);
			this.row2Chk.Name = "row2Chk";
			this.row2Chk.Size = new Size(15, 14);
			this.row2Chk.TabIndex = 0;
			this.row2Chk.UseVisualStyleBackColor = true;
			this.row2Chk.CheckedChanged += new EventHandler(this.row2Chk_CheckedChanged);
			this.gb3.Controls.Add(this.row2Chk);
			this.gb3.Controls.Add(this.row512Chk);
			this.gb3.Location = new Point(12, 345);
			this.gb3.Name = "gb3";
			this.gb3.Size = new Size(240, 70);
			this.gb3.TabIndex = 42;
			this.gb3.TabStop = false;
			this.gb3.Text = "Kopfzeile";
			this.row512Chk.AutoSize = true;
			this.row512Chk.Location = new Point(30, 43);
			this.row512Chk.Name = "row512Chk";
			this.row512Chk.Size = new Size(58, 17);
			this.row512Chk.TabIndex = 1;
			this.row512Chk.Text = "Einheit";
			this.row512Chk.UseVisualStyleBackColor = true;
			this.row512Chk.CheckedChanged += new EventHandler(this.row512Chk_CheckedChanged);
			this.gb2.Controls.Add(this._8388608Chk);
			this.gb2.Controls.Add(this.row1Chk);
			this.gb2.Controls.Add(this._32768Chk);
			this.gb2.Controls.Add(this._65536Chk);
			this.gb2.Controls.Add(this._131072Chk);
			this.gb2.Controls.Add(this._262144Chk);
			this.gb2.Controls.Add(this._524288Chk);
			this.gb2.Location = new Point(12, 158);
			this.gb2.Name = "gb2";
			this.gb2.Size = new Size(240, 181);
			this.gb2.TabIndex = 41;
			this.gb2.TabStop = false;
			this.gb2.Text = "Titelzeile";
			this.gb1.Controls.Add(this.headerDgv);
			this.gb1.Location = new Point(12, 28);
			this.gb1.Name = "gb1";
			this.gb1.Size = new Size(778, 121);
			this.gb1.TabIndex = 39;
			this.gb1.TabStop = false;
			this.gb1.Text = "Tabellenkopf";
			this.headerDgv.AllowDrop = true;
			this.headerDgv.AllowUserToAddRows = false;
			this.headerDgv.AllowUserToDeleteRows = false;
			this.headerDgv.AllowUserToResizeColumns = false;
			this.headerDgv.AllowUserToResizeRows = false;
			this.headerDgv.BackgroundColor = SystemColors.Window;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.headerDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.headerDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.headerDgv.Location = new Point(20, 21);
			this.headerDgv.Name = "headerDgv";
			this.headerDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.headerDgv.Size = new Size(745, 83);
			this.headerDgv.TabIndex = 0;
			this.gb4.Controls.Add(this.row4Chk);
			this.gb4.Controls.Add(this.row8Chk);
			this.gb4.Controls.Add(this.breakLbl);
			this.gb4.Location = new Point(12, 421);
			this.gb4.Name = "gb4";
			this.gb4.Size = new Size(240, 91);
			this.gb4.TabIndex = 43;
			this.gb4.TabStop = false;
			this.gb4.Text = "Summe";
			this.row4Chk.AutoSize = true;
			this.row4Chk.Location = new Point(20, 20);
			this.row4Chk.Name = "row4Chk";
			this.row4Chk.Size = new Size(61, 17);
			this.row4Chk.TabIndex = 0;
			this.row4Chk.Text = "Summe";
			this.row4Chk.UseVisualStyleBackColor = true;
			this.row4Chk.CheckedChanged += new EventHandler(this.row4Chk_CheckedChanged);
			this.row8Chk.AutoSize = true;
			this.row8Chk.Location = new Point(20, 43);
			this.row8Chk.Name = "row8Chk";
			this.row8Chk.Size = new Size(105, 17);
			this.row8Chk.TabIndex = 1;
			this.row8Chk.Text = "Zwischensumme";
			this.row8Chk.UseVisualStyleBackColor = true;
			this.row8Chk.CheckedChanged += new EventHandler(this.row8Chk_CheckedChanged);
			this.breakLbl.AutoSize = true;
			this.breakLbl.Location = new Point(20, 66);
			this.breakLbl.Name = "breakLbl";
			this.breakLbl.Size = new Size(34, 13);
			this.breakLbl.TabIndex = 2;
			this.breakLbl.Text = "break";
			this.gb5.Controls.Add(this.tabsortLb);
			this.gb5.Location = new Point(15, 518);
			this.gb5.Name = "gb5";
			this.gb5.Size = new Size(237, 82);
			this.gb5.TabIndex = 44;
			this.gb5.TabStop = false;
			this.gb5.Text = "Sortierung";
			this.tabsortLb.Location = new Point(20, 18);
			this.tabsortLb.Name = "tabsortLb";
			this.tabsortLb.Size = new Size(201, 56);
			this.tabsortLb.TabIndex = 0;
			this.tabsortLb.SelectedIndexChanged += new EventHandler(this.tabsortLb_SelectedIndexChanged);
			this.resetBtn.Location = new Point(559, 556);
			this.resetBtn.Name = "resetBtn";
			this.resetBtn.Size = new Size(231, 23);
			this.resetBtn.TabIndex = 47;
			this.resetBtn.Text = "Reset";
			this.resetBtn.Click += new EventHandler(this.resetBtn_Click);
			this.gb9.Controls.Add(this.scaleTb);
			this.gb9.Controls.Add(this.scalesCb);
			this.gb9.Controls.Add(this.scalesLbl);
			this.gb9.Location = new Point(551, 364);
			this.gb9.Name = "gb9";
			this.gb9.Size = new Size(240, 54);
			this.gb9.TabIndex = 48;
			this.gb9.TabStop = false;
			this.gb9.Text = "Skalierung";
			this.scaleTb.Location = new Point(156, 19);
			this.scaleTb.Name = "scaleTb";
			this.scaleTb.Size = new Size(70, 20);
			this.scaleTb.TabIndex = 4;
			this.scaleTb.TextAlign = HorizontalAlignment.Center;
			this.scaleTb.Validating += new CancelEventHandler(this.scaleTb_Validating);
			this.scalesCb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.scalesCb.FormattingEnabled = true;
			this.scalesCb.Location = new Point(80, 19);
			this.scalesCb.Name = "scalesCb";
			this.scalesCb.Size = new Size(70, 21);
			this.scalesCb.TabIndex = 3;
			this.scalesCb.SelectedIndexChanged += new EventHandler(this.scalesCb_SelectedIndexChanged);
			this.scalesLbl.AutoSize = true;
			this.scalesLbl.Location = new Point(17, 23);
			this.scalesLbl.Name = "scalesLbl";
			this.scalesLbl.Size = new Size(48, 13);
			this.scalesLbl.TabIndex = 2;
			this.scalesLbl.Text = "Maßstab";
			this._8388608Chk.AutoSize = true;
			this._8388608Chk.Location = new Point(30, 112);
			this._8388608Chk.Name = "_8388608Chk";
			this._8388608Chk.Size = new Size(61, 17);
			this._8388608Chk.TabIndex = 6;
			this._8388608Chk.Text = "Gruppe";
			this._8388608Chk.UseVisualStyleBackColor = true;
			this._8388608Chk.CheckedChanged += new EventHandler(this._8388608Chk_CheckedChanged);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(803, 667);
			this.Controls.Add(this.gb9);
			this.Controls.Add(this.tabtypeLbl);
			this.Controls.Add(this.gb7);
			this.Controls.Add(this.saveBtn);
			this.Controls.Add(this.gb6);
			this.Controls.Add(this.gb3);
			this.Controls.Add(this.gb2);
			this.Controls.Add(this.gb1);
			this.Controls.Add(this.gb4);
			this.Controls.Add(this.gb5);
			this.Controls.Add(this.resetBtn);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "TableTabgenDlg";
			this.Text = "Einstellungen Tabelle";
			this.Load += new EventHandler(this.TableTabgenDlg_Load);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.resetBtn, 0);
			this.Controls.SetChildIndex(this.gb5, 0);
			this.Controls.SetChildIndex(this.gb4, 0);
			this.Controls.SetChildIndex(this.gb1, 0);
			this.Controls.SetChildIndex(this.gb2, 0);
			this.Controls.SetChildIndex(this.gb3, 0);
			this.Controls.SetChildIndex(this.gb6, 0);
			this.Controls.SetChildIndex(this.saveBtn, 0);
			this.Controls.SetChildIndex(this.gb7, 0);
			this.Controls.SetChildIndex(this.tabtypeLbl, 0);
			this.Controls.SetChildIndex(this.gb9, 0);
			this.panel4.ResumeLayout(false);
			this.gb7.ResumeLayout(false);
			this.gb7.PerformLayout();
			this.gb8.ResumeLayout(false);
			this.gb8.PerformLayout();
			this.gb6.ResumeLayout(false);
			((ISupportInitialize)this.tabSequDgv).EndInit();
			this.gb3.ResumeLayout(false);
			this.gb3.PerformLayout();
			this.gb2.ResumeLayout(false);
			this.gb2.PerformLayout();
			this.gb1.ResumeLayout(false);
			((ISupportInitialize)this.headerDgv).EndInit();
			this.gb4.ResumeLayout(false);
			this.gb4.PerformLayout();
			this.gb5.ResumeLayout(false);
			this.gb9.ResumeLayout(false);
			this.gb9.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
