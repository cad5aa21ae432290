/*
 * Four portal dialogs share the HtmlDialogHost base and report their outcome through public
 * properties that callers read once the dialog has closed. The three campaign dialogs build a
 * start address from a portal URL plus URL-encoded campaign and tracking parameters. Each sizes
 * itself from the app scaling factor, capping height at the primary screen's working area, and
 * accepts navigation only when the address starts with one of its listed portal prefixes.
 * ErixGuidanceDialogStep2 instead loads HTML from an embedded resource, inlines its images as
 * base64 data URLs and routes button clicks by element id. Its static Show runs it modally, then
 * reads the chosen action and question and, for AskErix with a MainSolo owner, forwards the
 * question.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using UPSClient_PCL.src;
using Velvario.GalraLix.Controls.WebView;
using System.Net.Http;
using Newtonsoft.Json;
using System.Reflection;
using System.Windows.Forms;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.src.Controls;
using System.Resources;
using VelvarioUPS_LocalDialogs;
using System.IO;
using System.Drawing;
using TalvaDor;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    public class CampaignsEnableAutoRenewDialog : HtmlDialogHost
    {
        /// <summary>
        /// Set when navigation reaches the manage-plan address; the dialog closes itself at that
        /// moment, so a caller that reads this after closing can tell the user went for plan
        /// management.
        /// </summary>
        public bool ShowManagePlan { get; set; }

        public CampaignsEnableAutoRenewDialog()
        {
            Url = BravarenUrls.Portal.EnableAutoRenew;
            // Each value passes through UrlEncode so characters such as '&' or spaces cannot split
            // a parameter; '?' opens the query and every later pair is joined with '&'.
            Url += "?campaign=" + HttpUtility.UrlEncode("campaignB");
            Url += "&utm_source=" + HttpUtility.UrlEncode("windows_banner");
            Url += "&utm_medium=" + HttpUtility.UrlEncode("marketing");
            Url += "&utm_campaign=" + HttpUtility.UrlEncode("manual_cancellation_recovery_b");
            Url += "&utm_content=" + HttpUtility.UrlEncode("button");
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);
            SuspendLayout();
            // GetScaledValue depends on ScalingFactor, which is why it is set first; the scaled
            // height is then clipped to the working area, while the width is left as scaled.
            Size = new Size(GetScaledValue(800), GetScaledValue(500));
            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            ResumeLayout();
        }

        protected override void OnPageLoaded(Uri url)
        {
            // Case-insensitive substring test on the whole URL, query included, so the back button
            // is hidden on any loaded address containing this text.
            if (url.ToString().ToLowerInvariant().Contains("confirmautoenabledapp"))
            {
                this.btnBack.Visible = false;
            }
        }

        protected override bool IsAllowedUrl(Uri url)
        {
            // Case-sensitive prefix tests are checked before ManagePlan, so an address matching
            // any of these prefixes is accepted without closing the dialog.
            if (url.ToString().StartsWith(BravarenUrls.Portal.EnableAutoRenew) || url.ToString().StartsWith(BravarenUrls.Portal.ConfirmAutoRenewEnabled) || url.ToString().StartsWith(BravarenUrls.Portal.Billing) || url.ToString().StartsWith(BravarenUrls.Portal.EditPaymentInformation) || url.ToString().StartsWith(BravarenUrls.Portal.AddSubscriptionsWhileInTrialPurchase) || url.ToString().StartsWith(BravarenUrls.Portal.AddSubscriptionsWhileInTrialAutocompleted) || url.ToString().StartsWith(BravarenUrls.Portal.AddSubscriptionsWhileInTrial) || url.ToString().StartsWith(BravarenUrls.Portal.SavePaymentInformation) || url.ToString().StartsWith(BravarenUrls.Portal.TeamMembers))
            {
                return true;
            }
            else if (url.ToString().StartsWith(BravarenUrls.Portal.ManagePlan))
            {
                // Sets the flag before Close so it is already set when the caller reads it, and
                // still returns true for this address.
                ShowManagePlan = true;
                Close();
                return true;
            }
            // Every other address sets ShowOnlyLoading and is refused.
            ShowOnlyLoading = true;
            return false;
        }
    }

    public class CampaignsRenewDialog : HtmlDialogHost
    {
        /// <summary>
        /// Becomes true on the first loaded page whose URL contains "thank" in any case, and
        /// nothing here resets it.
        /// </summary>
        public bool HasPurchased { get; set; }
        public CampaignsRenewDialog()
        {
            Url = BravarenUrls.Portal.Renew;
            Url += "?campaign=" + HttpUtility.UrlEncode("campaignC");
            Url += "&utm_source=" + HttpUtility.UrlEncode("windows_banner");
            Url += "&utm_medium=" + HttpUtility.UrlEncode("marketing");
            Url += "&utm_campaign=" + HttpUtility.UrlEncode("60_days_pre-expiration_c");
            Url += "&utm_content=" + HttpUtility.UrlEncode("button");
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);
            SuspendLayout();
            Size = new Size(GetScaledValue(950), GetScaledValue(780));
            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            ResumeLayout();
        }

        protected override void OnPageLoaded(Uri url)
        {
            if (url.ToString().ToLowerInvariant().Contains("thank"))
            {
                this.btnBack.Visible = false;
                HasPurchased = true;
            }
        }

        protected override bool IsAllowedUrl(Uri url)
        {
            if (url.ToString().StartsWith(BravarenUrls.Portal.Renew) || url.ToString().StartsWith(BravarenUrls.Portal.RenewStandard) || url.ToString().StartsWith(BravarenUrls.Portal.RenewBusiness) || url.ToString().StartsWith(BravarenUrls.Portal.PlaceOrder) || url.ToString().StartsWith(BravarenUrls.Portal.ThankYouPurchase) || url.ToString().StartsWith(BravarenUrls.Portal.PurchaseOptions) || url.ToString().StartsWith(BravarenUrls.Portal.OrderRejected))
            {
                return true;
            }
            ShowOnlyLoading = true;
            return false;
        }
    }

    public sealed class ErixGuidanceDialogStep2 : HtmlDialogHost
    {
        /// <summary>
        /// Name of the HTML resource handed to ReadHtmlFromVelvarioLocalDialogs.
        /// </summary>
        private const string Step2Resource = "ErixGuidance.ErixGuidanceStep2.html";
        /// <summary>
        /// Assembly containing UPSLocalDialogs, whose manifest resources supply the images.
        /// </summary>
        private static readonly System.Reflection.Assembly Assembly =
                System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(UPSLocalDialogs)).Assembly;

        /// <summary>
        /// Keeps its default until one of the two click handlers sets it; Show reads it after
        /// ShowDialog returns.
        /// </summary>
        public ErixGuidanceDialogAction DialogAction { get; private set; }
        public string OpeningMessage { get; private set; }

        /// <summary>
        /// Private, so instances come only from the static Show.
        /// </summary>
        private ErixGuidanceDialogStep2()
        {
            InitDialogSize();
            SetupHtmlClickHandlers();
            // Images are inlined before the markup is assigned, so the page never refers to the
            // relative Images/ paths.
            Html = EmbedImagesAsBase64(ReadHtmlFromVelvarioLocalDialogs(Step2Resource));
            webView.DocumentCompleted += WebViewDocumentCompleted;
            ShowLoading();
        }

        private async void WebViewDocumentCompleted(object sender, WebViewDocumentCompletedEventArgs e)
        {
            // Detaching on the first completion means HideLoading runs once, after the first
            // document finishes.
            webView.DocumentCompleted -= WebViewDocumentCompleted;
            HideLoading();
        }

        private void InitDialogSize()
        {
            ScalingFactor = Global.app.ScalingFactor;
            SuspendLayout();
            Size = new Size(GetScaledValue(500), GetScaledValue(568));
            SetScrollBars(false);
            HideCloseButton();
            ResumeLayout();
        }

        private void SetupHtmlClickHandlers()
        {
            ClickHandlersById.Add("btn-ask-erix", OnAskErixClicked);
            ClickHandlersById.Add("btn-maybe-later", OnMaybeLaterClicked);
        }

        protected override bool IsAllowedUrl(System.Uri url)
        {
            return true;
        }

        private async void OnAskErixClicked(object sender, WebViewClickEventArgs e)
        {
            // The text is read from the page asynchronously; if it is empty or whitespace, a
            // message is shown and the dialog stays open.
            OpeningMessage = await GetValueFromInputById("txt-question");

            if (string.IsNullOrWhiteSpace(OpeningMessage))
            {
                HMessageBox.Show("Please type your question.", Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DialogAction = ErixGuidanceDialogAction.AskErix;
            Close();
        }

        private void OnMaybeLaterClicked(object sender, WebViewClickEventArgs e)
        {
            DialogAction = ErixGuidanceDialogAction.MaybeLater;
            Close();
        }

        private static string ImageToBase64(string imagePath)
        {
            // The exact resource name is tried first; the fallback takes the first manifest name
            // ending in "." plus the file name, ignoring case.
            var assemblyName = "VelvarioUPS_LocalDialogs.LocalDialogs.ErixGuidance.Images." + imagePath;

            Stream stream = Assembly.GetManifestResourceStream(assemblyName);
            if (stream == null)
            {
                var fullName = Assembly.GetManifestResourceNames()
                        .FirstOrDefault(name => name.EndsWith("." + imagePath, StringComparison.OrdinalIgnoreCase));

                if (fullName != null)
                    stream = Assembly.GetManifestResourceStream(fullName);
            }

            // If neither lookup finds the image, this throws, so a missing image makes the
            // constructor fail.
            if (stream == null)
            {
                throw new InvalidOperationException(
                    "Embedded resource was not found: " + assemblyName);
            }

            // Both usings dispose the resource stream and the buffer once the bytes are encoded.
            using (stream)
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        private static string EmbedImagesAsBase64(string htmlContent)
        {
            var imagePaths = new[]
            {
                "icon-chat.png",
                "icon-top.png"
            };

            foreach (var imagePath in imagePaths)
            {
                var base64 = ImageToBase64(imagePath);
                // The extension becomes the MIME subtype, e.g. "icon-chat.png" gives "png" and
                // "data:image/png;base64,…".
                var extension = System.IO.Path.GetExtension(imagePath).TrimStart('.').ToLowerInvariant();
                var base64Url = "data:image/" + extension + ";base64," + base64;
                // Only the exact text src="Images/icon-chat.png" with double quotes is replaced;
                // other spellings of the path are left unchanged.
                htmlContent = htmlContent.Replace("src=\"Images/" + imagePath + "\"", "src=\"" + base64Url + "\"");
            }

            return htmlContent;
        }

        /// <summary>
        /// Being async void, callers cannot await it, so every exception is caught here and passed
        /// to Tracking.TrackError.
        /// </summary>
        public static async void Show(IWin32Window owner, ErixLaunchSource source)
        {
            try
            {
                ErixGuidanceDialogAction dialogAction;
                string openingMessage;

                // The dialog is disposed before any await, and the values needed afterwards are
                // copied out first.
                using (var dialog = new ErixGuidanceDialogStep2())
                {
                    dialog.ShowDialog(owner);
                    dialogAction = dialog.DialogAction;
                    openingMessage = dialog.OpeningMessage;
                }

                // For MaybeLater, the default action or any owner that is not MainSolo, nothing
                // further happens.
                if (dialogAction == ErixGuidanceDialogAction.AskErix
                    && owner is MainSolo mainForm)
                {
                    await mainForm.ShowErixWithMessageAsync(source, openingMessage);
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }
    }

    public class CampaignsUpdatePaymentMethodDialog : HtmlDialogHost
    {

        public CampaignsUpdatePaymentMethodDialog(string campaign)
        {
            Url = BravarenUrls.Portal.LoadingUpdatePaymentMethod;
            // The comparison ignores case, so "CampaignA" gives the "_a" value and any other
            // campaign the "_d" one; campaign must not be null.
            string utm_campaign = campaign.ToLowerInvariant() == "campaigna" ? "post_purchase_cc_expiry_a" : "upcoming_or_expired_cc_d";
            Url += "?campaign=" + HttpUtility.UrlEncode(campaign);
            Url += "&utm_source=" + HttpUtility.UrlEncode("windows_banner");
            Url += "&utm_medium=" + HttpUtility.UrlEncode("marketing");
            Url += "&utm_campaign=" + HttpUtility.UrlEncode(utm_campaign);
            Url += "&utm_content=" + HttpUtility.UrlEncode("button");
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);
            SuspendLayout();
            Size = new Size(GetScaledValue(1000), GetScaledValue(700));
            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            ResumeLayout();
        }

        protected override bool IsAllowedUrl(Uri url)
        {
            // Only addresses under the update-payment loading page are accepted; any other sets
            // ShowOnlyLoading and is refused.
            if (url.ToString().StartsWith(BravarenUrls.Portal.LoadingUpdatePaymentMethod))
            {
                return true;
            }
            ShowOnlyLoading = true;
            return false;
        }
    }
}
