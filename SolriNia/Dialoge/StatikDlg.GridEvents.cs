/*
 * Event handlers for a beam statics dialog. It switches between a bending (deflection) mode and a
 * buckling mode, copies safety factors and limits from text boxes into m_current_statik, imports
 * cross-section values from a table picked in the 3D scene, and edits supports, point loads,
 * distributed loads and trapezoid loads in grids. Most handlers follow the same pattern: read a
 * value, check it, write it into m_current_statik, then call DoAll with a code (4 after parameter
 * changes, 12 after grid edits, 13 after adding a load, -1 after a mode switch). Grid edits run as
 * CellBeginEdit, then CellValueChanged, then CellEndEdit. Shared fields carry state between these
 * steps: the m_edit_mode_* flags choose which grid's value handler acts, m_last_old_data holds the
 * value to restore, and the *_cancel flags mark a rejected edit. m_first is set to true around
 * code-driven updates, and the radio-button handlers do nothing while it is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Media.Media3D;
using System.Windows.Forms;
using SolriNia.Models.Static;
using SolriNia.Interfaces;
using SolriNia.Basics;
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class StatikDlg : CplForm
    {
        /// <summary>
        /// Sets the dialog up for bending mode. It fills the Ix/Wx labels with localized text and
        /// unit suffixes and enables the support and point-load buttons. Unless a favorite is
        /// loaded, it lets createTyp rebuild m_current_statik as type 2. It shows the deflection
        /// and safety-factor controls and hides the buckling-only inputs (buckling safety,
        /// lambda0). radioButton1_statik_CheckedChanged calls it with m_compute_statik set to
        /// false.
        /// </summary>
        private void InitBiegung()
        {
            {
                string str = "";
                string unitOut = "";

                str = DalreLor.Main.msgGet("ATH_FS_STATIK_038", "Ix");

                Label_B_Ix.Text = str;

                str = DalreLor.Main.msgGet("ATH_FS_STATIK_039", "Wx");
                string unitIn = "cm³";
                // getUnit fills unitOut by ref from the input unit, and the same unitOut is then
                // used for the Wx unit label.
                getUnit(unitIn, ref unitOut);
                Label_B_Wx.Text = str;

                label_wx_einheit.Text = "[" + unitOut + "]";

                // The result column header reuses unitOut, so it shows the same volume unit as the
                // Wx input label.
                str = DalreLor.Main.msgGet("ATH_FS_STATIK_048", "Wx");
                unitIn = "cm³";

                getUnit(unitIn, ref unitOut);
                str = str + "[" + unitOut + "]";

                label_Result_wx.Text = str;

                str = DalreLor.Main.msgGet("ATH_FS_STATIK_045", "Durchbiegung");

                string einheit = DalreLor.Main.msgGet("ATH_FS_STATIK_051", "Durchbiegung");
                unitIn = "mm";
                if (m_dlg_darstellung != 1)
                {
                    getUnit(unitIn, ref unitOut);
                    einheit = einheit + "[" + unitOut + "]";
                }

                button_stuetze_dazu.Enabled = true;
                button_L_Punnktlastdazu.Enabled = true;
                button_Point_loeschen.Enabled = true;

                // The default unit is set on basistyp from the display mode before createTyp runs,
                // so a type created here is built after that setting is in place.
                ATH_Statik_Basistypen basistyp = new ATH_Statik_Basistypen();
                basistyp.setDefaultUnit(m_dlg_darstellung);


                // When a favorite is loaded (m_fav), the existing m_current_statik is kept.
                // Otherwise createTyp may replace it through the ref parameter.
                if (!m_fav)
                {
                    basistyp.createTyp(2, "Durchbiegung", ref m_current_statik);
                }

                setResultHeaderBiegung();

                groupBox_Durchbiegung_Parameter.Show();
                label_durchbiegung_l.Show();
                label_Durchbiegung_Konsole.Show();
                label_Balken_durchbiegung.Show();
                cplTextBox_max_Durchbiegung_cantilever.Show();
                cplTextBox_max_Durchbiegung_beam.Show();

                // Buckling safety and lambda0 only apply in buckling mode, so bending mode hides
                // them. The material, live-load and dead-load safety factors stay visible.
                label_Knick_safety.Hide();
                cplTextBox_sicherheit_Knickung.Hide();
                label_lambda0.Hide();
                cplTextBox_lambda0.Hide();

                label_material_sicherheit.Show();
                label_Live_load_safety.Show();
                label_Deadload_safety.Show();
                cplTextBox_sicherheit_Nutzbelastung.Show();
                cplTextBox_sicherheit_Dauerbelastung.Show();
                cplTextBox_sicherheit_material.Show();
                button_set_Gebrauchstauglichkeit.Show();
                button_set_tragfaehigkeit.Show();

                groupBox_Sicherheitsfaktoren.Show();

                Label_B_Sigma.Show();
                TextBoxMatSigma.Show();
                label_sigma_einheit.Show();

                // These calls run last, after m_current_statik may have been rebuilt above, so
                // they read the new object's cross section and stress data.
                setCrossSection();
                dlg_init_stress();
            }
        }
        /// <summary>
        /// Stores the allowed beam deflection only when it is greater than 0 and then recalculates
        /// with DoAll(4). Zero or negative input leaves the model unchanged. e.Cancel is never set,
        /// so focus can still leave the box with an ignored value.
        /// </summary>
        private void cplTextBox_max_Durchbiegung_beam_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double distr = 0;
            cplTextBox_max_Durchbiegung_beam.getVal(ref distr);

            if (distr > 0)
            {
                m_current_statik.m_max_durchbiegung_balken = distr;
                DoAll(4);
            }

        }

        /// <summary>
        /// Same rule as the beam limit, for the cantilever deflection limit. Only values greater
        /// than 0 reach m_max_durchbiegung_konsole.
        /// </summary>
        private void cplTextBox_max_Durchbiegung_cantilever_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double distr = 0;
            cplTextBox_max_Durchbiegung_cantilever.getVal(ref distr);

            if (distr > 0)
            {
                m_current_statik.m_max_durchbiegung_konsole = distr;
                DoAll(4);
            }
        }

        /// <summary>
        /// Material safety factor: only positive values are stored, and each stored value triggers
        /// DoAll(4).
        /// </summary>
        private void cplTextBox_sicherheit_material_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double distr = 0;
            cplTextBox_sicherheit_material.getVal(ref distr);

            if (distr > 0)
            {
                m_current_statik.m_material_sicherheit = distr;
                DoAll(4);
            }

        }

        /// <summary>
        /// The dead-load factor is applied on every text change and again in the Validating
        /// handler. Each intermediate positive text while typing (for example "1" and then "1.3")
        /// stores a value and recalculates.
        /// </summary>
        private void cplTextBox_sicherheit_Dauerbelastung_TextChanged(object sender, System.EventArgs e)
        {
            double distr = 0;
            cplTextBox_sicherheit_Dauerbelastung.getVal(ref distr);


            if (distr > 0)
            {
                m_current_statik.m_dz_sicherheit = distr;
                DoAll(4);
            }
        }

        /// <summary>
        /// Live-load factor, applied on each text change while it is positive. The Validating
        /// handler below repeats the same rule.
        /// </summary>
        private void cplTextBox_sicherheit_Nutzbelastung_TextChanged(object sender, System.EventArgs e)
        {
            double distr = 0;
            cplTextBox_sicherheit_Nutzbelastung.getVal(ref distr);


            if (distr > 0)
            {
                m_current_statik.m_nz_sicherheit = distr;
                DoAll(4);
            }
        }

        /// <summary>
        /// While typing, buckling safety values below 1 are ignored without any message. The
        /// Validating handler is what corrects them: for example, "0.8" is skipped here and then
        /// reset to 1 when focus leaves.
        /// </summary>
        private void cplTextBox_sicherheit_Knickung_TextChanged(object sender, System.EventArgs e)
        {
            double distr = 0;
            cplTextBox_sicherheit_Knickung.getVal(ref distr);

            if (distr >= 1)
            {
                m_current_statik.m_euler_sicherheit = distr;
                DoAll(4);
            }
        }

        /// <summary>
        /// The Validating counterpart of the dead-load TextChanged handler, with the same rule that
        /// the value must be greater than 0.
        /// </summary>
        private void cplTextBox_sicherheit_Dauerbelastung_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double distr = 0;
            cplTextBox_sicherheit_Dauerbelastung.getVal(ref distr);


            if (distr > 0)
            {
                m_current_statik.m_dz_sicherheit = distr;
                DoAll(4);
            }

        }

        /// <summary>
        /// Enforces a buckling safety factor of at least 1. Values of 1 or more are stored
        /// directly. Anything lower, such as 0.5, shows a message, writes 1 into both the text box
        /// and m_euler_sicherheit, and still recalculates, so the model never keeps a factor below
        /// 1 from this handler.
        /// </summary>
        private void cplTextBox_sicherheit_Knickung_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double distr = 0;
            cplTextBox_sicherheit_Knickung.getVal(ref distr);

            if (distr >= 1)
            {
                m_current_statik.m_euler_sicherheit = distr;
                DoAll(4);
            }
            else
            {
                string help = DalreLor.Main.msgGet("ATH_FS_STATIK_209", "Sicherheit muß größer gleich 1 sein.");

                MessageBox.Show(help, "NORSADEX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cplTextBox_sicherheit_Knickung.setVal(1);
                m_current_statik.m_euler_sicherheit = 1;
                DoAll(4);
            }
        }

        /// <summary>
        /// Validating counterpart for the live-load factor: only values greater than 0 are stored.
        /// </summary>
        private void cplTextBox_sicherheit_Nutzbelastung_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double distr = 0;
            cplTextBox_sicherheit_Nutzbelastung.getVal(ref distr);


            if (distr > 0)
            {
                m_current_statik.m_nz_sicherheit = distr;
                DoAll(4);
            }

        }

        /// <summary>
        /// Sets the material, live-load and dead-load factors all to 1.00. The model fields are
        /// also assigned directly after the setVal calls, so they hold exactly these values
        /// whatever the text handlers did. Only one DoAll(4) runs at the end.
        /// </summary>
        private void button_set_tragfaehigkeit_Click(object sender, System.EventArgs e)
        {
            m_first = true;

            cplTextBox_sicherheit_material.setVal(1.00);
            cplTextBox_sicherheit_Nutzbelastung.setVal(1.00);
            cplTextBox_sicherheit_Dauerbelastung.setVal(1.00);

            m_current_statik.m_nz_sicherheit = 1;
            m_current_statik.m_dz_sicherheit = 1;
            m_current_statik.m_material_sicherheit = 1;

            m_first = false;

            DoAll(4);

        }

        /// <summary>
        /// Presets the factors to material 1.10, live load 1.50 and dead load 1.35, both in the
        /// text boxes and directly in the model, then recalculates once.
        /// </summary>
        private void button_set_Gebrauchstauglichkeit_Click(object sender, System.EventArgs e)
        {
            m_first = true;

            cplTextBox_sicherheit_material.setVal(1.10);
            cplTextBox_sicherheit_Nutzbelastung.setVal(1.50);
            cplTextBox_sicherheit_Dauerbelastung.setVal(1.35);


            m_current_statik.m_nz_sicherheit = 1.50;
            m_current_statik.m_dz_sicherheit = 1.35;
            m_current_statik.m_material_sicherheit = 1.10;

            m_first = false;



            DoAll(4);
        }

        /// <summary>
        /// Blocks resizing by the user. Column 0 is pinned at 40 pixels, and every other column
        /// keeps its current width.
        /// </summary>
        private void listView_Output_ColumnWidthChanging(object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
        {


            e.Cancel = true;
            if (e.ColumnIndex == 0)
            {
                e.NewWidth = 40;
            }
            else
            {
                e.NewWidth = this.listView_Output.Columns[e.ColumnIndex].Width;
            }
        }

        /// <summary>
        /// Backstop that forces column 0 back to 40 pixels after any width change. The inequality
        /// check matters: setting Width raises this event again, and on that second pass the width
        /// is already 40, so no further assignment happens.
        /// </summary>
        private void listView_Output_ColumnWidthChanged(object sender, System.Windows.Forms.ColumnWidthChangedEventArgs e)
        {
            if (listView_Output.Columns[0].Width != 40)
            {
                listView_Output.Columns[0].Width = 40;
            }


        }

        /// <summary>
        /// Imports section properties from a table the user picks in the 3D scene. The dialog is
        /// hidden during the pick and shown again on every path. From the GRAV record it reads IX,
        /// IMIN, WX and A. Any value still 0 after reading falls back to the current cross section.
        /// The result is written to both m_statik and m_current_statik, and then the dialog
        /// recalculates.
        /// </summary>
        private void button_B_Querschnitt_Click(object sender, System.EventArgs e)
        {
            string s = "";
            string help;
            string help2;
            Interfaces.Scene3DErrorCode s3derr = Interfaces.Scene3DErrorCode.Unknown;
            Ename bezeichnung;
            ATH_STD_CrossSection sect;
            DtaFilePointer query;
            DataItem q;
            double gmytx = 0.0;
            double gmyty = 0.0;
            double gmex = 0.0;
            double garea = 0.0;


            this.Hide();

            if (m_Scene3D != null)
            {

                // The prompt is prefixed with a newline before it is passed to SelectEntity.
                s = "\n";
                help = DalreLor.Main.msgGet("ATH_FS_STATIK_182", "Querschnittwerte übernehmen.  Tabelle wählen:");

                help2 = s + help;


                bezeichnung = m_Scene3D.SelectEntity(help2, null, out s3derr);

                if (bezeichnung != null)
                {
                    // The selected entity's name is opened as an internal table, read-only.
                    query = DalreLor.DtaFilePointer.open(DalreLor.DtaType.InternTable, DalreLor.DtaFilePointer.kRead, bezeichnung, null);
                    if (query != null)
                    {
                        q = query.get("GRAV");                                                   //	Stabwerkskonstanten

                        if (q != null)
                        {

                            q.get(new string[] { "IX" }, ref gmyty);                                            //	Flaechentr. Moment 2. Grades um x-Achse
                            q.get(new string[] { "IMIN" }, ref gmytx);                                          //	Flaechentr. Moment 2. Grades um y-Achse
                            q.get(new string[] { "WX" }, ref gmex);                                             //	Widerstandsmoment
                            q.get(new string[] { "A" }, ref garea);

                            DalreLor.DtaFilePointer.close(ref query);




                            // m_first stays true while the cross section is rewritten, so the
                            // radio-button handlers ignore any events raised by the update.
                            m_first = true;
                            sect = new ATH_STD_CrossSection();
                            m_current_statik.getCrossSection(ref sect);

                            string name = "";
                            double area = 0.0;
                            double py = 0.0;
                            double px = 0.0;
                            double gz = 0.0;
                            double weight = 0.0;
                            int picIndex = 0;
                            section_rotation rotation = section_rotation.rotation_0;

                            sect.get(ref name, ref area, ref py, ref px, ref gz, ref weight, ref rotation, ref picIndex);

                            // Fallback order matters: gmytx falls back to gmyty after gmyty has
                            // had its own fallback. For example, if IX and IMIN both read 0 and
                            // the current section has px = 1200, both values become 1200.
                            if (gmyty == 0.0)
                                gmyty = px;
                            if (gmytx == 0.0)
                                gmytx = gmyty;
                            if (gmex == 0.0)
                                gmex = gz;
                            if (garea == 0.0)
                                garea = area;



                            // In buckling mode (m_euler == 1), the minimum inertia IMIN goes into
                            // both inertia slots. Otherwise IX is used. WX fills both
                            // section-modulus slots.
                            if (m_current_statik.m_euler == 1)
                            {
                                sect.setSelected(name, garea, gmytx, gmytx, gmex, gmex, rotation, picIndex);
                            }
                            else
                            {
                                sect.setSelected(name, garea, gmyty, gmyty, gmex, gmex, rotation, picIndex);
                            }

                            m_statik.setCrossSection(sect);
                            m_current_statik.setCrossSection(sect);
                            setCrossSection();
                            m_first = false;

                            DoAll(4);
                        }

                    }
                }
            }
            this.Show();
        }


        /// <summary>
        /// Adds a trapezoid load, resets m_last_distributed to 0, marks row 0 of group 4 (the group
        /// this file uses for trapezoid rows) as active, and recalculates with code 13.
        /// </summary>
        private void button2_Click_2(object sender, System.EventArgs e)
        {
            m_current_statik.addTrapezLoad();
            m_last_distributed = 0;
            mygdx.setAktiv(4, 0);
            DoAll(13);

        }
        /// <summary>
        /// Deletes the selected trapezoid row. The model index is looked up from the grid row
        /// before the row is removed, because findTrapezindex maps the grid position to the model's
        /// load list. Afterwards the current cell's row becomes active, or 0 when no rows remain.
        /// </summary>
        private void button1_Click_1(object sender, System.EventArgs e)
        {
            int index = 0;

            if (this.cplDataGridView1_Trapezlasten.Rows.Count > 0 && this.cplDataGridView1_Trapezlasten.SelectedRows.Count > 0)
            {
                index = m_current_statik.findTrapezindex(this.cplDataGridView1_Trapezlasten.CurrentCell.RowIndex);

                m_current_statik.removeLoadByIndex(index);
                this.cplDataGridView1_Trapezlasten.Rows.Remove(this.cplDataGridView1_Trapezlasten.Rows[this.cplDataGridView1_Trapezlasten.CurrentCell.RowIndex]);

                // Both branches with rows left read CurrentCell.RowIndex. The empty case uses 0
                // and avoids touching CurrentCell.
                if (this.cplDataGridView1_Trapezlasten.Rows.Count > this.m_last_distributed)
                {
                    m_last_trapez = this.cplDataGridView1_Trapezlasten.CurrentCell.RowIndex;
                }
                else if (this.cplDataGridView1_Trapezlasten.Rows.Count > 0)
                {
                    m_last_trapez = this.cplDataGridView1_Trapezlasten.CurrentCell.RowIndex;
                }
                else
                {
                    m_last_trapez = 0;
                }
                mygdx.setAktiv(4, m_last_trapez);

                this.DoAll(12);
            }
        }
        /// <summary>
        /// Closing the trapezoid popup reselects row m_last_trapez_load only when that row still
        /// exists. It then closes all popups, refreshes the popup view and redraws the beam.
        /// </summary>
        private void cplModalPopup6_InternalButton_Click(object sender, System.EventArgs e)
        {
            if (cplDataGridView1_Trapezlasten.Rows.Count > m_last_trapez_load)
            {
                cplDataGridView1_Trapezlasten.Rows[m_last_trapez_load].Selected = true;
                mygdx.setAktiv(4, m_last_trapez_load);
            }

            cplFlowLayoutForPopup1.CloseAll();
            cplFlowLayoutForPopup1.UpdateView(cplModalPopup6);
            DrawCurrentStatik();

        }

        /// <summary>
        /// Applies an edited trapezoid-grid cell to the model, but only after a click in this grid
        /// has set m_edit_mode_trapez. Columns are: 0 name, 1 start, 2 length, 3 intensity
        /// (converted by getDistributed), 4 the value limited to half the length, and 5 load
        /// duration. The last argument 2 of the modifyLoad2/getLoad2 calls selects trapezoid loads,
        /// while the distributed grid passes 1. Rejected values set m_trapez_load_cancel, and
        /// CellEndEdit then restores the old value.
        /// </summary>
        private void cplDataGridView1_Trapezlasten_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if ((m_edit_mode_trapez == true) && (e.RowIndex >= 0))
            {
                double value = 0;
                bool unit_ok;
                double tmp = 0.0;
                double tmp2 = 0.0;
                double tmp3 = 0.0;


                // The edited row is marked active in group 4 before the change, so the redraw by
                // DoAll highlights it.
                mygdx.setAktiv(4, e.RowIndex);

                value = 0;
                string s = "";


                switch (e.ColumnIndex)
                {
                    case 0:
                        this.cplDataGridView1_Trapezlasten.getVal(e.RowIndex, e.ColumnIndex, ref s);
                        m_current_statik.modifyLoadName(s, e.RowIndex, 2);
                        break;

                    // The start position may not exceed the beam length. When the model accepts
                    // it, the model's own length (field 1) and field 3 are written back to columns
                    // 2 and 4, because the model can adjust them.
                    case 1:
                        this.cplDataGridView1_Trapezlasten.getVal(e.RowIndex, e.ColumnIndex, ref value);
                        m_last_trapez_data = value;
                        if (value <= m_current_statik.m_laenge)
                        {
                            unit_ok = m_current_statik.modifyLoad2(value, 0, e.RowIndex, 2);
                            if (unit_ok == true)
                            {
                                tmp = 0;
                                m_current_statik.getLoad2(ref tmp, 1, e.RowIndex, 2);                    // Länge
                                this.cplDataGridView1_Trapezlasten.setVal(e.RowIndex, 2, tmp);

                                m_current_statik.getLoad2(ref tmp, 3, e.RowIndex, 2);                    // x-Achse
                                this.cplDataGridView1_Trapezlasten.setVal(e.RowIndex, 4, tmp);
                            }
                        }
                        else
                        {
                            m_trapez_load_cancel = true;
                        }

                        break;

                    case 3:
                        this.cplDataGridView1_Trapezlasten.getVal(e.RowIndex, e.ColumnIndex, ref value);
                        m_last_trapez_data = value;
                        this.getDistributed(ref value);
                        m_current_statik.modifyLoad2(value, 2, e.RowIndex, 2);
                        break;
                    // Start plus length must fit the beam, with the start read from column 1 of
                    // the grid. For example, start 2.0 and length 3.5 on a 5.0 beam gives 5.5 >
                    // 5.0, so the edit is cancelled.
                    case 2:
                        tmp2 = 0.0;
                        this.cplDataGridView1_Trapezlasten.getVal(e.RowIndex, e.ColumnIndex, ref value);
                        m_last_trapez_data = value;

                        this.cplDataGridView1_Trapezlasten.getVal(e.RowIndex, 1, ref tmp2);

                        if ((tmp2 + value) <= m_current_statik.m_laenge)
                        {
                            unit_ok = m_current_statik.modifyLoad2(value, 1, e.RowIndex, 2);
                            if (unit_ok == true)
                            {
                                tmp = 0;
                                m_current_statik.getLoad2(ref tmp, 1, e.RowIndex, 2);                    // Länge
                                this.cplDataGridView1_Trapezlasten.setVal(e.RowIndex, 2, tmp);

                                m_current_statik.getLoad2(ref tmp, 3, e.RowIndex, 2);                    // x-Achse
                                this.cplDataGridView1_Trapezlasten.setVal(e.RowIndex, 4, tmp);
                            }

                        }
                        else
                        {
                            m_trapez_load_cancel = true;
                        }
                        break;

                    // This value may be at most half of the length in column 2. For example, with
                    // length 3.0, 1.5 is accepted but 1.6 gives 3.2 > 3.0 and is cancelled.
                    case 4:
                        tmp3 = 0;
                        this.cplDataGridView1_Trapezlasten.getVal(e.RowIndex, e.ColumnIndex, ref value);
                        m_last_trapez_data = value;
                        this.cplDataGridView1_Trapezlasten.getVal(e.RowIndex, 2, ref tmp3);
                        if ((value * 2) <= tmp3)
                        {
                            m_current_statik.modifyLoad2(value, 3, e.RowIndex, 2);
                        }
                        else
                        {
                            m_trapez_load_cancel = true;
                        }
                        break;

                    // The duration combo is stored as 1 when its text equals m_loaddauer and as 0
                    // for any other choice. The number read by getVal is overwritten.
                    case 5:
                        this.cplDataGridView1_Trapezlasten.getVal(e.RowIndex, e.ColumnIndex, ref value);
                        string wert = "";

                        wert = (string)(this.cplDataGridView1_Trapezlasten.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

                        if (wert == m_loaddauer)
                        {
                            value = 1;
                        }
                        else
                        {
                            value = 0;
                        }
                        m_current_statik.modifyLoad2(value, 4, e.RowIndex, 2);
                        break;
                }
            }
            // Runs on every call, even when the guard skipped the edit, so each value change in
            // this grid triggers DoAll(12). m_edit_mode_trapez itself stays set until another grid
            // is clicked.
            m_edit_mode_load = false;
            this.DoAll(12);
        }
        /// <summary>
        /// Switches to bending mode. CheckedChanged fires for both radio buttons during a switch,
        /// and only the newly checked one acts. m_first blocks re-entry while InitBiegung rebuilds
        /// the controls. Popups 3 and 6 are enabled here and disabled in buckling mode. A single
        /// DoAll(-1) runs after m_first is cleared.
        /// </summary>
        private void radioButton1_statik_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_first == false)
            {

                if (this.radioButton1_statik.Checked)
                {
                    m_first = true;
                    m_current_statik.m_euler = 0;
                    this.SetDefaultOutput();

                    this.setOutputList();
                    m_compute_statik = false;
                    this.InitBiegung();
                    m_compute_statik = true;

                    this.cplModalPopup3.Enabled = true;
                    this.cplModalPopup6.Enabled = true;

                    m_first = false;
                    if (m_first == false)
                        this.DoAll(-1);
                }

            }
        }
        /// <summary>
        /// Switches to buckling mode (m_euler = 1) through InitKnickung, disables popups 3 and 6,
        /// and runs DoAll(-1) once the m_first guard is cleared.
        /// </summary>
        private void radioButton2_statik_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_first == false)
            {
                if (radioButton2_statik.Checked == true)
                {
                    m_first = true;
                    m_current_statik.m_euler = 1;
                    this.SetDefaultOutput();

                    setOutputList();
                    m_compute_statik = false;
                    this.InitKnickung();
                    m_compute_statik = true;

                    this.cplModalPopup3.Enabled = false;
                    this.cplModalPopup6.Enabled = false;
                    m_first = false;
                    if (m_first == false)
                        this.DoAll(-1);
                }


            }
        }


        /// <summary>
        /// The results grid is display-only: any selection is cleared as soon as it appears.
        /// </summary>
        private void cplDataGridView_Results_SelectionChanged(object sender, System.EventArgs e)
        {
            this.cplDataGridView_Results.ClearSelection();
        }

        /// <summary>
        /// Same display-only behavior for the Ix/Wx grid.
        /// </summary>
        private void cplDataGridView_Ix_Wx_SelectionChanged(object sender, System.EventArgs e)
        {
            this.cplDataGridView_Ix_Wx.ClearSelection();
        }

        /// <summary>
        /// Same display-only behavior for the stress grid.
        /// </summary>
        private void cplDataGridView_Stress_SelectionChanged(object sender, System.EventArgs e)
        {
            this.cplDataGridView_Stress.ClearSelection();
        }

        /// <summary>
        /// Applies support-grid edits while m_edit_mode_support is set. Column 0 renames the
        /// support. Column 1 moves it, only when the position does not exceed the beam length, and
        /// a larger value is silently ignored here. Column 2 sets the support type: 1 when the text
        /// matches the localized "eingespannt" entry, 0 otherwise. Group 1 is the support group for
        /// setAktiv.
        /// </summary>
        private void cplDataGridView1_Support_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            double value = 0;
            string bezeichnung = "";
            int fixed_ind = 0;

            if (m_edit_mode_support == true)
            {
                switch (e.ColumnIndex)
                {
                    case 0:

                        this.cplDataGridView1_Support.getVal(e.RowIndex, e.ColumnIndex, ref bezeichnung);
                        m_current_statik.modifySupportName(bezeichnung, 0, e.RowIndex);
                        mygdx.setAktiv(1, e.RowIndex);
                        break;
                    case 1:
                        this.cplDataGridView1_Support.getVal(e.RowIndex, e.ColumnIndex, ref value);
                        if (value <= m_current_statik.m_laenge)
                        {
                            fixed_ind = 0;
                            m_current_statik.modifySupport(value, 1, e.RowIndex);
                            mygdx.setAktiv(1, e.RowIndex);
                            this.DoAll(12);
                        }

                        break;
                    case 2:
                        string help_string = "";

                        help_string = (string)(this.cplDataGridView1_Support.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        fixed_ind = 0;
                        System.Drawing.Image pic = null;

                        if (help_string == DalreLor.Main.msgGet("ATH_FS_STATIK_030", "eingespannt"))
                        {
                            fixed_ind = 1;
                            pic = Properties.Resources.STIK_Support_fix;
                            pic = ResizeMe(pic, 17);

                        }
                        else
                        {
                            pic = Properties.Resources.STIK_Support_pinned;
                            pic = ResizeMe(pic, 17);
                        }
                        // After the type is stored, the support is read back from the model, and
                        // the row is rewritten with its name, its position converted by umrechnen,
                        // and the chosen type text, so the row matches the model.
                        m_current_statik.modifySupport(fixed_ind, 4, e.RowIndex);
                        ATH_STD_Support support = new ATH_STD_Support();
                        m_current_statik.getSupport(e.RowIndex, ref support);
                        string name = "";
                        double pos = 0.0;
                        support_type type = support_type.fest;
                        support.get(ref name, ref pos, ref type);
                        this.cplDataGridView1_Support.UpdateLine(e.RowIndex, new object[] { name, m_current_statik.umrechnen(pos), help_string });

                        mygdx.setAktiv(1, e.RowIndex);
                        this.DoAll(12);

                        break;
                }
            }
        }

        /// <summary>
        /// Records the old position for later restoring, only for column 1 and only for rows after
        /// the first, since RowIndex must be greater than 0.
        /// </summary>
        private void cplDataGridView1_Support_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            if ((e.RowIndex > 0) && (e.ColumnIndex == 1))
            {
                this.cplDataGridView1_Support.getVal(e.RowIndex, e.ColumnIndex, ref m_last_old_data);
            }
        }

        /// <summary>
        /// When m_support_cancel is set, the user is told to change the beam length first, the cell
        /// gets back the value saved in CellBeginEdit, and the flag is cleared. Otherwise column 1
        /// is rewritten from m_last_support_data.
        /// </summary>
        private void cplDataGridView1_Support_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {


            string help = "";

            if (m_support_cancel == true)
            {

                help = DalreLor.Main.msgGet("ATH_FS_STATIK_181", "Zuerst Balkenlänge ändern");

                MessageBox.Show(help, "NORSADEX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cplDataGridView1_Support.setVal(e.RowIndex, e.ColumnIndex, m_last_old_data);
                m_support_cancel = false;
            }

            else
            {
                switch (e.ColumnIndex)
                {

                    case 1:
                        this.cplDataGridView1_Support.setVal(e.RowIndex, e.ColumnIndex, m_last_support_data);
                        break;
                }
            }
        }

        /// <summary>
        /// Saves the old column-2 value of a point load before editing, so a rejected edit can be
        /// undone in CellEndEdit.
        /// </summary>
        private void cplDataGridView1_Load_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex == 2))
            {
                this.cplDataGridView1_Load.getVal(e.RowIndex, e.ColumnIndex, ref m_last_old_data);
            }
        }

        /// <summary>
        /// On a rejected point-load edit, shows the message, restores m_last_old_data and clears
        /// m_point_load_cancel. Otherwise columns 2 and 3 are both rewritten from
        /// m_last_force_data.
        /// </summary>
        private void cplDataGridView1_Load_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            string help = "";

            if (m_point_load_cancel == true)
            {

                help = DalreLor.Main.msgGet("ATH_FS_STATIK_181", "Zuerst Balkenlänge ändern");

                MessageBox.Show(help, "NORSADEX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cplDataGridView1_Load.setVal(e.RowIndex, e.ColumnIndex, m_last_old_data);
                m_point_load_cancel = false;
            }

            else
            {
                switch (e.ColumnIndex)
                {

                    case 2:
                        this.cplDataGridView1_Load.setVal(e.RowIndex, e.ColumnIndex, m_last_force_data);
                        break;

                    case 3:
                        this.cplDataGridView1_Load.setVal(e.RowIndex, e.ColumnIndex, m_last_force_data);
                        break;
                }
            }
        }

        /// <summary>
        /// Clicking the trapezoid grid makes it the only grid whose value handler acts, by clearing
        /// the other edit-mode flags. A header click (row &lt; 0) stops after the flags are set.
        /// </summary>
        private void cplDataGridView1_Trapezlasten_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            m_edit_mode_distributed = false;
            m_edit_mode_load = false;
            m_edit_mode_support = false;
            m_edit_mode_trapez = true;

            if (e.RowIndex < 0)
                return;

            // For the duration column, editing starts and the combo list opens at once, so one
            // click shows the choices.
            if (e.ColumnIndex == 5)
            {

                this.cplDataGridView1_Trapezlasten.BeginEdit(false);
                DataGridViewComboBoxEditingControl cb = this.cplDataGridView1_Trapezlasten.EditingControl as DataGridViewComboBoxEditingControl;
                if (cb != null)
                {
                    cb.DroppedDown = true;
                }
            }
            else
            {
                m_edit_mode_load = false;
                // Any other column makes the clicked row the active trapezoid and redraws, without
                // starting an edit.
                m_last_trapez = e.RowIndex;
                mygdx.setAktiv(4, e.RowIndex);
                this.DrawCurrentStatik();
            }
            // m_last_verteilte_column is shared with the distributed grid and holds whichever
            // grid's column was clicked last.
            m_last_verteilte_column = e.ColumnIndex;
        }

        /// <summary>
        /// Clears any old rejection and saves the pre-edit value for columns 1, 2 and 4, the only
        /// columns whose edits can be rejected. Column 3 saves nothing.
        /// </summary>
        private void cplDataGridView1_Trapezlasten_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex >= 0)
            {


                m_trapez_load_cancel = false;

                switch (e.ColumnIndex)
                {
                    case 1:
                        this.cplDataGridView1_Trapezlasten.getVal(e.RowIndex, e.ColumnIndex, ref m_last_old_data);
                        break;

                    case 2:
                        this.cplDataGridView1_Trapezlasten.getVal(e.RowIndex, e.ColumnIndex, ref m_last_old_data);
                        break;


                    case 3:
                        break;

                    case 4:
                        this.cplDataGridView1_Trapezlasten.getVal(e.RowIndex, e.ColumnIndex, ref m_last_old_data);
                        break;
                }
            }
        }
        /// <summary>
        /// Finishes a trapezoid edit. On rejection, it picks the message by column (beam length for
        /// 1 and 2, the half-length limit for 4), restores the value saved in CellBeginEdit, and
        /// clears the flag. Otherwise it writes m_last_trapez_data, the value read in
        /// CellValueChanged, back into columns 1–4. This depends on CellValueChanged having run
        /// before CellEndEdit for the same edit.
        /// </summary>
        private void cplDataGridView1_Trapezlasten_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            string help = "";

            if (m_trapez_load_cancel == true)
            {
                switch (e.ColumnIndex)
                {
                    case 1:

                        help = DalreLor.Main.msgGet("ATH_FS_STATIK_181", "Zuerst Balkenlänge ändern");

                        break;

                    case 2:

                        help = DalreLor.Main.msgGet("ATH_FS_STATIK_181", "Zuerst Balkenlänge ändern");

                        break;

                    case 4:

                        help = DalreLor.Main.msgGet("ATH_FS_STATIK_208", "Trapezlänge zu groß, maximal Länge/2.0");

                        break;
                }

                MessageBox.Show(help, "NORSADEX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cplDataGridView1_Trapezlasten.setVal(e.RowIndex, e.ColumnIndex, m_last_old_data);
                m_trapez_load_cancel = false;
            }

            else
            {
                switch (e.ColumnIndex)
                {

                    case 1:
                        this.cplDataGridView1_Trapezlasten.setVal(e.RowIndex, e.ColumnIndex, m_last_trapez_data);
                        break;

                    case 2:
                        this.cplDataGridView1_Trapezlasten.setVal(e.RowIndex, e.ColumnIndex, m_last_trapez_data);
                        break;

                    case 3:
                        this.cplDataGridView1_Trapezlasten.setVal(e.RowIndex, e.ColumnIndex, m_last_trapez_data);
                        break;

                    case 4:
                        this.cplDataGridView1_Trapezlasten.setVal(e.RowIndex, e.ColumnIndex, m_last_trapez_data);
                        break;

                }
            }
        }

        /// <summary>
        /// Arms the distributed-load grid in the same way as the trapezoid grid, using group 3 for
        /// the active row and m_last_distributed for the selected row.
        /// </summary>
        private void cplDataGridView1_Verteilte_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            m_edit_mode_distributed = true;
            m_edit_mode_load = false;
            m_edit_mode_support = false;
            m_edit_mode_trapez = false;

            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == 5)
            {

                this.cplDataGridView1_Verteilte.BeginEdit(false);
                DataGridViewComboBoxEditingControl cb = this.cplDataGridView1_Verteilte.EditingControl as DataGridViewComboBoxEditingControl;
                if (cb != null)
                {
                    cb.DroppedDown = true;
                }
            }
            else
            {
                m_edit_mode_load = false;
                m_last_distributed = e.RowIndex;
                mygdx.setAktiv(3, e.RowIndex);
                this.DrawCurrentStatik();
            }
            m_last_verteilte_column = e.ColumnIndex;
        }

        /// <summary>
        /// Applies an edited distributed-load cell. Columns are: 0 name, 1 start, 2 length, 3
        /// intensity (model field 2) and 4 (model field 6), both converted by getDistributed, and 5
        /// duration. Unlike the trapezoid grid, the length is checked on its own against the beam
        /// length, not as start plus length.
        /// </summary>
        private void cplDataGridView1_Verteilte_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

            if ((m_edit_mode_distributed == true) && (e.RowIndex >= 0))
            {
                mygdx.setAktiv(3, e.RowIndex);
                double value = 0;
                string s = "";

                switch (e.ColumnIndex)
                {
                    case 0:
                        this.cplDataGridView1_Verteilte.getVal(e.RowIndex, e.ColumnIndex, ref s);
                        m_current_statik.modifyLoadName(s, e.RowIndex, 1);
                        break;

                    // When the model accepts a new start, it may recompute the length, which is
                    // copied back into column 2.
                    case 1:
                        this.cplDataGridView1_Verteilte.getVal(e.RowIndex, e.ColumnIndex, ref value);
                        m_last_verteilte_data = value;
                        if (value <= m_current_statik.m_laenge)
                        {
                            bool unit_ok = m_current_statik.modifyLoad2(value, 0, e.RowIndex, 1);
                            if (unit_ok == true)
                            {
                                double t = 0;
                                m_current_statik.getLoad2(ref t, 1, e.RowIndex, 1);                    // Länge
                                this.cplDataGridView1_Verteilte.setVal(e.RowIndex, 2, t);
                            }
                        }
                        else
                        {
                            m_distributed_load_cancel = true;
                        }

                        break;

                    case 3:
                        this.cplDataGridView1_Verteilte.getVal(e.RowIndex, e.ColumnIndex, ref value);
                        m_last_verteilte_data = value;
                        this.getDistributed(ref value);
                        m_current_statik.modifyLoad2(value, 2, e.RowIndex, 1);
                        break;

                    case 2:
                        this.cplDataGridView1_Verteilte.getVal(e.RowIndex, e.ColumnIndex, ref value);
                        m_last_verteilte_data = value;

                        if (value <= m_current_statik.m_laenge)
                        {
                            m_current_statik.modifyLoad2(value, 1, e.RowIndex, 1);
                        }
                        else
                        {
                            m_distributed_load_cancel = true;
                        }
                        break;

                    case 4:
                        this.cplDataGridView1_Verteilte.getVal(e.RowIndex, e.ColumnIndex, ref value);
                        m_last_verteilte_data = value;
                        this.getDistributed(ref value);
                        m_current_statik.modifyLoad2(value, 6, e.RowIndex, 1);
                        break;

                    case 5:
                        this.cplDataGridView1_Verteilte.getVal(e.RowIndex, e.ColumnIndex, ref value);
                        string wert = "";

                        wert = (string)(this.cplDataGridView1_Verteilte.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

                        if (wert == m_loaddauer)
                        {
                            value = 1;
                        }
                        else
                        {
                            value = 0;
                        }
                        m_current_statik.modifyLoad2(value, 4, e.RowIndex, 1);
                        break;
                }
                // The flag is cleared after one processed change, so later value changes in this
                // grid only call DoAll(12) until the next click arms the grid again.
                m_edit_mode_distributed = false;
            }
            this.DoAll(12);
        }

        /// <summary>
        /// Saves the pre-edit value of the start and length columns, the only columns the
        /// distributed grid can reject.
        /// </summary>
        private void cplDataGridView1_Verteilte_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                m_trapez_load_cancel = false;

                switch (e.ColumnIndex)
                {
                    case 1:
                        this.cplDataGridView1_Verteilte.getVal(e.RowIndex, e.ColumnIndex, ref m_last_old_data);
                        break;

                    case 2:
                        this.cplDataGridView1_Verteilte.getVal(e.RowIndex, e.ColumnIndex, ref m_last_old_data);
                        break;
                }
            }
        }
        /// <summary>
        /// On rejection (m_distributed_load_cancel), shows the beam-length message, restores the
        /// saved value and clears the flag. Otherwise columns 1–4 are rewritten from
        /// m_last_verteilte_data.
        /// </summary>
        private void cplDataGridView1_Verteilte_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {


            string help = "";
            if (m_distributed_load_cancel == true)
            {
                switch (e.ColumnIndex)
                {
                    case 1:

                        help = DalreLor.Main.msgGet("ATH_FS_STATIK_181", "Zuerst Balkenlänge ändern");

                        break;

                    case 2:

                        help = DalreLor.Main.msgGet("ATH_FS_STATIK_181", "Zuerst Balkenlänge ändern");

                        break;
                }

                MessageBox.Show(help, "NORSADEX", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cplDataGridView1_Verteilte.setVal(e.RowIndex, e.ColumnIndex, m_last_old_data);
                m_distributed_load_cancel = false;
            }

            else
            {
                switch (e.ColumnIndex)
                {

                    case 1:
                        this.cplDataGridView1_Verteilte.setVal(e.RowIndex, e.ColumnIndex, m_last_verteilte_data);
                        break;

                    case 2:
                        this.cplDataGridView1_Verteilte.setVal(e.RowIndex, e.ColumnIndex, m_last_verteilte_data);
                        break;

                    case 3:
                        this.cplDataGridView1_Verteilte.setVal(e.RowIndex, e.ColumnIndex, m_last_verteilte_data);
                        break;

                    case 4:
                        this.cplDataGridView1_Verteilte.setVal(e.RowIndex, e.ColumnIndex, m_last_verteilte_data);
                        break;

                }
            }
        }

        /// <summary>
        /// lambda0 is written as field 11 of material 0 on every positive text change, so each
        /// valid intermediate value while typing triggers DoAll(4).
        /// </summary>
        private void cplTextBox_lambda0_TextChanged(object sender, System.EventArgs e)
        {
            double distr = 0;
            cplTextBox_lambda0.getVal(ref distr);

            if (distr > 0)
            {
                m_current_statik.modifyMaterial(distr, 11, 0);
                DoAll(4);
            }
        }

        /// <summary>
        /// Validating repeats the TextChanged rule. Zero or negative input is ignored, and no
        /// message is shown.
        /// </summary>
        private void cplTextBox_lambda0_Validating(object sender, CancelEventArgs e)
        {
            double distr = 0;
            cplTextBox_lambda0.getVal(ref distr);

            if (distr > 0)
            {
                m_current_statik.modifyMaterial(distr, 11, 0);
                DoAll(4);
            }
        }

        /// <summary>
        /// Lets the user edit the load-case label. An empty result from Clicked means no change.
        /// Otherwise the new label is stored, its text is shown through bezGet for the current
        /// country, Save is enabled and saveEditObj runs, all with m_first set.
        /// </summary>
        private void btn_label_edit_Click(object sender, EventArgs e)
        {
            string las_str = "";
            las_str = m_current_statik.m_lastfall_label;

            string new_lbl = this.btn_label_edit.Clicked(las_str, m_current_country);
            if (new_lbl.Length > 0)
            {
                m_current_statik.m_lastfall_label = new_lbl;
                m_first = true;
                this.label_lastfall.Text = DalreLor.Main.bezGet(m_current_statik.m_lastfall_label, m_current_country);
                this.athFavoritCtrl1.SaveBtn.Enabled = true;
                saveEditObj();
                m_first = false;
            }

        }

        /// <summary>
        /// Releases the designer component container only when disposing is true. The base class is
        /// disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
