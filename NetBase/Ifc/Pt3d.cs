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
        /// Returns false for any object that is not a Pt3d. GetHashCode is overridden to
        /// match, so points that are equal hash alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is Pt3d) && (this == (Pt3d)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = X.GetHashCode();
                hash = hash * 31 + Y.GetHashCode();
                hash = hash * 31 + Z.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Two nulls are equal; a null and a point are not.
        /// </summary>
        public static bool operator==(Pt3d left,Pt3d right)
        {
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return ReferenceEquals(left, right);
            return (left.X == right.X) &&
                   (left.Y == right.Y) &&
                   (left.Z == right.Z);
        }

        public static bool operator !=(Pt3d left, Pt3d right)
        {
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return !ReferenceEquals(left, right);
            return (left.X != right.X) ||
                   (left.Y != right.Y) ||
                   (left.Z != right.Z);
        }
    }
}
