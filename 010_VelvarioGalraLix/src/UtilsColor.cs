using System.Drawing;

namespace Velvario.GalraLix
{
    /// <summary>
    /// Colours of the drop-down buttons of the grid's editing controls.
    /// </summary>
    public static class UtilsColor
    {
        public static readonly Color BackGround = Color.White;

        public static readonly Color BorderColor = Color.FromArgb(171, 173, 179);
    }
}
