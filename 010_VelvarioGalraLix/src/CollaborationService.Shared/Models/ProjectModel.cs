using System.Collections.Generic;

namespace CollaborationService.Shared.Models
{
    /// <summary>
    /// The shared project as the hub sends it: its tasks in row order and the undo state.
    /// </summary>
    public class ProjectModel
    {
        public ProjectMetaDataModel ProjectMetaDataModel { get; set; } = new ProjectMetaDataModel();

        public List<TaskModel> Tasks { get; set; } = new List<TaskModel>();
    }

    public class ProjectMetaDataModel
    {
        public bool CanUndo { get; set; }

        public bool CanRedo { get; set; }
    }

    /// <summary>
    /// A task with the cell texts of the fields every view needs, by MS Project field id.
    /// </summary>
    public class TaskModel
    {
        /// <summary>
        /// The fields a TaskModel carries, in the order they are applied: name, outline level,
        /// duration, start, finish, % complete, resource names, notes, and last the predecessors,
        /// which name other tasks.
        /// </summary>
        public static readonly int[] FieldTypes = { 14, 85, 29, 35, 36, 32, 49, 94, 47 };

        public int UniqueId { get; set; }

        public Dictionary<int, string> Fields { get; set; } = new Dictionary<int, string>();
    }

    /// <summary>
    /// Cell texts of further fields of one task, by field id, fetched only for what the view shows.
    /// </summary>
    public class TaskOtherFields
    {
        public int TaskUniqueId { get; set; }

        public Dictionary<int, string> Fields { get; set; } = new Dictionary<int, string>();
    }
}
