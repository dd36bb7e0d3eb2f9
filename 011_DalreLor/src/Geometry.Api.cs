using System;
using System.Runtime.InteropServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // geometry members the callers use: points, vectors, vertices, vertex arrays
    //
    public partial class Point3d
    {
        public double distanceTo(Point3d p)
        {
            return Math.Sqrt((p.x - x) * (p.x - x) + (p.y - y) * (p.y - y) + (p.z - z) * (p.z - z));
        }

        // transforms this point in place
        public Point3d transformBy(Matrix3d mtx)
        {
            unsafe { CplNative.MtxApply(CplNative.MtxOf(mtx.m_pMtx), ref x, ref y, ref z, false); }
            return this;
        }

        public Point3d getTransformedCopy(Matrix3d mtx)
        {
            return new Point3d(this).transformBy(mtx);
        }

        public override string ToString()
        {
            return x.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + y.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + z.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public partial class Vector3d
    {
        public double length()
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        // scales this vector to length 1 (the null vector stays)
        public Vector3d normalize()
        {
            double l = length();
            if (l > 0.0)
            {
                x /= l;
                y /= l;
                z /= l;
            }
            return this;
        }

        // transforms this vector in place (no translation)
        public Vector3d transformBy(Matrix3d mtx)
        {
            unsafe { CplNative.MtxApply(CplNative.MtxOf(mtx.m_pMtx), ref x, ref y, ref z, true); }
            return this;
        }

        public Vector3d sum(Vector3d v)
        {
            return new Vector3d(x + v.x, y + v.y, z + v.z);
        }
    }

    public partial class Vertex
    {
        // mid of start and end point
        public Point3d mid()
        {
            return new Point3d((p1.x + p2.x) / 2.0, (p1.y + p2.y) / 2.0, (p1.z + p2.z) / 2.0);
        }

        // centre of the arc (bulge != 0) in the xy plane
        public Point3d center()
        {
            double dx = p2.x - p1.x, dy = p2.y - p1.y;
            // distance of the centre from the chord mid, to the left of p1->p2 for positive bulge
            double f = (1.0 - bulg * bulg) / (4.0 * bulg);
            return new Point3d((p1.x + p2.x) / 2.0 - f * dy, (p1.y + p2.y) / 2.0 + f * dx, p1.z);
        }

        public double radius()
        {
            return bulg == 0.0 ? 0.0 : center().distanceTo(p1);
        }

        // turns the direction in place
        public Vertex revert()
        {
            Point3d p = p1;
            p1 = p2;
            p2 = p;
            bulg = -bulg;
            return this;
        }

        // sets the start point; keep: the arc keeps its centre (bulge recomputed)
        public Vertex setStartPoint(Point3d p, [MarshalAs(UnmanagedType.U1)] bool keep)
        {
            Point3d c = bulg != 0.0 && keep ? center() : null;
            p1 = new Point3d(p);
            if (c != null)
            {
                bulg = bulgeAround(c);
            }
            return this;
        }

        public Vertex setEndPoint(Point3d p, [MarshalAs(UnmanagedType.U1)] bool keep)
        {
            Point3d c = bulg != 0.0 && keep ? center() : null;
            p2 = new Point3d(p);
            if (c != null)
            {
                bulg = bulgeAround(c);
            }
            return this;
        }

        private double bulgeAround(Point3d c)
        {
            double a = Math.Atan2(p2.y - c.y, p2.x - c.x) - Math.Atan2(p1.y - c.y, p1.x - c.x);
            if (bulg > 0.0 && a < 0.0) a += 2.0 * Math.PI;
            if (bulg < 0.0 && a > 0.0) a -= 2.0 * Math.PI;
            return Math.Tan(a / 4.0);
        }

        public Vertex transformBy(Matrix3d mtx)
        {
            p1.transformBy(mtx);
            p2.transformBy(mtx);
            return this;
        }

        public Vertex move(Vector3d v)
        {
            p1 = p1.move(v);
            p2 = p2.move(v);
            return this;
        }

        public double bulgLen()
        {
            return CplNative.SegLen(this);
        }
    }

    public partial class VertexArray
    {
        // copy of vertex n
        public unsafe Vertex getVertex(int n)
        {
            return new Vertex(CplNative.Vl(m_pVl).v[n]);
        }

        public unsafe VertexArray append(Vertex vx)
        {
            CplNative.Vl(m_pVl).v.Add(new Vertex(vx));
            return this;
        }

        public unsafe VertexArray setVertexAt(int n, Vertex vx)
        {
            CplNative.Vl(m_pVl).v[n] = new Vertex(vx);
            return this;
        }

        public unsafe VertexArray setLogicalLength(int n)
        {
            CplNative.Vl(m_pVl).SetLen(n);
            return this;
        }

        public unsafe VertexArray transformBy(Matrix3d mtx)
        {
            foreach (Vertex vx in CplNative.Vl(m_pVl).v)
            {
                vx.transformBy(mtx);
            }
            return this;
        }

        public unsafe VertexArray move(Vector3d v)
        {
            foreach (Vertex vx in CplNative.Vl(m_pVl).v)
            {
                vx.move(v);
            }
            return this;
        }
    }

    public partial class Vertex2Array
    {
        public Vertex2Array transformBy(Matrix3d mtx)
        {
            for (int i = 0; i < len(); i++)
            {
                setVertexArrayAt(i, getVertexArray(i).transformBy(mtx));
            }
            return this;
        }
    }

    public partial class Vertex3Array
    {
        public Vertex3Array transformBy(Matrix3d mtx)
        {
            for (int i = 0; i < len(); i++)
            {
                setVertex2ArrayAt(i, getVertex2Array(i).transformBy(mtx));
            }
            return this;
        }
    }
}
