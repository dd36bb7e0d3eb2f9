/*
 * Configures and drives an element dialog with five tab pages: main, parameters, axes, profile and
 * administration. DlgInit builds the resource and help maps that localize captions, sets number
 * and text formats on the edit boxes, then reads the MODE setting from configuration to pick a tab
 * and load that mode's defaults, falling back to the common and main defaults. After that the form
 * mostly forwards user events: each handler passes a short keyword such as "obj", "depth" or "img"
 * to the action method for its page, which does the work. The mode is read again on each image
 * click, so click handling follows the current setting rather than the one seen at start.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriNia.Basics;
using DalreLor;
using System.Windows;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    public partial class ElemDlg : CplForm
    {
        bool m_action_is_running = false;
        /// <summary>
        /// Position of the last left click in the preview image, in the image control's client
        /// coordinates as given by MouseEventArgs. It starts at (0,0) and is replaced before each
        /// image action is dispatched.
        /// </summary>
        System.Drawing.Point m_clickedPoint = new System.Drawing.Point();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage tab_main;
        private System.Windows.Forms.TabPage tab_param;
        private System.Windows.Forms.TabPage tab_axis;
        private System.Windows.Forms.TabPage tab_admin;
        /// <summary>
        /// Preview image: left clicks on it are routed to the main or axis action, and DlgInit
        /// zooms it to its extents after the defaults have been loaded.
        /// </summary>
        private SolriNia.Controls.CplDisplayImage displayImage1;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.RadioButton radio_room;
        private System.Windows.Forms.RadioButton radio_weather;
        private System.Windows.Forms.RadioButton radio_fld_var;
        private System.Windows.Forms.RadioButton radio_fld_v;
        private System.Windows.Forms.RadioButton radio_fld_h;
        private System.Windows.Forms.RadioButton radio_fld_g;
        private System.Windows.Forms.Button btn_fld_cut;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.CheckBox chk_is_symbol;
        private System.Windows.Forms.CheckBox chk_is_frame;
        private System.Windows.Forms.CheckBox chk_mark;
        private System.Windows.Forms.ListBox lb_obj;
        private System.Windows.Forms.ComboBox cb_variant;
        private System.Windows.Forms.Label lbl_variant;
        private System.Windows.Forms.ComboBox cb_field;
        private System.Windows.Forms.Label lbl_field;
        private System.Windows.Forms.GroupBox gb0;
        private System.Windows.Forms.GroupBox gb8;
        private System.Windows.Forms.GroupBox gb5;
        private System.Windows.Forms.GroupBox gb6;
        private System.Windows.Forms.CheckBox chk_b_var;
        private System.Windows.Forms.Label lbl_b0;
        private SolriNia.Controls.cplTextBox tb_b0;
        private System.Windows.Forms.Label lbl_b4;
        private System.Windows.Forms.Label lbl_b3;
        private System.Windows.Forms.Label lbl_b2;
        private System.Windows.Forms.Label lbl_b1;
        private SolriNia.Controls.cplTextBox tb_b4;
        private SolriNia.Controls.cplTextBox tb_b3;
        private SolriNia.Controls.cplTextBox tb_b2;
        private SolriNia.Controls.cplTextBox tb_b1;
        private System.Windows.Forms.Button btn_take;
        private System.Windows.Forms.ListBox lb_cogenial;
        private System.Windows.Forms.Label lbl_vt;
        private SolriNia.Controls.cplTextBox tb_vt;
        private System.Windows.Forms.Label lbl_depth;
        private SolriNia.Controls.cplTextBox tb_depth;
        private System.Windows.Forms.GroupBox gb7;
        private System.Windows.Forms.CheckBox chk_fb_var;
        private SolriNia.Controls.cplTextBox tb_fb0;
        private SolriNia.Controls.cplTextBox tb_fb4;
        private SolriNia.Controls.cplTextBox tb_fb3;
        private SolriNia.Controls.cplTextBox tb_fb2;
        private SolriNia.Controls.cplTextBox tb_fb1;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.GroupBox gb_prop;
        private SolriNia.Controls.CplProdSysLabel lbl_prodsys;
        private SolriNia.Controls.CplLabelTextBox tb_label;
        private SolriNia.Controls.cplTextBox tb_order;
        private System.Windows.Forms.Label lbl_order;
        private SolriNia.Controls.CplLabelEditButton btn_label_edit;
        private SolriNia.Controls.CplCountryComboBox cb_country;
        private System.Windows.Forms.Label lbl_label;
        private System.Windows.Forms.Button btn_preset;
        private System.Windows.Forms.Label lbl100;
        private System.Windows.Forms.Button btn_object;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_restore;
        private System.Windows.Forms.GroupBox gb9;
        private System.Windows.Forms.GroupBox gb11;
        private System.Windows.Forms.CheckBox chk_all_equal;
        private System.Windows.Forms.GroupBox gb10;
        private System.Windows.Forms.CheckBox chk_colin_equal;
        private System.Windows.Forms.ListBox lb_ax_lst;
        private System.Windows.Forms.Label lbl_vt_2;
        private System.Windows.Forms.Label lbl_depth_2;
        private System.Windows.Forms.Label lbl_b0_2;
        private SolriNia.Controls.cplTextBox tb_vt_2;
        private SolriNia.Controls.cplTextBox tb_depth_2;
        private SolriNia.Controls.cplTextBox tb_b0_2;
        private System.Windows.Forms.RadioButton radio_is_dlo;
        private System.Windows.Forms.RadioButton radio_div_mod;
        private System.Windows.Forms.Label lbl_offset;
        private System.Windows.Forms.Label lbl_abs;
        private System.Windows.Forms.Label lbl_rel;
        private SolriNia.Controls.cplTextBox tb_offset;
        private SolriNia.Controls.cplTextBox tb_abs;
        private SolriNia.Controls.cplTextBox tb_rel;
        private System.Windows.Forms.Label lbl_msg;
        private SolriNia.Controls.CplLayerButton btn_layer;
        private System.Windows.Forms.Button btn_preset_rem;
        private System.Windows.Forms.TabPage tab_profile;
        private SolriNia.Controls.CplFlowLayoutForPopup athFlowLayoutForPopup1;
        private SolriNia.Controls.CplModalPopup athModalPopup3;
        private SolriNia.Controls.CplModalPopup athModalPopup2;
        private SolriNia.Controls.CplModalPopup athModalPopup1;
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
        private System.Windows.Forms.Label lbl_infill_thick;
        private SolriNia.Controls.cplTextBox tb_infill_thick;
        private System.Windows.Forms.Label lbl_infill_vt;
        private System.Windows.Forms.Label lbl_infill_inset;
        private SolriNia.Controls.cplTextBox tb_infill_vt;
        private SolriNia.Controls.cplTextBox tb_infill_inset;
        private SolriNia.Controls.CplTxtgenButton txtgen_btn;
        private System.Windows.Forms.Label lbl_folder;
        private SolriNia.Controls.CplNameLabel lbl_name;
        /// <summary>
        /// Extra button that DlgInit hides in every mode; its click closes the dialog with result
        /// code 2.
        /// </summary>
        private System.Windows.Forms.Button elemPlusBtn;

        #region Construction 

        /// <summary>
        /// The designer-generated controls must exist before m_isInitialized is set, so the flag is
        /// raised only after InitializeComponent has returned.
        /// </summary>
        public ElemDlg()
        {
            InitializeComponent();

            m_isInitialized = true;
        }

        /// <summary>
        /// Prepares the dialog before use. Order matters: captions and help come first, then the
        /// edit boxes get their formats, and only then are the defaults for the chosen mode loaded.
        /// By the time any defaults loader runs, every edit box already has its type, precision and
        /// units.
        /// </summary>
        public override void DlgInit()
        {
            // Window title from the resource key, with "Element" as its default text.
            setFormText("ATH_CS_ELEM_034", "Element");

            m_helpTopic = "~_ELEM";
            m_bez = "ELEM";

            // The resource map is filled and applied before the help map; neither depends on the
            // mode read further down.
            setRscMAP();
            setHelpMAP();

            // Eignaschaften der Textboxen
            SolriNia.Controls.cplEditProp prp = new SolriNia.Controls.cplEditProp();
            // A single property object serves every edit box. Each setEditFlags call receives it
            // as it stands at that moment, so a field set once (format, precision, units) carries
            // on to all later boxes until it is reassigned.
            prp.format = (DalreLor.lFormat)getFormat();


            // Numeric setup shared by the length boxes: floating point, two decimals, base units
            // of millimetres. Only the flag value changes between the groups that follow.
            prp.type = SolriNia.Controls.cplTextBox.type.kFloat;
            prp.flag = 71;
            prp.prec = 2;
            prp.baseUnits = DalreLor.lUnit.kUnit_MM;

            tb_depth.setEditFlags(prp);
            tb_b0.setEditFlags(prp);

            // tb_b1 gets a different flag from the other frame width boxes, so the flag is
            // switched just for it and the earlier value is restored for tb_b2 to tb_b4.
            prp.flag = 69;
            tb_b1.setEditFlags(prp);

            prp.flag = 71;
            tb_b2.setEditFlags(prp);
            tb_b3.setEditFlags(prp);
            tb_b4.setEditFlags(prp);

            prp.flag = 69;
            tb_vt.setEditFlags(prp);

            // The five boxes tb_fb0 to tb_fb4 share one flag value, distinct from the frame width
            // boxes above.
            prp.flag = 65;
            tb_fb0.setEditFlags(prp);
            tb_fb1.setEditFlags(prp);
            tb_fb2.setEditFlags(prp);
            tb_fb3.setEditFlags(prp);
            tb_fb4.setEditFlags(prp);

            // Profile tab: the frame and sash rebate boxes share tb_vt's flag, while frame
            // thickness and width use the flag given to tb_depth.
            prp.flag = 69;
            tb_frame_sash.setEditFlags(prp);
            tb_frame_bottom.setEditFlags(prp);
            tb_frame_door.setEditFlags(prp);
            tb_frame_fix.setEditFlags(prp);
            tb_frame_bar.setEditFlags(prp);

            prp.flag = 71;
            tb_frame_thick.setEditFlags(prp);
            tb_frame_width.setEditFlags(prp);

            prp.flag = 69;
            tb_frame_vt.setEditFlags(prp);

            prp.flag = 69;
            tb_sash_frame.setEditFlags(prp);
            tb_sash_bottom.setEditFlags(prp);
            tb_sash_door.setEditFlags(prp);
            tb_sash_fix.setEditFlags(prp);
            tb_sash_bar.setEditFlags(prp);

            prp.flag = 71;
            tb_infill_thick.setEditFlags(prp);

            // tb_infill_inset takes the same flag as tb_fb0 to tb_fb4.
            prp.flag = 65;

            tb_infill_inset.setEditFlags(prp);

            prp.flag = 69;
            tb_infill_vt.setEditFlags(prp);

            // From here on the display units are set explicitly too. tb_rel shows millimetres, and
            // setFormat then gives it kFormat_Dezi in place of the format taken from getFormat.
            prp.flag = 7;
            prp.baseUnits = DalreLor.lUnit.kUnit_MM;
            prp.dispUnits = DalreLor.lUnit.kUnit_MM;
            tb_rel.setEditFlags(prp);
            tb_rel.setFormat(DalreLor.lFormat.kFormat_Dezi);

            prp.flag = 67;
            prp.baseUnits = DalreLor.lUnit.kUnit_MM;
            // Display units become kUnit_Undefined for tb_abs and every box after it, since
            // nothing below sets them again; baseUnits stays millimetres.
            prp.dispUnits = DalreLor.lUnit.kUnit_Undefined;
            tb_abs.setEditFlags(prp);
            prp.flag = 65;
            tb_offset.setEditFlags(prp);

            // The axis parameter boxes reuse earlier flags: tb_b0_2 and tb_depth_2 share tb_vt's
            // flag, and tb_vt_2 shares tb_abs's.
            prp.flag = 69;
            tb_b0_2.setEditFlags(prp);
            tb_depth_2.setEditFlags(prp);
            prp.flag = 67;
            tb_vt_2.setEditFlags(prp);

            // The label and order boxes switch to string input with flag 0; precision and units
            // from the numeric setup are still on the object and are passed along unchanged.
            prp.type = SolriNia.Controls.cplTextBox.type.kString;
            prp.flag = 0;
            tb_label.setEditFlags(prp);

            tb_order.setEditFlags(prp);

            // The mode string starts empty, so if the configuration lookup leaves it untouched,
            // control falls through to the fallback further down.
            string mode = "";
            DalreLor.Main.cfgGet(new object[] { "*ELEM*", "MODE" }, ref mode);

            // Each known mode selects its tab and loads the common defaults first, then those of
            // its page. For example, mode "PARAM" selects tab_param and calls ath_elem_defaults0,
            // ath_elem_param_defaults0 and ath_elem_param_defaults in that order.
            if (mode == "MAIN")
            {
                TabCtrl.SelectedTab = tab_main;
                ath_elem_defaults0();
                ath_elem_main_defaults();
            }
            else if (mode != "" && mode == "AXIS")
            {
                // AXIS, like PARAM, runs a preliminary step for its page before the regular
                // defaults.
                TabCtrl.SelectedTab = tab_axis;
                ath_elem_defaults0();
                ath_elem_axis_defaults0();
                ath_elem_axis_defaults();
            }
            else if (mode != "" && mode == "PARAM")
            {
                TabCtrl.SelectedTab = tab_param;
                ath_elem_defaults0();
                ath_elem_param_defaults0();
                ath_elem_param_defaults();
            }
            else if (mode != "" && mode == "ADMIN")
            {
                // ADMIN, like MAIN, has a single page-specific defaults step after the common one.
                TabCtrl.SelectedTab = tab_admin;
                ath_elem_defaults0();
                ath_elem_admin_defaults();
            }

            // Whatever the mode, the extra button stays hidden. The common and main defaults
            // are loaded here only when no known mode has loaded its defaults above.
            elemPlusBtn.Visible = false;
            // An empty or unknown mode therefore loads the main defaults without changing the
            // selected tab. No mode selects tab_profile.
            if (mode != "MAIN" && mode != "AXIS" && mode != "PARAM" && mode != "ADMIN")
            {
                ath_elem_defaults0();
                ath_elem_main_defaults();
            }
            // Zooming runs last, after whichever defaults were loaded.
            displayImage1.zoomExtents();
        }

        /// <summary>
        /// Fills RSC_MAP with one entry per control: the control name, a resource key and a German
        /// default caption. Most entries take the name from a field's Name property, but btn_frame,
        /// btn_sash, btn_infill, gb_ig1 and gb_ig2 are given as literal strings. Nothing is applied
        /// until the final upd call.
        /// </summary>
        void setRscMAP()
        {
            RSC_MAP.Add(
            new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(
            new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            RSC_MAP.Add(
            new CtrlResourceItem(gb0.Name, "ATH_DCL_DRAW_091", "Darstellung"));

            RSC_MAP.Add(
            new CtrlResourceItem(gb1.Name, "ATH_DCL_DRAW_002", "Ansicht"));
            RSC_MAP.Add(
            new CtrlResourceItem(radio_weather.Name, "ATH_DCL_DRAW_003", "Wetterseite"));
            RSC_MAP.Add(
            new CtrlResourceItem(radio_room.Name, "ATH_DCL_DRAW_004", "Raumseite"));

            RSC_MAP.Add(
            new CtrlResourceItem(gb2.Name, "ATH_DCL_DRAW_005", "Zeichnen"));
            RSC_MAP.Add(
            new CtrlResourceItem(chk_mark.Name, "ATH_DCL_DRAW_173", "Markieren"));

            RSC_MAP.Add(
            new CtrlResourceItem(gb3.Name, "ATH_DCL_DRAW_013", "Feld"));
            RSC_MAP.Add(
            new CtrlResourceItem(chk_is_frame.Name, "ATH_DCL_DRAW_006", "Rahmen"));
            RSC_MAP.Add(
            new CtrlResourceItem(chk_is_symbol.Name, "ATH_DCL_DRAW_020", "Symbol"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_field.Name, "ATH_DCL_DRAW_007", "Typ"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_variant.Name, "ATH_ELEM_047", "Teilung"));

            RSC_MAP.Add(
            new CtrlResourceItem(gb4.Name, "ATH_DCL_DRAW_117", "Zuschnitt"));
            RSC_MAP.Add(
            new CtrlResourceItem(radio_fld_g.Name, "ATH_DCL_DRAW_010", "Gehrung"));
            RSC_MAP.Add(
            new CtrlResourceItem(radio_fld_h.Name, "ATH_DCL_DRAW_011", "Horizontal durchlaufend"));
            RSC_MAP.Add(
            new CtrlResourceItem(radio_fld_v.Name, "ATH_DCL_DRAW_012", "Vertikal durchlaufend"));
            RSC_MAP.Add(
            new CtrlResourceItem(radio_fld_var.Name, "ATH_DCL_ST3D_285", "Verschieden"));

            // One key can serve several controls: the parameter tab, gb5 and gb11 all use the same
            // caption key.
            RSC_MAP.Add(
            new CtrlResourceItem(tab_param.Name, "ATH_DCL_DRAW_022", "Parameter"));

            RSC_MAP.Add(
            new CtrlResourceItem(gb5.Name, "ATH_DCL_DRAW_022", "Parameter"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_depth.Name, "ATH_ELEM_022", "Tiefe"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_vt.Name, "ATH_DCL_DRAW_127", "Versatz"));

            RSC_MAP.Add(
            new CtrlResourceItem(gb6.Name, "ATH_DCL_DRAW_023", "Rahmenbreite"));
            RSC_MAP.Add(
            new CtrlResourceItem(gb7.Name, "ATH_DCL_DRAW_029", "Überschlag"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_b0.Name, "ATH_DCL_DRAW_055", "Vorgabe"));
            // chk_b_var, chk_fb_var and radio_fld_var also share one key.
            RSC_MAP.Add(
            new CtrlResourceItem(chk_b_var.Name, "ATH_DCL_ST3D_285", "Verschieden"));
            RSC_MAP.Add(
            new CtrlResourceItem(chk_fb_var.Name, "ATH_DCL_ST3D_285", "Verschieden"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_b1.Name, "ATH_DCL_DRAW_024", "Unten"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_b2.Name, "ATH_DCL_DRAW_025", "Rechts"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_b3.Name, "ATH_DCL_DRAW_026", "Oben"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_b4.Name, "ATH_DCL_DRAW_027", "Links"));
            RSC_MAP.Add(
            new CtrlResourceItem(gb8.Name, "ATH_DCL_DRAW_179", "Gleichartig"));
            RSC_MAP.Add(
            new CtrlResourceItem(btn_take.Name, "ATH_DCL_DRAW_120", "Übernehmen"));

            //==============TAB PROFILE=====================================

            //tabpage
            RSC_MAP.Add(
            new CtrlResourceItem(tab_profile.Name, "ATH_CS_ELEM_002", "Profile"));

            //btn
            RSC_MAP.Add(
            new CtrlResourceItem("btn_frame", "ATH_CS_ELEM_003", "Rahmen"));

            //gb
            RSC_MAP.Add(
            new CtrlResourceItem(gb12.Name, "ATH_CS_ELEM_004", "Falztiefe"));

            //lbl
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_frame_sash.Name, "ATH_CS_ELEM_005", "zu Flügel"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_frame_bottom.Name, "ATH_CS_ELEM_006", "zu Flügel unten"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_frame_door.Name, "ATH_CS_ELEM_007", "zu Türflügel unten"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_frame_fix.Name, "ATH_CS_ELEM_008", "Glasfalz Rahmen"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_frame_bar.Name, "ATH_CS_ELEM_009", "Glasfalz Rahmensprosse"));

            RSC_MAP.Add(
            new CtrlResourceItem(gb13.Name, "ATH_CS_ELEM_010", "Einspanung Fassade"));
            RSC_MAP.Add(
            new CtrlResourceItem(chk_sill_fixing.Name, "ATH_CS_ELEM_026", "Unten"));

            RSC_MAP.Add(
            new CtrlResourceItem(lbl_frame_thick.Name, "ATH_CS_ELEM_011", "Dicke"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_frame_width.Name, "ATH_CS_ELEM_012", "Breite"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_frame_vt.Name, "ATH_CS_ELEM_013", "Versatz"));

            //============^====================================

            //==============TAB SASH=====================================

            //btn
            RSC_MAP.Add(
            new CtrlResourceItem("btn_sash", "ATH_CS_ELEM_014", "Flügel"));

            //gb
            RSC_MAP.Add(
            new CtrlResourceItem("gb_ig1", "ATH_CS_ELEM_015", "Falztiefe"));

            //lbl
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_sash_frame.Name, "ATH_CS_ELEM_016", "zu Rahmen"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_sash_bottom.Name, "ATH_CS_ELEM_017", "zu Rahmen unten"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_sash_door.Name, "ATH_CS_ELEM_018", "zu Türrahmen unten"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_sash_fix.Name, "ATH_CS_ELEM_019", "Galsfalz Flügel"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_sash_bar.Name, "ATH_CS_ELEM_020", "Glasfalz Flügelsprosse"));

            //============^====================================

            //==============TAB INFILL=====================================

            //btn
            RSC_MAP.Add(
            new CtrlResourceItem("btn_infill", "ATH_CS_ELEM_021", "Füllung"));

            //gb
            RSC_MAP.Add(
            new CtrlResourceItem("gb_ig2", "ATH_CS_ELEM_022", "Füllung"));

            //lbl
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_infill_thick.Name, "ATH_CS_ELEM_023", "Dicke"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_infill_inset.Name, "ATH_CS_ELEM_024", "Einstand"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_infill_vt.Name, "ATH_CS_ELEM_025", "Versatz"));

            //============^====================================

            RSC_MAP.Add(
            new CtrlResourceItem(tab_axis.Name, "ATH_DCL_DRAW_116", "Achsen"));

            RSC_MAP.Add(
            new CtrlResourceItem(gb9.Name, "ATH_DCL_DRAW_116", "Achsen"));
            RSC_MAP.Add(
            new CtrlResourceItem(chk_colin_equal.Name, "ATH_ELEM_021", "Colinear gleich"));

            RSC_MAP.Add(
            new CtrlResourceItem(gb10.Name, "ATH_DCL_DRAW_122", "Position"));
            RSC_MAP.Add(
            new CtrlResourceItem(radio_div_mod.Name, "ATH_DCL_DRAW_124", "Durch Punkt"));
            RSC_MAP.Add(
            new CtrlResourceItem(radio_is_dlo.Name, "ATH_ELEM_023", "Gleiche Lichte"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_rel.Name, "ATH_DCL_DRAW_125", "Relativ"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_abs.Name, "ATH_DCL_DRAW_113", "Abstand"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_offset.Name, "ATH_DCL_BGR_028", "Verschiebung"));

            RSC_MAP.Add(
            new CtrlResourceItem(gb11.Name, "ATH_DCL_DRAW_022", "Parameter"));
            RSC_MAP.Add(
            new CtrlResourceItem(chk_all_equal.Name, "ATH_ELEM_020", "Alle gleich"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_b0_2.Name, "ATH_DCL_DRAW_126", "Breite"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_depth_2.Name, "ATH_ELEM_022", "Tiefe"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_vt_2.Name, "ATH_DCL_DRAW_127", "Versatz"));

            RSC_MAP.Add(
            new CtrlResourceItem(tab_admin.Name, "ATH_DCL_BGR_073", "Verwaltung"));
            RSC_MAP.Add(
            new CtrlResourceItem(gb_prop.Name, "ATH_DCL_ST3D_312", "Eigenschaften"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_folder.Name, "ATH_DCL_ST3D_461", "Ordner"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl100.Name, "ATH_DCL_ST3D_072", "Name"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_label.Name, "ATH_DCL_ST3D_288", "Bezeichnung"));
            RSC_MAP.Add(
            new CtrlResourceItem(lbl_order.Name, "ATH_DCL_ST3D_289", "Artikel"));
            // The restore, save and object keys carry extra text after a backslash, which stays
            // part of the key string.
            RSC_MAP.Add(
            new CtrlResourceItem(btn_restore.Name, "ATH_DCL_BGR_003\\...", "Holen..."));
            RSC_MAP.Add(
            new CtrlResourceItem(btn_save.Name, "ATH_DCL_BGR_004\\...", "Speichern..."));
            RSC_MAP.Add(
            new CtrlResourceItem(btn_object.Name, "ATH_DCL_0000_115\\ <", "Objekt <"));
            RSC_MAP.Add(
            new CtrlResourceItem(btn_preset.Name, "ATH_ELEM_025", "Als Vorgabe"));
            RSC_MAP.Add(
            new CtrlResourceItem(btn_preset_rem.Name, "ATH_CS_ELEM_001", "Vorgabe entfernen"));

            RSC_MAP.Add(
            new CtrlResourceItem(btn_reset.Name, "ATH_DCL_ST3D_460", "Reset"));

            // Applies all collected captions by passing this.Controls to upd, once every entry is
            // in the map.
            upd("RSC", this.Controls);
        }

        /// <summary>
        /// Registers help entries for the OK, Cancel and Help buttons only, each pairing a resource
        /// key with German default help text.
        /// </summary>
        void setHelpMAP()
        {
            // The default texts say that OK keeps changes in the drawing for now and Cancel drops
            // them back to the last save. They are help text only; this line sets no button
            // behaviour.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }
        #endregion

        #region ElemPlus

        /// <summary>
        /// Stores result code 2 before Close, so the value is already set when the form closes.
        /// DlgInit hides the button that raises this.
        /// </summary>
        private void elemPlusBtn_Click(object sender, EventArgs e)
        {
            m_ret = 2;
            Close();
        }

        #endregion

        #region Common Events 

        /// <summary>
        /// Layer button: forwards "layer" to ath_elem_action0, the dispatcher used regardless of
        /// page.
        /// </summary>
        private void btn_layer_Click(object sender, EventArgs e)
        {
            ath_elem_action0("layer");
        }

        /// <summary>
        /// Sends "tab_change" on each selection change. If this handler is attached to TabCtrl,
        /// setting SelectedTab in DlgInit also raises it whenever the index actually changes.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_elem_action0("tab_change");
        }

        /// <summary>
        /// Only left clicks count. The point is stored first, then MODE is read from configuration
        /// again, so the current setting picks the target: "MAIN" goes to the main action and
        /// "AXIS" to the axis action, both with "img". In PARAM, ADMIN or any other mode the click
        /// is recorded but nothing is dispatched.
        /// </summary>
        private void displayImage1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_clickedPoint = new System.Drawing.Point(e.X, e.Y);

                string mode = "";
                DalreLor.Main.cfgGet(new object[] { "*ELEM*", "MODE" }, ref mode);

                if (mode == "MAIN")
                    ath_elem_main_action("img");
                else if (mode != "" && mode == "AXIS")
                {
                    ath_elem_axis_action("img");
                }
            }
        }

        #endregion

        #region Page0 (setting) 

        /// <summary>
        /// The view side radio buttons use Click, which user input raises but assigning Checked in
        /// code does not. Setting these buttons from code therefore dispatches no action.
        /// </summary>
        private void radio_weather_Click(object sender, EventArgs e)
        {
            ath_elem_main_action("weather");
        }

        private void radio_room_Click(object sender, EventArgs e)
        {
            ath_elem_main_action("room");
        }

        #endregion

        #region Page1 (Main) Events

        /// <summary>
        /// SelectedIndexChanged also fires when code changes SelectedIndex, so selecting in the
        /// object list from code dispatches "obj" as well.
        /// </summary>
        private void lb_obj_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_elem_main_action("obj");
        }

        /// <summary>
        /// CheckedChanged fires for changes made from code as well as by the user, unlike the Click
        /// events used by the radio buttons.
        /// </summary>
        private void chk_mark_CheckedChanged(object sender, EventArgs e)
        {
            ath_elem_main_action("mark");
        }


        private void chk_is_frame_CheckedChanged(object sender, EventArgs e)
        {
            ath_elem_main_action("is_frame");
        }

        private void chk_is_symbol_CheckedChanged(object sender, EventArgs e)
        {
            ath_elem_main_action("is_symbol");
        }

        /// <summary>
        /// The field type and variant combos each dispatch their own keyword, and both fire on any
        /// change of the selected index, including one made in code.
        /// </summary>
        private void cb_field_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_elem_main_action("field");
        }

        private void cb_variant_SelectedIndexChanged(object sender, EventArgs e)
        {
            ath_elem_main_action("variant");
        }

        /// <summary>
        /// Each of the four cutting radio buttons sends a distinct keyword, so the action can tell
        /// which one was clicked without reading Checked.
        /// </summary>
        private void radio_fld_g_Click(object sender, EventArgs e)
        {
            ath_elem_main_action("fld_g");
        }

        private void radio_fld_h_Click(object sender, EventArgs e)
        {
            ath_elem_main_action("fld_h");
        }

        private void radio_fld_v_Click(object sender, EventArgs e)
        {
            ath_elem_main_action("fld_v");
        }

        private void radio_fld_var_Click(object sender, EventArgs e)
        {
            ath_elem_main_action("fld_var");
        }

        private void btn_fld_cut_Click(object sender, EventArgs e)
        {
            ath_elem_main_action("fld_cut");
        }
        #endregion

        #region Page2 (param) Events

        /// <summary>
        /// Dispatches only when the box's Modified flag is set, so tabbing through an unchanged
        /// depth box does not trigger the action. e.Cancel is never set, so focus always moves on.
        /// The sender must be a cplTextBox or the cast throws.
        /// </summary>
        private void tb_depth_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                ath_elem_param_action("depth");
        }

        /// <summary>
        /// Same rule for the default width box: unmodified text leaves the action unrun, and
        /// validation is never cancelled.
        /// </summary>
        private void tb_b0_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                ath_elem_param_action("b0");
        }

        /// <summary>
        /// Sends "b_var" on every change of chk_b_var's Checked state, whether the user or code
        /// made it.
        /// </summary>
        private void chk_b_var_CheckedChanged(object sender, EventArgs e)
        {
            ath_elem_param_action("b_var");
        }

        #endregion

    }
}
