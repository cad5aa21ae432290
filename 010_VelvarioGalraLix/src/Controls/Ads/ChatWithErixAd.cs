using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls.Ads
{
    /// <summary>
    /// The place for the Chat with Erix ad. It offers nothing to buy and stays hidden.
    /// </summary>
    public class ChatWithErixAd : UserControl
    {
        public ChatWithErixAd()
        {
            this.Name = "ChatWithErixAd";
            this.Size = new Size(340, 200);
            this.Visible = false;
        }
    }
}
