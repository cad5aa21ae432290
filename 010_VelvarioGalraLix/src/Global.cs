using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.Support.License;
using Velvario.GalraLix.src.Subscription;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.Utils;
using Velvario.TeamScheduling;
using UPSClient_PCL.src;
using UPSClient_PCL.Models.TemplateOptions;
using Task = System.Threading.Tasks.Task;

namespace Velvario.GalraLix
{
    /// <summary>
    /// What the whole program shares: the running main window, the language, the edition of this
    /// build and the licence in force. The start fills app, lang, Language and rootSemaphore before
    /// any form is built; the licence flags are read from the licence (License) and the account
    /// (UPSHelper) each time, so they follow a sign-in or a new key at once.
    /// </summary>
    public static class Global
    {
        #region Program
        /// <summary>
        /// The running main window.
        /// </summary>
        public static MainSolo app;

        private static Lang m_Lang;

        /// <summary>
        /// The language texts; setting it also builds the column titles in that language.
        /// </summary>
        public static Lang lang
        {
            get { return m_Lang; }
            set
            {
                m_Lang = value;
                Column_Titles = value == null ? null : new ColumnTitles(value);
            }
        }

        /// <summary>
        /// The short name of the language in use; "En" keeps the designers' English texts.
        /// </summary>
        public static string Language = "En";

        /// <summary>
        /// The program folder (no trailing separator): the language files and the starter
        /// templates are read from it.
        /// </summary>
        public static string mAppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

        /// <summary>
        /// Held by the running instance; Register waits on it after a key is saved.
        /// </summary>
        public static Semaphore rootSemaphore;

        public static string ProductName => Application.ProductName;

        public static string ProductVersion => Application.ProductVersion;

        /// <summary>
        /// The settings and recent lists of the main window.
        /// </summary>
        public static Recent Settings => app?.AppSettings;

        /// <summary>
        /// The column titles in the current language, by field ID.
        /// </summary>
        public static ColumnTitles Column_Titles { get; private set; }

        /// <summary>
        /// The titles of the task fields the sort dialog offers (the fields that have a column).
        /// </summary>
        public static ValdeTra.Support.Collections.ArrayList TaskFields => new ValdeTra.Support.Collections.ArrayList(Column_Titles.TASK_COLUMNS.Where((title, id) => ColumnTitles.TASK_COLUMNS_KEYS[id] != null).ToList());

        public static ValdeTra.Support.Collections.ArrayList ResourceFields => new ValdeTra.Support.Collections.ArrayList(Column_Titles.RESOURCE_COLUMNS.Where((title, id) => ColumnTitles.RESOURCE_COLUMNS_KEYS[id] != null).ToList());
        #endregion

        #region Edition
        /// <summary>
        /// This build is the plan editor edition, sold from the site (not the store, not the
        /// enterprise or free builds).
        /// </summary>
        public static bool IsProjectPlan = true;

        public static bool IsProjectViewer = false;

        public static bool IsProject365 = false;

        public static bool Enterprise = false;

        public static bool InStore = false;

        public static bool FreeApp = false;
        #endregion

        #region Licence and account
        /// <summary>
        /// The account and subscription of the signed-in user.
        /// </summary>
        public static UPSHelper UPSEngine => UPSHelper.Instance;

        /// <summary>
        /// The store subscription; the start sets it for a store build.
        /// </summary>
        public static SubscriptionEngine SubscriptionEngine;

        /// <summary>
        /// The licence in force (mode, source, organization), for this product.
        /// </summary>
        public static LicenseModel License = new LicenseModel { currentProduct = ProductName };

        /// <summary>
        /// The same licence, under the name Register reads the product from.
        /// </summary>
        public static LicenseModel license => License;

        /// <summary>
        /// A key accepted by the licence logic is in force.
        /// </summary>
        public static bool HasValidLicense => License.Source == LicenseModel.SourceEnum.STR;

        /// <summary>
        /// Editing is on in the planner modes of the licence.
        /// </summary>
        public static bool HPPMode => License.Mode == LicenseModel.ModeEnum.Planner || License.Mode == LicenseModel.ModeEnum.PlannerSolo;

        public static bool IsTrial => UPSEngine.IsInTrial();

        public static bool HasAdvSub => UPSEngine.IsSubscriptionValid() && UPSEngine.IsAdvViewerSubscription();

        public static bool HasEditSub => UPSEngine.IsSubscriptionValid() && !UPSEngine.IsAdvViewerSubscription();

        /// <summary>
        /// Without a valid key the subscription is enforced: closing the sign-in ends the program.
        /// </summary>
        public static bool SubscriptionEnforcement => !HasValidLicense;

        /// <summary>
        /// The padlocks on paid features show while there is neither a valid key nor a valid
        /// subscription.
        /// </summary>
        public static bool ShowLocks => !HasValidLicense && !UPSEngine.IsSubscriptionValid();

        public static bool CanUseTeamScheduling => !Enterprise && !IsProjectViewer && !app.InCollaboration && TeamWorkSchedule.Active;

        /// <summary>
        /// The AI status report hooks are kept on the account, so they show only when signed in.
        /// </summary>
        public static bool ShouldShowCopilotStatusReportHooks => UPSEngine.IsLoggedIn();

        public static string ProductType => IsProjectViewer ? "Project Viewer" : IsProject365 ? "Project 365" : "Project Plan";

        public static string ProductMode => License.Mode.ToString();

        /// <summary>
        /// The licence key in force ("" without one).
        /// </summary>
        public static string LicenseKey = string.Empty;

        public static string LicenseName => UPSEngine.GetName();

        public static string LicenseDates => UPSEngine.GetStartDate() + " - " + UPSEngine.GetEndDate();

        /// <summary>
        /// The plan of the account's subscription, as the store names it.
        /// </summary>
        public static string GetPlan()
        {
            return UPSEngine.IsActiveBusinessPlan() ? SubscriptionEngine.BusinessProductName : SubscriptionEngine.StandardProductName;
        }

        public static bool IsLicenseCompleteEditorPurchaseValid()
        {
            return InStore && SubscriptionEngine != null && SubscriptionEngine.ActiveIsCompleteEditor();
        }

        /// <summary>
        /// Takes the key saved on this machine into force (after Register saved one) when the
        /// licence logic accepts it for this product: the planner mode, from the key.
        /// </summary>
        public static void SetLicense()
        {
            string key = File.Exists(LicenseSettings.KeyFile) ? File.ReadAllText(LicenseSettings.KeyFile).Trim() : string.Empty;
            if (!new LicenseLogic(key.ToLowerInvariant(), License.currentProduct, 0).IsValid())
                return;

            LicenseKey = key;
            License.Source = LicenseModel.SourceEnum.STR;
            License.Mode = LicenseModel.ModeEnum.Planner;
        }

        /// <summary>
        /// Repaints the padlocks of the main window after the subscription changed.
        /// </summary>
        public static void InvokeShowLocks()
        {
            if (app == null || !app.IsHandleCreated)
                return;

            app.BeginInvoke((Action)(() => app.UpdateLicenseUI()));
        }

        /// <summary>
        /// Store builds buy through the store; the others open the portal's page in the browser: the
        /// renewal page for an expired subscription, otherwise the purchase of the plan.
        /// </summary>
        public static void Purchase(bool expired = false, bool business = false)
        {
            if (InStore)
            {
                if (business)
                    SubscriptionEngine.PurchaseBusiness();
                else
                    SubscriptionEngine.PurchaseStandard();
                return;
            }

            PCUtils.OpenUrl(business ? BravarenUrls.Portal.PurchaseBusiness : expired ? BravarenUrls.Portal.Renew : BravarenUrls.Portal.PurchaseStandard);
        }
        #endregion

        #region Team settings
        /// <summary>
        /// Keeps a team member's schedule and time off in the team's global template.
        /// </summary>
        public static Task SaveGlobalSettingsAsync(ResourceOptions options)
        {
            Velvario.GlobalTemplate.Standard.Global.SetResourceOptions(options);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Reads the team members' state from the account again.
        /// </summary>
        public static Task RefreshGlobalSettingsAsync()
        {
            return UPSEngine.FetchTeamMembersInfo();
        }
        #endregion

        /// <summary>
        /// Opens an exported calendar (iCalendar) in the program the system has for it.
        /// </summary>
        public static void OpenCalendar(Stream calendar)
        {
            string path = Path.Combine(Path.GetTempPath(), ProductName + "_" + Guid.NewGuid().ToString("N") + ".ics");
            using (FileStream file = File.Create(path))
            {
                if (calendar.CanSeek)
                    calendar.Position = 0;
                calendar.CopyTo(file);
            }

            Process.Start(path);
        }
    }
}
