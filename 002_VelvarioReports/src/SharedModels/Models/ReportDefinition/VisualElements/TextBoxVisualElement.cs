namespace Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements
{
    public class TextBoxVisualElement : ReportVisualElement
    {
        public override ReportVisualElementTypes Type => ReportVisualElementTypes.TextBox;

        /// <summary>
        /// HTML shown in the box.
        /// </summary>
        public string Content { get; set; }
    }
}
