/*
 * Converts values between managed wrapper types and their native pointer forms through the many
 * adp overloads, reads typed values out of data keys, builds resbuf chains from vertex and point
 * collections, and runs module load and unload bookkeeping. Every adp overload that fills a ref
 * target replaces it with a newly created object. Most overloads that write into native targets do
 * nothing when the managed source is null. Load and unload share the counters aal, aad and aam,
 * and keep a failure message in a GCHandle stored in the first eight bytes of a support block: ali
 * allocates it, alg sets its text before a risky step, alf reads it back, and alh frees it. A
 * separate reference-counted lock object, counted in abf, backs alq/alr and the Monitor calls in
 * als/alt.
 */
using System;
using System.Collections;

#pragma warning disable 1591

internal unsafe partial class Module1
{
    internal unsafe static void ada()
    {
        // Registers adb through _atexit_m as a managed function pointer, so adb runs during exit
        // processing rather than now.
        _atexit_m(((delegate * managed<void>)(&adb)));
    }

    /// <summary>
    /// Comparer over two opaque pointers: each is viewed as a CCplString, turned into a wide string
    /// by avl, and compared case-insensitively by _wcsicmp, which gives negative, zero or positive,
    /// so it can serve as a sort or search callback.
    /// </summary>
    internal unsafe static int adm(void* left, void* right)
    {
        int Result = _wcsicmp(avl((CCplString*)left), avl((CCplString*)right));

        return Result;
    }

    /// <summary>
    /// Converts a DateTime to whole seconds since 1970-01-01 UTC. Only Local values are converted
    /// first; Unspecified values are compared as they stand, because DateTime comparison ignores
    /// Kind.
    /// </summary>
    internal unsafe static long adn(DateTime date)
    {
        DateTime epochStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        if (date.Kind == DateTimeKind.Local)
        {
            date = date.ToUniversalTime();
        }
        // Dates before the epoch clamp to 0 instead of giving a negative count.
        if (date < epochStart)
        {
            return 0;
        }
        else
        {
            TimeSpan interval = (date - epochStart);
            // The cast truncates the fraction: 1970-01-01 00:00:01.9 UTC gives 1, and 1970-01-02
            // 00:00:00 UTC gives 86400.
            return (long)interval.TotalSeconds;
        }
    }

    /// <summary>
    /// Inverse of adn: adds the seconds to the UTC epoch and returns local time, so ado(0) is
    /// midnight 1970-01-01 UTC shown in the machine's time zone. Negative values land before the
    /// epoch, and values beyond DateTime's range make AddSeconds throw.
    /// </summary>
    internal unsafe static DateTime ado(long timestamp)
    {
        DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        dateTime = dateTime.AddSeconds(timestamp);
        return dateTime.ToLocalTime();
    }

    internal unsafe static void adp(BRAVATEC.CAdsName* to, DalreLor.Ename from)
    {
        // A null source leaves the native name untouched; otherwise e0 and e1 go into the slots
        // buu returns for indexes 0 and 1.
        if (from != null)
        {
            var first = buu(to, (int)(0));
            *first = from.e0;
            var second = buu(to, (int)(1));
            *second = from.e1;
        }
    }

    internal unsafe static void adp(ref DalreLor.Ename to, BRAVATEC.CAdsName* from)
    {
        // Always builds a new Ename, so any earlier object in the ref target is dropped, and
        // copies slots 0 and 1 through asu.
        to = new DalreLor.Ename();
        to.e0 = asu(from, 0);
        to.e1 = asu(from, 1);
    }

    internal unsafe static void adp(dl* to, DalreLor.Ename[] from)
    {
        if (from != null)
        {
            // amq is called with 0 on the target before any element is written.
            amq(to, (uint)(0));
            int index = 0;
            if (index < from.GetLength(0))
            {
                do
                {
                    var item = from[index];
                    // The loop stops at the first null entry, so for [a, null, c] only a is
                    // written and c is not.
                    if (item == null)
                    {
                        break;
                    }
                    adp(buj(to, index), item);
                    index++;
                } while (index < from.GetLength(0));
            }
        }
    }

    internal unsafe static void adp(ref DalreLor.Ename[] to, dl* from)
    {
        // The new array is sized once from amr, and amr is checked again on each pass as the loop
        // bound.
        to = new DalreLor.Ename[(int)(amr(from))];
        uint index = 0;
        if (index < amr(from))
        {
            do
            {
                adp(ref to[(int)(index)], ams(from, (int)(index)));
                index++;
            } while (index < amr(from));
        }
    }

    internal unsafe static void adp(ref string to, CCplString* from)
    {
        // A new managed string is built from the wide characters that avl returns.
        to = new string(avl(from));
    }

    /// <summary>
    /// Builds one object per native entry and picks its managed type from the entry's key type
    /// code, read through ass and narrowed to ushort. The object array's length comes from amo.
    /// </summary>
    internal unsafe static void adp(ref object[] to, dp* from)
    {
        to = new object[(int)(amo(from))];
        uint index = 0;
        if (index < amo(from))
        {
            do
            {
                int keyType = ((ushort)(ass(amp(from, (int)(index)))));
                switch (keyType)
                {
                    // Code 5001 stores the value asp returns, while 5003 and 5010 share asq.
                    case 5001:
                    {
                        to[(int)(index)] = asp(amp(from, (int)(index)));
                        break;
                    }
                    case 5003:
                    case 5010:
                    {
                        to[(int)(index)] = asq(amp(from, (int)(index)));
                        break;
                    }
                    // Codes 5005 and 5020 both become managed strings built from the characters
                    // asr returns.
                    case 5005:
                    case 5020:
                    {
                        to[(int)(index)] = new string(asr(amp(from, (int)(index))));
                        break;
                    }
                    // Code 5006 is wrapped in a new Ename built from what aso returns.
                    case 5006:
                    {
                        to[(int)(index)] = new DalreLor.Ename(aso(amp(from, (int)(index))));
                        break;
                    }
                    // Any other code leaves a null at that index, so positions still match the
                    // native entries.
                    default:
                    {
                        to[(int)(index)] = null;
                        break;
                    }
                }
                index++;
            } while (index < amo(from));
        }
    }

    internal unsafe static void adp(dh* to, string[] from)
    {
        // apn runs on the target even when the source array is null.
        apn(to);
        if (from != null)
        {
            int index = 0;
            if (index < from.GetLength(0))
            {
                do
                {
                    // A null entry does not end the loop, unlike the Ename and double[][]
                    // overloads. avm writes 0 into that slot and the next index is processed.
                    if (from[index] == null)
                    {
                        avm(bus(to, index), 0L);
                    }
                    else
                    {
                        adp(bus(to, index), from[index]);
                    }
                    index++;
                } while (index < from.GetLength(0));
            }
        }
    }

    internal unsafe static void adp(ref string[] to, dh* from)
    {
        to = new string[(int)(apm(from))];
        uint index = 0;
        if (index < apm(from))
        {
            do
            {
                // Every native entry is turned into a managed string; the count comes from apm.
                CCplString* item = apo(from, (int)(index));
                to[(int)(index)] = new string(avl(item));
                index++;
            } while (index < apm(from));
        }
    }

    internal unsafe static void adp(ref string[][] to, dq* from)
    {
        // Jagged result: each outer slot is filled by the dh* overload, which allocates its own
        // inner array.
        to = new string[(int)(apj(from))][];
        uint index = 0;
        if (index < apj(from))
        {
            do
            {
                adp(ref to[(int)(index)], apk(from, (int)(index)));
                index++;
            } while (index < apj(from));
        }
    }

    internal unsafe static void adp(df* to, double[] from)
    {
        if (from != null)
        {
            // aov is called with 0 on the target before the values are written one by one through
            // the slot pointers buq returns.
            aov(to, (uint)(0));
            int index = 0;
            if (index < from.GetLength(0))
            {
                do
                {
                    var slot = buq(to, index);
                    *slot = from[index];
                    index++;
                } while (index < from.GetLength(0));
            }
        }
    }

    internal unsafe static void adp(ref double[] to, df* from)
    {
        // Copies each double read through aox into a new array sized by aow.
        to = new double[(int)(aow(from))];
        uint index = 0;
        if (index < aow(from))
        {
            do
            {
                double* item = aox(from, (int)(index));
                to[(int)(index)] = *item;
                index++;
            } while (index < aow(from));
        }
    }

    internal unsafe static void adp(de* to, double[][] from)
    {
        if (from != null)
        {
            // aoo is called with 0 first. Each inner array is written through bup and the double[]
            // overload, and the loop stops at the first null inner array.
            aoo(to, (uint)(0));
            int index = 0;
            if (index < from.GetLength(0))
            {
                do
                {
                    var item = from[index];
                    if (item == null)
                    {
                        break;
                    }
                    adp(bup(to, index), item);
                    index++;
                } while (index < from.GetLength(0));
            }
        }
    }

    internal unsafe static void adp(ref double[][] to, de* from)
    {
        // Builds the jagged double array by calling the df* overload for each of aop's inner
        // lists.
        to = new double[(int)(aop(from))][];
        uint index = 0;
        if (index < aop(from))
        {
            do
            {
                adp(ref to[(int)(index)], aoq(from, (int)(index)));
                index++;
            } while (index < aop(from));
        }
    }

    internal unsafe static void adp(dg* to, int[] from)
    {
        if (from != null)
        {
            // apb is called with 0, then each int is stored through the slot pointer bur returns.
            apb(to, (uint)(0));
            int index = 0;
            if (index < from.GetLength(0))
            {
                do
                {
                    var slot = bur(to, index);
                    *slot = from[index];
                    index++;
                } while (index < from.GetLength(0));
            }
        }
    }

    internal unsafe static void adp(ref int[] to, dg* from)
    {
        // Copies every int read through apd into a new array sized by apc.
        to = new int[(int)(apc(from))];
        uint index = 0;
        if (index < apc(from))
        {
            do
            {
                int* item = apd(from, (int)(index));
                to[(int)(index)] = *item;
                index++;
            } while (index < apc(from));
        }
    }

    internal unsafe static void adp(ref int[][] to, dr* from)
    {
        // Each outer slot is filled by the dg* overload, one inner int array per entry counted by
        // aot.
        to = new int[(int)(aot(from))][];
        uint index = 0;
        if (index < aot(from))
        {
            do
            {
                adp(ref to[(int)(index)], aou(from, (int)(index)));
                index++;
            } while (index < aot(from));
        }
    }

    internal unsafe static void adp(ref DalreLor.VertexArray to, CCplVertexArray* from)
    {
        // The VertexArray constructor takes the native pointer directly; this overload does no
        // copying loop of its own.
        to = new DalreLor.VertexArray(from);
    }

    internal unsafe static void adp(ref DalreLor.Vertex2Array to, dd* from)
    {
        // For each native list counted by aob, a VertexArray is constructed from aof's result and
        // stored at the same index with setVertexArrayAt.
        to = new DalreLor.Vertex2Array();
        uint index = 0;
        if (index < aob(from))
        {
            do
            {
                var vertexArray = new DalreLor.VertexArray(aof(from, (int)(index)));
                to.setVertexArrayAt((int)(index), vertexArray);
                index++;
            } while (index < aob(from));
        }
    }

    internal unsafe static void adp(ref DalreLor.Vertex3Array to, dk* from)
    {
        to = new DalreLor.Vertex3Array();
        uint index = 0;
        {
            // The local is reset to null on each pass. Each inner list goes through the dd*
            // overload, which creates a fresh Vertex2Array that is then stored at that index.
            DalreLor.Vertex2Array vertex2Array = null;
            if (index < ans(from))
            {
                do
                {
                    vertex2Array = null;
                    adp(ref vertex2Array, anv(from, (int)(index)));
                    to.setVertex2ArrayAt((int)(index), vertex2Array);
                    index++;
                } while (index < ans(from));
            }
        }
    }

    internal unsafe static void adp(ref DalreLor.Vertex2ArrayEx to, dm* from)
    {
        to = new DalreLor.Vertex2ArrayEx();
        uint index = 0;
        if (index < ank(from))
        {
            do
            {
                var vertexArray = new DalreLor.VertexArrayEx(anl(from, (int)(index)));
                // Unlike the non-Ex variant, each converted VertexArrayEx is written straight into
                // the wrapper's m_pVll storage through bum and aul, using the result of its
                // op_Implicit.
                aul(bum(to.m_pVll, (int)(index)), vertexArray.op_Implicit());
                index++;
            } while (index < ank(from));
        }
    }

    internal unsafe static void adp(ref DalreLor.Vertex3ArrayEx to, dn* from)
    {
        to = new DalreLor.Vertex3ArrayEx();
        uint index = 0;
        {
            // Same pattern as the Vertex3Array overload, using the dm* overload and
            // setVertex2ArrayExAt.
            DalreLor.Vertex2ArrayEx vertex2Array = null;
            if (index < anb(from))
            {
                do
                {
                    vertex2Array = null;
                    adp(ref vertex2Array, anc(from, (int)(index)));
                    to.setVertex2ArrayExAt((int)(index), vertex2Array);
                    index++;
                } while (index < anb(from));
            }
        }
    }

    internal unsafe static void adp(CCplPoint3d* to, DalreLor.Point3d from)
    {
        // A null point leaves the native point as it was; otherwise asi receives x, y and z.
        if (from != null)
        {
            asi(to, from.x, from.y, from.z);
        }
    }

    internal unsafe static void adp(ref DalreLor.Point3dArray to, CCplPoint3dArray* from)
    {
        to = new DalreLor.Point3dArray();
        int index = 0;
        // The element count is read through aug on the pointer viewed as a CCplArray, and each
        // element becomes a new Point3d built from ash's result.
        if (index < aug((CCplArray*)(from)))
        {
            do
            {
                to.append(new DalreLor.Point3d(ash(from, index)));
                index++;
            } while (index < aug((CCplArray*)(from)));
        }
    }

    internal unsafe static void adp(ref ArrayList to, CCplPoint3dArray* from)
    {
        // The ArrayList is created with its capacity set to the native count, so appending in the
        // loop does not make it grow.
        to = new ArrayList((int)(aug((CCplArray*)(from))));
        int index = 0;
        if (index < aug((CCplArray*)(from)))
        {
            do
            {
                to.Add(new DalreLor.Point3d(ash(from, index)));
                index++;
            } while (index < aug((CCplArray*)(from)));
        }
    }

    internal unsafe static void adp(ds* to, DalreLor.Point3dArray[] from)
    {
        if (from != null)
        {
            // amv is called with 0 on the target. Unlike the Ename overload, there is no null
            // check per element.
            amv(to, (uint)(0));
            int index = 0;
            if (index < from.GetLength(0))
            {
                do
                {
                    adp(buk(to, index), from[index]);
                    index++;
                } while (index < from.GetLength(0));
            }
        }
    }

    internal unsafe static void adp(ref DalreLor.Point3dArray[] to, ds* from)
    {
        // Fills each slot with the Point3dArray overload, one native point array per entry counted
        // by amw.
        to = new DalreLor.Point3dArray[(int)(amw(from))];
        uint index = 0;
        if (index < amw(from))
        {
            do
            {
                adp(ref to[(int)(index)], amx(from, (int)(index)));
                index++;
            } while (index < amw(from));
        }
    }

    /// <summary>
    /// Returns the wrapper's m_pItem field unchanged. The item must not be null, or reading the
    /// field throws.
    /// </summary>
    internal unsafe static CCplDataItem* DataItemPtrFcn(DalreLor.DataItem item)
    {
        var pointer = item.m_pItem;
        return pointer;
    }

    /// <summary>
    /// Returns a managed function pointer to DataItemPtrFcn; the Gdx, DataKey, DtaFilePointer and
    /// Solid getters below follow the same pair pattern.
    /// </summary>
    internal unsafe static delegate * managed<DalreLor.DataItem, CCplDataItem*> DataItemPtrGet()
    {
        return &DataItemPtrFcn;
    }

    internal unsafe static CCplGDX* GdxPtrFcn(DalreLor.GdxInterface gdx)
    {
        var pointer = gdx.m_pGdx;
        return pointer;
    }

    internal unsafe static delegate * managed<DalreLor.GdxInterface, CCplGDX*> GdxPtrGet()
    {
        return &GdxPtrFcn;
    }

    internal unsafe static CCplDataKey* DataKeyPtrFcn(DalreLor.DataKey key)
    {
        // Unlike the field-based accessors, this one gets the pointer by calling the key's data
        // method.
        CCplDataKey* pointer = key.data();
        return pointer;
    }

    internal unsafe static delegate * managed<DalreLor.DataKey, CCplDataKey*> DataKeyPtrGet()
    {
        return &DataKeyPtrFcn;
    }

    internal unsafe static BRAVATEC.CDtaFilePointer* DtaFilePtrFcn(DalreLor.DtaFilePointer filePointer)
    {
        var pointer = filePointer.m_pFilePtr;
        return pointer;
    }

    internal unsafe static delegate * managed<DalreLor.DtaFilePointer, BRAVATEC.CDtaFilePointer*> DtaFilePtrGet()
    {
        return &DtaFilePtrFcn;
    }

    internal unsafe static CCpl_Solid* SolidPtrFcn(DalreLor.Solid solid)
    {
        CCpl_Solid* pointer = solid.data();
        return pointer;
    }

    internal unsafe static delegate * managed<DalreLor.Solid, CCpl_Solid*> SolidPtrGet()
    {
        return &SolidPtrFcn;
    }

    internal unsafe static data_st* aeo(data_st* value)
    {
        // Calls atb on the value viewed as a CCplString and returns the same pointer, so the call
        // can be chained.
        atb((CCplString*)(value));
        data_st* Result = value;
        return Result;
    }

    internal unsafe static void aep(data_st* value)
    {
        // Calls avn on the value viewed as a CCplString and returns nothing.
        avn((CCplString*)(value));
    }

    internal unsafe static di.data* aex(di.data* value)
    {
        atb((CCplString*)(value));
        di.data* Result1 = value;
        return Result1;
    }

    /// <summary>
    /// Returns the larger of two unsigned values, so afl(3, 7) and afl(7, 3) both give 7. When the
    /// two are equal, second is returned, which has the same value.
    /// </summary>
    internal unsafe static uint afl(uint first, uint second)
    {
        uint larger;
        if (first <= second)
        {
            larger = second;
        }
        else
        {
            larger = first;
        }
        uint Result = larger;
        return Result;
    }

    internal unsafe static void* afp(di.data* value, uint flags)
    {
        // avn always runs first. Only when bit 0 of flags is set is the storage also released with
        // delete at a size of 32; flags 0 leaves the memory in place. The pointer is returned
        // either way.
        avn((CCplString*)(value));
        if (0u != (flags & 1u))
        {
            delete((void*)(value), (ulong)(32u));
        }
        void* Result = (void*)(value);
        return Result;
    }

    /// <summary>
    /// Builds a resbuf chain from a list of vertex lists. It walks from the last index down to 0
    /// and passes the chain built so far as apv's second argument, so the result from index 0 is
    /// the one returned.
    /// </summary>
    internal unsafe static resbuf* afs(dd* source)
    {
        int index;
        resbuf* head = null;
        // On an empty source, 0u - 1u wraps to 4294967295, which casts to int -1. The loop is then
        // skipped and null is returned.
        index = ((int)(aob(source) - 1u));
        if (index >= 0)
        {
            do
            {
                head = apv(apu(apx(aof(source, index))), head);
                index -= 1;
            } while (index >= 0);
        }
        resbuf* Result = head;
        return Result;
    }

    /// <summary>
    /// Same backward walk as afs, one level deeper: each inner dd list is first turned into its own
    /// chain by afs before apu and apv link it in.
    /// </summary>
    internal unsafe static resbuf* aft(dk* source)
    {
        int index;
        resbuf* head = null;
        index = ((int)(ans(source) - 1u));
        if (index >= 0)
        {
            do
            {
                head = apv(apu(afs(anv(source, index))), head);
                index -= 1;
            } while (index >= 0);
        }
        resbuf* Result = head;
        return Result;
    }

    /// <summary>
    /// Same backward chaining as afs, this time over point arrays read through amx and amw.
    /// </summary>
    internal unsafe static resbuf* afu(ds* source)
    {
        int index;
        resbuf* head = null;
        index = ((int)(amw(source) - 1u));
        if (index >= 0)
        {
            do
            {
                head = apv(apu(apx(amx(source, index))), head);
                index -= 1;
            } while (index >= 0);
        }
        resbuf* Result = head;
        return Result;
    }

    internal unsafe static void afz(BRAVATEC.Statics* value)
    {
        // Calls avo on the value viewed as a CCplPoint3d pointer.
        avo((CCplPoint3d*)(value));
    }

    /// <summary>
    /// Same backward chaining as afs, this time over Ex vertex lists read through anl and ank.
    /// </summary>
    internal unsafe static resbuf* agi(dm* source)
    {
        int index;
        resbuf* head = null;
        index = ((int)(ank(source) - 1u));
        if (index >= 0)
        {
            do
            {
                head = apv(apu(apx(anl(source, index))), head);
                index -= 1;
            } while (index >= 0);
        }
        resbuf* Result = head;
        return Result;
    }

    /// <summary>
    /// All of the typed readers from here to agy share one guard: a null key, or a key whose type
    /// code is neither 5005 nor 5020, returns false without touching value. A key whose item from
    /// bgh is null also returns false. Otherwise the result of reading the item into value is
    /// returned.
    /// </summary>
    internal static unsafe bool agj(CCplDataKey* key, double* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        bool Result = arz(item, value, 0L);
        return Result;
    }

    internal static unsafe bool agk(CCplDataKey* key, int* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        bool Result = arz(item, value, 0L);
        return Result;
    }

    internal static unsafe bool agl(CCplDataKey* key, bool* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        bool Result = arz(item, value, 0L);
        return Result;
    }

    /// <summary>
    /// This overload takes a raw character key, so there is no key-type check; only a null item
    /// from bgh makes it return false.
    /// </summary>
    internal static unsafe bool agm(char* key, CCplString* value)
    {
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        bool Result = arz(item, value, 0L);
        return Result;
    }

    internal static unsafe bool agm(CCplDataKey* key, CCplString* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        bool Result = arz(item, value, 0L);
        return Result;
    }

    internal static unsafe bool agn(CCplDataKey* key, CCplVertexArray* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        bool Result = arz(item, value, 0L);
        return Result;
    }

    internal static unsafe bool ago(CCplDataKey* key, dd* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        // Unlike the arz-based readers, this one and agw hand the item to awv with value as the
        // last argument.
        return awv(item, 0L, value);
    }

    internal static unsafe bool agp(CCplDataKey* key, dg* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        bool Result = arz(item, value, 0L);
        return Result;
    }

    internal static unsafe bool agq(CCplDataKey* key, df* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        bool Result = arz(item, value, 0L);
        return Result;
    }

    internal static unsafe bool agr(CCplDataKey* key, dh* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        bool Result = arz(item, value, 0L);
        return Result;
    }

    internal static unsafe bool agv(CCplDataKey* key, f.eu* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        // The target is passed to awv as a long pointer together with an extra false argument.
        return awv(item, 0L, (long*)(value), false);
    }

    internal static unsafe bool agw(CCplDataKey* key, CCplColor* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        return awv(item, 0L, value);
    }

    internal static unsafe bool agx(CCplDataKey* key, CCplPoint3d* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        bool Result = arz(item, value, 0L);
        return Result;
    }

    internal static unsafe bool agy(CCplDataKey* key, CCplVector3d* value)
    {
        if (key == null || (ass(key) != (CCplDataKey.keyType)5005 && ass(key) != (CCplDataKey.keyType)5020))
        {
            return false;
        }
        CCplDataItem* item = bgh(key);
        if (item == null)
        {
            return false;
        }
        bool Result = arz(item, value, 0L);
        return Result;
    }

    /// <summary>
    /// Runs aht on every vertex list in place and returns the same pointer so the call can be
    /// chained; an empty list is returned unchanged.
    /// </summary>
    internal unsafe static dd* ahs(dd* vertexLists)
    {
        int index = 0;
        if (index < (int)(aob(vertexLists)))
        {
            do
            {
                aht(buo(vertexLists, index));
                index++;
            } while (index < (int)(aob(vertexLists)));
        }
        return vertexLists;
    }

    /// <summary>
    /// Calls azy on each vertex slot returned by buv, with the count read through aug on the list
    /// viewed as a CCplArray.
    /// </summary>
    internal unsafe static CCplVertexArray* aht(CCplVertexArray* vertexList)
    {
        int index = 0;
        if (index < aug((CCplArray*)(vertexList)))
        {
            do
            {
                azy(buv(vertexList, index));
                index++;
            } while (index < aug((CCplArray*)(vertexList)));
        }
        return vertexList;
    }

    /// <summary>
    /// Applies ahv with the same normal to each vertex list and returns the input pointer.
    /// </summary>
    internal unsafe static dd* ahu(dd* vertexLists, CCplVector3d* normal)
    {
        uint index = 0;
        if (index < aob(vertexLists))
        {
            do
            {
                ahv(buo(vertexLists, (int)(index)), normal);
                index++;
            } while (index < aob(vertexLists));
        }
        return vertexLists;
    }

    internal unsafe static CCplVertexArray* ahv(CCplVertexArray* vertexList, CCplVector3d* normal)
    {
        // axc runs only when axe is true for the list and axd with the given normal is false; in
        // every other case the list is left alone.
        if (axe(vertexList) && !axd(vertexList, normal))
        {
            axc(vertexList);
        }
        return vertexList;
    }

    internal unsafe static void* aie(dj.data* value, uint flags)
    {
        // Same pattern as afp, but with a release size of 40 when bit 0 of flags is set.
        avn((CCplString*)(value));
        if (0u != (flags & 1u))
        {
            delete((void*)(value), (ulong)(40u));
        }
        void* Result = (void*)(value);
        return Result;
    }

    /// <summary>
    /// Never returns normally: it always throws, carrying both the first failure and the one raised
    /// while cleaning up after it.
    /// </summary>
    internal unsafe static void ajx(Exception innerException, Exception nestedException)
    {
        throw new j.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Both ajy overloads always throw a ModuleLoadException; the second keeps the causing
    /// exception as its inner exception.
    /// </summary>
    internal unsafe static void ajy(String errorMessage)
    {
        throw new j.ModuleLoadException(errorMessage);
    }

    internal unsafe static void ajy(String errorMessage, Exception innerException)
    {
        throw new j.ModuleLoadException(errorMessage, innerException);
    }

    internal unsafe static void ajz(System.EventHandler handler)
    {
        // The handler is added to the ModuleUninitializer's list; akv uses this to attach ala.
        j.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    internal unsafe static bool __scrt_is_safe_for_managed_code()
    {
        // True only when __scrt_native_dllmain_reason is greater than 1, so the values 0 and 1
        // both give false.
        return __scrt_native_dllmain_reason > 1u;
    }

    [System.Security.SecuritySafeCritical()]
    internal unsafe static int akd(void* cookie)
    {
        // The cookie is never read, and the method always returns 0.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [System.Security.SecuritySafeCritical()]
    internal unsafe static bool akg()
    {
        // True when ake holds and aak is clear, or when akf holds, aaq is clear and the native
        // startup state is 0.
        return (ake() && !aak) || (akf() && !aaq && __scrt_current_native_startup_state == 0);
    }

    internal unsafe static bool akh()
    {
        return aai;
    }

    internal unsafe static void akj()
    {
        // akj through akp each clear one shared flag or counter to zero or false and do nothing
        // else.
        aam = 0;
    }

    internal unsafe static void akk()
    {
        aad = 0;
    }

    internal unsafe static void akl()
    {
        aao = false;
    }

    internal unsafe static void akm()
    {
        aap = 0;
    }

    internal unsafe static void akn()
    {
        aaf = 0;
    }

    internal unsafe static void ako()
    {
        aar = 0;
    }

    internal unsafe static void akp()
    {
        aah = 0;
    }

    [System.Security.SecuritySafeCritical()]
    internal unsafe static void akr(j.LanguageSupport* support)
    {
        // The message is stored in the support handle before aki runs, so if aki throws, a catch
        // that reads alf reports this text.
        alg((ey*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        aki();
    }

    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static void akv(j.LanguageSupport* support)
    {
        // Sets its failure text first, then hooks ala into the uninitializer through ajz.
        alg((ey*)support, "The C++ module failed to load during registration for the unload events.\n");
        EventHandler delegateTmp = new EventHandler(ala);
        ajz(delegateTmp);
    }

    [System.Security.SecurityCritical()]
    internal unsafe static void akx()
    {
        _app_exit_callback();
    }

    [System.Security.SecurityCritical()]
    internal unsafe static int aky(void* cookie)
    {
        // Unload order: the exit callback runs, aak is cleared, the native runtime is shut down
        // through _cexit only if aan is set (which also resets the startup state and aan), and
        // finally aaq is cleared.
        _exit_callback();
        aak = false;
        if (aan)
        {
            _cexit();
            __scrt_current_native_startup_state = 0;
            aan = false;
        }
        aaq = false;
        return 0;
    }

    [System.Runtime.ConstrainedExecution.PrePrepareMethod()]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical()]
    internal static void ala(System.Object sender, EventArgs e)
    {
        // Runs only when aam is nonzero, and Interlocked.Exchange on aad lets exactly one caller
        // through. akx always runs for that caller, but only the decrement that brings aal to zero
        // also runs akz. For example, with aal at 2 the first unload does not call akz.
        if (aam != 0 && System.Threading.Interlocked.Exchange(ref aad, 1) == 0)
        {
            bool shouldUninitNative = (System.Threading.Interlocked.Decrement(ref aal) == 0);
            akx();
            if (shouldUninitNative)
            {
                akz();
            }
        }
    }

    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal unsafe static void alb(j.LanguageSupport* support, Exception innerException)
    {
        // Undoes ale's increment of aal and repeats ala's teardown. Any exception raised here is
        // combined with the original through ajx, which throws.
        try
        {
            bool shouldUninitNative = (System.Threading.Interlocked.Decrement(ref aal) == 0);
            akx();
            if (shouldUninitNative)
            {
                akz();
            }
        }
        catch (System.Exception nestedException)
        {
            ajx(innerException, nestedException);
        }
    }

    /// <summary>
    /// Initializes the module's handle reference.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal unsafe static j.LanguageSupport* alc(j.LanguageSupport* support)
    {
        // The handle created by ali must later be freed through ald, or it stays allocated.
        ali((ey*)support);
        return support;
    }

    [System.Security.SecurityCritical()]
    internal unsafe static void ald(j.LanguageSupport* support)
    {
        // Frees the message handle and zeroes its slot, so alf and alg must not be used on this
        // block afterwards.
        alh((ey*)support);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical()]
    internal unsafe static void ale(j.LanguageSupport* support)
    {
        // isMrefIncremented records whether aal was raised, so the catch undoes the count only
        // when it was.
        bool isMrefIncremented = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            alg((ey*)support, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The increment sits in a finally block inside a constrained region, so it cannot
                // be cut off between the Increment and the flag being set.
                System.Threading.Interlocked.Increment(ref aal);
                isMrefIncremented = true;
            }
            akw(support);
        }
        catch (System.Exception exception)
        {
            if (isMrefIncremented)
            {
                alb(support, exception);
            }
            // After any rollback, the load failure is rethrown with the message last stored by alg
            // and the original exception as its cause.
            ajy(alf((ey*)support), exception);
        }
    }

    /// <summary>
    /// Returns the underlying exception message for the handle reference.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal unsafe static string alf(ey* message)
    {
        // The first eight bytes of the block hold the GCHandle value that ali wrote. If ali was
        // never called or alh already ran, that value is zero and turning it into a GCHandle
        // fails.
        IntPtr handlePointer = new IntPtr(*(long*)((void*)(message)));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        return (string)handle.Target;
    }

    /// <summary>
    /// Initializes a handle to the specified exception message string.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static ey* alg(ey* message, string text)
    {
        IntPtr handlePointer = new IntPtr(*(long*)((void*)(message)));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Replaces the handle's target in place and keeps no earlier text, so only the most recent
        // message survives for alf.
        handle.Target = text;
        return message;
    }

    /// <summary>
    /// Resets the specified exception handle to its default state.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static void alh(ey* message)
    {
        IntPtr handlePointer = new IntPtr(*(long*)((void*)(message)));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Free();
        *(long*)((void*)(message)) = 0L;
    }

    /// <summary>
    /// Initializes the exception handle to a typical empty state.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal unsafe static ey* ali(ey* message)
    {
        // The handle starts with a null target; alg later puts text into it.
        System.IntPtr handlePointer = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        {
            *(long*)(message) = handlePointer.ToInt64();
            return message;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal unsafe static System.ValueType alj()
    {
        // Returns null when abe is unset; otherwise abe is turned back into a GCHandle and
        // returned boxed as a ValueType.
        if (abe != null)
        {
            IntPtr handlePointer = new IntPtr(abe);
            return System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
        }
        return null;
    }

    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static void alk(object value)
    {
        // abe is cleared before alm receives the new object.
        abe = null;
        alm(value);
    }

    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static bool alp()
    {
        return aln() != null;
    }

    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal unsafe static void alq()
    {
        // Reference-counted setup: the first call creates the lock object and starts abf at 0, and
        // every call then adds one. Two alq calls leave abf at 2, and two matching alr calls bring
        // it back to 0, which triggers alo.
        if (!alp())
        {
            alk(new System.Object());
            abf = 0;
        }
        abf = abf + 1;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal unsafe static void alr()
    {
        abf = abf - 1;
        if (abf == 0)
        {
            alo();
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal unsafe static void als()
    {
        // als and alt must be paired on the same thread: Monitor.Exit throws if the calling thread
        // does not hold the lock.
        System.Threading.Monitor.Enter(aln());
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal unsafe static void alt()
    {
        System.Threading.Monitor.Exit(aln());
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal unsafe static bool alu()
    {
        // Locks only when the lock object exists and reports whether it did, so the caller knows
        // whether a matching release is needed.
        bool acquired = false;
        if (alp())
        {
            als();
            acquired = true;
        }
        return acquired;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal unsafe static bool alv()
    {
        // Mirror of alu: it releases only when the lock object exists and returns whether it did.
        bool released = false;
        if (alp())
        {
            alt();
            released = true;
        }
        return released;
    }

}
