/*
 * Edits a region object made of one or more numbered contour entries, keeping all of its state in
 * the REGION attribute store _regionData and mirroring that store into the controls. User actions
 * write to the store and then rebuild the form through defaults0 plus the refresh routine of the
 * active tab: propDefaults, advDefaults or adminDefaults. Each refresh re-derives the contour
 * keys, the region check and the enable state of the buttons. While they assign control values,
 * the refresh routines set m_defaults_is_running, and most handlers return at once while it is
 * set, so programmatic changes are not written back. MODE records the active tab and picks the
 * refresh routine, and buttons that leave the form put a Dialog_Result code into m_ret before
 * closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalreLor;
using SolriNia.Controls;
using SolriNia;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Relies on members inherited from CplForm, such as RSC_MAP, TT_MAP, HLP_MAP, m_ret,
    /// m_defaults_is_running, btn_OK, btn_Cancel and btn_Help, none of which are declared in this
    /// class.
    /// </summary>
    public class RegionDlg : SolriNia.Basics.CplForm
    {
        //--------------------------------------------------------------------

        private AttributeMgr _regionData = new AttributeMgr("REGION");

        /// <summary>
        /// VIEW value the dialog opened with. DlgInit reads it once and forces it into the set 0,
        /// 1, 2, 3, 32, 33, 34. defaults0 compares the current VIEW against it to decide whether an
        /// object that already has ORIG may still be inserted, and DlgInit uses it to mark the
        /// matching view button.
        /// </summary>
        private int _origView;

        //--------------------------------------------------------------------

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Preview surface. defaults0 fills it through image() whenever a contour key exists and
        /// hides it when there is none.
        /// </summary>
        private SolriNia.Controls.CplDisplayImage imgDp;

        /// <summary>
        /// Seven button-style radios, one per VIEW value. The number in each name is the VIEW value
        /// its click handler writes: view32Btn writes 32, view0Btn writes 0, and so on.
        /// </summary>
        private System.Windows.Forms.RadioButton view32Btn;
        private System.Windows.Forms.RadioButton view2Btn;
        private System.Windows.Forms.RadioButton view34Btn;
        private System.Windows.Forms.RadioButton view3Btn;
        private System.Windows.Forms.RadioButton view33Btn;
        private System.Windows.Forms.RadioButton view0Btn;
        private System.Windows.Forms.RadioButton view1Btn;
        /// <summary>
        /// The three tab pages. TabCtrl_SelectedIndexChanged maps propTab, advTab and adminTab to
        /// the MODE values PROP, ADV and ADMIN.
        /// </summary>
        private System.Windows.Forms.TabPage propTab;
        private System.Windows.Forms.TabPage adminTab;
        private System.Windows.Forms.Button presetRemBtn;
        private System.Windows.Forms.Button resetBtn;
        private System.Windows.Forms.GroupBox gb7;
        private System.Windows.Forms.Label fLbl;
        /// <summary>
        /// Filled from the edited object's file pointer by setTxt in adminDefaults, and blanked
        /// there when no contour is selected.
        /// </summary>
        private SolriNia.Controls.CplNameLabel nameLbl;
        /// <summary>
        /// Order text on the admin tab. adminDefaults and orderEditBtn_Click set it, and orderLbl
        /// on the property tab shows the same value.
        /// </summary>
        private System.Windows.Forms.Label order2Lbl;
        private System.Windows.Forms.Label labelLbl;
        /// <summary>
        /// Folder label, filled the same way as nameLbl from the edited object's pointer.
        /// </summary>
        private SolriNia.Controls.CplProdSysLabel folderLbl;
        private System.Windows.Forms.Label oLbl;
        private System.Windows.Forms.Label lLbl;
        private System.Windows.Forms.Label nLbl;
        private System.Windows.Forms.Button presetBtn;
        private System.Windows.Forms.Button objectBtn;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.Button restoreBtn;
        private System.Windows.Forms.TabControl TabCtrl;
        /// <summary>
        /// Setting buttons for hatch, text and layer. Each opens its own dialog for REGION and
        /// triggers a rebuild only when that dialog returns true.
        /// </summary>
        private SolriNia.Controls.CplHatchButton hatchBtn;
        private SolriNia.Controls.CplTxtgenButton txtgenBtn;
        private SolriNia.Controls.CplLayerButton layerBtn;
        private System.Windows.Forms.GroupBox gb1;
        /// <summary>
        /// Draw-mode radios. They write DRAW as S, F or K, and defaults0 checks the one whose
        /// letter matches the stored DRAW.
        /// </summary>
        private System.Windows.Forms.RadioButton sRadio;
        private System.Windows.Forms.RadioButton fRadio;
        private System.Windows.Forms.RadioButton kRadio;
        /// <summary>
        /// Display checkboxes tied to bits of AXIS: cenChk to bit 1, hidChk to bit 4 and auxChk to
        /// bit 16. hidChk and auxChk show checked while their bit is clear, and cenChk while its
        /// bit is set.
        /// </summary>
        private System.Windows.Forms.CheckBox auxChk;
        private System.Windows.Forms.CheckBox hidChk;
        private System.Windows.Forms.CheckBox cenChk;
        private System.Windows.Forms.TabPage advTab;
        /// <summary>
        /// Leaves the dialog with kInsert. defaults0 enables it only for a new object that has a
        /// contour key and a valid VIEW.
        /// </summary>
        private System.Windows.Forms.Button objInsBtn;
        /// <summary>
        /// Context menu attached to btLstLb. Its two items add a contour entry or remove the
        /// selected one.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addContextMenu;
        private System.Windows.Forms.ToolStripMenuItem remContextMenu;
        private System.Windows.Forms.GroupBox gb3;
        /// <summary>
        /// Status line of the advanced tab, written by advDefaults. errorMsg1 is the one defaults0
        /// writes.
        /// </summary>
        private SolriNia.Controls.CplErrorMsg errorMsg2;
        private System.Windows.Forms.Button detailsBtn;
        /// <summary>
        /// Contour source choice. Its item order must match the key order of athHoleSource, because
        /// the change handler indexes that key list with SelectedIndex.
        /// </summary>
        private SolriNia.Controls.CplComboBox sourceCb;
        /// <summary>
        /// One line per REG entry, filled in alphanumeric key order, so a list index maps straight
        /// to the sorted key array used everywhere else.
        /// </summary>
        private SolriNia.Controls.CplListbox btLstLb;
        private System.Windows.Forms.RadioButton polarRadio;
        private System.Windows.Forms.RadioButton xyRadio;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.GroupBox gb6;
        private System.Windows.Forms.GroupBox gb5;
        /// <summary>
        /// Transform inputs of the selected contour. In polar mode advDefaults reuses dxTb for the
        /// distance and dyTb for the angle, and resets dyTb's edit flags whenever the mode changes.
        /// </summary>
        private SolriNia.Controls.cplTextBox rotTb;
        private SolriNia.Controls.cplTextBox dyTb;
        private SolriNia.Controls.cplTextBox dxTb;
        private System.Windows.Forms.CheckBox miryChk;
        private System.Windows.Forms.CheckBox mirxChk;
        private System.Windows.Forms.Label bezLbl;
        /// <summary>
        /// Country for the label text. Its change handler re-renders labelTb for the new country
        /// before storing COUNTRY.
        /// </summary>
        private SolriNia.Controls.CplCountryComboBox countryCb;
        private SolriNia.Controls.CplLabelTextBox labelTb;
        /// <summary>
        /// Material caption, set by propDefaults from MatMgr.matLabel for the stored MAT.
        /// </summary>
        private System.Windows.Forms.Label matLbl;
        private System.Windows.Forms.Button matEditBtn;
        private System.Windows.Forms.Label orderLbl;
        private System.Windows.Forms.Button orderEditBtn;
        /// <summary>
        /// Status line under the preview, written by defaults0 with the no-contour, no-region,
        /// shear or projection message.
        /// </summary>
        private SolriNia.Controls.CplErrorMsg errorMsg1;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label yLbl;
        private System.Windows.Forms.Label tDyLbl;
        private System.Windows.Forms.Label tDxLbl;
        private SolriNia.Controls.CplLabelEditButton labelEditBtn;
        /// <summary>
        /// Group of the displacement, rotation and mirror boxes. advDefaults disables it when REG
        /// has no entries.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label uLbl;
        private System.Windows.Forms.Label lbl4;
        /// <summary>
        /// Area, perimeter, width and height values. propDefaults fills them; the unit labels next
        /// to them are cleared when the region check fails.
        /// </summary>
        private System.Windows.Forms.Label areaLbl;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label xLbl;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label cm1Lbl;
        private System.Windows.Forms.Label cm2Lbl;
        private System.Windows.Forms.Label mm1Lbl;
        private System.Windows.Forms.Label mm2Lbl;
        /// <summary>
        /// Object header text. It is built by Main.objLabelHeader from the settings plus X and Y
        /// only when the region is valid (or, in defaults0, when any contour exists), and blanked
        /// otherwise.
        /// </summary>
        private CplScrollLabel obj_label;
        /// <summary>
        /// Favourite save and restore buttons. The refresh routines enable SaveBtn only while a
        /// contour exists and the region check passes.
        /// </summary>
        private SolriNia.Controls.AthFavoritCtrl athFavoritCtrl1;
        /// <summary>
        /// Leaves the dialog with kNew. It is disabled only while the dialog edits an object that
        /// has ORIG set.
        /// </summary>
        private System.Windows.Forms.Button newBtn;
        /// <summary>
        /// Shows the view warning from defaults0 when the chosen VIEW may not be inserted for the
        /// existing object.
        /// </summary>
        private CplErrorMsg infoTxtView;

        //--------------------------------------------------------------------

        public RegionDlg() : base()
        {
            InitializeComponent();
            // Set only after InitializeComponent has created every control.
            this.m_isInitialized = true;
        }

        //--------------------------------------------------------------------

        public override void DlgInit()
        {
            // The caption, help topic and m_bez are set before the map builders run. Those
            // builders then look up translated texts, tooltips and help entries by control name.
            this.setFormText("ATH_HLBZ_061", "Materialkontur");

            this.m_helpTopic = "~_REGION";

            this.m_bez = "REGION";

            this.setRscMAP();
            this.setTooltipMAP();
            this.setHelpMAP();

            // One edit-property set makes dxTb and dyTb continuous float fields with two decimals
            // in the form's format. The same object is then changed into an editable angle without
            // the continuous flag for rotTb.
            cplEditProp par = new cplEditProp();
            par.format = (lFormat)this.getFormat();
            par.type = cplTextBox.type.kFloat;
            par.prec = 2;
            par.flag = (int)cplTextBox.editFlag.kEditable;
            par.flag |= (int)cplTextBox.editFlag.kContinuous;

            this.dxTb.setEditFlags(par);
            this.dyTb.setEditFlags(par);

            par.type = cplTextBox.type.kAngle;
            par.flag = (int)cplTextBox.editFlag.kEditable;
            par.prec = 2;
            this.rotTb.setEditFlags(par);

            // An unknown VIEW is replaced with 0 and written back, so _origView and the stored
            // VIEW both start inside the seven-value set. For example, a stored 5 becomes 0.
            this._regionData.att_get("VIEW", ref this._origView);

            int[] views = new int[] { 0, 1, 2, 3, 32, 33, 34 };
            if (Array.IndexOf(views, this._origView) == -1)
            {
                this._origView = views[0];
                this._regionData.att_set("VIEW", this._origView);
            }

            // For an object that already exists (ORIG not empty), the button of the original view
            // gets a foreground Image from the _g_ resources over its _b_ background, marking
            // where the object came from.
            DalreLor.Ename en = new DalreLor.Ename();
            this._regionData.att_get("ORIG", ref en);

            bool bexist = !DalreLor.Ename.isNullOrEmpty(en);

            if (bexist)
            {
                if (this._origView == 1)
                {
                    this.view1Btn.Image = SolriNia.Properties.Resources.top_g_2d;
                }
                else if (this._origView == 33)
                {
                    this.view33Btn.Image = SolriNia.Properties.Resources.bottom_g_2d;
                }
                else if (this._origView == 0)
                {
                    this.view0Btn.Image = SolriNia.Properties.Resources.left_g_2d;
                }
                else if (this._origView == 32)
                {
                    this.view32Btn.Image = SolriNia.Properties.Resources.right_g_2d;
                }
                else if (this._origView == 2)
                {
                    this.view2Btn.Image = SolriNia.Properties.Resources.front_g_2d;
                }
                else if (this._origView == 34)
                {
                    this.view34Btn.Image = SolriNia.Properties.Resources.back_g_2d;
                }
                else if (this._origView == 3)
                {
                    this.view3Btn.Image = SolriNia.Properties.Resources.iso_sw_g_3d;
                }
            }

            // MODE picks the tab and the refresh routine, and an empty MODE counts as PROP; any
            // other value leaves the tab alone and runs no refresh. PROP is already tab index 0,
            // so no change event fires and the calls here do the refresh. Selecting ADV or ADMIN
            // can also raise TabCtrl_SelectedIndexChanged, which runs the same pair.
            string mode = "";
            this._regionData.att_get("MODE", ref mode);

            if (mode == "PROP" || mode == "")
            {
                this.TabCtrl.SelectedTab = this.propTab;
                this.defaults0();
                this.propDefaults();
            }
            else if (mode == "ADV")
            {
                this.TabCtrl.SelectedTab = this.advTab;
                this.defaults0();
                this.advDefaults();

            }
            else if (mode == "ADMIN")
            {
                this.TabCtrl.SelectedTab = this.adminTab;
                this.defaults0();
                this.adminDefaults();

            }

        }

        //--------------------------------------------------------------------

        private void setRscMAP()
        {
            // Each entry pairs a control name with a message key and a fallback text. After the
            // list is complete, upd with the RSC tag is applied to the whole control collection.
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_HLBZ_122", "Darstellung"));
            RSC_MAP.Add(new CtrlResourceItem(cenChk.Name, "ATH_DCL_HLBZ_065", "Mittelachsen"));
            RSC_MAP.Add(new CtrlResourceItem(hidChk.Name, "ATH_DCL_0000_026", "Verdeckte Linien"));
            RSC_MAP.Add(new CtrlResourceItem(auxChk.Name, "ATH_MAT_090", "Lichtkanten"));
            RSC_MAP.Add(new CtrlResourceItem(kRadio.Name, "ATH_DCL_HLBZ_042", "Kontur"));
            RSC_MAP.Add(new CtrlResourceItem(fRadio.Name, "ATH_DCL_HLBZ_063", "Gefüllt"));
            RSC_MAP.Add(new CtrlResourceItem(sRadio.Name, "ATH_DCL_HLBZ_220", "Schraffiert"));
            RSC_MAP.Add(new CtrlResourceItem(objInsBtn.Name, "ATH_HLBZ_022\\ >", "Objekt >"));
            RSC_MAP.Add(new CtrlResourceItem(newBtn.Name, "ATH_CS_REGION_001", "Neu"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(this.btn_Cancel.Name, "DLG_002", "Abbrechen"));

            RSC_MAP.Add(new CtrlResourceItem(propTab.Name, "ATH_DCL_HLBZ_134", "Eigenschaften"));

            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_DCL_HLBZ_134", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(bezLbl.Name, "ATH_DCL_BLCH_110", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(matEditBtn.Name, "ATH_DCL_HLBZ_002\\...", "Material ..."));
            RSC_MAP.Add(new CtrlResourceItem(orderEditBtn.Name, "ATH_DCL_BLCH_088\\...", "Artikel ..."));
            RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "ATH_OBJ_154", "Breite"));
            RSC_MAP.Add(new CtrlResourceItem(lbl2.Name, "ATH_OBJ_155", "Höhe"));
            RSC_MAP.Add(new CtrlResourceItem(lbl3.Name, "ATH_DCL_DAEM_025", "Fläche"));
            RSC_MAP.Add(new CtrlResourceItem(lbl4.Name, "ATH_OBJ_156", "Umfang"));

            RSC_MAP.Add(new CtrlResourceItem(advTab.Name, "ATH_DCL_HLBZ_222", "Erweitert"));

            RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "ATH_DCL_BLCH_114", "Konturen"));

            RSC_MAP.Add(new CtrlResourceItem(groupBox1.Name, "ATH_DCL_ST3D_407", "Position"));
            RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "ATH_DCL_ST3D_048", "Verschiebung"));
            RSC_MAP.Add(new CtrlResourceItem(gb5.Name, "ATH_DCL_ST3D_051", "Drehung"));
            RSC_MAP.Add(new CtrlResourceItem(gb6.Name, "ATH_DCL_ST3D_052", "Spiegelung"));
            RSC_MAP.Add(new CtrlResourceItem(mirxChk.Name, "ATH_DCL_ST3D_049", "X"));
            RSC_MAP.Add(new CtrlResourceItem(miryChk.Name, "ATH_DCL_ST3D_050", "Y"));

            RSC_MAP.Add(new CtrlResourceItem(adminTab.Name, "ATH_DCL_BGR_073", "Verwaltung"));
            RSC_MAP.Add(new CtrlResourceItem(gb7.Name, "ATH_PIPE_012", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(nLbl.Name, "ATH_DCL_BLCH_158", "Name"));
            RSC_MAP.Add(new CtrlResourceItem(fLbl.Name, "ATH_PIPE_013", "Ordner"));
            RSC_MAP.Add(new CtrlResourceItem(lLbl.Name, "ATH_DCL_BGR_007", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(oLbl.Name, "ATH_DCL_BGR_008", "Artikel"));
            RSC_MAP.Add(new CtrlResourceItem(restoreBtn.Name, "ATH_DCL_BGR_003", "Holen"));
            RSC_MAP.Add(new CtrlResourceItem(saveBtn.Name, "ATH_DCL_BGR_004", "Speichern"));
            RSC_MAP.Add(new CtrlResourceItem(objectBtn.Name, "ATH_PIPE_010\\ <", "Objekt <"));
            RSC_MAP.Add(new CtrlResourceItem(presetBtn.Name, "ATH_PIPE_011", "Als Vorgabe"));
            RSC_MAP.Add(new CtrlResourceItem(presetRemBtn.Name, "ATH_PIPE_307", "Vorgabe entfernen"));
            RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name, "ATH_DCL_BLCH_156", "Reset"));

            upd("RSC", this.Controls);
        }

        //--------------------------------------------------------------------

        private void setTooltipMAP()
        {
            // Tooltip texts for the seven view buttons, keyed by control name and applied by upd
            // with the TT tag.
            TT_MAP.Add(new CtrlResourceItem(view1Btn.Name, "ATH_MFC_VIEW_001", "2D Draufsicht"));
            TT_MAP.Add(new CtrlResourceItem(view33Btn.Name, "ATH_MFC_VIEW_002", "2D Untersicht"));
            TT_MAP.Add(new CtrlResourceItem(view0Btn.Name, "ATH_MFC_VIEW_003", "2D Seitenansicht von links"));
            TT_MAP.Add(new CtrlResourceItem(view32Btn.Name, "ATH_MFC_VIEW_004", "2D Seitenansicht von rechts"));
            TT_MAP.Add(new CtrlResourceItem(view2Btn.Name, "ATH_MFC_VIEW_005", "2D Vorderansicht"));
            TT_MAP.Add(new CtrlResourceItem(view34Btn.Name, "ATH_MFC_VIEW_006", "2D Rückansicht"));
            TT_MAP.Add(new CtrlResourceItem(view3Btn.Name, "ATH_MFC_VIEW_007", "3D Volumenkörper"));

            upd("TT", this.Controls);
        }

        //--------------------------------------------------------------------

        private void setHelpMAP()
        {
            // Help texts, here only for the OK, Cancel and Help buttons of the base form.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));

        }

        //--------------------------------------------------------------------

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Both menu captions are fetched from the message table each time the menu opens.
            this.addContextMenu.Text = Main.msgGet("ATH_DCL_ST3D_082", "Hinzu");
            this.remContextMenu.Text = Main.msgGet("ATH_DCL_0000_044", "Entf");
        }

        //--------------------------------------------------------------------

        private void view1Btn_Click(object sender, EventArgs e)
        {
            // Same guard as the other handlers: nothing happens while a refresh routine holds
            // m_defaults_is_running.
            if (this.m_defaults_is_running)
                return;

            // Writes VIEW 1 and rebuilds through defaults0. In ADV mode advDefaults must run as
            // well, because it enables the position controls only for VIEW 0.
            this._regionData.att_set("VIEW", 1); // Draufsicht

            this.defaults0();

            string mode = "";
            this._regionData.att_get("MODE", ref mode);
            if (mode == "ADV") this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void view33Btn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // VIEW 33 is in the same defaults0 insert group as 1, 2 and 34, so an existing object
            // started in any of those stays insertable here.
            this._regionData.att_set("VIEW", 33);

            this.defaults0();

            string mode = "";
            this._regionData.att_get("MODE", ref mode);
            if (mode == "ADV") this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void view0Btn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // VIEW 0 is the only value under which advDefaults enables the source, displacement,
            // rotation and mirror controls, so the ADV refresh below unlocks them.
            this._regionData.att_set("VIEW", 0);

            this.defaults0();

            string mode = "";
            this._regionData.att_get("MODE", ref mode);
            if (mode == "ADV") this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void view32Btn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // VIEW 32 pairs with 0 in the defaults0 insert check: an object that started in 0 or
            // 32 stays insertable in either.
            this._regionData.att_set("VIEW", 32);

            this.defaults0();

            string mode = "";
            this._regionData.att_get("MODE", ref mode);
            if (mode == "ADV") this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void view2Btn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // VIEW 2 belongs to the group of 1, 33 and 34 in the insert check of defaults0.
            this._regionData.att_set("VIEW", 2);

            this.defaults0();

            string mode = "";
            this._regionData.att_get("MODE", ref mode);
            if (mode == "ADV") this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void view34Btn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // VIEW 34 belongs to the group of 1, 33 and 2 in the insert check of defaults0.
            this._regionData.att_set("VIEW", 34);

            this.defaults0();

            string mode = "";
            this._regionData.att_get("MODE", ref mode);
            if (mode == "ADV") this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void view3Btn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // VIEW 3 stands alone in the defaults0 insert check. For an object with ORIG, moving
            // between 3 and any other view makes the view not insertable.
            this._regionData.att_set("VIEW", 3);

            this.defaults0();

            string mode = "";
            this._regionData.att_get("MODE", ref mode);
            if (mode == "ADV") this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void layerBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Only a true result from the layer dialog triggers a rebuild.
            if (this.layerBtn.openDlg("REGION"))
            {
                this.defaults0();
            }
        }

        //--------------------------------------------------------------------

        private void hatchBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Only a true result from the hatch dialog triggers a rebuild.
            if (this.hatchBtn.openDlg("REGION"))
            {
                this.defaults0();
            }
        }

        //--------------------------------------------------------------------

        private void txtgenBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // The text dialog gets the full settings from gen_from_cfg plus the current size
            // values. COUNTRY is pushed into the global *ATH_OBJ_TXT* config, and LEN, X and Y are
            // copied into par only when the store holds them, so absent keys stay absent.
            DalreLor.DataItem par = this._regionData.gen_from_cfg(false);
            string country = "";
            if (this._regionData.att_get("COUNTRY", ref country))
            {
                DalreLor.Main.cfgSet(new object[] { "*ATH_OBJ_TXT*", "COUNTRY" }, country);
            }

            string[] lenkeys = new string[] {"LEN", "X", "Y" };
            double len;
            foreach (string lenkey in lenkeys)
            {
                len = 0.0;
                if (this._regionData.att_get(lenkey, ref len))
                {
                    par.set(lenkey, len);
                }
            } 

            // On OK the edited item replaces the settings through gen_to_cfg and the view is
            // rebuilt. On cancel nothing is written.
            if (this.txtgenBtn.openDlg("REGION", ref par))
            {
                this._regionData.gen_to_cfg(par, false);
                this.defaults0();
            }

        }

        //--------------------------------------------------------------------

        private void cenChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Toggles bit 1 of AXIS and leaves every other bit alone. For example, AXIS 5 becomes
            // 4, and AXIS 4 becomes 5.
            int axis = 0;
            this._regionData.att_get("AXIS", ref axis);

            int newaxis = (axis & 1) == 1 ? axis - 1 : axis | 1;

            this._regionData.att_set("AXIS", newaxis);

            this.defaults0();

        }

        //--------------------------------------------------------------------

        private void hidChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Toggles bit 4: AXIS 5 becomes 1, and AXIS 1 becomes 5. Because defaults0 shows
            // hidChk checked while the bit is clear, setting the bit unchecks the box on the next
            // refresh.
            int axis = 0;
            this._regionData.att_get("AXIS", ref axis);

            int newaxis = (axis & 4) == 0 ? axis | 4 : axis - 4;

            this._regionData.att_set("AXIS", newaxis);

            this.defaults0();

        }

        //--------------------------------------------------------------------

        private void auxChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Toggles bit 16 with the same inverted display as hidChk. AXIS 16 becomes 0, which
            // shows the box checked; AXIS 0 becomes 16, which shows it unchecked.
            int axis = 0;
            this._regionData.att_get("AXIS", ref axis);

            int newaxis = (axis & 16) == 0 ? axis | 16 : axis - 16;

            this._regionData.att_set("AXIS", newaxis);

            this.defaults0();
        }

        //--------------------------------------------------------------------

        private void kRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Stores DRAW K and rebuilds, after which defaults0 checks exactly the radio matching
            // the stored letter.
            this._regionData.att_set("DRAW", "K");

            this.defaults0();
        }

        //--------------------------------------------------------------------

        private void fRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Stores DRAW F and rebuilds.
            this._regionData.att_set("DRAW", "F");

            this.defaults0();
        }

        //--------------------------------------------------------------------

        private void sRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Stores DRAW S and rebuilds.
            this._regionData.att_set("DRAW", "S");

            this.defaults0();
        }

        //--------------------------------------------------------------------

        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Records the new tab as MODE before refreshing, so the handlers that read MODE later
            // (the view buttons and the favourite restore) pick the matching routine. Unlike most
            // handlers, this one has no m_defaults_is_running guard.
            if (this.TabCtrl.SelectedTab == this.propTab)
            {
                this._regionData.att_set("MODE", "PROP");
                this.defaults0();
                this.propDefaults();
            }
            else if (this.TabCtrl.SelectedTab == this.advTab)
            {
                this._regionData.att_set("MODE", "ADV");
                this.defaults0();
                this.advDefaults();
            }
            else if (this.TabCtrl.SelectedTab == this.adminTab)
            {
                this._regionData.att_set("MODE", "ADMIN");
                this.defaults0();
                this.adminDefaults();
            }
        }

        //--------------------------------------------------------------------

        private void objInsBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Closes with kInsert in m_ret, which carries the result out of the form.
            m_ret = (int)Dialog_Result.kInsert;
            this.Close();
        }

        //--------------------------------------------------------------------

        private void newBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Closes with kNew in m_ret.
            m_ret = (int)Dialog_Result.kNew;
            this.Close();
        }

        //--------------------------------------------------------------------

        private void defaults0()
        {
            // Base refresh shared by every tab. It validates VIEW, resolves the selected contour
            // key, runs the region check, and then sets the messages, button states and preview.
            // The flag stops handlers from reacting to the control values assigned here.
            this.m_defaults_is_running = true;

            string mode = "";
            this._regionData.att_get("MODE", ref mode);

            // VIEW falls back to 0 when it is missing or outside the seven allowed values, and the
            // result is stored. The btns lookup below relies on this: its index is never -1.
            int view = -1;
            this._regionData.att_get("VIEW", ref view);
            if (!CplArray.Contains(new int[] { 0, 32, 1, 33, 2, 34, 3 }, view))
            {
                view = 0;
            }

            this._regionData.att_set("VIEW", view);

            string title = "";
            // The caption is reset on every refresh from the REGION entry of Main.atetypes.
            Main.atetypes().get("REGION", ref title);
            this.Text = title;
            // REG holds one sub-item per contour. Its keys are sorted with AlphanumericComparer so
            // their order matches btLstLb. Without REG, wkeys stays empty.
            DataItem reg = this._regionData.att_get("REG");
            object[] wkeys = new object[] { };
            if (reg != null && reg.getKeyList(ref wkeys))
            {
                Array.Sort(wkeys, new AlphanumericComparer());
            }

            // BT is the selected contour key. If it is not among the keys, the first sorted key is
            // used. With no keys at all, the stored value is kept unchanged.
            string bt = "";
            this._regionData.att_get("BT", ref bt);

            if (!CplArray.Contains(wkeys, bt) && wkeys.Length > 0)
            {
                bt = (string)wkeys[0];
            }

            // Stored X and Y override the values from gen_from_cfg in the header data. The header
            // is shown only while at least one contour key exists.
            DataItem par = this._regionData.gen_from_cfg(false);

            double x = 0.0;
            double y = 0.0;

            if (this._regionData.att_get("X", ref x))
            {
                par.set("X", x);
            }

            if (this._regionData.att_get("Y", ref y))
            {
                par.set("Y", y);
            }

            if (wkeys.Length > 0)
            {
                this.obj_label.Text = DalreLor.Main.objLabelHeader(par);
            }
            else
            {
                this.obj_label.Text = "";

            }

            int[] views = new int[] { 0, 32, 1, 33, 2, 34, 3 };
            RadioButton[] btns = new RadioButton[] { this.view0Btn, this.view32Btn, this.view1Btn, this.view33Btn, this.view2Btn, this.view34Btn, this.view3Btn };
            int btnidx = CplArray.IndexOf(views, view);
            btns[btnidx].Checked = true;

            Ename ename = new Ename();
            this._regionData.att_get("ORIG", ref ename);

            string draw = "";
            this._regionData.att_get("DRAW", ref draw);

            this.kRadio.Checked = (draw == "K");
            this.fRadio.Checked = (draw == "F");
            this.sRadio.Checked = (draw == "S");

            int axis = 0;
            this._regionData.att_get("AXIS", ref axis);

            this.cenChk.Checked = (1 == (axis & 1));
            this.hidChk.Checked = (0 == (axis & 4));
            this.auxChk.Checked = (0 == (axis & 16));

            DataItem shear = this._regionData.att_get("SHEAR");

            // Region check shared with the other refresh routines. regionVll turns REG into vertex
            // lists, gVllRegionsPrepare yields the loops, and when gVllRegions returns anything,
            // its first entry replaces the loops.
            Vertex2Array vll = new Vertex2Array();
            if (reg != null)
            {
                vll = DalreLor.Main.regionVll(reg);
            }

            Vertex2Array loop = new Vertex2Array();
            if (vll != null)
            {
                loop = DalreLor.Main.gVllRegionsPrepare(ref vll);

                Vertex3Array vl3 = DalreLor.Main.gVllRegions(ref loop);
                if (vl3.len() > 0)
                {
                    loop = vl3.getVertex2Array(0);
                }
            }

            // fine holds only when loops exist and the counts of vertex lists, loops and REG keys
            // all agree. For example, three contours giving three lists and three loops pass,
            // while two loops for three contours fail.
            bool fine = (loop.len() > 0 && vll.len() == loop.len() && vll.len() == wkeys.Length);

            Ename[] proj = new Ename[] { };

            // For an existing object (ORIG set), its PROJECT list is read from the entity, and the
            // pointer is closed right after.
            DtaFilePointer stkP = new DtaFilePointer();

            if (!Ename.isNullOrEmpty(ename))
            {
                stkP = DtaFilePointer.open(DtaType.kObj, DtaFilePointer.kReadWrite, ename, null);
                if (stkP != null)
                {
                    stkP.get("PROJECT", ref proj);

                }
                DtaFilePointer.close(ref stkP);
            }

            // Status priority is: no contour, invalid region, shear, projections, then clean. Only
            // the no-contour and clean branches change gb1 and gb2. The shear and projection
            // branches leave OK to the insert check below.
            if (bt.Length == 0)
            {
                this.athFavoritCtrl1.SaveBtn.Enabled = false;
                this.errorMsg1.Visible = true;
                this.errorMsg1.Text = Main.msgGet("ATH_OBJ_149", "Keine Konturen");
                this.gb1.Enabled = this.gb2.Enabled = false;
                this.btn_OK.Enabled = false;
            }
            else if (bt.Length > 0 && !fine)
            {
                this.athFavoritCtrl1.SaveBtn.Enabled = false;
                this.errorMsg1.Visible = true;
                this.errorMsg1.Text = Main.msgGet("ATH_OBJ_148", "Keine Region");
                this.btn_OK.Enabled = false;
            }
            else if (shear != null)
            {
                this.athFavoritCtrl1.SaveBtn.Enabled = true;
                this.errorMsg1.Visible = true;
                this.errorMsg1.Text = Main.msgGet("ATH_OBJ_131", "Objekt ist geschert");

            }
            else if (proj != null && proj.Length > 0)
            {
                this.athFavoritCtrl1.SaveBtn.Enabled = true;
                this.errorMsg1.Visible = true;
                // Shows the projection count before the translated word; two projections give "2 "
                // followed by the message.
                this.errorMsg1.Text = proj.Length.ToString() + " " + Main.msgGet("ATH_OBJ_102", "Projektionen");
            }
            else
            {
                this.athFavoritCtrl1.SaveBtn.Enabled = true;
                this.errorMsg1.Visible = false;
                this.errorMsg1.Text = "";
                this.gb1.Enabled = this.gb2.Enabled = true;
                this.btn_OK.Enabled = true;
            }

            // inState stays true for a new object. For an object with ORIG: with projections, the
            // view may not change at all. Otherwise 3 may not be left or entered, 0 and 32 form
            // one group, and 1, 33, 2 and 34 another. Example: original 0 with current 32 passes,
            // while original 0 with current 1 fails.
            bool inState = true;

            if (!Ename.isNullOrEmpty(ename))
            {

                if (proj.Length > 0)
                {
                    inState = (_origView == view);
                }
                else if (
                    ((_origView == 3) && (view != 3)) ||
                    ((_origView != 3) && (view == 3)))
                {
                    inState = false;
                }
                else if (
                    (_origView == 0 || _origView == 32) &&
                    (view != 0 && view != 32))
                {
                    inState = false;
                }
                else if (
                    (_origView == 1 || _origView == 33 || _origView == 2 || _origView == 34) &&
                    (view != 1 && view != 33 && view != 2 && view != 34))
                {
                    inState = false;
                }
            }

            // This block sets OK last, so its result overrides the status branches above: OK needs
            // inState, a contour key and a passing region check.
            if (inState)
            {
                this.btn_OK.Enabled = bt.Length > 0 && fine;
                this.infoTxtView.Visible = false;
            }
            else
            {
                this.btn_OK.Enabled = false;
                this.infoTxtView.Visible = true;
                this.infoTxtView.Text = Main.msgGet("ATH_MFC_OBJ_005", "nicht einfügbare Ansicht");
            }

            switch (view)
            {
                case 0:
                    this.view0Btn.Checked = true;
                    break;

                case 1:
                    this.view1Btn.Checked = true;
                    break;

                case 2:
                    this.view2Btn.Checked = true;
                    break;

                case 3:
                    this.view3Btn.Checked = true;
                    break;

                case 32:
                    this.view32Btn.Checked = true;
                    break;

                case 33:
                    this.view33Btn.Checked = true;
                    break;

                case 34:
                    this.view34Btn.Checked = true;
                    break;
            }

            // With ORIG set, both leave-buttons are off. For a new object with a contour and a
            // valid VIEW, both are on. Otherwise only newBtn is enabled.
            if (!DalreLor.Ename.isNullOrEmpty(ename))
            {
                this.objInsBtn.Enabled = false;
                this.newBtn.Enabled = false;
            }
            else if (bt.Length > 0 && CplArray.Contains(new int[] { 0, 32, 1, 33, 2, 34, 3 }, view))
            {
                this.objInsBtn.Enabled = true;
                this.newBtn.Enabled = true;

            }
            else
            {
                this.objInsBtn.Enabled = false;
                this.newBtn.Enabled = true;

            }

            // Preview parameters are COORD 1 and the current VIEW, plus ACT with the selected key
            // in ADV mode; the preview draws gen_from_cfg(true). Without a contour the preview is
            // hidden and all seven view buttons are disabled.
            if (bt.Length > 0)
            {
                DataItem p22 = new DataItem();
                p22.set("COORD", 1);
                p22.set("VIEW", view);

                if ("ADV" == mode)
                {
                    p22.set("ACT", bt);
                }

                this.imgDp.Visible = true;

                this.view1Btn.Enabled = this.view33Btn.Enabled =
                    this.view0Btn.Enabled = this.view32Btn.Enabled =
                    this.view2Btn.Enabled = this.view34Btn.Enabled =
                    this.view3Btn.Enabled = true;

                this.image(this._regionData.gen_from_cfg(true), p22);

            }
            else
            {
                this.imgDp.Visible = false;

                this.view1Btn.Enabled = this.view33Btn.Enabled =
                    this.view0Btn.Enabled = this.view32Btn.Enabled =
                    this.view2Btn.Enabled = this.view34Btn.Enabled =
                    this.view3Btn.Enabled = false;
            }

            this.m_defaults_is_running = false;

        }

        //--------------------------------------------------------------------

        private void image(DataItem obj, DataItem parm)
        {
            // Clears the display list, adds the one built by Main.gdx_image_obj from the object
            // data and parameters, and zooms to fit the result.
            this.imgDp.gdx().clear();
            this.imgDp.gdx().AddDisplayList(DalreLor.Main.gdx_image_obj(obj, parm));

            this.imgDp.zoomExtents();

        }

        //--------------------------------------------------------------------

        private void countryCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // On a real change of country, the label text is re-rendered from the stored LABEL
            // with bezGet for the new country. COUNTRY is stored in every case.
            string curCountry = "";
            this._regionData.att_get("COUNTRY", ref curCountry);

            string label = "";
            this._regionData.att_get("LABEL", ref label);

            string newCountry = this.countryCb.getCountryCode(this.countryCb.SelectedIndex);

            if (newCountry != curCountry)
            {
                this.labelTb.Text = DalreLor.Main.bezGet(label, newCountry);
            }

            this._regionData.att_set("COUNTRY", newCountry);

        }

        //--------------------------------------------------------------------

        private void labelEditBtn_Click(object sender, EventArgs e)
        {
            // Has no refresh guard. The edit button gets the stored LABEL and COUNTRY; an empty
            // return leaves LABEL and the text box unchanged.
            string country = "";
            this._regionData.att_get("COUNTRY", ref country);

            string label = "";
            this._regionData.att_get("LABEL", ref label);

            string newLabel = this.labelEditBtn.Clicked(label, country);

            if (newLabel.Length > 0)
            {
                this._regionData.att_set("LABEL", newLabel);
                this.labelTb.Text = DalreLor.Main.bezGet(newLabel, country);
            }
        }

        //--------------------------------------------------------------------

        private void labelTb_Validating(object sender, CancelEventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // labelTb.Validate receives the stored LABEL by ref together with COUNTRY, and
            // whatever it leaves in label is stored.
            string label = "";
            this._regionData.att_get("LABEL", ref label);

            string country = "";
            this._regionData.att_get("COUNTRY", ref country);

            this.labelTb.Validate(ref label, country);

            this._regionData.att_set("LABEL", label);

        }

        //--------------------------------------------------------------------

        private void matEditBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // IS_LAY and IS_HATCH default to 1 when absent. They are written back together with
            // the new MAT before init() is called on the store.
            int is_lay = 1;
            this._regionData.att_get("IS_LAY", ref is_lay);

            int is_hatch = 1;
            this._regionData.att_get("IS_HATCH", ref is_hatch);

            DlgEnvMatTree dlg = new DalreLor.DlgEnvMatTree();
            dlg.bFull = false;
            dlg.bAll = true;

            string hf = "";
            DalreLor.Dlg.helpFind("~", ref hf);
            dlg.helpFile = hf;
            dlg.helpTopic = "~_MAT_SELECT";

            string mat = "";
            this._regionData.att_get("MAT", ref mat);

            string newmat = mat;
            // Only an OK result with a different material changes anything. In that case the store
            // is reinitialised, and both defaults0 and propDefaults run, since propDefaults shows
            // the material label.
            if (DalreLor.Dlg.MatTree(dlg, ref newmat) == (int)Dialog_Result.kOk 
                && 
                newmat != mat)
            {
                this._regionData.att_set("MAT", newmat);
                this._regionData.att_set("IS_LAY", is_lay);
                this._regionData.att_set("IS_HATCH", is_hatch);
                this._regionData.init();
                this.defaults0();
                this.propDefaults();
            }

        }

        //--------------------------------------------------------------------

        private void orderEditBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            DataItem par = this._regionData.gen_from_cfg(false);

            // objOrderMenu returns the chosen order text; an empty result clears ORDER by storing
            // null. The property and admin labels are both updated directly, then the view is
            // rebuilt.
            string order = SolriNia.Ath.objOrderMenu(par);

            this._regionData.att_set("ORDER", order.Length > 0 ? order : null);

            this.orderLbl.Text = this.order2Lbl.Text = order;

            this.defaults0();

        }

        //--------------------------------------------------------------------

        private void propDefaults()
        {
            this.m_defaults_is_running = true;
            // Unit used for every figure on the tab: INSUNIT, or millimetres when it is absent.
            lUnit unit = lUnit.kMillimeter;
            this._regionData.att_get("INSUNIT", ref unit);

            DataItem reg = this._regionData.att_get("REG");
            object[] wkeys = new object[] { };
            if (reg != null && reg.getKeyList(ref wkeys))
            {
                Array.Sort(wkeys, new AlphanumericComparer());
            }

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            if (!CplArray.Contains(wkeys, bt) && wkeys.Length > 0)
            {
                bt = (string)wkeys[0];
            }

            // When Main.objKey gives the same result for 3 and 4, the stored ORDER is shown.
            // Otherwise the order is looked up for the key from 4 with Ath.objOrderGet.
            string order = "";

            DataItem par = this._regionData.gen_from_cfg(false);
            string code1 = Main.objKey(par, 3);
            string code2 = Main.objKey(par, 4);

            if (code1 == code2)
            {
                this._regionData.att_get("ORDER", ref order);
            }
            else
            {
                Ath.objOrderGet(code2, ref order);
            }
            orderLbl.Text = order;

            string mat = "";
            this._regionData.att_get("MAT", ref mat);

            Vertex2Array vll = new Vertex2Array();

            if (reg != null)
            {
                vll = DalreLor.Main.regionVll(reg);
            }

            Vertex2Array loop = new Vertex2Array();
            if (vll != null)
            {
                loop = Main.gVllRegionsPrepare(ref vll);

                Vertex3Array vl3 = Main.gVllRegions(ref loop);
                if (vl3.len() > 0)
                {
                    loop = vl3.getVertex2Array(0);
                }
            }

            bool fine = (loop.len() > 0 && vll.len() == loop.len() && vll.len() == wkeys.Length);

            double x = 0.0, y = 0.0, a = 0.0, l = 0.0;

            DataItem stk;

            if (fine)
            {
                // Area A from gRegStatik is scaled by em squared, where em is 1 of INSUNIT
                // converted to centimetres. If that turns 1 mm into 0.1 cm, an area of 5000
                // becomes 50.
                stk = Main.gRegStatik(loop);

                stk.get("A", ref a);

                double em = 1;
                Main.acad_unit_cv(ref em, unit, lUnit.kCentimeter);
                a = (a * em * em);

                // Width and height come from gVlExtmaxX and gVlExtmaxY over all loops joined into
                // one vertex array, scaled to millimetres.
                VertexArray vla = new VertexArray();
                for (int l0 = 0; l0 < loop.len(); l0++)
                {
                    vla = vla.append(loop.getVertexArray((int)l0));
                }

                em = 1;
                Main.acad_unit_cv(ref em, unit, lUnit.kMillimeter);

                x = Main.gVlExtmaxX(vla) * em;
                y = Main.gVlExtmaxY(vla) * em;

                em = 1;
                Main.acad_unit_cv(ref em, unit, lUnit.kCentimeter);

                // The perimeter uses only the geometric length of the first loop, scaled to
                // centimetres.
                l = (loop.getVertexArray(0).geomLength() * em);
            }

            // X and Y are stored even when the region check fails; in that case both are 0.
            this._regionData.att_set("X", x);
            this._regionData.att_set("Y", y);

            // Land, Sprache 

            string country = "";
            // COUNTRY falls back to the global _COUNTRY config when missing and is then stored, so
            // the country box and later handlers always see a value.
            if (!this._regionData.att_get("COUNTRY", ref country))
            {
                Main.cfgGet("_COUNTRY", ref country);
            }
            this._regionData.att_set("COUNTRY", country);
            this.countryCb.selectCountry(country);

            // Bezeichnung

            string label = "";
            this._regionData.att_get("LABEL", ref label);

            labelTb.Text = DalreLor.Main.bezGet(label, country);

            MatMgr mat_mgr1 = new MatMgr();
            label = mat_mgr1.matLabel(mat, "-1");
            matLbl.Text = label;


            string buf1 = "";
            // Area and perimeter are shown with two decimals, width and height with one, all in
            // the user format.
            Methods.LabelFormatVal(ref buf1, a, "kFloat", 2, lFormat.kUserFormat_2, true);

            this.areaLbl.Text = buf1;

            string buf2 = "";
            Methods.LabelFormatVal(ref buf2, x, "kFloat", 1, lFormat.kUserFormat_2, true);
            this.xLbl.Text = buf2;

            string buf3 = "";
            Methods.LabelFormatVal(ref buf3, y, "kFloat", 1, lFormat.kUserFormat_2, true);
            this.yLbl.Text = buf3;

            string buf4 = "";
            Methods.LabelFormatVal(ref buf4, l, "kFloat", 2, lFormat.kUserFormat_2, true);

            this.uLbl.Text = buf4;

            // Unit captions appear only when the region check passes; otherwise all four are
            // blanked together with the zero figures.
            if (fine)
            {
                this.mm1Lbl.Text = Main.acad_unit_sh(lUnit.kMillimeter);
                this.mm2Lbl.Text = Main.acad_unit_sh(lUnit.kMillimeter);

                this.cm1Lbl.Text = Main.acad_unit_sh(lUnit.kCentimeter);
                this.cm2Lbl.Text = Main.msgGet("ATH_DCL_STIK_085", "cm2");
            }
            else
            {
                this.mm1Lbl.Text = "";
                this.mm2Lbl.Text = "";
                this.cm1Lbl.Text = "";
                this.cm2Lbl.Text = "";
            }

            DataItem par1 = this._regionData.gen_from_cfg(false);
            par1.set("X", x);
            par1.set("Y", y);

            if (fine)
            {
                this.obj_label.Text = DalreLor.Main.objLabelHeader(par1);
            }
            else
            {
                this.obj_label.Text = "";
            }

            // update of the object in the drawing

            Ename tmp_en = new Ename();
            // When a REGION object is being edited, the full settings are written into it through
            // gen_to_obj, so the drawing follows the form.
            DtaFilePointer p24 = new DtaFilePointer();
            if (Main.editObj(ref tmp_en, "REGION"))
            {
                p24 = DtaFilePointer.open(DtaType.kObj, DtaFilePointer.kReadWrite, tmp_en, null);
                this._regionData.gen_to_obj(this._regionData.gen_from_cfg(true), p24);
                DtaFilePointer.close(ref p24);
            }

            this.m_defaults_is_running = false;

        }

        //--------------------------------------------------------------------

        private void btLstLb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            string cty = "";
            this._regionData.att_get("COUNTRY", ref cty);

            DataItem reg = this._regionData.att_get("REG");
            object[] wkeys = new object[] { };
            if (reg != null && reg.getKeyList(ref wkeys))
            {
                Array.Sort(wkeys, new AlphanumericComparer());
            }

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            if (!CplArray.Contains(wkeys, bt) && wkeys.Length > 0)
            {
                bt = (string)wkeys[0];
            }

            DataItem source = this.athHoleSource();

            string src = "";
            if (!this._regionData.att_get("SOURCE", ref src))
            {
                object[] _src = new object[] { };
                if (source.getKeyList(ref _src))
                    src = (string)_src[0];
            }

            int view = -1;
            this._regionData.att_get("VIEW", ref view);

            Vertex2Array vll = new Vertex2Array();
            if (reg != null)
            {
                vll = DalreLor.Main.regionVll(reg);
            }

            Vertex2Array loop = new Vertex2Array();
            if (vll != null)
            {
                loop = Main.gVllRegionsPrepare(ref vll);

                Vertex3Array vl3 = Main.gVllRegions(ref loop);
                if (vl3.len() > 0)
                {
                    loop = vl3.getVertex2Array(0);
                }
            }

            Point3d mov = Point3d.kOrigin;
            if (bt.Length > 0)
            {
                reg.get(new string[] { bt, "MOV" }, ref mov);
            }

            Vector3d scale = new Vector3d(1.0, 1.0, 1.0);
            if (bt.Length > 0)
            {
                reg.get(new string[] { bt, "SCAL" }, ref scale);
            }

            double rot = 0.0;
            if (bt.Length > 0)
            {
                reg.get(new string[] { bt, "ROT" }, ref rot);
            }

            bool polar = false;
            Main.cfgGet(new object[] { "ATH_MENU", "POLAR" }, ref polar);

            // The selected list index picks the new key from the sorted key array, which matches
            // the order advDefaults filled the list in.
            int idx = this.btLstLb.SelectedIndex;

            string newbt = "";
            if (wkeys.Length > 0)
            {
                newbt = (string)wkeys[idx];
            }

            // On a change, the contour's source is read from its GEN TYPE (DWG if absent) and
            // stored with the new BT before both refreshes run.
            if (newbt != bt)
            {
                src = "DWG";
                reg.get(new string[] { newbt, "GEN", "TYPE" }, ref src);
                this._regionData.att_set("SOURCE", src);
                this._regionData.att_set("BT", newbt.Length > 0 ? newbt : null);
                
                this.defaults0();
                this.advDefaults();
            }
        }

        //--------------------------------------------------------------------

        private void addContextMenu_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // New keys are numeric. With no REG entries the key is "1"; otherwise it is the last
            // sorted key's integer value plus one, so keys 1, 2 and 3 give 4. Every key must parse
            // with Convert.ToInt32.
            string key = "1";

            DataItem reg = this._regionData.att_get("REG");
            if (reg == null) reg = new DataItem();

            object[] wkeys = new object[] { };
            if (reg.getKeyList(ref wkeys) && wkeys.Length > 0)
            {
                Array.Sort(wkeys, new AlphanumericComparer());

                int idx = Convert.ToInt32(wkeys[wkeys.Length - 1]) + 1;
                key = idx.ToString();
            }

            // The new entry gets MOV at the origin, SCAL (1, 1, 1) and ROT 0, each written only if
            // absent. The new key then becomes BT.
            Point3d mov = Point3d.kOrigin;
            if (!reg.get(new string[] { key, "MOV" }, ref mov))
            {
                reg.set(new string[] { key, "MOV" }, mov); 
            }

            Vector3d scale = new Vector3d(1.0, 1.0, 1.0);
            if (!reg.get(new string[] { key, "SCAL" }, ref scale))
            {
                reg.set(new string[] { key, "SCAL" }, scale);
            }

            double rot = 0.0;
            if (!reg.get(new string[] { key, "ROT" }, ref rot))
            {
                reg.set(new string[] { key, "ROT" }, rot);
            }

            this._regionData.att_set("REG", reg);
            this._regionData.att_set("BT", key.Length > 0 ? key : null);
            this.defaults0();
            this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void remContextMenu_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            DataItem sel = this._regionData.att_get("REG");

            // Keys here keep their getKeyList order and are not sorted.
            object[] wkeys = new object[] { };
            if (sel != null)
            {
                sel.getKeyList(ref wkeys);
            }

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            string newbt = "";
            // The replacement selection is the next key, or the previous one when the last key is
            // removed. For keys 1, 2 and 3, removing 3 selects 2, and removing 1 also selects 2.
            // Removing the only key leaves BT cleared.
            if (CplArray.Contains(wkeys, bt))
            {
                int idx = CplArray.IndexOf(wkeys, bt);
                if (wkeys.Length == 1)
                {
                    newbt = "";
                }
                else if (idx != wkeys.Length - 1)
                {
                    newbt = (string)wkeys[idx + 1];
                }
                else
                {
                    newbt = (string)wkeys[idx - 1];
                }
            }

            // SOURCE follows the new selection's GEN TYPE, with DWG as default. It is left
            // untouched when nothing remains selected.
            string src = "DWG";

            if (newbt.Length > 0)
            {
                sel.get(new string[] { newbt, "GEN", "TYPE" }, ref src);
            }

            // The removed entry is cleared by setting its key to null, and REG is stored back
            // before BT changes.
            sel.set(bt, null);

            this._regionData.att_set("REG", sel);

            if (newbt.Length > 0)
            {
                this._regionData.att_set("SOURCE", src);
            }
            this._regionData.att_set("BT", newbt.Length > 0 ? newbt : null);

            this.defaults0();
            this.advDefaults();

        }

        //--------------------------------------------------------------------

        private void sourceCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            DataItem reg = this._regionData.att_get("REG");

            string src = "";
            this._regionData.att_get("SOURCE", ref src);

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            // The combo index is mapped to a source key through athHoleSource's key list, so both
            // orders must line up.
            int idx = this.sourceCb.SelectedIndex;

            DataItem source = this.athHoleSource();

            object[] _src = new object[] { };
            source.getKeyList(ref _src);
            string newsrc = (string)_src[idx];

            if (newsrc != src)
            {
                // SOURCE is stored before any dialog opens, so it stays changed even when the
                // following dialog is cancelled.
                this._regionData.att_set("SOURCE", newsrc);

                if ("OUTLINE" == newsrc)
                {
                    // OUTLINE: after OutlineInit the outline dialog runs. On OK, the *OUTL* config
                    // is reduced with objGenReduce and becomes this contour's GEN.
                    DataItem outl = new DataItem();
                    DalreLor.Main.OutlineInit(ref outl);

                    if (DalreLor.Dlg.dlOutline(new DalreLor.DlgEnv()) == (int)Dialog_Result.kOk)
                    {
                        DataItem par = Main.cfgGet("*OUTL*");

                        Main.objGenReduce(ref par);

                        reg.set(new string[] { bt, "GEN" }, par);
                        this._regionData.att_set("REG", reg);
                        this.defaults0();
                        this.advDefaults();
                    }
                }
                else if("DRILL" == newsrc)
                {
                    // DRILL: the drill settings are initialised with VIEW 1 and DrillDlg runs
                    // modally. On OK, drillGen of the *HZ_DRILL* config, with VIEW set to 1,
                    // becomes this contour's GEN.
                    Main.drillInit();
                    DalreLor.Main.cfgSet(new object[] { "*HZ_DRILL*", "VIEW" }, 1);

                    DrillDlg drl = new DrillDlg();
                    drl.ShowDialog(this);
                    if (drl.m_ret == (int)Dialog_Result.kOk)
                    {
                        DataItem par = Main.drillGen(Main.cfgGet("*HZ_DRILL*"));
                        par.set("VIEW", 1);
                        reg.set(new string[] { bt, "GEN" }, par);
                        this._regionData.att_set("REG", reg);
                        this.defaults0();
                        this.advDefaults();
                    }
                }
                else
                {
                    // The remaining source, DWG, leaves the form with kDrill.
                    this.m_ret = (int)Dialog_Result.kDrill;
                    this.Close();
                }


            }
        }

        //--------------------------------------------------------------------

        private void detailsBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            DataItem reg = this._regionData.att_get("REG");

            string src = "";
            this._regionData.att_get("SOURCE", ref src);

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            // OUTLINE: the contour's stored GEN is merged into the *OUTL* config so the outline
            // dialog opens with it. On OK the config is read back, reduced and stored as the new
            // GEN.
            if ("OUTLINE" == src)
            {
                DataItem soll = reg.get(new string[] { bt, "GEN" });

                DataItem outl = Main.cfgGet("*OUTL*");
                if (outl != null)
                {
                    outl.mergeFrom(soll, true);
                }

                Main.cfgSet("*OUTL*", outl);

                if (DalreLor.Dlg.dlOutline(new DalreLor.DlgEnv()) == (int)Dialog_Result.kOk)
                {
                    soll = Main.cfgGet("*OUTL*");

                    int range = -1;
                    Main.cfgGet(new object[] { "*OUTL*", "RANGE" }, ref range);

                    Main.objGenReduce(ref soll);

                    reg.set(new string[] { bt, "GEN" }, soll);
                    this._regionData.att_set("REG", reg);
                    this.defaults0();
                    this.advDefaults();
                }
            }
            else if ("DRILL" == src)
            {
                // DRILL: the stored GEN goes through drillGen into *HZ_DRILL* with VIEW 1 before
                // DrillDlg opens. On OK the dialog's config is regenerated and stored the same way
                // as in sourceCb_SelectedIndexChanged.
                Main.drillInit();

                DataItem soll = reg.get(new string[] { bt, "GEN" });

                soll = Main.drillGen(soll);

                Main.cfgSet("*HZ_DRILL*", soll);
                Main.cfgSet(new object[] { "*HZ_DRILL*", "VIEW" }, 1);

                Main.drillInit();

                DrillDlg drl = new DrillDlg();
                drl.ShowDialog(this);

                if (drl.m_ret == (int)Dialog_Result.kOk)
                {
                    soll = Main.drillGen(Main.cfgGet("*HZ_DRILL*"));
                    soll.set("VIEW", 1);

                    reg.set(new string[] { bt, "GEN" }, soll);
                    this._regionData.att_set("REG", reg);
                    this.defaults0();
                    this.advDefaults();
                }
            }
            else
            {
                // DWG: the form closes with kDrill when a contour is selected and with kNew when
                // none is.
                if (bt.Length > 0)
                {
                    this.m_ret = (int)Dialog_Result.kDrill;
                    this.Close();
                }
                else
                {
                    this.m_ret = (int)Dialog_Result.kNew;
                    this.Close();
                }
            }

        }

        //--------------------------------------------------------------------

        private void xyRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Polar mode lives in the global ATH_MENU POLAR config: null means XY and 1 means
            // polar. advDefaults reads it back to relabel and refill dxTb and dyTb.
            Main.cfgSet(new object[] { "ATH_MENU", "POLAR" }, null);

            this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void polarRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Switches the global flag to polar input; dxTb then carries the distance and dyTb the
            // angle.
            Main.cfgSet(new object[] { "ATH_MENU", "POLAR" }, 1);

            this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void dxTb_Validating(object sender, CancelEventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Reads MOV of the selected contour. In polar mode dxTb holds the distance from the
            // origin, so the angle is kept and only the distance changes.
            DataItem reg = this._regionData.att_get("REG");

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            bool polar = false;
            Main.cfgGet(new object[] { "ATH_MENU", "POLAR" }, ref polar);

            Point3d mov = Point3d.kOrigin;
            if (bt.Length > 0)
            {
                reg.get(new string[] { bt, "MOV" }, ref mov);
            }

            // Example: MOV (3, 4, 0) has distance 5. Entering 10 keeps that direction and places
            // MOV at distance 10 along it.
            if (polar)
            {
                double l = Point3d.kOrigin.distanceTo(mov);
                double r = Main.angle(Point3d.kOrigin, mov);

                double newl = l;
                this.dxTb.getVal(ref newl);

                mov = Main.polar(Point3d.kOrigin, r, newl);
            }
            else
            {
                // XY mode replaces only x; y and z are kept.
                double x1 = mov.x;
                this.dxTb.getVal(ref x1);

                mov = new Point3d(x1, mov.y, mov.z);
            }

            // MOV is stored back into REG and both refreshes run, which also writes the change
            // into an edited object.
            reg.set(new string[] { bt, "MOV" }, mov);
            this._regionData.att_set("REG", reg);
            this.defaults0();
            this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void dyTb_Validating(object sender, CancelEventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            DataItem reg = this._regionData.att_get("REG");

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            bool polar = false;
            Main.cfgGet(new object[] { "ATH_MENU", "POLAR" }, ref polar);

            Point3d mov = Point3d.kOrigin;
            if (bt.Length > 0)
            {
                reg.get(new string[] { bt, "MOV" }, ref mov);
            }

            // In polar mode dyTb holds the angle, so the distance is kept and only the direction
            // changes. In XY mode only y is replaced.
            if (polar)
            {
                double l = Point3d.kOrigin.distanceTo(mov);
                double r = Main.angle(Point3d.kOrigin, mov);

                double newr = r;
                this.dyTb.getVal(ref newr);

                mov = Main.polar(Point3d.kOrigin, newr, l);
            }
            else
            {
                double y1 = mov.y;
                this.dyTb.getVal(ref y1);

                mov = new Point3d(mov.x, y1, mov.z);
            }

            reg.set(new string[] { bt, "MOV" }, mov);
            this._regionData.att_set("REG", reg);
            this.defaults0();
            this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void rotTb_Validating(object sender, CancelEventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            DataItem reg = this._regionData.att_get("REG");

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            // The stored ROT is passed by ref as the starting value for getVal, and the result is
            // stored back for BT.
            double rot = 0.0;
            if (bt.Length > 0)
            {
                reg.get(new string[] { bt, "ROT" }, ref rot);
            }

            this.rotTb.getVal(ref rot);

            reg.set(new string[] { bt, "ROT" }, rot);
            this._regionData.att_set("REG", reg);
            this.defaults0();
            this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void mirxChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            DataItem reg = this._regionData.att_get("REG");

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            Vector3d scale = new Vector3d(1.0, 1.0, 1.0);
            if (bt.Length > 0)
            {
                reg.get(new string[] { bt, "SCAL" }, ref scale);
            }

            // Checked mirrors in X by storing scale x as -1; unchecked stores 1. The y and z parts
            // are kept, and advDefaults shows the box checked for any negative x.
            double newx = this.mirxChk.Checked ? -1.0 : 1.0;

            scale = new Vector3d(newx, scale.y, scale.z);

            reg.set(new string[] { bt, "SCAL" }, scale);
            this._regionData.att_set("REG", reg);
            this.defaults0();
            this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void miryChk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            DataItem reg = this._regionData.att_get("REG");

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            Vector3d scale = new Vector3d(1.0, 1.0, 1.0);
            if (bt.Length > 0)
            {
                reg.get(new string[] { bt, "SCAL" }, ref scale);
            }

            // Same as mirxChk for the y component: -1 when checked, 1 otherwise, with x and z
            // kept.
            double newy = this.miryChk.Checked ? -1.0 : 1.0;

            scale = new Vector3d(scale.x, newy, scale.z);

            reg.set(new string[] { bt, "SCAL" }, scale);
            this._regionData.att_set("REG", reg);
            this.defaults0();
            this.advDefaults();
        }

        //--------------------------------------------------------------------

        private void advDefaults()
        {
            // Refresh of the advanced tab. It normalises SOURCE and BT, recomputes the region
            // check and size, rebuilds the contour list, and fills the transform fields of the
            // selected contour.
            this.m_defaults_is_running = true;

            lUnit unit = lUnit.kMillimeter;
            this._regionData.att_get("INSUNIT", ref unit);

            string cty = "";
            this._regionData.att_get("COUNTRY", ref cty);

            DataItem reg = this._regionData.att_get("REG");
            object[] wkeys = new object[] { };
            if (reg != null && reg.getKeyList(ref wkeys))
            {
                Array.Sort(wkeys, new AlphanumericComparer());
            }

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            if (!CplArray.Contains(wkeys, bt) && wkeys.Length > 0)
            {
                bt = (string)wkeys[0];
            }

            DataItem source = this.athHoleSource();

            // SOURCE defaults to the first key returned by athHoleSource's key list when absent.
            string src = "";
            if (!this._regionData.att_get("SOURCE", ref src))
            {
                object[] _src = new object[] { };
                if (source.getKeyList(ref _src))
                    src = (string)_src[0];
            }

            int view = -1;
            this._regionData.att_get("VIEW", ref view);

            Vertex2Array vll = new Vertex2Array();

            if (reg != null)
            {
                vll = DalreLor.Main.regionVll(reg);
            }

            Vertex2Array loop = new Vertex2Array();
            if (vll != null)
            {
                loop = Main.gVllRegionsPrepare(ref vll);


                Vertex3Array vl3 = Main.gVllRegions(ref loop);
                if (vl3.len() > 0)
                {
                    loop = vl3.getVertex2Array(0);
                }
            }

            bool fine = (loop.len() > 0 && vll.len() == loop.len() && vll.len() == wkeys.Length);

            // Width and height are computed as in propDefaults, with no area or perimeter, and are
            // 0 when the region check fails.
            double x = 0.0, y = 0.0;


            if (fine)
            {
                VertexArray vla = new VertexArray();
                for (int l = 0; l < loop.len(); l++)
                {
                    vla = vla.append(loop.getVertexArray((int)l));
                }

                double em = 1;
                Main.acad_unit_cv(ref em, unit, lUnit.kMillimeter);


                x = Main.gVlExtmaxX(vla) * em;
                y = Main.gVlExtmaxY(vla) * em;
            }

            // Transform of the selected contour: MOV (origin by default), SCAL (1, 1, 1) and ROT
            // 0.
            Point3d mov = Point3d.kOrigin;
            if (bt.Length > 0)
            {
                reg.get(new string[] { bt, "MOV" }, ref mov);              
            }

            Vector3d scale = new Vector3d(1.0, 1.0, 1.0);
            if (bt.Length > 0)
            {
                reg.get(new string[] { bt, "SCAL" }, ref scale);
            }

            double rot = 0.0;
            if (bt.Length > 0)
            {
                reg.get(new string[] { bt, "ROT" }, ref rot);
            }

            bool polar = false;
            Main.cfgGet(new object[] { "ATH_MENU", "POLAR" },ref polar);

            // The resolved SOURCE, BT, X and Y are written back, so a stale BT is replaced by the
            // first sorted key.
            this._regionData.att_set("SOURCE", src);
            this._regionData.att_set("BT", bt);

            this._regionData.att_set("X", x);
            this._regionData.att_set("Y", y);
            
            this.sourceCb.addDataItemValues(source);
            this.sourceCb.selectDataItemKey(src, source);

            // The list is rebuilt from scratch in sorted key order, each line labelled by
            // HoleDlg.outlLabel from the entry's GEN.
            this.btLstLb.Items.Clear();
            for (int l = 0; l < wkeys.Length; l++)
            {
                DataItem tmp = reg.get(new object[] { wkeys[l], "GEN" });
                string outl = HoleDlg.outlLabel(tmp);
                this.btLstLb.Insert(l, outl, true);
            }

            // These controls are editable only under VIEW 0 and disabled for every other view.
            Control[] contrLst = new Control[] { 
                this.sourceCb, this.detailsBtn, 
                this.xyRadio, this.polarRadio,
                this.dxTb, this.dyTb, this.rotTb, 
                this.mirxChk, this.miryChk};

            for (int l = 0; l < contrLst.Length; l++)
            {
                Control ctrl1 = contrLst[l];
                ctrl1.Enabled = (view == 0);
            }

            // With entries, the stored BT is selected, and removal, details and the position group
            // are enabled; detailsBtn is switched on here regardless of the view check above.
            // Without entries they are all disabled, and so is sourceCb.
            if (wkeys.Length > 0)
            {
                if (CplArray.Contains(wkeys, bt))
                {
                    btLstLb.SelectedIndex = CplArray.IndexOf(wkeys, bt);
                }

                this.remContextMenu.Enabled = true;
                this.detailsBtn.Enabled = true;
                this.groupBox1.Enabled = true;
            }
            else
            {
                this.remContextMenu.Enabled = false;
                this.sourceCb.Enabled = false;
                this.detailsBtn.Enabled = false;
                this.groupBox1.Enabled = false;
            }

            DataItem p427 = this._regionData.gen_from_cfg(false);
            if (this._regionData.att_get("X", ref x)) p427.set("X", x);
            if (this._regionData.att_get("Y", ref y)) p427.set("Y", y);

            this.obj_label.Text = fine ? DalreLor.Main.objLabelHeader(p427) : "";

            // Same no-contour and no-region checks as defaults0, reported in errorMsg2. OK and
            // SaveBtn are set from these two checks alone.
            if (bt.Length == 0)
            {
                this.errorMsg2.Visible = true;
                this.errorMsg2.Text = Main.msgGet("ATH_OBJ_149", "Keine Konturen");
                this.btn_OK.Enabled = false;
                this.athFavoritCtrl1.SaveBtn.Enabled = false;

            }
            else if (bt.Length > 0 && !fine)
            {
                this.errorMsg2.Visible = true;
                this.errorMsg2.Text = Main.msgGet("ATH_OBJ_148", "Keine Region");
                this.btn_OK.Enabled = false;
                this.athFavoritCtrl1.SaveBtn.Enabled = false;
            }
            else
            {
                this.errorMsg2.Visible = false;
                this.errorMsg2.Text = "";
                this.btn_OK.Enabled = true;
                this.athFavoritCtrl1.SaveBtn.Enabled = true;
            }

            // Field captions follow the mode: "--" and "<" for distance and angle, X and Y
            // otherwise.
            this.tDxLbl.Text = polar ? "--" : "X";
            this.tDyLbl.Text = polar ? "<" : "Y";

            // Displayed lengths are converted with acad_unit_cv for the insertion unit from
            // Main.acad_insunit. The angle is shown unconverted.
            lUnit ins_unit = Main.acad_insunit();

            double dist = 0.0;
            double ang = 0.0;
            if (mov != null)
            {
                dist = Point3d.kOrigin.distanceTo(mov);
                ang = Main.angle(Point3d.kOrigin, mov);
            }

            cplEditProp edit_prop = new cplEditProp();
            edit_prop.format = (lFormat)this.getFormat();
            edit_prop.baseUnits = lUnit.kMillimeter;
            edit_prop.prec = 1;
            edit_prop.flag = (int)cplTextBox.editFlag.kEditable | (int)cplTextBox.editFlag.kContinuous;

            // Polar: dxTb shows the distance and dyTb becomes an angle field. XY: dxTb and dyTb
            // show x and y, and dyTb returns to a float field with two decimals.
            if (polar)
            {
                this.polarRadio.Checked = true;
                this.xyRadio.Checked = false;

                Main.acad_unit_cv(ref dist, ins_unit);
                this.dxTb.setVal(dist);

                edit_prop.type = cplTextBox.type.kAngle;
                this.dyTb.setEditFlags(edit_prop);

                this.dyTb.setVal(ang);
            }
            else
            {
                this.polarRadio.Checked = true;
                this.xyRadio.Checked = true;

                double x1 = mov.x;
                Main.acad_unit_cv(ref x1, ins_unit);
                this.dxTb.setVal(x1);

                edit_prop.format = (lFormat)this.getFormat();
                edit_prop.type = cplTextBox.type.kFloat;
                edit_prop.prec = 2;
                this.dyTb.setEditFlags(edit_prop);

                double y1 = mov.y;
                Main.acad_unit_cv(ref y1, ins_unit);
                this.dyTb.setVal(y1);
            }

            this.rotTb.setVal(rot);

            // The mirror boxes follow the sign of SCAL: a negative x or y shows checked.
            this.mirxChk.Checked = scale.x < 0.0;
            this.miryChk.Checked = scale.y < 0.0;

            Ename pre_en = new Ename();
            DtaFilePointer p4211 = new DtaFilePointer();
            // As in propDefaults, an edited REGION object receives the current settings through
            // gen_to_obj.
            if (Main.editObj(ref pre_en, "REGION"))
            {
                p4211 = DtaFilePointer.open(DtaType.kObj, DtaFilePointer.kReadWrite, pre_en, null);
                this._regionData.gen_to_obj(this._regionData.gen_from_cfg(true), p4211);
                DtaFilePointer.close(ref p4211);
            }

            this.m_defaults_is_running = false;
        }

        //--------------------------------------------------------------------

        private void restoreBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            int _result = 0;
            // ObjRestore gets this window's handle. Result 1 re-reads the store from the edited
            // REGION object if there is one, reinitialises it and refreshes. Result 2
            // reinitialises and closes with kClear. Any other result does nothing.
            _result = LspDlg.ObjRestore("REGION", 1, this.Handle.ToInt64());

            if (_result == 1)
            {
                Ename tmp_en = new Ename();
                DtaFilePointer p4212 = new DtaFilePointer();
                if (Main.editObj(ref tmp_en, "REGION"))
                {
                    p4212 = DtaFilePointer.open(DtaType.kObj, DtaFilePointer.kReadWrite, tmp_en, null);
                    this._regionData.gen_from_obj(p4212);
                    DtaFilePointer.close(ref p4212);
                }
                this._regionData.init();
                this.defaults0();
                this.adminDefaults();
            }
            else if (_result == 2)
            {

                this._regionData.init();
                this.m_ret = (int)Dialog_Result.kClear;
                this.Close();
            }
        }

        //--------------------------------------------------------------------

        private void saveBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // The current settings are written into the edited object first, so ObjSave works on
            // them. The pointer stays open until the end so the object can be read back.
            Ename pre_en = new Ename();
            DtaFilePointer p4213 = null;
            if (Main.editObj(ref pre_en, "REGION"))
            {
                p4213 = DtaFilePointer.open(DtaType.kObj, DtaFilePointer.kReadWrite, pre_en, null);
                this._regionData.gen_to_obj(this._regionData.gen_from_cfg(true), p4213);
            }

            bool is_insert = false;
            is_insert = LspDlg.ObjSave("REGION", this.Handle.ToInt64());

            // When ObjSave returns true, the store is reloaded from the object and the admin tab
            // is refreshed.
            if (is_insert)
            {
                if (p4213 != null)
                {
                    this._regionData.gen_from_obj(p4213);
                }
                this.adminDefaults();
            }

            if (p4213 != null)
            {
                DtaFilePointer.close(ref p4213);
            }

        }

        //--------------------------------------------------------------------

        private void objectBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Closes with kClear, the same code restoreBtn uses for result 2.
            m_ret = (int)Dialog_Result.kClear;
            Close();
        }

        //--------------------------------------------------------------------

        private void presetBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // Saves the settings as the REGION preset with INSUNIT removed, so the preset carries
            // no unit.
            DataItem par = this._regionData.gen_from_cfg(false);

            par.set("INSUNIT", null);

            Ath.ObjPresetSave("REGION", par);
            this.adminDefaults();
        }

        //--------------------------------------------------------------------

        private void presetRemBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // A return of 1 is confirmed with a message box. The admin tab is refreshed either
            // way, which also decides whether this button stays enabled.
            int ret = Ath.ObjPresetRem("REGION");
            if (ret == 1)
            {
                string msg = "";
                msg = Main.msgGet("ATH_HLBZ_061", "Materialkontur");
                msg += "\n"; msg += Main.msgGet("ATH_ELEM_049", "Voreinstellungen entfernt");

                MessageBox.Show(msg, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            this.adminDefaults();
        }

        //--------------------------------------------------------------------

        private void resetBtn_Click(object sender, EventArgs e)
        {
            if (this.m_defaults_is_running)
                return;

            // An edited REGION object receives set(null, ...) with a new item holding only TYPE
            // REGION under the empty key. All attributes are then reset and the view rebuilt.
            Ename tmp_en = new Ename();
            DtaFilePointer p4215 = null;
            if (Main.editObj(ref tmp_en, "REGION"))
            {
                p4215 = DtaFilePointer.open(DtaType.kObj, DtaFilePointer.kReadWrite, tmp_en, null);

                DataItem p4216 = new DataItem();
                p4216.set(new object[] { "", "TYPE" }, "REGION");
                p4215.set(null, p4216);
                DtaFilePointer.close(ref p4215);
            }

            this._regionData.att_reset();

            this.defaults0();
            this.adminDefaults();
        }

        //--------------------------------------------------------------------

        private void adminDefaults()
        {
            // Refresh of the admin tab. It shows name, folder, label and order of the edited
            // object and enables save, OK and preset removal.
            this.m_defaults_is_running = true;

            DataItem reg = this._regionData.att_get("REG");
            object[] wkeys = new object[] { };
            if (reg != null && reg.getKeyList(ref wkeys))
            {
                Array.Sort(wkeys, new AlphanumericComparer());
            }

            string bt = "";
            this._regionData.att_get("BT", ref bt);

            if (!CplArray.Contains(wkeys, bt) && wkeys.Length > 0)
            {
                bt = (string)wkeys[0];
            }

            Vertex2Array vll = new Vertex2Array();
            
            if (reg != null)
            {
                vll = DalreLor.Main.regionVll(reg);
            }

            Vertex2Array loop = new Vertex2Array();
            if (vll != null)
            {
                loop = Main.gVllRegionsPrepare(ref vll);

                Vertex3Array vl3 = Main.gVllRegions(ref loop);
                if (vl3.len() > 0)
                {
                    loop = vl3.getVertex2Array(0);
                }
            }

            bool fine = (loop.len() > 0 && vll.len() == loop.len() && vll.len() == wkeys.Length);

            Ename orig = new Ename();
            this._regionData.att_get("ORIG", ref orig);

            // The edited REGION object is opened if there is one. Its OBJ entry under the empty
            // key names a second entity, which is opened and closed again further down.
            Ename tmp_en = new Ename();
            DtaFilePointer stkP = new DtaFilePointer();
            if (Main.editObj(ref tmp_en, "REGION"))
            {
                stkP = DtaFilePointer.open(DtaType.kObj, DtaFilePointer.kReadWrite, tmp_en, null);
            }
            Ename palEn = new Ename();
            DtaFilePointer palP = new DtaFilePointer();
            if (stkP.get(new object[] { "", "OBJ" }, ref palEn))
            {
                palP = DtaFilePointer.open(DtaType.kObj, DtaFilePointer.kReadWrite, palEn, null);
            }

            string label = "";
            this._regionData.att_get("LABEL", ref label);

            // The label is rendered with bezGet for country "-1", and the order follows the same
            // objKey 3 and 4 rule as propDefaults.
            this.labelLbl.Text = DalreLor.Main.bezGet(label, "-1");

            string order1 = "";

            DataItem par = this._regionData.gen_from_cfg(false);
            string code1 = Main.objKey(par, 3);
            string code2 = Main.objKey(par, 4);

            if (code1 == code2)
            {
                this._regionData.att_get("ORDER", ref order1);
            }
            else
            {
                Ath.objOrderGet(code2, ref order1);
            }
            order2Lbl.Text = order1;

            // Name and folder labels are filled from the edited object's pointer.
            this.nameLbl.setTxt(stkP);
            this.folderLbl.setTxt(stkP);

            DtaFilePointer.close(ref palP);

            // Without a contour, all four info labels are blanked, overriding what was just filled
            // in.
            if (bt.Length == 0)
            {
                this.nameLbl.Text = "";
                this.folderLbl.Text = "";
                this.labelLbl.Text = "";
                this.order2Lbl.Text = "";
            }

            double x = 0.0;
            if (this._regionData.att_get("X", ref x))
            {
                par.set("X", x);
            }

            double y = 0.0;
            if (this._regionData.att_get("Y", ref y))
            {
                par.set("Y", y);
            }

            this.obj_label.Text = fine ? DalreLor.Main.objLabelHeader(par) : "";

            // Saving and OK both require a passing region check.
            this.saveBtn.Enabled = fine;

            object[] scoins = new object[] { };
            // Preset removal is enabled only when the config directory *ATH_OBJ_PROP* / *REGION*
            // lists entries.
            Main.cfgDir(new object[] { "*ATH_OBJ_PROP*", "*REGION*" }, ref scoins);
            this.presetRemBtn.Enabled = scoins.Length > 0;

            this.btn_OK.Enabled = fine;

            DtaFilePointer.close(ref stkP);

            this.m_defaults_is_running = false;

        }

        /// <summary>
        /// Builds the three contour sources, keys OUTLINE, DRILL and DWG, each with a translated
        /// caption. sourceCb is filled from it and indexed by key-list position, so combo position
        /// and key-list position must line up.
        /// </summary>
        DataItem athHoleSource()
        {
            DataItem source = new DataItem();
            source.set("OUTLINE", DalreLor.Main.msgGet("ATH_MAT018", "Kontur"));
            source.set("DRILL", DalreLor.Main.msgGet("ATH_MAT023", "Bohrung"));
            source.set("DWG", DalreLor.Main.msgGet("ATH_SHEET_075", "Eingabe"));

            return source;
        }

        private void athFavoritCtrl1_RestoreBtn_Click_2(object sender, EventArgs e)
        {
            // Favourite restore has no refresh guard. It rebuilds the form for the current MODE;
            // with MODE empty or unknown, all three tab refreshes run after defaults0.
            string mode = "";
            this._regionData.att_get("MODE", ref mode);

            this.defaults0();

            if (mode == "PROP")
            {
                this.propDefaults();
            }
            else if (mode == "ADV")
            {
                this.advDefaults();
            }
            else if (mode == "ADMIN")
            {
                this.adminDefaults();
            }
            else
            {
                this.propDefaults();
                this.advDefaults();
                this.adminDefaults();
            }

        }

        #region Vom Designer generierter Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns contextMenuStrip1 when disposing is true, then lets
            // the base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegionDlg));
            this.imgDp = new SolriNia.Controls.CplDisplayImage();
            this.view32Btn = new System.Windows.Forms.RadioButton();
            this.view2Btn = new System.Windows.Forms.RadioButton();
            this.view34Btn = new System.Windows.Forms.RadioButton();
            this.view3Btn = new System.Windows.Forms.RadioButton();
            this.view33Btn = new System.Windows.Forms.RadioButton();
            this.view0Btn = new System.Windows.Forms.RadioButton();
            this.view1Btn = new System.Windows.Forms.RadioButton();
            this.propTab = new System.Windows.Forms.TabPage();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.cm1Lbl = new System.Windows.Forms.Label();
            this.cm2Lbl = new System.Windows.Forms.Label();
            this.mm1Lbl = new System.Windows.Forms.Label();
            this.mm2Lbl = new System.Windows.Forms.Label();
            this.uLbl = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.areaLbl = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.xLbl = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.labelEditBtn = new SolriNia.Controls.CplLabelEditButton();
            this.yLbl = new System.Windows.Forms.Label();
            this.bezLbl = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.labelTb = new SolriNia.Controls.CplLabelTextBox();
            this.countryCb = new SolriNia.Controls.CplCountryComboBox();
            this.orderLbl = new System.Windows.Forms.Label();
            this.matEditBtn = new System.Windows.Forms.Button();
            this.orderEditBtn = new System.Windows.Forms.Button();
            this.matLbl = new System.Windows.Forms.Label();
            this.errorMsg1 = new SolriNia.Controls.CplErrorMsg();
            this.adminTab = new System.Windows.Forms.TabPage();
            this.presetRemBtn = new System.Windows.Forms.Button();
            this.resetBtn = new System.Windows.Forms.Button();
            this.gb7 = new System.Windows.Forms.GroupBox();
            this.fLbl = new System.Windows.Forms.Label();
            this.nameLbl = new SolriNia.Controls.CplNameLabel();
            this.order2Lbl = new System.Windows.Forms.Label();
            this.labelLbl = new System.Windows.Forms.Label();
            this.folderLbl = new SolriNia.Controls.CplProdSysLabel();
            this.oLbl = new System.Windows.Forms.Label();
            this.lLbl = new System.Windows.Forms.Label();
            this.nLbl = new System.Windows.Forms.Label();
            this.presetBtn = new System.Windows.Forms.Button();
            this.objectBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.restoreBtn = new System.Windows.Forms.Button();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.advTab = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.miryChk = new System.Windows.Forms.CheckBox();
            this.mirxChk = new System.Windows.Forms.CheckBox();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.tDyLbl = new System.Windows.Forms.Label();
            this.tDxLbl = new System.Windows.Forms.Label();
            this.dyTb = new SolriNia.Controls.cplTextBox();
            this.dxTb = new SolriNia.Controls.cplTextBox();
            this.xyRadio = new System.Windows.Forms.RadioButton();
            this.polarRadio = new System.Windows.Forms.RadioButton();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.rotTb = new SolriNia.Controls.cplTextBox();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.errorMsg2 = new SolriNia.Controls.CplErrorMsg();
            this.detailsBtn = new System.Windows.Forms.Button();
            this.sourceCb = new SolriNia.Controls.CplComboBox();
            this.btLstLb = new SolriNia.Controls.CplListbox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.remContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.hatchBtn = new SolriNia.Controls.CplHatchButton();
            this.txtgenBtn = new SolriNia.Controls.CplTxtgenButton();
            this.layerBtn = new SolriNia.Controls.CplLayerButton();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.auxChk = new System.Windows.Forms.CheckBox();
            this.hidChk = new System.Windows.Forms.CheckBox();
            this.cenChk = new System.Windows.Forms.CheckBox();
            this.sRadio = new System.Windows.Forms.RadioButton();
            this.fRadio = new System.Windows.Forms.RadioButton();
            this.kRadio = new System.Windows.Forms.RadioButton();
            this.objInsBtn = new System.Windows.Forms.Button();
            this.obj_label = new SolriNia.Controls.CplScrollLabel();
            this.athFavoritCtrl1 = new SolriNia.Controls.AthFavoritCtrl();
            this.newBtn = new System.Windows.Forms.Button();
            this.infoTxtView = new SolriNia.Controls.CplErrorMsg();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
            this.propTab.SuspendLayout();
            this.gb2.SuspendLayout();
            this.adminTab.SuspendLayout();
            this.gb7.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.advTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb6.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb5.SuspendLayout();
            this.gb3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.gb1.SuspendLayout();
            this.athFavoritCtrl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(581, 529);
            this.panel4.TabIndex = 0;
            // 
            // imgDp
            // 
            this.imgDp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgDp.BackColor = System.Drawing.SystemColors.Control;
            this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgDp.Location = new System.Drawing.Point(54, 46);
            this.imgDp.MinimumSize = new System.Drawing.Size(363, 305);
            this.imgDp.Name = "imgDp";
            this.imgDp.Size = new System.Drawing.Size(363, 305);
            this.imgDp.TabIndex = 1;
            this.imgDp.TabStop = false;
            // 
            // view32Btn
            // 
            this.view32Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.view32Btn.BackgroundImage = global::SolriNia.Properties.Resources.right_b_2d;
            this.view32Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view32Btn.Location = new System.Drawing.Point(10, 175);
            this.view32Btn.Margin = new System.Windows.Forms.Padding(1);
            this.view32Btn.Name = "view32Btn";
            this.view32Btn.Size = new System.Drawing.Size(40, 40);
            this.view32Btn.TabIndex = 5;
            this.view32Btn.UseVisualStyleBackColor = true;
            this.view32Btn.Click += new System.EventHandler(this.view32Btn_Click);
            // 
            // view2Btn
            // 
            this.view2Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.view2Btn.BackgroundImage = global::SolriNia.Properties.Resources.front_b_2d;
            this.view2Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view2Btn.Location = new System.Drawing.Point(10, 222);
            this.view2Btn.Margin = new System.Windows.Forms.Padding(1);
            this.view2Btn.Name = "view2Btn";
            this.view2Btn.Size = new System.Drawing.Size(40, 40);
            this.view2Btn.TabIndex = 6;
            this.view2Btn.UseVisualStyleBackColor = true;
            this.view2Btn.Click += new System.EventHandler(this.view2Btn_Click);
            // 
            // view34Btn
            // 
            this.view34Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.view34Btn.BackgroundImage = global::SolriNia.Properties.Resources.back_b_2d;
            this.view34Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view34Btn.Location = new System.Drawing.Point(10, 267);
            this.view34Btn.Margin = new System.Windows.Forms.Padding(1);
            this.view34Btn.Name = "view34Btn";
            this.view34Btn.Size = new System.Drawing.Size(40, 40);
            this.view34Btn.TabIndex = 7;
            this.view34Btn.UseVisualStyleBackColor = true;
            this.view34Btn.Click += new System.EventHandler(this.view34Btn_Click);
            // 
            // view3Btn
            // 
            this.view3Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.view3Btn.BackgroundImage = global::SolriNia.Properties.Resources.iso_sw_b_3d;
            this.view3Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view3Btn.Location = new System.Drawing.Point(10, 311);
            this.view3Btn.Margin = new System.Windows.Forms.Padding(1);
            this.view3Btn.Name = "view3Btn";
            this.view3Btn.Size = new System.Drawing.Size(40, 40);
            this.view3Btn.TabIndex = 8;
            this.view3Btn.UseVisualStyleBackColor = true;
            this.view3Btn.Click += new System.EventHandler(this.view3Btn_Click);
            // 
            // view33Btn
            // 
            this.view33Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.view33Btn.BackgroundImage = global::SolriNia.Properties.Resources.bottom_b_2d;
            this.view33Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view33Btn.Location = new System.Drawing.Point(10, 88);
            this.view33Btn.Margin = new System.Windows.Forms.Padding(1);
            this.view33Btn.Name = "view33Btn";
            this.view33Btn.Size = new System.Drawing.Size(40, 40);
            this.view33Btn.TabIndex = 3;
            this.view33Btn.UseVisualStyleBackColor = true;
            this.view33Btn.Click += new System.EventHandler(this.view33Btn_Click);
            // 
            // view0Btn
            // 
            this.view0Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.view0Btn.BackgroundImage = global::SolriNia.Properties.Resources.left_b_2d;
            this.view0Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view0Btn.Location = new System.Drawing.Point(10, 132);
            this.view0Btn.Margin = new System.Windows.Forms.Padding(1);
            this.view0Btn.Name = "view0Btn";
            this.view0Btn.Size = new System.Drawing.Size(40, 40);
            this.view0Btn.TabIndex = 4;
            this.view0Btn.UseVisualStyleBackColor = true;
            this.view0Btn.Click += new System.EventHandler(this.view0Btn_Click);
            // 
            // view1Btn
            // 
            this.view1Btn.Appearance = System.Windows.Forms.Appearance.Button;
            this.view1Btn.BackgroundImage = global::SolriNia.Properties.Resources.top_b_2d;
            this.view1Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.view1Btn.Location = new System.Drawing.Point(10, 46);
            this.view1Btn.Margin = new System.Windows.Forms.Padding(1);
            this.view1Btn.Name = "view1Btn";
            this.view1Btn.Size = new System.Drawing.Size(40, 40);
            this.view1Btn.TabIndex = 2;
            this.view1Btn.UseVisualStyleBackColor = true;
            this.view1Btn.Click += new System.EventHandler(this.view1Btn_Click);
            // 
            // propTab
            // 
            this.propTab.Controls.Add(this.gb2);
            this.propTab.Location = new System.Drawing.Point(4, 22);
            this.propTab.Name = "propTab";
            this.propTab.Padding = new System.Windows.Forms.Padding(3);
            this.propTab.Size = new System.Drawing.Size(380, 454);
            this.propTab.TabIndex = 3;
            this.propTab.Text = "Eigenschaften";
            this.propTab.UseVisualStyleBackColor = true;
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.cm1Lbl);
            this.gb2.Controls.Add(this.cm2Lbl);
            this.gb2.Controls.Add(this.mm1Lbl);
            this.gb2.Controls.Add(this.mm2Lbl);
            this.gb2.Controls.Add(this.uLbl);
            this.gb2.Controls.Add(this.lbl4);
            this.gb2.Controls.Add(this.areaLbl);
            this.gb2.Controls.Add(this.lbl3);
            this.gb2.Controls.Add(this.xLbl);
            this.gb2.Controls.Add(this.lbl1);
            this.gb2.Controls.Add(this.labelEditBtn);
            this.gb2.Controls.Add(this.yLbl);
            this.gb2.Controls.Add(this.bezLbl);
            this.gb2.Controls.Add(this.lbl2);
            this.gb2.Controls.Add(this.labelTb);
            this.gb2.Controls.Add(this.countryCb);
            this.gb2.Controls.Add(this.orderLbl);
            this.gb2.Controls.Add(this.matEditBtn);
            this.gb2.Controls.Add(this.orderEditBtn);
            this.gb2.Controls.Add(this.matLbl);
            this.gb2.Location = new System.Drawing.Point(16, 16);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(347, 233);
            this.gb2.TabIndex = 0;
            this.gb2.TabStop = false;
            this.gb2.Text = "Eigenschaften";
            // 
            // cm1Lbl
            // 
            this.cm1Lbl.AutoSize = true;
            this.cm1Lbl.Location = new System.Drawing.Point(141, 204);
            this.cm1Lbl.Name = "cm1Lbl";
            this.cm1Lbl.Size = new System.Drawing.Size(21, 13);
            this.cm1Lbl.TabIndex = 20;
            this.cm1Lbl.Text = "cm";
            // 
            // cm2Lbl
            // 
            this.cm2Lbl.AutoSize = true;
            this.cm2Lbl.Location = new System.Drawing.Point(141, 186);
            this.cm2Lbl.Name = "cm2Lbl";
            this.cm2Lbl.Size = new System.Drawing.Size(21, 13);
            this.cm2Lbl.TabIndex = 19;
            this.cm2Lbl.Text = "cm";
            // 
            // mm1Lbl
            // 
            this.mm1Lbl.AutoSize = true;
            this.mm1Lbl.Location = new System.Drawing.Point(141, 150);
            this.mm1Lbl.Name = "mm1Lbl";
            this.mm1Lbl.Size = new System.Drawing.Size(23, 13);
            this.mm1Lbl.TabIndex = 18;
            this.mm1Lbl.Text = "mm";
            // 
            // mm2Lbl
            // 
            this.mm2Lbl.AutoSize = true;
            this.mm2Lbl.Location = new System.Drawing.Point(141, 168);
            this.mm2Lbl.Name = "mm2Lbl";
            this.mm2Lbl.Size = new System.Drawing.Size(23, 13);
            this.mm2Lbl.TabIndex = 17;
            this.mm2Lbl.Text = "mm";
            // 
            // uLbl
            // 
            this.uLbl.AutoSize = true;
            this.uLbl.Location = new System.Drawing.Point(78, 204);
            this.uLbl.Name = "uLbl";
            this.uLbl.Size = new System.Drawing.Size(13, 13);
            this.uLbl.TabIndex = 16;
            this.uLbl.Text = "u";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(18, 204);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(44, 13);
            this.lbl4.TabIndex = 15;
            this.lbl4.Text = "Umfang";
            // 
            // areaLbl
            // 
            this.areaLbl.AutoSize = true;
            this.areaLbl.Location = new System.Drawing.Point(78, 186);
            this.areaLbl.Name = "areaLbl";
            this.areaLbl.Size = new System.Drawing.Size(28, 13);
            this.areaLbl.TabIndex = 14;
            this.areaLbl.Text = "area";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(18, 186);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(39, 13);
            this.lbl3.TabIndex = 13;
            this.lbl3.Text = "Fläche";
            // 
            // xLbl
            // 
            this.xLbl.AutoSize = true;
            this.xLbl.Location = new System.Drawing.Point(78, 150);
            this.xLbl.Name = "xLbl";
            this.xLbl.Size = new System.Drawing.Size(12, 13);
            this.xLbl.TabIndex = 12;
            this.xLbl.Text = "x";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(18, 150);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(34, 13);
            this.lbl1.TabIndex = 11;
            this.lbl1.Text = "Breite";
            // 
            // labelEditBtn
            // 
            this.labelEditBtn.Location = new System.Drawing.Point(275, 17);
            this.labelEditBtn.Name = "labelEditBtn";
            this.labelEditBtn.Size = new System.Drawing.Size(36, 23);
            this.labelEditBtn.TabIndex = 2;
            this.labelEditBtn.Text = "...";
            this.labelEditBtn.UseVisualStyleBackColor = true;
            this.labelEditBtn.Click += new System.EventHandler(this.labelEditBtn_Click);
            // 
            // yLbl
            // 
            this.yLbl.AutoSize = true;
            this.yLbl.Location = new System.Drawing.Point(78, 168);
            this.yLbl.Name = "yLbl";
            this.yLbl.Size = new System.Drawing.Size(12, 13);
            this.yLbl.TabIndex = 10;
            this.yLbl.Text = "y";
            // 
            // bezLbl
            // 
            this.bezLbl.AutoSize = true;
            this.bezLbl.Location = new System.Drawing.Point(18, 22);
            this.bezLbl.Name = "bezLbl";
            this.bezLbl.Size = new System.Drawing.Size(69, 13);
            this.bezLbl.TabIndex = 0;
            this.bezLbl.Text = "Bezeichnung";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(18, 168);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(33, 13);
            this.lbl2.TabIndex = 9;
            this.lbl2.Text = "Höhe";
            // 
            // labelTb
            // 
            this.labelTb.Location = new System.Drawing.Point(144, 48);
            this.labelTb.Name = "labelTb";
            this.labelTb.Size = new System.Drawing.Size(167, 20);
            this.labelTb.TabIndex = 3;
            this.labelTb.Validating += new System.ComponentModel.CancelEventHandler(this.labelTb_Validating);
            // 
            // countryCb
            // 
            this.countryCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.countryCb.FormattingEnabled = true;
            this.countryCb.Location = new System.Drawing.Point(144, 19);
            this.countryCb.Name = "countryCb";
            this.countryCb.Size = new System.Drawing.Size(125, 21);
            this.countryCb.TabIndex = 1;
            this.countryCb.SelectedIndexChanged += new System.EventHandler(this.countryCb_SelectedIndexChanged);
            // 
            // orderLbl
            // 
            this.orderLbl.AutoSize = true;
            this.orderLbl.Location = new System.Drawing.Point(141, 108);
            this.orderLbl.Name = "orderLbl";
            this.orderLbl.Size = new System.Drawing.Size(25, 13);
            this.orderLbl.TabIndex = 7;
            this.orderLbl.Text = "123";
            // 
            // matEditBtn
            // 
            this.matEditBtn.Location = new System.Drawing.Point(21, 74);
            this.matEditBtn.Name = "matEditBtn";
            this.matEditBtn.Size = new System.Drawing.Size(105, 23);
            this.matEditBtn.TabIndex = 4;
            this.matEditBtn.Text = "Material...";
            this.matEditBtn.UseVisualStyleBackColor = true;
            this.matEditBtn.Click += new System.EventHandler(this.matEditBtn_Click);
            // 
            // orderEditBtn
            // 
            this.orderEditBtn.Location = new System.Drawing.Point(21, 103);
            this.orderEditBtn.Name = "orderEditBtn";
            this.orderEditBtn.Size = new System.Drawing.Size(105, 23);
            this.orderEditBtn.TabIndex = 6;
            this.orderEditBtn.Tag = "";
            this.orderEditBtn.Text = "Artikel...";
            this.orderEditBtn.UseVisualStyleBackColor = true;
            this.orderEditBtn.Click += new System.EventHandler(this.orderEditBtn_Click);
            // 
            // matLbl
            // 
            this.matLbl.AutoSize = true;
            this.matLbl.Location = new System.Drawing.Point(141, 79);
            this.matLbl.Name = "matLbl";
            this.matLbl.Size = new System.Drawing.Size(51, 13);
            this.matLbl.TabIndex = 5;
            this.matLbl.Text = "SYSTEM";
            // 
            // errorMsg1
            // 
            this.errorMsg1.AutoSize = true;
            this.errorMsg1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.errorMsg1.Location = new System.Drawing.Point(14, 504);
            this.errorMsg1.Name = "errorMsg1";
            this.errorMsg1.Size = new System.Drawing.Size(35, 29);
            this.errorMsg1.TabIndex = 8;
            // 
            // adminTab
            // 
            this.adminTab.Controls.Add(this.presetRemBtn);
            this.adminTab.Controls.Add(this.resetBtn);
            this.adminTab.Controls.Add(this.gb7);
            this.adminTab.Controls.Add(this.presetBtn);
            this.adminTab.Controls.Add(this.objectBtn);
            this.adminTab.Controls.Add(this.saveBtn);
            this.adminTab.Controls.Add(this.restoreBtn);
            this.adminTab.Location = new System.Drawing.Point(4, 22);
            this.adminTab.Name = "adminTab";
            this.adminTab.Padding = new System.Windows.Forms.Padding(3);
            this.adminTab.Size = new System.Drawing.Size(380, 454);
            this.adminTab.TabIndex = 2;
            this.adminTab.Text = "Verwaltung";
            this.adminTab.UseVisualStyleBackColor = true;
            // 
            // presetRemBtn
            // 
            this.presetRemBtn.Location = new System.Drawing.Point(251, 341);
            this.presetRemBtn.Name = "presetRemBtn";
            this.presetRemBtn.Size = new System.Drawing.Size(120, 23);
            this.presetRemBtn.TabIndex = 9;
            this.presetRemBtn.Text = "Vorgabe entfernen";
            this.presetRemBtn.UseVisualStyleBackColor = true;
            this.presetRemBtn.Click += new System.EventHandler(this.presetRemBtn_Click);
            // 
            // resetBtn
            // 
            this.resetBtn.Location = new System.Drawing.Point(251, 370);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(120, 23);
            this.resetBtn.TabIndex = 10;
            this.resetBtn.Text = "Reset";
            this.resetBtn.UseVisualStyleBackColor = true;
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // gb7
            // 
            this.gb7.Controls.Add(this.fLbl);
            this.gb7.Controls.Add(this.nameLbl);
            this.gb7.Controls.Add(this.order2Lbl);
            this.gb7.Controls.Add(this.labelLbl);
            this.gb7.Controls.Add(this.folderLbl);
            this.gb7.Controls.Add(this.oLbl);
            this.gb7.Controls.Add(this.lLbl);
            this.gb7.Controls.Add(this.nLbl);
            this.gb7.Location = new System.Drawing.Point(12, 9);
            this.gb7.Name = "gb7";
            this.gb7.Size = new System.Drawing.Size(359, 155);
            this.gb7.TabIndex = 0;
            this.gb7.TabStop = false;
            this.gb7.Text = "Eigenschaften";
            // 
            // fLbl
            // 
            this.fLbl.AutoSize = true;
            this.fLbl.Location = new System.Drawing.Point(19, 59);
            this.fLbl.Name = "fLbl";
            this.fLbl.Size = new System.Drawing.Size(39, 13);
            this.fLbl.TabIndex = 2;
            this.fLbl.Text = "Ordner";
            // 
            // nameLbl
            // 
            this.nameLbl.AutoSize = true;
            this.nameLbl.Location = new System.Drawing.Point(128, 33);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(35, 13);
            this.nameLbl.TabIndex = 1;
            this.nameLbl.Text = "Name";
            // 
            // order2Lbl
            // 
            this.order2Lbl.AutoSize = true;
            this.order2Lbl.Location = new System.Drawing.Point(128, 118);
            this.order2Lbl.Name = "order2Lbl";
            this.order2Lbl.Size = new System.Drawing.Size(31, 13);
            this.order2Lbl.TabIndex = 7;
            this.order2Lbl.Text = "order";
            // 
            // labelLbl
            // 
            this.labelLbl.AutoSize = true;
            this.labelLbl.Location = new System.Drawing.Point(128, 92);
            this.labelLbl.Name = "labelLbl";
            this.labelLbl.Size = new System.Drawing.Size(69, 13);
            this.labelLbl.TabIndex = 5;
            this.labelLbl.Text = "Bezeichnung";
            // 
            // folderLbl
            // 
            this.folderLbl.AutoSize = true;
            this.folderLbl.Location = new System.Drawing.Point(128, 59);
            this.folderLbl.Name = "folderLbl";
            this.folderLbl.Size = new System.Drawing.Size(43, 13);
            this.folderLbl.TabIndex = 3;
            this.folderLbl.Text = "prodsys";
            // 
            // oLbl
            // 
            this.oLbl.AutoSize = true;
            this.oLbl.Location = new System.Drawing.Point(19, 118);
            this.oLbl.Name = "oLbl";
            this.oLbl.Size = new System.Drawing.Size(36, 13);
            this.oLbl.TabIndex = 6;
            this.oLbl.Text = "Artikel";
            // 
            // lLbl
            // 
            this.lLbl.AutoSize = true;
            this.lLbl.Location = new System.Drawing.Point(19, 92);
            this.lLbl.Name = "lLbl";
            this.lLbl.Size = new System.Drawing.Size(69, 13);
            this.lLbl.TabIndex = 4;
            this.lLbl.Text = "Bezeichnung";
            // 
            // nLbl
            // 
            this.nLbl.AutoSize = true;
            this.nLbl.Location = new System.Drawing.Point(19, 33);
            this.nLbl.Name = "nLbl";
            this.nLbl.Size = new System.Drawing.Size(35, 13);
            this.nLbl.TabIndex = 0;
            this.nLbl.Text = "Name";
            // 
            // presetBtn
            // 
            this.presetBtn.Location = new System.Drawing.Point(251, 312);
            this.presetBtn.Name = "presetBtn";
            this.presetBtn.Size = new System.Drawing.Size(120, 23);
            this.presetBtn.TabIndex = 8;
            this.presetBtn.Text = "Als Vorgabe";
            this.presetBtn.UseVisualStyleBackColor = true;
            this.presetBtn.Click += new System.EventHandler(this.presetBtn_Click);
            // 
            // objectBtn
            // 
            this.objectBtn.Location = new System.Drawing.Point(251, 283);
            this.objectBtn.Name = "objectBtn";
            this.objectBtn.Size = new System.Drawing.Size(120, 23);
            this.objectBtn.TabIndex = 6;
            this.objectBtn.Text = "Objekt <";
            this.objectBtn.UseVisualStyleBackColor = true;
            this.objectBtn.Click += new System.EventHandler(this.objectBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Location = new System.Drawing.Point(251, 254);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(120, 23);
            this.saveBtn.TabIndex = 2;
            this.saveBtn.Text = "Speichern...";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // restoreBtn
            // 
            this.restoreBtn.Location = new System.Drawing.Point(251, 225);
            this.restoreBtn.Name = "restoreBtn";
            this.restoreBtn.Size = new System.Drawing.Size(120, 23);
            this.restoreBtn.TabIndex = 1;
            this.restoreBtn.Text = "Holen...";
            this.restoreBtn.UseVisualStyleBackColor = true;
            this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.propTab);
            this.TabCtrl.Controls.Add(this.advTab);
            this.TabCtrl.Controls.Add(this.adminTab);
            this.TabCtrl.Location = new System.Drawing.Point(423, 24);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(388, 480);
            this.TabCtrl.TabIndex = 13;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // advTab
            // 
            this.advTab.Controls.Add(this.groupBox1);
            this.advTab.Controls.Add(this.gb3);
            this.advTab.Location = new System.Drawing.Point(4, 22);
            this.advTab.Name = "advTab";
            this.advTab.Padding = new System.Windows.Forms.Padding(3);
            this.advTab.Size = new System.Drawing.Size(380, 454);
            this.advTab.TabIndex = 4;
            this.advTab.Text = "Erweitert";
            this.advTab.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gb6);
            this.groupBox1.Controls.Add(this.gb4);
            this.groupBox1.Controls.Add(this.gb5);
            this.groupBox1.Location = new System.Drawing.Point(6, 179);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(366, 104);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Position";
            // 
            // gb6
            // 
            this.gb6.Controls.Add(this.miryChk);
            this.gb6.Controls.Add(this.mirxChk);
            this.gb6.Location = new System.Drawing.Point(275, 19);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(78, 74);
            this.gb6.TabIndex = 3;
            this.gb6.TabStop = false;
            this.gb6.Text = "Spiegelung";
            // 
            // miryChk
            // 
            this.miryChk.AutoSize = true;
            this.miryChk.Location = new System.Drawing.Point(7, 43);
            this.miryChk.Name = "miryChk";
            this.miryChk.Size = new System.Drawing.Size(33, 17);
            this.miryChk.TabIndex = 1;
            this.miryChk.Text = "Y";
            this.miryChk.UseVisualStyleBackColor = true;
            this.miryChk.CheckedChanged += new System.EventHandler(this.miryChk_CheckedChanged);
            // 
            // mirxChk
            // 
            this.mirxChk.AutoSize = true;
            this.mirxChk.Location = new System.Drawing.Point(7, 20);
            this.mirxChk.Name = "mirxChk";
            this.mirxChk.Size = new System.Drawing.Size(33, 17);
            this.mirxChk.TabIndex = 0;
            this.mirxChk.Text = "X";
            this.mirxChk.UseVisualStyleBackColor = true;
            this.mirxChk.CheckedChanged += new System.EventHandler(this.mirxChk_CheckedChanged);
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.tDyLbl);
            this.gb4.Controls.Add(this.tDxLbl);
            this.gb4.Controls.Add(this.dyTb);
            this.gb4.Controls.Add(this.dxTb);
            this.gb4.Controls.Add(this.xyRadio);
            this.gb4.Controls.Add(this.polarRadio);
            this.gb4.Location = new System.Drawing.Point(14, 19);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(144, 74);
            this.gb4.TabIndex = 1;
            this.gb4.TabStop = false;
            this.gb4.Text = "Verschiebung";
            // 
            // tDyLbl
            // 
            this.tDyLbl.AutoSize = true;
            this.tDyLbl.Location = new System.Drawing.Point(51, 46);
            this.tDyLbl.Name = "tDyLbl";
            this.tDyLbl.Size = new System.Drawing.Size(13, 13);
            this.tDyLbl.TabIndex = 3;
            this.tDyLbl.Text = "<";
            // 
            // tDxLbl
            // 
            this.tDxLbl.AutoSize = true;
            this.tDxLbl.Location = new System.Drawing.Point(51, 21);
            this.tDxLbl.Name = "tDxLbl";
            this.tDxLbl.Size = new System.Drawing.Size(13, 13);
            this.tDxLbl.TabIndex = 1;
            this.tDxLbl.Text = "--";
            // 
            // dyTb
            // 
            this.dyTb.Location = new System.Drawing.Point(68, 43);
            this.dyTb.Name = "dyTb";
            this.dyTb.Size = new System.Drawing.Size(70, 20);
            this.dyTb.TabIndex = 9;
            this.dyTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dyTb.Validating += new System.ComponentModel.CancelEventHandler(this.dyTb_Validating);
            // 
            // dxTb
            // 
            this.dxTb.Location = new System.Drawing.Point(68, 18);
            this.dxTb.Name = "dxTb";
            this.dxTb.Size = new System.Drawing.Size(70, 20);
            this.dxTb.TabIndex = 8;
            this.dxTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dxTb.Validating += new System.ComponentModel.CancelEventHandler(this.dxTb_Validating);
            // 
            // xyRadio
            // 
            this.xyRadio.AutoSize = true;
            this.xyRadio.Location = new System.Drawing.Point(6, 19);
            this.xyRadio.Name = "xyRadio";
            this.xyRadio.Size = new System.Drawing.Size(39, 17);
            this.xyRadio.TabIndex = 0;
            this.xyRadio.TabStop = true;
            this.xyRadio.Text = "XY";
            this.xyRadio.UseVisualStyleBackColor = true;
            this.xyRadio.CheckedChanged += new System.EventHandler(this.xyRadio_CheckedChanged);
            // 
            // polarRadio
            // 
            this.polarRadio.AutoSize = true;
            this.polarRadio.Location = new System.Drawing.Point(6, 42);
            this.polarRadio.Name = "polarRadio";
            this.polarRadio.Size = new System.Drawing.Size(34, 17);
            this.polarRadio.TabIndex = 2;
            this.polarRadio.TabStop = true;
            this.polarRadio.Text = "->";
            this.polarRadio.UseVisualStyleBackColor = true;
            this.polarRadio.CheckedChanged += new System.EventHandler(this.polarRadio_CheckedChanged);
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.rotTb);
            this.gb5.Location = new System.Drawing.Point(164, 19);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(105, 74);
            this.gb5.TabIndex = 2;
            this.gb5.TabStop = false;
            this.gb5.Text = "Drehung";
            // 
            // rotTb
            // 
            this.rotTb.Location = new System.Drawing.Point(18, 17);
            this.rotTb.Name = "rotTb";
            this.rotTb.Size = new System.Drawing.Size(70, 20);
            this.rotTb.TabIndex = 0;
            this.rotTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.rotTb.Validating += new System.ComponentModel.CancelEventHandler(this.rotTb_Validating);
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.errorMsg2);
            this.gb3.Controls.Add(this.detailsBtn);
            this.gb3.Controls.Add(this.sourceCb);
            this.gb3.Controls.Add(this.btLstLb);
            this.gb3.Location = new System.Drawing.Point(6, 6);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(366, 167);
            this.gb3.TabIndex = 0;
            this.gb3.TabStop = false;
            this.gb3.Text = "Konturen";
            // 
            // errorMsg2
            // 
            this.errorMsg2.AutoSize = true;
            this.errorMsg2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.errorMsg2.Location = new System.Drawing.Point(13, 132);
            this.errorMsg2.Name = "errorMsg2";
            this.errorMsg2.Size = new System.Drawing.Size(35, 29);
            this.errorMsg2.TabIndex = 3;
            // 
            // detailsBtn
            // 
            this.detailsBtn.Location = new System.Drawing.Point(175, 105);
            this.detailsBtn.Name = "detailsBtn";
            this.detailsBtn.Size = new System.Drawing.Size(36, 23);
            this.detailsBtn.TabIndex = 2;
            this.detailsBtn.Text = "...";
            this.detailsBtn.UseVisualStyleBackColor = true;
            this.detailsBtn.Click += new System.EventHandler(this.detailsBtn_Click);
            // 
            // sourceCb
            // 
            this.sourceCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sourceCb.FormattingEnabled = true;
            this.sourceCb.Location = new System.Drawing.Point(13, 105);
            this.sourceCb.Name = "sourceCb";
            this.sourceCb.Size = new System.Drawing.Size(156, 21);
            this.sourceCb.TabIndex = 1;
            this.sourceCb.SelectedIndexChanged += new System.EventHandler(this.sourceCb_SelectedIndexChanged);
            // 
            // btLstLb
            // 
            this.btLstLb.ContextMenuStrip = this.contextMenuStrip1;
            this.btLstLb.FormattingEnabled = true;
            this.btLstLb.Location = new System.Drawing.Point(13, 17);
            this.btLstLb.Name = "btLstLb";
            this.btLstLb.Size = new System.Drawing.Size(342, 82);
            this.btLstLb.TabIndex = 0;
            this.btLstLb.SelectedIndexChanged += new System.EventHandler(this.btLstLb_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addContextMenu,
            this.remContextMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(99, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // addContextMenu
            // 
            this.addContextMenu.Name = "addContextMenu";
            this.addContextMenu.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.addContextMenu.ShowShortcutKeys = false;
            this.addContextMenu.Size = new System.Drawing.Size(98, 22);
            this.addContextMenu.Text = "Hinzu";
            this.addContextMenu.Click += new System.EventHandler(this.addContextMenu_Click);
            // 
            // remContextMenu
            // 
            this.remContextMenu.Name = "remContextMenu";
            this.remContextMenu.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.remContextMenu.ShowShortcutKeys = false;
            this.remContextMenu.Size = new System.Drawing.Size(98, 22);
            this.remContextMenu.Text = "Entf";
            this.remContextMenu.Click += new System.EventHandler(this.remContextMenu_Click);
            // 
            // hatchBtn
            // 
            this.hatchBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.hatchBtn.Image = global::SolriNia.Properties.Resources.hatch_settings;
            this.hatchBtn.Location = new System.Drawing.Point(349, 56);
            this.hatchBtn.Margin = new System.Windows.Forms.Padding(1);
            this.hatchBtn.Name = "hatchBtn";
            this.hatchBtn.Size = new System.Drawing.Size(40, 40);
            this.hatchBtn.TabIndex = 10;
            this.hatchBtn.UseVisualStyleBackColor = true;
            this.hatchBtn.Click += new System.EventHandler(this.hatchBtn_Click);
            // 
            // txtgenBtn
            // 
            this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.txtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
            this.txtgenBtn.Location = new System.Drawing.Point(349, 98);
            this.txtgenBtn.Margin = new System.Windows.Forms.Padding(1);
            this.txtgenBtn.Name = "txtgenBtn";
            this.txtgenBtn.Size = new System.Drawing.Size(40, 40);
            this.txtgenBtn.TabIndex = 11;
            this.txtgenBtn.UseVisualStyleBackColor = true;
            this.txtgenBtn.Click += new System.EventHandler(this.txtgenBtn_Click);
            // 
            // layerBtn
            // 
            this.layerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.layerBtn.Image = global::SolriNia.Properties.Resources.layer_settings;
            this.layerBtn.Location = new System.Drawing.Point(349, 14);
            this.layerBtn.Margin = new System.Windows.Forms.Padding(1);
            this.layerBtn.Name = "layerBtn";
            this.layerBtn.Size = new System.Drawing.Size(40, 40);
            this.layerBtn.TabIndex = 9;
            this.layerBtn.UseVisualStyleBackColor = true;
            this.layerBtn.Click += new System.EventHandler(this.layerBtn_Click);
            // 
            // gb1
            // 
            this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb1.Controls.Add(this.auxChk);
            this.gb1.Controls.Add(this.hidChk);
            this.gb1.Controls.Add(this.cenChk);
            this.gb1.Controls.Add(this.sRadio);
            this.gb1.Controls.Add(this.hatchBtn);
            this.gb1.Controls.Add(this.fRadio);
            this.gb1.Controls.Add(this.txtgenBtn);
            this.gb1.Controls.Add(this.kRadio);
            this.gb1.Controls.Add(this.layerBtn);
            this.gb1.Location = new System.Drawing.Point(12, 357);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(405, 147);
            this.gb1.TabIndex = 9;
            this.gb1.TabStop = false;
            this.gb1.Text = "Darstellung";
            // 
            // auxChk
            // 
            this.auxChk.AutoSize = true;
            this.auxChk.Location = new System.Drawing.Point(34, 82);
            this.auxChk.Name = "auxChk";
            this.auxChk.Size = new System.Drawing.Size(82, 17);
            this.auxChk.TabIndex = 2;
            this.auxChk.Text = "Lichtkanten";
            this.auxChk.UseVisualStyleBackColor = true;
            this.auxChk.CheckedChanged += new System.EventHandler(this.auxChk_CheckedChanged);
            // 
            // hidChk
            // 
            this.hidChk.AutoSize = true;
            this.hidChk.Location = new System.Drawing.Point(34, 56);
            this.hidChk.Name = "hidChk";
            this.hidChk.Size = new System.Drawing.Size(106, 17);
            this.hidChk.TabIndex = 1;
            this.hidChk.Text = "Verdeckte Linien";
            this.hidChk.UseVisualStyleBackColor = true;
            this.hidChk.CheckedChanged += new System.EventHandler(this.hidChk_CheckedChanged);
            // 
            // cenChk
            // 
            this.cenChk.AutoSize = true;
            this.cenChk.Location = new System.Drawing.Point(34, 30);
            this.cenChk.Name = "cenChk";
            this.cenChk.Size = new System.Drawing.Size(86, 17);
            this.cenChk.TabIndex = 0;
            this.cenChk.Text = "Mittelachsen";
            this.cenChk.UseVisualStyleBackColor = true;
            this.cenChk.CheckedChanged += new System.EventHandler(this.cenChk_CheckedChanged);
            // 
            // sRadio
            // 
            this.sRadio.AutoSize = true;
            this.sRadio.Location = new System.Drawing.Point(203, 82);
            this.sRadio.Name = "sRadio";
            this.sRadio.Size = new System.Drawing.Size(73, 17);
            this.sRadio.TabIndex = 5;
            this.sRadio.TabStop = true;
            this.sRadio.Text = "Schraffiert";
            this.sRadio.UseVisualStyleBackColor = true;
            this.sRadio.CheckedChanged += new System.EventHandler(this.sRadio_CheckedChanged);
            // 
            // fRadio
            // 
            this.fRadio.AutoSize = true;
            this.fRadio.Location = new System.Drawing.Point(203, 56);
            this.fRadio.Name = "fRadio";
            this.fRadio.Size = new System.Drawing.Size(55, 17);
            this.fRadio.TabIndex = 4;
            this.fRadio.TabStop = true;
            this.fRadio.Text = "Gefüllt";
            this.fRadio.UseVisualStyleBackColor = true;
            this.fRadio.CheckedChanged += new System.EventHandler(this.fRadio_CheckedChanged);
            // 
            // kRadio
            // 
            this.kRadio.AutoSize = true;
            this.kRadio.Location = new System.Drawing.Point(203, 30);
            this.kRadio.Name = "kRadio";
            this.kRadio.Size = new System.Drawing.Size(56, 17);
            this.kRadio.TabIndex = 3;
            this.kRadio.TabStop = true;
            this.kRadio.Text = "Kontur";
            this.kRadio.UseVisualStyleBackColor = true;
            this.kRadio.CheckedChanged += new System.EventHandler(this.kRadio_CheckedChanged);
            // 
            // objInsBtn
            // 
            this.objInsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objInsBtn.Location = new System.Drawing.Point(12, 530);
            this.objInsBtn.Name = "objInsBtn";
            this.objInsBtn.Size = new System.Drawing.Size(120, 23);
            this.objInsBtn.TabIndex = 38;
            this.objInsBtn.Text = "Objekt <";
            this.objInsBtn.UseVisualStyleBackColor = true;
            this.objInsBtn.Click += new System.EventHandler(this.objInsBtn_Click);
            // 
            // obj_label
            // 
            this.obj_label.BackColor = System.Drawing.SystemColors.Control;
            this.obj_label.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.obj_label.Location = new System.Drawing.Point(132, 20);
            this.obj_label.Name = "obj_label";
            this.obj_label.ReadOnly = true;
            this.obj_label.Size = new System.Drawing.Size(285, 13);
            this.obj_label.TabIndex = 43;
            this.obj_label.Text = "obj_label";
            // 
            // athFavoritCtrl1
            // 
            this.athFavoritCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.athFavoritCtrl1.Location = new System.Drawing.Point(54, 9);
            this.athFavoritCtrl1.Margin = new System.Windows.Forms.Padding(0);
            this.athFavoritCtrl1.Name = "athFavoritCtrl1";
            this.athFavoritCtrl1.ObjType = "REGION";
            // 
            // athFavoritCtrl1.RestoreBtn
            // 
            this.athFavoritCtrl1.RestoreBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_restore;
            this.athFavoritCtrl1.RestoreBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.athFavoritCtrl1.RestoreBtn.Location = new System.Drawing.Point(36, 0);
            this.athFavoritCtrl1.RestoreBtn.Name = "favRestoreBtn";
            this.athFavoritCtrl1.RestoreBtn.Size = new System.Drawing.Size(30, 30);
            this.athFavoritCtrl1.RestoreBtn.TabIndex = 1;
            this.athFavoritCtrl1.RestoreBtn.UseVisualStyleBackColor = true;
            this.athFavoritCtrl1.RestoreBtn.Click += new System.EventHandler(this.athFavoritCtrl1_RestoreBtn_Click_2);
            // 
            // athFavoritCtrl1.SaveBtn
            // 
            this.athFavoritCtrl1.SaveBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_save;
            this.athFavoritCtrl1.SaveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.athFavoritCtrl1.SaveBtn.Location = new System.Drawing.Point(0, 0);
            this.athFavoritCtrl1.SaveBtn.Name = "favSaveBtn";
            this.athFavoritCtrl1.SaveBtn.Size = new System.Drawing.Size(30, 30);
            this.athFavoritCtrl1.SaveBtn.TabIndex = 0;
            this.athFavoritCtrl1.SaveBtn.UseVisualStyleBackColor = true;
            this.athFavoritCtrl1.Size = new System.Drawing.Size(66, 31);
            this.athFavoritCtrl1.TabIndex = 42;
            // 
            // newBtn
            // 
            this.newBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.newBtn.Location = new System.Drawing.Point(138, 530);
            this.newBtn.Name = "newBtn";
            this.newBtn.Size = new System.Drawing.Size(120, 23);
            this.newBtn.TabIndex = 44;
            this.newBtn.Text = "Neu";
            this.newBtn.UseVisualStyleBackColor = true;
            this.newBtn.Click += new System.EventHandler(this.newBtn_Click);
            // 
            // infoTxtView
            // 
            this.infoTxtView.AutoSize = true;
            this.infoTxtView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.infoTxtView.Location = new System.Drawing.Point(276, 505);
            this.infoTxtView.Name = "infoTxtView";
            this.infoTxtView.Size = new System.Drawing.Size(35, 29);
            this.infoTxtView.TabIndex = 52;
            // 
            // RegionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 561);
            this.Controls.Add(this.infoTxtView);
            this.Controls.Add(this.newBtn);
            this.Controls.Add(this.obj_label);
            this.Controls.Add(this.athFavoritCtrl1);
            this.Controls.Add(this.objInsBtn);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.TabCtrl);
            this.Controls.Add(this.imgDp);
            this.Controls.Add(this.view32Btn);
            this.Controls.Add(this.view2Btn);
            this.Controls.Add(this.view34Btn);
            this.Controls.Add(this.view3Btn);
            this.Controls.Add(this.view33Btn);
            this.Controls.Add(this.view0Btn);
            this.Controls.Add(this.view1Btn);
            this.Controls.Add(this.errorMsg1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(834, 599);
            this.Name = "RegionDlg";
            this.Text = "Materialkontur";
            this.Controls.SetChildIndex(this.errorMsg1, 0);
            this.Controls.SetChildIndex(this.view1Btn, 0);
            this.Controls.SetChildIndex(this.view0Btn, 0);
            this.Controls.SetChildIndex(this.view33Btn, 0);
            this.Controls.SetChildIndex(this.view3Btn, 0);
            this.Controls.SetChildIndex(this.view34Btn, 0);
            this.Controls.SetChildIndex(this.view2Btn, 0);
            this.Controls.SetChildIndex(this.view32Btn, 0);
            this.Controls.SetChildIndex(this.imgDp, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.objInsBtn, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.athFavoritCtrl1, 0);
            this.Controls.SetChildIndex(this.obj_label, 0);
            this.Controls.SetChildIndex(this.newBtn, 0);
            this.Controls.SetChildIndex(this.infoTxtView, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
            this.propTab.ResumeLayout(false);
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.adminTab.ResumeLayout(false);
            this.gb7.ResumeLayout(false);
            this.gb7.PerformLayout();
            this.TabCtrl.ResumeLayout(false);
            this.advTab.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gb6.ResumeLayout(false);
            this.gb6.PerformLayout();
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.gb5.ResumeLayout(false);
            this.gb5.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.athFavoritCtrl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
