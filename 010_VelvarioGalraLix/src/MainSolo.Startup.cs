using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using DevComponents.DotNetBar;
using ValdeTra.Mpp;
using Velvario.GalraLix.src.Utils;
using Velvario.GalraLix.Utils;

namespace Velvario.GalraLix
{
    public partial class MainSolo : RibbonForm
    {
        /// <summary>
        /// The start fills Global (language, licence) before building the main window; the
        /// controls created by InitializeComponent already reach this window through Global.app.
        /// </summary>
        public MainSolo()
        {
            Global.app = this;
            ScalingFactor = ScreenUtils.GetScreenScalingFactor();
            ApplicationName = Global.ProductName;
            Lang = Global.lang;
            mLanguage = Global.Language;
            OptionsViewDate = new OptionsViewDate();
            recFiles = Recent.Load();
            OptionsViewDate.Default = recFiles.DateFormat;

            // Negative until SetRibbonControlSize records the first ribbon width.
            _ribbonInitialSizeWidth = -1;
            _openSaveButtonsLocation = new Dictionary<ButtonX, Point>();
            mnemonics = new HashSet<string>();
            refreshSubprojectsIntervalInSeconds = 300;
            CheckPrinter();

            InitializeComponent();
            // The drives' clients are read through their fields (shared links, sign-in dialogs).
            Array.ForEach(new[] { "drive365", "onedrive", "googledrive", "dropbox", "box", "sharepoint", "basecamp", "projectonline" }, cloudName => GetCloudConsumer(cloudName));

            AppInteropHelpers.Setup(this);
        }

        /// <summary>
        /// The views are built by FileNew (or the open of cmdFile) here, once the ribbon has its
        /// texts and the licence mode its UI; IsLoaded is set last, so the dialogs that wait for
        /// the window stay quiet until then.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SetRibbonLanguage();
            SetUI();
            ConstructRecentRibbon();
            SetRibbonControlSize();
            InitializeTeamMemberWorkScheduleFloatingPanel();
            InitializeColumnTooltip();
            InitializeRefreshSubprojectFloatingPanel();

            if (!string.IsNullOrEmpty(cmdFile))
            {
                OpenLocalFileExclusivelyIfRequired(cmdFile, OpenLocalFileCase.CmdParameterOrDoubleClick);
            }

            // A command-line file that could not be opened leaves the window with a new project.
            if (!mppIsOpen)
            {
                FileNew();
            }
            SetViewBarVisibility();

            _ = RetrieveTrialDaysAsync();

            if (subprojectsUpdater == null || subprojectsUpdater.IsCompleted)
            {
                subprojectsUpdater = RunPeriodicallyAsync(TimeSpan.FromSeconds(refreshSubprojectsIntervalInSeconds), CancellationToken.None, CheckSubprojectsForRefreshAsync);
            }

            ShouldShowCampaignBanner = true;
            ShouldCheckCampaignBanner = true;
            _ = RemoveCampaignBannerIfNeededAsync();

            IsLoaded = true;
        }
    }
}
