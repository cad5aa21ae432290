using System.Collections.Generic;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// Orders tasks by ID (their row), then by unique ID.
    /// </summary>
    public class TaskComparer : IComparer<object>
    {
        public int Compare(object x, object y)
        {
            Task a = (Task)x, b = (Task)y;
            int result = a.ID.CompareTo(b.ID);
            return result != 0 ? result : a.UniqueID.CompareTo(b.UniqueID);
        }
    }
}
