namespace Velvario.Views.Timeline.SharedModels.Models
{
    /// <summary>
    /// A text style; unset (null) attributes take the page's defaults.
    /// </summary>
    public class TextStyleDefinition
    {
        public int Id { get; set; }
        public TextStyleTypes Type { get; set; }
        public string Theme { get; set; }
        public string Font { get; set; }
        public float? FontSize { get; set; }
        public string Color { get; set; }
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public bool? Underline { get; set; }
        public bool? Strikethrough { get; set; }
    }
}
