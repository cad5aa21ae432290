using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Support.Collections;
using Velvario.Views.Timeline.Commands.Send;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.Views.Timeline.src.Commands.Receive;
using Velvario.Views.Timeline.src.Data;
using Velvario.Views.Timeline.TimelineView;
using Xunit;
using Task = ValdeTra.Mpp.Task;
using AsyncTask = System.Threading.Tasks.Task;

namespace GalraLix.Tests.Timeline
{
    public class TimelineViewTests
    {
        [Fact]
        public void OpeningNavigatesOnceAndTheLoadedPageIsInitializedThenRefreshed()
        {
            // open: false leaves the opening steps to the test so that their order can be checked.
            var host = new TimelineHost(open: false);
            host.Definition.Tasks.Add(TimelineDataExtractor.CreateTaskBarDefinition(host.Task("Design")));
            host.Controller.OnOpenTimelineScreen();
            // A second open must not navigate again, and no command goes to the page before it
            // reports itself loaded.
            host.Controller.OnOpenTimelineScreen();
            Assert.StartsWith("https://pp365-timeline-view/TimelineView.html?t=", Assert.Single(host.Page.NavigatedUrls));
            Assert.Empty(host.Page.Commands);

            host.Page.Send("TimelineViewHtmlLoaded");
            // Argument 1 of the initialize command is the extracted data, and argument 2 is the
            // regional settings.
            Assert.Equal("Design", host.Arg<TimelineData>("InitializeTimelineViewCommand", 1).TaskBarsData.Single().Name);
            var regional = host.Arg<TimelineRegionalSettings>("InitializeTimelineViewCommand", 2);
            Assert.Equal("Www/dd", regional.DateFormats[18]);
            // Initialization ends by turning the font controls on.
            Assert.Equal("font controls on", host.Calls.Last());

            host.Controller.Refresh();
            var refresh = host.Last("RefreshTimelineCommand");
            Assert.Equal(new object[] { 0L, 0L, false }, refresh.Args.Skip(3));
            // Argument 0 of a refresh is the definition itself, here holding the Design task, id
            // 1.
            Assert.Equal(1, host.Arg<TimelineDefinition>("RefreshTimelineCommand", 0).Tasks.Single().TaskUniqueID);
        }

        [Fact]
        public void TasksAreAddedAsBarsCalloutsAndMilestonesRemovedAndShownAsCalloutOrBar()
        {
            var host = new TimelineHost();
            var controller = host.Controller;
            Func<TimelineData> sent = () => host.Arg<TimelineData>("RefreshTimelineCommand", 1);

            controller.AddNewTasksToTimeline(new List<Task> { host.Task("Design") }, TimelineViewController.TaskType.TaskBar);
            Assert.Equal("Design", sent().TaskBarsData.Single().Name);
            controller.AddNewCalloutToDefinition(host.Task("Build"));
            Assert.Equal("Build", sent().CalloutsData.Single().Name);
            // A callout's task also appears in the bar data, so the bars read Design and Build.
            Assert.Equal(new[] { "Design", "Build" }, sent().TaskBarsData.Select(t => t.Name));
            controller.AddNewMilestoneToDefinition(host.Task("Review"));
            Assert.Equal("Review", sent().MilestonesData.Single().Name);
            // 3 is the id of Review, which was just added as a milestone.
            Assert.True(controller.CheckIfTaskAddedToTimeline(3));

            // The existing-tasks dialog's choice replaces what the timeline shows.
            controller.AddExistingTasksToTimelineDialogAction(new ArrayList { host.Task("Docs"), host.Task("Review") });
            // Docs becomes the only bar and the callout is gone. Review stays as a milestone
            // because the dialog's list includes it.
            Assert.Equal(new[] { "Docs" }, sent().TaskBarsData.Select(t => t.Name));
            Assert.Empty(sent().CalloutsData);
            Assert.Equal("Review", sent().MilestonesData.Single().Name);

            // Remove asks the page for its selection; the answer names the item.
            controller.RequestCurrentSelectedElement(true);
            Assert.True((bool)host.Last("GetCurrentSelectedElement").Args[0]);
            // With ForRemove true, task 4 (Docs) is removed: it stays in the definition with
            // OnTimeline false, and a DeleteItem tracking call is logged.
            host.Page.Post(new { Name = "ReceiveCurrentSelectedElementCommand", TaskUniqueID = 4, ForRemove = true });
            Assert.Empty(sent().TaskBarsData);
            Assert.False(host.Definition.Tasks.Single(t => t.TaskUniqueID == 4).OnTimeline);
            Assert.Contains("track DeleteItem", host.Calls);

            controller.DisplayAsCallout();
            controller.DisplayAsTaskBar();
            // Both calls only send their command to the page. The test checks the last two names
            // in the order they were sent.
            Assert.Equal(new[] { "DisplayAsCalloutCommand", "DisplayAsTaskBarCommand" }, host.Page.Commands.Skip(host.Page.Commands.Count - 2).Select(c => c.Name));
        }

        [Fact]
        public void ExistingTasksAreAddedToADefinitionWithoutBarOrMilestoneLists()
        {
            var host = new TimelineHost();
            // The definition the controller holds (the driver's) has null bar and milestone lists.
            host.Definition.Tasks = null;
            host.Definition.Milestones = null;
            // The page reports such a definition back, and the controller refreshes from it.
            host.Select(-1);

            // The controller is expected to work with the missing lists, giving Docs as a bar and
            // Review as a milestone.
            host.Controller.AddExistingTasksToTimelineDialogAction(new ArrayList { host.Task("Docs"), host.Task("Review") });
            var sent = host.Arg<TimelineData>("RefreshTimelineCommand", 1);
            Assert.Equal(new[] { "Docs" }, sent.TaskBarsData.Select(t => t.Name));
            Assert.Equal("Review", sent.MilestonesData.Single().Name);
        }

        [Fact]
        public void ZoomWaitsForTheInitializedPageAndDateRangeAndTextLinesRefreshIt()
        {
            var host = new TimelineHost(open: false);
            // Before the page is opened and loaded, Zoom sends nothing.
            host.Controller.Zoom(TimelineDataExtractor.ZoomType.In);
            Assert.Null(host.Last("ZoomCommand"));

            host.Controller.OnOpenTimelineScreen();
            host.Page.Send("TimelineViewHtmlLoaded");
            host.Controller.Zoom(TimelineDataExtractor.ZoomType.In);
            Assert.Equal(TimelineDataExtractor.ZoomType.In, host.Arg<TimelineDataExtractor.ZoomType>("ZoomCommand", 0));
            // Zooming also logs the font controls as off.
            Assert.Equal("font controls off", host.Calls.Last());

            // Custom dates set UseCustomDates and the finish is sent as UTC. Passing
            // DateTime.MinValue for both clears them and leaves StartDate null.
            host.Controller.UpDateDefinitionDates(new DateTime(2026, 3, 3), new DateTime(2026, 3, 20));
            var bar = host.Arg<TimelineDefinition>("RefreshTimelineCommand", 0).TimelineBars[0];
            Assert.True(bar.UseCustomDates);
            Assert.Equal(new DateTime(2026, 3, 20, 0, 0, 0, DateTimeKind.Utc), bar.FinishDate);
            host.Controller.UpDateDefinitionDates(DateTime.MinValue, DateTime.MinValue);
            bar = host.Arg<TimelineDefinition>("RefreshTimelineCommand", 0).TimelineBars[0];
            Assert.False(bar.UseCustomDates);
            Assert.Null(bar.StartDate);

            host.Controller.UpdateTextLinesValue(3);
            Assert.Equal(3, host.Arg<TimelineDefinition>("RefreshTimelineCommand", 0).Options.TextLines);
            // Until the page reports the redrawn layout, its task info requests are dropped.
            host.Page.Post(new { Name = "ShowTaskInfoDialogCommand", TaskUniqueID = 1 });
            Assert.DoesNotContain("info 1", host.Calls);
            // Select stands in for the page's layout report; after it, the same request logs info
            // 1.
            host.Select(1);
            host.Page.Post(new { Name = "ShowTaskInfoDialogCommand", TaskUniqueID = 1 });
            Assert.Contains("info 1", host.Calls);
        }

        [Fact]
        public async AsyncTask PicturesComeFromThePageForExportAndTheClipboard()
        {
            var host = new TimelineHost();
            var png = new byte[] { 137, 80, 78, 71 };
            // The page answers with a data URL. The controller is expected to strip the prefix and
            // decode the base64 back to these bytes.
            host.Page.Answers["ExportToImageCommand"] = call => "data:image/png;base64," + Convert.ToBase64String(png);

            Assert.Equal(png, await host.Controller.ExportToPng());
            // ExportToPng asks for the full picture with false, while copying the visible part
            // asks with true.
            Assert.False((bool)host.Last("ExportToImageCommand").Args[0]);
            await host.Controller.CopyAsImageVisibleToClipboard();
            Assert.Equal(png, host.Clipboard);
            Assert.True((bool)host.Last("ExportToImageCommand").Args[0]);
            Assert.NotNull(await host.Controller.ExportToPdf());

            // An answer that is not a picture leaves the clipboard null rather than throwing.
            host.Page.Answers["ExportToImageCommand"] = call => "no picture";
            await host.Controller.CopyAsImageFullSizeToClipboard();
            Assert.Null(host.Clipboard);
        }

        [Fact]
        public void ThePagesUndoStepsJoinTheProjectsHistoryAndFollowItsUndoAndRedo()
        {
            var host = new TimelineHost();
            // The page's undo step is recorded in the project file's undo manager, so it can be
            // undone there.
            host.Page.Post(new { Name = "OnUndoStepRegisteredInWebCommand", UndoStepId = 7 });
            Assert.True(host.File.undoManager.CanUndo);

            // The forwarded shortcuts run the host's Undo and Redo, and the controller also sends
            // UndoCommand and RedoCommand to the page. Skip(1) passes over the initial font
            // controls entry.
            host.Page.Send("ForwardUndoShortcutCommand");
            Assert.NotNull(host.Last("UndoCommand"));
            Assert.True(host.File.undoManager.CanRedo);
            host.Page.Send("ForwardRedoShortcutCommand");
            Assert.NotNull(host.Last("RedoCommand"));
            Assert.Equal(new[] { "undo", "redo" }, host.Calls.Skip(1));
        }

        [Fact]
        public void PageEventsReachTheScreen()
        {
            var host = new TimelineHost();
            host.Calls.Clear();
            // A double click on an empty timeline opens the existing-tasks dialog. Once a task is
            // on the definition, the same message opens the date range dialog.
            host.Page.Send("OnDoubleClickOnTimeline");
            host.Definition.Tasks.Add(TimelineDataExtractor.CreateTaskBarDefinition(host.Task("Design")));
            host.Page.Send("OnDoubleClickOnTimeline");
            host.Page.Post(new { Name = "ShowTaskInfoDialogCommand", TaskUniqueID = 1 });
            host.Page.Post(new { Name = "ReceiveTimelineEditingAction", TimelineEditingAction = "ConvertTaskToCallout" });
            // With ForRemove false, the selection answer becomes an information request for task
            // 2, and nothing is removed.
            host.Page.Post(new { Name = "ReceiveCurrentSelectedElementCommand", TaskUniqueID = 2, ForRemove = false });

            Assert.Equal(new[] { "existing tasks", "date range", "info 1", "track ConvertTaskToCallout", "info 2" }, host.Calls);
        }

        [Fact]
        public void MissingPiecesAreReported()
        {
            // Null arguments to these calls throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => UndoCommand.SetArguments().Call(null));
            Assert.Throws<ArgumentNullException>(() => TimelineViewHtmlLoaded.Register(null, () => { }));

            // A null definition at load, or a null file at refresh, is expected to throw
            // NullReferenceException.
            var host = new TimelineHost(open: false) { Definition = null };
            Assert.Throws<NullReferenceException>(() => host.Page.Send("TimelineViewHtmlLoaded"));
            host.File = null;
            Assert.Throws<NullReferenceException>(() => host.Controller.Refresh());
        }
    }
}
