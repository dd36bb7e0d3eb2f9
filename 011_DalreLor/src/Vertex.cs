using System;
using System.Runtime.CompilerServices;

using BRAVATEC;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // world.vertex
    //
    public partial class Vertex
    {
        public Point3d p1;

        public Point3d p2;

        public double bulg;

        //
        public override String ToString()
        {
            // bulg is formatted with the current culture, so the decimal separator can vary.
            // Example: "((p1) 0.5 (p2))".
            return "((" + p1.ToString() + ") " + bulg + " (" + p2.ToString() + "))";
        }

        //
        public unsafe Vertex(CCplVertex* other)
        {
            // The byte offsets must match the native vertex layout: p1 at 8, p2 at 40 and the
            // bulge at 72.
            Module1.acl(ref p1, (CCplPoint3d*)((int)other + 8));
            Module1.acl(ref p2, (CCplPoint3d*)((int)other + 40));
            bulg = *(double*)((int)other + 72);
        }

        // Vertex::Vertex
        //
        // constructs a Vertex consisting of a src point, a dest point and a bulge
        public Vertex(Point3d _p1, Point3d _p2, double _bulg)
        {
            // The points are copied, so later changes to the caller's points do not move this
            // vertex.
            p1 = new Point3d(_p1);
            p2 = new Point3d(_p2);
            bulg = _bulg;
        }

        public Vertex(Point3d _p1, Point3d _p2)
        {
            p1 = new Point3d(_p1);
            p2 = new Point3d(_p2);
            bulg = 0.0;
        }

        //
        // Vertex::Vertex
        //
        // constructs a copy of other
        public Vertex(Vertex other)
        {
            p1 = new Point3d(other.p1);
            p2 = new Point3d(other.p2);
            bulg = other.bulg;
        }

        //
        // Vertex::Vertex
        //
        // constructs an empty Vertex.
        public Vertex()
        {
            p1 = new Point3d();
            p2 = new Point3d();
            bulg = 0.0;
        }

        //
        // Vertex::cen
        //
        // returns the mid of the start and endpoint of the vertex
        // for geometric segment
        public Point3d cen()
        {
            Point3d point3d;
            // Only an exact zero bulge is treated as straight. Any nonzero bulge, however small,
            // goes through center().
            if (bulg == 0.0)
            {
                point3d = mid();
            }
            else
            {
                point3d = center();
            }
            return point3d;
        }

        // Vertex::reverse
        //
        // returns the Vertex corresponding to the inversed segment direction
        public Vertex reverse()
        {
            // revert runs on a copy, so this keeps its direction.
            return new Vertex(this).revert();
        }

        //
        // Vertex::setStartPoint
        //
        // @param p startpoint
        // sets a new start point and returns the reference to the vertex
        public Vertex setStartPoint(Point3d p)
        {
            // Same as the two-argument overload with the flag true.
            return setStartPoint(p, true);
        }

        //
        // Vertex::setEndPoint
        //
        // @param p endpoint
        // sets the end point and returns the reference to the vertex
        public Vertex setEndPoint(Point3d p)
        {
            // Same as the two-argument overload with the flag true.
            return setEndPoint(p, true);
        }
    }

}
