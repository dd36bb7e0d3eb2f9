/*
 * Fills the result grid for the beam (bending) and buckling modes, and handles the dialog's
 * buttons for adding and removing loads and supports. It also lets the user reorder and mark the
 * output list view, and converts values between metric and imperial display. Edits to
 * cross-section, material and length are written into m_current_statik, and DoAll is then called
 * with a code. m_euler picks the mode in most methods: 0 is bending and 1 is buckling.
 * m_dlg_darstellung picks the display units, where 1 applies a conversion factor and any other
 * value leaves numbers as entered. m_first blocks recomputation while values are being
 * initialized. The m_last_* fields and mygdx.setAktiv keep the grid selection and the highlighted
 * drawing element in sync.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using DalreLor;
using SolriNia;

using SolriNia;
using SolriNia.Controls;
using SolriNia.Basics;

using SolriNia.Models.Static;


namespace SolriNia.Dialoge
{
    public partial class StatikDlg : CplForm
    {
        #region "Result display"
        #region Fachwerk

        #endregion
        #region "Beam"
        /// <summary>
        /// Rebuilds the bending result grid with one row per field in m_result.m_all_fields. Each
        /// row holds a 1-based section label, the absolute displacement, the limit, the usage
        /// percentage and a pass/fail icon. Displacement and limit are multiplied by 1000 for
        /// display, so 0.0025 shows as 2.5.
        /// </summary>
        public void addResults()
        {
            double unit = 1000.0;
            // Clears every row first, so UpdateLine(i, ...) below fills the grid from row 0 with
            // no leftovers from an earlier field count.
            this.cplDataGridView_Results.RemoveLinesFrom(0);
            m_current_statik.getSupport();
            for (int i = 0; i < this.m_result.m_all_fields.Count; i++)
            {
                double value = 0.0;
                value = this.m_result.m_all_fields[i].m_minIy;
                value = value * unit * unit * 100.0;
                this.setIxUnit(ref value);

                double value2 = 0.0;
                value2 = this.m_result.m_all_fields[i].m_minWx * unit * unit;
                this.setWxUnit(ref value2);

                double disp_limit = this.m_result.m_all_fields[i].m_disp_limit * 1000.0;
                double disp_min = Math.Abs(this.m_result.m_all_fields[i].m_disp * 1000.0);

                double stresslimit = this.m_result.m_all_fields[i].m_stress_limit / (unit * unit);
                this.setSigmaUnit(ref stresslimit);

                double stressmin = this.m_result.m_all_fields[i].m_stress / (unit * unit);
                this.setSigmaUnit(ref stressmin);

                Image image_cell;

                // Equality counts as passing. With a limit of 5.0 and a displacement of 5.0, the
                // Ok icon is shown.
                if (disp_limit >= disp_min)
                {
                    image_cell = SolriNia.Properties.Resources.Ok16x16px;
                    image_cell = ResizeMe(image_cell, 17);
                }
                else
                {
                    image_cell = SolriNia.Properties.Resources.nichtOk16x16px;
                    image_cell = ResizeMe(image_cell, 17);
                }

                // The text stays "0%" when the limit is zero or negative, so the division below
                // never runs with a zero divisor.
                string str2 = "0%";
                if (disp_limit > 0.0)
                {
                    // The usage is the displacement as a percentage of the limit. A displacement
                    // of 2.5 against a limit of 5.0 gives 50.00, shown as "50.00%".
                    double num7 = Math.Abs((double)((100.0 * disp_min) / disp_limit));
                    str2 = num7.ToString("F2");
                    str2 = str2 + "%";
                }

                string msg = "";

                // Main.msgGet is given a key and German default text. The 1-based section number
                // is appended to the result, so field 0 is labelled "... 1".
                msg = Main.msgGet("CYSATOR_FS_STATIK_161", "Abschnitt");
                msg = msg + " " + (i + 1).ToString();

                // Column order is label, displacement, limit, usage text, icon. The five
                // setReadOnly calls below cover exactly these five columns.
                this.cplDataGridView_Results.UpdateLine(i, new object[] { msg, disp_min, disp_limit, str2, image_cell});
                this.cplDataGridView_Results.setReadOnly(i, 0, true);
                this.cplDataGridView_Results.setReadOnly(i, 1, true);
                this.cplDataGridView_Results.setReadOnly(i, 2, true);
                this.cplDataGridView_Results.setReadOnly(i, 3, true);
                this.cplDataGridView_Results.setReadOnly(i, 4, true);
            }
        }

        /// <summary>
        /// Buckling version of addResults, with the same five columns. Displacement and limit are
        /// shown without the ×1000 scaling, and the Ok icon is chosen when the limit is less than
        /// or equal to the value.
        /// </summary>
        public void addResultsKnickung()
        {
            double unit = 1000.0;
            this.cplDataGridView_Results.RemoveLinesFrom(0);
            m_current_statik.getSupport();

            for (int i = 0; i < this.m_result.m_all_fields.Count; i++)
            {
                double val = 0.0;
                val = this.m_result.m_all_fields[i].m_minIy;
                val = val * unit * unit * 100.0;
                this.setIxUnit(ref val);

                double val2 = 0.0;
                val2 = this.m_result.m_all_fields[i].m_minArea * unit * 10;
                this.setWxUnit(ref val2);

                double disp_limit = this.m_result.m_all_fields[i].m_disp_limit;
                double disp_min = Math.Abs(this.m_result.m_all_fields[i].m_disp);

                double stresslimit = this.m_result.m_all_fields[i].m_stress_limit / (unit * unit);
                this.setSigmaUnit(ref stresslimit);

                double stressmin = this.m_result.m_all_fields[i].m_stress / (unit * unit);
                this.setSigmaUnit(ref stressmin);

                Image image_cell;

                // The comparison runs the other way from addResults: a limit of 2.0 against a
                // value of 3.0 shows Ok here.
                if (disp_limit <= disp_min)
                {
                    image_cell = SolriNia.Properties.Resources.Ok16x16px;
                    image_cell = ResizeMe(image_cell, 17);
                }
                else
                {
                    image_cell = SolriNia.Properties.Resources.nichtOk16x16px;
                    image_cell = ResizeMe(image_cell, 17);
                }

                string str2 = "0%";
                if (disp_limit > 0.0)
                {
                    // A plain ratio with no ×100 and no percent sign. A value of 3.0 over a limit
                    // of 2.0 gives "1.50". A zero or negative limit keeps the "0%" text.
                    double num7 = Math.Abs((double)(disp_min / disp_limit));
                    str2 = num7.ToString("F2");
                }

                string msg = "";
                msg = Main.msgGet("CYSATOR_FS_STATIK_161", "Abschnitt");
                msg = msg + " " + (i + 1).ToString();

                this.cplDataGridView_Results.UpdateLine(i, new object[] { msg, disp_min, disp_limit, str2, image_cell });
                this.cplDataGridView_Results.setReadOnly(i, 0, true);
                this.cplDataGridView_Results.setReadOnly(i, 1, true);
                this.cplDataGridView_Results.setReadOnly(i, 2, true);
                this.cplDataGridView_Results.setReadOnly(i, 3, true);
                this.cplDataGridView_Results.setReadOnly(i, 4, true);
            }
        }

        #endregion
        #endregion
        #region "Belastung"
        /// <summary>
        /// Adds a point load to the model, marks the first point load (category 2, index 0) as
        /// active in the drawing, and then calls DoAll(13).
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            m_current_statik.addPointLoad();
            m_last_load = 0;
            mygdx.setAktiv(2, m_last_load);
            // In buckling mode the column-switch and point-delete buttons are disabled after the
            // load is added.
            if (m_current_statik.m_euler == 1)
            {
                button_spaltenwechsel_ein_aus.Enabled = false;
                button_Point_loeschen.Enabled = false;
            }
            DoAll(13);
        }

        /// <summary>
        /// Adds a distributed load and marks distributed load 0 (category 3) as active in the
        /// drawing before DoAll(13).
        /// </summary>
        private void button_verteilte_last_dazu_Click(object sender, EventArgs e)
        {
            m_current_statik.addDistributedLoad();
            m_last_distributed = 0;
            mygdx.setAktiv(3, m_last_distributed);

            DoAll(13);
        }

        #endregion

        #region "Graphics"

        #region "Showing stress line"
        /// <summary>
        /// Draws the object into a fresh Gdx and wraps its display list. Null is returned when obj
        /// is null or the drawing produced no entries, so callers must handle a null result.
        /// </summary>
        public static GdxInterface image_interface(DtaFilePointer obj, DataItem parm)
        {
            GdxInterface gif = null;

            Gdx gdx1 = new Gdx();
            image(gdx1, obj, parm);

            if (gdx1.lenGet() > 0)
            {
                gif = new GdxInterface();
                gif.setDisplayList(gdx1.getDisplayList());
            }
            return gif;
        }

        /// <summary>
        /// Reads the "GEN" data item of obj, turns it into an ATH_STD_Statik through
        /// ATH_INT_Structool.makeObject, and draws that statik into the given gdx. Nothing is drawn
        /// for a null obj.
        /// </summary>
        public static void image(Gdx gdx, DtaFilePointer obj, DataItem parm)
        {
            if (obj == null)
            {
                return;
            }
            DataItem gen = obj.get("GEN");
            ATH_STD_Statik statik_object = new ATH_STD_Statik();
            ATH_INT_Structool internal_class = new ATH_INT_Structool();
            internal_class.makeObject(gen, ref statik_object);
            ATH_Draw_Statik_Gdx draw_class = new ATH_Draw_Statik_Gdx();
            draw_class.DrawGdxStatik(gdx, statik_object);
        }

        #endregion
        #region "overfize"



        #endregion



        #endregion

        private void cplDataGridView1_Support_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }


        /// <summary>
        /// Saves the current setup as the "STIK" preset. createOutputList runs first so that the
        /// output arrays match the list view's current order and checks before they are written.
        /// </summary>
        private void button_Vorgabe_speichern_Click(object sender, EventArgs e)
        {
            createOutputList();

            ATH_INT_Structool ist = new ATH_INT_Structool();

            DataItem data1 = new DataItem();

            // If the configuration has an entry, its "GEN" child is used as the base item.
            // Otherwise the empty DataItem created above is filled.
            DataItem data = Main.cfgGet(filename, stikname);

            if (data != null)
            {
                DataKey key = new DataKey("GEN");
                data1 = (DataItem)data.get(key);
            }

            // The statik is computed before the output data is generated. The bending or buckling
            // output arrays are chosen by m_euler, matching the arrays createOutputList filled.
            ist.compute(m_current_statik);
            if (m_current_statik.m_euler == 0)
            {
                ist.makeGenOutputData(this.m_ausgabeListe, this.m_anzahl, ref data1);
            }
            else
            {
                ist.makeGenOutputData(this.m_ausgabeListe_knickung, this.m_anzahl_knickung, ref data1);
            }


            Ath.ObjPresetSave("STIK", data1);

            this.button_Vorgabe_entfernen.Show();
        }

        /// <summary>
        /// The confirmation message and the hiding of the button happen only when ObjPresetRem
        /// returns 1. Any other return leaves the dialog unchanged.
        /// </summary>
        private void button_Vorgabe_entfernen_Click(object sender, EventArgs e)
        {
            if (Ath.ObjPresetRem("STIK") == 1)
            {
                string text = Main.objTypeLabel("STIK");
                text = text + "\n" + Main.msgGet("CYSATOR_ELEM_049", "Voreinstellungen entfernt");
                MessageBox.Show(text, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.button_Vorgabe_entfernen.Hide();
            }
        }

        #region "remove load"

        #region "remove support"

        /// <summary>
        /// Removes the support on the current grid row from the model, then sets m_last_support,
        /// highlights it in the drawing (category 1) and calls DoAll(14).
        /// </summary>
        private void button_stuetze_loeschen_Click(object sender, EventArgs e)
        {
            if (this.cplDataGridView1_Support.Rows.Count > 0)
            {
                if (this.cplDataGridView1_Support.SelectedRows.Count > 0)
                {
                    // m_edit_mode_support is switched off while the support is removed and
                    // switched back on before the redraw.
                    this.m_edit_mode_support = false;
                    m_current_statik.removeSupportByIndex(this.cplDataGridView1_Support.CurrentCell.RowIndex);
                    // Both non-empty branches take the current cell's row. Only when the count
                    // check says no rows remain does the stored index fall back to 0.
                    if (this.cplDataGridView1_Support.Rows.Count - 1 > this.m_last_support)
                    {
                        this.m_last_support = this.cplDataGridView1_Support.CurrentCell.RowIndex;
                    }
                    else if (this.cplDataGridView1_Support.Rows.Count - 1 > 0)
                    {
                        this.m_last_support = this.cplDataGridView1_Support.CurrentCell.RowIndex;
                    }
                    else
                    {
                        this.m_last_support = 0;
                    }
                    this.m_edit_mode_support = true;
                    mygdx.setAktiv(1, m_last_support); //Auswahl merken bei neuzeichnen
                    DoAll(14);
                }
                // Runs whenever the grid has rows, even with no row selected. In buckling mode,
                // fewer than two supports re-enables the add-support button.
                if ((m_current_statik.m_euler == 1) && (m_current_statik.getSupport() < 2))
                {
                    this.button_stuetze_dazu.Enabled = true;
                }
            }

        }
        #endregion
        #region "removed - point load"

        /// <summary>
        /// Point loads cannot be removed in buckling mode, so the handler returns at once when
        /// m_euler is 1.
        /// </summary>
        private void button_Point_loeschen_Click(object sender, EventArgs e)
        {
            if (m_current_statik.m_euler == 1) return;

            if ((this.cplDataGridView1_Load.Rows.Count > 0) && (this.cplDataGridView1_Load.SelectedRows.Count > 0))
            {
                // findPointindex turns the grid row into the index that removeLoadByIndex expects.
                // The grid row is then removed directly, so grid and model change together.
                int index = m_current_statik.findPointindex(this.cplDataGridView1_Load.CurrentCell.RowIndex);
                m_current_statik.removeLoadByIndex(index);
                this.cplDataGridView1_Load.Rows.Remove(this.cplDataGridView1_Load.Rows[this.cplDataGridView1_Load.CurrentCell.RowIndex]);
                // The new active index is the current row if any row is left, otherwise 0. It is
                // passed to mygdx.setAktiv(2, ...) so the drawing highlights the same load.
                if (this.cplDataGridView1_Load.Rows.Count > this.m_last_load)
                {
                    this.m_last_load = this.cplDataGridView1_Load.CurrentCell.RowIndex;
                }
                else if (this.cplDataGridView1_Load.Rows.Count > 0)
                {
                    this.m_last_load = this.cplDataGridView1_Load.CurrentCell.RowIndex;
                }
                else
                {
                    this.m_last_load = 0;
                }
                mygdx.setAktiv(2, m_last_load); //Auswahl merken bei neuzeichnen
                DoAll(12);
            }
        }
        #endregion
        #region "removed - trapez load"

        /// <summary>
        /// Same flow as point-load removal, but for distributed loads: findDistributedindex maps
        /// the grid row, and the drawing category is 3.
        /// </summary>
        private void button_verteilte_loeschen_Click(object sender, EventArgs e)
        {
            if ((this.cplDataGridView1_Verteilte.Rows.Count > 0) && (this.cplDataGridView1_Verteilte.SelectedRows.Count > 0))
            {
                int index = m_current_statik.findDistributedindex(this.cplDataGridView1_Verteilte.CurrentCell.RowIndex);
                m_current_statik.removeLoadByIndex(index);
                this.cplDataGridView1_Verteilte.Rows.Remove(this.cplDataGridView1_Verteilte.Rows[this.cplDataGridView1_Verteilte.CurrentCell.RowIndex]);

                if (this.cplDataGridView1_Verteilte.Rows.Count > this.m_last_distributed)
                {
                    this.m_last_distributed = this.cplDataGridView1_Verteilte.CurrentCell.RowIndex;
                }
                else if (this.cplDataGridView1_Verteilte.Rows.Count > 0)
                {
                    this.m_last_distributed = this.cplDataGridView1_Verteilte.CurrentCell.RowIndex;
                }
                else
                {
                    this.m_last_distributed = 0;
                }
                mygdx.setAktiv(3, m_last_distributed); //Auswahl merken bei neuzeichnen
                DoAll(12);
            }
        }
        #endregion
        #endregion

        #region "CheckListBox"
        #region "create output list - CheckListBox"
        private void cplCheckedListBox_Output_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void cplCheckedListBox_Output_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves the item at istart to iend, shifting the items in between by one and carrying each
        /// item's check state along. With A,B,C,D, istart 3 and iend 1, the list becomes A,D,B,C.
        /// With istart 0 and iend 2, A,B,C becomes B,C,A. When istart equals iend, the item is
        /// written back to its own slot.
        /// </summary>
        private void SwapItems(CheckedListBox mylist, int istart, int iend)
        {
            bool flag = false;
            bool flag2 = false;
            if (istart > iend)
            {
                object o = mylist.Items[istart];
                flag2 = mylist.GetItemChecked(istart);
                for (int i = istart - 1; i >= iend; i--)
                {
                    flag = mylist.GetItemChecked(i);
                    mylist.Items[i + 1] = mylist.Items[i];
                    mylist.SetItemChecked(i + 1, flag);
                }
                mylist.Items[iend] = o;
                mylist.SetItemChecked(iend, flag2);
            }
            else
            {
                object obj3 = mylist.Items[istart];
                flag2 = mylist.GetItemChecked(istart);
                for (int j = istart + 1; j <= iend; j++)
                {
                    flag = mylist.GetItemChecked(j);
                    mylist.Items[j - 1] = mylist.Items[j];
                    mylist.SetItemChecked(j - 1, flag);
                }
                mylist.Items[iend] = obj3;
                mylist.SetItemChecked(iend, flag2);
            }
        }
        /// <summary>
        /// Dispatches on m_euler: 0 fills the bending output array, and any other value fills the
        /// buckling array.
        /// </summary>
        private void createOutputList()
        {
            if (m_current_statik.m_euler == 0)
            {
                this.createOutputList_Biegung();
                return;
            }
            this.createOutputList_Knickung();
        }
        /// <summary>
        /// Encodes the list view into m_ausgabeListe, one entry per view position. The code is the
        /// 1-based index of the matching text in m_ausgabeListe_string, plus 100 if the first
        /// column holds the m_spaltenwechsel marker, and negated when unchecked. Items without a
        /// match or with fewer than two subitems leave their entry unchanged.
        /// </summary>
        private void createOutputList_Biegung()
        {
            for (int i = 0; i < this.listView_Output.Items.Count; i++)
            {
                bool str2 = this.listView_Output.Items[i].Checked;
                if (this.listView_Output.Items[i].SubItems.Count > 1)
                {
                    string text3 = this.listView_Output.Items[i].SubItems[1].Text;
                    string spalte = this.listView_Output.Items[i].SubItems[0].Text;
                    // Only the first m_anzahl entries of the string table are searched.
                    for (int i2 = 0; i2 < this.m_anzahl; i2++)
                    {
                        if (text3 == this.m_ausgabeListe_string[i2])
                        {
                            int addBy = 0;
                            if (spalte == m_spaltenwechsel)
                                addBy = 100;
                            m_ausgabeListe[i] = i2;
                            if (str2)
                            {
                                // Using i2 + 1 makes the first entry encode as 1 or -1 rather than
                                // 0, so its sign still records the check state. Matched index 4,
                                // marked and checked, gives 105. Unmarked and unchecked gives -5.
                                m_ausgabeListe[i] = i2 + 1 + addBy;
                            }
                            else
                            {
                                m_ausgabeListe[i] = -(i2 + 1 + addBy);
                            }
                            // Setting i2 to the bound ends the inner loop after the first matching
                            // text.
                            i2 = m_anzahl;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Buckling counterpart of createOutputList_Biegung. It searches
        /// m_ausgabeListe_knickung_string up to m_anzahl_knickung and writes the same signed, +100
        /// marked codes into m_ausgabeListe_knickung.
        /// </summary>
        private void createOutputList_Knickung()
        {
            for (int i = 0; i < this.listView_Output.Items.Count; i++)
            {
                bool str2 = this.listView_Output.Items[i].Checked;
                if (this.listView_Output.Items[i].SubItems.Count > 1)
                {
                    string text3 = this.listView_Output.Items[i].SubItems[1].Text;
                    string spalte = this.listView_Output.Items[i].SubItems[0].Text;
                    for (int i2 = 0; i2 < this.m_anzahl_knickung; i2++)
                    {
                        if (text3 == this.m_ausgabeListe_knickung_string[i2])
                        {
                            int addBy = 0;
                            if (spalte == m_spaltenwechsel)
                                addBy = 100;
                            m_ausgabeListe[i] = i2;
                            if (str2)
                            {
                                m_ausgabeListe_knickung[i] = i2 + 1 + addBy;
                            }
                            else
                            {
                                m_ausgabeListe_knickung[i] = -(i2 + 1 + addBy);
                            }
                            i2 = m_anzahl_knickung;
                        }
                    }
                }
            }
        }
        #endregion
        #endregion

        #region "ListView"

        /// <summary>
        /// Moves the selected items onto the item under the drop point, reselects them at their new
        /// positions, and calls saveEditObj. Nothing happens if there is no selection or the drop
        /// is not over an item. selecteditems has room for 100 positions.
        /// </summary>
        private void listView_Output_DragDrop(object sender, DragEventArgs e)
        {
            int[] selecteditems = new int[100];
            int totalselecteditem = 0;

            if (listView_Output.SelectedItems.Count == 0) return;
            Point point = this.listView_Output.PointToClient(new Point(e.X, e.Y));
            var draggeditem = new ListViewItem();
            draggeditem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            ListViewItem itemAt = this.listView_Output.GetItemAt(point.X, point.Y);
            if (itemAt == null) return;
            int index = itemAt.Index;
            // The selection is copied first because SelectedItems is a live collection, and it
            // changes as items are removed and inserted below.
            ListViewItem[] selected = new ListViewItem[listView_Output.SelectedItems.Count];
            totalselecteditem = (listView_Output.SelectedItems.Count);
            for (int i = 0; i < this.listView_Output.SelectedItems.Count; i++)
            {
                selected[i] = listView_Output.SelectedItems[i];
            }
            for (int j = 0; j < selected.GetLength(0); j++)
            {
                ListViewItem item = selected[j];
                int num3 = index;
                if (num3 != item.Index)
                {
                    ListViewItem item2 = (ListViewItem)item.Clone();
                    // Moving down inserts the clone after the target and then removes the
                    // original, which lands the clone at the target index. Dragging A onto C
                    // (index 2) in A,B,C,D gives A,B,C,A',D, then B,C,A',D, with A' at 2.
                    if (item.Index < num3)
                    {
                        this.listView_Output.Items.Insert(num3 + 1, item2);
                        this.listView_Output.Items.Remove(item);
                        selecteditems[j] = num3;
                    }
                    else
                    {
                        // Moving up removes the item first and inserts the clone at the target.
                        // index is then increased so that the next moved item goes right after it.
                        // Dragging D onto B in A,B,C,D gives A,D,B,C.
                        num3 = index;
                        this.listView_Output.Items.Remove(item);
                        this.listView_Output.Items.Insert(num3, item2);
                        selecteditems[j] = num3;
                        index++;
                    }
                }
            }
            for (int i = 0; i < totalselecteditem; i++)
                listView_Output.Items[selecteditems[i]].Selected = true;
            saveEditObj();
        }
        /// <summary>
        /// Setting Move lets the list view accept the drop.
        /// </summary>
        private void listView_Output_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void listView_Output_ItemDrag(object sender, ItemDragEventArgs e)
        {
            listView_Output.DoDragDrop(listView_Output.SelectedItems, DragDropEffects.Move);
        }

        /// <summary>
        /// Scrolls during a drag. Within three font heights of the top edge, the previous item and
        /// then item 0 are brought into view. Within two font heights of the bottom, the next item
        /// and then the last item are brought into view.
        /// </summary>
        private void listView_Output_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            Point point = this.listView_Output.PointToClient(new Point(e.X, e.Y));
            ListViewItem itemAt = this.listView_Output.GetItemAt(point.X, point.Y);
            if (point.Y <= (this.Font.Height * 3))
            {
                if (itemAt != null && itemAt.Index > 0)
                {
                    this.listView_Output.Items[itemAt.Index - 1].EnsureVisible();
                }
                this.listView_Output.Items[0].EnsureVisible();
            }
            else if (point.Y > (this.listView_Output.Height - (this.Font.Height * 2)))
            {
                if (itemAt != null && itemAt.Index < (this.listView_Output.Items.Count - 1))
                {
                    this.listView_Output.Items[itemAt.Index + 1].EnsureVisible();
                }
                this.listView_Output.Items[this.listView_Output.Items.Count - 1].EnsureVisible();
            }
        }
        #endregion

        #region "plotting options"

        /// <summary>
        /// Toggles the first-column text of each selected item between the m_spaltenwechsel marker
        /// and an empty string. createOutputList adds 100 to the code of marked items. The edit is
        /// then stored with saveEditObj.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            if (listView_Output.SelectedItems.Count == 0) return;
            for (int i = 0; i < listView_Output.SelectedItems.Count; i++)
            {
                if (listView_Output.SelectedItems[i].Text == m_spaltenwechsel)
                {
                    listView_Output.SelectedItems[i].Text = "";
                }
                else{
                    listView_Output.SelectedItems[i].Text = m_spaltenwechsel;
                }
            }
            saveEditObj();

        }

        private void button3_Click(object sender, EventArgs e)
        {
            SetDefaultOutputGen();
        }
        #endregion


        #region "units and changed values"
        #region "unit and value changed functions"

        /// <summary>
        /// Returns true for inch, feet, yards, miles, mils and US survey feet. Every other lUnit,
        /// including metric ones, gives false.
        /// </summary>
        public bool acad_unit_imperial(lUnit unit)
        {
            bool res = false;

            switch (unit)
            {
                case lUnit.inch:
                    res = true;
                    break;
                case lUnit.feet:
                    res = true;
                    break;
                case lUnit.yards:
                    res = true;
                    break;
                case lUnit.miles:
                    res = true;
                    break;
                case lUnit.mils:
                    res = true;
                    break;
                case lUnit.US_Survey_Feet:
                    res = true;
                    break;
            }

            return res;
        }
        /// <summary>
        /// Turns a metric unit label into the label shown for the drawing units. Both digit and
        /// superscript spellings are accepted, for example "cm4" and "cm⁴" both become "In⁴". With
        /// non-imperial units the input is copied as it is. With imperial units an unknown label
        /// leaves output_unit unchanged.
        /// </summary>
        public void getUnit(string input_unit, ref string output_unit)
        {
            if (acad_unit_imperial(m_zeichnungseinheiten))
            {

                if ((input_unit == "cm2") || (input_unit == "cm²")) { output_unit = "In²"; return; }
                if ((input_unit == "cm3") || (input_unit == "cm³")) { output_unit = "In³"; return; }
                if ((input_unit == "cm⁴") || (input_unit == "cm4")) { output_unit = "In⁴"; return; }
                if (input_unit == "N") { output_unit = "lbf"; return; }

                if ((input_unit == "N/mm2") || (input_unit == "N/mm²")) { output_unit = "lbf/In²"; return; }
                if (input_unit == "mm") { output_unit = "In"; return; }
                if (input_unit == "Nm") { output_unit = "lbf-In"; return; }
                // "m" becomes "ft" when the drawing units are feet, and "In" for every other
                // imperial unit. The fall-through to the "N/m" check cannot match, so "In" stays.
                if (input_unit == "m")
                {
                    output_unit = "In";
                    if (m_zeichnungseinheiten == lUnit.feet) { output_unit = "ft"; return; }
                }
                if (input_unit == "N/m") { output_unit = "lbf/In"; return; }
            }
            else { output_unit = input_unit; }
        }


        #region "Ix  - Set"

        /// <summary>
        /// Acts only on a user edit, while not initializing, that parses to a positive number. The
        /// value is converted from display units by getIxUnit before setIx stores it.
        /// </summary>
        private void cplTextBox_Ix_Validating(object sender, CancelEventArgs e)
        {
            double val = 0;
            if (((cplTextBox)sender).Modified && cplTextBox_Ix.getVal(ref val) && (val > 0) && !m_first)
            {
                getIxUnit(ref val);
                setIx(val);
            }
        }
        /// <summary>
        /// Writes a new Iy into the model's cross-section, keeping the other section values, and
        /// sets it in both moment slots of setSelected. A value of 1200 becomes 1.2e-5, the inverse
        /// of the ×1e8 scaling used for display in addResults.
        /// </summary>
        private void setIx(double Ix)
        {
            ATH_STD_CrossSection defaultCrosssection = new ATH_STD_CrossSection();
            m_current_statik.getCrossSection(ref defaultCrosssection);

            string name = "";

            double val = 0.0;
            double w = 0.0;
            double iy = 0.0;
            double iz = 0.0;

            double Wx = (double)0.0;
            double Wy = (double)0.0;

            int value = 0;
            section_rotation sectionRotation = section_rotation.rotation_0;
            defaultCrosssection.get(ref name, ref val, ref w, ref iz, ref Wx, ref Wy, ref sectionRotation, ref value);

            // While m_first is set, the stored value is scaled up by 1e8 here and back down below,
            // so it is written back unchanged.
            if (m_first)
            {
                iy = iz * 100000000;
            }
            else
            {
                iy = Ix;
            }
            if (iy < 1e-9)
            {
                iy /= 100000000;
            }
            else
            {
                iy /= 100000000;
            }
            defaultCrosssection.setSelected(name, val, iy, iy, Wx, Wy, sectionRotation, value);
            m_current_statik.setCrossSection(defaultCrosssection);
            // Recalculation through DoAll(4) is skipped during initialization and when m_fav is
            // set.
            if ((!m_first) && (!m_fav))
            {
                this.DoAll(4);
            }
        }
        #endregion
        #region "Wx - Set"
        /// <summary>
        /// Writes an edited section value into the model. Note that this get call uses a different
        /// argument order from setIx's call. In buckling mode the entry is divided by 1e4 into the
        /// second slot, for example 12 becomes 0.0012. In bending mode it is divided by 1e6, so 50
        /// becomes 5e-5, and written to both section-modulus slots.
        /// </summary>
        private void setWx(double Wx)
        {
            ATH_STD_CrossSection defaultCrosssection = new ATH_STD_CrossSection();
            m_current_statik.getCrossSection(ref defaultCrosssection);

            string name = "";

            double val = 0.0;
            double w_ = (double)0.0;
            double iy = (double)0.0;
            double iz = (double)0.0;

            double Wx_ = (double)0.0;
            double Wy = (double)0.0;
            double Wz = (double)0.0;

            int value = 0;
            section_rotation sectionRotation = section_rotation.rotation_0;
            defaultCrosssection.get(ref name, ref Wx_, ref iy, ref iz, ref Wy, ref Wz, ref sectionRotation, ref value);

            // While m_first is set, both branches write back the values just read, so the section
            // is unchanged apart from the modulus slots, which both receive the value read from
            // the fifth slot.
            if (m_first)
            {
                if (m_current_statik.m_euler == 1)
                {
                    val = Wx_;
                    w_ = Wy;

                }
                else
                {
                    w_ = Wy;
                    val = Wx_;
                }
            }
            else
            {
                if (m_current_statik.m_euler == 1)
                {
                    val = Wx / 10000;
                    w_ = Wy;
                }
                else
                {
                    w_ = Wx / 1000000;
                    val = Wx_;
                }

            }
            defaultCrosssection.setSelected(name, val, iy, iz, w_, w_, sectionRotation, value);
            m_current_statik.setCrossSection(defaultCrosssection);
            if ((!m_first) && (!m_fav))
            {
                this.DoAll(4);
            }
        }

        /// <summary>
        /// Like the Ix handler, but it also requires m_compute_statik to be set.
        /// </summary>
        private void cplTextBox_Wx_Validating(object sender, CancelEventArgs e)
        {
            double val = 0;
            if (m_compute_statik && ((cplTextBox)sender).Modified && cplTextBox_Wx.getVal(ref val) && (val > 0) && !m_first)
            {
                getWxUnit(ref val);
                setWx(val);
            }
        }

        #endregion

        #region "Mat Hook's modulus - Set"

        /// <summary>
        /// Stores a new Young's modulus in the model's material. The stress value read back is
        /// divided by 1e6 (1000·1000) before set, so both values are passed on the same scale as
        /// the user entry. For example, 210e9 becomes 210000.
        /// </summary>
        private void setEModul(double emodul)
        {
            ATH_STD_Material defaultMaterial = new ATH_STD_Material();
            m_current_statik.getMaterial(ref defaultMaterial);

            string name = "";

            double youngsModulus = 0.0;
            double sigmaHookeZulDN30 = 0.0;
            double sigmaHookeZulDN40N10 = 0.0;
            double sigmaHyperbolaZulDN10DN50 = 0.0;
            double warmescheibe = (double)1000.0;
            double age = 0;
            defaultMaterial.get(ref name, ref youngsModulus, ref sigmaHyperbolaZulDN10DN50, ref sigmaHookeZulDN30, ref sigmaHookeZulDN40N10, ref age);

            sigmaHookeZulDN30 = sigmaHookeZulDN30 / warmescheibe / warmescheibe;
            if (m_first)
            {
                youngsModulus = (youngsModulus) / (warmescheibe * warmescheibe); ;
            }
            else
            {
                youngsModulus = emodul;
            }
            // When m_update_mat is set, the material name is replaced by the "User" label. The
            // resulting name is then shown in lbl_mat.
            if (m_update_mat)
            {
                name = Main.msgGet("CYSATOR_FS_STATIK_213", "User");
            }
            sigmaHookeZulDN30 = sigmaHookeZulDN30 / warmescheibe * warmescheibe;
            defaultMaterial.set(name, youngsModulus, sigmaHyperbolaZulDN10DN50, sigmaHookeZulDN30, sigmaHookeZulDN40N10, warmescheibe, age);
            m_current_statik.setMaterial(defaultMaterial);
            lbl_mat.Text = name;
            // Unlike setIx and setWx, only m_first suppresses DoAll(4) here, not m_fav.
            if (!m_first)
            {
                this.DoAll(4);
            }
        }

        /// <summary>
        /// The modulus is entered in the same unit as stress, so getSigmaUnit converts it from
        /// display units before setEModul.
        /// </summary>
        private void TextBoxMat_emodul_Validating(object sender, CancelEventArgs e)
        {
            double temp = 0;
            if (((cplTextBox)sender).Modified && TextBoxMat_emodul.getVal(ref temp) && temp > 0 && !m_first)
            {
                getSigmaUnit(ref temp);
                setEModul(temp);
            }

        }
        #endregion
        #region "MAt Hook's modulus - Set"
        private void TextBoxMatSigma_Validating(object sender, CancelEventArgs e)
        {
            double den_val = 0;
            if (((cplTextBox)sender).Modified && TextBoxMatSigma.getVal(ref den_val) && den_val > 0 && !m_first)
            {
                getSigmaUnit(ref den_val);
                setSigma(den_val);
            }
        }
        /// <summary>
        /// Mirror of setEModul. The entered allowable stress replaces the stored one, and the
        /// stored Young's modulus is divided by 1e6 so both are passed to set on the same scale.
        /// </summary>
        private void setSigma(double sigma)
        {
            ATH_STD_Material defaultMaterial = new ATH_STD_Material();
            m_current_statik.getMaterial(ref defaultMaterial);

            string name = "";

            double youngsModulus = 0.0;
            double sigmaHookeZulDN30 = 0.0;
            double sigmaHookeZulDN40N10 = 0.0;
            double sigmaHyperbolaZulDN10DN50 = 0.0;
            double warmescheibe = (double)1000.0;
            double age = 0;


            defaultMaterial.get(ref name, ref youngsModulus, ref sigmaHyperbolaZulDN10DN50, ref sigmaHookeZulDN30, ref sigmaHookeZulDN40N10, ref age);

            if (m_first)
            {
                sigmaHookeZulDN30 = (sigmaHookeZulDN30) / (warmescheibe * warmescheibe); ;
            }
            else
            {
                sigmaHookeZulDN30 = sigma;
            }


            if (m_update_mat)
            {
                name = Main.msgGet("CYSATOR_FS_STATIK_213", "User");
            }
            youngsModulus = youngsModulus / (warmescheibe * warmescheibe);
            defaultMaterial.set(name, youngsModulus, sigmaHyperbolaZulDN10DN50, sigmaHookeZulDN30, sigmaHookeZulDN40N10, warmescheibe, age);

            m_current_statik.setMaterial(defaultMaterial);
            lbl_mat.Text = name;
            if (!m_first)
            {
                this.DoAll(4);
            }
        }

        #endregion


        #region "Geometri Punkt - Set"

        /// <summary>
        /// Applies any positive parsed length, with no Modified or m_first check. A failed parse
        /// leaves temp at 0, so nothing changes.
        /// </summary>
        private void TextBox_Bar_Laenge_Validating(object sender, CancelEventArgs e)
        {
            double temp = 0;
            TextBox_Bar_Laenge.getVal(ref temp);
            if (temp > 0)
            {
                m_current_statik.modifyBeam(temp, 0, 0);

                this.DoAll(-1);

                // The selection indices are reset only after DoAll(-1) has run, so the redraw
                // still sees the old indices.
                this.m_last_load = 0;
                this.m_last_support = 0;
                this.m_last_trapez_load = 0;
            }
        }
        #endregion

        #region edit - focus leave


        #region Text Output - Line

        /// <summary>
        /// Both validation and focus loss store the list view edits, so a reorder or marker change
        /// is kept however the user leaves the control.
        /// </summary>
        private void listView_Output_Validating(object sender, CancelEventArgs e)
        {
            saveEditObj();
        }

        private void listView_Output_Leave(object sender, EventArgs e)
        {
            saveEditObj();
        }
        #endregion
        #endregion
        #endregion

        #region cplModalPopup3


        #region cplModalPopup3

        /// <summary>
        /// Reselects the last distributed load in the grid and the drawing if that row still
        /// exists, then closes the popups, updates the layout for this popup and redraws the
        /// statik.
        /// </summary>
        private void cplModalPopup3_InternalButton_Click(object sender, EventArgs e)
        {
            if (this.cplDataGridView1_Verteilte.Rows.Count > this.m_last_distributed)
            {
                cplDataGridView1_Verteilte.Rows[m_last_distributed].Selected = true;
                mygdx.setAktiv(3, m_last_distributed);
            }
            this.cplFlowLayoutForPopup1.CloseAll();
            this.cplFlowLayoutForPopup1.UpdateView(this.cplModalPopup3);
            DrawCurrentStatik();
        }

        #region Darstellungsauswahl

        #region Force

        /// <summary>
        /// In display mode 1 the value is divided by the force factor, undoing setForce. For
        /// example, 22.48089431 becomes 100. Any other mode leaves val as it is.
        /// </summary>
        public void getForce(ref double val)
        {
            switch (m_dlg_darstellung)
            {
                case 0:
                    break;
                case 1:
                    val = val / 0.2248089431;
                    return;
                default:
                    return;
            }
        }
        /// <summary>
        /// In display mode 1 the value is multiplied by 0.2248089431, so 100 becomes 22.48089431.
        /// getForce reverses this exactly.
        /// </summary>
        public void setForce(ref double val)
        {
            switch (m_dlg_darstellung)
            {
                case 0:
                    break;
                case 1:
                    val = val * 0.2248089431;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// In display mode 1 the value is multiplied by 5.710147162 and divided by 1000.
        /// getDistributed applies the inverse, so a set followed by a get returns the original.
        /// </summary>
        public void setDistributed(ref double val)
        {
            switch (m_dlg_darstellung)
            {
                case 0:
                    break;
                case 1:
                    val = val * 5.710147162 / 1000.0;
                    return;
                default:
                    return;
            }
        }
        public void getDistributed(ref double val)
        {
            switch (m_dlg_darstellung)
            {
                case 0:
                    break;
                case 1:
                    val = val * 1000.0 / 5.710147162;
                    return;
                default:
                    return;
            }
        }
        #endregion
        #region "Ix"
        /// <summary>
        /// Mode 1 converts the displayed moment of inertia by the factor below, and getIxUnit
        /// divides by the same factor. Modes 0 and others return val unchanged.
        /// </summary>
        public void setIxUnit(ref double val)
        {
            switch (m_dlg_darstellung)
            {
                case 0:
                    break;
                case 1:
                    // inch
                    val = val * 0.024025096099903893;
                    return;
                default:
                    return;
            }
        }
        public void getIxUnit(ref double val)
        {
            switch (m_dlg_darstellung)
            {
                case 0:
                    break;
                case 1:
                    // inch
                    val = val / 0.024025096099903893;
                    return;
                default:
                    return;
            }
        }
        #endregion
        #region Wx

        /// <summary>
        /// In mode 1 the factor depends on m_euler. Buckling, where this field holds an area, uses
        /// 0.155…; bending uses the cm³-to-inch³ factor. getWxUnit divides by the same factor
        /// chosen the same way.
        /// </summary>
        public void setWxUnit(ref double val)
        {
            switch (m_dlg_darstellung)
            {
                case 0:
                    break;
                case 1:
                    if (m_current_statik.m_euler == 1)
                    {
                        val = val * 0.15500030999937997;
                        return;
                    }
                    else
                    {
                        // von cm³ in inch³
                        val = val * 0.061023744093999986;
                        return;
                    }
                default:
                    return;
            }
        }

        public void getWxUnit(ref double val)
        {
            switch (m_dlg_darstellung)
            {
                case 0:
                    break;
                case 1:
                    if (m_current_statik.m_euler == 1)
                    {
                        val = val / 0.15500030999937997;
                        return;
                    }
                    else
                    {
                        // von cm³ in inch³
                        val = val / 0.061023744093999986;
                        return;
                    }
                default:
                    return;
            }
        }
        #endregion
        #region "Sigma"
        /// <summary>
        /// Mode 1 multiplies by 145.037743897. getSigmaUnit divides by it, and it is also used for
        /// Young's modulus input.
        /// </summary>
        public void setSigmaUnit(ref double val)
        {
            switch (m_dlg_darstellung)
            {
                case 0:
                    break;
                case 1:
                    // N/mm² - psi
                    val = val * 145.037743897;
                    return;
                default:
                    return;
            }
        }
        public void getSigmaUnit(ref double val)
        {
            switch (m_dlg_darstellung)
            {
                case 0:
                    break;
                case 1:
                    // N/mm² - psi
                    val = val / 145.037743897;
                    return;
                default:
                    return;
            }
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Switches the dialog into buckling mode. The section-modulus labels become area labels
        /// with units taken from getUnit, the point-load buttons are disabled, and the result
        /// header is set. The bending-deflection and safety-factor controls are hidden, while the
        /// lambda0 and buckling-safety inputs are shown. The section and stress fields are then
        /// initialized.
        /// </summary>
        private void InitKnickung()
        {
            string inputunit = "";
            string outputunit = "";

            string geomet = Main.msgGet("CYSATOR_FS_STATIK_215", "I");
            this.Label_B_Ix.Text = geomet;

            geomet = Main.msgGet("CYSATOR_FS_STATIK_148", "Fläche");
            inputunit = "cm²";
            getUnit(inputunit, ref outputunit);
            this.Label_B_Wx.Text = geomet;
            this.label_wx_einheit.Text = "[" + outputunit + "]";

            geomet = Main.msgGet("CYSATOR_FS_STATIK_149", "Fläche");
            inputunit = "cm²";
            getUnit(inputunit, ref outputunit);
            geomet = geomet + "[" + outputunit + "]";
            this.label_Result_wx.Text = geomet;

            geomet = Main.msgGet("CYSATOR_FS_STATIK_150", "Knickung");

            geomet = Main.msgGet("CYSATOR_FS_STATIK_151", "Lamda");


            this.button_L_Punnktlastdazu.Enabled = false;
            this.button_Point_loeschen.Enabled = false;

            ATH_Statik_Basistypen at = new ATH_Statik_Basistypen();
            // The display unit mode is set on the same object before createTyp, which builds type
            // 14 into m_current_statik. When m_fav is set, the existing statik is kept instead.
            at.setDefaultUnit(m_dlg_darstellung);

            if (!m_fav)
            {
                at.createTyp(14, "Knickung", ref m_current_statik);
            }

            this.setResultHeaderKnickung();
            this.Label_B_Sigma.Hide();
            this.TextBoxMatSigma.Hide();
            this.label_sigma_einheit.Hide();
            this.label_lambda0.Show();
            this.cplTextBox_lambda0.Show();
            this.groupBox_Durchbiegung_Parameter.Hide();
            this.label_durchbiegung_l.Hide();
            this.label_Durchbiegung_Konsole.Hide();
            this.label_Balken_durchbiegung.Hide();
            this.cplTextBox_max_Durchbiegung_cantilever.Hide();
            this.cplTextBox_max_Durchbiegung_beam.Hide();
            this.label_Knick_safety.Show();
            this.cplTextBox_sicherheit_Knickung.Show();
            this.label_material_sicherheit.Hide();
            this.label_Live_load_safety.Hide();
            this.label_Deadload_safety.Hide();
            this.cplTextBox_sicherheit_Nutzbelastung.Hide();
            this.cplTextBox_sicherheit_Dauerbelastung.Hide();
            this.cplTextBox_sicherheit_material.Hide();
            this.button_set_Gebrauchstauglichkeit.Hide();
            this.button_set_tragfaehigkeit.Hide();
            this.groupBox_Sicherheitsfaktoren.Hide();

            // setCrossSection and dlg_init_stress run last, after the statik type and control
            // visibility have been set.
            this.setCrossSection();
            this.dlg_init_stress();
        }
        #endregion
        #endregion
    }
}
