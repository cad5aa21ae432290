using System.Collections.Generic;

namespace ValdeTra.Support.Collections
{
    /// <summary>
    /// The model's untyped sorted map: keys kept in order, values read back with a cast; a key
    /// that is not there reads as null.
    /// </summary>
    public class SortedList : SortedDictionary<object, object>
    {
        public new object this[object key]
        {
            get
            {
                object value;
                return TryGetValue(key, out value) ? value : null;
            }
            set { base[key] = value; }
        }

        public bool Contains(object key)
        {
            return ContainsKey(key);
        }
    }

    /// <summary>
    /// The model's typed sorted map.
    /// </summary>
    public class SortedList<TKey, TValue> : System.Collections.Generic.SortedList<TKey, TValue>
    {
    }
}
