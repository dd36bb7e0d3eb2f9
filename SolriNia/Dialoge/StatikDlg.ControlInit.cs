/*
 * Sets up every control of StatikDlg in one pass through dlg_rest_init. It configures the numeric
 * edit boxes, builds the column layouts of the load, support and result grids, and chooses the
 * output defaults. It then runs the first updates and evaluation. Most settings go through a few
 * property templates (cplEditProp, CplColumnProp) that are changed in place between calls, so each
 * box or column is set up with whatever those templates hold when its call runs. The m_euler value
 * of m_current_statik switches between the Biegung and Knickung paths. m_create and
 * m_output_is_set decide where the output list comes from: createUser and SetDefaultOutputGen, a
 * stored configuration, or SetDefaultOutput.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Models.Static;
using SolriNia.Properties;

namespace SolriNia.Dialoge
{
    public partial class StatikDlg : CplForm
    {
        /// <summary>
        /// Needs m_current_statik and all grids and result boxes to exist: apart from the guarded
        /// setEditFlags calls, every control is used directly and a missing one throws
        /// NullReferenceException. On return m_create is true, so any later call of this method
        /// takes the createUser branch further down.
        /// </summary>
        public void dlg_rest_init()
        {
            // These two calls run before any template is built, so the unit fields copied into the
            // templates below (m_db_einheiten, m_dlgeinheiten_laenge, m_ergebnis_einheiten,
            // m_dlgeinheiten_durchbiegung) are read only after them.
            CheckUnit(m_zeichnungseinheiten);
            Main.lunits();

            #region Definition Textboxen
            cplEditProp prop_string = new cplEditProp();
            prop_string.type = cplTextBox.type.kString;

            // prop_float3 is one shared template for many boxes. Its prec is reassigned between
            // groups of setEditFlags calls, so each box is configured with the precision
            // prop_float3 holds at the moment of its own call.
            cplEditProp prop_float3 = new cplEditProp();
            prop_float3.type = cplTextBox.type.kFloat;
            prop_float3.flag = 71;
            prop_float3.prec = 3;

            // Same type, flag and precision as prop_float3, plus the dialog number format and a
            // unit pair: values are based in m_db_einheiten, and dispUnits is assigned only when
            // m_dlg_darstellung is not 1. For example, 0 or 2 set it to m_dlgeinheiten_laenge,
            // while 1 leaves it at the value a new cplEditProp starts with.
            cplEditProp prop_float3_format = new cplEditProp();
            prop_float3_format.type = cplTextBox.type.kFloat;
            prop_float3_format.flag = 71;
            prop_float3_format.prec = 3;
            prop_float3_format.format = (lFormat)getFormat();
            prop_float3_format.baseUnits = m_db_einheiten;
            if (m_dlg_darstellung != 1)
            {
                prop_float3_format.dispUnits = m_dlgeinheiten_laenge;
            }

            // Result template with its own unit pair: base m_ergebnis_einheiten, display
            // m_dlgeinheiten_durchbiegung, three decimals.
            cplEditProp prop_float2_ergebnis = new cplEditProp();
            prop_float2_ergebnis.type = cplTextBox.type.kFloat;
            prop_float2_ergebnis.flag = 71;
            prop_float2_ergebnis.prec = 3;
            prop_float2_ergebnis.baseUnits = m_ergebnis_einheiten;
            prop_float2_ergebnis.dispUnits = m_dlgeinheiten_durchbiegung;
            #endregion

            #region Set Textboxen
            // Each setEditFlags call is skipped when its box is null. TextBox_Bar_Laenge is the
            // only box in this method that receives the unit-aware template with format and units;
            // every other box gets prop_float3.
            if (TextBox_Bar_Laenge != null)
            {
                TextBox_Bar_Laenge.setEditFlags(prop_float3_format);
            }
            if (cplTextBox_Result_Ix_mind != null)
            {
                cplTextBox_Result_Ix_mind.setEditFlags(prop_float3);
            }
            if (cplTextBox_Result_Ix_eingabe != null)
            {
                cplTextBox_Result_Ix_eingabe.setEditFlags(prop_float3);
            }
            if (cplTextBox_Result_Wx_mind != null)
            {
                cplTextBox_Result_Wx_mind.setEditFlags(prop_float3);
            }
            if (cplTextBox_Result_Wx_eingabe != null)
            {
                cplTextBox_Result_Wx_eingabe.setEditFlags(prop_float3);

            }
            // Precision sequence on prop_float3: 3 for the four Ix/Wx result boxes above, 2 for
            // TextBoxMat_emodul, TextBoxMatSigma and cplTextBox_lambda0, 3 again for cplTextBox_Ix
            // and cplTextBox_Wx, 0 for the two max_Durchbiegung boxes, and 2 for the four
            // sicherheit boxes. Moving a call across one of these assignments changes the decimals
            // that box is given.
            prop_float3.prec = 2;
            if (TextBoxMat_emodul != null)
            {
                TextBoxMat_emodul.setEditFlags(prop_float3);
            }
            if (TextBoxMatSigma != null)
            {
                TextBoxMatSigma.setEditFlags(prop_float3);
            }
            if (cplTextBox_lambda0 != null)
            {
                cplTextBox_lambda0.setEditFlags(prop_float3);
            }
            prop_float3.prec = 3;
            if (cplTextBox_Ix != null)
            {
                cplTextBox_Ix.setEditFlags(prop_float3);
            }
            if (cplTextBox_Wx != null)
            {
                cplTextBox_Wx.setEditFlags(prop_float3);
            }
            prop_float3.prec = 0;
            if (cplTextBox_max_Durchbiegung_beam != null)
            {
                cplTextBox_max_Durchbiegung_beam.setEditFlags(prop_float3);
            }
            if (cplTextBox_max_Durchbiegung_cantilever != null)
            {
                cplTextBox_max_Durchbiegung_cantilever.setEditFlags(prop_float3);
            }
            prop_float3.prec = 2;
            if (cplTextBox_sicherheit_material != null)
            {
                cplTextBox_sicherheit_material.setEditFlags(prop_float3);
            }
            if (cplTextBox_sicherheit_Dauerbelastung != null)
            {
                cplTextBox_sicherheit_Dauerbelastung.setEditFlags(prop_float3);
            }
            if (cplTextBox_sicherheit_Nutzbelastung != null)
            {
                cplTextBox_sicherheit_Nutzbelastung.setEditFlags(prop_float3);
            }
            if (cplTextBox_sicherheit_Knickung != null)
            {
                cplTextBox_sicherheit_Knickung.setEditFlags(prop_float3);
            }

            // Values from m_current_statik are written only after all edit flags are applied, so
            // each box already has its type and precision when it receives its number. Unlike the
            // calls above, these six calls are not null-guarded.
            cplTextBox_max_Durchbiegung_beam.setVal(m_current_statik.m_max_durchbiegung_balken);
            cplTextBox_max_Durchbiegung_cantilever.setVal(m_current_statik.m_max_durchbiegung_konsole);
            cplTextBox_sicherheit_material.setVal(m_current_statik.m_material_sicherheit);
            cplTextBox_sicherheit_Dauerbelastung.setVal(m_current_statik.m_dz_sicherheit);
            cplTextBox_sicherheit_Nutzbelastung.setVal(m_current_statik.m_nz_sicherheit);
            cplTextBox_sicherheit_Knickung.setVal(m_current_statik.m_euler_sicherheit);
            #endregion

            #region Grafics
            //Systembilder für Combobox im Reiter Lastfall
            Font comon_font = new Font("Microsoft Sans Serif", 12);
            // Each ATH_ST_ImageText combines a system picture from Resources, a caption looked up
            // through Main.msgGet by key, and the shared 12-point font.
            new ATH_ST_ImageText(Resources.ST_Typ1, Main.msgGet("ATH_FS_STATIK_001", "Eingespannter Träger mit Einzellast"), comon_font);
            new ATH_ST_ImageText(Resources.ST_Typ2, Main.msgGet("ATH_FS_STATIK_002", "Eingespannter Träger mit Strecklast"), comon_font);
            #endregion

            #region Reiter_LaistFall

            /// Definition Einzellasten
            CplColumnProp prop_string_point = new CplColumnProp();
            // prop_string_point is the template for every length column in the load and support
            // grids. Values are based in millimetres with the dialog number format, and dispUnits
            // is set to m_dlgeinheiten_laenge only when m_dlg_darstellung is 0. This is a stricter
            // test than the != 1 used for the text-box template, so the two differ when the value
            // is 2. The string type set first is replaced by float with three decimals before any
            // column uses it.
            prop_string_point.type = CplDataGridView.DataType.kString;
            prop_string_point.flag = 8;
            prop_string_point.baseUnits = lUnit.LUF_UNIT_MM;
            prop_string_point.format = (lFormat)getFormat();
            if (m_dlg_darstellung == 0)
            {
                prop_string_point.dispUnits = m_dlgeinheiten_laenge;
            }

            prop_string_point.prec = 3;
            prop_string_point.type = CplDataGridView.DataType.kFloat;
            prop_string_point.align = CplColumnProp.ColumnAlign.A_MiddleRight;
            prop_string_point.flag = 77;

            cplDataGridView1_Load.AllowUserToResizeColumns = true;

            /// Definition Einzellasten und Konstruktion
            CplColumnProp prop_string_load_structool = new CplColumnProp();
            // prop_string_load_structool is a second shared, mutable template for every non-length
            // column of the load, distributed, trapezoid and support grids and parts of the
            // results grid. Before each InsertColumn the code resets type, flag and prec, and only
            // the values present at that call reach the column.
            prop_string_load_structool.type = CplDataGridView.DataType.kString;
            prop_string_load_structool.flag = 8;

            //---------------
            cplDataGridView1_Load.Clear();
            // The fixed column indexes used below (0 to 4) rely on this grid holding exactly the
            // five columns inserted from here on, in this order.
            cplDataGridView1_Load.InsertColumn(Main.msgGet("ATH_FS_STATIK_020", "Name"), new object[] { DataGridViewAutoSizeColumnMode.None, 90, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_load_structool);

            prop_string_load_structool.type = CplDataGridView.DataType.kImage;
            prop_string_load_structool.flag = 8;
            cplDataGridView1_Load.InsertColumn(Main.msgGet("ATH_FS_STATIK_021", "Type"), new object[] { DataGridViewAutoSizeColumnMode.None, 20, 20 }, CplDataGridView.ColumnType.kImage, null, prop_string_load_structool);

            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            prop_string_load_structool.flag = 77;
            prop_string_load_structool.prec = 3;

            string unit;
            string unit_text = "";
            // getUnitString receives the translated header and a unit string and writes the final
            // header into unit_text by reference. unit_text, not name_header, is then passed as
            // the column title.
            string name_header = Main.msgGet("ATH_FS_STATIK_203", "Position");
            unit = "m";
            this.getUnitString(name_header, unit, ref unit_text, true);

            prop_string_point.flag = 77;
            // Position is a length, so it is built from prop_string_point with flag 77 and picks
            // up the millimetre base and the display unit. The float settings just made on
            // prop_string_load_structool are first used by the Kraft column.
            cplDataGridView1_Load.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.None, 80, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_point);
            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            prop_string_load_structool.prec = 1;
            prop_string_load_structool.flag = 77;
            // Kraft is a float column with one decimal. No baseUnits or dispUnits are ever
            // assigned to prop_string_load_structool in this method, so this column receives no
            // unit pair from it.
            name_header = Main.msgGet("ATH_FS_STATIK_026", "Kraft");

            unit = "N";

            this.getUnitString(name_header, unit, ref unit_text, true);

            cplDataGridView1_Load.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.None, 80, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_load_structool);

            // The two load-kind texts are stored in m_loaddauer and m_loadnutz. The same items
            // array feeds the Lastart combobox of cplDataGridView1_Load,
            // cplDataGridView1_Verteilte and cplDataGridView1_Trapezlasten, so all three offer the
            // same two choices in the same order.
            m_loaddauer = Main.msgGet("ATH_FS_STATIK_085", "Dauerlast");
            m_loadnutz = Main.msgGet("ATH_FS_STATIK_086", "Nutzlast");
            object[] items = { m_loaddauer, m_loadnutz };
            prop_string_load_structool.type = CplDataGridView.DataType.kString;
            prop_string_load_structool.flag = 8;
            cplDataGridView1_Load.InsertColumn(Main.msgGet("ATH_FS_STATIK_156", "Lastart"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 60, 30 }, CplDataGridView.ColumnType.kCombobox, items, prop_string_load_structool);

            // Columns[4] is Lastart because it was the fifth InsertColumn on this grid. The cast
            // throws InvalidCastException if the insert order changes and index 4 no longer holds
            // a combobox column.
            DataGridViewComboBoxColumn comboColumn = (DataGridViewComboBoxColumn)cplDataGridView1_Load.Columns[4];
            comboColumn.FlatStyle = FlatStyle.Flat;

            // Alignment per column: Name left, the Type image centred, Position and Kraft right,
            // Lastart left; every header is centred. The indexes must match the insert order
            // above.
            cplDataGridView1_Load.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cplDataGridView1_Load.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Load.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView1_Load.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView1_Load.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            cplDataGridView1_Load.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Load.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Load.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Load.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Load.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            /// Definition Streckenlasten
            prop_string_load_structool.type = CplDataGridView.DataType.kString;
            prop_string_load_structool.flag = 8;
            prop_string_load_structool.align = CplColumnProp.ColumnAlign.A_MiddleCenter;

            cplDataGridView1_Verteilte.Clear();
            cplDataGridView1_Verteilte.AllowUserToResizeColumns = true;
            cplDataGridView1_Verteilte.InsertColumn(Main.msgGet("ATH_FS_STATIK_020", "Name"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_load_structool);

            // Stores the four translated texts Verteilte, Dreieck, Trapez and Asymmetrisch in the
            // fields m_load1 to m_load4.
            m_load1 = Main.msgGet("ATH_FS_STATIK_057", "Verteilte");
            m_load2 = Main.msgGet("ATH_FS_STATIK_058", "Dreieck");
            m_load3 = Main.msgGet("ATH_FS_STATIK_059", "Trapez");
            m_load4 = Main.msgGet("ATH_FS_STATIK_111", "Asymmetrisch");


            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            prop_string_load_structool.flag = 77;
            prop_string_load_structool.prec = 3;
            name_header = Main.msgGet("ATH_FS_STATIK_022", "Anfang");
            unit = "m";
            unit_text = "";
            this.getUnitString(name_header, unit, ref unit_text, true);
            // Both length columns of this grid use prop_string_point: Anfang with flag 77 and
            // Länge with flag 79. The flag has to be set before each InsertColumn because the
            // template is shared with every other length column.
            prop_string_point.flag = 77;
            cplDataGridView1_Verteilte.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_point);

            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            prop_string_load_structool.flag = 77;
            prop_string_load_structool.prec = 3;
            name_header = Main.msgGet("ATH_FS_STATIK_027", "Länge");
            unit = "m";
            this.getUnitString(name_header, unit, ref unit_text, true);
            prop_string_point.flag = 79;
            cplDataGridView1_Verteilte.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_point);

            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            prop_string_load_structool.flag = 77;
            prop_string_load_structool.prec = 1;
            // Kraft 1 and Kraft 2 are float columns with one decimal and an N/m unit in their
            // header. Kraft 2 passes 60 instead of 40 as the second value of its layout array.
            name_header = Main.msgGet("ATH_FS_STATIK_201", "Kraft 1");
            unit = "N/m";
            this.getUnitString(name_header, unit, ref unit_text, true);
            cplDataGridView1_Verteilte.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_load_structool);

            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            prop_string_load_structool.flag = 77;
            prop_string_load_structool.prec = 1;
            name_header = Main.msgGet("ATH_FS_STATIK_140", "Kraft 2");
            unit = "N/m";
            this.getUnitString(name_header, unit, ref unit_text, true);
            cplDataGridView1_Verteilte.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.Fill, 60, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_load_structool);

            prop_string_load_structool.type = CplDataGridView.DataType.kString;
            prop_string_load_structool.flag = 8;
            cplDataGridView1_Verteilte.InsertColumn(Main.msgGet("ATH_FS_STATIK_156", "Lastart"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 60, 30 }, CplDataGridView.ColumnType.kCombobox, items, prop_string_load_structool);
            // Index 5 is the sixth inserted column, Lastart. As in the load grid, the cast depends
            // on that insert order.
            DataGridViewComboBoxColumn comboColumn_1 = (DataGridViewComboBoxColumn)cplDataGridView1_Verteilte.Columns[5];
            comboColumn_1.FlatStyle = FlatStyle.Flat;


            cplDataGridView1_Verteilte.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cplDataGridView1_Verteilte.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView1_Verteilte.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView1_Verteilte.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView1_Verteilte.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView1_Verteilte.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            cplDataGridView1_Verteilte.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Verteilte.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Verteilte.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Verteilte.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Verteilte.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Verteilte.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            /// Definition Trapezlasten
            cplDataGridView1_Trapezlasten.Clear();
            // cplDataGridView1_Trapezlasten follows the Verteilte layout with a single Kraft
            // column and a Trapezlänge column instead of a second force, so Lastart again lands at
            // index 5.
            cplDataGridView1_Trapezlasten.AllowUserToResizeColumns = true;
            prop_string_load_structool.type = CplDataGridView.DataType.kString;
            prop_string_load_structool.flag = 8;
            cplDataGridView1_Trapezlasten.InsertColumn(Main.msgGet("ATH_FS_STATIK_020", "Name"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_load_structool);

            m_load1 = Main.msgGet("ATH_FS_STATIK_057", "Verteilte");
            m_load2 = Main.msgGet("ATH_FS_STATIK_058", "Dreieck");
            m_load3 = Main.msgGet("ATH_FS_STATIK_059", "Trapez");
            m_load4 = Main.msgGet("ATH_FS_STATIK_111", "Asymmetrisch");

            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            prop_string_load_structool.flag = 77;
            prop_string_load_structool.prec = 3;
            name_header = Main.msgGet("ATH_FS_STATIK_022", "Anfang");
            unit = "m";
            this.getUnitString(name_header, unit, ref unit_text, true);
            prop_string_point.flag = 77;
            cplDataGridView1_Trapezlasten.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_point);

            // Only the values prop_string_load_structool holds at its next InsertColumn reach a
            // column. The flag 73 set here, and the 73/1 pair set below, are overwritten before
            // the Kraft column, which is built with float, flag 79 and one decimal. Länge itself
            // comes from prop_string_point with flag 79.
            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            prop_string_load_structool.flag = 73;
            prop_string_load_structool.prec = 3;
            name_header = Main.msgGet("ATH_FS_STATIK_027", "Länge");
            unit = "m";
            this.getUnitString(name_header, unit, ref unit_text, true);
            prop_string_point.flag = 79;
            cplDataGridView1_Trapezlasten.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_point);

            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            prop_string_load_structool.flag = 73;
            prop_string_load_structool.prec = 1;
            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            prop_string_load_structool.flag = 79;
            prop_string_load_structool.prec = 1;
            name_header = Main.msgGet("ATH_FS_STATIK_026", "Kraft");
            unit = "N/m";
            this.getUnitString(name_header, unit, ref unit_text, true);
            cplDataGridView1_Trapezlasten.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_load_structool);

            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            prop_string_load_structool.flag = 73;
            prop_string_load_structool.prec = 1;
            name_header = Main.msgGet("ATH_FS_STATIK_028", "Trapezlänge");
            unit = "m";
            this.getUnitString(name_header, unit, ref unit_text, true);
            // Trapezlänge has an m unit and is built from prop_string_point with flag 77. It
            // therefore uses the millimetre base and three decimals of that template, not the one
            // decimal just set on prop_string_load_structool.
            prop_string_point.flag = 77;
            cplDataGridView1_Trapezlasten.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.Fill, 60, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_point);

            prop_string_load_structool.type = CplDataGridView.DataType.kString;
            prop_string_load_structool.flag = 8;
            cplDataGridView1_Trapezlasten.InsertColumn(Main.msgGet("ATH_FS_STATIK_156", "Lastart"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 60, 30 }, CplDataGridView.ColumnType.kCombobox, items, prop_string_load_structool);
            DataGridViewComboBoxColumn comboColumn_2 = (DataGridViewComboBoxColumn)cplDataGridView1_Trapezlasten.Columns[5];
            comboColumn_2.FlatStyle = FlatStyle.Flat;

            cplDataGridView1_Trapezlasten.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cplDataGridView1_Trapezlasten.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView1_Trapezlasten.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView1_Trapezlasten.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView1_Trapezlasten.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView1_Trapezlasten.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cplDataGridView1_Trapezlasten.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Trapezlasten.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Trapezlasten.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Trapezlasten.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Trapezlasten.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Trapezlasten.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            /// Definition Auflager
            prop_string_load_structool.type = CplDataGridView.DataType.kString;
            prop_string_load_structool.flag = 8;

            // Auflagertab
            cplDataGridView1_Support.Clear();
            cplDataGridView1_Support.AllowUserToResizeColumns = true;
            // cplDataGridView1_Support has three columns: Name, Abstand (a length from
            // prop_string_point) and a Type combobox. The combobox choices, eingespannt and
            // gelenkig, come from the auflager array, which is why Columns[2] is cast to a
            // combobox column below.
            cplDataGridView1_Support.InsertColumn(Main.msgGet("ATH_FS_STATIK_023", "Name"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 90, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_load_structool);
            prop_string_load_structool.type = CplDataGridView.DataType.kFloat;
            // From here on prop_string_load_structool also carries the dialog number format.
            // Nothing resets it, so every later column built from this template in this method
            // inherits that format.
            prop_string_load_structool.format = (lFormat)getFormat();
            prop_string_load_structool.flag = 109;
            prop_string_load_structool.prec = 3;
            name_header = Main.msgGet("ATH_FS_STATIK_024", "Abstand");
            unit = "m";
            this.getUnitString(name_header, unit, ref unit_text, true);
            prop_string_point.flag = 77;
            cplDataGridView1_Support.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.Fill, 90, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_point);


            string eingespannt = Main.msgGet("ATH_FS_STATIK_030", "eingespannt");
            string gelenkig = Main.msgGet("ATH_FS_STATIK_031", "gelenkig");
            object[] auflager = { eingespannt, gelenkig };

            prop_string_load_structool.type = CplDataGridView.DataType.kString;
            prop_string_load_structool.flag = 8;
            cplDataGridView1_Support.InsertColumn(Main.msgGet("ATH_FS_STATIK_025", "Type"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 60, 30 }, CplDataGridView.ColumnType.kCombobox, auflager, prop_string_load_structool);

            DataGridViewComboBoxColumn comboColumn_4 = (DataGridViewComboBoxColumn)cplDataGridView1_Support.Columns[2];
            comboColumn_4.FlatStyle = FlatStyle.Flat;

            cplDataGridView1_Support.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cplDataGridView1_Support.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView1_Support.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            cplDataGridView1_Support.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Support.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView1_Support.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;



            #endregion

            #region Reiter_Ergebnis_Auslastung_Stat
            // Ergebnistab Biegung
            cplDataGridView_Results.Clear();

            // Results grid: prop_string_result keeps values in millimetres and displays them in
            // millimetres when m_dlg_darstellung is 0 and in inches for any other value. The same
            // branch gives the Abschnitt column two decimals for 0 and one otherwise; for example,
            // m_dlg_darstellung 1 yields inches and prec 1.
            prop_string_load_structool.type = CplDataGridView.DataType.kString;
            prop_string_load_structool.flag = 8;
            CplColumnProp prop_string_result = new CplColumnProp();
            prop_string_result.type = CplDataGridView.DataType.kString;
            prop_string_result.flag = 8;
            prop_string_result.baseUnits = lUnit.LUF_UNIT_MM;


            prop_string_result.format = (lFormat)getFormat();
            if (m_dlg_darstellung == 0)
            {
                prop_string_result.dispUnits = lUnit.LUF_UNIT_MM;
                prop_string_load_structool.prec = 2;
            }
            else
            {
                prop_string_result.dispUnits = lUnit.LUF_UNIT_IN;
                prop_string_load_structool.prec = 1;
            }
            cplDataGridView_Results.InsertColumn(Main.msgGet("ATH_FS_STATIK_045", "Abschnitt"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_load_structool);

            // Vorhanden and Zulässig are float columns with two decimals that use the unit pair
            // chosen above. Auslastung [%] is a string column, and the last column holds images
            // under an empty header text.
            prop_string_result.type = CplDataGridView.DataType.kFloat;
            prop_string_result.prec = 2;
            name_header = Main.msgGet("ATH_FS_STATIK_158", "Vorhanden ");

            unit = "mm";
            this.getUnitString(name_header, unit, ref unit_text, true);
            cplDataGridView_Results.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_result);

            prop_string_result.type = CplDataGridView.DataType.kFloat;
            prop_string_result.prec = 2;
            name_header = Main.msgGet("ATH_FS_STATIK_159", "Zulässig ");
            unit = "mm";
            this.getUnitString(name_header, unit, ref unit_text, true);
            cplDataGridView_Results.InsertColumn(unit_text, new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_result);

            prop_string_load_structool.type = CplDataGridView.DataType.kString;
            prop_string_load_structool.flag = 8;
            prop_string_load_structool.prec = 2;
            cplDataGridView_Results.InsertColumn(Main.msgGet("ATH_FS_STATIK_163", "Auslastung [%]"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_string_load_structool);

            prop_string_load_structool.type = CplDataGridView.DataType.kImage;
            prop_string_load_structool.flag = 8;
            cplDataGridView_Results.InsertColumn(Main.msgGet("ATH_FS_STATIK_160", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 20, 20 }, CplDataGridView.ColumnType.kImage, null, prop_string_load_structool);

            cplDataGridView_Results.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cplDataGridView_Results.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView_Results.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView_Results.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView_Results.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;



            cplDataGridView_Results.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView_Results.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView_Results.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView_Results.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView_Results.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Selection colours are set equal to the normal cell colours, so selecting a cell in
            // the results grid leaves its look unchanged. The same is done for
            // cplDataGridView_Ix_Wx below.
            cplDataGridView_Results.DefaultCellStyle.SelectionBackColor = cplDataGridView_Results.DefaultCellStyle.BackColor;
            cplDataGridView_Results.DefaultCellStyle.SelectionForeColor = cplDataGridView_Results.DefaultCellStyle.ForeColor;

            #region Ergebnistabellen Biegung / Knickung


            // m_euler 0 selects the Biegung header set and any other value the Knickung set. The
            // same choice is made again in the m_create branch after the radio buttons are set.
            if (m_current_statik.m_euler == 0)
            {
                setResultHeaderBiegung();
            }
            else
            {
                setResultHeaderKnickung();
            }

            // cplDataGridView_Ix_Wx uses its own fresh template prop_ergebnis and gets five
            // columns: Profilwerte, Vorhanden, Erfoderlich, Auslastung and an image column. Their
            // indexes 0 to 4 are addressed below.
            CplColumnProp prop_ergebnis = new CplColumnProp();


            // Ergebnistab I(x) W(x)
            cplDataGridView_Ix_Wx.Clear();
            name_header = Main.msgGet("ATH_FS_STATIK_199", "Profilwerte");
            prop_ergebnis.type = CplDataGridView.DataType.kString;
            prop_ergebnis.flag = 8;
            prop_ergebnis.prec = 3;
            cplDataGridView_Ix_Wx.InsertColumn(name_header, new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_ergebnis);
            name_header = Main.msgGet("ATH_FS_STATIK_166", "Vorhanden");

            prop_ergebnis.type = CplDataGridView.DataType.kFloat;
            prop_ergebnis.prec = 3;
            unit = "cm⁴";
            this.getUnitString(name_header, unit, ref unit_text, true);
            cplDataGridView_Ix_Wx.InsertColumn(name_header, new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_ergebnis);

            prop_ergebnis.type = CplDataGridView.DataType.kFloat;
            prop_ergebnis.prec = 3;
            name_header = Main.msgGet("ATH_FS_STATIK_165", "Erfoderlich");
            unit = "cm⁴";
            this.getUnitString(name_header, unit, ref unit_text, true);
            cplDataGridView_Ix_Wx.InsertColumn(name_header, new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_ergebnis);

            prop_ergebnis.type = CplDataGridView.DataType.kString;
            prop_ergebnis.flag = 8;
            prop_string_load_structool.prec = 2;
            cplDataGridView_Ix_Wx.InsertColumn(Main.msgGet("ATH_FS_STATIK_167", "Auslastung"), new object[] { DataGridViewAutoSizeColumnMode.Fill, 40, 20 }, CplDataGridView.ColumnType.kTextbox, null, prop_ergebnis);

            prop_ergebnis.type = CplDataGridView.DataType.kImage;
            prop_ergebnis.flag = 8;
            cplDataGridView_Ix_Wx.InsertColumn(Main.msgGet("ATH_FS_STATIK_168", ""), new object[] { DataGridViewAutoSizeColumnMode.Fill, 20, 20 }, CplDataGridView.ColumnType.kImage, null, prop_ergebnis);

            cplDataGridView_Ix_Wx.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView_Ix_Wx.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView_Ix_Wx.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView_Ix_Wx.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cplDataGridView_Ix_Wx.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            cplDataGridView_Ix_Wx.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView_Ix_Wx.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView_Ix_Wx.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView_Ix_Wx.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cplDataGridView_Ix_Wx.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            cplDataGridView_Ix_Wx.DefaultCellStyle.SelectionBackColor = cplDataGridView_Ix_Wx.DefaultCellStyle.BackColor;
            cplDataGridView_Ix_Wx.DefaultCellStyle.SelectionForeColor = cplDataGridView_Ix_Wx.DefaultCellStyle.ForeColor;


            #endregion
            #endregion

            #region Einstellen

            dlg_init_stress();

            // The output list gets an unnamed 40-pixel first column and a Reihenfolge column sized
            // to the remaining width; for example, a 300-pixel listView_Output gives 260.
            // InitOutput runs before that second column is added to the list.
            listView_Output.Columns.Add("", 40, HorizontalAlignment.Left);
            var columnHeader = new ColumnHeader();
            columnHeader.Text = Main.msgGet("ATH_FS_STATIK_063", "Reihenfolge");
            columnHeader.Name = "Reihen";
            columnHeader.Width = listView_Output.Width - 40;
            InitOutput();

            // Hidden here and shown again near the end only if Main.cfgGet returns an entry for
            // filename and stikname.
            this.button_Vorgabe_entfernen.Hide();
            listView_Output.Columns.Add(columnHeader);

            // With m_create set, m_first is raised for the update calls below and createUser runs.
            // The radio buttons and result headers then follow m_euler, and SetDefaultOutputGen
            // fills the output list. Without m_create, output settings are loaded only when
            // m_output_is_set is false; otherwise this block does nothing.
            if (m_create)
            {
                m_first = true;
                createUser();

                if (m_current_statik.m_euler == 0)
                {
                    radioButton2_statik.Checked = false;
                    radioButton1_statik.Checked = true;
                    setResultHeaderBiegung();
                }
                else
                {
                    radioButton1_statik.Checked = false;
                    radioButton2_statik.Checked = true;
                    setResultHeaderKnickung();
                }
                SetDefaultOutputGen();
            }
            else if (!m_output_is_set)
            {
                // Looks up the stored configuration under the key pair filename and stikname. A
                // null result means nothing is stored, and SetDefaultOutput supplies the list
                // instead.
                DataItem cfg_daten = Main.cfgGet(new object[] { filename, stikname });

                if (cfg_daten != null)
                {
                    // Only the GEN sub-item of the stored configuration is read.
                    // getGenOutputDataVorgaben writes through ref parameters into m_ausgabeListe
                    // and m_anzahl when m_euler is 0, and into m_ausgabeListe_knickung and
                    // m_anzahl_knickung otherwise.
                    DataKey cfg_data_key = new DataKey(new object[] { "GEN" });
                    DataItem cfg_data = cfg_daten.get(cfg_data_key);

                    SolriNia.Models.Static.ATH_INT_Structool Structool = new SolriNia.Models.Static.ATH_INT_Structool();

                    if (m_current_statik.m_euler == 0)
                    {
                        Structool.getGenOutputDataVorgaben(cfg_data, ref m_ausgabeListe, ref m_anzahl);
                    }
                    else
                    {
                        Structool.getGenOutputDataVorgaben(cfg_data, ref m_ausgabeListe_knickung, ref m_anzahl_knickung);
                    }
                }
                else
                {
                    SetDefaultOutput();
                }
            }

            // updateStatik runs twice, before and after InitBiegung or InitKnickung, with m_fav
            // true for both calls. m_fav and m_first are cleared only after the second call, so
            // code reading them during these updates sees the values set above.
            updateStatik();

            m_fav = true;
            if (m_current_statik.m_euler == 0)
            {
                InitBiegung();
                // cplModalPopup3 and cplModalPopup6 are enabled only on the m_euler 0 path and
                // disabled on the other.
                this.cplModalPopup3.Enabled = true;
                this.cplModalPopup6.Enabled = true;
            }
            else
            {
                InitKnickung();
                this.cplModalPopup3.Enabled = false;
                this.cplModalPopup6.Enabled = false;
            }

            updateStatik();
            m_fav = false;
            m_first = false;

            // The list columns are first sized to their content and then to their header; the
            // header-size call runs last.
            this.listView_Output.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.listView_Output.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            // DoAll receives -1 once all controls, outputs and updates above are in place.
            // Afterwards SaveBtn is enabled and the four ok/error pictures are hidden.
            DoAll(-1);
            athFavoritCtrl1.SaveBtn.Enabled = true;

            pictureBox1_error.Hide();
            pictureBox1_ok.Hide();
            pictureBox2_error.Hide();
            pictureBox2_ok.Hide();


            // The configuration is queried again with the same key pair, and only a non-null
            // result makes button_Vorgabe_entfernen visible.
            DataItem cfg_daten_1 = Main.cfgGet(new object[] { filename, stikname });

            if (cfg_daten_1 != null)
            {
                button_Vorgabe_entfernen.Show();
            }
            #endregion

            // Set last, so the next call of dlg_rest_init takes the m_create branch even when this
            // call went through the stored-configuration branch.
            m_create = true;
        }
    }
}
