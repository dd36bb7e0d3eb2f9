/*
 * Builds the five columns of cplDataGridView_Stress and styles them. In order, it inserts a text
 * column, two float columns with one decimal place, a further text column and an image column. The
 * header of the first column depends on m_current_statik.m_euler, and the other headers come from
 * DalreLor.Main.msgGet by message key. Alignment and selection colours are then set by column
 * position, so the order and number of inserted columns must match the indices used at the end.
 */
namespace SolriNia.Dialoge {
	partial class StatikDlg {
		#region general

		/// <summary>
		/// Call this before rows are added, because it rebuilds the column layout from scratch and
		/// reads m_current_statik, which must not be null.
		/// </summary>
		public void dlg_init_stress() {

			SolriNia.Controls.CplColumnProp col_p = new SolriNia.Controls.CplColumnProp();
			SolriNia.Controls.CplColumnProp col_p1 = new SolriNia.Controls.CplColumnProp();
			string emsg;

			// The grid is emptied first because the styling below addresses columns by index 0 to
			// 4 and expects these five to be the only ones.
			cplDataGridView_Stress.Clear();
			col_p.type = SolriNia.Controls.CplDataGridView.DataType.kString;
			col_p.flag = 8;
			// When m_euler is 0, key 200 is used for the first header; any other value uses key
			// 211.
			if (m_current_statik.m_euler == 0) {
				emsg = DalreLor.Main.msgGet ("ATH_FS_STATIK_200", "Spannung");
			} else {
				emsg = DalreLor.Main.msgGet ("ATH_FS_STATIK_211", "");
			}
			cplDataGridView_Stress.InsertColumn(
				emsg,
				new object[] {
						System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
						40,
						20},
				SolriNia.Controls.CplDataGridView.ColumnType.kTextbox,
				null,
				col_p);

			// The float settings on col_p1 apply to both of the next two insertions, so columns 1
			// and 2 share type and precision.
			col_p1.type = SolriNia.Controls.CplDataGridView.DataType.kFloat;
			col_p1.prec = 1;
				emsg = DalreLor.Main.msgGet ("ATH_FS_STATIK_169", "Vorhanden");
			cplDataGridView_Stress.InsertColumn(
				emsg,
				new object[] {
						System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
						40,
						20},
				SolriNia.Controls.CplDataGridView.ColumnType.kTextbox,
				null,
				col_p1);
			emsg = DalreLor.Main.msgGet ("ATH_FS_STATIK_170", "Zulässig");
			cplDataGridView_Stress.InsertColumn(
				emsg,
				new object[] {
						System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
						40,
						20},
				SolriNia.Controls.CplDataGridView.ColumnType.kTextbox,
				null,
				col_p1);
			// These assignments change col_p1, but the next column is inserted with col_p, so
			// column 3 gets the same properties as column 0.
			col_p1.type = SolriNia.Controls.CplDataGridView.DataType.kString;
			col_p1.flag = 8;
			col_p1.prec = 2;
			cplDataGridView_Stress.InsertColumn(
				DalreLor.Main.msgGet ("ATH_FS_STATIK_171", "Auslastung [%]"),
				new object[] {
						System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
						40,
						20},
				SolriNia.Controls.CplDataGridView.ColumnType.kTextbox,
				null,
				col_p);
			// Only the type is reset here, so prec is still 2 from the earlier assignment when the
			// image column is inserted; its second size value is 20 instead of 40.
			col_p1.type = SolriNia.Controls.CplDataGridView.DataType.kImage;
			col_p1.flag = 8;
			cplDataGridView_Stress.InsertColumn(
				DalreLor.Main.msgGet ("ATH_FS_STATIK_172", ""),
				new object[] {
						System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill,
						20,
						20},
				SolriNia.Controls.CplDataGridView.ColumnType.kImage,
				null,
				col_p1);

			// Columns 0 and 4 are centred and columns 1 to 3 are right-aligned.
			cplDataGridView_Stress.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			cplDataGridView_Stress.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			cplDataGridView_Stress.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			cplDataGridView_Stress.Columns[3].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			cplDataGridView_Stress.Columns[4].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

			cplDataGridView_Stress.Columns[0].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			cplDataGridView_Stress.Columns[1].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			cplDataGridView_Stress.Columns[2].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			cplDataGridView_Stress.Columns[3].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			cplDataGridView_Stress.Columns[4].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

			// Making the selection colours equal to the normal colours means a selected cell looks
			// the same as an unselected one.
			cplDataGridView_Stress.DefaultCellStyle.SelectionBackColor = cplDataGridView_Stress.DefaultCellStyle.BackColor;
			cplDataGridView_Stress.DefaultCellStyle.SelectionForeColor = cplDataGridView_Stress.DefaultCellStyle.ForeColor;
		}
		#endregion general
	} // !class StatikDlg
} // !namespace SolriNia.Dialoge
