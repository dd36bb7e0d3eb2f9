using System;
using System.Runtime.InteropServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API used by the commands: making drawing objects, selecting files
    //
    public partial class Main
    {
        //
        // obj_make
        //
        // new drawing object from generic data "gen" placed by "mtx" (its object data: GEN, MTX)
        public static Ename obj_make(DataItem gen, Matrix3d mtx)
        {
            if (gen == null)
            {
                return null;
            }
            Ename e = CplNative.NewObject();
            DtaFilePointer ptr = DtaFilePointer.lobjOpen(e, null, DtaFilePointer.kReadWrite);
            ptr.set("GEN", gen);
            ptr.set("MTX", mtx ?? new Matrix3d());
            String type = null;
            if (gen.get("TYPE", ref type))
            {
                ptr.set("TYPE", type);
            }
            DtaFilePointer.close(ref ptr);
            return e;
        }

        //
        // dlFileSelect
        //
        // file selection: the stand-in host asks for the file name at its command line
        // (null when nothing is entered)
        public static String[] dlFileSelect(String title, String ext, String path, int flags)
        {
            AcadHost.Host host = AcadHost.Host.Current;
            if (host == null)
            {
                return null;
            }
            host.Output.Write(title + " (*." + ext + ") <" + path + ">: ");
            String name = host.ReadLine();
            if (String.IsNullOrEmpty(name))
            {
                return null;
            }
            return new String[] { System.IO.Path.HasExtension(name) ? name : name + "." + ext };
        }
    }

    public partial class DtaFilePointer
    {
        // the record the pointer stands on
        public DataItem get()
        {
            return get(null);
        }
    }
}
