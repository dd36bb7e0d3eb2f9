using System;
using System.Collections.Generic;
using System.Linq;
using SolriNia;
using System.Collections;

// generic type MAP2, which acts exactly as the Dictionary with sorting as the SortedList
public class CplMap<TKey, TValue> : SortedList<TKey, TValue>
{
    /// <summary>
    /// Implements the sorted map class.
    /// </summary>
    public CplMap() { }

    /// <summary>
    /// Get the index of the entry from the key, place it in this map.
    /// </summary>
    /// <param name="key">The key at which the value is related.</param>
    /// <returns>The index of the key, or null if the key is null.</returns>
    public System.Nullable<int> IndexOfKey(TKey key)
    {
        // A null key returns null instead of the ArgumentNullException of SortedList. A missing
        // key gives -1 from the base.
        if (key == null)
            return null;

        return base.IndexOfKey(key);
    }
}

// generic type MAP2, which acts exactly as the Dictionary with NO sorting as the SortedList
public class CplMap_Unsorted<TKey, TValue> : Dictionary<TKey, TValue>
{
    /// <summary>
    /// Implements the unsorted map class.
    /// </summary>
    public CplMap_Unsorted() { }

    /// <summary>
    /// Get the index of the key.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns>The index of the key, or -1 if not found.</returns>
    public int IndexOfKey(TKey key)
    {
        // Linear scan over a fresh copy of the keys. The index follows Dictionary enumeration
        // order.
        return CplArray.IndexOf(this.Keys, key);
    }

    /// <summary>
    /// Get the index of the value.
    /// </summary>
    /// <param name="val">The value.</param>
    /// <returns>The index of the value, or -1 if not found.</returns>
    public int IndexOfValue(TValue val)
    {
        return CplArray.IndexOf(this.Values, val);
    }

    /// <summary>
    /// Represents the key list.
    /// </summary>
    public new TKey[] Keys
    {
        get
        {
            // A new array is allocated on every access.
            TKey[] keys = new TKey[base.Keys.Count];
            base.Keys.CopyTo(keys, 0);
            return keys;
        }
    }

    /// <summary>
    /// Represents the value list.
    /// </summary>
    public new TValue[] Values
    {
        get
        {
            TValue[] values = new TValue[base.Values.Count];
            base.Values.CopyTo(values, 0);
            return values;
        }
    }

    /// <summary>
    /// Verify if this map contain this key.
    /// </summary>
    /// <param name="key">The key to contains in the map.</param>
    /// <returns>If found index is >= 0 so the map contains this key.</returns>
    public bool ContainsKey(TKey key)
    {
        // This hides, not overrides, Dictionary.ContainsKey. A call through a Dictionary reference
        // reaches the hashed base version.
        int index = this.IndexOfKey(key);
        if (index == -1)
            return false;

        return true;
    }

    /// <summary>
    /// Verify if this map contain this value.
    /// </summary>
    /// <param name="val">The value to contains in the map.</param>
    /// <returns>If value is found index is >= 0 so the map contains this value.</returns>
    public bool ContainsValue(TValue val)
    {
        int index = this.IndexOfValue(val);
        if (index == -1)
            return false;

        return true;
    }

    /// <summary>
    /// Finds if the key is in the collection and returns its index.
    /// </summary>
    /// <param name="key">The key used to locate the value in this map.</param>
    /// <param name="value">The value corresponding to the key.</param>
    /// <returns>Returns true if a value exist between the given key and value corresponf to the key.</returns>
    public bool TryGetValue(TKey key, ref TValue value)
    {
        // Takes ref, not out, so it is an overload and leaves value untouched on a miss. Keys and
        // Values of an unchanged Dictionary enumerate in matching order, so the two indexes line
        // up.
        int index = IndexOfKey(key);
        if (index == -1)
            return false;

        value = (TValue)this.Values.GetValue(index);
        return true;
    }
}
