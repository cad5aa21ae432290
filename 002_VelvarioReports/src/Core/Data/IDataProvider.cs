/*
 * Contract for turning a loaded project file and a report definition into report data, either for
 * the whole report or for a single table or chart element.
 */
using ValdeTra.Mpp;

using Velvario.Reports.SharedModels.Models.ReportData;
using Velvario.Reports.SharedModels.Models.ReportDefinition;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Velvario.Reports.SharedModels.Models.ReportDefinition.Fields;

namespace Velvario.Reports.src.Core.Data
{
	public interface IDataProvider
	{
		ReportData ExtractReportData(MPPFile projectFile, ReportDefinition reportDefinition);
		TableDataSet ExtractTableData(MPPFile projectFile, TableVisualElement tableDefinition);
		ChartData ExtractChartData(MPPFile projectFile, ChartVisualElement chartDefinition);
	}
}
