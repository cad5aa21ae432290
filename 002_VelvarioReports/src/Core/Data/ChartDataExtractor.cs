using ValdeTra.Mpp;

using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using Velvario.Reports.src.Core.Data.Restrictions;
using Velvario.Reports.SharedModels.Models.ReportData;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;

namespace Velvario.Reports.Core.Data
{
	public static class ChartDataExtractor
	{
		private static readonly Regex NumberPattern = new Regex(@"-?\d[\d.,]*");

		/// <summary>
		/// The chart's items are read as a table of its fields: the first column gives the
		/// categories, each further column a series of the numbers its texts start with.
		/// </summary>
		public static ChartData ExtractData(MPPFile projectFile, ChartVisualElement chartDef)
		{
			string errorMessage;
			if (!DataExtractionRestrictions.PassesGeneralRestrictions(chartDef, projectFile, out errorMessage)
				|| !DataExtractionRestrictions.PassesChartRestrictions(chartDef, projectFile, out errorMessage))
			{
				return new ChartData
				{
					Error = new Error { Message = errorMessage },
					Categories = new string[0],
					Series = new ChartDataSeries[0],
				};
			}

			var table = TableDataExtractor.ExtractData(projectFile, new TableVisualElement
			{
				Fields = chartDef.Fields,
				OutlineLevel = chartDef.OutlineLevel,
				Filter = chartDef.Filter,
			});

			return new ChartData
			{
				Categories = table.Rows.Select(row => row.Values[0]).ToArray(),
				Series = Enumerable.Range(1, table.Header.Length - 1)
					.Select(column => new ChartDataSeries
					{
						Name = table.Header[column],
						Values = table.Rows.Select(row => ToNumber(row.Values[column])).ToArray(),
					}).ToArray(),
			};
		}

		/// <summary>
		/// "5 days" gives 5, "$1,200.00" gives 1200, "50%" gives 50; a text without a number gives 0.
		/// </summary>
		private static double ToNumber(string text)
		{
			var match = NumberPattern.Match(text ?? "");
			return match.Success && double.TryParse(match.Value, NumberStyles.Number, CultureInfo.CurrentCulture, out var value) ? value : 0;
		}
	}
}
