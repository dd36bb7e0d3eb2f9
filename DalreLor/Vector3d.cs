using System.Runtime.CompilerServices;

using BRAVATEC;


namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // CplVector3d
    //
    public partial class Vector3d
    {
        public double x;

        public double y;

        public double z;

        /// <summary>
        /// These axis vectors are shared mutable instances. scale changes its target in place, so
        /// scaling kXAxis alters it for every caller.
        /// </summary>
        public static Vector3d kNull = new Vector3d(0.0, 0.0, 0.0);

        public static Vector3d kXAxis = new Vector3d(1.0, 0.0, 0.0);

        public static Vector3d kYAxis = new Vector3d(0.0, 1.0, 0.0);

        public static Vector3d kZAxis = new Vector3d(0.0, 0.0, 1.0);

        //
        public unsafe Vector3d(CCplVector3d* other)
        {
            // The three components are consecutive doubles at byte offsets 0, 8 and 16.
            double* ptr = Module1.aum(other);
            x = *ptr;
            y = *(double*)((int)Module1.aum(other) + 8);
            z = *(double*)((int)Module1.aum(other) + 16);
        }


        // CplVector3d::CplVector3d
        //
        // constructs a copy of other
        public Vector3d(Vector3d other)
        {
            x = other.x;
            y = other.y;
            z = other.z;
        }

        // x0 x1 x2 are the x1 directions of CplVector3d
        public Vector3d(double x0, double y0, double z0)
        {
            x = x0;
            y = y0;
            z = z0;
        }

        // x0 x1 is the x1 directions of CplVector3d x2 equals 0.0
        public Vector3d(double x0, double y0)
        {
            x = x0;
            y = y0;
            z = 0.0;
        }

        // CplVector3d::CplVector3d
        //
        // constructs an empty CplVector3d
        public Vector3d()
        {
            z = 0.0;
            y = 0.0;
            x = 0.0;
        }

        // CplVector3d::set
        //
        // x0 x1 x2 are the x1 directions of CplVector3d a
        //
        public Vector3d set(double x0, double y0, double z0)
        {
            x = x0;
            y = y0;
            z = z0;
            return this;
        }


        //
        // returns a normalized copy of this
        public Vector3d normal()
        {
            // Works on a copy, so this keeps its length.
            return new Vector3d(this).normalize();
        }

        // CplVector3d::scaleUp
        //
        // scales this CplVector3d with the given value
        //
        public Vector3d scale(double scale)
        {
            // Changes this in place and returns it for chaining. Example: (1,2,0).scale(3) becomes
            // (3,6,0).
            x = x * scale;
            y = y * scale;
            z = z * scale;
            return this;
        }


        // CplVector3d::asPoint
        //
        // constructs a CplPoint3d with coordinates of this CplVector3d
        //
        public Point3d asPoint()
        {
            return new Point3d(x, y, z);
        }
    }
}
