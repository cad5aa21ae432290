using System;
using Velvario.Reports.SharedModels.Models.ReportDefinition.Fields;

namespace Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements
{
    public enum ChartTypes
    {
        Column,
        Bar,
        Pie,
        Line,
    }

    public enum ChartTimescaleUnits
    {
        Minutes,
        Hours,
        Days,
        Weeks,
        ThirdsOfMonths,
        Months,
        Quarters,
        HalfYears,
        Years,
    }

    /// <summary>
    /// How the page labels a date axis; a null Start or Finish means the project's own.
    /// </summary>
    public class ChartTimescale
    {
        public ChartTimescale()
        {
        }

        public ChartTimescale(ChartTimescale other)
        {
            Units = other.Units;
            Count = other.Count;
            DateFormat = other.DateFormat;
            Start = other.Start;
            Finish = other.Finish;
        }

        public ChartTimescaleUnits Units { get; set; } = ChartTimescaleUnits.Days;

        public int Count { get; set; } = 1;

        public int DateFormat { get; set; }

        public DateTime? Start { get; set; }

        public DateTime? Finish { get; set; }
    }

    /// <summary>
    /// A chart of the items of one type: the first field names the categories, each further
    /// field is a series of values.
    /// </summary>
    public class ChartVisualElement : ReportVisualElement
    {
        public override ReportVisualElementTypes Type => ReportVisualElementTypes.Chart;

        public ChartTypes ChartType { get; set; } = ChartTypes.Column;

        public FieldsList Fields { get; set; }

        public int OutlineLevel { get; set; } = -1;

        public string Filter { get; set; }

        public ChartTimescale Timescale { get; set; }
    }
}
