using System;
using System.Collections.Generic;
using System.Linq;
using UPSClient_PCL.src.Models.Onboarding;
using ValdeTra.Mpp;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class ErixBuildTests
    {
        private static CreateProjectWithErixResultModel Plan(int digPredecessor) => new CreateProjectWithErixResultModel
        {
            Completed = true,
            Success = true,
            Project = new ErixProjectModel
            {
                Title = "Garden",
                StartDate = new DateTime(2026, 4, 6, 15, 30, 0),
                Tasks = new List<ErixTaskModel>
                {
                    new ErixTaskModel { Id = 1, Name = "Prepare", Duration = 99 },
                    new ErixTaskModel { Id = 4, Name = "Planted", IsMilestone = true, StartDate = new DateTime(2026, 4, 6), Predecessors = { 3 } },
                    new ErixTaskModel { Id = 2, ParentTaskId = 1, Name = "Buy seeds", Duration = 8, ResourceNames = { "Ann" }, Notes = "Tomatoes" },
                    new ErixTaskModel { Id = 3, ParentTaskId = 1, Name = "Dig beds", Duration = 16, ResourceNames = { "Ann", "Bob" }, Predecessors = { digPredecessor } },
                },
            },
        };

        [Fact]
        public void BuildsAndSchedulesTheProjectFromThePlan()
        {
            MPPFile file = Open("starten.dat", "Project1");

            file.BuildFromCreateWithErixProject(Plan(2));

            Assert.Equal("Garden", file.ProjectHeader.ProjectTab);
            Assert.Equal(new DateTime(2026, 4, 6, 8, 0, 0), file.ProjectHeader.StartDate);
            var tasks = file.AllTasks.Cast<Task>().Skip(1).ToList();
            Assert.Equal(new[] { "Prepare", "Buy seeds", "Dig beds", "Planted" }, tasks.Select(t => t.Name));
            Assert.Equal(new[] { 1, 2, 2, 1 }, tasks.Select(t => t.OutlineLevel));
            Task prepare = tasks[0], buy = tasks[1], dig = tasks[2], planted = tasks[3];
            Assert.True(prepare.IsSummary);
            Assert.Equal("Tomatoes", buy.Notes);
            Assert.Equal(16m, dig.Duration.Duration);
            Assert.Equal(new[] { "Ann", "Bob" }, file.GetAllAssignments().Where(a => a.Task == dig).Select(a => a.Resource.Name));
            Assert.Equal(2, file.GetAllResources().Count);
            Assert.Same(buy, dig.Predecessors.Single().RelTask);
            Assert.Equal(new DateTime(2026, 4, 7, 8, 0, 0), dig.Start.Date);
            Assert.Equal(new DateTime(2026, 4, 8, 17, 0, 0), prepare.Finish.Date);
            Assert.True(planted.Milestone.Bool);
            Assert.Equal(new DateTime(2026, 4, 9, 8, 0, 0), planted.Start.Date);
        }

        [Fact]
        public void UnknownPredecessorSkipsOnlyThatTasksLinks()
        {
            MPPFile file = Open("starten.dat", "Project1");

            file.BuildFromCreateWithErixProject(Plan(99));

            Task dig = Task(file, "Dig beds");
            Assert.Empty(dig.Predecessors);
            Assert.Same(dig, Task(file, "Planted").Predecessors.Single().RelTask);
            Assert.Equal(new DateTime(2026, 4, 6, 8, 0, 0), dig.Start.Date);
        }
    }
}
