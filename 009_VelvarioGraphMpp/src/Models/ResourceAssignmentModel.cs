/*
 * Copies one resource assignment into a flat model: its resource goes through
 * ResourceModel.FromMpp, and it takes the task number, the trimmed task name, the start and finish
 * dates, the work as a TimeSpan and the overallocation flag.
 */
using ValdeTra.Mpp;
using System;

namespace Velvario.Graph.Mpp.Models
{
    public class ResourceAssignmentModel
    {
        public ResourceModel Resource { get; set; }

        public int TaskId { get; set; }

        public string TaskName { get; set; }

        public DateTime Start { get; set; }

        public DateTime Finish { get; set; }

        public TimeSpan Work { get; set; }

        public bool IsOverallocated { get; set; }

        public static ResourceAssignmentModel FromMpp(MPPFile file, ResourceAssignment mppResourceAssignment)
        {
            // Each assignment builds its own ResourceModel, so a resource on many tasks is
            // converted again each time, including its scan of all tasks.
            return new ResourceAssignmentModel()
            {
                Resource = ResourceModel.FromMpp(file, mppResourceAssignment.Resource),
                TaskId = mppResourceAssignment.Task.ID,
                TaskName = mppResourceAssignment.Task.Name.Trim(),
                Start = (DateTime)mppResourceAssignment.Start,
                Finish = (DateTime)mppResourceAssignment.Finish,
                Work = mppResourceAssignment.Work.Span(),
                IsOverallocated = (bool)mppResourceAssignment.Overallocated
            };
        }
    }
}
