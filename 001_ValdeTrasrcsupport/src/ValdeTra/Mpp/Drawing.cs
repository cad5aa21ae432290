using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// A drawing object placed on the Gantt chart: its shape, size, line, fill and, for a text
    /// box, its text. Coordinates holds MPPPoint items (a freeform's corners).
    /// </summary>
    public class Drawing
    {
        public enum ShapeTypes
        {
            LINE,
            ARROW,
            CIRCLE,
            RECTANGLE,
            FREEFORM,
            ELLIPSE,
            TEXT_BOX,
        }

        public int Type { get; set; }

        public ArrayList Coordinates { get; set; } = new ArrayList();

        public float SizeWidth { get; set; }

        public float SizeHeight { get; set; }

        /// <summary>
        /// The quarter a quarter-ellipse shows, 0 to 3.
        /// </summary>
        public int Orientation { get; set; }

        public int Line_Color { get; set; }

        /// <summary>
        /// The line width; 0 draws no outline.
        /// </summary>
        public int Line_Line { get; set; }

        public int Fill_Color { get; set; }

        public int Fill_Pattern { get; set; }

        public string Text { get; set; } = string.Empty;
    }
}
