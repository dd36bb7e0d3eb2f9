/*
 * Runs an export dialog whose settings all live under the "*SAT_EXPORT*" configuration key, so the
 * controls show configuration values instead of holding state of their own. A handler writes one
 * key and then calls a refresh method that rereads the configuration and repaints its controls:
 * defaults0 for the order grid, mainDefaults for the output tab and optionDefaults for the options
 * tab. While a refresh assigns control values it sets m_defaults_is_running. Every control handler
 * except the tab switch returns early while the flag is set, so those programmatic changes are not
 * written back into the configuration.
 */
using System;
using System.IO;

using System.Windows.Forms;

using DalreLor;

using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    public partial class BarSatExportDlg : CplForm
    {
        /// <summary>
        /// m_isInitialized is raised only after InitializeComponent has created and wired every
        /// control.
        /// </summary>
        public BarSatExportDlg()
        {
            InitializeComponent();

            m_isInitialized = true;
        }

        #region DlgInit
        /// <summary>
        /// Builds the grid columns and the text box edit flags, then picks the tab stored under
        /// MODE and fills it. defaults0 runs in both branches, so the order grid is filled
        /// whichever tab opens. A MODE value other than "MAIN", "OPTION" or empty selects no tab
        /// and fills nothing.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("ATH_C3D_191", "Export NC-X");
            
            m_helpTopic = "~_SAT_EXPORT";

            m_bez = "BAR_SAT_EXPORT";

            setRscMAP();

            setHelpMAP();

            // begin: orderDgv

            CplColumnProp prop0 = new CplColumnProp();

            // One shared property set serves both columns, so both are plain string columns in the
            // same format.
            prop0.type = CplDataGridView.DataType.kString;

            prop0.format = (lFormat)getFormat();

            prop0.flag = 0;

            orderDgv.Clear();

            // The first column receives the order name and the second its label, matching the
            // two-element rows that defaults0 passes to UpdateLine.
            orderDgv.InsertColumn(
                Main.msgGet("ATH_", ""),
                new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 },
                CplDataGridView.ColumnType.kTextbox,
                null,
                prop0
            );

            orderDgv.InsertColumn(
                Main.msgGet("ATH_", ""),
                new object[] { DataGridViewAutoSizeColumnMode.Fill, 70, 50 },
                CplDataGridView.ColumnType.kTextbox,
                null,
                prop0
            );

            // end: orderDgv

            {
                // All four text boxes take free strings; their values are normalised later in
                // their Validating handlers, not by the edit flags.
                cplEditProp prop = new cplEditProp();

                prop.type = cplTextBox.type.kString;

                jobTb.setEditFlags(prop);
                labelTb.setEditFlags(prop);

                iniTb.setEditFlags(prop);
                tooldefTb.setEditFlags(prop);
            }

            string mode = "";

            Main.cfgGet(new object[] { "*SAT_EXPORT*", "MODE" }, ref mode);

            // An empty MODE, as on first use, opens the main tab.
            if (mode == "MAIN" || mode == "")
            {
                tabControl1.SelectedTab = mainTab;

                defaults0();

                mainDefaults();
            }
            else if (mode == "OPTION")
            {
                tabControl1.SelectedTab = optionsTab;

                defaults0();

                optionDefaults();
            }
        }

        /// <summary>
        /// Each entry pairs a control name with a message key and a fallback text; the upd call
        /// with the form's control tree comes last, after every entry is added.
        /// </summary>
        void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_DCL_ST3D_213", "Auswerten"));
            RSC_MAP.Add(new CtrlResourceItem(positionRadio.Name, "ATH_DCL_ST3D_207", "Position"));
            RSC_MAP.Add(new CtrlResourceItem(tagRadio.Name, "ATH_BUILD_040", "Kennung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "ATH_DCL_ST3D_214", "Bauteil"));

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            RSC_MAP.Add(new CtrlResourceItem(mainTab.Name, "ATH_JOB_002", "Ausgabe"));
            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "ATH_C3D_101", "Auswerten"));
            RSC_MAP.Add(new CtrlResourceItem(lbl2.Name, "ATH_DCL_ST3D_181", "Auftrag"));
            RSC_MAP.Add(new CtrlResourceItem(lbl3.Name, "ATH_C3D_082", "Angebot"));
            RSC_MAP.Add(new CtrlResourceItem(lbl4.Name, "ATH_C3D_083", "Teilauftrag/Los"));
            RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "ATH_JOB_014", "Auflage"));
            RSC_MAP.Add(new CtrlResourceItem(bazRadio.Name, "ATH_JOB_015", "BAZ"));
            RSC_MAP.Add(new CtrlResourceItem(sawRadio.Name, "ATH_JOB_016", "Säge"));
            RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "ATH_JOB_017", "Job"));
            RSC_MAP.Add(new CtrlResourceItem(lbl5.Name, "ATH_JOB_018", "Name"));
            RSC_MAP.Add(new CtrlResourceItem(lbl6.Name, "ATH_JOB_019", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl7.Name, "ATH_C3D_181", "Zielordner"));

            RSC_MAP.Add(new CtrlResourceItem(optionsTab.Name, "ATH_JOB_003", "Optionen"));
            RSC_MAP.Add(new CtrlResourceItem(gb5.Name, "ATH_C3D_177", "Vorgabe"));
            RSC_MAP.Add(new CtrlResourceItem(lbl8.Name, "ATH_FRONT_037", "Lieferlänge"));
            RSC_MAP.Add(new CtrlResourceItem(gb6.Name, "ATH_C3D_178", "Anwenden"));
            RSC_MAP.Add(new CtrlResourceItem(lbl9.Name, "ATH_C3D_179", "Ini-Datei"));
            RSC_MAP.Add(new CtrlResourceItem(lbl10.Name, "ATH_C3D_180", "Tooldef-Datei"));

            upd("RSC", Controls);
        }

        /// <summary>
        /// Pairs the OK, Cancel and Help buttons with help message keys and fallback texts.
        /// </summary>
        void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(
                btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));

            HLP_MAP.Add(new CtrlResourceItem(
                btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));

            HLP_MAP.Add(new CtrlResourceItem(
                btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
            }

        #endregion

        #region MainTab

        #region orderDgv
        // begin: orderDgv
        private void positionRadio_Click(object sender, EventArgs e)
        {
            // Ignores clicks caused by defaults0 setting Checked, so a refresh does not rewrite
            // TAG_ONLY.
            if (m_defaults_is_running)
            {
                return;
            }

            // Writing null clears TAG_ONLY; defaults0 reads it as a bool, so the position view is
            // the tag-only flag switched off.
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "TAG_ONLY" }, null);

            defaults0();
        }

        private void tagRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }

            // Sets TAG_ONLY so that defaults0 hides the orders whose only tag is empty.
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "TAG_ONLY" }, 1);

            defaults0();
        }

        /// <summary>
        /// Maps each selected grid row index back to an order name, so orderList must be built here
        /// exactly as in defaults0: same sort, same tag-only filter. Row i then shows orderList[i];
        /// if the two lists differed, a selection would pick the wrong orders.
        /// </summary>
        private void orderDgv_SelectionChanged(object sender, EventArgs e)
        {
            // defaults0 sets Rows[i].Selected, which raises this event; the guard keeps that
            // refresh from overwriting ORDER_ACT with a half-built selection.
            if (m_defaults_is_running)
            {
                return;
            }

            object[] SAT_EXPORT = { };

            Main.cfgDir(new object[] { "*SAT_EXPORT*", "ORDER" }, ref SAT_EXPORT);

            string[] orderList = new string[SAT_EXPORT.Length];

            for (int i = 0; i < SAT_EXPORT.Length; i++)
            {
                orderList[i] = (string)SAT_EXPORT[i];
            }

            Array.Sort(orderList);

            bool tagOnly = false;

            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TAG_ONLY" }, ref tagOnly);

            if (tagOnly == true)
            {
                foreach (string order_item in orderList)
                {
                    object[] TAGs = { };

                    Main.cfgDir(new object[] { "*SAT_EXPORT*", "ORDER", order_item, "TAG" }, ref TAGs);

                    if (TAGs.Length == 1)
                    {
                        if ((string)TAGs[0] == "")
                        {
                            orderList = CplArray.Remove(orderList, order_item);
                        }
                    }
                }
            }

            string[] orderAct = { };

            int[] selected = new int[orderDgv.SelectedRows.Count];

            for (int i = 0; i < orderDgv.SelectedRows.Count; i++)
            {
                selected[i] = orderDgv.SelectedRows[i].Index;
            }

            for (int i = 0; i < selected.Length; i++)
            {
                orderAct = CplArray.Append(orderAct, orderList[selected[i]]);
            }

            // An empty selection stores null instead of an empty array; defaults0 then finds no
            // active orders and falls back to selecting every listed order.
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "ORDER_ACT" }, orderAct.Length > 0 ? orderAct : null);

            defaults0();
        }
        // end: orderDgv
        #endregion

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Persisting MODE lets DlgInit reopen the dialog on the tab that was last shown.
            if (tabControl1.SelectedTab == mainTab)
            {
                Main.cfgSet(new object[] { "*SAT_EXPORT*", "MODE" }, "MAIN");

                mainDefaults();
            }
            else if (tabControl1.SelectedTab == optionsTab)
            {
                Main.cfgSet(new object[] { "*SAT_EXPORT*", "MODE" }, "OPTION");

                optionDefaults();
            }
        }

        /// <summary>
        /// Rebuilds the order grid from the configuration and keeps ORDER_ACT consistent with it.
        /// It lists, sorts and filters the orders, drops active entries that are no longer listed,
        /// and falls back to all orders if none are left. It writes the result back, counts the
        /// parts under the active orders and updates the grid, radios, count label and the enabled
        /// state of OK.
        /// </summary>
        void defaults0()
        {
            // Set before any control is touched, because assigning Checked and row selection below
            // would otherwise run the click and selection handlers.
            m_defaults_is_running = true;

            object[] SAT_EXPORT = { };

            Main.cfgDir(new object[] { "*SAT_EXPORT*", "ORDER" }, ref SAT_EXPORT);

            string[] orderList = new string[SAT_EXPORT.Length];

            for (int i = 0; i < SAT_EXPORT.Length; i++)
            {
                orderList[i] = (string)SAT_EXPORT[i];
            }

            // Sorting gives the grid a stable order that orderDgv_SelectionChanged reproduces when
            // it maps row indices back to names.
            Array.Sort(orderList);

            bool tagOnly = false;

            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TAG_ONLY" }, ref tagOnly);

            if (tagOnly == true)
            {
                // foreach walks the array it started with, so reassigning orderList inside the
                // loop does not change which items are visited.
                foreach (string order_item in orderList)
                {
                    object[] TAGs = { };

                    Main.cfgDir(new object[] { "*SAT_EXPORT*", "ORDER", order_item, "TAG" }, ref TAGs);

                    // An order is dropped only when its TAG directory holds exactly one entry and
                    // that entry is an empty string; an order with several tags stays even if one
                    // of them is empty.
                    if (TAGs.Length == 1)
                    {
                        if ((string)TAGs[0] == "")
                        {
                            orderList = CplArray.Remove(orderList, order_item);
                        }
                    }
                }
            }

            string[] orderAct = { };

            Main.cfgGet(new object[] { "*SAT_EXPORT*", "ORDER_ACT" }, ref orderAct);

            // Drops stale selections. For example, with orders A, B, C and a stored ORDER_ACT of
            // B, D, the D entry is removed and B remains.
            foreach (string act in orderAct)
            {
                if (CplArray.Contains(orderList, act) == false)
                {
                    orderAct = CplArray.Remove(orderAct, act);
                }
            }

            // If nothing valid remains, for example when ORDER_ACT held only D, every listed order
            // A, B, C becomes active.
            if (orderAct.Length == 0)
            {
                orderAct = orderList;
            }

            // Writes the cleaned list back, so later reads of ORDER_ACT only see orders that are
            // listed.
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "ORDER_ACT" }, orderAct);

            // Totals the SUB entries under every part of every tag of each active order. For
            // example, two parts with 3 and 2 subentries give 5.
            int maxTagCount = 0;

            // orderAct begin

            for (int i = 0; i < orderAct.Length; i++)
            {
                object[] TAGs = { };

                Main.cfgDir(new object[] { "*SAT_EXPORT*", "ORDER", orderAct[i], "TAG" }, ref TAGs);

                foreach (string TAG in TAGs)
                {
                    object[] PARTs = { };

                    Main.cfgDir(new object[] { "*SAT_EXPORT*", "ORDER", orderAct[i], "TAG", TAG, "REF" }, ref PARTs);

                    foreach (Ename PART in PARTs)
                    {
                        object[] SUBs = { };

                        Main.cfgDir(new object[] { "*SAT_EXPORT*", "ORDER", orderAct[i], "TAG", TAG, "REF", PART }, ref SUBs);

                        maxTagCount += SUBs.Length;
                    }
                }
            }
            // orderAct end

            // orderDgv begin

            Controls.CplDataGridView orderDgvResult = orderDgv;

            // Overwrites rows in place instead of clearing the grid, so row i always holds
            // orderList[i] with its LABEL.
            for (int i = 0; i < orderList.Length; i++)
            {                
                string label = "";
                
                Main.cfgGet(new object[] { "*SAT_EXPORT*", "ORDER", orderList[i], "LABEL" }, ref label);

                orderDgvResult.UpdateLine(i, new string[] { orderList[i], label });

                // Row selection mirrors ORDER_ACT; this raises SelectionChanged, which the running
                // flag suppresses.
                orderDgvResult.Rows[i].Selected = CplArray.Contains(orderAct, orderList[i]);
            }

            // Removes rows left over from a longer previous list.
            orderDgvResult.RemoveLinesFrom(orderList.Length);
            // orderDgv end

            tagRadio.Checked = tagOnly;
            positionRadio.Checked = !tagOnly;                   

            // With no active order the grid and OK are disabled and an error text replaces the
            // part count, so an export cannot start with nothing selected.
            if (orderAct.Length > 0)
            {
                orderDgv.Enabled = true;
                btn_OK.Enabled = true;
                
                axisLbl.Text = maxTagCount.ToString() + " " + Main.msgGet("", "Teil(e)");

                errorMsg.Visible = false;
                errorMsg.Text = "";
            }
            else
            {
                orderDgv.Enabled = false;
                btn_OK.Enabled = false;

                errorMsg.Visible = true;
                errorMsg.Text = Main.msgGet("", "Keine Teil(e)");
            }
            
            m_defaults_is_running = false;
        }

        private void bazRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }

            // Both machine radios store a fixed code that mainDefaults compares against to set
            // Checked.
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "MACHINE" }, "BAZ");
        }

        private void sawRadio_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }

            Main.cfgSet(new object[] { "*SAT_EXPORT*", "MACHINE" }, "SAW");
        }

        private void jobTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string old_job = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "JOB" }, ref old_job);

            if (m_defaults_is_running)
            {
                return;
            }

            // The typed name goes through Main.strName before it is stored. mainDefaults then
            // shows the stored name and rebuilds the full output path from it.
            string new_job = jobTb.Text;

            new_job = Main.strName(new_job);
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "JOB" }, new_job);

            mainDefaults();
        }

        private void labelTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }

            // The trimmed text is written back into the box, so the box matches the value that was
            // stored.
            string new_label = labelTb.Text.Trim();

            labelTb.Text = new_label;
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "LABEL" }, new_label);
        }

        private void openBtn_Click(object sender, EventArgs e)
        {
            string target = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TARGET" }, ref target);

            if (m_defaults_is_running)
            {
                return;
            }

            // The folder dialog starts at the stored target; only a confirmed choice (true) is
            // stored and shown, so a cancel leaves TARGET unchanged.
            if (Main.dlFolder(ref target, Main.msgGet("", "Zielordner")) == true)
            {
                Main.cfgSet(new object[] { "*SAT_EXPORT*", "TARGET" }, target);
                mainDefaults();
            }
        }

        /// <summary>
        /// Fills the output tab. It reads BUILD, asks Main.buildObjProject for the project that
        /// belongs to it and opens both as PRJ files to show name, label and offer. If the two
        /// differ, the stored build is shown as the lot. It then shows machine, job, label, target
        /// folder and the full output file name. Both file pointers are closed at the end.
        /// </summary>
        void mainDefaults()
        {
            m_defaults_is_running = true;

            Ename old_build = new Ename(); 
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "BUILD" }, ref old_build);

            DtaFilePointer old_fp = new DtaFilePointer();

            // An empty BUILD leaves old_fp as a default pointer that was never opened; new_fp is
            // handled the same way.
            if (!Ename.isNullOrEmpty(old_build))
            {
                old_fp = DtaFilePointer.open(DtaType.PRJ, DtaFilePointer.kReadWrite, old_build, null);
            }

            Ename new_build = Main.buildObjProject(old_build);

            DtaFilePointer new_fp = new DtaFilePointer();

            if (!Ename.isNullOrEmpty(new_build))
            {
                new_fp = DtaFilePointer.open(DtaType.PRJ, DtaFilePointer.kReadWrite, new_build, null);
            }

            string projectName = "";
            new_fp.lobjGet("NAME", ref projectName);

            string projectLabel = "";
            new_fp.lobjGet("LABEL", ref projectLabel);
            projectLabel = Main.bezGet(projectLabel);

            string offerName = "";
            new_fp.lobjGet("OFFER", ref offerName);

            string lotName = "";
            string lotLabel = "";

            // When BUILD already is the project, there is no separate lot, so the lot fields are
            // blanked. Otherwise the stored build supplies the lot name and label.
            if (old_build.Equals(new_build))
            {
                lotName = "";
                lotLabel = "";
            }
            else
            {
                old_fp.lobjGet("NAME", ref lotName);
                old_fp.lobjGet("LABEL", ref lotLabel);
                lotLabel = Main.bezGet(lotLabel);
            }

            projectLbl.Text = projectName;
            projectLabelLbl.Text = projectLabel;
            offerLbl.Text = offerName;
            lotLbl.Text = lotName;
            lotLabelLbl.Text = lotLabel;

            string machine = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "MACHINE" }, ref machine);

            string job = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "JOB" }, ref job);

            string label = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "LABEL" }, ref label);

            string target = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TARGET" }, ref target);

            // Plain concatenation: the target must already end with a separator. For example,
            // target "out\" and job "J1" give "out\J1.ncw".
            string fullname = target + job + ".ncw";

            // A MACHINE value other than "SAW" or "BAZ" leaves both radios unchecked.
            sawRadio.Checked = (machine == "SAW");
            bazRadio.Checked = (machine == "BAZ");

            jobTb.Text = job;
            labelTb.Text = label;
            targetLbl.Text = target;
            fullLbl.Text = fullname;

            DtaFilePointer.close(ref new_fp);
            DtaFilePointer.close(ref old_fp);

            m_defaults_is_running = false;
        }

        #endregion

        #region OptionsTab

        /// <summary>
        /// Reads the bar length in the display unit and stores it in millimetres. Edit flags and
        /// format are reapplied before reading, so the text is parsed in the current drawing unit:
        /// fractional feet when the drawing uses feet, decimal metres otherwise.
        /// </summary>
        private void barlengthTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }

            lUnit baseUnits = lUnit.kMillimeter;

            baseUnits = Main.acadUnitGet();

            double val0 = 0;

            Main.cfgGet(new object[] { "*SAT_EXPORT*", "BARLENGTH" }, ref val0);

            if (baseUnits == lUnit.kFeet)
            {
                cplEditProp edit = new cplEditProp();
                
                edit.type = cplTextBox.type.kFloat;
                edit.prec = 2;
                edit.dispUnits = lUnit.kFeet;
                edit.baseUnits = lUnit.kMillimeter;

                barlengthTb.setEditFlags(edit);

                barlengthTb.setFormat(lFormat.kDimensionFractional);

                double val1 = 0;

                // Stores only a value that parses and differs from the stored one; text that does
                // not parse leaves BARLENGTH unchanged.
                if (barlengthTb.getVal(ref val1) && val1 != val0)
                {
                    Main.cfgSet(new object[] { "*SAT_EXPORT*", "BARLENGTH" }, val1);
                }
            }
            else
            {
                cplEditProp edit = new cplEditProp();
                
                edit.type = cplTextBox.type.kFloat;
                edit.prec = 2;
                edit.dispUnits = lUnit.kMeter;
                edit.baseUnits = lUnit.kMillimeter;

                barlengthTb.setEditFlags(edit);

                barlengthTb.setFormat(lFormat.kDecimal);

                double val1 = 0;

                if (barlengthTb.getVal(ref val1) && val1 != val0)
                {
                    Main.cfgSet(new object[] { "*SAT_EXPORT*", "BARLENGTH" }, val1);
                }
            }
        }

        private void iniTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }

            string old_path = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "INI" }, ref old_path);

            // A found file is shown with its full path: left unedited, it stays as stored.
            if (iniTb.Text == old_path)
            {
                return;
            }

            string target = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TARGET" }, ref target);

            // A new name keeps the folder of the previous file, or uses the export target folder
            // when there was none. For example, old "D:\cfg\a.ini" with typed "b" gives
            // "D:\cfg\b.ini".
            string new_path = target;
            if (old_path.Length > 0)
            {
                string filename = Path.GetFileName(old_path);
                new_path = old_path.Replace(filename, "");
            }

            string ini = iniTb.Text;

            ini = Main.strName(ini);

            // An empty name stores an empty path, which clears the setting.
            ini = ini == "" ? ini : new_path + ini + ".ini";

            Main.cfgSet(new object[] { "*SAT_EXPORT*", "INI" }, ini);

            optionDefaults();
        }

        private void tooldefTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }

            string old_path = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TOOLDEF" }, ref old_path);

            if (tooldefTb.Text == old_path)
            {
                return;
            }

            string target = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TARGET" }, ref target);

            string new_path = target;

            if (old_path.Length > 0)
            {
                string filename = Path.GetFileName(old_path);

                new_path = old_path.Replace(filename, "");
            }

            // Works like the ini handler, but with the ".nct" extension; an empty name clears
            // TOOLDEF.
            string tool = tooldefTb.Text;

            tool = Main.strName(tool);
            tool = tool == "" ? tool : new_path + tool + ".nct";

            Main.cfgSet(new object[] { "*SAT_EXPORT*", "TOOLDEF" }, tool);

            optionDefaults();
        }

        private void iniGetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }

            string old_path = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "INI" }, ref old_path);

            string target = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TARGET" }, ref target);

            // The file dialog starts in the export target folder unless a previous file path
            // exists to derive the start folder from.
            string new_path = target;

            if (old_path.Length > 0)
            {
                string filename = Path.GetFileName(old_path);
                string ext = old_path.Length > 0 ? Path.GetExtension(old_path) : "";
                string filter = filename + "." + ext;

                new_path = old_path.Replace(filter, "");
            }

            string[] ini_new = new string[] { };

            ini_new = Main.dlFileSelect(Main.msgGet("ATH_OBJ027", "Öffnen"), "ini", new_path, 1984);

            // An empty result, as when the dialog is cancelled, leaves INI unchanged; otherwise
            // the first chosen file is stored as it was returned.
            if (ini_new.Length > 0)
            {
                Main.cfgSet(new object[] { "*SAT_EXPORT*", "INI" }, ini_new[0]);

                optionDefaults();
            }
        }

        private void tooldefGetBtn_Click(object sender, EventArgs e)
        {
            if (m_defaults_is_running)
            {
                return;
            }

            string old_path = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TOOLDEF" }, ref old_path);

            string target = "";
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TARGET" }, ref target);

            string new_path = target;

            if (old_path.Length > 0)
            {
                string filename = Path.GetFileName(old_path);
                string ext = old_path.Length > 0 ? Path.GetExtension(old_path) : "";
                string filter = filename + "." + ext;

                new_path = old_path.Replace(filter, "");
            }

            string[] tool_new = new string[] { };

            // Same as the ini picker, filtered to "nct" files and storing into TOOLDEF.
            tool_new = Main.dlFileSelect(Main.msgGet("ATH_OBJ027", "Öffnen"), "nct", new_path, 1984);

            if (tool_new.Length > 0)
            {
                Main.cfgSet(new object[] { "*SAT_EXPORT*", "TOOLDEF" }, tool_new[0]);

                optionDefaults();
            }
        }

        /// <summary>
        /// Fills the options tab from the configuration. The bar length is shown in feet or metres
        /// depending on the drawing unit. Each file setting is shown in one of three states: found
        /// (full path, no error icon), stored but not found (bare name plus a "not found" message)
        /// or empty (blank, message hidden).
        /// </summary>
        void optionDefaults()
        {
            m_defaults_is_running = true;

            lUnit baseUnits = lUnit.kMillimeter;

            baseUnits = Main.acadUnitGet();

            double barlength = 0;

            Main.cfgGet(new object[] { "*SAT_EXPORT*", "BARLENGTH" }, ref barlength);

            string ini = "";

            Main.cfgGet(new object[] { "*SAT_EXPORT*", "INI" }, ref ini);

            string tooldef = "";

            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TOOLDEF" }, ref tooldef);
                  
            if (baseUnits == lUnit.kFeet)
            {
                cplEditProp edit = new cplEditProp();

                edit.type = cplTextBox.type.kFloat;
                edit.prec = 2;
                edit.dispUnits = lUnit.kFeet;
                edit.baseUnits = lUnit.kMillimeter;

                barlengthTb.setEditFlags(edit);
                barlengthTb.setFormat(lFormat.kDimensionFractional);
                // The stored value is in millimetres, and the edit flags set just above convert it
                // to the display unit.
                barlengthTb.setVal(barlength);

                lenUnitLbl.Text = "";
            }
            else
            {
                cplEditProp edit = new cplEditProp();

                edit.type = cplTextBox.type.kFloat;
                edit.prec = 2;
                edit.dispUnits = lUnit.kMeter;
                edit.baseUnits = lUnit.kMillimeter;

                barlengthTb.setEditFlags(edit);
                barlengthTb.setFormat(lFormat.kDecimal);
                barlengthTb.setVal(barlength);
            }

            string found_path = "";
            // found_path is reset before the tooldef lookup below, so a path found for the ini
            // file cannot count for the tool definition file.
            Main.cpl_file_find(ini, ref found_path);

            if (ini.Length > 0 && found_path.Length > 0)
            {
                iniTb.Text = iniErrorMsg.Text = ini;

                iniErrorMsg.error_pb.Visible = false;
            }
            else if (ini.Length > 0) // exists but not found
            {
                // Shows only the base name. For example, "D:\cfg\b.ini" becomes "b", which the
                // user can retype and which iniTb_Validating turns back into a full path.
                string filename = Path.GetFileName(ini);
                string ext = Path.GetExtension(ini);

                iniTb.Text = filename.Replace(ext, "");

                iniErrorMsg.Visible = true;

                iniErrorMsg.error_pb.Visible = true;

                iniErrorMsg.Text = Main.msgGet("ATH_C3D_176", "nicht gefunden");
            }
            else
            {
                iniTb.Text = "";

                iniErrorMsg.Visible = false;
            }

            found_path = "";
            Main.cpl_file_find(tooldef, ref found_path);

            if (tooldef.Length > 0 && found_path.Length > 0)
            {
                tooldefTb.Text = tooldefErrorMsg.Text = tooldef;

                tooldefErrorMsg.error_pb.Visible = false;
            }
            else if (tooldef.Length > 0) // exists but not found
            {
                string filename = Path.GetFileName(tooldef);
                string ext = Path.GetExtension(tooldef);

                tooldefTb.Text = filename.Replace(ext, "");

                tooldefErrorMsg.Visible = true;

                tooldefErrorMsg.error_pb.Visible = true;

                tooldefErrorMsg.Text = Main.msgGet("ATH_C3D_176", "nicht gefunden");
            }
            else
            {
                tooldefTb.Text = "";

                tooldefErrorMsg.Visible = false;
            }

            m_defaults_is_running = false;
        }

        #endregion
    }
}
