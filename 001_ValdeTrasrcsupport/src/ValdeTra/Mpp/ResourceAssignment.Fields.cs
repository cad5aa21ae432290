using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The assignment fields a project server load fills.
    /// </summary>
    public partial class ResourceAssignment
    {
        public MPPCost ActualCost { get; set; }
        public MPPDate ActualFinish { get; set; }
        public MPPDate ActualStart { get; set; }
        public MPPWork ActualWork { get; set; }
        public MPPCost BaselineCost { get; set; }
        public MPPDate BaselineFinish { get; set; }
        public MPPDate BaselineStart { get; set; }
        public MPPWork BaselineWork { get; set; }
        public MPPDate Created { get; set; }
        public MPPDuration Delay { get; set; }
        public int DrawFinish { get; set; }
        public int DrawHeight { get; set; }
        public int DrawStart { get; set; }
        public MPPBool LinkedFields { get; set; }
        public MPPWork OvertimeWork { get; set; }
        public MPPWorkContour WorkContour { get; set; }
        public DateTime resumeDate { get; set; }

        public MPPFile ParentFile { get => parentFile ?? Task.ParentFile; set => parentFile = value; }

        private MPPFile parentFile;
        public MPPPoint DrawOffset { get; set; }
        public int AssignmentUniqueID { get; set; }
        public MPXCalendar Calendar { get; set; }
        public string NotesText { get; set; }
        public string Notes { get; set; }

        /// <summary>
        /// Whatever the program keeps with the assignment.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// The text of a field of an assignment row: a task field (type Task) of the assignment's
        /// task, a resource field (type Resource) of its resource; null for other types and for
        /// an assignment with no resource.
        /// </summary>
        public string GetAssignmentFieldText(int fieldId, ResourceAssignment assignment, ClassType type, int dateFormat, Lang lang)
        {
            switch (type)
            {
                case ClassType.Task: return assignment.Task.GetTaskFieldText(fieldId, dateFormat, lang);
                case ClassType.Resource: return assignment.Resource?.GetResourceFieldText(fieldId, dateFormat, lang);
                default: return null;
            }
        }

        /// <summary>
        /// Where the second (resumed) part of a split assignment ends on the chart: the resume
        /// date, or none (MinValue) when the assignment was not split.
        /// </summary>
        public DateTime DrawResumeDate => resumeDate;
    }
}
