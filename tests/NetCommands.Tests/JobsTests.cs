using System.Linq;
using AcadHost;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Point3d = Autodesk.AutoCAD.Geometry.Point3d;
using DalreLor;
using SolriNia.Interfaces;
using Xunit;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

// One host and one drawing per process, as in AutoCAD: tests that use them run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetCommands.Tests
{
    // The AutoCAD side: the drawing scene that the statik dialog and the project browser pick in,
    // with prompts answered by the next command-line line.
    public class JobsTests
    {
        readonly Host host = new Host { Output = new System.IO.StringWriter() };
        readonly Document doc = AcadApp.DocumentManager.MdiActiveDocument;

        static Ename Name(ObjectId id)
        {
            var e = new Ename();
            e.fromOldId(id.OldId);
            return e;
        }

        // a drawing object of the program, as the engine makes it (Main.obj_make), from generic data of "type"
        internal static ObjectId AddObject(string type)
        {
            DataItem gen = new DataItem();
            gen.set("TYPE", type);
            return new ObjectId(new System.IntPtr(Main.obj_make(gen, null).oldId()));
        }

        internal static ObjectId AddInsert(double x = 0, double y = 0)
        {
            Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                ObjectId block = ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.PaperSpace];
                ObjectId id = space.AppendEntity(new BlockReference(new Point3d(x, y, 0), block));
                tr.Commit();
                return id;
            }
        }

        // runs line on the host's command line; the dialog it opens is answered by clicking button once it is up
        internal static string RunAnswering(Host host, string line, string button)
        {
            string printed = null;
            CplFormTests.AnswerOpened(() => printed = host.Execute(line), f => CplFormTests.Click(f, button));
            return printed;
        }

        [Fact]
        public void LispArgumentsAndNestedListsGoThroughTheDispatcher()
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            Assert.Equal("T", host.Execute("(LispToCSharpToLisp1 T nil \"s\" 1 2.0)"));
            Assert.Equal("(\"Main List Item 1\" (\"Nested List Item 1\" \"Nested List Item 2\") \"Main List Item 2\")", host.Execute("(LispToCSharpToLisp2)"));
        }

        // a number argument may be typed as an integer: RB_ISNUM takes it, and RB_NUM reads it as a real
        [Fact]
        public void LispNumberArgumentMayBeAnInteger()
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            Assert.Equal("T", host.Execute("(LispToCSharpToLisp1 T nil \"s\" 1 2)"));
        }

        // one case a dialog job: the line, the button, what the host prints, and the
        // configuration value the job leaves (path|value, or "" for none)
        [Theory]
        [InlineData("(ath_elevation_dial)", "btn_Cancel", "0", "*ELEVATION*|MODE|MAIN")]
        [InlineData("(ath_obj_restore_dial T)", "btn_OK", "1", "")]
        public void DialogJobAnswersWithItsCodeAndLeavesItsSetting(string line, string button, string printed, string setting)
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            Assert.Equal(printed, RunAnswering(host, line, button));
            if (setting == "") return;
            string[] p = setting.Split('|');
            string v = null;
            Assert.True(Main.cfgGet(new object[] { p[0], p[1] }, ref v));
            Assert.Equal(p[2], v);
        }

        int ModelSpaceCount()
        {
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                var bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                return ((BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead)).Cast<object>().Count();
            }
        }

        // (ath_stik1): the load case dialog's OK puts the load case object into the drawing at the
        // insertion point typed next; (ath_stik_edit <ename>) opens the statik dialog on its load case
        [Fact]
        public void StatikJobPutsTheLoadCaseIntoTheDrawingOnOkAndEditOpensIt()
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            int before = ModelSpaceCount();
            host.TypeAhead("500,200,0");
            Assert.Equal("1", RunAnswering(host, "(ath_stik1)", "btn_OK"));
            Assert.Equal(before + 1, ModelSpaceCount());
            string made;
            var axis = new DBObjectCollection();
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                var bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
                var obj = (Entity)tr.GetObject(((BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead)).Cast<ObjectId>().Last(), OpenMode.ForRead);
                Assert.Equal("CysatorInsert", obj.GetRXClass().Name);
                Assert.True(obj.Visible);
                obj.Explode(axis);
                made = obj.Handle.ToString();
            }
            Assert.Equal(new Point3d(500, 200, 0), ((Line)axis[0]).StartPoint);
            string printed = null;
            bool statik = false, ok = false;
            double length = 0;
            CplFormTests.AnswerOpened(() => printed = host.Execute("(ath_stik_edit (handent \"" + made + "\"))"), f =>
            {
                statik = f is SolriNia.Dialoge.StatikDlg;
                ok = f.Controls.Find("btn_OK", true)[0].Enabled;
                ((SolriNia.Controls.cplTextBox)f.Controls.Find("TextBox_Bar_Laenge", true)[0]).getVal(ref length);
                CplFormTests.Click(f, "btn_Cancel");
            });
            Assert.True(statik);
            Assert.True(ok);
            Assert.Equal(2000.0, length);   // the user type's 2 m beam, as the dialog made it
            Assert.Equal("0", printed);
        }

        // an entity-name argument reaches the dialog as the object it is opened for
        [Fact]
        public void ObjLibTopDialogIsOpenedForTheEntityPassed()
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            ObjectId id = AddInsert();
            Ename got = null;
            string printed = null;
            CplFormTests.AnswerOpened(() => printed = host.Execute("(ath_obj_lib_top_dial (handent \"" + id.Handle + "\"))"), f => { got = ((SolriNia.Dialoge.ObjLibTopDlg)f).obj; CplFormTests.Click(f, "btn_OK"); });
            Assert.Equal("1", printed);
            Assert.Equal(id.OldId, got.oldId());
        }

        // each dialog job of AthCommands opens from the host's command line; Cancel hands back its code
        [Theory]
        [InlineData("(ath_banister_dial)", "0")]
        [InlineData("(ath_bar_sat_export_dial)", "0")]
        [InlineData("(ath_bar_prop_dial)", "0")]
        [InlineData("(ath_build_select_prod_dial)", "0")]
        [InlineData("(ath_dim_blk_label_dial)", "0")]
        [InlineData("(ath_dim_pos_dial)", "0")]
        [InlineData("(ath_ehseet_project_menu)", "nil")]
        [InlineData("(ath_ehseet_unfold_dim_menu)", "nil")]
        [InlineData("(ath_k3d_cons_dial)", "0")]
        [InlineData("(ath_ldr_anno_set_dial)", "0")]
        [InlineData("(ath_ldr_scales_dial)", "0")]
        [InlineData("(ath_logi_elem_import_prop_dial)", "0")]
        [InlineData("(ath_logi_elem_input_elevation_dial)", "0")]
        [InlineData("(ath_logi_obj_import_elevation_dial)", "0")]
        [InlineData("(ath_logi2_project_import_dial)", "0")]
        [InlineData("(ath_obj_lib_dial)", "0")]
        [InlineData("(ath_obj_lib_pieces_dial \"topic\")", "0")]
        [InlineData("(ath_opt_table_dial)", "0")]
        [InlineData("(ath_region_dial)", "0")]
        [InlineData("(ath_surface_edit_dial)", "0")]
        [InlineData("(ath_vp_deta_dial)", "0")]
        [InlineData("(ath_ifc_export_dial)", "0")]
        [InlineData("(ath_sheet_composite_tool)", "nil")]
        public void DialogJobOpensFromTheHostAndCancelHandsBackItsCode(string line, string printed)
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            Assert.Equal(printed, RunAnswering(host, line, "btn_Cancel"));
        }

        // the other jobs answer from the host's command line (a dialog they open is cancelled):
        // what the command line prints, or how it starts for a list
        [Theory]
        [InlineData("(ath_export_ifc)", "nil")]
        [InlineData("(ath_bar_workshop_att_binds \"CAPTION\" T)", "nil")]
        [InlineData("(ath_logi_elem_label_bar_menu)", "nil")]
        [InlineData("(ath_bar_cs_prop)", "nil")]
        [InlineData("(ath_bar_cut_types)", "((\"Z\" . ")]
        [InlineData("(ath_c3d_join_types)", "((\"T\" . \"T-Stoss\")")]
        [InlineData("(ath_front_dim_control_dial)", "nil")]
        [InlineData("(ath_front_receptor_types)", "((\"HEAD\" . ")]
        [InlineData("(ath_front_plus_join_types)", "nil")]
        [InlineData("(ath_front_plus_bar_types)", "((\"BAR\" . ")]
        [InlineData("(ath_outline_dial)", "nil")]
        [InlineData("(ath_panel_cs_prop)", "nil")]
        [InlineData("(ath_panel_tagging_list_dial)", "0")]
        [InlineData("(ath_panel_seal_select)", "nil")]
        [InlineData("(ath_panel_workshop_parts)", "nil")]
        [InlineData("(ath_panel_workshop_sym_lst)", "nil")]
        [InlineData("(ath_stair_style_edit)", "nil")]
        [InlineData("(ath_stair_style_cs_vll)", "nil")]
        [InlineData("(ath_stair_calc_beam_join)", "nil")]
        [InlineData("(ath_bgr_list_dial)", "0")]
        [InlineData("(ath_c3d_renumber_list)", "nil")]
        [InlineData("(ath_bar_cutline_dial)", "nil")]
        public void JobAnswersFromTheHost(string line, string printedStart)
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            Assert.StartsWith(printedStart, RunAnswering(host, line, "btn_Cancel"));
        }

        // ai_test: the program's own message box asks (its buttons inside the box), a standard one shows the answer
        [Fact]
        public void AiTestShowsTheAnswerOfTheProgramsMessageBox()
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            string shown = null;
            bool inBox = false;
            CplFormTests.AnswerOpened(() => host.Execute("(ai_test)"),
                f => { inBox = f.ClientRectangle.Contains(f.Controls.Find("btn_yes_all", true)[0].Bounds); CplFormTests.Click(f, "btn_yes_all"); },
                f => { shown = string.Join(" ", f.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Select(x => x.GetValue(f) as string)); f.Close(); });
            Assert.True(inBox);
            Assert.Contains("YesAll", shown);
        }

        // without an ERP system the ERP jobs answer no and the order search shows why and finds nothing
        [Fact]
        public void ErpJobsAnswerNoWithoutAnErpSystem()
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            Assert.Equal("nil", host.Execute("(bravatec_erp_api_available)"));
            Assert.Equal("nil", host.Execute("(cpl_erp_api_available)"));
            string printed = null;
            bool shown = false;
            CplFormTests.AnswerOpened(() => printed = host.Execute("(ath_erp_order_search \"4711\" \"K1\")"), f => { shown = true; f.Close(); });
            Assert.True(shown);
            Assert.Equal("\"\"", printed);
        }

        // the statik dialog cancelled gives -1; the project browser's show job only answers 0
        [Fact]
        public void StatikDialogCancelledGivesMinusOne()
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            Assert.Equal("-1", RunAnswering(host, "(ath_stik_dial)", "btn_Cancel"));
            Assert.Equal("0", host.Execute("(ath_project_browser_show)"));
        }

        // the test form of Module1 (a LISP function) and the command ath_test (the form shown without blocking)
        [Fact]
        public void TestFormsOpenFromTheFunctionAndTheCommand()
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            string title = null;
            CplFormTests.AnswerOpened(() => host.Execute("(ath_test)"), f => { title = f.GetType().Name; f.Close(); });
            Assert.Equal("TestForm", title);
            host.Execute("ath_test");
            var shown = System.Windows.Forms.Application.OpenForms.OfType<SolriNia.Dialoge.Vorlage>().Single();
            Assert.True(shown.Visible);
            shown.Close();
        }

        [Fact]
        public void StatikFavouriteIsNotRememberedWithoutItsEditObject()
        {
            host.Load(typeof(AthCommands).Assembly.Location);
            Assert.True(Main.cfgSet(new object[] { "*STIK*", "LASTTYPE" }, 7));
            Assert.Equal("0", host.Execute("(ath_stik_edit_obj_init 1)"));
            int last = 0;
            Assert.True(Main.cfgGet(new object[] { "*STIK*", "LASTTYPE" }, ref last));
            Assert.Equal(7, last);
        }

        [Fact]
        public void NavigateToFitsTheEntitiesInTheViewportWithAMargin()
        {
            var scene = new ACADScene(doc);
            scene.NavigateTo(new[] { Name(AddInsert(0, 0)), Name(AddInsert(10, 8)) }, false);
            var view = doc.Editor.GetCurrentView();
            // a 10 x 8 box in a square viewport: the window becomes 10 x 10, widened by the zoom factor 0.9
            Assert.Equal(10 / 0.9, view.Width, 6);
            Assert.Equal(10 / 0.9, view.Height, 6);
            Assert.Equal(5.0, view.Target.X, 6);
            Assert.Equal(4.0, view.Target.Y, 6);
        }

        // an action that fails inside ExecuteAsync (an export, say) leaves the document unlocked for the next one
        [Fact]
        public void SceneActionThatFailsLeavesTheDocumentUnlocked()
        {
            var scene = new ACADScene(doc);
            scene.ExecuteAsync(() => { throw new System.InvalidOperationException(); }).Wait();
            Assert.True(scene.LockDocument());
            scene.UnlockDocument();
        }

        [Fact]
        public void GetEntitiesListsOnlyTheProgramsObjects()
        {
            ObjectId bar = AddObject("BAR"), plain = AddInsert();
            var all = new ACADScene(doc).GetEntities().Select(e => e.oldId()).ToList();
            Assert.Contains(bar.OldId, all);
            Assert.DoesNotContain(plain.OldId, all);
        }

        [Fact]
        public void DistanceIsTakenFromTheNextLineAndCancelGivesMinusOne()
        {
            var scene = new ACADScene(doc);
            Scene3DErrorCode err;
            host.TypeAhead("0,0 3,4", "*Cancel*");
            Assert.Equal(5.0, scene.SelectDistance("Abstand:", out err));
            Assert.Equal(Scene3DErrorCode.NoError, err);
            Assert.Equal(-1.0, scene.SelectDistance("Abstand:", out err));
            Assert.Equal(Scene3DErrorCode.eUserCancel, err);

            // the auxiliary construction (ath_aux_constr) picks its distance the same way
            var aux = new RalvoNor.VMs.AuxiliaryConstrACADVM();
            host.TypeAhead("12.5", "*Cancel*");
            Assert.Equal(12.5, aux.GetDistance(""));
            Assert.Equal(-1.0, aux.GetDistance(""));
        }

        [Fact]
        public void SceneSelectionLeavesTheExcludedEntitiesOutAndRestoresTheirLayer()
        {
            ObjectId kept = AddInsert(), excluded = AddInsert();
            var scene = new ACADScene(doc);
            Scene3DErrorCode err;
            host.TypeAhead(kept.Handle + " " + excluded.Handle);
            var picked = scene.SelectEntities("Objekte:", null, out err, SelectionFilterType.eFilterNone, new[] { Name(excluded) });
            Assert.Equal(Scene3DErrorCode.NoError, err);
            Assert.Equal(new[] { kept.OldId }, picked.Select(e => e.oldId()).ToArray());
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                Assert.Equal("0", ((Entity)tr.GetObject(excluded, OpenMode.ForRead)).Layer);
        }

        [Fact]
        public void SceneEntityPickTakesAHandleAndAnEmptyAnswerIsAnError()
        {
            ObjectId id = AddInsert();
            var scene = new ACADScene(doc);
            Scene3DErrorCode err;
            host.TypeAhead(id.Handle.ToString(), "");
            Assert.Equal(id.OldId, scene.SelectEntity("Objekt:", null, out err).oldId());
            Assert.Null(scene.SelectEntity("Objekt:", null, out err));
            Assert.Equal(Scene3DErrorCode.eInvalidName, err);
        }
    }
}
