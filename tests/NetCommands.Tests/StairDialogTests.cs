using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalreLor;
using SolriNia.Dialoge;
using Xunit;

namespace NetCommands.Tests
{
    // the stair and banister dialogs over the engine's configuration (one settings folder a process)
    [Collection("Settings")]
    public class StairDialogTests
    {
        // runs body with an empty settings folder of its own
        static void WithSettings(Action body)
        {
            string dir = Path.Combine(Path.GetTempPath(), "stair-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("DALRELOR_SETTINGS", dir);
            CplNative.CfgReload();
            try
            {
                body();
            }
            finally
            {
                Environment.SetEnvironmentVariable("DALRELOR_SETTINGS", null);
                CplNative.CfgReload();
                Directory.Delete(dir, true);
            }
        }

        static T Find<T>(Form dlg, string name) where T : Control
        {
            return (T)dlg.Controls.Find(name, true)[0];
        }

        // a banister along 1000 then 500 (a corner), bars at most 120 apart
        static void StoreBanister()
        {
            VertexArray path = new VertexArray();
            path.append(new Vertex(new Point3d(0, 0, 0), new Point3d(1000, 0, 0)));
            path.append(new Vertex(new Point3d(1000, 0, 0), new Point3d(1000, 500, 0)));
            Main.cfgSet(new object[] { "*BANISTER*", "VL0" }, path);
            Main.cfgSet(new object[] { "*BANISTER*", "DMAX" }, 120.0);
            Main.cfgSet(new object[] { "*BANISTER*", "REL" }, "AXIS");
            DataItem bar = new DataItem();
            bar.set("AXIS", 90);
            Main.cfgSet(new object[] { "*BANISTER*", "BAR" }, bar);
        }

        [Fact]
        public void BanisterDlgCountsTheBarsOfItsPathAndOkGivesRet1()
        {
            WithSettings(() =>
            {
                StoreBanister();
                var dlg = new BanisterDlg();
                string nbr = null;
                CplFormTests.ShowAndAnswer(dlg, () => { nbr = Find<Label>(dlg, "nbrLbl").Text; Find<Button>(dlg, "btn_OK").PerformClick(); });
                // 1000 in 9 fields of 111.1 (10 bars), 500 in 5 fields of 100 (the corner bar shared)
                Assert.Equal("15", nbr);
                Assert.Equal(1, dlg.m_ret);
                int bars = 0;
                double dist = 0;
                Main.cfgGet(new object[] { "*BANISTER*", "BARS" }, ref bars);
                Main.cfgGet(new object[] { "*BANISTER*", "DIST" }, ref dist);
                Assert.Equal(15, bars);
                Assert.Equal(1000.0 / 9.0, dist, 6);
            });
        }

        [Fact]
        public void BanisterHiddenAxisSetsAndClearsItsBitBesideTheAngle()
        {
            WithSettings(() =>
            {
                StoreBanister();
                var dlg = new BanisterDlg();
                int hidden = 0, shown = 0;
                CplFormTests.ShowAndAnswer(dlg, () =>
                {
                    CheckBox chk = Find<CheckBox>(dlg, "hiddenChk");
                    Assert.True(chk.Checked);
                    chk.Checked = false;
                    dlg._banisterData.att_get("BAR").get("AXIS", ref hidden);
                    chk.Checked = true;
                    dlg._banisterData.att_get("BAR").get("AXIS", ref shown);
                    Find<Button>(dlg, "btn_Cancel").PerformClick();
                });
                Assert.Equal(90 | (int)ebanner.noaxi, hidden);
                Assert.Equal(90, shown);
                Assert.Equal(0, dlg.m_ret);
            });
        }

        // on a banister with no bar stored yet, the hidden-lines box stores its bit in a new bar
        [Fact]
        public void BanisterHiddenAxisWithoutAStoredBarStartsOne()
        {
            WithSettings(() =>
            {
                StoreBanister();
                Main.cfgSet(new object[] { "*BANISTER*", "BAR" }, null);
                var dlg = new BanisterDlg();
                int hidden = 0;
                CplFormTests.ShowAndAnswer(dlg, () =>
                {
                    Find<CheckBox>(dlg, "hiddenChk").Checked = false;
                    dlg._banisterData.att_get("BAR").get("AXIS", ref hidden);
                    Find<Button>(dlg, "btn_Cancel").PerformClick();
                });
                Assert.Equal((int)ebanner.noaxi, hidden);
            });
        }
    
        // Halbzeug picked in the Profil list makes the bar one (its installed INIT), which keeps its axis
        [Fact]
        public void BanisterProfilePickStartsTheBarOfThatKind()
        {
            WithSettings(() =>
            {
                StoreBanister();
                Main.cfgSet(new object[] { "*BANISTER*", "BAR", "TYPE" }, "DIN");
                var dlg = new BanisterDlg();
                CplFormTests.ShowAndAnswer(dlg, () =>
                {
                    Find<ComboBox>(dlg, "sourceCb").SelectedIndex = 1;
                    Find<Button>(dlg, "btn_OK").PerformClick();
                });
                string type = null;
                int axis = 0;
                Main.cfgGet(new object[] { "*BANISTER*", "BAR", "TYPE" }, ref type);
                Main.cfgGet(new object[] { "*BANISTER*", "BAR", "AXIS" }, ref axis);
                Assert.Equal(1, dlg.m_ret);
                Assert.Equal("HLBZ", type);
                Assert.Equal(90, axis);
            });
        }

        // the stair job's dialog: without a page stored under *STAIR* MODE it stores COURSE, and
        // opens on that page the next time
        [Fact]
        public void StairDlgStoresTheCoursePageAndReopensOnIt()
        {
            WithSettings(() =>
            {
                string page = null, mode = null;
                var dlg = new StairDlg();
                CplFormTests.ShowAndAnswer(dlg, () => Find<Button>(dlg, "btn_OK").PerformClick());
                Main.cfgGet(new object[] { "*STAIR*", "MODE" }, ref mode);
                Assert.Equal("COURSE", mode);
                Assert.Equal(1, dlg.m_ret);

                dlg = new StairDlg();
                CplFormTests.ShowAndAnswer(dlg, () => { page = Find<TabControl>(dlg, "TabCtrl").SelectedTab.Name; Find<Button>(dlg, "btn_Cancel").PerformClick(); });
                Assert.Equal("course_tab", page);
                Assert.Equal(0, dlg.m_ret);
            });
        }

        // runs body with an empty settings folder on the stair being edited (the drawing's
        // EDIT_OBJ\STAIR), emptied before and after: the drawing's objects outlive a test
        static void WithStair(Action<DtaFilePointer> body)
        {
            WithSettings(() =>
            {
                DtaFilePointer fp = DtaFilePointer.open(DtaType.DTA_DATA, DtaFilePointer.kReadWrite, Main.dictObj(new[] { "EDIT_OBJ", "STAIR" }, true));
                fp.set(null, new DataItem());
                try
                {
                    body(fp);
                }
                finally
                {
                    fp.set(null, new DataItem());
                }
            });
        }

        // flight c of the stair: straight, 500 long, 1000 wide, 360 high
        static void StoreFlight(DtaFilePointer fp, int c)
        {
            fp.lobjSet(new object[] { "C", c, "TYPE" }, "COURSE");
            fp.lobjSet(new object[] { "C", c, "HEIGHT" }, 360.0);
            fp.lobjSet(new object[] { "C", c, "SEGM", 0, "LEN", "SIDE" }, "A");
            fp.lobjSet(new object[] { "C", c, "SEGM", 0, "LEN", "A" }, 500.0);
            fp.lobjSet(new object[] { "C", c, "SEGM", 0, "WIDTH" }, 1000.0);
            fp.lobjSet(new object[] { "C", c, "SEGM", 0, "SIDE" }, "R");
        }

        // the flight table shows each flight's own start and end step
        [Fact]
        public void StairDlgFlightTableShowsEachFlightsStartAndEndStep()
        {
            WithStair(fp =>
            {
                // the first flight starts and ends with a riser (S), the second with a tread (A)
                foreach (int c in new[] { 0, 1 })
                {
                    StoreFlight(fp, c);
                    fp.lobjSet(new object[] { "C", c, "START", "STEP" }, c == 0 ? "S" : "A");
                    fp.lobjSet(new object[] { "C", c, "END", "STEP" }, c == 0 ? "S" : "A");
                }
                Main.cfgSet(new object[] { "*STAIR*", "MODE" }, "COURSE");
                Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, "COURSE");
                string start = null, end = null;
                var dlg = new StairDlg();
                CplFormTests.ShowAndAnswer(dlg, () =>
                {
                    DataGridView lst = Find<DataGridView>(dlg, "c_lst_dgv");
                    start = lst.Rows[1].Cells[6].Value.ToString();
                    end = lst.Rows[1].Cells[7].Value.ToString();
                    Find<Button>(dlg, "btn_Cancel").PerformClick();
                });
                Assert.Equal("A", start);
                Assert.Equal("A", end);
            });
        }

        // a row of the segment list entered while the flight's course data (kFlightCourse, which the
        // list's action reads) holds no segment for it chooses none: the dialog stays up
        [Fact]
        public void StairDlgSegmentRowWithoutASegmentChoosesNone()
        {
            WithStair(fp =>
            {
                StoreFlight(fp, 0);
                Main.cfgSet(new object[] { "*STAIR*", "MODE" }, "COURSE");
                Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, "COURSE");
                Main.cfgSet(new object[] { "*STAIR*", "COURSE_POPUP" }, "SEGM");
                int rows = 0;
                var dlg = new StairDlg();
                CplFormTests.ShowAndAnswer(dlg, () =>
                {
                    DataGridView lst = Find<DataGridView>(dlg, "segm_lst_dgv");
                    rows = lst.Rows.Count;
                    lst.CurrentCell = lst.Rows[0].Cells[1];
                    Find<Button>(dlg, "btn_Cancel").PerformClick();
                });
                Assert.Equal(1, rows);
                Assert.Equal(0, dlg.m_ret);
            });
        }

        // a flight that ends on a landing of input outline (CTYPE INPUT) without a stored arrive
        // line is calculated, the landing giving no end point
        [Fact]
        public void StairCalcTakesALastInputLandingWithoutArriveLine()
        {
            WithStair(fp =>
            {
                StoreFlight(fp, 0);
                fp.lobjSet(new object[] { "C", 1, "TYPE" }, "PLATFORM");
                fp.lobjSet(new object[] { "C", 1, "CTYPE" }, "INPUT");
                fp.lobjSet(new object[] { "C", 1, "CONS" }, "LANDING");
                fp.lobjSet(new object[] { "C", 1, "INPUT", "OUTL" }, Main.gOutline(1, new Vector3d(), 1000, 800));
                DataItem calc = StairDlg.cpl_stair_calc(fp);
                Assert.NotNull(calc.get(new object[] { "C", 1 }));
                Assert.Null(calc.get(new object[] { "C", 1, "END", "POINT" }));
            });
        }

        // a spindle flight with a landing: NA counts the landing as a tread, so the flight has NA
        // treads in all, the landing one of them
        [Fact]
        public void StairCalcSpindleWithALandingLaysOutNaTreads()
        {
            WithStair(fp =>
            {
                fp.lobjSet(new object[] { "DEFAULT", "STEP", "S_MIN" }, 150.0);
                fp.lobjSet(new object[] { "DEFAULT", "STEP", "S_MAX" }, 200.0);
                fp.lobjSet(new object[] { "DEFAULT", "STEP", "VAL" }, 630.0);
                fp.lobjSet(new object[] { "DEFAULT", "COURSE", "WALK_D" }, 400.0);
                fp.lobjSet(new object[] { "C", 0, "TYPE" }, "SPINDLE");
                fp.lobjSet(new object[] { "C", 0, "HEIGHT" }, 1800.0);
                fp.lobjSet(new object[] { "C", 0, "ANG" }, 1.5 * Math.PI);
                fp.lobjSet(new object[] { "C", 0, "SEGM", 0, "SIDE" }, "L");
                fp.lobjSet(new object[] { "C", 0, "SPINDLE", "TYPE" }, "OV");
                fp.lobjSet(new object[] { "C", 0, "SPINDLE", "STEP" }, 100.0);
                fp.lobjSet(new object[] { "C", 0, "SPINDLE", "RADIUS" }, 1000.0);
                fp.lobjSet(new object[] { "C", 0, "LANDING", 0, "ANGLE" }, 0.3 * Math.PI);
                fp.lobjSet(new object[] { "C", 0, "LANDING", 0, "DIR" }, 0.25 * Math.PI);
                DataItem spindle = StairDlg.cpl_stair_calc_spindle(fp, 0);
                int na = 0;
                object[] steps = new object[0];
                Assert.True(spindle.get(new object[] { "PROP", "NA" }, ref na));
                spindle.get("STEP").getKeyList(ref steps);
                Assert.Equal(na, steps.Length);
            });
        }

        // a spiral flight 1 that starts with a tread (A) has its first tread at height 0, even
        // where flight 0 starts with a riser
        [Fact]
        public void StairCalcSpiralTakesTheStartStepOfItsOwnFlight()
        {
            WithStair(fp =>
            {
                fp.lobjSet(new object[] { "DEFAULT", "STEP", "S_MIN" }, 150.0);
                fp.lobjSet(new object[] { "DEFAULT", "STEP", "S_MAX" }, 200.0);
                fp.lobjSet(new object[] { "DEFAULT", "STEP", "VAL" }, 630.0);
                StoreFlight(fp, 0);
                fp.lobjSet(new object[] { "C", 0, "START", "STEP" }, "S");
                fp.lobjSet(new object[] { "C", 1, "TYPE" }, "SPIRAL");
                fp.lobjSet(new object[] { "C", 1, "HEIGHT" }, 1800.0);
                fp.lobjSet(new object[] { "C", 1, "ANG" }, Math.PI);
                fp.lobjSet(new object[] { "C", 1, "RC" }, 300.0);
                fp.lobjSet(new object[] { "C", 1, "SEGM", 0, "WIDTH" }, 1000.0);
                fp.lobjSet(new object[] { "C", 1, "SEGM", 0, "SIDE" }, "L");
                fp.lobjSet(new object[] { "C", 1, "START", "STEP" }, "A");
                double h = -1;
                Assert.True(StairDlg.cpl_stair_calc_spiral(fp, 1).get(new object[] { "STEP", 1, "HEIGHT" }, ref h));
                Assert.Equal(0.0, h);
            });
        }

        // the style editor job hands back the edited parameters on OK, nothing on Cancel
        [Fact]
        public void StairStyleEditGivesItsParametersOnOkOnly()
        {
            WithSettings(() =>
            {
                Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "PARM", "DTOP", "VALUE" }, 40.0);
                Assert.Null(EditStyle("btn_Cancel"));
                DataItem parms = EditStyle("btn_OK");
                double dtop = 0;
                Assert.True(parms.get(new object[] { "DTOP", "VALUE" }, ref dtop));
                Assert.Equal(40.0, dtop);
            });
        }

        // (ath_stair_style_cs_vll) draws the flight the style editor's section *STAIR_STYLE_EDIT* holds;
        // its outlines go back to LISP as lists
        [Fact]
        public void StairStyleCsVllJobAnswersFromTheStyleEditSection()
        {
            WithSettings(() =>
            {
                Assert.Equal("nil", SettingsTests.Job("(ath_stair_style_cs_vll)", f => { }));
                DataItem flight = new DataItem();
                flight.set(new object[] { "PROP", "A" }, 0.28);
                flight.set(new object[] { "PROP", "S" }, 0.18);
                flight.set(new object[] { "PROP", "A_THICK" }, 0.04);
                flight.set("STEP", "A");
                Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "SIDE" }, "DEPART");
                Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "FLIGHT" }, flight);
                Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "LANDING", "CONS" }, "LANDING");
                string vll = SettingsTests.Job("(ath_stair_style_cs_vll)", f => { });
                // the first tread (0.28 deep, 0.04 thick) as a list of vertices (p1 p2 bulge)
                Assert.StartsWith("((\"STEPS\" (((0.0 -0.04 0.0) (0.28 -0.04 0.0) 0.0) ((0.28 -0.04 0.0) (0.28 0.0 0.0) 0.0)", vll);
            });
        }

        // (ath_stair_style_edit): 0.39 typed over the style's integer VALUE stays 0.39, a number
        [Fact]
        public void StairStyleEditJobKeepsATypedRealAsANumber()
        {
            WithSettings(() =>
            {
                object[] style = { "*ATH_STAIR_STYLES*", "S1", "WALL", "L", "DEPART", "LANDING", "PARM", "DTOP" };
                Main.cfgSet(CplArray.Append(style, "TILE"), "parm1");
                Main.cfgSet(CplArray.Append(style, "TYPE"), "F");
                Main.cfgSet(CplArray.Append(style, "DEC"), 2);
                Main.cfgSet(CplArray.Append(style, "VALUE"), 0);
                foreach (string[] kv in new[] { new[] { "STYLE", "S1" }, new[] { "MOUNT", "WALL" }, new[] { "LEAD", "L" }, new[] { "SIDE", "DEPART" } })
                    Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", kv[0] }, kv[1]);
                Main.cfgSet(new object[] { "*STAIR_STYLE_EDIT*", "LANDING", "CONS" }, "LANDING");
                string shown = null;
                string printed = SettingsTests.Job("(ath_stair_style_edit)", f =>
                {
                    TextBox tb = Find<TextBox>(f, "parm1_tb");
                    tb.Text = "0.39";
                    tb.Modified = true;
                    f.ValidateChildren();
                    shown = tb.Text;
                    Find<Button>(f, "btn_OK").PerformClick();
                });
                Assert.Equal("0.39", shown);
                // in feet, the base unit, from the drawing's millimetres
                Assert.Equal("((\"DTOP\" . 0.00128))", printed);
            });
        }

        static DataItem EditStyle(string button)
        {
            DataItem style = null;
            CplFormTests.AnswerOpened(() => style = StairStyleEditDlg.ath_stair_style_edit(), f => Find<Button>(f, button).PerformClick());
            return style;
        }

        // risers between s_min and s_max with the tread nearest the middle of a_min .. a_max;
        // a start tread adds one tread to the same length
        [Fact]
        public void StairCalcSChoosesTheRisersWhoseTreadIsNearestTheMiddle()
        {
            WithSettings(() =>
            {
                DataItem r = StairDlg.cpl_stair_calc_s(0, 2800, 3900, 180, 160, 300, 260, false, false);
                int n = 0, na = 0;
                double s = 0, a = 0;
                r.get("N", ref n); r.get("S", ref s); r.get("A", ref a); r.get("NA", ref na);
                Assert.Equal(16, n);
                Assert.Equal(175.0, s, 9);
                Assert.Equal(15, na);
                Assert.Equal(260.0, a, 9);
                r = StairDlg.cpl_stair_calc_s(0, 2800, 3900, 180, 160, 300, 260, true, false);
                r.get("NA", ref na); r.get("A", ref a);
                Assert.Equal(16, na);
                Assert.Equal(3900.0 / 16, a, 9);
            });
        }
    }
}
