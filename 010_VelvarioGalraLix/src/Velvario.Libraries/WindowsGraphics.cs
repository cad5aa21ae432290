using System.Collections.Generic;
using System.Drawing;
using VelvarioDrawing_PCL;
using Color = VelvarioDrawing_PCL.PseudoDrawing.Color;
using Rectangle = VelvarioDrawing_PCL.Rectangle;
using Size = VelvarioDrawing_PCL.PseudoDrawing.Size;

namespace Velvario.Libraries
{
    /// <summary>
    /// The portable controls' drawing surface over a Windows Forms graphics: texts are written in
    /// Arial.
    /// </summary>
    public class WindowsGraphics : IGraphics
    {
        private static readonly Dictionary<(float, bool), Font> fonts = new Dictionary<(float, bool), Font>();

        private readonly Graphics graphics;
        private Rectangle clip;

        public WindowsGraphics(Graphics graphics)
        {
            this.graphics = graphics;
        }

        /// <summary>
        /// Drawing outside this area is cut off.
        /// </summary>
        public Rectangle Clip
        {
            get => clip;
            set
            {
                clip = value;
                graphics.SetClip(ToDrawing(value));
            }
        }

        public Rectangle ClipBounds { get; set; }

        public Rectangle VisibleClipBounds { get; set; }

        public void FillRectangle(Color color, Rectangle rectangle)
        {
            using (var brush = new SolidBrush(ToDrawing(color)))
            {
                graphics.FillRectangle(brush, ToDrawing(rectangle));
            }
        }

        public void DrawRectangle(Color color, Rectangle rectangle)
        {
            using (var pen = new Pen(ToDrawing(color)))
            {
                graphics.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
            }
        }

        public void DrawLine(Color color, int x1, int y1, int x2, int y2)
        {
            using (var pen = new Pen(ToDrawing(color)))
            {
                graphics.DrawLine(pen, x1, y1, x2, y2);
            }
        }

        public void DrawString(string text, float fontSize, bool bold, Color color, Rectangle layout, TextAlignment alignment)
        {
            using (var brush = new SolidBrush(ToDrawing(color)))
            using (var format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.Alignment = alignment == TextAlignment.Center ? StringAlignment.Center : alignment == TextAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                graphics.DrawString(text, GetFont(fontSize, bold), brush, ToDrawing(layout), format);
            }
        }

        public Size MeasureString(string text, float fontSize, bool bold)
        {
            SizeF size = graphics.MeasureString(text, GetFont(fontSize, bold));
            return new Size((int)System.Math.Ceiling(size.Width), (int)System.Math.Ceiling(size.Height));
        }

        private static Font GetFont(float size, bool bold)
        {
            lock (fonts)
            {
                if (!fonts.TryGetValue((size, bold), out Font font))
                {
                    font = new Font("Arial", size, bold ? FontStyle.Bold : FontStyle.Regular);
                    fonts[(size, bold)] = font;
                }
                return font;
            }
        }

        private static System.Drawing.Color ToDrawing(Color color)
        {
            return System.Drawing.Color.FromArgb(color.ToArgb());
        }

        private static System.Drawing.Rectangle ToDrawing(Rectangle rectangle)
        {
            return new System.Drawing.Rectangle(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        }
    }
}
