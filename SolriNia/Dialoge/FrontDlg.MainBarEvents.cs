/*
 * Each handler here forwards a WinForms event of this form to one of eight dispatcher methods,
 * passing a string key that names the control and what happened, so the key is the only thing the
 * dispatcher gets to tell events apart. The dispatchers are grouped by region: action0 for the
 * popup checks, then rough, div, gap, receptor, splice, mullion and transom. Text box handlers
 * dispatch only when the box reports Modified. Grid handlers first write shared state (m_curRow,
 * rowChanged, m_dist_lst_is_running, m_trigger, or the ACT entry in the configuration via
 * Main.cfgSet), and that state holds while the dispatcher runs. Context menu Opening handlers
 * refill their item captions from Main.msgGet every time a menu opens.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DalreLor;

using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	public partial class FrontDlg : CplForm
	{
		#region Mitsprosse
		/// <summary>
		/// The button and the checkbox of the same popup share one dispatcher; the checkbox
		/// handlers send the button's key with an "is_" prefix, so "gap" and "is_gap" reach
		/// ath_front_main_action0 as separate cases.
		/// </summary>
		private void athModalPopup_Check1_InternalButton_Click(object sender, EventArgs e)
		{
			ath_front_main_action0("gap");
		}

		private void athModalPopup_Check8_InternalButton_Click(object sender, EventArgs e)
		{
			ath_front_main_action0("receptor");
		}
		private void athModalPopup_Check2_InternalButton_Click(object sender, EventArgs e)
		{
			ath_front_main_action0("splice");
		}

		/// <summary>
		/// CheckedChanged is raised whenever Checked changes, including when code sets it, so
		/// setting these boxes while loading values also dispatches.
		/// </summary>
		private void athModalPopup_Check1_InternalCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			
			ath_front_main_action0("is_gap");
		}

		private void athModalPopup_Check2_InternalCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			
			ath_front_main_action0("is_splice");
		}

		private void athModalPopup_Check8_InternalCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			
			ath_front_main_action0("is_receptor");
		}
		#endregion
		#region Rohbau
		/// <summary>
		/// Every Rohbau control goes through ath_front_main_rough_action. Pick buttons send a
		/// "_pick" key, while the matching text box sends a "rough_" key, so picking a value and
		/// typing one are separate cases.
		/// </summary>
		private void btn_width_pick_Click(object sender, EventArgs e)
		{
			
			ath_front_main_rough_action("width_pick");
		}

		private void btn_height_pick_Click(object sender, EventArgs e)
		{
			ath_front_main_rough_action("heigth_pick");
		}
		private void chk_is_left_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_rough_action("is_left");
		}
		private void btn_left_pick_Click(object sender, EventArgs e)
		{
			ath_front_main_rough_action("left_pick");

		}
		private void chk_is_right_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_rough_action("is_right");
		}
		private void btn_right_pick_Click(object sender, EventArgs e)
		{
			ath_front_main_rough_action("right_pick");

		}
		private void chk_is_ortho_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_rough_action("is_ortho");

		}
		private void chk_is_arch_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_rough_action("is_arch");
		}

		private void btn_arch_pick_Click(object sender, EventArgs e)
		{
			ath_front_main_rough_action("arch_pick");
		}
		
		/// <summary>
		/// Validating runs when focus leaves the box. The Modified check skips the dispatch when
		/// the box reports no change. The cast assumes the handler is attached only to cplTextBox
		/// controls; any other sender throws InvalidCastException. e.Cancel is never set, so focus
		/// always moves on.
		/// </summary>
		private void tb_rough_width_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_rough_action("rough_width");
			}
		}

		private void tb_rough_height_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_rough_action("rough_height");
			}
		}

		private void tb_rough_left_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_rough_action("rough_left");
			}
		}

		private void tb_rough_right_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_rough_action("rough_right");
			}
		}

		private void tb_rough_arch_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_rough_action("rough_arch");
			}
		}
		#endregion
		#region Teilung
		/// <summary>
		/// Teilung controls go to ath_front_main_div_action. The head and sill groups mirror each
		/// other key for key: transom, continuous, inset pick, inset, mitre left, mitre right.
		/// </summary>
		private void tb_hor_nbr_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_div_action("hor_nbr");
			}
		}

		private void tb_ver_nbr_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_div_action("ver_nbr");
			}
		}
		private void chk_head_transom_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_div_action("head_transom");
		}
		private void chk_head_continuous_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_div_action("head_continuous");
		}

		/// <summary>
		/// The pick button sends "head_inset_pick" and the text box below sends "head_inset", in
		/// line with the Rohbau pick/typed split.
		/// </summary>
		private void btn_head_inset_pick_Click(object sender, EventArgs e)
		{
			ath_front_main_div_action("head_inset_pick");
		}

		private void tb_head_inset_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_div_action("head_inset");
			}
		}
		private void chk_head_mitre_left_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_div_action("head_mitre_left");
		}
		private void chk_head_mitre_right_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_div_action("head_mitre_right");
		}
		private void chk_sill_transom_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_div_action("sill_transom");
		}
		private void chk_sill_continuous_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_div_action("sill_continuous");
		}
		private void btn_sill_inset_pick_Click(object sender, EventArgs e)
		{
			ath_front_main_div_action("sill_inset_pick");
		}

		private void tb_sill_inset_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_div_action("sill_inset");
			}
		}
		private void chk_sill_mitre_left_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_div_action("sill_mitre_left");
		}
		private void chk_sill_mitre_right_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_div_action("sill_mitre_right");
		}
		#endregion
		#region Lichtmaß
		/// <summary>
		/// Lichtmaß controls go to ath_front_main_gap_action. btn_left_pick2 and btn_right_pick2
		/// send "left_pick" and "right_pick", the same strings as the Rohbau buttons; they stay
		/// distinct only because they reach a different dispatcher.
		/// </summary>
		private void chk_gap_equal_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_main_gap_action("gap_equal");
		}
		private void btn_head_pick_Click(object sender, EventArgs e)
		{
			ath_front_main_gap_action("head_pick");
		}
		private void btn_sill_pick_Click(object sender, EventArgs e)
		{
			ath_front_main_gap_action("sill_pick");
		}
		private void btn_left_pick2_Click(object sender, EventArgs e)
		{
			ath_front_main_gap_action("left_pick");
		}

		private void btn_right_pick2_Click(object sender, EventArgs e)
		{
			ath_front_main_gap_action("right_pick");
		}
		
		private void tb_gap_head_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_gap_action("gap_head");
			}
		}

		private void tb_gap_sill_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_gap_action("gap_sill");
			}
		}

		private void tb_gap_left_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_gap_action("gap_left");
			}
		}

		private void tb_gap_right_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_gap_action("gap_right");
			}
		}
		#endregion
		#region Receptors
		/// <summary>
		/// rowChanged works as a reentrancy guard. If a RowEnter on this grid is raised while a
		/// dispatch that set the flag is still running, it returns at once instead of dispatching
		/// again. m_curRow carries the entered row into the dispatcher; for example, entering row 2
		/// sets m_curRow to 2 and then sends "types".
		/// </summary>
		private void dgv_types_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// In the shown code rowChanged is true only around the dispatches in the receptor and
			// splice handlers, so a return here means such a dispatch is still in progress.
			if (rowChanged) return;
			m_curRow = -1;
			m_curRow = e.RowIndex;
			rowChanged = true;
			ath_front_main_receptor_action("types");
			// The flag is cleared only after a normal return; if the dispatcher throws, rowChanged
			// stays true and later row entries on this grid are ignored.
			rowChanged = false;
		}

		/// <summary>
		/// Only edits in column 1 act. The row index picks the side: 0 head, 1 sill, 2 left, 3
		/// right; other rows send nothing. m_chkState is an unboxing cast, so the cell value must
		/// be a boxed bool, and null or any other type throws. For example, unticking row 1 stores
		/// false in m_chkState and sends "is_sill".
		/// </summary>
		private void dgv_types_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			rowChanged = true;
			if (e.ColumnIndex == 1)
			{
				string isLock = "";
				Main.cfgGet(new object[]{"*FRONT*", "RECEPTOR"}, ref isLock);
				m_chkState = (Boolean)dgv_types.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				if (e.RowIndex == 0)
				{
					ath_front_main_receptor_action("is_head");
				}
				else if (e.RowIndex == 1)
				{
					ath_front_main_receptor_action("is_sill");
				}
				else if (e.RowIndex == 2)
				{
					ath_front_main_receptor_action("is_left");
				}
				else if (e.RowIndex == 3)
				{
					ath_front_main_receptor_action("is_right");
				}
			}
			// rowChanged stays true until every branch is done, so RowEnter on the types grid is
			// suppressed during the receptor dispatch.
			rowChanged = false;
		}

		/// <summary>
		/// The remaining receptor controls need no row state. The width, deduction, depth and over
		/// boxes use the same Modified guard as the other text boxes.
		/// </summary>
		private void chk_main_equal_CheckedChanged(object sender, System.EventArgs e)
		{
			ath_front_main_receptor_action("main_equal");
		}
		private void tb_width_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_receptor_action("width");
			}
		}
		private void tb_deduction_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_receptor_action("deduction");
			}
		}
		private void tb_depth_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_receptor_action("depth");
			}
		}

		private void tb_over_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_main_receptor_action("over");
			}
		}
		#endregion
		#region .. Splice, Head & Sill
		/// <summary>
		/// Opening fires before the menu is shown, so the remove caption is looked up again on each
		/// opening. "Entf" is the text passed with key ATH_FRONT_141.
		/// </summary>
		private void context_splice_Opening(object sender, CancelEventArgs e)
		{
			context_splice_rem.Text = Main.msgGet("ATH_FRONT_141", "Entf");
		}

		private void context_head_Opening(object sender, CancelEventArgs e)
		{
			context_head_rem.Text = Main.msgGet("ATH_FRONT_141", "Entf");
		}

		private void context_sill_Opening(object sender, CancelEventArgs e)
		{
			context_sill_rem.Text = Main.msgGet("ATH_FRONT_141", "Entf");
		}

		/// <summary>
		/// Unlike dgv_types_RowEnter, this handler does not check rowChanged before dispatching, so
		/// it runs on every entry. Setting the flag here still suppresses dgv_types_RowEnter while
		/// "splice_lst" is processed.
		/// </summary>
		private void dgv_splice_lst_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			m_curRow = -1;
			m_curRow = e.RowIndex;
			rowChanged = true;
			ath_front_main_splice_action("splice_lst");
			rowChanged = false;
		}

		/// <summary>
		/// The key is "splice_height" whatever column was edited. m_curRow is not updated here, so
		/// the dispatcher sees the row set by the last RowEnter or removal.
		/// </summary>
		private void dgv_splice_lst_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			rowChanged = true;
			ath_front_main_splice_action("splice_height");
			rowChanged = false;
		}

		/// <summary>
		/// The row comes from CurrentCell; when the grid has no current cell, CurrentCell is null
		/// and this line throws NullReferenceException.
		/// </summary>
		private void context_splice_rem_Click(object sender, EventArgs e)
		{
			m_curRow = dgv_splice_lst.CurrentCell.RowIndex;
			ath_front_main_splice_action("splice_rem");
		}

		/// <summary>
		/// e.RowIndex is the first removed row, and the count of removed rows is not passed. For
		/// example, removing rows 3 and 4 together gives m_curRow 3 and a single "splice_rem". The
		/// context menu and any other removal reach the dispatcher with the same key.
		/// </summary>
		private void dgv_splice_lst_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			m_curRow = e.RowIndex;
			ath_front_main_splice_action("splice_rem");
		}

		/// <summary>
		/// The head list repeats the splice pattern with the keys "head_lst", "head_dist" and
		/// "head_rem".
		/// </summary>
		private void dgv_head_lst_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			m_curRow = -1;
			m_curRow = e.RowIndex;
			rowChanged = true;
			ath_front_main_splice_action("head_lst");
			rowChanged = false;
		}

		private void dgv_head_lst_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			rowChanged = true;
			ath_front_main_splice_action("head_dist");
			rowChanged = false;
		}

		private void context_head_rem_Click(object sender, EventArgs e)
		{
			m_curRow = dgv_head_lst.CurrentCell.RowIndex;
			ath_front_main_splice_action("head_rem");
		}

		private void dgv_head_lst_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			m_curRow = e.RowIndex;
			ath_front_main_splice_action("head_rem");
		}

		/// <summary>
		/// The sill list repeats the same pattern with the keys "sill_lst", "sill_dist" and
		/// "sill_rem".
		/// </summary>
		private void dgv_sill_lst_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			m_curRow = -1;
			m_curRow = e.RowIndex;
			rowChanged = true;
			ath_front_main_splice_action("sill_lst");
			rowChanged = false;
		}

		private void dgv_sill_lst_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			rowChanged = true;
			ath_front_main_splice_action("sill_dist");
			rowChanged = false;
		}

		private void context_sill_rem_Click(object sender, EventArgs e)
		{
			m_curRow = dgv_sill_lst.CurrentCell.RowIndex;
			ath_front_main_splice_action("sill_rem");
		}

		private void dgv_sill_lst_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			m_curRow = e.RowIndex;
			ath_front_main_splice_action("sill_rem");
		}
		#endregion
		#region Abstände - Achsen
		/// <summary>
		/// The captions of the three mullion distance menus are rebuilt on every opening. Pick
		/// items get " &lt;" appended. The dist and dlo menus differ only in the pick caption, and
		/// the axis menu has a remove item where the others have add and equal-all.
		/// </summary>
		private void context_dist_Opening(object sender, CancelEventArgs e)
		{
			context_dist_is_lock.Text = Main.msgGet("ATH_FRONT_122", "Sperren");
			context_dist_dist_pick.Text = Main.msgGet("ATH_FRONT_034", "Abstand") + " <";
			context_dist_axis_add.Text = Main.msgGet("ATH_FRONT_123", "Pfosten mittig hinzu");
			context_dist_equal_all.Text = Main.msgGet("ATH_FRONT_019", "Alle gleich");
			context_dist_unlock_all.Text = Main.msgGet("ATH_FRONT_121", "Alle entsperren");
		}

		private void context_dlo_Opening(object sender, CancelEventArgs e)
		{
			context_dlo_is_lock.Text = Main.msgGet("ATH_FRONT_122", "Sperren");
			context_dlo_dist_pick.Text = Main.msgGet("ATH_FRONT_113", "Lichte") + " <";
			context_dlo_axis_add.Text = Main.msgGet("ATH_FRONT_123", "Pfosten mittig hinzu");
			context_dlo_equal_all.Text = Main.msgGet("ATH_FRONT_019", "Alle gleich");
			context_dlo_unlock_all.Text = Main.msgGet("ATH_FRONT_121", "Alle entsperren");
		}

		private void context_axis_Opening(object sender, CancelEventArgs e)
		{
			context_axis_is_lock.Text = Main.msgGet("ATH_FRONT_122", "Sperren");
			context_axis_dist_pick.Text = Main.msgGet("ATH_FRONT_114", "Achsmaß") + " <";
			context_axis_axis_rem.Text = Main.msgGet("ATH_FRONT_120", "Entfernen");
			context_axis_unlock_all.Text = Main.msgGet("ATH_FRONT_121", "Alle entsperren");
		}
		#endregion
		#region Pfosten
		/// <summary>
		/// Pfosten controls all go to ath_front_mullion_action, which also serves the axis, DLO and
		/// distance sub-regions below.
		/// </summary>
		private void athModalPopup4_InternalButton_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("mullion_prop");
		}
		/// <summary>
		/// SelectedIndexChanged is also raised when code changes the selection, so filling or
		/// presetting the combo box dispatches "mullion_type".
		/// </summary>
		private void cb_mullion_type_SelectedIndexChanged(object sender, EventArgs e)
		{
			ath_front_mullion_action("mullion_type");
		}
		private void chk_mullion_equal_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_mullion_action("mullion_equal");
		}
		private void tb_mullion_width_Validating(object sender, CancelEventArgs e)
		{
			if(((cplTextBox)sender).Modified){
				ath_front_mullion_action("mullion_width");
			}
		}
		private void tb_mullion_depth_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_mullion_action("mullion_depth");
			}
		}
		private void tb_mullion_gap_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_mullion_action("mullion_gap");
			}
		}
		private void tb_mullion_stock_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_mullion_action("mullion_stock");
			}
		}
		/// <summary>
		/// The key is decided by the handler, not by the number in the control name: chk_is_ssg1
		/// sends "is_ssg", chk_is_ssg3 sends "is_ssg2", and on the transom side chk_is_ssg2 sends
		/// "is_ssg" and chk_is_ssg4 sends "is_ssg2".
		/// </summary>
		private void chk_is_ssg1_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_mullion_action("is_ssg");
		}
		#endregion
		#region .. Axis
		private void athModalPopup5_InternalButton_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("mullion_axis");
		}

		private void dgv_dist_lst_axis_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (m_dist_defaults_is_running) return;
			
			Main.cfgSet(new object[]{"*FRONT*", "MULLION", "ACT"}, new int[]{e.RowIndex});
			m_dist_lst_is_running = true;
			ath_front_mullion_action("dist_lst_axis");
			m_dist_lst_is_running = false;
		}

		private void dgv_dist_lst_axis_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			ath_front_mullion_action("dist_axis");
		}

		/// <summary>
		/// The column is read from CurrentCellAddress rather than from e, and only column 2 toggles
		/// the lock. m_trigger records the source, so the single "is_lock" key can be told apart
		/// from a context-menu lock. m_trigger is not reset afterwards and keeps the last source.
		/// </summary>
		private void dgv_dist_lst_axis_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			int col = dgv_dist_lst_axis.CurrentCellAddress.X;
			if (col == 2)
			{
				m_trigger = "DBL_CLICK";
				ath_front_mullion_action("is_lock");
			}
		}

		private void context_axis_is_lock_Click(object sender, EventArgs e)
		{
			m_trigger = "CONTEXT_MENU";
			ath_front_mullion_action("is_lock");
		}

		private void context_axis_dist_pick_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("dist_pick_axis");
		}

		/// <summary>
		/// This has the same CurrentCell requirement as the splice removal: with no current cell,
		/// the line throws.
		/// </summary>
		private void context_axis_axis_rem_Click(object sender, EventArgs e)
		{
			m_curRow = dgv_dist_lst_axis.CurrentCell.RowIndex;
			ath_front_mullion_action("axis_rem");
		}

		/// <summary>
		/// A removal from any source sends "axis_rem" with the first removed index.
		/// </summary>
		private void dgv_dist_lst_axis_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			m_curRow = e.RowIndex;
			ath_front_mullion_action("axis_rem");
		}

		private void context_axis_unlock_all_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("unlock_all");
		}
		#endregion
		#region .. DLO
		/// <summary>
		/// These DLO property boxes send the plain keys "width", "depth", "gap" and "stock". These
		/// are the same strings as some receptor keys but go to the mullion dispatcher.
		/// </summary>
		private void chk_is_differ_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_mullion_action("is_differ");
		}
		private void tb_width4_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_mullion_action("width");
			}
		}
		private void tb_depth4_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_mullion_action("depth");
			}
		}
		private void tb_gap4_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_mullion_action("gap");
			}
		}
		private void tb_stock4_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_mullion_action("stock");
			}
		}
		private void chk_is_ssg3_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_mullion_action("is_ssg2");
		}
		#endregion
		#region .. DLO
		/// <summary>
		/// This region holds the mullion DLO grid and its context menu. The grid handlers follow
		/// the axis grid: a guarded RowEnter that writes ACT, a column-2 double-click lock, and
		/// context items with "_dlo" keys.
		/// </summary>
		private void athModalPopup7_InternalButton_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("mullion_dlo");
		}

		private void dgv_dist_lst_dlo_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (m_dist_defaults_is_running) return;
			
			Main.cfgSet(new object[]{"*FRONT*", "MULLION", "ACT"}, new int[]{e.RowIndex});
			m_dist_lst_is_running = true;
			ath_front_mullion_action("dist_lst_dlo");
			m_dist_lst_is_running = false;
		}

		private void dgv_dist_lst_dlo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			ath_front_mullion_action("dist_dlo");
		}

		private void dgv_dist_lst_dlo_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			int col = dgv_dist_lst_dlo.CurrentCellAddress.X;
			if (col == 2)
			{
				m_trigger = "DBL_CLICK";
				ath_front_mullion_action("is_lock");
			}
		}
		
		private void context_dlo_is_lock_Click(object sender, EventArgs e)
		{
			m_trigger = "CONTEXT_MENU";
			ath_front_mullion_action("is_lock");
		}
		
		private void context_dlo_dist_pick_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("dist_pick_dlo");
		}

		/// <summary>
		/// "axis_add_dlo" comes from the item captioned "Pfosten mittig hinzu". Which grid it came
		/// from is carried only by the suffix, since no row is stored here.
		/// </summary>
		private void context_dlo_axis_add_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("axis_add_dlo");
		}

		private void context_dlo_equal_all_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("equal_all_dlo");
		}
		
		private void context_dlo_unlock_all_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("unlock_all");
		}
		#endregion
		#region .. Abstände
		/// <summary>
		/// The distance grid repeats the DLO grid's handlers with "_dist" keys, and it writes the
		/// same MULLION ACT entry.
		/// </summary>
		private void athModalPopup8_InternalButton_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("mullion_dist");
		}

		private void dgv_dist_lst_dist_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (m_dist_defaults_is_running) return;
			
			Main.cfgSet(new object[]{"*FRONT*", "MULLION", "ACT"}, new int[]{e.RowIndex});
			m_dist_lst_is_running = true;
			ath_front_mullion_action("dist_lst_dist");
			m_dist_lst_is_running = false;
		}

		private void dgv_dist_lst_dist_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			ath_front_mullion_action("dist_dist");
		}

		private void dgv_dist_lst_dist_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			int col = dgv_dist_lst_dist.CurrentCellAddress.X;
			if (col == 2)
			{
				m_trigger = "DBL_CLICK";
				ath_front_mullion_action("is_lock");
			}
		}

		private void context_dist_is_lock_Click(object sender, EventArgs e)
		{
			m_trigger = "CONTEXT_MENU";
			ath_front_mullion_action("is_lock");
		}
		
		private void context_dist_dist_pick_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("dist_pick_dist");
		}

		private void context_dist_axis_add_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("axis_add_dist");
		}

		private void context_dist_equal_all_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("equal_all_dist");
		}
		
		private void context_dist_unlock_all_Click(object sender, EventArgs e)
		{
			ath_front_mullion_action("unlock_all");
		}
		#endregion
		#region .. Abstände - Achsen
		/// <summary>
		/// The transom menus match the mullion ones except for the add caption, which uses key
		/// ATH_FRONT_119 ("Riegel mittig hinzu") instead of ATH_FRONT_123.
		/// </summary>
		private void context_dist2_Opening(object sender, CancelEventArgs e)
		{
			context_dist2_is_lock.Text = Main.msgGet("ATH_FRONT_122", "Sperren");
			context_dist2_dist_pick.Text = Main.msgGet("ATH_FRONT_034", "Abstand") + " <";
			context_dist2_axis_add.Text = Main.msgGet("ATH_FRONT_119", "Riegel mittig hinzu");
			context_dist2_equal_all.Text = Main.msgGet("ATH_FRONT_019", "Alle gleich");
			context_dist2_unlock_all.Text = Main.msgGet("ATH_FRONT_121", "Alle entsperren");
		}

		private void context_dlo2_Opening(object sender, CancelEventArgs e)
		{
			context_dlo2_is_lock.Text = Main.msgGet("ATH_FRONT_122", "Sperren");
			context_dlo2_dist_pick.Text = Main.msgGet("ATH_FRONT_113", "Lichte") + " <";
			context_dlo2_axis_add.Text = Main.msgGet("ATH_FRONT_119", "Riegel mittig hinzu");
			context_dlo2_equal_all.Text = Main.msgGet("ATH_FRONT_019", "Alle gleich");
			context_dlo2_unlock_all.Text = Main.msgGet("ATH_FRONT_121", "Alle entsperren");
		}

		private void context_axis2_Opening(object sender, CancelEventArgs e)
		{
			context_axis2_is_lock.Text = Main.msgGet("ATH_FRONT_122", "Sperren");
			context_axis2_dist_pick.Text = Main.msgGet("ATH_FRONT_114", "Achsmaß") + " <";
			context_axis2_axis_rem.Text = Main.msgGet("ATH_FRONT_120", "Entfernen");
			context_axis2_unlock_all.Text = Main.msgGet("ATH_FRONT_121", "Alle entsperren");
		}
		#endregion
		#region Riegel
		/// <summary>
		/// Riegel controls mirror Pfosten one for one but go to ath_front_transom_action, so both
		/// dispatchers receive the same keys, such as "is_ssg" and "width".
		/// </summary>
		private void athModalPopup9_InternalButton_Click(object sender, EventArgs e)
		{
			ath_front_transom_action("transom_prop");
		}
		private void cb_transom_type_SelectedIndexChanged(object sender, EventArgs e)
		{
			ath_front_transom_action("transom_type");
		}
		private void chk_transom_equal_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_transom_action("transom_equal");
		}
		private void tb_transom_width_Validating(object sender, CancelEventArgs e)
		{
			if(((cplTextBox)sender).Modified){
				ath_front_transom_action("transom_width");
			}
		}
		private void tb_transom_depth_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_transom_action("transom_depth");
			}
		}
		private void tb_transom_gap_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_transom_action("transom_gap");
			}
		}
		private void tb_transom_stock_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_transom_action("transom_stock");
			}
		}
		private void chk_is_ssg2_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_transom_action("is_ssg");
		}
		#endregion
		#region .. Axis
		private void athModalPopup12_InternalButton_Click(object sender, EventArgs e)
		{
			ath_front_transom_action("transom_axis");
		}

		private void dgv_dist_lst_axis2_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (m_dist_defaults_is_running) return;
			
			int row = ((CplDataGridView)sender).RowCount -1 - e.RowIndex;
			Main.cfgSet(new object[]{"*FRONT*", "TRANSOM", "ACT"}, new int[]{row});
			m_dist_lst_is_running = true;
			ath_front_transom_action("dist_lst_axis");
			m_dist_lst_is_running = false;
		}

		private void dgv_dist_lst_axis2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			ath_front_transom_action("dist_axis");
		}

		private void dgv_dist_lst_axis2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			int col = dgv_dist_lst_axis2.CurrentCellAddress.X;
			if (col == 2)
			{
				m_trigger = "DBL_CLICK";
				ath_front_transom_action("is_lock");
			}
		}

		private void context_axis2_is_lock_Click(object sender, EventArgs e)
		{
			m_trigger = "CONTEXT_MENU";
			ath_front_transom_action("is_lock");
		}

		private void context_axis2_dist_pick_Click(object sender, EventArgs e)
		{
			ath_front_transom_action("dist_pick_axis");
		}

		private void context_axis2_axis_rem_Click(object sender, EventArgs e)
		{
			// CurrentCell.RowIndex is used as is here, without the reversal applied to ACT in
			// RowEnter.
			m_curRow = dgv_dist_lst_axis2.CurrentCell.RowIndex;
			ath_front_transom_action("axis_rem");
		}

		private void dgv_dist_lst_axis2_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			m_curRow = e.RowIndex;
			ath_front_transom_action("axis_rem");
		}

		private void context_axis2_unlock_all_Click(object sender, EventArgs e)
		{
			ath_front_transom_action("unlock_all");
		}
		#endregion
		#region .. DLO
		private void chk_is_differ2_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_transom_action("is_differ");
		}
		private void tb_width5_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_transom_action("width");
			}
		}
		private void tb_depth5_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_transom_action("depth");
			}
		}
		private void tb_gap5_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_transom_action("gap");
			}
		}
		private void tb_stock5_Validating(object sender, CancelEventArgs e)
		{
			if (((cplTextBox)sender).Modified){
				ath_front_transom_action("stock");
			}
		}
		private void chk_is_ssg4_CheckedChanged(object sender, EventArgs e)
		{
			ath_front_transom_action("is_ssg2");
		}
		#endregion
		#region .. DLO
		private void athModalPopup11_InternalButton_Click(object sender, EventArgs e)
		{
			ath_front_transom_action("transom_dlo");
		}

		/// <summary>
		/// This uses the same reversal as the transom axis grid: for example, with 3 rows, entering
		/// row 1 stores 1 and entering row 0 stores 2.
		/// </summary>
		private void dgv_dist_lst_dlo2_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (m_dist_defaults_is_running) return;
			
			int row = ((CplDataGridView)sender).RowCount -1 - e.RowIndex;
			Main.cfgSet(new object[]{"*FRONT*", "TRANSOM", "ACT"}, new int[]{row});
			m_dist_lst_is_running = true;
			ath_front_transom_action("dist_lst_dlo");
			m_dist_lst_is_running = false;
		}

		private void dgv_dist_lst_dlo2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			ath_front_transom_action("dist_dlo");
		}

		private void dgv_dist_lst_dlo2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			int col = dgv_dist_lst_dlo2.CurrentCellAddress.X;
			if (col == 2)
			{
				m_trigger = "DBL_CLICK";
				ath_front_transom_action("is_lock");
			}
		}
		
		/// <summary>
		/// The lock via context menu sets m_trigger to "CONTEXT_MENU", so the dispatcher can tell
		/// it from the double-click path, which sends the same "is_lock" key.
		/// </summary>
		private void context_dlo2_is_lock_Click(object sender, EventArgs e)
		{
			m_trigger = "CONTEXT_MENU";
			ath_front_transom_action("is_lock");
		}
		#endregion
	}
}
