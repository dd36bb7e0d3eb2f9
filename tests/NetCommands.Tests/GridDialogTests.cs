using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Controls;
using SolriNia.Dialoge;
using Xunit;

namespace NetCommands.Tests
{
    // the grid dialog (job ath_grid_dial), opened under Xvfb and answered here, and the grid
    // calculation it shows
    [Collection("Settings")]
    public class GridDialogTests : SettingsTests
    {
        // the grid being edited (EDIT_OBJ\GRID) with the given GRID entries
        static DtaFilePointer Grid(params object[] keyVals)
        {
            DtaFilePointer dta = Open();
            dta.set(null, new DataItem());
            dta.set(new object[] { "", "TYPE" }, "GRID");
            dta.set(new object[] { "GRID", "GEN", "HATCH" }, 0);
            for (int i = 0; i < keyVals.Length; i += 2)
                dta.set(new object[] { "GRID", keyVals[i] }, keyVals[i + 1]);
            return dta;
        }

        static DtaFilePointer Open()
        {
            return DtaFilePointer.open(DtaType.GRID, DtaFilePointer.kReadWrite, Main.dictObj(new[] { "EDIT_OBJ", "GRID" }, true));
        }

        static int Count(string kind)
        {
            object[] keys = new object[0];
            DataItem list = Main.cfgGet(new object[] { "*GRID_CALC*", kind });
            if (list != null)
                list.getKeyList(ref keys);
            return keys.Length;
        }

        [Fact]
        public void GridDlgNewShowsThePanelCountsAndStoresAChangedRasterWidth()
        {
            DtaFilePointer dta = Grid("X", 1000.0, "Y", 600.0, "DX", 300.0, "DY", 200.0);
            DtaFilePointer.close(ref dta);
            string full = null, cut = null, fullAfter = null;
            StatikDialogTests.Answer(new GridDlgNew(), d =>
            {
                full = d.Controls.Find("msg1Lbl", true)[0].Text;
                cut = d.Controls.Find("msg2Lbl", true)[0].Text;
                ((cplTextBox)d.Controls.Find("dxTb", true)[0]).setVal(250.0);
                typeof(GridDlgNew).GetMethod("dxTb_Validating", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(d, new object[] { null, new CancelEventArgs() });
                fullAfter = d.Controls.Find("msg1Lbl", true)[0].Text;
            });
            // 3 columns of 300 and a cut one of 100, 3 rows; with 250 four full columns
            Assert.StartsWith("9 ", full);
            Assert.StartsWith("3 ", cut);
            Assert.StartsWith("12 ", fullAfter);
            double dx = 0;
            string mode = "";
            dta = Open();
            dta.get(new object[] { "GRID", "DX" }, ref dx);
            DtaFilePointer.close(ref dta);
            Main.cfgGet(new object[] { "*GRID*", "MODE" }, ref mode);
            Assert.Equal(250.0, dx);
            Assert.Equal("MAIN", mode);
        }

        // the older grid dialog: the label typed in the label editor is shown and is the grid's label
        [Fact]
        public void GridDlgShowsAndStoresTheLabelTypedInTheLabelEditor()
        {
            DtaFilePointer dta = Grid("X", 1000.0, "Y", 600.0, "DX", 300.0, "DY", 200.0);
            DtaFilePointer.close(ref dta);
            string shown = null, stored = "";
            StatikDialogTests.Answer(new GridDlg(), d =>
            {
                CplFormTests.AnswerOpened(() => typeof(GridDlg).GetMethod("btn_label_edit_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(d, new object[] { null, EventArgs.Empty }), lbl =>
                {
                    lbl.Controls.Find("LABEL", true)[0].Text = "Raster";
                    ((Button)lbl.Controls.Find("btn_OK", true)[0]).PerformClick();
                });
                shown = d.Controls.Find("tb_label", true)[0].Text;
            }, "btn_Cancel");
            dta = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, Main.dictObj(new[] { "EDIT_OBJ", "GRID" }, true), null);
            dta.lobjGet(new object[] { "", "LABEL" }, ref stored);
            DtaFilePointer.close(ref dta);
            Assert.Equal(("Raster", "Raster"), (shown, stored));
        }

        // (ath_grid_dial) on the grid that the LISP side puts in EDIT_OBJ\GRID: OK hands back 1 and
        // the panels are counted into *GRID_CALC*
        [Fact]
        public void GridJobOnTheEditedGridCountsThePanelsAndOkGivesOne()
        {
            DtaFilePointer dta = Grid("X", 1000.0, "Y", 600.0, "DX", 300.0, "DY", 200.0);
            DtaFilePointer.close(ref dta);
            Assert.Equal("1", Job("(ath_grid_dial)", d => ((Button)d.Controls.Find("btn_OK", true)[0]).PerformClick()));
            Assert.Equal(9, Count("FULL"));
        }

        // (ath_grid_dial) on a grid with leader formats and texts: "handler" clicked on the dialog,
        // the dialog it opens answered by "answer", the grid dialog by OK
        static void GridJobClicking(string handler, Action<Form> answer, bool formats = true)
        {
            DtaFilePointer dta = Grid("X", 1000.0, "Y", 600.0, "DX", 300.0, "DY", 200.0);
            foreach (object[] ldr in formats ? new[] { new object[] { "GRID", "HEADER" }, new object[] { "GRID", "LDR" }, new object[] { "OUTL", "LDR" } } : new object[0][])
                dta.set(new object[] { ldr, "ROWS" }, 1);
            if (formats) dta.set(new object[] { "GRID", "HEADER", "RELEASE" }, new int[] { 2, 3 });
            dta.set(new object[] { "", "TXTGEN" }, 5);
            DtaFilePointer.close(ref dta);
            Job("(ath_grid_dial)", d =>
            {
                CplFormTests.AnswerOpened(() => typeof(GridDlgNew).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(d, new object[] { null, EventArgs.Empty }), answer);
                ((Button)d.Controls.Find("btn_OK", true)[0]).PerformClick();
            });
        }

        // the raster's header format: the leader dialog shows and edits the header that the grid
        // dialog hands it under the subtype's SOURCE; its OK stores the edit in GRID\HEADER, the
        // values left alone (a list too) stay
        [Fact]
        public void GridJobsHeaderFormatStoresTheLeaderDialogsEdit()
        {
            string shown = null;
            GridJobClicking("rstformatDp_Click", ldr =>
            {
                foreach (Control box in ldr.Controls.Find("ROWS", true))
                {
                    shown = box.Text;
                    box.Text = "3";
                }
                ((Button)ldr.Controls.Find("btn_OK", true)[0]).PerformClick();
            });
            int rows = 0;
            int[] release = null;
            DtaFilePointer dta = Open();
            dta.get(new object[] { "GRID", "HEADER", "ROWS" }, ref rows);
            dta.get(new object[] { "GRID", "HEADER", "RELEASE" }, ref release);
            DtaFilePointer.close(ref dta);
            Assert.Equal("1", shown);
            Assert.Equal(3, rows);
            Assert.Equal(new[] { 2, 3 }, release);
        }

        // the plate format: the leader dialog edits the plate format (GRID\LDR), not the header,
        // whose RELEASE the plate format lacks
        [Fact]
        public void GridJobsPlateFormatStoresTheLeaderDialogsEditOfThePlateFormat()
        {
            GridJobClicking("plateFormatBtn_Click", ldr =>
            {
                foreach (Control box in ldr.Controls.Find("ROWS", true))
                    box.Text = "4";
                ((Button)ldr.Controls.Find("btn_OK", true)[0]).PerformClick();
            });
            int rows = 0, header = 0;
            DtaFilePointer dta = Open();
            dta.get(new object[] { "GRID", "LDR", "ROWS" }, ref rows);
            dta.get(new object[] { "GRID", "HEADER", "ROWS" }, ref header);
            DataItem release = dta.get(new object[] { "GRID", "LDR", "RELEASE" });
            DtaFilePointer.close(ref dta);
            Assert.Equal((4, 1), (rows, header));
            Assert.Null(release);
        }

        // a grid without stored formats: each format button still opens the leader dialog, whose
        // OK stores the format
        [Fact]
        public void GridJobsFormatsOfAGridWithoutThemAreStoredFromTheLeaderDialog()
        {
            foreach (string[] format in new[] { new[] { "rstformatDp_Click", "GRID", "HEADER" }, new[] { "outlFormatBtn_Click", "OUTL", "LDR" } })
            {
                GridJobClicking(format[0], ldr => ((Button)ldr.Controls.Find("btn_OK", true)[0]).PerformClick(), false);
                DtaFilePointer dta = Open();
                DataItem stored = dta.get(new object[] { format[1], format[2] });
                DtaFilePointer.close(ref dta);
                Assert.NotNull(stored);
            }
        }

        // the raster's texts: the label dialog hands its settings on in *ATH_OBJ_TXT*, from where
        // the grid dialog takes them back as the values they are
        [Fact]
        public void GridJobsRasterTextsKeepTheLabelDialogsSettings()
        {
            GridJobClicking("rstTxtgenBtn_Click", lbl =>
            {
                lbl.Controls.Find("TXTGEN", true)[0].Text = "12";
                ((Button)lbl.Controls.Find("btn_OK", true)[0]).PerformClick();
            });
            int txtgen = 0;
            DtaFilePointer dta = Open();
            dta.get(new object[] { "", "TXTGEN" }, ref txtgen);
            DtaFilePointer.close(ref dta);
            Assert.Equal(12, txtgen);
        }

        // the material picker: the material typed there is the edited grid's GRID\MAT
        [Fact]
        public void GridJobStoresTheMaterialTypedInThePicker()
        {
            string shown = null;
            GridJobClicking("matTreeBtn_Click", mat =>
            {
                shown = mat.Controls.Find("MAT", true)[0].Text;
                mat.Controls.Find("MAT", true)[0].Text = "S355";
                ((Button)mat.Controls.Find("btn_OK", true)[0]).PerformClick();
            });
            string stored = "";
            DtaFilePointer dta = Open();
            dta.get(new object[] { "GRID", "MAT" }, ref stored);
            DtaFilePointer.close(ref dta);
            Assert.Equal("", shown);
            Assert.Equal("S355", stored);
        }

        [Fact]
        public void GridCalcCutsTheDisplacedRowsAtTheEdgeDistance()
        {
            // area 900 x 300 from (50, 50); row 1 is shifted by half a panel: two half panels cut
            DtaFilePointer dta = Grid("X", 1000.0, "Y", 400.0, "OFFSET", 50.0, "DX", 300.0, "DY", 150.0,
                                      "MOVX", 50.0, "MOVY", 50.0, "DISPLACE", 150.0);
            double[] calc = Main.gridCalc(dta);
            DtaFilePointer.close(ref dta);
            Assert.Equal(5 * 300.0 * 150.0, calc[0], 6);
            Assert.Equal(2 * 150.0 * 150.0, calc[1], 6);
            Assert.Equal(5, Count("FULL"));
            Assert.Equal(2, Count("CUT"));
        }

        [Fact]
        public void GridCalcTurnsTheRasterByW()
        {
            // turned by 90 degrees the 300 x 200 panels stand upright: 2 x 3 fill 600 x 600
            DtaFilePointer dta = Grid("X", 600.0, "Y", 600.0, "DX", 300.0, "DY", 200.0, "W", Math.PI / 2);
            double[] calc = Main.gridCalc(dta);
            DtaFilePointer.close(ref dta);
            Assert.Equal(6, Count("FULL"));
            Assert.Equal(0, Count("CUT"));
            Assert.Equal(360000.0, calc[0], 6);
        }
    }
}
