/*
 * Vector3d is a mutable managed vector, filled from a native vector via Module1.cdy or from
 * numbers, with shared static axis and null instances. normal works on a copy, while scale changes
 * the vector itself.
 */
using System.Runtime.CompilerServices;

namespace DalreLor
{
	public partial class Vector3d
	{
		public static Vector3d kNull = new Vector3d(0.0, 0.0, 0.0);

		public static Vector3d kXAxis = new Vector3d(1.0, 0.0, 0.0);

		public static Vector3d kYAxis = new Vector3d(0.0, 1.0, 0.0);

		public static Vector3d kZAxis = new Vector3d(0.0, 0.0, 1.0);

		public double x;

		public double y;

		public double z;

		public unsafe Vector3d(CBravatecVector3d* other)
		{
			x = Module1.cdy(other, 0);
			y = Module1.cdy(other, 1);
			z = Module1.cdy(other, 2);
		}

		public Vector3d(Vector3d other)
		{
			x = other.x;
			y = other.y;
			z = other.z;
		}

		public Vector3d(double x0, double y0, double z0)
		{
			x = x0;
			y = y0;
			z = z0;
		}

		public Vector3d(double x0, double y0)
		{
			x = x0;
			y = y0;
			z = 0.0;
		}

		public Vector3d()
		{
			z = 0.0;
			y = 0.0;
			x = 0.0;
		}

		public Vector3d @set(double x0, double y0, double z0)
		{
			x = x0;
			y = y0;
			z = z0;
			return this;
		}

		public Vector3d normal()
		{
			// Copies first so that normalizing leaves this vector unchanged.
			return new Vector3d(this).normalize();
		}

		/// <summary>
		/// Scales in place and returns this; (1,2,3) scaled by 2 becomes (2,4,6), so scaling a
		/// shared static such as kXAxis changes it for every user.
		/// </summary>
		public Vector3d scale(double scale)
		{
			x *= scale;
			y *= scale;
			z *= scale;
			return this;
		}

		public Point3d asPoint()
		{
			return new Point3d(x, y, z);
		}
	}
}
