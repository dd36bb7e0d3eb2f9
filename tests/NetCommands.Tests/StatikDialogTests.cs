using System;
using System.IO;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;
using SolriNia.Dialoge;
using Xunit;

namespace NetCommands.Tests
{
    // the hole, pipe, region, drill, wall and scord dialogs, opened under Xvfb and answered here;
    // each test has its own settings folder (one per process, so in the "Settings" collection)
    [Collection("Settings")]
    public class StatikDialogTests : SettingsTests
    {
        public StatikDialogTests()
        {
            // the part being edited, as the LISP side hands it to the hole dialog, without contours
            Part().set(null, new DataItem());
        }

        static DtaFilePointer Part()
        {
            return DtaFilePointer.open(DtaType.kExternData, DtaFilePointer.kReadWrite, Main.dictObj(new[] { "EDIT_OBJ", "HOLE" }, true), null);
        }

        // shows dlg modally; once it is up, runs answer on it and then clicks "button"
        internal static int Answer(CplForm dlg, Action<Form> answer, string button = "btn_OK")
        {
            CplFormTests.ShowAndAnswer(dlg, () =>
            {
                answer?.Invoke(dlg);
                ((Button)dlg.Controls.Find(button, true)[0]).PerformClick();
                if (dlg.Visible) dlg.Close(); // a disabled button does not close it
            });
            return dlg.m_ret;
        }

        static string Cfg(params object[] path)
        {
            string val = null;
            Main.cfgGet(path, ref val);
            return val;
        }

        static TabControl Tabs(Form dlg, string name)
        {
            return (TabControl)dlg.Controls.Find(name, true)[0];
        }

        [Fact]
        public void HoleDlgOkKeepsTheContourModeAndTheFirstSourceInTheStore()
        {
            Assert.Equal(1, Answer(new HoleDlg(), null));
            Assert.Equal("HOLE", Cfg("*HOLE*", "MODE"));
            Assert.Equal("DWG", Cfg("*HOLE*", "SOURCE"));
        }

        [Fact]
        public void HoleDlgStoresTheChosenTabAsModeAndReopensOnIt()
        {
            Answer(new HoleDlg(), d => Tabs(d, "tabControl1").SelectedIndex = 1);
            Assert.Equal("ADMIN", Cfg("*HOLE*", "MODE"));

            string reopened = null;
            Assert.Equal(0, Answer(new HoleDlg(), d => reopened = Tabs(d, "tabControl1").SelectedTab.Name, "btn_Cancel"));
            Assert.Equal("adminTab", reopened);
        }

        [Fact]
        public void HoleDlgTakesTheFirstContourInNaturalOrderAndMirrorsIt()
        {
            foreach (string bt in new[] { "10", "2" })
                Part().set(new object[] { "BT", bt, "GEN", "TYPE" }, "DRILL");

            Answer(new HoleDlg(), d => ((CheckBox)d.Controls.Find("mirxChk", true)[0]).Checked = true);

            Assert.Equal("2", Cfg("*HOLE*", "BT"));
            Vector3d scal = new Vector3d(1.0, 1.0, 1.0);
            Assert.True(Part().get(new object[] { "BT", "2", "SCAL" }, ref scal));
            Assert.Equal(-1.0, scal.x);
            Assert.Null(Part().get(new object[] { "BT", "10", "SCAL" }));
        }

        // a part without a hatch takes the layer configuration's hatch angle (50) and scale (40)
        [Fact]
        public void HoleDlgTakesTheHatchAngleAndScaleFromTheLayerConfiguration()
        {
            Main.cfgSet(new object[] { "*CPL_LAYER*", "SYSTEM", "*HATCH", 50 }, 0.5);
            Main.cfgSet(new object[] { "*CPL_LAYER*", "SYSTEM", "*HATCH", 40 }, 2.0);
            Answer(new HoleDlg(), null);
            double ang = 0.0, scale = 0.0;
            Part().get(new object[] { "", "HPANG" }, ref ang);
            Part().get(new object[] { "", "HPSCALE" }, ref scale);
            Assert.Equal((0.5, 2.0), (ang, scale));
        }

        [Fact]
        public void DrillDlgOpensOnTheStoredTabAndStoresMainOnItsFirstRun()
        {
            Answer(new DrillDlg(), null);
            Assert.Equal("MAIN", Cfg("*DRILL*", "MODE"));

            Main.cfgSet(new object[] { "*DRILL*", "MODE" }, "ADMIN");
            int tab = -1;
            Answer(new DrillDlg(), d => tab = Tabs(d, "TabCtrl").SelectedIndex, "btn_Cancel");
            Assert.Equal(2, tab);
        }

        [Fact]
        public void RegionDlgWithoutContoursOffersNewButNoInsert()
        {
            bool insert = true;
            Assert.Equal((int)Dialog_Result.kNew, Answer(new RegionDlg(), d => insert = d.Controls.Find("objInsBtn", true)[0].Enabled, "newBtn"));
            Assert.False(insert);
        }

        // (ath_region_dial) on a contour, its page of contours: the outline menu's 400 x 300 (typed in
        // its form) makes the contour that rectangle, a region of that size that OK accepts
        [Fact]
        public void RegionJobMakesTheTypedOutlineItsRegion()
        {
            Main.cfgSet(new object[] { "*REGION*", "REG", "1", "GEN" }, new DataItem());
            Main.cfgSet(new object[] { "*REGION*", "SOURCE" }, "DWG");
            Main.cfgSet(new object[] { "*REGION*", "MODE" }, "ADV");
            bool ok = false;
            string printed = Job("(ath_region_dial)", d =>
            {
                CplFormTests.AnswerOpened(() => ((ComboBox)d.Controls.Find("sourceCb", true)[0]).SelectedIndex = 0, outl =>
                {
                    outl.Controls.Find("B", true)[0].Text = "400";
                    outl.Controls.Find("H", true)[0].Text = "300";
                    CplFormTests.Click(outl, "btn_OK");
                });
                ok = d.Controls.Find("btn_OK", true)[0].Enabled;
                ((Button)d.Controls.Find("btn_OK", true)[0]).PerformClick();
            });
            double x = 0, y = 0;
            Main.cfgGet(new object[] { "*REGION*", "X" }, ref x);
            Main.cfgGet(new object[] { "*REGION*", "Y" }, ref y);
            Assert.True(ok);
            Assert.Equal("1", printed);
            Assert.Equal(400.0, x);
            Assert.Equal(300.0, y);
        }

        [Fact]
        public void WallDlgHidesTheConstructionChoiceWhileAnOriginalIsEdited()
        {
            Main.dictObj(new[] { "EDIT_OBJ", "WALL" }, true);
            bool shown = false;
            Answer(new WallDlg(), d => shown = d.Controls.Find("gb_construction", true)[0].Visible, "btn_Cancel");
            Assert.True(shown);

            Main.cfgSet(new object[] { "*WALL*", "ORIG" }, 1);
            Answer(new WallDlg(), d => shown = d.Controls.Find("gb_construction", true)[0].Visible, "btn_Cancel");
            Assert.False(shown);
        }

        // on an empty wall, with a layer still chosen from an earlier wall, add makes the first layer
        [Fact]
        public void WallDlgAddsTheFirstLayerToAnEmptyWallWhileAnEarlierLayerIsStillChosen()
        {
            Ename wall = Main.dictObj(new[] { "EDIT_OBJ", "WALL" }, true);
            Main.cfgSet(new object[] { "*WALL_EDIT*", "BT" }, 3);
            Answer(new WallDlg(), d => ((WallDlg)d).ath_wall_edit_shell_action("add"), "btn_Cancel");
            int bt = 0;
            Main.cfgGet(new object[] { "*WALL_EDIT*", "BT" }, ref bt);
            Assert.Equal(1, bt);
            Assert.NotNull(DtaFilePointer.open(DtaType.ACAD, DtaFilePointer.kRead, wall).get(new object[] { "SN", 1, "GEN" }));
        }

        [Fact]
        public void PipeDlgWithoutACatalogueObjectOffersNoOk()
        {
            bool ok = true;
            Assert.Equal(0, Answer(new PipeDlg(), d => ok = d.Controls.Find("btn_OK", true)[0].Enabled, "btn_Cancel"));
            Assert.False(ok);
        }

        // (ath_pipe_dial) with a pipe catalogue (*ATH_PIPE*, installed by the product): the folder and
        // the DN picked are stored in *PIPE* with the length picked from the DN's length list
        [Fact]
        public void PipeJobStoresThePipePicked()
        {
            foreach (string dn in new[] { "50", "100" })
            {
                Main.cfgSet(new object[] { "*ATH_PIPE*", "POLO", "DIN2448", dn, "", "TYPE" }, "OBJECT");
                Main.cfgSet(new object[] { "*ATH_PIPE*", "POLO", "DIN2448", dn, "", "DN" }, dn);
                Main.cfgSet(new object[] { "*ATH_PIPE*", "POLO", "DIN2448", dn, "", "LL", "1", "LEN" }, dn == "50" ? 6000.0 : 12000.0);
            }
            Main.cfgSet(new object[] { "*ATH_PIPE*", "POLO", "DIN2448", "100", "", "LL", "2", "LEN" }, 15000.0);
            string printed = Job("(ath_pipe_dial)", d =>
            {
                TreeView tv = (TreeView)d.Controls.Find("grpTv", true)[0];
                tv.SelectedNode = tv.Nodes["POLO"].Nodes["DIN2448"];
                ((ListBox)d.Controls.Find("objLb", true)[0]).SelectedIndex = 1;
                ((ComboBox)d.Controls.Find("lenCb", true)[0]).SelectedIndex = 1;
                Button ok = (Button)d.Controls.Find("btn_OK", true)[0];
                Assert.True(ok.Enabled);
                ok.PerformClick();
            });
            string[] stack = null;
            double len = 0;
            Main.cfgGet(new object[] { "*PIPE*", "STACK" }, ref stack);
            Main.cfgGet(new object[] { "*PIPE*", "LEN" }, ref len);
            Assert.Equal("1", printed);
            Assert.Equal(new[] { "POLO", "DIN2448" }, stack);
            Assert.Equal("100", Cfg("*PIPE*", "DN"));
            Assert.Equal("2", Cfg("*PIPE*", "LID"));
            Assert.Equal(15000.0, len);
        }

        // (ath_pipe_dial) on a pipe: its layer button opens the layer settings, which store the layer typed
        [Fact]
        public void PipeJobLayerButtonStoresTheLayerTyped()
        {
            Main.cfgSet(new object[] { "*ATH_PIPE*", "POLO", "DIN2448", "50", "", "TYPE" }, "OBJECT");
            Job("(ath_pipe_dial)", d =>
            {
                TreeView tv = (TreeView)d.Controls.Find("grpTv", true)[0];
                tv.SelectedNode = tv.Nodes["POLO"].Nodes["DIN2448"];
                CplFormTests.AnswerOpened(() => CplFormTests.Click(d, "layerBtn"), lay =>
                {
                    lay.Controls.Find("LAYER", true)[0].Text = "ROHR";
                    CplFormTests.Click(lay, "btn_OK");
                });
                CplFormTests.Click(d, "btn_OK");
            });
            Assert.Equal("ROHR", Cfg("*PIPE*", "LAYER"));
        }

        // (ath_pipe_dial) with a DN stored: a catalogue folder keyed by a number, which the tree shows
        // but whose path by name lists nothing, is chosen without failing; the job is left by Cancel
        [Fact]
        public void PipeJobChoosesANumberedFolderWithADnStored()
        {
            File.WriteAllText(Path.Combine(dir, "cfg.xml"), "<n t='dir'><n k='*ATH_PIPE*' t='dir'><n k='POLO' t='dir'><n i='2448' t='dir'>"
                + "<n k='50' t='dir'><n k='' t='dir'><n k='TYPE' t='s'>OBJECT</n></n></n></n></n></n>"
                + "<n k='*PIPE*' t='dir'><n k='DN' t='s'>50</n></n></n>");
            CplNative.CfgReload();
            string printed = Job("(ath_pipe_dial)", d =>
            {
                TreeView tv = (TreeView)d.Controls.Find("grpTv", true)[0];
                tv.SelectedNode = tv.Nodes["POLO"].Nodes["2448"];
                CplFormTests.Click(d, "btn_Cancel");
            });
            Assert.Equal("0", printed);
        }

        // (ath_hole_dial) on the part the LISP side hands it (EDIT_OBJ\HOLE): the dialog fills in the part's
        // display; OK on the admin tab hands back 1 and the job switches the mode back to HOLE
        [Fact]
        public void HoleJobFillsInThePartAndSwitchesTheModeBackToHole()
        {
            string draw = null;
            string printed = Job("(ath_hole_dial)", d =>
            {
                Tabs(d, "tabControl1").SelectedIndex = 1;
                ((Button)d.Controls.Find("btn_OK", true)[0]).PerformClick();
            });
            Part().get(new object[] { "", "DRAW" }, ref draw);
            Assert.Equal("1", printed);
            Assert.Equal("HOLE", Cfg("*HOLE*", "MODE"));
            Assert.Equal("K", draw);
        }
    }
}
