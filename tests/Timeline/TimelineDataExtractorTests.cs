/*
 * Builds a timeline definition by hand from tasks of the sample project. It then checks the data
 * the extractor derives from it: names, durations, progress, dates and the split into bars,
 * callouts and milestones. Entries whose task id is not in the file are left out of the data. A
 * separate call then removes them from the definition.
 */
using System;
using System.Linq;
using GalraLix.Tests.Model;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.Views.Timeline.src.Data;
using Xunit;

namespace GalraLix.Tests.Timeline
{
    public class TimelineDataExtractorTests
    {
        [Fact]
        public void TheDataIsBuiltFromTheProjectAndTasksNoLongerThereAreDropped()
        {
            var file = ModelFiles.Open("Timeline/Data/timeline.xml", "timeline");
            var design = ModelFiles.Task(file, "Design");
            var definition = new TimelineDefinition();
            definition.Tasks.Add(TimelineDataExtractor.CreateTaskBarDefinition(design));
            // A task turned milestone moves from the bars to the milestones.
            definition.Tasks.Add(TimelineDataExtractor.CreateTaskBarDefinition(ModelFiles.Task(file, "Review")));
            // Task id 99 is not in the project, so it must produce no bar and is removed at the
            // end.
            definition.Tasks.Add(new TaskBarDefinition { Id = Guid.NewGuid(), TaskUniqueID = 99, OnTimeline = true });
            definition.Callouts.Add(TimelineDataExtractor.CreateCalloutDefinition(ModelFiles.Task(file, "Build")));

            var data = TimelineDataExtractor.CreateTimelineDataBasedOnDefinition(definition, file);

            // CreateTaskBarDefinition is expected to give the Design entry this fixed Id rather
            // than a new random one.
            Assert.Equal(new Guid("0f8d4f4e-5a51-4c55-9a3c-2d0b0f4c1a01"), definition.Tasks[0].Id);
            var bar = data.TaskBarsData.Single();
            Assert.Equal(("Design", "5 d", 0), (bar.Name, bar.Duration, bar.Progress));
            // Start keeps only the date part of the task's start, and Finish is marked as UTC.
            Assert.Equal(design.Start.Date.Ticks, bar.Start.Ticks);
            Assert.Equal(DateTimeKind.Utc, bar.Finish.Kind);
            var callout = data.CalloutsData.Single();
            Assert.Equal(("Build", "3 d", 50), (callout.Name, callout.Duration, callout.Progress));
            Assert.Equal("Review", data.MilestonesData.Single().Name);
            Assert.Null(data.MilestonesData[0].Duration);
            // Building the data also changes the definition: the Review entry, now a milestone, is
            // taken off the bars.
            Assert.False(definition.Tasks[1].OnTimeline);
            Assert.Equal(file.ProjectHeader.StartDate.Ticks, data.ProjectStart.Ticks);
            Assert.Equal(file.ProjectHeader.FinishDate.Ticks, data.ProjectFinish.Ticks);

            TimelineDataExtractor.RemoveUnexistingTasksFromDefinition(definition, file);
            // Ids 1 and 3 remain: the unknown 99 is removed, while Review stays in the list
            // although it is no longer on the timeline.
            Assert.Equal(new long[] { 1, 3 }, definition.Tasks.Select(t => t.TaskUniqueID));
        }
    }
}
