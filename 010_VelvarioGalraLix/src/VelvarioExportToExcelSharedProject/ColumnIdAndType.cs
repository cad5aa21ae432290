using ValdeTra.Mpp;

namespace VelvarioExportToExcelSharedProject
{
    /// <summary>
    /// A field of an assignment row: a task field of the assignment's task (Type Task) or a
    /// resource field of its resource (Type Resource).
    /// </summary>
    public class ColumnIdAndType
    {
        public int ColumnId { get; set; }
        public ClassType Type { get; set; }
    }
}
