/*
 * Edits the layers ("SN" keys), end connections, corner joints and admin data of the wall object
 * that Main.editObj(…, "WALL") names, all shown in four tabs beside a preview image. Each tab has
 * a *_defaults method that reads the object and fills the controls, and an *_action method that
 * event handlers call with a string key; the action writes to the object and usually calls a
 * defaults method again to redisplay. Every method opens its own DtaFilePointer and closes it at
 * the end. The selected layer key, the last tab and the label country are shared through the
 * "*WALL_EDIT*" entries "BT", "MODE" and "COUNTRY". m_defaults_is_running makes the action methods
 * ignore control events that the defaults methods raise while they set values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SolriNia.Basics;
using SolriNia.Controls;

using DalreLor;

namespace SolriNia.Dialoge 
{
	public partial class WallDlg : CplForm
	{
		/// <summary>
		/// Last foil material read from "*HZ_FOLIE*" "MAT" that was not "SPACE". When a layer
		/// switches back from "SPACE" to "FOLIE", this value is used as its material. It starts
		/// empty until such a material has been read.
		/// </summary>
		private string				m_fo_mat= "";			// temporärer folie-mat
		/// <summary>
		/// Each TXT_ value is a distinct power of two, so the flags combine with | into one TXTGEN
		/// mask and are tested with &amp;. ath_wall_bt_label builds and stores such a mask for each
		/// layer label.
		/// </summary>
		public const int			TXT_NAME= 1;			// AthObj
		/// <summary>
		/// Tested together with TXT_NAME or TXT_LABEL in ath_wall_bt_label, which adds whichever
		/// flag fits the layer's material.
		/// </summary>
		public const int			TXT_MAT= 2;				// AthObj
		public const int			TXT_EXTENSION= 4;		// AthObj
		public const int			TXT_LENGTH= 8;			// AthObj
		public const int			TXT_THICKNESS= 16;		// AthObj
		public const int			TXT_ISO= 32;			// AthObj
		public const int			TXT_EN= 64;				// AthObj
		public const int			TXT_STANDARD= 128;		// AthObj
		public const int			TXT_VARIANT= 256;		// AthObj
		public const int			TXT_UNIT= 512;			// AthObj
		public const int			TXT_PREFIX= 1024;		// AthObj
		public const int			TXT_SUFFIX= 2048;		// AthObj
		public const int			TXT_SINGLE= 4096;		// AthObj
		public const int			TXT_ORDER= 8192;		// AthObj
		public const int			TXT_RADIUS= 16384;		// AthObj
		/// <summary>
		/// Used in place of TXT_NAME as the source flag for layers of type "SHELL".
		/// </summary>
		public const int			TXT_LABEL= 32768;		// AthObj
		public const int			TXT_BILINGUAL= 65536;	// AthObj
		public const int			TXT_CPART= 131072;		// AthObj
        /// <summary>
        /// True only while the "add_next" action runs. During that time "add" and "up" skip the
        /// shell refresh, and "up" takes the position from the configured key instead of the list
        /// box selection.
        /// </summary>
        bool m_add_next = false;

		/// <summary>
		/// Builds the controls from the designer part; the data is filled in later by DlgInit.
		/// </summary>
		public WallDlg()
		{
			InitializeComponent();

            // Set only after InitializeComponent has created every control.
            this.m_isInitialized = true;

		}

        //*************************************************************************************
        //*
        //*********
        public override void DlgInit()
        {

            // lCplBridge : Einheiten
            lUnit l_unit = lUnit.mm;
            // Starts at int.MaxValue and keeps that value if "INSUNIT" cannot be read; it is then
            // cast to lUnit as it is.
            int int_unit = int.MaxValue;

            // Stays empty when no wall is in edit, and ACAD then remains a default-constructed
            // pointer that the read below still uses.
            Ename obj = new Ename();
            DtaFilePointer ACAD = new DtaFilePointer();

            // Opens the wall for read and write only long enough to read its stored insertion
            // unit.
            if (Main.editObj(ref obj, "WALL"))
            {
                // Objekt-Pointer ( kReadWrite)
                ACAD = DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, obj);

            }

            // The root key "" with "INSUNIT" holds the unit of the object. That unit becomes the
            // base unit of every length text box below.
            ACAD.lobjGet(new object[] { "", "INSUNIT" }, ref int_unit);
            l_unit = (lUnit)int_unit;

            // Closed at once; every later method opens its own pointer.
            DtaFilePointer.close(ref ACAD);

            // TxtBoxen mit Bearbeitungsformaten füllen
            cplEditProp editProp = new cplEditProp();

            // One property set serves all seven length boxes: floating-point input with two
            // decimals, in the dialog's number format and the object's unit. The flag value is
            // passed as it stands.
            editProp.format = (lFormat)getFormat();
            editProp.flag = 71;
            editProp.prec = 2;
            editProp.type = cplTextBox.type.kFloat;
            editProp.baseUnits = l_unit;

            // Width, layer thickness, chamfer, and left and right end thickness and width all get
            // the same number settings.
            tb_len.setEditFlags(editProp);
            tb_thick.setEditFlags(editProp);
            tb_chamfer.setEditFlags(editProp);
            tb_l_thick.setEditFlags(editProp);
            tb_l_len.setEditFlags(editProp);
            tb_r_thick.setEditFlags(editProp);
            tb_r_len.setEditFlags(editProp);

            // The same property object is switched to string type with flag 0 for the label box
            // only after all float boxes have been configured.
            editProp.type = cplTextBox.type.kString;
            editProp.flag = 0;
            tb_wall_label.setEditFlags(editProp);

            // Dlg-Schriftvariablen
            this.setFormText("ATH_DCL_BGR_296", "Wand-Manager");
            // Topic opened by the help button of this dialog.
            this.m_helpTopic = "~_WALL_EDIT";

            // DlgLspHanlder
            this.m_bez = "WALL_EDIT";

            // rsc überschreiben
            setRscMAP();

            // Hilfe überschreiben
            setHelpMAP();

            // show TabPage : last Used
            string tab_key = "";
            // When no mode is stored yet, "SHELL" is written but tab_key stays empty. No branch
            // below then matches, and the designer's first tab, tab_shell, stays selected.
            if (!Main.cfgGet(new object[] { "*WALL_EDIT*", "MODE" }, ref tab_key))
                Main.cfgSet(new object[] { "*WALL_EDIT*", "MODE" }, "SHELL");

            // Restores the tab that was shown last. If this changes the selected index,
            // TabCtrl_SelectedIndexChanged also runs and fills the same tab a second time.
            if (tab_key == "SHELL")
            {
                TabCtrl.SelectedTab = tab_shell;
                ath_wall_edit_shell_defaults();
            }
            else if (tab_key == "BORDER")
            {
                TabCtrl.SelectedTab = tab_border;
                ath_wall_edit_border_defaults();
            }
            else if (tab_key == "CORNER")
            {
                TabCtrl.SelectedTab = tab_corner;
                ath_wall_edit_corner_defaults();
            }
            else if (tab_key == "ADMIN")
            {
                TabCtrl.SelectedTab = tab_admin;
                ath_wall_edit_admin_defaults();
            }
            // Whatever tab is shown, the common part and the shell tab are refreshed here. The
            // shell refresh also sets the OK button, the layer list and the preview for the first
            // display.
            ath_wall_edit_defaults0();
            ath_wall_edit_shell_defaults();

        }


        //*************************************************************************************
        //*
        //*********
        private void setRscMAP()
        {
            // Each entry pairs a control name with a message key and the German fallback text; the
            // upd("RSC") call at the end applies the whole list.
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.gb_construction.Name, "ATH_DCL_HLBZ_049", "Konstruktion"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_nrm.Name, "ATH_DCL_HLBZ_050", "Normal"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_poly.Name, "ATH_DCL_HLBZ_082", "Objektwahl"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_len.Name, "ATH_DCL_BGR_290\\ <", "Breite <"));
            // OK and Cancel come from the base form and are translated here along with the
            // dialog's own controls.
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));

            // Groups that follow are ordered by tab: layers, connection, corner and admin.
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.tab_shell.Name, "ATH_WALL_004", "Schichten"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.gb_properties.Name, "ATH_DCL_BGLA_034", "Erzeugen"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_is_line.Name, "ATH_WALL_007", "Linienzug"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_is_symbol.Name, "ATH_DCL_DRAW_020", "Symbol"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.gb_shell.Name, "ATH_DCL_BGR_291", "Schicht"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.gb_properties2.Name, "ATH_DCL_HLBZ_134", "Eigenschaften"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_mat_edit.Name, "ATH_DCL_BGR_295\\...", "Material..."));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_thick.Name, "ATH_DCL_BGR_294\\ <", "Dicke"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.gb_thick.Name, "ATH_DCL_BGR_279", "Wandstärke"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.chk_is_chamfer.Name, "ATH_WALL_011", "Fase"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.chk_is_thick.Name, "ATH_DCL_BGR_280", "Schließen"));

            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.tab_border.Name, "ATH_WALL_005", "Anschluss"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.gb_left.Name, "ATH_DCL_BGR_271", "Links"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_l_open.Name, "ATH_DCL_BGR_272", "Offen"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_l_close.Name, "ATH_DCL_BGR_273", "Geschlossen"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_l_ifast.Name, "ATH_DCL_BGR_274", "Anschlag innen"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_l_ofast.Name, "ATH_DCL_BGR_275", "Anschlag außen"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.lbl_l_thick_txt.Name, "ATH_DCL_BGR_276", "Dicke"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.lbl_l_len_txt.Name, "ATH_DCL_BGR_277", "Breite"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.gb_right.Name, "ATH_DCL_BGR_278", "Rechts"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_r_open.Name, "ATH_DCL_BGR_272", "Offen"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_r_close.Name, "ATH_DCL_BGR_273", "Geschlossen"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_r_ifast.Name, "ATH_DCL_BGR_274", "Anschlag innen"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_r_ofast.Name, "ATH_DCL_BGR_275", "Anschlag außen"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.lbl_r_thick_txt.Name, "ATH_DCL_BGR_276", "Dicke"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.lbl_r_len_txt.Name, "ATH_DCL_BGR_277", "Breite"));

            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.tab_corner.Name, "ATH_WALL_006", "Eckstoß"));
            // The popups' internal button and group box carry the Name values "InternalButton" and
            // "InternalGroupBox" in the designer. These entries therefore use the strings the
            // designer put in their Tag.
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem("btn_is_shell", "ATH_DCL_BGR_315", "Schicht"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem("gb_shell2", "ATH_DCL_BGR_315", "Schicht"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_shell0.Name, "ATH_DCL_BGR_282", "Keine Begrenzung"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_shell1.Name, "ATH_DCL_BGR_283", "Durchlaufend"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_shell2.Name, "ATH_DCL_BGR_284", "Stoß"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_shell3.Name, "ATH_DCL_BGR_287", "Gehrung"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.chk_is_turn.Name, "ATH_DCL_BGR_316", "Wechselnd"));
            // Same scheme for the segment popup's header button, whose Tag is "btn_is_segment".
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem("btn_is_segment", "ATH_DCL_BGR_317", "Segment"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_join_0.Name, "ATH_DCL_BGR_282", "Keine Begrenzung"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_join_1.Name, "ATH_DCL_BGR_283", "Durchlaufend"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.radio_join_2.Name, "ATH_DCL_BGR_284", "Stoß"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.chk_is_turn2.Name, "ATH_DCL_BGR_316", "Wechselnd"));

            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.tab_admin.Name, "ATH_HLBZ_046", "Verwaltung"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.gb_prop.Name, "ATH_DCL_ST3D_411", "Eigenschaften"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.lbl100.Name, "ATH_DCL_BGR_002", "Name"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.lbl_folder.Name, "ATH_DCL_BGR_301", "Ordner"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.lbl_Bezeichnung.Name, "ATH_DCL_BGR_007", "Bezeichnung"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_order.Name, "ATH_DCL_BGR_008\\...", "Artikel"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_restore.Name, "ATH_DCL_BGR_003\\...", "Holen"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_save.Name, "ATH_DCL_BGR_004\\...", "Speichern"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_object.Name, "ATH_DCL_BGR_297\\ <", "Objekt <"));
            RSC_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_reset.Name, "ATH_DCL_BGR_299", "Reset"));

            // Applies the collected texts to the whole control tree, so it must come after every
            // RSC_MAP.Add.
            this.upd("RSC", this.Controls);

        }

        //*************************************************************************************
        //*
        //*********
        private void setHelpMAP()
        {

            // Only OK, Cancel and Help get their own help text; all other controls keep the form's
            // help topic.
            HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new SolriNia.Basics.CplForm.CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        
        }

        //*************************************************************************************
        //*
        //*********
        private void btn_txtgen_Click(object sender, EventArgs e)
        {
            // Opens the label generator for the wall through the common action method.
            ath_wall_edit_action0("txtgen");
        }
        /// <summary>
        /// Validating runs each time the box loses focus. The Modified test keeps a box the user
        /// did not touch from rewriting the stored length.
        /// </summary>
        private void tb_len_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cplTextBox tb= (cplTextBox)sender;

            if (tb.Modified)
                ath_wall_edit_action0("len");

        }

        //*************************************************************************************
        //*************************************************************************************
        private void btn_len_Click(object sender, EventArgs e)
        {
            // Closes the dialog with return code 21 in m_ret; the caller decides what follows.
            this.m_ret = 21;
            this.Close();
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_nrm_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when ath_wall_edit_defaults0 sets Checked. Such calls end
            // at the guard in ath_wall_edit_action0.
            ath_wall_edit_action0("norm");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_poly_CheckedChanged(object sender, EventArgs e)
        {
            // Counterpart of radio_nrm for the "P" construction value.
            ath_wall_edit_action0("poly");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_is_line_Click(object sender, EventArgs e)
        {
            // Click, not CheckedChanged, is used here, so setting Checked from the defaults code
            // does not start the action.
            ath_wall_edit_shell_action("is_line");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_is_symbol_Click(object sender, EventArgs e)
        {
            ath_wall_edit_shell_action("is_symbol");
        }

        //*************************************************************************************
        //*
        //*********
        private void lb_bt_lst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when ath_wall_edit_shell_defaults sets SelectedIndex; the guard drops
            // those calls.
            ath_wall_edit_shell_action("bt_lst");
        }

        //*************************************************************************************
        //*
        //*********
        private void hinzuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hinzu acts on its own only without a submenu. The Opening handler clears the submenu
            // for one layer or none; with more layers this click just opens the insert choices.
            if (hinzuToolStripMenuItem.DropDownItems.Count == 0)
            {
                // Context menu items take no focus, so a length box may still hold it. Moving
                // focus to the list lets that box run Validating and store its value before the
                // layer list changes.
                lb_bt_lst.Focus(); // wichtig
                ath_wall_edit_shell_action("add");
            }
        }

        //*************************************************************************************
        //*
        //*********
        private void einfügenUnterZeileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lb_bt_lst.Focus(); // wichtig
            // Inserts a new layer directly below the selected row; see the "add_next" branch.
            ath_wall_edit_shell_action("add_next");
        }

        //*************************************************************************************
        //*
        //*********
        private void einfügenAmEndeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lb_bt_lst.Focus(); // wichtig
            // Appends a layer after the highest key; with a selected layer its data is copied.
            ath_wall_edit_shell_action("add");
        }

        //*************************************************************************************
        //*
        //*********
        private void entfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lb_bt_lst.Focus(); // wichtig
            // Deletes the selected layer; the selection then moves to a neighbour as computed in
            // the "rem" branch.
            ath_wall_edit_shell_action("rem");
        }

        //*************************************************************************************
        //*
        //*********
        private void nachObenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lb_bt_lst.Focus(); // wichtig
            // Swaps the selected layer's data with the one above it; the selection follows the
            // moved data.
            ath_wall_edit_shell_action("up");
        }

        //*************************************************************************************
        //*
        //*********
        private void nachuntenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lb_bt_lst.Focus(); // wichtig
            // Swaps the selected layer's data with the one below it.
            ath_wall_edit_shell_action("down");
        }

        //*************************************************************************************
        //*
        //*********
        private void cb_scource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when ath_wall_edit_shell_defaults refills the combo box; the guard
            // ignores those calls.
            ath_wall_edit_shell_action("source");
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            ath_wall_edit_shell_action("edit");
        }

        private void btn_mat_edit_Click(object sender, EventArgs e)
        {
            ath_wall_edit_shell_action("mat_edit");
        }

        private void btn_thick_Click(object sender, EventArgs e)
        {
            // Closes the dialog with return code 22 for the caller.
            this.m_ret = 22;
            this.Close();
        }

        //*************************************************************************************
        //*
        //*********
        private void tb_thick_Validating(object sender, CancelEventArgs e)
        {
            cplTextBox tb = (cplTextBox)sender;

            // Only an edited box changes the stored thickness; tabbing through leaves it as it is.
            if (tb.Modified)
                ath_wall_edit_shell_action("thick");

        }

        //*************************************************************************************
        //*
        //*********
        private void chk_is_chamfer_CheckedChanged(object sender, EventArgs e)
        {
            // Reacts to programmatic Checked changes too, which the guard filters.
            ath_wall_edit_shell_action("is_chamfer");
        }

        private void tb_chamfer_Validating(object sender, CancelEventArgs e)
        {
            cplTextBox tb = (cplTextBox)sender;

            if (tb.Modified)
                ath_wall_edit_shell_action("chamfer");
        }

        private void chk_is_thick_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the wall-level "IS_THICK" flag and redraws the preview.
            ath_wall_edit_shell_action("is_thick");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_l_open_Click(object sender, EventArgs e)
        {
            // Left end open: join value 0.
            ath_wall_edit_border_action("l_open");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_l_close_Click(object sender, EventArgs e)
        {
            ath_wall_edit_border_action("l_close");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_l_ifast_Click(object sender, EventArgs e)
        {
            ath_wall_edit_border_action("l_ifast");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_l_ofast_Click(object sender, EventArgs e)
        {
            ath_wall_edit_border_action("l_ofast");
        }

        //*************************************************************************************
        //*
        //*********
        private void tb_l_thick_Validating(object sender, CancelEventArgs e)
        {
            cplTextBox tb = (cplTextBox)sender;

            // Passes the left end thickness on only after a real edit.
            if (tb.Modified)
                ath_wall_edit_border_action("l_thick");
        }

        //*************************************************************************************
        //*
        //*********
        private void tb_l_len_Validating(object sender, CancelEventArgs e)
        {
            cplTextBox tb = (cplTextBox)sender;

            if (tb.Modified)
                ath_wall_edit_border_action("l_len");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_r_open_Click(object sender, EventArgs e)
        {
            // Right end open: join value 0.
            ath_wall_edit_border_action("r_open");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_r_close_Click(object sender, EventArgs e)
        {
            ath_wall_edit_border_action("r_close");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_r_ifast_Click(object sender, EventArgs e)
        {
            ath_wall_edit_border_action("r_ifast");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_r_ofast_Click(object sender, EventArgs e)
        {
            ath_wall_edit_border_action("r_ofast");
        }

        //*************************************************************************************
        //*
        //*********
        private void tb_r_thick_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cplTextBox tb = (cplTextBox)sender;

            if (tb.Modified)
                ath_wall_edit_border_action("r_thick");
        }

        //*************************************************************************************
        //*
        //*********
        private void tb_r_len_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cplTextBox tb = (cplTextBox)sender;

            if (tb.Modified)
                ath_wall_edit_border_action("r_len");

        }

        //*************************************************************************************
        //*************************************************************************************
        private void athModalPopup2_InternalButton_Click(object sender, EventArgs e)
        {
            // Header button of the layer popup; each click toggles the corner mode "SHELL".
            ath_wall_edit_corner_action("is_shell");
        }

        //*************************************************************************************
        //*
        //*********
        private void athModalPopup1_InternalButton_Click(object sender, EventArgs e)
        {
            // Header button of the segment popup; each click toggles the corner mode "SEGM".
            ath_wall_edit_corner_action("is_segment");
        }

        //*************************************************************************************
        //*
        //*********
        private void lb_bt_lst2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selects which layer's corner settings are shown and stored.
            ath_wall_edit_corner_action("bt_lst");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_shell0_Click(object sender, EventArgs e)
        {
            ath_wall_edit_corner_action("shell0");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_shell1_Click(object sender, EventArgs e)
        {
            ath_wall_edit_corner_action("shell1");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_shell2_Click(object sender, EventArgs e)
        {
            ath_wall_edit_corner_action("shell2");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_shell3_Click(object sender, EventArgs e)
        {
            ath_wall_edit_corner_action("shell3");
        }

        //*************************************************************************************
        //*
        //*********
        private void chk_is_turn_CheckedChanged(object sender, EventArgs e)
        {
            // Both turn check boxes send "is_turn"; the action reads the one that belongs to the
            // stored corner mode.
            ath_wall_edit_corner_action("is_turn");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_join_0_Click(object sender, EventArgs e)
        {
            ath_wall_edit_corner_action("join_0");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_join_1_Click(object sender, EventArgs e)
        {
            ath_wall_edit_corner_action("join_1");
        }

        //*************************************************************************************
        //*
        //*********
        private void radio_join_2_Click(object sender, EventArgs e)
        {
            ath_wall_edit_corner_action("join_2");
        }

        //*************************************************************************************
        //*
        //*********
        private void chk_is_turn2_CheckedChanged(object sender, EventArgs e)
        {
            // Same key as chk_is_turn; in any mode other than "SHELL" the action uses this box.
            ath_wall_edit_corner_action("is_turn");
        }

        //*************************************************************************************
        //*************************************************************************************
        private void btn_restore_Click(object sender, EventArgs e)
        {
            // Loads a stored wall definition through the restore dialog.
            ath_wall_edit_admin_action("restore");
        }

        //*************************************************************************************
        //*
        //*********
        private void btn_save_Click(object sender, EventArgs e)
        {
            ath_wall_edit_admin_action("save");
        }

        //*************************************************************************************
        //*
        //*********
        private void btn_object_Click(object sender, EventArgs e)
        {
            // Closes the dialog with return code 103 through the admin action.
            ath_wall_edit_admin_action("object");
        }

        //*************************************************************************************
        //*
        //*********
        private void btn_reset_Click(object sender, EventArgs e)
        {
            ath_wall_edit_admin_action("reset");
        }

        //*************************************************************************************
        //*
        //*********
        private void cb_wall_country_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when ath_wall_edit_admin_defaults selects a country; the guard drops
            // those calls.
            ath_wall_edit_admin_action("wall_country");
        }

        //*************************************************************************************
        //*
        //*********
        private void btn_label_edit_Click(object sender, EventArgs e)
        {
            ath_wall_edit_admin_action("label_edit");
        }

        //*************************************************************************************
        //*
        //*********
        private void tb_wall_label_Leave(object sender, EventArgs e)
        {
            // Leave is used, so the label is stored each time focus leaves the box, edited or not.
            ath_wall_edit_admin_action("wall_label");
        }

        //*************************************************************************************
        //*
        //*********
        private void btn_order_Click(object sender, EventArgs e)
        {
            // Lets the user pick an article and stores it under the root "ORDER" key.
            ath_wall_edit_admin_action("wall_order");
        }



        #region Schicht

        //*************************************************************************************
        //*
        //*********
        public void ath_wall_edit_action0(string key)
        {
            // Calls raised while a defaults method fills controls must not write to the object, or
            // the data would be overwritten with half-set values.
            if (this.m_defaults_is_running)
                { return; }

            // Every value read below starts at MaxValue, so a key missing in the object shows as
            // MaxValue.
            DataKey dk = new DataKey();
            object[] obj_arr;
            Ename e= new Ename();
            DtaFilePointer obj= new DtaFilePointer();

            // Without a wall in edit, obj stays a default pointer and the reads below go against
            // it.
            if (Main.editObj(ref e, "WALL"))
            // Objekt-Pointer ( kReadWrite)
                obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, e);

            // Eigenschaften
            int[] bt_lst= new int[]{ };
            object[] bt_lst0= new object[]{ };

            dk.set("SN");
            // Keys of the "SN" branch are the layer numbers. They are sorted and copied into an
            // int array, which needs every key to be a boxed int.
            bt_lst0= Main.lobjDir(obj, dk);
            if (bt_lst0 != null && bt_lst0.Length > 0)
            {
                Array.Sort(bt_lst0);
                bt_lst= new int[bt_lst0.Length];
                bt_lst0.CopyTo(bt_lst, 0);
            }

            obj_arr= new object[]{ "SYMBOL", "LEN" };
            dk.set(obj_arr);
            // Current wall length, later compared against the edited value.
            double mval_len= double.MaxValue;
            obj.get(dk, ref mval_len);

            obj_arr= new object[]{ "BORDER", "LEFT", "THICK" };
            dk.set(obj_arr);
            double mval_l_thick= double.MaxValue;
            obj.get(dk, ref mval_l_thick);

            obj_arr= new object[]{ "BORDER", "LEFT", "LEN" };
            dk.set(obj_arr);
            double mval_l_len= double.MaxValue;
            obj.get(dk, ref mval_l_len);

            obj_arr= new object[]{ "BORDER", "RIGHT", "THICK" };
            dk.set(obj_arr);
            double mval_r_thick= double.MaxValue;
            obj.get(dk, ref mval_r_thick);

            obj_arr = new object[] { "BORDER", "RIGHT", "LEN" };
            dk.set(obj_arr);
            double mval_r_len= double.MaxValue;
            obj.get(dk, ref mval_r_len);

            obj_arr= new object[]{ "BORDER", "LEFT", "JOIN" };
            dk.set(obj_arr);
            int mval_l_join= int.MaxValue;
            obj.get(dk, ref mval_l_join);

            obj_arr = new object[] { "BORDER", "RIGHT", "JOIN" };
            dk.set(obj_arr);
            int mval_r_join= int.MaxValue;
            obj.get(dk, ref mval_r_join);


            // Datenstrukturen jetzt setzen

            if (key == "txtgen")
            { 
                // Bezeichnung-Erzeugung oeffnen ( -datei anpassen)
                if (Main.editObj(ref e, "WALL")) {
					// A separate pointer for the label generator, released by the using block.
					// When the generator dialog confirms, the common part is refreshed, and the
					// shell tab is refilled below if it is the visible one.
					using (DtaFilePointer fp= DtaFilePointer.open( DtaType.ACAD, DtaFilePointer.kReadWrite, e, ""))
					{ if (btn_txtgen.openDlg("WALL", fp)) ath_wall_edit_defaults0(); }
                }

                // DlgSchild neu auslesen und setzen
                if (TabCtrl.SelectedTab == tab_shell)
                    ath_wall_edit_shell_defaults();
            }

            // Feld Länge 
            else if (key == "len")
            {
                // Starts at MaxValue in case the box holds no number.
                double e_val_len = double.MaxValue;
                tb_len.getVal(ref e_val_len);

                // An end with join 2 or 3 (stop inside or outside) counts with its width; other
                // joins count as 0.
                double e_l_len = (mval_l_join == 2 || mval_l_join == 3) ? mval_l_len : 0.0;
                double e_r_len = (mval_r_join == 2 || mval_r_join == 3) ? mval_r_len : 0.0;
                // The wall may not be shorter than both counted ends together. Example: left join
                // 2 with width 300, right join 0, input 250 gives Max(250, 300 + 0) = 300, and the
                // box is set to 300.
                e_val_len = System.Math.Max(e_val_len, (e_l_len + e_r_len));
                    
                // Feld auf Plausibilität prüfen
                tb_len.setVal(e_val_len);

                // beim Übergang Verbinden/Symbol keine Veränderung
                if (e_val_len != mval_len)
                {

                    // alt
                    obj_arr = new object[] { "SYMBOL", "LEN" };
                    dk.set(obj_arr);
                    // Written only when the corrected value differs from the stored one, so
                    // leaving the value as it was causes no write.
                    obj.set(dk, e_val_len);

                    // neu
                    if (bt_lst != null && bt_lst.Length > 0)
                        image(obj);
                }
            }

            else if (key == "norm")
            {
                // "CONS" at the root holds "N" or "P" for the two construction modes;
                // ath_wall_edit_defaults0 then sets the radio buttons from it.
                obj.lobjSet("CONS", "N");
                ath_wall_edit_defaults0();
            }

            else if (key == "poly")
            {
                obj.lobjSet("CONS", "P");
                ath_wall_edit_defaults0();
            }

            // Every path of this method ends here, so the pointer opened at the start is always
            // closed.
            DtaFilePointer.close(ref obj);
        }


        //*************************************************************************************
        //*
        //*********
        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The common part runs first so that tab enabling and the header are current before
            // the tab is filled.
            ath_wall_edit_defaults0();

            // SelectionIndex merken
            this.m_lastSel = this.TabCtrl.SelectedIndex;

            // Key under which the visible tab is remembered for the next DlgInit.
            DataKey dk = new DataKey();
            dk.set(new object[]{ "*WALL_EDIT*", "MODE" });

            // Each tab stores its mode name and then fills only its own controls.
            if (TabCtrl.SelectedTab == tab_shell)
            {
                // in cfg merken
                Main.cfgSet(dk, "SHELL");

                ath_wall_edit_shell_defaults();
            }
            else if (TabCtrl.SelectedTab == tab_border)
            {
                // in cfg merken
                Main.cfgSet(dk, "BORDER");

                ath_wall_edit_border_defaults();
            }
            else if (TabCtrl.SelectedTab == tab_corner)
            {
                // in cfg merken
                Main.cfgSet(dk, "CORNER");

                ath_wall_edit_corner_defaults();
            }
            else if (TabCtrl.SelectedTab == tab_admin)
            {
                // in cfg merken
                Main.cfgSet(dk, "ADMIN");

                ath_wall_edit_admin_defaults();
            }

        }

        //*************************************************************************************
        //*
        //*********
        public void ath_wall_edit_defaults0()
        {
            // Raised for the whole run, so control events fired by the assignments below return
            // early in the action methods until the flag is cleared at the end.
            this.m_defaults_is_running= true;
            DataKey dk= new DataKey();
            object[] obj_arr;

            // AUSWERTUNG
        
            // Objekt- und KeyListen initialisieren

            // Objekt-Pointer ( kReadWrite)
            Ename e= new Ename();
            DtaFilePointer obj= new DtaFilePointer();

            if (Main.editObj(ref e, "WALL"))
                obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, e);

            // Eigenschaften
            int[]	bt_lst= new int[]{ };
            object[] bt_lst0= new object[]{ };

            // Only the number of layers matters here, so the keys are not sorted.
            dk.set( "SN");
            bt_lst0= Main.lobjDir( obj, dk);
            if (bt_lst0 != null && bt_lst0.Length > 0)
            {
                bt_lst= new int[bt_lst0.Length];
                bt_lst0.CopyTo(bt_lst, 0);
            }


            // Typ Land ⇒ Umbrechungsschlüssel
            dk.set(new object[]{ "*WALL_EDIT*", "COUNTRY" });
            // The dialog's own country comes first. If it is empty, the global "_COUNTRY" is used
            // and written back further down, so later calls find the dialog value.
            string ctry= "";
            Main.cfgGet(dk, ref ctry);
            // Fallback for the first use of the dialog.
            if (ctry.Length == 0)
                Main.cfgGet("_COUNTRY", ref ctry);

            // Hilfe MODE
            dk.set(new object[]{ "*WALL_EDIT*", "MODE" });
            string mode= "";
            // Writes "SHELL" only when no mode has been stored yet.
            if ( !Main.cfgGet(dk, ref mode)) {
                mode= "SHELL";
                Main.cfgSet(dk, mode);
            }

            // wieverwenden
            obj_arr= new object[]{ "SYMBOL", "LEN" };
            dk.set( obj_arr );
            double mval_len= double.MaxValue;
            obj.get(dk, ref mval_len);

            obj_arr= new object[]{ "SYMBOL", "MAKE" };
            dk.set( obj_arr );
            // 1 stands for symbol and any other value for line; "is_symbol" writes 1 and "is_line"
            // writes 0.
            int mval_make= int.MaxValue;
            obj.get(dk, ref mval_make);

            // 1. REGISTERKARTE
            //*******************************

            if (bt_lst != null && bt_lst.Length > 0)
            {
                // Registerkarten nur für Symbole ⇒ Linienzug 1 Registerkarte
                if ( mval_make == 1 )
                {
                    // A symbol enables only the connection tab; a line enables both the connection
                    // and the corner tabs.
                    this.tab_border.Enabled= true;
                    this.tab_corner.Enabled= false;
                }
                else
                {
                    this.tab_border.Enabled= true;
                    this.tab_corner.Enabled= true;
                }
            }
            else
            {
                // Without layers neither tab has anything to show.
                this.tab_border.Enabled= false;
                this.tab_corner.Enabled= false;
            }

	        // original nicht verändern
            bool is_orig= false;
            // Any "*WALL*" "ORIG" entry in the configuration hides the construction choice, as
            // does symbol mode.
            if ( Main.cfgGet(new object[]{"*WALL*", "ORIG" }) != null)
                is_orig= true;

            // The construction group applies only to line walls that are not marked "ORIG".
            if ( is_orig || mval_make == 1)
            {
                this.gb_construction.Visible= false;
                radio_nrm.Visible= false;
                radio_poly.Visible= false;
            }
            else
            {
                this.gb_construction.Visible= true;
                radio_nrm.Visible= true;
                radio_poly.Visible= true;

                // Rechteck oder Polygon
                string mval_cons= "";
                 // A wall without "CONS" gets "N" written into the object here, so this display
                 // method also changes data.
                 obj.lobjGet( "CONS", ref mval_cons);
                 if (mval_cons.Length==0)
                 {
                    obj.lobjSet( "CONS", "N");
                    mval_cons= "N";
                 }

                 // Any value other than "N" or "P" leaves both radio buttons as they were.
                 if (mval_cons== "N")
                 {
                    radio_nrm.Checked= true;
                    radio_poly.Checked= false;
                 }
                 else if (mval_cons == "P")
                 {
                    radio_nrm.Checked= false;
                    radio_poly.Checked= true;
                 }
            }
        

            // 2. REGISTERKARTE
            //
            // Eckstoßmodus 
            //*******************************

            dk.set(new object[]{ "*WALL_EDIT*", "COUNTRY" });
            // Stores the country chosen above, which may be the global fallback.
            Main.cfgSet(dk, ctry);


            // Freigabe
            if (bt_lst != null && bt_lst.Length > 0)
            {
                // Favourite saving, header text, preview and label generator are only available
                // while the wall has layers.
                this.athFavoritCtrl1.SaveBtn.Enabled= true;
                // Header line built from the whole object (root key "").
                obj_label.Text = Main.objLabelHeader(obj.get(""));

                this.pb_img.Enabled= true;
                btn_txtgen.Enabled= true;
            }
            else
            {
                this.athFavoritCtrl1.SaveBtn.Enabled= false;
                obj_label.Text = "";

                this.pb_img.Enabled= false;
                btn_txtgen.Enabled= false;
            }

            // Felder initialisieren
            tb_len.setVal( mval_len);
            // The width field and its pick button make sense only for a symbol with at least one
            // layer.
            if (bt_lst != null && bt_lst.Length > 0 && mval_make == 1)
            {
                tb_len.Visible= true;
                btn_len.Visible= true;
            }
            else
            {
                tb_len.Visible= false;
                btn_len.Visible= false;
            }

            // Cleared only at the very end, so all control events above were ignored.
            this.m_defaults_is_running= false;

        }




        //*************************************************************************************
        //*
        //*********
        public void ath_wall_edit_shell_action(string key)
        {
            // Same guard as in the other action methods.
            if (this.m_defaults_is_running)
                { return; }

            DataKey dk= new DataKey();
            object[] obj_arr;

            // Objekt- und KeyListen initialisieren

            // Objekt-Pointer ( kReadWrite)
            Ename e= new Ename();
            DtaFilePointer obj= new DtaFilePointer();

            if (Main.editObj(ref e, "WALL")) {
                // Objekt-Pointer ( kReadWrite)
                obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, e);
            }



            // Empty by default, so the loops below run zero times for a wall without layers.
            int[] bt_lst= new int[]{ };
            object[] bt_lst0= new object[]{ };

            dk.set( "SN");
            bt_lst0= Main.lobjDir( obj, dk);
            if (bt_lst0 != null && bt_lst0.Length > 0)
            {
                Array.Sort(bt_lst0);
                bt_lst= new int[bt_lst0.Length];
                bt_lst0.CopyTo(bt_lst, 0);
            }

            // in cfg steht die Auswahl
            int mval_bt= 0;
            // The selected layer comes from the configuration. If that key is not among the
            // layers, for instance 4 with layers [1, 2, 5], the first sorted key (1) is taken and
            // stored.
            bool is_cfg_bt= Main.cfgGet(new object[]{"*WALL_EDIT*", "BT" }, ref mval_bt);

            // With no layers the stored value is kept as it is, and is_cfg_bt tells whether one
            // existed at all.
            if (bt_lst != null && bt_lst.Length > 0 && Array.IndexOf(bt_lst, mval_bt) == -1)
            {
                mval_bt= bt_lst[0];
                Main.cfgSet(new object[]{"*WALL_EDIT*", "BT" }, mval_bt);
                is_cfg_bt= true;
            }


            string[]				mat_lst= new string[]{ };
            MatMgr mat_mgr= new MatMgr();
            // All drawing materials; "SYSTEM" is placed in front, so ["A", "B"] becomes ["SYSTEM",
            // "A", "B"].
            mat_mgr.matDrawAll(ref mat_lst, true);

            // One slot more than the material list, filled from index 1 so that index 0 stays free
            // for "SYSTEM".
            string[]				mat_lst3= new string[mat_lst.Length + 1];
            if (mat_lst.Length > 0) { mat_lst.CopyTo(mat_lst3, 1); }
            mat_lst3[0]= "SYSTEM";

            // Keys of this item are the valid material names; a layer material not among them
            // falls back to the first key.
            DataItem				mval_mat_source= mat_mgr.matTxt(mat_lst3, "-1");

            string mval_mat= "";

            if (is_cfg_bt)
            {
                dk.set(new object[]{ "SN", mval_bt, "GEN", "MAT" });
                obj.get(dk, ref mval_mat);
            }

            object[] mval_key= new object[]{ };
            mval_mat_source.getKeyList(ref mval_key);
            // Missing or unknown material of the selected layer is replaced by the first valid
            // key.
            if (Array.IndexOf(mval_key, mval_mat) == -1) 
                mval_mat= (string)mval_key[0];

            // The five possible layer types with their labels, in combo box order.
            DataItem mval_src= ath_wall_sources();

            string mval_type= "";

            if (is_cfg_bt)
            {
                dk.set(new object[]{ "SN", mval_bt, "GEN", "TYPE" });
                obj.get(dk, ref mval_type);
            }
            // An empty type becomes "WALL" here, whereas the defaults methods use "SHELL"; the
            // branches below that test for "SHELL" are then not taken for such a layer.
            if (mval_type.Length== 0)
				mval_type= "WALL";

            double mval_thick= double.MaxValue;

            // Thickness is looked up as "THICK" first. If it is missing, a sheet layer ("BLECH")
            // computes it from its GEN data through Main.sheetCsD0, and other types read "D".
            obj.get(new object[]{ "SN", mval_bt, "GEN", "THICK" }, ref mval_thick);

            // The fallback applies only when a layer is selected.
            if (mval_thick == double.MaxValue && is_cfg_bt)
            {
                if (mval_type == "BLECH") {
                    DataItem mval= obj.get(new object[]{"SN", mval_bt, "GEN"});
                    Main.sheetCsD0(ref mval_thick, mval);
                }
                else
                    obj.get(new object[]{ "SN", mval_bt, "GEN", "D" }, ref mval_thick);
            }

            double mval_chamfer= double.MaxValue;
            if (is_cfg_bt)
            {
                dk.set(new object[]{ "SN", mval_bt, "GEN", "CHAMFER" });
                obj.get(dk, ref mval_chamfer);
            }
            // A layer without chamfer counts as 0, which the thickness and chamfer limits below
            // rely on.
            if (mval_chamfer == double.MaxValue)
                mval_chamfer= 0.0;


            // Datenstrukturen jetzt setzen
            if (key == "is_line")
            {
                // Line mode is 0; both refresh calls follow because tab enabling and the width
                // field depend on it.
                obj_arr= new object[]{ "SYMBOL", "MAKE" };
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, 0);
                ath_wall_edit_defaults0();
                ath_wall_edit_shell_defaults();
            }
		
            else if (key == "is_symbol")
            {
                // Symbol mode is 1.
                obj_arr= new object[]{ "SYMBOL", "MAKE" };
                dk.set(obj_arr);
                obj.set(dk, 1);
                ath_wall_edit_defaults0();
                ath_wall_edit_shell_defaults();
            }

            else if (key == "bt_lst")
            {
                // List rows follow the sorted key order, so row 1 of keys [1, 2, 5] maps to key 2.
                int mval_lst = lb_bt_lst.SelectedIndex;
                int mval_bt2 = int.MaxValue;
                // Key of the clicked row; it becomes the new selection in the configuration.
                mval_bt2 = bt_lst[mval_lst];

                // speichern im CFG
                dk= new DataKey();
                dk.set(new object[]{"*WALL_EDIT*", "BT" });
                if (mval_bt2 != int.MaxValue)
                    Main.cfgSet(dk, mval_bt2);
                ath_wall_edit_shell_defaults();
            }

            // HINZU NACH/embed
            else if (key == "add_next")
            {
                // Example with layers [1, 2, 3] and row 0 (key 1) selected: steps = 3 − 1 = 2.
                // "add" copies layer 1 to key 4 and selects it. Two "up" steps move the copy to
                // key 3 and then to key 2, directly below the selection.
                if (is_cfg_bt == true) {
                
                    // LSP muss die neue Schicht vorher einfügen, nicht wie gewlünscht nachher
                    m_add_next= true;

                    // merken
                    int mval_lst = lb_bt_lst.SelectedIndex;

                    // Schritte bis zum Ende
                    int mval_steps = bt_lst.Length - (lb_bt_lst.SelectedIndex + 1);
                    // Runs the whole "add" action with its own pointer; m_add_next stops it from
                    // refreshing the display.
                    ath_wall_edit_shell_action("add");

                    // die neue Schicht an die gewünschte Position bringen
                    for (int i=0; i<mval_steps; i++)
                        ath_wall_edit_shell_action("up");

                    // Cleared before the renumbering so the refresh calls below run normally
                    // again.
                    m_add_next= false;

                    // neue Schicht-Key holen
                    dk= new DataKey();
                    // The whole "SN" branch is read, renumbered and written back.
                    dk.set("SN");
                    DataItem mval = null;
                    if (obj != null) mval= obj.get( dk);
                    // The new layer sits at the position just below the remembered row in the
                    // renumbered key list.
                    mval = ath.sn_renumber(mval);
                    obj.set(dk, mval);
                    mval_key = new object[]{};
                    if (mval != null) mval.getKeyList(ref mval_key);
                    // Row mval_lst + 1 is the inserted layer. In the example above this is
                    // position 1 of the renumbered keys.
                    int mval_bt_new= (int)mval_key[mval_lst + 1];

                    // im CFG korrigieren
                    dk= new DataKey();
                    dk.set(new object[]{ "*WALL_EDIT*", "BT" });
                    Main.cfgSet(dk, mval_bt_new);
                    // Refreshes the display after the insertion is complete.
                    ath_wall_edit_defaults0();
                    ath_wall_edit_shell_defaults();
                }
            }

            else if (key == "add")
            {
                // mit verschieben
                if (is_cfg_bt == true && bt_lst.Length > 0) {

                    // finde ungenutzen Key
                    int mval_bt_new= int.MaxValue;
                    // Searches the highest key. With layers [1, 2, 5] the new key is 6, and the
                    // data of the selected layer is copied there.
                    int mval_bt3= int.MinValue;
                    foreach (int i in bt_lst)
                        if (i > mval_bt3)
                            mval_bt3= i;

                    // At least one key exists in this branch, so the search always finds a value.
                    if (mval_bt3 != int.MinValue)
                        mval_bt_new= mval_bt3 + 1;

                    // Daten verschieben
                    dk.set(new object[]{ "SN", mval_bt });
                    DataItem mval_data= null;
                    // Whole item of the selected layer, all sub-keys included.
                    mval_data= obj.get(dk);
                    if (mval_data != null)
                    {
                        dk.set(new object[]{ "SN", mval_bt_new });
                        obj.set(dk, mval_data);
                    }

                    // im CFG korrigieren
                    dk= new DataKey();
                    dk.set(new object[]{"*WALL_EDIT*", "BT" });
                    // The copy becomes the selected layer.
                    Main.cfgSet(dk, mval_bt_new);
                    if ( ! m_add_next)
                        ath_wall_edit_shell_defaults();
                }

                // ohne verschieben
                else {
                    // No layer selected or none present: a fresh default layer is created under
                    // the highest key + 1. The search starts at 0, so the first layer of an empty
                    // wall gets key 1.
                    int mval_bt_new= int.MaxValue;
                    // Starting at 0 keeps new keys at 1 or above.
                    int mval_bt3= 0;
                    foreach (int i in bt_lst)
                        if (i > mval_bt3) mval_bt3= i;
                    mval_bt_new= mval_bt3 + 1;

                    // Default layer data from Main.shellInit, or an empty item if that returns
                    // null.
                    DataItem defShell = Main.shellInit();
                    if (defShell == null)
                        defShell = new DataItem();

                    // These four keys are set without a value before the item is stored.
                    defShell.set("L_RAD");
                    defShell.set("L_ANG");
                    defShell.set("R_RAD");
                    defShell.set("R_ANG");
                    dk.set(new object[]{ "SN", mval_bt_new, "GEN" });
                    if (obj != null)
                        obj.set(dk, defShell);

                    // A new layer starts with corner join 0.
                    dk.set(new object[]{"SN", mval_bt_new, "CORNER", "JOIN" });
                    if (obj != null)
                        obj.set(dk, 0);

                    // im CFG korrigieren
                    dk= new DataKey();
                    dk.set(new object[]{"*WALL_EDIT*", "BT" });
                    if (mval_bt_new != int.MaxValue)
                        Main.cfgSet(dk, mval_bt_new);
                    if ( !m_add_next)
                        ath_wall_edit_shell_defaults();
                }

                // Runs after both branches so tab enabling and the header see the new layer count.
                ath_wall_edit_defaults0();
            }

            else if (key == "rem")
            {
                // in der Mitte ⇒ immer auf die untere Schicht
                int mval_next= int.MaxValue;
                // Example with keys [1, 2, 3, 4]: deleting 2 (index 1) gives v = 2 and selects key
                // 3. Deleting 3 selects 4, and deleting 4 selects 3. With keys [1, 2], deleting 1
                // finds no key, and the stored selection is cleared.
                int mval_v= System.Array.IndexOf(bt_lst, mval_bt) + 1;

                // unten
                if (mval_v != -1 && bt_lst.Length - 1 > mval_v)
                    mval_next= bt_lst[mval_v];

                // Ende ⇒ oben
                if (mval_next == int.MaxValue && System.Array.IndexOf(bt_lst, mval_bt) != -1 && bt_lst.Length > 2)
                {
                    // Last row deleted: the row above becomes the selection; otherwise the last
                    // key does.
                    if (System.Array.IndexOf(bt_lst, mval_bt) == bt_lst.Length - 1)
                        mval_next= bt_lst[bt_lst.Length - 2];
                    else
                        mval_next= bt_lst[bt_lst.Length - 1];
                }

                // Daten löschen
                dk.set(new object[]{ "SN", mval_bt});
                // Writing null under the layer key removes its data.
                obj.set(dk, (DataItem)null);

                // speichern im CFG
                dk= new DataKey();
                dk.set(new object[]{"*WALL_EDIT*", "BT" });
                // No next key: the stored selection is cleared, and the next defaults run chooses
                // the first layer again.
                if (mval_next != int.MaxValue)
                    Main.cfgSet(dk, mval_next);
                else
                    Main.cfgSet(dk, (string)null);

                ath_wall_edit_defaults0();
                ath_wall_edit_shell_defaults();
            }

            // nach oben
            else if (key == "up")
            {
                // Normally the selected list row gives the position.
                int mval_lst = lb_bt_lst.SelectedIndex;

                // wenn eine neue Schicht sofort bearbeitet wird
                if (m_add_next)
                    mval_lst= System.Array.IndexOf(bt_lst, mval_bt);

                // The top row or no selection gives int.MaxValue as the key above.
                int mval_bt2 = mval_lst != 0 && mval_lst !=  -1 ? bt_lst[mval_lst - 1] : int.MaxValue;
            
                DataItem mval = null;
                dk.set(new object[]{ "SN",  mval_bt2});
                // The data above is read first, because the write below replaces it.
                if (obj != null && obj.get(dk) != null)
                    mval = new DataItem(obj.get(dk));

                dk.set(new object[]{ "SN", mval_bt});
                // Swaps the data of the two keys; the keys themselves stay in place.
                if (obj != null && obj.get(dk) != null)
                {
                    DataItem mval2= new DataItem(obj.get(dk));
                    dk.set(new object[]{ "SN", mval_bt2 });
                    obj.set(dk, mval2);
                    dk.set(new object[]{ "SN", mval_bt });
                    obj.set(dk, mval);
                }

                dk= new DataKey();
                dk.set(new object[]{ "*WALL_EDIT*", "BT" });
                // The selection moves to the upper key, so the highlight follows the moved layer.
                // Example: row 2 of keys [1, 2, 3] leaves the data of 3 at key 2, and key 2 is
                // selected.
                Main.cfgSet(dk, mval_bt2);
                if ( ! m_add_next)
                    ath_wall_edit_shell_defaults();
            }

            // nach unten
            else if (key == "down")
            {
                // Mirror of "up". Unlike "up", it always refreshes, because "add_next" never moves
                // downwards.
                int mval_lst = lb_bt_lst.SelectedIndex;
                // The bottom row or no selection gives int.MaxValue as the key below.
                int mval_bt2 = mval_lst != -1 && mval_lst != bt_lst.Length - 1 ? bt_lst[mval_lst + 1] : int.MaxValue;

                DataItem mval= null;
                dk.set(new object[]{ "SN", mval_bt2 });
                if (obj != null && obj.get(dk) != null)
                    mval= new DataItem(obj.get(dk));
                dk.set(new object[]{ "SN", mval_bt });
                if (obj != null && obj.get(dk) != null)
                {
                    DataItem mval2= new DataItem(obj.get(dk));
                    dk.set(new object[]{ "SN", mval_bt2 });
                    obj.set(dk, mval2);
                    dk.set(new object[]{ "SN", mval_bt });
                    obj.set(dk, mval);
                }

                dk= new DataKey();
                dk.set(new object[]{ "*WALL_EDIT*", "BT" });
                Main.cfgSet(dk, mval_bt2);
                // Refresh with the selection on the lower key.
                ath_wall_edit_shell_defaults();
            }


            // neuen Datentyp
            else if (key == "source")
            {
                // Combo rows follow the key order of ath_wall_sources, as filled by
                // ath_wall_edit_shell_defaults.
                int mval = cb_source.SelectedIndex;
                obj_arr= new object[]{ };
                mval_src.getKeyList(ref obj_arr);
                // Key of the chosen source: "SHELL", "DM", "FOLIE", "BLECH" or "SPACE".
                string mval_source = (string)obj_arr[mval];

                // A foil with material "SPACE" counts as source "SPACE", so choosing the source
                // that is already shown changes nothing.
                string compare = mval_type;
                if (mval_type == "FOLIE" && mval_mat == "SPACE")
                    compare = "SPACE";

                if (compare != mval_source)
                {

                    // DM-Schichte
                    if (mval_source == "DM")
                    {
                        // Replaces the layer's GEN data with "DM" defaults. A stored corner join
                        // of 1, 2 or 3 is kept; anything else becomes 1.
                        DataItem defDM = Main.panelDmGen( -1, "");
                        defDM.set("CONS");

                        dk.set(new object[]{ "SN", mval_bt, "CORNER", "JOIN" });
                        int mval_0 = int.MaxValue;
                        obj.get(dk, ref mval_0);

                        // For "DM" the join values 1 to 3 are the valid ones.
                        if (mval_0 != 1 && mval_0 != 2 && mval_0 != 3)
                            mval_0 = 1;

                        dk.set(new object[]{ "SN", mval_bt, "GEN" });
                        obj.set(dk, defDM);

                        dk.set(new object[]{ "SN", mval_bt, "CORNER", "JOIN" });
                        obj.set(dk, mval_0);

                        ath_wall_edit_shell_defaults();
                    }

                    // SCHALE
                    else if (mval_source == "SHELL")
                    {
                        // New shell defaults, with the previous thickness carried over.
                        DataItem defShell= Main.shellInit();
                        defShell.set("THICK", mval_thick);

                        dk.set(new object[]{ "SN", mval_bt, "GEN" });
                        obj.set(dk, defShell);

                        ath_wall_edit_shell_defaults();
                    }

                    // BLECH
                    else if (mval_source == "BLECH")
                    {

                        // gemerkt, ⇒ Sys Verwendung
                        DataItem mark_blech= Main.cfgGet("*HZ_BLECH*");

                        // Defaults kommen jetzt dazu
                        Main.hzBlInit();

                        // Mat
                        dk.set(new object[]{"*HZ_BLECH*", "MAT" });
                        // Material from the sheet configuration, which Main.hzBlInit has just
                        // filled with its defaults.
                        mval_mat= "";
                        Main.cfgGet(dk, ref mval_mat);

                        // unit-Test
                        int mval_unit= int.MaxValue;
                        // Sheet thickness taken from the configuration item through
                        // Main.sheetCsD0.
                        Main.sheetCsD0(ref mval_thick, Main.cfgGet("*HZ_BLECH*"));
                        // −1 stands for an unknown source unit when the configuration stores none.
                        lUnit from_unit= (lUnit)(-1);
                        if (Main.cfgGet(new object[]{"*HZ_BLECH*", "INSUNIT" }, ref mval_unit))
                            from_unit= (lUnit)mval_unit;
                        // The target is inch for an imperial drawing unit and mm otherwise.
                        lUnit to_unit= Main.acad_unit_imperial((lUnit)Main.acadUnitGet()) ? lUnit.INCH : lUnit.mm;
                        // Converts the thickness in place from the configured unit to that target.
                        Main.acad_unit_cv(ref mval_thick, from_unit, to_unit);

                        // Builds the sheet layer from material and thickness.
                        DataItem defBlech= Main.panelBlechGen(mval_mat, mval_thick, "");

                        dk.set(new object[]{"SN", mval_bt, "CORNER", "JOIN" });
                        int mval_0= int.MaxValue;
                        obj.get(dk, ref mval_0);

                        // For sheet, joins 0 to 2 are kept; anything else becomes 0.
                        if (mval_0 != 0 && mval_0 != 1 && mval_0 != 2)
                            mval_0= 0;

                        dk.set(new object[]{ "SN",  mval_bt, "GEN" });
                        obj.set(dk, defBlech);

                        dk.set(new object[]{ "SN", mval_bt, "CORNER", "JOIN" });
                        obj.set(dk, mval_0);

                        // After this refresh the "*HZ_BLECH*" configuration saved at the start is
                        // put back, so the defaults added here do not remain.
                        ath_wall_edit_shell_defaults();

                        // wieder merken
                        Main.cfgSet("*HZ_BLECH*", mark_blech);
                    }

                    // FOLIE
                    else if (mval_source == "FOLIE" || mval_source == "SPACE")
                    {
                        // Foil and "SPACE" share this branch and differ only in material. Example:
                        // configured material "PE" is remembered in m_fo_mat; "SPACE" then uses
                        // "SPACE", and a later "FOLIE" uses "PE" again.
                        Main.hzFoInit();

                        // Mat
                        dk.set(new object[]{"*HZ_FOLIE*", "MAT" });
                        mval_mat= "";
                        Main.cfgGet(dk, ref mval_mat);

                        // A configured "SPACE" material does not replace the remembered foil
                        // material.
                        if (mval_mat != "SPACE")
                            m_fo_mat = mval_mat;

                        // The chosen source decides the material.
                        if (mval_source == "SPACE")
                            mval_mat = "SPACE";
                        else
                            mval_mat = m_fo_mat;

                        // getestete Dicke vom Blech holen
                        mval_thick= double.MaxValue;
                        // Foil thickness comes from the configured "D".
                        Main.cfgGet(new object[]{"*HZ_FOLIE*", "D" }, ref mval_thick);

                        // unit-Test
                        lUnit from_unit= (lUnit)(-1);	int mval_unit= int.MaxValue;
                        // Unlike the sheet branch, the target unit is the drawing unit itself.
                        if (Main.cfgGet(new object[]{"*HZ_FOLIE*", "INSUNIT" }, ref mval_unit))
                            from_unit= (lUnit)mval_unit;	lUnit to_unit= (lUnit)Main.acadUnitGet();
                        Main.acad_unit_cv(ref mval_thick, from_unit, to_unit);

                        // An empty item stands in if no foil data can be built.
                        DataItem defFolie= Main.panelFoGen(mval_mat, mval_thick, "");
                        if (defFolie == null)
                            defFolie = new DataItem();

                        // Radius 0 for the new foil layer.
                        defFolie.set("R", 0.0);

                        dk.set(new object[]{ "SN", mval_bt, "CORNER", "JOIN" });
                        int mval_0= int.MaxValue;
                        obj.get(dk, ref mval_0);

                        // Same join limits as for sheet: 0 to 2, otherwise 0.
                        if (mval_0 != 0 && mval_0 != 1 && mval_0 != 2)
                            mval_0= 0;

                        dk.set(new object[]{"SN", mval_bt, "GEN" });
                        obj.set(dk, defFolie);

                        dk.set(new object[]{ "SN", mval_bt, "CORNER", "JOIN" });
                        obj.set(dk, mval_0);
                        ath_wall_edit_shell_defaults();
                    }
                }
            }

            // editieren
            else if (key == "edit")
            {
                // Stays null when editing is cancelled, so nothing is written back.
                DataItem mval = null;
                // ins CAD schreiben zur Bearbeitung
                if (mval_type == "SHELL")
                {
                    // Shell layers are edited through a separate "SHELL" edit object: the layer's
                    // GEN data is copied there, ShellDlg edits it, and the result is read back.
                    Ename e3= new Ename();
                    DtaFilePointer obj2= new DtaFilePointer();
                    if (Main.editObj(ref e3, "SHELL")) {
                        // Objekt-Pointer ( kReadWrite)
                        obj2= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, e3);
                    }

                    // GEN data of the selected layer, the input of the shell dialog.
                    dk.set(new object[]{ "SN", mval_bt, "GEN" });
                    DataItem item2= null;
                    item2= obj.get(dk);

                    dk.set("GEN");
                    // Copied only when both the layer data and the edit object exist.
                    if (item2 != null && obj2 != null)
                        obj2.set(dk, item2);

                    // LAST
                    Main.shellInit();

                    // Modal; m_ret of 1 counts as confirmed.
                    ShellDlg dlg = new ShellDlg();
                    dlg.ShowDialog();
                    // On confirm, the edited GEN is read back, and "LEFT" and "RIGHT" are set to 1
                    // before it goes back to the layer.
                    if (dlg.m_ret == 1)
                    {
                        dk.set("GEN");
                        mval= obj2.get(dk);
                        if (mval != null)
                        {
                            mval.set("LEFT", 1);
                            mval.set("RIGHT", 1);
                        }
                    }

                    // The edit object's pointer is released in every shell case.
                    DtaFilePointer.close(ref obj2);
                }
                else
                {
                    // Other types go through the generic object editor.
                    DataItem item= null;
                    dk.set(new object[]{ "SN", mval_bt, "GEN" });
                    item= obj.get(dk);
                    // Foil items get "SN" 1 before editing, as in ath_wall_bt_label.
                    if (mval_type == "FOLIE" && item != null)
                        item.set("SN", 1);

                    mval = null;
                    // LAST
                    mval= (DataItem)SolriNia.LspFcn.athObjEdit(item, 1);
                }

                // Only a confirmed result is stored.
                if (mval != null)
                {
                    // For "DM", the thickness "D" is mirrored into "S" and "E", and "CONS" is set
                    // without a value.
                    if (mval_type == "DM")
                    {
                        double e_mval_thick= double.MaxValue;
                        if (mval.get("D", ref e_mval_thick))
                        {
                            mval.set("S", e_mval_thick);
                            mval.set("E", e_mval_thick);
                        }
                        mval.set("CONS");
                    }

                    // The edited data replaces the layer's GEN.
                    dk.set(new object[]{ "SN", mval_bt, "GEN" });
                    if (mval != null)
                        obj.set(dk, mval);

                    ath_wall_edit_shell_defaults();
                }
            }




            // Material holen
            else if (key == "mat_edit") 
            {
	
                // Material picker limited to "EDGE" materials for sheet and to "SYSTEM" materials
                // otherwise.
                DlgEnvMatTree dlg= new DlgEnvMatTree();
                // One filter entry chosen by layer type.
                dlg.filter= new string[]{ (mval_type == "BLECH") ? "EDGE" : "SYSTEM" };
                dlg.bFull= false;
                dlg.bAll= true;
                string tmpDb= "";
                // Looks up the help file for the picker.
                Dlg.helpFind("~", ref tmpDb);
                ((DlgEnv)dlg).helpFile= tmpDb;
                // Hilfe überschreiben
                ((DlgEnv)dlg).helpTopic = "~_MAT_SELECT";
                string mat = mval_mat;
                // Writes only when the picker returns 1 and a different material was chosen.
                if (Dlg.MatTree(dlg, ref mat) == 1 && mat != mval_mat)
                {
                    // setzen in Spreadsheet
                    dk.set(new object[]{ "SN", mval_bt, "GEN", "MAT" });
                    if (mat != null)
                        obj.set(dk, mat);

                    // löschen falls Standardwert die neue Maße haben
                    dk.set(new object[]{ "SN", mval_bt, "GEN" });
                    // The GEN item is passed through Main.objGen with mode 2 after the material
                    // change and stored again.
                    DataItem tmp = obj.get(dk);
                    // Main.objGen works on the item by reference, so tmp is what gets written
                    // back.
                    Main.objGen(ref tmp, 2);
                    if (tmp != null) obj.set(dk, tmp);

                    ath_wall_edit_shell_defaults();
                }
            }

            // DICKE
            else if (key == "thick")
            {
                // is_val records whether the box held a number; a failed read leaves MaxValue.
                double mval_val= double.MaxValue;
                bool is_val= tb_thick.getVal(ref mval_val);

                // SCHALE
                if (mval_type == "SHELL")
                {
                    // KORREKTUR mind. Dicke
                    mval_chamfer= System.Math.Min(mval_chamfer, 0.5 * mval_val);
            
                    // Shell chamfer is capped at half the new thickness before the thickness is
                    // stored. Example: chamfer 8 and thickness 10 give chamfer 5.
                    dk.set(new object[]{"SN", mval_bt, "GEN", "CHAMFER" });
                    if (mval_chamfer != double.MaxValue)
                        obj.set(dk, mval_chamfer);
                }

                // Shows the value back in the box's format.
                if (mval_val != double.MaxValue)
                    tb_thick.setVal(mval_val);


                // Shells store the thickness as "THICK" and other types as "D". Nothing is written
                // when the value did not change.
                if (mval_val != mval_thick) 
                {
                    // Spreadsheet aktuelle Verzeichnis
                    if (mval_type == "SHELL")
                        dk.set(new object[]{ "SN", mval_bt, "GEN", "THICK" });
                    else
                        dk.set(new object[]{ "SN", mval_bt, "GEN", "D" });

                    // Written only if the box held a number.
                    if (is_val)
                        obj.set(dk, mval_val);

                    // DM-Sonderbehandlung
                    if (mval_type == "DM") {
                        // For "DM" the stored "D" is read back and copied to "S" and "E".
                        dk.set(new object[]{ "SN", mval_bt, "GEN", "D" });
                        double d_w= double.MaxValue;
                        obj.get(dk, ref d_w);
                        // Copied only when "D" exists.
                        if (d_w != double.MaxValue) {
                            dk.set(new object[]{ "SN", mval_bt, "GEN", "S" });
                            obj.set(dk, d_w);
                                dk.set(new object[]{ "SN", mval_bt, "GEN", "E" });
                            obj.set(dk, d_w);
                        }
                        // kein Eck-Zentrum
                    }

                    // Refreshes the shell tab after a changed thickness.
                    ath_wall_edit_shell_defaults();
                }
            }

            // FASE
            else if (key == "is_chamfer")
            {
                // Stores the chamfer switch as 1 or 0; the refresh enables or clears the chamfer
                // box.
                dk.set(new object[]{"SN", mval_bt, "GEN",  "IS_CHAMFER" });
                if (chk_is_chamfer.Checked)
                    obj.set(dk, 1);
                else
                    obj.set(dk, 0);
                ath_wall_edit_shell_defaults();
            }

            else if (key == "chamfer")
            {
                // A chamfer may not exceed half the layer thickness. Example: thickness 12 and
                // input 8 give 6. With a missing thickness the cap is half of MaxValue and has no
                // effect.
                double mval_val= double.MaxValue;
                tb_chamfer.getVal(ref mval_val);

                // KORREKTUR mind. Dicke
                mval_val = System.Math.Min(mval_val, 0.5 * mval_thick);
                // Shows the capped value back in the box.
                if (mval_val != double.MaxValue)
                    tb_chamfer.setVal(mval_val);

                // Stored only when the value changed.
                if (mval_val != mval_chamfer) {
                    dk.set(new object[]{ "SN", mval_bt, "GEN", "CHAMFER" });
                    obj.set(dk, mval_val);
                    ath_wall_edit_shell_defaults();
                }
            }

            else if (key == "is_thick")
            {
                // Wall-level switch; only the preview is redrawn, and the rest of the tab keeps
                // its state.
                obj_arr= new object[]{ "SYMBOL", "IS_THICK" };
                dk.set(obj_arr);
                if (chk_is_thick.Checked)
                    obj.set(dk, 1);
                else
                    obj.set(dk, 0);

                // The preview needs at least one layer.
                if (bt_lst != null && bt_lst.Length > 0)
                    image( obj);
            }

            // Every path of this method ends here.
            DtaFilePointer.close(ref obj);
        }


        //*************************************************************************************
        //*
        //*********
        public void ath_wall_edit_shell_defaults()
        {
            // Set for the whole refresh so the events of the filled controls are ignored.
            this.m_defaults_is_running= true;

            DataKey dk= new DataKey();
            object[] obj_arr;

            Ename e= new Ename();
            DtaFilePointer obj= new DtaFilePointer();

            if (Main.editObj(ref e, "WALL")) {
                // Objekt-Pointer ( kReadWrite)
                obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, e);
            }


            int[] bt_lst= new int[]{ };
            object[] bt_lst0= new object[]{ };

            dk.set( "SN");
            bt_lst0= Main.lobjDir( obj, dk);
            if (bt_lst0 != null && bt_lst0.Length > 0)
            {
                Array.Sort(bt_lst0);
                bt_lst= new int[bt_lst0.Length];
                bt_lst0.CopyTo(bt_lst, 0);
            }


            // in cfg steht die Auswahl
            int mval_bt= 0;
            // Same rule as in the action: a key that no longer exists is replaced by the first
            // sorted key and stored.
            bool is_cfg_bt= Main.cfgGet(new object[]{"*WALL_EDIT*", "BT" }, ref mval_bt);

            // With layers the preview is usable; without layers it is disabled.
            if (bt_lst != null && bt_lst.Length > 0)
            {
                if (Array.IndexOf(bt_lst, mval_bt) == -1)
                {
                    mval_bt= bt_lst[0];
                    Main.cfgSet(new object[]{ "*WALL_EDIT*", "BT" }, mval_bt);
                    is_cfg_bt= true;
                }

                // Enabled only while the wall has layers.
                pb_img.Enabled= true;
            }
            else
                pb_img.Enabled= false;
        

            // Material holen
            string[]				mat_lst= new string[]{ };
            MatMgr mat_mgr= new MatMgr();
            mat_mgr.matDrawAll(ref mat_lst, true);

            string[]				mat_lst3= new string[mat_lst.Length + 1];
            if (mat_lst.Length > 0) { mat_lst.CopyTo(mat_lst3, 1); }
            mat_lst3[0]= "SYSTEM";

            // Same material list as in the action, "SYSTEM" first.
            DataItem mval_source= mat_mgr.matTxt(mat_lst3, "-1");

            string mval_mat= "";

            if (is_cfg_bt) {
                dk.set(new object[]{"SN", mval_bt, "GEN", "MAT" });
                obj.get(dk, ref mval_mat);
            }

            object[] mval_key= new object[]{ };
            mval_source.getKeyList(ref mval_key);
            if (Array.IndexOf(mval_key, mval_mat) == -1) 
                mval_mat= (string)mval_key[0];


            DataItem mval_src= ath_wall_sources();

            string mval_type= "";

            if (is_cfg_bt)
            {
                dk.set(new object[]{ "SN", mval_bt, "GEN", "TYPE" });
                obj.get(dk, ref mval_type);
            }
            // Layers without a type are shown as "SHELL".
            if (mval_type.Length == 0) mval_type= "SHELL";

            // Same thickness lookup: "THICK", then sheet data or "D".
            double mval_thick= double.MaxValue;
            obj.get(new object[]{ "SN", mval_bt, "GEN", "THICK" }, ref mval_thick);

            // The fallback reads apply only when "THICK" is missing and a layer is selected.
            if (mval_thick == double.MaxValue) {
                if (is_cfg_bt) {
                    if (mval_type == "BLECH") {
                        DataItem v= obj.get(new object[]{"SN", mval_bt, "GEN"});
                        Main.sheetCsD0(ref mval_thick, v);
                    }
                    else
                        obj.get(new object[]{"SN", mval_bt, "GEN", "D" }, ref mval_thick);
                }
            }

            obj_arr= new object[]{ "SYMBOL", "LEN" };
            dk.set(obj_arr);
            double mval_len= double.MaxValue;
            obj.get(dk, ref mval_len);

            obj_arr = new object[] { "BORDER", "LEFT", "THICK" };
            dk.set(obj_arr);
            double mval_l_thick = double.MaxValue;
            obj.get(dk, ref mval_l_thick);

            obj_arr = new object[] { "BORDER", "LEFT", "LEN" };
            dk.set(obj_arr);
            double mval_l_len = double.MaxValue;
            obj.get(dk, ref mval_l_len);

            obj_arr = new object[] { "BORDER", "RIGHT", "THICK" };
            dk.set(obj_arr);
            double mval_r_thick = double.MaxValue;
            obj.get(dk, ref mval_r_thick);

            obj_arr= new object[]{ "BORDER", "RIGHT", "LEN" };
            dk.set(obj_arr);
            double mval_r_len= double.MaxValue;
            obj.get(dk, ref mval_r_len);

            obj_arr= new object[]{ "BORDER", "LEFT", "JOIN" };
            dk.set(obj_arr);
            int mval_l_join= int.MaxValue;
            obj.get(dk, ref mval_l_join);

            obj_arr= new object[]{ "BORDER", "RIGHT", "JOIN" };
            dk.set(obj_arr);
            int mval_r_join= int.MaxValue;
            obj.get(dk, ref mval_r_join);

            // Typ Linienzug oder Symbol
            obj_arr= new object[]{ "SYMBOL", "MAKE" };
            dk.set(obj_arr);
            int  mval_make= int.MaxValue;
            // 1 is symbol, anything else is line.
            obj.get(dk, ref mval_make);

            // Schließung
            obj_arr= new object[]{ "SYMBOL", "IS_THICK" };
            dk.set(obj_arr);
            int mval_thick_is_shut= int.MaxValue;
            // Only the value 1 checks the close switch.
            obj.get(dk, ref mval_thick_is_shut);

            // Sets the radio pair to match the stored mode.
            if (mval_make == 1)
            {
                radio_is_symbol.Checked= true;
                radio_is_line.Checked= false;
            }
            else
            {
                radio_is_symbol.Checked= false;
                radio_is_line.Checked= true;
            }

            // Close switch shown from the wall-level "IS_THICK".
            chk_is_thick.Checked= mval_thick_is_shut == 1;

            // Schichten erneut einlesen
            object[] bt_lst05= new object[]{ };

            // The keys are read again and sorted. The list box rows follow this order, as does
            // the sorted list the "bt_lst" action maps rows through.
            dk.set( "SN");
            // The sorted order is what both the list box and the "bt_lst" action rely on.
            bt_lst05= Main.lobjDir( obj, dk);
            if (bt_lst05 != null && bt_lst05.Length > 0)
            {
                Array.Sort(bt_lst05);
                bt_lst= new int[bt_lst05.Length];
                bt_lst05.CopyTo(bt_lst, 0);
            }

            // Stays 0, so the minimum wall length is only the sum of the counted ends.
            double total_len= 0.0;

            // Example: left join 3 with width 200, right join 2 with width 150 give a minimum of
            // 350; a stored length of 300 is raised to 350 and written back.
            double e_l_len = (mval_l_join == 2 || mval_l_join == 3) ? mval_l_len : 0.0;
            double e_r_len = (mval_r_join == 2 || mval_r_join == 3) ? mval_r_len : 0.0;
            // A missing length stays MaxValue.
            mval_len = System.Math.Max(mval_len, (total_len + e_l_len + e_r_len));

            obj_arr= new object[]{ "SYMBOL", "LEN" };
            dk.set(obj_arr);
            // The corrected length is stored unless it is still unknown.
            if (mval_len != double.MaxValue)
                obj.set(dk, mval_len);

            // Feld initialisieren
            lbl_mat.Text = Main.matBez(mval_mat, "-1");

            // Rows are inserted in key order of ath_wall_sources; a source with an empty label
            // gets no row.
            cb_source.Items.Clear();
            obj_arr= new object[]{ };
            if (mval_src != null)
                mval_src.getKeyList(ref obj_arr);
            int mval = int.MaxValue;

            for (int i= 0; i < obj_arr.Length; i++)
            {
                string mval2= "";
                mval_src.get(obj_arr[i], ref mval2);
                // Only sources with a non-empty label get a row.
                if (mval2.Length > 0)
                    cb_source.Items.Insert(i, mval2);

                // A foil with material "SPACE" selects the "SPACE" row.
                string compare = mval_type;
                if (mval_type == "FOLIE" && mval_mat == "SPACE")
                    compare = "SPACE";

                // Index of the row whose key matches the layer's type.
                if (obj_arr[i].GetType() == typeof(string) && (string)obj_arr[i] == compare)
                    mval= i;
            }

            // No match leaves the combo box without a selection.
            if (mval != int.MaxValue)
                cb_source.SelectedIndex= mval;

            if (mval_thick != double.MaxValue)
                tb_thick.setVal( mval_thick);

            // Sheet thickness comes from the sheet data and cannot be typed in.
            tb_thick.Enabled = (mval_type != "BLECH");

            tb_len.setVal( mval_len);
		
            // im DlgBild nicht änderbar
            btn_len.Enabled= !this.isSubDlg();

            // One row per layer, in sorted key order, labelled by ath_wall_bt_label.
            lb_bt_lst.Items.Clear();

            for (int i= 0; i < bt_lst.Length; i++)
            {
                string mval2= "";
                // A layer whose label comes out empty gets no row.
                mval2= ath_wall_bt_label(obj, bt_lst[i]);
                if (mval2.Length > 0)
                    lb_bt_lst.Items.Insert(i, mval2);
            }

            // A selected layer enables the layer controls; without one they are disabled.
            if (is_cfg_bt)
            {
                btn_mat_edit.Enabled= true;
                if (mval_type == "BLECH")
                    tb_thick.Enabled= false;
                else
                    tb_thick.Enabled= true;
                cb_source.Enabled= true;
                btn_edit.Enabled= true;

                radio_is_line.Enabled= true;
                radio_is_symbol.Enabled= true;

                int mval_lst = int.MaxValue;
                // The row index equals the key's position in the sorted list.
                mval_lst = System.Array.IndexOf(bt_lst, mval_bt);
                if (mval_lst != int.MaxValue && lb_bt_lst.Items.Count > 0)
                    lb_bt_lst.SelectedIndex= mval_lst;

                // The close switch applies only to a shell layer in the last row.
                if (mval_type == "SHELL" && mval_lst == lb_bt_lst.Items.Count - 1)
                    chk_is_thick.Enabled= true;
                else
                    chk_is_thick.Enabled= false;

                // Width input only for a symbol with at least one layer.
                if (mval_make== 1 && bt_lst != null && bt_lst.Length > 0)
                {
                    tb_len.Visible= true;
                    btn_len.Visible= true;
                }
                else
                {
                    tb_len.Visible= false;
                    btn_len.Visible= false;
                }

                // Sheet layers have no thickness pick button.
                btn_thick.Enabled= (mval_type != "BLECH");
            }
            else
            {
                tb_len.Visible= false;
                btn_len.Visible= false;

                // Without a selected layer every layer control is disabled.
                btn_mat_edit.Enabled= false;
                tb_thick.Enabled= false;
                chk_is_thick.Enabled= false;
                cb_source.Enabled= false;
                btn_edit.Enabled= false;

                radio_is_line.Enabled= false;
                radio_is_symbol.Enabled= false;

                btn_thick.Enabled= false;

                // No material shown without a layer.
                lbl_mat.Text= "";
            }

            // Dialog-Bild ⇒ nicht änderbar
            if (btn_thick.Enabled && this.isSubDlg())
                btn_thick.Enabled= false;

            // Zusatzfelder SCHALE initializieren
            if (is_cfg_bt)
            {
                // Chamfer controls apply to shell layers only; other types get an unchecked,
                // disabled switch and an empty box.
                if (mval_type== "SHELL")
                {
                    dk.set(new object[]{ "SN", mval_bt, "GEN", "IS_CHAMFER" });
                    int mval_is_chamfer= int.MaxValue;
                    obj.get(dk, ref mval_is_chamfer);

                    dk.set(new object[]{"SN", mval_bt, "GEN", "CHAMFER" });
                    double mval_chamfer= double.MaxValue;
                    obj.get(dk, ref mval_chamfer);

                    if (mval_chamfer == double.MaxValue)
                        mval_chamfer= 0.0;

                    // A switched-on chamfer shows its value; switched off, the box is cleared and
                    // disabled but the switch stays usable.
                    if (mval_is_chamfer == 1) {
                        chk_is_chamfer.Checked= true;
                        chk_is_chamfer.Enabled= true;
                        if (mval_chamfer != double.MaxValue)
                            tb_chamfer.setVal(mval_chamfer);
                        tb_chamfer.Enabled= true;
                    }
                    else {
                        chk_is_chamfer.Checked= false;
                        chk_is_chamfer.Enabled= true;
                        // Cleared text, since no chamfer applies.
                        tb_chamfer.Text= "";
                        tb_chamfer.Enabled= false;
                    }
                }
                else
                {
                    chk_is_chamfer.Checked= false;
                    chk_is_chamfer.Enabled= false;
                    tb_chamfer.Text= "";
                    tb_chamfer.Enabled= false;
                }

            }
            else
            {
                chk_is_chamfer.Checked= false;
                chk_is_chamfer.Enabled= false;
                tb_chamfer.Text= "";
                tb_chamfer.Enabled= false;
            }

            // The label generator button is visible only while layers exist.
            if (bt_lst != null && bt_lst.Length > 0)
                btn_txtgen.Visible= true;
            else
                btn_txtgen.Visible= false;


            // Redraws the preview with the current data.
            if (bt_lst != null && bt_lst.Length > 0)
                image(obj);


            // Im DlgBild nicht änderbar
            bool is_orig_1 = false;
            // This overrides the radio enabling set above: with "ORIG" both radios are locked,
            // otherwise both are enabled, even without a selected layer.
            if (Main.cfgGet(new object[]{"*WALL*", "ORIG" }) != null)
                is_orig_1 = true;

            // Decides the final enabled state of both mode radios.
            if (is_orig_1)
            {
                radio_is_symbol.Enabled = false;
                radio_is_line.Enabled = false;
            }
            else
            {
                radio_is_symbol.Enabled = true;
                radio_is_line.Enabled = true;
            }

            // OK-Button erkennen
            btn_OK.Enabled= bt_lst.Length == 0 ? false : true;

            // Closed before the guard flag is cleared.
            DtaFilePointer.close(ref obj);
            // From here on, control events reach the action methods again.
            this.m_defaults_is_running= false;

        }

        #endregion Schicht

        #region Anschluss

        //*************************************************************************************
        //*
        //*********
        public void ath_wall_edit_border_action(String key)
        {
            // Same guard as in the other action methods.
            if (this.m_defaults_is_running)
                { return; }

            DataKey dk= new DataKey();
            object[] obj_arr;

            Ename e= new Ename();
            DtaFilePointer obj= new DtaFilePointer();

            if (Main.editObj(ref e, "WALL")) {
                // Objekt-Pointer ( kReadWrite)
                obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, e);
            }


            int[] bt_lst= new int[]{ };
            object[] bt_lst0= new object[]{ };

            dk.set( "SN");
            bt_lst0= Main.lobjDir( obj, dk);
            if (bt_lst0 != null && bt_lst0.Length > 0)
            {
                Array.Sort(bt_lst0);
                bt_lst= new int[bt_lst0.Length];
                bt_lst0.CopyTo(bt_lst, 0);
            }


            // Current length and both end settings, all MaxValue when missing.
            obj_arr= new object[]{ "SYMBOL", "LEN" };
            dk.set(obj_arr);
            double mval_len= double.MaxValue;
            obj.get(dk, ref mval_len);

            obj_arr= new object[]{ "BORDER", "LEFT", "JOIN" };
            dk.set(obj_arr);
            int mval_l_join= int.MaxValue;
            obj.get(dk, ref mval_l_join);

            obj_arr= new object[]{ "BORDER", "LEFT", "THICK" };
            dk.set(obj_arr);
            double mval_l_thick= double.MaxValue;
            obj.get(dk, ref mval_l_thick);

            obj_arr= new object[]{ "BORDER", "LEFT", "LEN" };
            dk.set(obj_arr);
            double mval_l_len= double.MaxValue;
            obj.get(dk, ref mval_l_len);

            obj_arr= new object[]{ "BORDER", "RIGHT", "JOIN" };
            dk.set(obj_arr);
            int mval_r_join= int.MaxValue;
            obj.get(dk, ref mval_r_join);

            obj_arr= new object[]{ "BORDER", "RIGHT", "THICK" };
            dk.set(obj_arr);
            double mval_r_thick= double.MaxValue;
            obj.get(dk, ref mval_r_thick);

            obj_arr= new object[]{ "BORDER", "RIGHT", "LEN" };
            dk.set(obj_arr);
            double mval_r_len= double.MaxValue;
            obj.get(dk, ref mval_r_len);

            // Open end: join 0, then the tab is refilled, which also disables the end's thickness
            // and width.
            if (key == "l_open")
            {
                obj_arr= new object[]{ "BORDER", "LEFT", "JOIN" };
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, 0);
                ath_wall_edit_border_defaults();
            }

            else if (key == "l_close")
            {
                // Closed end: join 1.
                obj_arr= new object[]{ "BORDER", "LEFT", "JOIN" };
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, 1);
                ath_wall_edit_border_defaults();
            }

            else if (key == "l_ifast")
            {
                // Before storing join 2, the wall length is raised to cover the ends. Example:
                // left width 200, right join 0, length 150 gives length 200.
                mval_l_join= 2;

                double e_l_len = (mval_l_join == 2 || mval_l_join == 3) ? mval_l_len : 0.0;
                double e_r_len = (mval_r_join == 2 || mval_r_join == 3) ? mval_r_len : 0.0;
                // The same minimum rule as in the shell defaults, computed with the new join.
                mval_len = System.Math.Max(mval_len, (e_l_len + e_r_len));

                tb_len.setVal(mval_len);
                obj_arr= new object[]{ "SYMBOL", "LEN" };
                dk.set(obj_arr);
                obj.set(dk, mval_len);

                obj_arr= new object[]{ "BORDER", "LEFT", "JOIN" };
                dk.set(obj_arr);
                // The join is written after the length.
                obj.set(dk, 2);
                ath_wall_edit_border_defaults();
            }

            else if (key == "l_ofast") 
            {
                // Same as "l_ifast" with join 3.
                mval_l_join= 3;

                double e_l_len = (mval_l_join == 2 || mval_l_join == 3) ? mval_l_len : 0.0;
                double e_r_len = (mval_r_join == 2 || mval_r_join == 3) ? mval_r_len : 0.0;
                mval_len = System.Math.Max(mval_len, (e_l_len + e_r_len));

                tb_len.setVal(mval_len);
                obj_arr= new object[]{ "SYMBOL", "LEN" };
                dk.set(obj_arr);
                obj.set(dk, mval_len);

                obj_arr= new object[]{ "BORDER", "LEFT", "JOIN" };
                dk.set(obj_arr);
                obj.set(dk, 3);
                ath_wall_edit_border_defaults();
            }

            else if (key == "l_thick")
            {
                // Reads the left end thickness and shows it back in the box's format.
                double e_val_l_thick= double.MaxValue;
                tb_l_thick.getVal(ref e_val_l_thick);
                // The box shows the value it just read.
                tb_l_thick.setVal(e_val_l_thick);

                // Writes and redraws only when the value changed; the rest of the tab is not
                // refilled.
                if (e_val_l_thick != mval_l_thick)
                {
                    obj_arr= new object[]{ "BORDER", "LEFT", "THICK" };
                    dk.set(obj_arr);
                    obj.set(dk, e_val_l_thick);
                    // The preview needs at least one layer.
                    if (bt_lst != null && bt_lst.Length > 0)
                        image(obj);
                }
            }

            else if (key == "l_len")
            {
                // Same pattern as "l_thick" for the left end width.
                double e_val_l_len= double.MaxValue;
                tb_l_len.getVal(ref e_val_l_len);
                tb_l_len.setVal(e_val_l_len);

                if (e_val_l_len != mval_l_len)	
                {
                    obj_arr= new object[]{ "BORDER", "LEFT", "LEN" };
                    dk.set(obj_arr);
                    if (obj != null)
                        obj.set(dk, e_val_l_len);
                    if (bt_lst != null && bt_lst.Length > 0)
                        image(obj);
                }
            }


            else if (key == "r_open")
            {
                // Unlike "l_open", this only redraws the preview and does not refill the tab.
                obj_arr= new object[]{ "BORDER", "RIGHT", "JOIN" };
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, 0);

                // Preview redraw only, as noted above.
                if (bt_lst != null && bt_lst.Length > 0)
                    image(obj);
            }

            else if (key == "r_close")
            {
                // Closed right end: join 1, then the tab is refilled.
                obj_arr= new object[]{ "BORDER", "RIGHT", "JOIN" };
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, 1);
                ath_wall_edit_border_defaults();
            }

            else if (key == "r_ifast")
            {
                // Same length rule as on the left: the right width now counts towards the minimum.
                mval_r_join= 2;

                double e_l_len = (mval_l_join == 2 || mval_l_join == 3) ? mval_l_len : 0.0;
                double e_r_len = (mval_r_join == 2 || mval_r_join == 3) ? mval_r_len : 0.0;
                mval_len = System.Math.Max(mval_len, (e_l_len + e_r_len));

                tb_len.setVal(mval_len);

                obj_arr= new object[]{ "SYMBOL", "LEN" };
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, mval_len);

                obj_arr= new object[]{ "BORDER", "RIGHT", "JOIN" };
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, 2);
                ath_wall_edit_border_defaults();
            }

            else if (key == "r_ofast") 
            {
                // Right stop outside: join 3, with the same length rule.
                mval_r_join= 3;

                double e_l_len = (mval_l_join == 2 || mval_l_join == 3) ? mval_l_len : 0.0;
                double e_r_len = (mval_r_join == 2 || mval_r_join == 3) ? mval_r_len : 0.0;
                mval_len = System.Math.Max(mval_len, (e_l_len + e_r_len));

                tb_len.setVal(mval_len);

                obj_arr= new object[]{ "SYMBOL", "LEN" };
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, mval_len);

                obj_arr= new object[]{ "BORDER", "RIGHT", "JOIN" };
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, 3);
                ath_wall_edit_border_defaults();
            }

            else if (key == "r_thick")
            {
                // Reads the right end thickness, shows it back, and stores it when it changed.
                double mval_fr_thick= double.MaxValue;
                tb_r_thick.getVal(ref mval_fr_thick);
                tb_r_thick.setVal(mval_fr_thick);

                if (mval_fr_thick != mval_r_thick)
                {
                    obj_arr= new object[]{ "BORDER", "RIGHT", "THICK" };
                    dk.set(obj_arr);
                    if (obj != null)
                        obj.set(dk, mval_fr_thick);
                    if (bt_lst != null && bt_lst.Length > 0)
                        image(obj);
                }
            }

            else if (key == "r_len")
            {
                // Same pattern for the right end width.
                double mval_fr_len= double.MaxValue;
                tb_r_len.getVal(ref mval_fr_len);
                tb_r_len.setVal(mval_fr_len);

                if (mval_fr_len != mval_r_len)
                {
                    obj_arr= new object[]{ "BORDER", "RIGHT", "LEN" };
                    dk.set(obj_arr);
                    if (obj != null)
                        obj.set(dk, mval_fr_len);
                    if (bt_lst != null && bt_lst.Length > 0)
                        image(obj);
                }
            }


            // Every path of this method ends here.
            DtaFilePointer.close(ref obj);
        }

        //*************************************************************************************
        //*
        //*********
        public void ath_wall_edit_border_defaults()
        {
            // Set for the whole refresh so the radio and text box events are ignored.
            this.m_defaults_is_running= true;

            DataKey dk= new DataKey();
            object[] obj_arr;

            Ename e= new Ename();
            DtaFilePointer obj= new DtaFilePointer();

            if (Main.editObj(ref e, "WALL")) {
                // Objekt-Pointer ( kReadWrite)
                obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, e);
            }


            int[] bt_lst= new int[]{ };
            object[] bt_lst0= new object[]{ };

            dk.set( "SN");
            bt_lst0= Main.lobjDir( obj, dk);
            if (bt_lst0 != null && bt_lst0.Length > 0)
            {
                Array.Sort(bt_lst0);
                bt_lst= new int[bt_lst0.Length];
                bt_lst0.CopyTo(bt_lst, 0);
            }


            // Labels
            obj_arr= new object[]{ "SYMBOL", "MAKE" };
            dk.set(obj_arr);
            int mval_make= int.MaxValue;
            obj.get(dk, ref mval_make);

            // Symbols name the ends left and right; lines name them start and end.
            if (mval_make == 1)
            {
                gb_left.Text = Main.msgGet("ATH_DCL_BGR_271", "Links");
                gb_right.Text = Main.msgGet("ATH_DCL_BGR_278", "Rechts");
            }
            else
            {
                // Line walls use the start/end texts.
                gb_left.Text = Main.msgGet("ATH_CS_WALL_001", "Start");
                gb_right.Text = Main.msgGet("ATH_CS_WALL_002", "Ende");
            }


            // Wand-Länge muss mind. soviel erlauben wie Start und Ende
            obj_arr= new object[]{ "SYMBOL", "LEN" };
            dk.set(obj_arr);
            double mval_len= double.MaxValue;
            obj.get(dk, ref mval_len);

            obj_arr= new object[]{ "BORDER", "LEFT", "JOIN" };
            dk.set(obj_arr);
            int mval_l_join= int.MaxValue;
            obj.get(dk, ref mval_l_join);

            obj_arr= new object[]{ "BORDER", "LEFT", "THICK" };
            dk.set(obj_arr);
            double mval_l_thick= double.MaxValue;
            obj.get(dk, ref mval_l_thick);

            obj_arr= new object[]{ "BORDER", "LEFT", "LEN" };
            dk.set(obj_arr);
            double mval_l_len= double.MaxValue;
            obj.get(dk, ref mval_l_len);

            obj_arr= new object[]{ "BORDER", "RIGHT", "JOIN" };
            dk.set(obj_arr);
            int mval_r_join= int.MaxValue;
            obj.get(dk, ref mval_r_join);

            obj_arr= new object[]{ "BORDER", "RIGHT", "THICK" };
            dk.set(obj_arr);
            double mval_r_thick= double.MaxValue;
            obj.get(dk, ref mval_r_thick);

            obj_arr= new object[]{ "BORDER", "RIGHT", "LEN" };
            dk.set(obj_arr);
            double mval_r_len= double.MaxValue;
            obj.get(dk, ref mval_r_len);

            double e_l_len = (mval_l_join == 2 || mval_l_join == 3) ? mval_l_len : 0.0;
            double e_r_len = (mval_r_join == 2 || mval_r_join == 3) ? mval_r_len : 0.0;
            // Same minimum as elsewhere: the length covers the widths of ends with join 2 or 3.
            mval_len = System.Math.Max(mval_len, (e_l_len + e_r_len));

            obj_arr = new object[] { "SYMBOL", "LEN" };
            dk.set(obj_arr);
            // Written every time the tab is shown, even when nothing changed.
            obj.set(dk, mval_len);

            // Linker Anschluss
            tb_l_thick.setVal(mval_l_thick);
            // Thickness and width of an end can be edited only for a stop join (2 or 3).
            if (mval_l_join == 2 || mval_l_join == 3)
                tb_l_thick.Enabled= true;
            else
                tb_l_thick.Enabled= false;

            tb_l_len.setVal(mval_l_len);
            if (mval_l_join == 2 || mval_l_join == 3)
                tb_l_len.Enabled= true;
            else
                tb_l_len.Enabled= false;


            // Rechter Anschluss
            tb_r_thick.setVal(mval_r_thick);
            if (mval_r_join == 2 || mval_r_join == 3)
                tb_r_thick.Enabled= true;
            else
                tb_r_thick.Enabled= false;

            tb_r_len.setVal(mval_r_len);

            if (mval_r_join == 2 || mval_r_join == 3)
                tb_r_len.Enabled= true;
            else
                tb_r_len.Enabled= false;

            // Join values outside 0 to 3 leave the radio buttons as they were.
            if (mval_l_join == 0)
                radio_l_open.Checked= true;
            else if (mval_l_join == 1)
                radio_l_close.Checked= true;
            else if (mval_l_join == 2)
                radio_l_ifast.Checked= true;
            else if (mval_l_join == 3)
                radio_l_ofast.Checked= true;

            // Same mapping for the right end.
            if (mval_r_join == 0)
                radio_r_open.Checked= true;
            else if (mval_r_join == 1)
                radio_r_close.Checked= true;
            else if (mval_r_join == 2)
                radio_r_ifast.Checked= true;
            else if (mval_r_join == 3)
                radio_r_ofast.Checked= true;

            // The preview needs at least one layer.
            if (bt_lst != null && bt_lst.Length > 0)
                image(obj);

            // Closed before the guard flag is cleared.
            DtaFilePointer.close(ref obj);
            this.m_defaults_is_running= false;

        }

        #endregion Anschluss

        #region Eckstoß

        //*************************************************************************************
        //*
        //*********
        public void ath_wall_edit_corner_action(String key)
        {
            // Same guard as in the other action methods.
            if (this.m_defaults_is_running)
                { return; }

            DataKey dk= new DataKey();
            object[] obj_arr;

            Ename e= new Ename();
            DtaFilePointer obj= new DtaFilePointer();

            if (Main.editObj(ref e, "WALL")) {
                // Objekt-Pointer ( kReadWrite)
                obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, e);
            }


            int[] bt_lst= new int[]{ };
            object[] bt_lst0= new object[]{ };

            dk.set( "SN");
            bt_lst0= Main.lobjDir( obj, dk);
            if (bt_lst0 != null && bt_lst0.Length > 0)
            {
                Array.Sort(bt_lst0);
                bt_lst= new int[bt_lst0.Length];
                bt_lst0.CopyTo(bt_lst, 0);
            }


            // in cfg steht die gehörte Begrenzung
            int mval_bt= 0;
            // Same selection rule as in the shell tab: an unknown key falls back to the first
            // layer.
            bool is_cfg_bt= Main.cfgGet(new object[]{"*WALL_EDIT*", "BT" }, ref mval_bt);


            if (bt_lst != null && bt_lst.Length > 0 && Array.IndexOf(bt_lst, mval_bt) == -1)
            {
                mval_bt= bt_lst[0];
                Main.cfgSet(new object[]{"*WALL_EDIT*", "BT" }, mval_bt);
                is_cfg_bt= true;
            }


            // Label
            obj_arr= new object[]{ "", "LABEL" };
            // The wall's root label is read here.
            dk.set(obj_arr);
            string mval_label= "";
            obj.get(dk, ref mval_label);


            string[]				mat_lst= new string[]{ };
            MatMgr mat_mgr= new MatMgr();
            mat_mgr.matDrawAll(ref mat_lst, true);

            string[]				mat_lst3= new string[mat_lst.Length + 1];
            if (mat_lst.Length > 0) { mat_lst.CopyTo(mat_lst3, 1); }
            mat_lst3[0]= "SYSTEM";
            // Same material list as in the shell tab.
            DataItem				mval_source= mat_mgr.matTxt(mat_lst3, "-1");

            string mval_mat= "";

            if (is_cfg_bt) {
                dk.set(new object[]{"SN", mval_bt, "GEN", "MAT" });
                obj.get(dk, ref mval_mat);
            }

            object[] mval_key= new object[]{ };
            mval_source.getKeyList(ref mval_key);
            if (Array.IndexOf(mval_key, mval_mat) == -1) 
                mval_mat= (string)mval_key[0];


            // 1. Registerkarte
            DataItem mval_src= ath_wall_sources();

            string mval_type= "";
            if (is_cfg_bt)
            {
                dk.set(new object[]{"SN", mval_bt, "GEN", "TYPE" });
                obj.get(dk, ref mval_type);
            }

            // An empty type counts as "SHELL" here, as in the defaults methods.
            if (mval_type.Length == 0) mval_type= "SHELL";

            double mval_thick= double.MaxValue;
            obj.get(new object[]{ "SN", mval_bt, "GEN", "THICK" }, ref mval_thick);

            if (mval_thick == double.MaxValue)
            {
                if (is_cfg_bt)
                {
                    if (mval_type == "BLECH") {
                        DataItem v= obj.get(new object[]{"SN", mval_bt, "GEN"});
                        Main.sheetCsD0(ref mval_thick, v);
                    }
                    else
                        obj.get(new object[]{"SN", mval_bt, "GEN", "D" }, ref mval_thick);
                }
            }



            // 2. Registerkarte
            obj_arr= new object[]{ "CORNER", "MODE" };
            // "SHELL" means corners are set per layer, "SEGM" means once for the whole wall; it
            // decides which popup is open and which check box "is_turn" reads.
            dk.set(obj_arr);
            string mval_mode= "";
            obj.get(dk, ref mval_mode);

            if (key == "bt_lst")
            {
                // Rows of the corner list follow the same sorted key order.
                int mval_lst = lb_bt_lst2.SelectedIndex;
                int mval_bt2 = int.MaxValue;
                // Key of the chosen row, stored as the selected layer.
                mval_bt2 = bt_lst[mval_lst];

                // speichern im CFG
                dk= new DataKey();
                dk.set(new object[]{"*WALL_EDIT*", "BT" });
                Main.cfgSet(dk, mval_bt2);
                ath_wall_edit_corner_defaults();
            }

            else if (key == "shell0")
            {
                // im CFG keine Änderung

                dk.set(new object[]{ "SN",  mval_bt, "CORNER", "JOIN" });
                // Per-layer corner join 0 to 3 under the selected layer; the selection itself is
                // not changed.
                if (obj != null)
                    obj.set(dk, 0);
                ath_wall_edit_corner_defaults();
            }

            else if (key == "shell1")
            {
                // im CFG keine Änderung

                dk.set(new object[]{ "SN", mval_bt, "CORNER", "JOIN" });
                // Layer corner join 1.
                if (obj != null)
                    obj.set(dk, 1);
                ath_wall_edit_corner_defaults();
            }

            else if (key == "shell2")
            {
                // im CFG keine Änderung
                dk.set(new object[]{ "SN", mval_bt, "CORNER", "JOIN" });
                if (obj != null)
                    obj.set(dk, 2);
                ath_wall_edit_corner_defaults();
            }

            else if (key == "shell3")
            {
                // im CFG keine Änderung

                dk.set(new object[]{ "SN", mval_bt, "CORNER", "JOIN" });
                if (obj != null)
                    obj.set(dk, 3);
                ath_wall_edit_corner_defaults();
            }

            else if (key == "join_0")
            {
                // im CFG keine Änderung

                obj_arr= new object[]{ "CORNER", "JOIN" };
                // Wall-level corner join, used in segment mode, values 0 to 2.
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, 0);
                ath_wall_edit_corner_defaults();
            }

            else if (key == "join_1")
            {
                // im CFG keine Änderung

                obj_arr= new object[]{ "CORNER", "JOIN" };
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, 1);
                ath_wall_edit_corner_defaults();
            }

            else if (key == "join_2")
            {
                // im CFG keine Änderung

                obj_arr= new object[]{ "CORNER", "JOIN" };
                dk.set(obj_arr);
                if (obj != null)
                    obj.set(dk, 2);
                ath_wall_edit_corner_defaults();
            }

            else if (key == "is_turn")
            {
                // In layer mode the turn flag belongs to the selected layer; otherwise it is
                // stored at wall level.
                if (mval_mode == "SHELL")
                {
                    // Checked stores 1; unchecked writes null, which removes the value.
                    dk.set(new object[]{"SN",  mval_bt, "CORNER", "TURN" });
                    if (chk_is_turn.Checked)
                        obj.set(dk, 1);
                    else
                        obj.set(dk, (object)null);
                }
                else
                {
                    // Wall-level turn flag from chk_is_turn2.
                    obj_arr= new object[]{ "CORNER", "TURN" };
                    dk.set(obj_arr);
                    if (chk_is_turn2.Checked)
                        obj.set(dk, 1);
                    else
                        obj.set(dk, (object)null);
                }
                ath_wall_edit_corner_defaults();
            }

            else if (key == "is_shell")
            {
                // Toggles: if the mode is "SHELL" it is cleared, otherwise set to "SHELL".
                // Example: from "SEGM" the first click gives "SHELL" and a second click clears the
                // mode.
                if (obj != null)
                    obj.set(new object[]{"CORNER", "MODE" }, 
                        mval_mode == "SHELL" ? null : "SHELL");
                ath_wall_edit_corner_defaults();
            }

            else if (key == "is_segment")
            {
                // Same toggle for "SEGM".
                if (obj != null)
                    obj.set(new object[]{"CORNER", "MODE" }, 
                        (mval_mode == "SEGM") ? null : "SEGM");
                ath_wall_edit_corner_defaults();
            }

            // Every path of this method ends here.
            DtaFilePointer.close(ref obj);
        }

        #endregion Eckstoß

        #region Eckstoß

        //*************************************************************************************
        //*
        //*********
        public void ath_wall_edit_corner_defaults()
        {
            // Set for the whole refresh so the events of the filled controls are ignored.
            this.m_defaults_is_running= true;

            DataKey dk= new DataKey();
            object[] obj_arr;


            Ename e= new Ename();
            DtaFilePointer obj= new DtaFilePointer();

            if (Main.editObj(ref e, "WALL")) {
                // Objekt-Pointer ( kReadWrite)
                obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, e);
            }


            int[] bt_lst= new int[]{ };
            object[] bt_lst0= new object[]{ };

            dk.set( "SN");
            bt_lst0= Main.lobjDir( obj, dk);
            if (bt_lst0 != null && bt_lst0.Length > 0)
            {
                Array.Sort(bt_lst0);
                bt_lst= new int[bt_lst0.Length];
                bt_lst0.CopyTo(bt_lst, 0);
            }

            // in cfg steht die gehörte Begrenzung
            int mval_bt= 0;
            // Unknown selection is replaced by the first layer, as in the other tabs.
            bool is_cfg_bt= Main.cfgGet(new object[]{"*WALL_EDIT*", "BT" }, ref mval_bt);

            if (bt_lst != null && bt_lst.Length > 0 && Array.IndexOf(bt_lst, mval_bt) == -1)
            {
                mval_bt= bt_lst[0];
                Main.cfgSet(new object[]{"*WALL_EDIT*", "BT" }, mval_bt);
                is_cfg_bt= true;
            }

            // Dialog Parameter
            dk.set(new object[]{"*WALL_EDIT*", "COUNTRY" });
            string ctry= "";
            Main.cfgGet(dk, ref ctry);

            // Name and label of the wall from the root key.
            dk.set(new object[]{"", "NAME" });
            string mval_name= "";
            obj.get(dk, ref mval_name);

            dk.set(new object[]{"", "LABEL" });
            string mval_lbl= "";
            obj.get(dk, ref mval_lbl);

            string[]				mat_lst= new string[]{ };
            MatMgr mat_mgr= new MatMgr();
            mat_mgr.matDrawAll(ref mat_lst, true);

            string[]				mat_lst3= new string[mat_lst.Length + 1];
            if (mat_lst.Length > 0) { mat_lst.CopyTo(mat_lst3, 1); }
            mat_lst3[0]= "SYSTEM";
            // Same material list as in the other tabs.
            DataItem				mval_source= mat_mgr.matTxt(mat_lst3, "-1");

            string mval_mat= "";

            if (is_cfg_bt)
            {
                dk.set(new object[]{ mval_bt, "GEN", "MAT" });
                obj.get(dk, ref mval_mat);
            }

            object[] mval_key= new object[]{ };
            mval_source.getKeyList(ref mval_key);
            if (Array.IndexOf(mval_key, mval_mat) == -1) 
                mval_mat= (string)mval_key[0];

            // 1. Registerkarte
            DataItem mval_src= ath_wall_sources();

            string mval_type= "";

            if (is_cfg_bt)
            {
                dk.set(new object[]{"SN", mval_bt, "GEN", "TYPE" });
                obj.get(dk, ref mval_type);
            }
            // An empty type counts as "SHELL".
            if (mval_type.Length == 0) mval_type= "SHELL";


            // 2. Registerkarte modus
            obj_arr= new object[]{ "CORNER", "MODE" };
            dk.set(obj_arr);
            string mval_mode= "";
            // The stored corner mode decides which set of controls is filled below.
            obj.get(dk, ref mval_mode);

            // Auswahl
            if (mval_mode == "SHELL")
            {
                // Layer mode: the list is refilled in sorted key order so that rows map to keys as
                // in the action.
                lb_bt_lst2.Items.Clear();

                // sortiert nach Key
                for (int i= 0; i < bt_lst.Length; i++)
                {
                    string mval2= "";
                    // A layer whose label comes out empty gets no row.
                    mval2= ath_wall_bt_label(obj, bt_lst[i]);
                    if (mval2.Length > 0)
                        lb_bt_lst2.Items.Insert(i, mval2);
                }


                // Initialisierung
                if (is_cfg_bt) {
                    int mval_v = int.MaxValue;
                    // Selects the row of the current layer.
                    mval_v = System.Array.IndexOf(bt_lst, mval_bt);
                    // IndexOf returns an index, never int.MaxValue, so this test always passes.
                    if (mval_v != int.MaxValue)
                        lb_bt_lst2.SelectedIndex= mval_v;

                    // Shell
                    dk.set(new object[]{ "SN", mval_bt, "CORNER", "JOIN" });
                    int mval_0= int.MaxValue;
                    obj.get(dk, ref mval_0);
                    // A layer without corner join counts as 0.
                    if (mval_0 == int.MaxValue)
                        mval_0= (int)0;

                    // weitere Eigenschaften
                    dk.set(new object[]{ "SN", mval_bt, "CORNER", "TURN" });
                    int mval_3= int.MaxValue;
                    obj.get(dk, ref mval_3);

                    // Sheet and foil layers have no mitre ("Gehrung", radio_shell3); "DM" layers
                    // have no "no limit" option (radio_shell0); other types allow all four.
                    if (mval_type == "BLECH" || mval_type == "FOLIE")
                    {
                        this.radio_shell0.Enabled= true;
                        this.radio_shell1.Enabled= true;
                        this.radio_shell2.Enabled= true;
                        this.radio_shell3.Enabled= false;
                    }
                    else if (mval_type == "DM")
                    {
                        // "DM" allows joins 1 to 3 only.
                        this.radio_shell1.Enabled= true;
                        this.radio_shell2.Enabled= true;
                        this.radio_shell3.Enabled= true;
                        this.radio_shell0.Enabled= false;
                    }
                    else
                    {
                        this.radio_shell0.Enabled= true;
                        this.radio_shell1.Enabled= true;
                        this.radio_shell2.Enabled= true;
                        this.radio_shell3.Enabled= true;
                    }

                    // Joins 0 and 3 disable and clear the turn switch. Joins 1 and 2 enable it and
                    // check it when "TURN" is 1.
                    if (mval_0 == (int)0)
                    {
                        radio_shell0.Checked= true;
                        chk_is_turn.Checked= false;
                        chk_is_turn.Enabled= false;
                    }
                    else if (mval_0 == (int)1)
                    {
                        // Join 1 allows the turn switch.
                        radio_shell1.Checked= true;
                        if (mval_3 == 1)
                            chk_is_turn.Checked= true;
                        else
                            chk_is_turn.Checked= false;
                        chk_is_turn.Enabled= true;
                    }
                    else if (mval_0 == (int)2)
                    {
                        radio_shell2.Checked= true;
                        if (mval_3 == 1)
                            chk_is_turn.Checked= true;
                        else
                            chk_is_turn.Checked= false;

                        chk_is_turn.Enabled= true;
                    }
                    else if (mval_0 == (int)3)
                    {
                        radio_shell3.Checked= true;
                        chk_is_turn.Checked= false;
                        chk_is_turn.Enabled= false;
                    }
                }
            
            }
            else
            {
                // Any other mode, including none, uses the wall-level join; a missing join counts
                // as 0.
                obj_arr= new object[]{ "CORNER", "JOIN" };
                dk.set(obj_arr);
                int mval_0= int.MaxValue;
                obj.get(dk, ref mval_0);

                // Missing join is shown as 0.
                if (mval_0 == int.MaxValue)
                    mval_0= 0;


                obj_arr= new object[]{ "CORNER", "TURN" };
                dk.set(obj_arr);
                int mval_3= int.MaxValue;
                obj.get(dk, ref mval_3);


                // Join 0 disables the turn switch; joins 1 and 2 allow it. Other values leave the
                // controls unchanged.
                if (mval_0 == 0)
                {
                    radio_join_0.Checked= true;
                    chk_is_turn2.Checked= false;
                    chk_is_turn2.Enabled= false;
                }
                else if (mval_0 == 1)
                {
                    radio_join_1.Checked= true;
                    if (mval_3 == 1)
                        chk_is_turn2.Checked= true;
                    else
                        chk_is_turn2.Checked= false;
                    chk_is_turn2.Enabled= true;
                }
                else if (mval_0 == 2)
                {
                    radio_join_2.Checked= true;
                    if (mval_3 == 1)
                        chk_is_turn2.Checked= true;
                    else
                        chk_is_turn2.Checked= false;
                    chk_is_turn2.Enabled= true;
                }
            }


            // The preview needs at least one layer.
            if (bt_lst != null && bt_lst.Length > 0)
                image(obj);

            // Tab umkoppeln
            switch(mval_mode)
            {
                // Opens the layer popup.
                case "SHELL":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup2);
                    break;

                // Opens the segment popup.
                case "SEGM":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup1);
                    break;

                // Without a mode both popups are closed, although the segment controls were still
                // filled above.
                default:
                    athFlowLayoutForPopup1.CloseAll();
                    break;
            }

            // Closed before the guard flag is cleared.
            DtaFilePointer.close(ref obj);
            this.m_defaults_is_running= false;

        }
        #endregion Eckstoß

        #region Verwaltung

        //*************************************************************************************
        //*
        //*********
        public void ath_wall_edit_admin_action(String key)
        {
            // Same guard as in the other action methods.
            if (this.m_defaults_is_running)
                { return; }

            DataKey dk= new DataKey();
            object[] obj_arr;

            Ename e= new Ename();
            DtaFilePointer obj= new DtaFilePointer();

            if (Main.editObj(ref e, "WALL"))
                // Objekt-Pointer ( kReadWrite)
                obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, e);


            int[] bt_lst= new int[]{ };
            object[] bt_lst0= new object[]{ };

            dk.set( "SN");
            bt_lst0= Main.lobjDir( obj, dk);
            if (bt_lst0 != null && bt_lst0.Length > 0)
            {
                Array.Sort(bt_lst0);
                bt_lst= new int[bt_lst0.Length];
                bt_lst0.CopyTo(bt_lst, 0);
            }

            // in cfg steht die gehörte Begrenzung
            int mval_bt= 0;
            // Keeps the stored selection valid even though this tab does not use it directly.
            Main.cfgGet(new object[]{"*WALL_EDIT*", "BT" }, ref mval_bt);

            if (bt_lst != null && bt_lst.Length > 0 && Array.IndexOf(bt_lst, mval_bt) == -1)
            {
                mval_bt= bt_lst[0];
                Main.cfgSet(new object[]{"*WALL_EDIT*", "BT" }, mval_bt);
            }

            // Label
            obj_arr= new object[]{ "", "LABEL" };
            dk.set(obj_arr);
            string mval_bez_gen= "";
            // The root "LABEL" holds the wall's label data; Main.bezGet gives the text for one
            // country.
            obj.get(dk, ref mval_bez_gen);

            // Dialog Parameter
            dk.set(new object[]{"*WALL_EDIT*", "COUNTRY" });
            string ctry= "";
            // Country the label is edited for.
            Main.cfgGet(dk, ref ctry);


            // Stores the new country code and shows the label text for that country.
            if (key == "wall_country")
            {
                // Update Dlg. Parameter
                string ccode= cb_wall_country.getCountryCode(cb_wall_country.SelectedIndex);

                // The country is stored before the admin refresh.
                dk.set(new object[]{"*WALL_EDIT*", "COUNTRY" });
                Main.cfgSet(dk, ccode);

                // Label text for the newly chosen country.
                tb_wall_label.Text= Main.bezGet(mval_bez_gen , ccode);

                obj_label.Text = Main.objLabelHeader(obj.get(""));

                ath_wall_edit_admin_defaults();
            }

            else if (key == "label_edit")
            {
                // Returns the edited label data, or an empty string when nothing was confirmed.
                string mval_lbl= btn_label_edit.Clicked( mval_bez_gen , ctry);
                // Only non-empty results replace the stored label.
                if (mval_lbl.Length > 0)
                {
                    obj_arr= new object[]{ "", "LABEL" };
                    dk.set(obj_arr);
                    obj.set(dk, mval_lbl);
                }

                // Shows the new label if there is one, otherwise the old one.
                tb_label.Text= Main.bezGet(mval_lbl.Length > 0 ? mval_lbl : mval_bez_gen , ctry);
                ath_wall_edit_defaults0();
            }

            else if (key == "wall_label")
            {
                // Validate updates the label data in place with the typed text for the current
                // country, and the result is stored.
                tb_wall_label.Validate(ref mval_bez_gen , ctry);

                obj_arr= new object[]{ "", "LABEL" };
                dk.set(obj_arr);
                // Written on every Leave of the box.
                obj.set(dk, mval_bez_gen);

                obj_label.Text = Main.objLabelHeader(obj.get(""));
            }

            else if (key == "wall_order")
            {
                // Article chosen from the menu for the whole object; stored, shown and used in the
                // header.
                string order= SolriNia.Ath.objOrderMenu(obj.get(""));
                obj.set(new object[]{ "", "ORDER" }, order);
                lbl_order.Text = order;
                obj_label.Text = Main.objLabelHeader(obj.get(""));
            }

            else
            {

                if (key == "restore")
                {
                    int mval= 0;
                    // The dialog's window handle is passed as the parent; a return of 1 means a
                    // definition was loaded and the display is refilled.
                    mval= SolriNia.LspDlg.ObjRestore("WALL", 1, this.Handle.ToInt64());

                    // Refresh only after a load.
                    if (mval == 1)
                    {
                        ath_wall_edit_defaults0();
                        ath_wall_edit_admin_defaults();
                    }
                }

                else if (key == "save")
                {
                    bool mval= false;
                    // A true result means the definition was saved; the display is then refilled.
                    mval= SolriNia.LspDlg.ObjSave("WALL", this.Handle.ToInt64());
                    if (mval)
                    {
                        ath_wall_edit_defaults0();
                        ath_wall_edit_admin_defaults();
                    }
                }

                else if (key == "object")
                {
                    // Closes the dialog with return code 103.
                    this.m_ret = 103;
                    this.Close();
                }

                else if (key == "reset")
                {
                    // Replaces the whole object with a new item holding only type "WALL", then
                    // lets Main.wallInit fill in the defaults.
                    DataItem mval= new DataItem();
                    mval.set(new object[]{"", "TYPE" }, "WALL");
                    // A null key replaces the object's root data.
                    obj.set(null, mval);

                    // Fills the reset object with the wall defaults.
                    Main.wallInit(obj);

                    dk.set("SN");
                    // If the reset left no layers, the stored layer selection is removed.
                    if (Main.lobjDir(obj, dk) == null || Main.lobjDir(obj, dk).Length == 0)
                        Main.cfgSet(new object[]{"*WALL_EDIT*", "BT" }, null);

                    ath_wall_edit_defaults0();
                    ath_wall_edit_admin_defaults();

                }
            }


            // Every path of this method ends here.
            DtaFilePointer.close(ref obj);
        }



        //*************************************************************************************
        //*
        //*********
        public void ath_wall_edit_admin_defaults()
        {
            // Set for the whole refresh so the country combo event is ignored.
            this.m_defaults_is_running= true;

            // Objekt- und KeyListen initialisieren
            Ename e= new Ename();
            DtaFilePointer obj= new DtaFilePointer();

            if (Main.editObj(ref e, "WALL"))
                // Objekt-Pointer ( kReadWrite)
                obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, e);

            // Schichten
            object[] tur= new object[]{ };

            // Names of the layer keys; only their number is used below.
            if (obj != null)
                obj.dir("SN", ref tur);

            // Land
            string ccode= "";
            // Country for which the label is shown.
            Main.cfgGet(new object[]{ "*WALL_EDIT*", "COUNTRY" }, ref ccode);
    
            // Label
            string mval_bez_gen= "";
            // Root label data, shown for that country.
            obj.get(new object[]{ "", "LABEL" }, ref mval_bez_gen);

            // zu bearbeitende Datensätze
            if (tur.Length > 0)
            {
                // Name and product-system labels take their text from the object.
                lbl_name.setTxt(obj);
                lbl_prodsys.setTxt(obj);

                cb_wall_country.Enabled= true;
                // Selects the stored country in the combo box.
                cb_wall_country.selectCountry(ccode);

                // Bezeichnungseditor Button
                btn_label_edit.Enabled= true;

                tb_wall_label.Enabled= true;
                // Label text for the stored country.
                tb_wall_label.Text= Main.bezGet(mval_bez_gen , ccode);

                btn_order.Enabled= true;
                string mval_order = "";

                // When the type key equals the object key, the article is read from the object's
                // own "ORDER". Otherwise it is looked up by the object key through
                // SolriNia.Ath.objOrderGet.
                string TYPE = Main.objKey(obj.get(""), Main.type_key);
                string OBJ = Main.objKey(obj.get(""), Main.obj_key);
                // Decides where the article comes from.
                if (TYPE == OBJ)
                    obj.get(new object[]{"", "ORDER" }, ref mval_order);
                else
                    SolriNia.Ath.objOrderGet(OBJ, ref mval_order);
                lbl_order.Text= mval_order;

                btn_save.Enabled= true;

                // Redraws the preview; this branch runs only when layers exist.
                image(obj);

                // OK Button frei
                btn_OK.Enabled= true;
            }
            else
            {
                // Without layers all admin fields are cleared and locked, and OK is disabled.
                lbl_name.Text= "";
                lbl_prodsys.Text= "";

                cb_wall_country.Enabled= false;
                btn_label_edit.Enabled= false;
                tb_wall_label.Enabled= false;
                tb_wall_label.Text= "";

                btn_order.Enabled= false;
                lbl_order.Text= "";

                btn_save.Enabled= false;

                // OK Button frei
                btn_OK.Enabled= false;
            }

            // im DlgBild bitte nicht änderbar
            btn_object.Enabled= !this.isSubDlg();

            // Closed before the guard flag is cleared.
            DtaFilePointer.close(ref obj);
            this.m_defaults_is_running= false;

        }

        #endregion Verwaltung


        #region Auswertungsmethoden

        //*************************************************************************************
        //*
        //*********
        private DataItem ath_wall_sources()
        {
            // One entry per layer type, keyed "SHELL", "DM", "FOLIE", "BLECH", "SPACE". The combo
            // box rows and the "source" action both index this item's key list, so they stay
            // aligned.
            DataItem handle = new DataItem();
            string src;

            // The shell type is labelled from a message; the others use their object type label.
            src = Main.msgGet("ATH_OBJ_085", "Wandschicht");
            handle.set("SHELL", src);
            // Labels for "DM", "FOLIE" and "BLECH" use the object type text.
            src = Main.objTypeLabel("DM", "-1");
            handle.set("DM", src);
            src = Main.objTypeLabel("FOLIE", "-1");
            handle.set("FOLIE", src);
            src = Main.objTypeLabel("BLECH", "-1");
            handle.set("BLECH", src);
            // "SPACE" is labelled with the name of the "SPACE" material.
            src = Main.matBez("SPACE");
            handle.set("SPACE", src);

            // A new item is built on every call.
            return handle;
        }

        //*************************************************************************************
        //*
        //*********
        private string ath_wall_bt_label(DtaFilePointer obj, int bt)
        {
            // Builds the list text of one layer from its GEN data, after fixing the TXTGEN mask
            // that says which parts the label shows.
            DataKey dk = new DataKey();
            dk.set(new object[]{"SN", bt, "GEN" });
            // A layer without GEN data is labelled from an empty item.
            DataItem item = obj.get(dk);
            if (item == null) 
                item= new DataItem();

            // A missing TXTGEN stays int.MaxValue, whose low bits include every TXT_ flag, so the
            // ORs below change nothing for it.
            int mval= int.MaxValue;
            item.get("TXTGEN", ref mval);

            dk= new DataKey();
            dk.set(new object[]{"SN", bt, "GEN", "TYPE" });
            string type= "";
            obj.get(dk, ref type);

            // Extension is always added; format 2 also adds the unit.
            if (getFormat() == 2)
                mval |= TXT_UNIT | TXT_EXTENSION;
            else
                mval |= TXT_EXTENSION;

            // Shells are labelled by their label text; all other types by their name.
            int TXT_SRC= type == "SHELL" ? TXT_LABEL : TXT_NAME;


            // Neither material nor source set, or material set: a material "SYSTEM" adds the
            // source flag, any other adds the material flag. Example: foil mask 8 gives 8 | 4 =
            // 12; with material "PE", 12 | 2 = 14.
            if ((mval & TXT_MAT) == 0 && (mval & TXT_SRC) == 0 || (mval & TXT_MAT) == TXT_MAT)
            {
                string mat = "";
                item.get("MAT", ref mat);
                if (mat == "SYSTEM")
                    mval |= TXT_SRC;
                else
                    mval |= TXT_MAT;
            }
            else if ((mval & TXT_MAT) == 0 && (mval & TXT_SRC) == TXT_SRC)
            {
                // Source flag already set and material flag clear: the mask stays the same.
                mval |= TXT_SRC;
            }

            // The fixed mask goes into the item the label is made from.
            item.set("TXTGEN", mval);

            // Label
            if (type == "SHELL") {
                // Shell labels get the type "SHELL", and an empty label falls back to the message
                // text.
                dk= new DataKey();
                dk.set(new object[]{"TYPE" });
                item.set(dk, "SHELL");
                item.set("TXTGEN", mval);
                string v = "";
                item.get("LABEL", ref v);
                // Empty shell label falls back to the standard text.
                if (v.Length == 0)
                    v = Main.msgGet("ATH_OBJ_086", "Wandschicht");
                item.set("LABEL", v);
            }
            else if (type == "FOLIE")
                item.set("SN", 1);

            // Label text for the list row, built for country "-1".
            return SolriNia.Ath.ObjLabel(item, "-1");
        }
        #endregion Auswertungsmethoden

        // user clicked Add Context Menu
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Sets the menu texts and which items are enabled before the menu shows.
            DataKey dk= new DataKey();
            object[] obj_arr;

            Ename en= new Ename();
            DtaFilePointer obj= new DtaFilePointer();

            if (Main.editObj(ref en, "WALL"))
                // Objekt-Pointer ( kReadWrite)
                obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, en);


            int[] bt_lst= new int[]{ };
            object[] bt_lst0= new object[]{ };

            dk.set( "SN");
            // Only the layer count is needed, so the keys are not sorted here.
            bt_lst0= Main.lobjDir( obj, dk);

            if (bt_lst0 != null && bt_lst0.Length > 0)
            {
                bt_lst= new int[bt_lst0.Length];
                bt_lst0.CopyTo(bt_lst, 0);
            }

            // in cfg steht die gehörte Begrenzung
            obj_arr= new object[]{"*WALL_EDIT*", "BT" };
            dk.set(obj_arr);
            int mval_bt= int.MaxValue;
            Main.cfgGet(dk, ref mval_bt);

            // contextMenuStrip1
            this.hinzuToolStripMenuItem.Text = Main.msgGet("ATH_DCL_BGR_292", "Hinzu");
            this.einfügenUnterZeileToolStripMenuItem.Text = Main.msgGet("ATH_WALL_015", "Einfügen unter Zeile");
            this.einfügenAmEndeToolStripMenuItem.Text = Main.msgGet("ATH_WALL_016", "Einfügen am Ende");
            this.entfToolStripMenuItem.Text = Main.msgGet("ATH_DCL_BGR_293", "Entf");
            this.nachObenToolStripMenuItem.Text = Main.msgGet("ATH_DCL_BGR_064", "Nach oben");
            // With more than one layer the two insert items become the Hinzu submenu, so a click
            // on Hinzu only opens it. Otherwise the submenu is cleared, and
            // hinzuToolStripMenuItem_Click adds a layer directly.
            this.nachuntenToolStripMenuItem.Text = Main.msgGet("ATH_DCL_BGR_065", "Nach unten");

            // keine SchalenStruktur vorhanden ⇒ einfügen wird nicht benötigt
			if (bt_lst.Length > 1)
			{
				// einfüge-Submenu
				hinzuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { einfügenUnterZeileToolStripMenuItem, einfügenAmEndeToolStripMenuItem });
			}
			else
			{ hinzuToolStripMenuItem.DropDownItems.Clear(); }

            // Kontextmenu Zustände einstellen
            if (bt_lst.Length == 0)
            {
                // No layers: only adding is possible.
                hinzuToolStripMenuItem.Enabled= true;
                einfügenUnterZeileToolStripMenuItem.Enabled= false;
                einfügenAmEndeToolStripMenuItem.Enabled= true;
                entfToolStripMenuItem.Enabled= false;
                nachObenToolStripMenuItem.Enabled= false;
                nachuntenToolStripMenuItem.Enabled= false;
            }
            else if (bt_lst.Length == 1)
            {
                // One layer: add or delete, but no moving.
                hinzuToolStripMenuItem.Enabled= true;
                einfügenUnterZeileToolStripMenuItem.Enabled= false;
                einfügenAmEndeToolStripMenuItem.Enabled= true;
                entfToolStripMenuItem.Enabled= true;
                nachObenToolStripMenuItem.Enabled= false;
                nachuntenToolStripMenuItem.Enabled= false;
            }

            if (bt_lst.Length > 1)
            {
                // Several layers: all actions, with up disabled on the first row and down on the
                // last.
                hinzuToolStripMenuItem.Enabled= true;
                einfügenUnterZeileToolStripMenuItem.Enabled= true;
                einfügenAmEndeToolStripMenuItem.Enabled= true;
                entfToolStripMenuItem.Enabled= true;
                // The selected list row decides which move direction applies.
                if (lb_bt_lst.SelectedIndex == 0)	{
                    nachObenToolStripMenuItem.Enabled= false;
                    nachuntenToolStripMenuItem.Enabled= true;
                }
                else if (lb_bt_lst.SelectedIndex == bt_lst.Length - 1) {
                    nachObenToolStripMenuItem.Enabled= true;
                    nachuntenToolStripMenuItem.Enabled= false;
                }
                else {
                    nachObenToolStripMenuItem.Enabled= true;
                    nachuntenToolStripMenuItem.Enabled= true;
                }
            }

            // The pointer opened for the layer count is closed.
            DtaFilePointer.close(ref obj);
        }



        // Rechtsklick
        private void lb_bt_lst_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button matters: the row under the pointer is selected before the
            // context menu opens, so the menu acts on that row.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                DataKey dk= new DataKey();
                object[] obj_arr;

                Ename en= new Ename();
                DtaFilePointer obj= new DtaFilePointer();

                if (Main.editObj(ref en, "WALL"))
                    // Objekt-Pointer ( kReadWrite)
                    obj= DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kReadWrite, en);


                int[] bt_lst= new int[]{ };
                object[] bt_lst0= new object[]{ };

                dk.set( "SN");
                // Sorted like the list rows, so the row index maps to the right key.
                bt_lst0= Main.lobjDir( obj, dk);
                if (bt_lst0 != null && bt_lst0.Length > 0)
                {
                    Array.Sort(bt_lst0);
                    bt_lst= new int[bt_lst0.Length];
                    bt_lst0.CopyTo(bt_lst, 0);
                }

                // in cfg steht die gehörte Begrenzung
                obj_arr= new object[]{ "*WALL_EDIT*", "BT" };
                dk.set(obj_arr);
                int mval_bt= int.MaxValue;
                Main.cfgGet(dk, ref mval_bt);


                // Position relative to the list box.
                Point point= new Point(e.X, e.Y);
                // Returns −1 when the click is below the last row; nothing is changed then.
                int selTab = lb_bt_lst.IndexFromPoint(point);
                if (selTab != -1)
                {
                    // Anzeige
                    lb_bt_lst.SelectedIndex = selTab;
                    // speichern im CFG
                    Main.cfgSet(new object[]{"*WALL_EDIT*", "BT" }, bt_lst[selTab]);

                    ath_wall_edit_shell_defaults();
                }

                // Closed whether or not a row was hit.
                DtaFilePointer.close(ref obj);
            }
        }

        /// <summary>
        /// OK and Cancel both reset the remembered tab, so the next opening starts on the layer
        /// tab.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Same reset as for Cancel.
            Main.cfgSet(new object[]{"*WALL_EDIT*", "MODE" }, "SHELL");
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // The remembered tab is set back to the layer tab.
            Main.cfgSet(new object[]{"*WALL_EDIT*", "MODE" }, "SHELL");

        }

        //*************************************************************************************
        //*
        //*********
        private void image(DtaFilePointer obj)
        {
            // Clears the drawing, draws the wall from the object, and zooms to fit.
            pb_img.gdx().clear();
            // Draws the wall with the object's current data.
            GdxBasics.cpl_wall_edit_image(pb_img.gdx(), obj);
            // Fits the view to the new drawing.
            pb_img.zoomExtents();
        }

        /// <summary>
        /// After a favourite has been restored, the visible tab is refilled according to the stored
        /// mode, followed by the common part and the layer tab.
        /// </summary>
        private void athFavoritCtrl1_RestoreBtn_Click_1(object sender, EventArgs e)
        {
            // Dialog Parameter
            string tab_key = "";
            // The stored mode tells which tab to refill.
            Main.cfgGet(new object[]{"*WALL_EDIT*", "MODE" }, ref tab_key);

            if (tab_key == "SHELL")
                ath_wall_edit_shell_defaults();
            else if (tab_key == "BORDER")
                ath_wall_edit_border_defaults();
            else if (tab_key == "CORNER")
                ath_wall_edit_corner_defaults();
            else if (tab_key == "ADMIN")
                ath_wall_edit_admin_defaults();

            // The common part and the layer tab are refreshed last, as in DlgInit.
            ath_wall_edit_defaults0();
            ath_wall_edit_shell_defaults();
        }

        private void lbl_order_Click(object sender, EventArgs e)
        {

        }
    }
}
