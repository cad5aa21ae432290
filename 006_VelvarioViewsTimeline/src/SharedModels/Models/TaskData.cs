/*
 * One task as the timeline reads it: unique id, name, start and finish, integer progress and
 * duration as text.
 */
using System;

namespace Velvario.Views.Timeline.SharedModels.Models
{
    public class TaskData
    {
        public long TaskUniqueID { get; set; }
        public string Name { get; set; }
        public DateTime Start { get; set; }
        public DateTime Finish { get; set; }
        public int Progress { get; set; }
        public string Duration { get; set; }
    }
}
