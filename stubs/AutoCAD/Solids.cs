// Stand-in for AutoCAD's 3D solids, entity colours and drawing files (Autodesk.AutoCAD.DatabaseServices,
// Autodesk.AutoCAD.Colors), as the IFC export's solid drawing (Converter.saveSolids) calls them. A solid
// holds its faces as point loops; uniting adds a copy of the other solid's faces. A drawing saved by SaveAs is a
// plain text list of its model-space entities (no DWG writer).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.Colors
{
    public enum ColorMethod { ByLayer = 192, ByBlock = 193, ByAci = 195 }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum BooleanOperationType { BoolUnite = 0 }
    public enum DwgVersion { Current = 29 }
    public enum UnitsValue { Undefined = 0, Millimeters = 4 }
    public enum MeasurementValue { English = 0, Metric = 1 }

    public partial class Entity
    {
        /// <summary>256 is ByLayer, 0 ByBlock.</summary>
        public int ColorIndex { get; set; } = 256;

        /// <summary>Layer and colour as a new entity of that drawing gets them.</summary>
        public void SetDatabaseDefaults(Database db)
        {
            Layer = "0";
            ColorIndex = 256;
        }
    }

    public class Solid3d : Entity
    {
        /// <summary>The faces, each a list of loops (the first the outer one) of points; the stand-in's
        /// form of the body that AutoCAD keeps in its modeler, read by the engine's face query.</summary>
        public List<List<List<Point3d>>> Faces = new List<List<List<Point3d>>>();

        public void BooleanOperation(BooleanOperationType operation, Solid3d solid)
        {
            Faces.AddRange(solid.Faces);
        }
    }

    public partial class Database
    {
        public UnitsValue Insunits { get; set; } = UnitsValue.Millimeters;
        public MeasurementValue Measurement { get; set; } = MeasurementValue.Metric;

        public void SaveAs(string fileName, DwgVersion version)
        {
            File.WriteAllLines(fileName, Objects.OfType<Entity>()
                .Select(e => e.Handle + " " + e.GetType().Name + " " + e.Layer + " " + e.ColorIndex));
        }
    }
}
