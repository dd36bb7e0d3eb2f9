/*
 * Describes a plane as a point plus a normal vector. transformBy changes both in place and then
 * renormalizes the normal.
 */
namespace DalreLor
{
    public class Plane
    {
        /// <summary>
        /// Builds new Point3d and Vector3d objects from the source's members; a null source throws
        /// NullReferenceException.
        /// </summary>
        public Plane(Plane other)
        {
            p = new Point3d(other.p);
            normal = new Vector3d(other.normal);
        }

        public Plane()
        {
            p = new Point3d();
            normal = new Vector3d(Vector3d.kZAxis);
        }

        public Plane transformBy(Matrix3d mtx)
        {
            p.transformBy(mtx);
            normal.transformBy(mtx);
            // Renormalizing restores unit length after a matrix that scales.
            normal.normalize();
            return this;
        }

        public Point3d p;
        public Vector3d normal;
    }
}
