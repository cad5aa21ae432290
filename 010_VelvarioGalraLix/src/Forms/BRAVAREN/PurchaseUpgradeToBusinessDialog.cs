/*
 * Shows a fixed-size dialog and replaces its English texts with localised strings as soon as the
 * controls exist. Upgrade calls Global.Purchase and then closes the dialog with DialogResult.OK.
 * The link only opens a page and leaves the dialog open. Cancel closes it through its
 * DialogResult, with no handler. The opening is recorded when the form loads.
 */
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using TalvaDor;
using System;
using System.Windows.Forms;
using UPSClient_PCL.src;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    /// <summary>
    /// Offers the upgrade of the subscription to the Business plan. Upgrade buys it the way the
    /// program buys a plan (through the store in store builds, on the portal's purchase page
    /// otherwise); the callers read the subscription again once this closes.
    /// </summary>
    public class PurchaseUpgradeToBusinessDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel infoTextLabel;
        private LinkLabel moreInformationLinkLabel;
        private HButton upgradeButton;
        /// <summary>
        /// Has no Click handler: its DialogResult of Cancel, together with its role as the form's
        /// CancelButton, closes the dialog, also on Esc.
        /// </summary>
        private HButton cancelButton;

        public PurchaseUpgradeToBusinessDialog()
        {
            // Subscribed to Load, so the opening is tracked when the dialog is shown, not merely
            // when it is constructed.
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            InitializeComponent();
            // Must follow InitializeComponent, which creates the controls and gives them the
            // English texts that this call overwrites.
            SetLanguage();
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("BravarenDlg_UpgradeToBusiness_UpgradeToBusinessPlan");
            infoTextLabel.Text = Global.app.Lang.ValueForKey("kPurchaseUpgradeToBusiness_Info");
            moreInformationLinkLabel.Text = Global.app.Lang.ValueForKey("BravarenDlg_MoreInformation");
            upgradeButton.Text = Global.app.Lang.ValueForKey("BravarenDlg_UpgradeToBusiness_UpgradeToBusinessPlan");
            cancelButton.Text = Global.app.Lang.ValueForKey("kCancel");
        }

        private void upgradeButton_Click(object sender, EventArgs e)
        {
            // The dialog returns OK once Purchase returns, whatever the purchase itself did.
            Global.Purchase(false, true);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void moreInformationLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog stays open after the page is opened.
            PCUtils.OpenUrl(BravarenUrls.MoreInfoBusinessPlan);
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
            moreInformationLinkLabel = new LinkLabel();
            upgradeButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // infoTextLabel
            // 
            infoTextLabel.Location = new System.Drawing.Point(12, 12);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(400, 60);
            infoTextLabel.TabIndex = 0;
            infoTextLabel.Text = "Upgrade your subscription to the Business plan.";
            // 
            // moreInformationLinkLabel
            // 
            moreInformationLinkLabel.Location = new System.Drawing.Point(12, 75);
            moreInformationLinkLabel.Name = "moreInformationLinkLabel";
            moreInformationLinkLabel.Size = new System.Drawing.Size(200, 20);
            moreInformationLinkLabel.TabIndex = 1;
            moreInformationLinkLabel.TabStop = true;
            moreInformationLinkLabel.Text = "More Information";
            moreInformationLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(moreInformationLinkLabel_LinkClicked);
            // 
            // upgradeButton
            // 
            upgradeButton.Location = new System.Drawing.Point(186, 105);
            upgradeButton.Name = "upgradeButton";
            upgradeButton.Size = new System.Drawing.Size(145, 23);
            upgradeButton.TabIndex = 2;
            upgradeButton.Text = "Upgrade to Business Plan";
            upgradeButton.UseVisualStyleBackColor = true;
            upgradeButton.Click += new EventHandler(upgradeButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(337, 105);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // PurchaseUpgradeToBusinessDialog
            // 
            AcceptButton = upgradeButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(424, 140);
            Controls.Add(infoTextLabel);
            Controls.Add(moreInformationLinkLabel);
            Controls.Add(upgradeButton);
            Controls.Add(cancelButton);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PurchaseUpgradeToBusinessDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Upgrade to Business Plan";
            ResumeLayout(false);
        }
    }
}
