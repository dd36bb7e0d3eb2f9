/*
 * Dialog that edits four *BAR_EXT* config values: CUT_ACT (the chosen subset of CUT_LST), IS_SHEET
 * and MACHINING. DlgInit registers resource and help text mappings for the controls, then
 * ath_st3d_bar_list_defaults loads the stored values into the controls. After that, each control
 * event passes a key string to ath_st3d_bar_list_action, which writes the matching config value at
 * once, so changes are stored as the user makes them and not only on OK. The m_defaults_is_running
 * flag, shared by these two methods, keeps events raised during loading from writing values back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriNia.Basics;

/// <summary>
/// Bibliothek Dialoge
/// </summary>
namespace SolriNia.Dialoge
{
    // ---------------------------------------------------------------------------------
    /// <summary>
    /// 'Dialog' Liste Stab
    /// </summary>
    public class St3dBarListDlg : CplForm
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public St3dBarListDlg() : base()
        {
            InitializeComponent();

            // Set only after the controls exist, as the last step of construction.
            m_isInitialized = true;
        }

        #region standard funktions
        #endregion

        #region binds
        // ------------------------------------------------------------------
        /// <summary>
        /// Mappings und Defaults
        /// </summary>
        public override void DlgInit()
        {
            // title
            setFormText("ATH_DCL_ST3D_212", "Liste Stab");

            m_helpTopic = "~_ST3D_BAR_LIST";  // "~_ST3D_BAR_LIST"
            m_bez = "ST3D_BAR_LIST";

            setRscMAP();
            setHelpMAP();

            // Runs after both maps are filled and loads the current config into the controls.
            ath_st3d_bar_list_defaults();
        }

        // ------------------------------------------------------------------
        /// <summary>
        /// set ressource mapping
        /// </summary>
        private void setRscMAP()
        {
            // Entries are keyed by the control's Name property, so they follow the control if it
            // is renamed in the designer.
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            // Auswerten
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_ST3D_213", "Auswerten"));
            RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "ATH_BGR_120", "Zuschnittsklasse"));
            // Einbeziehen
            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_BAR_237", "Einbeziehen"));
            RSC_MAP.Add(new CtrlResourceItem(chk_is_sheet.Name, "ATH_BAR_236", "Bleche"));
            // Maschinenauflage
            RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "ATH_BAR_170", "Maschinenauflage"));
            RSC_MAP.Add(new CtrlResourceItem(radio_baz.Name, "ATH_BAR_126", "BAZ"));
            RSC_MAP.Add(new CtrlResourceItem(radio_saw.Name, "ATH_BAR_127", "Säge"));

            // Runs once, after all resource entries are in RSC_MAP, and is given the form's whole
            // control tree.
            upd("RSC", this.Controls);
        }
        // ------------------------------------------------------------------
        /// <summary>
        /// set help mapping
        /// </summary>
        private void setHelpMAP()
        {
            // help - hlp
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }
        #endregion

        #region binded functions
        // -------------------------------------------------------------------------
        /// <summary>
        /// lb_bt_lst_SelectedIndexChanged
        /// </summary>
        private void lb_bt_lst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires on every selection change in the multi-select list, including changes made by
            // SetSelected while defaults load.
            ath_st3d_bar_list_action("bt_lst");
        }
        // -------------------------------------------------------------------------
        /// <summary>
        /// chk_is_sheet_CheckedChanged
        /// </summary>
        private void chk_is_sheet_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when the defaults code sets Checked to a different value, which the guard
            // in the action method catches.
            ath_st3d_bar_list_action("is_sheet");
        }
        // -------------------------------------------------------------------------
        /// <summary>
        /// radio_baz_Click
        /// </summary>
        private void radio_baz_Click(object sender, EventArgs e)
        {
            // Click, unlike CheckedChanged, is not raised when the defaults code sets Checked, so
            // only a user choice writes MACHINING.
            ath_st3d_bar_list_action("baz");
        }
        // -------------------------------------------------------------------------
        /// <summary>
        /// radio_saw_Click
        /// </summary>
        private void radio_saw_Click(object sender, EventArgs e)
        {
            ath_st3d_bar_list_action("saw");
        }

        // ------------------------------------------------------------------
        /// <summary>
        /// dlg action
        /// </summary>
        private void ath_st3d_bar_list_action(string key)
        {
            // Returns while defaults are loading. Without this, each SetSelected call during
            // loading would overwrite CUT_ACT with a partial selection.
            if (m_defaults_is_running) return;

            string[] cut_lst = new string[] { };
            // CUT_LST is read again on each call because list box indices map one to one onto its
            // entries.
            DalreLor.Main.cfgGet(new object[] { "*BAR_EXT*", "CUT_LST" }, ref cut_lst);

            if (key == "bt_lst")
            {
                string[] cut_act = new string[] { };
                // The selected indices are copied out first, so the loop does not run over the
                // live collection.
                int[] selectedIndices = new int[this.lb_bt_lst.SelectedIndices.Count];
                this.lb_bt_lst.SelectedIndices.CopyTo(selectedIndices, 0);
                // Each entry is inserted at index 0, so CUT_ACT holds the selection in reverse
                // list order. For example, selecting rows 0 and 2 of [A,B,C] stores [C,A]. This
                // relies on CUT_LST being unchanged since the list was filled.
                foreach (int selectedIndice in selectedIndices)
                    cut_act = CplArray.InsertAt(cut_act, 0, cut_lst[selectedIndice]);

                // The whole selection is written each time, replacing the previous CUT_ACT.
                DalreLor.Main.cfgSet(new object[] { "*BAR_EXT*", "CUT_ACT" }, cut_act);

                // OK stays disabled while no cut class is selected, for example after a deselect
                // leaves the list empty.
                btn_OK.Enabled = (cut_act.Length > 0);
            }

            else if (key == "is_sheet")
                DalreLor.Main.cfgSet(new object[] { "*BAR_EXT*", "IS_SHEET" },
                    ((chk_is_sheet.Checked) ? 1 : 0));

            else if (key == "baz")
                DalreLor.Main.cfgSet(new object[] { "*BAR_EXT*", "MACHINING" }, "BAZ");

            else if (key == "saw")
                DalreLor.Main.cfgSet(new object[] { "*BAR_EXT*", "MACHINING" }, "SAW");
        } 
        // -------------------------------------------------------------------------
        /// <summary>
        /// set dlg defaults 
        /// </summary>
        private void ath_st3d_bar_list_defaults()
        {
            // Set first so that the control events triggered below do nothing until the flag is
            // cleared at the end.
            m_defaults_is_running = true;

            // global config -------------------------------
            string[] cut_lst = new string[] { }; // CUT_LST
            DalreLor.Main.cfgGet(new object[] { "*BAR_EXT*", "CUT_LST" }, ref cut_lst);

            string[] cut_act = new string[] { }; // CUT_ACT
            DalreLor.Main.cfgGet(new object[] { "*BAR_EXT*", "CUT_ACT" }, ref cut_act);

            Boolean is_sheet = false; // IS_SHEET
            DalreLor.Main.cfgGet(new object[] { "*BAR_EXT*", "IS_SHEET" }, ref is_sheet);

            String machining = ""; // MACHINING
            DalreLor.Main.cfgGet(new object[] { "*BAR_EXT*", "MACHINING" }, ref machining);


            // components -------------------------------
            this.lb_bt_lst.Items.Clear(); //CUT_LST
            foreach (String cut in cut_lst)
            {
                String cut_bez = ""; // BAR_EXT.ini/*CPL_MAT*/CUT.key.LABEL

                // The label is looked up by cut key, and the value found is then resolved through
                // bezGet.
                if (DalreLor.Main.cfgGet(new object[] { "*CPL_MAT*", "CUT", cut, "", "LABEL" }, ref cut_bez))
                    cut_bez = DalreLor.Main.bezGet(cut_bez);
                // If no label is found or it resolves to empty, the raw key is shown. For example,
                // a key "K1" with no LABEL entry shows as "K1".
                cut_bez = ((cut_bez.Length == 0) ? cut : cut_bez);
                this.lb_bt_lst.Items.Add(cut_bez);
            }
            int[] selectedIndices = new int[] { };
            // Stored CUT_ACT entries that are no longer in CUT_LST are skipped, so stale
            // selections are dropped.
            for (int i = 0; i < cut_act.Length; i++) //CUT_ACT
                if (CplArray.Contains(cut_lst, cut_act[i]))
                    selectedIndices = CplArray.Append(selectedIndices, CplArray.IndexOf(cut_lst, cut_act[i]));
            // Selection is applied after all items are added, because the indices refer to
            // positions in the full list.
            foreach (int selectedIndice in selectedIndices)
                this.lb_bt_lst.SetSelected(selectedIndice, true);

            chk_is_sheet.Checked = is_sheet;

            // Any value other than "BAZ", including an empty or missing setting, selects the saw
            // option.
            if (machining == "BAZ") this.radio_baz.Checked = true; else this.radio_saw.Checked = true; //MACHINING

            // Cleared last, so only user changes made after this point reach the config.
            m_defaults_is_running = false;
        } 

        #endregion

        #region instructional code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose call (disposing true), not
            // during finalization.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(St3dBarListDlg));
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.radio_saw = new System.Windows.Forms.RadioButton();
            this.radio_baz = new System.Windows.Forms.RadioButton();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.chk_is_sheet = new System.Windows.Forms.CheckBox();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lb_bt_lst = new System.Windows.Forms.ListBox();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(12, 375);
            this.panel4.Size = new System.Drawing.Size(289, 24);
            this.panel4.TabIndex = 0;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(106, 1);
            // 
            // btn_Help
            // 
            this.btn_Help.Location = new System.Drawing.Point(211, 1);
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.gb3);
            this.gb1.Controls.Add(this.gb2);
            this.gb1.Controls.Add(this.lbl1);
            this.gb1.Controls.Add(this.lb_bt_lst);
            this.gb1.Location = new System.Drawing.Point(12, 12);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(287, 352);
            this.gb1.TabIndex = 1;
            this.gb1.TabStop = false;
            this.gb1.Text = "Auswerten";
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.radio_saw);
            this.gb3.Controls.Add(this.radio_baz);
            this.gb3.Location = new System.Drawing.Point(19, 285);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(250, 47);
            this.gb3.TabIndex = 3;
            this.gb3.TabStop = false;
            this.gb3.Text = "Maschinenauflage";
            // 
            // radio_saw
            // 
            this.radio_saw.AutoSize = true;
            this.radio_saw.Location = new System.Drawing.Point(147, 19);
            this.radio_saw.Name = "radio_saw";
            this.radio_saw.Size = new System.Drawing.Size(50, 17);
            this.radio_saw.TabIndex = 1;
            this.radio_saw.TabStop = true;
            this.radio_saw.Text = "Säge";
            this.radio_saw.UseVisualStyleBackColor = true;
            this.radio_saw.Click += new System.EventHandler(this.radio_saw_Click);
            // 
            // radio_baz
            // 
            this.radio_baz.AutoSize = true;
            this.radio_baz.Location = new System.Drawing.Point(16, 19);
            this.radio_baz.Name = "radio_baz";
            this.radio_baz.Size = new System.Drawing.Size(46, 17);
            this.radio_baz.TabIndex = 0;
            this.radio_baz.TabStop = true;
            this.radio_baz.Text = "BAZ";
            this.radio_baz.UseVisualStyleBackColor = true;
            this.radio_baz.Click += new System.EventHandler(this.radio_baz_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.chk_is_sheet);
            this.gb2.Location = new System.Drawing.Point(19, 232);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(250, 47);
            this.gb2.TabIndex = 2;
            this.gb2.TabStop = false;
            this.gb2.Text = "Einbeziehen";
            // 
            // chk_is_sheet
            // 
            this.chk_is_sheet.AutoSize = true;
            this.chk_is_sheet.Location = new System.Drawing.Point(16, 19);
            this.chk_is_sheet.Name = "chk_is_sheet";
            this.chk_is_sheet.Size = new System.Drawing.Size(59, 17);
            this.chk_is_sheet.TabIndex = 2;
            this.chk_is_sheet.Text = "Bleche";
            this.chk_is_sheet.UseVisualStyleBackColor = true;
            this.chk_is_sheet.CheckedChanged += new System.EventHandler(this.chk_is_sheet_CheckedChanged);
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(16, 21);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(86, 13);
            this.lbl1.TabIndex = 1;
            this.lbl1.Text = "Zuschnittsklasse";
            // 
            // lb_bt_lst
            // 
            this.lb_bt_lst.FormattingEnabled = true;
            this.lb_bt_lst.Location = new System.Drawing.Point(19, 40);
            this.lb_bt_lst.Name = "lb_bt_lst";
            this.lb_bt_lst.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_bt_lst.Size = new System.Drawing.Size(250, 186);
            this.lb_bt_lst.TabIndex = 0;
            this.lb_bt_lst.SelectedIndexChanged += new System.EventHandler(this.lb_bt_lst_SelectedIndexChanged);
            // 
            // AthSt3dBarListDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 407);
            this.Controls.Add(this.gb1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AthSt3dBarListDlg";
            this.Text = "Liste Stab";
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region designer
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.Label lbl1;
        /// <summary>
        /// MultiExtended selection allows several cut classes to be chosen. Item order must match
        /// CUT_LST for the index lookups above.
        /// </summary>
        private System.Windows.Forms.ListBox lb_bt_lst;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.RadioButton radio_saw;
        private System.Windows.Forms.RadioButton radio_baz;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.CheckBox chk_is_sheet;
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
