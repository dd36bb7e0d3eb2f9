using System;
using System.Runtime.InteropServices;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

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
        // new drawing object (the engine's insert, drawn over its LENGTH) from generic data "gen"
        // placed by "mtx" (its object data: GEN, MTX, TYPE); data without a TYPE is a load case
        // (*STIK* GEN, as LoadcaseStaticCmd.Run hands it), which is also the object's STIK data
        // (LoadcaseStaticCmd.Edit reads it there)
        public static Ename obj_make(DataItem gen, Matrix3d mtx)
        {
            if (gen == null)
            {
                return null;
            }
            Ename e = new Ename();
            CysatorInsert ins = new CysatorInsert();
            gen.get("LENGTH", ref ins.Length);
            AcDb.Database db = AcDb.HostApplicationServices.WorkingDatabase;
            using (AcDb.Transaction tr = db.TransactionManager.StartTransaction())
            {
                e.fromOldId(((AcDb.BlockTableRecord)tr.GetObject(db.CurrentSpaceId, AcDb.OpenMode.ForWrite)).AppendEntity(ins).OldId);
                tr.Commit();
            }
            DtaFilePointer ptr = DtaFilePointer.lobjOpen(e, null, DtaFilePointer.kReadWrite);
            ptr.set("GEN", gen);
            ptr.set("MTX", mtx ?? new Matrix3d());
            String type = null;
            if (gen.get("TYPE", ref type))
            {
                ptr.set("TYPE", type);
            }
            DtaFilePointer.close(ref ptr);
            if (type == null)
            {
                ptr = DtaFilePointer.open(DtaType.STIK, DtaFilePointer.kReadWrite, e, null);
                ptr.set(null, gen);
                DtaFilePointer.close(ref ptr);
            }
            return e;
        }

        //
        // dlFileSelect
        //
        // file selection: the stand-in host asks for the file name at its command line
        // (no name when nothing is entered)
        public static String[] dlFileSelect(String title, String ext, String path, int flags)
        {
            AcadHost.Host host = AcadHost.Host.Current;
            if (host == null)
            {
                return new String[0];
            }
            host.Output.Write(title + " (*." + ext + ") <" + path + ">: ");
            String name = host.ReadLine();
            if (String.IsNullOrEmpty(name))
            {
                return new String[0];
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

namespace DalreLor
{
    public partial class Main
    {
        // placement (entry MTX) of generic object data, the identity if it has none
        public static Matrix3d gMtxLocal(DataItem gen)
        {
            Matrix3d mtx = new Matrix3d();
            if (gen != null)
            {
                gen.get("MTX", ref mtx);
            }
            return mtx;
        }

        // text "key" of norm data in language "lang" (entry key@lang, else key)
        public static String normMsgTxt(DataItem data, String key, String lang)
        {
            String s = "";
            if (data != null && !(lang != null && data.get(key + "@" + lang, ref s)))
            {
                data.get(key, ref s);
            }
            return s;
        }

        // sets the dimension scale of the drawing
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool dDimscale(double scale)
        {
            return scale > 0.0 && acadSetVar("DIMSCALE", scale);
        }

        // keys of the weld data under "key"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool weldDir(ref object[] keys, object key)
        {
            object[] res = CplNative.Keys(CplNative.Walk(CplNative.FileRoot("WELD"), key, false));
            if (res == null)
            {
                return false;
            }
            keys = res;
            return true;
        }

        // statics of the polygon through "pl": area, centroid, moments of inertia (xy plane)
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool gPlStatics(Point3dArray pl, ref Statics st)
        {
            int n = pl.len();
            if (n < 3)
            {
                return false;
            }
            double a = 0, cx = 0, cy = 0, ix = 0, iy = 0, ixy = 0;
            for (int i = 0; i < n; i++)
            {
                Point3d p = pl.getPt(i), q = pl.getPt((i + 1) % n);
                double c = p.x * q.y - q.x * p.y;
                a += c;
                cx += (p.x + q.x) * c;
                cy += (p.y + q.y) * c;
                ix += (p.y * p.y + p.y * q.y + q.y * q.y) * c;
                iy += (p.x * p.x + p.x * q.x + q.x * q.x) * c;
                ixy += (p.x * q.y + 2 * p.x * p.y + 2 * q.x * q.y + q.x * p.y) * c;
            }
            a /= 2.0;
            if (Math.Abs(a) < 1e-12)
            {
                return false;
            }
            cx /= 6.0 * a;
            cy /= 6.0 * a;
            st = new Statics();
            st.fl = Math.Abs(a);
            st.ps = new Point3d(cx, cy);
            // moments about the centroid
            st.ix = Math.Abs(ix / 12.0) - st.fl * cy * cy;
            st.iy = Math.Abs(iy / 12.0) - st.fl * cx * cx;
            st.ixy = Math.Sign(a) * ixy / 24.0 - st.fl * cx * cy;
            double m = (st.ix + st.iy) / 2.0, r = Math.Sqrt((st.ix - st.iy) * (st.ix - st.iy) / 4.0 + st.ixy * st.ixy);
            st.imax = m + r;
            st.imin = m - r;
            st.rot = 0.5 * Math.Atan2(-2.0 * st.ixy, st.ix - st.iy);
            return true;
        }
    }
}
