using System.Drawing;

using DevComponents.DotNetBar;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// The Chat with Erix button of the quick access bar: image and caption side by side.
    /// </summary>
    public class ChatWithErixQuickAccesBarButton : ButtonItem
    {
        public ChatWithErixQuickAccesBarButton()
        {
            CanCustomize = false;
            HotForeColor = Color.Black;
            ImagePosition = eImagePosition.Left;
        }
    }
}
