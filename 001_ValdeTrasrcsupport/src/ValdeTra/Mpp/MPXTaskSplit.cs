using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// A part of a split task: the task (by unique ID) works from Start to Finish.
    /// </summary>
    public class MPXTaskSplit
    {
        public int TaskId { get; set; }

        public DateTime Start { get; set; }

        public DateTime Finish { get; set; }
    }
}
