/*
 * Builds the panel edit form and declares the fields for its controls. The constructor runs
 * InitializeComponent before it sets m_isInitialized, so the flag is only true once the control
 * fields are assigned. m_defaults0_is_running is the one non-control field here; it is state
 * shared with the form's other members, which check it while defaults0 runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	// Konstruktor und Felder der Steuerelemente, die PanelEditDlg.Designer.cs anlegt.
	public partial class PanelEditDlg : CplForm
	{
		public PanelEditDlg() : base()
		{
			// InitializeComponent has to come first: the reference fields below are null until it
			// assigns them, and code that relies on m_isInitialized must see a fully built form.
			this.InitializeComponent();
			m_isInitialized = true;
		}

		// Laeuft defaults0, werden die Ereignisse der Steuerelemente in action0 uebergangen.
		bool m_defaults0_is_running = false;

		#region Designer
		private System.ComponentModel.IContainer components;
		private CplDisplayImage img_dp;
		/// <summary>
		/// Three TabPage fields are declared below: tab_part, tab_extend and tab_admin.
		/// </summary>
		private System.Windows.Forms.TabControl TabCtrl;
		private System.Windows.Forms.TabPage tab_part;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox eval_chk;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lbl5;
		/// <summary>
		/// cplTextBox, as ObjShearDlg uses it, takes its input type through setEditFlags and its
		/// number through setVal and getVal. The same holds for the other cplTextBox fields here,
		/// such as chamfer_tb, edge_ang_tb, v_tb, e_tb, l_tb and htxt_tb.
		/// </summary>
		private cplTextBox sw_ang_tb;
		private cplTextBox sw_d_tb;
		private cplTextBox sw_t_tb;
		private System.Windows.Forms.CheckBox is_sandwich_chk;
		private System.Windows.Forms.Label msg_lbl;
		private System.Windows.Forms.PictureBox error_pb;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label gds_lbl;
		/// <summary>
		/// sn_lst_dgv and sn_lst2_dgv are both CplDataGridView fields.
		/// </summary>
		private CplDataGridView sn_lst_dgv;
		/// <summary>
		/// Four ToolStripMenuItem fields follow the context menu: add, remove, edit and mat_tree.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem sn_add_context_item;
		private System.Windows.Forms.ToolStripMenuItem sn_rem_context_item;
		private System.Windows.Forms.ToolStripMenuItem edit_context_item;
		private System.Windows.Forms.ToolStripMenuItem mat_tree_context_item;
		private System.Windows.Forms.Label gd_lbl;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.TabPage tab_extend;
		private CplDataGridView sn_lst2_dgv;
		private System.Windows.Forms.GroupBox gb6;
		private System.Windows.Forms.CheckBox is_easy_chk;
		private System.Windows.Forms.CheckBox easy_side_chk;
		private System.Windows.Forms.Button easy_obj_btn;
		private System.Windows.Forms.GroupBox gb5;
		private System.Windows.Forms.CheckBox is_resin_chk;
		/// <summary>
		/// Six CplComboBox fields (resin, seal, fill, coat_r, coat_w and edge) are each declared
		/// next to a CheckBox named is_…_chk and a Button named …_edit_btn. A change to one of
		/// these sets usually touches all three fields.
		/// </summary>
		private CplComboBox resin_cb;
		private System.Windows.Forms.Button resin_edit_btn;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox is_seal_chk;
		private CplComboBox seal_cb;
		private System.Windows.Forms.Button seal_edit_btn;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button insulation_btn;
		private System.Windows.Forms.CheckBox is_ins_chk;
		private System.Windows.Forms.CheckBox is_fill_chk;
		private CplComboBox fill_cb;
		private System.Windows.Forms.Button fill_edit_btn;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.CheckBox is_coat_r_chk;
		private CplComboBox coat_r_cb;
		private System.Windows.Forms.Button coat_r_edit_btn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox is_coat_w_chk;
		private CplComboBox coat_w_cb;
		private System.Windows.Forms.Button coat_w_edit_btn;
		private System.Windows.Forms.GroupBox groupBox7;
		/// <summary>
		/// Two chamfer check boxes, each with its own label, share the single chamfer_tb value box.
		/// </summary>
		private System.Windows.Forms.Label is_chamfer_lbl;
		private System.Windows.Forms.Label is_chamfer_lbl2;
		private System.Windows.Forms.CheckBox is_chamfer2_chk;
		private System.Windows.Forms.CheckBox is_chamfer1_chk;
		private System.Windows.Forms.Label is_chamfer_lbl1;
		private cplTextBox chamfer_tb;
		private System.Windows.Forms.CheckBox is_edge_chk;
		private cplTextBox edge_ang_tb;
		private CplComboBox edge_cb;
		private System.Windows.Forms.Button edge_edit_btn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabPage tab_admin;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Button btn_order;
		private System.Windows.Forms.Label lbl_order;
		private System.Windows.Forms.Label folder_lbl;
		private CplNameLabel name_lbl;
		private CplTxtgenButton txtgen_btn;
		private System.Windows.Forms.Label bez_lbl;
		private CplProdSysLabel prodsys_lbl;
		private CplCountryComboBox country_cb;
		private System.Windows.Forms.Label lbl100;
		private CplLabelEditButton label_edit_btn;
		private CplLabelTextBox label_tb;
		private System.Windows.Forms.Button reset_btn;
		private System.Windows.Forms.Button object_btn;
		private System.Windows.Forms.Button save_btn;
		private System.Windows.Forms.Button restore_btn;
		private System.Windows.Forms.GroupBox gb1;
		private System.Windows.Forms.Label r_txt_lbl;
		private System.Windows.Forms.Label w_txt_lbl;
		private System.Windows.Forms.GroupBox gb2;
		/// <summary>
		/// Three radio buttons (r, v and l) sit near the get buttons l_get_btn, v_get_btn and
		/// e_get_btn and the value boxes v_tb, e_tb and l_tb.
		/// </summary>
		private System.Windows.Forms.RadioButton cns_r_radio;
		private System.Windows.Forms.RadioButton cns_v_radio;
		private System.Windows.Forms.RadioButton cns_l_radio;
		private System.Windows.Forms.Button l_get_btn;
		private cplTextBox v_tb;
		private cplTextBox e_tb;
		private cplTextBox l_tb;
		private System.Windows.Forms.GroupBox gb3;
		private System.Windows.Forms.Button cs_prop_btn;
		private System.Windows.Forms.CheckBox expl_chk;
		private System.Windows.Forms.CheckBox mirror_chk;
		private System.Windows.Forms.Button v_get_btn;
		private System.Windows.Forms.Button e_get_btn;
		private System.Windows.Forms.GroupBox gb4;
		private System.Windows.Forms.Button dim_mode_btn;
		/// <summary>
		/// The htxt group pairs a text box with its own reset button, htxt_reset_btn.
		/// </summary>
		private System.Windows.Forms.Label htxt_lbl;
		private cplTextBox htxt_tb;
		private System.Windows.Forms.Button htxt_reset_btn;
		private System.Windows.Forms.CheckBox is_dim_chk;
		private System.Windows.Forms.CheckBox is_txt_chk;
		private System.Windows.Forms.Button cs_ins_btn;
		/// <summary>
		/// The last two fields are project-specific controls whose behaviour is set by their own
		/// types.
		/// </summary>
		private AthFavoritCtrl athFavoritCtrl1;
		private CplScrollLabel obj_label;
		#endregion
	}
}
