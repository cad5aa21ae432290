// Stand-in for the per-resource template options of the maker's account service client
// (UPSClient_PCL.Models.TemplateOptions): a team member's schedule and time off.
using System;
using System.Collections.Generic;
using static UPSClient_PCL.Models.GetTeamMembersInfoResponse;

namespace UPSClient_PCL.Models.TemplateOptions
{
    public class ResourceOptions
    {
        public string Email { get; set; }

        public ScheduleTypes ScheduleType { get; set; }

        public List<Holiday> TimeOff { get; set; } = new List<Holiday>();

        /// <summary>
        /// By the schedule box's index: 0 full time, 1 part time, 2 custom.
        /// </summary>
        public void SetSchedule(int index)
        {
            ScheduleType = index == 1 ? ScheduleTypes.PartTime : index == 2 ? ScheduleTypes.Custom : ScheduleTypes.FullTime;
        }
    }

    public class Holiday
    {
        public string Name { get; set; }

        public DateTime Start { get; set; }

        public DateTime Finish { get; set; }

        /// <summary>
        /// Repeats on the same dates every year.
        /// </summary>
        public bool Yearly { get; set; }

        public DateTime GetStartDate()
        {
            return Start;
        }

        public DateTime GetFinishDate()
        {
            return Finish;
        }

        public bool GetYearly()
        {
            return Yearly;
        }
    }
}
