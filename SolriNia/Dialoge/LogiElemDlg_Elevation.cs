/*
 * Shows and edits one element's data in a four-tab dialog: main properties, settings, panels and
 * administration. _logiElemData holds the element's attributes (MODE, ORIG, CPOS, LABEL, NBR,
 * ACT_PANEL and others), and the "*LOGI_ELEM*" config item from Main.cfgGet supplies the build
 * data. DlgInit picks the starting tab from MODE and fills it. Control events pass a string key to
 * an action method per tab, and each action method ends by calling that tab's defaults routine to
 * refresh it. While a defaults routine fills controls it sets m_defaults_is_running, so the action
 * methods return at once for the change events it causes. The admin tab also writes presets to a
 * ".dex" preference file.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Dialog form built on CplForm; the three defaults routines fill the controls and the three
    /// action methods turn user input back into attribute, config and data-file changes.
    /// </summary>
    public class LogiElemDlg_Elevation : CplForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage tab_main;
        private System.Windows.Forms.Button btn_logikal;
        private System.Windows.Forms.TabPage tab_setting;
        private System.Windows.Forms.TabPage tab_panel;
        private System.Windows.Forms.TabPage tab_admin;
        private CplDisplayImage dp_img;
        private CplLabelTextBox tb_label;
        private CplLabelEditButton btn_label_edit;
        private CplCountryComboBox cb_country;
        private System.Windows.Forms.Label lbl12;
        private System.Windows.Forms.Button btn_preset_rem;
        private System.Windows.Forms.Button btn_preset;
        private System.Windows.Forms.Button btn_object;
        private System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.Label lbl_dim;
        private System.Windows.Forms.Label lbl11;
        private System.Windows.Forms.Label lbl_serie;
        private System.Windows.Forms.Label lbl10;
        private System.Windows.Forms.Label lbl_view;
        private System.Windows.Forms.Button btn_edit;
        private System.Windows.Forms.CheckBox chk_is_attach;
        private System.Windows.Forms.ListBox lb_panel_lst;
        private CplDisplayImage dp_panel_img;
        private System.Windows.Forms.Label lbl_msg;
        private System.Windows.Forms.PictureBox pb_error;
        private System.Windows.Forms.GroupBox gb1;
        private CplScrollLabel lot_label_lbl;
        private CplScrollLabel project_label_lbl;
        private System.Windows.Forms.Label lot_lbl;
        private System.Windows.Forms.Label project_lbl;
        private System.Windows.Forms.Label lot_txt;
        private System.Windows.Forms.Label project_txt;
        private System.Windows.Forms.Label lbl_subtype;
        private System.Windows.Forms.Label lbl_nbr;
        private System.Windows.Forms.Label lbl_nbr_txt;
        private cplTextBox tb_nbr;
        private cplTextBox tb_position;
        private System.Windows.Forms.Label lbl_position;
        private cplTextBox tb_tag;
        private System.Windows.Forms.Label lbl_tag;
        private AthLogiElemElevationSettingCtrl athLogiElemSettingCtrl1;
        private System.Windows.Forms.Label losLbl;
        private System.Windows.Forms.Label statusLbl;
        private System.Windows.Forms.Label nbrLbl;
        private System.Windows.Forms.Label posLbl;
        private System.Windows.Forms.Label tagLbl;
        private System.Windows.Forms.ComboBox status_Cb;
        private System.Windows.Forms.ComboBox lot_Cb;
        /// <summary>
        /// Last left-click position on dp_img in control pixels; the "img" panel action mirrors its
        /// X for the inside view before mapping it to drawing coordinates.
        /// </summary>
        private Point m_clickedPoint = new Point();
        /// <summary>
        /// Maps each lot name to its label text; ath_logi_elem_defaults rebuilds it in the same
        /// loop that fills lot_Cb, and the "lot" action turns a combo index into a lot name through
        /// its key order.
        /// </summary>
        private Dictionary<string, string> _lotMap = new Dictionary<string, string>();
        //Property
        public AttributeMgr _logiElemData = new AttributeMgr("LOGI_ELEM");
        public AttributeMgr _logiInputData = new AttributeMgr("LOGI_INPUT");

        #region Constructors

        /// <summary>
        /// Controls are created before m_isInitialized is set, and do_image is set on the setting
        /// control once it exists.
        /// </summary>
        public LogiElemDlg_Elevation()
            : base()
        {
            InitializeComponent();
            this.m_isInitialized = true;

            athLogiElemSettingCtrl1.do_image = true;
        }

        #endregion

        /// <summary>
        /// Initace dialog run
        /// </summary>
        public override void DlgInit()
        {
            // Set form text
            setFormText("ATH_LOGI_022", "LogiKal-Element");
            // Set form help
            this.m_helpTopic = "~_LOGI_ELEM_EDIT";
            // m_bez and m_helpTopic are set before the resource and help maps are built.
            this.m_bez = "LOGI_ELEM_EDIT";
            
            // RSC
            setRscMAP();
            // Resource texts go in first so localized captions are in place before any tab is
            // filled below.
            setHelpMAP();

            // One cplEditProp is reused: tag and position get the string type, then the same
            // object switches to integer type with flag 71 for the count box.
            cplEditProp prop = new cplEditProp();
            prop.type = cplTextBox.type.kString;
            tb_tag.setEditFlags(prop);
            tb_position.setEditFlags(prop);
            prop.type = cplTextBox.type.kInt;
            prop.flag = 71;
            tb_nbr.setEditFlags(prop);

            // MODE decides which tab opens; a missing or unknown value falls to the last branch,
            // which stores MAIN so later reads of MODE agree with the tab shown.
            string mode = "";
            _logiElemData.att_get("MODE", ref mode);

            if (mode == "MAIN")
            {
                // The designer leaves SelectedIndex at 0, which is tab_main, so this assignment
                // does not change the index; for the other tabs the index changes.
                TabCtrl.SelectedTab = tab_main;
                ath_logi_elem_defaults();
            }
            else if (mode == "SETTING")
            {
                TabCtrl.SelectedTab = tab_setting;
                // The setting tab is filled by the embedded control's own defaults routine, not by
                // this form.
                athLogiElemSettingCtrl1.defaults();
            }
            else if (mode == "PANEL")
            {
                TabCtrl.SelectedTab = tab_panel;
                ath_logi_elem_panel_defaults();
            }
            else if (mode == "ADMIN")
            {
                TabCtrl.SelectedTab = tab_admin;
                ath_logi_elem_admin_defaults();
            }
            else
            {
                // Writing MAIN back keeps MODE consistent with the tab_main selection the designer
                // already made.
                _logiElemData.att_set("MODE", "MAIN");
                ath_logi_elem_defaults();
            }
        }

        /// <summary>
        /// Set ctrl ressource map
        /// </summary>
        private void setRscMAP()
        {
            // Each entry ties a control name to a resource key and the fallback text used when no
            // resource is found.
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            // TAB MAIN
            RSC_MAP.Add(new CtrlResourceItem(tab_main.Name, "ATH_LOGI_023", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_LOGI_023", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(lbl7.Name, "ATH_DCL_DRAW_002", "Ansicht"));
            RSC_MAP.Add(new CtrlResourceItem(project_txt.Name, "ATH_BUILD_023", "Auftrag"));
            RSC_MAP.Add(new CtrlResourceItem(lot_txt.Name, "ATH_BUILD_033", "Teilauftrag"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_tag.Name, "ATH_FRONT_CS_020", "Kennung/Tag"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_position.Name, "ATH_LOGI_088", "Position"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_nbr.Name, "ATH_LOGI_057", "Anzahl"));
            RSC_MAP.Add(new CtrlResourceItem(losLbl.Name, "ATH_LOGI_169", "Los"));
            RSC_MAP.Add(new CtrlResourceItem(statusLbl.Name, "ATH_LOGI_173", "Status"));
            RSC_MAP.Add(new CtrlResourceItem(lbl10.Name, "ATH_LOGI_089", "Serie"));
            RSC_MAP.Add(new CtrlResourceItem(lbl11.Name, "ATH_LOGI_090", "Abmaße"));
            RSC_MAP.Add(new CtrlResourceItem(lbl12.Name, "ATH_LOGI_060", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(btn_logikal.Name, "ATH_LOGI_027\\...", "LogiKal..."));

            // TAB SETTING
            RSC_MAP.Add(new CtrlResourceItem(tab_setting.Name, "ATH_LOGI_126", "Einstellungen"));

            // TAB PANEL
            RSC_MAP.Add(new CtrlResourceItem(tab_panel.Name, "ATH_LOGI_038", "Füllungen"));
            RSC_MAP.Add(new CtrlResourceItem(chk_is_attach.Name, "ATH_LOGI_039", "ATHENA- Füllung"));

            // TAB ADMIN
            RSC_MAP.Add(new CtrlResourceItem(tab_admin.Name, "ATH_LOGI_037", "Verwaltung"));
            RSC_MAP.Add(new CtrlResourceItem(btn_object.Name, "ATH_LOGI_113\\ <", "Objekt <"));
            RSC_MAP.Add(new CtrlResourceItem(btn_preset.Name, "ATH_LOGI_040", "Als Vorgabe"));
            RSC_MAP.Add(new CtrlResourceItem(btn_preset_rem.Name, "ATH_LOGI_112", "Vorgabe entfernen"));

            // upd runs once, after every RSC_MAP entry has been added, and walks this.Controls to
            // apply the map.
            upd("RSC", this.Controls);
        }
        
        /// <summary>
        /// Set ctrl help ressource map
        /// </summary>
        private void setHelpMAP()
        {
            // Help texts are registered only for the OK, Cancel and Help buttons inherited from
            // the base form.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        /// <summary>
        /// Mainmenu tab select
        /// </summary>
        private void TabCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Each tab is turned into a lowercase key for ath_logi_elem_action0, which stores the
            // matching MODE and fills that tab; a tab not listed here does nothing.
            if (this.TabCtrl.SelectedTab == tab_main)
            {
                ath_logi_elem_action0("main");
            }
            else if (this.TabCtrl.SelectedTab == tab_setting)
            {
                ath_logi_elem_action0("setting");
            }
            else if (this.TabCtrl.SelectedTab == tab_panel)
            {
                ath_logi_elem_action0("panel");
            }
            else if (this.TabCtrl.SelectedTab == tab_admin)
            {
                ath_logi_elem_action0("admin");
            }
        }

        /// <summary>
        /// cplDisplayImage mouse down, capture go postion 
        /// </summary>
        private void dp_img_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the left button counts; the point is kept in m_clickedPoint for the panel
            // search.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                m_clickedPoint = new Point(e.X, e.Y);

                string mode = "";
                // The mode is read here from the "*LOGI_ELEM*" config item, not from
                // _logiElemData, and a click selects a panel only when that value is PANEL.
                Main.cfgGet(new object[]{ "*LOGI_ELEM*", "MODE"}, ref mode);
                if (mode == "PANEL")
                {
                    ath_logi_elem_panel_action("img");
                }
            }
        }

        /// <summary>
        /// position validated action
        /// </summary>
        private void tb_position_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Modified gates the action, so tabbing through the field without typing writes
            // nothing.
            if (((cplTextBox)sender).Modified == true)
            {
                ath_logi_elem_action("position");
            }
        }

        /// <summary>
        /// nbr validated action
        /// </summary>
        private void tb_nbr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same Modified gate as the position box; the "nbr" action also normalizes the text
            // through getVal and setVal.
            if (((cplTextBox)sender).Modified == true)
            {
                ath_logi_elem_action("nbr");
            }
        }

        /// <summary>
        /// lot combobox select action
        /// </summary>
        private void lot_Cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires when ath_logi_elem_defaults refills lot_Cb; the
            // m_defaults_is_running guard in ath_logi_elem_action makes that call return at once.
            ath_logi_elem_action("lot");
        }

        /// <summary>
        /// status combobox select action
        /// </summary>
        private void status_Cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires during the refill in ath_logi_elem_defaults too; the same running guard
            // ignores it.
            ath_logi_elem_action("status");
        }

        /// <summary>
        /// country combobox select action
        /// </summary>
        private void cb_country_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Selecting a country from code while defaults run (selectCountry) also lands here and
            // is ignored by the guard.
            ath_logi_elem_action("country");
        }

        /// <summary>
        /// label button clicked action
        /// </summary>
        private void btn_label_edit_Click(object sender, System.EventArgs e)
        {
            ath_logi_elem_action("label_edit");
        }

        /// <summary>
        /// label textbox validated action
        /// </summary>
        private void tb_label_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified == true)
            {
                // Only an edited label is validated and stored.
                ath_logi_elem_action("label");
            }
        }

        /// <summary>
        /// order edit button clicked action 
        /// </summary>
        private void order_edit_btn_Click(object sender, System.EventArgs e)
        {
            ath_logi_elem_action("order_edit");
        }

        /// <summary>
        /// logikal button click action
        /// </summary>
        private void btn_logikal_Click(object sender, System.EventArgs e)
        {
            // The "logikal" action sets a return code and closes the dialog.
            ath_logi_elem_action("logikal");
        }

        /// <summary>
        /// panel list box select action
        /// </summary>
        private void lb_panel_lst_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The list order matches the panels array, so the selected index is used directly as
            // an index into it.
            ath_logi_elem_panel_action("panel_lst");
        }

        /// <summary>
        /// is_attach check action
        /// </summary>
        private void chk_is_attach_CheckedChanged(object sender, System.EventArgs e)
        {
            // Setting Checked in ath_logi_elem_panel_defaults also raises this event; the guard in
            // the panel action ignores it during that refill.
            ath_logi_elem_panel_action("is_attach");
        }

        /// <summary>
        /// edit button click panel athena panel action
        /// </summary>
        private void btn_edit_Click(object sender, System.EventArgs e)
        {
            // Opens the panel picker preselected with the current link, then rebinds the panel.
            ath_logi_elem_panel_action("edit");
        }

        /// <summary>
        /// object button on click action
        /// </summary>
        private void btn_object_Click(object sender, System.EventArgs e)
        {
            ath_logi_elem_admin_action("object");
        }

        /// <summary>
        /// preset button on click action
        /// </summary>
        private void btn_preset_Click(object sender, System.EventArgs e)
        {
            ath_logi_elem_admin_action("preset");
        }

        /// <summary>
        /// preset remove button on click action
        /// </summary>
        private void btn_preset_rem_Click(object sender, System.EventArgs e)
        {
            ath_logi_elem_admin_action("preset_rem");
        }

        #region Methods

        /// <summary>
        /// Mainmenu view action handler
        /// </summary>
        private void ath_logi_elem_action0(string key)
        {
            // Unlike the other action methods this one has no m_defaults_is_running guard, since
            // it runs only on a tab change.
            string mode = "";
            _logiElemData.att_get("MODE", ref mode);

            if (key == "main")
            {
                // MODE is stored before the tab is filled, so a later DlgInit reopens the same
                // tab.
                _logiElemData.att_set("MODE", "MAIN");
                ath_logi_elem_defaults();
            }
            else if (key == "setting")
            {
                // The setting control fills itself; this method only stores MODE and redraws the
                // preview.
                _logiElemData.att_set("MODE", "SETTING");
                athLogiElemSettingCtrl1.defaults();

                // Set image
                DataItem data = Main.cfgGet("*LOGI_ELEM*");
                // A missing config item becomes an empty DataItem so the preview code below never
                // works on null.
                if (data == null) { data = new DataItem(); }
                Ename elevation = new Ename();
                // att_get returns whether ORIG exists; without it no preview is drawn on this
                // path.
                bool is_attached = _logiElemData.att_get("ORIG", ref elevation);
                if (is_attached == true)
                {
                    // Like each tab's defaults routine, the preview receives a DataItem built from
                    // data with MTX set to null.
                    DataItem tempData = new DataItem(data);
                    tempData.set("MTX", null);
                    image_logi(elevation, tempData);
                }
            }
            else if (key == "panel")
            {
                _logiElemData.att_set("MODE", "PANEL");
                ath_logi_elem_panel_defaults();
            }
            else if (key == "admin")
            {
                _logiElemData.att_set("MODE", "ADMIN");
                ath_logi_elem_admin_defaults();
            }
        }
        
        /// <summary>
        /// Set ctrl defaults form main data
        /// </summary>
        private void ath_logi_elem_action(string key)
        {
            // Events raised while a defaults routine fills controls must not write back the values
            // being loaded.
            if (m_defaults_is_running == true)
            {
                return;
            }

            // Current values (LABEL, COUNTRY, NBR) are read from the config item, while the edits
            // below go to _logiElemData; comparing against the config value decides whether
            // anything changed.
            DataItem data = Main.cfgGet("*LOGI_ELEM*");
            if (data == null) { data = new DataItem(); }

            string label = "";
            data.get("LABEL", ref label);
            string countryCode = "";
            data.get("COUNTRY", ref countryCode);
            int nbr = 1;
            data.get("NBR", ref nbr);

            Ename build = new Ename();
            data.get("BUILD", ref build);
            // Build, project and lot pointers are opened for every key and closed at the end of
            // the method, whichever branch ran.
            DtaFilePointer fpBuild = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, build);

            Ename project = Main.buildObjProject(build);
            DtaFilePointer fpProject = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, project);

            Ename lot = Main.buildObjLot(build);
            DtaFilePointer fpLot = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, lot);

            // CPOS is the element's current position and is the starting value for both position
            // searches below.
            string position = "";
            _logiElemData.att_get("CPOS", ref position);

            Ename elevation = new Ename();
            // The elevation pointer is opened only when ORIG exists, and it is closed under the
            // same condition at the end.
            bool isAttached = _logiElemData.att_get("ORIG", ref elevation);
            DtaFilePointer fpElevation = new DtaFilePointer();
            if (isAttached == true)
            {
                fpElevation = DtaFilePointer.open(DtaType.dcnPanel, DtaFilePointer.kReadWrite, elevation);
            }

            if (key == "country")
            {
                // Nothing is stored when the chosen country matches the config value; otherwise
                // the label text is reloaded in the new language through Main.bezGet.
                string countryCodeEdit = cb_country.getCountryCode(cb_country.SelectedIndex);

                if (countryCodeEdit != countryCode)
                {
                    _logiElemData.att_set("COUNTRY", countryCodeEdit);
                    tb_label.Text = Main.bezGet(label, countryCodeEdit);
                }
            }
            else if (key == "label_edit")
            {
                // Clicked returns the edited label, and an empty string leaves LABEL untouched.
                string labelEdit = btn_label_edit.Clicked(label, countryCode);

                if (labelEdit.Length > 0)
                {
                    _logiElemData.att_set("LABEL", labelEdit);
                    tb_label.Text = Main.bezGet(labelEdit, countryCode);
                }
            }
            else if (key == "label")
            {
                // Validate updates label by reference for the current country before it is stored.
                tb_label.Validate(ref label, countryCode);
                _logiElemData.att_set("LABEL", label);
            }
            else if (key == "order_edit")
            {
                // The user picks a build; null means nothing was picked, and both flags below are
                // then false.
                Ename proj_edit = LspDlg.buildSelectMenu();
                DtaFilePointer fpProjEdit = new DtaFilePointer();
                if (proj_edit != null)
                {
                    fpProjEdit = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, proj_edit);
                }

                // doAttach when a build was picked and the element has no lot; doDetach when one
                // was picked and its e0/e1 differ from the current lot. Example: lot null gives
                // attach; a lot with the same e0 and e1 as the pick gives neither, and nothing is
                // changed. doAttach being false guarantees lot is not null when lot.e0 is read.
                bool doAttach = proj_edit != null && lot == null;
                bool doDetach = !doAttach && proj_edit != null && (proj_edit.e0 != lot.e0 || proj_edit.e1 != lot.e1);

                if (doAttach || doDetach)
                {
                    string subtype = "";
                    // The build's TYPE chooses between moving the build record itself (EQUAL) and
                    // attaching the elevation to the picked build.
                    fpBuild.lobjGet(new object[] {"", "TYPE"}, ref subtype);

                    // EQUAL path: remove build from its old parent's EL list, put it first in the
                    // picked build's EL list, point the build's BUILD at the pick, then update
                    // NAME, COFFER, CPART, BUILD and CPOS in the config data.
                    if ("EQUAL" == subtype)
                    {
                        //When equal get lot and remove
                        Ename buildAttach = new Ename();
                        fpBuild.get("BUILD", ref buildAttach);
                        Ename[] lotElevList = new Ename[] { };
                        DtaFilePointer fpLot1 = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, buildAttach);
                        fpLot1.get("EL", ref lotElevList);
                        lotElevList = CplArray.Remove(lotElevList, build);
                        fpLot1.lobjSet("EL", lotElevList);

                        //Set project lot to elevation
                        lotElevList = new Ename[] { };
                        fpProjEdit.get("EL", ref lotElevList);
                        lotElevList = CplArray.InsertAt(lotElevList, 0, build);
                        fpProjEdit.lobjSet("EL", lotElevList);

                        //Update build to elevation
                        fpBuild.lobjSet("BUILD", proj_edit);

                        //Generate new position for elevation
                        Ename projTarget = Main.buildObjProject(proj_edit);
                        DtaFilePointer fpProjEdit1 = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, projTarget);

                        string[] elevPositions = new string[] { };
                        if (projTarget != null)
                        {
                            Main.buildPositions(ref elevPositions, projTarget);
                        }
                        // The position is passed through Main.strIncrement until it no longer
                        // appears among the target project's positions; if elevPositions is empty
                        // the position is kept as it is.
                        while (CplArray.Contains(elevPositions, position))
                        {
                            Main.strIncrement(ref position);
                        }

                        //Set project label to elevation
                        string buildActualName = "";
                        // Each project value is copied only when lobjGet finds it, so a missing
                        // NAME or OFFER keeps the old config value.
                        if (fpProjEdit1.lobjGet("NAME", ref buildActualName))
                        {
                            data.set("NAME", buildActualName);
                        }

                        //Set project offer to elevation
                        string buildActualOffer = "";
                        if (fpProjEdit1.lobjGet("OFFER", ref buildActualOffer))
                        {
                            data.set("COFFER", buildActualOffer);
                        }

                        //Set lot label to elevation
                        if (projTarget.e0 == proj_edit.e0 && projTarget.e1 == proj_edit.e1)
                        {
                            data.set("CPART", "");
                        }
                        else
                        {
                            string buildActualLabel = "";
                            if (fpProjEdit.lobjGet("NAME", ref buildActualLabel))
                            {
                                data.set("CPART", buildActualLabel);
                            }
                        }

                        //Update new value for elevation
                        data.set("BUILD", build);
                        data.set("CPOS", position);
                        DtaFilePointer.close(ref fpProjEdit1);
                    }
                    else
                    {
                        //When detached from elevation, reset here elevation attach to elevation target
                        Ename projTarget = Main.buildObjProject(proj_edit);
                        // Non-EQUAL path: the elevation stays where it is in the data and is
                        // attached to the picked build through Main.buildObjAttach with a free
                        // position.
                        DtaFilePointer fpProjTarget = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, projTarget);

                        //Set project label to elevation
                        string buildActualName = "";
                        if (fpProjTarget.lobjGet("NAME", ref buildActualName))
                        {
                            // This path stores the project NAME under CCOM, where the EQUAL path
                            // stores it under NAME.
                            data.set("CCOM", buildActualName);
                        }

                        //Set project offer to elevation
                        string buildActualOffer = "";
                        if (fpProjTarget.lobjGet("OFFER", ref buildActualOffer))
                        {
                            data.set("COFFER", buildActualOffer);
                        }

                        //Set lot label to elevation
                        if (projTarget.e0 == proj_edit.e0 && projTarget.e1 == proj_edit.e1)
                        {
                            data.set("CPART", "");
                        }
                        else
                        {
                            string buildActualLabel = "";
                            if (fpProjEdit.lobjGet("NAME", ref buildActualLabel))
                            {
                                data.set("CPART", buildActualLabel);
                            }
                        }

                        //Update new value for elevation
                        data.set("BUILD", proj_edit);

                        //Generate new position for elevation
                        string[] elevPositions = new string[] { };
                        if (projTarget != null)
                        {
                            Main.buildPositions(ref elevPositions, projTarget);
                        }
                        // Same free-position search as the EQUAL path, applied before the attach
                        // call so the stored CPOS and the attach use the same value.
                        while (CplArray.Contains(elevPositions, position))
                        {
                            Main.strIncrement(ref position);
                        }
                        data.set("CPOS", position);
                        Main.buildObjAttach(elevation, proj_edit, position);

                        DtaFilePointer.close(ref fpProjTarget);
                    }
                    // Changes are written back to the config item only after an attach or detach,
                    // then the main tab is refilled from it.
                    Main.cfgSet("*LOGI_ELEM*", data);
                    ath_logi_elem_defaults();
                }

            }
            else if (key == "nbr")
            {
                // getVal starts from the config count and keeps it when the text cannot be read;
                // setVal writes the parsed value back so the box shows the normalized number.
                int nbrEdit = nbr;
                tb_nbr.getVal(ref nbrEdit);
                tb_nbr.setVal(nbrEdit);

                if (nbrEdit != nbr)
                {
                    // Only a changed count is stored, and the refill then updates the labels that
                    // show it.
                    _logiElemData.att_set("NBR", nbrEdit);
                    ath_logi_elem_defaults();
                }
            }
            else if (key == "lot")
            {
                string lot_ = "";
                _logiElemData.att_get("LOT", ref lot_);
                // The combo index is turned into a lot name through _lotMap's key order; this
                // depends on the combo items and the map keys lining up, as they are filled
                // together in ath_logi_elem_defaults.
                int lot_selected_index = lot_Cb.SelectedIndex;
                string[] lot_list = new string[_lotMap.Keys.Count];
                _lotMap.Keys.CopyTo(lot_list, 0);
                string lot_selected = lot_list[lot_selected_index];

                if (lot_ != lot_selected)
                {
                    _logiElemData.att_set("LOT", lot_selected);
                    ath_logi_elem_defaults();
                }
            }
            else if (key == "status")
            {
                // SelectedIndex -1 means no selection and is not stored; otherwise the index
                // itself is saved as STATUS.
                if (status_Cb.SelectedIndex != -1)
                {
                    _logiElemData.att_set("STATUS", status_Cb.SelectedIndex);
                }
            }
            else if (key == "position")
            {
                // Positions are checked against the ELEVATION entries of the element's build.
                DtaFilePointer fpObj = fpBuild;

                // Exclude position
                object[] panels = new object[] { };
                // dir lists the entry ids under ELEVATION; the loop finds the entry whose INSERT
                // list contains this element so its own name is not counted as taken. If several
                // entries match, the last one wins.
                fpObj.dir("ELEVATION", ref panels);

                int exclude_index = -1;
                for (int k = 0; k < panels.Length; k++)
                {
                    Ename[] panels_temp = new Ename[] { };
                    if (fpObj.get(new object[]{"ELEVATION", (int)panels[k], "INSERT"}, ref panels_temp) && CplArray.Contains(panels_temp, elevation))
                    {
                        exclude_index = (int)panels[k];
                    }
                }

                // Get position list
                CplMap_Unsorted<int, string> pos = ath_logi_object_positions(fpObj);
                if (exclude_index != -1)
                {
                    pos.Remove(exclude_index);
                }

                String pos_txt = tb_position.Text.Trim();
                // A mode argument of 0 is passed to strIncrement here.
                Main.strIncrement(ref pos_txt, 0); //0=ignore

                // An empty box falls back to the current position instead of storing an empty one.
                if (pos_txt.Length == 0)
                {
                    pos_txt = position;
                }
                // The text is incremented until no other entry uses it. Example: with no other
                // entries the typed text is accepted unchanged.
                while (CplArray.Contains(pos.Values, pos_txt))
                {
                    Main.strIncrement(ref pos_txt);
                }

                // If the search lands back on the current position, only the text box is restored
                // and nothing is written.
                if (position == pos_txt)
                {
                    tb_position.Text = position;
                }
                else
                {
                    tb_position.Text = pos_txt;
                    // A new position is written in three places: _logiElemData, the element's own
                    // CPOS, and the NAME of its ELEVATION entry in the build when that entry was
                    // found.
                    _logiElemData.att_set("CPOS", pos_txt);
                    DtaFilePointer fpLogiElem = DtaFilePointer.open(DtaType.dcnElevation, DtaFilePointer.kReadWrite, elevation);
                    fpLogiElem.set("CPOS", pos_txt);
                    DtaFilePointer.close(ref fpLogiElem);

                    if (exclude_index != -1)
                    {
                        fpObj.lobjSet(new object[] { "ELEVATION", exclude_index, "NAME" }, pos_txt);
                    }
                }
            }
            else if (key == "logikal")
            {
                // The dialog closes with return code 4; the pointer cleanup below still runs
                // because this branch does not return.
                m_ret = 4;
                this.Close();
            }
            DtaFilePointer.close(ref fpProject);
            DtaFilePointer.close(ref fpLot);
            DtaFilePointer.close(ref fpBuild);
           
            if (isAttached == true)
            {
                DtaFilePointer.close(ref fpElevation);  
            }
        }

        /// <summary>
        /// Get form _logiElemData defaults
        /// </summary>
        private void ath_logi_elem_defaults()
        {
            // Set for the whole refill so that the change events raised by the combos, text boxes
            // and country list are ignored by ath_logi_elem_action.
            m_defaults_is_running = true;
            DataItem data = Main.cfgGet("*LOGI_ELEM*");
            if (data == null) { data = new DataItem(); }

            int view = 0;
            _logiElemData.att_get("VIEW", ref view);
            Ename elevation = new Ename();
            // ORIG both supplies the element and tells whether one is attached; isAttached
            // controls the preview and the initial btn_logikal state.
            bool isAttached = _logiElemData.att_get("ORIG", ref elevation);
            
            if (!cpl.elevationType(elevation))
            {
                cpl.elevationModel(elevation);
            }
            
            VertexArray poly = new VertexArray();
            _logiElemData.att_get("OUTL", ref poly);

            // width starts as 1 millimeter converted to the current unit and serves as the scale
            // factor for the outline extents. With millimeter as the current unit the factor stays
            // 1.0 and cx is the outline's maximum X.
            double width = 1.0;
            lUnit acadUnit = Main.acadUnitGet();
            Main.acad_unit_cv(ref width, lUnit.kMillimeter, acadUnit);
            double cx = Main.gVlExtmaxX(poly);
            cx *= width;
            double cy = Main.gVlExtmaxY(poly);
            cy *= width;

            string pos = "";
            _logiElemData.att_get("CPOS", ref pos);
            string pro = "";
            _logiElemData.att_get("PROD", ref pro);
            string sys = "";
            _logiElemData.att_get("SYS", ref sys);
            string countryCode = "";
            // The element's own country wins; if it has none, the global _COUNTRY setting is used.
            if (!_logiElemData.att_get("COUNTRY", ref countryCode))
            {
                Main.cfgGet("_COUNTRY", ref countryCode);
            }
            string label = "";
            _logiElemData.att_get("LABEL", ref label);
            
            // A nonzero geometry code makes the dimension text below appear in parentheses.
            int curve = cpl.g_vl_geom(poly);

            Ename build = new Ename();
            // The build pointer is opened only when the config item has a BUILD; project and lot
            // are derived from build either way.
            bool flagExists = data.get("BUILD", ref build);
            DtaFilePointer fpBuild = new DtaFilePointer();
            if (flagExists == true)
            {
                fpBuild = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, build);
            }

            Ename project = Main.buildObjProject(build);
            DtaFilePointer fpProject = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, project);

            Ename lot = Main.buildObjLot(build);
            DtaFilePointer fpLot = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, lot);

            string tag = "";
            DtaFilePointer fpObj = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, elevation);

            if (fpObj != null)
            {
                //Old object compatibility
                if (!fpObj.get(new object[] { "TAG", 1 }, ref tag))
                {
                    data.get("TAG", ref tag);
                }
            }

            int number = 1;
            data.get("NBR", ref number);

            if (!cpl.elevationType(elevation))
            {
                cpl.elevationModel(elevation);
            }

            _logiElemData.att_set("COUNTRY", countryCode);
            _logiElemData.att_set("LABEL", label);

            Ename[] other = new Ename[] { };
            // Every element in the project's build map with the same tag; more than one entry
            // means the tag is used repeatedly.
            Main.cfgGet(new object[] { "*BUILD_MAP*", project, "TAG", "ELEM", tag}, ref other);
            if (other.Length > 1)
            {
                // The total starts from this element's count and adds the NBR of the other
                // elements, opening each one just long enough to read it.
                int other_number = number;
                for (int i = 0; i < CplArray.Remove(other, elevation).Length; i++)
                {
                    DtaFilePointer fpObjOther = DtaFilePointer.open(DtaType.dcnElevation, DtaFilePointer.kReadWrite, other[i]);
                    object num = 1;
                    fpObjOther.get("NBR", ref num);
                    DtaFilePointer.close(ref fpObjOther);
                    other_number += (int) num;
                }

                pb_error.Visible = lbl_msg.Visible = true;
                
                // Message format: tag, number of objects, then the total count, with the two text
                // parts taken from resources.
                string lbl_text = tag + ": ";
                lbl_text += other.Length + " ";
                lbl_text += Main.msgGet("ATH_LOGI_156", "Objekte") + " - ";
                lbl_text += Main.msgGet("ATH_LOGI_157", "Anzahl gesamt") + ":" + other_number.ToString();
                lbl_msg.Text = lbl_text;
            }
            else
            {
                pb_error.Visible = lbl_msg.Visible = false;
            }
            // This is only the starting state; the GUID check and the project check below can
            // still disable the button.
            btn_logikal.Enabled = isAttached;

            //Check the element guid, outdated elements can not be edited
            string guid = "";
            bool flagGuidFound = false;
            if (!Ename.isNullOrEmpty(elevation))
            {
                if (!cpl.elevationModel(elevation))
                {
                    // For a non-model element the GUID lives on the referenced BIM model;
                    // elevation is replaced by that reference here, and the type checks and
                    // preview below use the new value.
                    if (fpObj.get("BIM_MODEL", ref elevation))
                    {
                        DtaFilePointer fpModelTemp = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, elevation);
                        flagGuidFound = fpModelTemp.get("GUID", ref guid);
                        DtaFilePointer.close(ref fpModelTemp);
                    }
                }
                else
                {
                    flagGuidFound = fpObj.get("GUID", ref guid);
                }
            }
            
            // This sets pb_error and lbl_msg again, so the GUID result decides what stays visible,
            // replacing the repeated-tag message set above.
            if (flagGuidFound)
            {
                pb_error.Visible = lbl_msg.Visible = false;
                btn_logikal.Enabled = true;
            }
            else
            {
                pb_error.Visible = lbl_msg.Visible = true;
                lbl_msg.Text = Main.msgGet("ATH_LOGI_CS_002", "Veraltetes Element, editieren nicht mehr möglich!");
                btn_logikal.Enabled = false;
            }

            // Three display cases: an elevation-type object shows read-only labels plus a subtype
            // text, a model shows read-only labels, and anything else gets editable position and
            // count boxes.
            if (cpl.elevationType(elevation))
            {
                string subtype = "";
                DtaFilePointer fpObjTemp = DtaFilePointer.open(DtaType.dcnElevation, DtaFilePointer.kReadWrite, elevation);
                fpObjTemp.get("SUBTYPE", ref subtype);
                DtaFilePointer.close(ref fpObjTemp);

                //DRAW
                if ("DRAW" == subtype)
                {
                    lbl_nbr_txt.Text = Main.msgGet("ATH_BIM_018", "gesamt");
                    lbl_subtype.Text = Main.msgGet("ATH_BIM_002", "Ferigungszeichnung");
                }

                //Model
                else
                {
                    // Non-DRAW subtypes show the stored count next to the total text, then number
                    // is forced to 1, and that 1 is what gets stored as NBR below.
                    lbl_nbr_txt.Text = number.ToString() + " " + Main.msgGet("ATH_BIM_018", "gesamt");

                    number = 1;
                    lbl_subtype.Text = Main.msgGet("ATH_BIM_003", "CAD-Position");
                }

                this.tb_tag.Visible = this.tb_nbr.Visible = this.tb_position.Visible = false;
                this.tagLbl.Visible = this.nbrLbl.Visible = this.posLbl.Visible = true;
            }
            else if (cpl.elevationModel(elevation))
            {
                //Set dialog label for sub-type
                lbl_subtype.Text = Main.msgGet("ATH_CS_LOGI_006", "Elevation");
                lbl_nbr_txt.Text = Main.msgGet("ATH_BIM_018", "gesamt");
                this.tb_tag.Visible = this.tb_nbr.Visible = this.tb_position.Visible = false;
                this.tagLbl.Visible = this.nbrLbl.Visible = this.posLbl.Visible = true;
            }
            else
            {
                // Only in this case are tb_nbr and tb_position visible; the tag always stays a
                // read-only label.
                lbl_nbr_txt.Text = "";
                this.tb_tag.Visible = false;
                this.tagLbl.Visible = true;
                this.tb_nbr.Visible = this.tb_position.Visible = true;
                this.posLbl.Visible = this.nbrLbl.Visible = false;
                lbl_subtype.Text = "";
            }

            // NBR is stored after the subtype handling, so an elevation-type non-DRAW object
            // always ends up with NBR 1.
            _logiElemData.att_set("NBR", number);
            cb_country.selectCountry(countryCode);
            tb_label.Text = Main.bezGet(label, countryCode);

            // VIEW 0 shows the inside-view text; any other value shows the outside view.
            if (view == 0)
            {
                lbl_view.Text = Main.msgGet("ATH_MAT009", "Innenansicht");
            }
            else
            {
                lbl_view.Text = Main.msgGet("ATH_LOGI_024", "Aussenansicht");
            }

            tb_position.Text = posLbl.Text = pos;
            // A position equal to the tag is not shown separately.
            if (tag == pos)
            {
                tb_position.Text = posLbl.Text = "";
            }

            //Build txt
            string lot_ = "";
            _logiElemData.att_get("LOT", ref lot_);
            string pdo3 = "";
            fpProject.get("GUID", ref pdo3);
            // The lot list is fetched using the project's GUID.
            DataItem lot_list = Main.logi2ProjectLots(pdo3);
            
            // Lot list
            string lot_name = "";
            string lot_nbr = "";
            object[] ids = new object[] { };
            lot_list.getKeyList(ref ids);
            lot_Cb.Items.Clear();
            _lotMap.Clear();
            foreach (string id in ids)
            {
                lot_list.get(new object[] { id, "NAME" }, ref lot_name);
                lot_list.get(new object[] { id, "LABEL" }, ref lot_nbr);

                // Each item reads "name   label", trimmed; an entry where both are empty is
                // skipped. Example: name "A" and label "1" give "A   1".
                string lot_entry = (lot_name + "   " + lot_nbr).Trim();
                if (lot_entry.Length > 0)
                {
                    _lotMap.Add(lot_name, lot_nbr);
                    lot_Cb.Items.Add(lot_entry);
                }

                // lot_ is swapped for the matching entry text so that IndexOf below can find it;
                // with no match the index is -1 and nothing is selected.
                if (lot_name == lot_)
                {
                    lot_ = lot_entry;
                }
            }
            lot_Cb.SelectedIndex = lot_Cb.Items.IndexOf(lot_);
            lot_Cb.Enabled = lot_Cb.Items.Count > 0;

            // Status list
            int status_ = -1;
            _logiElemData.att_get("STATUS", ref status_);
            string status_txt = "";

            status_Cb.Items.Clear();
            // Status values 0 to 5 are offered if they have a non-empty label; the stored STATUS
            // picks the matching text, and the combo stays disabled.
            foreach (int status_nmb in new int[] { 0, 1, 2, 3, 4, 5})
            {
                string status_txt_temp = Logi2ProjectImportDlg.logi2StatusLabel(status_nmb);

                if (status_txt_temp.Length > 0)
                {
                    status_Cb.Items.Add(status_txt_temp);
                }

                if (status_nmb == status_)
                {
                    status_txt = status_txt_temp;
                }
            }
            status_Cb.SelectedIndex = status_Cb.Items.IndexOf(status_txt);
            status_Cb.Enabled = false;

            lbl_serie.Text = (pro + " " + sys).Trim();

            // Width and height are formatted as floats with one decimal in the form's current
            // format. Example: a curved outline gives "(x x y)", a straight one "x x y".
            String x = "";
            Methods.LabelFormatVal(ref x, cx, "kFloat", 1, 
                (lFormat)getFormat(), false); //1=dec
            String y = "";
            Methods.LabelFormatVal(ref y, cy, "kFloat", 1,
                (lFormat)getFormat(), false); //1=dec
            string res = curve == 0 ? "" : "(";
            res = res + x + " x " + y;
            res += curve == 0 ? "" : ")";
            lbl_dim.Text = res;

            string project_txt_ = "";
            fpProject.lobjGet("OFFER", ref project_txt_);
            string pdo6 = "";
            data.get("CPART", ref pdo6);
            string project_lbl_ = "";
            // project_lbl shows the project's NAME; project_label_lbl below shows its LABEL
            // through Main.bezGet with "-1".
            fpProject.lobjGet("NAME", ref project_lbl_);
            project_lbl.Text = project_lbl_;

            //Set project label
            label = "";
            fpProject.lobjGet("LABEL", ref label);
            project_label_lbl.Text = Main.bezGet(label, "-1");

            // When complex build
            if (project != null && build != null && !project.Equals(build))
            {
                lot_txt.Text = Main.msgGet("ATH_BUILD_033", "Teilauftrag");

                // Set project label
                label = "";
                fpLot.lobjGet("LABEL", ref label);
                lot_label_lbl.Text = Main.bezGet(label);
                
                string project_pdo6_ = "";
                fpBuild.lobjGet("NAME", ref project_pdo6_);
                lot_lbl.Text = project_pdo6_;
            }
            else
            {
                // For a simple build the lot row appears only when the config item has a CPART
                // value; otherwise all three lot controls are hidden.
                if (pdo6.Length > 0)
                {
                    lot_lbl.Text = pdo6;
                    lot_txt.Text = Main.msgGet("ATH_BUILD_033", "Teilauftrag");

                    //Set project name and label
                    label = "";
                    fpLot.lobjGet("LABEL", ref label);
                    lot_label_lbl.Text = Main.bezGet(label);
                }
                else
                {
                    lot_txt.Visible = lot_lbl.Visible = lot_label_lbl.Visible = false;
                }
            }

            tb_tag.Text = tagLbl.Text = tag;
            tb_nbr.setVal(number);
            nbrLbl.Text = number.ToString();
            // These controls depend only on whether the project is available in the calculation
            // program. btn_logikal additionally keeps the GUID-based state set above.
            lot_Cb.Enabled = 
                tb_label.Enabled = btn_label_edit.Enabled =
                cpl.logi2ProjectAvailable(project);
            btn_logikal.Enabled = btn_logikal.Enabled && cpl.logi2ProjectAvailable(project);

            // Without an attached element the preview is disabled instead of being drawn.
            if (isAttached == true)
            {
                DataItem dataPreview = new DataItem(data);
                dataPreview.set("MTX", null);
                image_logi(elevation, dataPreview);
            }
            else
            {
                dp_img.Enabled = false;
            }

            // Closed here so each refill reopens fresh pointers; the flag reset comes last, after
            // every control has been set.
            DtaFilePointer.close(ref fpBuild);
            DtaFilePointer.close(ref fpProject);
            DtaFilePointer.close(ref fpLot);
            
            //Reset run marker
            m_defaults_is_running = false;
        }




        
        /// <summary>
        /// Process action on Panel tab, atta
        /// </summary>
        private void ath_logi_elem_panel_action(string key)
        {
            // Ignores CheckedChanged and SelectedIndexChanged raised while
            // ath_logi_elem_panel_defaults refills the tab.
            if (m_defaults_is_running == true)
            {
                return;
            }

            DataItem data = Main.cfgGet("*LOGI_ELEM*");
            if (data == null) { data = new DataItem(); }

            Ename elevation = new Ename();
            _logiElemData.att_get("ORIG", ref elevation);
            // The element's panels, in the same order as the list box rows built by the panel
            // defaults routine.
            Ename[] panels = LspFcn.LogiElemPanelLst(elevation);

            bool check_act_panel = false;
            Ename actPanel = new Ename();
            // check_act_panel records only whether the config item had ACT_PANEL; a stored panel
            // that is no longer in the list is replaced by the first panel.
            if (data.get("ACT_PANEL", ref actPanel))
            {
                check_act_panel = true;
            }
            if (!CplArray.Contains(panels, actPanel) && panels != null && panels.Length > 0)
            {
                actPanel = new Ename();
                actPanel = panels[0];
            }

            bool flag_mount_link = false;
            bool flag_target_link = false;
            string mount_link = "";
            Ename target_link = new Ename();
            if (check_act_panel == true)
            {
                DtaFilePointer actPanelPtr = new DtaFilePointer();
                actPanelPtr = DtaFilePointer.open(DtaType.dcnElevation, DtaFilePointer.kReadWrite, actPanel);
                // NAME is read twice: as text through lobjGet (mount_link) and as an object
                // reference through get (target_link); which read succeeds shows which kind of
                // link the panel has.
                if (actPanelPtr.lobjGet("NAME", ref mount_link))
                {
                    flag_mount_link = true;
                }
                if (actPanelPtr.get("NAME", ref target_link))
                {
                    flag_target_link = true;
                }
                DtaFilePointer.close(ref actPanelPtr);
            }

            // The link for the picker and preview: the object reference if there is one, else the
            // ATH_PANEL dictionary entry named by mount_link if it exists, else an empty Ename.
            Ename target_link_lazy = new Ename();
            if (flag_target_link == true)
            {
                target_link_lazy = target_link;
            }
            else if (flag_mount_link && CplArray.Contains(Main.dictDir("ATH_PANEL"), mount_link))
            {
                target_link_lazy = Main.dictObj(new string[] {"ATH_PANEL", mount_link});
            }

            //Preview panel select
            if (key == "img")
            {
                int view = -1;
                this._logiElemData.att_get("VIEW", ref view);
                
                // Inside view, need to mirror x axe
                if (view == 0)
                {
                    // The inside view is drawn mirrored, so X is flipped inside the control width
                    // before mapping. Example: width 385 and a click at X 100 give X 285.
                    int imgWidth = this.dp_img.Size.Width;
                    this.m_clickedPoint = new Point(imgWidth - this.m_clickedPoint.X, this.m_clickedPoint.Y);
                }

                // GetPoint turns the pixel point into drawing coordinates, and the nearest panel
                // reference point decides the selection; a new choice is stored and the tab is
                // refilled.
                Point3d px = this.dp_img.GetPoint(this.m_clickedPoint);
                Ename actPanelSelect = ath_logi_elem_panel_search(panels, px);
                if (actPanel.Equals(actPanelSelect) == false)
                {
                    this._logiElemData.att_set("ACT_PANEL", actPanelSelect);
                    ath_logi_elem_panel_defaults();
                }
            }
            else if (key == "panel_lst")
            {
                int idx = this.lb_panel_lst.SelectedIndex;
                // Index into panels; this relies on the list rows having been built from the same
                // panels array.
                Ename actPanelSelect = panels[idx];
                if (actPanel.Equals(actPanelSelect) == false)
                {
                    this._logiElemData.att_set("ACT_PANEL", actPanelSelect);
                    ath_logi_elem_panel_defaults();
                }
            }
            else if (key == "is_attach")
            {
                /*When attach is clicked.
                 *  a) Check if no athena panel is attached, ADD PANEL
                 *  + Panel is fitted to element size + parent offset  
                 *  b) Check if athena panel is attached, REMOVE ATTACHED PANEL
                */
                if (this.chk_is_attach.Checked == false)
                {
                    //----- Remove panel OR ATH SYMBOL ---------------------------
                    DtaFilePointer pdo9 = DtaFilePointer.open(DtaType.dcnPanel, DtaFilePointer.kReadWrite, actPanel);
                    // The same panel is opened twice: as panel data (text) and as elevation data
                    // (linked values).
                    DtaFilePointer pdo10 = DtaFilePointer.open(DtaType.dcnElevation, DtaFilePointer.kReadWrite, actPanel);

                    //Book update
                        //Remove do only when athena panel is set!
                    if (flag_target_link)
                    {
                        // Only an object-reference link is registered in the map, so only that
                        // kind is unregistered here.
                        Main.lobjMapUnref(actPanel, target_link);
                    }

                    //Remove panel data of reference
                    string[] clean_lst = new string[]{"NAME", "ORDER", "PROD", "SYS", "LABEL"};
                    // The listed keys are set to null on the elevation-side record, and
                    // Main.objUpd is then called for the panel.
                    foreach(string it in clean_lst)
                    {
                        pdo10.set(it, null);
                    }
                    Main.objUpd(actPanel);

                    //Restore old textes
                    string[] old_txt = new string[] { };
                    // Restores the text saved before the first binding; if no OLD_TXT exists the
                    // current text stays.
                    if (pdo9.lobjGet("OLD_TXT", ref old_txt))
                    {
                        pdo9.set("TXT", old_txt);
                    }

                    DtaFilePointer.close(ref pdo9);
                    DtaFilePointer.close(ref pdo10);
                }
                else
                {
                    //----- Set panel -------------------------------------------------
                    Ename new_panel = new Ename();
                    // No preselection here; a cancelled pick leaves the data unchanged, and the
                    // refill at the end sets the checkbox back from the stored links.
                    new_panel = LspDlg.ObjSelect("PANEL", null, this.Handle.ToInt64());

                    //Athena panel is selected
                    if (new_panel != null)
                    {
                        DtaFilePointer pdo9 = DtaFilePointer.open(DtaType.dcnPanel, DtaFilePointer.kReadWrite, actPanel);
                        DtaFilePointer pdo10 = DtaFilePointer.open(DtaType.dcnElevation, DtaFilePointer.kReadWrite, actPanel);

                        //Save old txt only when not yet saved
                        string[] pdo11 = new string[] { };
                        string[] old_txt = new string[] { };
                        // OLD_TXT is saved only if none exists yet, so repeated rebinding keeps
                        // the text from before the first binding.
                        if (!pdo9.lobjGet("OLD_TXT", ref pdo11) && 
                            pdo9.lobjGet("TXT", ref old_txt))
                        {
                            pdo9.set("OLD_TXT", old_txt);
                        }

                        //----- Set new data panel --------------------------

                        double vt = 0.0;
                        // VT is read from the panel record before NAME is overwritten and is
                        // passed into the generated panel data.
                        pdo10.lobjGet("VT", ref vt);
                        //Bookkepp
                        Main.lobjMapRef(actPanel, new_panel);
                        pdo10.set("NAME", new_panel);

                        //Setting text PANEL
                        DataItem pdo12 = Main.panelGen(new_panel);
                        pdo12.set("NAME", new_panel);
                        pdo12.set("INSUNIT", (int)lUnit.kMillimeter);
                        //IMPORTANT- vt value has to be set in PanelgGen/Set
                        pdo12.set("VT", vt);

                        //Generate athena panel text
                        old_txt = new string[] { };
                        // Text is generated from the panelGen data with NAME, INSUNIT and VT set,
                        // then the data goes to the elevation record and the text to the panel
                        // record.
                        Main.objTxtGen(ref old_txt, pdo12);
                        pdo10.set(null, pdo12);

                        //Set text to ELEM PANEL
                        pdo9.set("TXT", old_txt);

                        Main.objUpd(actPanel);

                        DtaFilePointer.close(ref pdo9);
                        DtaFilePointer.close(ref pdo10);
                    }
                }
                // Refilling also resyncs the checkbox with the links actually stored, whichever
                // branch ran.
                ath_logi_elem_panel_defaults();
            }
            else if (key == "edit")
            {
                //Attach panel
                //----- BOOK --------------------------------------------------------------
                Ename new_panel = new Ename();
                // The picker opens on the current link; null means cancelled and only the refill
                // runs.
                new_panel = LspDlg.ObjSelect("PANEL", target_link_lazy, this.Handle.ToInt64());
                if (new_panel != null)
                {
                    //Catch textes old
                    DtaFilePointer pdo9 = DtaFilePointer.open(DtaType.dcnPanel, DtaFilePointer.kReadWrite, actPanel);
                    DtaFilePointer pdo10 = DtaFilePointer.open(DtaType.dcnElevation, DtaFilePointer.kReadWrite, actPanel);

                    //Save old txt only when not yet saved
                    string[] pdo11 = new string[] { };
                    string[] old_txt = new string[] { };
                    if (!pdo9.lobjGet("OLD_TXT", ref pdo11) && 
                        pdo9.lobjGet("TXT", ref old_txt))
                    {
                        pdo9.set("OLD_TXT", old_txt);
                    }

                    //Book keep
                    if (flag_target_link)
                    {
                        // The old reference is released before the new one is registered, so the
                        // map holds one link per panel.
                        Main.lobjMapUnref(actPanel, target_link);
                    }

                    //Set new panel
                    Main.lobjMapRef(actPanel, new_panel);
                    double vt = 0.0;
                    pdo10.lobjGet("VT", ref vt);
                    pdo10.set("NAME", new_panel);

                    //Setting text PANEL
                    DataItem result = Main.panelGen(new_panel);
                    result.set("INSUNIT", (int)lUnit.kMillimeter); //*REQUIRED* (for formating text)
                    //IMPORTANT- vt value has to be set in PanelgGen/Set
                    result.set("VT", vt); //ajust panel rotaion, on Std insert

                    //Generate panel text
                    old_txt = new string[] { };
                    Main.objTxtGen(ref old_txt, result);
                    pdo10.set(null, result);
                    
                    //Set text to ELEM PANEL
                    pdo9.set("TXT", old_txt);
                                
                    Main.objUpd(actPanel);

                    DtaFilePointer.close(ref pdo9);
                    DtaFilePointer.close(ref pdo10);
                }
                // Refills the tab, including the preview, from the updated links.
                ath_logi_elem_panel_defaults();
            }
        }

        /// <summary>
        /// Set Panel tab ctrl defaults
        /// </summary>
        private void ath_logi_elem_panel_defaults()
        {
            // Blocks the list and checkbox change events while the tab is filled.
            m_defaults_is_running = true;
            DataItem data = Main.cfgGet("*LOGI_ELEM*");
            if (data == null) { data = new DataItem(); }

            Ename elevation = new Ename();
            bool isAttached = _logiElemData.att_get("ORIG", ref elevation);
            Ename[] panels = LspFcn.LogiElemPanelLst(elevation);

            bool check_act_panel = false;
            Ename actPanel = new Ename();
            if (data.get("ACT_PANEL", ref actPanel))
            {
                check_act_panel = true;
            }
            // Unlike the action method, falling back to the first panel also sets check_act_panel,
            // so a non-empty panel list always gives a selection.
            if (!CplArray.Contains(panels, actPanel) && panels != null && panels.Length > 0)
            {
                actPanel = new Ename();
                actPanel = panels[0];
                check_act_panel = true;
            }

            bool flag_mount_link = false;
            bool flag_target_link = false;
            string mount_link = "";
            Ename target_link = new Ename();
            if (check_act_panel == true)
            {
                DtaFilePointer actPanelPtr = DtaFilePointer.open(DtaType.dcnElevation, DtaFilePointer.kReadWrite, actPanel);
                if (actPanelPtr.lobjGet("NAME", ref mount_link))
                {
                    flag_mount_link = true;
                }
                if (actPanelPtr.get("NAME", ref target_link))
                {
                    flag_target_link = true;
                }

                DtaFilePointer.close(ref actPanelPtr);
            }

            Ename target_link_lazy = new Ename();
            if (flag_target_link == true)
            {
                target_link_lazy = target_link;
            }
            else if (flag_mount_link && CplArray.Contains(Main.dictDir("ATH_PANEL"), mount_link))
            {
                target_link_lazy = Main.dictObj(new string[] {"ATH_PANEL", mount_link});
            }
            // The active panel is stored in both the config data object and _logiElemData, so
            // later panel actions find it.
            data.set("ACT_PANEL", actPanel);
            _logiElemData.att_set("ACT_PANEL", actPanel);

            // Set panel list
            this.lb_panel_lst.Items.Clear();
            int selected_index = -1;
            if (panels != null && panels.Length > 0)
            {
                for (int i = 0; i < panels.Length; i++)
                {
                    DtaFilePointer panelPtr = new DtaFilePointer();
                    panelPtr = DtaFilePointer.open(DtaType.dcnPanel, DtaFilePointer.kReadWrite, panels[i]);
                    string[] txt = new string[] { };
                    panelPtr.get("TXT", ref txt);
                    DtaFilePointer.close(ref panelPtr);
                    // Normalized panel text is joined with spaces into the row; a panel with no
                    // text shows "*".
                    txt = txt.Length > 0 ? Main.ldrTxtNrm(txt) : new string[] { "*" };

                    string item = cpl.lst_key(txt, " ");
                    this.lb_panel_lst.Items.Add(item);
                    if (actPanel.Equals(panels[i]))
                    {
                        selected_index = i;
                    }
                }
            }

            // Set controls action
            if (check_act_panel == true)
            {
                this.lb_panel_lst.Enabled = true;
                // The bound check protects SelectedIndex when the active panel was not found among
                // the rows.
                if (selected_index != -1 && selected_index < panels.Length)
                {
                    this.lb_panel_lst.SelectedIndex = selected_index;
                }
            }
            else
            {
                this.lb_panel_lst.Enabled = false;
            }

            // Select moves focus to the list box.
            this.lb_panel_lst.Select();
            // The checkbox is checked when either kind of link exists and is enabled only when an
            // active panel exists.
            this.chk_is_attach.Checked = flag_target_link || 
                flag_mount_link ? true : false;
            this.chk_is_attach.Enabled = check_act_panel ? true : false;

            if ( flag_target_link || flag_mount_link)
            {
                dp_panel_img.Visible = true;
                DtaFilePointer fpPanel = new DtaFilePointer();
                // The preview is drawn from the resolved link, opened as a build object, then
                // zoomed to fit.
                fpPanel = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, target_link_lazy);
                dp_panel_img.gdx().clear();
                dp_panel_img.gdx().AddDisplayList(Main.gdx_image_panel(fpPanel, null));
                DtaFilePointer.close(ref fpPanel);
                dp_panel_img.zoomExtents();
                btn_edit.Enabled = true;
            }
            else
            {
                dp_panel_img.Visible = false;
                btn_edit.Enabled = false;
            }

            if (isAttached == true)
            {
                DataItem dataPreview = new DataItem(data);
                dataPreview.set("MTX", null);
                image_logi(elevation, dataPreview);
            }
            else
            {
                dp_img.Enabled = false;
            }

            //Reset run marker
            this.m_defaults_is_running = false;           
        }


        /// <summary>
        /// Process action on admin tab page
        /// </summary>
        private void ath_logi_elem_admin_action(string key)
        {
            if (m_defaults_is_running == true)
            {
                return;
            }
            // This config item is passed unchanged to the preset writer, which returns 0 when it
            // is null.
            DataItem data = Main.cfgGet(new object[]{"*LOGI_ELEM*"});

            if (key == "object")
            {
                // Return code 2 closes the dialog; the caller reads m_ret.
                this.m_ret = 2;
                this.Close();
            }
            else if (key == "preset")
            {
                ath_logi_elem_preset(data);
                // After saving or removing a preset the tab is refilled so btn_preset_rem matches
                // the new state.
                ath_logi_elem_admin_defaults();
            }
            else if (key == "preset_rem")
            {
                ath_logi_elem_preset_rem();
                ath_logi_elem_admin_defaults();
            }
        }

        /// <summary>
        /// Set Admin tab ctrl defaults
        /// </summary>
        private void ath_logi_elem_admin_defaults()
        {
            m_defaults_is_running = true;
            DataItem data = Main.cfgGet("*LOGI_ELEM*");
            if (data == null) { data = new DataItem(); }

            //Set image to show user how the element will behave after save+running
            Ename elevation = new Ename();
            bool isAttached = _logiElemData.att_get("ORIG", ref elevation);
            if (isAttached == true)
            {
                DataItem dataPreview = new DataItem(data);
                dataPreview.set("MTX", null);
                image_logi(elevation, dataPreview);
            }
            else
            {
                dp_img.Enabled = false;
            }

            // A preset exists when the "*ATH_OBJ_PROP*" / "*LOGI_ELEM*" config node has any keys,
            // and only then can it be removed.
            DataItem pref_obj = Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*LOGI_ELEM*" });
            object[] keyListTest = new object[] { };
            if (pref_obj != null)
            {
                pref_obj.getKeyList(ref keyListTest);
            }
            btn_preset_rem.Enabled = keyListTest.Length > 0 ? true : false;

            m_defaults_is_running = false;
        }

        /// <summary>
        /// Generate image help to explan how element will located in building
        /// </summary>
        private void image_logi(Ename e, DataItem parm)
        {
            // Clears the old display list, re-enables the view, draws the new list and zooms to
            // fit.
            dp_img.gdx().clear();
            dp_img.Enabled = true;
            dp_img.gdx().AddDisplayList(Main.gdx_image_logi(e, parm));
            dp_img.zoomExtents();
        }

        /// <summary>
        /// Apply image update setting
        /// </summary>
        private void athLogiElemSettingCtrl1_UpdateImage(object sender, Ename e, DataItem parm)
        {
            // Lets the setting control redraw the shared preview with its own parameters, without
            // the MTX clearing the tab routines apply.
            image_logi(e, parm);
        }

        /// <summary>
        /// Clear image update setting
        /// </summary>
        private void athLogiElemSettingCtrl1_ClearImage(object sender, EventArgs e)
        {
            dp_img.Enabled = false;
        }

        #region Action element tab panels

        /// <summary>
        /// Nerest panel by click st 
        /// </summary>
        /// <param name="panel_lst">Panels to search in</param>
        /// <param name="px">Point searching from</param>
        /// <returns>Nearest panel</returns>
        private Ename ath_logi_elem_panel_search(Ename[] panel_lst, Point3d px)
        {
            // Each entry pairs a panel with its reference point; a panel with an empty outline or
            // failed statics gets the default Point3d.
            ArrayList pnts = new ArrayList();

            foreach (Ename it in panel_lst)
            {
                Point3d pnt = new Point3d();
                VertexArray poly = Main.gEVl(it, false); //no spline
                
                if (poly.len() > 0)
                {
                    // Outline points are sampled with a 0.01 tolerance, and the statics ps point
                    // serves as the panel's reference point.
                    Point3dArray ptslist = poly.pts(true, 0.01);

                    Statics st = new Statics();
                    if (Main.gPlStatics(ptslist, ref st))
                    {
                        pnt = new Point3d(st.ps);
                    }
                }
                pnts.Add(new object[]{it, pnt}); 
            }

            // Search
            Point3dArray pnts_list = new Point3dArray();
            for (int i = 0; i < pnts.Count; i++) //not perfekt but acad list does not work correct here
            {
                pnts_list.append((Point3d)((object[])pnts[i])[1]);
            }

            // Main.gNearP1 returns the point nearest to px; the loop below maps it back to its
            // panel by equality.
            Point3d pnt_nearest = Main.gNearP1(px, pnts_list);

            // Result
            Ename nearest_item = null;
            // If several panels share the nearest point the last one wins; with an empty list or
            // no match the result is null.
            for (int i = 0; i < pnts.Count; i++)
            {
                if (pnt_nearest.Equals((Point3d)((object[])pnts[i])[1]))
                {
                    nearest_item = new Ename();
                    nearest_item = (Ename) ((object[])pnts[i])[0];
                }
            }
            return nearest_item;
        }

        #endregion
        #region Action element tab administration

        /// <summary>
        /// Preset logi element to setting file
        /// </summary>
        public static int ath_logi_elem_preset(DataItem gen)
        {
            // With no data nothing is written and 0 is returned without a message.
            if (gen == null) { return 0; }

            string caerErr = "ATH";
            string applName = "*LOGI_ELEM*";

            DataItem i1 = new DataItem();
            i1.set("TYPE", "ELEM");
            string heading = Main.objGrpBez(i1, "-1");
        
            string fileAth = "";
            // The preference file is searched first; if not found, the DataLocal registry path
            // plus the file name is used.
            Main.cpl_file_find("ath_obj_prop.dex", ref fileAth);
            if (fileAth.Length == 0)
            {
                fileAth = Main.regRead(caerErr, "DataLocal") + "ath_obj_prop.dex";
            }

            DataItem fileGrpPref = new DataItem();
            if (fileAth.Length > 0)
            {
                // Existing file contents are read so that other presets in the file survive the
                // write below.
                fileGrpPref = Main.d_bread(null, fileAth);
            }

            // The session preset is cleared first, so keys missing from gen do not carry over from
            // an older preset.
            Main.cfgSet(new object[]{"*ATH_OBJ_PROP*", applName}, null);

            //Write all stand setting overwrite existing values
            string[] key_list = new string[] { "TYPE", "PART_FRAME", "PART_SASH", "PART_SYMBOL", "PART_FITTINGS" };
            
            // Keys are copied by type: strings, then integers, then values of any type, then
            // integer arrays; a key missing from gen is skipped.
            foreach (string key in key_list )
            {
                string value = "";
                if (gen.get(key, ref value))
                {
                    Main.cfgSet(new object[] {"*ATH_OBJ_PROP*", applName, key}, value);
                }
            }
            
            key_list = new string[]{"VIEW", "TXTGEN", "IS_LAY", "SYMBOL", "IS_DIM", "IS_ELEM_LABEL", "IS_FRAME_LABEL", 
                "IS_PANEL_LABEL", "IS_BAR_LABEL"};

            foreach (string key in key_list )
            {
                int value = 0;
                if (gen.get(key, ref value))
                {
                    Main.cfgSet(new object[] {"*ATH_OBJ_PROP*", applName, key}, value);
                }
            }

            key_list = new string[]{"LABEL_ELEM", "LABEL_FRAME", "LABEL_PANEL", "LABEL_BAR"};

            foreach (string key in key_list )
            {
                if (gen.get(key) != null)
                {
                    Main.cfgSet(new object[] {"*ATH_OBJ_PROP*", applName, key}, gen.get(key));
                }
            }

            key_list = new string[] {"TXTSEQU", "TXTLINE"};

            foreach (string key in key_list )
            {
                int[] value = new int[] {};
                if (gen.get(key, ref value))
                {
                    Main.cfgSet(new object[] {"*ATH_OBJ_PROP*", applName, key}, value);
                }
            }
            
            {
                DataItem new_pref_obj = null;
                // The assembled preset is read back from the config node and stored in the file
                // data under applName before the file is written.
                new_pref_obj = Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", applName });

                if (fileGrpPref != null)
                {
                    fileGrpPref.set(applName, new_pref_obj);
                }
                Main.d_bwrite(null, fileAth, fileGrpPref);

                string msgErr = heading + '\n';
                msgErr += Main.msgGet("ATH_LOGI_036", "Einstellungen gespeichert");
                DialogResult dlg = MessageBox.Show(msgErr,
                    Main.MsgBoxTitle(),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                // The message box has only an OK button, so the result is 1 unless the dialog ends
                // some other way.
                if (dlg != DialogResult.OK)
                    return 0;
                else
                    return 1;
            }
        }

        /// <summary>
        /// Remove present from dwg
        /// </summary>
        public static int ath_logi_elem_preset_rem()
        {
            string caerErr = "ATH";
            string applName = "*LOGI_ELEM*";

            // ATH item key
            DataItem i1 = new DataItem();
            i1.set("TYPE", "ELEM");

            string heading = Main.objGrpBez(i1, "-1");
            
            //Find PreferenceFile
            string fileAth = "";
            // Same file lookup as ath_logi_elem_preset, so saving and removing work on the same
            // file.
            Main.cpl_file_find("ath_obj_prop.dex", ref fileAth);
            if (fileAth.Length == 0)
            {
                fileAth = Main.regRead(caerErr, "DataLocal") + "ath_obj_prop.dex";
            }

            //Get file preferences
            DataItem fileGrpPref = new DataItem();
            if (fileAth.Length > 0)
            {
                fileGrpPref = Main.d_bread(null, fileAth);
            }

            // The preset is cleared in the session config and in the file data written below.
            Main.cfgSet(new object[] { "*ATH_OBJ_PROP*", applName}, null);
            if (fileGrpPref != null)
            {
                fileGrpPref.set(applName, null);
            }

            // Save default element settings to dex file
            Main.d_bwrite(null, fileAth, fileGrpPref);
            
            string msgErr = heading + '\n';
            msgErr += Main.msgGet("ATH_LOGI_111", "Vorgaben entfernt");
            DialogResult dlg = MessageBox.Show(msgErr,
                                Main.MsgBoxTitle(),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            // Returns 1 when the message is confirmed with OK, else 0.
            if (dlg != DialogResult.OK)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// STATIC: Get available positions from build 
        /// </summary>
        public static CplMap_Unsorted<int, string> ath_logi_object_positions(DtaFilePointer fp_obj)
        {
            // Result maps ELEVATION entry id to its NAME; a null pointer or missing subtree gives
            // an empty map.
            CplMap_Unsorted<int, string> map = new CplMap_Unsorted<int, string>();

            DataItem pref_data = null;
            DataKey pref_key = new DataKey();
            pref_key.set("ELEVATION");

            if (fp_obj != null)
            {
                pref_data = fp_obj.get(pref_key);
            }

            object[] dirAll = new object[] { };
            if (pref_data != null)
            {
                pref_data.getKeyList(ref dirAll);
            }

            // The empty key is dropped; remaining keys are cast to int. Example: keys "", 1 and 3
            // with NAME only on 3 give {3: name}.
            dirAll = CplArray.Remove(dirAll, "");

            for (int i = 0; i < dirAll.Length; i++)
            {
                string nme = "";
                if (fp_obj.lobjGet(new object[]{"ELEVATION", (int)dirAll[i], "NAME"}, ref nme))
                {
                    map.Add((int)dirAll[i], nme);
                }
            }

            //Return map
            return map;
        }


        #endregion
        #endregion

        #region Windows-Form-designer

        /// <summary>
        /// Bereinigen aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen, andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, then the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and subscribes the event handlers above; layout is
        /// suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogiElemDlg_Elevation));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_main = new System.Windows.Forms.TabPage();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.status_Cb = new System.Windows.Forms.ComboBox();
            this.lot_Cb = new System.Windows.Forms.ComboBox();
            this.nbrLbl = new System.Windows.Forms.Label();
            this.posLbl = new System.Windows.Forms.Label();
            this.tagLbl = new System.Windows.Forms.Label();
            this.statusLbl = new System.Windows.Forms.Label();
            this.losLbl = new System.Windows.Forms.Label();
            this.lbl_nbr = new System.Windows.Forms.Label();
            this.lbl_nbr_txt = new System.Windows.Forms.Label();
            this.tb_nbr = new SolriNia.Controls.cplTextBox();
            this.tb_position = new SolriNia.Controls.cplTextBox();
            this.lbl_position = new System.Windows.Forms.Label();
            this.tb_tag = new SolriNia.Controls.cplTextBox();
            this.lbl_tag = new System.Windows.Forms.Label();
            this.lbl_subtype = new System.Windows.Forms.Label();
            this.lot_label_lbl = new SolriNia.Controls.CplScrollLabel();
            this.project_label_lbl = new SolriNia.Controls.CplScrollLabel();
            this.lbl_msg = new System.Windows.Forms.Label();
            this.lot_lbl = new System.Windows.Forms.Label();
            this.pb_error = new System.Windows.Forms.PictureBox();
            this.lbl_dim = new System.Windows.Forms.Label();
            this.project_lbl = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lbl_serie = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lot_txt = new System.Windows.Forms.Label();
            this.lbl_view = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.project_txt = new System.Windows.Forms.Label();
            this.tb_label = new SolriNia.Controls.CplLabelTextBox();
            this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
            this.cb_country = new SolriNia.Controls.CplCountryComboBox();
            this.lbl12 = new System.Windows.Forms.Label();
            this.btn_logikal = new System.Windows.Forms.Button();
            this.tab_setting = new System.Windows.Forms.TabPage();
            this.athLogiElemSettingCtrl1 = new SolriNia.Controls.AthLogiElemElevationSettingCtrl();
            this.tab_panel = new System.Windows.Forms.TabPage();
            this.dp_panel_img = new SolriNia.Controls.CplDisplayImage();
            this.btn_edit = new System.Windows.Forms.Button();
            this.chk_is_attach = new System.Windows.Forms.CheckBox();
            this.lb_panel_lst = new System.Windows.Forms.ListBox();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.btn_preset_rem = new System.Windows.Forms.Button();
            this.btn_preset = new System.Windows.Forms.Button();
            this.btn_object = new System.Windows.Forms.Button();
            this.dp_img = new SolriNia.Controls.CplDisplayImage();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tab_main.SuspendLayout();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).BeginInit();
            this.tab_setting.SuspendLayout();
            this.tab_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_panel_img)).BeginInit();
            this.tab_admin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(586, 497);
            this.panel4.TabIndex = 0;
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.tab_main);
            this.TabCtrl.Controls.Add(this.tab_setting);
            this.TabCtrl.Controls.Add(this.tab_panel);
            this.TabCtrl.Controls.Add(this.tab_admin);
            this.TabCtrl.Location = new System.Drawing.Point(405, 9);
            this.TabCtrl.MinimumSize = new System.Drawing.Size(413, 452);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(413, 481);
            this.TabCtrl.TabIndex = 1;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_main
            // 
            this.tab_main.Controls.Add(this.gb1);
            this.tab_main.Controls.Add(this.btn_logikal);
            this.tab_main.Location = new System.Drawing.Point(4, 22);
            this.tab_main.Name = "tab_main";
            this.tab_main.Padding = new System.Windows.Forms.Padding(3);
            this.tab_main.Size = new System.Drawing.Size(405, 455);
            this.tab_main.TabIndex = 0;
            this.tab_main.Text = "Eigenschaften";
            this.tab_main.UseVisualStyleBackColor = true;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.status_Cb);
            this.gb1.Controls.Add(this.lot_Cb);
            this.gb1.Controls.Add(this.nbrLbl);
            this.gb1.Controls.Add(this.posLbl);
            this.gb1.Controls.Add(this.tagLbl);
            this.gb1.Controls.Add(this.statusLbl);
            this.gb1.Controls.Add(this.losLbl);
            this.gb1.Controls.Add(this.lbl_nbr);
            this.gb1.Controls.Add(this.lbl_nbr_txt);
            this.gb1.Controls.Add(this.tb_nbr);
            this.gb1.Controls.Add(this.tb_position);
            this.gb1.Controls.Add(this.lbl_position);
            this.gb1.Controls.Add(this.tb_tag);
            this.gb1.Controls.Add(this.lbl_tag);
            this.gb1.Controls.Add(this.lbl_subtype);
            this.gb1.Controls.Add(this.lot_label_lbl);
            this.gb1.Controls.Add(this.project_label_lbl);
            this.gb1.Controls.Add(this.lbl_msg);
            this.gb1.Controls.Add(this.lot_lbl);
            this.gb1.Controls.Add(this.pb_error);
            this.gb1.Controls.Add(this.lbl_dim);
            this.gb1.Controls.Add(this.project_lbl);
            this.gb1.Controls.Add(this.lbl11);
            this.gb1.Controls.Add(this.lbl_serie);
            this.gb1.Controls.Add(this.lbl10);
            this.gb1.Controls.Add(this.lot_txt);
            this.gb1.Controls.Add(this.lbl_view);
            this.gb1.Controls.Add(this.lbl7);
            this.gb1.Controls.Add(this.project_txt);
            this.gb1.Controls.Add(this.tb_label);
            this.gb1.Controls.Add(this.btn_label_edit);
            this.gb1.Controls.Add(this.cb_country);
            this.gb1.Controls.Add(this.lbl12);
            this.gb1.Location = new System.Drawing.Point(14, 6);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(385, 401);
            this.gb1.TabIndex = 28;
            this.gb1.TabStop = false;
            this.gb1.Text = "Eigenschaften";
            // 
            // status_Cb
            // 
            this.status_Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.status_Cb.FormattingEnabled = true;
            this.status_Cb.Location = new System.Drawing.Point(134, 231);
            this.status_Cb.Name = "status_Cb";
            this.status_Cb.Size = new System.Drawing.Size(170, 21);
            this.status_Cb.TabIndex = 47;
            this.status_Cb.Tag = "";
            this.status_Cb.SelectedIndexChanged += new System.EventHandler(this.status_Cb_SelectedIndexChanged);
            // 
            // lot_Cb
            // 
            this.lot_Cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lot_Cb.FormattingEnabled = true;
            this.lot_Cb.Location = new System.Drawing.Point(134, 204);
            this.lot_Cb.Name = "lot_Cb";
            this.lot_Cb.Size = new System.Drawing.Size(170, 21);
            this.lot_Cb.TabIndex = 46;
            this.lot_Cb.Tag = "";
            this.lot_Cb.SelectedIndexChanged += new System.EventHandler(this.lot_Cb_SelectedIndexChanged);
            // 
            // nbrLbl
            // 
            this.nbrLbl.AutoSize = true;
            this.nbrLbl.Location = new System.Drawing.Point(131, 181);
            this.nbrLbl.Name = "nbrLbl";
            this.nbrLbl.Size = new System.Drawing.Size(22, 13);
            this.nbrLbl.TabIndex = 45;
            this.nbrLbl.Tag = "";
            this.nbrLbl.Text = "nbr";
            // 
            // posLbl
            // 
            this.posLbl.AutoSize = true;
            this.posLbl.Location = new System.Drawing.Point(131, 155);
            this.posLbl.Name = "posLbl";
            this.posLbl.Size = new System.Drawing.Size(24, 13);
            this.posLbl.TabIndex = 44;
            this.posLbl.Tag = "";
            this.posLbl.Text = "pos";
            // 
            // tagLbl
            // 
            this.tagLbl.AutoSize = true;
            this.tagLbl.Location = new System.Drawing.Point(131, 129);
            this.tagLbl.Name = "tagLbl";
            this.tagLbl.Size = new System.Drawing.Size(22, 13);
            this.tagLbl.TabIndex = 43;
            this.tagLbl.Tag = "";
            this.tagLbl.Text = "tag";
            // 
            // statusLbl
            // 
            this.statusLbl.AutoSize = true;
            this.statusLbl.Location = new System.Drawing.Point(23, 234);
            this.statusLbl.Name = "statusLbl";
            this.statusLbl.Size = new System.Drawing.Size(37, 13);
            this.statusLbl.TabIndex = 41;
            this.statusLbl.Tag = "";
            this.statusLbl.Text = "Status";
            // 
            // losLbl
            // 
            this.losLbl.AutoSize = true;
            this.losLbl.Location = new System.Drawing.Point(23, 207);
            this.losLbl.Name = "losLbl";
            this.losLbl.Size = new System.Drawing.Size(24, 13);
            this.losLbl.TabIndex = 38;
            this.losLbl.Tag = "";
            this.losLbl.Text = "Los";
            // 
            // lbl_nbr
            // 
            this.lbl_nbr.AutoSize = true;
            this.lbl_nbr.Location = new System.Drawing.Point(23, 181);
            this.lbl_nbr.Name = "lbl_nbr";
            this.lbl_nbr.Size = new System.Drawing.Size(39, 13);
            this.lbl_nbr.TabIndex = 37;
            this.lbl_nbr.Tag = "";
            this.lbl_nbr.Text = "Anzahl";
            // 
            // lbl_nbr_txt
            // 
            this.lbl_nbr_txt.AutoSize = true;
            this.lbl_nbr_txt.Location = new System.Drawing.Point(256, 181);
            this.lbl_nbr_txt.Name = "lbl_nbr_txt";
            this.lbl_nbr_txt.Size = new System.Drawing.Size(41, 13);
            this.lbl_nbr_txt.TabIndex = 36;
            this.lbl_nbr_txt.Tag = "";
            this.lbl_nbr_txt.Text = "gesamt";
            // 
            // tb_nbr
            // 
            this.tb_nbr.Location = new System.Drawing.Point(134, 178);
            this.tb_nbr.Name = "tb_nbr";
            this.tb_nbr.Size = new System.Drawing.Size(114, 20);
            this.tb_nbr.TabIndex = 35;
            this.tb_nbr.Validating += new System.ComponentModel.CancelEventHandler(this.tb_nbr_Validating);
            // 
            // tb_position
            // 
            this.tb_position.Location = new System.Drawing.Point(134, 152);
            this.tb_position.Name = "tb_position";
            this.tb_position.Size = new System.Drawing.Size(114, 20);
            this.tb_position.TabIndex = 34;
            this.tb_position.Validating += new System.ComponentModel.CancelEventHandler(this.tb_position_Validating);
            // 
            // lbl_position
            // 
            this.lbl_position.AutoSize = true;
            this.lbl_position.Location = new System.Drawing.Point(23, 155);
            this.lbl_position.Name = "lbl_position";
            this.lbl_position.Size = new System.Drawing.Size(44, 13);
            this.lbl_position.TabIndex = 33;
            this.lbl_position.Tag = "";
            this.lbl_position.Text = "Position";
            // 
            // tb_tag
            // 
            this.tb_tag.Location = new System.Drawing.Point(134, 126);
            this.tb_tag.Name = "tb_tag";
            this.tb_tag.Size = new System.Drawing.Size(114, 20);
            this.tb_tag.TabIndex = 32;
            // 
            // lbl_tag
            // 
            this.lbl_tag.AutoSize = true;
            this.lbl_tag.Location = new System.Drawing.Point(23, 129);
            this.lbl_tag.Name = "lbl_tag";
            this.lbl_tag.Size = new System.Drawing.Size(78, 13);
            this.lbl_tag.TabIndex = 31;
            this.lbl_tag.Tag = "";
            this.lbl_tag.Text = "Kennung (Tag)";
            // 
            // lbl_subtype
            // 
            this.lbl_subtype.AutoSize = true;
            this.lbl_subtype.Location = new System.Drawing.Point(131, 25);
            this.lbl_subtype.Name = "lbl_subtype";
            this.lbl_subtype.Size = new System.Drawing.Size(44, 13);
            this.lbl_subtype.TabIndex = 29;
            this.lbl_subtype.Tag = "";
            this.lbl_subtype.Text = "subtype";
            // 
            // lot_label_lbl
            // 
            this.lot_label_lbl.BackColor = System.Drawing.SystemColors.Window;
            this.lot_label_lbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lot_label_lbl.Location = new System.Drawing.Point(259, 103);
            this.lot_label_lbl.Name = "lot_label_lbl";
            this.lot_label_lbl.ReadOnly = true;
            this.lot_label_lbl.Size = new System.Drawing.Size(120, 13);
            this.lot_label_lbl.TabIndex = 7;
            this.lot_label_lbl.Tag = "";
            this.lot_label_lbl.Text = "lot_label";
            // 
            // project_label_lbl
            // 
            this.project_label_lbl.BackColor = System.Drawing.SystemColors.Window;
            this.project_label_lbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.project_label_lbl.Location = new System.Drawing.Point(259, 77);
            this.project_label_lbl.Name = "project_label_lbl";
            this.project_label_lbl.ReadOnly = true;
            this.project_label_lbl.Size = new System.Drawing.Size(120, 13);
            this.project_label_lbl.TabIndex = 2;
            this.project_label_lbl.Tag = "";
            this.project_label_lbl.Text = "project_label";
            // 
            // lbl_msg
            // 
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Location = new System.Drawing.Point(51, 372);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(28, 13);
            this.lbl_msg.TabIndex = 26;
            this.lbl_msg.Tag = "";
            this.lbl_msg.Text = "error";
            // 
            // lot_lbl
            // 
            this.lot_lbl.AutoSize = true;
            this.lot_lbl.Location = new System.Drawing.Point(131, 103);
            this.lot_lbl.Name = "lot_lbl";
            this.lot_lbl.Size = new System.Drawing.Size(18, 13);
            this.lot_lbl.TabIndex = 6;
            this.lot_lbl.Tag = "";
            this.lot_lbl.Text = "lot";
            // 
            // pb_error
            // 
            this.pb_error.BackColor = System.Drawing.Color.Transparent;
            this.pb_error.Image = global::SolriNia.Properties.Resources.attention;
            this.pb_error.Location = new System.Drawing.Point(28, 372);
            this.pb_error.Name = "pb_error";
            this.pb_error.Size = new System.Drawing.Size(14, 14);
            this.pb_error.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_error.TabIndex = 25;
            this.pb_error.TabStop = false;
            // 
            // lbl_dim
            // 
            this.lbl_dim.AutoSize = true;
            this.lbl_dim.Location = new System.Drawing.Point(134, 286);
            this.lbl_dim.Name = "lbl_dim";
            this.lbl_dim.Size = new System.Drawing.Size(24, 13);
            this.lbl_dim.TabIndex = 9;
            this.lbl_dim.Tag = "";
            this.lbl_dim.Text = "bxh";
            // 
            // project_lbl
            // 
            this.project_lbl.AutoSize = true;
            this.project_lbl.Location = new System.Drawing.Point(131, 77);
            this.project_lbl.Name = "project_lbl";
            this.project_lbl.Size = new System.Drawing.Size(39, 13);
            this.project_lbl.TabIndex = 1;
            this.project_lbl.Tag = "";
            this.project_lbl.Text = "project";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(23, 286);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(46, 13);
            this.lbl11.TabIndex = 8;
            this.lbl11.Tag = "";
            this.lbl11.Text = "Abmaße";
            // 
            // lbl_serie
            // 
            this.lbl_serie.AutoSize = true;
            this.lbl_serie.Location = new System.Drawing.Point(134, 260);
            this.lbl_serie.Name = "lbl_serie";
            this.lbl_serie.Size = new System.Drawing.Size(29, 13);
            this.lbl_serie.TabIndex = 7;
            this.lbl_serie.Tag = "";
            this.lbl_serie.Text = "serie";
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(23, 260);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(31, 13);
            this.lbl10.TabIndex = 6;
            this.lbl10.Tag = "";
            this.lbl10.Text = "Serie";
            // 
            // lot_txt
            // 
            this.lot_txt.AutoSize = true;
            this.lot_txt.Location = new System.Drawing.Point(23, 103);
            this.lot_txt.Name = "lot_txt";
            this.lot_txt.Size = new System.Drawing.Size(79, 13);
            this.lot_txt.TabIndex = 5;
            this.lot_txt.Tag = "";
            this.lot_txt.Text = "Teilauftrag/Los";
            // 
            // lbl_view
            // 
            this.lbl_view.AutoSize = true;
            this.lbl_view.Location = new System.Drawing.Point(131, 51);
            this.lbl_view.Name = "lbl_view";
            this.lbl_view.Size = new System.Drawing.Size(68, 13);
            this.lbl_view.TabIndex = 1;
            this.lbl_view.Tag = "";
            this.lbl_view.Text = "Innenansicht";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(20, 51);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(42, 13);
            this.lbl7.TabIndex = 0;
            this.lbl7.Tag = "";
            this.lbl7.Text = "Ansicht";
            // 
            // project_txt
            // 
            this.project_txt.AutoSize = true;
            this.project_txt.Location = new System.Drawing.Point(23, 77);
            this.project_txt.Name = "project_txt";
            this.project_txt.Size = new System.Drawing.Size(41, 13);
            this.project_txt.TabIndex = 0;
            this.project_txt.Tag = "";
            this.project_txt.Text = "Auftrag";
            // 
            // tb_label
            // 
            this.tb_label.Location = new System.Drawing.Point(134, 336);
            this.tb_label.Name = "tb_label";
            this.tb_label.Size = new System.Drawing.Size(170, 20);
            this.tb_label.TabIndex = 13;
            this.tb_label.Validating += new System.ComponentModel.CancelEventHandler(this.tb_label_Validating);
            // 
            // btn_label_edit
            // 
            this.btn_label_edit.Location = new System.Drawing.Point(310, 308);
            this.btn_label_edit.Name = "btn_label_edit";
            this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_label_edit.TabIndex = 12;
            this.btn_label_edit.Tag = "";
            this.btn_label_edit.Text = "...";
            this.btn_label_edit.UseVisualStyleBackColor = true;
            this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
            // 
            // cb_country
            // 
            this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_country.FormattingEnabled = true;
            this.cb_country.Location = new System.Drawing.Point(134, 309);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(170, 21);
            this.cb_country.TabIndex = 11;
            this.cb_country.Tag = "";
            this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
            // 
            // lbl12
            // 
            this.lbl12.AutoSize = true;
            this.lbl12.Location = new System.Drawing.Point(23, 312);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(69, 13);
            this.lbl12.TabIndex = 10;
            this.lbl12.Tag = "";
            this.lbl12.Text = "Bezeichnung";
            // 
            // btn_logikal
            // 
            this.btn_logikal.Location = new System.Drawing.Point(14, 413);
            this.btn_logikal.Name = "btn_logikal";
            this.btn_logikal.Size = new System.Drawing.Size(387, 23);
            this.btn_logikal.TabIndex = 24;
            this.btn_logikal.Text = "LogiKal...";
            this.btn_logikal.UseVisualStyleBackColor = true;
            this.btn_logikal.Click += new System.EventHandler(this.btn_logikal_Click);
            // 
            // tab_setting
            // 
            this.tab_setting.Controls.Add(this.athLogiElemSettingCtrl1);
            this.tab_setting.Location = new System.Drawing.Point(4, 22);
            this.tab_setting.Name = "tab_setting";
            this.tab_setting.Padding = new System.Windows.Forms.Padding(3);
            this.tab_setting.Size = new System.Drawing.Size(405, 455);
            this.tab_setting.TabIndex = 1;
            this.tab_setting.Text = "Einstellungen";
            this.tab_setting.UseVisualStyleBackColor = true;
            // 
            // athLogiElemSettingCtrl1
            // 
            this.athLogiElemSettingCtrl1.Location = new System.Drawing.Point(6, 6);
            this.athLogiElemSettingCtrl1.Name = "athLogiElemSettingCtrl1";
            this.athLogiElemSettingCtrl1.Size = new System.Drawing.Size(399, 516);
            this.athLogiElemSettingCtrl1.TabIndex = 0;
            // 
            // tab_panel
            // 
            this.tab_panel.Controls.Add(this.dp_panel_img);
            this.tab_panel.Controls.Add(this.btn_edit);
            this.tab_panel.Controls.Add(this.chk_is_attach);
            this.tab_panel.Controls.Add(this.lb_panel_lst);
            this.tab_panel.Location = new System.Drawing.Point(4, 22);
            this.tab_panel.Name = "tab_panel";
            this.tab_panel.Padding = new System.Windows.Forms.Padding(3);
            this.tab_panel.Size = new System.Drawing.Size(405, 455);
            this.tab_panel.TabIndex = 2;
            this.tab_panel.Text = "Füllungen";
            this.tab_panel.UseVisualStyleBackColor = true;
            // 
            // dp_panel_img
            // 
            this.dp_panel_img.BackColor = System.Drawing.SystemColors.Control;
            this.dp_panel_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.dp_panel_img.Location = new System.Drawing.Point(22, 195);
            this.dp_panel_img.Name = "dp_panel_img";
            this.dp_panel_img.Size = new System.Drawing.Size(360, 94);
            this.dp_panel_img.TabIndex = 28;
            this.dp_panel_img.TabStop = false;
            // 
            // btn_edit
            // 
            this.btn_edit.Location = new System.Drawing.Point(347, 155);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_edit.TabIndex = 2;
            this.btn_edit.Tag = "";
            this.btn_edit.Text = "...";
            this.btn_edit.UseVisualStyleBackColor = true;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // chk_is_attach
            // 
            this.chk_is_attach.AutoSize = true;
            this.chk_is_attach.Location = new System.Drawing.Point(18, 159);
            this.chk_is_attach.Name = "chk_is_attach";
            this.chk_is_attach.Size = new System.Drawing.Size(110, 17);
            this.chk_is_attach.TabIndex = 1;
            this.chk_is_attach.Text = "ATHENA- Füllung";
            this.chk_is_attach.UseVisualStyleBackColor = true;
            this.chk_is_attach.CheckedChanged += new System.EventHandler(this.chk_is_attach_CheckedChanged);
            // 
            // lb_panel_lst
            // 
            this.lb_panel_lst.FormattingEnabled = true;
            this.lb_panel_lst.Location = new System.Drawing.Point(18, 15);
            this.lb_panel_lst.Name = "lb_panel_lst";
            this.lb_panel_lst.Size = new System.Drawing.Size(365, 134);
            this.lb_panel_lst.TabIndex = 0;
            this.lb_panel_lst.SelectedIndexChanged += new System.EventHandler(this.lb_panel_lst_SelectedIndexChanged);
            // 
            // tab_admin
            // 
            this.tab_admin.Controls.Add(this.btn_preset_rem);
            this.tab_admin.Controls.Add(this.btn_preset);
            this.tab_admin.Controls.Add(this.btn_object);
            this.tab_admin.Location = new System.Drawing.Point(4, 22);
            this.tab_admin.Name = "tab_admin";
            this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
            this.tab_admin.Size = new System.Drawing.Size(405, 455);
            this.tab_admin.TabIndex = 3;
            this.tab_admin.Text = "Verwaltung";
            this.tab_admin.UseVisualStyleBackColor = true;
            // 
            // btn_preset_rem
            // 
            this.btn_preset_rem.Location = new System.Drawing.Point(270, 209);
            this.btn_preset_rem.Name = "btn_preset_rem";
            this.btn_preset_rem.Size = new System.Drawing.Size(120, 23);
            this.btn_preset_rem.TabIndex = 13;
            this.btn_preset_rem.Tag = "";
            this.btn_preset_rem.Text = "Vorgabe entfernen";
            this.btn_preset_rem.UseVisualStyleBackColor = true;
            this.btn_preset_rem.Click += new System.EventHandler(this.btn_preset_rem_Click);
            // 
            // btn_preset
            // 
            this.btn_preset.Location = new System.Drawing.Point(270, 180);
            this.btn_preset.Name = "btn_preset";
            this.btn_preset.Size = new System.Drawing.Size(120, 23);
            this.btn_preset.TabIndex = 12;
            this.btn_preset.Tag = "";
            this.btn_preset.Text = "Als Vorgabe";
            this.btn_preset.UseVisualStyleBackColor = true;
            this.btn_preset.Click += new System.EventHandler(this.btn_preset_Click);
            // 
            // btn_object
            // 
            this.btn_object.Location = new System.Drawing.Point(270, 151);
            this.btn_object.Name = "btn_object";
            this.btn_object.Size = new System.Drawing.Size(120, 23);
            this.btn_object.TabIndex = 11;
            this.btn_object.Tag = "";
            this.btn_object.Text = "Objekt <";
            this.btn_object.UseVisualStyleBackColor = true;
            this.btn_object.Click += new System.EventHandler(this.btn_object_Click);
            // 
            // dp_img
            // 
            this.dp_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dp_img.BackColor = System.Drawing.SystemColors.Control;
            this.dp_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.dp_img.Location = new System.Drawing.Point(14, 31);
            this.dp_img.MinimumSize = new System.Drawing.Size(385, 430);
            this.dp_img.Name = "dp_img";
            this.dp_img.Size = new System.Drawing.Size(385, 459);
            this.dp_img.TabIndex = 47;
            this.dp_img.TabStop = false;
            this.dp_img.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dp_img_MouseDown);
            // 
            // LogiElemDlg_Elevation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 529);
            this.Controls.Add(this.TabCtrl);
            this.Controls.Add(this.dp_img);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(839, 567);
            this.Name = "LogiElemDlg_Elevation";
            this.Text = "LogiKal - Element";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.dp_img, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.panel4.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.tab_main.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).EndInit();
            this.tab_setting.ResumeLayout(false);
            this.tab_panel.ResumeLayout(false);
            this.tab_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp_panel_img)).EndInit();
            this.tab_admin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dp_img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
