namespace Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements
{
    public class ImageVisualElement : ReportVisualElement
    {
        public override ReportVisualElementTypes Type => ReportVisualElementTypes.Image;

        /// <summary>
        /// The picture as a data URL.
        /// </summary>
        public string Source { get; set; }
    }
}
