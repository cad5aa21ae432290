using System;
using ValdeTra.Mpp;

namespace VelvarioDrawing_PCL.PMO.TeamMembersPlanner.Models
{
    /// <summary>
    /// Date steps in the units of a timescale tier.
    /// </summary>
    public static class GanttUnit
    {
        /// <summary>
        /// The date count units later (earlier for a negative count).
        /// </summary>
        public static DateTime AddUnit(DateTime date, TimescaleUnits units, int count)
        {
            switch (units)
            {
                case TimescaleUnits.HOURS:
                    return date.AddHours(count);
                case TimescaleUnits.WEEKS:
                    return date.AddDays(7 * count);
                case TimescaleUnits.MONTHS:
                    return date.AddMonths(count);
                default:
                    return date.AddDays(count);
            }
        }

        /// <summary>
        /// The pixels one day takes in a timeline whose finest tier is in these units.
        /// </summary>
        public static int DayWidth(TimescaleUnits units)
        {
            switch (units)
            {
                case TimescaleUnits.HOURS:
                    return 96;
                case TimescaleUnits.WEEKS:
                    return 8;
                case TimescaleUnits.MONTHS:
                    return 3;
                default:
                    return 24;
            }
        }
    }
}
