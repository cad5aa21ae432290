/*
 * Applies progress updates to tasks of the sample plan and checks how duration and percent
 * complete follow. An actual duration alone marks a task finished, and actual plus remaining sets
 * both the total and the share done. An actual finish recomputes the duration, and an empty model
 * reports no change by returning false.
 */
using System.Globalization;
using ValdeTra.Mpp;
using ValdeTra.src.schedule.ProjectUpdate.Models;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;
using Update = ValdeTra.src.schedule.ProjectUpdate.ProjectUpdate;

namespace GalraLix.Tests.Model
{
    public class ProjectUpdateTests
    {
        [Fact]
        public void ProgressSetsDurationAndCompletion()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Task docs = Task(file, "Docs"), specs = Task(file, "Specs"), design = Task(file, "Design");

            Assert.True(Update.UpdateTasks(file, new[] { docs }, new UpdateTasksModel { ActualDuration = "4 days" }));
            Assert.Equal(4, docs.Duration.Duration);
            Assert.Equal(100, docs.PercentComplete.Percent);

            Update.UpdateTasks(file, new[] { specs }, new UpdateTasksModel { ActualDuration = "1 day", RemainingDuration = "3 days" });
            Assert.Equal(4, specs.Duration.Duration);
            // 1 day done out of 1 + 3 = 4 days gives 25 percent.
            Assert.Equal(25, specs.PercentComplete.Percent);

            // One day after the start's date, at 17:00, formatted in the current culture; the
            // expected result is a 2-day duration at 100 percent.
            string finish = specs.Start.Date.Date.AddDays(1).AddHours(17).ToString(CultureInfo.CurrentCulture);
            Update.UpdateTasks(file, new[] { specs, design }, new UpdateTasksModel { ActualFinish = finish, Notes = "checked" });
            Assert.Equal(2, specs.Duration.Duration);
            Assert.Equal(100, specs.PercentComplete.Percent);
            Assert.Equal("checked", design.Notes);

            Assert.False(Update.UpdateTasks(file, new[] { docs }, new UpdateTasksModel()));
        }
    }
}
