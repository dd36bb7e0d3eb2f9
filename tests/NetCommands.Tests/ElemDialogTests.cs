/*
 * Drives the element and elevation dialogs end to end under a shared "Settings" collection, so
 * xUnit runs these tests one after another over common stored state. Each test first seeds stored
 * settings (cfgSet), object data written through DtaFilePointer, or dictionary objects. It then
 * opens a dialog either directly through ShowAndAnswer or as a job string through the inherited
 * Job helper, and answers it from inside the modal loop by clicking, checking or typing into
 * controls. Last, it asserts on the stored settings, the preference file, the dialog's m_ret or
 * the job's returned string. Obj, Data, Entry and Elevation build the objects and records. Reveal
 * makes controls on unselected tab pages usable, and WithMessageBoxesAnswered dismisses message
 * boxes raised in between.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Dialoge;
using Xunit;

namespace NetCommands.Tests
{
    // The element and elevation dialogs: the stored settings their jobs rest on, opened under Xvfb
    // and answered by the test.
    [Collection("Settings")]
    public class ElemDialogTests : SettingsTests
    {
        // shows dlg modally and, once it is up, runs answer on it
        static void ShowAndAnswer(Form dlg, Action<Form> answer)
        {
            // The shared helper takes a parameterless callback, so dlg is captured here and handed
            // to answer once the form is shown.
            CplFormTests.ShowAndAnswer(dlg, () => answer(dlg));
        }

        /// <summary>
        /// Finds the first control called name anywhere below dlg and fires it. Find throws on [0]
        /// when nothing matches, and the cast fails for a non-button. Button.PerformClick does
        /// nothing while the button cannot be selected (hidden or disabled), so buttons on tab
        /// pages are passed through Reveal first.
        /// </summary>
        static void Click(Form dlg, string name)
        {
            ((Button)dlg.Controls.Find(name, true)[0]).PerformClick();
        }

        // the control "name" of "dlg", with every tab page that holds it selected
        internal static Control Reveal(Form dlg, string name)
        {
            // Searches all nested children; [0] throws if the name is missing, so a renamed
            // control fails the test here rather than silently.
            Control c = dlg.Controls.Find(name, true)[0];
            // Walks from the control up to the form and selects every enclosing TabPage in its
            // TabControl, so nested tabs are all opened. Each TabPage's parent is cast to
            // TabControl.
            for (Control p = c; p != null; p = p.Parent)
                if (p is TabPage page)
                    ((TabControl)page.Parent).SelectedTab = page;
            return c;
        }

        // the drawing variables the logi element settings control reads
        static void DrawingVars()
        {
            // Called before any dialog whose logi element settings control is created, so the
            // variables it reads are present with known values.
            Main.acadSetVar("DIMANNO", 0);
            Main.acadSetVar("DIMCLRT", 0);
            Main.acadSetVar("DIMSTYLE", "STANDARD");
        }

        /// <summary>
        /// Reads one stored setting along the path as a string. The local starts as "", which is
        /// the value the tests compare against when they expect the setting to be absent.
        /// </summary>
        static string Cfg(params object[] path)
        {
            string s = "";
            Main.cfgGet(path, ref s);
            return s;
        }

        // a drawing object with a straight outline of length "len" in its object data
        static Ename Obj(int n, double len)
        {
            // e0 = 9000 + n gives each helper object its own handle, e.g. Obj(11, 1000) yields e0
            // 9011. The same n in two tests yields the same handle.
            var e = new Ename { e0 = 9000 + n, e1 = 1 };
            // A single vertex from (0,0) to (len,0), so the outline's length is len. Obj(31, 0)
            // gives an outline of zero length.
            var vl = new VertexArray();
            vl.append(new Vertex(new Point3d(0, 0), new Point3d(len, 0), 0));
            // The object data is opened read-write, given "VL", and closed again before the handle
            // is returned. close takes the pointer by reference.
            DtaFilePointer p = DtaFilePointer.lobjOpen(e, null, DtaFilePointer.kReadWrite);
            p.set("VL", vl);
            DtaFilePointer.close(ref p);
            return e;
        }

        static void Data(Ename e, string key, object val, DtaType type = DtaType.DATA)
        {
            // Opens the record of the given type (DATA unless stated), writes a single key and
            // closes it. Each call is one open/write/close round trip.
            DtaFilePointer p = DtaFilePointer.open(type, DtaFilePointer.kReadWrite, e);
            p.set(key, val);
            DtaFilePointer.close(ref p);
        }

        [Fact]
        public void BarWorkStepsThroughTheBarsWithWrapAroundAndOffersInsertOnlyForBarsNotInserted()
        {
            // three bars of article ART1; B1 and B3 are inserted as solids that point back to them
            Ename orig = Obj(0, 1);
            // Only two solids: B2 (i == 1) is skipped below, so it stays the one bar that was
            // never inserted.
            var solids = new Ename[2];
            for (int i = 0; i < 3; i++)
            {
                // Bars B1..B3 of ART1 get handles 9001..9003. Their solids for B1 and B3 get 9011
                // and 9013.
                Ename bar = Obj(1 + i, 1000);
                Main.cfgSet(new object[] { "*LOGI_BARS*", "ART1", "B" + (i + 1) }, bar);
                if (i == 1)
                    continue;
                Ename solid = Obj(11 + i, 1000);
                // Each solid points back to its bar under LOGI_BAR_WORK; that link is what marks
                // the bar as inserted.
                Data(solid, "LOGI_BAR_WORK", bar);
                // i / 2 maps i = 0 to slot 0 and i = 2 to slot 1, filling both array slots without
                // a gap.
                solids[i / 2] = solid;
            }
            // The original object lists both solids, and ORIG below points the dialog at it.
            Data(orig, "LOGI_BAR_WORK", solids);
            Main.cfgSet(new object[] { "*LOGI_BAR_WORK*", "ORIG" }, orig);
            // the article's reference object: its parameters (GP) and its views (DATA)
            Ename exr = Obj(20, 1);
            Data(exr, "TYPE", "BAR", DtaType.GP);
            Data(exr, "BLK0", orig);
            Main.cfgSet(new object[] { "*LOGI_BAR_WORK*", "EXR" }, exr);
            Main.cfgSet(new object[] { "*LOGI_BAR_WORK*", "ACT" }, "ART1");
            // The dialog starts on B3, the last of the three bars.
            Main.cfgSet(new object[] { "*LOGI_BAR_WORK*", "ID" }, "B3");

            string afterNext = null, afterPrev = null;
            // Each flag starts at the opposite of the value asserted, so the assertion fails if
            // the callback never ran.
            bool insertAtB1 = true;
            string ret = Job("(ath_logi_elem_bar_work_dial)", f =>
            {
                // From B3, next wraps round to B1. B1 has a solid, so the insert button is read as
                // disabled there.
                Click(f, "nextBtn");
                afterNext = Cfg("*LOGI_BAR_WORK*", "ID");
                insertAtB1 = f.Controls.Find("barSolidBtn", true)[0].Enabled;
                // Two steps back go B1 → B3 → B2, wrapping at the start and landing on the only
                // bar without a solid. Clicking its insert button there ends the job with "4".
                Click(f, "prevBtn");
                Click(f, "prevBtn");
                afterPrev = Cfg("*LOGI_BAR_WORK*", "ID");
                Click(f, "barSolidBtn");
            });
            Assert.Equal("B1", afterNext);
            Assert.False(insertAtB1);
            Assert.Equal("B2", afterPrev);
            Assert.Equal("4", ret);
        }

        // a bar of the article while no article reference (EXR) is set: the dialog opens on it
        [Fact]
        public void BarWorkOpensOnABarWhileNoArticleReferenceIsSet()
        {
            // Only a bar is stored: no article reference, no ORIG, no active article and no ID.
            // The dialog must still open on it with insert enabled, and OK returns "1".
            Main.cfgSet(new object[] { "*LOGI_BARS*", "ART1", "B1" }, Obj(1, 1000));
            // Starts false, so the assertion proves the button was actually read as enabled.
            bool insert = false;
            string ret = Job("(ath_logi_elem_bar_work_dial)", f =>
            {
                insert = f.Controls.Find("barSolidBtn", true)[0].Enabled;
                Click(f, "btn_OK");
            });
            Assert.True(insert);
            Assert.Equal("1", ret);
        }

        // the current article ART1 holds no bars (its only bar taken out again), ART2 one: the
        // previous and next bar buttons choose no bar and the dialog stays open
        [Fact]
        public void BarWorkStepsNowhereWhileTheArticleHasNoBars()
        {
            Main.cfgSet(new object[] { "*LOGI_BARS*", "ART1", "B1" }, Obj(1, 1000));
            // Writing null removes B1 again, leaving ART1 with no bars while ART2 keeps one.
            Main.cfgSet(new object[] { "*LOGI_BARS*", "ART1", "B1" }, null);
            Main.cfgSet(new object[] { "*LOGI_BARS*", "ART2", "B1" }, Obj(2, 1000));
            // ART1 is made the current article, so the bar of ART2 must not be chosen by the step
            // buttons.
            Main.cfgSet(new object[] { "*LOGI_BAR_WORK*", "ACT" }, "ART1");
            string ret = Job("(ath_logi_elem_bar_work_dial)", f =>
            {
                Click(f, "prevBtn");
                Click(f, "nextBtn");
                Click(f, "btn_OK");
            });
            // No bar was chosen, so ID is still absent and Cfg yields its starting "". OK still
            // closes with "1".
            Assert.Equal("", Cfg("*LOGI_BAR_WORK*", "ID"));
            Assert.Equal("1", ret);
        }

        // the bar's machining set holds one standard (FROMMACRO other than ATHENA) and two internal
        // machinings (no FROMMACRO) under their own keys; the labels count each by its own entry
        [Fact]
        public void BarWorkCountsEachMachiningOfTheSetByItsOwnOrigin()
        {
            Ename bar = Obj(1, 1000), set = Obj(2, 1);
            Main.cfgSet(new object[] { "*LOGI_BARS*", "ART1", "B1" }, bar);
            DtaFilePointer p = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, bar);
            // The bar's RASTER entry "*1" refers under BGR to the separate machining-set object.
            p.set(new object[] { "RASTER", "*1", "BGR" }, set);
            DtaFilePointer.close(ref p);
            p = DtaFilePointer.open(DtaType.DATA, DtaFilePointer.kReadWrite, set);
            // Entry 1 carries a FROMMACRO and counts as standard. Entries 2 and 3 carry only a
            // NAME and count as internal, giving label counts 1 and 2.
            p.set(new object[] { "1", "LOGIKAL", "FROMMACRO" }, "LOGIKAL");
            p.set(new object[] { "2", "LOGIKAL", "NAME" }, "A");
            p.set(new object[] { "3", "LOGIKAL", "NAME" }, "B");
            DtaFilePointer.close(ref p);
            string std = null, intern = null;
            Job("(ath_logi_elem_bar_work_dial)", f =>
            {
                std = f.Controls.Find("stdNbrLbl", true)[0].Text;
                intern = f.Controls.Find("intNbrLbl", true)[0].Text;
                Click(f, "btn_OK");
            });
            // Only the leading count is checked; the rest of each label text is left open.
            Assert.StartsWith("1 ", std);
            Assert.StartsWith("2 ", intern);
        }

        // two inserted solids stand for the same bar (its solid inserted twice): the dialog opens,
        // the bar counts as inserted and its machining is adopted
        [Fact]
        public void BarWorkOpensWhileTwoSolidsStandForTheSameBar()
        {
            Ename orig = Obj(0, 1), bar = Obj(1, 1000);
            Main.cfgSet(new object[] { "*LOGI_BARS*", "ART1", "B1" }, bar);
            // Two distinct solids (handles 9011 and 9012) both point back to the same bar.
            var solids = new[] { Obj(11, 1000), Obj(12, 1000) };
            foreach (Ename solid in solids)
                Data(solid, "LOGI_BAR_WORK", bar);
            Data(orig, "LOGI_BAR_WORK", solids);
            Main.cfgSet(new object[] { "*LOGI_BAR_WORK*", "ORIG" }, orig);
            // Starts true, so the assertion that insert is disabled relies on the button having
            // been read.
            bool insert = true;
            string ret = Job("(ath_logi_elem_bar_work_dial)", f =>
            {
                insert = f.Controls.Find("barSolidBtn", true)[0].Enabled;
                // Control.OnClick is protected, so it is invoked by reflection. This raises Click
                // directly, without the selectability check that PerformClick makes.
                foreach (string name in new[] { "barDataBtn", "barDataAllBtn" })
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.Controls.Find(name, true)[0], new object[] { EventArgs.Empty });
                Click(f, "btn_OK");
            });
            Assert.False(insert);
            Assert.Equal("1", ret);
        }

        /// <summary>
        /// Builds one distribute record. With cpos null it is a whole component whose NBR and TOTAL
        /// both equal nbr; otherwise it is a single part carrying only CPOS.
        /// </summary>
        static DataItem Entry(string key, Ename build, int nbr, string cpos)
        {
            var d = new DataItem();
            d.set("KEY", key);
            d.set("BUILD", build);
            if (cpos == null) { d.set("NBR", nbr); d.set("TOTAL", nbr); }
            else d.set("CPOS", cpos);
            return d;
        }

        [Fact]
        public void DistributeFallsBackToRealRecordsAndPicksTargetsAmongWholeComponentsOnly()
        {
            // Two builds, b1 and b2, so records can be compared by whether they share a build.
            Ename b1 = new Ename { e0 = 8001, e1 = 1 }, b2 = new Ename { e0 = 8002, e1 = 1 };
            var lst = new DataItem();
            // K0 is a single part of build b2, listed first, so it is the fallback source.
            lst.set("K0", Entry("C", b2, 0, "P1"));   // a single part: never a target
            lst.set("K1", Entry("A", b1, 3, null));
            lst.set("K2", Entry("B", b2, 2, null));
            Main.cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" }, lst);
            // "GONE" names no record and "K0" is a single part, so both stored keys are invalid
            // for their role and must be replaced when the dialog opens.
            Main.cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "SOURCE" }, "GONE");
            Main.cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "TARGET" }, "K0");

            // All three records are sources, but only the two whole components K1 and K2 are
            // targets.
            int sources = 0, targets = 0;
            // Initialised opposite to the expected values, so each assertion only passes if the
            // callback read the button.
            bool moveSameBuild = true, moveOther = false;
            string src = null, trgt = null, picked = null;
            string ret = Job("(ath_elevation_distribute_dial)", f =>
            {
                sources = ((ListBox)f.Controls.Find("sourceLb", true)[0]).Items.Count;
                var targetLb = (ListBox)f.Controls.Find("targetLb", true)[0];
                targets = targetLb.Items.Count;
                src = Cfg("*ELEVATION*", "DISTRIBUTE", "SOURCE");
                trgt = Cfg("*ELEVATION*", "DISTRIBUTE", "TARGET");
                // the stale keys fall back to the first record (K0) and the first whole component (K1)
                moveSameBuild = f.Controls.Find("move1Btn", true)[0].Enabled;
                // Index 1 in the target list is K2. Selecting it stores TARGET at once, before any
                // button is pressed.
                targetLb.SelectedIndex = 1;
                picked = Cfg("*ELEVATION*", "DISTRIBUTE", "TARGET");
                // source K0 (b2) onto target K2 (b2): the same build only adds
                moveOther = f.Controls.Find("move1Btn", true)[0].Enabled;
                // Cancel ends the job with "0".
                Click(f, "btn_Cancel");
            });
            Assert.Equal((3, 2), (sources, targets));
            Assert.Equal(("K0", "K1"), (src, trgt));
            Assert.True(moveSameBuild);
            Assert.Equal("K2", picked);
            Assert.False(moveOther);
            Assert.Equal("0", ret);
        }

        // "Hinzu" with a single part whose component holds no other unit: the component goes with the
        // part's old record, and the part is listed once, under the picked project
        [Fact]
        public void DistributeAddingTheLastPartOfAComponentKeepsNoRecordOfItsOldPlace()
        {
            // A dictionary object stands for the picked project, and its Xrec NAME "H17" becomes
            // the key the records move to.
            Ename b1 = new Ename { e0 = 8001, e1 = 1 }, project = Main.dictObj(new[] { "BUILD_PROJECT", "Haus 17" });
            Data(project, "NAME", "H17", DtaType.Xrec);
            var lst = new DataItem();
            // Entry sets TOTAL to 0 first; the next line overwrites it to 1. With NBR 0, the
            // component's only unit is the part K1/P1.
            lst.set("K1", Entry("K1", b1, 0, null));
            lst.set(new object[] { "K1", "TOTAL" }, 1);
            lst.set("K1/P1", Entry("K1", b1, 0, "P1"));
            Main.cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" }, lst);
            // The single part is the source, and *BUILD* ACT/OBJ below select the project for the
            // add selection dialog.
            Main.cfgSet(new object[] { "*ELEVATION*", "DISTRIBUTE", "SOURCE" }, "K1/P1");
            Main.cfgSet(new object[] { "*BUILD*", "OBJ" }, project);
            Main.cfgSet(new object[] { "*BUILD*", "ACT" }, 1);
            Job("(ath_elevation_distribute_dial)", f =>
            {
                // Clicking add opens a selection dialog that is answered with OK from inside the
                // element dialog's callback.
                CplFormTests.AnswerOpened(() => Click(f, "addBtn"), sel => Click(sel, "btn_OK"));
                Click(f, "btn_Cancel");
            });
            object[] keys = new object[0];
            // getKeyList fills keys by reference with the record keys in their stored order.
            Main.cfgGet(new object[] { "*ELEVATION*", "DISTRIBUTE", "OBJ_LST" }).getKeyList(ref keys);
            // Both K1 and K1/P1 are gone: the component went with the part's record, and the part
            // is listed once under H17.
            Assert.Equal(new object[] { "H17", "H17/P1" }, keys);
        }

        // answers each message box that "act" raises with its first button (OK)
        static void WithMessageBoxesAnswered(Action act)
        {
            // A Windows Forms Timer ticks on the UI thread only while messages are pumped, i.e.
            // while act sits in a modal loop. Every 50 ms it looks for a visible form whose type
            // name contains "MessageBox".
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name.Contains("MessageBox") && f.Visible)
                    {
                        // Clicks the first Button among the box's direct child controls, or closes
                        // the box if it has none. Only one box is handled per tick; later ones are
                        // caught on following ticks.
                        foreach (Control c in f.Controls)
                            if (c is Button b) { b.PerformClick(); return; }
                        f.Close();
                        return;
                    }
            };
            t.Start();
            // Disposing in finally stops the timer even when act throws, so it cannot answer boxes
            // of a later test.
            try { act(); }
            finally { t.Dispose(); }
        }

        [Fact]
        public void ImportPropPresetWritesTheStoredLogiElementSettingsToThePreferenceFileAndRemoveKeepsTheFile()
        {
            // dir comes from the base class. The preference file is written first with an
            // unrelated *OTHER* entry, so the test can show that writing and removing the preset
            // leave other entries alone.
            string file = Path.Combine(dir, "ath_obj_prop.dex");
            var pref = new DataItem();
            pref.set("*OTHER*", 1);
            Main.d_bwrite(null, file, pref);
            DrawingVars();
            // These three settings are what the preset must copy into the file under *LOGI_ELEM*,
            // including an int array.
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "VIEW" }, 2);
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "PART_FRAME" }, "F1");
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "TXTSEQU" }, new[] { 1, 2 });

            var dlg = new LogiElemImportPropDlg();
            ShowAndAnswer(dlg, f =>
            {
                ((TabControl)f.Controls.Find("tabControl1", true)[0]).SelectedIndex = 1;
                // The preset step raises message boxes, which are answered so the click returns.
                WithMessageBoxesAnswered(() => Click(f, "btn_preset"));
                Click(f, "btn_OK");
            });
            int view = 0; string frame = ""; int[] sequ = null;
            DataItem saved = Main.d_bread(null, file);
            Assert.True(saved.get(new object[] { "*LOGI_ELEM*", "VIEW" }, ref view));
            Assert.True(saved.get(new object[] { "*LOGI_ELEM*", "PART_FRAME" }, ref frame));
            Assert.True(saved.get(new object[] { "*LOGI_ELEM*", "TXTSEQU" }, ref sequ));
            Assert.Equal((2, "F1"), (view, frame));
            Assert.Equal(new[] { 1, 2 }, sequ);
            Assert.NotNull(saved.get("*OTHER*"));
            // OK leaves m_ret at 1.
            Assert.Equal(1, dlg.m_ret);

            // Removing the preset returns 1 and drops the *LOGI_ELEM* entry both from the stored
            // *ATH_OBJ_PROP* settings and from the file. The file itself stays, still holding
            // *OTHER*.
            Assert.Equal(1, LogiElemDlgPresetRem());
            Assert.Null(Main.cfgGet(new object[] { "*ATH_OBJ_PROP*", "*LOGI_ELEM*" }));
            DataItem kept = Main.d_bread(null, file);
            Assert.Null(kept.get("*LOGI_ELEM*"));
            Assert.NotNull(kept.get("*OTHER*"));
        }

        static int LogiElemDlgPresetRem()
        {
            // -1 stays only if the removal call never assigned its result.
            int ret = -1;
            WithMessageBoxesAnswered(() => ret = LogiElemDlg_Elevation.ath_logi_elem_preset_rem());
            return ret;
        }

        [Fact]
        public void LogiObjectImportWithoutUsableProjectsOffersNoOkStoresTheArrangementAndImportGivesRet2()
        {
            // Opened with a zero window handle and no projects stored.
            var dlg = new LogiObjImportDlg_Elevation(IntPtr.Zero);
            bool ok = true;
            ShowAndAnswer(dlg, f =>
            {
                // Read first: without a usable project, OK is disabled. The radio choice then
                // stores ARRANGE as "HOR", and import closes with m_ret 2.
                ok = f.Controls.Find("btn_OK", true)[0].Enabled;
                ((RadioButton)f.Controls.Find("radio_hor", true)[0]).PerformClick();
                Click(f, "btn_import");
            });
            Assert.False(ok);
            Assert.Equal("HOR", Cfg("*LOGI_ELEM_IMPORT*", "ARRANGE"));
            Assert.Equal(2, dlg.m_ret);
        }

        // a project whose elevation 1 has its XML is offered, though its last elevation has none
        [Fact]
        public void LogiObjectImportOffersAProjectWhoseLastElevationHasNoXml()
        {
            Ename proj = Main.dictObj(new[] { "LOGI_OFFER", "H6" }, true);
            // The project's LogicalWrite record lists two elevation records under
            // ELEVATION/i/XREC.
            DtaFilePointer p = DtaFilePointer.open(DtaType.LogicalWrite, DtaFilePointer.kReadWrite, proj, null);
            for (int i = 1; i <= 2; i++)
            {
                Ename rec = Main.dictObj(new[] { "LOGI_REC", "H6_" + i }, true);
                DtaFilePointer r = DtaFilePointer.open(DtaType.LogicalWrite, DtaFilePointer.kReadWrite, rec, null);
                // Record 1 gets an XML entry; record 2 gets only a BLOB. The project must still be
                // offered because its first elevation has XML.
                r.set(i == 1 ? "XML" : "BLOB", "x");
                DtaFilePointer.close(ref r);
                p.set(new object[] { "ELEVATION", i, "XREC" }, rec);
            }
            DtaFilePointer.close(ref p);
            int offered = 0;
            ShowAndAnswer(new LogiObjImportDlg_Elevation(IntPtr.Zero), f =>
            {
                offered = ((ListBox)f.Controls.Find("lb_object", true)[0]).Items.Count;
                Click(f, "btn_Cancel");
            });
            // Clears the project's ELEVATION entries before asserting, so the cleanup also happens
            // when the assertion fails.
            p = DtaFilePointer.open(DtaType.LogicalWrite, DtaFilePointer.kReadWrite, proj, null);
            p.set("ELEVATION", null);
            DtaFilePointer.close(ref p);
            Assert.Equal(1, offered);
        }

        [Fact]
        public void LogiElementOffersNoLogiKalWithoutItsProjectAndObjectPickGivesRet2()
        {
            DrawingVars();
            var dlg = new LogiElemDlg_Elevation();
            bool logikal = true;
            ShowAndAnswer(dlg, f =>
            {
                // No project is stored, so the logikal button must be disabled.
                logikal = f.Controls.Find("btn_logikal", true)[0].Enabled;
                // The button's parent is its TabPage and that page's parent the TabControl.
                // Selecting the page makes the button clickable, and the object pick then sets
                // m_ret to 2.
                var tabs = (TabControl)f.Controls.Find("btn_object", true)[0].Parent.Parent;
                tabs.SelectedTab = (TabPage)f.Controls.Find("btn_object", true)[0].Parent;
                Click(f, "btn_object");
            });
            Assert.False(logikal);
            Assert.Equal(2, dlg.m_ret);
        }

        [Fact]
        public void LogiElementLabelButtonOpensTheLeaderDialogWithoutStoredLeaderData()
        {
            DrawingVars();
            // Only the LABEL is stored, in the ACADVAR record "*LOGI_ELEM*", with no leader data
            // beside it.
            DtaFilePointer p = DtaFilePointer.open(DtaType.ACADVAR, DtaFilePointer.kReadWrite, "*LOGI_ELEM*");
            p.set("LABEL", "E1");
            DtaFilePointer.close(ref p);
            bool asked = false;
            ShowAndAnswer(new LogiElemDlg_Elevation(), f =>
            {
                // Polls the open forms for one named "EngineDlg". Seeing it proves the leader
                // dialog was asked for; closing it lets the click return.
                var t = new Timer { Interval = 50 };
                t.Tick += (s, e) =>
                {
                    Form ldr = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Name == "EngineDlg");
                    if (ldr != null) { t.Stop(); asked = true; ldr.Close(); }
                };
                t.Start();
                // OnClick is invoked by reflection so the click runs inside this callback. The
                // finally stops the poll and cancels the element dialog even if the leader dialog
                // never appeared.
                try { typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.Controls.Find("btn_elem_label", true)[0], new object[] { EventArgs.Empty }); }
                finally { t.Dispose(); Click(f, "btn_Cancel"); }
            });
            Assert.True(asked);
        }

        // a position typed for an element that the build's elevation slot 5 inserts: A2, which
        // slot 7 holds, steps to A3, stored for the element and as slot 5's NAME
        [Fact]
        public void LogiElementTypedPositionStepsPastTheOtherSlotsAndRenamesItsOwnSlot()
        {
            DrawingVars();
            // Handles 9101 and 9102 lie outside the range that Obj hands out in this class.
            var build = new Ename { e0 = 9101, e1 = 1 };
            var elev = new Ename { e0 = 9102, e1 = 1 };
            DtaFilePointer b = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, build);
            // Slot 5 inserts the element and is named "B". Slot 7 is named "A2", so A2 is taken by
            // another slot.
            b.set(new object[] { "ELEVATION", 5, "INSERT" }, new[] { elev });
            b.set(new object[] { "ELEVATION", 5, "NAME" }, "B");
            b.set(new object[] { "ELEVATION", 7, "NAME" }, "A2");
            DtaFilePointer.close(ref b);
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "BUILD" }, build);
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "ORIG" }, elev);
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "CPOS" }, "B");
            var dlg = new LogiElemDlg_Elevation();
            ShowAndAnswer(dlg, f =>
            {
                var tb = (TextBox)f.Controls.Find("tb_position", true)[0];
                tb.Text = "A2";
                // Marks the text as changed, as typing would, before the validation handler is
                // invoked directly by reflection.
                tb.Modified = true;
                typeof(LogiElemDlg_Elevation).GetMethod("tb_position_Validating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { tb, new System.ComponentModel.CancelEventArgs() });
                Click(f, "btn_Cancel");
            });
            string name = "";
            b = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, build);
            b.get(new object[] { "ELEVATION", 5, "NAME" }, ref name);
            DtaFilePointer.close(ref b);
            // A2 is held by slot 7, so the typed position steps to A3. A3 is stored both as the
            // element's CPOS and as slot 5's NAME.
            Assert.Equal(("A3", "A3"), (Cfg("*LOGI_ELEM*", "CPOS"), name));
        }

        // (ath_logi_elem_elevation_dial) shows the stored outline's width x height, wherever the
        // outline lies: 1200 x 1500 at (500,300)
        [Fact]
        public void LogiElementJobShowsTheOutlinesWidthAndHeight()
        {
            DrawingVars();
            var outl = new VertexArray();
            // Corners of a 1200 × 1500 rectangle: 1700 − 500 = 1200 wide, 1800 − 300 = 1500 high.
            Point3d[] c = { new Point3d(500, 300), new Point3d(1700, 300), new Point3d(1700, 1800), new Point3d(500, 1800) };
            // Each edge runs from corner i to corner (i + 1) % 4, so the last edge closes back to
            // (500,300).
            for (int i = 0; i < 4; i++)
                outl.append(new Vertex(c[i], c[(i + 1) % 4]));
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "OUTL" }, outl);
            string dim = null;
            Job("(ath_logi_elem_elevation_dial)", f =>
            {
                dim = f.Controls.Find("lbl_dim", true)[0].Text;
                Click(f, "btn_Cancel");
            });
            // Accepts the numbers with or without a trailing decimal point and zeros, e.g. "1200 x
            // 1500" or "1200.00 x 1500.0".
            Assert.Matches(@"^1200(\.0*)? x 1500(\.0*)?$", dim);
        }

        [Fact]
        public void LogiElementInputStoresTheViewAndOffersNoPrototypeWithoutAnOutline()
        {
            DrawingVars();
            // VIEW starts at 0, so reading 1 afterwards proves the radio click wrote it.
            Main.cfgSet(new object[] { "*LOGI_ELEM*", "VIEW" }, 0);
            var dlg = new LogiElemInputDlg();
            bool proto = true;
            ShowAndAnswer(dlg, f =>
            {
                ((RadioButton)Reveal(f, "radio_view1")).PerformClick();
                // No OUTL is stored, so the prototype button is disabled. The view is asserted as
                // stored even though the dialog is cancelled with m_ret 0.
                proto = Reveal(f, "btn_prototype").Enabled;
                Click(f, "btn_Cancel");
            });
            int view = -1;
            Main.cfgGet(new object[] { "*LOGI_ELEM*", "VIEW" }, ref view);
            Assert.Equal(1, view);
            Assert.False(proto);
            Assert.Equal(0, dlg.m_ret);
        }

        [Fact]
        public void ElevationElementStoresTheSymbolSwitchAsKTrueAndObjectPickGivesRet3()
        {
            DrawingVars();
            Main.cfgSet(new object[] { "*ELEM*", "VIEW" }, 0);
            var dlg = new ElemDlg_Elevation();
            // The whole dialog runs with message boxes answered, since the object pick can raise
            // them.
            WithMessageBoxesAnswered(() => ShowAndAnswer(dlg, f =>
            {
                ((CheckBox)Reveal(f, "chk_is_symbol2")).Checked = true;
                ((Button)Reveal(f, "btn_object")).PerformClick();
            }));
            int symbol = -1;
            // The checked switch is stored as 1, and the object pick leaves m_ret at 3.
            Main.cfgGet(new object[] { "*ELEM*", "SYMBOL" }, ref symbol);
            Assert.Equal(1, symbol);
            Assert.Equal(3, dlg.m_ret);
        }

        // (ath_elem_elevation_dial) with the element's VIEW set (as the program sets *ELEM* before):
        // the page is filled (the field list offers "not assigned"); Cancel sets the mode back to MAIN
        [Fact]
        public void ElevationElementJobFillsItsPageAndCancelSetsTheModeBackToMain()
        {
            DrawingVars();
            // VIEW is stored before the job, as the test's comment notes the program does.
            Main.cfgSet(new object[] { "*ELEM*", "VIEW" }, 0);
            int fields = 0;
            string ret = Job("(ath_elem_elevation_dial)", f =>
            {
                // A single item in the field list, which the test's comment says is "not
                // assigned".
                fields = ((ComboBox)f.Controls.Find("cb_field", true)[0]).Items.Count;
                Click(f, "btn_Cancel");
            });
            Assert.Equal(1, fields);
            Assert.Equal("0", ret);
            // Cancel returns "0" and also sets MODE to "MAIN".
            Assert.Equal("MAIN", Cfg("*ELEM*", "MODE"));
        }

        // (ath_elem_elevation_dial) on the axis page of a field with two parallel axes: "Gleiche
        // Lichte" and OK store their DIVIDE so they split the field into three equal openings;
        // axes that share their DIVIDE (both centred) each get their own, none is dropped
        [Theory]
        [InlineData(0.2, 0.5)]
        [InlineData(0.5, 0.5)]
        public void ElevationElementEqualOpeningsStoreTheDivideOfTheParallelAxes(double divide1, double divide2)
        {
            DrawingVars();
            Main.cfgSet(new object[] { "*ELEM*", "VIEW" }, 0);
            Main.cfgSet(new object[] { "*ELEM*", "MODE" }, "AXIS");
            // STACK ["0"] and the TREE entry make F1 the field the axis page works on.
            Main.cfgSet(new object[] { "*ELEM*", "STACK" }, new[] { "0" });
            Main.cfgSet(new object[] { "*ELEM*", "TREE", "0", "" }, "F1");
            foreach (string ax in new[] { "1", "2" })
            {
                // Both axes have angle 0, so they are parallel. Their DIVIDE comes from the theory
                // data: distinct (0.2, 0.5) or shared (0.5, 0.5).
                Main.cfgSet(new object[] { "*ELEM*", "FIELD", "F1", "AXIS", ax, "ANGLE" }, 0.0);
                Main.cfgSet(new object[] { "*ELEM*", "FIELD", "F1", "AXIS", ax, "DIVIDE" }, ax == "1" ? divide1 : divide2);
            }
            Job("(ath_elem_elevation_dial)", f =>
            {
                ((RadioButton)Reveal(f, "radio_is_dlo")).PerformClick();
                Click(f, "btn_OK");
            });
            double d1 = 0, d2 = 0;
            Main.cfgGet(new object[] { "*ELEM*", "FIELD", "F1", "AXIS", "1", "DIVIDE" }, ref d1);
            Main.cfgGet(new object[] { "*ELEM*", "FIELD", "F1", "AXIS", "2", "DIVIDE" }, ref d2);
            Assert.Equal(new[] { 1 / 3.0, 2 / 3.0 }, new[] { d1, d2 });
        }

        // the main page's cut dialog left with OK while all four corners share one cut style:
        // that style is stored as the field's common CUT
        [Fact]
        public void ElevationElementCutDialogStoresTheCornersCommonStyleAsTheFieldsCut()
        {
            DrawingVars();
            Main.cfgSet(new object[] { "*ELEM*", "VIEW" }, 0);
            Main.cfgSet(new object[] { "*ELEM*", "STACK" }, new[] { "0" });
            Main.cfgSet(new object[] { "*ELEM*", "TREE", "0", "" }, "F1");
            // All four corners carry the same style "H".
            foreach (string c in new[] { "TL", "TR", "BL", "BR" })
                Main.cfgSet(new object[] { "*ELEM*", "FIELD", "F1", "CUT", c }, "H");
            Job("(ath_elem_elevation_dial)", f =>
            {
                // The field's cut button opens the cut dialog, which is answered with OK inside
                // the element dialog's callback.
                CplFormTests.AnswerOpened(((Button)Reveal(f, "btn_fld_cut")).PerformClick, cut => Click(cut, "btn_OK"));
                Click(f, "btn_Cancel");
            });
            // The common corner style is stored under CUT/CUT even though the element dialog
            // itself was cancelled.
            Assert.Equal("H", Cfg("*ELEM*", "FIELD", "F1", "CUT", "CUT"));
        }

        // the cut dialog left with Cancel after a corner was changed: the field keeps its cut, also
        // when the element dialog closes afterwards
        [Fact]
        public void ElevationElementCutDialogCancelledKeepsTheFieldsCut()
        {
            DrawingVars();
            var elem = new DataItem();
            elem.set("VIEW", 0);
            elem.set("STACK", new[] { "0" });
            elem.set(new object[] { "TREE", "0", "" }, "F1");
            elem.set(new object[] { "FIELD", "F1", "CUT", "TL" }, "H");
            // The whole *ELEM* entry is stored as one DataItem, with only the TL corner set.
            Main.cfgSet("*ELEM*", elem);
            Job("(ath_elem_elevation_dial)", f =>
            {
                CplFormTests.AnswerOpened(((Button)Reveal(f, "btn_fld_cut")).PerformClick, cut =>
                {
                    ((RadioButton)cut.Controls.Find("radio_tl_g", true)[0]).PerformClick();
                    Click(cut, "btn_Cancel");
                });
                Click(f, "btn_Cancel");
            });
            // The corner keeps "H" after both the cut dialog and the element dialog are cancelled.
            Assert.Equal("H", Cfg("*ELEM*", "FIELD", "F1", "CUT", "TL"));
        }

        // the admin page's reset (answered yes) puts the defaults in place of *ELEM*: a stored
        // setting goes, the outline VL stays
        [Fact]
        public void ElevationElementResetReplacesTheStoredElementSettingsAndKeepsTheOutline()
        {
            DrawingVars();
            Main.cfgSet(new object[] { "*ELEM*", "VIEW" }, 0);
            Main.cfgSet(new object[] { "*ELEM*", "PART_FRAME" }, "F1");
            var vl = new VertexArray();
            vl.append(new Vertex(new Point3d(0, 0), new Point3d(500, 0), 0));
            // A one-vertex outline that the reset must keep.
            Main.cfgSet(new object[] { "*ELEM*", "VL" }, vl);
            Job("(ath_elem_elevation_dial)", f =>
            {
                // The reset is confirmed through its message box, answered with its first button.
                WithMessageBoxesAnswered(() => ((Button)Reveal(f, "btn_reset")).PerformClick());
                Click(f, "btn_Cancel");
            });
            var kept = new VertexArray();
            // PART_FRAME no longer reads as "F1" but as Cfg's starting "", while VL still holds
            // its single vertex.
            Assert.Equal("", Cfg("*ELEM*", "PART_FRAME"));
            Assert.True(Main.cfgGet(new object[] { "*ELEM*", "VL" }, ref kept));
            Assert.Equal(1, kept.len());
        }

        [Fact]
        public void ElementPlusShowsAFrameWithoutStoredFlagAsAllEqualAndElemPlusGivesRet2()
        {
            DrawingVars();
            Ename orig = Obj(21, 1000);
            // An empty BIM_MODEL entry in the LmpPar3d record of the original object.
            Data(orig, "BIM_MODEL", null, DtaType.LmpPar3d);
            Main.cfgSet(new object[] { "*ELEM*", "VIEW" }, 0);
            Main.cfgSet(new object[] { "*ELEM*", "ORIG" }, orig);
            bool equal = false;
            string ret = Job("(elem+)", f =>
            {
                // No flag is stored, yet the box shows checked; elemPlusBtn then closes the job
                // with "2".
                equal = ((CheckBox)Reveal(f, "allEqualChk")).Checked;
                Click(f, "elemPlusBtn");
            });
            Assert.True(equal);
            Assert.Equal("2", ret);
        }

        // (elem+) on a frame side with neither bar nor glazing assigned: there is nothing to fill from
        [Fact]
        public void ElementPlusOffersNoFillForAFrameSideWithoutBarOrGlazing()
        {
            DrawingVars();
            Ename orig = Obj(22, 1000);
            Data(orig, "BIM_MODEL", null, DtaType.LmpPar3d);
            Main.cfgSet(new object[] { "*ELEM*", "VIEW" }, 0);
            Main.cfgSet(new object[] { "*ELEM*", "ORIG" }, orig);
            bool fill = true;
            Job("(elem+)", f =>
            {
                // Starts true, so the assertion only passes if the fill button was read as
                // disabled.
                fill = Reveal(f, "fillBtn").Enabled;
                Click(f, "btn_Cancel");
            });
            Assert.False(fill);
        }

        // (ath_elevation_dial) with a front in the drawing offers convert, which hands back 2
        [Fact]
        public void ElevationJobOffersConvertForAFrontInTheDrawing()
        {
            DrawingVars();
            Ename front = Obj(41, 1000);
            DtaFilePointer p = DtaFilePointer.lobjOpen(front, null, DtaFilePointer.kReadWrite);
            // The object's TYPE "FRONT" makes it a front in the drawing.
            p.set("TYPE", "FRONT");
            DtaFilePointer.close(ref p);
            bool offered = false;
            // If convert is disabled, PerformClick would do nothing and the dialog would stay
            // open. So Cancel is clicked instead, and the assertion fails on the return value
            // rather than hanging.
            Assert.Equal("2", Job("(ath_elevation_dial)", f => { offered = Reveal(f, "convertBtn").Enabled; Click(f, offered ? "convertBtn" : "btn_Cancel"); }));
        }

        // an elevation of "project" in the drawing's CPL_BIM dictionary, "draw" its drawn objects
        static Ename Elevation(string name, Ename project, string tag, Ename[] draw)
        {
            // Creates or fetches the named entry in the drawing's CPL_BIM dictionary. The project
            // and tag go to its SERVER record, the project and drawn objects to its Logi record,
            // and an empty GEOMETRY entry is written as well.
            Ename e = Main.dictObj(new[] { "CPL_BIM", name }, true);
            Data(e, "PROJECT", project, DtaType.SERVER);
            Data(e, "TAG", tag, DtaType.SERVER);
            Data(e, "GEOMETRY", null, DtaType.GEOMETRY);
            Data(e, "PROJECT", project, DtaType.Logi);
            Data(e, "DRAW", draw, DtaType.Logi);
            DtaFilePointer p = DtaFilePointer.open(DtaType.Logi, DtaFilePointer.kReadWrite, e);
            // The Logi record's "" branch gets TYPE "ELEVATION".
            p.set(new object[] { "", "TYPE" }, "ELEVATION");
            DtaFilePointer.close(ref p);
            return e;
        }

        [Fact]
        public void ElevationsClampTheStoredSelectionAndPurgeIsOfferedForAnElevationWithoutObjects()
        {
            DrawingVars();
            // Obj(31, 0) is a zero-length object used only as the project, named "P1" in its
            // SERVER record.
            Ename project = Obj(31, 0);
            Data(project, "NAME", "P1", DtaType.SERVER);
            Ename drawn = Elevation("E-DRAWN", project, "A", new[] { Obj(32, 100) });
            // E-EMPTY has no drawn objects, which is the case where purge must be offered.
            Ename empty = Elevation("E-EMPTY", project, "B", new Ename[0]);
            // ACT 7 is beyond the elevations listed, so the dialog must clamp it. The test expects
            // 2, with OBJ on the empty elevation.
            Main.cfgSet(new object[] { "*ELEVATION*", "ACT" }, 7);
            var dlg = new ElevationDlg();
            bool purge = false;
            ShowAndAnswer(dlg, f =>
            {
                purge = Reveal(f, "purgeBtn").Enabled;
                Click(f, "btn_Cancel");
            });
            int act = -1;
            Main.cfgGet(new object[] { "*ELEVATION*", "ACT" }, ref act);
            Ename obj = null;
            Main.cfgGet(new object[] { "*ELEVATION*", "OBJ" }, ref obj);
            Assert.Equal(2, act);
            Assert.Equal(empty, obj);
            Assert.True(purge);
            // Cancel leaves m_ret 0.
            Assert.Equal(0, dlg.m_ret);
        }

        [Fact]
        public void ElevationsOpenWhenTheStoredSelectionIsNone()
        {
            DrawingVars();
            // Reuses handles 9031 and 9032 from the test above, since Obj derives them from n.
            Ename project = Obj(31, 0);
            Data(project, "NAME", "P1", DtaType.SERVER);
            Elevation("E-DRAWN", project, "A", new[] { Obj(32, 100) });
            // ACT -1 selects no elevation; the dialog must still open, with the tree's first node
            // expanded.
            Main.cfgSet(new object[] { "*ELEVATION*", "ACT" }, -1);
            var dlg = new ElevationDlg();
            bool expanded = false;
            ShowAndAnswer(dlg, f =>
            {
                var tree = (TreeView)f.Controls.Find("treeView1", true)[0];
                expanded = tree.Nodes.Count > 0 && tree.Nodes[0].IsExpanded;
                Click(f, "btn_Cancel");
            });
            Assert.True(expanded);
        }

        [Fact]
        public void ACompoundElementsFieldGoesToEachSubElementWhoseNotEditListLacksTheKey()
        {
            Main.cfgSet(new object[] { "*ELEM*", "TREE", "0", "" }, "C");
            Main.cfgSet(new object[] { "*ELEM*", "FIELD", "C", "OBJ" }, "COMP");
            Main.cfgSet(new object[] { "*ATH_ELEM*", "ELEVATION", "COMP", "", "COMPOUND" }, 1);
            Main.cfgSet(new object[] { "*ELEM*", "TREE", "0", "1", "" }, "S1");
            Main.cfgSet(new object[] { "*ELEM*", "FIELD", "S1", "OBJ" }, "FREE");
            Main.cfgSet(new object[] { "*ELEM*", "TREE", "0", "2", "" }, "S2");
            Main.cfgSet(new object[] { "*ELEM*", "FIELD", "S2", "OBJ" }, "FIXED");
            // The FIXED type lists IS_FRAME as not editable, so S2 must not receive the key.
            Main.cfgSet(new object[] { "*ATH_ELEM*", "ELEVATION", "FIXED", "", "NOT_EDIT" }, new[] { "IS_FRAME" });
            // Sets IS_FRAME = 1 below tree path "0". S1 gets it in FIELD and in the FIELD0 entry
            // of its type FREE; S2 keeps 0.
            ElemDlg.cpl_elem_field_set(new[] { "0" }, new[] { "IS_FRAME" }, 1);
            int free = 0, free0 = 0, fixd = 0;
            Main.cfgGet(new object[] { "*ELEM*", "FIELD", "S1", "IS_FRAME" }, ref free);
            Main.cfgGet(new object[] { "*ELEM*", "FIELD0", "FREE", "IS_FRAME" }, ref free0);
            Main.cfgGet(new object[] { "*ELEM*", "FIELD", "S2", "IS_FRAME" }, ref fixd);
            Assert.Equal((1, 1, 0), (free, free0, fixd));
        }

        // the elevation element's frame switch on a compound field goes to each of its sub-fields
        // (the element types are read from the ELEM data, which elemInit loads from *ELEM*)
        [Fact]
        public void ElevationElementCompoundFieldGoesToEachSubField()
        {
            Main.cfgSet(new object[] { "*ELEM*", "TREE", "0", "" }, "C");
            Main.cfgSet(new object[] { "*ELEM*", "FIELD", "C", "OBJ" }, "COMP");
            // Here the compound flag sits under *ELEM* itself, which the test's comment says
            // elemInit loads.
            Main.cfgSet(new object[] { "*ELEM*", "ELEVATION", "COMP", "", "COMPOUND" }, 1);
            foreach (string s in new[] { "S1", "S2" })
            {
                Main.cfgSet(new object[] { "*ELEM*", "TREE", "0", s, "" }, s);
                Main.cfgSet(new object[] { "*ELEM*", "FIELD", s, "OBJ" }, "FREE");
            }
            // elemInit and readDataItems must run before the field set, so the element types are
            // read from the loaded data.
            Main.elemInit();
            ElemDlg_Elevation.readDataItems();
            // The value 0 differs from the -1 start values, so reading 0 proves both sub-fields
            // were written.
            ElemDlg_Elevation.ath_elem_field_set(new[] { "0" }, new[] { "IS_FRAME" }, 0);
            int s1 = -1, s2 = -1;
            Main.cfgGet(new object[] { "*ELEM*", "FIELD", "S1", "IS_FRAME" }, ref s1);
            Main.cfgGet(new object[] { "*ELEM*", "FIELD", "S2", "IS_FRAME" }, ref s2);
            // Clears *ELEM* and reloads before asserting, so the loaded element data loses this
            // test's types even when an assertion fails.
            Main.cfgSet("*ELEM*", null);
            Main.elemInit();
            Assert.Equal((0, 0), (s1, s2));
        }

        // the project page's position of the active lot changed from 1 to 5: 1 is free again and
        // 5 is taken, so no other lot is given it
        [Fact]
        public void ElevationProjectPositionChangeRegistersTheNewNumber()
        {
            DrawingVars();
            Ename project = Obj(51, 0);
            Data(project, "NAME", "P1", DtaType.SERVER);
            Ename elev = Elevation("E-POS", project, "A", new[] { Obj(52, 100) });
            Ename lot = Obj(53, 0);
            DtaFilePointer p = DtaFilePointer.open(DtaType.obj, DtaFilePointer.kReadWrite, elev);
            p.set("PROJECT", project);
            // The lot's position "1" and NBR 2 are stored in the elevation's obj record under
            // BUILD.
            p.set(new object[] { "BUILD", lot, "CPOS" }, "1");
            p.set(new object[] { "BUILD", lot, "NBR" }, 2);
            DtaFilePointer.close(ref p);
            string[] reg = { };
            // Registers "1" as taken for the project, so that buildPositions can later show
            // whether it was freed.
            Main.buildPositionReg(ref reg, project, "1");
            Main.cfgSet(new object[] { "*ELEVATION*", "ACT_LOT" }, lot);
            Main.cfgSet(new object[] { "*ELEVATION*", "MODE" }, "PROJECT");
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            ShowAndAnswer(new ElevationDlg(), f =>
            {
                // the elevation chosen in the tree (other tests' elevations are in the drawing too)
                var tree = (SolriNia.Controls.ElevationTreeView)f.Controls.Find("treeView1", true)[0];
                // ACT is the elevation's index among the tree's mapped values, so the dialog works
                // on E-POS while other elevations are in the drawing too.
                Main.cfgSet(new object[] { "*ELEVATION*", "ACT" }, new System.Collections.Generic.List<Ename>(tree._treeMap.Values).IndexOf(elev));
                Main.cfgSet(new object[] { "*ELEVATION*", "OBJ" }, elev);
                // projectDefaults fills the project page for the active lot. Then
                // positionTb_Validating is invoked with a null sender after the position is
                // changed to "5".
                typeof(ElevationDlg).GetMethod("projectDefaults", flags).Invoke(f, null);
                Reveal(f, "positionTb").Text = "5";
                typeof(ElevationDlg).GetMethod("positionTb_Validating", flags).Invoke(f, new object[] { null, new System.ComponentModel.CancelEventArgs() });
                Click(f, "btn_Cancel");
            });
            reg = new string[0];
            // Only "5" is registered afterwards: the old "1" was released and the new number
            // taken.
            Main.buildPositions(ref reg, project);
            Assert.Equal(new[] { "5" }, reg);
        }
    }
}
