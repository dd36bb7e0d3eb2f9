// Stand-in for the product's native engine (the C++ core behind the DalreLor wrappers), which is
// not to be had. Native objects are blocks of engine memory whose first int is a handle into a
// table of managed records; the flat functions below are the global functions the wrappers call.
global using static CplNative;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalreLor;

public static unsafe partial class CplNative
{
    // ---- memory: blocks below 2 GB, as the wrappers do pointer arithmetic through int casts ----
    static byte* s_arena, s_top, s_end;
    static readonly Dictionary<int, Stack<IntPtr>> s_free = new Dictionary<int, Stack<IntPtr>>();
    static readonly object s_lock = new object();

    [DllImport("libc", SetLastError = true)]
    static extern IntPtr mmap(IntPtr addr, UIntPtr len, int prot, int flags, int fd, IntPtr off);

    public static void* allocate(int size)
    {
        lock (s_lock)
        {
            int n = (Math.Max(size, 8) + 15) & ~15;
            Stack<IntPtr> st;
            byte* p;
            if (s_free.TryGetValue(n, out st) && st.Count > 0)
                p = (byte*)st.Pop();
            else
            {
                if (s_arena == null || s_top + n + 16 > s_end)
                    newArena();
                *(int*)s_top = n;
                p = s_top + 16;
                s_top += n + 16;
            }
            for (int i = 0; i < n; i++) p[i] = 0;
            return p;
        }
    }
    public static void* allocate(uint size) { return allocate((int)size); }
    public static void* @new(int size) { return allocate(size); }
    public static void* @new(uint size) { return allocate((int)size); }
    public static void delete(void* p) { deallocate(p); }

    public static void deallocate(void* p)
    {
        if (p == null) return;
        lock (s_lock)
        {
            int h = *(int*)p;
            if (h > 0 && h <= s_objs.Count && s_objs[h - 1] is Rec r && r.Block == p)
            {
                s_objs[h - 1] = null;
                r.Block = null;
            }
            int n = *(int*)((byte*)p - 16);
            Stack<IntPtr> st;
            if (!s_free.TryGetValue(n, out st)) s_free[n] = st = new Stack<IntPtr>();
            st.Push((IntPtr)p);
        }
    }

    [DllImport("libc")]
    static extern int munmap(IntPtr addr, UIntPtr len);

    /// a 64 MB arena below 2 GB: mmap at a free low address (MAP_FIXED_NOREPLACE), else AllocHGlobal
    static void newArena()
    {
        const int size = 64 << 20;
        IntPtr a = IntPtr.Zero;
        for (long hint = 0x10000000; hint + size < 0x7FFFFFFF && a == IntPtr.Zero; hint += size)
        {
            try
            {
                IntPtr r = mmap((IntPtr)hint, (UIntPtr)size, 3, 0x22 | 0x100000, -1, IntPtr.Zero); // RW, PRIVATE|ANON|FIXED_NOREPLACE
                if ((long)r == hint) a = r;
                else if ((long)r != -1) munmap(r, (UIntPtr)size);
            }
            catch (Exception) { break; }
        }
        if (a == IntPtr.Zero) a = Marshal.AllocHGlobal(size);
        s_arena = s_top = (byte*)a;
        s_end = s_arena + size;
    }

    // ---- managed records behind the blocks ----
    public class Rec { public void* Block; }
    static readonly List<object> s_objs = new List<object>();

    /// binds record r to block mem (allocated if null) and returns the block
    internal static T* Bind<T>(T* mem, Rec r) where T : unmanaged
    {
        lock (s_lock)
        {
            if (mem == null) mem = (T*)allocate(16);
            s_objs.Add(r);
            *(int*)mem = s_objs.Count;
            r.Block = mem;
            return mem;
        }
    }
    internal static R Get<R>(void* p) where R : Rec
    {
        if (p == null) return null;
        int h = *(int*)p;
        lock (s_lock)
            return h > 0 && h <= s_objs.Count ? s_objs[h - 1] as R : null;
    }
    /// the block of record r (a new one when r has none yet)
    internal static void* Ptr(Rec r)
    {
        if (r == null) return null;
        return r.Block != null ? r.Block : Bind((byte*)null, r);
    }

    // ---- colours ----
    public class ColorRec : Rec
    {
        public short aci = 256;      // 256 = ByLayer, 0 = ByBlock
        public uint rgb;             // 0x00RRGGBB when isRgb
        public bool isRgb;
        public ColorRec Copy() { return new ColorRec { aci = aci, rgb = rgb, isRgb = isRgb }; }
    }
    static readonly int[] s_aciRgb = { 0x000000, 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF, 0x808080, 0xC0C0C0 };

    public static CCplColor* NewColor(CCplColor* mem) { return Bind(mem, new ColorRec()); }
    public static CCplColor* NewColor(CCplColor* mem, CCplColor* other)
    {
        ColorRec o = Get<ColorRec>(other);
        return Bind(mem, o != null ? o.Copy() : new ColorRec());
    }
    public static void CCplColor_SetColorIndex(CCplColor* c, short aci) { var r = Get<ColorRec>(c); r.aci = aci; r.isRgb = false; }
    public static void CCplColor_SetColor(CCplColor* c, uint rgb) { var r = Get<ColorRec>(c); r.rgb = rgb & 0xFFFFFF; r.isRgb = true; }
    // OLE colours are 0x00BBGGRR
    public static void CCplColor_SetOleColor(CCplColor* c, uint ole)
    {
        CCplColor_SetColor(c, ((ole & 0xFF) << 16) | (ole & 0xFF00) | ((ole >> 16) & 0xFF));
    }
    public static short CCplColor_ColorIndex(CCplColor* c) { var r = Get<ColorRec>(c); return r.isRgb ? (short)-1 : r.aci; }
    public static uint CCplColor_Color(CCplColor* c)
    {
        var r = Get<ColorRec>(c);
        if (r.isRgb) return r.rgb;
        return r.aci > 0 && r.aci < s_aciRgb.Length ? (uint)s_aciRgb[r.aci] : 0xFFFFFFu;
    }
    public static uint CCplColor_OleColor(CCplColor* c)
    {
        uint v = CCplColor_Color(c);
        return ((v & 0xFF) << 16) | (v & 0xFF00) | ((v >> 16) & 0xFF);
    }
    public static byte CCplColor_Red(CCplColor* c) { return (byte)(CCplColor_Color(c) >> 16); }
    public static byte CCplColor_Green(CCplColor* c) { return (byte)(CCplColor_Color(c) >> 8); }
    public static byte CCplColor_Blue(CCplColor* c) { return (byte)CCplColor_Color(c); }
    public static void CCplColor_Invert(CCplColor* c)
    {
        var r = Get<ColorRec>(c);
        if (r.isRgb) r.rgb ^= 0xFFFFFF;
        else if (r.aci == 7) r.aci = 250;
        else if (r.aci == 250) r.aci = 7;
    }

    // ---- scratch blocks for points / vectors handed out by value ----
    [ThreadStatic] static double* s_scratch;
    [ThreadStatic] static int s_scratchNext;
    internal static double* Scratch(double x, double y, double z)
    {
        if (s_scratch == null) s_scratch = (double*)allocate(8 * 3 * 32);
        double* p = s_scratch + 3 * (s_scratchNext++ % 32);
        p[0] = x; p[1] = y; p[2] = z;
        return p;
    }
}

public static partial class CplNative
{
    /// the licence server of the engine: no licence is held for any product
    public static bool LicenceHeld(int product) { return false; }
}

/// the colour's own members, as Color (DalreLor/Color.Props.cs) calls them through the native pointer
public unsafe partial struct CCplColor
{
    CplNative.ColorRec rec() { fixed (CCplColor* p = &this) return CplNative.Get<CplNative.ColorRec>(p); }
    public bool isByACI() { var r = rec(); return !r.isRgb && r.aci > 0 && r.aci < 256; }
    public bool isByLayer() { var r = rec(); return !r.isRgb && r.aci == 256; }
    public bool isByBlock() { var r = rec(); return !r.isRgb && r.aci == 0; }
    public bool isByColor() { return rec().isRgb; }
    public short colorIndex() { fixed (CCplColor* p = &this) return CplNative.CCplColor_ColorIndex(p); }
    public void setColor(short aci) { fixed (CCplColor* p = &this) CplNative.CCplColor_SetColorIndex(p, aci); }
    public byte red() { fixed (CCplColor* p = &this) return CplNative.CCplColor_Red(p); }
    public byte green() { fixed (CCplColor* p = &this) return CplNative.CCplColor_Green(p); }
    public byte blue() { fixed (CCplColor* p = &this) return CplNative.CCplColor_Blue(p); }
    public void setRGB(byte r, byte g, byte b) { fixed (CCplColor* p = &this) CplNative.CCplColor_SetColor(p, (uint)(r << 16 | g << 8 | b)); }
}
