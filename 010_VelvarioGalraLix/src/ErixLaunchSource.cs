/*
 * Lists the places a launch can come from. Unknown is 0, so an unassigned field or a default value
 * reads as Unknown.
 */
namespace Velvario.GalraLix
{
    public enum ErixLaunchSource
    {
        Unknown = 0,
        ViewProblemsBar = 1,
        ScanProject = 2,
        SaveDialogDoNotSave = 3,
        CancelTrialManagePlan = 4,
        RibbonChatWithErix = 5,
        CreateWithErixFunc = 6,
        InactiveIdleUser = 7,
    }
}
