/*
 * Sets up the panel edit dialog and drives its part page, where the layers (SN entries) of the
 * edited PANEL part are listed and changed. DlgInit adds the two columns of sn_lst2_dgv and opens
 * the tab named by *PANEL_EDIT* MODE. Each control event is turned into a string key for action0,
 * extend_action or part_action. part_action opens the part read-write, takes the sorted layer
 * numbers and the current layer from *PANEL_EDIT* SNR, writes the change, closes the file and
 * refills the page through part_defaults. The grid events store the row in m_curRow before
 * part_action reads it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	// DlgInit, Schichtliste (Seite "Teil") und die Ereignisse, die PanelEditDlg.Designer.cs verdrahtet.
	public partial class PanelEditDlg : CplForm
	{
		// TXTGEN-Bit des Praefix (ath_panel_sn_lst)
		const int WM_USER = 1024;

		// Zeile der Schichtliste, die zuletzt betreten wurde
		int m_curRow = -1;
		// Laeuft die Auswahl einer Zeile durch den Benutzer, wird die Auswahl nicht neu gesetzt.
		bool rowChanged = false;

		public override void DlgInit()
		{
			init();
			// Schichtliste der Seite "Erweitert" (extend_defaults): Dicke und Bezeichnung, wie ath_panel_sn_lst sie liefert
			CplColumnProp format = new CplColumnProp();
			format.type = CplDataGridView.DataType.kFloat;
			format.align = CplColumnProp.ColumnAlign.A_MiddleCenter;
			sn_lst2_dgv.InsertColumn(Main.msgGet("ATH_DCL_ST3D_081", "Schicht"), 70, CplDataGridView.ColumnType.kTextbox, null, format);
			format = new CplColumnProp();
			format.type = CplDataGridView.DataType.kString;
			format.align = CplColumnProp.ColumnAlign.A_MiddleLeft;
			sn_lst2_dgv.InsertColumn(Main.msgGet("ATH_DCL_ST3D_036", "Material"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 50, 120 }, CplDataGridView.ColumnType.kTextbox, null, format);
			string mode = "PART";
			Main.cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode);
			// MODE EXTEND selects tab 1 and ADMIN selects tab 2; PART or any other value selects
			// tab 0.
			int tab = (mode == "EXTEND") ? 1 : (mode == "ADMIN") ? 2 : 0;
			// Setting SelectedIndex to the index it already has raises no SelectedIndexChanged, so
			// in that case tab_change is sent to action0 directly; otherwise the event handler
			// sends it.
			if (TabCtrl.SelectedIndex == tab) action0("tab_change");
			else TabCtrl.SelectedIndex = tab;
		}

		#region Seite "Teil"
		private void part_action(string key)
		{
			// Returns while m_defaults_is_running is set, so control changes made while that flag
			// is set do not write back into the part.
			if (m_defaults_is_running) return;

			Ename elem = new Ename();
			// Without a PANEL edit object, prt stays the empty pointer created here and the calls
			// below go to it.
			DtaFilePointer prt = new DtaFilePointer();
			if (Main.editObj(ref elem, "PANEL"))
				prt = DtaFilePointer.open(DtaType.kPrt, DtaFilePointer.kReadWrite, elem, null);

			object[] SN_keys = new object[0];
			prt.dir("SN", ref SN_keys);
			// Empty keys are dropped and the rest sorted; m_curRow is used as an index into this
			// sorted array.
			SN_keys = CplArray.Remove(SN_keys, "");
			Array.Sort(SN_keys);
			int SNr = -1;
			// The stored layer is kept only if it still exists, otherwise the lowest layer number
			// is taken. Example: SNR 5 with layers 0, 1, 2 gives SNr 0. With no layers SNr keeps
			// the stored value, or -1 when none is stored.
			Main.cfgGet(new object[] { "*PANEL_EDIT*", "SNR" }, ref SNr);
			if (SN_keys.Length > 0 && !CplArray.Contains(SN_keys, (object)SNr))
				SNr = (int)SN_keys[0];

			if (key == "sn_lst")
			{
				// Acts only when the entered row is a valid index naming a different layer than
				// the stored one, so re-entering the current row changes nothing. rowChanged is
				// true only during this part_defaults call, so that refill does not reset the row
				// the user picked.
				if (m_curRow >= 0 && m_curRow < SN_keys.Length && (int)SN_keys[m_curRow] != SNr)
				{
					Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, SN_keys[m_curRow]);
					rowChanged = true;
					part_defaults(false);
					rowChanged = false;
					image();
				}
			}
			else if (key == "cell" && SNr != -1)
			{
				// Spalten wie in part_defaults: Schicht (D), Ueberstand links (DX) / rechts (DXE)
				bool is_glpk = false;
				Main.cfgGet(new object[] { "*PANEL_EDIT*", "IS_GLPK" }, ref is_glpk);
				string cons = "";
				Main.cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "CNS" }, ref cons);
				// Grid column to SN key: with GLPK and constraint V the columns are D, DX, DXE;
				// with R they are D, DXE; otherwise D, DX. Example: column 1 under R writes DXE.
				string[] cols = (is_glpk && cons == "V") ? new string[] { "D", "DX", "DXE" }
					: (is_glpk && cons == "R") ? new string[] { "D", "DXE" } : new string[] { "D", "DX" };
				int col = sn_lst_dgv.CurrentCell == null ? -1 : sn_lst_dgv.CurrentCell.ColumnIndex;
				double val = 0.0;
				// A column past the table or a cell without a value writes nothing, but
				// part_defaults still refills the page.
				if (col >= 0 && col < cols.Length && sn_lst_dgv.getVal(m_curRow, col, ref val))
					prt.set(new object[] { "SN", SNr, cols[col] }, val);
				part_defaults(false);
			}
			else if (key == "eval" && SNr != -1)
			{
				prt.set(new object[] { "SN", SNr, "EVAL" }, eval_chk.Checked ? 1 : 0);
				part_defaults(false);
			}
			else if (key == "is_sandwich" && SNr != -1)
			{
				if (is_sandwich_chk.Checked)
				{
					// When checked, prt is closed before ath_panel_sandwich_sn_init runs for this
					// layer and opened again after it; when unchecked, the three sandwich keys are
					// set to null.
					DtaFilePointer.close(ref prt);
					ath_panel_sandwich_sn_init(elem, SNr);
					prt = DtaFilePointer.open(DtaType.kPrt, DtaFilePointer.kReadWrite, elem, null);
				}
				else
					foreach (string k in new string[] { "SW_T", "SW_D", "SW_ANG" })
						prt.set(new object[] { "SN", SNr, k }, null);
				DtaFilePointer.close(ref prt);
				part_defaults(false);
			}
			else if ((key == "SW_T" || key == "SW_D" || key == "SW_ANG") && SNr != -1)
			{
				cplTextBox tb = (key == "SW_T") ? sw_t_tb : (key == "SW_D") ? sw_d_tb : sw_ang_tb;
				double val = 0.0;
				// The stored value is read into val first, so if tb.getVal does not set it, the
				// same value is written back.
				prt.get(new object[] { "SN", SNr, key }, ref val);
				tb.getVal(ref val);
				prt.set(new object[] { "SN", SNr, key }, val);
				DtaFilePointer.close(ref prt);
				part_defaults(false);
			}
			else if (key == "sn_add")
			{
				// neue Schicht hinter der letzten
				int nr = (SN_keys.Length > 0) ? (int)SN_keys[SN_keys.Length - 1] + 1 : 0;
				// Since SN_keys is sorted, the new number is one above the highest: layers 0, 1, 3
				// give 4, and no layers give 0. The new layer gets EVAL 1 and becomes the stored
				// SNR.
				prt.set(new object[] { "SN", nr, "EVAL" }, 1);
				Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, nr);
				DtaFilePointer.close(ref prt);
				part_defaults(true);
			}
			else if (key == "sn_rem" && SNr != -1)
			{
				// After the layer is removed, the SN branch is renumbered by
				// ath_panel_sn_renumber. *PANEL_EDIT* SNR is not changed here, so if the old
				// number no longer exists, the next call falls back to the lowest layer.
				prt.set(new object[] { "SN", SNr }, null);
				prt.set("SN", ath_panel_sn_renumber(prt.get("SN")));
				DtaFilePointer.close(ref prt);
				part_defaults(true);
			}
			else if (key == "edit" && SNr != -1)
			{
				// die Schicht auf der Seite "Erweitert" bearbeiten
				TabCtrl.SelectedTab = tab_extend;
			}

			// Closes prt for the branches that did not close it, including a key that matched no
			// branch.
			DtaFilePointer.close(ref prt);
		}
		#endregion

		#region Ereignisse
		private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e) { action0("tab_change"); }
		private void cs_ins_btn_Click(object sender, EventArgs e) { action0("cs_ins"); }
		private void cs_prop_btn_Click(object sender, EventArgs e) { action0("cs_prop"); }
		private void cns_l_radio_Click(object sender, EventArgs e) { action0("cns_l"); }
		private void cns_v_radio_Click(object sender, EventArgs e) { action0("cns_v"); }
		private void cns_r_radio_Click(object sender, EventArgs e) { action0("cns_r"); }
		private void l_get_btn_Click(object sender, EventArgs e) { action0("l_get"); }
		private void e_get_btn_Click(object sender, EventArgs e) { action0("e_get"); }
		private void v_get_btn_Click(object sender, EventArgs e) { action0("v_get"); }
		/// <summary>
		/// The Validating handlers act only when the box was modified, so tabbing through unchanged
		/// boxes writes nothing.
		/// </summary>
		private void l_tb_Validating(object sender, CancelEventArgs e) { if (((cplTextBox)sender).Modified) action0("l"); }
		private void e_tb_Validating(object sender, CancelEventArgs e) { if (((cplTextBox)sender).Modified) action0("e"); }
		private void v_tb_Validating(object sender, CancelEventArgs e) { if (((cplTextBox)sender).Modified) action0("v"); }
		private void mirror_chk_CheckedChanged(object sender, EventArgs e) { action0("mirror"); }
		private void expl_chk_CheckedChanged(object sender, EventArgs e) { action0("expl"); }
		private void is_txt_chk_CheckedChanged(object sender, EventArgs e) { action0("is_txt"); }
		private void htxt_tb_Validating(object sender, CancelEventArgs e) { if (((cplTextBox)sender).Modified) action0("htxt"); }
		private void htxt_reset_btn_Click(object sender, EventArgs e) { action0("htxt_reset"); }
		private void is_dim_chk_CheckedChanged(object sender, EventArgs e) { action0("is_dim"); }
		private void dim_mode_btn_Click(object sender, EventArgs e) { action0("dim_mode"); }

		/// <summary>
		/// rowChanged is set around extend_action so the refill it causes keeps the row the user
		/// entered.
		/// </summary>
		private void sn_lst2_dgv_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			m_curRow = e.RowIndex;
			rowChanged = true;
			extend_action("sn_lst");
			rowChanged = false;
		}
		private void is_edge_chk_CheckedChanged(object sender, EventArgs e) { extend_action("is_edge"); }
		private void edge_cb_SelectedIndexChanged(object sender, EventArgs e) { extend_action("edge"); }

		/// <summary>
		/// m_curRow is set before part_action, which reads it.
		/// </summary>
		private void sn_lst_dgv_RowEnter(object sender, DataGridViewCellEventArgs e) { m_curRow = e.RowIndex; part_action("sn_lst"); }
		private void sn_lst_dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e) { m_curRow = e.RowIndex; part_action("cell"); }
		/// <summary>
		/// RowIndex is -1 for the column header, whose double click is ignored.
		/// </summary>
		private void sn_lst_dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) part_action("edit"); }
		/// <summary>
		/// Resetting to -1 keeps the sn_lst branch from using a row index that may no longer exist.
		/// </summary>
		private void sn_lst_dgv_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) { m_curRow = -1; }
		// die Eintraege schaltet part_defaults frei
		private void contextMenu_Opening(object sender, CancelEventArgs e) { }
		private void sn_add_context_item_Click(object sender, EventArgs e) { part_action("sn_add"); }
		private void sn_rem_context_item_Click(object sender, EventArgs e) { part_action("sn_rem"); }
		private void edit_context_item_Click(object sender, EventArgs e) { part_action("edit"); }
		private void mat_tree_context_item_Click(object sender, EventArgs e) { part_action("edit"); }
		private void eval_chk_CheckedChanged(object sender, EventArgs e) { part_action("eval"); }
		private void is_sandwich_chk_CheckedChanged(object sender, EventArgs e) { part_action("is_sandwich"); }
		private void sw_t_tb_Validating(object sender, CancelEventArgs e) { if (((cplTextBox)sender).Modified) part_action("SW_T"); }
		private void sw_d_tb_Validating(object sender, CancelEventArgs e) { if (((cplTextBox)sender).Modified) part_action("SW_D"); }
		private void sw_ang_Validating(object sender, CancelEventArgs e) { if (((cplTextBox)sender).Modified) part_action("SW_ANG"); }

		private void athFavoritCtrl1_RestoreBtn_Click(object sender, EventArgs e)
		{
			string mode = "";
			Main.cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode);
			// Restore runs defaults0 and then the defaults of the current MODE; with no MODE or an
			// unknown one, only defaults0 runs.
			defaults0();
			if (mode == "PART") part_defaults(true);
			else if (mode == "EXTEND") extend_defaults();
			else if (mode == "ADMIN") admin_defaults();
		}
		#endregion
	}
}
