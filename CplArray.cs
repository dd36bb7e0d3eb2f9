/*
 * Static helpers that treat plain arrays as small lists and sets, and each one returns a new array
 * instead of changing its input. Element matching for Contains, Equals, allEqual, Remove and most
 * set operations goes through IndexOf, which pairs null with null and compares arrays of reference
 * types element by element. SetUnion instead uses List.Contains, which applies default equality.
 * The set operations keep input order and scan linearly for each element, so their cost grows with
 * the product of the input sizes.
 */
using System.Collections.Generic;

public partial class CplArray
    {
        /// <summary>
        /// Copies arr into an array one slot longer and puts _new last; e.g. {1,2} and 3 give
        /// {1,2,3}.
        /// </summary>
        public static T[] Append<T>(T[] arr, T _new)
        {
            T[] retval = new T[arr.Length + 1];
            for (int i = 0; i < arr.Length; ++i) retval[i] = arr[i];
            retval[arr.Length] = _new;
            return retval;
        }

        /// <summary>
        /// Returns arr itself when _new is null or empty. Otherwise the inner arrays of arr are
        /// copied into fresh arrays and _new is placed after them. _new is copied only when arr is
        /// null or empty, and is stored as given otherwise.
        /// </summary>
        public static T[][] Append<T>(T[][] arr, T[] _new)
        {
            T[][] retVal = null;
            if ((_new == null) || (_new.Length == 0)) return arr;
            if ((arr == null) || (arr.Length == 0))
            {
                retVal = new T[1][];
                retVal[0] = new T[_new.Length];
                _new.CopyTo(retVal[0], 0);
                return retVal;
            }
            retVal = new T[arr.Length + 1][];
            for (int i = 0; i < arr.Length; ++i)
            {
                retVal[i] = new T[arr[i].Length];
                arr[i].CopyTo(retVal[i], 0); ;
            }
            retVal[arr.Length] = _new;
            return retVal;
        }

        /// <summary>
        /// Concatenates the two arrays; when _new is null or empty, arr itself is returned rather
        /// than a copy.
        /// </summary>
        public static T[] Append<T>(T[] arr, T[] _new)
        {
            if ((_new == null) || (_new.Length == 0)) return arr;
            T[] retval = new T[arr.Length + _new.Length];
            for (int i = 0; i < arr.Length; ++i) retval[i] = arr[i];
            for (int i = 0; i < _new.Length; i++)
            {
                retval[arr.Length + i] = _new[i];
            }
            return retval;
        }

        /// <summary>
        /// Trace for {a,b,c}, pos 1, x: index 0 copies a, index 1 writes x and sets f, and from
        /// then on each old element moves one slot right, giving {a,x,b,c}. A pos outside
        /// 0..Length-1 never sets f, so x goes at the end; a null or empty arr yields {x}.
        /// </summary>
        public static T[] InsertAt<T>(T[] arr, int pos, T _new)
        {
            T[] retval = new T[0];
            if ((arr != null) && (arr.Length > 0))
            {
                retval = new T[arr.Length + 1];
                bool f = false;
                for (int i = 0; i < arr.Length; ++i)
                {
                    if (i == pos)
                    {
                        retval[i] = _new;
                        f = true;
                    }
                    if (!f)
                    {
                        retval[i] = arr[i];
                    }
                    else
                    {
                        retval[i + 1] = arr[i];
                    }
                }
                if (!f) retval[arr.Length] = _new;
            }
            else
            {
                retval = new T[] { _new };
            }
            return retval;
        }

        /// <summary>
        /// Null or empty input gives a new empty array, so the result is never null.
        /// </summary>
        public static T[] Reverse<T>(T[] arr)
        {
            if ((arr == null) || (arr.Length == 0)) return new T[0];
            T[] retval = new T[arr.Length];
            int cnt = 0;
            for (int i = arr.Length - 1; i >= 0; i--)
            {
                retval[cnt] = arr[i];
                cnt++;
            }
            return retval;
        }

        /// <summary>
        /// pos must lie in 0..Length-1. The result is one element shorter, elements before pos keep
        /// their index and later ones shift left by one.
        /// </summary>
        public static T[] RemoveAt<T>(T[] arr, int pos)
        {
            if (arr == null) return new T[0];
            T[] retval = new T[arr.Length - 1];
            bool f = false;
            for (int i = 0; i < arr.Length; ++i)
            {
                if (i == pos)
                {
                    f = true;
                }
                else if (!f)
                {
                    retval[i] = arr[i];
                }
                else
                {
                    retval[i - 1] = arr[i];
                }
            }
            return retval;
        }

        public static bool Contains<T>(T[] arr, T elem)
        {
            return (IndexOf(arr, elem) != -1);
        }

        public static bool Contains<T>(T[][] arr, T[] elem)
        {
            return (IndexOf(arr, elem) != -1);
        }

        /// <summary>
        /// Returns the first index whose element matches elem, or -1. Two nulls match. When both
        /// are arrays they are cast to object[] and compared with Equals&lt;object&gt;, which calls
        /// back into IndexOf, so nested arrays are compared at every depth. Anything else uses the
        /// element's own Equals.
        /// </summary>
        public static int IndexOf<T>(T[] arr, T elem)
        {
            if ((arr == null) || (arr.Length == 0)) return -1;
            for (int i = 0; i < arr.Length; ++i)
            {
                if (arr[i] == null && elem == null)
                {
                    return i;
                }
                if ((arr[i] != null) && (elem != null))
                {
                    if ((arr[i].GetType().IsArray) && (elem.GetType().IsArray))
                    {
                        object[] e1 = arr[i] as object[];
                        object[] e2 = elem as object[];
                        if ((e1 != null) && (e2 != null) && (Equals<object>(e1, e2))) return i;
                    }
                    else if (arr[i].Equals(elem)) return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Matches whole rows with Equals&lt;T&gt;, so a row equals elem when the lengths agree and
        /// the elements match position by position.
        /// </summary>
        public static int IndexOf<T>(T[][] arr, T[] elem)
        {
            if ((arr == null) || (arr.Length == 0)) return -1;
            for (int i = 0; i < arr.Length; ++i)
            {
                if (Equals<T>(arr[i], elem)) return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first element strictly inside (elem - rndl, elem + rndl), or null; e.g.
        /// {1.0, 2.05} with elem 2 and rndl 0.1 gives 2.05. Both bounds are open, so an rndl of
        /// zero or less matches nothing.
        /// </summary>
        public static double? IsMember(double[] arr, double elem, double rndl)
        {
            if ((arr == null) || (arr.Length == 0)) return null;
            for (int i = 0; i < arr.Length; ++i)
            {
                if ((arr[i] > elem - rndl) && (arr[i] < elem + rndl)) return arr[i];
            }
            return null;
        }

        //vereinigung
        public static T[] SetUnion<T>(T[] arr1, T[] arr2)
        {
            // Keeps the first occurrence of each value, with arr1's values before arr2's, and also
            // drops duplicates within either input.
            List<T> ret = new List<T>();
            for (int i = 0; i < arr1.Length; ++i) if (!ret.Contains(arr1[i])) ret.Add(arr1[i]);
            for (int i = 0; i < arr2.Length; ++i) if (!ret.Contains(arr2[i])) ret.Add(arr2[i]);
            return ret.ToArray();
        }

        //schnittmenge
        public static T[] SetSect<T>(T[] arr1, T[] arr2)
        {
            // The result follows arr2's order and keeps any repeats found in arr2.
            List<T> ret = new List<T>();
            for (int i = 0; i < arr2.Length; ++i) if (Contains(arr1, arr2[i])) ret.Add(arr2[i]);
            return ret.ToArray();
        }

        //schnittmenge
        public static T[][] SetSect<T>(T[][] arr1, T[][] arr2)
        {
            T[][] ret = new T[0][];
            // Keeps the rows of arr1 that also appear in arr2, in arr1's order.
            for (int i = 0; i < arr1.Length; ++i) if (Contains(arr2, arr1[i])) ret = Append(ret, arr1[i]);
            return ret;
        }

        //differenz
        public static T[] SetDiff<T>(T[] arr1, T[] arr2)
        {
            // Returns both one-sided differences: elements of arr1 missing from arr2, then
            // elements of arr2 missing from arr1; e.g. {1,2,3} and {2,4} give {1,3,4}.
            List<T> ret = new List<T>();
            for (int i = 0; i < arr1.Length; ++i) if (!Contains(arr2, arr1[i])) ret.Add(arr1[i]);
            for (int i = 0; i < arr2.Length; ++i) if (!Contains(arr1, arr2[i])) ret.Add(arr2[i]);
            return ret.ToArray();
        }

        //differenz
        public static T[][] SetDiff<T>(T[][] arr1, T[][] arr2)
        {
            // One-sided: only rows of arr1 that are not in arr2 are kept. A null on either side
            // gives an empty result.
            if ((arr1 == null) || (arr2 == null)) return new T[0][];
            T[][] ret = new T[0][];
            for (int i = 0; i < arr1.Length; ++i) if (!Contains(arr2, arr1[i])) ret = Append(ret, arr1[i]);
            return ret;
        }

        //negation
        public static T[] SetNot<T>(T[] arr1, T[] arr2)
        {
            List<T> ret = new List<T>();
            // Elements of arr1 absent from arr2, in arr1's order and with repeats kept.
            for (int i = 0; i < arr1.Length; ++i) if (!Contains(arr2, arr1[i])) ret.Add(arr1[i]);
            return ret.ToArray();
        }

        //gleich: gleiche Laenge, Elemente wie bei IndexOf verglichen
        public static bool Equals<T>(T[] arr1, T[] arr2)
        {
            // Two nulls are equal; a single null is not.
            if (arr1 == null || arr2 == null) return arr1 == arr2;
            if (arr1.Length != arr2.Length) return false;
            // Wrapping arr1[i] in a one-element array lets IndexOf decide equality, so a return
            // value of 0 means a match.
            for (int i = 0; i < arr1.Length; ++i) if (IndexOf(new T[] { arr1[i] }, arr2[i]) != 0) return false;
            return true;
        }

        //alle Elemente gleich
        public static bool allEqual<T>(T[] arr)
        {
            // Compares each element with the first; arrays with zero or one element count as all
            // equal.
            for (int i = 1; i < arr.Length; ++i) if (IndexOf(new T[] { arr[0] }, arr[i]) != 0) return false;
            return true;
        }

        //ohne alle Vorkommen von elem
        public static T[] Remove<T>(T[] arr, T elem)
        {
            List<T> ret = new List<T>();
            // A null arr gives an empty array.
            if (arr != null) foreach (T e in arr) if (IndexOf(new T[] { e }, elem) != 0) ret.Add(e);
            return ret.ToArray();
        }
    }
