/*
 * Stands in for the application side of the timeline screen. The controller is created with this
 * host as its driver and a StandInPage as its page. Every dialog or editing action it asks for is
 * logged as a short string in Calls. The definition, clipboard bytes and project file are plain
 * fields that tests replace or set to null. Last and Arg read back what was sent to the page,
 * converting an argument to the wanted type through JSON.
 */
using System.Collections.Generic;
using System.Linq;
using GalraLix.Tests.Model;
using Newtonsoft.Json.Linq;
using TestHost;
using ValdeTra.Mpp;
using Velvario.Views.Timeline;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.Views.Timeline.src.Data;
using Velvario.Views.Timeline.TimelineView;
using Velvario.WebViewCommunication.Commands;

namespace GalraLix.Tests.Timeline
{
    /// <summary>
    /// Plays the program's timeline screen: keeps the definition, opens the project from
    /// Data/timeline.xml and notes each dialog or action the controller asks of it.
    /// </summary>
    internal sealed class TimelineHost : IApplicationDriver
    {
        public readonly StandInPage Page = new StandInPage();
        public readonly List<string> Calls = new List<string>();
        public MPPFile File = ModelFiles.Open("Timeline/Data/timeline.xml", "timeline");
        /// <summary>
        /// The definition starts with one timeline bar, which the date-range test reads as
        /// TimelineBars[0].
        /// </summary>
        public TimelineDefinition Definition = new TimelineDefinition { TimelineBars = { new TimelineBarDefinition() } };
        public byte[] Clipboard;
        public readonly TimelineViewController Controller;

        public TimelineHost(bool open = true)
        {
            // This is registered before the controller exists, so the page's initialize call is
            // answered with true.
            Page.Answers["InitializeTimelineViewCommand"] = c => true;
            Controller = new TimelineViewController(this, Page);
            if (open)
            {
                // Opening first and then reporting the page as loaded is the order the controller
                // needs before it sends commands. Pass open: false to let a test check that order
                // itself.
                Controller.OnOpenTimelineScreen();
                Page.Send("TimelineViewHtmlLoaded");
            }
        }

        public Task Task(string name) => ModelFiles.Task(File, name);

        public CommandCall Last(string name) => Page.Commands.LastOrDefault(c => c.Name == name);

        /// <summary>
        /// The argument passes through JToken, so an object sent to the page is read back as T.
        /// Last returns null when no such command was sent, so Arg then fails.
        /// </summary>
        public T Arg<T>(string command, int index) => JToken.FromObject(Last(command).Args[index]).ToObject<T>();

        /// <summary>The page reports its edited definition with the item the user selected.</summary>
        public void Select(int taskUniqueId) =>
            Page.Post(new { Name = "UpdateDefinitionWebCommand", Definition, LastSelectedElementId = taskUniqueId, HorizontalScrollValue = 5, VerticalScrollValue = 7 });

        public MPPFile GetProjectFile() => File;
        public TimelineDefinition GetTimelineDefinition() => Definition;
        /// <summary>
        /// The null-conditional means a host whose File is null returns null settings here instead
        /// of throwing.
        /// </summary>
        public TimelineRegionalSettings GetRegionalSettings() => File?.GetRegionalSettings();
        public void SetTimelineDefinition(TimelineDefinition timelineDefinition) => Definition = timelineDefinition;
        public void ShowTaskInfoDialogForTask(int taskUniqueId) => Calls.Add("info " + taskUniqueId);
        public void ShowTaskNotesDialogForTask(int taskUniqueId) => Calls.Add("notes " + taskUniqueId);
        public void ShowTextStylesDialog() => Calls.Add("text styles");
        public void ShowAddExistingTasksDialog() => Calls.Add("existing tasks");
        public void InsertNewTimelineTask() => Calls.Add("new task");
        public void InsertNewTimelineCallout() => Calls.Add("new callout");
        public void InsertNewTimelineMilestone() => Calls.Add("new milestone");
        /// <summary>
        /// Stores the bytes as given, so a null from the controller clears the clipboard, which the
        /// export test checks.
        /// </summary>
        public void CopyImageToClipboard(byte[] base64ImageData) => Clipboard = base64ImageData;
        public void SetFontControllerState(bool disable = false) => Calls.Add("font controls " + (disable ? "off" : "on"));
        /// <summary>
        /// The tracking action's enum name follows "track ", the form the tests compare against.
        /// </summary>
        public void RegisterTimelineEditingAction(TimelineDataExtractor.TimelineTrackingActions timelineEditingAction) => Calls.Add("track " + timelineEditingAction);
        public void ShowDateRangeDialog() => Calls.Add("date range");

        public void Undo()
        {
            Calls.Add("undo");
            // Undo and redo go to the project file's own undo manager after logging, so the page's
            // undo steps follow the project history.
            File.undoManager.Undo();
        }

        public void Redo()
        {
            Calls.Add("redo");
            File.undoManager.Redo();
        }
    }
}
