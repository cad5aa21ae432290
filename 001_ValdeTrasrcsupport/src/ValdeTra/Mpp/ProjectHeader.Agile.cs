using System;

namespace ValdeTra.Mpp
{
    public partial class ProjectHeader
    {
        /// <summary>
        /// The date sprints are generated through instead of the project finish; MinValue when
        /// the finish date is used.
        /// </summary>
        public DateTime AgileCustomDate { get; set; }

        public bool IsAgileFinishDateCustom => AgileCustomDate != DateTime.MinValue;
    }
}
