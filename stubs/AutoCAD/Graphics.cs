// Stand-in for AutoCAD's graphics system (Autodesk.AutoCAD.GraphicsSystem, GraphicsInterface):
// a renderer is not rebuilt. A view keeps its camera (position, target, up, field size), the
// viewport of the drawing takes it over and gives it back, and a snapshot is a bitmap in the
// background colour with the outline of each added entity's extents.
using System;
using System.Collections.Generic;
using System.Drawing;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// View holds the camera, and Manager copies it from and to the editor's current view. Device
    /// only records its size and background colour and links itself to a view, so GetSnapshot can
    /// clear the bitmap to that colour. A snapshot projects each added entity's extents through the
    /// inverse viewing matrix and scales them from field size to pixels.
    /// </summary>
    public enum VisualStyleType { Flat = 0, Wireframe2D = 4 }

    public class VisualStyle
    {
        public VisualStyle(VisualStyleType type) { Type = type; }
        public VisualStyleType Type { get; }
    }
}

namespace Autodesk.AutoCAD.GraphicsSystem
{
    public enum RendererType { Default = 0 }

    public class KernelDescriptor
    {
        /// <summary>
        /// The requirement is ignored here.
        /// </summary>
        public void addRequirement(string capability) { }
    }

    public class GraphicsKernel { }

    public class Model : IDisposable
    {
        public void Dispose() { }
    }

    public class View : IDisposable
    {
        private readonly List<Entity> _drawn = new List<Entity>();
        public Point3d Position { get; private set; } = new Point3d(0, 0, 1);
        public Point3d Target { get; private set; }
        public Vector3d UpVector { get; private set; } = Vector3d.YAxis;
        public double FieldWidth { get; private set; } = 100;
        public double FieldHeight { get; private set; } = 100;
        public GraphicsInterface.VisualStyle VisualStyle { get; set; }
        internal Device Device { get; set; }

        /// <summary>The eye system: origin at the target, X to the right, Y up, Z toward the eye.</summary>
        public Matrix3d ViewingMatrix
        {
            get
            {
                Vector3d z = (Position - Target).GetNormal();
                Vector3d x = UpVector.CrossProduct(z).GetNormal();
                Vector3d y = z.CrossProduct(x);
                return Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, Target, x, y, z);
            }
        }

        public void SetView(Point3d position, Point3d target, Vector3d upVector, double fieldWidth, double fieldHeight)
        {
            Position = position; Target = target; UpVector = upVector; FieldWidth = fieldWidth; FieldHeight = fieldHeight;
        }

        public void Zoom(double factor) { FieldWidth /= factor; FieldHeight /= factor; }

        public void ZoomExtents(Point3d minPoint, Point3d maxPoint)
        {
            var ext = new Extents3d(minPoint, minPoint);
            ext.AddPoint(maxPoint);
            ext.TransformBy(ViewingMatrix.Inverse());
            Vector3d eye = Position - Target;
            Target = minPoint + (maxPoint - minPoint) * 0.5;
            Position = Target + eye;
            FieldWidth = Math.Max(ext.MaxPoint.X - ext.MinPoint.X, 1e-9);
            FieldHeight = Math.Max(ext.MaxPoint.Y - ext.MinPoint.Y, 1e-9);
        }

        public void Add(Entity entity, Model model) { _drawn.Add(entity); }
        public void EraseAll() { _drawn.Clear(); }

        public Bitmap GetSnapshot(Rectangle rectangle)
        {
            var bmp = new Bitmap(rectangle.Width + 1, rectangle.Height + 1);
            Matrix3d toEye = ViewingMatrix.Inverse();
            double sx = bmp.Width / FieldWidth, sy = bmp.Height / FieldHeight;
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Device?.BackgroundColor ?? Color.Black);
                foreach (Entity e in _drawn)
                {
                    Extents3d ext;
                    try { ext = e.GeometricExtents; } catch (Runtime.Exception) { continue; }
                    ext.TransformBy(toEye);
                    g.DrawRectangle(Pens.White, (float)(bmp.Width / 2 + ext.MinPoint.X * sx), (float)(bmp.Height / 2 - ext.MaxPoint.Y * sy),
                                    (float)((ext.MaxPoint.X - ext.MinPoint.X) * sx), (float)((ext.MaxPoint.Y - ext.MinPoint.Y) * sy));
                }
            }
            return bmp;
        }

        public void Dispose() { }
    }

    public class Device : IDisposable
    {
        public Size Size { get; private set; }
        public RendererType DeviceRenderType { get; set; }
        public Color BackgroundColor { get; set; }
        public void OnSize(Size size) { Size = size; }
        public void Add(View view) { view.Device = this; }
        public void Erase(View view) { view.Device = null; }
        /// <summary>
        /// Draws nothing; the picture is made only by GetSnapshot.
        /// </summary>
        public void Update() { }
        public void Dispose() { }
    }

    /// <summary>The graphics of one drawing: its viewport's camera lives in the editor's current view.</summary>
    public class Manager
    {
        private readonly Document _doc;
        internal Manager(Document doc) { _doc = doc; }

        public static GraphicsKernel AcquireGraphicsKernel(KernelDescriptor descriptor) => new GraphicsKernel();
        public Device CreateAutoCADOffScreenDevice(GraphicsKernel kernel) => new Device();
        public Model CreateAutoCADModel(GraphicsKernel kernel) => new Model();

        public bool SetViewFromViewport(View view, int viewportNumber)
        {
            // viewportNumber is ignored and the result is always true; the camera comes from the
            // active drawing's current view.
            ViewTableRecord v = _doc.Editor.GetCurrentView();
            Vector3d up = Math.Abs(v.ViewDirection.GetNormal().DotProduct(Vector3d.ZAxis)) > 0.999 ? Vector3d.YAxis : Vector3d.ZAxis;
            view.SetView(v.Target + v.ViewDirection, v.Target, up, v.Width, v.Height);
            return true;
        }

        public void SetViewportFromView(int viewportNumber, View view, bool bRegen, bool bRescale, bool bSdiOnly)
        {
            _doc.Editor.SetCurrentView(new ViewTableRecord { Target = view.Target, ViewDirection = view.Position - view.Target, Width = view.FieldWidth, Height = view.FieldHeight });
        }
    }
}
