/*
 * A modal dialog edits the bar cross-section display settings kept in the session configuration
 * under "*ATH_OBJ_PROP*"/"*BAR*": draw mode, layer source, hatch property source, and the surface
 * and label flags. The static ath_bar_cs_prop takes a snapshot of that subtree, shows the dialog,
 * and puts the snapshot back when m_ret ends up 0. DlgInit maps the language texts and then calls
 * ath_bar_cs_prop_defaults, which copies the configuration into the controls while
 * m_defaults_is_running is set. Each control event passes a fixed key to ath_bar_cs_prop_action,
 * which writes the one matching configuration entry at once. The save and reset buttons copy the
 * same five keys to or from the file ath_obj_prop.dex.
 */
namespace SolriNia.Dialoge {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    using SolriNia.Basics;
    using DalreLor;

    /// <summary>
    /// Dialog für Stabquerschnitt Eigenschaften
    /// </summary>
    public class BarCsPropDlg : CplForm {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gb1;
        /// <summary>
        /// The islay radios write IS_LAY as 1 (islay_1), 0 (islay_0) or null (islay_def).
        /// </summary>
        private System.Windows.Forms.RadioButton islay_1_radio;
        private System.Windows.Forms.RadioButton islay_0_radio;
        private System.Windows.Forms.RadioButton islay_def_radio;
        private System.Windows.Forms.Button bar_reset_btn;
        private System.Windows.Forms.Button bar_save_btn;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.GroupBox gb4;
        /// <summary>
        /// The ishatch radios write IS_HATCH as 1, 0 or null in the same way as the islay trio.
        /// </summary>
        private System.Windows.Forms.RadioButton ishatch_1_radio;
        private System.Windows.Forms.RadioButton ishatch_0_radio;
        private System.Windows.Forms.RadioButton ishatch_def_radio;
        private System.Windows.Forms.GroupBox gb3;
        /// <summary>
        /// hatched, outl and default write DRAW as "S", "K" or null.
        /// </summary>
        private System.Windows.Forms.RadioButton hatched_radio;
        private System.Windows.Forms.RadioButton outl_radio;
        private System.Windows.Forms.RadioButton default_radio;
        private System.Windows.Forms.GroupBox gb5;
        /// <summary>
        /// Writes IS_SURFACE. It is enabled only when the selected entity's cross-section data has
        /// a SURFACE entry.
        /// </summary>
        private System.Windows.Forms.CheckBox is_surface_chk;
        private System.Windows.Forms.GroupBox gb6;
        /// <summary>
        /// Writes IS_LABEL. It is enabled whenever an entity is selected.
        /// </summary>
        private System.Windows.Forms.CheckBox is_label_chk;

        public
        BarCsPropDlg() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Set only after InitializeComponent has created every control.
            m_isInitialized = true;
        }

        #region overloaded methods CplForm

        /// <summary>
        /// Sprachspezifische Texte setzen.
        /// Es ist genau hier die richtige Stelle um Texte zu überschreiben, die im Design
        /// gesetzt wurden.
        /// </summary>
        public override void
        DlgInit() {
            // Takes a resource key plus a fallback text, like every entry of the resource maps.
            this.setFormText("ATH_DCL_ST3D_562", "Stabquerschnitt");
            m_helpTopic    = "~_BAR_CS_PROP";
            m_bez          = "BAR_CS_PROP";
            // Texts are mapped before the defaults run, so the controls exist and are labelled
            // when their checked state is set.
            this.setRscMAP();
            this.setHelpMAP();
            ath_bar_cs_prop_defaults();
        } // DlgInit

        #endregion overloaded methods CplForm

        #region Mapping Language Specific Strings

        /// <summary>
        /// mappt alle sprachspezifischen Texte aus der Resource
        /// </summary>
        private void
        setRscMAP() {
            // Controls
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));
            // Controls
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb1.Name, "ATH_DCL_ST3D_173", "Layer"));
            // Resource key ATH_DCL_ST3D_561 ("Vorgabe") is shared by the three default radios.
            // Keys 302 and 036 are likewise reused for both System/Material pairs.
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.islay_def_radio.Name, "ATH_DCL_ST3D_561", "Vorgabe"));
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.islay_0_radio.Name, "ATH_DCL_ST3D_302", "System"));
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.islay_1_radio.Name, "ATH_DCL_ST3D_036", "Material"));
            // Controls
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb2.Name, "ATH_DCL_ST3D_280", "Schraffur"));
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb3.Name, "ATH_DCL_ST3D_200", "Erzeugen"));
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.default_radio.Name, "ATH_DCL_ST3D_561", "Vorgabe"));
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.outl_radio.Name, "ATH_DCL_ST3D_277", "Kontur"));
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.hatched_radio.Name, "ATH_DCL_ST3D_278", "Schraffiert"));
            this.RSC_MAP.Add( new   CplForm.CtrlResourceItem( this.gb4.Name, "ATH_DCL_ST3D_312", "Eigenschaften"));
            this.RSC_MAP.Add( new   CplForm.CtrlResourceItem( this.ishatch_def_radio.Name, "ATH_DCL_ST3D_561", "Vorgabe"));
            this.RSC_MAP.Add( new   CplForm.CtrlResourceItem( this.ishatch_0_radio.Name, "ATH_DCL_ST3D_302", "System"));
            this.RSC_MAP.Add( new   CplForm.CtrlResourceItem( this.ishatch_1_radio.Name, "ATH_DCL_ST3D_036", "Material"));
            // Controls
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb5.Name, "ATH_DCL_DRAW_060", "Beschichtung"));
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.is_surface_chk.Name, "ATH_DCL_DRAW_077", "Darstellen"));
            // Controls
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.gb6.Name, "ATH_BAR_252", "Beschriftung"));
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.is_label_chk.Name, "ATH_BAR_095", "Artikel"));
            // PushButton
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.bar_save_btn.Name, "CPL_DCL_149", "Einstellungen speichern"));
            this.RSC_MAP.Add(new CplForm.CtrlResourceItem(this.bar_reset_btn.Name, "CPL_DCL_148", "Rücksetzen"));
            
            // Called after every item has been added, so this one call covers the complete map.
            this.upd("RSC", this.Controls);
        } // setRscMAP

        /// <summary>
        /// mappt alle sprachspezifischen Hilfe-Nachrichten aus der Resource
        /// </summary>
        private void
        setHelpMAP() {
            // Only the OK, Cancel and Help buttons get help texts; the other controls have none.
            this.HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            this.HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            this.HLP_MAP.Add(new CplForm.CtrlResourceItem(this.btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        } // setHelpMAP

        #endregion Mapping Language Specific Strings

        /// <summary>
        /// Each handler only forwards a fixed key. The radios use Click, which setting Checked in
        /// code does not raise, so refreshing the defaults never triggers them.
        /// </summary>
        private void
        islay_def_radio_Click(object sender, EventArgs e) {
            ath_bar_cs_prop_action("islay_def");
        } // islay_def_radio_Click
        
        private void
        islay_0_radio_Click(object sender, EventArgs e) {
            ath_bar_cs_prop_action("islay_0");
        } // islay_0_radio_Click
        
        private void
        islay_1_radio_Click(object sender, EventArgs e) {
            ath_bar_cs_prop_action("islay_1");
        } // islay_1_radio_Click

        private void
        default_radio_Click(object sender, EventArgs e) {
            ath_bar_cs_prop_action("default");
        } // default_radio_Click

        private void
        outl_radio_Click(object sender, EventArgs e) {
            ath_bar_cs_prop_action("outl");
        } // outl_radio_Click

        private void
        hatched_radio_Click(object sender, EventArgs e) {
            ath_bar_cs_prop_action("hatched");
        } // hatched_radio_Click

        private void
        ishatch_def_radio_Click(object sender, EventArgs e) {
            ath_bar_cs_prop_action("ishatch_def");
        } // ishatch_def_radio_Click
        
        private void
        ishatch_0_radio_Click(object sender, EventArgs e) {
            ath_bar_cs_prop_action("ishatch_0");
        } // ishatch_0_radio_Click
        
        private void
        ishatch_1_radio_Click(object sender, EventArgs e) {
            ath_bar_cs_prop_action("ishatch_1");
        } // ishatch_1_radio_Click

        /// <summary>
        /// CheckedChanged also fires when ath_bar_cs_prop_defaults sets Checked; the
        /// m_defaults_is_running guard in the action method absorbs those calls.
        /// </summary>
        private void
        is_surface_chk_CheckedChanged(object sender, EventArgs e) {
            ath_bar_cs_prop_action("is_surface");
        } // is_surface_chk_CheckedChanged

        private void
        is_label_chk_CheckedChanged(object sender, EventArgs e) {
            ath_bar_cs_prop_action("is_label");
        } // is_label_chk_CheckedChanged

        private void
        bar_save_btn_Click(object sender, EventArgs e) {
            ath_bar_cs_prop_action("bar_save");
        } // bar_save_btn_Click

        private void
        bar_reset_btn_Click(object sender, EventArgs e) {
            ath_bar_cs_prop_action("bar_reset");
        } // bar_reset_btn_Click

        private void
        ath_bar_cs_prop_action(string key) {
        // Skips every write while the controls are being filled from the configuration. Without
        // this, setting a checkbox in the defaults would write its value straight back.
        if (m_defaults_is_running)
            return;

        if (key == "islay_def") {
            // Null stands for the default choice. On refresh, any IS_LAY value other than 0 or 1
            // selects islay_def_radio.
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_LAY"}, null);
            return;
        }

        if (key == "islay_0") {
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_LAY"}, 0);
            return;
        }

        if (key == "islay_1") {
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_LAY"}, 1);
            return;
        }

        if (key == "default") {
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "DRAW"}, null);
            return;
        }

        if (key == "outl") {
            // "K" and "S" are the only DRAW values ath_bar_cs_prop_defaults recognises; anything
            // else shows as default_radio.
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "DRAW"}, "K");
            return;
        }

        if (key == "hatched") {
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "DRAW"}, "S");
            return;
        }

        if (key == "ishatch_def") {
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_HATCH"}, null);
            return;
        }

        if (key == "ishatch_0") {
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_HATCH"}, 0);
            return;
        }

        if (key == "ishatch_1") {
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_HATCH"}, 1);
            return;
        }

        if (key == "is_surface") {
            // Checked writes 1; unchecked writes null, not 0.
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_SURFACE"},
                this.is_surface_chk.Checked ? (Object)1 : null);
            return;
        }

        if (key == "is_label") {
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_LABEL"},
                this.is_label_chk.Checked ? (Object)1 : null);
            return;
        }

        if (key == "bar_save") {
            this.ath_bar_cs_prop_save();
            return;
        }

        // Reset reloads the configuration from the file first, then repaints the controls. In the
        // reverse order the controls would show the values from before the reset.
        if (key == "bar_reset") {
            this.ath_bar_cs_prop_reset();
            this.ath_bar_cs_prop_defaults();
            return;
        }
    } // ath_bar_cs_prop_action

    ////////////////////////////////////////////////////////////////////////////////
    /// Defaults
    ///
    private void
    ath_bar_cs_prop_defaults() {

        // The guard stays set for the whole refresh and is cleared at the end.
        m_defaults_is_running = true;

        // Drawmode
        string draw = "";
        // If the entry is missing, draw remains "", which falls through to default_radio below.
        Main.cfgGet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "DRAW"}, ref draw);

        int islay = -1;
        // -1 is the value for "no entry", and it selects the default radio; the same holds for
        // ishatch.
        Main.cfgGet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_LAY"}, ref islay);

        int ishatch = -1;
        Main.cfgGet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_HATCH"}, ref ishatch);

        // Selektiertes Element holen
        Ename ent = new Ename();
        // The entity currently being edited comes from "*CS_EDIT*"/"E". When it is null or empty,
        // di stays null and both checkboxes are disabled further down.
        Main.cfgGet(new Object[] {"*CS_EDIT*", "E"}, ref ent);
        DataItem di = null;
        if (!Ename.isNullOrEmpty(ent)) {

            DtaFilePointer fp;
            // The cross-section data record is opened for the selected entity, read once, and
            // closed straight away; only the returned DataItem is kept.
            fp = DtaFilePointer.open(
                DtaType.ATH_SURFMAT_CS,
                DtaFilePointer.kReadWrite,
                ent, null);
            di = fp.get(null);
            DtaFilePointer.close(ref fp);
        }


        // Draw, IsLay, IsHatch ------------------------------------------------
        
        this.default_radio.Checked =
        this.outl_radio.Checked =
        this.hatched_radio.Checked = false;

        // All three radios are cleared first, so exactly one ends up checked. Example: draw "K"
        // checks outl_radio only; draw "" checks default_radio.
        if (draw == "S")
            this.hatched_radio.Checked = true;
        else
            if (draw == "K")
                this.outl_radio.Checked = true;
            else
                this.default_radio.Checked = true;

        this.islay_def_radio.Checked =
        this.islay_0_radio.Checked =
        this.islay_1_radio.Checked = false;

        // Example: islay 1 checks islay_1_radio; islay -1 or 7 checks islay_def_radio.
        if (islay == 0)
            this.islay_0_radio.Checked = true;
        else
            if (islay == 1)
                this.islay_1_radio.Checked = true;
            else
                this.islay_def_radio.Checked = true;
        
        this.ishatch_0_radio.Checked =
        this.ishatch_1_radio.Checked =
        this.ishatch_def_radio.Checked = false;

        // Same mapping as IS_LAY: 0 checks ishatch_0, 1 checks ishatch_1, and any other value
        // checks ishatch_def.
        if (ishatch == 0)
            this.ishatch_0_radio.Checked = true;
        else
            if (ishatch == 1)
                this.ishatch_1_radio.Checked = true;
            else
                this.ishatch_def_radio.Checked = true;

        // Beschichtung ------------------------------------------------

        bool surface = false;
        // surface is true only when the entity's data exists and contains a SURFACE entry.
        if (di != null)
            surface = (di.get("SURFACE") != null);
        bool is_surface = false;
        Main.cfgGet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_SURFACE"}, ref is_surface);
        // A stored IS_SURFACE of 1 is shown unchecked when the entity has no SURFACE data.
        // Example: config 1 with no SURFACE entry gives false.
        is_surface = (surface ? is_surface : false);

        // Beschriftung ---------------------------------------------------
        bool is_label = false;
        Main.cfgGet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*", "IS_LABEL"}, ref is_label);
        
        // Allg. Gui
        if (Ename.isNullOrEmpty(ent)) {
            // With no entity both checkboxes are disabled and their Checked state is left as it
            // was.
            this.is_surface_chk.Enabled = false;
            this.is_label_chk.Enabled = false;
        } else {
            // Setting Checked here raises CheckedChanged; the guard is still set, so nothing is
            // written.
            this.is_surface_chk.Enabled = surface;
            this.is_surface_chk.Checked = is_surface;
            this.is_label_chk.Enabled = true;
            this.is_label_chk.Checked = is_label;
        }

        m_defaults_is_running = false;

    } // ath_bar_cs_prop_defaults

        ////////////////////////////////////////////////////////////////////////////////
        /// Settings -- SaveDefaults
        ///
        /// Wir schreiben die derzeitigen in der Session gültigen Stabquerschnitt-Eigenschaften
        /// in eine DataItem-Datei.
    private bool
    ath_bar_cs_prop_save()
    {

        // bestehende DataItem einlesen ...
        string file = "";
        // file stays "" when the file is not found, and the Length checks below rely on that.
        Main.cpl_file_find("ath_obj_prop.dex", ref file);
        DataItem dataitem = new DataItem();
        if (file.Length > 0) {
            // A null result from reading falls back to an empty DataItem below, so saving still
            // works on a missing or unreadable file.
            dataitem = Main.d_bread(null, file);
        }
        if (dataitem == null)
            dataitem = new DataItem();

        // DataItem ateien schreiben ...
        if (file.Length == 0)
            file = Main.regRead("ATH", "DataLocal")+"ath_obj_prop.dex";

        // The same five keys as in ath_bar_cs_prop_reset; a key added to one list must also be
        // added to the other. When no file was found, the target path was built above from the
        // DataLocal registry value plus the file name.
        string [] list = new string[] {
            "DRAW", "IS_LAY", "IS_HATCH", "IS_LABEL", "IS_SURFACE"
        };
        for (int i = 0; i < list.Length; i++) {
            string key = list[i];
            // Each session value is stored under "*BAR*"/key, overwriting that entry. Entries
            // already in the file under other keys are kept and written back.
            dataitem.set(new Object[]
                { "*BAR*", key},
                Main.cfgGet(
                    new Object[] {"*ATH_OBJ_PROP*", "*BAR*", key}));
       }

        Main.d_bwrite(null, file, dataitem);

        // Meldung ----------------------------
        string str = Main.msgGet("ATH_DCL_ST3D_152", "Darstellungsmodi");
        str += " " + Main.msgGet("ATH_BAR_035", "Stabquerschnitt") + "\n";
        str += Main.msgGet("PANE42", "Einstellungen gespeichert");
        // Confirms the save while the dialog stays open.
        MessageBox.Show(str,
            Main.MsgBoxTitle(),
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);

        // The result depends only on DialogResult at the time of the save click.
        if (this.DialogResult != DialogResult.OK)
            return false;

        return true;

    } // ath_bar_cs_prop_save


    ////////////////////////////////////////////////////////////////////////////////

    private void
    ath_bar_cs_prop_reset()
    {
        // Same lookup as in save: a missing file leaves file empty, and the empty DataItem below
        // supplies the values.
        string file = "";
        Main.cpl_file_find("ath_obj_prop.dex", ref file);
        DataItem dataitem = new DataItem();
        if (file.Length > 0) {
            dataitem = Main.d_bread(null, file);
        }
        if (dataitem == null)
            dataitem = new DataItem();

        string [] list = new string[] {
            "DRAW", "IS_LAY", "IS_HATCH", "IS_LABEL", "IS_SURFACE"
        };
        for (int i = 0; i < list.Length; i++) {
            string key = list[i];
            // Each of the five session entries is replaced by the file's "*BAR*"/key value, so a
            // key absent from the file gets whatever get returns for it.
            Main.cfgSet(
                new Object[] {"*ATH_OBJ_PROP*", "*BAR*", key},
                dataitem.get(
                    new Object[] {"*BAR*", key}));
        }

        
        return;

    } // ath_bar_cs_prop_reset

    ////////////////////////////////////////////////////////////////////////////////
    // Func
    /// [static]
    /// BarCsPropDlg.ath_bar_cs_prop 
    ///
    public static bool
    ath_bar_cs_prop() {

        // All session writes during the dialog happen immediately; undo relies on the snapshot
        // taken below.
        BarCsPropDlg dlg = new BarCsPropDlg();
        dlg.m_helpTopic = "~_bar_cs_prop";

        // Settings merken
        DataItem di = Main.cfgGet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*"});

        // 5 is neither 0 nor 1, so a dialog closed without setting m_ret neither restores the
        // snapshot nor returns true.
        dlg.m_ret = 5;
        dlg.ShowDialog();

        // m_ret 0 puts back the whole "*BAR*" subtree captured before ShowDialog. This undoes
        // every immediate write, including those made by reset.
        if (dlg.m_ret == 0)
            // Settings wiederherstellen
            Main.cfgSet(new Object[] {"*ATH_OBJ_PROP*", "*BAR*"}, di);

        // True only for m_ret 1; for 0, 5 or any other value the result is false.
        return dlg.m_ret == 1 ? true : false;

    } // ath_bar_cs_prop

    ////////////////////////////////////////////////////////////////////////////////
    // Func
    /// BarCsPropDlg.Dispose
    ///
    protected override void
    Dispose( bool disposing ) {
        // Owned components are released only on an explicit Dispose (disposing true); the base
        // class is called in both cases.
        if( disposing ) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    } // Dispose

        #region Vom Windows Form-Designer generierter Code

        ///<summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarCsPropDlg));
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.islay_1_radio = new System.Windows.Forms.RadioButton();
            this.islay_0_radio = new System.Windows.Forms.RadioButton();
            this.islay_def_radio = new System.Windows.Forms.RadioButton();
            this.bar_reset_btn = new System.Windows.Forms.Button();
            this.bar_save_btn = new System.Windows.Forms.Button();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.ishatch_1_radio = new System.Windows.Forms.RadioButton();
            this.ishatch_0_radio = new System.Windows.Forms.RadioButton();
            this.ishatch_def_radio = new System.Windows.Forms.RadioButton();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.hatched_radio = new System.Windows.Forms.RadioButton();
            this.outl_radio = new System.Windows.Forms.RadioButton();
            this.default_radio = new System.Windows.Forms.RadioButton();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.is_surface_chk = new System.Windows.Forms.CheckBox();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.is_label_chk = new System.Windows.Forms.CheckBox();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb5.SuspendLayout();
            this.gb6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(57, 274);
            this.panel4.TabIndex = 0;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.islay_1_radio);
            this.gb1.Controls.Add(this.islay_0_radio);
            this.gb1.Controls.Add(this.islay_def_radio);
            this.gb1.Location = new System.Drawing.Point(12, 7);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(100, 125);
            this.gb1.TabIndex = 2;
            this.gb1.TabStop = false;
            this.gb1.Text = "Layer";
            // 
            // islay_1_radio
            // 
            this.islay_1_radio.AutoSize = true;
            this.islay_1_radio.Location = new System.Drawing.Point(18, 84);
            this.islay_1_radio.Name = "islay_1_radio";
            this.islay_1_radio.Size = new System.Drawing.Size(62, 17);
            this.islay_1_radio.TabIndex = 2;
            this.islay_1_radio.TabStop = true;
            this.islay_1_radio.Text = "Material";
            this.islay_1_radio.UseVisualStyleBackColor = true;
            this.islay_1_radio.Click += new System.EventHandler(this.islay_1_radio_Click);
            // 
            // islay_0_radio
            // 
            this.islay_0_radio.AutoSize = true;
            this.islay_0_radio.Location = new System.Drawing.Point(18, 61);
            this.islay_0_radio.Name = "islay_0_radio";
            this.islay_0_radio.Size = new System.Drawing.Size(59, 17);
            this.islay_0_radio.TabIndex = 1;
            this.islay_0_radio.TabStop = true;
            this.islay_0_radio.Text = "System";
            this.islay_0_radio.UseVisualStyleBackColor = true;
            this.islay_0_radio.Click += new System.EventHandler(this.islay_0_radio_Click);
            // 
            // islay_def_radio
            // 
            this.islay_def_radio.AutoSize = true;
            this.islay_def_radio.Location = new System.Drawing.Point(18, 38);
            this.islay_def_radio.Name = "islay_def_radio";
            this.islay_def_radio.Size = new System.Drawing.Size(65, 17);
            this.islay_def_radio.TabIndex = 0;
            this.islay_def_radio.TabStop = true;
            this.islay_def_radio.Text = "Vorgabe";
            this.islay_def_radio.UseVisualStyleBackColor = true;
            this.islay_def_radio.Click += new System.EventHandler(this.islay_def_radio_Click);
            // 
            // bar_reset_btn
            // 
            this.bar_reset_btn.Location = new System.Drawing.Point(184, 246);
            this.bar_reset_btn.Name = "bar_reset_btn";
            this.bar_reset_btn.Size = new System.Drawing.Size(160, 23);
            this.bar_reset_btn.TabIndex = 4;
            this.bar_reset_btn.Text = "Rücksetzen";
            this.bar_reset_btn.UseVisualStyleBackColor = true;
            this.bar_reset_btn.Click += new System.EventHandler(this.bar_reset_btn_Click);
            // 
            // bar_save_btn
            // 
            this.bar_save_btn.Location = new System.Drawing.Point(12, 246);
            this.bar_save_btn.Name = "bar_save_btn";
            this.bar_save_btn.Size = new System.Drawing.Size(160, 23);
            this.bar_save_btn.TabIndex = 3;
            this.bar_save_btn.Text = "Einstellungen speichern";
            this.bar_save_btn.UseVisualStyleBackColor = true;
            this.bar_save_btn.Click += new System.EventHandler(this.bar_save_btn_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.gb4);
            this.gb2.Controls.Add(this.gb3);
            this.gb2.Location = new System.Drawing.Point(118, 7);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(226, 125);
            this.gb2.TabIndex = 5;
            this.gb2.TabStop = false;
            this.gb2.Text = "Schraffur";
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.ishatch_1_radio);
            this.gb4.Controls.Add(this.ishatch_0_radio);
            this.gb4.Controls.Add(this.ishatch_def_radio);
            this.gb4.Location = new System.Drawing.Point(116, 19);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(100, 95);
            this.gb4.TabIndex = 4;
            this.gb4.TabStop = false;
            this.gb4.Text = "Eigenschaften";
            // 
            // ishatch_1_radio
            // 
            this.ishatch_1_radio.AutoSize = true;
            this.ishatch_1_radio.Location = new System.Drawing.Point(6, 65);
            this.ishatch_1_radio.Name = "ishatch_1_radio";
            this.ishatch_1_radio.Size = new System.Drawing.Size(62, 17);
            this.ishatch_1_radio.TabIndex = 2;
            this.ishatch_1_radio.TabStop = true;
            this.ishatch_1_radio.Text = "Material";
            this.ishatch_1_radio.UseVisualStyleBackColor = true;
            this.ishatch_1_radio.Click += new System.EventHandler(this.ishatch_1_radio_Click);
            // 
            // ishatch_0_radio
            // 
            this.ishatch_0_radio.AutoSize = true;
            this.ishatch_0_radio.Location = new System.Drawing.Point(6, 42);
            this.ishatch_0_radio.Name = "ishatch_0_radio";
            this.ishatch_0_radio.Size = new System.Drawing.Size(59, 17);
            this.ishatch_0_radio.TabIndex = 1;
            this.ishatch_0_radio.TabStop = true;
            this.ishatch_0_radio.Text = "System";
            this.ishatch_0_radio.UseVisualStyleBackColor = true;
            this.ishatch_0_radio.Click += new System.EventHandler(this.ishatch_0_radio_Click);
            // 
            // ishatch_def_radio
            // 
            this.ishatch_def_radio.AutoSize = true;
            this.ishatch_def_radio.Location = new System.Drawing.Point(6, 19);
            this.ishatch_def_radio.Name = "ishatch_def_radio";
            this.ishatch_def_radio.Size = new System.Drawing.Size(65, 17);
            this.ishatch_def_radio.TabIndex = 0;
            this.ishatch_def_radio.TabStop = true;
            this.ishatch_def_radio.Text = "Vorgabe";
            this.ishatch_def_radio.UseVisualStyleBackColor = true;
            this.ishatch_def_radio.Click += new System.EventHandler(this.ishatch_def_radio_Click);
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.hatched_radio);
            this.gb3.Controls.Add(this.outl_radio);
            this.gb3.Controls.Add(this.default_radio);
            this.gb3.Location = new System.Drawing.Point(10, 19);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(100, 95);
            this.gb3.TabIndex = 3;
            this.gb3.TabStop = false;
            this.gb3.Text = "Erzeugen";
            // 
            // hatched_radio
            // 
            this.hatched_radio.AutoSize = true;
            this.hatched_radio.Location = new System.Drawing.Point(6, 65);
            this.hatched_radio.Name = "hatched_radio";
            this.hatched_radio.Size = new System.Drawing.Size(73, 17);
            this.hatched_radio.TabIndex = 2;
            this.hatched_radio.TabStop = true;
            this.hatched_radio.Text = "Schraffiert";
            this.hatched_radio.UseVisualStyleBackColor = true;
            this.hatched_radio.Click += new System.EventHandler(this.hatched_radio_Click);
            // 
            // outl_radio
            // 
            this.outl_radio.AutoSize = true;
            this.outl_radio.Location = new System.Drawing.Point(6, 42);
            this.outl_radio.Name = "outl_radio";
            this.outl_radio.Size = new System.Drawing.Size(56, 17);
            this.outl_radio.TabIndex = 1;
            this.outl_radio.TabStop = true;
            this.outl_radio.Text = "Kontur";
            this.outl_radio.UseVisualStyleBackColor = true;
            this.outl_radio.Click += new System.EventHandler(this.outl_radio_Click);
            // 
            // default_radio
            // 
            this.default_radio.AutoSize = true;
            this.default_radio.Location = new System.Drawing.Point(6, 19);
            this.default_radio.Name = "default_radio";
            this.default_radio.Size = new System.Drawing.Size(65, 17);
            this.default_radio.TabIndex = 0;
            this.default_radio.TabStop = true;
            this.default_radio.Text = "Vorgabe";
            this.default_radio.UseVisualStyleBackColor = true;
            this.default_radio.Click += new System.EventHandler(this.default_radio_Click);
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.is_surface_chk);
            this.gb5.Location = new System.Drawing.Point(12, 138);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(332, 48);
            this.gb5.TabIndex = 38;
            this.gb5.TabStop = false;
            this.gb5.Text = "Beschichtung";
            // 
            // is_surface_chk
            // 
            this.is_surface_chk.AutoSize = true;
            this.is_surface_chk.Location = new System.Drawing.Point(18, 20);
            this.is_surface_chk.Name = "is_surface_chk";
            this.is_surface_chk.Size = new System.Drawing.Size(73, 17);
            this.is_surface_chk.TabIndex = 0;
            this.is_surface_chk.Text = "Darstellen";
            this.is_surface_chk.UseVisualStyleBackColor = true;
            this.is_surface_chk.CheckedChanged += new System.EventHandler(this.is_surface_chk_CheckedChanged);
            // 
            // gb6
            // 
            this.gb6.Controls.Add(this.is_label_chk);
            this.gb6.Location = new System.Drawing.Point(12, 192);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(332, 48);
            this.gb6.TabIndex = 39;
            this.gb6.TabStop = false;
            this.gb6.Text = "Beschriften";
            // 
            // is_label_chk
            // 
            this.is_label_chk.AutoSize = true;
            this.is_label_chk.Location = new System.Drawing.Point(18, 20);
            this.is_label_chk.Name = "is_label_chk";
            this.is_label_chk.Size = new System.Drawing.Size(55, 17);
            this.is_label_chk.TabIndex = 0;
            this.is_label_chk.Text = "Artikel";
            this.is_label_chk.UseVisualStyleBackColor = true;
            this.is_label_chk.CheckedChanged += new System.EventHandler(this.is_label_chk_CheckedChanged);
            // 
            // BarCsPropDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 307);
            this.Controls.Add(this.gb6);
            this.Controls.Add(this.gb5);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.bar_reset_btn);
            this.Controls.Add(this.bar_save_btn);
            this.Controls.Add(this.gb1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BarCsPropDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Stabquerschnitt";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.bar_save_btn, 0);
            this.Controls.SetChildIndex(this.bar_reset_btn, 0);
            this.Controls.SetChildIndex(this.gb2, 0);
            this.Controls.SetChildIndex(this.gb5, 0);
            this.Controls.SetChildIndex(this.gb6, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb5.ResumeLayout(false);
            this.gb5.PerformLayout();
            this.gb6.ResumeLayout(false);
            this.gb6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion       
    
    } // class BarCsPropDlg

} // namespace
