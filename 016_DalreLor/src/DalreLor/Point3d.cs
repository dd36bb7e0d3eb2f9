/*
 * Point3d is a mutable managed point with public x, y and z fields, filled from a native point via
 * Module1.cdx or from plain numbers; a missing z is 0. Equals needs the exact runtime type, move
 * returns a new point, and subtract and asVector produce Vector3d values.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DalreLor
{
	public partial class Point3d
	{
		public static Point3d kOrigin = new Point3d();

		public double x;

		public double y;

		public double z;

		/// <summary>
		/// cdx is read with indexes 0, 1 and 2 for x, y and z, matching IndexX, IndexY and IndexZ
		/// in Main.
		/// </summary>
		public unsafe Point3d(CBravatecPoint3d* other)
		{
			x = Module1.cdx(other, 0);
			y = Module1.cdx(other, 1);
			z = Module1.cdx(other, 2);
		}

		public Point3d(Point3d other)
		{
			x = other.x;
			y = other.y;
			z = other.z;
		}

		[SpecialName]
		public unsafe Point3d op_Assign(CBravatecPoint3d* p)
		{
			x = Module1.cdx(p, 0);
			y = Module1.cdx(p, 1);
			z = Module1.cdx(p, 2);
			return this;
		}

		public Point3d(double x0, double y0, double z0)
		{
			x = x0;
			y = y0;
			z = z0;
		}

		public Point3d(double x0, double y0)
		{
			x = x0;
			y = y0;
			z = 0.0;
		}

		public Point3d()
		{
			z = 0.0;
			y = 0.0;
			x = 0.0;
		}

		public Point3d @set(double x0, double y0, double z0)
		{
			x = x0;
			y = y0;
			z = z0;
			return this;
		}

		public Point3d @set(double x0, double y0)
		{
			x = x0;
			y = y0;
			z = 0.0;
			return this;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			// Instances of a derived type never equal a plain Point3d here.
			if (!object.ReferenceEquals(obj.GetType(), GetType()))
			{
				return false;
			}
			return Equals((Point3d)obj);
		}

		public override int GetHashCode()
		{
			// XOR of the three coordinate hashes, so points with equal coordinates share a hash;
			// swapped coordinates such as (1,2,0) and (2,1,0) also collide.
			return x.GetHashCode() ^ (y.GetHashCode() ^ z.GetHashCode());
		}

		public Point3d move(Vector3d _v1)
		{
			return new Point3d(_v1.x + x, _v1.y + y, _v1.z + z);
		}

		/// <summary>
		/// Returns the vector from _p2 to this point; (3,4,0) minus (1,1,0) gives (2,3,0).
		/// </summary>
		public Vector3d subtract(Point3d _p2)
		{
			return new Vector3d(x - _p2.x, y - _p2.y, z - _p2.z);
		}

		public Vector3d asVector()
		{
			return new Vector3d(x, y, z);
		}
	}
}
