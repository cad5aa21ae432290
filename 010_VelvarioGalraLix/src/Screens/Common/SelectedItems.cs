using ValdeTra.Support.Collections;

namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// The tasks or resources of the selected rows, each once, in the order they were selected.
    /// </summary>
    public class SelectedItems
    {
        private readonly ArrayList items = new ArrayList();

        public int Count => items.Count;

        public void Add(object item)
        {
            if (item != null && !items.Contains(item))
            {
                items.Add(item);
            }
        }

        public bool Contains(object item)
        {
            return items.Contains(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        /// <summary>
        /// A copy of the items, so the caller may change the selection while it works on them.
        /// </summary>
        public ArrayList ToArrayList()
        {
            return new ArrayList(items);
        }
    }
}
