/*
 * Checks the calendar view controller in both directions: messages the page sends through Send
 * change the project file, call the Screen driver or draw reply commands, and controller calls
 * made as the calendar screen makes them come out as page commands. Nothing goes to the page
 * before it reports EnhancedCalendarHtmlLoaded, which is why most tests begin with Load. Saved
 * state lives in the file's definition, so a second page on the same file shows what the first one
 * left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using TestHost;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Velvario.EnhancedCalendar.SharedModels.Enums;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.EnhancedCalendarView.Web;
using Velvario.WebViewCommunication.Commands;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Calendar
{
    /// <summary>
    /// The calendar view's jobs through its controller and the stand-in page; Screen makes the
    /// calls the program's calendar screen makes.
    /// </summary>
    public class CalendarViewTests
    {
        /// <summary>
        /// Records every driver call as a short string in Calls so tests can assert which screen
        /// actions were asked for and in what order; it always reports an editable view and the
        /// language en.
        /// </summary>
        class Screen : IApplicationEnhancedCalendarDriver
        {
            public MPPFile File = Model.ModelFiles.Open("Calendar/Data/calendar.xml", "calendar");
            public Screen()
            {
                // The active view data must be filled for the Calendar view, with AllTasks taken
                // from its sorted items, before a controller reads the tasks.
                File.ActiveViewData.Fill(File, "Calendar");
                File.ActiveViewData.AllTasks = File.ActiveViewData.AllItemsSorted;
            }
            public List<string> Calls = new List<string>();
            public MPPFile GetProjectFile() => File;
            public string GetGlobalLanguage() => "en";
            public void InsertNewTask(DateTime start) => Calls.Add("Insert " + start.ToString("yyyy-MM-dd"));
            public Task ShowTaskInfoDialog(Task task) { Calls.Add("Info " + task?.Name); return task; }
            public void Undo() => Calls.Add("Undo");
            public void Redo() => Calls.Add("Redo");
            public bool IsViewEditable() => true;
            public void Save() => Calls.Add("Save");
            public void Open() => Calls.Add("Open");
            public void Print() => Calls.Add("Print");
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets a freshly opened file,
        /// driver and page.
        /// </summary>
        readonly Screen screen = new Screen();
        readonly StandInPage page = new StandInPage();

        MPPFile File => screen.File;
        EnhancedCalendarDefinition Definition => File.EnhancedCalendarDefinition;

        /// <summary>
        /// The optional page lets reopening tests load a second controller on the same screen and
        /// file; the load message is what makes the controller send InitializeEnhancedCalendar.
        /// </summary>
        EnhancedCalendarViewController Load(StandInPage on = null)
        {
            var controller = new EnhancedCalendarViewController(screen, on ?? page);
            (on ?? page).Send("EnhancedCalendarHtmlLoaded");
            return controller;
        }

        /// <summary>
        /// Round-trips the recorded argument through JSON into T, reading it as the page would
        /// receive it.
        /// </summary>
        static T Arg<T>(CommandCall call, int index) => JToken.FromObject(call.Args[index]).ToObject<T>();

        /// <summary>
        /// Page commands carry the Command suffix; null means none was sent, which the no-send
        /// checks assert.
        /// </summary>
        CommandCall Last(string name, StandInPage on = null) => (on ?? page).Commands.LastOrDefault(c => c.Name == name + "Command");

        List<string> Titles(string command, int index = 0) => Arg<List<EnhancedCalendarTask>>(Last(command), index).Select(t => t.Title).ToList();

        /// <summary>
        /// Without a saved definition, loading builds the default: calendar Standard, days 1 to 5
        /// each working 08:00 to 12:00 and 13:00 to 17:00, week start 1, SelectedEvent -1 and an
        /// empty filter.
        /// </summary>
        [Fact]
        public void OpeningCreatesTheDefaultDefinitionAndInitializesThePage()
        {
            Load();

            Assert.Equal(new[] { "https://pp365-enhanced-calendar/EnhancedCalendarView.html" }, page.NavigatedUrls);
            Assert.Equal("Standard", Definition.CalendarName);
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Definition.WorkingDays.Select(d => d.WorkingDay));
            Assert.Equal(new[] { "08:00", "13:00" }, Definition.WorkingDays[0].FromTimes);
            Assert.Equal(new[] { "12:00", "17:00" }, Definition.WorkingDays[0].ToTimes);
            Assert.Equal((1, -1, ""), (Definition.WeekStartsOn, Definition.SelectedEvent, Definition.FilterName));
            CommandCall init = Last("InitializeEnhancedCalendar");
            Assert.Equal(4, Arg<EnhancedCalendarDefinition>(init, 0).Styles.Count);
            var data = Arg<EnhancedCalendarData>(init, 1);
            Assert.Equal(new[] { "Specs, 2 d", "Review", "Build, 3 d", "Spare" }, data.Tasks.Select(t => t.Title));
            Assert.Equal(new[] { "Alice", "Bob" }, data.Resources.Select(r => r.Resource.ResourceName));
            Assert.Equal(6, data.NonWorkingTimeEvents.Count);
            Assert.Equal("en", Arg<string>(init, 2));
            Assert.Empty(Arg<List<int>>(init, 3));
            Assert.True(Arg<bool>(init, 4));
            Assert.Equal(new DateTime(2027, 1, 4, 8, 0, 0), Arg<DateTime>(init, 5));
        }

        /// <summary>
        /// The resource selection and the filter are saved in the definition, so a new page on the
        /// same file gets FilterName Critical, only Alice selected and the id list [4] in argument
        /// 3.
        /// </summary>
        [Fact]
        public void ReopeningRestoresTheSavedResourceSelectionAndFilter()
        {
            var controller = Load();
            page.Send("FilterByResource", "2");
            controller.ApplyFilter(new ArrayList { Task(File, "Build") }, "Critical");

            var again = new StandInPage();
            Load(again);

            CommandCall init = Last("InitializeEnhancedCalendar", again);
            Assert.Equal("Critical", Arg<EnhancedCalendarDefinition>(init, 0).FilterName);
            Assert.Equal(new[] { "Alice" }, Arg<EnhancedCalendarData>(init, 1).Resources.Where(r => r.Selected).Select(r => r.Resource.ResourceName));
            Assert.Equal(new[] { 4 }, Arg<List<int>>(init, 3));
        }

        /// <summary>
        /// Giving Build field 49 the value Bob leaves Alice, the saved selection, without tasks;
        /// reopening must still initialize and list only Bob.
        /// </summary>
        [Fact]
        public void ReopeningSkipsASavedResourceThatNoLongerHasTasks()
        {
            Load();
            page.Send("FilterByResource", "2");
            Task(File, "Build").SetField(49, "Bob");

            var again = new StandInPage();
            Load(again);

            CommandCall init = Last("InitializeEnhancedCalendar", again);
            Assert.NotNull(init);
            Assert.Equal(new[] { "Bob" }, Arg<EnhancedCalendarData>(init, 1).Resources.Select(r => r.Resource.ResourceName));
        }

        /// <summary>
        /// The page sends UTC and the task start equals its local form, so the controller converts
        /// first. With the default days, a 2 d task starting 2027-01-05 08:00 ends 2027-01-06
        /// 17:00; argument 1 false means no error.
        /// </summary>
        [Fact]
        public void MovingATaskOnThePageReschedulesItAndResendsTheTasks()
        {
            Load();
            var start = new DateTime(2027, 1, 5, 8, 0, 0, DateTimeKind.Utc);
            page.Send("MoveTaskStartDate", "2", start);

            Task specs = Task(File, "Specs");
            Assert.Equal(start.ToLocalTime(), specs.Start.Date);
            Assert.Equal(new DateTime(2027, 1, 6, 17, 0, 0), specs.Finish.Date);
            CommandCall moved = Last("MoveTaskStartDate");
            Assert.False(Arg<bool>(moved, 1));
            Assert.Equal(specs.Finish.Date, Arg<List<EnhancedCalendarTask>>(moved, 0).Single(t => t.UniqueId == 2).FinishDate);

            page.Send("MoveTaskFinishDate", "4", new DateTime(2027, 1, 12, 17, 0, 0, DateTimeKind.Utc));

            Assert.Equal("4 d", Task(File, "Build").Duration.ToString());
            Assert.Equal("Build, 4 d", Titles("MoveTaskFinishDate")[2]);
        }

        /// <summary>
        /// Unique id 99 matches no task and a 2026 finish falls before Build's start in 2027, so
        /// both replies set the error flag and Build keeps its 2027-01-08 17:00 finish.
        /// </summary>
        [Fact]
        public void RefusedMovesSendTheErrorFlag()
        {
            Load();
            page.Send("MoveTaskStartDate", "99", DateTime.UtcNow);
            page.Send("MoveTaskFinishDate", "4", new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc));

            Assert.True(Arg<bool>(Last("MoveTaskStartDate"), 1));
            Assert.True(Arg<bool>(Last("MoveTaskFinishDate"), 1));
            Assert.Equal(new DateTime(2027, 1, 8, 17, 0, 0), Task(File, "Build").Finish.Date);
        }

        /// <summary>
        /// An unknown id still calls the driver, with a null task, which records Info with nothing
        /// after it, and the reply sets the error flag.
        /// </summary>
        [Fact]
        public void TaskInfoShowsTheDialogAndSendsTheTaskBack()
        {
            Load();
            page.Send("TaskInfo", "2");
            Assert.Equal("Specs, 2 d", Arg<EnhancedCalendarTask>(Last("TaskInfo"), 0).Title);
            Assert.False(Arg<bool>(Last("TaskInfo"), 1));

            page.Send("TaskInfo", "42");
            Assert.Equal(new[] { "Info Specs", "Info " }, screen.Calls);
            Assert.True(Arg<bool>(Last("TaskInfo"), 1));
        }

        /// <summary>
        /// Inserting from the page clears the selection and only asks the driver for a task on that
        /// date; the test adds that task itself, as the screen would. From 08:00 to 12:00 is half
        /// of an 8-hour default day, hence Demo, 0.5 d, and it gets the next unique id, 6, making
        /// five calendar tasks.
        /// </summary>
        [Fact]
        public void InsertingATaskOnADateAddsItToTheCalendar()
        {
            var controller = Load();
            page.Send("SelectEvent", 2);
            page.Send("InsertTask", "2027-01-13T00:00:00");

            Assert.Equal(-1, Definition.SelectedEvent);
            Assert.Equal(new[] { "Insert 2027-01-13" }, screen.Calls);
            Task added = File.ActiveViewData.InsertTask(File.ActiveViewData.AllTasks.Count);
            added.SetField(14, "Demo");
            added.SetField(35, new DateTime(2027, 1, 13, 8, 0, 0).ToString());
            added.SetField(36, new DateTime(2027, 1, 13, 12, 0, 0).ToString());
            controller.InsertTask(added);

            var sent = Arg<EnhancedCalendarTask>(Last("InsertTask"), 0);
            Assert.Equal(("Demo, 0.5 d", 6, new DateTime(2027, 1, 13, 12, 0, 0)), (sent.Title, sent.UniqueId, sent.FinishDate));
            Assert.Equal(5, controller.EnhancedCalendarData.Tasks.Count);
        }

        /// <summary>
        /// Event 5 is Spare; after deleting it the remaining tasks are resent and the selection
        /// cleared, while an unknown selection returns false and sets the error flag.
        /// </summary>
        [Fact]
        public void DeletingTheSelectedTaskRemovesItFromTheProject()
        {
            var controller = Load();
            page.Send("SelectEvent", 5);

            Assert.True(controller.DeleteTask());
            Assert.DoesNotContain(File.AllTasks.Cast<Task>(), t => t.Name == "Spare");
            Assert.Equal(new[] { "Specs, 2 d", "Review", "Build, 3 d" }, Titles("DeleteTask"));
            Assert.Equal(-1, Definition.SelectedEvent);

            page.Send("SelectEvent", 42);
            Assert.False(controller.DeleteTask());
            Assert.True(Arg<bool>(Last("DeleteTask"), 1));
        }

        /// <summary>
        /// FilterByResource toggles: resource 1, Bob, selects tasks 2 and 4, and sending it again
        /// empties both the id list and the saved selection.
        /// </summary>
        [Fact]
        public void FilteringByResourceTogglesItsTasks()
        {
            Load();
            page.Send("FilterByResource", "1");
            Assert.Equal(new[] { 2, 4 }, Arg<List<int>>(Last("FilterByResource"), 0));
            Assert.Equal(new[] { "Bob" }, Definition.SelectedResources.Select(r => r.ResourceName));

            page.Send("FilterByResource", "1");
            Assert.Empty(Arg<List<int>>(Last("FilterByResource"), 0));
            Assert.Empty(Definition.SelectedResources);
        }

        /// <summary>
        /// Nothing is sent while the resources match those already sent; giving Spare field 49 the
        /// value Carol adds a third resource.
        /// </summary>
        [Fact]
        public void RefreshingResourcesSendsThemOnlyWhenTheyChanged()
        {
            var controller = Load();
            controller.RefreshResources();
            Assert.Null(Last("RefreshResources"));

            Task(File, "Spare").SetField(49, "Carol");
            controller.RefreshResources();

            var resources = Arg<List<SelectableEnhancedCalendarResource>>(Last("RefreshResources"), 0);
            Assert.Equal(new[] { "Alice", "Bob", "Carol" }, resources.Select(r => r.Resource.ResourceName));
        }

        /// <summary>
        /// Built without Load, so the first filter is held back; the init list shows Design is not
        /// a calendar task, so only Build comes back, and the filter name is saved.
        /// </summary>
        [Fact]
        public void ApplyingAFilterSendsTheFilteredTasks()
        {
            var controller = new EnhancedCalendarViewController(screen, page);
            controller.ApplyFilter(new ArrayList { Task(File, "Build") }, "Critical");
            Assert.Null(Last("Filter"));

            page.Send("EnhancedCalendarHtmlLoaded");
            controller.ApplyFilter(new ArrayList { Task(File, "Design"), Task(File, "Build") }, "Critical");

            Assert.Equal(new[] { "Build, 3 d" }, Titles("Filter"));
            Assert.Equal("Critical", Definition.FilterName);
        }

        /// <summary>
        /// Night has no holidays and one working day, 1, from 22:00 to 23:59; the definition keeps
        /// its name.
        /// </summary>
        [Fact]
        public void ChangingTheCalendarSendsItsWorkingTimeAndHolidays()
        {
            var controller = Load();
            controller.ChangeCalendar(File.Calendars.Cast<MPXCalendar>().First(c => c.Name == "Night"));

            CommandCall changed = Last("ChangeCalendar");
            Assert.Empty(Arg<List<EnhancedNonWorkingTimeEvent>>(changed, 0));
            var day = Arg<List<EnhancedCalendarWorkingDay>>(changed, 1).Single();
            Assert.Equal((1, "22:00", "23:59"), (day.WorkingDay, day.FromTimes.Single(), day.ToTimes.Single()));
            Assert.Equal(1, Arg<int>(changed, 2));
            Assert.Equal("Night", Definition.CalendarName);
        }

        /// <summary>
        /// A style's field order sets the title order, so fields 29 then 14 give 2 d, Specs; the
        /// list is kept as passed, not copied.
        /// </summary>
        [Fact]
        public void NewTaskStylesRetitleTheTasks()
        {
            var controller = Load();
            var styles = Definition.Styles.ToList();
            styles[0] = new EnhancedCalendarTaskTextStyle { Type = EnhancedCalendarTextStyleTypeEnum.Normal, FieldsList = { 29, 14 } };
            controller.SetTaskStyles(styles);

            Assert.Equal(new[] { "2 d, Specs", "Review", "3 d, Build", "Spare" }, Titles("SetTasksStyles", 1));
            Assert.Same(styles, Definition.Styles);
        }

        /// <summary>
        /// ShowCriticalPath toggles, sending true then false; ToggleSideView(true) followed by the
        /// page's toggle leaves the left side unhidden; GoTo passes the number, as a long, or the
        /// date straight through.
        /// </summary>
        [Fact]
        public void ViewCommandsReachThePage()
        {
            var controller = Load();
            controller.ShowCriticalPath();
            controller.ShowCriticalPath();
            controller.ToggleSideView(true);
            page.Send("ToggleLeftSideView");
            controller.GoTo(4);
            controller.GoTo(new DateTime(2027, 2, 1));

            Assert.Equal(new[] { true, false }, page.Commands.Where(c => c.Name == "ShowCriticalPathCommand").Select(c => Arg<bool>(c, 0)));
            Assert.False(Arg<bool>(Last("ToggleLeftSideView"), 0));
            Assert.False(Definition.HideLeftSideElements);
            Assert.Equal(new object[] { 4L, new DateTime(2027, 2, 1) }, page.Commands.Where(c => c.Name == "GoToCommand").Select(c => c.Args[0]));
        }

        /// <summary>
        /// Only the resize with the flag true reaches the page; both exports return results and the
        /// export paper size is Letter.
        /// </summary>
        [Fact]
        public async System.Threading.Tasks.Task PrintingAndExportGoThroughThePage()
        {
            var controller = Load();
            controller.ResizeCalendarSizeForPrint(1500, true);
            controller.ResizeCalendarSizeForPrint(900, false);

            Assert.Equal(new[] { 1500 }, page.Commands.Where(c => c.Name == "ResizeCalendarCommand").Select(c => Arg<int>(c, 0)));
            Assert.NotNull(await controller.ExportToPng());
            Assert.NotNull(await controller.ExportToPdf());
            Assert.Equal("Letter", controller.ExportPaperSize.Name);
        }

        /// <summary>
        /// Each forwarded shortcut calls the matching driver method once, in the order sent.
        /// </summary>
        [Fact]
        public void ForwardedShortcutsReachTheScreen()
        {
            Load();
            foreach (string key in new[] { "Undo", "Redo", "Save", "Open", "Print" })
            {
                page.Send("Forward" + key + "ShortcutCommand");
            }
            Assert.Equal(new[] { "Undo", "Redo", "Save", "Open", "Print" }, screen.Calls);
        }
    }
}
