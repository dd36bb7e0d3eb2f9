using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Dialoge;
using Xunit;

namespace NetCommands.Tests
{
    // dimension, leader, sheet and table dialogs: opened under Xvfb, answered here, then the
    // configuration store is read back
    public class DimDialogTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "dim-" + Guid.NewGuid().ToString("N"));

        public DimDialogTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("DALRELOR_SETTINGS", dir);
            CplNative.CfgReload();
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // opens dlg (or the dialog that open() shows) and runs answer once it is visible
        static void Answer(Func<Form> find, Action open, Action<Form> answer)
        {
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form f = find();
                if (f == null || !f.Visible) return;
                t.Stop();
                answer(f);
            };
            t.Start();
            open();
            t.Dispose();
        }

        static void Show(Form dlg, Action<Form> answer)
        {
            Answer(() => dlg, () => dlg.ShowDialog(), answer);
        }

        static Form Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        static T Ctl<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        static void Ok(Form f) { Ctl<Button>(f, "btn_OK").PerformClick(); }

        static void Cancel(Form f) { Ctl<Button>(f, "btn_Cancel").PerformClick(); }

        static T Cfg<T>(params object[] path)
        {
            T v = default(T);
            Main.cfgGet(path, ref v);
            return v;
        }

        static int ScaleIndex(string name)
        {
            return Array.FindIndex(Main.acadScaleList(), s => s.m_name == name);
        }

        [Fact]
        public void LdrScalesMenuStartsWithThePaperScaleAndReturnsTheAddedScaleSorted()
        {
            Main.acadSetVar("CANNOSCALE", "1:1");
            Main.acadSetVar("CANNOSCALEVALUE", 1.0);
            double[] res = null;
            Answer(Open<LdrScalesDlg>, () => res = LdrScalesDlg.menu(new double[0], (int)MAP_LDR_SCALES.kOne, ""), f =>
            {
                // kOne with an empty list: the paper scale 1 is the only entry and cannot be removed
                Assert.Equal(1, Ctl<ListBox>(f, "lb_ldr").Items.Count);
                Assert.False(Ctl<Button>(f, "btn_rem").Enabled);
                Ctl<ListBox>(f, "lb_scales").SelectedIndex = ScaleIndex("1:50");
                Assert.True(Ctl<Button>(f, "btn_add").Enabled);
                Ctl<Button>(f, "btn_add").PerformClick();
                Assert.False(Ctl<Button>(f, "btn_add").Enabled);
                Ok(f);
            });
            Assert.Equal(new double[] { 1, 50 }, res);
            Assert.Equal(50.0, Cfg<double>("*LDR_SCALES*", "ACT_LDR"));
        }

        [Fact]
        public void LdrScalesRemoveMakesTheFollowingScaleActiveAndCancelReturnsNull()
        {
            double[] res = new double[0];
            Answer(Open<LdrScalesDlg>, () => res = LdrScalesDlg.menu(new double[] { 100, 1, 50 }, 0, ""), f =>
            {
                Ctl<ListBox>(f, "lb_ldr").SelectedIndex = 1;
                Ctl<Button>(f, "btn_rem").PerformClick();
                Cancel(f);
            });
            Assert.Null(res);
            Assert.Equal(new double[] { 1, 100 }, Cfg<double[]>("*LDR_SCALES*", "LDR"));
            Assert.Equal(100.0, Cfg<double>("*LDR_SCALES*", "ACT_LDR"));
        }

        [Fact]
        public void ESheetProjectStoresTheEdgeModeAndReadsHiddenBackFromOneOrZero()
        {
            Main.cfgSet(new object[] { "*EASY_SHEET*", "PROJECT" }, null);
            Main.cfgSet(new object[] { "*EASY_SHEET*", "PROJECT", "HIDDEN" }, 1);
            var dlg = new ESheetProjectDlg();
            Show(dlg, f =>
            {
                Assert.True(Ctl<CheckBox>(f, "hiddenChk").Checked);
                Ctl<RadioButton>(f, "matRadio").Checked = true;
                Ctl<CheckBox>(f, "hiddenChk").Checked = false;
                Ok(f);
            });
            Assert.Equal(1, dlg.m_ret);
            Assert.Equal("MAT", Cfg<string>("*EASY_SHEET*", "PROJECT", "EDGE"));
            Assert.Equal(0, Cfg<int>("*EASY_SHEET*", "PROJECT", "HIDDEN"));
        }

        [Fact]
        public void ESheetUnfoldDimTurnsAllDimensionsOnWhenNoneIsChosen()
        {
            Main.cfgSet(new object[] { "*EASY_SHEET*", "DIMENSION" }, null);
            var dlg = new ESheetUnfoldDimDlg();
            Show(dlg, f =>
            {
                // nothing chosen: the sub-options are greyed out
                Assert.False(Ctl<CheckBox>(f, "dimEdgeChk").Enabled);
                Ctl<CheckBox>(f, "isDimChk").Checked = true;
                Assert.True(Ctl<CheckBox>(f, "dimEdgeChk").Enabled);
                Ok(f);
            });
            Assert.Equal(1, Cfg<int>("*EASY_SHEET*", "DIMENSION", "IS_DIM"));
            foreach (string k in new[] { "EXTMAX", "EDGE", "HOLE" })
                Assert.Equal(1, Cfg<int>("*EASY_SHEET*", "DIMENSION", "DIM", k));
        }
        [Fact]
        public void DimsetOutlineOkCopiesTheOptionsBackButKeepsTheStoredRectangleFlag()
        {
            Main.cfgSet("DIM_MODE", null);
            Main.cfgSet(new object[] { "DIM_MODE", "OUTL", "LE" }, 1);
            Answer(Open<DlDimsetOutlADlg>, () => DlDimsetOutlADlg.cpl_dl_dimset_outl_a(false, "ATH", ""), f =>
            {
                // without auto the rectangle option is forced on and cannot be changed
                Assert.True(Ctl<CheckBox>(f, "chk_RE").Checked);
                Assert.False(Ctl<CheckBox>(f, "chk_RE").Enabled);
                Ctl<CheckBox>(f, "chk_LE").Checked = false;
                Ctl<CheckBox>(f, "chk_MO").Checked = true;
                Ok(f);
            });
            Assert.Equal(0, Cfg<int>("DIM_MODE", "OUTL", "RE"));
            Assert.Null(Main.cfgGet(new object[] { "DIM_MODE", "OUTL", "LE" }));
            Assert.Equal(1, Cfg<int>("DIM_MODE", "OUTL", "MO"));
            Assert.Null(Main.cfgGet("*DL_DIM_DATA*"));
        }

        [Fact]
        public void VpDetaFallsBackToTheFirstLayoutAndSyncForcesTheMark()
        {
            Main.acadSetVar("LAYOUTS", "A1;A2");
            Main.cfgSet("*VPDETA*", null);
            Main.cfgSet(new object[] { "*VPDETA*", "LAYOUT" }, "GONE");
            var dlg = new VpDetaDlg();
            Show(dlg, f =>
            {
                // model space is not offered; a stored layout that no longer exists becomes the first
                Assert.Equal(new object[] { "A1", "A2" }, Ctl<ListBox>(f, "layoutLb").Items.Cast<object>().ToArray());
                Ctl<CheckBox>(f, "syncChk").Checked = true;
                Assert.False(Ctl<CheckBox>(f, "markChk").Enabled);
                Ctl<ListBox>(f, "scalesLb").SelectedIndex = ScaleIndex("1:20");
                Ok(f);
            });
            string layout = "";
            bool mark = false;
            double scale = 0;
            dlg._vpDetaData.att_get("LAYOUT", ref layout);
            dlg._vpDetaData.att_get("MARK", ref mark);
            dlg._vpDetaData.att_get("SCALE", ref scale);
            Assert.Equal("A1", layout);
            Assert.True(mark);
            Assert.Equal(20.0, scale);
        }

        [Fact]
        public void TableScaleSetsTheDimensionScaleAndSaveStoresTheTableSettings()
        {
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "LABEL" }, "Stückliste");
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "TABSTR", 1 }, "Pos");
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "TABSTR", 2 }, "Anzahl");
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "TABREQU" }, 1);
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "TABCELL", 2, "TYPE" }, "INT");
            Main.cfgSet("*TABLE*", null);
            Main.cfgSet(new object[] { "*TABLE*", "PART", "TABSEQU" }, new int[] { 1, 2 });
            Main.cfgSet(new object[] { "*TABLE*", "PART", "TABGEN" }, 3);
            int ret = -1;
            Answer(Open<TableTabgenDlg>, () => ret = TableTabgenDlg.menu("PART"), f =>
            {
                Ctl<ComboBox>(f, "scalesCb").SelectedIndex = ScaleIndex("1:50");
                Ctl<Button>(f, "saveBtn").PerformClick();
                Cancel(f);
            });
            Assert.Equal(0, ret);
            Assert.Equal(50.0, Convert.ToDouble(Main.acadGetVar("DIMSCALE")), 6);
            Assert.Equal(50.0, Cfg<double>("*TABLE*", "PART", "SCALE"), 6);
            Assert.Equal(3, Cfg<int>("*TABLE*", "PART", "TABGEN"));
        }
    }
}
