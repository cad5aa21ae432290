using System.Collections;
using System.Collections.Generic;

namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// The rows selected whole (by their header cell), each once, in the order they were selected.
    /// </summary>
    public class SelectedRows : IEnumerable<TRow>
    {
        private readonly List<TRow> rows = new List<TRow>();

        public int Count => rows.Count;

        public void Add(TRow row)
        {
            if (!rows.Contains(row))
            {
                rows.Add(row);
            }
        }

        public bool Contains(TRow row)
        {
            return rows.Contains(row);
        }

        public void Clear()
        {
            rows.Clear();
        }

        public IEnumerator<TRow> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
