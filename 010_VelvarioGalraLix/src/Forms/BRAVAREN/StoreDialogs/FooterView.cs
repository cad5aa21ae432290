/*
 * Builds a gray footer strip with a right-aligned row of flat, link-styled text buttons, separated
 * by vertical bars. The constructor decides which buttons exist, lays them out and gives each one
 * a click handler. Each handler records a tracking event, then opens a web page, shows the
 * subscription terms or starts the restore flow. Restore closes three other store dialogs before
 * it opens the subscription dialog.
 */
using Velvario.GalraLix.src.Subscription.Forms;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.BRAVAREN.StoreDialogs
{
    public class FooterView : Panel
    {
        /// <summary>
        /// Location and size are set before the layout code because the button margins below read
        /// Height.
        /// </summary>
        public FooterView(Point location, Size size, bool onlyTerms=false)
        {
            BackColor = Color.FromArgb(217, 217, 217);
            Location = location; // Adjust location as needed
            Size = size;

            // The click handler switches on the list index, so this order must stay Terms,
            // Privacy, Subscription Terms, Restore. With onlyTerms only cases 0 and 1 can occur.
            var buttons = new List<string> { "Terms of Use", "Privacy Policy"};
            if(!onlyTerms)
            {
                buttons.Add("Subscription Terms");
                buttons.Add("Restore Subscription");
            }

            Font linkFont = new Font("Segoe UI", 8);

            // Docking right with auto-size keeps the row against the footer's right edge, with 10
            // pixels of right padding. WrapContents false keeps every button on one line.
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel
            {
                Dock = DockStyle.Right,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = false,
                Padding = new Padding(0, 0, 10, 0),
                Margin = new Padding(0),
                BackColor = Color.Transparent        
            };

            for (int i = 0; i < buttons.Count; i++)
            {
                // A separator goes before every button except the first, so n buttons get n-1
                // bars.
                if (i > 0)
                {
                    // Separator
                    Label separator = new Label
                    {
                        Text = "|",
                        Font = linkFont,
                        AutoSize = true,
                        ForeColor = ColorTranslator.FromHtml("#737373"),
                        Margin = new Padding(2, (Height - 2 - 23 ) / 2 , 2, 0),
                        TextAlign = ContentAlignment.MiddleCenter,
                    };
                    buttonPanel.Controls.Add(separator);
                }

                var text = buttons[i];
                // The top margin centres the 23-pixel button using the footer's Height minus 2.
                // For a 40-pixel footer, (40 - 2 - 23) / 2 gives 7 with integer division.
                Button button = new Button
                {
                    Text = text,
                    FlatStyle = FlatStyle.Flat,
                    Font = linkFont,
                    AutoSize = true,
                    Height = 23,
                    TextAlign = ContentAlignment.MiddleCenter,
                    BackColor = Color.Transparent,
                    ForeColor = ColorTranslator.FromHtml("#737373"), // so it looks like a link
                    Cursor = Cursors.Hand,
                    Margin = new Padding(0, (Height - 2 - 23 ) / 2 , 0, 0),
                };
                // No border and transparent hover and press colours mean clicking never shows a
                // frame or highlight.
                button.FlatAppearance.BorderSize = 0; // No border
                button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                button.FlatAppearance.MouseDownBackColor = Color.Transparent;


                // Button click event
                int currentIndex = i;
                // currentIndex copies i because the lambda would otherwise capture the single loop
                // variable. That variable equals buttons.Count after the loop, so no case would
                // match.
                button.Click += (sender, e) =>
                {
                    switch (currentIndex)
                    {
                        case 0: // Terms
                            Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.FooterLink_TermsOfUse);
                            PCUtils.OpenUrl("https://www.vendor.example/terms/");
                            break;
                        case 1: // Privacy
                            Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.FooterLink_PrivacyPolicy);
                            PCUtils.OpenUrl("https://www.vendor.example/privacy/");
                            break;
                        case 2: // Subscription Terms
                            Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.FooterLink_SubscriptionTerms);
                            SubscriptionTerms.Show();
                            break;
                        case 3: // Restore Subscription
                            Tracking.Track_StoreEnforcement(Tracking.TrackStoreEnforcementAction.FooterLink_RestoreSubscription);
                            OnRestoreSubscriptionClicked();
                            break;
                    }
                };

                buttonPanel.Controls.Add(button);
            }
            Controls.Add(buttonPanel);
        }
        /// <summary>
        /// Closes the trial, account-creation and onboarding dialogs, then opens the subscription
        /// dialog modally. ShowDialog blocks until it is dismissed.
        /// </summary>
        public void OnRestoreSubscriptionClicked()
        {
            Start30DayTrialDialog.CloseDialog();
            CreateAccountStoreDialog.CloseDialog();
            OnboardingDialog.CloseDialog();
            var dlg = new SubscriptionDialog();
            dlg.ShowDialog();
        }

    }
}
