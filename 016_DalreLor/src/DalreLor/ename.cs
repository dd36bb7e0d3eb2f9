/*
 * Ename identifies an entity by two 64-bit parts. It counts as empty when either part is zero,
 * compares equal only to another exact Ename with both parts matching, and hashes by XOR of both
 * parts. Dispose releases nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DalreLor
{
	public partial class Ename : IDisposable
	{
		public long FirstPart;

		public long SecondPart;

		public unsafe Ename(long* e0)
		{
			@set(e0);
		}

		public Ename()
		{
			SecondPart = 0L;
			FirstPart = 0L;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool isNullOrEmpty(object e)
		{
			if (e == null)
			{
				return true;
			}
			int num;
			// Both parts must be non-zero; (5, 0) counts as empty.
			if (((Ename)e).FirstPart != 0L && ((Ename)e).SecondPart != 0L)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return (byte)num != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object e)
		{
			if (e == null)
			{
				return false;
			}
			// Subclasses of Ename never compare equal here.
			if (!object.ReferenceEquals(e.GetType(), typeof(Ename)))
			{
				return false;
			}
			int num;
			if (FirstPart == ((Ename)e).FirstPart && SecondPart == ((Ename)e).SecondPart)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return (byte)num != 0;
		}

		public override int GetHashCode()
		{
			long num2 = FirstPart;
			long num = SecondPart;
			return num2.GetHashCode() ^ num.GetHashCode();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
