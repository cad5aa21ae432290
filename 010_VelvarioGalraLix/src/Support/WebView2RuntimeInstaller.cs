/*
 * Makes sure the WebView2 runtime is present before the app relies on it. EnsureRuntimeAsync first
 * calls IsRuntimeAvailable, which only asks the WebView2 loader for an installed version. If no
 * version is found, it asks the user, disables the owner window, shows a progress form and calls
 * DownloadAndInstallAsync. That method saves the bootstrapper to the temp folder, runs it with
 * silent switches and deletes it afterwards, reporting status strings through IProgress into the
 * form. After an install the runtime is checked again, and on failure the user may open the manual
 * download page.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using System.Windows.Forms;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Support
{
    /// <summary>
    /// Checks for the WebView2 runtime and, if missing, downloads and runs
    /// Microsoft's official evergreen bootstrapper silently.
    /// </summary>
    public static class WebView2RuntimeInstaller
    {
        // Microsoft's canonical URL for the WebView2 evergreen bootstrapper.
        private const string BootstrapperUrl = "https://go.microsoft.com/fwlink/p/?LinkId=2124703";
        private const string BootstrapperFileName = "MicrosoftEdgeWebview2Setup.exe";

        /// <summary>
        /// Returns true when the WebView2 runtime is already installed on this machine.
        /// Fast — no network call.
        /// </summary>
        public static bool IsRuntimeAvailable()
        {
            try
            {
                // Passing null checks the installed runtime rather than a fixed browser folder; a
                // null or empty version string counts as not installed.
                string version = CoreWebView2Environment.GetAvailableBrowserVersionString(null);
                return !string.IsNullOrEmpty(version);
            }
            catch (WebView2RuntimeNotFoundException ex)
            {
                // The missing-runtime case is sent to tracking; any other exception falls to the
                // bare catch below and also yields false, without tracking.
                Tracking.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                {
                    { "Context", "WebView2 runtime not found at startup" }
                });
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Downloads the WebView2 bootstrapper from Microsoft and runs it silently.
        /// Progress messages are reported through the optional callback so a UI caller
        /// can show what is happening.  Returns true on successful install.
        /// </summary>
        public static async Task<bool> DownloadAndInstallAsync(IProgress<string> progress = null)
        {
            // The file name is fixed, so a leftover file from an earlier run is overwritten by the
            // download and removed again by the finally block.
            string bootstrapperPath = Path.Combine(Path.GetTempPath(), BootstrapperFileName);

            try
            {
                progress?.Report("Downloading WebView2 installer…");

                using (var client = new WebClient())
                {
                    // Any network or write failure throws here and ends in the catch, so false is
                    // returned before anything is run.
                    await client.DownloadFileTaskAsync(new Uri(BootstrapperUrl), bootstrapperPath);
                }

                progress?.Report("Installing WebView2…");

                // The "/silent /install" switches run the bootstrapper without its own UI, and
                // with UseShellExecute false and CreateNoWindow no console window appears.
                var psi = new ProcessStartInfo(bootstrapperPath, "/silent /install")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                using (Process proc = Process.Start(psi))
                {
                    // Process.Start can return null when no process was started; that counts as
                    // failure, and the finally block still deletes the file.
                    if (proc == null)
                        return false;

                    // WaitForExit blocks, so it runs on a pool thread to keep the awaiting UI
                    // thread responsive while the installer works.
                    await Task.Run(() => proc.WaitForExit());
                    // Only exit code 0 is success; a non-zero code returns false without tracking,
                    // since no exception is thrown.
                    return proc.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                {
                    { "Context", "WebView2 bootstrapper download or install failed" }
                });
                return false;
            }
            finally
            {
                // Always clean up the downloaded EXE.
                try
                {
                    // Runs after every outcome, including the early null return; a failed delete,
                    // such as on a locked file, is swallowed so it cannot replace the method's
                    // result.
                    if (File.Exists(bootstrapperPath))
                        File.Delete(bootstrapperPath);
                }
                catch (Exception) { /* best-effort cleanup */ }
            }
        }

        /// <summary>
        /// Ensures the WebView2 runtime is available, showing install progress UI if missing.
        /// Returns true if the runtime is available (either already installed or just installed).
        /// </summary>
        public static async Task<bool> EnsureRuntimeAsync(IWin32Window owner)
        {
            if (IsRuntimeAvailable())
                return true;

            var result = MessageBox.Show(
                owner,
                "Project Plan 365 requires Microsoft Edge WebView2, a free component from Microsoft.\n\n" +
                "Install now?",
                "WebView2 Required",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Information);

            // Declining the prompt returns false without downloading anything.
            if (result != DialogResult.Yes)
                return false;

            // Show non-modal progress form
            using (var progressForm = new WebView2InstallProgressForm())
            {
                // The owner is disabled while the non-modal progress form is up and is re-enabled
                // in both the success and failure branches below.
                var ownerControl = Control.FromHandle(owner.Handle);
                if (ownerControl != null)
                    ownerControl.Enabled = false;

                progressForm.Show(owner);
                // DoEvents lets the progress form paint before the download begins.
                Application.DoEvents();

                bool installSucceeded = false;
                try
                {
                    // Progress<string> captures the current synchronization context when
                    // constructed, so UpdateStatus calls are posted back to the UI thread.
                    installSucceeded = await DownloadAndInstallAsync(new Progress<string>(msg => progressForm.UpdateStatus(msg)));
                }
                finally
                {
                    // Closing in finally keeps the progress form from outliving the attempt, even
                    // if the install call throws.
                    progressForm.Close();
                }

                // A zero exit code alone is not enough: the runtime must also be detected again
                // before success is reported.
                if (installSucceeded && IsRuntimeAvailable())
                {
                    Tracking.TrackEvent("WebView2RuntimeInstalled", new System.Collections.Generic.Dictionary<string, string>
                    {
                        { "Context", "WebView2 runtime installed successfully at startup" }
                    });
                    if (ownerControl != null)
                        ownerControl.Enabled = true;
                    return true;
                }
                else
                {
                    var prompt = MessageBox.Show(
                        owner,
                        "WebView2 could not be installed automatically.\n\n" +
                        "Would you like to open the Microsoft download page and install it manually?\n\n" +
                        "If the problem persists, please contact your IT administrator.",
                        "Installation Failed",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);

                    if (prompt == DialogResult.Yes)
                    {
                        try
                        {
                            // Any exception from opening the page is ignored, and the method still
                            // returns false.
                            Process.Start("https://developer.microsoft.com/microsoft-edge/webview2/");
                        }
                        catch (Exception) { }
                    }

                    if (ownerControl != null)
                        ownerControl.Enabled = true;
                    return false;
                }
            }
        }
    }
}
