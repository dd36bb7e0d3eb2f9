/*
 * Provides a dialog for the settings used when copying a viewport detail: layout, spacing,
 * separator lines, marking, variable size, synchronisation and scale. All values live in the
 * _vpDetaData attribute store. Each control handler writes its value there, and some handlers then
 * call defaults(), which rebuilds every control from the store. defaults() raises
 * m_defaults_is_running while it sets controls, so the change events it fires return early and do
 * not write back. DlgInit must run before the first defaults() call, because it sets the edit
 * flags and number format of both text boxes.
 */
using DalreLor;
using System.Windows.Forms;
using System.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using SolriNia.Controls;
using SolriNia.Basics;

namespace  SolriNia.Dialoge {

    public class VpDetaDlg : CplForm {

        /// <summary>
        /// Holds the state shared by every handler and by defaults(); the controls only mirror it.
        /// </summary>
        public AttributeMgr _vpDetaData = new AttributeMgr("VPDETA");

        public VpDetaDlg() {
            this.InitializeComponent();
            // Set only after InitializeComponent has created the controls.
            m_isInitialized = true;
        } // VpDetaDlg

        public override void DlgInit() {
            this.setFormText("ATH_DCL_DRAW_111", "Detail kopieren Ansichtsfenster");
            m_helpTopic = "~_VP_DETA";
            m_bez = "VP_DETA";
            this.setRscMAP();
            this.setHelpMAP();

            // One edit-property object is configured for distTb, then changed to three decimals
            // and scale-rotation units for scaleTb.
            cplEditProp pl = new cplEditProp();
            pl.type = cplTextBox.type.kFloat;
            pl.prec = 1;
            pl.flag = 69;

            distTb.setEditFlags(pl);
            pl.prec = 3;
            pl.baseUnits = lUnit.kSCALE_ROTATION;
            scaleTb.setEditFlags(pl);

            // The same number format goes to both text boxes; defaults() checks it again to choose
            // how scaleTb is filled.
            lFormat fmt = (lFormat)this.getFormat();

            cplTextBox[] arr = { distTb, scaleTb };
            foreach (cplTextBox tb in arr) tb.setFormat(fmt);
            defaults();
        } // ::DlgInit


        /// <summary>
        /// Pairs each control name with a resource key and a fallback text, then hands the whole
        /// map to upd("RSC", ...) for the form's controls.
        /// </summary>
        void setRscMAP() {
            this.RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_DRAW_110", "Einstellungen"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.layoutLbl.Name, "ATH_DCL_DRAW_112", "Layout"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.distLbl.Name, "ATH_DCL_DRAW_113", "Abstand"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.lineLbl.Name, "ATH_DCL_DRAW_114", "Trennlinien"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.gb2.Name, "ATH_DCL_DRAW_175", "Modellbereich"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.markChk.Name, "ATH_DCL_DRAW_173", "Markieren"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.isVarChk.Name, "ATH_DRAW_047", "Groesse variabel"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.syncChk.Name, "ATH_DRAW_043", "Ansichtsfenster synchronisieren"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.gb3.Name, "CPL_DCL_155", "Maßstab"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.scaleLbl.Name, "CPL_DCL_096", "Faktor"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
            this.RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));
            this.upd("RSC", this.Controls);
        } // ::setRscMAP

        /// <summary>
        /// Registers help texts for the OK, Cancel and Help buttons.
        /// </summary>
        void setHelpMAP() {
            this.HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            this.HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        } // ::setHelpMAP

        private void layoutLb_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.m_defaults_is_running) return;
            string[] arr = new string[0];
            DalreLor.Main.acad_layouts(ref arr);
            // The first entry of the layout list is dropped here, as in defaults(), so list box
            // positions line up with this array.
            if (arr.Length > 0) arr =  CplArray.RemoveAt(arr, 0);
            int act = this.layoutLb.SelectedIndex;
            string name = "";
            name = arr[act];
            this._vpDetaData.att_set("LAYOUT", name);
        } // ::layoutLb_SelectedIndexChanged

        /// <summary>
        /// val starts as the stored DIST and is passed by ref to getVal, which may replace it with
        /// the typed value.
        /// </summary>
        private void distTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (this.m_defaults_is_running) return;
            double d = 0.0;
            this._vpDetaData.att_get("DIST", ref d);
            double val = d;
            this.distTb.getVal(ref val);
            this._vpDetaData.att_set("DIST", val);
            // The controls are rebuilt because the distance decides whether lineChk is enabled.
            this.defaults();
        } // ::distTb_Validating

        private void lineChk_CheckedChanged(object sender, EventArgs e) {
            if (this.m_defaults_is_running) return;
            // Stored even if the box is later disabled; defaults() unchecks it only on screen
            // while DIST is 0, so the stored choice comes back once a distance is set.
            this._vpDetaData.att_set("LINE", this.lineChk.Checked);
        } // ::lineChk_CheckedChanged

        private void markChk_CheckedChanged(object sender, EventArgs e) {
            if (this.m_defaults_is_running) return;
            this._vpDetaData.att_set("MARK", this.markChk.Checked);
        } // ::markChk_CheckedChanged

        private void isVarChk_CheckedChanged(object sender, EventArgs e) {
            if (this.m_defaults_is_running) return;
            this._vpDetaData.att_set("IS_VAR", this.isVarChk.Checked);
        } // ::isVarChk_CheckedChanged

        /// <summary>
        /// Turning sync on also forces MARK to true; defaults() then disables markChk, so marking
        /// cannot be turned off while sync is active.
        /// </summary>
        private void syncChk_CheckedChanged(object sender, EventArgs e) {
            if (this.m_defaults_is_running) return;
            if (this.syncChk.Checked == true) {
                this._vpDetaData.att_set("SYNC", true);
                this._vpDetaData.att_set("MARK", true);
            } else
                this._vpDetaData.att_set("SYNC", false);
            this.defaults();
        } // ::syncChk_CheckedChanged

        private void scalesLb_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.m_defaults_is_running) return;
            ScaleDefinition[] arr = Main.acadScaleList();
            // Out-of-range selections become -1. For example, with 5 scales, SelectedIndex 3 stays
            // 3, and a cleared list (-1) stays -1.
            int idx = (Enumerable.Range(0, arr.Length).Contains(scalesLb.SelectedIndex)) ? scalesLb.SelectedIndex : -1;
            double sc = arr.ElementAtOrDefault(idx).m_scale;
            this._vpDetaData.att_set("ACT_IDX", idx);
            this._vpDetaData.att_set("SCALE", sc);
            this.defaults();
        } // ::scalesLb_SelectedIndexChanged

        /// <summary>
        /// After storing the typed factor, its scale name is looked up; if one is found, ACT_IDX is
        /// set to the list entry with that name. If none is found, ACT_IDX keeps its earlier value.
        /// </summary>
        private void scaleTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (this.m_defaults_is_running) return;
            ScaleDefinition[] arr = Main.acadScaleList();
            double d = 0.0;
            this._vpDetaData.att_get("SCALE", ref d);
            double val = d;
            this.scaleTb.getVal(ref val);
            this._vpDetaData.att_set("SCALE", val);
            string name = cpl.acad_scale_search(val);
            if (name.Length > 0)
                for (int i = 0; i < arr.Length; i++)
                    if (arr[i].m_name == name) {
                        this._vpDetaData.att_set("ACT_IDX", i);
                        break;
                    }

            this.defaults();
        } // ::scaleTb_Validating

        /// <summary>
        /// Reads every stored value with a fallback default, fills both list boxes and sets all
        /// controls. The guard flag is raised for the whole method so the events this triggers are
        /// ignored.
        /// </summary>
        void defaults() {
            this.m_defaults_is_running = true;
            string[] alay = new string[0];
            DalreLor.Main.acad_layouts(ref alay);
            if (alay.Length > 0) alay = CplArray.RemoveAt(alay,0);
            string act_lay = "";
            this._vpDetaData.att_get("LAYOUT", ref act_lay);
            // A stored layout that no longer exists falls back to the first remaining layout. For
            // example, a list of ["A","B"] with "C" stored gives "A". With an empty list the
            // stored name is kept.
            if ((alay.Length > 0) && (Array.IndexOf(alay,act_lay) == -1)) act_lay =  alay[0];
            double dist = 0.0;
            this._vpDetaData.att_get("DIST", ref dist);
            double scale = 1.0;
            this._vpDetaData.att_get("SCALE", ref scale);

            bool isMark = false;
            this._vpDetaData.att_get("MARK", ref isMark);
            bool hasLine = false;
            this._vpDetaData.att_get("LINE", ref hasLine);
            bool isSync = false;
            this._vpDetaData.att_get("SYNC", ref isSync);
            bool isVar = false;
            this._vpDetaData.att_get("IS_VAR", ref isVar);

            ScaleDefinition[] arr = Main.acadScaleList();
            int idx = (-1);
            this._vpDetaData.att_get("ACT_IDX", ref idx);



            // The scale list is rebuilt on each call from the current scale definitions.
            this.scalesLb.Items.Clear();
            for (int i = 0; i < arr.Length; i++)
                this.scalesLb.Items.Add(arr[i].m_name??"");
            // A list entry is selected only when the current factor matches a named scale; a free
            // factor leaves the list without a selection.
            if (cpl.acad_scale_search(scale).Length > 0) this.scalesLb.SelectedIndex = idx;

            // Writes the possibly corrected layout back, so the store matches what is shown.
            this._vpDetaData.att_set("LAYOUT", act_lay);
            this.layoutLb.Items.Clear();
            foreach (string s in alay)
                this.layoutLb.Items.Add(s);
            if (act_lay.Length > 0)
                this.layoutLb.SelectedIndex = CplArray.IndexOf(alay, act_lay);

            this.distTb.setVal(dist);

            // A distance of 0 unchecks and disables the separator-line option.
            if (dist == 0.0) {
                this.lineChk.Checked = false;
                this.lineChk.Enabled = false;
            } else {
                this.lineChk.Checked = hasLine;
                this.lineChk.Enabled = true;
            }
            this.markChk.Checked = isMark;
            this.isVarChk.Checked = isVar;

            // Sync on disables markChk; the sync handler has already set MARK to true.
            if (isSync) {
                this.syncChk.Checked = true;
                this.markChk.Enabled = false;
            } else {
                this.syncChk.Checked = false;
                this.markChk.Enabled = true;
            }
            // Format 2 shows the factor with up to three decimals, so 0.5 shows as "0.5" and
            // 1.23456 as "1.235". Other formats go through setVal.
            if (this.getFormat() == 2) this.scaleTb.Text = $"{scale:0.###}";
            else this.scaleTb.setVal(scale);

            // The factor box is disabled when the system variable dimanno reads 1.
            this.scaleTb.Enabled = (((int)DalreLor.Main.acadGetVar("dimanno")) == 1) ? false : true;

            this.m_defaults_is_running = false;


        } // ::defaults

        /// <summary>
        /// Bereinigen Sie alle verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer component container before the base form cleanup.
            if (disposing && (components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpDetaDlg));
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.layoutLb = new System.Windows.Forms.ListBox();
            this.distLbl = new System.Windows.Forms.Label();
            this.lineLbl = new System.Windows.Forms.Label();
            this.distTb = new SolriNia.Controls.cplTextBox();
            this.lineChk = new System.Windows.Forms.CheckBox();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.markChk = new System.Windows.Forms.CheckBox();
            this.syncChk = new System.Windows.Forms.CheckBox();
            this.isVarChk = new System.Windows.Forms.CheckBox();
            this.scalesLb = new System.Windows.Forms.ListBox();
            this.scaleLbl = new System.Windows.Forms.Label();
            this.scaleTb = new SolriNia.Controls.cplTextBox();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.layoutLbl = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.gb3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(217, 371);
            this.panel4.TabIndex = 0;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.layoutLbl);
            this.gb1.Controls.Add(this.layoutLb);
            this.gb1.Controls.Add(this.distLbl);
            this.gb1.Controls.Add(this.lineLbl);
            this.gb1.Controls.Add(this.distTb);
            this.gb1.Controls.Add(this.lineChk);
            this.gb1.Location = new System.Drawing.Point(12, 12);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(246, 220);
            this.gb1.TabIndex = 38;
            this.gb1.TabStop = false;
            this.gb1.Text = "Einstellungen";
            // 
            // layoutLb
            // 
            this.layoutLb.Location = new System.Drawing.Point(14, 45);
            this.layoutLb.Name = "layoutLb";
            this.layoutLb.Size = new System.Drawing.Size(220, 108);
            this.layoutLb.TabIndex = 0;
            this.layoutLb.SelectedIndexChanged += new System.EventHandler(this.layoutLb_SelectedIndexChanged);
            // 
            // distLbl
            // 
            this.distLbl.AutoSize = true;
            this.distLbl.Location = new System.Drawing.Point(11, 168);
            this.distLbl.Name = "distLbl";
            this.distLbl.Size = new System.Drawing.Size(46, 13);
            this.distLbl.TabIndex = 1;
            this.distLbl.Text = "Abstand";
            // 
            // lineLbl
            // 
            this.lineLbl.AutoSize = true;
            this.lineLbl.Location = new System.Drawing.Point(11, 194);
            this.lineLbl.Name = "lineLbl";
            this.lineLbl.Size = new System.Drawing.Size(59, 13);
            this.lineLbl.TabIndex = 2;
            this.lineLbl.Text = "Trennlinien";
            // 
            // distTb
            // 
            this.distTb.Location = new System.Drawing.Point(134, 165);
            this.distTb.Name = "distTb";
            this.distTb.Size = new System.Drawing.Size(100, 20);
            this.distTb.TabIndex = 3;
            this.distTb.Validating += new System.ComponentModel.CancelEventHandler(this.distTb_Validating);
            // 
            // lineChk
            // 
            this.lineChk.AutoSize = true;
            this.lineChk.Location = new System.Drawing.Point(134, 193);
            this.lineChk.Name = "lineChk";
            this.lineChk.Size = new System.Drawing.Size(15, 14);
            this.lineChk.TabIndex = 4;
            this.lineChk.UseVisualStyleBackColor = true;
            this.lineChk.CheckedChanged += new System.EventHandler(this.lineChk_CheckedChanged);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.markChk);
            this.gb2.Controls.Add(this.syncChk);
            this.gb2.Controls.Add(this.isVarChk);
            this.gb2.Location = new System.Drawing.Point(12, 238);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(246, 114);
            this.gb2.TabIndex = 39;
            this.gb2.TabStop = false;
            this.gb2.Text = "Modellbereich";
            // 
            // markChk
            // 
            this.markChk.AutoSize = true;
            this.markChk.Location = new System.Drawing.Point(14, 19);
            this.markChk.Name = "markChk";
            this.markChk.Size = new System.Drawing.Size(73, 17);
            this.markChk.TabIndex = 0;
            this.markChk.Text = "Markieren";
            this.markChk.UseVisualStyleBackColor = true;
            this.markChk.CheckedChanged += new System.EventHandler(this.markChk_CheckedChanged);
            // 
            // syncChk
            // 
            this.syncChk.AutoSize = true;
            this.syncChk.Location = new System.Drawing.Point(14, 80);
            this.syncChk.Name = "syncChk";
            this.syncChk.Size = new System.Drawing.Size(174, 17);
            this.syncChk.TabIndex = 1;
            this.syncChk.Text = "Ansichtsfenster synchronisieren";
            this.syncChk.UseVisualStyleBackColor = true;
            this.syncChk.CheckedChanged += new System.EventHandler(this.syncChk_CheckedChanged);
            // 
            // isVarChk
            // 
            this.isVarChk.AutoSize = true;
            this.isVarChk.Location = new System.Drawing.Point(14, 42);
            this.isVarChk.Name = "isVarChk";
            this.isVarChk.Size = new System.Drawing.Size(99, 17);
            this.isVarChk.TabIndex = 2;
            this.isVarChk.Text = "Grösse variabel";
            this.isVarChk.UseVisualStyleBackColor = true;
            this.isVarChk.CheckedChanged += new System.EventHandler(this.isVarChk_CheckedChanged);
            // 
            // scalesLb
            // 
            this.scalesLb.FormattingEnabled = true;
            this.scalesLb.Location = new System.Drawing.Point(12, 21);
            this.scalesLb.Name = "scalesLb";
            this.scalesLb.Size = new System.Drawing.Size(157, 264);
            this.scalesLb.TabIndex = 41;
            this.scalesLb.SelectedIndexChanged += new System.EventHandler(this.scalesLb_SelectedIndexChanged);
            // 
            // scaleLbl
            // 
            this.scaleLbl.AutoSize = true;
            this.scaleLbl.Location = new System.Drawing.Point(10, 309);
            this.scaleLbl.Name = "scaleLbl";
            this.scaleLbl.Size = new System.Drawing.Size(37, 13);
            this.scaleLbl.TabIndex = 43;
            this.scaleLbl.Tag = "";
            this.scaleLbl.Text = "Faktor";
            // 
            // scaleTb
            // 
            this.scaleTb.Location = new System.Drawing.Point(89, 303);
            this.scaleTb.Name = "scaleTb";
            this.scaleTb.Size = new System.Drawing.Size(81, 20);
            this.scaleTb.TabIndex = 42;
            this.scaleTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.scaleTb.Validating += new System.ComponentModel.CancelEventHandler(this.scaleTb_Validating);
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.scalesLb);
            this.gb3.Controls.Add(this.scaleTb);
            this.gb3.Controls.Add(this.scaleLbl);
            this.gb3.Location = new System.Drawing.Point(266, 12);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(181, 340);
            this.gb3.TabIndex = 44;
            this.gb3.TabStop = false;
            this.gb3.Text = "Maßstab";
            // 
            // layoutLbl
            // 
            this.layoutLbl.AutoSize = true;
            this.layoutLbl.Location = new System.Drawing.Point(11, 23);
            this.layoutLbl.Name = "layoutLbl";
            this.layoutLbl.Size = new System.Drawing.Size(39, 13);
            this.layoutLbl.TabIndex = 5;
            this.layoutLbl.Text = "Layout";
            // 
            // VpDetaDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 403);
            this.Controls.Add(this.gb3);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.gb2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VpDetaDlg";
            this.Text = "Detail - Kopieren Ansichtsfenster";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.gb2, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.gb3, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private GroupBox gb1;
        private ListBox layoutLb;
        private Label distLbl;
        private Label lineLbl;
        private cplTextBox distTb;
        private CheckBox lineChk;
        private GroupBox gb2;
        private CheckBox markChk;
        private CheckBox syncChk;
        private CheckBox isVarChk;
        private ListBox scalesLb;
        private Label scaleLbl;
        private cplTextBox scaleTb;
        private GroupBox gb3;
        private System.Windows.Forms.Label layoutLbl;
    }
}
