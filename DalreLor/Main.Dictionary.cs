using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalreLor
{
    public partial class Main
    {
        //===========================================================================
        // dictDir
        //
        // names of the entries one level below path "keyl" in the drawing's named object dictionary
        public static String[] dictDir(String[] keyl)
        {
            return CplNative.DictList(String.Join("\\", keyl), null).Keys
                .Select(k => k.Split('\\')[0]).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
        }

        public static String[] dictDir(String key)
        {
            return Main.dictDir(new String[] { key });
        }

        //===========================================================================
        // dictXRec
        //
        // record of the named object dictionary under path "keyl" (created if "create") into "obj";
        // false if there is none
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool dictXRec(ref Ename obj, String[] keyl, [MarshalAs(UnmanagedType.U1)] bool create)
        {
            Ename e = CplNative.DictObj(String.Join("\\", keyl), create);
            if (Ename.isNullOrEmpty(e))
                return false;
            obj = e;
            return true;
        }
    }

    //////////////////////////////////////////////////////////////////////
    //
    // Ename <-> AcDbObjectId: an Ename of a drawing object holds the object's old-style id in e0,
    // e1 marks it as set (see isNullOrEmpty).
    //
    public partial class Ename
    {
        public void fromOldId(long id)
        {
            e0 = (int)id;
            e1 = id == 0 ? 0 : 1;
        }

        public long oldId()
        {
            return e0;
        }
    }
}
