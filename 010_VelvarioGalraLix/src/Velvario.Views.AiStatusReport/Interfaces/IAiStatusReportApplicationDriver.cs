using System.Threading.Tasks;
using Velvario.Views.AiStatusReport.Models;

namespace Velvario.Views.AiStatusReport.Interfaces
{
    /// <summary>
    /// What the status report page needs of the program: a report generated for the open
    /// project, a PDF of a report, and the page shown once it has loaded.
    /// </summary>
    public interface IAiStatusReportApplicationDriver
    {
        Task<string> GenerateReportAsync(AiReportRequest request);

        Task<byte[]> PrintHtmlToPdfAsync(string htmlDocument);

        void ShowWebViewIfScreenIsActive();
    }
}
