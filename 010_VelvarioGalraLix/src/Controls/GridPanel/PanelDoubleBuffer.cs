using System.Windows.Forms;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>Double buffered panel</summary>
    /// <seealso cref="T:System.Windows.Forms.Panel" />
    public class PanelDoubleBuffer : Panel
    {
        /// <summary>Initializes a new instance of the <see cref="PanelDoubleBuffer" /> class.</summary>
        public PanelDoubleBuffer()
        {
            // The two line controls paint everything in OnPaint. Double buffering keeps repaints
            // from flickering.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
    }
}
