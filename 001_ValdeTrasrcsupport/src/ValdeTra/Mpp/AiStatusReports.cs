using System;
using System.Collections.Generic;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// An AI status report saved with a project: its text and what it was asked to cover (the
    /// sections, the period with its own dates for a custom one as yyyy-MM-dd, the length and
    /// extra instructions).
    /// </summary>
    public class SavedAiStatusReport
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public DateTime Created { get; set; }

        public List<string> Sections { get; set; } = new List<string>();

        public string Period { get; set; }

        public string CustomFrom { get; set; }

        public string CustomTo { get; set; }

        public string Length { get; set; }

        public string AdditionalInstructions { get; set; }
    }

    /// <summary>
    /// The AI status reports saved with a project, in the order they were saved.
    /// </summary>
    public class AiStatusReports
    {
        private readonly List<SavedAiStatusReport> reports = new List<SavedAiStatusReport>();

        /// <summary>
        /// The file's own list: changes to it are the file's.
        /// </summary>
        public List<SavedAiStatusReport> GetReports()
        {
            return reports;
        }
    }
}
