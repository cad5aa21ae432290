/*
 * Converts a project resource into a flat model with type flags, raw and currency-formatted cost
 * values, and a flag for late work. FromMpp maps the library's resource type onto ResourceTypes.
 * HasLateTasksAssigned scans every task in the file for a late, non-summary task with this
 * resource's ID among its assignments. GetOverallocationHours separately sums the work hours of
 * overallocated tasks assigned to a resource matched by name.
 */
using ValdeTra.Mpp;
using System;
using System.Linq;

namespace Velvario.Graph.Mpp.Models
{
    public sealed class ResourceModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public decimal Cost { get; set; }

        public decimal StandardRate { get; set; }

        public string CostString { get; set; }

        public string StandardRateString { get; set; }

        public bool HasLateTasks { get; set; }

        public ResourceTypes ResourceType { get; set; }

        public bool IsOverallocated { get; set; }

        public bool IsWorkResource { get; set; }

        public bool IsCostResource { get; set; }

        public bool IsMaterialResource { get; set; }

        /// <summary>
        /// Only Cost and Material are mapped by name; Work and any other library type become
        /// ResourceTypes.Work.
        /// </summary>
        private static ResourceTypes GetResourceTypeFromMppType(MPPResourceTypeEnum mppResourceType)
        {
            switch (mppResourceType)
            {
                case MPPResourceTypeEnum.Cost: return ResourceTypes.Cost;
                case MPPResourceTypeEnum.Material: return ResourceTypes.Material;
                default: return ResourceTypes.Work;
            }
        }

        public static ResourceModel FromMpp(MPPFile file, Resource mppResource)
        {
            // ResourceType and the three Is...Resource flags can disagree: a library type outside
            // Work, Cost and Material gives ResourceType Work while all three flags are false.
            // Both cost strings use the current thread culture's currency format.
            return new ResourceModel()
            {
                Id = mppResource.ID,
                Name = ProjectModel.GetCorrectItemName(mppResource.Name),
                Email = mppResource.EmailAddress,
                ResourceType = GetResourceTypeFromMppType(mppResource.Type.ResourceType),
                IsOverallocated = (bool)mppResource.Overallocated,
                HasLateTasks = HasLateTasksAssigned(file, mppResource.ID),
                IsWorkResource = mppResource.Type.ResourceType == MPPResourceTypeEnum.Work,
                IsCostResource = mppResource.Type.ResourceType == MPPResourceTypeEnum.Cost,
                IsMaterialResource = mppResource.Type.ResourceType == MPPResourceTypeEnum.Material,
                Cost = mppResource.Cost.Cost,
                StandardRate = mppResource.StandardRate.Cost,
                CostString = mppResource.Cost.Cost.ToString("C", System.Globalization.CultureInfo.CurrentCulture),
                StandardRateString = mppResource.StandardRate.Cost.ToString("C", System.Globalization.CultureInfo.CurrentCulture),
            };
        }


        #region Helpers...
        private static bool HasLateTasksAssigned(MPPFile file, int resourceID)
        {
            // An empty task list returns false before any lookups.
            if (file.AllTasks.Count < 1)     // no tasks
            {
                return false;
            }

            foreach (Object item in file.AllTasks)
            {
                Task ty;
                // Entries that are not Task objects become null here and are skipped by the check
                // below.
                Task task = (Object.ReferenceEquals(ty = item as Task, null)) ? null : ty;
                // Summary tasks and IsNull entries are ignored, so a late summary task on its own
                // never marks its resources.
                if (task != null && !task.IsNull && !task.Summary.Bool && task.Status.StatusType == MPPStatusTypeEnum.Late)
                {
                    // is resourceId assigned?
                    if (task.ResourceAssignments.OfType<ResourceAssignment>().Any(ra => ra.ResourceID == resourceID))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static decimal GetOverallocationHours(MPPFile file, string resourceName)
        {
            // Skips the first task and matches the resource by name, not by ID. Each task's work
            // is cut to whole hours before summing; for example, 7.5 and 2.9 hours give 7 + 2 = 9.
            return file.GetAllTasks().Skip(1).Cast<Task>().Where(t => t != null &&
                                                                  !(bool)t.Summary &&
                                                                  t.IsNull == false &&
                                                                  t.ResourceAssignments != null &&
                                                                  t.Overallocated.Bool == true &&
                                                                  t.ResourceAssignments.Any(ra =>
                {
                    if (ra != null)
                    {
                        ResourceAssignment x;
                        ResourceAssignment cra = (Object.ReferenceEquals(x = ra as ResourceAssignment, null)) ? null : x;
                        // An assignment with no resource counts as not matching.
                        if (cra != null && cra.Resource != null)
                        {
                            return (cra.Resource.Name == resourceName);
                        }
                    }
                    return false;
                })).Sum(t => (int)TaskModel.GetTaskWorkInHours(t));
        }
        #endregion
    }
}
