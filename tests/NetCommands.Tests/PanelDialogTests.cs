/*
 * These tests write a panel record with two layers into the drawing's EDIT_OBJ\PANEL entry, then
 * open PanelEditDlg, ScordDlg or the (ath_c3d_panel_edit_dial) job through the answer helpers of
 * the other test classes. Each callback works the named controls while the dialog is up, and the
 * test then reads back the stored panel, the *PANEL_EDIT* configuration or the bolt-set record.
 * Every open of the panel record through Prt is paired with DtaFilePointer.close. The bolt-set
 * tests also put a small norm catalogue into *NORM* before the dialog opens, so its norm logic has
 * entries to find.
 */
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
    public class PanelDialogTests : SettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so every test starts on layer 0 (AL, 2.0) and
        /// layer 1 (AL, 3.0), whatever an earlier test stored.
        /// </summary>
        public PanelDialogTests()
        {
            // the panel being edited, as the LISP side hands it to the dialog (EDIT_OBJ\PANEL)
            DataItem sn = new DataItem();
            sn.set(new object[] { 0, "MAT" }, "AL");
            sn.set(new object[] { 0, "D" }, 2.0);
            sn.set(new object[] { 1, "MAT" }, "AL");
            sn.set(new object[] { 1, "D" }, 3.0);
            DtaFilePointer prt = Prt();
            // The whole record is replaced by an empty item before the layers are written, so a
            // layer 2 added by another test doesn't carry over.
            prt.set(null, new DataItem());
            prt.set("SN", sn);
            DtaFilePointer.close(ref prt);
        }

        static DtaFilePointer Prt()
        {
            // Opens the panel record for reading and writing; the caller owns the pointer and must
            // close it.
            return DtaFilePointer.open(DtaType.kPrt, DtaFilePointer.kReadWrite, Main.dictObj(new[] { "EDIT_OBJ", "PANEL" }, true), null);
        }

        static T Ctrl<T>(Form dlg, string name) where T : class
        {
            // Searches nested containers too, such as tab pages, and takes the first match. A
            // missing name throws on the index, and a control of another type comes back null.
            return dlg.Controls.Find(name, true)[0] as T;
        }

        static int Layer(object snr, string key)
        {
            // -1 is the starting value; the tests expect 0 or 1 here.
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
            // The callback reads MODE while the dialog is still open, so it sees the page the
            // dialog chose on opening. SNR is read after the dialog closes with result 1.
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
            // Unticking the box in the callback must end as EVAL 0 on layer 0, the current layer.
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
            // With layers 0 and 1 present, the new layer gets index 2 and becomes current. Its
            // EVAL of 1 shows a new layer starts evaluated.
            Assert.Equal(2, snr);
            Assert.Equal(1, Layer(2, "EVAL"));
        }

        [Fact]
        public void PanelEditDlgRemovesTheCurrentLayerAndNumbersTheRestFromZero()
        {
            StatikDialogTests.Answer(new PanelEditDlg(), d =>
            {
                var menu = (ContextMenuStrip)Ctrl<DataGridView>(d, "sn_lst_dgv").ContextMenuStrip;
                menu.Items["sn_rem_context_item"].PerformClick();
            });
            // After layer 0 is removed, one key must remain under SN. Its thickness 3.0 shows it
            // is the former layer 1, now numbered 0.
            object[] sns = new object[0];
            double d0 = 0;
            DtaFilePointer prt = Prt();
            prt.dir("SN", ref sns);
            prt.get(new object[] { "SN", 0, "D" }, ref d0);
            DtaFilePointer.close(ref prt);
            Assert.Single(sns);
            Assert.Equal(3.0, d0);
        }

        // the bolt set being edited (EDIT_OBJ\SCORD): part 0 a bolt M12 of DIN931; in the norm
        // catalogue DIN931 is completed by a nut of DIN934, which has the size M12
        static DtaFilePointer Scord()
        {
            DataItem norm = new DataItem();
            norm.set(new object[] { "DIN931", "ND", "M12" }, 1);
            norm.set(new object[] { "DIN931", "SCORD", "NUT", "STACK" }, new[] { "DIN934" });
            // DIN934 also lists M10, so the completion has to pick M12 by the bolt's size rather
            // than take any entry.
            norm.set(new object[] { "DIN934", "ND", "M10" }, 1);
            norm.set(new object[] { "DIN934", "ND", "M12" }, 1);
            Main.cfgSet("*NORM*", norm);
            // The record stays open and is returned, so the test reads the dialog's changes
            // through the same pointer.
            DtaFilePointer rec = DtaFilePointer.open(DtaType.kDE, DtaFilePointer.kReadWrite, Main.dictObj(new[] { "EDIT_OBJ", "SCORD" }, true), null);
            rec.set(null, new DataItem());
            // The empty key holds the record's own attributes; TYPE marks it as a bolt set.
            rec.set(new object[] { "", "TYPE" }, "SCORD");
            rec.set(new object[] { "BT", 0, "BT", "TYPE" }, "DIN");
            rec.set(new object[] { "BT", 0, "BT", "STACK" }, new[] { "DIN931" });
            rec.set(new object[] { "BT", 0, "BT", "ND" }, "M12");
            return rec;
        }

        static string Part(DtaFilePointer rec, int nr, string key)
        {
            string val = "";
            rec.get(new object[] { "BT", nr, "BT", key }, ref val);
            return val;
        }

        [Fact]
        public void ScordDlgNormButtonCompletesTheBoltSetFromTheCatalogueInTheBoltsSize()
        {
            DtaFilePointer rec = Scord();
            bool offered = false, ok = false;
            Assert.Equal(1, StatikDialogTests.Answer(new ScordDlg(), d =>
            {
                // btn_reset1 is the norm button. It must be visible for a bolt set whose part 0 is
                // a norm part.
                Button norm = Ctrl<Button>(d, "btn_reset1");
                offered = norm.Visible;
                norm.PerformClick();
                ok = Ctrl<Button>(d, "btn_OK").Enabled;
            }));
            Assert.True(offered);
            Assert.True(ok);
            string[] stack = new string[0];
            // The click adds part 1 from DIN931's NUT stack: DIN934 in the bolt's size M12.
            rec.get(new object[] { "BT", 1, "BT", "STACK" }, ref stack);
            Assert.Equal(new[] { "DIN934" }, stack);
            Assert.Equal("M12", Part(rec, 1, "ND"));
        }

        [Fact]
        public void ScordDlgMovesAPartToTheBoltsSizeWhereItsNormHasIt()
        {
            DtaFilePointer rec = Scord();
            rec.set(new object[] { "BT", 1, "BT", "TYPE" }, "DIN");
            rec.set(new object[] { "BT", 1, "BT", "STACK" }, new[] { "DIN934" });
            rec.set(new object[] { "BT", 1, "BT", "ND" }, "M10");
            // The dialog is cancelled, yet part 1 reads M12 afterwards. The move from M10 to M12
            // therefore happens when the dialog opens, not on OK.
            StatikDialogTests.Answer(new ScordDlg(), null, "btn_Cancel");
            Assert.Equal("M12", Part(rec, 1, "ND"));
        }

        [Fact]
        public void ScordDlgOffersNoOkWithoutANormPartFirst()
        {
            DtaFilePointer rec = Scord();
            // With part 0 no longer of TYPE DIN, the first part is not a norm part.
            rec.set(new object[] { "BT", 0, "BT", "TYPE" }, "DRILL");
            bool ok = true, norm = true;
            StatikDialogTests.Answer(new ScordDlg(), d => { ok = Ctrl<Button>(d, "btn_OK").Enabled; norm = Ctrl<Button>(d, "btn_reset1").Visible; }, "btn_Cancel");
            Assert.False(ok);
            Assert.False(norm);
        }

        // editing a norm part whose catalogue entry is locked (RELEASE flag 4): the lock is lifted
        // while the norm selection is open and set again when it is left
        [Fact]
        public void ScordDlgLiftsTheNormLockOnlyWhileTheNormSelectionIsOpen()
        {
            Scord();
            object[] release = { "DIN931", "", "RELEASE" };
            // RELEASE "4" locks DIN931's catalogue entry.
            Main.normSet(release, "4");
            string during = null, after = null;
            // The outer callback clicks btn_edit, which opens the norm selection. The inner
            // callback reads RELEASE while that selection is open and then cancels it. The
            // bolt-set dialog itself is cancelled afterwards.
            StatikDialogTests.Answer(new ScordDlg(), d => CplFormTests.AnswerOpened(() => Ctrl<Button>(d, "btn_edit").PerformClick(), norm =>
            {
                Main.normGet(release).get(null, ref during);
                CplFormTests.Click(norm, "btn_Cancel");
            }), "btn_Cancel");
            Main.normGet(release).get(null, ref after);
            // The flag reads "" while the selection is open and "4" again once it is closed.
            Assert.Equal(("", "4"), (during, after));
        }

        // a panel in other units than the drawing's: the dialog names the panel's unit
        [Fact]
        public void PanelEditJobNamesThePanelsUnitWhenItDiffersFromTheDrawings()
        {
            DtaFilePointer prt = Prt();
            // The panel's units are set to inches, which differ from the drawing's units here.
            prt.set(new object[] { "", "INSUNIT" }, (int)lUnit.kUnitsInches);
            DtaFilePointer.close(ref prt);
            string msg = null;
            Job("(ath_c3d_panel_edit_dial)", f => { msg = Ctrl<Label>(f, "msg_lbl").Text; Ctrl<Button>(f, "btn_Cancel").PerformClick(); });
            Assert.EndsWith(": Inches", msg);
        }

        // (ath_c3d_panel_edit_dial): insulation switched on for a spacer layer makes the layer an
        // insulation (GEN TYPE DM) of the layer's thickness
        [Fact]
        public void PanelEditJobMakesASpacerLayerAnInsulationOfItsThickness()
        {
            DtaFilePointer prt = Prt();
            prt.set(new object[] { "SN", 0, "MAT" }, "SPACE");
            prt.set(new object[] { "SN", 0, "D" }, 20.0);
            DtaFilePointer.close(ref prt);
            bool kept = false;
            Assert.Equal("1", Job("(ath_c3d_panel_edit_dial)", f =>
            {
                // The checkbox is obtained through ElemDialogTests.Reveal. Reading it back after
                // ticking shows the dialog did not reset the tick.
                CheckBox ins = (CheckBox)ElemDialogTests.Reveal(f, "is_ins_chk");
                ins.Checked = true;
                // kept must be true: the tick has to survive for OK to store the insulation.
                kept = ins.Checked;
                Ctrl<Button>(f, "btn_OK").PerformClick();
            }));
            string type = "";
            double d = 0;
            prt = Prt();
            prt.get(new object[] { "SN", 0, "GEN", "TYPE" }, ref type);
            prt.get(new object[] { "SN", 0, "GEN", "D" }, ref d);
            DtaFilePointer.close(ref prt);
            Assert.True(kept);
            Assert.Equal("DM", type);
            Assert.Equal(20.0, d);
        }

        // (ath_c3d_panel_edit_dial) on the panel the LISP side hands it (EDIT_OBJ\PANEL)
        [Fact]
        public void PanelEditJobOpensOnThePanelsFirstLayerAndOkHandsBack1()
        {
            Assert.Equal("1", Job("(ath_c3d_panel_edit_dial)", f => Ctrl<Button>(f, "btn_OK").PerformClick()));
            int snr = -1;
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "SNR" }, ref snr);
            Assert.Equal(0, snr);
        }

        // (ath_c3d_panel_edit_dial), pane / air gap / pane with the gap current: the seal box ticked
        // and the seal picker's OK store the seal computed from the neighbours in the gap's SEAL
        [Fact]
        public void PanelEditJobStoresTheSealOfTheAirGapFromItsNeighbours()
        {
            DtaFilePointer prt = Prt();
            prt.set(new object[] { "SN", 1, "MAT" }, "SPACE");
            prt.set(new object[] { "SN", 1, "D" }, 16.0);
            prt.set(new object[] { "SN", 2, "MAT" }, "AL");
            prt.set(new object[] { "SN", 2, "D" }, 4.0);
            DtaFilePointer.close(ref prt);
            // SNR 1 makes the air gap current when the job opens its dialog.
            Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, 1);
            Job("(ath_c3d_panel_edit_dial)", f =>
            {
                // Ticking the seal box opens the seal picker, and its OK is answered inside the
                // nested callback before the panel dialog's OK.
                CplFormTests.AnswerOpened(() => Ctrl<CheckBox>(f, "is_seal_chk").Checked = true, p => Ctrl<Button>(p, "btn_OK").PerformClick());
                Ctrl<Button>(f, "btn_OK").PerformClick();
            });
            double szr = 0, gd1 = 0, ge1 = 0;
            prt = Prt();
            prt.get(new object[] { "SN", 1, "SEAL", "SZR" }, ref szr);
            prt.get(new object[] { "SN", 1, "SEAL", "GD1" }, ref gd1);
            prt.get(new object[] { "SN", 1, "SEAL", "GE1" }, ref ge1);
            DtaFilePointer.close(ref prt);
            // SZR is the gap's own thickness, 16.0. GD1 and GE1 come from its neighbours: layer 2
            // gives 4.0 and layer 0 gives 2.0.
            Assert.Equal(new[] { 16.0, 4.0, 2.0 }, new[] { szr, gd1, ge1 });
        }
}
}
