/*
 * A strip docked at the top: a message label, two links that are hidden while they have no text,
 * and a close button at the right edge. Each setter stores the text and then calls LayoutContent.
 * That method places the links one after another behind the message and moves the close button on
 * every resize. The links and the close button raise this control's own events with the bar as
 * sender. Closing first hides the bar and only then notifies listeners.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// A message strip above the view: the message, an options link, an already-purchased link
    /// and a close button. A link without text is hidden; closing hides the bar.
    /// </summary>
    public class WarningBar : UserControl
    {
        private Label m_MessageLabel;
        private LinkLabel m_OptionsLink;
        private LinkLabel m_AlreadyPurchasedLink;
        private Button m_CloseButton;

        /// <summary>
        /// Raised with this bar as sender and EventArgs.Empty, not the link's own arguments.
        /// </summary>
        public event EventHandler OptionsClick;
        public event EventHandler AlreadyPurchasedClick;
        public event EventHandler CloseClick;

        public WarningBar()
        {
            m_MessageLabel = new Label { AutoSize = true, Location = new Point(8, 8) };
            m_OptionsLink = new LinkLabel { AutoSize = true, Visible = false };
            m_AlreadyPurchasedLink = new LinkLabel { AutoSize = true, Visible = false };
            m_CloseButton = new Button
            {
                FlatStyle = FlatStyle.Flat,
                Text = "×",
                Size = new Size(22, 22),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                TabStop = false
            };
            m_CloseButton.FlatAppearance.BorderSize = 0;

            // The links only forward to the bar's events. With no subscriber, a click does
            // nothing.
            m_OptionsLink.LinkClicked += (sender, e) => OptionsClick?.Invoke(this, EventArgs.Empty);
            m_AlreadyPurchasedLink.LinkClicked += (sender, e) => AlreadyPurchasedClick?.Invoke(this, EventArgs.Empty);
            m_CloseButton.Click += new EventHandler(this.CloseButton_Click);

            this.SuspendLayout();
            this.BackColor = Color.FromArgb(255, 244, 206);
            this.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.Dock = DockStyle.Top;
            this.Size = new Size(600, 30);
            this.Controls.AddRange(new Control[] { m_MessageLabel, m_OptionsLink, m_AlreadyPurchasedLink, m_CloseButton });
            this.ResumeLayout(false);
            // This first call places the close button for the initial 600 by 30 size.
            LayoutContent();
        }

        public override string Text
        {
            get { return m_MessageLabel.Text; }
            set
            {
                m_MessageLabel.Text = value;
                LayoutContent();
            }
        }

        public string OptionsText
        {
            get { return m_OptionsLink.Text; }
            set
            {
                m_OptionsLink.Text = value;
                // Null or empty hides the link, and LayoutContent then closes the gap it leaves.
                m_OptionsLink.Visible = !string.IsNullOrEmpty(value);
                LayoutContent();
            }
        }

        public string AlreadyPurchasedText
        {
            get { return m_AlreadyPurchasedLink.Text; }
            set
            {
                m_AlreadyPurchasedLink.Text = value;
                m_AlreadyPurchasedLink.Visible = !string.IsNullOrEmpty(value);
                LayoutContent();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutContent();
        }

        /// <summary>
        /// Message, then the links one after the other; the close button at the right edge.
        /// </summary>
        private void LayoutContent()
        {
            // Resize handling can run before the constructor body has created the child controls.
            // Until then there is nothing to place.
            if (m_CloseButton == null)
            {
                return;
            }
            // Each link goes 12 pixels after the previous visible item. For example, with the
            // message ending at 208, Options goes to 220. If Options is 60 wide and visible,
            // Already Purchased goes to 292; if Options is hidden, it goes to 220.
            int x = m_MessageLabel.Right + 12;
            foreach (LinkLabel link in new[] { m_OptionsLink, m_AlreadyPurchasedLink })
            {
                link.Location = new Point(x, m_MessageLabel.Top);
                if (link.Visible)
                {
                    x = link.Right + 12;
                }
            }
            // The button stays 4 pixels from the right edge and is centred vertically. At 600 by
            // 30 it lands at (574, 4).
            m_CloseButton.Location = new Point(this.Width - m_CloseButton.Width - 4, (this.Height - m_CloseButton.Height) / 2);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // The bar is hidden before CloseClick is raised, so handlers already see it as not
            // visible.
            this.Visible = false;
            CloseClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
