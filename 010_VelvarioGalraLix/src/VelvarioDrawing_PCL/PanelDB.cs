namespace VelvarioDrawing_PCL
{
    /// <summary>
    /// The panel a portable control is placed in, known by its name.
    /// </summary>
    public class PanelDB
    {
        public string Name { get; set; }
    }
}
