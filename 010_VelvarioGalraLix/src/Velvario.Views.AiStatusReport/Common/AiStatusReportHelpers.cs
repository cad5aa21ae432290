using System;
using System.Globalization;
using System.IO;

namespace Velvario.Views.AiStatusReport.Common
{
    public static class AiStatusReportHelpers
    {
        /// <summary>
        /// A date written by the page (yyyy-MM-dd, or any form the invariant culture reads), or
        /// null for an empty or unreadable text.
        /// </summary>
        public static DateTime? ParseNullableDate(string date)
        {
            if (DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// A file name for a report's PDF: its title with the characters a file name cannot hold
        /// turned into "_" ("Report" when empty), in the user's documents folder.
        /// </summary>
        public static (string Name, string InitialDirectory) PrepareNameForFile(string title)
        {
            string name = string.IsNullOrWhiteSpace(title) ? "Report" : title.Trim();
            foreach (char invalid in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(invalid, '_');
            }
            return (name + ".pdf", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
        }
    }
}
