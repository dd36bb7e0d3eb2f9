/*
 * Module1 keeps per-module state: a stored GCHandle value, a reference count tied to the lock
 * object returned by ark, and the at-exit function lists. The at-exit setups take a reference and,
 * when allocation succeeds, reserve a 256-byte table. The native structs below forward their Copy
 * and Destroy hooks to Module1 routines.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;
using Microsoft.Win32;
using System.Windows.Forms;
using Bravatec;

internal partial class Module1
{
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal static int RefCount;

	[FixedAddressValueType]
	internal unsafe static void* StoredHandle;

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public extern static unsafe void* EncodePointer(void* Ptr);

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetStoredValue()
	{
		// StoredHandle holds a GCHandle's IntPtr; the handle comes back boxed, or null when
		// nothing is stored.
		if (StoredHandle != null)
		{
			nint intPtr = new IntPtr(StoredHandle);
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ResetValue(object value)
	{
		// The old handle is dropped first, then the new value is handed to arj.
		StoredHandle = null;
		arj(value);
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsAllocated()
	{
		int num;
		if (ark() == null)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddRef()
	{
		// The first AddRef, when ark returns null, installs a fresh object and restarts the count,
		// so after it RefCount is 1.
		if (!IsAllocated())
		{
			ResetValue(RuntimeHelpers.GetObjectValue(new object()));
			RefCount = 0;
		}
		RefCount = RefCount + 1;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void Release()
	{
		// When the last reference is released, arl runs.
		RefCount = RefCount + -1;
		if (RefCount == 0)
		{
			arl();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLock()
	{
		// Uses the object from ark as the monitor; each EnterLock must be paired with ExitLock on
		// the same thread.
		Monitor.Enter(ark());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(ark());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		// Locks only when the object exists; the result tells the caller whether TryExitLock is
		// needed.
		if (IsAllocated())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsAllocated())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AcquireRef()
	{
		AddRef();
		// Reports whether the lock object exists after the count is raised.
		return IsAllocated();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseRef()
	{
		Release();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (AcquireRef() == flag)
		{
			// 256 bytes hold 32 entries of 8-byte function pointers; the table pointer is kept
			// encoded.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			aff = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			// Begin and end pointing to the same slot means the list is empty.
			afg = aff;
			afe = 32;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		if (AcquireRef() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32;
		}
		// Returns 1 even when no table was set up.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		// The function pointer value is really a metadata token; it is resolved against this
		// module to a callable address.
		RuntimeMethodHandle methodHandle = GetThisModuleHandle().ResolveMethodHandle((int)(nint)(void*)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}

/// <summary>
/// Native block, 24 bytes; Copy and Destroy forward to asw and asx.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct NativeBlock24
{
	[SpecialName]
	public unsafe static void Copy(NativeBlock24* target, NativeBlock24* source)
	{
		Module1.asw(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(NativeBlock24* target)
	{
		Module1.asx(target);
	}
}

/// <summary>
/// Native string value, 24 bytes; Copy and Destroy forward to ayz and bbs.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CBravatecString
{
	[SpecialName]
	public unsafe static void Copy(CBravatecString* target, CBravatecString* source)
	{
		Module1.ayz(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(CBravatecString* target)
	{
		Module1.bbs(target);
	}
}

/// <summary>
/// Native vector value, 32 bytes; Vector3d reads its components through cdy.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct CBravatecVector3d
{
	[SpecialName]
	public unsafe static void Copy(CBravatecVector3d* target, CBravatecVector3d* source)
	{
		Module1.bay(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(CBravatecVector3d* target)
	{
		Module1.ash(target);
	}
}

/// <summary>
/// Native point value, 32 bytes; Point3d reads its components through cdx.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
public struct CBravatecPoint3d
{
	[SpecialName]
	public unsafe static void Copy(CBravatecPoint3d* target, CBravatecPoint3d* source)
	{
		Module1.bbf(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(CBravatecPoint3d* target)
	{
		Module1.bbt(target);
	}
}
