/*
 * Shows the signed-in account's details and subscription state from Global.UPSEngine, with buttons
 * for purchase, restore, password change, cancel or manage plan, and cancelling a business trial.
 * The constructor builds the layout, sets localized captions in SetLanguage, then fills the values
 * through SetInfo without the enforcement dialog. Each button handler logs a tracking click, then
 * runs a dialog or an engine call, and reloads the view through UpdateInfo when something changed.
 * UpdateInfo disables the buttons and shows the loading image, and only SetInfo enables them and
 * brings the panel back, so each UpdateInfo has to reach SetInfo. The host hooks ShowPurchaseTab
 * and UpdateBackstage to react outside this control.
 */
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support;
using ValdeTra.src.support.Tracking;
using System;
using System.Drawing;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// Uses fixed pixel positions: the value rows sit inside accountInfoPanel 25 pixels apart, and
    /// the action buttons with their description labels sit below it 100 pixels apart. SetInfo
    /// moves these buttons and labels in the store build.
    /// </summary>
    public class AccountInfoControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised by the purchase button only outside the store build; it may be left null, and
        /// then the click only records tracking.
        /// </summary>
        public System.Action ShowPurchaseTab;
        /// <summary>
        /// Raised after the manage-plan dialog reports a plan change, so the host can refresh the
        /// rest of the backstage; it may be null.
        /// </summary>
        public System.Action UpdateBackstage;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX labelXAccountInfo;
        private DevComponents.DotNetBar.LabelX labelXEmail;
        private DevComponents.DotNetBar.LabelX labelXEmailValue;
        private DevComponents.DotNetBar.LabelX labelXName;
        private DevComponents.DotNetBar.LabelX labelXNameValue;
        private DevComponents.DotNetBar.LabelX labelXRole;
        private DevComponents.DotNetBar.LabelX labelXRoleValue;
        private DevComponents.DotNetBar.LabelX labelXAdmin;
        private DevComponents.DotNetBar.LabelX labelXAdminValue;
        private DevComponents.DotNetBar.LabelX labelXSubscriptionType;
        /// <summary>
        /// Shows the remaining-days text, which SetInfo colours red when it reads "expired" in any
        /// letter case and green otherwise.
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelXSubscriptionTypeDaysLeft;
        private DevComponents.DotNetBar.LabelX labelXSubscriptionTypeValue;
        private DevComponents.DotNetBar.LabelX labelXSubscriptionStartDate;
        private DevComponents.DotNetBar.LabelX labelXSubscriptionStartDateValue;
        private DevComponents.DotNetBar.LabelX labelXSubscriptionEndDate;
        private DevComponents.DotNetBar.LabelX labelXSubscriptionEndDateValue;
        private DevComponents.DotNetBar.LabelX labelXQtPurchased;
        private DevComponents.DotNetBar.LabelX labelXQtPurchasedValue;
        private DevComponents.DotNetBar.LabelX labelXQtAssigned;
        private DevComponents.DotNetBar.LabelX labelXQtAssignedValue;
        private DevComponents.DotNetBar.LabelX labelXQtAvailable;
        private DevComponents.DotNetBar.LabelX labelXQtAvailableValue;
        private DevComponents.DotNetBar.ButtonX buttonXPurchase;
        private DevComponents.DotNetBar.LabelX labelXPurchase;
        private DevComponents.DotNetBar.ButtonX buttonXRestoreSubscription;
        private DevComponents.DotNetBar.LabelX labelXRestoreSubscription;
        private DevComponents.DotNetBar.ButtonX buttonXChangePassword;
        private DevComponents.DotNetBar.LabelX labelXChangePassword;
        private DevComponents.DotNetBar.ButtonX buttonXCancelSubscription;
        private DevComponents.DotNetBar.LabelX labelXCancelSubscription;
        private DevComponents.DotNetBar.ButtonX buttonXCancelBusinessTrial;
        private DevComponents.DotNetBar.LabelX labelXCancelBusinessTrial;
        /// <summary>
        /// Holds all label and value rows; it is hidden while data loads.
        /// </summary>
        private System.Windows.Forms.Panel accountInfoPanel;
        /// <summary>
        /// Takes the panel's place between UpdateInfo and SetInfo.
        /// </summary>
        private System.Windows.Forms.PictureBox loadingPictureBox;

        public AccountInfoControl()
        {
            // Passing true to SetInfo keeps the enforcement dialog from opening while the control
            // is still being built. The values come from data UPSEngine already holds, because no
            // server refresh happens here.
            InitializeComponent();
            SetLanguage();
            SetInfo(true);
        }
        /// <summary>
        /// Field captions get a trailing colon. Each description label beside a button is built by
        /// AccountControl.GetBackstageDetailsText from a title key and a line key.
        /// </summary>
        private void SetLanguage()
        {
            labelXAccountInfo.Text = Global.lang.ValueForKey("kFileAccount_AccountInfo") + ":";
            labelXEmail.Text = Global.lang.ValueForKey("kFile_Share_Email") + ":";
            labelXName.Text = Global.lang.ValueForKey("BravarenDlg_ImportTeamMembers_Name") + ":";
            labelXRole.Text = Global.lang.ValueForKey("BravarenDlg_ManageTeamMembers_Role") + ":";
            labelXAdmin.Text = Global.lang.ValueForKey("kFileAccount_Admin") + ":";
            labelXSubscriptionType.Text = Global.lang.ValueForKey("kFileAccount_SubscrType") + ":";
            labelXSubscriptionStartDate.Text = Global.lang.ValueForKey("kFileAccount_SubscrStart") + ":";
            labelXSubscriptionEndDate.Text = Global.lang.ValueForKey("kFileAccount_SubscrEnd") + ":";
            labelXQtPurchased.Text = Global.lang.ValueForKey("kFileAccount_QtyPurc") + ":";
            labelXQtAssigned.Text = Global.lang.ValueForKey("kFileAccount_QtyAssigned") + ":";
            labelXQtAvailable.Text = Global.lang.ValueForKey("kFileAccount_QtyAvailable") + ":";
            buttonXPurchase.Text = Global.lang.ValueForKey("kLicense_Purchase");
            labelXPurchase.Text = AccountControl.GetBackstageDetailsText("kLicense_Purchase", "kFileAccount_Purchase_Line");
            buttonXRestoreSubscription.Text = Global.lang.ValueForKey("kUPS_RestoreSubscription");
            labelXRestoreSubscription.Text = AccountControl.GetBackstageDetailsText("kUPS_RestoreSubscription", "kFileAccount_RestoreSubscr_Line");
            buttonXChangePassword.Text = Global.lang.ValueForKey("kFileAccount_ChangePassword");
            labelXChangePassword.Text = AccountControl.GetBackstageDetailsText("kFileAccount_ChangePassword", "kFileAccount_ChangePassword_Line");
            // The button reads manage plan when a subscription response exists and either
            // IsStripePaymentMethod or auto-renew is on; with no response it reads cancel. SetInfo
            // repeats this test, so the caption follows later data.
            buttonXCancelSubscription.Text = (Global.UPSEngine.SubscriptionResponse != null && (Global.UPSEngine.SubscriptionResponse.IsStripePaymentMethod || Global.UPSEngine.IsAutoRenewEnabled())) ? Global.lang.ValueForKey("kFileAccount_ManagePlan") : Global.lang.ValueForKey("kFileAccount_CancelSubscr");
            labelXCancelSubscription.Text = (Global.UPSEngine.SubscriptionResponse != null && (Global.UPSEngine.SubscriptionResponse.IsStripePaymentMethod || Global.UPSEngine.IsAutoRenewEnabled())) ? AccountControl.GetBackstageDetailsText("kFileAccount_ManagePlan", "kFileAccount_ManagePlan_Line") : AccountControl.GetBackstageDetailsText("kFileAccount_CancelSubscr", "kFileAccount_CancelSubscr_Line");
            buttonXCancelBusinessTrial.Text = Global.lang.ValueForKey("kFileAccount_CancelBusinessTrial");
            labelXCancelBusinessTrial.Text = AccountControl.GetBackstageDetailsText("kFileAccount_CancelBusinessTrial", "kFileAccount_CancelBusinessTrial_Line");
        }

        private void buttonXPurchase_Click(object sender, EventArgs e)
        {
            Tracking.Track_ClickFromBackstage(Tracking.BackstageButtons.buyFromAcoountInfoTab);
            // In the store build a purchase goes straight to Global.Purchase, and the host's
            // purchase tab is not opened.
            if (Global.InStore)
            {
                Global.Purchase(false, false);
                return;
            }
            ShowPurchaseTab?.Invoke();
        }

        private void buttonXRestoreSubscription_Click(object sender, EventArgs e)
        {
            Tracking.Track_ClickFromBackstage(Tracking.BackstageButtons.restoreSubscription);
            // The server refresh runs synchronously on the UI thread. The returned view model
            // tells whether it worked and whether the engine already showed an error box.
            var refreshViewModel = Global.UPSEngine.RefreshSubscriptionFromServer(false, false, false);
            // A box appears only when the engine showed none, so this handler adds at most one
            // message per click. A success also reloads the view with enforcement allowed.
            if (refreshViewModel.RefreshWasSuccessful && !refreshViewModel.ErrorMessageWasAlreadyDisplayed)
            {
                UpdateInfo(false);
                EltaVo.ErrorHandler.ShowMessage(Global.app.Lang.ValueForKey("kUPS_SubscriptionRestored"), System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxButtons.OK, null);
            }
            else if (!refreshViewModel.RefreshWasSuccessful && !refreshViewModel.ErrorMessageWasAlreadyDisplayed)
            {
                EltaVo.ErrorHandler.ShowMessage(Global.lang.ValueForKey("kUPS_AccessSubscriptionProblem") + " " + Global.lang.ValueForKey("kUPS_PleaseCheckInternet"), System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxButtons.OK, null);
            }
        }

        private void buttonXChangePassword_Click(object sender, EventArgs e)
        {
            Tracking.Track_ClickFromBackstage(Tracking.BackstageButtons.changePassword);
            ChangePasswordDialog dialog = new ChangePasswordDialog();
            // The dialog is modal, and the account view is not reloaded after it closes.
            dialog.ShowDialog();
        }

        private void buttonXCancelSubscription_Click(object sender, EventArgs e)
        {
            Tracking.Track_ClickFromBackstage(Tracking.BackstageButtons.backstageCancelSubscription);
            // Reads SubscriptionResponse without a null check; SetInfo shows this button only when
            // a response existed at its last run.
            bool stripePaymentMethod = Global.UPSEngine.SubscriptionResponse.IsStripePaymentMethod;
            // True for a trial that was not started while a purchase existed.
            bool businessCancelMessage = Global.UPSEngine.SubscriptionResponse.IsTrial == true && Global.UPSEngine.SubscriptionResponse.BussinesTrialWhilePurchased != true;
            bool isAutomaticRenewableEnabled = Global.UPSEngine.IsAutoRenewEnabled();
            // The manage-plan dialog opens when IsStripePaymentMethod and auto-renew are both on,
            // or when IsStripePaymentMethod is off and the subscription is not such a trial. For
            // example, IsStripePaymentMethod on with auto-renew off falls through to
            // CancelSubscriptionDialog.
            if ((stripePaymentMethod && isAutomaticRenewableEnabled) || (!stripePaymentMethod && !businessCancelMessage))
            {
                ManagePlanDialog managePlanDialog = new ManagePlanDialog();
                managePlanDialog.ShowDialog();
                // After a plan change, shows the dialog's text, refreshes from the server, then
                // reloads this view, the app's license UI and the host through UpdateBackstage.
                if (managePlanDialog.ShowChangePlan)
                {
                    System.Windows.Forms.MessageBox.Show(managePlanDialog.ChangePlanText, "Plan changed successfully.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    Global.UPSEngine.RefreshSubscriptionFromServer(false, false, false);
                    UpdateInfo(false);
                    Global.app.UpdateLicenseUI();
                    UpdateBackstage?.Invoke();
                }
                // Checked separately from the block above, so both refresh blocks can run for one
                // dialog.
                if (managePlanDialog.PlanWasChanged || managePlanDialog.SubscriptionWasCanceled)
                {
                    Global.UPSEngine.RefreshSubscriptionFromServer(false, false, false);
                    UpdateInfo(false);
                }
                // The billing dialog opens only after the manage-plan dialog has closed.
                if (managePlanDialog.ShowBillingDialog ==true)
                {
                    if (managePlanDialog.ShowBillingDialog == true)
                    {
                        BillingDialog billingDialog = new BillingDialog();
                        billingDialog.ShowDialog();
                    }
                }
                // Returning here keeps the cancel dialog below from opening as well.
                return;
            }

            CancelSubscriptionDialog cancelSubscriptionDialog = new CancelSubscriptionDialog();
            cancelSubscriptionDialog.ShowDialog();
            // The view reloads only when the dialog reports a cancellation; otherwise it stays as
            // it was.
            if (cancelSubscriptionDialog.SubscriptionWasCanceled)
            {
                Global.UPSEngine.RefreshSubscriptionFromServer(false, false, false);
                UpdateInfo(false);
            }
        }

        private void buttonXCancelBusinessTrial_Click(object sender, EventArgs e)
        {
            Tracking.Track_ClickFromBackstage(Tracking.BackstageButtons.cancelBusinessTrial);
            // Cancels with no confirmation, then pulls fresh data before redrawing; the refresh
            // result is not checked here.
            Global.UPSEngine.CancelBusinessTrial();
            Global.UPSEngine.RefreshSubscriptionFromServer(false, false, false);
            UpdateInfo(false);
        }

        /// <summary>
        /// Switches all five action buttons together: UpdateInfo turns them off and SetInfo turns
        /// them back on.
        /// </summary>
        private void SetButtonsAccesibility(bool enabled)
        {
            buttonXCancelBusinessTrial.Enabled = enabled;
            buttonXCancelSubscription.Enabled = enabled;
            buttonXChangePassword.Enabled = enabled;
            buttonXPurchase.Enabled = enabled;
            buttonXRestoreSubscription.Enabled = enabled;
        }
        /// <summary>
        /// The flag passes through to SetInfo, and with false the enforcement dialog may open.
        /// </summary>
        public void UpdateInfo(bool dontShowEnforcement = false)
        {
            SetButtonsAccesibility(false);

            accountInfoPanel.Visible = false;
            loadingPictureBox.Visible = true;
            try
            {
                // RefreshSubscriptionInfo receives SetInfo as its callback. If it throws, SetInfo
                // runs at once on the data already held, so the buttons and the panel still come
                // back.
                Global.app.RefreshSubscriptionInfo(() => SetInfo(dontShowEnforcement));
            }
            catch (Exception)
            {
                SetInfo(dontShowEnforcement);
            }
        }
        public void SetInfo(bool dontShowEnforcement = false)
        {
            labelXEmailValue.Text = Global.UPSEngine.Email;
            labelXNameValue.Text = Global.UPSEngine.GetName();
            labelXRoleValue.Text = Global.UPSEngine.GetRole();
            labelXAdminValue.Text = Global.UPSEngine.IsAdmin().ToString();
            // Appends " Trial ", with spaces on both sides, to the plan name while IsInTrial is
            // true.
            labelXSubscriptionTypeValue.Text = Global.GetPlan() + (Global.UPSEngine.IsInTrial() ? " Trial " : string.Empty);
            labelXSubscriptionTypeDaysLeft.Text = Global.UPSEngine.GetRemainingDays();
            // The comparison is case-insensitive: "Expired" turns red, while "12 days left" stays
            // green.
            labelXSubscriptionTypeDaysLeft.ForeColor = labelXSubscriptionTypeDaysLeft.Text.ToLowerInvariant() == "expired" ? Color.Red : Color.Green;
            labelXSubscriptionStartDateValue.Text = Global.UPSEngine.GetStartDate();
            labelXSubscriptionEndDateValue.Text = Global.UPSEngine.GetEndDate();
            labelXQtPurchasedValue.Text = Global.UPSEngine.GetQtyPurchased().ToString();
            labelXQtAssignedValue.Text = Global.UPSEngine.GetQtyAssigned().ToString();
            labelXQtAvailableValue.Text = Global.UPSEngine.GetQtyAvailableString();

            // The cancel pair is shown only when CreditCardRequired and auto-renew agree: no card
            // and no auto-renew, or a card with auto-renew. A card with auto-renew off, or a null
            // response, hides it.
            bool noCardNoAutoRenew = Global.UPSEngine.SubscriptionResponse != null && Global.UPSEngine.SubscriptionResponse.CreditCardRequired == false && Global.UPSEngine.IsAutoRenewEnabled() == false;
            bool cardWithAutoRenew = Global.UPSEngine.SubscriptionResponse != null && Global.UPSEngine.SubscriptionResponse.CreditCardRequired == true && Global.UPSEngine.IsAutoRenewEnabled() == true;
            bool autoRenew = noCardNoAutoRenew || cardWithAutoRenew;

            buttonXCancelSubscription.Visible = autoRenew;
            labelXCancelSubscription.Visible = autoRenew;
            // Shown only to admins whose business subscription started while a standard one was
            // purchased.
            buttonXCancelBusinessTrial.Visible = Global.UPSEngine.IsAdmin() && Global.UPSEngine.WasBussinessSubscriptionStartedWhileStandardPurchased();
            labelXCancelBusinessTrial.Visible = Global.UPSEngine.IsAdmin() && Global.UPSEngine.WasBussinessSubscriptionStartedWhileStandardPurchased();

            // Uses the same caption rule as SetLanguage, re-applied because the subscription data
            // may have changed.
            buttonXCancelSubscription.Text = (Global.UPSEngine.SubscriptionResponse != null && (Global.UPSEngine.SubscriptionResponse.IsStripePaymentMethod || Global.UPSEngine.IsAutoRenewEnabled())) ? Global.lang.ValueForKey("kFileAccount_ManagePlan") : Global.lang.ValueForKey("kFileAccount_CancelSubscr");
            labelXCancelSubscription.Text = (Global.UPSEngine.SubscriptionResponse != null && (Global.UPSEngine.SubscriptionResponse.IsStripePaymentMethod || Global.UPSEngine.IsAutoRenewEnabled())) ? AccountControl.GetBackstageDetailsText("kFileAccount_ManagePlan", "kFileAccount_ManagePlan_Line") : AccountControl.GetBackstageDetailsText("kFileAccount_CancelSubscr", "kFileAccount_CancelSubscr_Line");

            // Store build: purchase is hidden, restore takes its slot, and the others stack below
            // it. Each new Y is the previous Y plus the control's height plus 20; for the buttons,
            // restore moves to 325, change password to 425 and business trial to 525.
            if (Global.InStore == true)
            {
                // Subscriptions bought through the store hide the cancel pair.
                if (UPSHelper.Instance.IsSubscriptionFromStore())
                {
                    buttonXCancelSubscription.Visible = false;
                    labelXCancelSubscription.Visible = false;
                }
                buttonXPurchase.Visible = false;
                labelXPurchase.Visible = false;
                buttonXRestoreSubscription.Location = buttonXPurchase.Location;
                labelXRestoreSubscription.Location = labelXPurchase.Location;
                buttonXChangePassword.Location = new System.Drawing.Point(buttonXRestoreSubscription.Location.X, buttonXRestoreSubscription.Location.Y + buttonXChangePassword.Height + 20);
                labelXChangePassword.Location = new System.Drawing.Point(labelXRestoreSubscription.Location.X, labelXRestoreSubscription.Location.Y + labelXChangePassword.Height + 20);
                buttonXCancelBusinessTrial.Location = new System.Drawing.Point(buttonXChangePassword.Location.X, buttonXChangePassword.Location.Y + buttonXCancelBusinessTrial.Height + 20);
                labelXCancelBusinessTrial.Location = new System.Drawing.Point(labelXChangePassword.Location.X, labelXChangePassword.Location.Y + labelXCancelBusinessTrial.Height + 20);
                // Cancel goes below the business-trial button when that button is visible (Y 625),
                // or takes its slot otherwise (Y 525).
                if (!UPSHelper.Instance.IsSubscriptionFromStore())
                {
                    if (buttonXCancelBusinessTrial.Visible == false)
                    {
                        buttonXCancelSubscription.Location = new System.Drawing.Point(buttonXChangePassword.Location.X, buttonXChangePassword.Location.Y + buttonXCancelBusinessTrial.Height + 20);
                        labelXCancelSubscription.Location = new System.Drawing.Point(labelXChangePassword.Location.X, labelXChangePassword.Location.Y + labelXCancelBusinessTrial.Height + 20);
                    }
                    else
                    {
                        buttonXCancelSubscription.Location = new System.Drawing.Point(buttonXCancelBusinessTrial.Location.X, buttonXCancelBusinessTrial.Location.Y + buttonXCancelBusinessTrial.Height + 20);
                        labelXCancelSubscription.Location = new System.Drawing.Point(labelXCancelBusinessTrial.Location.X, labelXCancelBusinessTrial.Location.Y + labelXCancelBusinessTrial.Height + 20);
                    }
                }
            }


            // Runs only after every value has been written, so the buttons never act on a
            // half-filled view.
            SetButtonsAccesibility(true);

            accountInfoPanel.Visible = true;
            loadingPictureBox.Visible = false;

            // Runs last, once the view is filled, and only when enforcement is on and the caller
            // did not suppress it.
            if(Global.SubscriptionEnforcement && !dontShowEnforcement)
            {
                UPSHelper.Instance.ShowEnforcementDialog(false); 
            }
        }

        /// <summary>
        /// Disposes the components container when it exists, then the base control and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout with placeholder texts that SetLanguage and SetInfo overwrite.
        /// The business-trial pair starts hidden at the same spot as the cancel pair, and layout
        /// stays suspended until all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labelXAccountInfo = new DevComponents.DotNetBar.LabelX();
            this.labelXEmail = new DevComponents.DotNetBar.LabelX();
            this.labelXEmailValue = new DevComponents.DotNetBar.LabelX();
            this.labelXName = new DevComponents.DotNetBar.LabelX();
            this.labelXNameValue = new DevComponents.DotNetBar.LabelX();
            this.labelXRole = new DevComponents.DotNetBar.LabelX();
            this.labelXRoleValue = new DevComponents.DotNetBar.LabelX();
            this.labelXAdmin = new DevComponents.DotNetBar.LabelX();
            this.labelXAdminValue = new DevComponents.DotNetBar.LabelX();
            this.labelXSubscriptionType = new DevComponents.DotNetBar.LabelX();
            this.labelXSubscriptionTypeDaysLeft = new DevComponents.DotNetBar.LabelX();
            this.labelXSubscriptionTypeValue = new DevComponents.DotNetBar.LabelX();
            this.labelXSubscriptionStartDate = new DevComponents.DotNetBar.LabelX();
            this.labelXSubscriptionStartDateValue = new DevComponents.DotNetBar.LabelX();
            this.labelXSubscriptionEndDate = new DevComponents.DotNetBar.LabelX();
            this.labelXSubscriptionEndDateValue = new DevComponents.DotNetBar.LabelX();
            this.labelXQtPurchased = new DevComponents.DotNetBar.LabelX();
            this.labelXQtPurchasedValue = new DevComponents.DotNetBar.LabelX();
            this.labelXQtAssigned = new DevComponents.DotNetBar.LabelX();
            this.labelXQtAssignedValue = new DevComponents.DotNetBar.LabelX();
            this.labelXQtAvailable = new DevComponents.DotNetBar.LabelX();
            this.labelXQtAvailableValue = new DevComponents.DotNetBar.LabelX();
            this.buttonXPurchase = new DevComponents.DotNetBar.ButtonX();
            this.labelXPurchase = new DevComponents.DotNetBar.LabelX();
            this.buttonXRestoreSubscription = new DevComponents.DotNetBar.ButtonX();
            this.labelXRestoreSubscription = new DevComponents.DotNetBar.LabelX();
            this.buttonXChangePassword = new DevComponents.DotNetBar.ButtonX();
            this.labelXChangePassword = new DevComponents.DotNetBar.LabelX();
            this.buttonXCancelSubscription = new DevComponents.DotNetBar.ButtonX();
            this.labelXCancelSubscription = new DevComponents.DotNetBar.LabelX();
            this.buttonXCancelBusinessTrial = new DevComponents.DotNetBar.ButtonX();
            this.labelXCancelBusinessTrial = new DevComponents.DotNetBar.LabelX();
            this.loadingPictureBox = new System.Windows.Forms.PictureBox();
            this.accountInfoPanel = new System.Windows.Forms.Panel();
            this.components = new System.ComponentModel.Container();

            this.labelXAccountInfo.BackColor = System.Drawing.Color.White;
            this.labelXAccountInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXAccountInfo.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.labelXAccountInfo.ForeColor = System.Drawing.Color.Gray;
            this.labelXAccountInfo.Location = new System.Drawing.Point(0, 0);
            this.labelXAccountInfo.Name = "labelXAccountInfo";
            this.labelXAccountInfo.SingleLineColor = System.Drawing.Color.White;
            this.labelXAccountInfo.Size = new System.Drawing.Size(303, 54);
            this.labelXAccountInfo.TabIndex = 0;
            this.labelXAccountInfo.Text = "Account Information";
            this.labelXAccountInfo.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXAccountInfo.AutoSize = true;

            this.labelXEmail.BackColor = System.Drawing.Color.White;
            this.labelXEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXEmail.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXEmail.ForeColor = System.Drawing.Color.Black;
            this.labelXEmail.Location = new System.Drawing.Point(0, 0);
            this.labelXEmail.Name = "labelXEmail";
            this.labelXEmail.SingleLineColor = System.Drawing.Color.White;
            this.labelXEmail.Size = new System.Drawing.Size(150, 20);
            this.labelXEmail.TabIndex = 1;
            this.labelXEmail.Text = "Email:";

            this.labelXEmailValue.BackColor = System.Drawing.Color.White;
            this.labelXEmailValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXEmailValue.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXEmailValue.ForeColor = System.Drawing.Color.Black;
            this.labelXEmailValue.Location = new System.Drawing.Point(170, 0);
            this.labelXEmailValue.Name = "labelXEmailValue";
            this.labelXEmailValue.SingleLineColor = System.Drawing.Color.White;
            this.labelXEmailValue.Size = new System.Drawing.Size(200, 20);
            this.labelXEmailValue.TabIndex = 2;
            this.labelXEmailValue.Text = "jane.sample@company.example";

            this.labelXName.BackColor = System.Drawing.Color.White;
            this.labelXName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXName.ForeColor = System.Drawing.Color.Black;
            this.labelXName.Location = new System.Drawing.Point(0, 25);
            this.labelXName.Name = "labelXName";
            this.labelXName.SingleLineColor = System.Drawing.Color.White;
            this.labelXName.Size = new System.Drawing.Size(150, 20);
            this.labelXName.TabIndex = 3;
            this.labelXName.Text = "Name:";

            this.labelXNameValue.BackColor = System.Drawing.Color.White;
            this.labelXNameValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXNameValue.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXNameValue.ForeColor = System.Drawing.Color.Black;
            this.labelXNameValue.Location = new System.Drawing.Point(170, 25);
            this.labelXNameValue.Name = "labelXNameValue";
            this.labelXNameValue.SingleLineColor = System.Drawing.Color.White;
            this.labelXNameValue.Size = new System.Drawing.Size(150, 20);
            this.labelXNameValue.TabIndex = 4;
            this.labelXNameValue.Text = "Jane Sample";

            this.labelXRole.BackColor = System.Drawing.Color.White;
            this.labelXRole.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXRole.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXRole.ForeColor = System.Drawing.Color.Black;
            this.labelXRole.Location = new System.Drawing.Point(0, 50);
            this.labelXRole.Name = "labelXRole";
            this.labelXRole.SingleLineColor = System.Drawing.Color.White;
            this.labelXRole.Size = new System.Drawing.Size(150, 20);
            this.labelXRole.TabIndex = 5;
            this.labelXRole.Text = "Role:";

            this.labelXRoleValue.BackColor = System.Drawing.Color.White;
            this.labelXRoleValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXRoleValue.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXRoleValue.ForeColor = System.Drawing.Color.Black;
            this.labelXRoleValue.Location = new System.Drawing.Point(170, 50);
            this.labelXRoleValue.Name = "labelXRoleValue";
            this.labelXRoleValue.SingleLineColor = System.Drawing.Color.White;
            this.labelXRoleValue.Size = new System.Drawing.Size(150, 20);
            this.labelXRoleValue.TabIndex = 6;
            this.labelXRoleValue.Text = "Editor";

            this.labelXAdmin.BackColor = System.Drawing.Color.White;
            this.labelXAdmin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXAdmin.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXAdmin.ForeColor = System.Drawing.Color.Black;
            this.labelXAdmin.Location = new System.Drawing.Point(0, 75);
            this.labelXAdmin.Name = "labelXAdmin";
            this.labelXAdmin.SingleLineColor = System.Drawing.Color.White;
            this.labelXAdmin.Size = new System.Drawing.Size(150, 20);
            this.labelXAdmin.TabIndex = 7;
            this.labelXAdmin.Text = "Admin:";

            this.labelXAdminValue.BackColor = System.Drawing.Color.White;
            this.labelXAdminValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXAdminValue.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXAdminValue.ForeColor = System.Drawing.Color.Black;
            this.labelXAdminValue.Location = new System.Drawing.Point(170, 75);
            this.labelXAdminValue.Name = "labelXAdminValue";
            this.labelXAdminValue.SingleLineColor = System.Drawing.Color.White;
            this.labelXAdminValue.Size = new System.Drawing.Size(150, 20);
            this.labelXAdminValue.TabIndex = 8;
            this.labelXAdminValue.Text = "false";

            this.labelXSubscriptionType.BackColor = System.Drawing.Color.White;
            this.labelXSubscriptionType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSubscriptionType.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXSubscriptionType.ForeColor = System.Drawing.Color.Black;
            this.labelXSubscriptionType.Location = new System.Drawing.Point(0, 100);
            this.labelXSubscriptionType.Name = "labelXSubscriptionType";
            this.labelXSubscriptionType.SingleLineColor = System.Drawing.Color.White;
            this.labelXSubscriptionType.Size = new System.Drawing.Size(150, 20);
            this.labelXSubscriptionType.TabIndex = 9;
            this.labelXSubscriptionType.Text = "Subscription Type:";

            this.labelXSubscriptionTypeValue.BackColor = System.Drawing.Color.White;
            this.labelXSubscriptionTypeValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSubscriptionTypeValue.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXSubscriptionTypeValue.ForeColor = System.Drawing.Color.Black;
            this.labelXSubscriptionTypeValue.Location = new System.Drawing.Point(170, 100);
            this.labelXSubscriptionTypeValue.Name = "labelXSubscriptionTypeValue";
            this.labelXSubscriptionTypeValue.SingleLineColor = System.Drawing.Color.White;
            this.labelXSubscriptionTypeValue.Size = new System.Drawing.Size(100, 20);
            this.labelXSubscriptionTypeValue.TabIndex = 10;
            this.labelXSubscriptionTypeValue.Text = "Business";

            this.labelXSubscriptionTypeDaysLeft.BackColor = System.Drawing.Color.White;
            this.labelXSubscriptionTypeDaysLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSubscriptionTypeDaysLeft.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.labelXSubscriptionTypeDaysLeft.ForeColor = System.Drawing.Color.Green;
            this.labelXSubscriptionTypeDaysLeft.Location = new System.Drawing.Point(300, 100);
            this.labelXSubscriptionTypeDaysLeft.Name = "labelXSubscriptionTypeDaysLeft";
            this.labelXSubscriptionTypeDaysLeft.SingleLineColor = System.Drawing.Color.White;
            this.labelXSubscriptionTypeDaysLeft.Size = new System.Drawing.Size(150, 20);
            this.labelXSubscriptionTypeDaysLeft.TextAlignment = System.Drawing.StringAlignment.Near;
            this.labelXSubscriptionTypeDaysLeft.TabIndex = 11;
            this.labelXSubscriptionTypeDaysLeft.Text = "610 days left";

            this.labelXSubscriptionStartDate.BackColor = System.Drawing.Color.White;
            this.labelXSubscriptionStartDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSubscriptionStartDate.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXSubscriptionStartDate.ForeColor = System.Drawing.Color.Black;
            this.labelXSubscriptionStartDate.Location = new System.Drawing.Point(0, 125);
            this.labelXSubscriptionStartDate.Name = "labelXSubscriptionStartDate";
            this.labelXSubscriptionStartDate.SingleLineColor = System.Drawing.Color.White;
            this.labelXSubscriptionStartDate.Size = new System.Drawing.Size(150, 20);
            this.labelXSubscriptionStartDate.TabIndex = 12;
            this.labelXSubscriptionStartDate.Text = "Subscription Start Date:";

            this.labelXSubscriptionStartDateValue.BackColor = System.Drawing.Color.White;
            this.labelXSubscriptionStartDateValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSubscriptionStartDateValue.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXSubscriptionStartDateValue.ForeColor = System.Drawing.Color.Black;
            this.labelXSubscriptionStartDateValue.Location = new System.Drawing.Point(170, 125);
            this.labelXSubscriptionStartDateValue.Name = "labelXSubscriptionStartDateValue";
            this.labelXSubscriptionStartDateValue.SingleLineColor = System.Drawing.Color.White;
            this.labelXSubscriptionStartDateValue.Size = new System.Drawing.Size(150, 20);
            this.labelXSubscriptionStartDateValue.TabIndex = 13;
            this.labelXSubscriptionStartDateValue.Text = "18 December 2018";

            this.labelXSubscriptionEndDate.BackColor = System.Drawing.Color.White;
            this.labelXSubscriptionEndDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSubscriptionEndDate.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXSubscriptionEndDate.ForeColor = System.Drawing.Color.Black;
            this.labelXSubscriptionEndDate.Location = new System.Drawing.Point(0, 150);
            this.labelXSubscriptionEndDate.Name = "labelXSubscriptionEndDate";
            this.labelXSubscriptionEndDate.SingleLineColor = System.Drawing.Color.White;
            this.labelXSubscriptionEndDate.Size = new System.Drawing.Size(150, 20);
            this.labelXSubscriptionEndDate.TabIndex = 14;
            this.labelXSubscriptionEndDate.Text = "Subscription End Date:";

            this.labelXSubscriptionEndDateValue.BackColor = System.Drawing.Color.White;
            this.labelXSubscriptionEndDateValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSubscriptionEndDateValue.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXSubscriptionEndDateValue.ForeColor = System.Drawing.Color.Black;
            this.labelXSubscriptionEndDateValue.Location = new System.Drawing.Point(170, 150);
            this.labelXSubscriptionEndDateValue.Name = "labelXSubscriptionEndDateValue";
            this.labelXSubscriptionEndDateValue.SingleLineColor = System.Drawing.Color.White;
            this.labelXSubscriptionEndDateValue.Size = new System.Drawing.Size(150, 20);
            this.labelXSubscriptionEndDateValue.TabIndex = 15;
            this.labelXSubscriptionEndDateValue.Text = "18 January 2022";

            this.labelXQtPurchased.BackColor = System.Drawing.Color.White;
            this.labelXQtPurchased.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXQtPurchased.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXQtPurchased.ForeColor = System.Drawing.Color.Black;
            this.labelXQtPurchased.Location = new System.Drawing.Point(0, 175);
            this.labelXQtPurchased.Name = "labelXQtPurchased";
            this.labelXQtPurchased.SingleLineColor = System.Drawing.Color.White;
            this.labelXQtPurchased.Size = new System.Drawing.Size(150, 20);
            this.labelXQtPurchased.TabIndex = 16;
            this.labelXQtPurchased.Text = "Quantity Purchased:";

            this.labelXQtPurchasedValue.BackColor = System.Drawing.Color.White;
            this.labelXQtPurchasedValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXQtPurchasedValue.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXQtPurchasedValue.ForeColor = System.Drawing.Color.Black;
            this.labelXQtPurchasedValue.Location = new System.Drawing.Point(170, 175);
            this.labelXQtPurchasedValue.Name = "labelXQtPurchasedValue";
            this.labelXQtPurchasedValue.SingleLineColor = System.Drawing.Color.White;
            this.labelXQtPurchasedValue.Size = new System.Drawing.Size(150, 20);
            this.labelXQtPurchasedValue.TabIndex = 17;
            this.labelXQtPurchasedValue.Text = "15";

            this.labelXQtAssigned.BackColor = System.Drawing.Color.White;
            this.labelXQtAssigned.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXQtAssigned.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXQtAssigned.ForeColor = System.Drawing.Color.Black;
            this.labelXQtAssigned.Location = new System.Drawing.Point(0, 200);
            this.labelXQtAssigned.Name = "labelXQtAssigned";
            this.labelXQtAssigned.SingleLineColor = System.Drawing.Color.White;
            this.labelXQtAssigned.Size = new System.Drawing.Size(150, 20);
            this.labelXQtAssigned.TabIndex = 18;
            this.labelXQtAssigned.Text = "Quantitiy Assigned:";

            this.labelXQtAssignedValue.BackColor = System.Drawing.Color.White;
            this.labelXQtAssignedValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXQtAssignedValue.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXQtAssignedValue.ForeColor = System.Drawing.Color.Black;
            this.labelXQtAssignedValue.Location = new System.Drawing.Point(170, 200);
            this.labelXQtAssignedValue.Name = "labelXQtAssignedValue";
            this.labelXQtAssignedValue.SingleLineColor = System.Drawing.Color.White;
            this.labelXQtAssignedValue.Size = new System.Drawing.Size(150, 20);
            this.labelXQtAssignedValue.TabIndex = 19;
            this.labelXQtAssignedValue.Text = "13";

            this.labelXQtAvailable.BackColor = System.Drawing.Color.White;
            this.labelXQtAvailable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXQtAvailable.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXQtAvailable.ForeColor = System.Drawing.Color.Black;
            this.labelXQtAvailable.Location = new System.Drawing.Point(0, 225);
            this.labelXQtAvailable.Name = "labelXQtAvailable";
            this.labelXQtAvailable.SingleLineColor = System.Drawing.Color.White;
            this.labelXQtAvailable.Size = new System.Drawing.Size(150, 20);
            this.labelXQtAvailable.TabIndex = 20;
            this.labelXQtAvailable.Text = "Quantity Available:";

            this.labelXQtAvailableValue.BackColor = System.Drawing.Color.White;
            this.labelXQtAvailableValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXQtAvailableValue.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelXQtAvailableValue.ForeColor = System.Drawing.Color.Black;
            this.labelXQtAvailableValue.Location = new System.Drawing.Point(170, 225);
            this.labelXQtAvailableValue.Name = "labelXQtAvailableValue";
            this.labelXQtAvailableValue.SingleLineColor = System.Drawing.Color.White;
            this.labelXQtAvailableValue.Size = new System.Drawing.Size(150, 20);
            this.labelXQtAvailableValue.TabIndex = 21;
            this.labelXQtAvailableValue.Text = "2";

            this.buttonXPurchase.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXPurchase.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXPurchase.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.buttonXPurchase.Image = Velvario.GalraLix.Properties.Resources.buyNowIcon;
            this.buttonXPurchase.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXPurchase.Location = new System.Drawing.Point(0, 325);
            this.buttonXPurchase.Name = "buttonXPurchase";
            this.buttonXPurchase.Size = new System.Drawing.Size(100, 80);
            this.buttonXPurchase.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXPurchase.TabIndex = 22;
            this.buttonXPurchase.Text = "Purchase";
            this.buttonXPurchase.Click += new System.EventHandler(this.buttonXPurchase_Click);

            this.labelXPurchase.BackColor = System.Drawing.Color.White;
            this.labelXPurchase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPurchase.Location = new System.Drawing.Point(160, 325);
            this.labelXPurchase.Name = "labelXPurchase";
            this.labelXPurchase.Size = new System.Drawing.Size(300, 90);
            this.labelXPurchase.TabIndex = 23;
            this.labelXPurchase.Text = "Purchase<br/>\r\n<font size=\"-3\">Lorem ipsum</font>";
            this.labelXPurchase.TextLineAlignment = System.Drawing.StringAlignment.Near;

            this.buttonXRestoreSubscription.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRestoreSubscription.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRestoreSubscription.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.buttonXRestoreSubscription.Image = Velvario.GalraLix.Properties.Resources.restoreSubscriptionIcon;
            this.buttonXRestoreSubscription.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXRestoreSubscription.Location = new System.Drawing.Point(0, 425);
            this.buttonXRestoreSubscription.Name = "buttonXRestoreSubscription";
            this.buttonXRestoreSubscription.Size = new System.Drawing.Size(100, 80);
            this.buttonXRestoreSubscription.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXRestoreSubscription.TabIndex = 24;
            this.buttonXRestoreSubscription.Text = "Restore Subscription";
            this.buttonXRestoreSubscription.Click += new System.EventHandler(this.buttonXRestoreSubscription_Click);

            this.labelXRestoreSubscription.BackColor = System.Drawing.Color.White;
            this.labelXRestoreSubscription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXRestoreSubscription.Location = new System.Drawing.Point(160, 425);
            this.labelXRestoreSubscription.Name = "labelXRestoreSubscription";
            this.labelXRestoreSubscription.Size = new System.Drawing.Size(300, 90);
            this.labelXRestoreSubscription.TabIndex = 25;
            this.labelXRestoreSubscription.Text = "Restore Subsc<br/>\r\n<font size=\"-3\">Lorem ipsum</font>";
            this.labelXRestoreSubscription.TextLineAlignment = System.Drawing.StringAlignment.Near;

            this.buttonXChangePassword.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXChangePassword.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXChangePassword.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.buttonXChangePassword.Image = Velvario.GalraLix.Properties.Resources.passwordIcon;
            this.buttonXChangePassword.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXChangePassword.Location = new System.Drawing.Point(0, 525);
            this.buttonXChangePassword.Name = "buttonXChangePassword";
            this.buttonXChangePassword.Size = new System.Drawing.Size(100, 80);
            this.buttonXChangePassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXChangePassword.TabIndex = 26;
            this.buttonXChangePassword.Text = "Change Password";
            this.buttonXChangePassword.Click += new System.EventHandler(this.buttonXChangePassword_Click);

            this.labelXChangePassword.BackColor = System.Drawing.Color.White;
            this.labelXChangePassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXChangePassword.Location = new System.Drawing.Point(160, 525);
            this.labelXChangePassword.Name = "labelXChangePassword";
            this.labelXChangePassword.Size = new System.Drawing.Size(300, 90);
            this.labelXChangePassword.TabIndex = 27;
            this.labelXChangePassword.Text = "Change Password<br/>\r\n<font size=\"-3\">Lorem ipsum</font>";
            this.labelXChangePassword.TextLineAlignment = System.Drawing.StringAlignment.Near;

            this.buttonXCancelSubscription.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCancelSubscription.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCancelSubscription.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.buttonXCancelSubscription.Image = Velvario.GalraLix.Properties.Resources.cancelSubscriptionIcon;
            this.buttonXCancelSubscription.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXCancelSubscription.Location = new System.Drawing.Point(0, 625);
            this.buttonXCancelSubscription.Name = "buttonXCancelSubscription";
            this.buttonXCancelSubscription.Size = new System.Drawing.Size(100, 80);
            this.buttonXCancelSubscription.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXCancelSubscription.TabIndex = 28;
            this.buttonXCancelSubscription.Text = "Cancel Subscription";
            this.buttonXCancelSubscription.Click += new System.EventHandler(this.buttonXCancelSubscription_Click);

            this.labelXCancelSubscription.BackColor = System.Drawing.Color.White;
            this.labelXCancelSubscription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCancelSubscription.Location = new System.Drawing.Point(160, 625);
            this.labelXCancelSubscription.Name = "labelXCancelSubscription";
            this.labelXCancelSubscription.Size = new System.Drawing.Size(300, 90);
            this.labelXCancelSubscription.TabIndex = 29;
            this.labelXCancelSubscription.Text = "Cancel Subscription<br/>\r\n<font size=\"-3\">Lorem ipsum</font>";
            this.labelXCancelSubscription.TextLineAlignment = System.Drawing.StringAlignment.Near;

            this.buttonXCancelBusinessTrial.Visible = false;
            this.buttonXCancelBusinessTrial.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCancelBusinessTrial.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCancelBusinessTrial.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.buttonXCancelBusinessTrial.Image = Velvario.GalraLix.Properties.Resources.cancelSubscriptionIcon;
            this.buttonXCancelBusinessTrial.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXCancelBusinessTrial.Location = new System.Drawing.Point(0, 625);
            this.buttonXCancelBusinessTrial.Name = "buttonXCancelBusinessTrial";
            this.buttonXCancelBusinessTrial.Size = new System.Drawing.Size(100, 80);
            this.buttonXCancelBusinessTrial.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXCancelBusinessTrial.TabIndex = 28;
            this.buttonXCancelBusinessTrial.Text = "Cancel Business Trial";
            this.buttonXCancelBusinessTrial.Click += new System.EventHandler(this.buttonXCancelBusinessTrial_Click);

            this.labelXCancelBusinessTrial.Visible = false;
            this.labelXCancelBusinessTrial.BackColor = System.Drawing.Color.White;
            this.labelXCancelBusinessTrial.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCancelBusinessTrial.Location = new System.Drawing.Point(160, 625);
            this.labelXCancelBusinessTrial.Name = "labelXCancelBusinessTrial";
            this.labelXCancelBusinessTrial.Size = new System.Drawing.Size(300, 90);
            this.labelXCancelBusinessTrial.TabIndex = 29;
            this.labelXCancelBusinessTrial.Text = "Cancel Business Trial<br/>\r\n<font size=\"-3\">Lorem ipsum</font>";
            this.labelXCancelBusinessTrial.TextLineAlignment = System.Drawing.StringAlignment.Near;

            this.accountInfoPanel.Controls.Add(this.labelXEmail);
            this.accountInfoPanel.Controls.Add(this.labelXEmailValue);
            this.accountInfoPanel.Controls.Add(this.labelXName);
            this.accountInfoPanel.Controls.Add(this.labelXNameValue);
            this.accountInfoPanel.Controls.Add(this.labelXRole);
            this.accountInfoPanel.Controls.Add(this.labelXRoleValue);
            this.accountInfoPanel.Controls.Add(this.labelXAdmin);
            this.accountInfoPanel.Controls.Add(this.labelXAdminValue);
            this.accountInfoPanel.Controls.Add(this.labelXSubscriptionType);
            this.accountInfoPanel.Controls.Add(this.labelXSubscriptionTypeValue);
            this.accountInfoPanel.Controls.Add(this.labelXSubscriptionTypeDaysLeft);
            this.accountInfoPanel.Controls.Add(this.labelXSubscriptionStartDate);
            this.accountInfoPanel.Controls.Add(this.labelXSubscriptionStartDateValue);
            this.accountInfoPanel.Controls.Add(this.labelXSubscriptionEndDate);
            this.accountInfoPanel.Controls.Add(this.labelXSubscriptionEndDateValue);
            this.accountInfoPanel.Controls.Add(this.labelXQtPurchased);
            this.accountInfoPanel.Controls.Add(this.labelXQtPurchasedValue);
            this.accountInfoPanel.Controls.Add(this.labelXQtAssigned);
            this.accountInfoPanel.Controls.Add(this.labelXQtAssignedValue);
            this.accountInfoPanel.Controls.Add(this.labelXQtAvailable);
            this.accountInfoPanel.Controls.Add(this.labelXQtAvailableValue);
            this.accountInfoPanel.Location = new System.Drawing.Point(0, 60);
            this.accountInfoPanel.Name = "accountInfoPanel";
            this.accountInfoPanel.Size = new System.Drawing.Size(460, 257);
            this.accountInfoPanel.TabIndex = 30;
            this.accountInfoPanel.AutoSize = true;

            this.loadingPictureBox.Image = Velvario.GalraLix.Properties.Resources.loading;
            this.loadingPictureBox.Location = new System.Drawing.Point(167, 100);
            this.loadingPictureBox.Name = "loadingPictureBox";
            this.loadingPictureBox.Size = new System.Drawing.Size(100, 100);
            this.loadingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.loadingPictureBox.TabIndex = 22;
            this.loadingPictureBox.TabStop = false;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoSize = true;
            this.Controls.Add(this.loadingPictureBox);
            this.Controls.Add(this.labelXAccountInfo);
            this.Controls.Add(this.accountInfoPanel);
            this.Controls.Add(this.buttonXPurchase);
            this.Controls.Add(this.labelXPurchase);
            this.Controls.Add(this.buttonXRestoreSubscription);
            this.Controls.Add(this.labelXRestoreSubscription);
            this.Controls.Add(this.buttonXChangePassword);
            this.Controls.Add(this.labelXChangePassword);
            this.Controls.Add(this.buttonXCancelSubscription);
            this.Controls.Add(this.labelXCancelSubscription);
            this.Controls.Add(this.buttonXCancelBusinessTrial);
            this.Controls.Add(this.labelXCancelBusinessTrial);
            this.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.Name = "AccountInfoControl";
            this.Size = new System.Drawing.Size(460, 730);
            this.accountInfoPanel.ResumeLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).EndInit();
            this.ResumeLayout();
        }
    }
}
