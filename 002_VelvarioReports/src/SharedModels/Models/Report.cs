namespace Velvario.Reports.SharedModels.Models
{
    /// <summary>
    /// A report as the designer page draws it: its layout and the data of its tables and charts.
    /// </summary>
    public class Report
    {
        public ReportDefinition.ReportDefinition Definition { get; set; }

        public ReportData.ReportData Data { get; set; }
    }
}
