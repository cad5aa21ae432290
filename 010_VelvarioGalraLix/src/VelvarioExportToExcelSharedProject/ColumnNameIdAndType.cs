namespace VelvarioExportToExcelSharedProject
{
    /// <summary>
    /// An assignment column: its name (the field's name in the mapping list, the worksheet header
    /// in the export model) and the field it shows.
    /// </summary>
    public class ColumnNameIdAndType
    {
        public string ColumnName { get; set; }
        public ColumnIdAndType ColumnIdAndType { get; set; }
    }
}
