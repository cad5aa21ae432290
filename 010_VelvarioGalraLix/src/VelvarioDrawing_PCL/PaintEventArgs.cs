/*
 * Event data for a paint call: the graphics surface to draw on and the clip rectangle, both set
 * once in the constructor.
 */
using System;

namespace VelvarioDrawing_PCL
{
    public class PaintEventArgs : EventArgs
    {
        public PaintEventArgs(IGraphics graphics, Rectangle clipRectangle)
        {
            Graphics = graphics;
            ClipRectangle = clipRectangle;
        }

        public IGraphics Graphics { get; }

        public Rectangle ClipRectangle { get; }
    }
}
