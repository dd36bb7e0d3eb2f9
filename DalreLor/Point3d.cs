using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using BRAVATEC;


namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // CplPoint3d
    //
    public partial class Point3d
    {
        public double x;
        public double y;
        public double z;
        /// <summary>
        /// kOrigin is a single shared mutable instance. Calling set on it moves the origin for
        /// every user.
        /// </summary>
        public static Point3d kOrigin = new Point3d();
        //==
        //
        // CplPoint3d::CplPoint3d
        //
        // constructs a CplPoint3d cosisting of x0 y0 z0
        //
        public Point3d(double x0, double y0, double z0)
        {
            x = x0;
            y = y0;
            z = z0;
        }

        // constructs a CplPoint3d cosisting of x0 y0 z=0
        public Point3d(double x0, double y0)
        {
            x = x0;
            y = y0;
            z = 0.0;
        }

        //
        // CplPoint3d::CplPoint3d
        //
        public unsafe Point3d(CCplPoint3d* other)
        {
            // The three coordinates are consecutive doubles at byte offsets 0, 8 and 16.
            double* ptr = Module1.aus(other);
            x = *ptr;
            y = *(double*)((int)Module1.aus(other) + 8);
            z = *(double*)((int)Module1.aus(other) + 16);
        }

        // CplPoint3d::CplPoint3d
        //
        // constructs a copy of other
        public Point3d(Point3d other)
        {
            x = other.x;
            y = other.y;
            z = other.z;
        }

        //
        // CplPoint3d::CplPoint3d
        //
        // constructs an empty CplPoint3d
        public Point3d()
        {
            z = 0.0;
            y = 0.0;
            x = 0.0;
        }

        //
        // CplPoint3d::set
        //
        // x y z indicate x y z coordinates
        //
        public Point3d set(double x0, double y0, double z0)
        {
            x = x0;
            y = y0;
            z = z0;
            return this;
        }

        // x y z indicate x y z coordinates
        public Point3d set(double x0, double y0)
        {
            x = x0;
            y = y0;
            z = 0.0;
            return this;
        }

        //
        // provides access to x, y and z
        //
        [SpecialName]
        public unsafe Point3d op_Assign(CCplPoint3d* p)
        {
            double* ptr = Module1.aus(p);
            x = *ptr;
            y = *(double*)((int)Module1.aus(p) + 8);
            z = *(double*)((int)Module1.aus(p) + 16);
            return this;
        }

        //
        // compares two CplPoint3d, they are equal if x y z are equal
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if (ReferenceEquals(null, obj))
            {
                result = false;
            }
            else
            {
                // An exact type match is required, so a subclass instance never equals a Point3d.
                if (obj.GetType() != this.GetType())
                {
                    result = false;
                }
                else
                {
                    result = Equals((Point3d)obj);
                }
            }
            return result;
        }

        //
        // CplPoint3d::getHashCode
        //
        // get CplPoint3d hash code
        //
        public override int GetHashCode()
        {
            // XOR ignores order, so permuted points such as (1,2,3) and (3,2,1) share a hash code.
            return this.x.GetHashCode() ^ (this.y.GetHashCode() ^ this.z.GetHashCode());
        }

        //
        // CplPoint3d::moveBy
        //
        // moves a copy of this by the given vector
        //
        public Point3d move(Vector3d _v1)
        {
            // Returns a new point and leaves this unchanged, unlike set.
            return new Point3d(_v1.x + x, _v1.y + y, _v1.z + z);
        }

        //
        // CplPoint3d::subtract
        //
        // subtracts a given CplPoint3d froma  copy of this CplPoint3d and return resulting CplVector3d
        //
        public Vector3d subtract(Point3d _p2)
        {
            // Gives the vector from _p2 to this. Example: (5,5,0) minus (2,1,0) is (3,4,0).
            return new Vector3d(x - _p2.x, y - _p2.y, z - _p2.z);
        }

        //
        // CplPoint3d::asVector
        //
        // constructs a CplVector3d from this CplPoint3d
        //
        public Vector3d asVector()
        {
            return new Vector3d(x, y, z);
        }

    }
}
