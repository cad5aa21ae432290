/*
 * Holds project-level header values as plain auto-properties with no checks. Until a load assigns
 * them, the DateTime fields read DateTime.MinValue, the ints 0, the bool false and the strings
 * null, so callers must tell unset from real values themselves.
 */
using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The project fields a project server load fills.
    /// </summary>
    public partial class ProjectHeader
    {
        public string Calendar { get; set; }
        public string Company { get; set; }
        public string Manager { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public int FiscalYear { get; set; }
        public bool IsFirst { get; set; }

        public int Priority { get; set; }
        public bool StartSoon { get; set; }
        public DateTime BaselineStart { get; set; }
        public DateTime BaselineFinish { get; set; }
    }
}
