using System.Collections.Generic;

using ValdeTra.Mpp;

namespace VelvarioExportToExcelSharedProject
{
    /// <summary>
    /// The choices of the export wizard's pages, read by ExportToExcelProcess.
    /// </summary>
    public class ExportToExcelModel
    {
        public string PathForExportedFile { get; set; }

        /// <summary>
        /// Set on the data page: every task, resource and assignment is exported with all its
        /// fields and the default sheet names, whatever the other pages chose.
        /// </summary>
        public bool ShouldUseDefaultMapping { get; set; }

        public bool ShouldExportTasks { get; set; }
        public bool ShouldExportResources { get; set; }
        public bool ShouldExportAssignments { get; set; }
        public bool ShouldExportIncludeHeaders { get; set; }
        /// <summary>
        /// Writes the assignments of each task (resource) in rows under it.
        /// </summary>
        public bool ShouldExportIncludeAssignmentRows { get; set; }

        public string TasksSheetName { get; set; }
        public string ResourcesSheetName { get; set; }
        public string AssignmentsSheetName { get; set; }

        public List<ColumnIdAndExcelName> TaskColumns { get; set; }
        public List<ColumnIdAndExcelName> ResourceColumns { get; set; }
        /// <summary>
        /// ColumnName holds the worksheet header; ColumnIdAndType is null for a column whose field
        /// was not found, which is written empty.
        /// </summary>
        public List<ColumnNameIdAndType> AssignmentColumns { get; set; }

        public Filter TaskFilter { get; set; }
        public Filter ResourceFilter { get; set; }
        /// <summary>
        /// Set when the user cancels the values prompt of an interactive filter: that filter is
        /// not applied.
        /// </summary>
        public bool ShouldIgnoreTaskFilter { get; set; }
        public bool ShouldIgnoreResourceFilter { get; set; }
    }
}
