using System;
using System.Collections.Generic;

namespace Velvario.Reports.SharedModels.Models.ReportData
{
    /// <summary>
    /// The data of a report's tables and charts, keyed by their element's Guid.
    /// </summary>
    public class ReportData
    {
        public Dictionary<Guid, TableDataSet> TablesData { get; set; } = new Dictionary<Guid, TableDataSet>();

        public Dictionary<Guid, ChartData> ChartsData { get; set; } = new Dictionary<Guid, ChartData>();
    }
}
