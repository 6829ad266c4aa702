using System.Collections.Generic;

// Has to be derived from a Dictionary so it will be serialized as one.
public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{
    /// <summary>
    /// Reading a missing key adds an empty inner dictionary, so lookups grow the map. This hides
    /// the base indexer.
    /// </summary>
    public new Dictionary<T2, T3> this[T1 key]
    {
        get
        {
            if (!ContainsKey(key))
            {
                Add(key, new Dictionary<T2, T3>());
            }

            TryGetValue(key, out Dictionary<T2, T3> value);
            return value;
        }
    }

    /// <summary>
    /// Returns false for a missing key1 without adding it, unlike the indexer.
    /// </summary>
    public bool ContainsKey(T1 key1, T2 key2)
    {
        TryGetValue(key1, out Dictionary<T2, T3> value);

        if (value == null)
            return false;

        return value.ContainsKey(key2);
    }
}
