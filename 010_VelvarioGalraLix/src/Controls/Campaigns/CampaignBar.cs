using System;
using System.Drawing;
using System.Windows.Forms;

using UPSClient_PCL.src.Models;

namespace Velvario.GalraLix.src.Controls.Campaigns
{
    /// <summary>
    /// The strip that shows the account's current campaign, with a close button that hides it.
    /// </summary>
    public class CampaignBar : UserControl
    {
        private Label m_MessageLabel;
        private Button m_CloseButton;

        public CampaignBar()
        {
            m_MessageLabel = new Label { AutoSize = true, Location = new Point(8, 8) };
            m_CloseButton = new Button
            {
                FlatStyle = FlatStyle.Flat,
                Text = "×",
                Size = new Size(22, 22),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                TabStop = false
            };
            m_CloseButton.FlatAppearance.BorderSize = 0;

            this.SuspendLayout();
            this.BackColor = Color.FromArgb(49, 117, 41);
            this.ForeColor = Color.White;
            this.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.Dock = DockStyle.Top;
            this.Size = new Size(600, 30);
            this.Controls.AddRange(new Control[] { m_MessageLabel, m_CloseButton });
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the campaign given by the account server.
        /// </summary>
        public void SetUpContent(CampaignBannerInfo campaignBannerInfo)
        {
            m_MessageLabel.Text = campaignBannerInfo.CampaignType;
            this.Visible = true;
        }

        /// <summary>
        /// Wires the close button once; calling it again for the same bar adds nothing.
        /// </summary>
        public void InitButtonEvents(string campaignType)
        {
            m_CloseButton.Click -= CloseButton_Click;
            m_CloseButton.Click += CloseButton_Click;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            m_CloseButton.Location = new Point(this.Width - m_CloseButton.Width - 4, (this.Height - m_CloseButton.Height) / 2);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }
    }
}
