/*
 * A WinForms grid that keeps two lists beside its cells. m_ColumnData holds one descriptor per
 * column, and m_Data holds one raw value array per row, with float values in base units and angles
 * in radians while the cells show formatted text. InsertColumn must build the columns first.
 * AddLine and UpdateLine then push values through setVal, which stores the raw value and writes a
 * formatted display value. User edits are checked in CellValidating, where chkVal parses the text
 * back to a raw value. Sorting, drag-and-drop moves and line removal reorder m_Data together with
 * the rows, so indexes in both stay aligned for the getVal overloads.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace SolriNia.Controls
{
    public partial class CplDataGridView : DataGridView
    {
        #region Public

        #region Flags

        /// <summary>
        /// Bit flags for CplColumnProp.flag, combined with |; for example NO_NEG | EDITABLE gives
        /// 0x0C. chkVal tests the NO_ flags, InsertColumn tests EDITABLE and SORTABLE, and
        /// formatVal tests AUTO_PREC.
        /// </summary>
        public const int NO_EMPTY    = 0x00001;
        public const int NO_ZERO     = 0x00002;
        public const int NO_NEG      = 0x00004;

        public const int EDITABLE    = 0x00008;
        public const int SORTABLE    = 0x00010;
        public const int MIN_MAX     = 0x00020;
        public const int AUTO_PREC   = 0x00040;

        #endregion

        #region ColumnType

        /// <summary>
        /// Chooses which grid column InsertColumn creates. kContextMnu builds a text column with a
        /// context menu made from the param items.
        /// </summary>
        public enum ColumnType
        {
            kTextbox,
            kCheckbox,
            kCombobox,
            kContextMnu,
            kButton,
            kImage,
        }

        #endregion

        #region DataType

        /// <summary>
        /// Decides how chkVal parses entries, which ValueType InsertColumn gives the column, and
        /// how setVal and formatVal render a raw value.
        /// </summary>
        public enum DataType
        {
            kString,
            kFloat,
            kAngle,
            kInt,
            kBool,
            kImage
        }

        #endregion

        #region public members

        public int m_newRow = -1;
        public int m_newColumn = -1;
        /// <summary>
        /// Set by CplDataGridView_DragDrop after a move to the source and target row indexes, so
        /// code outside the grid can read the last move.
        /// </summary>
        public int m_rowIndexFromMouseDown = -1;
        public int m_rowIndexOfItemUnderMouseToDrop = -1;

        #endregion

        #endregion

        #region Fields

        /// <summary>
        /// One object[] per column, at the column's index: { header, width, column_type, param,
        /// CplColumnProp copy }. chkVal, setVal, formatVal, GetComboboxValues and the mouse and
        /// parsing handlers read slots 2 to 4 by column index.
        /// </summary>
        private ArrayList m_ColumnData;
        /// <summary>
        /// One object[] per grid row, at the same index as the row, holding raw values. setVal and
        /// the getVal overloads refuse a row that has no entry here, so every path that adds,
        /// removes or reorders rows changes this list as well.
        /// </summary>
        private ArrayList m_Data;
        
        /// <summary>
        /// Colors and border style captured at construction; the Enabled setter restores them when
        /// the grid is enabled again.
        /// </summary>
        private System.Drawing.Color m_background_clr;
        private System.Drawing.Color m_col_header_fore_clr;
        private System.Drawing.Color m_col_header_back_clr;
        private System.Drawing.Color m_cell_fore_clr;
        private System.Drawing.Color m_cell_back_clr;
        private System.Drawing.Color m_cell_sel_fore_clr;
        private System.Drawing.Color m_cell_sel_back_clr;
        private BorderStyle m_border_style;

        /// <summary>
        /// Drag state set by AthDataGridView_MouseDown: a box of SystemInformation.DragSize
        /// centered on the press point, and the pressed row. Rectangle.Empty means no drag can
        /// start.
        /// </summary>
        Rectangle _dragBoxFromMouseDown = new Rectangle();
        int _rowIndexFromMouseDown;
        int _rowIndexOfItemUnderMouseToDrop = -1;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor + Dispose

        /// <summary>
        /// InitializeComponent runs first, so the captured colors include the designer's Window
        /// background.
        /// </summary>
        public CplDataGridView()
        {
            InitializeComponent();

            m_ColumnData = new ArrayList();
            m_Data = new ArrayList();
            m_background_clr = this.BackgroundColor;
            m_col_header_fore_clr = this.ColumnHeadersDefaultCellStyle.ForeColor;
            m_col_header_back_clr = this.ColumnHeadersDefaultCellStyle.BackColor;
            m_cell_fore_clr = this.DefaultCellStyle.ForeColor;
            m_cell_back_clr = this.DefaultCellStyle.BackColor;
            m_cell_sel_fore_clr = this.DefaultCellStyle.SelectionForeColor;
            m_cell_sel_back_clr = this.DefaultCellStyle.SelectionBackColor;
            m_border_style = this.BorderStyle;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Methodes

        #region Public

        /// <summary>
        /// fügt eine Spalte hinzu  
        /// </summary>
        /// <param name="header">Spaltenüberschrift</param>
        /// <param name="width">Spaltenbreite 
        /// Als Z.Ablauf möglich: 
        /// Int Wert breite: int
        /// Array mit der Breite oder den AutoSizeMode.Fill: object[]
        /// 
        /// Int Wert
        /// breite
        /// 
        /// Array mit der Breite oder den AutoSizeMode.Fill
        /// {AutoSizeMode, FillWeight, MinimumWidth}
        /// 
        /// AutoSizeMode
        /// DataGridViewAutoSizeColumnMode 
        /// Fill/AllCells...
        /// 
        /// FillWeight
        /// Je grösser die Zahl, desto breiter
        /// 
        /// MinimumWidth 
        /// Wenn man die tabelle vergrössert und das Anzeigepanel kleiner wird.
        /// </param>
        /// <param name="column_type">Spaltentyp: Textbox, Checkbox, Combobox</param>
        /// <param name="param">Bei Combobox können Einträge im Array mitgegeben werden</param>
        /// <param name="colProp">Klasse mit Zellen-Eigenschaften</param>
        public void InsertColumn(string header, 
                                 object width, 
                                 ColumnType column_type, 
                                 object[] param, 
                                 CplColumnProp colProp)
        {
            #region merken
            // Stores a copy of colProp, so later changes to the caller's object do not reach this
            // column; setColProp changes the stored copy afterwards.
            m_ColumnData.Add(new object[] { header, width, column_type, param, new CplColumnProp(colProp) });
            #endregion

            this.RowHeadersVisible = false;

            #region Spalten anlegen
            if (column_type == ColumnType.kTextbox)
            {
                System.Windows.Forms.DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                this.Columns.Add(column);
            }
            else if (column_type == ColumnType.kCheckbox)
            {
                System.Windows.Forms.DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
                this.Columns.Add(column);
            }
            else if (column_type == ColumnType.kCombobox)
            {
                System.Windows.Forms.DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
                column.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                this.Columns.Add(column);
                // Combobox items are the param values as strings. GetComboboxValues returns the
                // original param array, not these strings.
                if (param != null)
                    for (int i = 0; i < param.Length; i++)
                        column.Items.Add(param[i].ToString());
            }
            else if (column_type == ColumnType.kContextMnu)
            {
                System.Windows.Forms.DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                this.Columns.Add(column);
                System.Windows.Forms.ContextMenuStrip cms = new System.Windows.Forms.ContextMenuStrip();
                cms.Name = "contextMenuStrip1";
                cms.Size = new System.Drawing.Size(137, 98);
                // param must be non-null for this type. Each item becomes an enabled menu entry,
                // and the strip is attached to the column just added.
                for (int i = 0; i < param.Length; i++)
                {
                    System.Windows.Forms.ToolStripMenuItem tsmi = new ToolStripMenuItem();
                    tsmi.Text = param[i].ToString();
                    tsmi.Enabled = true;
                    cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmi });
                }
                this.Columns[this.Columns.Count - 1].ContextMenuStrip = cms;
            }
            else if (column_type == ColumnType.kButton)
            {
                System.Windows.Forms.DataGridViewButtonColumn column = new DataGridViewButtonColumn();
                // Button cells show the column's Text instead of the cell value.
                column.UseColumnTextForButtonValue = true;
                this.Columns.Add(column);
            }
            else if (column_type == ColumnType.kImage)
            {
                System.Windows.Forms.DataGridViewImageColumn column = new DataGridViewImageColumn();
                // A null NullValue makes empty image cells draw nothing instead of the default
                // placeholder image.
                column.DefaultCellStyle.NullValue = null;
                this.Columns.Add(column);
            }

            if(this.ColumnCount == 0)
            {
                return;
            }

            // The newest column is taken from the end, so the settings below apply to the column
            // just added.
            System.Windows.Forms.DataGridViewColumn newcolumn = this.Columns[this.ColumnCount - 1];
            #endregion

            // Float and angle columns hold formatted text in their cells, so their ValueType is
            // string, while the numbers live in m_Data. Image columns keep their default
            // ValueType.
            if (colProp.type == DataType.kString)
                newcolumn.ValueType = typeof(string);
            else if (colProp.type == DataType.kFloat)
                newcolumn.ValueType = typeof(string);
            else if (colProp.type == DataType.kAngle)
                newcolumn.ValueType = typeof(string);
            else if (colProp.type == DataType.kInt)
                newcolumn.ValueType = typeof(int);
            else if (colProp.type == DataType.kBool)
                newcolumn.ValueType = typeof(bool);

            #region Überschrift, Edit, sortable
            newcolumn.HeaderText = header;

            // Without EDITABLE, setReadOnly makes the whole column read-only and shades it. With
            // EDITABLE, the column stays editable.
            this.setReadOnly(null, this.Columns.Count - 1, (colProp.flag & CplDataGridView.EDITABLE) == 0);

            // With Programmatic, a header click does not sort. With Automatic, the user can sort
            // by clicking the header.
            newcolumn.SortMode = (colProp.flag & CplDataGridView.SORTABLE) == 0 ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.Automatic;
            #endregion

            #region Anzeigebreite
            // An int width above 0 fixes the width and blocks resizing; an int of 0 or less leaves
            // the default width. An object[] is read as { AutoSizeMode, FillWeight, MinimumWidth
            // }, each later slot optional.
            if (width.GetType() == typeof(int))
            {
                int w = (int)width;
                if (w > 0)
                {
                    newcolumn.Width = (int)width;
                    newcolumn.Resizable = DataGridViewTriState.False;
                }
            }
            else if (width.GetType() == typeof(object[]))
            {
                object[] mode_fill = (object[])width;
                int parameterCount = mode_fill.Length;
                if (parameterCount > 0)
                {
                    object autoSizeMode = mode_fill[0];
                    // The first slot must be a DataGridViewAutoSizeColumnMode, otherwise the whole
                    // array is ignored.
                    if (autoSizeMode.GetType() == typeof(DataGridViewAutoSizeColumnMode))
                    {
                        newcolumn.AutoSizeMode = (DataGridViewAutoSizeColumnMode)autoSizeMode;
                        // Fill weight and minimum width apply only in Fill mode and only when
                        // given as int. For example, { Fill, 200 } gives this column twice the
                        // share of a column left at the default weight of 100.
                        if (newcolumn.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill)
                        {
                            #region FillWeight
                            if (parameterCount > 1)
                            {
                                object fillWheight = mode_fill[1];
                                if (fillWheight.GetType() == typeof(int))
                                {
                                    newcolumn.FillWeight = (int)fillWheight;
                                }
                            }
                            #endregion
                            #region MinimumWidth
                            if (parameterCount > 2)
                            {
                                object minimumWheight = mode_fill[2];
                                if (minimumWheight.GetType() == typeof(int))
                                {
                                    newcolumn.MinimumWidth = (int)minimumWheight;
                                }
                            }
                            #endregion
                        }
                    }
                }
            }
            #endregion

            #region Alignment
            // Any value other than A_NoAssign replaces the column's DefaultCellStyle with a new
            // style that carries only the mapped alignment.
            if (colProp.align != CplColumnProp.ColumnAlign.A_NoAssign)
            {
                DataGridViewCellStyle Style = new DataGridViewCellStyle();
                if (colProp.align == CplColumnProp.ColumnAlign.A_TopLeft)
                    Style.Alignment = DataGridViewContentAlignment.TopLeft;
                else if (colProp.align == CplColumnProp.ColumnAlign.A_TopRight)
                    Style.Alignment = DataGridViewContentAlignment.TopRight;
                else if (colProp.align == CplColumnProp.ColumnAlign.A_TopCenter)
                    Style.Alignment = DataGridViewContentAlignment.TopCenter;
                else if (colProp.align == CplColumnProp.ColumnAlign.A_MiddleLeft)
                    Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                else if (colProp.align == CplColumnProp.ColumnAlign.A_MiddleRight)
                    Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                else if (colProp.align == CplColumnProp.ColumnAlign.A_MiddleCenter)
                    Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                else if (colProp.align == CplColumnProp.ColumnAlign.A_BottomLeft)
                    Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                else if (colProp.align == CplColumnProp.ColumnAlign.A_BottomRight)
                    Style.Alignment = DataGridViewContentAlignment.BottomRight;
                else if (colProp.align == CplColumnProp.ColumnAlign.A_BottomCenter)
                    Style.Alignment = DataGridViewContentAlignment.BottomCenter;

                newcolumn.DefaultCellStyle = Style;
            }
            #endregion
        }

        /// <summary>
        /// holt die Werte der Combobox
        /// </summary>
        /// <param name="col">Spaltenindex</param>
        /// <returns>Werte der Combobox</returns>
        public object[] GetComboboxValues(int col)
        {
            // Slot 2 of the descriptor is the column type and slot 3 the param array passed to
            // InsertColumn. col must be a valid column index.
            if ((ColumnType)((object[])m_ColumnData[col])[2] == ColumnType.kCombobox)
            {
                return (object[])((object[])m_ColumnData[col])[3];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// fügt eine Zeile hinzu
        /// string für Value Darstell.                                  
        /// </summary>
        /// <param name="line"></param>
        public bool AddLine(object[] line)
        {
            // The line needs exactly one value per column, otherwise nothing is added and false
            // returns.
            if (this.Columns.Count != line.Length)
                return false;

            // The array goes into m_Data before the grid row exists, so setVal finds both the row
            // and its m_Data entry. setVal writes into this same array.
            m_Data.Add(line);

            // Rows.Add returns the new row's index, which setVal needs. With AllowUserToAddRows
            // on, the row is placed before the placeholder row.
            int iNumRows = this.Rows.Add();
            for (int i = 0; i < line.Length; i++)
            {
                this.setVal(iNumRows, i, line[i]);
            }
            return true;
        }

        /// <summary>
        /// Zeile updaten oder hinzufügen
        /// </summary>
        /// <param name="i">Index (letzter + 1): Zeile hinzufügen, sonst Zeile updaten</param>
        /// <param name="line"></param>
        public bool UpdateLine(int i, object[] line)
        {
            if (this.Columns.Count != line.Length)
                return false;

            if (i < 0)
                return false;

            // Counts real rows only and leaves out the placeholder row when AllowUserToAddRows is
            // on. For example, RowCount 4 with the placeholder gives 3, so i = 3 appends and i = 0
            // to 2 update.
            int iNumRows = this.RowCount;
            if (this.AllowUserToAddRows)
                iNumRows--;
            if (i > iNumRows)
                return false;

            if (i == iNumRows)
            {
                //Hinzufügen
                this.AddLine(line);
            }
            else
            {
                //Updaten
                for (int j = 0; j < line.Length; j++)
                {
                    // The cell the user is editing is skipped, so an update does not overwrite the
                    // text being typed.
                    if (this.CurrentCell != null && this.CurrentCell.IsInEditMode)
                    {
                        Point p = this.CurrentCellAddress;
                        if (p.X == j)
                            if (this.CurrentCellAddress.Y == i)
                                continue;
                    }

                    this.setVal(i, j, line[j]);
                }
            }
            return true;
        }

        /// <summary>
        /// Zeilen löschen
        /// </summary>
        /// <param name="first_line_to_remove">Alle Zeilen ab dieser Zeilen-Index löschen</param>
        public bool RemoveLinesFrom(int first_line_to_remove)
        {
            if (first_line_to_remove < 0)
                return false;

            // Uses the same real-row count as UpdateLine. Each pass removes at the same index
            // because the later rows shift up; for example, 5 rows from index 2 removes three
            // times at index 2. An index equal to the row count removes nothing and returns true.
            int iNumRows = this.RowCount;
            if (this.AllowUserToAddRows)
                iNumRows--;
            if (first_line_to_remove > iNumRows)
                return false;

            for (int i = first_line_to_remove; i < iNumRows; i++)
            {
                m_Data.RemoveAt(first_line_to_remove);
                this.Rows.RemoveAt(first_line_to_remove);
            }

            return true;
        }

        /// <summary>
        /// Datenbank behalten, aber alle Einträge löschen
        /// </summary>
        public void Clear()
        {
            // Columns, descriptors and row data are all emptied, so InsertColumn must rebuild the
            // columns before lines can be added again.
            this.Columns.Clear();
            m_ColumnData.Clear();
            m_Data.Clear();
        }

        /// <summary>
        /// readonly 
        /// </summary>
        public bool setReadOnly(int? row, int? col, bool read_only)
        {
            // A null row or col widens the scope: both null means the whole grid, a null row means
            // a whole column, and a null col means a whole row. An index out of range returns
            // false without changes.
            if ((row != null && (0 > row || row >= this.RowCount)) || (col != null && (0 > col || col >= this.ColumnCount)))
                return false;

            // Read-only cells get the system Control color as background. Color.Empty clears that
            // override, so the inherited color shows again.
            Color color = read_only == true ? System.Drawing.Color.FromName("Control") : Color.Empty;

            if (row == null && col == null)
            {
                //alle Zellen readonly
                this.ReadOnly = read_only;
                this.DefaultCellStyle.BackColor = color;
            }
            else if (row != null && col == null)
            {
                //alle Zellen der Zeile readonly
                this.Rows[(int)row].ReadOnly = read_only;
                this.Rows[(int)row].DefaultCellStyle.BackColor = color;
            }
            else if (row == null && col != null)
            {
                //alle Zellen der Spalte readonly
                this.Columns[(int)col].ReadOnly = read_only;
                this.Columns[(int)col].DefaultCellStyle.BackColor = color;
            }
            else if (row != null && col != null)
            {
                //eine Zelle readonly
                this.Rows[(int)row].Cells[(int)col].ReadOnly = read_only;
                this.Rows[(int)row].Cells[(int)col].Style.BackColor = color;
            }
            return true;
        }

        /// <summary>
        /// Copies units, precision, flags and format into the stored copy, while type and align
        /// keep their values from InsertColumn. The change affects later setVal, chkVal and
        /// formatVal calls, not text already shown in cells.
        /// </summary>
        public bool setColProp(int col, CplColumnProp colProp)
        {
            if (0 > col || col >= this.ColumnCount)
                return false;

            ((CplColumnProp)((object[])m_ColumnData[col])[4]).baseUnits = colProp.baseUnits;
            ((CplColumnProp)((object[])m_ColumnData[col])[4]).dispUnits = colProp.dispUnits;
            ((CplColumnProp)((object[])m_ColumnData[col])[4]).prec = colProp.prec;
            ((CplColumnProp)((object[])m_ColumnData[col])[4]).flag = colProp.flag;
            ((CplColumnProp)((object[])m_ColumnData[col])[4]).format = colProp.format;
            return true;
        }

        /// <summary>
        /// Sorts the grid rows and reorders m_Data the same way, so raw values stay with their rows.
        /// </summary>
        public override void Sort(DataGridViewColumn dataGridViewColumn, ListSortDirection direction)
        {
            // Only rows that have an m_Data entry take part. The row objects are recorded before
            // sorting, and each sorted position is then found among them by reference. For
            // example, rows A, B, C sorted to C, A, B put m_Data[2] at position 0.
            int n = Math.Min(m_Data.Count, this.Rows.Count);
            DataGridViewRow[] before = new DataGridViewRow[n];
            for (int i = 0; i < n; i++)
                before[i] = this.Rows[i];
            base.Sort(dataGridViewColumn, direction);
            // Starting from a copy keeps any entries past n where they were.
            ArrayList sorted = new ArrayList(m_Data);
            for (int i = 0; i < n; i++)
            {
                int old = Array.IndexOf(before, this.Rows[i]);
                if (old >= 0)
                    sorted[i] = m_Data[old];
            }
            m_Data = sorted;
        }

        #endregion

        #region Private

        /// <summary>
        /// Starts a move drag of the pressed row once the left button carries the pointer out of
        /// the box set on mouse down.
        /// </summary>
        private void CplDataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // If the mouse moves outside the rectangle, start the drag.
                if (_dragBoxFromMouseDown != Rectangle.Empty &&
                   !_dragBoxFromMouseDown.Contains(e.X, e.Y))
                {

                    // Proceed with the drag and drop, passing in the list item.
                    DragDropEffects dropEffect = DoDragDrop(Rows[_rowIndexFromMouseDown], DragDropEffects.Move);
                }
            }
        }

        private void AthDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            #region DatenCheck
            // Before a right click moves the current cell, the current cell's pending text is
            // checked with chkVal. An invalid entry shows the error, cancels the edit and leaves
            // the current cell where it was. Otherwise the right-clicked cell becomes current.
            if(e.Button == MouseButtons.Right)
            {
                HitTestInfo hit = base.HitTest(e.X, e.Y);
                if (hit != null)
                    if(hit.Type == DataGridViewHitTestType.Cell)
                        if (CurrentCell != null)
                        {
                            object output = null;
                            string error = "";
                            CplColumnProp prop = ((CplColumnProp)(((object[])m_ColumnData[CurrentCell.ColumnIndex])[4]));
                            if (CurrentCell.EditedFormattedValue != null &&
                                prop.type != DataType.kImage)
                            {
                                // An empty entry in the placeholder row is not checked.
                                if (!(AllowUserToAddRows && RowCount - 1 == CurrentCell.RowIndex && CurrentCell.EditedFormattedValue.ToString() == ""))
                                {
                                    if (!chkVal(CurrentCell.EditedFormattedValue.ToString(), CurrentCell.ColumnIndex, ref output, ref error))
                                    {
                                        System.Windows.Forms.MessageBox.Show(error, DalreLor.Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        CancelEdit();
                                        return;
                                    }
                                }
                            }

                            CurrentCell = Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                        }
            }
            #endregion

            #region Drag

            // Get the index of the item the mouse is below.
            _rowIndexFromMouseDown = HitTest(e.X, e.Y).RowIndex;
            // Presses with either button record a drag box, but only a move with the left button
            // held starts the drag.
            if (_rowIndexFromMouseDown != -1)
            {
                // Remember the point where the mouse down occurred. The DragSize indicates
                // the size that the mouse can move before a drag event should be started.                
                Size dragSize = SystemInformation.DragSize;

                // Create a rectangle using the DragSize, with the mouse position being
                // at the center of the rectangle.
                _dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                                     e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                // Reset the rectangle if the mouse is not over a row.
                _dragBoxFromMouseDown = Rectangle.Empty;

            #endregion
        }

        private void CplDataGridView_DragOver(object sender, DragEventArgs e)
        {
            // Every drag over the grid is accepted as a move, so DragDrop sees
            // DragDropEffects.Move.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Moves the grid row and its m_Data entry together.
        /// </summary>
        private void CplDataGridView_DragDrop(object sender, DragEventArgs e)
        {
            // The mouse locations are relative to the screen, so they must be 
            // converted to client coordinates.
            Point clientPoint = this.PointToClient(new Point(e.X, e.Y));

            // Get the row index of the item the mouse is below. 
            _rowIndexOfItemUnderMouseToDrop = HitTest(clientPoint.X, clientPoint.Y).RowIndex;
            // Nothing moves when the drop is outside any row or on the source row. For example,
            // dragging row 1 onto row 3 removes it at 1, the rows after it shift up, and inserting
            // at 3 leaves it at index 3. m_Data is moved with the same two steps.
            if (_rowIndexOfItemUnderMouseToDrop != -1)
                // If the drag operation was a move then remove and insert the row.
                if (_rowIndexFromMouseDown != _rowIndexOfItemUnderMouseToDrop)
                { 
                    if (e.Effect == DragDropEffects.Move)
                    {
                        DataGridViewRow rowToMove = e.Data.GetData(
                            typeof(DataGridViewRow)) as DataGridViewRow;

                        Rows.RemoveAt(_rowIndexFromMouseDown);
                        Rows.Insert(_rowIndexOfItemUnderMouseToDrop, rowToMove);
                        object dataToMove = m_Data[_rowIndexFromMouseDown];
                        m_Data.RemoveAt(_rowIndexFromMouseDown);
                        m_Data.Insert(_rowIndexOfItemUnderMouseToDrop, dataToMove);
                        m_rowIndexFromMouseDown = _rowIndexFromMouseDown;
                        m_rowIndexOfItemUnderMouseToDrop = _rowIndexOfItemUnderMouseToDrop;
                    }
                    // The selection passes from the source index to the target index.
                    Rows[_rowIndexFromMouseDown].Selected = false;
                    Rows[_rowIndexOfItemUnderMouseToDrop].Selected = true;
                }
        }

        /// <summary>
        /// Runs when the user leaves an edited cell. Read-only cells, image cells and unchanged
        /// text pass without checks.
        /// </summary>
        private void AthDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //Readonly
            if (this.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                return;

            //Image
            if (this.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewImageCell)
                return;

            //gleicher Wert
            if (e.FormattedValue.Equals(this.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue))
                return;

            //Prüfen
            string input = e.FormattedValue.ToString();

            object val_tmp = null;
            string error = "";
            // chkVal turns the text into a raw value: base units for floats and radians for
            // angles.
            bool ret = chkVal(input, e.ColumnIndex, ref val_tmp, ref error);
            // Typing into the placeholder row creates a grid row that has no m_Data entry yet. An
            // empty array of ColumnCount slots is appended so m_Data stays aligned and setVal
            // accepts the row.
            if(ret)
            {
                //gültige Eingabe
                if (this.AllowUserToAddRows && m_Data.Count == e.RowIndex)
                    m_Data.Add(new object[ColumnCount]);
                
                object[] obj = (object[])m_Data[e.RowIndex];
                obj[e.ColumnIndex] = val_tmp;
                m_Data[e.RowIndex] = obj;

                // setVal stores the raw value again and replaces the typed text with the formatted
                // display; for example, an angle becomes degrees with prop.prec decimals and a
                // degree sign.
                this.setVal(e.RowIndex, e.ColumnIndex, val_tmp);
            }
            else
            {
                //ungültige Eingabe
                System.Windows.Forms.MessageBox.Show(error, DalreLor.Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Cancel keeps the focus in the cell, and CancelEdit returns the cell to its
                // previous value.
                e.Cancel = true;
                this.CancelEdit();
            }
        }

        /// <summary>
        /// Parses input for column col by its DataType. On success val_tmp gets the raw value and
        /// true returns; otherwise error gets a message from Main.msgGet and false returns. Any
        /// exception while parsing or converting counts as invalid input.
        /// </summary>
        private bool chkVal(string input, int col, ref object val_tmp, ref string error)
        {
            CplColumnProp prop = ((CplColumnProp)(((object[])m_ColumnData[col])[4]));
            // NO_EMPTY rejects an empty entry before parsing. Without it, an empty entry goes on
            // to the type parsing below.
            if ((prop.flag & CplDataGridView.NO_EMPTY) != 0)
                if (input == "")
                {
                    error = DalreLor.Main.msgGet("CPL022", "Eintragung notwendig");
                    return false;
                }

            double val = 0;
            switch (prop.type)
            {
                case DataType.kString:
                    val_tmp = input;
                    break;
                case DataType.kFloat:
                case DataType.kAngle:
                    try
                    {
                        val = DalreLor.Main.cplAtoF(input);
                        // Float entries are in display units. When Main.acad_unit_cv succeeds with
                        // a factor other than 0 or 1, the value is divided by it to get base
                        // units, and setVal multiplies by the same factor for display. For
                        // example, a factor of 1000 turns an entry of 2500 into 2.5 stored. Angle
                        // entries go through Main.gRad instead.
                        if (prop.type == DataType.kFloat)
                        {
                            double cvt = 1.0;
                            if (DalreLor.Main.acad_unit_cv(ref cvt, prop.baseUnits, prop.dispUnits))
                                if (cvt != 0 && cvt != 1)
                                    val /= cvt;
                        }
                        else if (prop.type == DataType.kAngle)
                            val = DalreLor.Main.gRad(val);
                        val_tmp = val;
                    }
                    catch
                    {
                        error = DalreLor.Main.msgGet("ATH_OBJ026", "Eintragung ungültig");
                        return false;
                    }
                    break;
                case DataType.kInt:
                    try
                    {
                        val = DalreLor.Main.cplAtoF(input);
                        // Only whole numbers are accepted; they are stored as int like setVal and
                        // the int getVal use.
                        int iVal = Convert.ToInt32(val);
                        // For example, 3 passes, while 3.5 converts to 4, differs from 3.5, and is
                        // rejected.
                        if (iVal != val)
                            throw new FormatException();
                        val_tmp = iVal;
                    }
                    catch
                    {
                        error = DalreLor.Main.msgGet("ATH_OBJ026", "Eintragung ungültig");
                        return false;
                    }
                    break;
                case DataType.kBool:
                    try
                    {
                        // Convert.ToBoolean on a string accepts only true or false, ignoring case,
                        // so any other text is rejected.
                        bool b = Convert.ToBoolean(input);
                        val_tmp = b;
                    }
                    catch
                    {
                        error = DalreLor.Main.msgGet("ATH_OBJ026", "Eintragung ungültig");
                        return false;
                    }
                    break;
                // Other types, such as kImage, fail without setting error.
                default:
                    return false;
            }

            // The checks use val, which holds the converted number: base units for floats, radians
            // for angles.
            if ((prop.flag & CplDataGridView.NO_ZERO) != 0)
                if (val == 0)
                {
                    error = DalreLor.Main.msgGet("CPL023", "Wert darf nicht Null sein");
                    return false;
                }
            if ((prop.flag & CplDataGridView.NO_NEG) != 0)
                if (val < 0)
                {
                    error = DalreLor.Main.msgGet("CPL024", "Wert darf nicht negativ sein");
                    return false;
                }

            return true;
        }

        /// <summary>
        /// Turns typed text into the cell value. Angle text loses trailing spaces and degree signs,
        /// is parsed in the current culture, and is shown with one decimal and a degree sign; for
        /// example, 45 ° becomes 45.0° in the culture's decimal style. Text that cannot be parsed
        /// falls back to default parsing. Float text is kept as typed, since the column's ValueType
        /// is string, and other types use default parsing.
        /// </summary>
        private void AthDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {

            CplColumnProp prop = ((CplColumnProp)(((object[])m_ColumnData[e.ColumnIndex])[4]));
            switch (prop.type)
            {
                case DataType.kAngle:
                    string str_angle = e.Value.ToString().TrimEnd(new char[] { ' ', '°' });
                    double val_angle;
                    try
                    {
                        val_angle = Convert.ToDouble(str_angle);
                        e.Value = val_angle.ToString("F1") + '°';
                        e.ParsingApplied = true;
                    }
                    catch
                    {
                        e.ParsingApplied = false;
                    }
                    break;
                case DataType.kFloat:
                    e.ParsingApplied = true;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Combobox and checkbox edits are committed at once with EndEdit, so validation and
        /// value-change events fire without the user leaving the cell.
        /// </summary>
        private void AthDataGridView_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            if (this.IsCurrentCellDirty)
            {
                // This fires the cell value changed event
                if (this.CurrentCell is DataGridViewComboBoxCell || 
                    this.CurrentCell is DataGridViewDisableCheckBoxCell ||
                    this.CurrentCell is DataGridViewCheckBoxCell)
                    this.EndEdit();
            }
        }

        #region Get

        /// <summary>
        /// Each getVal overload needs the indexes to lie inside both the grid and m_Data. It reads
        /// the raw value and returns true only when that value has the overload's type, and val
        /// stays unchanged on false. This one matches only string values.
        /// </summary>
        public bool getVal(int row, int col, ref string val)
        {
            if (0 > row || row >= this.RowCount)
                return false;
            if (0 > col || col >= this.ColumnCount)
                return false;
            
            if (0 > row || row >= m_Data.Count)
                return false;
            if (0 > col || col >= ((object[])m_Data[row]).Length)
                return false;

            object val_tmp = ((object[])m_Data[row])[col];

            if (val_tmp != null && val_tmp.GetType() == typeof(string))
            {
                val = (string)val_tmp;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Accepts raw int or double values, so it reads int columns as well as float and angle
        /// columns. The result is in base units or radians, not the displayed text.
        /// </summary>
        public bool getVal(int row, int col, ref double val)
        {
            if (0 > row || row >= this.RowCount)
                return false;
            if (0 > col || col >= this.ColumnCount)
                return false;

            if (0 > row || row >= m_Data.Count)
                return false;
            if (0 > col || col >= ((object[])m_Data[row]).Length)
                return false;

            object val_tmp = ((object[])m_Data[row])[col];

            if (val_tmp != null)
            {
                if (val_tmp.GetType() == typeof(int) || val_tmp.GetType() == typeof(double))
                {
                    val = Convert.ToDouble(val_tmp);
                    return true;
                }
            }

            return false;
        }
        public bool getVal(int row, int col, ref int val)
        {
            if (0 > row || row >= this.RowCount)
                return false;
            if (0 > col || col >= this.ColumnCount)
                return false;

            if (0 > row || row >= m_Data.Count)
                return false;
            if (0 > col || col >= ((object[])m_Data[row]).Length)
                return false;

            // For a combobox cell this returns the index of that cell's value among the column's
            // items.
            if (this.Rows[row].Cells[col] is DataGridViewComboBoxCell)
            {
                // The lookup uses the param array from InsertColumn, and true returns whatever
                // index CplArray.IndexOf gives.
                val = CplArray.IndexOf((object[])((object[])m_ColumnData[col])[3], this.Rows[row].Cells[col].Value);
                return true;
            }

            object val_tmp = ((object[])m_Data[row])[col];

            // Outside combobox cells, only a raw value boxed as int is returned.
            if (val_tmp != null && val_tmp.GetType() == typeof(int))
            {
                val = (int)val_tmp;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only a raw value boxed as bool is returned.
        /// </summary>
        public bool getVal(int row, int col, ref bool val)
        {
            if (0 > row || row >= this.RowCount)
                return false;
            if (0 > col || col >= this.ColumnCount)
                return false;

            if (0 > row || row >= m_Data.Count)
                return false;
            if (0 > col || col >= ((object[])m_Data[row]).Length)
                return false;

            object val_tmp = ((object[])m_Data[row])[col];

            if (val_tmp != null && val_tmp.GetType() == typeof(bool))
            {
                val = (bool)val_tmp;
                return true;
            }

            return false;
        }
        #endregion
        #region Set
        /// <summary>
        /// Stores input in m_Data as the raw value, then writes the display value to the cell; a
        /// null input clears the cell. Both indexes must exist in the grid and in m_Data.
        /// </summary>
        public bool setVal(int row, int col, object input)
        {
            if (0 > row || row >= this.RowCount)
                return false;
            if (0 > col || col >= this.ColumnCount)
                return false;

            if (0 > row || row >= m_Data.Count)
                return false;
            if (0 > col || col >= ((object[])m_Data[row]).Length)
                return false;

            object[] obj = (object[])m_Data[row];
            // The raw value is stored before the type check, so m_Data keeps input even when the
            // cell is left unchanged and false returns.
            obj[col] = input;
            m_Data[row] = obj;

            bool bRet = false;
            if (input == null)
            {
                bRet = true;
            }
            else
            {
                CplColumnProp prop = ((CplColumnProp)(((object[])m_ColumnData[col])[4]));
                switch (prop.type)
                {
                    case DataType.kString:
                        bRet = true;
                        break;
                    case DataType.kFloat:
                    case DataType.kAngle:
                        try
                        {
                            // Floats are shown in display units: multiplied by the factor
                            // Main.acad_unit_cv writes to cvt, then formatted. Angles are passed
                            // to formatVal in radians, which converts them to degrees.
                            double val = Convert.ToDouble(input);
                            if (prop.type == DataType.kFloat)
                            {
                                double cvt = 1.0;
                                DalreLor.Main.acad_unit_cv(ref cvt, prop.baseUnits, prop.dispUnits);
                                input = formatVal(val * cvt, col);
                            }
                            else if (prop.type == DataType.kAngle)
                            {
                                input = formatVal(val, col);
                            }
                            bRet = true;
                        }
                        catch
                        {
                        }
                        break;
                    // Int and bool values only need to convert; the cell then gets input itself,
                    // not the converted value.
                    case DataType.kInt:
                        try
                        {
                            int val = Convert.ToInt32(input);
                            bRet = true;
                        }
                        catch
                        {
                        }
                        break;
                    case DataType.kBool:
                        try
                        {
                            bool val = Convert.ToBoolean(input);
                            bRet = true;
                        }
                        catch
                        {
                        }
                        break;
                    // Image values go to the cell as they are.
                    case DataType.kImage:
                        try
                        {
                            bRet = true;
                        }
                        catch
                        {
                        }
                        break;
                }
            }
            // A failed conversion leaves the cell as it was and returns false.
            if (bRet)
                this.Rows[row].Cells[col].Value = input;

            return bRet;
        }
        #endregion

        #region format

        /// <summary>
        /// Builds display text for d from the column's type. Types other than int, float and angle
        /// give an empty string.
        /// </summary>
        public string formatVal(double d, int col)
        {
            string str = "";
            CplColumnProp prop = ((CplColumnProp)(((object[])m_ColumnData[col])[4]));
            switch (prop.type)
            {
                #region Int
                case DataType.kInt:
                    // The cast drops the fraction, so 2.7 shows as 2.
                    str = ((int)d).ToString();
                    break;
                #endregion
                #region Float
                case DataType.kFloat:
                    {
                        int prec = prop.prec;
                        DalreLor.lFormat format = prop.format;

                        // Precision comes from Main.precision on prop.prec and the format. It uses
                        // the AN_MODEL unit normally and the unit value -1 when AUTO_PREC is set.
                        if ((prop.flag & AUTO_PREC) != 0)
                            prec = DalreLor.Main.precision(prop.prec, unchecked((DalreLor.lUnit)(-1)), format);
                        else
                            prec = DalreLor.Main.precision(prop.prec, DalreLor.lUnit.AN_MODEL, format);

                        switch (format)
                        {
                            // For these two formats precision is capped at 8, and a nonzero value
                            // smaller in size than 1 / 2^prec switches the format: cplFeet to
                            // format 3, and format 5 to cplDecimal. For example, prec 3 gives a
                            // limit of 0.125, so 0.1 switches.
                            case DalreLor.lFormat.cplFeet:
                                prec = Math.Min(8, prec);
                                if (Math.Abs(d) > 0.0 &&
                                    Math.Abs(d) < (1.0 / (1 << prec)))
                                    format = (DalreLor.lFormat)3;
                                break;

                            case (DalreLor.lFormat)5:
                                prec = Math.Min(8, prec);
                                if (Math.Abs(d) > 0.0 &&
                                    Math.Abs(d) < (1.0 / (1 << prec)))
                                    format = DalreLor.lFormat.cplDecimal;
                                break;
                        }

                        // Main.cplRtoS writes the text for d into str.
                        DalreLor.Main.cplRtoS(ref str, d, format, prec);
                    }
                    break;
                #endregion
                #region Angle
                case DataType.kAngle:
                    // Angles are converted from radians to degrees with Main.gDeg, written in
                    // decimal with prop.prec digits, then given a degree sign.
                    DalreLor.Main.cplRtoS(ref str, DalreLor.Main.gDeg(d), DalreLor.lFormat.cplDecimal, prop.prec);
                    str += '°';
                    break;
                #endregion
            }
            return str;
        }
        #endregion
        #endregion
        #endregion

        #region Aeeus
        /// <summary>
        /// A disabled grid gets a 2-pixel GrayText frame around the area being painted.
        /// </summary>
        private void CplDataGridView_Paint(object sender, PaintEventArgs e)
        {
            if (!this.Enabled)
            {
                System.Drawing.Pen p = new System.Drawing.Pen(SystemColors.GrayText, 2.0f);
                e.Graphics.DrawRectangle(p, e.ClipRectangle);
                p.Dispose();
            }
        }

        /// <summary>
        /// Hides Control.Enabled with new, so the grey styling runs only when the grid is reached
        /// through a CplDataGridView reference. Disabling greys the headers, cells and selection
        /// and hides the border; enabling restores the values captured by the constructor.
        /// </summary>
        public new bool Enabled
        {
            set
            {
                base.Enabled = value;
                if (!value)
                {
                    // Header colors take effect only with visual header styles off, so these are
                    // turned off while the grid is disabled and back on when it is enabled.
                    this.EnableHeadersVisualStyles = false;
                    this.BackgroundColor = System.Drawing.Color.FromName("Control");
                    this.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.GrayText;
                    this.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromName("Control");
                    this.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                    this.DefaultCellStyle.BackColor = System.Drawing.Color.FromName("Control");
                    this.DefaultCellStyle.SelectionForeColor = SystemColors.GrayText;
                    this.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromName("Control");
                    this.BorderStyle = BorderStyle.None;
                }
                else
                {
                    this.EnableHeadersVisualStyles = true; ;
                    this.BackgroundColor = m_background_clr;
                    this.ColumnHeadersDefaultCellStyle.ForeColor = m_col_header_fore_clr;
                    this.ColumnHeadersDefaultCellStyle.BackColor = m_col_header_back_clr;
                    this.DefaultCellStyle.ForeColor = m_cell_fore_clr;
                    this.DefaultCellStyle.BackColor = m_cell_back_clr;
                    this.DefaultCellStyle.SelectionForeColor = m_cell_sel_fore_clr;
                    this.DefaultCellStyle.SelectionBackColor = m_cell_sel_back_clr;
                    this.BorderStyle = m_border_style;
                }
            }
            get 
            {
                return base.Enabled;
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // AthDataGridView
            // 
            this.AllowUserToResizeRows = false;
            this.BackgroundColor = System.Drawing.SystemColors.Window;
            this.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.AthDataGridView_CellParsing);
            this.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.AthDataGridView_CellValidating);
            this.CurrentCellDirtyStateChanged += new System.EventHandler(this.AthDataGridView_CurrentCellDirtyStateChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CplDataGridView_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.CplDataGridView_DragOver);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CplDataGridView_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AthDataGridView_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CplDataGridView_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
