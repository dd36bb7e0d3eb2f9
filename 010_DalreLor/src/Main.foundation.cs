using System;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API used by SolriNia's base files ([foundation])
    //

    // flags of the engine's display list items, above the Gdx item flags (F_FILL .. F_INDEX, bits 0-11)
    public static class Grx
    {
        public enum displayFlags : uint { kBase = 0x1000 }       // point item: new origin (world coordinate system)
        public enum regionFlags : uint { kCloseTest = 0x2000 }   // region item: close test of the outline
    }

    public partial class Main
    {
        //
        // refreshWmf
        //
        // the engine draws display list "gdx" into a metafile of width x height for the clipboard;
        // the stand-in engine has no metafile output, so nothing is drawn
        public static void refreshWmf(GdxInterface gdx, object dc, int height, int width)
        {
        }
    }

    public partial class Vector3d
    {
        // length
        public double abs()
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        public bool isEqualTo(Vector3d other)
        {
            return Math.Abs(x - other.x) < 1e-10 && Math.Abs(y - other.y) < 1e-10 && Math.Abs(z - other.z) < 1e-10;
        }
    }

    public partial class Point3dArray
    {
        // sorts the points along direction "dir"
        public Point3dArray sort(Vector3d dir)
        {
            return sort(Math.Atan2(dir.y, dir.x));
        }
    }

    public partial class HatchProp
    {
        public unsafe HatchProp(string pattern, double angle, double scale, bool cross) : this()
        {
            CplNative.Get<CplNative.StrRec>((byte*)m_pHatch + 4).s = pattern;
            angleSet(angle);
            scaleSet(scale);
            crossSet(cross);
        }
    }
}
