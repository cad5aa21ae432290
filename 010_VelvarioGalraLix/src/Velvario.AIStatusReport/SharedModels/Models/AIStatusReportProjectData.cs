using System;
using System.Collections.Generic;

namespace Velvario.AIStatusReport.SharedModels.Models
{
    /// <summary>
    /// The project as the report service reads it.
    /// </summary>
    public class AIStatusReportProjectData
    {
        public string Name { get; set; }

        public DateTime Start { get; set; }

        public DateTime Finish { get; set; }

        public DateTime StatusDate { get; set; }

        public List<AIStatusReportTaskData> Tasks { get; set; } = new List<AIStatusReportTaskData>();

        public List<AIStatusReportResourceData> Resources { get; set; } = new List<AIStatusReportResourceData>();
    }

    public class AIStatusReportTaskData
    {
        public int Id { get; set; }

        public int UniqueId { get; set; }

        public string Name { get; set; }

        public int OutlineLevel { get; set; }

        public bool Summary { get; set; }

        public bool Milestone { get; set; }

        public DateTime Start { get; set; }

        public DateTime Finish { get; set; }

        public string Duration { get; set; }

        public decimal PercentComplete { get; set; }

        /// <summary>
        /// Unique ids of the predecessors.
        /// </summary>
        public List<int> Predecessors { get; set; } = new List<int>();

        /// <summary>
        /// Names of the assigned resources.
        /// </summary>
        public List<string> Resources { get; set; } = new List<string>();
    }

    public class AIStatusReportResourceData
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }
    }
}
