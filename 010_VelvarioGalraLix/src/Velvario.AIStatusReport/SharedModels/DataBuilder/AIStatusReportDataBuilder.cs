using System.Linq;
using ValdeTra.Mpp;
using Velvario.AIStatusReport.SharedModels.Models;

namespace Velvario.AIStatusReport.SharedModels.DataBuilder
{
    /// <summary>
    /// Takes from a project what a status report is written from: its dates, its tasks with their
    /// progress, links and resources, and its resources. The project summary task gives the name.
    /// </summary>
    public static class AIStatusReportDataBuilder
    {
        public static AIStatusReportProjectData Build(MPPFile file)
        {
            AIStatusReportProjectData data = new AIStatusReportProjectData
            {
                Name = file.ProjectTask?.Name,
                Start = file.ProjectHeader.StartDate,
                Finish = file.ProjectHeader.FinishDate,
                StatusDate = file.ProjectHeader.StatusDate,
            };
            foreach (Task task in file.AllTasks)
            {
                if (task.IsNull || task.UniqueID == 0)
                {
                    continue;
                }
                data.Tasks.Add(new AIStatusReportTaskData
                {
                    Id = task.ID,
                    UniqueId = task.UniqueID,
                    Name = task.Name,
                    OutlineLevel = task.OutlineLevel,
                    Summary = task.IsSummary,
                    Milestone = task.Milestone != null && task.Milestone.Bool,
                    Start = task.Start?.Date ?? default,
                    Finish = task.Finish?.Date ?? default,
                    Duration = task.Duration?.ToString(),
                    PercentComplete = task.PercentComplete?.Percent ?? 0,
                    Predecessors = task.Predecessors.Where(r => r.RelTask != null).Select(r => r.RelTask.UniqueID).ToList(),
                    Resources = task.ResourceAssignments.Cast<ResourceAssignment>().Where(a => a.Resource != null).Select(a => a.Resource.Name).ToList(),
                });
            }
            foreach (Resource resource in file.AllResources)
            {
                data.Resources.Add(new AIStatusReportResourceData
                {
                    Id = resource.ID,
                    Name = resource.Name,
                    Type = resource.Type?.ResourceType.ToString(),
                });
            }
            return data;
        }
    }
}
