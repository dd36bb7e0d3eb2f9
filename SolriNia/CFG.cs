/*
 * Typed static access to the configuration store in DalreLor.Main. Each call first flattens its
 * arguments into one key path with Path, so callers may mix single keys with string or object
 * arrays. cfgGet then picks the overload of DalreLor.Main.cfgGet that matches the requested type,
 * and cfgDir lists the entries found under a path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

// Configuration

namespace SolriNia
{
    public class CFG
    {
        /// <summary>
        /// Flattens one level: null arguments are skipped, a string[] or object[] contributes its
        /// non-null elements in order, and any other value is kept as a single item; e.g. Path("a",
        /// new[]{"b","c"}, null, 3) gives {"a","b","c",3}. Arrays nested inside those arrays, and
        /// arrays of other element types, stay single items. Only a null argument list gives null.
        /// </summary>
        public static object[] Path(params object[] path)
        {
            if (path == null) return null;
            List<object> list = new List<object>();
            object item;
            foreach(object o in path)
            {
                if (o != null)
                {
                    item = o;
                    if (o.GetType() == typeof(string[]))
                    {
                        // Converting to object[] lets the next check treat string arrays and
                        // object arrays the same way.
                        item = Array.ConvertAll<string, object>((string[])o, obj => obj);
                    }
                    if (item.GetType() == typeof(object[]))
                    {
                        foreach (object o1 in (object[])item) if (o1 != null) list.Add(o1);
                    }
                    else
                    {
                        list.Add(item);
                    }
                }
            }
            return list.ToArray();
        }

        public static string[] PathAsStrArr(params object[] path)
        {
            // path is already the params array, so Path receives its elements directly rather than
            // a wrapper around them.
            object[] retVal = Path(path);
            string[] sa = new string[retVal.Length];
            // Each key becomes its ToString text, so a number in the path turns into its digits.
            for (int i = 0; i < retVal.Length; ++i) sa[i] = retVal[i].ToString();
            return sa;
        }

        public static object[] cfgDir(params object[] path)
        {
            object[] ob = new object[0];
            // The filled array is returned only when the store reports success; otherwise the
            // result is null, not the empty array.
            if (DalreLor.Main.cfgDir(Path(path), ref ob)) return ob;
            return null;
        }

        /// <summary>
        /// Each branch fills a local through the ref overload for that type and copies it into the
        /// result only on success, so a missing entry returns default(T): 0, false or null. A type
        /// not listed falls through every branch and returns default(T) without any lookup, so
        /// supporting a new type needs a new branch.
        /// </summary>
        public static T cfgGet<T>(params object[] path)
        {
            T retVal = default(T);
            object obpath = Path(path);
            if (typeof(T) == typeof(DalreLor.DataItem))
            {
                // DataItem uses the overload that returns the item directly, with no success flag.
                retVal = (T)(object)DalreLor.Main.cfgGet(obpath);
            }
            else if (typeof(T) == typeof(bool))
            {
                bool val = false;
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(DalreLor.DataItem[]))
            {
                DalreLor.DataItem[] data = new DalreLor.DataItem[0];
                if (DalreLor.Main.cfgGet(obpath, ref data)) retVal = (T)(object)data;
            }
            else if (typeof(T) == typeof(double))
            {
                double val = 0.0;
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(Nullable<double>))
            {
                // On failure the result stays default(T), which is null for Nullable<double>, even
                // though the local starts at 0.0.
                Nullable<double> val = 0.0;
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(double[]))
            {
                double[] val = new double[0];
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(DalreLor.Ename))
            {
                DalreLor.Ename val = new DalreLor.Ename();
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(DalreLor.Ename[]))
            {
                DalreLor.Ename[] val = new DalreLor.Ename[0];
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(int))
            {
                int val = 0;
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(Nullable<int>))
            {
                Nullable<int> val = 0;
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(int[]))
            {
                int[] val = new int[0];
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(DalreLor.Matrix3d))
            {
                DalreLor.Matrix3d val = new DalreLor.Matrix3d();
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(object))
            {
                object val = new object();
                // The value is already an object, so it is cast straight to T.
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)val;
            }
            else if (typeof(T) == typeof(DalreLor.Point3d))
            {
                DalreLor.Point3d val = new DalreLor.Point3d();
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(string))
            {
                string val = "";
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(string[]))
            {
                string[] val = new string[0];
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(DalreLor.Vector3d))
            {
                DalreLor.Vector3d val = new DalreLor.Vector3d();
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(DalreLor.Vertex2Array))
            {
                DalreLor.Vertex2Array val = new DalreLor.Vertex2Array();
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            else if (typeof(T) == typeof(DalreLor.VertexArray))
            {
                DalreLor.VertexArray val = new DalreLor.VertexArray();
                if (DalreLor.Main.cfgGet(obpath, ref val)) retVal = (T)(object)val;
            }
            return retVal;
        }
    }
}
