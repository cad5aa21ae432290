/*
 * Modal dialog listing the subscription terms with three clickable links. Show builds the dialog,
 * runs it modally and disposes it. The constructor first runs the designer layout, then hooks
 * tracking to Load and replaces the designer texts with translated captions and the constants held
 * here. Each link opens the text it currently shows as a URL. The OK button, or Escape pressed
 * with no modifier keys, closes the dialog.
 */
using Velvario.GalraLix.src.UPS;

using ValdeTra.src.support.Tracking;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Subscription.Forms
{
    public class SubscriptionTerms : Form
    {
        /// <summary>
        /// At runtime this text replaces the designer text of tbTerms, whose wording and prices
        /// differ. Edits to the shown terms therefore belong here and not in InitializeComponent.
        /// </summary>
        private const string Terms = " · The length of Project Plan 365 subscriptions is 1 year each"
                                   + "\r\n · Price of Standard subscription is $129.99"
                                   + "\r\n · Price of Business subscription is $199.99"
                                   + "\r\n · Payment will be charged to Microsoft Store Account at confirmation of purchase"
                                   + "\r\n · Subscription automatically renews unless auto-renew is turned off at least 24-hours before the end of the current period"
                                   + "\r\n · Account will be charged for renewal within 24-hours prior to the end of the current period, and identify the cost of the renewal"
                                   + "\r\n · Subscriptions may be managed by the user and auto-renewal may be turned off by going to the user's Account Settings after purchase"
                                   + "\r\n · Any unused portion of a free trial period, if offered, will be forfeited when the user purchases a subscription to that publication, where applicable";

        /// <summary>
        /// Each URL becomes the text of its link label. The click handlers open whatever text the
        /// label holds, so these values are the actual link targets.
        /// </summary>
        private const string PrivacyUrl = "https://www.vendor.example/privacy/";
        private const string TermsUrl = "https://www.vendor.example/terms/";
        private const string MoreInfoUrl = "https://www.vendor.example/articles/subscription/";

        private SubscriptionTerms()
        {
            InitializeComponent();

            // The tracking call runs on Load, which happens when ShowDialog first displays the
            // form rather than at construction. It reports the runtime type name.
            Load += (s, e) => Tracking.Track_DialogOpened(this.GetType().Name);
            // This must come after InitializeComponent, because it overwrites the texts the
            // designer code set.
            TranslateStrings();

            // Requests initial focus for the privacy link instead of tbTerms, which has TabIndex
            // 0.
            lnkPrivacy.Select();
        }

        private void TranslateStrings()
        {
            Text = Global.lang.ValueForKey("kiOS_SubscriptionTerms");   /// Subscription Terms

            // A colon is appended to each translated caption, and the trailing space used by the
            // designer text is dropped.
            lbPrivacy.Text = Global.lang.ValueForKey("BravarenDlg_GetStarted_AgreeNotice4") + ":";   /// Privacy Policy:
            lbTerms.Text = Global.lang.ValueForKey("BravarenDlg_GetStarted_AgreeNotice2") + ":";     /// Terms of Use:
            lbMoreInfo.Text = Global.lang.ValueForKey("BravarenDlg_MoreInformation") + ":";          // More Information
            btnOk.Text = Global.lang.ValueForKey("kOK");                                        /// Ok

            tbTerms.Text = Terms;
            lnkPrivacy.Text = PrivacyUrl;
            lnkTerms.Text = TermsUrl;
            lnkMoreInfo.Text = MoreInfoUrl;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the label's own text, so changing what the label shows also changes the page that
        /// opens.
        /// </summary>
        private void lnkPrivacy_Click(object sender, EventArgs e)
        {
            PCUtils.OpenUrl(lnkPrivacy.Text);
        }

        private void lnkTerms_Click(object sender, EventArgs e)
        {
            PCUtils.OpenUrl(lnkTerms.Text);
        }

        private void lnkMoreInfo_Click(object sender, EventArgs e)
        {
            PCUtils.OpenUrl(lnkMoreInfo.Text);
        }

        public static void Show()
        {
            using (var form = new SubscriptionTerms())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Only a bare Escape is handled here: it sets the result to Cancel, closes the form and
        /// returns true so the key goes no further. Shift+Escape, for example, falls through to the
        /// base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        #region Windows Form Designer generated code

        private TalvaDor.HButton btnOk;
        private TalvaDor.HLabel lnkMoreInfo;
        private TalvaDor.HLabel lnkTerms;
        private TalvaDor.HLabel lnkPrivacy;
        private TalvaDor.HLabel lbMoreInfo;
        private TalvaDor.HLabel lbTerms;
        private TalvaDor.HLabel lbPrivacy;
        private TalvaDor.HTextBox tbTerms;

        /// <summary>
        /// Never assigned, so Dispose always skips it.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new TalvaDor.HButton();
            this.lnkMoreInfo = new TalvaDor.HLabel();
            this.lnkTerms = new TalvaDor.HLabel();
            this.lnkPrivacy = new TalvaDor.HLabel();
            this.lbMoreInfo = new TalvaDor.HLabel();
            this.lbTerms = new TalvaDor.HLabel();
            this.lbPrivacy = new TalvaDor.HLabel();
            this.tbTerms = new TalvaDor.HTextBox();
            this.SuspendLayout();
            //
            // btnOk
            //
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOk.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.btnOk.Location = new Point(516, 285);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            //
            // lnkMoreInfo
            //
            this.lnkMoreInfo.AutoSize = true;
            this.lnkMoreInfo.Cursor = Cursors.Hand;
            this.lnkMoreInfo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lnkMoreInfo.ForeColor = SystemColors.Highlight;
            this.lnkMoreInfo.Location = new Point(144, 249);
            this.lnkMoreInfo.Name = "lnkMoreInfo";
            this.lnkMoreInfo.Size = new Size(163, 13);
            this.lnkMoreInfo.TabIndex = 3;
            this.lnkMoreInfo.Text = "https://www.vendor.example";
            this.lnkMoreInfo.Click += new EventHandler(this.lnkMoreInfo_Click);
            //
            // lnkTerms
            //
            this.lnkTerms.AutoSize = true;
            this.lnkTerms.Cursor = Cursors.Hand;
            this.lnkTerms.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lnkTerms.ForeColor = SystemColors.Highlight;
            this.lnkTerms.Location = new Point(144, 222);
            this.lnkTerms.Name = "lnkTerms";
            this.lnkTerms.Size = new Size(247, 13);
            this.lnkTerms.TabIndex = 2;
            this.lnkTerms.Text = "https://www.vendor.example/about/terms.html";
            this.lnkTerms.Click += new EventHandler(this.lnkTerms_Click);
            //
            // lnkPrivacy
            //
            this.lnkPrivacy.AutoSize = true;
            this.lnkPrivacy.Cursor = Cursors.Hand;
            this.lnkPrivacy.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lnkPrivacy.ForeColor = SystemColors.Highlight;
            this.lnkPrivacy.Location = new Point(144, 195);
            this.lnkPrivacy.Name = "lnkPrivacy";
            this.lnkPrivacy.Size = new Size(256, 13);
            this.lnkPrivacy.TabIndex = 1;
            this.lnkPrivacy.Text = "https://www.vendor.example/about/privacy.html";
            this.lnkPrivacy.Click += new EventHandler(this.lnkPrivacy_Click);
            //
            // lbMoreInfo
            //
            this.lbMoreInfo.AutoEllipsis = true;
            this.lbMoreInfo.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.lbMoreInfo.Location = new Point(12, 249);
            this.lbMoreInfo.Name = "lbMoreInfo";
            this.lbMoreInfo.Size = new Size(114, 13);
            this.lbMoreInfo.TabIndex = 7;
            this.lbMoreInfo.Text = "More Information: ";
            this.lbMoreInfo.TextAlign = ContentAlignment.TopRight;
            //
            // lbTerms
            //
            this.lbTerms.AutoEllipsis = true;
            this.lbTerms.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.lbTerms.Location = new Point(12, 222);
            this.lbTerms.Name = "lbTerms";
            this.lbTerms.Size = new Size(114, 13);
            this.lbTerms.TabIndex = 6;
            this.lbTerms.Text = "Terms of Use: ";
            this.lbTerms.TextAlign = ContentAlignment.TopRight;
            //
            // lbPrivacy
            //
            this.lbPrivacy.AutoEllipsis = true;
            this.lbPrivacy.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.lbPrivacy.Location = new Point(12, 195);
            this.lbPrivacy.Name = "lbPrivacy";
            this.lbPrivacy.Size = new Size(114, 13);
            this.lbPrivacy.TabIndex = 5;
            this.lbPrivacy.Text = "Privacy Policy: ";
            this.lbPrivacy.TextAlign = ContentAlignment.TopRight;
            //
            // tbTerms
            //
            this.tbTerms.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbTerms.BorderStyle = BorderStyle.FixedSingle;
            this.tbTerms.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.tbTerms.Location = new Point(12, 12);
            this.tbTerms.Multiline = true;
            this.tbTerms.Name = "tbTerms";
            this.tbTerms.ReadOnly = true;
            this.tbTerms.Size = new Size(579, 162);
            this.tbTerms.TabIndex = 0;
            this.tbTerms.Text = " · The length of Project Plan 365 subscriptions is 1 year each\r\n · Price of Standar" +
                "d subscription is $129.99\r\n · Price of Business subscription is $219.99\r\n · Paym" +
                "ent will be charged to Microsoft Store Account at confirmation of purchase\r\n · S" +
                "ubscription automatically renews unless auto-renew is turned off at least 24-hour" +
                "s before the end of the current period\r\n · Account will be charged for renewal" +
                " within 24-hours prior to the end of the current period, and identify the cost o" +
                "f the renewal\r\n · Subscription may be managed by the user and auto-renewal may be" +
                " turned off by going to the user\'s Account Settings after purchase";
            //
            // SubscriptionTerms
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(603, 320);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lnkMoreInfo);
            this.Controls.Add(this.lnkTerms);
            this.Controls.Add(this.lnkPrivacy);
            this.Controls.Add(this.lbMoreInfo);
            this.Controls.Add(this.lbTerms);
            this.Controls.Add(this.lbPrivacy);
            this.Controls.Add(this.tbTerms);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubscriptionTerms";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Subscription Terms";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
