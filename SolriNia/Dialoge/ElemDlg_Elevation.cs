/*
 * Runs a WinForms dialog for editing an element held in the inherited `_elemData`. `DlgInit` does
 * the setup in this order: it sets the title and help topic, fills the resource and tooltip maps,
 * configures the numeric edit boxes from one shared `cplEditProp`, loads seven attribute sections
 * into static `DataItem` fields, and selects a tab based on the element's MODE attribute. The
 * static section fields are shared by every instance of the dialog. `readDataItems` fills them,
 * and `writeDataItems` later stores them back into the element. When the form closes,
 * `OnFormClosed` triggers that write-back.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriNia.Controls;
using DalreLor;

using Ename = DalreLor.Ename;

#endregion

namespace SolriNia.Dialoge
{
  ///<summary>
  /// Dialogklasse für Elementeditor
  ///</summary>
  public partial class ElemDlg_Elevation : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Section holders shared by all instances of this dialog, one per element attribute key
        /// (FIELD, FIELD0, FRAME, AXIS, TREE, PROFILE, DIMENSION). After `readDataItems` has run,
        /// none of them is null.
        /// </summary>
        private static DataItem _fieldData;
        private static DataItem _field0Data;
        private static DataItem _frameData;
        private static DataItem _axisData;
        private static DataItem _treeData;
        private static DataItem _profileData;
        private static DataItem _dimensionData;
        private bool m_action_is_running;
        private System.ComponentModel.IContainer components;
        private SolriNia.Controls.CplDisplayImage dp_img;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.RadioButton radio_room;
        private System.Windows.Forms.RadioButton radio_weather;
        private System.Windows.Forms.Label lbl_msg;
        private System.Windows.Forms.Button btn_elem_plus;
        private System.Windows.Forms.TabPage tab_admin;
        private System.Windows.Forms.Button btn_preset_rem;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.GroupBox gb_prop;
        private System.Windows.Forms.Label lbl_folder;
        private SolriNia.Controls.CplNameLabel lbl_name;
        private SolriNia.Controls.CplProdSysLabel lbl_prodsys;
        private SolriNia.Controls.CplLabelTextBox tb_label;
        private SolriNia.Controls.CplLabelEditButton btn_label_edit;
        private SolriNia.Controls.CplCountryComboBox cb_country;
        private System.Windows.Forms.Label lbl100;
        private System.Windows.Forms.Label lbl_label;
        private System.Windows.Forms.Button btn_preset;
        private System.Windows.Forms.Button btn_object;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_restore;
        private System.Windows.Forms.TabPage tab_axis;
        private System.Windows.Forms.GroupBox gb9;
        private System.Windows.Forms.GroupBox gb11;
        private System.Windows.Forms.Label lbl_vt_2;
        private System.Windows.Forms.Label lbl_depth_2;
        private System.Windows.Forms.Label lbl_b0_2;
        private SolriNia.Controls.cplTextBox tb_vt_2;
        private SolriNia.Controls.cplTextBox tb_depth_2;
        private SolriNia.Controls.cplTextBox tb_b0;
        private System.Windows.Forms.CheckBox chk_all_equal;
        private System.Windows.Forms.GroupBox gb10;
        private System.Windows.Forms.RadioButton radio_is_dlo;
        private System.Windows.Forms.RadioButton radio_div_mod;
        private System.Windows.Forms.Label lbl_offset;
        private System.Windows.Forms.Label lbl_abs;
        private System.Windows.Forms.Label lbl_rel;
        private SolriNia.Controls.cplTextBox tb_offset;
        private SolriNia.Controls.cplTextBox tb_abs;
        private SolriNia.Controls.cplTextBox tb_rel;
        private System.Windows.Forms.CheckBox chk_colin_equal;
        private System.Windows.Forms.ListBox lb_ax_lst;
        private System.Windows.Forms.TabPage tab_setting;
        private SolriNia.Controls.CplFlowLayoutForPopup athFlowLayoutForPopup1;
        private SolriNia.Controls.CplModalPopup mp_draw;
        private System.Windows.Forms.CheckBox chk_is_symbol2;
        private SolriNia.Controls.CplLayerButton btn_layer;
        private SolriNia.Controls.CplModalPopup_Check mp_dim;
        private SolriNia.Controls.CplLabelEditButton btn_dim_outl_a;
        private System.Windows.Forms.CheckBox chk_dim_outl;
        private SolriNia.Controls.CplModalPopup_Check mp_label;
        private System.Windows.Forms.CheckBox chk_is_panel;
        private System.Windows.Forms.CheckBox chk_is_elem;
        private SolriNia.Controls.CplTxtgenButton btn_txtgen;
        private SolriNia.Controls.CplModalPopup mp_frame;
        private System.Windows.Forms.GroupBox gb13;
        private System.Windows.Forms.CheckBox chk_sill_fixing;
        private System.Windows.Forms.CheckBox chk_is_fixing;
        private System.Windows.Forms.Label lbl_frame_vt;
        private System.Windows.Forms.Label lbl_frame_width;
        private System.Windows.Forms.Label lbl_frame_thick;
        private SolriNia.Controls.cplTextBox tb_frame_vt;
        private SolriNia.Controls.cplTextBox tb_frame_width;
        private SolriNia.Controls.cplTextBox tb_frame_thick;
        private System.Windows.Forms.GroupBox gb12;
        private System.Windows.Forms.Label lbl_frame_sash;
        private SolriNia.Controls.cplTextBox tb_frame_sash;
        private System.Windows.Forms.Label lbl_frame_bar;
        private System.Windows.Forms.Label lbl_frame_fix;
        private System.Windows.Forms.Label lbl_frame_door;
        private System.Windows.Forms.Label lbl_frame_bottom;
        private SolriNia.Controls.cplTextBox tb_frame_bar;
        private SolriNia.Controls.cplTextBox tb_frame_fix;
        private SolriNia.Controls.cplTextBox tb_frame_door;
        private SolriNia.Controls.cplTextBox tb_frame_bottom;
        private SolriNia.Controls.CplModalPopup mp_sash;
        private System.Windows.Forms.Label lbl_sash_frame;
        private SolriNia.Controls.cplTextBox tb_sash_frame;
        private System.Windows.Forms.Label lbl_sash_bar;
        private System.Windows.Forms.Label lbl_sash_fix;
        private System.Windows.Forms.Label lbl_sash_door;
        private System.Windows.Forms.Label lbl_sash_bottom;
        private SolriNia.Controls.cplTextBox tb_sash_bar;
        private SolriNia.Controls.cplTextBox tb_sash_fix;
        private SolriNia.Controls.cplTextBox tb_sash_door;
        private SolriNia.Controls.cplTextBox tb_sash_bottom;
        private SolriNia.Controls.CplModalPopup mp_infill;
        private System.Windows.Forms.Label lbl_infill_thick;
        private SolriNia.Controls.cplTextBox tb_infill_thick;
        private System.Windows.Forms.Label lbl_infill_vt;
        private System.Windows.Forms.Label lbl_infill_inset;
        private SolriNia.Controls.cplTextBox tb_infill_vt;
        private SolriNia.Controls.cplTextBox tb_infill_inset;
        private System.Windows.Forms.TabPage tab_param;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_vt;
        private SolriNia.Controls.cplTextBox tb_vt;
        private System.Windows.Forms.GroupBox groupBox3;
        private SolriNia.Controls.cplTextBox tb_width;
        private System.Windows.Forms.RadioButton radio_7;
        private System.Windows.Forms.RadioButton radio_0;
        private System.Windows.Forms.RadioButton radio_1;
        private System.Windows.Forms.RadioButton radio_5;
        private System.Windows.Forms.RadioButton radio_2;
        private SolriNia.Controls.CplDisplayImage dp_img_okt1;
        private System.Windows.Forms.RadioButton radio_3;
        private System.Windows.Forms.RadioButton radio_4;
        private System.Windows.Forms.RadioButton radio_6;
        private System.Windows.Forms.Label lbl_depth;
        private SolriNia.Controls.cplTextBox tb_depth;
        private System.Windows.Forms.GroupBox gb8;
        private System.Windows.Forms.Button btn_take;
        private System.Windows.Forms.ListBox lb_cogenial;
        private System.Windows.Forms.TabPage tab_main;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.Button btn_fld_cut;
        private System.Windows.Forms.RadioButton radio_fld_var;
        private System.Windows.Forms.RadioButton radio_fld_v;
        private System.Windows.Forms.RadioButton radio_fld_h;
        private System.Windows.Forms.RadioButton radio_fld_g;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.ComboBox cb_variant;
        private System.Windows.Forms.Label lbl_variant;
        private System.Windows.Forms.ComboBox cb_field;
        private System.Windows.Forms.Label lbl_field;
        private System.Windows.Forms.CheckBox chk_is_symbol;
        private System.Windows.Forms.CheckBox chk_is_frame;
        private System.Windows.Forms.CheckBox chk_mark;
        private System.Windows.Forms.ListBox lb_obj_tab_elem;
        private SolriNia.Controls.CplTabControl TabCtrl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private SolriNia.Controls.CplElemListbox lb_obj_tab_param;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_width_equal;
        private System.Windows.Forms.Label lbl_width_unit;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btn_over_equal;
        private System.Windows.Forms.Label lbl_over_unit;
        private SolriNia.Controls.cplTextBox tb_over;
        private SolriNia.Controls.CplElemListbox lb_obj_tab_axis;
        private SolriNia.Controls.CplTxtgenButton btn_panel_ldr;
        private System.Windows.Forms.Label lbl_order;
        private System.Windows.Forms.Button btn_order;
        private Point m_clickedPoint = new Point();


        /// <summary>
        ///   Konstruktor.
        /// </summary>
        public
        ElemDlg_Elevation()
        {
            // `m_isInitialized` is set after `InitializeComponent`, so it only becomes true once
            // the designer-created controls exist.
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// Writes the attribute sections back into the element on the UI thread when the dialog
        /// closes.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // `readDataItems` assigns all seven sections together, so a non-null `_fieldData`
            // shows the read has happened and `writeDataItems` will not hit a null section.
            // Neither `DialogResult` nor the close reason is checked, so the write-back runs
            // however the dialog was closed. It also runs before `base.OnFormClosed` raises the
            // `FormClosed` event, so subscribers see the updated element.
            if (_fieldData != null) writeDataItems();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Prepares the dialog before it is shown. It sets the title and help topic, fills the
        /// resource and tooltip maps, configures the edit boxes, and reads the attribute sections.
        /// It then runs `defaults0` for all modes, followed by the defaults for the tab chosen by
        /// MODE. Finally it zooms the preview to its extents and disables `btn_elem_plus`. The
        /// sections are read before any defaults method runs.
        /// </summary>
        public override void
        DlgInit()
    {
      /*** dialog title ***/

      setFormText("ATH_CS_ELEM_034", "Element");

      /*** get help topic ***/

      DalreLor.Ename ename = new DalreLor.Ename();
      // `att_get` with a ref argument returns whether the ORIG attribute exists. For example, an
      // element carrying ORIG gets the help topic "~_ELEM_EDIT", and one without it gets "~_ELEM".
      if (_elemData.att_get("ORIG", ref ename))
        m_helpTopic = "~_ELEM_EDIT";
      else
        m_helpTopic = "~_ELEM";

      m_bez = "ELEM";

      /*** set resouce map ***/

      setRscMAP();

      /*** set tooltip map ***/

      setTooltipMAP();

      /*** set help map ***/

      setHelpMAP();

      /*** init dialogue control ***/

      SolriNia.Controls.cplEditProp prop = new SolriNia.Controls.cplEditProp();

      // A single prop instance is handed to every box and changed between calls. Each assignment
      // therefore stays in effect for all later calls until it is reassigned, and the order of
      // these statements matters. For example, `tb_depth` gets flag EAL with precision 2. `tb_vt`,
      // `tb_width` and `tb_over` keep precision 2 but get EALS.
      prop.format = (lFormat)getFormat();
      prop.type = SolriNia.Controls.cplTextBox.type.kFloat;
      prop.flag = lEdit.EAL;
      prop.prec = 2; 
      prop.baseUnits = lUnit.UAT;

      tb_depth.setEditFlags(prop);

      prop.flag = lEdit.EALS;
      tb_vt.setEditFlags(prop);
      tb_width.setEditFlags(prop);
      tb_over.setEditFlags(prop);

      // This is the first place `dispUnits` is set. `tb_rel` shows UAT, while the boxes before it
      // keep whatever `dispUnits` value the new prop started with.
      prop.dispUnits = lUnit.UAT;
      prop.flag = lEdit.EAL;
      tb_rel.setEditFlags(prop);

      // From here on, precision 1 and display unit UAU stay in force for every later box. That
      // covers `tb_abs`, `tb_offset`, the axis boxes, and all frame, sash and infill boxes,
      // because none of the later steps resets them.
      prop.dispUnits = lUnit.UAU;
      prop.flag = lEdit.EAL0;
      prop.prec = 1;
      tb_abs.setEditFlags(prop);

      prop.flag = lEdit.EAL2;
      tb_offset.setEditFlags(prop);

      prop.flag = lEdit.EALS;
      tb_b0.setEditFlags(prop);
      tb_depth_2.setEditFlags(prop);

      prop.flag = lEdit.EAL0;
      tb_vt_2.setEditFlags(prop);

      // Only the flag changes for the frame rebate boxes; type `kFloat`, precision 1 and UAT/UAU
      // units carry over. The repeated `lEdit.EALS` assignment before `tb_sash_frame` does not
      // change the state.
      prop.flag = lEdit.EALS;
      tb_frame_sash.setEditFlags(prop);
      tb_frame_bottom.setEditFlags(prop);
      tb_frame_door.setEditFlags(prop);     
      tb_frame_fix.setEditFlags(prop);
      tb_frame_bar.setEditFlags(prop);

      prop.flag = lEdit.EAL;
      tb_frame_thick.setEditFlags(prop);
      tb_frame_width.setEditFlags(prop);

      prop.flag = lEdit.EALS;
      tb_frame_vt.setEditFlags(prop);

      prop.flag = lEdit.EALS;
      tb_sash_frame.setEditFlags(prop);
      tb_sash_bottom.setEditFlags(prop);
      tb_sash_door.setEditFlags(prop);
      tb_sash_fix.setEditFlags(prop);
      tb_sash_bar.setEditFlags(prop);

      prop.flag = lEdit.EAL;
      tb_infill_thick.setEditFlags(prop);

      prop.flag = lEdit.EAL2;
      tb_infill_inset.setEditFlags(prop);

      prop.flag = lEdit.EALS;
      tb_infill_vt.setEditFlags(prop);

      // `tb_label` becomes a string box with flag 0. Format, precision and units still hold the
      // last float settings, because only type and flag are reassigned.
      prop.type = SolriNia.Controls.cplTextBox.type.kString;
      prop.flag = 0;
      tb_label.setEditFlags(prop);

      /* read */

      readDataItems();

      /* admin ? */

      string admin = "";
      // If MODE is missing, `admin` stays an empty string, and the branch below treats that the
      // same as "MAIN".
      _elemData.att_get("MODE", ref admin);

      /* defaults0 */

      defaults0();

      /*** deafults ***/

      if (admin == "MAIN" || admin == "")
      {
        // MAIN or no MODE opens the main tab. A MODE value other than MAIN, PARAM, AXIS or ADMIN
        // matches no branch, so no tab is selected and only `defaults0` has run.
        TabCtrl.SelectedTab = tab_main;
        main_defaults();
      }
      else if (admin == "PARAM")
      {
        TabCtrl.SelectedTab = tab_param;
        // For the parameter and axis tabs, the `*_defaults0` method runs before the matching
        // `*_defaults` method.
        param_defaults0();
        param_defaults();
      }
      else if (admin == "AXIS")
      {
        TabCtrl.SelectedTab = tab_axis;
        axis_defaults0();
        axis_defaults();
      }
      else if (admin == "ADMIN")
      {
        TabCtrl.SelectedTab = tab_admin;
        admin_defaults();
      }

      /* ue2 : zoom to limits */

      dp_img.zoomExtents();

      // This runs after all defaults, so `btn_elem_plus` starts disabled whichever tab was chosen.
      btn_elem_plus.Enabled = false;      
    }

    /// <summary>
    /// Loads each of the seven attribute sections from the static `_elemData` by key. A key that
    /// returns null gets a new empty `DataItem`, so after this call every section field is non-null
    /// and `writeDataItems` can use them directly.
    /// </summary>
    public static void
    readDataItems()
    {
      // Each `att_get` call here is followed by a null check. The pattern repeats identically for
      // FIELD0, FRAME, TREE, PROFILE, DIMENSION and AXIS.
      _fieldData = _elemData.att_get("FIELD");
      
      if (_fieldData == null)
        _fieldData = new DataItem();

      _field0Data = _elemData.att_get("FIELD0");

      if (_field0Data == null)
	     _field0Data = new DataItem();

      _frameData = _elemData.att_get("FRAME");

      if (_frameData == null)
	      _frameData = new DataItem();

      _treeData = _elemData.att_get("TREE");

      if (_treeData == null)
	      _treeData = new DataItem();

      _profileData = _elemData.att_get("PROFILE");

      if (_profileData == null)
	  _profileData = new DataItem();

      _dimensionData = _elemData.att_get("DIMENSION");

      if (_dimensionData == null)
	      _dimensionData = new DataItem();

      _axisData = _elemData.att_get("AXIS");

      if (_axisData == null)
	      _axisData = new DataItem();

    }

    /// <summary>
    /// Stores each section back into `_elemData` under the same key it was read from, but only when
    /// `isDir()` is true. Sections failing that test leave the element's attribute as it was rather
    /// than clearing it. The section fields must have been filled by `readDataItems` first;
    /// otherwise the first `isDir()` call throws `NullReferenceException` on a null field.
    /// </summary>
    public static void
    writeDataItems()
    {
      /* ELEM */

      /* FEIELD */

      if (_fieldData.isDir())
        _elemData.att_set("FIELD", _fieldData);

      /* FIELD0 */

      if (_field0Data.isDir())
        _elemData.att_set("FIELD0", _field0Data);

      /* FRAME */

      if (_frameData.isDir())
        _elemData.att_set("FRAME", _frameData);

      /* TREE */

      if (_treeData.isDir())
        _elemData.att_set("TREE", _treeData);

      /* PROFILE */

      if (_profileData.isDir())
        _elemData.att_set("PROFILE", _profileData);

      /* DIMENSION */

      if (_dimensionData.isDir())
        _elemData.att_set("DIMENSION", _dimensionData);

      /* AXIS */

      if (_axisData.isDir())
        _elemData.att_set("AXIS", _axisData);
    }

    /// <summary>
    /// Each entry pairs a control name with a resource key and the German fallback text. The final
    /// `upd("RSC", Controls)` call then applies these to the control tree.
    /// </summary>
    private void
    setRscMAP()
    {
      /* buttons */

      RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
      // The Ok and Cancel buttons come from the inherited form, so they are referenced through
      // `btn_OK` and `btn_Cancel` rather than fields declared here.
      RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

      /* tab_main */

      RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_DRAW_002", "Ansicht"));
      RSC_MAP.Add(new CtrlResourceItem(radio_weather.Name, "ATH_DCL_DRAW_003", "Wetterseite"));
      RSC_MAP.Add(new CtrlResourceItem(radio_room.Name, "ATH_DCL_DRAW_004", "Raumseite"));
      RSC_MAP.Add(new CtrlResourceItem(tab_main.Name, "ATH_ELEM_014", "Element"));
      // The tab page and its group box share the key ATH_ELEM_014, so both always show the same
      // caption. The same pattern applies to ATH_DCL_DRAW_022 and ATH_DCL_DRAW_116 below.
      RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_ELEM_014", "Element"));     
      RSC_MAP.Add(new CtrlResourceItem(chk_mark.Name, "ATH_DCL_DRAW_173", "Markieren"));
      RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "ATH_DCL_DRAW_013", "Feld"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_frame.Name, "ATH_DCL_DRAW_006", "Rahmen"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_symbol.Name, "ATH_DCL_DRAW_020", "Feldsymbol"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_field.Name, "ATH_DCL_DRAW_007", "Typ"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_variant.Name, "ATH_ELEM_047", "Teilung"));
      RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "ATH_DCL_DRAW_117", "Zuschnitt"));
      RSC_MAP.Add(new CtrlResourceItem(radio_fld_g.Name, "ATH_DCL_DRAW_010", "Gehrung"));
      RSC_MAP.Add(new CtrlResourceItem(radio_fld_h.Name, "ATH_DCL_DRAW_011", "Horizontal durchlaufend"));
      RSC_MAP.Add(new CtrlResourceItem(radio_fld_v.Name, "ATH_DCL_DRAW_012", "Vertikal durchlaufend"));
      RSC_MAP.Add(new CtrlResourceItem(radio_fld_var.Name, "ATH_DCL_ST3D_285", "Verschieden"));
      
      /* tab_param */

      RSC_MAP.Add(new CtrlResourceItem(tab_param.Name, "ATH_DCL_DRAW_022", "Parameter"));
      RSC_MAP.Add(new CtrlResourceItem(groupBox1.Name, "ATH_DCL_DRAW_022", "Parameter"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_depth.Name, "ATH_ELEM_022", "Tiefe"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_vt.Name, "ATH_DCL_DRAW_127", "Versatz"));
      RSC_MAP.Add(new CtrlResourceItem(groupBox3.Name, "ATH_OBJ_192", "Profile"));
      RSC_MAP.Add(new CtrlResourceItem(groupBox2.Name, "ATH_DCL_DRAW_023", "Rahmenbreite"));
      RSC_MAP.Add(new CtrlResourceItem(btn_width_equal.Name, "ATH_ELEM_020", "Alle gleich"));
      RSC_MAP.Add(new CtrlResourceItem(groupBox4.Name, "ATH_DCL_DRAW_029", "Überschlag"));
      RSC_MAP.Add(new CtrlResourceItem(btn_over_equal.Name, "ATH_ELEM_020", "Alle gleich"));
      RSC_MAP.Add(new CtrlResourceItem(btn_take.Name, "ATH_DCL_DRAW_120", "Übernehmen"));
      RSC_MAP.Add(new CtrlResourceItem(gb8.Name, "ATH_DCL_DRAW_179", "Gleichartig"));

      /* tab_axis */

      RSC_MAP.Add(new CtrlResourceItem(tab_axis.Name, "ATH_DCL_DRAW_116", "Achsen"));
      RSC_MAP.Add(new CtrlResourceItem(gb9.Name, "ATH_DCL_DRAW_116", "Achsen"));
      RSC_MAP.Add(new CtrlResourceItem(chk_colin_equal.Name, "ATH_ELEM_021", "Colinear gleich"));
      RSC_MAP.Add(new CtrlResourceItem(gb10.Name, "ATH_DCL_DRAW_122", "Position"));
      RSC_MAP.Add(new CtrlResourceItem(radio_div_mod.Name, "ATH_DCL_DRAW_124", "Durch Punkt"));
      RSC_MAP.Add(new CtrlResourceItem(radio_is_dlo.Name, "ATH_ELEM_023", "Gleiche Lichte"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_rel.Name, "ATH_DCL_DRAW_125", "Relativ"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_abs.Name, "ATH_DCL_DRAW_113", "Abstand"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_offset.Name, "ATH_DCL_BGR_028", "Verschiebung"));
      RSC_MAP.Add(new CtrlResourceItem(gb11.Name, "ATH_DCL_DRAW_022", "Parameter"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_b0_2.Name, "ATH_DCL_DRAW_126", "Breite"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_depth_2.Name, "ATH_ELEM_022", "Tiefe"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_vt_2.Name, "ATH_DCL_DRAW_127", "Versatz"));
      RSC_MAP.Add(new CtrlResourceItem(chk_all_equal.Name, "ATH_ELEM_020", "Alle gleich"));

      /* tab_setting */

      RSC_MAP.Add(new CtrlResourceItem(tab_setting.Name, "ATH_LOGI_126", "Einstellungen"));
      // This entry, and the ones for btn_label, btn_dim, btn_frame, btn_sash, gb_ig1, btn_infill
      // and gb_ig2, give the control name as a literal string instead of `.Name`. Renaming those
      // controls therefore does not update these entries, and they silently stop matching.
      RSC_MAP.Add(new CtrlResourceItem("btn_draw", "ATH_CS_ELEM_027", "Darstellung"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_symbol2.Name, "ATH_CS_ELEM_030", "Symbol"));
      RSC_MAP.Add(new CtrlResourceItem("btn_label", "ATH_CS_ELEM_028", "Beschriftung"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_elem.Name, "ATH_CS_ELEM_031", "Element"));
      RSC_MAP.Add(new CtrlResourceItem(chk_is_panel.Name, "ATH_CS_ELEM_032", "Füllung"));
      RSC_MAP.Add(new CtrlResourceItem("btn_dim", "ATH_CS_ELEM_029", "Bemaßung"));
      RSC_MAP.Add(new CtrlResourceItem(chk_dim_outl.Name, "ATH_CS_ELEM_033", "Außenkontur"));
      
      /* mp_frame */

      RSC_MAP.Add(new CtrlResourceItem("btn_frame", "ATH_CS_ELEM_003", "Rahmen"));
      RSC_MAP.Add(new CtrlResourceItem(gb12.Name, "ATH_CS_ELEM_004", "Falztiefe"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_frame_sash.Name, "ATH_CS_ELEM_005", "zu Flügel"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_frame_bottom.Name, "ATH_CS_ELEM_006", "zu Flügel unten"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_frame_door.Name, "ATH_CS_ELEM_007", "zu Türflügel unten"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_frame_fix.Name, "ATH_CS_ELEM_008", "Glasfalz Rahmen"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_frame_bar.Name, "ATH_CS_ELEM_009", "Glasfalz Rahmensprosse"));
      RSC_MAP.Add(new CtrlResourceItem(gb13.Name, "ATH_CS_ELEM_010", "Einspanung Fassade"));
      RSC_MAP.Add(new CtrlResourceItem(chk_sill_fixing.Name, "ATH_CS_ELEM_026", "Unten"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_frame_thick.Name, "ATH_CS_ELEM_011", "Dicke"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_frame_width.Name, "ATH_CS_ELEM_012", "Breite"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_frame_vt.Name, "ATH_CS_ELEM_013", "Versatz"));
      RSC_MAP.Add(new CtrlResourceItem("btn_sash", "ATH_CS_ELEM_014", "Flügel"));
      RSC_MAP.Add(new CtrlResourceItem("gb_ig1", "ATH_CS_ELEM_015", "Falztiefe"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_sash_frame.Name, "ATH_CS_ELEM_016", "zu Rahmen"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_sash_bottom.Name, "ATH_CS_ELEM_017", "zu Rahmen unten"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_sash_door.Name, "ATH_CS_ELEM_018", "zu Türrahmen unten"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_sash_fix.Name, "ATH_CS_ELEM_019", "Galsfalz Flügel"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_sash_bar.Name, "ATH_CS_ELEM_020", "Glasfalz Flügelsprosse"));

      /* mp_sash */

      RSC_MAP.Add(new CtrlResourceItem("btn_infill", "ATH_CS_ELEM_021", "Füllung"));
      RSC_MAP.Add(new CtrlResourceItem("gb_ig2", "ATH_CS_ELEM_022", "Füllung"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_infill_thick.Name, "ATH_CS_ELEM_023", "Dicke"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_infill_inset.Name, "ATH_CS_ELEM_024", "Einstand"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_infill_vt.Name, "ATH_CS_ELEM_025", "Versatz"));

      /* tab_admin */

      RSC_MAP.Add(new CtrlResourceItem(tab_admin.Name, "ATH_DCL_BGR_073", "Verwaltung"));
      RSC_MAP.Add(new CtrlResourceItem(gb_prop.Name, "ATH_DCL_ST3D_312", "Eigenschaften"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_folder.Name, "ATH_DCL_ST3D_461", "Ordner"));
      RSC_MAP.Add(new CtrlResourceItem(lbl100.Name, "ATH_DCL_ST3D_072", "Name"));
      RSC_MAP.Add(new CtrlResourceItem(lbl_label.Name, "ATH_DCL_ST3D_288", "Bezeichnung"));
      RSC_MAP.Add(new CtrlResourceItem(btn_order.Name, "ATH_DCL_ST3D_289\\...", "Artikel..."));
      RSC_MAP.Add(new CtrlResourceItem(btn_restore.Name, "ATH_DCL_BGR_003\\...", "Holen..."));
      RSC_MAP.Add(new CtrlResourceItem(btn_save.Name, "ATH_DCL_BGR_004\\...", "Speichern..."));
      RSC_MAP.Add(new CtrlResourceItem(btn_object.Name, "ATH_DCL_0000_115\\ <", "Objekt <"));
      RSC_MAP.Add(new CtrlResourceItem(btn_preset.Name, "ATH_ELEM_025", "Als Vorgabe"));
      RSC_MAP.Add(new CtrlResourceItem(btn_preset_rem.Name, "ATH_CS_ELEM_001", "Vorgabe entfernen"));
      RSC_MAP.Add(new CtrlResourceItem(btn_reset.Name, "ATH_DCL_ST3D_460", "Reset"));

      /* recursive setText() */

      upd("RSC", Controls);
    }

    /// <summary>
    /// Registers tooltip texts for the layer and text-generator buttons in `TT_MAP`, using the same
    /// item type as the resource map. `upd("TT", Controls)` then applies them, in the same way
    /// `setRscMAP` applies captions with "RSC".
    /// </summary>
    private void
    setTooltipMAP()
    {
      TT_MAP.Add(new CtrlResourceItem(btn_layer.Name, "ATH_MFC_MAT_009", "Layer"));
      TT_MAP.Add(new CtrlResourceItem(btn_txtgen.Name, "ATH_MFC_MAT_011", "Beschriftung"));

      upd("TT", Controls);
    }
  }   // class
}   // namespace
