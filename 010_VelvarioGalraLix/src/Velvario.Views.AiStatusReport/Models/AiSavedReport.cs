using System;

namespace Velvario.Views.AiStatusReport.Models
{
    /// <summary>
    /// A report kept with the project: the request it was made from, its title and its content.
    /// </summary>
    public class AiSavedReport : AiReportRequest
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public DateTime Created { get; set; }
    }
}
