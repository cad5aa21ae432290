// Stands in for the small parts of DevComponents DotNetBar the program keeps: StyleManager (the
// colour scheme; its base colour), Command, Bar (a status bar) and VScrollBarAdv.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class StyleManager : Component
    {
        public MetroColorParameters MetroColorParameters { get; set; } = new MetroColorParameters();
    }

    /// <summary>
    /// The colours a style is made from.
    /// </summary>
    public class MetroColorParameters
    {
        public Color CanvasColor { get; set; } = Color.White;

        public Color BaseColor { get; set; } = Color.FromArgb(46, 125, 50);
    }

    public class Command : Component
    {
    }

    public class Bar : Control
    {
    }

    public class VScrollBarAdv : VScrollBar
    {
    }
}
