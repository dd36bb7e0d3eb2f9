using DalreLor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    // Basisklasse: System.Windows.Forms.Form

    /// <summary>
    /// F?r die Anzeige und Bearbeitung von Eigenschaften in der Bauverwaltung.
    ///
    /// Die Klasse sowie die gesamte benutzeroberfl?che wurde mit dem 
    /// Visual C# Designer des FormsFrameworks v4.5 erstellt.
    /// Die einzelnen Elemente entsprechen der Klasse <i>System.Windows.Forms.Control</i>.
    /// </summary>
    public partial class BuildImportDlg : CplForm
    {
        /// <summary>
        /// Konstruktor (Form)
        /// </summary>
        public BuildImportDlg()
        {
            InitializeComponent();

            // The flag is set only after InitializeComponent has returned, so whenever it is true
            // every designer control already exists.
            m_isInitialized = true;
        }

        /// <summary>
        /// Initialisiert den Dialog
        /// </summary>
        public override void DlgInit()
        {
            // Titelleiste
            setFormText("ATH_BUILD_020", "Projektimport");

            // Kontextsensitive Hilfe
            m_helpTopic = "~_BUILD_IMPORT";

            // Bezeichnung - Basis f?r das Aufz?hlen aller Name_To_Set Controls.
            // Dadurch bleibt die Verwendung von cfg_put_s und cfg_get_s kompatibel zum 2017 LISP
            m_bez = "BUILD_IMPORT";

            // Setzt die Texte der Labels
            setRscMAP();
            // Unlike setRscMAP, setHelpMAP only fills HLP_MAP and does not call upd itself.
            setHelpMAP();

            // The groups flag is set before reload so that the reload runs with groups shown.
            project_tv._groupsVisible = true;
            project_tv.reload();

            // Runs after the tree is loaded, so the labels, buttons and import list match the
            // stored selection when the dialog first appears.
            ath_build_import_defaults();
        }

        /// <summary>
        /// Setzt f?r die Controls die dazugeh?rige Texte aus dem Resourcenmanager. Wird die Resource nicht gefunden, 
        /// wird der Defaultext gesetzt. Ausgangsbasis: Alle Controls werden aus der HLP.csv geladen.
        /// </summary>
        void setRscMAP()
        {
            // Each entry ties a control's Name property to a resource key and a fallback text, so
            // a control missing from this list keeps its designer text.
            RSC_MAP.Add(new CtrlResourceItem(select_btn.Name, "ATH_BUILD_021", "Wählen"));
            RSC_MAP.Add(new CtrlResourceItem(select_all_btn.Name, "ATH_BUILD_022", "Alle wählen"));
            RSC_MAP.Add(new CtrlResourceItem(lbl5.Name, "ATH_BUILD_005", "Import"));
            RSC_MAP.Add(new CtrlResourceItem(rem_btn.Name, "ATH_BUILD_003", "Entfernen"));
            RSC_MAP.Add(new CtrlResourceItem(gb7.Name, "ATH_BUILD_006", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(lbl11.Name, "ATH_BUILD_007", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl14.Name, "ATH_BUILD_010", "Erstellt"));
            RSC_MAP.Add(new CtrlResourceItem(lbl15.Name, "ATH_BUILD_011", "Geändert"));
            RSC_MAP.Add(new CtrlResourceItem(lbl17.Name, "ATH_BUILD_012", "Architekt"));
            RSC_MAP.Add(new CtrlResourceItem(lbl19.Name, "ATH_BUILD_013", "Hersteller"));
            RSC_MAP.Add(new CtrlResourceItem(lbl21.Name, "ATH_BUILD_014", "Sachbearbeiter"));
            RSC_MAP.Add(new CtrlResourceItem(lbl23.Name, "ATH_BUILD_015", "Bauphase"));
            RSC_MAP.Add(new CtrlResourceItem(lbl25.Name, "ATH_BUILD_016", "Baukennung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl27.Name, "ATH_BUILD_017", "Lage"));
            RSC_MAP.Add(new CtrlResourceItem(lbl29.Name, "ATH_BUILD_018", "Etage"));
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            // Called after the whole map is filled, so upd can reach every mapped entry while it
            // walks the form's Controls.
            upd("RSC", this.Controls);
        }

        /// <summary>
        /// Setzt f?r die Controls die dazugeh?rige Texte aus dem Resourcenmanager. Wird die Resource nicht gefunden, 
        /// wird der Hilfe?bersetzungstext gesetzt. Ausgangsbasis: Alle Controls werden aus der HLP.csv geladen.
        /// </summary>
        void setHelpMAP()
        {
            // These entries attach help texts to the OK, Cancel and Help buttons under their own
            // resource keys.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        /// <summary>
        /// Ladet das Projekt im Baum
        /// </summary>
        private void project_tv_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Every change of the tree selection goes through the "project" branch, which ends by
            // refreshing the whole dialog.
            ath_build_import_action("project");
        }

        /// <summary>
        /// W?hlen
        /// </summary>
        private void select_btn_Click(System.Object sender, System.EventArgs e)
        {
            ath_build_import_action("select");
        }

        /// <summary>
        /// Alle w?hlen
        /// </summary>
        private void select_all_btn_Click(System.Object sender, System.EventArgs e)
        {
            ath_build_import_action("select_all");
        }

        /// <summary>
        /// Aktives Element geändert
        /// </summary>
        private void import_lb_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // This event also fires when ath_build_import_defaults assigns
            // import_lb.SelectedIndex, and the m_defaults_is_running guard in the action absorbs
            // that call.
            ath_build_import_action("import");
        }

        /// <summary>
        /// Entfernen
        /// </summary>
        private void rem_btn_Click(System.Object sender, System.EventArgs e)
        {
            ath_build_import_action("rem");
        }

        #region Actions

        /// <summary>
        /// Aktion
        /// </summary>
        void ath_build_import_action(String key)
        {
            // While ath_build_import_defaults is filling the controls, events raised by that
            // filling must not change the configuration or start a nested refresh.
            if (m_defaults_is_running)
            {
                return;
            }


            int act = 0;
            Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref act);

            Ename ent = new Ename();
            // exists tells whether the configuration currently names a selected object, and it
            // also decides below whether target_ptr has to be closed.
            bool exists = Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref ent);

            // Without a stored object the pointer stays default-constructed and is never opened,
            // so the final close is skipped as well.
            DtaFilePointer target_ptr = new DtaFilePointer();
            if (exists)
            {
                target_ptr = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, ent);
            }

            String typ = "";
            target_ptr.lobjGet(new object[] { "", "TYPE" }, ref typ);


            Ename[] targets = { };
            Main.cfgGet(new object[] { "*BUILD*", "IMPORT", "OBJ" }, ref targets);

            int it_act = 0;
            // it_act is the stored index into the import list, and the "rem" branch uses it to
            // pick the entry to remove.
            Main.cfgGet(new object[] { "*BUILD*", "IMPORT", "ACT" }, ref it_act);

            // +-----+-----------------+
            // | Akt | Projekte        |
            // +-----+-----------------+
            if (key == "project")
            {
                // The tree reacts to its new selection first, and the refresh then reads the
                // resulting configuration.
                project_tv.action();
                ath_build_import_defaults();
            }

            // +-----+-----------------+
            // | Akt | Projekte        |
            // +-----+-----------------+
            else if (key == "select")
            {
                // add -> exists / targets
                Ename[] nentities = new Ename[targets.Length];
                if (targets != null && targets.Length > 0)
                {
                    targets.CopyTo(nentities, 0);
                }

                if (exists)
                {
                    // The selected object goes in front of the existing list. For example, list
                    // [A, B] with selected C gives [C, A, B] before names are deduplicated.
                    nentities = CplArray.InsertAt(nentities, 0, ent);
                }


                // Eindeutige Namen
                CplMap<String, Ename> map_build = new CplMap<String, Ename>();
                // Each candidate is keyed by its library name, which reduces the list to one
                // object per name. Objects whose name comes back empty are dropped.
                foreach (var one in nentities)
                {
                    var fptr = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, one);

                    // Namen
                    var libName = BuildAdminDlg.cpl_build_obj_libname(fptr);
                    if (libName.Length > 0) map_build.Add(libName, one);

                    // Schlie?e den File-Pointer
                    DtaFilePointer.close(ref fptr);
                }

                // If no named object remains, null is stored as the import list instead of an
                // empty array.
                nentities = null;
                if (map_build.Values.Count > 0)
                {
                    nentities = new Ename[map_build.Values.Count];
                    map_build.Values.CopyTo(nentities, 0);
                }
                Main.cfgSet(new object[] { "*BUILD*", "IMPORT", "OBJ" }, nentities);

                ath_build_import_defaults();
            }

            // +-----+-----------------+
            // | Akt | Projekte        |
            // +-----+-----------------+
            else if (key == "select_all")
            {
                // add -> targets
                Ename[] nentities = new Ename[targets.Length];
                if (targets != null && targets.Length > 0)
                {
                    targets.CopyTo(nentities, 0);
                }

                // The keys of project_tv.MapInv are used as the set of all objects known to the
                // tree.
                var y = new Ename[project_tv.MapInv.Keys.Count];
                if (project_tv.MapInv.Keys.Count > 0)
                {
                    project_tv.MapInv.Keys.CopyTo(y, 0);
                }

                foreach (var one in y)
                {
                    // Each tree object is merged into the current list with cpl.lst_cons_uniq, and
                    // the name pass below reduces the result to one object per library name.
                    nentities = cpl.lst_cons_uniq(one, nentities);
                }

                // Eindeutige Namen
                CplMap<String, Ename> map_build = new CplMap<String, Ename>();
                foreach (var one in nentities)
                {
                    var fptr = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, one);

                    // Namen
                    var libName = BuildAdminDlg.cpl_build_obj_libname(fptr);
                    if (libName.Length > 0) map_build.Add(libName, one);

                    // Schlie?e den File-Pointer
                    DtaFilePointer.close(ref fptr);
                }

                nentities = null;
                if (map_build.Values.Count > 0)
                {
                    nentities = new Ename[map_build.Values.Count];
                    map_build.Values.CopyTo(nentities, 0);
                }
                Main.cfgSet(new object[] { "*BUILD*", "IMPORT", "OBJ" }, nentities);

                ath_build_import_defaults();
            }

            // +-----+-----------------+
            // | Akt | Projekte        |
            // +-----+-----------------+
            else if (key == "import")
            {
                // Only the index is stored here. The list itself is left unchanged and no refresh
                // follows.
                int act_now = import_lb.SelectedIndex;
                Main.cfgSet(new object[] { "*BUILD*", "IMPORT", "ACT" }, act_now);
            }

            // +-----+-----------------+
            // | Akt | Projekte        |
            // +-----+-----------------+
            else if (key == "rem")
            {
                // remove -> exists / targets
                Ename _remove = new Ename();
                // If it_act is out of range, _remove stays a fresh Ename, so Remove is called with
                // a value that is not one of the list entries.
                if (targets.Length > it_act) _remove = targets[it_act];

                var _new = CplArray.Remove(targets, _remove);
                Main.cfgSet(new object[] { "*BUILD*", "IMPORT", "OBJ" }, _new);
                // The index moves back one entry and is clamped at zero. For example, removing at
                // index 3 leaves index 2, while removing at index 0 keeps index 0.
                Main.cfgSet(new object[] { "*BUILD*", "IMPORT", "ACT" }, Math.Max(0, it_act - 1));

                ath_build_import_defaults();
            }

            // Bei Bedarf Schlie?en.
            if (exists)
            {
                // target_ptr was opened only when exists was true, so it is closed only in that
                // case.
                DtaFilePointer.close(ref target_ptr);
            }
        }

        #endregion

        /// <summary>
        /// Setzt die Defaultwerte und die Checks (siehe ath_build_import_action)
        /// </summary>
        void ath_build_import_defaults()
        {
            // The flag stays set for the whole refresh, because the SelectedIndex assignment below
            // raises import_lb_SelectedIndexChanged.
            m_defaults_is_running = true;

            int act = 0;
            Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref act);
            // An ACT value of 0 is treated as "nothing selected", and in that case all property
            // fields are cleared.
            bool is_wrong_sel = (act == 0);

            Ename[] targets = { };
            Main.cfgGet(new object[] { "*BUILD*", "IMPORT", "OBJ" }, ref targets);
            Main.cfgSet(new object[] { "*BUILD*", "ACT" }, act);

            String name = "";
            String bez = "";
            String offer = "";

            Ename target = null;
            Ename manager_target = null;

            DtaFilePointer dta_ptr = new DtaFilePointer();
            DtaFilePointer mg_dta_ptr = new DtaFilePointer();

            // target receives the selected object, and exists records whether the configuration
            // held one at all.
            bool exists = Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref target);
            bool manager_exists = false;

            bool is_offer = false;

            if (is_wrong_sel)
            {
                name = "";
                target = null;
            }
            else
            {
                if (exists)
                {
                    dta_ptr = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, target);
                }

                String typ = "";
                dta_ptr.lobjGet(new object[] { "", "TYPE" }, ref typ);

                // Only an object of type PROJECT counts as an offer. This decides the caption,
                // whether the offer is shown and whether "select" is enabled.
                is_offer = exists && (typ == "PROJECT");                
                // A nonzero ACT without a stored object still counts as a wrong selection.
                is_wrong_sel = !exists;

                dta_ptr.lobjGet("NAME", ref name);
                dta_ptr.lobjGet("LABEL", ref bez);
                dta_ptr.lobjGet("OFFER", ref offer);

                manager_target = Main.buildObjProject(target);
                // The manager object counts as present only when it is non-null and both e0 and e1
                // are nonzero.
                manager_exists = (manager_target != null) && (manager_target.e0 != 0) && (manager_target.e1 != 0);
            }

            // Die Projektmanagement Funktionen beziehen sich auf einen globalen Cfg Wert
            // und k?nnen nicht aufgerufen werden wenn der Wert nicht OK ist.
            if (manager_exists)
            {                
                // The manager object is only opened and closed again here, and nothing is read
                // from it.
                var mgptr = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, manager_target);
                DtaFilePointer.close(ref mgptr);
                                    
            }

            // Update Controls
            project_tv.defaults();

            // ALLE Felder gr?sser 0
            if (is_wrong_sel)
            {
                // Setze leere Inhalte
                Label[] gr0 = { name_lbl, name_txt_lbl, offer_lbl, offer_txt_lbl, label_lbl, create_lbl, date_lbl, time_lbl};
                // All caption and value labels of the upper block are blanked when nothing valid
                // is selected.
                foreach (var one in gr0) one.Text = "";

                // Setze leere Inhalte
                Label[] gf0 = { architect_lbl, manufacturer_lbl, person_lbl, phase_lbl, build_lbl, location_lbl, floor_lbl };
                foreach (var one in gf0) one.Text = "";

                // Enablerefresh Controls
                select_btn.Enabled = false;

                // Der Button wird gesperrt wenn alle Fileentities im Teilauftrag enthalten sind.
                var files = new Ename[] { };
                // m_fileID is static on CplBuildTreeView, so this count comes from the file the
                // tree is showing. Without one, files stays empty.
                if (CplBuildTreeView.m_fileID != null)
                {
                    // .. ?bernehme alle Teilauftr?ge
                    files = (Main.dwgDictDir(CplBuildTreeView.m_fileID.Value, "BUILD_PROJECT"));
                }
                // Only the counts are compared. For example, with 5 BUILD_PROJECT entries and 5
                // listed targets the button is disabled, and with 4 targets it is enabled.
                select_all_btn.Enabled = files.Length != targets.Length;


            }
            // ALLE Felder gr?sser 0
            else
            {
                // Globale Label
                if (is_offer)
                {
                    // The caption depends on the type: a PROJECT gives the order caption, LOT and
                    // GROUP get their own captions, and any other type leaves the previous text.
                    name_txt_lbl.Text = Main.msgGet("ATH_BUILD_023", "Auftrag");
                }
                else
                {
                    String obj_type = "";
                    dta_ptr.get(new object[] { "", "TYPE" }, ref obj_type);
                    if (obj_type == "LOT") name_txt_lbl.Text = Main.msgGet("ATH_BUILD_033", "Teilauftrag");
                    else if (obj_type == "GROUP") name_txt_lbl.Text = Main.msgGet("ATH_BUILD_052", "Gruppe");
                }

                // The offer caption and value are shown only for projects, and for every other
                // type they are blanked.
                offer_txt_lbl.Text = is_offer ? Main.msgGet("ATH_BUILD_009", "Angebot") : "";
                dta_ptr.lobjGet("OFFER", ref offer);
                offer_lbl.Text = is_offer ? offer : "";

                name = "";
                dta_ptr.lobjGet("NAME", ref name);
                name_lbl.Text = name;

                bez = "";
                dta_ptr.lobjGet("LABEL", ref bez);
                // The label text is passed through Main.bezGet together with the argument "-1"
                // before it is displayed.
                label_lbl.Text = Main.bezGet(bez, "-1");

                // Erstellt
                DateTime create = DateTime.MinValue;
                dta_ptr.get(new object[] { "", "CREATE" }, ref create);

                String strate = "";
                // create_lbl changes only when formatting succeeds, so after a failure it keeps
                // its previous text. date_lbl and time_lbl below behave the same way.
                if (Main.strDate(ref strate, create)) create_lbl.Text = strate;

                // Ge?ndert            
                DateTime change = DateTime.MinValue;
                dta_ptr.get(new object[] { "", "CHANGE" }, ref change);

                strate = "";
                String strtime = "";
                if (Main.strDate(ref strate, change)) date_lbl.Text = strate;
                if (Main.strTime(ref strtime, change)) time_lbl.Text = strtime;

                // ARCHITECT
                String architect = "";
                // Each of the following fields is read by key through Main.buildDataGet from the
                // selected object.
                Main.buildDataGet(target, "ARCHITECT", ref architect);
                architect_lbl.Text = architect;

                // MANUFACTURER
                String manufacturer = "";
                Main.buildDataGet(target, "MANUFACTURER", ref manufacturer);
                manufacturer_lbl.Text = manufacturer;

                // PERSONINCHARGE
                String person = "";
                Main.buildDataGet(target, "PERSONINCHARGE", ref person);
                person_lbl.Text = person;

                // PHASE
                String phase = "";
                Main.buildDataGet(target, "PHASE", ref phase);
                phase_lbl.Text = phase;

                // BUILD_ID
                String build = "";
                Main.buildDataGet(target, "BUILD_ID", ref build);
                build_lbl.Text = build;

                // LOCATION
                String location = "";
                Main.buildDataGet(target, "LOCATION", ref location);
                location_lbl.Text = location;

                // FLOOR
                String floor = "";
                Main.buildDataGet(target, "FLOOR", ref floor);
                floor_lbl.Text = floor;

                // Enablerefresh Controls
                select_btn.Enabled = is_offer && !CplArray.Contains(targets, target);

                // Der Button wird gesperrt wenn alle Fileentities im Teilauftrag enthalten sind.
                var files = new Ename[] { };
                if (CplBuildTreeView.m_fileID != null)
                {
                    // .. ?bernehme alle Teilauftr?ge
                    files = (Main.dwgDictDir(CplBuildTreeView.m_fileID.Value, "BUILD_PROJECT"));
                }
                select_all_btn.Enabled = files.Length != targets.Length;
            }

            // Element w?hlen wenn vorhanden
            if (targets.Length > 0)
            {
                // Index anpassen
                int act_now = 0;
                // A stored index beyond the list end falls back to 0. For example, index 3 with
                // two targets becomes 0.
                if (Main.cfgGet(new object[] { "*BUILD*", "IMPORT", "ACT" }, ref act_now))
                {
                    act_now = act_now < targets.Length ? act_now : 0;
                }
                // The corrected index is written back, so the "rem" branch later works with an
                // index that is valid for this list.
                Main.cfgSet(new object[] { "*BUILD*", "IMPORT", "ACT" }, act_now);
                
                // L?schen
                import_lb.Items.Clear();

                // The list box is filled in the same order as targets, so list index i refers to
                // targets[i], which the "import" and "rem" branches rely on.
                foreach (var one in targets)
                {
                    var itemptr = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, one);

                    name = "";
                    itemptr.lobjGet("NAME", ref name);

                    offer = "";
                    itemptr.lobjGet("OFFER", ref offer);

                    // Each row shows the name and the offer separated by a tab.
                    import_lb.Items.Add(name + "\t" + offer);

                    DtaFilePointer.close(ref itemptr);                    
                }

                // This assignment raises SelectedIndexChanged, which the guard ignores because the
                // flag is still set.
                import_lb.SelectedIndex = (act_now < import_lb.Items.Count) ? act_now : 0;

                rem_btn.Enabled = true;
                import_lb.Enabled = true;
                // OK is enabled only while the import list holds at least one entry.
                btn_OK.Enabled = true;
            }
            else
            {
                import_lb.Items.Clear();
                import_lb.Enabled = false;
                rem_btn.Enabled = false;
                btn_OK.Enabled = false;
            }

            // Bei Bedarf Schlie?en.
            if (exists)
            {
                DtaFilePointer.close(ref dta_ptr);
            }

            // The flag is cleared only at the very end, so user events are handled again only
            // after all controls are consistent.
            m_defaults_is_running = false;

        }

        /// <summary>
        /// Klasse instanzieren
        /// </summary>
        public static bool ath_build_import_menu()
        {
            // instanzieren
            BuildImportDlg w = new BuildImportDlg();
            // m_ret is preset to 99, and the method reports success only when it equals 1 after
            // the dialog closes.
            w.m_helpTopic = "~_build";
            w.m_ret = 99;
            // The previous import list and index are cleared, so a new dialog never starts with
            // stale entries.
            Main.cfgSet(new object[] { "*BUILD*", "IMPORT" }, null);
            w.ShowDialog();

            // Return
            return w.m_ret == 1;
        }
    }
}
