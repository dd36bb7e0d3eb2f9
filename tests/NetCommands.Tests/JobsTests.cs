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

        // a drawing object of the program (its DXF type name starts with ATH), as the engine makes them
        class AthBar : BlockReference
        {
            public AthBar(Point3d p, ObjectId block) : base(p, block) { }
            public override Autodesk.AutoCAD.Runtime.RXClass GetRXClass() => new Autodesk.AutoCAD.Runtime.RXClass("AthBar", "ATH_BAR");
        }

        ObjectId AddInsert(double x = 0, double y = 0, bool ath = false)
        {
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(doc.Database.CurrentSpaceId, OpenMode.ForWrite);
                ObjectId block = ((BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead))[BlockTableRecord.PaperSpace];
                ObjectId id = space.AppendEntity(ath ? new AthBar(new Point3d(x, y, 0), block) : new BlockReference(new Point3d(x, y, 0), block));
                tr.Commit();
                return id;
            }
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

        [Fact]
        public void GetEntitiesListsOnlyTheProgramsObjects()
        {
            ObjectId bar = AddInsert(ath: true), plain = AddInsert();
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
