using PclKeys = VelvarioDrawing_PCL.PseudoInteractions.Keys;
using PclMouseButtons = VelvarioDrawing_PCL.PseudoInteractions.MouseButtons;
using PclMouseEventArgs = VelvarioDrawing_PCL.PseudoInteractions.MouseEventArgs;

namespace Velvario.Windows.DrawingPcl
{
    /// <summary>
    /// Turns Windows Forms input into the portable controls' input; buttons and keys keep their
    /// values.
    /// </summary>
    public static class DrawingPclExtensions
    {
        public static PclMouseEventArgs ToDrawingPcl(this System.Windows.Forms.MouseEventArgs e)
        {
            return new PclMouseEventArgs((PclMouseButtons)(int)e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }

        public static PclKeys ToDrawingPcl(this System.Windows.Forms.Keys keys)
        {
            return (PclKeys)(int)keys;
        }
    }
}
