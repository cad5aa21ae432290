using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Velvario.Views.AiStatusReport.Models;

namespace Velvario.Views.AiStatusReport.Common
{
    /// <summary>
    /// Asks the report service for a report: the request goes as JSON to {service}/generate and
    /// the report comes back as the response's text. A failed call throws.
    /// </summary>
    public class AiStatusReportGenerator
    {
        private static readonly HttpClient httpClient = new HttpClient();
        private readonly string serviceBaseUrl;

        public AiStatusReportGenerator(string serviceBaseUrl)
        {
            this.serviceBaseUrl = serviceBaseUrl;
        }

        public async Task<string> GenerateAsync(AiStatusReportGenerationRequest request)
        {
            using (StringContent content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json"))
            using (HttpResponseMessage response = await httpClient.PostAsync(serviceBaseUrl + "/generate", content))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
        }
    }
}
