using System.Collections.Generic;
using System.Linq;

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

        public object GetByIndex(int index)
        {
            return Values.ElementAt(index);
        }

        public object GetKey(int index)
        {
            return Keys.ElementAt(index);
        }

        public int IndexOfValue(object value)
        {
            return Values.ToList().IndexOf(value);
        }

        /// <summary>
        /// The values in the order of their keys.
        /// </summary>
        public System.Collections.Generic.IList<object> GetValueList()
        {
            return Values.ToList();
        }
    }

    /// <summary>
    /// The model's typed sorted map.
    /// </summary>
    public class SortedList<TKey, TValue> : System.Collections.Generic.SortedList<TKey, TValue>
    {
    }
}
