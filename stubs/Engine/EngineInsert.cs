// Stand-in for the product's native engine: its drawing object, the custom entity class CysatorInsert
// that obj_make adds to the drawing (its data stays in the engine's per-object data), of a DXF name the
// program selects its objects by (CPL*, as ACADScene.GetEntities filters them). The engine's
// drawing of an object is not rebuilt: the object is drawn by its axis, a line along its X axis over
// its LENGTH, which is what it explodes into; moving it moves that axis.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

public class CysatorInsert : Entity
{
    public double Length;
    public Matrix3d Transform = Matrix3d.Identity;

    public override RXClass GetRXClass() => new RXClass("CysatorInsert", "CPLINSERT");
    public override void TransformBy(Matrix3d m) { Transform = m * Transform; }
    public override void Explode(DBObjectCollection entitySet)
    {
        entitySet.Add(new Line(Point3d.Origin.TransformBy(Transform), new Point3d(Length, 0, 0).TransformBy(Transform)));
    }
    public override Extents3d GeometricExtents { get { var l = new DBObjectCollection(); Explode(l); return ((Entity)l[0]).GeometricExtents; } }
}
