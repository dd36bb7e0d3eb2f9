using DalreLor;

namespace NetBase.Ifc
{
    /// <summary>
    /// Point with value equality on exact double comparison. There is no tolerance, so 0.1+0.2 and
    /// 0.3 are treated as different points.
    /// </summary>
    class Pt3d
    {
        public Pt3d(Point3d bravatecPt)
        {
            X = bravatecPt.x;
            Y = bravatecPt.y;
            Z = bravatecPt.z;
        }

        public Pt3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        /// <summary>
        /// Throws InvalidCastException for any object that is not a Pt3d. GetHashCode is not
        /// overridden, so points that are equal can still hash differently.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (this == (Pt3d)obj);
        }

        /// <summary>
        /// Dereferences both sides, so comparing against null throws.
        /// </summary>
        public static bool operator==(Pt3d left,Pt3d right)
        {
            return (left.X == right.X) &&
                   (left.Y == right.Y) &&
                   (left.Z == right.Z);
        }

        public static bool operator !=(Pt3d left, Pt3d right)
        {
            return (left.X != right.X) ||
                   (left.Y != right.Y) ||
                   (left.Z != right.Z);
        }
    }
}
