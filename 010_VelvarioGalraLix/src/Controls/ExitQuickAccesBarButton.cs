using System.Drawing;

using DevComponents.DotNetBar;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// The quick access bar button that leaves full screen; it shares its caption with the
    /// full-screen exit item.
    /// </summary>
    public class ExitQuickAccesBarButton : ButtonItem
    {
        public ExitQuickAccesBarButton()
        {
            CanCustomize = false;
            HotForeColor = Color.Black;
            ImagePosition = eImagePosition.Left;
        }
    }
}
