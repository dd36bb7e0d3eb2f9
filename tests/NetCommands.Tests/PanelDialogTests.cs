using System;
using System.IO;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Basics;
using SolriNia.Dialoge;
using Xunit;

namespace NetCommands.Tests
{
    // the panel dialog, opened under Xvfb and answered here, on a panel with two layers
    [Collection("Settings")]
    public class PanelDialogTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "panel-" + Guid.NewGuid().ToString("N"));

        public PanelDialogTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("DALRELOR_SETTINGS", dir);
            CplNative.CfgReload();
            // the panel being edited, as the LISP side hands it to the dialog (EDIT_OBJ\PANEL)
            DataItem sn = new DataItem();
            sn.set(new object[] { 0, "MAT" }, "AL");
            sn.set(new object[] { 0, "D" }, 2.0);
            sn.set(new object[] { 1, "MAT" }, "AL");
            sn.set(new object[] { 1, "D" }, 3.0);
            DtaFilePointer prt = Prt();
            prt.set(null, new DataItem());
            prt.set("SN", sn);
            DtaFilePointer.close(ref prt);
        }

        static DtaFilePointer Prt()
        {
            return DtaFilePointer.open(DtaType.kPrt, DtaFilePointer.kReadWrite, Main.dictObj(new[] { "EDIT_OBJ", "PANEL" }, true), null);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        static T Ctrl<T>(Form dlg, string name) where T : class
        {
            return dlg.Controls.Find(name, true)[0] as T;
        }

        static int Layer(object snr, string key)
        {
            int val = -1;
            DtaFilePointer prt = Prt();
            prt.get(new object[] { "SN", snr, key }, ref val);
            DtaFilePointer.close(ref prt);
            return val;
        }

        [Fact]
        public void PanelEditDlgOpensOnTheLayerPageWithTheFirstLayerCurrent()
        {
            string mode = "";
            int snr = -1;
            Assert.Equal(1, StatikDialogTests.Answer(new PanelEditDlg(), d => Main.cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode)));
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "SNR" }, ref snr);
            Assert.Equal("PART", mode);
            Assert.Equal(0, snr);
        }

        [Fact]
        public void PanelEditDlgStoresTheEvaluationSwitchOfTheCurrentLayer()
        {
            bool shown = false;
            StatikDialogTests.Answer(new PanelEditDlg(), d =>
            {
                CheckBox eval = Ctrl<CheckBox>(d, "eval_chk");
                shown = eval.Checked; // a layer without EVAL is evaluated
                eval.Checked = false;
            });
            Assert.True(shown);
            Assert.Equal(0, Layer(0, "EVAL"));
        }

        [Fact]
        public void PanelEditDlgAddsALayerBehindTheLastAndMakesItCurrent()
        {
            int snr = -1;
            StatikDialogTests.Answer(new PanelEditDlg(), d =>
            {
                var menu = (ContextMenuStrip)Ctrl<DataGridView>(d, "sn_lst_dgv").ContextMenuStrip;
                menu.Items["sn_add_context_item"].PerformClick();
            });
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "SNR" }, ref snr);
            Assert.Equal(2, snr);
            Assert.Equal(1, Layer(2, "EVAL"));
        }
    }
}
