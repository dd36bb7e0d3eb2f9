/*
 * Geometry members for points, vectors, segments with a bulge (Vertex), chains of segments
 * (VertexArray and its nested arrays) and 3D matrices. Points and vectors are transformed through
 * CplNative.MtxApply on the matrix's element array, which the Matrix3d setters fill directly as
 * rows of four with the translation in column 3. An arc segment is encoded by bulge =
 * tan(sweep/4), its sign giving the turning direction, and centre, radius, midpoint, tangent and
 * length all follow from p1, p2 and that bulge. Most methods change the object in place and return
 * it for chaining, and VertexArray hands out new Vertex objects from its stored list, so an edited
 * vertex has to be written back with setVertexAt.
 */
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
            // Plain Euclidean distance in 3D, e.g. (0,0,0) to (3,4,0) gives 5.
            return Math.Sqrt((p.x - x) * (p.x - x) + (p.y - y) * (p.y - y) + (p.z - z) * (p.z - z));
        }

        // transforms this point in place
        public Point3d transformBy(Matrix3d mtx)
        {
            // The final false treats the coordinates as a point, so the translation applies;
            // Vector3d.transformBy passes true instead.
            unsafe { CplNative.MtxApply(CplNative.MtxOf(mtx.m_pMtx), ref x, ref y, ref z, false); }
            return this;
        }

        public Point3d getTransformedCopy(Matrix3d mtx)
        {
            // Copies first because transformBy changes the point it is called on.
            return new Point3d(this).transformBy(mtx);
        }

        public override string ToString()
        {
            // Invariant culture keeps "." as the decimal separator in every locale, so the comma
            // stays an unambiguous field separator, e.g. "1.5,2,0".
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
            // Guard against dividing by zero for the null vector.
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
            // Builds a new vector; neither operand changes.
            return new Vector3d(x + v.x, y + v.y, z + v.z);
        }
    }

    public partial class Vertex
    {
        // midpoint of the segment: for an arc the chord's mid moved by the rise (bulge * half chord)
        // to the right of p1->p2
        public Point3d mid()
        {
            // Example: p1 (0,0), p2 (2,0), bulge 1 (a half circle) gives ((2+0)/2, (0-2)/2) =
            // (1,-1), to the right of the +x run.
            return new Point3d((p1.x + p2.x + bulg * (p2.y - p1.y)) / 2.0, (p1.y + p2.y - bulg * (p2.x - p1.x)) / 2.0, (p1.z + p2.z) / 2.0);
        }

        // centre of the arc (bulge != 0) in the xy plane
        public Point3d center()
        {
            double dx = p2.x - p1.x, dy = p2.y - p1.y;
            // distance of the centre from the chord mid, to the left of p1->p2 for positive bulge
            double f = (1.0 - bulg * bulg) / (4.0 * bulg);
            // Example: p1 (0,0), p2 (2,0), bulge 0.5 gives f = 0.75/2 = 0.375 and centre (1,
            // 0.375*2) = (1,0.75), radius 1.25; bulge 1 gives f = 0, the chord mid.
            return new Point3d((p1.x + p2.x) / 2.0 - f * dy, (p1.y + p2.y) / 2.0 + f * dx, p1.z);
        }

        public double radius()
        {
            // A straight segment returns 0 here instead of calling center(), whose formula divides
            // by the bulge.
            return bulg == 0.0 ? 0.0 : center().distanceTo(p1);
        }

        // turns the direction in place
        public Vertex revert()
        {
            Point3d p = p1;
            p1 = p2;
            p2 = p;
            // Swapping the ends alone would describe the mirrored arc; negating the bulge keeps
            // the same arc run backwards.
            bulg = -bulg;
            return this;
        }

        // sets the start point; an arc keeps its centre (bulge recomputed), with either "keep": the
        // callers passing false move the ends along the circle too (FrontDlg's arched head bar)
        public Vertex setStartPoint(Point3d p, [MarshalAs(UnmanagedType.U1)] bool keep)
        {
            // The centre is taken before p1 moves, because center() derives it from both ends and
            // the bulge.
            Point3d c = bulg != 0.0 ? center() : null;
            p1 = new Point3d(p);
            if (c != null)
            {
                bulg = bulgeAround(c);
            }
            return this;
        }

        public Vertex setEndPoint(Point3d p, [MarshalAs(UnmanagedType.U1)] bool keep)
        {
            Point3d c = bulg != 0.0 ? center() : null;
            p2 = new Point3d(p);
            if (c != null)
            {
                bulg = bulgeAround(c);
            }
            return this;
        }

        private double bulgeAround(Point3d c)
        {
            // Swept angle from p1 to p2 around c, forced to keep the old bulge's sign so the arc
            // keeps its turning direction; e.g. c (1,0), p1 (0,0), p2 (2,0) gives 0 - π = -π,
            // raised to π for a positive bulge, so tan(π/4) = 1.
            double a = Math.Atan2(p2.y - c.y, p2.x - c.x) - Math.Atan2(p1.y - c.y, p1.x - c.x);
            if (bulg > 0.0 && a < 0.0) a += 2.0 * Math.PI;
            if (bulg < 0.0 && a > 0.0) a -= 2.0 * Math.PI;
            return Math.Tan(a / 4.0);
        }

        public Vertex transformBy(Matrix3d mtx)
        {
            // Only the ends change; a mirroring matrix would reverse the arc's direction, which is
            // why VertexArray.mirror negates the bulges afterwards.
            p1.transformBy(mtx);
            p2.transformBy(mtx);
            return this;
        }

        public Vertex move(Vector3d v)
        {
            // Point3d.move's result is assigned back, unlike transformBy, which changes the point
            // itself.
            p1 = p1.move(v);
            p2 = p2.move(v);
            return this;
        }

        public double bulgLen()
        {
            // Length along the arc for bulged segments; pointAtDist steps through the chain with
            // it.
            return CplNative.SegLen(this);
        }
    }

    public partial class VertexArray
    {
        // copy of vertex n (n < 0 counts from the end: -1 is the last vertex)
        public unsafe Vertex getVertex(int n)
        {
            var v = CplNative.Vl(m_pVl).v;
            // Example: with 5 vertices, n = -1 reads index 4 and n = -2 index 3.
            return new Vertex(v[n < 0 ? v.Count + n : n]);
        }

        public unsafe VertexArray append(Vertex vx)
        {
            // Stores a new Vertex object built from vx, not vx itself.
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
            // Length 0 empties the list; offset and fromPoints use it to clear before refilling.
            CplNative.Vl(m_pVl).SetLen(n);
            return this;
        }

        public unsafe VertexArray transformBy(Matrix3d mtx)
        {
            // The stored vertices are changed directly in the list, so nothing has to be written
            // back.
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
                // The transformed array is written back with setVertexArrayAt, so this works
                // whether or not the getter hands out the stored object.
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
                // Same write-back pattern one level up, over the nested Vertex2Arrays.
                setVertex2ArrayAt(i, getVertex2Array(i).transformBy(mtx));
            }
            return this;
        }
    }

    public partial class Vector3d
    {
        // cross product
        public Vector3d multiply(Vector3d v)
        {
            // Example: x axis × y axis = (0*0-0*1, 0*0-1*0, 1*1-0*0) = (0,0,1).
            return new Vector3d(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
        }
    }

    public partial class Vertex
    {
        // angle of the tangent in direction of the segment at point p
        public double wTan(Point3d p)
        {
            if (bulg == 0.0)
            {
                // A straight segment has one tangent direction, that of p1->p2, wherever p lies.
                return Main.angle(p1, p2);
            }
            // On an arc the tangent is the radius direction to p turned by +90° for a positive
            // bulge and -90° for a negative one, passed through Module1.axs.
            return Module1.axs(Main.angle(center(), p) + (bulg > 0.0 ? Math.PI / 2.0 : -Math.PI / 2.0));
        }

        // foot of the perpendicular from p on the line (on the circle for arcs)
        public Point3d lotp(Point3d p)
        {
            if (bulg != 0.0)
            {
                // Arc case: the point on the circle in the direction from the centre towards p.
                return Main.polar(center(), Main.angle(center(), p), radius());
            }
            double dx = p2.x - p1.x, dy = p2.y - p1.y, dz = p2.z - p1.z, l = dx * dx + dy * dy + dz * dz;
            // t is not clamped, so the foot may lie on the extended line beyond the ends; e.g. p1
            // (0,0,0), p2 (2,0,0), p (3,1,0) gives t = 6/4 = 1.5 and foot (3,0,0). A zero-length
            // segment returns p1.
            double t = l == 0.0 ? 0.0 : ((p.x - p1.x) * dx + (p.y - p1.y) * dy + (p.z - p1.z) * dz) / l;
            return new Point3d(p1.x + t * dx, p1.y + t * dy, p1.z + t * dz);
        }

        // p lies on the segment
        [return: MarshalAs(UnmanagedType.U1)]
        public bool isPoint(Point3d p)
        {
            const double tol = 1e-6;
            // Either end counts at once, which also spares the angle test for arc ends.
            if (p.distanceTo(p1) < tol || p.distanceTo(p2) < tol)
            {
                return true;
            }
            // p must first lie on the carrier line or circle within the absolute tolerance.
            if (lotp(p).distanceTo(p) > tol)
            {
                return false;
            }
            if (bulg == 0.0)
            {
                // Between the ends the two distances add up to the segment length; e.g. on
                // (0,0)-(2,0), p (3,0) gives 3+1-2 = 2 and is rejected.
                return Math.Abs(p.distanceTo(p1) + p.distanceTo(p2) - p1.distanceTo(p2)) < tol;
            }
            // on the arc: the sweep from p1 over p stays within the sweep to p2
            double a = 4.0 * Math.Atan(Math.Abs(bulg)), c = Main.angle(center(), p1);
            // a is the arc's full sweep and ap the angle from p1 to p measured in the arc's
            // turning direction.
            double ap = bulg > 0.0 ? Module1.axs(Main.angle(center(), p) - c) : Module1.axs(c - Main.angle(center(), p));
            return ap <= a + tol;
        }

        // intersections with "vx" (flag kNone, kOnBothOperands, MODE_I or BEG_ON: on both segments, else on the lines)
        public Point3dArray intersectWith(Vertex vx, int flag)
        {
            Point3dArray res = new Point3dArray();
            foreach (Point3d p in CplNative.Intersections(this, vx))
            {
                // A non-zero flag with none of kOnBothOperands, MODE_I and BEG_ON keeps every
                // intersection of the lines or circles; flag 0 or any of those bits keeps only
                // points on both segments.
                if ((flag != 0 && (flag & (int)(VertexIntFlag.kOnBothOperands | VertexIntFlag.MODE_I | VertexIntFlag.BEG_ON)) == 0) || (isPoint(p) && vx.isPoint(p)))
                {
                    res.append(p);
                }
            }
            return res;
        }

        public Point3dArray intersectWith(Vertex vx, VertexIntFlag flag)
        {
            return intersectWith(vx, (int)flag);
        }

        // intersection of the lines (circles) of this and "vx" next to "near"
        [return: MarshalAs(UnmanagedType.U1)]
        public bool intNear(Vertex vx, Point3d near, ref Point3d res)
        {
            Point3d best = null;
            // Considers all line or circle intersections, on the segments or not; res stays
            // unchanged when there are none.
            foreach (Point3d p in CplNative.Intersections(this, vx))
            {
                if (best == null || p.distanceTo(near) < best.distanceTo(near))
                {
                    best = p;
                }
            }
            if (best == null)
            {
                return false;
            }
            res = best;
            return true;
        }

        // parallel at distance d, to the right of the run direction
        public Vertex offset(double d)
        {
            VertexArray vl = new VertexArray();
            vl.append(this);
            // The offset runs through a one-segment chain, and only its end points are taken over.
            Vertex vx = vl.offset(d, false).getVertex(0);
            p1 = vx.p1;
            p2 = vx.p2;
            return this;
        }

        public Vertex rotate(double a)
        {
            return rotate(a, Point3d.kOrigin);
        }

        public Vertex rotate(double a, Point3d c)
        {
            // Rotation about the z axis through c.
            return transformBy(new Matrix3d().setToRotation(a, Vector3d.kZAxis, c));
        }
    }

    public partial class VertexArray
    {
        public unsafe VertexArray(Vertex vx) : this()
        {
            append(vx);
        }

        // new segment from the current end point (the point itself for an empty array) to p
        public VertexArray append(Point3d p)
        {
            return append(p, 0.0);
        }

        public VertexArray append(Point3d p, double bulg)
        {
            // On an empty array the first segment runs from p to p and has zero length.
            Point3d from = len() > 0 ? getVertex(len() - 1).p2 : p;
            return append(new Vertex(from, p, bulg));
        }

        public unsafe VertexArray insertAt(int n, Vertex vx)
        {
            // Later vertices move up one index.
            CplNative.Vl(m_pVl).v.Insert(n, new Vertex(vx));
            return this;
        }

        // offsets per segment
        public VertexArray offset(double[] off)
        {
            VertexArray res = new VertexArray();
            for (int i = 0; i < len(); i++)
            {
                // Segments past the end of "off" reuse its last value; e.g. off {1,2} on four
                // segments offsets by 1, 2, 2, 2.
                res.append(getVertex(i).offset(off[Math.Min(i, off.Length - 1)]));
            }
            // The separately offset segments are joined by CplNative.JoinSegments, which is told
            // whether the chain is closed; then this array's own contents are replaced by the
            // result.
            CplNative.JoinSegments(res, isClosed());
            setLogicalLength(0);
            return append(res);
        }

        public VertexArray setStartPoint(Point3d p)
        {
            // An empty chain is returned unchanged.
            return len() == 0 ? this : setVertexAt(0, getVertex(0).setStartPoint(p, true));
        }

        public VertexArray setEndPoint(Point3d p)
        {
            return len() == 0 ? this : setVertexAt(len() - 1, getVertex(len() - 1).setEndPoint(p, true));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool isPoint(Point3d p)
        {
            for (int i = 0; i < len(); i++)
            {
                if (getVertex(i).isPoint(p))
                {
                    return true;
                }
            }
            return false;
        }

        public Point3dArray intersectWith(VertexArray vl, int flag)
        {
            Point3dArray res = new Point3dArray();
            for (int i = 0; i < len(); i++)
            {
                for (int j = 0; j < vl.len(); j++)
                {
                    Point3dArray pts = getVertex(i).intersectWith(vl.getVertex(j), flag);
                    for (int k = 0; k < pts.len(); k++)
                    {
                        // Points within 1e-9 of one already found are dropped, so a corner shared
                        // by two segments counts once.
                        if (res.indexOf(pts.getPt(k)) < 0)
                        {
                            res.append(pts.getPt(k));
                        }
                    }
                }
            }
            return res;
        }

        public Point3dArray intersectWith(VertexArray vl, VertexIntFlag flag)
        {
            return intersectWith(vl, (int)flag);
        }

        public Point3dArray intersectWith(VertexArray vl)
        {
            // By default only points lying on both chains are kept.
            return intersectWith(vl, (int)VertexIntFlag.kOnBothOperands);
        }

        // chain through the points (closed when "doClose")
        public VertexArray fromPoints(Point3dArray pl, [MarshalAs(UnmanagedType.U1)] bool doClose)
        {
            setLogicalLength(0);
            for (int i = 0; i + 1 < pl.len(); i++)
            {
                // n points give n-1 segments; fewer than two points leave the array empty.
                append(new Vertex(pl.getPt(i), pl.getPt(i + 1)));
            }
            return doClose ? close(false) : this;
        }

        public VertexArray fromPoints(Point3dArray pl)
        {
            return fromPoints(pl, false);
        }

        // corner points; arcs divided so that the chord deviates less than "tol" (with "arcs")
        public Point3dArray pts([MarshalAs(UnmanagedType.U1)] bool arcs, double tol)
        {
            Point3dArray res = new Point3dArray();
            for (int i = 0; i < len(); i++)
            {
                Vertex vx = getVertex(i);
                // p1 is skipped when it equals the previous end, so joined corners appear once; a
                // gap keeps both points.
                if (i == 0 || !CplNative.Same(vx.p1, getVertex(i - 1).p2))
                {
                    res.append(vx.p1);
                }
                if (arcs && vx.bulg != 0.0 && tol > 0.0)
                {
                    double r = vx.radius(), a = 4.0 * Math.Atan(vx.bulg), c = Main.angle(vx.center(), vx.p1);
                    // A chord spanning angle θ deviates r(1-cos(θ/2)) from the arc, so θ may be at
                    // most 2·acos(1-tol/r); e.g. a half circle r = 1, tol = 0.5 allows 2π/3,
                    // giving n = ceil(π/(2π/3)) = 2 and one inner point. Math.Max keeps acos
                    // defined for tol > 2r.
                    int n = (int)Math.Ceiling(Math.Abs(a) / (2.0 * Math.Acos(Math.Max(-1.0, 1.0 - tol / r))));
                    for (int k = 1; k < n; k++)
                    {
                        // The sweep a is signed, so the inner points advance in the arc's
                        // direction.
                        res.append(Main.polar(vx.center(), c + a * k / n, r));
                    }
                }
                res.append(vx.p2);
            }
            return res;
        }

        public Point3dArray pts()
        {
            return pts(false, 0.0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool extents(ref Point3d min, ref Point3d max)
        {
            // Main.gVlExtmax is expected to give the minimum and maximum corner as its first two
            // entries.
            System.Collections.ArrayList ext = Main.gVlExtmax(this, 0.0);
            if (ext.Count < 2)
            {
                // an empty chain gives no box: both corners at the origin
                min = new Point3d();
                max = new Point3d();
                return false;
            }
            min = (Point3d)ext[0];
            max = (Point3d)ext[1];
            return true;
        }

        // point at distance "d" along the chain from its start
        [return: MarshalAs(UnmanagedType.U1)]
        public bool pointAtDist(ref Point3d res, double d)
        {
            for (int i = 0; i < len(); i++)
            {
                Vertex vx = getVertex(i);
                double l = vx.bulgLen();
                // The 1e-9 slack lets a distance equal to the total length land on the last end.
                if (d <= l + 1e-9)
                {
                    if (vx.bulg == 0.0)
                    {
                        res = Main.polar(vx.p1, Main.angle(vx.p1, vx.p2), d);
                    }
                    else
                    {
                        // The arc case takes the fraction d/l of the signed sweep; e.g. halfway
                        // along a half circle turns 90° from p1.
                        double a = 4.0 * Math.Atan(vx.bulg) * d / l;
                        res = Main.polar(vx.center(), Main.angle(vx.center(), vx.p1) + a, vx.radius());
                    }
                    // A negative d still yields a point before the start on the first segment, but
                    // reports false.
                    return d >= 0.0;
                }
                d -= l;
            }
            // Past the total length the result is false and res is left as it was.
            return false;
        }

        public VertexArray rotate(double a)
        {
            return transformBy(new Matrix3d().setToRotation(a));
        }

        // mirrored at the line through "p" with angle "a"
        public VertexArray mirror(double a, Point3d p)
        {
            // Reflection across a line at angle a is [[cos2a, sin2a],[sin2a, -cos2a]] plus a move
            // that keeps p fixed; e.g. a = 0, p (0,1) gives y' = -y + 2, the mirror at y = 1.
            double c = Math.Cos(2.0 * a), s = Math.Sin(2.0 * a);
            Matrix3d m = new Matrix3d();
            double[] e = CplNative.MtxOfM(m);
            e[0] = c; e[1] = s; e[4] = s; e[5] = -c;
            e[3] = p.x - c * p.x - s * p.y;
            e[7] = p.y - s * p.x + c * p.y;
            transformBy(m);
            // Mirroring reverses every arc's turning direction, so each bulge is negated and the
            // vertex written back.
            for (int i = 0; i < len(); i++)
            {
                Vertex vx = getVertex(i);
                vx.bulg = -vx.bulg;
                setVertexAt(i, vx);
            }
            return this;
        }

        public VertexArray mirror(double a)
        {
            return mirror(a, Point3d.kOrigin);
        }
    }

    public partial class VertexArrayEx
    {
        public unsafe String getStr()
        {
            // The text and integer data held with this chain's list record.
            return CplNative.Vl(m_pVl).str;
        }

        public unsafe int getData()
        {
            return CplNative.Vl(m_pVl).data;
        }
    }

    public partial class Point3dArray
    {
        public unsafe Point3dArray append(Point3d p)
        {
            // Stores a new Point3d built from p.
            CplNative.Get<CplNative.PtsRec>(m_pArr).p.Add(new Point3d(p));
            return this;
        }

        public unsafe Point3dArray insertAt(int i, Point3d p)
        {
            CplNative.Get<CplNative.PtsRec>(m_pArr).p.Insert(i, new Point3d(p));
            return this;
        }

        public unsafe Point3dArray setPtAt(int i, Point3d p)
        {
            CplNative.Get<CplNative.PtsRec>(m_pArr).p[i] = new Point3d(p);
            return this;
        }

        public unsafe Point3dArray setLogicalLength(int n)
        {
            CplNative.Get<CplNative.PtsRec>(m_pArr).SetLen(n);
            return this;
        }

        /// <summary>
        /// Linear scan returning the first point within tol, or -1.
        /// </summary>
        public int indexOf(Point3d p, double tol)
        {
            for (int i = 0; i < len(); i++)
            {
                if (getPt(i).distanceTo(p) <= tol)
                {
                    return i;
                }
            }
            return -1;
        }

        public int indexOf(Point3d p)
        {
            return indexOf(p, 1e-9);
        }

        // the points of "lst"; false without a list
        [return: MarshalAs(UnmanagedType.U1)]
        public bool fromArrayList(System.Collections.ArrayList lst)
        {
            // Cleared first, so a null list leaves the array empty.
            setLogicalLength(0);
            if (lst == null)
            {
                return false;
            }
            foreach (object o in lst)
            {
                append((Point3d)o);
            }
            return true;
        }
    }

    public partial class Matrix3d
    {
        private unsafe double[] e()
        {
            // Elements in rows of four, index row*4+column, with column 3 holding the translation.
            return CplNative.MtxOf(m_pMtx);
        }

        // scaling (x, y, z of "scale"), then rotation "rot" about z, then move
        public Matrix3d setToSRM(Point3d scale, double rot, Vector3d move)
        {
            setToIdentity();
            double[] m = e();
            double c = Math.Cos(rot), s = Math.Sin(rot);
            // The result maps p to R(rot)·S(scale)·p + move; e.g. rot 90° with scale 1 maps (1,0)
            // to (0,1).
            m[0] = c * scale.x; m[1] = -s * scale.y;
            m[4] = s * scale.x; m[5] = c * scale.y;
            m[10] = scale.z;
            m[3] = move.x; m[7] = move.y; m[11] = move.z;
            return this;
        }

        public Matrix3d setToSRM(Point3d scale, double rot)
        {
            return setToSRM(scale, rot, Vector3d.kNull);
        }

        public Matrix3d setToSRM(Point3d scale)
        {
            return setToSRM(scale, 0.0, Vector3d.kNull);
        }

        // coordinate system with origin and axes (columns)
        public Matrix3d setCoordSystem(Point3d o, Vector3d x, Vector3d y, Vector3d z)
        {
            setToIdentity();
            double[] m = e();
            // The axes go into columns 0 to 2 and the origin into column 3, which is what axis(i)
            // reads back.
            m[0] = x.x; m[4] = x.y; m[8] = x.z;
            m[1] = y.x; m[5] = y.y; m[9] = y.z;
            m[2] = z.x; m[6] = z.y; m[10] = z.z;
            m[3] = o.x; m[7] = o.y; m[11] = o.z;
            return this;
        }

        public Vector3d axis(int i)
        {
            double[] m = e();
            // i = 3 returns the translation column.
            return new Vector3d(m[i], m[4 + i], m[8 + i]);
        }

        public Vector3d translation()
        {
            return axis(3);
        }

        public Matrix3d setTranslation(Vector3d v)
        {
            double[] m = e();
            m[3] = v.x; m[7] = v.y; m[11] = v.z;
            return this;
        }

        public Matrix3d setToTranslation(Vector3d v)
        {
            // Resets first, so no earlier rotation or scaling survives.
            return setToIdentity().setTranslation(v);
        }

        // rotation by "a" about "ax" through "c" (Rodrigues)
        public Matrix3d setToRotation(double a, Vector3d ax, Point3d c)
        {
            // The axis is normalized, so any non-null length works.
            Vector3d u = ax.normal();
            double co = Math.Cos(a), si = Math.Sin(a), t = 1.0 - co;
            setToIdentity();
            double[] m = e();
            m[0] = t * u.x * u.x + co; m[1] = t * u.x * u.y - si * u.z; m[2] = t * u.x * u.z + si * u.y;
            m[4] = t * u.x * u.y + si * u.z; m[5] = t * u.y * u.y + co; m[6] = t * u.y * u.z - si * u.x;
            m[8] = t * u.x * u.z - si * u.y; m[9] = t * u.y * u.z + si * u.x; m[10] = t * u.z * u.z + co;
            for (int r = 0; r < 3; r++)
            {
                // Translation c - R·c keeps c fixed; e.g. 90° about z through (1,0,0): R·c =
                // (0,1,0), so the translation is (1,-1,0) and (1,0,0) maps to itself.
                m[r * 4 + 3] = (r == 0 ? c.x : r == 1 ? c.y : c.z) - m[r * 4] * c.x - m[r * 4 + 1] * c.y - m[r * 4 + 2] * c.z;
            }
            return this;
        }

        public Matrix3d setToRotation(double a)
        {
            return setToRotation(a, Vector3d.kZAxis, Point3d.kOrigin);
        }

        public Matrix3d setToScaling(double s, Point3d c)
        {
            setToIdentity();
            double[] m = e();
            m[0] = m[5] = m[10] = s;
            // c - s·c keeps c fixed; e.g. s = 2, c (1,1,1): c maps to 2c - c = c.
            m[3] = c.x - s * c.x; m[7] = c.y - s * c.y; m[11] = c.z - s * c.z;
            return this;
        }

        public Matrix3d setToScaling(double s)
        {
            return setToScaling(s, Point3d.kOrigin);
        }

        // plane (normal n through the origin) to world, x axis by the arbitrary axis rule
        public Matrix3d setToPlaneToWorld(Vector3d n)
        {
            Vector3d z = n.normal();
            // Normals within 1/64 of the z axis in x and y take the y axis for the cross product,
            // others the z axis; e.g. n = z gives x = Y × Z = X.
            Vector3d x = Math.Abs(z.x) < 1.0 / 64.0 && Math.Abs(z.y) < 1.0 / 64.0 ? Vector3d.kYAxis.multiply(z).normal() : Vector3d.kZAxis.multiply(z).normal();
            // y = z × x completes a right-handed frame.
            return setCoordSystem(Point3d.kOrigin, x, z.multiply(x).normal(), z);
        }

        public Matrix3d inverse()
        {
            // Inverts a copy, so this matrix stays as it is.
            return new Matrix3d(this).invert();
        }
    }
}
