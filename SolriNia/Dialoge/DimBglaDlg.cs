/*
 * Drives a two-tab Windows Forms dialog that edits the PANEL leader settings held in the shared
 * Main configuration tree. Almost every handler follows one path: it looks up the SOURCE (display)
 * and SOURCE1 (element) keys for "PANEL" through Main.ldrSubtypes(), writes the changed value with
 * Main.cfgSet, and then calls defaults() or imgDefaults() to rebuild the controls and the symbol
 * preview from the configuration. Those refresh methods set m_defaults_is_running while they
 * change controls, and every guarded handler returns at once while the flag is set. The admin tab
 * works on the library object returned by Main.editObj, which is opened, read or written, and
 * closed within each handler. DlgInit must run after the constructor, because it fills the
 * resource maps and chooses the starting tab.
 */
using SolriNia.Controls;
using DalreLor;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// RSC_MAP, HLP_MAP, m_ret, m_helpTopic, m_bez, m_isInitialized, m_defaults_is_running, btn_OK
    /// and panel4 are used without being declared here, so they come from the CplForm base.
    /// </summary>
    public class DimBglaDlg : SolriNia.Basics.CplForm
    {
        #region member data

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GroupBox gb1;
        /// <summary>
        /// Preview of the selected symbol. ldr_image draws it in imgDefaults, and clicking it opens
        /// the graphical symbol picker.
        /// </summary>
        private CplDisplayImage symImgDp;
        /// <summary>
        /// Filled in the key order of the active symbol list, so SelectedIndex can be used directly
        /// as an index into that list's key array.
        /// </summary>
        private CplComboBox symLstCb;
        private GroupBox gb2;
        /// <summary>
        /// Items are added in the order of Main.matLayerAll(), and layerCb_SelectedIndexChanged
        /// relies on that order to turn an index back into a layer name.
        /// </summary>
        private CplComboBox layerCb;
        private CheckBox isLayerChk;
        private CheckBox annoscaleChk;
        private CplErrorMsg annoError;
        private PictureBox annoImgDp;
        private Button formatBtn;
        private PictureBox lColorPb;
        private Label heffLbl;
        private Label lbl1;
        /// <summary>
        /// Holds the fixed dimension scale. imgDefaults disables it while annotative scaling is on
        /// and shows the reciprocal of the current annotation scale instead.
        /// </summary>
        private cplTextBox dimscaleTb;
        private Button scalesBtn;
        private TabControl tabControl1;
        private TabPage textTab;
        private TabPage adminTab;
        private Button presetRemBtn;
        private Button resetBtn;
        private GroupBox gb8;
        private Label lbl9;
        private CplNameLabel nameLbl;
        private CplProdSysLabel folderLbl;
        private CplLabelTextBox labelTb;
        private Label orderLbl;
        private CplLabelEditButton labelEditBtn;
        private CplCountryComboBox countryCb;
        private Label lbl10;
        private Label lbl8;
        private Button presetBtn;
        private Button objectBtn;
        private Button saveBtn;
        private Button restoreBtn;
        private GroupBox gb3;
        private CplDisplayImage imgPanelDp;
        private Label panelLabelLbl;
        private CheckBox isObjChk;
        private Button panelSelBtn;
        private GroupBox gb4;
        private CheckBox isProjectChk;
        private Button buildBtn;
        private SolriNia.Controls.CplFlowLayoutForPopup athFlowLayoutForPopup1;
        /// <summary>
        /// The three collapsible sections of the text tab. Their open or closed state follows the
        /// TXT_MODE entry, which can be OUTLINE, LABEL, DIM or unset.
        /// </summary>
        private CplModalPopup cplModalPopup1;
        private CplModalPopup_Check athModalPopup_Check1;
        private CplModalPopup_Check athModalPopup_Check2;
        private RadioButton isWeatherRadio;
        private RadioButton isRoomRadio;
        private Button deInpBtn;
        private cplTextBox deTb;
        private Label lbl4;
        private CheckBox isVarChk;
        /// <summary>
        /// Items follow the order of ath.dim_pos_layer(), which vlLayCb_SelectedIndexChanged uses
        /// to map the selected index back to a layer name.
        /// </summary>
        private ComboBox vlLayCb;
        private Label lbl7;
        private PictureBox vlColDp;
        private GroupBox gb5;
        private Label label1;
        private cplTextBox bezTb;
        private CheckBox isIncrChk;
        private Label label2;
        private cplTextBox startTb;
        private CheckBox isDimChk;
        private CheckBox origChk;
        private Button dimModeBtn;
        private Label label3;
        private cplTextBox cposTb;
        private CplTxtgenButton txtgenBtn;
        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button orderBtn;

        #endregion

        /// <summary>
        /// The designer layout has to exist before anything else, because DlgInit and the refresh
        /// methods read control names and set control values.
        /// </summary>
        public DimBglaDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// Runs once after construction. It sets the title, help topic and resource maps, sets up
        /// the numeric text boxes, and then opens the tab recorded in the configuration with its
        /// matching refresh.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("ATH_DCL_BGLA_011", "Füllelemente");

            m_helpTopic = "~_BGLA";
            m_bez = "BGLA";

            // Both maps look up controls by their Name, so this step has to come after
            // InitializeComponent.
            setRscMAP();
            setHelpMAP();

            cplEditProp prop;

            // One cplEditProp object serves both numeric boxes. The second setEditFlags call keeps
            // type kFloat and the distance display units, changing only the precision and the flag
            // value.
            prop = new cplEditProp();
            prop.type = SolriNia.Controls.cplTextBox.type.kFloat;
            prop.prec = 2;
            prop.flag = 71;
            prop.dispUnits = lUnit.kDistance;
            dimscaleTb.setEditFlags(prop);

            prop.prec = 1;
            prop.flag = 65;
            deTb.setEditFlags(prop);
            // The precision given here is 1 for deTb, against 2 for dimscaleTb.
            deTb.setFormat((lFormat)getFormat());

            // Syncs the project checkbox and build button before a tab refresh, so that defaults()
            // sees the checkbox in its stored state.
            defaults0();

            // init Tab
            string mode = "";
            // A missing or empty mode is treated the same as "TEXT", so a first use opens the
            // properties tab.
            Main.cfgGet(new object[] { "*BGLA*", "MODE" }, ref mode);
            if (mode == "TEXT" || mode == "")
            {
                tabControl1.SelectedTab = textTab;
                string typ = "PANEL";
                DataItem dic = Main.ldrSubtypes();
                string source1 = "";
                dic.get(new object[] { typ, "SOURCE1" }, ref source1);
                string txtMode = "";
                Main.cfgGet(new object[] { source1, "TXT_MODE" }, ref txtMode);

                // Opens the single popup that matches the stored TXT_MODE. Any other value,
                // including unset, leaves all three popups collapsed until defaults() updates the
                // view.
                if (txtMode == "OUTLINE")
                {
                    cplModalPopup1.Expand();
                }
                else if (txtMode == "LABEL")
                {
                    athModalPopup_Check1.Expand();
                }
                else if (txtMode == "DIM")
                {
                    athModalPopup_Check2.Expand();
                }

                defaults();
            }
            else if (mode == "ADMIN")
            {
                tabControl1.SelectedTab = adminTab;
                adminDefaults();
            }
        }

        /// <summary>
        /// Each entry pairs a control name with a resource key and a German fallback text.
        /// upd("RSC", Controls) then applies the whole list to the form's controls.
        /// </summary>
        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_BGLA_043", "Symbol"));
            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_DCL_DIM_100", "Darstellung"));
            RSC_MAP.Add(new CtrlResourceItem(annoscaleChk.Name, "ATH_DCL_DIM_101", "Skalierbar"));
            RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "ATH_DIM_256", "Texthöhe eff."));
            RSC_MAP.Add(new CtrlResourceItem(isLayerChk.Name, "ATH_DCL_DIM_096", "Layer"));
            RSC_MAP.Add(new CtrlResourceItem(formatBtn.Name, "ATH_DCL_BGLA_048\\...", "Format..."));

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));


            RSC_MAP.Add(new CtrlResourceItem(textTab.Name, "ATH_DIM_287", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "ATH_FRONT_044", "Füllung"));
            RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "ATH_CS_BGLA_001", "Positionsnummer"));
            RSC_MAP.Add(new CtrlResourceItem(isProjectChk.Name, "ATH_BUILD_080", "Auftragsbezogen"));

            // All three popup header buttons have the Name "InternalButton", so this entry and the
            // "labelBtn" and "dimensionBtn" entries use the strings given to those buttons as
            // their Tag instead.
            RSC_MAP.Add(new CtrlResourceItem("outlineBtn", "ATH_DCL_BGLA_016", "Kontur"));

            RSC_MAP.Add(new CtrlResourceItem(isWeatherRadio.Name, "ATH_DCL_ST3D_220", "Wetterseite"));
            RSC_MAP.Add(new CtrlResourceItem(isRoomRadio.Name, "ATH_DCL_ST3D_221", "Raumseite"));

            RSC_MAP.Add(new CtrlResourceItem(deInpBtn.Name, "ATH_DCL_BGLA_017", "Einstand <"));

            RSC_MAP.Add(new CtrlResourceItem(lbl4.Name, "ATH_DCL_BGLA_018", "Einstand variabel"));

            RSC_MAP.Add(new CtrlResourceItem(lbl7.Name, "ATH_DCL_BGLA_019", "Layer"));

            RSC_MAP.Add(new CtrlResourceItem("labelBtn", "ATH_DCL_BGLA_023", "Beschriftung"));

            RSC_MAP.Add(new CtrlResourceItem(gb5.Name, "ATH_DCL_BGLA_044", "Text"));

            RSC_MAP.Add(new CtrlResourceItem(label1.Name, "ATH_DCL_BGLA_026", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(isIncrChk.Name, "ATH_DCL_BGLA_027", "Hochzählen"));
            RSC_MAP.Add(new CtrlResourceItem(label2.Name, "ATH_DCL_BGLA_028", "Start"));
            RSC_MAP.Add(new CtrlResourceItem(isDimChk.Name, "ATH_DCL_BGLA_029", "Abmaße"));
            RSC_MAP.Add(new CtrlResourceItem(origChk.Name, "ATH_DCL_BGLA_049", "Zusätzlich Original beschriften"));
            RSC_MAP.Add(new CtrlResourceItem(label3.Name, "ATH_BUILD_034", "Positionsnummer"));

            RSC_MAP.Add(new CtrlResourceItem("dimensionBtn", "ATH_DCL_BGLA_020", "Bemaßung"));
            RSC_MAP.Add(new CtrlResourceItem(dimModeBtn.Name, "ATH_DCL_BGLA_022", "Einstellungen..."));


            RSC_MAP.Add(new CtrlResourceItem(adminTab.Name, "ATH_DIM_274", "Verwaltung"));
            RSC_MAP.Add(new CtrlResourceItem(gb8.Name, "ATH_DCL_DIM_030", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(lbl8.Name, "ATH_DIM_275", "Name"));
            RSC_MAP.Add(new CtrlResourceItem(lbl9.Name, "ATH_DCL_ST3D_412", "Ordner"));
            RSC_MAP.Add(new CtrlResourceItem(lbl10.Name, "ATH_DCL_BGLA_005", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(orderBtn.Name, "ATH_DCL_BGR_008\\...", "Artikel..."));


            RSC_MAP.Add(new CtrlResourceItem(restoreBtn.Name, "ATH_DCL_BGR_003\\...", "Holen..."));
            RSC_MAP.Add(new CtrlResourceItem(saveBtn.Name, "ATH_DCL_BGR_004\\...", "Speichern"));

            RSC_MAP.Add(new CtrlResourceItem(objectBtn.Name, "ATH_DCL_ST3D_408\\ <", "Objekt <"));
            RSC_MAP.Add(new CtrlResourceItem(presetBtn.Name, "ATH_DIM_254", "Als Vorgabe"));
            RSC_MAP.Add(new CtrlResourceItem(presetRemBtn.Name, "ATH_DIM_442", "Vorgabe entfernen"));
            RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name, "ATH_DIM_255", "Reset"));

            upd("RSC", Controls);
        }

        /// <summary>
        /// Only the OK, Cancel and Help buttons get help texts.
        /// </summary>
        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }
        /// <summary>
        /// Called when the user picks a symbol from the combo box. If the chosen symbol differs
        /// from the stored one, the symbol's GEN defaults are copied into the SOURCE configuration,
        /// SYM is stored, and the whole dialog is refreshed.
        /// </summary>
        private void symLstCb_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old env
            string typ = "PANEL";
            // SOURCE names the display subtree (layer, scales, generated leader values), and
            // SOURCE1 names the element subtree (symbol, text, panel, build). Every handler
            // resolves both keys again from this dictionary.
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(
                new object[] { typ, "SOURCE" }, ref source);
            string source1 = "";
            dic.get(
                new object[] { typ, "SOURCE1" }, ref source1);

            int IS_INCR = 0;
            Main.cfgGet(
                new object[] { source1, "IS_INCR" }, ref IS_INCR);
            int IS_DIM = 0;
            Main.cfgGet(
                new object[] { source1, "IS_DIM" }, ref IS_DIM);
            // Any IS_DIM value other than 0 or 1 counts as 1; for example, 3 becomes 1. With
            // IS_INCR at 0 or 1, the list index below is then one of 1, 3, 5 or 7.
            IS_DIM = (IS_DIM == 0 || IS_DIM == 1) ? IS_DIM : 1;

            // The list number encodes the two options: 1 + 2·IS_INCR + 4·IS_DIM. For example,
            // incrementing on and dimensions off gives 1 + 2 + 0 = 3, and both on gives 7.
            DataItem symLst = ath.dim_pos_sym_lst(1 + (2 * IS_INCR) + (4 * IS_DIM), "G");

            string sym = "";
            Main.cfgGet(
                new object[] { source1, "SYM" }, ref sym);

            object[] keyLst = new object[0];

            // A stored symbol that is not in the current list is replaced by the first key, so the
            // comparison below runs against a symbol that exists in the list.
            if (symLst != null && symLst.get(sym) == null)
            { // old env ok, but not in this diagram
                symLst.getKeyList(ref keyLst);
                if (keyLst.Length > 0)
                {
                    sym = ((string)keyLst[0]);
                }
            }

            // new env
            int IDX = symLstCb.SelectedIndex;

            keyLst = new object[0];
            if (symLst != null)
            {
                symLst.getKeyList(ref keyLst);
            }

            string sym1 = "";
            if (IDX != (-1))
            {
                // This is valid because imgDefaults inserts one combo item per key in keyLst
                // order. With no selection (-1), sym1 stays empty.
                sym1 = (string)keyLst[IDX];
            }

            // Nothing is written when the user picks the symbol that is already in effect. This
            // avoids overwriting display values that were tuned after the last symbol change.
            if (sym1 != sym)
            {
                DataItem gen = symLst.get(new object[] { sym1, "GEN" });
                keyLst = new object[0];
                if (gen != null)
                {
                    gen.getKeyList(ref keyLst);
                }

                // Each non-null entry of the symbol's GEN block overwrites the key of the same
                // name under SOURCE. Keys that GEN does not contain keep their current values.
                for (int i = 0; i < keyLst.Length; i++)
                {
                    DataItem val = gen.get(keyLst[i]);
                    if (val != null)
                    {
                        Main.cfgSet(
                            new object[] { source, keyLst[i] }, val);
                    }
                }

                Main.cfgSet(
                    new object[] { source1, "SYM" }, sym1);

                // defaults() redraws everything, including imgDefaults, which rebuilds the preview
                // from the new SYM and the copied values.
                defaults();
            }
        }

        /// <summary>
        /// The graphical version of symbol selection. It opens the picker dialog on the same list
        /// the combo box uses, then applies the result in the same way as
        /// symLstCb_SelectedIndexChanged.
        /// </summary>
        private void symImgDp_Click(System.Object sender, System.EventArgs e)
        {
            // old env
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(
                new object[] { typ, "SOURCE" }, ref source);
            string source1 = "";
            dic.get(
                new object[] { typ, "SOURCE1" }, ref source1);

            int IS_INCR = 0;
            Main.cfgGet(
                new object[] { source1, "IS_INCR" }, ref IS_INCR);
            int IS_DIM = 0;
            Main.cfgGet(
                new object[] { source1, "IS_DIM" }, ref IS_DIM);
            IS_DIM = (IS_DIM == 0 || IS_DIM == 1) ? IS_DIM : 1;

            DataItem symLst = ath.dim_pos_sym_lst(1 + (2 * IS_INCR) + (4 * IS_DIM), "G");

            string sym = "";
            Main.cfgGet(
                new object[] { source1, "SYM" }, ref sym);

            object[] keyLst = new object[0];

            if (symLst != null && symLst.get(sym) == null)
            { // old env ok, but not in this diagram
                symLst.getKeyList(ref keyLst);
                if (keyLst.Length > 0)
                {
                    sym = ((string)keyLst[0]);
                }
            }

            // new env
            int IDX0 = (1 + (2 * IS_INCR) + (4 * IS_DIM));

            keyLst = new object[0];
            if (symLst != null)
            {
                symLst.getKeyList(ref keyLst);
            }

            // This is the position of the current symbol in the key list, given to the picker as
            // its starting selection.
            var IDX = (Array.IndexOf(keyLst, sym));
            int idx = BarWorkshopDlg.ath_dim_pos_sld_sel("", source, IDX0, "G", IDX, m_helpTopic);
            string sym1 = "";
            // A returned index past the last key leaves sym1 empty, so any stored symbol counts as
            // different.
            if (keyLst.Length - 1 >= idx)
            {
                sym1 = ((string)keyLst[idx]);
            }

            if (sym1 != sym)
            {
                DataItem gen = symLst.get(new object[] { sym1, "GEN" });
                keyLst = new object[0];
                if (gen != null)
                {
                    gen.getKeyList(ref keyLst);
                }

                for (int i = 0; i < keyLst.Length; i++)
                {
                    DataItem val = gen.get(keyLst[i]);
                    if (val != null)
                    {
                        Main.cfgSet(
                            new object[] { source, keyLst[i] }, val);
                    }
                }

                Main.cfgSet(
                    new object[] { source1, "SYM" }, sym1);

                defaults();
            }
        }

        /// <summary>
        /// Switches the display between annotative scaling and a fixed dimension scale. Each state
        /// keeps only the entries that belong to it.
        /// </summary>
        private void annoscaleChk_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(
                new object[] { typ, "SOURCE" }, ref source);

            // The AutoCAD system variable CANNOSCALEVALUE holds the current annotation scale as a
            // ratio. A 1:50 scale gives 0.02, so the stored scale list starts as {50}.
            double[] scales = new double[] { (1 / ((double)Main.acadGetVar("cannoscalevalue"))) };

            if (annoscaleChk.Checked == true)
            {
                Main.cfgSet(
                new object[] { source, "ANNOSCALE" }, 1);

                Main.cfgSet(
                new object[] { source, "SCALES" }, scales);

                // Setting DIMSCALE to null removes it. imgDefaults then falls back to the
                // drawing's dimscale variable whenever it needs a value.
                Main.cfgSet(
                new object[] { source, "DIMSCALE" }, null);
            }
            else // checked == false
            {
                Main.cfgSet(
                new object[] { source, "ANNOSCALE" }, 0);

                Main.cfgSet(
                new object[] { source, "SCALES" }, null);

                // When annotative scaling is turned off, the drawing's current dimscale is copied
                // into the configuration, so the fixed scale starts from the drawing value.
                Main.cfgSet(
                new object[] { source, "DIMSCALE" }, ((double)Main.acadGetVar("dimscale")));
            }

            // Only the display side changes here, so the lighter imgDefaults refresh is enough.
            imgDefaults();
        }

        /// <summary>
        /// Stores the fixed dimension scale typed by the user and redraws the preview.
        /// </summary>
        private void dimscaleTb_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(new object[] { typ, "SOURCE" }, ref source);

            double DIMSCALE = 0;
            Main.cfgGet(
                new object[] { source, "DIMSCALE" }, ref DIMSCALE);

            // KOTE starts as the stored scale and is passed by ref, so whatever getVal leaves in
            // it is written back as DIMSCALE.
            double KOTE = DIMSCALE;

            dimscaleTb.getVal(ref KOTE);

            Main.cfgSet(new object[] { source, "DIMSCALE" }, KOTE);

            imgDefaults();
        }

        /// <summary>
        /// Edits the list of annotation scales with LdrScalesDlg and stores the result only when
        /// the dialog returns at least one scale.
        /// </summary>
        private void scalesBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(new object[] { typ, "SOURCE" }, ref source);

            double[] scales = new double[0];
            Main.cfgGet(
                new object[] { source, "SCALES" }, ref scales);

            // The dialog mode depends only on whether "*LDR*" has an "E" entry: 1 when the entry
            // is missing, 2 when it is present.
            int what;
            if (Main.cfgGet(new object[] { "*LDR*", "E" }) == null)
            {
                what = 1;
            }
            else
            {
                what = 2;
            }

            double[] SCALES = LdrScalesDlg.menu(scales, what, "ath_bgla");
            // A null or empty result counts as cancel, and the stored SCALES stay as they were.
            if (SCALES != null && SCALES.Length > 0)
            {
                Main.cfgSet(
                new object[] { source, "SCALES" }, SCALES);

                imgDefaults();
            }
        }

        /// <summary>
        /// Controls whether the leader uses a layer the user picked or the default leader layer.
        /// </summary>
        private void isLayerChk_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(new object[] { typ, "SOURCE" }, ref source);

            int ANNOSCALE = 0;
            Main.cfgGet(
                new object[] { source, "ANNOSCALE" }, ref ANNOSCALE);

            // This is the default layer for the current scaling mode. imgDefaults compares the
            // stored LAYER with the same value to decide whether the checkbox shows as checked.
            string layer = Main.ldrLayer(false, 1 == ANNOSCALE);

            // Checking only enables the combo box. The configuration changes only once a layer is
            // picked in layerCb.
            if (isLayerChk.Checked == true)
            {
                layerCb.Enabled = true;
            }
            else // unchecked
            {
                // old environment und download
                Main.cfgSet(new object[] { source, "LAYER" }, layer);

                imgDefaults();
            }
        }

        /// <summary>
        /// Stores the layer picked from the list as the leader layer and redraws the preview.
        /// </summary>
        private void layerCb_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(new object[] { typ, "SOURCE" }, ref source);

            string[] gLayersBGR = Main.matLayerAll();

            int idx = layerCb.SelectedIndex;
            // The index maps back into the same Main.matLayerAll() array that imgDefaults used to
            // fill the combo box.
            string layer = gLayersBGR[idx];

            Main.cfgSet(new object[] { source, "LAYER" }, layer);

            imgDefaults();
        }

        /// <summary>
        /// Opens the general leader format dialog for the PANEL subtype. If the user does not
        /// confirm, the "*LDR*" settings are restored.
        /// </summary>
        private void formatBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // Keeps the whole "*LDR*" subtree from before the dialog, so that the SUBTYPE and
            // RELEASE values set below can be undone on cancel.
            DataItem LAYER = Main.cfgGet("*LDR*");

            Main.cfgSet(
                new object[] { "*LDR*", "SUBTYPE" }, "PANEL");

            Main.cfgSet(
                new object[] { "*LDR*", "RELEASE" }, new int[] { 3 });

            // The dialog receives this form's window handle as its owner and returns true when the
            // user confirms.
            bool ok = SolriNia.LspDlg.Ldr(true, this.Handle.ToInt64());
            if (ok)
            {
                imgDefaults();
            }
            else
            {
                // On cancel, the saved subtree replaces "*LDR*" completely, which also removes the
                // SUBTYPE and RELEASE values set just before.
                Main.cfgSet(
                "*LDR*", LAYER);
            }
        }

        /// <summary>
        /// Records which tab is open as MODE under SOURCE1 and runs that tab's refresh. This
        /// handler has no m_defaults_is_running guard.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // TEXT ADMIN

            // restore default elementList
            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            // The project checkbox is synced first, so that the tab refresh that follows starts
            // from the stored PROJECT_MODE.
            defaults0();

            // store formDlg in elementList
            if (tabControl1.SelectedTab == textTab)
            {
                Main.cfgSet(new object[] { source1, "MODE" }, "TEXT");

                defaults();
            }
            else if (tabControl1.SelectedTab == adminTab)
            {
                Main.cfgSet(new object[] { source1, "MODE" }, "ADMIN");

                adminDefaults();
            }
        }

        /// <summary>
        /// The outline popup header acts as a toggle. It sets TXT_MODE to OUTLINE, or clears it if
        /// OUTLINE is already set. For example, LABEL becomes OUTLINE, and OUTLINE becomes unset.
        /// </summary>
        private void cplModalPopup1_InternalButton_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string TXT_MODE = "";
            Main.cfgGet(new object[] { source1, "TXT_MODE" }, ref TXT_MODE);

            Main.cfgSet(new object[] { source1, "TXT_MODE" },
                TXT_MODE != "OUTLINE" ? "OUTLINE" : null); // toggle

            // At its end, defaults() opens the popup named by TXT_MODE or closes them all, so that
            // step carries out the toggle on screen.
            defaults();
        }

        /// <summary>
        /// The label popup's checkbox turns the text on or off. TXT drives the text controls and
        /// preview in defaults() and imgDefaults(), and TXT_MODE decides which popup stays open.
        /// </summary>
        private void athModalPopup_Check1_InternalCheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string TXT_MODE = "";
            Main.cfgGet(new object[] { source1, "TXT_MODE" }, ref TXT_MODE);

            if (athModalPopup_Check1.InternalCheckBox.Checked == true)
            {
                Main.cfgSet(new object[] { source1, "TXT" }, 1);
                Main.cfgSet(new object[] { source1, "TXT_MODE" }, "LABEL");
            }
            else // InternalCheckBox.Checked == false
            {
                Main.cfgSet(new object[] { source1, "TXT" }, 0);
                Main.cfgSet(
                    new object[] { source1, "TXT_MODE" }, null);
            }

            defaults();
        }

        /// <summary>
        /// Toggles the label popup open or closed without changing TXT, using the same pattern as
        /// the outline header.
        /// </summary>
        private void athModalPopup_Check1_InternalButton_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string TXT_MODE = "";
            Main.cfgGet(new object[] { source1, "TXT_MODE" }, ref TXT_MODE);

            Main.cfgSet(
            new object[] { source1, "TXT_MODE" }, ((TXT_MODE != "LABEL") ? "LABEL" : null)); // toggle

            defaults();
        }

        /// <summary>
        /// The dimension popup's checkbox stores DIM (0 or 1) and opens or clears the DIM popup
        /// mode. defaults() reads DIM back into this checkbox.
        /// </summary>
        private void athModalPopup_Check2_InternalCheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string TXT_MODE = "";
            Main.cfgGet(new object[] { source1, "TXT_MODE" }, ref TXT_MODE);

            if (athModalPopup_Check2.InternalCheckBox.Checked == true)
            {
                Main.cfgSet(new object[] { source1, "DIM" }, 1);
                Main.cfgSet(new object[] { source1, "TXT_MODE" }, "DIM");
            }
            else // InternalCheckBox.Checked == false
            {
                Main.cfgSet(new object[] { source1, "DIM" }, 0);
                Main.cfgSet(
                    new object[] { source1, "TXT_MODE" }, null);
            }

            defaults();
        }

        /// <summary>
        /// Toggles the dimension popup open or closed without changing DIM.
        /// </summary>
        private void athModalPopup_Check2_InternalButton_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string TXT_MODE = "";
            Main.cfgGet(new object[] { source1, "TXT_MODE" }, ref TXT_MODE);

            Main.cfgSet(
            new object[] { source1, "TXT_MODE" }, ((TXT_MODE != "DIM") ? "DIM" : null)); // toggle

            defaults();
        }

        /// <summary>
        /// Links or unlinks a panel object. Linking lets the user pick one in the drawing, stores a
        /// reference to it, and rebuilds GEN from the panel.
        /// </summary>
        private void isObjChk_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            if (isObjChk.Checked == true)
            {
                Ename panel = SolriNia.LspDlg.ObjSelect("PANEL", null, this.Handle.ToInt64());

                // If the pick is cancelled, nothing is stored and no refresh runs.
                if (!Ename.isNullOrEmpty(panel))
                {
                    // The panel is stored as a reference string. defaults() turns it back into an
                    // entity with Main.ateRefSearch.
                    string panelStr = cpl.lobj_ref(panel);

                    //old values
                    DataItem gen = Main.cfgGet(
                        new object[] { source1, "GEN" });

                    Main.cfgSet(
                        new object[] { source1, "PANEL" }, panelStr);

                    // Both branches replace GEN with data freshly built from the panel. When an
                    // earlier GEN existed, its five text-field entries are copied back afterwards,
                    // so the user's label text survives a change of panel.
                    if (gen == null)
                    {
                        Main.cfgSet(
                            new object[] { source1, "GEN" }, Main.panelGen(panel));
                    }
                    else // gen != null
                    {
                        Main.cfgSet(
                            new object[] { source1, "GEN" }, Main.panelGen(panel));

                        // restore field text
                        string[] fieldTokens = new string[] { "TXTGEN", "TXTLINE", "TXTSEQU", "PREFIX", "SUFFIX" };
                        foreach (string token in fieldTokens)
                        {
                            Main.cfgSet(
                                new object[] { source1, "GEN", token }, gen.get(token));
                        }
                    }


                    defaults();
                }
            }
            else
            {
                // Removing PANEL makes defaults() treat the dialog as having no panel: the panel
                // preview is hidden and the side radios are disabled.
                Main.cfgSet(
                    new object[] { source1, "PANEL" }, null);

                defaults();
            }
        }

        /// <summary>
        /// Re-picks the linked panel. It first calls LspFcn.dimBglaPanels, then lets the user
        /// select, and keeps the existing text fields when it rebuilds GEN.
        /// </summary>
        private void panelSelBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            SolriNia.LspFcn.dimBglaPanels();

            //old values
            DataItem PANEL = Main.cfgGet(
                new object[] { source1, "PANEL" });

            Ename PANEL0 = new Ename();
            Main.ateRefSearch(ref PANEL, "PANEL", true);

            Ename panel = SolriNia.LspDlg.ObjSelect("PANEL", PANEL0, this.Handle.ToInt64());

            if (!Ename.isNullOrEmpty(panel))
            {
                string panelStr = cpl.lobj_ref(panel);

                //old values
                DataItem gen0 = Main.cfgGet(
                    new object[] { source1, "GEN" });
                // When no GEN directory is stored, the tokens are taken from the new panel's own
                // GEN, so the copy loop below writes values that are already there.
                if (gen0 == null || !gen0.isDir())
                {
                    gen0 = Main.panelGen(panel);
                }

                DataItem gen = Main.panelGen(panel);

                // GEN must be replaced before the token loop. Doing it in the other order would
                // overwrite the restored fields with the panel defaults.
                Main.cfgSet(new object[] { source1, "GEN" }, gen);

                Main.cfgSet(
                    new object[] { source1, "PANEL" }, panelStr);

                if (gen0 != null)
                {
                    string[] fieldTokens = new string[] { "TXTGEN", "TXTLINE", "TXTSEQU", "PREFIX", "SUFFIX" };
                    foreach (string token in fieldTokens)
                    {
                        Main.cfgSet(
                            new object[] { source1, "GEN", token }, gen0.get(token));
                    }
                }

                defaults();
            }
        }

        /// <summary>
        /// Switches position numbering between a selected build (PROJECT) and the drawing (DWG).
        /// Both directions also force TXT_MODE to LABEL.
        /// </summary>
        private void isProjectChk_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            if (isProjectChk.Checked == true)
            {
                Ename build = BuildSelectDlg.ath_build_select_menu();

                // If the build selection is cancelled, nothing is stored, but defaults() still
                // runs below.
                if (!Ename.isNullOrEmpty(build))
                {
                    Main.cfgSet(
                        new object[] { source1, "BUILD" }, build);

                    // The build is written both at the top of SOURCE1 and inside GEN, because the
                    // text generator reads the copy in GEN.
                    Main.cfgSet(
                        new object[] { source1, "GEN", "BUILD" }, build);

                    Main.cfgSet(
                        new object[] { source1, "PROJECT_MODE" }, "PROJECT");
                    Main.cfgSet(
                        new object[] { source1, "TXT_MODE" }, "LABEL");
                }
            }
            else
            {
                Main.cfgSet(
                    new object[] { source1, "BUILD" }, null);

                Main.cfgSet(
                    new object[] { source1, "GEN", "BUILD" }, null);

                Main.cfgSet(
                    new object[] { source1, "PROJECT_MODE" }, "DWG");
                Main.cfgSet(
                    new object[] { source1, "TXT_MODE" }, "LABEL");
            }

            defaults();
        }

        /// <summary>
        /// Picks a different build while project mode is already on, storing it in the same two
        /// places as isProjectChk_CheckedChanged.
        /// </summary>
        private void buildBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            Ename build = BuildSelectDlg.ath_build_select_menu();

            if (!Ename.isNullOrEmpty(build))
            {
                Main.cfgSet(
                    new object[] { source1, "BUILD" }, build);

                Main.cfgSet(
                    new object[] { source1, "GEN", "BUILD" }, build);

                defaults();
            }
        }

        /// <summary>
        /// Stores the weather side. defaults() shows any SIDE other than "WEATHER", including
        /// unset, as the room side.
        /// </summary>
        private void isWeatherRadio_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            Main.cfgSet(
                new object[] { source1, "SIDE" }, "WEATHER"); // checked == true
        }

        private void isRoomRadio_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            Main.cfgSet(
                new object[] { source1, "SIDE" }, "ROOM"); // checked == true
        }

        /// <summary>
        /// Closes the dialog with result code 2. This handler writes no configuration; the code
        /// that opened the dialog decides what follows.
        /// </summary>
        private void deInpBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            m_ret = 2;
            Close();
        }

        /// <summary>
        /// Stores the value typed for DE. Nothing is redrawn afterwards.
        /// </summary>
        private void deTb_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            // 15 is used when SOURCE1 has no DE entry yet; defaults() uses the same value.
            double DE = 15;
            Main.cfgGet(
                new object[] { source1, "DE" }, ref DE);

            double KOTE = DE;
            deTb.getVal(ref KOTE);

            Main.cfgSet(
                new object[] { source1, "DE" }, KOTE);
        }

        /// <summary>
        /// Stores the checkbox as 1 or 0. defaults() reads it back as a bool for isVarChk.
        /// </summary>
        private void isVarChk_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            Main.cfgSet(
                new object[] { source1, "IS_VAR" }, (isVarChk.Checked == true ? 1 : 0));
        }

        /// <summary>
        /// Stores the layer chosen for VL_LAY and updates only the colour swatch next to it,
        /// without a full refresh.
        /// </summary>
        private void vlLayCb_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            string[] gLayersBGR = ath.dim_pos_layer();

            string layer = "";
            Main.cfgGet(
                new object[] { source1, "VL_LAY" }, ref layer);

            int idx = vlLayCb.SelectedIndex;
            // The index maps into ath.dim_pos_layer(), the same array defaults() uses to fill
            // vlLayCb.
            layer = gLayersBGR[idx];

            Main.cfgSet(
                new object[] { source1, "VL_LAY" }, layer);

            // color
            vlColDp.Visible = true;

            Color col = new Color();
            Main.layerColor(ref col, layer);

            vlColDp.BackColor = col.asColor();
        }

        /// <summary>
        /// Stores the label text. Leading and trailing blanks are trimmed, and the trimmed text is
        /// shown back in the box.
        /// </summary>
        private void bezTb_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            // get new values
            string BEZ = bezTb.Text.Trim();
            bezTb.Text = BEZ;

            Main.cfgSet(
                new object[] { source1, "BEZ" }, BEZ);

            // BEZ is the first part of every preview text line in imgDefaults, so the whole dialog
            // is refreshed.
            defaults();
        }

        /// <summary>
        /// IS_INCR changes the symbol list number (plus 2) and whether START shows in the text, so
        /// a full refresh follows.
        /// </summary>
        private void isIncrChk_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            // get new values
            Main.cfgSet(
                new object[] { source1, "IS_INCR" }, (isIncrChk.Checked == true ? 1 : 0));

            defaults();
        }

        /// <summary>
        /// Stores the start value for incrementing, after checking it with Main.strIncrement at
        /// step 0.
        /// </summary>
        private void startTb_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            // get new values
            string START = "";
            Main.cfgGet(
                new object[] { source1, "START" }, ref START);

            string kote = startTb.Text.Trim();
            startTb.Text = kote;

            // If strIncrement with step 0 reports failure, the stored START is restored. Otherwise
            // the text as left by strIncrement is both shown and stored.
            kote = !Main.strIncrement(ref kote, 0) ? START : kote;
            startTb.Text = kote;

            Main.cfgSet(
                new object[] { source1, "START" }, kote);

            defaults();
        }

        /// <summary>
        /// IS_DIM adds 4 to the symbol list number and adds the size suffix line to the preview
        /// text, so the dialog is refreshed.
        /// </summary>
        private void isDimChk_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            // get new values
            Main.cfgSet(
                new object[] { source1, "IS_DIM" }, (isDimChk.Checked == true ? 1 : 0));

            defaults();
        }

        private void origChk_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            // get new values
            Main.cfgSet(
                new object[] { source1, "IS_ORIG" }, (origChk.Checked == true ? (object)1 : null));

            // do not update, that's done is build
        }

        /// <summary>
        /// Opens the dimension settings dialog with this dialog's help topic. Nothing is stored in
        /// this handler.
        /// </summary>
        private void dimModeBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            DlDimsetOutlADlg.cpl_dl_dimset_outl_a(true, "ATH", m_helpTopic);
        }

        /// <summary>
        /// Checks and stores the position number. The stored value is kept when the input is empty
        /// or not usable, and the result is passed through Main.buildPositionChk for the build's
        /// project.
        /// </summary>
        private void cposTb_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(new object[] { typ, "SOURCE" }, ref source);
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            string cpos = "";
            Main.cfgGet(
                new object[] { source1, "CPOS" }, ref cpos);

            // The build comes from SOURCE1, and its project decides what buildPositionChk accepts
            // for this type.
            Ename build = new Ename();
            Main.cfgGet(
               new object[] { source1, "BUILD" }, ref build);

            Ename project = Main.buildObjProject(build);

            string TXT = cposTb.Text.Trim();
            string txt = TXT;
            string xxx = TXT;
            // The input is stepped once by 0 and once by 1. When both give the same string,
            // stepping had no effect, and the input is treated like an empty field.
            Main.strIncrement(ref txt, 0);
            Main.strIncrement(ref xxx, 1);

            if (TXT == "") // no pos input
            {
                TXT = cpos;
            }
            else if (txt == xxx)
            {
                TXT = cpos;
            }

            // buildPositionChk receives TXT by ref and may change it. The result is what gets
            // stored and shown.
            Main.buildPositionChk(ref TXT, project, typ);

            Main.cfgSet(
                new object[] { source1, "CPOS" }, TXT);

            // Like BUILD, the position number is also written into GEN, where the text generator
            // reads it.
            Main.cfgSet(
                new object[] { source1, "GEN", "CPOS" }, TXT);

            cposTb.Text = TXT;

            imgDefaults();
        }

        /// <summary>
        /// Opens the label text generator on the current GEN. On confirm, the five text-field
        /// entries are copied into GEN from the "*ATH_OBJ_TXT*" area, where that dialog leaves
        /// them.
        /// </summary>
        private void txtgenBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            DataItem gen = Main.cfgGet(
                new object[] { source1, "GEN" });

            int ret = SolriNia.MfcDlg.Label(
                new SolriNia.AthDlgEnv { typ = "BGLA" }, gen);

            // Any return value other than 1 leaves GEN as it was.
            if (ret == 1)
            {
                string[] fieldTokens = new string[] { "TXTGEN", "TXTSEQU", "TXTLINE", "PREFIX", "SUFFIX" };
                foreach (string token in fieldTokens)
                {
                    Main.cfgSet(
                        new object[] { source1, "GEN", token }, Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", token }));
                }

                imgDefaults();
            }
        }

        // ADMIN

        private void countryCb_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Called when the user changes the country in the admin tab. The label shown switches
            // to the new country's text, and the new country is stored under SOURCE1.
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string LIB_TYPE = "";
            dic.get(new object[] { typ, "LIB_TYPE" }, ref LIB_TYPE);

            Ename OBJ = new Ename(); DtaFilePointer me = null;
            // An object is opened read-write only when Main.editObj reports one for LIB_TYPE.
            // Without one, LABEL stays empty.
            if (Main.editObj(ref OBJ, LIB_TYPE))
            {
                me = DtaFilePointer.open(DtaType.kPollObj, DtaFilePointer.kReadWrite, OBJ,
                    null);
            }

            string COUNTRY = "";
            Main.cfgGet(
                new object[] { source1, "COUNTRY" }, ref COUNTRY);

            // undo change country
            string LABEL = "";
            if (me != null)
            {
                me.get(new object[] { "", "LABEL" }, ref LABEL);
                DtaFilePointer.close(ref me);
            }

            string NEW_COUNTRY = countryCb.getCountryCode(countryCb.SelectedIndex);
            // The label box is rewritten only when the country really changed, so selecting the
            // same country keeps any text still being edited.
            if (NEW_COUNTRY != COUNTRY)
            {
                labelTb.Text = Main.bezGet(LABEL, NEW_COUNTRY);
            }

            Main.cfgSet(
                new object[] { source1, "COUNTRY" }, NEW_COUNTRY);
        }

        /// <summary>
        /// Opens the multi-language label editor. A non-empty result is written into the edited
        /// object's LABEL and shown for the current country.
        /// </summary>
        private void labelEditBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string LIB_TYPE = "";
            dic.get(new object[] { typ, "LIB_TYPE" }, ref LIB_TYPE);

            Ename OBJ = new Ename(); DtaFilePointer me = null;
            if (Main.editObj(ref OBJ, LIB_TYPE))
            {
                me = DtaFilePointer.open(DtaType.kPollObj, DtaFilePointer.kReadWrite, OBJ,
                    null);
            }

            string COUNTRY = "";
            Main.cfgGet(
                new object[] { source1, "COUNTRY" }, ref COUNTRY);

            string label = "";
            if (me != null)
            {
                me.get(new object[] { "", "LABEL" }, ref label);
            }

            string NEW_LABEL = labelEditBtn.Clicked(label, COUNTRY);
            // An empty result means the editor was cancelled, and both the object and the text box
            // stay unchanged.
            if (NEW_LABEL.Length > 0)
            {
                labelTb.Text = Main.bezGet(NEW_LABEL, COUNTRY);

                // current
                if (me != null)
                {
                    me.lobjSet(
                        new object[] { "", "LABEL" }, NEW_LABEL);
                }
            }

            // The object is closed on every path, whether or not a new label was written.
            if (me != null)
            {
                DtaFilePointer.close(ref me);
            }
        }

        /// <summary>
        /// When the label box loses focus, labelTb.Validate receives the object's stored label and
        /// the country by ref, and its result is written back into the object.
        /// </summary>
        private void labelTb_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string LIB_TYPE = "";
            dic.get(new object[] { typ, "LIB_TYPE" }, ref LIB_TYPE);

            Ename OBJ = new Ename(); DtaFilePointer me = null;
            if (Main.editObj(ref OBJ, LIB_TYPE))
            {
                me = DtaFilePointer.open(DtaType.kPollObj, DtaFilePointer.kReadWrite, OBJ,
                    null);
            }

            string COUNTRY = "";
            Main.cfgGet(
                new object[] { source1, "COUNTRY" }, ref COUNTRY);

            string label = "";
            if (me != null)
            {
                me.get(new object[] { "", "LABEL" }, ref label);
            }

            // update Name
            labelTb.Validate(ref label, COUNTRY);
            // Without an edited object, the validated label is not kept anywhere.
            if (me != null)
            {
                me.lobjSet(
                    new object[] { "", "LABEL" }, label);

                DtaFilePointer.close(ref me);
            }
        }

        /// <summary>
        /// Lets the user pick an article (order) for the edited library object, stores it as ORDER,
        /// and shows it.
        /// </summary>
        private void btn_order_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string LIB_TYPE = "";
            dic.get(new object[] { typ, "LIB_TYPE" }, ref LIB_TYPE);

            Ename OBJ = new Ename(); DtaFilePointer me = null;
            if (Main.editObj(ref OBJ, LIB_TYPE))
            {
                me = DtaFilePointer.open(DtaType.kPollObj, DtaFilePointer.kReadWrite, OBJ,
                    null);
            }

            // The article menu needs the object's data, so without an edited object the handler
            // does nothing.
            if (me == null)
            {
                return;
            }

            DataItem link = me.get("");

            // old env
            string LAC = SolriNia.Ath.objOrderMenu(link);

            me.set(new object[] { "", "ORDER" }, LAC);
            // upd show
            orderLbl.Text = LAC;

            DtaFilePointer.close(ref me);
        }

        /// <summary>
        /// Loads a saved library object of LIB_TYPE. On success, the symbol list, the preview and
        /// the admin fields are rebuilt in that order.
        /// </summary>
        private void restoreBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string LIB_TYPE = "";
            dic.get(new object[] { typ, "LIB_TYPE" }, ref LIB_TYPE);

            // restore LIB_TYPE
            int ok = 0;
            ok = SolriNia.LspDlg.ObjRestore(LIB_TYPE, 1, this.Handle.ToInt64());

            // ObjRestore reports success as 1. Any other value leaves the dialog as it was.
            if (ok == 1)
            {
                // restoreSymLst
                DimCssymDlg.dimLdrFromEdit();

                // restore elements
                defaults0();

                // imgDefaults must run before zoomExtents, so the zoom fits the newly drawn
                // preview.
                imgDefaults();
                symImgDp.zoomExtents();

                // restore OBJ
                adminDefaults();
            }
        }

        /// <summary>
        /// Saves the current settings as a library object of LIB_TYPE, then reloads the admin
        /// fields to show the object just written.
        /// </summary>
        private void saveBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string LIB_TYPE = "";
            dic.get(new object[] { typ, "LIB_TYPE" }, ref LIB_TYPE);

            bool ok = false;

            // store LIB_TYPE
            ok = SolriNia.LspDlg.ObjSave(LIB_TYPE, this.Handle.ToInt64());

            if (ok)
            {
                // restore new editor object
                adminDefaults();
            }
        }

        /// <summary>
        /// Closes the dialog with result code 501 and leaves the next step to the code that opened
        /// it.
        /// </summary>
        private void objectBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // edit anyway

            m_ret = 501;
            Close();
        }

        /// <summary>
        /// adminDefaults runs afterwards, so presetRemBtn is enabled once a preset exists.
        /// </summary>
        private void presetBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            preset();

            adminDefaults();
        }

        /// <summary>
        /// After removal, adminDefaults re-checks the preset subtrees and disables presetRemBtn
        /// when both are empty.
        /// </summary>
        private void presetRemBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            presetRem();

            adminDefaults();
        }

        /// <summary>
        /// Resets the PANEL settings to their initial state. It clears both configuration subtrees
        /// and the edited object's data, re-runs the setup routines, and shows the admin tab again.
        /// </summary>
        private void resetBtn_Click(System.Object sender, System.EventArgs e)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(new object[] { typ, "SOURCE" }, ref source);
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string LIB_TYPE = "";
            dic.get(new object[] { typ, "LIB_TYPE" }, ref LIB_TYPE);

            Ename OBJ = new Ename(); DtaFilePointer me = null;
            // The edited object is opened before the configuration is wiped, while editObj can
            // still locate it.
            if (Main.editObj(ref OBJ, LIB_TYPE))
            { me = DtaFilePointer.open(DtaType.kPollObj, DtaFilePointer.kReadWrite, OBJ, null); }

            // Removes the entire SOURCE1 and SOURCE subtrees, including MODE, PANEL, BUILD and the
            // symbol choice.
            Main.cfgSet(
                source1, null);

            Main.cfgSet(
                source, null);

            // import
            DlSlide9Dlg.cpl_dim_bgla_init0("ATH");

            AttributeMgr attr = new AttributeMgr("LDR", "PANEL");
            attr.init();

            if (me != null)
            {
                // Setting the root to null empties the edited object's data before it is closed.
                me.set(null, null);
                DtaFilePointer.close(ref me);
            }

            // MODE was removed by the wipe, so it is set again to keep the dialog on the admin tab
            // the next time it opens.
            Main.cfgSet(
                new object[] { source1, "MODE" }, "ADMIN");

            // store formDlg in elementList
            adminDefaults();

            imgDefaults();
        }

        // display
        private void defaults0()
        {
            // Syncs only the project checkbox and build button from PROJECT_MODE. The guard stops
            // the checkbox change from running isProjectChk_CheckedChanged, which would open the
            // build selector.
            m_defaults_is_running = true;

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            string PROJECT_MODE = "";
            Main.cfgGet(
                new object[] { source1, "PROJECT_MODE" }, ref PROJECT_MODE);

            // Only the exact value "PROJECT" counts as project mode. "DWG", an unset entry or any
            // other value selects drawing mode.
            if (PROJECT_MODE == "PROJECT")
            {
                isProjectChk.Checked = true;
                buildBtn.Enabled = true;
            }
            else // mode == "DWG"
            {
                isProjectChk.Checked = false;
                buildBtn.Enabled = false;
            }

            m_defaults_is_running = false;
        }

        private void imgDefaults()
        {
            // Rebuilds the display group (symbol list, layer, scale, text height) and redraws the
            // symbol preview from the SOURCE and SOURCE1 configuration. Every visible text line is
            // derived here.
            m_defaults_is_running = true;

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(new object[] { typ, "SOURCE" }, ref source);
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            int IS_INCR = 0;
            Main.cfgGet(
                new object[] { source1, "IS_INCR" }, ref IS_INCR);
            int IS_DIM = 0;
            Main.cfgGet(
                new object[] { source1, "IS_DIM" }, ref IS_DIM);
            int TXT = 0;
            Main.cfgGet(
                new object[] { source1, "TXT" }, ref TXT);

            // When SOURCE has no entry yet, an empty DataItem stands in, so the reads below return
            // their defaults.
            DataItem link = Main.cfgGet(source);
            if (link == null)
            {
                link = new DataItem();
            }

            int ANNOSCALE = 0;
            link.get("ANNOSCALE", ref ANNOSCALE);
            bool isANNOSCALE = (ANNOSCALE == 1);
            // Reciprocal of the current annotation scale. For example, 0.02 becomes 50, the number
            // compared against SCALES and shown in dimscaleTb.
            double CANNOSCALEVALUE = (1 / ((double)Main.acadGetVar("cannoscalevalue")));
            string layer0 = Main.ldrLayer(false, isANNOSCALE);
            DataItem symLst = ath.dim_pos_sym_lst(1 + (2 * IS_INCR) + (4 * IS_DIM), "G");
            string sym = "";
            Main.cfgGet(
                new object[] { source1, "SYM" }, ref sym);

            object[] keyLst = new object[0];

            if (symLst != null && symLst.get(sym) == null)
            { // old env ok, but not in this diagram
                symLst.getKeyList(ref keyLst);
                if (keyLst.Length > 0)
                {
                    sym = ((string)keyLst[0]);
                }
            }

            // The default layer applies unless SOURCE stores its own LAYER. The isLayerChk state
            // below depends on this comparison.
            string LAYER = layer0;
            link.get("LAYER", ref LAYER);

            double heff = cpl.ldrTxtHeff(link);

            double DIMSCALE = 0;
            // Without a stored DIMSCALE, the drawing's dimscale variable is used, matching what
            // annoscaleChk writes when scaling is switched off.
            if (!link.get("DIMSCALE", ref DIMSCALE))
            {
                DIMSCALE = ((double)Main.acadGetVar("dimscale"));
            }

            double[] SCALES = new double[0];
            link.get("SCALES", ref SCALES);

            string[] gLayersBGR = Main.matLayerAll();

            Ename build = new Ename();
            Main.cfgGet(new object[] { source1, "BUILD" }, ref build);
            DataItem gen = Main.cfgGet(
                new object[] { source1, "GEN" });

            //--havariecheck
            Main.cfgSet(
                new object[] { source1, "SYM" }, sym);

            // VL and P0 are removed from the display data before the preview is rebuilt.
            link.set("VL", null);
            link.set("P0", null);

            // ldr vertex density 1
            DataItem points = symLst.get(new object[] { sym, "GEN" });
            int FRAME = 0;
            points.get("FRAME", ref FRAME);
            FRAME = FRAME | (0x80); //128
            points.set("FRAME", FRAME);

            // sysvar carries the drawing parameters for BarWorkshopDlg.ldr_image: the type, the
            // number of text rows when the symbol defines it, the dimension flag and the
            // annotation scale.
            DataItem sysvar = new DataItem();
            sysvar.set("TYPE", "PANEL");
            int ROWS = 0;
            if (symLst.get(new object[] { sym, "ROWS" }, ref ROWS))
            {
                sysvar.set("ROWS", ROWS);
            }

            sysvar.set("IS_DIM", IS_DIM);

            sysvar.set("CANNOSCALEVALUE", CANNOSCALEVALUE);

            // ROWS and IS_DIM are also mirrored into the "*LDR*" area, so leader code outside this
            // dialog sees the same values.
            if (symLst.get(new object[] { sym, "ROWS" }, ref ROWS))
            {
                Main.cfgSet(
                    new object[] { "*LDR*", "ROWS" }, ROWS);
            }

            Main.cfgSet(
                new object[] { "*LDR*", "IS_DIM" }, IS_DIM);

            // for win IPla
            keyLst = new object[0];
            // Every key of the symbol's GEN block, FRAME with its new bit included, is copied into
            // the display data. The copy happens only when both points and link.get(null) are
            // non-null.
            if (points != null && link.get(null) != null)
            {
                points.get(null).getKeyList(ref keyLst);
            }

            foreach (var d in keyLst)
            {
                link.set(d, points.get(d));
            }

            string BEZ = "";
            Main.cfgGet(
                new object[] { source1, "BEZ" }, ref BEZ);

            string START = "";
            Main.cfgGet(
                new object[] { source1, "START" }, ref START);
            // START takes part in the text only while incrementing is on. Otherwise it is blanked
            // for this refresh, though it stays stored.
            START = IS_INCR == 0 ? "" : START;

            // The low four bits mark a frame and bits 0x30 a dimension frame. For example, FRAME
            // 0x92 gives hasFrame true (0x2) and hasDimFrame true (0x10).
            bool hasFrame = (0 != (FRAME & 0xF));

            bool hasDimFrame = (0 != (FRAME & 0x30));
            symLst.get(new object[] { sym, "ROWS" }, ref ROWS);

            // two ways border + txt
            string FORMAT = "";
            Main.cfgGet(new object[] { "FORMAT", "LABEL", "EXTENSION" }, ref FORMAT);
            // The suffix is built from the label format extension. For example, an extension "-"
            // gives "X-Y".
            string SUFFIX = "X" + FORMAT + "Y";

            string[] txt0 = new string[] { };
            // With a build and a GEN directory, the text generator supplies the lines. Otherwise
            // they are built from BEZ, START and the suffix, following the frame bits and ROWS.
            if (!Ename.isNullOrEmpty(build) && gen != null && gen.isDir())
            {
                Main.objTxtGen(ref txt0, gen);
            }
            else
            {
                if (!hasFrame)
                {
                    // Unframed layouts follow ROWS. With BEZ "F", START "3" and suffix "X-Y": 1
                    // row with IS_DIM 1 gives {"F3 X-Y"}, 2 rows give {"F3","X-Y"} (IS_DIM 1) or
                    // {"F","3"}, and 3 rows give {"F","3","X-Y"}. Any other row count leaves the
                    // array empty.
                    if (1 == ROWS)
                    {
                        string ENDUNG = 1 == IS_DIM ? " " + SUFFIX : "";
                        txt0 = new string[] { (BEZ + START + ENDUNG) };
                    }
                    else if (2 == ROWS && 1 == IS_DIM)
                    {
                        txt0 = new string[] { BEZ + START, SUFFIX };
                    }
                    else if (2 == ROWS)
                    {
                        txt0 = new string[] { BEZ, START };
                    }
                    else if (3 == ROWS)
                    {
                        txt0 = new string[] { BEZ, START, SUFFIX };
                    }
                }
                else
                {
                    // edit elemblock
                    if (hasDimFrame)
                    {
                        txt0 = new string[] { BEZ + " " + START };

                        if (1 == IS_DIM)
                        {
                            txt0 = CplArray.Append<string>(txt0, SUFFIX);
                        }
                    }
                    else
                    {
                        txt0 = new string[] { BEZ + START };

                        if (1 == IS_DIM)
                        {
                            txt0 = CplArray.Append<string>(txt0, SUFFIX);
                        }
                    }
                }
            }


            // The lines go both into the preview data and into SOURCE, and IMG_TXT is removed.
            link.set("TXT", txt0);
            link.set("IMG_TXT", null);

            // restore
            Main.cfgSet(new object[] { source, "TXT" }, txt0);

            // The display group is live only while text is on (TXT 1). Otherwise its controls are
            // cleared and disabled.
            if (TXT == 1)
            {
                athModalPopup_Check1.InternalCheckBox.Checked = true; // symbolcheck

                keyLst = new object[0];
                symLstCb.Items.Clear();
                if (symLst != null)
                {
                    symLst.getKeyList(ref keyLst);
                }

                for (int i = 0; i < keyLst.Length; i++)
                {

                    string label = "";
                    symLst.get(new object[] { keyLst[i], "LABEL" }, ref label);
                    // Items are inserted in key order, which symLstCb_SelectedIndexChanged relies
                    // on when it maps SelectedIndex back to a key.
                    symLstCb.Items.Insert(i, label);
                }

                var idx = (Array.IndexOf(keyLst, sym));
                if (idx != -1)
                {
                    symLstCb.SelectedIndex = idx;
                }

                symLstCb.Enabled = true; // symbolcheck

                // list all layers
                layerCb.Items.Clear();
                foreach (var layer in gLayersBGR)
                {
                    layerCb.Items.Add(layer);
                }

                // mark annoscaleList and layerList
                if (gLayersBGR.Length > 0 && CplArray.Contains<string>(gLayersBGR, LAYER))
                {
                    layerCb.SelectedIndex = CplArray.IndexOf<string>(gLayersBGR, LAYER);
                }

                // display rest of drawing configuration

                // SCALE and DIM
                dimscaleTb.setVal(isANNOSCALE ? CANNOSCALEVALUE : DIMSCALE);

                annoImgDp.Visible = isANNOSCALE;
                annoscaleChk.Checked = isANNOSCALE;
                scalesBtn.Enabled = isANNOSCALE;
                dimscaleTb.Enabled = !isANNOSCALE;

                // Texthöhe
                heffLbl.Text = (heff.ToString("0.0"));

                // annoscaleFehler
                annoError.Visible = isANNOSCALE && !CplArray.Contains<double>(SCALES, CANNOSCALEVALUE);

                // LayerFarbe
                lColorPb.Visible = true;

                Color col = new Color();
                Main.layerColor(ref col, LAYER);
                lColorPb.BackColor = col.asColor();

                // enable all
                Control[] ctrlLst0 = new Control[] {
                bezTb, isIncrChk, formatBtn, isDimChk
                , origChk, startTb, annoscaleChk, isLayerChk
                            };
                foreach (var c in ctrlLst0)
                {
                    c.Enabled = true;
                }

                symImgDp.Enabled = true;

                // non-annoscaling: layer = earliest added
                if (LAYER == layer0)
                {
                    isLayerChk.Checked = false;
                    layerCb.Enabled = false;
                }
                else
                {
                    isLayerChk.Checked = true;
                    layerCb.Enabled = true;
                }

                // refresh img
                symImgDp.gdx().clear();
                BarWorkshopDlg.ldr_image(symImgDp, link, sysvar);
                symImgDp.zoomExtents();
            }
            else // text not checked
            {
                athModalPopup_Check1.InternalCheckBox.Checked = false;

                symLstCb.Items.Clear();

                symLstCb.Enabled = false; ////symbolcheck

                // delete text
                Control[] ctrlLst = new Control[] { bezTb, startTb, dimscaleTb, heffLbl }; // not nullable
                foreach (var c in ctrlLst)
                {
                    c.Text = "";
                }

                // reset text check & cie
                isIncrChk.Checked = false;
                isDimChk.Checked = false;
                origChk.Checked = false;
                annoscaleChk.Checked = false;
                isLayerChk.Checked = false;

                // disable all
                Control[] ctrlLst1 = new Control[]  { bezTb,  startTb, isIncrChk, formatBtn, isDimChk
        , origChk, annoscaleChk , scalesBtn, isLayerChk
        };
                foreach (var c in ctrlLst1)
                {
                    c.Enabled = false;
                }
                symImgDp.Enabled = false;

                // display rest of drawing configuration

                // SCALE and DIM
                annoImgDp.Visible = false;
                annoError.Visible = false;

                // LayerFarbe
                lColorPb.Visible = false;
            }

            m_defaults_is_running = false;
        }
        /// <summary>
        /// Rebuilds the whole text tab from SOURCE1: panel link, outline settings, build and
        /// position number, text fields and popup state. It then calls imgDefaults for the display
        /// group and preview.
        /// </summary>
        private void defaults()
        {
            m_defaults_is_running = true;

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(new object[] { typ, "SOURCE" }, ref source);
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);

            DataItem link = Main.cfgGet(source);
            if (link == null)
            {
                link = new DataItem();
            }

            string[] vlLayers = ath.dim_pos_layer();

            string type = "";
            Main.cfgGet(new object[] { source1, "TYPE" }, ref type);

            string vlLayer = "";
            Main.cfgGet(new object[] { source1, "VL_LAY" }, ref vlLayer);

            string BEZ = "";
            Main.cfgGet(new object[] { source1, "BEZ" }, ref BEZ);
            string START = "";
            Main.cfgGet(new object[] { source1, "START" }, ref START);
            int IS_INCR = 0;
            Main.cfgGet(new object[] { source1, "IS_INCR" }, ref IS_INCR);
            // These are the fallbacks for a SOURCE1 without entries: DE 15 and IS_DIM 1, unlike
            // the 0 that imgDefaults assumes for IS_DIM.
            double DE = 15;
            Main.cfgGet(new object[] { source1, "DE" }, ref DE);
            bool IS_VAR = false;
            Main.cfgGet(new object[] { source1, "IS_VAR" }, ref IS_VAR);
            int IS_DIM = 1;
            Main.cfgGet(new object[] { source1, "IS_DIM" }, ref IS_DIM);
            int DIM = 0;
            Main.cfgGet(new object[] { source1, "DIM" }, ref DIM);

            int TXT = 0;
            Main.cfgGet(new object[] { source1, "TXT" }, ref TXT);

            DataItem symLst = ath.dim_pos_sym_lst(1 + (2 * IS_INCR) + (4 * IS_DIM), "G");

            string sym = "";
            Main.cfgGet(new object[] { source1, "SYM" }, ref sym);

            object[] keyLst = new object[0];

            if (symLst != null && symLst.get(sym) == null)
            { // old env ok, but not in this diagram
                symLst.getKeyList(ref keyLst);
                if (keyLst.Length > 0)
                {
                    sym = ((string)keyLst[0]);
                }
            }

            string LAYER = "";
            link.get("LAYER", ref LAYER);

            Ename PANEL = new Ename();
            string PANEL0 = "";
            // The stored panel reference string is resolved back to an entity. If it cannot be
            // found, PANEL stays empty and the dialog behaves as if no panel were linked.
            if (Main.cfgGet(new object[] { source1, "PANEL" }, ref PANEL0))
            {
                DataItem panel = new DataItem();
                panel.set(null, PANEL0);

                if (Main.ateRefSearch(ref panel, "PANEL", true))
                {
                    panel.get(null, ref PANEL);
                }
            }

            bool isUnwind = false;
            Main.cfgGet(new object[] { source1, "IS_UNWIND" }, ref isUnwind);

            string SIDE = "";
            Main.cfgGet(new object[] { source1, "SIDE" }, ref SIDE);

            Ename build = new Ename();
            Main.cfgGet(new object[] { source1, "BUILD" }, ref build);

            string PROJECT_MODE = "";
            Main.cfgGet(new object[] { source1, "PROJECT_MODE" }, ref PROJECT_MODE);
            // With a build, a missing position number is created by buildPositionNew for the
            // build's project. It is then stored and shown every time.
            if (!Ename.isNullOrEmpty(build))
            {
                Ename project = Main.buildObjProject(build);

                string CPOS = "";
                if (!Main.cfgGet(new object[] { source1, "CPOS" }, ref CPOS))
                {
                    Main.buildPositionNew(ref CPOS, project, typ);
                }
                Main.cfgSet(
                new object[] { source1, "CPOS" }, CPOS);
                cposTb.Text = (CPOS);
            }

            // object
            if (!Ename.isNullOrEmpty(PANEL))
            {
                panelSelBtn.Enabled = true;
                isObjChk.Enabled = true;
                isObjChk.Checked = true;
                // The first assignment enables the checkbox so it can be set. This one locks it
                // again whenever a build is selected, so the panel cannot be unlinked while
                // project numbering is on.
                isObjChk.Enabled = Ename.isNullOrEmpty(build);

                panelLabelLbl.Text = Main.lobjLabel(PANEL, "-1");

                if (!Ename.isNullOrEmpty(PANEL))
                {
                    // The panel is opened only long enough to build its display list for
                    // imgPanelDp.
                    DtaFilePointer me = DtaFilePointer.open(DtaType.kPollObj, DtaFilePointer.kReadWrite, PANEL, null);

                    imgPanelDp.Visible = true;
                    imgPanelDp.gdx().clear();
                    imgPanelDp.gdx().AddDisplayList(Main.gdx_image_panel(me, null));
                    DtaFilePointer.close(ref me);
                    imgPanelDp.zoomExtents();
                }

                // "Additionally label the original" is hidden while a panel is linked and shown
                // again without one.
                origChk.Visible = false;
            }
            else
            { // od panel plattform
                panelSelBtn.Enabled = true;
                isObjChk.Enabled = true;
                isObjChk.Checked = false;
                panelLabelLbl.Text = "";
                imgPanelDp.Visible = false;
                origChk.Visible = true;
            }

            //vllayer
            vlLayCb.Items.Clear();
            foreach (var layer in vlLayers)
            {
                vlLayCb.Items.Add(layer);
            }

            // mark vllayer
            if (CplArray.Contains<string>(vlLayers, vlLayer))
            {
                vlLayCb.SelectedIndex = CplArray.IndexOf<string>(vlLayers, vlLayer);
            }

            // display rest of drawing configuration on image/table
            deTb.setVal(DE);

            vlColDp.Visible = true;

            Color col = new Color();
            Main.layerColor(ref col, vlLayer);

            vlColDp.BackColor = col.asColor();
            isVarChk.Checked = IS_VAR;
            // The weather and room sides can be chosen only with a linked panel. Any SIDE other
            // than "WEATHER" shows as the room side.
            if (!Ename.isNullOrEmpty(PANEL))
            {
                isWeatherRadio.Enabled = true;
                isRoomRadio.Enabled = true;

                isWeatherRadio.Checked = ("WEATHER" == SIDE);
                isRoomRadio.Checked = ("WEATHER" != SIDE);
            }
            else // panel
            {
                isWeatherRadio.Enabled = false;
                isRoomRadio.Enabled = false;
            }
            athModalPopup_Check2.InternalCheckBox.Checked = DIM == 1;

            // refresh preview gen
            link.set("VL", null);
            link.set("P0", null);

            // ldr vertex density 1
            DataItem points = symLst.get(new object[] { sym, "GEN" });
            int FRAME = 0;
            points.get("FRAME", ref FRAME);
            FRAME = FRAME | (0x80); //128
            points.set("FRAME", FRAME);

            DataItem sysvar = new DataItem();
            sysvar.set("TYPE", "PANEL");
            int ROWS = 0;
            if (symLst.get(new object[] { sym, "ROWS" }, ref ROWS))
            {
                sysvar.set("ROWS", ROWS);
            }

            sysvar.set("IS_DIM", IS_DIM);

            if (symLst.get(new object[] { sym, "ROWS" }, ref ROWS))
            {
                Main.cfgSet(
                    new object[] { "*LDR*", "ROWS" }, ROWS);
            }

            Main.cfgSet(
                new object[] { "*LDR*", "IS_DIM" }, IS_DIM);

            keyLst = new object[0];
            if (points != null && link.get(null) != null)
            {
                points.get(null).getKeyList(ref keyLst);
            }

            // Same setup as in imgDefaults, except that each GEN entry of the symbol is also
            // mirrored into the "*DIM_BGLA*" area.
            foreach (var d in keyLst)
            {
                link.set(d, points.get(d));

                Main.cfgSet(
                    new object[] { "*DIM_BGLA*", d }, points.get(d));
            }

            // project

            // object text

            if (!Ename.isNullOrEmpty(build))
            {
                gb5.Visible = false;
                panel1.Visible = true;
            }
            else
            {
                gb5.Visible = true;
                panel1.Visible = false;
            }

            // The label popup's group box follows the height of its flow panel plus 20. For
            // example, a flow height of 205 gives 225.
            athModalPopup_Check1.InternalGroupBox.Height = flowLayoutPanel1.Height + 20;

            // toggle
            if ((TXT == 1) && !Ename.isNullOrEmpty(build))
            {
                isProjectChk.Enabled = true;
                isProjectChk.Checked = true;
                buildBtn.Enabled = true;
                athModalPopup_Check1.InternalCheckBox.Checked = true;
            }
            else
            {
                if (1 == TXT)
                {
                    // Project numbering can be switched on only when a panel is linked.
                    isProjectChk.Enabled = !Ename.isNullOrEmpty(PANEL);
                    buildBtn.Enabled = false;

                    athModalPopup_Check1.InternalCheckBox.Checked = true;

                    // update text elements
                    bezTb.Text = (BEZ);
                    startTb.Text = (START);
                    isIncrChk.Checked = (IS_INCR == 1);
                    isDimChk.Checked = (IS_DIM == 1);

                    // update enable options
                    Control[] ctrls = new Control[]
                    { bezTb, isIncrChk, formatBtn
        , isDimChk, origChk
                };
                    foreach (var c in ctrls)
                    {
                        c.Enabled = true;
                    }

                    symImgDp.Enabled = true;
                    // The start value is editable only while incrementing is on, matching
                    // imgDefaults, which ignores START otherwise.
                    startTb.Enabled = ((TXT == 1) && (IS_INCR == 1));

                    origChk.Checked = null != Main.cfgGet(new object[] { source1, "IS_ORIG" });
                }
                else // not txt
                {
                    athModalPopup_Check1.InternalCheckBox.Checked = false;

                    //reset exist elements
                    Control[] ctrls0 = new Control[] { bezTb, startTb };
                    foreach (var c in ctrls0)
                    {
                        c.Text = "";
                    }

                    // update bezeichnung etc nullable
                    isIncrChk.Checked = false;
                    isDimChk.Checked = false;
                    origChk.Checked = false;

                    // update enable options, hide preview image
                    Control[] ctrls1 = new Control[]
                    {
            bezTb,   isIncrChk, formatBtn, isDimChk
            , origChk
                    };
                    foreach (var c in ctrls1)
                    {
                        c.Enabled = false;
                    }
                    symImgDp.Enabled = false;
                }
            }

            // update img
            imgDefaults();

            // update popup group text
            string TXT_MODE = "";
            Main.cfgGet(new object[] { source1, "TXT_MODE" }, ref TXT_MODE);
            // Opens the popup named by TXT_MODE. Any other value, including unset, collapses all
            // three.
            switch (TXT_MODE)
            {
                case "OUTLINE":
                    athFlowLayoutForPopup1.UpdateView(cplModalPopup1);
                    break;
                case "LABEL":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup_Check1);
                    break;
                case "DIM":
                    athFlowLayoutForPopup1.UpdateView(athModalPopup_Check2);
                    break;
                default:
                    athFlowLayoutForPopup1.CloseAll();
                    break;
            }

            m_defaults_is_running = false;
        }

        // display
        private void adminDefaults()
        {
            // Fills the admin tab from the edited library object: country, article number, label,
            // name and folder, plus whether any preset exists to remove.
            m_defaults_is_running = true;

            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source = "";
            dic.get(new object[] { typ, "SOURCE" }, ref source);
            string source1 = "";
            dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string LIB_TYPE = "";
            dic.get(new object[] { typ, "LIB_TYPE" }, ref LIB_TYPE);

            Ename me = new Ename(); DtaFilePointer me0 = null;
            if (Main.editObj(ref me, LIB_TYPE))
            {
                me0 = DtaFilePointer.open(DtaType.kPollObj, DtaFilePointer.kReadWrite, me, null);
            }

            string COUNTRY = "";
            // The country comes from SOURCE1 and falls back to the global "_COUNTRY" entry. It is
            // then stored under SOURCE1, so later reads find it there.
            if (!Main.cfgGet(new object[] { source1, "COUNTRY" }, ref COUNTRY))
            {
                Main.cfgGet("_COUNTRY", ref COUNTRY);
            }

            Ename OBJ = new Ename();
            if (me0 != null) me0.get(new object[] { "", "OBJ" }, ref OBJ);

            // update LabelingList
            DimCssymDlg.dimLdrToEdit(); // restoreSymLst

            Main.cfgSet(new object[] { source1, "COUNTRY" }, COUNTRY);
            countryCb.selectCountry(COUNTRY);

            // show number
            string LAC = "";
            // Fields 3 and 4 of the object key are compared. When they match, the article comes
            // from the object's ORDER. Otherwise it is looked up for ATH_CLASS. Without an object
            // both are empty and match, so the article stays empty.
            string CLASS = (me0 != null) ? Main.objKey(me0.get(""), 3) : "";
            string ATH_CLASS = (me0 != null) ? Main.objKey(me0.get(""), 4) : "";
            if (CLASS == ATH_CLASS)
            {
                if (me0 != null) me0.get(new object[] { "", "ORDER" }, ref LAC);
            }
            else // ath object
            {
                SolriNia.Ath.objOrderGet(ATH_CLASS, ref LAC);
            }
            orderLbl.Text = LAC;

            string LABEL = "";
            if (me0 != null) me0.lobjGet(new object[] { "", "LABEL" }, ref LABEL);
            labelTb.Text = Main.bezGet(LABEL, COUNTRY);

            // Name and folder are shown only when the object records a non-empty OBJ entity.
            if (!Ename.isNullOrEmpty(OBJ))
            {
                // show object name and publication system folder
                nameLbl.setTxt(me0);
                folderLbl.setTxt(me0);
            }
            else
            {
                nameLbl.Text = ("");
                folderLbl.Text = ("");
            }

            // toggle
            object[] BGLA = new object[] { };
            Main.cfgDir(new object[] { "*ATH_OBJ_PROP*", "*DIM_BGLA*" }, ref BGLA);
            object[] NEUTRAL = new object[] { };
            Main.cfgDir(new object[] { "*ATH_OBJ_PROP*", "*BGLA*" }, ref NEUTRAL);
            // The remove button is enabled when either preset subtree under "*ATH_OBJ_PROP*"
            // ("*DIM_BGLA*" or "*BGLA*") has at least one entry.
            presetRemBtn.Enabled = (BGLA.Length > 0 || NEUTRAL.Length > 0);

            // defaults0 sets the guard flag back to false, and the assignment at the end of this
            // method leaves it false as well.
            defaults0();
            if (me0 != null)
            {
                DtaFilePointer.close(ref me0);
            }

            m_defaults_is_running = false;
        }

        /// <summary>
        /// Saves the current settings as the preset. The keys listed under PRESET (from SOURCE) and
        /// PRESET1 (from SOURCE1) are copied into "*ATH_OBJ_PROP*", and both subtrees are written
        /// to the ath_obj_prop.dex file.
        /// </summary>
        private bool preset()
        {
            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = ""; dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string source = ""; dic.get(new object[] { typ, "SOURCE" }, ref source);
            string LABEL = ""; dic.get(new object[] { "PANEL", "LABEL" }, ref LABEL);

            // save as preset
            string presetF = "";
            // The file is searched for first. If it is not found, the path is built from the
            // DataLocal registry value.
            Main.cpl_file_find("ath_obj_prop.dex", ref presetF); // container
            if (presetF.Length == 0)
            {
                presetF = Main.regRead("ATH", "DataLocal") + "ath_obj_prop.dex";
            }

            DataItem adminVals = new DataItem();

            if (presetF.Length > 0)
            {
                // The existing file is read first, so entries for other types survive the write
                // below. A failed read gives an empty DataItem.
                adminVals = Main.d_bread(null, presetF);
            }

            if (adminVals == null)
            {
                adminVals = new DataItem();
            }

            string[] b = new string[] { };
            dic.get(new object[] { typ, "PRESET" }, ref b);
            // Only the keys named in the subtype's PRESET list are copied. A key missing from
            // SOURCE is copied as its null value.
            foreach (string c in b)
            {
                // takeover element list
                DataItem d = Main.cfgGet(new object[] { source, c });
                Main.cfgSet(
                    new object[] { "*ATH_OBJ_PROP*", source, c }, d);
            }
            b = new string[] { };
            dic.get(new object[] { typ, "PRESET1" }, ref b);
            foreach (string c in b)
            {
                // takeover fileble
                DataItem d = Main.cfgGet(new object[] { source1, c });
                Main.cfgSet(
                    new object[] { "*ATH_OBJ_PROP*", source1, c }, d);
            }

            // takeover elementListList
            adminVals.set(source1, Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", source1 }));

            adminVals.set(source, Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", source }));

            Main.d_bwrite(null, presetF, adminVals);


            string listMessage = LABEL + "\n" + Main.msgGet("PLKO29", "Einstellungen gespeichert");
            MessageBox.Show(listMessage, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // presetBtn_Click ignores the returned bool.
            if (DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the preset for both keys. The entries are cleared from "*ATH_OBJ_PROP*" in the
        /// configuration and from the ath_obj_prop.dex file, which is located the same way as in
        /// preset().
        /// </summary>
        private bool presetRem()
        {
            // old environment ok
            string typ = "PANEL";
            DataItem dic = Main.ldrSubtypes();
            string source1 = ""; dic.get(new object[] { typ, "SOURCE1" }, ref source1);
            string source = ""; dic.get(new object[] { typ, "SOURCE" }, ref source);
            string LABEL = ""; dic.get(new object[] { "PANEL", "LABEL" }, ref LABEL);

            // save as preset
            string presetF = "";
            Main.cpl_file_find("ath_obj_prop.dex", ref presetF); // container
            if (presetF.Length == 0)
            {
                presetF = Main.regRead("ATH", "DataLocal") + "ath_obj_prop.dex";
            }

            DataItem adminVals = new DataItem();

            if (presetF.Length > 0)
            {
                // The file is read first, so presets for other types stay in it when it is
                // rewritten.
                adminVals = Main.d_bread(null, presetF);
            }

            if (adminVals == null)
            {
                adminVals = new DataItem();
            }

            // toggle
            Main.cfgSet(
                new object[] { "*ATH_OBJ_PROP*", source }, null);

            Main.cfgSet(
                new object[] { "*ATH_OBJ_PROP*", source1 }, null);

            // Setting the entries to null in the file data drops this type's preset while the rest
            // of the file is written back unchanged.
            adminVals.set(source, null);

            adminVals.set(source1, null);

            Main.d_bwrite(null, presetF, adminVals);


            string listMessage = LABEL + "\n" + Main.msgGet("ATH_DIM_443", "Vorgabe entfernt");
            MessageBox.Show(listMessage, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            if (DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container may be null. It is disposed only on an explicit
            // Dispose, and the base class always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the layout and wires every event handler this class defines. The three popups'
        /// internal buttons, checkboxes and group boxes are set up through properties those
        /// controls expose, and their Tag values are the keys used in setRscMAP.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimBglaDlg));
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.symImgDp = new SolriNia.Controls.CplDisplayImage();
            this.symLstCb = new SolriNia.Controls.CplComboBox();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.layerCb = new SolriNia.Controls.CplComboBox();
            this.isLayerChk = new System.Windows.Forms.CheckBox();
            this.annoscaleChk = new System.Windows.Forms.CheckBox();
            this.annoError = new SolriNia.Controls.CplErrorMsg();
            this.annoImgDp = new System.Windows.Forms.PictureBox();
            this.formatBtn = new System.Windows.Forms.Button();
            this.lColorPb = new System.Windows.Forms.PictureBox();
            this.heffLbl = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.dimscaleTb = new SolriNia.Controls.cplTextBox();
            this.scalesBtn = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.textTab = new System.Windows.Forms.TabPage();
            this.athFlowLayoutForPopup1 = new SolriNia.Controls.CplFlowLayoutForPopup();
            this.cplModalPopup1 = new SolriNia.Controls.CplModalPopup();
            this.isWeatherRadio = new System.Windows.Forms.RadioButton();
            this.isRoomRadio = new System.Windows.Forms.RadioButton();
            this.deInpBtn = new System.Windows.Forms.Button();
            this.deTb = new SolriNia.Controls.cplTextBox();
            this.lbl4 = new System.Windows.Forms.Label();
            this.isVarChk = new System.Windows.Forms.CheckBox();
            this.vlLayCb = new System.Windows.Forms.ComboBox();
            this.lbl7 = new System.Windows.Forms.Label();
            this.vlColDp = new System.Windows.Forms.PictureBox();
            this.athModalPopup_Check1 = new SolriNia.Controls.CplModalPopup_Check();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bezTb = new SolriNia.Controls.cplTextBox();
            this.isIncrChk = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.startTb = new SolriNia.Controls.cplTextBox();
            this.isDimChk = new System.Windows.Forms.CheckBox();
            this.origChk = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtgenBtn = new SolriNia.Controls.CplTxtgenButton();
            this.cposTb = new SolriNia.Controls.cplTextBox();
            this.athModalPopup_Check2 = new SolriNia.Controls.CplModalPopup_Check();
            this.dimModeBtn = new System.Windows.Forms.Button();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.isProjectChk = new System.Windows.Forms.CheckBox();
            this.buildBtn = new System.Windows.Forms.Button();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.imgPanelDp = new SolriNia.Controls.CplDisplayImage();
            this.panelLabelLbl = new System.Windows.Forms.Label();
            this.isObjChk = new System.Windows.Forms.CheckBox();
            this.panelSelBtn = new System.Windows.Forms.Button();
            this.adminTab = new System.Windows.Forms.TabPage();
            this.presetRemBtn = new System.Windows.Forms.Button();
            this.resetBtn = new System.Windows.Forms.Button();
            this.gb8 = new System.Windows.Forms.GroupBox();
            this.lbl9 = new System.Windows.Forms.Label();
            this.nameLbl = new SolriNia.Controls.CplNameLabel();
            this.folderLbl = new SolriNia.Controls.CplProdSysLabel();
            this.labelTb = new SolriNia.Controls.CplLabelTextBox();
            this.orderLbl = new System.Windows.Forms.Label();
            this.labelEditBtn = new SolriNia.Controls.CplLabelEditButton();
            this.countryCb = new SolriNia.Controls.CplCountryComboBox();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.presetBtn = new System.Windows.Forms.Button();
            this.objectBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.restoreBtn = new System.Windows.Forms.Button();
            this.orderBtn = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.symImgDp)).BeginInit();
            this.gb2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.annoImgDp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lColorPb)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.textTab.SuspendLayout();
            this.athFlowLayoutForPopup1.SuspendLayout();
            this.cplModalPopup1.InternalGroupBox.SuspendLayout();
            this.cplModalPopup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vlColDp)).BeginInit();
            this.athModalPopup_Check1.InternalGroupBox.SuspendLayout();
            this.athModalPopup_Check1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gb5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.athModalPopup_Check2.InternalGroupBox.SuspendLayout();
            this.athModalPopup_Check2.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPanelDp)).BeginInit();
            this.adminTab.SuspendLayout();
            this.gb8.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(445, 545);
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.symImgDp);
            this.gb1.Controls.Add(this.symLstCb);
            this.gb1.Location = new System.Drawing.Point(12, 34);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(301, 351);
            this.gb1.TabIndex = 43;
            this.gb1.TabStop = false;
            this.gb1.Text = "Symbol";
            // 
            // symImgDp
            // 
            this.symImgDp.BackColor = System.Drawing.SystemColors.Control;
            this.symImgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.symImgDp.Location = new System.Drawing.Point(14, 59);
            this.symImgDp.Name = "symImgDp";
            this.symImgDp.Size = new System.Drawing.Size(274, 278);
            this.symImgDp.TabIndex = 1;
            this.symImgDp.TabStop = false;
            this.symImgDp.Click += new System.EventHandler(this.symImgDp_Click);
            // 
            // symLstCb
            // 
            this.symLstCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.symLstCb.FormattingEnabled = true;
            this.symLstCb.Location = new System.Drawing.Point(14, 23);
            this.symLstCb.Name = "symLstCb";
            this.symLstCb.Size = new System.Drawing.Size(274, 21);
            this.symLstCb.TabIndex = 0;
            this.symLstCb.SelectedIndexChanged += new System.EventHandler(this.symLstCb_SelectedIndexChanged);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.layerCb);
            this.gb2.Controls.Add(this.isLayerChk);
            this.gb2.Controls.Add(this.annoscaleChk);
            this.gb2.Controls.Add(this.annoError);
            this.gb2.Controls.Add(this.annoImgDp);
            this.gb2.Controls.Add(this.formatBtn);
            this.gb2.Controls.Add(this.lColorPb);
            this.gb2.Controls.Add(this.heffLbl);
            this.gb2.Controls.Add(this.lbl1);
            this.gb2.Controls.Add(this.dimscaleTb);
            this.gb2.Controls.Add(this.scalesBtn);
            this.gb2.Location = new System.Drawing.Point(12, 397);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(301, 142);
            this.gb2.TabIndex = 42;
            this.gb2.TabStop = false;
            this.gb2.Text = "Darstellung";
            // 
            // layerCb
            // 
            this.layerCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.layerCb.FormattingEnabled = true;
            this.layerCb.Location = new System.Drawing.Point(150, 74);
            this.layerCb.Name = "layerCb";
            this.layerCb.Size = new System.Drawing.Size(141, 21);
            this.layerCb.TabIndex = 44;
            this.layerCb.SelectedIndexChanged += new System.EventHandler(this.layerCb_SelectedIndexChanged);
            // 
            // isLayerChk
            // 
            this.isLayerChk.AutoSize = true;
            this.isLayerChk.Location = new System.Drawing.Point(12, 78);
            this.isLayerChk.Name = "isLayerChk";
            this.isLayerChk.Size = new System.Drawing.Size(52, 17);
            this.isLayerChk.TabIndex = 43;
            this.isLayerChk.Text = "Layer";
            this.isLayerChk.UseVisualStyleBackColor = true;
            this.isLayerChk.CheckedChanged += new System.EventHandler(this.isLayerChk_CheckedChanged);
            // 
            // annoscaleChk
            // 
            this.annoscaleChk.AutoSize = true;
            this.annoscaleChk.Location = new System.Drawing.Point(12, 19);
            this.annoscaleChk.Name = "annoscaleChk";
            this.annoscaleChk.Size = new System.Drawing.Size(73, 17);
            this.annoscaleChk.TabIndex = 3;
            this.annoscaleChk.Text = "Skalierbar";
            this.annoscaleChk.UseVisualStyleBackColor = true;
            this.annoscaleChk.CheckedChanged += new System.EventHandler(this.annoscaleChk_CheckedChanged);
            // 
            // annoError
            // 
            this.annoError.AutoSize = true;
            this.annoError.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.annoError.Location = new System.Drawing.Point(120, 40);
            this.annoError.Name = "annoError";
            this.annoError.Size = new System.Drawing.Size(35, 29);
            this.annoError.TabIndex = 8;
            // 
            // annoImgDp
            // 
            this.annoImgDp.BackColor = System.Drawing.Color.Transparent;
            this.annoImgDp.BackgroundImage = global::SolriNia.Properties.Resources.annoscale;
            this.annoImgDp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.annoImgDp.Location = new System.Drawing.Point(125, 17);
            this.annoImgDp.Name = "annoImgDp";
            this.annoImgDp.Size = new System.Drawing.Size(17, 17);
            this.annoImgDp.TabIndex = 37;
            this.annoImgDp.TabStop = false;
            this.annoImgDp.Visible = false;
            // 
            // formatBtn
            // 
            this.formatBtn.Location = new System.Drawing.Point(12, 106);
            this.formatBtn.Name = "formatBtn";
            this.formatBtn.Size = new System.Drawing.Size(280, 23);
            this.formatBtn.TabIndex = 9;
            this.formatBtn.Text = "Format...";
            this.formatBtn.UseVisualStyleBackColor = true;
            this.formatBtn.Click += new System.EventHandler(this.formatBtn_Click);
            // 
            // lColorPb
            // 
            this.lColorPb.BackColor = System.Drawing.Color.OrangeRed;
            this.lColorPb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lColorPb.Location = new System.Drawing.Point(125, 78);
            this.lColorPb.Name = "lColorPb";
            this.lColorPb.Size = new System.Drawing.Size(14, 14);
            this.lColorPb.TabIndex = 42;
            this.lColorPb.TabStop = false;
            // 
            // heffLbl
            // 
            this.heffLbl.AutoSize = true;
            this.heffLbl.Location = new System.Drawing.Point(158, 50);
            this.heffLbl.Name = "heffLbl";
            this.heffLbl.Size = new System.Drawing.Size(22, 13);
            this.heffLbl.TabIndex = 6;
            this.heffLbl.Text = "3.5";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(9, 50);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(70, 13);
            this.lbl1.TabIndex = 5;
            this.lbl1.Text = "Texthöhe eff.";
            // 
            // dimscaleTb
            // 
            this.dimscaleTb.Location = new System.Drawing.Point(150, 16);
            this.dimscaleTb.Name = "dimscaleTb";
            this.dimscaleTb.Size = new System.Drawing.Size(100, 20);
            this.dimscaleTb.TabIndex = 1;
            this.dimscaleTb.Validating += new System.ComponentModel.CancelEventHandler(this.dimscaleTb_Validating);
            // 
            // scalesBtn
            // 
            this.scalesBtn.Location = new System.Drawing.Point(256, 14);
            this.scalesBtn.Name = "scalesBtn";
            this.scalesBtn.Size = new System.Drawing.Size(36, 23);
            this.scalesBtn.TabIndex = 2;
            this.scalesBtn.Text = "...";
            this.scalesBtn.Click += new System.EventHandler(this.scalesBtn_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.textTab);
            this.tabControl1.Controls.Add(this.adminTab);
            this.tabControl1.Location = new System.Drawing.Point(324, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(352, 527);
            this.tabControl1.TabIndex = 44;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // textTab
            // 
            this.textTab.Controls.Add(this.athFlowLayoutForPopup1);
            this.textTab.Controls.Add(this.gb4);
            this.textTab.Controls.Add(this.gb3);
            this.textTab.Location = new System.Drawing.Point(4, 22);
            this.textTab.Name = "textTab";
            this.textTab.Padding = new System.Windows.Forms.Padding(3);
            this.textTab.Size = new System.Drawing.Size(344, 501);
            this.textTab.TabIndex = 0;
            this.textTab.Text = "Eigenschaften";
            this.textTab.UseVisualStyleBackColor = true;
            // 
            // athFlowLayoutForPopup1
            // 
            this.athFlowLayoutForPopup1.Controls.Add(this.cplModalPopup1);
            this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup_Check1);
            this.athFlowLayoutForPopup1.Controls.Add(this.athModalPopup_Check2);
            this.athFlowLayoutForPopup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.athFlowLayoutForPopup1.Location = new System.Drawing.Point(7, 216);
            this.athFlowLayoutForPopup1.Name = "athFlowLayoutForPopup1";
            this.athFlowLayoutForPopup1.Size = new System.Drawing.Size(331, 282);
            this.athFlowLayoutForPopup1.TabIndex = 3;
            // 
            // cplModalPopup1
            // 
            this.cplModalPopup1.AutoSize = true;
            this.cplModalPopup1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cplModalPopup1.BackColor = System.Drawing.Color.Transparent;
            // 
            // cplModalPopup1.InternalButton
            // 
            this.cplModalPopup1.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cplModalPopup1.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("cplModalPopup1.InternalButton.Image")));
            this.cplModalPopup1.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cplModalPopup1.InternalButton.Location = new System.Drawing.Point(25, 0);
            this.cplModalPopup1.InternalButton.Name = "InternalButton";
            this.cplModalPopup1.InternalButton.Size = new System.Drawing.Size(297, 23);
            this.cplModalPopup1.InternalButton.TabIndex = 0;
            this.cplModalPopup1.InternalButton.Tag = "outlineBtn";
            this.cplModalPopup1.InternalButton.Text = "Kontur";
            this.cplModalPopup1.InternalButton.UseVisualStyleBackColor = true;
            this.cplModalPopup1.InternalButton.Click += new System.EventHandler(this.cplModalPopup1_InternalButton_Click);
            // 
            // cplModalPopup1.InternalGroupBox
            // 
            this.cplModalPopup1.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.isWeatherRadio);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.isRoomRadio);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.deInpBtn);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.deTb);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.lbl4);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.isVarChk);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.vlLayCb);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.lbl7);
            this.cplModalPopup1.InternalGroupBox.Controls.Add(this.vlColDp);
            this.cplModalPopup1.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.cplModalPopup1.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.cplModalPopup1.InternalGroupBox.Name = "InternalGroupBox";
            this.cplModalPopup1.InternalGroupBox.Size = new System.Drawing.Size(318, 123);
            this.cplModalPopup1.InternalGroupBox.TabIndex = 1;
            this.cplModalPopup1.InternalGroupBox.TabStop = false;
            this.cplModalPopup1.InternalGroupBox.Visible = false;
            this.cplModalPopup1.Location = new System.Drawing.Point(3, 3);
            this.cplModalPopup1.Name = "cplModalPopup1";
            this.cplModalPopup1.Size = new System.Drawing.Size(325, 152);
            this.cplModalPopup1.TabIndex = 2;
            // 
            // isWeatherRadio
            // 
            this.isWeatherRadio.Location = new System.Drawing.Point(13, 18);
            this.isWeatherRadio.Name = "isWeatherRadio";
            this.isWeatherRadio.Size = new System.Drawing.Size(100, 17);
            this.isWeatherRadio.TabIndex = 9;
            this.isWeatherRadio.Text = "Wetterseite";
            this.isWeatherRadio.CheckedChanged += new System.EventHandler(this.isWeatherRadio_CheckedChanged);
            // 
            // isRoomRadio
            // 
            this.isRoomRadio.Location = new System.Drawing.Point(156, 18);
            this.isRoomRadio.Name = "isRoomRadio";
            this.isRoomRadio.Size = new System.Drawing.Size(100, 17);
            this.isRoomRadio.TabIndex = 10;
            this.isRoomRadio.Text = "Raumseite";
            this.isRoomRadio.CheckedChanged += new System.EventHandler(this.isRoomRadio_CheckedChanged);
            // 
            // deInpBtn
            // 
            this.deInpBtn.Location = new System.Drawing.Point(13, 41);
            this.deInpBtn.Name = "deInpBtn";
            this.deInpBtn.Size = new System.Drawing.Size(120, 23);
            this.deInpBtn.TabIndex = 11;
            this.deInpBtn.Text = "Einstand <";
            this.deInpBtn.Click += new System.EventHandler(this.deInpBtn_Click);
            // 
            // deTb
            // 
            this.deTb.Location = new System.Drawing.Point(209, 43);
            this.deTb.Name = "deTb";
            this.deTb.Size = new System.Drawing.Size(100, 20);
            this.deTb.TabIndex = 12;
            this.deTb.Validating += new System.ComponentModel.CancelEventHandler(this.deTb_Validating);
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(13, 70);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(88, 13);
            this.lbl4.TabIndex = 13;
            this.lbl4.Text = "Einstand variabel";
            // 
            // isVarChk
            // 
            this.isVarChk.AutoSize = true;
            this.isVarChk.Location = new System.Drawing.Point(294, 70);
            this.isVarChk.Name = "isVarChk";
            this.isVarChk.Size = new System.Drawing.Size(15, 14);
            this.isVarChk.TabIndex = 14;
            this.isVarChk.UseVisualStyleBackColor = true;
            this.isVarChk.CheckedChanged += new System.EventHandler(this.isVarChk_CheckedChanged);
            // 
            // vlLayCb
            // 
            this.vlLayCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vlLayCb.Location = new System.Drawing.Point(183, 90);
            this.vlLayCb.Name = "vlLayCb";
            this.vlLayCb.Size = new System.Drawing.Size(126, 21);
            this.vlLayCb.TabIndex = 15;
            this.vlLayCb.SelectedIndexChanged += new System.EventHandler(this.vlLayCb_SelectedIndexChanged);
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(13, 93);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(33, 13);
            this.lbl7.TabIndex = 16;
            this.lbl7.Text = "Layer";
            // 
            // vlColDp
            // 
            this.vlColDp.BackColor = System.Drawing.Color.MediumSlateBlue;
            this.vlColDp.Location = new System.Drawing.Point(156, 93);
            this.vlColDp.Name = "vlColDp";
            this.vlColDp.Size = new System.Drawing.Size(14, 14);
            this.vlColDp.TabIndex = 17;
            this.vlColDp.TabStop = false;
            this.vlColDp.Text = "XXX";
            // 
            // athModalPopup_Check1
            // 
            this.athModalPopup_Check1.AutoSize = true;
            this.athModalPopup_Check1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athModalPopup_Check1.BackColor = System.Drawing.Color.Transparent;
            // 
            // athModalPopup_Check1.InternalButton
            // 
            this.athModalPopup_Check1.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.athModalPopup_Check1.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("athModalPopup_Check1.InternalButton.Image")));
            this.athModalPopup_Check1.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.athModalPopup_Check1.InternalButton.Location = new System.Drawing.Point(24, 0);
            this.athModalPopup_Check1.InternalButton.Name = "InternalButton";
            this.athModalPopup_Check1.InternalButton.Size = new System.Drawing.Size(297, 23);
            this.athModalPopup_Check1.InternalButton.TabIndex = 0;
            this.athModalPopup_Check1.InternalButton.Tag = "labelBtn";
            this.athModalPopup_Check1.InternalButton.Text = "Beschriftung";
            this.athModalPopup_Check1.InternalButton.UseVisualStyleBackColor = true;
            this.athModalPopup_Check1.InternalButton.Click += new System.EventHandler(this.athModalPopup_Check1_InternalButton_Click);
            // 
            // athModalPopup_Check1.InternalCheckBox
            // 
            this.athModalPopup_Check1.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            this.athModalPopup_Check1.InternalCheckBox.Name = "InternalCheckBox";
            this.athModalPopup_Check1.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            this.athModalPopup_Check1.InternalCheckBox.TabIndex = 2;
            this.athModalPopup_Check1.InternalCheckBox.Tag = "txtChk";
            this.athModalPopup_Check1.InternalCheckBox.UseVisualStyleBackColor = true;
            this.athModalPopup_Check1.InternalCheckBox.CheckedChanged += new System.EventHandler(this.athModalPopup_Check1_InternalCheckBox_CheckedChanged);
            // 
            // athModalPopup_Check1.InternalGroupBox
            // 
            this.athModalPopup_Check1.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.athModalPopup_Check1.InternalGroupBox.Controls.Add(this.flowLayoutPanel1);
            this.athModalPopup_Check1.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.athModalPopup_Check1.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.athModalPopup_Check1.InternalGroupBox.Name = "InternalGroupBox";
            this.athModalPopup_Check1.InternalGroupBox.Size = new System.Drawing.Size(318, 216);
            this.athModalPopup_Check1.InternalGroupBox.TabIndex = 1;
            this.athModalPopup_Check1.InternalGroupBox.TabStop = false;
            this.athModalPopup_Check1.InternalGroupBox.Tag = "gb_txt";
            this.athModalPopup_Check1.InternalGroupBox.Visible = false;
            this.athModalPopup_Check1.Location = new System.Drawing.Point(334, 3);
            this.athModalPopup_Check1.Name = "athModalPopup_Check1";
            this.athModalPopup_Check1.Size = new System.Drawing.Size(328, 245);
            this.athModalPopup_Check1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.gb5);
            this.flowLayoutPanel1.Controls.Add(this.origChk);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(9, 7);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(305, 205);
            this.flowLayoutPanel1.TabIndex = 45;
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.label1);
            this.gb5.Controls.Add(this.bezTb);
            this.gb5.Controls.Add(this.isIncrChk);
            this.gb5.Controls.Add(this.label2);
            this.gb5.Controls.Add(this.startTb);
            this.gb5.Controls.Add(this.isDimChk);
            this.gb5.Location = new System.Drawing.Point(3, 3);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(293, 121);
            this.gb5.TabIndex = 2;
            this.gb5.TabStop = false;
            this.gb5.Text = "Text";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bezeichnung";
            // 
            // bezTb
            // 
            this.bezTb.Location = new System.Drawing.Point(182, 17);
            this.bezTb.Name = "bezTb";
            this.bezTb.Size = new System.Drawing.Size(100, 20);
            this.bezTb.TabIndex = 1;
            this.bezTb.Validating += new System.ComponentModel.CancelEventHandler(this.bezTb_Validating);
            // 
            // isIncrChk
            // 
            this.isIncrChk.AutoSize = true;
            this.isIncrChk.Location = new System.Drawing.Point(20, 46);
            this.isIncrChk.Name = "isIncrChk";
            this.isIncrChk.Size = new System.Drawing.Size(83, 17);
            this.isIncrChk.TabIndex = 2;
            this.isIncrChk.Text = "Hochzählen";
            this.isIncrChk.UseVisualStyleBackColor = true;
            this.isIncrChk.CheckedChanged += new System.EventHandler(this.isIncrChk_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Start";
            // 
            // startTb
            // 
            this.startTb.Location = new System.Drawing.Point(182, 66);
            this.startTb.Name = "startTb";
            this.startTb.Size = new System.Drawing.Size(100, 20);
            this.startTb.TabIndex = 4;
            this.startTb.Validating += new System.ComponentModel.CancelEventHandler(this.startTb_Validating);
            // 
            // isDimChk
            // 
            this.isDimChk.AutoSize = true;
            this.isDimChk.Location = new System.Drawing.Point(20, 95);
            this.isDimChk.Name = "isDimChk";
            this.isDimChk.Size = new System.Drawing.Size(65, 17);
            this.isDimChk.TabIndex = 5;
            this.isDimChk.Text = "Abmaße";
            this.isDimChk.UseVisualStyleBackColor = true;
            this.isDimChk.CheckedChanged += new System.EventHandler(this.isDimChk_CheckedChanged);
            // 
            // origChk
            // 
            this.origChk.AutoSize = true;
            this.origChk.Location = new System.Drawing.Point(3, 130);
            this.origChk.Name = "origChk";
            this.origChk.Size = new System.Drawing.Size(167, 17);
            this.origChk.TabIndex = 3;
            this.origChk.Text = "Zusätzlich Original beschriften";
            this.origChk.UseVisualStyleBackColor = true;
            this.origChk.CheckedChanged += new System.EventHandler(this.origChk_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtgenBtn);
            this.panel1.Controls.Add(this.cposTb);
            this.panel1.Location = new System.Drawing.Point(3, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(299, 49);
            this.panel1.TabIndex = 48;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 45;
            this.label3.Text = "Positionsnummer";
            // 
            // txtgenBtn
            // 
            this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.txtgenBtn.Image = ((System.Drawing.Image)(resources.GetObject("txtgenBtn.Image")));
            this.txtgenBtn.Location = new System.Drawing.Point(250, 5);
            this.txtgenBtn.Margin = new System.Windows.Forms.Padding(1);
            this.txtgenBtn.Name = "txtgenBtn";
            this.txtgenBtn.Size = new System.Drawing.Size(40, 40);
            this.txtgenBtn.TabIndex = 47;
            this.txtgenBtn.Tag = "txtgen_btn";
            this.txtgenBtn.UseVisualStyleBackColor = true;
            this.txtgenBtn.Click += new System.EventHandler(this.txtgenBtn_Click);
            // 
            // cposTb
            // 
            this.cposTb.Location = new System.Drawing.Point(112, 15);
            this.cposTb.Name = "cposTb";
            this.cposTb.Size = new System.Drawing.Size(100, 20);
            this.cposTb.TabIndex = 46;
            this.cposTb.Validating += new System.ComponentModel.CancelEventHandler(this.cposTb_Validating);
            // 
            // athModalPopup_Check2
            // 
            this.athModalPopup_Check2.AutoSize = true;
            this.athModalPopup_Check2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athModalPopup_Check2.BackColor = System.Drawing.Color.Transparent;
            // 
            // athModalPopup_Check2.InternalButton
            // 
            this.athModalPopup_Check2.InternalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.athModalPopup_Check2.InternalButton.Image = ((System.Drawing.Image)(resources.GetObject("athModalPopup_Check2.InternalButton.Image")));
            this.athModalPopup_Check2.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.athModalPopup_Check2.InternalButton.Location = new System.Drawing.Point(24, 0);
            this.athModalPopup_Check2.InternalButton.Name = "InternalButton";
            this.athModalPopup_Check2.InternalButton.Size = new System.Drawing.Size(297, 23);
            this.athModalPopup_Check2.InternalButton.TabIndex = 0;
            this.athModalPopup_Check2.InternalButton.Tag = "dimensionBtn";
            this.athModalPopup_Check2.InternalButton.Text = "Bemaßung";
            this.athModalPopup_Check2.InternalButton.UseVisualStyleBackColor = true;
            this.athModalPopup_Check2.InternalButton.Click += new System.EventHandler(this.athModalPopup_Check2_InternalButton_Click);
            // 
            // athModalPopup_Check2.InternalCheckBox
            // 
            this.athModalPopup_Check2.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
            this.athModalPopup_Check2.InternalCheckBox.Name = "InternalCheckBox";
            this.athModalPopup_Check2.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
            this.athModalPopup_Check2.InternalCheckBox.TabIndex = 2;
            this.athModalPopup_Check2.InternalCheckBox.Tag = "dimChk";
            this.athModalPopup_Check2.InternalCheckBox.UseVisualStyleBackColor = true;
            this.athModalPopup_Check2.InternalCheckBox.CheckedChanged += new System.EventHandler(this.athModalPopup_Check2_InternalCheckBox_CheckedChanged);
            // 
            // athModalPopup_Check2.InternalGroupBox
            // 
            this.athModalPopup_Check2.InternalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.athModalPopup_Check2.InternalGroupBox.Controls.Add(this.dimModeBtn);
            this.athModalPopup_Check2.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
            this.athModalPopup_Check2.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.athModalPopup_Check2.InternalGroupBox.Name = "InternalGroupBox";
            this.athModalPopup_Check2.InternalGroupBox.Size = new System.Drawing.Size(321, 53);
            this.athModalPopup_Check2.InternalGroupBox.TabIndex = 1;
            this.athModalPopup_Check2.InternalGroupBox.TabStop = false;
            this.athModalPopup_Check2.InternalGroupBox.Tag = "";
            this.athModalPopup_Check2.InternalGroupBox.Visible = false;
            this.athModalPopup_Check2.Location = new System.Drawing.Point(668, 3);
            this.athModalPopup_Check2.Name = "athModalPopup_Check2";
            this.athModalPopup_Check2.Size = new System.Drawing.Size(325, 82);
            this.athModalPopup_Check2.TabIndex = 0;
            // 
            // dimModeBtn
            // 
            this.dimModeBtn.Location = new System.Drawing.Point(189, 17);
            this.dimModeBtn.Name = "dimModeBtn";
            this.dimModeBtn.Size = new System.Drawing.Size(120, 23);
            this.dimModeBtn.TabIndex = 12;
            this.dimModeBtn.Text = "Einstellungen...";
            this.dimModeBtn.Click += new System.EventHandler(this.dimModeBtn_Click);
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.isProjectChk);
            this.gb4.Controls.Add(this.buildBtn);
            this.gb4.Location = new System.Drawing.Point(10, 157);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(322, 54);
            this.gb4.TabIndex = 2;
            this.gb4.TabStop = false;
            this.gb4.Text = "Positionsnummer";
            // 
            // isProjectChk
            // 
            this.isProjectChk.AutoSize = true;
            this.isProjectChk.Location = new System.Drawing.Point(16, 19);
            this.isProjectChk.Name = "isProjectChk";
            this.isProjectChk.Size = new System.Drawing.Size(106, 17);
            this.isProjectChk.TabIndex = 0;
            this.isProjectChk.Text = "Auftragsbezogen";
            this.isProjectChk.UseVisualStyleBackColor = true;
            this.isProjectChk.CheckedChanged += new System.EventHandler(this.isProjectChk_CheckedChanged);
            // 
            // buildBtn
            // 
            this.buildBtn.Location = new System.Drawing.Point(276, 15);
            this.buildBtn.Name = "buildBtn";
            this.buildBtn.Size = new System.Drawing.Size(36, 23);
            this.buildBtn.TabIndex = 1;
            this.buildBtn.Text = " ... ";
            this.buildBtn.Click += new System.EventHandler(this.buildBtn_Click);
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.imgPanelDp);
            this.gb3.Controls.Add(this.panelLabelLbl);
            this.gb3.Controls.Add(this.isObjChk);
            this.gb3.Controls.Add(this.panelSelBtn);
            this.gb3.Location = new System.Drawing.Point(6, 6);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(326, 145);
            this.gb3.TabIndex = 1;
            this.gb3.TabStop = false;
            this.gb3.Text = "Füllung";
            // 
            // imgPanelDp
            // 
            this.imgPanelDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgPanelDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgPanelDp.Location = new System.Drawing.Point(20, 56);
            this.imgPanelDp.Name = "imgPanelDp";
            this.imgPanelDp.Size = new System.Drawing.Size(296, 77);
            this.imgPanelDp.TabIndex = 5;
            this.imgPanelDp.TabStop = false;
            // 
            // panelLabelLbl
            // 
            this.panelLabelLbl.AutoSize = true;
            this.panelLabelLbl.Location = new System.Drawing.Point(17, 40);
            this.panelLabelLbl.Name = "panelLabelLbl";
            this.panelLabelLbl.Size = new System.Drawing.Size(29, 13);
            this.panelLabelLbl.TabIndex = 0;
            this.panelLabelLbl.Text = "label";
            // 
            // isObjChk
            // 
            this.isObjChk.AutoSize = true;
            this.isObjChk.Location = new System.Drawing.Point(20, 20);
            this.isObjChk.Name = "isObjChk";
            this.isObjChk.Size = new System.Drawing.Size(15, 14);
            this.isObjChk.TabIndex = 3;
            this.isObjChk.UseVisualStyleBackColor = true;
            this.isObjChk.CheckedChanged += new System.EventHandler(this.isObjChk_CheckedChanged);
            // 
            // panelSelBtn
            // 
            this.panelSelBtn.Location = new System.Drawing.Point(280, 20);
            this.panelSelBtn.Name = "panelSelBtn";
            this.panelSelBtn.Size = new System.Drawing.Size(36, 23);
            this.panelSelBtn.TabIndex = 4;
            this.panelSelBtn.Text = " ... ";
            this.panelSelBtn.Click += new System.EventHandler(this.panelSelBtn_Click);
            // 
            // adminTab
            // 
            this.adminTab.Controls.Add(this.presetRemBtn);
            this.adminTab.Controls.Add(this.resetBtn);
            this.adminTab.Controls.Add(this.gb8);
            this.adminTab.Controls.Add(this.presetBtn);
            this.adminTab.Controls.Add(this.objectBtn);
            this.adminTab.Controls.Add(this.saveBtn);
            this.adminTab.Controls.Add(this.restoreBtn);
            this.adminTab.Location = new System.Drawing.Point(4, 22);
            this.adminTab.Name = "adminTab";
            this.adminTab.Padding = new System.Windows.Forms.Padding(3);
            this.adminTab.Size = new System.Drawing.Size(344, 501);
            this.adminTab.TabIndex = 1;
            this.adminTab.Text = "Verwaltung";
            this.adminTab.UseVisualStyleBackColor = true;
            // 
            // presetRemBtn
            // 
            this.presetRemBtn.Location = new System.Drawing.Point(214, 351);
            this.presetRemBtn.Name = "presetRemBtn";
            this.presetRemBtn.Size = new System.Drawing.Size(120, 23);
            this.presetRemBtn.TabIndex = 16;
            this.presetRemBtn.Tag = "";
            this.presetRemBtn.Text = "Vorgabe entfernen";
            this.presetRemBtn.UseVisualStyleBackColor = true;
            this.presetRemBtn.Click += new System.EventHandler(this.presetRemBtn_Click);
            // 
            // resetBtn
            // 
            this.resetBtn.Location = new System.Drawing.Point(214, 380);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(120, 23);
            this.resetBtn.TabIndex = 17;
            this.resetBtn.Tag = "";
            this.resetBtn.Text = "Reset";
            this.resetBtn.UseVisualStyleBackColor = true;
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // gb8
            // 
            this.gb8.Controls.Add(this.orderBtn);
            this.gb8.Controls.Add(this.lbl9);
            this.gb8.Controls.Add(this.nameLbl);
            this.gb8.Controls.Add(this.folderLbl);
            this.gb8.Controls.Add(this.labelTb);
            this.gb8.Controls.Add(this.orderLbl);
            this.gb8.Controls.Add(this.labelEditBtn);
            this.gb8.Controls.Add(this.countryCb);
            this.gb8.Controls.Add(this.lbl10);
            this.gb8.Controls.Add(this.lbl8);
            this.gb8.Location = new System.Drawing.Point(6, 6);
            this.gb8.Name = "gb8";
            this.gb8.Size = new System.Drawing.Size(328, 170);
            this.gb8.TabIndex = 18;
            this.gb8.TabStop = false;
            this.gb8.Tag = "";
            this.gb8.Text = "Eigenschaften";
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(13, 55);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(39, 13);
            this.lbl9.TabIndex = 9;
            this.lbl9.Tag = "";
            this.lbl9.Text = "Ordner";
            // 
            // nameLbl
            // 
            this.nameLbl.AutoSize = true;
            this.nameLbl.Location = new System.Drawing.Point(101, 27);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(35, 13);
            this.nameLbl.TabIndex = 8;
            this.nameLbl.Tag = "";
            this.nameLbl.Text = "Name";
            // 
            // folderLbl
            // 
            this.folderLbl.AutoSize = true;
            this.folderLbl.Location = new System.Drawing.Point(101, 55);
            this.folderLbl.Name = "folderLbl";
            this.folderLbl.Size = new System.Drawing.Size(33, 13);
            this.folderLbl.TabIndex = 7;
            this.folderLbl.Text = "folder";
            // 
            // labelTb
            // 
            this.labelTb.Location = new System.Drawing.Point(104, 108);
            this.labelTb.Name = "labelTb";
            this.labelTb.Size = new System.Drawing.Size(214, 20);
            this.labelTb.TabIndex = 3;
            this.labelTb.Validating += new System.ComponentModel.CancelEventHandler(this.labelTb_Validating);
            // 
            // orderLbl
            // 
            this.orderLbl.AutoSize = true;
            this.orderLbl.Location = new System.Drawing.Point(101, 139);
            this.orderLbl.Name = "orderLbl";
            this.orderLbl.Size = new System.Drawing.Size(36, 13);
            this.orderLbl.TabIndex = 4;
            this.orderLbl.Tag = "";
            this.orderLbl.Text = "Artikel";
            // 
            // labelEditBtn
            // 
            this.labelEditBtn.Location = new System.Drawing.Point(282, 77);
            this.labelEditBtn.Name = "labelEditBtn";
            this.labelEditBtn.Size = new System.Drawing.Size(36, 23);
            this.labelEditBtn.TabIndex = 2;
            this.labelEditBtn.Text = "...";
            this.labelEditBtn.UseVisualStyleBackColor = true;
            this.labelEditBtn.Click += new System.EventHandler(this.labelEditBtn_Click);
            // 
            // countryCb
            // 
            this.countryCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.countryCb.FormattingEnabled = true;
            this.countryCb.Location = new System.Drawing.Point(104, 79);
            this.countryCb.Name = "countryCb";
            this.countryCb.Size = new System.Drawing.Size(172, 21);
            this.countryCb.TabIndex = 1;
            this.countryCb.SelectedIndexChanged += new System.EventHandler(this.countryCb_SelectedIndexChanged);
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(12, 82);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(69, 13);
            this.lbl10.TabIndex = 0;
            this.lbl10.Tag = "";
            this.lbl10.Text = "Bezeichnung";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(12, 27);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(35, 13);
            this.lbl8.TabIndex = 0;
            this.lbl8.Tag = "";
            this.lbl8.Text = "Name";
            // 
            // presetBtn
            // 
            this.presetBtn.Location = new System.Drawing.Point(214, 322);
            this.presetBtn.Name = "presetBtn";
            this.presetBtn.Size = new System.Drawing.Size(120, 23);
            this.presetBtn.TabIndex = 15;
            this.presetBtn.Tag = "";
            this.presetBtn.Text = "Als Vorgabe";
            this.presetBtn.UseVisualStyleBackColor = true;
            this.presetBtn.Click += new System.EventHandler(this.presetBtn_Click);
            // 
            // objectBtn
            // 
            this.objectBtn.Location = new System.Drawing.Point(214, 293);
            this.objectBtn.Name = "objectBtn";
            this.objectBtn.Size = new System.Drawing.Size(120, 23);
            this.objectBtn.TabIndex = 14;
            this.objectBtn.Tag = "";
            this.objectBtn.Text = "Objekt <";
            this.objectBtn.UseVisualStyleBackColor = true;
            this.objectBtn.Click += new System.EventHandler(this.objectBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Location = new System.Drawing.Point(214, 264);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(120, 23);
            this.saveBtn.TabIndex = 13;
            this.saveBtn.Tag = "";
            this.saveBtn.Text = "Speichern...";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // restoreBtn
            // 
            this.restoreBtn.Location = new System.Drawing.Point(214, 235);
            this.restoreBtn.Name = "restoreBtn";
            this.restoreBtn.Size = new System.Drawing.Size(120, 23);
            this.restoreBtn.TabIndex = 12;
            this.restoreBtn.Tag = "";
            this.restoreBtn.Text = "Holen...";
            this.restoreBtn.UseVisualStyleBackColor = true;
            this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
            // 
            // orderBtn
            // 
            this.orderBtn.Location = new System.Drawing.Point(15, 134);
            this.orderBtn.Name = "orderBtn";
            this.orderBtn.Size = new System.Drawing.Size(80, 23);
            this.orderBtn.TabIndex = 20;
            this.orderBtn.Tag = "";
            this.orderBtn.Text = "Artikel...";
            this.orderBtn.UseVisualStyleBackColor = true;
            this.orderBtn.Click += new System.EventHandler(this.btn_order_Click);
            // 
            // DimBglaDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(687, 581);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.gb2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(6, 6);
            this.Name = "DimBglaDlg";
            this.Text = "Füllelemente";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.gb2, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.symImgDp)).EndInit();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.annoImgDp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lColorPb)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.textTab.ResumeLayout(false);
            this.athFlowLayoutForPopup1.ResumeLayout(false);
            this.athFlowLayoutForPopup1.PerformLayout();
            this.cplModalPopup1.InternalGroupBox.ResumeLayout(false);
            this.cplModalPopup1.InternalGroupBox.PerformLayout();
            this.cplModalPopup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vlColDp)).EndInit();
            this.athModalPopup_Check1.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup_Check1.InternalGroupBox.PerformLayout();
            this.athModalPopup_Check1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.gb5.ResumeLayout(false);
            this.gb5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.athModalPopup_Check2.InternalGroupBox.ResumeLayout(false);
            this.athModalPopup_Check2.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPanelDp)).EndInit();
            this.adminTab.ResumeLayout(false);
            this.gb8.ResumeLayout(false);
            this.gb8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
