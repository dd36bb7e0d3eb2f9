/*
 * A segment from StartPoint to EndPoint with a bulg value, where zero marks a straight segment.
 * The constructors build new Point3d objects from their arguments, and the convenience methods
 * forward to overloads with default flags.
 */
namespace DalreLor
{
    public partial class Vertex
    {
        public Point3d StartPoint;
        public Point3d EndPoint;
        public double bulg;

        /// <summary>
        /// For example, a segment with bulg 0.5 prints as "((start) 0.5 (end))", with each point in
        /// its own ToString form.
        /// </summary>
        public override string ToString()
        {
            return "((" + StartPoint.ToString() + ") " + bulg + " (" + EndPoint.ToString() + "))";
        }

        public Vertex(Point3d _p1, Point3d _p2, double _bulg)
        {
            StartPoint = new Point3d(_p1);
            EndPoint = new Point3d(_p2);
            bulg = _bulg;
        }

        public Vertex(Point3d _p1, Point3d _p2)
        {
            StartPoint = new Point3d(_p1);
            EndPoint = new Point3d(_p2);
            bulg = 0.0;
        }

        public Vertex(Vertex other)
        {
            StartPoint = new Point3d(other.StartPoint);
            EndPoint = new Point3d(other.EndPoint);
            bulg = other.bulg;
        }

        public Vertex()
        {
            StartPoint = new Point3d();
            EndPoint = new Point3d();
            bulg = 0.0;
        }

        public Point3d cen()
        {
            // A straight segment, where bulg is exactly 0.0, uses mid(); any other value, however
            // small, goes to center().
            if (bulg == 0.0)
            {
                return mid();
            }
            else
            {
                return center();
            }
        }

        public Vertex reverse()
        {
            // Calls revert on a copy, so this vertex's points and bulg are left as they were.
            return new Vertex(this).revert();
        }

        public Vertex setStartPoint(Point3d p)
        {
            // Passes true as the second argument of the two-argument overload.
            return setStartPoint(p, true);
        }

        public Vertex setEndPoint(Point3d p)
        {
            return setEndPoint(p, true);
        }
    }
}
