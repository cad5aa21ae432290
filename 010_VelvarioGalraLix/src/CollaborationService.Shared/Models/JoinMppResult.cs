namespace Velvario.CollaborationService.Shared.Models
{
    /// <summary>
    /// The collaboration hub's answer to joining a shared project. The program names it
    /// CollaborationService.Shared.Models.JoinMppResult from inside Velvario.*, where that name
    /// reads as Velvario.CollaborationService..., so it lives under the Velvario prefix.
    /// </summary>
    public class JoinMppResult
    {
        public enum ErrorCodes
        {
            None,
            PasswordIsRequired,
        }

        public ErrorCodes ErrorCode { get; set; }

        public bool MaxUsersExceeded { get; set; }

        /// <summary>
        /// The id the hub gives this user in the session.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// The user holding the project exclusively, when the join was refused for that.
        /// </summary>
        public string UserNameForExclusive { get; set; }
    }
}
