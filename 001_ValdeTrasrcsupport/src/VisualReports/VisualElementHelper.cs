using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Mpp;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;

namespace ValdeTra.src.support.VisualReports
{
    public static class VisualElementHelper
    {
        /// <summary>
        /// The border styles of a report's visual elements with their names, in the order of
        /// the enum, so a list's index is the style's value.
        /// </summary>
        public static List<KeyValuePair<ReportVisualElementBorderTypes, string>> GetBorderStyles(Lang lang)
        {
            return Enum.GetValues(typeof(ReportVisualElementBorderTypes)).Cast<ReportVisualElementBorderTypes>()
                .Select(style => new KeyValuePair<ReportVisualElementBorderTypes, string>(style, lang?.ValueForKey("Customization_Border" + style) ?? style.ToString()))
                .ToList();
        }
    }
}
