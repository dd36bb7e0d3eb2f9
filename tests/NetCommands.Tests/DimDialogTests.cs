/*
 * Opens the dimension, leader, sheet, table, coating and weld dialogs either directly (Show) or
 * through their commands (AnswerOpened, or Job from the SettingsTests base), answers them by
 * finding their controls by name, and then reads back the configuration store, the drawing
 * variables or the exchange object. Each test first writes the settings it depends on with
 * Main.cfgSet, often clearing a section with null, so that values left by earlier tests do not
 * decide the outcome. Handlers that would only run on focus changes or clicks the test cannot make
 * are called through reflection on the private method.
 */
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
    public class DimDialogTests : SettingsTests
    {
        /// <summary>
        /// Passes the dialog itself to answer, so the answer reaches its controls through the same
        /// Form that was shown.
        /// </summary>
        static void Show(Form dlg, Action<Form> answer)
        {
            CplFormTests.ShowAndAnswer(dlg, () => answer(dlg));
        }

        /// <summary>
        /// Searches the whole control tree, including group boxes and tab pages; with no match the
        /// [0] throws, which fails the test at the missing name.
        /// </summary>
        static T Ctl<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        static void Ok(Form f) { Ctl<Button>(f, "btn_OK").PerformClick(); }

        static void Cancel(Form f) { Ctl<Button>(f, "btn_Cancel").PerformClick(); }

        /// <summary>
        /// v starts at default(T), so a path cfgGet does not fill reads as 0, false or null.
        /// </summary>
        static T Cfg<T>(params object[] path)
        {
            T v = default(T);
            Main.cfgGet(path, ref v);
            return v;
        }

        /// <summary>
        /// Position of a named scale in the drawing's scale list, by which the scale lists here are
        /// indexed; -1 when no scale has that name, which clears a selection.
        /// </summary>
        static int ScaleIndex(string name)
        {
            return Array.FindIndex(Main.acadScaleList(), s => s.m_name == name);
        }

        [Fact]
        public void LdrScalesMenuStartsWithThePaperScaleAndReturnsTheAddedScaleSorted()
        {
            // Paper scale 1:1 with value 1, so the leader list starts with the single entry 1.
            Main.acadSetVar("CANNOSCALE", "1:1");
            Main.acadSetVar("CANNOSCALEVALUE", 1.0);
            double[] res = null;
            CplFormTests.AnswerOpened(() => res = LdrScalesDlg.menu(new double[0], (int)MAP_LDR_SCALES.kOne, ""), f =>
            {
                // kOne with an empty list: the paper scale 1 is the only entry and cannot be removed
                Assert.Equal(1, Ctl<ListBox>(f, "lb_ldr").Items.Count);
                Assert.False(Ctl<Button>(f, "btn_rem").Enabled);
                Ctl<ListBox>(f, "lb_scales").SelectedIndex = ScaleIndex("1:50");
                Assert.True(Ctl<Button>(f, "btn_add").Enabled);
                Ctl<Button>(f, "btn_add").PerformClick();
                // Once 1:50 is in the list, Add is greyed out again for the same selection.
                Assert.False(Ctl<Button>(f, "btn_add").Enabled);
                Ok(f);
            });
            // The added scale comes back after the paper scale, ascending, and is stored as the
            // active one.
            Assert.Equal(new double[] { 1, 50 }, res);
            Assert.Equal(50.0, Cfg<double>("*LDR_SCALES*", "ACT_LDR"));
        }

        [Fact]
        public void LdrScalesRemoveMakesTheFollowingScaleActiveAndCancelReturnsNull()
        {
            // res starts as an empty array, not null, so the null asserted below proves Cancel
            // returned null.
            double[] res = new double[0];
            CplFormTests.AnswerOpened(() => res = LdrScalesDlg.menu(new double[] { 100, 1, 50 }, 0, ""), f =>
            {
                // The list {100, 1, 50} shows sorted as 1, 50, 100; index 1 is 50, so removing it
                // leaves 1 and 100 and makes 100, the scale after it, active.
                Ctl<ListBox>(f, "lb_ldr").SelectedIndex = 1;
                Ctl<Button>(f, "btn_rem").PerformClick();
                Cancel(f);
            });
            // Cancel returns null, yet the removal is already in the store, as the next two
            // asserts show.
            Assert.Null(res);
            Assert.Equal(new double[] { 1, 100 }, Cfg<double[]>("*LDR_SCALES*", "LDR"));
            Assert.Equal(100.0, Cfg<double>("*LDR_SCALES*", "ACT_LDR"));
        }

        // without a flag (init 0) OK hands back the edited list, as with a flag
        [Fact]
        public void LdrScalesMenuWithoutFlagsReturnsTheEditedScalesOnOk()
        {
            double[] res = null;
            CplFormTests.AnswerOpened(() => res = LdrScalesDlg.menu(new double[] { 100, 1, 50 }, 0, ""), f =>
            {
                Ctl<ListBox>(f, "lb_ldr").SelectedIndex = 1;
                Ctl<Button>(f, "btn_rem").PerformClick();
                Ok(f);
            });
            // The same removal as above: 50 goes, and 1 and 100 come back ascending.
            Assert.Equal(new double[] { 1, 100 }, res);
        }

        [Fact]
        public void ESheetProjectStoresTheEdgeModeAndReadsHiddenBackFromOneOrZero()
        {
            // Clearing PROJECT first leaves HIDDEN as the only value the dialog finds.
            Main.cfgSet(new object[] { "*EASY_SHEET*", "PROJECT" }, null);
            Main.cfgSet(new object[] { "*EASY_SHEET*", "PROJECT", "HIDDEN" }, 1);
            var dlg = new ESheetProjectDlg();
            Show(dlg, f =>
            {
                // The stored 1 shows as ticked; unticking writes 0 back as an int.
                Assert.True(Ctl<CheckBox>(f, "hiddenChk").Checked);
                Ctl<RadioButton>(f, "matRadio").Checked = true;
                Ctl<CheckBox>(f, "hiddenChk").Checked = false;
                Ok(f);
            });
            Assert.Equal(1, dlg.m_ret);
            // Choosing matRadio stores the edge mode as the text MAT.
            Assert.Equal("MAT", Cfg<string>("*EASY_SHEET*", "PROJECT", "EDGE"));
            Assert.Equal(0, Cfg<int>("*EASY_SHEET*", "PROJECT", "HIDDEN"));
        }

        [Fact]
        public void ESheetUnfoldDimTurnsAllDimensionsOnWhenNoneIsChosen()
        {
            // With DIMENSION cleared, IS_DIM is off and its sub-options start disabled.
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
            // None of EXTMAX, EDGE or HOLE was ticked, yet all three come back as 1.
            Assert.Equal(1, Cfg<int>("*EASY_SHEET*", "DIMENSION", "IS_DIM"));
            foreach (string k in new[] { "EXTMAX", "EDGE", "HOLE" })
                Assert.Equal(1, Cfg<int>("*EASY_SHEET*", "DIMENSION", "DIM", k));
        }
        [Fact]
        public void DimsetOutlineOkCopiesTheOptionsBackButKeepsTheStoredRectangleFlag()
        {
            // The first argument false is the mode without auto, in which chk_RE is ticked and
            // locked.
            Main.cfgSet("DIM_MODE", null);
            Main.cfgSet(new object[] { "DIM_MODE", "OUTL", "LE" }, 1);
            CplFormTests.AnswerOpened(() => DlDimsetOutlADlg.cpl_dl_dimset_outl_a(false, "ATH", ""), f =>
            {
                // without auto the rectangle option is forced on and cannot be changed
                Assert.True(Ctl<CheckBox>(f, "chk_RE").Checked);
                Assert.False(Ctl<CheckBox>(f, "chk_RE").Enabled);
                Ctl<CheckBox>(f, "chk_LE").Checked = false;
                Ctl<CheckBox>(f, "chk_MO").Checked = true;
                Ok(f);
            });
            // RE reads 0 from the store although the box showed it ticked, the LE the user cleared
            // is removed altogether, and the MO ticked is 1.
            Assert.Equal(0, Cfg<int>("DIM_MODE", "OUTL", "RE"));
            Assert.Null(Main.cfgGet(new object[] { "DIM_MODE", "OUTL", "LE" }));
            Assert.Equal(1, Cfg<int>("DIM_MODE", "OUTL", "MO"));
            // OK leaves no *DL_DIM_DATA* entry behind.
            Assert.Null(Main.cfgGet("*DL_DIM_DATA*"));
        }

        // an older DIM_MODE/SHEET/OUTL entry without the empty-named child is moved to DIM_MODE/SHEET;
        // the stored outline options stay
        [Fact]
        public void DimsetOutlineMovesTheOlderSheetEntryAndKeepsTheStoredOptions()
        {
            Main.cfgSet("DIM_MODE", null);
            Main.cfgSet(new object[] { "DIM_MODE", "OUTL", "LE" }, 1);
            Main.cfgSet(new object[] { "DIM_MODE", "SHEET", "OUTL" }, 1);
            CplFormTests.AnswerOpened(() => DlDimsetOutlADlg.cpl_dl_dimset_outl_a(false, "ATH", ""), f =>
            {
                // LE from the store shows ticked; the dialog is cancelled, so OK's copy-back
                // cannot be what keeps it.
                Assert.True(Ctl<CheckBox>(f, "chk_LE").Checked);
                Cancel(f);
            });
            Assert.Equal(1, Cfg<int>("DIM_MODE", "OUTL", "LE"));
            // SHEET now holds the 1 that sat under SHEET/OUTL, and the move happens although the
            // dialog was cancelled.
            Assert.Equal(1, Cfg<int>("DIM_MODE", "SHEET"));
        }

        [Fact]
        public void VpDetaFallsBackToTheFirstLayoutAndSyncForcesTheMark()
        {
            // LAYOUTS lists the drawing's layouts separated by a semicolon; here two.
            Main.acadSetVar("LAYOUTS", "A1;A2");
            Main.cfgSet("*VPDETA*", null);
            Main.cfgSet(new object[] { "*VPDETA*", "LAYOUT" }, "GONE");
            var dlg = new VpDetaDlg();
            Show(dlg, f =>
            {
                // model space is not offered; a stored layout that no longer exists becomes the first
                Assert.Equal(new object[] { "A1", "A2" }, Ctl<ListBox>(f, "layoutLb").Items.Cast<object>().ToArray());
                Ctl<CheckBox>(f, "syncChk").Checked = true;
                // With sync ticked the mark box is disabled; its value still comes back true
                // below.
                Assert.False(Ctl<CheckBox>(f, "markChk").Enabled);
                Ctl<ListBox>(f, "scalesLb").SelectedIndex = ScaleIndex("1:20");
                Ok(f);
            });
            string layout = "";
            bool mark = false;
            double scale = 0;
            // The results are read from the dialog's own data object, not from the configuration
            // store.
            dlg._vpDetaData.att_get("LAYOUT", ref layout);
            dlg._vpDetaData.att_get("MARK", ref mark);
            dlg._vpDetaData.att_get("SCALE", ref scale);
            Assert.Equal("A1", layout);
            // Forced on by sync although the test never ticked it.
            Assert.True(mark);
            Assert.Equal(20.0, scale);
        }

        [Fact]
        public void TableScaleSetsTheDimensionScaleAndSaveStoresTheTableSettings()
        {
            // The PART table type with two columns, Pos and Anzahl, and a cell type for column 2,
            // as menu reads it.
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "LABEL" }, "Stückliste");
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "TABSTR", 1 }, "Pos");
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "TABSTR", 2 }, "Anzahl");
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "TABREQU" }, 1);
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "TABCELL", 2, "TYPE" }, "INT");
            Main.cfgSet("*TABLE*", null);
            // TABSEQU orders the columns; TABGEN 3 must come through the save unchanged.
            Main.cfgSet(new object[] { "*TABLE*", "PART", "TABSEQU" }, new int[] { 1, 2 });
            Main.cfgSet(new object[] { "*TABLE*", "PART", "TABGEN" }, 3);
            // -1, so the 0 asserted proves menu returned and Cancel gave 0.
            int ret = -1;
            CplFormTests.AnswerOpened(() => ret = TableTabgenDlg.menu("PART"), f =>
            {
                Ctl<ComboBox>(f, "scalesCb").SelectedIndex = ScaleIndex("1:50");
                ((Button)ElemDialogTests.Reveal(f, "saveBtn")).PerformClick();
                Cancel(f);
            });
            Assert.Equal(0, ret);
            // Picking 1:50 and saving gives DIMSCALE 50 in the drawing and SCALE 50 in the table
            // section, although the dialog is then cancelled.
            Assert.Equal(50.0, Convert.ToDouble(Main.acadGetVar("DIMSCALE")), 6);
            Assert.Equal(50.0, Cfg<double>("*TABLE*", "PART", "SCALE"), 6);
            Assert.Equal(3, Cfg<int>("*TABLE*", "PART", "TABGEN"));
        }
        // a scale typed into the box stays shown and is what save stores
        [Fact]
        public void TableScaleTypedIntoTheBoxIsShownAndSaved()
        {
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "TABSTR", 1 }, "Pos");
            Main.cfgSet("*TABLE*", null);
            Main.cfgSet(new object[] { "*TABLE*", "PART", "TABSEQU" }, new int[] { 1 });
            Main.cfgSet(new object[] { "*TABLE*", "PART", "TABGEN" }, 1);
            // A stored scale of 50 that the typed 25 must replace.
            Main.cfgSet(new object[] { "*TABLE*", "PART", "SCALE" }, 50.0);
            string shown = null;
            CplFormTests.AnswerOpened(() => TableTabgenDlg.menu("PART"), f =>
            {
                TextBox scale = Ctl<TextBox>(f, "scaleTb");
                scale.Text = "25";
                // Setting Text in code leaves a TextBox unmodified, so Modified is set as typing
                // would set it.
                scale.Modified = true;
                // The Validating handler is called directly, as no focus change happens here; the
                // text read right after shows whether the typed value was kept.
                typeof(TableTabgenDlg).GetMethod("scaleTb_Validating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { null, new System.ComponentModel.CancelEventArgs() });
                shown = scale.Text;
                ((Button)ElemDialogTests.Reveal(f, "saveBtn")).PerformClick();
                Cancel(f);
            });
            Assert.Equal("25", shown);
            Assert.Equal(25.0, Cfg<double>("*TABLE*", "PART", "SCALE"), 6);
        }
        [Fact]
        public void TabgenJobOpensOnTheTableTypeItIsHandedAndOkGivesTAndKeepsThePageLength()
        {
            // A minimal PART setup with one column; *TABGEN* SUBTYPE names the table type the job
            // opens on.
            Main.cfgSet(new object[] { "*TABTYPE*", "PART", "TABSTR", 1 }, "Pos");
            Main.cfgSet(new object[] { "*TABLE*", "PART", "TABSEQU" }, new int[] { 1 });
            Main.cfgSet(new object[] { "*TABLE*", "PART", "TABGEN" }, 1);
            Main.cfgSet(new object[] { "*TABGEN*", "SUBTYPE" }, "PART");
            // On OK this job prints T, not 1.
            Assert.Equal("T", Job("(ath_table_tabgen_dial)", f =>
            {
                TextBox len = Ctl<TextBox>(f, "pagelenTb");
                len.Text = "300";
                len.Modified = true;
                typeof(TableTabgenDlg).GetMethod("pagelenTb_Validating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { null, new System.ComponentModel.CancelEventArgs() });
                Ok(f);
            }));
            // The 300 validated before OK ends up as PAGELEN.
            Assert.Equal(300.0, Cfg<double>("*TABLE*", "PART", "PAGELEN"), 6);
        }

        // the quick settings have no Cancel: their own Schließen (also Esc) closes them with 1
        [Fact]
        public void QuicksetJobClosesByItsOwnCloseButton()
        {
            // btn_accept is the dialog's close button; the job prints 1 and the mode left stored
            // is TEXT.
            Assert.Equal("1", Job("(ath_dim_quickset_dial)", f => Ctl<Button>(f, "btn_accept").PerformClick()));
            Assert.Equal("TEXT", Cfg<string>("*QUICKSET*", "MODE"));
        }
        // ticking "suppress leading zeros" sets bit 4 of the drawing's DIMZIN and keeps its others
        [Fact]
        public void QuicksetJobsLeadingZerosBoxSetsBit4OfDimzin()
        {
            // 8 is bit 3 alone; ticking the box adds 4, giving 12.
            Main.acadSetVar("DIMZIN", 8);
            Job("(ath_dim_quickset_dial)", f =>
            {
                Ctl<CheckBox>(f, "chk_dimzin_4").Checked = true;
                Ctl<Button>(f, "btn_accept").PerformClick();
            });
            int dimzin = Convert.ToInt32(Main.acadGetVar("DIMZIN"));
            // Restored before the assert, so a failure still leaves DIMZIN at 8 for the next test.
            Main.acadSetVar("DIMZIN", 8);
            Assert.Equal(12, dimzin);
        }
        // with zero feet suppressed (3), ticking "0 Zoll" suppresses both (0)
        [Fact]
        public void QuicksetJobsZeroInchBoxKeepsTheZeroFeetSuppression()
        {
            // Starting from 3, the expected value is 0, which plain bit setting (3 | 2 = 3) would
            // not give.
            Main.acadSetVar("DIMZIN", 3);
            Job("(ath_dim_quickset_dial)", f =>
            {
                Ctl<CheckBox>(f, "chk_dimzin_2").Checked = true;
                Ctl<Button>(f, "btn_accept").PerformClick();
            });
            int dimzin = Convert.ToInt32(Main.acadGetVar("DIMZIN"));
            Main.acadSetVar("DIMZIN", 8);
            Assert.Equal(0, dimzin);
        }
        [Fact]
        public void BlockLabelShowsTheStoredSurfaceAndUncheckingRemovesIt()
        {
            Main.cfgSet("*BLK_LDR*", null);
            Main.cfgSet(new object[] { "*BLK_LDR*", "SURFACE", "1", "NAME" }, "RAL 7016");
            // 2 500 000 mm² is 2.5 m²; only the leading 2 is checked below, so the decimal
            // separator of the current culture does not matter.
            Main.cfgSet(new object[] { "*BLK_LDR*", "AREA" }, 2500000.0);
            var dlg = new DimBlkLabelDlg();
            Show(dlg, f =>
            {
                // a surface enables the coating; the area is stored in mm² and shown in m²
                Assert.True(Ctl<CheckBox>(f, "isSurfaceChk").Checked);
                Assert.True(Ctl<Control>(f, "coatTb").Enabled);
                Assert.StartsWith("RAL 7016", Ctl<Label>(f, "surfaceLbl").Text);
                Assert.StartsWith("2", Ctl<Control>(f, "areaTb").Text);
                Ctl<CheckBox>(f, "isSurfaceChk").Checked = false;
                Assert.False(Ctl<Control>(f, "coatTb").Enabled);
                Ok(f);
            });
            Assert.Equal(1, dlg.m_ret);
            // Unticking removes the whole SURFACE section on OK.
            Assert.Null(Main.cfgGet(new object[] { "*BLK_LDR*", "SURFACE" }));
        }
        // (ath_dim_blk_label_dial): the designation typed in the label editor is the stored label's
        // text in the language of _COUNTRY; the label itself stays
        [Fact]
        public void BlockLabelJobKeepsTheLabelWithTheDesignationTypedInItsLanguage()
        {
            Main.cfgSet(new object[] { "*BLK_LDR*", "LABEL" }, "CONSOLE");
            // _COUNTRY 49 picks the language under which the designation is stored.
            Main.cfgSet("_COUNTRY", "49");
            string shown = null;
            Job("(ath_dim_blk_label_dial)", f =>
            {
                // labelEditBtn_Click is private and opens the label editor modally, so it is
                // called by reflection inside a nested AnswerOpened, which answers the editor
                // while the outer dialog is up.
                CplFormTests.AnswerOpened(() => typeof(DimBlkLabelDlg).GetMethod("labelEditBtn_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { null, EventArgs.Empty }), lbl =>
                {
                    Ctl<TextBox>(lbl, "LABEL").Text = "Konsole";
                    Ok(lbl);
                });
                // Read after the editor closed: the outer dialog shows the designation, not the
                // label key.
                shown = Ctl<Control>(f, "labelTb").Text;
                Ok(f);
            });
            Assert.Equal("Konsole", shown);
            Assert.Equal("CONSOLE", Cfg<string>("*BLK_LDR*", "LABEL"));
            // The designation is stored under the label key and the country code, here CONSOLE and
            // 49.
            Assert.Equal("Konsole", Main.bezGet("CONSOLE", "49"));
        }
        [Fact]
        public void LeaderAnnotationAddsToTheListWhenScalableAndElseOnlySetsTheDimensionScale()
        {
            Main.cfgSet("*LDR_ANNO*", null);
            // ANNOSCALE 0: Add only changes DIMSCALE and no LDR list is written.
            Main.cfgSet(new object[] { "*LDR_ANNO*", "ANNOSCALE" }, 0);
            Show(new LdrAnnoSetDlg(), f =>
            {
                Ctl<ListBox>(f, "scalesLb").SelectedIndex = ScaleIndex("1:20");
                Ctl<Button>(f, "addBtn").PerformClick();
                Ok(f);
            });
            Assert.Equal(20.0, Cfg<double>("*LDR_ANNO*", "DIMSCALE"));
            Assert.Null(Main.cfgGet(new object[] { "*LDR_ANNO*", "LDR" }));

            // ANNOSCALE 1 with 100 already listed: 20 is added before 100 and becomes active.
            Main.cfgSet(new object[] { "*LDR_ANNO*", "ANNOSCALE" }, 1);
            Main.cfgSet(new object[] { "*LDR_ANNO*", "LDR" }, new double[] { 100 });
            Show(new LdrAnnoSetDlg(), f =>
            {
                Ctl<ListBox>(f, "scalesLb").SelectedIndex = ScaleIndex("1:20");
                Ctl<Button>(f, "addBtn").PerformClick();
                Ok(f);
            });
            Assert.Equal(new double[] { 20, 100 }, Cfg<double[]>("*LDR_ANNO*", "LDR"));
            Assert.Equal(20.0, Cfg<double>("*LDR_ANNO*", "ACT_LDR"));
        }
        // a scale index past the drawing's scale list selects no scale, and Add adds none
        [Fact]
        public void LeaderAnnotationWithAStoredIndexPastTheScaleListOpensAndAddsNoScale()
        {
            Main.cfgSet("*LDR_ANNO*", null);
            Main.cfgSet(new object[] { "*LDR_ANNO*", "ANNOSCALE" }, 1);
            Main.cfgSet(new object[] { "*LDR_ANNO*", "LDR" }, new double[] { 100 });
            // Length is one past the last index of the scale list.
            Main.cfgSet(new object[] { "*LDR_ANNO*", "ACT_IDX" }, Main.acadScaleList().Length);
            int selected = 0;
            Show(new LdrAnnoSetDlg(), f =>
            {
                selected = Ctl<ListBox>(f, "scalesLb").SelectedIndex;
                Ctl<Button>(f, "addBtn").PerformClick();
                Ok(f);
            });
            // -1 means no row was selected, and the LDR list keeps its single 100.
            Assert.Equal(-1, selected);
            Assert.Equal(new double[] { 100 }, Cfg<double[]>("*LDR_ANNO*", "LDR"));
        }
        [Fact]
        public void ExtrusionShowsBaseAreaVolumeAndSurfaceOfTheStoredRegion()
        {
            var p = new[] { new Point3d(0, 0, 0), new Point3d(100, 0, 0), new Point3d(100, 50, 0), new Point3d(0, 50, 0) };
            var vl = new VertexArray();
            // Each edge runs from one corner to the next; (i + 1) % 4 joins the last corner back
            // to the first.
            for (int i = 0; i < 4; i++) vl.append(new Vertex(p[i], p[(i + 1) % 4]));
            var region = new Vertex2Array();
            region.append(vl);
            Main.cfgSet("*EXTR*", null);
            Main.cfgSet(new object[] { "*EXTR*", "DATA", "REGION" }, region);
            Main.cfgSet(new object[] { "*EXTR*", "DATA", "HEIGHT" }, 200.0);
            Show(new ExtrDlg(), f =>
            {
                // 100 x 50 mm: 50 cm² base, 1000 cm³, sides 300 x 200 mm plus both ends: 700 cm²
                Assert.Equal(50.0.ToString("0.00"), Ctl<Label>(f, "lbl_region").Text);
                Assert.Equal(1000.0.ToString("0.00"), Ctl<Label>(f, "lbl_volume").Text);
                Assert.Equal(700.0.ToString("0.00"), Ctl<Label>(f, "lbl_area").Text);
                Cancel(f);
            });
        }
        [Fact]
        public void CrossSectionSymbolCountingStartsAfterTheStoredStart()
        {
            Main.cfgSet("*CSSYM*", null);
            Main.cfgSet(new object[] { "*CSSYM*", "DIMSTYLE" }, "Standard");
            Main.cfgSet(new object[] { "*CSSYM*", "START" }, "A");
            // INCR 0 leaves counting off at first; ticking isIncrChk turns it on and moves START
            // one letter on, A to B.
            Main.cfgSet(new object[] { "*CSSYM*", "INCR" }, 0);
            var dlg = new DimCssymDlg();
            Show(dlg, f =>
            {
                Ctl<CheckBox>(f, "isIncrChk").Checked = true;
                Ok(f);
            });
            Assert.Equal(1, dlg.m_ret);
            Assert.Equal("B", Cfg<string>("*CSSYM*", "START"));
            Assert.Equal(1, Cfg<int>("*CSSYM*", "INCR"));
        }

        [Fact]
        public void BglaJobOpensWithFreshSettingsOnTheFirstSymbol()
        {
            // no symbol stored yet: the first of the list (one row) is taken
            Assert.Equal("1", Job("(ath_dim_bgla_dial)", Ok));
            Assert.Equal(1, Cfg<int>("*LDR*", "ROWS"));
        }

        // reopened on its admin page (the stored MODE) while no leader object is edited
        [Fact]
        public void BglaJobOpensOnTheStoredAdminPageWithoutAnEditedObject()
        {
            // MODE ADMIN under *BGLA* stands for the page stored from an earlier opening.
            Main.cfgSet(new object[] { "*BGLA*", "MODE" }, "ADMIN");
            Assert.Equal("1", Job("(ath_dim_bgla_dial)", Ok));
        }

        [Fact]
        public void CssymJobOpensOnTheDimensionStyleItIsHanded()
        {
            // The dimension style the job is handed is the one stored under *CSSYM* DIMSTYLE.
            Main.cfgSet(new object[] { "*CSSYM*", "DIMSTYLE" }, "Standard");
            Assert.Equal("1", Job("(ath_dim_cssym_dial)", Ok));
        }

        // (ath_dim_cssym_dial): its library save first puts the whole set into the engine's exchange
        // object (XOBJECT), with the drawing's dimension style and text style, also a dimension style
        // that the settings already hold, whose values there stay
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CssymJobsSaveExportsTheDrawingsDimensionAndTextStyle(bool settingsHoldStyle)
        {
            // The drawing's Standard style with text height 3.5, which the exchange object must
            // receive.
            Main.acadSetVar("DIMSTYLE", "Standard");
            Main.acadSetVar("DIMTXT", 3.5);
            Main.acadSetVar("DIMTXSTY", "Standard");
            // In the second case the settings already hold Standard with 2.5, a value that must
            // stay.
            if (settingsHoldStyle)
                Main.cfgSet(new object[] { "*DIMSTYLE*", "Standard", "DIMTXT" }, 2.5);
            Main.cfgSet(new object[] { "*CSSYM*", "DIMSTYLE" }, "Standard");
            Assert.Equal("1", Job("(ath_dim_cssym_dial)", f =>
            {
                AcadHost.Host.Current.TypeAhead("");
                ((Button)ElemDialogTests.Reveal(f, "saveBtn")).PerformClick();
                Ok(f);
            }));
            // x.get returns whether the path exists and fills the value when it does.
            DtaFilePointer x = DtaFilePointer.open(DtaType.XOBJECT, DtaFilePointer.kRead);
            double dimtxt = 0;
            Assert.True(x.get(new object[] { "DIMSTYLE", "Standard", "DIMTXT" }, ref dimtxt));
            Assert.Equal(3.5, dimtxt);
            string style = "";
            Assert.True(x.get(new object[] { "TXTSTYLE", "Standard", 2 }, ref style));
            Assert.Equal("Standard", style);
            // The settings' 2.5 is not overwritten by the drawing's 3.5 that went to the exchange
            // object.
            if (settingsHoldStyle)
                Assert.Equal(2.5, Cfg<double>("*DIMSTYLE*", "Standard", "DIMTXT"));
        }

        // the library restore of the symbol (and of BglaDlg's) takes the exchange object's GEN into
        // the symbol's settings also when these hold nothing yet
        [Fact]
        public void CssymRestoreIntoEmptySettingsTakesTheLibraryObjectsSettings()
        {
            // Points the symbol type at the *CSSYM* section, the one read back below.
            Main.cfgSet(new object[] { "*LDR*", "TYPE" }, "CSSYM");
            Main.cfgSet(new object[] { "*LDR*", "SUBTYPES", "CSSYM", "SOURCE" }, "*CSSYM*");
            DtaFilePointer x = DtaFilePointer.open(DtaType.XOBJECT, DtaFilePointer.kReadWrite);
            // Setting the root (null path) to a new DataItem empties the exchange object before
            // the test's values go in.
            x.set(null, new DataItem());
            x.set(new object[] { "GEN", "START" }, "C");
            // Closed before dimLdrFromEdit opens it again to read.
            DtaFilePointer.close(ref x);
            // Called directly, without a dialog; this test never sets *CSSYM* START, so C can only
            // come from the exchange object.
            DimCssymDlg.dimLdrFromEdit();
            Assert.Equal("C", Cfg<string>("*CSSYM*", "START"));
        }

        // a restored library object brings the text and dimension styles it was saved with, with their
        // values, into a drawing that lacks them (the settings don't hold them either) and leaves the
        // settings without them
        [Fact]
        public void CssymRestoreMakesTheObjectsTextAndDimensionStylesMissingFromTheDrawing()
        {
            DtaFilePointer x = DtaFilePointer.open(DtaType.XOBJECT, DtaFilePointer.kReadWrite);
            x.set(null, new DataItem());
            // Entry 3 of the text style, read back through the same entry 3 from the drawing's
            // STYLE table below.
            x.set(new object[] { "TXTSTYLE", "CSSYM_ISO", 3 }, "isocp.shx");
            x.set(new object[] { "DIMSTYLE", "CSSYM_DIM", "DIMTXT" }, 7.0);
            DtaFilePointer.close(ref x);
            DimCssymDlg.dimLdrFromEdit();
            string font = "";
            // ?. leaves font empty when the drawing has no CSSYM_ISO style, so the assert fails on
            // the value rather than with a null reference.
            Main.tblsearch("STYLE", "CSSYM_ISO")?.get(3, ref font);
            Assert.Equal("isocp.shx", font);
            // The style reaches the drawing only; the settings get no *TXTSTYLE* entry for it.
            Assert.Null(Main.cfgGet("*TXTSTYLE*", "CSSYM_ISO"));
            // The restored dimension style becomes current, with its DIMTXT of 7.
            Assert.Equal("CSSYM_DIM", Main.acadGetVar("DIMSTYLE"));
            Assert.Equal(7.0, Convert.ToDouble(Main.acadGetVar("DIMTXT")));
        }

        // the country picked on the admin page is the one the page shows again on reopening
        [Fact]
        public void CssymJobKeepsTheCountryPicked()
        {
            // Two countries with D current; *LDR* MODE ADMIN opens the admin page that holds
            // countryCb.
            Main.cfgSet(new object[] { "*COUNTRYS*", "D" }, "Deutschland");
            Main.cfgSet(new object[] { "*COUNTRYS*", "F" }, "France");
            Main.cfgSet("_COUNTRY", "D");
            Main.cfgSet(new object[] { "*CSSYM*", "DIMSTYLE" }, "Standard");
            Main.cfgSet(new object[] { "*LDR*", "MODE" }, "ADMIN");
            string shown = null;
            Job("(ath_dim_cssym_dial)", f =>
            {
                ComboBox cb = Ctl<ComboBox>(f, "countryCb");
                cb.SelectedIndex = cb.Items.IndexOf("France");
                Ok(f);
            });
            // The second run only reads the box and cancels, so France can only come from the
            // first run's OK.
            Job("(ath_dim_cssym_dial)", f => { shown = Ctl<ComboBox>(f, "countryCb").Text; Cancel(f); });
            Assert.Equal("France", shown);
        }

        // the symbol's own text colour: the colour typed in the colour picker is *CSSYM* SDIMCLRT, and
        // the symbol page shows it as its own (Textfarbe ticked) then and on reopening
        [Fact]
        public void CssymJobStoresTheTextColourPicked()
        {
            Main.cfgSet(new object[] { "*CSSYM*", "DIMSTYLE" }, "Standard");
            Main.cfgSet(new object[] { "*LDR*", "MODE" }, "SYMBOL");
            bool ticked = false, reopened = false;
            Job("(ath_dim_cssym_dial)", f =>
            {
                CplFormTests.AnswerOpened(() => typeof(DimCssymDlg).GetMethod("sdimclrtPb_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { null, EventArgs.Empty }), clr =>
                {
                    // The colour is typed as its RGB text, the same form colorTxt gives back
                    // below.
                    Ctl<TextBox>(clr, "COLOR").Text = "10,20,30";
                    Ok(clr);
                });
                // Read before OK: the pick alone ticks the box.
                ticked = Ctl<CheckBox>(f, "isSdimClrtChk").Checked;
                Ok(f);
            });
            // Reopened and cancelled, the box is still ticked from the stored SDIMCLRT.
            Job("(ath_dim_cssym_dial)", f => { reopened = Ctl<CheckBox>(f, "isSdimClrtChk").Checked; Cancel(f); });
            Assert.True(ticked);
            Assert.True(reopened);
            Color picked = null;
            Assert.True(Main.cfgGet(new object[] { "*CSSYM*", "SDIMCLRT" }, ref picked));
            Assert.Equal("10,20,30", Main.colorTxt(picked));
        }

        // (ath_fsheet_dial) without a sheet catalogue: there is no sheet to confirm
        [Fact]
        public void SheetJobWithoutCatalogueOffersNoOkAndCancelGivesZero()
        {
            // ok starts true, so the false asserted shows the button was read as disabled.
            bool ok = true;
            Assert.Equal("0", Job("(ath_fsheet_dial)", f => { ok = Ctl<Button>(f, "btn_OK").Enabled; Cancel(f); }));
            Assert.False(ok);
        }

        // (ath_fplate_dial) shows the sheet's stored coatings, also when no catalogue holds the sheet;
        // its font (designed at 8x16) leaves the base form's buttons the size their text fits
        [Fact]
        public void SheetPlanJobShowsTheStoredCoatingAndOkGivesOne()
        {
            Main.cfgSet(new object[] { "*FSHEET*", "SURFACE", "1", "NAME" }, "RAL9006");
            string label = null;
            System.Drawing.Size cancel = System.Drawing.Size.Empty;
            // The Cancel size is read inside the answer, while the form is up.
            Assert.Equal("1", Job("(ath_fplate_dial)", f => { label = Ctl<Label>(f, "surf1LabelLbl").Text; cancel = Ctl<Button>(f, "btn_Cancel").Size; Ok(f); }));
            Assert.StartsWith("RAL9006", label);
            // 75 x 23 is the default size of a WinForms Button.
            Assert.Equal(new System.Drawing.Size(75, 23), cancel);
        }

        // (ath_fplate_dial): its palette offers the thicknesses of the sheet's catalogue entry and
        // the pick becomes the sheet's thickness, which (ath_fsheet_dial) then stores
        [Fact]
        public void SheetPlanJobOffersTheCataloguesThicknessesAndKeepsThePick()
        {
            Main.cfgSet("*ATH_TRAPEZ*", null);
            // T35 as an OBJECT entry with two thickness ids, 075 and 100, whose S values 0.75 and
            // 1.0 show as 0.75 and 1.00.
            Main.cfgSet(new object[] { "*ATH_TRAPEZ*", "T35", "", "TYPE" }, "OBJECT");
            Main.cfgSet(new object[] { "*ATH_TRAPEZ*", "T35", "THICK", "075", "S" }, 0.75);
            Main.cfgSet(new object[] { "*ATH_TRAPEZ*", "T35", "THICK", "100", "S" }, 1.0);
            Main.cfgSet(new object[] { "*FSHEET*", "STACK" }, new string[] { "T35" });
            // 075 is stored as the sheet's current thickness id.
            Main.cfgSet(new object[] { "*FSHEET*", "SID" }, "075");
            string[] offered = null;
            int pick = -1;
            Assert.Equal("1", Job("(ath_fplate_dial)", f =>
            {
                ComboBox sCb = Ctl<ComboBox>(f, "sCb");
                offered = sCb.Items.Cast<string>().ToArray();
                // the one not shown (the sheet data is the program's, kept from the dialogs before)
                pick = 1 - sCb.SelectedIndex;
                sCb.SelectedIndex = pick;
                Ok(f);
            }));
            Assert.Equal(new[] { "0.75", "1.00" }, offered);
            // The sheet dialog opened next with a plain OK is what writes the picked id to SID.
            Assert.Equal("1", Job("(ath_fsheet_dial)", Ok));
            Assert.Equal(pick == 1 ? "100" : "075", Cfg<string>("*FSHEET*", "SID"));
        }

        // (ath_coat_dial) on a profile outline (*COAT* VL, stored by the LISP side) without coated
        // edges (VLW): the stored LINE section is the one open; OK keeps the main page
        [Fact]
        public void CoatJobOnAnOutlineOpensTheStoredSectionAndOkKeepsTheMainPage()
        {
            var vl = new VertexArray();
            // Two edges at a right angle as the stored outline; no VLW entry is written.
            vl.append(new Vertex(new Point3d(0, 0), new Point3d(40, 0), 0));
            vl.append(new Vertex(new Point3d(40, 0), new Point3d(40, 20), 0));
            Main.cfgSet(new object[] { "*COAT*", "VL" }, vl);
            // With MODE1 LINE stored, the text popup athModalPopup_Check1 is found closed.
            Main.cfgSet(new object[] { "*COAT*", "MODE1" }, "LINE");
            bool txtOpen = true;
            Assert.Equal("1", Job("(ath_coat_dial)", f => { txtOpen = Ctl<SolriNia.Controls.CplModalPopup>(f, "athModalPopup_Check1").gb.Visible; Ok(f); }));
            Assert.False(txtOpen);
            Assert.Equal("MAIN", Cfg<string>("*COAT*", "MODE"));
        }

        // (ath_fsheet_dial): the tree leaves out sheets whose release bits are in the hidden regions'
        // mask (hex); a sheet picked in the tree is the one OK stores (the pick is an
        // attribute set before the attributes are initialised again)
        [Fact]
        public void SheetJobStoresTheSheetPickedInTheTree()
        {
            Main.cfgSet("*ATH_TRAPEZ*", null);
            // Mask "A" is hex 1010: T20's release 2 is in it and is left out, T35's 4 is not, and
            // T50 has none, so the tree holds T50 and T35.
            Main.cfgSet("ATH_FSHEET_RELEASE", "A");
            Main.cfgSet(new object[] { "*ATH_TRAPEZ*", "T20", "RELEASE" }, "2");
            Main.cfgSet(new object[] { "*ATH_TRAPEZ*", "T35", "RELEASE" }, "4");
            // All three sheets get a type, a name and one thickness, so each is a full catalogue
            // entry.
            foreach (string sheet in new[] { "T50", "T35", "T20" })
            {
                Main.cfgSet(new object[] { "*ATH_TRAPEZ*", sheet, "", "TYPE" }, "OBJECT");
                Main.cfgSet(new object[] { "*ATH_TRAPEZ*", sheet, "", "NAME" }, sheet);
                Main.cfgSet(new object[] { "*ATH_TRAPEZ*", sheet, "THICK", "075", "S" }, 0.75);
            }
            // T50 is the sheet in the stack before the pick.
            Main.cfgSet(new object[] { "*FSHEET*", "STACK" }, new string[] { "T50" });
            Assert.Equal("1", Job("(ath_fsheet_dial)", f =>
            {
                TreeView tree = Ctl<TreeView>(f, "objTv");
                Assert.Equal(2, tree.Nodes.Count);
                // Single fails if T35 is missing or listed twice.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text.Contains("T35"));
                Ok(f);
            }));
            Assert.Equal(new[] { "T35" }, Cfg<string[]>("*FSHEET*", "STACK"));
        }

        [Fact]
        public void SheetThicknessChoiceStoresThicknessIdAndBottomThickness()
        {
            Main.cfgSet("*ATH_TRAPEZ*", null);
            Main.cfgSet(new object[] { "*ATH_TRAPEZ*", "T35", "", "TYPE" }, "OBJECT");
            Main.cfgSet(new object[] { "*ATH_TRAPEZ*", "T35", "D" }, 35.0);
            Main.cfgSet(new object[] { "*ATH_TRAPEZ*", "T35", "THICK", "075", "S" }, 0.75);
            Main.cfgSet(new object[] { "*ATH_TRAPEZ*", "T35", "THICK", "100", "S" }, 1.0);
            // Only thickness 100 has a bottom sheet; it appears after a slash in the second item.
            Main.cfgSet(new object[] { "*ATH_TRAPEZ*", "T35", "THICK", "100", "S_BOT" }, 0.5);
            Main.cfgSet("*FSHEET*", null);
            Main.cfgSet(new object[] { "*FSHEET*", "STACK" }, new string[] { "T35" });
            Main.cfgSet(new object[] { "*FSHEET*", "SID" }, "075");
            Show(new FSheetDlg(), f =>
            {
                ComboBox sCb = Ctl<ComboBox>(f, "sCb");
                // two thicknesses: the list can be changed, the bottom sheet is shown after a slash
                Assert.True(sCb.Enabled);
                Assert.Equal(2, sCb.Items.Count);
                Assert.Contains("/", (string)sCb.Items[1]);
                sCb.SelectedIndex = 1;
                Ok(f);
            });
            // Picking index 1 stores its id and both of its thicknesses.
            Assert.Equal("100", Cfg<string>("*FSHEET*", "SID"));
            Assert.Equal(1.0, Cfg<double>("*FSHEET*", "S"));
            Assert.Equal(0.5, Cfg<double>("*FSHEET*", "S_BOT"));
        }

        // (ath_weld_dial) and (ath_weld_cs_dial) with a fresh configuration offer the weld types of the
        // engine's weld catalogue; the measure typed (the weld's width B, its throat thickness A) is
        // stored in the dialog's section, also after a reset of the dialog; OK hands back 1
        [Theory]
        [InlineData("(ath_weld_dial)", "swArtCb", "bTb", "*WELD*", "B")]
        [InlineData("(ath_weld_cs_dial)", "subtypeCb", "aTb", "*WELD_CS*", "A")]
        public void WeldJobOffersTheCataloguesWeldTypesAndStoresTheTypedMeasure(string line, string types, string box, string section, string key)
        {
            // offered stays null unless the second answer runs.
            string offered = null;
            // an earlier opening reset the dialog's settings
            Job(line, f =>
            {
                Button reset = Ctl<Button>(f, "resetBtn");
                // Walks up from the reset button and selects each tab page it passes, because
                // PerformClick does nothing on a button that cannot be selected, such as one on a
                // tab page not shown.
                for (Control c = reset; c != null; c = c.Parent)
                    if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
                reset.PerformClick();
                Ok(f);
            });
            string printed = Job(line, f =>
            {
                offered = string.Join(",", Ctl<ComboBox>(f, types).Items.Cast<object>());
                // typed as by the user: into the box, then on to OK (leaving the box validates it)
                TextBox tb = Ctl<TextBox>(f, box);
                // Focus into the box, then on to OK, so that leaving the box runs its validation
                // as a user's move would.
                tb.Focus();
                tb.Text = "6";
                tb.Modified = true;
                Ctl<Button>(f, "btn_OK").Focus();
                Ok(f);
            });
            Assert.Equal("1", printed);
            // A fresh configuration offers one weld type, Kehlnaht.
            Assert.Equal("Kehlnaht", offered);
            // The measure typed after the first run's reset lands in the dialog's own section,
            // under B or A.
            Assert.Equal(6.0, Cfg<double>(section, key), 6);
        }
    }
}
