/*
 * Tests the front dialogs and the static calculation helpers of FrontDlg against the drawing's
 * edited front (EDIT_OBJ\FRONT) and keys set through Main.cfgSet. The helpers build a front
 * through a DtaFilePointer and close it before a dialog opens. ShowAndAnswer then shows the dialog
 * modally: its answer action drives controls found by name and clicks OK or Cancel. After that the
 * test reopens the front and reads what was stored. Calculation tests call FrontDlg methods
 * directly and check distances, slices, arcs and node results against numbers traced from the
 * inputs. The "Settings" collection keeps these tests from running in parallel with the others in
 * that xUnit collection.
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
    // the front dialogs: receptor types, distances per mode, the dimension settings of the edited
    // front, the reset choice; each in a settings folder of its own
    [Collection("Settings")]
    public class FrontDialogTests : SettingsTests
    {
        // the front being edited (the drawing's EDIT_OBJ\FRONT), opened for writing
        static DtaFilePointer EditedFront()
        {
            // Each call opens a new read-write pointer on the same dictionary entry, and the
            // caller must close it with DtaFilePointer.close; the tests close it before a dialog
            // is shown and reopen it afterwards to read what the dialog wrote.
            Ename e = Main.dictObj(new[] { "EDIT_OBJ", "FRONT" }, true);
            return DtaFilePointer.open(DtaType.ATH_FRONT, DtaFilePointer.kReadWrite, e, null);
        }

        // the edited front, emptied: the drawing's objects outlive a test
        static DtaFilePointer NewFront()
        {
            DtaFilePointer fp = EditedFront();
            // A null path addresses the whole front, as fp.get(null) does in the join test, so
            // this replaces every key with an empty item.
            fp.set(null, new DataItem());
            return fp;
        }

        // an emptied edited front of 2000 x 2500: two fields side by side, "rows" fields high
        static DtaFilePointer TwoColumnFront(int rows)
        {
            DtaFilePointer fp = NewFront();
            fp.lobjSet(new object[] { "ROUGH", "WIDTH" }, 2000.0);
            fp.lobjSet(new object[] { "ROUGH", "HEIGHT" }, 2500.0);
            // One inner mullion and two spacings of 1000 each, which together fill the rough width
            // of 2000.
            fp.lobjSet(new object[] { "MULLION", "INT", "NBR" }, 1);
            fp.lobjSet(new object[] { "MULLION", "INT", "DIST", 0 }, 1000.0);
            fp.lobjSet(new object[] { "MULLION", "INT", "DIST", 1 }, 1000.0);
            fp.lobjSet(new object[] { "MULLION", "OUT", "WIDTH" }, 50.0);
            fp.lobjSet(new object[] { "MULLION", "INT", "WIDTH" }, 50.0);
            // The transom count is one less than the number of rows, with one spacing per row:
            // rows = 2 gives one transom and two spacings of 1250, and rows = 3 gives two transoms
            // and spacings of 833.33.
            fp.lobjSet(new object[] { "TRANSOM", "INT", "NBR" }, rows - 1);
            for (int i = 0; i < rows; i++)
                fp.lobjSet(new object[] { "TRANSOM", "INT", "DIST", i }, 2500.0 / rows);
            fp.lobjSet(new object[] { "TRANSOM", "INT", "WIDTH" }, 50.0);
            return fp;
        }

        // opens dlg modally; answer runs on it once it shows
        static void ShowAndAnswer(Form dlg, Action answer)
        {
            // The handler is declared first so the lambda can unsubscribe itself, and answer
            // therefore runs at most once. BeginInvoke posts answer to the dialog's message loop,
            // so it runs after Shown returns and inside ShowDialog's modal loop. ShowDialog only
            // returns once answer closes the dialog, for example with an OK or Cancel click;
            // otherwise the test hangs.
            EventHandler shown = null;
            shown = (s, e) => { dlg.Shown -= shown; dlg.BeginInvoke(answer); };
            dlg.Shown += shown;
            dlg.ShowDialog();
        }

        static T Find<T>(Form dlg, string name) where T : Control
        {
            // The true argument searches nested containers as well, and the first match is taken.
            // A name with no match throws IndexOutOfRangeException, and a control of another type
            // throws InvalidCastException.
            return (T)dlg.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ReceptorTypesListHeadSillLeftRightWithTheCatalogueTexts()
        {
            // Writes a single catalogue entry into the test's own settings folder (dir from the
            // base class); CfgReload reads it in, so HEAD gets the text from the file and SILL
            // keeps a text the file does not set.
            File.WriteAllLines(Path.Combine(dir, "msg.txt"), new[] { "ATH_FRONT_171=Head" });
            CplNative.CfgReload();
            DataItem types = FrontDlg.cpl_front_receptor_types();
            object[] keys = new object[0];
            // The whole key list is compared, so the order HEAD, SILL, LEFT, RIGHT is part of what
            // is checked.
            types.getKeyList(ref keys);
            Assert.Equal(new object[] { "HEAD", "SILL", "LEFT", "RIGHT" }, keys);
            string head = "", sill = "";
            types.get("HEAD", ref head);
            types.get("SILL", ref sill);
            Assert.Equal("Head", head);
            Assert.Equal("Unten", sill);
        }

        [Fact]
        public void MullionDistancesPerModeTakeGapReceptorAndBarWidths()
        {
            DtaFilePointer fp = NewFront();
            // Two spacings, 1200 and 800, so the axis list has three entries, 0 to 2.
            fp.lobjSet(new object[] { "MULLION", "INT", "DIST" }, new DataItem());
            fp.lobjSet(new object[] { "MULLION", "INT", "DIST", 0 }, 1200.0);
            fp.lobjSet(new object[] { "MULLION", "INT", "DIST", 1 }, 800.0);
            fp.lobjSet(new object[] { "MULLION", "OUT", "WIDTH" }, 60.0);
            fp.lobjSet(new object[] { "MULLION", "INT", "WIDTH" }, 50.0);
            fp.lobjSet(new object[] { "GAP", "LEFT" }, 10.0);
            fp.lobjSet(new object[] { "RECEPTOR", "LEFT", "NBR" }, true);
            fp.lobjSet(new object[] { "RECEPTOR", "LEFT", "DEDUCTION" }, 5.0);

            // axes: gap + deduction + half the outer mullion, then each spacing added
            DataItem axis = FrontDlg.cpl_front_dist_to_mode(fp, "MULLION", "AXIS");
            double a0 = 0, a2 = 0;
            axis.get(0, ref a0);
            axis.get(2, ref a2);
            // Traced: gap 10 + left deduction 5 + half the outer mullion 60/2 = 45; then 45 + 1200
            // + 800 = 2045 for the third axis.
            Assert.Equal(45.0, a0);
            Assert.Equal(2045.0, a2);

            // openings: the spacing less half of each bounding mullion; a DIFFER width counts
            fp.lobjSet(new object[] { "MULLION", "DIFFER", 1, "WIDTH" }, 70.0);
            // DIFFER 1 gives the inner mullion between the two openings a width of 70 instead of
            // the inner width 50, so 35 is taken from each side of it: 1200 - 30 - 35 = 1135 and
            // 800 - 35 - 30 = 735.
            DataItem dlo = FrontDlg.cpl_front_dist_to_mode(fp, "MULLION", "DLO");
            double d0 = 0, d1 = 0;
            dlo.get(0, ref d0);
            dlo.get(1, ref d1);
            Assert.Equal(1200.0 - 30.0 - 35.0, d0);
            Assert.Equal(800.0 - 35.0 - 30.0, d1);
            DtaFilePointer.close(ref fp);
        }

        [Fact]
        public void InputCheckTriesEqualReceptorsTogetherLeavesTheFrontAndAsksForTheMullionsOnly()
        {
            DtaFilePointer fp = NewFront();
            fp.lobjSet(new object[] { "ROUGH", "WIDTH" }, 2000.0);
            fp.lobjSet(new object[] { "ROUGH", "HEIGHT" }, 2500.0);
            fp.lobjSet(new object[] { "MULLION", "OUT", "WIDTH" }, 50.0);
            fp.lobjSet(new object[] { "TRANSOM", "INT", "WIDTH" }, 50.0);
            fp.lobjSet(new object[] { "RECEPTOR", "EQUAL" }, true);
            fp.lobjSet(new object[] { "RECEPTOR", "LEFT", "NBR" }, true);
            bool tran = false, mull = false;
            // The path and value are those a dialog edit would store; the method returns whether
            // the value is accepted and sets the two flags for whether transoms or mullions are
            // affected.
            Assert.True(FrontDlg.cpl_front_chk_input(fp, new object[] { "RECEPTOR", "HEAD", "DEDUCTION" }, 5.0, ref tran, ref mull));
            // only the left receptor is in use: its deduction moves the mullions, not the transoms
            Assert.True(mull);
            Assert.False(tran);
            // the check tries the value on all four receptors and puts the front back
            double d = 0;
            // lobjGet returns false for a path that holds no value.
            Assert.False(fp.lobjGet(new object[] { "RECEPTOR", "SILL", "DEDUCTION" }, ref d));
            DtaFilePointer.close(ref fp);
        }

        [Fact]
        public void DimensionSettingsDialogStoresTheFlagsAndAxesOffTakeTheAxisChainOff()
        {
            DtaFilePointer fp = NewFront();
            // Preset state: width dimension off, and the axis and axis-row flags on, so the
            // dialog's loading and saving can both be seen.
            fp.lobjSet(new object[] { "SETTING", "DIM", "WIDTH", "MAKE" }, 0);
            fp.lobjSet(new object[] { "SETTING", "DIM", "AXIS", "MAKE" }, 1);
            fp.lobjSet(new object[] { "SETTING", "DIM", "AXRO", "MAKE" }, 1);
            DtaFilePointer.close(ref fp);

            var dlg = new FrontDimControlDlg();
            bool widthShown = true;
            ShowAndAnswer(dlg, () =>
            {
                // The box is read before it is changed, which shows that the stored 0 was loaded
                // as unchecked.
                widthShown = Find<CheckBox>(dlg, "chk_is_width").Checked;
                Find<CheckBox>(dlg, "chk_is_width").Checked = true;
                Find<CheckBox>(dlg, "chk_is_axis").Checked = false;
                Find<Button>(dlg, "btn_OK").PerformClick();
            });
            Assert.False(widthShown);

            fp = EditedFront();
            int width = -1, axis = -1, axro = -1;
            fp.lobjGet(new object[] { "SETTING", "DIM", "WIDTH", "MAKE" }, ref width);
            fp.lobjGet(new object[] { "SETTING", "DIM", "AXIS", "MAKE" }, ref axis);
            fp.lobjGet(new object[] { "SETTING", "DIM", "AXRO", "MAKE" }, ref axro);
            DtaFilePointer.close(ref fp);
            Assert.Equal(1, width);
            Assert.Equal(0, axis);
            // No control for AXRO was touched, yet it went from 1 to 0 together with the axis
            // flag.
            Assert.Equal(0, axro);
        }

        [Fact]
        public void InfillDialogGivesTheActiveFieldsInfillToTheChosenCellsOnly()
        {
            // Cell 0,0 is the active field and carries infill A; entries 1,0 and 1,1 are each
            // sized 1 by 1 and start without infill.
            DtaFilePointer fp = TwoColumnFront(2);
            fp.lobjSet(new object[] { "FIELD", 0, 0, "HOR" }, 1);
            fp.lobjSet(new object[] { "FIELD", 0, 0, "VER" }, 1);
            fp.lobjSet(new object[] { "FIELD", 0, 0, "INFILL", "NAME" }, "A");
            foreach (int row in new[] { 0, 1 })
            {
                fp.lobjSet(new object[] { "FIELD", 1, row, "HOR" }, 1);
                fp.lobjSet(new object[] { "FIELD", 1, row, "VER" }, 1);
            }
            DtaFilePointer.close(ref fp);
            // FIELD_CLASS and ACT_FIELD tell the dialog which class and which entry are active,
            // here field 0, whose infill is copied.
            Main.cfgSet(new object[] { "*FRONT*", "FIELD_CLASS" }, "FIELD");
            Main.cfgSet(new object[] { "*FRONT*", "ACT_FIELD" }, 0);

            var dlg = new FrontInfillDlg();
            ShowAndAnswer(dlg, () =>
            {
                // all cells come chosen; the upper row (listed first) is left out
                Find<ListBox>(dlg, "lb_ver").SetSelected(0, false);
                Find<Button>(dlg, "btn_OK").PerformClick();
            });

            fp = EditedFront();
            string name = "";
            // Only cell 1,0 stayed selected and so got name A; cell 1,1 was deselected and has no
            // INFILL item at all.
            fp.lobjGet(new object[] { "FIELD", 1, 0, "INFILL", "NAME" }, ref name);
            DataItem upper = fp.get(new object[] { "FIELD", 1, 1, "INFILL" });
            DtaFilePointer.close(ref fp);
            Assert.Equal("A", name);
            Assert.Null(upper);
        }

        // a knee-wall with a head-wall in the row right above it is refused on either's page
        [Theory]
        [InlineData("KNEWALL", "lbl_field_msg_knewall")]
        [InlineData("HEADWALL", "lbl_field_msg_headwall")]
        public void KneeWallRightBelowAHeadWallIsRefused(string cls, string label)
        {
            // A two-row front with a knee-wall and a head-wall entry, each 1 by 1, so either page
            // finds the other wall next to it.
            DtaFilePointer fp = TwoColumnFront(2);
            foreach (string wall in new[] { "KNEWALL", "HEADWALL" })
            {
                fp.lobjSet(new object[] { wall, 0, 0, "HOR" }, 1);
                fp.lobjSet(new object[] { wall, 0, 0, "VER" }, 1);
            }
            DtaFilePointer.close(ref fp);
            // MODE FIELD opens the dialog on its field pages, and FIELD_CLASS picks which wall
            // page is active, so the label checked matches cls.
            Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "FIELD");
            Main.cfgSet(new object[] { "*FRONT*", "FIELD_CLASS" }, cls);
            Main.cfgSet(new object[] { "*FRONT*", "ACT_FIELD" }, 0);

            var dlg = new FrontDlg();
            string msg = null;
            ShowAndAnswer(dlg, () =>
            {
                msg = Find<Label>(dlg, label).Text;
                Find<Button>(dlg, "btn_Cancel").PerformClick();
            });
            // The label must hold the catalogue text Main.msgGet returns for ATH_FRONT_CS_005 with
            // the given second argument.
            Assert.Equal(Main.msgGet("ATH_FRONT_CS_005", "Unzul\u00e4ssig"), msg);
        }

        // choosing "Standard" as a notch of a join takes the stored notch away, on either bar
        [Fact]
        public void JoinStandardNotchRemovesTheStoredNotch()
        {
            // Two bar handles; each bar's own data gets a notch K with a label, so the join's
            // notch combos have a stored notch to offer.
            Ename cont = new Ename { e0 = 70, e1 = 1 }, adj = new Ename { e0 = 71, e1 = 1 };
            DtaFilePointer fp;
            foreach (Ename bar in new[] { cont, adj })
            {
                fp = DtaFilePointer.lobjOpen(bar, null, DtaFilePointer.kReadWrite);
                fp.set(new object[] { "NOTCH", "K", "LABEL" }, "Klinkung");
                DtaFilePointer.close(ref fp);
            }
            // The join path uses the two handles themselves as keys, continuous bar first and then
            // the adjoining one.
            object[] join = { "ATTACH", "L_JOIN", "BAR", cont, adj };
            fp = TwoColumnFront(1);
            foreach (string side in new[] { "ADJ", "CONT" })
            {
                // Both sides of the join get cut S and notch K, so each combo starts on a stored
                // notch.
                fp.lobjSet(join.Concat(new object[] { side, "S", "CUT" }).ToArray(), "S");
                fp.lobjSet(join.Concat(new object[] { side, "S", "NOTCH" }).ToArray(), "K");
            }
            // The whole front is taken as one item and written unchanged into both the MDL and
            // AUTO data of the same entity.
            DataItem front = fp.get(null);
            DtaFilePointer.close(ref fp);
            // the join page reads the edited front as MDL and writes it as AUTO
            Ename e = Main.dictObj(new[] { "EDIT_OBJ", "FRONT" }, true);
            foreach (DtaType t in new[] { DtaType.MDL, DtaType.AUTO })
            {
                fp = DtaFilePointer.open(t, DtaFilePointer.kReadWrite, e, null);
                fp.set(null, front);
                DtaFilePointer.close(ref fp);
            }
            Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "JOIN");
            // Join type L matches the L_JOIN key under which the join was stored.
            Main.cfgSet(new object[] { "*FRONT*", "JOIN", "TYPE" }, "L");

            var dlg = new FrontPlusDlg();
            DataItem adjNotch = null, contNotch = null;
            ShowAndAnswer(dlg, () =>
            {
                // the first entry of each list is "Standard"
                Find<ComboBox>(dlg, "notch0Cb").SelectedIndex = 0;
                Find<ComboBox>(dlg, "notch1Cb").SelectedIndex = 0;
                // The AUTO data is read while the dialog is still open and before Cancel, so the
                // check sees what choosing the combo entries wrote at once, not something written
                // on OK.
                fp = DtaFilePointer.open(DtaType.AUTO, DtaFilePointer.kRead, e, null);
                adjNotch = fp.get(join.Concat(new object[] { "ADJ", "S", "NOTCH" }).ToArray());
                contNotch = fp.get(join.Concat(new object[] { "CONT", "S", "NOTCH" }).ToArray());
                DtaFilePointer.close(ref fp);
                Find<Button>(dlg, "btn_Cancel").PerformClick();
            });
            Assert.Null(adjNotch);
            Assert.Null(contNotch);
        }

        [Fact]
        public void ResetDialogGivesFullResetByDefaultAssembliesOnItsSecondChoice()
        {
            var full = new FrontResetDlg();
            ShowAndAnswer(full, () => Find<Button>(full, "btn_OK").PerformClick());
            // OK with nothing changed returns 1.
            Assert.Equal(1, full.m_ret);

            var assemblies = new FrontResetDlg();
            ShowAndAnswer(assemblies, () =>
            {
                // The second radio button makes OK return 2.
                Find<RadioButton>(assemblies, "mode2").Checked = true;
                Find<Button>(assemblies, "btn_OK").PerformClick();
            });
            Assert.Equal(2, assemblies.m_ret);
        }

        [Fact]
        public void SillMitreStartsAtTheInnerCornerOfSillAndPost()
        {
            // A sill bar 50 wide and an outer mullion (post) 60 wide.
            DtaFilePointer fp = NewFront();
            fp.lobjSet(new object[] { "TRANSOM", "SILL", "NBR" }, true);
            fp.lobjSet(new object[] { "TRANSOM", "SILL", "WIDTH" }, 50.0);
            fp.lobjSet(new object[] { "MULLION", "OUT", "WIDTH" }, 60.0);
            // the frame: sill, right, head, left (counter-clockwise)
            VertexArray frame = new VertexArray().fromPoints(new Point3dArray().append(new Point3d(0, 0)).append(new Point3d(2000, 0))
                .append(new Point3d(2000, 2500)).append(new Point3d(0, 2500)), true);
            Vertex slice = null;
            Assert.True(FrontDlg.cpl_front_sill_mitre(fp, frame, "LEFT", ref slice));
            DtaFilePointer.close(ref fp);
            // The slice runs from the inner corner (60, 50) to (10, 0): 50 across and 50 down, a
            // 45° line that ends on the frame's bottom edge.
            Assert.Equal(new[] { 60.0, 50.0, 10.0, 0.0 }, new[] { slice.p1.x, slice.p1.y, slice.p2.x, slice.p2.y }.Select(x => Math.Round(x, 9)));
        }

        [Fact]
        public void MullionSliceUnderASlopedHeadSpansTheMullionWidthOnly()
        {
            // A vertical mullion axis at x = 1000 with width 50 under a head line that rises from
            // y 2400 to 2500; the slice spans x 1000 - 25 to 1000 + 25.
            Vertex slice = FrontDlg.cpl_front_mullion_slice_vx(new Vertex(new Point3d(1000, 0), new Point3d(1000, 2500)), 50.0,
                new Vertex(new Point3d(0, 2400), new Point3d(2000, 2500)));
            Assert.Equal(new[] { 975.0, 1025.0 }, new[] { slice.p1.x, slice.p2.x }.Select(x => Math.Round(x, 9)));
        }

        [Fact]
        public void SideOffsetsWidenARectangularOutlineWhichStaysClosed()
        {
            VertexArray rect = new VertexArray().fromPoints(new Point3dArray().append(new Point3d(0, 0)).append(new Point3d(2000, 0))
                .append(new Point3d(2000, 2500)).append(new Point3d(0, 2500)), true);
            // The corners show the first four numbers as sill, right, head and left offsets: (0,0)
            // moves to (-40,-10) and (2000,2500) to (2020,2530), and the outline keeps its four
            // vertices.
            VertexArray vl = FrontDlg.apply_offset(rect, 10.0, 20.0, 30.0, 40.0, 30.0);
            Assert.True(vl.isClosed());
            Assert.Equal(new[] { 4.0, -40.0, -10.0, 2020.0, 2530.0 },
                new[] { vl.len(), vl.getVertex(0).p1.x, vl.getVertex(0).p1.y, vl.getVertex(2).p1.x, vl.getVertex(2).p1.y }.Select(x => Math.Round(x, 9)));
        }

        [Fact]
        public void ArchOfEqualSidesBelowTheHeightRisesToTheFullHeight()
        {
            DtaFilePointer fp = NewFront();
            fp.lobjSet(new object[] { "ROUGH", "WIDTH" }, 2000.0);
            fp.lobjSet(new object[] { "ROUGH", "HEIGHT" }, 2500.0);
            fp.lobjSet(new object[] { "ROUGH", "LEFT" }, 2000.0);
            fp.lobjSet(new object[] { "ROUGH", "RIGHT" }, 2000.0);
            // Sides of 2000 under a rough height of 2500 leave an arch rise of 2500 - 2000 = 500.
            Assert.Equal(500.0, FrontDlg.cpl_front_calc_arch(fp, false), 6);
            DtaFilePointer.close(ref fp);
        }

        [Fact]
        public void ArchedHeadBarIsStretchedAlongItsOwnCircle()
        {
            DtaFilePointer fp = NewFront();
            DataItem erg = new DataItem();
            // the head axis: an arc from (0,2000) over (1000,2500) to (2000,2000), centre (1000,1250)
            FrontDlg.cpl_front_calc_transom(fp, ref erg, "HEAD", 0, new VertexArray(new Vertex(new Point3d(0, 2000), new Point3d(2000, 2000), -0.5)), 50.0, null, null, null);
            DtaFilePointer.close(ref fp);
            Vertex2Array vll = new Vertex2Array();
            Assert.True(erg.get(new object[] { "HEAD", 0, "VLL" }, ref vll));
            Point3d c = vll.getVertexArray(0).getVertex(0).center();
            // The first vertex of the bar's first outline has the same centre as the axis arc, so
            // the bar follows that circle and is not replaced by a chord.
            Assert.Equal(new[] { 1000.0, 1250.0 }, new[] { c.x, c.y }.Select(x => Math.Round(x, 6)));
        }

        [Fact]
        public void ReceptorAxesThatDoNotMeetGiveNoCornerNode()
        {
            DataItem obj = new DataItem();
            obj.set(new object[] { "RECEPTOR", "LEFT", "NBR" }, true);
            obj.set(new object[] { "RECEPTOR", "HEAD", "NBR" }, true);
            // the left receptor ends 1000 below the head receptor's line, which starts 90 right of it
            Main.cfgSet(new object[] { "*FRONT_CALC*", "RECEPTOR", "LEFT", "AXIS" }, new VertexArray(new Vertex(new Point3d(10, 0), new Point3d(10, 1000))));
            Main.cfgSet(new object[] { "*FRONT_CALC*", "RECEPTOR", "HEAD", "AXIS" }, new VertexArray(new Vertex(new Point3d(100, 2490), new Point3d(1900, 2490))));
            FrontDlg.front_calc_nodes(ref obj);
            Assert.Null(Main.cfgGet(new object[] { "*FRONT_NODES*", "L_JOIN", "RECEPTOR LEFT 0" }));
        }

        [Fact]
        public void TransomAxisIsLeftWholeBySliceThatDoesNotCrossIt()
        {
            DtaFilePointer fp = NewFront();
            DataItem erg = new DataItem();
            // the slice reaches down into the bar but stops above its axis: it crosses only the axis' line
            FrontDlg.cpl_front_calc_transom(fp, ref erg, "SILL", 0, new VertexArray(new Vertex(new Point3d(0, 25), new Point3d(2000, 25))), 50.0,
                new Vertex(new Point3d(100, 100), new Point3d(100, 30)), null, null);
            DtaFilePointer.close(ref fp);
            VertexArray axis = new VertexArray();
            Assert.True(erg.get(new object[] { "SILL", 0, "AXIS" }, ref axis));
            // The axis still starts at x 0 and is not cut back to the slice at x 100.
            Assert.Equal(0.0, axis.getVertex(0).p1.x, 9);
        }

        [Fact]
        public void FrontDialogOpensOnTheEditedFrontKeepsItsBarsAndCancelGivesNothing()
        {
            DtaFilePointer fp = TwoColumnFront(1);
            DtaFilePointer.close(ref fp);

            var dlg = new FrontDlg();
            ShowAndAnswer(dlg, () => Find<Button>(dlg, "btn_Cancel").PerformClick());
            // Cancel returns 0.
            Assert.Equal(0, dlg.m_ret);
            fp = EditedFront();
            int mul = 0, tra = -1;
            fp.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref mul);
            fp.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref tra);
            DtaFilePointer.close(ref fp);
            // starting the dialog (its lists cleared and refilled) takes no bar away
            Assert.Equal(1, mul);
            // tra starts at -1, so reading 0 shows the zero transom count is still stored and was
            // not dropped.
            Assert.Equal(0, tra);
        }

        [Fact]
        public void TransomAxesWithoutSillStartPastTheSillGapAndReceptor()
        {
            DtaFilePointer fp = NewFront();
            fp.lobjSet(new object[] { "TRANSOM", "INT", "NBR" }, 1);
            fp.lobjSet(new object[] { "TRANSOM", "INT", "DIST", 0 }, 1000.0);
            fp.lobjSet(new object[] { "GAP", "SILL" }, 10.0);
            fp.lobjSet(new object[] { "RECEPTOR", "SILL", "NBR" }, 1);
            fp.lobjSet(new object[] { "RECEPTOR", "SILL", "DEDUCTION" }, 20.0);
            // No sill bar is set, so no half bar width is added; the first axis is just gap 10 +
            // deduction 20 = 30, and the next is 30 + 1000 = 1030.
            DataItem axis = FrontDlg.cpl_front_dist_to_mode(fp, "TRANSOM", "AXIS");
            DtaFilePointer.close(ref fp);
            double a0 = 0, a1 = 0;
            axis.get(0, ref a0);
            axis.get(1, ref a1);
            // the first axis lies past gap and deduction, as the next ones do: 1000 apart
            Assert.Equal(30.0, a0);
            Assert.Equal(1030.0, a1);
        }

        [Fact]
        public void HorizontalSectionShowsTheInnerTransomsInEachOfTheirDepths()
        {
            // Three rows give two inner transoms, each crossing both bays; DIFFER 1 gives one of
            // them width and depth 50, and the other keeps depth 80.
            DtaFilePointer fp = TwoColumnFront(3);
            fp.lobjSet(new object[] { "SETTING", "DRAW", "SECT_HOR" }, true);
            fp.lobjSet(new object[] { "TRANSOM", "INT", "DEPTH" }, 80.0);
            fp.lobjSet(new object[] { "TRANSOM", "DIFFER", 1, "WIDTH" }, 50.0);
            fp.lobjSet(new object[] { "TRANSOM", "DIFFER", 1, "DEPTH" }, 50.0);
            // The full calculation writes the horizontal-section pieces into the *FRONT_CALC*
            // settings, read back below.
            FrontDlg.cpl_front_calc(fp);
            DtaFilePointer.close(ref fp);
            DataItem pieces = Main.cfgGet("*FRONT_CALC*", "SECT_HOR", "TRANSOM");
            object[] keys = new object[0];
            pieces.getKeyList(ref keys);
            var depths = keys.Select(k =>
            {
                VertexArray vl = new VertexArray();
                pieces.get(new object[] { k, "VL" }, ref vl);
                var ys = Enumerable.Range(0, vl.len()).Select(i => vl.getVertex(i).p1.y).ToArray();
                // A piece's depth is measured as the vertical extent of its outline's start
                // points.
                return Math.Round(ys.Max() - ys.Min(), 6);
            });
            // the first transom 50 deep, the second 80: both bays show both depths
            Assert.Equal(new[] { 50.0, 50.0, 80.0, 80.0 }, depths.OrderBy(d => d));
        }

        [Fact]
        public void GapOfAFrameWithoutHeadInsetIsTaken()
        {
            DtaFilePointer fp = TwoColumnFront(1);
            // The construction is set to FRAME, and the head transom width is given without any
            // head inset.
            fp.lobjSet("CONS", "FRAME");
            fp.lobjSet(new object[] { "GAP", "EQUAL" }, 1);
            fp.lobjSet(new object[] { "TRANSOM", "HEAD", "WIDTH" }, 50.0);
            double gap = 0;
            // no head inset stored counts as none: the gap fits, no warning refuses it
            CplFormTests.AnswerOpened(() => gap = FrontDlg.cpl_front_chk_gap_max(fp, "HEAD", 10.0), f => f.Close());
            DtaFilePointer.close(ref fp);
            // The requested gap of 10 comes back unchanged.
            Assert.Equal(10.0, gap);
        }

        [Fact]
        public void PanelLeaderEditOfAFrontWithoutStoredLeaderSettingsOpensTheLeaderDialog()
        {
            DtaFilePointer fp = TwoColumnFront(1);
            // The empty first key sets the front's own LABEL, which the leader edit works on.
            fp.set(new object[] { "", "LABEL" }, "F1");
            DtaFilePointer.close(ref fp);
            var dlg = new FrontDlg();
            bool asked = false;
            ShowAndAnswer(dlg, () =>
            {
                // The click handler may show the leader dialog modally and block, so a timer polls
                // every 50 ms from inside that nested loop for a form named EngineDlg, records
                // that it appeared and closes it, which lets the click return.
                var t = new Timer { Interval = 50 };
                t.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Name == "EngineDlg");
                    if (f != null) { t.Stop(); asked = true; f.Close(); }
                };
                t.Start();
                // Control.OnClick is protected, so it is called through reflection; it raises
                // Click directly, without the enabled and visible checks that PerformClick makes.
                // The finally block disposes the timer and cancels the front dialog even if the
                // click throws, so ShowDialog still returns.
                try { typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Button>(dlg, "btn_ldr_panel_edit"), new object[] { EventArgs.Empty }); }
                finally { t.Dispose(); Find<Button>(dlg, "btn_Cancel").PerformClick(); }
            });
            Assert.True(asked);
        }
    }
}
