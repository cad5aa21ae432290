using System;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Velvario.GalraLix.src.Controls.Subscriptions;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// A backstage page that can show a purchase offer over its content. While ShowPurchaseView
    /// is set, the offer's panel is kept in the middle of the page and in front.
    /// </summary>
    public class SuperTabItemWithPurchaseView : SuperTabControlPanel
    {
        private bool m_ShowPurchaseView;

        public PurchaseControl PurchaseControl { get; set; } = new PurchaseControl();

        public bool ShowPurchaseView
        {
            get { return m_ShowPurchaseView; }
            set
            {
                m_ShowPurchaseView = value;
                if (PurchaseControl != null)
                {
                    PurchaseControl.GetPanel().Visible = value;
                }
            }
        }

        /// <summary>
        /// Places the purchase panel again, after the page or the panel changed.
        /// </summary>
        public void OnResize()
        {
            if (!m_ShowPurchaseView || PurchaseControl == null)
            {
                return;
            }

            Panel panel = PurchaseControl.GetPanel();
            panel.Location = new Point(Math.Max(0, (this.Width - panel.Width) / 2), Math.Max(0, (this.Height - panel.Height) / 2));
            panel.BringToFront();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            OnResize();
        }
    }
}
