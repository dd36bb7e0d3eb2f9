using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Dialoge;
using Xunit;

// the test classes share the engine's configuration store and the one UI thread of the dialogs
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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
    }
}
