using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls.Ads
{
    /// <summary>
    /// The place for an ad in the bottom-right corner of the window. It offers nothing to buy and
    /// stays hidden.
    /// </summary>
    public class BottomRightAd : UserControl
    {
        public BottomRightAd()
        {
            this.Name = "BottomRightAd";
            this.Size = new Size(340, 340);
            this.Visible = false;
        }
    }
}
