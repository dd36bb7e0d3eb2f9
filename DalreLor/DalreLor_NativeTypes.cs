/*
 * Wraps native geometry, hatch, display, solid and data-file objects in managed classes that each
 * hold a raw pointer to a native struct and forward their calls to functions on
 * DalreLor_NativeTypes or Cpl_Toolkit. The constructors share one pattern: allocate a fixed number
 * of raw bytes, build the native object in that memory inside try/finally, and free the memory
 * only if the native constructor throws. Mutating methods return this so calls can be chained, and
 * the ToString methods build a multi-line listing by walking len() and the element getter.
 * Dispose() calls Dispose(true) and then suppresses finalization, and both Dispose branches end in
 * _dispose. The lobj* methods of DtaFilePointer act on this pointer when its last opened lobj is
 * current; otherwise they open a temporary pointer, forward the call to it and close it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace DalreLor
{
    public partial class Vertex3Array : IDisposable
    {
        /// <summary>
        /// Native array that every method below passes straight to the native functions. It stays
        /// null when the allocation in a constructor returned null.
        /// </summary>
        public unsafe CCplVertex3Array* m_pRegl;

        /// <summary>
        /// Builds a header and then one indented line per entry. For two entries the result is
        /// "([len=2]", then a newline and six spaces before each entry's text, then a newline and
        /// ")". An empty array gives just the header followed by a newline and ")".
        /// </summary>
        public override string ToString()
        {
            int i;
            var text = "(" + "[len=" + len().ToString() + "]";
            i = 0;
            if (len() > 0)
            {
                // The loop condition calls len() on every pass, so each iteration makes a fresh
                // native length call.
                for (; 
                    i < len(); 
                    ++i)
                {
                    // getVertex2Array wraps the native entry in a new managed object, and that
                    // object's own ToString supplies the text.
                    text = text + "\n      " + getVertex2Array(i).ToString();
                }
            }
            return text + "\n)";
        }

        /// <summary>
        /// Builds an empty native array first and then appends vll through the same native call
        /// that append(Vertex2Array) uses. vll must not be null, because its m_pVll is read
        /// directly.
        /// </summary>
        public unsafe Vertex3Array(Vertex2Array vll)
        {
            // Asks for 16 raw bytes. The native construct call below builds the object inside this
            // memory instead of allocating its own.
            var pMem = (CCplVertex3Array*)DalreLor_NativeTypes.ccplAlloc(16u);
            CCplVertex3Array* pRegl = null;
            // The flag turns true only after the native construct call returns. If that call
            // throws, the finally block frees pMem, and on success ownership passes to m_pRegl.
            bool constructed = false;
            try
            {
                // If the allocation returned null, construction is skipped. pRegl then stays null,
                // and the flag still becomes true, so nothing is freed.
                if (pMem != null)
                {
                    pRegl = DalreLor_NativeTypes.ccplVertex3ArrayConstruct(pMem);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    DalreLor_NativeTypes.ccplFree(pMem);
                }
            }
            m_pRegl = pRegl;
            // Runs after m_pRegl is assigned, because the append works on the stored pointer.
            DalreLor_NativeTypes.ccplVertex3ArrayAppendVertex2Array(m_pRegl, vll.m_pVll);
        }

        /// <summary>
        /// Copy constructor that hands other's native pointer to the native copy-construct
        /// overload. A null other throws NullReferenceException when other.m_pRegl is read.
        /// </summary>
        public unsafe Vertex3Array(Vertex3Array other)
        {
            var pMem = (CCplVertex3Array*)DalreLor_NativeTypes.ccplAlloc(16u);
            CCplVertex3Array* pRegl = null;
            bool constructed = false;
            try
            {
                if (pMem != null)
                {
                    pRegl = DalreLor_NativeTypes.ccplVertex3ArrayConstruct(pMem, other.m_pRegl);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    DalreLor_NativeTypes.ccplFree(pMem);
                }
            }
            m_pRegl = pRegl;
        }

        /// <summary>
        /// Builds an empty native array with the same allocate, construct and free-on-throw
        /// sequence.
        /// </summary>
        public unsafe Vertex3Array()
        {
            var pMem = (CCplVertex3Array*)DalreLor_NativeTypes.ccplAlloc(16u);
            CCplVertex3Array* pRegl = null;
            bool constructed = false;
            try
            {
                if (pMem != null)
                {
                    pRegl = DalreLor_NativeTypes.ccplVertex3ArrayConstruct(pMem);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    DalreLor_NativeTypes.ccplFree(pMem);
                }
            }
            m_pRegl = pRegl;
        }
        /// <summary>
        /// Used by the disposing path. It does the same work as the finalizer path, because both
        /// reach _dispose.
        /// </summary>
        private void __dtor()
        {
            _dispose();
        }

        /// <summary>
        /// Both branches call _dispose. The true branch goes through __dtor and comes from
        /// Dispose(); the false branch calls _dispose directly.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _disposing)
        {
            if (_disposing) __dtor();
            else _dispose();
        }

        /// <summary>
        /// Once Dispose(true) has run, SuppressFinalize stops the garbage collector from calling
        /// the finalizer for this object later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A negative i wraps when cast to uint, so -1 reaches native code as 4294967295. Unlike
        /// the uint overload, this one returns the native result cast to int.
        /// </summary>
        public unsafe int setLogicalLength(int i)
        {
            return (int)DalreLor_NativeTypes.ccplVertex3ArraySetLogicalLength2(m_pRegl, (uint)i);
        }

        /// <summary>
        /// Makes the same native call as the int overload but discards its result and returns this
        /// for chaining.
        /// </summary>
        public unsafe Vertex3Array setLogicalLength(uint n)
        {
            DalreLor_NativeTypes.ccplVertex3ArraySetLogicalLength2(m_pRegl, n);
            return this;
        }

        /// <summary>
        /// The native call changes this array itself. No copy is made.
        /// </summary>
        public unsafe Vertex3Array revert()
        {
            DalreLor_NativeTypes.ccplVertex3ArrayRevert(m_pRegl);
            return this;
        }

        /// <summary>
        /// The copy constructor duplicates the native data first, so this array is left untouched.
        /// The result is whatever transformBy returns for the copy.
        /// </summary>
        public Vertex3Array getTransformedCopy(Matrix3d mtx)
        {
            Vertex3Array vertex3Array = new Vertex3Array(this);
            return vertex3Array.transformBy(mtx);
        }

        /// <summary>
        /// The native call returns the n-th entry, and assignLobj stores a managed wrapper for it
        /// into the local through the ref. If assignLobj leaves the local unset, null is returned.
        /// No bounds check is made here.
        /// </summary>
        public unsafe Vertex2Array getVertex2Array(int n)
        {
            Vertex2Array vertex2Array = null;
            DalreLor_NativeTypes.assignLobj(ref vertex2Array, DalreLor_NativeTypes.ccplVertex3ArrayGetVertex2Array(m_pRegl, n));
            return vertex2Array;
        }

        /// <summary>
        /// Appends the contents of regl, which must not be null. regl itself is not changed by this
        /// call.
        /// </summary>
        public unsafe Vertex3Array append(Vertex3Array regl)
        {
            DalreLor_NativeTypes.ccplVertex3ArrayAppendVertex3Array(m_pRegl, regl.m_pRegl);
            return this;
        }

        /// <summary>
        /// Adds a single Vertex2Array, using the same native call as the Vertex2Array constructor.
        /// </summary>
        public unsafe Vertex3Array append(Vertex2Array vll)
        {
            DalreLor_NativeTypes.ccplVertex3ArrayAppendVertex2Array(m_pRegl, vll.m_pVll);
            return this;
        }

        /// <summary>
        /// The native length is cast to int, so a value above int.MaxValue would come back
        /// negative.
        /// </summary>
        public unsafe int len()
        {
            return (int)DalreLor_NativeTypes.ccplVertex3ArrayLength(m_pRegl);
        }

        /// <summary>
        /// i is cast to uint before the native call, so negative indexes wrap to large unsigned
        /// values.
        /// </summary>
        public unsafe Vertex3Array insertAt(int i, Vertex2Array vll)
        {
            DalreLor_NativeTypes.ccplVertex3ArrayInsertAt(m_pRegl, (uint)i, vll.m_pVll);
            return this;
        }

        /// <summary>
        /// Gets the existing i-th entry and writes vll into it through ccplVertex2ArrayRef. The
        /// entry is overwritten in place rather than inserted, so later entries are not shifted.
        /// </summary>
        public unsafe Vertex3Array setVertex2ArrayAt(int i, Vertex2Array vll)
        {
            DalreLor_NativeTypes.ccplVertex2ArrayRef(DalreLor_NativeTypes.ccplVertex3ArrayGetVertex2Array(m_pRegl, i), vll.m_pVll);
            return this;
        }

        /// <summary>
        /// Private raw accessor returning the same pointer that the methods above use.
        /// </summary>
        private unsafe CCplVertex3Array* data()
        {
            return m_pRegl;
        }
    }

    public partial class Vertex3ArrayEx : IDisposable
    {
        /// <summary>
        /// Native pointer to the Ex array, with the same ownership and null rules as
        /// Vertex3Array.m_pRegl.
        /// </summary>
        public unsafe CCplVertex3ArrayEx* m_pRegl;

        /// <summary>
        /// Same layout as Vertex3Array.ToString, listing each entry through getVertex2ArrayEx. An
        /// empty array gives the header, then a newline and ")".
        /// </summary>
        public override string ToString()
        {
            int i;
            var text = "(" + "[len=" + len().ToString() + "]";
            i = 0;
            if (len() > 0)
            {
                for (;
                    i < len();
                    ++i)
                {
                    text = text + "\n      " + getVertex2ArrayEx(i).ToString();
                }
            }
            return text + "\n)";
        }

        /// <summary>
        /// Copy constructor that passes other.m_pRegl to the native Ex copy-construct. other must
        /// not be null.
        /// </summary>
        public unsafe Vertex3ArrayEx(Vertex3ArrayEx other)
        {
            var pMem = (CCplVertex3ArrayEx*)DalreLor_NativeTypes.ccplAlloc(16u);
            CCplVertex3ArrayEx* pRegl = null;
            bool constructed = false;
            try
            {
                if (pMem != null)
                {
                    pRegl = DalreLor_NativeTypes.ccplVertex3ArrayExConstruct(pMem, other.m_pRegl);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    DalreLor_NativeTypes.ccplFree(pMem);
                }
            }
            m_pRegl = pRegl;
        }

        /// <summary>
        /// Builds an empty native Ex array in 16 raw bytes. Those bytes are freed only if the
        /// native construct call throws.
        /// </summary>
        public unsafe Vertex3ArrayEx()
        {
            var pMem = (CCplVertex3ArrayEx*)DalreLor_NativeTypes.ccplAlloc(16u);
            CCplVertex3ArrayEx* pRegl = null;
            bool constructed = false;
            try
            {
                if (pMem != null)
                {
                    pRegl = DalreLor_NativeTypes.ccplVertex3ArrayExConstruct(pMem);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    DalreLor_NativeTypes.ccplFree(pMem);
                }
            }
            m_pRegl = pRegl;
        }
        private void __dtor()
        {
            _dispose();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _disposing)
        {
            if (_disposing) __dtor();
            else _dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Forwards n unchanged, discards the native result and returns this.
        /// </summary>
        public unsafe Vertex3ArrayEx setLogicalLength(uint n)
        {
            DalreLor_NativeTypes.ccplVertex3ArrayExSetLogicalLength2(m_pRegl, n);
            return this;
        }

        /// <summary>
        /// Same wrapping path as Vertex3Array.getVertex2Array, using the Ex native getter. The
        /// result is null if assignLobj leaves the local unset.
        /// </summary>
        public unsafe Vertex2ArrayEx getVertex2ArrayEx(int n)
        {
            Vertex2ArrayEx vertex2ArrayEx = null;
            DalreLor_NativeTypes.assignLobj(ref vertex2ArrayEx, DalreLor_NativeTypes.ccplVertex3ArrayExGetVertex2ArrayEx(m_pRegl, n));
            return vertex2ArrayEx;
        }

        /// <summary>
        /// Appends every entry of regl; regl must not be null.
        /// </summary>
        public unsafe Vertex3ArrayEx append(Vertex3ArrayEx regl)
        {
            DalreLor_NativeTypes.ccplVertex3ArrayExAppendVertex3ArrayEx(m_pRegl, regl.m_pRegl);
            return this;
        }

        /// <summary>
        /// Adds one Vertex2ArrayEx through its m_pVll pointer.
        /// </summary>
        public unsafe Vertex3ArrayEx append(Vertex2ArrayEx vll)
        {
            DalreLor_NativeTypes.ccplVertex3ArrayExAppendVertex2ArrayEx(m_pRegl, vll.m_pVll);
            return this;
        }

        /// <summary>
        /// The native unsigned length is cast to int.
        /// </summary>
        public unsafe int len()
        {
            return (int)DalreLor_NativeTypes.ccplVertex3ArrayExLength(m_pRegl);
        }

        /// <summary>
        /// Overwrites the i-th entry in place through ccplVertex2ArrayExRef instead of inserting a
        /// new one.
        /// </summary>
        public unsafe Vertex3ArrayEx setVertex2ArrayExAt(int i, Vertex2ArrayEx vll)
        {
            DalreLor_NativeTypes.ccplVertex2ArrayExRef(DalreLor_NativeTypes.ccplVertex3ArrayExGetVertex2ArrayEx(m_pRegl, i), vll.m_pVll);
            return this;
        }
    }

    public partial class HatchProp : IDisposable
    {
        /// <summary>
        /// Points to a native hatch struct of 48 bytes. The accessors below read and write its
        /// fields at fixed byte offsets, without calling native getters.
        /// </summary>
        private unsafe BRAVATEC.CHatchProp* m_pHatch;

        /// <summary>
        /// Allocates 48 raw bytes and builds the native hatch struct in them. The bytes are freed
        /// only if the construct call throws.
        /// </summary>
        public unsafe HatchProp()
        {
            var pMem = (BRAVATEC.CHatchProp*)DalreLor_NativeTypes.ccplAlloc(48u);
            BRAVATEC.CHatchProp* pHatch = null;
            bool constructed = false;
            try
            {
                if (pMem != null)
                {
                    pHatch = DalreLor_NativeTypes.ccplHatchPropConstruct(pMem);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    DalreLor_NativeTypes.ccplFree(pMem);
                }
            }
            m_pHatch = pHatch;
        }

        /// <summary>
        /// Reads the native string object embedded at byte offset 4 and copies its character data
        /// into a new managed string.
        /// </summary>
        public unsafe string pattern()
        {
            return new string(DalreLor_NativeTypes.ccplStringData((CCplString*)((byte*)m_pHatch + 4)));
        }

        /// <summary>
        /// Reads the double at byte offset 24 directly from native memory.
        /// </summary>
        public unsafe double angle()
        {
            return *(double*)((byte*)m_pHatch + 24);
        }

        /// <summary>
        /// Writes the double at offset 24 as given, with no range check.
        /// </summary>
        public unsafe void angleSet(double val)
        {
            *(double*)((byte*)m_pHatch + 24) = val;
        }

        /// <summary>
        /// Reads the double at byte offset 32.
        /// </summary>
        public unsafe double scale()
        {
            return *(double*)((byte*)m_pHatch + 32);
        }

        /// <summary>
        /// Writes the double at offset 32 as given.
        /// </summary>
        public unsafe void scaleSet(double val)
        {
            *(double*)((byte*)m_pHatch + 32) = val;
        }

        /// <summary>
        /// Any nonzero byte at offset 40 is reported as true, not just the value 1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool cross()
        {
            return *((byte*)m_pHatch + 40) != 0;
        }

        /// <summary>
        /// A C# bool occupies one byte, so this write changes only offset 40 and stores 1 for true
        /// and 0 for false.
        /// </summary>
        public unsafe void crossSet([MarshalAs(UnmanagedType.U1)] bool val)
        {
            *(bool*)((byte*)m_pHatch + 40) = val;
        }

        /// <summary>
        /// The native reset rewrites the struct in place, so the accessors read whatever values it
        /// leaves behind.
        /// </summary>
        public unsafe void reset()
        {
            DalreLor_NativeTypes.ccplHatchPropReset(m_pHatch);
        }

        /// <summary>
        /// Fills all four out values in one call, using the same offsets as the single accessors: 4
        /// for the pattern, 24 for angle, 32 for scale and 40 for cross.
        /// </summary>
        public unsafe void get(ref string pattern, ref double angle, ref double scale, ref bool cross)
        {
            pattern = new string(DalreLor_NativeTypes.ccplStringData((CCplString*)((byte*)m_pHatch + 4)));
            BRAVATEC.CHatchProp* pHatch = m_pHatch;
            angle = *(double*)((byte*)pHatch + 24);
            scale = *(double*)((byte*)pHatch + 32);
            cross = *((byte*)pHatch + 40) != 0;
        }

        /// <summary>
        /// This class releases resources only on the disposing path; a false argument does nothing
        /// here.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _disposing)
        {
            if (_disposing) __dtor();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class Point3dArray : IDisposable
    {
        public unsafe CCplPoint3dArray* m_pArr;

        /// <summary>
        /// Wraps each point in parentheses on its own line. Two points give "([len=2]", then a
        /// newline and "  (p0)", then a newline and "  (p1)", then a newline and ")".
        /// </summary>
        public override string ToString()
        {
            int i;
            var text = "(" + "[len=" + len().ToString() + "]";
            i = 0;
            if (len() > 0)
            {
                for (;
                    i < len();
                    ++i)
                {
                    text = text + "\n" + "  (" + getPt(i).ToString() + ")";
                }
            }
            return text + "\n)";
        }

        public unsafe Point3dArray(Point3dArray other)
        {
            var pMem = (CCplPoint3dArray*)DalreLor_NativeTypes.@new(16u);
            CCplPoint3dArray* pArr = null;
            bool constructed = false;
            try
            {
                if (pMem != null)
                {
                    pArr = Cpl_Toolkit.ccplPoint3dArrayConstruct(pMem, other.m_pArr);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    DalreLor_NativeTypes.delete(pMem);
                }
            }
            m_pArr = pArr;
        }

        /// <summary>
        /// Builds an empty native point array, with delete run only if the construct call throws.
        /// </summary>
        public unsafe Point3dArray()
        {
            var pMem = (CCplPoint3dArray*)DalreLor_NativeTypes.@new(16u);
            CCplPoint3dArray* pArr = null;
            bool constructed = false;
            try
            {
                if (pMem != null)
                {
                    pArr = Cpl_Toolkit.ccplPoint3dArrayConstruct(pMem);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    DalreLor_NativeTypes.delete(pMem);
                }
            }
            m_pArr = pArr;
        }
        private void __dtor()
        {
            _dispose();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _disposing)
        {
            if (_disposing) __dtor();
            else _dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// w is passed to the native sort unchanged, and the array is sorted in place.
        /// </summary>
        public unsafe Point3dArray sort(double w)
        {
            Cpl_Toolkit.ccplPoint3dArraySort(m_pArr, w);
            return this;
        }

        /// <summary>
        /// Reads the length through the generic array view by casting the pointer to CCplArray*.
        /// </summary>
        public unsafe int len()
        {
            return Cpl_Toolkit.ccplArrayLength((CCplArray*)m_pArr);
        }

        /// <summary>
        /// Builds a managed Point3d from the native value at index i. No bounds check is made here.
        /// </summary>
        public unsafe Point3d getPt(int i)
        {
            return new Point3d(Cpl_Toolkit.ccplPoint3dArrayGet(m_pArr, i));
        }

        /// <summary>
        /// Returns the native result as is.
        /// </summary>
        public unsafe int removeAt(int idx)
        {
            return Cpl_Toolkit.ccplPoint3dArrayRemoveAt(m_pArr, idx);
        }

        /// <summary>
        /// assignLobj fills the list from the native array through the ref. The list is null if
        /// assignLobj leaves it unset.
        /// </summary>
        public unsafe System.Collections.ArrayList toArrayList()
        {
            System.Collections.ArrayList arrayList = null;
            DalreLor_NativeTypes.assignLobj(ref arrayList, m_pArr);
            return arrayList;
        }

        private unsafe CCplPoint3dArray* data()
        {
            return m_pArr;
        }
    }

    public partial class DisplayItemInterface : IDisposable
    {
        public int type;

        public int[] stack;

        public uint flag;

        public double[] line_type;

        public double lt_scale;

        public int pdMode;

        public double pdSize;

        public Matrix3d mtx;

        public uint l_thickn;

        public double hpAng;

        public bool hpDouble;

        public double hpSpace;

        public string hpMode;

        public string txt;

        public string txtAlign;

        public Point3d geomPt;

        public VertexArray geomVl;

        public Vertex2Array geomReg;

        public Vertex3Array geomTxt;

        public Color color;

        public Color fcolor;

        /// <summary>
        /// Native display item pointer. data() hands it out after refreshing it.
        /// </summary>
        public unsafe CCplDisplayItem* pItem;
        private void __dtor()
        {
            _dispose();
        }

        /// <summary>
        /// Calls setData before returning pItem, so whatever setData writes from the managed fields
        /// is in place before a caller uses the pointer.
        /// </summary>
        public unsafe CCplDisplayItem* data()
        {
            setData();
            return pItem;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _disposing)
        {
            if (_disposing) __dtor();
            else _dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class GdxInterface : IDisposable
    {
        /// <summary>
        /// Native pointer that this class releases only through its _dispose.
        /// </summary>
        public unsafe CCplGDX* m_pGdx;
        private void __dtor()
        {
            _dispose();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _disposing)
        {
            if (_disposing) __dtor();
            else _dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Plain value holder with public fields and no native memory.
    /// </summary>
    public class Statics
    {
        public Point3d ps;

        public double fl;

        public double ix;

        public double iy;

        public double ixy;

        public double imax;

        public double imin;

        public double rot;

        public double ea;

        /// <summary>
        /// Sets eight of the double fields to 0.0. ps is not assigned here and keeps its default
        /// value.
        /// </summary>
        public Statics()
        {
            ea = 0.0;
            rot = 0.0;
            imin = 0.0;
            imax = 0.0;
            ixy = 0.0;
            iy = 0.0;
            ix = 0.0;
            fl = 0.0;
        }
    }

    public partial class DtaFilePointer : IDisposable
    {
        /// <summary>
        /// kRead, kWrite and kReadWrite combine as bits: 1 | 2 == 3. The lobjOpen overloads pass
        /// the literal 3, not this field.
        /// </summary>
        public static int kRead = 1;

        public static int kWrite = 2;

        public static int kReadWrite = 3;

        /// <summary>
        /// Null when no file is attached. Every lobj* method checks for null first and returns
        /// false in that case.
        /// </summary>
        public unsafe BRAVATEC.CDtaFilePointer* m_pFilePtr;

        /// <summary>
        /// Wraps the given native pointer as is, without copying or validating it.
        /// </summary>
        public unsafe DtaFilePointer(BRAVATEC.CDtaFilePointer* pFilePtr)
        {
            m_pFilePtr = pFilePtr;
        }

        /// <summary>
        /// Leaves the wrapper empty; setData can attach a pointer later.
        /// </summary>
        public unsafe DtaFilePointer()
        {
            m_pFilePtr = null;
        }

        /// <summary>
        /// Replaces the stored pointer without releasing the previous one.
        /// </summary>
        public unsafe void setData(BRAVATEC.CDtaFilePointer* pFilePtr)
        {
            m_pFilePtr = pFilePtr;
        }
        private void __dtor()
        {
            _dispose();
        }

        /// <summary>
        /// Forwards to the four-argument open with the missing argument set to null.
        /// </summary>
        public static DtaFilePointer open(DtaType type, int flag, object def)
        {
            return open(type, flag, def, null);
        }

        public static DtaFilePointer open(DtaType type, int flag)
        {
            return open(type, flag, null, null);
        }

        /// <summary>
        /// Returns null for a null DataItem, and also when construction leaves m_pFilePtr null.
        /// Callers therefore get either null or an instance with a native pointer.
        /// </summary>
        public static unsafe DtaFilePointer lobjOpen(DataItem d, object path, int flag)
        {
            if (d == null)
            {
                return null;
            }
            var dtaFilePointer = new DtaFilePointer(d, path, flag);
            if (dtaFilePointer.m_pFilePtr == null)
            {
                return null;
            }
            return dtaFilePointer;
        }

        /// <summary>
        /// A null or empty string returns null before any native work is done.
        /// </summary>
        public static unsafe DtaFilePointer lobjOpen(string str, object path, int flag)
        {
            if (str == null || str.Length == 0)
            {
                return null;
            }
            var dtaFilePointer = new DtaFilePointer(str, path, flag);
            if (dtaFilePointer.m_pFilePtr == null)
            {
                return null;
            }
            return dtaFilePointer;
        }

        /// <summary>
        /// A null Ename, or one whose e0 is 0, returns null.
        /// </summary>
        public static unsafe DtaFilePointer lobjOpen(Ename e, object path, int flag)
        {
            if (e == null || e.e0 == 0)
            {
                return null;
            }
            var dtaFilePointer = new DtaFilePointer(e, path, flag);
            if (dtaFilePointer.m_pFilePtr == null)
            {
                return null;
            }
            return dtaFilePointer;
        }

        /// <summary>
        /// These shorter overloads fill in flag 3 (read and write) and, where it is missing, a null
        /// path.
        /// </summary>
        public static DtaFilePointer lobjOpen(DataItem d, object path)
        {
            return lobjOpen(d, path, 3);
        }

        public static DtaFilePointer lobjOpen(string str, object path)
        {
            return lobjOpen(str, path, 3);
        }

        public static DtaFilePointer lobjOpen(Ename e, object path)
        {
            return lobjOpen(e, path, 3);
        }

        public static DtaFilePointer lobjOpen(DataItem d)
        {
            return lobjOpen(d, null, 3);
        }

        public static DtaFilePointer lobjOpen(string str)
        {
            return lobjOpen(str, null, 3);
        }

        public static DtaFilePointer lobjOpen(Ename e)
        {
            return lobjOpen(e, null, 3);
        }

        /// <summary>
        /// Calls __dtor rather than Dispose, then sets the caller's variable to null. Returns false
        /// only when it was already null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool close(ref DtaFilePointer dta)
        {
            var dtaFilePointer = dta;
            if (dtaFilePointer == null)
            {
                return false;
            }
            dtaFilePointer.__dtor();
            dta = null;
            return true;
        }

        /// <summary>
        /// val is written only when get(key) finds an item, so on a miss the caller's value is left
        /// unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref DataItem val)
        {
            var item = get(key);
            var flag = item != null;
            if (flag)
            {
                val = item;
            }
            return flag;
        }

        /// <summary>
        /// Reads through the int overload into a local. The nullable val is assigned only when that
        /// read succeeds.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref int? val)
        {
            int num = 0;
            var result = get(key, ref num);
            if (result)
            {
                int? val2 = num;
                val = val2;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as the int? overload, using the double overload.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref double? val)
        {
            double num = 0.0;
            var result = get(key, ref num);
            if (result)
            {
                double? val2 = num;
                val = val2;
            }
            return result;
        }

        /// <summary>
        /// If the last opened lobj exists and is current, reads from this pointer. Otherwise opens
        /// one with lobjGet(null, false), reads from that, and closes it with close. A failed open
        /// returns false, leaving val unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref DataItem val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            // LastOpenLobj is called twice, once for the null test and once for the currency test.
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        /// <summary>
        /// Same direct-or-temporary read as the DataItem overload, for a string array.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref string[] val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref int[] val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref double[] val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        /// <summary>
        /// Same pattern for a string value. The temporary pointer is closed after the read whether
        /// or not it succeeded.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref string val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref bool val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref int? val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        /// <summary>
        /// Same pattern for a DateTime, which val keeps unchanged on any false return.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref DateTime val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref lUnit val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        /// <summary>
        /// Same pattern for an int.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref int val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref double? val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        /// <summary>
        /// Same pattern for a double.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjGet(object key, ref double val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return get(key, ref val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.get(key, ref val);
            close(ref ptr);
            return result;
        }

        /// <summary>
        /// Lists keys through dir, either on this pointer or on a temporary one that is closed
        /// afterwards.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjDir(object key, ref object[] keyLst)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return dir(key, ref keyLst);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.dir(key, ref keyLst);
            close(ref ptr);
            return result;
        }

        /// <summary>
        /// Writes through set, either directly or through a temporary pointer. When the temporary
        /// pointer is used, it is closed right after the write.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool lobjSet(object key, object val)
        {
            if (m_pFilePtr == null)
            {
                return false;
            }
            if (Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false) != null && Cpl_Toolkit.ccplDtaFilePointerLobjIsCurrent(Cpl_Toolkit.ccplDtaFilePointerLastOpenLobj(m_pFilePtr, 0, false)))
            {
                return set(key, val);
            }
            var ptr = lobjGet(null, false);
            if (ptr == null)
            {
                return false;
            }
            var result = ptr.set(key, val);
            close(ref ptr);
            return result;
        }

        /// <summary>
        /// With no native pointer, returns a fixed message. Otherwise returns the text of
        /// get(null), or an empty string when get(null) or its ToString gives null.
        /// </summary>
        public override unsafe string ToString()
        {
            string result;
            if (m_pFilePtr == null)
            {
                result = "m_pFilePtr ist NULL";
            }
            else
            {
                result = get(null)?.ToString() ?? string.Empty;
            }
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _disposing)
        {
            if (_disposing) __dtor();
            else _dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class AppPtr
    {
        public AppPtr()
        {
        }
    }

    public partial class Solid : IDisposable
    {
        /// <summary>
        /// Native solid pointer that _dispose frees and then sets to null.
        /// </summary>
        private unsafe CCpl_Solid* m_pSolid;

        public unsafe Solid()
        {
            var pMem = (CCpl_Solid*)DalreLor_NativeTypes.@new(84u);
            CCpl_Solid* pSolid = null;
            bool constructed = false;
            try
            {
                if (pMem != null)
                {
                    pSolid = DalreLor_NativeTypes.ccplSolidConstruct(pMem);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    DalreLor_NativeTypes.delete(pMem);
                }
            }
            m_pSolid = pSolid;
        }
        private void __dtor()
        {
            _dispose();
        }

        /// <summary>
        /// Frees the solid's inner data before deleting its memory. The free call works on the
        /// struct, so the order matters. Setting the field to null makes a second call do nothing.
        /// </summary>
        private unsafe void _dispose()
        {
            var ptr = m_pSolid;
            if (ptr != null)
            {
                DalreLor_NativeTypes.ccplSolidFreeData(ptr);
                DalreLor_NativeTypes.delete(ptr);
            }
            m_pSolid = null;
        }

        /// <summary>
        /// Forwards to the three-argument extrude with 0.0 as the last argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool extrude(Vertex2Array reg, double height)
        {
            return extrude(reg, height, 0.0);
        }

        /// <summary>
        /// Returns the stored pointer without transferring it. It is invalid once _dispose has run,
        /// and null after that.
        /// </summary>
        public unsafe CCpl_Solid* data()
        {
            return m_pSolid;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _disposing)
        {
            if (_disposing) __dtor();
            else _dispose();
        }

        /// <summary>
        /// Dispose(true) frees the native data. SuppressFinalize then stops the finalizer from
        /// running for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
