using System;
using System.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriNia.Basics;
using SolriNia.Controls;

using DalreLor;

namespace SolriNia.Dialoge{
	public class BarWorkshopAttDlg : CplForm {

		public BarWorkshopAttDlg() : base() {
			InitializeComponent();
			m_isInitialized = true;
		}

		public BarWorkshopAttDlg(string cfg) : base() {
			DalreLor.Main.cfgSet(new object[] { "*WORKSHOP*", "CFG" }, cfg);

			string mode = "CAPTION";
			// CAPTION serves as the default mode when the store has no DRAWING/MODE entry.
			DalreLor.Main.cfgGet(new object[] { cfg, "DRAWING", "MODE" }, ref mode);

			// Automatic binding runs only while the BIND node for this mode does not exist.
			// ath_bar_workshop_att_binds creates a *** placeholder under that node, so later
			// openings skip this step and keep the user's bindings.
			if (DalreLor.Main.cfgGet(new object[] { cfg, "BIND", mode }) == null) {
				ath_bar_workshop_att_binds(mode, true);
			}

			InitializeComponent();
			m_isInitialized = true;
		}

		/// <summary>
		/// Builds the value box and the two grid columns, then fills every control from the store.
		/// The two columns match the two-element rows (label and value) written by
		/// ath_bar_workshop_att_defaults.
		/// </summary>
		public override void DlgInit() {
			//ATH_CS_BAR_173
			setFormText("ATH_CS_BAR_173", "Zuordnung Attribute");

			// ------------------

			this.m_helpTopic = "~_ST3D_BAR_DRAW";
			this.m_bez = "BAR_WORKSHOP_ATT";

			// The resource map is filled and applied to the controls before the help texts are
			// registered.
			setRscMAP();
			setHelpMAP();

			// ------------------

			cplEditProp prop_string = new cplEditProp();
			// The value box takes free text, which the value action writes to the active
			// attribute's VALUE entry.
			prop_string.type = cplTextBox.type.kString;
			prop_string.flag = 0;
			this.tb_value.setEditFlags(prop_string);

			// ... att_lst

			CplColumnProp prop_att_lst = new CplColumnProp();
			prop_att_lst.type = CplDataGridView.DataType.kString;
			prop_att_lst.format = (lFormat)this.getFormat();
			prop_att_lst.flag = 0;
			// Both columns share one property object. The first column shows an attribute's LABEL;
			// the second shows its VALUE or its bind preview.
			this.dgv_att_lst.Clear();
			this.dgv_att_lst.InsertColumn(DalreLor.Main.msgGet("ATH_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, prop_att_lst);
			this.dgv_att_lst.InsertColumn(DalreLor.Main.msgGet("ATH_", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 }, CplDataGridView.ColumnType.kTextbox, null, prop_att_lst);

			ath_bar_workshop_att_defaults();
		}

		private void setRscMAP() {

			// Each entry ties a control name to a message key and a fallback text; upd then
			// applies the map to the form's controls.
			this.RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
			this.RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

			this.RSC_MAP.Add(new CtrlResourceItem(radio_caption.Name, "ATH_CS_BAR_174", "Plankopf"));
			this.RSC_MAP.Add(new CtrlResourceItem(radio_frame.Name, "ATH_CS_BAR_175", "Planrahmen"));

			this.RSC_MAP.Add(new CtrlResourceItem(lbl_att.Name, "ATH_CS_BAR_176", "Attribute"));
			this.RSC_MAP.Add(new CtrlResourceItem(lbl_value.Name, "ATH_CS_BAR_177", "Werte"));

			upd("RSC", this.Controls);
		}

		private void setHelpMAP() {
			// Help texts for the buttons, keyed by control name in the same way as the resource
			// map.
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));

			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		/// <summary>
		/// The radio buttons react to Click, so the Checked changes made by
		/// ath_bar_workshop_att_defaults do not start an action.
		/// </summary>
		private void radio_caption_Click(object sender, EventArgs e) {
			this.ath_bar_workshop_att_action("caption");
		}

		private void radio_frame_Click(object sender, EventArgs e) {
			this.ath_bar_workshop_att_action("frame");
		}

		/// <summary>
		/// Index of the grid row most recently entered, or -1 before any row is entered. The
		/// att_lst action uses it as an index into the attribute key list.
		/// </summary>
		private int m_curRow = -1;
		/// <summary>
		/// True only while a RowEnter is being handled. This tells the refresh it triggers not to
		/// set the row selection itself.
		/// </summary>
		private bool rowChanged = false;

		private void dgv_att_lst_RowEnter(object sender, DataGridViewCellEventArgs e) {
			m_curRow = -1;

			// Get the current RowIndex
			m_curRow = e.RowIndex;

			// The flag wraps the action call: the refresh inside that call reads the flag, and the
			// flag is reset right after.
			rowChanged = true;
			this.ath_bar_workshop_att_action("att_lst");
			rowChanged = false;
		}

		private void dgv_att_lst_SelectionChanged(object sender, EventArgs e) {
		}

		private void btn_attach_Click(object sender, EventArgs e) {
			this.ath_bar_workshop_att_action("attach");
		}

		private void btn_detach_Click(object sender, EventArgs e) {
			this.ath_bar_workshop_att_action("detach");
		}

		private void lb_bind_lst_SelectedIndexChanged(object sender, EventArgs e) {
			this.ath_bar_workshop_att_action("bind_lst");
		}

		private void tb_value_Validating(object sender, CancelEventArgs e) {
			// Only text the user changed is written back, so leaving the box untouched neither
			// rewrites VALUE nor refreshes the view.
			if (((cplTextBox)sender).Modified == true) {
				this.ath_bar_workshop_att_action("value");
			}
		}

		/// <summary>
		/// Turns one UI event, named by key, into a configuration change and then refreshes the
		/// view. The att_lst and bind_lst keys write nothing and skip the refresh when the
		/// selection equals the stored one.
		/// </summary>
		private void ath_bar_workshop_att_action(string key) {

			// A refresh changes control states and selections, which raises RowEnter and
			// SelectedIndexChanged. This guard makes those events do nothing until the refresh
			// ends.
			if (this.m_defaults_is_running == true) {
				return;
			}

			string WORKSHOP_SP = "";
			// These are the same lookups as in ath_bar_workshop_att_defaults, so both methods work
			// on the same mode, layout and DWT key.
			DalreLor.Main.cfgGet(new object[] { "*WORKSHOP*", "CFG" }, ref WORKSHOP_SP);

			string mode = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "MODE" }, ref mode);
			if (mode.Length == 0) {
				mode = "CAPTION";
			}

			string layout = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "LAYOUT" }, ref layout);
			string dwt = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DWT" }, ref dwt);

			string[] act_att_lst_array = new string[] { };
			//actual process attribute list keys [so you can "click into" your att-list"]
			DalreLor.DataItem h_att_lst = DalreLor.Main.cfgGet(new object[] { "*DWT*", dwt, "LAYOUT", layout, mode, "ATT" });
			// The key list sets the grid's row order, so grid row n maps to the attribute key at
			// position n.
			object[] att_keys = new object[] { };
			if (h_att_lst != null) {
				h_att_lst.getKeyList(ref att_keys);
			}
			if (att_keys.Length > 0) {
				act_att_lst_array = new string[att_keys.Length];
				att_keys.CopyTo(act_att_lst_array, 0);
			}

			string act_att_lst = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "ACT_ATT" }, ref act_att_lst);
			// Called with init false: the returned texts have used binds cleared, and no automatic
			// binding happens here.
			DalreLor.DataItem h_binds = ath_bar_workshop_att_binds(mode, false);

			string act_bind = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "ACT_BIND" }, ref act_bind);

			if (key == "frame") {
				// Switching mode only stores the new mode; the refresh then loads the attributes
				// and binds for that mode.
				DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "DRAWING", "MODE" }, "FRAME");
				this.ath_bar_workshop_att_defaults();
				return;
			}
			else if (key == "caption") {
				DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "DRAWING", "MODE" }, "CAPTION");
				this.ath_bar_workshop_att_defaults();
				return;
			}
			else if (key == "att_lst") {
				int row_cur = -1;
				// Get the current RowIndex
				row_cur = m_curRow;

				// A row of -1 gives the empty key. If the stored ACT_ATT differs from it, ACT_ATT
				// is cleared and the refresh falls back to the first attribute.
				string t_act_att_lst = "";
				if (row_cur != -1) {
					t_act_att_lst = act_att_lst_array[row_cur];
				}

				// Entering the row that is already active changes nothing and skips the refresh.
				if (t_act_att_lst != act_att_lst) {
					DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "DRAWING", "ACT_ATT" }, t_act_att_lst);
					this.ath_bar_workshop_att_defaults();

					return;
				}
			}
			else if (key == "bind_lst") {
				// The list shows only free binds, so its index is looked up in the same filtered
				// key list that filled it.
				int pos = this.lb_bind_lst.SelectedIndex;

				att_keys = new object[] { };
				if (h_binds != null) {
					att_keys = free_bind_keys(h_binds);
				}

				string t_act_bind = (string)att_keys[pos];
				if (t_act_bind != act_bind) {
					DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "DRAWING", "ACT_BIND" }, t_act_bind);
					this.ath_bar_workshop_att_defaults();

					return;
				}
			}
			else if (key == "attach") {
				// Binds the active attribute to the active bind. After the refresh that bind
				// counts as used and leaves the list, and the value box is disabled for this
				// attribute.
				DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "BIND", mode, act_att_lst }, act_bind);

				string bez = "";
				if (h_binds != null) {
					h_binds.get(act_bind, ref bez);
				}
				this.ath_bar_workshop_att_defaults();

				return;
			}
			else if (key == "detach") {
				string t_bind = "";
				// The removed bind becomes the active bind again. It is free once more after the
				// refresh, so it is selected in the list.
				DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "BIND", mode, act_att_lst }, ref t_bind);

				DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "BIND", mode, act_att_lst }, null);
				DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "DRAWING", "ACT_BIND" }, t_bind);

				this.ath_bar_workshop_att_defaults();

				return;
			}
			else if (key == "value") {
				String val = this.tb_value.Text;
				// A typed value goes to the attribute's VALUE in the DWT layout data, not to the
				// workspace node. A bound attribute shows its bind preview instead.
				DalreLor.Main.cfgSet(new object[] { "*DWT*", dwt, "LAYOUT", layout, mode, "ATT", act_att_lst, "VALUE" }, val);
				this.ath_bar_workshop_att_defaults();

				return;
			}
		}

		private void ath_bar_workshop_att_defaults() {

			// Stays set for the whole refresh, so events raised by the control updates below are
			// ignored by ath_bar_workshop_att_action; it is cleared at the end.
			m_defaults_is_running = true;

			DataItem h_att_lst = new DataItem();

			string WORKSHOP_SP = "";
			DalreLor.Main.cfgGet(new object[] { "*WORKSHOP*", "CFG" }, ref WORKSHOP_SP);

			string mode = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "MODE" }, ref mode);
			if (mode.Length == 0) {
				mode = "CAPTION";
			}

			string layout = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "LAYOUT" }, ref layout);
			string dwt = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DWT" }, ref dwt);

			string[] act_att_lst_array = new string[] { };
			// Without both a DWT key and a layout no attribute lookup is made, and the empty key
			// array leads to the disabled state below.
			if (dwt.Length > 0 && layout.Length > 0) {
				//actual process attribute list keys [so you can "click into" your att-list"]
				h_att_lst = DalreLor.Main.cfgGet(new object[] { "*DWT*", dwt, "LAYOUT", layout, mode, "ATT" });
				object[] att_keys = new object[] { };
				if (h_att_lst != null) {
					h_att_lst.getKeyList(ref att_keys);
				}
				if (att_keys.Length > 0) {
					act_att_lst_array = new string[att_keys.Length];
					att_keys.CopyTo(act_att_lst_array, 0);
				}
			}
			// Writes the mode back, so a missing entry is stored as CAPTION.
			DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "DRAWING", "MODE" }, mode);

			lbl_layout.Text = (layout.Length > 0) ? layout : "";
			lbl_dwt.Text = (dwt.Length > 0) ? dwt : "";
			// Any mode other than CAPTION is shown as frame.
			if (mode == "CAPTION") {
				radio_caption.Checked = true;
				radio_frame.Checked = false;
			}
			else {
				radio_caption.Checked = false;
				radio_frame.Checked = true;
			}

			// The mapping controls are enabled only when a DWT key, a layout and at least one
			// attribute key are present.
			if (dwt.Length > 0 && layout.Length > 0 && act_att_lst_array.Length > 0){
				//enable all ...
				Control[] ctls;
				ctls = new Control[] { dgv_att_lst, lb_bind_lst, tb_value, btn_attach, btn_detach };
				foreach (Control item in ctls) {
					item.Enabled = true;
				}


				// ... Attribute List

				act_att_lst_array = new string[] { };
				//actual process attribute list keys [so you can "click into" your att-list"]
				h_att_lst = DalreLor.Main.cfgGet(new object[] { "*DWT*", dwt, "LAYOUT", layout, mode, "ATT" });
				object[] att_keys = new object[] { };
				if (h_att_lst != null) {
					h_att_lst.getKeyList(ref att_keys);
				}
				if (att_keys.Length > 0) {
					act_att_lst_array = new string[att_keys.Length];
					att_keys.CopyTo(act_att_lst_array, 0);
				}

				string act_att_lst = "";
				DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "ACT_ATT" }, ref act_att_lst);
				// An ACT_ATT that is empty or no longer among the keys is replaced by the first
				// key. For example, keys {A, B} with a stored C give A.
				if (act_att_lst_array.Length > 0 && Array.IndexOf(act_att_lst_array, act_att_lst) == -1) {
					act_att_lst = act_att_lst_array[0];
				}
				DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "DRAWING", "ACT_ATT" }, act_att_lst);

				// Row i shows key i's LABEL and either the preview from
				// ath_workshop_att_bind_value (if the key is bound) or its stored VALUE. Rows past
				// the key count are then removed, so 3 keys in a grid of 5 rows leave rows 0 to 2.
				for (int i = 0; i < act_att_lst_array.Length; i++) {

					string designator = "";
					DalreLor.Main.cfgGet(new object[] { "*DWT*", dwt, "LAYOUT", layout, mode, "ATT", act_att_lst_array[i], "LABEL" }, ref designator);
					string val = "";
					DalreLor.Main.cfgGet(new object[] { "*DWT*", dwt, "LAYOUT", layout, mode, "ATT", act_att_lst_array[i], "VALUE" }, ref val);

					string bind = "";
					DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "BIND", mode, act_att_lst_array[i] }, ref bind);

					if (bind.Length > 0) {
						this.dgv_att_lst.UpdateLine(i, new object[] { designator, this.ath_workshop_att_bind_value(bind) });
					}
					else {
						this.dgv_att_lst.UpdateLine(i, new object[] { designator, val });
					}
				}
				this.dgv_att_lst.RemoveLinesFrom(act_att_lst_array.Length);

				if (act_att_lst.Length > 0) {
					string bind_act = "";
					DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "BIND", mode, act_att_lst }, ref bind_act);
					string val_act_att_lst = "";
					DalreLor.Main.cfgGet(new object[] { "*DWT*", dwt, "LAYOUT", layout, mode, "ATT", act_att_lst, "VALUE" }, ref val_act_att_lst);

					if (act_att_lst_array.Length > 0 && Array.IndexOf(act_att_lst_array, act_att_lst) != -1) {
						int pos = -1;
						pos = Array.IndexOf(act_att_lst_array, act_att_lst);
						// Skipped while a RowEnter is being handled, because the user has just
						// entered that row.
						if (pos != -1 && this.rowChanged != true) {
							this.dgv_att_lst.Rows[pos].Selected = true;
						}
					}

					// A bound attribute takes no typed value: the box is emptied and disabled, and
					// only detach is offered. An unbound attribute shows its VALUE and offers
					// attach.
					if (bind_act.Length > 0) {
						this.tb_value.Text = "";
						this.tb_value.Enabled = false;
						this.btn_detach.Enabled = true;
						this.btn_attach.Enabled = false;
					}
					else {
						this.tb_value.Text = val_act_att_lst;
						this.tb_value.Enabled = true;
						this.btn_detach.Enabled = false;
						this.btn_attach.Enabled = true;
					}

					// With init false, stale bindings are still removed, but nothing is bound
					// automatically.
					DataItem h_binds = ath_bar_workshop_att_binds(mode, false);

					string act_bind = "";
					DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "ACT_BIND" }, ref act_bind);
					att_keys = new object[] { };
					if (h_binds != null) {
						att_keys = free_bind_keys(h_binds);
					}
					// An ACT_BIND that is no longer free, for example one just attached, is
					// replaced by the first free bind. With no free binds, the old value stays.
					if (att_keys.Length > 0 && Array.IndexOf(att_keys, act_bind) == -1) {
						act_bind = (string)att_keys[0];
					}
					DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "DRAWING", "ACT_BIND" }, act_bind);

					// Display texts are added in key order so the list index equals the key index
					// used by the bind_lst action and the selection below; att_keys holds only the
					// free binds, which have a text.
					this.lb_bind_lst.Items.Clear();
					foreach (string item in att_keys) {
						string bind = "";
						h_binds.get(item, ref bind);
						this.lb_bind_lst.Items.Add(bind);
					}
					// The selection is set only when ACT_BIND is among the free keys. An empty
					// ACT_BIND disables the list and the attach button.
					if (act_bind.Length > 0) {
						if (att_keys.Length > 0 && Array.IndexOf(att_keys, act_bind) != -1) {
			
							this.lb_bind_lst.SelectedIndex = Array.IndexOf(att_keys, act_bind);
						}
					}
					else {
						this.lb_bind_lst.Enabled = false;
						this.btn_attach.Enabled = false;
					}

					// A full refresh hides the error marker and clears the message.
					pb_error.Visible = false;
					lbl_msg.Text = "";
				}
			}
			else {
				// With no DWT key, no layout or no attributes, the grid, list and value box are
				// emptied and all mapping controls disabled. A red marker and a message naming the
				// missing caption or frame are shown.
				this.dgv_att_lst.RemoveLinesFrom(0);
				this.lb_bind_lst.Items.Clear();
				this.tb_value.Text = "";

				Control[] ctls;
				ctls = new Control[] { dgv_att_lst, lb_bind_lst, tb_value, btn_attach, btn_detach };
				foreach (Control item in ctls) {
					item.Enabled = false;
				}

				pb_error.Visible = true;
				pb_error.BackColor = System.Drawing.Color.Red;
				if (mode == "CAPTION") {
					lbl_msg.Text = DalreLor.Main.msgGet("ATH_CS_BAR_166", "Kein Plankopf im Layout");
				}
				else {
					lbl_msg.Text = DalreLor.Main.msgGet("ATH_CS_BAR_167", "Kein Planrahmen im Layout");
				}
			}

			// Only after this reset do control events reach ath_bar_workshop_att_action again.
			m_defaults_is_running = false;
		}

		/** ath_bar_workshop_att_key
		*
		*
		*@return 
		*/
		public static DataItem ath_bar_workshop_att_key() {
			// Per mode, maps each bind key to alternative attribute names.
			// ath_bar_workshop_att_binds adds the bind key itself as the first candidate, so
			// CAPTION/USER matches attributes named USER, DRAW or GEZ. FRAME has only PATH.
			DataItem h_wrk_att = new DataItem();
			//Attribut Kb. - Komponentenbibliothek
			h_wrk_att.set(new object[]{"FRAME","PATH"}, new string[]{"ATH_PATH_PL"});
			h_wrk_att.set(new object[]{"CAPTION","CCOM"}, new string[]{"ORDER","AUFTR"});
			h_wrk_att.set(new object[]{"CAPTION","CPART"}, new string[]{"PART","TA"});
			h_wrk_att.set(new object[]{"CAPTION","PROJECT"}, new string[]{"OBJECT","OBJEKT"});
			h_wrk_att.set(new object[]{"CAPTION","ARCHITECT"}, new string[]{"ARCHITEKT"});
			h_wrk_att.set(new object[]{"CAPTION","CREAT"}, new string[]{"ERST_DATUM"});
			h_wrk_att.set(new object[]{"CAPTION","USER"}, new string[]{"DRAW","GEZ"});
			h_wrk_att.set(new object[]{"CAPTION","SCALE"}, new string[]{"MASST"});
			h_wrk_att.set(new object[]{"CAPTION","FILE"}, new string[]{"DATEI"});
			h_wrk_att.set(new object[]{"CAPTION","DATE_TIME"}, new string[]{"DATUM_ZEIT"});
			h_wrk_att.set(new object[]{"CAPTION","LAYOUT"}, new string[]{"LAYOUT"});
			h_wrk_att.set(new object[]{"CAPTION","PATH"}, new string[]{"PATH"});
			h_wrk_att.set(new object[]{"CAPTION","TIME"}, new string[]{"TIME"});
			h_wrk_att.set(new object[]{"CAPTION","PAGE"},	new string[]{"SEITE" });
			
			return h_wrk_att;
		}

		/** ath_bar_workshop_att_binds
		 *
		 *@param mode str
		 *@param init var
		 *@return 
		 */
		public static DataItem ath_bar_workshop_att_binds( string mode,
															bool init
            ) {
			// Returns a map from bind key to display text for the given mode, built from message
			// keys with fallback texts. Before returning, it removes bindings to attributes that
			// are gone, binds automatically when init is true, and clears the text of every bind
			// that is in use.
			DataItem h_binds = new DataItem();

			string WORKSHOP_SP = "";
			DalreLor.Main.cfgGet(new object[] { "*WORKSHOP*", "CFG" }, ref WORKSHOP_SP);
			string dwt = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DWT" }, ref dwt);
			string layout = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "LAYOUT" }, ref layout);
			string tag_mode = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "TAGGING_MODE" }, ref tag_mode);

			// Texts that start with "- " mark combined binds, whose preview joins several parts
			// with +.
			h_binds.set("PATH",			DalreLor.Main.msgGet("PLKO25", "Zeichnungspfad"));
			h_binds.set("PATH_FULL",	"- " + DalreLor.Main.msgGet("ATH_CS_BAR_170", "Zeichnungspfad Datei"));
			h_binds.set("FILE",			DalreLor.Main.msgGet("PLKO22", "Datei"));
			h_binds.set("LAYOUT",		DalreLor.Main.msgGet("PLKO24", "Layout"));
			h_binds.set("SCALE",		DalreLor.Main.msgGet("PLKO20", "Massstab/Format"));
			h_binds.set("CREAT",		DalreLor.Main.msgGet("PLKO18", "Erstellungsdatum"));
			h_binds.set("DATE",			DalreLor.Main.msgGet("ATH_CS_BAR_165", "Datum"));
			h_binds.set("DATE_TIME",	"- " + DalreLor.Main.msgGet("PLKO23", "Datum, Zeit"));
			h_binds.set("TIME",			DalreLor.Main.msgGet("PLKO26", "Zeit"));
			h_binds.set("USER",			DalreLor.Main.msgGet("ATH_CS_BAR_163", "Bearbeiter"));
			h_binds.set("CCOM",			DalreLor.Main.msgGet("PLKO09", "Auftrag"));
			h_binds.set("CCOM_CPART",	"- " + DalreLor.Main.msgGet("PLKO09", "Auftrag") + "+" + DalreLor.Main.msgGet("PLKO10", "Teilauftrag"));

			// CPOS and the combined CCOM_CPART_CPOS text name the tag or the position, depending
			// on TAGGING_MODE.
			string msg_tag_pos = (tag_mode == "TAGGING")?DalreLor.Main.msgGet("ATH_C3D_105", "Kennung"):DalreLor.Main.msgGet("ATH_CS_BAR_168", "Position");

			h_binds.set("CCOM_CPART_CPOS",	"- " + DalreLor.Main.msgGet("PLKO09", "Auftrag") + "+" + DalreLor.Main.msgGet("PLKO10", "Teilauftrag") + "+" + msg_tag_pos);
			h_binds.set("CPART",		DalreLor.Main.msgGet("PLKO10", "Teilauftrag"));
			h_binds.set("CPOS",			msg_tag_pos);
			h_binds.set("ORDER",		DalreLor.Main.msgGet("ATH_CS_BAR_161", "Artikel"));
			h_binds.set("ORDER_LABEL",	"- " + DalreLor.Main.msgGet("ATH_CS_BAR_161", "Artikel") + "+" + DalreLor.Main.msgGet("ATH_CS_BAR_164", "Bezeichnung"));
			h_binds.set("LABEL",		DalreLor.Main.msgGet("ATH_CS_BAR_164", "Bezeichnung"));

			h_binds.set("NBR",			DalreLor.Main.msgGet("ATH_C3D_182", "Stückzahl"));
			h_binds.set("PROJECT",		DalreLor.Main.msgGet("ATH_C3D_183", "Bezeichnung Auftrag"));
			h_binds.set("LOT",			DalreLor.Main.msgGet("ATH_C3D_184", "Bezeichnung Teilauftrag"));
			h_binds.set("BGR",			DalreLor.Main.msgGet("ATH_C3D_185", "Baugruppe"));
			h_binds.set("MAT",			DalreLor.Main.msgGet("ATH_C3D_186", "Material"));

			// LEN is offered only when the workspace key is *BAR_EXT*.
			if (WORKSHOP_SP == "*BAR_EXT*") {
				h_binds.set("LEN",			DalreLor.Main.msgGet("ATH_C3D_187", "Länge"));
			}

			h_binds.set("ARCHITECT",	DalreLor.Main.msgGet("ATH_BUILD_012", "Architekt"));
			h_binds.set("PAGE",			DalreLor.Main.msgGet("ATH_C3D_188", "Seite"));

			//init secondary (system binded) attributes (found in dwg and used as system attributes)
			object[] att_dwg_lst = new object[] { };

			// The attribute names present in the layout's DWT data for this mode. They decide
			// which bindings survive and which attributes automatic binding may use.
			DalreLor.Main.cfgDir(new object[] { "*DWT*", dwt, "LAYOUT", layout, mode, "ATT" }, ref att_dwg_lst);
			
			//bind of workshop-key-list [binding connection] 
			DalreLor.DataItem h_wks = ath_bar_workshop_att_key().get(mode);
			// The *** placeholder makes the BIND/mode node exist even when there are no bindings.
			// The constructor tests that node to decide whether to bind automatically, and the
			// placeholder is dropped from the listing below.
			if (DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "BIND", mode, "***" }) == null) {
				DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "BIND", mode, "***" }, "");
			}

			object[] lst_binds = new object[] { };
			if (DalreLor.Main.cfgDir(new object[] { WORKSHOP_SP, "BIND", mode }, ref lst_binds)) {
				lst_binds = CplArray.Remove<object>(lst_binds, "***");
			}

			// Deletes each binding whose attribute no longer appears in the layout's attribute
			// list.
			foreach (object item in  lst_binds) {
				if (!CplArray.Contains<object>(att_dwg_lst, item)){
					DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "BIND", mode, item }, null);
				}
			}

			// For each bind key in the alias table, the key and its aliases are checked against
			// the layout attributes. A present attribute without a binding gets that bind key, so
			// the first bind key to reach an attribute keeps it.
			if (init == true) {
				object[] wks_bind_lst = new object[] { };
				if (h_wks != null) {
					h_wks.getKeyList(ref wks_bind_lst);
				}

				foreach (object item in wks_bind_lst) {
					//init projekt atttribut list
					string[] att_pj_lst = new string[] { };
					h_wks.get(item, ref att_pj_lst);

					att_pj_lst = CplArray.InsertAt<string>(att_pj_lst, 0, (string)item);

					foreach (string t_item in att_pj_lst) {
						if (CplArray.Contains<object>(att_dwg_lst, t_item)) {

							if (DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "BIND", mode, t_item }) == null) {
								DalreLor.Main.cfgSet(new object[] { WORKSHOP_SP, "BIND", mode, t_item }, item);
							}	
						}
					}
				}
			}

			//init tertiarry attributes (full attribute list list of your work space)
			DalreLor.DataItem h_wrk_att_lst = DalreLor.Main.cfgGet(new object[] { "*DWT*", dwt, "LAYOUT", layout, mode, "ATT" });
			object[] att_wrk_lst = new object[] { };
			if (h_wrk_att_lst != null) {
				h_wrk_att_lst.getKeyList(ref att_wrk_lst);
			}
			for (int i = 0; i < att_wrk_lst.Length; i++) {
				string bind = "";
				if (DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "BIND", mode, att_wrk_lst[i] }, ref bind)) {
					h_binds.set(bind, null);
				}
			}

			return h_binds;
		}

		/// <summary>
		/// Returns, in key-list order, the bind keys whose text is non-empty. This order is the
		/// order of the items in the bind list box.
		/// </summary>
		private static object[] free_bind_keys(DataItem h_binds) {
			object[] keys = new object[] { };
			h_binds.getKeyList(ref keys);
			List<object> free = new List<object>();
			foreach (string k in keys) {
				string txt = "";
				h_binds.get(k, ref txt);
				if (txt.Length > 0) {
					free.Add(k);
				}
			}
			return free.ToArray();
		}

		/**	ath_workshop_att_bind_value
		 *
		 *	@param	bind
		 *	@return
		 */
		public string ath_workshop_att_bind_value(string bind) {
			// Builds the bracketed preview shown in the grid for a bound attribute, using the
			// workspace's drawing settings, the current time or localised texts. Unknown bind keys
			// give the empty string.
			string val = "";

			string WORKSHOP_SP = "";
			DalreLor.Main.cfgGet(new object[] { "*WORKSHOP*", "CFG" }, ref WORKSHOP_SP);

			string LAYOUT = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "LAYOUT" }, ref LAYOUT);
			string PATH = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "PATH" }, ref PATH);
			string PREFIX = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "PREFIX" }, ref PREFIX);
			string SCALE_MODE = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "SCALEMODE" }, ref SCALE_MODE);
			string CAN_NO_SCALE = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "DRAWING", "CANNOSCALE" }, ref CAN_NO_SCALE);
			string tag_mode = "";
			DalreLor.Main.cfgGet(new object[] { WORKSHOP_SP, "TAGGING_MODE" }, ref tag_mode);
			string msg_tag_pos = (tag_mode == "TAGGING") ? DalreLor.Main.msgGet("ATH_C3D_105", "Kennung") : DalreLor.Main.msgGet("ATH_CS_BAR_169", "Positionsnummer");


			if (bind == "DATE_TIME") {
				// The time part is added only when a tim_dat entry exists in the store.
				if (DalreLor.Main.cfgGet("tim_dat") != null) {
					val = "[" + DateTime.Now.ToShortDateString() + "," + DateTime.Now.ToShortTimeString() + "]";
				}
				else {
					val = "[" + DateTime.Now.ToShortDateString() + "]";
				}
			}
			else if (bind == "TIME") {
				val = "[" + DateTime.Now.ToLongTimeString() + "]";
			}
			else if (bind == "DATE") {
				val = "[" + DateTime.Now.ToShortDateString() + "]";
			}
			else if (bind == "CREAT") {
				val = "[" + DateTime.Now.ToShortDateString() + "]";
			}
			else if (bind == "PATH_FULL") {
				// For example, PATH "P/" and PREFIX "X" give [P/X****.dwg].
				val = "[" + PATH + PREFIX + "****.dwg]";
			}
			else if (bind == "PATH") {
				val = "[" + PATH + "]";
			}
			else if (bind == "FILE") {
				val = "[" + PREFIX + "****]";
			}
			else if (bind == "SCALE") {
				// FIX shows the stored CANNOSCALE value; any other scale mode shows the generic [M
				// 1:*].
				if (SCALE_MODE == "FIX") {
					val = "[" + CAN_NO_SCALE + "]";
				}
				else {
					val = "[M 1:*]";
				}
			}
			else if (bind == "LAYOUT") {
				val = "[" + LAYOUT + "]";
			}
			else if (bind == "CREATE") {
				val = "[" + DateTime.Now.ToShortDateString() + "]";
			}
			else if (bind == "CCOM") {
				val = "[" + DalreLor.Main.msgGet("PLKO09", "Auftrag") + "]";
			}
			else if (bind == "CCOM_CPART") {
				val = "[" + DalreLor.Main.msgGet("PLKO09", "Auftrag") + "+" + DalreLor.Main.msgGet("PLKO10", "Teilauftrag") + "]";
			}
			else if (bind == "CCOM_CPART_CPOS") {
				val = "[" + DalreLor.Main.msgGet("PLKO09", "Auftrag") + "+" + DalreLor.Main.msgGet("PLKO10", "Teilauftrag") + "+" + msg_tag_pos + "]";
			}
			else if (bind == "CPART") {
				val = "[" + DalreLor.Main.msgGet("PLKO10", "Teilauftrag") + "]";
			}
			else if (bind == "CPOS") {
				val = "[" + msg_tag_pos + "]";
			}
			else if (bind == "ORDER") {
				val = "[" + DalreLor.Main.msgGet("ATH_CS_BAR_162", "Artikelnummer") + "]";
			}
			else if (bind == "ORDER_LABEL") {
				val = "[" + DalreLor.Main.msgGet("ATH_CS_BAR_162", "Artikelnummer") + "+" + DalreLor.Main.msgGet("ATH_CS_BAR_164", "Bezeichnung") + "]";
			}
			else if (bind == "LABEL") {
				val = "[" + DalreLor.Main.msgGet("ATH_CS_BAR_164", "Bezeichnung") + "]";
			}
			else if (bind == "USER") {
				// Takes the current user from the username environment variable; if the variable
				// is unset, the result is [].
				val = "[" + System.Environment.GetEnvironmentVariable("username") + "]";
			}
			else if (bind == "NBR") {
				val = "[" + DalreLor.Main.msgGet("ATH_C3D_182", "Stückzahl") + "]";
			}
			else if (bind == "PROJECT") {
				val = "[" + DalreLor.Main.msgGet("ATH_C3D_183", "Bezeichnung Auftrag") + "]";
			}
			else if (bind == "LOT") {
				val = "[" + DalreLor.Main.msgGet("ATH_C3D_184", "Bezeichnung Teilauftrag") + "]";
			}
			else if (bind == "BGR") {
				val = "[" + DalreLor.Main.msgGet("ATH_C3D_185", "Baugruppe") + "]";
			}
			else if (bind == "MAT") {
				val = "[" + DalreLor.Main.msgGet("ATH_C3D_186", "Material") + "]";
			}
			else if (bind == "LEN") {
				val = "[" + DalreLor.Main.msgGet("ATH_C3D_187", "Länge") + "]";
			}
			else if (bind == "ARCHITECT") {
				val = "[" + DalreLor.Main.msgGet("ATH_BUILD_012", "Architekt") + "]";
			}
			else if (bind == "PAGE") {
				val = "[" + DalreLor.Main.msgGet("ATH_C3D_188", "Seite") + "]";
			}

			return val;
		}

		/** Clean up any resources being used.
		*/
		protected override void Dispose(bool disposing) {
			// components is disposed only on an explicit Dispose; base.Dispose then releases the
			// form itself.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/** InitializeComponent
		 */
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarWorkshopAttDlg));
			this.lbl_dwt = new System.Windows.Forms.Label();
			this.lbl_layout = new System.Windows.Forms.Label();
			this.radio_caption = new System.Windows.Forms.RadioButton();
			this.radio_frame = new System.Windows.Forms.RadioButton();
			this.dgv_att_lst = new SolriNia.Controls.CplDataGridView();
			this.lbl_att = new System.Windows.Forms.Label();
			this.lbl_value = new System.Windows.Forms.Label();
			this.btn_attach = new System.Windows.Forms.Button();
			this.btn_detach = new System.Windows.Forms.Button();
			this.tb_value = new SolriNia.Controls.cplTextBox();
			this.lbl_msg = new System.Windows.Forms.Label();
			this.pb_error = new System.Windows.Forms.PictureBox();
			this.lb_bind_lst = new System.Windows.Forms.ListBox();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_att_lst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_error)).BeginInit();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(397, 509);
			this.panel4.TabIndex = 0;
			// 
			// lbl_dwt
			// 
			this.lbl_dwt.AutoSize = true;
			this.lbl_dwt.Location = new System.Drawing.Point(12, 9);
			this.lbl_dwt.Name = "lbl_dwt";
			this.lbl_dwt.Size = new System.Drawing.Size(40, 13);
			this.lbl_dwt.TabIndex = 1;
			this.lbl_dwt.Text = "lbl_dwt";
			// 
			// lbl_layout
			// 
			this.lbl_layout.AutoSize = true;
			this.lbl_layout.Location = new System.Drawing.Point(12, 31);
			this.lbl_layout.Name = "lbl_layout";
			this.lbl_layout.Size = new System.Drawing.Size(51, 13);
			this.lbl_layout.TabIndex = 2;
			this.lbl_layout.Text = "lbl_layout";
			// 
			// radio_caption
			// 
			this.radio_caption.AutoSize = true;
			this.radio_caption.Location = new System.Drawing.Point(15, 59);
			this.radio_caption.Name = "radio_caption";
			this.radio_caption.Size = new System.Drawing.Size(67, 17);
			this.radio_caption.TabIndex = 3;
			this.radio_caption.TabStop = true;
			this.radio_caption.Text = "Plankopf";
			this.radio_caption.UseVisualStyleBackColor = true;
			this.radio_caption.Click += new System.EventHandler(this.radio_caption_Click);
			// 
			// radio_frame
			// 
			this.radio_frame.AutoSize = true;
			this.radio_frame.Location = new System.Drawing.Point(140, 59);
			this.radio_frame.Name = "radio_frame";
			this.radio_frame.Size = new System.Drawing.Size(81, 17);
			this.radio_frame.TabIndex = 4;
			this.radio_frame.TabStop = true;
			this.radio_frame.Text = "Planrahmen";
			this.radio_frame.UseVisualStyleBackColor = true;
			this.radio_frame.Click += new System.EventHandler(this.radio_frame_Click);
			// 
			// dgv_att_lst
			// 
			this.dgv_att_lst.AllowUserToAddRows = false;
			this.dgv_att_lst.AllowUserToDeleteRows = false;
			this.dgv_att_lst.AllowUserToResizeRows = false;
			this.dgv_att_lst.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgv_att_lst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_att_lst.ColumnHeadersVisible = false;
			this.dgv_att_lst.Location = new System.Drawing.Point(15, 114);
			this.dgv_att_lst.MultiSelect = false;
			this.dgv_att_lst.Name = "dgv_att_lst";
			this.dgv_att_lst.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv_att_lst.Size = new System.Drawing.Size(378, 384);
			this.dgv_att_lst.TabIndex = 6;
			this.dgv_att_lst.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_att_lst_RowEnter);
			// 
			// lbl_att
			// 
			this.lbl_att.AutoSize = true;
			this.lbl_att.Location = new System.Drawing.Point(12, 90);
			this.lbl_att.Name = "lbl_att";
			this.lbl_att.Size = new System.Drawing.Size(46, 13);
			this.lbl_att.TabIndex = 5;
			this.lbl_att.Text = "Attribute";
			// 
			// lbl_value
			// 
			this.lbl_value.AutoSize = true;
			this.lbl_value.Location = new System.Drawing.Point(442, 90);
			this.lbl_value.Name = "lbl_value";
			this.lbl_value.Size = new System.Drawing.Size(36, 13);
			this.lbl_value.TabIndex = 9;
			this.lbl_value.Text = "Werte";
			// 
			// btn_attach
			// 
			this.btn_attach.Location = new System.Drawing.Point(399, 242);
			this.btn_attach.Name = "btn_attach";
			this.btn_attach.Size = new System.Drawing.Size(40, 23);
			this.btn_attach.TabIndex = 7;
			this.btn_attach.Text = "<";
			this.btn_attach.UseVisualStyleBackColor = true;
			this.btn_attach.Click += new System.EventHandler(this.btn_attach_Click);
			// 
			// btn_detach
			// 
			this.btn_detach.Location = new System.Drawing.Point(399, 271);
			this.btn_detach.Name = "btn_detach";
			this.btn_detach.Size = new System.Drawing.Size(40, 23);
			this.btn_detach.TabIndex = 8;
			this.btn_detach.Text = ">";
			this.btn_detach.UseVisualStyleBackColor = true;
			this.btn_detach.Click += new System.EventHandler(this.btn_detach_Click);
			// 
			// tb_value
			// 
			this.tb_value.Location = new System.Drawing.Point(444, 478);
			this.tb_value.Name = "tb_value";
			this.tb_value.Size = new System.Drawing.Size(172, 20);
			this.tb_value.TabIndex = 11;
			this.tb_value.Validating += new System.ComponentModel.CancelEventHandler(this.tb_value_Validating);
			// 
			// lbl_msg
			// 
			this.lbl_msg.AutoSize = true;
			this.lbl_msg.Location = new System.Drawing.Point(40, 515);
			this.lbl_msg.Name = "lbl_msg";
			this.lbl_msg.Size = new System.Drawing.Size(121, 13);
			this.lbl_msg.TabIndex = 12;
			this.lbl_msg.Tag = "";
			this.lbl_msg.Text = "Kein Plankopf im Layout";
			// 
			// pb_error
			// 
			this.pb_error.BackColor = System.Drawing.Color.Red;
			this.pb_error.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb_error.Location = new System.Drawing.Point(17, 515);
			this.pb_error.Name = "pb_error";
			this.pb_error.Size = new System.Drawing.Size(14, 14);
			this.pb_error.TabIndex = 49;
			this.pb_error.TabStop = false;
			// 
			// lb_bind_lst
			// 
			this.lb_bind_lst.FormattingEnabled = true;
			this.lb_bind_lst.Location = new System.Drawing.Point(445, 113);
			this.lb_bind_lst.Name = "lb_bind_lst";
			this.lb_bind_lst.Size = new System.Drawing.Size(171, 355);
			this.lb_bind_lst.TabIndex = 10;
			this.lb_bind_lst.SelectedIndexChanged += new System.EventHandler(this.lb_bind_lst_SelectedIndexChanged);
			// 
			// AthBarWorkshopAttDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(634, 541);
			this.Controls.Add(this.lb_bind_lst);
			this.Controls.Add(this.lbl_msg);
			this.Controls.Add(this.pb_error);
			this.Controls.Add(this.tb_value);
			this.Controls.Add(this.btn_detach);
			this.Controls.Add(this.btn_attach);
			this.Controls.Add(this.lbl_value);
			this.Controls.Add(this.lbl_att);
			this.Controls.Add(this.dgv_att_lst);
			this.Controls.Add(this.radio_frame);
			this.Controls.Add(this.radio_caption);
			this.Controls.Add(this.lbl_layout);
			this.Controls.Add(this.lbl_dwt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AthBarWorkshopAttDlg";
			this.Text = "BAR_WORKSHOP_ATT";
			this.Controls.SetChildIndex(this.lbl_dwt, 0);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.lbl_layout, 0);
			this.Controls.SetChildIndex(this.radio_caption, 0);
			this.Controls.SetChildIndex(this.radio_frame, 0);
			this.Controls.SetChildIndex(this.dgv_att_lst, 0);
			this.Controls.SetChildIndex(this.lbl_att, 0);
			this.Controls.SetChildIndex(this.lbl_value, 0);
			this.Controls.SetChildIndex(this.btn_attach, 0);
			this.Controls.SetChildIndex(this.btn_detach, 0);
			this.Controls.SetChildIndex(this.tb_value, 0);
			this.Controls.SetChildIndex(this.pb_error, 0);
			this.Controls.SetChildIndex(this.lbl_msg, 0);
			this.Controls.SetChildIndex(this.lb_bind_lst, 0);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv_att_lst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_error)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private Label lbl_dwt;
		private Label lbl_layout;
		private RadioButton radio_caption;
		private RadioButton radio_frame;
		/// <summary>
		/// Grid rows follow the attribute key order of the layout data; the attach and detach
		/// actions depend on this mapping.
		/// </summary>
		private CplDataGridView dgv_att_lst;
		private Label lbl_att;
		private Label lbl_value;
		private Button btn_attach;
		private Button btn_detach;
		private cplTextBox tb_value;
		private Label lbl_msg;
		private PictureBox pb_error;
		private ListBox lb_bind_lst;
		private IContainer components;

	};

}//namespace
