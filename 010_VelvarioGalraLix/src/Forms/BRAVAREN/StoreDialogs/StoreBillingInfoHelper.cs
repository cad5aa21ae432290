using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;
using ValdeTra.src.support.Tracking;
using VelvarioUPS_LocalDialogs;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;

namespace Velvario.GalraLix.src.Forms.BRAVAREN.StoreDialogs
{
    /// <summary>
    /// State is held in static fields, so the last SetPriceString calls decide the prices in every
    /// script built afterwards.
    /// </summary>
    public static class StoreBillingInfoHelper
    {
        #region PRIVATE FIELDS

        /// <summary>
        /// The business plan monthly price in string format.
        /// </summary>
        private static string _businessPrice = "16.19";
        /// <summary>
        /// The standard plan monthly price in string format.
        /// </summary>
        private static string _standardPrice = "9.99";
        /// <summary>
        /// The yeraly price of the standard plan in string format.
        /// </summary>
        private static string _yearlyStandardPrice = "119.88";
        /// <summary>
        /// The yeraly price of the business plan in string format.
        /// </summary>
        private static string _yearlyBusinessPrice = "194.28";

        /// <summary>
        /// Represents the currency used for financial values in the application.
        /// This is typically used to format prices, subscription costs, and other monetary figures.
        /// </summary>
        public static String Currency = "$";

        /// <summary>
        /// Defines the number of days for which the trial period is active.
        /// Typically used to calculate trial expiration and inform users accordingly.
        /// </summary>
        public static int TrialDays = 30;

        /// <summary>
        /// Caches the assembly of the <see cref="UPSLocalDialogs"/> type to be used for locating embedded resources at runtime.
        /// </summary>
        private static readonly Assembly _assembly = typeof(UPSLocalDialogs).GetTypeInfo().Assembly;

        #endregion

        /// <summary>
        /// Retrieves the UPS service URL based on the current UPS helper configuration.
        /// </summary>
        /// <returns>
        /// Returns the base local beta URL if the application is configured to use the local beta version of UPS;
        /// otherwise, returns the default production URL.
        /// </returns>
        public static string GetUPSUrl()
        {
            if(!UPSHelper.Instance.UseUpsLocalBetaVersion)
            {
                return "https://www.vendor.example";
            }

            return UPSHelper.BaseLocalBetaUrl;
        }

        #region STORE

        /// <summary>
        /// Generates a JavaScript snippet to inject into the store dialog's WebView.
        /// Sets global constant values like pricing and trial end date, and wires up DOM event listeners.
        /// </summary>
        /// <param name="isBusinessSelected">
        /// <see langword="true"/> when the <c>UPSLocalDialogs</c> window was opened
        /// with Business as the initially selected plan, <see langword="false"/> for Standard.
        /// </param>
        /// <param name="isUpgradeToBusinessDialog">
        /// Maps to the JS-side <c>GlobalValues.IsUpgradeToBusinessDialog</c> flag.
        /// </param>
        /// <param name="isExpiredDialog">
        /// Maps to the JS-side <c>GlobalValues.IsExpiredDialog</c> flag.
        /// </param>
        /// <returns>
        /// A JavaScript string with globalValues object and event listeners set.
        /// </returns>
        /// <remarks>
        /// The JS-side <c>GlobalValues.TrialEndDate</c> is <see cref="TrialDays"/> calendar days
        /// from the time the script is generated.
        /// </remarks>
        public static async Task<string> GetBillingInfoSetupScript(
            bool isBusinessSelected,
            bool isUpgradeToBusinessDialog = false,
            bool isExpiredDialog = false)
        {
            // Local time plus the trial length, e.g. with 30 days from 1/15/2025 it gives
            // "2/14/2025" in M/d/yyyy form, independent of user culture.
            DateTime trialEndDateRaw = DateTime.Now.AddDays(TrialDays);
            string trialEndDate = trialEndDateRaw.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
            // Both prices are parsed before the script is built because the script reads the
            // static fields these calls overwrite.
            SetPriceString(Global.SubscriptionEngine.StandardPrice);
            SetPriceString(Global.SubscriptionEngine.BusinessPrice);

            // Terms text is hidden only for the WEB trial flow; the await runs before the script
            // text is built.
            bool hideTerms = await IntentTrialFlowHelper.GetTrialFlowAsync() == IntentTrialFlowHelper.TrialFlow.WEB;

            return $@"
                 document.addEventListener('DOMContentLoaded', function () {{
                        window.GlobalValues = {{
                            BusinessPrice: {_businessPrice.ToString(CultureInfo.InvariantCulture)},
                            StandardPrice: {_standardPrice.ToString(CultureInfo.InvariantCulture)},
                            YearlyStandardPrice: {_yearlyStandardPrice},
                            YearlyBusinessPrice: {_yearlyBusinessPrice},
                            TrialEndDate: '{trialEndDate}',
                            IsBusinessSelected: {isBusinessSelected.ToString().ToLower()},
                            IsUpgradeToBusinessDialog: {isUpgradeToBusinessDialog.ToString().ToLower()},
                            IsExpiredDialog: {isExpiredDialog.ToString().ToLower()},
                            HideTermsText: {hideTerms.ToString().ToLower()}
                        }};

                        var stdElement = document.getElementById('standart-option-id');
                        if (stdElement) {{
                            stdElement.addEventListener('click', function () {{
                                window.chrome.webview.postMessage('optionSelected:false');
                            }});
                        }}

                        var bsnElement = document.getElementById('business-option-id');
                        if (bsnElement) {{
                            bsnElement.addEventListener('click', function () {{
                                window.chrome.webview.postMessage('optionSelected:true');
                            }});
                        }}
                    }});
            ";
        }

        /// <summary>
        /// Sets the price information based on the provided price string for the selected package.
        /// The price string is expected to be in the format "Currency YearlyPrice/Month" (e.g., "$10/Month" or "$10").
        /// This method extracts the currency and yearly price, calculates the monthly price,
        /// and updates the corresponding fields (Business or Standard) accordingly.
        /// </summary>
        /// <param name="priceString">The price string to parse, typically in the format "Currency YearlyPrice/Month".</param>
        public static void SetPriceString(String priceString)
        {
            // Throws NullReferenceException when priceString is null.
            int slashIndex = priceString.IndexOf('/');
            // Only the part before the first '/' is kept, so a "/Month" or "/Year" suffix does not
            // reach the parser.
            string priceWithCurrency = slashIndex >= 0 
            ? priceString.Substring(0, slashIndex).Trim() 
            : priceString.Trim();

            // Stays -1 when there is no digit, in which case the method leaves all prices and the
            // currency untouched.
            int firstDigitIndex = -1;
            for (int i = 0; i < priceWithCurrency.Length; i++)
            {
                if (Char.IsDigit(priceWithCurrency[i]))
                {
                    firstDigitIndex = i;
                    break;
                }
            }

            if (firstDigitIndex >= 0)
            {
                string currency = priceWithCurrency.Substring(0, firstDigitIndex).Trim();
                // The yearly text is kept as written and injected into the script verbatim, so it
                // must stay a valid JavaScript number literal.
                string yearlyPriceString = priceWithCurrency.Substring(firstDigitIndex);

                // Invariant culture means a comma is read as a thousands separator, so "1,234.56"
                // parses as 1234.56; an unparseable amount leaves every field unchanged.
                if (decimal.TryParse(yearlyPriceString, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal yearlyPrice))
                {
                    // Currency is only updated when a number was parsed, and it is whatever text
                    // precedes the first digit, so "$120" gives "$" and "120" gives an empty
                    // currency.
                    Currency = currency;
                    // Yearly price over twelve, rounded to two decimals, e.g. 194.28 / 12 = 16.19
                    // and 119.88 / 12 = 9.99, matching the field defaults.
                    double monthlyPriceCalc = (double)yearlyPrice / 12.0;
                    string monthlyPrice = monthlyPriceCalc.ToString("F2", CultureInfo.InvariantCulture);

                    // Matching is by exact string equality with the engine's Business price, so
                    // any input other than that exact string, including the Standard price or an
                    // unrelated string, overwrites the Standard fields.
                    if (priceString == Global.SubscriptionEngine.BusinessPrice)
                    {
                        _yearlyBusinessPrice = yearlyPriceString;
                        _businessPrice = monthlyPrice;
                    }
                    else
                    {
                        _yearlyStandardPrice = yearlyPriceString;
                        _standardPrice = monthlyPrice;
                    }
                }
            }
        }
        #endregion

        #region IN-APP MESSAGES

        #region STAR-TO-MANAGE-PROJECT DIALOG

        /// <summary>
        /// Builds a script that assigns properties on an existing GlobalValues object, so the page
        /// must define GlobalValues before DOMContentLoaded fires. The buy button posts "true" and
        /// the learn-more button posts "false".
        /// </summary>
        public static string GetStartToManageProjectDialogScript(
          bool isUpgradeToBusinessDialog,
          bool isExpiredDialog,
          bool showStep,
          bool intermediateDialogShown = false)
        {
            return $@"
                document.addEventListener('DOMContentLoaded', function () {{
                    GlobalValues.IsUpgradeToBusinessDialog = {isUpgradeToBusinessDialog.ToString().ToLower()};
                    GlobalValues.IsExpiredDialog = {isExpiredDialog.ToString().ToLower()};
                    GlobalValues.ShowStep = {showStep.ToString().ToLower()};
                    GlobalValues.IntermediateDialogShown = {intermediateDialogShown.ToString().ToLower()};
                    GlobalValues.StepNumber = {IntentTrialFlowHelper.OnboardingStepCount.ToString().ToLower()};

                    var startBuyButton = document.getElementById('start-buy-button-id');
                    if (startBuyButton) {{
                        startBuyButton.addEventListener('click', function () {{
                            window.chrome.webview.postMessage('true');
                        }});
                    }}

                    var learnMoreButton = document.getElementById('learn-more-button-id');
                    if (learnMoreButton) {{
                        learnMoreButton.addEventListener('click', function () {{
                            window.chrome.webview.postMessage('false');
                        }});
                    }}
                }});
            ";
        }
        #endregion

        #region OTHER DIALOGS

        /// <summary>
        /// Returns JavaScript that hides the subscription options dropdown when visible.
        /// This ensures consistent styling across all dialog variations by removing
        /// any leftover gold background from the option selection dropdown.
        /// </summary>
        /// <returns>A self-executing JavaScript snippet to hide the subscription dropdown.</returns>
        public static string GetJsToHideDropDown()
        {
            // Returns a self-invoking function so it can be run directly through
            // ExecuteScriptAsync without waiting for a page event.
            return @"(function() {
                        var dropdown = document.getElementById('subscription-options');
                        if (dropdown && dropdown.style.display === 'block') {
                            dropdown.style.display = 'none';
                        }
                    })();";
        }
        #endregion
        #endregion

        #region LOCAL DIALOGS HELPERS

        /// <summary>
        /// Resource names are the assembly namespace plus folder path joined by dots, so the file
        /// argument must use dots in place of folder separators. When no matching resource exists
        /// the stream is null and StreamReader throws.
        /// </summary>
        internal static string ReadHtmlFromVelvarioLocalDialogs(string file)
        {
            string html = null;

            using (var stream = _assembly.GetManifestResourceStream($"VelvarioUPS_LocalDialogs.LocalDialogs.{file}"))
            {
                using (var reader = new StreamReader(stream))
                {
                    html = reader.ReadToEnd();
                }
            }
            return html;
        }

        /// <summary>
        /// Embeds static image resources (e.g. <c>pp365Logo.png</c>, <c>drop-menu.png</c>,
        /// <c>green_checkmark.png</c>) into the given HTML as Base64 data URLs.
        /// Each image is read from the embedded manifest resources under the 
        /// <c>"VelvarioUPS_LocalDialogs.LocalDialogs.StoreEnforcement.Images."</c> prefix, converted to
        /// a Base64 string via <see cref="ImageToBase64(string)"/>, and then
        /// its original relative <c>src</c> attribute (e.g. <c>src="Images/pp365Logo.png"</c>) is replaced with the corresponding <c>data:image/...</c>
        /// URL. The file extension is used to determine the image media type (png/jpg/jpeg/gif/etc.).
        /// </summary>
        /// <param name="htmlContent">
        /// The raw HTML string containing <c>img</c> elements with relative <c>src</c> paths that should be embedded.
        /// </param>
        /// <returns>
        /// A new HTML string with all referenced static images in <c>"Images/..."</c> replaced by inline Base64 data URLs,
        /// so the WebView can display them without relying on external file access.
        /// </returns>
        public static string EmbedImagesAsBase64(string htmlContent)
        {
            // Only these three file names are replaced; any other image in the HTML keeps its
            // relative src.
            string[] imagesToEmbed = { "drop-menu.png", "green_checkmark.png", "pp365Logo.png" };
            foreach (string image in imagesToEmbed)
            {
                string imageBase64 = ImageToBase64(image);
                // The extension becomes the media subtype, so "pp365Logo.png" gives "image/png".
                string imageExt = Path.GetExtension(image).TrimStart('.').ToLower();
                string dataUrl = $"data:image/{imageExt};base64,{imageBase64}";
                // Replacement needs an exact match of src="Images/name" with double quotes; single
                // quotes or a different path are left as they are.
                htmlContent = htmlContent.Replace($"src=\"Images/{image}\"", $"src=\"{dataUrl}\"");
            }

            return htmlContent;
        }

        /// <summary>
        /// Loads an embedded image resource and returns it encoded as a Base64 string.
        /// </summary>
        /// <param name="imagePath"></param>
        /// <returns>
        /// A Base64-encoded string representing the image content.
        /// You can then embed it directly into HTML using a <c>data:image/...;base64,...</c> URI.
        /// </returns>
        public static string ImageToBase64(string imagePath)
        {
            // A missing resource yields a null stream and CopyTo throws, which the caller does not
            // catch.
            using (var stream = _assembly.GetManifestResourceStream($"VelvarioUPS_LocalDialogs.LocalDialogs.StoreEnforcement.Images.{imagePath}"))
            {
                using (var memoryStream = new MemoryStream())
                {
                    stream.CopyTo(memoryStream);
                    
                    return Convert.ToBase64String(memoryStream.ToArray());
                }
            }
        }


        /// <summary>
        /// Determines whether the Business option is selected based on a JSON-encoded message received from the JavaScript controller within the dialog.
        /// The message is expected to be a JSON-encoded string, typically in the format "optionSelected:true" or "optionSelected:false".
        /// Any parsing errors or missing data defaults to returning `true` (indicating Business is selected).
        /// </summary>
        /// <param name="args">
        /// The event arguments containing the JSON message sent from the JavaScript controller.
        /// The message is expected to be a JSON-encoded string in the format "optionSelected:true" or "optionSelected:false".
        /// </param>
        /// <returns>
        /// `true` if the Business option is selected; otherwise, `false`.
        /// Returns `true` by default if the message is empty, unparseable, or any unexpected data is encountered.
        /// </returns>
        public static bool IsBusinessOptionSelected(CoreWebView2WebMessageReceivedEventArgs args)
        {
            try
            {
                // Get raw JSON string
                var json = args.WebMessageAsJson;

                // WebMessageAsJson holds the posted value encoded as JSON, so the string sent by
                // postMessage arrives quoted and must be deserialized.
                if (String.IsNullOrWhiteSpace(json))
                {
                    // Return the default value
                    return true;
                }

                // A JSON value that is not a string, such as an object, makes this throw, and the
                // catch block then returns the Business default.
                string optionSelectedMessage =
                    JsonConvert.DeserializeObject<string>(json);

                if (String.IsNullOrWhiteSpace(optionSelectedMessage))
                {
                    // ALSO RETURN THE DEFAULT VALUE
                    return true;
                }

                // Check the value
                if (optionSelectedMessage == "optionSelected:true")
                    return true;
                else if (optionSelectedMessage == "optionSelected:false")
                    return false;

                // Handle any other data also to Business plan as default
                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so the handler always ends with a
                // selection.
                Tracking.TrackError(ex, null);
            }
            // Any failure falls back to Business being selected.
            return true;
        }
        #endregion

    }
}
