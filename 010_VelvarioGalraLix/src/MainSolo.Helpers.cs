/*
 * Partial main ribbon form that holds its state flags, trial-day caching, view and checkbox
 * helpers, floating-panel setup, startup dialog and campaign banner handling. Trial days are
 * fetched on a worker thread and stored behind a shared lock. Floating panels and the column
 * tooltip are created lazily and attached to the view container's parent. The campaign banner
 * check awaits the banner details first, then updates or removes the bar on the UI thread and
 * clears the check flag either way.
 */
using DevComponents.DotNetBar;
using EltaVo;
using Velvario.GalraLix.Sources.Utils;
using Velvario.GalraLix.src.Controls.Ads;
using Velvario.GalraLix.src.Controls.Campaigns;
using Velvario.GalraLix.src.Controls.ViewSelector;
using Velvario.GalraLix.src.Screens.Common;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.Utils;
using Velvario.GalraLix.Controls.WorkSchedule;
using VelvarioDrawing_PCL;
using Velvario.GalraLix.Controls.Subprojects;
using ValdeTra;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using Velvario.HReports;

namespace Velvario.GalraLix
{
    public partial class MainSolo : RibbonForm
    {
        /// <summary>
        /// Only this class sets this flag; it becomes false once the banner is removed.
        /// </summary>
        public bool ShouldShowCampaignBanner { get; private set; }
        /// <summary>
        /// The banner is re-checked only while this and ShouldShowCampaignBanner are both true;
        /// each check clears it, so one request triggers one check.
        /// </summary>
        public bool ShouldCheckCampaignBanner { get; set; }
        public bool UseBravarenShare
        {
            get
            {
                // BRAVAREN sharing is off in Enterprise mode and on otherwise.
                if (Global.Enterprise) return false;
                return true;
            }
        }

        public bool InCollaboration
        {
            get { return _inCollaboration;}
            set
            {
                // The value is mirrored into Global.License.InTaskUpdate so the license state
                // follows the collaboration state.
                _inCollaboration = value;
                Global.License.InTaskUpdate = _inCollaboration;
            }
        }

        public bool IsDrive365FileInReadOnlyModeBecauseOfExclusive
        {
            get { return this.isDrive365FileInReadOnlyModeBecauseOfExclusive; }
            set
            {
                this.isDrive365FileInReadOnlyModeBecauseOfExclusive = value;
                // Setting true commits a new FileLocation of Unknown type; setting false only
                // stores the flag.
                if (this.isDrive365FileInReadOnlyModeBecauseOfExclusive)
                {
                    new FileLocation
                    {
                        locationType = FileLocation.FileLocationType.Unknown
                    }.Commit();
                }
            }
        }

        /// <summary>
        /// Exposes recFiles; SetViewBarVisibility reads ShowViewBar from it.
        /// </summary>
        public Recent AppSettings { get { return recFiles; } }

        /// <summary>
        /// Reports false when bottomRightAd is null rather than throwing.
        /// </summary>
        public bool IsBottomRightAdVisible => this.bottomRightAd?.Visible ?? false;

        #region Trial days
        /// <summary>
        /// Getter and setter lock on trialDaysValueLock so the background retrieval and UI readers
        /// never interleave.
        /// </summary>
        public static int TrialDaysValue
        {
            get
            {
                lock (trialDaysValueLock)
                {
                    return _trialDaysValue;
                }
            }
            set
            {
                lock (trialDaysValueLock)
                {
                    _trialDaysValue = value;
                }
            }
        }

        private async Task RetrieveTrialDaysAsync()
        {
            // GetTrialDays runs on the thread pool so the UI thread is not blocked while it is
            // fetched.
            var trialDays = await Task.Run(() => UPSHelper.Instance.GetTrialDays());
            // The setter locks the same object again; C# locks are reentrant on the same thread,
            // so this does not deadlock.
            lock (trialDaysValueLock)
            {
                TrialDaysValue = trialDays;
            }
        }

        #endregion

        #region Helper methods
        /// <summary>
        /// The shortcuts list and the view selector are mutually exclusive: ShowViewBar true shows
        /// the list and hides the selector, false does the reverse.
        /// </summary>
        private void SetViewBarVisibility()
        {
            if (AppSettings.ShowViewBar)
            {
                this.listViewShortcuts.Visible = true;
                viewSelector.SetVisibility(false);
            }
            else
            {
                this.listViewShortcuts.Visible = false;
                viewSelector.SetVisibility(true);
            }
        }

        private void SetShowSummaryCheckboxDefaultState(bool state)
        {
            // The handler is detached while Checked is set so a programmatic default does not run
            // ShowSummaryCheckbox_CheckedChanged; removing an unattached handler is a no-op, so it
            // ends up attached exactly once.
            showProjectSummaryCheckbox.CheckedChanged -= ShowSummaryCheckbox_CheckedChanged;
            showProjectSummaryCheckbox.Checked = state;
            showProjectSummaryCheckbox.CheckedChanged += ShowSummaryCheckbox_CheckedChanged;
        }

        private void SetShowOutlineNumberCheckboxDefaultState(bool state)
        {
            // Same detach-set-reattach pattern, keeping ShowOutlineNumberCheckbox_CheckedChanged
            // from firing on the default.
            showOutlineNumberCheckbox.CheckedChanged -= ShowOutlineNumberCheckbox_CheckedChanged;
            showOutlineNumberCheckbox.Checked = state;
            showOutlineNumberCheckbox.CheckedChanged += ShowOutlineNumberCheckbox_CheckedChanged;
        }

        private void InitializeTeamMemberWorkScheduleFloatingPanel()
        {
            // In Enterprise mode the panel is neither created nor added.
            if (Global.Enterprise)
                return;

            // The panel is built once; later calls reuse it but still add it to the parent's
            // controls.
            if (teamMemberWorkScheduleFloatingPanel == null)
            {
                teamMemberWorkScheduleFloatingPanel = new TeamMemberWorkScheduleFloatingPanel();
                teamMemberWorkScheduleFloatingPanel.Visible = false;
                teamMemberWorkScheduleFloatingPanel.MouseLeave += (sender, e) =>
                {
                    teamMemberWorkScheduleFloatingPanel.Hide();
                };
            }

            // Added to viewContainer's parent so it sits beside the view container rather than
            // inside it.
            viewContainer.Parent.Controls.Add(teamMemberWorkScheduleFloatingPanel);
        }

        private void InitializeColumnTooltip()
        {
            if (columnTooltip1 == null)
            {
                columnTooltip1 = new ColumnTooltip();
                columnTooltip1.Visible = false;
                // Leaving the tooltip hides it only if the mouse is outside it, as decided by
                // HideIfMouseOutsideTooltip.
                columnTooltip1.MouseLeave += (sender, e) => columnTooltip1.HideIfMouseOutsideTooltip();
            }

            // add column tooltip to solo
            this.viewContainer.Parent.Controls.Add(columnTooltip1);
        }

        private void InitializeRefreshSubprojectFloatingPanel()
        {
            if (refreshSubprojectFloatingPanel == null)
            {
                refreshSubprojectFloatingPanel = new RefreshSubprojectFloatingPanel();
                refreshSubprojectFloatingPanel.Visible = false;
            }
            // add refresh subproject floating panel to solo
            this.viewContainer.Parent.Controls.Add(refreshSubprojectFloatingPanel);
        }
        #endregion

        #region Events and Handlers

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The what's-new dialog is shown only when the form is visible, can take focus and the
            // startup dialogs have not yet been presented.
            if (Visible && CanFocus)
            {
                if(!dialogsAfterAppStartPresented)
                {
                    ShowWhatsNewDialog();
                }
            }
        }
        #endregion

        #region CampaignBanner
        /// <summary>
        /// Will check if campaign banner should remove itself
        /// </summary>
        public async Task RemoveCampaignBannerIfNeededAsync()
        {
            // Returns without fetching unless both banner flags are true.
            if (!ShouldCheckCampaignBanner || !ShouldShowCampaignBanner)
                return;

            await UPSHelper.Instance.GetCampaignBannerDetailsAsync();
            // Invoke runs the update on the thread that owns the form, since campaignBar may only
            // be touched there after the await.
            this.Invoke(new Action(() => 
            {
                // A null CampaignBannerInfo means there is no campaign, so the bar is removed and
                // showing is switched off.
                if (UPSHelper.Instance.CampaignBannerInfo == null)
                {
                    RemoveCampaignBarCompletely();
                    ShouldShowCampaignBanner = false;
                }
                else
                {
                    campaignBar.SetUpContent(UPSHelper.Instance.CampaignBannerInfo);
                    campaignBar.InitButtonEvents(UPSHelper.Instance.CampaignBannerInfo.CampaignType);
                }

                // Cleared in both branches, so the banner is not re-checked until the flag is set
                // again.
                ShouldCheckCampaignBanner = false;
            }));
        }

        private void RemoveCampaignBarCompletely()
        {
            ShouldCheckCampaignBanner = false;
            ShouldShowCampaignBanner = false;
            campaignBar.Visible = false;
            // The bar is hidden and the form laid out again so the remaining controls take up its
            // space.
            this.PerformLayout();
        }
        #endregion
    }
}
