/*
 * Keeps the saved AI status reports inside the open MPPFile and reads them afresh from
 * mppFile.AiStatusReportHistory.GetReports() on every call, so nothing is cached between calls.
 * Reports are matched by their string Id. Callers get AiSavedReport objects, and SaveReport turns
 * them back into SavedAiStatusReport through two mapping methods. The mapping methods copy every
 * field and give each side its own Sections list. SetMppFile switches later calls to another
 * file's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Mpp;
using Velvario.Views.AiStatusReport.Interfaces;
using Velvario.Views.AiStatusReport.Models;

namespace Velvario.Views.AiStatusReport.Common
{
    /// <summary>
    /// The reports saved with a project file; they are kept in the file and saved with it.
    /// </summary>
    public class AiStatusReportHistory : IAiStatusReportHistory
    {
        /// <summary>
        /// Every access to Reports goes through this field, so it must be set before any report
        /// method runs or that method throws NullReferenceException.
        /// </summary>
        private MPPFile mppFile;

        public AiStatusReportHistory(MPPFile mppFile)
        {
            this.mppFile = mppFile;
        }

        public void SetMppFile(MPPFile mppFile)
        {
            this.mppFile = mppFile;
        }

        /// <summary>
        /// The file keeps the reports as plain data; they are handed out as copies.
        /// </summary>
        private List<SavedAiStatusReport> Reports
        {
            // GetReports runs on every access; SaveReport reads it once to search and again to
            // write, and each of the other methods reads it once.
            get { return mppFile.AiStatusReportHistory.GetReports(); }
        }

        public IEnumerable<AiSavedReport> GetSavedReports()
        {
            // ToList takes a snapshot of new AiSavedReport objects, so later saves, renames or
            // deletes do not change a list already returned.
            return Reports.Select(ToSavedReport).ToList();
        }

        /// <summary>
        /// A report with the id of a saved one replaces it; a report without an id gets a new one.
        /// </summary>
        public AiSavedReport SaveReport(AiSavedReport report)
        {
            // A null or empty Id counts as a new report; the fresh GUID string is written into the
            // caller's object, which is also what the method returns.
            if (string.IsNullOrEmpty(report.Id))
            {
                report.Id = Guid.NewGuid().ToString();
            }
            // DateTime.MinValue (the default) marks an unset creation time and becomes the current
            // local time; any other Created value passed in is kept.
            if (report.Created == default(DateTime))
            {
                report.Created = DateTime.Now;
            }
            SavedAiStatusReport saved = ToFileReport(report);
            // Ids are compared with ==, which is ordinal and case-sensitive; if several stored
            // reports share the Id, only the first is replaced.
            int index = Reports.FindIndex(r => r.Id == report.Id);
            if (index >= 0)
            {
                Reports[index] = saved;
            }
            else
            {
                Reports.Add(saved);
            }
            // Returns the same instance it was given, now carrying its Id and Created, not the
            // converted file copy.
            return report;
        }

        public void DeleteReport(string id)
        {
            // Removes every stored report with that Id; an unknown or null id removes nothing.
            Reports.RemoveAll(r => r.Id == id);
        }

        public void RenameReport(string id, string newName)
        {
            // Only the first report with the Id is renamed; an unknown id is ignored without
            // error.
            SavedAiStatusReport report = Reports.FirstOrDefault(r => r.Id == id);
            if (report != null)
            {
                report.Title = newName;
            }
        }

        public void UpdateReportContent(string id, string content)
        {
            // An unknown id is ignored; only the first match gets the new content.
            SavedAiStatusReport report = Reports.FirstOrDefault(r => r.Id == id);
            if (report != null)
            {
                report.Content = content;
            }
        }

        /// <summary>
        /// Sections is copied into a new list, so callers can edit it without touching the stored
        /// report; a null Sections on the stored side makes the List constructor throw here.
        /// </summary>
        private static AiSavedReport ToSavedReport(SavedAiStatusReport report)
        {
            return new AiSavedReport
            {
                Id = report.Id,
                Title = report.Title,
                Content = report.Content,
                Created = report.Created,
                Sections = new List<string>(report.Sections),
                Period = report.Period,
                CustomFrom = report.CustomFrom,
                CustomTo = report.CustomTo,
                Length = report.Length,
                AdditionalInstructions = report.AdditionalInstructions,
            };
        }

        /// <summary>
        /// Unlike ToSavedReport, this direction accepts a null Sections and stores an empty list
        /// instead.
        /// </summary>
        private static SavedAiStatusReport ToFileReport(AiSavedReport report)
        {
            return new SavedAiStatusReport
            {
                Id = report.Id,
                Title = report.Title,
                Content = report.Content,
                Created = report.Created,
                Sections = new List<string>(report.Sections ?? new List<string>()),
                Period = report.Period,
                CustomFrom = report.CustomFrom,
                CustomTo = report.CustomTo,
                Length = report.Length,
                AdditionalInstructions = report.AdditionalInstructions,
            };
        }
    }
}
