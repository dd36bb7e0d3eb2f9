/*
 * Connects native structures to managed .NET objects: many native structs hold one 8-byte slot
 * containing a GCHandle, and the Get, Set, Free and Replace helpers read, retarget, release and
 * swap the managed object behind that slot. On top of these handles sit reflection lookups that
 * choose a method overload by argument types or type names, a List<object> that collects boxed
 * arguments before a method is invoked by name, and property checks registered on a compatibility
 * checker. Typed array allocators turn element counts into byte sizes, clamp sizes that would
 * overflow, and send large requests to AllocateAligned. The rest manages module lifetime: a
 * reference-counted lock object, encoded exit-callback lists, and load and unload paths that count
 * app domains and run exit callbacks, all sharing fixed-address static fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these static fields at one address for its whole
	/// lifetime, so native code can hold a raw pointer to a method or property map. The maps come
	/// in pairs, a CMethodMap followed by a CPropertyMap, and every pair below follows this same
	/// pattern.
	/// </summary>
	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBay;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBba;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBbi;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBbk;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBbu;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBbw;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBce;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBcg;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBco;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBcq;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBcy;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBda;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBdi;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBdk;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBds;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBdu;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBec;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBee;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBem;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBeo;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBew;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBey;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBfg;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBfi;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBfq;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBfs;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBga;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBgc;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBgk;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBgm;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBha;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBhc;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBhk;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBhm;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBhu;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBhw;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBie;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBig;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBio;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBiq;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBiy;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBja;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBji;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBjk;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBjs;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBju;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBkc;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBke;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBkm;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBko;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBkw;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBky;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBlg;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBli;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBlq;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBls;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBma;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBmc;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBmm;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBmo;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBmw;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBmy;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBnk;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBnm;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBnu;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBnw;

	[FixedAddressValueType]
	internal static BRAVATEC.CMethodMap MethodMapBoi;

	[FixedAddressValueType]
	internal static BRAVATEC.CPropertyMap PropertyMapBok;

	/// <summary>
	/// End pointer of the app-domain exit-callback list. It starts equal to
	/// __onexitbegin_app_domain in _initatexit_app_domain and holds an EncodePointer-encoded value,
	/// so it has to be decoded before it is dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value read by GetNativeValue; a null pointer here means no native value has
	/// been stored, and GetNativeValue returns null in that case.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* NativeValueCookie;

	/// <summary>
	/// Reference count kept by AddNativeRef and ReleaseNativeRef. Each BeginNativeInit adds one and
	/// each EndNativeInit removes one, and the shared lock object is released when the count
	/// returns to zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int InitDepth;

	/// <summary>
	/// Capacity of the app-domain exit list in slots. It is set to 32 because the 256-byte block
	/// from _initatexit_app_domain holds 32 pointer-sized entries.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit-callback list, stored encoded by EncodePointer; an empty list
	/// has begin equal to end.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Set to 1 by the first OnDomainUnload through Interlocked.Exchange, so the unload work runs
	/// at most once even when the event fires more than once.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadStarted;

	/// <summary>
	/// Startup progress markers. ClearProgressA through ClearProgressD reset each marker to the
	/// zero value of Progress.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ProgressB;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ProgressD;

	/// <summary>
	/// OnDomainUnload does nothing while this count is zero; ClearLoadedCount resets it.
	/// </summary>
	[FixedAddressValueType]
	internal static int LoadedModuleCount;

	/// <summary>
	/// Reset to false by ClearExitPending.
	/// </summary>
	[FixedAddressValueType]
	internal static bool ExitPending;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ProgressA;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ProgressC;

	/// <summary>
	/// Win32 DecodePointer reverses EncodePointer. The exit-list pointers stored by the _initatexit
	/// functions must pass through it before they are used as addresses.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Win32 EncodePointer encodes a pointer with a per-process value. Both _initatexit functions
	/// store their exit-list pointers in this encoded form.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int EnterCriticalSection(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CAtlComModule* CreateComModule(ATL.CAtlComModule* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyComModule(ATL.CAtlComModule* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void InitComModule(ATL.CAtlComModule* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memset(void* p0, int p1, ulong p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeMemory(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateMemory(ulong p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* CopyMemory(void* p0, void* p1, ulong p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* p0, ulong p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* DestroyPtrMap(BRAVATEC.CPtrMap* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int LockPtrMap(BRAVATEC.CPtrMap* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int UnlockPtrMap(BRAVATEC.CPtrMap* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe BRAVATEC.CPtrMap* ConstructPtrMap(BRAVATEC.CPtrMap* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ClearPtrMap(BRAVATEC.CPtrMap* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleasePtrMap(BRAVATEC.CPtrMap* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int TryLockCriticalSection(CSingleLock* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CSingleLock* CreateSingleLock(CSingleLock* p0, CSyncObject* p1, int p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AllocateBlock(ulong p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeAnsiText(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong strlen(sbyte* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CBravatecString* AppendBravatecString(CBravatecString* p0, CBravatecString* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CBravatecString* ConstructBravatecString(CBravatecString* p0, CBravatecString* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyBravatecString(CBravatecString* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CBravatecString* ConstructBravatecString(CBravatecString* p0, char* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* GetBravatecStringChars(CBravatecString* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CBravatecString* ConstructBravatecString(CBravatecString* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _purecall();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IsBravatecStringLess(CBravatecString* p0, char* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RemoveFromPtrMap(BRAVATEC.CPtrMap* p0, void* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CBravatecString* AppendBravatecString(CBravatecString* p0, char* p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseAnsiText(sbyte* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CBravatecApp* bravatecAppPtr();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Registers OnProcessExit through _atexit_m, so it runs with the module's other exit
	/// callbacks.
	/// </summary>
	internal static unsafe void RegisterExitHandler()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.OnProcessExit));
	}

	internal static unsafe void InitPropertyCheckPointerAllocator(std.PropertyCheckPointerAllocator* A_0)
	{
	}

	internal static unsafe void InitWideStringBuffer(std.WideStringStorage._Bxty* A_0)
	{
	}

	/// <summary>
	/// Returns long.MaxValue (2^63 - 1) as the largest size reported for this allocator.
	/// </summary>
	internal static unsafe ulong GetMaxAllocationSize(std.OpaqueBlock32N01* A_0)
	{
		return 9223372036854775807UL;
	}

	internal static unsafe BRAVATEC.CGdzSettings* CopyGdzSettings(BRAVATEC.CGdzSettings* A_0, BRAVATEC.CGdzSettings* A_1)
	{
		return A_0;
	}

	internal static unsafe BRAVATEC.CGdzSettings* CopyGdzSettingsAssign(BRAVATEC.CGdzSettings* A_0, BRAVATEC.CGdzSettings* A_1)
	{
		return A_0;
	}

	/// <summary>
	/// Casts both the destination and source UI objects to CProjectCenter and copies that part, so
	/// the CProjectCenter data must sit at the start of CProjectCenterUi. It returns the
	/// destination so calls can be chained.
	/// </summary>
	[SpecialName]
	internal static unsafe BRAVATEC.CProjectCenterUi* CopyProjectCenterUi(BRAVATEC.CProjectCenterUi* A_0, BRAVATEC.CProjectCenterUi* A_1)
	{
		Module1.CopyProjectCenter((BRAVATEC.CProjectCenter*)A_0, (BRAVATEC.CProjectCenter*)A_1);
		return A_0;
	}

	internal static unsafe BRAVATEC.CElevationInfoInternal* CopyElevationInfo(BRAVATEC.CElevationInfoInternal* A_0, BRAVATEC.CElevationInfoInternal* A_1)
	{
		return A_0;
	}

	internal static unsafe BRAVATEC.CElevationInfoInternal* CopyElevationInfoAssign(BRAVATEC.CElevationInfoInternal* A_0, BRAVATEC.CElevationInfoInternal* A_1)
	{
		return A_0;
	}

	internal static unsafe BRAVATEC.CSegmentInfo* CopySegmentInfo(BRAVATEC.CSegmentInfo* A_0, BRAVATEC.CSegmentInfo* A_1)
	{
		return A_0;
	}

	internal static unsafe BRAVATEC.CSegmentInfo* CopySegmentInfoAssign(BRAVATEC.CSegmentInfo* A_0, BRAVATEC.CSegmentInfo* A_1)
	{
		return A_0;
	}

	/// <summary>
	/// Copies only the CElevation part through the same cast; this only works because that data
	/// sits at offset 0 of CElevationUi.
	/// </summary>
	[SpecialName]
	internal static unsafe BRAVATEC.CElevationUi* CopyElevationUi(BRAVATEC.CElevationUi* A_0, BRAVATEC.CElevationUi* A_1)
	{
		Module1.CopyElevation((BRAVATEC.CElevation*)A_0, (BRAVATEC.CElevation*)A_1);
		return A_0;
	}

	/// <summary>
	/// Assignment form of the copy above: AssignElevation runs on the CElevation part, and the
	/// destination pointer is returned.
	/// </summary>
	internal static unsafe BRAVATEC.CElevationUi* CopyElevationUiAssign(BRAVATEC.CElevationUi* A_0, BRAVATEC.CElevationUi* A_1)
	{
		Module1.AssignElevation((BRAVATEC.CElevation*)A_0, (BRAVATEC.CElevation*)A_1);
		return A_0;
	}

	internal static unsafe BRAVATEC.CProjectDirectoryInfoInternal* CopyProjectDirectoryInfo(BRAVATEC.CProjectDirectoryInfoInternal* A_0, BRAVATEC.CProjectDirectoryInfoInternal* A_1)
	{
		return A_0;
	}

	internal static unsafe BRAVATEC.CProjectDirectoryInfoInternal* CopyProjectDirectoryInfoAssign(BRAVATEC.CProjectDirectoryInfoInternal* A_0, BRAVATEC.CProjectDirectoryInfoInternal* A_1)
	{
		return A_0;
	}

	/// <summary>
	/// Copies the single 8-byte field of CLogiV3, the pointer to its wrapper, so after the copy
	/// both objects refer to the same wrapper and neither owns a separate copy.
	/// </summary>
	internal static unsafe BRAVATEC.CLogiV3* CopyLogiV3(BRAVATEC.CLogiV3* A_0, BRAVATEC.CLogiV3* A_1)
	{
		*(long*)A_0 = *(long*)A_1;
		return A_0;
	}

	/// <summary>
	/// Uses the msclr safe-bool idiom: it returns _safe_true when the handle's target is non-null
	/// and _safe_false otherwise, never a plain bool.
	/// </summary>
	internal static unsafe string IsHandleNonNull(msclr.ObjectRoot* A_0)
	{
		return (Module1.GetHandleTarget((ObjectHandle*)A_0) == null) ? msclr._detail_class._safe_false : msclr._detail_class._safe_true;
	}

	/// <summary>
	/// The first 8 bytes of a NativeBlock hold the array pointer, and that pointer is passed to the
	/// array form of delete.
	/// </summary>
	internal static unsafe void FreeNativeBlock(msclr.interop.details.NativeBlock* A_0)
	{
		Module1.DeleteArray((void*)(*(long*)A_0));
	}

	/// <summary>
	/// Reads the GCHandle value stored in the slot's first 8 bytes and returns its target. A slot
	/// zeroed by FreeHandleTarget makes GCHandle.FromIntPtr throw InvalidOperationException instead
	/// of returning a stale object.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe object GetHandleTarget(ObjectHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		return GCHandle.FromIntPtr(integer).Target;
	}

	/// <summary>
	/// Frees the GCHandle and then zeroes the slot, so that a later Get call throws rather than
	/// reading a freed handle. Calling this twice on one slot also throws, because the second call
	/// finds zero.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandleTarget(ObjectHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Free();
		*(long*)A_0 = 0L;
	}

	internal static unsafe void ReleaseSingleLock(CSingleLock* A_0)
	{
		Module1.TryLockCriticalSection(A_0);
	}

	/// <summary>
	/// Treats the container's address as the storage block to reset, so the storage has to be the
	/// container's first member.
	/// </summary>
	internal static unsafe void ClearPropertyCheckContainer(BRAVATEC.CPropertyCheckInfoContainer* A_0)
	{
		Module1.ResetPropertyCheckStorage((std.OpaqueBlock24N13*)A_0);
	}

	/// <summary>
	/// Casts the checker to its property-check container, so the container must sit at offset 0 of
	/// CCompatibilityChecker. A_1 and A_2 are passed on unchanged to AddPropertyCheck.
	/// </summary>
	internal static unsafe void CheckProperty(BRAVATEC.CCompatibilityChecker* A_0, CBravatecString* A_1, CBravatecString* A_2)
	{
		Module1.AddPropertyCheck((BRAVATEC.CPropertyCheckInfoContainer*)A_0, A_1, A_2);
	}

	/// <summary>
	/// Each of the typed Check*Property helpers below passes the property name in A_1 along with
	/// the managed Type it is expected to have, here typeof(string).
	/// </summary>
	internal static unsafe void CheckStringProperty(BRAVATEC.CCompatibilityChecker* A_0, CBravatecString* A_1)
	{
		Module1.CheckProperty(A_0, A_1, typeof(string));
	}

	internal static unsafe void CheckGuidProperty(BRAVATEC.CCompatibilityChecker* A_0, CBravatecString* A_1)
	{
		Module1.CheckProperty(A_0, A_1, typeof(Guid));
	}

	internal static unsafe void CheckIntProperty(BRAVATEC.CCompatibilityChecker* A_0, CBravatecString* A_1)
	{
		Module1.CheckProperty(A_0, A_1, typeof(int));
	}

	internal static unsafe void CheckULongProperty(BRAVATEC.CCompatibilityChecker* A_0, CBravatecString* A_1)
	{
		Module1.CheckProperty(A_0, A_1, typeof(ulong));
	}

	internal static unsafe void CheckDoubleProperty(BRAVATEC.CCompatibilityChecker* A_0, CBravatecString* A_1)
	{
		Module1.CheckProperty(A_0, A_1, typeof(double));
	}

	internal static unsafe void CheckBoolProperty(BRAVATEC.CCompatibilityChecker* A_0, CBravatecString* A_1)
	{
		Module1.CheckProperty(A_0, A_1, typeof(bool));
	}

	/// <summary>
	/// Registers a list-property check through the same offset-0 cast of the checker to its
	/// container, passing both strings to AddListPropertyCheck.
	/// </summary>
	internal static unsafe void CheckListProperty(BRAVATEC.CCompatibilityChecker* A_0, CBravatecString* A_1, CBravatecString* A_2)
	{
		Module1.AddListPropertyCheck((BRAVATEC.CPropertyCheckInfoContainer*)A_0, A_1, A_2);
	}

	/// <summary>
	/// Same handle read as GetHandleTarget, with the target cast to List&lt;string&gt;. A target of
	/// any other type throws InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe List<string> GetStringList(StringListHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		return (List<string>)GCHandle.FromIntPtr(integer).Target;
	}

	[SecuritySafeCritical]
	internal static unsafe string GetStringTarget(StringHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		return (string)GCHandle.FromIntPtr(integer).Target;
	}

	/// <summary>
	/// Frees the string GCHandle and zeroes the slot. DisposeLanguageSupport uses it to release the
	/// error-message handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeStringHandle(StringHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Free();
		*(long*)A_0 = 0L;
	}

	internal static unsafe void ResetPropertyRange(std.OpaqueBlock24N13* A_0, BRAVATEC.CPropertyCheckInfo** _First, BRAVATEC.CPropertyCheckInfo** _Last)
	{
	}

	internal static unsafe void ResetMethodRange(std.OpaqueBlock24N12* A_0, BRAVATEC.CMethodCheckInfo** _First, BRAVATEC.CMethodCheckInfo** _Last)
	{
	}

	[SecuritySafeCritical]
	internal static unsafe Dictionary<string, PropertyInfo> GetPropertyDictionary(PropertyDictionaryHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		return (Dictionary<string, PropertyInfo>)GCHandle.FromIntPtr(integer).Target;
	}

	/// <summary>
	/// Converts an element count into bytes at 8 bytes per pointer. Counts above ulong.MaxValue / 8
	/// (2305843009213693951) would overflow, so the size is clamped to ulong.MaxValue. For example,
	/// 10 elements need 80 bytes and go to AllocateMemory, 512 elements need 4096 bytes and go to
	/// AllocateAligned, and 0 elements return null without allocating.
	/// </summary>
	internal static unsafe BRAVATEC.CPropertyCheckInfo** AllocatePropertyCheckArray(std.PropertyCheckAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 8UL;
		num = ((2305843009213693951UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.CPropertyCheckInfo**)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	/// <summary>
	/// Same 8-byte element sizing, overflow clamp and size routing as AllocatePropertyCheckArray,
	/// applied to method-check pointers.
	/// </summary>
	internal static unsafe BRAVATEC.CMethodCheckInfo** AllocateMethodCheckArray(std.MethodCheckAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 8UL;
		num = ((2305843009213693951UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.CMethodCheckInfo**)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	/// <summary>
	/// The parameters object is only a handle root, so destroying it releases the
	/// List&lt;object&gt; handle it holds.
	/// </summary>
	internal static unsafe void DestroyParameters(BRAVATEC.CLogiV3Parameters* A_0)
	{
		Module1.DestroyObjectListRoot((msclr.ObjectListRoot*)A_0);
	}

	/// <summary>
	/// Returns a snapshot array: objects added to the list afterwards do not appear in an array
	/// that was already returned.
	/// </summary>
	internal static unsafe object[] ToObjectArray(BRAVATEC.CLogiV3Parameters* A_0)
	{
		return Module1.GetParameterList((ObjectListHandle*)A_0).ToArray();
	}

	/// <summary>
	/// Appends to the List&lt;object&gt; held by the parameters handle; a null object is added as a
	/// null entry.
	/// </summary>
	internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* A_0, object A_1)
	{
		List<object> list = Module1.GetParameterList((ObjectListHandle*)A_0);
		list.Add(A_1);
	}

	internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* A_0, Predicate<object> A_1)
	{
		List<object> list = Module1.GetParameterList((ObjectListHandle*)A_0);
		list.Add(A_1);
	}

	/// <summary>
	/// Copies the native wide characters into a new managed string, reading up to the terminating
	/// NUL, so the list keeps no pointer into the native string.
	/// </summary>
	internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* A_0, CBravatecString* A_1)
	{
		string text = new string(Module1.GetBravatecStringChars(A_1));
		List<object> list = Module1.GetParameterList((ObjectListHandle*)A_0);
		list.Add(text);
	}

	/// <summary>
	/// The double is boxed when it is added, so InvokeMethodByName later sees its type as Double
	/// when matching overloads.
	/// </summary>
	internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* A_0, double A_1)
	{
		double num = A_1;
		List<object> list = Module1.GetParameterList((ObjectListHandle*)A_0);
		list.Add(num);
	}

	/// <summary>
	/// Follows the first field of A_1 to another native object and reads the object handle stored 8
	/// bytes into it. The managed object behind that handle is what gets added, not the native
	/// object.
	/// </summary>
	internal static unsafe void AddParameter(BRAVATEC.CLogiV3Parameters* A_0, BRAVATEC.CLogiV3Base* A_1)
	{
		object obj = Module1.GetHandleTarget((ObjectHandle*)(*(long*)A_1 + 8L));
		List<object> list = Module1.GetParameterList((ObjectListHandle*)A_0);
		list.Add(obj);
	}

	/// <summary>
	/// Returns the List&lt;object&gt; behind the parameters handle. Every AddParameter overload and
	/// ToObjectArray go through this method.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe List<object> GetParameterList(ObjectListHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		return (List<object>)GCHandle.FromIntPtr(integer).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeParameterList(ObjectListHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Free();
		*(long*)A_0 = 0L;
	}

	/// <summary>
	/// If the new list is the same object as the current one, nothing happens. Otherwise the old
	/// target is disposed when it implements IDisposable, and then the existing handle is pointed
	/// at A_1; no new handle is allocated.
	/// </summary>
	internal static unsafe void ReplaceParameterList(msclr.ObjectListRoot* A_0, List<object> A_1)
	{
		List<object> list = Module1.GetParameterList((ObjectListHandle*)A_0);
		if (list != A_1)
		{
			if (Module1.GetParameterList((ObjectListHandle*)A_0) != null)
			{
				IDisposable disposable = Module1.GetParameterList((ObjectListHandle*)A_0) as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			Module1.SetParameterList((ObjectListHandle*)A_0, A_1);
		}
	}

	/// <summary>
	/// Retargets the existing GCHandle rather than allocating a new one, so the slot must already
	/// hold a valid handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ObjectListHandle* SetParameterList(ObjectListHandle* A_0, List<object> A_1)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Target = A_1;
		return A_0;
	}

	/// <summary>
	/// Returns an empty array for a null type. For a class, GetMethods already includes inherited
	/// public methods.
	/// </summary>
	internal static MethodInfo[] GetAllMethods(Type A_0)
	{
		List<MethodInfo> list = new List<MethodInfo>();
		if (A_0 != null)
		{
			list.AddRange(A_0.GetMethods());
			// For an interface, Type.GetMethods returns only the interface's own members, so each
			// inherited interface is walked here and its methods are added.
			if (A_0.IsInterface)
			{
				Type[] interfaces = A_0.GetInterfaces();
				int num = 0;
				if (num < interfaces.Length)
				{
					do
					{
						Type type = interfaces[num];
						list.AddRange(type.GetMethods());
						num++;
					}
					while (num < interfaces.Length);
				}
			}
		}
		return list.ToArray();
	}

	/// <summary>
	/// Matches an overload by runtime argument types. A count mismatch fails at once. Otherwise
	/// each parameter has to accept the argument through IsAssignableFrom, so a string argument
	/// matches a parameter of type object, but an object argument does not match a parameter of
	/// type string.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MatchParameterTypes(BRAVATEC.CMethodMap* A_0, List<Type> A_1, ParameterInfo[] A_2)
	{
		if (A_1.Count != A_2.Length)
		{
			return false;
		}
		int num = 0;
		if (num < A_1.Count)
		{
			do
			{
				Type type = A_1[num];
				// The check is position by position, and the first position that does not match
				// ends it with false.
				if (!A_2[num].ParameterType.IsAssignableFrom(type))
				{
					return false;
				}
				num++;
			}
			while (num < A_1.Count);
		}
		return true;
	}

	/// <summary>
	/// Matches an overload by type names rather than by Type objects, using the same count check
	/// and position-by-position walk.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MatchParameterTypes(BRAVATEC.CMethodMap* A_0, List<string> A_1, ParameterInfo[] A_2)
	{
		if (A_1.Count != A_2.Length)
		{
			return false;
		}
		int num = 0;
		if (num < A_1.Count)
		{
			do
			{
				string text = A_1[num];
				// Compares the short name, without its namespace, exactly and with case: "Int32"
				// matches an int parameter, while "int" or "System.Int32" does not.
				string name = A_2[num].ParameterType.Name;
				if (text != name)
				{
					return false;
				}
				num++;
			}
			while (num < A_1.Count);
		}
		return true;
	}

	/// <summary>
	/// Takes every overload that GetMethodsByName returns for the name and returns true at the
	/// first one whose parameter type names match A_2; an empty overload list gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasMethodWithParameters(BRAVATEC.CMethodMap* A_0, string A_1, List<string> A_2)
	{
		List<MethodInfo> list = Module1.GetMethodsByName((BRAVATEC.MethodMapStore*)A_0, ref A_1);
		foreach (MethodInfo methodInfo in list)
		{
			ParameterInfo[] parameters = methodInfo.GetParameters();
			if (Module1.MatchParameterTypes(A_0, A_2, parameters))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the first overload, in the order of the stored list, whose parameters accept the
	/// given types, so when several overloads fit, list order decides.
	/// </summary>
	internal static unsafe MethodInfo FindMethod(BRAVATEC.CMethodMap* A_0, CBravatecString* A_1, List<Type> A_2)
	{
		string name = new string(Module1.GetBravatecStringChars(A_1));
		List<MethodInfo> list = Module1.GetMethodsByName((BRAVATEC.MethodMapStore*)A_0, ref name);
		foreach (MethodInfo methodInfo in list)
		{
			ParameterInfo[] parameters = methodInfo.GetParameters();
			if (Module1.MatchParameterTypes(A_0, A_2, parameters))
			{
				return methodInfo;
			}
		}
		// When no overload fits, the method logs and returns null instead of throwing, so callers
		// have to check the result for null.
		Module1.LogMessage("CMethodMap::Get: No method found with given name: " + new string(Module1.GetBravatecStringChars(A_1)));
		return null;
	}

	/// <summary>
	/// Builds the type list from the runtime type of each argument. A null element throws
	/// NullReferenceException at GetType, and an empty array matches only parameterless overloads.
	/// </summary>
	internal static unsafe MethodInfo FindMethod(BRAVATEC.CMethodMap* A_0, CBravatecString* A_1, object[] A_2)
	{
		List<Type> list = new List<Type>();
		int num = 0;
		if (num < A_2.Length)
		{
			do
			{
				object obj = A_2[num];
				list.Add(obj.GetType());
				num++;
			}
			while (num < A_2.Length);
		}
		return Module1.FindMethod(A_0, A_1, list);
	}

	/// <summary>
	/// Converts the native name into a managed string and looks it up with FindProperty; the result
	/// for an unknown name depends on FindProperty.
	/// </summary>
	internal static unsafe PropertyInfo GetPropertyByName(BRAVATEC.CPropertyMap* A_0, CBravatecString* A_1)
	{
		string name = new string(Module1.GetBravatecStringChars(A_1));
		return Module1.FindProperty((BRAVATEC.PropertyMapStore*)A_0, ref name);
	}

	/// <summary>
	/// Convenience overload that passes an empty argument array to the three-argument
	/// InvokeMethodByName.
	/// </summary>
	internal static unsafe object InvokeMethodByName(BRAVATEC.CMapsW* A_0, CBravatecString* A_1)
	{
		return Module1.InvokeMethodByName(A_0, A_1, new object[0]);
	}

	/// <summary>
	/// Frees the property-dictionary GCHandle and zeroes the slot, so any later read through that
	/// slot throws.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreePropertyDictionaryHandle(PropertyDictionaryHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Free();
		*(long*)A_0 = 0L;
	}

	/// <summary>
	/// Same handle read as the other Get methods; the target is a name-to-overloads dictionary.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Dictionary<string, List<MethodInfo>> GetMethodDictionary(MethodDictionaryHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		return (Dictionary<string, List<MethodInfo>>)GCHandle.FromIntPtr(integer).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeMethodDictionaryHandle(MethodDictionaryHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Free();
		*(long*)A_0 = 0L;
	}

	/// <summary>
	/// Same replace pattern as ReplaceParameterList: the old dictionary is disposed only when it
	/// implements IDisposable, and then the existing handle is retargeted.
	/// </summary>
	internal static unsafe void ReplacePropertyDictionary(msclr.PropertyDictionaryRoot* A_0, Dictionary<string, PropertyInfo> A_1)
	{
		if (Module1.GetPropertyDictionary((PropertyDictionaryHandle*)A_0) != A_1)
		{
			if (Module1.GetPropertyDictionary((PropertyDictionaryHandle*)A_0) != null)
			{
				IDisposable disposable = Module1.GetPropertyDictionary((PropertyDictionaryHandle*)A_0) as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			Module1.SetPropertyMap((PropertyDictionaryHandle*)A_0, A_1);
		}
	}

	/// <summary>
	/// Replace pattern for the method dictionary; nothing happens when A_1 is already the handle's
	/// target.
	/// </summary>
	internal static unsafe void ReplaceMethodDictionary(msclr.MethodDictionaryRoot* A_0, Dictionary<string, List<MethodInfo>> A_1)
	{
		if (Module1.GetMethodDictionary((MethodDictionaryHandle*)A_0) != A_1)
		{
			if (Module1.GetMethodDictionary((MethodDictionaryHandle*)A_0) != null)
			{
				IDisposable disposable = Module1.GetMethodDictionary((MethodDictionaryHandle*)A_0) as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			Module1.SetMethodMap((MethodDictionaryHandle*)A_0, A_1);
		}
	}

	/// <summary>
	/// Retargets an already allocated property-dictionary handle; the slot must not be zero.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe PropertyDictionaryHandle* SetPropertyMap(PropertyDictionaryHandle* A_0, Dictionary<string, PropertyInfo> A_1)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Target = A_1;
		return A_0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe MethodDictionaryHandle* SetMethodMap(MethodDictionaryHandle* A_0, Dictionary<string, List<MethodInfo>> A_1)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Target = A_1;
		return A_0;
	}

	/// <summary>
	/// Zeroes the wrapper pointer without freeing anything, so this only suits an object that does
	/// not own a wrapper yet.
	/// </summary>
	internal static unsafe BRAVATEC.CLogiV3* ClearLogiV3(BRAVATEC.CLogiV3* A_0)
	{
		*(long*)A_0 = 0L;
		return A_0;
	}

	/// <summary>
	/// Replaces any existing wrapper with a new one for the class named by A_1. The result is what
	/// InitLogiV3W returns.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool InitWrapper(BRAVATEC.CLogiV3* A_0, CBravatecString* A_1)
	{
		// A nonzero first field means a wrapper is already owned. It is destroyed, its 24 bytes
		// are freed, and the slot is zeroed before the new wrapper is made.
		ulong num = (ulong)(*(long*)A_0);
		if (num != 0UL)
		{
			Module1.DestroyLogiV3W((BRAVATEC.CLogiV3W*)num);
			Module1.delete((void*)num, 24UL);
			*(long*)A_0 = 0L;
		}
		// Allocates 24 raw bytes. The constructor only runs when the allocation returned non-null;
		// a null allocation leaves the wrapper null.
		BRAVATEC.CLogiV3W* ptr = (BRAVATEC.CLogiV3W*)Module1.AllocateMemory(24UL);
		BRAVATEC.CLogiV3W* wrapper;
		bool flag = false;
		// If ConstructLogiV3W throws, the flag is still false, so the finally block frees the raw
		// block and no half-built wrapper is stored.
		try
		{
			wrapper = ((ptr == null) ? null : Module1.ConstructLogiV3W(ptr));
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				Module1.delete((void*)ptr, 24UL);
			}
		}
		*(long*)A_0 = (long)wrapper;
		// The new wrapper pointer was stored first, so it stays owned even when InitLogiV3W
		// returns false.
		return Module1.InitLogiV3W(wrapper, A_1);
	}

	internal static unsafe BRAVATEC.ProjectType GetProjectType(BRAVATEC.CProjectCenterInfo* A_0)
	{
		return (BRAVATEC.ProjectType)0;
	}

	/// <summary>
	/// Casts to CLoginScope, so the core data must lie at offset 0 of CLoginScopeUi.
	/// </summary>
	internal static unsafe void ReleaseLoginScope(BRAVATEC.CLoginScopeUi* A_0)
	{
		Module1.ReleaseLoginScopeCore((BRAVATEC.CLoginScope*)A_0);
	}

	/// <summary>
	/// Assigns only the CProject part through the offset-0 cast and returns the destination.
	/// </summary>
	[SpecialName]
	internal static unsafe BRAVATEC.CProjectUi* CopyProjectUi(BRAVATEC.CProjectUi* A_0, BRAVATEC.CProjectUi* A_1)
	{
		Module1.AssignProject((BRAVATEC.CProject*)A_0, (BRAVATEC.CProject*)A_1);
		return A_0;
	}

	internal static unsafe void ReleaseProject(BRAVATEC.CProjectUi* A_0)
	{
		Module1.ReleaseProjectCore((BRAVATEC.CProject*)A_0);
	}

	internal static unsafe void ReleaseProjectCenter(BRAVATEC.CProjectCenterUi* A_0)
	{
		Module1.ReleaseProjectCenterCore((BRAVATEC.CProjectCenter*)A_0);
	}

	/// <summary>
	/// Calls EnsureWrapper first and reads the first field of A_0 only afterwards, so the read sees
	/// whatever EnsureWrapper left there. The parameter list is copied to an array, and the method
	/// is called by name through that object's method map.
	/// </summary>
	internal static unsafe void InvokeLogiMethod(BRAVATEC.CLogiV3Base* A_0, CBravatecString* A_1, BRAVATEC.CLogiV3Parameters* A_2)
	{
		Module1.EnsureWrapper(A_0);
		object[] array = Module1.ToObjectArray(A_2);
		Module1.InvokeMethodByName((BRAVATEC.CMapsW*)(*(long*)A_0), A_1, array);
	}

	/// <summary>
	/// Logs the message and then raises a native C++ exception with no exception object and no
	/// throw info.
	/// </summary>
	internal static unsafe void ThrowElementIdNotImplemented(BRAVATEC.CElementType* A_0, int A_1)
	{
		Module1.LogMessage("CElementType::Id not implemented yet");
		Module1._CxxThrowException(null, null);
	}

	internal static unsafe void ThrowElementNameNotImplemented(BRAVATEC.CElementType* A_0, CBravatecString* A_1)
	{
		Module1.LogMessage("CElementType::Name not implemented yet");
		Module1._CxxThrowException(null, null);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNotNull(object A_0)
	{
		return true;
	}

	/// <summary>
	/// Each ReleaseStd method below forwards to the matching DestroyStd method for its storage
	/// block.
	/// </summary>
	internal static unsafe void ReleaseStdGb(std.OpaqueBlock24N18* A_0)
	{
		Module1.DestroyStdGb(A_0);
	}

	internal static unsafe void ReleaseStdGk(std.OpaqueBlock24N17* A_0)
	{
		Module1.DestroyStdGk(A_0);
	}

	internal static unsafe void ReleaseStdGj(std.OpaqueBlock24N19* A_0)
	{
		Module1.DestroyStdGj(A_0);
	}

	internal static unsafe void ReleaseStdGr(std.OpaqueBlock24N21* A_0)
	{
		Module1.DestroyStdGr(A_0);
	}

	internal static unsafe void ReleaseStdGq(std.OpaqueBlock24N26* A_0)
	{
		Module1.DestroyStdGq(A_0);
	}

	internal static unsafe void ReleaseStdFw(std.OpaqueBlock24N20* A_0)
	{
		Module1.DestroyStdFw(A_0);
	}

	internal static unsafe void ReleaseStdFt(std.OpaqueBlock24N23* A_0)
	{
		Module1.DestroyStdFt(A_0);
	}

	internal static unsafe void ReleaseStdFv(std.OpaqueBlock24N16* A_0)
	{
		Module1.DestroyStdFv(A_0);
	}

	internal static unsafe void ReleaseStdGn(std.OpaqueBlock24N25* A_0)
	{
		Module1.DestroyStdGn(A_0);
	}

	internal static unsafe void ReleaseStdGm(std.OpaqueBlock24N24* A_0)
	{
		Module1.DestroyStdGm(A_0);
	}

	internal static unsafe void ReleaseStdGa(std.OpaqueBlock24N22* A_0)
	{
		Module1.DestroyStdGa(A_0);
	}

	internal static unsafe void ReleaseStdGv(std.OpaqueBlock24N15* A_0)
	{
		Module1.DestroyStdGv(A_0);
	}

	internal static unsafe void ReleaseStdGx(std.OpaqueBlock24N27* A_0)
	{
		Module1.DestroyStdGx(A_0);
	}

	internal static unsafe void ReleaseStdGz(std.OpaqueBlock24N28* A_0)
	{
		Module1.DestroyStdGz(A_0);
	}

	/// <summary>
	/// The first field of the list storage is a node pointer. Only that node is freed, as one
	/// 80-byte block.
	/// </summary>
	internal static unsafe void ReleaseStdHi(std.NodeListStorage* A_0)
	{
		Module1.FreeStdHgNodes((std.NodeAllocator*)A_0, *(std.ListNode**)A_0);
	}

	/// <summary>
	/// Returns the Assembly behind the handle, or throws InvalidCastException if the target is some
	/// other type.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Assembly GetAssemblyTarget(AssemblyHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		return (Assembly)GCHandle.FromIntPtr(integer).Target;
	}

	/// <summary>
	/// Frees the assembly GCHandle and zeroes the slot.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeAssemblyHandle(AssemblyHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Free();
		*(long*)A_0 = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe Type GetTypeTarget(TypeObjectHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		return (Type)GCHandle.FromIntPtr(integer).Target;
	}

	/// <summary>
	/// Disposes the old target when it implements IDisposable and the new object is different, then
	/// retargets the existing handle; passing the current target leaves it untouched.
	/// </summary>
	internal static unsafe void ReplaceHandleTarget(msclr.ObjectRoot* A_0, object A_1)
	{
		if (Module1.GetHandleTarget((ObjectHandle*)A_0) != A_1)
		{
			if (Module1.GetHandleTarget((ObjectHandle*)A_0) != null)
			{
				IDisposable disposable = Module1.GetHandleTarget((ObjectHandle*)A_0) as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			Module1.SetHandleTarget((ObjectHandle*)A_0, A_1);
		}
	}

	/// <summary>
	/// Stores only the node pointer; the list pointer is not recorded in the iterator.
	/// </summary>
	internal static unsafe std.NodeIterator* InitStdHqNode(std.NodeIterator* A_0, std.ListNode* _Pnode, std.NodeList* _Plist)
	{
		*(long*)A_0 = (long)_Pnode;
		return A_0;
	}

	/// <summary>
	/// Retargets the existing handle in place, so any other slot that holds the same handle value
	/// also sees the new target.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ObjectHandle* SetHandleTarget(ObjectHandle* A_0, object A_1)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Target = A_1;
		return A_0;
	}

	/// <summary>
	/// Node sizing is 80 bytes each. The clamp limit 230584300921369395 is ulong.MaxValue / 80, so
	/// larger counts become ulong.MaxValue. For example, 3 nodes need 240 bytes and go to
	/// AllocateMemory, while 52 nodes need 4160 bytes and go to AllocateAligned.
	/// </summary>
	internal static unsafe std.ListNode* AllocateStdHgNodes(std.NodeAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 80UL;
		num = ((230584300921369395UL >= _Count) ? num : ulong.MaxValue);
		return (std.ListNode*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	/// <summary>
	/// Frees one node with a size of 80, which matches the per-node size used by
	/// AllocateStdHgNodes.
	/// </summary>
	internal static unsafe void FreeStdHgNodes(std.NodeAllocator* _Al, std.ListNode* _Ptr)
	{
		Module1.delete((void*)_Ptr, 80UL);
	}

	/// <summary>
	/// Entries are 16 bytes. The clamp limit 1152921504606846975 is ulong.MaxValue / 16: 256
	/// entries make exactly 4096 bytes and go to AllocateAligned, and 255 entries make 4080 bytes
	/// and go to AllocateMemory. The other 16-byte Allocate*Array methods below size their requests
	/// the same way.
	/// </summary>
	internal static unsafe BRAVATEC.GoEntry* AllocateGoArray(std.GoAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.GoEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	/// <summary>
	/// Gives a strict less-than comparison for ordered containers: true only when _Left sorts
	/// before the characters of _Right.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CompareBravatecStrings(std.BravatecStringLess* A_0, CBravatecString* _Left, CBravatecString* _Right)
	{
		return Module1.IsBravatecStringLess(_Left, Module1.GetBravatecStringChars(_Right));
	}

	/// <summary>
	/// Stores the string's address as a raw 8-byte value; the string is not copied or owned.
	/// </summary>
	internal static unsafe std.OpaqueBlock8N05* SetBravatecStringPointer(std.OpaqueBlock8N05* A_0, CBravatecString* _This_arg)
	{
		*(long*)A_0 = (long)_This_arg;
		return A_0;
	}

	/// <summary>
	/// Frees one node of this list storage through the same 80-byte deallocation as FreeStdHgNodes.
	/// </summary>
	internal static unsafe void ReleaseStdHiNode(std.NodeListStorage* A_0, std.ListNode* _Pnode)
	{
		Module1.FreeStdHgNodes((std.NodeAllocator*)A_0, _Pnode);
	}

	internal static unsafe BRAVATEC.HmEntry* AllocateHmArray(std.HmAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.HmEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.HzEntry* AllocateHzArray(std.HzAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.HzEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.GiEntry* AllocateGiArray(std.GiAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.GiEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.HuEntry* AllocateHuArray(std.HuAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.HuEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.IhEntry* AllocateIhArray(std.IhAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.IhEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.IjEntry* AllocateIjArray(std.IjAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.IjEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.HoEntry* AllocateHoArray(std.HoAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.HoEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.GgEntry* AllocateGgArray(std.GgAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.GgEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.GfEntry* AllocateGfArray(std.GfAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.GfEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.GeEntry* AllocateGeArray(std.GeAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.GeEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.HxEntry* AllocateHxArray(std.HxAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.HxEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.IeEntry* AllocateIeArray(std.IeAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.IeEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	internal static unsafe BRAVATEC.GuEntry* AllocateGuArray(std.GuAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 16UL;
		num = ((1152921504606846975UL >= _Count) ? num : ulong.MaxValue);
		return (BRAVATEC.GuEntry*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	/// <summary>
	/// Reads a non-indexed property and returns its text, with a null value turned into "".
	/// </summary>
	internal static string GetPropertyText(object obj, PropertyInfo prop)
	{
		// The empty index array means only non-indexed properties work; an indexer throws
		// TargetParameterCountException here.
		object obj2 = prop.GetValue(obj, new object[0]);
		if (obj2 == null)
		{
			// A null value is replaced by an empty string so that ToString is never called on
			// null.
			obj2 = "";
		}
		return obj2.ToString();
	}

	/// <summary>
	/// Has an empty body, so the messages passed in by FindMethod, LogClassLoadFailure and the
	/// element-type throws produce no output.
	/// </summary>
	internal static void LogMessage(string msg)
	{
	}

	/// <summary>
	/// Converts the native string into a managed string and hands it to the string overload of
	/// GetReportCategory.
	/// </summary>
	internal static unsafe BRAVATEC.ReportCategoryType GetReportCategory(CBravatecString* A_0)
	{
		return Module1.GetReportCategory(new string(Module1.GetBravatecStringChars(A_0)));
	}

	internal static unsafe void InitNarrowStringBuffer(std.NarrowStringStorage._Bxty* A_0)
	{
	}

	internal static unsafe void InitVoidAllocator(std.VoidAllocator* A_0)
	{
	}

	/// <summary>
	/// Returns long.MaxValue - 1, one less than GetMaxAllocationSize.
	/// </summary>
	internal static unsafe ulong GetMaxStringSize(std.OpaqueBlock32N02* A_0)
	{
		return 9223372036854775806UL;
	}

	/// <summary>
	/// Chars are 2 bytes each. Counts above long.MaxValue are clamped to ulong.MaxValue. For
	/// example, 2048 chars make 4096 bytes and go to AllocateAligned, while 100 chars make 200
	/// bytes and go to AllocateMemory.
	/// </summary>
	internal static unsafe char* AllocateCharArray(std.CharAllocator* A_0, ulong _Count)
	{
		ulong num = _Count * 2UL;
		num = ((9223372036854775807UL >= _Count) ? num : ulong.MaxValue);
		return (char*)((num >= 4096UL) ? Module1.AllocateAligned(num) : ((num != 0UL) ? Module1.AllocateMemory(num) : null));
	}

	/// <summary>
	/// Allocates a normal GCHandle, which keeps the Type reachable until FreeTypeHandle runs, and
	/// stores the handle value in the root's 8-byte slot.
	/// </summary>
	internal static unsafe msclr.TypeRoot* CreateTypeHandle(msclr.TypeRoot* A_0, Type _ptr)
	{
		IntPtr integer = (IntPtr)GCHandle.Alloc(_ptr);
		*(long*)A_0 = (long)integer.ToPointer();
		return A_0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeTypeHandle(TypeObjectHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Free();
		*(long*)A_0 = 0L;
	}

	/// <summary>
	/// Logs the class name that could not be loaded and always returns false, so a caller can
	/// return this result directly from Init.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LogClassLoadFailure(BRAVATEC.CLogiV3W* A_0, string A_1)
	{
		Module1.LogMessage("CLogiV3W::Init: Could not load the class " + A_1);
		return false;
	}

	/// <summary>
	/// Allocates a new GCHandle for the MethodInfo; it must be paired with FreeMethodInfoHandle, or
	/// the object stays reachable.
	/// </summary>
	internal static unsafe msclr.MethodInfoRoot* CreateMethodInfoHandle(msclr.MethodInfoRoot* A_0, MethodInfo _ptr)
	{
		IntPtr integer = (IntPtr)GCHandle.Alloc(_ptr);
		*(long*)A_0 = (long)integer.ToPointer();
		return A_0;
	}

	/// <summary>
	/// Safe-bool test: _safe_true when the slot's PropertyInfo is non-null.
	/// </summary>
	internal static unsafe string IsPropertyHandleSet(msclr.PropertyInfoRoot* A_0)
	{
		return (Module1.GetPropertyInfoHandle((PropertyInfoHandle*)A_0) != null) ? msclr._detail_class._safe_true : msclr._detail_class._safe_false;
	}

	internal static unsafe msclr.PropertyInfoRoot* CreatePropertyInfoHandle(msclr.PropertyInfoRoot* A_0, PropertyInfo _ptr)
	{
		IntPtr integer = (IntPtr)GCHandle.Alloc(_ptr);
		*(long*)A_0 = (long)integer.ToPointer();
		return A_0;
	}

	internal static unsafe string IsConstructorHandleSet(msclr.ConstructorInfoRoot* A_0)
	{
		return (Module1.GetConstructorInfoHandle((ConstructorInfoHandle*)A_0) != null) ? msclr._detail_class._safe_true : msclr._detail_class._safe_false;
	}

	internal static unsafe msclr.ConstructorInfoRoot* CreateConstructorInfoHandle(msclr.ConstructorInfoRoot* A_0, ConstructorInfo _ptr)
	{
		IntPtr integer = (IntPtr)GCHandle.Alloc(_ptr);
		*(long*)A_0 = (long)integer.ToPointer();
		return A_0;
	}

	internal static unsafe string IsTypeHandleSet(msclr.TypeRoot* A_0)
	{
		return (Module1.GetTypeTarget((TypeObjectHandle*)A_0) != null) ? msclr._detail_class._safe_true : msclr._detail_class._safe_false;
	}

	/// <summary>
	/// Reads the MethodInfo behind the slot; a zeroed slot throws InvalidOperationException.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe MethodInfo GetMethodInfoHandle(MethodInfoHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		return (MethodInfo)GCHandle.FromIntPtr(integer).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeMethodInfoHandle(MethodInfoHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Free();
		*(long*)A_0 = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe PropertyInfo GetPropertyInfoHandle(PropertyInfoHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		return (PropertyInfo)GCHandle.FromIntPtr(integer).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreePropertyInfoHandle(PropertyInfoHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Free();
		*(long*)A_0 = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe ConstructorInfo GetConstructorInfoHandle(ConstructorInfoHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		return (ConstructorInfo)GCHandle.FromIntPtr(integer).Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeConstructorInfoHandle(ConstructorInfoHandle* A_0)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Free();
		*(long*)A_0 = 0L;
	}

	/// <summary>
	/// Same replace pattern for an Assembly: Assembly is not IDisposable, so in practice only the
	/// handle is retargeted.
	/// </summary>
	internal static unsafe void ReplaceAssemblyHandle(msclr.AssemblyRoot* A_0, Assembly _new_ptr)
	{
		if (Module1.GetAssemblyTarget((AssemblyHandle*)A_0) != _new_ptr)
		{
			if (Module1.GetAssemblyTarget((AssemblyHandle*)A_0) != null)
			{
				IDisposable disposable = Module1.GetAssemblyTarget((AssemblyHandle*)A_0) as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			Module1.SetAssemblyHandle((AssemblyHandle*)A_0, _new_ptr);
		}
	}

	internal static unsafe void ReplaceMethodInfoHandle(msclr.MethodInfoRoot* A_0, MethodInfo _new_ptr)
	{
		if (Module1.GetMethodInfoHandle((MethodInfoHandle*)A_0) != _new_ptr)
		{
			if (Module1.GetMethodInfoHandle((MethodInfoHandle*)A_0) != null)
			{
				IDisposable disposable = Module1.GetMethodInfoHandle((MethodInfoHandle*)A_0) as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			Module1.SetMethodInfoHandle((MethodInfoHandle*)A_0, _new_ptr);
		}
	}

	internal static unsafe void ReplacePropertyInfoHandle(msclr.PropertyInfoRoot* A_0, PropertyInfo _new_ptr)
	{
		if (Module1.GetPropertyInfoHandle((PropertyInfoHandle*)A_0) != _new_ptr)
		{
			if (Module1.GetPropertyInfoHandle((PropertyInfoHandle*)A_0) != null)
			{
				IDisposable disposable = Module1.GetPropertyInfoHandle((PropertyInfoHandle*)A_0) as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			Module1.SetPropertyInfoHandle((PropertyInfoHandle*)A_0, _new_ptr);
		}
	}

	internal static unsafe void ReplaceConstructorInfoHandle(msclr.ConstructorInfoRoot* A_0, ConstructorInfo _new_ptr)
	{
		if (Module1.GetConstructorInfoHandle((ConstructorInfoHandle*)A_0) != _new_ptr)
		{
			if (Module1.GetConstructorInfoHandle((ConstructorInfoHandle*)A_0) != null)
			{
				IDisposable disposable = Module1.GetConstructorInfoHandle((ConstructorInfoHandle*)A_0) as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			Module1.SetConstructorInfoHandle((ConstructorInfoHandle*)A_0, _new_ptr);
		}
	}

	/// <summary>
	/// Type replace pattern: a different Type retargets the handle, and the same Type changes
	/// nothing.
	/// </summary>
	internal static unsafe void ReplaceTypeHandle(msclr.TypeRoot* A_0, Type _new_ptr)
	{
		if (Module1.GetTypeTarget((TypeObjectHandle*)A_0) != _new_ptr)
		{
			if (Module1.GetTypeTarget((TypeObjectHandle*)A_0) != null)
			{
				IDisposable disposable = Module1.GetTypeTarget((TypeObjectHandle*)A_0) as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			Module1.SetTypeHandle((TypeObjectHandle*)A_0, _new_ptr);
		}
	}

	/// <summary>
	/// This method and the following Set*Handle methods each retarget an existing handle of their
	/// kind and return the slot pointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe MethodInfoHandle* SetMethodInfoHandle(MethodInfoHandle* A_0, MethodInfo A_1)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Target = A_1;
		return A_0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe PropertyInfoHandle* SetPropertyInfoHandle(PropertyInfoHandle* A_0, PropertyInfo A_1)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Target = A_1;
		return A_0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ConstructorInfoHandle* SetConstructorInfoHandle(ConstructorInfoHandle* A_0, ConstructorInfo A_1)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Target = A_1;
		return A_0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe AssemblyHandle* SetAssemblyHandle(AssemblyHandle* A_0, Assembly A_1)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Target = A_1;
		return A_0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe TypeObjectHandle* SetTypeHandle(TypeObjectHandle* A_0, Type A_1)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Target = A_1;
		return A_0;
	}

	/// <summary>
	/// Returns null when no cookie has been stored. Otherwise it rebuilds a GCHandle from the
	/// cookie and returns it boxed as a ValueType, not the handle's target.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ValueType GetNativeValue()
	{
		if (Module1.NativeValueCookie != null)
		{
			nint value = new IntPtr(Module1.NativeValueCookie);
			return (ValueType)GCHandle.FromIntPtr(value);
		}
		return null;
	}

	/// <summary>
	/// Clears the cookie before SetNativeHandleValue stores the new object.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void SetNativeValue(object value)
	{
		Module1.NativeValueCookie = null;
		Module1.SetNativeHandleValue(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNativeValue()
	{
		return Module1.GetNativeHandleValue() != null;
	}

	/// <summary>
	/// On the first reference no lock object exists yet, so one is created and the depth starts
	/// again at 0. Two calls in a row therefore leave InitDepth at 2.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AddNativeRef()
	{
		if (!Module1.HasNativeValue())
		{
			// A plain new object is enough here, because it only serves as the Monitor lock used
			// by LockNativeValue.
			Module1.SetNativeValue(new object());
			Module1.InitDepth = 0;
		}
		Module1.InitDepth++;
	}

	/// <summary>
	/// Decrements the depth. At zero the shared value is released, so from 2, two calls release it
	/// on the second.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseNativeRef()
	{
		Module1.InitDepth--;
		if (Module1.InitDepth == 0)
		{
			Module1.ReleaseNativeValue();
		}
	}

	/// <summary>
	/// Enters the Monitor on the shared object. Each call must be balanced by UnlockNativeValue on
	/// the same thread.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void LockNativeValue()
	{
		Monitor.Enter(Module1.GetNativeHandleValue());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void UnlockNativeValue()
	{
		Monitor.Exit(Module1.GetNativeHandleValue());
	}

	/// <summary>
	/// Locks only when the shared object exists and reports whether it did. Callers should call
	/// TryUnlockNative only after a true result.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockNative()
	{
		bool result = false;
		if (Module1.HasNativeValue())
		{
			Module1.LockNativeValue();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryUnlockNative()
	{
		bool result = false;
		if (Module1.HasNativeValue())
		{
			Module1.UnlockNativeValue();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds a reference and then reports whether the shared object exists. The _initatexit
	/// functions build their lists only when this is true.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BeginNativeInit()
	{
		Module1.AddNativeRef();
		return Module1.HasNativeValue();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EndNativeInit()
	{
		Module1.ReleaseNativeRef();
	}

	/// <summary>
	/// Reserves a 256-byte exit list, room for 32 pointer-sized callbacks. Begin and end start
	/// equal because the list is empty, and both are stored encoded. The result is 1 only when
	/// BeginNativeInit succeeded.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (Module1.BeginNativeInit() == flag)
		{
			// Marshal.AllocHGlobal throws OutOfMemoryException when it fails, so no null check
			// follows.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			Module1.__onexitbegin_m = (delegate*<void>*)Module1.EncodePointer(intPtr.ToPointer());
			Module1.__onexitend_m = Module1.__onexitbegin_m;
			// 256 bytes divided by 8 bytes per function pointer gives 32 slots.
			Module1.__exit_list_size = 32UL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Builds the app-domain exit list the same way as _initatexit_m, with 256 bytes and 32 slots.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		bool flag = true;
		if (Module1.BeginNativeInit() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1.EncodePointer(intPtr.ToPointer());
			Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
			Module1.__exit_list_size_app_domain = 32UL;
		}
		// Unlike _initatexit_m, this returns 1 even when BeginNativeInit failed and no list was
		// built.
		return 1;
	}

	/// <summary>
	/// Reports a failure that happened while recovering from a load failure; the primary and nested
	/// exceptions are both attached.
	/// </summary>
	internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException)
	{
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Raises the module-load exception with only a message; the overload below also attaches the
	/// cause.
	/// </summary>
	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the shared ModuleUninitializer, so it runs when the module is torn down.
	/// </summary>
	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Returns true only when the native DllMain reason is above 1: reasons 0 and 1 give false, and
	/// 2 or 3 give true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		int num;
		if (Module1.__scrt_native_dllmain_reason > 1U)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	[SecuritySafeCritical]
	internal static unsafe int KeepCookieAlive(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// Returns true when the native DLL is loaded but native initialization has not run, or when
	/// native startup is pending, per-process setup has not run and the startup state is still 0.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsManagedStartupSafe()
	{
		int num;
		if ((Module1.IsNativeDllLoaded() && !Module1.InitializedNative) || (Module1.IsNativeStartupPending() && !Module1.InitializedPerProcess && (int)Module1.__scrt_current_native_startup_state == 0))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Reports the EnteredShutdown flag as is.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsShutdownPending()
	{
		return Module1.EnteredShutdown;
	}

	/// <summary>
	/// ClearLoadedCount and the Clear methods after it reset one lifetime field each to its zero
	/// value.
	/// </summary>
	internal static void ClearLoadedCount()
	{
		Module1.LoadedModuleCount = 0;
	}

	internal static void ClearUnloadStarted()
	{
		Module1.UnloadStarted = 0;
	}

	internal static void ClearExitPending()
	{
		Module1.ExitPending = false;
	}

	internal static void ClearProgressA()
	{
		Module1.ProgressA = (CrtImplementationDetails.Progress)0;
	}

	internal static void ClearProgressB()
	{
		Module1.ProgressB = (CrtImplementationDetails.Progress)0;
	}

	internal static void ClearProgressC()
	{
		Module1.ProgressC = (CrtImplementationDetails.Progress)0;
	}

	internal static void ClearProgressD()
	{
		Module1.ProgressD = (CrtImplementationDetails.Progress)0;
	}

	/// <summary>
	/// Stores the app-domain error text in the language-support handle, then calls
	/// EndAppDomainInit.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe void OnAppDomainInitFailure(CrtImplementationDetails.LanguageSupport* A_0)
	{
		Module1.SetLoadErrorMessage((StringHandle*)A_0, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		Module1.EndAppDomainInit();
	}

	/// <summary>
	/// Stores the unload-registration error text first, so a failure while registering
	/// OnDomainUnload leaves that message in the handle for whoever reads it.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void OnUnloadRegistrationFailure(CrtImplementationDetails.LanguageSupport* A_0)
	{
		Module1.SetLoadErrorMessage((StringHandle*)A_0, "The C++ module failed to load during registration for the unload events.\n");
		Module1.RegisterUnloadHandler(new EventHandler(Module1.OnDomainUnload));
	}

	/// <summary>
	/// Runs the app-domain exit callbacks; OnDomainUnload and HandleUnloadFailure both call it
	/// before any final unload.
	/// </summary>
	[SecurityCritical]
	internal static void ExecuteAppExitCallback()
	{
		Module1._app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callbacks first and only then clears the initialization flags.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int ShutdownCallback(void* cookie)
	{
		Module1._exit_callback();
		Module1.InitializedNative = false;
		// When native startup was driven from C code, _cexit runs and the startup state and its
		// flag are reset, so a later startup begins from state 0.
		if (Module1.InitializedNativeFromCCode)
		{
			Module1._cexit();
			Module1.__scrt_current_native_startup_state = (__scrt_native_startup_state)0;
			Module1.InitializedNativeFromCCode = false;
		}
		Module1.InitializedPerProcess = false;
		return 0;
	}

	/// <summary>
	/// Runs only when modules are loaded and this call is the first to swap UnloadStarted from 0 to
	/// 1. A repeated unload event then does nothing.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	[SecurityCritical]
	internal static void OnDomainUnload(object A_0, EventArgs A_1)
	{
		// Exchange returns the previous value, so only the caller that sees 0 goes on, even when
		// unload events arrive on several threads.
		if (Module1.LoadedModuleCount != 0 && Interlocked.Exchange(ref Module1.UnloadStarted, 1) == 0)
		{
			// The decrement happens before the exit callbacks run, but the final unload only
			// happens when this domain was the last one (count now 0).
			bool flag = Interlocked.Decrement(ref Module1.AppDomainCount) == 0;
			Module1.ExecuteAppExitCallback();
			if (flag)
			{
				Module1.RunFinalUnload();
			}
		}
	}

	/// <summary>
	/// Undoes the app-domain count taken by LoadNativeModule after a load failure, running the same
	/// exit sequence as OnDomainUnload.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void HandleUnloadFailure(CrtImplementationDetails.LanguageSupport* A_0, Exception A_1)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref Module1.AppDomainCount) == 0;
			Module1.ExecuteAppExitCallback();
			if (flag)
			{
				Module1.RunFinalUnload();
			}
		}
		catch (Exception innerException)
		{
			// If the cleanup itself throws, both the original failure and the new one are reported
			// together in a nested load exception.
			Module1.ThrowNestedLoadException(A_1, innerException);
		}
	}

	/// <summary>
	/// Allocates the error-message handle, with a null target, in the first slot of the
	/// language-support object.
	/// </summary>
	[SecurityCritical]
	internal static unsafe CrtImplementationDetails.LanguageSupport* CreateLanguageSupport(CrtImplementationDetails.LanguageSupport* A_0)
	{
		Module1.CreateErrorHandle((StringHandle*)A_0);
		return A_0;
	}

	/// <summary>
	/// Frees the error-message handle, so GetStringTarget must not be called on this object
	/// afterwards.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void DisposeLanguageSupport(CrtImplementationDetails.LanguageSupport* A_0)
	{
		Module1.FreeStringHandle((StringHandle*)A_0);
	}

	/// <summary>
	/// Loads the module while keeping the app-domain count consistent: the count is only undone
	/// when it was actually incremented.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void LoadNativeModule(CrtImplementationDetails.LanguageSupport* A_0)
	{
		bool flag = false;
		// Prepares the constrained regions so that the finally block below cannot be interrupted
		// between the increment and the flag being set.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			Module1.SetLoadErrorMessage((StringHandle*)A_0, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The increment and the flag are set together, so the catch block can tell whether
				// the count needs undoing.
				Interlocked.Increment(ref Module1.AppDomainCount);
				flag = true;
			}
			// Native loading begins only after the count is recorded; an exception from here on
			// gets the cleanup in the catch block.
			Module1.StartNativeLoad(A_0);
		}
		catch (Exception primaryException)
		{
			// If the increment never happened, the cleanup is skipped, so the count is not
			// decremented below its real value.
			if (flag)
			{
				Module1.HandleUnloadFailure(A_0, primaryException);
			}
			// Uses whatever message the handle holds at this point. It starts as the generic text
			// and may have been replaced by a more specific one such as the app-domain failure
			// text.
			Module1.ThrowModuleLoadException(Module1.GetStringTarget((StringHandle*)A_0), primaryException);
		}
	}

	/// <summary>
	/// Sets the error message by retargeting the handle made in CreateErrorHandle; no new handle is
	/// allocated.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe StringHandle* SetLoadErrorMessage(StringHandle* A_0, string A_1)
	{
		nint integer = new IntPtr(*(long*)A_0);
		GCHandle gchandle = GCHandle.FromIntPtr(integer);
		gchandle.Target = A_1;
		return A_0;
	}

	/// <summary>
	/// Allocates a handle with no target yet, so SetLoadErrorMessage can later fill it in place.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe StringHandle* CreateErrorHandle(StringHandle* A_0)
	{
		// A null target is allowed for a normal GCHandle, and GetStringTarget returns null until a
		// message is set.
		IntPtr integer = (IntPtr)GCHandle.Alloc(null);
		*(long*)A_0 = (long)integer.ToPointer();
		return A_0;
	}

	/// <summary>
	/// Returns the ModuleHandle of the module that defines ThisModule; ResolveMethodToken uses it.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModule()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The incoming pointer value is really a method metadata token. It is resolved in this module
	/// and turned into a callable function pointer.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethodToken(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = Module1.GetThisModule();
		// The token is cast to int, so only its low 32 bits are used; metadata tokens fit in 32
		// bits.
		IntPtr functionPointer = moduleHandle.ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
