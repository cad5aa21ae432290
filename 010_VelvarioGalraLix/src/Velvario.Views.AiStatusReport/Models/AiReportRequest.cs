using System.Collections.Generic;

namespace Velvario.Views.AiStatusReport.Models
{
    /// <summary>
    /// What the user asks a report to cover: its sections, the reporting period (with its own
    /// dates for a custom period, as yyyy-MM-dd), its length and extra instructions.
    /// </summary>
    public class AiReportRequest
    {
        public List<string> Sections { get; set; } = new List<string>();

        public string Period { get; set; }

        public string CustomFrom { get; set; }

        public string CustomTo { get; set; }

        public string Length { get; set; }

        public string AdditionalInstructions { get; set; }
    }
}
