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
        private MPPFile mppFile;

        public AiStatusReportHistory(MPPFile mppFile)
        {
            this.mppFile = mppFile;
        }

        public void SetMppFile(MPPFile mppFile)
        {
            this.mppFile = mppFile;
        }

        private List<AiSavedReport> Reports
        {
            get { return mppFile.AiStatusReportHistory.GetReports(); }
        }

        public IEnumerable<AiSavedReport> GetSavedReports()
        {
            return Reports.ToList();
        }

        /// <summary>
        /// A report with the id of a saved one replaces it; a report without an id gets a new one.
        /// </summary>
        public AiSavedReport SaveReport(AiSavedReport report)
        {
            if (string.IsNullOrEmpty(report.Id))
            {
                report.Id = Guid.NewGuid().ToString();
            }
            if (report.Created == default(DateTime))
            {
                report.Created = DateTime.Now;
            }
            int index = Reports.FindIndex(r => r.Id == report.Id);
            if (index >= 0)
            {
                Reports[index] = report;
            }
            else
            {
                Reports.Add(report);
            }
            return report;
        }

        public void DeleteReport(string id)
        {
            Reports.RemoveAll(r => r.Id == id);
        }

        public void RenameReport(string id, string newName)
        {
            AiSavedReport report = Reports.FirstOrDefault(r => r.Id == id);
            if (report != null)
            {
                report.Title = newName;
            }
        }

        public void UpdateReportContent(string id, string content)
        {
            AiSavedReport report = Reports.FirstOrDefault(r => r.Id == id);
            if (report != null)
            {
                report.Content = content;
            }
        }
    }
}
