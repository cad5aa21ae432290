using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls.Subscriptions
{
    /// <summary>
    /// A purchase offer laid out on a panel; the owner places the panel where it shows the offer.
    /// </summary>
    public class PurchaseControl
    {
        private Panel m_Panel;

        public PurchaseControl()
        {
            m_Panel = new Panel
            {
                BackColor = Color.White,
                BorderStyle = BorderStyle.FixedSingle,
                Size = new Size(420, 180)
            };
        }

        public Panel GetPanel()
        {
            return m_Panel;
        }
    }
}
