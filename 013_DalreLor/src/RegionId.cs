/*
 * Wraps a native geometry and data library for managed callers. Module1 declares the interop entry
 * points, sets up native exit lists under a global lock, and turns metadata tokens into function
 * pointers. The fixed-size structs reserve the byte size of native objects that managed code only
 * handles through pointers. Main offers static helpers: unit queries, bit-flag edits, config
 * reads, list helpers, angle conversions and factories for native data items. Many of these
 * helpers forward to Module1 or to a longer overload with a default argument. Point3dTol, Matrix3d
 * and Color each own a native pointer that Dispose releases, while Ename, Point3d and Vector3d
 * hold plain values.
 */
using System.Runtime.InteropServices;
using System;
using System.Security;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

internal partial class Module1
{
    /// <summary>
    /// Windows API import. EncodePointer returns the pointer combined with a per-process secret,
    /// and DecodePointer turns it back. An encoded list pointer therefore cannot be used directly
    /// as an address.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DllImport("KERNEL32.dll")]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Together with the two fields below, this forms the app-domain exit list: an encoded begin
    /// pointer, an end pointer and a capacity. FixedAddressValueType keeps each static at one
    /// address for its whole lifetime, so native code can hold its address.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Capacity is counted in entries, not bytes. 256 allocated bytes divided by 8-byte function
    /// pointers gives the 32 set by the initialisers.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Returns the result of lockObjectExists after the create call. Callers therefore learn
    /// whether a lock object is present, not whether this call created it.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static bool allocGlobalLock()
    {
        Module1.createLockObject();
        return Module1.lockObjectExists();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void deallocGlobalLock()
    {
        Module1.deleteLockObject();
    }

    /// <summary>
    /// The lock must exist before the list is built. Without it the method returns 0 and allocates
    /// nothing. With it, one 256-byte block becomes the encoded start of the list and the method
    /// returns 1.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        if (Module1.allocGlobalLock())
        {
            // Marshal.AllocHGlobal throws OutOfMemoryException on failure instead of returning
            // zero, so the encoding below never sees a zero block from a failed allocation.
            IntPtr hglobal = Marshal.AllocHGlobal(256);
            Module1.onExitBegin = (delegate*<void>*) Module1.EncodePointer(hglobal.ToPointer());
            // End starts equal to begin, which marks a list with no entries yet.
            Module1.onExitEnd = Module1.onExitBegin;
            Module1.exitListSize = 32UL;
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Builds the app-domain list the same way as _initatexit_m but returns 1 in both branches.
    /// When the lock is missing, the three app-domain fields keep whatever they held before, and
    /// the result does not show it.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (Module1.allocGlobalLock())
        {
            IntPtr hglobal = Marshal.AllocHGlobal(256);
            Module1.__onexitbegin_app_domain = (delegate*<void>*) Module1.EncodePointer(hglobal.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32UL;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle thisModuleHandle()
    {
        // The handle of the module that defines ThisModule. resolveMethod looks up method tokens
        // in this module.
        return typeof (ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The parameter is typed as a function pointer, but its numeric value is read as a metadata
    /// method token. That token is resolved in this module, and the runtime's native entry point
    /// for the method is returned.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> resolveMethod(delegate*<void*> methodToken)
    {
        // Casting through long to int keeps the low 32 bits, which is where a metadata token
        // lives. A MethodDef token has 0x06 in its top byte.
        return (delegate*<void*>) Module1.thisModuleHandle().ResolveMethodHandle((int) (long) methodToken).GetFunctionPointer().ToPointer();
    }
}

/// <summary>
/// Managed code never reads the single long field. The Size attribute pads the struct to the native
/// object's byte count, 32 here, so pointer arithmetic and the copies made in native code cover the
/// whole object.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
public struct CBravatecVector3d
{
    private long data;
}

/// <summary>
/// Same opaque layout pattern, reserving 24 bytes.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
public struct CBravatecNativeValue
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
internal struct CBravatecNativeItem
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
internal struct CBravatecString
{
    private long data;
}

/// <summary>
/// Reserves 56 bytes, the largest of these opaque blocks.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56), NativeCppClass]
public struct CBravatecVertexArray
{
    private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass]
public struct CBravatecPoint3d
{
    private long data;
}

namespace DalreLor
{
    public partial class Main
    {
        /// <summary>
        /// X, Y, Z and T get 0 to 3 in the static constructor. They are writable public statics,
        /// not constants, so any code can change them for every later reader.
        /// </summary>
        public static int X;
        public static int Y;
        public static int Z;
        public static int T;
        /// <summary>
        /// The three kReg values are assigned in the static constructor and can be overwritten at
        /// runtime like the index fields.
        /// </summary>
        public static int kRegOptionVolatile;
        public static int kRegRead;
        public static int kRegWrite;

        /// <summary>
        /// Runs once, before the first access to any static member of Main, so the fields above
        /// hold these values from that point on.
        /// </summary>
        static Main() {
            kRegWrite = 131078;
            kRegRead = 131097;
            kRegOptionVolatile = 1;
            T = 3;
            Z = 2;
            Y = 1;
            X = 0;
        }

        /// <summary>
        /// Convenience overload that passes false as the fifth argument. res is filled by the full
        /// overload.
        /// </summary>
        public static bool bravatecRtoS(ref string res, double val,  lFormat fmt,  int prec)
        {
            bool result_;
            result_ = bravatecRtoS(ref res, val, fmt, prec, false);
            return result_;
        }

        /// <summary>
        /// Passes true as the second argument to the full dictObj.
        /// </summary>
        public static Ename dictObj(string[] keyl)
        {
            Ename result_;
            result_ = dictObj(keyl, true);
            return result_;
        }

        /// <summary>
        /// Passes 0 as the third argument to the full fileDir.
        /// </summary>
        public static bool fileDir(ref string[] lst, string mask)
        {
            bool result_;
            result_ = fileDir(ref lst, mask, (int) 0);
            return result_;
        }

        /// <summary>
        /// The enums are converted by their underlying numbers, so lUnit and lFormat must keep the
        /// same numeric members as their Bravatec counterparts. A mismatch silently maps to a
        /// different unit or format.
        /// </summary>
        public static int precision(int prec, lUnit unit, lFormat format)
        {
            int result_;
            result_ = Module1.unitPrecision(prec, (Bravatec.lUnit) unit, (Bravatec.lFormat) format);
            return result_;
        }

        public static lUnit acadUnitGet()
        {
            lUnit result_;
            result_ = (lUnit) Module1.insUnitGet();
            return result_;
        }

        /// <summary>
        /// Has a side effect that acadUnitGet lacks. When the stored unit is undefined, millimeters
        /// are written back through insUnitSet, so later reads return millimeters too.
        /// </summary>
        public static lUnit acad_insunit()
        {
            lUnit ins;
            ins = (lUnit) Module1.insUnitGet();
            if (ins == lUnit.kUnitsUndefined)
            {
                ins = lUnit.kUnitsMillimeters;
                Module1.insUnitSet(Bravatec.lUnit.kUnitsMillimeters);
            }
            return ins;
        }

        /// <summary>
        /// res starts as null and is filled by toStringArray from the native name list. If
        /// toStringArray does not assign it, the caller receives null.
        /// </summary>
        public static string[] acadUnits()
        {
            unsafe
            {
                string[] result_;
                string[] res;
                res = (string[]) null;
                Module1.toStringArray(ref res, Module1.unitNames((long) 0));
                result_ = res;
                return result_;
            }
        }

        public static bool acad_unit_imperial(lUnit unit)
        {
            bool result_;
            result_ = (bool) Module1.unitIsImperial((Bravatec.lUnit) unit);
            return result_;
        }

        /// <summary>
        /// unitScale signals failure with double.MaxValue. In that case res keeps its prior value
        /// and false is returned. For example, a result of 2.5 is stored in res and true is
        /// returned.
        /// </summary>
        public static bool acad_unit4_scale(double val, double prec, ref double res)
        {
            double r;
            r = Module1.unitScale(val, prec);
            if (r == double.MaxValue)
            {
                return false;
            }
            else
            {
                res = r;
                return true;
            }
        }

        /// <summary>
        /// A null native pointer becomes a null string. Otherwise new String(char*) copies the
        /// characters up to the first NUL, so the result does not depend on the native buffer
        /// afterwards.
        /// </summary>
        public static string acad_unit_sh(lUnit n)
        {
            unsafe
            {
                char* cptr_0;
                cptr_0 = Module1.unitShortName((Bravatec.lUnit) n);
                return (cptr_0 != null) ? new String(cptr_0) : null;
            }
        }

        public static int acadTruecolorDlg(ref Color color)
        {
            int result_;
            result_ = acadTruecolorDlg( ref color, false);
            return result_;
        }

        /// <summary>
        /// bit is a mask, not a position. Every bit set in it is cleared. Example: flag 11 (1011b)
        /// with bit 2 (0010b) gives 9 (1001b). For uint, ~4 is -5, and casting it gives 0xFFFFFFFB.
        /// </summary>
        public static void delBits(ref uint flag, int bit)
        {
            flag = flag & (uint) ~bit;
        }

        public static void delBits(ref int flag, int bit)
        {
            flag = flag & ~bit;
        }

        /// <summary>
        /// ORs the mask in. Example: flag 8 with bit 3 gives 11. Bits already set stay set.
        /// </summary>
        public static void setBits(ref uint flag, int bit)
        {
            flag = flag | (uint) bit;
        }

        public static void setBits(ref int flag, int bit)
        {
            flag = flag | bit;
        }

        /// <summary>
        /// The current value in val does two jobs: its runtime type picks the typed overload, and
        /// it is replaced with the boxed result on success. A null key or null val returns false
        /// because there is no type to dispatch on. A type other than string, int or double also
        /// returns false and leaves val unchanged.
        /// </summary>
        public static bool cfgGet(object key, ref object val)
        {
            bool result_;
            if (key != null && val != null)
            {
                result_ = false;
                if (val.GetType() == typeof(String))
                {
                    string result;
                    result = (string) null;
                    // result stays local until the lookup succeeds, so a failed lookup never
                    // overwrites val with null.
                    result_ = cfgGet(key, ref result);
                    if (result_ == true)
                    {
                        val = (object) result;
                    }
                }
                else if (val.GetType() == typeof(int))
                {
                    int i = 0;
                    result_ = cfgGet(key, ref i);
                    if (result_ == true)
                    {
                        val = (object) i;
                    }
                }
                else if (val.GetType() == typeof(double))
                {
                    double d = 0.0;
                    result_ = cfgGet(key, ref d);
                    if (result_ == true)
                    {
                        val = (object) d;
                    }
                }
                return result_;
            }
            return false;
        }

        /// <summary>
        /// val is assigned only on success. A failed lookup leaves it unchanged, including null,
        /// instead of exposing the local default of 0.
        /// </summary>
        public static bool cfgGet(object key, ref Nullable<int> val)
        {
            bool result_;
            int i;
            i = (int) 0;
            result_ = cfgGet(key, ref i);
            if (result_ == true)
            {
                Nullable<int> n;
                n = (Nullable<int> ) i;
                val = n;
            }
            return result_;
        }

        public static bool cfgGet(object key, ref Nullable<double> val)
        {
            bool result_;
            double d;
            d = 0.0;
            result_ = cfgGet(key, ref d);
            if (result_ == true)
            {
                Nullable<double> n;
                n = (Nullable<double>) d;
                val = n;
            }
            return result_;
        }

        public static bool editObj(ref Ename obj, string type)
        {
            bool result_;
            result_ = editObj(ref obj, type, true);
            return result_;
        }

        /// <summary>
        /// The extent overloads below pass 0.0 as the extra argument to their full versions.
        /// </summary>
        public static ArrayList gVlExtmax(VertexArray vl)
        {
            ArrayList result_;
            result_ = gVlExtmax(vl, 0.0);
            return result_;
        }

        public static ArrayList gVllExtmax(Vertex2Array vll)
        {
            ArrayList result_;
            result_ = gVllExtmax(vll, 0.0);
            return result_;
        }

        /// <summary>
        /// Skips a null list, a null item and an item already present. ArrayList.Contains compares
        /// with Equals, so for Ename two separate instances with equal e0 and e1 count as
        /// duplicates. arr0 refers to the same list as arr.
        /// </summary>
        public static void appendUniq(ref ArrayList arr, object item)
        {
            ArrayList arr0;
            arr0 = arr;
            if (arr0 != null && item != null && arr0.Contains(item) == false)
            {
                arr.Add(item);
            }
        }

        /// <summary>
        /// Like appendUniq, but inserts at index 0, so every element shifts and the cost grows with
        /// the list length.
        /// </summary>
        public static void consUniq(ref ArrayList arr, object item)
        {
            ArrayList arr0;
            arr0 = arr;
            if (arr0 != null && item != null && arr0.Contains(item) == false)
            {
                arr.Insert(0, item);
            }
        }

        /// <summary>
        /// Rotates in place. Element k receives the old element at (k+i) mod n. Example: [a,b,c,d]
        /// with i=1 becomes [b,c,d,a], and with i=-1 becomes [d,a,b,c]. Fewer than two elements or
        /// i equal to 0 returns false with the array untouched.
        /// </summary>
        public static bool lstRot(ref double[] lst, int i)
        {
            double[] lst0;
            double[] lst1;
            int n;
            lst0 = (double[]) lst;
            int num0;
            num0 = (int) lst0.Length;
            n = num0;
            if (n >= 2 && i != 0)
            {
                // The copy is needed because writing into lst while reading from it would
                // overwrite source elements before they are moved.
                lst1 = (double[]) new double[num0];
                lst0.CopyTo(array: (Array) lst1, (int) 0);
                int i0;
                i0 = (int) 0;
                if (0 < n)
                {
                    lst0 = (double[]) lst;
                    do
                    {
                        // The remainder is shifted into 0..n-1, so a negative i rotates the other
                        // way. lst must not be null.
                        lst0[i0] = lst1[((i0 + i) % n + n) % n];
                        i0 = i0 + 1;
                    }
                    while (i0 < n);
                }
                return true;
            }
            return false;
        }

        public static double disTance(Point3d p1, Point3d p2)
        {
            double result_;
            result_ = p1.distanceTo(p2);
            return result_;
        }

        /// <summary>
        /// The geometry overloads below fill the final flag with a fixed value: false for punch,
        /// normal and punchReg, and true for gVlThick.
        /// </summary>
        public static Vertex2Array gVlPunch(VertexArray vl1, VertexArray vl)
        {
            Vertex2Array result_;
            result_ = gVlPunch(vl1, vl, false);
            return result_;
        }

        public static VertexArray gVlNormal(VertexArray vl)
        {
            VertexArray result_;
            result_ = gVlNormal(vl, false);
            return result_;
        }

        public static Vertex2Array gVlPunchReg(VertexArray vl, Vertex2Array vll)
        {
            Vertex2Array result_;
            result_ = gVlPunchReg(vl, vll, false);
            return result_;
        }

        public static Vertex2Array gVlThick(VertexArray vl, double d)
        {
            Vertex2Array result_;
            result_ = gVlThick(vl, d, true);
            return result_;
        }

        public static ArrayList gPlExtmax(Point3dArray pl)
        {
            ArrayList result_;
            result_ = gPlExtmax(pl, 0.0);
            return result_;
        }

        /// <summary>
        /// Passes a quarter of the angle to Module1.tan. gBulgAng multiplies the Module1.atan
        /// result by 4.0 to undo that quarter, so the two are meant as a pair.
        /// </summary>
        public static double gAngBulg(double a)
        {
            double result_;
            double result0;
            result0 = Module1.tan(0.25 * a);
            result_ = result0;
            return result_;
        }

        public static double gBulgAng(double a)
        {
            double result_;
            double result0;
            result0 = Module1.atan(a) * 4.0;
            result_ = result0;
            return result_;
        }

        public static double gAng(double a)
        {
            double result_;
            double result0;
            result0 = Module1.normAngle(a);
            result_ = result0;
            return result_;
        }

        /// <summary>
        /// Takes the direction angle from vx.p1 to vx.p2 and lets Module1.octant classify it.
        /// gOktant does the same for an angle given directly.
        /// </summary>
        public static int gVxOktant(Vertex vx)
        {
            int result_;
            int result0;
            result0 = Module1.octant(angle(vx.p1, vx.p2));
            result_ = result0;
            return result_;
        }

        public static int gOktant(double w)
        {
            int result_;
            int result0;
            result0 = Module1.octant(w);
            result_ = result0;
            return result_;
        }

        public static double gSecLen(double r, double a)
        {
            double result_;
            double result0;
            result0 = Module1.secantLength(r, a);
            result_ = result0;
            return result_;
        }

        /// <summary>
        /// Degrees to radians. Example: 180 gives 3.141592653589793, and 90 gives about 1.5708.
        /// </summary>
        public static double gRad(double ang)
        {
            double result_;
            double result0;
            result0 = ang * 3.141592653589793 / 180.0;
            result_ = result0;
            return result_;
        }

        /// <summary>
        /// Radians to degrees, the inverse of gRad. Example: 3.141592653589793 gives 180.
        /// </summary>
        public static double gDeg(double ang)
        {
            double result_;
            double result0;
            result0 = ang * 180.0 / 3.141592653589793;
            result_ = result0;
            return result_;
        }

        /// <summary>
        /// Passes 20.0 as the third argument to the full text_to_regl.
        /// </summary>
        public static bool text_to_regl(DataItem obj, ref Vertex3Array regl)
        {
            bool result_;
            result_ = text_to_regl(obj, ref regl, 20.0);
            return result_;
        }

        public static void barWorkshopLabelGen()
        {
            unsafe
            {
                Module1.barWorkshopLabels();
            }
        }

        public static void panelWorkshopLabelGen()
        {
            unsafe
            {
                Module1.panelWorkshopLabels();
            }
        }

        /// <summary>
        /// The three objTxtGen overloads chain down with defaults: full false, then
        /// lFormat.kDecimal boxed as an Enum, and always "-1" as the last argument.
        /// </summary>
        public static bool objTxtGen(ref string[] res, DataItem pGen, Enum lunits, bool full)
        {
            bool result_;
            result_ = objTxtGen(ref res, pGen, lunits, full, "-1");
            return result_;
        }

        public static bool objTxtGen(ref string[] res, DataItem pGen, Enum lunits)
        {
            bool result_;
            result_ = objTxtGen(ref res, pGen, lunits, false, "-1");
            return result_;
        }

        public static bool objTxtGen(ref string[] res, DataItem pGen)
        {
            bool result_;
            result_ = objTxtGen(ref res, pGen, (System.Enum) lFormat.kDecimal, false, "-1");
            return result_;
        }

        /// <summary>
        /// Like objTypeBez and matBez below, this passes the string "-1" as the second argument to
        /// the two-argument version.
        /// </summary>
        public static string objTypeLabel(string typ)
        {
            string result_;
            result_ = objTypeLabel(typ, (string) "-1");
            return result_;
        }

        public static string objTypeBez(string type)
        {
            string result_;
            result_ = objTypeBez(type, "-1");
            return result_;
        }

        public static string matBez(string mat)
        {
            string result_;
            result_ = matBez(mat, (string) "-1");
            return result_;
        }

        public static bool ateRefSearch(ref DataItem refData, string type)
        {
            bool result_;
            result_ = ateRefSearch(ref refData, type, false);
            return result_;
        }

        /// <summary>
        /// Passes null as the second argument.
        /// </summary>
        public static Dictionary<string, Ename> libDwgObjects(string libtype)
        {
            Dictionary<string, Ename> result_;
            result_ = libDwgObjects(libtype, (object) null);
            return result_;
        }

        /// <summary>
        /// Reads the static template first, then allocates a raw 64-byte block and constructs the
        /// item in it. done becomes true only after dataItemNew returns, so the finally frees the
        /// block only when construction threw. If allocMem returns null, pData stays null and a
        /// DataItem around null is still returned.
        /// </summary>
        public static DataItem axisInit()
        {
            unsafe
            {
                DataItem result_;
                CBravatecDataItem *pMem, pData, pStatic;
                bool done;
                pStatic = Module1.axisStatic();
                pMem = (CBravatecDataItem *) Module1.allocMem(64);
                pData = null;
                done = false;
                try
                {
                    if (pMem != null)
                        pData = Module1.dataItemNew(pMem, pStatic);
                    done = true;
                }
                finally
                {
                    if (!done)
                        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.freeMem, pMem);
                }
                // On success the block is not freed here. It can only be reached through the
                // returned DataItem.
                result_ = new DataItem(pData);
                return result_;
            }
        }

        /// <summary>
        /// Same allocate, construct and free-on-throw sequence as axisInit, built from the
        /// hzBlStatic template.
        /// </summary>
        public static DataItem hzBlInit()
        {
            unsafe
            {
                DataItem result_;
                CBravatecDataItem *pMem, pData, pStatic;
                bool done;
                pStatic = Module1.hzBlStatic();
                pMem = (CBravatecDataItem *) Module1.allocMem(64);
                pData = null;
                done = false;
                try
                {
                    if (pMem != null)
                        pData = Module1.dataItemNew(pMem, pStatic);
                    done = true;
                }
                finally
                {
                    if (!done)
                        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.freeMem, pMem);
                }
                result_ = new DataItem(pData);
                return result_;
            }
        }

        /// <summary>
        /// Same sequence as axisInit, built from the dmStatic template.
        /// </summary>
        public static DataItem dmInit()
        {
            unsafe
            {
                DataItem result_;
                CBravatecDataItem *pMem, pData, pStatic;
                bool done;
                pStatic = Module1.dmStatic();
                pMem = (CBravatecDataItem *) Module1.allocMem(64);
                pData = null;
                done = false;
                try
                {
                    if (pMem != null)
                        pData = Module1.dataItemNew(pMem, pStatic);
                    done = true;
                }
                finally
                {
                    if (!done)
                        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.freeMem, pMem);
                }
                result_ = new DataItem(pData);
                return result_;
            }
        }

        /// <summary>
        /// Same sequence as axisInit, built from the hzDiStatic template.
        /// </summary>
        public static DataItem hzDiInit()
        {
            unsafe
            {
                DataItem result_;
                CBravatecDataItem *pMem, pData, pStatic;
                bool done;
                pStatic = Module1.hzDiStatic();
                pMem = (CBravatecDataItem *) Module1.allocMem(64);
                pData = null;
                done = false;
                try
                {
                    if (pMem != null)
                        pData = Module1.dataItemNew(pMem, pStatic);
                    done = true;
                }
                finally
                {
                    if (!done)
                        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.freeMem, pMem);
                }
                result_ = new DataItem(pData);
                return result_;
            }
        }

        /// <summary>
        /// Unlike the Init factories, this turns a null native pointer into a null DataItem instead
        /// of wrapping it, so callers must test for null.
        /// </summary>
        public static DataItem drillNormData()
        {
            unsafe
            {
                DataItem result_;
                CBravatecDataItem *pData ;
                pData = Module1.drillNormDataGet();
                if (pData == null)
                {
                    result_ = (DataItem) null;
                }
                else
                {
                    result_ = new DataItem(pData);
                }
                return result_;
            }
        }

        public static bool frontInit()
        {
            bool result_;
            result_ = (bool) Module1.frontInitNative();
            return result_;
        }

        public static DataItem frontNamesMap()
        {
            unsafe
            {
                DataItem result_;
                // Wraps the returned pointer without a null check.
                result_ = new DataItem(Module1.frontNamesMapNative());
                return result_;
            }
        }

        /// <summary>
        /// Builds the item with type kList instead of copying a static template. ldrSubtypesFill
        /// runs after the try/finally, so an exception from filling does not free the block.
        /// </summary>
        public static DataItem ldrSubtypes()
        {
            unsafe
            {
                DataItem result_;
                CBravatecDataItem *pData, pdi1;
                bool done;
                pData = (CBravatecDataItem *) Module1.allocMem(64);
                pdi1 = null;
                done = false;
                try
                {
                    if (pData != null)
                        pdi1 = Module1.dataItemNew(pData, CBravatecDataItem.type.kList);
                    done = true;
                }
                finally
                {
                    if (!done)
                        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.freeMem, pData);
                }
                Module1.ldrSubtypesFill(pdi1);
                result_ = new DataItem(pdi1);
                return result_;
            }
        }

        public static DataItem normGen()
        {
            unsafe
            {
                DataItem result_;
                result_ = new DataItem(Module1.normGenNative());
                return result_;
            }
        }

        /// <summary>
        /// even is passed straight to the native initialiser.
        /// </summary>
        public static DataItem normGenInit(bool even)
        {
            unsafe
            {
                DataItem result_;
                result_ = new DataItem(Module1.normGenInitNative(even));
                return result_;
            }
        }

        public static void dlOutlInit()
        {
            Module1.dlOutlInitNative();
        }

        /// <summary>
        /// label is only checked for null. A null label returns null without calling native code,
        /// and any other label is not passed on, so only szr affects the result.
        /// </summary>
        public static DataItem panelDmGen(double szr,  string label)
        {
            unsafe
            {
                DataItem result_;
                if (label == null)
                {
                    result_ = (DataItem) null;
                    return result_;
                }
                else
                {
                    result_ = new DataItem(Module1.panelDmGenNative(szr));
                    return result_;
                }
            }
        }

        /// <summary>
        /// Same sequence as axisInit, built from the shellStatic template.
        /// </summary>
        public static DataItem shellInit()
        {
            unsafe
            {
                DataItem result_;
                CBravatecDataItem *pMem, pData, pStatic;
                bool done;
                pStatic = Module1.shellStatic();
                pMem = (CBravatecDataItem *) Module1.allocMem(64);
                pData = null;
                done = false;
                try
                {
                    if (pMem != null)
                        pData = Module1.dataItemNew(pMem, pStatic);
                    done = true;
                }
                finally
                {
                    if (!done)
                        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.freeMem, pMem);
                }
                result_ = new DataItem(pData);
                return result_;
            }
        }
    }

    /// <summary>
    /// Holds settings for native dialogs. The constructor sets no parent window and the decimal
    /// number format. lang, helpFile and helpTopic stay null until assigned.
    /// </summary>
    public class DlgEnv
    {
        public lFormat numberFormat;
        public string lang;
        public string helpFile;
        public string helpTopic;
        /// <summary>
        /// Stored as long so a 64-bit window handle fits whatever the process bitness.
        /// </summary>
        public long hWndParent;

        public DlgEnv()
        {
            this.hWndParent = (long) 0;
            this.numberFormat = lFormat.kDecimal;
        }
    }

    /// <summary>
    /// Adds two flags and two string-array filters. These keep their defaults of false and null
    /// because the constructor sets nothing.
    /// </summary>
    public class DlgEnvMatTree : DlgEnv
    {
        public bool bAll;
        public bool bFull;
        public string[] filter;
        public string[] phys;

        public DlgEnvMatTree()
        {
        }
    }

    public class Dlg
    {
        /// <summary>
        /// The native pop result is cast to a pointer and wrapped in an IntPtr. stackPush passes
        /// the handle across as a 64-bit integer.
        /// </summary>
        public static unsafe System.IntPtr stackPop()
        {
            System.IntPtr result_ = new System.IntPtr((void *) Module1.dlgStackPop());
            return result_;
        }

        public static unsafe void stackPush(System.IntPtr hWnd)
        {
            Module1.dlgStackPush(hWnd.ToInt64());
        }
    }

    public partial class Ename : System.IDisposable
    {
        /// <summary>
        /// An entity name is two longs. isNullOrEmpty treats the name as unset if either half is
        /// zero.
        /// </summary>
        public long e0;
        public long e1;

        /// <summary>
        /// Fills both halves from the pointed-to values through set, so e0 must point at valid
        /// memory.
        /// </summary>
        public unsafe Ename(long *e0)
        {
            set(e0);
        }

        public Ename()
        {
            this.e1 = (long) 0;
            this.e0 = (long) 0;
        }

        /// <summary>
        /// Accepts object. A null argument returns true. Any other argument is cast to Ename, so
        /// another type throws InvalidCastException. Example: e0=5 and e1=0 returns true.
        /// </summary>
        public static bool isNullOrEmpty(object e)
        {
            bool result_;
            if (e == null)
            {
                result_ = true;
            }
            else
            {
                result_ = ((Ename) e).e0 == (long) 0 || ((Ename) e).e1 == (long) 0;
            }
            return result_;
        }

        /// <summary>
        /// Requires the exact runtime type Ename, so a subclass instance never equals a plain Ename
        /// even with the same halves.
        /// </summary>
        public override bool Equals(object e)
        {
            bool result_;
            if (e == null)
            {
                result_ = false;
                return result_;
            }
            else if (e.GetType() != typeof(Ename))
            {
                return false;
            }
            else if (this.e0 != ((Ename) e).e0 || this.e1 != ((Ename) e).e1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public override int GetHashCode()
        {
            long num, num2;
            num = this.e0;
            num2 = this.e1;
            // XOR of the halves' hashes matches Equals: equal halves give equal hashes. Swapping
            // e0 and e1 gives the same hash, but Equals still tells them apart.
            return num2.GetHashCode() ^ num.GetHashCode();
        }

        /// <summary>
        /// Holds no unmanaged resource, so the base does nothing. Subclasses may override it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class Point3d
    {
        /// <summary>
        /// A shared, mutable instance. set changes the object in place, so calling it on kOrigin
        /// changes the origin for every user. The Point3d(Point3d) constructor makes an independent
        /// copy.
        /// </summary>
        public static Point3d kOrigin = new Point3d();

        public double x;
        public double y;
        public double z;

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
            z = 0;
        }
        public Point3d(Point3d other)
        {
            x = other.x;
            y = other.y;
            z = other.z;
        }
        public Point3d()
        {
            this.z = 0.0;
            this.y = 0.0;
            this.x = 0.0;
        }

        /// <summary>
        /// Changes this point and returns it, so calls can be chained.
        /// </summary>
        public Point3d set(double x0, double y0, double z0)
        {
            x = x0;
            y = y0;
            z = z0;
            return this;
        }

        public Point3d set(double x0, double y0)
        {
            x = x0;
            y = y0;
            z = 0;
            return this;
        }

        /// <summary>
        /// A null argument or a different runtime type returns false before the cast, so the
        /// Point3d-typed Equals only ever sees a same-typed point.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((Point3d)obj);
        }

        public override int GetHashCode()
        {
            int num;
            double num2, num3;
            double num4 = this.x;
            num3 = this.y;
            num2 = this.z;
            // Combines the three coordinate hashes with XOR. Points equal by coordinates therefore
            // hash alike, but permuted coordinates can collide.
            num = num2.GetHashCode() ^ num3.GetHashCode();
            return num4.GetHashCode() ^ num;
        }

        /// <summary>
        /// Returns a new point. This point is not changed. subtract gives the vector from _p2 to
        /// this point.
        /// </summary>
        public Point3d move(Vector3d _v1)
        {
            return new Point3d(_v1.x + x, _v1.y + y, _v1.z + z);
        }

        public Vector3d subtract(Point3d _p2)
        {
            return new Vector3d(x - _p2.x, y - _p2.y, z - _p2.z);
        }

        public Vector3d asVector()
        {
            return new Vector3d(x,  y,  z);
        }
    }

    public partial class Point3dTol : System.IDisposable
    {
        /// <summary>
        /// Native tolerance object built in the constructor. It may be null if allocation returned
        /// null.
        /// </summary>
        private unsafe CBravatecPoint3dTol* _tol;

        /// <summary>
        /// Uses the same free-on-throw construction as the DataItem factories, with a 16-byte block
        /// seeded with d.
        /// </summary>
        public unsafe Point3dTol(double d)
        {
            CBravatecPoint3dTol *num2 , num3;
            bool done;
            num3 = (CBravatecPoint3dTol *) Module1.allocMem(16);
            num2 = null;
            done = false;
            try
            {
                if (num3 != null)
                    num2 = Module1.point3dTolNew(num3, d);
                done = true;
            }
            finally
            {
                if (!done)
                    Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.freeMem, num3);
            }
            this._tol = num2;
        }

        /// <summary>
        /// Runs the same release as Dispose but does not call GC.SuppressFinalize.
        /// </summary>
        public void reset()
        {
            release();
        }

        /// <summary>
        /// Lets this method handle corrupted-state exceptions such as access violations from native
        /// code. disposing is ignored, so release runs on every path.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            release();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class Vector3d
    {
        /// <summary>
        /// Shared, mutable vectors. scale changes the object it is called on, so scaling kXAxis
        /// alters it for all users. normal copies first.
        /// </summary>
        public static Vector3d kNull = new Vector3d(0, 0, 0);
        public static Vector3d kXAxis = new Vector3d(1, 0, 0);
        public static Vector3d kYAxis = new Vector3d(0, 1, 0);
        public static Vector3d kZAxis = new Vector3d(0, 0, 1);

        public double x;
        public double y;
        public double z;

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
            z = 0;
        }

        public Vector3d()
        {
            this.z = 0.0;
            this.y = 0.0;
            this.x = 0.0;
        }

        public Vector3d set(double x0, double y0, double z0)
        {
            x = x0;
            y = y0;
            z = z0;
            return this;
        }

        /// <summary>
        /// Normalizes a copy, so this vector keeps its length. Compare scale, which changes this
        /// vector.
        /// </summary>
        public Vector3d normal()
        {
            return new Vector3d(this).normalize();
        }

        /// <summary>
        /// Multiplies in place and returns this. Example: (1,2,3).scale(2) becomes (2,4,6).
        /// </summary>
        public Vector3d scale(double scale)
        {
            x = x * scale;
            y = y * scale;
            z = z * scale;
            return this;
        }

        public Point3d asPoint()
        {
            return new Point3d(x, y, z);
        }
    }

    public partial class Matrix3d : System.IDisposable
    {
        /// <summary>
        /// A shared instance. invert and setToIdentity act in place, so calling them on kIdentity
        /// changes it for every user.
        /// </summary>
        public static Matrix3d kIdentity = new Matrix3d();

        /// <summary>
        /// Public native matrix pointer. Every matrix operation passes it to a Module1 routine.
        /// </summary>
        public unsafe CBravatecMatrix3d* m_pMtx;

        private void destroy()
        {
            release();
        }

        /// <summary>
        /// A null argument returns false without a native call. Otherwise the comparison is done by
        /// matrixIsEqual.
        /// </summary>
        public bool isEqualTo(Matrix3d other)
        {
            unsafe
            {
                bool result_;
                if (other == null)
                {
                    result_ = false;
                    return result_;
                }
                else
                {
                    result_ = Module1.matrixIsEqual(m_pMtx, other.m_pMtx);
                    return result_;
                }
            }
        }

        /// <summary>
        /// Inverts the native matrix in place and returns this for chaining. It does not make a
        /// copy.
        /// </summary>
        public Matrix3d invert()
        {
            unsafe
            {
                Module1.matrixInvert(m_pMtx);
                return this;
            }
        }

        public Matrix3d setToIdentity()
        {
            unsafe
            {
                Module1.matrixSetIdentity(m_pMtx);
                return this;
            }
        }

        /// <summary>
        /// Copies this matrix and multiplies the copy, with the copy as the first argument and
        /// other as the second. Neither operand changes. A null other throws NullReferenceException
        /// when its pointer is read.
        /// </summary>
        public Matrix3d multiply(Matrix3d other)
        {
            unsafe
            {
                Matrix3d result_;
                Matrix3d res;
                res = new Matrix3d(this);
                Module1.matrixMultiply(res.m_pMtx, other.m_pMtx);
                result_ = res;
                return result_;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches reach release, since destroy calls release. The native matrix is
            // released whether the call comes from Dispose or elsewhere.
            if (disposing)
            {
                destroy();
            }
            else
            {
                release();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class Color : System.IDisposable
    {
        /// <summary>
        /// Points to a 72-byte native color block that this wrapper allocates in each constructor.
        /// </summary>
        private unsafe CBravatecColor *m_pColor;

        /// <summary>
        /// Builds a new native color in the wrapper's own block from other. The stored pointer is
        /// never the argument itself.
        /// </summary>
        public unsafe Color(CBravatecColor *other)
        {
            CBravatecColor *num2 , num3;
            bool done;
            num3 = (CBravatecColor *) Module1.allocMem(72);
            num2 = null;
            done = false;
            try
            {
                if (num3 != null)
                    num2 = Module1.colorNew(num3, other);
                done = true;
            }
            finally
            {
                if (!done)
                    Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.freeMem, num3);
            }
            this.m_pColor = num2;
        }

        /// <summary>
        /// A null other gives the default color, as the parameterless constructor does. Otherwise
        /// the new native color is built from other's pointer.
        /// </summary>
        public unsafe Color(Color other)
        {
            CBravatecColor *num2 , num3 , num4;
            bool done;
            if (other == null)
            {
                num3 = (CBravatecColor *) Module1.allocMem(72);
                num2 = null;
                done = false;
                try
                {
                    if (num3 != null)
                        num2 = Module1.colorNew(num3);
                    done = true;
                }
                finally
                {
                    if (!done)
                        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.freeMem, num3);
                }
                this.m_pColor = num2;
            }
            else
            {
                num4 = (CBravatecColor *) Module1.allocMem(72);
                num2 = null;
                done = false;
                try
                {
                    if (num4 != null)
                    {
                        CBravatecColor *num5 = other.m_pColor;
                        num2 = Module1.colorNew(num4, num5);
                    }
                    done = true;
                }
                finally
                {
                    if (!done)
                        Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.freeMem, num4);
                }
                this.m_pColor = num2;
            }
        }

        public unsafe Color()
        {
            CBravatecColor *num2 , num3;
            bool done;
            num3 = (CBravatecColor *) Module1.allocMem(72);
            num2 = null;
            done = false;
            try
            {
                if (num3 != null)
                    num2 = Module1.colorNew(num3);
                done = true;
            }
            finally
            {
                if (!done)
                    Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>) &Module1.freeMem, num3);
            }
            this.m_pColor = num2;
        }

        /// <summary>
        /// An ordinary method despite its name. It returns the pointer this object owns, not a
        /// copy.
        /// </summary>
        public unsafe CBravatecColor* op_Implicit()
        {
            CBravatecColor *result_;
            result_ = this.m_pColor;
            return result_;
        }

        public void setColorIndex(int aci)
        {
            unsafe
            {
                // The cast to short wraps values outside its range. Example: 40000 becomes -25536.
                Module1.colorSetIndex(this.m_pColor, (short) aci);
            }
        }

        public void setOleColor(int color)
        {
            unsafe
            {
                // The int to uint cast keeps the bit pattern, so -1 arrives as 0xFFFFFFFF.
                Module1.colorSetOle(this.m_pColor, (uint) color);
            }
        }

        public void setColor(int color)
        {
            unsafe
            {
                Module1.colorSet(this.m_pColor, (uint) color);
            }
        }

        public int colorIndex()
        {
            unsafe
            {
                int result_;
                result_ = Module1.colorIndexGet(this.m_pColor);
                return result_;
            }
        }

        public int oleColor()
        {
            unsafe
            {
                int result_;
                result_ = (int) Module1.colorOleGet(this.m_pColor);
                return result_;
            }
        }

        public int color()
        {
            unsafe
            {
                int result_;
                result_ = (int) Module1.colorGet(this.m_pColor);
                return result_;
            }
        }

        public void invert()
        {
            unsafe
            {
                Module1.colorInvert(this.m_pColor);
            }
        }

        public System.Drawing.Color asColor()
        {
            unsafe
            {
                // FromArgb with three channels sets alpha to 255. It throws ArgumentException if
                // any channel the native code returns is outside 0 to 255.
                return System.Drawing.Color.FromArgb((int) Module1.colorRed(this.m_pColor), (int) Module1.colorGreen(this.m_pColor), (int) Module1.colorBlue(this.m_pColor));
            }
        }

        /// <summary>
        /// Ignores disposing and always runs release.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            release();
        }

        public void Dispose()
        {
            // SuppressFinalize after releasing stops the runtime from finalizing this object
            // later.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
