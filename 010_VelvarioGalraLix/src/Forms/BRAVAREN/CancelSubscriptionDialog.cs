/*
 * The constructor reads UPSHelper's trial state to decide what to show. In a trial it shows a
 * message and a cancel button; otherwise it shows a message with the end date and only Close. The
 * cancel button calls the service, then reads the trial state again to set
 * SubscriptionWasCanceled, and closes with OK only when the trial is over.
 */
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using TalvaDor;
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    /// <summary>
    /// Cancels the subscription where the account panel cannot hand over to plan management: a
    /// Business trial is cancelled through the account service (SubscriptionWasCanceled tells
    /// whether it took); a subscription that does not renew only gets its end date shown.
    /// </summary>
    public class CancelSubscriptionDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel infoTextLabel;
        private HButton cancelSubscriptionButton;
        private HButton closeButton;

        /// <summary>
        /// Stays false unless the trial state read after the cancel call is no longer a trial;
        /// callers read it after the dialog closes.
        /// </summary>
        public bool SubscriptionWasCanceled { get; private set; }

        public CancelSubscriptionDialog()
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            InitializeComponent();

            // Read once, and the same value picks both the text and the button's visibility, so
            // the two always agree.
            bool inTrial = UPSHelper.Instance.IsInTrial();
            Text = Global.app.Lang.ValueForKey("kCancelSubscription_Title");
            infoTextLabel.Text = inTrial
                ? Global.app.Lang.ValueForKey("kCancelSubscription_TrialInfo")
                : string.Format(Global.app.Lang.ValueForKey("kCancelSubscription_EndsInfo"), UPSHelper.Instance.GetEndDate());
            cancelSubscriptionButton.Text = Global.app.Lang.ValueForKey("kCancelSubscription_Cancel");
            // Outside a trial the button is hidden, so its click handler runs only in the trial
            // case.
            cancelSubscriptionButton.Visible = inTrial;
            closeButton.Text = Global.app.Lang.ValueForKey("kFile_Close");
        }

        private void cancelSubscriptionButton_Click(object sender, EventArgs e)
        {
            UPSHelper.Instance.CancelBusinessTrial();
            // The account service's answer shows in the subscription read again after the call.
            SubscriptionWasCanceled = !UPSHelper.Instance.IsInTrial();
            if (!SubscriptionWasCanceled)
            {
                // The window stays open, so the user can try again or close it.
                HMessageBox.Show(Global.app.Lang.ValueForKey("kCancelSubscription_Refused"), Global.ProductName, this);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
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
            cancelSubscriptionButton = new HButton();
            closeButton = new HButton();
            SuspendLayout();
            // 
            // infoTextLabel
            // 
            infoTextLabel.Location = new System.Drawing.Point(12, 12);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(400, 60);
            infoTextLabel.TabIndex = 0;
            // 
            // cancelSubscriptionButton
            // 
            cancelSubscriptionButton.Location = new System.Drawing.Point(186, 84);
            cancelSubscriptionButton.Name = "cancelSubscriptionButton";
            cancelSubscriptionButton.Size = new System.Drawing.Size(145, 23);
            cancelSubscriptionButton.TabIndex = 1;
            cancelSubscriptionButton.Text = "Cancel Subscription";
            cancelSubscriptionButton.UseVisualStyleBackColor = true;
            cancelSubscriptionButton.Click += new EventHandler(cancelSubscriptionButton_Click);
            // 
            // closeButton
            // 
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new System.Drawing.Point(337, 84);
            closeButton.Name = "closeButton";
            closeButton.Size = new System.Drawing.Size(75, 23);
            closeButton.TabIndex = 2;
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = true;
            // 
            // CancelSubscriptionDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = closeButton;
            ClientSize = new System.Drawing.Size(424, 119);
            Controls.Add(infoTextLabel);
            Controls.Add(cancelSubscriptionButton);
            Controls.Add(closeButton);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CancelSubscriptionDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Cancel Subscription";
            ResumeLayout(false);
        }
    }
}
