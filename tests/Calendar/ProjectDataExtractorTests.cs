/*
 * Checks that ProjectDataExtractor turns one saved calendar plan into view data: the task rows
 * with title, type and critical flag, each non-working exception with its recurrence pattern, and
 * the assigned resources. It then runs ExtractDataForHPW on the same file and styles. That call is
 * checked for returning a task start as sortable text rather than as a DateTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Mpp;
using Velvario.EnhancedCalendar.SharedModels.Enums;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.EnhancedCalendarView.Web;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Calendar
{
    public class ProjectDataExtractorTests
    {
        [Fact]
        public void ExtractsTasksHolidaysWithTheirRecurrenceAndAssignedResources()
        {
            MPPFile file = Open("Calendar/Data/calendar.xml", "calendar");
            // One style per text-style kind; only the Task style carries a field list, and the
            // other two are passed bare.
            var styles = new List<EnhancedCalendarTaskTextStyle>
            {
                new EnhancedCalendarTaskTextStyle { Type = EnhancedCalendarTextStyleTypeEnum.Task, FieldsList = { 14, 29 } },
                new EnhancedCalendarTaskTextStyle { Type = EnhancedCalendarTextStyleTypeEnum.Milestone },
                new EnhancedCalendarTaskTextStyle { Type = EnhancedCalendarTextStyleTypeEnum.Inactive },
            };

            // The tasks come from GetAllTasks cast to Task, so the project summary row with
            // UniqueId 0 is among them.
            var data = ProjectDataExtractor.ExtractData(file, file.GetAllTasks().Cast<Task>().ToList(), styles, true);

            // Normal task titles end with their duration, as in "Specs, 2 d", while the milestone
            // and completed rows carry none; the completed row is the only one not critical.
            Assert.Equal(new[] { "0 Calendar plan, 5 d Normal True", "2 Specs, 2 d Normal True", "3 Review Milestone True", "4 Build, 3 d Normal True", "5 Spare Completed False" },
                data.Tasks.Select(t => $"{t.UniqueId} {t.Title} {t.Type} {t.IsCritical}"));
            Assert.Equal((new DateTime(2027, 1, 6, 8, 0, 0), new DateTime(2027, 1, 8, 17, 0, 0)), (data.Tasks[3].StartDate, data.Tasks[3].FinishDate));
            // Each row reads id, title, start, finish, recurrence type, then ByDay, ByPos and
            // ByMonth. An absent part prints empty, so the three trailing spaces of the daily row
            // are three empty fields.
            Assert.Equal(new[]
            {
                "0 New Year 2027-01-01 2027-01-02 Daily   ",
                "1 Team days 2027-02-01 2027-02-25 Weekly 1,3,6  ",
                "2 Payday 2027-01-15 2027-12-16 Monthly 15  ",
                "3 Last Monday 2027-01-25 2027-12-28 MonthlyRelative 1 -1 ",
                "4 Independence Day 2027-07-04 2029-07-05 Yearly 4  7",
                "5 Thanksgiving 2027-11-25 2029-11-23 YearlyRelative 4 4 11",
            }, data.NonWorkingTimeEvents.Select(e => $"{e.Id} {e.Title} {e.StartDate:yyyy-MM-dd} {e.FinishDate:yyyy-MM-dd} {e.RecurrenceType} {Join(e.ByDay)} {Join(e.ByPos)} {e.ByMonth}"));
            Assert.Equal(new[] { "2 Alice False", "1 Bob False" }, data.Resources.Select(r => $"{r.Resource.Id} {r.Resource.ResourceName} {r.Selected}"));
            // ExtractDataForHPW gives start dates as text in the yyyy-MM-ddTHH:mm:ss form. Its
            // task at index 2 starts at the same instant as the task at index 3 of ExtractData
            // above.
            Assert.Equal("2027-01-06T08:00:00", ProjectDataExtractor.ExtractDataForHPW(file, file.GetAllTasks().Cast<Task>().ToList(), styles).Tasks[2].StartDate);
        }

        /// <summary>
        /// Prints a null list as an empty string, so a missing recurrence part still holds its
        /// place in the row.
        /// </summary>
        static string Join(List<int> values) => values == null ? "" : string.Join(",", values);
    }
}
