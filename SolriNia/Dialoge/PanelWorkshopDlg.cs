/*
 * Edits the two panel workshop settings, *PANEL_WORKSHOP* PARTS and SYM. DlgInit sets the check
 * box from PARTS and loads SYM into m_sym. The add and remove buttons change only m_sym and
 * rebuild the list box from its keys. Nothing goes back to the settings until OK writes both
 * values.
 */
using System;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Werkstattzeichnung Paneel (ath_panel_workshop_dial), in der schlichtesten Form: sie bearbeitet
    /// die Einstellungen, die ath_panel_workshop_parts und ath_panel_workshop_sym_lst lesen und sonst
    /// niemand schreibt: *PANEL_WORKSHOP* PARTS (Einzelteile ausgeben) und SYM (Symbole, Schluessel
    /// -> LABEL). OK schreibt beide.
    /// </summary>
    public partial class PanelWorkshopDlg : CplForm
    {
        private CheckBox partsChk;
        private ListBox symLb;
        private TextBox symTb;
        private Button symAddBtn;
        private Button symRemBtn;
        /// <summary>
        /// Symbol entries being edited, key -&gt; LABEL; replaced in DlgInit.
        /// </summary>
        private DataItem m_sym = new DataItem();

        public PanelWorkshopDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        public override void DlgInit()
        {
            this.Text = "Werkstattzeichnung Paneel";
            m_bez = "PANEL_WORKSHOP";
            partsChk.Checked = ath_panel_workshop_parts();
            m_sym = ath_panel_workshop_sym_lst();
            symDefaults();
        }

        private void symDefaults()
        {
            // The list is rebuilt from the keys of m_sym after every change, so it shows them in
            // the order getKeyList returns.
            symLb.Items.Clear();
            object[] keys = new object[0];
            m_sym.getKeyList(ref keys);
            symLb.Items.AddRange(keys);
        }

        //!< neues Symbol: Schluessel und LABEL aus dem Textfeld
        private void symAddBtn_Click(object sender, EventArgs e)
        {
            // The trimmed text is both key and LABEL. Empty text is ignored, and an existing key
            // only gets its LABEL set again.
            string name = symTb.Text.Trim();
            if (name.Length == 0) return;
            m_sym.set(name, "LABEL", name);
            symDefaults();
        }

        private void symRemBtn_Click(object sender, EventArgs e)
        {
            if (symLb.SelectedItem == null) return;
            // The selected item is a key taken from m_sym, so it can be passed back as the key to
            // set to null.
            m_sym.set(symLb.SelectedItem, null);
            symDefaults();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Main.cfgSet(new object[] { "*PANEL_WORKSHOP*", "PARTS" }, partsChk.Checked);
            Main.cfgSet(new object[] { "*PANEL_WORKSHOP*", "SYM" }, m_sym);
        }

        private void InitializeComponent()
        {
            this.partsChk = new CheckBox();
            this.symLb = new ListBox();
            this.symTb = new TextBox();
            this.symAddBtn = new Button();
            this.symRemBtn = new Button();
            this.SuspendLayout();
            this.partsChk.Name = "partsChk";
            this.partsChk.Text = "Einzelteile";
            this.partsChk.Location = new System.Drawing.Point(12, 12);
            this.partsChk.Size = new System.Drawing.Size(231, 20);
            this.symLb.Name = "symLb";
            this.symLb.Location = new System.Drawing.Point(12, 38);
            this.symLb.Size = new System.Drawing.Size(231, 95);
            this.symTb.Name = "symTb";
            this.symTb.Location = new System.Drawing.Point(12, 141);
            this.symTb.Size = new System.Drawing.Size(231, 20);
            this.symAddBtn.Name = "symAddBtn";
            this.symAddBtn.Text = "Hinzufügen";
            this.symAddBtn.Location = new System.Drawing.Point(12, 167);
            this.symAddBtn.Size = new System.Drawing.Size(112, 23);
            this.symAddBtn.Click += new EventHandler(this.symAddBtn_Click);
            this.symRemBtn.Name = "symRemBtn";
            this.symRemBtn.Text = "Entfernen";
            this.symRemBtn.Location = new System.Drawing.Point(131, 167);
            this.symRemBtn.Size = new System.Drawing.Size(112, 23);
            this.symRemBtn.Click += new EventHandler(this.symRemBtn_Click);
            this.panel4.Location = new System.Drawing.Point(12, 200);
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.ClientSize = new System.Drawing.Size(255, 236);
            this.Controls.Add(this.partsChk);
            this.Controls.Add(this.symLb);
            this.Controls.Add(this.symTb);
            this.Controls.Add(this.symAddBtn);
            this.Controls.Add(this.symRemBtn);
            this.Name = "PanelWorkshopDlg";
            this.ResumeLayout(false);
        }
    }
}
