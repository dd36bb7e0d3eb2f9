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

        ObjectId AddInsert()
        {
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(doc.Database.CurrentSpaceId, OpenMode.ForWrite);
                ObjectId id = space.AppendEntity(new BlockReference(Point3d.Origin, ((BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead))[BlockTableRecord.PaperSpace]));
                tr.Commit();
                return id;
            }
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
