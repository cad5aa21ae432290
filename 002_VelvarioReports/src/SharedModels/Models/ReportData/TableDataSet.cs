namespace Velvario.Reports.SharedModels.Models.ReportData
{
    public class TableDataSet
    {
        public string[] Header { get; set; }

        public TableDataSetRow[] Rows { get; set; }

        /// <summary>
        /// Set instead of data when the table cannot be filled; shown in its place.
        /// </summary>
        public Error Error { get; set; }
    }

    public class TableDataSetRow
    {
        public string[] Values { get; set; }
    }

    public class Error
    {
        public string Message { get; set; }
    }
}
