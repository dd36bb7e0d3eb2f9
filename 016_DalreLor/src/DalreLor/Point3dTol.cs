/*
 * Point3dTol owns a native tolerance object: 16 bytes come from Module1.ban and are constructed by
 * Module1.bbe with the tolerance d. reset and both Dispose paths call bzj.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DalreLor
{
	public partial class Point3dTol : IDisposable
	{
		private unsafe CBravatecPoint3dTol* _tol;

		public unsafe Point3dTol(double d)
		{
			CBravatecPoint3dTol* ptr = (CBravatecPoint3dTol*)Module1.ban(16);
			// If bbe throws, constructed stays false and the finally block frees the raw
			// allocation through bbl, so no memory is leaked.
			bool constructed = false;
			CBravatecPoint3dTol* ptr2;
			try
			{
				if (ptr == null)
				{
					// A failed allocation leaves _tol null rather than throwing.
					ptr2 = null;
				}
				else
				{
					ptr2 = Module1.bbe(ptr, d);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.bbl), ptr);
				}
			}
			_tol = ptr2;
		}

		public void reset()
		{
			bzj();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				bzj();
				return;
			}
			bzj();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
