// Stand-in for the onboarding steps the maker's account service client tracks
// (UPSClient_PCL.src.Models.Onboarding).
namespace UPSClient_PCL.src.Models.Onboarding
{
    public enum OnboardingSteps
    {
        WelcomeStep,
        CreateWithErix,
        CreateProjectWithErix,
        CloseOpenNewProjectDialog,
        Save_Project,
        Share_Project,
    }
}
