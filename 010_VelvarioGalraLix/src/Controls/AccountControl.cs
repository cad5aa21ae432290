using DevComponents.DotNetBar;
using System;
using System.Drawing;
using System.Windows.Forms;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.src.UPS;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// AccountControl holds all Controls of all account-related tabs.
    /// </summary>
    public partial class AccountControl : UserControl
    {
        /// <summary>
        /// Background color of highlighted menu item.
        /// </summary>
        private Color backgroundColor = Color.FromArgb(162, 211, 160);

        /// <summary>
        /// Used to notify backstage tabs that they need to update their info.
        /// </summary>
        public Action UpdateBackstage;

        /// <summary>
        /// Starts true and is passed to accountInfoControl.UpdateInfo, then cleared at the end of
        /// the first OnVisibleChanged. Only updates made before or during that first change pass
        /// true; later ones pass false.
        /// </summary>
        private bool _dontShowEnforcementDialog = true;

        /// <summary>
        /// AccountControl constructor.
        /// </summary>
        public AccountControl()
        {
            InitializeComponent();
            // The purchase handler ignores sender and e, so the child controls can call it with
            // nulls.
            accountInfoControl.ShowPurchaseTab += () => { buttonXPurchase_Click(null, null); };
            accountInfoControl.UpdateBackstage += () => { UpdateBackstage?.Invoke(); };
            organizationInfoControl.ShowPurchaseTab += () => { buttonXPurchase_Click(null, null); };

            SetLanguage();
        }

        private void SetUIForStore()
        {
            if (UPSHelper.Instance.IsSubscriptionFromStore())
                Controls.Remove(buttonXPurchase);
            if (Global.UPSEngine.IsAdvViewerSubscription())
            {
                buttonXOrganizationInfo.Visible = false;
                organizationInfoControl.Visible = false;
                if (UPSHelper.Instance.IsSubscriptionFromStore())
                {

                    // Sign Out moves into the Purchase slot and About into the Organization slot.
                    // Both of those buttons are hidden or removed for store viewer-only
                    // subscriptions.
                    buttonXSignout.Location = buttonXPurchase.Location;
                    buttonXAbout.Location = buttonXOrganizationInfo.Location;
                }
            }
            else
            {
                if (UPSHelper.Instance.IsSubscriptionFromStore())
                {
                    // This order matters. Sign Out must copy About's position before About moves
                    // to the Purchase slot, or About's old position is lost.
                    buttonXSignout.Location = buttonXAbout.Location;
                    buttonXAbout.Location = buttonXPurchase.Location;
                }

            }
        }

        /// <summary>
        /// Sign In button event handler.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event args.</param>
        private void buttonXSignin_Click(object sender, EventArgs e)
        {
            Tracking.Track_ClickFromBackstage(Tracking.BackstageButtons.BUTTON_LICENSE_SIGNIN);

            Global.UPSEngine.SignIn();

            // Refresh this control first, then let the other backstage tabs update.
            UpdateInfo();
            UpdateBackstage?.Invoke();
        }

        /// <summary>
        /// Sign Out button event handler.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event args.</param>
        private void buttonXSignout_Click(object sender, EventArgs e)
        {
            Tracking.Track_ClickFromBackstage(Tracking.BackstageButtons.BUTTON_LICENSE_SIGNOUT);

            // Sign-out does not refresh this control the way sign-in does. The backstage is closed
            // before SignOut runs.
            Global.app.CloseBackstage();
            Global.UPSEngine.SignOut(true);
        }

        /// <summary>
        /// About button event handler.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event args.</param>
        private void buttonXAbout_Click(object sender, EventArgs e)
        {
            Tracking.Track_ClickFromBackstage(Tracking.BackstageButtons.BUTTON_ABOUT);
            About about = new About(false);
            about.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            about.Dispose();
        }

        /// <summary>
        /// Purchase button event handler.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event args.</param>
        private void buttonXPurchase_Click(object sender, EventArgs e)
        {
            // Trial or expired goes to purchase. A signed-in user without a valid subscription
            // gets the trial options. Only a valid subscription shows the subscription panel.
            if (Global.UPSEngine.IsInTrial() || Global.UPSEngine.IsExpired())
            {
                Global.Purchase(false, false);
            }
            else
            {
                if (!Global.UPSEngine.IsSubscriptionValid()) //not logged with correct license
                    UPSHelper.Instance.ShowOptionsForStartTrialDialog();
                else
                {
                    buttonXAccountInfo.BackColor = Color.Transparent;
                    buttonXOrganizationInfo.BackColor = Color.Transparent;
                    buttonXPurchase.BackColor = backgroundColor;
                    accountInfoControl.Visible = false;
                    organizationInfoControl.Visible = false;
                    subscriptionInfoControl.Visible = true;
                }
            }
            // This refresh runs on all three paths, even when the subscription panel stays hidden.
            subscriptionInfoControl.UpdateInfo();
        }

        /// <summary>
        /// OrganizationInfo button event handler.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event args.</param>
        private void buttonOrganizationInfo_Click(object sender, EventArgs e)
        {
            buttonXAccountInfo.BackColor = Color.Transparent;
            buttonXOrganizationInfo.BackColor = backgroundColor;
            buttonXPurchase.BackColor = Color.Transparent;
            accountInfoControl.Visible = false;
            organizationInfoControl.Visible = true;
            subscriptionInfoControl.Visible = false;
            organizationInfoControl.UpdateInfo();
        }

        /// <summary>
        /// AccountInfo button event handler.
        /// </summary>
        /// <param name="sender">Object that sent the event.</param>
        /// <param name="e">Event args.</param>
        private void buttonXAccountInfo_Click(object sender, EventArgs e)
        {
            buttonXAccountInfo.BackColor = backgroundColor;
            buttonXOrganizationInfo.BackColor = Color.Transparent;
            buttonXPurchase.BackColor = Color.Transparent;
            accountInfoControl.Visible = true;
            organizationInfoControl.Visible = false;
            subscriptionInfoControl.Visible = false;
            accountInfoControl.UpdateInfo(false);
        }

        /// <summary>
        /// Updates all page contents.
        /// </summary>
        public void UpdateInfo()
        {
            bool loggedIn = Global.UPSEngine.IsLoggedIn();
            buttonXSignin.Visible = !loggedIn;
            buttonXSignout.Visible = loggedIn;
            buttonXOrganizationInfo.Visible = loggedIn;
            buttonXPurchase.Visible = loggedIn;

            int y = buttonXAbout.Location.Y;
            if (loggedIn == false)
            {
                // Sign In sits at (0, 0) with height 59, so About moves to y = 60.
                y = buttonXSignin.Location.Y + buttonXSignin.Size.Height + 1;
                buttonXAbout.Location = new Point(0, y);
                accountInfoControl.Visible = false;
                organizationInfoControl.Visible = false;
                subscriptionInfoControl.Visible = false;
                return;
            }

            // Global.app may be null here, and then the flag is not set.
            if (Global.app != null)
            {
                Global.app.ForceSwitchToDefaultViewOnReturn = true;
            }

            // Purchase sits at (0, 120) with height 59, so About goes to 120 + 59 + 1 = 180.
            y = buttonXPurchase.Location.Y + buttonXPurchase.Size.Height + 1;
            buttonXAbout.Location = new Point(0, y);
            accountInfoControl.Visible = true;
            accountInfoControl.UpdateInfo(_dontShowEnforcementDialog);
            organizationInfoControl.Visible = false;
            subscriptionInfoControl.Visible = false;
            // SetUIForStore reads button positions, so it must run after About has been placed
            // above.
            if (Global.InStore)
            {
                SetUIForStore();
            }
        }

        private void SetLanguage()
        {
            buttonXSignin.Text = Global.lang.ValueForKey("kUPS_SignIn");
            buttonXAccountInfo.Text = Global.lang.ValueForKey("kFileAccount_AccountInfo");

            buttonXOrganizationInfo.Text = Global.lang.ValueForKey("kFileAccount_OrganizInfo");
            buttonXPurchase.Text = Global.lang.ValueForKey("kLicense_Purchase");
            buttonXAbout.Text = Global.lang.ValueForKey("kHelp_About").RemoveAmp();
            buttonXSignout.Text = Global.lang.ValueForKey("kUPS_SignOut");
        }

        /// <summary>
        /// Returns a string with title and details, ready to be put in HTML.
        /// </summary>
        /// <param name="title">Title of text.</param>
        /// <param name="details">Details of text. Must be present with suffix 1.</param>
        /// <returns>HTML string.</returns>
        public static string GetBackstageDetailsText(string title, string details)
        {
            var html = Global.lang.ValueForKey(title) + "<br/><font size=\"-3\">";
            html += Global.lang.ValueForKey(details + 1);
            // Keys are details + 1, details + 2, and so on. The loop stops at the first missing
            // key. For "kX" with kX1..kX3 present, three lines are joined. The key with suffix 1
            // is read without a check.
            for (var i = 2; Global.lang.FENVEVEXDictionary.ContainsKey(details + i); ++i)
            {
                html += "<br/>" + Global.lang.ValueForKey(details + i);
            }
            html += "</font>";
            return html;
        }

        public static string GetBackstageDetailsTextDynamicValue(string title, string details)
        {
            var html = Global.lang.ValueForKey(title) + "<br/><font size=\"-3\">";
            // No numeric suffix here. The details text is a format string whose {0} receives
            // MainSolo.TrialDaysValue.
            html += string.Format(Global.lang.ValueForKey(details), MainSolo.TrialDaysValue);
            html += "</font>";
            return html;
        }

        /// <summary>
        /// Called when user control visibility is changed.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateInfo();

            // The highlight follows whichever panel UpdateInfo left visible.
            buttonXAccountInfo.BackColor = accountInfoControl.Visible ? backgroundColor : Color.Transparent;
            buttonXOrganizationInfo.BackColor = organizationInfoControl.Visible ? backgroundColor : Color.Transparent;
            buttonXPurchase.BackColor = subscriptionInfoControl.Visible ? backgroundColor : Color.Transparent;

            // From now on, UpdateInfo passes false to accountInfoControl.
            _dontShowEnforcementDialog = false;
        }
    }
}
