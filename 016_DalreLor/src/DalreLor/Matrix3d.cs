/*
 * Matrix3d wraps a native matrix pointer and reaches every operation through Module1. invert and
 * setToIdentity change this matrix in place and return it for chaining, while multiply first
 * copies this matrix, so the original stays unchanged. Both Dispose paths end in bzl.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace DalreLor
{
	public partial class Matrix3d : IDisposable
	{
		public static Matrix3d kIdentity = new Matrix3d();

		public unsafe CBravatecMatrix3d* NativeMatrix;

		private void DisposeManaged()
		{
			bzl();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isEqualTo(Matrix3d other)
		{
			// A null other counts as not equal rather than throwing.
			if (other == null)
			{
				return false;
			}
			return Module1.bud(NativeMatrix, other.NativeMatrix);
		}

		public unsafe Matrix3d invert()
		{
			Module1.bub(NativeMatrix);
			return this;
		}

		public unsafe Matrix3d setToIdentity()
		{
			Module1.btz(NativeMatrix);
			return this;
		}

		public unsafe Matrix3d multiply(Matrix3d other)
		{
			// The product is formed in the copy; other must be non-null, because its native
			// pointer is read.
			Matrix3d matrix3d = new Matrix3d(this);
			Module1.bty(matrix3d.NativeMatrix, other.NativeMatrix);
			return matrix3d;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
				return;
			}
			bzl();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
