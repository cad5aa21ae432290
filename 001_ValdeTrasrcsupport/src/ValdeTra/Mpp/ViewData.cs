using System;
using System.Linq;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// A view of the project. Its task rows are the file's tasks but the project summary task,
    /// so row 0 is the first task.
    /// </summary>
    public class ViewData
    {
        public MPPFile ParentFile { get; set; }

        public string Name { get; set; }

        public bool Highlight { get; set; }

        public Filter Filter { get; set; } = new Filter();

        public object GetItemByUid(int uid)
        {
            return ParentFile.m_allTasks.Cast<Task>().FirstOrDefault(t => t.UniqueID == uid);
        }

        /// <summary>
        /// Inserts a new task above the row at index (or after the last row), at that row's
        /// outline level, and returns it. guid marks the edits that belong together.
        /// </summary>
        public Task InsertTask(int index, Guid? guid = null)
        {
            return ParentFile.InsertTaskAt(index + 1);
        }
    }
}
