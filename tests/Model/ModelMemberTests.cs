/*
 * Checks single model members: reading back a field's displayed text, assignment rows showing task
 * or resource fields, comparing calendars, and exporting tasks as calendar events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValdeTra.Mpp;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class ModelMemberTests
    {
        [Fact]
        public void PercentCompleteTakesBackTheTextItsCellShows()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Task docs = Task(file, "Docs");

            // Field 32, as Build displays it, is written into Docs, and parsing that text gives 20
            // percent.
            docs.SetField(32, Task(file, "Build").GetTaskFieldText(32, 255, file.Lang));

            Assert.Equal(20m, docs.PercentComplete.Percent);
        }

        [Fact]
        public void AssignmentRowShowsItsTasksAndItsResourcesFields()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            ResourceAssignment specs = file.GetAllAssignments().Single(a => a.Task.Name == "Specs");
            ResourceAssignment unassigned = file.GetAllAssignments().Single(a => a.Resource == null);

            // Field 14 on the task side gives the task name, and field 1 on the resource side
            // gives the resource name. A row with no resource gives null.
            Assert.Equal("Specs", specs.GetAssignmentFieldText(14, specs, ClassType.Task, 255, file.Lang));
            Assert.Equal("Ann", specs.GetAssignmentFieldText(1, specs, ClassType.Resource, 255, file.Lang));
            Assert.Null(unassigned.GetAssignmentFieldText(1, unassigned, ClassType.Resource, 255, file.Lang));
        }

        [Fact]
        public void CalendarDiffersFromTheStandardOneOnceAWeekendDayWorks()
        {
            var file = new MPPFile("Project1", 0, English());
            var standard = new MPXCalendar(file);
            standard.SetStandard();
            var other = new MPXCalendar(file);
            // Marking day 7 as working leaves only the first entry of Days at 0, so the calendar
            // no longer matches the standard one. SetStandard restores the match.
            other.SetWorkingDay(7, true, false);

            Assert.True(file.GetProjectCalendar().SameCalendar(standard));
            Assert.False(other.SameCalendar(standard));
            Assert.Equal(new[] { 0, 1, 1, 1, 1, 1, 1 }, other.Days);
            other.SetStandard();
            Assert.True(other.SameCalendar(standard));
            // Monday 8:00 to Wednesday 17:00 on the standard calendar counts as three working
            // days.
            Assert.Equal(3m, new MPPDuration(file, new DateTime(2026, 3, 2, 8, 0, 0), new DateTime(2026, 3, 4, 17, 0, 0), standard, TimeUnitsEnum.Days).Duration);
        }

        [Fact]
        public void ExportedEventsCoverTheTaskDaysWithTheChosenDetailsAndReminder()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Stream stream = file.GetCalendarStream(new List<Task> { Task(file, "Kickoff") }, TimeSpan.FromMinutes(-15), false, true, true, false);

            string text = new StreamReader(stream).ReadToEnd();

            // The event is all-day and ends on the day after the task. The description joins the
            // task name and its notes with an escaped newline, and the reminder fires 15 minutes
            // before.
            Assert.Contains("\r\nDTSTART;VALUE=DATE:20260302\r\nDTEND;VALUE=DATE:20260303\r\n", text);
            Assert.Contains("\r\nDESCRIPTION:Kickoff\\nMeet the team\r\n", text);
            Assert.Contains("\r\nTRIGGER:-PT15M\r\n", text);
        }
    }
}
