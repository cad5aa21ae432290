namespace Velvario.Views.AiStatusReport.Models
{
    /// <summary>
    /// What is sent to the report service: the user's request, the signed-in account, the
    /// project's data and where the request comes from.
    /// </summary>
    public class AiStatusReportGenerationRequest
    {
        public AiReportRequest Request { get; set; }

        public string Email { get; set; }

        public string Token { get; set; }

        public object MppData { get; set; }

        /// <summary>
        /// What opened the report ("Manual", or the hook that offered it).
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// The program that asks ("HPP" or "PV", "_STORE" added for store builds).
        /// </summary>
        public string AppRef { get; set; }
    }
}
