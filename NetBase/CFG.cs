/*
 * Front end to the configuration store in Main: callers name an entry by a path of keys, and this
 * class flattens that path and routes the lookup to Main's typed accessors. Path is the shared
 * first step, and PathAsStrArr, cfgDir and cfgGet all pass their arguments through it. cfgGet
 * chooses the Main.cfgGet overload from the requested type T. It falls back to default(T) when the
 * lookup reports failure or when T is not one of the handled types. icon returns the application
 * icon from the project resources.
 */
using System;
using System.Collections.Generic;
using DalreLor;
using System.Drawing;

namespace NetBase
{
    public class CFG
    {
        /// <summary>
        /// Flattens a mixed key list by one level. Nulls are dropped, a string[] is first turned
        /// into an object[], and an object[] is spliced in element by element with its own nulls
        /// skipped, so Path("A", new[]{"B","C"}, null, 3) gives {"A","B","C",3}. Arrays nested
        /// deeper than that stay as single elements.
        /// </summary>
        public static object[] Path(params object[] path)
        {
            // A null argument array gives null rather than an empty path.
            if (path == null) return null;
            List<object> retPath = new List<object>();
            foreach (object pathElemet in path)
            {
                if (pathElemet == null) continue;

                object wrkObj = pathElemet;
                // The type check is exact, so a string[] must be converted here: its GetType() is
                // not typeof(object[]), even though array covariance lets it cast to object[].
                if (wrkObj.GetType() == typeof(string[]))
                {
                    wrkObj = Array.ConvertAll((string[])wrkObj, obj => { return (object)obj; });
                }

                if (wrkObj.GetType() == typeof(object[]))
                {
                    object[] arObj = (object[])wrkObj;
                    foreach (object xhead in (object[])arObj)
                    {
                        if (xhead == null) continue;
                        retPath.Add(xhead);
                    }
                }
                else
                {
                    retPath.Add(wrkObj);
                }
            }

            return retPath.ToArray();
        }

        public static string[] PathAsStrArr(params object[] path)
        {
            object[] retPath = Path(path);
            string[] strPath = new string[retPath.Length];
            // Each flattened key becomes text through ToString, so the int 3 becomes "3".
            for (int i = 0; i < retPath.Length; i++)
            {
                strPath[i] = retPath[i].ToString();
            }

            return strPath;
        }

        public static object[] cfgDir(params object[] path)
        {
            object[] retVal = new object[] { };
            // null means Main.cfgDir reported failure, which callers can tell apart from an empty
            // listing.
            if (Main.cfgDir(Path(path), ref retVal))
            {
                return retVal;
            }
            return null;
        }


        public static T cfgGet<T>(params object[] path)
        {
            T retVal = default(T);
            // The flattened path is held as an object, and every branch passes this same path
            // array to Main.cfgGet.
            object  wrkObj = Path(path);

            // DataItem is the one type returned directly from Main.cfgGet, without a success flag.
            // Every other branch starts from a local seed value and takes the result only when
            // Main.cfgGet returns true.
            if (typeof(T) == typeof(DataItem))
            {
                retVal = (T)(object)Main.cfgGet(wrkObj);
            }
            else if (typeof(T) == typeof(bool))
            {
                bool b = false;
                if (Main.cfgGet(wrkObj, ref b))
                {
                    // Boxing to object lets the compiler accept the cast to the generic T, and the
                    // cast succeeds because this branch has already matched T exactly.
                    retVal = (T)(object)b;
                }
            }
            else if (typeof(T) == typeof(DataItem[]))
            {
                DataItem[] di = new DataItem[] { };
                if (Main.cfgGet(wrkObj, ref di))
                {
                    retVal = (T)(object)di;
                }
            }
            else if (typeof(T) == typeof(double))
            {
                double d = 0.0;
                if (Main.cfgGet(wrkObj, ref d))
                {
                    retVal = (T)(object)d;
                }
            }
            else if (typeof(T) == typeof(double?))
            {
                // If the lookup fails, retVal stays default(double?), which is null rather than
                // the 0.0 seeded here; the int? branch behaves the same way.
                double? d = 0.0;
                if (Main.cfgGet(wrkObj, ref d))
                {
                    retVal = (T)(object)d;
                }
            }
            else if (typeof(T) == typeof(double[]))
            {
                double[] d = new double[] { };
                if (Main.cfgGet(wrkObj, ref d))
                {
                    retVal = (T)(object)d;
                }
            }
            else if (typeof(T) == typeof(Ename))
            {
                Ename e = new Ename();
                if (Main.cfgGet(wrkObj, ref e))
                {
                    retVal = (T)(object)e;
                }
            }
            else if (typeof(T) == typeof(Ename[]))
            {
                Ename[] e = new Ename[] { };
                if (Main.cfgGet(wrkObj, ref e))
                {
                    retVal = (T)(object)e;
                }
            }
            else if (typeof(T) == typeof(int))
            {
                int i = 0;
                if (Main.cfgGet(wrkObj, ref i))
                {
                    retVal = (T)(object)i;
                }
            }
            else if (typeof(T) == typeof(int?))
            {
                int? i = 0;
                if (Main.cfgGet(wrkObj, ref i))
                {
                    retVal = (T)(object)i;
                }
            }
            else if (typeof(T) == typeof(int[]))
            {
                int[] i = new int[] { };
                if (Main.cfgGet(wrkObj, ref i))
                {
                    retVal = (T)(object)i;
                }
            }
            else if (typeof(T) == typeof(Matrix3d))
            {
                Matrix3d m = new Matrix3d();
                if (Main.cfgGet(wrkObj, ref m))
                {
                    retVal = (T)(object)m;
                }
            }
            else if (typeof(T) == typeof(object))
            {
                // For T = object the seed is a fresh object, but a failed lookup still returns
                // null.
                object o = new object();
                if (Main.cfgGet(wrkObj, ref o))
                {
                    retVal = (T)(object)o;
                }
            }
            else if (typeof(T) == typeof(Point3d))
            {
                Point3d p = new Point3d();
                if (Main.cfgGet(wrkObj, ref p))
                {
                    retVal = (T)(object)p;
                }
            }
            else if (typeof(T) == typeof(string))
            {
                string s = "";
                if (Main.cfgGet(wrkObj, ref s))
                {
                    retVal = (T)(object)s;
                }
            }
            else if (typeof(T) == typeof(string[]))
            {
                string[] s = new string[] { };
                if (Main.cfgGet(wrkObj, ref s))
                {
                    retVal = (T)(object)s;
                }
            }
            else if (typeof(T) == typeof(Vector3d))
            {
                Vector3d v = new Vector3d();
                if (Main.cfgGet(wrkObj, ref v))
                {
                    retVal = (T)(object)v;
                }
            }
            else if (typeof(T) == typeof(Vertex2Array))
            {
                Vertex2Array v = new Vertex2Array();
                if (Main.cfgGet(wrkObj, ref v))
                {
                    retVal = (T)(object)v;
                }
            }
            else if (typeof(T) == typeof(VertexArray))
            {
                VertexArray v = new VertexArray();
                if (Main.cfgGet(wrkObj, ref v))
                {
                    retVal = (T)(object)v;
                }
            }
            // Types that no branch handles arrive here untouched, so cfgGet<float> returns 0.
            return retVal;
        }

        public static Icon icon()
        {
            // Returns the icon stored in the project resources.
            return NetBase.Properties.Resources.NorsaDex;
        }

    }
}
