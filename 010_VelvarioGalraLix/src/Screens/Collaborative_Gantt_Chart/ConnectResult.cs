/*
 * Lists the outcomes of a connect attempt. NetworkError is 0, so a default value reads as a
 * network error, not as Success.
 */
namespace Velvario.GalraLix.Screens.Collaborative_Gantt_Chart
{
    public enum ConnectResult
    {
        NetworkError = 0,
        Success = 1,
        FileOpenError = 2,
        UnknownError = 3,
        MaxUsersExceeded = 4,
    }
}
