/*
 * Shows a project tree in a dialog and keeps the reference label and the OK button in step with
 * the build object stored in the configuration under "*BUILD*". The _mode value, set before
 * DlgInit runs, chooses between the plain selection variant and the "production" variant, which
 * hides Add and Import, relabels Cancel and filters references by type. Tree selection, Add and
 * Import all go through ath_build_select_action, which refreshes the tree and reruns a defaults
 * routine. The static ath_build_select_menu opens the dialog and returns the stored object only
 * when the dialog ends with m_ret equal to 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalreLor;
using SolriNia;
using SolriNia.Dialoge;
/* - -------------------------------------------------- */
namespace SolriNia.Dialoge
{
    //* Class
    public partial class BuildSelectDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Compared only against "production"; any other value, including the empty default, gives
        /// the plain selection variant.
        /// </summary>
        public string _mode = "";
        //* C_001
        public BuildSelectDlg()
        {
            // m_isInitialized is set only after every control exists.
            InitializeComponent();
            //
            m_isInitialized = true;
        }


        //* DlgInit
        public override void DlgInit()
        {

            this.setFormText("ATH_BUILD_032", "Projekte");
            // In production mode Add and Import are hidden and objects_lbl stays visible;
            // otherwise objects_lbl is hidden instead.
            if (_mode == "production")
            {
                m_helpTopic = "~_BUILD_SELECT_PROD";
                m_bez = "BUILD_SELECT_PROD";
                //--- prod setup
                this.add_btn.Visible = false;
                import_btn.Visible = false;

            }
            else {
                m_helpTopic = "~_BUILD_SELECT";
                m_bez = "BUILD_SELECT";
                objects_lbl.Visible = false;
            }
            // Both maps are filled after the mode branch because setRscMAP also checks _mode to
            // pick the Cancel caption. The width check below runs after that caption is
            // registered.
            this.setRscMAP();
            this.setHelpMAP();
            //---
            if (_mode == "production")
            {
                //--- test-wert für die länge des Breitesten eintrags
                using (Graphics graphics = this.CreateGraphics())
                {
                    // Measures the Cancel caption in its own font to see whether the text is wider
                    // than the button.
                    SizeF x_w2 = graphics.MeasureString(btn_Cancel.Text, btn_Cancel.Font);
                    //---
                    int x_i0 =(int) x_w2.Width - btn_Cancel.Width;
                    if (x_i0 > 0)
                    {
                        // The button grows by the overflow plus a 10 pixel margin. Example: text
                        // 90 px on a 75 px button gives 15, so 25 px is added.
                        x_i0 += 10;
                        //---
                        panel4.Anchor = AnchorStyles.None;
                        // With these anchors, OK keeps its place at the panel's left edge and Help
                        // follows the right edge when the panel widens.
                        btn_OK.Anchor = AnchorStyles.Left;
                        btn_Help.Anchor = AnchorStyles.Right;
                        //--- vergrößern
                        panel4.Width += x_i0;
                        // Moves the panel left by half the added width so it stays centred. With
                        // 25 px added, it moves 12 px because integer division drops the
                        // remainder.
                        panel4.Location = new System.Drawing.Point(panel4.Location.X - x_i0 / 2, panel4.Location.Y);
                        //---
                        btn_Cancel.Width += x_i0;
                    }
                }
            }
            //---
            project_tv._groupsVisible = true;
            // Groups are switched on before the tree is rebuilt.
            this.project_tv.reload();
            //---
            if (_mode == "production")
            {
                this.ath_build_select_prod_defaults();
            }
            else
            {
                this.ath_build_select_defaults();
            }
        }


        //* C_HLP
        void setRscMAP() {
            //---
            RSC_MAP.Add(new CtrlResourceItem(this.add_btn.Name, "ATH_BUILD_002\\...", "Hinzufügen..."));
            RSC_MAP.Add(new CtrlResourceItem(this.import_btn.Name, "ATH_BUILD_005\\...", "Import..."));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
            // Production mode gives Cancel the "Objektwahl" caption. That is the text whose width
            // DlgInit checks.
            if (_mode == "production")
            {
                RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_BUILD_077", "Objektwahl"));
            }
            else {
                RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));
            }
            //---
            this.upd("RSC", this.Controls);
        }

        /// <summary>
        /// Registers help texts for OK, Cancel and Help under resource keys, with German fallback
        /// texts.
        /// </summary>
        void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        //* Handles project_tv.AfterSelect
        private void project_tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every tree selection runs the selection action and then the defaults routine for the
            // current mode.
            this.ath_build_select_action("project");
        }
        //* Handles add_btn.Click
        void add_btn_Click(object sender, EventArgs e)
        {
            this.ath_build_select_action("add");
        }


        //* Handles import_btn.Click
        void import_btn_Click(object sender, EventArgs e)
        {
            this.ath_build_select_action("import");
        }

        //* O_ACT
        private void ath_build_select_action(string key)
        {
            int x_act;
            //---
            if (this.m_defaults_is_running)
            {
                // Returns early while a defaults routine has set m_defaults_is_running, so an
                // AfterSelect raised during that work does not start another pass.
                return;
            }
            //---
            x_act = 0;
            Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref x_act);
            //---
            if (key == "project")
            {
                // The tree first handles the selection itself, and then the labels and OK button
                // are recalculated.
                this.project_tv.action();
                //---
                if (_mode == "production")
                {
                    this.ath_build_select_prod_defaults();
                }
                else {
                    this.ath_build_select_defaults();
                }
                //---
            }
            else if (key == "add")
            {
                // The tree is reloaded and the defaults are rerun only when creating a new object
                // reports success.
                if (BuildObjNewDlg.ath_build_obj_new())
                {
                    this.project_tv.reload();
                    this.ath_build_select_defaults();
                }
            }
            else if (key == "import")
            {
                // As with Add, the refresh happens only when the import call returns true.
                if (BuildAdminDlg.ath_dwg_build_import())
                {
                    this.project_tv.reload();
                    this.ath_build_select_defaults();
                }
            }
        }

        //* O_DEF
        private void ath_build_select_defaults()
        {
            //---
            this.m_defaults_is_running = true;
            //---
            int x_act = 0;
            // "ACT" equal to 0 means no active project.
            Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref x_act);
            var x_nil = x_act == 0;
            //---
            Ename x_obj = new Ename();
            // The return value tells whether an "OBJ" entry was found. Later steps rely on it to
            // decide whether to open and close the file pointer.
            Boolean x_obj_not_nil = Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref x_obj);
            //
            var x_fp = new DtaFilePointer();
            // The file pointer may be opened twice when a handle exists and a project is active;
            // the first handle is closed before the second open.
            if (x_obj_not_nil) {
                x_fp = DtaFilePointer.open(
                    DtaType.ObjZcad,
                    DtaFilePointer.kReadWrite, x_obj);
            }
            //---
            if (x_nil)
            {
                // With no active project the object is cleared here, and the cfgSet below writes
                // that null back to "OBJ".
                x_obj = null;
            } else {
                if (x_obj_not_nil) {
                    //---
                    DtaFilePointer.close(ref x_fp);
                    x_fp = DtaFilePointer.open(
                        DtaType.ObjZcad,
                        DtaFilePointer.kReadWrite, x_obj);
                }
                //---
                String x_str = ""; 
                x_fp.lobjGet(new object[] { "", "TYPE" }, ref x_str);
                //---
            }
            // Both values go back to the configuration before the tree reads its defaults.
            Main.cfgSet(new object[] { "*BUILD*", "ACT" }, x_act);
            Main.cfgSet(new object[] { "*BUILD*", "OBJ" }, x_obj);
            //---
            this.project_tv.defaults();
            // With no active project the reference label is emptied and OK is disabled. Otherwise
            // OK is always enabled.
            if (x_nil)
            {
                this.refs_lbl.Text = "";
                this.btn_OK.Enabled = false;
            } else {
                Ename[] x_refs = new Ename[]{ };
                Ename[] x_ename_set = new Ename[]{ };
                // References are collected only when both e0 and e1 are nonzero. Otherwise both
                // arrays stay empty and the label shows 0.
                if (x_obj.e0 != 0 && x_obj.e1 != 0)
                {
                    Main.buildObjRefs(x_obj, ref x_refs);
                } 
                // buildRefsTotal is called only when there is at least one reference.
                if (x_refs.Length > 0) {
                    x_ename_set = Main.buildRefsTotal(x_refs);
                }
                //---
                if (x_refs.Length == x_ename_set.Length)
                {
                    this.refs_lbl.Text = x_refs.Length.ToString() + " " + Main.msgGet("ATH_BUILD_037", "Objekt(e)");
                }
                else {
                    // When the total differs from the direct count, both are shown. With the
                    // default texts, 3 references that expand to 7 give "3 Objekt(e) Total: 7".
                    this.refs_lbl.Text = x_refs.Length.ToString() + " " + Main.msgGet("ATH_BUILD_037", "Objekt(e)");
                    this.refs_lbl.Text = this.refs_lbl.Text + " " + Main.msgGet("ATH_BUILD_038", "Total") + ": " + x_ename_set.Length.ToString();
                }
                this.btn_OK.Enabled = true;
            }
            //---
            if (x_obj_not_nil) {
                // Closes the pointer only when one was opened, which happens exactly when "OBJ"
                // was found.
                DtaFilePointer.close(ref x_fp);
            }
            this.m_defaults_is_running = false;
        }

        //* Funktionen_____________________________
        public static Ename ath_build_select_menu() {
            // _mode is not set here, so the menu always opens the plain variant.
            var x_dlg = new BuildSelectDlg();
            x_dlg.m_helpTopic = "~_build";
            //---
            x_dlg.m_ret = 99;
            // m_ret is preset to 99 before the dialog is shown modally. Only a value of 1 after
            // the dialog closes counts as a confirmed choice.
            x_dlg.ShowDialog();
            //---
            Ename tempAth_build_select_menu = new Ename();
            if (x_dlg.m_ret== 1)
            {
                // A confirmed dialog still returns null when no "OBJ" entry can be read.
                if (Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref tempAth_build_select_menu) == false)
                {
                    tempAth_build_select_menu = null;
                }
            } else {
                tempAth_build_select_menu = null;
            }
            //---
            return tempAth_build_select_menu;
        }

        //* O_DEF
        private void ath_build_select_prod_defaults()
        {
            Ename x_obj;
            Boolean x_obj_not_nil;
            Ename x_mod;
            DtaFilePointer x_fp;
            String x_filter_type;
            String x_str;
            Ename[] x_refs;
            Ename[] x_ename_set;
            Ename[] x_strs;
            Ename x_ref;
            /* --------------------------------- */
            this.m_defaults_is_running = true;
            //---
            this.ath_build_select_defaults();
            // Runs the common defaults first, then reads "OBJ" again because that routine may have
            // rewritten it.
            x_obj = new Ename();
            x_obj_not_nil = Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref x_obj);
            x_fp = null;
            if (x_obj_not_nil)
            {
                x_fp = DtaFilePointer.open(
                    DtaType.ObjZcad,
                    DtaFilePointer.kReadWrite, x_obj);
            }
            x_str = ""; 
            // The same "FILTER" key is read twice: once as a type string that picks PANEL or BAR
            // filtering, and once as an Ename that restricts which object may be confirmed.
            Main.cfgGet(new object[] { "*BUILD*", "FILTER" }, ref x_str);

            //---
            x_mod = new Ename();
            Main.cfgGet(new object[] { "*BUILD*", "FILTER" }, ref x_mod);

            //---
            x_refs = new Ename[]{ };
            // No references are collected for a null or empty object, so the no-references branch
            // below applies.
            if (Ename.isNullOrEmpty(x_obj) == false) {
                Main.buildObjRefs(x_obj, ref x_refs);
            } 
            x_ename_set = new Ename[]{ };

            if (x_refs.Length > 0) {
                x_ename_set = Main.buildRefsTotal(x_refs);
            }
            x_filter_type = x_str;
            x_strs = new Ename[]{ };

            // Only the total reference set is filtered. PANEL keeps panel or plate types, and BAR
            // keeps bar or norm-bar types.
            if (x_filter_type == "PANEL")
            {
                foreach (Ename tempVar in x_ename_set) {
                    x_ref = tempVar;
                    if (Main.panelType(x_ref) || Main.plateType(x_ref))
                    {
                        // Inserting at index 0 reverses the order, but only the count is used
                        // later.
                        x_strs = CplArray.InsertAt(x_strs, 0, x_ref);
                    }
                }
            } else if (x_filter_type == "BAR") {
                foreach (Ename tempVar2 in x_ename_set) {
                    x_ref = tempVar2;
                    if (Main.barType(x_ref) || Main.normBarType(x_ref))
                    {
                        x_strs = CplArray.InsertAt(x_strs, 0, x_ref);
                    }
                }
            }
            //---
            if (Ename.isNullOrEmpty(x_mod) == false)
            {
                //---
                this.objects_lbl.Text = "";
                // When a filter object is set, Cancel is disabled. OK is enabled only if the
                // selected object, or the project it belongs to, equals that filter object.
                this.btn_Cancel.Enabled = false;
                if (Ename.isNullOrEmpty(x_obj) == false) {
                    if (((object) x_obj).Equals(x_mod) || ((object) Main.buildObjProject(x_obj)).Equals(x_mod))
                    {
                        this.btn_OK.Enabled = true;
                    } else {
                        this.btn_OK.Enabled = false;
                    }
                } else {
                    this.btn_OK.Enabled = false;
                }
                //---
            }
            else if (x_refs.Length == 0)
            {
                //---
                this.objects_lbl.Text = "";
                // Without references nothing can be confirmed, whatever the filter type.
                this.btn_OK.Enabled = false;
                //---
            }
            else if (x_filter_type == "BAR")
            {
                //---
                this.objects_lbl.Text = x_strs.Length.ToString() + " ";
                // A single bar uses the singular word and any other count uses the plural. With no
                // matching bars, OK stays disabled.
                if (x_strs.Length == 1) {
                    this.objects_lbl.Text += Main.msgGet("ATH_BUILD_078", "Stab");
                }
                else {
                    this.objects_lbl.Text += Main.msgGet("ATH_BUILD_043", "Stäbe");
                }
                this.btn_OK.Enabled = (x_strs.Length > 0);
                //---
            }
            else if (x_filter_type == "PANEL")
            {
                //---
                this.objects_lbl.Text = x_strs.Length.ToString() + " " + Main.msgGet("ATH_BUILD_079", "Füllung(en)");
                this.btn_OK.Enabled = (x_strs.Length > 0);
                //---
            }
            else {
                //---
                this.objects_lbl.Text = "";
                // With references and neither PANEL nor BAR as filter type, OK is enabled and no
                // count is shown.
                this.btn_OK.Enabled = true;
            }
            //---
            if (x_obj_not_nil)
            {
                // Closes the pointer opened for this routine. The common defaults routine has
                // already closed its own pointer.
                DtaFilePointer.close(ref x_fp);
            }
            this.m_defaults_is_running = false;
        }

        //* Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, and the base form
            // cleans up afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
