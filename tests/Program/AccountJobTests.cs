/*
 * Drives the running program through account jobs: an ended trial at start-up, the account panel
 * on the backstage, buying more subscriptions, the Help About and Register dialogs, sharing to the
 * cloud drive, and the campaign banner. Subscriptions are put in an in-memory account service
 * before signing in, so each test controls the plan, trial flag and dates the program sees. Web
 * pages close when WebView2 can't start, so Opened collects them by watching window messages while
 * an action runs, and the tests then check each page's initialization-failed flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TalvaDorTests;
using UPSClient_PCL;
using UPSClient_PCL.src.Models;
using ValdeTra.Support.License;
using ValdeTra.src.util;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Controls.Campaigns;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.Sources.Forms;
using Velvario.GalraLix.src.UPS;
using Xunit;

namespace Velvario.GalraLix.Tests
{
    public class AccountJobTests
    {
        /// <summary>
        /// The forms of type T that showed while act ran: the web pages close as soon as WebView2
        /// fails to start, so they are caught by the messages of their modal loop.
        /// </summary>
        internal static List<T> Opened<T>(Action act) where T : Form
        {
            // The filter is added before act and always removed in finally, so a throwing act does
            // not leave it installed for later tests.
            var filter = new OpenFormsFilter<T>();
            Application.AddMessageFilter(filter);
            try
            {
                act();
            }
            finally
            {
                Application.RemoveMessageFilter(filter);
            }
            // Seen holds each matching form once, in the order it was first seen.
            return filter.Seen;
        }

        private class OpenFormsFilter<T> : IMessageFilter where T : Form
        {
            public readonly List<T> Seen = new List<T>();

            public bool PreFilterMessage(ref Message m)
            {
                // On every message, the visible forms of type T not yet seen are added. ToList
                // copies the new ones first, because Seen can't be enumerated by Except while
                // AddRange changes it. A form that opens and closes between two messages is not
                // caught.
                Seen.AddRange(Application.OpenForms.OfType<T>().Where(form => form.Visible).Except(Seen).ToList());
                // Returning false lets every message go on to its normal handling.
                return false;
            }
        }

        private static string SignInWith(SubscriptionResponse subscription)
        {
            // The account is registered to get a token, then given its subscription, and only then
            // signed in, so the sign-in meets that subscription.
            string token = InMemoryAccountService.RegisterAccount(ProgramHost.Email);
            subscription.Email = ProgramHost.Email;
            InMemoryAccountService.SetSubscription(ProgramHost.Email, subscription);
            UPSHelper.Instance.SignInAndRefreshSubscription(ProgramHost.Email, token, false);
            return token;
        }

        private static AccountControl OpenAccountBackstage(MainSolo main)
        {
            var backstage = Ui.Find<SuperTabControl>(main, tabs => tabs.Name == "superTabBackstage");
            // Single throws if the account tab is missing or appears twice.
            backstage.SelectedTab = backstage.Tabs.OfType<SuperTabItem>().Single(tab => tab.Name == "superTabItemAccount");
            backstage.Visible = true;
            // DoEvents lets the tab switch be handled before the account control is looked up.
            Application.DoEvents();
            return Ui.Find<AccountControl>(main);
        }

        private static string LabelText(Control parent, string name) => Ui.Find<LabelX>(parent, label => label.Name == name).Text;

        internal static void ClickButton(Control parent, string name) => Ui.Click(Ui.Find<ButtonX>(parent, button => button.Name == name));

        [Fact]
        public void AnEndedTrialKeepsTheGateWhoseSignInPageClosesWithoutWebView2()
        {
            // signIn is false because this test signs in itself with the ended trial below.
            ProgramHost.Run(main =>
            {
                // The trial started 31 days ago and ended yesterday, so it is over.
                SignInWith(new SubscriptionResponse
                {
                    Plan = SubscriptionResponse.Plans.Business,
                    IsTrial = true,
                    StartDate = DateTime.Today.AddDays(-31),
                    EndDate = DateTime.Today.AddDays(-1)
                });
                List<SignInDialog> signInPages = null;
                bool gateStayed = false;
                // With the gate form, sign-in is tried, the gate's visibility is noted, and then
                // Exit is clicked.
                Ui.WhenShown<Expired>(gate =>
                {
                    signInPages = Opened<SignInDialog>(() => ClickButton(gate, "buttonXSignIn"));
                    gateStayed = gate.Visible;
                    ClickButton(gate, "buttonXExit");
                });

                Assert.True(UPSHelper.Instance.IsLoggedIn() && UPSHelper.Instance.IsExpired());
                // The gate is not passed, and exiting it disposes the main window.
                Assert.False(Program.PassLicenseGate(main));
                Assert.True(gateStayed);
                Assert.True(signInPages.Single().WebViewEdgeInitializationFailed);
                Assert.True(main.IsDisposed);
            }, signIn: false);
        }

        [Fact]
        public void TheAccountPanelShowsTheAccountAnEndedTrialOffersTheTrialOverPageAndSignOutLeavesTheViewer()
        {
            ProgramHost.Run(main =>
            {
                AccountControl account = OpenAccountBackstage(main);
                Assert.Equal(ProgramHost.Email, LabelText(account, "labelXEmailValue"));
                Assert.Equal("Business", LabelText(account, "labelXSubscriptionTypeValue"));
                // The host's default account is expected to show Business with 30 days left.
                Assert.Equal("30", LabelText(account, "labelXSubscriptionTypeDaysLeft"));

                // The ended trial is set in the service only; the panel is expected to show it
                // after the account info button is clicked.
                InMemoryAccountService.SetSubscription(ProgramHost.Email, new SubscriptionResponse
                {
                    Email = ProgramHost.Email,
                    Plan = SubscriptionResponse.Plans.Business,
                    IsTrial = true,
                    StartDate = DateTime.Today.AddDays(-31),
                    EndDate = DateTime.Today.AddDays(-1)
                });
                var trialOverPages = Opened<TrialOverDialog>(() => ClickButton(account, "buttonXAccountInfo"));
                Assert.True(trialOverPages.Single().WebViewEdgeInitializationFailed);
                // The plan label then ends in Trial padded with spaces, and the days left fall to
                // 0.
                Assert.EndsWith(" Trial ", LabelText(account, "labelXSubscriptionTypeValue"));
                Assert.Equal("0", LabelText(account, "labelXSubscriptionTypeDaysLeft"));

                // Signing out is expected to leave the program in viewer mode, with the Save tab
                // gone from the backstage.
                ClickButton(account, "buttonXSignout");
                Assert.False(UPSHelper.Instance.IsLoggedIn());
                Assert.True(MainSolo.IsLicenseExpired());
                Assert.Equal(LicenseModel.ModeEnum.Viewer, Global.License.Mode);
                var backstage = Ui.Find<SuperTabControl>(main, tabs => tabs.Name == "superTabBackstage");
                Assert.DoesNotContain(backstage.Tabs.OfType<SuperTabItem>(), tab => tab.Name == "superTabItemSave");

                // The backstage is opened again after sign-out; signing in from it only opens the
                // failing web page, and the user stays signed out.
                OpenAccountBackstage(main);
                var signInPages = Opened<SignInDialog>(() => ClickButton(account, "buttonXSignin"));
                Assert.True(signInPages.Single().WebViewEdgeInitializationFailed);
                Assert.False(UPSHelper.Instance.IsLoggedIn());
            });
        }

        [Fact]
        public void BuyingMoreSubscriptionsReachesThePurchasePageAndLeavesThePlanUnpaid()
        {
            ProgramHost.Run(main =>
            {
                AccountControl account = OpenAccountBackstage(main);
                // Purchase shows the subscription info panel, which reports one purchased
                // subscription.
                ClickButton(account, "buttonXPurchase");
                var subscription = Ui.Find<SubscriptionInfoControl>(account);
                Assert.True(subscription.Visible);
                Assert.Equal("1", LabelText(subscription, "labelXQtPurchasedValue"));

                var purchasePages = Opened<HtmlDialogHost>(() => ClickButton(subscription, "buttonXBuyMoreSubscriptions"));
                // The purchase page is matched by its type name, a subtype of HtmlDialogHost.
                Assert.Equal("BuyMoreSubscriptionsDialog", purchasePages.Single().GetType().Name);
                Assert.True(purchasePages.Single().WebViewEdgeInitializationFailed);
                // The quantity stays 1 both on the label and in UPSHelper, since the purchase page
                // never loaded.
                Assert.Equal("1", LabelText(subscription, "labelXQtPurchasedValue"));
                Assert.Equal(1, UPSHelper.Instance.GetQtyPurchased());
            });
        }

        [Fact]
        public void HelpAboutShowsTheSignedInAccount()
        {
            ProgramHost.Run(main =>
            {
                string email = null;
                Ui.WhenShown<About>(about =>
                {
                    // About is closed as soon as its email label is read.
                    email = LabelText(about, "lblXEmail");
                    about.Close();
                });
                const string name = "buttonItemAbout";
                // The About button is found by searching every ribbon bar for an item of that
                // name, then clicked by raising its click.
                Ui.Find<RibbonBar>(main, bar => bar.Items.Cast<BaseItem>().Any(item => item.Name == name))
                    .Items.Cast<BaseItem>().Single(item => item.Name == name).RaiseClick();
                // EndsWith allows the label to hold text before the email.
                Assert.EndsWith(ProgramHost.Email, email);
            });
        }

        [Fact]
        public void HelpRegisterShowsTheKeyDialog()
        {
            ProgramHost.Run(main =>
            {
                bool shown = false;
                Ui.WhenShown<Register>(register => { shown = true; register.Close(); });
                MainWindowSteps.PressNamed(main, "buttonItemRegister");
                Assert.True(shown);
            });
        }

        /// <summary>
        /// Sharing goes through Drive365: the new plan, not there yet, is first saved there, in the
        /// drive's file picker (closed here, so nothing is shared).
        /// </summary>
        [Fact]
        public void ShareOnTheBackstageAndTheTimelineTabSavesThePlanToDrive365First()
        {
            ProgramHost.Run(main =>
            {
                int pickers = 0;
                Ui.WhenShown<CloudFilePicker>(picker => { pickers++; picker.Close(); });
                ClickButton(main, "buttonXShareLink");
                MainWindowSteps.Press(main, "ribbonTabItemView", RibbonButtonItemsManager.RibbonButtonItemType.Timeline);
                Ui.WhenShown<CloudFilePicker>(picker => { pickers++; picker.Close(); });
                MainWindowSteps.PressNamed(main, "buttonItemTimeLineFormatShare");
                // Both share paths open the picker once each, and with the save cancelled the
                // project is not marked as shared.
                Assert.Equal(2, pickers);
                Assert.False(main.UserSharedProject);
            });
        }

        [Fact]
        public void TheAccountsCampaignShowsInTheCampaignBarUntilClosed()
        {
            ProgramHost.Run(main =>
            {
                // The banner info is set before signing in, so the sign-in can pick it up.
                InMemoryAccountService.CampaignBanner = new CampaignBannerInfo { CampaignType = "Spring offer" };
                ProgramHost.SignIn();
                ProgramHost.PassGateAndShow(main);
                var bar = Ui.Find<CampaignBar>(main);
                // Polls up to 100 times, 50 ms apart (about 5 seconds), pumping messages so the
                // banner check can finish and update the bar.
                for (int wait = 0; wait < 100 && main.ShouldCheckCampaignBanner; wait++)
                {
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
                Assert.True(bar.Visible);
                Assert.Equal("Spring offer", Ui.Find<Label>(bar).Text);
                // Clicking the bar's button is expected to hide the bar.
                Ui.Click(Ui.Find<Button>(bar));
                Assert.False(bar.Visible);
            }, signIn: false);
        }
    }
}
