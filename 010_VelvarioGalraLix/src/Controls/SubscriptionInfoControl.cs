using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Controls
{
  /// <summary>
  /// Control used to display subscription information
  /// in the new Backstage
  /// 
  /// IMPORTANT NOTE:
  /// loadingPictureBox has the Gif of the spinner
  /// Gif assigned and running but *STATIC*
  /// </summary>
  public partial class SubscriptionInfoControl : UserControl
  {
    /// <summary>
    /// Fills the fields from data already held, without asking the server.
    /// </summary>
    public SubscriptionInfoControl()
    {
      // Calls the basic InitializeComponent
      // following Windows Forms inheritance
      InitializeComponent();

      SetLanguage();

      // Initializes the fields with the data currently available
      SetInfo();
    }

    private void SetLanguage()
    {
      labelXSubscriptionInfo.Text = Global.lang.ValueForKey("kFileAccount_SubscriptionInfo");
      // The colon is added here, so the translations must not include one.
      labelXSubscriptionType.Text = Global.lang.ValueForKey("kFileAccount_SubscrType") + ":";
      labelXSubscriptionStartDate.Text = Global.lang.ValueForKey("kFileAccount_SubscrStart") + ":";
      labelXSubscriptionEndDate.Text = Global.lang.ValueForKey("kFileAccount_SubscrEnd") + ":";
      labelXQtPurchased.Text = Global.lang.ValueForKey("kFileAccount_QtyPurc") + ":";
      labelXQtAssigned.Text = Global.lang.ValueForKey("kFileAccount_QtyAssigned") + ":";
      labelXQtAvailable.Text = Global.lang.ValueForKey("kFileAccount_QtyAvailable") + ":";
      // Load features Buttons
      buttonXBuyMoreSubscriptions.Text = Global.lang.ValueForKey("kFileAccount_BuyMoreSubscr");
      // The details label combines the title key and its description-line key.
      labelXBuyMoreSubscriptions.Text = AccountControl.GetBackstageDetailsText("kFileAccount_BuyMoreSubscr", "kFileAccount_BuyMoreSubscr_Line");
      buttonXRenewSubscription.Text = Global.lang.ValueForKey("kFileAccount_RenewSubscr");
      labelXRenewSubscription.Text = AccountControl.GetBackstageDetailsText("kFileAccount_RenewSubscr", "kFileAccount_RenewSubscr_Line");
      buttonXUpgradeToBusiness.Text = Global.lang.ValueForKey("kFileAccount_UpgradeToBusiness");
      labelXUpgradeToBusiness.Text = AccountControl.GetBackstageDetailsText("kFileAccount_UpgradeToBusiness", "kFileAccount_UpgradeToBusiness_Line");
    }

    private void buttonXBuyMoreSubscriptions_Click(object sender, EventArgs e)
    {
      // Track BUY_MORE button clicked from Backstage
      Tracking.Track_ClickFromBackstage(Tracking.BackstageButtons.BUY_MORE);

      BuyMoreSubscriptionsDialog dlg = new BuyMoreSubscriptionsDialog(false);
      dlg.ShowDialog();

      // ShowDialog blocks, so this refresh runs after the dialog closes, whether or not anything
      // was bought.
      Global.UPSEngine.RefreshSubscriptionFromServer(false, false, false);
      UpdateInfo();
    }

    private void buttonXRenewSubscriptions_Click(object sender, EventArgs e)
    {
      // Track RENEW button clicked from Backstage
      Tracking.Track_ClickFromBackstage(Tracking.BackstageButtons.RENEW);

      // Internally calls Global.UPSEngine.RefreshSubscriptionFromServer
      Global.Purchase(false, false);
      UpdateInfo();
    }

    private void buttonXUpgradeToBusiness_Click(object sender, EventArgs e)
    {
      // Track UPGRADE TO BUSINESS button clicked from Backstage
      Tracking.Track_ClickFromBackstage(Tracking.BackstageButtons.UPGRADE_BUSINESS);

      var purchaseDlgs = new PurchaseUpgradeToBusinessDialog();
      purchaseDlgs.ShowDialog();

      // As with buy-more, this refreshes even if the upgrade dialog was cancelled.
      Global.UPSEngine.RefreshSubscriptionFromServer(false, false, false);
      UpdateInfo();
    }

    /// <summary>
    /// Updates UI fields with new Data from The Web
    /// </summary>
    public void UpdateInfo()
    {
      // Disable other controls while processing
      SetButtonsAccesibility(false);

      // Hide all panels and leave only Wait Panel displayed
      subInfoPanel.Visible = false;
      // The spinner takes the panel's place and stays until SetInfo hides it again.
      loadingPictureBox.Visible = true;

      try
      {
        // SetInfo is passed as the completion callback, so the fields update only once the
        // refreshed data is in.
        Global.app.RefreshSubscriptionInfo(() =>
        {
          SetInfo();
        });
      }
      catch (Exception)
      {
        // SetInfo also runs when the refresh throws. It is the only step that shows the panel
        // again and re-enables the buttons, so the spinner can't stay up after a failure.
        SetInfo();
      }

      // Only show subscription expired dialog in updates section
      if (Global.SubscriptionEnforcement)
      {
        // Invoke method for demoMode or trial handling
        UPSHelper.Instance.ShowEnforcementDialog(false);
      }
    }

    /// <summary>
    /// Changes all Buttons Accesibility to given parameter
    /// </summary>
    private void SetButtonsAccesibility(bool enabled)
    {
      // Disable other controls while processing
      buttonXBuyMoreSubscriptions.Enabled = enabled;
      buttonXRenewSubscription.Enabled = enabled;
      buttonXUpgradeToBusiness.Enabled = enabled;
    }

    /// <summary>
    /// Sets all textFields with data retrieved from the UPS Engine
    /// </summary>
    public void SetInfo()
    {
      // Subscription Fields
      labelXSubscriptionTypeValue.Text = Global.GetPlan() + (Global.UPSEngine.IsInTrial() ? " Trial " : string.Empty);
      labelXSubscriptionTypeDaysLeft.Text = Global.UPSEngine.GetRemainingDays();
      // The match ignores case but must be the whole text "expired". Any other remaining-days
      // text, including an empty one, shows green.
      labelXSubscriptionTypeDaysLeft.ForeColor = labelXSubscriptionTypeDaysLeft.Text.ToLowerInvariant() == "expired" ?
        Color.Red : Color.Green;
      labelXSubscriptionStartDateValue.Text = Global.UPSEngine.GetStartDate();
      labelXSubscriptionEndDateValue.Text = Global.UPSEngine.GetEndDate();
      labelXQtPurchasedValue.Text = Global.UPSEngine.GetQtyPurchased().ToString();
      labelXQtAssignedValue.Text = Global.UPSEngine.GetQtyAssigned().ToString();
      labelXQtAvailableValue.Text = Global.UPSEngine.GetQtyAvailableString();

      // Update parts
      buttonXRenewSubscription.Visible = Global.UPSEngine.ShouldShowRenewButtons();
      // Each details label follows its button's visibility, so the two never show apart.
      labelXRenewSubscription.Visible = Global.UPSEngine.ShouldShowRenewButtons();

      buttonXUpgradeToBusiness.Visible = !Global.UPSEngine.IsTeamTypeBusiness();
      labelXUpgradeToBusiness.Visible = !Global.UPSEngine.IsTeamTypeBusiness();

      // Special handling when first button is hidden
      if (buttonXUpgradeToBusiness.Visible && !buttonXRenewSubscription.Visible)
      {
        // When the renew row is hidden, the upgrade row moves up into its slot so no gap is left.
        // Nothing here moves it back if renew is shown again later.
        buttonXUpgradeToBusiness.Location = buttonXRenewSubscription.Location;
        labelXUpgradeToBusiness.Location = labelXRenewSubscription.Location;
      }

      // Re-enable other controls 
      SetButtonsAccesibility(true);

      // Enable all panels and disable loadingControl
      subInfoPanel.Visible = true;
      loadingPictureBox.Visible = false;
    }
  }
}
