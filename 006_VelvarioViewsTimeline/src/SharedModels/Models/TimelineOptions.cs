/*
 * Options of a timeline view: which parts are shown, the date format and text line count as
 * integers, text style ids for the today marker, timescale, pan-zoom and labels, and the format
 * and style lists.
 */
using System.Collections.Generic;

namespace Velvario.Views.Timeline.SharedModels.Models
{
    /// <summary>
    /// Display options of a timeline; the *TextStyle values are Ids into TextStyles.
    /// </summary>
    public class TimelineOptions
    {
        public bool ShowToday { get; set; }
        public bool ShowDates { get; set; }
        public bool ShowTimescale { get; set; }
        public bool ShowTaskProgress { get; set; }
        public int DateFormat { get; set; }
        public int TextLines { get; set; }
        public int TodayMarkerTextStyle { get; set; }
        public int TimescaleTextStyle { get; set; }
        public int PanZoomTextStyle { get; set; }
        public int LabelTextStyle { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them at once.
        /// </summary>
        public List<FormatDefinition> Formats { get; set; } = new List<FormatDefinition>();
        public List<TextStyleDefinition> TextStyles { get; set; } = new List<TextStyleDefinition>();
    }
}
