namespace VelvarioExportToExcelSharedProject
{
    /// <summary>
    /// One mapped column of the tasks or resources sheet: the project field and the header it
    /// gets in the worksheet.
    /// </summary>
    public class ColumnIdAndExcelName
    {
        public int ColumnId { get; set; }
        public string ExcelColumnName { get; set; }
    }
}
