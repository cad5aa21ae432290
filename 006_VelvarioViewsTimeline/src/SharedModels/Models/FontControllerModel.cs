namespace Velvario.Views.Timeline.SharedModels.Models
{
    /// <summary>
    /// What the font controls show for the selected item; the defaults are those of an unformatted
    /// item.
    /// </summary>
    public class FontControllerModel
    {
        public string Font { get; set; } = "Segoe UI";
        public int FontSize { get; set; } = 8;
        public string Color { get; set; }
        public string BackGroundColor { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool Strikethrough { get; set; }
    }
}
