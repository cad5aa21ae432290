// Stand-in for the usage tracking client of the maker's account service (UPSClient_PCL.src):
// sends nothing.
using System.Threading.Tasks;
using UPSClient_PCL.src.Models;
using UPSClient_PCL.src.Models.Onboarding;

namespace UPSClient_PCL.src
{
    public class TrackingClient
    {
        public void TrackOnboardingEvent(OnboardingSteps step, string action, string details = null)
        {
        }

        public Task TrackTrialEvent(string trialGuid, TrackTrialEvents trialEvent, string trigger)
        {
            return Task.CompletedTask;
        }
    }
}
