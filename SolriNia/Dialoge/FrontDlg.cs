/*
 * Declares a Windows Forms dialog derived from CplForm that keeps its whole user interface as
 * private fields: one TabControl with six TabPage fields, data grids, context menus and their menu
 * items, modal popups, flow layouts, group boxes, check boxes, radio buttons, combo boxes, text
 * boxes, buttons, labels and picture boxes. Beside the controls it holds a few fields of plain
 * state: four bool flags, a DataItem, a row index, a clicked point and a trigger string. Those
 * state fields get their starting values from their declarations before the constructor body runs.
 * The constructor then calls InitializeComponent and only after it returns sets the inherited
 * m_isInitialized flag.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;
using DataItem = DalreLor.DataItem;

namespace SolriNia.Dialoge
{
    public partial class FrontDlg : CplForm
    {
        #region フィールド部

        /// <summary>
        /// These four bool flags have no initializer, so each starts false when a dialog is
        /// created, and the constructor does not change them; any code that reads one before
        /// assigning it sees false.
        /// </summary>
        private bool m_dist_defaults_is_running;
        private bool m_dist_lst_is_running;
        private bool m_chkState;
        private bool rowChanged;
        /// <summary>
        /// Has no initializer and the constructor does not assign it, so it is null on a new
        /// dialog; code that reads it must allow for null until something stores a DataItem here.
        /// </summary>
        private DataItem m_infill_gen;
        /// <summary>
        /// Typed as the IContainer interface from System.ComponentModel; with no initializer it
        /// stays null until something assigns it, so code that disposes it must check for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The TabControl and the six TabPage fields after it are bare references with no
        /// initializer, so each is null until assigned; touching any of them earlier throws a
        /// NullReferenceException.
        /// </summary>
        private TabControl TabCtrl;
        private TabPage tab_main;
        private TabPage tab_mullion;
        private TabPage tab_transom;
        private TabPage tab_field;
        private TabPage tab_setting;
        private TabPage tab_admin;
        private CheckBox chk_is_splice;
        private Button btn_splice;
        private Button btn_reset;
        private GroupBox gb_prop;
        private CplLabelTextBox tb_label;
        private CplLabelEditButton btn_label_edit;
        private CplCountryComboBox cb_country;
        private Label lbl_label;
        private Button btn_preset;
        private Label lbl100;
        private Button btn_object;
        private Button btn_save;
        private Button btn_restore;
        private CplProdSysLabel lbl_prodsys;
        /// <summary>
        /// The CplModalPopup fields carry the numbers 1 through 12 but are declared in another
        /// order; since none has an initializer, their declaration order changes nothing at run
        /// time.
        /// </summary>
        private CplModalPopup athModalPopup1;
        private CplModalPopup athModalPopup2;
        private Label lbl_hor_nbr;
        private GroupBox gb_head;
        private Label lbl_head_mitre;
        private CheckBox chk_head_mitre_right;
        private CheckBox chk_head_mitre_left;
        private CheckBox chk_head_continuous;
        private CheckBox chk_head_transom;
        private cplTextBox tb_ver_nbr;
        private Label lbl_ver_nbr;
        private cplTextBox tb_hor_nbr;
        private CheckBox chk_is_arch;
        private CheckBox chk_is_ortho;
        private cplTextBox tb_rough_arch;
        private Button btn_arch_pick;
        private CheckBox chk_is_right;
        private CheckBox chk_is_left;
        private cplTextBox tb_rough_right;
        private Button btn_right_pick;
        private cplTextBox tb_rough_left;
        private Button btn_left_pick;
        private cplTextBox tb_rough_height;
        private Button btn_height_pick;
        private cplTextBox tb_rough_width;
        private Button btn_width_pick;
        private CplFlowLayoutForPopup athFlowLayoutForPopup1;
        /// <summary>
        /// The eight CplModalPopup_Check fields are likewise numbered 1 through 8 out of order,
        /// which has no effect because none of them is initialized here.
        /// </summary>
        private CplModalPopup_Check athModalPopup_Check1;
        private CheckBox chk_gap_equal;
        private cplTextBox tb_gap_right;
        private Button btn_right_pick2;
        private cplTextBox tb_gap_left;
        private Button btn_left_pick2;
        private cplTextBox tb_gap_sill;
        private Button btn_sill_pick;
        private cplTextBox tb_gap_head;
        private Button btn_head_pick;
        private CplModalPopup_Check athModalPopup_Check8;
        private GroupBox gb_prop2;
        private Label lbl_over;
        private Label lbl_depth3;
        private Label lbl_deduction;
        private Label lbl_width3;
        /// <summary>
        /// Four text boxes with their four labels, named over, depth, deduction and width, hold
        /// separate references; typing cplTextBox here fixes which members code can call on them.
        /// </summary>
        private cplTextBox tb_over;
        private cplTextBox tb_depth;
        private cplTextBox tb_deduction;
        private cplTextBox tb_width;
        private CplModalPopup_Check athModalPopup_Check2;
        private CplFlowLayoutForPopup athFlowLayoutForPopup2;
        private CplModalPopup athModalPopup3;
        private CplModalPopup_Check athModalPopup_Check4;
        private CplModalPopup_Check athModalPopup_Check3;
        private Label lbl_suff;
        private CheckBox chk_dim_axro;
        private CheckBox chk_dim_frame;
        private CheckBox chk_dim_ro;
        private CheckBox chk_dim_dlo;
        private CheckBox chk_dim_width;
        private CheckBox chk_dim_axis;
        private cplTextBox tb_suff_axro;
        private cplTextBox tb_suff_frame;
        private cplTextBox tb_suff_ro;
        private cplTextBox tb_suff_dlo;
        private Button btn_ldr_splice_edit;
        private CheckBox chk_ldr_splice;
        private CheckBox chk_ldr_panel;
        private CplModalPopup_Check athModalPopup_Check6;
        private CplFlowLayoutForPopup athFlowLayoutForPopup3;
        private CplModalPopup_Check athModalPopup_Check5;
        private Label lbl_field_msg_field;
        private PictureBox pb_field;
        private Label lbl_transom;
        private CheckBox chk_is_transom_cont;
        private Button btn_rem_field;
        private Label lbl_head;
        private Label lbl_sill;
        private CheckBox chk_is_sill;
        private CheckBox chk_is_head;
        private Label lbl_hor;
        private GroupBox gb_frame;
        private Button btn_frame_edit;
        private CheckBox chk_is_frame;
        private cplTextBox tb_ver_field;
        private Label lbl_ver;
        private cplTextBox tb_hor_field;
        private Label lbl_field_msg_headwall;
        private PictureBox pb_headwall;
        private Button btn_rem_headwall;
        private Label lbl_hor2;
        private cplTextBox tb_ver_headwall;
        private Label lbl_ver2;
        private cplTextBox tb_hor_headwall;
        private GroupBox gb_div;
        private cplTextBox tb_head_inset;
        private Button btn_head_inset_pick;
        private GroupBox gb_sill;
        private cplTextBox tb_sill_inset;
        private Button btn_sill_inset_pick;
        private Label lbl_sill_mitre;
        private CheckBox chk_sill_mitre_right;
        private CheckBox chk_sill_mitre_left;
        private CheckBox chk_sill_continuous;
        private CheckBox chk_sill_transom;
        private GroupBox gb_splice_splice;
        private CplModalPopup athModalPopup6;
        private GroupBox gb_transom4;
        private RadioButton radio_is_transom_dist;
        private RadioButton radio_is_transom_dlo;
        private GroupBox gb_mullion3;
        private RadioButton radio_is_mullion_dist;
        private RadioButton radio_is_mullion_dlo;
        private GroupBox gb_draw;
        private CplLayerButton btn_layer;
        private CheckBox chk_is_rough;
        private CheckBox chk_is_field;
        private CheckBox chk_is_profil;
        private CheckBox chk_is_axis;
        private GroupBox gb_mullion4;
        private cplTextBox tb_mullion_splice2;
        private Label lbl_mullion2;
        private CheckBox chk_mullion_equal2;
        private ComboBox cb_mullion_type2;
        private GroupBox gb_transom5;
        private cplTextBox tb_transom_splice2;
        private Label lbl_transom2;
        private CheckBox chk_transom_equal2;
        private ComboBox cb_transom_type2;
        private CplModalPopup_Check athModalPopup_Check7;
        private Label lbl_field_msg_knewall;
        private PictureBox pb_knewall;
        private Button btn_rem_knewall;
        private Label lbl_hor3;
        private cplTextBox tb_ver_knewall;
        private Label lbl_ver3;
        private cplTextBox tb_hor_knewall;
        private Label lbl_obj_label;
        private GroupBox gb_splice_sill;
        private CplDataGridView dgv_sill_lst;
        private GroupBox gb_splice_head;
        private CplDataGridView dgv_head_lst;
        private CplFlowLayoutForPopup athFlowLayoutForPopup4;
        private CplModalPopup athModalPopup4;
        private GroupBox gb_mullion2;
        private Label lbl_stock;
        private Label lbl_gap;
        private Label lbl_depth;
        private Label lbl_width;
        /// <summary>
        /// The stock, gap, depth and width text boxes with matching labels form a set that repeats
        /// four times in this class: here for the mullion, then for the transom and for the sets
        /// suffixed 4 and 5.
        /// </summary>
        private cplTextBox tb_mullion_stock;
        private cplTextBox tb_mullion_gap;
        private cplTextBox tb_mullion_depth;
        private cplTextBox tb_mullion_width;
        private GroupBox gb_mullion;
        private CheckBox chk_mullion_equal;
        private ComboBox cb_mullion_type;
        private CplModalPopup athModalPopup8;
        private CplModalPopup athModalPopup7;
        private CplModalPopup athModalPopup5;
        /// <summary>
        /// This class declares ten CplDataGridView fields in all: the sill, head and splice lists,
        /// three dist_lst grids suffixed axis, dlo and dist, their three counterparts suffixed 2,
        /// and dgv_types.
        /// </summary>
        private CplDataGridView dgv_splice_lst;
        private CplDataGridView dgv_dist_lst_axis;
        /// <summary>
        /// Each ToolStripMenuItem is its own field, separate from the ContextMenuStrip declared
        /// above it; declaring them together does not put an item into a menu, so an item shows
        /// only after it is added to that menu's items.
        /// </summary>
        private ContextMenuStrip context_axis;
        private ToolStripMenuItem context_axis_is_lock;
        private ToolStripMenuItem context_axis_dist_pick;
        private ToolStripMenuItem context_axis_axis_rem;
        private ToolStripMenuItem context_axis_unlock_all;
        private ContextMenuStrip context_dlo;
        private ToolStripMenuItem context_dlo_dist_pick;
        private ToolStripMenuItem context_dlo_axis_add;
        private ToolStripMenuItem context_dlo_equal_all;
        private ContextMenuStrip context_dist;
        private ToolStripMenuItem context_dist_dist_pick;
        private ToolStripMenuItem context_dist_axis_add;
        private ToolStripMenuItem context_dist_equal_all;
        private CplDataGridView dgv_dist_lst_dlo;
        private CplDataGridView dgv_dist_lst_dist;
        private ContextMenuStrip context_splice;
        private ToolStripMenuItem context_splice_rem;
        private ContextMenuStrip context_head;
        private ToolStripMenuItem context_head_rem;
        private ContextMenuStrip context_sill;
        private ToolStripMenuItem context_sill_rem;
        /// <summary>
        /// displayImage1 and dp_infill_img further down share the CplDisplayImage type, so the same
        /// members are available on both.
        /// </summary>
        private CplDisplayImage displayImage1;
        private CplFlowLayoutForPopup athFlowLayoutForPopup5;
        private CplModalPopup athModalPopup9;
        private GroupBox gb_transom2;
        private Label lbl_stock2;
        private Label lbl_gap2;
        private Label lbl_depth2;
        private Label lbl_width2;
        private cplTextBox tb_transom_stock;
        private cplTextBox tb_transom_gap;
        private cplTextBox tb_transom_depth;
        private cplTextBox tb_transom_width;
        private GroupBox gb_transom;
        private CheckBox chk_transom_equal;
        private ComboBox cb_transom_type;
        private CplModalPopup athModalPopup10;
        private CplDataGridView dgv_dist_lst_dist2;
        private CplModalPopup athModalPopup11;
        private CplDataGridView dgv_dist_lst_dlo2;
        private CplModalPopup athModalPopup12;
        private CplDataGridView dgv_dist_lst_axis2;
        private ContextMenuStrip context_dist2;
        private ToolStripMenuItem context_dist2_dist_pick;
        private ToolStripMenuItem context_dist2_axis_add;
        private ToolStripMenuItem context_dist2_equal_all;
        private ContextMenuStrip context_dlo2;
        private ToolStripMenuItem context_dlo2_dist_pick;
        private ToolStripMenuItem context_dlo2_axis_add;
        private ToolStripMenuItem context_dlo2_equal_all;
        private ContextMenuStrip context_axis2;
        private ToolStripMenuItem context_axis2_is_lock;
        private ToolStripMenuItem context_axis2_dist_pick;
        private ToolStripMenuItem context_axis2_axis_rem;
        private ToolStripMenuItem context_axis2_unlock_all;
        /// <summary>
        /// These lock and unlock items are named after context_dlo, context_dist, context_dlo2 and
        /// context_dist2 but are declared apart from the other items of those menus, so when
        /// changing one of those menus look for its items in both places.
        /// </summary>
        private ToolStripMenuItem context_dlo_is_lock;
        private ToolStripMenuItem context_dlo_unlock_all;
        private ToolStripMenuItem context_dist_is_lock;
        private ToolStripMenuItem context_dist_unlock_all;
        private ToolStripMenuItem context_dlo2_is_lock;
        private ToolStripMenuItem context_dlo2_unlock_all;
        private ToolStripMenuItem context_dist2_is_lock;
        private ToolStripMenuItem context_dist2_unlock_all;
        private GroupBox gb1;
        private CheckBox chk_is_differ;
        private Label lbl_stock4;
        private Label lbl_gap4;
        private Label lbl_depth4;
        private Label lbl_width4;
        private cplTextBox tb_stock4;
        private cplTextBox tb_gap4;
        private cplTextBox tb_depth4;
        private cplTextBox tb_width4;
        private GroupBox gb2;
        private CheckBox chk_is_differ2;
        private Label lbl_stock5;
        private Label lbl_gap5;
        private Label lbl_depth5;
        private Label lbl_width5;
        private cplTextBox tb_stock5;
        private cplTextBox tb_gap5;
        private cplTextBox tb_depth5;
        private cplTextBox tb_width5;
        private Label lbl_frame_label;
        private Label lbl_error;
        private CheckBox chk_main_equal;
        /// <summary>
        /// pb1 through pb6 are declared in the order 2, 1, 4, 3, 6, 5; as with the popups, that
        /// order has no effect.
        /// </summary>
        private PictureBox pb2;
        private PictureBox pb1;
        private PictureBox pb4;
        private PictureBox pb3;
        private PictureBox pb6;
        private PictureBox pb5;
        private CheckBox chk_is_ssglazing;
        private CheckBox chk_is_profil_hide;
        private CheckBox chk_is_ssg1;
        private CheckBox chk_is_ssg2;
        private CheckBox chk_is_ssg3;
        private CheckBox chk_is_ssg4;
        private GroupBox gb_infill;
        private CheckBox chk_is_infill;
        private Button btn_multiple;
        private Button btn_rem_group;
        private GroupBox gb_ssg;
        private Label lbl_cover;
        private cplTextBox tb_cover;
        private Label lbl_dx;
        private cplTextBox tb_dx;
        private Label lbl_mullion;
        private CheckBox chk_is_extend;
        private ComboBox cb_style_axro;
        private ComboBox cb_style_frame;
        private CheckBox chk_is_style_axro;
        private CheckBox chk_is_style_frame;
        private ComboBox cb_style_ro;
        private ComboBox cb_style_dlo;
        private CheckBox chk_is_style_ro;
        private CheckBox chk_is_style_dlo;
        private ComboBox cb_style_width;
        private ComboBox cb_style_axis;
        private CheckBox chk_is_style_width;
        private CheckBox chk_is_style_axis;
        private Label lbl_style;
        private PictureBox pb_annosymbol;
        private Label lbl_heff;
        private Label lbl_dimtxt;
        private Label lbl_tag;
        private cplTextBox tb_tag;
        private ComboBox cb_infill_txt;
        private CplDataGridView dgv_types;
        private Button btn_preset_rem;
        private cplTextBox tb_suff_width;
        private cplTextBox tb_suff_axis;
        private Button btn_dim_prop;
        private PictureBox pb_splice;
        private Label lbl_splice_heff;
        private GroupBox gb_range;
        private RadioButton radio_elev;
        private RadioButton radio_infill;
        private CheckBox chk_is_extend_full;
        /// <summary>
        /// txtgen_btn and btn_ldr_panel_edit are both CplTxtgenButton, while the other edit buttons
        /// such as btn_ldr_splice_edit and btn_frame_edit are plain Button fields.
        /// </summary>
        private CplTxtgenButton txtgen_btn;
        private Label lbl_infill_label;
        private CplDisplayImage dp_infill_img;
        private Panel panel1;
        private Label build_txt;
        private Label lbl_folder;
        private CplNameLabel lbl_name;
        private Button frontPlusBtn;
        private CheckBox chk_is_symbol;
        private CplTxtgenButton btn_ldr_panel_edit;
        private Label orderLbl;
        private Button orderBtn;

        /// <summary>
        /// Starts at -1, below every zero-based row index, so until it is changed it matches no row
        /// of any grid; code that indexes rows with it must first test for the negative value, or
        /// an index of -1 throws.
        /// </summary>
        private int m_curRow = -1;
        /// <summary>
        /// Point is a struct, so this field can never be null; new Point() gives X and Y of 0, the
        /// same value as Point.Empty.
        /// </summary>
        private Point clickedPoint = new Point();

        /// <summary>
        /// Set to an empty string rather than left null, so string members such as Length or Equals
        /// can be called on it before anything assigns it.
        /// </summary>
        private string m_trigger = "";

        #endregion

        /// <summary>
        /// Builds the dialog in two steps whose order matters, and takes no arguments.
        /// </summary>
        public FrontDlg()
        {
            // Runs first in the body, so the flag set on the next line keeps its earlier value for
            // as long as this call is running.
            this.InitializeComponent();

            // m_isInitialized is not declared in this class, so it comes from CplForm or one of
            // its bases; setting it last means it turns true only after InitializeComponent has
            // returned, and if that call throws, the constructor stops and the flag is never set.
            this.m_isInitialized = true;
        }
    }
}
