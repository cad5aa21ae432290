// Stand-in for the result model of the maker's account service (UPSClient_PCL): the project plan
// the AI service returns for "create with Erix". Only the shape the program reads is kept.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UPSClient_PCL.src.Models.Onboarding
{
    public class CreateProjectWithErixResultModel
    {
        public bool Completed { get; set; }

        public bool Success { get; set; }

        public ErixProjectModel Project { get; set; }
    }

    public class ErixProjectModel
    {
        public string Title { get; set; }

        public DateTime StartDate { get; set; }

        public List<ErixTaskModel> Tasks { get; set; } = new List<ErixTaskModel>();

        /// <summary>
        /// Top-level tasks first, then the children of each listed task in turn, so a parent
        /// always comes before its children and siblings stay together in plan order.
        /// </summary>
        public List<ErixTaskModel> GetTasksOrderedByHierarchy()
        {
            var ids = new HashSet<int>(Tasks.Select(t => t.Id));
            var ordered = Tasks.Where(t => t.ParentTaskId == null || !ids.Contains(t.ParentTaskId.Value)).ToList();
            for (int i = 0; i < ordered.Count; i++)
            {
                ordered.AddRange(Tasks.Where(t => t.ParentTaskId == ordered[i].Id && !ordered.Contains(t)));
            }
            return ordered;
        }
    }

    public class ErixTaskModel
    {
        public int Id { get; set; }

        public int? ParentTaskId { get; set; }

        public string Name { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// In hours.
        /// </summary>
        public double Duration { get; set; }

        public List<string> ResourceNames { get; set; } = new List<string>();

        public bool? IsMilestone { get; set; }

        public DateTime StartDate { get; set; }

        public List<int> Predecessors { get; set; } = new List<int>();

        /// <summary>
        /// 1 for a top-level task, one more for each parent found in the map.
        /// </summary>
        public int GetOutlineLevel(Dictionary<int, ErixTaskModel> tasksMap)
        {
            int level = 1;
            var seen = new HashSet<int> { Id };
            for (var t = this; t.ParentTaskId != null && tasksMap.TryGetValue(t.ParentTaskId.Value, out t) && seen.Add(t.Id);)
            {
                level++;
            }
            return level;
        }
    }
}
