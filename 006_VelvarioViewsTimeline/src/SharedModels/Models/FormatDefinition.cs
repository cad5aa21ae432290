namespace Velvario.Views.Timeline.SharedModels.Models
{
    /// <summary>
    /// An item's own format: its background colour and the Ids of its label and date text styles.
    /// Type is a FormatItemType value.
    /// </summary>
    public class FormatDefinition
    {
        public int Id { get; set; }
        public int Type { get; set; }
        public string Color { get; set; }
        public string LightColor { get; set; }
        public string DarkColor { get; set; }
        public string Theme { get; set; }
        public int LabelTextStyleId { get; set; }
        public int DateTextStyleId { get; set; }
    }
}
