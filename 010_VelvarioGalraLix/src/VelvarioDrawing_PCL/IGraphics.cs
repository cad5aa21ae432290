using VelvarioDrawing_PCL.PseudoDrawing;

namespace VelvarioDrawing_PCL
{
    /// <summary>
    /// The drawing surface the portable controls paint on; a host wraps its toolkit's graphics
    /// in it. ClipBounds is the area the control fills.
    /// </summary>
    public interface IGraphics
    {
        Rectangle Clip { get; set; }

        Rectangle ClipBounds { get; set; }

        Rectangle VisibleClipBounds { get; set; }

        void FillRectangle(Color color, Rectangle rectangle);

        void DrawRectangle(Color color, Rectangle rectangle);

        void DrawLine(Color color, int x1, int y1, int x2, int y2);

        /// <summary>
        /// Writes a text on one line in the box, cut at its end when it does not fit.
        /// </summary>
        void DrawString(string text, float fontSize, bool bold, Color color, Rectangle layout, TextAlignment alignment);

        Size MeasureString(string text, float fontSize, bool bold);
    }
}
