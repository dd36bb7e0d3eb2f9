/*
 * Runs the project-manager dialog, where the user browses a tree of projects, lots and groups,
 * adds, removes, renames and imports them, and edits the selected object's properties, tagging
 * counters and address on three tabs. The selection and display state live in the shared
 * configuration store under the "*BUILD*" section: ACT (0 means no active object), OBJ (the
 * selected object), MODE (the visible tab) and COUNTRY (the label language). The control event
 * handlers pass a string key to one of four action methods, which reopen the selected object's
 * data, write the change and, where needed, call the matching defaults method to repaint the
 * controls. The defaults methods raise m_defaults_is_running while they set control values, and
 * all four action methods return at once while it is set, so changes made by code to checkboxes or
 * the country list are not written back. Static helpers below rebuild an object's derived fields
 * and generated text, stamp change times and list lots and groups.
 */
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Properties;
using DalreLor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolriNia.Dialoge {

    /// <summary>
    /// --- DOTNET ONLY ---
    /// </summary>
    public class BuildAdminDlg : CplForm {

        /// <summary>
        /// Builds the designer controls and sets m_isInitialized. The tree view and all data-driven
        /// content are created later in DlgInit, so project_tv stays null until that method has
        /// run.
        /// </summary>
        public BuildAdminDlg(IntPtr hWnd) {
            // Wir laden das Dlg und seine Komponenten
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// Finishes the setup the constructor leaves out: sets the title, help identifiers and
        /// resource maps, creates the tree view in code and docks it into panel3, and then fills
        /// every control from the stored *BUILD* state.
        /// </summary>
        public override void DlgInit() {
            setFormText("ATH_BUILD_001", "Projektmanager"); // -----
            m_helpTopic = "~_BUILD_ADMIN"; // -------------------- Help
            m_bez = "BUILD_ADMIN"; // ---------------------------- Help
            setRscMAP(); // -------------------------------------- RSC
            setHelpMAP(); // ------------------------------------- HLP
            // The tree view is created here, not in InitializeComponent. Every handler that
            // touches project_tv depends on this having run first.
            project_tv = new CplBuildTreeView();
            project_tv.ContextMenuStrip = contextMenuStrip1;
            project_tv.HideSelection = false;
            project_tv.Location = new System.Drawing.Point(12, 34);
            project_tv.Name = "project_tv";
            project_tv.Size = new System.Drawing.Size(365, 290);
            project_tv.TabIndex = 1;
            // Each change of the tree selection runs the "project" path of ath_build_main_action0.
            // This holds whether the user or code changes the selection, because AfterSelect fires
            // in both cases.
            project_tv.AfterSelect += new TreeViewEventHandler(project_tv_AfterSelect);
            // DockStyle.Fill makes the tree take up panel3's client area, so the Location and Size
            // set above have no lasting effect.
            project_tv.Dock = DockStyle.Fill;
            panel3.Controls.Add(project_tv);
            // Set before the first reload, so that reload already runs with groups hidden.
            project_tv._groupsVisible = false;
            project_tv.reload();

            // Am Schluss der Dialoginitialisierung rufen wir die defaults-
            // Funktion auf. In dieser Funktion werden die Steuerelemente
            // die im Dialog sitzen mit den Werten geladen die sie bei Dialog-
            // beginn bereits enthalten.
            ath_build_main_defaults0(); ath_build_main_defaults();
        }

        /// <summary>
        /// Hilfsfunktion die sich um Resource kuemmert.
        /// Fuer jeden Stuerzelement dessen Text veraendert
        /// wird sollte hier ein Eintrag erscheinen.
        /// </summary>
        private void setRscMAP() {
            // Each entry binds a control by its Name to a resource key and a fallback text. The
            // upd call at the end of this method applies the whole map in one pass.
            RSC_MAP.Add(new CtrlResourceItem(add_btn.Name, "ATH_BUILD_002\\...", "Hinzufuegen..."));
            RSC_MAP.Add(new CtrlResourceItem(rem_btn.Name, "ATH_BUILD_003", "Entfernen"));
            RSC_MAP.Add(new CtrlResourceItem(rename_btn.Name, "ATH_BUILD_004\\...", "Umbenennen..."));
            RSC_MAP.Add(new CtrlResourceItem(import_btn.Name, "ATH_BUILD_005\\...", "Import..."));
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_BUILD_042", "Schließen"));
            RSC_MAP.Add(new CtrlResourceItem(main_tab.Name, "ATH_BUILD_006", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(label_lbl.Name, "ATH_BUILD_007", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl5.Name, "ATH_BUILD_012", "Architekt"));
            RSC_MAP.Add(new CtrlResourceItem(lbl7.Name, "ATH_BUILD_013", "Hersteller"));
            RSC_MAP.Add(new CtrlResourceItem(lbl9.Name, "ATH_BUILD_014", "Sachbearbeiter"));
            RSC_MAP.Add(new CtrlResourceItem(lbl11.Name, "ATH_BUILD_015", "Bauphase"));
            RSC_MAP.Add(new CtrlResourceItem(lbl13.Name, "ATH_BUILD_016", "Baukennung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl15.Name, "ATH_BUILD_017", "Lage"));
            RSC_MAP.Add(new CtrlResourceItem(lbl17.Name, "ATH_BUILD_018", "Etage"));
            RSC_MAP.Add(new CtrlResourceItem(tagging_tab.Name, "ATH_BUILD_040", "Kennung (Tag)"));
            RSC_MAP.Add(new CtrlResourceItem(lbl4.Name, "ATH_BUILD_043", "Stäbe"));
            RSC_MAP.Add(new CtrlResourceItem(label1.Name, "ATH_BUILD_044", "Füllungen"));
            RSC_MAP.Add(new CtrlResourceItem(lbl6.Name, "ATH_BUILD_045", "Einsatzelemente"));
            RSC_MAP.Add(new CtrlResourceItem(address_tab.Name, "ATH_BUILD_041", "Adresse"));
            // The address-tab labels take their keys from the ATH_LOGI_ group, unlike the other
            // entries in this map.
            RSC_MAP.Add(new CtrlResourceItem(label2.Name, "ATH_LOGI_068", "Anrede"));
            RSC_MAP.Add(new CtrlResourceItem(label3.Name, "ATH_LOGI_069", "Name1"));
            RSC_MAP.Add(new CtrlResourceItem(label4.Name, "ATH_LOGI_070", "Name2"));
            RSC_MAP.Add(new CtrlResourceItem(lbl8.Name, "ATH_LOGI_071", "Strasse"));
            RSC_MAP.Add(new CtrlResourceItem(label5.Name, "ATH_LOGI_072", "PLZ, Ort"));
            RSC_MAP.Add(new CtrlResourceItem(lbl10.Name, "ATH_LOGI_073", "Land"));
            RSC_MAP.Add(new CtrlResourceItem(label6.Name, "ATH_BUILD_028", "Telefon"));
            RSC_MAP.Add(new CtrlResourceItem(lbl12.Name, "ATH_BUILD_029", "Telefon2"));
            RSC_MAP.Add(new CtrlResourceItem(label7.Name, "ATH_LOGI_075", "Fax"));
            RSC_MAP.Add(new CtrlResourceItem(lbl14.Name, "ATH_BUILD_030", "E-mail"));
            RSC_MAP.Add(new CtrlResourceItem(label8.Name, "ATH_BUILD_031", "Internet"));
            // Runs once, after every entry is in place.
            this.upd("RSC", this.Controls);
        }

        /// <summary>
        /// Hilfsfunktion die sich um Resource fuer den Statusbar
        /// kuemmert.
        /// </summary>
        private void setHelpMAP() {
            // btn_OK, btn_Cancel and btn_Help are not declared in this class, so they are members
            // of the CplForm base. Each gets a help text key and a fallback text.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void project_tv_AfterSelect(object sender, TreeViewEventArgs e) {
            // Lets the tree apply the new selection, then repaints the counters and the tab that
            // MODE names.
            ath_build_main_action0("project");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void add_btn_Click(object sender, EventArgs e) {
            // Shares the "add" key with the context-menu item, so both open the same new-object
            // dialog.
            ath_build_main_action0("add");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void rem_btn_Click(object sender, EventArgs e) {
            // Removes the selected object and everything under its SUB list. The "rem" branch of
            // ath_build_main_action0 then chooses which node becomes selected next.
            ath_build_main_action0("rem");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void rename_btn_Click(object sender, EventArgs e) {
            // Opens the rename dialog. The tree reloads afterwards even when nothing was renamed.
            ath_build_main_action0("rename");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void import_btn_Click(object sender, EventArgs e) {
            // Runs the drawing import. The tree reloads only when at least one object was created.
            ath_build_main_action0("import");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e) {
            // Stores the newly shown tab in MODE, so later tree commands repaint the same tab.
            ath_build_main_action0("tab_change");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void add_context_menu_Click(object sender, EventArgs e) {
            // Context-menu counterpart of add_btn, with the same key.
            ath_build_main_action0("add");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void rem_context_menu_Click(object sender, EventArgs e) {
            // Whether this item can be clicked at all depends on contextMenuStrip1_Opening, which
            // recomputes its Enabled state each time the menu opens.
            ath_build_main_action0("rem");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void rename_context_menu_Click(object sender, EventArgs e) {
            // Context-menu counterpart of rename_btn. Its Enabled state copies the button's state.
            ath_build_main_action0("rename");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void country_cb_SelectedIndexChanged(object sender, EventArgs e) {
            // Goes to ath_build_main_action, not action0. When a defaults method calls
            // selectCountry, the guard flag keeps this handler from writing the country back.
            ath_build_main_action("country");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void label_edit_btn_Click(object sender, EventArgs e) {
            // Opens the label editor. The new label is written only when the editor returns a
            // non-empty text.
            ath_build_main_action("label_edit");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void label_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Validating fires on every focus loss, even without edits. The Modified check keeps a
            // mere pass through the box from storing LABEL, reloading the tree and stamping the
            // time.
            if ((sender as cplTextBox).Modified) ath_build_main_action("label");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void offer_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores OFFER only after a real edit, for the same reason as the label box.
            if ((sender as cplTextBox).Modified) ath_build_main_action("offer");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void is_architect_chk_CheckedChanged(object sender, EventArgs e) {
            // Checking and unchecking both arrive here. The is_architect branch reads Checked to
            // tell the two apart.
            ath_build_main_action("is_architect");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void architect_tb_Leave(object sender, EventArgs e) {
            // Leave fires on every focus loss, edited or not, so each pass through this box
            // rewrites ARCHITECT and stamps the change time.
            ath_build_main_action("architect");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void is_manufacturer_chk_CheckedChanged(object sender, EventArgs e) {
            // Same checkbox pattern as the architect field, applied to MANUFACTURER.
            ath_build_main_action("is_manufacturer");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void manufacturer_tb_Leave(object sender, EventArgs e) {
            // Stores MANUFACTURER on every focus loss, with no check for an edit.
            ath_build_main_action("manufacturer");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void is_person_chk_CheckedChanged(object sender, EventArgs e) {
            // Same checkbox pattern, applied to PERSONINCHARGE.
            ath_build_main_action("is_person");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void person_tb_Leave(object sender, EventArgs e) {
            // Stores PERSONINCHARGE on every focus loss.
            ath_build_main_action("person");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void is_phase_chk_CheckedChanged(object sender, EventArgs e) {
            // Same checkbox pattern, applied to PHASE.
            ath_build_main_action("is_phase");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void phase_tb_Leave(object sender, EventArgs e) {
            // Stores PHASE on every focus loss.
            ath_build_main_action("phase");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void is_build_chk_CheckedChanged(object sender, EventArgs e) {
            // Same checkbox pattern, applied to BUILD_ID.
            ath_build_main_action("is_build");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void build_tb_Leave(object sender, EventArgs e) {
            // Stores BUILD_ID on every focus loss.
            ath_build_main_action("build");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void is_location_chk_CheckedChanged(object sender, EventArgs e) {
            // Same checkbox pattern, applied to LOCATION.
            ath_build_main_action("is_location");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void location_tb_Leave(object sender, EventArgs e) {
            // Stores LOCATION on every focus loss.
            ath_build_main_action("location");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void is_floor_chk_CheckedChanged(object sender, EventArgs e) {
            // Same checkbox pattern, applied to FLOOR.
            ath_build_main_action("is_floor");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void floor_tb_Leave(object sender, EventArgs e) {
            // Stores FLOOR on every focus loss.
            ath_build_main_action("floor");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void txtgen_btn_Click(object sender, EventArgs e) {
            // First rebuilds the object's derived data, then opens the text-generator dialog.
            ath_build_main_action("txtgen");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void bar_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores the bar counter under TAG/BAR, but only after an edit.
            if ((sender as cplTextBox).Modified) ath_build_tagging_action("bar");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void panel_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores the panel counter under TAG/PANEL, but only after an edit.
            if ((sender as cplTextBox).Modified) ath_build_tagging_action("panel");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void elem_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores the element counter under TAG/ELEM, but only after an edit.
            if ((sender as cplTextBox).Modified) ath_build_tagging_action("elem");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void is_address_chk_CheckedChanged(object sender, EventArgs e) {
            // Checking copies the current address values into the object's own ADDRESS fields.
            // Unchecking empties those fields.
            ath_build_address_action("is_address");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void title_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/TITLE after an edit.
            if ((sender as cplTextBox).Modified) ath_build_address_action("title");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void name1_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/NAME1 after an edit.
            if ((sender as cplTextBox).Modified) ath_build_address_action("name1");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void name2_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/NAME2 after an edit.
            if ((sender as cplTextBox).Modified) ath_build_address_action("name2");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void street_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/STREET after an edit.
            if ((sender as cplTextBox).Modified) ath_build_address_action("street");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void zip_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/ZIP after an edit.
            if ((sender as cplTextBox).Modified) ath_build_address_action("zip");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void place_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/PLACE after an edit.
            if ((sender as cplTextBox).Modified) ath_build_address_action("place");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void country_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/COUNTRY after an edit. This is the address field, not the *BUILD*
            // label country.
            if ((sender as cplTextBox).Modified) ath_build_address_action("country");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void phone_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/PHONE after an edit.
            if ((sender as cplTextBox).Modified) ath_build_address_action("phone");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void phone2_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/PHONE2 after an edit.
            if ((sender as cplTextBox).Modified) ath_build_address_action("phone2");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void fax_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/FAX after an edit.
            if ((sender as cplTextBox).Modified) ath_build_address_action("fax");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void mail_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/MAIL after an edit.
            if ((sender as cplTextBox).Modified) ath_build_address_action("mail");
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// </summary>
        private void url_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Stores ADDRESS/URL after an edit.
            if ((sender as cplTextBox).Modified) ath_build_address_action("url");
        }

        private void ath_build_main_action0(string key) {
            // Skipped while a defaults method is filling controls, so events raised by that
            // filling are not treated as user commands.
            if (m_defaults_is_running) return;
            int act_mode = 0; DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                    "ACT" }, ref act_mode);
            // ACT 0 means no active object. In that case the pointer is not opened, and the remove
            // branch does not clear local data through it.
            bool is_nil = 0 == act_mode;
            DalreLor.Ename obj = new DalreLor.Ename();
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            bool obj_is_set = DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                        "OBJ" }, ref obj);
            // When OBJ is missing or ACT is 0, the new unopened pointer is kept, so the calls
            // below still have an object. If open itself returns null, the method ends with
            // nothing done.
            if (obj_is_set && !is_nil) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD,
                    DalreLor.DtaFilePointer.kReadWrite, obj, null);
            if (obj_fp_xr is null) return;
            // MODE is read before the command runs, so the repaint below targets the tab that was
            // visible when the command started.
            string active_mode = ""; // Anzeigemodus
            DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                "MODE" }, ref active_mode);
            bool is_project = false;
            // is_project here only marks that the tree changed and needs a repaint. It does not
            // say the object is a project.
            if ("project" == key) {
                project_tv.action();
                is_project = true;
            } else if ("add" == key) {
                // callingDlg is reset to an empty string before each new-object dialog.
                BuildObjNewDlg.callingDlg = "";
                if (BuildObjNewDlg.ath_build_obj_new()) {
                    project_tv.reload();
                    is_project = true;
                }
            } else if ("rem" == key) {
                // Purges the object and, depth first, everything under its SUB list, before the
                // tree selection moves.
                cpl_build_purge(obj); // Objekt loeschen
                // Clears local data through the still-open pointer, but only when an object was
                // active.
                if (!is_nil) obj_fp_xr.lobjSet(null, null);
                // The next selection is the previous sibling if there is one, otherwise the
                // parent. When the node has neither, predecessor is null.
                TreeNode predecessor = null == project_tv.SelectedNode.PrevNode ? project_tv.SelectedNode.Parent : project_tv.SelectedNode.PrevNode;
                // contains_keyKey is true when the tree's map does not hold predecessor. The
                // branch below needs it to be false.
                bool contains_keyKey = !project_tv.Map.ContainsKey(predecessor);
                if (null != predecessor && !contains_keyKey) {
                    // The predecessor's object becomes OBJ, and ACT drops by one with a floor of
                    // 0. For example, ACT 2 becomes 1 and ACT 0 stays 0.
                    DalreLor.Ename ponter = project_tv.Map[predecessor];
                    DalreLor.Main.cfgSet(new object[] { "*BUILD*",
                        "OBJ" }, ponter);
                    DalreLor.Main.cfgSet(new object[] { "*BUILD*",
                        "ACT" }, Math.Max(0, act_mode - 1));
                } else {
                    // With no mapped predecessor, OBJ is cleared and ACT set to 0. Every defaults
                    // method treats that as the empty state.
                    DalreLor.Main.cfgSet(new object[] { "*BUILD*",
                        "OBJ" }, null);
                    DalreLor.Main.cfgSet(new object[] { "*BUILD*",
                        "ACT" }, 0);
                }
                project_tv.reload();
                is_project = true;
            } else if ("rename" == key) {
                // The rename dialog works on its own. The tree reloads afterwards either way.
                BuildObjRenameDlg.ath_build_obj_rename_menu();
                project_tv.reload();
                is_project = true;
            } else if ("import" == key) {
                // Reloads and repaints only when the import created at least one object.
                if (ath_dwg_build_import()) {
                    project_tv.reload();
                    is_project = true;
                }
            }
            // Repaints the counters and buttons first, then only the tab that MODE names. A MODE
            // value matching none of the three repaints no tab.
            if (is_project) {
                ath_build_main_defaults0();
                if ("MAIN" == active_mode) ath_build_main_defaults(); else if ("TAGGING" == active_mode) ath_build_tagging_defaults(); else if ("ADDRESS" == active_mode) ath_build_address_defaults();
            } else if ("tab_change" == key) {
                project_tv.defaults();
                if (ReferenceEquals(TabCtrl.SelectedTab, main_tab)) {
                    DalreLor.Main.cfgSet(new object[] { "*BUILD*",
                        "MODE" }, "MAIN");
                    ath_build_main_defaults();
                } else if (ReferenceEquals(TabCtrl.SelectedTab, tagging_tab)) {
                    DalreLor.Main.cfgSet(new object[] { "*BUILD*",
                        "MODE" }, "TAGGING");
                    ath_build_tagging_defaults();
                } else if (ReferenceEquals(TabCtrl.SelectedTab, address_tab)) {
                    DalreLor.Main.cfgSet(new object[] { "*BUILD*",
                        "MODE" }, "ADDRESS");
                    ath_build_address_defaults();
                }
            }
            // Closed only when OBJ was found, to match the open above.
            if (obj_is_set) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
        }

        private void ath_build_main_defaults0() {
            // Raised for the whole run and lowered at the end. It must be lowered on every exit
            // path, or all action methods keep returning early.
            m_defaults_is_running = true;
            int act_mode = 0; DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                    "ACT" }, ref act_mode);
            bool isnil = 0 == act_mode;
            string temp = "";
            // When the *BUILD* section holds no COUNTRY, the global _COUNTRY entry is used
            // instead.
            if (!DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                    "COUNTRY" }, ref temp)) DalreLor.Main.cfgGet("_COUNTRY",
                    ref temp);
            DalreLor.Ename obj = new DalreLor.Ename();
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            bool obj_is_set = DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                        "OBJ" }, ref obj);
            if (obj_is_set && !isnil) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD,
                    DalreLor.DtaFilePointer.kReadWrite, obj, null);
            string ltype = ""; // Objekttyp
            obj_fp_xr.lobjGet(new object[] { "",
                "TYPE" }, ref ltype); // Objekttyp
            DalreLor.Ename[] projs = new DalreLor.Ename[] { };
            // References are gathered only for a non-null object whose e0 and e1 are both nonzero.
            // Otherwise projs stays empty, and the remove button ends up enabled for a non-empty
            // selection.
            if (!(obj is null) && obj.e0 != 0 && obj.e1 != 0) DalreLor.Main.buildObjRefs(obj, ref projs);
            // Writing ACT and COUNTRY back stores the fallback country in the section.
            DalreLor.Main.cfgSet(new object[] { "*BUILD*", "ACT" }, act_mode);
            DalreLor.Main.cfgSet(new object[] { "*BUILD*",
                "COUNTRY" }, temp);
            project_tv.defaults();
            // With no active object, the counters are blanked and rename and remove are disabled.
            // The add button keeps its state.
            if (isnil) {
                Label[] label_array = new Label[] { objects_lbl,
                    total_lbl, obj_txt_lbl, own_txt_lbl, total_txt_lbl };
                foreach (Label label in label_array) {
                    label.Text = "";
                }
                rename_btn.Enabled = false; // Projekte/Lose/Gruppen
                // umbenennen
                rem_btn.Enabled = false; // Projekt/Lose entfernen
            } else {
                // Objekte/Eigene/Gesamt: Anzahl der Projekte, Lose und Gruppen
                // die dem aktiven Projekt zugeordnet sind
                obj_txt_lbl.Text = DalreLor.Main.msgGet("ATH_BUILD_046", "Objekte");
                own_txt_lbl.Text = DalreLor.Main.msgGet("ATH_BUILD_047", "Eigene");
                total_txt_lbl.Text = DalreLor.Main.msgGet("ATH_BUILD_038", "Gesamt");
                DalreLor.Ename[] objects = new DalreLor.Ename[] { };
                // EL holds the object's direct elements. A group among them is counted only when
                // it holds elements itself.
                obj_fp_xr.get("EL", ref objects);
                // Walks backwards so that removing entry i does not shift entries still to be
                // visited. Example: EL [A, G1, G2], where G1 is an empty group and G2 a group with
                // two elements, gives a count of 2.
                for (int i = objects.Length - 1; i >= 0; i--) { var element = objects[i];
                    if (cpl.buildGroupType(element)) {
                        // Each group is opened here to read its element list, then closed again.
                        DalreLor.DtaFilePointer element_fp_xr = DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kReadWrite, element, null);
                        DalreLor.Ename[] group_el = new DalreLor.Ename[] { };
                        element_fp_xr.get("EL", ref group_el);
                        DalreLor.DtaFilePointer.close(ref element_fp_xr);
                        // CplArray.Remove is given the element itself, not its index.
                        if (0 == group_el.Length) objects = CplArray.Remove(objects, objects[i]);
                    }
                }
                objects_lbl.Text = objects.Length.ToString();
                // Shows how many references buildObjRefs returned, not a count of tree nodes.
                total_lbl.Text = projs.Length.ToString();
                bool is_group_type = cpl.buildGroupType(project_tv.getSelectedItem());
                // Add is disabled while the tree's selected item is a group type.
                add_btn.Enabled = !is_group_type;
                // Removal is allowed only while nothing references the object. A single reference
                // is enough to block it.
                rem_btn.Enabled = 0 == projs.Length; // Projekt/Los/Gruppe
                // entfernen
                bool isRoot = project_tv.SelectedNode.ImageIndex == 1 | project_tv.SelectedNode.ImageIndex == 2;
                rename_btn.Enabled = !isRoot; // Projekte/Lose
                // umbenennen
            }
            // Closed only when OBJ was found. The guard flag is lowered afterwards.
            if (obj_is_set) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Writes one edit from the properties tab into the selected object, keyed by the control
        /// that changed. Unlike the other action methods, it opens OBJ whenever OBJ is set, even
        /// with ACT 0. Most field edits end with ath_build_main_time_set, which stamps the object
        /// and rebuilds the derived data of the object and of the objects below it.
        /// </summary>
        private void ath_build_main_action(string key) {
            if (m_defaults_is_running) return;
            int act_mode = 0; DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                    "ACT" }, ref act_mode);
            DalreLor.Ename obj = new DalreLor.Ename();
            bool obj_is_set = DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                        "OBJ" }, ref obj);
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            if (obj_is_set) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD,
                    DalreLor.DtaFilePointer.kReadWrite, obj, null);
            // If open returns null, the method ends without writing anything.
            if (obj_fp_xr is null) return;
            string obj_type = ""; // Objekttyp
            obj_fp_xr.lobjGet(new object[] { "",
                "TYPE" }, ref obj_type);
            // Decides below whether a field that was emptied stays editable.
            bool is_project = obj_is_set && "PROJECT" == obj_type;
            string temp = "";
            // COUNTRY is read here without the _COUNTRY fallback. The defaults methods are
            // expected to have stored it already.
            DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                "COUNTRY" }, ref temp);
            string this_export = "";
            // The current LABEL is read up front, so the label branches can display it and compare
            // it with the new one.
            obj_fp_xr.lobjGet("LABEL", ref this_export);
            if ("country" == key) {
                // Stores the chosen country and shows the label in that country. The tree reloads
                // only when the code actually differs from the stored one, so reselecting the same
                // country does not reload.
                string country_code = country_cb.getCountryCode(country_cb.SelectedIndex);
                DalreLor.Main.cfgSet(new object[] { "*BUILD*",
                    "COUNTRY" }, country_code);
                label_tb.Text = DalreLor.Main.bezGet(this_export, country_code);
                if (country_code != temp)
                    project_tv.reload();
            } else if ("label_edit" == key) {
                // The edit button is given the current label and country and returns a text. An
                // empty result writes nothing. The tree reload and time stamp happen only when the
                // result differs from the old label.
                string userinput = label_edit_btn.Clicked(this_export, temp);
                if (userinput.Length > 0) {
                    if (obj_is_set) obj_fp_xr.set("LABEL", userinput);
                    label_tb.Text = DalreLor.Main.bezGet(userinput, temp);
                    if (this_export != userinput) {
                        project_tv.reload();
                        ath_build_main_time_set(obj, date_lbl, time_lbl);
                    }
                }
            } else if ("label" == key) {
                // label_tb.Validate updates this_export by reference for the current country.
                // Whatever it leaves there is stored as LABEL, then the tree reloads and the time
                // is stamped.
                label_tb.Validate(ref this_export, temp);
                obj_fp_xr.set("LABEL", this_export);
                project_tv.reload();
                ath_build_main_time_set(obj, date_lbl, time_lbl);
            } else if ("offer" == key) {
                // The trimmed offer is stored as OFFER and the tree reloads. Unlike the other
                // fields, this does not stamp the change time.
                string offer = offer_tb.Text.Trim();
                obj_fp_xr.set("OFFER", offer);
                project_tv.reload();
            } else if ("is_architect" == key) {
                // When checked, the box is cleared, enabled and focused for the object's own
                // value, and nothing is stored until focus leaves the box. When unchecked, the
                // object's own ARCHITECT is emptied, and the disabled box shows what buildDataGet
                // reports for the object.
                if (is_architect_chk.Checked) {
                    architect_tb.Text = "";
                    architect_tb.Enabled = true;
                    architect_tb.Focus();
                } else {
                    obj_fp_xr.lobjSet("ARCHITECT", "");
                    architect_tb.Enabled = false;
                    string architect = "";
                    DalreLor.Main.buildDataGet(obj, "ARCHITECT", ref architect);
                    architect_tb.Text = architect;
                    ath_build_main_time_set(obj, date_lbl, time_lbl);
                }
            } else if ("architect" == key) {
                // The trimmed text is put back into the box and stored, so " A1 " is saved as
                // "A1". An empty result returns the field to the state buildDataGet reports. The
                // box stays enabled only for a project.
                string architect_txt = architect_tb.Text.Trim();
                architect_tb.Text = architect_txt;
                obj_fp_xr.lobjSet("ARCHITECT", architect_txt);
                if ("" == architect_txt) {
                    architect_tb.Enabled = is_project;
                    string architect = "";
                    DalreLor.Main.buildDataGet(obj, "ARCHITECT", ref architect);
                    architect_tb.Text = architect;
                    // Clearing a checked checkbox raises CheckedChanged, which runs the
                    // is_architect branch again with the guard down and disables the box. For a
                    // project the checkbox is already unchecked, so nothing more happens.
                    is_architect_chk.Checked = false;
                }
                // Stamped on every focus loss, even when the text did not change.
                ath_build_main_time_set(obj, date_lbl, time_lbl);
            } else if ("is_manufacturer" == key) {
                // Same checked and unchecked handling as for ARCHITECT, applied to MANUFACTURER.
                if (is_manufacturer_chk.Checked) {
                    manufacturer_tb.Text = "";
                    manufacturer_tb.Enabled = true;
                    manufacturer_tb.Focus();
                } else {
                    obj_fp_xr.lobjSet("MANUFACTURER", "");
                    manufacturer_tb.Enabled = false;
                    string manufacturer = "";
                    DalreLor.Main.buildDataGet(obj, "MANUFACTURER", ref manufacturer);
                    manufacturer_tb.Text = manufacturer;
                    ath_build_main_time_set(obj, date_lbl, time_lbl);
                }
            } else if ("manufacturer" == key) {
                // Trims and stores MANUFACTURER. An empty value falls back to buildDataGet's value
                // and unchecks the checkbox, which re-enters through is_manufacturer.
                string manufacturer_txt = manufacturer_tb.Text.Trim();
                manufacturer_tb.Text = manufacturer_txt;
                obj_fp_xr.lobjSet("MANUFACTURER", manufacturer_txt);
                if ("" == manufacturer_txt) {
                    manufacturer_tb.Enabled = is_project;
                    string manufacturer = "";
                    DalreLor.Main.buildDataGet(obj, "MANUFACTURER", ref manufacturer);
                    manufacturer_tb.Text = manufacturer;
                    is_manufacturer_chk.Checked = false;
                }
                ath_build_main_time_set(obj, date_lbl, time_lbl);
            } else if ("is_person" == key) {
                // Same checked and unchecked handling, applied to PERSONINCHARGE.
                if (is_person_chk.Checked) {
                    person_tb.Text = "";
                    person_tb.Enabled = true;
                    person_tb.Focus();
                } else {
                    obj_fp_xr.lobjSet("PERSONINCHARGE", "");
                    person_tb.Enabled = false;
                    string personincharge = "";
                    DalreLor.Main.buildDataGet(obj, "PERSONINCHARGE", ref personincharge);
                    person_tb.Text = personincharge;
                    ath_build_main_time_set(obj, date_lbl, time_lbl);
                }
            } else if ("person" == key) {
                // Trims and stores PERSONINCHARGE. An empty value falls back to buildDataGet's
                // value and clears the checkbox.
                string personincharge_txt = person_tb.Text.Trim();
                person_tb.Text = personincharge_txt;
                obj_fp_xr.lobjSet("PERSONINCHARGE", personincharge_txt);
                if ("" == personincharge_txt) {
                    person_tb.Enabled = is_project;
                    string personincharge = "";
                    DalreLor.Main.buildDataGet(obj, "PERSONINCHARGE", ref personincharge);
                    person_tb.Text = personincharge;
                    is_person_chk.Checked = false;
                }
                ath_build_main_time_set(obj, date_lbl, time_lbl);
            } else if ("is_phase" == key) {
                // Same checked and unchecked handling, applied to PHASE.
                if (is_phase_chk.Checked) {
                    phase_tb.Text = "";
                    phase_tb.Enabled = true;
                    phase_tb.Focus();
                } else {
                    obj_fp_xr.lobjSet("PHASE", "");
                    phase_tb.Enabled = false;
                    string phase = "";
                    DalreLor.Main.buildDataGet(obj, "PHASE", ref phase);
                    phase_tb.Text = phase;
                    ath_build_main_time_set(obj, date_lbl, time_lbl);
                }
            } else if ("phase" == key) {
                // Trims and stores PHASE. An empty value falls back to buildDataGet's value and
                // clears the checkbox.
                string phase_txt = phase_tb.Text.Trim();
                phase_tb.Text = phase_txt;
                obj_fp_xr.lobjSet("PHASE", phase_txt);
                if ("" == phase_txt) {
                    phase_tb.Enabled = is_project;
                    string phase = "";
                    DalreLor.Main.buildDataGet(obj, "PHASE", ref phase);
                    phase_tb.Text = phase;
                    is_phase_chk.Checked = false;
                }
                ath_build_main_time_set(obj, date_lbl, time_lbl);
            } else if ("is_build" == key) {
                // Same checked and unchecked handling, applied to BUILD_ID.
                if (is_build_chk.Checked) {
                    build_tb.Text = "";
                    build_tb.Enabled = true;
                    build_tb.Focus();
                } else {
                    obj_fp_xr.lobjSet("BUILD_ID", "");
                    build_tb.Enabled = false;
                    string build_id = "";
                    DalreLor.Main.buildDataGet(obj, "BUILD_ID", ref build_id);
                    build_tb.Text = build_id;
                    ath_build_main_time_set(obj, date_lbl, time_lbl);
                }
            } else if ("build" == key) {
                // Trims and stores BUILD_ID. An empty value falls back to buildDataGet's value and
                // clears the checkbox.
                string build_id_txt = build_tb.Text.Trim();
                build_tb.Text = build_id_txt;
                obj_fp_xr.lobjSet("BUILD_ID", build_id_txt);
                if ("" == build_id_txt) {
                    build_tb.Enabled = is_project;
                    string build_id = "";
                    DalreLor.Main.buildDataGet(obj, "BUILD_ID", ref build_id);
                    build_tb.Text = build_id;
                    is_build_chk.Checked = false;
                }
                ath_build_main_time_set(obj, date_lbl, time_lbl);
            } else if ("is_location" == key) {
                // Same checked and unchecked handling, applied to LOCATION.
                if (is_location_chk.Checked) {
                    location_tb.Text = "";
                    location_tb.Enabled = true;
                    location_tb.Focus();
                } else {
                    obj_fp_xr.lobjSet("LOCATION", "");
                    location_tb.Enabled = false;
                    string location = "";
                    DalreLor.Main.buildDataGet(obj, "LOCATION", ref location);
                    location_tb.Text = location;
                    ath_build_main_time_set(obj, date_lbl, time_lbl);
                }
            } else if ("location" == key) {
                // Trims and stores LOCATION. An empty value falls back to buildDataGet's value and
                // clears the checkbox.
                string location_txt = location_tb.Text.Trim();
                location_tb.Text = location_txt;
                obj_fp_xr.lobjSet("LOCATION", location_txt);
                if ("" == location_txt) {
                    location_tb.Enabled = is_project;
                    string location = "";
                    DalreLor.Main.buildDataGet(obj, "LOCATION", ref location);
                    location_tb.Text = location;
                    is_location_chk.Checked = false;
                }
                ath_build_main_time_set(obj, date_lbl, time_lbl);
            } else if ("is_floor" == key) {
                // Same checked and unchecked handling, applied to FLOOR.
                if (is_floor_chk.Checked) {
                    floor_tb.Text = "";
                    floor_tb.Enabled = true;
                    floor_tb.Focus();
                } else {
                    obj_fp_xr.lobjSet("FLOOR", "");
                    floor_tb.Enabled = false;
                    string floor = "";
                    DalreLor.Main.buildDataGet(obj, "FLOOR", ref floor);
                    floor_tb.Text = floor;
                    ath_build_main_time_set(obj, date_lbl, time_lbl);
                }
            } else if ("floor" == key) {
                // Trims and stores FLOOR. An empty value falls back to buildDataGet's value and
                // clears the checkbox.
                string floor_no_txt = floor_tb.Text.Trim();
                floor_tb.Text = floor_no_txt;
                obj_fp_xr.lobjSet("FLOOR", floor_no_txt);
                if ("" == floor_no_txt) {
                    floor_tb.Enabled = is_project;
                    string floor = "";
                    DalreLor.Main.buildDataGet(obj, "FLOOR", ref floor);
                    floor_tb.Text = floor;
                    is_floor_chk.Checked = false;
                }
                ath_build_main_time_set(obj, date_lbl, time_lbl);
            } else if ("txtgen" == key) {
                // Rebuilds the object's derived fields and text first, then opens the
                // text-generator dialog on a pointer of type ANY. The using block disposes that
                // pointer, and the change time is stamped only when the dialog returns true.
                cpl_build_obj_upd(obj);
                using (DtaFilePointer txtgen_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.ANY,
                        DalreLor.DtaFilePointer.kReadWrite, obj, null)) {
                    if (txtgen_btn.openDlg("BUILD", txtgen_fp_xr))
                        ath_build_main_time_set(obj, date_lbl, time_lbl);
                }
            }
            // Closed only when OBJ was found, to match the open above.
            if (obj_is_set) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
        }

        /// <summary>
        /// Repaints the properties tab in one of three states. With no object, everything is
        /// hidden, cleared and disabled. For a project, the boxes show its own values, all
        /// editable, with the override checkboxes disabled. For a lot or group, the boxes show
        /// buildDataGet's values, and each checkbox shows whether the object holds its own value;
        /// the box is enabled only when it does.
        /// </summary>
        private void ath_build_main_defaults() {
            m_defaults_is_running = true;
            int act_mode = 0;
            DalreLor.Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref act_mode);
            DalreLor.Ename obj = new DalreLor.Ename();
            bool obj_is_set = DalreLor.Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref obj);
            bool isnil = 0 == act_mode;
            string objectName = "";
            string issuedOffer = "";
            string this_export = "";
            string temp = "";
            // Falls back to the global _COUNTRY entry when the section holds no COUNTRY.
            if (!DalreLor.Main.cfgGet(new object[] { "*BUILD*", "COUNTRY" }, ref temp)) DalreLor.Main.cfgGet("_COUNTRY", ref temp);
            DalreLor.Ename[] projs = new DalreLor.Ename[] { };
            bool is_project = false;
            bool is_address = false;
            // Writing ACT and COUNTRY back stores the fallback, as ath_build_main_defaults0 does.
            DalreLor.Main.cfgSet(new object[] { "*BUILD*", "ACT" }, act_mode);
            DalreLor.Main.cfgSet(new object[] { "*BUILD*", "COUNTRY" }, temp);
            DtaFilePointer obj_fp_xr = null;
            // With ACT 0, obj is dropped, so no data lookup below uses it.
            if (isnil) {
                objectName = "";
                obj = null;
            } else {
                if (obj_is_set) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, obj, null);
                // When OBJ is missing or open returns null, a new unopened pointer is used, so the
                // reads below can still be called.
                if (obj_fp_xr is null) obj_fp_xr = new DalreLor.DtaFilePointer();
                string type = "";
                obj_fp_xr.lobjGet(new object[] { "", "TYPE" }, ref type);
                is_project = obj_is_set && "PROJECT" == type;
                // A nonzero ACT with no stored OBJ is still painted as the empty state.
                isnil = !obj_is_set;
                objectName = "";
                obj_fp_xr.lobjGet("NAME", ref objectName);
                this_export = "";
                obj_fp_xr.lobjGet("LABEL", ref this_export);
                issuedOffer = "";
                obj_fp_xr.lobjGet("OFFER", ref issuedOffer);
                // cpl_build_obj_address decides whether an address is present. For lots and groups
                // the result is mirrored into is_address_chk.
                DalreLor.DataItem address = cpl_build_obj_address(obj_fp_xr);
                is_address = !(address is null);
                projs = new DalreLor.Ename[] { };
                if (obj.e0 != 0 && obj.e1 != 0)
                    Main.buildObjRefs(obj, ref projs);
            }
            // selectCountry may raise SelectedIndexChanged. The guard flag keeps that event from
            // reaching ath_build_main_action.
            country_cb.selectCountry(temp);
            // Empty state: the name, offer and date labels are hidden, and every field and
            // checkbox is cleared and disabled.
            if (isnil) {
                Control[] control_array = new Control[] {
                    name_lbl, name_txt_lbl, offer_tb, offer_txt_lbl };
                foreach (var control in control_array) {
                    control.Visible = false;
                }
                label_tb.Text = "";
                label_tb.Enabled = false;
                Label[] label_array = new Label[] { create_lbl,
                    date_lbl, time_lbl, create_txt_lbl,
                    chg_txt_lbl };
                foreach (var label in label_array) {
                    label.Visible = false;
                }
                TextBox[] textbox_array = new TextBox[] {architect_tb,
                    manufacturer_tb,person_tb,phase_tb, build_tb,
                    location_tb,floor_tb };
                foreach (var textbox in textbox_array) {
                    textbox.Text = "";
                    textbox.Enabled = false;
                }
                // The address-tab checkbox is cleared and disabled here as well.
                CheckBox[] checkbox_array = new CheckBox[] {
                    is_architect_chk,is_manufacturer_chk,is_person_chk,
                    is_phase_chk, is_build_chk,is_location_chk,
                    is_floor_chk,is_address_chk };
                foreach (var checkbox in checkbox_array) {
                    checkbox.Checked = false;
                    checkbox.Enabled = false;
                }
                txtgen_btn.Enabled = false;
                label_edit_btn.Enabled = false;
            } else if (is_project) {
                Control[] control_array = new Control[] {
                    name_lbl, name_txt_lbl, offer_tb , offer_txt_lbl };
                foreach (var control in control_array) {
                    control.Visible = true;
                }
                label_tb.Enabled = true;
                label_tb.Enabled = true;
                Label[] arra_of_labels = new Label[] { create_lbl,
                    date_lbl, time_lbl, create_txt_lbl,
                    chg_txt_lbl };
                foreach (var label in arra_of_labels) {
                    label.Visible = true;
                }
                create_txt_lbl.Text = DalreLor.Main.msgGet("ATH_BUILD_010",
                    "Erstellt");
                chg_txt_lbl.Text = DalreLor.Main.msgGet("ATH_BUILD_011",
                    "Geändert");
                DateTime created = DateTime.MinValue;
                if (obj_fp_xr is null)
                    obj_fp_xr = new DalreLor.DtaFilePointer();
                // CREATE and CHANGE are read from the root of the object's data. strDate and
                // strTime fill the labels only when formatting succeeds, so a failed format keeps
                // the previous text.
                obj_fp_xr.get(new object[] { "", "CREATE" }, ref created);
                string buf_sname = "";
                if (DalreLor.Main.strDate(ref buf_sname, created)) {
                    create_lbl.Text = buf_sname;
                }
                DateTime changed = DateTime.MinValue;
                obj_fp_xr.get(new object[] { "", "CHANGE" }, ref changed);
                string buf_sdate = "";
                string buf_stime = "";
                if (DalreLor.Main.strDate(ref buf_sdate, changed)) {
                    date_lbl.Text = buf_sdate;
                }
                if (DalreLor.Main.strTime(ref buf_stime, changed)) {
                    time_lbl.Text = buf_stime;
                }
                name_txt_lbl.Text = DalreLor.Main.msgGet("ATH_BUILD_023",
                    "Auftrag");
                name_lbl.Text = objectName;
                label_tb.Text = DalreLor.Main.bezGet(this_export,
                    temp);
                offer_txt_lbl.Text = DalreLor.Main.msgGet("ATH_BUILD_009",
                    "Angebot");
                offer_tb.Text = issuedOffer;
                string architect = "";
                obj_fp_xr.lobjGet("ARCHITECT", ref architect);
                architect_tb.Text = architect;
                architect_tb.Enabled = true;
                // For a project each value is its own and the box is enabled, so the override
                // checkbox is unchecked and disabled. The same holds for each field below.
                is_architect_chk.Checked = false;
                is_architect_chk.Enabled = false;
                string manufacturer = "";
                obj_fp_xr.lobjGet("MANUFACTURER", ref manufacturer);
                manufacturer_tb.Text = manufacturer;
                manufacturer_tb.Enabled = true;
                is_manufacturer_chk.Checked = false;
                is_manufacturer_chk.Enabled = false;
                string person = "";
                obj_fp_xr.lobjGet("PERSONINCHARGE", ref person);
                person_tb.Text = person;
                person_tb.Enabled = true;
                is_person_chk.Checked = false;
                is_person_chk.Enabled = false;
                string phase = "";
                obj_fp_xr.lobjGet("PHASE", ref phase);
                phase_tb.Text = phase;
                phase_tb.Enabled = true;
                is_phase_chk.Checked = false;
                is_phase_chk.Enabled = false;
                string build = "";
                obj_fp_xr.lobjGet("BUILD_ID", ref build);
                build_tb.Text = build;
                build_tb.Enabled = true;
                is_build_chk.Checked = false;
                is_build_chk.Enabled = false;
                string location = "";
                obj_fp_xr.lobjGet("LOCATION", ref location);
                location_tb.Text = location;
                location_tb.Enabled = true;
                is_location_chk.Checked = false;
                is_location_chk.Enabled = false;
                string floor = "";
                obj_fp_xr.lobjGet("FLOOR", ref floor);
                floor_tb.Text = floor;
                floor_tb.Enabled = true;
                is_floor_chk.Checked = false;
                is_floor_chk.Enabled = false;
                // The address-tab checkbox is not offered for projects.
                is_address_chk.Checked = false;
                is_address_chk.Enabled = false;
                txtgen_btn.Enabled = true;
                label_edit_btn.Enabled = true;
            } else {
                label_tb.Enabled = true;
                create_txt_lbl.Text = DalreLor.Main.msgGet("ATH_BUILD_010",
                    "Erstellt");
                chg_txt_lbl.Text = DalreLor.Main.msgGet("ATH_BUILD_011",
                    "Geändert");
                DateTime created = DateTime.MinValue;
                if (obj_fp_xr is null)
                    obj_fp_xr = new DalreLor.DtaFilePointer();
                obj_fp_xr.get(new object[] { "", "CREATE" }, ref created);
                string buf_sname = "";
                if (DalreLor.Main.strDate(ref buf_sname, created)) {
                    create_lbl.Text = buf_sname;
                }
                DateTime changed = DateTime.MinValue;
                obj_fp_xr.get(new object[] { "", "CHANGE" }, ref changed);
                string buf_sdate = "";
                string buf_stime = "";
                if (DalreLor.Main.strDate(ref buf_sdate, changed)) {
                    date_lbl.Text = buf_sdate;
                }
                if (DalreLor.Main.strTime(ref buf_stime, changed)) {
                    time_lbl.Text = buf_stime;
                }
                string obj_type = "";
                obj_fp_xr.get(new object[] { "", "TYPE" }, ref obj_type);
                // Only LOT and GROUP set the caption. Any other type keeps the caption from the
                // previous repaint.
                if ("LOT" == obj_type) {
                    name_txt_lbl.Text = DalreLor.Main.msgGet("ATH_BUILD_033",
                        "Teilauftrag");
                } else if ("GROUP" == obj_type) {
                    name_txt_lbl.Text = DalreLor.Main.msgGet("ATH_BUILD_052",
                        "Gruppe");
                }
                name_lbl.Text = objectName;
                label_tb.Text = DalreLor.Main.bezGet(this_export,
                    temp);
                offer_txt_lbl.Text = "";
                offer_tb.Text = "";
                string architect_in_stream = "";
                obj_fp_xr.lobjGet("ARCHITECT", ref architect_in_stream);
                // Each flag records whether the object holds a non-empty value of its own. For
                // example, an empty own ARCHITECT gives false, so the box shows buildDataGet's
                // value, disabled, with its checkbox cleared.
                var is_architect = 0 < architect_in_stream.Length;
                string manufacturer_in_stream = "";
                obj_fp_xr.lobjGet("MANUFACTURER", ref manufacturer_in_stream);
                var is_manufacturer = 0 < manufacturer_in_stream.Length;
                string personInCharge_in_stream = "";
                obj_fp_xr.lobjGet("PERSONINCHARGE",
                    ref personInCharge_in_stream);
                var is_personincharge = 0 < personInCharge_in_stream.Length;
                string phase_in_stream = "";
                obj_fp_xr.lobjGet("PHASE", ref phase_in_stream);
                var is_phase = 0 < phase_in_stream.Length;
                string build_id_in_stream = "";
                obj_fp_xr.lobjGet("BUILD_ID", ref build_id_in_stream);
                var is_build_id = 0 < build_id_in_stream.Length;
                string location_in_stream = "";
                obj_fp_xr.lobjGet("LOCATION", ref location_in_stream);
                var is_location = 0 < location_in_stream.Length;
                string floor_no_in_stream = "";
                obj_fp_xr.lobjGet("FLOOR", ref floor_no_in_stream);
                var is_floor = 0 < floor_no_in_stream.Length;
                string gtemp = "";
                // The box always shows buildDataGet's value, while Enabled and Checked follow the
                // own-value flag.
                DalreLor.Main.buildDataGet(obj, "ARCHITECT", ref gtemp);
                architect_tb.Text = gtemp;
                architect_tb.Enabled = is_architect;
                is_architect_chk.Checked = is_architect;
                is_architect_chk.Enabled = true;
                gtemp = "";
                DalreLor.Main.buildDataGet(obj, "MANUFACTURER", ref gtemp);
                manufacturer_tb.Text = gtemp;
                manufacturer_tb.Enabled = is_manufacturer;
                is_manufacturer_chk.Checked = is_manufacturer;
                is_manufacturer_chk.Enabled = true;
                gtemp = "";
                DalreLor.Main.buildDataGet(obj, "PERSONINCHARGE", ref gtemp);
                person_tb.Text = gtemp;
                person_tb.Enabled = is_personincharge;
                is_person_chk.Checked = is_personincharge;
                is_person_chk.Enabled = true;
                gtemp = "";
                DalreLor.Main.buildDataGet(obj, "PHASE", ref gtemp);
                phase_tb.Text = gtemp;
                phase_tb.Enabled = is_phase;
                is_phase_chk.Checked = is_phase;
                is_phase_chk.Enabled = true;
                gtemp = "";
                DalreLor.Main.buildDataGet(obj, "BUILD_ID", ref gtemp);
                build_tb.Text = gtemp;
                build_tb.Enabled = is_build_id;
                is_build_chk.Checked = is_build_id;
                is_build_chk.Enabled = true;
                gtemp = "";
                DalreLor.Main.buildDataGet(obj, "LOCATION", ref gtemp);
                location_tb.Text = gtemp;
                location_tb.Enabled = is_location;
                is_location_chk.Checked = is_location;
                is_location_chk.Enabled = true;
                gtemp = "";
                DalreLor.Main.buildDataGet(obj, "FLOOR", ref gtemp);
                floor_tb.Text = gtemp;
                floor_tb.Enabled = is_floor;
                is_floor_chk.Checked = is_floor;
                is_floor_chk.Enabled = true;
                // Only Checked is set here. Enabled keeps whatever state the last repaint gave it.
                is_address_chk.Checked = is_address;
                txtgen_btn.Enabled = true;
                label_edit_btn.Enabled = true;
            }
            // For a selected node other than the top one, the whole field panel is disabled when
            // the node uses image index 2. With no selection, or the top node selected, panel1
            // keeps its state.
            if (!(project_tv.SelectedNode is null) && !ReferenceEquals(project_tv.SelectedNode, project_tv.TopNode)) {
                panel1.Enabled = 2 != project_tv.SelectedNode.ImageIndex;
            }
            // Closed only when OBJ was found. The guard flag is lowered afterwards.
            if (obj_is_set) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Stores an edited tagging counter (bar, panel or element) under TAG in the selected
        /// object. The text is trimmed, passed through strIncrement with 0 as the second argument,
        /// and written back to its box, so the box shows exactly what was stored.
        /// </summary>
        private void ath_build_tagging_action(string key) {
            if (m_defaults_is_running) return;
            int act_mode = 0; DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                    "ACT" }, ref act_mode);
            bool is_nil = 0 == act_mode;
            DalreLor.Ename obj = new DalreLor.Ename();
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            bool obj_is_set = DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                        "OBJ" }, ref obj);
            if (obj_is_set && !is_nil) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD,
                    DalreLor.DtaFilePointer.kReadWrite, obj, null);
            // If open returns null, the method ends without writing anything.
            if (obj_fp_xr is null) return;
            string obj_type = ""; // Objekttyp
            obj_fp_xr.lobjGet(new object[] { "", "TYPE" }, ref obj_type);
            if ("bar" == key) {
                string bar_num = bar_tb.Text.Trim();
                DalreLor.Main.strIncrement(ref bar_num, 0);
                bar_tb.Text = bar_num;
                obj_fp_xr.lobjSet(new object[] { "TAG", "BAR" }, bar_num);
            } else if ("panel" == key) {
                string panel_num = panel_tb.Text.Trim();
                DalreLor.Main.strIncrement(ref panel_num, 0);
                panel_tb.Text = panel_num;
                obj_fp_xr.lobjSet(new object[] { "TAG", "PANEL" }, panel_num);
            } else if ("elem" == key) {
                string elem_num = elem_tb.Text.Trim();
                DalreLor.Main.strIncrement(ref elem_num, 0);
                elem_tb.Text = elem_num;
                obj_fp_xr.lobjSet(new object[] { "TAG", "ELEM" }, elem_num);
            }
            if (obj_is_set) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
        }

        /// <summary>
        /// Fills the three counter boxes. With no active object they are emptied and disabled. For
        /// a project they show its own TAG counters and are editable. For a lot or group they show
        /// the owning project's counters, read-only, so the counters are edited only at project
        /// level.
        /// </summary>
        private void ath_build_tagging_defaults() {
            m_defaults_is_running = true;
            int act_mode = 0; DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                    "ACT" }, ref act_mode);
            bool is_nil = 0 == act_mode;
            DalreLor.Ename obj = new DalreLor.Ename();
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            bool obj_is_set = DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                        "OBJ" }, ref obj);
            if (obj_is_set && !is_nil) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD,
                    DalreLor.DtaFilePointer.kReadWrite, obj, null);
            // The guard flag must be lowered before this early return, or every action method
            // would keep ignoring events.
            if (obj_fp_xr is null) {
                m_defaults_is_running = false;
                return;
            }
            string obj_type = ""; // Objekttyp
            obj_fp_xr.lobjGet(new object[] { "", "TYPE" }, ref obj_type);
            bool is_project = obj_is_set && "PROJECT" == obj_type;
            if (is_nil) {
                TextBox[] textbox_array = new TextBox[] { bar_tb,
                    panel_tb, elem_tb };
                foreach (TextBox textbox1 in textbox_array) {
                    textbox1.Enabled = false;
                    textbox1.Text = "";
                }
            } else if (is_project) {
                // Hole die letzten Tagging-Zaehler vom Projekt
                string btemp = "";
                obj_fp_xr.lobjGet(new object[] { "TAG", "BAR" }, ref btemp);
                string ptemp = "";
                obj_fp_xr.lobjGet(new object[] { "TAG", "PANEL" }, ref ptemp);
                string etemp = "";
                obj_fp_xr.lobjGet(new object[] { "TAG", "ELEM" }, ref etemp);
                bar_tb.Text = btemp;
                panel_tb.Text = ptemp;
                elem_tb.Text = etemp;
                TextBox[] textbox_array = new TextBox[] { bar_tb,
                    panel_tb,elem_tb };
                foreach (TextBox textbox1 in textbox_array) {
                    textbox1.Enabled = true;
                }
            } else {
                // Hole die letzten Tagging-Zaehler vom Projekt
                DalreLor.Ename project_ename = DalreLor.Main.buildObjProject(obj);
                DalreLor.DtaFilePointer project_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD,
                        DalreLor.DtaFilePointer.kReadWrite, project_ename, null);
                if (project_fp_xr is null)
                    project_fp_xr = new DalreLor.DtaFilePointer();
                string btemp = "";
                project_fp_xr.lobjGet(new object[] { "TAG", "BAR" }, ref btemp);
                string ptemp = "";
                project_fp_xr.lobjGet(new object[] { "TAG", "PANEL" }, ref ptemp);
                string etemp = "";
                project_fp_xr.lobjGet(new object[] { "TAG", "ELEM" }, ref etemp);
                // The project pointer is closed right after reading. The object's own pointer is
                // closed separately below.
                DalreLor.DtaFilePointer.close(ref project_fp_xr);
                bar_tb.Text = btemp;
                panel_tb.Text = ptemp;
                elem_tb.Text = etemp;
                TextBox[] textbox_array = new TextBox[] { bar_tb,
                    panel_tb,elem_tb };
                foreach (TextBox textbox1 in textbox_array) {
                    textbox1.Enabled = false;
                }
            }
            if (obj_is_set) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Writes address edits into the object's own ADDRESS fields. The is_address key switches
        /// between holding a copy and not: checking copies each listed key's value from
        /// buildDataGet, and unchecking empties those keys. Both then stamp the time and repaint
        /// the tab. The single-field keys store the trimmed text without stamping the time.
        /// </summary>
        private void ath_build_address_action(string key) {
            if (m_defaults_is_running) return;
            int act_mode = 0; DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                    "ACT" }, ref act_mode);
            bool is_nil = 0 == act_mode;
            DalreLor.Ename obj = new DalreLor.Ename();
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            bool obj_is_set = DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                        "OBJ" }, ref obj);
            if (obj_is_set && !is_nil) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD,
                    DalreLor.DtaFilePointer.kReadWrite, obj, null);
            // If open returns null, the method ends without writing anything.
            if (obj_fp_xr is null) return;
            string obj_type = ""; // Objekttyp
            obj_fp_xr.lobjGet(new object[] { "", "TYPE" }, ref obj_type);
            if ("is_address" == key) {
                // The key list comes from the object's own ADDRESS entries. When there are none,
                // checking writes only the NAME1 value below.
                object[] addresskeys = new object[] { };
                if (!(obj_fp_xr is null))
                    obj_fp_xr.dir("ADDRESS", ref addresskeys);
                if (is_address_chk.Checked) {
                    bool isfemaleset = false;
                    foreach (object addressKey in addresskeys) {
                        string _object = "";
                        DalreLor.Main.buildDataGet(obj,
                            new object[] { "ADDRESS", addressKey },
                            ref _object);
                        // The flag is set when any copied key holds a value.
                        if ("" != _object) isfemaleset = true;
                        obj_fp_xr.lobjSet(new object[] {"ADDRESS",
                            addressKey}, _object);
                    }
                    // When every copied value is empty, NAME1 is set to "...", so the object still
                    // holds one non-empty address field, and ath_build_address_defaults then
                    // enables the fields. Example: a lot with keys TITLE and NAME1, for which
                    // buildDataGet returns empty for both, ends with NAME1 "...".
                    if (!isfemaleset)
                        obj_fp_xr.lobjSet(new object[] { "ADDRESS",
                            "NAME1" }, "...");
                } else {
                    // Unchecking writes an empty string to each listed key.
                    foreach (object addressKey in addresskeys) {
                        obj_fp_xr.lobjSet(new object[] { "ADDRESS",
                            addressKey }, "");
                    }
                }
                // Stamps the change and then repaints the tab, so the checkbox and field states
                // match what was just stored.
                ath_build_main_time_set(obj, date_lbl, time_lbl);
                ath_build_address_defaults();
            } else if ("title" == key) {
                // Each field is trimmed, written back to its box and stored under ADDRESS/<FIELD>.
                // The same happens in every branch below, with no time stamp.
                string address_title_txt = title_tb.Text.Trim();
                title_tb.Text = address_title_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "TITLE" }, address_title_txt);
            } else if ("name1" == key) {
                string address_name1_txt = name1_tb.Text.Trim();
                name1_tb.Text = address_name1_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "NAME1" }, address_name1_txt);
            } else if ("name2" == key) {
                string address_name2_txt = name2_tb.Text.Trim();
                name2_tb.Text = address_name2_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "NAME2" }, address_name2_txt);
            } else if ("street" == key) {
                string address_street_txt = street_tb.Text.Trim();
                street_tb.Text = address_street_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "STREET" }, address_street_txt);
            } else if ("zip" == key) {
                string address_zip_txt = zip_tb.Text.Trim();
                zip_tb.Text = address_zip_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "ZIP" }, address_zip_txt);
            } else if ("place" == key) {
                string address_place_txt = place_tb.Text.Trim();
                place_tb.Text = address_place_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "PLACE" }, address_place_txt);
            } else if ("country" == key) {
                string address_country_txt = country_tb.Text.Trim();
                country_tb.Text = address_country_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "COUNTRY" }, address_country_txt);
            } else if ("phone" == key) {
                string address_phone_txt = phone_tb.Text.Trim();
                phone_tb.Text = address_phone_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "PHONE" }, address_phone_txt);
            } else if ("phone2" == key) {
                string address_phone2_txt = phone2_tb.Text.Trim();
                phone2_tb.Text = address_phone2_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "PHONE2" }, address_phone2_txt);
            } else if ("fax" == key) {
                string address_fax_txt = fax_tb.Text.Trim();
                fax_tb.Text = address_fax_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "FAX" }, address_fax_txt);
            } else if ("mail" == key) {
                string address_mail_txt = mail_tb.Text.Trim();
                mail_tb.Text = address_mail_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "MAIL" }, address_mail_txt);
            } else if ("url" == key) {
                string address_url_txt = url_tb.Text.Trim();
                url_tb.Text = address_url_txt;
                obj_fp_xr.lobjSet(new object[] { "ADDRESS", "URL" }, address_url_txt);
            }
            if (obj_is_set) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
        }

        /// <summary>
        /// Decides whether the address fields are editable and fills them. A project always gets
        /// editable fields. A lot or group gets them when any of its own ADDRESS keys is non-empty,
        /// and its checkbox mirrors that. The displayed values come from buildDataGet, so a lot
        /// without its own address still shows what buildDataGet reports.
        /// </summary>
        private void ath_build_address_defaults() {
            m_defaults_is_running = true;
            int act_mode = 0; DalreLor.Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref act_mode);
            bool is_nil = 0 == act_mode;
            DalreLor.Ename obj = new DalreLor.Ename();
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            bool obj_is_set = DalreLor.Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref obj);
            if (obj_is_set && !is_nil) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, obj, null);
            // The guard flag must be lowered before this early return, or every action method
            // would keep ignoring events.
            if (obj_fp_xr is null) {
                m_defaults_is_running = false;
                return;
            }
            string obj_type = ""; // Objekttyp
            obj_fp_xr.lobjGet(new object[] { "", "TYPE" }, ref obj_type);
            bool is_project = obj_is_set && "PROJECT" == obj_type;
            // Starts as true for a project, and the loop can only switch it on, never off.
            // Example: a lot with own keys TITLE "" and NAME1 "X" ends up true.
            bool has_address = is_project;
            object[] addresskeys = new object[] { };
            if (!(obj_fp_xr is null)) obj_fp_xr.dir("ADDRESS", ref addresskeys);
            foreach (string addresskey in addresskeys) {
                string _object = "";
                obj_fp_xr.lobjGet(new object[] { "ADDRESS", addresskey }, ref _object);
                if (_object != "") has_address = true;
            }
            // The checkbox is offered only for lots and groups. With no object, or for a project,
            // it is unchecked and disabled.
            if (is_nil) {
                is_address_chk.Checked = false;
                is_address_chk.Enabled = false;
            } else if (is_project) {
                is_address_chk.Checked = false;
                is_address_chk.Enabled = false;
            } else {
                is_address_chk.Checked = has_address;
                is_address_chk.Enabled = true;
            }
            Control[] control_array = new Control[] {  title_tb,
                name1_tb,name2_tb, street_tb,zip_tb, place_tb,
                country_tb, phone_tb,phone2_tb, fax_tb, mail_tb, url_tb };
            // All twelve boxes share one Enabled state.
            foreach (var control1 in control_array) {
                control1.Enabled = has_address;
            }
            // Values are fetched only for an object whose e0 and e1 are both nonzero. Otherwise
            // every box is emptied.
            if (obj.e0 != 0 && obj.e1 != 0) {
                string temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "TITLE" }, ref temp);
                title_tb.Text = temp;
                temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "NAME1" }, ref temp);
                name1_tb.Text = temp;
                temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "NAME2" }, ref temp);
                name2_tb.Text = temp;
                temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "STREET" }, ref temp);
                street_tb.Text = temp;
                temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "ZIP" }, ref temp);
                zip_tb.Text = temp;
                temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "PLACE" }, ref temp);
                place_tb.Text = temp;
                temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "COUNTRY" }, ref temp);
                country_tb.Text = temp;
                temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "PHONE" }, ref temp);
                phone_tb.Text = temp;
                temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "PHONE2" }, ref temp);
                phone2_tb.Text = temp;
                temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "FAX" }, ref temp);
                fax_tb.Text = temp;
                temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "MAIL" }, ref temp);
                mail_tb.Text = temp;
                temp = "";
                DalreLor.Main.buildDataGet(obj, new object[] { "ADDRESS", "URL" }, ref temp);
                url_tb.Text = temp;
            } else {
                Control[] control_array1 = new Control[] {
                title_tb, name1_tb,name2_tb, street_tb,zip_tb,
                place_tb,country_tb, phone_tb,phone2_tb, fax_tb,
                    mail_tb, url_tb };
                foreach (var control2 in control_array1) {
                    control2.Text = "";
                }
            }
            // Same rule as for panel1 on the properties tab: a selected node with image index 2
            // disables the address panel.
            if (!(project_tv.SelectedNode is null) && !ReferenceEquals(project_tv.SelectedNode, project_tv.TopNode))
                panel2.Enabled = 2 != project_tv.SelectedNode.ImageIndex;
            // Closed only when OBJ was found. The guard flag is lowered afterwards.
            if (obj_is_set) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Funktion vernichtet ein Objekt.
        /// </summary>
        /// <param name="obj"> das Objekt das zu loeschen ist </param>
        private void cpl_build_purge(DalreLor.Ename obj) {
            // Deletes an object depth first: every entry in its SUB list is purged recursively
            // before the object itself. The object's own data is wiped only when, after that, it
            // reports neither a SUB nor an EL list, so an object that still holds elements keeps
            // its data. A null or empty Ename is never opened, and the checks then run on a new
            // unopened pointer.
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            if (!DalreLor.Ename.isNullOrEmpty(obj)) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, obj, null);
            DalreLor.Ename[] objects = new DalreLor.Ename[] { };
            if (obj_fp_xr.get("SUB", ref objects)) {
                foreach (DalreLor.Ename object0 in objects) {
                    cpl_build_purge(object0);
                }
            }
            // Dieses Abfrage ist in dieser Funktion doppelt aber bei Aufruf
            // der Funktion von einer anderen kann das noetig sein.
            if (!obj_fp_xr.get("SUB", ref objects)) {
                if (!obj_fp_xr.get("EL", ref objects)) {
                    obj_fp_xr.set(null, null);
                }
            }
            // Closed only when it was opened above.
            if (!DalreLor.Ename.isNullOrEmpty(obj)) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
        }

        /// <summary>
        /// --- DOTNET ONLY ---
        /// Gibt alle names der Lose eines Projekts als Liste
        /// zurück
        /// <param name="top_ename"> Projekt ENAME </param>
        /// <returns> List of project names </returns>
        /// </summary>
        public static string[] cpl_build_project_lot_names(DalreLor.Ename top_ename, string[] nam_lst) {
            // Collects the NAME of every object below top_ename in pre-order: each sub's name is
            // appended before the names of its own subs. Example: a project with subs A (holding
            // A1) and B appends [A, A1, B] to nam_lst. A sub that cannot be opened adds an empty
            // string, and a null nam_lst starts as empty.
            if (null == nam_lst) nam_lst = new string[] { };
            DalreLor.DtaFilePointer obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, top_ename, null);
            DalreLor.Ename[] sublist = new DalreLor.Ename[] { };
            if (obj_fp_xr.get("SUB", ref sublist)) {
                foreach (DalreLor.Ename sub_obj in sublist) {
                    var sub_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, sub_obj, null);
                    string lnam = "";
                    if (!(sub_fp_xr is null)) sub_fp_xr.lobjGet("NAME", ref lnam);
                    nam_lst = CplArray.Append(nam_lst, lnam);
                    nam_lst = cpl_build_project_lot_names(sub_obj, nam_lst);
                    DalreLor.DtaFilePointer.close(ref sub_fp_xr);
                }
            }
            DalreLor.DtaFilePointer.close(ref obj_fp_xr);
            return nam_lst;
        }

        /// <summary>
        /// Erstellt einen Bibliotheksnamen in der Syntax
        /// "<projektname> <Angebotsnr>".
        /// </summary>
        /// <param name="project"> Projektname </param>
        /// <param name="offer"> Angebotsnummer </param>
        /// <returns> vollstaendiger lib-Name </returns>
        public static string cpl_build_libname(string project, string offer) {
            // Each part goes through strName, then the two are joined with a space and trimmed, so
            // an empty offer part leaves no trailing space.
            return (DalreLor.Main.strName(project) + " " + DalreLor.Main.strName(offer)).Trim();
        }

        /// <summary>
        /// Erstellt einen Bibliotheksnamen in der Syntax
        /// "<projektname> <Angebotsnr>".
        /// </summary>
        /// <param name="obj"> * Objekt </param>
        /// <returns> vollstaendiger lib-Name </returns>
        public static string cpl_build_obj_libname(DalreLor.DtaFilePointer obj) {
            // NAME and OFFER must both be found. If either lookup fails, the result is an empty
            // string, the same as for a null pointer.
            if (null == obj) return "";
            string project = "";
            bool found_one = obj.lobjGet("NAME", ref project);
            string offer = "";
            bool found_two = obj.lobjGet("OFFER", ref offer);
            if (found_one && found_two) {
                return cpl_build_libname(project, offer);
            }
            return "";
        }

        /// <summary>
        /// Setzt das Aenderungsdatum im Windows-Dlg.
        /// </summary>
        /// <param name="obj"> * Objekt </param>
        /// <param name="date_lbl"> Ctrl fuer das Datum </param>
        /// <param name="time_lbl"> Ctrl fuer die Zeit </param>
        public static void ath_build_main_time_set(DalreLor.Ename obj, System.Windows.Forms.Label date_lbl, System.Windows.Forms.Label time_lbl) {
            // Stamps obj, then rebuilds the derived fields and text of obj and of every object
            // cpl_build_obj_lots_all finds below it, because cpl_build_obj_upd copies project and
            // lot values into each object. The labels get the current local time, not the stored
            // stamp, and either label may be null.
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            bool valid_xref = !(obj is null) && (obj.e0 != 0 && obj.e1 != 0);
            if (valid_xref) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, obj, null);
            // When obj is not valid, lobj_time_stamp receives the new unopened pointer.
            cpl.lobj_time_stamp(obj_fp_xr);
            cpl_build_obj_upd(obj);
            foreach (DalreLor.Ename lot in cpl_build_obj_lots_all(obj)) {
                cpl_build_obj_upd(lot);
            }
            if (!(date_lbl is null)) {
                DateTime now = DateTime.Now;
                date_lbl.Text = now.ToShortDateString();
            }
            if (!(time_lbl is null)) {
                DateTime now = DateTime.Now;
                time_lbl.Text = now.ToLongTimeString();
            }
            if (valid_xref) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
        }

        /// <summary>
        /// Aktualisiert in einem Projekt die TAscii Datei.
        /// </summary>
        /// <param name="obj"> * Objekt </param>
        /// <returns> die aktualisierten Objektinformationen </returns>
        public static DalreLor.DataItem cpl_build_obj_upd(DalreLor.Ename obj) {
            // Rebuilds an object's derived data item and its generated text. It refreshes the
            // copies of the project's NAME, LABEL and OFFER and of the lot's NAME and LABEL, adds
            // TXTGEN, TXTLINE and TXTSEQU only when they are missing, and copies non-empty lot
            // fields and the CREATE and CHANGE stamps. It then writes the item back and stores
            // objTxtGen's lines under TXT. Returns null when obj is null or when both e0 and e1
            // are zero.
            if (obj is null || obj.e0 == 0 && obj.e1 == 0)
                return null;
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.ANY,
                DalreLor.DtaFilePointer.kReadWrite, obj, null);
            // get(null) reads the whole data item. A new empty item is used when the object has
            // none.
            var obj_fields = null == obj_fp_xr.get(null) ? new DalreLor.DataItem() : obj_fp_xr.get(null);
            DalreLor.Ename project = DalreLor.Main.buildObjProject(obj);
            DalreLor.DtaFilePointer project_fp_xr = new DalreLor.DtaFilePointer();
            // A project counts as valid only when both e0 and e1 are nonzero. Otherwise the new
            // unopened pointer is used.
            bool valid_project = !(project is null) && (project.e0 != 0 && project.e1 != 0);
            if (valid_project) project_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, project, null);
            if (project_fp_xr is null) project_fp_xr = new DalreLor.DtaFilePointer();
            DalreLor.Ename lot = DalreLor.Main.buildObjLot(obj);
            DalreLor.DtaFilePointer lot_fp_xr = new DalreLor.DtaFilePointer();
            bool valid_lot = !(lot is null) && (lot.e0 != 0 && lot.e1 != 0);
            if (valid_lot) lot_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, lot, null);
            if (lot_fp_xr is null) lot_fp_xr = new DalreLor.DtaFilePointer();
            string lso_name = "";
            bool fs_tnam = project_fp_xr.lobjGet("NAME", ref lso_name);
            string lso_bez = "";
            bool fs_tbez = project_fp_xr.lobjGet("LABEL", ref lso_bez);
            string offer_txt = "";
            // An empty OFFER counts as not found, so OFFER is written as null.
            bool offer_found = project_fp_xr.lobjGet("OFFER", ref offer_txt) && "" != offer_txt;
            string lo_name = "";
            string lo_bez = "";
            bool fl_tnam = false;
            bool fl_tbez = false;
            // Lot values are copied only when the lot differs from the project. For an object
            // whose lot is the project itself, LOT and LOT_LABEL are written as null.
            if (!(project is null) && !(lot is null) && !project.Equals(lot)) {
                fl_tnam = lot_fp_xr.lobjGet("NAME", ref lo_name);
                fl_tbez = lot_fp_xr.lobjGet("LABEL", ref lo_bez);
            }
            // A value that was not found is written as null, replacing whatever the item held
            // before.
            obj_fields.set("TYPE", "BUILD");
            obj_fields.set("PROJECT", fs_tnam ? lso_name : null);
            obj_fields.set("PROJECT_LABEL", fs_tbez ? lso_bez : null);
            obj_fields.set("OFFER", offer_found ? offer_txt : null);
            obj_fields.set("LOT", fl_tnam ? lo_name : null);
            obj_fields.set("LOT_LABEL", fl_tbez ? lo_bez : null);
            int txtgen_sum = 0;
            // An existing TXTGEN, TXTLINE or TXTSEQU entry is kept. Only a missing one gets the
            // default computed for "BUILD".
            if (!obj_fields.get("TXTGEN", ref txtgen_sum))
                obj_fields.set("TXTGEN",
                DalreLor.Main.objTxtBit(obj_fields,
                    false));
            int[] temp = new int[] { };
            if (!obj_fields.get("TXTLINE", ref temp))
                obj_fields.set("TXTLINE",
                DalreLor.Main.objTxtLine("BUILD"));
            if (!obj_fields.get("TXTSEQU", ref temp))
                obj_fields.set("TXTSEQU",
                DalreLor.Main.objTxtSequ("BUILD"));
            string btemp;
            // Each field is taken from buildDataGet on the lot and copied only when non-empty. An
            // empty value leaves the item's existing entry as it is.
            string[] blist = new string[] { "PERSONINCHARGE", "ARCHITECT","MANUFACTURER", "PHASE", "BUILD_ID","LOCATION",
                "FLOOR" };
            foreach (string field in blist) {
                btemp = "";
                DalreLor.Main.buildDataGet(lot, field, ref btemp);
                if (btemp != "") {
                    obj_fields.set(field, btemp);
                }
            }
            // CREATE and CHANGE are read through a BUILD-type pointer and copied into the ANY-type
            // item, but only when found.
            if (!(obj is null) && obj.e0 != 0 && obj.e1 != 0) {
                DalreLor.DtaFilePointer obj_fp = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, obj, null);
                if (!(obj_fp is null)) {
                    DateTime created = DateTime.MinValue;
                    if (obj_fp.get(new object[] { "", "CREATE" }, ref created)) {
                        obj_fields.set("CREATE", created);
                    }
                    DateTime changed = DateTime.MinValue;
                    if (obj_fp.get(new object[] { "", "CHANGE" }, ref changed)) {
                        obj_fields.set("CHANGE", changed);
                    }
                    DalreLor.DtaFilePointer.close(ref obj_fp);
                }
            }
            // Writes the whole item back through the ANY-type pointer.
            obj_fp_xr.set(null, obj_fields);
            // The text goes to a separate ANY_TXTGEN pointer. When objTxtGen fails, TXT is not
            // written.
            DalreLor.DtaFilePointer txt_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.ANY_TXTGEN, DalreLor.DtaFilePointer.kReadWrite, obj, null);
            string[] txt = new string[] { };
            if (DalreLor.Main.objTxtGen(ref txt, obj_fields)) {
                txt_fp_xr.set("TXT", txt);
            }
            DalreLor.DtaFilePointer.close(ref txt_fp_xr);
            DalreLor.DtaFilePointer.close(ref lot_fp_xr);
            if (valid_project) DalreLor.DtaFilePointer.close(ref project_fp_xr);
            DalreLor.DtaFilePointer.close(ref obj_fp_xr);
            return obj_fields;
        }

        /// <summary>
        /// Gibt eine Liste der Projekte/Lose/Gruppen zu
        /// einem Objekt.
        /// <param name="obj_ename"> * Sammelobjekt </param>
        /// <returns> Liste der Eintraege </returns>
        /// </summary>
        public static DalreLor.Ename[] cpl_build_obj_lots_all(DalreLor.Ename obj_ename) {
            // Returns every object reachable through SUB lists below obj_ename, keyed by NAME. The
            // foreach walks the array it captured at the start, so appending descendants to
            // objects does not extend the loop. Example: P with SUB [L1, L2], and L1 with SUB [G],
            // gives [L1, L2, G] before keying. Objects whose NAME cannot be read are left out, and
            // the result follows the CplMap's value order.
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            bool valid_xref = !(obj_ename is null) && (obj_ename.e0 != 0 && obj_ename.e1 != 0);
            if (valid_xref) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, obj_ename, null);
            DalreLor.Ename[] objects = new DalreLor.Ename[] { };
            if (obj_fp_xr.get("SUB", ref objects)) {
                foreach (DalreLor.Ename object0 in objects) {
                    objects = CplArray.Append(objects, cpl_build_obj_lots_all(object0));
                }
            }
            CplMap<string, DalreLor.Ename> m_list = new CplMap<string, DalreLor.Ename>();
            foreach (DalreLor.Ename element in objects) {
                // Besorge den Namen.
                var element_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, element, null);
                string lso_name = "";
                if (!(element_fp_xr is null) && element_fp_xr.lobjGet("NAME", ref lso_name)) {
                    m_list.Add(lso_name, element);
                }
                DalreLor.DtaFilePointer.close(ref element_fp_xr);
            }
            // Closed only when obj_ename was valid and opened.
            if (valid_xref) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
            objects = new DalreLor.Ename[m_list.Count];
            m_list.Values.CopyTo(objects, 0);
            return objects;
        }

        /// <summary>
        /// Gibt eine Liste der Lose zu einem Projekt.
        /// <param name="obj_ename"> * Sammelobjekt </param>
        /// <returns> Liste der Eintraege </returns>
        /// </summary>
        public static DalreLor.Ename[] cpl_build_obj_lots(DalreLor.Ename obj_ename) {
            // Takes direct SUB entries only, keyed by NAME as in cpl_build_obj_lots_all. Unlike
            // there, an entry whose pointer cannot be opened is still added, under an empty name.
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            bool valid_xref = !(obj_ename is null) && (obj_ename.e0 != 0 && obj_ename.e1 != 0);
            if (valid_xref) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, obj_ename, null);
            DalreLor.Ename[] objects = new DalreLor.Ename[] { };
            obj_fp_xr.get("SUB", ref objects);
            CplMap<string, DalreLor.Ename> m_list = new CplMap<string, DalreLor.Ename>();
            foreach (DalreLor.Ename element in objects) {
                // Besorge den Namen.
                var element_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, element, null);
                string lso_name = "";
                if (null != element_fp_xr) element_fp_xr.lobjGet("NAME", ref lso_name);
                m_list.Add(lso_name, element);
                DalreLor.DtaFilePointer.close(ref element_fp_xr);
            }
            if (valid_xref) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
            objects = new DalreLor.Ename[m_list.Count];
            m_list.Values.CopyTo(objects, 0);
            return objects;
        }

        /// <summary>
        /// Gibt eine Liste der Gruppen eines Projekts zurueck.
        /// <param name="obj_ename"> * Sammelobjekt </param>
        /// <returns> Liste der Eintraege </returns>
        /// </summary>
        public static DalreLor.Ename[] cpl_build_obj_groups(DalreLor.Ename obj_ename) {
            // Filters the direct EL entries down to group types, keeping their order. SUB entries
            // are not looked at.
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            bool valid_xref = !(obj_ename is null) && (obj_ename.e0 != 0 && obj_ename.e1 != 0);
            if (valid_xref) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD, DalreLor.DtaFilePointer.kReadWrite, obj_ename, null);
            DalreLor.Ename[] objects0 = new DalreLor.Ename[] { };
            DalreLor.Ename[] objects_out = new DalreLor.Ename[] { };
            obj_fp_xr.get("EL", ref objects0);
            foreach (DalreLor.Ename object0 in objects0) {
                if (cpl.buildGroupType(object0)) objects_out = CplArray.Append(objects_out, object0);
            }
            return objects_out;
        }

        /// <summary>
        /// Gibt den Address-Datensatz des uebergebenen Xrefs zurueck.
        /// </summary>
        public static DalreLor.DataItem cpl_build_obj_address(DalreLor.DtaFilePointer obj_fp_xr) {
            // Returns the ADDRESS data item of the given pointer, or null when the loop leaves the
            // flag false. With a null pointer or no ADDRESS keys, the loop does not run and the
            // result is null.
            bool isfemaleset = false;
            object[] addresskeys = new object[] { };
            if (obj_fp_xr != null) obj_fp_xr.dir("ADDRESS", ref addresskeys);
            foreach (string addresskey in addresskeys) {
                string _object = "";
                obj_fp_xr.lobjGet(new object[] { "ADDRESS", addresskey }, ref _object);
                isfemaleset = "" != _object;
            }
            if (!isfemaleset) return null;
            return obj_fp_xr.get("ADDRESS");
        }

        /// <summary>
        /// Lets the user pick a drawing file and imports the objects the import dialog collects
        /// from it. The whole *BUILD* section is saved and cleared first, so the import dialog
        /// starts from an empty section. It is restored at the end, after the created objects have
        /// been read from IMPORT/OBJ. Returns true only when that list is non-empty.
        /// </summary>
        public static bool ath_dwg_build_import() {
            // Only the first selected file is used. The caption comes from the message table, with
            // a fallback text.
            string[] pFiles = DalreLor.Main.dlFileSelect(DalreLor.Main.msgGet("ATH_OBJ027", "Öffnen"), "dwg;dxf;dwt", "", 1728);
            if (null == pFiles || 0 == pFiles.Length) return false;
            CplBuildTreeView.m_fileName = pFiles[0];
            DalreLor.DataItem cfg_buffer = DalreLor.Main.cfgGet("*BUILD*");
            // Clearing the section also clears OBJ, ACT and MODE for the duration. They return
            // with the saved buffer.
            DalreLor.Main.cfgSet("*BUILD*", null);
            DalreLor.Ename[] create_list = new DalreLor.Ename[] { };
            // Zeichnung oeffnen/aktivieren.
            if (!(CplBuildTreeView.m_fileName is null))
                CplBuildTreeView.m_fileID = DalreLor.Main.dwgOpen(CplBuildTreeView.m_fileName);
            // The created-object list is read only when the import dialog returns true. Otherwise
            // create_list stays empty and the method returns false.
            if (BuildImportDlg.ath_build_import_menu()) {
                DalreLor.Main.cfgGet(new object[] { "*BUILD*", "IMPORT", "OBJ" }, ref create_list);
                foreach (DalreLor.Ename object0 in create_list) {
                    // Each object named in IMPORT/OBJ is passed to buildObjImport in list order.
                    DalreLor.Main.buildObjImport(object0, null);
                }
            }
            // Zeichnung schliessen.
            if (!(CplBuildTreeView.m_fileName is null))
                DalreLor.Main.dwgClose(CplBuildTreeView.m_fileID.Value);
            // Restores the saved section. This overwrites IMPORT/OBJ, which has already been read.
            DalreLor.Main.cfgSet("*BUILD*", cfg_buffer);
            // m_fileName is static on CplBuildTreeView. It is reset so later tree work no longer
            // sees the import file.
            CplBuildTreeView.m_fileName = null;
            return create_list.Length > 0;
        }

        /// <summary>
        /// Kontextmenu opening bereitet das Menue zu dessen
        /// Start vor.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // Sets the captions each time the menu opens, from the message table with fallback
            // texts. Remove is enabled only when an object is active and nothing references it.
            // Rename copies the state ath_build_main_defaults0 gave the rename button.
            add_context_menu.Text = DalreLor.Main.msgGet("ATH_DCL_ST3D_082", "Hinzu");
            rem_context_menu.Text = DalreLor.Main.msgGet("ATH_DCL_0000_044", "Entf");
            rename_context_menu.Text = DalreLor.Main.msgGet("ATH_BUILD_004", "Umbenennen");
            int act_mode = 0; DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                    "ACT" }, ref act_mode);
            bool is_nil = 0 == act_mode;
            DalreLor.Ename obj = new DalreLor.Ename();
            bool obj_is_set = DalreLor.Main.cfgGet(new object[] { "*BUILD*",
                        "OBJ" }, ref obj);
            DalreLor.DtaFilePointer obj_fp_xr = new DalreLor.DtaFilePointer();
            // OBJ is opened whenever it is set, even with ACT 0, and its type is read only when
            // open returned a pointer.
            if (obj_is_set) obj_fp_xr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BUILD,
                    DalreLor.DtaFilePointer.kReadWrite, obj, null);
            string obj_type = ""; // Objekttyp
            if (!(obj_fp_xr is null)) obj_fp_xr.lobjGet(new object[] { "",
                "TYPE" }, ref obj_type);
            bool is_project = obj_is_set && "PROJECT" == obj_type;
            DalreLor.Ename[] projs = new DalreLor.Ename[] { };
            // References are counted the same way as for the remove button.
            if (obj.e0 != 0 && obj.e1 != 0) DalreLor.Main.buildObjRefs(obj, ref projs);
            // Both non-empty branches apply the same rule: a project, lot or group can be removed
            // only while nothing references it.
            if (is_nil) {
                rem_context_menu.Enabled = false;
            } else if (is_project) {
                // Projekt entfernen
                rem_context_menu.Enabled = 0 == projs.Length;
            } else {
                // Lot/Gruppe entfernen
                rem_context_menu.Enabled = 0 == projs.Length;
            }
            rename_context_menu.Enabled = rename_btn.Enabled; // Projekt/Lot/Gruppe
            // umbenennen
            if (obj_is_set) DalreLor.DtaFilePointer.close(ref obj_fp_xr);
        }

        private void BuildAdminDlg_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            // Set on every close, however the form is closed.
            m_ret = 1;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes the designer container only for explicit disposal. The base class handles
            // the rest.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label obj_txt_lbl;
        private System.Windows.Forms.Label own_txt_lbl;
        /// <summary>
        /// Shows the number of direct elements, with empty groups left out.
        /// </summary>
        private System.Windows.Forms.Label objects_lbl;
        private System.Windows.Forms.Label total_txt_lbl;
        /// <summary>
        /// Shows the number of references returned by buildObjRefs.
        /// </summary>
        private System.Windows.Forms.Label total_lbl;
        private System.Windows.Forms.Button add_btn;
        private System.Windows.Forms.Button rem_btn;
        private System.Windows.Forms.Button rename_btn;
        private System.Windows.Forms.Button import_btn;
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage main_tab;
        private System.Windows.Forms.TabPage tagging_tab;
        private System.Windows.Forms.TabPage address_tab;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.CheckBox is_architect_chk;
        private SolriNia.Controls.cplTextBox architect_tb;
        private System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.CheckBox is_manufacturer_chk;
        private SolriNia.Controls.cplTextBox manufacturer_tb;
        private System.Windows.Forms.Label lbl9;
        private System.Windows.Forms.CheckBox is_person_chk;
        private SolriNia.Controls.cplTextBox person_tb;
        private System.Windows.Forms.Label lbl11;
        private System.Windows.Forms.CheckBox is_phase_chk;
        private SolriNia.Controls.cplTextBox phase_tb;
        private System.Windows.Forms.Label lbl13;
        private System.Windows.Forms.CheckBox is_build_chk;
        private SolriNia.Controls.cplTextBox build_tb;
        private System.Windows.Forms.Label lbl15;
        private System.Windows.Forms.CheckBox is_location_chk;
        private SolriNia.Controls.cplTextBox location_tb;
        private System.Windows.Forms.Label lbl17;
        private System.Windows.Forms.CheckBox is_floor_chk;
        private SolriNia.Controls.cplTextBox floor_tb;
        /// <summary>
        /// Shows LABEL as bezGet renders it for the current country.
        /// </summary>
        private SolriNia.Controls.CplLabelTextBox label_tb;
        private SolriNia.Controls.CplLabelEditButton label_edit_btn;
        private SolriNia.Controls.CplCountryComboBox country_cb;
        private System.Windows.Forms.Label label_lbl;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl6;
        private SolriNia.Controls.cplTextBox bar_tb;
        private SolriNia.Controls.cplTextBox panel_tb;
        private SolriNia.Controls.cplTextBox elem_tb;
        /// <summary>
        /// Offered only for lots and groups. Checking it gives the object its own copy of the
        /// address.
        /// </summary>
        private System.Windows.Forms.CheckBox is_address_chk;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl14;
        private System.Windows.Forms.Label label8;
        private SolriNia.Controls.cplTextBox title_tb;
        private SolriNia.Controls.cplTextBox name1_tb;
        private SolriNia.Controls.cplTextBox name2_tb;
        private SolriNia.Controls.cplTextBox street_tb;
        private SolriNia.Controls.cplTextBox country_tb;
        private SolriNia.Controls.cplTextBox phone_tb;
        private SolriNia.Controls.cplTextBox phone2_tb;
        private SolriNia.Controls.cplTextBox fax_tb;
        private SolriNia.Controls.cplTextBox mail_tb;
        private SolriNia.Controls.cplTextBox url_tb;
        private SolriNia.Controls.cplTextBox zip_tb;
        private SolriNia.Controls.cplTextBox place_tb;
        /// <summary>
        /// Created in DlgInit, not in InitializeComponent, and docked into panel3.
        /// </summary>
        private SolriNia.Controls.CplBuildTreeView project_tv;
        private System.Windows.Forms.Label offer_txt_lbl;
        private System.Windows.Forms.Label create_txt_lbl;
        private System.Windows.Forms.Label create_lbl;
        private System.Windows.Forms.Label chg_txt_lbl;
        private System.Windows.Forms.Label date_lbl;
        private System.Windows.Forms.Label time_lbl;
        private System.Windows.Forms.Label name_txt_lbl;
        private System.Windows.Forms.Label name_lbl;
        private SolriNia.Controls.CplTxtgenButton txtgen_btn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem add_context_menu;
        private System.Windows.Forms.ToolStripMenuItem rem_context_menu;
        private System.Windows.Forms.ToolStripMenuItem rename_context_menu;
        /// <summary>
        /// Hidden in the empty state and shown for projects. For lots and groups it is emptied.
        /// </summary>
        private SolriNia.Controls.CplLabelTextBox offer_tb;
        /// <summary>
        /// Holds the properties-tab fields. It is disabled as a whole when the selected node uses
        /// image index 2.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Holds the address-tab fields, under the same image-index rule as panel1.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Host area for the tree view.
        /// </summary>
        private System.Windows.Forms.Panel panel3;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::SolriNia.Dialoge.BuildAdminDlg));
            this.obj_txt_lbl = new System.Windows.Forms.Label();
            this.own_txt_lbl = new System.Windows.Forms.Label();
            this.objects_lbl = new System.Windows.Forms.Label();
            this.total_txt_lbl = new System.Windows.Forms.Label();
            this.total_lbl = new System.Windows.Forms.Label();
            this.add_btn = new System.Windows.Forms.Button();
            this.rem_btn = new System.Windows.Forms.Button();
            this.rename_btn = new System.Windows.Forms.Button();
            this.import_btn = new System.Windows.Forms.Button();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.main_tab = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.offer_tb = new SolriNia.Controls.CplLabelTextBox();
            this.name_txt_lbl = new System.Windows.Forms.Label();
            this.phase_tb = new SolriNia.Controls.cplTextBox();
            this.is_phase_chk = new System.Windows.Forms.CheckBox();
            this.name_lbl = new System.Windows.Forms.Label();
            this.lbl13 = new System.Windows.Forms.Label();
            this.offer_txt_lbl = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.create_txt_lbl = new System.Windows.Forms.Label();
            this.is_build_chk = new System.Windows.Forms.CheckBox();
            this.create_lbl = new System.Windows.Forms.Label();
            this.person_tb = new SolriNia.Controls.cplTextBox();
            this.chg_txt_lbl = new System.Windows.Forms.Label();
            this.build_tb = new SolriNia.Controls.cplTextBox();
            this.date_lbl = new System.Windows.Forms.Label();
            this.is_person_chk = new System.Windows.Forms.CheckBox();
            this.time_lbl = new System.Windows.Forms.Label();
            this.lbl15 = new System.Windows.Forms.Label();
            this.label_tb = new SolriNia.Controls.CplLabelTextBox();
            this.lbl9 = new System.Windows.Forms.Label();
            this.label_edit_btn = new SolriNia.Controls.CplLabelEditButton();
            this.is_location_chk = new System.Windows.Forms.CheckBox();
            this.country_cb = new SolriNia.Controls.CplCountryComboBox();
            this.manufacturer_tb = new SolriNia.Controls.cplTextBox();
            this.label_lbl = new System.Windows.Forms.Label();
            this.location_tb = new SolriNia.Controls.cplTextBox();
            this.lbl5 = new System.Windows.Forms.Label();
            this.is_manufacturer_chk = new System.Windows.Forms.CheckBox();
            this.is_architect_chk = new System.Windows.Forms.CheckBox();
            this.lbl17 = new System.Windows.Forms.Label();
            this.floor_tb = new SolriNia.Controls.cplTextBox();
            this.lbl7 = new System.Windows.Forms.Label();
            this.architect_tb = new SolriNia.Controls.cplTextBox();
            this.is_floor_chk = new System.Windows.Forms.CheckBox();
            this.txtgen_btn = new SolriNia.Controls.CplTxtgenButton();
            this.tagging_tab = new System.Windows.Forms.TabPage();
            this.lbl4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.bar_tb = new SolriNia.Controls.cplTextBox();
            this.panel_tb = new SolriNia.Controls.cplTextBox();
            this.elem_tb = new SolriNia.Controls.cplTextBox();
            this.address_tab = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.is_address_chk = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.place_tb = new SolriNia.Controls.cplTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.zip_tb = new SolriNia.Controls.cplTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.url_tb = new SolriNia.Controls.cplTextBox();
            this.lbl8 = new System.Windows.Forms.Label();
            this.mail_tb = new SolriNia.Controls.cplTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.fax_tb = new SolriNia.Controls.cplTextBox();
            this.lbl10 = new System.Windows.Forms.Label();
            this.phone2_tb = new SolriNia.Controls.cplTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.phone_tb = new SolriNia.Controls.cplTextBox();
            this.lbl12 = new System.Windows.Forms.Label();
            this.country_tb = new SolriNia.Controls.cplTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.street_tb = new SolriNia.Controls.cplTextBox();
            this.lbl14 = new System.Windows.Forms.Label();
            this.name2_tb = new SolriNia.Controls.cplTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.name1_tb = new SolriNia.Controls.cplTextBox();
            this.title_tb = new SolriNia.Controls.cplTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.add_context_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.rem_context_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.rename_context_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.main_tab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tagging_tab.SuspendLayout();
            this.address_tab.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(528, 422);
            this.panel4.Size = new System.Drawing.Size(231, 24);
            this.panel4.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(78, 1);
            this.btn_OK.Text = "Schließen";
            // 
            // btn_Help
            // 
            this.btn_Help.TabIndex = 1;
            // 
            // obj_txt_lbl
            // 
            this.obj_txt_lbl.AutoSize = true;
            this.obj_txt_lbl.Location = new System.Drawing.Point(12, 339);
            this.obj_txt_lbl.Name = "obj_txt_lbl";
            this.obj_txt_lbl.Size = new System.Drawing.Size(44, 13);
            this.obj_txt_lbl.TabIndex = 2;
            this.obj_txt_lbl.Text = "Objekte";
            // 
            // own_txt_lbl
            // 
            this.own_txt_lbl.AutoSize = true;
            this.own_txt_lbl.Location = new System.Drawing.Point(95, 339);
            this.own_txt_lbl.Name = "own_txt_lbl";
            this.own_txt_lbl.Size = new System.Drawing.Size(40, 13);
            this.own_txt_lbl.TabIndex = 3;
            this.own_txt_lbl.Text = "Eigene";
            // 
            // objects_lbl
            // 
            this.objects_lbl.AutoSize = true;
            this.objects_lbl.Location = new System.Drawing.Point(164, 339);
            this.objects_lbl.Name = "objects_lbl";
            this.objects_lbl.Size = new System.Drawing.Size(28, 13);
            this.objects_lbl.TabIndex = 4;
            this.objects_lbl.Text = "XXX";
            // 
            // total_txt_lbl
            // 
            this.total_txt_lbl.AutoSize = true;
            this.total_txt_lbl.Location = new System.Drawing.Point(225, 339);
            this.total_txt_lbl.Name = "total_txt_lbl";
            this.total_txt_lbl.Size = new System.Drawing.Size(43, 13);
            this.total_txt_lbl.TabIndex = 5;
            this.total_txt_lbl.Text = "Gesamt";
            // 
            // total_lbl
            // 
            this.total_lbl.AutoSize = true;
            this.total_lbl.Location = new System.Drawing.Point(295, 339);
            this.total_lbl.Name = "total_lbl";
            this.total_lbl.Size = new System.Drawing.Size(28, 13);
            this.total_lbl.TabIndex = 6;
            this.total_lbl.Text = "XXX";
            // 
            // add_btn
            // 
            this.add_btn.Location = new System.Drawing.Point(11, 362);
            this.add_btn.Name = "add_btn";
            this.add_btn.Size = new System.Drawing.Size(120, 23);
            this.add_btn.TabIndex = 7;
            this.add_btn.Text = "Hinzufügen...";
            this.add_btn.Click += new System.EventHandler(this.add_btn_Click);
            // 
            // rem_btn
            // 
            this.rem_btn.Location = new System.Drawing.Point(134, 362);
            this.rem_btn.Name = "rem_btn";
            this.rem_btn.Size = new System.Drawing.Size(120, 23);
            this.rem_btn.TabIndex = 8;
            this.rem_btn.Text = "Entfernen";
            this.rem_btn.Click += new System.EventHandler(this.rem_btn_Click);
            // 
            // rename_btn
            // 
            this.rename_btn.Location = new System.Drawing.Point(257, 362);
            this.rename_btn.Name = "rename_btn";
            this.rename_btn.Size = new System.Drawing.Size(120, 23);
            this.rename_btn.TabIndex = 9;
            this.rename_btn.Text = "Umbenennen...";
            this.rename_btn.Click += new System.EventHandler(this.rename_btn_Click);
            // 
            // import_btn
            // 
            this.import_btn.Location = new System.Drawing.Point(134, 391);
            this.import_btn.Name = "import_btn";
            this.import_btn.Size = new System.Drawing.Size(120, 23);
            this.import_btn.TabIndex = 10;
            this.import_btn.Text = "Import..";
            this.import_btn.Click += new System.EventHandler(this.import_btn_Click);
            // 
            // TabCtrl
            // 
            this.TabCtrl.Controls.Add(this.main_tab);
            this.TabCtrl.Controls.Add(this.tagging_tab);
            this.TabCtrl.Controls.Add(this.address_tab);
            this.TabCtrl.Location = new System.Drawing.Point(384, 12);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(377, 402);
            this.TabCtrl.TabIndex = 11;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // main_tab
            // 
            this.main_tab.Controls.Add(this.panel1);
            this.main_tab.Controls.Add(this.txtgen_btn);
            this.main_tab.Location = new System.Drawing.Point(4, 22);
            this.main_tab.Name = "main_tab";
            this.main_tab.Padding = new System.Windows.Forms.Padding(3);
            this.main_tab.Size = new System.Drawing.Size(369, 376);
            this.main_tab.TabIndex = 0;
            this.main_tab.Text = "Eigenschaften";
            this.main_tab.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.offer_tb);
            this.panel1.Controls.Add(this.name_txt_lbl);
            this.panel1.Controls.Add(this.phase_tb);
            this.panel1.Controls.Add(this.is_phase_chk);
            this.panel1.Controls.Add(this.name_lbl);
            this.panel1.Controls.Add(this.lbl13);
            this.panel1.Controls.Add(this.offer_txt_lbl);
            this.panel1.Controls.Add(this.lbl11);
            this.panel1.Controls.Add(this.create_txt_lbl);
            this.panel1.Controls.Add(this.is_build_chk);
            this.panel1.Controls.Add(this.create_lbl);
            this.panel1.Controls.Add(this.person_tb);
            this.panel1.Controls.Add(this.chg_txt_lbl);
            this.panel1.Controls.Add(this.build_tb);
            this.panel1.Controls.Add(this.date_lbl);
            this.panel1.Controls.Add(this.is_person_chk);
            this.panel1.Controls.Add(this.time_lbl);
            this.panel1.Controls.Add(this.lbl15);
            this.panel1.Controls.Add(this.label_tb);
            this.panel1.Controls.Add(this.lbl9);
            this.panel1.Controls.Add(this.label_edit_btn);
            this.panel1.Controls.Add(this.is_location_chk);
            this.panel1.Controls.Add(this.country_cb);
            this.panel1.Controls.Add(this.manufacturer_tb);
            this.panel1.Controls.Add(this.label_lbl);
            this.panel1.Controls.Add(this.location_tb);
            this.panel1.Controls.Add(this.lbl5);
            this.panel1.Controls.Add(this.is_manufacturer_chk);
            this.panel1.Controls.Add(this.is_architect_chk);
            this.panel1.Controls.Add(this.lbl17);
            this.panel1.Controls.Add(this.floor_tb);
            this.panel1.Controls.Add(this.lbl7);
            this.panel1.Controls.Add(this.architect_tb);
            this.panel1.Controls.Add(this.is_floor_chk);
            this.panel1.Location = new System.Drawing.Point(19, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(344, 311);
            this.panel1.TabIndex = 39;
            // 
            // offer_tb
            // 
            this.offer_tb.Location = new System.Drawing.Point(106, 77);
            this.offer_tb.Name = "offer_tb";
            this.offer_tb.Size = new System.Drawing.Size(184, 20);
            this.offer_tb.TabIndex = 36;
            this.offer_tb.Validating += new System.ComponentModel.CancelEventHandler(this.offer_tb_Validating);
            // 
            // name_txt_lbl
            // 
            this.name_txt_lbl.AutoSize = true;
            this.name_txt_lbl.Location = new System.Drawing.Point(3, 3);
            this.name_txt_lbl.Name = "name_txt_lbl";
            this.name_txt_lbl.Size = new System.Drawing.Size(41, 13);
            this.name_txt_lbl.TabIndex = 33;
            this.name_txt_lbl.Text = "Auftrag";
            // 
            // phase_tb
            // 
            this.phase_tb.Location = new System.Drawing.Point(148, 210);
            this.phase_tb.Name = "phase_tb";
            this.phase_tb.Size = new System.Drawing.Size(142, 20);
            this.phase_tb.TabIndex = 15;
            this.phase_tb.Leave += new System.EventHandler(this.phase_tb_Leave);
            // 
            // is_phase_chk
            // 
            this.is_phase_chk.AutoSize = true;
            this.is_phase_chk.Location = new System.Drawing.Point(106, 213);
            this.is_phase_chk.Name = "is_phase_chk";
            this.is_phase_chk.Size = new System.Drawing.Size(15, 14);
            this.is_phase_chk.TabIndex = 14;
            this.is_phase_chk.UseVisualStyleBackColor = true;
            this.is_phase_chk.CheckedChanged += new System.EventHandler(this.is_phase_chk_CheckedChanged);
            // 
            // name_lbl
            // 
            this.name_lbl.AutoSize = true;
            this.name_lbl.Location = new System.Drawing.Point(103, 3);
            this.name_lbl.Name = "name_lbl";
            this.name_lbl.Size = new System.Drawing.Size(28, 13);
            this.name_lbl.TabIndex = 34;
            this.name_lbl.Text = "XXX";
            // 
            // lbl13
            // 
            this.lbl13.AutoSize = true;
            this.lbl13.Location = new System.Drawing.Point(3, 239);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(68, 13);
            this.lbl13.TabIndex = 16;
            this.lbl13.Text = "Baukennung";
            // 
            // offer_txt_lbl
            // 
            this.offer_txt_lbl.AutoSize = true;
            this.offer_txt_lbl.Location = new System.Drawing.Point(3, 82);
            this.offer_txt_lbl.Name = "offer_txt_lbl";
            this.offer_txt_lbl.Size = new System.Drawing.Size(47, 13);
            this.offer_txt_lbl.TabIndex = 31;
            this.offer_txt_lbl.Text = "Angebot";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(3, 213);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(55, 13);
            this.lbl11.TabIndex = 13;
            this.lbl11.Text = "Bauphase";
            // 
            // create_txt_lbl
            // 
            this.create_txt_lbl.AutoSize = true;
            this.create_txt_lbl.Location = new System.Drawing.Point(3, 109);
            this.create_txt_lbl.Name = "create_txt_lbl";
            this.create_txt_lbl.Size = new System.Drawing.Size(38, 13);
            this.create_txt_lbl.TabIndex = 26;
            this.create_txt_lbl.Text = "Erstellt";
            // 
            // is_build_chk
            // 
            this.is_build_chk.AutoSize = true;
            this.is_build_chk.Location = new System.Drawing.Point(106, 239);
            this.is_build_chk.Name = "is_build_chk";
            this.is_build_chk.Size = new System.Drawing.Size(15, 14);
            this.is_build_chk.TabIndex = 17;
            this.is_build_chk.UseVisualStyleBackColor = true;
            this.is_build_chk.CheckedChanged += new System.EventHandler(this.is_build_chk_CheckedChanged);
            // 
            // create_lbl
            // 
            this.create_lbl.AutoSize = true;
            this.create_lbl.Location = new System.Drawing.Point(81, 109);
            this.create_lbl.Name = "create_lbl";
            this.create_lbl.Size = new System.Drawing.Size(28, 13);
            this.create_lbl.TabIndex = 27;
            this.create_lbl.Text = "XXX";
            // 
            // person_tb
            // 
            this.person_tb.Location = new System.Drawing.Point(148, 184);
            this.person_tb.Name = "person_tb";
            this.person_tb.Size = new System.Drawing.Size(142, 20);
            this.person_tb.TabIndex = 12;
            this.person_tb.Leave += new System.EventHandler(this.person_tb_Leave);
            // 
            // chg_txt_lbl
            // 
            this.chg_txt_lbl.AutoSize = true;
            this.chg_txt_lbl.Location = new System.Drawing.Point(150, 109);
            this.chg_txt_lbl.Name = "chg_txt_lbl";
            this.chg_txt_lbl.Size = new System.Drawing.Size(28, 13);
            this.chg_txt_lbl.TabIndex = 28;
            this.chg_txt_lbl.Text = "XXX";
            // 
            // build_tb
            // 
            this.build_tb.Location = new System.Drawing.Point(148, 236);
            this.build_tb.Name = "build_tb";
            this.build_tb.Size = new System.Drawing.Size(142, 20);
            this.build_tb.TabIndex = 18;
            this.build_tb.Leave += new System.EventHandler(this.build_tb_Leave);
            // 
            // date_lbl
            // 
            this.date_lbl.AutoSize = true;
            this.date_lbl.Location = new System.Drawing.Point(211, 109);
            this.date_lbl.Name = "date_lbl";
            this.date_lbl.Size = new System.Drawing.Size(28, 13);
            this.date_lbl.TabIndex = 29;
            this.date_lbl.Text = "XXX";
            // 
            // is_person_chk
            // 
            this.is_person_chk.AutoSize = true;
            this.is_person_chk.Location = new System.Drawing.Point(106, 187);
            this.is_person_chk.Name = "is_person_chk";
            this.is_person_chk.Size = new System.Drawing.Size(15, 14);
            this.is_person_chk.TabIndex = 11;
            this.is_person_chk.UseVisualStyleBackColor = true;
            this.is_person_chk.CheckedChanged += new System.EventHandler(this.is_person_chk_CheckedChanged);
            // 
            // time_lbl
            // 
            this.time_lbl.AutoSize = true;
            this.time_lbl.Location = new System.Drawing.Point(281, 109);
            this.time_lbl.Name = "time_lbl";
            this.time_lbl.Size = new System.Drawing.Size(28, 13);
            this.time_lbl.TabIndex = 30;
            this.time_lbl.Text = "XXX";
            // 
            // lbl15
            // 
            this.lbl15.AutoSize = true;
            this.lbl15.Location = new System.Drawing.Point(3, 265);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(31, 13);
            this.lbl15.TabIndex = 19;
            this.lbl15.Text = "Lage";
            // 
            // label_tb
            // 
            this.label_tb.Location = new System.Drawing.Point(106, 51);
            this.label_tb.Name = "label_tb";
            this.label_tb.Size = new System.Drawing.Size(184, 20);
            this.label_tb.TabIndex = 3;
            this.label_tb.Validating += new System.ComponentModel.CancelEventHandler(this.label_tb_Validating);
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(3, 187);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(79, 13);
            this.lbl9.TabIndex = 10;
            this.lbl9.Text = "Sachbearbeiter";
            // 
            // label_edit_btn
            // 
            this.label_edit_btn.Location = new System.Drawing.Point(254, 23);
            this.label_edit_btn.Name = "label_edit_btn";
            this.label_edit_btn.Size = new System.Drawing.Size(36, 23);
            this.label_edit_btn.TabIndex = 2;
            this.label_edit_btn.Tag = "";
            this.label_edit_btn.Text = "...";
            this.label_edit_btn.UseVisualStyleBackColor = true;
            this.label_edit_btn.Click += new System.EventHandler(this.label_edit_btn_Click);
            // 
            // is_location_chk
            // 
            this.is_location_chk.AutoSize = true;
            this.is_location_chk.Location = new System.Drawing.Point(106, 265);
            this.is_location_chk.Name = "is_location_chk";
            this.is_location_chk.Size = new System.Drawing.Size(15, 14);
            this.is_location_chk.TabIndex = 20;
            this.is_location_chk.UseVisualStyleBackColor = true;
            this.is_location_chk.CheckedChanged += new System.EventHandler(this.is_location_chk_CheckedChanged);
            // 
            // country_cb
            // 
            this.country_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.country_cb.FormattingEnabled = true;
            this.country_cb.Location = new System.Drawing.Point(106, 24);
            this.country_cb.Name = "country_cb";
            this.country_cb.Size = new System.Drawing.Size(142, 21);
            this.country_cb.TabIndex = 1;
            this.country_cb.Tag = "";
            this.country_cb.SelectedIndexChanged += new System.EventHandler(this.country_cb_SelectedIndexChanged);
            // 
            // manufacturer_tb
            // 
            this.manufacturer_tb.Location = new System.Drawing.Point(148, 158);
            this.manufacturer_tb.Name = "manufacturer_tb";
            this.manufacturer_tb.Size = new System.Drawing.Size(142, 20);
            this.manufacturer_tb.TabIndex = 9;
            this.manufacturer_tb.Leave += new System.EventHandler(this.manufacturer_tb_Leave);
            // 
            // label_lbl
            // 
            this.label_lbl.AutoSize = true;
            this.label_lbl.Location = new System.Drawing.Point(3, 28);
            this.label_lbl.Name = "label_lbl";
            this.label_lbl.Size = new System.Drawing.Size(69, 13);
            this.label_lbl.TabIndex = 0;
            this.label_lbl.Tag = "";
            this.label_lbl.Text = "Bezeichnung";
            // 
            // location_tb
            // 
            this.location_tb.Location = new System.Drawing.Point(148, 262);
            this.location_tb.Name = "location_tb";
            this.location_tb.Size = new System.Drawing.Size(142, 20);
            this.location_tb.TabIndex = 21;
            this.location_tb.Leave += new System.EventHandler(this.location_tb_Leave);
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(3, 135);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(49, 13);
            this.lbl5.TabIndex = 4;
            this.lbl5.Text = "Architekt";
            // 
            // is_manufacturer_chk
            // 
            this.is_manufacturer_chk.AutoSize = true;
            this.is_manufacturer_chk.Location = new System.Drawing.Point(106, 161);
            this.is_manufacturer_chk.Name = "is_manufacturer_chk";
            this.is_manufacturer_chk.Size = new System.Drawing.Size(15, 14);
            this.is_manufacturer_chk.TabIndex = 8;
            this.is_manufacturer_chk.UseVisualStyleBackColor = true;
            this.is_manufacturer_chk.CheckedChanged += new System.EventHandler(this.is_manufacturer_chk_CheckedChanged);
            // 
            // is_architect_chk
            // 
            this.is_architect_chk.AutoSize = true;
            this.is_architect_chk.Location = new System.Drawing.Point(106, 135);
            this.is_architect_chk.Name = "is_architect_chk";
            this.is_architect_chk.Size = new System.Drawing.Size(15, 14);
            this.is_architect_chk.TabIndex = 5;
            this.is_architect_chk.UseVisualStyleBackColor = true;
            this.is_architect_chk.CheckedChanged += new System.EventHandler(this.is_architect_chk_CheckedChanged);
            // 
            // lbl17
            // 
            this.lbl17.AutoSize = true;
            this.lbl17.Location = new System.Drawing.Point(3, 291);
            this.lbl17.Name = "lbl17";
            this.lbl17.Size = new System.Drawing.Size(35, 13);
            this.lbl17.TabIndex = 22;
            this.lbl17.Text = "Etage";
            // 
            // floor_tb
            // 
            this.floor_tb.Location = new System.Drawing.Point(148, 288);
            this.floor_tb.Name = "floor_tb";
            this.floor_tb.Size = new System.Drawing.Size(142, 20);
            this.floor_tb.TabIndex = 24;
            this.floor_tb.Leave += new System.EventHandler(this.floor_tb_Leave);
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(3, 161);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(51, 13);
            this.lbl7.TabIndex = 7;
            this.lbl7.Text = "Hersteller";
            // 
            // architect_tb
            // 
            this.architect_tb.Location = new System.Drawing.Point(148, 132);
            this.architect_tb.Name = "architect_tb";
            this.architect_tb.Size = new System.Drawing.Size(142, 20);
            this.architect_tb.TabIndex = 6;
            this.architect_tb.Leave += new System.EventHandler(this.architect_tb_Leave);
            // 
            // is_floor_chk
            // 
            this.is_floor_chk.AutoSize = true;
            this.is_floor_chk.Location = new System.Drawing.Point(106, 291);
            this.is_floor_chk.Name = "is_floor_chk";
            this.is_floor_chk.Size = new System.Drawing.Size(15, 14);
            this.is_floor_chk.TabIndex = 23;
            this.is_floor_chk.UseVisualStyleBackColor = true;
            this.is_floor_chk.CheckedChanged += new System.EventHandler(this.is_floor_chk_CheckedChanged);
            // 
            // txtgen_btn
            // 
            this.txtgen_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.txtgen_btn.Image = global::SolriNia.Properties.Resources.label_settings;
            this.txtgen_btn.Location = new System.Drawing.Point(25, 329);
            this.txtgen_btn.Margin = new System.Windows.Forms.Padding(1);
            this.txtgen_btn.Name = "txtgen_btn";
            this.txtgen_btn.Size = new System.Drawing.Size(40, 40);
            this.txtgen_btn.TabIndex = 35;
            this.txtgen_btn.Tag = "txtgen_btn";
            this.txtgen_btn.UseVisualStyleBackColor = true;
            this.txtgen_btn.Click += new System.EventHandler(this.txtgen_btn_Click);
            // 
            // tagging_tab
            // 
            this.tagging_tab.Controls.Add(this.lbl4);
            this.tagging_tab.Controls.Add(this.label1);
            this.tagging_tab.Controls.Add(this.lbl6);
            this.tagging_tab.Controls.Add(this.bar_tb);
            this.tagging_tab.Controls.Add(this.panel_tb);
            this.tagging_tab.Controls.Add(this.elem_tb);
            this.tagging_tab.Location = new System.Drawing.Point(4, 22);
            this.tagging_tab.Name = "tagging_tab";
            this.tagging_tab.Padding = new System.Windows.Forms.Padding(3);
            this.tagging_tab.Size = new System.Drawing.Size(369, 376);
            this.tagging_tab.TabIndex = 1;
            this.tagging_tab.Text = "Kennung (Tag)";
            this.tagging_tab.UseVisualStyleBackColor = true;
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(21, 23);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(35, 13);
            this.lbl4.TabIndex = 0;
            this.lbl4.Text = "Stäbe";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Füllungen";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(21, 75);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(84, 13);
            this.lbl6.TabIndex = 4;
            this.lbl6.Text = "Einsatzelemente";
            // 
            // bar_tb
            // 
            this.bar_tb.Location = new System.Drawing.Point(124, 20);
            this.bar_tb.Name = "bar_tb";
            this.bar_tb.Size = new System.Drawing.Size(100, 20);
            this.bar_tb.TabIndex = 1;
            this.bar_tb.Validating += new System.ComponentModel.CancelEventHandler(this.bar_tb_Validating);
            // 
            // panel_tb
            // 
            this.panel_tb.Location = new System.Drawing.Point(124, 46);
            this.panel_tb.Name = "panel_tb";
            this.panel_tb.Size = new System.Drawing.Size(100, 20);
            this.panel_tb.TabIndex = 3;
            this.panel_tb.Validating += new System.ComponentModel.CancelEventHandler(this.panel_tb_Validating);
            // 
            // elem_tb
            // 
            this.elem_tb.Location = new System.Drawing.Point(124, 72);
            this.elem_tb.Name = "elem_tb";
            this.elem_tb.Size = new System.Drawing.Size(100, 20);
            this.elem_tb.TabIndex = 5;
            this.elem_tb.Validating += new System.ComponentModel.CancelEventHandler(this.elem_tb_Validating);
            // 
            // address_tab
            // 
            this.address_tab.Controls.Add(this.panel2);
            this.address_tab.Location = new System.Drawing.Point(4, 22);
            this.address_tab.Name = "address_tab";
            this.address_tab.Padding = new System.Windows.Forms.Padding(3);
            this.address_tab.Size = new System.Drawing.Size(369, 376);
            this.address_tab.TabIndex = 2;
            this.address_tab.Text = "Adresse";
            this.address_tab.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.is_address_chk);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.place_tb);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.zip_tb);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.url_tb);
            this.panel2.Controls.Add(this.lbl8);
            this.panel2.Controls.Add(this.mail_tb);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.fax_tb);
            this.panel2.Controls.Add(this.lbl10);
            this.panel2.Controls.Add(this.phone2_tb);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.phone_tb);
            this.panel2.Controls.Add(this.lbl12);
            this.panel2.Controls.Add(this.country_tb);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.street_tb);
            this.panel2.Controls.Add(this.lbl14);
            this.panel2.Controls.Add(this.name2_tb);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.name1_tb);
            this.panel2.Controls.Add(this.title_tb);
            this.panel2.Location = new System.Drawing.Point(18, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(345, 340);
            this.panel2.TabIndex = 39;
            // 
            // is_address_chk
            // 
            this.is_address_chk.AutoSize = true;
            this.is_address_chk.Location = new System.Drawing.Point(3, 3);
            this.is_address_chk.Name = "is_address_chk";
            this.is_address_chk.Size = new System.Drawing.Size(15, 14);
            this.is_address_chk.TabIndex = 0;
            this.is_address_chk.UseVisualStyleBackColor = true;
            this.is_address_chk.CheckedChanged += new System.EventHandler(this.is_address_chk_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Anrede";
            // 
            // place_tb
            // 
            this.place_tb.Location = new System.Drawing.Point(197, 140);
            this.place_tb.Name = "place_tb";
            this.place_tb.Size = new System.Drawing.Size(138, 20);
            this.place_tb.TabIndex = 11;
            this.place_tb.Validating += new System.ComponentModel.CancelEventHandler(this.place_tb_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Name1";
            // 
            // zip_tb
            // 
            this.zip_tb.Location = new System.Drawing.Point(129, 140);
            this.zip_tb.Name = "zip_tb";
            this.zip_tb.Size = new System.Drawing.Size(62, 20);
            this.zip_tb.TabIndex = 10;
            this.zip_tb.Validating += new System.ComponentModel.CancelEventHandler(this.zip_tb_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Name2";
            // 
            // url_tb
            // 
            this.url_tb.Location = new System.Drawing.Point(129, 296);
            this.url_tb.Name = "url_tb";
            this.url_tb.Size = new System.Drawing.Size(206, 20);
            this.url_tb.TabIndex = 23;
            this.url_tb.Validating += new System.ComponentModel.CancelEventHandler(this.url_tb_Validating);
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(26, 117);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(42, 13);
            this.lbl8.TabIndex = 7;
            this.lbl8.Text = "Strasse";
            // 
            // mail_tb
            // 
            this.mail_tb.Location = new System.Drawing.Point(129, 270);
            this.mail_tb.Name = "mail_tb";
            this.mail_tb.Size = new System.Drawing.Size(206, 20);
            this.mail_tb.TabIndex = 21;
            this.mail_tb.Validating += new System.ComponentModel.CancelEventHandler(this.mail_tb_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "PLZ, Ort";
            // 
            // fax_tb
            // 
            this.fax_tb.Location = new System.Drawing.Point(129, 244);
            this.fax_tb.Name = "fax_tb";
            this.fax_tb.Size = new System.Drawing.Size(206, 20);
            this.fax_tb.TabIndex = 19;
            this.fax_tb.Validating += new System.ComponentModel.CancelEventHandler(this.fax_tb_Validating);
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(26, 169);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(31, 13);
            this.lbl10.TabIndex = 12;
            this.lbl10.Text = "Land";
            // 
            // phone2_tb
            // 
            this.phone2_tb.Location = new System.Drawing.Point(129, 218);
            this.phone2_tb.Name = "phone2_tb";
            this.phone2_tb.Size = new System.Drawing.Size(206, 20);
            this.phone2_tb.TabIndex = 17;
            this.phone2_tb.Validating += new System.ComponentModel.CancelEventHandler(this.phone2_tb_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(25, 195);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Telefon";
            // 
            // phone_tb
            // 
            this.phone_tb.Location = new System.Drawing.Point(129, 192);
            this.phone_tb.Name = "phone_tb";
            this.phone_tb.Size = new System.Drawing.Size(206, 20);
            this.phone_tb.TabIndex = 15;
            this.phone_tb.Validating += new System.ComponentModel.CancelEventHandler(this.phone_tb_Validating);
            // 
            // lbl12
            // 
            this.lbl12.AutoSize = true;
            this.lbl12.Location = new System.Drawing.Point(26, 221);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(49, 13);
            this.lbl12.TabIndex = 16;
            this.lbl12.Text = "Telefon2";
            // 
            // country_tb
            // 
            this.country_tb.Location = new System.Drawing.Point(129, 166);
            this.country_tb.Name = "country_tb";
            this.country_tb.Size = new System.Drawing.Size(206, 20);
            this.country_tb.TabIndex = 13;
            this.country_tb.Validating += new System.ComponentModel.CancelEventHandler(this.country_tb_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 247);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Fax";
            // 
            // street_tb
            // 
            this.street_tb.Location = new System.Drawing.Point(129, 114);
            this.street_tb.Name = "street_tb";
            this.street_tb.Size = new System.Drawing.Size(206, 20);
            this.street_tb.TabIndex = 8;
            this.street_tb.Validating += new System.ComponentModel.CancelEventHandler(this.street_tb_Validating);
            // 
            // lbl14
            // 
            this.lbl14.AutoSize = true;
            this.lbl14.Location = new System.Drawing.Point(25, 273);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(35, 13);
            this.lbl14.TabIndex = 20;
            this.lbl14.Text = "E-mail";
            // 
            // name2_tb
            // 
            this.name2_tb.Location = new System.Drawing.Point(129, 88);
            this.name2_tb.Name = "name2_tb";
            this.name2_tb.Size = new System.Drawing.Size(206, 20);
            this.name2_tb.TabIndex = 6;
            this.name2_tb.Validating += new System.ComponentModel.CancelEventHandler(this.name2_tb_Validating);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(26, 299);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Internet";
            // 
            // name1_tb
            // 
            this.name1_tb.Location = new System.Drawing.Point(129, 62);
            this.name1_tb.Name = "name1_tb";
            this.name1_tb.Size = new System.Drawing.Size(206, 20);
            this.name1_tb.TabIndex = 4;
            this.name1_tb.Validating += new System.ComponentModel.CancelEventHandler(this.name1_tb_Validating);
            // 
            // title_tb
            // 
            this.title_tb.Location = new System.Drawing.Point(129, 36);
            this.title_tb.Name = "title_tb";
            this.title_tb.Size = new System.Drawing.Size(100, 20);
            this.title_tb.TabIndex = 2;
            this.title_tb.Validating += new System.ComponentModel.CancelEventHandler(this.title_tb_Validating);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.add_context_menu,
            this.rem_context_menu,
            this.rename_context_menu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(147, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // add_context_menu
            // 
            this.add_context_menu.Name = "add_context_menu";
            this.add_context_menu.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.add_context_menu.ShowShortcutKeys = false;
            this.add_context_menu.Size = new System.Drawing.Size(146, 22);
            this.add_context_menu.Text = "Hinzu";
            this.add_context_menu.Click += new System.EventHandler(this.add_context_menu_Click);
            // 
            // rem_context_menu
            // 
            this.rem_context_menu.Name = "rem_context_menu";
            this.rem_context_menu.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.rem_context_menu.ShowShortcutKeys = false;
            this.rem_context_menu.Size = new System.Drawing.Size(146, 22);
            this.rem_context_menu.Text = "Entf";
            this.rem_context_menu.Click += new System.EventHandler(this.rem_context_menu_Click);
            // 
            // rename_context_menu
            // 
            this.rename_context_menu.Name = "rename_context_menu";
            this.rename_context_menu.Size = new System.Drawing.Size(146, 22);
            this.rename_context_menu.Text = "Umbenennen";
            this.rename_context_menu.Click += new System.EventHandler(this.rename_context_menu_Click);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(15, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(360, 296);
            this.panel3.TabIndex = 39;
            // 
            // BuildAdminDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 452);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.TabCtrl);
            this.Controls.Add(this.obj_txt_lbl);
            this.Controls.Add(this.rename_btn);
            this.Controls.Add(this.own_txt_lbl);
            this.Controls.Add(this.objects_lbl);
            this.Controls.Add(this.total_txt_lbl);
            this.Controls.Add(this.add_btn);
            this.Controls.Add(this.import_btn);
            this.Controls.Add(this.total_lbl);
            this.Controls.Add(this.rem_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BuildAdminDlg";
            this.Text = "Projektmanager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuildAdminDlg_FormClosing);
            this.Controls.SetChildIndex(this.rem_btn, 0);
            this.Controls.SetChildIndex(this.total_lbl, 0);
            this.Controls.SetChildIndex(this.import_btn, 0);
            this.Controls.SetChildIndex(this.add_btn, 0);
            this.Controls.SetChildIndex(this.total_txt_lbl, 0);
            this.Controls.SetChildIndex(this.objects_lbl, 0);
            this.Controls.SetChildIndex(this.own_txt_lbl, 0);
            this.Controls.SetChildIndex(this.rename_btn, 0);
            this.Controls.SetChildIndex(this.obj_txt_lbl, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.panel4.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.main_tab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tagging_tab.ResumeLayout(false);
            this.tagging_tab.PerformLayout();
            this.address_tab.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
