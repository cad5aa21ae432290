/*
 * Builds the dialog's whole text once, in the constructor, from the account state held by
 * UPSHelper; the text is not refreshed while the dialog is open. GetBillingText returns either a
 * single no-subscription message or five lines covering plan, quantities, period, renewal and
 * payment.
 */
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using TalvaDor;
using System;
using System.Windows.Forms;
using UPSClient_PCL;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    /// <summary>
    /// The billing of the account's subscription as the account service reports it: plan,
    /// subscriptions bought and assigned, period, renewal and how it is paid. Without a valid
    /// subscription it says there is nothing billed.
    /// </summary>
    public class BillingDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel billingTextLabel;
        private HButton closeButton;

        public BillingDialog()
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            InitializeComponent();
            Text = Global.app.Lang.ValueForKey("kBilling_Title");
            closeButton.Text = Global.app.Lang.ValueForKey("kFile_Close");
            billingTextLabel.Text = GetBillingText();
        }

        private static string GetBillingText()
        {
            UPSHelper ups = UPSHelper.Instance;
            SubscriptionResponse subscription = ups.SubscriptionResponse;
            // Null is tested first, so the later reads of subscription never see null; an invalid
            // subscription gets the same message.
            if (subscription == null || !ups.IsSubscriptionValid())
            {
                return Global.app.Lang.ValueForKey("kBilling_NoSubscription");
            }

            var lang = Global.app.Lang;
            // The lines are built in this order. The plan comes first, with a trial marker. The
            // purchased and assigned counts follow as the format's first and second arguments,
            // then the start and end dates, then auto-renew yes or no. Payment comes last, and a
            // store subscription is reported before the card check, so a store purchase never
            // reads as card.
            return string.Join(Environment.NewLine,
                lang.ValueForKey("kBilling_Plan") + " " + Global.GetPlan() + (ups.IsInTrial() ? " (" + lang.ValueForKey("kBilling_Trial") + ")" : string.Empty),
                lang.ValueForKey("kBilling_Subscriptions") + " " + string.Format(lang.ValueForKey("kBilling_SubscriptionsValue"), ups.GetQtyPurchased(), ups.GetQtyAssigned()),
                lang.ValueForKey("kBilling_Period") + " " + ups.GetStartDate() + " - " + ups.GetEndDate(),
                lang.ValueForKey("kBilling_AutoRenew") + " " + lang.ValueForKey(ups.IsAutoRenewEnabled() ? "kBool_yes" : "kBool_no"),
                lang.ValueForKey("kBilling_PaidWith") + " " + lang.ValueForKey(ups.IsSubscriptionFromStore() ? "kBilling_PaidWithStore" : subscription.IsStripePaymentMethod ? "kBilling_PaidWithCard" : "kBilling_PaidWithOther"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the constructor replaces the English captions set here with localized
        /// ones.
        /// </summary>
        private void InitializeComponent()
        {
            billingTextLabel = new HLabel();
            closeButton = new HButton();
            SuspendLayout();
            // 
            // billingTextLabel
            // 
            billingTextLabel.Location = new System.Drawing.Point(12, 12);
            billingTextLabel.Name = "billingTextLabel";
            billingTextLabel.Size = new System.Drawing.Size(400, 100);
            billingTextLabel.TabIndex = 0;
            // 
            // closeButton
            // 
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new System.Drawing.Point(337, 122);
            closeButton.Name = "closeButton";
            closeButton.Size = new System.Drawing.Size(75, 23);
            closeButton.TabIndex = 1;
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = true;
            // 
            // BillingDialog
            // 
            AcceptButton = closeButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = closeButton;
            ClientSize = new System.Drawing.Size(424, 157);
            Controls.Add(billingTextLabel);
            Controls.Add(closeButton);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BillingDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Billing";
            ResumeLayout(false);
        }
    }
}
