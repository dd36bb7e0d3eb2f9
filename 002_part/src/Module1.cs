/*
 * Copies native arrays into new managed arrays, and two ints into native memory. Unmanaged
 * thiscall imports report each native array's size, return a pointer to one element and expose a
 * native string's character buffer. Each array Assign overload allocates the managed array from
 * the reported size. It then copies index by index, asking the native side for the size again at
 * each loop test.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using DalreLor;

internal class Module1
{
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double* DoubleArrayElementAt(cc* p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint DoubleArrayGetSize(cc* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CCplString* StringArrayGetAt(cd* p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint StringArrayGetSize(cd* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* StringGetBuffer(CCplString* p0);

	/// <summary>
	/// The first int receives e0 and the int four bytes after it receives e1, so the target needs
	/// room for two ints.
	/// </summary>
	internal unsafe static void Assign(int* to, Ename from)
	{
		*to = from.e0;
		*(int*)((nint)to + 4) = from.e1;
	}

	internal unsafe static void Assign(ref string[] to, cd* from)
	{
		to = new string[(int)StringArrayGetSize(from)];
		uint b = 0u;
		// Because the size is queried again on every pass, the copy relies on the native size
		// staying fixed while it runs.
		if (0u < StringArrayGetSize(from))
		{
			do
			{
				// new string(char*) reads up to the first null character, so each native buffer
				// must be null-terminated.
				to[(int)b] = new string(StringGetBuffer(StringArrayGetAt(from, (int)b)));
				b++;
			}
			while (b < StringArrayGetSize(from));
		}
	}

	internal unsafe static void Assign(ref double[] to, cc* from)
	{
		to = new double[(int)DoubleArrayGetSize(from)];
		uint b = 0u;
		if (0u < DoubleArrayGetSize(from))
		{
			do
			{
				double* d = DoubleArrayElementAt(from, (int)b);
				ref double e = ref to[(int)b];
				// This dereference copies the value, so later native changes to that element do
				// not reach the managed array.
				e = *d;
				b++;
			}
			while (b < DoubleArrayGetSize(from));
		}
	}
}
