/*
 * Tests for the bar, build, C3d, logi and coat dialogs. Each test first writes settings with
 * Main.cfgSet or writes object records through DtaFilePointer. It then opens a dialog: either
 * directly, through a static menu function, or by typing its LISP job into Job. A callback reads
 * controls, sometimes changes them, and presses a button. The test then checks m_ret, the job's
 * printed result, or the settings read back with Main.cfgGet. The Settings collection attribute
 * makes xUnit run these tests one after another rather than in parallel, because they all share
 * the settings store.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Dialoge;
using Xunit;

namespace NetCommands.Tests
{
    // The rules the bar, build and C3d dialogs' jobs rest on: what they show from the stored
    // settings, what they write back, and what OK and Cancel leave behind. Each dialog is opened
    // modally under Xvfb and answered from a timer once it is up.
    [Collection("Settings")]
    public class BarDialogTests : SettingsTests
    {
        // shows dlg modally and runs answer once it is visible
        static void Answer(Form dlg, Action<Form> answer)
        {
            // The closure captures dlg itself, so the caller keeps its reference and can read
            // fields such as m_ret after the form has closed.
            CplFormTests.ShowAndAnswer(dlg, () => answer(dlg));
        }

        /// <summary>
        /// Used when the code under test creates the form, so the test has no reference until
        /// answer receives it.
        /// </summary>
        static void AnswerOpened(Action open, Action<Form> answer)
        {
            // open is run here, and answer is given whatever dialog it raises.
            CplFormTests.AnswerOpened(open, answer);
        }

        // runs open (which shows a dialog of its own and returns its result) and answers the dialog
        static bool AnswerOpenedReturns(Func<bool> open, Action<Form> answer)
        {
            // res starts false, so the result can only be true if open actually returned true.
            bool res = false;
            AnswerOpened(() => res = open(), answer);
            return res;
        }

        /// <summary>
        /// With searchAllChildren set to true, Find also searches nested containers such as tab
        /// pages and panels.
        /// </summary>
        static T Ctl<T>(Form f, string name) where T : Control
        {
            // If no control has this name, [0] throws IndexOutOfRangeException. If the control is
            // of another type, the cast throws InvalidCastException. Either way a misnamed control
            // stops the test at once.
            return (T)f.Controls.Find(name, true)[0];
        }

        // text entered as by the user (a cplTextBox reads only modified text)
        static void Enter(Form f, string name, string text)
        {
            TextBox tb = Ctl<TextBox>(f, name);
            // Text is set before Modified because setting Text in code clears the Modified flag of
            // a WinForms TextBox.
            tb.Text = text;
            tb.Modified = true;
        }

        static void Press(Form f, string name)
        {
            // PerformClick runs the button's Click handling as a user click would, so the form's
            // own handlers and DialogResult take effect.
            Ctl<Button>(f, name).PerformClick();
        }

        [Fact]
        public void SatExportKeepsOnlyListedActiveOrdersAndFallsBackToAll()
        {
            // Order B has a LABEL directly beneath it.
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "ORDER", "B", "LABEL" }, "Los B");
            // Order A exists only through a nested TAG entry, yet it still counts as a listed
            // order.
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "ORDER", "A", "TAG", "T1", "LABEL" }, "x");
            // X is not among the ORDER keys above.
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "ORDER_ACT" }, new[] { "X" });

            var dlg = new BarSatExportDlg();
            // act is read inside the callback, so it shows what the dialog wrote while opening,
            // before Cancel could change anything.
            string[] act = null;
            Answer(dlg, f =>
            {
                // the stale X is dropped, so every listed order becomes active, sorted
                Main.cfgGet(new object[] { "*SAT_EXPORT*", "ORDER_ACT" }, ref act);
                // Both orders end up selected in the grid.
                Assert.Equal(2, Ctl<DataGridView>(dlg, "orderDgv").SelectedRows.Count);
                Assert.True(Ctl<RadioButton>(dlg, "positionRadio").Checked);
                Press(dlg, "btn_Cancel");
            });
            // A comes before B although B was stored first.
            Assert.Equal(new[] { "A", "B" }, act);
            // Cancel leaves m_ret at 0.
            Assert.Equal(0, dlg.m_ret);
            string mode = null;
            // This passes when MODE is absent or equals MAIN, and fails only when another mode was
            // stored.
            Assert.False(Main.cfgGet(new object[] { "*SAT_EXPORT*", "MODE" }, ref mode) && mode != "MAIN");
        }

        [Fact]
        public void SatExportWithoutOrdersDisablesOk()
        {
            var dlg = new BarSatExportDlg();
            // ok starts true, so a callback that never ran cannot make the assertion pass by
            // accident.
            bool ok = true;
            Answer(dlg, f =>
            {
                ok = Ctl<Button>(dlg, "btn_OK").Enabled;
                Press(dlg, "btn_Cancel");
            });
            // With nothing set under ORDER in this test, OK cannot be pressed.
            Assert.False(ok);
            Assert.Equal(0, dlg.m_ret);
        }

        // the found INI and tool files are shown with their full paths; leaving the boxes unedited
        // keeps the stored paths
        [Fact]
        public void SatExportKeepsTheFoundFilesPathsWhenTheirBoxesAreLeftUnedited()
        {
            // dir comes from the SettingsTests base class. The files only need to exist, so they
            // are written empty.
            string ini = Path.Combine(dir, "saw.ini"), tool = Path.Combine(dir, "saw.nct");
            File.WriteAllText(ini, "");
            File.WriteAllText(tool, "");
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "MODE" }, "OPTION");
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "INI" }, ini);
            Main.cfgSet(new object[] { "*SAT_EXPORT*", "TOOLDEF" }, tool);
            Answer(new BarSatExportDlg(), f =>
            {
                // Each Validating handler is called through reflection, with a null sender and a
                // fresh CancelEventArgs, as focus leaving an untouched box would do. Modified
                // stays false because Enter is not used here.
                foreach (string box in new[] { "iniTb_Validating", "tooldefTb_Validating" })
                    typeof(BarSatExportDlg).GetMethod(box, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(f, new object[] { null, new System.ComponentModel.CancelEventArgs() });
                Press(f, "btn_Cancel");
            });
            string iniAfter = null, toolAfter = null;
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "INI" }, ref iniAfter);
            Main.cfgGet(new object[] { "*SAT_EXPORT*", "TOOLDEF" }, ref toolAfter);
            // The tuple comparison checks both stored paths in one assertion.
            Assert.Equal((ini, tool), (iniAfter, toolAfter));
        }

        [Fact]
        public void C3dProjectCountsIncludedKindsAndKeepsTheLastOne()
        {
            DataItem objects = new DataItem();
            // The three BAR objects share e0 1 and differ in e1, so each is a separate Ename.
            objects.set("BAR", new[] { new Ename { e0 = 1, e1 = 1 }, new Ename { e0 = 1, e1 = 2 }, new Ename { e0 = 1, e1 = 3 } });
            objects.set("PANEL", new[] { new Ename { e0 = 2, e1 = 1 }, new Ename { e0 = 2, e1 = 2 } });
            Main.cfgSet(new object[] { "*BUILD_PROJECT*", "OBJECTS" }, objects);
            // INCLUDE lists the kinds to count; PANEL is left out.
            Main.cfgSet(new object[] { "*BUILD_PROJECT*", "INCLUDE" }, new[] { "BAR" });

            var dlg = new C3dProjectDlg();
            Answer(dlg, f =>
            {
                // 3 is the three BAR objects only.
                Assert.Equal("3", Ctl<Label>(dlg, "nbrTotalLbl").Text);
                // The text label ends with the count of all objects: 3 BAR plus 2 PANEL makes 5.
                Assert.EndsWith(" 5", Ctl<Label>(dlg, "txtTotalLbl").Text);
                Assert.False(Ctl<CheckBox>(dlg, "isPanelChk").Checked);
                Assert.True(Ctl<CheckBox>(dlg, "isBarBgrChk").Enabled);
                // BAR is the only kind left: unchecking it puts it back
                Ctl<CheckBox>(dlg, "isBarChk").Checked = false;
                Assert.True(Ctl<CheckBox>(dlg, "isBarChk").Checked);
                // PANEL joins, and then BAR may go; the connector option follows BAR
                Ctl<CheckBox>(dlg, "isPanelChk").Checked = true;
                // With PANEL included as well: 3 + 2 = 5.
                Assert.Equal("5", Ctl<Label>(dlg, "nbrTotalLbl").Text);
                Ctl<CheckBox>(dlg, "isBarChk").Checked = false;
                // Only the two PANEL objects are left.
                Assert.Equal("2", Ctl<Label>(dlg, "nbrTotalLbl").Text);
                Assert.False(Ctl<CheckBox>(dlg, "isBarBgrChk").Enabled);
                Press(dlg, "btn_OK");
            });
            // OK sets m_ret to 1.
            Assert.Equal(1, dlg.m_ret);
        }

        [Fact]
        public void BuildGroupEditProposesAFreeGroupNameOfTheProject()
        {
            // Three Enames sharing e0 5 stand for the build, its project and a group.
            Ename build = new Ename { e0 = 5, e1 = 1 }, project = new Ename { e0 = 5, e1 = 2 }, group = new Ename { e0 = 5, e1 = 3 };
            // The build record points to its project.
            DtaFilePointer fp = DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kReadWrite, build);
            fp.set("PROJECT", project);
            DtaFilePointer.close(ref fp);
            // The project lists its elements: the build itself and the group.
            fp = DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kReadWrite, project);
            fp.set("EL", new[] { build, group });
            DtaFilePointer.close(ref fp);
            // The empty-string key holds the group's TYPE, which is how an element is recognised
            // as a group.
            fp = DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kReadWrite, group);
            fp.set(new object[] { "", "TYPE" }, "GROUP");
            DtaFilePointer.close(ref fp);
            // The group's name is written under DtaType.BUILD_GROUP for the same Ename.
            fp = DtaFilePointer.open(DtaType.BUILD_GROUP, DtaFilePointer.kReadWrite, group);
            fp.set("NAME", "G1");
            DtaFilePointer.close(ref fp);
            Main.cfgSet(new object[] { "*GROUP*", "BUILD" }, build);
            // NBR is shown unchanged in nbrTb.
            Main.cfgSet(new object[] { "*GROUP*", "NBR" }, 4);
            Main.cfgSet(new object[] { "C3D", "OFFER", "GROUP" }, "G0");

            // Job types the LISP line and returns what it prints; here the dialog is cancelled, so
            // that is "0".
            string ret = Job("(ath_build_group_edit_dial)", dlg =>
            {
                // G0 is bumped once, G1 is taken by the project's group
                Assert.Equal("G2", Ctl<TextBox>(dlg, "nameTb").Text);
                Assert.Equal("4", Ctl<TextBox>(dlg, "nbrTb").Text);
                // existCb is enabled and lists the project's existing group G1 first.
                ComboBox exist = Ctl<ComboBox>(dlg, "existCb");
                Assert.True(exist.Enabled);
                Assert.Equal("G1", exist.Items[0]);
                Press(dlg, "btn_Cancel");
            });
            Assert.Equal("0", ret);
        }

        // (ath_c3d_project_dial): the insertion picked (WKS) is in *BUILD_PROJECT* after OK, where
        // the LISP side reads it
        [Fact]
        public void C3dProjectJobStoresThePickedInsertionOnOk()
        {
            string ret = Job("(ath_c3d_project_dial)", dlg =>
            {
                // PerformClick on a radio button checks it, just as a user click would.
                Ctl<RadioButton>(dlg, "isWcsRadio").PerformClick();
                Press(dlg, "btn_OK");
            });
            string target = null;
            Main.cfgGet(new object[] { "*BUILD_PROJECT*", "TARGET" }, ref target);
            // OK prints "1", and TARGET holds WCS afterwards.
            Assert.Equal("1", ret);
            Assert.Equal("WCS", target);
        }

        [Fact]
        public void BuildSolidEditShowsAreaInSquareMetresAndStoresTheChosenCountry()
        {
            // COUNTRYS maps each country code to its shown name.
            Main.cfgSet(new object[] { "*COUNTRYS*", "D" }, "Deutschland");
            Main.cfgSet(new object[] { "*COUNTRYS*", "F" }, "France");
            // _COUNTRY is written with a single string key, not a path array.
            Main.cfgSet("_COUNTRY", "F");
            // AREA is the raw stored area that areaLbl converts.
            Main.cfgSet(new object[] { "*SOLID*", "AREA" }, 2500000.0);

            string country = null;
            string ret = Job("(ath_build_solid_edit_dial)", dlg =>
            {
                // no *BUILD* COUNTRY: the global one is shown; no WEIGHT: no weight
                ComboBox cb = Ctl<ComboBox>(dlg, "countryCb");
                Assert.Equal("France", cb.Text);
                Assert.Equal("", Ctl<Label>(dlg, "weightLbl").Text);
                // Only the first digit and the unit suffix are pinned, so the decimal separator
                // and any further digits may vary.
                Assert.StartsWith("2", Ctl<Label>(dlg, "areaLbl").Text);
                Assert.EndsWith(" m²", Ctl<Label>(dlg, "areaLbl").Text);
                // The display name is chosen, and its code is expected back in the settings.
                cb.SelectedIndex = cb.Items.IndexOf("Deutschland");
                // COUNTRY is read before OK is pressed, so the combo's change writes the code D
                // straight away.
                Main.cfgGet(new object[] { "*BUILD*", "COUNTRY" }, ref country);
                Press(dlg, "btn_OK");
            });
            Assert.Equal("D", country);
            Assert.Equal("1", ret);
        }

        [Fact]
        public void WorkshopBindsPruneStaleLinksAndAutoBindAliasesOnce()
        {
            // CFG names the settings section that holds the workshop binds, here *BAR_WS*.
            Main.cfgSet(new object[] { "*WORKSHOP*", "CFG" }, "*BAR_WS*");
            Main.cfgSet(new object[] { "*BAR_WS*", "DWT" }, "A3");
            // DWT A3 and DRAWING LAYOUT L1 pick the template layout whose CAPTION attributes are
            // set below.
            Main.cfgSet(new object[] { "*BAR_WS*", "DRAWING", "LAYOUT" }, "L1");
            foreach (string att in new[] { "GEZ", "DATEI", "FOO" })
                Main.cfgSet(new object[] { "*DWT*", "A3", "LAYOUT", "L1", "CAPTION", "ATT", att }, "x");
            // STALE is not one of the template's attributes.
            Main.cfgSet(new object[] { "*BAR_WS*", "BIND", "CAPTION", "STALE" }, "PATH");
            // FOO is one of the attributes and already has a bind.
            Main.cfgSet(new object[] { "*BAR_WS*", "BIND", "CAPTION", "FOO" }, "SCALE");

            // The call runs without any dialog. It returns a DataItem whose keys are the binds
            // still free.
            DataItem free = BarWorkshopAttDlg.ath_bar_workshop_att_binds("CAPTION", true);

            string user = null, file = null, foo = null;
            // The single-argument cfgGet returns null when nothing is stored under the path.
            Assert.Null(Main.cfgGet(new object[] { "*BAR_WS*", "BIND", "CAPTION", "STALE" }));
            Assert.True(Main.cfgGet(new object[] { "*BAR_WS*", "BIND", "CAPTION", "GEZ" }, ref user));
            Assert.True(Main.cfgGet(new object[] { "*BAR_WS*", "BIND", "CAPTION", "DATEI" }, ref file));
            Assert.True(Main.cfgGet(new object[] { "*BAR_WS*", "BIND", "CAPTION", "FOO" }, ref foo));
            // GEZ and DATEI had no bind stored but now hold USER and FILE. FOO keeps its SCALE.
            Assert.Equal(("USER", "FILE", "SCALE"), (user, file, foo));
            // binds in use are not offered again; the pruned one is; LEN only for *BAR_EXT*
            Assert.Null(free.get("USER"));
            Assert.Null(free.get("SCALE"));
            Assert.NotNull(free.get("PATH"));
            Assert.Null(free.get("LEN"));
        }

        [Fact]
        public void BuildSelectCountsTheProjectsObjectsAndOkReturnsIt()
        {
            // dictObj is called here with no flag, while other tests pass true or false.
            Ename project = Main.dictObj(new[] { "BUILD_PROJECT", "Haus 17" });
            DtaFilePointer fp = DtaFilePointer.open(DtaType.dcnBuild, DtaFilePointer.kReadWrite, project, null);
            // Two POS entries make the count of 2 shown in refs_lbl.
            fp.set(new object[] { "POS", "1" }, new Ename { e0 = 9, e1 = 1 });
            fp.set(new object[] { "POS", "2" }, new Ename { e0 = 9, e1 = 2 });
            DtaFilePointer.close(ref fp);
            Main.cfgSet(new object[] { "*BUILD*", "OBJ" }, project);
            Main.cfgSet(new object[] { "*BUILD*", "ACT" }, 1);

            Ename picked = null;
            string refs = null;
            AnswerOpened(() => picked = BuildSelectDlg.ath_build_select_menu(), f =>
            {
                refs = Ctl<Label>(f, "refs_lbl").Text;
                Press(f, "btn_OK");
            });
            // The trailing space keeps a count such as 20 or 21 from passing.
            Assert.StartsWith("2 ", refs);
            // OK returns the project stored under *BUILD* OBJ.
            Assert.Equal(project, picked);

            // no project chosen: nothing to confirm, and Cancel returns none
            Main.cfgSet(new object[] { "*BUILD*", "OBJ" }, null);
            Main.cfgSet(new object[] { "*BUILD*", "ACT" }, 0);
            // ok starts true, so only a disabled OK button makes the check pass.
            bool ok = true;
            AnswerOpened(() => picked = BuildSelectDlg.ath_build_select_menu(), f =>
            {
                ok = Ctl<Button>(f, "btn_OK").Enabled;
                Press(f, "btn_Cancel");
            });
            Assert.False(ok);
            // Cancel leaves picked null.
            Assert.Null(picked);
        }

        // (ath_build_select_dial) shows each project with its groups: the project's elements of type GROUP
        [Fact]
        public void BuildSelectJobShowsTheProjectsGroupsUnderIt()
        {
            // The project is a dictionary object. group and item are plain Enames that the project
            // lists as its elements.
            Ename project = Main.dictObj(new[] { "BUILD_PROJECT", "Haus 17" }), group = new Ename { e0 = 9, e1 = 3 }, item = new Ename { e0 = 9, e1 = 4 };
            DtaFilePointer fp = DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kReadWrite, project, null);
            fp.set("EL", new[] { group, item });
            DtaFilePointer.close(ref fp);
            foreach (Ename e in new[] { group, item })
            {
                fp = DtaFilePointer.open(DtaType.BUILD, DtaFilePointer.kReadWrite, e, null);
                // group is the same instance as on the line above, so this picks the GROUP type
                // for it and ITEM for the other.
                fp.set(new object[] { "", "TYPE" }, e == group ? "GROUP" : "ITEM");
                DtaFilePointer.close(ref fp);
            }
            int children = -1;
            Job("(ath_build_select_dial)", f =>
            {
                // Nodes[0] is the project's node; its children are the groups shown under it.
                children = Ctl<TreeView>(f, "project_tv").Nodes[0].Nodes.Count;
                Press(f, "btn_Cancel");
            });
            // Only the group is shown; the ITEM element is not.
            Assert.Equal(1, children);
        }

        [Fact]
        public void BuildItemEditShowsTheSurfaceItsCoatAndTheRadiusMagnitude()
        {
            // The negative sign of R is stored but not shown.
            Main.cfgSet(new object[] { "*ITEM*", "R" }, -12.0);
            Main.cfgSet(new object[] { "*ITEM*", "COAT" }, 1500000.0);
            // Surface 1's NAME is what surfaceLbl starts with.
            Main.cfgSet(new object[] { "*ITEM*", "SURFACE", "1", "NAME" }, "RAL9006");

            string ret = Job("(ath_build_item_edit_dial)", dlg =>
            {
                // the sign of R only tells radius from diameter
                Assert.Equal("12", Ctl<TextBox>(dlg, "rTb").Text.Split('.', ',')[0]);
                Assert.StartsWith("RAL9006", Ctl<Label>(dlg, "surfaceLbl").Text);
                Assert.True(Ctl<TextBox>(dlg, "coatTb").Enabled);
                // Only the first digit of the coat value is pinned.
                Assert.StartsWith("1", Ctl<TextBox>(dlg, "coatTb").Text);
                Press(dlg, "btn_Cancel");
            });
            Assert.Equal("0", ret);
        }

        [Fact]
        public void BarParmOpensAtThePlaneAngleTakesItsDefaultAndCancelRestoresTheSettings()
        {
            var bar = new Ename { e0 = 77, e1 = 1 };
            // lobjOpen takes the Ename first and the access mode last, unlike open.
            DtaFilePointer fp = DtaFilePointer.lobjOpen(bar, null, DtaFilePointer.kReadWrite);
            // The stored angle is 20, but the test expects the default of 30 to be taken.
            fp.set("PLANANG", 20.0);
            fp.set("PLANANG_DEF", 30.0);
            fp.set("PLANANG_MAX", 45.0);
            fp.set("PLANANG_MIN", 15.0);
            DtaFilePointer.close(ref fp);
            // rad is nullable, so an unwritten setting stays null and .Value would throw.
            double? rad = null;
            string mode = null;
            bool enabled = false, ok = true;
            AnswerOpened(() => ok = BarParmDlg.ath_bar_parm(bar), f =>
            {
                // no angle stored yet: the object's default is taken, in radians
                Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "PLANANG" }, ref rad);
                Main.cfgGet(new object[] { "*BAR_PARM*", "MODE" }, ref mode);
                enabled = Ctl<Control>(f, "tb_planang_set").Enabled;
                Press(f, "btn_Cancel");
            });
            Assert.Equal("PLANANG", mode);
            // 30° × π/180 = π/6, about 0.5236, compared to 9 decimal places.
            Assert.Equal(Math.PI / 6.0, rad.Value, 9);
            Assert.True(enabled);
            // Cancel puts back the settings as they were before the dialog
            Assert.False(ok);
            // After Cancel, the entry written at opening is gone.
            Assert.Null(Main.cfgGet(new object[] { "*BAR_PARM*", "PARM", "PLANANG" }));
        }

        [Fact]
        public void BarParmShowsTheStretchRangeOfAnInchBarInTheDrawingsMillimetres()
        {
            var bar = new Ename { e0 = 78, e1 = 1 };
            DtaFilePointer fp = DtaFilePointer.lobjOpen(bar, null, DtaFilePointer.kReadWrite);
            // The drawing unit is stored as an int under the empty-string key's INSUNIT.
            fp.set(new object[] { "", "INSUNIT" }, (int)lUnit.kUnitsInches);
            fp.set("DB", 1.5);
            fp.set(new object[] { "STRETCH", "XMAX" }, 2.0);
            fp.set(new object[] { "STRETCH", "XMIN" }, 1.0);
            DtaFilePointer.close(ref fp);
            string max = null;
            AnswerOpened(() => BarParmDlg.ath_bar_parm(bar), f =>
            {
                max = Ctl<TextBox>(f, "tb_db_max").Text;
                Press(f, "btn_Cancel");
            });
            // This matches XMAX 2.0 in converted at 25.4 mm per inch, which is 50.8. The check
            // only needs the text to start with "50".
            Assert.StartsWith("50", max);
        }

        [Fact]
        public void BarSectionShearShowsDegreesStoresRadiansAndZeroAnglesDropIt()
        {
            DataItem shear = new DataItem();
            // ROT is stored in radians: π/4.
            shear.set("ROT", Math.PI / 4.0);
            Main.cfgSet(new object[] { "*CS_EDIT*", "SHEAR" }, shear);

            string rot = null;
            // The menu function is passed as a method group that fits Func<bool>.
            bool ok = AnswerOpenedReturns(ObjShearDlg.ath_bar_cs_shear_menu, f =>
            {
                rot = Ctl<TextBox>(f, "rotTb").Text;
                Enter(f, "tiltTb", "10");
                Press(f, "btn_OK");
            });
            Assert.True(ok);
            // π/4 radians is shown as 45°.
            Assert.StartsWith("45", rot);
            double tilt = 0.0, rad = 0.0;
            Main.cfgGet(new object[] { "*CS_EDIT*", "SHEAR", "TILT" }, ref tilt);
            Main.cfgGet(new object[] { "*CS_EDIT*", "SHEAR", "ROT" }, ref rad);
            // The typed 10° is stored as 10 × π/180 = π/18, about 0.1745.
            Assert.Equal(Math.PI / 18.0, tilt, 9);
            // ROT was not edited, so it keeps its π/4.
            Assert.Equal(Math.PI / 4.0, rad, 9);

            // both angles 0: no shear is kept
            AnswerOpenedReturns(ObjShearDlg.ath_bar_cs_shear_menu, f =>
            {
                Enter(f, "rotTb", "0");
                Enter(f, "tiltTb", "0");
                Press(f, "btn_OK");
            });
            // With both angles at 0, the whole SHEAR entry is removed, not just set to zeros.
            Assert.Null(Main.cfgGet(new object[] { "*CS_EDIT*", "SHEAR" }));
        }

        // a project made by (ath_build_obj_new_dial) (written under BUILD) is what the rename and import
        // jobs read (under OBJECT): its name to rename, an offer to select
        [Fact]
        public void BuildObjNewJobsProjectIsWhatRenameShowsAndImportSelects()
        {
            // The Text of these boxes is set without Modified, unlike Enter.
            Assert.Equal("1", Job("(ath_build_obj_new_dial)", f =>
            {
                Ctl<TextBox>(f, "nameTb").Text = "Haus";
                Ctl<TextBox>(f, "offerTb").Text = "A1";
                Press(f, "btn_OK");
            }));
            string name = null;
            // The rename dialog shows the project name "Haus".
            Job("(ath_build_obj_rename_dial)", f => { name = Ctl<TextBox>(f, "name_tb").Text; Press(f, "btn_Cancel"); });
            Assert.Equal("Haus", name);
            // select_btn writes IMPORT OBJ even though the dialog is then cancelled.
            Job("(ath_build_import_dial)", f => { Press(f, "select_btn"); Press(f, "btn_Cancel"); });
            Ename[] import = null;
            Main.cfgGet(new object[] { "*BUILD*", "IMPORT", "OBJ" }, ref import);
            // The dictionary key joins name and offer with a space: "Haus" and "A1" become "Haus
            // A1".
            Assert.Equal(new[] { Main.dictObj(new[] { "BUILD_PROJECT", "Haus A1" }, false) }, import);
        }

        // (ath_obj_shear_dial): the typed angle, shown "10.00°" once validated, is what OK stores
        [Fact]
        public void ObjShearJobStoresTheValidatedAngle()
        {
            Assert.Equal("1", Job("(ath_obj_shear_dial)", f =>
            {
                Enter(f, "tiltTb", "10");
                // ValidateChildren runs the boxes' Validating handlers, which turn "10" into
                // "10.00°".
                f.ValidateChildren();
                Assert.Equal("10.00°", Ctl<TextBox>(f, "tiltTb").Text);
                Press(f, "btn_OK");
            }));
            double tilt = 0.0;
            Main.cfgGet(new object[] { "*SHEAR*", "TILT" }, ref tilt);
            // OK stores 10° as π/18 radians.
            Assert.Equal(Math.PI / 18.0, tilt, 9);
        }

        [Fact]
        public void LogiElemOfferMakesTheProjectCurrentAsTheRestoreListReadsIt()
        {
            string printed = Job("(ath_logi_elem_offer)", f =>
            {
                Ctl<TextBox>(f, "offerTb").Text = "A-17";
                Ctl<TextBox>(f, "jobTb").Text = "4711";
                Ctl<TextBox>(f, "objectTb").Text = "Halle";
                Press(f, "btn_OK");
            });
            // The job prints the LISP true value T when OK succeeds.
            Assert.Equal("T", printed);
            Ename act = new Ename();
            Assert.True(Main.cfgGet(new object[] { "*LOGI_ELEM*", "ACT_OFFER" }, ref act));
            // The library name is built from the offer first and then the order.
            Assert.Equal(Main.dictObj(new[] { "LOGI_OFFER", LogiElemOfferDlg.ath_logi_object_libname("A-17", "4711") }, false), act);
            // The text lists the order, offer and object separated by tabs, with the order first,
            // which is the reverse of the library name's argument order.
            Assert.Equal("4711\tA-17\tHalle", LogiOfferRestoreDlg.ath_logi_object_txt(act));

            // neither offer nor order: nothing to name the project by, the dialog stays open
            bool open = false;
            // The second run calls the menu function directly instead of the LISP job.
            AnswerOpenedReturns(LogiElemOfferDlg.ath_logi_elem_offer, f =>
            {
                Ctl<TextBox>(f, "offerTb").Text = "";
                // A job number of only a space counts as no order, just like the empty offer.
                Ctl<TextBox>(f, "jobTb").Text = " ";
                Press(f, "btn_OK");
                // Visible is read right after OK, so it shows whether OK closed the form.
                open = f.Visible;
                Press(f, "btn_Cancel");
            });
            Assert.True(open);
        }

        // (ath_build_obj_new_dial): a project name that exists keeps the dialog open (it is not
        // closed); a free name then creates the project and makes it the current one
        [Fact]
        public void BuildObjNewStaysOpenForANameThatExistsAndCreatesAFreeOne()
        {
            // The project named by "Halle 20" and "A-20" is created first, so that name is taken
            // when the dialog opens.
            Main.dictObj(new[] { "BUILD_PROJECT", BuildAdminDlg.cpl_build_libname("Halle 20", "A-20") }, true);
            bool closed = true;
            string printed = Job("(ath_build_obj_new_dial)", f =>
            {
                // closed is set false only once the dialog is up; FormClosed sets it true again.
                closed = false;
                f.FormClosed += (s, e) => closed = true;
                Ctl<TextBox>(f, "nameTb").Text = "Halle 20";
                Ctl<TextBox>(f, "offerTb").Text = "A-20";
                Press(f, "btn_OK");
                // If the first OK had closed the form, the second step is skipped, and the OBJ
                // check below fails because no Halle 21 project exists.
                if (closed) return;
                Ctl<TextBox>(f, "nameTb").Text = "Halle 21";
                Press(f, "btn_OK");
            });
            // The job prints "1" once a free name has been accepted.
            Assert.Equal("1", printed);
            Ename obj = new Ename();
            Assert.True(Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref obj));
            // The new project becomes *BUILD* OBJ.
            Assert.Equal(Main.dictObj(new[] { "BUILD_PROJECT", BuildAdminDlg.cpl_build_libname("Halle 21", "A-20") }, false), obj);
        }

        [Fact]
        public void CutOffsetsFollowTheSegmentsOfAProfiledCutAndASmoothCutKeepsOne()
        {
            Ename e0 = new Ename { e0 = 61, e1 = 1 }, e1 = new Ename { e0 = 62, e1 = 1 };
            Main.cfgSet(new object[] { "*BAR_CUT*", "E0" }, e0);
            Main.cfgSet(new object[] { "*BAR_CUT*", "E1" }, e1);
            Main.cfgSet(new object[] { "*BAR_CUT*", "CLASS" }, new[] { "A" });
            // The cut line has three segments: (0,0)→(0,10), (0,10)→(5,10) and (5,10)→(5,30).
            var line = new VertexArray();
            line.append(new Vertex(new Point3d(0, 0), new Point3d(0, 10), 0));
            line.append(new Vertex(new Point3d(0, 10), new Point3d(5, 10), 0));
            line.append(new Vertex(new Point3d(5, 10), new Point3d(5, 30), 0));
            DataItem cut = new DataItem();
            cut.set("CUT", "S");
            cut.set("MODE", "SPECIFIC");
            cut.set("CUTLINE", line);
            // A single offset is given for three segments.
            cut.set("OFF", new[] { 4.0 });
            // A cut is stored under both bar Enames and the class.
            Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, "A" }, cut);

            var dlg = new BarCutlineDlg();
            double[] offs = null;
            // barCutOffLst is called on a dialog that is never shown.
            DataItem off = dlg.barCutOffLst();
            off.get("OFF", ref offs);
            // The single 4.0 is repeated for each of the three segments.
            Assert.Equal(new[] { 4.0, 4.0, 4.0 }, offs);
            // No MIR entry is produced.
            Assert.Null(off.get("MIR"));

            // With the cut set to "0", the second offset is dropped.
            cut.set("CUT", "0");
            cut.set("OFF", new[] { 4.0, 5.0 });
            Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, "A" }, cut);
            dlg.barCutOffLst().get("OFF", ref offs);
            // Only the first of the two offsets, 4.0, remains.
            Assert.Equal(new[] { 4.0 }, offs);
        }

        [Fact]
        public void FrontPlusOffersTheBarKindsTheFrontHasAndItsDifferingOnesSorted()
        {
            var front = new Ename { e0 = 63, e1 = 1 };
            DtaFilePointer fp = DtaFilePointer.lobjOpen(front, null, DtaFilePointer.kReadWrite);
            // M2 is written before M1, so the sorted order below comes from mullionTypes and not
            // from insertion order.
            fp.set(new object[] { "MULLION", "DIFFER", "M2" }, 1);
            fp.set(new object[] { "MULLION", "DIFFER", "M1" }, 1);
            // Only the INT and SILL transoms are given counts.
            fp.set(new object[] { "TRANSOM", "INT", "NBR" }, 2);
            fp.set(new object[] { "TRANSOM", "SILL", "NBR" }, 1);

            object[] keys = null;
            // no internal mullion: OUT only, then the differing ones in order
            FrontPlusDlg.mullionTypes(fp).getKeyList(ref keys);
            Assert.Equal(new object[] { "OUT", "M1", "M2" }, keys);
            // no head transom: it is not offered
            FrontPlusDlg.transomTypes(fp).getKeyList(ref keys);
            Assert.Equal(new object[] { "INT", "SILL" }, keys);
            // fp stays open while both functions read from it, and is closed only afterwards.
            DtaFilePointer.close(ref fp);
        }

        [Fact]
        public void RenumberStartsAfterTheHighestPositionOfTheOrderAndOffer()
        {
            // n gives each bar its own Ename, e0 71 to 74. Bars 1–3 belong to offer A with
            // positions 7, 8 and 7; bar 4 belongs to offer B with position 12.
            foreach (var (n, pos, offer) in new[] { (1, "7", "A"), (2, "8", "A"), (3, "7", "A"), (4, "12", "B") })
            {
                var bar = new Ename { e0 = 70 + n, e1 = 1 };
                DtaFilePointer fp = DtaFilePointer.lobjOpen(bar, null, DtaFilePointer.kReadWrite);
                // TYPE goes into the object record, while the naming and position data go into
                // kXData.
                fp.set("TYPE", "BAR");
                DtaFilePointer.close(ref fp);
                fp = DtaFilePointer.open(DtaType.kXData, DtaFilePointer.kReadWrite, bar, null);
                fp.set("NAME", "P" + n);
                fp.set("CCOM", "4711");
                fp.set("COFFER", offer);
                fp.set("CPOS", pos);
                DtaFilePointer.close(ref fp);
            }
            Main.cfgSet(new object[] { "*RENUMBER*", "ORDER" }, "4711");
            Main.cfgSet(new object[] { "*RENUMBER*", "OFFER" }, "A");
            // The starting position of 1 is overwritten by the recalculation.
            Main.cfgSet(new object[] { "*RENUMBER*", "POSITION" }, "1");

            C3dRenumberDlg.ath_c3d_renumber_recalc();

            string pos0 = null;
            Main.cfgGet(new object[] { "*RENUMBER*", "POSITION" }, ref pos0);
            // For order 4711 and offer A, the highest position is max(7, 8, 7) = 8, so the next is
            // 9. Bar 4's 12 is ignored because it belongs to offer B.
            Assert.Equal("9", pos0);
        }

        // a logical element of a group whose elevations are keyed 3, 4, 1, 2 (as read from a data
        // file) gets elevation 5, not one of the numbers its group already holds
        [Fact]
        public void RenumberGivesANewElevationTheNumberAfterTheHighestOfTheGroup()
        {
            Ename mx = new Ename { e0 = 80, e1 = 1 }, ent = new Ename { e0 = 81, e1 = 1 };
            // A file in the temp folder is read back through d_bread.
            string file = Path.Combine(Path.GetTempPath(), "elev3412.xml");
            // One entry per number in the order 3, 4, 1, 2. Each entry has the NAME E<n> and an
            // INSERT list.
            File.WriteAllText(file, "<n t='dir'>" + string.Concat(Array.ConvertAll(new[] { 3, 4, 1, 2 }, n =>
                "<n i='" + n + "' t='dir'><n k='NAME' t='s'>E" + n + "</n><n k='INSERT' t='a:Ename'><n t='e'>9" + n + " 1</n></n></n>")) + "</n>");
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, mx, null);
            // d_bread, given a null first argument, reads the file into the value stored as
            // ELEVATION.
            fp.set("ELEVATION", Main.d_bread(null, file));
            DtaFilePointer.close(ref fp);
            fp = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, ent, null);
            // The entity is marked as a CABINET through lobjSet under the empty-string key.
            fp.lobjSet(new object[] { "", "LOGI_TYPE" }, "CABINET");
            DtaFilePointer.close(ref fp);
            fp = DtaFilePointer.open(DtaType.kXData, DtaFilePointer.kReadWrite, ent, null);
            // The entity's OBJECT link points to mx, tying it to that object's elevations.
            fp.set("OBJECT", mx);
            DtaFilePointer.close(ref fp);

            C3dRenumberDlg.ath_c3d_renumber_recalc();

            string name3 = null;
            Ename[] ins5 = null;
            fp = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kRead, mx, null);
            // E3 is read back to show the existing keys were not renumbered.
            fp.get(new object[] { "ELEVATION", 3, "NAME" }, ref name3);
            fp.get(new object[] { "ELEVATION", 5, "INSERT" }, ref ins5);
            DtaFilePointer.close(ref fp);
            Assert.Equal("E3", name3);
            // The keys are 1–4, so the highest is 4 and the new one is 5. Taking the last-read key
            // 2 plus 1 would instead give 3, which E3 already holds.
            Assert.Equal(new[] { ent }, ins5);
        }

        // (ath_c3d_renumber_dial) before anything was renumbered (no REF data): the order typed is
        // stored and the dialog stays for OK
        [Fact]
        public void RenumberJobWithoutRenumberedObjectsStoresTheTypedOrder()
        {
            string ret = Job("(ath_c3d_renumber_dial)", dlg =>
            {
                Enter(dlg, "order_tb", "4711");
                // Validating is called as focus leaving the box would call it. Enter set Modified,
                // so the typed text is read.
                typeof(C3dRenumberDlg).GetMethod("tb_order_Validating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(dlg, new object[] { null, new System.ComponentModel.CancelEventArgs() });
                Press(dlg, "btn_OK");
            });
            string order = null;
            Main.cfgGet(new object[] { "*RENUMBER*", "ORDER" }, ref order);
            // Both the printed result and the stored order are compared in one tuple.
            Assert.Equal(("1", "4711"), (ret, order));
        }

        [Fact]
        public void BarCsEditShowsTheAnglesOfAShearMatrixAndLeavesItUnedited()
        {
            // The Z axis leans toward X by tan(π/6), about 0.577 per unit of Z, so atan(0.577) =
            // 30°. This is shown as the rotation, with a tilt of 0.
            Matrix3d mtx = new Matrix3d().setCoordSystem(Point3d.kOrigin, Vector3d.kXAxis, Vector3d.kYAxis, new Vector3d(Math.Tan(Math.PI / 6.0), 0.0, 1.0));
            Main.cfgSet(new object[] { "*CS_EDIT*", "SHEAR", "MTX" }, mtx);

            string rot = null, tilt = null;
            bool shear = true;
            Answer(new BarCsEditDlg(), f =>
            {
                rot = Ctl<Label>(f, "lbl_rot").Text;
                tilt = Ctl<Label>(f, "lbl_tilt").Text;
                // btn_shear is read while the dialog is up.
                shear = Ctl<Button>(f, "btn_shear").Enabled;
                Press(f, "btn_Cancel");
            });
            Assert.StartsWith("30", rot);
            Assert.StartsWith("0", tilt);
            Assert.False(shear);
        }

        // (ath_bar_workshop_files_dial): the dialog hides the base buttons and closes by its own cancel button
        [Fact]
        public void WorkshopFilesJobClosesByItsOwnCancelButtonAndHandsBack0()
        {
            // The job answers only through btn_cancel2 and prints "0".
            Assert.Equal("0", Job("(ath_bar_workshop_files_dial)", f => Press(f, "btn_cancel2")));
        }

        // in full view, choosing full machining over symbolic stores full (4), not hidden (0)
        [Fact]
        public void BarPropFullViewTurnsSymbolicMachiningIntoFull()
        {
            Main.cfgSet(new object[] { "*BAR_PROP*", "MODE" }, "VIEW");
            // The stored VMODE of 2 is the symbolic machining that the radio choice replaces.
            Main.cfgSet(new object[] { "*BAR_PROP*", "VIEW" }, 3);
            Main.cfgSet(new object[] { "*BAR_PROP*", "VMODE" }, 2);
            int vmode = -1;
            Job("(ath_bar_prop_dial)", f =>
            {
                Ctl<RadioButton>(f, "vmode4Radio").Checked = true;
                // VMODE is read before Cancel, so it shows what checking the radio button wrote.
                Main.cfgGet(new object[] { "*BAR_PROP*", "VMODE" }, ref vmode);
                Press(f, "btn_Cancel");
            });
            Assert.Equal(4, vmode);
        }

        // a line of the joined bar pairs only with the lines of the other bar that its rectangle's
        // corners face: the line far above it is left out
        [Fact]
        public void CutPairTakesOnlyTheLinesThatTheRectangleFaces()
        {
            Ename e0 = new Ename { e0 = 66, e1 = 1 }, e1 = new Ename { e0 = 67, e1 = 1 };
            Main.cfgSet(new object[] { "*BAR_CUT*", "E0" }, e0);
            Main.cfgSet(new object[] { "*BAR_CUT*", "E1" }, e1);
            Main.cfgSet(new object[] { "*BAR_CUT*", "CLASS" }, new[] { "A" });
            // rect builds a closed 10×10 square from four segments, starting at its lower-left
            // corner (x, y).
            Func<double, double, VertexArray> rect = (x, y) =>
            {
                var r = new VertexArray();
                r.append(new Vertex(new Point3d(x, y), new Point3d(x + 10, y), 0));
                r.append(new Vertex(new Point3d(x + 10, y), new Point3d(x + 10, y + 10), 0));
                r.append(new Vertex(new Point3d(x + 10, y + 10), new Point3d(x, y + 10), 0));
                r.append(new Vertex(new Point3d(x, y + 10), new Point3d(x, y), 0));
                return r;
            };
            // The integer after the class is the line's index.
            Main.cfgSet(new object[] { "*BAR_CUT*", "LINES", e0, "A", 0, "RECT" }, rect(0, 0));
            Main.cfgSet(new object[] { "*BAR_CUT*", "LINES", e1, "A", 0, "RECT" }, rect(20, 5));
            Main.cfgSet(new object[] { "*BAR_CUT*", "LINES", e1, "A", 1, "RECT" }, rect(20, 50));

            Assert.Equal(new[] { new[] { 0, 0 } }, new BarCutlineDlg().barCutPair());
        }

        // choosing "Standard" notching takes the stored notch of the class away
        [Fact]
        public void CutlineStandardNotchRemovesTheStoredNotch()
        {
            Ename e0 = new Ename { e0 = 64, e1 = 1 }, e1 = new Ename { e0 = 65, e1 = 1 };
            DtaFilePointer fp = DtaFilePointer.lobjOpen(e0, null, DtaFilePointer.kReadWrite);
            // e0 offers a notch K with a label.
            fp.set(new object[] { "NOTCH", "K", "LABEL" }, "Klinkung");
            DtaFilePointer.close(ref fp);
            Main.cfgSet(new object[] { "*BAR_CUT*", "E0" }, e0);
            Main.cfgSet(new object[] { "*BAR_CUT*", "E1" }, e1);
            Main.cfgSet(new object[] { "*BAR_CUT*", "CLASS" }, new[] { "A" });
            // The cut for class A uses notch K.
            Main.cfgSet(new object[] { "*BAR_CUT*", "CUT", e0, e1, "A", "NOTCH" }, "K");

            DataItem notch = null;
            Answer(new BarCutlineDlg(), f =>
            {
                // Index 0 is the Standard choice.
                Ctl<ComboBox>(f, "notchCb").SelectedIndex = 0;
                // The single-argument cfgGet returns the stored value, or null once the notch is
                // removed. It is read before Cancel.
                notch = Main.cfgGet(new object[] { "*BAR_CUT*", "CUT", e0, e1, "A", "NOTCH" });
                Press(f, "btn_Cancel");
            });
            Assert.Null(notch);
        }

        // the coating's length label editor starts from the length label, not from the title
        [Fact]
        public void CoatLengthLabelEditorStartsFromTheLengthLabel()
        {
            Main.cfgSet(new object[] { "*COAT*", "LABEL" }, "Titel");
            Main.cfgSet(new object[] { "*COAT*", "LEN_LABEL" }, "Laenge");
            string shown = null;
            Job("(ath_coat_dial)", f =>
            {
                // The label editor opens on top of the coat dialog. Its answer runs first, and the
                // outer Cancel below follows.
                CplFormTests.AnswerOpened(() => typeof(CoatDlg).GetMethod("btn_len_label_edit_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { null, EventArgs.Empty }), lbl =>
                {
                    shown = Ctl<TextBox>(lbl, "LABEL").Text;
                    Press(lbl, "btn_Cancel");
                });
                Press(f, "btn_Cancel");
            });
            Assert.Equal("Laenge", shown);
        }

        // on the assembly tab, the join type chosen in that tab's combo becomes the join's type
        [Fact]
        public void C3dJoinTypeChosenOnTheAssemblyTabIsStored()
        {
            // The join object is made with the true flag, then given type L.
            Ename join = Main.dictObj(new[] { "EDIT_OBJ", "JOIN" }, true);
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kReadWrite, join, null);
            fp.lobjSet("JOIN", "L");
            DtaFilePointer.close(ref fp);
            // MODE BGR selects the assembly tab's combo, typCb1.
            Main.cfgSet(new object[] { "*C3D_JOIN*", "MODE" }, "BGR");
            object[] keys = null;
            // The join types' key order is read so a combo index can be computed from it.
            C3dJoinDlg.joinTypes().getKeyList(ref keys);
            string type = null;
            Answer(new C3dJoinDlg(), f =>
            {
                Ctl<ComboBox>(f, "typCb1").SelectedIndex = Array.IndexOf(keys, "I");
                // The join record is read while the dialog is still open, so the stored type
                // reflects the combo change alone.
                fp = DtaFilePointer.open(DtaType.kEdit_Object, DtaFilePointer.kRead, join, null);
                fp.lobjGet("JOIN", ref type);
                DtaFilePointer.close(ref fp);
                Press(f, "btn_Cancel");
            });
            Assert.Equal("I", type);
        }
    }
}
