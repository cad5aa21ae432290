/*
 * Fills the panel supplied by the PurchaseControl base with a Complete Editor offer: a bold title,
 * a message and a green purchase button. Positions and widths come from the panel's size at
 * construction, with 16-pixel margins. Clicking the button records a tracking event and then
 * starts the purchase through Global.Purchase.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Velvario.GalraLix.src.Controls.Subscriptions;
using Velvario.GalraLix.src.Utils;

namespace Velvario.GalraLix.Controls.Subscriptions
{
    /// <summary>
    /// The offer of the Complete Editor, shown over a view or page that needs it: a title, a
    /// message and a button that starts the purchase.
    /// </summary>
    public class PurchaseCompleteEditorControl : PurchaseControl
    {
        public PurchaseCompleteEditorControl()
        {
            // Sizes are computed from the panel once. For a 400 by 200 panel, the labels are 368
            // wide and the button's top sits at y 154. The controls are not anchored, so a later
            // resize of the panel does not move them.
            Panel panel = GetPanel();
            Label titleLabel = new Label
            {
                AutoSize = false,
                Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold),
                Location = new Point(16, 16),
                Size = new Size(panel.Width - 32, 26),
                Text = Global.lang.ValueForKey("kPurchaseCompleteEditor_Title")
            };
            Label messageLabel = new Label
            {
                AutoSize = false,
                Font = new Font("Microsoft Sans Serif", 8.25F),
                Location = new Point(16, 50),
                Size = new Size(panel.Width - 32, 70),
                Text = Global.lang.ValueForKey("kPurchaseCompleteEditor_Message")
            };
            // The button sits 46 pixels above the panel's bottom edge, leaving 16 pixels below its
            // 30-pixel height.
            Button purchaseButton = new Button
            {
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.FromArgb(49, 117, 41),
                ForeColor = Color.White,
                Location = new Point(16, panel.Height - 46),
                Size = new Size(140, 30),
                Text = Global.lang.ValueForKey("kTrial_Buy")
            };
            purchaseButton.Click += new EventHandler(this.PurchaseButton_Click);
            panel.Controls.AddRange(new Control[] { titleLabel, messageLabel, purchaseButton });
        }

        private void PurchaseButton_Click(object sender, EventArgs e)
        {
            // The click is tracked before Global.Purchase is called, so it is recorded even if the
            // purchase flow fails.
            HTrack.TrackEvent(HTrack.Events.HPP_Ads_PurchaseCompleteEditorPopup_ClickPurchase);
            Global.Purchase();
        }
    }
}
