using System.Collections.Generic;

namespace ValdeTra.Support.Collections
{
    /// <summary>
    /// The model's untyped list: items are kept in order and read back with a cast.
    /// </summary>
    public class ArrayList : List<object>
    {
        public ArrayList()
        {
        }

        public ArrayList(IEnumerable<object> items) : base(items)
        {
        }

        /// <summary>
        /// A new list holding the same items.
        /// </summary>
        public object Clone()
        {
            return new ArrayList(this);
        }
    }
}
