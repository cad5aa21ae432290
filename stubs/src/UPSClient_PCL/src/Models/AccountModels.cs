// Stand-in for the data models of the maker's account service client (UPSClient_PCL.src.Models):
// the AI status report hooks, the scheduled report request, trial tracking events and answers,
// and the campaign banner.
using System;

namespace UPSClient_PCL.src.Models
{
    public enum AIStatusReportHookType
    {
        Onboarding,
        AfterSave,
        SchedulePrompt,
        ReportLastingMsgOpen,
    }

    public enum AIStatusReportHookStatus
    {
        Displayed,
        Viewed,
        Actioned,
        Dismissed,
        RemindLater,
        Refreshed,
    }

    public class CreateCopilotScheduleSettingsRequest
    {
        public string ReportName { get; set; }

        public string[] SelectedSections { get; set; }

        public string ReportingPeriod { get; set; }

        public DateTime? CustomStartDate { get; set; }

        public DateTime? CustomFinishDate { get; set; }

        public string ReportLength { get; set; }

        public string AdditionalInstructions { get; set; }
    }

    public enum TrackTrialEvents
    {
        WhyUpgradeOpen,
        WhyUpgradeLearnMore,
        WhyUpgradeStartTrial,
        SuccessfulAppRefocus,
    }

    /// <summary>
    /// The portal's answer to "has the trial started": Email and Token stay null until it has.
    /// </summary>
    public class TrialApiResponse
    {
        public string Email { get; set; }

        public string Token { get; set; }

        public bool IsTrialStarted { get; set; }
    }

    public class CampaignBannerInfo
    {
        public string CampaignType { get; set; }
    }
}
