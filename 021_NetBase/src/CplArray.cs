/*
 * Static helpers that treat arrays as values: each operation builds and returns a new array, or
 * for some empty inputs hands back an input unchanged, instead of changing the array passed in.
 * Append, InsertAt, RemoveAt and Reverse reshape arrays. IndexOf and Contains search them. The
 * Set* methods build union, intersection and difference results on top of Contains or
 * List.Contains. When the elements being matched are themselves arrays, they are compared with
 * object.Equals, so only the same array instance matches, not a copy with equal contents.
 */
using System;
using System.Collections.Generic;

partial class CplArray
{
    public static T[] Append<T>( T[] arr, T _new)
    {
        // Grows the array by one: every element is copied, then the new value fills the last slot,
        // so {a,b} plus c gives {a,b,c}.
        T[] nArr = new T[arr.Length+1];
        for (int e = 0; e < arr.Length; e++)
            nArr[e] = arr[e];

        nArr[arr.Length] = _new;

        return nArr;
    }

    public static T[][] Append<T>(T[][] arr, T[] _new)
    {
        T[][] nArr = null;
        // A null or empty row is ignored, and the same outer array comes back, not a copy.
        if (_new == null || _new.Length == 0) return arr;
        if (arr == null || arr.Length == 0)
        {
            // With no existing rows to keep, the result is a single row that is a copy of _new.
            nArr = new T[1][];
            nArr[0] = new T[_new.Length];
            _new.CopyTo(nArr[0], 0);
            return nArr;
        }

        nArr = new T[arr.Length + 1][];

        // Existing rows are copied into fresh arrays, so the result shares none of arr's rows.
        for (int i = 0; i < arr.Length; i++)
        {
            nArr[i] = new T[arr[i].Length];
            arr[i].CopyTo(nArr[i], 0);
        }

            // The appended row is stored by reference, unlike the copied rows above, so later
            // changes to _new show through the result.
            nArr[arr.Length] = _new;

        return nArr;
    }

    public static T[] Append<T>(T[] arr, T[] _new) 
    {
        // An empty or null tail returns arr itself rather than a copy.
        if (_new == null || _new.Length == 0) return arr;
        // arr's elements fill the first arr.Length slots and _new's elements follow, so {1,2} and
        // {3} give {1,2,3}.
        T[] nArr = new T[arr.Length+ _new.Length];
        
        for (int e = 0; e < arr.Length; e++)
            nArr[e] = arr[e];

        for (int e = 0; e < _new.Length; e++)
            nArr[arr.Length+e] = _new[e];

        return nArr;
    }

    public static T[] InsertAt<T>(T[] arr, int pos, T _new)
    {
        T[] nArr = new T[0];
        // A null or empty input gives a one-element array holding _new, whatever pos is.
        if (arr != null && arr.Length > 0)
        {
            nArr = new T[arr.Length + 1];
            // setted flips at pos, and from then on each old element moves one slot right to make
            // room: {a,b,c} with pos 1 and x gives {a,x,b,c}.
            bool setted = false;
            for (int i = 0; i < arr.Length; i++)
            {
                if (i == pos)
                {
                    nArr[i] = _new;
                    setted = true;
                }
                if (!setted) nArr[i] = arr[i];
                else nArr[i + 1] = arr[i];

            }
            // If pos was never reached, because it is negative or at or past the end, the new
            // value goes last: {a,b,c} with pos 5 gives {a,b,c,x}.
            if (!setted) nArr[arr.Length] = _new;
        }
        else
        {
            nArr = new T[] { _new };
        }
        return nArr;
    }

    public static T[] Reverse<T>(T[] arr)
    {
        // A null or empty input gives a new empty array.
        if (arr == null || arr.Length == 0) return new T[] { };
        T[] retVal = new T[arr.Length];
        int j = 0;
        // i walks back from the end while j walks forward from the start, so {1,2,3} becomes
        // {3,2,1}.
        for (int i = arr.Length - 1; i >= 0; i--)
        {
            retVal[j] = arr[i];
            j++;
        }
        return retVal;
    }

    public static T[] RemoveAt<T>(T[] arr, int pos)
    {
        if (arr == null) return new T[] { };
        // The result is one element shorter. Elements before pos keep their index and those after
        // it shift left by one, so {a,b,c} without pos 1 gives {a,c}.
        T[] nArr = new T[arr.Length-1];
        bool setted = false;
        for (int i = 0; i < arr.Length; i++)
        {
            if (i == pos)
            {
                setted = true;
            }
            else if (!setted)
                nArr[i] = arr[i];
            else
                nArr[i-1] = arr[i];

        }

        return nArr;
    }


    /// <summary>
    /// True when IndexOf finds a match, using the same rules for nulls and arrays.
    /// </summary>
    public static bool Contains<T>(T[] arr, T elem)
    {
        int index = IndexOf(arr, elem);
        return !(index == -1);
    }

    public static bool Contains<T>(T[][] arr, T[] elem)
    {
        int index = IndexOf(arr, elem);
        return !(index == -1);
    }

    public static int IndexOf<T>(T[] arr, T elem)
    {
        // A null or empty array reports -1, the not-found value that Contains also tests for.
        if (arr == null || arr.Length == 0) return -1;
        for (int i = 0; i < arr.Length; i++)
        {
            // Two nulls count as a match; a null against a non-null never does.
            if (arr[i] == null && elem == null) return i;
            if (arr[i] != null && elem != null)
            {
                // When both sides are arrays, only arrays that cast to object[] are compared, and
                // object.Equals matches them only when they are the same instance. Value-type
                // arrays such as int[] fail the cast and so never match.
                if (arr[i].GetType().IsArray && elem.GetType().IsArray)
                {
                    object[] o1 = arr[i] as object[];
                    object[] o2 = elem as object[];
                    if (o1 != null && o2 != null && Equals(o1, o2)) return i;
                }
                else
                {
                    // Non-array values are compared with their own Equals override.
                    if (arr[i].Equals(elem)) return i;
                }
            }
        }
        return -1;
    }
    
    public static int IndexOf<T>(T[][] arr, T[] elem)
    {
        if (arr == null || arr.Length == 0) return -1;
        for (int i = 0; i < arr.Length; i++)
        {
            // Rows match through object.Equals, meaning the same array instance or both null.
            if (Equals(arr[i], elem)) return i;
        }
        return -1;
    }
    /// <summary>
    /// Returns the first element strictly inside the open range elem ± rndl, or null if there is
    /// none: with {1.0, 2.05}, elem 2 and rndl 0.1, it returns 2.05.
    /// </summary>
    public static double? IsMember(double[] arr, double elem, double rndl)
    {
        if (arr == null || arr.Length == 0) return null;
        for (int i = 0; i < arr.Length; i++)
        {
            if(arr[i] > elem - rndl && arr[i] < elem + rndl) return arr[i];
        }
        return null;
    }

    public static T[] SetUnion<T>(T[] arr1, T[] arr2)
    {
        // List.Contains uses the default equality comparer, so duplicates within either input are
        // dropped too: {1,1,2} and {2,3} give {1,2,3}.
        List<T> list = new List<T>();
        for (int i = 0; i < arr1.Length; i++)
        {
            if (!list.Contains(arr1[i]))
            {
                list.Add(arr1[i]);
            }
        }

        for (int i = 0; i < arr2.Length; i++)
        {
            if (!list.Contains(arr2[i]))
            {
                list.Add(arr2[i]);
            }
        }

        return list.ToArray();
    }

    public static T[] SetSect<T>(T[] arr1, T[] arr2)
    {
        List<T> list = new List<T>();

        // The result keeps arr2's order and its duplicates: arr1 {1,2} and arr2 {2,2,3} give
        // {2,2}.
        for (int i = 0; i < arr2.Length; i++)
        {
            if (Contains(arr1, arr2[i]))
            {
                list.Add(arr2[i]);
            }
        }


        return list.ToArray();
    }

    public static T[][] SetSect<T>(T[][] arr1, T[][] arr2)
    {
        // Collects the rows of arr1 that are also in arr2 as the same instance, in arr1's order,
        // adding each through the jagged Append.
        T[][] retArray = new T[0][];

        for (int i = 0; i < arr1.Length; i++)
        {
            if (Contains(arr2, arr1[i]))
            {
                retArray = Append(retArray, arr1[i]);
            }
        }


        return retArray;
    }

    public static T[] SetDiff<T>(T[] arr1, T[] arr2)
    {
        // Symmetric difference: first the elements of arr1 missing from arr2, then the elements of
        // arr2 missing from arr1, so {1,2} and {2,3} give {1,3}.
        List<T> list = new List<T>();
        for (int i = 0; i < arr1.Length; i++)
        {
            if (!Contains(arr2, arr1[i]))
            {
                list.Add(arr1[i]);
            }
        }

        for (int i = 0; i < arr2.Length; i++)
        {
            if (!Contains(arr1, arr2[i]))
            {
                list.Add(arr2[i]);
            }
        }

        return list.ToArray();
    }

    public static T[][] SetDiff<T>(T[][] arr1, T[][] arr2)
    {
        // Here a null input gives an empty result. The result is the one-sided difference, arr1
        // minus arr2.
        if (arr1 == null || arr2 == null) return new T[0][];
        T[][] retArray = new T[0][];
        for (int i = 0; i < arr1.Length; i++)
        {
            if (!Contains(arr2, arr1[i]))
            {
                retArray = Append(retArray, arr1[i]);
            }
        }

        return retArray;
    }

    public static T[] SetNot<T>(T[] arr1, T[] arr2)
    {
        // One-sided difference: the elements of arr1 not found in arr2, keeping arr1's order and
        // duplicates, so {1,1,2} minus {2} gives {1,1}.
        List<T> list = new List<T>();
        for (int i = 0; i < arr1.Length; i++)
        {
            if (!Contains(arr2, arr1[i]))
            {
                list.Add(arr1[i]);
            }
        }
        return list.ToArray();
    }


    public CplArray()
    {
    }
}
