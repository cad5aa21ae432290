/*
 * Builds the data for a whole report by running the table extractor on each table element and the
 * chart extractor on each chart element.
 */
using ValdeTra.Mpp;

using Velvario.Reports.SharedModels.Models.ReportData;
using Velvario.Reports.SharedModels.Models.ReportDefinition;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;

namespace Velvario.Reports.Core.Data
{
	public static class ProjectDataExtractor
	{
		public static ReportData ExtractData(MPPFile projectFile, ReportDefinition reportDefinition)
		{
			var result = new ReportData();
			// Results are stored by element Guid through the indexer, so a later element with the
			// same Guid overwrites an earlier one instead of throwing.
			foreach (var tableDefinition in reportDefinition.Tables)
				result.TablesData[tableDefinition.Guid] = TableDataExtractor.ExtractData(projectFile, tableDefinition);
			foreach (var chartDefintion in reportDefinition.Charts)
				result.ChartsData[chartDefintion.Guid] = ChartDataExtractor.ExtractData(projectFile, chartDefintion);
			return result;
		}
	}
}
