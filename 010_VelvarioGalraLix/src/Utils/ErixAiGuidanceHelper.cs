/*
 * Watches for an idle user and, at most once per session, asks the host to show the guidance
 * dialog. Start arms two threading timers: a one-shot lifetime timer that disposes the helper
 * after 30 minutes, and a check every 2 minutes that invokes the dialog callback once no activity
 * has been recorded for 2 minutes and no other window or Erix panel is showing. NotifyUserActivity
 * and SetLastUserActivity move the idle start forward. Static flags hold session-wide state, and
 * activeHelper lets ResetGuidanceEligibilityFlags dispose the running instance.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Utils
{
    public sealed class ErixAiGuidanceHelper : IDisposable
    {
        /// <summary>
        /// Points to the last started instance so the static reset can dispose it; Dispose clears
        /// it only while it still points to that same instance.
        /// </summary>
        private static ErixAiGuidanceHelper activeHelper;
        
        // Set to true when the guidance dialog is opened so it is only shown once per program session.
        public static bool GuidanceDialogWasShown;

        // Warning triggers
        public static bool IsEligibleForGuidanceWhenCloseApp;
        public static bool IsEligibleForGuidanceWhenCancelTrial;
        public static bool IsEligibleForErixAiBar;

        private static readonly TimeSpan MaximumLifetime = TimeSpan.FromMinutes(30);
        private static readonly TimeSpan ActivityCheckInterval = TimeSpan.FromMinutes(2);
        private static readonly TimeSpan InactivityWindow = TimeSpan.FromMinutes(2);

        private readonly Action<ErixLaunchSource> showGuidanceDialog;
        private readonly object syncRoot = new object();

        private System.Threading.Timer lifetimeTimer;
        private System.Threading.Timer activityTimer;
        private bool disposed;
        private DateTime lastUserActivity;

        public ErixAiGuidanceHelper(Action<ErixLaunchSource> showGuidanceDialog)
        {
            this.showGuidanceDialog = showGuidanceDialog ?? throw new ArgumentNullException(nameof(showGuidanceDialog));
            // The idle clock starts at construction, so the first check measures from here rather
            // than from Start.
            lastUserActivity = DateTime.UtcNow;
        }

        public bool ChangesWereMade { get; private set; }
            
        public void Start()
        {
            lock (syncRoot)
            {
                // A second call does nothing, as do calls after disposal or after the dialog was
                // shown this session, so timers are never created twice.
                if (disposed || GuidanceDialogWasShown || lifetimeTimer != null)
                {
                    return;
                }

                activeHelper = this;

                // The infinite period makes this fire once; for example, a Start at 10:00 leads to
                // disposal at 10:30 unless the dialog fired first.
                lifetimeTimer = new System.Threading.Timer(
                    OnLifetimeExpired,
                    null,
                    MaximumLifetime,
                    Timeout.InfiniteTimeSpan);

                // The first check comes after 2 minutes and then every 2 minutes, so with a
                // 2-minute window idleness is caught 2 to 4 minutes after the last activity.
                activityTimer = new System.Threading.Timer(
                    OnActivityCheck,
                    null,
                    ActivityCheckInterval,
                    ActivityCheckInterval);
            }
        }

        public static void ResetGuidanceEligibilityFlags()
        {
            GuidanceDialogWasShown = false;
            IsEligibleForGuidanceWhenCloseApp = false;
            IsEligibleForGuidanceWhenCancelTrial = false;
            IsEligibleForErixAiBar = false;

            Global.app?.HideErixNotificationBar();
            activeHelper?.Dispose();
        }

        public void SetChangesWereMade(bool changesWereMade)
        {
            lock (syncRoot)
            {
                if (disposed)
                {
                    return;
                }

                ChangesWereMade = changesWereMade;
            }
        }

        public void NotifyUserActivity()
        {
            lock (syncRoot)
            {
                if (disposed)
                {
                    return;
                }

                lastUserActivity = DateTime.UtcNow;
                ChangesWereMade = true;
            }
        }

        public void SetLastUserActivity(DateTime lastUserActivity)
        {
            lock (syncRoot)
            {
                if (disposed)
                {
                    return;
                }

                this.lastUserActivity = lastUserActivity;
            }
        }

        private void OnActivityCheck(object state)
        {
            var shouldShowDialog = false;

            lock (syncRoot)
            {
                if (disposed || GuidanceDialogWasShown)
                {
                    return;
                }

                // For example, last activity at 10:00:30 and a check at 10:02:00 give 1.5 minutes,
                // so nothing happens until the check at 10:04:00.
                var timeSinceLastActivity = DateTime.UtcNow - lastUserActivity;

                if (timeSinceLastActivity >= InactivityWindow)
                {
                    // Another visible window or the open Erix panel means the user is busy, so the
                    // idle clock restarts instead of interrupting them.
                    if (IsAnyDialogVisible())
                    {
                        // Reset timer
                        NotifyUserActivity();
                        return;
                    }

                    // The flag is set and the timers are disposed under the lock so that no later
                    // tick shows the dialog again.
                    GuidanceDialogWasShown = true;
                    shouldShowDialog = true;
                    DisposeTimers();
                }
            }

            if (shouldShowDialog)
            {
                // Invoked outside the lock on a thread-pool thread, not the UI thread.
                showGuidanceDialog.Invoke(ErixLaunchSource.InactiveIdleUser);
            }
        }

        private static bool IsAnyDialogVisible()
        {
            if (Global.app != null && Global.app.ErixIsOpen)
            {
                return true;
            }

            try
            {
                // More than one visible form means something besides the main window is open; a
                // main window plus a settings dialog gives 2.
                return Application.OpenForms
                    .Cast<Form>()
                    .Count(form => form.Visible) > 1;
            }
            catch (InvalidOperationException)
            {
                // The form collection changed while it was read, so a window is opening or closing.
                return true;
            }
        }

        private void OnLifetimeExpired(object state)
        {
            // Expiry ends the watching without showing the dialog.
            Dispose();
        }

        private void DisposeTimers()
        {
            lifetimeTimer?.Dispose();
            activityTimer?.Dispose();
            lifetimeTimer = null;
            activityTimer = null;
        }

        public void Dispose()
        {
            try
            {
                lock (syncRoot)
                {
                    if (disposed)
                        return;

                    // Setting this first makes any timer callback that is already running return
                    // at its disposed check.
                    disposed = true;
                    DisposeTimers();

                    if (ReferenceEquals(activeHelper, this))
                    {
                        activeHelper = null;
                    }
                }
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }
        }
    }
}
