using System.Collections;
using System.Collections.Generic;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>
    /// The rows of a grid panel, in display order. Reading a row past the end gives null, so a
    /// grid can offer empty rows below its items.
    /// </summary>
    public class GridItems : IEnumerable<GridItem>
    {
        private readonly List<GridItem> m_Items = new List<GridItem>();

        public int Count
        {
            get { return m_Items.Count; }
        }

        public GridItem this[int index]
        {
            get { return index >= 0 && index < m_Items.Count ? m_Items[index] : null; }
            set { m_Items[index] = value; }
        }

        public void Add(GridItem item)
        {
            m_Items.Add(item);
        }

        public void InsertAt(int index, GridItem item)
        {
            m_Items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            m_Items.RemoveAt(index);
        }

        public void Clear()
        {
            m_Items.Clear();
        }

        public void Sort(IComparer<GridItem> comparer)
        {
            m_Items.Sort(comparer);
        }

        public IEnumerator<GridItem> GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
