/*
 * Builds the controls, records the opening on Load, and fills the text from Global.lang and the
 * prices from Global.SubscriptionEngine. Each buy or restore button first asks for the purchase or
 * restore, then checks the engine's active plan. When a plan is found, the account is re-read from
 * the service, the locks are updated and the dialog closes with OK. The Close button and Escape
 * close it with Cancel, and there is no accept button, so Enter never buys.
 */
using Velvario.GalraLix.src.UPS;

using ValdeTra.src.support.Tracking;

using TalvaDor;
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Subscription.Forms
{
    /// <summary>
    /// The subscriptions the store sells, with their prices: buys one, or restores one bought
    /// earlier with the store account. The dialog closes with OK once the store reports an
    /// active subscription; until then it stays open and says that nothing was found.
    /// </summary>
    public class SubscriptionDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel infoTextLabel;
        private HLabel standardLabel;
        private HButton buyStandardButton;
        private HLabel businessLabel;
        private HButton buyBusinessButton;
        private HButton restoreButton;
        private LinkLabel termsLinkLabel;
        private HButton closeButton;

        public SubscriptionDialog()
        {
            InitializeComponent();
            // Tracked each time the form loads, not when it is constructed.
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            TranslateStrings();
        }

        private void TranslateStrings()
        {
            Text = Global.lang.ValueForKey("kSubscription_Title");
            infoTextLabel.Text = Global.lang.ValueForKey("kSubscription_Info");
            // With no engine, the price part concatenates as empty, leaving the product name
            // followed by two spaces.
            standardLabel.Text = SubscriptionEngine.StandardProductName + "  " + Global.SubscriptionEngine?.StandardPrice;
            businessLabel.Text = SubscriptionEngine.BusinessProductName + "  " + Global.SubscriptionEngine?.BusinessPrice;
            buyStandardButton.Text = Global.lang.ValueForKey("BravarenDlg_SubscriptionExpired_BuyNow");
            buyBusinessButton.Text = Global.lang.ValueForKey("BravarenDlg_SubscriptionExpired_BuyNow");
            restoreButton.Text = Global.lang.ValueForKey("kUPS_RestoreSubscription");
            termsLinkLabel.Text = Global.lang.ValueForKey("kiOS_SubscriptionTerms");
            closeButton.Text = Global.lang.ValueForKey("kFile_Close");
        }

        private void buyStandardButton_Click(object sender, EventArgs e)
        {
            Global.Purchase(false, false);
            // A purchase that leaves no active plan keeps the dialog open with no message.
            CloseIfSubscribed(false);
        }

        private void buyBusinessButton_Click(object sender, EventArgs e)
        {
            // The second argument is the only difference from the standard purchase.
            Global.Purchase(false, true);
            CloseIfSubscribed(false);
        }

        private void restoreButton_Click(object sender, EventArgs e)
        {
            // Both plans are restored before either is checked, so one check covers both.
            Global.SubscriptionEngine?.RestoreStandard();
            Global.SubscriptionEngine?.RestoreBusiness();
            CloseIfSubscribed(true);
        }

        /// <summary>
        /// After a purchase or restore: an active store subscription is taken into the account and
        /// the main window's locks; otherwise a restore tells that none was found.
        /// </summary>
        private void CloseIfSubscribed(bool showNothingFound)
        {
            SubscriptionEngine engine = Global.SubscriptionEngine;
            // A missing engine counts as no subscription.
            if (engine != null && (engine.ActiveIsStandard() || engine.ActiveIsBusiness()))
            {
                // Passing false skips the enforcement dialog; the re-read does nothing while
                // nobody is signed in.
                UPSHelper.Instance.RefreshSubscriptionFromServer(false);
                Global.InvokeShowLocks();
                // Set before Close so that the caller of ShowDialog sees OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (showNothingFound)
            {
                HMessageBox.Show(Global.lang.ValueForKey("kSubscription_NothingToRestore"), Global.ProductName, this);
            }
        }

        private void termsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SubscriptionTerms.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            infoTextLabel = new HLabel();
            standardLabel = new HLabel();
            buyStandardButton = new HButton();
            businessLabel = new HLabel();
            buyBusinessButton = new HButton();
            restoreButton = new HButton();
            termsLinkLabel = new LinkLabel();
            closeButton = new HButton();
            SuspendLayout();
            // 
            // infoTextLabel
            // 
            infoTextLabel.Location = new System.Drawing.Point(12, 12);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(400, 34);
            infoTextLabel.TabIndex = 0;
            infoTextLabel.Text = "Choose a subscription, or restore one you bought before.";
            // 
            // standardLabel
            // 
            standardLabel.Location = new System.Drawing.Point(12, 58);
            standardLabel.Name = "standardLabel";
            standardLabel.Size = new System.Drawing.Size(270, 23);
            standardLabel.TabIndex = 1;
            standardLabel.Text = "Standard";
            standardLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buyStandardButton
            // 
            buyStandardButton.Location = new System.Drawing.Point(297, 58);
            buyStandardButton.Name = "buyStandardButton";
            buyStandardButton.Size = new System.Drawing.Size(115, 23);
            buyStandardButton.TabIndex = 2;
            buyStandardButton.Text = "Buy now";
            buyStandardButton.UseVisualStyleBackColor = true;
            buyStandardButton.Click += new EventHandler(buyStandardButton_Click);
            // 
            // businessLabel
            // 
            businessLabel.Location = new System.Drawing.Point(12, 90);
            businessLabel.Name = "businessLabel";
            businessLabel.Size = new System.Drawing.Size(270, 23);
            businessLabel.TabIndex = 3;
            businessLabel.Text = "Business";
            businessLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buyBusinessButton
            // 
            buyBusinessButton.Location = new System.Drawing.Point(297, 90);
            buyBusinessButton.Name = "buyBusinessButton";
            buyBusinessButton.Size = new System.Drawing.Size(115, 23);
            buyBusinessButton.TabIndex = 4;
            buyBusinessButton.Text = "Buy now";
            buyBusinessButton.UseVisualStyleBackColor = true;
            buyBusinessButton.Click += new EventHandler(buyBusinessButton_Click);
            // 
            // restoreButton
            // 
            restoreButton.Location = new System.Drawing.Point(12, 130);
            restoreButton.Name = "restoreButton";
            restoreButton.Size = new System.Drawing.Size(160, 23);
            restoreButton.TabIndex = 5;
            restoreButton.Text = "Restore Subscription";
            restoreButton.UseVisualStyleBackColor = true;
            restoreButton.Click += new EventHandler(restoreButton_Click);
            // 
            // termsLinkLabel
            // 
            termsLinkLabel.Location = new System.Drawing.Point(12, 170);
            termsLinkLabel.Name = "termsLinkLabel";
            termsLinkLabel.Size = new System.Drawing.Size(270, 20);
            termsLinkLabel.TabIndex = 6;
            termsLinkLabel.TabStop = true;
            termsLinkLabel.Text = "Subscription Terms";
            termsLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(termsLinkLabel_LinkClicked);
            // 
            // closeButton
            // 
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new System.Drawing.Point(337, 167);
            closeButton.Name = "closeButton";
            closeButton.Size = new System.Drawing.Size(75, 23);
            closeButton.TabIndex = 7;
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = true;
            // 
            // SubscriptionDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = closeButton;
            ClientSize = new System.Drawing.Size(424, 202);
            Controls.Add(infoTextLabel);
            Controls.Add(standardLabel);
            Controls.Add(buyStandardButton);
            Controls.Add(businessLabel);
            Controls.Add(buyBusinessButton);
            Controls.Add(restoreButton);
            Controls.Add(termsLinkLabel);
            Controls.Add(closeButton);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SubscriptionDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Subscriptions";
            ResumeLayout(false);
        }
    }
}
