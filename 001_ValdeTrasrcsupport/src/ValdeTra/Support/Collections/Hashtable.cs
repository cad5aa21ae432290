using System.Collections.Generic;

namespace ValdeTra.Support.Collections
{
    /// <summary>
    /// The model's untyped map; a key that is not there reads as null.
    /// </summary>
    public class Hashtable : Dictionary<object, object>
    {
        public new object this[object key]
        {
            get
            {
                object value;
                return key != null && TryGetValue(key, out value) ? value : null;
            }
            set { base[key] = value; }
        }

        public bool Contains(object key)
        {
            return key != null && ContainsKey(key);
        }
    }
}
