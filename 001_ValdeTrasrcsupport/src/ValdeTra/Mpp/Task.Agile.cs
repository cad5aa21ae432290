using ValdeTra.src.mpp.Agile;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// Where the task stands on the agile boards. The sprint and the board status are kept by
    /// unique ID, so they follow the file's current sprint and column lists; a task given
    /// neither stands in "No Sprint" and in the first status column.
    /// </summary>
    public partial class Task
    {
        /// <summary>
        /// The task is shown on the boards; new tasks are.
        /// </summary>
        public MPPBool Agile { get => agile ?? (agile = new MPPBool(ParentFile, true)); set => agile = value; }

        private MPPBool agile;

        public Sprint Sprint
        {
            get => ParentFile.Sprints.GetByUniqueId(sprintUniqueId) ?? ParentFile.Sprints.GetByUniqueId(0);
            set => sprintUniqueId = value?.UniqueId ?? 0;
        }

        private int sprintUniqueId;

        public BoardColumn BoardStatus
        {
            get => ParentFile.BoardColumns.GetByUniqueId(boardStatusUniqueId) ?? ParentFile.BoardColumns.GetByUniqueId(0);
            set => boardStatusUniqueId = value?.UniqueId ?? 0;
        }

        private int boardStatusUniqueId;

        /// <summary>
        /// The task's place within its sprint on the sprint planning board (see OrderingId).
        /// </summary>
        public int SprintColumnOrderingId { get; set; }

        public int NextAvailableSprintColumnOrderingId { get; set; }

        /// <summary>
        /// The task's place within its status column on the task board (see OrderingId).
        /// </summary>
        public int BoardStatusColumnOrderingId { get; set; }

        public int NextAvailableBoardStatusColumnOrderingId { get; set; }
    }
}
