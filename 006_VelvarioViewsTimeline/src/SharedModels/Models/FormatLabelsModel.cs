namespace Velvario.Views.Timeline.SharedModels.Models
{
    /// <summary>
    /// An item's format Id with the label and date text style types of its kind.
    /// </summary>
    public class FormatLabelsModel
    {
        public int? FormatId { get; set; }
        public TextStyleTypes LabelTextStyleType { get; set; }
        public TextStyleTypes DateTextStyleType { get; set; }
    }
}
