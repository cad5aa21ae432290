/*
 * Builds a new report definition that holds only a centred title text box. The title is stored
 * both as the report's Title and, HTML-encoded, as the box content.
 */
using Velvario.Reports.SharedModels.Models.ReportDefinition;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;

namespace Velvario.Reports.Presets.Reports
{
    public static class BlankReportPreset
    {
        /// <summary>
        /// Encodes the title so that markup characters show as text. For example, "A&amp;B" becomes
        /// "A&amp;amp;B" inside the centred paragraph.
        /// </summary>
        private static TextBoxVisualElement BuildTitleTextBox(string title)
        {
            TextBoxVisualElement textBoxVisualElement = new TextBoxVisualElement()
            {
                Content = "<p class=\"ql-align-center\">" + System.Net.WebUtility.HtmlEncode(title) + "</p>",
                BorderStyle = ReportVisualElementBorderTypes.NoBorder
            };

            return textBoxVisualElement;
        }

        public static ReportDefinition Build(string title)
        {
            ReportDefinition reportDefinition = new ReportDefinition()
            {
                Title = title
            };

            var titleTextBox = BuildTitleTextBox(title);
            // Fixed placement: the box is 788 wide and 66 high, and its top-left corner sits 15
            // units in from the top and left.
            titleTextBox.Left = 15;
            titleTextBox.Top = 15;
            titleTextBox.Width = 788;
            titleTextBox.Height = 66;
            reportDefinition.Insert(titleTextBox);

            return reportDefinition;
        }
    }
}
