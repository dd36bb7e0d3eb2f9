using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API: configuration, messages, geometry helpers
    //
    public partial class Main
    {
        //===========================================================================
        // cfgGet
        //
        // read configuration value "key" (string, path object[]/string[] or DataKey)
        // val is set only when the entry exists and reads as the type of val
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgGet<T>(object key, ref T val)
        {
            return CplNative.Fetch(CplNative.Cfg, key, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgGet<T>(object k1, object k2, ref T val)
        {
            return cfgGet(new object[] { k1, k2 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgGet<T>(object k1, object k2, object k3, ref T val)
        {
            return cfgGet(new object[] { k1, k2, k3 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgGet<T>(object k1, object k2, object k3, object k4, ref T val)
        {
            return cfgGet(new object[] { k1, k2, k3, k4 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgGet<T>(object k1, object k2, object k3, object k4, object k5, ref T val)
        {
            return cfgGet(new object[] { k1, k2, k3, k4, k5 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgGet<T>(object k1, object k2, object k3, object k4, object k5, object k6, ref T val)
        {
            return cfgGet(new object[] { k1, k2, k3, k4, k5, k6 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgGet<T>(object k1, object k2, object k3, object k4, object k5, object k6, object k7, object k8, ref T val)
        {
            return cfgGet(new object[] { k1, k2, k3, k4, k5, k6, k7, k8 }, ref val);
        }

        //
        // cfgGet
        //
        // configuration entry "key" as DataItem (copy), null if missing
        public static DataItem cfgGet(params object[] key)
        {
            DataItem res = null;
            return cfgGet((object)key, ref res) ? res : null;
        }

        //===========================================================================
        // cfgSet
        //
        // write "val" to configuration entry "key", null deletes the entry;
        // the store is saved to the settings folder at once
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgSet(object key, object val)
        {
            CplNative.Put(CplNative.Cfg, key, val);
            CplNative.CfgSave();
            return true;
        }

        // path from all arguments but the last, which is the value
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgSet(params object[] keyAndVal)
        {
            object[] path = new object[keyAndVal.Length - 1];
            Array.Copy(keyAndVal, path, path.Length);
            return cfgSet((object)path, keyAndVal[keyAndVal.Length - 1]);
        }

        //
        // cfgDir
        //
        // keys of the entries under configuration entry "key"
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool cfgDir(object key, ref object[] keys)
        {
            object[] res = CplNative.Keys(CplNative.Walk(CplNative.Cfg, key, false));
            if (res == null)
            {
                return false;
            }
            keys = res;
            return true;
        }

        //===========================================================================
        // msgGet
        //
        // message text "key" from the catalogue, "def" when the catalogue has none
        public static String msgGet(String key, String def)
        {
            return msgGet(key, def, null);
        }

        public static String msgGet(String key, String def, String country)
        {
            return CplNative.Msg(key, country) ?? def;
        }

        //
        // bezGet
        //
        // designation "label" in the language of "country", the label itself when unknown
        public static String bezGet(String label)
        {
            return bezGet(label, null);
        }

        public static String bezGet(String label, String country)
        {
            return CplNative.Msg(label, country) ?? label;
        }

        //
        // MsgBoxTitle
        //
        // caption of message boxes
        public static String MsgBoxTitle()
        {
            return msgGet("MSGBOX_TITLE", "DalreLor");
        }

        //
        // dlAuthorized
        //
        // licence of product "product" held
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool dlAuthorized(AthenaProducts product)
        {
            return CplNative.LicenceHeld((int)product);
        }

        //===========================================================================
        // geometry helpers (AutoLISP semantics)
        //
        // polar: point at angle "ang" (radians, from the x axis) and distance "dist" from "p"
        public static Point3d polar(Point3d p, double ang, double dist)
        {
            return new Point3d(p.x + dist * Math.Cos(ang), p.y + dist * Math.Sin(ang), p.z);
        }

        // polar: vector of length "dist" at angle "ang"
        public static Vector3d polar(double ang, double dist)
        {
            return new Vector3d(dist * Math.Cos(ang), dist * Math.Sin(ang), 0.0);
        }

        //
        // angle
        //
        // angle of the line p1 -> p2 in the xy plane, in [0, 2pi)
        public static double angle(Point3d p1, Point3d p2)
        {
            return Module1.axs(Math.Atan2(p2.y - p1.y, p2.x - p1.x));
        }

        //
        // distance
        //
        public static double distance(Point3d p1, Point3d p2)
        {
            return p1.distanceTo(p2);
        }

        //
        // inters
        //
        // intersection of the lines p1-p2 and p3-p4 in the xy plane (z from p1-p2);
        // onseg: the point must lie on both segments, else the lines are infinite.
        // false for parallel lines.
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool inters(Point3d p1, Point3d p2, Point3d p3, Point3d p4, [MarshalAs(UnmanagedType.U1)] bool onseg, ref Point3d res)
        {
            double dx1 = p2.x - p1.x, dy1 = p2.y - p1.y, dx2 = p4.x - p3.x, dy2 = p4.y - p3.y;
            double den = dx1 * dy2 - dy1 * dx2;
            if (Math.Abs(den) < 1e-12)
            {
                return false;
            }
            double t = ((p3.x - p1.x) * dy2 - (p3.y - p1.y) * dx2) / den;
            double u = ((p3.x - p1.x) * dy1 - (p3.y - p1.y) * dx1) / den;
            const double eps = 1e-10;
            if (onseg && (t < -eps || t > 1 + eps || u < -eps || u > 1 + eps))
            {
                return false;
            }
            res = new Point3d(p1.x + t * dx1, p1.y + t * dy1, p1.z + t * (p2.z - p1.z));
            return true;
        }
    }
}
