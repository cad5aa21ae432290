/*
 * Builds a small plan in MS Project XML, reads it, saves it to a stream, reads the saved bytes
 * again and compares a text snapshot of both readings. The snapshot covers each task's outline,
 * dates, duration, progress, constraint and links, plus the resources, the assignments, and the
 * project calendar's working days and exceptions. Any field that saving loses or changes therefore
 * shows up as a difference in one string.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using ValdeTra.Mpp;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class ProjectWriteTests
    {
        /// <summary>
        /// The calendar marks some week days non-working, gives one day split working hours and
        /// adds one non-working exception. The tasks bring a summary, a link with lag, a constraint
        /// and an assignment, so each kind of data makes the round trip.
        /// </summary>
        private const string Plan = @"<Project xmlns='http://schemas.microsoft.com/project'><Title>Fit-out</Title>
<StartDate>2026-03-02T08:00:00</StartDate><CalendarUID>1</CalendarUID>
<Calendars><Calendar><UID>1</UID><Name>Four days</Name><IsBaseCalendar>1</IsBaseCalendar><WeekDays>
<WeekDay><DayType>1</DayType><DayWorking>0</DayWorking></WeekDay><WeekDay><DayType>6</DayType><DayWorking>0</DayWorking></WeekDay><WeekDay><DayType>7</DayType><DayWorking>0</DayWorking></WeekDay>
<WeekDay><DayType>2</DayType><DayWorking>1</DayWorking><WorkingTimes><WorkingTime><FromTime>08:00:00</FromTime><ToTime>12:00:00</ToTime></WorkingTime><WorkingTime><FromTime>13:00:00</FromTime><ToTime>17:00:00</ToTime></WorkingTime></WorkingTimes></WeekDay>
</WeekDays><Exceptions><Exception><Name>Holiday</Name><TimePeriod><FromDate>2026-03-10T00:00:00</FromDate><ToDate>2026-03-10T23:59:00</ToDate></TimePeriod><DayWorking>0</DayWorking><Type>1</Type></Exception></Exceptions></Calendar></Calendars>
<Tasks><Task><UID>0</UID><ID>0</ID><Name>Fit-out</Name><OutlineLevel>0</OutlineLevel></Task>
<Task><UID>1</UID><ID>1</ID><Name>Walls</Name><OutlineLevel>1</OutlineLevel></Task>
<Task><UID>2</UID><ID>2</ID><Name>Frame</Name><OutlineLevel>2</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat><PercentComplete>50</PercentComplete></Task>
<Task><UID>3</UID><ID>3</ID><Name>Board</Name><OutlineLevel>2</OutlineLevel><Duration>PT24H0M0S</Duration><DurationFormat>7</DurationFormat>
<PredecessorLink><PredecessorUID>2</PredecessorUID><Type>3</Type><LinkLag>4800</LinkLag><LagFormat>7</LagFormat></PredecessorLink></Task>
<Task><UID>4</UID><ID>4</ID><Name>Paint</Name><OutlineLevel>1</OutlineLevel><Duration>PT8H0M0S</Duration><DurationFormat>5</DurationFormat><ConstraintType>4</ConstraintType><ConstraintDate>2026-03-16T08:00:00</ConstraintDate>
<PredecessorLink><PredecessorUID>3</PredecessorUID><Type>1</Type></PredecessorLink></Task></Tasks>
<Resources><Resource><UID>1</UID><ID>1</ID><Name>Ann</Name><MaxUnits>0.5</MaxUnits></Resource></Resources>
<Assignments><Assignment><TaskUID>2</TaskUID><ResourceUID>1</ResourceUID><Units>0.5</Units></Assignment></Assignments></Project>";

        /// <summary>
        /// Flattens the file into one string, so a single equality shows every difference at once;
        /// the calendar part prints W or - for days 1 to 7 through isWorkingDay.
        /// </summary>
        private static string Snapshot(MPPFile file)
        {
            MPXCalendar calendar = file.GetProjectCalendar();
            return string.Join("\n", file.AllTasks.Cast<Task>().Select(t => $"{t.ID} {t.Name} {t.OutlineLevel} {t.Start.Date:s} {t.Finish.Date:s} {t.Duration} {t.PercentComplete} {t.ConstraintType.Type} "
                    + string.Join(";", t.Predecessors.Select(r => $"{r.RelTask.Name} {r.Type} {r.Duration}"))))
                + "\n" + string.Join(";", file.AllResources.Cast<Resource>().Select(r => $"{r.Name} {r.MaxUnits}"))
                + "\n" + string.Join(";", file.GetAllAssignments().Select(a => $"{a.Task.Name} {a.ResourceName} {a.Units}"))
                + "\n" + calendar.Name + " " + string.Join("", Enumerable.Range(1, 7).Select(d => calendar.isWorkingDay(d) ? "W" : "-"))
                + " " + string.Join(";", calendar.Exceptions.Select(e => $"{e.Name} {e.FromDate:d} {e.ToDate:d} {e.IsWorking}"));
        }

        [Fact]
        public void SavedProjectOpensAgainTheSame()
        {
            var file = new MPPFile("fit-out", 0, English());
            file.Reprocess(new MemoryStream(Encoding.UTF8.GetBytes(Plan)));
            var saved = new MemoryStream();
            file.Save(saved);
            var reopened = new MPPFile("fit-out", 0, English());
            reopened.Reprocess(new MemoryStream(saved.ToArray()));

            Assert.Equal(Snapshot(file), Snapshot(reopened));
            // Paint starts at its constraint date, well after Board finishes, so this only holds
            // if the constraint survived the save.
            Assert.Equal(new DateTime(2026, 3, 16, 8, 0, 0), Task(reopened, "Paint").Start.Date);
            // Checks the finish that is scheduled after reopening, not just the stored text.
            Assert.Equal(new DateTime(2026, 3, 5, 17, 0, 0), Task(reopened, "Board").Finish.Date);
            // -WWWW-- reads day 1 off, days 2 to 5 working and days 6 and 7 off, followed by the
            // holiday exception's name.
            Assert.Contains("Four days -WWWW-- Holiday", Snapshot(reopened));
        }
    }
}
